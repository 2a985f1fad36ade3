using System;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the basic settings of the radio, a part of its general settings (DBT_GS):
/// the device name, the password retries, the language and the time zone. The other fields of the
/// record are on the general settings panel (GeneralSettingsPanel). Each edit is stored back with
/// SetGeneralSettings. The fields that the model's layout doesn't hold (the power-on mode, the
/// clock) are left out (LayoutFields).
/// </summary>
public sealed class BasicSettingsPanel : UserControl
{
    /// <summary>
    /// The fields shown on an, and the reserved bytes.
    /// </summary>
    private static readonly string[] Hidden = new string[]
    {
        "GsPart1", "ucPowerSaveDelayTime", "ucVoxLevel", "usVoxDelayTime", "usLowBatteryTime",
        "ucPresetZone1", "ucPresetChannel1", "ucPresetZone2", "ucPresetChannel2",
        "ucPresetZone3", "ucPresetChannel3", "ucPresetZone4", "ucPresetChannel4",
        "GsPart2", "usMenuTime", "usPressTime", "usAlarmPressOutTime", "usDefKeyInput",
        "ucReserve2", "ucReserve3", "ucReserve4", "ucReserve5", "ucReserve6"
    };

    private readonly RecordView view = new RecordView();
    private RadioDataStore store;

    public BasicSettingsPanel(Form owner)
    {
        Name = StringLookup.fix(778186838);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.RecordChanged += OnRecordChanged;
    }

    /// <summary>
    /// Shows the store's general settings, on creation (firstLoad true) and again on each later
    /// selection, since the general settings panel edits the same record.
    /// </summary>
    public void LoadSettings(RadioDataStore store, bool firstLoad)
    {
        this.store = store;
        view.Bind(store.GetGeneralSettings(), Hidden.Concat(LayoutFields.GeneralSettings(store.GetRadioModel())).ToArray());
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        store.SetGeneralSettings((DBT_GS)view.Record);
    }
}

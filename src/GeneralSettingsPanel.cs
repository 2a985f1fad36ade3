using System;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the general settings of the radio (DBT_GS): display, power save, VOX, battery,
/// and preset zones and channels. The name, language and time zone of the same record are on the
/// basic panel (BasicSettingsPanel). Each edit is stored back with SetGeneralSettings. The fields
/// that the model's layout doesn't hold (the key times) are left out (LayoutFields).
/// </summary>
public sealed class GeneralSettingsPanel : UserControl
{
    /// <summary>
    /// The fields shown on BasicSettingsPanel, and the reserved bytes.
    /// </summary>
    private static readonly string[] Hidden = new string[]
    {
        "strDeviceName", "ucPowerOnPwdErrCntThr", "ucPowerOnMode", "ueLanguageType",
        "ucTimeYear", "ucTimeMonth", "ucTimeDate", "ucTimeClock", "ucTimeMinute", "ucTimeSecond",
        "ucGMTStandard", "ucClockDiffenrence", "ucMinuteDiffenrence", "ucTimeZoneID",
        "ucReserve2", "ucReserve3", "ucReserve4", "ucReserve5", "ucReserve6"
    };

    private readonly RecordView view = new RecordView();
    private readonly RadioDataStore store;

    public GeneralSettingsPanel(RadioDataStore store)
    {
        this.store = store;
        Name = StringLookup.fix(778205241);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.RecordChanged += OnRecordChanged;
        LoadSettings();
    }

    /// <summary>
    /// Shows the store's general settings again: zone and channel edits and the basic panel
    /// change the same record while this panel is hidden.
    /// </summary>
    public void LoadSettings()
    {
        view.Bind(store.GetGeneralSettings(), Hidden.Concat(LayoutFields.GeneralSettings(store.GetRadioModel())).ToArray());
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        store.SetGeneralSettings((DBT_GS)view.Record);
    }
}

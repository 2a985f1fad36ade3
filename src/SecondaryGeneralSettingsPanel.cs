using System;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the basic system's general settings (the secondary DBT_GS, which holds the
/// preset channels of cluster models). Each edit is stored back with SetSecondaryGeneralSettings in
/// the store of the editor window the panel was made for.
/// </summary>
public sealed class SecondaryGeneralSettingsPanel : UserControl
{
    /// <summary>
    /// The reserved bytes and the fields that the secondary settings' layout
    /// (GsSettingsPresetBytes) doesn't hold: it has only the flags, the power-save delay and the
    /// presets.
    /// </summary>
    private static readonly string[] Hidden = new string[]
    {
        "ucReserve2", "ucReserve3", "ucReserve4", "ucReserve5", "ucReserve6",
        "strDeviceName", "ucPowerOnPwdErrCntThr", "ucPowerOnMode", "ueLanguageType", "ucVoxLevel", "usVoxDelayTime",
        "usLowBatteryTime", "GsPart2", "usMenuTime", "usPressTime", "usAlarmPressOutTime", "usDefKeyInput"
    };

    private readonly RecordView view = new RecordView();
    private readonly Form owner;
    private RadioDataStore store;

    public SecondaryGeneralSettingsPanel(Form owner)
    {
        this.owner = owner;
        Name = StringLookup.fix(778217209);
        view.Dock = DockStyle.Fill;
        view.RecordChanged += OnRecordChanged;
        Controls.Add(view);
        Load += delegate { LoadSettings(); };
    }

    /// <summary>
    /// Shows the secondary general settings the store holds now, without the hidden fields, the
    /// clock and the time zone.
    /// </summary>
    public void LoadSettings()
    {
        store = owner is MainForm3 ? ((MainForm3)owner).Project : ((MainForm2)owner).Device;
        view.Bind(store.GetSecondaryGeneralSettings(), Hidden.Concat(LayoutFields.Clock).Concat(LayoutFields.TimeZone).ToArray());
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        store.SetSecondaryGeneralSettings((DBT_GS)view.Record);
    }
}

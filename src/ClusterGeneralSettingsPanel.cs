using System;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the radio's general settings (DBT_GS, the features section's basic node).
/// Each edit is stored back with SetGeneralSettings.
/// </summary>
public sealed class ClusterGeneralSettingsPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private RadioDataStore store;

    public ClusterGeneralSettingsPanel()
    {
        Name = StringLookup.fix(778215694);
        view.Dock = DockStyle.Fill;
        view.RecordChanged += OnRecordChanged;
        Controls.Add(view);
    }

    /// <summary>
    /// Shows the general settings the store holds now, without the reserved bytes and the fields
    /// that the model's layout doesn't hold (LayoutFields).
    /// </summary>
    public void LoadSettings(RadioDataStore store)
    {
        this.store = store;
        string[] reserves = new string[] { "ucReserve2", "ucReserve3", "ucReserve4", "ucReserve5", "ucReserve6" };
        view.Bind(store.GetGeneralSettings(), reserves.Concat(LayoutFields.GeneralSettings(store.GetRadioModel())).ToArray());
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        store.SetGeneralSettings((DBT_GS)view.Record);
    }
}

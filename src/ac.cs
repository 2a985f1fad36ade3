using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the virtual cluster table of the radio (DBT_VIRTUAL_CLUSTER). The record
/// has no field that the program reads or sets, so the view shows none; an edit would be stored
/// with SetVirtualCluster.
/// </summary>
public sealed class ac : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly RadioDataStore store;

    public ac(RadioDataStore store)
    {
        this.store = store;
        Name = StringLookup.fix(778214893);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.RecordChanged += OnRecordChanged;
        yz(store.GetVirtualCluster());
    }

    /// <summary>
    /// Shows this record.
    /// </summary>
    public void yz(DBT_VIRTUAL_CLUSTER cluster)
    {
        view.Bind(cluster);
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        store.SetVirtualCluster((DBT_VIRTUAL_CLUSTER)view.Record);
    }
}

using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the scan timing shared by all scan lists (DBT_SCAN_BASIC). The record is
/// the store's own object, so each edit in the view is already in the RadioDataStore.
/// </summary>
public sealed class lr : UserControl
{
    private readonly RecordView view = new RecordView();

    public lr(DBT_SCAN_BASIC scanBasic)
    {
        Name = StringLookup.fix(778217245);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(scanBasic);
    }
}

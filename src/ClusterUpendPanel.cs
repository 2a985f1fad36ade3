using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the man-down (upend) detection (DBT_UPEND). The record is the store's own
/// object, so each edit in the view is already in the RadioDataStore.
/// </summary>
public sealed class ClusterUpendPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterUpendPanel(DBT_UPEND upend)
    {
        Name = StringLookup.fix(778216385);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        LoadUpend(upend);
    }

    /// <summary>
    /// Shows the record as the store holds it now.
    /// </summary>
    public void LoadUpend(DBT_UPEND upend)
    {
        view.Bind(upend);
    }
}

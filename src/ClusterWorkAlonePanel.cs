using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the lone-worker settings (DBT_WORK_ALONE). The record is the store's own
/// object, so each edit in the view is already in the RadioDataStore.
/// </summary>
public class ClusterWorkAlonePanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterWorkAlonePanel(DBT_WORK_ALONE workAlone)
    {
        Name = StringLookup.fix(778216375);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        LoadWorkAlone(workAlone);
    }

    /// <summary>
    /// Shows the record as the store holds it now.
    /// </summary>
    public void LoadWorkAlone(DBT_WORK_ALONE workAlone)
    {
        view.Bind(workAlone);
    }
}

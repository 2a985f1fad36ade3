using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the external audio lines (DBT_GPIO). The record is the store's own object,
/// so each edit in the view is already in the RadioDataStore.
/// </summary>
public class ClusterGpioPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterGpioPanel(DBT_GPIO gpio)
    {
        Name = StringLookup.fix(778215618);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        LoadGpio(gpio);
    }

    /// <summary>
    /// Shows the record as the store holds it now.
    /// </summary>
    public void LoadGpio(DBT_GPIO gpio)
    {
        view.Bind(gpio);
    }
}

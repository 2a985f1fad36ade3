using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster status messages (CS_DBT_STATUS), one row a message. The grid
/// edits the store's own records, so each edit is already in the RadioDataStore; the text is
/// encoded into its bytes when the code plug is written.
/// </summary>
public sealed class ClusterStatusPanel : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();

    public ClusterStatusPanel(IList<CS_DBT_STATUS> statuses)
    {
        Name = StringLookup.fix(778220211);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
        grid.Bind((IList)statuses, typeof(CS_DBT_STATUS), "ucStatusId");
    }
}

using System.Collections;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster fixed channels (CS_DBT_FIXED_CH_LIST), one row a channel. The
/// grid edits the store's own records, so each edit is already in the RadioDataStore.
/// </summary>
public sealed class ClusterFixedChannelPanel : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();

    public ClusterFixedChannelPanel()
    {
        Name = StringLookup.fix(778208426);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
    }

    /// <summary>
    /// Shows the fixed channels the store holds now, without their ids.
    /// </summary>
    public void LoadChannels(RadioDataStore store)
    {
        grid.Bind((IList)store.GetCsFixedChannelLists(), typeof(CS_DBT_FIXED_CH_LIST), "ucFixCHID");
    }
}

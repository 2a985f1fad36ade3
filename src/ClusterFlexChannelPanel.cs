using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster flex channels (CS_DBT_FLEX_CH_LIST), one row a channel. The
/// grid edits the store's own records, so each edit is already in the RadioDataStore.
/// </summary>
public sealed class ClusterFlexChannelPanel : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();

    public ClusterFlexChannelPanel(IList<CS_DBT_FLEX_CH_LIST> channels)
    {
        Name = StringLookup.fix(778208292);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
        LoadChannels(channels);
    }

    /// <summary>
    /// Shows the flex channels, without their ids.
    /// </summary>
    public void LoadChannels(IList<CS_DBT_FLEX_CH_LIST> channels)
    {
        grid.Bind((IList)channels, typeof(CS_DBT_FLEX_CH_LIST), "ucFlexCHID");
    }
}

using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one zone (DBT_ZONE): its channels, as ZoneChannelsPanel shows them in the
/// channel tree (see ZonePanel).
/// </summary>
public sealed class ClusterZoneChannelsPanel : ZonePanel
{
    public ClusterZoneChannelsPanel()
    {
        Name = StringLookup.fix(778215659);
    }

    public void AddListener(EventHandler<ZoneChannelChosenEventArgs> listener)
    {
        AddChannelSelected(listener);
    }

    public void LoadZone(TreeNode node, DBT_ZONE data)
    {
        ShowZone(node, data);
    }
}

using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one zone (DBT_ZONE): its channels, as eh shows them in the channel tree
/// (see ZonePanel).
/// </summary>
public sealed class v : ZonePanel
{
    public v()
    {
        Name = StringLookup.fix(778215659);
    }

    public void we(EventHandler<mj> listener)
    {
        AddChannelSelected(listener);
    }

    public void we(TreeNode node, DBT_ZONE data)
    {
        ShowZone(node, data);
    }
}

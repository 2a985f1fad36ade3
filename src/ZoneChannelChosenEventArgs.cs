using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Raised by a zone panel when one of its channels is chosen: the channel and the zone's tree
/// node.
/// </summary>
public sealed class ZoneChannelChosenEventArgs : EventArgs
{
    private readonly DBT_CHANNEL channel;
    private readonly TreeNode node;

    public ZoneChannelChosenEventArgs(DBT_CHANNEL channel, TreeNode node)
    {
        this.channel = channel;
        this.node = node;
    }

    public DBT_CHANNEL GetChannel()
    {
        return channel;
    }

    public TreeNode GetNode()
    {
        return node;
    }
}

using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Raised by a channel panel when its channel was changed: the channel and its tree node.
/// </summary>
public sealed class ChannelChangedEventArgs : EventArgs
{
    private readonly DBT_CHANNEL channel;
    private readonly TreeNode node;

    public ChannelChangedEventArgs(DBT_CHANNEL channel, TreeNode node)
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

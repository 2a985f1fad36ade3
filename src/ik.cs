using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel for a channel of type 0, a digital channel (DBT_CHANNEL), the same body as
/// the channel tree's panel of that type. The editor window sets its Name; see ChannelPanel for how
/// an edit is stored and when ki is raised.
/// </summary>
public sealed class ik : ChannelPanel
{
    public ik()
        : base(null, "usChId", "strChName", "ucChType", "tAnalog")
    {
    }

    public void fht(EventHandler<ki> listener)
    {
        AddChannelChanged(listener);
    }

    public void fht(TreeNode channelNode, RadioDataStore data)
    {
        ShowChannel(channelNode, data);
    }

    /// <summary>
    /// The node was renamed to name and the store holds the renamed channel: the channel is shown
    /// again from the store, so that a later edit keeps the new name.
    /// </summary>
    public void fht(string name)
    {
        ShowChannel();
    }
}

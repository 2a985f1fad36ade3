using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel for a channel of type 1, an analog channel (DBT_CHANNEL), the same body as
/// the channel tree's panel of that type. The editor window sets its Name; see ChannelPanel for how
/// an edit is stored and when ChannelChangedEventArgs is raised.
/// </summary>
public sealed class ClusterAnalogChannelPanel : ChannelPanel
{
    public ClusterAnalogChannelPanel(Model model)
        : base(null, "usChId", "strChName", "ucChType", "tDigital")
    {
    }

    public void AddListener(EventHandler<ChannelChangedEventArgs> listener)
    {
        AddChannelChanged(listener);
    }

    public void LoadChannel(TreeNode channelNode, RadioDataStore data)
    {
        ShowChannel(channelNode, data);
    }

    /// <summary>
    /// The node was renamed to name and the store holds the renamed channel: the channel is shown
    /// again from the store, so that a later edit keeps the new name.
    /// </summary>
    public void ShowRenamed(string name)
    {
        ShowChannel();
    }
}

using System;
using System.Windows.Forms;

/// <summary>
/// Editor panel for a channel of type 2 (DBT_CHANNEL), which has both a digital and an analog
/// block: its common fields and both blocks. MainForm2 sets its Name; see ChannelPanel for how
/// an edit is stored and when ChannelChangedEventArgs is raised.
/// </summary>
public sealed class MixedChannelPanel : ChannelPanel
{
    public MixedChannelPanel(RadioDataStore store)
        : base(store, "usChId", "strChName", "ucChType")
    {
    }

    public void AddListener(EventHandler<ChannelChangedEventArgs> listener)
    {
        AddChannelChanged(listener);
    }

    public void LoadChannel(TreeNode node, RadioDataStore store)
    {
        ShowChannel(node, store);
    }
}

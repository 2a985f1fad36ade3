using System;
using System.Windows.Forms;

/// <summary>
/// Editor panel for a channel of type 1, an analog channel (DBT_CHANNEL): its common fields and
/// its analog block. MainForm2 sets its Name; see ChannelPanel for how an edit is stored and
/// when ChannelChangedEventArgs is raised.
/// </summary>
public sealed class AnalogChannelPanel : ChannelPanel
{
    public AnalogChannelPanel(RadioDataStore store)
        : base(store, "usChId", "strChName", "ucChType", "tDigital")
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

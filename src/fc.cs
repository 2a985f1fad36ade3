using System;
using System.Windows.Forms;

/// <summary>
/// Editor panel for a channel of type 0, a digital channel (DBT_CHANNEL): its common fields and
/// its digital block. MainForm2 sets its Name; see ChannelPanel for how an edit is stored and
/// when ki is raised.
/// </summary>
public sealed class fc : ChannelPanel
{
    public fc(RadioDataStore store)
        : base(store, "usChId", "strChName", "ucChType", "tAnalog")
    {
    }

    public void dou(EventHandler<ki> listener)
    {
        AddChannelChanged(listener);
    }

    public void dou(TreeNode node, RadioDataStore store)
    {
        ShowChannel(node, store);
    }
}

using System;
using System.Windows.Forms;

/// <summary>
/// Editor panel for a channel of type 2 (DBT_CHANNEL), which has both a digital and an analog
/// block: its common fields and both blocks. MainForm2 sets its Name; see ChannelPanel for how
/// an edit is stored and when ki is raised.
/// </summary>
public sealed class cr : ChannelPanel
{
    public cr(RadioDataStore store)
        : base(store, "usChId", "strChName", "ucChType")
    {
    }

    public void bxs(EventHandler<ki> listener)
    {
        AddChannelChanged(listener);
    }

    public void bxs(TreeNode node, RadioDataStore store)
    {
        ShowChannel(node, store);
    }
}

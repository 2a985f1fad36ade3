using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Panel of one zone (DBT_ZONE): its channels, read only; a double-click on a row raises
/// ZoneChannelChosenEventArgs and MainForm2 selects that channel's node (see ZonePanel).
/// </summary>
public sealed class ZoneChannelsPanel : ZonePanel
{
    public ZoneChannelsPanel()
    {
        Name = StringLookup.fix(778215196);
    }

    public void AddListener(EventHandler<ZoneChannelChosenEventArgs> listener)
    {
        AddChannelSelected(listener);
    }

    public void LoadZone(TreeNode node, DBT_ZONE data, bool HightVer)
    {
        ShowZone(node, data);
    }
}

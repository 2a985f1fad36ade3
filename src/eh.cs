using System;
using System.Collections;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Panel of one zone (DBT_ZONE): its channels, one row a channel. The zone's name is edited in
/// the tree and its channels in their own panels, so the rows are read only; a double-click on a
/// row raises mj with the channel and the zone's node, and MainForm2 selects that channel's node.
/// </summary>
public sealed class eh : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();
    private TreeNode zoneNode;
    private DBT_ZONE zone;

    private event EventHandler<mj> ChannelSelected;

    public eh()
    {
        Name = StringLookup.fix(778215196);
        grid.Dock = DockStyle.Fill;
        grid.ReadOnly = true;
        Controls.Add(grid);
        grid.CellDoubleClick += OnCellDoubleClick;
    }

    public void cxo(EventHandler<mj> listener)
    {
        ChannelSelected += listener;
    }

    /// <summary>
    /// Shows the zone's channels with their common fields.
    /// </summary>
    public void cxo(TreeNode node, DBT_ZONE data, bool HightVer)
    {
        zoneNode = node;
        zone = data;
        grid.Bind((IList)zone.LstChannel, typeof(DBT_CHANNEL), "channelPart1", "tDigital", "tAnalog");
    }

    private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // A double-click on the column headers gives row -1.
        if (e.RowIndex < 0 || ChannelSelected == null)
        {
            return;
        }
        ChannelSelected(this, new mj(zone.LstChannel[e.RowIndex], zoneNode));
    }
}

using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one scan list (DBT_SCAN): its fields, and its channels as a checked list.
/// Each edit is stored back over the store's scan list with the same id, and the tree node gets the
/// new name and record, as the channel tree's scan panel (hb) stores it.
/// </summary>
public sealed class gy : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly SlotList channels = new SlotList();

    public gy(DBT_SCAN scan)
    {
        Name = StringLookup.fix(778217256);
        channels.PlaceBeside(view, "usnChArray", this);
        view.RecordChanged += OnChanged;
        channels.SlotsChanged += OnChanged;
        eim(scan);
        Load += delegate { ein((DBT_SCAN)view.Record); };
    }

    /// <summary>
    /// Shows the scan list's fields, without its id and the channel count that the channel list
    /// keeps.
    /// </summary>
    public void eim(DBT_SCAN scan)
    {
        view.Bind(scan, "ucScanId", "ucChNum");
    }

    /// <summary>
    /// Fills the channel list: the scan's channels checked, then the channels of the editor
    /// window's store that it doesn't hold.
    /// </summary>
    public void ein(DBT_SCAN scan)
    {
        channels.BindChannels(scan.usnChArray, ((MainForm2)ParentForm).Device.GetChannels());
    }

    private void OnChanged(object sender, EventArgs e)
    {
        hb.StoreScan((MainForm2)ParentForm, (DBT_SCAN)view.Record);
    }
}

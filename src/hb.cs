using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one scan list (DBT_SCAN): its fields, and its channels as a checked list of
/// the store's channels, as many as the list has slots. The scan is a copy; each edit is stored
/// back in place of the store's entry with the same id, and the scan's tree node is updated.
/// </summary>
public sealed class hb : UserControl
{
    private readonly TableLayoutPanel layout = new TableLayoutPanel();
    private readonly RecordView view = new RecordView();
    private readonly CheckedListBox channelList = new CheckedListBox();
    private readonly ChannelScanManager scanManager = new ChannelScanManager();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private bool loading;

    public hb(DBT_SCAN scan)
    {
        Name = StringLookup.fix(778239448);
        layout.Dock = DockStyle.Fill;
        layout.ColumnCount = 2;
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
        view.Dock = DockStyle.Fill;
        channelList.Dock = DockStyle.Fill;
        channelList.CheckOnClick = true;
        layout.Controls.Add(view, 0, 0);
        layout.Controls.Add(channelList, 1, 0);
        Controls.Add(layout);
        view.RecordChanged += OnRecordChanged;
        channelList.ItemCheck += OnItemCheck;
        ekh(scan);
        // The channels are read from the store, which is reached through ParentForm once
        // MainForm2 has added the panel.
        Load += delegate { eki((DBT_SCAN)view.Record); };
    }

    /// <summary>
    /// Shows the scan's fields.
    /// </summary>
    public void ekh(DBT_SCAN scan)
    {
        view.Bind(scan, "ucScanId", "ucChNum");
    }

    /// <summary>
    /// Shows the scan's channels checked, in slot order, then the store's other channels.
    /// </summary>
    public void eki(DBT_SCAN scan)
    {
        IList<DBT_CHANNEL> channels = ((MainForm2)ParentForm).Device.GetChannels();
        // The first item of the modify list is the "all channels" choice, 65535, which in the
        // slots marks an empty one.
        IList<ListItem> items = scanManager.BuildChannelItems(scan, RadioEnums.ScanMode.MODIFY, channels, 65535);
        items.RemoveAt(0);
        foreach (ListItem item in scanManager.BuildAvailableChannelItems(scan, channels))
        {
            items.Add(item);
        }
        loading = true;
        channelList.Items.Clear();
        foreach (ListItem item in items)
        {
            channelList.Items.Add(item, Array.IndexOf(scan.usnChArray, ushort.Parse(item.Key)) >= 0);
        }
        loading = false;
    }

    /// <summary>
    /// Writes the checked channels into the slots in list order, the rest 65535.
    /// </summary>
    private void OnItemCheck(object sender, ItemCheckEventArgs e)
    {
        if (loading)
        {
            return;
        }
        DBT_SCAN scan = (DBT_SCAN)view.Record;
        List<ushort> members = new List<ushort>();
        for (int i = 0; i < channelList.Items.Count; i++)
        {
            bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : channelList.GetItemChecked(i);
            if (isChecked)
            {
                members.Add(ushort.Parse(((ListItem)channelList.Items[i]).Key));
            }
        }
        if (members.Count > scan.usnChArray.Length)
        {
            e.NewValue = e.CurrentValue;
            return;
        }
        for (int i = 0; i < scan.usnChArray.Length; i++)
        {
            scan.usnChArray[i] = i < members.Count ? members[i] : (ushort)65535;
        }
        StoreScan();
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        StoreScan();
    }

    /// <summary>
    /// The used slot count follows the slots.
    /// </summary>
    private void StoreScan()
    {
        MainForm2 form = (MainForm2)ParentForm;
        DBT_SCAN scan = (DBT_SCAN)view.Record;
        scan.ucChNum = 0;
        foreach (ushort id in scan.usnChArray)
        {
            if (id != 65535)
            {
                scan.ucChNum++;
            }
        }
        IList<DBT_SCAN> scans = form.Device.GetScans();
        for (int i = 0; i < scans.Count; i++)
        {
            if (scans[i].ucScanId == scan.ucScanId)
            {
                scans[i] = scan;
                break;
            }
        }
        form.UpdateNode(modelCatalog.DecodeUnicodeString(scan.strName), StringLookup.fix(778224156) + scan.ucScanId.ToString(), scan);
    }
}

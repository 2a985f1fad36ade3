using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one scan list (DBT_SCAN): its fields, and its channels as a checked list.
/// Each edit is stored back over the store's scan list with the same id, and the tree node gets the
/// new name and record.
/// </summary>
public sealed class gy : UserControl
{
    private static readonly string[] Hidden = new string[] { "ucScanId", "ucChNum" };

    private readonly RecordView view = new RecordView();
    private readonly CheckedListBox channels = new CheckedListBox();
    private readonly ChannelScanManager scanManager = new ChannelScanManager();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private DBT_SCAN scan;
    private bool loading;

    public gy(DBT_SCAN scan)
    {
        Name = StringLookup.fix(778217256);
        // Sized before the member list takes its 260 pixels, so the fields' view keeps a width until
        // the panel is docked (Mono's scroll layout throws on a view of no width).
        Size = new Size(800, 600);
        view.Dock = DockStyle.Fill;
        view.RecordChanged += OnRecordChanged;
        channels.Dock = DockStyle.Fill;
        channels.CheckOnClick = true;
        channels.ItemCheck += OnChannelCheck;
        Label caption = new Label();
        caption.Text = "usnChArray";
        caption.Dock = DockStyle.Top;
        Panel channelPanel = new Panel();
        channelPanel.Dock = DockStyle.Right;
        channelPanel.Width = 260;
        channelPanel.Controls.Add(channels);
        channelPanel.Controls.Add(caption);
        Controls.Add(view);
        Controls.Add(channelPanel);
        eim(scan);
        Load += delegate { ein(this.scan); };
    }

    /// <summary>
    /// Shows the scan list's fields, without its id and the channel count that the channel list
    /// keeps.
    /// </summary>
    public void eim(DBT_SCAN scan)
    {
        this.scan = scan;
        view.Bind(scan, Hidden);
    }

    /// <summary>
    /// Fills the channel list: the scan's channels checked, then the channels of the editor
    /// window's store that it doesn't hold.
    /// </summary>
    public void ein(DBT_SCAN scan)
    {
        this.scan = scan;
        loading = true;
        channels.Items.Clear();
        IList<DBT_CHANNEL> storeChannels = ((MainForm2)ParentForm).Device.GetChannels();
        foreach (ListItem item in scanManager.BuildChannelItems(scan, RadioEnums.ScanMode.MODIFY, storeChannels, 65535))
        {
            // 65535 is the "all channels" choice, the same value that marks an empty slot.
            if (item.Key != "65535")
            {
                channels.Items.Add(item, Array.IndexOf(scan.usnChArray, ushort.Parse(item.Key)) >= 0);
            }
        }
        foreach (ListItem item in scanManager.BuildAvailableChannelItems(scan, storeChannels))
        {
            channels.Items.Add(item, false);
        }
        loading = false;
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        scan = (DBT_SCAN)view.Record;
        Store();
    }

    /// <summary>
    /// The checked channels fill the channel slots in list order and the rest get 65535; a check
    /// beyond the last slot is refused.
    /// </summary>
    private void OnChannelCheck(object sender, ItemCheckEventArgs e)
    {
        if (loading)
        {
            return;
        }
        ushort[] slots = new ushort[scan.usnChArray.Length];
        int count = 0;
        for (int index = 0; index < channels.Items.Count; index++)
        {
            bool isChecked = index == e.Index ? e.NewValue == CheckState.Checked : channels.GetItemChecked(index);
            if (!isChecked)
            {
                continue;
            }
            if (count == slots.Length)
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            slots[count] = ushort.Parse(((ListItem)channels.Items[index]).Key);
            count++;
        }
        for (int index = count; index < slots.Length; index++)
        {
            slots[index] = 65535;
        }
        scan.usnChArray = slots;
        scan.ucChNum = (byte)count;
        view.Bind(scan, Hidden);
        Store();
    }

    private void Store()
    {
        MainForm2 editor = (MainForm2)ParentForm;
        for (int index = 0; index < editor.Device.GetScans().Count; index++)
        {
            if (editor.Device.GetScans()[index].ucScanId == scan.ucScanId)
            {
                editor.Device.GetScans()[index] = scan;
                break;
            }
        }
        editor.UpdateNode(modelCatalog.DecodeUnicodeString(scan.strName), StringLookup.fix(778224156) + scan.ucScanId.ToString(), scan);
    }
}

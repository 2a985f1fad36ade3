using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one roam list (DBT_ROAM): its fields, and its channels as a checked list of
/// the store's channels, as many as the list has slots. The roam list is a copy; each edit is
/// stored back in place of the store's entry with the same id, and the list's tree node is
/// updated.
/// </summary>
public sealed class dx : UserControl
{
    private readonly TableLayoutPanel layout = new TableLayoutPanel();
    private readonly RecordView view = new RecordView();
    private readonly CheckedListBox channelList = new CheckedListBox();
    private readonly ChannelScanManager scanManager = new ChannelScanManager();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private bool loading;

    public dx(DBT_ROAM roam)
    {
        Name = StringLookup.fix(778223722);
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
        cuo(roam);
        // The channels are read from the store, which is reached through ParentForm once
        // MainForm2 has added the panel.
        Load += delegate { cup((DBT_ROAM)view.Record); };
    }

    /// <summary>
    /// Shows the roam list's fields.
    /// </summary>
    public void cuo(DBT_ROAM roam)
    {
        view.Bind(roam, "ucRoamId", "ucChNum", "ucReserve");
    }

    /// <summary>
    /// Shows the roam list's channels checked, in slot order, then the store's other channels.
    /// </summary>
    public void cup(DBT_ROAM roam)
    {
        IList<DBT_CHANNEL> channels = ((MainForm2)ParentForm).Device.GetChannels();
        // The roam list's slots have the scan list's layout (RadioConfigBuilder.BuildRoamList), so
        // the scan list's item builders serve for them. The first item of the modify list is the
        // "all channels" choice, 65535, which in the slots marks an empty one.
        DBT_SCAN slots = new DBT_SCAN();
        slots.usnChArray = roam.usnChArray;
        IList<ListItem> items = scanManager.BuildChannelItems(slots, RadioEnums.ScanMode.MODIFY, channels, 65535);
        items.RemoveAt(0);
        foreach (ListItem item in scanManager.BuildAvailableChannelItems(slots, channels))
        {
            items.Add(item);
        }
        loading = true;
        channelList.Items.Clear();
        foreach (ListItem item in items)
        {
            channelList.Items.Add(item, Array.IndexOf(roam.usnChArray, ushort.Parse(item.Key)) >= 0);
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
        DBT_ROAM roam = (DBT_ROAM)view.Record;
        List<ushort> members = new List<ushort>();
        for (int i = 0; i < channelList.Items.Count; i++)
        {
            bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : channelList.GetItemChecked(i);
            if (isChecked)
            {
                members.Add(ushort.Parse(((ListItem)channelList.Items[i]).Key));
            }
        }
        if (members.Count > roam.usnChArray.Length)
        {
            e.NewValue = e.CurrentValue;
            return;
        }
        for (int i = 0; i < roam.usnChArray.Length; i++)
        {
            roam.usnChArray[i] = i < members.Count ? members[i] : (ushort)65535;
        }
        StoreRoam();
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        StoreRoam();
    }

    /// <summary>
    /// The used slot count follows the slots.
    /// </summary>
    private void StoreRoam()
    {
        MainForm2 form = (MainForm2)ParentForm;
        DBT_ROAM roam = (DBT_ROAM)view.Record;
        roam.ucChNum = 0;
        foreach (ushort id in roam.usnChArray)
        {
            if (id != 65535)
            {
                roam.ucChNum++;
            }
        }
        IList<DBT_ROAM> roams = form.Device.GetRoams();
        for (int i = 0; i < roams.Count; i++)
        {
            if (roams[i].ucRoamId == roam.ucRoamId)
            {
                roams[i] = roam;
                break;
            }
        }
        form.UpdateNode(modelCatalog.DecodeUnicodeString(roam.strName), StringLookup.fix(778225523) + roam.ucRoamId.ToString(), roam);
    }
}

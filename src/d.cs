using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one RX group list (DBT_RX_GROUP_LIST): its name, and its contacts as a
/// checked list of the store's contacts, as many as the list has slots. The group is a copy; each
/// edit is stored back in place of the store's group with the same id, and the group's tree node
/// is updated.
/// </summary>
public sealed class d : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly CheckedListBox contactList = new CheckedListBox();
    private readonly ContactListBuilder contactListBuilder = new ContactListBuilder();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private bool loading;

    public d(DBT_RX_GROUP_LIST group, int max)
    {
        Name = StringLookup.fix(778199415);
        view.Dock = DockStyle.Fill;
        contactList.Dock = DockStyle.Right;
        contactList.Width = 240;
        contactList.CheckOnClick = true;
        Controls.Add(view);
        Controls.Add(contactList);
        view.RecordChanged += OnRecordChanged;
        contactList.ItemCheck += OnItemCheck;
        po(group);
        // The contacts are read from the store, which is reached through ParentForm once
        // MainForm2 has added the panel.
        Load += delegate { po((DBT_RX_GROUP_LIST)view.Record, null, 0, false); };
    }

    /// <summary>
    /// Shows the group's contacts checked, in slot order, then the store's other contacts. With
    /// val the entry at index n is selected (the last one when n is past the end), else sel when
    /// it is given.
    /// </summary>
    public void po(DBT_RX_GROUP_LIST group, ListItem sel, int n, bool val)
    {
        // The first item is the "none" choice, 65535, which in the slots marks an empty one.
        IList<ListItem> items = contactListBuilder.BuildContactItems(((MainForm2)ParentForm).Device);
        items.RemoveAt(0);
        loading = true;
        contactList.Items.Clear();
        foreach (ushort contactId in group.usnGroupArray)
        {
            foreach (ListItem item in items)
            {
                if (item.Key == contactId.ToString())
                {
                    contactList.Items.Add(item, true);
                    break;
                }
            }
        }
        foreach (ListItem item in items)
        {
            if (Array.IndexOf(group.usnGroupArray, ushort.Parse(item.Key)) < 0)
            {
                contactList.Items.Add(item, false);
            }
        }
        if (val)
        {
            contactList.SelectedIndex = Math.Min(n, contactList.Items.Count - 1);
        }
        else if (sel != null)
        {
            for (int i = 0; i < contactList.Items.Count; i++)
            {
                if (((ListItem)contactList.Items[i]).Key == sel.Key)
                {
                    contactList.SelectedIndex = i;
                }
            }
        }
        loading = false;
    }

    /// <summary>
    /// Shows the group's fields.
    /// </summary>
    public void po(DBT_RX_GROUP_LIST group)
    {
        view.Bind(group, "ucRglId", "ucGroupNum");
    }

    /// <summary>
    /// Writes the checked contacts into the slots in list order, the rest 65535.
    /// </summary>
    private void OnItemCheck(object sender, ItemCheckEventArgs e)
    {
        if (loading)
        {
            return;
        }
        DBT_RX_GROUP_LIST group = (DBT_RX_GROUP_LIST)view.Record;
        List<ushort> members = new List<ushort>();
        for (int i = 0; i < contactList.Items.Count; i++)
        {
            bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : contactList.GetItemChecked(i);
            if (isChecked)
            {
                members.Add(ushort.Parse(((ListItem)contactList.Items[i]).Key));
            }
        }
        if (members.Count > group.usnGroupArray.Length)
        {
            e.NewValue = e.CurrentValue;
            return;
        }
        for (int i = 0; i < group.usnGroupArray.Length; i++)
        {
            group.usnGroupArray[i] = i < members.Count ? members[i] : (ushort)65535;
        }
        StoreGroup();
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        StoreGroup();
    }

    /// <summary>
    /// The used slot count follows the slots.
    /// </summary>
    private void StoreGroup()
    {
        MainForm2 form = (MainForm2)ParentForm;
        DBT_RX_GROUP_LIST group = (DBT_RX_GROUP_LIST)view.Record;
        group.ucGroupNum = 0;
        foreach (ushort id in group.usnGroupArray)
        {
            if (id != 65535)
            {
                group.ucGroupNum++;
            }
        }
        IList<DBT_RX_GROUP_LIST> groups = form.Device.GetRxGroupLists();
        for (int i = 0; i < groups.Count; i++)
        {
            if (groups[i].ucRglId == group.ucRglId)
            {
                groups[i] = group;
                break;
            }
        }
        form.UpdateNode(modelCatalog.DecodeUnicodeString(group.strName), StringLookup.fix(778199118) + group.ucRglId.ToString(), group);
    }
}

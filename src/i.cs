using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one receive group list (DBT_RX_GROUP_LIST): its fields, and its members
/// as a checked list of the DMR contacts. Each edit is stored back over the store's group list with
/// the same id, and the tree node gets the new name and record.
/// </summary>
public sealed class i : UserControl
{
    private static readonly string[] Hidden = new string[] { "ucRglId", "ucGroupNum" };

    private readonly RecordView view = new RecordView();
    private readonly CheckedListBox members = new CheckedListBox();
    private readonly DropdownItemBuilder itemBuilder = new DropdownItemBuilder();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private DBT_RX_GROUP_LIST groupList;
    private bool loading;

    public i(DBT_RX_GROUP_LIST groupList)
    {
        Name = StringLookup.fix(778216927);
        // Sized before the member list takes its 260 pixels, so the fields' view keeps a width until
        // the panel is docked (Mono's scroll layout throws on a view of no width).
        Size = new Size(800, 600);
        view.Dock = DockStyle.Fill;
        view.RecordChanged += OnRecordChanged;
        members.Dock = DockStyle.Fill;
        members.CheckOnClick = true;
        members.ItemCheck += OnMemberCheck;
        Label caption = new Label();
        caption.Text = "usnGroupArray";
        caption.Dock = DockStyle.Top;
        Panel memberPanel = new Panel();
        memberPanel.Dock = DockStyle.Right;
        memberPanel.Width = 260;
        memberPanel.Controls.Add(members);
        memberPanel.Controls.Add(caption);
        Controls.Add(view);
        Controls.Add(memberPanel);
        sl(groupList);
        Load += delegate { sl(this.groupList, null, 0, false); };
    }

    /// <summary>
    /// Fills the member list: every DMR contact of the editor window's store, checked when the
    /// group list holds it. When val is false the item with sel's key is selected, else the item
    /// at n (the last one when n is past the end).
    /// </summary>
    public void sl(DBT_RX_GROUP_LIST groupList, ListItem sel, int n, bool val)
    {
        this.groupList = groupList;
        loading = true;
        members.Items.Clear();
        IList<ListItem> contacts = itemBuilder.BuildContactItems(((MainForm2)ParentForm).Device);
        // The first item is the "none" choice, not a contact.
        for (int index = 1; index < contacts.Count; index++)
        {
            members.Items.Add(contacts[index], Array.IndexOf(groupList.usnGroupArray, ushort.Parse(contacts[index].Key)) >= 0);
        }
        if (!val)
        {
            if (sel != null)
            {
                for (int index = 0; index < members.Items.Count; index++)
                {
                    if (((ListItem)members.Items[index]).Key == sel.Key)
                    {
                        members.SelectedIndex = index;
                    }
                }
            }
        }
        else if (members.Items.Count > 0)
        {
            members.SelectedIndex = Math.Min(n, members.Items.Count - 1);
        }
        loading = false;
    }

    /// <summary>
    /// Shows the group list's fields, without its id and the member count that the member list
    /// keeps.
    /// </summary>
    public void sl(DBT_RX_GROUP_LIST groupList)
    {
        this.groupList = groupList;
        view.Bind(groupList, Hidden);
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        groupList = (DBT_RX_GROUP_LIST)view.Record;
        Store();
    }

    /// <summary>
    /// The checked contacts fill the group slots in list order and the rest get 65535; a check
    /// beyond the last slot is refused.
    /// </summary>
    private void OnMemberCheck(object sender, ItemCheckEventArgs e)
    {
        if (loading)
        {
            return;
        }
        ushort[] slots = new ushort[groupList.usnGroupArray.Length];
        int count = 0;
        for (int index = 0; index < members.Items.Count; index++)
        {
            bool isChecked = index == e.Index ? e.NewValue == CheckState.Checked : members.GetItemChecked(index);
            if (!isChecked)
            {
                continue;
            }
            if (count == slots.Length)
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            slots[count] = ushort.Parse(((ListItem)members.Items[index]).Key);
            count++;
        }
        for (int index = count; index < slots.Length; index++)
        {
            slots[index] = 65535;
        }
        groupList.usnGroupArray = slots;
        groupList.ucGroupNum = (byte)count;
        view.Bind(groupList, Hidden);
        Store();
    }

    private void Store()
    {
        MainForm2 editor = (MainForm2)ParentForm;
        for (int index = 0; index < editor.Device.GetRxGroupLists().Count; index++)
        {
            if (editor.Device.GetRxGroupLists()[index].ucRglId == groupList.ucRglId)
            {
                editor.Device.GetRxGroupLists()[index] = groupList;
                break;
            }
        }
        editor.UpdateNode(modelCatalog.DecodeUnicodeString(groupList.strName), StringLookup.fix(778199118) + groupList.ucRglId.ToString(), groupList);
    }
}

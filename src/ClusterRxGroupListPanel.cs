using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one receive group list (DBT_RX_GROUP_LIST): its fields, and its members
/// as a checked list of the DMR contacts. Each edit is stored back over the store's group list with
/// the same id, and the tree node gets the new name and record, as the channel tree's group panel
/// (RxGroupListPanel) stores it.
/// </summary>
public sealed class ClusterRxGroupListPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly SlotList members = new SlotList();
    private readonly DropdownItemBuilder itemBuilder = new DropdownItemBuilder();

    public ClusterRxGroupListPanel(DBT_RX_GROUP_LIST groupList)
    {
        Name = StringLookup.fix(778216927);
        members.PlaceBeside(view, "usnGroupArray", this);
        view.RecordChanged += OnChanged;
        members.SlotsChanged += OnChanged;
        LoadGroup(groupList);
        Load += delegate { LoadContacts((DBT_RX_GROUP_LIST)view.Record, null, 0, false); };
    }

    /// <summary>
    /// Fills the member list: every DMR contact of the editor window's store, checked when the
    /// group list holds it. When val is false the item with sel's key is selected, else the item
    /// at n (the last one when n is past the end).
    /// </summary>
    public void LoadContacts(DBT_RX_GROUP_LIST groupList, ListItem sel, int n, bool val)
    {
        IList<ListItem> contacts = itemBuilder.BuildContactItems(((MainForm2)ParentForm).Device);
        // The first item is the "none" choice, not a contact.
        contacts.RemoveAt(0);
        members.Bind(contacts, groupList.usnGroupArray, 65535);
        members.SelectItem(sel, n, val);
    }

    /// <summary>
    /// Shows the group list's fields, without its id and the member count that the member list
    /// keeps.
    /// </summary>
    public void LoadGroup(DBT_RX_GROUP_LIST groupList)
    {
        view.Bind(groupList, "ucRglId", "ucGroupNum");
    }

    private void OnChanged(object sender, EventArgs e)
    {
        RxGroupListPanel.StoreGroup((MainForm2)ParentForm, (DBT_RX_GROUP_LIST)view.Record);
    }
}

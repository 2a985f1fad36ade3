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
public sealed class RxGroupListPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly SlotList contactList = new SlotList();

    public RxGroupListPanel(DBT_RX_GROUP_LIST group, int max)
    {
        Name = StringLookup.fix(778199415);
        contactList.PlaceBeside(view, "usnGroupArray", this);
        view.RecordChanged += OnChanged;
        contactList.SlotsChanged += OnChanged;
        LoadGroup(group);
        // The contacts are read from the store, which is reached through ParentForm once
        // MainForm2 has added the panel.
        Load += delegate { LoadContacts((DBT_RX_GROUP_LIST)view.Record, null, 0, false); };
    }

    /// <summary>
    /// Shows the group's contacts checked, in slot order, then the store's other contacts. With
    /// val the entry at index n is selected (the last one when n is past the end), else sel when
    /// it is given.
    /// </summary>
    public void LoadContacts(DBT_RX_GROUP_LIST group, ListItem sel, int n, bool val)
    {
        contactList.BindContacts(group.usnGroupArray, ((MainForm2)ParentForm).Device);
        contactList.SelectItem(sel, n, val);
    }

    /// <summary>
    /// Shows the group's fields.
    /// </summary>
    public void LoadGroup(DBT_RX_GROUP_LIST group)
    {
        view.Bind(group, "ucRglId", "ucGroupNum");
    }

    private void OnChanged(object sender, EventArgs e)
    {
        StoreGroup((MainForm2)ParentForm, (DBT_RX_GROUP_LIST)view.Record);
    }

    /// <summary>
    /// Stores the group over the store's group with the same id, its used slot count following the
    /// slots, and updates its tree node. The cluster tree's group panel (ClusterRxGroupListPanel)
    /// stores it the same way.
    /// </summary>
    internal static void StoreGroup(MainForm2 form, DBT_RX_GROUP_LIST group)
    {
        ModelCatalog modelCatalog = new ModelCatalog();
        group.ucGroupNum = (byte)modelCatalog.CountUsedUShorts(group.usnGroupArray);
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

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one DMR contact group (DBT_DCG): its contacts, as a checked list of the
/// store's contacts, as many as the group has slots. The group's name is edited in the tree.
/// Each change is stored back in place of the store's group with the same id.
/// </summary>
public sealed class os : UserControl
{
    private readonly CheckedListBox contactList = new CheckedListBox();
    private readonly ContactListBuilder contactListBuilder = new ContactListBuilder();
    private RadioDataStore store;
    private byte dcgId;
    private bool loading;

    public os()
    {
        Name = StringLookup.fix(778199181);
        contactList.Dock = DockStyle.Fill;
        contactList.CheckOnClick = true;
        Controls.Add(contactList);
        contactList.ItemCheck += OnItemCheck;
    }

    /// <summary>
    /// Shows the contacts of the group with this id checked, in slot order, then the store's other
    /// contacts.
    /// </summary>
    public void ilf(RadioDataStore data, byte id)
    {
        store = data;
        dcgId = id;
        DBT_DCG dcg = store.GetDcgs()[FindDcg()];
        // The first item is the "none" choice, 65535, which in the slots marks an empty one.
        IList<ListItem> items = contactListBuilder.BuildContactItems(store);
        items.RemoveAt(0);
        loading = true;
        contactList.Items.Clear();
        foreach (ushort contactId in dcg.usnContactArray)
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
            if (Array.IndexOf(dcg.usnContactArray, ushort.Parse(item.Key)) < 0)
            {
                contactList.Items.Add(item, false);
            }
        }
        loading = false;
    }

    private int FindDcg()
    {
        for (int i = 0; i < store.GetDcgs().Count; i++)
        {
            if (store.GetDcgs()[i].ucDcgId == dcgId)
            {
                return i;
            }
        }
        return -1;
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
        int index = FindDcg();
        DBT_DCG dcg = store.GetDcgs()[index];
        List<ushort> members = new List<ushort>();
        for (int i = 0; i < contactList.Items.Count; i++)
        {
            bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : contactList.GetItemChecked(i);
            if (isChecked)
            {
                members.Add(ushort.Parse(((ListItem)contactList.Items[i]).Key));
            }
        }
        if (members.Count > dcg.usnContactArray.Length)
        {
            e.NewValue = e.CurrentValue;
            return;
        }
        for (int i = 0; i < dcg.usnContactArray.Length; i++)
        {
            dcg.usnContactArray[i] = i < members.Count ? members[i] : (ushort)65535;
        }
        store.GetDcgs()[index] = dcg;
    }
}

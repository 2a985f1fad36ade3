using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one cluster group (CS_DBT_GROUP): the group contacts that are not in the
/// group, the group's members, and buttons that move the chosen contact across (as GroupListEditor
/// does for the group list). The group is the store's own, so each change is already in the
/// RadioDataStore: a member fills the first free slot (65535), a removed one frees its slot and
/// the members close up.
/// </summary>
public sealed class ClusterGroupPanel : UserControl
{
    private readonly GroupManager groupManager = new GroupManager();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private readonly TableLayoutPanel layout = new TableLayoutPanel();
    private readonly ListBox availableList = new ListBox();
    private readonly ListBox memberList = new ListBox();
    private readonly Button addButton = new Button();
    private readonly Button removeButton = new Button();
    private CS_DBT_GROUP group;

    public ClusterGroupPanel(CS_DBT_GROUP data)
    {
        group = data;
        Name = StringLookup.fix(778208888);
        layout.Dock = DockStyle.Fill;
        layout.ColumnCount = 3;
        layout.RowCount = 1;
        availableList.Dock = DockStyle.Fill;
        memberList.Dock = DockStyle.Fill;
        FlowLayoutPanel buttons = new FlowLayoutPanel();
        buttons.FlowDirection = FlowDirection.TopDown;
        buttons.AutoSize = true;
        addButton.Click += OnAddClick;
        removeButton.Click += OnRemoveClick;
        buttons.Controls.Add(addButton);
        buttons.Controls.Add(removeButton);
        layout.Controls.Add(availableList, 0, 0);
        layout.Controls.Add(buttons, 1, 0);
        layout.Controls.Add(memberList, 2, 0);
        Controls.Add(layout);
        // The store is reached through ParentForm, which is not set while the constructor runs.
        Load += delegate
        {
            addButton.Text = ModelCatalog.LocalizedStrings["BUTTON_ADD"];
            removeButton.Text = ModelCatalog.LocalizedStrings["BUTTON_REMOVE"];
            FillLists((ListItem)null, 0, false);
        };
    }

    public void LoadGroup(CS_DBT_GROUP data)
    {
        group = data;
    }

    /// <summary>
    /// Fills both lists again. When val is true the contact list selects index n and the member
    /// list selects sel; when false the roles swap. An index past the end selects the last item.
    /// </summary>
    public void FillLists(ListItem sel, int n, bool val)
    {
        IList<ListItem> available;
        IList<ListItem> members = groupManager.GetGroupContactItems(group, ((MainForm2)ParentForm).Device, out available);
        Fill(availableList, available, val ? null : sel, n, val);
        Fill(memberList, members, val ? sel : null, n, !val);
        addButton.Enabled = available.Count > 0 && groupManager.CountGroupContacts(group) < CS_DBT_GROUP.ContactCount;
        removeButton.Enabled = members.Count > 0;
    }

    private static void Fill(ListBox list, IList<ListItem> items, ListItem sel, int n, bool byIndex)
    {
        list.DataSource = null;
        list.DisplayMember = "Text";
        list.ValueMember = "Key";
        list.DataSource = items;
        if (byIndex && items.Count > 0)
        {
            list.SelectedIndex = Math.Min(n, items.Count - 1);
        }
        else if (sel != null)
        {
            list.SelectedValue = sel.Key;
        }
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        ListItem item = availableList.SelectedItem as ListItem;
        if (item == null)
        {
            return;
        }
        for (int i = 0; i < group.usnContactArray.Length; i++)
        {
            if (group.usnContactArray[i] == 65535)
            {
                group.usnContactArray[i] = ushort.Parse(item.Key);
                break;
            }
        }
        group.ucMember = (byte)groupManager.CountGroupContacts(group);
        FillLists(item, availableList.SelectedIndex, true);
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        ListItem item = memberList.SelectedItem as ListItem;
        if (item == null)
        {
            return;
        }
        for (int i = 0; i < group.usnContactArray.Length; i++)
        {
            if (group.usnContactArray[i] == ushort.Parse(item.Key))
            {
                group.usnContactArray[i] = 65535;
                break;
            }
        }
        group.usnContactArray = modelCatalog.CompactUShorts(group.usnContactArray);
        group.ucMember = (byte)groupManager.CountGroupContacts(group);
        FillLists(item, memberList.SelectedIndex, false);
    }
}

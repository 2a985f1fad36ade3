using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

/// <summary>
/// The plain view that the editor panels share for one record: a label and a box for each plain
/// field (a number, a flag, a name), with the record's bit-field parts and blocks laid out field by
/// field. Each edit is written into the record at once and raises RecordChanged, so that the panel
/// can store the record back in the RadioDataStore. A struct record is edited in its box: the
/// panel reads the edited copy back from Record.
/// </summary>
public sealed class RecordView : UserControl
{
    private readonly TableLayoutPanel layout = new TableLayoutPanel();
    private object record;
    private bool loading;

    public event EventHandler RecordChanged;

    public RecordView()
    {
        AutoScroll = true;
        layout.ColumnCount = 2;
        layout.AutoSize = true;
        layout.Dock = DockStyle.Top;
        Controls.Add(layout);
    }

    public object Record
    {
        get { return record; }
    }

    /// <summary>
    /// Shows the record's fields, except the ones named in hidden (such as ids that other tables
    /// refer to).
    /// </summary>
    public void Bind(object value, params string[] hidden)
    {
        loading = true;
        record = value;
        layout.SuspendLayout();
        layout.Controls.Clear();
        layout.RowCount = 0;
        if (value != null)
        {
            foreach (FieldPath path in FieldPath.Of(value.GetType(), hidden))
            {
                Control box = path.CreateBox(path.GetValue(record), delegate (object edited)
                {
                    path.SetValue(record, edited);
                    if (!loading && RecordChanged != null)
                    {
                        RecordChanged(this, EventArgs.Empty);
                    }
                });
                Label label = new Label();
                label.Text = path.Name;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                layout.Controls.Add(label, 0, layout.RowCount);
                layout.Controls.Add(box, 1, layout.RowCount);
                layout.RowCount++;
            }
        }
        layout.ResumeLayout();
        loading = false;
    }
}

/// <summary>
/// The shared grid view of a list of records: one row a record, one column a plain field. An edit
/// is written into the record and the record stored back at its place in the list, then
/// RecordChanged is raised.
/// </summary>
public sealed class RecordGrid : DataGridView
{
    private IList records;
    private List<FieldPath> paths;
    private bool loading;

    public event EventHandler RecordChanged;

    public RecordGrid()
    {
        AllowUserToAddRows = false;
        AllowUserToDeleteRows = false;
        RowHeadersVisible = false;
        SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        CellValueChanged += OnCellValueChanged;
        CurrentCellDirtyStateChanged += delegate
        {
            if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell)
            {
                CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        };
        DataError += delegate (object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        };
    }

    /// <summary>
    /// Shows the records of the list (a List of the record type), without the fields named in
    /// hidden.
    /// </summary>
    public void Bind(IList list, Type recordType, params string[] hidden)
    {
        loading = true;
        records = list;
        paths = FieldPath.Of(recordType, hidden);
        Rows.Clear();
        Columns.Clear();
        foreach (FieldPath path in paths)
        {
            DataGridViewColumn column = path.Type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            column.HeaderText = path.Name;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            Columns.Add(column);
        }
        foreach (object item in list)
        {
            object[] cells = new object[paths.Count];
            for (int i = 0; i < paths.Count; i++)
            {
                cells[i] = paths[i].ToCell(paths[i].GetValue(item));
            }
            Rows.Add(cells);
        }
        loading = false;
    }

    private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        if (loading || e.RowIndex < 0 || e.RowIndex >= records.Count)
        {
            return;
        }
        FieldPath path = paths[e.ColumnIndex];
        object item = records[e.RowIndex];
        object value;
        if (!path.TryFromCell(Rows[e.RowIndex].Cells[e.ColumnIndex].Value, path.GetValue(item), out value))
        {
            loading = true;
            Rows[e.RowIndex].Cells[e.ColumnIndex].Value = path.ToCell(path.GetValue(item));
            loading = false;
            return;
        }
        path.SetValue(item, value);
        records[e.RowIndex] = item;
        if (RecordChanged != null)
        {
            RecordChanged(this, EventArgs.Empty);
        }
    }
}

/// <summary>
/// The shared checked list of a record's member slots (a fixed array of ids, such as a scan
/// list's channels or a group's contacts): a candidate is checked when the slots hold its id. The
/// checked candidates fill the slots in list order and the other slots get the empty value; a
/// check beyond the last slot is refused. SlotsChanged is raised after each change of the slots.
/// </summary>
public sealed class SlotList : CheckedListBox
{
    private ushort[] slots;
    private ushort empty;
    private bool loading;

    public event EventHandler SlotsChanged;

    public SlotList()
    {
        CheckOnClick = true;
        ItemCheck += OnItemCheck;
    }

    /// <summary>
    /// Lays the record's fields (view, 60 percent of the width) and this list of the record's
    /// slots, under a caption that names the slots' field, side by side into panel.
    /// </summary>
    public void PlaceBeside(RecordView view, string caption, Control panel)
    {
        TableLayoutPanel layout = new TableLayoutPanel();
        layout.Dock = DockStyle.Fill;
        layout.ColumnCount = 2;
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
        Label label = new Label();
        label.Text = caption;
        label.Dock = DockStyle.Top;
        Panel slotPanel = new Panel();
        slotPanel.Dock = DockStyle.Fill;
        Dock = DockStyle.Fill;
        slotPanel.Controls.Add(this);
        slotPanel.Controls.Add(label);
        view.Dock = DockStyle.Fill;
        layout.Controls.Add(view, 0, 0);
        layout.Controls.Add(slotPanel, 1, 0);
        panel.Controls.Add(layout);
    }

    /// <summary>
    /// Shows the candidates (ListItems keyed by id) in their order; the checks fill these slots.
    /// </summary>
    public void Bind(IEnumerable<ListItem> items, ushort[] slots, ushort empty)
    {
        loading = true;
        this.slots = slots;
        this.empty = empty;
        Items.Clear();
        foreach (ListItem item in items)
        {
            Items.Add(item, Array.IndexOf(slots, ushort.Parse(item.Key)) >= 0);
        }
        loading = false;
    }

    /// <summary>
    /// Shows the channels of a scan or roam list's slots in slot order, then the store's other
    /// channels. The first item of the scan list's modify list, the "all channels" choice 65535,
    /// is left out: in the slots 65535 marks an empty one.
    /// </summary>
    public void BindChannels(ushort[] slots, IList<DBT_CHANNEL> channels)
    {
        ChannelScanManager scanManager = new ChannelScanManager();
        DBT_SCAN scan = new DBT_SCAN();
        scan.usnChArray = slots;
        IList<ListItem> items = scanManager.BuildChannelItems(scan, RadioEnums.ScanMode.MODIFY, channels, 65535);
        items.RemoveAt(0);
        foreach (ListItem item in scanManager.BuildAvailableChannelItems(scan, channels))
        {
            items.Add(item);
        }
        Bind(items, slots, 65535);
    }

    /// <summary>
    /// Shows the store's contacts that the slots hold, in slot order, then its other contacts. The
    /// first item of ContactListBuilder's contact list, the "none" choice 65535, is left out: in
    /// the slots 65535 marks an empty one.
    /// </summary>
    public void BindContacts(ushort[] slots, RadioDataStore store)
    {
        IList<ListItem> items = new ContactListBuilder().BuildContactItems(store);
        items.RemoveAt(0);
        Bind(MembersFirst(items, slots), slots, 65535);
    }

    /// <summary>
    /// The candidates that the slots hold, in slot order, then the others.
    /// </summary>
    private static IList<ListItem> MembersFirst(IList<ListItem> items, ushort[] slots)
    {
        List<ListItem> result = new List<ListItem>();
        foreach (ushort id in slots)
        {
            foreach (ListItem item in items)
            {
                if (item.Key == id.ToString())
                {
                    result.Add(item);
                    break;
                }
            }
        }
        foreach (ListItem item in items)
        {
            if (Array.IndexOf(slots, ushort.Parse(item.Key)) < 0)
            {
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// With byIndex the item at n is selected (the last one when n is past the end), else the
    /// item with sel's key when sel is given.
    /// </summary>
    public void SelectItem(ListItem sel, int n, bool byIndex)
    {
        if (byIndex)
        {
            if (Items.Count > 0)
            {
                SelectedIndex = Math.Min(n, Items.Count - 1);
            }
        }
        else if (sel != null)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (((ListItem)Items[i]).Key == sel.Key)
                {
                    SelectedIndex = i;
                }
            }
        }
    }

    private void OnItemCheck(object sender, ItemCheckEventArgs e)
    {
        if (loading)
        {
            return;
        }
        List<ushort> members = new List<ushort>();
        for (int i = 0; i < Items.Count; i++)
        {
            bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : GetItemChecked(i);
            if (isChecked)
            {
                members.Add(ushort.Parse(((ListItem)Items[i]).Key));
            }
        }
        if (members.Count > slots.Length)
        {
            e.NewValue = e.CurrentValue;
            return;
        }
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i] = i < members.Count ? members[i] : empty;
        }
        if (SlotsChanged != null)
        {
            SlotsChanged(this, EventArgs.Empty);
        }
    }
}

/// <summary>
/// The row of an Add and a Remove button at the foot of the list panels (PhoneContactPanel,
/// SitePanel, DmrKeyListPanel).
/// </summary>
public sealed class AddRemoveButtons : FlowLayoutPanel
{
    public AddRemoveButtons(EventHandler onAdd, EventHandler onRemove)
    {
        Dock = DockStyle.Bottom;
        AutoSize = true;
        Button addButton = new Button();
        addButton.Text = ModelCatalog.LocalizedStrings["BUTTON_ADD"];
        addButton.Click += onAdd;
        Button removeButton = new Button();
        removeButton.Text = ModelCatalog.LocalizedStrings["BUTTON_REMOVE"];
        removeButton.Click += onRemove;
        Controls.Add(addButton);
        Controls.Add(removeButton);
    }
}

/// <summary>
/// The body that the zone panels ZoneChannelsPanel and ClusterZoneChannelsPanel share: the channels
/// of one zone (DBT_ZONE), one row a channel. The zone's name is edited in the tree and its
/// channels in their own panels, so the rows are read only; a double-click on a row raises
/// ZoneChannelChosenEventArgs with the channel and the zone's node, and the editor window selects
/// that channel's node.
/// </summary>
public abstract class ZonePanel : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();
    private TreeNode zoneNode;
    private DBT_ZONE zone;

    private event EventHandler<ZoneChannelChosenEventArgs> ChannelSelected;

    protected ZonePanel()
    {
        grid.Dock = DockStyle.Fill;
        grid.ReadOnly = true;
        Controls.Add(grid);
        grid.CellDoubleClick += OnCellDoubleClick;
    }

    protected void AddChannelSelected(EventHandler<ZoneChannelChosenEventArgs> listener)
    {
        ChannelSelected += listener;
    }

    /// <summary>
    /// Shows the zone's channels with their common fields.
    /// </summary>
    protected void ShowZone(TreeNode node, DBT_ZONE data)
    {
        zoneNode = node;
        zone = data;
        grid.Bind((IList)zone.LstChannel, typeof(DBT_CHANNEL), "channelPart1", "tDigital", "tAnalog");
    }

    private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // A double-click on the column headers gives row -1.
        if (e.RowIndex < 0 || ChannelSelected == null)
        {
            return;
        }
        ChannelSelected(this, new ZoneChannelChosenEventArgs(zone.LstChannel[e.RowIndex], zoneNode));
    }
}

/// <summary>
/// One plain field of a record, reached through the record's nested blocks (for example
/// channelPart1.ubAutoScan): numbers and flags, and names held as text or as UTF-16 bytes.
/// </summary>
internal sealed class FieldPath
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private readonly FieldInfo[] fields;

    private FieldPath(FieldInfo[] fields)
    {
        this.fields = fields;
    }

    public string Name
    {
        get
        {
            string[] names = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                names[i] = fields[i].Name;
            }
            return string.Join(".", names);
        }
    }

    public Type Type
    {
        get { return fields[fields.Length - 1].FieldType; }
    }

    public static List<FieldPath> Of(Type type, string[] hidden)
    {
        List<FieldPath> result = new List<FieldPath>();
        Collect(type, new List<FieldInfo>(), hidden, result);
        return result;
    }

    private static void Collect(Type type, List<FieldInfo> prefix, string[] hidden, List<FieldPath> result)
    {
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (Array.IndexOf(hidden, field.Name) >= 0)
            {
                continue;
            }
            List<FieldInfo> path = new List<FieldInfo>(prefix);
            path.Add(field);
            Type fieldType = field.FieldType;
            if (fieldType.IsPrimitive || fieldType == typeof(string) || (fieldType == typeof(byte[]) && field.Name.StartsWith("str")))
            {
                result.Add(new FieldPath(path.ToArray()));
            }
            else if (fieldType.IsValueType && !fieldType.IsEnum && prefix.Count < 2)
            {
                Collect(fieldType, path, hidden, result);
            }
        }
    }

    public object GetValue(object record)
    {
        object value = record;
        foreach (FieldInfo field in fields)
        {
            value = field.GetValue(value);
        }
        return value;
    }

    /// <summary>
    /// Sets the field in the record (a class or a boxed struct); the nested blocks, which are
    /// structs, are set back into their holders from the innermost out.
    /// </summary>
    public void SetValue(object record, object value)
    {
        object[] holders = new object[fields.Length];
        holders[0] = record;
        for (int i = 1; i < fields.Length; i++)
        {
            holders[i] = fields[i - 1].GetValue(holders[i - 1]);
        }
        for (int i = fields.Length - 1; i >= 0; i--)
        {
            fields[i].SetValue(holders[i], value);
            value = holders[i];
        }
    }

    public Control CreateBox(object value, Action<object> edited)
    {
        if (Type == typeof(bool))
        {
            CheckBox check = new CheckBox();
            check.Checked = (bool)value;
            check.CheckedChanged += delegate { edited(check.Checked); };
            return check;
        }
        if (Type.IsPrimitive)
        {
            NumericUpDown number = new NumericUpDown();
            number.Minimum = Convert.ToDecimal(Type.GetField("MinValue").GetValue(null));
            number.Maximum = Convert.ToDecimal(Type.GetField("MaxValue").GetValue(null));
            number.Value = Convert.ToDecimal(value);
            number.ValueChanged += delegate { edited(Convert.ChangeType(number.Value, Type)); };
            return number;
        }
        TextBox text = new TextBox();
        text.Width = 200;
        text.Text = (string)ToCell(value);
        object current = value;
        text.TextChanged += delegate
        {
            object result;
            if (TryFromCell(text.Text, current, out result))
            {
                current = result;
                edited(result);
            }
        };
        return text;
    }

    public object ToCell(object value)
    {
        byte[] bytes = value as byte[];
        if (bytes != null)
        {
            return modelCatalog.DecodeUnicodeString(bytes);
        }
        return value;
    }

    /// <summary>
    /// Turns what was typed into the field's type; false when it doesn't fit (a number out of the
    /// type's range, a name longer than its bytes).
    /// </summary>
    public bool TryFromCell(object cell, object current, out object value)
    {
        value = null;
        try
        {
            if (Type == typeof(bool))
            {
                value = Convert.ToBoolean(cell);
            }
            else if (Type == typeof(byte[]))
            {
                byte[] old = (byte[])current;
                string text = Convert.ToString(cell);
                if (old == null || Encoding.Unicode.GetByteCount(text) > old.Length)
                {
                    return false;
                }
                value = modelCatalog.EncodeUnicodeBytes(text, old.Length);
            }
            else
            {
                value = Convert.ChangeType(cell ?? string.Empty, Type);
            }
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
        catch (OverflowException)
        {
            return false;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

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
/// RecordChanged is raised with the row's index.
/// </summary>
public sealed class RecordGrid : DataGridView
{
    private IList records;
    private List<FieldPath> paths;
    private bool loading;

    public event EventHandler<RecordGridEventArgs> RecordChanged;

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
            RecordChanged(this, new RecordGridEventArgs(e.RowIndex));
        }
    }
}

public sealed class RecordGridEventArgs : EventArgs
{
    private readonly int index;

    public RecordGridEventArgs(int index)
    {
        this.index = index;
    }

    public int GetIndex()
    {
        return index;
    }
}

/// <summary>
/// One plain field of a record, reached through the record's nested blocks (for example
/// channelPart1.ubAutoScan): numbers and flags, and names held as text or as UTF-16 bytes.
/// </summary>
internal sealed class FieldPath
{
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
            return Encoding.Unicode.GetString(bytes).Split('\0')[0];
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
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(cell));
                if (old == null || text.Length > old.Length)
                {
                    return false;
                }
                byte[] bytes = new byte[old.Length];
                text.CopyTo(bytes, 0);
                value = bytes;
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

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// The shared view of the cluster key lists (ClusterBasicKeyPanel, ClusterArc4KeyPanel,
/// ClusterAesKeyPanel): one row a key with its code, alias and value, and buttons that add a key
/// and delete the chosen one. The key logic is KeyManager2's, handed in by the panel for its list;
/// the store is the editor window's. A hidden key's value is not shown and cannot be changed.
/// </summary>
internal sealed class CsKeyGrid<T> : UserControl where T : struct
{
    private const int AliasSize = 34;

    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private readonly DataGridView grid = new DataGridView();
    private readonly Button addButton = new Button();
    private readonly Button deleteButton = new Button();
    private readonly Func<RadioDataStore, T> createKey;
    private readonly Action<RadioDataStore, byte> removeKey;
    private readonly Action<Form, RadioDataStore, T, T> replaceKey;
    private readonly Func<RadioDataStore, byte, bool> isKeyInUse;
    private readonly Action<RadioDataStore, byte, byte> reassignKey;
    private readonly Func<RadioDataStore, byte, bool> hasKeyCode;
    private readonly Func<RadioDataStore, byte[], bool> hasKeyAlias;
    private readonly bool hexValue;
    private readonly int valueLength;
    private readonly int valueSize;
    private IList<T> keys;
    private bool loading;

    /// <summary>
    /// The value is shown as text of at most valueLength characters in a field of valueSize bytes:
    /// ASCII, or with hexValue the hex digits of its first bytes (the later bytes are kept).
    /// </summary>
    public CsKeyGrid(Func<RadioDataStore, T> createKey, Action<RadioDataStore, byte> removeKey, Action<Form, RadioDataStore, T, T> replaceKey, Func<RadioDataStore, byte, bool> isKeyInUse, Action<RadioDataStore, byte, byte> reassignKey, Func<RadioDataStore, byte, bool> hasKeyCode, Func<RadioDataStore, byte[], bool> hasKeyAlias, bool hexValue, int valueLength, int valueSize)
    {
        this.createKey = createKey;
        this.removeKey = removeKey;
        this.replaceKey = replaceKey;
        this.isKeyInUse = isKeyInUse;
        this.reassignKey = reassignKey;
        this.hasKeyCode = hasKeyCode;
        this.hasKeyAlias = hasKeyAlias;
        this.hexValue = hexValue;
        this.valueLength = valueLength;
        this.valueSize = valueSize;
        grid.Dock = DockStyle.Fill;
        grid.AllowUserToAddRows = false;
        grid.AllowUserToDeleteRows = false;
        grid.RowHeadersVisible = false;
        grid.Columns.Add("ucKeyCode", string.Empty);
        grid.Columns.Add("ucKeyAlias", string.Empty);
        grid.Columns.Add("ucKeyValue", string.Empty);
        grid.CellValueChanged += OnCellValueChanged;
        FlowLayoutPanel buttons = new FlowLayoutPanel();
        buttons.Dock = DockStyle.Top;
        buttons.AutoSize = true;
        addButton.Click += OnAddClick;
        deleteButton.Click += OnDeleteClick;
        buttons.Controls.Add(addButton);
        buttons.Controls.Add(deleteButton);
        Controls.Add(grid);
        Controls.Add(buttons);
        Load += delegate
        {
            grid.Columns[0].HeaderText = ModelCatalog.LocalizedStrings["1"];
            grid.Columns[1].HeaderText = ModelCatalog.LocalizedStrings["2"];
            grid.Columns[2].HeaderText = ModelCatalog.LocalizedStrings["3"];
            addButton.Text = ModelCatalog.LocalizedStrings["5"];
            deleteButton.Text = ModelCatalog.LocalizedStrings["7"];
        };
    }

    private RadioDataStore Store
    {
        get { return ((MainForm2)ParentForm).Device; }
    }

    /// <summary>
    /// Shows the keys of the list, which is the store's own.
    /// </summary>
    public void Bind(IList<T> list)
    {
        keys = list;
        loading = true;
        grid.Rows.Clear();
        foreach (T key in keys)
        {
            bool hidden = (bool)GetField(key, "ifHide");
            int row = grid.Rows.Add(GetField(key, "ucKeyCode").ToString(), modelCatalog.DecodeUnicodeString((byte[])GetField(key, "ucKeyAlias")), hidden ? string.Empty : ValueText((byte[])GetField(key, "ucKeyValue")));
            grid.Rows[row].Cells[2].ReadOnly = hidden;
        }
        loading = false;
    }

    private static object GetField(T key, string name)
    {
        return typeof(T).GetField(name).GetValue(key);
    }

    private static T SetField(T key, string name, object value)
    {
        object boxed = key;
        typeof(T).GetField(name).SetValue(boxed, value);
        return (T)boxed;
    }

    private string ValueText(byte[] value)
    {
        if (value == null)
        {
            return string.Empty;
        }
        if (!hexValue)
        {
            return modelCatalog.DecodeAsciiStringSafe(value);
        }
        return BitConverter.ToString(value, 0, Math.Min(valueLength / 2, value.Length)).Replace("-", string.Empty);
    }

    /// <summary>
    /// The value for the typed text, or null when the text is too long or, for a hex value, holds
    /// other characters. Hex text is padded with 'F' to its full length, as KeyManager2 makes keys.
    /// </summary>
    private byte[] ParseValue(string text, byte[] old)
    {
        if (text.Length > valueLength)
        {
            return null;
        }
        if (!hexValue)
        {
            return modelCatalog.EncodeAsciiPadded(text, valueSize);
        }
        foreach (char c in text)
        {
            if (!Uri.IsHexDigit(c))
            {
                return null;
            }
        }
        byte[] digits;
        modelCatalog.TryParseHexBytes(text.PadRight(valueLength, 'F'), out digits);
        byte[] value = new byte[valueSize];
        if (old != null)
        {
            Array.Copy(old, value, Math.Min(old.Length, valueSize));
        }
        Array.Copy(digits, value, digits.Length);
        return value;
    }

    /// <summary>
    /// A code must be 1 to Limits.MaxKeyCode - 1 and an alias must fit its field; a changed code or
    /// alias must not be another key's. A refused edit puts the old text back.
    /// </summary>
    private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        if (loading || e.RowIndex < 0)
        {
            return;
        }
        T old = keys[e.RowIndex];
        T key = old;
        string text = Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        string warning = null;
        bool valid = true;
        if (e.ColumnIndex == 0)
        {
            byte code;
            valid = byte.TryParse(text, out code) && code >= 1 && code < Limits.MaxKeyCode;
            if (valid && code != (byte)GetField(old, "ucKeyCode") && hasKeyCode(Store, code))
            {
                valid = false;
                warning = ModelCatalog.LocalizedStrings["10"];
            }
            key = SetField(key, "ucKeyCode", code);
        }
        else if (e.ColumnIndex == 1)
        {
            byte[] alias = modelCatalog.EncodeUnicodeBytes(text, AliasSize);
            valid = text.Length <= AliasSize / 2;
            if (valid && text != modelCatalog.DecodeUnicodeString((byte[])GetField(old, "ucKeyAlias")) && hasKeyAlias(Store, alias))
            {
                valid = false;
                warning = ModelCatalog.LocalizedStrings["11"];
            }
            key = SetField(key, "ucKeyAlias", alias);
        }
        else
        {
            byte[] value = ParseValue(text, (byte[])GetField(old, "ucKeyValue"));
            valid = value != null;
            key = SetField(key, "ucKeyValue", value);
        }
        if (!valid)
        {
            if (warning != null)
            {
                RadioProgrammer.ShowWarning(ParentForm, warning);
            }
            loading = true;
            grid.Rows[e.RowIndex].Cells[0].Value = GetField(old, "ucKeyCode").ToString();
            grid.Rows[e.RowIndex].Cells[1].Value = modelCatalog.DecodeUnicodeString((byte[])GetField(old, "ucKeyAlias"));
            grid.Rows[e.RowIndex].Cells[2].Value = (bool)GetField(old, "ifHide") ? string.Empty : ValueText((byte[])GetField(old, "ucKeyValue"));
            loading = false;
            return;
        }
        replaceKey(ParentForm, Store, old, key);
    }

    /// <summary>
    /// Adds a new key, up to Limits.MaxKeyCount keys.
    /// </summary>
    private void OnAddClick(object sender, EventArgs e)
    {
        grid.EndEdit();
        if (keys.Count >= Limits.MaxKeyCount)
        {
            return;
        }
        keys.Add(createKey(Store));
        Bind(keys);
    }

    /// <summary>
    /// Deletes the chosen key while more than one is left; a key that the general settings use
    /// needs confirming, and the settings then point at the first key left.
    /// </summary>
    private void OnDeleteClick(object sender, EventArgs e)
    {
        grid.EndEdit();
        if (grid.CurrentRow == null || keys.Count <= 1)
        {
            return;
        }
        byte id = (byte)GetField(keys[grid.CurrentRow.Index], "ucKeyId");
        if (isKeyInUse(Store, id) && RadioProgrammer.AskOkCancel(ParentForm, ModelCatalog.LocalizedStrings["9"]) != DialogResult.OK)
        {
            return;
        }
        removeKey(Store, id);
        reassignKey(Store, id, (byte)GetField(keys[0], "ucKeyId"));
        Bind(keys);
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one of the three DMR key lists (DBT_DMR_ENCRYPT_KEY_T: the entries, the
/// alternates or the extras of the store) and the encryption switch (DBT_DMR_ENCRYPT_KEY). One
/// row a key: its id and number as they are, its alias and, unless the key is hidden, its value
/// to edit. The list is the store's own, so an edited key is stored back at its place; Add
/// appends a key made by KeyFactory for the list's key table (at most Limits.MaxKeyCount keys), and
/// Remove takes out the current key but never the last one, moving the channels that used it to
/// the first key. The switch is stored with SetDmrEncryptKey.
/// </summary>
public sealed class DmrKeyListPanel : UserControl
{
    private readonly CheckBox enableBox = new CheckBox();
    private readonly DataGridView keyGrid = new DataGridView();
    private readonly KeyFactory keyFactory = new KeyFactory();
    private readonly EncryptionManager encryptionManager = new EncryptionManager();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private readonly RadioDataStore store;
    private DBT_DMR_ENCRYPT_KEY encryptKey;
    private IList<DBT_DMR_ENCRYPT_KEY_T> keys;
    private bool loading;

    public DmrKeyListPanel(RadioDataStore store, DBT_DMR_ENCRYPT_KEY encryptKey, IList<DBT_DMR_ENCRYPT_KEY_T> keys)
    {
        this.store = store;
        Name = StringLookup.fix(778180696);
        enableBox.Text = "ubEncryptEnable";
        enableBox.AutoSize = true;
        enableBox.Dock = DockStyle.Top;
        keyGrid.Dock = DockStyle.Fill;
        keyGrid.AllowUserToAddRows = false;
        keyGrid.AllowUserToDeleteRows = false;
        keyGrid.RowHeadersVisible = false;
        keyGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        keyGrid.Columns.Add("ucKeyId", "ucKeyId");
        keyGrid.Columns.Add("ucKeyNumber", "ucKeyNumber");
        keyGrid.Columns.Add("ucKeyAlias", "ucKeyAlias");
        keyGrid.Columns.Add("ucKeyValue", "ucKeyValue");
        keyGrid.Columns[0].ReadOnly = true;
        keyGrid.Columns[1].ReadOnly = true;
        Controls.Add(keyGrid);
        Controls.Add(enableBox);
        Controls.Add(new AddRemoveButtons(OnAddClick, OnRemoveClick));
        enableBox.CheckedChanged += OnEnableChanged;
        keyGrid.CellValueChanged += OnCellValueChanged;
        LoadKeys(encryptKey, keys);
    }

    /// <summary>
    /// Shows the switch and this key list.
    /// </summary>
    public void LoadKeys(DBT_DMR_ENCRYPT_KEY keyWin, IList<DBT_DMR_ENCRYPT_KEY_T> keyList)
    {
        encryptKey = keyWin;
        keys = keyList;
        loading = true;
        enableBox.Checked = encryptKey.ubEncryptEnable == 1;
        loading = false;
        ShowKeys();
    }

    /// <summary>
    /// The key table of the list shown, as KeyFactory and the channels' encrypt types number
    /// them: 5 the alternates, 6 the extras, 0 the entries.
    /// </summary>
    private int KeyTable()
    {
        if (keys == store.GetDmrEncryptKeyAlternates())
        {
            return 5;
        }
        if (keys == store.GetDmrEncryptKeyExtras())
        {
            return 6;
        }
        return 0;
    }

    private void ShowKeys()
    {
        loading = true;
        keyGrid.Rows.Clear();
        foreach (DBT_DMR_ENCRYPT_KEY_T key in keys)
        {
            int row = keyGrid.Rows.Add(key.ucKeyId.ToString(), key.ucKeyNumber.ToString(), modelCatalog.DecodeUnicodeString(key.ucKeyAlias), key.ifHide ? StringLookup.fix(778209626) : modelCatalog.DecodeAsciiStringSafe(key.ucKeyValue));
            keyGrid.Rows[row].Cells[3].ReadOnly = key.ifHide;
        }
        loading = false;
    }

    private void OnEnableChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        encryptKey.ubEncryptEnable = (byte)(enableBox.Checked ? 1 : 0);
        store.SetDmrEncryptKey(encryptKey);
    }

    /// <summary>
    /// The alias goes into its 34-byte field; the value is padded with 'F' to the length of the
    /// key's value text and takes the key's value field, as the other key panels store it.
    /// </summary>
    private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        if (loading || e.RowIndex < 0)
        {
            return;
        }
        DBT_DMR_ENCRYPT_KEY_T key = keys[e.RowIndex];
        string text = Convert.ToString(keyGrid[e.ColumnIndex, e.RowIndex].Value);
        if (e.ColumnIndex == 2)
        {
            key.ucKeyAlias = modelCatalog.EncodeUnicodeBytes(text, 34);
        }
        else if (e.ColumnIndex == 3)
        {
            key.ucKeyValue = modelCatalog.EncodeAsciiPadded(text.PadRight(key.ucKeyValue.Length - 1, 'F'), key.ucKeyValue.Length);
        }
        keys[e.RowIndex] = key;
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        if (keys.Count >= Limits.MaxKeyCount)
        {
            return;
        }
        keys.Add(keyFactory.CreateKey(store, KeyTable()));
        ShowKeys();
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        if (keyGrid.CurrentRow == null || keys.Count <= 1)
        {
            return;
        }
        int index = keyGrid.CurrentRow.Index;
        byte keyId = keys[index].ucKeyId;
        int table = KeyTable();
        bool inUse;
        if (table == 5)
        {
            inUse = encryptionManager.IsKeyIdInUseByType5(store, keyId);
        }
        else if (table == 6)
        {
            inUse = encryptionManager.IsKeyIdInUseByType6(store, keyId);
        }
        else
        {
            inUse = encryptionManager.IsKeyIdInUse(store, keyId);
        }
        if (inUse && RadioProgrammer.AskOkCancel(ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778182519)]) != DialogResult.OK)
        {
            return;
        }
        keys.RemoveAt(index);
        if (table == 5)
        {
            encryptionManager.ReassignType5KeyId(store, keyId, keys[0].ucKeyId);
        }
        else if (table == 6)
        {
            encryptionManager.ReassignType6KeyId(store, keyId, keys[0].ucKeyId);
        }
        else
        {
            encryptionManager.ReassignChannelKeyId(store, keyId, keys[0].ucKeyId);
        }
        ShowKeys();
    }
}

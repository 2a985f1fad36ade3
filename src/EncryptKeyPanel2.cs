/*
 * Edits a device's DMR encryption key records in a grid, with buttons to add, insert, delete and
 * regenerate keys. BindKeys must run first: it stores the header record and the detail list that
 * the grid and button handlers read. Add and insert change that list in place and then push the
 * header and list to the parent MainForm2's Device. Delete and regenerate go through
 * EncryptionManager and then reload the list from the Device. A finished cell edit is rebuilt into
 * a new record and handed on only if a field changed and passes the duplicate checks, and
 * Validating writes the enable flag and list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;
using System.Drawing;

public sealed class EncryptKeyPanel2 : UserControl
{
    /// <summary>
    /// Converts the alias and key-value byte fields to and from the text shown in the grid.
    /// </summary>
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    private readonly ChannelListBuilder channelListBuilder = new ChannelListBuilder();

    /// <summary>
    /// Header record sent back to the Device after each list change; Validating also stores the
    /// enable flag in it.
    /// </summary>
    private DBT_DMR_ENCRYPT_KEY encryptKey;

    /// <summary>
    /// Grid data source. Add and insert mutate the caller's list, but delete and regenerate replace
    /// this reference with the list read back from the Device.
    /// </summary>
    private IList<DBT_DMR_ENCRYPT_KEY_T> keyList;

    private readonly EncryptionManager encryptionManager = new EncryptionManager();

    private readonly KeyFactory keyFactory = new KeyFactory();

    private System.ComponentModel.IContainer components = null;

    private TableLayoutPanel tableLayoutPanel;

    private DataGridView keyGrid;

    private Label titleLabel;

    private CheckBox encryptEnableCheckBox;

    private Button deleteButton;

    private Button insertButton;

    private Button addButton;

    private Button regenerateButton;

    private DataGridViewTextBoxColumn keyIdColumn;

    private DataGridViewTextBoxColumn keyNumberColumn;

    private DataGridViewTextBoxColumn keyAliasColumn;

    private DataGridViewTextBoxColumn keyValueColumn;

    public EncryptKeyPanel2()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Applies the localized texts once the control loads; that step also leaves delete disabled
    /// until a cell is clicked.
    /// </summary>
    private void EncryptKeyPanel_Load(object sender, EventArgs e)
    {
        this.ApplyLocalizedText();
    }

    private void ApplyLocalizedText()
    {
        this.titleLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205800)];

        this.keyIdColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778182572)];

        this.keyNumberColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778182572)];

        this.keyAliasColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778182555)];

        this.keyValueColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778182550)];

        this.encryptEnableCheckBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778182577)];

        this.addButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200416)];

        this.insertButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778182541)];

        this.deleteButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200415)];

        this.regenerateButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778182520)];

        this.deleteButton.Enabled = false;
    }

    /// <summary>
    /// Setting DataSource to null first drops any earlier binding, and an empty list leaves the
    /// grid unbound. The handler is called directly at the end because setting Checked to true
    /// raises no CheckedChanged event when it is already true, so button states would otherwise go
    /// stale.
    /// </summary>
    public void BindKeys(DBT_DMR_ENCRYPT_KEY entity, IList<DBT_DMR_ENCRYPT_KEY_T> detailList)
    {
        this.encryptKey = entity;

        this.keyList = detailList;

        encryptEnableCheckBox.Checked = true;

        this.keyGrid.DataSource = null;

        if (this.keyList.Count > 0)
        {
            // AutoGenerateColumns is switched off before the first bind so only the four designer
            // columns are shown.
            this.keyGrid.AutoGenerateColumns = false;

            this.keyGrid.DataSource = this.keyList;
        }

        this.encryptEnableCheckBox_CheckedChanged(this.encryptEnableCheckBox, null);
    }

    /// <summary>
    /// Draws a 1-based row number in the row header, so row index 0 shows "1", inset 4 pixels from
    /// the header's edge. Only the ID column has a DataPropertyName, so the other three cells are
    /// refilled from the bound record on every paint.
    /// </summary>
    private void keyGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        Rectangle rectangle = e.RowBounds;

        Point point = rectangle.Location;

        int x = point.X;

        Rectangle rectangle2 = e.RowBounds;

        Point location = rectangle2.Location;

        int y = location.Y;

        int width = this.keyGrid.RowHeadersWidth - 4;

        Rectangle rectangle3 = new Rectangle(x, y, width, e.RowBounds.Height);

        TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.keyGrid.RowHeadersDefaultCellStyle.Font, rectangle3, this.keyGrid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

        DBT_DMR_ENCRYPT_KEY_T key = (DBT_DMR_ENCRYPT_KEY_T)this.keyGrid.Rows[e.RowIndex].DataBoundItem;

        GridCells.SetValue(this.keyGrid.Rows[e.RowIndex].Cells[0], key.ucKeyId.ToString());

        GridCells.SetValue(this.keyGrid.Rows[e.RowIndex].Cells[1], key.ucKeyNumber.ToString());

        GridCells.SetValue(this.keyGrid.Rows[e.RowIndex].Cells[2], this.modelCatalog.DecodeUnicodeString(key.ucKeyAlias));

        // Hidden keys get a read-only value cell holding fixed placeholder text instead of the
        // decoded key value.
        if (key.ifHide)
        {
            this.keyGrid.Rows[e.RowIndex].Cells[3].ReadOnly = true;

            GridCells.SetValue(this.keyGrid.Rows[e.RowIndex].Cells[3], StringLookup.fix(778210010));
        }
        else
        {
            this.keyGrid.Rows[e.RowIndex].Cells[3].ReadOnly = false;

            GridCells.SetValue(this.keyGrid.Rows[e.RowIndex].Cells[3], this.modelCatalog.DecodeAsciiStringSafe(key.ucKeyValue));
        }
    }

    /// <summary>
    /// EndEdit commits a pending cell edit first, so CellEndEdit runs before the list changes. At
    /// the limit, add and insert are disabled and nothing is added.
    /// </summary>
    private void addButton_Click(object sender, EventArgs e)
    {
        this.keyGrid.EndEdit();

        Form parentForm = base.ParentForm;

        if (parentForm == null)
        {
            return;
        }

        bool canAdd = this.keyList.Count < Limits.MaxKeyCount;

        this.addButton.Enabled = canAdd;

        this.insertButton.Enabled = canAdd;

        if (!canAdd)
        {
            return;
        }

        // The new key is built for encryption type 6 from the parent form's Device.
        DBT_DMR_ENCRYPT_KEY_T item = this.keyFactory.CreateKey(((MainForm2)parentForm).Device, 6);

        this.keyList.Add(item);

        // Resetting the data source to null and back makes the grid re-read the list, which now
        // holds the new item.
        this.keyGrid.DataSource = null;

        this.keyGrid.DataSource = this.keyList;

        this.keyGrid.AutoGenerateColumns = false;

        // Delete stays enabled only while more than one key exists and a row is current, so the
        // last key cannot be removed from here.
        if (this.keyList.Count == 1 || this.keyGrid.CurrentRow == null)
        {
            this.deleteButton.Enabled = false;
        }
        else if (this.keyGrid.CurrentRow != null)
        {
            this.deleteButton.Enabled = true;
        }

        ((MainForm2)parentForm).Device.SetDmrEncryptKey(this.encryptKey);

        ((MainForm2)parentForm).Device.SetDmrEncryptKeyExtras(this.keyList);

        // Recomputed after the add, so the key that reaches the limit also disables both buttons.
        bool canAddMore = this.keyList.Count < Limits.MaxKeyCount;

        this.addButton.Enabled = canAddMore;

        this.insertButton.Enabled = canAddMore;
    }

    /// <summary>
    /// Same flow as add, except the new key goes into the middle of the list.
    /// </summary>
    private void insertButton_Click(object sender, EventArgs e)
    {
        this.keyGrid.EndEdit();

        Form parentForm = base.ParentForm;

        if (parentForm == null)
        {
            return;
        }

        bool canAdd = this.keyList.Count < Limits.MaxKeyCount;

        this.addButton.Enabled = canAdd;

        this.insertButton.Enabled = canAdd;

        if (!canAdd)
        {
            return;
        }

        // With no current row, the new key is appended at the end. Otherwise it goes before the
        // current row: with row 2 current, the new key takes index 2 and the old row moves to 3.
        int insertIndex = this.keyGrid.Rows.Count;

        if (this.keyGrid.CurrentRow != null)
        {
            insertIndex = this.keyGrid.CurrentRow.Index;
        }

        DBT_DMR_ENCRYPT_KEY_T item = this.keyFactory.CreateKey(((MainForm2)parentForm).Device, 6);

        this.keyList.Insert(insertIndex, item);

        this.keyGrid.DataSource = null;

        this.keyGrid.DataSource = this.keyList;

        this.keyGrid.AutoGenerateColumns = false;

        if (this.keyList.Count == 1 || this.keyGrid.CurrentRow == null)
        {
            this.deleteButton.Enabled = false;
        }
        else if (this.keyGrid.CurrentRow != null)
        {
            this.deleteButton.Enabled = true;
        }

        ((MainForm2)parentForm).Device.SetDmrEncryptKey(this.encryptKey);

        ((MainForm2)parentForm).Device.SetDmrEncryptKeyExtras(this.keyList);

        bool canAddMore = this.keyList.Count < Limits.MaxKeyCount;

        this.addButton.Enabled = canAddMore;

        this.insertButton.Enabled = canAddMore;
    }

    /// <summary>
    /// Needs a current row. Its key is removed by ID through EncryptionManager, and the list is
    /// then read back from the Device, because the removal changes the Device's copy.
    /// </summary>
    private void deleteButton_Click(object sender, EventArgs e)
    {
        Form parentForm = base.ParentForm;

        if (parentForm == null)
        {
            return;
        }

        if (this.keyGrid.CurrentRow == null)
        {
            return;
        }

        DBT_DMR_ENCRYPT_KEY_T key = (DBT_DMR_ENCRYPT_KEY_T)this.keyGrid.CurrentRow.DataBoundItem;

        // If type-6 entries still use this key ID, the user must confirm. References to the
        // deleted ID are then moved to the first remaining key, which requires at least one key to
        // be left.
        if (this.encryptionManager.IsKeyIdInUseByType6(((MainForm2)parentForm).Device, key.ucKeyId))
        {
            DialogResult dialogResult = RadioProgrammer.AskOkCancel(parentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778182519)]);

            if (dialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            this.encryptionManager.RemoveKeyTertiary(((MainForm2)parentForm).Device, key.ucKeyId);

            this.keyList = ((MainForm2)parentForm).Device.GetDmrEncryptKeyExtras();

            this.encryptionManager.ReassignType6KeyId(((MainForm2)parentForm).Device, key.ucKeyId, this.keyList[0].ucKeyId);
        }
        else
        {
            this.encryptionManager.RemoveKeyTertiary(((MainForm2)parentForm).Device, key.ucKeyId);

            this.keyList = ((MainForm2)parentForm).Device.GetDmrEncryptKeyExtras();
        }

        this.keyGrid.DataSource = null;

        this.keyGrid.DataSource = this.keyList;

        this.keyGrid.AutoGenerateColumns = false;

        bool canAdd = this.keyList.Count <= Limits.MaxKeyCount;

        this.addButton.Enabled = canAdd;

        this.insertButton.Enabled = canAdd;

        // Same rule as add and insert: delete stays enabled only with several keys and a current
        // row.
        if (this.keyList != null && (this.keyList.Count == 1 || this.keyGrid.CurrentRow == null))
        {
            this.deleteButton.Enabled = false;
        }
        else if (this.keyGrid.CurrentRow != null)
        {
            this.deleteButton.Enabled = true;
        }

        ((MainForm2)parentForm).Device.SetDmrEncryptKey(this.encryptKey);
    }

    /// <summary>
    /// Asks EncryptionManager for a new value for the current key, found by its ID. If the Device
    /// returns no list, the grid keeps its old binding and the header is not rewritten.
    /// </summary>
    private void regenerateButton_Click(object sender, EventArgs e)
    {

        if (this.keyGrid.CurrentRow == null)
        {
            return;
        }

        DBT_DMR_ENCRYPT_KEY_T key = (DBT_DMR_ENCRYPT_KEY_T)this.keyGrid.CurrentRow.DataBoundItem;

        this.encryptionManager.RegenerateKeyValueTertiary(((MainForm2)this.ParentForm).Device, key.ucKeyId);

        this.keyList = ((MainForm2)this.ParentForm).Device.GetDmrEncryptKeyExtras();

        if (this.keyList == null)
        {
            return;
        }

        this.keyGrid.DataSource = null;

        this.keyGrid.DataSource = this.keyList;

        this.keyGrid.AutoGenerateColumns = false;

        ((MainForm2)this.ParentForm).Device.SetDmrEncryptKey(this.encryptKey);
    }

    /// <summary>
    /// Clicking any cell re-evaluates delete: it needs a current row and at least two keys.
    /// </summary>
    private void keyGrid_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (this.keyGrid.CurrentRow != null && this.keyList.Count > 1)
        {
            this.deleteButton.Enabled = true;

            return;
        }

        this.deleteButton.Enabled = false;
    }

    /// <summary>
    /// The checkbox is created hidden, so this mostly runs from BindKeys. Without a parent form it
    /// returns and the controls keep their state.
    /// </summary>
    private void encryptEnableCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        Form parentForm = this.ParentForm;

        if (parentForm == null)
        {
            return;
        }

        if (this.encryptEnableCheckBox.Checked)
        {
            this.keyGrid.Enabled = true;

            bool canAdd = this.keyList.Count < Limits.MaxKeyCount;

            this.addButton.Enabled = canAdd;

            this.insertButton.Enabled = canAdd;

            // Unlike the click handler, this enables delete from the key count alone, whether or
            // not a row is current.
            this.deleteButton.Enabled = (this.keyList.Count > 1);

            this.regenerateButton.Enabled = (this.keyGrid.CurrentRow != null);
        }
        else
        {
            this.keyGrid.Enabled = false;

            this.addButton.Enabled = false;

            this.insertButton.Enabled = false;

            this.deleteButton.Enabled = false;

            this.regenerateButton.Enabled = false;
        }
    }

    /// <summary>
    /// Builds a replacement record from the row's four cells, copying the hide flag and encryption
    /// type from the bound record. A parse failure, such as non-numeric text in the number cell,
    /// ends in the empty catch, and nothing is sent.
    /// </summary>
    private void keyGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        bool changed = false;

        DBT_DMR_ENCRYPT_KEY_T oldKey = (DBT_DMR_ENCRYPT_KEY_T)this.keyGrid.Rows[e.RowIndex].DataBoundItem;

        DBT_DMR_ENCRYPT_KEY_T newKey = new DBT_DMR_ENCRYPT_KEY_T();

        newKey.ifHide = oldKey.ifHide;

        newKey.ucEncryptType = oldKey.ucEncryptType;

        int rowIndex = e.RowIndex;

        try
        {
            // The key ID is read from the hidden, read-only first column.
            byte ucKeyId = (byte)int.Parse(this.keyGrid[0, rowIndex].Value.ToString());

            newKey.ucKeyId = ucKeyId;

            if (this.keyGrid[1, rowIndex].Value != null)
            {
                int keyNumber = int.Parse(this.keyGrid[1, rowIndex].Value.ToString());

                // Only 1 through 255 is accepted; "0" or "300" keeps the old number.
                if (keyNumber <= 255 && keyNumber > 0)
                {
                    byte ucKeyNumber = (byte)int.Parse(this.keyGrid[1, rowIndex].Value.ToString());

                    newKey.ucKeyNumber = ucKeyNumber;
                }
                else
                {
                    newKey.ucKeyNumber = oldKey.ucKeyNumber;
                }
            }
            else
            {
                // An emptied cell gets the old text back and keeps the old number.
                this.keyGrid[1, rowIndex].Value = oldKey.ucKeyNumber.ToString();

                newKey.ucKeyNumber = oldKey.ucKeyNumber;
            }

            if (this.keyGrid[2, rowIndex].Value != null)
            {
                // The alias is encoded into a 34-byte field.
                newKey.ucKeyAlias = this.modelCatalog.EncodeUnicodeBytes(this.keyGrid[2, rowIndex].Value.ToString(), 34);
            }
            else
            {
                this.keyGrid[2, rowIndex].Value = this.modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias);

                newKey.ucKeyAlias = oldKey.ucKeyAlias;
            }

            if (!oldKey.ifHide)
            {
                if (this.keyGrid[3, rowIndex].Value != null)
                {
                    // Short input is padded with 'F' to 64 characters, so "12AB" becomes "12AB"
                    // plus 60 'F's. A suffix is then added, and the text is encoded to ucKeyLen +
                    // 1 bytes.
                    string keyText = this.keyGrid[3, rowIndex].Value.ToString().PadRight(64, 'F') + StringLookup.fix(778216831);

                    newKey.ucKeyValue = this.modelCatalog.EncodeAsciiPadded(keyText, newKey.ucKeyLen + 1);
                }
                else
                {
                    this.keyGrid[3, rowIndex].Value = this.modelCatalog.DecodeAsciiStringSafe(oldKey.ucKeyValue);

                    newKey.ucKeyValue = oldKey.ucKeyValue;
                }
            }
            else
            {
                // Hidden keys can't be edited, so their value is carried over unchanged.
                newKey.ucKeyValue = oldKey.ucKeyValue;
            }

            // A number already used by another key is refused with a warning, and the cell text is
            // restored. Returning here also drops any alias or value change made in the same edit.
            if (oldKey.ucKeyNumber != newKey.ucKeyNumber)
            {
                if (this.encryptionManager.ContainsKeyNumberTertiary(((MainForm2)this.ParentForm).Device, newKey.ucKeyNumber))
                {
                    RadioProgrammer.ShowWarning(this.ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778209600)]);

                    this.keyGrid[1, rowIndex].Value = oldKey.ucKeyNumber.ToString();
                    return;
                }

                changed = true;
            }

            // Aliases are compared as decoded text, so only a visible change counts.
            if (this.modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias) != this.modelCatalog.DecodeUnicodeString(newKey.ucKeyAlias))
            {
                Form parentForm = this.ParentForm;

                if (parentForm != null && this.encryptionManager.ContainsKeyAliasTertiary(((MainForm2)parentForm).Device, newKey.ucKeyAlias))
                {
                    RadioProgrammer.ShowWarning(this.ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778182489)]);

                    this.keyGrid[2, rowIndex].Value = this.modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias);

                    return;
                }

                changed = true;
            }

            // Values are compared through their digit-string form, not by reference.
            if (this.modelCatalog.BytesToDigitString(oldKey.ucKeyValue) != this.modelCatalog.BytesToDigitString(newKey.ucKeyValue))
            {
                changed = true;
            }

            // Nothing reaches EncryptionManager unless at least one field changed and passed the
            // checks above.
            if (changed)
            {
                Form parentForm2 = this.ParentForm;

                if (parentForm2 != null)
                {
                    this.encryptionManager.ReplaceKeyTertiary(parentForm2, ((MainForm2)parentForm2).Device, oldKey, newKey);
                }
            }
        }
        catch
        {
        }
    }

    private void tableLayoutPanel_Click(object sender, EventArgs e)
    {
        this.tableLayoutPanel.Select();
    }

    /// <summary>
    /// Stores 1 or 0 from the checkbox in the header, then writes the header and list to the Device
    /// when focus leaves the panel.
    /// </summary>
    private void EncryptKeyPanel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        Form parentForm = base.ParentForm;

        if (parentForm == null)
        {
            return;
        }

        this.encryptKey.ubEncryptEnable = (byte)(this.encryptEnableCheckBox.Checked ? 1 : 0);

        ((MainForm2)parentForm).Device.SetDmrEncryptKey(this.encryptKey);

        ((MainForm2)parentForm).Device.SetDmrEncryptKeyExtras(this.keyList);
    }

    /// <summary>
    /// Hooks the key filter onto the editing control each time an editor opens; CellParsing unhooks
    /// it.
    /// </summary>
    private void keyGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        this.keyGrid.EditingControl.KeyPress += new KeyPressEventHandler(this.EditingControl_KeyPress);
    }

    private void keyGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
    {
        this.keyGrid.EditingControl.KeyPress -= new KeyPressEventHandler(this.EditingControl_KeyPress);
    }

    /// <summary>
    /// Filters typing in the key-value column only. Hex digits in either case and backspace pass
    /// through; anything else, such as 'g' or a space, is swallowed by setting Handled.
    /// </summary>
    private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (this.keyGrid.CurrentCell.ColumnIndex != 3)
        {
            return;
        }

        if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
        {
            e.Handled = false;

            return;
        }

        if (e.KeyChar == '\b')
        {
            e.Handled = false;

            return;
        }

        e.Handled = true;
    }

    /// <summary>
    /// Disposes the designer's component container before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The layout has 5 columns and 11 rows. The grid sits at column 1, row 4, spanning 2 columns
    /// and 7 rows, and the buttons stack in column 3, rows 6 to 9. The ID column is hidden and
    /// read-only, the number column takes 3 characters, and the value column takes 64, the same
    /// length CellEndEdit pads to.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new TableLayoutPanel();
        this.encryptEnableCheckBox = new CheckBox();
        this.titleLabel = new Label();
        this.keyGrid = new DataGridView();
        this.keyIdColumn = new DataGridViewTextBoxColumn();
        this.keyNumberColumn = new DataGridViewTextBoxColumn();
        this.keyAliasColumn = new DataGridViewTextBoxColumn();
        this.keyValueColumn = new DataGridViewTextBoxColumn();
        this.insertButton = new Button();
        this.addButton = new Button();
        this.deleteButton = new Button();
        this.regenerateButton = new Button();
        this.tableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.keyGrid).BeginInit();
        this.SuspendLayout();

        this.tableLayoutPanel.ColumnCount = 5;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45f));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45f));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
        this.tableLayoutPanel.Controls.Add(this.encryptEnableCheckBox, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.titleLabel, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.keyGrid, 1, 4);
        this.tableLayoutPanel.Controls.Add(this.insertButton, 3, 7);
        this.tableLayoutPanel.Controls.Add(this.addButton, 3, 6);
        this.tableLayoutPanel.Controls.Add(this.deleteButton, 3, 8);
        this.tableLayoutPanel.Controls.Add(this.regenerateButton, 3, 9);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Location = new Point(0, 0);
        this.tableLayoutPanel.Name = StringLookup.fix(778195645);
        this.tableLayoutPanel.RowCount = 11;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.Size = new Size(892, 418);
        this.tableLayoutPanel.TabIndex = 0;
        this.tableLayoutPanel.Click += new EventHandler(this.tableLayoutPanel_Click);

        this.encryptEnableCheckBox.Anchor = AnchorStyles.Right;
        this.encryptEnableCheckBox.AutoSize = true;
        this.encryptEnableCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        this.encryptEnableCheckBox.Location = new Point(341, 53);
        this.encryptEnableCheckBox.Name = StringLookup.fix(778204548);
        this.encryptEnableCheckBox.Size = new Size(54, 16);
        this.encryptEnableCheckBox.TabIndex = 118;
        this.encryptEnableCheckBox.Text = StringLookup.fix(778182627);
        this.encryptEnableCheckBox.TextAlign = ContentAlignment.MiddleRight;
        this.encryptEnableCheckBox.UseVisualStyleBackColor = true;
        this.encryptEnableCheckBox.Visible = false;
        this.encryptEnableCheckBox.CheckedChanged += new EventHandler(this.encryptEnableCheckBox_CheckedChanged);

        this.titleLabel.AutoSize = true;
        this.titleLabel.BackColor = SystemColors.ActiveBorder;
        this.tableLayoutPanel.SetColumnSpan(this.titleLabel, 3);
        this.titleLabel.Dock = DockStyle.Fill;
        this.titleLabel.Font = new Font(StringLookup.fix(778196146), 15.75f, FontStyle.Bold);
        this.titleLabel.Location = new Point(20, 0);
        this.titleLabel.Margin = new Padding(0);
        this.titleLabel.Name = StringLookup.fix(778182620);
        this.titleLabel.Size = new Size(840, 30);
        this.titleLabel.TabIndex = 59;
        this.titleLabel.Text = StringLookup.fix(778209949);
        this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.keyGrid.AllowUserToAddRows = false;
        this.keyGrid.AllowUserToDeleteRows = false;
        this.keyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.keyGrid.Columns.AddRange(new DataGridViewColumn[]
        {
            this.keyIdColumn,
            this.keyNumberColumn,
            this.keyAliasColumn,
            this.keyValueColumn
        });
        this.tableLayoutPanel.SetColumnSpan(this.keyGrid, 2);
        this.keyGrid.Dock = DockStyle.Fill;
        this.keyGrid.Location = new Point(23, 95);
        this.keyGrid.MultiSelect = false;
        this.keyGrid.Name = StringLookup.fix(778182484);
        this.tableLayoutPanel.SetRowSpan(this.keyGrid, 7);
        this.keyGrid.RowTemplate.Height = 25;
        this.keyGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
        this.keyGrid.Size = new Size(750, 320);
        this.keyGrid.TabIndex = 3;
        this.keyGrid.CellClick += new DataGridViewCellEventHandler(this.keyGrid_CellClick);
        this.keyGrid.CellEndEdit += new DataGridViewCellEventHandler(this.keyGrid_CellEndEdit);
        this.keyGrid.CellParsing += new DataGridViewCellParsingEventHandler(this.keyGrid_CellParsing);
        this.keyGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.keyGrid_EditingControlShowing);
        this.keyGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.keyGrid_RowPostPaint);

        this.keyIdColumn.DataPropertyName = StringLookup.fix(778182462);
        this.keyIdColumn.HeaderText = StringLookup.fix(778209599);
        this.keyIdColumn.MaxInputLength = 16;
        this.keyIdColumn.Name = StringLookup.fix(778182433);
        this.keyIdColumn.ReadOnly = true;
        this.keyIdColumn.Visible = false;

        this.keyNumberColumn.HeaderText = StringLookup.fix(778209582);
        this.keyNumberColumn.MaxInputLength = 3;
        this.keyNumberColumn.Name = StringLookup.fix(778209561);

        this.keyAliasColumn.HeaderText = StringLookup.fix(778182423);
        this.keyAliasColumn.MaxInputLength = 16;
        this.keyAliasColumn.Name = StringLookup.fix(778182406);
        this.keyAliasColumn.Resizable = DataGridViewTriState.True;
        this.keyAliasColumn.Width = 200;

        this.keyValueColumn.HeaderText = StringLookup.fix(778180826);
        this.keyValueColumn.MaxInputLength = 64;
        this.keyValueColumn.Name = StringLookup.fix(778180823);
        this.keyValueColumn.Width = 400;

        this.insertButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.insertButton.Location = new Point(780, 171);
        this.insertButton.Name = StringLookup.fix(778180777);
        this.insertButton.Size = new Size(75, 30);
        this.insertButton.TabIndex = 120;
        this.insertButton.Text = StringLookup.fix(778180766);
        this.insertButton.UseVisualStyleBackColor = true;
        this.insertButton.Click += new EventHandler(this.insertButton_Click);

        this.addButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.addButton.Location = new Point(780, 135);
        this.addButton.Name = StringLookup.fix(778180757);
        this.addButton.Size = new Size(75, 30);
        this.addButton.TabIndex = 119;
        this.addButton.Text = StringLookup.fix(778200621);
        this.addButton.UseVisualStyleBackColor = true;
        this.addButton.Click += new EventHandler(this.addButton_Click);

        this.deleteButton.Anchor = AnchorStyles.Top;
        this.deleteButton.Location = new Point(780, 207);
        this.deleteButton.Name = StringLookup.fix(778180792);
        this.deleteButton.Size = new Size(75, 30);
        this.deleteButton.TabIndex = 121;
        this.deleteButton.Text = StringLookup.fix(778200644);
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new EventHandler(this.deleteButton_Click);

        this.regenerateButton.Anchor = AnchorStyles.Top;
        this.regenerateButton.Location = new Point(780, 243);
        this.regenerateButton.Name = StringLookup.fix(778209549);
        this.regenerateButton.Size = new Size(75, 30);
        this.regenerateButton.TabIndex = 122;
        this.regenerateButton.Text = StringLookup.fix(778180717);
        this.regenerateButton.UseVisualStyleBackColor = true;
        this.regenerateButton.Click += new EventHandler(this.regenerateButton_Click);

        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = StringLookup.fix(778216796);
        this.Size = new Size(892, 418);
        this.Load += new EventHandler(this.EncryptKeyPanel_Load);
        this.Validating += new System.ComponentModel.CancelEventHandler(this.EncryptKeyPanel_Validating);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.keyGrid).EndInit();
        this.ResumeLayout(false);
    }
}

/*
 * A WinForms user control that edits a list of key records in a grid, with buttons to add, insert,
 * delete and regenerate keys and an enable flag. LoadData hands in a header record and the key
 * list, and the grid binds to that same list object. Each button, and each committed cell edit,
 * reads the device from the hosting MainForm2 and writes the header, the list or a single replaced
 * record back through it, so the handlers assume that host form. RowPostPaint refills the visible
 * cells from the bound records on every repaint. The enable state gates the grid and every button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.Model;

public sealed class EncryptKeyEditor : UserControl
{
  /// <summary>
  /// Supplies the string and byte conversions used to move alias and value fields between records
  /// and cell text.
  /// </summary>
  private readonly ModelCatalog modelCatalog = new ModelCatalog();

  private readonly ChannelListBuilder channelListBuilder = new ChannelListBuilder();

  private readonly EncryptionManager encryptionManager = new EncryptionManager();

  /// <summary>
  /// Header record from LoadData; it is written back to the device after each list change and on
  /// Validating, and its ubEncryptEnable mirrors the check box.
  /// </summary>
  private DBT_DMR_ENCRYPT_KEY encryptKey;

  /// <summary>
  /// The list the grid is bound to; Add and Insert change it in place, while Delete and Regenerate
  /// replace it with the list read back from the device. LoadData must set it before any button or
  /// the enable handler runs, because they read its Count.
  /// </summary>
  private IList<DBT_DMR_ENCRYPT_KEY_T> keyList;

  readonly KeyFactory keyFactory = new KeyFactory();

  private IContainer components;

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

  public EncryptKeyEditor()
  {
    InitializeComponent();
  }

  private void EncryptKeyEditor_Load(object sender, EventArgs e)
  {
    ApplyLanguage();
  }

  private void ApplyLanguage()
  {
    titleLabel.Text = ModelCatalog.LocalizedStrings["0"];
    keyIdColumn.HeaderText = ModelCatalog.LocalizedStrings["1"];
    keyNumberColumn.HeaderText = ModelCatalog.LocalizedStrings["1"];
    keyAliasColumn.HeaderText = ModelCatalog.LocalizedStrings["2"];
    keyValueColumn.HeaderText = ModelCatalog.LocalizedStrings["3"];
    encryptEnableCheckBox.Text = ModelCatalog.LocalizedStrings["4"];
    addButton.Text = ModelCatalog.LocalizedStrings["5"];
    insertButton.Text = ModelCatalog.LocalizedStrings["6"];
    deleteButton.Text = ModelCatalog.LocalizedStrings["7"];
    regenerateButton.Text = ModelCatalog.LocalizedStrings["8"];
    // Delete starts disabled; CellClick and the enable handler turn it on only when more than one
    // key exists.
    deleteButton.Enabled = false;
  }

  public void LoadData(DBT_DMR_ENCRYPT_KEY key, IList<DBT_DMR_ENCRYPT_KEY_T> keys)
  {
    encryptKey = key;
    keyList = keys;
    // Only the value 1 counts as enabled; any other byte leaves the box unchecked.
    encryptEnableCheckBox.Checked = encryptKey.ubEncryptEnable == 1;
    // Clearing DataSource first makes the grid rebuild its rows even when the same list object is
    // bound again; an empty list leaves the grid unbound.
    keyGrid.DataSource = null;
    if (keyList.Count > 0)
    {
      keyGrid.DataSource = keyList;
      keyGrid.AutoGenerateColumns = false;
    }
    // Called directly because CheckedChanged fires only when the value changes, and button states
    // must match the loaded flag either way.
    EncryptEnableCheckBox_CheckedChanged(encryptEnableCheckBox, null);
  }

  /// <summary>
  /// 重画左侧的序号
  /// </summary>
  private void KeyGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
  {
    // Draws the 1-based row number in the row header, right-aligned in a box 4 pixels narrower
    // than the header; row index 0 shows "1".
    Rectangle rowBounds = e.RowBounds;
    int x = rowBounds.Location.X;
    int y = rowBounds.Location.Y;
    int width = keyGrid.RowHeadersWidth - 4;
    Rectangle rectangle = new Rectangle(x, y, width, rowBounds.Height);
    TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), keyGrid.RowHeadersDefaultCellStyle.Font, rectangle, keyGrid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
    DBT_DMR_ENCRYPT_KEY_T key = (DBT_DMR_ENCRYPT_KEY_T)keyGrid.Rows[e.RowIndex].DataBoundItem;
    // Only the hidden ID column has a DataPropertyName, so the number, alias and value cells get
    // their text here from the bound record on each repaint.
    GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[0], key.ucKeyId.ToString());
    GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[1], key.ucKeyNumber.ToString());
    GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[2], modelCatalog.DecodeUnicodeString(key.ucKeyAlias));
    // A hidden key gets a read-only value cell showing fixed placeholder text instead of its
    // stored bytes.
    if (key.ifHide)
    {
      keyGrid.Rows[e.RowIndex].Cells[3].ReadOnly = true;
      GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[3], "$9l");
    }
    else
    {
      keyGrid.Rows[e.RowIndex].Cells[3].ReadOnly = false;
      GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[3], modelCatalog.DecodeAsciiStringSafe(key.ucKeyValue));
    }
  }

  /// <summary>
  /// 添加
  /// </summary>
  private void AddButton_Click(object sender, EventArgs e)
  {
    // Commits any open cell edit, which runs CellEndEdit, before the list is changed and rebound.
    keyGrid.EndEdit();
    Form parentForm = ParentForm;
    if (parentForm == null)
    {
      return;
    }
    // At Limits.MaxEncryptKeys both add buttons are disabled and nothing is added.
    bool canAdd = keyList.Count < Limits.MaxEncryptKeys;
    addButton.Enabled = canAdd;
    insertButton.Enabled = canAdd;
    if (canAdd)
    {
      // The factory builds the new record from the device and the argument 5; Add always appends
      // it at the end.
      DBT_DMR_ENCRYPT_KEY_T item = keyFactory.CreateKey(((MainForm2)parentForm).Device, 5);
      keyList.Add(item);
      keyGrid.DataSource = null;
      keyGrid.DataSource = keyList;
      keyGrid.AutoGenerateColumns = false;
      // Delete is enabled only when more than one row exists and a row is current.
      if (keyList.Count == 1 || keyGrid.CurrentRow == null)
      {
        // 当表中只有1个数据时，删除按钮禁用
        deleteButton.Enabled = false;
      }
      else if (keyGrid.CurrentRow != null)
      {
        deleteButton.Enabled = true;
      }
      ((MainForm2)parentForm).Device.SetDmrEncryptKey(encryptKey);
      ((MainForm2)parentForm).Device.SetDmrEncryptKeyAlternates(keyList);
      // Rechecked after the add, so filling the last free slot disables both Add and Insert.
      bool canAddMore = keyList.Count < Limits.MaxEncryptKeys;
      insertButton.Enabled = (addButton.Enabled = canAddMore);
    }
  }

  /// <summary>
  /// 插入
  /// </summary>
  private void InsertButton_Click(object sender, EventArgs e)
  {
    keyGrid.EndEdit();
    Form parentForm = ParentForm;
    if (parentForm == null)
    {
      return;
    }
    bool canAdd = keyList.Count < Limits.MaxEncryptKeys;
    addButton.Enabled = canAdd;
    insertButton.Enabled = canAdd;
    if (canAdd)
    {
      // With no current row the record goes at the end, since rows match list entries; with
      // current row index 2 it is inserted at 2 and the old row moves to 3.
      int insertIndex = keyGrid.Rows.Count;
      if (keyGrid.CurrentRow != null)
      {
        // 记下当前行号
        insertIndex = keyGrid.CurrentRow.Index;
      }
      DBT_DMR_ENCRYPT_KEY_T item = keyFactory.CreateKey(((MainForm2)parentForm).Device, 5);
      keyList.Insert(insertIndex, item);
      keyGrid.DataSource = null;
      keyGrid.DataSource = keyList;
      keyGrid.AutoGenerateColumns = false;
      if (keyList.Count == 1 || keyGrid.CurrentRow == null)
      {
        // 当表中只有1个数据时，删除按钮禁用
        deleteButton.Enabled = false;
      }
      else if (keyGrid.CurrentRow != null)
      {
        deleteButton.Enabled = true;
      }
      ((MainForm2)parentForm).Device.SetDmrEncryptKey(encryptKey);
      ((MainForm2)parentForm).Device.SetDmrEncryptKeyAlternates(keyList);
      bool canAddMore = keyList.Count < Limits.MaxEncryptKeys;
      insertButton.Enabled = (addButton.Enabled = canAddMore);
    }
  }

  /// <summary>
  /// 删除
  /// </summary>
  private void DeleteButton_Click(object sender, EventArgs e)
  {
    Form parentForm = ParentForm;
    if (parentForm == null)
    {
      return;
    }
    if (keyGrid.CurrentRow == null)
    {
      return;
    }
    MainForm2 mainForm = (MainForm2)parentForm;
    DBT_DMR_ENCRYPT_KEY_T key = (DBT_DMR_ENCRYPT_KEY_T)keyGrid.CurrentRow.DataBoundItem;
    // When the key ID is in use by type 5, the user must confirm; Cancel returns with nothing
    // removed.
    if (encryptionManager.IsKeyIdInUseByType5(mainForm.Device, key.ucKeyId))
    {
      DialogResult result = RadioProgrammer.AskOkCancel(mainForm, ModelCatalog.LocalizedStrings["9"]);
      if (result == DialogResult.OK)
      {
        encryptionManager.RemoveKeySecondary(mainForm.Device, key.ucKeyId);
        keyList = mainForm.Device.GetDmrEncryptKeyAlternates();
        // Entries that used the deleted ID are pointed at the first remaining key, which exists
        // because Delete is enabled only with more than one key.
        encryptionManager.ReassignType5KeyId(mainForm.Device, key.ucKeyId, keyList[0].ucKeyId);
      }
      else
      {
        return;
      }
    }
    else
    {
      encryptionManager.RemoveKeySecondary(mainForm.Device, key.ucKeyId);
      // The list is re-read so the grid binds to what the device holds after the removal.
      keyList = mainForm.Device.GetDmrEncryptKeyAlternates();
    }
    keyGrid.DataSource = null;
    keyGrid.DataSource = keyList;
    keyGrid.AutoGenerateColumns = false;
    bool enabled = keyList.Count <= Limits.MaxEncryptKeys;
    addButton.Enabled = enabled;
    insertButton.Enabled = enabled;
    if (keyList != null && (keyList.Count == 1 || keyGrid.CurrentRow == null))
    {
      // 当表中只有1个数据时，删除按钮禁用
      deleteButton.Enabled = false;
    }
    else if (keyGrid.CurrentRow != null)
    {
      deleteButton.Enabled = true;
    }
    // Only the header is written here; the list change was already made on the device by the
    // manager.
    mainForm.Device.SetDmrEncryptKey(encryptKey);
  }

  private void RegenerateButton_Click(object reg, EventArgs args)
  {
    if (keyGrid.CurrentRow == null)
    {
      return;
    }
    DBT_DMR_ENCRYPT_KEY_T key = (DBT_DMR_ENCRYPT_KEY_T)keyGrid.CurrentRow.DataBoundItem;
    // The manager regenerates the value on the device by key ID, then the list is re-read and
    // rebound so the grid shows the new bytes.
    encryptionManager.RegenerateKeyValueSecondary(((MainForm2)ParentForm).Device, key.ucKeyId);
    keyList = ((MainForm2)ParentForm).Device.GetDmrEncryptKeyAlternates();
    if (keyList != null)
    {
      keyGrid.DataSource = null;
      keyGrid.DataSource = keyList;
      keyGrid.AutoGenerateColumns = false;
      ((MainForm2)ParentForm).Device.SetDmrEncryptKey(encryptKey);
    }
  }

  private void KeyGrid_CellClick(object sender, DataGridViewCellEventArgs e)
  {
    // Clicking any cell enables Delete only while more than one key exists.
    if (keyGrid.CurrentRow != null && keyList.Count > 1)
    {
      deleteButton.Enabled = true;
    }
    else
    {
      deleteButton.Enabled = false;
    }
  }

  private void EncryptEnableCheckBox_CheckedChanged(object sender, EventArgs e)
  {
    // With no host form this returns before changing any control state, so a LoadData call made
    // before the control is placed leaves the buttons as they were.
    Form parentForm = ParentForm;
    if (parentForm != null)
    {
      if (encryptEnableCheckBox.Checked)
      {
        keyGrid.Enabled = true;
        bool canAdd = keyList.Count < Limits.MaxEncryptKeys;
        addButton.Enabled = canAdd;
        insertButton.Enabled = canAdd;
        deleteButton.Enabled = keyList.Count > 1;
        // Regenerate needs a current row, since its handler works on that row's record.
        regenerateButton.Enabled = keyGrid.CurrentRow != null;
      }
      else
      {
        keyGrid.Enabled = false;
        addButton.Enabled = false;
        insertButton.Enabled = false;
        deleteButton.Enabled = false;
        regenerateButton.Enabled = false;
      }
    }
  }

  /// <summary>
  /// 单元格编辑结束事件
  /// </summary>
  private void KeyGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
  {
    int rowIndex = e.RowIndex;
    bool changed = false;
    // The replacement record keeps ifHide, type and length from the old one; the other four fields
    // come from the cells.
    DBT_DMR_ENCRYPT_KEY_T oldKey = (DBT_DMR_ENCRYPT_KEY_T)keyGrid.Rows[rowIndex].DataBoundItem;
    DBT_DMR_ENCRYPT_KEY_T newKey = new DBT_DMR_ENCRYPT_KEY_T
    {
      ifHide = oldKey.ifHide,
      ucEncryptType = oldKey.ucEncryptType,
      ucKeyLen = oldKey.ucKeyLen
    };
    int index = rowIndex;
    // Any exception in this block, such as a non-numeric number cell, is caught below and ends the
    // handler without saving the row.
    try
    {
      newKey.ucKeyId = (byte)int.Parse(keyGrid[0, index].Value.ToString());
      if (keyGrid[1, index].Value != null)
      {
        int number = int.Parse(keyGrid[1, index].Value.ToString());
        // A number outside 1..255 keeps the old number: "0" or "300" keeps it, "12" becomes 12.
        if (number > 255 || number <= 0)
        {
          newKey.ucKeyNumber = oldKey.ucKeyNumber;
        }
        else
        {
          newKey.ucKeyNumber = (byte)number;
        }
      }
      else
      {
        keyGrid[1, index].Value = oldKey.ucKeyNumber.ToString();
        newKey.ucKeyNumber = oldKey.ucKeyNumber;
      }
      if (keyGrid[2, index].Value != null)
      {
        // The alias text is encoded into a 34-byte field.
        newKey.ucKeyAlias = modelCatalog.EncodeUnicodeBytes(keyGrid[2, index].Value.ToString(), 34);
      }
      else
      {
        keyGrid[2, index].Value = modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias);
        newKey.ucKeyAlias = oldKey.ucKeyAlias;
      }
      if (oldKey.ifHide)
      {
        newKey.ucKeyValue = oldKey.ucKeyValue;
      }
      else
      {
        if (keyGrid[3, index].Value != null)
        {
          // The typed hex is padded with 'F' to 10 characters, then "f" is appended: "12AB"
          // becomes "12ABFFFFFFf", which is encoded to ucKeyLen + 1 bytes.
          string text = keyGrid[3, index].Value.ToString().PadRight(10, 'F') + "f";
          newKey.ucKeyValue = modelCatalog.EncodeAsciiPadded(text, newKey.ucKeyLen + 1);
        }
        else
        {
          keyGrid[3, index].Value = modelCatalog.DecodeAsciiStringSafe(oldKey.ucKeyValue);
          newKey.ucKeyValue = oldKey.ucKeyValue;
        }
      }
      if (oldKey.ucKeyNumber != newKey.ucKeyNumber)
      {
        // A key number that the manager reports as reserved is rejected with a warning, the cell
        // is restored and nothing in the row is saved.
        if (encryptionManager.IsKeyIdReservedSecondary(((MainForm2)ParentForm).Device, newKey.ucKeyNumber))
        {
          RadioProgrammer.ShowWarning(ParentForm, ModelCatalog.LocalizedStrings["10"]);
          keyGrid[1, index].Value = oldKey.ucKeyNumber.ToString();
          return;
        }
        changed = true;
      }
      // Aliases are compared as decoded text, and a changed alias that the device already holds is
      // refused in the same way.
      if (modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias) != modelCatalog.DecodeUnicodeString(newKey.ucKeyAlias))
      {
        Form parentForm = ParentForm;
        if (parentForm != null && encryptionManager.ContainsKeyAliasSecondary(((MainForm2)parentForm).Device, newKey.ucKeyAlias))
        {
          RadioProgrammer.ShowWarning(ParentForm, ModelCatalog.LocalizedStrings["11"]);
          keyGrid[2, index].Value = modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias);
          return;
        }
        changed = true;
      }
      if (modelCatalog.BytesToDigitString(oldKey.ucKeyValue) != modelCatalog.BytesToDigitString(newKey.ucKeyValue))
      {
        changed = true;
      }
      if (changed)
      {
        Form parentForm2 = ParentForm;
        if (parentForm2 != null)
        {
          // The manager gets both the old and new records and applies the replacement on the
          // device; the bound record is not edited here.
          encryptionManager.ReplaceKeySecondary(parentForm2, ((MainForm2)parentForm2).Device, oldKey, newKey);
        }
      }
    }
    catch
    {
    }
  }

  private void TableLayoutPanel_Click(object sender, EventArgs e)
  {
    tableLayoutPanel.Select();
  }

  /// <summary>
  /// Runs when focus leaves the control, writing the check box state into the header and sending
  /// the header and list to the device.
  /// </summary>
  private void EncryptKeyEditor_Validating(object sender, CancelEventArgs e)
  {
    Form parentForm = ParentForm;
    if (parentForm != null)
    {
      encryptKey.ubEncryptEnable = (byte)(encryptEnableCheckBox.Checked ? 1 : 0);
      ((MainForm2)parentForm).Device.SetDmrEncryptKey(encryptKey);
      ((MainForm2)parentForm).Device.SetDmrEncryptKeyAlternates(keyList);
    }
  }

  private void KeyGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
  {
    // The hex filter is attached when an editing control appears and detached in CellParsing.
    keyGrid.EditingControl.KeyPress += EditingControl_KeyPress;
  }

  private void KeyGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
  {
    keyGrid.EditingControl.KeyPress -= EditingControl_KeyPress;
  }

  private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
  {
    // Only the value column, index 3, is filtered; the other columns accept any key.
    if (keyGrid.CurrentCell.ColumnIndex != 3)
    {
      return;
    }
    // Hex digits in either case and backspace pass through; any other key is marked handled and
    // never reaches the text box.
    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
    {
      e.Handled = false;
    }
    else if (e.KeyChar == '\b')
    {
      e.Handled = false;
    }
    else
    {
      e.Handled = true;
    }
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Lays out the grid in panel column 1 from row 4, spanning 2 columns and 7 rows, with the
  /// buttons in column 3, rows 6 to 9. The check box is created hidden, and the key ID column is
  /// hidden, read-only and bound to ucKeyId.
  /// </summary>
  private void InitializeComponent()
  {
    tableLayoutPanel = new TableLayoutPanel();
    encryptEnableCheckBox = new CheckBox();
    titleLabel = new Label();
    keyGrid = new DataGridView();
    keyIdColumn = new DataGridViewTextBoxColumn();
    keyNumberColumn = new DataGridViewTextBoxColumn();
    keyAliasColumn = new DataGridViewTextBoxColumn();
    keyValueColumn = new DataGridViewTextBoxColumn();
    insertButton = new Button();
    addButton = new Button();
    deleteButton = new Button();
    regenerateButton = new Button();
    tableLayoutPanel.SuspendLayout();
    ((ISupportInitialize)keyGrid).BeginInit();
    SuspendLayout();
    //
    // tableLayoutPanel
    //
    tableLayoutPanel.ColumnCount = 5;
    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45f));
    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45f));
    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36f));
    tableLayoutPanel.Controls.Add(encryptEnableCheckBox, 1, 2);
    tableLayoutPanel.Controls.Add(titleLabel, 1, 0);
    tableLayoutPanel.Controls.Add(keyGrid, 1, 4);
    tableLayoutPanel.Controls.Add(insertButton, 3, 7);
    tableLayoutPanel.Controls.Add(addButton, 3, 6);
    tableLayoutPanel.Controls.Add(deleteButton, 3, 8);
    tableLayoutPanel.Controls.Add(regenerateButton, 3, 9);
    tableLayoutPanel.Dock = DockStyle.Fill;
    tableLayoutPanel.Location = new Point(0, 0);
    tableLayoutPanel.Name = "tableLayoutPanel";
    tableLayoutPanel.RowCount = 11;
    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
    tableLayoutPanel.RowStyles.Add(new RowStyle());
    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
    tableLayoutPanel.RowStyles.Add(new RowStyle());
    tableLayoutPanel.RowStyles.Add(new RowStyle());
    tableLayoutPanel.RowStyles.Add(new RowStyle());
    tableLayoutPanel.RowStyles.Add(new RowStyle());
    tableLayoutPanel.RowStyles.Add(new RowStyle());
    tableLayoutPanel.Size = new Size(909, 418);
    tableLayoutPanel.TabIndex = 0;
    tableLayoutPanel.Click += new EventHandler(TableLayoutPanel_Click);
    //
    // encryptEnableCheckBox
    //
    encryptEnableCheckBox.Anchor = AnchorStyles.Right;
    encryptEnableCheckBox.AutoSize = true;
    encryptEnableCheckBox.CheckAlign = ContentAlignment.MiddleRight;
    encryptEnableCheckBox.Location = new Point(346, 53);
    encryptEnableCheckBox.Name = "encryptEnableCheckBox";
    encryptEnableCheckBox.Size = new Size(54, 16);
    encryptEnableCheckBox.TabIndex = 118;
    encryptEnableCheckBox.Text = "Enable";
    encryptEnableCheckBox.TextAlign = ContentAlignment.MiddleRight;
    encryptEnableCheckBox.UseVisualStyleBackColor = true;
    encryptEnableCheckBox.Visible = false;
    encryptEnableCheckBox.CheckedChanged += new EventHandler(EncryptEnableCheckBox_CheckedChanged);
    //
    // titleLabel
    //
    titleLabel.AutoSize = true;
    titleLabel.BackColor = SystemColors.ActiveBorder;
    tableLayoutPanel.SetColumnSpan(titleLabel, 3);
    titleLabel.Dock = DockStyle.Fill;
    titleLabel.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold);
    titleLabel.Location = new Point(20, 0);
    titleLabel.Margin = new Padding(0);
    titleLabel.Name = "titleLabel";
    titleLabel.Size = new Size(851, 30);
    titleLabel.TabIndex = 59;
    titleLabel.Text = "Encryption Keys";
    titleLabel.TextAlign = ContentAlignment.MiddleCenter;
    //
    // keyGrid
    //
    keyGrid.AllowUserToAddRows = false;
    keyGrid.AllowUserToDeleteRows = false;
    keyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    keyGrid.Columns.AddRange(new DataGridViewColumn[]
    {
      keyIdColumn,
      keyNumberColumn,
      keyAliasColumn,
      keyValueColumn
    });
    tableLayoutPanel.SetColumnSpan(keyGrid, 2);
    keyGrid.Dock = DockStyle.Fill;
    keyGrid.Location = new Point(23, 95);
    keyGrid.MultiSelect = false;
    keyGrid.Name = "keyGrid";
    tableLayoutPanel.SetRowSpan(keyGrid, 7);
    keyGrid.RowTemplate.Height = 25;
    keyGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
    keyGrid.Size = new Size(760, 320);
    keyGrid.TabIndex = 3;
    keyGrid.CellClick += new DataGridViewCellEventHandler(KeyGrid_CellClick);
    keyGrid.CellEndEdit += new DataGridViewCellEventHandler(KeyGrid_CellEndEdit);
    keyGrid.CellParsing += new DataGridViewCellParsingEventHandler(KeyGrid_CellParsing);
    keyGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(KeyGrid_EditingControlShowing);
    keyGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(KeyGrid_RowPostPaint);
    //
    // keyIdColumn
    //
    keyIdColumn.DataPropertyName = "ucKeyId";
    keyIdColumn.HeaderText = "Key ID";
    keyIdColumn.MaxInputLength = 16;
    keyIdColumn.Name = "keyIdColumn";
    keyIdColumn.ReadOnly = true;
    keyIdColumn.Visible = false;
    //
    // keyNumberColumn
    //
    keyNumberColumn.HeaderText = "Key Number";
    keyNumberColumn.MaxInputLength = 3;
    keyNumberColumn.Name = "keyNumberColumn";
    //
    // keyAliasColumn
    //
    keyAliasColumn.HeaderText = "Key Alias";
    keyAliasColumn.MaxInputLength = 16;
    keyAliasColumn.Name = "keyAliasColumn";
    keyAliasColumn.Resizable = DataGridViewTriState.True;
    keyAliasColumn.Width = 220;
    //
    // keyValueColumn
    //
    keyValueColumn.HeaderText = "Key Value";
    keyValueColumn.MaxInputLength = 10;
    keyValueColumn.Name = "keyValueColumn";
    keyValueColumn.Width = 400;
    //
    // insertButton
    //
    insertButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
    insertButton.Location = new Point(791, 171);
    insertButton.Name = "insertButton";
    insertButton.Size = new Size(75, 30);
    insertButton.TabIndex = 120;
    insertButton.Text = "Insert";
    insertButton.UseVisualStyleBackColor = true;
    insertButton.Click += new EventHandler(InsertButton_Click);
    //
    // addButton
    //
    addButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
    addButton.Location = new Point(791, 135);
    addButton.Name = "addButton";
    addButton.Size = new Size(75, 30);
    addButton.TabIndex = 119;
    addButton.Text = "Add";
    addButton.UseVisualStyleBackColor = true;
    addButton.Click += new EventHandler(AddButton_Click);
    //
    // deleteButton
    //
    deleteButton.Anchor = AnchorStyles.Top;
    deleteButton.Location = new Point(791, 207);
    deleteButton.Name = "deleteButton";
    deleteButton.Size = new Size(75, 30);
    deleteButton.TabIndex = 121;
    deleteButton.Text = "Delete";
    deleteButton.UseVisualStyleBackColor = true;
    deleteButton.Click += new EventHandler(DeleteButton_Click);
    //
    // regenerateButton
    //
    regenerateButton.Anchor = AnchorStyles.Top;
    regenerateButton.Location = new Point(791, 243);
    regenerateButton.Name = "regenerateButton";
    regenerateButton.Size = new Size(75, 30);
    regenerateButton.TabIndex = 123;
    regenerateButton.Text = "Regenerate";
    regenerateButton.UseVisualStyleBackColor = true;
    regenerateButton.Click += new EventHandler(RegenerateButton_Click);
    //
    // EncryptKeyEditor
    //
    AutoScaleDimensions = new SizeF(6f, 12f);
    AutoScaleMode = AutoScaleMode.Font;
    Controls.Add(tableLayoutPanel);
    Name = "EncryptKeyEditor";
    Size = new Size(909, 418);
    Load += new EventHandler(EncryptKeyEditor_Load);
    Validating += new CancelEventHandler(EncryptKeyEditor_Validating);
    tableLayoutPanel.ResumeLayout(false);
    tableLayoutPanel.PerformLayout();
    ((ISupportInitialize)keyGrid).EndInit();
    ResumeLayout(false);
  }
}

public sealed class EncryptKeyPanel : System.Windows.Forms.UserControl
{
    private DM037_V2.Model.DBT_DMR_ENCRYPT_KEY encryptKeySettings;
    private System.Collections.Generic.IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> keys;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel layoutPanel;
    private System.Windows.Forms.DataGridView keyGrid;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.CheckBox enableCheckBox;
    private System.Windows.Forms.Button deleteButton;
    private System.Windows.Forms.Button insertButton;
    private System.Windows.Forms.Button addButton;
    private System.Windows.Forms.Button restoreButton;
    private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn keyColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn aliasColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private readonly EncryptionManager encryptionManager = new EncryptionManager();

    public EncryptKeyPanel()
    {
        InitializeComponent();
    }

    private void EncryptKeyPanel_Load(object sender, System.EventArgs e)
    {
        ApplyLocalizedText();
    }

    /// <summary>
    /// 加载
    /// </summary>
    private void ApplyLocalizedText()
    {
        titleLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)];
        idColumn.HeaderText = keyColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778182572)];
        aliasColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778182555)];
        valueColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778182550)];
        enableCheckBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778182577)];
        addButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200416)];
        insertButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778182541)];
        deleteButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200415)];
        restoreButton.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778182520)];
        deleteButton.Enabled = false;
    }

    /// <summary>
    /// 读取参数信息
    /// </summary>
    /// <param name="keyWin">加密设置</param>
    /// <param name="keyList">密钥列表</param>
    public void SetData(DM037_V2.Model.DBT_DMR_ENCRYPT_KEY keyWin, System.Collections.Generic.IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> keyList)
    {
        encryptKeySettings = keyWin;
        keys = keyList;
        enableCheckBox.Checked = encryptKeySettings.ubEncryptEnable == 1;
        keyGrid.DataSource = null;
        if (keys.Count > 0)
        {
            keyGrid.DataSource = keys;
            keyGrid.AutoGenerateColumns = false;
        }
        EnableCheckBox_CheckedChanged(enableCheckBox, null);
    }

    /// <summary>
    /// 列表头
    /// </summary>
    private void KeyGrid_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
    {
        System.Drawing.Rectangle headerBounds = new System.Drawing.Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, keyGrid.RowHeadersWidth - 4, e.RowBounds.Height);
        int rowNumber = e.RowIndex + 1;
        System.Windows.Forms.TextRenderer.DrawText(e.Graphics, rowNumber.ToString(), keyGrid.RowHeadersDefaultCellStyle.Font, headerBounds, keyGrid.RowHeadersDefaultCellStyle.ForeColor, System.Windows.Forms.TextFormatFlags.Right | System.Windows.Forms.TextFormatFlags.VerticalCenter);
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key = (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T)keyGrid.Rows[e.RowIndex].DataBoundItem;
        GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[0], key.ucKeyId.ToString());
        GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[1], key.ucKeyNumber.ToString());
        GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[2], modelCatalog.DecodeUnicodeString(key.ucKeyAlias));
        if (key.ifHide)
        {
            keyGrid.Rows[e.RowIndex].Cells[3].ReadOnly = true;
            GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[3], StringLookup.fix(778209626));
        }
        else
        {
            keyGrid.Rows[e.RowIndex].Cells[3].ReadOnly = false;
            GridCells.SetValue(keyGrid.Rows[e.RowIndex].Cells[3], modelCatalog.DecodeAsciiStringSafe(key.ucKeyValue));
        }
    }

    #region 增删改插恢复

    private void AddButton_Click(object sender, System.EventArgs e)
    {
        keyGrid.EndEdit();
        System.Windows.Forms.Form parent = this.ParentForm;
        if (parent == null)
        {
            return;
        }

        bool canAdd;
        canAdd = keys.Count < Limits.MaxKeyCount ? true : false;
        insertButton.Enabled = addButton.Enabled = canAdd;
        if (!canAdd)
        {
            return;
        }
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T newKey = encryptionManager.CreateKey(((MainForm2)parent).Device);
        keys.Add(newKey);
        keyGrid.DataSource = null;
        keyGrid.DataSource = keys;
        keyGrid.AutoGenerateColumns = false;
        if (keys.Count == 1 || keyGrid.CurrentRow == null)
        {
            deleteButton.Enabled = false;
        }
        else if (keyGrid.CurrentRow != null)
        {
            deleteButton.Enabled = true;
        }

        ((MainForm2)parent).Device.SetDmrEncryptKey(encryptKeySettings);
        ((MainForm2)parent).Device.SetDmrEncryptKeyEntries(keys);
        canAdd = keys.Count < Limits.MaxKeyCount ? true : false;
        insertButton.Enabled = addButton.Enabled = canAdd;
    }

    private void InsertButton_Click(object sender, System.EventArgs e)
    {
        keyGrid.EndEdit();
        System.Windows.Forms.Form parent = this.ParentForm;
        if (parent == null)
        {
            return;
        }

        bool canAdd;
        canAdd = keys.Count < Limits.MaxKeyCount ? true : false;
        insertButton.Enabled = addButton.Enabled = canAdd;
        if (!canAdd)
        {
            return;
        }
        int index = keyGrid.Rows.Count;
        if (keyGrid.CurrentRow != null)
        {
            index = keyGrid.CurrentRow.Index;
        }

        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T newKey = encryptionManager.CreateKey(((MainForm2)parent).Device);
        keys.Insert(index, newKey);
        keyGrid.DataSource = null;
        keyGrid.DataSource = keys;
        keyGrid.AutoGenerateColumns = false;
        if (keys.Count == 1 || keyGrid.CurrentRow == null)
        {
            deleteButton.Enabled = false;
        }
        else if (keyGrid.CurrentRow != null)
        {
            deleteButton.Enabled = true;
        }

        ((MainForm2)parent).Device.SetDmrEncryptKey(encryptKeySettings);
        ((MainForm2)parent).Device.SetDmrEncryptKeyEntries(keys);
        canAdd = keys.Count < Limits.MaxKeyCount ? true : false;
        insertButton.Enabled = addButton.Enabled = canAdd;
    }

    private void DeleteButton_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Form parent = this.ParentForm;
        if (parent == null || keyGrid.CurrentRow == null)
        {
            return;
        }

        System.Windows.Forms.DialogResult result;
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key = (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T)keyGrid.CurrentRow.DataBoundItem;
        if (encryptionManager.IsKeyIdInUse(((MainForm2)parent).Device, key.ucKeyId))
        {
            result = RadioProgrammer.AskOkCancel(parent, ModelCatalog.LocalizedStrings[StringLookup.fix(778182519)]);
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            encryptionManager.RemoveKey(((MainForm2)parent).Device, key.ucKeyId);
            keys = ((MainForm2)parent).Device.GetDmrEncryptKeyEntries();
            encryptionManager.ReassignChannelKeyId(((MainForm2)parent).Device, key.ucKeyId, keys[0].ucKeyId);
        }
        else
        {
            encryptionManager.RemoveKey(((MainForm2)parent).Device, key.ucKeyId);
            keys = ((MainForm2)parent).Device.GetDmrEncryptKeyEntries();
        }

        keyGrid.DataSource = null;
        keyGrid.DataSource = keys;
        keyGrid.AutoGenerateColumns = false;
        bool canAdd;
        canAdd = keys.Count > Limits.MaxKeyCount ? false : true;
        insertButton.Enabled = addButton.Enabled = canAdd;
        if (keys != null && (keys.Count == 1 || keyGrid.CurrentRow == null))
        {
            deleteButton.Enabled = false;
        }
        else if (keyGrid.CurrentRow != null)
        {
            deleteButton.Enabled = true;
        }

        ((MainForm2)parent).Device.SetDmrEncryptKey(encryptKeySettings);
    }

    private void RestoreButton_Click(object sender, System.EventArgs e)
    {
        if (keyGrid.CurrentRow == null)
        {
            return;
        }
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key = (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T)keyGrid.CurrentRow.DataBoundItem;
        encryptionManager.RegenerateKeyValue(((MainForm2)this.ParentForm).Device, key.ucKeyId);
        keys = ((MainForm2)this.ParentForm).Device.GetDmrEncryptKeyEntries();
        if (keys == null)
        {
            return;
        }

        keyGrid.DataSource = null;
        keyGrid.DataSource = keys;
        keyGrid.AutoGenerateColumns = false;
        ((MainForm2)this.ParentForm).Device.SetDmrEncryptKey(encryptKeySettings);
    }

    /// <summary>
    /// 列表选择状态改变
    /// </summary>
    private void KeyGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        if (keyGrid.CurrentRow != null && keys.Count > 1)
        {
            deleteButton.Enabled = true;
        }
        else
        {
            deleteButton.Enabled = false;
        }
    }

    /// <summary>
    /// 是否启用
    /// </summary>
    private void EnableCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Form parent = this.ParentForm;
        if (parent == null)
        {
            return;
        }

        if (enableCheckBox.Checked)
        {
            keyGrid.Enabled = true;
            bool canAdd;
            canAdd = keys.Count < Limits.MaxKeyCount ? true : false;

            insertButton.Enabled = addButton.Enabled = canAdd;
            deleteButton.Enabled = keys.Count > 1 ? true : false;
            restoreButton.Enabled = keyGrid.CurrentRow == null ? false : true;
            return;
        }
        keyGrid.Enabled = false;
        addButton.Enabled = false;
        insertButton.Enabled = false;
        deleteButton.Enabled = false;
        restoreButton.Enabled = false;
    }

    #endregion

    #region 数据录入
    /// <summary>
    /// 数据录入,列表修改事件
    /// </summary>
    private void KeyGrid_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        int rowIndex;
        bool changed = false;
        System.Windows.Forms.Form ownerForm, parentForm;
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T oldKey = (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T)keyGrid.Rows[e.RowIndex].DataBoundItem;
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T newKey = new DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T();
        newKey.ucReserve = new byte[3];
        newKey.ifHide = oldKey.ifHide;
        rowIndex = e.RowIndex;
        try
        {
            //Id
            byte keyId = (byte)int.Parse(keyGrid[0, rowIndex].Value.ToString());
            newKey.ucKeyId = keyId;

            //别名
            if (keyGrid[2, rowIndex].Value != null)
            {
                newKey.ucKeyAlias = modelCatalog.EncodeUnicodeBytes(keyGrid[2, rowIndex].Value.ToString(), 34);
            }
            else
            {
                keyGrid[2, rowIndex].Value = modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias);
                newKey.ucKeyAlias = oldKey.ucKeyAlias;
            }

            //KEY值
            if (!oldKey.ifHide)
            {
                if (keyGrid[3, rowIndex].Value != null)
                {
                    newKey.ucKeyValue = modelCatalog.EncodeAsciiPadded((keyGrid[3, rowIndex].Value.ToString()).PadRight(10, 'F'), 11);
                }
                else
                {
                    keyGrid[3, rowIndex].Value = modelCatalog.DecodeAsciiStringSafe(oldKey.ucKeyValue);
                    newKey.ucKeyValue = oldKey.ucKeyValue;
                }
            }
            else
            {
                newKey.ucKeyValue = oldKey.ucKeyValue;
            }

            //判断修改
            if (modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias) != modelCatalog.DecodeUnicodeString(newKey.ucKeyAlias))
            {
                parentForm = this.ParentForm;
                if (parentForm != null && encryptionManager.ContainsKeyAlias(((MainForm2)parentForm).Device, newKey.ucKeyAlias))
                {
                    RadioProgrammer.ShowWarning(this.ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778182489)]);
                    keyGrid[2, rowIndex].Value = modelCatalog.DecodeUnicodeString(oldKey.ucKeyAlias);
                    return;
                }
                changed = true;
            }
            if (modelCatalog.DecodeAsciiStringSafe(oldKey.ucKeyValue) != modelCatalog.DecodeAsciiStringSafe(newKey.ucKeyValue))
            {
                changed = true;
            }

            if (changed)
            {
                if ((ownerForm = this.ParentForm) != null)
                {
                    encryptionManager.ReplaceKey(ownerForm, ((MainForm2)ownerForm).Device, oldKey, newKey);
                }
            }
        }
        catch
        {
        }
    }

    private void LayoutPanel_Click(object sender, System.EventArgs e)
    {
        layoutPanel.Select();
    }

    private void EncryptKeyPanel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        System.Windows.Forms.Form parent = this.ParentForm;
        if (parent == null)
        {
            return;
        }
        encryptKeySettings.ubEncryptEnable = (byte)(enableCheckBox.Checked ? 1 : 0);
        ((MainForm2)parent).Device.SetDmrEncryptKey(encryptKeySettings);
        ((MainForm2)parent).Device.SetDmrEncryptKeyEntries(keys);
    }
    #endregion

    #region 数字输入
    /// <summary>
    /// 加载完成事件,为列表输入绑定权限
    /// </summary>
    private void KeyGrid_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
    {
        keyGrid.EditingControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EditingControl_KeyPress);
    }
    private void KeyGrid_CellParsing(object sender, System.Windows.Forms.DataGridViewCellParsingEventArgs e)
    {
        keyGrid.EditingControl.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(EditingControl_KeyPress);
    }

    private void EditingControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        if (keyGrid.CurrentCell.ColumnIndex == 3)
        {
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) ||
                ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region 控件外观属性设置函数
    /// <summary> 
    /// 控件外观属性设置函数,数据绑定放在这个地方进行（系统生成代码）
    /// </summary>
    private void InitializeComponent()
    {
        this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.enableCheckBox = new System.Windows.Forms.CheckBox();
        this.titleLabel = new System.Windows.Forms.Label();
        this.keyGrid = new System.Windows.Forms.DataGridView();
        this.deleteButton = new System.Windows.Forms.Button();
        this.insertButton = new System.Windows.Forms.Button();
        this.addButton = new System.Windows.Forms.Button();
        this.restoreButton = new System.Windows.Forms.Button();
        this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.keyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.aliasColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.keyGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // LayouttableLayoutPanel1
        // 
        this.layoutPanel.ColumnCount = 5;
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
        this.layoutPanel.Controls.Add(this.enableCheckBox, 1, 2);
        this.layoutPanel.Controls.Add(this.titleLabel, 1, 0);
        this.layoutPanel.Controls.Add(this.keyGrid, 1, 4);
        this.layoutPanel.Controls.Add(this.deleteButton, 3, 8);
        this.layoutPanel.Controls.Add(this.insertButton, 3, 7);
        this.layoutPanel.Controls.Add(this.addButton, 3, 6);
        this.layoutPanel.Controls.Add(this.restoreButton, 3, 9);
        this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutPanel.Location = new System.Drawing.Point(0, 0);
        this.layoutPanel.Name = "LayouttableLayoutPanel1";
        this.layoutPanel.RowCount = 7;
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.Size = new System.Drawing.Size(874, 418);
        this.layoutPanel.TabIndex = 0;
        this.layoutPanel.Click += new System.EventHandler(this.LayoutPanel_Click);
        // 
        // LayoutCheckBox
        // 
        this.enableCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.enableCheckBox.AutoSize = true;
        this.enableCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.enableCheckBox.Location = new System.Drawing.Point(332, 53);
        this.enableCheckBox.Name = "LayoutCheckBox";
        this.enableCheckBox.Size = new System.Drawing.Size(54, 16);
        this.enableCheckBox.TabIndex = 118;
        this.enableCheckBox.Text = "启用";
        this.enableCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.enableCheckBox.UseVisualStyleBackColor = true;
        this.enableCheckBox.Visible = false;
        this.enableCheckBox.CheckedChanged += new System.EventHandler(this.EnableCheckBox_CheckedChanged);
        // 
        // LayoutLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
        this.layoutPanel.SetColumnSpan(this.titleLabel, 3);
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.titleLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
        this.titleLabel.Location = new System.Drawing.Point(20, 0);
        this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
        this.titleLabel.Name = "LayoutLabel";
        this.titleLabel.Size = new System.Drawing.Size(820, 30);
        this.titleLabel.TabIndex = 59;
        this.titleLabel.Text = "快捷键加密KEY";
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // LayoutDataGridView
        // 
        this.keyGrid.AllowUserToAddRows = false;
        this.keyGrid.AllowUserToDeleteRows = false;
        this.keyGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.keyGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.idColumn,
        this.keyColumn,
        this.aliasColumn,
        this.valueColumn});
        this.layoutPanel.SetColumnSpan(this.keyGrid, 2);
        this.keyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyGrid.Location = new System.Drawing.Point(23, 95);
        this.keyGrid.MultiSelect = false;
        this.keyGrid.Name = "LayoutDataGridView";
        this.layoutPanel.SetRowSpan(this.keyGrid, 7);
        this.keyGrid.RowTemplate.Height = 25;
        this.keyGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.keyGrid.Size = new System.Drawing.Size(732, 320);
        this.keyGrid.TabIndex = 3;
        this.keyGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.KeyGrid_CellClick);
        this.keyGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.KeyGrid_CellEndEdit);
        this.keyGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.KeyGrid_CellParsing);
        this.keyGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.KeyGrid_EditingControlShowing);
        this.keyGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.KeyGrid_RowPostPaint);
        // 
        // LayoutDelButton
        // 
        this.deleteButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.deleteButton.Location = new System.Drawing.Point(761, 207);
        this.deleteButton.Name = "LayoutDelButton";
        this.deleteButton.Size = new System.Drawing.Size(75, 30);
        this.deleteButton.TabIndex = 121;
        this.deleteButton.Text = "删除";
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
        // 
        // LayoutInsertButton
        // 
        this.insertButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
        this.insertButton.Location = new System.Drawing.Point(761, 171);
        this.insertButton.Name = "LayoutInsertButton";
        this.insertButton.Size = new System.Drawing.Size(75, 30);
        this.insertButton.TabIndex = 120;
        this.insertButton.Text = "插入";
        this.insertButton.UseVisualStyleBackColor = true;
        this.insertButton.Click += new System.EventHandler(this.InsertButton_Click);
        // 
        // LayoutAddButton
        // 
        this.addButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
        this.addButton.Location = new System.Drawing.Point(761, 135);
        this.addButton.Name = "LayoutAddButton";
        this.addButton.Size = new System.Drawing.Size(75, 30);
        this.addButton.TabIndex = 119;
        this.addButton.Text = "添加";
        this.addButton.UseVisualStyleBackColor = true;
        this.addButton.Click += new System.EventHandler(this.AddButton_Click);
        // 
        // LayoutRecoverButton
        // 
        this.restoreButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.restoreButton.Location = new System.Drawing.Point(761, 243);
        this.restoreButton.Name = "LayoutRecoverButton";
        this.restoreButton.Size = new System.Drawing.Size(75, 30);
        this.restoreButton.TabIndex = 121;
        this.restoreButton.Text = "恢复";
        this.restoreButton.UseVisualStyleBackColor = true;
        this.restoreButton.Click += new System.EventHandler(this.RestoreButton_Click);
        // 
        // ColumnIdField
        // 
        this.idColumn.DataPropertyName = "ucKeyId";
        this.idColumn.HeaderText = "ID";
        this.idColumn.MaxInputLength = 16;
        this.idColumn.Name = "ColumnIdField";
        this.idColumn.ReadOnly = true;
        this.idColumn.Visible = false;
        // 
        // ColumnKeyField
        // 
        this.keyColumn.HeaderText = "Key";
        this.keyColumn.MaxInputLength = 3;
        this.keyColumn.Name = "ColumnKeyField";
        this.keyColumn.ReadOnly = true;
        // 
        // ColumnAliasField
        // 
        this.aliasColumn.HeaderText = "别名";
        this.aliasColumn.MaxInputLength = 16;
        this.aliasColumn.Name = "ColumnAliasField";
        this.aliasColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.aliasColumn.Width = 200;
        // 
        // ColumnValueField
        // 
        this.valueColumn.HeaderText = "取值(1-10位十六进制)";
        this.valueColumn.MaxInputLength = 10;
        this.valueColumn.Name = "ColumnValueField";
        this.valueColumn.Width = 400;
        // 
        // EncryptKeyPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutPanel);
        this.Name = "EncryptKeyPanel";
        this.Size = new System.Drawing.Size(874, 418);
        this.Load += new System.EventHandler(this.EncryptKeyPanel_Load);
        this.Validating += new System.ComponentModel.CancelEventHandler(this.EncryptKeyPanel_Validating);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.keyGrid)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}

/*
 * Lists the device's DMR contacts whose decoded call type is 1 in a grid, with a check box per
 * row, a select-all box, and add, delete, import and edit actions. All data comes from the parent
 * MainForm2's Device. LoadContacts filters and orders the contacts, RefreshGrid binds them and
 * sets the buttons, and RowPostPaint fills the text cells each time a row is drawn. Each action
 * that can change contacts ends in cmb_filter_SelectedIndexChanged, which re-sorts on the device,
 * rebinds, then brings the select-all box and delete button in line with the checked rows. The
 * control must sit on a MainForm2, since every data path casts ParentForm to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;

public sealed class ContactListControl : UserControl
{
    /// <summary>
    /// Output of DecodeCallId, passed by ref; LoadContacts and RowPostPaint overwrite it on every
    /// call, so it only holds the last decoded contact.
    /// </summary>
    private int m_callType;
    private int m_callNumber;
    /// <summary>
    /// Cached by RefreshGrid so RowPostPaint can decode without going back to the device.
    /// </summary>
    private bool m_contactVer;
    private byte m_callMode;
    private ModelCatalog m_modelCatalog = new ModelCatalog();
    private ContactManager m_contactManager = new ContactManager();
    private RadioConfigBuilder m_configBuilder = new RadioConfigBuilder();
    /// <summary>
    /// The list bound to the grid; its count also sets the add/import limit and the free count
    /// passed to the import form.
    /// </summary>
    private List<CS_DBT_DMRCONTACT_LIST> m_contactList = new List<CS_DBT_DMRCONTACT_LIST>();
    /// <summary>
    /// While false, chkbx_all_CheckedChanged does nothing, so code can set the select-all box
    /// without rewriting every row.
    /// </summary>
    private bool m_allowCheckAll = true;

    private System.ComponentModel.IContainer components = null;
    private DataGridView dgv_contact;
    private Panel pnl_top;
    private Button btn_delete;
    private Button btn_add;
    private Button btn_import;
    private CheckBox chkbx_all;
    private DataGridViewCheckBoxColumn col_check;
    private DataGridViewTextBoxColumn col_name;
    private DataGridViewTextBoxColumn col_callType;
    private DataGridViewTextBoxColumn col_callName;
    private DataGridViewTextBoxColumn col_callNumber;
    private ComboBox cmb_filter;

    #region 内部默认处理&窗体初始化
    /// <summary>
    /// 构造函数
    /// </summary>
    public ContactListControl()
    {
        InitializeComponent();
        // Stays disabled until at least one row is checked.
        btn_delete.Enabled = false;
    }

    private void ContactListControl_Load(object sender, EventArgs e)
    {
        // Setting cmb_filter.SelectedIndex inside LoadSoftResource raises SelectedIndexChanged,
        // which already sorts and refreshes; RefreshGrid then runs once more.
        LoadSoftResource();
        RefreshGrid();
    }

    private void LoadSoftResource()
    {
        btn_add.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200416)];
        btn_delete.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200415)];
        col_name.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778200292)];
        col_callType.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778200275)];
        col_callName.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778208751)];
        col_callNumber.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778200270)];
        btn_import.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)];
        // This is the one item added to the filter, so index 0 is the only choice and the sort
        // branch in cmb_filter_SelectedIndexChanged is always taken.
        cmb_filter.Items.AddRange(new object[] { ModelCatalog.LocalizedStrings[StringLookup.fix(778200446)] });
        cmb_filter.SelectedIndex = 0;
    }
    #endregion

    #region 数据列表内部处理
    /// <summary>
    /// 筛选呼叫类型为1的联系人，并按名称排序号排序
    /// </summary>
    private void LoadContacts()
    {
        m_contactList = new List<CS_DBT_DMRCONTACT_LIST>();
        bool contactVer = ((MainForm2)this.ParentForm).Device.GetRadioModel().ContactVer;
        byte callMode = ((MainForm2)this.ParentForm).Device.GetCsGeneralSettings().ucCallMode;
        foreach (CS_DBT_DMRCONTACT_LIST contact in ((MainForm2)this.ParentForm).Device.GetCsDmrContactLists())
        {
            // Decodes the packed call ID using the contact version and call mode; only contacts
            // that decode to call type 1 are kept.
            m_contactManager.DecodeCallId(contact.ucCallID, ref m_callType, ref m_callNumber, contactVer, callMode);
            if (m_callType == 1)
            {
                m_contactList.Add(contact);
            }
        }
        // Ascending by ucNameSortID; for example, sort IDs 3, 1, 2 give rows in the order 1, 2, 3.
        m_contactList = m_contactList.Cast<CS_DBT_DMRCONTACT_LIST>().OrderBy(c => c.ucNameSortID).ToList();
    }

    /// <summary>
    /// 重绘联系人列表内容
    /// </summary>
    public void RefreshGrid()
    {
        m_contactVer = ((MainForm2)this.ParentForm).Device.GetRadioModel().ContactVer;
        m_callMode = ((MainForm2)this.ParentForm).Device.GetCsGeneralSettings().ucCallMode;
        // With no contacts on the device at all, the grid is cleared and add is enabled.
        if (((MainForm2)this.ParentForm).Device.GetCsDmrContactLists().Count > 0)
        {
            LoadContacts();
            // Clearing the DataSource first forces a full rebind. With AutoGenerateColumns off,
            // only the five designer columns are shown and no column is added per property.
            this.dgv_contact.DataSource = null;
            this.dgv_contact.AutoGenerateColumns = false;
            this.dgv_contact.DataSource = m_contactList;
            // Add and import are switched off once the filtered list reaches
            // Limits.MaxDmrContactsPerType; the count is of call-type-1 contacts only, not of every
            // contact on the device.
            if (m_contactList.Count >= Limits.MaxDmrContactsPerType)
            {
                this.btn_add.Enabled = false;
                this.btn_import.Enabled = false;
            }
            else
            {
                this.btn_add.Enabled = true;
                this.btn_import.Enabled = true;
            }
        }
        else
        {
            this.dgv_contact.DataSource = null;
            this.btn_add.Enabled = true;
        }
    }

    /// <summary>
    /// 添加列表索引号并填充显示列
    /// </summary>
    private void dgv_contact_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        // Draws the 1-based row number in the row header, right-aligned with a 4-pixel margin; row
        // index 0 shows "1".
        Rectangle rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv_contact.RowHeadersWidth - 4, e.RowBounds.Height);
        TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv_contact.RowHeadersDefaultCellStyle.Font, rect, dgv_contact.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);

        // The columns have no DataPropertyName, so cells 1 to 4 are filled here from the bound
        // contact each time the row is painted, in designer column order.
        CS_DBT_DMRCONTACT_LIST contact = (CS_DBT_DMRCONTACT_LIST)dgv_contact.Rows[e.RowIndex].DataBoundItem;
        GridCells.SetValue(dgv_contact.Rows[e.RowIndex].Cells[1], contact.strDMRName);
        // Uses the version and call mode cached by the last RefreshGrid.
        m_contactManager.DecodeCallId(contact.ucCallID, ref m_callType, ref m_callNumber, m_contactVer, m_callMode);
        GridCells.SetValue(dgv_contact.Rows[e.RowIndex].Cells[2], GetCallTypeText(m_callType));
        GridCells.SetValue(dgv_contact.Rows[e.RowIndex].Cells[3], m_contactManager.GetCallTypeName(contact, m_callType));
        GridCells.SetValue(dgv_contact.Rows[e.RowIndex].Cells[4], m_callNumber.ToString());
    }

    /// <summary>
    /// 呼叫类型显示文本
    /// </summary>
    private string GetCallTypeText(int callType)
    {
        string strText = string.Empty;
        // Any call type other than 1, 2 or 3 gives an empty string.
        switch (callType)
        {
            case 1:
                strText = ModelCatalog.LocalizedStrings[StringLookup.fix(778200240)];
                break;
            case 2:
                strText = ModelCatalog.LocalizedStrings[StringLookup.fix(778200239)];
                break;
            case 3:
                strText = ModelCatalog.LocalizedStrings[StringLookup.fix(778200218)];
                break;
            default:
                break;
        }
        return strText;
    }

    /// <summary>
    /// 勾选列点击事件
    /// </summary>
    private void dgv_contact_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        // The check column is read-only, so the grid never toggles it itself. This flips the cell
        // between the column's FalseValue and TrueValue strings, and a null cell counts as
        // unchecked.
        if (e.RowIndex >= 0 && e.ColumnIndex == 0)
        {
            if (dgv_contact.Rows[e.RowIndex].Cells[0].Value == null || dgv_contact.Rows[e.RowIndex].Cells[0].Value.ToString() == StringLookup.fix(778200380))
            {
                dgv_contact.Rows[e.RowIndex].Cells[0].Value = StringLookup.fix(778200372);
            }
            else
            {
                dgv_contact.Rows[e.RowIndex].Cells[0].Value = StringLookup.fix(778200380);
            }
        }
        // This runs after a click on any cell. The guard flag is cleared around the select-all
        // change so its handler does not overwrite the rows.
        if (GetCheckedCount() == 0)
        {
            m_allowCheckAll = false;
            chkbx_all.Checked = false;
            btn_delete.Enabled = false;
            m_allowCheckAll = true;
            return;
        }
        m_allowCheckAll = false;
        // For example, 3 of 3 rows checked ticks select-all, and 2 of 3 clears it.
        if (GetCheckedCount() == dgv_contact.Rows.Count)
        {
            chkbx_all.Checked = true;
        }
        else
        {
            chkbx_all.Checked = false;
        }
        btn_delete.Enabled = true;
        m_allowCheckAll = true;
    }

    /// <summary>
    /// 统计已勾选的行数
    /// </summary>
    private int GetCheckedCount()
    {
        int count = 0;
        for (int i = 0; i < dgv_contact.Rows.Count; i++)
        {
            // Counts only cells whose value equals the check column's TrueValue string.
            if (dgv_contact.Rows[i].Cells[0].Value != null && dgv_contact.Rows[i].Cells[0].Value.ToString() == StringLookup.fix(778200372))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// 双击行弹出联系人编辑对话框
    /// </summary>
    private void dgv_contact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            // The edit form fills a modal HostDialog; false marks an existing contact (add passes
            // true). The list is refreshed once the dialog closes.
            HostDialog container = new HostDialog();
            CS_DBT_DMRCONTACT_LIST contact = (CS_DBT_DMRCONTACT_LIST)dgv_contact.Rows[e.RowIndex].DataBoundItem;
            ContactEditForm editView = new ContactEditForm(this.ParentForm, contact, ((MainForm2)this.ParentForm).Device, false);
            editView.Dock = DockStyle.Fill;
            container.Controls.Add(editView);
            container.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200297)];
            container.ShowDialog();
            cmb_filter_SelectedIndexChanged(null, null);
        }
    }
    #endregion

    #region 视图按钮处理
    /// <summary>
    /// 添加联系人
    /// </summary>
    private void btn_add_Click(object sender, EventArgs e)
    {
        HostDialog container = new HostDialog();
        // A new contact is built from the device and opened in the same editor with the
        // new-contact flag set.
        CS_DBT_DMRCONTACT_LIST contact = m_configBuilder.BuildCsDmrContactListA(((MainForm2)this.ParentForm).Device);
        ContactEditForm editView = new ContactEditForm(this.ParentForm, contact, ((MainForm2)this.ParentForm).Device, true);
        editView.Dock = DockStyle.Fill;
        container.Controls.Add(editView);
        container.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200297)];
        container.ShowDialog();
        cmb_filter_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// 删除已勾选的联系人
    /// </summary>
    private void btn_delete_Click(object sender, EventArgs e)
    {
        // Gathers ucContactID from each checked row first, then deletes each by ID from the
        // device.
        IList<ushort> contactIds = new List<ushort>();
        for (int i = 0; i < dgv_contact.Rows.Count; i++)
        {
            if (dgv_contact.Rows[i].Cells[0].Value != null && dgv_contact.Rows[i].Cells[0].Value.ToString() == StringLookup.fix(778200372))
            {
                CS_DBT_DMRCONTACT_LIST contact = (CS_DBT_DMRCONTACT_LIST)dgv_contact.Rows[i].DataBoundItem;
                contactIds.Add(contact.ucContactID);
            }
        }
        if (contactIds.Count > 0)
        {
            for (int i = 0; i < contactIds.Count; i++)
            {
                m_contactManager.DeleteDmrContact(contactIds[i], ((MainForm2)this.ParentForm).Device);
            }
        }
        // Name sort order is reassigned after deletion, before the list is re-sorted and reloaded.
        m_contactManager.ReassignDmrNameOrder(((MainForm2)this.ParentForm).Device);
        cmb_filter_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// 切换显示方式后刷新列表
    /// </summary>
    private void cmb_filter_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Sorting happens on the device before RefreshGrid, so LoadContacts reads the new order.
        if (cmb_filter.SelectedIndex == 0)
        {
            m_contactManager.GetSortedDmrContacts(((MainForm2)this.ParentForm).Device, RadioEnums.ContactAction.Sort);
        }
        RefreshGrid();
        // Same select-all sync as in the cell click, but the delete button is only ever disabled
        // here.
        if (GetCheckedCount() == 0)
        {
            m_allowCheckAll = false;
            chkbx_all.Checked = false;
            btn_delete.Enabled = false;
            m_allowCheckAll = true;
            return;
        }
        m_allowCheckAll = false;
        if (GetCheckedCount() == dgv_contact.Rows.Count)
        {
            chkbx_all.Checked = true;
        }
        else
        {
            chkbx_all.Checked = false;
        }
        m_allowCheckAll = true;
    }

    /// <summary>
    /// 导入联系人
    /// </summary>
    private void btn_import_Click(object sender, EventArgs e)
    {
        // Room left under the per-type limit; for example, 3 contacts below the limit pass 3.
        // Import is disabled at the limit, so this is normally positive.
        int freeCount = Limits.MaxDmrContactsPerType - m_contactList.Count;
        ContactImportForm importForm = new ContactImportForm(freeCount, ((MainForm2)this.ParentForm).Device, 0, RadioEnums.ImportMode.DmrContact);
        if (importForm.ShowDialog() == DialogResult.OK)
        {
            cmb_filter_SelectedIndexChanged(null, null);
        }
    }

    /// <summary>
    /// 全选/取消全选
    /// </summary>
    private void chkbx_all_CheckedChanged(object sender, EventArgs e)
    {
        // Skipped when code sets the box itself. Otherwise every row is set to the TrueValue or
        // FalseValue string, and delete is enabled only if rows end up checked.
        if (m_allowCheckAll)
        {
            if (chkbx_all.Checked)
            {
                for (int i = 0; i < dgv_contact.Rows.Count; i++)
                {
                    dgv_contact.Rows[i].Cells[0].Value = StringLookup.fix(778200372);
                }
            }
            else
            {
                for (int i = 0; i < dgv_contact.Rows.Count; i++)
                {
                    dgv_contact.Rows[i].Cells[0].Value = StringLookup.fix(778200380);
                }
            }
            //按钮可用判断
            if (GetCheckedCount() == 0)
            {
                btn_delete.Enabled = false;
                return;
            }
            btn_delete.Enabled = true;
        }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. The grid columns are check, name, call type, call name and number,
    /// matching the cell indices 0 to 4 used above. The check column's TrueValue and FalseValue
    /// strings are the values the check logic compares against. Click, double-click, paint, button,
    /// filter and load handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        this.dgv_contact = new DataGridView();
        this.col_check = new DataGridViewCheckBoxColumn();
        this.col_name = new DataGridViewTextBoxColumn();
        this.col_callType = new DataGridViewTextBoxColumn();
        this.col_callName = new DataGridViewTextBoxColumn();
        this.col_callNumber = new DataGridViewTextBoxColumn();
        this.pnl_top = new Panel();
        this.btn_import = new Button();
        this.btn_delete = new Button();
        this.btn_add = new Button();
        this.chkbx_all = new CheckBox();
        this.cmb_filter = new ComboBox();
        ((System.ComponentModel.ISupportInitialize)(this.dgv_contact)).BeginInit();
        this.pnl_top.SuspendLayout();
        this.SuspendLayout();
        // 
        // dgv_contact
        // 
        this.dgv_contact.AllowUserToAddRows = false;
        this.dgv_contact.AllowUserToDeleteRows = false;
        this.dgv_contact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgv_contact.Columns.AddRange(new DataGridViewColumn[] {
            this.col_check,
            this.col_name,
            this.col_callType,
            this.col_callName,
            this.col_callNumber});
        this.dgv_contact.Dock = DockStyle.Fill;
        this.dgv_contact.Location = new Point(0, 42);
        this.dgv_contact.Name = StringLookup.fix(778200342);
        this.dgv_contact.ReadOnly = true;
        this.dgv_contact.RowTemplate.Height = 23;
        this.dgv_contact.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgv_contact.Size = new Size(700, 429);
        this.dgv_contact.TabIndex = 3;
        this.dgv_contact.CellClick += new DataGridViewCellEventHandler(this.dgv_contact_CellClick);
        this.dgv_contact.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_contact_CellDoubleClick);
        this.dgv_contact.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_contact_RowPostPaint);
        // 
        // col_check
        // 
        this.col_check.FalseValue = StringLookup.fix(778200380);
        this.col_check.HeaderText = string.Empty;
        this.col_check.IndeterminateValue = StringLookup.fix(778200380);
        this.col_check.Name = StringLookup.fix(778200324);
        this.col_check.ReadOnly = true;
        this.col_check.TrueValue = StringLookup.fix(778200372);
        this.col_check.Width = 30;
        // 
        // col_name
        // 
        this.col_name.HeaderText = StringLookup.fix(778200820);
        this.col_name.Name = StringLookup.fix(778200805);
        this.col_name.ReadOnly = true;
        this.col_name.Width = 300;
        // 
        // col_callType
        // 
        this.col_callType.HeaderText = StringLookup.fix(778206284);
        this.col_callType.Name = StringLookup.fix(778200779);
        this.col_callType.ReadOnly = true;
        // 
        // col_callName
        // 
        this.col_callName.HeaderText = StringLookup.fix(778208619);
        this.col_callName.Name = StringLookup.fix(778208572);
        this.col_callName.ReadOnly = true;
        // 
        // col_callNumber
        // 
        this.col_callNumber.HeaderText = StringLookup.fix(778200766);
        this.col_callNumber.Name = StringLookup.fix(778200745);
        this.col_callNumber.ReadOnly = true;
        // 
        // pnl_top
        // 
        this.pnl_top.Controls.Add(this.cmb_filter);
        this.pnl_top.Controls.Add(this.btn_import);
        this.pnl_top.Controls.Add(this.btn_delete);
        this.pnl_top.Controls.Add(this.btn_add);
        this.pnl_top.Dock = DockStyle.Top;
        this.pnl_top.Location = new Point(0, 0);
        this.pnl_top.Name = StringLookup.fix(778200734);
        this.pnl_top.Size = new Size(700, 42);
        this.pnl_top.TabIndex = 2;
        // 
        // btn_import
        // 
        this.btn_import.Location = new Point(421, 13);
        this.btn_import.Name = StringLookup.fix(778200710);
        this.btn_import.Size = new Size(100, 23);
        this.btn_import.TabIndex = 5;
        this.btn_import.Text = StringLookup.fix(778200693);
        this.btn_import.UseVisualStyleBackColor = true;
        this.btn_import.Click += new EventHandler(this.btn_import_Click);
        // 
        // btn_delete
        // 
        this.btn_delete.Location = new Point(136, 13);
        this.btn_delete.Name = StringLookup.fix(778200663);
        this.btn_delete.Size = new Size(57, 23);
        this.btn_delete.TabIndex = 2;
        this.btn_delete.Text = StringLookup.fix(778200644);
        this.btn_delete.UseVisualStyleBackColor = true;
        this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
        // 
        // btn_add
        // 
        this.btn_add.Location = new Point(55, 13);
        this.btn_add.Name = StringLookup.fix(778200627);
        this.btn_add.Size = new Size(57, 23);
        this.btn_add.TabIndex = 0;
        this.btn_add.Text = StringLookup.fix(778200621);
        this.btn_add.UseVisualStyleBackColor = true;
        this.btn_add.Click += new EventHandler(this.btn_add_Click);
        // 
        // chkbx_all
        // 
        this.chkbx_all.AutoSize = true;
        this.chkbx_all.Location = new Point(50, 46);
        this.chkbx_all.Name = StringLookup.fix(778200600);
        this.chkbx_all.Size = new Size(15, 14);
        this.chkbx_all.TabIndex = 4;
        this.chkbx_all.UseVisualStyleBackColor = true;
        this.chkbx_all.CheckedChanged += new EventHandler(this.chkbx_all_CheckedChanged);
        // 
        // cmb_filter
        // 
        this.cmb_filter.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmb_filter.FormattingEnabled = true;
        this.cmb_filter.Location = new Point(213, 15);
        this.cmb_filter.Name = StringLookup.fix(778200676);
        this.cmb_filter.Size = new Size(185, 20);
        this.cmb_filter.TabIndex = 6;
        this.cmb_filter.SelectedIndexChanged += new EventHandler(this.cmb_filter_SelectedIndexChanged);
        // 
        // ContactListControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.chkbx_all);
        this.Controls.Add(this.dgv_contact);
        this.Controls.Add(this.pnl_top);
        this.Name = StringLookup.fix(778208545);
        this.Size = new Size(700, 471);
        this.Load += new EventHandler(this.ContactListControl_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dgv_contact)).EndInit();
        this.pnl_top.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

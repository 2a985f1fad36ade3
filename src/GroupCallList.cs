/*
 * Edits a group call list in a WinForms control: the left list shows groups that can be added and
 * the right list shows the chosen members, and both are rebuilt from m_grouplist by
 * GroupManager.GetGroupListItems after every change. Add, Remove, Up and Down change the ucList
 * byte array of the shared CS_DBT_GROUP_LIST in place, then call RefreshListBoxes to rebind both
 * lists and restore a selection. When the control is validated, the member count goes into
 * ucListMember and the list is handed to the parent MainForm2's Device. Refresh and save cast
 * ParentForm to MainForm2, so the control must sit on that form. ZoneNodeEventArgs pairs a zone
 * model with its tree node for event handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using BFDX_Common;
using System.Collections.Generic;
using DM037_V2.Model;
using System.Drawing.Text;

public sealed class GroupListEditor : UserControl
{
    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private Label labelGrpCallList;
    private Label labelGrpOfMember;
    private Button btnAdd;
    private Button btnRemove;
    private ListBox listBox1;
    private ListBox listBox2;
    private Label labelTitle;
    private Button btn5up;
    private Button btn5down;

    /// <summary>
    /// Limit on the number of members in the right list; Add is disabled once it is reached.
    /// </summary>
    private int MAX_NUM_STATUSCALL = 32;
    private ModelCatalog MsgHelper = new ModelCatalog();
    private GroupManager GroupCallListManager = new GroupManager();


    private CS_DBT_GROUP_LIST m_grouplist = new CS_DBT_GROUP_LIST();

    /// <summary>
    /// The list is stored by reference, so edits made here change the caller's object.
    /// </summary>
    public GroupListEditor(CS_DBT_GROUP_LIST list)
    {
        m_grouplist = list;
        InitializeComponent();
    }

    /// <summary>
    /// The lists are filled here and not in the constructor because RefreshListBoxes reads
    /// ParentForm, which is not set until the control has been placed on a form.
    /// </summary>
    private void UserControl_Load(object sender, EventArgs e)
    {
        SetResource();
        RefreshListBoxes(m_grouplist, null, 0, false);
        SetGroupList(m_grouplist);
    }

    private void SetResource()
    {
        labelTitle.Text = ModelCatalog.LocalizedStrings["Grp_Call_List_Title"];
        labelGrpCallList.Text = ModelCatalog.LocalizedStrings["Grp_Call_List_Group_List"];
        labelGrpOfMember.Text = ModelCatalog.LocalizedStrings["Grp_Call_List_Group_of_Member"];
        btnAdd.Text = ModelCatalog.LocalizedStrings["BUTTON_ADD"];
        btnRemove.Text = ModelCatalog.LocalizedStrings["BUTTON_REMOVE"];
        btn5up.Text = ModelCatalog.LocalizedStrings["BUTTON_UP"];
        btn5down.Text = ModelCatalog.LocalizedStrings["BUTTON_DOWN"];
    }

    /// <summary>
    /// sel, n and val pick what is selected after the rebind. With val true, the left list goes to
    /// index n and the right list to sel's key. With val false it is the other way round. The index
    /// is clamped to the last item: with 3 items, n=2 or n=5 both give index 2. On an empty list
    /// the clamp gives -1, which clears the selection.
    /// </summary>
    public void RefreshListBoxes(CS_DBT_GROUP_LIST grouplist, ListItem sel, int n, bool val)
    {
        m_grouplist = grouplist;
        // Setting DataSource to null first drops the old binding, so the new list and member names
        // are bound from scratch.
        this.listBox1.DataSource = null;

        IList<ListItem> AddList = new List<ListItem>();
        IList<ListItem> ListItems = new List<ListItem>();
        // Returns the left-hand items and fills AddList, which becomes the right list, through the
        // ref argument.
        ListItems = GroupCallListManager.GetGroupListItems(m_grouplist,ref AddList, ((MainForm2)this.ParentForm).Device);
        this.listBox1.DisplayMember = "Value";
        this.listBox1.ValueMember = "Key";
        this.listBox1.DataSource = ListItems;
        if (!val)
        {
            if (sel != null)
            {
                this.listBox1.SelectedValue = sel.Key;
            }
        }
        else if (val)
        {
            if (this.listBox1.Items.Count <= n + 1)
            {
                this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
            }
            else
                this.listBox1.SelectedIndex = n;
        }

        this.listBox2.DataSource = null;
        this.listBox2.DisplayMember = "Value";
        this.listBox2.ValueMember = "Key";
        this.listBox2.DataSource = AddList;
        if (val && sel != null)
        {
            this.listBox2.SelectedValue = sel.Key;
        }
        else if (val == false)
        {
            if (this.listBox2.Items.Count <= n + 1)
            {
                this.listBox2.SelectedIndex = this.listBox2.Items.Count - 1;
            }
            else
                this.listBox2.SelectedIndex = n;
        }

        // Add stays enabled only while there is room for another member and something is left to
        // add.
        if (AddList.Count >= MAX_NUM_STATUSCALL || ListItems.Count == 0)
        {
            btnAdd.Enabled = false;
        }
        else
        {
            btnAdd.Enabled = true;
        }


    }

    public void SetGroupList(CS_DBT_GROUP_LIST grouplist)
    {
        m_grouplist = grouplist;
    }

    /// <summary>
    /// The member count is taken from the right list, so it is only correct after a refresh; the 32
    /// cap keeps it within a byte.
    /// </summary>
    private void SetDataAndSave()
    {
        m_grouplist.ucListMember = (byte)listBox2.Items.Count;

        ((MainForm2)this.ParentForm).Device.SetCsGroupList(m_grouplist);
    }

    /// <summary>
    /// The cap is checked again here because the selection handler can re-enable Add.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        if (listBox2.Items.Count >= MAX_NUM_STATUSCALL)
        {
            btnAdd.Enabled = false;
            return;
        }

        Add1Item();
        // Add is re-enabled while the left list still has items; SetEnable runs afterwards so that
        // the cap overrides this.
        if (listBox1.Items.Count > 0)
        {
            btnAdd.Enabled = true;
        }
        else
        {
            btnAdd.Enabled = false;
        }
        SetEnable();
    }
    private void SetEnable()
    {
        if (listBox2.Items.Count >= MAX_NUM_STATUSCALL)
        {
            btnAdd.Enabled = false;
        }
    }
    /// <summary>
    /// Remove is disabled once one member is left, so this path does not empty the list.
    /// </summary>
    private void btnRemove_Click(object sender, EventArgs e)
    {
        Remove1Item();
        if (listBox2.Items.Count > 1)
        {
            btnRemove.Enabled = true;
        }
        else
        {
            btnRemove.Enabled = false;
        }
    }

    /// <summary>
    /// Writes the selected key into the first free slot, which is marked 255. For example,
    /// {4,7,255,…} plus key "9" becomes {4,7,9,…}. If there is no free slot, nothing is written,
    /// but the lists are still refreshed.
    /// </summary>
    private void Add1Item()
    {
        int sel = listBox1.SelectedIndex;
        ListItem li = listBox1.SelectedItem as ListItem;
        int i = 0;
        for (; i < m_grouplist.ucList.Length; ++i)
        {
            if (m_grouplist.ucList[i] == 255)
            {
                m_grouplist.ucList[i] = Byte.Parse(li.Key);
                break;
            }
        }


        RefreshListBoxes(m_grouplist, li, sel, true);
    }


    /// <summary>
    /// Only the first slot that matches the key is set back to 255, so duplicate keys are removed
    /// one at a time. The array then goes through MsgHelper.CompactBytes before the lists are
    /// rebuilt.
    /// </summary>
    private void Remove1Item()
    {
        int sel = listBox2.SelectedIndex;
        ListItem li = listBox2.SelectedItem as ListItem;
        for (int i = 0; i < m_grouplist.ucList.Length; ++i)
        {
            if (m_grouplist.ucList[i] == Byte.Parse(li.Key))
            {
                m_grouplist.ucList[i] = 255;
                break;
            }
        }

        m_grouplist.ucList = MsgHelper.CompactBytes(m_grouplist.ucList);
        RefreshListBoxes(m_grouplist, li, sel, false);
    }


    private void btnSave_Click(object sender, EventArgs e)
    {
        SetDataAndSave();
    }

    /// <summary>
    /// Wired to listBox1 selection changes: enables Add when an item is selected and there is room
    /// for another member.
    /// </summary>
    private void UserControl_Enter(object sender, EventArgs e)
    {
        ListBox cnt = sender as ListBox;
        if (null != cnt)
        {
            if (cnt.SelectedItem != null && listBox2.Items.Count < MAX_NUM_STATUSCALL)
            {
                btnAdd.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Wired to listBox2 selection changes: enables Remove only when an item is selected and at
    /// least two members exist, and disables it otherwise.
    /// </summary>
    private void UserControl_Leave(object sender, EventArgs e)
    {
        ListBox cnt = sender as ListBox;
        if (null != cnt)
        {
            if (cnt.SelectedItem != null && cnt.Items.Count > 1)
            {
                btnRemove.Enabled = true;
                return;
            }
        }
        btnRemove.Enabled = false;
    }

    /// <summary>
    /// Clicking empty panel space selects the panel, which moves focus away from the list boxes.
    /// </summary>
    private void GroupCallList_Click(object sender, EventArgs e)
    {
        this.tableLayoutPanel1.Select();
    }

    /// <summary>
    /// Swaps ucList[n] with ucList[n-1], where n is the right-list index, so this relies on the
    /// right list showing members in slot order. The refresh then reselects the moved item by its
    /// key.
    /// </summary>
    private void btn5up_Click(object sender, EventArgs e)
    {
        ListItem li = default(ListItem);
        ListBox lb = listBox2;
        if (null != lb)
        {
            if (null != lb.SelectedItem && lb.Items.Count > 1)
            {
                int n = lb.SelectedIndex;
                if (n > 0)
                {
                    li = lb.SelectedItem as ListItem;

                    byte bTmp = m_grouplist.ucList[n];
                    m_grouplist.ucList[n] = m_grouplist.ucList[n-1];
                    m_grouplist.ucList[n-1] = bTmp;

                    RefreshListBoxes(m_grouplist,li, n,true);
                }
            }
        }

    }

    /// <summary>
    /// The n &lt; Count-1 check keeps n+1 inside the member range before the swap.
    /// </summary>
    private void btn5down_Click(object sender, EventArgs e)
    {
        ListItem li = default(ListItem);
        ListBox lb = listBox2;
        if (null != lb)
        {
            if (null != lb.SelectedItem && lb.Items.Count > 1)
            {
                int n = lb.SelectedIndex;
                if (n < lb.Items.Count-1 )
                {
                    li = lb.SelectedItem as ListItem;

                    byte bTmp = m_grouplist.ucList[n];
                    m_grouplist.ucList[n] = m_grouplist.ucList[n + 1];
                    m_grouplist.ucList[n + 1 ] = bTmp;

                    RefreshListBoxes(m_grouplist, li, n, true);
                }
            }
        }
    
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Besides layout, this wires the behaviour: listBox1 selection changes go to
    /// UserControl_Enter, listBox2's to UserControl_Leave, and the control's Validated event to
    /// btnSave_Click, which is the only caller of SetDataAndSave.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.labelGrpCallList = new Label();
        this.labelGrpOfMember = new Label();
        this.listBox1 = new ListBox();
        this.listBox2 = new ListBox();
        this.labelTitle = new Label();
        this.btnAdd = new Button();
        this.btnRemove = new Button();
        this.btn5up = new Button();
        this.btn5down = new Button();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoScroll = true;
        this.tableLayoutPanel1.ColumnCount = 6;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.Controls.Add(this.labelGrpCallList, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.labelGrpOfMember, 3, 4);
        this.tableLayoutPanel1.Controls.Add(this.listBox1, 1, 5);
        this.tableLayoutPanel1.Controls.Add(this.listBox2, 3, 5);
        this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnAdd, 2, 5);
        this.tableLayoutPanel1.Controls.Add(this.btnRemove, 2, 6);
        this.tableLayoutPanel1.Controls.Add(this.btn5up, 4, 5);
        this.tableLayoutPanel1.Controls.Add(this.btn5down, 4, 6);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 10;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new Size(700, 442);
        this.tableLayoutPanel1.TabIndex = 1;
        this.tableLayoutPanel1.Click += new EventHandler(this.GroupCallList_Click);
        // 
        // labelGrpCallList
        // 
        this.labelGrpCallList.AutoSize = true;
        this.labelGrpCallList.BackColor = Color.Silver;
        this.labelGrpCallList.Dock = DockStyle.Fill;
        this.labelGrpCallList.Font = new Font("SimSun", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
        this.labelGrpCallList.Location = new Point(33, 65);
        this.labelGrpCallList.Name = "labelGrpCallList";
        this.labelGrpCallList.Size = new Size(225, 19);
        this.labelGrpCallList.TabIndex = 0;
        this.labelGrpCallList.Text = "Group List";
        this.labelGrpCallList.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // labelGrpOfMember
        // 
        this.labelGrpOfMember.AutoSize = true;
        this.labelGrpOfMember.BackColor = Color.Silver;
        this.labelGrpOfMember.Dock = DockStyle.Fill;
        this.labelGrpOfMember.Font = new Font("SimSun", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
        this.labelGrpOfMember.Location = new Point(345, 65);
        this.labelGrpOfMember.Name = "labelGrpOfMember";
        this.labelGrpOfMember.Size = new Size(225, 19);
        this.labelGrpOfMember.TabIndex = 1;
        this.labelGrpOfMember.Text = "Group Member";
        this.labelGrpOfMember.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // listBox1
        // 
        this.listBox1.Dock = DockStyle.Fill;
        this.listBox1.FormattingEnabled = true;
        this.listBox1.ItemHeight = 12;
        this.listBox1.Items.AddRange(new object[] {
        "Group"});
        this.listBox1.Location = new Point(33, 87);
        this.listBox1.Name = "listBox1";
        this.tableLayoutPanel1.SetRowSpan(this.listBox1, 4);
        this.listBox1.Size = new Size(225, 304);
        this.listBox1.TabIndex = 0;
        this.listBox1.SelectedValueChanged += new EventHandler(this.UserControl_Enter);
        // 
        // listBox2
        // 
        this.listBox2.Dock = DockStyle.Fill;
        this.listBox2.FormattingEnabled = true;
        this.listBox2.ItemHeight = 12;
        this.listBox2.Location = new Point(345, 87);
        this.listBox2.Name = "listBox2";
        this.tableLayoutPanel1.SetRowSpan(this.listBox2, 4);
        this.listBox2.Size = new Size(225, 304);
        this.listBox2.TabIndex = 3;
        this.listBox2.SelectedValueChanged += new EventHandler(this.UserControl_Leave);
        // 
        // labelTitle
        // 
        this.labelTitle.AutoSize = true;
        this.labelTitle.BackColor = SystemColors.ActiveBorder;
        this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 5);
        this.labelTitle.Dock = DockStyle.Fill;
        this.labelTitle.Font = new Font("SimSun", 15.75F, FontStyle.Bold);
        this.labelTitle.Location = new Point(0, 0);
        this.labelTitle.Margin = new Padding(0);
        this.labelTitle.Name = "labelTitle";
        this.labelTitle.Size = new Size(669, 25);
        this.labelTitle.TabIndex = 39;
        this.labelTitle.Text = "Group Call List";
        this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // btnAdd
        // 
        this.btnAdd.AutoSize = true;
        this.btnAdd.Location = new Point(264, 87);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new Size(75, 23);
        this.btnAdd.TabIndex = 1;
        this.btnAdd.Text = "Add";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
        // 
        // btnRemove
        // 
        this.btnRemove.AutoSize = true;
        this.btnRemove.Location = new Point(264, 116);
        this.btnRemove.Name = "btnRemove";
        this.btnRemove.Size = new Size(75, 23);
        this.btnRemove.TabIndex = 2;
        this.btnRemove.Text = "Remove";
        this.btnRemove.UseVisualStyleBackColor = true;
        this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
        // 
        // btn5up
        // 
        this.btn5up.Location = new Point(576, 87);
        this.btn5up.Name = "btn5up";
        this.btn5up.Size = new Size(90, 23);
        this.btn5up.TabIndex = 60;
        this.btn5up.Text = "Up";
        this.btn5up.UseVisualStyleBackColor = true;
        this.btn5up.Click += new EventHandler(this.btn5up_Click);
        // 
        // btn5down
        // 
        this.btn5down.Location = new Point(576, 116);
        this.btn5down.Name = "btn5down";
        this.btn5down.Size = new Size(90, 23);
        this.btn5down.TabIndex = 61;
        this.btn5down.Text = "Down";
        this.btn5down.UseVisualStyleBackColor = true;
        this.btn5down.Click += new EventHandler(this.btn5down_Click);
        // 
        // GroupListEditor
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "GroupListEditor";
        this.Size = new Size(700, 442);
        this.Load += new EventHandler(this.UserControl_Load);
        this.Validated += new EventHandler(this.btnSave_Click);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
    }

}

/// <summary>
/// Hands a zone record and the tree node showing it to event handlers, which read them through
/// Zone() and Node().
/// </summary>
public sealed class ZoneNodeEventArgs : EventArgs
{
    private readonly TreeNode node;
    private DBT_ZONE model;
    public ZoneNodeEventArgs(DBT_ZONE m, TreeNode t)
    {
        model = m;
        node = t;
    }
    public DBT_ZONE Zone()
    {
        return model;
    }
    public TreeNode Node()
    {
        return node;
    }

}

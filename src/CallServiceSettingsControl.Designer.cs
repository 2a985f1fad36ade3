public partial class CallServiceSettingsControl
{
    private global::System.ComponentModel.IContainer components = null;
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    #region 组件设计器生成的代码

    /// <summary> 
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.panelMain = new global::System.Windows.Forms.TableLayoutPanel();
        this.labelTitle = new global::System.Windows.Forms.Label();
        this.groupBasicCall = new global::System.Windows.Forms.GroupBox();
        this.checkBoxAreaCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxOwnershipAllCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxWhileCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxLocalAllCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxBaseAllCall = new global::System.Windows.Forms.CheckBox();
        this.groupSpecialCall = new global::System.Windows.Forms.GroupBox();
        this.checkBoxCustomizeAllCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxPstn = new global::System.Windows.Forms.CheckBox();
        this.checkBoxPreempted = new global::System.Windows.Forms.CheckBox();
        this.checkBoxPriorityCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxBroadcastCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxPabx = new global::System.Windows.Forms.CheckBox();
        this.checkBoxUrgentCall = new global::System.Windows.Forms.CheckBox();
        this.groupOtherAllow = new global::System.Windows.Forms.GroupBox();
        this.tableOtherAllow = new global::System.Windows.Forms.TableLayoutPanel();
        this.checkBoxOrderAllow = new global::System.Windows.Forms.CheckBox();
        this.checkBoxProgramming = new global::System.Windows.Forms.CheckBox();
        this.checkBoxLoadingCancel = new global::System.Windows.Forms.CheckBox();
        this.checkBoxAuthentication = new global::System.Windows.Forms.CheckBox();
        this.checkBoxAuthorization = new global::System.Windows.Forms.CheckBox();
        this.checkBoxPttAllow = new global::System.Windows.Forms.CheckBox();
        this.groupUser = new global::System.Windows.Forms.GroupBox();
        this.checkBoxGroupTeam = new global::System.Windows.Forms.CheckBox();
        this.checkBoxOnlyGroupCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxRespondCurrent = new global::System.Windows.Forms.CheckBox();
        this.checkBoxLocalReceiveAllow = new global::System.Windows.Forms.CheckBox();
        this.groupPhoneShow = new global::System.Windows.Forms.GroupBox();
        this.tableLeft = new global::System.Windows.Forms.TableLayoutPanel();
        this.checkBoxAlarmAllow = new global::System.Windows.Forms.CheckBox();
        this.checkBoxInclusiveCall = new global::System.Windows.Forms.CheckBox();
        this.checkBoxKillAllow = new global::System.Windows.Forms.CheckBox();
        this.checkBoxEnvironment = new global::System.Windows.Forms.CheckBox();
        this.checkBoxPosition = new global::System.Windows.Forms.CheckBox();
        this.checkBoxActiveAllow = new global::System.Windows.Forms.CheckBox();
        this.checkBoxForwarding = new global::System.Windows.Forms.CheckBox();
        this.groupAuth = new global::System.Windows.Forms.GroupBox();
        this.tableAuth = new global::System.Windows.Forms.TableLayoutPanel();
        this.labelAuthKey = new global::System.Windows.Forms.Label();
        this.textBoxAuthKey = new global::BFDX.Windows.Forms.PasswordBox();
        this.labelAuthType = new global::System.Windows.Forms.Label();
        this.comboBoxAuthType = new global::System.Windows.Forms.ComboBox();
        this.panelMain.SuspendLayout();
        this.groupBasicCall.SuspendLayout();
        this.groupSpecialCall.SuspendLayout();
        this.groupOtherAllow.SuspendLayout();
        this.tableOtherAllow.SuspendLayout();
        this.groupUser.SuspendLayout();
        this.groupPhoneShow.SuspendLayout();
        this.tableLeft.SuspendLayout();
        this.groupAuth.SuspendLayout();
        this.tableAuth.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelMain
        // 
        this.panelMain.AutoScroll = true;
        this.panelMain.ColumnCount = 5;
        this.panelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 15F));
        this.panelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 30F));
        this.panelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 10F));
        this.panelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 29.62963F));
        this.panelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 15F));
        this.panelMain.Controls.Add(this.labelTitle, 0, 0);
        this.panelMain.Controls.Add(this.groupBasicCall, 1, 11);
        this.panelMain.Controls.Add(this.groupSpecialCall, 3, 11);
        this.panelMain.Controls.Add(this.groupOtherAllow, 3, 27);
        this.panelMain.Controls.Add(this.groupUser, 1, 31);
        this.panelMain.Controls.Add(this.groupPhoneShow, 1, 27);
        this.panelMain.Controls.Add(this.groupAuth, 3, 31);
        this.panelMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new global::System.Drawing.Point(0, 0);
        this.panelMain.Name = StringLookup.fix(778202392);
        this.panelMain.RowCount = 50;
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25F));
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 31F));
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 8F));
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
        this.panelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.panelMain.Size = new global::System.Drawing.Size(540, 750);
        this.panelMain.TabIndex = 1;
        this.panelMain.Click += new global::System.EventHandler(this.panelMain_Click);
        // 
        // labelTitle
        // 
        this.labelTitle.AutoSize = true;
        this.labelTitle.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
        this.panelMain.SetColumnSpan(this.labelTitle, 5);
        this.labelTitle.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.labelTitle.Font = new global::System.Drawing.Font(StringLookup.fix(778196146), 15.75F, global::System.Drawing.FontStyle.Bold);
        this.labelTitle.Location = new global::System.Drawing.Point(0, 0);
        this.labelTitle.Margin = new global::System.Windows.Forms.Padding(0);
        this.labelTitle.Name = StringLookup.fix(778213894);
        this.labelTitle.Size = new global::System.Drawing.Size(540, 25);
        this.labelTitle.TabIndex = 38;
        this.labelTitle.Text = StringLookup.fix(778214378);
        this.labelTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // groupBasicCall
        // 
        this.groupBasicCall.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
        | global::System.Windows.Forms.AnchorStyles.Left) 
        | global::System.Windows.Forms.AnchorStyles.Right)));
        this.groupBasicCall.Controls.Add(this.checkBoxAreaCall);
        this.groupBasicCall.Controls.Add(this.checkBoxOwnershipAllCall);
        this.groupBasicCall.Controls.Add(this.checkBoxWhileCall);
        this.groupBasicCall.Controls.Add(this.checkBoxLocalAllCall);
        this.groupBasicCall.Controls.Add(this.checkBoxBaseAllCall);
        this.groupBasicCall.Location = new global::System.Drawing.Point(84, 59);
        this.groupBasicCall.Name = StringLookup.fix(778204631);
        this.groupBasicCall.Size = new global::System.Drawing.Size(156, 169);
        this.groupBasicCall.TabIndex = 2;
        this.groupBasicCall.TabStop = false;
        // 
        // checkBoxAreaCall
        // 
        this.checkBoxAreaCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxAreaCall.AutoSize = true;
        this.checkBoxAreaCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxAreaCall.Location = new global::System.Drawing.Point(78, 36);
        this.checkBoxAreaCall.Name = StringLookup.fix(778214373);
        this.checkBoxAreaCall.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxAreaCall.TabIndex = 14;
        this.checkBoxAreaCall.Text = StringLookup.fix(778214350);
        this.checkBoxAreaCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxOwnershipAllCall
        // 
        this.checkBoxOwnershipAllCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxOwnershipAllCall.AutoSize = true;
        this.checkBoxOwnershipAllCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxOwnershipAllCall.Location = new global::System.Drawing.Point(54, 102);
        this.checkBoxOwnershipAllCall.Name = StringLookup.fix(778214329);
        this.checkBoxOwnershipAllCall.Size = new global::System.Drawing.Size(96, 16);
        this.checkBoxOwnershipAllCall.TabIndex = 67;
        this.checkBoxOwnershipAllCall.Text = StringLookup.fix(778214298);
        this.checkBoxOwnershipAllCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxWhileCall
        // 
        this.checkBoxWhileCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxWhileCall.AutoSize = true;
        this.checkBoxWhileCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxWhileCall.Location = new global::System.Drawing.Point(78, 14);
        this.checkBoxWhileCall.Name = StringLookup.fix(778214281);
        this.checkBoxWhileCall.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxWhileCall.TabIndex = 13;
        this.checkBoxWhileCall.Text = StringLookup.fix(778214259);
        this.checkBoxWhileCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxLocalAllCall
        // 
        this.checkBoxLocalAllCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxLocalAllCall.AutoSize = true;
        this.checkBoxLocalAllCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxLocalAllCall.Location = new global::System.Drawing.Point(78, 80);
        this.checkBoxLocalAllCall.Name = StringLookup.fix(778214242);
        this.checkBoxLocalAllCall.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxLocalAllCall.TabIndex = 66;
        this.checkBoxLocalAllCall.Text = StringLookup.fix(778214219);
        this.checkBoxLocalAllCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxBaseAllCall
        // 
        this.checkBoxBaseAllCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxBaseAllCall.AutoSize = true;
        this.checkBoxBaseAllCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxBaseAllCall.Location = new global::System.Drawing.Point(78, 58);
        this.checkBoxBaseAllCall.Name = StringLookup.fix(778214202);
        this.checkBoxBaseAllCall.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxBaseAllCall.TabIndex = 65;
        this.checkBoxBaseAllCall.Text = StringLookup.fix(778214178);
        this.checkBoxBaseAllCall.UseVisualStyleBackColor = true;
        // 
        // groupSpecialCall
        // 
        this.groupSpecialCall.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
        | global::System.Windows.Forms.AnchorStyles.Left) 
        | global::System.Windows.Forms.AnchorStyles.Right)));
        this.groupSpecialCall.Controls.Add(this.checkBoxCustomizeAllCall);
        this.groupSpecialCall.Controls.Add(this.checkBoxPstn);
        this.groupSpecialCall.Controls.Add(this.checkBoxPreempted);
        this.groupSpecialCall.Controls.Add(this.checkBoxPriorityCall);
        this.groupSpecialCall.Controls.Add(this.checkBoxBroadcastCall);
        this.groupSpecialCall.Controls.Add(this.checkBoxPabx);
        this.groupSpecialCall.Controls.Add(this.checkBoxUrgentCall);
        this.groupSpecialCall.Location = new global::System.Drawing.Point(300, 59);
        this.groupSpecialCall.Name = StringLookup.fix(778214173);
        this.groupSpecialCall.Size = new global::System.Drawing.Size(154, 169);
        this.groupSpecialCall.TabIndex = 98;
        this.groupSpecialCall.TabStop = false;
        // 
        // checkBoxCustomizeAllCall
        // 
        this.checkBoxCustomizeAllCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxCustomizeAllCall.AutoSize = true;
        this.checkBoxCustomizeAllCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxCustomizeAllCall.Location = new global::System.Drawing.Point(64, 14);
        this.checkBoxCustomizeAllCall.Name = StringLookup.fix(778214157);
        this.checkBoxCustomizeAllCall.Size = new global::System.Drawing.Size(84, 16);
        this.checkBoxCustomizeAllCall.TabIndex = 71;
        this.checkBoxCustomizeAllCall.Text = StringLookup.fix(778212590);
        this.checkBoxCustomizeAllCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxPstn
        // 
        this.checkBoxPstn.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxPstn.AutoSize = true;
        this.checkBoxPstn.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxPstn.Location = new global::System.Drawing.Point(100, 124);
        this.checkBoxPstn.Name = StringLookup.fix(778212575);
        this.checkBoxPstn.Size = new global::System.Drawing.Size(48, 16);
        this.checkBoxPstn.TabIndex = 75;
        this.checkBoxPstn.Text = StringLookup.fix(778212556);
        this.checkBoxPstn.UseVisualStyleBackColor = true;
        // 
        // checkBoxPreempted
        // 
        this.checkBoxPreempted.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxPreempted.AutoSize = true;
        this.checkBoxPreempted.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxPreempted.Location = new global::System.Drawing.Point(76, 102);
        this.checkBoxPreempted.Name = StringLookup.fix(778212539);
        this.checkBoxPreempted.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxPreempted.TabIndex = 74;
        this.checkBoxPreempted.Text = StringLookup.fix(778212525);
        this.checkBoxPreempted.UseVisualStyleBackColor = true;
        // 
        // checkBoxPriorityCall
        // 
        this.checkBoxPriorityCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxPriorityCall.AutoSize = true;
        this.checkBoxPriorityCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxPriorityCall.Location = new global::System.Drawing.Point(76, 80);
        this.checkBoxPriorityCall.Name = StringLookup.fix(778212508);
        this.checkBoxPriorityCall.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxPriorityCall.TabIndex = 72;
        this.checkBoxPriorityCall.Text = StringLookup.fix(778212485);
        this.checkBoxPriorityCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxBroadcastCall
        // 
        this.checkBoxBroadcastCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxBroadcastCall.AutoSize = true;
        this.checkBoxBroadcastCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxBroadcastCall.Location = new global::System.Drawing.Point(76, 58);
        this.checkBoxBroadcastCall.Name = StringLookup.fix(778212468);
        this.checkBoxBroadcastCall.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxBroadcastCall.TabIndex = 73;
        this.checkBoxBroadcastCall.Text = StringLookup.fix(778212447);
        this.checkBoxBroadcastCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxPabx
        // 
        this.checkBoxPabx.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxPabx.AutoSize = true;
        this.checkBoxPabx.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxPabx.Location = new global::System.Drawing.Point(100, 141);
        this.checkBoxPabx.Name = StringLookup.fix(778212430);
        this.checkBoxPabx.Size = new global::System.Drawing.Size(48, 16);
        this.checkBoxPabx.TabIndex = 84;
        this.checkBoxPabx.Text = StringLookup.fix(778212415);
        this.checkBoxPabx.UseVisualStyleBackColor = true;
        // 
        // checkBoxUrgentCall
        // 
        this.checkBoxUrgentCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxUrgentCall.AutoSize = true;
        this.checkBoxUrgentCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxUrgentCall.Location = new global::System.Drawing.Point(52, 36);
        this.checkBoxUrgentCall.Name = StringLookup.fix(778212394);
        this.checkBoxUrgentCall.Size = new global::System.Drawing.Size(96, 16);
        this.checkBoxUrgentCall.TabIndex = 81;
        this.checkBoxUrgentCall.Text = StringLookup.fix(778212381);
        this.checkBoxUrgentCall.UseVisualStyleBackColor = true;
        // 
        // groupOtherAllow
        // 
        this.groupOtherAllow.Controls.Add(this.tableOtherAllow);
        this.groupOtherAllow.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.groupOtherAllow.Location = new global::System.Drawing.Point(300, 254);
        this.groupOtherAllow.Name = StringLookup.fix(778212352);
        this.groupOtherAllow.Size = new global::System.Drawing.Size(154, 180);
        this.groupOtherAllow.TabIndex = 100;
        this.groupOtherAllow.TabStop = false;
        // 
        // tableOtherAllow
        // 
        this.tableOtherAllow.ColumnCount = 1;
        this.tableOtherAllow.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
        this.tableOtherAllow.Controls.Add(this.checkBoxOrderAllow, 0, 5);
        this.tableOtherAllow.Controls.Add(this.checkBoxProgramming, 0, 4);
        this.tableOtherAllow.Controls.Add(this.checkBoxLoadingCancel, 0, 3);
        this.tableOtherAllow.Controls.Add(this.checkBoxAuthentication, 0, 2);
        this.tableOtherAllow.Controls.Add(this.checkBoxAuthorization, 0, 1);
        this.tableOtherAllow.Controls.Add(this.checkBoxPttAllow, 0, 0);
        this.tableOtherAllow.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.tableOtherAllow.Location = new global::System.Drawing.Point(3, 17);
        this.tableOtherAllow.Name = StringLookup.fix(778204615);
        this.tableOtherAllow.RowCount = 7;
        this.tableOtherAllow.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableOtherAllow.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableOtherAllow.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableOtherAllow.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableOtherAllow.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableOtherAllow.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableOtherAllow.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableOtherAllow.Size = new global::System.Drawing.Size(148, 160);
        this.tableOtherAllow.TabIndex = 103;
        // 
        // checkBoxOrderAllow
        // 
        this.checkBoxOrderAllow.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxOrderAllow.AutoSize = true;
        this.checkBoxOrderAllow.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxOrderAllow.Location = new global::System.Drawing.Point(49, 113);
        this.checkBoxOrderAllow.Name = StringLookup.fix(778212848);
        this.checkBoxOrderAllow.Size = new global::System.Drawing.Size(96, 16);
        this.checkBoxOrderAllow.TabIndex = 94;
        this.checkBoxOrderAllow.Text = StringLookup.fix(778212827);
        this.checkBoxOrderAllow.UseVisualStyleBackColor = true;
        // 
        // checkBoxProgramming
        // 
        this.checkBoxProgramming.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxProgramming.AutoSize = true;
        this.checkBoxProgramming.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxProgramming.Location = new global::System.Drawing.Point(49, 91);
        this.checkBoxProgramming.Name = StringLookup.fix(778212814);
        this.checkBoxProgramming.Size = new global::System.Drawing.Size(96, 16);
        this.checkBoxProgramming.TabIndex = 93;
        this.checkBoxProgramming.Text = StringLookup.fix(778212790);
        this.checkBoxProgramming.UseVisualStyleBackColor = true;
        this.checkBoxProgramming.Visible = false;
        // 
        // checkBoxLoadingCancel
        // 
        this.checkBoxLoadingCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxLoadingCancel.AutoSize = true;
        this.checkBoxLoadingCancel.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxLoadingCancel.Location = new global::System.Drawing.Point(85, 69);
        this.checkBoxLoadingCancel.Name = StringLookup.fix(778212773);
        this.checkBoxLoadingCancel.Size = new global::System.Drawing.Size(60, 16);
        this.checkBoxLoadingCancel.TabIndex = 91;
        this.checkBoxLoadingCancel.Text = StringLookup.fix(778212739);
        this.checkBoxLoadingCancel.UseVisualStyleBackColor = true;
        // 
        // checkBoxAuthentication
        // 
        this.checkBoxAuthentication.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxAuthentication.AutoSize = true;
        this.checkBoxAuthentication.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxAuthentication.Location = new global::System.Drawing.Point(97, 47);
        this.checkBoxAuthentication.Name = StringLookup.fix(778212732);
        this.checkBoxAuthentication.Size = new global::System.Drawing.Size(48, 16);
        this.checkBoxAuthentication.TabIndex = 77;
        this.checkBoxAuthentication.Text = StringLookup.fix(778201745);
        this.checkBoxAuthentication.UseVisualStyleBackColor = true;
        this.checkBoxAuthentication.CheckedChanged += new global::System.EventHandler(this.checkBoxAuthentication_CheckedChanged);
        // 
        // checkBoxAuthorization
        // 
        this.checkBoxAuthorization.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxAuthorization.AutoSize = true;
        this.checkBoxAuthorization.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxAuthorization.Location = new global::System.Drawing.Point(49, 25);
        this.checkBoxAuthorization.Name = StringLookup.fix(778212699);
        this.checkBoxAuthorization.Size = new global::System.Drawing.Size(96, 16);
        this.checkBoxAuthorization.TabIndex = 92;
        this.checkBoxAuthorization.Text = StringLookup.fix(778212673);
        this.checkBoxAuthorization.UseVisualStyleBackColor = true;
        // 
        // checkBoxPttAllow
        // 
        this.checkBoxPttAllow.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxPttAllow.AutoSize = true;
        this.checkBoxPttAllow.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxPttAllow.Location = new global::System.Drawing.Point(55, 3);
        this.checkBoxPttAllow.Name = StringLookup.fix(778212660);
        this.checkBoxPttAllow.Size = new global::System.Drawing.Size(90, 16);
        this.checkBoxPttAllow.TabIndex = 90;
        this.checkBoxPttAllow.Text = StringLookup.fix(778212633);
        this.checkBoxPttAllow.UseVisualStyleBackColor = true;
        this.checkBoxPttAllow.CheckedChanged += new global::System.EventHandler(this.checkBoxPttAllow_CheckedChanged);
        // 
        // groupUser
        // 
        this.groupUser.Controls.Add(this.checkBoxGroupTeam);
        this.groupUser.Controls.Add(this.checkBoxOnlyGroupCall);
        this.groupUser.Controls.Add(this.checkBoxRespondCurrent);
        this.groupUser.Controls.Add(this.checkBoxLocalReceiveAllow);
        this.groupUser.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.groupUser.Location = new global::System.Drawing.Point(84, 440);
        this.groupUser.Name = StringLookup.fix(778212610);
        this.groupUser.Size = new global::System.Drawing.Size(156, 139);
        this.groupUser.TabIndex = 101;
        this.groupUser.TabStop = false;
        // 
        // checkBoxGroupTeam
        // 
        this.checkBoxGroupTeam.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxGroupTeam.AutoSize = true;
        this.checkBoxGroupTeam.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxGroupTeam.Location = new global::System.Drawing.Point(92, 20);
        this.checkBoxGroupTeam.Name = StringLookup.fix(778213106);
        this.checkBoxGroupTeam.Size = new global::System.Drawing.Size(60, 16);
        this.checkBoxGroupTeam.TabIndex = 97;
        this.checkBoxGroupTeam.Text = StringLookup.fix(778213094);
        this.checkBoxGroupTeam.UseVisualStyleBackColor = true;
        this.checkBoxGroupTeam.CheckedChanged += new global::System.EventHandler(this.checkBoxGroupTeam_CheckedChanged);
        // 
        // checkBoxOnlyGroupCall
        // 
        this.checkBoxOnlyGroupCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxOnlyGroupCall.AutoSize = true;
        this.checkBoxOnlyGroupCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxOnlyGroupCall.Location = new global::System.Drawing.Point(20, 86);
        this.checkBoxOnlyGroupCall.Name = StringLookup.fix(778213075);
        this.checkBoxOnlyGroupCall.Size = new global::System.Drawing.Size(132, 16);
        this.checkBoxOnlyGroupCall.TabIndex = 78;
        this.checkBoxOnlyGroupCall.Text = StringLookup.fix(778213049);
        this.checkBoxOnlyGroupCall.UseVisualStyleBackColor = true;
        // 
        // checkBoxRespondCurrent
        // 
        this.checkBoxRespondCurrent.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxRespondCurrent.AutoSize = true;
        this.checkBoxRespondCurrent.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxRespondCurrent.Location = new global::System.Drawing.Point(44, 42);
        this.checkBoxRespondCurrent.Name = StringLookup.fix(778213030);
        this.checkBoxRespondCurrent.Size = new global::System.Drawing.Size(108, 16);
        this.checkBoxRespondCurrent.TabIndex = 96;
        this.checkBoxRespondCurrent.Text = StringLookup.fix(778213005);
        this.checkBoxRespondCurrent.UseVisualStyleBackColor = true;
        // 
        // checkBoxLocalReceiveAllow
        // 
        this.checkBoxLocalReceiveAllow.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxLocalReceiveAllow.AutoSize = true;
        this.checkBoxLocalReceiveAllow.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxLocalReceiveAllow.Location = new global::System.Drawing.Point(8, 64);
        this.checkBoxLocalReceiveAllow.Name = StringLookup.fix(778212982);
        this.checkBoxLocalReceiveAllow.Size = new global::System.Drawing.Size(144, 16);
        this.checkBoxLocalReceiveAllow.TabIndex = 95;
        this.checkBoxLocalReceiveAllow.Text = StringLookup.fix(778212947);
        this.checkBoxLocalReceiveAllow.UseVisualStyleBackColor = true;
        // 
        // groupPhoneShow
        // 
        this.groupPhoneShow.Controls.Add(this.tableLeft);
        this.groupPhoneShow.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.groupPhoneShow.Location = new global::System.Drawing.Point(84, 254);
        this.groupPhoneShow.Name = StringLookup.fix(778212924);
        this.groupPhoneShow.Size = new global::System.Drawing.Size(156, 180);
        this.groupPhoneShow.TabIndex = 99;
        this.groupPhoneShow.TabStop = false;
        // 
        // tableLeft
        // 
        this.tableLeft.ColumnCount = 1;
        this.tableLeft.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLeft.Controls.Add(this.checkBoxAlarmAllow, 0, 0);
        this.tableLeft.Controls.Add(this.checkBoxInclusiveCall, 0, 6);
        this.tableLeft.Controls.Add(this.checkBoxKillAllow, 0, 1);
        this.tableLeft.Controls.Add(this.checkBoxEnvironment, 0, 5);
        this.tableLeft.Controls.Add(this.checkBoxPosition, 0, 4);
        this.tableLeft.Controls.Add(this.checkBoxActiveAllow, 0, 2);
        this.tableLeft.Controls.Add(this.checkBoxForwarding, 0, 3);
        this.tableLeft.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.tableLeft.Location = new global::System.Drawing.Point(3, 17);
        this.tableLeft.Name = StringLookup.fix(778195645);
        this.tableLeft.RowCount = 8;
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLeft.Size = new global::System.Drawing.Size(150, 160);
        this.tableLeft.TabIndex = 90;
        // 
        // checkBoxAlarmAllow
        // 
        this.checkBoxAlarmAllow.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxAlarmAllow.AutoSize = true;
        this.checkBoxAlarmAllow.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxAlarmAllow.Location = new global::System.Drawing.Point(27, 3);
        this.checkBoxAlarmAllow.Name = StringLookup.fix(778212908);
        this.checkBoxAlarmAllow.Size = new global::System.Drawing.Size(120, 16);
        this.checkBoxAlarmAllow.TabIndex = 85;
        this.checkBoxAlarmAllow.Text = StringLookup.fix(778212887);
        this.checkBoxAlarmAllow.UseVisualStyleBackColor = true;
        // 
        // checkBoxInclusiveCall
        // 
        this.checkBoxInclusiveCall.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxInclusiveCall.AutoSize = true;
        this.checkBoxInclusiveCall.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxInclusiveCall.Location = new global::System.Drawing.Point(75, 135);
        this.checkBoxInclusiveCall.Name = StringLookup.fix(778213374);
        this.checkBoxInclusiveCall.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxInclusiveCall.TabIndex = 86;
        this.checkBoxInclusiveCall.Text = StringLookup.fix(778213348);
        this.checkBoxInclusiveCall.UseVisualStyleBackColor = true;
        this.checkBoxInclusiveCall.Visible = false;
        // 
        // checkBoxKillAllow
        // 
        this.checkBoxKillAllow.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxKillAllow.AutoSize = true;
        this.checkBoxKillAllow.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxKillAllow.Location = new global::System.Drawing.Point(75, 25);
        this.checkBoxKillAllow.Name = StringLookup.fix(778213335);
        this.checkBoxKillAllow.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxKillAllow.TabIndex = 83;
        this.checkBoxKillAllow.Text = StringLookup.fix(778213305);
        this.checkBoxKillAllow.UseVisualStyleBackColor = true;
        // 
        // checkBoxEnvironment
        // 
        this.checkBoxEnvironment.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxEnvironment.AutoSize = true;
        this.checkBoxEnvironment.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxEnvironment.Location = new global::System.Drawing.Point(75, 113);
        this.checkBoxEnvironment.Name = StringLookup.fix(778213288);
        this.checkBoxEnvironment.Size = new global::System.Drawing.Size(72, 16);
        this.checkBoxEnvironment.TabIndex = 87;
        this.checkBoxEnvironment.Text = StringLookup.fix(778213264);
        this.checkBoxEnvironment.UseVisualStyleBackColor = true;
        // 
        // checkBoxPosition
        // 
        this.checkBoxPosition.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxPosition.AutoSize = true;
        this.checkBoxPosition.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxPosition.Location = new global::System.Drawing.Point(51, 91);
        this.checkBoxPosition.Name = StringLookup.fix(778213251);
        this.checkBoxPosition.Size = new global::System.Drawing.Size(96, 16);
        this.checkBoxPosition.TabIndex = 89;
        this.checkBoxPosition.Text = StringLookup.fix(778213236);
        this.checkBoxPosition.UseVisualStyleBackColor = true;
        // 
        // checkBoxActiveAllow
        // 
        this.checkBoxActiveAllow.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxActiveAllow.AutoSize = true;
        this.checkBoxActiveAllow.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxActiveAllow.Location = new global::System.Drawing.Point(45, 47);
        this.checkBoxActiveAllow.Name = StringLookup.fix(778213211);
        this.checkBoxActiveAllow.Size = new global::System.Drawing.Size(102, 16);
        this.checkBoxActiveAllow.TabIndex = 82;
        this.checkBoxActiveAllow.Text = StringLookup.fix(778213187);
        this.checkBoxActiveAllow.UseVisualStyleBackColor = true;
        // 
        // checkBoxForwarding
        // 
        this.checkBoxForwarding.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.checkBoxForwarding.AutoSize = true;
        this.checkBoxForwarding.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxForwarding.Location = new global::System.Drawing.Point(51, 69);
        this.checkBoxForwarding.Name = StringLookup.fix(778213172);
        this.checkBoxForwarding.Size = new global::System.Drawing.Size(96, 16);
        this.checkBoxForwarding.TabIndex = 88;
        this.checkBoxForwarding.Text = StringLookup.fix(778213151);
        this.checkBoxForwarding.UseVisualStyleBackColor = true;
        // 
        // groupAuth
        // 
        this.groupAuth.Controls.Add(this.tableAuth);
        this.groupAuth.Dock = global::System.Windows.Forms.DockStyle.Top;
        this.groupAuth.Location = new global::System.Drawing.Point(300, 440);
        this.groupAuth.Name = StringLookup.fix(778213122);
        this.groupAuth.Size = new global::System.Drawing.Size(154, 139);
        this.groupAuth.TabIndex = 102;
        this.groupAuth.TabStop = false;
        // 
        // tableAuth
        // 
        this.tableAuth.ColumnCount = 2;
        this.tableAuth.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
        this.tableAuth.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
        this.tableAuth.Controls.Add(this.labelAuthKey, 0, 1);
        this.tableAuth.Controls.Add(this.textBoxAuthKey, 0, 2);
        this.tableAuth.Controls.Add(this.labelAuthType, 0, 0);
        this.tableAuth.Controls.Add(this.comboBoxAuthType, 1, 0);
        this.tableAuth.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.tableAuth.Location = new global::System.Drawing.Point(3, 17);
        this.tableAuth.Name = StringLookup.fix(778230415);
        this.tableAuth.RowCount = 4;
        this.tableAuth.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableAuth.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableAuth.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
        this.tableAuth.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableAuth.Size = new global::System.Drawing.Size(148, 119);
        this.tableAuth.TabIndex = 81;
        // 
        // labelAuthKey
        // 
        this.labelAuthKey.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
        this.labelAuthKey.AutoSize = true;
        this.tableAuth.SetColumnSpan(this.labelAuthKey, 2);
        this.labelAuthKey.Location = new global::System.Drawing.Point(3, 39);
        this.labelAuthKey.Name = StringLookup.fix(778201616);
        this.labelAuthKey.Size = new global::System.Drawing.Size(65, 12);
        this.labelAuthKey.TabIndex = 79;
        this.labelAuthKey.Text = StringLookup.fix(778211570);
        this.labelAuthKey.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // textBoxAuthKey
        // 
        this.tableAuth.SetColumnSpan(this.textBoxAuthKey, 2);
        this.textBoxAuthKey.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.textBoxAuthKey.Font = new global::System.Drawing.Font(StringLookup.fix(778196146), 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.textBoxAuthKey.Location = new global::System.Drawing.Point(5, 54);
        this.textBoxAuthKey.Margin = new global::System.Windows.Forms.Padding(5, 3, 3, 3);
        this.textBoxAuthKey.MaxLength = 32;
        this.textBoxAuthKey.Multiline = true;
        this.textBoxAuthKey.Name = StringLookup.fix(778202087);
        this.textBoxAuthKey.PasswordFixedLength = false;
        this.textBoxAuthKey.PasswordType = ((BFDX.Windows.Forms.PasswordTypes)(1));
        this.textBoxAuthKey.ShortcutsEnabled = false;
        this.textBoxAuthKey.Size = new global::System.Drawing.Size(140, 49);
        this.textBoxAuthKey.TabIndex = 80;
        this.textBoxAuthKey.UseSystemPasswordChar = true;
        this.textBoxAuthKey.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBoxAuthKey_KeyPress);
        this.textBoxAuthKey.Validating += new global::System.ComponentModel.CancelEventHandler(this.textBoxAuthKey_Validating);
        // 
        // labelAuthType
        // 
        this.labelAuthType.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
        this.labelAuthType.AutoSize = true;
        this.labelAuthType.Location = new global::System.Drawing.Point(3, 7);
        this.labelAuthType.Name = StringLookup.fix(778211555);
        this.labelAuthType.Size = new global::System.Drawing.Size(53, 12);
        this.labelAuthType.TabIndex = 81;
        this.labelAuthType.Text = StringLookup.fix(778211537);
        // 
        // comboBoxAuthType
        // 
        this.comboBoxAuthType.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.comboBoxAuthType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxAuthType.FormattingEnabled = true;
        this.comboBoxAuthType.Location = new global::System.Drawing.Point(62, 3);
        this.comboBoxAuthType.Name = StringLookup.fix(778211520);
        this.comboBoxAuthType.Size = new global::System.Drawing.Size(83, 20);
        this.comboBoxAuthType.TabIndex = 82;
        this.comboBoxAuthType.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxAuthType_SelectedIndexChanged);
        // 
        // CallServiceSettingsControl
        // 
        this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelMain);
        this.Name = StringLookup.fix(778211510);
        this.Size = new global::System.Drawing.Size(540, 750);
        this.Load += new global::System.EventHandler(this.CallServiceSettingsControl_Load);
        this.Validated += new global::System.EventHandler(this.CallServiceSettingsControl_Validated);
        this.panelMain.ResumeLayout(false);
        this.panelMain.PerformLayout();
        this.groupBasicCall.ResumeLayout(false);
        this.groupBasicCall.PerformLayout();
        this.groupSpecialCall.ResumeLayout(false);
        this.groupSpecialCall.PerformLayout();
        this.groupOtherAllow.ResumeLayout(false);
        this.tableOtherAllow.ResumeLayout(false);
        this.tableOtherAllow.PerformLayout();
        this.groupUser.ResumeLayout(false);
        this.groupUser.PerformLayout();
        this.groupPhoneShow.ResumeLayout(false);
        this.tableLeft.ResumeLayout(false);
        this.tableLeft.PerformLayout();
        this.groupAuth.ResumeLayout(false);
        this.tableAuth.ResumeLayout(false);
        this.tableAuth.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion

    private global::System.Windows.Forms.TableLayoutPanel panelMain;
    private global::System.Windows.Forms.Label labelAuthKey;
    private global::System.Windows.Forms.CheckBox checkBoxWhileCall;
    private global::System.Windows.Forms.ComboBox comboBoxAuthType;
    private global::BFDX.Windows.Forms.PasswordBox textBoxAuthKey;
    private global::System.Windows.Forms.Label labelAuthType;
    private global::System.Windows.Forms.CheckBox checkBoxUrgentCall;
    private global::System.Windows.Forms.CheckBox checkBoxOwnershipAllCall;
    private global::System.Windows.Forms.CheckBox checkBoxLocalAllCall;
    private global::System.Windows.Forms.CheckBox checkBoxBaseAllCall;
    private global::System.Windows.Forms.CheckBox checkBoxCustomizeAllCall;
    private global::System.Windows.Forms.CheckBox checkBoxBroadcastCall;
    private global::System.Windows.Forms.CheckBox checkBoxPriorityCall;
    private global::System.Windows.Forms.CheckBox checkBoxPreempted;
    private global::System.Windows.Forms.CheckBox checkBoxAreaCall;
    private global::System.Windows.Forms.CheckBox checkBoxPstn;
    private global::System.Windows.Forms.CheckBox checkBoxAuthentication;
    private global::System.Windows.Forms.CheckBox checkBoxOnlyGroupCall;
    private global::System.Windows.Forms.CheckBox checkBoxRespondCurrent;
    private global::System.Windows.Forms.CheckBox checkBoxLocalReceiveAllow;
    private global::System.Windows.Forms.CheckBox checkBoxGroupTeam;
    private global::System.Windows.Forms.CheckBox checkBoxPabx;
    private global::System.Windows.Forms.GroupBox groupBasicCall;
    private global::System.Windows.Forms.GroupBox groupSpecialCall;
    private global::System.Windows.Forms.GroupBox groupOtherAllow;
    private global::System.Windows.Forms.GroupBox groupUser;
    private global::System.Windows.Forms.CheckBox checkBoxAlarmAllow;
    private global::System.Windows.Forms.CheckBox checkBoxActiveAllow;
    private global::System.Windows.Forms.GroupBox groupPhoneShow;
    private global::System.Windows.Forms.CheckBox checkBoxKillAllow;
    private global::System.Windows.Forms.CheckBox checkBoxForwarding;
    private global::System.Windows.Forms.CheckBox checkBoxPosition;
    private global::System.Windows.Forms.CheckBox checkBoxInclusiveCall;
    private global::System.Windows.Forms.CheckBox checkBoxEnvironment;
    private global::System.Windows.Forms.CheckBox checkBoxAuthorization;
    private global::System.Windows.Forms.CheckBox checkBoxLoadingCancel;
    private global::System.Windows.Forms.CheckBox checkBoxOrderAllow;
    private global::System.Windows.Forms.CheckBox checkBoxProgramming;
    private global::System.Windows.Forms.GroupBox groupAuth;
    private global::System.Windows.Forms.TableLayoutPanel tableOtherAllow;
    private global::System.Windows.Forms.TableLayoutPanel tableLeft;
    private global::System.Windows.Forms.TableLayoutPanel tableAuth;
    private global::System.Windows.Forms.Label labelTitle;
    private global::System.Windows.Forms.CheckBox checkBoxPttAllow;
}

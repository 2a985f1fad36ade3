partial class MenuSettingsPanel2
{
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.numMenuTimeout = new BFDX.Windows.Forms.ExNumericUpDown();
            this.chkMain = new System.Windows.Forms.CheckBox();
            this.tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            this.lblDevice = new System.Windows.Forms.Label();
            this.chkDevice = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem1 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem3 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem4 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem5 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem6 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem7 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem8 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem9 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem10 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem11 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem12 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem13 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem14 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem15 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem16 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem17 = new System.Windows.Forms.CheckBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.chkChannel = new System.Windows.Forms.CheckBox();
            this.chkChannelItem1 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem3 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem4 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem5 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem6 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem7 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem8 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem9 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem10 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem11 = new System.Windows.Forms.CheckBox();
            this.lblGroupA = new System.Windows.Forms.Label();
            this.chkGroupA = new System.Windows.Forms.CheckBox();
            this.chkGroupAItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupAItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupAItem3 = new System.Windows.Forms.CheckBox();
            this.lblUi = new System.Windows.Forms.Label();
            this.chkUi = new System.Windows.Forms.CheckBox();
            this.chkUiItem1 = new System.Windows.Forms.CheckBox();
            this.chkUiItem2 = new System.Windows.Forms.CheckBox();
            this.chkUiItem3 = new System.Windows.Forms.CheckBox();
            this.chkUiItem4 = new System.Windows.Forms.CheckBox();
            this.chkUiItem5 = new System.Windows.Forms.CheckBox();
            this.chkUiItem6 = new System.Windows.Forms.CheckBox();
            this.chkUiItem7 = new System.Windows.Forms.CheckBox();
            this.lblGroupB = new System.Windows.Forms.Label();
            this.chkGroupB = new System.Windows.Forms.CheckBox();
            this.lblScan = new System.Windows.Forms.Label();
            this.chkScan = new System.Windows.Forms.CheckBox();
            this.chkScanItem1 = new System.Windows.Forms.CheckBox();
            this.chkScanItem2 = new System.Windows.Forms.CheckBox();
            this.lblRoam = new System.Windows.Forms.Label();
            this.chkRoam = new System.Windows.Forms.CheckBox();
            this.chkRoamItem1 = new System.Windows.Forms.CheckBox();
            this.chkRoamItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupC = new System.Windows.Forms.CheckBox();
            this.chkGroupCItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupCItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupCItem3 = new System.Windows.Forms.CheckBox();
            this.lblGroupC = new System.Windows.Forms.Label();
            this.chkGroupD = new System.Windows.Forms.CheckBox();
            this.chkGroupDItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupDItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupDItem3 = new System.Windows.Forms.CheckBox();
            this.chkGroupDItem4 = new System.Windows.Forms.CheckBox();
            this.chkGroupDItem5 = new System.Windows.Forms.CheckBox();
            this.chkGroupDItem6 = new System.Windows.Forms.CheckBox();
            this.chkGroupDItem7 = new System.Windows.Forms.CheckBox();
            this.lblGroupD = new System.Windows.Forms.Label();
            this.chkDeviceItem2 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem2 = new System.Windows.Forms.CheckBox();
            this.chkChannelItem12 = new System.Windows.Forms.CheckBox();
            this.chkDeviceItem18 = new System.Windows.Forms.CheckBox();
            this.chkUiItem8 = new System.Windows.Forms.CheckBox();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.lblAccessory = new System.Windows.Forms.Label();
            this.chkAccessory = new System.Windows.Forms.CheckBox();
            this.lblGps = new System.Windows.Forms.Label();
            this.chkGps = new System.Windows.Forms.CheckBox();
            this.chkGpsItem1 = new System.Windows.Forms.CheckBox();
            this.chkGpsItem2 = new System.Windows.Forms.CheckBox();
            this.chkGpsItem3 = new System.Windows.Forms.CheckBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.chkContact = new System.Windows.Forms.CheckBox();
            this.chkContactItem1 = new System.Windows.Forms.CheckBox();
            this.chkContactItem2 = new System.Windows.Forms.CheckBox();
            this.lblContactList = new System.Windows.Forms.Label();
            this.chkContactList = new System.Windows.Forms.CheckBox();
            this.chkContactListItem1 = new System.Windows.Forms.CheckBox();
            this.chkContactListItem2 = new System.Windows.Forms.CheckBox();
            this.chkContactListItem3 = new System.Windows.Forms.CheckBox();
            this.chkContactListItem4 = new System.Windows.Forms.CheckBox();
            this.chkContactListItem5 = new System.Windows.Forms.CheckBox();
            this.chkContactListItem6 = new System.Windows.Forms.CheckBox();
            this.lblDial = new System.Windows.Forms.Label();
            this.chkDial = new System.Windows.Forms.CheckBox();
            this.chkDialItem1 = new System.Windows.Forms.CheckBox();
            this.chkDialItem2 = new System.Windows.Forms.CheckBox();
            this.lblGroupE = new System.Windows.Forms.Label();
            this.chkGroupE = new System.Windows.Forms.CheckBox();
            this.chkGroupEItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupEItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupEItem3 = new System.Windows.Forms.CheckBox();
            this.chkGroupEItem4 = new System.Windows.Forms.CheckBox();
            this.chkGroupEItem5 = new System.Windows.Forms.CheckBox();
            this.lblGroupF = new System.Windows.Forms.Label();
            this.chkGroupF = new System.Windows.Forms.CheckBox();
            this.chkGroupFItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupFItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupFItem3 = new System.Windows.Forms.CheckBox();
            this.chkGroupFItem4 = new System.Windows.Forms.CheckBox();
            this.chkGroupFItem6 = new System.Windows.Forms.CheckBox();
            this.chkGroupFItem5 = new System.Windows.Forms.CheckBox();
            this.lblGroupG = new System.Windows.Forms.Label();
            this.chkGroupGItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupG = new System.Windows.Forms.CheckBox();
            this.chkGroupGItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupH = new System.Windows.Forms.CheckBox();
            this.chkGroupHItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupHItem2 = new System.Windows.Forms.CheckBox();
            this.chkGroupHItem3 = new System.Windows.Forms.CheckBox();
            this.lblGroupI = new System.Windows.Forms.Label();
            this.chkGroupI = new System.Windows.Forms.CheckBox();
            this.chkGroupIItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupEItem6 = new System.Windows.Forms.CheckBox();
            this.lblGroupContact = new System.Windows.Forms.Label();
            this.lblContactSub = new System.Windows.Forms.Label();
            this.chkGroupContactItem1 = new System.Windows.Forms.CheckBox();
            this.chkGroupContact = new System.Windows.Forms.CheckBox();
            this.chkContactItem3 = new System.Windows.Forms.CheckBox();
            this.chkContactItem4 = new System.Windows.Forms.CheckBox();
            this.lblSpacer4 = new System.Windows.Forms.Label();
            this.lblSpacer3 = new System.Windows.Forms.Label();
            this.lblBluetooth = new System.Windows.Forms.Label();
            this.chkBluetooth = new System.Windows.Forms.CheckBox();
            this.chkBluetoothItem1 = new System.Windows.Forms.CheckBox();
            this.chkBluetoothItem2 = new System.Windows.Forms.CheckBox();
            this.lblSpacer1 = new System.Windows.Forms.Label();
            this.lblSpacer2 = new System.Windows.Forms.Label();
            this.lblPatrol = new System.Windows.Forms.Label();
            this.chkPatrol = new System.Windows.Forms.CheckBox();
            this.chkPatrolItem1 = new System.Windows.Forms.CheckBox();
            this.chkPatrolItem2 = new System.Windows.Forms.CheckBox();
            this.lblGroupH = new System.Windows.Forms.Label();
            this.chkGroupEItem7 = new System.Windows.Forms.CheckBox();
            this.chkGroupEItem8 = new System.Windows.Forms.CheckBox();
            this.lblMenuTimeout = new System.Windows.Forms.Label();
            this.chkChannelItem13 = new System.Windows.Forms.CheckBox();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMenuTimeout)).BeginInit();
            this.tlpLeft.SuspendLayout();
            this.tlpRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 6;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Controls.Add(this.numMenuTimeout, 3, 1);
            this.tlpMain.Controls.Add(this.chkMain, 2, 2);
            this.tlpMain.Controls.Add(this.tlpLeft, 0, 3);
            this.tlpMain.Controls.Add(this.tlpRight, 3, 3);
            this.tlpMain.Controls.Add(this.lblMenuTimeout, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = StringLookup.fix(778195645);
            this.tlpMain.RowCount = 41;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 900F));
            this.tlpMain.Size = new System.Drawing.Size(670, 800);
            this.tlpMain.TabIndex = 2;
            this.tlpMain.Click += new System.EventHandler(this.HandleFocusMainPanel);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.tlpMain.SetColumnSpan(this.lblTitle, 6);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font(StringLookup.fix(778196146), 15.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = StringLookup.fix(778184210);
            this.lblTitle.Size = new System.Drawing.Size(670, 21);
            this.lblTitle.TabIndex = 58;
            this.lblTitle.Text = StringLookup.fix(778184698);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numMenuTimeout
            // 
            this.numMenuTimeout.Arithmetic = true;
            this.numMenuTimeout.Location = new System.Drawing.Point(338, 24);
            this.numMenuTimeout.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.numMenuTimeout.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numMenuTimeout.MaximumText = null;
            this.numMenuTimeout.MinimumText = null;
            this.numMenuTimeout.Name = StringLookup.fix(778184693);
            this.numMenuTimeout.Size = new System.Drawing.Size(100, 21);
            this.numMenuTimeout.TabIndex = 60;
            this.numMenuTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMenuTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleTimeoutKeyPress);
            // 
            // chkMain
            // 
            this.chkMain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkMain.AutoSize = true;
            this.chkMain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMain.Location = new System.Drawing.Point(282, 51);
            this.chkMain.Name = StringLookup.fix(778184658);
            this.chkMain.Size = new System.Drawing.Size(48, 16);
            this.chkMain.TabIndex = 61;
            this.chkMain.Text = StringLookup.fix(778184633);
            this.chkMain.UseVisualStyleBackColor = true;
            this.chkMain.CheckedChanged += new System.EventHandler(this.HandleMainToggleChanged);
            // 
            // tlpLeft
            // 
            this.tlpLeft.AutoSize = true;
            this.tlpLeft.ColumnCount = 4;
            this.tlpMain.SetColumnSpan(this.tlpLeft, 3);
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeft.Controls.Add(this.lblDevice, 1, 0);
            this.tlpLeft.Controls.Add(this.chkDevice, 1, 1);
            this.tlpLeft.Controls.Add(this.chkDeviceItem1, 1, 2);
            this.tlpLeft.Controls.Add(this.chkDeviceItem3, 1, 4);
            this.tlpLeft.Controls.Add(this.chkDeviceItem4, 1, 5);
            this.tlpLeft.Controls.Add(this.chkDeviceItem5, 1, 6);
            this.tlpLeft.Controls.Add(this.chkDeviceItem6, 1, 7);
            this.tlpLeft.Controls.Add(this.chkDeviceItem7, 1, 8);
            this.tlpLeft.Controls.Add(this.chkDeviceItem8, 1, 9);
            this.tlpLeft.Controls.Add(this.chkDeviceItem9, 1, 10);
            this.tlpLeft.Controls.Add(this.chkDeviceItem10, 1, 11);
            this.tlpLeft.Controls.Add(this.chkDeviceItem11, 1, 12);
            this.tlpLeft.Controls.Add(this.chkDeviceItem12, 1, 13);
            this.tlpLeft.Controls.Add(this.chkDeviceItem13, 1, 14);
            this.tlpLeft.Controls.Add(this.chkDeviceItem14, 1, 15);
            this.tlpLeft.Controls.Add(this.chkDeviceItem15, 1, 16);
            this.tlpLeft.Controls.Add(this.chkDeviceItem16, 1, 17);
            this.tlpLeft.Controls.Add(this.chkDeviceItem17, 1, 18);
            this.tlpLeft.Controls.Add(this.lblChannel, 1, 21);
            this.tlpLeft.Controls.Add(this.chkChannel, 1, 22);
            this.tlpLeft.Controls.Add(this.chkChannelItem1, 1, 23);
            this.tlpLeft.Controls.Add(this.chkChannelItem3, 1, 25);
            this.tlpLeft.Controls.Add(this.chkChannelItem4, 1, 26);
            this.tlpLeft.Controls.Add(this.chkChannelItem5, 1, 27);
            this.tlpLeft.Controls.Add(this.chkChannelItem6, 1, 28);
            this.tlpLeft.Controls.Add(this.chkChannelItem7, 1, 29);
            this.tlpLeft.Controls.Add(this.chkChannelItem8, 1, 30);
            this.tlpLeft.Controls.Add(this.chkChannelItem9, 1, 31);
            this.tlpLeft.Controls.Add(this.chkChannelItem10, 1, 32);
            this.tlpLeft.Controls.Add(this.chkChannelItem11, 1, 33);
            this.tlpLeft.Controls.Add(this.lblGroupA, 1, 37);
            this.tlpLeft.Controls.Add(this.chkGroupA, 1, 38);
            this.tlpLeft.Controls.Add(this.chkGroupAItem1, 1, 39);
            this.tlpLeft.Controls.Add(this.chkGroupAItem2, 1, 40);
            this.tlpLeft.Controls.Add(this.chkGroupAItem3, 1, 41);
            this.tlpLeft.Controls.Add(this.lblUi, 1, 43);
            this.tlpLeft.Controls.Add(this.chkUi, 1, 44);
            this.tlpLeft.Controls.Add(this.chkUiItem1, 1, 45);
            this.tlpLeft.Controls.Add(this.chkUiItem2, 1, 46);
            this.tlpLeft.Controls.Add(this.chkUiItem3, 1, 47);
            this.tlpLeft.Controls.Add(this.chkUiItem4, 1, 48);
            this.tlpLeft.Controls.Add(this.chkUiItem5, 1, 49);
            this.tlpLeft.Controls.Add(this.chkUiItem6, 1, 50);
            this.tlpLeft.Controls.Add(this.chkUiItem7, 1, 51);
            this.tlpLeft.Controls.Add(this.lblGroupB, 1, 54);
            this.tlpLeft.Controls.Add(this.chkGroupB, 1, 55);
            this.tlpLeft.Controls.Add(this.lblScan, 1, 57);
            this.tlpLeft.Controls.Add(this.chkScan, 1, 58);
            this.tlpLeft.Controls.Add(this.chkScanItem1, 1, 59);
            this.tlpLeft.Controls.Add(this.chkScanItem2, 1, 60);
            this.tlpLeft.Controls.Add(this.lblRoam, 1, 62);
            this.tlpLeft.Controls.Add(this.chkRoam, 1, 63);
            this.tlpLeft.Controls.Add(this.chkRoamItem1, 1, 64);
            this.tlpLeft.Controls.Add(this.chkRoamItem2, 1, 65);
            this.tlpLeft.Controls.Add(this.chkGroupC, 1, 68);
            this.tlpLeft.Controls.Add(this.chkGroupCItem1, 1, 69);
            this.tlpLeft.Controls.Add(this.chkGroupCItem2, 1, 70);
            this.tlpLeft.Controls.Add(this.chkGroupCItem3, 1, 71);
            this.tlpLeft.Controls.Add(this.lblGroupC, 1, 67);
            this.tlpLeft.Controls.Add(this.chkGroupD, 1, 74);
            this.tlpLeft.Controls.Add(this.chkGroupDItem1, 1, 75);
            this.tlpLeft.Controls.Add(this.chkGroupDItem2, 1, 76);
            this.tlpLeft.Controls.Add(this.chkGroupDItem3, 1, 77);
            this.tlpLeft.Controls.Add(this.chkGroupDItem4, 1, 78);
            this.tlpLeft.Controls.Add(this.chkGroupDItem5, 1, 79);
            this.tlpLeft.Controls.Add(this.chkGroupDItem6, 1, 80);
            this.tlpLeft.Controls.Add(this.chkGroupDItem7, 1, 81);
            this.tlpLeft.Controls.Add(this.lblGroupD, 1, 73);
            this.tlpLeft.Controls.Add(this.chkDeviceItem2, 1, 3);
            this.tlpLeft.Controls.Add(this.chkChannelItem2, 1, 24);
            this.tlpLeft.Controls.Add(this.chkChannelItem12, 1, 34);
            this.tlpLeft.Controls.Add(this.chkDeviceItem18, 1, 19);
            this.tlpLeft.Controls.Add(this.chkUiItem8, 1, 52);
            this.tlpLeft.Controls.Add(this.chkChannelItem13, 1, 35);
            this.tlpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeft.Location = new System.Drawing.Point(3, 73);
            this.tlpLeft.Name = StringLookup.fix(778204615);
            this.tlpLeft.RowCount = 84;
            this.tlpMain.SetRowSpan(this.tlpLeft, 38);
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeft.Size = new System.Drawing.Size(327, 1634);
            this.tlpLeft.TabIndex = 62;
            this.tlpLeft.Click += new System.EventHandler(this.HandleFocusMainPanel);
            // 
            // lblDevice
            // 
            this.lblDevice.BackColor = System.Drawing.Color.Silver;
            this.tlpLeft.SetColumnSpan(this.lblDevice, 2);
            this.lblDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDevice.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblDevice.Location = new System.Drawing.Point(68, 0);
            this.lblDevice.Name = StringLookup.fix(778184628);
            this.lblDevice.Size = new System.Drawing.Size(222, 20);
            this.lblDevice.TabIndex = 76;
            this.lblDevice.Text = StringLookup.fix(778184600);
            this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkDevice
            // 
            this.chkDevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDevice.AutoSize = true;
            this.chkDevice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDevice.Location = new System.Drawing.Point(104, 23);
            this.chkDevice.Name = StringLookup.fix(778184599);
            this.chkDevice.Size = new System.Drawing.Size(72, 16);
            this.chkDevice.TabIndex = 77;
            this.chkDevice.Text = StringLookup.fix(778184560);
            this.chkDevice.UseVisualStyleBackColor = true;
            this.chkDevice.CheckedChanged += new System.EventHandler(this.HandleDeviceGroupToggled);
            // 
            // chkDeviceItem1
            // 
            this.chkDeviceItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem1.AutoSize = true;
            this.chkDeviceItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem1.Location = new System.Drawing.Point(128, 45);
            this.chkDeviceItem1.Name = StringLookup.fix(778184547);
            this.chkDeviceItem1.Size = new System.Drawing.Size(48, 16);
            this.chkDeviceItem1.TabIndex = 78;
            this.chkDeviceItem1.Text = StringLookup.fix(778184514);
            this.chkDeviceItem1.UseVisualStyleBackColor = true;
            this.chkDeviceItem1.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem3
            // 
            this.chkDeviceItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem3.AutoSize = true;
            this.chkDeviceItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem3.Location = new System.Drawing.Point(98, 89);
            this.chkDeviceItem3.Name = StringLookup.fix(778184505);
            this.chkDeviceItem3.Size = new System.Drawing.Size(78, 16);
            this.chkDeviceItem3.TabIndex = 79;
            this.chkDeviceItem3.Text = StringLookup.fix(778184480);
            this.chkDeviceItem3.UseVisualStyleBackColor = true;
            this.chkDeviceItem3.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem4
            // 
            this.chkDeviceItem4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem4.AutoSize = true;
            this.chkDeviceItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem4.Location = new System.Drawing.Point(116, 111);
            this.chkDeviceItem4.Name = StringLookup.fix(778184471);
            this.chkDeviceItem4.Size = new System.Drawing.Size(60, 16);
            this.chkDeviceItem4.TabIndex = 80;
            this.chkDeviceItem4.Text = StringLookup.fix(778182896);
            this.chkDeviceItem4.UseVisualStyleBackColor = true;
            this.chkDeviceItem4.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem5
            // 
            this.chkDeviceItem5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem5.AutoSize = true;
            this.chkDeviceItem5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem5.Location = new System.Drawing.Point(116, 133);
            this.chkDeviceItem5.Name = StringLookup.fix(778182893);
            this.chkDeviceItem5.Size = new System.Drawing.Size(60, 16);
            this.chkDeviceItem5.TabIndex = 81;
            this.chkDeviceItem5.Text = StringLookup.fix(778182862);
            this.chkDeviceItem5.UseVisualStyleBackColor = true;
            this.chkDeviceItem5.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem6
            // 
            this.chkDeviceItem6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem6.AutoSize = true;
            this.chkDeviceItem6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem6.Location = new System.Drawing.Point(116, 155);
            this.chkDeviceItem6.Name = StringLookup.fix(778182843);
            this.chkDeviceItem6.Size = new System.Drawing.Size(60, 16);
            this.chkDeviceItem6.TabIndex = 82;
            this.chkDeviceItem6.Text = StringLookup.fix(778182821);
            this.chkDeviceItem6.UseVisualStyleBackColor = true;
            this.chkDeviceItem6.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem7
            // 
            this.chkDeviceItem7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem7.AutoSize = true;
            this.chkDeviceItem7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem7.Location = new System.Drawing.Point(128, 177);
            this.chkDeviceItem7.Name = StringLookup.fix(778182806);
            this.chkDeviceItem7.Size = new System.Drawing.Size(48, 16);
            this.chkDeviceItem7.TabIndex = 83;
            this.chkDeviceItem7.Text = StringLookup.fix(778182783);
            this.chkDeviceItem7.UseVisualStyleBackColor = true;
            this.chkDeviceItem7.Visible = false;
            this.chkDeviceItem7.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem8
            // 
            this.chkDeviceItem8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem8.AutoSize = true;
            this.chkDeviceItem8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem8.Location = new System.Drawing.Point(104, 199);
            this.chkDeviceItem8.Name = StringLookup.fix(778182762);
            this.chkDeviceItem8.Size = new System.Drawing.Size(72, 16);
            this.chkDeviceItem8.TabIndex = 84;
            this.chkDeviceItem8.Text = StringLookup.fix(778182736);
            this.chkDeviceItem8.UseVisualStyleBackColor = true;
            this.chkDeviceItem8.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem9
            // 
            this.chkDeviceItem9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem9.AutoSize = true;
            this.chkDeviceItem9.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem9.Location = new System.Drawing.Point(104, 221);
            this.chkDeviceItem9.Name = StringLookup.fix(778182723);
            this.chkDeviceItem9.Size = new System.Drawing.Size(72, 16);
            this.chkDeviceItem9.TabIndex = 85;
            this.chkDeviceItem9.Text = StringLookup.fix(778182700);
            this.chkDeviceItem9.UseVisualStyleBackColor = true;
            this.chkDeviceItem9.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem10
            // 
            this.chkDeviceItem10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem10.AutoSize = true;
            this.chkDeviceItem10.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem10.Location = new System.Drawing.Point(104, 243);
            this.chkDeviceItem10.Name = StringLookup.fix(778182687);
            this.chkDeviceItem10.Size = new System.Drawing.Size(72, 16);
            this.chkDeviceItem10.TabIndex = 86;
            this.chkDeviceItem10.Text = StringLookup.fix(778183161);
            this.chkDeviceItem10.UseVisualStyleBackColor = true;
            this.chkDeviceItem10.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem11
            // 
            this.chkDeviceItem11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem11.AutoSize = true;
            this.chkDeviceItem11.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem11.Location = new System.Drawing.Point(104, 265);
            this.chkDeviceItem11.Name = StringLookup.fix(778183144);
            this.chkDeviceItem11.Size = new System.Drawing.Size(72, 16);
            this.chkDeviceItem11.TabIndex = 87;
            this.chkDeviceItem11.Text = StringLookup.fix(778189374);
            this.chkDeviceItem11.UseVisualStyleBackColor = true;
            this.chkDeviceItem11.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem12
            // 
            this.chkDeviceItem12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem12.AutoSize = true;
            this.chkDeviceItem12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem12.Location = new System.Drawing.Point(104, 287);
            this.chkDeviceItem12.Name = StringLookup.fix(778183125);
            this.chkDeviceItem12.Size = new System.Drawing.Size(72, 16);
            this.chkDeviceItem12.TabIndex = 156;
            this.chkDeviceItem12.Text = StringLookup.fix(778183095);
            this.chkDeviceItem12.UseVisualStyleBackColor = true;
            this.chkDeviceItem12.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem13
            // 
            this.chkDeviceItem13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem13.AutoSize = true;
            this.chkDeviceItem13.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem13.Location = new System.Drawing.Point(80, 309);
            this.chkDeviceItem13.Name = StringLookup.fix(778183078);
            this.chkDeviceItem13.Size = new System.Drawing.Size(96, 16);
            this.chkDeviceItem13.TabIndex = 159;
            this.chkDeviceItem13.Text = StringLookup.fix(778183041);
            this.chkDeviceItem13.UseVisualStyleBackColor = true;
            this.chkDeviceItem13.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem14
            // 
            this.chkDeviceItem14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem14.AutoSize = true;
            this.chkDeviceItem14.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem14.Location = new System.Drawing.Point(128, 331);
            this.chkDeviceItem14.Name = StringLookup.fix(778183028);
            this.chkDeviceItem14.Size = new System.Drawing.Size(48, 16);
            this.chkDeviceItem14.TabIndex = 157;
            this.chkDeviceItem14.Text = StringLookup.fix(778182998);
            this.chkDeviceItem14.UseVisualStyleBackColor = true;
            this.chkDeviceItem14.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem15
            // 
            this.chkDeviceItem15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem15.AutoSize = true;
            this.chkDeviceItem15.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem15.Location = new System.Drawing.Point(104, 353);
            this.chkDeviceItem15.Name = StringLookup.fix(778182989);
            this.chkDeviceItem15.Size = new System.Drawing.Size(72, 16);
            this.chkDeviceItem15.TabIndex = 158;
            this.chkDeviceItem15.Text = StringLookup.fix(778182957);
            this.chkDeviceItem15.UseVisualStyleBackColor = true;
            this.chkDeviceItem15.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem16
            // 
            this.chkDeviceItem16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem16.AutoSize = true;
            this.chkDeviceItem16.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem16.Location = new System.Drawing.Point(128, 375);
            this.chkDeviceItem16.Name = StringLookup.fix(778182940);
            this.chkDeviceItem16.Size = new System.Drawing.Size(48, 16);
            this.chkDeviceItem16.TabIndex = 154;
            this.chkDeviceItem16.Text = StringLookup.fix(778183416);
            this.chkDeviceItem16.UseVisualStyleBackColor = true;
            this.chkDeviceItem16.Visible = false;
            this.chkDeviceItem16.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkDeviceItem17
            // 
            this.chkDeviceItem17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem17.AutoSize = true;
            this.chkDeviceItem17.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem17.Location = new System.Drawing.Point(128, 397);
            this.chkDeviceItem17.Name = StringLookup.fix(778183415);
            this.chkDeviceItem17.Size = new System.Drawing.Size(48, 16);
            this.chkDeviceItem17.TabIndex = 155;
            this.chkDeviceItem17.Text = StringLookup.fix(778183388);
            this.chkDeviceItem17.UseVisualStyleBackColor = true;
            this.chkDeviceItem17.Visible = false;
            this.chkDeviceItem17.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.BackColor = System.Drawing.Color.Silver;
            this.tlpLeft.SetColumnSpan(this.lblChannel, 2);
            this.lblChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChannel.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblChannel.Location = new System.Drawing.Point(68, 458);
            this.lblChannel.Name = StringLookup.fix(778187940);
            this.lblChannel.Size = new System.Drawing.Size(222, 19);
            this.lblChannel.TabIndex = 160;
            this.lblChannel.Text = StringLookup.fix(778195579);
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkChannel
            // 
            this.chkChannel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannel.AutoSize = true;
            this.chkChannel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannel.Location = new System.Drawing.Point(104, 480);
            this.chkChannel.Name = StringLookup.fix(778183371);
            this.chkChannel.Size = new System.Drawing.Size(72, 16);
            this.chkChannel.TabIndex = 161;
            this.chkChannel.Text = StringLookup.fix(778183349);
            this.chkChannel.UseVisualStyleBackColor = true;
            this.chkChannel.CheckedChanged += new System.EventHandler(this.HandleChannelGroupToggled);
            // 
            // chkChannelItem1
            // 
            this.chkChannelItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem1.AutoSize = true;
            this.chkChannelItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem1.Location = new System.Drawing.Point(104, 502);
            this.chkChannelItem1.Name = StringLookup.fix(778183332);
            this.chkChannelItem1.Size = new System.Drawing.Size(72, 16);
            this.chkChannelItem1.TabIndex = 162;
            this.chkChannelItem1.Text = StringLookup.fix(778183303);
            this.chkChannelItem1.UseVisualStyleBackColor = true;
            this.chkChannelItem1.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem3
            // 
            this.chkChannelItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem3.AutoSize = true;
            this.chkChannelItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem3.Location = new System.Drawing.Point(104, 546);
            this.chkChannelItem3.Name = StringLookup.fix(778183286);
            this.chkChannelItem3.Size = new System.Drawing.Size(72, 16);
            this.chkChannelItem3.TabIndex = 163;
            this.chkChannelItem3.Text = StringLookup.fix(778183257);
            this.chkChannelItem3.UseVisualStyleBackColor = true;
            this.chkChannelItem3.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem4
            // 
            this.chkChannelItem4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem4.AutoSize = true;
            this.chkChannelItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem4.Location = new System.Drawing.Point(104, 568);
            this.chkChannelItem4.Name = StringLookup.fix(778183240);
            this.chkChannelItem4.Size = new System.Drawing.Size(72, 16);
            this.chkChannelItem4.TabIndex = 164;
            this.chkChannelItem4.Text = StringLookup.fix(778183223);
            this.chkChannelItem4.UseVisualStyleBackColor = true;
            this.chkChannelItem4.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem5
            // 
            this.chkChannelItem5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem5.AutoSize = true;
            this.chkChannelItem5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem5.Location = new System.Drawing.Point(104, 590);
            this.chkChannelItem5.Name = StringLookup.fix(778183206);
            this.chkChannelItem5.Size = new System.Drawing.Size(72, 16);
            this.chkChannelItem5.TabIndex = 165;
            this.chkChannelItem5.Text = StringLookup.fix(778183181);
            this.chkChannelItem5.UseVisualStyleBackColor = true;
            this.chkChannelItem5.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem6
            // 
            this.chkChannelItem6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem6.AutoSize = true;
            this.chkChannelItem6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem6.Location = new System.Drawing.Point(116, 612);
            this.chkChannelItem6.Name = StringLookup.fix(778183676);
            this.chkChannelItem6.Size = new System.Drawing.Size(60, 16);
            this.chkChannelItem6.TabIndex = 167;
            this.chkChannelItem6.Text = StringLookup.fix(778183647);
            this.chkChannelItem6.UseVisualStyleBackColor = true;
            this.chkChannelItem6.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem7
            // 
            this.chkChannelItem7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem7.AutoSize = true;
            this.chkChannelItem7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem7.Location = new System.Drawing.Point(116, 634);
            this.chkChannelItem7.Name = StringLookup.fix(778183624);
            this.chkChannelItem7.Size = new System.Drawing.Size(60, 16);
            this.chkChannelItem7.TabIndex = 168;
            this.chkChannelItem7.Text = StringLookup.fix(778183605);
            this.chkChannelItem7.UseVisualStyleBackColor = true;
            this.chkChannelItem7.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem8
            // 
            this.chkChannelItem8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem8.AutoSize = true;
            this.chkChannelItem8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem8.Location = new System.Drawing.Point(104, 656);
            this.chkChannelItem8.Name = StringLookup.fix(778183590);
            this.chkChannelItem8.Size = new System.Drawing.Size(72, 16);
            this.chkChannelItem8.TabIndex = 169;
            this.chkChannelItem8.Text = StringLookup.fix(778183552);
            this.chkChannelItem8.UseVisualStyleBackColor = true;
            this.chkChannelItem8.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem9
            // 
            this.chkChannelItem9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem9.AutoSize = true;
            this.chkChannelItem9.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem9.Location = new System.Drawing.Point(92, 678);
            this.chkChannelItem9.Name = StringLookup.fix(778183539);
            this.chkChannelItem9.Size = new System.Drawing.Size(84, 16);
            this.chkChannelItem9.TabIndex = 170;
            this.chkChannelItem9.Text = StringLookup.fix(778183516);
            this.chkChannelItem9.UseVisualStyleBackColor = true;
            this.chkChannelItem9.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem10
            // 
            this.chkChannelItem10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem10.AutoSize = true;
            this.chkChannelItem10.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem10.Location = new System.Drawing.Point(92, 700);
            this.chkChannelItem10.Name = StringLookup.fix(778183501);
            this.chkChannelItem10.Size = new System.Drawing.Size(84, 16);
            this.chkChannelItem10.TabIndex = 171;
            this.chkChannelItem10.Text = StringLookup.fix(778183468);
            this.chkChannelItem10.UseVisualStyleBackColor = true;
            this.chkChannelItem10.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem11
            // 
            this.chkChannelItem11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChannelItem11.AutoSize = true;
            this.chkChannelItem11.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem11.Location = new System.Drawing.Point(128, 722);
            this.chkChannelItem11.Name = StringLookup.fix(778183453);
            this.chkChannelItem11.Size = new System.Drawing.Size(48, 16);
            this.chkChannelItem11.TabIndex = 166;
            this.chkChannelItem11.Text = StringLookup.fix(778231033);
            this.chkChannelItem11.UseVisualStyleBackColor = true;
            this.chkChannelItem11.Visible = false;
            this.chkChannelItem11.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // lblGroupA
            // 
            this.lblGroupA.AutoSize = true;
            this.lblGroupA.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpLeft.SetColumnSpan(this.lblGroupA, 2);
            this.lblGroupA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupA.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblGroupA.Location = new System.Drawing.Point(68, 805);
            this.lblGroupA.Name = StringLookup.fix(778231028);
            this.lblGroupA.Size = new System.Drawing.Size(222, 16);
            this.lblGroupA.TabIndex = 172;
            this.lblGroupA.Text = StringLookup.fix(778204520);
            this.lblGroupA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGroupA
            // 
            this.chkGroupA.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupA.AutoSize = true;
            this.chkGroupA.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupA.Location = new System.Drawing.Point(128, 824);
            this.chkGroupA.Name = StringLookup.fix(778231002);
            this.chkGroupA.Size = new System.Drawing.Size(48, 16);
            this.chkGroupA.TabIndex = 173;
            this.chkGroupA.Text = StringLookup.fix(778204520);
            this.chkGroupA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupA.UseVisualStyleBackColor = true;
            this.chkGroupA.CheckedChanged += new System.EventHandler(this.HandleGroupAToggled);
            // 
            // chkGroupAItem1
            // 
            this.chkGroupAItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupAItem1.AutoSize = true;
            this.chkGroupAItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupAItem1.Location = new System.Drawing.Point(104, 846);
            this.chkGroupAItem1.Name = StringLookup.fix(778230977);
            this.chkGroupAItem1.Size = new System.Drawing.Size(72, 16);
            this.chkGroupAItem1.TabIndex = 174;
            this.chkGroupAItem1.Text = StringLookup.fix(778230950);
            this.chkGroupAItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupAItem1.UseVisualStyleBackColor = true;
            this.chkGroupAItem1.CheckedChanged += new System.EventHandler(this.HandleGroupAItemChanged);
            // 
            // chkGroupAItem2
            // 
            this.chkGroupAItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupAItem2.AutoSize = true;
            this.chkGroupAItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupAItem2.Location = new System.Drawing.Point(104, 868);
            this.chkGroupAItem2.Name = StringLookup.fix(778230929);
            this.chkGroupAItem2.Size = new System.Drawing.Size(72, 16);
            this.chkGroupAItem2.TabIndex = 175;
            this.chkGroupAItem2.Text = StringLookup.fix(778230899);
            this.chkGroupAItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupAItem2.UseVisualStyleBackColor = true;
            this.chkGroupAItem2.CheckedChanged += new System.EventHandler(this.HandleGroupAItemChanged);
            // 
            // chkGroupAItem3
            // 
            this.chkGroupAItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupAItem3.AutoSize = true;
            this.chkGroupAItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupAItem3.Location = new System.Drawing.Point(104, 890);
            this.chkGroupAItem3.Name = StringLookup.fix(778230882);
            this.chkGroupAItem3.Size = new System.Drawing.Size(72, 16);
            this.chkGroupAItem3.TabIndex = 176;
            this.chkGroupAItem3.Text = StringLookup.fix(778230848);
            this.chkGroupAItem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupAItem3.UseVisualStyleBackColor = true;
            this.chkGroupAItem3.CheckedChanged += new System.EventHandler(this.HandleGroupAItemChanged);
            // 
            // lblUi
            // 
            this.lblUi.AutoSize = true;
            this.lblUi.BackColor = System.Drawing.Color.Silver;
            this.tlpLeft.SetColumnSpan(this.lblUi, 2);
            this.lblUi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUi.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblUi.Location = new System.Drawing.Point(68, 929);
            this.lblUi.Name = StringLookup.fix(778230835);
            this.lblUi.Size = new System.Drawing.Size(222, 19);
            this.lblUi.TabIndex = 177;
            this.lblUi.Text = StringLookup.fix(778199993);
            this.lblUi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkUi
            // 
            this.chkUi.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUi.AutoSize = true;
            this.chkUi.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUi.Location = new System.Drawing.Point(104, 951);
            this.chkUi.Name = StringLookup.fix(778230820);
            this.chkUi.Size = new System.Drawing.Size(72, 16);
            this.chkUi.TabIndex = 178;
            this.chkUi.Text = StringLookup.fix(778199993);
            this.chkUi.UseVisualStyleBackColor = true;
            this.chkUi.CheckedChanged += new System.EventHandler(this.HandleUiGroupToggled);
            // 
            // chkUiItem1
            // 
            this.chkUiItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem1.AutoSize = true;
            this.chkUiItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem1.Location = new System.Drawing.Point(104, 973);
            this.chkUiItem1.Name = StringLookup.fix(778230790);
            this.chkUiItem1.Size = new System.Drawing.Size(72, 16);
            this.chkUiItem1.TabIndex = 180;
            this.chkUiItem1.Text = StringLookup.fix(778231277);
            this.chkUiItem1.UseVisualStyleBackColor = true;
            this.chkUiItem1.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // chkUiItem2
            // 
            this.chkUiItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem2.AutoSize = true;
            this.chkUiItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem2.Location = new System.Drawing.Point(104, 995);
            this.chkUiItem2.Name = StringLookup.fix(778231260);
            this.chkUiItem2.Size = new System.Drawing.Size(72, 16);
            this.chkUiItem2.TabIndex = 181;
            this.chkUiItem2.Text = StringLookup.fix(778231225);
            this.chkUiItem2.UseVisualStyleBackColor = true;
            this.chkUiItem2.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // chkUiItem3
            // 
            this.chkUiItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem3.AutoSize = true;
            this.chkUiItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem3.Location = new System.Drawing.Point(104, 1017);
            this.chkUiItem3.Name = StringLookup.fix(778231208);
            this.chkUiItem3.Size = new System.Drawing.Size(72, 16);
            this.chkUiItem3.TabIndex = 182;
            this.chkUiItem3.Text = StringLookup.fix(778231189);
            this.chkUiItem3.UseVisualStyleBackColor = true;
            this.chkUiItem3.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // chkUiItem4
            // 
            this.chkUiItem4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem4.AutoSize = true;
            this.chkUiItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem4.Location = new System.Drawing.Point(116, 1039);
            this.chkUiItem4.Name = StringLookup.fix(778231172);
            this.chkUiItem4.Size = new System.Drawing.Size(60, 16);
            this.chkUiItem4.TabIndex = 183;
            this.chkUiItem4.Text = StringLookup.fix(778231137);
            this.chkUiItem4.UseVisualStyleBackColor = true;
            this.chkUiItem4.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // chkUiItem5
            // 
            this.chkUiItem5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem5.AutoSize = true;
            this.chkUiItem5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem5.Location = new System.Drawing.Point(104, 1061);
            this.chkUiItem5.Name = StringLookup.fix(778231120);
            this.chkUiItem5.Size = new System.Drawing.Size(72, 16);
            this.chkUiItem5.TabIndex = 185;
            this.chkUiItem5.Text = StringLookup.fix(778231101);
            this.chkUiItem5.UseVisualStyleBackColor = true;
            this.chkUiItem5.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // chkUiItem6
            // 
            this.chkUiItem6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem6.AutoSize = true;
            this.chkUiItem6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem6.Location = new System.Drawing.Point(104, 1083);
            this.chkUiItem6.Name = StringLookup.fix(778231084);
            this.chkUiItem6.Size = new System.Drawing.Size(72, 16);
            this.chkUiItem6.TabIndex = 179;
            this.chkUiItem6.Text = StringLookup.fix(778231053);
            this.chkUiItem6.UseVisualStyleBackColor = true;
            this.chkUiItem6.Visible = false;
            this.chkUiItem6.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // chkUiItem7
            // 
            this.chkUiItem7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem7.AutoSize = true;
            this.chkUiItem7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem7.Location = new System.Drawing.Point(116, 1105);
            this.chkUiItem7.Name = StringLookup.fix(778231548);
            this.chkUiItem7.Size = new System.Drawing.Size(60, 16);
            this.chkUiItem7.TabIndex = 184;
            this.chkUiItem7.Text = StringLookup.fix(778231513);
            this.chkUiItem7.UseVisualStyleBackColor = true;
            this.chkUiItem7.Visible = false;
            this.chkUiItem7.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // lblGroupB
            // 
            this.lblGroupB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupB.AutoSize = true;
            this.lblGroupB.BackColor = System.Drawing.Color.Silver;
            this.tlpLeft.SetColumnSpan(this.lblGroupB, 2);
            this.lblGroupB.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblGroupB.Location = new System.Drawing.Point(68, 1166);
            this.lblGroupB.Name = StringLookup.fix(778187966);
            this.lblGroupB.Size = new System.Drawing.Size(222, 19);
            this.lblGroupB.TabIndex = 187;
            this.lblGroupB.Text = StringLookup.fix(778187945);
            this.lblGroupB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGroupB
            // 
            this.chkGroupB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupB.AutoSize = true;
            this.chkGroupB.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupB.Location = new System.Drawing.Point(128, 1188);
            this.chkGroupB.Name = StringLookup.fix(778231496);
            this.chkGroupB.Size = new System.Drawing.Size(48, 16);
            this.chkGroupB.TabIndex = 186;
            this.chkGroupB.Text = StringLookup.fix(778187945);
            this.chkGroupB.UseVisualStyleBackColor = true;
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = true;
            this.lblScan.BackColor = System.Drawing.Color.Silver;
            this.tlpLeft.SetColumnSpan(this.lblScan, 2);
            this.lblScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScan.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblScan.Location = new System.Drawing.Point(68, 1227);
            this.lblScan.Name = StringLookup.fix(778231472);
            this.lblScan.Size = new System.Drawing.Size(222, 19);
            this.lblScan.TabIndex = 191;
            this.lblScan.Text = StringLookup.fix(778231459);
            this.lblScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkScan
            // 
            this.chkScan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkScan.AutoSize = true;
            this.chkScan.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkScan.Location = new System.Drawing.Point(128, 1249);
            this.chkScan.Name = StringLookup.fix(778231454);
            this.chkScan.Size = new System.Drawing.Size(48, 16);
            this.chkScan.TabIndex = 190;
            this.chkScan.Text = StringLookup.fix(778231459);
            this.chkScan.UseVisualStyleBackColor = true;
            this.chkScan.CheckedChanged += new System.EventHandler(this.HandleScanToggled);
            // 
            // chkScanItem1
            // 
            this.chkScanItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkScanItem1.AutoSize = true;
            this.chkScanItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkScanItem1.Location = new System.Drawing.Point(104, 1271);
            this.chkScanItem1.Name = StringLookup.fix(778231430);
            this.chkScanItem1.Size = new System.Drawing.Size(72, 16);
            this.chkScanItem1.TabIndex = 189;
            this.chkScanItem1.Text = StringLookup.fix(778231392);
            this.chkScanItem1.UseVisualStyleBackColor = true;
            this.chkScanItem1.CheckedChanged += new System.EventHandler(this.HandleScanItemChanged);
            // 
            // chkScanItem2
            // 
            this.chkScanItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkScanItem2.AutoSize = true;
            this.chkScanItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkScanItem2.Location = new System.Drawing.Point(104, 1293);
            this.chkScanItem2.Name = StringLookup.fix(778231379);
            this.chkScanItem2.Size = new System.Drawing.Size(72, 16);
            this.chkScanItem2.TabIndex = 192;
            this.chkScanItem2.Text = StringLookup.fix(778231359);
            this.chkScanItem2.UseVisualStyleBackColor = true;
            this.chkScanItem2.CheckedChanged += new System.EventHandler(this.HandleScanItemChanged);
            // 
            // lblRoam
            // 
            this.lblRoam.AutoSize = true;
            this.lblRoam.BackColor = System.Drawing.Color.Silver;
            this.tlpLeft.SetColumnSpan(this.lblRoam, 2);
            this.lblRoam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRoam.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblRoam.Location = new System.Drawing.Point(68, 1332);
            this.lblRoam.Name = StringLookup.fix(778231342);
            this.lblRoam.Size = new System.Drawing.Size(222, 19);
            this.lblRoam.TabIndex = 193;
            this.lblRoam.Text = StringLookup.fix(778231321);
            this.lblRoam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkRoam
            // 
            this.chkRoam.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkRoam.AutoSize = true;
            this.chkRoam.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRoam.Location = new System.Drawing.Point(128, 1354);
            this.chkRoam.Name = StringLookup.fix(778231316);
            this.chkRoam.Size = new System.Drawing.Size(48, 16);
            this.chkRoam.TabIndex = 196;
            this.chkRoam.Text = StringLookup.fix(778231321);
            this.chkRoam.UseVisualStyleBackColor = true;
            this.chkRoam.CheckedChanged += new System.EventHandler(this.HandleRoamToggled);
            // 
            // chkRoamItem1
            // 
            this.chkRoamItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkRoamItem1.AutoSize = true;
            this.chkRoamItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRoamItem1.Location = new System.Drawing.Point(104, 1376);
            this.chkRoamItem1.Name = StringLookup.fix(778231804);
            this.chkRoamItem1.Size = new System.Drawing.Size(72, 16);
            this.chkRoamItem1.TabIndex = 194;
            this.chkRoamItem1.Text = StringLookup.fix(778231768);
            this.chkRoamItem1.UseVisualStyleBackColor = true;
            this.chkRoamItem1.CheckedChanged += new System.EventHandler(this.HandleRoamItemChanged);
            // 
            // chkRoamItem2
            // 
            this.chkRoamItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkRoamItem2.AutoSize = true;
            this.chkRoamItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRoamItem2.Location = new System.Drawing.Point(80, 1398);
            this.chkRoamItem2.Name = StringLookup.fix(778231755);
            this.chkRoamItem2.Size = new System.Drawing.Size(96, 16);
            this.chkRoamItem2.TabIndex = 195;
            this.chkRoamItem2.Text = StringLookup.fix(778231721);
            this.chkRoamItem2.UseVisualStyleBackColor = true;
            this.chkRoamItem2.CheckedChanged += new System.EventHandler(this.HandleRoamItemChanged);
            // 
            // chkGroupC
            // 
            this.chkGroupC.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupC.AutoSize = true;
            this.chkGroupC.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupC.Location = new System.Drawing.Point(104, 1459);
            this.chkGroupC.Name = StringLookup.fix(778231708);
            this.chkGroupC.Size = new System.Drawing.Size(72, 16);
            this.chkGroupC.TabIndex = 198;
            this.chkGroupC.Text = StringLookup.fix(778231675);
            this.chkGroupC.UseVisualStyleBackColor = true;
            this.chkGroupC.CheckedChanged += new System.EventHandler(this.HandleGroupCToggled);
            // 
            // chkGroupCItem1
            // 
            this.chkGroupCItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupCItem1.AutoSize = true;
            this.chkGroupCItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupCItem1.Location = new System.Drawing.Point(128, 1481);
            this.chkGroupCItem1.Name = StringLookup.fix(778231658);
            this.chkGroupCItem1.Size = new System.Drawing.Size(48, 16);
            this.chkGroupCItem1.TabIndex = 199;
            this.chkGroupCItem1.Text = StringLookup.fix(778231625);
            this.chkGroupCItem1.UseVisualStyleBackColor = true;
            this.chkGroupCItem1.CheckedChanged += new System.EventHandler(this.HandleGroupCItemChanged);
            // 
            // chkGroupCItem2
            // 
            this.chkGroupCItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupCItem2.AutoSize = true;
            this.chkGroupCItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupCItem2.Location = new System.Drawing.Point(104, 1503);
            this.chkGroupCItem2.Name = StringLookup.fix(778231620);
            this.chkGroupCItem2.Size = new System.Drawing.Size(72, 16);
            this.chkGroupCItem2.TabIndex = 200;
            this.chkGroupCItem2.Text = StringLookup.fix(778231579);
            this.chkGroupCItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupCItem2.UseVisualStyleBackColor = true;
            this.chkGroupCItem2.CheckedChanged += new System.EventHandler(this.HandleGroupCItemChanged);
            // 
            // chkGroupCItem3
            // 
            this.chkGroupCItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupCItem3.AutoSize = true;
            this.chkGroupCItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupCItem3.Location = new System.Drawing.Point(104, 1525);
            this.chkGroupCItem3.Name = StringLookup.fix(778231562);
            this.chkGroupCItem3.Size = new System.Drawing.Size(72, 16);
            this.chkGroupCItem3.TabIndex = 201;
            this.chkGroupCItem3.Text = StringLookup.fix(778229995);
            this.chkGroupCItem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupCItem3.UseVisualStyleBackColor = true;
            this.chkGroupCItem3.CheckedChanged += new System.EventHandler(this.HandleGroupCItemChanged);
            // 
            // lblGroupC
            // 
            this.lblGroupC.AutoSize = true;
            this.lblGroupC.BackColor = System.Drawing.Color.Silver;
            this.tlpLeft.SetColumnSpan(this.lblGroupC, 2);
            this.lblGroupC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupC.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblGroupC.Location = new System.Drawing.Point(68, 1437);
            this.lblGroupC.Name = StringLookup.fix(778229978);
            this.lblGroupC.Size = new System.Drawing.Size(222, 19);
            this.lblGroupC.TabIndex = 197;
            this.lblGroupC.Text = StringLookup.fix(778231675);
            this.lblGroupC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGroupD
            // 
            this.chkGroupD.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupD.AutoSize = true;
            this.chkGroupD.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupD.Location = new System.Drawing.Point(92, 1583);
            this.chkGroupD.Name = StringLookup.fix(778229953);
            this.chkGroupD.Size = new System.Drawing.Size(84, 16);
            this.chkGroupD.TabIndex = 203;
            this.chkGroupD.Text = StringLookup.fix(778229921);
            this.chkGroupD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupD.UseVisualStyleBackColor = true;
            this.chkGroupD.Visible = false;
            this.chkGroupD.CheckedChanged += new System.EventHandler(this.HandleGroupDToggled);
            // 
            // chkGroupDItem1
            // 
            this.chkGroupDItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupDItem1.AutoSize = true;
            this.chkGroupDItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem1.Location = new System.Drawing.Point(68, 1605);
            this.chkGroupDItem1.Name = StringLookup.fix(778229910);
            this.chkGroupDItem1.Size = new System.Drawing.Size(108, 16);
            this.chkGroupDItem1.TabIndex = 204;
            this.chkGroupDItem1.Text = StringLookup.fix(778229866);
            this.chkGroupDItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem1.UseVisualStyleBackColor = true;
            this.chkGroupDItem1.Visible = false;
            this.chkGroupDItem1.CheckedChanged += new System.EventHandler(this.HandleGroupDItemChanged);
            // 
            // chkGroupDItem2
            // 
            this.chkGroupDItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupDItem2.AutoSize = true;
            this.chkGroupDItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem2.Location = new System.Drawing.Point(104, 1627);
            this.chkGroupDItem2.Name = StringLookup.fix(778229855);
            this.chkGroupDItem2.Size = new System.Drawing.Size(72, 16);
            this.chkGroupDItem2.TabIndex = 205;
            this.chkGroupDItem2.Text = StringLookup.fix(778229816);
            this.chkGroupDItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem2.UseVisualStyleBackColor = true;
            this.chkGroupDItem2.Visible = false;
            this.chkGroupDItem2.CheckedChanged += new System.EventHandler(this.HandleGroupDItemChanged);
            // 
            // chkGroupDItem3
            // 
            this.chkGroupDItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupDItem3.AutoSize = true;
            this.chkGroupDItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem3.Location = new System.Drawing.Point(128, 1649);
            this.chkGroupDItem3.Name = StringLookup.fix(778229803);
            this.chkGroupDItem3.Size = new System.Drawing.Size(48, 16);
            this.chkGroupDItem3.TabIndex = 206;
            this.chkGroupDItem3.Text = StringLookup.fix(778229774);
            this.chkGroupDItem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem3.UseVisualStyleBackColor = true;
            this.chkGroupDItem3.Visible = false;
            this.chkGroupDItem3.CheckedChanged += new System.EventHandler(this.HandleGroupDItemChanged);
            // 
            // chkGroupDItem4
            // 
            this.chkGroupDItem4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupDItem4.AutoSize = true;
            this.chkGroupDItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem4.Location = new System.Drawing.Point(128, 1671);
            this.chkGroupDItem4.Name = StringLookup.fix(778229765);
            this.chkGroupDItem4.Size = new System.Drawing.Size(48, 16);
            this.chkGroupDItem4.TabIndex = 207;
            this.chkGroupDItem4.Text = StringLookup.fix(778230232);
            this.chkGroupDItem4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem4.UseVisualStyleBackColor = true;
            this.chkGroupDItem4.Visible = false;
            this.chkGroupDItem4.CheckedChanged += new System.EventHandler(this.HandleGroupDItemChanged);
            // 
            // chkGroupDItem5
            // 
            this.chkGroupDItem5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupDItem5.AutoSize = true;
            this.chkGroupDItem5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem5.Location = new System.Drawing.Point(128, 1693);
            this.chkGroupDItem5.Name = StringLookup.fix(778230231);
            this.chkGroupDItem5.Size = new System.Drawing.Size(48, 16);
            this.chkGroupDItem5.TabIndex = 208;
            this.chkGroupDItem5.Text = StringLookup.fix(778230196);
            this.chkGroupDItem5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem5.UseVisualStyleBackColor = true;
            this.chkGroupDItem5.Visible = false;
            this.chkGroupDItem5.CheckedChanged += new System.EventHandler(this.HandleGroupDItemChanged);
            // 
            // chkGroupDItem6
            // 
            this.chkGroupDItem6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupDItem6.AutoSize = true;
            this.chkGroupDItem6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem6.Location = new System.Drawing.Point(128, 1715);
            this.chkGroupDItem6.Name = StringLookup.fix(778230179);
            this.chkGroupDItem6.Size = new System.Drawing.Size(48, 16);
            this.chkGroupDItem6.TabIndex = 209;
            this.chkGroupDItem6.Text = StringLookup.fix(778230147);
            this.chkGroupDItem6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem6.UseVisualStyleBackColor = true;
            this.chkGroupDItem6.Visible = false;
            this.chkGroupDItem6.CheckedChanged += new System.EventHandler(this.HandleGroupDItemChanged);
            // 
            // chkGroupDItem7
            // 
            this.chkGroupDItem7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupDItem7.AutoSize = true;
            this.chkGroupDItem7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem7.Location = new System.Drawing.Point(104, 1737);
            this.chkGroupDItem7.Name = StringLookup.fix(778230142);
            this.chkGroupDItem7.Size = new System.Drawing.Size(72, 16);
            this.chkGroupDItem7.TabIndex = 210;
            this.chkGroupDItem7.Text = StringLookup.fix(778230108);
            this.chkGroupDItem7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupDItem7.UseVisualStyleBackColor = true;
            this.chkGroupDItem7.Visible = false;
            this.chkGroupDItem7.CheckedChanged += new System.EventHandler(this.HandleGroupDItemChanged);
            // 
            // lblGroupD
            // 
            this.lblGroupD.AutoSize = true;
            this.lblGroupD.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpLeft.SetColumnSpan(this.lblGroupD, 2);
            this.lblGroupD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupD.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblGroupD.Location = new System.Drawing.Point(68, 1564);
            this.lblGroupD.Name = StringLookup.fix(778230095);
            this.lblGroupD.Size = new System.Drawing.Size(222, 16);
            this.lblGroupD.TabIndex = 202;
            this.lblGroupD.Text = StringLookup.fix(778229921);
            this.lblGroupD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGroupD.Visible = false;
            // 
            // chkDeviceItem2
            // 
            this.chkDeviceItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem2.AutoSize = true;
            this.chkDeviceItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem2.Location = new System.Drawing.Point(104, 67);
            this.chkDeviceItem2.Name = StringLookup.fix(778230063);
            this.chkDeviceItem2.Size = new System.Drawing.Size(72, 16);
            this.chkDeviceItem2.TabIndex = 211;
            this.chkDeviceItem2.Text = StringLookup.fix(778230027);
            this.chkDeviceItem2.UseVisualStyleBackColor = true;
            this.chkDeviceItem2.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkChannelItem2
            // 
            this.chkChannelItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkChannelItem2.AutoSize = true;
            this.chkChannelItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem2.Location = new System.Drawing.Point(104, 524);
            this.chkChannelItem2.Name = StringLookup.fix(778230522);
            this.chkChannelItem2.Size = new System.Drawing.Size(72, 16);
            this.chkChannelItem2.TabIndex = 162;
            this.chkChannelItem2.Text = StringLookup.fix(778183095);
            this.chkChannelItem2.UseVisualStyleBackColor = true;
            this.chkChannelItem2.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkChannelItem12
            // 
            this.chkChannelItem12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChannelItem12.AutoSize = true;
            this.chkChannelItem12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem12.Location = new System.Drawing.Point(104, 744);
            this.chkChannelItem12.Name = StringLookup.fix(778230510);
            this.chkChannelItem12.Size = new System.Drawing.Size(72, 16);
            this.chkChannelItem12.TabIndex = 166;
            this.chkChannelItem12.Text = StringLookup.fix(778203219);
            this.chkChannelItem12.UseVisualStyleBackColor = true;
            this.chkChannelItem12.Visible = false;
            this.chkChannelItem12.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // chkDeviceItem18
            // 
            this.chkDeviceItem18.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceItem18.AutoSize = true;
            this.chkDeviceItem18.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceItem18.Location = new System.Drawing.Point(116, 419);
            this.chkDeviceItem18.Name = StringLookup.fix(778230484);
            this.chkDeviceItem18.Size = new System.Drawing.Size(60, 16);
            this.chkDeviceItem18.TabIndex = 155;
            this.chkDeviceItem18.Text = StringLookup.fix(778230456);
            this.chkDeviceItem18.UseVisualStyleBackColor = true;
            this.chkDeviceItem18.Visible = false;
            this.chkDeviceItem18.CheckedChanged += new System.EventHandler(this.HandleDeviceItemChanged);
            // 
            // chkUiItem8
            // 
            this.chkUiItem8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkUiItem8.AutoSize = true;
            this.chkUiItem8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUiItem8.Location = new System.Drawing.Point(104, 1127);
            this.chkUiItem8.Name = StringLookup.fix(778230453);
            this.chkUiItem8.Size = new System.Drawing.Size(72, 16);
            this.chkUiItem8.TabIndex = 184;
            this.chkUiItem8.Text = StringLookup.fix(778230428);
            this.chkUiItem8.UseVisualStyleBackColor = true;
            this.chkUiItem8.Visible = false;
            this.chkUiItem8.CheckedChanged += new System.EventHandler(this.HandleUiItemChanged);
            // 
            // tlpRight
            // 
            this.tlpRight.AutoSize = true;
            this.tlpRight.ColumnCount = 4;
            this.tlpMain.SetColumnSpan(this.tlpRight, 3);
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.38461F));
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.84616F));
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.76923F));
            this.tlpRight.Controls.Add(this.lblAccessory, 1, 0);
            this.tlpRight.Controls.Add(this.chkAccessory, 1, 1);
            this.tlpRight.Controls.Add(this.lblGps, 1, 3);
            this.tlpRight.Controls.Add(this.chkGps, 1, 4);
            this.tlpRight.Controls.Add(this.chkGpsItem1, 1, 5);
            this.tlpRight.Controls.Add(this.chkGpsItem2, 1, 6);
            this.tlpRight.Controls.Add(this.chkGpsItem3, 1, 7);
            this.tlpRight.Controls.Add(this.lblContact, 1, 17);
            this.tlpRight.Controls.Add(this.chkContact, 1, 18);
            this.tlpRight.Controls.Add(this.chkContactItem1, 1, 19);
            this.tlpRight.Controls.Add(this.chkContactItem2, 1, 20);
            this.tlpRight.Controls.Add(this.lblContactList, 1, 30);
            this.tlpRight.Controls.Add(this.chkContactList, 1, 31);
            this.tlpRight.Controls.Add(this.chkContactListItem1, 1, 32);
            this.tlpRight.Controls.Add(this.chkContactListItem2, 1, 33);
            this.tlpRight.Controls.Add(this.chkContactListItem3, 1, 34);
            this.tlpRight.Controls.Add(this.chkContactListItem4, 1, 35);
            this.tlpRight.Controls.Add(this.chkContactListItem5, 1, 36);
            this.tlpRight.Controls.Add(this.chkContactListItem6, 1, 37);
            this.tlpRight.Controls.Add(this.lblDial, 1, 39);
            this.tlpRight.Controls.Add(this.chkDial, 1, 40);
            this.tlpRight.Controls.Add(this.chkDialItem1, 1, 41);
            this.tlpRight.Controls.Add(this.chkDialItem2, 1, 42);
            this.tlpRight.Controls.Add(this.lblGroupE, 1, 44);
            this.tlpRight.Controls.Add(this.chkGroupE, 1, 45);
            this.tlpRight.Controls.Add(this.chkGroupEItem1, 1, 46);
            this.tlpRight.Controls.Add(this.chkGroupEItem2, 1, 47);
            this.tlpRight.Controls.Add(this.chkGroupEItem3, 1, 48);
            this.tlpRight.Controls.Add(this.chkGroupEItem4, 1, 49);
            this.tlpRight.Controls.Add(this.chkGroupEItem5, 1, 50);
            this.tlpRight.Controls.Add(this.lblGroupF, 1, 55);
            this.tlpRight.Controls.Add(this.chkGroupF, 1, 56);
            this.tlpRight.Controls.Add(this.chkGroupFItem2, 1, 58);
            this.tlpRight.Controls.Add(this.chkGroupFItem1, 1, 57);
            this.tlpRight.Controls.Add(this.chkGroupFItem3, 1, 59);
            this.tlpRight.Controls.Add(this.chkGroupFItem4, 1, 60);
            this.tlpRight.Controls.Add(this.chkGroupFItem6, 1, 62);
            this.tlpRight.Controls.Add(this.chkGroupFItem5, 1, 61);
            this.tlpRight.Controls.Add(this.lblGroupG, 1, 64);
            this.tlpRight.Controls.Add(this.chkGroupGItem1, 1, 66);
            this.tlpRight.Controls.Add(this.chkGroupG, 1, 65);
            this.tlpRight.Controls.Add(this.chkGroupGItem2, 1, 67);
            this.tlpRight.Controls.Add(this.chkGroupH, 1, 69);
            this.tlpRight.Controls.Add(this.chkGroupHItem1, 1, 70);
            this.tlpRight.Controls.Add(this.chkGroupHItem2, 1, 71);
            this.tlpRight.Controls.Add(this.chkGroupHItem3, 1, 72);
            this.tlpRight.Controls.Add(this.lblGroupI, 1, 74);
            this.tlpRight.Controls.Add(this.chkGroupI, 1, 75);
            this.tlpRight.Controls.Add(this.chkGroupIItem1, 1, 76);
            this.tlpRight.Controls.Add(this.chkGroupEItem6, 1, 51);
            this.tlpRight.Controls.Add(this.lblGroupContact, 1, 26);
            this.tlpRight.Controls.Add(this.lblContactSub, 1, 22);
            this.tlpRight.Controls.Add(this.chkGroupContactItem1, 1, 28);
            this.tlpRight.Controls.Add(this.chkGroupContact, 1, 27);
            this.tlpRight.Controls.Add(this.chkContactItem3, 1, 23);
            this.tlpRight.Controls.Add(this.chkContactItem4, 1, 24);
            this.tlpRight.Controls.Add(this.lblSpacer4, 1, 29);
            this.tlpRight.Controls.Add(this.lblSpacer3, 1, 25);
            this.tlpRight.Controls.Add(this.lblBluetooth, 1, 8);
            this.tlpRight.Controls.Add(this.chkBluetooth, 1, 9);
            this.tlpRight.Controls.Add(this.chkBluetoothItem1, 1, 10);
            this.tlpRight.Controls.Add(this.chkBluetoothItem2, 1, 11);
            this.tlpRight.Controls.Add(this.lblSpacer1, 1, 2);
            this.tlpRight.Controls.Add(this.lblSpacer2, 1, 16);
            this.tlpRight.Controls.Add(this.lblPatrol, 1, 12);
            this.tlpRight.Controls.Add(this.chkPatrol, 1, 13);
            this.tlpRight.Controls.Add(this.chkPatrolItem1, 1, 14);
            this.tlpRight.Controls.Add(this.chkPatrolItem2, 1, 15);
            this.tlpRight.Controls.Add(this.lblGroupH, 1, 68);
            this.tlpRight.Controls.Add(this.chkGroupEItem7, 1, 52);
            this.tlpRight.Controls.Add(this.chkGroupEItem8, 1, 53);
            this.tlpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRight.Location = new System.Drawing.Point(336, 73);
            this.tlpRight.Name = StringLookup.fix(778230415);
            this.tlpRight.RowCount = 86;
            this.tlpMain.SetRowSpan(this.tlpRight, 38);
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.Size = new System.Drawing.Size(331, 1634);
            this.tlpRight.TabIndex = 63;
            this.tlpRight.Click += new System.EventHandler(this.HandleFocusMainPanel);
            // 
            // lblAccessory
            // 
            this.lblAccessory.BackColor = System.Drawing.Color.Silver;
            this.tlpRight.SetColumnSpan(this.lblAccessory, 2);
            this.lblAccessory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccessory.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccessory.Location = new System.Drawing.Point(34, 0);
            this.lblAccessory.Name = StringLookup.fix(778230391);
            this.lblAccessory.Size = new System.Drawing.Size(230, 20);
            this.lblAccessory.TabIndex = 106;
            this.lblAccessory.Text = StringLookup.fix(778230361);
            this.lblAccessory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkAccessory
            // 
            this.chkAccessory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkAccessory.AutoSize = true;
            this.chkAccessory.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAccessory.Location = new System.Drawing.Point(106, 23);
            this.chkAccessory.Name = StringLookup.fix(778230356);
            this.chkAccessory.Size = new System.Drawing.Size(48, 16);
            this.chkAccessory.TabIndex = 107;
            this.chkAccessory.Text = StringLookup.fix(778230361);
            this.chkAccessory.UseVisualStyleBackColor = true;
            this.chkAccessory.CheckedChanged += new System.EventHandler(this.HandleAccessoryToggled);
            // 
            // lblGps
            // 
            this.lblGps.AutoSize = true;
            this.lblGps.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblGps, 2);
            this.lblGps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGps.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblGps.Location = new System.Drawing.Point(34, 54);
            this.lblGps.Name = StringLookup.fix(778230334);
            this.lblGps.Size = new System.Drawing.Size(230, 16);
            this.lblGps.TabIndex = 108;
            this.lblGps.Text = StringLookup.fix(778196965);
            this.lblGps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGps
            // 
            this.chkGps.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGps.AutoSize = true;
            this.chkGps.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGps.Location = new System.Drawing.Point(112, 73);
            this.chkGps.Name = StringLookup.fix(778230312);
            this.chkGps.Size = new System.Drawing.Size(42, 16);
            this.chkGps.TabIndex = 109;
            this.chkGps.Text = StringLookup.fix(778196965);
            this.chkGps.UseVisualStyleBackColor = true;
            this.chkGps.CheckedChanged += new System.EventHandler(this.HandleGpsToggled);
            // 
            // chkGpsItem1
            // 
            this.chkGpsItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGpsItem1.AutoSize = true;
            this.chkGpsItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGpsItem1.Location = new System.Drawing.Point(88, 95);
            this.chkGpsItem1.Name = StringLookup.fix(778230291);
            this.chkGpsItem1.Size = new System.Drawing.Size(66, 16);
            this.chkGpsItem1.TabIndex = 110;
            this.chkGpsItem1.Text = StringLookup.fix(778230780);
            this.chkGpsItem1.UseVisualStyleBackColor = true;
            this.chkGpsItem1.CheckedChanged += new System.EventHandler(this.HandleGpsItemChanged);
            // 
            // chkGpsItem2
            // 
            this.chkGpsItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGpsItem2.AutoSize = true;
            this.chkGpsItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGpsItem2.Location = new System.Drawing.Point(64, 117);
            this.chkGpsItem2.Name = StringLookup.fix(778230765);
            this.chkGpsItem2.Size = new System.Drawing.Size(90, 16);
            this.chkGpsItem2.TabIndex = 111;
            this.chkGpsItem2.Text = StringLookup.fix(778230732);
            this.chkGpsItem2.UseVisualStyleBackColor = true;
            this.chkGpsItem2.CheckedChanged += new System.EventHandler(this.HandleGpsItemChanged);
            // 
            // chkGpsItem3
            // 
            this.chkGpsItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGpsItem3.AutoSize = true;
            this.chkGpsItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGpsItem3.Location = new System.Drawing.Point(88, 139);
            this.chkGpsItem3.Name = StringLookup.fix(778230705);
            this.chkGpsItem3.Size = new System.Drawing.Size(66, 16);
            this.chkGpsItem3.TabIndex = 112;
            this.chkGpsItem3.Text = StringLookup.fix(778230674);
            this.chkGpsItem3.UseVisualStyleBackColor = true;
            this.chkGpsItem3.Visible = false;
            this.chkGpsItem3.CheckedChanged += new System.EventHandler(this.HandleGpsItemChanged);
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.BackColor = System.Drawing.Color.Silver;
            this.tlpRight.SetColumnSpan(this.lblContact, 2);
            this.lblContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblContact.Location = new System.Drawing.Point(34, 342);
            this.lblContact.Name = StringLookup.fix(778230659);
            this.lblContact.Size = new System.Drawing.Size(230, 19);
            this.lblContact.TabIndex = 116;
            this.lblContact.Text = StringLookup.fix(778230638);
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkContact
            // 
            this.chkContact.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContact.AutoSize = true;
            this.chkContact.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContact.Location = new System.Drawing.Point(94, 364);
            this.chkContact.Name = StringLookup.fix(778230619);
            this.chkContact.Size = new System.Drawing.Size(60, 16);
            this.chkContact.TabIndex = 118;
            this.chkContact.Text = StringLookup.fix(778230638);
            this.chkContact.UseVisualStyleBackColor = true;
            this.chkContact.CheckedChanged += new System.EventHandler(this.HandleContactToggled);
            // 
            // chkContactItem1
            // 
            this.chkContactItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactItem1.AutoSize = true;
            this.chkContactItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactItem1.Location = new System.Drawing.Point(70, 386);
            this.chkContactItem1.Name = StringLookup.fix(778230598);
            this.chkContactItem1.Size = new System.Drawing.Size(84, 16);
            this.chkContactItem1.TabIndex = 117;
            this.chkContactItem1.Text = StringLookup.fix(778230560);
            this.chkContactItem1.UseVisualStyleBackColor = true;
            this.chkContactItem1.CheckedChanged += new System.EventHandler(this.HandleContactItemChanged);
            // 
            // chkContactItem2
            // 
            this.chkContactItem2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkContactItem2.AutoSize = true;
            this.chkContactItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactItem2.Location = new System.Drawing.Point(34, 408);
            this.chkContactItem2.Name = StringLookup.fix(778230545);
            this.chkContactItem2.Size = new System.Drawing.Size(120, 16);
            this.chkContactItem2.TabIndex = 119;
            this.chkContactItem2.Text = StringLookup.fix(778228980);
            this.chkContactItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactItem2.UseVisualStyleBackColor = true;
            this.chkContactItem2.Visible = false;
            this.chkContactItem2.CheckedChanged += new System.EventHandler(this.HandleContactItemChanged);
            // 
            // lblContactList
            // 
            this.lblContactList.AutoSize = true;
            this.lblContactList.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblContactList, 2);
            this.lblContactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContactList.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblContactList.Location = new System.Drawing.Point(34, 617);
            this.lblContactList.Name = StringLookup.fix(778228965);
            this.lblContactList.Size = new System.Drawing.Size(230, 16);
            this.lblContactList.TabIndex = 120;
            this.lblContactList.Text = StringLookup.fix(778228932);
            this.lblContactList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkContactList
            // 
            this.chkContactList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactList.AutoSize = true;
            this.chkContactList.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactList.Location = new System.Drawing.Point(70, 636);
            this.chkContactList.Name = StringLookup.fix(778228917);
            this.chkContactList.Size = new System.Drawing.Size(84, 16);
            this.chkContactList.TabIndex = 121;
            this.chkContactList.Text = StringLookup.fix(778228932);
            this.chkContactList.UseVisualStyleBackColor = true;
            this.chkContactList.CheckedChanged += new System.EventHandler(this.HandleContactListToggled);
            // 
            // chkContactListItem1
            // 
            this.chkContactListItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactListItem1.AutoSize = true;
            this.chkContactListItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactListItem1.Location = new System.Drawing.Point(106, 658);
            this.chkContactListItem1.Name = StringLookup.fix(778228884);
            this.chkContactListItem1.Size = new System.Drawing.Size(48, 16);
            this.chkContactListItem1.TabIndex = 122;
            this.chkContactListItem1.Text = StringLookup.fix(778228842);
            this.chkContactListItem1.UseVisualStyleBackColor = true;
            this.chkContactListItem1.CheckedChanged += new System.EventHandler(this.HandleContactListItemChanged);
            // 
            // chkContactListItem2
            // 
            this.chkContactListItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactListItem2.AutoSize = true;
            this.chkContactListItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactListItem2.Location = new System.Drawing.Point(106, 680);
            this.chkContactListItem2.Name = StringLookup.fix(778228833);
            this.chkContactListItem2.Size = new System.Drawing.Size(48, 16);
            this.chkContactListItem2.TabIndex = 123;
            this.chkContactListItem2.Text = StringLookup.fix(778206202);
            this.chkContactListItem2.UseVisualStyleBackColor = true;
            this.chkContactListItem2.CheckedChanged += new System.EventHandler(this.HandleContactListItemChanged);
            // 
            // chkContactListItem3
            // 
            this.chkContactListItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactListItem3.AutoSize = true;
            this.chkContactListItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactListItem3.Location = new System.Drawing.Point(106, 702);
            this.chkContactListItem3.Name = StringLookup.fix(778228807);
            this.chkContactListItem3.Size = new System.Drawing.Size(48, 16);
            this.chkContactListItem3.TabIndex = 124;
            this.chkContactListItem3.Text = StringLookup.fix(778228769);
            this.chkContactListItem3.UseVisualStyleBackColor = true;
            this.chkContactListItem3.CheckedChanged += new System.EventHandler(this.HandleContactListItemChanged);
            // 
            // chkContactListItem4
            // 
            this.chkContactListItem4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactListItem4.AutoSize = true;
            this.chkContactListItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactListItem4.Location = new System.Drawing.Point(106, 724);
            this.chkContactListItem4.Name = StringLookup.fix(778228764);
            this.chkContactListItem4.Size = new System.Drawing.Size(48, 16);
            this.chkContactListItem4.TabIndex = 125;
            this.chkContactListItem4.Text = StringLookup.fix(778229247);
            this.chkContactListItem4.UseVisualStyleBackColor = true;
            this.chkContactListItem4.CheckedChanged += new System.EventHandler(this.HandleContactListItemChanged);
            // 
            // chkContactListItem5
            // 
            this.chkContactListItem5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactListItem5.AutoSize = true;
            this.chkContactListItem5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactListItem5.Location = new System.Drawing.Point(106, 746);
            this.chkContactListItem5.Name = StringLookup.fix(778229226);
            this.chkContactListItem5.Size = new System.Drawing.Size(48, 16);
            this.chkContactListItem5.TabIndex = 126;
            this.chkContactListItem5.Text = StringLookup.fix(778229205);
            this.chkContactListItem5.UseVisualStyleBackColor = true;
            this.chkContactListItem5.CheckedChanged += new System.EventHandler(this.HandleContactListItemChanged);
            // 
            // chkContactListItem6
            // 
            this.chkContactListItem6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactListItem6.AutoSize = true;
            this.chkContactListItem6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactListItem6.Location = new System.Drawing.Point(106, 768);
            this.chkContactListItem6.Name = StringLookup.fix(778229184);
            this.chkContactListItem6.Size = new System.Drawing.Size(48, 16);
            this.chkContactListItem6.TabIndex = 127;
            this.chkContactListItem6.Text = StringLookup.fix(778200644);
            this.chkContactListItem6.UseVisualStyleBackColor = true;
            this.chkContactListItem6.CheckedChanged += new System.EventHandler(this.HandleContactListItemChanged);
            // 
            // lblDial
            // 
            this.lblDial.AutoSize = true;
            this.lblDial.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblDial, 2);
            this.lblDial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDial.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblDial.Location = new System.Drawing.Point(34, 807);
            this.lblDial.Name = StringLookup.fix(778229153);
            this.lblDial.Size = new System.Drawing.Size(230, 16);
            this.lblDial.TabIndex = 131;
            this.lblDial.Text = StringLookup.fix(778229123);
            this.lblDial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkDial
            // 
            this.chkDial.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDial.AutoSize = true;
            this.chkDial.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDial.Location = new System.Drawing.Point(82, 826);
            this.chkDial.Name = StringLookup.fix(778229106);
            this.chkDial.Size = new System.Drawing.Size(72, 16);
            this.chkDial.TabIndex = 128;
            this.chkDial.Text = StringLookup.fix(778229123);
            this.chkDial.UseVisualStyleBackColor = true;
            this.chkDial.CheckedChanged += new System.EventHandler(this.HandleDialToggled);
            // 
            // chkDialItem1
            // 
            this.chkDialItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDialItem1.AutoSize = true;
            this.chkDialItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDialItem1.Location = new System.Drawing.Point(82, 848);
            this.chkDialItem1.Name = StringLookup.fix(778229084);
            this.chkDialItem1.Size = new System.Drawing.Size(72, 16);
            this.chkDialItem1.TabIndex = 129;
            this.chkDialItem1.Text = StringLookup.fix(778229055);
            this.chkDialItem1.UseVisualStyleBackColor = true;
            this.chkDialItem1.CheckedChanged += new System.EventHandler(this.HandleDialItemChanged);
            // 
            // chkDialItem2
            // 
            this.chkDialItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDialItem2.AutoSize = true;
            this.chkDialItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDialItem2.Location = new System.Drawing.Point(82, 870);
            this.chkDialItem2.Name = StringLookup.fix(778229038);
            this.chkDialItem2.Size = new System.Drawing.Size(72, 16);
            this.chkDialItem2.TabIndex = 130;
            this.chkDialItem2.Text = StringLookup.fix(778229003);
            this.chkDialItem2.UseVisualStyleBackColor = true;
            this.chkDialItem2.CheckedChanged += new System.EventHandler(this.HandleDialItemChanged);
            // 
            // lblGroupE
            // 
            this.lblGroupE.AutoSize = true;
            this.lblGroupE.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblGroupE, 2);
            this.lblGroupE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupE.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblGroupE.Location = new System.Drawing.Point(34, 909);
            this.lblGroupE.Name = StringLookup.fix(778229498);
            this.lblGroupE.Size = new System.Drawing.Size(230, 19);
            this.lblGroupE.TabIndex = 134;
            this.lblGroupE.Text = StringLookup.fix(778229464);
            this.lblGroupE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGroupE
            // 
            this.chkGroupE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupE.AutoSize = true;
            this.chkGroupE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupE.Location = new System.Drawing.Point(82, 931);
            this.chkGroupE.Name = StringLookup.fix(778229451);
            this.chkGroupE.Size = new System.Drawing.Size(72, 16);
            this.chkGroupE.TabIndex = 132;
            this.chkGroupE.Text = StringLookup.fix(778229464);
            this.chkGroupE.UseVisualStyleBackColor = true;
            this.chkGroupE.CheckedChanged += new System.EventHandler(this.HandleGroupEToggled);
            // 
            // chkGroupEItem1
            // 
            this.chkGroupEItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem1.AutoSize = true;
            this.chkGroupEItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem1.Location = new System.Drawing.Point(70, 953);
            this.chkGroupEItem1.Name = StringLookup.fix(778229417);
            this.chkGroupEItem1.Size = new System.Drawing.Size(84, 16);
            this.chkGroupEItem1.TabIndex = 133;
            this.chkGroupEItem1.Text = StringLookup.fix(778229384);
            this.chkGroupEItem1.UseVisualStyleBackColor = true;
            this.chkGroupEItem1.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // chkGroupEItem2
            // 
            this.chkGroupEItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem2.AutoSize = true;
            this.chkGroupEItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem2.Location = new System.Drawing.Point(82, 975);
            this.chkGroupEItem2.Name = StringLookup.fix(778229369);
            this.chkGroupEItem2.Size = new System.Drawing.Size(72, 16);
            this.chkGroupEItem2.TabIndex = 136;
            this.chkGroupEItem2.Text = StringLookup.fix(778230108);
            this.chkGroupEItem2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkGroupEItem2.UseVisualStyleBackColor = true;
            this.chkGroupEItem2.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // chkGroupEItem3
            // 
            this.chkGroupEItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem3.AutoSize = true;
            this.chkGroupEItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem3.Location = new System.Drawing.Point(82, 997);
            this.chkGroupEItem3.Name = StringLookup.fix(778229338);
            this.chkGroupEItem3.Size = new System.Drawing.Size(72, 16);
            this.chkGroupEItem3.TabIndex = 135;
            this.chkGroupEItem3.Text = StringLookup.fix(778229307);
            this.chkGroupEItem3.UseVisualStyleBackColor = true;
            this.chkGroupEItem3.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // chkGroupEItem4
            // 
            this.chkGroupEItem4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem4.AutoSize = true;
            this.chkGroupEItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem4.Location = new System.Drawing.Point(106, 1019);
            this.chkGroupEItem4.Name = StringLookup.fix(778229290);
            this.chkGroupEItem4.Size = new System.Drawing.Size(48, 16);
            this.chkGroupEItem4.TabIndex = 137;
            this.chkGroupEItem4.Text = StringLookup.fix(778230232);
            this.chkGroupEItem4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem4.UseVisualStyleBackColor = true;
            this.chkGroupEItem4.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // chkGroupEItem5
            // 
            this.chkGroupEItem5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem5.AutoSize = true;
            this.chkGroupEItem5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem5.Location = new System.Drawing.Point(106, 1041);
            this.chkGroupEItem5.Name = StringLookup.fix(778229268);
            this.chkGroupEItem5.Size = new System.Drawing.Size(48, 16);
            this.chkGroupEItem5.TabIndex = 138;
            this.chkGroupEItem5.Text = StringLookup.fix(778229738);
            this.chkGroupEItem5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem5.UseVisualStyleBackColor = true;
            this.chkGroupEItem5.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // lblGroupF
            // 
            this.lblGroupF.AutoSize = true;
            this.lblGroupF.BackColor = System.Drawing.Color.Silver;
            this.tlpRight.SetColumnSpan(this.lblGroupF, 2);
            this.lblGroupF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupF.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblGroupF.Location = new System.Drawing.Point(34, 1146);
            this.lblGroupF.Name = StringLookup.fix(778229729);
            this.lblGroupF.Size = new System.Drawing.Size(230, 19);
            this.lblGroupF.TabIndex = 139;
            this.lblGroupF.Text = StringLookup.fix(778206271);
            this.lblGroupF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGroupF
            // 
            this.chkGroupF.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupF.AutoSize = true;
            this.chkGroupF.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupF.Location = new System.Drawing.Point(106, 1168);
            this.chkGroupF.Name = StringLookup.fix(778229704);
            this.chkGroupF.Size = new System.Drawing.Size(48, 16);
            this.chkGroupF.TabIndex = 140;
            this.chkGroupF.Text = StringLookup.fix(778206271);
            this.chkGroupF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupF.UseVisualStyleBackColor = true;
            this.chkGroupF.CheckedChanged += new System.EventHandler(this.HandleGroupFToggled);
            // 
            // chkGroupFItem2
            // 
            this.chkGroupFItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupFItem2.AutoSize = true;
            this.chkGroupFItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem2.Location = new System.Drawing.Point(82, 1212);
            this.chkGroupFItem2.Name = StringLookup.fix(778229683);
            this.chkGroupFItem2.Size = new System.Drawing.Size(72, 16);
            this.chkGroupFItem2.TabIndex = 142;
            this.chkGroupFItem2.Text = StringLookup.fix(778229660);
            this.chkGroupFItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem2.UseVisualStyleBackColor = true;
            this.chkGroupFItem2.CheckedChanged += new System.EventHandler(this.HandleGroupFItemChanged);
            // 
            // chkGroupFItem1
            // 
            this.chkGroupFItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupFItem1.AutoSize = true;
            this.chkGroupFItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem1.Location = new System.Drawing.Point(100, 1190);
            this.chkGroupFItem1.Name = StringLookup.fix(778229647);
            this.chkGroupFItem1.Size = new System.Drawing.Size(54, 16);
            this.chkGroupFItem1.TabIndex = 146;
            this.chkGroupFItem1.Text = StringLookup.fix(778229621);
            this.chkGroupFItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem1.UseVisualStyleBackColor = true;
            this.chkGroupFItem1.CheckedChanged += new System.EventHandler(this.HandleGroupFItemChanged);
            // 
            // chkGroupFItem3
            // 
            this.chkGroupFItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupFItem3.AutoSize = true;
            this.chkGroupFItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem3.Location = new System.Drawing.Point(88, 1234);
            this.chkGroupFItem3.Name = StringLookup.fix(778229606);
            this.chkGroupFItem3.Size = new System.Drawing.Size(66, 16);
            this.chkGroupFItem3.TabIndex = 147;
            this.chkGroupFItem3.Text = StringLookup.fix(778229570);
            this.chkGroupFItem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem3.UseVisualStyleBackColor = true;
            this.chkGroupFItem3.CheckedChanged += new System.EventHandler(this.HandleGroupFItemChanged);
            // 
            // chkGroupFItem4
            // 
            this.chkGroupFItem4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupFItem4.AutoSize = true;
            this.chkGroupFItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem4.Location = new System.Drawing.Point(94, 1256);
            this.chkGroupFItem4.Name = StringLookup.fix(778229565);
            this.chkGroupFItem4.Size = new System.Drawing.Size(60, 16);
            this.chkGroupFItem4.TabIndex = 148;
            this.chkGroupFItem4.Text = StringLookup.fix(778229534);
            this.chkGroupFItem4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem4.UseVisualStyleBackColor = true;
            this.chkGroupFItem4.CheckedChanged += new System.EventHandler(this.HandleGroupFItemChanged);
            // 
            // chkGroupFItem6
            // 
            this.chkGroupFItem6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupFItem6.AutoSize = true;
            this.chkGroupFItem6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem6.Location = new System.Drawing.Point(82, 1300);
            this.chkGroupFItem6.Name = StringLookup.fix(778229515);
            this.chkGroupFItem6.Size = new System.Drawing.Size(72, 16);
            this.chkGroupFItem6.TabIndex = 150;
            this.chkGroupFItem6.Text = StringLookup.fix(778227953);
            this.chkGroupFItem6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkGroupFItem6.UseVisualStyleBackColor = true;
            this.chkGroupFItem6.CheckedChanged += new System.EventHandler(this.HandleGroupFItemChanged);
            // 
            // chkGroupFItem5
            // 
            this.chkGroupFItem5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupFItem5.AutoSize = true;
            this.chkGroupFItem5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem5.Location = new System.Drawing.Point(94, 1278);
            this.chkGroupFItem5.Name = StringLookup.fix(778227936);
            this.chkGroupFItem5.Size = new System.Drawing.Size(60, 16);
            this.chkGroupFItem5.TabIndex = 151;
            this.chkGroupFItem5.Text = StringLookup.fix(778227917);
            this.chkGroupFItem5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupFItem5.UseVisualStyleBackColor = true;
            this.chkGroupFItem5.CheckedChanged += new System.EventHandler(this.HandleGroupFItemChanged);
            // 
            // lblGroupG
            // 
            this.lblGroupG.AutoSize = true;
            this.lblGroupG.BackColor = System.Drawing.Color.Silver;
            this.tlpRight.SetColumnSpan(this.lblGroupG, 2);
            this.lblGroupG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupG.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblGroupG.Location = new System.Drawing.Point(34, 1339);
            this.lblGroupG.Name = StringLookup.fix(778227902);
            this.lblGroupG.Size = new System.Drawing.Size(230, 16);
            this.lblGroupG.TabIndex = 152;
            this.lblGroupG.Text = StringLookup.fix(778227867);
            this.lblGroupG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGroupGItem1
            // 
            this.chkGroupGItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupGItem1.AutoSize = true;
            this.chkGroupGItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupGItem1.Location = new System.Drawing.Point(82, 1380);
            this.chkGroupGItem1.Name = StringLookup.fix(778227860);
            this.chkGroupGItem1.Size = new System.Drawing.Size(72, 16);
            this.chkGroupGItem1.TabIndex = 159;
            this.chkGroupGItem1.Text = StringLookup.fix(778227837);
            this.chkGroupGItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupGItem1.UseVisualStyleBackColor = true;
            this.chkGroupGItem1.CheckedChanged += new System.EventHandler(this.HandleGroupGItemChanged);
            // 
            // chkGroupG
            // 
            this.chkGroupG.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupG.AutoSize = true;
            this.chkGroupG.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupG.Location = new System.Drawing.Point(94, 1358);
            this.chkGroupG.Name = StringLookup.fix(778227820);
            this.chkGroupG.Size = new System.Drawing.Size(60, 16);
            this.chkGroupG.TabIndex = 156;
            this.chkGroupG.Text = StringLookup.fix(778227867);
            this.chkGroupG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupG.UseVisualStyleBackColor = true;
            this.chkGroupG.CheckedChanged += new System.EventHandler(this.HandleGroupGToggled);
            // 
            // chkGroupGItem2
            // 
            this.chkGroupGItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupGItem2.AutoSize = true;
            this.chkGroupGItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupGItem2.Location = new System.Drawing.Point(70, 1402);
            this.chkGroupGItem2.Name = StringLookup.fix(778227785);
            this.chkGroupGItem2.Size = new System.Drawing.Size(84, 16);
            this.chkGroupGItem2.TabIndex = 158;
            this.chkGroupGItem2.Text = StringLookup.fix(778230560);
            this.chkGroupGItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupGItem2.UseVisualStyleBackColor = true;
            this.chkGroupGItem2.CheckedChanged += new System.EventHandler(this.HandleGroupGItemChanged);
            // 
            // chkGroupH
            // 
            this.chkGroupH.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupH.AutoSize = true;
            this.chkGroupH.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupH.Location = new System.Drawing.Point(70, 1440);
            this.chkGroupH.Name = StringLookup.fix(778227755);
            this.chkGroupH.Size = new System.Drawing.Size(84, 16);
            this.chkGroupH.TabIndex = 157;
            this.chkGroupH.Text = StringLookup.fix(778227726);
            this.chkGroupH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupH.UseVisualStyleBackColor = true;
            this.chkGroupH.CheckedChanged += new System.EventHandler(this.HandleGroupHToggled);
            // 
            // chkGroupHItem1
            // 
            this.chkGroupHItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupHItem1.AutoSize = true;
            this.chkGroupHItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupHItem1.Location = new System.Drawing.Point(70, 1462);
            this.chkGroupHItem1.Name = StringLookup.fix(778228223);
            this.chkGroupHItem1.Size = new System.Drawing.Size(84, 16);
            this.chkGroupHItem1.TabIndex = 160;
            this.chkGroupHItem1.Text = StringLookup.fix(778228191);
            this.chkGroupHItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupHItem1.UseVisualStyleBackColor = true;
            this.chkGroupHItem1.CheckedChanged += new System.EventHandler(this.HandleGroupHItemChanged);
            // 
            // chkGroupHItem2
            // 
            this.chkGroupHItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupHItem2.AutoSize = true;
            this.chkGroupHItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupHItem2.Location = new System.Drawing.Point(70, 1484);
            this.chkGroupHItem2.Name = StringLookup.fix(778228172);
            this.chkGroupHItem2.Size = new System.Drawing.Size(84, 16);
            this.chkGroupHItem2.TabIndex = 161;
            this.chkGroupHItem2.Text = StringLookup.fix(778228143);
            this.chkGroupHItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupHItem2.UseVisualStyleBackColor = true;
            this.chkGroupHItem2.CheckedChanged += new System.EventHandler(this.HandleGroupHItemChanged);
            // 
            // chkGroupHItem3
            // 
            this.chkGroupHItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupHItem3.AutoSize = true;
            this.chkGroupHItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupHItem3.Location = new System.Drawing.Point(70, 1506);
            this.chkGroupHItem3.Name = StringLookup.fix(778228124);
            this.chkGroupHItem3.Size = new System.Drawing.Size(84, 16);
            this.chkGroupHItem3.TabIndex = 162;
            this.chkGroupHItem3.Text = StringLookup.fix(778228092);
            this.chkGroupHItem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupHItem3.UseVisualStyleBackColor = true;
            this.chkGroupHItem3.CheckedChanged += new System.EventHandler(this.HandleGroupHItemChanged);
            // 
            // lblGroupI
            // 
            this.lblGroupI.AutoSize = true;
            this.lblGroupI.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblGroupI, 2);
            this.lblGroupI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupI.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblGroupI.Location = new System.Drawing.Point(34, 1545);
            this.lblGroupI.Name = StringLookup.fix(778228077);
            this.lblGroupI.Size = new System.Drawing.Size(230, 16);
            this.lblGroupI.TabIndex = 163;
            this.lblGroupI.Text = StringLookup.fix(778228045);
            this.lblGroupI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGroupI.Visible = false;
            // 
            // chkGroupI
            // 
            this.chkGroupI.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupI.AutoSize = true;
            this.chkGroupI.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupI.Location = new System.Drawing.Point(70, 1564);
            this.chkGroupI.Name = StringLookup.fix(778228018);
            this.chkGroupI.Size = new System.Drawing.Size(84, 16);
            this.chkGroupI.TabIndex = 164;
            this.chkGroupI.Text = StringLookup.fix(778228045);
            this.chkGroupI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupI.UseVisualStyleBackColor = true;
            this.chkGroupI.Visible = false;
            this.chkGroupI.CheckedChanged += new System.EventHandler(this.HandleGroupIToggled);
            // 
            // chkGroupIItem1
            // 
            this.chkGroupIItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupIItem1.AutoSize = true;
            this.chkGroupIItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupIItem1.Location = new System.Drawing.Point(46, 1586);
            this.chkGroupIItem1.Name = StringLookup.fix(778227986);
            this.chkGroupIItem1.Size = new System.Drawing.Size(108, 16);
            this.chkGroupIItem1.TabIndex = 165;
            this.chkGroupIItem1.Text = StringLookup.fix(778228470);
            this.chkGroupIItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupIItem1.UseVisualStyleBackColor = true;
            this.chkGroupIItem1.Visible = false;
            this.chkGroupIItem1.CheckedChanged += new System.EventHandler(this.HandleGroupIItemChanged);
            // 
            // chkGroupEItem6
            // 
            this.chkGroupEItem6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem6.AutoSize = true;
            this.chkGroupEItem6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem6.Location = new System.Drawing.Point(46, 1063);
            this.chkGroupEItem6.Name = StringLookup.fix(778228443);
            this.chkGroupEItem6.Size = new System.Drawing.Size(108, 16);
            this.chkGroupEItem6.TabIndex = 166;
            this.chkGroupEItem6.Text = StringLookup.fix(778228420);
            this.chkGroupEItem6.UseVisualStyleBackColor = true;
            this.chkGroupEItem6.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // lblGroupContact
            // 
            this.lblGroupContact.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblGroupContact, 2);
            this.lblGroupContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupContact.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblGroupContact.Location = new System.Drawing.Point(34, 531);
            this.lblGroupContact.Name = StringLookup.fix(778228393);
            this.lblGroupContact.Size = new System.Drawing.Size(230, 22);
            this.lblGroupContact.TabIndex = 113;
            this.lblGroupContact.Text = StringLookup.fix(778200946);
            this.lblGroupContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGroupContact.Visible = false;
            // 
            // lblContactSub
            // 
            this.lblContactSub.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblContactSub, 2);
            this.lblContactSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContactSub.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblContactSub.Location = new System.Drawing.Point(34, 447);
            this.lblContactSub.Name = StringLookup.fix(778228361);
            this.lblContactSub.Size = new System.Drawing.Size(230, 20);
            this.lblContactSub.TabIndex = 113;
            this.lblContactSub.Text = StringLookup.fix(778228331);
            this.lblContactSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContactSub.Visible = false;
            // 
            // chkGroupContactItem1
            // 
            this.chkGroupContactItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupContactItem1.AutoSize = true;
            this.chkGroupContactItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupContactItem1.Location = new System.Drawing.Point(82, 578);
            this.chkGroupContactItem1.Name = StringLookup.fix(778228316);
            this.chkGroupContactItem1.Size = new System.Drawing.Size(72, 16);
            this.chkGroupContactItem1.TabIndex = 115;
            this.chkGroupContactItem1.Text = StringLookup.fix(778228275);
            this.chkGroupContactItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupContactItem1.UseVisualStyleBackColor = true;
            this.chkGroupContactItem1.Visible = false;
            this.chkGroupContactItem1.CheckedChanged += new System.EventHandler(this.HandleGroupContactItemChanged);
            // 
            // chkGroupContact
            // 
            this.chkGroupContact.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupContact.AutoSize = true;
            this.chkGroupContact.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupContact.Location = new System.Drawing.Point(70, 556);
            this.chkGroupContact.Name = StringLookup.fix(778228258);
            this.chkGroupContact.Size = new System.Drawing.Size(84, 16);
            this.chkGroupContact.TabIndex = 114;
            this.chkGroupContact.Text = StringLookup.fix(778200946);
            this.chkGroupContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupContact.UseVisualStyleBackColor = true;
            this.chkGroupContact.Visible = false;
            this.chkGroupContact.CheckedChanged += new System.EventHandler(this.HandleGroupContactToggled);
            // 
            // chkContactItem3
            // 
            this.chkContactItem3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkContactItem3.AutoSize = true;
            this.chkContactItem3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactItem3.Location = new System.Drawing.Point(70, 470);
            this.chkContactItem3.Name = StringLookup.fix(778228226);
            this.chkContactItem3.Size = new System.Drawing.Size(84, 16);
            this.chkContactItem3.TabIndex = 117;
            this.chkContactItem3.Text = StringLookup.fix(778230560);
            this.chkContactItem3.UseVisualStyleBackColor = true;
            this.chkContactItem3.CheckedChanged += new System.EventHandler(this.HandleContactItemChanged);
            // 
            // chkContactItem4
            // 
            this.chkContactItem4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkContactItem4.AutoSize = true;
            this.chkContactItem4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactItem4.Location = new System.Drawing.Point(34, 492);
            this.chkContactItem4.Name = StringLookup.fix(778228712);
            this.chkContactItem4.Size = new System.Drawing.Size(120, 16);
            this.chkContactItem4.TabIndex = 119;
            this.chkContactItem4.Text = StringLookup.fix(778228980);
            this.chkContactItem4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkContactItem4.UseVisualStyleBackColor = true;
            this.chkContactItem4.Visible = false;
            this.chkContactItem4.CheckedChanged += new System.EventHandler(this.HandleContactItemChanged);
            // 
            // lblSpacer4
            // 
            this.lblSpacer4.Location = new System.Drawing.Point(34, 597);
            this.lblSpacer4.Name = StringLookup.fix(778228683);
            this.lblSpacer4.Size = new System.Drawing.Size(100, 20);
            this.lblSpacer4.TabIndex = 168;
            // 
            // lblSpacer3
            // 
            this.lblSpacer3.Location = new System.Drawing.Point(34, 511);
            this.lblSpacer3.Name = StringLookup.fix(778228664);
            this.lblSpacer3.Size = new System.Drawing.Size(100, 20);
            this.lblSpacer3.TabIndex = 167;
            // 
            // lblBluetooth
            // 
            this.lblBluetooth.AutoSize = true;
            this.lblBluetooth.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblBluetooth, 2);
            this.lblBluetooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBluetooth.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblBluetooth.Location = new System.Drawing.Point(34, 158);
            this.lblBluetooth.Name = StringLookup.fix(778228661);
            this.lblBluetooth.Size = new System.Drawing.Size(230, 16);
            this.lblBluetooth.TabIndex = 108;
            this.lblBluetooth.Text = StringLookup.fix(778196985);
            this.lblBluetooth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBluetooth
            // 
            this.chkBluetooth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkBluetooth.AutoSize = true;
            this.chkBluetooth.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBluetooth.Location = new System.Drawing.Point(106, 177);
            this.chkBluetooth.Name = StringLookup.fix(778228633);
            this.chkBluetooth.Size = new System.Drawing.Size(48, 16);
            this.chkBluetooth.TabIndex = 109;
            this.chkBluetooth.Text = StringLookup.fix(778196985);
            this.chkBluetooth.UseVisualStyleBackColor = true;
            this.chkBluetooth.CheckedChanged += new System.EventHandler(this.HandleBluetoothToggled);
            // 
            // chkBluetoothItem1
            // 
            this.chkBluetoothItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkBluetoothItem1.AutoSize = true;
            this.chkBluetoothItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBluetoothItem1.Location = new System.Drawing.Point(82, 199);
            this.chkBluetoothItem1.Name = StringLookup.fix(778228621);
            this.chkBluetoothItem1.Size = new System.Drawing.Size(72, 16);
            this.chkBluetoothItem1.TabIndex = 109;
            this.chkBluetoothItem1.Text = StringLookup.fix(778191336);
            this.chkBluetoothItem1.UseVisualStyleBackColor = true;
            this.chkBluetoothItem1.CheckedChanged += new System.EventHandler(this.HandleBluetoothItemChanged);
            // 
            // chkBluetoothItem2
            // 
            this.chkBluetoothItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkBluetoothItem2.AutoSize = true;
            this.chkBluetoothItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBluetoothItem2.Location = new System.Drawing.Point(58, 221);
            this.chkBluetoothItem2.Name = StringLookup.fix(778228597);
            this.chkBluetoothItem2.Size = new System.Drawing.Size(96, 16);
            this.chkBluetoothItem2.TabIndex = 109;
            this.chkBluetoothItem2.Text = StringLookup.fix(778228560);
            this.chkBluetoothItem2.UseVisualStyleBackColor = true;
            this.chkBluetoothItem2.CheckedChanged += new System.EventHandler(this.HandleBluetoothItemChanged);
            // 
            // lblSpacer1
            // 
            this.lblSpacer1.Location = new System.Drawing.Point(34, 42);
            this.lblSpacer1.Name = StringLookup.fix(778228551);
            this.lblSpacer1.Size = new System.Drawing.Size(41, 12);
            this.lblSpacer1.TabIndex = 169;
            // 
            // lblSpacer2
            // 
            this.lblSpacer2.Location = new System.Drawing.Point(34, 322);
            this.lblSpacer2.Name = StringLookup.fix(778228533);
            this.lblSpacer2.Size = new System.Drawing.Size(100, 20);
            this.lblSpacer2.TabIndex = 170;
            // 
            // lblPatrol
            // 
            this.lblPatrol.AutoSize = true;
            this.lblPatrol.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblPatrol, 2);
            this.lblPatrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPatrol.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblPatrol.Location = new System.Drawing.Point(34, 240);
            this.lblPatrol.Name = StringLookup.fix(778228507);
            this.lblPatrol.Size = new System.Drawing.Size(230, 16);
            this.lblPatrol.TabIndex = 108;
            this.lblPatrol.Text = StringLookup.fix(778228488);
            this.lblPatrol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkPatrol
            // 
            this.chkPatrol.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkPatrol.AutoSize = true;
            this.chkPatrol.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPatrol.Location = new System.Drawing.Point(106, 259);
            this.chkPatrol.Name = StringLookup.fix(778228487);
            this.chkPatrol.Size = new System.Drawing.Size(48, 16);
            this.chkPatrol.TabIndex = 109;
            this.chkPatrol.Text = StringLookup.fix(778228488);
            this.chkPatrol.UseVisualStyleBackColor = true;
            this.chkPatrol.CheckedChanged += new System.EventHandler(this.HandlePatrolToggled);
            // 
            // chkPatrolItem1
            // 
            this.chkPatrolItem1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkPatrolItem1.AutoSize = true;
            this.chkPatrolItem1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPatrolItem1.Location = new System.Drawing.Point(106, 281);
            this.chkPatrolItem1.Name = StringLookup.fix(778226935);
            this.chkPatrolItem1.Size = new System.Drawing.Size(48, 16);
            this.chkPatrolItem1.TabIndex = 109;
            this.chkPatrolItem1.Text = StringLookup.fix(778226907);
            this.chkPatrolItem1.UseVisualStyleBackColor = true;
            this.chkPatrolItem1.CheckedChanged += new System.EventHandler(this.HandlePatrolItemChanged);
            // 
            // chkPatrolItem2
            // 
            this.chkPatrolItem2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkPatrolItem2.AutoSize = true;
            this.chkPatrolItem2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPatrolItem2.Location = new System.Drawing.Point(106, 303);
            this.chkPatrolItem2.Name = StringLookup.fix(778226902);
            this.chkPatrolItem2.Size = new System.Drawing.Size(48, 16);
            this.chkPatrolItem2.TabIndex = 109;
            this.chkPatrolItem2.Text = StringLookup.fix(778226872);
            this.chkPatrolItem2.UseVisualStyleBackColor = true;
            this.chkPatrolItem2.CheckedChanged += new System.EventHandler(this.HandlePatrolItemChanged);
            // 
            // lblGroupH
            // 
            this.lblGroupH.AutoSize = true;
            this.lblGroupH.BackColor = System.Drawing.Color.Gainsboro;
            this.tlpRight.SetColumnSpan(this.lblGroupH, 2);
            this.lblGroupH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupH.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12F, System.Drawing.FontStyle.Bold);
            this.lblGroupH.Location = new System.Drawing.Point(34, 1421);
            this.lblGroupH.Name = StringLookup.fix(778226871);
            this.lblGroupH.Size = new System.Drawing.Size(230, 16);
            this.lblGroupH.TabIndex = 163;
            this.lblGroupH.Text = StringLookup.fix(778226841);
            this.lblGroupH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGroupEItem7
            // 
            this.chkGroupEItem7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem7.AutoSize = true;
            this.chkGroupEItem7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem7.Location = new System.Drawing.Point(34, 1085);
            this.chkGroupEItem7.Name = StringLookup.fix(778226826);
            this.chkGroupEItem7.Size = new System.Drawing.Size(120, 16);
            this.chkGroupEItem7.TabIndex = 138;
            this.chkGroupEItem7.Text = StringLookup.fix(778226814);
            this.chkGroupEItem7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem7.UseVisualStyleBackColor = true;
            this.chkGroupEItem7.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // chkGroupEItem8
            // 
            this.chkGroupEItem8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupEItem8.AutoSize = true;
            this.chkGroupEItem8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem8.Location = new System.Drawing.Point(34, 1107);
            this.chkGroupEItem8.Name = StringLookup.fix(778226785);
            this.chkGroupEItem8.Size = new System.Drawing.Size(120, 16);
            this.chkGroupEItem8.TabIndex = 138;
            this.chkGroupEItem8.Text = StringLookup.fix(778226772);
            this.chkGroupEItem8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupEItem8.UseVisualStyleBackColor = true;
            this.chkGroupEItem8.CheckedChanged += new System.EventHandler(this.HandleGroupEItemChanged);
            // 
            // lblMenuTimeout
            // 
            this.lblMenuTimeout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMenuTimeout.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblMenuTimeout, 2);
            this.lblMenuTimeout.Location = new System.Drawing.Point(217, 28);
            this.lblMenuTimeout.Name = StringLookup.fix(778226751);
            this.lblMenuTimeout.Size = new System.Drawing.Size(113, 12);
            this.lblMenuTimeout.TabIndex = 59;
            this.lblMenuTimeout.Text = StringLookup.fix(778226724);
            // 
            // chkChannelItem13
            // 
            this.chkChannelItem13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChannelItem13.AutoSize = true;
            this.chkChannelItem13.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChannelItem13.Location = new System.Drawing.Point(116, 766);
            this.chkChannelItem13.Name = StringLookup.fix(778202304);
            this.chkChannelItem13.Size = new System.Drawing.Size(60, 16);
            this.chkChannelItem13.TabIndex = 166;
            this.chkChannelItem13.Text = StringLookup.fix(778202301);
            this.chkChannelItem13.UseVisualStyleBackColor = true;
            this.chkChannelItem13.Visible = false;
            this.chkChannelItem13.CheckedChanged += new System.EventHandler(this.HandleChannelItemChanged);
            // 
            // MenuSettingsPanel2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = StringLookup.fix(778226691);
            this.Size = new System.Drawing.Size(670, 800);
            this.Load += new System.EventHandler(this.HandleLoad);
            this.Validated += new System.EventHandler(this.HandleSaveClicked);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMenuTimeout)).EndInit();
            this.tlpLeft.ResumeLayout(false);
            this.tlpLeft.PerformLayout();
            this.tlpRight.ResumeLayout(false);
            this.tlpRight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
}

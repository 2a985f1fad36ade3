/*
 * Shows read-only device details in a three-column table: product name, RF range, firmware
 * version, serial number, UI version, optional features and cluster serial parts. The constructor
 * localizes the labels. The Load event sets control visibility from the radio model, then calls
 * Init. Init reads the product info once from the parent MainForm2's Device and passes it to each
 * Get helper. Data comes from two RadioDataStore objects, globalData and the parent's Device.
 * GetUIVersion also writes the frequency range back into the Device's radio model.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DM037_V2.Model;

public sealed class DeviceInfoPanel : UserControl {
    /// <summary>
    /// Supplies the model flags, optional features, cluster serial and resource version. Product
    /// info and the serial number are read from the parent form's Device instead.
    /// </summary>
    private RadioDataStore globalData;
    private bool hasOptionFunction;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private TextBox txtPdtName;
    private Label label2;
    private TextBox txtRFFreq;
    private Label label3;
    private TextBox txtFWVer;
    private Label lblSerialNo;
    private TextBox txtHWVer;
    private Label label5;
    private Label lblCluster;
    private TextBox txtProtocolVer;
    private Label label7;
    private CheckBox chbGps;
    private CheckBox chbBt;
    private CheckBox chbMPower;
    private Label lblSetting;
    private TextBox txtUIVer;
    private Label label9;
    private Label label10;
    private Label label18;
    private Label label19;
    private TextBox txtClusterHardDispatch;
    private TextBox txtClusterSerialNoPart2;
    private TextBox txtClusterSerialNoPart1;
    private ModelCatalog modelCatalog = new ModelCatalog();
    
    public DeviceInfoPanel(RadioDataStore globalData) {
      this.InitializeComponent();
      this.globalData = globalData;
      // Cached at construction, so Operation and Init use the flag as it stood then.
      this.hasOptionFunction = globalData.GetRadioModel().HasOptionFunction;
      this.SetUIText();
    }
    private void SetUIText() {
      lblCluster.Text = ModelCatalog.LocalizedStrings["Common.ClusterInfo"];
      label7.Text = ModelCatalog.LocalizedStrings["Common.OptionFunction"];
      label1.Text = ModelCatalog.LocalizedStrings["Common.Frequency"];
      label18.Text = ModelCatalog.LocalizedStrings["Main.HardDispatchID"];
      label2.Text = ModelCatalog.LocalizedStrings["Common.FWVersion"];
      label3.Text = ModelCatalog.LocalizedStrings["Common.HWVERSION"];
      lblSerialNo.Text = ModelCatalog.LocalizedStrings["Common.SerialNo"];
      label5.Text = ModelCatalog.LocalizedStrings["End2Cluster.ClusterProtocol"];
      label10.Text = ModelCatalog.LocalizedStrings["Common.SerialNo"];
      label19.Text = ModelCatalog.LocalizedStrings["Common.UIVERSION"];
      chbGps.Text = ModelCatalog.LocalizedStrings["ClusterOptionFunctionCheck.GPS"];
      chbBt.Text = ModelCatalog.LocalizedStrings["ClusterOptionFunctionCheck.BT"];
      chbMPower.Text = ModelCatalog.LocalizedStrings["ClusterOptionFunctionCheck.MPowerSaving"];
    }
    /// <summary>
    /// Hooked to Load in InitializeComponent, so it runs once the panel sits on its form, which the
    /// ParentForm casts below depend on.
    /// </summary>
    private void MSFSetting_Load(object sender, EventArgs e) {
      this.Operation();
      this.Operation1();
    }
    private void Operation() {
      bool IsVisible = this.hasOptionFunction;
      this.label7.Visible = this.chbGps.Visible = this.chbBt.Visible = this.chbMPower.Visible = IsVisible;
    }
    private void Operation1() {
      bool IsVisible = this.globalData.GetRadioModel().HasCluster;
      // The cluster header and its three rows share one visibility flag. label9's text is set only
      // when they show, e.g. "PDT " plus the localized product name for a PDT model.
      this.label9.Visible = this.label10.Visible = this.txtClusterHardDispatch.Visible = this.label18.Visible = this.txtClusterSerialNoPart2.Visible = this.label19.Visible = this.txtClusterSerialNoPart1.Visible = IsVisible;
      if (IsVisible) {
        string prefix = "DMR ";
        if (this.globalData.GetRadioModel().IsPDT) {
          prefix = "PDT ";
        }
        this.label9.Text = prefix + ModelCatalog.LocalizedStrings["MSC800PlusFlashTool.Productname"];
      }
      this.Init();
    }
    
    private void Init() {
      // The cast needs a MainForm2 as ParentForm at Load time. ppi is fetched once and shared by
      // the helpers below.
      global::DM037_V2.Model.DBT_PRODUCT_INFO ppi = ((MainForm2)this.ParentForm).Device.GetProductInfo();
      this.GetSDSProduct(ppi);
      this.GetRFFreq(ppi);
      this.GetFWVersion(ppi);
      this.GetClusterSerialNo();
      if (this.hasOptionFunction) {
        // These checkboxes have AutoCheck and Enabled turned off, so the values are for display
        // only. Without the option function they keep their designer state.
        this.chbGps.Checked = this.globalData.GetOptionalFeatures().GPSFunction;
        this.chbBt.Checked = this.globalData.GetOptionalFeatures().BluetoothFunction;
        this.chbMPower.Checked = this.globalData.GetOptionalFeatures().MPowerFunction;
      }
      this.GetUIVersion(ppi);
    }
    
    private void GetSDSProduct(global::DM037_V2.Model.DBT_PRODUCT_INFO ppi) {
      global::DM037_V2.Model.Model modelInfo = modelCatalog.FindModelByData(ppi.ucnDeviceInfo, ppi.fwVer.usFwSubVer);
      // A failed lookup leaves txtPdtName as it was.
      if (modelInfo != null)
        this.txtPdtName.Text = modelInfo.DispProductName;
    }
    private void GetRFFreq(global::DM037_V2.Model.DBT_PRODUCT_INFO ppi) {
      // A low of 400 and a high of 470 display as "400  -  470  MHz".
      this.txtRFFreq.Text = ppi.usRfFreqLow.ToString() + "  -  " + ppi.usRfFreqHigh.ToString() + "  MHz";
    }
    private void GetClusterSerialNo() {
      RadioDataStore device = ((MainForm2)this.ParentForm).Device;
      // If the parent Device has no serial number, txtHWVer is cleared and the cluster boxes are
      // left untouched.
      if (device.GetIdentityInfo().ucnSerialNumber != null) {
        if (globalData.GetRadioModel().HasCluster) {
          string serial = modelCatalog.DecodeAsciiString(globalData.GetIdentityInfo().sen);
          // Decoded text longer than six characters is split 3/3/rest: "ABCDEFGH" gives Part2
          // "ABC", Part1 "DEF" and "GH" in txtClusterHardDispatch. Six characters or fewer clears
          // all three boxes.
          if (serial.Length > 6) {
            this.txtClusterSerialNoPart2.Text = serial.Substring(0, 3);
            this.txtClusterSerialNoPart1.Text = serial.Substring(3, 3);
            this.txtClusterHardDispatch.Text = serial.Substring(6);
          }
          else {
            this.txtClusterHardDispatch.Text = this.txtClusterSerialNoPart2.Text = this.txtClusterSerialNoPart1.Text = string.Empty;
          }
          this.txtHWVer.Text = modelCatalog.DecodeAsciiString(device.GetIdentityInfo().ucnSerialNumber);
        }
        else {
          this.txtHWVer.Text = modelCatalog.DecodeAsciiString(device.GetIdentityInfo().ucnSerialNumber);
        }
      }
      else {
        this.txtHWVer.Text = string.Empty;
      }
    }

    private void GetFWVersion(global::DM037_V2.Model.DBT_PRODUCT_INFO ppi) {
      this.txtFWVer.Text = ppi.FirmwareVersion.ToString();
    }
    /// <summary>
    /// Besides the UI version text, this stores the product's frequency range in the parent
    /// Device's radio model, so calling it changes shared state.
    /// </summary>
    private void GetUIVersion(global::DM037_V2.Model.DBT_PRODUCT_INFO ppi) {
      string uiVersion = string.Empty;
      string resourceVer = globalData.GetProductInfo().ResourceVer;
      // The UI version is whatever follows the last '*' plus one more character, e.g. "R1*-2.05"
      // gives "2.05". A '*' in the last position leaves the UI version empty, so the fallback
      // below is used.
      int index = resourceVer.LastIndexOf('*');
      if (index != -1 && index + 2 <= resourceVer.Length) {
        uiVersion = resourceVer.Substring(index + 2);
      }
      // lblSetting and txtUIVer are always hidden, and the version appears in txtProtocolVer
      // instead. The fallback shows uiVer as main.sub, e.g. 3 and 12 give "3.12".
      this.lblSetting.Visible = this.txtUIVer.Visible = false;
      if (string.IsNullOrEmpty(uiVersion)) {
        this.txtProtocolVer.Text = ppi.uiVer.usUIMainVer.ToString() + "." + ppi.uiVer.usUISubVer.ToString();
      }
      else {
        this.txtProtocolVer.Text = uiVersion;
      }
      ((MainForm2)this.ParentForm).Device.GetRadioModel().Frequency = new global::DM037_V2.Model.FrequencyRange((int)ppi.usRfFreqLow, (int)ppi.usRfFreqHigh);
    }
    
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Builds a 3-column, 18-row table that fills the panel and hooks MSFSetting_Load to Load, the
    /// event that fills the controls with data.
    /// </summary>
    private void InitializeComponent() {
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.label1 = new System.Windows.Forms.Label();
      this.txtPdtName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtRFFreq = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txtFWVer = new System.Windows.Forms.TextBox();
      this.lblSerialNo = new System.Windows.Forms.Label();
      this.txtHWVer = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.lblCluster = new System.Windows.Forms.Label();
      this.txtProtocolVer = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.chbGps = new System.Windows.Forms.CheckBox();
      this.chbBt = new System.Windows.Forms.CheckBox();
      this.chbMPower = new System.Windows.Forms.CheckBox();
      this.lblSetting = new System.Windows.Forms.Label();
      this.txtUIVer = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.txtClusterHardDispatch = new System.Windows.Forms.TextBox();
      this.txtClusterSerialNoPart2 = new System.Windows.Forms.TextBox();
      this.txtClusterSerialNoPart1 = new System.Windows.Forms.TextBox();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.label9, 0, 13);
      this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.txtPdtName, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.txtRFFreq, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.txtFWVer, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblSerialNo, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.txtHWVer, 1, 6);
      this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblCluster, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.txtProtocolVer, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.label7, 0, 8);
      this.tableLayoutPanel1.Controls.Add(this.chbGps, 1, 8);
      this.tableLayoutPanel1.Controls.Add(this.chbBt, 1, 9);
      this.tableLayoutPanel1.Controls.Add(this.chbMPower, 1, 11);
      this.tableLayoutPanel1.Controls.Add(this.lblSetting, 0, 7);
      this.tableLayoutPanel1.Controls.Add(this.txtUIVer, 1, 7);
      this.tableLayoutPanel1.Controls.Add(this.label10, 0, 14);
      this.tableLayoutPanel1.Controls.Add(this.label18, 0, 15);
      this.tableLayoutPanel1.Controls.Add(this.label19, 0, 16);
      this.tableLayoutPanel1.Controls.Add(this.txtClusterHardDispatch, 1, 14);
      this.tableLayoutPanel1.Controls.Add(this.txtClusterSerialNoPart2, 1, 15);
      this.tableLayoutPanel1.Controls.Add(this.txtClusterSerialNoPart1, 1, 16);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 18;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(542, 462);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // label1
      //  
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(227, 47);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "label1";
      // 
      // txtPdtName
      // 
      this.txtPdtName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtPdtName.Location = new System.Drawing.Point(276, 43);
      this.txtPdtName.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtPdtName.Name = "txtPdtName";
      this.txtPdtName.ReadOnly = true;
      this.txtPdtName.Size = new System.Drawing.Size(227, 21);
      this.txtPdtName.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(203, 74);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(65, 12);
      this.label2.TabIndex = 2;
      this.label2.Text = "label2";
      // 
      // txtRFFreq
      // 
      this.txtRFFreq.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtRFFreq.Location = new System.Drawing.Point(276, 70);
      this.txtRFFreq.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtRFFreq.Name = "txtRFFreq";
      this.txtRFFreq.ReadOnly = true;
      this.txtRFFreq.Size = new System.Drawing.Size(227, 21);
      this.txtRFFreq.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(203, 101);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(65, 12);
      this.label3.TabIndex = 4;
      this.label3.Text = "label3";
      // 
      // txtFWVer
      // 
      this.txtFWVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtFWVer.Location = new System.Drawing.Point(276, 97);
      this.txtFWVer.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtFWVer.Name = "txtFWVer";
      this.txtFWVer.ReadOnly = true;
      this.txtFWVer.Size = new System.Drawing.Size(227, 21);
      this.txtFWVer.TabIndex = 5;
      // 
      // lblSerialNo
      // 
      this.lblSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblSerialNo.AutoSize = true;
      this.lblSerialNo.Location = new System.Drawing.Point(215, 155);
      this.lblSerialNo.Name = "lblSerialNo";
      this.lblSerialNo.Size = new System.Drawing.Size(53, 12);
      this.lblSerialNo.TabIndex = 6;
      this.lblSerialNo.Text = "lblSerialNo";
      // 
      // txtHWVer
      // 
      this.txtHWVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtHWVer.Location = new System.Drawing.Point(276, 151);
      this.txtHWVer.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtHWVer.Name = "txtHWVer";
      this.txtHWVer.ReadOnly = true;
      this.txtHWVer.Size = new System.Drawing.Size(227, 21);
      this.txtHWVer.TabIndex = 7;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.SystemColors.ActiveBorder;
      this.tableLayoutPanel1.SetColumnSpan(this.label5, 2);
      this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label5.Font = new System.Drawing.Font("SimSun", 15.75F, System.Drawing.FontStyle.Bold);
      this.label5.Location = new System.Drawing.Point(0, 0);
      this.label5.Margin = new System.Windows.Forms.Padding(0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(542, 20);
      this.label5.TabIndex = 76;
      this.label5.Text = "label5";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblCluster
      // 
      this.lblCluster.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblCluster.AutoSize = true;
      this.lblCluster.Location = new System.Drawing.Point(215, 128);
      this.lblCluster.Name = "lblCluster";
      this.lblCluster.Size = new System.Drawing.Size(53, 12);
      this.lblCluster.TabIndex = 77;
      this.lblCluster.Text = "lblCluster";
      // 
      // txtProtocolVer
      // 
      this.txtProtocolVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtProtocolVer.Location = new System.Drawing.Point(276, 124);
      this.txtProtocolVer.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtProtocolVer.Name = "txtProtocolVer";
      this.txtProtocolVer.ReadOnly = true;
      this.txtProtocolVer.Size = new System.Drawing.Size(227, 21);
      this.txtProtocolVer.TabIndex = 78;
      // 
      // label7
      // 
      this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(203, 244);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(65, 12);
      this.label7.TabIndex = 6;
      this.label7.Text = "label7";
      // 
      // chbGps
      // 
      this.chbGps.AutoCheck = false;
      this.chbGps.AutoSize = true;
      this.chbGps.Enabled = false;
      this.chbGps.Location = new System.Drawing.Point(274, 242);
      this.chbGps.Name = "chbGps";
      this.chbGps.Size = new System.Drawing.Size(42, 16);
      this.chbGps.TabIndex = 79;
      this.chbGps.Text = "gps";
      this.chbGps.UseVisualStyleBackColor = true;
      // 
      // chbBt
      // 
      this.chbBt.AutoCheck = false;
      this.chbBt.AutoSize = true;
      this.chbBt.Enabled = false;
      this.chbBt.Location = new System.Drawing.Point(274, 264);
      this.chbBt.Name = "chbBt";
      this.chbBt.Size = new System.Drawing.Size(48, 16);
      this.chbBt.TabIndex = 79;
      this.chbBt.Text = "chbBt";
      this.chbBt.UseVisualStyleBackColor = true;
      // 
      // chbMPower
      // 
      this.chbMPower.AutoCheck = false;
      this.chbMPower.AutoSize = true;
      this.chbMPower.Enabled = false;
      this.chbMPower.Location = new System.Drawing.Point(274, 286);
      this.chbMPower.Name = "chbMPower";
      this.chbMPower.Size = new System.Drawing.Size(60, 16);
      this.chbMPower.TabIndex = 79;
      this.chbMPower.Text = "chbMPower";
      this.chbMPower.UseVisualStyleBackColor = true;
      // 
      // lblSetting
      // 
      this.lblSetting.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblSetting.AutoSize = true;
      this.lblSetting.Location = new System.Drawing.Point(215, 201);
      this.lblSetting.Name = "lblSetting";
      this.lblSetting.Size = new System.Drawing.Size(53, 12);
      this.lblSetting.TabIndex = 6;
      this.lblSetting.Text = "lblSetting";
      // 
      // txtUIVer
      // 
      this.txtUIVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtUIVer.Location = new System.Drawing.Point(276, 178);
      this.txtUIVer.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtUIVer.Multiline = true;
      this.txtUIVer.Name = "txtUIVer";
      this.txtUIVer.ReadOnly = true;
      this.txtUIVer.Size = new System.Drawing.Size(227, 58);
      this.txtUIVer.TabIndex = 7;
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.BackColor = System.Drawing.SystemColors.ActiveBorder;
      this.tableLayoutPanel1.SetColumnSpan(this.label9, 2);
      this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label9.Font = new System.Drawing.Font("SimSun", 15.75F, System.Drawing.FontStyle.Bold);
      this.label9.Location = new System.Drawing.Point(0, 325);
      this.label9.Margin = new System.Windows.Forms.Padding(0);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(542, 20);
      this.label9.TabIndex = 80;
      this.label9.Text = "软调号Part1";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label10
      // 
      this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(215, 352);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(53, 12);
      this.label10.TabIndex = 81;
      this.label10.Text = "lblSerialNo";
      // 
      // label18
      // 
      this.label18.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(215, 379);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(53, 12);
      this.label18.TabIndex = 82;
      this.label18.Text = "label18";
      // 
      // label19
      // 
      this.label19.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(215, 406);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(53, 12);
      this.label19.TabIndex = 83;
      this.label19.Text = "label19";
      // 
      // txtClusterHardDispatch
      // 
      this.txtClusterHardDispatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtClusterHardDispatch.Location = new System.Drawing.Point(276, 348);
      this.txtClusterHardDispatch.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtClusterHardDispatch.Name = "txtClusterHardDispatch";
      this.txtClusterHardDispatch.ReadOnly = true;
      this.txtClusterHardDispatch.Size = new System.Drawing.Size(227, 21);
      this.txtClusterHardDispatch.TabIndex = 84;
      // 
      // txtClusterSerialNoPart2
      // 
      this.txtClusterSerialNoPart2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtClusterSerialNoPart2.Location = new System.Drawing.Point(276, 375);
      this.txtClusterSerialNoPart2.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtClusterSerialNoPart2.Name = "txtClusterSerialNoPart2";
      this.txtClusterSerialNoPart2.ReadOnly = true;
      this.txtClusterSerialNoPart2.Size = new System.Drawing.Size(227, 21);
      this.txtClusterSerialNoPart2.TabIndex = 85;
      // 
      // txtClusterSerialNoPart1
      // 
      this.txtClusterSerialNoPart1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtClusterSerialNoPart1.Location = new System.Drawing.Point(276, 402);
      this.txtClusterSerialNoPart1.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.txtClusterSerialNoPart1.Name = "txtClusterSerialNoPart1";
      this.txtClusterSerialNoPart1.ReadOnly = true;
      this.txtClusterSerialNoPart1.Size = new System.Drawing.Size(227, 21);
      this.txtClusterSerialNoPart1.TabIndex = 86;
      // 
      // ClusterSetting
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "ClusterSetting";
      this.Size = new System.Drawing.Size(542, 462);
      this.Load += new System.EventHandler(this.MSFSetting_Load);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }
  }

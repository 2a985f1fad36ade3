/*
 * Builds a read-only product information panel: a table of label and text box rows under two bold
 * header rows, plus two disabled option check boxes. The constructor sets up the layout and
 * design-time texts. When the control loads, the labels take texts from
 * ModelCatalog.LocalizedStrings. A caller then passes a RadioDataStore to ShowDeviceInfo, which
 * reads the model, product, identity and option data and writes formatted strings into the boxes.
 * It can be called again to refresh them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


//——————————————————————————————————————————————————————————
/// <summary>
/// A panel that displays information about product.
/// </summary>
//——————————————————————————————————————————————————————————
public sealed class DeviceInfoPanel2 : UserControl
{
	#region Data members

	private IContainer components;

	/// <summary>
	/// Holds every visible child and fills the panel, so resizing the panel resizes its columns.
	/// </summary>
	private TableLayoutPanel tableLayoutPanel1;

	private Label labelProductName;
	private TextBox textBoxProductName;

	private Label labelFreq;
	private TextBox textBoxFreq;

	private Label labelFirmRevision;
	private TextBox textBoxFirmRevision;

	private Label labelSerialNumber;
	private TextBox textBoxSerialNumber;

	private Label labelProductInfo;

	private Label labelUiVer;
	private TextBox textBoxUiVer;

	private Label labelSsnPartNo;

	private Label labelManagementId;

	private TextBox textBoxSsnPartNo;
	private TextBox textBoxManagementId;

	private Label labelSystemInfo;

	private Label labelSystemInfoSyaryo;
	private TextBox textBoxSystemInfoSyaryo;

	private Label labelFuncProd;
	private CheckBox checkBoxGps;
	private CheckBox checkBoxBt;

	private Label labelResourceData;
	private TextBox textBoxResourceVer;

	/// <summary>
	/// Created with the panel and used in ShowDeviceInfo to turn the identity fields into text.
	/// </summary>
	private ModelCatalog l_regist = new ModelCatalog();
	#endregion Data members

	#region Constructor

	//…………………………………………………………………………………………………
	/// <summary>
	/// Creates a new instance of the DeviceInfoPanel2 class.
	/// </summary>
	//…………………………………………………………………………………………………
	public DeviceInfoPanel2()
	{
		// Builds every child control before any field is read; SetText and ShowDeviceInfo assume
		// these controls exist.
		this.InitializeComponents();
	}

	#endregion Constructor

	#region Private methods

	//…………………………………………………………………………………………………
	# region Translation in control

	private void SetText()
	{
		// Runs from the Load handler and replaces the design-time English texts with entries from
		// ModelCatalog.LocalizedStrings, which TranslationLoader fills. That dictionary must
		// already be loaded when the panel loads, since every label here reads from it.
		// labelSystemInfo and labelResourceData are not set here; ShowDeviceInfo sets them.
		this.labelProductInfo.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199384)];
		this.labelProductName.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199383)];
		this.labelFreq.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199362)];
		this.labelFirmRevision.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778196237)];
		this.labelSerialNumber.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199353)];
		this.labelUiVer.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199348)];
		this.labelSystemInfoSyaryo.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199353)];
		this.labelSsnPartNo.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778216345)];
		this.labelManagementId.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778216340)];
		this.labelFuncProd.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778196727)];
		this.checkBoxBt.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778216323)];
		this.checkBoxGps.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778196706)];
	}

	/// <summary>
	/// Creates the controls, places them in tableLayoutPanel1 by column and row, then sets each
	/// control's look. Inside the table, the Location and Size values are only starting points;
	/// anchoring, docking and the row and column styles decide where each control ends up.
	/// </summary>
	private void InitializeComponents()
	{
		this.tableLayoutPanel1 = new TableLayoutPanel();
		this.labelProductName = new Label();
		this.textBoxProductName = new TextBox();
		this.labelFreq = new Label();
		this.textBoxFreq = new TextBox();
		this.labelFirmRevision = new Label();
		this.textBoxFirmRevision = new TextBox();
		this.labelSerialNumber = new Label();
		this.textBoxSerialNumber = new TextBox();
		this.labelProductInfo = new Label();
		this.labelUiVer = new Label();
		this.textBoxUiVer = new TextBox();
		this.labelSsnPartNo = new Label();
		this.labelManagementId = new Label();
		this.textBoxSsnPartNo = new TextBox();
		this.textBoxManagementId = new TextBox();
		this.labelSystemInfo = new Label();
		this.labelSystemInfoSyaryo = new Label();
		this.textBoxSystemInfoSyaryo = new TextBox();
		this.labelFuncProd = new Label();
		this.checkBoxGps = new CheckBox();
		this.checkBoxBt = new CheckBox();
		this.labelResourceData = new Label();
		this.textBoxResourceVer = new TextBox();
		// Layout is suspended on both the table and the panel so the many property changes below
		// do not each trigger a layout pass; both are resumed together at the end.
		this.tableLayoutPanel1.SuspendLayout();
		this.SuspendLayout();
		// Three columns: two equal 50% columns holding labels and values, and a third auto-sized
		// column that no control is placed in.
		this.tableLayoutPanel1.ColumnCount = 3;
		this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
		// Rows used: 0 is the product header, 2 to 9 are product rows, 11 is the management header
		// and 12 to 14 are management rows. Rows 1, 10, 15 and 16 hold nothing and act as
		// fixed-height gaps.
		this.tableLayoutPanel1.Controls.Add(this.labelProductName, 0, 2);
		this.tableLayoutPanel1.Controls.Add(this.textBoxProductName, 1, 2);
		this.tableLayoutPanel1.Controls.Add(this.labelFreq, 0, 3);
		this.tableLayoutPanel1.Controls.Add(this.textBoxFreq, 1, 3);
		this.tableLayoutPanel1.Controls.Add(this.labelFirmRevision, 0, 4);
		this.tableLayoutPanel1.Controls.Add(this.textBoxFirmRevision, 1, 4);
		this.tableLayoutPanel1.Controls.Add(this.labelSerialNumber, 0, 6);
		this.tableLayoutPanel1.Controls.Add(this.textBoxSerialNumber, 1, 6);
		this.tableLayoutPanel1.Controls.Add(this.labelProductInfo, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.labelUiVer, 0, 5);
		this.tableLayoutPanel1.Controls.Add(this.textBoxUiVer, 1, 5);
		this.tableLayoutPanel1.Controls.Add(this.labelSsnPartNo, 0, 13);
		this.tableLayoutPanel1.Controls.Add(this.labelManagementId, 0, 14);
		this.tableLayoutPanel1.Controls.Add(this.textBoxSsnPartNo, 1, 13);
		this.tableLayoutPanel1.Controls.Add(this.textBoxManagementId, 1, 14);
		this.tableLayoutPanel1.Controls.Add(this.labelSystemInfo, 0, 11);
		this.tableLayoutPanel1.Controls.Add(this.labelSystemInfoSyaryo, 0, 12);
		this.tableLayoutPanel1.Controls.Add(this.textBoxSystemInfoSyaryo, 1, 12);
		this.tableLayoutPanel1.Controls.Add(this.labelFuncProd, 0, 8);
		this.tableLayoutPanel1.Controls.Add(this.labelResourceData, 0, 7);
		this.tableLayoutPanel1.Controls.Add(this.textBoxResourceVer, 1, 7);
		// GPS and BT sit in rows 8 and 9 of the value column, so the option label in row 8 lines
		// up with the first box.
		this.tableLayoutPanel1.Controls.Add(this.checkBoxGps, 1, 8);
		this.tableLayoutPanel1.Controls.Add(this.checkBoxBt, 1, 9);
		this.tableLayoutPanel1.Dock = DockStyle.Fill;
		this.tableLayoutPanel1.Location = new Point(0, 0);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		// RowCount matches the 17 RowStyles added below, in row order. The style at index 10 makes
		// the gap row above the management header 22 pixels high; the other fixed rows are 20 and
		// the rest size to their content.
		this.tableLayoutPanel1.RowCount = 17;
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.tableLayoutPanel1.Size = new Size(542, 431);
		this.tableLayoutPanel1.TabIndex = 0;

		// Labels anchor right and value boxes anchor left, so each pair meets at the boundary
		// between the two 50% columns, with a 5-pixel left margin on the box.
		this.labelProductName.Anchor = AnchorStyles.Right;
		this.labelProductName.AutoSize = true;
		this.labelProductName.Location = new Point(227, 47);
		this.labelProductName.Name = "labelProductName";
		this.labelProductName.Size = new Size(41, 12);
		this.labelProductName.TabIndex = 0;
		this.labelProductName.Text = "ProductName";

		this.textBoxProductName.Anchor = AnchorStyles.Left;
		this.textBoxProductName.Location = new Point(276, 43);
		this.textBoxProductName.Margin = new Padding(5, 3, 3, 3);
		this.textBoxProductName.Name = "textBoxProductName";
		this.textBoxProductName.ReadOnly = true;
		this.textBoxProductName.Size = new Size(227, 21);
		this.textBoxProductName.TabIndex = 1;

		this.labelFreq.Anchor = AnchorStyles.Right;
		this.labelFreq.AutoSize = true;
		this.labelFreq.Location = new Point(203, 74);
		this.labelFreq.Name = "labelFreq";
		this.labelFreq.Size = new Size(65, 12);
		this.labelFreq.TabIndex = 2;
		this.labelFreq.Text = "Frequency";

		this.textBoxFreq.Anchor = AnchorStyles.Left;
		this.textBoxFreq.Location = new Point(276, 70);
		this.textBoxFreq.Margin = new Padding(5, 3, 3, 3);
		this.textBoxFreq.Name = "textBoxFreq";
		this.textBoxFreq.ReadOnly = true;
		this.textBoxFreq.Size = new Size(227, 21);
		this.textBoxFreq.TabIndex = 3;

		this.labelFirmRevision.Anchor = AnchorStyles.Right;
		this.labelFirmRevision.AutoSize = true;
		this.labelFirmRevision.Location = new Point(203, 101);
		this.labelFirmRevision.Name = "labelFirmRevision";
		this.labelFirmRevision.Size = new Size(65, 12);
		this.labelFirmRevision.TabIndex = 4;
		this.labelFirmRevision.Text = "FirmRevision";

		this.textBoxFirmRevision.Anchor = AnchorStyles.Left;
		this.textBoxFirmRevision.Location = new Point(276, 97);
		this.textBoxFirmRevision.Margin = new Padding(5, 3, 3, 3);
		this.textBoxFirmRevision.Name = "textBoxFirmRevision";
		this.textBoxFirmRevision.ReadOnly = true;
		this.textBoxFirmRevision.Size = new Size(227, 21);
		this.textBoxFirmRevision.TabIndex = 5;

		this.labelSerialNumber.Anchor = AnchorStyles.Right;
		this.labelSerialNumber.AutoSize = true;
		this.labelSerialNumber.Location = new Point(215, 155);
		this.labelSerialNumber.Name = "labelSerialNumber";
		this.labelSerialNumber.Size = new Size(53, 12);
		this.labelSerialNumber.TabIndex = 6;
		this.labelSerialNumber.Text = "Serial No.：";

		this.textBoxSerialNumber.Anchor = AnchorStyles.Left;
		this.textBoxSerialNumber.Location = new Point(276, 151);
		this.textBoxSerialNumber.Margin = new Padding(5, 3, 3, 3);
		this.textBoxSerialNumber.Name = "textBoxSerialNumber";
		this.textBoxSerialNumber.ReadOnly = true;
		this.textBoxSerialNumber.Size = new Size(227, 21);
		this.textBoxSerialNumber.TabIndex = 7;

		// Header rows span two columns and use a gray system background and a larger bold,
		// centered font, so they read as section titles.
		this.labelProductInfo.AutoSize = true;
		this.labelProductInfo.BackColor = SystemColors.ActiveBorder;
		this.tableLayoutPanel1.SetColumnSpan(labelProductInfo, 2);
		this.labelProductInfo.Dock = DockStyle.Fill;
		this.labelProductInfo.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
		this.labelProductInfo.Location = new Point(0, 0);
		this.labelProductInfo.Margin = new Padding(0);
		this.labelProductInfo.Name = "labelProductName";
		this.labelProductInfo.Size = new Size(542, 20);
		this.labelProductInfo.TabIndex = 76;
		this.labelProductInfo.Text = "Product Information";
		this.labelProductInfo.TextAlign = ContentAlignment.MiddleCenter;

		this.labelUiVer.Anchor = AnchorStyles.Right;
		this.labelUiVer.AutoSize = true;
		this.labelUiVer.Location = new Point(215, 128);
		this.labelUiVer.Name = "labelProductName2";
		this.labelUiVer.Size = new Size(53, 12);
		this.labelUiVer.TabIndex = 77;
		this.labelUiVer.Text = "Part No.：";

		this.textBoxUiVer.Anchor = AnchorStyles.Left;
		this.textBoxUiVer.Location = new Point(276, 124);
		this.textBoxUiVer.Margin = new Padding(5, 3, 3, 3);
		this.textBoxUiVer.Name = "textBoxPartNo";
		this.textBoxUiVer.ReadOnly = true;
		this.textBoxUiVer.Size = new Size(227, 21);
		this.textBoxUiVer.TabIndex = 78;

		this.labelSsnPartNo.Anchor = AnchorStyles.Right;
		this.labelSsnPartNo.AutoSize = true;
		this.labelSsnPartNo.Location = new Point(215, 360);
		this.labelSsnPartNo.Name = "labelSsnPartNo";
		this.labelSsnPartNo.Size = new Size(53, 12);
		this.labelSsnPartNo.TabIndex = 6;
		this.labelSsnPartNo.Text = "SSN：";

		this.labelManagementId.Anchor = AnchorStyles.Right;
		this.labelManagementId.AutoSize = true;
		this.labelManagementId.Location = new Point(215, 387);
		this.labelManagementId.Name = "labelManagementIdNo";
		this.labelManagementId.Size = new Size(53, 12);
		this.labelManagementId.TabIndex = 6;
		this.labelManagementId.Text = "Part No.";

		this.textBoxSsnPartNo.Anchor = AnchorStyles.Left;
		this.textBoxSsnPartNo.Location = new Point(276, 356);
		this.textBoxSsnPartNo.Margin = new Padding(5, 3, 3, 3);
		this.textBoxSsnPartNo.Name = "textBoxSsnPartNo";
		this.textBoxSsnPartNo.ReadOnly = true;
		this.textBoxSsnPartNo.Size = new Size(227, 21);
		this.textBoxSsnPartNo.TabIndex = 7;

		this.textBoxManagementId.Anchor = AnchorStyles.Left;
		this.textBoxManagementId.Location = new Point(276, 383);
		this.textBoxManagementId.Margin = new Padding(5, 3, 3, 3);
		this.textBoxManagementId.Name = "textBoxManagementIdNo";
		this.textBoxManagementId.ReadOnly = true;
		this.textBoxManagementId.Size = new Size(227, 21);
		this.textBoxManagementId.TabIndex = 7;
		// 
		// labelSystemInfo
		// 
		this.labelSystemInfo.AutoSize = true;
		this.labelSystemInfo.BackColor = SystemColors.ActiveBorder;
		this.tableLayoutPanel1.SetColumnSpan(labelSystemInfo, 2);
		this.labelSystemInfo.Dock = DockStyle.Fill;
		this.labelSystemInfo.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
		this.labelSystemInfo.Location = new Point(0, 305);
		this.labelSystemInfo.Margin = new Padding(0);
		this.labelSystemInfo.Name = "labelManagementId";
		this.labelSystemInfo.Size = new Size(542, 21);
		this.labelSystemInfo.TabIndex = 76;
		this.labelSystemInfo.Text = "Part Management Information";
		this.labelSystemInfo.TextAlign = ContentAlignment.MiddleCenter;
		this.labelSystemInfoSyaryo.Anchor = AnchorStyles.Right;
		this.labelSystemInfoSyaryo.AutoSize = true;
		this.labelSystemInfoSyaryo.Location = new Point(215, 333);
		this.labelSystemInfoSyaryo.Name = "labelManagementIdCar";
		this.labelSystemInfoSyaryo.Size = new Size(53, 12);
		this.labelSystemInfoSyaryo.TabIndex = 6;
		this.labelSystemInfoSyaryo.Text = "Car S/N：";
		this.textBoxSystemInfoSyaryo.Anchor = AnchorStyles.Left;
		this.textBoxSystemInfoSyaryo.Location = new Point(276, 329);
		this.textBoxSystemInfoSyaryo.Margin = new Padding(5, 3, 3, 3);
		this.textBoxSystemInfoSyaryo.Name = "textBoxManagementIdCar";
		this.textBoxSystemInfoSyaryo.ReadOnly = true;
		this.textBoxSystemInfoSyaryo.Size = new Size(227, 21);
		this.textBoxSystemInfoSyaryo.TabIndex = 7;

		this.labelFuncProd.Anchor = AnchorStyles.Right;
		this.labelFuncProd.AutoSize = true;
		this.labelFuncProd.Location = new Point(203, 244);
		this.labelFuncProd.Name = "labelFuncProd";
		this.labelFuncProd.Size = new Size(65, 12);
		this.labelFuncProd.TabIndex = 6;
		this.labelFuncProd.Text = "Option：";

		this.checkBoxGps.AutoSize = true;
		// The check boxes are disabled so they only display option state; ShowDeviceInfo sets the
		// GPS box's Checked value and the visibility of both boxes.
		this.checkBoxGps.Enabled = false;
		this.checkBoxGps.Location = new Point(274, 242);
		this.checkBoxGps.Name = "checkBoxOption1";
		this.checkBoxGps.Size = new Size(42, 16);
		this.checkBoxGps.TabIndex = 79;
		this.checkBoxGps.Text = "GPS";
		this.checkBoxGps.UseVisualStyleBackColor = true;

		this.checkBoxBt.AutoSize = true;
		this.checkBoxBt.Enabled = false;
		this.checkBoxBt.Location = new Point(274, 264);
		this.checkBoxBt.Name = "checkBoxOption2";
		this.checkBoxBt.Size = new Size(48, 16);
		this.checkBoxBt.TabIndex = 80;
		this.checkBoxBt.Text = "BT";
		this.checkBoxBt.UseVisualStyleBackColor = true;

		this.labelResourceData.Anchor = AnchorStyles.Right;
		this.labelResourceData.AutoSize = true;
		this.labelResourceData.Location = new Point(215, 201);
		this.labelResourceData.Name = "labelResourceData";
		this.labelResourceData.Size = new Size(53, 12);
		this.labelResourceData.TabIndex = 6;
		this.labelResourceData.Text = "RES：";
		this.textBoxResourceVer.Anchor = AnchorStyles.Left;
		this.textBoxResourceVer.Location = new Point(276, 178);
		this.textBoxResourceVer.Margin = new Padding(5, 3, 3, 3);
		// Multiline with a 58-pixel height, so the line break that ShowDeviceInfo inserts shows
		// the resource text on several lines.
		this.textBoxResourceVer.Multiline = true;
		this.textBoxResourceVer.Name = "textBoxResourceData";
		this.textBoxResourceVer.ReadOnly = true;
		this.textBoxResourceVer.Size = new Size(227, 58);

		this.textBoxResourceVer.TabIndex = 7;

		// Font-based autoscaling with a 6 by 12 base, so the panel and its children are resized
		// when the system font differs from that size.
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.tableLayoutPanel1);
		this.Name = "DeviceInfoPanel";
		this.Size = new Size(542, 431);
		// The Load handler is attached here, so localized label texts are applied when the control
		// is first loaded, not at construction.
		this.Load += DeviceInfoPanel_Load;
		// ResumeLayout(false) skips an immediate pass for the table; PerformLayout then lays it
		// out once, after which the panel's own layout resumes.
		this.tableLayoutPanel1.ResumeLayout(false);
		this.tableLayoutPanel1.PerformLayout();
		this.ResumeLayout(false);
	}

	private void DeviceInfoPanel_Load(object sender, EventArgs e)
	{
		SetText();
	}

	# endregion Translation in control

	#endregion Private methods

	#region Protected methods

	/// <summary>
	/// Disposes the components container only on an explicit dispose, not from a finalizer;
	/// base.Dispose then releases the control and its children.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion Protected methods

	#region Public methods

	//…………………………………………………………………………………………………
	/// <summary>
	/// Displays the information of the specified product.
	/// </summary>
	/// <param name="data">An object that sets the information of the product.</param>
	//…………………………………………………………………………………………………
	public void ShowDeviceInfo(RadioDataStore data)
	{
		// Every field is read from data on each call, so the method can be called again to refresh
		// the panel; a null data argument throws at the first getter call.
		string strPDTTEMP = "";
		if (data.GetRadioModel().IsPDT == true)
		{
			strPDTTEMP = "PDT";
		}
		else
		{
			strPDTTEMP = "CT Only :";
		}

		// The management header starts with a prefix chosen by the model's IsPDT flag, followed
		// directly by the localized text; for example, a PDT model gets "PDT" and then that text.
		this.labelSystemInfo.Text = strPDTTEMP + ModelCatalog.LocalizedStrings[StringLookup.fix(778199801)];


		// The option label and both check boxes are shown or hidden together; only the GPS box
		// takes a value from the data.
		if (data.GetRadioModel().HasOptionFunction == true)
		{
			this.labelFuncProd.Visible = true;
			this.checkBoxGps.Visible = true;
			this.checkBoxBt.Visible = true;
			this.checkBoxGps.Checked = data.GetOptionalFeatures().GPSFunction;
		}
		else
		{
			this.labelFuncProd.Visible = false;
			this.checkBoxGps.Visible = false;
			this.checkBoxBt.Visible = false;
		}

		this.textBoxProductName.Text = data.GetRadioModel().DispProductName;
		// Shows the low and high frequency limits as a range; for example, 400 and 470 give "400 ～
		// 470MHz".
		this.textBoxFreq.Text = data.GetProductInfo().usRfFreqLow.ToString() + " ～ " + data.GetProductInfo().usRfFreqHigh.ToString() + "MHz";
		this.textBoxFirmRevision.Text = data.GetProductInfo().FirmwareVersion.ToString();

		// A null serial leaves the box empty instead of being decoded.
		if (data.GetIdentityInfo().ucnSerialNumber != null)
		{
			string ValueForSSN = l_regist.DecodeAsciiString(data.GetIdentityInfo().ucnSerialNumber);
			this.textBoxSerialNumber.Text = ValueForSSN;
		}
		else
		{
			this.textBoxSerialNumber.Text = string.Empty;
		}

		if (data.GetIdentityInfo().ucnSerialNumber != null)
		{
			string sVal = l_regist.DecodeAsciiString(data.GetIdentityInfo().sen);
			// The sen text is split by position: the first 3 characters, the next 3, and the rest.
			// For example, "ABC123XY" gives "ABC", "123" and "XY". A length of 6 or less clears
			// all three boxes, so the last part always has at least one character.
			if (sVal.Length > 6)
			{
				this.textBoxSsnPartNo.Text = sVal.Substring(0, 3);
				this.textBoxManagementId.Text = sVal.Substring(3, 3);
				this.textBoxSystemInfoSyaryo.Text = sVal.Substring(6);
			}
			else
			{
				this.textBoxManagementId.Text = this.textBoxSsnPartNo.Text = this.textBoxSystemInfoSyaryo.Text = string.Empty;
			}
		}
		else
		{
			this.textBoxManagementId.Text = this.textBoxSsnPartNo.Text = this.textBoxSystemInfoSyaryo.Text = string.Empty;
		}
		// Stays empty unless ResourceVer has a '*' with text after it; its value decides the UI
		// version source below.
		string strResourceVer = string.Empty;
		// The resource label text is refreshed from LocalizedStrings on each call.
		labelResourceData.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199331)];
		if (!string.IsNullOrEmpty(data.GetProductInfo().ResourceVer))
		{
			string[] sSp = new string[] { "*PDT-" };
			string[] sRp = new string[] { "\r\n" + "PDT：" };
			int iLength = sSp.Length;

			string sTemp = data.GetProductInfo().ResourceVer;
			// The UI version text is taken from after the last '*', skipping the '*' and the one
			// character after it. For example, "X*-V12" gives "V12"; a '*' in the last position
			// gives none.
			int iSptIndex = sTemp.LastIndexOf('*');
			if (iSptIndex != -1 && iSptIndex + 2 <= sTemp.Length)
			{
				strResourceVer = sTemp.Substring(iSptIndex + 2);
			}

			// Each search text in sSp is replaced by the string at the same index in sRp, so the
			// two arrays must stay the same length. For example, "A*PDT-1" becomes "A", a line
			// break, then "PDT：1".
			for (int i = 0; i < iLength; i++)
			{
				int iIndex = sTemp.IndexOf(sSp[i]);
				if (iIndex != -1)
				{
					sTemp = sTemp.Replace(sSp[i], sRp[i]);
				}
			}

			// When ResourceVer is null or empty, this box keeps the text from any earlier call.
			this.textBoxResourceVer.Text = sTemp;
		}
		// The resource row is hidden on every call; the version taken from it reaches the user
		// through textBoxUiVer instead.
		this.labelResourceData.Visible = this.textBoxResourceVer.Visible = false;

		// Falls back to the numeric UI version as "main - sub" (for example, 2 and 5 give "2 - 5")
		// when no version text was found after a '*', which includes a '*' that is second to last.
		if (string.IsNullOrEmpty(strResourceVer))
		{
			this.textBoxUiVer.Text = data.GetProductInfo().uiVer.usUIMainVer.ToString() + " - " + data.GetProductInfo().uiVer.usUISubVer.ToString();
		}
		else
		{
			this.textBoxUiVer.Text = strResourceVer;
		}



	}
   
	#endregion Public methods
}

/*
 * Shows and edits a radio's GPS settings held in a DBT_GPS value. The constructor stores the
 * settings and decides from the firmware version whether the baud option applies. On Load the
 * labels and dropdown lists are filled, and then LoadGpsData selects the stored values.
 * SaveGpsData reads the inputs back into the stored settings and passes them to the parent
 * MainForm2's Device. It runs once after the first load and again each time the control is
 * validated. Choosing the first GPS mode entry disables the other inputs except baud.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class GpsSettingsControl : UserControl {
	/// <summary>
	/// Result of the firmware check in the constructor. Together with the model's GPS.Baud flag, it
	/// decides whether the baud row is shown.
	/// </summary>
	private bool supportsMinorVersion;
	private DM037_V2.Model.Model model;
	private IContainer components;
	private TableLayoutPanel layoutPanel;
	private Label timeZoneLabel;
	private BFDX.Windows.Forms.ExNumericUpDown updateIntervalUpDown;
	private Label updateIntervalLabel;
	private ComboBox timeZoneComboBox;
	private Label titleLabel;
	private Label speedUnitLabel;
	private ComboBox speedUnitComboBox;
	private ComboBox gpsModeComboBox;
	private Label gpsModeLabel;
	private Label navigationLabel;
	private ComboBox navigationComboBox;
	private Label baudLabel;
	private ComboBox baudComboBox;
	private ModelCatalog catalog = new ModelCatalog();
	/// <summary>
	/// Working settings: LoadGpsData replaces them and SaveGpsData writes the inputs into them
	/// before sending.
	/// </summary>
	private DM037_V2.Model.DBT_GPS gpsData = default(DM037_V2.Model.DBT_GPS);
	public GpsSettingsControl(DM037_V2.Model.DBT_GPS gps,	DM037_V2.Model.Model model,	DM037_V2.Model.DBT_PRODUCT_INFO productInfo) {
		gpsData = gps;
		this.model = model;
		InitializeComponent();
		// The version is built from the main, sub and modified firmware numbers; for example, 2, 5
		// and 1 give 2.5.1. SupportsMinorVersion checks it along with the model code and the
		// IsVer250 flag.
		Version firmwareVersion = new Version((int)productInfo.fwVer.usFwMainVer,	(int)productInfo.fwVer.usFwSubVer,	(int)productInfo.usFwModifiedVer);
		supportsMinorVersion = catalog.SupportsMinorVersion(model.ModelCode,	model.IsVer250,	firmwareVersion);
		// A non-null Tag marks that the first LoadGpsData call should also save.
		Tag = StringLookup.fix(778190920);
	}
	/// <summary>
	/// The lists must be bound before LoadGpsData, because selecting stored values needs the items
	/// to be present.
	/// </summary>
	private void GpsSettingsControl_Load(object sender,	EventArgs e) {
		InitializeTexts();
		LoadGpsData(gpsData);
	}
	private IList<BFDX_Common.ListItem> BuildSpeedUnitItems() {
		var items = new List<BFDX_Common.ListItem>();
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195395),	ModelCatalog.LocalizedStrings[StringLookup.fix(778186823)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195382),	ModelCatalog.LocalizedStrings[StringLookup.fix(778186802)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195286),	ModelCatalog.LocalizedStrings[StringLookup.fix(778186793)]));
		return items;
	}
	private IList<BFDX_Common.ListItem> BuildGpsModeItems() {
		var items = new List<BFDX_Common.ListItem>();
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195395),	ModelCatalog.LocalizedStrings[StringLookup.fix(778194966)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195286),	ModelCatalog.LocalizedStrings[StringLookup.fix(778186771)]));
		return items;
	}
	private IList<BFDX_Common.ListItem> BuildNavigationItems() {
		var items = new List<BFDX_Common.ListItem>();
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195395),	StringLookup.fix(778196965)));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195382),	ModelCatalog.LocalizedStrings[StringLookup.fix(778186766)]));
		// Unlike the second entry, the first and third texts come straight from StringLookup; the
		// third prefixes the second entry's localized text.
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195286),	StringLookup.fix(778186757) + ModelCatalog.LocalizedStrings[StringLookup.fix(778186766)]));
		return items;
	}
	/// <summary>
	/// Holds 25 names numbered 1 to 25 in order, so a stored ucTimeZoneSet of 1 selects the first
	/// name.
	/// </summary>
	private IList<BFDX_Common.ListItem> BuildTimeZoneItems() {
		int value = 0;
		ICollection<string> names = new List<string>();
		names.Add(StringLookup.fix(778190251));
		names.Add(StringLookup.fix(778190235));
		names.Add(StringLookup.fix(778190219));
		names.Add(StringLookup.fix(778190203));
		names.Add(StringLookup.fix(778190186));
		names.Add(StringLookup.fix(778190181));
		names.Add(StringLookup.fix(778190164));
		names.Add(StringLookup.fix(778190151));
		names.Add(StringLookup.fix(778190134));
		names.Add(StringLookup.fix(778190113));
		names.Add(StringLookup.fix(778190096));
		names.Add(StringLookup.fix(778190083));
		names.Add(StringLookup.fix(778190578));
		names.Add(StringLookup.fix(778190568));
		names.Add(StringLookup.fix(778190555));
		names.Add(StringLookup.fix(778190538));
		names.Add(StringLookup.fix(778190533));
		names.Add(StringLookup.fix(778190516));
		names.Add(StringLookup.fix(778190503));
		names.Add(StringLookup.fix(778190486));
		names.Add(StringLookup.fix(778190465));
		names.Add(StringLookup.fix(778190448));
		names.Add(StringLookup.fix(778190435));
		names.Add(StringLookup.fix(778190419));
		names.Add(StringLookup.fix(778190403));
		IList<BFDX_Common.ListItem> items = new List<BFDX_Common.ListItem>();
		foreach (string name in names) {
			value++;
			items.Add(new BFDX_Common.ListItem(value.ToString(),	name));
		}
		return items;
	}
	private void InitializeTexts() {
		titleLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778187486)];
		gpsModeLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778215603)];
		timeZoneLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778187456)];
		speedUnitLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778187455)];
		updateIntervalLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778187434)];
		// Display and value members are set before each DataSource, so the bound items use them
		// from the start.
		speedUnitComboBox.DisplayMember = StringLookup.fix(778196268);
		speedUnitComboBox.ValueMember = StringLookup.fix(778196278);
		speedUnitComboBox.DataSource = BuildSpeedUnitItems();
		gpsModeComboBox.DisplayMember = StringLookup.fix(778196268);
		gpsModeComboBox.ValueMember = StringLookup.fix(778196278);
		gpsModeComboBox.DataSource = BuildGpsModeItems();
		navigationLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778187725)];
		navigationComboBox.DisplayMember = StringLookup.fix(778196268);
		navigationComboBox.ValueMember = StringLookup.fix(778196278);
		navigationComboBox.DataSource = BuildNavigationItems();
		timeZoneComboBox.DisplayMember = StringLookup.fix(778196268);
		timeZoneComboBox.ValueMember = StringLookup.fix(778196278);
		timeZoneComboBox.DataSource = BuildTimeZoneItems();
		// The baud list has two plain entries and is addressed by position rather than by value,
		// so ucGpsBaud is expected to be 0 or 1.
		string[] baudRates = new string[2];
		baudRates[0] = StringLookup.fix(778187673);
		baudRates[1] = StringLookup.fix(778187668);
		baudComboBox.Items.AddRange(baudRates);
		// The baud row is shown only when the model has the GPS.Baud function and the firmware
		// check passed.
		if (model.ModelFunction.GPS.Baud) {
			baudComboBox.Visible = supportsMinorVersion;
			baudLabel.Visible = supportsMinorVersion;
		} else {
			baudComboBox.Visible = false;
			baudLabel.Visible = false;
		}
	}
	/// <summary>
	/// Sets each input from the given settings, then runs UpdateEnabledState directly so the
	/// enabled inputs match the loaded mode.
	/// </summary>
	public void LoadGpsData(DM037_V2.Model.DBT_GPS gps) {
		gpsData = gps;
		updateIntervalUpDown.Value = gpsData.ucGpsUpdateDuration;
		catalog.SelectComboItem(gpsModeComboBox,	gpsData.ucGpsMode.ToString());
		catalog.SelectComboItem(speedUnitComboBox,	gpsData.ucSpeedUnit.ToString());
		catalog.SelectComboItem(timeZoneComboBox,	gpsData.ucTimeZoneSet.ToString());
		catalog.SelectComboItem(navigationComboBox,	gpsData.ucNavigation.ToString());
		baudComboBox.SelectedIndex = gpsData.ucGpsBaud;
		UpdateEnabledState(null,	null);
		// Tag is non-null only between construction and the first call. The first load therefore
		// sends the values back to the device once, and later calls only display them.
		if (Tag != null) {
			SaveGpsData();
			Tag = null;
		}
	}
	/// <summary>
	/// Time zone is not written back here; only mode, speed unit, interval, navigation and baud
	/// change in gpsData.
	/// </summary>
	private void SaveGpsData() {
		// Values are parsed back from the selected items' value strings. Sending needs ParentForm
		// to be a MainForm2.
		gpsData.ucGpsMode = byte.Parse(gpsModeComboBox.SelectedValue.ToString());
		gpsData.ucSpeedUnit = byte.Parse(speedUnitComboBox.SelectedValue.ToString());
		gpsData.ucGpsUpdateDuration = (byte)updateIntervalUpDown.Value;
		gpsData.ucNavigation = byte.Parse(navigationComboBox.SelectedValue.ToString());
		// Baud is stored as the list position, matching how LoadGpsData selects it.
		gpsData.ucGpsBaud = (byte)baudComboBox.SelectedIndex;
		((MainForm2)ParentForm).Device.SetGpsSettings(gpsData);
	}
	/// <summary>
	/// Each time the control is validated, the current inputs are sent to the device.
	/// </summary>
	private void GpsSettingsControl_Validated(object sender,	EventArgs e) {
		SaveGpsData();
	}
	/// <summary>
	/// Only the GPS mode index is read, though this handler is also wired to navigation and baud
	/// changes. Index 0 disables time zone, speed unit, interval and navigation; any other index
	/// enables them.
	/// </summary>
	private void UpdateEnabledState(object sender,	EventArgs e) {
		if (gpsModeComboBox.SelectedIndex == 0) {
			timeZoneComboBox.Enabled = false;
			speedUnitComboBox.Enabled = false;
			updateIntervalUpDown.Enabled = false;
			navigationComboBox.Enabled = false;
		} else {
			timeZoneComboBox.Enabled = true;
			speedUnitComboBox.Enabled = true;
			updateIntervalUpDown.Enabled = true;
			navigationComboBox.Enabled = true;
		}
	}
	/// <summary>
	/// Clicking empty space in the grid moves focus to the panel.
	/// </summary>
	private void LayoutPanel_Click(object sender,	EventArgs e) {
		layoutPanel.Select();
	}
	/// <summary>
	/// Blocks the minus key, and any key once the text has 10 or more characters, but always lets
	/// backspace ('\x0008') through. For example, with 10 digits typed, only backspace gets
	/// through.
	/// </summary>
	private void UpdateIntervalUpDown_KeyPress(object sender,	System.Windows.Forms.KeyPressEventArgs e) {
		var upDown = sender as BFDX.Windows.Forms.ExNumericUpDown;
		if (upDown.Text.Length >= 10 || e.KeyChar == '-') {
			if (e.KeyChar != '\x0008') {
				e.Handled = true;
				return;
			}
		}
		e.Handled = false;
	}
	/// <summary>
	/// Frees the designer components before the base disposal.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Places labels in column 2 and inputs in column 3. Rows 2 and 5 to 9 hold mode, baud, time
	/// zone, speed unit, interval and navigation. The interval spinner takes 1 to 60 and starts at
	/// 5, and the time zone row starts hidden. Also wires Load, Validated and the change handlers.
	/// </summary>
	private void InitializeComponent() {
		layoutPanel = new TableLayoutPanel();
		updateIntervalUpDown = new BFDX.Windows.Forms.ExNumericUpDown();
		updateIntervalLabel = new Label();
		titleLabel = new Label();
		timeZoneLabel = new Label();
		speedUnitLabel = new Label();
		gpsModeComboBox = new ComboBox();
		gpsModeLabel = new Label();
		speedUnitComboBox = new ComboBox();
		timeZoneComboBox = new ComboBox();
		navigationLabel = new Label();
		navigationComboBox = new ComboBox();
		baudLabel = new Label();
		baudComboBox = new ComboBox();
		layoutPanel.SuspendLayout();
		((ISupportInitialize)updateIntervalUpDown).BeginInit();
		SuspendLayout();
		layoutPanel.AutoScroll = true;
		layoutPanel.ColumnCount = 6;
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute,	20f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,	50f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle());
		layoutPanel.ColumnStyles.Add(new ColumnStyle());
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,	50f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute,	26f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute,	20f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute,	20f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute,	20f));
		layoutPanel.Controls.Add(updateIntervalUpDown,	3,	8);
		layoutPanel.Controls.Add(updateIntervalLabel,	2,	8);
		layoutPanel.Controls.Add(titleLabel,	0,	0);
		layoutPanel.Controls.Add(timeZoneLabel,	2,	6);
		layoutPanel.Controls.Add(speedUnitLabel,	2,	7);
		layoutPanel.Controls.Add(gpsModeComboBox,	3,	2);
		layoutPanel.Controls.Add(gpsModeLabel,	2,	2);
		layoutPanel.Controls.Add(speedUnitComboBox,	3,	7);
		layoutPanel.Controls.Add(timeZoneComboBox,	3,	6);
		layoutPanel.Controls.Add(navigationLabel,	2,	9);
		layoutPanel.Controls.Add(navigationComboBox,	3,	9);
		layoutPanel.Controls.Add(baudLabel,	2,	5);
		layoutPanel.Controls.Add(baudComboBox,	3,	5);
		layoutPanel.Dock = DockStyle.Fill;
		layoutPanel.Location = new System.Drawing.Point(0, 0);
		layoutPanel.Name = StringLookup.fix(778187627);
		layoutPanel.RowCount = 26;
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,	20f));
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,	20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,	20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,	20f));
		layoutPanel.Size = new System.Drawing.Size(501,	234);
		layoutPanel.TabIndex = 1;
		layoutPanel.Click += LayoutPanel_Click;
		updateIntervalUpDown.Arithmetic = false;
		updateIntervalUpDown.Location = new System.Drawing.Point(199,	147);
		updateIntervalUpDown.Margin = new Padding(5,	3,	3,	3);
		updateIntervalUpDown.Maximum = new decimal(new int[] { 60,	0,	0,	0 });
		updateIntervalUpDown.MaximumText = string.Empty;
		updateIntervalUpDown.Minimum = new decimal(new int[] { 1,	0,	0,	0 });
		updateIntervalUpDown.MinimumText = null;
		updateIntervalUpDown.Name = StringLookup.fix(778187579);
		updateIntervalUpDown.Size = new System.Drawing.Size(120,	21);
		updateIntervalUpDown.TabIndex = 2;
		updateIntervalUpDown.Value = new decimal(new int[] { 5,	0,	0,	0 });
		updateIntervalUpDown.KeyPress += UpdateIntervalUpDown_KeyPress;
		updateIntervalLabel.Anchor = AnchorStyles.Right;
		updateIntervalLabel.AutoSize = true;
		updateIntervalLabel.Location = new System.Drawing.Point(96,	151);
		updateIntervalLabel.Name = StringLookup.fix(778187557);
		updateIntervalLabel.Size = new System.Drawing.Size(95,	12);
		updateIntervalLabel.TabIndex = 8;
		updateIntervalLabel.Text = StringLookup.fix(778187527);
		titleLabel.BackColor = System.Drawing.Color.Silver;
		layoutPanel.SetColumnSpan(titleLabel,	6);
		titleLabel.Dock = DockStyle.Fill;
		titleLabel.Font = new System.Drawing.Font(StringLookup.fix(778196146),	15.75f,	System.Drawing.FontStyle.Bold,	System.Drawing.GraphicsUnit.Point,	(byte)134);
		titleLabel.Location = new System.Drawing.Point(3,	0);
		titleLabel.Name = StringLookup.fix(778190867);
		titleLabel.Size = new System.Drawing.Size(495,	20);
		titleLabel.TabIndex = 15;
		titleLabel.Text = StringLookup.fix(778185964);
		titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		timeZoneLabel.Anchor = AnchorStyles.Right;
		timeZoneLabel.AutoSize = true;
		timeZoneLabel.Location = new System.Drawing.Point(138,	99);
		timeZoneLabel.Name = StringLookup.fix(778185949);
		timeZoneLabel.Size = new System.Drawing.Size(53,	12);
		timeZoneLabel.TabIndex = 11;
		timeZoneLabel.Text = StringLookup.fix(778185925);
		timeZoneLabel.Visible = false;
		speedUnitLabel.Anchor = AnchorStyles.Right;
		speedUnitLabel.AutoSize = true;
		speedUnitLabel.Location = new System.Drawing.Point(138,	125);
		speedUnitLabel.Name = StringLookup.fix(778185884);
		speedUnitLabel.Size = new System.Drawing.Size(53,	12);
		speedUnitLabel.TabIndex = 16;
		speedUnitLabel.Text = StringLookup.fix(778185862);
		gpsModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		gpsModeComboBox.FormattingEnabled = true;
		gpsModeComboBox.Location = new System.Drawing.Point(199,	43);
		gpsModeComboBox.Margin = new Padding(5,	3,	3,	3);
		gpsModeComboBox.Name = StringLookup.fix(778184858);
		gpsModeComboBox.Size = new System.Drawing.Size(200,	20);
		gpsModeComboBox.TabIndex = 69;
		gpsModeComboBox.SelectedIndexChanged += UpdateEnabledState;
		gpsModeLabel.Anchor = AnchorStyles.Right;
		gpsModeLabel.AutoSize = true;
		gpsModeLabel.Location = new System.Drawing.Point(144,	47);
		gpsModeLabel.Name = StringLookup.fix(778184846);
		gpsModeLabel.Size = new System.Drawing.Size(47,	12);
		gpsModeLabel.TabIndex = 68;
		gpsModeLabel.Text = StringLookup.fix(778184818);
		speedUnitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		speedUnitComboBox.DropDownWidth = 200;
		speedUnitComboBox.FormattingEnabled = true;
		speedUnitComboBox.Location = new System.Drawing.Point(199,	121);
		speedUnitComboBox.Margin = new Padding(5,	3,	3,	3);
		speedUnitComboBox.Name = StringLookup.fix(778185841);
		speedUnitComboBox.Size = new System.Drawing.Size(200,	20);
		speedUnitComboBox.TabIndex = 17;
		timeZoneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		timeZoneComboBox.DropDownWidth = 200;
		timeZoneComboBox.FormattingEnabled = true;
		timeZoneComboBox.Location = new System.Drawing.Point(199,	95);
		timeZoneComboBox.Margin = new Padding(5,	3,	3,	3);
		timeZoneComboBox.Name = StringLookup.fix(778185908);
		timeZoneComboBox.Size = new System.Drawing.Size(200,	20);
		timeZoneComboBox.TabIndex = 5;
		timeZoneComboBox.Visible = false;
		navigationLabel.Anchor = AnchorStyles.Right;
		navigationLabel.AutoSize = true;
		navigationLabel.Location = new System.Drawing.Point(138,	178);
		navigationLabel.Name = StringLookup.fix(778184803);
		navigationLabel.Size = new System.Drawing.Size(53,	12);
		navigationLabel.TabIndex = 68;
		navigationLabel.Text = StringLookup.fix(778215598);
		navigationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		navigationComboBox.FormattingEnabled = true;
		navigationComboBox.Location = new System.Drawing.Point(199,	174);
		navigationComboBox.Margin = new Padding(5,	3,	3,	3);
		navigationComboBox.Name = StringLookup.fix(778184775);
		navigationComboBox.Size = new System.Drawing.Size(120,	20);
		navigationComboBox.TabIndex = 69;
		navigationComboBox.SelectedIndexChanged += UpdateEnabledState;
		baudLabel.Anchor = AnchorStyles.Right;
		baudLabel.AutoSize = true;
		baudLabel.Location = new System.Drawing.Point(132,	73);
		baudLabel.Name = StringLookup.fix(778185215);
		baudLabel.Size = new System.Drawing.Size(59,	12);
		baudLabel.TabIndex = 68;
		baudLabel.Text = StringLookup.fix(778215577);
		baudComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		baudComboBox.FormattingEnabled = true;
		baudComboBox.Location = new System.Drawing.Point(199,	69);
		baudComboBox.Margin = new Padding(5,	3,	3,	3);
		baudComboBox.Name = StringLookup.fix(778185193);
		baudComboBox.Size = new System.Drawing.Size(200,	20);
		baudComboBox.TabIndex = 69;
		baudComboBox.SelectedIndexChanged += UpdateEnabledState;
		AutoScaleDimensions = new System.Drawing.SizeF(6f,	12f);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(layoutPanel);
		Name = StringLookup.fix(778215564);
		Size = new System.Drawing.Size(501,	234);
		Load += GpsSettingsControl_Load;
		Validated += GpsSettingsControl_Validated;
		layoutPanel.ResumeLayout(false);
		layoutPanel.PerformLayout();
		((ISupportInitialize)updateIntervalUpDown).EndInit();
		ResumeLayout(false);
	}
}

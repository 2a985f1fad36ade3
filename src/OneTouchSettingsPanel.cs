/*
 * Shows and edits a radio's 17 one-touch call records in one or two combo-box grids and writes the
 * edited records back to the device data store. The constructor decides from the radio model and
 * firmware version whether to use one 17-row grid or a 5-row grid plus a 12-row grid. On Load,
 * ApplyTexts creates and labels the rows, and BindDevice then fills each row from the stored
 * records. While the user edits, the SelectionChangeCommitted handlers re-fill and lock or unlock
 * the cells to the right of the changed one. SaveData reads every row back into CS_DBT_ONECALL
 * records; it runs once on the first bind and again each time the panel is validated.
 */
using BFDX.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX_Common;
/// <summary>
/// Both grids have the same five columns in the same order: type, contact, call type, message,
/// menu. The edit handlers find cells by index 0–4 and the fill and read methods find them by name,
/// so reordering the columns breaks the edit handlers.
/// </summary>
public sealed class OneTouchSettingsPanel : UserControl
{
	// Fields
	private bool splitGrids;
	/// <summary>
	/// Decides whether menu key 8 is offered in the menu column; set in BindDevice.
	/// </summary>
	private bool gpsEnabled;
	/// <summary>
	/// The grid whose editing control was shown last, because both grids share the same
	/// SelectionChangeCommitted handlers. It stays null until a cell is first edited.
	/// </summary>
	private DataGridView activeGrid;
	/// <summary>
	/// Copied from the device's general settings in BindDevice.
	/// </summary>
	private byte callMode;
	private IContainer components;
	private TableLayoutPanel layoutPanel;
	private DataGridView oneTouchGrid;
	/// <summary>
	/// Working list for SaveData: it is replaced by the device's list, overwritten by index from
	/// the grids, then handed back through SetCsOneCalls.
	/// </summary>
	private IList<CS_DBT_ONECALL> oneCalls = new List<CS_DBT_ONECALL>();
	/// <summary>
	/// Used once in the constructor to choose the grid layout.
	/// </summary>
	private ModelCatalog modelCatalog = new ModelCatalog();
	private Label titleLabel;
	private DataGridViewComboBoxColumn typeColumn;
	private DataGridViewComboBoxColumn contactColumn;
	private DataGridViewComboBoxColumn callTypeColumn;
	private DataGridViewComboBoxColumn messageColumn;
	private DataGridViewComboBoxColumn menuColumn;
	private Label oneTouchLabel;
	private Label secondLabel;
	private DataGridView secondGrid;
	private DataGridViewComboBoxColumn secondTypeColumn;
	private DataGridViewComboBoxColumn secondContactColumn;
	private DataGridViewComboBoxColumn secondCallTypeColumn;
	private DataGridViewComboBoxColumn secondMessageColumn;
	private DataGridViewComboBoxColumn secondMenuColumn;
	/// <summary>
	/// Supplies the DMR contact, SMS and status drop-down lists, built from the parent form's
	/// device.
	/// </summary>
	private ListItemProvider listItemProvider = new ListItemProvider();

	// Methods
	public OneTouchSettingsPanel(RadioDataStore device)
		: base()
	{
		// InitializeComponent must run first so that the grids and columns exist before any other
		// step uses them.
		this.InitializeComponent();
		// A non-null Tag marks the panel as not yet bound. BindDevice checks it, runs SaveData
		// once and then clears it, so only the first bind writes the grids back to the device.
		this.Tag = StringLookup.fix(778190920);
		// The version is built as main.sub.modified from the product info. For example, main 3,
		// sub 1 and modified 7 give version 3.1.7.
		Version version = new Version(device.GetProductInfo().fwVer.usFwMainVer, device.GetProductInfo().fwVer.usFwSubVer, device.GetProductInfo().usFwModifiedVer);
		// When true, ApplyTexts, BindDevice and SaveData take the two-grid path, with records 0–4
		// in the first grid and 5–16 in the second.
		this.splitGrids = this.modelCatalog.SupportsMinorVersion(device.GetRadioModel().ModelCode, device.GetRadioModel().IsVer250, version);
	}
	/// <summary>
	/// The parent form must be a MainForm2, or the cast throws InvalidCastException.
	/// </summary>
	private void OneTouchSettingsPanel_Load(object sender, EventArgs e)
	{
		// ApplyTexts must run before BindDevice because it sets the row counts. The fill methods
		// index Rows[i] directly and would throw ArgumentOutOfRangeException on an empty grid.
		this.ApplyTexts();
		this.BindDevice(((MainForm2)this.ParentForm).Device);
	}

	/// <summary>
	/// Localises the title and the headers of the first grid's columns, then sizes the grids and
	/// builds their rows for the chosen layout.
	/// </summary>
	private void ApplyTexts()
	{
		this.titleLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191199)];
		this.typeColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778223258)];
		this.contactColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778191178)];
		this.callTypeColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778191164)];
		this.messageColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778191147)];
		this.menuColumn.HeaderText = ModelCatalog.LocalizedStrings[StringLookup.fix(778223249)];
		// In the split layout the first grid is 150 pixels high and the second 330. In the single
		// layout one 500-pixel grid holds all 17 rows and the second grid and its label are
		// hidden.
		if (this.splitGrids)
		{
			this.oneTouchLabel.Visible = this.oneTouchGrid.Visible = true;
			this.secondLabel.Visible = this.secondGrid.Visible = true;
			this.oneTouchGrid.Size = new Size(800, 150);
			this.secondGrid.Size = new Size(800, 330);
			this.InitSpeedDialRows();
			this.InitSecondRows();
		}
		else
		{
			this.oneTouchLabel.Visible = this.oneTouchGrid.Visible = true;
			this.secondLabel.Visible = this.secondGrid.Visible = false;
			this.oneTouchGrid.Size = new Size(800, 500);
			this.InitOneTouchRows();
		}
	}

	/// <summary>
	/// Builds the 17 header labels of the single-grid layout, one per one-touch record in record
	/// order.
	/// </summary>
	private void InitOneTouchRows()
	{
		// 0x11 is 17, one row for each stored one-touch record.
		this.oneTouchGrid.RowCount = 0x11;
		int rowNumber = 1;
		foreach (DataGridViewRow row in this.oneTouchGrid.Rows)
		{
			// AllowUserToAddRows is false, so no new-row placeholder should appear. The check only
			// keeps rowNumber matched to real rows.
			if (row.IsNewRow)
			{
				continue;
			}
			// Rows 1–5 get the first label and their own number. Rows 6–14 get the second label
			// and are numbered again from 1, so row 7 shows the second label, the separator and 2.
			// Rows 15, 16 and 17 get the second label with three fixed suffixes.
			if (rowNumber <= 5)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191221)] + StringLookup.fix(778223244) + rowNumber.ToString();
			}
			else if ((rowNumber > 5) && (rowNumber < 15))
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223244) + (rowNumber - 5);
			}
			else if (rowNumber == 15)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223236);
			}
			else if (rowNumber == 0x10)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223229);
			}
			else if (rowNumber == 0x11)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223210);
			}
			rowNumber++;
		}
		// Header width is set after all labels exist, so the longest label decides the width.
		this.oneTouchGrid.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
		this.messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
	}

	/// <summary>
	/// In the split layout the first grid holds only the first five records, with the same labels
	/// as rows 1–5 of the single layout.
	/// </summary>
	private void InitSpeedDialRows()
	{
		this.oneTouchGrid.RowCount = 5;
		int rowNumber = 1;
		foreach (DataGridViewRow row in this.oneTouchGrid.Rows)
		{
			if (row.IsNewRow)
			{
				continue;
			}
			row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191221)] + StringLookup.fix(778223244) + rowNumber.ToString();
			rowNumber++;
		}
		this.oneTouchGrid.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
		this.messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
	}

	/// <summary>
	/// Builds the 12 rows of the second grid, which hold records 5–16.
	/// </summary>
	private void InitSecondRows()
	{
		this.secondGrid.RowCount = 12;
		int rowNumber = 1;
		foreach (DataGridViewRow row in this.secondGrid.Rows)
		{
			if (row.IsNewRow)
			{
				continue;
			}
			// Rows 1–9 are numbered and rows 10–12 use the three fixed suffixes. Second-grid row n
			// therefore shows the same header as single-grid row n+5.
			if (rowNumber < 10)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223244) + rowNumber.ToString();
			}
			else if (rowNumber == 10)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223236);
			}
			else if (rowNumber == 11)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223229);
			}
			else if (rowNumber == 12)
			{
				row.HeaderCell.Value = ModelCatalog.LocalizedStrings[StringLookup.fix(778191558)] + StringLookup.fix(778223210);
			}
			rowNumber++;
		}
		this.secondGrid.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
		this.messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
	}

	/// <summary>
	/// Builds the call-type choices for a row. Key 0 and key 3 are always present. A group contact
	/// gets only those two keys. For any other contact, key 1 is added when the SMS list does not
	/// start with key 255, and key 2 when the status list does not start with key 255. For example,
	/// a non-group contact with SMS entries but no status entries gets keys 0, 1 and 3.
	/// </summary>
	private IList<ListItem> GetCallTypeItems(bool groupCall)
	{
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(0.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778191230)]));
		if (!groupCall)
		{
			// Only the first entry is checked, and 255 is the same key that GetNoneItems uses for
			// its single entry. The list must hold at least one item, or the [0] index throws.
			string str = this.listItemProvider.GetSmsItems(((MainForm2)this.ParentForm).Device)[0].Key;
			int noneKey = 0xff;
			if (str != noneKey.ToString())
			{
				list.Add(new ListItem(1.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778191785)]));
			}
			if (this.listItemProvider.GetStatusItems(((MainForm2)this.ParentForm).Device)[0].Key != 0xff.ToString())
			{
				list.Add(new ListItem(2.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778207664)]));
			}
		}
		list.Add(new ListItem(3.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778184377)]));
		return list;
	}

	/// <summary>
	/// Menu choices use keys 0–9. Key 8 is included only when withGps is true, so without GPS the
	/// keys run 0–7 and then 9.
	/// </summary>
	private IList<ListItem> GetMenuItems(bool withGps)
	{
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(0.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778191230)]));
		list.Add(new ListItem(1.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778191785)]));
		list.Add(new ListItem(2.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223203)]));
		list.Add(new ListItem(3.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223198)]));
		list.Add(new ListItem(4.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778207664)]));
		list.Add(new ListItem(5.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223189)]));
		list.Add(new ListItem(6.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223168)]));
		list.Add(new ListItem(7.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778207349)]));
		if (withGps)
		{
			list.Add(new ListItem(8.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778185483)]));
		}
		list.Add(new ListItem(9.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223167)]));
		return list;
	}

	/// <summary>
	/// Reads the GPS flag and call mode, fills the visible grid or grids from the stored records,
	/// and on the first call after construction writes the grid contents straight back.
	/// </summary>
	public void BindDevice(RadioDataStore device)
	{
		// Models without the optional-function flag are treated as having GPS, so they always get
		// menu key 8.
		if (device.GetRadioModel().HasOptionFunction)
		{
			this.gpsEnabled = device.GetOptionalFeatures().GPSFunction;
		}
		else
		{
			this.gpsEnabled = true;
		}
		this.callMode = device.GetCsGeneralSettings().ucCallMode;
		// Uses the same layout choice that ApplyTexts used to build the rows. The row counts set
		// there must match the loop bounds of the fill methods (17, or 5 and 12).
		if (this.splitGrids)
		{
			this.FillSpeedDialGrid(device);
			this.FillSecondGrid(device);
		}
		else
		{
			this.FillOneTouchGrid(device);
		}
		// Both grids are passed even in the single layout, where the second grid is hidden and has
		// no rows.
		OneTouchDialControl.ShowCellValue(this.oneTouchGrid, null);
		OneTouchDialControl.ShowCellValue(this.secondGrid, null);
		// Runs only once per panel instance, because the constructor sets Tag and this block
		// clears it.
		if (this.Tag != null)
		{
			this.SaveData();
			this.Tag = null;
		}
	}

	/// <summary>
	/// Fills all 17 rows from records 0–16. Each row's type picks which cells are editable and
	/// which data source each one gets. Edits made later go through the SelectionChangeCommitted
	/// handlers, which follow the same rules.
	/// </summary>
	public void FillOneTouchGrid(RadioDataStore device)
	{
		for (int i = 0; i < 0x11; i++)
		{
			// Assumes the device holds at least 17 one-touch records.
			CS_DBT_ONECALL cs = device.GetCsOneCalls()[i];
			DataGridViewComboBoxCell cell = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223146)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell2 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191473)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell3 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191455)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell4 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191424)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell5 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223141)] as DataGridViewComboBoxCell;
			// Widens the contact drop-down to 200 pixels so long contact names fit.
			cell2.DropDownWidth = 200;
			IList<ListItem> typeItems = new List<ListItem>();
			typeItems.Add(new ListItem(0.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223112)]));
			typeItems.Add(new ListItem(1.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223249)]));
			cell.DisplayMember = StringLookup.fix(778196268);
			cell.ValueMember = StringLookup.fix(778196278);
			cell.DataSource = typeItems;
			// Cell values are stored as strings so that they match the string keys of the ListItem
			// sources. For example, ucType 1 becomes "1".
			cell.Value = cs.ucType.ToString();
			// Type 1 rows use only the menu column. Contact, call type and message are locked to
			// their placeholder keys: 65535 for contact, 0 for call type and 255 for message.
			if (cs.ucType == 1)
			{
				cell2.DisplayMember = StringLookup.fix(778196268);
				cell2.ValueMember = StringLookup.fix(778196278);
				cell2.DataSource = this.GetNoneContactItems();
				// 0xffff is 65535, the only key in GetNoneContactItems.
				cell2.Value = 0xffff.ToString();
				cell2.ReadOnly = true;
				cell3.DisplayMember = StringLookup.fix(778196268);
				cell3.ValueMember = StringLookup.fix(778196278);
				cell3.DataSource = this.GetCallTypeItems(false);
				cell3.Value = 0.ToString();
				cell3.ReadOnly = true;
				cell4.DisplayMember = StringLookup.fix(778196268);
				cell4.ValueMember = StringLookup.fix(778196278);
				cell4.DataSource = this.GetNoneItems();
				cell4.Value = 0xff.ToString();
				cell4.ReadOnly = true;
				cell5.DisplayMember = StringLookup.fix(778196268);
				cell5.ValueMember = StringLookup.fix(778196278);
				cell5.DataSource = this.GetMenuItems(this.gpsEnabled);
				// The stored menu id must be one of the keys from GetMenuItems, or the cell has no
				// matching item to show.
				cell5.Value = cs.ucMenuListId.ToString();
				cell5.ReadOnly = false;
			}
			else
			{
				cell2.DisplayMember = StringLookup.fix(778196268);
				cell2.ValueMember = StringLookup.fix(778196278);
				cell2.DataSource = this.listItemProvider.GetDmrContactItems(((MainForm2)this.ParentForm).Device);
				cell2.Value = cs.usDstDContackId.ToString();
				cell2.ReadOnly = false;
				// Contact 65535 means no contact, so call type is locked at 0 and message at the
				// 255 placeholder.
				if (cs.usDstDContackId == 0xffff)
				{
					cell3.DisplayMember = StringLookup.fix(778196268);
					cell3.ValueMember = StringLookup.fix(778196278);
					cell3.DataSource = this.GetCallTypeItems(false);
					cell3.Value = 0.ToString();
					cell3.ReadOnly = true;
					cell4.DisplayMember = StringLookup.fix(778196268);
					cell4.ValueMember = StringLookup.fix(778196278);
					cell4.DataSource = this.GetNoneItems();
					cell4.Value = 0xff.ToString();
					cell4.ReadOnly = true;
				}
				else
				{
					// Group contacts get only call-type keys 0 and 3 (see GetCallTypeItems).
					bool isGroupCall = this.IsGroupCallContact(cs.usDstDContackId);
					cell3.DisplayMember = StringLookup.fix(778196268);
					cell3.ValueMember = StringLookup.fix(778196278);
					cell3.DataSource = this.GetCallTypeItems(isGroupCall);
					cell3.Value = cs.ucCallType.ToString();
					cell3.ReadOnly = false;
					// Call types 0 and 3 carry no message. Type 1 uses the SMS list, and any other
					// type uses the status list. Both lists take their value from ucPresetSmsId.
					if ((cs.ucCallType == 0) || (cs.ucCallType == 3))
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.GetNoneItems();
						cell4.Value = 0xff.ToString();
						cell4.ReadOnly = true;
					}
					else if (cs.ucCallType == 1)
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.listItemProvider.GetSmsItems(((MainForm2)this.ParentForm).Device);
						cell4.Value = cs.ucPresetSmsId.ToString();
						cell4.ReadOnly = false;
					}
					else
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.listItemProvider.GetStatusItems(((MainForm2)this.ParentForm).Device);
						cell4.Value = cs.ucPresetSmsId.ToString();
						cell4.ReadOnly = false;
					}
				}
				cell5.DisplayMember = StringLookup.fix(778196268);
				cell5.ValueMember = StringLookup.fix(778196278);
				cell5.DataSource = this.GetMenuItems(this.gpsEnabled);
				cell5.Value = 0.ToString();
				cell5.ReadOnly = true;
			}
		}
	}

	/// <summary>
	/// Uses the same per-row rules as FillOneTouchGrid, but only for records 0–4 in the first grid
	/// of the split layout.
	/// </summary>
	public void FillSpeedDialGrid(RadioDataStore device)
	{
		for (int i = 0; i < 5; i++)
		{
			// Grid row i maps directly to record i.
			CS_DBT_ONECALL cs = device.GetCsOneCalls()[i];
			DataGridViewComboBoxCell cell = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223146)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell2 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191473)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell3 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191455)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell4 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191424)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell5 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223141)] as DataGridViewComboBoxCell;
			cell2.DropDownWidth = 200;
			IList<ListItem> typeItems = new List<ListItem>();
			typeItems.Add(new ListItem(0.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223112)]));
			typeItems.Add(new ListItem(1.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223249)]));
			cell.DisplayMember = StringLookup.fix(778196268);
			cell.ValueMember = StringLookup.fix(778196278);
			cell.DataSource = typeItems;
			cell.Value = cs.ucType.ToString();
			if (cs.ucType == 1)
			{
				cell2.DisplayMember = StringLookup.fix(778196268);
				cell2.ValueMember = StringLookup.fix(778196278);
				cell2.DataSource = this.GetNoneContactItems();
				cell2.Value = 0xffff.ToString();
				cell2.ReadOnly = true;
				cell3.DisplayMember = StringLookup.fix(778196268);
				cell3.ValueMember = StringLookup.fix(778196278);
				cell3.DataSource = this.GetCallTypeItems(false);
				cell3.Value = 0.ToString();
				cell3.ReadOnly = true;
				cell4.DisplayMember = StringLookup.fix(778196268);
				cell4.ValueMember = StringLookup.fix(778196278);
				cell4.DataSource = this.GetNoneItems();
				cell4.Value = 0xff.ToString();
				cell4.ReadOnly = true;
				cell5.DisplayMember = StringLookup.fix(778196268);
				cell5.ValueMember = StringLookup.fix(778196278);
				cell5.DataSource = this.GetMenuItems(this.gpsEnabled);
				cell5.Value = cs.ucMenuListId.ToString();
				cell5.ReadOnly = false;
			}
			else
			{
				cell2.DisplayMember = StringLookup.fix(778196268);
				cell2.ValueMember = StringLookup.fix(778196278);
				cell2.DataSource = this.listItemProvider.GetDmrContactItems(((MainForm2)this.ParentForm).Device);
				cell2.Value = cs.usDstDContackId.ToString();
				cell2.ReadOnly = false;
				if (cs.usDstDContackId == 0xffff)
				{
					cell3.DisplayMember = StringLookup.fix(778196268);
					cell3.ValueMember = StringLookup.fix(778196278);
					cell3.DataSource = this.GetCallTypeItems(false);
					cell3.Value = 0.ToString();
					cell3.ReadOnly = true;
					cell4.DisplayMember = StringLookup.fix(778196268);
					cell4.ValueMember = StringLookup.fix(778196278);
					cell4.DataSource = this.GetNoneItems();
					cell4.Value = 0xff.ToString();
					cell4.ReadOnly = true;
				}
				else
				{
					bool isGroupCall = this.IsGroupCallContact(cs.usDstDContackId);
					cell3.DisplayMember = StringLookup.fix(778196268);
					cell3.ValueMember = StringLookup.fix(778196278);
					cell3.DataSource = this.GetCallTypeItems(isGroupCall);
					cell3.Value = cs.ucCallType.ToString();
					cell3.ReadOnly = false;
					if ((cs.ucCallType == 0) || (cs.ucCallType == 3))
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.GetNoneItems();
						cell4.Value = 0xff.ToString();
						cell4.ReadOnly = true;
					}
					else if (cs.ucCallType == 1)
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.listItemProvider.GetSmsItems(((MainForm2)this.ParentForm).Device);
						cell4.Value = cs.ucPresetSmsId.ToString();
						cell4.ReadOnly = false;
					}
					else
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.listItemProvider.GetStatusItems(((MainForm2)this.ParentForm).Device);
						cell4.Value = cs.ucPresetSmsId.ToString();
						cell4.ReadOnly = false;
					}
				}
				cell5.DisplayMember = StringLookup.fix(778196268);
				cell5.ValueMember = StringLookup.fix(778196278);
				cell5.DataSource = this.GetMenuItems(this.gpsEnabled);
				cell5.Value = 0.ToString();
				cell5.ReadOnly = true;
			}
		}
	}

	/// <summary>
	/// Uses the same per-row rules as FillOneTouchGrid for the second grid, which holds records
	/// 5–16 and uses its own column names.
	/// </summary>
	public void FillSecondGrid(RadioDataStore device)
	{
		for (int i = 0; i < 12; i++)
		{
			// Grid row i maps to record i + 5. For example, row 0 is record 5 and row 11 is record
			// 16.
			CS_DBT_ONECALL cs = device.GetCsOneCalls()[i + 5];
			// These are the second grid's column names. The first grid's names would not resolve
			// here.
			DataGridViewComboBoxCell cell = this.secondGrid.Rows[i].Cells[StringLookup.fix(778223111)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell2 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778191375)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell3 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778191849)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell4 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778191830)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell5 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778223594)] as DataGridViewComboBoxCell;
			cell2.DropDownWidth = 200;
			IList<ListItem> typeItems = new List<ListItem>();
			typeItems.Add(new ListItem(0.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223112)]));
			typeItems.Add(new ListItem(1.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778223249)]));
			cell.DisplayMember = StringLookup.fix(778196268);
			cell.ValueMember = StringLookup.fix(778196278);
			cell.DataSource = typeItems;
			cell.Value = cs.ucType.ToString();
			if (cs.ucType == 1)
			{
				cell2.DisplayMember = StringLookup.fix(778196268);
				cell2.ValueMember = StringLookup.fix(778196278);
				cell2.DataSource = this.GetNoneContactItems();
				cell2.Value = 0xffff.ToString();
				cell2.ReadOnly = true;
				cell3.DisplayMember = StringLookup.fix(778196268);
				cell3.ValueMember = StringLookup.fix(778196278);
				cell3.DataSource = this.GetCallTypeItems(false);
				cell3.Value = 0.ToString();
				cell3.ReadOnly = true;
				cell4.DisplayMember = StringLookup.fix(778196268);
				cell4.ValueMember = StringLookup.fix(778196278);
				cell4.DataSource = this.GetNoneItems();
				cell4.Value = 0xff.ToString();
				cell4.ReadOnly = true;
				cell5.DisplayMember = StringLookup.fix(778196268);
				cell5.ValueMember = StringLookup.fix(778196278);
				cell5.DataSource = this.GetMenuItems(this.gpsEnabled);
				cell5.Value = cs.ucMenuListId.ToString();
				cell5.ReadOnly = false;
			}
			else
			{
				cell2.DisplayMember = StringLookup.fix(778196268);
				cell2.ValueMember = StringLookup.fix(778196278);
				cell2.DataSource = this.listItemProvider.GetDmrContactItems(((MainForm2)this.ParentForm).Device);
				cell2.Value = cs.usDstDContackId.ToString();
				cell2.ReadOnly = false;
				if (cs.usDstDContackId == 0xffff)
				{
					cell3.DisplayMember = StringLookup.fix(778196268);
					cell3.ValueMember = StringLookup.fix(778196278);
					cell3.DataSource = this.GetCallTypeItems(false);
					cell3.Value = 0.ToString();
					cell3.ReadOnly = true;
					cell4.DisplayMember = StringLookup.fix(778196268);
					cell4.ValueMember = StringLookup.fix(778196278);
					cell4.DataSource = this.GetNoneItems();
					cell4.Value = 0xff.ToString();
					cell4.ReadOnly = true;
				}
				else
				{
					bool isGroupCall = this.IsGroupCallContact(cs.usDstDContackId);
					cell3.DisplayMember = StringLookup.fix(778196268);
					cell3.ValueMember = StringLookup.fix(778196278);
					cell3.DataSource = this.GetCallTypeItems(isGroupCall);
					cell3.Value = cs.ucCallType.ToString();
					cell3.ReadOnly = false;
					if ((cs.ucCallType == 0) || (cs.ucCallType == 3))
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.GetNoneItems();
						cell4.Value = 0xff.ToString();
						cell4.ReadOnly = true;
					}
					else if (cs.ucCallType == 1)
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.listItemProvider.GetSmsItems(((MainForm2)this.ParentForm).Device);
						cell4.Value = cs.ucPresetSmsId.ToString();
						cell4.ReadOnly = false;
					}
					else
					{
						cell4.DisplayMember = StringLookup.fix(778196268);
						cell4.ValueMember = StringLookup.fix(778196278);
						cell4.DataSource = this.listItemProvider.GetStatusItems(((MainForm2)this.ParentForm).Device);
						cell4.Value = cs.ucPresetSmsId.ToString();
						cell4.ReadOnly = false;
					}
				}
				cell5.DisplayMember = StringLookup.fix(778196268);
				cell5.ValueMember = StringLookup.fix(778196278);
				cell5.DataSource = this.GetMenuItems(this.gpsEnabled);
				cell5.Value = 0.ToString();
				cell5.ReadOnly = true;
			}
		}
	}

	/// <summary>
	/// Copies the grids back into the device's one-touch list. The list is fetched first so that
	/// the read methods can overwrite entries by index before the whole list is stored again.
	/// </summary>
	private void SaveData()
	{
		this.oneCalls = ((MainForm2)this.ParentForm).Device.GetCsOneCalls();
		if (this.splitGrids)
		{
			// Runs in the same order as the fill methods. The first grid writes indexes 0–4 and
			// the second writes indexes 5–16.
			this.ReadSpeedDialGrid();
			this.ReadSecondGrid();
		}
		else
		{
			this.ReadOneTouchGrid();
		}
		((MainForm2)this.ParentForm).Device.SetCsOneCalls(this.oneCalls);
	}

	/// <summary>
	/// Builds a new record for each row of the single grid and stores it at the same index in
	/// oneCalls. Every cell must hold a value, because a null Value throws at ToString.
	/// </summary>
	private void ReadOneTouchGrid()
	{
		for (int i = 0; i < this.oneTouchGrid.Rows.Count; i++)
		{
			CS_DBT_ONECALL cs = new CS_DBT_ONECALL();
			DataGridViewComboBoxCell cell = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223146)] as DataGridViewComboBoxCell;
			// Unlike the fill methods, cell2 here is the call-type column and cell3 is the contact
			// column.
			DataGridViewComboBoxCell cell2 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191455)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell3 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191473)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell4 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191424)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell5 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223141)] as DataGridViewComboBoxCell;
			// Each value is parsed from its string key and narrowed to the field's width. Key 255
			// fits a byte and 65535 fits a ushort.
			cs.ucType = (byte)int.Parse(cell.Value.ToString());
			// The record's id is its row index. For example, row 16 gets id 16.
			cs.usOneTouchID = (byte)int.Parse(cell2.RowIndex.ToString());
			cs.ucCallType = (byte)int.Parse(cell2.Value.ToString());
			cs.usDstDContackId = (ushort)int.Parse(cell3.Value.ToString());
			cs.ucPresetSmsId = (byte)int.Parse(cell4.Value.ToString());
			cs.ucMenuListId = (byte)int.Parse(cell5.Value.ToString());
			cs.ucReserved = 0;
			this.oneCalls[i] = cs;
		}
	}

	/// <summary>
	/// Does the same as ReadOneTouchGrid for the five rows of the first grid, so ids and indexes
	/// run 0–4.
	/// </summary>
	private void ReadSpeedDialGrid()
	{
		for (int i = 0; i < this.oneTouchGrid.Rows.Count; i++)
		{
			CS_DBT_ONECALL cs = new CS_DBT_ONECALL();
			DataGridViewComboBoxCell cell = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223146)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell2 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191455)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell3 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191473)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell4 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778191424)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell5 = this.oneTouchGrid.Rows[i].Cells[StringLookup.fix(778223141)] as DataGridViewComboBoxCell;
			cs.ucType = (byte)int.Parse(cell.Value.ToString());
			cs.usOneTouchID = (byte)int.Parse(cell2.RowIndex.ToString());
			cs.ucCallType = (byte)int.Parse(cell2.Value.ToString());
			cs.usDstDContackId = (ushort)int.Parse(cell3.Value.ToString());
			cs.ucPresetSmsId = (byte)int.Parse(cell4.Value.ToString());
			cs.ucMenuListId = (byte)int.Parse(cell5.Value.ToString());
			cs.ucReserved = 0;
			this.oneCalls[i] = cs;
		}
	}

	/// <summary>
	/// Reads the second grid and stores each row at index i + 5.
	/// </summary>
	private void ReadSecondGrid()
	{
		for (int i = 0; i < this.secondGrid.Rows.Count; i++)
		{
			CS_DBT_ONECALL cs = new CS_DBT_ONECALL();
			DataGridViewComboBoxCell cell = this.secondGrid.Rows[i].Cells[StringLookup.fix(778223111)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell2 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778191849)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell3 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778191375)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell4 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778191830)] as DataGridViewComboBoxCell;
			DataGridViewComboBoxCell cell5 = this.secondGrid.Rows[i].Cells[StringLookup.fix(778223594)] as DataGridViewComboBoxCell;
			cs.ucType = (byte)int.Parse(cell.Value.ToString());
			// The id is offset by 5 to match the record index. For example, row 0 gets id 5 and
			// row 11 gets id 16.
			cs.usOneTouchID = (byte)(int.Parse(cell2.RowIndex.ToString()) + 5);
			cs.ucCallType = (byte)int.Parse(cell2.Value.ToString());
			cs.usDstDContackId = (ushort)int.Parse(cell3.Value.ToString());
			cs.ucPresetSmsId = (byte)int.Parse(cell4.Value.ToString());
			cs.ucMenuListId = (byte)int.Parse(cell5.Value.ToString());
			cs.ucReserved = 0;
			this.oneCalls[i + 5] = cs;
		}
	}

	/// <summary>
	/// Writes all rows back each time the panel passes validation, which WinForms raises when focus
	/// leaves the control.
	/// </summary>
	private void OneTouchSettingsPanel_Validated(object sender, EventArgs e)
	{
		this.SaveData();
	}

	/// <summary>
	/// Stops the grid from reporting a data error. For the call-type column it also replaces the
	/// bad value with the key from StringLookup.fix(778195395), the same key that TypeCombo and
	/// CallTypeCombo test for.
	/// </summary>
	private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
	{
		DataGridView view = sender as DataGridView;
		if (view != null)
		{
			// Index 2 is the call-type column in both grids, because the columns are added in the
			// same order.
			if (e.ColumnIndex == 2)
			{
				view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = StringLookup.fix(778195395);
			}
		}
	}

	/// <summary>
	/// Remembers the grid being edited and attaches a change handler to its combo box, chosen by
	/// column index.
	/// </summary>
	private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
	{
		// The as cast leaves activeGrid null if the sender is not a DataGridView. The index checks
		// below then match nothing, so no handler is attached.
		this.activeGrid = sender as DataGridView;
		OneTouchDialControl.ShowCellValue(this.activeGrid, e.Control);
		if ((this.activeGrid != null) && (this.activeGrid.CurrentCell.ColumnIndex == 0) && (e.Control is DataGridViewComboBoxEditingControl))
		{
			ComboBox box = e.Control as ComboBox;
			if (box != null)
			{
				// The handler is removed before it is added, so a reused editing control never
				// fires the same handler more than once per selection.
				box.SelectionChangeCommitted -= new EventHandler(this.TypeCombo_SelectionChangeCommitted);
				box.SelectionChangeCommitted += new EventHandler(this.TypeCombo_SelectionChangeCommitted);
			}
		}
		else if ((this.activeGrid != null) && (this.activeGrid.CurrentCell.ColumnIndex == 1) && (e.Control is DataGridViewComboBoxEditingControl))
		{
			ComboBox box2 = e.Control as ComboBox;
			if (box2 != null)
			{
				box2.SelectionChangeCommitted -= new EventHandler(this.ContactCombo_SelectionChangeCommitted);
				box2.SelectionChangeCommitted += new EventHandler(this.ContactCombo_SelectionChangeCommitted);
			}
		}
		else if ((this.activeGrid != null) && (this.activeGrid.CurrentCell.ColumnIndex == 2) && (e.Control is DataGridViewComboBoxEditingControl))
		{
			ComboBox box3 = e.Control as ComboBox;
			if (box3 != null)
			{
				// When the call-type cell's value has no matching item, the first item (key 0) is
				// selected so the combo box does not start with no selection.
				if (box3.SelectedValue == null)
				{
					box3.SelectedIndex = 0;
				}
				box3.SelectionChangeCommitted -= new EventHandler(this.CallTypeCombo_SelectionChangeCommitted);
				box3.SelectionChangeCommitted += new EventHandler(this.CallTypeCombo_SelectionChangeCommitted);
			}
		}
		else if ((this.activeGrid != null) && (this.activeGrid.CurrentCell.ColumnIndex == 3) && (e.Control is DataGridViewComboBoxEditingControl))
		{
			ComboBox box4 = e.Control as ComboBox;
			if (box4 != null)
			{
				box4.SelectionChangeCommitted -= new EventHandler(this.MessageCombo_SelectionChangeCommitted);
				box4.SelectionChangeCommitted += new EventHandler(this.MessageCombo_SelectionChangeCommitted);
			}
		}
		else if ((this.activeGrid != null) && (this.activeGrid.CurrentCell.ColumnIndex == 4) && (e.Control is DataGridViewComboBoxEditingControl))
		{
			ComboBox box5 = e.Control as ComboBox;
			if (box5 != null)
			{
				box5.SelectionChangeCommitted -= new EventHandler(this.MenuCombo_SelectionChangeCommitted);
				box5.SelectionChangeCommitted += new EventHandler(this.MenuCombo_SelectionChangeCommitted);
			}
		}
	}

	/// <summary>
	/// Applies the same type rules as the fill methods at the moment the user changes a row's type.
	/// </summary>
	private void TypeCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		// Checks that the cell being edited is still in the type column, because the shared
		// editing control may have been attached while another column was current.
		if (this.activeGrid.CurrentCell.ColumnIndex == 0)
		{
			DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
			if (editingControl != null)
			{
				int editingControlRowIndex = editingControl.EditingControlRowIndex;
				ComboBox box = sender as ComboBox;
				if ((box != null) && (box.SelectedValue != null))
				{
					string str = box.SelectedValue.ToString();
					int menuType = 1;
					// Switching to type 1 locks contact, call type and message at their
					// placeholders, and resets the menu to 0 and unlocks it.
					if (str == menuType.ToString())
					{
						DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[1];
						cell2.DisplayMember = StringLookup.fix(778196268);
						cell2.ValueMember = StringLookup.fix(778196278);
						cell2.DataSource = this.GetNoneContactItems();
						cell2.Value = 0xffff.ToString();
						cell2.ReadOnly = true;
						DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[2];
						cell3.DisplayMember = StringLookup.fix(778196268);
						cell3.ValueMember = StringLookup.fix(778196278);
						cell3.DataSource = this.GetCallTypeItems(false);
						cell3.Value = 0.ToString();
						cell3.ReadOnly = true;
						cell3 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[3];
						cell3.DisplayMember = StringLookup.fix(778196268);
						cell3.ValueMember = StringLookup.fix(778196278);
						cell3.DataSource = this.GetNoneItems();
						cell3.Value = 0xff.ToString();
						cell3.ReadOnly = true;
						cell3 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[4];
						cell3.DisplayMember = StringLookup.fix(778196268);
						cell3.ValueMember = StringLookup.fix(778196278);
						cell3.DataSource = this.GetMenuItems(this.gpsEnabled);
						cell3.Value = 0.ToString();
						cell3.ReadOnly = false;
					}
					else
					{
						DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[1];
						// Only the key from StringLookup.fix(778195395) resets the row to the call
						// layout. The contact is unlocked at 65535 and the other cells are locked.
						// Any other key leaves the row unchanged.
						if (str == StringLookup.fix(778195395))
						{
							cell.DisplayMember = StringLookup.fix(778196268);
							cell.ValueMember = StringLookup.fix(778196278);
							cell.DataSource = this.listItemProvider.GetDmrContactItems(((MainForm2)this.ParentForm).Device);
							cell.Value = 0xffff.ToString();
							cell.ReadOnly = false;
							cell = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[2];
							cell.DisplayMember = StringLookup.fix(778196268);
							cell.ValueMember = StringLookup.fix(778196278);
							cell.DataSource = this.GetCallTypeItems(false);
							cell.Value = 0.ToString();
							cell.ReadOnly = true;
							cell = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[3];
							cell.DisplayMember = StringLookup.fix(778196268);
							cell.ValueMember = StringLookup.fix(778196278);
							cell.DataSource = this.GetNoneItems();
							cell.Value = 0xff.ToString();
							cell.ReadOnly = true;
							cell = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[4];
							cell.DisplayMember = StringLookup.fix(778196268);
							cell.ValueMember = StringLookup.fix(778196278);
							cell.DataSource = this.GetMenuItems(this.gpsEnabled);
							cell.Value = 0.ToString();
							cell.ReadOnly = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Re-fills the call-type and message cells of the edited row after its contact changes.
	/// </summary>
	private void ContactCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		if (this.activeGrid.CurrentCell.ColumnIndex == 1)
		{
			DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
			if (editingControl != null)
			{
				int editingControlRowIndex = editingControl.EditingControlRowIndex;
				ComboBox box = sender as ComboBox;
				if ((box != null) && (box.SelectedValue != null))
				{
					string str = box.SelectedValue.ToString();
					int noContactId = 0xffff;
					// The no-contact key 65535 locks call type at 0 and message at 255.
					if (str == noContactId.ToString())
					{
						DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[2];
						cell.DisplayMember = StringLookup.fix(778196268);
						cell.ValueMember = StringLookup.fix(778196278);
						cell.DataSource = this.GetCallTypeItems(false);
						cell.Value = 0.ToString();
						cell.ReadOnly = true;
						cell = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[3];
						cell.DisplayMember = StringLookup.fix(778196268);
						cell.ValueMember = StringLookup.fix(778196278);
						cell.DataSource = this.GetNoneItems();
						cell.Value = 0xff.ToString();
						cell.ReadOnly = true;
					}
					else if (this.IsGroupCallContact(Convert.ToUInt16(str)))
					{
						// For a group contact, call type offers only keys 0 and 3 and is reset to
						// 0. Neither key carries a message, so message is locked at 255.
						DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[2];
						cell2.DisplayMember = StringLookup.fix(778196268);
						cell2.ValueMember = StringLookup.fix(778196278);
						cell2.DataSource = this.GetCallTypeItems(true);
						cell2.Value = 0.ToString();
						cell2.ReadOnly = false;
						cell2 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[3];
						cell2.DisplayMember = StringLookup.fix(778196268);
						cell2.ValueMember = StringLookup.fix(778196278);
						cell2.DataSource = this.GetNoneItems();
						cell2.Value = 0xff.ToString();
						cell2.ReadOnly = true;
					}
					else
					{
						// For any other contact, call type is reset to 0 and unlocked. The message
						// cell is left as it was.
						DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[2];
						cell3.DisplayMember = StringLookup.fix(778196268);
						cell3.ValueMember = StringLookup.fix(778196278);
						cell3.DataSource = this.GetCallTypeItems(false);
						cell3.Value = 0.ToString();
						cell3.ReadOnly = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Looks up a contact by id on the parent form's device and decides whether it counts as a
	/// group call. A missing contact is never a group call.
	/// </summary>
	private bool IsGroupCallContact(ushort contactId)
	{
		ContactManager manager = new ContactManager();
		bool isTickMemo = false;
		// A fresh ContactManager is created on every call, and the flag it returns through ref is
		// not used here.
		CS_DBT_DMRCONTACT_LIST cs_dmrc = manager.FindDmrContactById(contactId, ((MainForm2)this.ParentForm).Device, ref isTickMemo);
		if (cs_dmrc == null)
		{
			return false;
		}
		int kind = 0;
		int callCount = 0;
		// The call id is decoded using the model's contact version and the call mode, so the same
		// raw id can decode differently for other models or modes.
		manager.DecodeCallId(cs_dmrc.ucCallID, ref kind, ref callCount, ((MainForm2)this.ParentForm).Device.GetRadioModel().ContactVer, ((MainForm2)this.ParentForm).Device.GetCsGeneralSettings().ucCallMode);
		// Both conditions must hold: the decoded kind must be 2 and the contact's own call type
		// must be non-zero.
		if ((kind == 2) && (cs_dmrc.ucCallType != 0))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Re-fills the message cell of the edited row after its call type changes.
	/// </summary>
	private void CallTypeCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		if (this.activeGrid.CurrentCell.ColumnIndex == 2)
		{
			DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
			if (editingControl != null)
			{
				int editingControlRowIndex = editingControl.EditingControlRowIndex;
				ComboBox box = sender as ComboBox;
				if ((box != null) && (box.SelectedValue != null))
				{
					string str = box.SelectedValue.ToString();
					// This is true when the selected key equals either the
					// StringLookup.fix(778195395) key or the StringLookup.fix(778195269) key.
					// Those choices carry no message, so the message cell is locked at 255.
					if (!(str != StringLookup.fix(778195395)) || (str == StringLookup.fix(778195269)))
					{
						DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[3];
						cell.DisplayMember = StringLookup.fix(778196268);
						cell.ValueMember = StringLookup.fix(778196278);
						cell.DataSource = this.GetNoneItems();
						cell.Value = 0xff.ToString();
						this.activeGrid.Rows[editingControlRowIndex].Cells[3].ReadOnly = true;
					}
					else if (str == StringLookup.fix(778195382))
					{
						// The message cell is unlocked first and then pointed at the SMS list,
						// with the first SMS key selected.
						this.activeGrid.Rows[editingControlRowIndex].Cells[3].ReadOnly = false;
						DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[3];
						cell2.DisplayMember = StringLookup.fix(778196268);
						cell2.ValueMember = StringLookup.fix(778196278);
						IList<ListItem> smsItems = this.listItemProvider.GetSmsItems(((MainForm2)this.ParentForm).Device);
						cell2.DataSource = smsItems;
						this.activeGrid.Rows[editingControlRowIndex].Cells[3].Value = smsItems[0].Key.ToString();
					}
					else
					{
						// Any other call-type key uses the status list, with the first status key
						// selected. The list must not be empty, or the [0] index throws.
						this.activeGrid.Rows[editingControlRowIndex].Cells[3].ReadOnly = false;
						DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)this.activeGrid.Rows[editingControlRowIndex].Cells[3];
						cell3.DisplayMember = StringLookup.fix(778196268);
						cell3.ValueMember = StringLookup.fix(778196278);
						IList<ListItem> statusItems = this.listItemProvider.GetStatusItems(((MainForm2)this.ParentForm).Device);
						cell3.DataSource = statusItems;
						this.activeGrid.Rows[editingControlRowIndex].Cells[3].Value = statusItems[0].Key.ToString();
					}
				}
			}
		}
	}

	private void MessageCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		int columnIndex = this.activeGrid.CurrentCell.ColumnIndex;
	}

	private void MenuCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		int columnIndex = this.activeGrid.CurrentCell.ColumnIndex;
	}

	/// <summary>
	/// One-item source for locked message cells, with key "255".
	/// </summary>
	public IList<ListItem> GetNoneItems()
	{
		IList<ListItem> list = new List<ListItem>();
		int key = 0xff;
		list.Add(new ListItem(key.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
		return list;
	}

	/// <summary>
	/// One-item source for a locked or empty contact, with key "65535" and the same text as
	/// GetNoneItems.
	/// </summary>
	public IList<ListItem> GetNoneContactItems()
	{
		IList<ListItem> list = new List<ListItem>();
		int key = 0xffff;
		list.Add(new ListItem(key.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
		return list;
	}

	private void LayoutPanel_Click(object sender, EventArgs e)
	{
		// Clicking an empty part of the layout moves focus to the layout panel and away from any
		// grid cell being edited.
		this.layoutPanel.Select();
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the designer's component container only when called from Dispose(), not from a
		// finalizer.
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls. A three-column table with 50% outer columns centres the labels and
	/// grids in the middle column, in table rows 2, 3, 5 and 6. Both grids get the same DataError,
	/// EditingControlShowing and CellValueChanged handlers, and the panel's Load and Validated
	/// events are wired to binding and saving.
	/// </summary>
	private void InitializeComponent()
	{
		this.layoutPanel = new TableLayoutPanel();
		this.oneTouchGrid = new DataGridView();
		this.typeColumn = new DataGridViewComboBoxColumn();
		this.contactColumn = new DataGridViewComboBoxColumn();
		this.callTypeColumn = new DataGridViewComboBoxColumn();
		this.messageColumn = new DataGridViewComboBoxColumn();
		this.menuColumn = new DataGridViewComboBoxColumn();
		this.titleLabel = new Label();
		this.oneTouchLabel = new Label();
		this.secondLabel = new Label();
		this.secondGrid = new DataGridView();
		this.secondTypeColumn = new DataGridViewComboBoxColumn();
		this.secondContactColumn = new DataGridViewComboBoxColumn();
		this.secondCallTypeColumn = new DataGridViewComboBoxColumn();
		this.secondMessageColumn = new DataGridViewComboBoxColumn();
		this.secondMenuColumn = new DataGridViewComboBoxColumn();
		this.layoutPanel.SuspendLayout();
		((ISupportInitialize)this.oneTouchGrid).BeginInit();
		((ISupportInitialize)this.secondGrid).BeginInit();
		base.SuspendLayout();
		this.layoutPanel.ColumnCount = 3;
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		this.layoutPanel.Controls.Add(this.oneTouchLabel, 1, 2);
		this.layoutPanel.Controls.Add(this.oneTouchGrid, 1, 3);
		this.layoutPanel.Controls.Add(this.secondLabel, 1, 5);
		this.layoutPanel.Controls.Add(this.secondGrid, 1, 6);
		this.layoutPanel.Controls.Add(this.titleLabel, 0, 0);
		this.layoutPanel.Dock = DockStyle.Fill;
		this.layoutPanel.Location = new Point(0, 0);
		this.layoutPanel.Name = StringLookup.fix(778191740);
		this.layoutPanel.RowCount = 9;
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutPanel.Size = new Size(0x389, 0x304);
		this.layoutPanel.TabIndex = 0;
		this.layoutPanel.Click += new EventHandler(this.LayoutPanel_Click);
		this.oneTouchGrid.AllowUserToAddRows = false;
		this.oneTouchGrid.AllowUserToDeleteRows = false;
		this.oneTouchGrid.AllowUserToResizeColumns = false;
		this.oneTouchGrid.AllowUserToResizeRows = false;
		this.oneTouchGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.oneTouchGrid.Columns.AddRange(new DataGridViewColumn[] 
		{
			this.typeColumn, this.contactColumn, this.callTypeColumn, this.messageColumn, this.menuColumn
		});
		this.oneTouchGrid.Dock = DockStyle.Fill;
		this.oneTouchGrid.EditMode = DataGridViewEditMode.EditOnEnter;
		this.oneTouchGrid.ImeMode = ImeMode.Disable;
		this.oneTouchGrid.Location = new Point(0x7f, 0x44);
		this.oneTouchGrid.Margin = new Padding(0);
		this.oneTouchGrid.MultiSelect = false;
		this.oneTouchGrid.Name = StringLookup.fix(778206341);
		this.oneTouchGrid.RowTemplate.Height = 0x17;
		this.oneTouchGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
		this.oneTouchGrid.Size = new Size(650, 200);
		this.oneTouchGrid.TabIndex = 20;
		this.oneTouchGrid.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
		this.oneTouchGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(Grid_EditingControlShowing);
		this.oneTouchGrid.CellValueChanged += new DataGridViewCellEventHandler(OneTouchDialControl.Grid_CellValueChanged);
		this.typeColumn.HeaderText = StringLookup.fix(778223581);
		this.typeColumn.Name = StringLookup.fix(778223146);
		this.typeColumn.Width = 80;
		this.contactColumn.HeaderText = StringLookup.fix(778206301);
		this.contactColumn.Name = StringLookup.fix(778191473);
		this.callTypeColumn.HeaderText = StringLookup.fix(778206284);
		this.callTypeColumn.Name = StringLookup.fix(778191455);
		this.callTypeColumn.Width = 80;
		this.messageColumn.DropDownWidth = 350;
		this.messageColumn.HeaderText = StringLookup.fix(778206271);
		this.messageColumn.Name = StringLookup.fix(778191424);
		this.messageColumn.Width = 400;
		this.menuColumn.HeaderText = StringLookup.fix(778223560);
		this.menuColumn.Name = StringLookup.fix(778223141);
		this.menuColumn.Resizable = DataGridViewTriState.True;
		this.menuColumn.SortMode = DataGridViewColumnSortMode.Automatic;
		this.menuColumn.Width = 150;
		this.titleLabel.AutoSize = true;
		this.titleLabel.BackColor = Color.Silver;
		this.layoutPanel.SetColumnSpan(this.titleLabel, 3);
		this.titleLabel.Dock = DockStyle.Fill;
		this.titleLabel.Font = new Font(StringLookup.fix(778196146), 15.75f, FontStyle.Bold);
		this.titleLabel.Location = new Point(0, 0);
		this.titleLabel.Margin = new Padding(0);
		this.titleLabel.Name = StringLookup.fix(778223547);
		this.titleLabel.Size = new Size(0x389, 0x1b);
		this.titleLabel.TabIndex = 0x3a;
		this.titleLabel.Text = StringLookup.fix(778223535);
		this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.oneTouchLabel.AutoSize = true;
		this.oneTouchLabel.BackColor = Color.Silver;
		this.oneTouchLabel.Dock = DockStyle.Fill;
		this.oneTouchLabel.Font = new Font(StringLookup.fix(778196146), 15.75f, FontStyle.Bold);
		this.oneTouchLabel.Location = new Point(0x7f, 0x2f);
		this.oneTouchLabel.Margin = new Padding(0);
		this.oneTouchLabel.Name = StringLookup.fix(778206372);
		this.oneTouchLabel.Size = new Size(650, 0x15);
		this.oneTouchLabel.TabIndex = 0x3a;
		this.oneTouchLabel.Text = StringLookup.fix(778223535);
		this.oneTouchLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.secondLabel.AutoSize = true;
		this.secondLabel.BackColor = Color.Silver;
		this.secondLabel.Dock = DockStyle.Fill;
		this.secondLabel.Font = new Font(StringLookup.fix(778196146), 15.75f, FontStyle.Bold);
		this.secondLabel.Location = new Point(0x7f, 0x120);
		this.secondLabel.Margin = new Padding(0);
		this.secondLabel.Name = StringLookup.fix(778205286);
		this.secondLabel.Size = new Size(650, 20);
		this.secondLabel.TabIndex = 0x3a;
		this.secondLabel.Text = StringLookup.fix(778223535);
		this.secondLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.secondGrid.AllowUserToAddRows = false;
		this.secondGrid.AllowUserToDeleteRows = false;
		this.secondGrid.AllowUserToResizeColumns = false;
		this.secondGrid.AllowUserToResizeRows = false;
		this.secondGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.secondGrid.Columns.AddRange(new DataGridViewColumn[] 
		{
			this.secondTypeColumn, this.secondContactColumn, this.secondCallTypeColumn, this.secondMessageColumn, this.secondMenuColumn
		});
		this.secondGrid.Dock = DockStyle.Fill;
		this.secondGrid.EditMode = DataGridViewEditMode.EditOnEnter;
		this.secondGrid.ImeMode = ImeMode.Disable;
		this.secondGrid.Location = new Point(0x7f, 0x134);
		this.secondGrid.Margin = new Padding(0);
		this.secondGrid.MultiSelect = false;
		this.secondGrid.Name = StringLookup.fix(778205258);
		this.secondGrid.RowTemplate.Height = 0x17;
		this.secondGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
		this.secondGrid.Size = new Size(650, 0xdd);
		this.secondGrid.TabIndex = 0x14;
		this.secondGrid.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
		this.secondGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(Grid_EditingControlShowing);
		this.secondGrid.CellValueChanged += new DataGridViewCellEventHandler(OneTouchDialControl.Grid_CellValueChanged);
		this.secondTypeColumn.HeaderText = StringLookup.fix(778223581);
		this.secondTypeColumn.Name = StringLookup.fix(778223111);
		this.secondTypeColumn.Width = 80;
		this.secondContactColumn.HeaderText = StringLookup.fix(778206301);
		this.secondContactColumn.Name = StringLookup.fix(778191375);
		this.secondCallTypeColumn.HeaderText = StringLookup.fix(778206284);
		this.secondCallTypeColumn.Name = StringLookup.fix(778191849);
		this.secondCallTypeColumn.Width = 80;
		this.secondMessageColumn.DropDownWidth = 350;
		this.secondMessageColumn.HeaderText = StringLookup.fix(778206271);
		this.secondMessageColumn.Name = StringLookup.fix(778191830);
		this.secondMessageColumn.Width = 400;
		this.secondMenuColumn.HeaderText = StringLookup.fix(778223560);
		this.secondMenuColumn.Name = StringLookup.fix(778223594);
		this.secondMenuColumn.Resizable = DataGridViewTriState.True;
		this.secondMenuColumn.SortMode = DataGridViewColumnSortMode.Automatic;
		this.secondMenuColumn.Width = 150;
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.layoutPanel);
		base.Name = StringLookup.fix(778223518);
		base.Size = new Size(0x389, 0x304);
		base.Load += new EventHandler(this.OneTouchSettingsPanel_Load);
		base.Validated += new EventHandler(this.OneTouchSettingsPanel_Validated);
		this.layoutPanel.ResumeLayout(false);
		this.layoutPanel.PerformLayout();
		((ISupportInitialize)this.oneTouchGrid).EndInit();
		((ISupportInitialize)this.secondGrid).EndInit();
		base.ResumeLayout(false);
	}
}

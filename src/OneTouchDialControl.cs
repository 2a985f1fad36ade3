/*
 * Edits the first 17 records of the radio's one-touch dial table, read through
 * RadioDataStore.GetNsOneCalls, in combo-box grids. Each grid has four columns: mode, contact,
 * call type and preset message. The constructor decides from the model code, the IsVer250 flag and
 * the firmware version whether records 0–4 and 5–16 go into two separate grids or all 17 go into
 * one. On Load, ApplyLocalizedLayout creates and labels the rows, and the matching Populate
 * methods fill the cells and choose which cells are read-only. The matching Save methods parse the
 * cells back into the parent MainForm2's Device, once after the first load and again each time the
 * control is validated. While a cell is being edited, SelectionChangeCommitted handlers hooked in
 * Grid_EditingControlShowing rebuild the dependent cells of that row, and two static helpers keep
 * Mono's combo cells holding item keys rather than display texts.
 */
using BFDX_Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Cells are looked up both by column name and by index. In both grids the index order set in
/// InitializeComponent is 0 mode, 1 contact, 2 call type, 3 preset message.
/// </summary>
public sealed class OneTouchDialControl : UserControl {
    /// <summary>
    /// True for the split layout, with 5 custom keys in gridPrimary and 12 status keys in
    /// gridSecondary; false puts all 17 keys in gridPrimary. It is set once in the constructor, and
    /// the layout, populate and save steps all branch on it, so they always agree on which rows map
    /// to which records.
    /// </summary>
    private bool useSplitLayout;
    /// <summary>
    /// The grid whose editing control was shown last. The SelectionChangeCommitted handlers read
    /// its CurrentCell and rows, so they rely on EditingControlShowing having run for the same grid
    /// first.
    /// </summary>
    private DataGridView currentGrid;
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel layoutPanel;
    private DataGridView gridPrimary;
    private DataGridViewComboBoxColumn colOneTouchMode;
    private DataGridViewComboBoxColumn colKeyContactName;
    private DataGridViewComboBoxColumn colCallType;
    private DataGridViewComboBoxColumn colPresetMessage;
    private Label labelName;
    private DataGridView gridSecondary;
    private Label labelPrimaryKeys;
    private Label labelSecondaryKeys;
    private DataGridViewComboBoxColumn colOneTouchMode2;
    private DataGridViewComboBoxColumn colKeyContactName2;
    private DataGridViewComboBoxColumn colCallType2;
    private DataGridViewComboBoxColumn colPresetMessage2;

    /// <summary>
    /// Supplies the contact, slot, call-type and preset-message lists bound to the combo cells. The
    /// cells use ListItem.Key as their value and ListItem.Text as what is shown.
    /// </summary>
    private ListItemProvider itemProvider = new ListItemProvider();

    //多个单呼键信息
    private IList<DM037_V2.Model.NS_DBT_ONECALL> oneCalls = new List<DM037_V2.Model.NS_DBT_ONECALL>();

    /// <summary>
    /// Used only for the split-layout check in the constructor; the localized texts are read
    /// through the static ModelCatalog.LocalizedStrings.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();

    public OneTouchDialControl(RadioDataStore store) {
        InitializeComponent();
        // LoadSettings treats any non-null Tag as "first load not done yet". It saves once and
        // then clears the Tag.
        this.Tag = "imain";
        // The three numbers become major, minor and build; for example, 2, 5 and 3 give version
        // 2.5.3.
        Version version = new Version((int)store.GetProductInfo().fwVer.usFwMainVer, (int)store.GetProductInfo().fwVer.usFwSubVer, (int)store.GetProductInfo().usFwModifiedVer);
        // The layout is fixed here, before Load creates any rows, so the row counts and the record
        // offsets used later cannot change for the life of the control.
        useSplitLayout = modelCatalog.SupportsMinorVersion(store.GetRadioModel().ModelCode, store.GetRadioModel().IsVer250, version);
    }

    private void OneTouchDialControl_Load(object sender, EventArgs e) {
        // Mono hands a column's list only to the cells made after it is bound, so the mode columns
        // get theirs before ApplyLocalizedLayout makes the rows (the Populate methods bind them again).
        foreach (DataGridViewComboBoxColumn column in new[] { colOneTouchMode, colOneTouchMode2 }) {
            column.DisplayMember = "Text";
            column.ValueMember = "Key";
            // Key 255 ("please select") marks an unused key and disables the rest of its row. Key
            // 0 is the only other mode and makes the contact column editable.
            column.DataSource = new List<ListItem> { new ListItem(255.ToString(), ModelCatalog.LocalizedStrings["TxtPleaseSelect"]), new ListItem("0", ModelCatalog.LocalizedStrings["TxtNotSet"]) };
        }
        ApplyLocalizedLayout();
        // LoadSettings and the Populate methods cast ParentForm to MainForm2 and use its Device,
        // so the control must already be hosted on that form when Load fires.
        LoadSettings(((MainForm2)this.ParentForm).Device);
    }

    /// <summary>
    /// Replaces the designer's header texts with localized ones, then sets the row count of each
    /// visible grid. It must run before any Populate method, because those index rows 0–4, 0–11 or
    /// 0–16 directly.
    /// </summary>
    private void ApplyLocalizedLayout() {
        labelName.Text = ModelCatalog.LocalizedStrings["TxtWordSetting"];
        colKeyContactName.HeaderText = ModelCatalog.LocalizedStrings["TxtDialKeyMode"];
        colOneTouchMode.HeaderText = ModelCatalog.LocalizedStrings["TxtDialNum"];
        colCallType.HeaderText = ModelCatalog.LocalizedStrings["TxtWordCallTypeA"];
        colPresetMessage.HeaderText = ModelCatalog.LocalizedStrings["TxtWordPresetMessage"];
        if (useSplitLayout) {
            gridSecondary.Visible = true;
            labelSecondaryKeys.Visible = true;
            gridPrimary.Visible = true;
            labelPrimaryKeys.Visible = true;
            // Fixed sizes inside the layout panel's auto-sized middle column. The first grid is
            // shorter because it holds 5 rows, against the second grid's 12.
            gridPrimary.Size = new Size(800, 150);
            gridSecondary.Size = new Size(800, 330);
            InitPrimaryRows();
            InitSecondaryRows();
        } else {
            labelPrimaryKeys.Visible = gridPrimary.Visible = true;
            // In this layout the second grid and its label stay hidden and get no rows; only
            // gridPrimary is populated and saved.
            labelSecondaryKeys.Visible = gridSecondary.Visible = false;
            gridPrimary.Size = new Size(800, 500);
            InitFullDialRows();
        }
    }

    /// <summary>
    /// Labels the 17 rows of the single grid. Rows 1–5 are custom keys 1–5, rows 6–14 are status
    /// keys 1–9, and rows 15, 16 and 17 are status keys P, E and S. Row n shows record n − 1 of the
    /// one-touch table.
    /// </summary>
    private void InitFullDialRows() {
        gridPrimary.RowCount = 17;
        int index = 1;
        foreach (DataGridViewRow row in gridPrimary.Rows) {
            // Skips a new-row placeholder so that the index counts only data rows.
            if (row.IsNewRow) {
                continue;
            }
            if (index <= 5) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtCustomKey"] + " " + index.ToString();
            } else if (index > 5 && index < 15) {
                // Status keys are numbered from the sixth row on; for example, the 8th row gets
                // status key 8 − 5 = 3.
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + " " + (index - 5).ToString();
            } else if (index == 15) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + "P";
            } else if (index == 16) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + "E";
            } else if (index == 17) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + "S";
            }
            index++;
        }
        // The header column is sized only after every label is set, so the longest localized label
        // fits. The preset column then takes the remaining width.
        gridPrimary.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
        colPresetMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    }

    /// <summary>
    /// First grid of the split layout: five rows labelled custom key 1–5, which show records 0–4.
    /// </summary>
    private void InitPrimaryRows() {
        gridPrimary.RowCount = 5;
        int index = 1;
        foreach (DataGridViewRow row in gridPrimary.Rows) {
            if (row.IsNewRow) {
                continue;
            }
            row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtCustomKey"] + " " + index.ToString();
            index++;
        }
        gridPrimary.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
        colPresetMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    }

    /// <summary>
    /// Second grid of the split layout: twelve rows for records 5–16, labelled status key 1–9 and
    /// then P, E and S. These are the same labels the single grid gives its rows 6–17.
    /// </summary>
    private void InitSecondaryRows() {
        gridSecondary.RowCount = 12;
        int index = 1;
        foreach (DataGridViewRow row in gridSecondary.Rows) {
            if (row.IsNewRow) {
                continue;
            }
            if (index < 10) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + " " + index.ToString();
            } else if (index == 10) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + "P";
            } else if (index == 11) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + "E";
            } else if (index == 12) {
                row.HeaderCell.Value = ModelCatalog.LocalizedStrings["TxtStatusKey"] + "S";
            }
            index++;
        }
        gridSecondary.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
        colPresetMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    }

    /// <summary>
    /// Fills the visible grid or grids from the store and pushes each grid's current cell value
    /// into any open editor. On the first call only, it also writes the grids back to the Device.
    /// </summary>
    public void LoadSettings(RadioDataStore store) {
        if (useSplitLayout) {
            PopulatePrimaryGrid(store);
            PopulateSecondaryGrid(store);
        } else {
            PopulateFullDialGrid(store);
        }
        // Both grids start editing their current cell as soon as they have focus, so an editor
        // opened before population would still show an old value. Passing null makes ShowCellValue
        // use the grid's own editing control.
        ShowCellValue(gridPrimary, null);
        ShowCellValue(gridSecondary, null);
        // Tag is non-null only between the constructor and the first call, so this save runs once.
        // It writes the grid values into the Device's table, including the keys that Populate
        // forced to 255.
        if (this.Tag != null) {
            SaveSettings(); //解决切换页面会失去内容的问题
            this.Tag = null;
        }
    }

    /// <summary>
    /// Fills each of the 17 rows of gridPrimary from records 0–16, choosing each row's lists and
    /// read-only cells from the stored values. The three Populate methods share this per-row logic
    /// and differ only in the grid, the row count and the record offset.
    /// </summary>
    public void PopulateFullDialGrid(RadioDataStore store) {
        // The loop below indexes records 0–16 of this list, so the table has to hold at least 17
        // records or the indexing throws.
        oneCalls = store.GetNsOneCalls();
        int i;
        DM037_V2.Model.NS_DBT_ONECALL oneCall;
        DataGridViewComboBoxCell modeCell, contactCell, callTypeCell, presetCell, cell;
        IList<ListItem> items = new List<ListItem>();

        // The mode column's list holds key 255 for an unused key and key 0 for a contact key, the
        // same two items Load bound before the rows existed.
        items.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings["TxtPleaseSelect"]));
        items.Add(new ListItem("0", ModelCatalog.LocalizedStrings["TxtNotSet"]));
        colOneTouchMode.DisplayMember = "Text";
        colOneTouchMode.ValueMember = "Key";
        colOneTouchMode.DataSource = items;
        // The preset column gets the preset message list only when the device has presets.
        // Otherwise the column has no list, and each preset cell below receives its own blank one.
        if (itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device).Count > 0) {
            colPresetMessage.DisplayMember = "Text";
            colPresetMessage.ValueMember = "Key";
            colPresetMessage.DataSource = itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device);
        }
        for (i = 0; i < 17; i++) {
            oneCall = oneCalls[i];
            // Any mode other than 0 or 255 is treated as unused: mode, call type and preset become
            // 255 and the contact becomes 65535. For example, a stored mode of 1 is shown as 255
            // with the rest of the row disabled.
            if (oneCall.usOneTouchMode != 0 && oneCall.usOneTouchMode != 255) {
                oneCall.usOneTouchMode = 255;
                oneCall.ucCallType = 255;
                oneCall.ucPresetSmsId = 255;
                oneCall.usDstDContackId = ushort.MaxValue;
            }
            // These are lookups by column name; the blocks further down reach the same columns
            // through indexes 1–3.
            modeCell = gridPrimary.Rows[i].Cells["ColOneTouchMode"] as DataGridViewComboBoxCell;
            contactCell = gridPrimary.Rows[i].Cells["ColKeyContactName"] as DataGridViewComboBoxCell;
            callTypeCell = gridPrimary.Rows[i].Cells["ColCallType"] as DataGridViewComboBoxCell;
            presetCell = gridPrimary.Rows[i].Cells["CloDisPlayLable"] as DataGridViewComboBoxCell;
            contactCell.DropDownWidth = 202;
            // The keys given to ListItem are strings, and a combo cell's value has to equal one of
            // its list's keys, so numbers are written as strings.
            modeCell.Value = oneCall.usOneTouchMode.ToString();
            // For mode 0, the contact cell gets the contact list and stays editable.
            if (255 != oneCall.usOneTouchMode) {
                contactCell.DisplayMember = "Text";
                contactCell.ValueMember = "Key";
                if (oneCall.usOneTouchMode == 0) {
                    contactCell.DataSource = itemProvider.GetContactItems(((MainForm2)this.ParentForm).Device);
                } else {
                    contactCell.DataSource = itemProvider.GetSlotItems();
                }
                // A contact id of 65535 (ushort.MaxValue) means no contact. Only a real id leads
                // to the call-type and preset setup below.
                contactCell.Value = oneCall.usDstDContackId.ToString();
                contactCell.ReadOnly = false;
                if (ushort.MaxValue != oneCall.usDstDContackId) {
                    int contactType = 0;
                    //根据通讯录选中的联系人设置呼叫类型
                    items = itemProvider.GetCallOptions(oneCall.usDstDContackId, ref contactType, ((MainForm2)this.ParentForm).Device);
                    // GetCallOptions returns the call types offered for this contact and reports
                    // the contact's kind through contactType. The code below acts only on kinds 1
                    // and 2 and leaves the stored call type in place for any other kind.
                    callTypeCell.DisplayMember = "Text";
                    callTypeCell.ValueMember = "Key";
                    callTypeCell.DataSource = items;
                    callTypeCell.Value = oneCall.ucCallType.ToString();
                    // Without preset messages, the call type is forced from the contact kind. Kind
                    // 1 always gets 0; kind 2 keeps a stored 3 and otherwise gets 1. For example,
                    // a kind-2 contact with stored call type 2 is shown with call type 1 and a
                    // disabled preset cell.
                    if (itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device).Count == 0) {
                        if (1 == contactType) {
                            callTypeCell.Value = 0.ToString();
                        } else if (2 == contactType) {
                            if (oneCall.ucCallType == 3) {
                                callTypeCell.Value = 3.ToString();
                            } else {
                                callTypeCell.Value = 1.ToString();
                            }
                        }
                        callTypeCell.ReadOnly = false;
                        presetCell.DataSource = CreateBlankChoices();
                        presetCell.Value = 255.ToString();
                        presetCell.ReadOnly = true;
                    } else {
                        // With presets available, only call type 2 uses a preset, and the stored
                        // preset id is shown from the preset column's list.
                        if (2 == oneCall.ucCallType) {
                            presetCell.Value = oneCall.ucPresetSmsId.ToString();
                            // Call type 2 with preset id 255 has no message to send. The row
                            // therefore falls back to the kind's default call type, 0 for kind 1
                            // or 1 for kind 2, and the preset cell is disabled.
                            if ("255" == presetCell.Value.ToString()) {
                                if (1 == contactType) {
                                    callTypeCell.Value = 0.ToString();
                                } else if (2 == contactType) {
                                    callTypeCell.Value = 1.ToString();
                                }
                                callTypeCell.ReadOnly = false;
                                presetCell.DataSource = CreateBlankChoices();
                                presetCell.Value = 255.ToString();
                                presetCell.ReadOnly = true;
                            } else {
                                presetCell.ReadOnly = false;
                            }
                        } else {
                            presetCell.DataSource = CreateBlankChoices();
                            presetCell.Value = 255.ToString();
                            presetCell.ReadOnly = true;
                        }
                    }
                    // Skips the blanking below, which applies only to rows that have no contact.
                    continue;
                }
                // Mode 0 with contact 65535: call type and preset get one-item blank lists valued
                // 255. They stay locked until a contact is picked through
                // Contact_SelectionChangeCommitted.
                cell = gridPrimary.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridPrimary.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                gridPrimary.Rows[i].Cells[2].ReadOnly = true;
                gridPrimary.Rows[i].Cells[3].ReadOnly = true;
            } else {
                // Mode 255: contact, call type and preset are all blanked and locked, leaving only
                // the mode cell editable. The contact cell gets key 255 here rather than 65535,
                // but the save methods never read it while the mode is 255.
                cell = gridPrimary.Rows[i].Cells[1] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridPrimary.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridPrimary.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                gridPrimary.Rows[i].Cells[1].ReadOnly = true;
                gridPrimary.Rows[i].Cells[2].ReadOnly = true;
                gridPrimary.Rows[i].Cells[3].ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Split layout: applies the same per-row rules as PopulateFullDialGrid to records 0–4 and the
    /// five rows of gridPrimary.
    /// </summary>
    public void PopulatePrimaryGrid(RadioDataStore store) {
        oneCalls = store.GetNsOneCalls();
        int i;
        DM037_V2.Model.NS_DBT_ONECALL oneCall;
        DataGridViewComboBoxCell modeCell, contactCell, callTypeCell, presetCell, cell;
        IList<ListItem> items = new List<ListItem>();

        items.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings["TxtPleaseSelect"]));
        items.Add(new ListItem("0", ModelCatalog.LocalizedStrings["TxtNotSet"]));
        colOneTouchMode.DisplayMember = "Text";
        colOneTouchMode.ValueMember = "Key";
        colOneTouchMode.DataSource = items;
        if (itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device).Count > 0) {
            colPresetMessage.DisplayMember = "Text";
            colPresetMessage.ValueMember = "Key";
            colPresetMessage.DataSource = itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device);
        }
        // Only the first five records are read here; records 5–16 belong to PopulateSecondaryGrid.
        for (i = 0; i < 5; i++) {
            oneCall = oneCalls[i];
            if (oneCall.usOneTouchMode != 0 && oneCall.usOneTouchMode != 255) {
                oneCall.usOneTouchMode = 255;
                oneCall.ucCallType = 255;
                oneCall.ucPresetSmsId = 255;
                oneCall.usDstDContackId = ushort.MaxValue;
            }
            modeCell = gridPrimary.Rows[i].Cells["ColOneTouchMode"] as DataGridViewComboBoxCell;
            contactCell = gridPrimary.Rows[i].Cells["ColKeyContactName"] as DataGridViewComboBoxCell;
            callTypeCell = gridPrimary.Rows[i].Cells["ColCallType"] as DataGridViewComboBoxCell;
            presetCell = gridPrimary.Rows[i].Cells["CloDisPlayLable"] as DataGridViewComboBoxCell;
            contactCell.DropDownWidth = 202;
            modeCell.Value = oneCall.usOneTouchMode.ToString();
            if (255 != oneCall.usOneTouchMode) {
                contactCell.DisplayMember = "Text";
                contactCell.ValueMember = "Key";
                if (oneCall.usOneTouchMode == 0) {
                    contactCell.DataSource = itemProvider.GetContactItems(((MainForm2)this.ParentForm).Device);
                } else {
                    contactCell.DataSource = itemProvider.GetSlotItems();
                }
                contactCell.Value = oneCall.usDstDContackId.ToString();
                contactCell.ReadOnly = false;
                if (ushort.MaxValue != oneCall.usDstDContackId) {
                    int contactType = 0;
                    //根据通讯录选中的联系人设置呼叫类型
                    items = itemProvider.GetCallOptions(oneCall.usDstDContackId, ref contactType, ((MainForm2)this.ParentForm).Device);
                    callTypeCell.DisplayMember = "Text";
                    callTypeCell.ValueMember = "Key";
                    callTypeCell.DataSource = items;
                    callTypeCell.Value = oneCall.ucCallType.ToString();
                    if (itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device).Count == 0) {
                        if (1 == contactType) {
                            callTypeCell.Value = 0.ToString();
                        } else if (2 == contactType) {
                            if (oneCall.ucCallType == 3) {
                                callTypeCell.Value = 3.ToString();
                            } else {
                                callTypeCell.Value = 1.ToString();
                            }
                        }
                        callTypeCell.ReadOnly = false;
                        presetCell.DataSource = CreateBlankChoices();
                        presetCell.Value = 255.ToString();
                        presetCell.ReadOnly = true;
                    } else {
                        if (2 == oneCall.ucCallType) {
                            presetCell.Value = oneCall.ucPresetSmsId.ToString();
                            if ("255" == presetCell.Value.ToString()) {
                                if (1 == contactType) {
                                    callTypeCell.Value = 0.ToString();
                                } else if (2 == contactType) {
                                    callTypeCell.Value = 1.ToString();
                                }
                                callTypeCell.ReadOnly = false;
                                presetCell.DataSource = CreateBlankChoices();
                                presetCell.Value = 255.ToString();
                                presetCell.ReadOnly = true;
                            } else {
                                presetCell.ReadOnly = false;
                            }
                        } else {
                            presetCell.DataSource = CreateBlankChoices();
                            presetCell.Value = 255.ToString();
                            presetCell.ReadOnly = true;
                        }
                    }
                    continue;
                }
                cell = gridPrimary.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridPrimary.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                gridPrimary.Rows[i].Cells[2].ReadOnly = true;
                gridPrimary.Rows[i].Cells[3].ReadOnly = true;
            } else {
                cell = gridPrimary.Rows[i].Cells[1] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridPrimary.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridPrimary.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                gridPrimary.Rows[i].Cells[1].ReadOnly = true;
                gridPrimary.Rows[i].Cells[2].ReadOnly = true;
                gridPrimary.Rows[i].Cells[3].ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Split layout: applies the same per-row rules to records 5–16 and gridSecondary, whose
    /// columns carry the names ending in 2 and use the second set of column fields.
    /// </summary>
    public void PopulateSecondaryGrid(RadioDataStore store) {
        oneCalls = store.GetNsOneCalls();
        int i;
        DM037_V2.Model.NS_DBT_ONECALL oneCall;
        DataGridViewComboBoxCell modeCell, contactCell, callTypeCell, presetCell, cell;
        IList<ListItem> items = new List<ListItem>();

        items.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings["TxtPleaseSelect"]));
        items.Add(new ListItem("0", ModelCatalog.LocalizedStrings["TxtNotSet"]));
        colOneTouchMode2.DisplayMember = "Text";
        colOneTouchMode2.ValueMember = "Key";
        // gridSecondary has its own mode column, so the list bound to colOneTouchMode does not
        // apply here and has to be bound again.
        colOneTouchMode2.DataSource = items;
        if (itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device).Count > 0) {
            colPresetMessage2.DisplayMember = "Text";
            colPresetMessage2.ValueMember = "Key";
            colPresetMessage2.DataSource = itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device);
        }
        for (i = 0; i < 12; i++) {
            // Row i of this grid shows record i + 5; for example, row 0 is record 5 and row 11 is
            // record 16. SaveSecondaryGrid uses the same offset.
            oneCall = oneCalls[i + 5];
            if (oneCall.usOneTouchMode != 0 && oneCall.usOneTouchMode != 255) {
                oneCall.usOneTouchMode = 255;
                oneCall.ucCallType = 255;
                oneCall.ucPresetSmsId = 255;
                oneCall.usDstDContackId = ushort.MaxValue;
            }
            modeCell = gridSecondary.Rows[i].Cells["ColOneTouchMode2"] as DataGridViewComboBoxCell;
            contactCell = gridSecondary.Rows[i].Cells["ColKeyContactName2"] as DataGridViewComboBoxCell;
            callTypeCell = gridSecondary.Rows[i].Cells["ColCallType2"] as DataGridViewComboBoxCell;
            presetCell = gridSecondary.Rows[i].Cells["CloDisPlayLable2"] as DataGridViewComboBoxCell;
            contactCell.DropDownWidth = 202;
            modeCell.Value = oneCall.usOneTouchMode.ToString();
            if (255 != oneCall.usOneTouchMode) {
                contactCell.DisplayMember = "Text";
                contactCell.ValueMember = "Key";
                if (oneCall.usOneTouchMode == 0) {
                    contactCell.DataSource = itemProvider.GetContactItems(((MainForm2)this.ParentForm).Device);
                } else {
                    contactCell.DataSource = itemProvider.GetSlotItems();
                }
                contactCell.Value = oneCall.usDstDContackId.ToString();
                contactCell.ReadOnly = false;
                if (ushort.MaxValue != oneCall.usDstDContackId) {
                    int contactType = 0;
                    //根据通讯录选中的联系人设置呼叫类型
                    items = itemProvider.GetCallOptions(oneCall.usDstDContackId, ref contactType, ((MainForm2)this.ParentForm).Device);
                    callTypeCell.DisplayMember = "Text";
                    callTypeCell.ValueMember = "Key";
                    callTypeCell.DataSource = items;
                    callTypeCell.Value = oneCall.ucCallType.ToString();
                    if (itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device).Count == 0) {
                        if (1 == contactType) {
                            callTypeCell.Value = 0.ToString();
                        } else if (2 == contactType) {
                            if (oneCall.ucCallType == 3) {
                                callTypeCell.Value = 3.ToString();
                            } else {
                                callTypeCell.Value = 1.ToString();
                            }
                        }
                        callTypeCell.ReadOnly = false;
                        presetCell.DataSource = CreateBlankChoices();
                        presetCell.Value = 255.ToString();
                        presetCell.ReadOnly = true;
                    } else {
                        if (2 == oneCall.ucCallType) {
                            presetCell.Value = oneCall.ucPresetSmsId.ToString();
                            if ("255" == presetCell.Value.ToString()) {
                                if (1 == contactType) {
                                    callTypeCell.Value = 0.ToString();
                                } else if (2 == contactType) {
                                    callTypeCell.Value = 1.ToString();
                                }
                                callTypeCell.ReadOnly = false;
                                presetCell.DataSource = CreateBlankChoices();
                                presetCell.Value = 255.ToString();
                                presetCell.ReadOnly = true;
                            } else {
                                presetCell.ReadOnly = false;
                            }
                        } else {
                            presetCell.DataSource = CreateBlankChoices();
                            presetCell.Value = 255.ToString();
                            presetCell.ReadOnly = true;
                        }
                    }
                    continue;
                }
                cell = gridSecondary.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridSecondary.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                gridSecondary.Rows[i].Cells[2].ReadOnly = true;
                gridSecondary.Rows[i].Cells[3].ReadOnly = true;
            } else {
                cell = gridSecondary.Rows[i].Cells[1] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridSecondary.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                cell = gridSecondary.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                cell.DisplayMember = "Text";
                cell.ValueMember = "Key";
                cell.DataSource = CreateBlankChoices();
                cell.Value = 255.ToString();
                gridSecondary.Rows[i].Cells[1].ReadOnly = true;
                gridSecondary.Rows[i].Cells[2].ReadOnly = true;
                gridSecondary.Rows[i].Cells[3].ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Mono's combo cells commit the text they show rather than their item's key, which the save
    /// can't parse, and Mono raises no CellParsing: a committed text is set back to its item's key.
    /// OneTouchSettingsPanel's grids use it too.
    /// </summary>
    internal static void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
        // A negative row index stands for a header cell, which holds no combo cell and is ignored.
        DataGridViewComboBoxCell cell = e.RowIndex < 0 ? null : ((DataGridView)sender)[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
        // A value that matches an item's Text is a display text. A value that is already a key
        // normally matches no Text, so it is left alone.
        ListItem item = cell == null ? null : cell.Items.OfType<ListItem>().FirstOrDefault(i => i.Text == cell.Value as string);
        if (item != null) {
            // Setting the key raises CellValueChanged again. That second call finds no item whose
            // text equals the key, so it stops there, unless some item's text happens to equal a
            // key string.
            cell.Value = item.Key;
        }
    }

    /// <summary>
    /// The grid edits its current cell from the moment it has the focus, and Mono's editing combo
    /// neither takes the cell's value again when it is set nor shows it (it shows the first item of
    /// the cell's list), so it would commit another value: the edit is given the cell's value.
    /// OneTouchSettingsPanel's grids use it too.
    /// </summary>
    internal static void ShowCellValue(DataGridView grid, Control editor) {
        // RefreshEdit reloads the editor from the current cell before the selected value is forced
        // below.
        grid.RefreshEdit();
        ComboBox box = (editor ?? grid.EditingControl) as ComboBox;
        // Skips grids with no combo editor open, combos with no list bound, and empty cells, where
        // SelectedValue would have nothing to match.
        if (box != null && box.DataSource != null && grid.CurrentCell.Value != null) {
            box.SelectedValue = grid.CurrentCell.Value;
        }
    }

    /// <summary>
    /// Writes the grids back to the parent form's Device, using the same layout branch as
    /// LoadSettings. Every save method parses the cells as numbers, so they must hold item keys
    /// rather than texts.
    /// </summary>
    private void SaveSettings() {
        //保存快捷键数据
        if (useSplitLayout) {
            SavePrimaryGrid();
            SaveSecondaryGrid();
        } else {
            SaveFullDialGrid();
        }
    }

    /// <summary>
    /// For each of the 17 rows, reads record i from the Device, overwrites its fields from row i
    /// and stores the record back at the same index. Fields the code does not reach keep their
    /// stored values: with mode 255 only the mode is written, and when the call type is not 2 the
    /// preset id is left as it was.
    /// </summary>
    private void SaveFullDialGrid() {
        DataGridViewComboBoxCell cell;
        for (int i = 0; i < gridPrimary.Rows.Count; i++) {
            DM037_V2.Model.NS_DBT_ONECALL oneCall = ((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i];
            cell = gridPrimary.Rows[i].Cells["ColOneTouchMode"] as DataGridViewComboBoxCell;
            // The cast keeps the parsed number as a byte. A null cell value, or one that is not a
            // number, throws here.
            oneCall.usOneTouchMode = (byte)int.Parse(cell.Value.ToString());
            string mode = cell.Value.ToString();
            if (((byte)int.Parse(cell.Value.ToString())) != 255) {
                cell = gridPrimary.Rows[i].Cells["ColKeyContactName"] as DataGridViewComboBoxCell;
                oneCall.usDstDContackId = ushort.Parse(cell.Value.ToString());
                // With no contact (65535) or with mode "1", the call type is not read; only the
                // preset id is reset to 255 and the stored call type stays.
                if (cell.Value.ToString() == ushort.MaxValue.ToString() || mode == "1") {
                    oneCall.ucPresetSmsId = 255;
                } else {
                    cell = gridPrimary.Rows[i].Cells["ColCallType"] as DataGridViewComboBoxCell;
                    oneCall.ucCallType = (byte)int.Parse(cell.Value.ToString());
                    // Example: mode "0", contact "12", call type "2" and preset "3" give the
                    // record mode 0, contact 12, call type 2 and preset id 3.
                    if (cell.Value.ToString() == "2") {
                        cell = gridPrimary.Rows[i].Cells["CloDisPlayLable"] as DataGridViewComboBoxCell;
                        // A preset cell without a value stores 255, the same value that Populate
                        // reads as "no preset".
                        if (cell.Value != null) {
                            oneCall.ucPresetSmsId = (byte)int.Parse(cell.Value.ToString());
                        } else {
                            oneCall.ucPresetSmsId = 255;
                        }
                    }
                }
            }
            ((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i] = oneCall;
        }
    }

    /// <summary>
    /// Split layout: the same parsing as SaveFullDialGrid, over gridPrimary's five rows, writing
    /// records 0–4.
    /// </summary>
    private void SavePrimaryGrid() {
        DataGridViewComboBoxCell cell;
        for (int i = 0; i < gridPrimary.Rows.Count; i++) {
            DM037_V2.Model.NS_DBT_ONECALL oneCall = ((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i];
            cell = gridPrimary.Rows[i].Cells["ColOneTouchMode"] as DataGridViewComboBoxCell;
            oneCall.usOneTouchMode = (byte)int.Parse(cell.Value.ToString());
            string mode = cell.Value.ToString();
            if (((byte)int.Parse(cell.Value.ToString())) != 255) {
                cell = gridPrimary.Rows[i].Cells["ColKeyContactName"] as DataGridViewComboBoxCell;
                oneCall.usDstDContackId = ushort.Parse(cell.Value.ToString());
                if (cell.Value.ToString() == ushort.MaxValue.ToString() || mode == "1") {
                    oneCall.ucPresetSmsId = 255;
                } else {
                    cell = gridPrimary.Rows[i].Cells["ColCallType"] as DataGridViewComboBoxCell;
                    oneCall.ucCallType = (byte)int.Parse(cell.Value.ToString());
                    if (cell.Value.ToString() == "2") {
                        cell = gridPrimary.Rows[i].Cells["CloDisPlayLable"] as DataGridViewComboBoxCell;
                        if (cell.Value != null) {
                            oneCall.ucPresetSmsId = (byte)int.Parse(cell.Value.ToString());
                        } else {
                            oneCall.ucPresetSmsId = 255;
                        }
                    }
                }
            }
            ((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i] = oneCall;
        }
    }

    /// <summary>
    /// Split layout: the same parsing over gridSecondary's twelve rows, where row i is written to
    /// record i + 5, matching PopulateSecondaryGrid.
    /// </summary>
    private void SaveSecondaryGrid() {
        DataGridViewComboBoxCell cell;
        for (int i = 0; i < gridSecondary.Rows.Count; i++) {
            DM037_V2.Model.NS_DBT_ONECALL oneCall = ((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i + 5];
            cell = gridSecondary.Rows[i].Cells["ColOneTouchMode2"] as DataGridViewComboBoxCell;
            oneCall.usOneTouchMode = (byte)int.Parse(cell.Value.ToString());
            string mode = cell.Value.ToString();
            if (((byte)int.Parse(cell.Value.ToString())) != 255) {
                cell = gridSecondary.Rows[i].Cells["ColKeyContactName2"] as DataGridViewComboBoxCell;
                oneCall.usDstDContackId = ushort.Parse(cell.Value.ToString());
                if (cell.Value.ToString() == ushort.MaxValue.ToString() || mode == "1") {
                    oneCall.ucPresetSmsId = 255;
                } else {
                    cell = gridSecondary.Rows[i].Cells["ColCallType2"] as DataGridViewComboBoxCell;
                    oneCall.ucCallType = (byte)int.Parse(cell.Value.ToString());
                    if (cell.Value.ToString() == "2") {
                        cell = gridSecondary.Rows[i].Cells["CloDisPlayLable2"] as DataGridViewComboBoxCell;
                        if (cell.Value != null) {
                            oneCall.ucPresetSmsId = (byte)int.Parse(cell.Value.ToString());
                        } else {
                            oneCall.ucPresetSmsId = 255;
                        }
                    }
                }
            }
            ((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i + 5] = oneCall;
        }
    }

    /// <summary>
    /// Validated is raised once focus has left the control and validation has passed, so each move
    /// away from the page stores the current grid values in the Device.
    /// </summary>
    private void OneTouchDialControl_Validated(object sender, EventArgs e) {
        SaveSettings();
    }

    //单元格值改变或设置值时
    private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
        // Stored for the SelectionChangeCommitted handlers, which receive only the combo box as
        // sender.
        currentGrid = sender as DataGridView;
        // The editor shown for the new cell gets that cell's value at once, before the user can
        // commit the first list item it would otherwise show.
        ShowCellValue(currentGrid, e.Control);

        if (currentGrid != null) {
            // The handler is chosen by column index: 1 contact, 0 mode, 2 call type. The preset
            // column gets none, because changing it affects no other cell.
            if (currentGrid.CurrentCell.ColumnIndex == 1 && e.Control is DataGridViewComboBoxEditingControl) {
                ComboBox contactBox = e.Control as ComboBox;
                if (contactBox != null) {
                    // The grid can show the same combo editor again for later cells, so removing
                    // the handler before adding it keeps a single subscription. A box hooked for
                    // one column keeps that handler when it is reused in another column, which is
                    // why each handler checks CurrentCell.ColumnIndex first.
                    contactBox.SelectionChangeCommitted -= new EventHandler(Contact_SelectionChangeCommitted);
                    contactBox.SelectionChangeCommitted += new EventHandler(Contact_SelectionChangeCommitted);
                }
            } else if (currentGrid.CurrentCell.ColumnIndex == 0 && e.Control is DataGridViewComboBoxEditingControl) { //单键方式
                ComboBox modeBox = e.Control as ComboBox;
                if (modeBox != null) {
                    modeBox.SelectionChangeCommitted -= new EventHandler(OneTouchMode_SelectionChangeCommitted);
                    modeBox.SelectionChangeCommitted += new EventHandler(OneTouchMode_SelectionChangeCommitted);
                }
            } else if (currentGrid.CurrentCell.ColumnIndex == 2 && e.Control is DataGridViewComboBoxEditingControl) { //序号
                ComboBox callTypeBox = e.Control as ComboBox;
                if (callTypeBox != null) {
                    callTypeBox.SelectionChangeCommitted -= new EventHandler(CallType_SelectionChangeCommitted);
                    callTypeBox.SelectionChangeCommitted += new EventHandler(CallType_SelectionChangeCommitted);
                }
            }
        }
    }

    /// <summary>
    /// Runs when the user commits a call type. Type 2 unlocks the preset cell and binds the preset
    /// list to it; any other type blanks and locks the preset cell.
    /// </summary>
    private void CallType_SelectionChangeCommitted(object sender, EventArgs e) {
        if (currentGrid.CurrentCell.ColumnIndex == 2) {
            DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
            if (editingControl != null) {
                // EditingControlRowIndex gives the row being edited, and that row of currentGrid
                // is the one whose preset cell is rewritten.
                int row = editingControl.EditingControlRowIndex;
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null && comboBox.SelectedValue != null) {
                    DataGridViewComboBoxCell presetCell;
                    string callType = comboBox.SelectedValue.ToString();
                    IList<ListItem> presets;
                    // The first preset's key is preselected, so the preset list has to hold at
                    // least one item whenever call type 2 is chosen.
                    if (callType == "2") {
                        currentGrid.Rows[row].Cells[3].ReadOnly = false;
                        presetCell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                        presetCell.DisplayMember = "Text";
                        presetCell.ValueMember = "Key";
                        presets = itemProvider.GetPresetSmsItems(((MainForm2)this.ParentForm).Device);
                        presetCell.DataSource = presets;
                        currentGrid.Rows[row].Cells[3].Value = presets[0].Key.ToString();
                    } else {
                        presetCell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                        presetCell.DisplayMember = "Text";
                        presetCell.ValueMember = "Key";
                        presetCell.DataSource = CreateBlankChoices();
                        presetCell.Value = 255.ToString();
                        currentGrid.Rows[row].Cells[3].ReadOnly = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs when the user commits a contact. No contact (65535) blanks and locks call type and
    /// preset; a real contact rebinds the call-type list for it and picks a default call type from
    /// its kind.
    /// </summary>
    private void Contact_SelectionChangeCommitted(object sender, EventArgs e) {
        DataGridViewComboBoxCell cell;
        if (currentGrid.CurrentCell.ColumnIndex == 1) {
            DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
            if (editingControl != null) {
                int row = editingControl.EditingControlRowIndex;
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null && comboBox.SelectedValue != null) {
                    string contactId = comboBox.SelectedValue.ToString();
                    if (contactId == ushort.MaxValue.ToString()) {
                        cell = currentGrid.Rows[row].Cells[2] as DataGridViewComboBoxCell;
                        cell.DisplayMember = "Text";
                        cell.ValueMember = "Key";
                        cell.DataSource = CreateBlankChoices();
                        cell.Value = 255.ToString();
                        cell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                        cell.DisplayMember = "Text";
                        cell.ValueMember = "Key";
                        cell.DataSource = CreateBlankChoices();
                        cell.Value = 255.ToString();
                        currentGrid.Rows[row].Cells[2].ReadOnly = true;
                        currentGrid.Rows[row].Cells[3].ReadOnly = true;
                    } else {
                        int contactType = 0;
                        //根据通讯录选中的联系人设置呼叫类型
                        cell = currentGrid.Rows[row].Cells[2] as DataGridViewComboBoxCell;
                        // The id arrives as the combo's selected key string and is parsed and
                        // narrowed to ushort. GetCallOptions also reports the contact's kind
                        // through contactType.
                        IList<ListItem> callTypes = itemProvider.GetCallOptions((ushort)int.Parse(contactId), ref contactType, ((MainForm2)this.ParentForm).Device);
                        cell.DisplayMember = "Text";
                        cell.ValueMember = "Key";
                        cell.DataSource = callTypes;
                        // Kind 1 defaults to call type 0 and kind 2 to call type 1, the same
                        // fallback Populate uses. Both leave the preset blank, so only choosing
                        // call type 2 afterwards unlocks it.
                        if (contactType == 1) {
                            currentGrid.Rows[row].Cells[2].Value = "0";
                            cell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                            cell.DisplayMember = "Text";
                            cell.ValueMember = "Key";
                            cell.DataSource = CreateBlankChoices();
                            currentGrid.Rows[row].Cells[3].Value = 255.ToString();
                        } else if (contactType == 2) {
                            currentGrid.Rows[row].Cells[2].Value = "1";
                            cell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                            cell.DisplayMember = "Text";
                            cell.ValueMember = "Key";
                            cell.DataSource = CreateBlankChoices();
                            currentGrid.Rows[row].Cells[3].Value = 255.ToString();
                        }
                        // For every real contact, the call type becomes editable and the preset is
                        // locked, including kinds other than 1 or 2, whose call-type value is left
                        // unchanged.
                        currentGrid.Rows[row].Cells[2].ReadOnly = false;
                        currentGrid.Rows[row].Cells[3].ReadOnly = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs when the user commits a mode and rebuilds the rest of the row. Mode 255 blanks and
    /// locks everything else; mode 0 opens the contact list with no contact chosen; any other key
    /// keeps the contact list but blanks and locks call type and preset.
    /// </summary>
    private void OneTouchMode_SelectionChangeCommitted(object sender, EventArgs e) {
        DataGridViewComboBoxCell cell;
        if (currentGrid.CurrentCell.ColumnIndex == 0) {
            DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
            if (editingControl != null) {
                int row = editingControl.EditingControlRowIndex;
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null && comboBox.SelectedValue != null) {
                    string mode = comboBox.SelectedValue.ToString();
                    if (mode == 255.ToString()) {
                        //单键方式选择无时，按键名称与呼叫类型与预设消息设置为禁用
                        cell = currentGrid.Rows[row].Cells[1] as DataGridViewComboBoxCell;
                        cell.DisplayMember = "Text";
                        cell.ValueMember = "Key";
                        // The contact cell takes key 65535 here, the same no-contact value that
                        // the save methods compare against.
                        cell.DataSource = CreateBlankNumberChoices();
                        cell.Value = 65535.ToString();
                        cell = currentGrid.Rows[row].Cells[2] as DataGridViewComboBoxCell;
                        cell.DisplayMember = "Text";
                        cell.ValueMember = "Key";
                        cell.DataSource = CreateBlankChoices();
                        cell.Value = 255.ToString();
                        cell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                        cell.DisplayMember = "Text";
                        cell.ValueMember = "Key";
                        cell.DataSource = CreateBlankChoices();
                        cell.Value = 255.ToString();
                        currentGrid.Rows[row].Cells[1].ReadOnly = true;
                        currentGrid.Rows[row].Cells[2].ReadOnly = true;
                        currentGrid.Rows[row].Cells[3].ReadOnly = true;
                    } else {
                        // All three cells are unlocked first; the else branch below locks call
                        // type and preset again.
                        currentGrid.Rows[row].Cells[1].ReadOnly = false;
                        currentGrid.Rows[row].Cells[2].ReadOnly = false;
                        currentGrid.Rows[row].Cells[3].ReadOnly = false;
                        cell = currentGrid.Rows[row].Cells[1] as DataGridViewComboBoxCell;
                        if (mode == "0") {
                            //按键为单选
                            cell.DisplayMember = "Text";
                            cell.ValueMember = "Key";
                            cell.DataSource = itemProvider.GetContactItems(((MainForm2)this.ParentForm).Device);
                            // No contact is chosen yet, so call type and preset are reset to their
                            // blank lists until Contact_SelectionChangeCommitted runs for this
                            // row.
                            cell.Value = 65535.ToString();
                            cell = currentGrid.Rows[row].Cells[2] as DataGridViewComboBoxCell;
                            cell.DisplayMember = "Text";
                            cell.ValueMember = "Key";
                            cell.DataSource = CreateBlankChoices();
                            cell.Value = 255.ToString();
                            cell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                            cell.DisplayMember = "Text";
                            cell.ValueMember = "Key";
                            cell.DataSource = CreateBlankChoices();
                            cell.Value = 255.ToString();
                        } else {
                            //按键为自定义键或者显示状态键
                            cell = currentGrid.Rows[row].Cells[2] as DataGridViewComboBoxCell;
                            cell.DisplayMember = "Text";
                            cell.ValueMember = "Key";
                            cell.DataSource = CreateBlankChoices();
                            cell.Value = 255.ToString();
                            cell.ReadOnly = true;
                            cell = currentGrid.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                            cell.DisplayMember = "Text";
                            cell.ValueMember = "Key";
                            cell.DataSource = CreateBlankChoices();
                            cell.Value = 255.ToString();
                            cell.ReadOnly = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns a new one-item list on each call, so no two cells share a list. Key 255 is the
    /// "nothing selected" value used by the mode, call type and preset cells.
    /// </summary>
    public IList<ListItem> CreateBlankChoices() {
        IList<ListItem> items = new List<ListItem>();
        items.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings["TxtPleaseSelect"]));
        return items;
    }

    /// <summary>
    /// Same as CreateBlankChoices but with key 65535, the no-contact value of the contact column.
    /// </summary>
    public IList<ListItem> CreateBlankNumberChoices() {
        IList<ListItem> items = new List<ListItem>();
        items.Add(new ListItem(65535.ToString(), ModelCatalog.LocalizedStrings["TxtPleaseSelect"]));
        return items;
    }

    private void LayoutPanel_Click(object sender, EventArgs e) {
        layoutPanel.Select();
    }

    //设置dategridview的不可为数据源，从而不会出现出错状况
    private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
    }

    /// <summary>
    /// Disposes the designer's component container when called with disposing true, then lets the
    /// base class release the control.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a three-column table whose 50% outer columns center the auto-sized middle one. The
    /// title is in row 0, the first label and grid in rows 2 and 3, and the second label and grid
    /// in rows 5 and 6. Both grids have four combo columns in the order mode, contact, call type
    /// and preset, allow no user-added rows, edit on enter and share the same three grid handlers.
    /// The column Name strings set here are the ones the populate and save code looks up. The empty
    /// DataError handler stops the grid from showing its default error dialog when a cell value is
    /// missing from its list.
    /// </summary>
    private void InitializeComponent() {
        layoutPanel = new TableLayoutPanel();
        gridPrimary = new DataGridView();
        colOneTouchMode = new DataGridViewComboBoxColumn();
        colKeyContactName = new DataGridViewComboBoxColumn();
        colCallType = new DataGridViewComboBoxColumn();
        colPresetMessage = new DataGridViewComboBoxColumn();
        labelName = new Label();
        gridSecondary = new DataGridView();
        labelPrimaryKeys = new Label();
        labelSecondaryKeys = new Label();
        colOneTouchMode2 = new DataGridViewComboBoxColumn();
        colKeyContactName2 = new DataGridViewComboBoxColumn();
        colCallType2 = new DataGridViewComboBoxColumn();
        colPresetMessage2 = new DataGridViewComboBoxColumn();
        layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridPrimary).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridSecondary).BeginInit();
        this.SuspendLayout();
        // 
        // quickSet
        // 
        layoutPanel.ColumnCount = 3;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        layoutPanel.Controls.Add(this.gridPrimary, 1, 3);
        layoutPanel.Controls.Add(this.labelName, 0, 0);
        layoutPanel.Controls.Add(this.gridSecondary, 1, 6);
        layoutPanel.Controls.Add(this.labelPrimaryKeys, 1, 2);
        layoutPanel.Controls.Add(this.labelSecondaryKeys, 1, 5);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(0, 0);
        layoutPanel.Name = "quickSet";
        layoutPanel.RowCount = 8;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        layoutPanel.Size = new Size(905, 654);
        layoutPanel.TabIndex = 0;
        layoutPanel.Click += new EventHandler(LayoutPanel_Click);
        // 
        // dgvKeyOneTouch1
        // 
        gridPrimary.AllowUserToAddRows = false;
        gridPrimary.AllowUserToDeleteRows = false;
        gridPrimary.AllowUserToResizeColumns = false;
        gridPrimary.AllowUserToResizeRows = false;
        gridPrimary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gridPrimary.Columns.AddRange(new DataGridViewColumn[] {
            colOneTouchMode,
            colKeyContactName,
            colCallType,
            colPresetMessage});
        gridPrimary.Dock = DockStyle.Fill;
        gridPrimary.EditMode = DataGridViewEditMode.EditOnEnter;
        gridPrimary.ImeMode = ImeMode.Disable;
        gridPrimary.Location = new Point(88, 67);
        gridPrimary.Margin = new Padding(0);
        gridPrimary.MultiSelect = false;
        gridPrimary.Name = "dgvKeyOneTouch1";
        gridPrimary.RowTemplate.Height = 23;
        gridPrimary.SelectionMode = DataGridViewSelectionMode.CellSelect;
        gridPrimary.Size = new Size(729, 244);
        gridPrimary.TabIndex = 20;
        gridPrimary.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
        gridPrimary.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(Grid_EditingControlShowing);
        gridPrimary.CellValueChanged += new DataGridViewCellEventHandler(Grid_CellValueChanged);
        // 
        // ColOneTouchMode
        // 
        colOneTouchMode.HeaderText = "单键方式";
        colOneTouchMode.Name = "ColOneTouchMode";
        // 
        // ColKeyContactName
        // 
        colKeyContactName.HeaderText = "按键名称";
        colKeyContactName.Name = "ColKeyContactName";
        // 
        // ColCallType
        // 
        colCallType.HeaderText = "序号 ";
        colCallType.Name = "ColCallType";
        colCallType.Width = 80;
        // 
        // CloDisPlayLable
        // 
        colPresetMessage.DropDownWidth = 400;
        colPresetMessage.HeaderText = "预设短信";
        colPresetMessage.Name = "CloDisPlayLable";
        colPresetMessage.Width = 400;
        // 
        // labelName
        // 
        labelName.AutoSize = true;
        labelName.BackColor = Color.Silver;
        layoutPanel.SetColumnSpan(this.labelName, 3);
        labelName.Dock = DockStyle.Fill;
        labelName.Font = new Font("SimSun", 15.75F, FontStyle.Bold);
        labelName.Location = new Point(0, 0);
        labelName.Margin = new Padding(0);
        labelName.Name = "labelName";
        labelName.Size = new Size(905, 27);
        labelName.TabIndex = 58;
        labelName.Text = "快捷键设置";
        labelName.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // dgvKeyOneTouch2
        // 
        gridSecondary.AllowUserToAddRows = false;
        gridSecondary.AllowUserToDeleteRows = false;
        gridSecondary.AllowUserToResizeColumns = false;
        gridSecondary.AllowUserToResizeRows = false;
        gridSecondary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gridSecondary.Columns.AddRange(new DataGridViewColumn[] {
            colOneTouchMode2,
            colKeyContactName2,
            colCallType2,
            colPresetMessage2});
        gridSecondary.Dock = DockStyle.Fill;
        gridSecondary.EditMode = DataGridViewEditMode.EditOnEnter;
        gridSecondary.ImeMode = ImeMode.Disable;
        gridSecondary.Location = new Point(88, 351);
        gridSecondary.Margin = new Padding(0);
        gridSecondary.MultiSelect = false;
        gridSecondary.Name = "dgvKeyOneTouch2";
        gridSecondary.RowTemplate.Height = 23;
        gridSecondary.SelectionMode = DataGridViewSelectionMode.CellSelect;
        gridSecondary.Size = new Size(729, 287);
        gridSecondary.TabIndex = 20;
        gridSecondary.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
        gridSecondary.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(Grid_EditingControlShowing);
        gridSecondary.CellValueChanged += new DataGridViewCellEventHandler(Grid_CellValueChanged);
        // 
        // labelDec2
        // 
        labelPrimaryKeys.AutoSize = true;
        labelPrimaryKeys.BackColor = Color.Silver;
        labelPrimaryKeys.Dock = DockStyle.Fill;
        labelPrimaryKeys.Font = new Font("SimSun", 15.75F, FontStyle.Bold);
        labelPrimaryKeys.Location = new Point(88, 47);
        labelPrimaryKeys.Margin = new Padding(0);
        labelPrimaryKeys.Name = "labelDec2";
        labelPrimaryKeys.Size = new Size(729, 20);
        labelPrimaryKeys.TabIndex = 58;
        labelPrimaryKeys.Text = "快捷键设置";
        labelPrimaryKeys.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // labelDec1
        // 
        labelSecondaryKeys.AutoSize = true;
        labelSecondaryKeys.BackColor = Color.Silver;
        labelSecondaryKeys.Dock = DockStyle.Fill;
        labelSecondaryKeys.Font = new Font("SimSun", 15.75F, FontStyle.Bold);
        labelSecondaryKeys.Location = new Point(88, 331);
        labelSecondaryKeys.Margin = new Padding(0);
        labelSecondaryKeys.Name = "labelDec1";
        labelSecondaryKeys.Size = new Size(729, 20);
        labelSecondaryKeys.TabIndex = 58;
        labelSecondaryKeys.Text = "快捷键设置";
        labelSecondaryKeys.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // ColOneTouchMode2
        // 
        colOneTouchMode2.HeaderText = "单键方式";
        colOneTouchMode2.Name = "ColOneTouchMode2";
        // 
        // ColKeyContactName2
        // 
        colKeyContactName2.HeaderText = "按键名称";
        colKeyContactName2.Name = "ColKeyContactName2";
        // 
        // ColCallType2
        // 
        colCallType2.HeaderText = "序号 ";
        colCallType2.Name = "ColCallType2";
        colCallType2.Width = 80;
        // 
        // CloDisPlayLable2
        // 
        colPresetMessage2.DropDownWidth = 400;
        colPresetMessage2.HeaderText = "预设短信";
        colPresetMessage2.Name = "CloDisPlayLable2";
        colPresetMessage2.Width = 400;
        // 
        // SetOneTouch
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.layoutPanel);
        this.Name = "SetOneTouch";
        this.Size = new Size(905, 654);
        Load += new EventHandler(OneTouchDialControl_Load);
        this.Validated += new EventHandler(OneTouchDialControl_Validated);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)gridPrimary).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridSecondary).EndInit();
        this.ResumeLayout(false);
    }
}

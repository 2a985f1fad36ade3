/*
 * Edits the radio's key-press function table. On Load it fills the captions from the localized
 * string table and builds an option list for each short-press and long-press combo from the radio
 * model's capabilities. It then selects each stored byte from the device's button record. On
 * Validated it packs the selections into a new record and hands it back to the device, which both
 * ends reach through the parent MainForm2. While isInitializing is set, KeypadFunctionValueChanged
 * does nothing. Once it is clear, that handler keeps two paired values tied across each short/long
 * combo pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;

public sealed class KeyButtonSettingsControl : UserControl
{
    /// <summary>
    /// Guard read by KeypadFunctionValueChanged; while true, selection changes caused by binding or
    /// loading are ignored instead of being mirrored onto a partner combo.
    /// </summary>
    private bool isInitializing;
    /// <summary>
    /// Button record read from the device in LoadSettings; SaveSettings builds a fresh record
    /// rather than writing into this one.
    /// </summary>
    private CS_DBT_BUTTON buttonSettings;
    /// <summary>
    /// Capability flags are passed to every BuildExtendedItems call, so LoadSettings must set all
    /// three before BindKeyFunctions runs.
    /// </summary>
    private bool hasBluetooth;
    private bool hasGps;
    private bool isPortable;

    private IContainer components;
    private TableLayoutPanel tblMenuContent;
    private Label lblCaptionKeypadLong;
    private Label lblCaptionKeypadShort;
    private Label lblCaptionOrange;
    private ComboBox cboFunctionOrange;
    private ComboBox cboFunctionOrangeLong;
    private Label lblCaptionF1;
    private ComboBox cboFunctionF1;
    private ComboBox cboFunctionF1Long;
    private Label lblCaptionF2;
    private ComboBox cboFunctionF2;
    private ComboBox cboFunctionF2Long;
    private Label lblFunctionCaption;
    private Label lblCaptionUpArrow;
    private Label lblCaptionDownArrow;
    private Label lblCaptionBackward;
    private Label lblCaptionConfirm;
    private Label lblCaptionDial;
    private Label lblCaptionHandoff;
    private ComboBox cboFunctionUpArrow;
    private ComboBox cboFunctionDownArrow;
    private ComboBox cboFunctionConfirm;
    private ComboBox cboFunctionBackward;
    private ComboBox cboFunctionDial;
    private ComboBox cboFunctionHandoff;
    private ComboBox cboFunctionUpArrowLong;
    private ComboBox cboFunctionDownArrowLong;
    private ComboBox cboFunctionConfirmLong;
    private ComboBox cboFunctionBackwardLong;
    private ComboBox cboFunctionDialLong;
    private ComboBox cboFunctionHandoffLong;
    private ComboBox cboKeysLock;
    private Label lblKeysLock;

    /// <summary>
    /// Used only for SelectComboItem when stored values are applied.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();
    private ContactListBuilder listBuilder = new ContactListBuilder();

    public KeyButtonSettingsControl()
    {
        InitializeComponent();
        // A non-null Tag acts as a one-shot marker. The first LoadSettings sees it, writes the
        // loaded selections straight back to the device and clears it.
        this.Tag = StringLookup.fix(778190920);
    }

    /// <summary>
    /// The order matters: captions and the key-lock list come first, then LoadSettings binds the
    /// function lists and applies the stored values, all with the guard raised.
    /// </summary>
    private void KeyButtonSettingsControl_Load(object sender, EventArgs e)
    {
        isInitializing = true;

        InitializeTextContent();
        LoadSettings();

        isInitializing = false;
    }

    /// <summary>
    /// Returns three items whose values are the same three lookup strings that
    /// KeypadFunctionValueChanged compares against. The first of them is also the value a partner
    /// combo is reset to.
    /// </summary>
    public IList<ListItem> GetKnobLockOptions()
    {
        IList<ListItem> itemList = new List<ListItem>();

        itemList.Add(new ListItem(StringLookup.fix(778195395), ModelCatalog.LocalizedStrings[StringLookup.fix(778210792)]));
        itemList.Add(new ListItem(StringLookup.fix(778195382), ModelCatalog.LocalizedStrings[StringLookup.fix(778210791)]));
        itemList.Add(new ListItem(StringLookup.fix(778195286), ModelCatalog.LocalizedStrings[StringLookup.fix(778210770)]));

        return itemList;
    }

    private void InitializeTextContent()
    {
        lblFunctionCaption.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191288)];
        lblKeysLock.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210761)];

        // DisplayMember and ValueMember are set before DataSource here. cboKeysLock has no
        // SelectedIndexChanged handler, so nothing reacts while the list binds.
        cboKeysLock.DisplayMember = StringLookup.fix(778196268);
        cboKeysLock.ValueMember = StringLookup.fix(778196278);
        cboKeysLock.DataSource = GetKnobLockOptions();

        lblCaptionKeypadShort.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191266)];
        lblCaptionKeypadLong.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191257)];

        lblCaptionOrange.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210756)];
        lblCaptionF1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210739)];
        lblCaptionF2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210734)];
        lblCaptionUpArrow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210725)];
        lblCaptionDownArrow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210704)];
        lblCaptionConfirm.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191608)];
        lblCaptionBackward.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191607)];
        lblCaptionDial.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191586)];
        lblCaptionHandoff.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778191577)];
    }

    /// <summary>
    /// Derives the capability flags, binds every function list, selects the stored values, and on
    /// the first load pushes them back through SaveSettings.
    /// </summary>
    private void LoadSettings()
    {
        // ParentForm must already be a MainForm2 when Load fires; a plain form would throw
        // InvalidCastException on this cast.
        RadioDataStore device = ((MainForm2)this.ParentForm).Device;

        ModelCatalog catalog = new ModelCatalog();
        this.hasBluetooth = catalog.HasBluetoothFunction(device.GetRadioModel(), device.GetRadioModel().HasOptionFunction, device.GetOptionalFeatures());

        // Without the option function, GPS is treated as present. With it, GPS follows the
        // optional-feature flag.
        if (device.GetRadioModel().HasOptionFunction)
        {
            this.hasGps = device.GetOptionalFeatures().GPSFunction;
        }
        else
        {
            this.hasGps = true;
        }

        // Always false here, so every list is built with the non-portable variant.
        this.isPortable = false;

        this.buttonSettings = ((MainForm2)this.ParentForm).Device.GetCsButtons();

        // The key-lock row is hidden, but SaveSettings still reads cboKeysLock, so its stored
        // value round-trips unchanged unless the selection differs.
        this.cboKeysLock.Visible = false;
        this.lblKeysLock.Visible = false;

        // These five captions overwrite what InitializeTextContent set, because this runs later.
        // Each uses a different lookup key: the orange caption gets the key F1 had there, F1 gets
        // the key F2 had, and so on.
        this.lblCaptionOrange.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210739)];
        this.lblCaptionF1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210734)];
        this.lblCaptionF2.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210703)];
        this.lblCaptionUpArrow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210682)];
        this.lblCaptionDownArrow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778210673)];

        // The orange key uses its own categories and F1 through the down arrow use the
        // programmable categories. Confirm, backward, dial and handoff use the panel category for
        // both short and long press, which makes eight panel entries.
        BindKeyFunctions(RadioEnums.KeyFunction.OrangeKeyShortPress, RadioEnums.KeyFunction.OrangeKeyLongPress,
            RadioEnums.KeyFunction.ProgrammableKeyShortPress, RadioEnums.KeyFunction.ProgrammableKeyLongPress,
            RadioEnums.KeyFunction.ProgrammableKeyShortPress, RadioEnums.KeyFunction.ProgrammableKeyLongPress,
            RadioEnums.KeyFunction.ProgrammableKeyShortPress, RadioEnums.KeyFunction.ProgrammableKeyLongPress,
            RadioEnums.KeyFunction.ProgrammableKeyShortPress, RadioEnums.KeyFunction.ProgrammableKeyLongPress,
            RadioEnums.KeyFunction.PanelKey, RadioEnums.KeyFunction.PanelKey,
            RadioEnums.KeyFunction.PanelKey, RadioEnums.KeyFunction.PanelKey,
            RadioEnums.KeyFunction.PanelKey, RadioEnums.KeyFunction.PanelKey,
            RadioEnums.KeyFunction.PanelKey, RadioEnums.KeyFunction.PanelKey);

        // BindKeyFunctions has already cleared isInitializing, so it is set again here to keep the
        // pairing handler from adjusting a partner while the stored values are applied.
        this.isInitializing = true;
        // Values are matched by the byte's decimal text, the same form SaveSettings parses. For
        // example, a stored byte 12 selects the item whose value is "12" and is later parsed back
        // to 12.
        modelCatalog.SelectComboItem(this.cboKeysLock, this.buttonSettings.ucDefKnobLock.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionOrange, this.buttonSettings.ucOrangeKeyShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionOrangeLong, this.buttonSettings.ucOrangeKeyLongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionF1, this.buttonSettings.ucF1ShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionF1Long, this.buttonSettings.ucF1LongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionF2, this.buttonSettings.ucF2ShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionF2Long, this.buttonSettings.ucF2LongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionUpArrow, this.buttonSettings.ucUpArrowKeyShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionUpArrowLong, this.buttonSettings.ucUpArrowKeyLongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionDownArrow, this.buttonSettings.ucDownArrowKeyShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionDownArrowLong, this.buttonSettings.ucDownArrowKeyLongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionConfirm, this.buttonSettings.ucConfirmKeyShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionConfirmLong, this.buttonSettings.ucConfirmKeyLongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionBackward, this.buttonSettings.ucBackwardKeyShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionBackwardLong, this.buttonSettings.ucBackwardKeyLongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionDial, this.buttonSettings.ucDialKeyShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionDialLong, this.buttonSettings.ucDialKeyLongPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionHandoff, this.buttonSettings.ucHandoffKeyShortPress.ToString());
        modelCatalog.SelectComboItem(this.cboFunctionHandoffLong, this.buttonSettings.ucHandoffKeyLongPress.ToString());

        // Tag is non-null only on the first load after construction, because it is cleared right
        // after this save.
        if (this.Tag != null)
        {
            SaveSettings();
            this.Tag = null;
        }
    }

    /// <summary>
    /// Rebinds all eighteen function combos, one BuildExtendedItems call each, using the per-slot
    /// category and the three capability flags. It clears isInitializing on exit, which is why
    /// LoadSettings raises it again afterwards.
    /// </summary>
    private void BindKeyFunctions(RadioEnums.KeyFunction orangeShort, RadioEnums.KeyFunction orangeLong, RadioEnums.KeyFunction f1Short, RadioEnums.KeyFunction f1Long, RadioEnums.KeyFunction f2Short, RadioEnums.KeyFunction f2Long, RadioEnums.KeyFunction upArrowShort, RadioEnums.KeyFunction upArrowLong, RadioEnums.KeyFunction downArrowShort, RadioEnums.KeyFunction downArrowLong, RadioEnums.KeyFunction confirmShort, RadioEnums.KeyFunction confirmLong, RadioEnums.KeyFunction backwardShort, RadioEnums.KeyFunction backwardLong, RadioEnums.KeyFunction dialShort, RadioEnums.KeyFunction dialLong, RadioEnums.KeyFunction handoffShort, RadioEnums.KeyFunction handoffLong)
    {
        // Assigning DataSource raises SelectedIndexChanged, and this flag stops that event from
        // rewriting partner combos mid-bind.
        this.isInitializing = true;
        this.cboFunctionOrange.DataSource = listBuilder.BuildExtendedItems(orangeShort, hasBluetooth, hasGps, isPortable);
        this.cboFunctionOrange.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionOrange.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionOrangeLong.DataSource = listBuilder.BuildExtendedItems(orangeLong, hasBluetooth, hasGps, isPortable);
        this.cboFunctionOrangeLong.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionOrangeLong.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionF1.DataSource = listBuilder.BuildExtendedItems(f1Short, hasBluetooth, hasGps, isPortable);
        this.cboFunctionF1.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionF1.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionF1Long.DataSource = listBuilder.BuildExtendedItems(f1Long, hasBluetooth, hasGps, isPortable);
        this.cboFunctionF1Long.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionF1Long.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionF2.DataSource = listBuilder.BuildExtendedItems(f2Short, hasBluetooth, hasGps, isPortable);
        this.cboFunctionF2.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionF2.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionF2Long.DataSource = listBuilder.BuildExtendedItems(f2Long, hasBluetooth, hasGps, isPortable);
        this.cboFunctionF2Long.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionF2Long.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionUpArrow.DataSource = listBuilder.BuildExtendedItems(upArrowShort, hasBluetooth, hasGps, isPortable);
        this.cboFunctionUpArrow.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionUpArrow.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionUpArrowLong.DataSource = listBuilder.BuildExtendedItems(upArrowLong, hasBluetooth, hasGps, isPortable);
        this.cboFunctionUpArrowLong.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionUpArrowLong.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionDownArrow.DataSource = listBuilder.BuildExtendedItems(downArrowShort, hasBluetooth, hasGps, isPortable);
        this.cboFunctionDownArrow.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionDownArrow.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionDownArrowLong.DataSource = listBuilder.BuildExtendedItems(downArrowLong, hasBluetooth, hasGps, isPortable);
        this.cboFunctionDownArrowLong.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionDownArrowLong.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionConfirm.DataSource = listBuilder.BuildExtendedItems(confirmShort, hasBluetooth, hasGps, isPortable);
        this.cboFunctionConfirm.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionConfirm.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionConfirmLong.DataSource = listBuilder.BuildExtendedItems(confirmLong, hasBluetooth, hasGps, isPortable);
        this.cboFunctionConfirmLong.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionConfirmLong.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionBackward.DataSource = listBuilder.BuildExtendedItems(backwardShort, hasBluetooth, hasGps, isPortable);
        this.cboFunctionBackward.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionBackward.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionBackwardLong.DataSource = listBuilder.BuildExtendedItems(backwardLong, hasBluetooth, hasGps, isPortable);
        this.cboFunctionBackwardLong.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionBackwardLong.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionDial.DataSource = listBuilder.BuildExtendedItems(dialShort, hasBluetooth, hasGps, isPortable);
        this.cboFunctionDial.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionDial.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionDialLong.DataSource = listBuilder.BuildExtendedItems(dialLong, hasBluetooth, hasGps, isPortable);
        this.cboFunctionDialLong.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionDialLong.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionHandoff.DataSource = listBuilder.BuildExtendedItems(handoffShort, hasBluetooth, hasGps, isPortable);
        this.cboFunctionHandoff.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionHandoff.ValueMember = StringLookup.fix(778196278);
        this.cboFunctionHandoffLong.DataSource = listBuilder.BuildExtendedItems(handoffLong, hasBluetooth, hasGps, isPortable);
        this.cboFunctionHandoffLong.DisplayMember = StringLookup.fix(778196268);
        this.cboFunctionHandoffLong.ValueMember = StringLookup.fix(778196278);
        this.isInitializing = false;
    }

    /// <summary>
    /// Reads every combo into a new record and stores it on the device. Each combo must have a
    /// selection: a null SelectedValue throws at its ToString, and a non-numeric value throws in
    /// Int32.Parse.
    /// </summary>
    private void SaveSettings()
    {
        CS_DBT_BUTTON buttonSetting = new CS_DBT_BUTTON();

        // The record is new, so any field not assigned here keeps its default; the reserved byte
        // is set to zero explicitly.
        buttonSetting.ucReserved_2_1 = 0;

        // The parsed int is cast to byte, so in the default unchecked context a value above 255
        // wraps; for example, 300 becomes 44.
        buttonSetting.ucDefKnobLock = (byte)Int32.Parse(cboKeysLock.SelectedValue.ToString());
        buttonSetting.ucOrangeKeyShortPress = (byte)Int32.Parse(cboFunctionOrange.SelectedValue.ToString());
        buttonSetting.ucOrangeKeyLongPress = (byte)Int32.Parse(cboFunctionOrangeLong.SelectedValue.ToString());
        buttonSetting.ucF1ShortPress = (byte)Int32.Parse(cboFunctionF1.SelectedValue.ToString());
        buttonSetting.ucF1LongPress = (byte)Int32.Parse(cboFunctionF1Long.SelectedValue.ToString());
        buttonSetting.ucF2ShortPress = (byte)Int32.Parse(cboFunctionF2.SelectedValue.ToString());
        buttonSetting.ucF2LongPress = (byte)Int32.Parse(cboFunctionF2Long.SelectedValue.ToString());
        buttonSetting.ucUpArrowKeyShortPress = (byte)Int32.Parse(cboFunctionUpArrow.SelectedValue.ToString());
        buttonSetting.ucUpArrowKeyLongPress = (byte)Int32.Parse(cboFunctionUpArrowLong.SelectedValue.ToString());
        buttonSetting.ucDownArrowKeyShortPress = (byte)Int32.Parse(cboFunctionDownArrow.SelectedValue.ToString());
        buttonSetting.ucDownArrowKeyLongPress = (byte)Int32.Parse(cboFunctionDownArrowLong.SelectedValue.ToString());
        buttonSetting.ucConfirmKeyShortPress = (byte)Int32.Parse(cboFunctionConfirm.SelectedValue.ToString());
        buttonSetting.ucConfirmKeyLongPress = (byte)Int32.Parse(cboFunctionConfirmLong.SelectedValue.ToString());
        buttonSetting.ucBackwardKeyShortPress = (byte)Int32.Parse(cboFunctionBackward.SelectedValue.ToString());
        buttonSetting.ucBackwardKeyLongPress = (byte)Int32.Parse(cboFunctionBackwardLong.SelectedValue.ToString());
        buttonSetting.ucDialKeyShortPress = (byte)Int32.Parse(cboFunctionDial.SelectedValue.ToString());
        buttonSetting.ucDialKeyLongPress = (byte)Int32.Parse(cboFunctionDialLong.SelectedValue.ToString());
        buttonSetting.ucHandoffKeyShortPress = (byte)Int32.Parse(cboFunctionHandoff.SelectedValue.ToString());
        // After the last field is filled, the whole record replaces the device's button settings
        // in one SetCsButtons call.
        buttonSetting.ucHandoffKeyLongPress = (byte)Int32.Parse(cboFunctionHandoffLong.SelectedValue.ToString());

        ((MainForm2)this.ParentForm).Device.SetCsButtons(buttonSetting);
    }

    /// <summary>
    /// Saves each time the control passes validation, so the device copy follows the UI whenever
    /// focus leaves the control.
    /// </summary>
    private void KeyButtonSettingsControl_Validated(object sender, EventArgs e)
    {
        SaveSettings();
    }

    /// <summary>
    /// Wired to the table panel's Click, so clicking empty grid space calls Select on the panel.
    /// </summary>
    private void tblMenuContent_Click(object sender, EventArgs e)
    {
        tblMenuContent.Select();
    }

    /// <summary>
    /// Ties two special values across a short/long pair. If the changed combo now holds either of
    /// them, its partner is set to the other one. If it holds anything else and the partner holds
    /// either special value, the partner is reset to the first key-lock option's value.
    /// </summary>
    private void KeypadFunctionValueChanged(object sender, EventArgs e)
    {
        // Skips all work during binding and loading, so stored pairs are applied as they are.
        if (isInitializing)
        {
            return;
        }

        // The cast throws if the sender is not a ComboBox; the null check below only covers a null
        // sender.
        ComboBox item = (ComboBox)sender;

        if (item != null)
        {
            if (item.SelectedValue != null)
            {
                string strSelectedValue = item.SelectedValue.ToString();

                // First branch: the new value is one of the two paired values, and the partner
                // must take the opposite one.
                if (strSelectedValue == StringLookup.fix(778195382) || strSelectedValue == StringLookup.fix(778195286))
                {
                    string name = StringLookup.fix(778195382);
                    if (strSelectedValue == StringLookup.fix(778195382))
                    {
                        name = StringLookup.fix(778195286);
                    }
                    else if (strSelectedValue == StringLookup.fix(778195286))
                    {
                        name = StringLookup.fix(778195382);
                    }

                    // Requires a Name of at least 9 characters, or Substring throws; the else
                    // branch below needs at least 10.
                    string strFirstFourCharacter = item.Name.Substring(item.Name.Length - 9, 9);
                    string strItemName;
                    string strHitOtherItemName;

                    // Picks how many characters to strip and which suffix to add. For a
                    // 20-character Name, the first branch keeps 11 characters and the second keeps
                    // 10 before appending its suffix.
                    if (strFirstFourCharacter.Contains(StringLookup.fix(778210668)))
                    {
                        strItemName = item.Name.Substring(0, item.Name.Length - 9);
                        strHitOtherItemName = strItemName + StringLookup.fix(778210651);
                    }
                    else
                    {
                        strItemName = item.Name.Substring(0, item.Name.Length - 10);
                        strHitOtherItemName = strItemName + StringLookup.fix(778210632);
                    }

                    // The derived partner must exist inside tblMenuContent; GetControl returns
                    // null otherwise and the next line would throw.
                    ComboBox cbo = GetControl(strHitOtherItemName);
                    // Setting the partner's value raises its own SelectedIndexChanged, so the
                    // handler runs again for the partner. That pass assigns the original combo the
                    // value it already holds, so no further change follows.
                    cbo.SelectedValue = name;
                }
                else if (strSelectedValue != StringLookup.fix(778195382) && strSelectedValue != StringLookup.fix(778195286))
                {
                    // Second branch: the new value is neither paired value, so a partner still
                    // holding one of them is cleared back to the default.
                    string strFirstFourCharacter = item.Name.Substring(item.Name.Length - 9, 9);
                    string strItemName;
                    string strHitOtherItemName;

                    if (strFirstFourCharacter.Contains(StringLookup.fix(778210668)))
                    {
                        strItemName = item.Name.Substring(0, item.Name.Length - 9);
                        strHitOtherItemName = strItemName + StringLookup.fix(778210651);
                    }
                    else
                    {
                        strItemName = item.Name.Substring(0, item.Name.Length - 10);
                        strHitOtherItemName = strItemName + StringLookup.fix(778210632);
                    }

                    ComboBox cbo = GetControl(strHitOtherItemName);

                    // Requires the partner to have a selection, since its SelectedValue is
                    // converted to text without a null check.
                    if (cbo.SelectedValue.ToString() == StringLookup.fix(778195382) || cbo.SelectedValue.ToString() == StringLookup.fix(778195286))
                    {
                        // The reset re-enters this handler for the partner. The partner now holds
                        // neither paired value and the original does not either, so nothing else
                        // changes.
                        cbo.SelectedValue = StringLookup.fix(778195395);
                    }
                }
            }
        }

        return;
    }

    /// <summary>
    /// Finds a control by Name anywhere under tblMenuContent, searching nested children, and
    /// returns the first match. The result is null when there is no match, and the cast throws if
    /// the first match is not a ComboBox.
    /// </summary>
    private ComboBox GetControl(string controlName)
    {
        Control[] result = this.tblMenuContent.Controls.Find(controlName, true);
        if (result.Length > 0)
        {
            return (ComboBox)result[0];
        }

        return null;
    }

    /// <summary>
    /// Disposes the designer container only when disposing from code, then lets the base class
    /// release the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a 7-column, 22-row grid. The title spans all columns, the key-lock pair sits on row
    /// 6, the short/long headers on row 8, and the nine keys on rows 9 to 17. Captions go in column
    /// 2, short-press combos in column 3 and long-press combos in column 4. All eighteen function
    /// combos are drop-down lists wired to KeypadFunctionValueChanged, while cboKeysLock is not.
    /// The Names assigned here are what the partner lookup relies on.
    /// </summary>
    private void InitializeComponent()
    {
        this.tblMenuContent = new TableLayoutPanel();
        this.lblFunctionCaption = new Label();
        this.lblCaptionDownArrow = new Label();
        this.lblCaptionBackward = new Label();
        this.lblCaptionConfirm = new Label();
        this.lblCaptionDial = new Label();
        this.lblCaptionHandoff = new Label();
        this.cboFunctionDownArrow = new ComboBox();
        this.cboFunctionConfirm = new ComboBox();
        this.cboFunctionBackward = new ComboBox();
        this.cboFunctionDial = new ComboBox();
        this.cboFunctionHandoff = new ComboBox();
        this.lblCaptionKeypadShort = new Label();
        this.lblCaptionKeypadLong = new Label();
        this.lblCaptionOrange = new Label();
        this.cboFunctionOrange = new ComboBox();
        this.cboFunctionOrangeLong = new ComboBox();
        this.lblCaptionF1 = new Label();
        this.cboFunctionF1 = new ComboBox();
        this.cboFunctionF1Long = new ComboBox();
        this.lblCaptionF2 = new Label();
        this.cboFunctionF2 = new ComboBox();
        this.cboFunctionF2Long = new ComboBox();
        this.lblCaptionUpArrow = new Label();
        this.cboFunctionUpArrow = new ComboBox();
        this.cboFunctionUpArrowLong = new ComboBox();
        this.cboFunctionDownArrowLong = new ComboBox();
        this.cboFunctionConfirmLong = new ComboBox();
        this.cboFunctionBackwardLong = new ComboBox();
        this.cboFunctionDialLong = new ComboBox();
        this.cboFunctionHandoffLong = new ComboBox();
        this.lblKeysLock = new Label();
        this.cboKeysLock = new ComboBox();
        this.tblMenuContent.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblMenuContent
        // 
        this.tblMenuContent.ColumnCount = 7;
        this.tblMenuContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tblMenuContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.83106F));
        this.tblMenuContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.83472F));
        this.tblMenuContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.83152F));
        this.tblMenuContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.83152F));
        this.tblMenuContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.67118F));
        this.tblMenuContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
        this.tblMenuContent.Controls.Add(this.lblFunctionCaption, 0, 0);
        this.tblMenuContent.Controls.Add(this.lblCaptionDownArrow, 2, 13);
        this.tblMenuContent.Controls.Add(this.lblCaptionBackward, 2, 15);
        this.tblMenuContent.Controls.Add(this.lblCaptionConfirm, 2, 14);
        this.tblMenuContent.Controls.Add(this.lblCaptionDial, 2, 16);
        this.tblMenuContent.Controls.Add(this.lblCaptionHandoff, 2, 17);
        this.tblMenuContent.Controls.Add(this.cboFunctionDownArrow, 3, 13);
        this.tblMenuContent.Controls.Add(this.cboFunctionConfirm, 3, 14);
        this.tblMenuContent.Controls.Add(this.cboFunctionBackward, 3, 15);
        this.tblMenuContent.Controls.Add(this.cboFunctionDial, 3, 16);
        this.tblMenuContent.Controls.Add(this.cboFunctionHandoff, 3, 17);
        this.tblMenuContent.Controls.Add(this.lblCaptionKeypadShort, 3, 8);
        this.tblMenuContent.Controls.Add(this.lblCaptionKeypadLong, 4, 8);
        this.tblMenuContent.Controls.Add(this.lblCaptionOrange, 2, 9);
        this.tblMenuContent.Controls.Add(this.cboFunctionOrange, 3, 9);
        this.tblMenuContent.Controls.Add(this.cboFunctionOrangeLong, 4, 9);
        this.tblMenuContent.Controls.Add(this.lblCaptionF1, 2, 10);
        this.tblMenuContent.Controls.Add(this.cboFunctionF1, 3, 10);
        this.tblMenuContent.Controls.Add(this.cboFunctionF1Long, 4, 10);
        this.tblMenuContent.Controls.Add(this.lblCaptionF2, 2, 11);
        this.tblMenuContent.Controls.Add(this.cboFunctionF2, 3, 11);
        this.tblMenuContent.Controls.Add(this.cboFunctionF2Long, 4, 11);
        this.tblMenuContent.Controls.Add(this.lblCaptionUpArrow, 2, 12);
        this.tblMenuContent.Controls.Add(this.cboFunctionUpArrow, 3, 12);
        this.tblMenuContent.Controls.Add(this.cboFunctionUpArrowLong, 4, 12);
        this.tblMenuContent.Controls.Add(this.cboFunctionDownArrowLong, 4, 13);
        this.tblMenuContent.Controls.Add(this.cboFunctionConfirmLong, 4, 14);
        this.tblMenuContent.Controls.Add(this.cboFunctionBackwardLong, 4, 15);
        this.tblMenuContent.Controls.Add(this.cboFunctionDialLong, 4, 16);
        this.tblMenuContent.Controls.Add(this.cboFunctionHandoffLong, 4, 17);
        this.tblMenuContent.Controls.Add(this.cboKeysLock, 4, 6);
        this.tblMenuContent.Controls.Add(this.lblKeysLock, 2, 6);
        this.tblMenuContent.Dock = DockStyle.Fill;
        this.tblMenuContent.Location = new Point(0, 0);
        this.tblMenuContent.Name = StringLookup.fix(778191740);
        this.tblMenuContent.RowCount = 22;
        this.tblMenuContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        this.tblMenuContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tblMenuContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tblMenuContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tblMenuContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 240F));
        this.tblMenuContent.RowStyles.Add(new RowStyle());
        this.tblMenuContent.Size = new Size(905, 772);
        this.tblMenuContent.TabIndex = 0;
        this.tblMenuContent.Click += new EventHandler(this.tblMenuContent_Click);
        // 
        // lblFunctionCaption
        // 
        this.lblFunctionCaption.AutoSize = true;
        this.lblFunctionCaption.BackColor = SystemColors.ActiveBorder;
        this.tblMenuContent.SetColumnSpan(this.lblFunctionCaption, 7);
        this.lblFunctionCaption.Dock = DockStyle.Fill;
        this.lblFunctionCaption.Font = new Font(StringLookup.fix(778196146), 15.75F, FontStyle.Bold);
        this.lblFunctionCaption.Location = new Point(0, 0);
        this.lblFunctionCaption.Margin = new Padding(0);
        this.lblFunctionCaption.Name = StringLookup.fix(778191668);
        this.lblFunctionCaption.Size = new Size(905, 25);
        this.lblFunctionCaption.TabIndex = 58;
        this.lblFunctionCaption.Text = StringLookup.fix(778191634);
        this.lblFunctionCaption.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblCaptionDownArrow
        // 
        this.lblCaptionDownArrow.Anchor = AnchorStyles.Right;
        this.lblCaptionDownArrow.AutoSize = true;
        this.lblCaptionDownArrow.Location = new Point(233, 222);
        this.lblCaptionDownArrow.Name = StringLookup.fix(778210616);
        this.lblCaptionDownArrow.Size = new Size(65, 12);
        this.lblCaptionDownArrow.TabIndex = 62;
        this.lblCaptionDownArrow.Text = StringLookup.fix(778210586);
        // 
        // lblCaptionBackward
        // 
        this.lblCaptionBackward.Anchor = AnchorStyles.Right;
        this.lblCaptionBackward.AutoSize = true;
        this.lblCaptionBackward.Location = new Point(245, 274);
        this.lblCaptionBackward.Name = StringLookup.fix(778205390);
        this.lblCaptionBackward.Size = new Size(53, 12);
        this.lblCaptionBackward.TabIndex = 61;
        this.lblCaptionBackward.Text = StringLookup.fix(778210571);
        // 
        // lblCaptionConfirm
        // 
        this.lblCaptionConfirm.Anchor = AnchorStyles.Right;
        this.lblCaptionConfirm.AutoSize = true;
        this.lblCaptionConfirm.Location = new Point(245, 248);
        this.lblCaptionConfirm.Name = StringLookup.fix(778206729);
        this.lblCaptionConfirm.Size = new Size(53, 12);
        this.lblCaptionConfirm.TabIndex = 63;
        this.lblCaptionConfirm.Text = StringLookup.fix(778211066);
        // 
        // lblCaptionDial
        // 
        this.lblCaptionDial.Anchor = AnchorStyles.Right;
        this.lblCaptionDial.AutoSize = true;
        this.lblCaptionDial.Location = new Point(245, 300);
        this.lblCaptionDial.Name = StringLookup.fix(778211061);
        this.lblCaptionDial.Size = new Size(53, 12);
        this.lblCaptionDial.TabIndex = 64;
        this.lblCaptionDial.Text = StringLookup.fix(778211026);
        // 
        // lblCaptionHandoff
        // 
        this.lblCaptionHandoff.Anchor = AnchorStyles.Right;
        this.lblCaptionHandoff.AutoSize = true;
        this.lblCaptionHandoff.Location = new Point(245, 326);
        this.lblCaptionHandoff.Name = StringLookup.fix(778211021);
        this.lblCaptionHandoff.Size = new Size(53, 12);
        this.lblCaptionHandoff.TabIndex = 65;
        this.lblCaptionHandoff.Text = StringLookup.fix(778210985);
        // 
        // cboFunctionDownArrow
        // 
        this.cboFunctionDownArrow.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionDownArrow.FormattingEnabled = true;
        this.cboFunctionDownArrow.Location = new Point(306, 218);
        this.cboFunctionDownArrow.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionDownArrow.Name = StringLookup.fix(778210968);
        this.cboFunctionDownArrow.Size = new Size(167, 20);
        this.cboFunctionDownArrow.TabIndex = 67;
        this.cboFunctionDownArrow.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionConfirm
        // 
        this.cboFunctionConfirm.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionConfirm.FormattingEnabled = true;
        this.cboFunctionConfirm.Location = new Point(306, 244);
        this.cboFunctionConfirm.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionConfirm.Name = StringLookup.fix(778210943);
        this.cboFunctionConfirm.Size = new Size(167, 20);
        this.cboFunctionConfirm.TabIndex = 68;
        this.cboFunctionConfirm.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionBackward
        // 
        this.cboFunctionBackward.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionBackward.FormattingEnabled = true;
        this.cboFunctionBackward.Location = new Point(306, 270);
        this.cboFunctionBackward.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionBackward.Name = StringLookup.fix(778210908);
        this.cboFunctionBackward.Size = new Size(167, 20);
        this.cboFunctionBackward.TabIndex = 69;
        this.cboFunctionBackward.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionDial
        // 
        this.cboFunctionDial.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionDial.FormattingEnabled = true;
        this.cboFunctionDial.Location = new Point(306, 296);
        this.cboFunctionDial.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionDial.Name = StringLookup.fix(778210866);
        this.cboFunctionDial.Size = new Size(167, 20);
        this.cboFunctionDial.TabIndex = 70;
        this.cboFunctionDial.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionHandoff
        // 
        this.cboFunctionHandoff.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionHandoff.FormattingEnabled = true;
        this.cboFunctionHandoff.Location = new Point(306, 322);
        this.cboFunctionHandoff.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionHandoff.Name = StringLookup.fix(778210844);
        this.cboFunctionHandoff.Size = new Size(167, 20);
        this.cboFunctionHandoff.TabIndex = 71;
        this.cboFunctionHandoff.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // lblCaptionKeypadShort
        // 
        this.lblCaptionKeypadShort.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.lblCaptionKeypadShort.AutoSize = true;
        this.lblCaptionKeypadShort.Font = new Font(StringLookup.fix(778196146), 12F, FontStyle.Bold);
        this.lblCaptionKeypadShort.Location = new Point(367, 91);
        this.lblCaptionKeypadShort.Name = StringLookup.fix(778206250);
        this.lblCaptionKeypadShort.Size = new Size(42, 20);
        this.lblCaptionKeypadShort.TabIndex = 2;
        this.lblCaptionKeypadShort.Text = StringLookup.fix(778206234);
        // 
        // lblCaptionKeypadLong
        // 
        this.lblCaptionKeypadLong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.lblCaptionKeypadLong.AutoSize = true;
        this.lblCaptionKeypadLong.Font = new Font(StringLookup.fix(778196146), 12F, FontStyle.Bold);
        this.lblCaptionKeypadLong.Location = new Point(542, 91);
        this.lblCaptionKeypadLong.Name = StringLookup.fix(778206225);
        this.lblCaptionKeypadLong.Size = new Size(42, 20);
        this.lblCaptionKeypadLong.TabIndex = 3;
        this.lblCaptionKeypadLong.Text = StringLookup.fix(778206208);
        // 
        // lblCaptionOrange
        // 
        this.lblCaptionOrange.Anchor = AnchorStyles.Right;
        this.lblCaptionOrange.AutoSize = true;
        this.lblCaptionOrange.Location = new Point(245, 118);
        this.lblCaptionOrange.Name = StringLookup.fix(778211325);
        this.lblCaptionOrange.Size = new Size(53, 12);
        this.lblCaptionOrange.TabIndex = 4;
        this.lblCaptionOrange.Text = StringLookup.fix(778211303);
        // 
        // cboFunctionOrange
        // 
        this.cboFunctionOrange.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionOrange.FormattingEnabled = true;
        this.cboFunctionOrange.Location = new Point(306, 114);
        this.cboFunctionOrange.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionOrange.Name = StringLookup.fix(778211286);
        this.cboFunctionOrange.Size = new Size(167, 20);
        this.cboFunctionOrange.TabIndex = 5;
        this.cboFunctionOrange.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionOrangeLong
        // 
        this.cboFunctionOrangeLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionOrangeLong.FormattingEnabled = true;
        this.cboFunctionOrangeLong.Location = new Point(481, 114);
        this.cboFunctionOrangeLong.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionOrangeLong.Name = StringLookup.fix(778211254);
        this.cboFunctionOrangeLong.Size = new Size(167, 20);
        this.cboFunctionOrangeLong.TabIndex = 6;
        this.cboFunctionOrangeLong.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // lblCaptionF1
        // 
        this.lblCaptionF1.Anchor = AnchorStyles.Right;
        this.lblCaptionF1.AutoSize = true;
        this.lblCaptionF1.Location = new Point(251, 144);
        this.lblCaptionF1.Name = StringLookup.fix(778206719);
        this.lblCaptionF1.Size = new Size(47, 12);
        this.lblCaptionF1.TabIndex = 7;
        this.lblCaptionF1.Text = StringLookup.fix(778206702);
        // 
        // cboFunctionF1
        // 
        this.cboFunctionF1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionF1.FormattingEnabled = true;
        this.cboFunctionF1.Location = new Point(306, 140);
        this.cboFunctionF1.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionF1.Name = StringLookup.fix(778206681);
        this.cboFunctionF1.Size = new Size(167, 20);
        this.cboFunctionF1.TabIndex = 8;
        this.cboFunctionF1.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionF1Long
        // 
        this.cboFunctionF1Long.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionF1Long.FormattingEnabled = true;
        this.cboFunctionF1Long.Location = new Point(481, 140);
        this.cboFunctionF1Long.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionF1Long.Name = StringLookup.fix(778206662);
        this.cboFunctionF1Long.Size = new Size(167, 20);
        this.cboFunctionF1Long.TabIndex = 9;
        this.cboFunctionF1Long.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // lblCaptionF2
        // 
        this.lblCaptionF2.Anchor = AnchorStyles.Right;
        this.lblCaptionF2.AutoSize = true;
        this.lblCaptionF2.Location = new Point(251, 170);
        this.lblCaptionF2.Name = StringLookup.fix(778206638);
        this.lblCaptionF2.Size = new Size(47, 12);
        this.lblCaptionF2.TabIndex = 10;
        this.lblCaptionF2.Text = StringLookup.fix(778206617);
        // 
        // cboFunctionF2
        // 
        this.cboFunctionF2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionF2.FormattingEnabled = true;
        this.cboFunctionF2.Location = new Point(306, 166);
        this.cboFunctionF2.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionF2.Name = StringLookup.fix(778206971);
        this.cboFunctionF2.Size = new Size(167, 20);
        this.cboFunctionF2.TabIndex = 72;
        this.cboFunctionF2.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionF2Long
        // 
        this.cboFunctionF2Long.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionF2Long.FormattingEnabled = true;
        this.cboFunctionF2Long.Location = new Point(481, 166);
        this.cboFunctionF2Long.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionF2Long.Name = StringLookup.fix(778206600);
        this.cboFunctionF2Long.Size = new Size(167, 20);
        this.cboFunctionF2Long.TabIndex = 12;
        this.cboFunctionF2Long.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // lblCaptionUpArrow
        // 
        this.lblCaptionUpArrow.Anchor = AnchorStyles.Right;
        this.lblCaptionUpArrow.AutoSize = true;
        this.lblCaptionUpArrow.Location = new Point(233, 196);
        this.lblCaptionUpArrow.Name = StringLookup.fix(778211217);
        this.lblCaptionUpArrow.Size = new Size(65, 12);
        this.lblCaptionUpArrow.TabIndex = 60;
        this.lblCaptionUpArrow.Text = StringLookup.fix(778211197);
        // 
        // cboFunctionUpArrow
        // 
        this.cboFunctionUpArrow.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionUpArrow.FormattingEnabled = true;
        this.cboFunctionUpArrow.Location = new Point(306, 192);
        this.cboFunctionUpArrow.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionUpArrow.Name = StringLookup.fix(778211170);
        this.cboFunctionUpArrow.Size = new Size(167, 20);
        this.cboFunctionUpArrow.TabIndex = 66;
        this.cboFunctionUpArrow.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionUpArrowLong
        // 
        this.cboFunctionUpArrowLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionUpArrowLong.FormattingEnabled = true;
        this.cboFunctionUpArrowLong.Location = new Point(481, 192);
        this.cboFunctionUpArrowLong.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionUpArrowLong.Name = StringLookup.fix(778211139);
        this.cboFunctionUpArrowLong.Size = new Size(167, 20);
        this.cboFunctionUpArrowLong.TabIndex = 72;
        this.cboFunctionUpArrowLong.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionDownArrowLong
        // 
        this.cboFunctionDownArrowLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionDownArrowLong.FormattingEnabled = true;
        this.cboFunctionDownArrowLong.Location = new Point(481, 218);
        this.cboFunctionDownArrowLong.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionDownArrowLong.Name = StringLookup.fix(778211107);
        this.cboFunctionDownArrowLong.Size = new Size(167, 20);
        this.cboFunctionDownArrowLong.TabIndex = 73;
        this.cboFunctionDownArrowLong.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionConfirmLong
        // 
        this.cboFunctionConfirmLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionConfirmLong.FormattingEnabled = true;
        this.cboFunctionConfirmLong.Location = new Point(481, 244);
        this.cboFunctionConfirmLong.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionConfirmLong.Name = StringLookup.fix(778211073);
        this.cboFunctionConfirmLong.Size = new Size(167, 20);
        this.cboFunctionConfirmLong.TabIndex = 74;
        this.cboFunctionConfirmLong.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionBackwardLong
        // 
        this.cboFunctionBackwardLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionBackwardLong.FormattingEnabled = true;
        this.cboFunctionBackwardLong.Location = new Point(481, 270);
        this.cboFunctionBackwardLong.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionBackwardLong.Name = StringLookup.fix(778209505);
        this.cboFunctionBackwardLong.Size = new Size(167, 20);
        this.cboFunctionBackwardLong.TabIndex = 75;
        this.cboFunctionBackwardLong.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionDialLong
        // 
        this.cboFunctionDialLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionDialLong.FormattingEnabled = true;
        this.cboFunctionDialLong.Location = new Point(481, 296);
        this.cboFunctionDialLong.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionDialLong.Name = StringLookup.fix(778209478);
        this.cboFunctionDialLong.Size = new Size(167, 20);
        this.cboFunctionDialLong.TabIndex = 76;
        this.cboFunctionDialLong.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // cboFunctionHandoffLong
        // 
        this.cboFunctionHandoffLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboFunctionHandoffLong.FormattingEnabled = true;
        this.cboFunctionHandoffLong.Location = new Point(481, 322);
        this.cboFunctionHandoffLong.Margin = new Padding(5, 3, 3, 3);
        this.cboFunctionHandoffLong.Name = StringLookup.fix(778209443);
        this.cboFunctionHandoffLong.Size = new Size(167, 20);
        this.cboFunctionHandoffLong.TabIndex = 77;
        this.cboFunctionHandoffLong.SelectedIndexChanged += new EventHandler(this.KeypadFunctionValueChanged);
        // 
        // lblKeysLock
        // 
        this.lblKeysLock.Anchor = AnchorStyles.Right;
        this.lblKeysLock.AutoSize = true;
        this.tblMenuContent.SetColumnSpan(this.lblKeysLock, 2);
        this.lblKeysLock.Location = new Point(396, 52);
        this.lblKeysLock.Name = StringLookup.fix(778209411);
        this.lblKeysLock.Size = new Size(77, 12);
        this.lblKeysLock.TabIndex = 80;
        this.lblKeysLock.Text = StringLookup.fix(778209391);
        // 
        // cboKeysLock
        // 
        this.cboKeysLock.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboKeysLock.FormattingEnabled = true;
        this.cboKeysLock.Location = new Point(481, 48);
        this.cboKeysLock.Margin = new Padding(5, 3, 3, 3);
        this.cboKeysLock.Name = StringLookup.fix(778209362);
        this.cboKeysLock.Size = new Size(167, 20);
        this.cboKeysLock.TabIndex = 81;
        // 
        // KeyButtonSettingsControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tblMenuContent);
        this.Name = StringLookup.fix(778209342);
        this.Size = new Size(905, 772);
        this.Load += new EventHandler(this.KeyButtonSettingsControl_Load);
        this.Validated += new EventHandler(this.KeyButtonSettingsControl_Validated);
        this.tblMenuContent.ResumeLayout(false);
        this.tblMenuContent.PerformLayout();
        this.ResumeLayout(false);
    }
}

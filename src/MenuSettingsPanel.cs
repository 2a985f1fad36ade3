/*
 * Mirrors a DBT_MENU record, which sets what a radio's menu shows, in two columns of section,
 * parent and child check boxes. The constructor takes the record and decides whether GPS and
 * Bluetooth rows appear. On Load, captions are applied and LoadMenu copies the record into the
 * boxes; while the loading flag is set, parent handlers read child values from the record instead
 * of cascading. After that, checking or clearing a parent sets its listed children to match, and
 * clearing the last checked child clears the parent. SaveMenu copies the boxes back and passes the
 * record to the device of the hosting MainForm2, which must be the ParentForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX.IO;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

public sealed class MenuSettingsPanel : UserControl
{
    private Model model;
    /// <summary>
    /// True while LoadMenu fills the boxes. Parent handlers then take child values from the record
    /// instead of forcing them to the parent's state. Child handlers and the empty-group checks
    /// return at once, so a half-loaded group is not collapsed.
    /// </summary>
    private bool loading;
    /// <summary>
    /// Set once in the constructor. Controls whether the GPS rows are visible, and whether the GPS
    /// box counts when CheckAccessoryGroupEmpty decides that the accessory group is empty.
    /// </summary>
    private bool gpsSupported;
    /// <summary>
    /// Set once in the constructor. Controls whether the Bluetooth rows and the Bluetooth info box
    /// are visible, and whether those boxes count in the accessory and device-info emptiness
    /// checks.
    /// </summary>
    private bool bluetoothSupported;
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel mainLayout;
    private Label titleLabel;
    private CheckBox settingCheckBox;
    private TableLayoutPanel leftLayout;
    private Label settingHeaderLabel;
    private TableLayoutPanel rightLayout;
    private Label accessoryHeaderLabel;
    private CheckBox deviceSetCheckBox;
    private CheckBox languageSetCheckBox;
    private CheckBox ledCheckBox;
    private CheckBox backlightCheckBox;
    private CheckBox toneAlertCheckBox;
    private CheckBox keypadLockCheckBox;
    private CheckBox reservedDeviceCheckBox;
    private CheckBox covertCheckBox;
    private CheckBox workAloneCheckBox;
    private CheckBox powerOnPasswordCheckBox;
    private CheckBox powerOnUiCheckBox;
    private CheckBox accessoryCheckBox;
    private Label gpsHeaderLabel;
    private CheckBox gpsCheckBox;
    private CheckBox gpsSwitchCheckBox;
    private CheckBox gpsLocationCheckBox;
    private CheckBox timeZoneCheckBox;
    private Label groupContactHeaderLabel;
    private CheckBox groupContactCheckBox;
    private CheckBox groupContactAddCheckBox;
    private Label contactHeaderLabel;
    private CheckBox contactCheckBox;
    private CheckBox contactAddCheckBox;
    private CheckBox extraContactAddCheckBox;
    private CheckBox powerLevelCheckBox;
    private CheckBox talkaroundCheckBox;
    private CheckBox squelchLevelCheckBox;
    private CheckBox voxCheckBox;
    private CheckBox upendCheckBox;
    private Label channelSetHeaderLabel;
    private CheckBox channelSetCheckBox;
    private CheckBox channelNameCheckBox;
    private CheckBox totCheckBox;
    private CheckBox sendFreqCheckBox;
    private CheckBox recvFreqCheckBox;
    private CheckBox subaudioFreqCheckBox;
    private CheckBox colorCodeCheckBox;
    private CheckBox repeaterSlotCheckBox;
    private CheckBox txContactCheckBox;
    private CheckBox rxGroupListCheckBox;
    private CheckBox subaudioCheckBox;
    private Label encryptHeaderLabel;
    private CheckBox encryptCheckBox;
    private CheckBox encryptSwitchCheckBox;
    private CheckBox encryptNewCheckBox;
    private CheckBox encryptKeyListCheckBox;
    private Label deviceInfoHeaderLabel;
    private CheckBox deviceInfoCheckBox;
    private CheckBox localIdCheckBox;
    private CheckBox localNameCheckBox;
    private CheckBox hwVersionCheckBox;
    private CheckBox cpVersionCheckBox;
    private CheckBox batteryRemainCheckBox;
    private CheckBox uiVersionCheckBox;
    private Label zoneHeaderLabel;
    private CheckBox zoneCheckBox;
    private Label scanHeaderLabel;
    private CheckBox scanCheckBox;
    private CheckBox scanSwitchCheckBox;
    private CheckBox scanEditCheckBox;
    private Label roamHeaderLabel;
    private CheckBox roamCheckBox;
    private CheckBox siteLockCheckBox;
    private CheckBox manualSiteRoamCheckBox;
    private CheckBox callLogCheckBox;
    private CheckBox callLogOutgoingCheckBox;
    private CheckBox callLogAnsweredCheckBox;
    private CheckBox callLogMissedCheckBox;
    private Label callLogHeaderLabel;
    private Label contactListHeaderLabel;
    private CheckBox contactListCheckBox;
    private CheckBox privateContactCheckBox;
    private CheckBox groupCallContactCheckBox;
    private CheckBox allContactCheckBox;
    private CheckBox contactViewCheckBox;
    private CheckBox contactEditCheckBox;
    private CheckBox contactDeleteCheckBox;
    private Label manualDialHeaderLabel;
    private CheckBox manualDialCheckBox;
    private CheckBox privateDialCheckBox;
    private CheckBox groupDialCheckBox;
    private Label controlServiceHeaderLabel;
    private CheckBox controlServiceCheckBox;
    private CheckBox deviceCheckCheckBox;
    private CheckBox callAlertCheckBox;
    private CheckBox remoteMonitorCheckBox;
    private CheckBox remoteKillCheckBox;
    private CheckBox remoteActivateCheckBox;
    private Label smsHeaderLabel;
    private CheckBox smsCheckBox;
    private CheckBox presetSmsCheckBox;
    private CheckBox newSmsCheckBox;
    private CheckBox inboxSmsCheckBox;
    private CheckBox outboxSmsCheckBox;
    private CheckBox draftsSmsCheckBox;
    private CheckBox monitorCheckBox;
    private CheckBox emergencyAlarmCheckBox;
    private CheckBox rssiCheckBox;
    private CheckBox modeSelectCheckBox;
    private CheckBox setLocalTimeCheckBox;
    private CheckBox localTimeCheckBox;
    private CheckBox extraLedCheckBox;
    private Label bluetoothHeaderLabel;
    private CheckBox bluetoothCheckBox;
    private CheckBox bluetoothModeCheckBox;
    private CheckBox bluetoothConnectCheckBox;
    private CheckBox backToBackCheckBox;
    private CheckBox bluetoothInfoCheckBox;
    private CheckBox logoutCheckBox;
    private Label bluetoothMicHeaderLabel;
    private CheckBox bluetoothMicCheckBox;
    private CheckBox bluetoothMicDigitalCheckBox;
    private CheckBox bluetoothMicAnalogCheckBox;
    private CheckBox bluetoothMicDigitalSpeakerCheckBox;
    private CheckBox bluetoothMicAnalogSpeakerCheckBox;
    /// <summary>
    /// The record being edited. LoadMenu replaces it, parent handlers read child values from it
    /// during loading, and SaveMenu writes every box back into it before handing it to the device.
    /// </summary>
    private DBT_MENU menu;
    /// <summary>
    /// Instance used only for DecodeAsciiStringSafe on the power-on password; all captions come
    /// from the static ModelCatalog.LocalizedStrings table instead.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();

    public MenuSettingsPanel(RadioDataStore dataStore, DBT_MENU menu, Model model)
    {
        this.menu = menu;
        this.model = model;
        // If the model has an option function, GPS and Bluetooth support come from the data
        // store's optional features. Otherwise both are treated as supported, so every GPS and
        // Bluetooth row stays visible.
        if (model.HasOptionFunction)
        {
            gpsSupported = dataStore.GetOptionalFeatures().GPSFunction;
            bluetoothSupported = dataStore.GetOptionalFeatures().BluetoothFunction;
        }
        else
        {
            gpsSupported = true;
            bluetoothSupported = true;
        }
        InitializeComponent();
        // A non-null Tag acts as a one-shot marker. LoadMenu sees it at the end of the first load,
        // saves once so the device gets the state the boxes settled on, and then sets Tag to null
        // so later loads do not save.
        this.Tag = "~x ()";
    }

    private void MenuSettingsPanel_Load(object sender, EventArgs e)
    {
        // ApplyTexts disables every child box, and LoadMenu's handlers then re-enable the children
        // of checked parents. Running them in the other order would leave every child disabled.
        ApplyTexts();
        loading = true;
        LoadMenu(this.menu);
    }

    /// <summary>
    /// Sets each caption by looking up an English key in the localization table, and disables every
    /// child box. A box becomes enabled again only when LoadMenu or a later click runs its parent's
    /// handler with the parent checked. Parent boxes such as Setting, Zone, Scan, Accessory,
    /// Contact, SMS and Call Log are left enabled.
    /// </summary>
    private void ApplyTexts()
    {
        this.titleLabel.Text = ModelCatalog.LocalizedStrings["***ZENDETIA421 All Option***"];
        this.settingCheckBox.Text = ModelCatalog.LocalizedStrings["Setting"];
        modeSelectCheckBox.Text = ModelCatalog.LocalizedStrings["Bluetooth"];
        this.settingHeaderLabel.Text = ModelCatalog.LocalizedStrings["Setting"];
        this.deviceSetCheckBox.Text = ModelCatalog.LocalizedStrings["Device Set"];
        this.languageSetCheckBox.Text = ModelCatalog.LocalizedStrings["Language Set"];
        extraLedCheckBox.Text = ModelCatalog.LocalizedStrings["LED"];
        this.ledCheckBox.Text = ModelCatalog.LocalizedStrings["LED"];
        this.backlightCheckBox.Text = ModelCatalog.LocalizedStrings["Backlight Control"];
        this.toneAlertCheckBox.Text = ModelCatalog.LocalizedStrings["Tone Alert"];
        this.keypadLockCheckBox.Text = ModelCatalog.LocalizedStrings["Keypad Lock"];
        voxCheckBox.Text = ModelCatalog.LocalizedStrings["Vox Function"];
        reservedDeviceCheckBox.Text = ModelCatalog.LocalizedStrings["Upend"];
        upendCheckBox.Text = ModelCatalog.LocalizedStrings["Covert"];
        covertCheckBox.Text = ModelCatalog.LocalizedStrings["Work Alone"];
        workAloneCheckBox.Text = ModelCatalog.LocalizedStrings["Power on Password"];
        powerOnPasswordCheckBox.Text = ModelCatalog.LocalizedStrings["Power on UI"];
        powerOnUiCheckBox.Text = ModelCatalog.LocalizedStrings["Monitor"];
        monitorCheckBox.Text = ModelCatalog.LocalizedStrings["Time Zone"];
        setLocalTimeCheckBox.Text = ModelCatalog.LocalizedStrings["Set Local Time"];
        timeZoneCheckBox.Text = ModelCatalog.LocalizedStrings["Back To Back"];
        backToBackCheckBox.Text = ModelCatalog.LocalizedStrings["Equipment Info"];
        logoutCheckBox.Text = ModelCatalog.LocalizedStrings["Logout"];
        this.deviceSetCheckBox.Enabled = false;
        this.languageSetCheckBox.Enabled = false;
        extraLedCheckBox.Enabled = false;
        this.ledCheckBox.Enabled = false;
        this.backlightCheckBox.Enabled = false;
        this.toneAlertCheckBox.Enabled = false;
        this.keypadLockCheckBox.Enabled = false;
        voxCheckBox.Enabled = false;
        reservedDeviceCheckBox.Enabled = false;
        upendCheckBox.Enabled = false;
        this.covertCheckBox.Enabled = false;
        this.workAloneCheckBox.Enabled = false;
        this.powerOnPasswordCheckBox.Enabled = false;
        this.powerOnUiCheckBox.Enabled = false;
        this.monitorCheckBox.Enabled = false;
        this.setLocalTimeCheckBox.Enabled = false;
        this.timeZoneCheckBox.Enabled = false;
        backToBackCheckBox.Enabled = false;
        channelSetHeaderLabel.Text = ModelCatalog.LocalizedStrings["Channel Set"];
        channelSetCheckBox.Text = ModelCatalog.LocalizedStrings["Channel"];
        channelNameCheckBox.Text = ModelCatalog.LocalizedStrings["Zone Name"];
        totCheckBox.Text = ModelCatalog.LocalizedStrings["Channel Name"];
        this.powerLevelCheckBox.Text = ModelCatalog.LocalizedStrings["Power Level"];
        sendFreqCheckBox.Text = ModelCatalog.LocalizedStrings["Send Freq"];
        recvFreqCheckBox.Text = ModelCatalog.LocalizedStrings["Recv Freq"];
        this.talkaroundCheckBox.Text = ModelCatalog.LocalizedStrings["Talkaround"];
        this.squelchLevelCheckBox.Text = ModelCatalog.LocalizedStrings["Squelch Level"];
        subaudioCheckBox.Text = ModelCatalog.LocalizedStrings["Subaudio"];
        this.subaudioFreqCheckBox.Text = ModelCatalog.LocalizedStrings["Sub Freq"];
        this.colorCodeCheckBox.Text = ModelCatalog.LocalizedStrings["Color Code"];
        this.repeaterSlotCheckBox.Text = ModelCatalog.LocalizedStrings["Repeater Slot"];
        this.txContactCheckBox.Text = ModelCatalog.LocalizedStrings["Call Contact"];
        this.rxGroupListCheckBox.Text = ModelCatalog.LocalizedStrings["RX Group List"];
        emergencyAlarmCheckBox.Text = ModelCatalog.LocalizedStrings["Emergency Alarm"];
        channelSetCheckBox.Enabled = false;
        channelNameCheckBox.Enabled = false;
        totCheckBox.Enabled = false;
        this.powerLevelCheckBox.Enabled = false;
        sendFreqCheckBox.Enabled = false;
        recvFreqCheckBox.Enabled = false;
        this.talkaroundCheckBox.Enabled = false;
        this.squelchLevelCheckBox.Enabled = false;
        subaudioCheckBox.Enabled = false;
        this.subaudioFreqCheckBox.Enabled = false;
        this.colorCodeCheckBox.Enabled = false;
        this.repeaterSlotCheckBox.Enabled = false;
        this.txContactCheckBox.Enabled = false;
        this.rxGroupListCheckBox.Enabled = false;
        emergencyAlarmCheckBox.Enabled = false;
        deviceInfoHeaderLabel.Text = ModelCatalog.LocalizedStrings["Device Info"];
        this.deviceInfoCheckBox.Text = ModelCatalog.LocalizedStrings["Device Info"];
        this.batteryRemainCheckBox.Text = ModelCatalog.LocalizedStrings["Battery Remain"];
        localIdCheckBox.Text = ModelCatalog.LocalizedStrings["Local ID"];
        this.localNameCheckBox.Text = ModelCatalog.LocalizedStrings["Local Name"];
        this.hwVersionCheckBox.Text = ModelCatalog.LocalizedStrings["HW Version"];
        this.cpVersionCheckBox.Text = ModelCatalog.LocalizedStrings["CP Version"];
        uiVersionCheckBox.Text = ModelCatalog.LocalizedStrings["UI Version"];
        rssiCheckBox.Text = ModelCatalog.LocalizedStrings["RSSI"];
        this.localTimeCheckBox.Text = ModelCatalog.LocalizedStrings["Local Time"];
        bluetoothInfoCheckBox.Text = ModelCatalog.LocalizedStrings["BT Info"];
        deviceInfoCheckBox.Enabled = false;
        this.batteryRemainCheckBox.Enabled = false;
        localIdCheckBox.Enabled = false;
        this.localNameCheckBox.Enabled = false;
        this.hwVersionCheckBox.Enabled = false;
        this.cpVersionCheckBox.Enabled = false;
        uiVersionCheckBox.Enabled = false;
        rssiCheckBox.Enabled = false;
        this.localTimeCheckBox.Enabled = false;
        bluetoothInfoCheckBox.Enabled = false;
        zoneHeaderLabel.Text = ModelCatalog.LocalizedStrings["Zone"];
        this.zoneCheckBox.Text = ModelCatalog.LocalizedStrings["Zone"];
        scanHeaderLabel.Text = ModelCatalog.LocalizedStrings["Scan"];
        this.scanCheckBox.Text = ModelCatalog.LocalizedStrings["Scan"];
        scanSwitchCheckBox.Text = ModelCatalog.LocalizedStrings["Scan Switch"];
        scanEditCheckBox.Text = ModelCatalog.LocalizedStrings["Scan Edit"];
        scanSwitchCheckBox.Enabled = false;
        scanEditCheckBox.Enabled = false;
        roamHeaderLabel.Text = ModelCatalog.LocalizedStrings["Roam"];
        roamCheckBox.Text = ModelCatalog.LocalizedStrings["Roam"];
        siteLockCheckBox.Text = ModelCatalog.LocalizedStrings["Site Lock"];
        manualSiteRoamCheckBox.Text = ModelCatalog.LocalizedStrings["Manual Site Roam"];
        roamCheckBox.Enabled = false;
        siteLockCheckBox.Enabled = false;
        manualSiteRoamCheckBox.Enabled = false;
        this.accessoryHeaderLabel.Text = ModelCatalog.LocalizedStrings["Accessory"];
        this.accessoryCheckBox.Text = ModelCatalog.LocalizedStrings["Accessory"];
        this.gpsHeaderLabel.Text = ModelCatalog.LocalizedStrings["GPS"];
        this.gpsCheckBox.Text = ModelCatalog.LocalizedStrings["GPS"];
        this.gpsSwitchCheckBox.Text = ModelCatalog.LocalizedStrings["GPS Switch"];
        gpsLocationCheckBox.Text = ModelCatalog.LocalizedStrings["GPS Location"];
        this.gpsCheckBox.Enabled = false;
        this.gpsSwitchCheckBox.Enabled = false;
        gpsLocationCheckBox.Enabled = false;
        bluetoothHeaderLabel.Text = ModelCatalog.LocalizedStrings["Bluetooth"];
        this.bluetoothCheckBox.Text = ModelCatalog.LocalizedStrings["Bluetooth"];
        bluetoothModeCheckBox.Text = ModelCatalog.LocalizedStrings["Mode Switch"];
        bluetoothConnectCheckBox.Text = ModelCatalog.LocalizedStrings["Auto Connect"];
        this.bluetoothCheckBox.Enabled = false;
        bluetoothModeCheckBox.Enabled = false;
        bluetoothConnectCheckBox.Enabled = false;
        this.contactHeaderLabel.Text = ModelCatalog.LocalizedStrings["Contact"];
        this.contactCheckBox.Text = ModelCatalog.LocalizedStrings["Contact"];
        this.extraContactAddCheckBox.Text = ModelCatalog.LocalizedStrings["Add Contact"];
        this.extraContactAddCheckBox.Enabled = false;
        this.groupContactHeaderLabel.Text = ModelCatalog.LocalizedStrings["Group Contact"];
        groupContactCheckBox.Text = ModelCatalog.LocalizedStrings["Group Contact"];
        this.groupContactAddCheckBox.Text = ModelCatalog.LocalizedStrings["Group Contact Add"];
        this.groupContactCheckBox.Enabled = false;
        this.groupContactAddCheckBox.Enabled = false;
        this.contactListHeaderLabel.Text = ModelCatalog.LocalizedStrings["Contacts"];
        contactListCheckBox.Text = ModelCatalog.LocalizedStrings["Contacts"];
        privateContactCheckBox.Text = ModelCatalog.LocalizedStrings["Private Contact"];
        this.groupCallContactCheckBox.Text = ModelCatalog.LocalizedStrings["Group/Allcall"];
        this.allContactCheckBox.Text = ModelCatalog.LocalizedStrings["All Contact"];
        this.contactViewCheckBox.Text = ModelCatalog.LocalizedStrings["View"];
        contactEditCheckBox.Text = ModelCatalog.LocalizedStrings["Edit"];
        this.contactDeleteCheckBox.Text = ModelCatalog.LocalizedStrings["Delete"];
        contactAddCheckBox.Text = ModelCatalog.LocalizedStrings["Add Contact"];
        contactListCheckBox.Enabled = false;
        privateContactCheckBox.Enabled = false;
        this.groupCallContactCheckBox.Enabled = false;
        this.allContactCheckBox.Enabled = false;
        contactViewCheckBox.Enabled = false;
        contactEditCheckBox.Enabled = false;
        this.contactDeleteCheckBox.Enabled = false;
        contactAddCheckBox.Enabled = false;
        manualDialHeaderLabel.Text = ModelCatalog.LocalizedStrings["Call"];
        this.manualDialCheckBox.Text = ModelCatalog.LocalizedStrings["Call"];
        privateDialCheckBox.Text = ModelCatalog.LocalizedStrings["Private Call"];
        groupDialCheckBox.Text = ModelCatalog.LocalizedStrings["Group Call"];
        this.manualDialCheckBox.Enabled = false;
        privateDialCheckBox.Enabled = false;
        groupDialCheckBox.Enabled = false;
        controlServiceHeaderLabel.Text = ModelCatalog.LocalizedStrings["Misc"];
        controlServiceCheckBox.Text = ModelCatalog.LocalizedStrings["Misc"];
        deviceCheckCheckBox.Text = ModelCatalog.LocalizedStrings["Device Check"];
        this.callAlertCheckBox.Text = ModelCatalog.LocalizedStrings["Call Alert"];
        this.remoteMonitorCheckBox.Text = ModelCatalog.LocalizedStrings["Remote Monitor"];
        remoteKillCheckBox.Text = ModelCatalog.LocalizedStrings["Remote Kill"];
        remoteActivateCheckBox.Text = ModelCatalog.LocalizedStrings["Remote Activate"];
        controlServiceCheckBox.Enabled = false;
        deviceCheckCheckBox.Enabled = false;
        this.callAlertCheckBox.Enabled = false;
        this.remoteMonitorCheckBox.Enabled = false;
        remoteKillCheckBox.Enabled = false;
        remoteActivateCheckBox.Enabled = false;
        smsHeaderLabel.Text = ModelCatalog.LocalizedStrings["SMS"];
        this.smsCheckBox.Text = ModelCatalog.LocalizedStrings["SMS"];
        this.newSmsCheckBox.Text = ModelCatalog.LocalizedStrings["New SMS"];
        this.presetSmsCheckBox.Text = ModelCatalog.LocalizedStrings["Preset SMS"];
        inboxSmsCheckBox.Text = ModelCatalog.LocalizedStrings["Inbox SMS"];
        outboxSmsCheckBox.Text = ModelCatalog.LocalizedStrings["Outbox SMS"];
        draftsSmsCheckBox.Text = ModelCatalog.LocalizedStrings["Drafts SMS"];
        this.newSmsCheckBox.Enabled = false;
        this.presetSmsCheckBox.Enabled = false;
        this.inboxSmsCheckBox.Enabled = false;
        this.outboxSmsCheckBox.Enabled = false;
        this.draftsSmsCheckBox.Enabled = false;
        callLogHeaderLabel.Text = ModelCatalog.LocalizedStrings["Call Log"];
        this.callLogCheckBox.Text = ModelCatalog.LocalizedStrings["Call Log"];
        this.callLogOutgoingCheckBox.Text = ModelCatalog.LocalizedStrings["Outgoing"];
        callLogAnsweredCheckBox.Text = ModelCatalog.LocalizedStrings["Answered"];
        callLogMissedCheckBox.Text = ModelCatalog.LocalizedStrings["Missed"];
        this.callLogOutgoingCheckBox.Enabled = false;
        callLogAnsweredCheckBox.Enabled = false;
        callLogMissedCheckBox.Enabled = false;
        encryptHeaderLabel.Text = ModelCatalog.LocalizedStrings["Encrypt"];
        encryptCheckBox.Text = ModelCatalog.LocalizedStrings["Encrypt"];
        encryptSwitchCheckBox.Text = ModelCatalog.LocalizedStrings["Encrypt Switch"];
        this.encryptNewCheckBox.Text = ModelCatalog.LocalizedStrings["New Encrypt Key"];
        encryptKeyListCheckBox.Text = ModelCatalog.LocalizedStrings["Encrypt Key List"];
        encryptCheckBox.Enabled = false;
        encryptSwitchCheckBox.Enabled = false;
        this.encryptNewCheckBox.Enabled = false;
        encryptKeyListCheckBox.Enabled = false;
    }

    /// <summary>
    /// Fixes which boxes the user can see. Some boxes are always hidden, the GPS and Bluetooth rows
    /// follow the support flags, and the Accessory header and box appear only if at least one of
    /// the two is supported. Hidden boxes still take part in LoadMenu and SaveMenu.
    /// </summary>
    private void ApplyVisibility()
    {
        this.voxCheckBox.Visible = false;
        reservedDeviceCheckBox.Visible = false;
        upendCheckBox.Visible = false;
        this.batteryRemainCheckBox.Visible = false;
        this.backToBackCheckBox.Visible = true;
        logoutCheckBox.Visible = false;
        this.extraLedCheckBox.Visible = false;
        this.gpsCheckBox.Visible = gpsSupported;
        this.gpsSwitchCheckBox.Visible = gpsSupported;
        this.gpsLocationCheckBox.Visible = gpsSupported;
        this.gpsHeaderLabel.Visible = gpsSupported;
        bluetoothInfoCheckBox.Visible = bluetoothSupported;
        // A chained assignment: the header, parent box and both Bluetooth children all take the
        // value of bluetoothSupported.
        bluetoothHeaderLabel.Visible = this.bluetoothCheckBox.Visible = bluetoothModeCheckBox.Visible = bluetoothConnectCheckBox.Visible = bluetoothSupported;
        if (gpsSupported || bluetoothSupported)
        {
            accessoryHeaderLabel.Visible = accessoryCheckBox.Visible = true;
            // Rows 2, 11 and 15 of rightLayout are the absolute spacer rows after the accessory
            // box, the Bluetooth group and the group-contact rows. They get back the 10, 20 and 20
            // pixels that InitializeComponent gives them.
            rightLayout.RowStyles[2].Height = 10f;
            rightLayout.RowStyles[11].Height = 20f;
            rightLayout.RowStyles[15].Height = 20f;
        }
        else
        {
            accessoryHeaderLabel.Visible = accessoryCheckBox.Visible = false;
            // With neither feature supported, the three spacer rows shrink to zero height, so the
            // Group Contact and Contact sections move up into the empty space.
            rightLayout.RowStyles[2].Height = 0f;
            rightLayout.RowStyles[11].Height = 0f;
            rightLayout.RowStyles[15].Height = 0f;
        }
    }

    /// <summary>
    /// Copies a record into the boxes, section by section. Assigning Checked raises CheckedChanged
    /// only when the value changes, so each parent's handler is also called directly; that way its
    /// children are loaded even when the parent already had the record's value. The loading flag is
    /// set first, so every handler raised here takes its record-reading branch.
    /// </summary>
    public void LoadMenu(DBT_MENU menu)
    {
        this.menu = menu;
        // Visibility is applied on every load, because the row heights and Visible flags depend on
        // the support flags, not on the record.
        ApplyVisibility();
        loading = true;
        modeSelectCheckBox.Checked = this.menu.ucModeSelectVisible;
        // The byte field counts as checked only when it equals 1; any other value unchecks
        // Setting.
        settingCheckBox.Checked = this.menu.ucSettingVisible == 1;
        // With loading set, the Setting handler gives the three section boxes the Setting state
        // and then runs each section handler, which loads that section's children from the record.
        SettingCheckBox_CheckedChanged(settingCheckBox, null);
        this.deviceSetCheckBox.Checked = this.menu.menuPart1.ubDeviceSetVisible;
        // Setting's handler has just given Device Set the Setting state. After the record's own
        // flag is applied, the handler runs again so the Device Set children match that flag.
        DeviceSetCheckBox_CheckedChanged(null, null);
        // No direct handler call is needed here or on the next line. If the record's value differs
        // from what Setting's handler set, CheckedChanged fires in the loading branch; if it is
        // the same, Setting's handler has already loaded the children.
        this.channelSetCheckBox.Checked = this.menu.menuPart3.ubChannelSetVisible;
        this.deviceInfoCheckBox.Checked = this.menu.menuPart5.ubDeviceInfoVisible;
        // Zone has no children and no handler, so the flag is only copied.
        this.zoneCheckBox.Checked = this.menu.ucZoneVisible == 1;
        this.scanCheckBox.Checked = this.menu.menuPart6.ubScanVisible;
        ScanCheckBox_CheckedChanged(scanCheckBox, null);
        this.roamCheckBox.Checked = this.menu.menuPart7.ubRoamVisible;
        // RoamCheckBox_CheckedChanged does not look at the loading flag and forces both children
        // to the parent's state. The next two lines then put the record's own values back.
        RoamCheckBox_CheckedChanged(roamCheckBox, null);
        siteLockCheckBox.Checked = this.menu.menuPart7.ubSiteLockVisible;
        // RoamChild_CheckedChanged also runs during loading. If the record has Roam on but both
        // children off, clearing the second child clears Roam too, so that combination does not
        // survive a load.
        this.manualSiteRoamCheckBox.Checked = this.menu.menuPart7.ubManualSiteRoamVisible;
        this.accessoryCheckBox.Checked = this.menu.ucAccessory == 1;
        AccessoryCheckBox_CheckedChanged(accessoryCheckBox, null);
        this.contactCheckBox.Checked = this.menu.ucContactVisible == 1;
        // The handler ignores its sender. During loading it fills contact list, contact add,
        // manual dial, group contact and control service from the record, but does not load their
        // children; the calls that follow do that.
        ContactCheckBox_CheckedChanged(contactListCheckBox, null);
        contactListCheckBox.Checked = this.menu.ucContactListVisible == 1;
        ContactListCheckBox_CheckedChanged(contactListCheckBox, null);
        this.manualDialCheckBox.Checked = this.menu.menuPart13.ubManualDialVisible;
        ManualDialCheckBox_CheckedChanged(this.manualDialCheckBox, null);
        this.controlServiceCheckBox.Checked = this.menu.menuPart14.ubControlServiceVisible;
        ControlServiceCheckBox_CheckedChanged(this.controlServiceCheckBox, null);
        this.smsCheckBox.Checked = this.menu.menuPart15.ubSmsVisible;
        SmsCheckBox_CheckedChanged(this.smsCheckBox, null);
        this.callLogCheckBox.Checked = this.menu.menuPart16.ubCallLogVisible;
        CallLogCheckBox_CheckedChanged(this.callLogCheckBox, null);
        // The Bluetooth mic boxes are hidden in InitializeComponent, but their values are still
        // loaded here and written by SaveMenu, so the record's flags are kept.
        this.bluetoothMicCheckBox.Checked = this.menu.menuPart25.ubBluetoothMICVisible;
        BluetoothMicCheckBox_CheckedChanged(null, null);
        encryptCheckBox.Checked = this.menu.ubEncryptVisible == 1;
        // Encrypt is also loaded inside ChannelSetCheckBox_CheckedChanged. Running it again here,
        // after its record flag is applied, decides the final state of the encrypt children.
        EncryptCheckBox_CheckedChanged(encryptCheckBox, null);
        this.titleLabel.Focus();
        // From here on, a click cascades parent state to children and clearing a group clears its
        // parent.
        loading = false;
        if (this.Tag != null)
        {
            // Runs only on the first load after construction, while the Tag marker is set. The
            // record is rewritten from the boxes and sent to the device, so the device gets the
            // state the boxes settled on.
            SaveMenu();
            this.Tag = null;
        }
    }

    /// <summary>
    /// Writes every box back into the record, hidden and disabled ones included. Children of an
    /// unchecked parent were cleared by that parent's handler, so they are saved as false. Byte
    /// fields get 1 or 0, and bit fields take Checked directly. At the end the record goes to
    /// SetMenuSettings on the device of ParentForm, which must be a MainForm2 or the cast throws.
    /// </summary>
    private void SaveMenu()
    {
        menu.ucSettingVisible = (byte)(settingCheckBox.Checked ? 1 : 0);
        menu.ucModeSelectVisible = modeSelectCheckBox.Checked;
        menu.menuPart1.ubDeviceSetVisible = deviceSetCheckBox.Checked;
        menu.menuPart1.ubLanguageSetVisible = languageSetCheckBox.Checked;
        menu.menuPart1.ubLedVisible = ledCheckBox.Checked;
        menu.menuPart1.ubBackLightVisible = backlightCheckBox.Checked;
        menu.menuPart1.ubToneAlertVisible = toneAlertCheckBox.Checked;
        menu.menuPart1.ubKeypadLockVisible = keypadLockCheckBox.Checked;
        menu.menuPart1.ubVoxLevelVisible = voxCheckBox.Checked;
        menu.menuPart2.ubCovertVisible = covertCheckBox.Checked;
        menu.menuPart2.ubWorkAloneVisible = workAloneCheckBox.Checked;
        menu.menuPart2.ubPowerOnPwdVisible = powerOnPasswordCheckBox.Checked;
        menu.menuPart2.ubPowerOnUiVisible = powerOnUiCheckBox.Checked;
        menu.menuPart2.ubMonitorVisible = monitorCheckBox.Checked;
        menu.menuPart2.ubTimeZoneVisible = timeZoneCheckBox.Checked;
        menu.menuPart2.ubBackToBackVisible = backToBackCheckBox.Checked;
        menu.menuPart2.ubSetLocalTimeVisble = setLocalTimeCheckBox.Checked;
        menu.menuPart3.ubChannelSetVisible = channelSetCheckBox.Checked;
        menu.menuPart3.ubChannelNameVisible = channelNameCheckBox.Checked;
        menu.menuPart3.ubTOTVisible = totCheckBox.Checked;
        menu.menuPart3.ubPowerLevelVisible = powerLevelCheckBox.Checked;
        menu.menuPart3.ubSendFreVisible = sendFreqCheckBox.Checked;
        menu.menuPart3.ubRecvFreVisible = recvFreqCheckBox.Checked;
        menu.menuPart3.ubTalkAroundVisible = talkaroundCheckBox.Checked;
        menu.menuPart3.ubSquelchLevelVisible = squelchLevelCheckBox.Checked;
        menu.menuPart4.ubSubaudioFreVisible = subaudioFreqCheckBox.Checked;
        menu.menuPart4.ubColorCodeVisible = colorCodeCheckBox.Checked;
        menu.menuPart4.ubRepeatSlotVisible = repeaterSlotCheckBox.Checked;
        menu.menuPart4.ubTxContactVisible = txContactCheckBox.Checked;
        menu.menuPart4.ubRxGroupListVisible = rxGroupListCheckBox.Checked;
        menu.menuPart5.ubDeviceInfoVisible = deviceInfoCheckBox.Checked;
        menu.menuPart5.ubBatteryRemainVisible = batteryRemainCheckBox.Checked;
        menu.menuPart5.ubLocalIdVisible = localIdCheckBox.Checked;
        menu.menuPart5.ubLocalNameVisible = localNameCheckBox.Checked;
        menu.menuPart5.ubHwVersionVisible = hwVersionCheckBox.Checked;
        menu.menuPart5.ubCpVersionVisible = cpVersionCheckBox.Checked;
        menu.menuPart5.ubUiVersionVisible = uiVersionCheckBox.Checked;
        menu.menuPart5.ubRSSIVisible = rssiCheckBox.Checked;
        menu.menuPart52.ubLocalTimeVisible = localTimeCheckBox.Checked;
        menu.menuPart52.ubBluetoothInfoVisible = bluetoothInfoCheckBox.Checked;
        menu.ucZoneVisible = (byte)(zoneCheckBox.Checked ? 1 : 0);
        menu.menuPart6.ubScanVisible = scanCheckBox.Checked;
        menu.menuPart6.ubScanSwitchVisible = scanSwitchCheckBox.Checked;
        menu.menuPart6.ubScanEditVisible = scanEditCheckBox.Checked;
        menu.menuPart7.ubRoamVisible = roamCheckBox.Checked;
        menu.menuPart7.ubSiteLockVisible = siteLockCheckBox.Checked;
        menu.menuPart7.ubManualSiteRoamVisible = manualSiteRoamCheckBox.Checked;
        menu.ucAccessory = (byte)(accessoryCheckBox.Checked ? 1 : 0);
        menu.menuPart8.ubGpsVisible = gpsCheckBox.Checked;
        menu.menuPart8.ubGpsSwitchVisible = gpsSwitchCheckBox.Checked;
        menu.menuPart8.ubGpsLocationVisible = gpsLocationCheckBox.Checked;
        menu.menuPart21.ubBluetoothVisible = bluetoothCheckBox.Checked;
        menu.menuPart21.ubBluetoothModeVisible = bluetoothModeCheckBox.Checked;
        menu.menuPart21.ubBluetoothConnectVisible = bluetoothConnectCheckBox.Checked;
        menu.ucContactVisible = (byte)(contactCheckBox.Checked ? 1 : 0);
        menu.ucContactListVisible = (byte)(contactListCheckBox.Checked ? 1 : 0);
        menu.menuPart12.ubPrivateContactVisible = privateContactCheckBox.Checked;
        menu.menuPart12.ubGrpCallContactVisible = groupCallContactCheckBox.Checked;
        menu.menuPart12.ubAllContactVisible = allContactCheckBox.Checked;
        menu.menuPart12.ubContactViewVisible = contactViewCheckBox.Checked;
        menu.menuPart12.ubContactEditVisible = contactEditCheckBox.Checked;
        menu.menuPart12.ubContactDeleteVisible = contactDeleteCheckBox.Checked;
        menu.ucContactAddVisible = (byte)(contactAddCheckBox.Checked ? 1 : 0);
        menu.menuPart13.ubManualDialVisible = manualDialCheckBox.Checked;
        menu.menuPart13.ubPrivateDialVisible = privateDialCheckBox.Checked;
        menu.menuPart13.ubGroupDialVisible = groupDialCheckBox.Checked;
        menu.menuPart14.ubControlServiceVisible = controlServiceCheckBox.Checked;
        menu.menuPart14.ubDeviceCheckVisible = deviceCheckCheckBox.Checked;
        menu.menuPart14.ubCallAlertVisible = callAlertCheckBox.Checked;
        menu.menuPart14.ubRemoteMonitorVisible = remoteMonitorCheckBox.Checked;
        menu.menuPart14.ubRemoteKillVisible = remoteKillCheckBox.Checked;
        menu.menuPart14.ubRemoteActivateVisible = remoteActivateCheckBox.Checked;
        menu.menuPart15.ubSmsVisible = smsCheckBox.Checked;
        menu.menuPart15.ubNewSmsVisible = newSmsCheckBox.Checked;
        menu.menuPart15.ubPresetSmsVisible = presetSmsCheckBox.Checked;
        menu.menuPart15.ubInboxSmsVisible = inboxSmsCheckBox.Checked;
        menu.menuPart15.ubOutboxSmsVisible = outboxSmsCheckBox.Checked;
        menu.menuPart15.ubDraftsSmsVisible = draftsSmsCheckBox.Checked;
        menu.menuPart16.ubCallLogVisible = callLogCheckBox.Checked;
        menu.menuPart16.ubCallLogOutgoingVisible = callLogOutgoingCheckBox.Checked;
        menu.menuPart16.ubCallLogAnsweredVisible = callLogAnsweredCheckBox.Checked;
        menu.menuPart16.ubCallLogMissedVisible = callLogMissedCheckBox.Checked;
        menu.menuPart25.ubBluetoothMICVisible = bluetoothMicCheckBox.Checked;
        menu.menuPart25.ubBluetoothMIC_DVisible = bluetoothMicDigitalCheckBox.Checked;
        menu.menuPart25.ubBluetoothMIC_AVisible = bluetoothMicAnalogCheckBox.Checked;
        menu.menuPart25.ubBluetoothMIC_D_SPKVisible = bluetoothMicDigitalSpeakerCheckBox.Checked;
        menu.menuPart25.ubBluetoothMIC_A_SPKVisible = bluetoothMicAnalogSpeakerCheckBox.Checked;
        menu.ubEncryptVisible = (byte)(encryptCheckBox.Checked ? 1 : 0);
        menu.menuPart19.ubEncryptSwitchVisible = encryptSwitchCheckBox.Checked;
        menu.menuPart19.ubEncryptNewVisible = encryptNewCheckBox.Checked;
        menu.menuPart19.ubEncryptKeyListVisible = encryptKeyListCheckBox.Checked;
        ((MainForm2)this.ParentForm).Device.SetMenuSettings(menu);
    }

    /// <summary>
    /// Validated fires after focus leaves the control and validation passes, so every time the user
    /// leaves the panel the device receives the current state.
    /// </summary>
    private void MenuSettingsPanel_Validated(object sender, EventArgs e)
    {
        SaveMenu();
    }

    /// <summary>
    /// A click on empty layout space selects the main layout, moving focus off the check box last
    /// clicked.
    /// </summary>
    private void Layout_Click(object sender, EventArgs e)
    {
        this.mainLayout.Select();
    }

    /// <summary>
    /// Clears Setting when none of its three sections (Device Set, Channel Set, Device Info) is
    /// checked. Clearing it raises SettingCheckBox_CheckedChanged, which disables the three
    /// sections. Section handlers call this after their own cascade; it does nothing while loading.
    /// </summary>
    private void CheckSettingGroupEmpty()
    {
        if (loading)
            return;
        if (deviceSetCheckBox.Checked)
            return;
        if (this.channelSetCheckBox.Checked)
            return;
        if (deviceInfoCheckBox.Checked)
            return;
        settingCheckBox.Select();
        settingCheckBox.Checked = false;
    }

    /// <summary>
    /// Unlike the other parent handlers, this one ignores the loading flag. Checking Roam enables
    /// and checks both children, and clearing it disables and clears them, so LoadMenu must apply
    /// the record's child values after calling it.
    /// </summary>
    private void RoamCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (!this.roamCheckBox.Checked)
        {
            siteLockCheckBox.Enabled = false;
            this.manualSiteRoamCheckBox.Enabled = false;
            siteLockCheckBox.Checked = false;
            this.manualSiteRoamCheckBox.Checked = false;
        }
        else
        {
            siteLockCheckBox.Enabled = true;
            this.manualSiteRoamCheckBox.Enabled = true;
            siteLockCheckBox.Checked = true;
            this.manualSiteRoamCheckBox.Checked = true;
        }
    }

    /// <summary>
    /// Clears Roam when both children are off. It has no loading guard, so it also runs while
    /// LoadMenu applies the record.
    /// </summary>
    private void RoamChild_CheckedChanged(object sender, EventArgs e)
    {
        if (!siteLockCheckBox.Checked && !this.manualSiteRoamCheckBox.Checked)
        {
            this.roamCheckBox.Focus();
            roamCheckBox.Checked = false;
        }
    }

    /// <summary>
    /// Enables the three section boxes and gives them the Setting state. Outside loading, each
    /// section whose value changes runs its own handler and passes the state on to its children;
    /// for example, checking Setting checks Device Set, Channel Set, Device Info and all their
    /// cascaded children. During loading the sections are also called directly, so their children
    /// are read from the record even when a section's value did not change.
    /// </summary>
    private void SettingCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool isChecked = settingCheckBox.Checked;
        deviceSetCheckBox.Enabled = channelSetCheckBox.Enabled = deviceInfoCheckBox.Enabled = isChecked;
        deviceSetCheckBox.Checked = channelSetCheckBox.Checked = deviceInfoCheckBox.Checked = settingCheckBox.Checked;
        if (this.loading)
        {
            DeviceSetCheckBox_CheckedChanged(deviceSetCheckBox, null);
            ChannelSetCheckBox_CheckedChanged(channelSetCheckBox, null);
            DeviceInfoCheckBox_CheckedChanged(deviceInfoCheckBox, null);
        }
    }

    /// <summary>
    /// Handles Device Set. First it reads the power-on password from the device's general settings;
    /// if it decodes to an empty string, the password box is cleared and disabled in every branch.
    /// During loading with Device Set checked, all children are enabled and read from the record,
    /// with the password box enabled only if a password exists. Otherwise the children follow the
    /// parent, and the Setting emptiness check runs.
    /// </summary>
    private void DeviceSetCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool hasPowerOnPassword = true;
        // Needs ParentForm to be a MainForm2 with a device attached. For that reason this handler
        // must not run until the control is hosted.
        if (this.modelCatalog.DecodeAsciiStringSafe(((MainForm2)this.ParentForm).Device.GetGeneralSettings().ucPowerOnPwd) == string.Empty)
        {
            hasPowerOnPassword = false;
            powerOnPasswordCheckBox.Checked = false;
            powerOnPasswordCheckBox.Enabled = false;
        }
        bool enabled = true;
        if (this.loading)
        {
            if (deviceSetCheckBox.Checked)
            {
                languageSetCheckBox.Enabled = extraLedCheckBox.Enabled = ledCheckBox.Enabled = backlightCheckBox.Enabled = toneAlertCheckBox.Enabled = keypadLockCheckBox.Enabled = voxCheckBox.Enabled = reservedDeviceCheckBox.Enabled = upendCheckBox.Enabled = covertCheckBox.Enabled = workAloneCheckBox.Enabled = powerOnUiCheckBox.Enabled = true;
                talkaroundCheckBox.Enabled = squelchLevelCheckBox.Enabled = monitorCheckBox.Enabled = timeZoneCheckBox.Enabled = backToBackCheckBox.Enabled = setLocalTimeCheckBox.Enabled = logoutCheckBox.Enabled = true;
                languageSetCheckBox.Checked = menu.menuPart1.ubLanguageSetVisible;
                ledCheckBox.Checked = menu.menuPart1.ubLedVisible;
                backlightCheckBox.Checked = menu.menuPart1.ubBackLightVisible;
                toneAlertCheckBox.Checked = menu.menuPart1.ubToneAlertVisible;
                keypadLockCheckBox.Checked = menu.menuPart1.ubKeypadLockVisible;
                voxCheckBox.Checked = menu.menuPart1.ubVoxLevelVisible;
                upendCheckBox.Checked = menu.menuPart2.ubUpendVisible;
                covertCheckBox.Checked = menu.menuPart2.ubCovertVisible;
                workAloneCheckBox.Checked = menu.menuPart2.ubWorkAloneVisible;
                backToBackCheckBox.Checked = menu.menuPart2.ubBackToBackVisible;
                powerOnUiCheckBox.Checked = menu.menuPart2.ubPowerOnUiVisible;
                monitorCheckBox.Checked = menu.menuPart2.ubMonitorVisible;
                timeZoneCheckBox.Checked = menu.menuPart2.ubTimeZoneVisible;
                setLocalTimeCheckBox.Checked = menu.menuPart2.ubSetLocalTimeVisble;
                if (hasPowerOnPassword)
                {
                    powerOnPasswordCheckBox.Enabled = true;
                    powerOnPasswordCheckBox.Checked = menu.menuPart2.ubPowerOnPwdVisible;
                }
                // The loading path returns before CheckSettingGroupEmpty, which would do nothing
                // while loading anyway.
                return;
            }
            // During loading, an unchecked Device Set falls through to the shared code below,
            // which disables and clears the children.
            enabled = false;
        }
        else
        {
            enabled = deviceSetCheckBox.Checked;
        }
        // The Enabled cascade covers a wider set than the Checked cascade on the next line: vox,
        // reserved device, upend, extra LED and logout are enabled or disabled but keep their
        // checked state. Talkaround and squelch level are enabled and cleared here, but
        // ChannelSetCheckBox_CheckedChanged loads them from the record, so the order of handler
        // calls in LoadMenu decides their final state.
        languageSetCheckBox.Enabled = extraLedCheckBox.Enabled = ledCheckBox.Enabled = backlightCheckBox.Enabled = toneAlertCheckBox.Enabled = keypadLockCheckBox.Enabled = voxCheckBox.Enabled = reservedDeviceCheckBox.Enabled = upendCheckBox.Enabled = covertCheckBox.Enabled = workAloneCheckBox.Enabled = powerOnUiCheckBox.Enabled = talkaroundCheckBox.Enabled = squelchLevelCheckBox.Enabled = monitorCheckBox.Enabled = timeZoneCheckBox.Enabled = backToBackCheckBox.Enabled = setLocalTimeCheckBox.Enabled = logoutCheckBox.Enabled = enabled;
        languageSetCheckBox.Checked = ledCheckBox.Checked = backlightCheckBox.Checked = toneAlertCheckBox.Checked = keypadLockCheckBox.Checked = covertCheckBox.Checked = workAloneCheckBox.Checked = powerOnUiCheckBox.Checked = talkaroundCheckBox.Checked = squelchLevelCheckBox.Checked = monitorCheckBox.Checked = timeZoneCheckBox.Checked = setLocalTimeCheckBox.Checked = enabled;
        if (hasPowerOnPassword)
        {
            // A chained assignment that sets both Checked and Enabled of the password box to the
            // parent state, but only when a password exists.
            powerOnPasswordCheckBox.Enabled = powerOnPasswordCheckBox.Checked = enabled;
        }
        backToBackCheckBox.Checked = enabled;
        CheckSettingGroupEmpty();
    }

    /// <summary>
    /// Clears Device Set once every child it checks is off. That raises
    /// DeviceSetCheckBox_CheckedChanged, which disables the children. Vox, reserved device, upend,
    /// extra LED and logout are not checked, so they never keep Device Set checked.
    /// </summary>
    private void DeviceSetChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (languageSetCheckBox.Checked || this.ledCheckBox.Checked)
        {
            return;
        }
        if (this.backlightCheckBox.Checked || toneAlertCheckBox.Checked || this.keypadLockCheckBox.Checked || covertCheckBox.Checked || workAloneCheckBox.Checked || powerOnPasswordCheckBox.Checked || this.powerOnUiCheckBox.Checked || this.talkaroundCheckBox.Checked || this.squelchLevelCheckBox.Checked || monitorCheckBox.Checked || timeZoneCheckBox.Checked || setLocalTimeCheckBox.Checked || backToBackCheckBox.Checked)
        {
            return;
        }
        deviceSetCheckBox.Focus();
        deviceSetCheckBox.Checked = false;
    }

    /// <summary>
    /// Handles Channel Set. The Encrypt box is one of its children: during loading it is enabled
    /// and the Encrypt handler loads the encrypt children from the record. Outside loading, Encrypt
    /// and the channel children take the parent state, and the Setting emptiness check follows.
    /// Talkaround and squelch level are read from the record here but are enabled or disabled only
    /// by the Device Set handler.
    /// </summary>
    private void ChannelSetCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (this.channelSetCheckBox.Checked)
            {
                channelNameCheckBox.Enabled = totCheckBox.Enabled = sendFreqCheckBox.Enabled = recvFreqCheckBox.Enabled = subaudioFreqCheckBox.Enabled = colorCodeCheckBox.Enabled = repeaterSlotCheckBox.Enabled = txContactCheckBox.Enabled = rxGroupListCheckBox.Enabled = powerLevelCheckBox.Enabled = true;
                encryptCheckBox.Enabled = true;
                channelNameCheckBox.Checked = menu.menuPart3.ubChannelNameVisible;
                totCheckBox.Checked = menu.menuPart3.ubTOTVisible;
                powerLevelCheckBox.Checked = menu.menuPart3.ubPowerLevelVisible;
                sendFreqCheckBox.Checked = menu.menuPart3.ubSendFreVisible;
                recvFreqCheckBox.Checked = menu.menuPart3.ubRecvFreVisible;
                talkaroundCheckBox.Checked = menu.menuPart3.ubTalkAroundVisible;
                squelchLevelCheckBox.Checked = menu.menuPart3.ubSquelchLevelVisible;
                subaudioFreqCheckBox.Checked = menu.menuPart4.ubSubaudioFreVisible;
                colorCodeCheckBox.Checked = menu.menuPart4.ubColorCodeVisible;
                repeaterSlotCheckBox.Checked = menu.menuPart4.ubRepeatSlotVisible;
                txContactCheckBox.Checked = menu.menuPart4.ubTxContactVisible;
                rxGroupListCheckBox.Checked = menu.menuPart4.ubRxGroupListVisible;
                EncryptCheckBox_CheckedChanged(encryptCheckBox, null);
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = channelSetCheckBox.Checked;
        }
        channelNameCheckBox.Enabled = totCheckBox.Enabled = sendFreqCheckBox.Enabled = recvFreqCheckBox.Enabled = subaudioFreqCheckBox.Enabled = colorCodeCheckBox.Enabled = repeaterSlotCheckBox.Enabled = txContactCheckBox.Enabled = rxGroupListCheckBox.Enabled = encryptCheckBox.Enabled = powerLevelCheckBox.Enabled = enabled;
        channelNameCheckBox.Checked = totCheckBox.Checked = sendFreqCheckBox.Checked = recvFreqCheckBox.Checked = subaudioFreqCheckBox.Checked = colorCodeCheckBox.Checked = repeaterSlotCheckBox.Checked = txContactCheckBox.Checked = rxGroupListCheckBox.Checked = encryptCheckBox.Checked = powerLevelCheckBox.Checked = enabled;
        encryptCheckBox.Checked = enabled;
        // Setting Encrypt's Checked raises its handler only on a change. The direct call makes
        // sure the encrypt children match even when Encrypt already had the new value.
        EncryptCheckBox_CheckedChanged(encryptCheckBox, null);
        CheckSettingGroupEmpty();
    }

    /// <summary>
    /// Clears Channel Set when every listed child is off. The encrypt key list box and the Encrypt
    /// box count as children. Talkaround, squelch level and the hidden subaudio and emergency alarm
    /// boxes are not checked.
    /// </summary>
    private void ChannelSetChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (this.channelNameCheckBox.Checked || this.totCheckBox.Checked)
        {
            return;
        }
        if (sendFreqCheckBox.Checked || recvFreqCheckBox.Checked || subaudioFreqCheckBox.Checked || this.colorCodeCheckBox.Checked || this.repeaterSlotCheckBox.Checked || powerLevelCheckBox.Checked || encryptKeyListCheckBox.Checked || this.txContactCheckBox.Checked || this.rxGroupListCheckBox.Checked || encryptCheckBox.Checked)
        {
            return;
        }
        channelSetCheckBox.Focus();
        channelSetCheckBox.Checked = false;
    }

    /// <summary>
    /// Same pattern as the other parent handlers. During loading, a checked parent enables its
    /// three children and reads them from the record; an unchecked parent falls through to disable
    /// and clear them. Outside loading, the children are enabled and checked exactly when the
    /// parent is.
    /// </summary>
    private void EncryptCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (encryptCheckBox.Checked)
            {
                encryptSwitchCheckBox.Enabled = this.encryptNewCheckBox.Enabled = encryptKeyListCheckBox.Enabled = true;
                encryptSwitchCheckBox.Checked = this.menu.menuPart19.ubEncryptSwitchVisible;
                this.encryptNewCheckBox.Checked = this.menu.menuPart19.ubEncryptNewVisible;
                encryptKeyListCheckBox.Checked = this.menu.menuPart19.ubEncryptKeyListVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = encryptCheckBox.Checked;
        }
        encryptSwitchCheckBox.Enabled = this.encryptNewCheckBox.Enabled = encryptKeyListCheckBox.Enabled = enabled;
        encryptSwitchCheckBox.Checked = this.encryptNewCheckBox.Checked = encryptKeyListCheckBox.Checked = enabled;
    }

    /// <summary>
    /// When all three encrypt children are off, clears Encrypt, whose handler disables them.
    /// Encrypt is also a Channel Set child but has only its own handler attached, so the Channel
    /// Set emptiness check is called directly; the sender passed to it is ignored.
    /// </summary>
    private void EncryptChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (encryptSwitchCheckBox.Checked || this.encryptNewCheckBox.Checked || encryptKeyListCheckBox.Checked)
        {
            return;
        }
        encryptCheckBox.Focus();
        encryptCheckBox.Checked = false;
        ChannelSetChild_CheckedChanged(encryptSwitchCheckBox, null);
    }

    /// <summary>
    /// Same pattern for Device Info. Battery remain is enabled and disabled with the others, but
    /// the cascade never changes its checked state. Bluetooth info is checked or cleared by the
    /// cascade only when Bluetooth is supported, so a hidden Bluetooth info box keeps its value.
    /// The Setting emptiness check runs last.
    /// </summary>
    private void DeviceInfoCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (this.deviceInfoCheckBox.Checked)
            {
                batteryRemainCheckBox.Enabled = localIdCheckBox.Enabled = this.localNameCheckBox.Enabled = this.hwVersionCheckBox.Enabled = this.cpVersionCheckBox.Enabled = uiVersionCheckBox.Enabled = rssiCheckBox.Enabled = this.localTimeCheckBox.Enabled = bluetoothInfoCheckBox.Enabled = true;
                this.batteryRemainCheckBox.Checked = this.menu.menuPart5.ubBatteryRemainVisible;
                localIdCheckBox.Checked = this.menu.menuPart5.ubLocalIdVisible;
                this.localNameCheckBox.Checked = this.menu.menuPart5.ubLocalNameVisible;
                this.hwVersionCheckBox.Checked = this.menu.menuPart5.ubHwVersionVisible;
                this.cpVersionCheckBox.Checked = this.menu.menuPart5.ubCpVersionVisible;
                uiVersionCheckBox.Checked = this.menu.menuPart5.ubUiVersionVisible;
                rssiCheckBox.Checked = this.menu.menuPart5.ubRSSIVisible;
                this.localTimeCheckBox.Checked = this.menu.menuPart52.ubLocalTimeVisible;
                bluetoothInfoCheckBox.Checked = this.menu.menuPart52.ubBluetoothInfoVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = this.deviceInfoCheckBox.Checked;
        }
        batteryRemainCheckBox.Enabled = localIdCheckBox.Enabled = this.localNameCheckBox.Enabled = this.hwVersionCheckBox.Enabled = this.cpVersionCheckBox.Enabled = uiVersionCheckBox.Enabled = rssiCheckBox.Enabled = this.localTimeCheckBox.Enabled = bluetoothInfoCheckBox.Enabled = enabled;
        localIdCheckBox.Checked = this.localNameCheckBox.Checked = this.hwVersionCheckBox.Checked = this.cpVersionCheckBox.Checked = uiVersionCheckBox.Checked = rssiCheckBox.Checked = this.localTimeCheckBox.Checked = enabled;
        if (bluetoothSupported)
            bluetoothInfoCheckBox.Checked = enabled;
        CheckSettingGroupEmpty();
    }

    /// <summary>
    /// Clears Device Info when its visible children are all off. Battery remain is not checked.
    /// Bluetooth info counts only when Bluetooth is supported: with Bluetooth unsupported and the
    /// other seven boxes cleared, Device Info is cleared even if the hidden Bluetooth info box is
    /// checked.
    /// </summary>
    private void DeviceInfoChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (localIdCheckBox.Checked || this.localNameCheckBox.Checked || this.hwVersionCheckBox.Checked || this.cpVersionCheckBox.Checked || uiVersionCheckBox.Checked || rssiCheckBox.Checked || this.localTimeCheckBox.Checked)
        {
            return;
        }
        bool isEmpty = true;
        if (bluetoothSupported)
        {
            isEmpty &= !bluetoothInfoCheckBox.Checked;
        }
        if (!isEmpty)
        {
            return;
        }
        this.deviceInfoCheckBox.Focus();
        this.deviceInfoCheckBox.Checked = false;
    }

    /// <summary>
    /// Example of the shared pattern. During loading, with the record's scan flag on, switch on and
    /// edit off, both children are enabled, switch ends checked and edit unchecked, with no
    /// cascade. After loading, clearing Scan disables and clears both children;
    /// ScanChild_CheckedChanged then sees them empty and sets Scan to false, which it already is,
    /// so no further event fires.
    /// </summary>
    private void ScanCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (scanCheckBox.Checked)
            {
                scanSwitchCheckBox.Enabled = scanEditCheckBox.Enabled = true;
                scanSwitchCheckBox.Checked = this.menu.menuPart6.ubScanSwitchVisible;
                scanEditCheckBox.Checked = this.menu.menuPart6.ubScanEditVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = scanCheckBox.Checked;
        }
        scanSwitchCheckBox.Enabled = scanEditCheckBox.Enabled = enabled;
        scanSwitchCheckBox.Checked = scanEditCheckBox.Checked = enabled;
    }

    /// <summary>
    /// Clears Scan once both children are off. The parent's handler then disables them.
    /// </summary>
    private void ScanChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (scanSwitchCheckBox.Checked)
        {
            return;
        }
        if (scanEditCheckBox.Checked)
        {
            return;
        }
        this.scanCheckBox.Focus();
        scanCheckBox.Checked = false;
    }

    /// <summary>
    /// Same pattern for Call Log and its outgoing, answered and missed children.
    /// </summary>
    private void CallLogCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (this.callLogCheckBox.Checked)
            {
                this.callLogOutgoingCheckBox.Enabled = callLogAnsweredCheckBox.Enabled = callLogMissedCheckBox.Enabled = true;
                this.callLogOutgoingCheckBox.Checked = this.menu.menuPart16.ubCallLogOutgoingVisible;
                callLogAnsweredCheckBox.Checked = this.menu.menuPart16.ubCallLogAnsweredVisible;
                callLogMissedCheckBox.Checked = this.menu.menuPart16.ubCallLogMissedVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = this.callLogCheckBox.Checked;
        }
        this.callLogOutgoingCheckBox.Enabled = callLogAnsweredCheckBox.Enabled = callLogMissedCheckBox.Enabled = enabled;
        this.callLogOutgoingCheckBox.Checked = callLogAnsweredCheckBox.Checked = callLogMissedCheckBox.Checked = enabled;
    }

    /// <summary>
    /// Clears Call Log once all three children are off.
    /// </summary>
    private void CallLogChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (this.callLogOutgoingCheckBox.Checked)
        {
            return;
        }
        if (callLogAnsweredCheckBox.Checked)
        {
            return;
        }
        if (callLogMissedCheckBox.Checked)
        {
            return;
        }
        this.callLogCheckBox.Focus();
        this.callLogCheckBox.Checked = false;
    }

    /// <summary>
    /// Handles Accessory, with GPS and Bluetooth as its children. enabled starts from the parent's
    /// state, and outside loading it is kept. During loading with Accessory checked, both children
    /// are read from the record and their handlers are called directly to load their own children.
    /// Otherwise both take the state; each one whose value changes runs its handler, which cascades
    /// further and may run the accessory emptiness check.
    /// </summary>
    private void AccessoryCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = this.accessoryCheckBox.Checked;
        if (this.loading)
        {
            if (this.accessoryCheckBox.Checked)
            {
                this.gpsCheckBox.Enabled = bluetoothCheckBox.Enabled = true;
                this.gpsCheckBox.Checked = this.menu.menuPart8.ubGpsVisible;
                bluetoothCheckBox.Checked = this.menu.menuPart21.ubBluetoothVisible;
                GpsCheckBox_CheckedChanged(this.gpsCheckBox, null);
                BluetoothCheckBox_CheckedChanged(bluetoothCheckBox, null);
                return;
            }
            enabled = false;
        }
        this.gpsCheckBox.Enabled = bluetoothCheckBox.Enabled = enabled;
        this.gpsCheckBox.Checked = bluetoothCheckBox.Checked = enabled;
    }

    /// <summary>
    /// Clears Accessory when every supported feature box is off. Unsupported features are ignored:
    /// with GPS supported and Bluetooth not, clearing GPS clears Accessory even if the hidden
    /// Bluetooth box is checked. With neither supported it returns at once, so the hidden Accessory
    /// box is not changed here.
    /// </summary>
    private void CheckAccessoryGroupEmpty()
    {
        if (this.loading)
            return;
        if (!gpsSupported && !bluetoothSupported)
            return;
        bool isEmpty = true;
        if (gpsSupported)
        {
            isEmpty &= gpsSupported && !this.gpsCheckBox.Checked;
        }
        if (bluetoothSupported)
        {
            isEmpty &= bluetoothSupported && !bluetoothCheckBox.Checked;
        }
        if (!isEmpty)
            return;
        this.accessoryCheckBox.Focus();
        this.accessoryCheckBox.Checked = false;
    }

    /// <summary>
    /// Same parent pattern for GPS switch and GPS location. When GPS is supported, it then checks
    /// whether the accessory group has become empty.
    /// </summary>
    private void GpsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (this.gpsCheckBox.Checked)
            {
                this.gpsSwitchCheckBox.Enabled = gpsLocationCheckBox.Enabled = true;
                this.gpsSwitchCheckBox.Checked = this.menu.menuPart8.ubGpsSwitchVisible;
                gpsLocationCheckBox.Checked = this.menu.menuPart8.ubGpsLocationVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = this.gpsCheckBox.Checked;
        }
        this.gpsSwitchCheckBox.Enabled = gpsLocationCheckBox.Enabled = enabled;
        this.gpsSwitchCheckBox.Checked = gpsLocationCheckBox.Checked = enabled;
        if (gpsSupported)
        {
            CheckAccessoryGroupEmpty();
        }
    }

    /// <summary>
    /// Clears GPS once both children are off. The GPS handler then disables them and runs the
    /// accessory check.
    /// </summary>
    private void GpsChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (this.gpsSwitchCheckBox.Checked)
        {
            return;
        }
        if (gpsLocationCheckBox.Checked)
        {
            return;
        }
        this.gpsCheckBox.Select();
        this.gpsCheckBox.Checked = false;
    }

    /// <summary>
    /// Same parent pattern for the Bluetooth mode and auto-connect children. When Bluetooth is
    /// supported, it then checks whether the accessory group has become empty.
    /// </summary>
    private void BluetoothCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (bluetoothCheckBox.Checked)
            {
                bluetoothModeCheckBox.Enabled = bluetoothConnectCheckBox.Enabled = true;
                bluetoothModeCheckBox.Checked = this.menu.menuPart21.ubBluetoothModeVisible;
                bluetoothConnectCheckBox.Checked = this.menu.menuPart21.ubBluetoothConnectVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = bluetoothCheckBox.Checked;
        }
        bluetoothModeCheckBox.Enabled = bluetoothConnectCheckBox.Enabled = enabled;
        bluetoothModeCheckBox.Checked = bluetoothConnectCheckBox.Checked = enabled;
        if (bluetoothSupported)
        {
            CheckAccessoryGroupEmpty();
        }
    }

    /// <summary>
    /// Clears Bluetooth once both children are off.
    /// </summary>
    private void BluetoothChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (bluetoothModeCheckBox.Checked)
        {
            return;
        }
        if (bluetoothConnectCheckBox.Checked)
        {
            return;
        }
        bluetoothCheckBox.Select();
        bluetoothCheckBox.Checked = false;
    }

    /// <summary>
    /// Handles Contact, whose children are contact list, contact add, manual dial, control service
    /// and the hidden group contact box. During loading these are only read from the record, and
    /// LoadMenu runs their own handlers afterwards. Outside loading, each child whose value changes
    /// runs its own handler, so clearing Contact also clears the contact list, dial and control
    /// service children.
    /// </summary>
    private void ContactCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (this.contactCheckBox.Checked)
            {
                contactListCheckBox.Enabled = this.contactAddCheckBox.Enabled = this.manualDialCheckBox.Enabled = controlServiceCheckBox.Enabled = this.groupContactCheckBox.Enabled = true;
                contactListCheckBox.Checked = this.menu.ucContactListVisible == 1;
                this.contactAddCheckBox.Checked = this.menu.ucContactAddVisible == 1;
                this.manualDialCheckBox.Checked = this.menu.menuPart13.ubManualDialVisible;
                this.groupContactCheckBox.Checked = this.menu.menuPart11.ubGroupContactVisible;
                controlServiceCheckBox.Checked = this.menu.menuPart14.ubControlServiceVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = this.contactCheckBox.Checked;
        }
        contactListCheckBox.Enabled = this.contactAddCheckBox.Enabled = this.manualDialCheckBox.Enabled = controlServiceCheckBox.Enabled = this.groupContactCheckBox.Enabled = enabled;
        contactListCheckBox.Checked = this.contactAddCheckBox.Checked = this.manualDialCheckBox.Checked = this.groupContactCheckBox.Checked = controlServiceCheckBox.Checked = enabled;
    }

    /// <summary>
    /// Shared by contact add, the hidden extra contact add box and the hidden group contact box;
    /// each change only re-runs the Contact emptiness check.
    /// </summary>
    private void ContactChild_CheckedChanged(object sender, EventArgs e)
    {
        CheckContactGroupEmpty();
    }

    /// <summary>
    /// Clears Contact when contact add, contact list, manual dial and control service are all off;
    /// the group contact box is not checked. The contact list, manual dial and control service
    /// parent handlers call it too, because clearing one of them can leave Contact empty.
    /// </summary>
    private void CheckContactGroupEmpty()
    {
        if (this.loading)
        {
            return;
        }
        if (this.contactAddCheckBox.Checked)
        {
            return;
        }
        if (contactListCheckBox.Checked)
        {
            return;
        }
        if (this.manualDialCheckBox.Checked || controlServiceCheckBox.Checked)
        {
            return;
        }
        this.contactCheckBox.Focus();
        this.contactCheckBox.Checked = false;
    }

    private void GroupContactAddCheckBox_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Same parent pattern for the six contact list children. During loading it also reads contact
    /// add again from the record. Outside loading it ends with the Contact emptiness check, because
    /// contact list is itself a Contact child.
    /// </summary>
    private void ContactListCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (contactListCheckBox.Checked)
            {
                privateContactCheckBox.Enabled = this.groupCallContactCheckBox.Enabled = this.allContactCheckBox.Enabled = this.contactViewCheckBox.Enabled = contactEditCheckBox.Enabled = this.contactDeleteCheckBox.Enabled = true;
                privateContactCheckBox.Checked = this.menu.menuPart12.ubPrivateContactVisible;
                this.groupCallContactCheckBox.Checked = this.menu.menuPart12.ubGrpCallContactVisible;
                this.allContactCheckBox.Checked = this.menu.menuPart12.ubAllContactVisible;
                this.contactViewCheckBox.Checked = this.menu.menuPart12.ubContactViewVisible;
                contactEditCheckBox.Checked = this.menu.menuPart12.ubContactEditVisible;
                this.contactDeleteCheckBox.Checked = this.menu.menuPart12.ubContactDeleteVisible;
                contactAddCheckBox.Checked = this.menu.ucContactAddVisible == 1;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = contactListCheckBox.Checked;
        }
        privateContactCheckBox.Enabled = this.groupCallContactCheckBox.Enabled = this.allContactCheckBox.Enabled = this.contactViewCheckBox.Enabled = contactEditCheckBox.Enabled = this.contactDeleteCheckBox.Enabled = enabled;
        privateContactCheckBox.Checked = this.groupCallContactCheckBox.Checked = this.allContactCheckBox.Checked = this.contactViewCheckBox.Checked = contactEditCheckBox.Checked = this.contactDeleteCheckBox.Checked = enabled;
        CheckContactGroupEmpty();
    }

    /// <summary>
    /// Clears Contacts when all six children are off. The change raises its handler, which runs the
    /// Contact emptiness check in turn.
    /// </summary>
    private void ContactListChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (privateContactCheckBox.Checked)
        {
            return;
        }
        if (this.groupCallContactCheckBox.Checked)
        {
            return;
        }
        if (this.allContactCheckBox.Checked || this.contactViewCheckBox.Checked || contactEditCheckBox.Checked || this.contactDeleteCheckBox.Checked)
        {
            return;
        }
        contactListCheckBox.Focus();
        contactListCheckBox.Checked = false;
    }

    /// <summary>
    /// Same parent pattern for private and group dial. It ends with the Contact emptiness check,
    /// because manual dial is a Contact child.
    /// </summary>
    private void ManualDialCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (this.manualDialCheckBox.Checked)
            {
                privateDialCheckBox.Enabled = groupDialCheckBox.Enabled = true;
                privateDialCheckBox.Checked = this.menu.menuPart13.ubPrivateDialVisible;
                groupDialCheckBox.Checked = this.menu.menuPart13.ubGroupDialVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = this.manualDialCheckBox.Checked;
        }
        privateDialCheckBox.Enabled = groupDialCheckBox.Enabled = enabled;
        privateDialCheckBox.Checked = groupDialCheckBox.Checked = enabled;
        CheckContactGroupEmpty();
    }

    /// <summary>
    /// Clears manual dial once both dial children are off.
    /// </summary>
    private void ManualDialChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (privateDialCheckBox.Checked)
        {
            return;
        }
        if (groupDialCheckBox.Checked)
        {
            return;
        }
        this.manualDialCheckBox.Focus();
        this.manualDialCheckBox.Checked = false;
    }

    /// <summary>
    /// Same parent pattern for the five Misc children. It ends with the Contact emptiness check,
    /// because control service is a Contact child.
    /// </summary>
    private void ControlServiceCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (controlServiceCheckBox.Checked)
            {
                deviceCheckCheckBox.Enabled = this.callAlertCheckBox.Enabled = this.remoteMonitorCheckBox.Enabled = remoteKillCheckBox.Enabled = remoteActivateCheckBox.Enabled = true;
                deviceCheckCheckBox.Checked = this.menu.menuPart14.ubDeviceCheckVisible;
                this.callAlertCheckBox.Checked = this.menu.menuPart14.ubCallAlertVisible;
                this.remoteMonitorCheckBox.Checked = this.menu.menuPart14.ubRemoteMonitorVisible;
                remoteKillCheckBox.Checked = this.menu.menuPart14.ubRemoteKillVisible;
                remoteActivateCheckBox.Checked = this.menu.menuPart14.ubRemoteActivateVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = controlServiceCheckBox.Checked;
        }
        deviceCheckCheckBox.Enabled = this.callAlertCheckBox.Enabled = this.remoteMonitorCheckBox.Enabled = remoteKillCheckBox.Enabled = remoteActivateCheckBox.Enabled = enabled;
        deviceCheckCheckBox.Checked = this.callAlertCheckBox.Checked = this.remoteMonitorCheckBox.Checked = remoteKillCheckBox.Checked = remoteActivateCheckBox.Checked = enabled;
        CheckContactGroupEmpty();
    }

    /// <summary>
    /// Clears Misc once all five children are off.
    /// </summary>
    private void ControlServiceChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (deviceCheckCheckBox.Checked)
        {
            return;
        }
        if (this.callAlertCheckBox.Checked)
        {
            return;
        }
        if (this.remoteMonitorCheckBox.Checked || remoteKillCheckBox.Checked || remoteActivateCheckBox.Checked)
        {
            return;
        }
        controlServiceCheckBox.Focus();
        controlServiceCheckBox.Checked = false;
    }

    /// <summary>
    /// Same parent pattern for the five SMS boxes. SMS is a stand-alone section, so no higher
    /// emptiness check follows.
    /// </summary>
    private void SmsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (smsCheckBox.Checked)
            {
                newSmsCheckBox.Enabled = this.presetSmsCheckBox.Enabled = inboxSmsCheckBox.Enabled = outboxSmsCheckBox.Enabled = draftsSmsCheckBox.Enabled = true;
                newSmsCheckBox.Checked = this.menu.menuPart15.ubNewSmsVisible;
                this.presetSmsCheckBox.Checked = this.menu.menuPart15.ubPresetSmsVisible;
                inboxSmsCheckBox.Checked = this.menu.menuPart15.ubInboxSmsVisible;
                outboxSmsCheckBox.Checked = this.menu.menuPart15.ubOutboxSmsVisible;
                draftsSmsCheckBox.Checked = this.menu.menuPart15.ubDraftsSmsVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = smsCheckBox.Checked;
        }
        newSmsCheckBox.Enabled = this.presetSmsCheckBox.Enabled = inboxSmsCheckBox.Enabled = outboxSmsCheckBox.Enabled = draftsSmsCheckBox.Enabled = enabled;
        newSmsCheckBox.Checked = this.presetSmsCheckBox.Checked = inboxSmsCheckBox.Checked = outboxSmsCheckBox.Checked = draftsSmsCheckBox.Checked = enabled;
    }

    /// <summary>
    /// Clears SMS once all five children are off.
    /// </summary>
    private void SmsChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (newSmsCheckBox.Checked)
        {
            return;
        }
        if (this.presetSmsCheckBox.Checked)
        {
            return;
        }
        if (inboxSmsCheckBox.Checked || outboxSmsCheckBox.Checked || draftsSmsCheckBox.Checked)
        {
            return;
        }
        smsCheckBox.Focus();
        smsCheckBox.Checked = false;
    }

    /// <summary>
    /// Same parent pattern for the four Bluetooth mic boxes. They are hidden, so this runs only
    /// from LoadMenu or from cascades raised in code.
    /// </summary>
    private void BluetoothMicCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool enabled = true;
        if (this.loading)
        {
            if (this.bluetoothMicCheckBox.Checked)
            {
                this.bluetoothMicDigitalCheckBox.Enabled = this.bluetoothMicAnalogCheckBox.Enabled = bluetoothMicDigitalSpeakerCheckBox.Enabled = bluetoothMicAnalogSpeakerCheckBox.Enabled = true;
                this.bluetoothMicDigitalCheckBox.Checked = this.menu.menuPart25.ubBluetoothMIC_DVisible;
                this.bluetoothMicAnalogCheckBox.Checked = this.menu.menuPart25.ubBluetoothMIC_AVisible;
                bluetoothMicDigitalSpeakerCheckBox.Checked = this.menu.menuPart25.ubBluetoothMIC_D_SPKVisible;
                bluetoothMicAnalogSpeakerCheckBox.Checked = this.menu.menuPart25.ubBluetoothMIC_A_SPKVisible;
                return;
            }
            enabled = false;
        }
        else
        {
            enabled = this.bluetoothMicCheckBox.Checked;
        }
        this.bluetoothMicDigitalCheckBox.Enabled = this.bluetoothMicAnalogCheckBox.Enabled = bluetoothMicDigitalSpeakerCheckBox.Enabled = bluetoothMicAnalogSpeakerCheckBox.Enabled = enabled;
        this.bluetoothMicDigitalCheckBox.Checked = this.bluetoothMicAnalogCheckBox.Checked = bluetoothMicDigitalSpeakerCheckBox.Checked = bluetoothMicAnalogSpeakerCheckBox.Checked = enabled;
    }

    /// <summary>
    /// Clears the Bluetooth mic parent once all four children are off.
    /// </summary>
    private void BluetoothMicChild_CheckedChanged(object sender, EventArgs e)
    {
        if (this.loading)
        {
            return;
        }
        if (this.bluetoothMicDigitalCheckBox.Checked)
        {
            return;
        }
        if (this.bluetoothMicAnalogCheckBox.Checked)
        {
            return;
        }
        if (bluetoothMicDigitalSpeakerCheckBox.Checked || bluetoothMicAnalogSpeakerCheckBox.Checked)
        {
            return;
        }
        this.bluetoothMicCheckBox.Focus();
        this.bluetoothMicCheckBox.Checked = false;
    }

    /// <summary>
    /// The component container is disposed only on an explicit dispose and only when one exists;
    /// base disposal follows in every case.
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
    /// A default RowStyle sizes its row to its content.
    /// </summary>
    private static void AddAutoRows(TableLayoutPanel panel, int count)
    {
        for (int i = 0; i < count; i++)
        {
            panel.RowStyles.Add(new RowStyle());
        }
    }

    /// <summary>
    /// Adds count rows of fixed pixel height; layouts use these for spacer rows between sections.
    /// </summary>
    private static void AddAbsoluteRows(TableLayoutPanel panel, int count, float height)
    {
        for (int i = 0; i < count; i++)
        {
            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, height));
        }
    }

    /// <summary>
    /// Gives a box the common look: anchored right, check box on the right of the text, 16 pixels
    /// high. Name and starting text are looked up from integer keys; ApplyTexts replaces the text
    /// on Load for the boxes it sets. The handler is attached here, before Load, so every Checked
    /// change in LoadMenu already reaches it. A null handler leaves the box unwired, as for Zone
    /// and mode select.
    /// </summary>
    private static void SetupCheckBox(CheckBox checkBox, int x, int y, int width, int tabIndex, int nameKey, int textKey, EventHandler checkedChanged)
    {
        checkBox.Anchor = AnchorStyles.Right;
        checkBox.AutoSize = true;
        checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox.Location = new System.Drawing.Point(x, y);
        checkBox.Name = StringLookup.fix(nameKey);
        checkBox.Size = new System.Drawing.Size(width, 16);
        checkBox.TabIndex = tabIndex;
        checkBox.Text = StringLookup.fix(textKey);
        checkBox.UseVisualStyleBackColor = true;
        if (checkedChanged != null)
        {
            checkBox.CheckedChanged += checkedChanged;
        }
    }

    /// <summary>
    /// Sets up a bold section header that spans two columns of the given panel, is 220 pixels wide
    /// and has centred text, with the font family looked up by key.
    /// </summary>
    private static void SetupHeaderLabel(TableLayoutPanel panel, Label label, bool autoSize, DockStyle dock, System.Drawing.Color backColor, float fontSize, int x, int y, int height, int tabIndex, int nameKey, int textKey)
    {
        label.AutoSize = autoSize;
        label.BackColor = backColor;
        panel.SetColumnSpan(label, 2);
        label.Dock = dock;
        label.Font = new System.Drawing.Font(StringLookup.fix(778196146), fontSize, System.Drawing.FontStyle.Bold);
        label.Location = new System.Drawing.Point(x, y);
        label.Name = StringLookup.fix(nameKey);
        label.Size = new System.Drawing.Size(220, height);
        label.TabIndex = tabIndex;
        label.Text = StringLookup.fix(textKey);
        label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    }

    /// <summary>
    /// Builds the control tree. mainLayout has six equal columns, with leftLayout and rightLayout
    /// spanning three each, and 4 + 36 + 1 + 1 = 42 rows. In each side layout, sections are
    /// separated by 20-pixel spacer rows, such as left rows 24, 39 and 45 and right rows 11, 15 and
    /// 20, each placed just before a header row. Right rows 2, 11 and 15 are the ones
    /// ApplyVisibility resizes. Several boxes start hidden, and Load and Validated are wired last.
    /// </summary>
    private void InitializeComponent()
    {
        mainLayout = new TableLayoutPanel();
        titleLabel = new Label();
        settingCheckBox = new CheckBox();
        leftLayout = new TableLayoutPanel();
        emergencyAlarmCheckBox = new CheckBox();
        monitorCheckBox = new CheckBox();
        settingHeaderLabel = new Label();
        deviceSetCheckBox = new CheckBox();
        languageSetCheckBox = new CheckBox();
        ledCheckBox = new CheckBox();
        backlightCheckBox = new CheckBox();
        toneAlertCheckBox = new CheckBox();
        keypadLockCheckBox = new CheckBox();
        reservedDeviceCheckBox = new CheckBox();
        covertCheckBox = new CheckBox();
        workAloneCheckBox = new CheckBox();
        powerOnPasswordCheckBox = new CheckBox();
        powerOnUiCheckBox = new CheckBox();
        talkaroundCheckBox = new CheckBox();
        squelchLevelCheckBox = new CheckBox();
        voxCheckBox = new CheckBox();
        upendCheckBox = new CheckBox();
        channelSetHeaderLabel = new Label();
        channelSetCheckBox = new CheckBox();
        channelNameCheckBox = new CheckBox();
        totCheckBox = new CheckBox();
        sendFreqCheckBox = new CheckBox();
        recvFreqCheckBox = new CheckBox();
        subaudioFreqCheckBox = new CheckBox();
        colorCodeCheckBox = new CheckBox();
        repeaterSlotCheckBox = new CheckBox();
        txContactCheckBox = new CheckBox();
        rxGroupListCheckBox = new CheckBox();
        subaudioCheckBox = new CheckBox();
        encryptHeaderLabel = new Label();
        encryptCheckBox = new CheckBox();
        encryptSwitchCheckBox = new CheckBox();
        encryptNewCheckBox = new CheckBox();
        encryptKeyListCheckBox = new CheckBox();
        deviceInfoHeaderLabel = new Label();
        deviceInfoCheckBox = new CheckBox();
        localIdCheckBox = new CheckBox();
        localNameCheckBox = new CheckBox();
        hwVersionCheckBox = new CheckBox();
        cpVersionCheckBox = new CheckBox();
        batteryRemainCheckBox = new CheckBox();
        uiVersionCheckBox = new CheckBox();
        zoneHeaderLabel = new Label();
        zoneCheckBox = new CheckBox();
        scanHeaderLabel = new Label();
        scanCheckBox = new CheckBox();
        scanSwitchCheckBox = new CheckBox();
        scanEditCheckBox = new CheckBox();
        roamHeaderLabel = new Label();
        roamCheckBox = new CheckBox();
        siteLockCheckBox = new CheckBox();
        manualSiteRoamCheckBox = new CheckBox();
        callLogCheckBox = new CheckBox();
        callLogOutgoingCheckBox = new CheckBox();
        callLogAnsweredCheckBox = new CheckBox();
        callLogMissedCheckBox = new CheckBox();
        callLogHeaderLabel = new Label();
        rssiCheckBox = new CheckBox();
        timeZoneCheckBox = new CheckBox();
        localTimeCheckBox = new CheckBox();
        powerLevelCheckBox = new CheckBox();
        extraLedCheckBox = new CheckBox();
        backToBackCheckBox = new CheckBox();
        bluetoothInfoCheckBox = new CheckBox();
        setLocalTimeCheckBox = new CheckBox();
        logoutCheckBox = new CheckBox();
        rightLayout = new TableLayoutPanel();
        accessoryHeaderLabel = new Label();
        accessoryCheckBox = new CheckBox();
        gpsHeaderLabel = new Label();
        gpsCheckBox = new CheckBox();
        gpsSwitchCheckBox = new CheckBox();
        gpsLocationCheckBox = new CheckBox();
        groupContactHeaderLabel = new Label();
        groupContactCheckBox = new CheckBox();
        groupContactAddCheckBox = new CheckBox();
        contactHeaderLabel = new Label();
        contactCheckBox = new CheckBox();
        contactAddCheckBox = new CheckBox();
        extraContactAddCheckBox = new CheckBox();
        contactListHeaderLabel = new Label();
        contactListCheckBox = new CheckBox();
        privateContactCheckBox = new CheckBox();
        groupCallContactCheckBox = new CheckBox();
        allContactCheckBox = new CheckBox();
        contactViewCheckBox = new CheckBox();
        contactEditCheckBox = new CheckBox();
        contactDeleteCheckBox = new CheckBox();
        manualDialHeaderLabel = new Label();
        manualDialCheckBox = new CheckBox();
        privateDialCheckBox = new CheckBox();
        groupDialCheckBox = new CheckBox();
        controlServiceHeaderLabel = new Label();
        controlServiceCheckBox = new CheckBox();
        deviceCheckCheckBox = new CheckBox();
        callAlertCheckBox = new CheckBox();
        remoteMonitorCheckBox = new CheckBox();
        remoteKillCheckBox = new CheckBox();
        remoteActivateCheckBox = new CheckBox();
        smsHeaderLabel = new Label();
        smsCheckBox = new CheckBox();
        presetSmsCheckBox = new CheckBox();
        newSmsCheckBox = new CheckBox();
        inboxSmsCheckBox = new CheckBox();
        outboxSmsCheckBox = new CheckBox();
        draftsSmsCheckBox = new CheckBox();
        bluetoothHeaderLabel = new Label();
        bluetoothCheckBox = new CheckBox();
        bluetoothModeCheckBox = new CheckBox();
        bluetoothConnectCheckBox = new CheckBox();
        bluetoothMicHeaderLabel = new Label();
        bluetoothMicCheckBox = new CheckBox();
        bluetoothMicDigitalCheckBox = new CheckBox();
        bluetoothMicAnalogCheckBox = new CheckBox();
        bluetoothMicDigitalSpeakerCheckBox = new CheckBox();
        bluetoothMicAnalogSpeakerCheckBox = new CheckBox();
        modeSelectCheckBox = new CheckBox();
        mainLayout.SuspendLayout();
        leftLayout.SuspendLayout();
        rightLayout.SuspendLayout();
        this.SuspendLayout();

        mainLayout.AutoScroll = true;
        mainLayout.AutoSize = true;
        mainLayout.ColumnCount = 6;
        for (int i = 0; i < 6; i++)
        {
            mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
        }
        mainLayout.Controls.Add(titleLabel, 0, 0);
        mainLayout.Controls.Add(settingCheckBox, 2, 3);
        mainLayout.Controls.Add(leftLayout, 0, 4);
        mainLayout.Controls.Add(rightLayout, 3, 4);
        mainLayout.Controls.Add(modeSelectCheckBox, 2, 2);
        mainLayout.Dock = DockStyle.Fill;
        mainLayout.Location = new System.Drawing.Point(0, 0);
        mainLayout.Name = StringLookup.fix(778195645);
        mainLayout.RowCount = 42;
        AddAutoRows(mainLayout, 4);
        AddAbsoluteRows(mainLayout, 36, 20f);
        AddAbsoluteRows(mainLayout, 1, 900f);
        AddAbsoluteRows(mainLayout, 1, 20f);
        mainLayout.Size = new System.Drawing.Size(661, 787);
        mainLayout.TabIndex = 2;
        mainLayout.Click += new EventHandler(Layout_Click);

        titleLabel.AutoSize = true;
        titleLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
        mainLayout.SetColumnSpan(titleLabel, 6);
        titleLabel.Dock = DockStyle.Fill;
        titleLabel.Font = new System.Drawing.Font(StringLookup.fix(778196146), 15.75f, System.Drawing.FontStyle.Bold);
        titleLabel.Location = new System.Drawing.Point(0, 0);
        titleLabel.Margin = new Padding(0);
        titleLabel.Name = StringLookup.fix(778184210);
        titleLabel.Size = new System.Drawing.Size(661, 21);
        titleLabel.TabIndex = 58;
        titleLabel.Text = StringLookup.fix(778184698);
        titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        SetupCheckBox(settingCheckBox, 279, 46, 48, 61, 778184658, 778184633, new EventHandler(SettingCheckBox_CheckedChanged));

        leftLayout.AutoSize = true;
        leftLayout.ColumnCount = 4;
        mainLayout.SetColumnSpan(leftLayout, 3);
        leftLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
        leftLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
        leftLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
        leftLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
        leftLayout.Controls.Add(emergencyAlarmCheckBox, 1, 38);
        leftLayout.Controls.Add(monitorCheckBox, 1, 19);
        leftLayout.Controls.Add(settingHeaderLabel, 1, 0);
        leftLayout.Controls.Add(deviceSetCheckBox, 1, 1);
        leftLayout.Controls.Add(languageSetCheckBox, 1, 2);
        leftLayout.Controls.Add(ledCheckBox, 1, 4);
        leftLayout.Controls.Add(backlightCheckBox, 1, 5);
        leftLayout.Controls.Add(toneAlertCheckBox, 1, 6);
        leftLayout.Controls.Add(keypadLockCheckBox, 1, 7);
        leftLayout.Controls.Add(reservedDeviceCheckBox, 1, 8);
        leftLayout.Controls.Add(covertCheckBox, 1, 9);
        leftLayout.Controls.Add(workAloneCheckBox, 1, 10);
        leftLayout.Controls.Add(powerOnPasswordCheckBox, 1, 11);
        leftLayout.Controls.Add(powerOnUiCheckBox, 1, 12);
        leftLayout.Controls.Add(talkaroundCheckBox, 1, 15);
        leftLayout.Controls.Add(squelchLevelCheckBox, 1, 16);
        leftLayout.Controls.Add(voxCheckBox, 1, 17);
        leftLayout.Controls.Add(upendCheckBox, 1, 18);
        leftLayout.Controls.Add(channelSetHeaderLabel, 1, 25);
        leftLayout.Controls.Add(channelSetCheckBox, 1, 26);
        leftLayout.Controls.Add(channelNameCheckBox, 1, 27);
        leftLayout.Controls.Add(totCheckBox, 1, 29);
        leftLayout.Controls.Add(sendFreqCheckBox, 1, 30);
        leftLayout.Controls.Add(recvFreqCheckBox, 1, 31);
        leftLayout.Controls.Add(subaudioFreqCheckBox, 1, 32);
        leftLayout.Controls.Add(colorCodeCheckBox, 1, 33);
        leftLayout.Controls.Add(repeaterSlotCheckBox, 1, 34);
        leftLayout.Controls.Add(txContactCheckBox, 1, 35);
        leftLayout.Controls.Add(rxGroupListCheckBox, 1, 36);
        leftLayout.Controls.Add(subaudioCheckBox, 1, 37);
        leftLayout.Controls.Add(encryptHeaderLabel, 1, 40);
        leftLayout.Controls.Add(encryptCheckBox, 1, 41);
        leftLayout.Controls.Add(encryptSwitchCheckBox, 1, 42);
        leftLayout.Controls.Add(encryptNewCheckBox, 1, 43);
        leftLayout.Controls.Add(encryptKeyListCheckBox, 1, 44);
        leftLayout.Controls.Add(deviceInfoHeaderLabel, 1, 46);
        leftLayout.Controls.Add(deviceInfoCheckBox, 1, 47);
        leftLayout.Controls.Add(localIdCheckBox, 1, 48);
        leftLayout.Controls.Add(localNameCheckBox, 1, 49);
        leftLayout.Controls.Add(hwVersionCheckBox, 1, 50);
        leftLayout.Controls.Add(cpVersionCheckBox, 1, 51);
        leftLayout.Controls.Add(batteryRemainCheckBox, 1, 53);
        leftLayout.Controls.Add(uiVersionCheckBox, 1, 54);
        leftLayout.Controls.Add(zoneHeaderLabel, 1, 59);
        leftLayout.Controls.Add(zoneCheckBox, 1, 60);
        leftLayout.Controls.Add(scanHeaderLabel, 1, 62);
        leftLayout.Controls.Add(scanCheckBox, 1, 63);
        leftLayout.Controls.Add(scanSwitchCheckBox, 1, 64);
        leftLayout.Controls.Add(scanEditCheckBox, 1, 65);
        leftLayout.Controls.Add(roamHeaderLabel, 1, 67);
        leftLayout.Controls.Add(roamCheckBox, 1, 68);
        leftLayout.Controls.Add(siteLockCheckBox, 1, 69);
        leftLayout.Controls.Add(manualSiteRoamCheckBox, 1, 70);
        leftLayout.Controls.Add(callLogCheckBox, 1, 73);
        leftLayout.Controls.Add(callLogOutgoingCheckBox, 1, 74);
        leftLayout.Controls.Add(callLogAnsweredCheckBox, 1, 75);
        leftLayout.Controls.Add(callLogMissedCheckBox, 1, 76);
        leftLayout.Controls.Add(callLogHeaderLabel, 1, 72);
        leftLayout.Controls.Add(rssiCheckBox, 1, 55);
        leftLayout.Controls.Add(timeZoneCheckBox, 1, 20);
        leftLayout.Controls.Add(localTimeCheckBox, 1, 56);
        leftLayout.Controls.Add(powerLevelCheckBox, 1, 28);
        leftLayout.Controls.Add(extraLedCheckBox, 1, 3);
        leftLayout.Controls.Add(backToBackCheckBox, 1, 21);
        leftLayout.Controls.Add(bluetoothInfoCheckBox, 1, 57);
        leftLayout.Controls.Add(setLocalTimeCheckBox, 0, 22);
        leftLayout.Controls.Add(logoutCheckBox, 1, 23);
        leftLayout.Dock = DockStyle.Fill;
        leftLayout.Location = new System.Drawing.Point(3, 68);
        leftLayout.Name = StringLookup.fix(778204615);
        leftLayout.RowCount = 91;
        mainLayout.SetRowSpan(leftLayout, 38);
        AddAutoRows(leftLayout, 24);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 14);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 5);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 12);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 2);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 4);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 4);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 5);
        AddAbsoluteRows(leftLayout, 1, 20f);
        AddAutoRows(leftLayout, 9);
        AddAbsoluteRows(leftLayout, 10, 20f);
        leftLayout.Size = new System.Drawing.Size(324, 1634);
        leftLayout.TabIndex = 62;
        leftLayout.Click += new EventHandler(Layout_Click);

        SetupCheckBox(emergencyAlarmCheckBox, 102, 788, 72, 203, 778217181, 778217148, new EventHandler(ChannelSetChild_CheckedChanged));
        emergencyAlarmCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        emergencyAlarmCheckBox.Visible = false;
        SetupCheckBox(monitorCheckBox, 126, 375, 48, 202, 778217135, 778230147, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupHeaderLabel(leftLayout, settingHeaderLabel, false, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 67, 0, 20, 76, 778184628, 778184600);
        SetupCheckBox(deviceSetCheckBox, 102, 23, 72, 77, 778184599, 778184560, new EventHandler(DeviceSetCheckBox_CheckedChanged));
        SetupCheckBox(languageSetCheckBox, 126, 45, 48, 78, 778184547, 778184514, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(ledCheckBox, 96, 89, 78, 79, 778184505, 778184480, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(backlightCheckBox, 114, 111, 60, 80, 778184471, 778182896, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(toneAlertCheckBox, 114, 133, 60, 81, 778182893, 778182862, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(keypadLockCheckBox, 114, 155, 60, 82, 778182843, 778182821, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(reservedDeviceCheckBox, 126, 177, 48, 83, 778182806, 778182783, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(covertCheckBox, 102, 199, 72, 84, 778182762, 778182736, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(workAloneCheckBox, 102, 221, 72, 85, 778182723, 778182700, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(powerOnPasswordCheckBox, 102, 243, 72, 86, 778182687, 778183161, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(powerOnUiCheckBox, 102, 265, 72, 87, 778183144, 778189374, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(talkaroundCheckBox, 126, 287, 48, 157, 778183028, 778182998, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(squelchLevelCheckBox, 102, 309, 72, 158, 778182989, 778182957, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(voxCheckBox, 126, 331, 48, 154, 778182940, 778183416, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(upendCheckBox, 126, 353, 48, 155, 778183415, 778183388, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupHeaderLabel(leftLayout, channelSetHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 67, 502, 19, 160, 778187940, 778195579);
        SetupCheckBox(channelSetCheckBox, 102, 524, 72, 161, 778183371, 778183349, new EventHandler(ChannelSetCheckBox_CheckedChanged));
        SetupCheckBox(channelNameCheckBox, 102, 546, 72, 162, 778183332, 778183303, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(totCheckBox, 102, 590, 72, 163, 778183286, 778183257, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(sendFreqCheckBox, 102, 612, 72, 164, 778183240, 778183223, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(recvFreqCheckBox, 102, 634, 72, 165, 778183206, 778183181, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(subaudioFreqCheckBox, 114, 656, 60, 167, 778183676, 778183647, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(colorCodeCheckBox, 114, 678, 60, 168, 778183624, 778183605, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(repeaterSlotCheckBox, 102, 700, 72, 169, 778183590, 778183552, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(txContactCheckBox, 90, 722, 84, 170, 778183539, 778183516, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(rxGroupListCheckBox, 90, 744, 84, 171, 778183501, 778183468, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(subaudioCheckBox, 126, 766, 48, 166, 778183453, 778231033, new EventHandler(ChannelSetChild_CheckedChanged));
        subaudioCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        subaudioCheckBox.Visible = false;
        SetupHeaderLabel(leftLayout, encryptHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Gainsboro, 12f, 67, 827, 16, 172, 778231028, 778204520);
        SetupCheckBox(encryptCheckBox, 126, 846, 48, 173, 778231002, 778204520, new EventHandler(EncryptCheckBox_CheckedChanged));
        encryptCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(encryptSwitchCheckBox, 102, 868, 72, 174, 778230977, 778230950, new EventHandler(EncryptChild_CheckedChanged));
        encryptSwitchCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(encryptNewCheckBox, 102, 890, 72, 175, 778230929, 778230899, new EventHandler(EncryptChild_CheckedChanged));
        encryptNewCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(encryptKeyListCheckBox, 102, 912, 72, 176, 778230882, 778230848, new EventHandler(EncryptChild_CheckedChanged));
        encryptKeyListCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupHeaderLabel(leftLayout, deviceInfoHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 67, 951, 19, 177, 778230835, 778199993);
        SetupCheckBox(deviceInfoCheckBox, 102, 973, 72, 178, 778230820, 778199993, new EventHandler(DeviceInfoCheckBox_CheckedChanged));
        SetupCheckBox(localIdCheckBox, 102, 995, 72, 180, 778230790, 778231277, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupCheckBox(localNameCheckBox, 102, 1017, 72, 181, 778231260, 778231225, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupCheckBox(hwVersionCheckBox, 102, 1039, 72, 182, 778231208, 778231189, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupCheckBox(cpVersionCheckBox, 114, 1061, 60, 183, 778231172, 778231137, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupCheckBox(batteryRemainCheckBox, 102, 1083, 72, 179, 778231084, 778231053, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupCheckBox(uiVersionCheckBox, 114, 1105, 60, 184, 778231548, 778231513, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupHeaderLabel(leftLayout, zoneHeaderLabel, true, DockStyle.None, System.Drawing.Color.Silver, 14.25f, 67, 1210, 19, 187, 778187966, 778187945);
        zoneHeaderLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        SetupCheckBox(zoneCheckBox, 126, 1232, 48, 186, 778231496, 778187945, null);
        SetupHeaderLabel(leftLayout, scanHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 67, 1271, 19, 191, 778231472, 778231459);
        SetupCheckBox(scanCheckBox, 126, 1293, 48, 190, 778231454, 778231459, new EventHandler(ScanCheckBox_CheckedChanged));
        SetupCheckBox(scanSwitchCheckBox, 102, 1315, 72, 189, 778231430, 778231392, new EventHandler(ScanChild_CheckedChanged));
        SetupCheckBox(scanEditCheckBox, 102, 1337, 72, 192, 778231379, 778231359, new EventHandler(ScanChild_CheckedChanged));
        SetupHeaderLabel(leftLayout, roamHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 67, 1376, 19, 193, 778231342, 778231321);
        roamHeaderLabel.Visible = false;
        SetupCheckBox(roamCheckBox, 126, 1398, 48, 196, 778231316, 778231321, new EventHandler(RoamCheckBox_CheckedChanged));
        roamCheckBox.Visible = false;
        SetupCheckBox(siteLockCheckBox, 102, 1420, 72, 194, 778231804, 778231768, new EventHandler(RoamChild_CheckedChanged));
        siteLockCheckBox.Visible = false;
        SetupCheckBox(manualSiteRoamCheckBox, 78, 1442, 96, 195, 778231755, 778231721, new EventHandler(RoamChild_CheckedChanged));
        manualSiteRoamCheckBox.Visible = false;
        SetupCheckBox(callLogCheckBox, 102, 1503, 72, 198, 778231708, 778231675, new EventHandler(CallLogCheckBox_CheckedChanged));
        SetupCheckBox(callLogOutgoingCheckBox, 126, 1525, 48, 199, 778231658, 778231625, new EventHandler(CallLogChild_CheckedChanged));
        SetupCheckBox(callLogAnsweredCheckBox, 102, 1547, 72, 200, 778231620, 778231579, new EventHandler(CallLogChild_CheckedChanged));
        callLogAnsweredCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(callLogMissedCheckBox, 102, 1569, 72, 201, 778231562, 778229995, new EventHandler(CallLogChild_CheckedChanged));
        callLogMissedCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupHeaderLabel(leftLayout, callLogHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 67, 1481, 19, 197, 778229978, 778231675);
        SetupCheckBox(rssiCheckBox, 102, 1127, 72, 204, 778222725, 778222689, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupCheckBox(timeZoneCheckBox, 102, 397, 72, 112, 778207663, 778185925, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(localTimeCheckBox, 90, 1149, 84, 205, 778222672, 778222643, new EventHandler(DeviceInfoChild_CheckedChanged));
        SetupCheckBox(powerLevelCheckBox, 102, 568, 72, 156, 778183125, 778183095, new EventHandler(ChannelSetChild_CheckedChanged));
        SetupCheckBox(extraLedCheckBox, 102, 67, 72, 206, 778230063, 778230027, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(backToBackCheckBox, 114, 419, 60, 112, 778230484, 778230456, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(bluetoothInfoCheckBox, 102, 1171, 72, 205, 778199880, 778230428, new EventHandler(DeviceInfoChild_CheckedChanged));
        leftLayout.SetColumnSpan(setLocalTimeCheckBox, 2);
        SetupCheckBox(setLocalTimeCheckBox, 66, 441, 108, 202, 778222769, 778222736, new EventHandler(DeviceSetChild_CheckedChanged));
        SetupCheckBox(logoutCheckBox, 114, 463, 60, 202, 778217098, 778217081, new EventHandler(DeviceSetChild_CheckedChanged));

        rightLayout.AutoSize = true;
        rightLayout.ColumnCount = 4;
        mainLayout.SetColumnSpan(rightLayout, 3);
        rightLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
        rightLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
        rightLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
        rightLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
        rightLayout.Controls.Add(accessoryHeaderLabel, 1, 0);
        rightLayout.Controls.Add(accessoryCheckBox, 1, 1);
        rightLayout.Controls.Add(gpsHeaderLabel, 1, 3);
        rightLayout.Controls.Add(gpsCheckBox, 1, 4);
        rightLayout.Controls.Add(gpsSwitchCheckBox, 1, 5);
        rightLayout.Controls.Add(gpsLocationCheckBox, 1, 6);
        rightLayout.Controls.Add(groupContactHeaderLabel, 1, 12);
        rightLayout.Controls.Add(groupContactCheckBox, 1, 13);
        rightLayout.Controls.Add(groupContactAddCheckBox, 1, 14);
        rightLayout.Controls.Add(contactHeaderLabel, 1, 16);
        rightLayout.Controls.Add(contactCheckBox, 1, 17);
        rightLayout.Controls.Add(contactAddCheckBox, 1, 18);
        rightLayout.Controls.Add(extraContactAddCheckBox, 1, 19);
        rightLayout.Controls.Add(contactListHeaderLabel, 1, 21);
        rightLayout.Controls.Add(contactListCheckBox, 1, 22);
        rightLayout.Controls.Add(privateContactCheckBox, 1, 23);
        rightLayout.Controls.Add(groupCallContactCheckBox, 1, 24);
        rightLayout.Controls.Add(allContactCheckBox, 1, 25);
        rightLayout.Controls.Add(contactViewCheckBox, 1, 26);
        rightLayout.Controls.Add(contactEditCheckBox, 1, 27);
        rightLayout.Controls.Add(contactDeleteCheckBox, 1, 28);
        rightLayout.Controls.Add(manualDialHeaderLabel, 1, 30);
        rightLayout.Controls.Add(manualDialCheckBox, 1, 31);
        rightLayout.Controls.Add(privateDialCheckBox, 1, 32);
        rightLayout.Controls.Add(groupDialCheckBox, 1, 33);
        rightLayout.Controls.Add(controlServiceHeaderLabel, 1, 35);
        rightLayout.Controls.Add(controlServiceCheckBox, 1, 36);
        rightLayout.Controls.Add(deviceCheckCheckBox, 1, 37);
        rightLayout.Controls.Add(callAlertCheckBox, 1, 38);
        rightLayout.Controls.Add(remoteMonitorCheckBox, 1, 39);
        rightLayout.Controls.Add(remoteKillCheckBox, 1, 40);
        rightLayout.Controls.Add(remoteActivateCheckBox, 1, 41);
        rightLayout.Controls.Add(smsHeaderLabel, 1, 43);
        rightLayout.Controls.Add(smsCheckBox, 1, 44);
        rightLayout.Controls.Add(presetSmsCheckBox, 1, 46);
        rightLayout.Controls.Add(newSmsCheckBox, 1, 45);
        rightLayout.Controls.Add(inboxSmsCheckBox, 1, 47);
        rightLayout.Controls.Add(outboxSmsCheckBox, 1, 48);
        rightLayout.Controls.Add(draftsSmsCheckBox, 1, 49);
        rightLayout.Controls.Add(bluetoothHeaderLabel, 1, 7);
        rightLayout.Controls.Add(bluetoothCheckBox, 1, 8);
        rightLayout.Controls.Add(bluetoothModeCheckBox, 1, 9);
        rightLayout.Controls.Add(bluetoothConnectCheckBox, 1, 10);
        rightLayout.Controls.Add(bluetoothMicHeaderLabel, 1, 60);
        rightLayout.Controls.Add(bluetoothMicCheckBox, 1, 64);
        rightLayout.Controls.Add(bluetoothMicDigitalCheckBox, 1, 65);
        rightLayout.Controls.Add(bluetoothMicAnalogCheckBox, 1, 66);
        rightLayout.Controls.Add(bluetoothMicDigitalSpeakerCheckBox, 1, 67);
        rightLayout.Controls.Add(bluetoothMicAnalogSpeakerCheckBox, 1, 68);
        rightLayout.Dock = DockStyle.Fill;
        rightLayout.Location = new System.Drawing.Point(333, 68);
        rightLayout.Name = StringLookup.fix(778230415);
        rightLayout.RowCount = 73;
        mainLayout.SetRowSpan(rightLayout, 38);
        AddAutoRows(rightLayout, 2);
        AddAbsoluteRows(rightLayout, 1, 10f);
        AddAutoRows(rightLayout, 8);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAutoRows(rightLayout, 3);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAutoRows(rightLayout, 4);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAutoRows(rightLayout, 8);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAutoRows(rightLayout, 4);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAutoRows(rightLayout, 7);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAutoRows(rightLayout, 8);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAutoRows(rightLayout, 17);
        AddAbsoluteRows(rightLayout, 1, 20f);
        AddAbsoluteRows(rightLayout, 1, 31f);
        rightLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        AddAbsoluteRows(rightLayout, 1, 20f);
        rightLayout.Size = new System.Drawing.Size(325, 1634);
        rightLayout.TabIndex = 63;
        rightLayout.Click += new EventHandler(Layout_Click);

        SetupHeaderLabel(rightLayout, accessoryHeaderLabel, false, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 35, 0, 20, 106, 778230391, 778230361);
        accessoryHeaderLabel.Font = new System.Drawing.Font(StringLookup.fix(778196146), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        SetupCheckBox(accessoryCheckBox, 94, 23, 48, 107, 778230356, 778230361, new EventHandler(AccessoryCheckBox_CheckedChanged));
        SetupHeaderLabel(rightLayout, gpsHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Gainsboro, 12f, 35, 52, 16, 108, 778230334, 778196965);
        SetupCheckBox(gpsCheckBox, 100, 71, 42, 109, 778230312, 778196965, new EventHandler(GpsCheckBox_CheckedChanged));
        SetupCheckBox(gpsSwitchCheckBox, 76, 93, 66, 110, 778230291, 778230780, new EventHandler(GpsChild_CheckedChanged));
        SetupCheckBox(gpsLocationCheckBox, 52, 115, 90, 111, 778230765, 778230732, new EventHandler(GpsChild_CheckedChanged));
        SetupHeaderLabel(rightLayout, groupContactHeaderLabel, false, DockStyle.None, System.Drawing.Color.Gainsboro, 12f, 35, 236, 22, 113, 778228393, 778200946);
        groupContactHeaderLabel.Visible = false;
        SetupCheckBox(groupContactCheckBox, 58, 261, 84, 114, 778228258, 778200946, new EventHandler(ContactChild_CheckedChanged));
        groupContactCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        groupContactCheckBox.Visible = false;
        SetupCheckBox(groupContactAddCheckBox, 70, 283, 72, 115, 778228316, 778228275, new EventHandler(GroupContactAddCheckBox_CheckedChanged));
        groupContactAddCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        groupContactAddCheckBox.Visible = false;
        SetupHeaderLabel(rightLayout, contactHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 35, 322, 19, 116, 778230659, 778230638);
        SetupCheckBox(contactCheckBox, 82, 344, 60, 118, 778230619, 778230638, new EventHandler(ContactCheckBox_CheckedChanged));
        SetupCheckBox(contactAddCheckBox, 58, 366, 84, 117, 778230598, 778230560, new EventHandler(ContactChild_CheckedChanged));
        SetupCheckBox(extraContactAddCheckBox, 35, 388, 107, 119, 778230545, 778228980, new EventHandler(ContactChild_CheckedChanged));
        extraContactAddCheckBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        extraContactAddCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        extraContactAddCheckBox.Visible = false;
        SetupHeaderLabel(rightLayout, contactListHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Gainsboro, 12f, 35, 427, 16, 120, 778228965, 778228932);
        SetupCheckBox(contactListCheckBox, 58, 446, 84, 121, 778228917, 778228932, new EventHandler(ContactListCheckBox_CheckedChanged));
        SetupCheckBox(privateContactCheckBox, 94, 468, 48, 122, 778228884, 778228842, new EventHandler(ContactListChild_CheckedChanged));
        SetupCheckBox(groupCallContactCheckBox, 94, 490, 48, 123, 778228833, 778206202, new EventHandler(ContactListChild_CheckedChanged));
        SetupCheckBox(allContactCheckBox, 94, 512, 48, 124, 778228807, 778228769, new EventHandler(ContactListChild_CheckedChanged));
        SetupCheckBox(contactViewCheckBox, 94, 534, 48, 125, 778228764, 778229247, new EventHandler(ContactListChild_CheckedChanged));
        SetupCheckBox(contactEditCheckBox, 94, 556, 48, 126, 778229226, 778229205, new EventHandler(ContactListChild_CheckedChanged));
        SetupCheckBox(contactDeleteCheckBox, 94, 578, 48, 127, 778229184, 778200644, new EventHandler(ContactListChild_CheckedChanged));
        SetupHeaderLabel(rightLayout, manualDialHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Gainsboro, 12f, 35, 617, 16, 131, 778229153, 778229123);
        SetupCheckBox(manualDialCheckBox, 70, 636, 72, 128, 778229106, 778229123, new EventHandler(ManualDialCheckBox_CheckedChanged));
        SetupCheckBox(privateDialCheckBox, 70, 658, 72, 129, 778229084, 778229055, new EventHandler(ManualDialChild_CheckedChanged));
        SetupCheckBox(groupDialCheckBox, 70, 680, 72, 130, 778229038, 778229003, new EventHandler(ManualDialChild_CheckedChanged));
        SetupHeaderLabel(rightLayout, controlServiceHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Gainsboro, 14.25f, 35, 719, 19, 134, 778229498, 778229464);
        SetupCheckBox(controlServiceCheckBox, 70, 741, 72, 132, 778229451, 778229464, new EventHandler(ControlServiceCheckBox_CheckedChanged));
        SetupCheckBox(deviceCheckCheckBox, 58, 763, 84, 133, 778229417, 778229384, new EventHandler(ControlServiceChild_CheckedChanged));
        SetupCheckBox(callAlertCheckBox, 70, 785, 72, 136, 778229369, 778230108, new EventHandler(ControlServiceChild_CheckedChanged));
        callAlertCheckBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        SetupCheckBox(remoteMonitorCheckBox, 70, 807, 72, 135, 778229338, 778229307, new EventHandler(ControlServiceChild_CheckedChanged));
        SetupCheckBox(remoteKillCheckBox, 94, 829, 48, 137, 778229290, 778230232, new EventHandler(ControlServiceChild_CheckedChanged));
        remoteKillCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(remoteActivateCheckBox, 94, 851, 48, 138, 778229268, 778229738, new EventHandler(ControlServiceChild_CheckedChanged));
        remoteActivateCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupHeaderLabel(rightLayout, smsHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 35, 890, 19, 139, 778229729, 778206271);
        SetupCheckBox(smsCheckBox, 94, 912, 48, 140, 778229704, 778206271, new EventHandler(SmsCheckBox_CheckedChanged));
        smsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(presetSmsCheckBox, 70, 956, 72, 142, 778229683, 778229660, new EventHandler(SmsChild_CheckedChanged));
        presetSmsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(newSmsCheckBox, 88, 934, 54, 146, 778229647, 778229621, new EventHandler(SmsChild_CheckedChanged));
        newSmsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(inboxSmsCheckBox, 76, 978, 66, 147, 778229606, 778229570, new EventHandler(SmsChild_CheckedChanged));
        inboxSmsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(outboxSmsCheckBox, 82, 1000, 60, 148, 778229565, 778229534, new EventHandler(SmsChild_CheckedChanged));
        outboxSmsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupCheckBox(draftsSmsCheckBox, 82, 1022, 60, 151, 778227936, 778227917, new EventHandler(SmsChild_CheckedChanged));
        draftsSmsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        SetupHeaderLabel(rightLayout, bluetoothHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Gainsboro, 12f, 35, 134, 16, 108, 778228661, 778196985);
        SetupCheckBox(bluetoothCheckBox, 94, 153, 48, 109, 778222896, 778196985, new EventHandler(BluetoothCheckBox_CheckedChanged));
        SetupCheckBox(bluetoothModeCheckBox, 70, 175, 72, 109, 778222879, 778191336, new EventHandler(BluetoothChild_CheckedChanged));
        SetupCheckBox(bluetoothConnectCheckBox, 46, 197, 96, 109, 778223358, 778228560, new EventHandler(BluetoothChild_CheckedChanged));
        SetupHeaderLabel(rightLayout, bluetoothMicHeaderLabel, true, DockStyle.Fill, System.Drawing.Color.Silver, 14.25f, 35, 1061, 19, 139, 778217066, 778217061);
        bluetoothMicHeaderLabel.Visible = false;
        SetupCheckBox(bluetoothMicCheckBox, 70, 1083, 72, 140, 778217032, 778217019, new EventHandler(BluetoothMicCheckBox_CheckedChanged));
        bluetoothMicCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        bluetoothMicCheckBox.Visible = false;
        SetupCheckBox(bluetoothMicDigitalCheckBox, 52, 1105, 90, 140, 778217002, 778216986, new EventHandler(BluetoothMicChild_CheckedChanged));
        bluetoothMicDigitalCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        bluetoothMicDigitalCheckBox.Visible = false;
        SetupCheckBox(bluetoothMicAnalogCheckBox, 76, 1127, 66, 140, 778216975, 778217471, new EventHandler(BluetoothMicChild_CheckedChanged));
        bluetoothMicAnalogCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        bluetoothMicAnalogCheckBox.Visible = false;
        SetupCheckBox(bluetoothMicDigitalSpeakerCheckBox, 76, 1149, 66, 140, 778217452, 778217436, new EventHandler(BluetoothMicChild_CheckedChanged));
        bluetoothMicDigitalSpeakerCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        bluetoothMicDigitalSpeakerCheckBox.Visible = false;
        SetupCheckBox(bluetoothMicAnalogSpeakerCheckBox, 76, 1171, 66, 140, 778217421, 778217405, new EventHandler(BluetoothMicChild_CheckedChanged));
        bluetoothMicAnalogSpeakerCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        bluetoothMicAnalogSpeakerCheckBox.Visible = false;
        SetupCheckBox(modeSelectCheckBox, 255, 24, 72, 64, 778217378, 778223290, null);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(mainLayout);
        this.Name = StringLookup.fix(778217367);
        this.Size = new System.Drawing.Size(661, 787);
        this.Load += new EventHandler(MenuSettingsPanel_Load);
        this.Validated += new EventHandler(MenuSettingsPanel_Validated);
        mainLayout.ResumeLayout(false);
        mainLayout.PerformLayout();
        leftLayout.ResumeLayout(false);
        leftLayout.PerformLayout();
        rightLayout.ResumeLayout(false);
        rightLayout.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

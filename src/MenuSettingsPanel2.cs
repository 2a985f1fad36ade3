using System;
using System.ComponentModel;
using System.Runtime;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX.Windows.Forms;

/// <summary>
/// 显示哪些菜单，设置菜单开关时间
/// </summary>
public sealed partial class MenuSettingsPanel2 : UserControl
{
    /// <summary>
    /// Stays false until HandleLoad has run. It decides whether LoadMenuSettings also runs the
    /// parent-box handlers.
    /// </summary>
    private bool isLoaded;

    private bool hasPendingChanges;
    /// <summary>
    /// Holds the result of HasGpsFunction for the connected model and its optional features.
    /// </summary>
    private bool isMenuSupported;
    /// <summary>
    /// 是否支持蓝牙功能
    /// </summary>
    private bool isBluetoothEnabled;
    /// <summary>
    /// True when IsDwvOrDwzModel accepts the connected model's code.
    /// </summary>
    private bool isModelSupported;

    /// <summary>
    /// Radio session passed in by the constructor. It supplies the model and optional features in
    /// HandleLoad.
    /// </summary>
    private RadioDataStore radioSession;

    /// <summary>
    /// Model function description, set in HandleLoad and read for the Bluetooth check.
    /// </summary>
    private ModelFunctionX model;

    /// <summary>
    /// 菜单数据
    /// </summary>
    private DBT_MENU menuData = new DBT_MENU();

    private ModelCatalog textResources = new ModelCatalog();

    private IContainer components;
    private TableLayoutPanel mainLayout;
    private Label titleLabel;
    private ExNumericUpDown holdTimeBox;
    private CheckBox settingVisibleBox;
    private TableLayoutPanel subLayout;
    private Label settingLabel;
    private TableLayoutPanel labelLayout;
    private Label accessorySectionLabel;
    private Label holdTimeLabel;
    private CheckBox deviceSetBox;
    private CheckBox languageSetBox;
    private CheckBox ledBox;
    private CheckBox backLightBox;
    private CheckBox toneAlertBox;
    private CheckBox keypadLockBox;
    private CheckBox extraOptionBox1;
    private CheckBox covertBox;
    private CheckBox workAloneBox;
    private CheckBox powerOnPwdBox;
    private CheckBox powerOnUiBox;
    private CheckBox accessoryBox;
    private Label gpsSectionLabel;
    private CheckBox gpsBox;
    private CheckBox gpsSwitchBox;
    private CheckBox gpsLocationBox;
    private CheckBox gpsUploadBox;
    private Label groupContactLabel;
    private CheckBox DisableIncomingCheck;
    private CheckBox EnableIncomingCheck;
    private Label contactLabel;
    private CheckBox ContactCheck;
    private CheckBox PhoneBookCheck;
    private CheckBox frequentContactAltBox;
    private CheckBox powerLevelBox;
    private CheckBox setLocalTimeBox;
    private CheckBox talkAroundBox;
    private CheckBox squelchLevelBox;
    private CheckBox voxLevelBox;
    private CheckBox upendBox;
    private Label channelSectionLabel;
    private CheckBox channelSetBox;
    private CheckBox channelNameBox;
    private CheckBox totBox;
    private CheckBox sendFreBox;
    private CheckBox recvFreBox;
    private CheckBox subaudioFreBox;
    private CheckBox colorCodeBox;
    private CheckBox repeatSlotBox;
    private CheckBox txContactBox;
    private CheckBox rxGroupListBox;
    private CheckBox scrambleBox;
    private Label scrambleSectionLabel;
    private CheckBox ExtraOptionsCheck;
    private CheckBox ExtraFirstCheck;
    private CheckBox ExtraSecondCheck;
    private CheckBox ExtraThirdCheck;
    private Label deviceInfoLabel;
    private CheckBox deviceInfoBox;
    private CheckBox localIdBox;
    private CheckBox localNameBox;
    private CheckBox hwVersionBox;
    private CheckBox cpVersionBox;
    private CheckBox localTimeBox;
    private CheckBox batteryRemainBox;
    private CheckBox uiVersionBox;
    private Label zoneSectionLabel;
    private CheckBox zoneBox;
    private Label scanLabel;
    private CheckBox FirstAlertCheck;
    private CheckBox AlertGroupCheck;
    private CheckBox AlertSubCheck;
    private Label roamLabel;
    private CheckBox ShortcutCheck;
    private CheckBox ShortcutGroupCheck;
    private CheckBox ShortcutSubCheck;
    private CheckBox ReplyGroupCheck;
    private CheckBox ReplyFirstCheck;
    private CheckBox ReplySecondCheck;
    private CheckBox ReplyThirdCheck;
    private Label callLogLabel;
    private CheckBox VoiceGroupCheck;
    private CheckBox VoiceMainCheck;
    private CheckBox VoiceSecondCheck;
    private CheckBox VoiceTone;
    private CheckBox VoiceVolume;
    private CheckBox VoiceSpeed;
    private CheckBox VoiceRepeat;
    private CheckBox VoiceLanguage;
    private Label fiveToneLabel;
    private Label contactListLabel;
    private CheckBox MissedCallGroupCheck;
    private CheckBox MissedCallFirstCheck;
    private CheckBox MissedCallSecondCheck;
    private CheckBox MissedCallThirdCheck;
    private CheckBox MissedCallAlertCheck;
    private CheckBox MissedCallSoundCheck;
    private CheckBox MissedCallVibrateCheck;
    private Label dialSectionLabel;
    private CheckBox NotifyGroupCheck;
    private CheckBox NotifyFirstCheck;
    private CheckBox NotifySecondCheck;
    private Label remoteSectionLabel;
    private CheckBox GroupEnableCheck;
    private CheckBox RingtoneCheck;
    private CheckBox VibrateCheck;
    private CheckBox LedCheck;
    private CheckBox BacklightCheck;
    private CheckBox DisplayCheck;
    private Label smsSectionLabel;
    private CheckBox SmsGroupCheck;
    private CheckBox SmsOutboxCheck;
    private CheckBox SmsInboxCheck;
    private CheckBox SmsDraftCheck;
    private CheckBox SmsSentCheck;
    private CheckBox SmsSystemCheck;
    private CheckBox SmsArchiveCheck;
    private Label HeadingLabel;
    private CheckBox PrimaryFirstCheck;
    private CheckBox PrimaryGroupCheck;
    private CheckBox PrimarySecondCheck;
    private CheckBox SecondaryGroupCheck;
    private CheckBox SecondaryFirstCheck;
    private CheckBox SecondaryThirdCheck;
    private CheckBox SecondarySecondCheck;
    private Label toneContactLabel;
    private CheckBox LockCheck;
    private CheckBox LockAutoCheck;
    private CheckBox BackToBackCheck;
    private CheckBox voiceSetBox;
    private CheckBox powerLevelAltBox;
    private CheckBox signalTransitBox;
    private Label contactAddLabel;
    private CheckBox ContactGroupCheck;
    private CheckBox DmrContactCheck;
    private Label spareLabel;
    private Label spareLabel2;
    private CheckBox backToBackBox;
    private Label bluetoothLabel;
    private CheckBox bluetoothBox;
    private CheckBox bluetoothModeBox;
    private CheckBox bluetoothConnectBox;
    private Label spareLabel3;
    private Label spareLabel4;
    private CheckBox bluetoothInfoBox;
    private Label patrolLabel;
    private CheckBox patrolBox;
    private CheckBox patrolScanBox;
    private CheckBox patrolRecordBox;
    private Label gpsRemoteLabel;
    private CheckBox GpsRemoteCheck;
    private CheckBox GpsTrackCheck;
    private CheckBox mcnBox;

    /// <summary>
    /// Only stores the session and the menu record. Controls are filled in HandleLoad, once the
    /// control is on a form.
    /// </summary>
    public MenuSettingsPanel2(RadioDataStore htTuner, DBT_MENU menuMode)
    {
        radioSession = htTuner;
        menuData = menuMode;
        InitializeComponent();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void HandleLoad(object sender, EventArgs e)
    {
        // model must be assigned first because the Bluetooth check on the next lines reads
        // model.MenuSetting.Bluetooth.
        model = radioSession.GetRadioModel().ModelFunction;
        isMenuSupported = textResources.HasGpsFunction(radioSession.GetRadioModel(), radioSession.GetOptionalFeatures());
        isBluetoothEnabled = textResources.HasBluetoothFunction(radioSession.GetRadioModel(), model.MenuSetting.Bluetooth, radioSession.GetOptionalFeatures());
        isModelSupported = textResources.IsDwvOrDwzModel(radioSession.GetRadioModel().ModelCode);
        // RefreshVisibility reads the three flags computed above, so it must follow them and come
        // before the menu values are loaded.
        RefreshVisibility();
        // Labels are applied after visibility is set and before values are loaded. isPDT only
        // affects the contactAddLabel prefix.
        ApplyLabels(radioSession.GetRadioModel().IsPDT);
        // isLoaded must become true before LoadMenuSettings runs. Otherwise the first load skips
        // every parent-box handler below, and dependent boxes keep their designer state.
        isLoaded = true;
        LoadMenuSettings(menuData);
    }

    /// <summary>
    /// 初始化语言文本
    /// </summary>
    private void ApplyLabels(bool isPDT)
    {
        titleLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185070)];
        holdTimeLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185061)];
        settingVisibleBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185040)];
        settingLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185039)];
        deviceSetBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185018)];
        languageSetBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185009)];
        voiceSetBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185004)];
        ledBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184987)];
        backLightBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184982)];
        toneAlertBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184973)];
        keypadLockBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185464)];
        voxLevelBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185463)];
        extraOptionBox1.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185442)];
        upendBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185433)];
        covertBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185428)];
        workAloneBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185411)];
        powerOnPwdBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185406)];
        powerOnUiBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185397)];
        setLocalTimeBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185376)];
        backToBackBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185375)];
        channelSectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185354)];
        channelSetBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185345)];
        channelNameBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185340)];
        totBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185323)];
        powerLevelBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185318)];
        sendFreBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185309)];
        recvFreBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185288)];
        talkAroundBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185287)];
        squelchLevelBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778196757)];
        scrambleBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185266)];
        subaudioFreBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778195291)];
        colorCodeBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185257)];
        repeatSlotBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205216)];
        txContactBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185252)];
        rxGroupListBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205551)];
        // powerLevelAltBox shares powerLevelBox's label text, and both are loaded from
        // menuPart3.ubPowerLevelVisible.
        powerLevelAltBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185318)];
        signalTransitBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205670)];
        mcnBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778203689)];
        deviceInfoLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185235)];
        deviceInfoBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185230)];
        batteryRemainBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185221)];
        localIdBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185712)];
        localNameBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185711)];
        hwVersionBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185690)];
        cpVersionBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185681)];
        uiVersionBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778199348)];
        localTimeBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185676)];
        bluetoothInfoBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185659)];
        zoneSectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185654)];
        zoneBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185645)];
        scanLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185624)];
        FirstAlertCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185623)];
        AlertGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185602)];
        AlertSubCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185593)];
        roamLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185588)];
        ShortcutCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185571)];
        ShortcutGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185566)];
        ShortcutSubCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185557)];
        accessorySectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185536)];
        accessoryBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185535)];
        gpsSectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185514)];
        gpsBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185505)];
        gpsSwitchBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185500)];
        gpsLocationBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185483)];
        gpsUploadBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778185478)];
        bluetoothLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183933)];
        bluetoothBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183933)];
        bluetoothModeBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778190898)];
        bluetoothConnectBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183912)];
        patrolLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183911)];
        patrolBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183890)];
        patrolScanBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183881)];
        patrolRecordBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183876)];
        contactLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183859)];
        ContactCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183854)];
        frequentContactAltBox.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183845)];
        // The prefix is chosen by isPDT and used as returned by StringLookup.fix, not looked up in
        // LocalizedStrings. Only the text after it is localized.
        contactAddLabel.Text = ((!isPDT) ? StringLookup.fix(778199317) : StringLookup.fix(778199299)) + ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)];
        DmrContactCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183845)];
        ContactGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183823)];
        groupContactLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183802)];
        DisableIncomingCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183793)];
        EnableIncomingCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183788)];
        contactListLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183771)];
        MissedCallGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183766)];
        MissedCallFirstCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200239)];
        MissedCallSecondCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200240)];
        MissedCallThirdCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200218)];
        MissedCallAlertCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183757)];
        MissedCallSoundCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183736)];
        MissedCallVibrateCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183735)];
        PhoneBookCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183823)];
        dialSectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183714)];
        NotifyGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183705)];
        NotifyFirstCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183700)];
        NotifySecondCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183683)];
        remoteSectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184190)];
        GroupEnableCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184181)];
        RingtoneCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184160)];
        VibrateCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184159)];
        LedCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184138)];
        BacklightCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184129)];
        DisplayCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184124)];
        BackToBackCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184107)];
        GpsRemoteCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184102)];
        GpsTrackCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184093)];
        smsSectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184072)];
        SmsGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184071)];
        SmsInboxCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184050)];
        SmsOutboxCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184041)];
        SmsDraftCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184036)];
        SmsSentCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184019)];
        SmsArchiveCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184014)];
        SmsSystemCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184005)];
        callLogLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183984)];
        ReplyGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183983)];
        ReplyFirstCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183962)];
        ReplySecondCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183953)];
        ReplyThirdCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183948)];
        toneContactLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184443)];
        LockCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184438)];
        LockAutoCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184429)];
        fiveToneLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184408)];
        VoiceGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184407)];
        VoiceMainCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184386)];
        VoiceSecondCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184377)];
        VoiceTone.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184372)];
        VoiceVolume.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184355)];
        VoiceSpeed.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184350)];
        VoiceRepeat.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184341)];
        VoiceLanguage.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184320)];
        scrambleSectionLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)];
        ExtraOptionsCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)];
        ExtraFirstCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184319)];
        ExtraSecondCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184298)];
        ExtraThirdCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184289)];
        HeadingLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184284)];
        PrimaryGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184284)];
        PrimarySecondCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183823)];
        gpsRemoteLabel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778183824)];
        PrimaryFirstCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184267)];
        SecondaryGroupCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184262)];
        SecondaryFirstCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184253)];
        SecondaryThirdCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184232)];
        SecondarySecondCheck.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778184231)];
    }

    /// <summary>
    /// Only visibility follows the model capability here. BackToBackCheck.Checked is still loaded
    /// from ubBoardModeVisible even when the box is hidden.
    /// </summary>
    private void ApplyBackToBackVisibility(ModelFunctionX funModel)
    {
        BackToBackCheck.Visible = funModel.MenuSetting.BackToBack;
    }

    /// <summary>
    /// 设置菜单配置
    /// </summary>
    /// <param name="menuMode"></param>
    public void LoadMenuSettings(DBT_MENU menuMode)
    {
        // Replaces the record given to the constructor, so later loads show the newly passed menu.
        menuData = menuMode;

        // ParentForm must be a MainForm2. A different form type throws InvalidCastException, and a
        // null ParentForm fails on .Device. This rules out calling the method before the control
        // is hosted.
        var funModel = ((MainForm2)ParentForm).Device.GetRadioModel().ModelFunction;
        // Visibility is taken from the parent form's device on every load, so it follows the
        // currently connected model rather than the one captured in HandleLoad.
        ApplyBackToBackVisibility(funModel);

        // usMenuHoldTime is shown as stored, with no scaling.
        holdTimeBox.Value = menuData.usMenuHoldTime;

        // Only the exact value 1 counts as visible. 0, 2 or 255 all leave the box unchecked. The
        // same rule applies to every other uc... == 1 test below.
        settingVisibleBox.Checked = menuData.ucSettingVisible == 1;
        // When isLoaded is false (this method was called before Load), only Checked values are set
        // and no parent-box handler runs. The same guard repeats for every section below.
        if (isLoaded)
        {
            // Assigning Checked raises CheckedChanged only when the value actually changes. The
            // handler is therefore called directly so the parent's state is applied even when the
            // loaded value matches the current one. It is passed null EventArgs, so the handler
            // must not read e.
            HandleMainToggleChanged(settingVisibleBox, null);
        }
        deviceSetBox.Checked = menuData.menuPart1.ubDeviceSetVisible;
        languageSetBox.Checked = menuData.menuPart1.ubLanguageSetVisible;
        voiceSetBox.Checked = menuData.menuPart2.ubVoiceSetVisible;
        ledBox.Checked = menuData.menuPart1.ubLedVisible;
        backLightBox.Checked = menuData.menuPart1.ubBackLightVisible;
        toneAlertBox.Checked = menuData.menuPart1.ubToneAlertVisible;
        keypadLockBox.Checked = menuData.menuPart1.ubKeypadLockVisible;
        voxLevelBox.Checked = menuData.menuPart1.ubVoxLevelVisible;
        backToBackBox.Checked = menuData.menuPart1.ubBackToBackVisible;
        upendBox.Checked = menuData.menuPart2.ubUpendVisible;
        covertBox.Checked = menuData.menuPart2.ubCovertVisible;
        workAloneBox.Checked = menuData.menuPart2.ubWorkAloneVisible;
        powerOnPwdBox.Checked = menuData.menuPart2.ubPowerOnPwdVisible;
        // The member name ubSetLocalTimeVisble is used as it stands on menuPart2.
        setLocalTimeBox.Checked = menuData.menuPart2.ubSetLocalTimeVisble;
        // When the stored power-on password decodes to empty, the box is forced unchecked and
        // disabled, overriding the menu flag read just above. This must stay after the
        // powerOnPwdBox and HandleMainToggleChanged lines, or they could undo it.
        if (textResources.DecodeAsciiStringSafe(((MainForm2)ParentForm).Device.GetGeneralSettings().ucPowerOnPwd) == String.Empty)
        {
            powerOnPwdBox.Checked = false;
            powerOnPwdBox.Enabled = false;
        }
        else if (deviceSetBox.Checked && settingVisibleBox.Checked)
        {
            powerOnPwdBox.Enabled = true;
        }
        powerOnUiBox.Checked = menuData.menuPart2.ubPowerOnUiVisible;
        channelSetBox.Checked = menuData.menuPart3.ubChannelSetVisible;
        channelNameBox.Checked = menuData.menuPart3.ubChannelNameVisible;
        powerLevelAltBox.Checked = menuData.menuPart3.ubPowerLevelVisible;
        totBox.Checked = menuData.menuPart3.ubTOTVisible;
        powerLevelBox.Checked = menuData.menuPart3.ubPowerLevelVisible;
        sendFreBox.Checked = menuData.menuPart3.ubSendFreVisible;
        recvFreBox.Checked = menuData.menuPart3.ubRecvFreVisible;
        talkAroundBox.Checked = menuData.menuPart3.ubTalkAroundVisible;
        squelchLevelBox.Checked = menuData.menuPart3.ubSquelchLevelVisible;
        scrambleBox.Checked = menuData.menuPart4.ubScrambleVisible;
        subaudioFreBox.Checked = menuData.menuPart4.ubSubaudioFreVisible;
        colorCodeBox.Checked = menuData.menuPart4.ubColorCodeVisible;
        repeatSlotBox.Checked = menuData.menuPart4.ubRepeatSlotVisible;
        txContactBox.Checked = menuData.menuPart4.ubTxContactVisible;
        rxGroupListBox.Checked = menuData.menuPart4.ubRxGroupListVisible;
        signalTransitBox.Checked = menuData.menuPart4.ubSignalTransitVisible; 
        mcnBox.Checked = menuData.menuPart4.ubMCN;           
        deviceInfoBox.Checked = menuData.menuPart5.ubDeviceInfoVisible;
        batteryRemainBox.Checked = menuData.menuPart5.ubBatteryRemainVisible;
        localIdBox.Checked = menuData.menuPart5.ubLocalIdVisible;
        localNameBox.Checked = menuData.menuPart5.ubLocalNameVisible;
        hwVersionBox.Checked = menuData.menuPart5.ubHwVersionVisible;
        cpVersionBox.Checked = menuData.menuPart5.ubCpVersionVisible;
        uiVersionBox.Checked = menuData.menuPart5.ubUiVersionVisible;
        localTimeBox.Checked = menuData.menuPart5.ubLocalTimeVisible;
        bluetoothInfoBox.Checked = menuData.menuPart5.ubBluetoothInfoVisible;
        // Zone visibility is a whole byte compared with 1, not a bit in a menuPart group.
        zoneBox.Checked = menuData.ucZoneVisible == 1;
        FirstAlertCheck.Checked = menuData.menuPart6.ubScanVisible;
        // The parent value is applied through its handler before the two child boxes below are
        // set.
        if (isLoaded)
        {
            HandleScanToggled(FirstAlertCheck, null);
        }
        AlertGroupCheck.Checked = menuData.menuPart6.ubScanSwitchVisible;
        AlertSubCheck.Checked = menuData.menuPart6.ubScanEditVisible;
        ShortcutCheck.Checked = menuData.menuPart7.ubRoamVisible;
        if (isLoaded)
        {
            HandleRoamToggled(ShortcutCheck, null);
        }
        ShortcutGroupCheck.Checked = menuData.menuPart7.ubSiteLockVisible;
        ShortcutSubCheck.Checked = menuData.menuPart7.ubManualSiteRoamVisible;
        accessoryBox.Checked = menuData.ucAccessory == 1;
        if (isLoaded)
        {
            HandleAccessoryToggled(accessoryBox, null);
        }
        gpsBox.Checked = menuData.menuPart8.ubGpsVisible;
        gpsSwitchBox.Checked = menuData.menuPart8.ubGpsSwitchVisible;
        gpsLocationBox.Checked = menuData.menuPart8.ubGpsLocationVisible;
        gpsUploadBox.Checked = menuData.menuPart8.ubGpsUploadVisible;

        // Bluetooth flags are loaded unconditionally. This method does not consult
        // isBluetoothEnabled.
        bluetoothBox.Checked = menuData.menuPart21.ubBluetoothVisible;
        bluetoothModeBox.Checked = menuData.menuPart21.ubBluetoothModeVisible;
        bluetoothConnectBox.Checked = menuData.menuPart21.ubBluetoothConnectVisible;

        patrolBox.Checked = menuData.menuPart9.ubPatrolVisible;
        patrolScanBox.Checked = menuData.menuPart9.ubPatrolScanVisible;
        patrolRecordBox.Checked = menuData.menuPart9.ubPatrolRecordVisible;
        ContactCheck.Checked = menuData.ucContactVisible == 1;
        if (isLoaded)
        {
            HandleContactToggled(MissedCallGroupCheck, null);
        }
        MissedCallGroupCheck.Checked = menuData.ucContactListVisible == 1;
        if (isLoaded)
        {
            HandleContactListToggled(MissedCallGroupCheck, null);
        }
        DisableIncomingCheck.Checked = menuData.menuPart11.ubGroupContactVisible;
        EnableIncomingCheck.Checked = menuData.menuPart11.ubNewGroupContactVisible;
        // ContactGroupCheck and PhoneBookCheck both read ucContactAddVisible, so they always load
        // with the same state.
        ContactGroupCheck.Checked = menuData.ucContactAddVisible == 1;
        DmrContactCheck.Checked = menuData.ucFrequentContactVisible == 1;
        MissedCallFirstCheck.Checked = menuData.menuPart12.ubPrivateContactVisible;
        MissedCallSecondCheck.Checked = menuData.menuPart12.ubGrpCallContactVisible;
        MissedCallThirdCheck.Checked = menuData.menuPart12.ubAllContactVisible;
        MissedCallAlertCheck.Checked = menuData.menuPart12.ubContactViewVisible;
        MissedCallSoundCheck.Checked = menuData.menuPart12.ubContactEditVisible;
        MissedCallVibrateCheck.Checked = menuData.menuPart12.ubContactDeleteVisible;
        PhoneBookCheck.Checked = menuData.ucContactAddVisible == 1;
        NotifyGroupCheck.Checked = menuData.menuPart13.ubManualDialVisible;
        if (isLoaded)
        {
            HandleDialToggled(NotifyGroupCheck, null);
        }
        NotifyFirstCheck.Checked = menuData.menuPart13.ubPrivateDialVisible;
        NotifySecondCheck.Checked = menuData.menuPart13.ubGroupDialVisible;
        GroupEnableCheck.Checked = menuData.menuPart14.ubControlServiceVisible;
        if (isLoaded)
        {
            OnGroupEnableChanged(GroupEnableCheck, null);
        }
        RingtoneCheck.Checked = menuData.menuPart14.ubDeviceCheckVisible;
        VibrateCheck.Checked = menuData.menuPart14.ubCallAlertVisible;
        LedCheck.Checked = menuData.menuPart14.ubRemoteMonitorVisible;
        BacklightCheck.Checked = menuData.menuPart14.ubRemoteKillVisible;
        DisplayCheck.Checked = menuData.menuPart14.ubRemoteActivateVisible;
        // Loaded even when ApplyBackToBackVisibility has hidden the box.
        BackToBackCheck.Checked = menuData.menuPart14.ubBoardModeVisible;
        GpsRemoteCheck.Checked = menuData.menuPart14.ubGPSRemoteSwitch;
        GpsTrackCheck.Checked = menuData.menuPart14.ubGPSRemoteQuery;
        SmsGroupCheck.Checked = menuData.menuPart15.ubSmsVisible;
        if (isLoaded)
        {
            OnSmsGroupChanged(SmsGroupCheck, null);
        }
        SmsInboxCheck.Checked = menuData.menuPart15.ubNewSmsVisible;
        SmsOutboxCheck.Checked = menuData.menuPart15.ubPresetSmsVisible;
        SmsDraftCheck.Checked = menuData.menuPart15.ubInboxSmsVisible;
        SmsSentCheck.Checked = menuData.menuPart15.ubOutboxSmsVisible;
        SmsArchiveCheck.Checked = menuData.menuPart15.ubDraftsSmsVisible;
        SmsSystemCheck.Checked = menuData.menuPart15.ubSysInfVisible;
        ReplyGroupCheck.Checked = menuData.menuPart16.ubCallLogVisible;
        if (isLoaded)
        {
            OnReplyGroupChanged(ReplyGroupCheck, null);
        }
        ReplyFirstCheck.Checked = menuData.menuPart16.ubCallLogOutgoingVisible;
        ReplySecondCheck.Checked = menuData.menuPart16.ubCallLogAnsweredVisible;
        ReplyThirdCheck.Checked = menuData.menuPart16.ubCallLogMissedVisible;
        LockCheck.Checked = menuData.uc2ToneContactVisible == 1;
        if (isLoaded)
        {
            OnLockChanged(LockCheck, null);
        }
        LockAutoCheck.Checked = menuData.menuPart17.ub2ToneContactListVisible;
        VoiceGroupCheck.Checked = menuData.uc5ToneContactVisible == 1;
        if (isLoaded)
        {
            OnVoiceGroupChanged(VoiceGroupCheck, null);
        }
        VoiceMainCheck.Checked = menuData.menuPart18.ub5ToneContactListVisible;
        VoiceSecondCheck.Checked = menuData.menuPart18.ub5ToneCallVisible;
        VoiceTone.Checked = menuData.menuPart18.ub5ToneRemoteStunVisible;
        VoiceVolume.Checked = menuData.menuPart18.ub5ToneRemoteKillVisible;
        VoiceSpeed.Checked = menuData.menuPart18.ub5ToneActivateVisible;
        VoiceRepeat.Checked = menuData.menuPart18.ub5ToneMonitorVisible;
        VoiceLanguage.Checked = menuData.menuPart18.ub5ToneCallAlertVisible;
        // ubEncryptVisible is a byte compared with 1, unlike the bool members of menuPart19 that
        // follow.
        ExtraOptionsCheck.Checked = menuData.ubEncryptVisible == 1;
        if (isLoaded)
        {
            OnExtraOptionChanged(ExtraOptionsCheck, null);
        }
        ExtraFirstCheck.Checked = menuData.menuPart19.ubEncryptSwitchVisible;
        ExtraSecondCheck.Checked = menuData.menuPart19.ubEncryptNewVisible;
        ExtraThirdCheck.Checked = menuData.menuPart19.ubEncryptKeyListVisible;
        PrimaryGroupCheck.Checked = menuData.menuPart20.ubPhoneBookVisible;
        if (isLoaded)
        {
            OnPrimaryGroupChanged(PrimaryGroupCheck, null);
        }
        SecondaryGroupCheck.Checked = menuData.menuPart20.ubAllPhoneContactVisible;
        SecondaryFirstCheck.Checked = menuData.menuPart20.ubCheckContactVisible;
        SecondaryThirdCheck.Checked = menuData.menuPart20.ubEditContactVisible;
        PrimarySecondCheck.Checked = menuData.menuPart20.ubNewContactVisible;
        SecondarySecondCheck.Checked = menuData.menuPart20.ubDeletContactVisible;
        PrimaryFirstCheck.Checked = menuData.menuPart20.ubCallNumVisible;
        titleLabel.Focus();
    }
}

/*
 * Builds default records for each section of a radio configuration, from product info and general
 * settings through channels, contacts, alarms, tone signalling and the CS_ tables, and returns
 * each one to the caller. Builders that take a RadioDataStore read it to pick free ids, unique
 * names and frequencies, so the order of calls matters. Product info must exist before the site,
 * channel and CS scan records, which scale usRfFreqLow by 1000000. General settings must exist
 * before alarms and channels, and a two-tone contact before Build2ToneProperty. Text goes through
 * the shared ModelCatalog instance into fixed-length byte fields.
 */
using System;
using System.Collections.Generic;
using DM037_V2;
using DM037_V2.Model;

//数据处理：2代码数通用生成数据部分.
public sealed class RadioConfigBuilder
{
    /// <summary>
    /// Shared helper that every builder uses to turn strings into fixed-length ASCII or Unicode
    /// byte fields, and that BuildChannel uses to test middle-power support; it is created with the
    /// builder and never reassigned.
    /// </summary>
    private ModelCatalog m_ByteDispose = new ModelCatalog();

    /// <summary>
    /// Nothing to set up here: m_ByteDispose is already assigned by its field initializer, so a
    /// builder can be used as soon as it is constructed.
    /// </summary>
    public RadioConfigBuilder()
    {
    }

    /// <summary>
    /// 产品信息生成函数.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_PRODUCT_INFO BuildProductInfo(RadioDataStore store)
    {
        // Derives the product record from the store's radio model: the model code becomes the
        // device-info bytes, the frequency range is stored as ushort, and the firmware version
        // depends on the model flags.
        DBT_PRODUCT_INFO productInfo = new DBT_PRODUCT_INFO();

        // The model code is encoded into 8 bytes, so index 7 used below is the last byte of this
        // field.
        productInfo.ucnDeviceInfo = m_ByteDispose.EncodeAsciiBytes(store.GetRadioModel().ModelCode, 8);
        // For models with an option function, the last device-info byte is replaced by the
        // optional features' code number cast to a byte, so only the first seven bytes of the
        // model code survive.
        if (store.GetRadioModel().HasOptionFunction)
        {
            productInfo.ucnDeviceInfo[7] = (byte)store.GetOptionalFeatures().CodeNumber;
        }
        // Both ends of the model's range are cast to ushort; other builders multiply usRfFreqLow
        // by 1000000, so a low end of 400 becomes 400000000 in channel and site frequencies.
        productInfo.usRfFreqLow = (ushort)store.GetRadioModel().Frequency.Minimum;
        productInfo.usRfFreqHigh = (ushort)store.GetRadioModel().Frequency.Maximum;

        FwVer fwVer = new FwVer();

        // The flags are tested in order, so a model reporting both IsVer250 and IsR7F gets 1.5;
        // IsR7F alone gives 2.3 and every other model 1.3.
        if (store.GetRadioModel().IsVer250)
        {
            fwVer.usFwMainVer = 1;
            fwVer.usFwSubVer = 5;
        }
        else if (store.GetRadioModel().IsR7F)
        {
            fwVer.usFwMainVer = 2;
            fwVer.usFwSubVer = 3;
        }
        else
        {
            fwVer.usFwMainVer = 1;
            fwVer.usFwSubVer = 3;
        }
        
        productInfo.fwVer = fwVer;
        // The modified version is fixed at 1 and becomes the third part of FirmwareVersion.
        productInfo.usFwModifiedVer = 1;
        
        // The UI version is 1.0 for every model.
        UIVer uiVer = new UIVer();
        uiVer.usUIMainVer = 1;
        uiVer.usUISubVer = 0;
        productInfo.uiVer = uiVer;

        productInfo.ResourceVer = string.Empty;
        // Built from the same three numbers chosen above, so it has to follow the firmware branch;
        // an IsR7F model, for example, yields Version 2.3.1.
        productInfo.FirmwareVersion = new Version(fwVer.usFwMainVer, fwVer.usFwSubVer, productInfo.usFwModifiedVer);
        productInfo.usDataBaseVer = 0;
        return productInfo;
    }

    /// <summary>
    /// 写死128字符长度.
    /// </summary>
    /// <returns></returns>
    public DBT_IDENTITY_INFO BuildIdentityInfo()
    {
        // Reads no store: returns an identity record whose four byte buffers are allocated at
        // fixed sizes and left zero-filled.
        DBT_IDENTITY_INFO identityInfo = new DBT_IDENTITY_INFO();

        identityInfo.ucnSerialNumber = new byte[16];
        identityInfo.ucnZoneCipherText = new byte[16];
        // The signature buffer is the only one sized 128; the serial number, zone cipher text and
        // sen buffers are 16 bytes each.
        identityInfo.ucnZoneSignature = new byte[128];
        identityInfo.sen = new byte[16];
        return identityInfo;
    }

    /// <summary>
    /// GS.
    /// </summary>
    /// <param name="privacyNo"></param>
    /// <returns></returns>
    public DBT_GS BuildGeneralSettings(string privacyNo)
    {
        // Builds general settings from constants; only the device name, taken from privacyNo, and
        // the language type, taken from the application's saved Language setting, depend on
        // anything outside this method.
        DBT_GS gs = new DBT_GS();

        // The caller's privacyNo string is Unicode-encoded into a 34-length field and becomes the
        // device name.
        gs.strDeviceName = m_ByteDispose.EncodeUnicodeBytes(privacyNo, 34);
        // The power-on password buffer is 7 zero bytes, and the error count threshold is 3.
        gs.ucPowerOnPwd = new byte[7];
        gs.ucPowerOnPwdErrCntThr = 3;

        GSPart1 gsPart1 = new GSPart1();
        gsPart1.ubShowChFre = (byte)0x02;
        gsPart1.ubCloseMenuFunc = false;
        gsPart1.ucPowerSaveMode = (byte)0x02;
        gsPart1.ubPowerOnUiEnable = true;
        gsPart1.ubAllowEraseData = false;
        gs.GsPart1 = gsPart1;
        // The power-save delay is 5, set next to the GsPart1 power-save mode value of 0x02.
        gs.ucPowerSaveDelayTime = 5;

        // Only an exact match with the Simplified Chinese setting string selects language type 0;
        // every other saved value selects 1.
        if (DM037_V2.Properties.Settings.Default.Language == "简体中文")
        {
            gs.ueLanguageType = 0;
        }
        else
        {
            gs.ueLanguageType = 1;
        }
        gs.ucVoxLevel = 0;
        gs.usVoxDelayTime = 500;
        gs.usLowBatteryTime = 120;
        // The four preset slots are filled the same way: zone 0xFF, a zero reserve byte, then
        // channel 65535.
        gs.ucPresetZone1 = 0xFF;
        gs.ucReserve2 = 0;
        gs.ucPresetChannel1 = 65535;
        gs.ucPresetZone2 = 0xFF;
        gs.ucReserve3 = 0;
        gs.ucPresetChannel2 = 65535;
        gs.ucPresetZone3 = 0xFF;
        gs.ucReserve4 = 0;
        gs.ucPresetChannel3 = 65535;
        gs.ucPresetZone4 = 0xFF;
        gs.ucReserve5 = 0;
        gs.ucPresetChannel4 = 65535;

        // Menu time 10, press time 1000, alarm press-out 2000 and default key input 2 are fixed.
        gs.usMenuTime = 10;
        gs.usPressTime = 1000;
        gs.usAlarmPressOutTime = 2000;
        gs.usDefKeyInput = 2;
        GSPart2 gsPart2 = new GSPart2();
        gsPart2.ucCallShowMode = 0;

        // Only the strange-number display flag and call show mode are set in GsPart2; its other
        // fields, including the ucProtocolType flag read by BuildDigitalAlarm and BuildChannel,
        // keep their defaults here.
        gsPart2.ucShowStrangeNum = true;
        gs.GsPart2 = gsPart2;
        gs.ucReserve6 = 0;
        // The clock fields start from a fixed timestamp rather than the current time, so each
        // generated configuration carries the same initial clock.
        gs.ucTimeYear = 2020;
        gs.ucTimeMonth = 1;
        gs.ucTimeDate = 1;
        gs.ucTimeClock = 0;
        gs.ucTimeMinute = 0;
        gs.ucTimeSecond = 0;
        // The hour offset and the time zone id are both 8 but are separate fields, so changing the
        // zone means setting both.
        gs.ucGMTStandard = 1;
        gs.ucClockDiffenrence = 8;
        gs.ucMinuteDiffenrence = 0;
        gs.ucTimeZoneID = 8;
        return gs;
    }

    /// <summary>
    /// ui.
    /// </summary>
    /// <returns></returns>
    public DBT_UI_PROMPT BuildUiPrompt()
    {
        // Builds the UI prompt record from constants alone: indicator flags on, every per-event
        // volume 0, LED and vibration flags preset, covert mode and key lock off.
        DBT_UI_PROMPT uiPrompt = new DBT_UI_PROMPT();

        // First indicator group: tones are allowed and the voice-end, private, group, call-end and
        // SMS indicators are on.
        UIPrompt1 uiPrompt1 = new UIPrompt1();
        uiPrompt1.bAllToneDisable = false;
        uiPrompt1.bCallOutIndMode = (byte)0;
        uiPrompt1.bVoiceEndInd = true;
        uiPrompt1.bPrivateCallInd = true;
        uiPrompt1.bGroupCallInd = true;
        uiPrompt1.bCallEndInd = true;
        uiPrompt1.bSmsRcvInd = true;

        // Second indicator group: every flag here is true.
        UIPrompt2 uiPrompt2 = new UIPrompt2();
        uiPrompt2.bCallAlertInd = true;
        uiPrompt2.bPriorChannelInd = true;
        uiPrompt2.bSignalingSideInd = true;
        uiPrompt2.bKeyToneInd = true;
        uiPrompt2.bAlarmInd = true;
        uiPrompt2.bLowBatteryInd = true;
        uiPrompt2.bPowerOnOffInd = true;
        uiPrompt2.bChannelInd = true;

        uiPrompt.UiPrompt1 = uiPrompt1;
        uiPrompt.UiPrompt2 = uiPrompt2;
        // Every per-event volume starts at 0, and the call alert count is also 0.
        uiPrompt.ucCallAlertCnt = 0x00;
        uiPrompt.ucSelectSpeaker = 3;
        uiPrompt.ucCallOutVol = 0x00;
        uiPrompt.ucVoiceEndVol = 0x00;
        uiPrompt.ucPrivateCallVol = 0;
        uiPrompt.ucGroupCallVol = 0;
        uiPrompt.ucCallEndVol = 0;
        uiPrompt.ucSmsVol = 0;
        uiPrompt.ucCallAlerVol = 0;
        uiPrompt.ucPriorChannelVol = 0;
        uiPrompt.ucSignalingSideVol = 0;
        uiPrompt.ucButtonVol = 0;
        uiPrompt.ucAlarmVol = 0;
        uiPrompt.ucLowBatteryVol = 0;
        uiPrompt.ucPowerOnOffVol = 0;

        // System voice indication 1, speed level 4 and backlight time 5 are fixed.
        uiPrompt.ucSYSVoiceInd = 0x01;
        uiPrompt.ucSpeedLevel = 0x04;
        uiPrompt.ucBacklightTime = 0x05;

        UIPrompt3 uiPrompt3 = new UIPrompt3();
        // bAllLedDisable is true while each individual LED enable is also true; both are written
        // as given.
        uiPrompt3.bAllLedDisable = true;
        uiPrompt3.bTxLedEnable = true;
        uiPrompt3.bRxLedEnable = true;
        uiPrompt3.bScanRoamLedEnable = true;
        uiPrompt3.bLowBatteryLedEnable = true;
        uiPrompt3.bCallHangLedEnable = true;
        uiPrompt.UiPrompt3 = uiPrompt3;

        UIPrompt4 uiPrompt4 = new UIPrompt4();
        // Backlight mode 0x02 with every vibration option false.
        uiPrompt4.bBacklightMode = 0x02;
        uiPrompt4.bVibration = false;
        uiPrompt4.bPrivateCallVibration = false;
        uiPrompt4.bMessageVibration = false;
        uiPrompt4.bAlertCallVibration = false;
        uiPrompt.UiPrompt4 = uiPrompt4;

        // Covert mode is 0, and each covert sub-option in UiPrompt5 is false.
        uiPrompt.ucCovertMode = 0x00;

        UIPrompt5 uiPrompt5 = new UIPrompt5();
        uiPrompt5.ucCovertLed = false;
        uiPrompt5.ucCovertKL = false;
        uiPrompt5.ucCovertBackLight = false;
        uiPrompt5.ucCovertVibration = false;
        uiPrompt.UiPrompt5 = uiPrompt5;

        // Auto key lock is 0 with a delay value of 5; none of the keys in UiPrompt6 or the knob in
        // UiPrompt7 is marked for locking.
        uiPrompt.ucAutoKeyLock = 0x00;
        uiPrompt.ucAutoKeyLockDelayTime = 0x05;

        UIPrompt6 uiPrompt6 = new UIPrompt6();
        uiPrompt6.bF1KeyLockEnable = false;
        uiPrompt6.bF2KeyLockEnable = false;
        uiPrompt6.bF3KeyLockEnable = false;
        uiPrompt6.bDialKeyLockEnable = false;
        uiPrompt6.bHandoffKeyLockEnable = false;
        uiPrompt6.bPttKeyLockEnable = false;
        uiPrompt6.bF4KeyLockEnable = false;
        uiPrompt6.bF5KeyLockEnable = false;
        uiPrompt.UiPrompt6 = uiPrompt6;

        UIPrompt7 uiPrompt7 = new UIPrompt7();
        uiPrompt7.bKnobLockEnable = false;
        uiPrompt.UiPrompt7 = uiPrompt7;
        return uiPrompt;
    }

    /// <summary>
    /// BUTTON.
    /// </summary>
    /// <returns></returns>
    public DBT_BUTTON BuildDefaultButtons()
    {
        // Builds the plain button layout: F1 to F5 get 0x00 for both presses, the four navigation
        // keys get fixed short-press codes, and five one-touch slots get one shared default entry.
        DBT_BUTTON button = new DBT_BUTTON();
        button.usLongPressDuration = 1000;
        button.usEmerExitDuration = 2000;
        button.ucF1LongPress = 0x00;
        button.ucF1ShortPress = 0x00;
        button.ucF2LongPress = 0x00;
        button.ucF2ShortPress = 0x00;
        button.ucF3LongPress = 0x00;
        button.ucF3ShortPress = 0x00;
        button.ucF4LongPress = 0x00;
        button.ucF4ShortPress = 0x00;
        button.ucF5LongPress = 0x00;
        button.ucF5ShortPress = 0x00;
        // The confirm, backward, dial and handoff short-press codes match BuildPresetButtons;
        // their long presses are 0x00.
        button.ucConfirmKeyShortPress = 0x0E;
        button.ucConfirmKeyLongPress = 0x00;
        button.ucBackwardKeyShortPress = 0x12;
        button.ucBackwardKeyLongPress = 0x00;
        button.ucDialKeyShortPress = 0x11;
        button.ucDialKeyLongPress = 0x00;
        button.ucHandoffKeyShortPress = 0x0D;
        button.ucHandoffKeyLongPress = 0x00;

        // One one-touch entry is prepared with 65535 and 255 values and a 3-byte zero reserve,
        // then stored in every slot below.
        DB_ONE_TOUCH_ACCESS_NUM oneTouch = new DB_ONE_TOUCH_ACCESS_NUM();
        oneTouch.usDstDContackId = 65535;
        oneTouch.ucCallMode = 255;
        oneTouch.ucCallType = 255;
        oneTouch.ucPresetSmsId = 255;
        oneTouch.ucReserve = new byte[3];

        // Five slots here versus seventeen in BuildPresetButtons; the array length and the loop
        // bound must change together.
        button.tnOneTouch = new DB_ONE_TOUCH_ACCESS_NUM[5];
        for (int i = 0; i < 5; i++)
        {
            button.tnOneTouch[i] = oneTouch;
        }
        return button;
    }

    /// <summary>
    /// 预设按键.
    /// </summary>
    /// <returns></returns>
    public DBT_BUTTON BuildPresetButtons()
    {
        // Differs from BuildDefaultButtons in two ways: F1, F4 and F5 get non-zero press codes
        // while F2 and F3 stay 0x00, and the one-touch array has 17 slots instead of 5.
        DBT_BUTTON button = new DBT_BUTTON();
        button.usLongPressDuration = 1000;
        button.usEmerExitDuration = 2000;
        button.ucF1LongPress = 0x02;
        button.ucF1ShortPress = 0x01;
        button.ucF2LongPress = 0x00;
        button.ucF2ShortPress = 0x00;
        button.ucF3LongPress = 0x00;
        button.ucF3ShortPress = 0x00;
        button.ucF4LongPress = 0x08;
        button.ucF4ShortPress = 0x16;
        button.ucF5LongPress = 0x09;
        button.ucF5ShortPress = 0x17;
        button.ucConfirmKeyShortPress = 0x0E;
        button.ucConfirmKeyLongPress = 0x00;
        button.ucBackwardKeyShortPress = 0x12;
        button.ucBackwardKeyLongPress = 0x00;
        button.ucDialKeyShortPress = 0x11;
        button.ucDialKeyLongPress = 0x00;
        button.ucHandoffKeyShortPress = 0x0D;
        button.ucHandoffKeyLongPress = 0x00;

        DB_ONE_TOUCH_ACCESS_NUM oneTouch = new DB_ONE_TOUCH_ACCESS_NUM();
        oneTouch.usDstDContackId = 65535;
        oneTouch.ucCallMode = 255;
        oneTouch.ucCallType = 255;
        oneTouch.ucPresetSmsId = 255;
        oneTouch.ucReserve = new byte[3];

        // The loop bound must equal the array length of 17; a larger bound throws
        // IndexOutOfRangeException and a smaller one leaves trailing slots at their default.
        button.tnOneTouch = new DB_ONE_TOUCH_ACCESS_NUM[17];
        for (int i = 0; i < 17; i++)
        {
            button.tnOneTouch[i] = oneTouch;
        }

        return button;
    }

    /// <summary>
    /// menu.
    /// </summary>
    /// <returns></returns>
    public DBT_MENU BuildMenuVisibility()
    {
        // Builds menu visibility from constants: most menus are shown, while roaming, GPS, patrol,
        // voice recording, Bluetooth and several remote-control entries are hidden.
        DBT_MENU menu = new DBT_MENU();
        menu.usMenuHoldTime = 10;
        menu.ucModeSelectVisible = true;
        // Some visibility fields are bools and others take numeric 1, following the field types of
        // DBT_MENU.
        menu.ucSettingVisible = 1;

        MenuPart1 menuPart1 = new MenuPart1();
        menuPart1.ubDeviceSetVisible = true;
        menuPart1.ubLanguageSetVisible = true;
        menuPart1.ubLedVisible = true;
        menuPart1.ubBackLightVisible = true;
        menuPart1.ubToneAlertVisible = true;
        menuPart1.ubKeypadLockVisible = true;
        menuPart1.ubVoxLevelVisible = true;
        menuPart1.ubBackToBackVisible = true;
        menu.menuPart1 = menuPart1;

        MenuPart2 menuPart2 = new MenuPart2();
        menuPart2.ubUpendVisible = true;
        menuPart2.ubCovertVisible = true;
        menuPart2.ubWorkAloneVisible = true;
        // The power-on password menu is the only hidden entry in MenuPart2.
        menuPart2.ubPowerOnPwdVisible = false;
        menuPart2.ubPowerOnUiVisible = true;
        menuPart2.ubSetLocalTimeVisble = true;
        menuPart2.ubVoiceSetVisible = true;
        menuPart2.ubBackToBackVisible = true;
        menuPart2.ubTimeZoneVisible = true;
        menuPart2.ubMonitorVisible = true;
        // The same MenuPart2 value is assigned to both menuPart2 and menuPart22, so the two groups
        // carry identical flags.
        menu.menuPart2 = menuPart2;
        menu.menuPart22 = menuPart2;
        
        MenuPart3 menuPart3 = new MenuPart3();
        menuPart3.ubChannelSetVisible = true;
        menuPart3.ubChannelNameVisible = true;
        menuPart3.ubTOTVisible = true;
        menuPart3.ubPowerLevelVisible = true;
        menuPart3.ubSendFreVisible = true;
        menuPart3.ubRecvFreVisible = true;
        menuPart3.ubTalkAroundVisible = true;
        menuPart3.ubSquelchLevelVisible = true;
        menu.menuPart3 = menuPart3;

        MenuPart4 menuPart4 = new MenuPart4();
        menuPart4.ubScrambleVisible = true;
        menuPart4.ubSubaudioFreVisible = true;
        menuPart4.ubColorCodeVisible = true;
        menuPart4.ubRepeatSlotVisible = true;
        menuPart4.ubRepeatSlotVisible = true;
        menuPart4.ubTxContactVisible = true;
        menuPart4.ubRxGroupListVisible = true;

        menu.menuPart4 = menuPart4;

        MenuPart5 menuPart5 = new MenuPart5();
        menuPart5.ubDeviceInfoVisible = true;
        menuPart5.ubBatteryRemainVisible = true;
        menuPart5.ubLocalIdVisible = true;
        menuPart5.ubLocalNameVisible = true;
        menuPart5.ubHwVersionVisible = true;
        menuPart5.ubCpVersionVisible = true;
        menuPart5.ubUiVersionVisible = true;
        menuPart5.ubLocalTimeVisible = true;
        menuPart5.ubRSSIVisible = true;
        menuPart5.ubBluetoothInfoVisible = true;
        // As with MenuPart2, one MenuPart5 value fills both menuPart5 and menuPart52.
        menu.menuPart5 = menuPart5;
        menu.menuPart52 = menuPart5;

        menu.ucZoneVisible = 1;
        MenuPart6 menuPart6 = new MenuPart6();
        menuPart6.ubScanVisible = true;
        menuPart6.ubScanSwitchVisible = true;
        menuPart6.ubScanEditVisible = true;
        menu.menuPart6 = menuPart6;

        MenuPart7 menuPart7 = new MenuPart7();
        // Roaming, site lock and manual site roam entries are all hidden.
        menuPart7.ubRoamVisible = false;
        menuPart7.ubSiteLockVisible = false;
        menuPart7.ubManualSiteRoamVisible = false;
        menu.menuPart7 = menuPart7;

        // The accessory value is 0, and every GPS entry in MenuPart8 is hidden.
        menu.ucAccessory = 0;
        MenuPart8 menuPart8 = new MenuPart8();
        menuPart8.ubGpsVisible = false;
        menuPart8.ubGpsSwitchVisible = false;
        menuPart8.ubGpsLocationVisible = false;
        menuPart8.ubGpsUploadVisible = false;
        menu.menuPart8 = menuPart8;

        MenuPart9 menuPart9 = new MenuPart9();
        menuPart9.ubPatrolVisible = false;
        menuPart9.ubPatrolScanVisible = false;
        menuPart9.ubPatrolRecordVisible = false;
        menuPart9.ubPatrolReportVisible = false;
        menu.menuPart9 = menuPart9;

        MenuPart10 menuPart10 = new MenuPart10();
        menuPart10.ubVoiceRecVisible = false;
        menuPart10.ubVoiceRecSwitchVisible = false;
        menuPart10.ubVoiceRecPlayVisible = false;
        menu.menuPart10 = menuPart10;

        menu.ucContactVisible = 1;
        menu.ucFrequentContactVisible = 1;

        MenuPart11 menuPart11 = new MenuPart11();
        menuPart11.ubGroupContactVisible = true;
        menuPart11.ubNewGroupContactVisible = true;
        menu.menuPart11 = menuPart11;

        menu.ucContactListVisible = 1;
        MenuPart12 menuPart12 = new MenuPart12();
        menuPart12.ubPrivateContactVisible = true;
        menuPart12.ubGrpCallContactVisible = true;
        menuPart12.ubAllContactVisible = true;
        menuPart12.ubContactViewVisible = true;
        menuPart12.ubContactEditVisible = true;
        menuPart12.ubContactDeleteVisible = true;
        menu.menuPart12 = menuPart12;

        menu.ucContactAddVisible = 1;
        MenuPart13 menuPart13 = new MenuPart13();
        menuPart13.ubManualDialVisible = true;
        menuPart13.ubPrivateDialVisible = true;
        menuPart13.ubGroupDialVisible = true;
        menu.menuPart13 = menuPart13;

        MenuPart14 menuPart14 = new MenuPart14();
        // The control service and call alert entries are shown; device check, remote monitor,
        // remote kill, remote activate and board mode are hidden.
        menuPart14.ubControlServiceVisible = true;
        menuPart14.ubDeviceCheckVisible = false;
        menuPart14.ubCallAlertVisible = true;
        menuPart14.ubRemoteMonitorVisible = false;
        menuPart14.ubRemoteKillVisible = false;
        menuPart14.ubRemoteActivateVisible = false;
        menuPart14.ubBoardModeVisible = false;
        menu.menuPart14 = menuPart14;

        MenuPart15 menuPart15 = new MenuPart15();
        menuPart15.ubSmsVisible = true;
        menuPart15.ubNewSmsVisible = true;
        menuPart15.ubPresetSmsVisible = true;
        menuPart15.ubInboxSmsVisible = true;
        menuPart15.ubOutboxSmsVisible = true;
        menuPart15.ubDraftsSmsVisible = true;
        menuPart15.ubSysInfVisible = true;
        menu.menuPart15 = menuPart15;
        
        MenuPart16 menuPart16 = new MenuPart16();
        menuPart16.ubCallLogVisible = true;
        menuPart16.ubCallLogOutgoingVisible = true;
        menuPart16.ubCallLogAnsweredVisible = true;
        menuPart16.ubCallLogMissedVisible = true;
        menu.menuPart16 = menuPart16;

        menu.uc2ToneContactVisible = 1;
        MenuPart17 menuPart17 = new MenuPart17();
        menuPart17.ub2ToneContactListVisible = true;
        menu.menuPart17 = menuPart17;

        menu.uc5ToneContactVisible = 1;
        MenuPart18 menuPart18 = new MenuPart18();
        menuPart18.ub5ToneContactListVisible = true;
        menuPart18.ub5ToneCallVisible = true;
        menuPart18.ub5ToneRemoteStunVisible = true;
        menuPart18.ub5ToneRemoteKillVisible = true;
        menuPart18.ub5ToneActivateVisible = true;
        menuPart18.ub5ToneMonitorVisible = true;
        menuPart18.ub5ToneCallAlertVisible = true;
        menu.menuPart18 = menuPart18;

        // Encryption menus are shown even though BuildDmrEncryptKey and BuildDigitalChannel leave
        // encryption off.
        menu.ubEncryptVisible = 1;
        MenuPart19 menuPart19 = new MenuPart19();
        menuPart19.ubEncryptSwitchVisible = true;
        menuPart19.ubEncryptNewVisible = true;
        menuPart19.ubEncryptKeyListVisible = true;
        menu.menuPart19 = menuPart19;

        MenuPart20 menuPart20 = new MenuPart20();
        menuPart20.ubPhoneBookVisible = true;
        menuPart20.ubAllPhoneContactVisible = true;
        menuPart20.ubCheckContactVisible = true;
        menuPart20.ubEditContactVisible = true;
        menuPart20.ubNewContactVisible = true;
        menuPart20.ubDeletContactVisible = true;
        menuPart20.ubCallNumVisible = true;
        menu.menuPart20 = menuPart20;

        MenuPart21 menuPart21 = new MenuPart21();
        // Bluetooth menus are hidden; BuildBluetoothSettings likewise sets Mode 0.
        menuPart21.ubBluetoothVisible = false;
        menuPart21.ubBluetoothModeVisible = false;
        menuPart21.ubBluetoothConnectVisible = false;
        menu.menuPart21 = menuPart21;
        menu.ucReserve = 0;
        return menu;
    }

    /// <summary>
    /// GPS.
    /// </summary>
    /// <returns></returns>
    public DBT_GPS BuildGpsSettings()
    {
        // GPS defaults: every report trigger in gpsPart1 is false, the update duration is 5, the
        // check-command buffer is 25 zero bytes and the control centre id is 1.
        DBT_GPS gps = new DBT_GPS()
        {
            ucTimeZoneId = 21,
            ucGpsMode = 0,
            ucNavigation = 0,
            ucTimeZoneSet = 28,
            ucSpeedUnit = 0,
            ucGpsUpdateDuration = 5,
            gpsPart1 = new GPSPart1()
            {
                bButtonEnable = false,
                bPowerOnEnable = false,
                bPowerOffEnable = false,
                bTimeEnable = false,
                bDistanceEnable = false,
                bPowerPwdErrEnable = false,
                bRemoteMonitor = false,
                bDeviceKill = false,
            },
            ucPttCnt = 10,
            ucLinkCnt = 8,
            ucDistanceGap = 100,
            ucDayGap = 1,
            ucHourGap = 1,
            ucMinGap = 1,
            ucSecondGap = 1,
            ucnCheckCmd = new byte[25],
            ulCtlCenterId = 1,
        };
        return gps;
    }

    /// <summary>
    /// 蓝牙.
    /// </summary>
    /// <returns></returns>
    public DBT_BLUETOOTH BuildBluetoothSettings()
    {
        // Only Mode is set; every other field keeps the value the DBT_BLUETOOTH constructor gives
        // it.
        DBT_BLUETOOTH bluetooth = new DBT_BLUETOOTH() { Mode = 0 };
        return bluetooth;
    }

    /// <summary>
    /// DBT_PATROL_UPDATE.
    /// </summary>
    /// <returns></returns>
    public DBT_PATROL_UPDATE BuildPatrolUpdate()
    {
        DBT_PATROL_UPDATE patrolUpdate = new DBT_PATROL_UPDATE();
        // Only the 20-byte reserved buffer is allocated; the other fields keep their defaults.
        patrolUpdate.ucReversed = new byte[20];
        return patrolUpdate;
    }

    /// <summary>
    /// DBT_VOICE_RECORDING.
    /// </summary>
    /// <returns></returns>
    public DBT_VOICE_RECORDING BuildVoiceRecording()
    {
        DBT_VOICE_RECORDING voiceRecording = new DBT_VOICE_RECORDING();
        // An empty recording: id 0 and content length 0, with a 4-byte zero buffer so pulContent
        // is not null even though no content is counted.
        voiceRecording.ulVoiceRecId = 0;
        voiceRecording.ulContentLen = 0;
        voiceRecording.pulContent = new byte[4];
        return voiceRecording;
    }

    /// <summary>
    /// DBT_GPIO.
    /// </summary>
    /// <returns></returns>
    public DBT_GPIO BuildGpioSettings()
    {
        // Busy and PTT are 0, BackToBack is 1, and a 17-byte zero reserve is allocated.
        DBT_GPIO gPIO = new DBT_GPIO() 
        { 
            Busy = 0x00,
            PTT = 0,
            BackToBack = 1,
            ucReversed = new byte[17], 
        };
        return gPIO;
    }

    /// <summary>
    /// DBT_TELEMETRY.
    /// </summary>
    /// <returns></returns>
    public DBT_TELEMETRY BuildTelemetry()
    {
        // Fills a fixed table of nine telemetry elements: slot i gets feature i + 1 and its own
        // Unicode description, while every slot gets the same action, pulse time, digital call,
        // target and quick-text values.
        DBT_TELEMETRY telemetry = new DBT_TELEMETRY();
        DBT_TELEMETRY_ELEMENT telemetryElement=new DBT_TELEMETRY_ELEMENT();

        // The length of 9 must cover the highest index written below, 8; adding an entry means
        // enlarging the array first.
        telemetry.Telemetrys = new DBT_TELEMETRY_ELEMENT[9];
        telemetryElement.ucFeature = 0x01;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Enable TX", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[0] = telemetryElement;

        // A new element is created for each slot instead of editing the previous one, so later
        // assignments never reach an element already stored.
        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x02;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Disable TX", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[1] = telemetryElement;

        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x03;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Enable RX", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[2] = telemetryElement;

        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x04;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Disable RX", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[3] = telemetryElement;

        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x05;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Next channel", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[4] = telemetryElement;

        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x06;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Previous channel", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[5] = telemetryElement;

        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x07;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Scan", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[6] = telemetryElement;

        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x08;
        telemetryElement.ucAction = 0xFF;
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("Quick Text", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[7] = telemetryElement;

        telemetryElement = new DBT_TELEMETRY_ELEMENT();
        telemetryElement.ucFeature = 0x09;
        telemetryElement.ucAction = 0xFF;
        // Last slot: feature 0x09 at index 8.
        telemetryElement.strDescription = m_ByteDispose.EncodeUnicodeBytes("TX Power Level", 34);
        telemetryElement.usPulseTime = 200;
        telemetryElement.usDigitalCall = 0xFFFF;
        telemetryElement.ucTargetVio = 0xFF;
        telemetryElement.ucQuickText = 0xFF;
        telemetryElement.ucReserve = new byte[2];
        telemetry.Telemetrys[8] = telemetryElement;

        return telemetry;
    }

    /// <summary>
    /// DBT_UPEND.
    /// </summary>
    /// <returns></returns>
    public DBT_UPEND BuildUpendSettings()
    {
        // Man-down fields: ucManDown, trigger mode and gradient 0, entry and exit delays 10,
        // pre-alert time 5 and a 2-byte reserve.
        DBT_UPEND upend = new DBT_UPEND();
        upend.ucManDown = 0x00;
        upend.ucTrigMode = 0;
        upend.ucTrigGradient = 0;
        upend.ucTrigEntryDelayTime = 10;
        upend.ucTrigExitDelayTime = 10;
        upend.ucManDownPreAlertTime = 5;
        upend.ucReversed = new byte[2];
        return upend;
    }

    /// <summary>
    /// DBT_WORK_ALONE.
    /// </summary>
    /// <returns></returns>
    public DBT_WORK_ALONE BuildWorkAloneSettings()
    {
        // The work-alone value and response operation are 0, and the response and reminder times
        // are both 10.
        DBT_WORK_ALONE workAlone = new DBT_WORK_ALONE() 
        { 
            ucWorkAlone = 0, 
            ucWorkAloneResponseTime = 10,
            ucWorkAloneReminderTime = 10, 
            ucWorkAloneResponseOper = 0,
        };
        return workAlone;
    }

    /// <summary>
    /// DBT_DALARM.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_DALARM BuildDigitalAlarm(RadioDataStore store)
    {
        // Builds one digital alarm: the id and name come from DigitalAlarmHelper searching the
        // store, and the retry counts depend on the protocol flag of the general settings, which
        // must already be in the store.
        DigitalAlarmHelper dalarmBll = new DigitalAlarmHelper();

        DBT_DALARM dalarm = new DBT_DALARM();
        dalarm.ucDAlarmId = dalarmBll.getId(store);
        dalarm.ucAlarmType = 0;
        dalarm.ucAlarmMode = 0;
        dalarm.ucAutoCallEnable = 0;
        dalarm.ucAlarmCallCount = 1;
        dalarm.ucHotRecvDuration = 10;
        dalarm.ucHotMicDuration = 10;
        // With ucProtocolType true the counts are 2 impolite and 1 polite tries; otherwise 15 and
        // 5, the pair BuildAnalogAlarm always uses.
        if (store.GetGeneralSettings().GsPart2.ucProtocolType)
        {
            dalarm.ucImpoliteTryNum = 2;
            dalarm.ucPoliteTryNum = 1;
        }
        else
        {
            dalarm.ucImpoliteTryNum = 15;
            dalarm.ucPoliteTryNum = 5;
        }
        dalarm.ucReserve = new byte[3];
        // The revert channel id 65534 is the same value the scan and roam lists put in their first
        // channel slot.
        dalarm.usRevertChId = 65534;
        // The helper's name goes into a 34-length Unicode field, as most names in this builder do.
        dalarm.strName = m_ByteDispose.EncodeUnicodeBytes(dalarmBll.getName(store), 34);
        dalarm.bPriorityAlarmCall = 0;
        dalarm.ucReserve1 = new byte[3];
        return dalarm;
    }

    /// <summary>
    /// DBT_AALARM.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_AALARM BuildAnalogAlarm(RadioDataStore store)
    {
        // Analog counterpart of BuildDigitalAlarm: id from FindFreeAlarmId, name from
        // GenerateAlarmName, alarm type 1 instead of 0, and retry counts fixed at 15 and 5
        // whatever the protocol flag is.
        AlarmNameAllocator aalarmBll = new AlarmNameAllocator();

        DBT_AALARM aalarm = new DBT_AALARM();
        aalarm.ucAAlarmId = aalarmBll.FindFreeAlarmId(store);
        aalarm.ucAlarmType = 1;
        aalarm.ucAlarmMode = 0;
        aalarm.ucAutoCallEnable = 0;
        aalarm.ucAlarmCallCount = 1;
        aalarm.ucHotRecvDuration = 10;
        aalarm.ucHotMicDuration = 10;
        aalarm.ucImpoliteTryNum = 15;
        aalarm.ucPoliteTryNum = 5;
        aalarm.ucReversed = new byte[3];
        aalarm.usRevertChId = 65534;
        aalarm.strName = m_ByteDispose.EncodeUnicodeBytes(aalarmBll.GenerateAlarmName(store), 34);
        // Analog-only signalling fields: signal type 0, telegram 255, duration 10, count 1, with
        // local alarm, squelch mode and background tone at 0.
        aalarm.ucAlarmSignalType = 0;
        aalarm.ucAlarmTelegram = 255;
        aalarm.ucAlarmDuration = 10;
        aalarm.ucAlarmCount = 1;
        aalarm.ucLocalAlarmEnable = 0;
        aalarm.ucAlarmSqMode = 0;
        aalarm.ucBgToneEnable = 0;
        aalarm.ucReserve1 = 0x00;
        return aalarm;
    }

    /// <summary>
    /// DBT_SCAN_BASIC.
    /// </summary>
    /// <returns></returns>
    public DBT_SCAN_BASIC BuildScanBasic()
    {
        // Hold time 4000 and sample time 200; BuildScanList repeats the same 4000 hold time in
        // each scan list.
        DBT_SCAN_BASIC scanBasic = new DBT_SCAN_BASIC() 
        {
            usScanHoldTime = 4000,
            usScanSampleTime = 200,
        };
        return scanBasic;
    }

    /// <summary>
    /// DBT_SCAN.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_SCAN BuildScanList(RadioDataStore store)
    {
        // Builds a scan list with a free id and generated name from ChannelScanManager; priority
        // channels are 65535 and the transmit channel is 65534.
        ChannelScanManager scanBll= new ChannelScanManager();

        DBT_SCAN scan = new DBT_SCAN();
        scan.ucScanId = scanBll.FindFreeScanId(store);
        scan.ucBeAck = 1;
        scan.usScanHoldTime = 4000;
        scan.usFirstPriChId = 65535;
        scan.usSecondPriChId = 65535;
        scan.usTxChId = 65534;
        // The array is fixed at 16 entries by the literal; ucChNum 1 counts the single leading
        // 65534 entry, and the other fifteen are 65535.
        scan.usnChArray = new ushort[] { 
            65534, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 
            65535, 65535, 65535, 65535, 65535, 65535, };
        scan.strName = m_ByteDispose.EncodeUnicodeBytes(scanBll.GenerateScanName(store), 34);
        scan.ucChNum = 1;
        scan.ucReserve = new byte[3];
        return scan;
    }

    /// <summary>
    /// DBT_SITE_INFO.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_SITE_INFO BuildSiteInfo(RadioDataStore store)
    {
        // Builds a site with one frequency pair derived from the product info's low frequency, so
        // GetProductInfo must return a filled record first.
        SiteHelper siteBll = new SiteHelper();

        string siteName = siteBll.getName(store);
        byte[] bytes = m_ByteDispose.EncodeUnicodeBytes(siteName, 34);

        // SiteHelper returns a byte id, widened to ushort for the constructor along with the plain
        // name string.
        byte nId = siteBll.GetId(store);

        DBT_SITE_INFO siteInfo = new DBT_SITE_INFO((ushort)nId, siteName);
        DBT_SITE_FREQ freq = new DBT_SITE_FREQ();
        // Rx is usRfFreqLow times 1000000 and Tx is 10 units higher before scaling; usRfFreqLow
        // 400 gives Rx 400000000 and Tx 410000000.
        freq.RxFre = store.GetProductInfo().usRfFreqLow * 1000000u;
        freq.TxFre = (store.GetProductInfo().usRfFreqLow + 10u) * 1000000u;
        // Relies on the DBT_SITE_INFO constructor having created lstSiteFreq, since the list is
        // not created here.
        siteInfo.lstSiteFreq.Add(freq);
        return siteInfo;
    }

    /// <summary>
    /// DBT_ROAM_BASIC.
    /// </summary>
    /// <returns></returns>
    public DBT_ROAM_BASIC BuildRoamBasic()
    {
        DBT_ROAM_BASIC roamBasic = new DBT_ROAM_BASIC();
        // Roaming defaults: active site search and search time 0, RSSI check 60, auto roam search
        // 10 and auto roam sleep 30.
        roamBasic.ucActiveSiteSearch = 0x00;
        roamBasic.ucSiteSearchTime = 0x00;
        roamBasic.ucRssiCheckTime = 60;
        roamBasic.ucAutoRoamSearchTime = 10;
        roamBasic.ucAutoRoamSleepTime = 30;
        roamBasic.ucReserve = new byte[3];
        return roamBasic;
    }

    /// <summary>
    /// DBT_ROAM.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_ROAM BuildRoamList(RadioDataStore store)
    {
        // Same channel array pattern as BuildScanList, one leading 65534 and fifteen 65535 entries
        // with ucChNum 1; the id and name come from RoamHelper and the RSSI threshold is 0.
        RoamHelper roamBll = new RoamHelper();

        DBT_ROAM roam = new DBT_ROAM();
        roam.ucRoamId = roamBll.getId(store);
        roam.ucRssiThreshold = 0x00;
        roam.ucChNum = 1;
        roam.ucReserve = 0x00;
        roam.usnChArray = new ushort[] { 
            65534, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 
            65535, 65535, 65535, 65535, 65535, 65535, };
        roam.strName = m_ByteDispose.EncodeUnicodeBytes(roamBll.getName(store), 34);
        roam.ucReserve2 = new byte[2];
        return roam;
    }
    
    /// <summary>
    /// DMR基础参数.
    /// </summary>
    /// <returns></returns>
    public DBT_DMR_BASIC BuildDmrBasic()
    {
        ContactManager dmrBll = new ContactManager();

        // DMR basic defaults: radio id 1, repeater id 0xFFFFFF, preamble 960 and hang times 2000;
        // only emergency remote monitor decoding is true in DMR_BASICPart2. ucCallMode 0 is the
        // first mode BuildDContact and BuildDContactDetailed test, so contacts built against this
        // default take the free-id search path.
        DBT_DMR_BASIC basic = new DBT_DMR_BASIC()
        {
            ulRadioId = 0x01,
            ulRepeatorId = 0xFFFFFF,
            usTxPreambleDuration = 960,
            usTAGroupCallHangTime = 2000,
            usTAPrivateCallHangTime = 2000,
            ucRemoteMonitorDuration = 10, 
            DMR_BASICPart1 = new DMR_BASICPart1()
            {
                ubRefuseStraneCall= false,
                ubTalkAroundMode = false,
                ucVoiceEncryptType = 0x00,
                ubSmsPrior = false,
                ubRemoteKillPrior = false,
                ubAllCallPrior = false,
            },
            ucCallPriorLevel = 0,
            DMR_BASICPart2 = new DMR_BASICPart2()
            {
                ubCallAlertDecode = false,
                ubDeviceCheckDecode = false,
                ubEmgRemoteMonitorDecode = true,
                ubRemoteCtlAuthentication = false,
                ubRemoteCtlDecode = false,
                ubRemoteMonitorAuthentication = false,
                ubRemoteMonitorDecode = false,
            },
            ucCallMode = 0,
            ucGroupQueue = 0,
            ucAuthenticationKey = m_ByteDispose.EncodeAsciiBytes("0000000000000000", 16),
        };
        return basic;
    }

    /// <summary>
    /// DBT_DMR_ENCRYPT_KEY.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_DMR_ENCRYPT_KEY BuildDmrEncryptKey(RadioDataStore store)
    {
        KeyFactory dmrEncryptKeyBll = new KeyFactory();

        // Returns a key record with ubEncryptEnable 0 and a 3-byte zero reserve; no key bytes are
        // set.
        DBT_DMR_ENCRYPT_KEY key = new DBT_DMR_ENCRYPT_KEY();
        key.ubEncryptEnable = 0;
        key.ucReserve = new byte[3];
        return key;
    }

    /// <summary>
    /// DBT_DCG.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_DCG BuildDcgEntry(RadioDataStore store)
    {
        // Builds a DCG entry whose contact array has Limits.DcgContactSlots entries, each 65535.
        DcgHelper dcgBll = new DcgHelper();

        DBT_DCG dcg = new DBT_DCG();
        dcg.ucDcgId = dcgBll.getId(store);
        // Id 0 takes the localized "AsSmart" string as its name; every other id takes DcgHelper's
        // generated name.
        if (dcg.ucDcgId == 0)
        {
            dcg.strName = m_ByteDispose.EncodeUnicodeBytes(ModelCatalog.LocalizedStrings["AsSmart"], 34);
        }
        else
        {
            dcg.strName = m_ByteDispose.EncodeUnicodeBytes(dcgBll.getName(store), 34);
        }
        dcg.ucReserve = 0x00;
        // The array length and the loop bound both use Limits.DcgContactSlots, so changing that
        // constant resizes and fills the array together.
        dcg.usnContactArray = new ushort[Limits.DcgContactSlots];

        for (int i = 0; i < Limits.DcgContactSlots; i++)
        {
            dcg.usnContactArray[i] = (ushort)65535;
        }
        return dcg;
    }

    /// <summary>
    /// DBT_DCONTACT.
    /// </summary>
    /// <returns></returns>
    public DBT_DCONTACT BuildDContact(RadioEnums.ContactAction type, RadioDataStore store)
    {
        // Builds a DMR contact of the given action type with a free contact id and default name;
        // the caller id search depends on the store's DMR basic ucCallMode, and the result is
        // encoded with the model's ContactVer.
        ContactManager dmrBll = new ContactManager();

        int nGroupID;
        uint uiCallerID;
        ushort usId = dmrBll.FindFreeContactId(store);
        string name = dmrBll.GenerateDefaultContactName(type, store);

        byte[] bytes = m_ByteDispose.EncodeUnicodeBytes(name, 34);

        uiCallerID = 1;
        // Call mode 0: an all-call keeps the fixed group value 0xFFFFFF and skips the search;
        // every other type takes FindFreeCallerId.
        if (store.GetDmrBasic().ucCallMode == 0)
        {
            nGroupID = 0xFFFFFF;
            if (type != RadioEnums.ContactAction.AllCall)
            {
                nGroupID = dmrBll.FindFreeCallerId(type, store);
            }
            // EncodeCallId combines the numeric action type, the chosen group id and ContactVer
            // into the stored ulCallerId.
            uiCallerID = dmrBll.EncodeCallId((int)type, nGroupID, store.GetRadioModel().ContactVer);
        }
        else if (store.GetDmrBasic().ucCallMode == 1)
        {
            // Call mode 1 takes the next caller number for the type; any mode other than 0 or 1
            // falls through to FindNextCallerIdFromList.
            nGroupID = dmrBll.FindNextCallerNumber(type, store);
            uiCallerID = dmrBll.EncodeCallId((int)type, nGroupID, store.GetRadioModel().ContactVer);
        }
        else
        {
            nGroupID = dmrBll.FindNextCallerIdFromList(type, store);
            uiCallerID = dmrBll.EncodeCallId((int)type, nGroupID, store.GetRadioModel().ContactVer);
        }

        // Unlike BuildDContactDetailed, no sort id is set and the name stays in its 34-length
        // encoding.
        DBT_DCONTACT dcontact = new DBT_DCONTACT()
        {
            usContactId = usId,
            ulCallerId = uiCallerID,
            strName = bytes,
        };

        return dcontact;
    }

    /// <summary>
    /// DBT_DCG.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_DCG BuildDcgStub(RadioDataStore store)
    {
        // Chooses a name the same way BuildDcgEntry does, with id 0 taking the localized "AsSmart"
        // string.
        DcgHelper dcgBll = new DcgHelper();

        byte nId = dcgBll.getId(store);
        string name = "";
        
        if (nId == 0)
        {
            name = ModelCatalog.LocalizedStrings["AsSmart"];
        }
        else
        {
            name = dcgBll.getName(store);
        }
        byte[] bytes = m_ByteDispose.EncodeUnicodeBytes(name, 34);

        // The returned DBT_DCG is created with its default values.
        DBT_DCG dcg = new DBT_DCG();
        return dcg;
    }

    /// <summary>
    /// DBT_RX_GROUP_LIST.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_RX_GROUP_LIST BuildRxGroupList(RadioDataStore store)
    {
        int groupCount = 0;
        // IsR7F is tested before HightVer, so an R7F model uses Limits.GroupCount even when
        // HightVer is set; HighGroupCount applies only to HightVer models that are not R7F.
        if (store.GetRadioModel().IsR7F)
        {
            groupCount = Limits.GroupCount;
        }
        else if (store.GetRadioModel().HightVer)
        {
            groupCount = Limits.HighGroupCount;
        }
        else
        {
            groupCount = Limits.GroupCount;
        }
        // The chosen count is passed to RxGroupHelper, whose id and name searches supply ucRglId
        // and strName.
        RxGroupHelper rxGroupListBll = new RxGroupHelper(groupCount);
        
        DBT_RX_GROUP_LIST list = new DBT_RX_GROUP_LIST();
        list.ucRglId = rxGroupListBll.getId(store);
        list.ucGroupNum = 1;
        int contactId =new ContactManager().FindFirstAnalogContactId(store);
        ushort contactID = 0;
        // FindFirstAnalogContactId returns -1 when nothing is found, which is mapped to 65535; any
        // other id is cast to ushort.
        if (contactId == -1)
        {
            contactID = 65535;
        }
        else
        {
            contactID = (ushort)contactId;
        }
        ushort[] usnGroupArray = new ushort[] { 
            0, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 
            65535, 65535, 65535, 65535, 65535, 65535, };
        // The literal 0 in slot 0 is always replaced by contactID, so ucGroupNum 1 counts that
        // single entry and the other fifteen stay 65535.
        usnGroupArray[0] = contactID;
        list.usnGroupArray = usnGroupArray;
        list.strName = m_ByteDispose.EncodeUnicodeBytes(rxGroupListBll.getName(store), 34);
        
        return list;
    }

    /// <summary>
    /// PRESET_SMS.
    /// </summary>
    /// <returns></returns>
    public IList<DBT_PRESET_SMS> BuildPresetSmsList()
    {
        // Returns Limits.SmsCount empty preset messages, each with id 0xFF, length 0 and a
        // 512-byte zero content buffer.
        IList<DBT_PRESET_SMS> smsList = new List<DBT_PRESET_SMS>();
        DBT_PRESET_SMS tempSms = new DBT_PRESET_SMS();
        for (int i = 0; i < Limits.SmsCount; i++)
        {
            // A new record is created on each pass, so list entries never share fields.
            tempSms = new DBT_PRESET_SMS();
            tempSms.ucSmsId = 0xFF;
            tempSms.ucReserve = 0x00;
            tempSms.usContentLen = 0;
            tempSms.strContent = new byte[512];
            smsList.Add(tempSms);
        }
        return smsList;
    }

    /// <summary>
    /// DBT_2TONE_SYS.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_2TONE_SYS Build2ToneSys(RadioDataStore store)
    {
        // Id and name come from TwoToneSysHelper; the timings, four tone frequencies and
        // per-position decode and call-type bytes are fixed.
        TwoToneSysHelper sysBll = new TwoToneSysHelper();

        DBT_2TONE_SYS sys = new DBT_2TONE_SYS();
        sys.ucParaId = sysBll.GetId(store);
        sys.ucReversed1 = 0x00;
        sys.ucPreCarrierDuration = 1000;
        sys.ucFirstToneHoldTime = 1000;
        sys.ucSecondToneHoldTime = 3000;
        sys.ucLongToneHoldTime = 5000;
        sys.ucSpaceToneInterval = 0;
        sys.strName = m_ByteDispose.EncodeUnicodeBytes(sysBll.GetName(store), 34);
        sys.ucPoliteWaitTime = 0;
        sys.ucIdleAckEnable = 0;
        sys.ucReversed2 = 0;
        sys.usToneAFre = 2880;
        sys.usToneBFre = 10000;
        sys.usToneCFre = 20000;
        sys.usToneDFre = 20000;
        // The decode, call-type and reply arrays have four entries each; decode and call types are
        // preset, replies are zero.
        sys.ulDecodeType = new byte[] { 0x00, 0x0C, 0x0D, 0x08 };
        sys.ulCallType = new byte[] { 0x03, 0x03, 0x03, 0x03 };
        sys.ulReply = new byte[4];
        sys.ucReversed3 = new byte[2];
        return sys;
    }

    /// <summary>
    /// DBT_2TONE_CONTACT.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_2TONE_CONTACT Build2ToneContact(RadioDataStore store)
    {
        // A two-tone contact whose id, sort id and name come from SortHelper, with transit type 1,
        // system id 0 and both tone frequencies 5000.
        SortHelper contactBll = new SortHelper();

        DBT_2TONE_CONTACT contact = new DBT_2TONE_CONTACT();
        contact.ucParaId = contactBll.GetId(store);
        contact.ucSortId = contactBll.GetSortId(store);
        contact.ucTransitType = 1;
        contact.uc2ToneSysId = 0x00;
        contact.usFirstToneFre = 5000;
        contact.usSecondToneFre = 5000;
        string name = contactBll.GetName(store);
        contact.strName = m_ByteDispose.EncodeUnicodeBytes(name, 34);
        contact.ucReversed = new byte[2];
        return contact;
    }

    /// <summary>
    /// DBT_2TONE_PROPERTY.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_2TONE_PROPERTY Build2ToneProperty(RadioDataStore store)
    {
        TwoToneHelper ptyBll = new TwoToneHelper();

        DBT_2TONE_PROPERTY pty = new DBT_2TONE_PROPERTY();
        pty.ucParaId = ptyBll.GetId(store);
        pty.ucReversed1 = new byte[3];
        pty.ucSignalingType = new byte[5];

        // Needs at least one two-tone contact in the store, because element 0 is read without a
        // count check, unlike Build5ToneProperty; its ucParaId fills all five call-list slots.
        byte bTemp = store.GetTwoToneContacts()[0].ucParaId;
        pty.ucCallList = new byte[5] { bTemp, bTemp, bTemp, bTemp, bTemp };
        pty.ucReversed2 = new byte[2];

        return pty;
    }

    /// <summary>
    /// DBT_5TONE_CODE_SEQ.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_5TONE_CODE_SEQ Build5ToneCodeSeq(RadioDataStore store)
    {
        // Pre-carrier 140, first tone extension 0, and the code sequence taken from the Table_00
        // resource, ASCII-encoded into 8 bytes; only the id comes from the store.
        FiveToneSeqHelper sysBll = new FiveToneSeqHelper();

        DBT_5TONE_CODE_SEQ seq = new DBT_5TONE_CODE_SEQ();
        seq.ucParaId = sysBll.GetId(store);
        seq.ucReversed1 = 0x00;
        seq.usPreCarrierDuration = 140;
        seq.usFirstToneExt = 0;
        seq.ucCodeSeq = m_ByteDispose.EncodeAsciiBytes(Resources.Code_Seq_Table.Table_00, 8);
        seq.ucReversed2 = new byte[2];
        return seq;
    }

    /// <summary>
    /// DBT_5TONE_SIGNAL_CONFIG.
    /// </summary>
    /// <returns></returns>
    public DBT_5TONE_SIGNAL_CONFIG Build5ToneSignalConfig()
    {
        // Fixed 5-tone signalling timings: sequence timeout 200, ack wait 5, one retry, carrier
        // detect 60.
        DBT_5TONE_SIGNAL_CONFIG signal = new DBT_5TONE_SIGNAL_CONFIG();
        signal.ucSeqOverTime = 200;
        signal.ucWaitAckTime = 5;
        signal.ucRetryCount = 1;
        signal.ucCarrierDetectTime = 60;
        signal.ucReversed = new byte[2];
        return signal;
    }

    /// <summary>
    /// DBT_5TONE_CODE_TELEGRAM.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_5TONE_CODE_TELEGRAM Build5ToneCodeTelegram(RadioDataStore store)
    {
        // Only the id comes from the store; the system id and all three sequence references are
        // 0xFF, carrier hold is 100, and the ack-expected and retry flags are 0.
        FiveToneTelegramHelper telegramBll = new FiveToneTelegramHelper();

        DBT_5TONE_CODE_TELEGRAM telegram = new DBT_5TONE_CODE_TELEGRAM();
        telegram.ucParaId = telegramBll.GetId(store);
        telegram.uc5toneSysId = 0xFF;
        telegram.ucFirstSeq = 0xFF;
        telegram.ucSecondSeq = 0xFF;
        telegram.ucThirdSeq = 0xFF;
        telegram.ucReserve1 = 0x00;
        telegram.usCarrierHoldTime = 100;
        telegram.ucAckExpectedEnable = 0x00;
        telegram.ucRetryEnable = 0x00;
        telegram.ucReserve2 = new byte[2];
        return telegram;
    }

    /// <summary>
    /// DBT_5TONE_DECODE_DEF.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_5TONE_DECODE_DEF Build5ToneDecodeDef(RadioDataStore store)
    {
        // A decode definition with three sequence blocks set the same way: type 0, group 0,
        // Table_00 encoded into 8 bytes and a 2-byte reserve each.
        FiveToneDecodeHelper defBll = new FiveToneDecodeHelper();

        DBT_5TONE_DECODE_DEF def = new DBT_5TONE_DECODE_DEF();
        def.ucParaId = defBll.GetId(store);
        def.ucDecodeType = 0x00;
        def.ucAutoAckId = 0xFF;
        // Auto reset and call ack are 1 while the auto-ack id is 0xFF.
        def.ucAutoResetEnable = 0x01;
        def.ucCallAckEnable = 0x01;
        def.ucReversed0 = new byte[3];
        //first seq desifintion
        def.ucSeqOneType = 0x00;
        def.ucGroupSeqOne = 0x00;
        def.ucDecodeSeqOne = m_ByteDispose.EncodeAsciiBytes(Resources.Code_Seq_Table.Table_00, 8);
        def.ucReversed1 = new byte[2];
        //second seq desifintion
        def.ucSeqTwoType = 0x00;
        def.ucGroupSeqTwo = 0x00;
        def.ucDecodeSeqTwo = m_ByteDispose.EncodeAsciiBytes(Resources.Code_Seq_Table.Table_00, 8);
        def.ucReversed2 = new byte[2];
        //third seq desifintion
        def.ucSeqThreeType = 0x00;
        def.ucGroupSeqThree = 0x00;
        def.ucDecodeSeqThree = m_ByteDispose.EncodeAsciiBytes(Resources.Code_Seq_Table.Table_00, 8);
        def.ucReversed3 = new byte[2];
        return def;
    }

    /// <summary>
    /// DBT_5TONE_AUTO_ACK.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_5TONE_AUTO_ACK Build5ToneAutoAck(RadioDataStore store)
    {
        // Ack telegram id 0xfe, no delay and channel-idle flag 0; the id comes from
        // FiveToneAckHelper.
        FiveToneAckHelper autoAckBll = new FiveToneAckHelper();

        DBT_5TONE_AUTO_ACK autoAck = new DBT_5TONE_AUTO_ACK();
        autoAck.ucParaId = autoAckBll.GetId(store);
        autoAck.ucAckTelegramId = 0xfe;
        autoAck.usAckDelayTime = 0;
        autoAck.ucChannelIdleEnable = 0;
        autoAck.ucReserve = new byte[3];
        return autoAck;
    }

    /// <summary>
    /// DBT_5TONE_SYS.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_5TONE_SYS Build5ToneSys(RadioDataStore store)
    {
        // The frequency code table holds exactly 16 fixed values in the listed order, with repeat
        // code 0x41 and group call code 0x42.
        FiveToneSysHelper sysBll = new FiveToneSysHelper();

        DBT_5TONE_SYS sys = new DBT_5TONE_SYS();
        sys.ucParaId = sysBll.GetId(store);
        sys.ucNormalType = 0x00;
        sys.ucRepeatCode = 0x41;
        sys.ucGroupCallCode = 0x42;
        sys.usSingleToneInterval = 60;
        sys.ucSingleToneDuration = 40;
        sys.ucReversed = 0x00;
        sys.usNormalFreCodeTable = new ushort[] { 24000, 10600, 11600, 12700, 
                                           14000, 15300, 16700, 18300, 
                                           20000, 22000,  28000, 8100, 
                                           9700, 8850, 26000, 6800, };
        return sys;
    }

    /// <summary>
    /// DBT_5TONE_CONTACT.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_5TONE_CONTACT Build5ToneContact(RadioDataStore store)
    {
        FiveToneContactHelper contactBll = new FiveToneContactHelper();

        DBT_5TONE_CONTACT contact = new DBT_5TONE_CONTACT();
        contact.ucParaId = contactBll.GetId(store);
        contact.ucSortId = contactBll.GetSortId(store);
        // The address code is the contact id plus one as decimal text in 8 ASCII bytes, so id 4
        // gives "5"; GetId is called twice and must return the same id both times for the address
        // to match ucParaId + 1.
        contact.ucnAddrCode = m_ByteDispose.EncodeAsciiBytes((contactBll.GetId(store) + 1).ToString(), 8);

        string name = contactBll.GetName(store);
        contact.strName = m_ByteDispose.EncodeUnicodeBytes(name, 34);
        return contact;
    }

    /// <summary>
    /// DBT_5TONE_PROPERTY.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_5TONE_PROPERTY Build5ToneProperty(RadioDataStore store)
    {
        // Online code mode 1; the offline telegram and all five call-list slots are 0xFF.
        FiveTonePropertyHelper ptyBll = new FiveTonePropertyHelper();

        DBT_5TONE_PROPERTY pty = new DBT_5TONE_PROPERTY();
        pty.ucParaId = ptyBll.GetId(store);
        pty.ucOnlineCodeMode = 0x01;

        // The count is checked before element 0 is read, so an empty telegram list gives 255
        // instead of an online telegram id.
        if (store.GetFiveToneCodeTelegrams().Count > 0)
        {
            pty.ucOnlineCodeTelegram = store.GetFiveToneCodeTelegrams()[0].ucParaId;
        }
        else
        {
            pty.ucOnlineCodeTelegram = 255;
        }

        pty.ucOfflineCodeTelegram = 0xFF;
        pty.ucSignalType = new byte[5];
        pty.ucCallList = new byte[5] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        pty.ucServiceType = new byte[5];
        pty.ucReversed1 = 0x00;
        pty.usDecodeDefinition = new byte[2];
        pty.ucReversed2 = new byte[2];
        return pty;
    }

    /// <summary>
    /// DBT_ZONE.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_ZONE BuildZone(RadioDataStore store)
    {
        // Builds an empty zone: free id and name from ZoneManager, ucChNum 0, an empty LstChannel,
        // and a channel array sized from the model's HightVer flag with every slot 65535.
        ZoneManager zoneBll = new ZoneManager();

        DBT_ZONE zone = new DBT_ZONE();
        zone.ucZoneId = zoneBll.FindFreeZoneId(store);
        zone.ucChNum = 0x00;

        int nChannelCount = zoneBll.getChCount(store.GetRadioModel().HightVer);
        zone.usnChArray = new ushort[nChannelCount];
        for (int i = 0; i < nChannelCount; i++)
        {
            zone.usnChArray[i] = 65535;
        }
        zone.LstChannel = new List<DBT_CHANNEL>();
        zone.strZoneName = zoneBll.FindFreeZoneName(store);
        // Position is one more than the id, so zone id 0 gets position 1.
        zone.Position = zone.ucZoneId + 1;
        return zone;
    }

    /// <summary>
    /// 生成DBT_CHANNEL.
    /// </summary>
    /// <param name="store"></param>
    /// <param name="mode"></param>
    /// <returns></returns>
    public DBT_CHANNEL BuildChannel(RadioDataStore store, byte mode)
    {
        // Builds a channel of type mode at the bottom of the model's band, picks its power from
        // middle-power support, and attaches fresh analog and digital sub-records; product info,
        // model, optional features and general settings must already be in the store.
        ChannelListBuilder channel = new ChannelListBuilder();
        
        DBT_CHANNEL dbChannel = new DBT_CHANNEL();
        dbChannel.usChId = channel.FindFreeChannelId(store);
        dbChannel.ucChType = mode;
        dbChannel.ucAnalogCallHangTime = 0x00;
        dbChannel.uloffSet = 0;
        // Receive and transmit both start at usRfFreqLow times 1000000, so 400 gives 400000000
        // each, with offset 0.
        dbChannel.ulRxFre = store.GetProductInfo().usRfFreqLow * 1000000u;  
        dbChannel.ulTxFre = store.GetProductInfo().usRfFreqLow * 1000000u;  
        dbChannel.ucIsScanOrRoam = 0xff;
        dbChannel.ucScanOrRoamId = 0xff;
        dbChannel.strChName = channel.GenerateUniqueChannelName(store,mode);
        dbChannel.channelPart1 = new ChannelPart1()
        {
            ubAutoScan = false, 
            ubRcvOnly = false, 
            ubEnableTalkAround = false, 
            ubEmergencyAlarmInd = false, 
            ubEmergencyAlarmAck = false, 
            ubEmergencyCallInd = false, 
            ubNetWorking = false, 
            ubLocalCall = false
        };
        dbChannel.ucAlarmId = 0xff;

        // bPower is derived from the model, its MiddlePower flag and the optional features; it
        // only affects the result when MiddlePower is set.
        bool bPower = m_ByteDispose.HasMPowerFunction(store.GetRadioModel(), store.GetRadioModel().ModelFunction.DigitCh.MiddlePower, store.GetOptionalFeatures());
        // Without MiddlePower the level is High; with it, High when bPower is true, otherwise
        // Medium for a digital channel and Low for every other type.
        if (store.GetRadioModel().ModelFunction.DigitCh.MiddlePower)
        {
            if (bPower)
            {
                dbChannel.ueTxPowerLevel = (byte)Power.High;
            }
            else if (dbChannel.ucChType.Equals((byte)ChannelType.Digital))
            {
                dbChannel.ueTxPowerLevel = (byte)Power.Medium;
            }
            else
            {
                dbChannel.ueTxPowerLevel = (byte)Power.Low;
            }
        }
        else
        {
            dbChannel.ueTxPowerLevel = (byte)Power.High;
        }

        // The analog and digital sub-records are built before the compatible mode is set in the
        // digital one.
        dbChannel.tAnalog = BuildAnalogChannel();
        // BuildDigitalChannel reads the store's Rx group lists, so a list created before the
        // channel becomes its default.
        dbChannel.tDigital = this.BuildDigitalChannel(store);
        // Same protocol flag as BuildDigitalAlarm; true and false select different CompatibleMode
        // values for the digital sub-record.
        if (store.GetGeneralSettings().GsPart2.ucProtocolType)
        {
            dbChannel.tDigital.ueChCompatibleMode = (byte)CompatibleMode.FFTS;
        }
        else
        {
            dbChannel.tDigital.ueChCompatibleMode = (byte)CompatibleMode.MOTOTRBO;
        }
        
        // Channel access, TOT 60, rekey delay 0 and default TX type 0 are fixed.
        dbChannel.ueChAcess = (byte)CompatibleChanAccess.AlwaysCarrier;
        dbChannel.usTotTime = 60;
        dbChannel.ucTotRekeyDelayTime = 0;
        dbChannel.ucDefTxChType = 0;
        return dbChannel;
    }

    /// <summary>
    /// DBT_CHANNEL_ANALOG.
    /// </summary>
    /// <returns></returns>
    public DBT_CHANNEL_ANALOG BuildAnalogChannel()
    {
        // Reads no store, so every channel gets the same analog defaults: squelch level 3 and
        // receive and send subtone types 1, with analog code 670 and digital code 23 on both
        // sides.
        DBT_CHANNEL_ANALOG analog = new DBT_CHANNEL_ANALOG()
        {
            ucSignalType = 0x00,    
            ucPropertyList = 0xff,
            ucChannelBand = 0x00, 
            analogPart1 = new AnalogPart1()
            {
                ubSendRightInvalid = false,
                ubWeightFlag = true,
                ubCompandEnable = false,
                ubScrambleEnable = false,
                ubEndtoneEliminate = true,
            },
            usScrambleFre = 0x00,
            ucSqLevel = 3,
            ucAutoResetTime = 1,
            ucCallRespondTime = 10,
            ucRecvSubtoneType = 1,
            ucSendSubtoneType = 1,
            ucRecvSignalSys = 0xff,
            ucRecvAnalogSubtoneCode = 670,
            ucRecvDigtalSubtoneCode = 23,
            ucSendAnalogSubtoneCode = 670, 
            ucSendDigtalSubtoneCode = 23, 
            ucSqRecvMode = 1,
            ucSqMonitorMode = 1,
            ucSqSwitch = 0, 
            ucAutoResetMode = 1, 
            ueEndToneType = (byte)AnalogEndTone.FFTS, 
            uePlosiveType = (byte)AnalogPlosive.PlosiveEliminate, 
            ueAnalogAllowMode = (byte)AnalogAllowMode.AllowAll 
        };
        return analog;
    }

    /// <summary>
    /// DBT_CHANNEL_DIGITAL.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DBT_CHANNEL_DIGITAL BuildDigitalChannel(RadioDataStore store)
    {
        // Digital sub-record defaults; slot, contact and color code start at 0 with the default
        // slot at 1.
        DBT_CHANNEL_DIGITAL digital = new DBT_CHANNEL_DIGITAL();
        digital.usDefContactId = 0x00;
        digital.ucCcId = 0x00;
        digital.ucSelectSlot = 0x00;
        digital.ucDefaultSlot = 0x01;
        digital.ucCallTransAccess = 0x00;
        // The first Rx group list's ucRglId is used when any list exists, otherwise 65535.
        if (store.GetRxGroupLists().Count > 0)
        {
            digital.ucRxGroupListId = store.GetRxGroupLists()[0].ucRglId;
        }
        else
        {
            digital.ucRxGroupListId = 65535;
        }

        digital.ueWorkMode = false;
        
        digital.ubTdmaModeEnable = false;
        digital.ucDataConfirm = true;
        digital.ueChslotCalibrator = 0x00;
        digital.ucPriorIntEnable = false;
        digital.ucAutoRoam = false; 
        digital.ucIpSiteConnect = false;
        digital.ucPrivateCallConfirm = false;
        // Private call confirmation is true only when the model code equals that of PresetModel14
        // or PresetModel15; every other model keeps false.
        if (store.GetRadioModel().ModelCode.Equals(ModelCatalog.PresetModel14.ModelCode)
            || store.GetRadioModel().ModelCode.Equals(ModelCatalog.PresetModel15.ModelCode))
        {
            digital.ucPrivateCallConfirm = true;
        }

        digital.ubEncrypt = false;
        digital.ueEncryptType = 0x00;
        // Encryption is off, while the key id is still preset to 0x20.
        digital.ucEncryptKeyId = 0x20;
        digital.ubDecryptMultiKey = false; 
        digital.ubEncryptRandomKey = false;
        digital.ucPriorIntEnable = false;
        digital.ucPriorIntDecode = false;
        digital.ucReliablePriorInt = false; 
        digital.ueCallPriority = 0x00; 
        digital.ubSingleFreqReapter = false;
        digital.ubGroupNetVisible = false;
        digital.ubVoiceFrameCheck = false;
        return digital;
    }
    
    #region DataGenerationEx函数保存
    /// <summary>
    /// Phone Contact.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public DM037_V2.Model.DBT_PCONTACT BuildPhoneContact(RadioDataStore store)
    {
        // Every field comes from a PhoneContactHelper lookup on the store: id, sort id, call
        // number and name.
        PhoneContactHelper phoneContactBll = new PhoneContactHelper();

        DM037_V2.Model.DBT_PCONTACT pcontact = new DM037_V2.Model.DBT_PCONTACT()
        {
            usContactId = phoneContactBll.getId(store),
            usSortId = phoneContactBll.getSortId(store),
            ucnPhoneID = phoneContactBll.getCallNum(store),
            strName = phoneContactBll.getName(store),
        };
        return pcontact;
    }

    /// <summary>
    /// 巡更参数.
    /// </summary>
    /// <returns></returns>
    public DM037_V2.Model.DBT_PATROL_SYS BuildPatrolSys()
    {
        // Patrol settings built from constants only, including a fixed data channel list and an
        // alarm call contact of 0xFFFE.
        DM037_V2.Model.DBT_PATROL_SYS patrolSys = new DM037_V2.Model.DBT_PATROL_SYS()
        {
            ucResTimeout = 5000,
            ucClockDifference = 0x00,
            ucMinuteDifference = 0x00,
            ucTimeZoneID = 0x05,
            ucGMTStandard = 0x00,
            ucAlarm = 0x01,
            ucAlarmType = 0x00,
            ucCallContact = 0xFFFE,
            ucSendTimes = 3,
            ucAutoStartMonitor = 20,
            ucAutoStartTrackingTime = 30,
            ucTrackingMonitor = 1,
            ucTrackingInterval = 300,
            ucMinDistance = 50,
            PartrolPart1 = new DM037_V2.Model.PartrolPart1()
            {
                ubActiveRFIDEnable = false,
                ubActiveRFIDMode = false,
                ucPower = 0,
                ubAnswer = false,
            },
            ucChannel = 0x02,
            ucDataChannel0 = 995693180279,
            ucDataChannel1 = 836491199170,
            ucDataChannel2 = 836491199171,
            ucDataChannel3 = 836491199172,
            ucDataChannel4 = 836491199173,
            ucDataChannel5 = 836491199174,
        };
        return patrolSys;
    }
    /// <summary>
    ///   CS_DBT_ONECALL
    /// </summary>
    /// <returns></returns>
    public NS_DBT_ONECALL BuildNsOneCall()
    {
        // Returns a default NS_DBT_ONECALL; this and the other parameterless CS builders below add
        // nothing beyond what each type's constructor sets.
        NS_DBT_ONECALL nsDbtCall = new NS_DBT_ONECALL();

        return nsDbtCall;
    }
     /// <summary>
    ///   CS_DBT_DMR_ENCRYPT_KEY
    /// </summary>
    /// <returns></returns>
    public CS_DBT_DMR_ENCRYPT_KEY BuildCsDmrEncryptKey()
    {
        CS_DBT_DMR_ENCRYPT_KEY dbtDmrEncryptKey = new CS_DBT_DMR_ENCRYPT_KEY();

        return dbtDmrEncryptKey;
    }
     /// <summary>
    ///   CS_DBT_VOICE
    /// </summary>
    /// <returns></returns>
    public CS_DBT_VOICE BuildCsVoice()
    {
        CS_DBT_VOICE dbtVoice = new CS_DBT_VOICE();

        return dbtVoice;
    }
     /// <summary>
    ///   CS_DBT_BUTTON
    /// </summary>
    /// <returns></returns>
    public CS_DBT_BUTTON BuildCsButton()
    {
        CS_DBT_BUTTON dbtButton = new CS_DBT_BUTTON();

        return dbtButton;
    }
     /// <summary>
    ///   DBT_ONECALL
    /// </summary>
    /// <returns></returns>
    public CS_DBT_ONECALL BuildCsOneCall()
    {
        CS_DBT_ONECALL dbtOneCall = new CS_DBT_ONECALL();

        return dbtOneCall;
    }
     /// <summary>
    ///   CS_DBT_MENU
    /// </summary>
    /// <returns></returns>
    public CS_DBT_MENU BuildCsMenu()
    {
        CS_DBT_MENU dbt_menu = new CS_DBT_MENU();

        return dbt_menu;
    }
     /// <summary>
    ///   CS_DBT_ALARM
    /// </summary>
    /// <returns></returns>
    public CS_DBT_ALARM BuildCsAlarm()
    {
        CS_DBT_ALARM dbt_alarm = new CS_DBT_ALARM();

        return dbt_alarm;
    }
     /// <summary>
    ///   CS_DBT_NET
    /// </summary>
    /// <returns></returns>
    public CS_DBT_NET BuildCsNet()
    {
        CS_DBT_NET dbt_net = new CS_DBT_NET();

        return dbt_net;
    }
     /// <summary>
    ///   CS_DBT_SCAN
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public CS_DBT_SCAN BuildCsScan(RadioDataStore store)
    {
        #region 通道起始值和调谐步进

        // Receive sits 10000000 above transmit, so usRfFreqLow 400 gives rx 410000000 and tx
        // 400000000; BuildSiteInfo puts the higher value on transmit instead.
        uint rxFrequency = store.GetProductInfo().usRfFreqLow * 1000000u + 10000000u;
        uint txFrequency = store.GetProductInfo().usRfFreqLow * 1000000u;
        #endregion
        CS_DBT_SCAN dbt_scan = new CS_DBT_SCAN(rxFrequency, txFrequency);

        return dbt_scan;
    }
     /// <summary>
    ///   CS_DBT_FIXED_CH_LIST
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public CS_DBT_FIXED_CH_LIST BuildCsFixedChList(RadioDataStore store)
    {
        #region 通道起始值和调谐步进
        // Fixed channels are spaced from the CS scan's basic frequencies, so GetCsScan must
        // already return a record.
        ChannelScanManager chBll = new ChannelScanManager();
        ushort dbId = chBll.FindFreeFixedChannelId(store);
        ushort wtypeId = chBll.FindFreeChannelNumber(store, RadioEnums.ChannelKind.Fixed);

        // Channel number 1 lands on the basic frequency and each later number adds 12500, so
        // number 3 gives basic plus 25000; a number of 0 gives an offset of -12500 before the uint
        // cast.
        uint rxFrequency = (uint)((store.GetCsScan().ucRevBasicFre) + (wtypeId - 1) * 12500);
        uint txFrequency = (uint)((store.GetCsScan().ucSendBasicFre) + (wtypeId - 1) * 12500);
        #endregion
        CS_DBT_FIXED_CH_LIST dbt_fixedChList = new CS_DBT_FIXED_CH_LIST(dbId, wtypeId, rxFrequency, txFrequency);

        return dbt_fixedChList;
    }
     /// <summary>
    ///   CS_DBT_FLEX_CH_LIST
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public CS_DBT_FLEX_CH_LIST BuildCsFlexChList(RadioDataStore store)
    {
        #region 通道起始值和调谐步进
        ChannelScanManager chBll = new ChannelScanManager();
        ushort dbId = 0;

        // Unlike fixed channels, flex channels start with both frequencies at usRfFreqLow times
        // 1000000 whatever their number is.
        dbId = chBll.FindFreeFlexChannelId(store);
        ushort stypeId = chBll.FindFreeChannelNumber(store, RadioEnums.ChannelKind.Flex);
        uint rxFrequency = store.GetProductInfo().usRfFreqLow * 1000000u;
        uint txFrequency = store.GetProductInfo().usRfFreqLow * 1000000u;
        #endregion
        CS_DBT_FLEX_CH_LIST dbt_flexChList = new CS_DBT_FLEX_CH_LIST(dbId, stypeId, rxFrequency, txFrequency);

        return dbt_flexChList;
    }
     /// <summary>
    ///   CS_DBT_GS
    /// </summary>
    /// <returns></returns>
    public CS_DBT_GS BuildCsGs()
    {
        CS_DBT_GS dbt_gs = new CS_DBT_GS();

        return dbt_gs;
    }
     /// <summary>
    /// CS_DBT_DMRCONTACT_LIST
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public CS_DBT_DMRCONTACT_LIST BuildCsDmrContactListB(RadioDataStore store)
    {
        // Builds a group-call CS DMR contact: free id and name sort id, a caller id chosen by the
        // CS general settings' ucCallMode, and a unique name kept both as 34-length Unicode bytes
        // and as a string.
        ContactManager contactBll = new ContactManager();
        ushort dbId;
        ushort sortId;
        int nGroupId;
        uint nCallId;

        dbId = contactBll.FindFreeDmrContactId(store);
        sortId = contactBll.FindFreeDmrNameSortId(store);

        // Mode 3 packs the free caller number with PackCallId, which takes no ContactVer; every
        // other mode encodes the next caller id with the model's ContactVer.
        if (store.GetCsGeneralSettings().ucCallMode == 3)
        {
            nGroupId = contactBll.FindFreeDmrCallerNumber(RadioEnums.ContactAction.GroupCall, store);
            nCallId = contactBll.PackCallId((int)RadioEnums.ContactAction.GroupCall, nGroupId);
        }
        else
        {
            nGroupId = contactBll.FindNextDmrCallerId(store);
            nCallId = contactBll.EncodeCallId((int)RadioEnums.ContactAction.GroupCall, nGroupId, store.GetRadioModel().ContactVer);
        }
        string name = contactBll.GenerateUniqueContactName(RadioEnums.ContactAction.GroupCall, store);
        byte[] tempName = m_ByteDispose.EncodeUnicodeBytes(name, 34);

        CS_DBT_DMRCONTACT_LIST dbt_dmrCList = new CS_DBT_DMRCONTACT_LIST(dbId, sortId, nCallId, tempName);
        // strDMRName keeps the plain string next to the encoded bytes passed to the constructor.
        dbt_dmrCList.strDMRName = name;


        return dbt_dmrCList;
    }

    /// <summary>
    /// CS_DBT_DMRCONTACT_LIST Private
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public CS_DBT_DMRCONTACT_LIST BuildCsDmrContactListA(RadioDataStore store)
    {
        // Private-call counterpart of BuildCsDmrContactListB: different id, sort and caller
        // searches, but the same mode 3 split and the same naming.
        ContactManager contactBll = new ContactManager();
        ushort dbId;
        ushort sortId;
        int nGroupId;
        uint nCallId;

        dbId = contactBll.FindFreeDmrId(store);
        sortId = contactBll.FindFreeDmrNameOrder(store);

        if (store.GetCsGeneralSettings().ucCallMode == 3)
        {
            nGroupId = contactBll.FindFreeDmrCallerNumber(RadioEnums.ContactAction.PrivateCall, store);
            nCallId = contactBll.PackCallId((int)RadioEnums.ContactAction.PrivateCall, nGroupId);
        }
        else
        {
            nGroupId = contactBll.FindNextDmrGroupCallerId(store);
            nCallId = contactBll.EncodeCallId((int)RadioEnums.ContactAction.PrivateCall, nGroupId, store.GetRadioModel().ContactVer);
        }
        string name = contactBll.GenerateUniqueContactName(RadioEnums.ContactAction.PrivateCall, store);
        byte[] tempName = m_ByteDispose.EncodeUnicodeBytes(name, 34);

        CS_DBT_DMRCONTACT_LIST dbt_dmrCList = new CS_DBT_DMRCONTACT_LIST(dbId, sortId, nCallId, tempName);
        dbt_dmrCList.strDMRName = name;


        return dbt_dmrCList;
    }
     /// <summary>
    /// CS_DBT_GROUP
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public CS_DBT_GROUP BuildCsGroup(RadioDataStore store)
    {
        // The CS group id and name come from GroupManager, which searches the CS groups.
        GroupManager rxGroupListBll = new GroupManager();
        string name ;

        // The id and name are found separately; the name is kept both encoded and as strGroupName.
        byte nId = rxGroupListBll.FindFreeGroupId(store);
        name = rxGroupListBll.FindFreeGroupName(store);
        byte[] tempName = m_ByteDispose.EncodeUnicodeBytes(name, 34);

        CS_DBT_GROUP dbt_group = new CS_DBT_GROUP(nId, tempName);
        dbt_group.strGroupName = name;

        return dbt_group;
    }
     /// <summary>
    /// CS_DBT_GROUP_LIST
    /// </summary>
    /// <returns></returns>
    public CS_DBT_GROUP_LIST BuildCsGroupList()
    {
        CS_DBT_GROUP_LIST dbt_grouplist = new CS_DBT_GROUP_LIST();

        return dbt_grouplist;
    }
     /// <summary>
    /// CS_DBT_SMS
    /// </summary>
    /// <returns></returns>
    public IList<CS_DBT_SMS> BuildCsSmsList()
    {
        // Limits.SmsListCount default CS_DBT_SMS entries, a new one per slot.
        IList<CS_DBT_SMS> smsList = new List<CS_DBT_SMS>();

        for (int i = 0; i < Limits.SmsListCount; i++)
        {
            CS_DBT_SMS dbt_sms = new CS_DBT_SMS();
            smsList.Add(dbt_sms);
        }
        return smsList;
    }
     /// <summary>
    /// GenCsDbtStatus状态
    /// </summary>
    /// <returns></returns>
    public CS_DBT_STATUS BuildCsStatus()
    {
        CS_DBT_STATUS dbt_status = new CS_DBT_STATUS();
        // The status text is the localized "ClosePower" string, stored as text rather than encoded
        // bytes.
        dbt_status.strContent = ModelCatalog.LocalizedStrings["ClosePower"];
        return dbt_status;
    }
    /// <summary>
    /// DBT_DCONTACT.
    /// </summary>
    /// <returns></returns>
    public DBT_DCONTACT BuildDContactDetailed(RadioEnums.ContactAction type, RadioDataStore store)
    {
        // Variant of BuildDContact that also assigns a free sort id and handles ucCallMode 3
        // separately.
        ContactManager dmrBll = new ContactManager();

        int nGroupID;
        uint uiCallerID;
        ushort usId = dmrBll.FindFreeContactId(store);
        string name = dmrBll.GenerateDefaultContactName(type, store);

        byte[] bytes = m_ByteDispose.EncodeUnicodeBytes(name, 34);
        ushort usSortId = dmrBll.FindFreeContactSortId(store);//增加SortId

        uiCallerID = 1;
        // Mode 0 matches BuildDContact; mode 3 packs a free caller slot without ContactVer; every
        // other mode, including 1, uses NextCallerIdForType with EncodeCallId.
        if (store.GetDmrBasic().ucCallMode == 0)
        {
            nGroupID = 0xFFFFFF;
            if (type != RadioEnums.ContactAction.AllCall)
            {
                nGroupID = dmrBll.FindFreeCallerId(type, store);
            }
            uiCallerID = dmrBll.EncodeCallId((int)type, nGroupID, store.GetRadioModel().ContactVer);
        }
        else if (store.GetDmrBasic().ucCallMode == 3)
        {
            nGroupID = dmrBll.FindFreeCallerSlot(type, store);
            uiCallerID = dmrBll.PackCallId((int)type, nGroupID);
        }
        else
        {
            nGroupID = dmrBll.NextCallerIdForType(type, store);
            uiCallerID = dmrBll.EncodeCallId((int)type, nGroupID, store.GetRadioModel().ContactVer);
        }

        DBT_DCONTACT dcontact = new DBT_DCONTACT()
        {
            usContactId = usId,
            usSortId = usSortId,
            ulCallerId = uiCallerID,
            strName = bytes,
        };
        // The 34-length name set in the initializer is replaced by a 32-length encoding of the
        // same name, so the returned record holds the 32-length form.
        dcontact.strName = m_ByteDispose.EncodeUnicodeBytes(name, 32);

        return dcontact;
    }
     #endregion
}

/*
 * Drives a radio menu-visibility settings panel built as a tree of check boxes. A parent box
 * enables and checks, or disables and clears, its child items. Child handlers clear the parent
 * again once every relevant child is off, and most of them count an optional child only when its
 * feature flag is set. RefreshVisibility shows or hides optional items from the model.MenuSetting
 * flags and the gpsSupported, bluetoothSupported and mcnSupported fields. The updatingMenu field
 * mutes the device, channel and UI item handlers while a group handler rewrites its children, and
 * isLoaded gates the cascades that the main and accessory toggles start. SaveMenuState copies
 * every box into menuData and passes that record to the parent form's device through
 * SetMenuSettings.
 */
using System;
using System.Windows.Forms;

public sealed partial class MenuSettingsPanel2 : UserControl
{
    /// <summary>
    /// Shows or hides optional menu items to match the feature flags. Controls that are hidden keep
    /// their Checked state, so SaveMenuState still writes a value for them.
    /// </summary>
    private void RefreshVisibility()
    {
        // When called from a worker thread, the method runs itself again through Invoke and
        // returns. The body below then runs on the thread that owns the controls, and the calling
        // thread waits until it finishes.
        if (this.InvokeRequired)
        {
            MethodInvoker invoke = new MethodInvoker(RefreshVisibility);
            this.Invoke(invoke);
            return;
        }

        // Until the control's handle exists the call does nothing, so the flags only take effect
        // through a later call made after the handle is created.
        if (this.IsHandleCreated)
        {
            // Layout is suspended on both the table and the panel so the many Visible changes
            // below lead to a single layout pass. The two are resumed in reverse order at the end.
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();

            // Each optional device, channel and UI item follows one flag. For example,
            // chkChannelItem13 follows mcnSupported rather than a MenuSetting flag.
            this.chkDeviceItem2.Visible = model.MenuSetting.Broad;
            this.chkDeviceItem16.Visible = model.MenuSetting.VOX;
            this.chkDeviceItem12.Visible = model.MenuSetting.DevicePower;
            this.chkDeviceItem13.Visible = model.MenuSetting.DeviceRTC;
            this.chkChannelItem2.Visible = model.MenuSetting.ChPower;
            this.chkDeviceItem18.Visible = model.MenuSetting.BackToBackR;
            this.chkChannelItem12.Visible = model.MenuSetting.Transit;
            this.chkChannelItem13.Visible = this.mcnSupported;
            this.chkUiItem7.Visible = model.MenuSetting.UIVer;
            this.chkUiItem5.Visible = model.MenuSetting.DevInfoRTC;

            // The accessory header, its box and both spacer labels show when any one of GPS,
            // Bluetooth or RFID is available. For example, GPS off, Bluetooth on and RFID off
            // gives true.
            bool visible = this.gpsSupported || this.bluetoothSupported || model.MenuSetting.RFID;
            this.chkAccessory.Visible = visible;
            this.lblSpacer2.Visible = visible;
            this.lblSpacer1.Visible = visible;
            this.lblAccessory.Visible = visible;

            visible = this.gpsSupported;
            this.chkGpsItem3.Visible = visible;
            this.chkGpsItem2.Visible = visible;
            this.chkGpsItem1.Visible = visible;
            this.chkGps.Visible = visible;
            this.lblGps.Visible = visible;
            // chkGpsItem3 is set twice. It first follows gpsSupported and is then narrowed to
            // GPSReport. So with GPS supported and GPSReport false it ends hidden, and without GPS
            // it stays hidden whatever GPSReport says.
            if (this.gpsSupported)
            {
                this.chkGpsItem3.Visible = model.MenuSetting.GPSReport;
            }

            visible = this.bluetoothSupported;
            this.chkBluetoothItem2.Visible = visible;
            // The chained assignment ties the UI-group item chkUiItem8 to Bluetooth support along
            // with the Bluetooth label, box and first item.
            this.chkUiItem8.Visible = this.lblBluetooth.Visible = this.chkBluetooth.Visible = this.chkBluetoothItem1.Visible = visible;

            // The patrol label, its box and both of its items are shown only with RFID.
            this.lblPatrol.Visible = this.chkPatrol.Visible = this.chkPatrolItem1.Visible = this.chkPatrolItem2.Visible = model.MenuSetting.RFID;
            this.chkContactItem1.Visible = model.MenuSetting.NewContact;
            // chkContactItem4 uses the same two-step pattern as the GPS report item. It first
            // follows DMRContact and is then narrowed to DMRFreqContact only when DMRContact is
            // on.
            this.lblContactSub.Visible = this.chkContactItem3.Visible = this.chkContactItem4.Visible = this.lblSpacer3.Visible = model.MenuSetting.DMRContact;
            if (model.MenuSetting.DMRContact)
            {
                this.chkContactItem4.Visible = model.MenuSetting.DMRFreqContact;
            }
            this.lblGroupContact.Visible = this.chkGroupContact.Visible = this.chkGroupContactItem1.Visible = this.lblSpacer4.Visible = model.MenuSetting.ConatactGroup;
            this.chkGroupEItem7.Visible = this.chkGroupEItem8.Visible = model.MenuSetting.GPSRemote;
            this.chkGroupFItem6.Visible = model.MenuSetting.SysSMS;
            // The single Phone flag shows or hides both the G and the H groups together.
            this.lblGroupG.Visible = this.chkGroupG.Visible = this.chkGroupGItem1.Visible = this.chkGroupGItem2.Visible = this.lblGroupH.Visible = this.chkGroupH.Visible = this.chkGroupHItem1.Visible = this.chkGroupHItem2.Visible = this.chkGroupHItem3.Visible = model.MenuSetting.Phone;

            // ResumeLayout(false) skips the automatic pass, and the explicit PerformLayout calls
            // then lay out the table first and the panel last.
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    // 保存菜单
    private void SaveMenuState()
    {
        // Copies the UI into menuData field by field before the record is sent to the device. The
        // decimal-to-byte cast drops any fraction and throws OverflowException if the box value
        // lies outside 0 to 255.
        this.menuData.usMenuHoldTime = (byte)this.numMenuTimeout.Value;
        // Top-level menu switches are stored as byte 1 or 0. Sub-items are stored as booleans
        // inside the menuPartN structures.
        this.menuData.ucSettingVisible = (byte)(this.chkMain.Checked ? 1 : 0);
        this.menuData.menuPart1.ubDeviceSetVisible = this.chkDevice.Checked;
        this.menuData.menuPart1.ubLanguageSetVisible = this.chkDeviceItem1.Checked;
        // Box numbering does not follow the record layout. chkDeviceItem2 goes to menuPart2
        // between menuPart1 fields, and chkDeviceItem14 and chkDeviceItem15 land in menuPart3. The
        // mapping is by field name, not by position.
        this.menuData.menuPart2.ubVoiceSetVisible = this.chkDeviceItem2.Checked;
        this.menuData.menuPart1.ubLedVisible = this.chkDeviceItem3.Checked;
        this.menuData.menuPart1.ubBackLightVisible = this.chkDeviceItem4.Checked;
        this.menuData.menuPart1.ubToneAlertVisible = this.chkDeviceItem5.Checked;
        this.menuData.menuPart1.ubKeypadLockVisible = this.chkDeviceItem6.Checked;
        this.menuData.menuPart1.ubVoxLevelVisible = this.chkDeviceItem16.Checked;
        this.menuData.menuPart1.ubBackToBackVisible = this.chkDeviceItem18.Checked;
        this.menuData.menuPart2.ubUpendVisible = this.chkDeviceItem17.Checked;
        this.menuData.menuPart2.ubCovertVisible = this.chkDeviceItem8.Checked;
        this.menuData.menuPart2.ubWorkAloneVisible = this.chkDeviceItem9.Checked;
        this.menuData.menuPart2.ubPowerOnPwdVisible = this.chkDeviceItem10.Checked;
        this.menuData.menuPart2.ubPowerOnUiVisible = this.chkDeviceItem11.Checked;
        this.menuData.menuPart2.ubSetLocalTimeVisble = this.chkDeviceItem13.Checked;
        this.menuData.menuPart3.ubChannelSetVisible = this.chkChannel.Checked;
        this.menuData.menuPart3.ubChannelNameVisible = this.chkChannelItem1.Checked;
        // The one power-level field has two possible source boxes. With DevicePower it reads the
        // device-group box chkDeviceItem12, otherwise the channel-group box chkChannelItem2.
        // RefreshVisibility shows these boxes through DevicePower and ChPower.
        if (model.MenuSetting.DevicePower)
        {
            this.menuData.menuPart3.ubPowerLevelVisible = this.chkDeviceItem12.Checked;
        }
        else
        {
            this.menuData.menuPart3.ubPowerLevelVisible = this.chkChannelItem2.Checked;
        }
        this.menuData.menuPart3.ubTOTVisible = this.chkChannelItem3.Checked;
        this.menuData.menuPart3.ubSendFreVisible = this.chkChannelItem4.Checked;
        this.menuData.menuPart3.ubRecvFreVisible = this.chkChannelItem5.Checked;
        this.menuData.menuPart3.ubTalkAroundVisible = this.chkDeviceItem14.Checked;
        this.menuData.menuPart3.ubSquelchLevelVisible = this.chkDeviceItem15.Checked;
        this.menuData.menuPart4.ubScrambleVisible = this.chkChannelItem11.Checked;
        this.menuData.menuPart4.ubSubaudioFreVisible = this.chkChannelItem6.Checked;
        this.menuData.menuPart4.ubColorCodeVisible = this.chkChannelItem7.Checked;
        this.menuData.menuPart4.ubRepeatSlotVisible = this.chkChannelItem8.Checked;
        this.menuData.menuPart4.ubTxContactVisible = this.chkChannelItem9.Checked;
        this.menuData.menuPart4.ubRxGroupListVisible = this.chkChannelItem10.Checked;
        this.menuData.menuPart4.ubSignalTransitVisible = this.chkChannelItem12.Checked;
        // chkChannelItem13 is visible only with mcnSupported, but its Checked state is written
        // here either way, set by the channel cascade.
        this.menuData.menuPart4.ubMCN = this.chkChannelItem13.Checked;
        this.menuData.menuPart5.ubDeviceInfoVisible = this.chkUi.Checked;
        this.menuData.menuPart5.ubBatteryRemainVisible = this.chkUiItem6.Checked;
        this.menuData.menuPart5.ubLocalIdVisible = this.chkUiItem1.Checked;
        this.menuData.menuPart5.ubLocalNameVisible = this.chkUiItem2.Checked;
        this.menuData.menuPart5.ubHwVersionVisible = this.chkUiItem3.Checked;
        this.menuData.menuPart5.ubCpVersionVisible = this.chkUiItem4.Checked;
        this.menuData.menuPart5.ubUiVersionVisible = this.chkUiItem7.Checked;
        this.menuData.menuPart5.ubLocalTimeVisible = this.chkUiItem5.Checked;
        this.menuData.menuPart5.ubBluetoothInfoVisible = this.chkUiItem8.Checked;
        // The zone switch comes from chkGroupB, and no handler shown here drives it.
        this.menuData.ucZoneVisible = (byte)(this.chkGroupB.Checked ? 1 : 0);
        this.menuData.menuPart6.ubScanVisible = this.chkScan.Checked;
        this.menuData.menuPart6.ubScanSwitchVisible = this.chkScanItem1.Checked;
        this.menuData.menuPart6.ubScanEditVisible = this.chkScanItem2.Checked;
        this.menuData.menuPart7.ubRoamVisible = this.chkRoam.Checked;
        this.menuData.menuPart7.ubSiteLockVisible = this.chkRoamItem1.Checked;
        this.menuData.menuPart7.ubManualSiteRoamVisible = this.chkRoamItem2.Checked;
        this.menuData.ucAccessory = (byte)(this.chkAccessory.Checked ? 1 : 0);
        this.menuData.menuPart8.ubGpsVisible = this.chkGps.Checked;
        this.menuData.menuPart8.ubGpsSwitchVisible = this.chkGpsItem1.Checked;
        this.menuData.menuPart8.ubGpsLocationVisible = this.chkGpsItem2.Checked;
        this.menuData.menuPart8.ubGpsUploadVisible = this.chkGpsItem3.Checked;
        this.menuData.menuPart21.ubBluetoothVisible = this.chkBluetooth.Checked;
        this.menuData.menuPart21.ubBluetoothModeVisible = this.chkBluetoothItem1.Checked;
        this.menuData.menuPart21.ubBluetoothConnectVisible = this.chkBluetoothItem2.Checked;
        this.menuData.menuPart9.ubPatrolVisible = this.chkPatrol.Checked;
        this.menuData.menuPart9.ubPatrolScanVisible = this.chkPatrolItem1.Checked;
        this.menuData.menuPart9.ubPatrolRecordVisible = this.chkPatrolItem2.Checked;
        this.menuData.ucContactVisible = (byte)(this.chkContact.Checked ? 1 : 0);
        // DMRContact picks which pair of contact boxes feeds the frequent-contact and add-contact
        // bytes. With it on, items 4 and 3 are used, and otherwise items 2 and 1.
        if (model.MenuSetting.DMRContact)
        {
            this.menuData.ucFrequentContactVisible = Convert.ToByte(this.chkContactItem4.Checked ? 1 : 0);
            this.menuData.ucContactAddVisible = Convert.ToByte(this.chkContactItem3.Checked ? 1 : 0);
        }
        else
        {
            this.menuData.ucFrequentContactVisible = Convert.ToByte(this.chkContactItem2.Checked ? 1 : 0);
            this.menuData.ucContactAddVisible = Convert.ToByte(this.chkContactItem1.Checked ? 1 : 0);
        }
        this.menuData.menuPart11.ubGroupContactVisible = this.chkGroupContact.Checked;
        this.menuData.menuPart11.ubNewGroupContactVisible = this.chkGroupContactItem1.Checked;
        this.menuData.ucContactListVisible = (byte)(this.chkContactList.Checked ? 1 : 0);
        this.menuData.menuPart12.ubPrivateContactVisible = this.chkContactListItem1.Checked;
        this.menuData.menuPart12.ubGrpCallContactVisible = this.chkContactListItem2.Checked;
        this.menuData.menuPart12.ubAllContactVisible = this.chkContactListItem3.Checked;
        this.menuData.menuPart12.ubContactViewVisible = this.chkContactListItem4.Checked;
        this.menuData.menuPart12.ubContactEditVisible = this.chkContactListItem5.Checked;
        this.menuData.menuPart12.ubContactDeleteVisible = this.chkContactListItem6.Checked;
        this.menuData.menuPart13.ubManualDialVisible = this.chkDial.Checked;
        this.menuData.menuPart13.ubPrivateDialVisible = this.chkDialItem1.Checked;
        this.menuData.menuPart13.ubGroupDialVisible = this.chkDialItem2.Checked;
        this.menuData.menuPart14.ubControlServiceVisible = this.chkGroupE.Checked;
        this.menuData.menuPart14.ubDeviceCheckVisible = this.chkGroupEItem1.Checked;
        this.menuData.menuPart14.ubCallAlertVisible = this.chkGroupEItem2.Checked;
        this.menuData.menuPart14.ubRemoteMonitorVisible = this.chkGroupEItem3.Checked;
        this.menuData.menuPart14.ubRemoteKillVisible = this.chkGroupEItem4.Checked;
        this.menuData.menuPart14.ubRemoteActivateVisible = this.chkGroupEItem5.Checked;
        this.menuData.menuPart14.ubBoardModeVisible = this.chkGroupEItem6.Checked;
        this.menuData.menuPart14.ubGPSRemoteSwitch = this.chkGroupEItem7.Checked;
        this.menuData.menuPart14.ubGPSRemoteQuery = this.chkGroupEItem8.Checked;
        this.menuData.menuPart15.ubSmsVisible = this.chkGroupF.Checked;
        this.menuData.menuPart15.ubNewSmsVisible = this.chkGroupFItem1.Checked;
        this.menuData.menuPart15.ubPresetSmsVisible = this.chkGroupFItem2.Checked;
        this.menuData.menuPart15.ubInboxSmsVisible = this.chkGroupFItem3.Checked;
        this.menuData.menuPart15.ubOutboxSmsVisible = this.chkGroupFItem4.Checked;
        this.menuData.menuPart15.ubDraftsSmsVisible = this.chkGroupFItem5.Checked;
        this.menuData.menuPart15.ubSysInfVisible = this.chkGroupFItem6.Checked;
        this.menuData.menuPart16.ubCallLogVisible = this.chkGroupC.Checked;
        this.menuData.menuPart16.ubCallLogOutgoingVisible = this.chkGroupCItem1.Checked;
        this.menuData.menuPart16.ubCallLogAnsweredVisible = this.chkGroupCItem2.Checked;
        this.menuData.menuPart16.ubCallLogMissedVisible = this.chkGroupCItem3.Checked;
        // Each of the 2-tone, 5-tone and encryption top-level bytes comes from its group box (I, D
        // and A), and its sub-items go to menuPart17, 18 and 19.
        this.menuData.uc2ToneContactVisible = (byte)(this.chkGroupI.Checked ? 1 : 0);
        this.menuData.menuPart17.ub2ToneContactListVisible = this.chkGroupIItem1.Checked;
        this.menuData.uc5ToneContactVisible = (byte)(this.chkGroupD.Checked ? 1 : 0);
        this.menuData.menuPart18.ub5ToneContactListVisible = this.chkGroupDItem1.Checked;
        this.menuData.menuPart18.ub5ToneCallVisible = this.chkGroupDItem2.Checked;
        this.menuData.menuPart18.ub5ToneRemoteStunVisible = this.chkGroupDItem3.Checked;
        this.menuData.menuPart18.ub5ToneRemoteKillVisible = this.chkGroupDItem4.Checked;
        this.menuData.menuPart18.ub5ToneActivateVisible = this.chkGroupDItem5.Checked;
        this.menuData.menuPart18.ub5ToneMonitorVisible = this.chkGroupDItem6.Checked;
        this.menuData.menuPart18.ub5ToneCallAlertVisible = this.chkGroupDItem7.Checked;
        this.menuData.ubEncryptVisible = (byte)(this.chkGroupA.Checked ? 1 : 0);
        this.menuData.menuPart19.ubEncryptSwitchVisible = this.chkGroupAItem1.Checked;
        this.menuData.menuPart19.ubEncryptNewVisible = this.chkGroupAItem2.Checked;
        this.menuData.menuPart19.ubEncryptKeyListVisible = this.chkGroupAItem3.Checked;
        // The phone-book fields mix the G and H boxes. G feeds the phone-book, new-contact and
        // call-number fields, and H feeds the all-contacts, check, edit and delete fields.
        this.menuData.menuPart20.ubPhoneBookVisible = this.chkGroupG.Checked;
        this.menuData.menuPart20.ubAllPhoneContactVisible = this.chkGroupH.Checked;
        this.menuData.menuPart20.ubCheckContactVisible = this.chkGroupHItem1.Checked;
        this.menuData.menuPart20.ubEditContactVisible = this.chkGroupHItem2.Checked;
        this.menuData.menuPart20.ubNewContactVisible = this.chkGroupGItem2.Checked;
        this.menuData.menuPart20.ubDeletContactVisible = this.chkGroupHItem3.Checked;
        this.menuData.menuPart20.ubCallNumVisible = this.chkGroupGItem1.Checked;
        ((MainForm2)this.ParentForm).Device.SetMenuSettings(this.menuData);
    }

    /// <summary>
    /// Saving happens only from this click handler, with no check beyond what SaveMenuState does.
    /// </summary>
    private void HandleSaveClicked(object sender, EventArgs e)
    {
        // 保存菜单
        SaveMenuState();
    }

    private void HandleFocusMainPanel(object sender, EventArgs e)
    {
        // Gives input focus to the main table layout instead of the control that raised the event.
        this.tlpMain.Select();
    }

    private void HandleMainToggleChanged(object sender, EventArgs e)
    {
        // Turning the master box off disables and clears the device, channel and UI group boxes,
        // and turning it on enables and checks all three.
        if (this.chkMain.Checked == false)
        {
            this.chkDevice.Enabled = false;
            this.chkChannel.Enabled = false;
            this.chkUi.Enabled = false;
            this.chkDevice.Checked = false;
            this.chkChannel.Checked = false;
            this.chkUi.Checked = false;
        }
        else
        {
            this.chkDevice.Enabled = true;
            this.chkChannel.Enabled = true;
            this.chkUi.Enabled = true;
            this.chkDevice.Checked = true;
            this.chkChannel.Checked = true;
            this.chkUi.Checked = true;
        }
        // The group handlers are called directly so their children follow the new state even when
        // a group box already held that value. This step is skipped while isLoaded is false.
        if (this.isLoaded)
        {
            HandleDeviceGroupToggled(this.chkDevice, null);
            HandleChannelGroupToggled(this.chkChannel, null);
            HandleUiGroupToggled(this.chkUi, null);
        }
    }

    /// <summary>
    /// Clears the master box and moves focus to it once all three groups are off. It never turns
    /// the master box back on.
    /// </summary>
    private void UpdateSettingsToggle()
    {
        if (this.chkDevice.Checked == false
            &&
            this.chkChannel.Checked == false
            &&
            this.chkUi.Checked == false)
        {
            this.chkMain.Checked = false;
            this.chkMain.Select();
        }
    }

    private void HandleDeviceGroupToggled(object sender, EventArgs e)
    {
        // While updatingMenu is true, HandleDeviceItemChanged returns early, so rewriting the
        // children one by one cannot switch chkDevice off halfway. The flag is cleared at the end.
        this.updatingMenu = true;
        // The off branch disables and clears all sixteen listed items, including the optional ones
        // hidden by RefreshVisibility. chkDeviceItem17 is not part of this cascade.
        if (this.chkDevice.Checked == false)
        {
            this.chkDeviceItem1.Enabled = false;
            this.chkDeviceItem3.Enabled = false;
            this.chkDeviceItem4.Enabled = false;
            this.chkDeviceItem5.Enabled = false;
            this.chkDeviceItem6.Enabled = false;
            this.chkDeviceItem8.Enabled = false;
            this.chkDeviceItem9.Enabled = false;
            this.chkDeviceItem10.Enabled = false;
            this.chkDeviceItem11.Enabled = false;
            this.chkDeviceItem14.Enabled = false;
            this.chkDeviceItem15.Enabled = false;
            this.chkDeviceItem2.Enabled = false;
            this.chkDeviceItem16.Enabled = false;
            this.chkDeviceItem12.Enabled = false;
            this.chkDeviceItem13.Enabled = false;
            this.chkDeviceItem18.Enabled = false;

            this.chkDeviceItem1.Checked = false;
            this.chkDeviceItem3.Checked = false;
            this.chkDeviceItem4.Checked = false;
            this.chkDeviceItem5.Checked = false;
            this.chkDeviceItem6.Checked = false;
            this.chkDeviceItem8.Checked = false;
            this.chkDeviceItem9.Checked = false;
            this.chkDeviceItem10.Checked = false;
            this.chkDeviceItem11.Checked = false;
            this.chkDeviceItem14.Checked = false;
            this.chkDeviceItem15.Checked = false;
            this.chkDeviceItem2.Checked = false;
            this.chkDeviceItem16.Checked = false;
            this.chkDeviceItem12.Checked = false;
            this.chkDeviceItem13.Checked = false;
            this.chkDeviceItem18.Checked = false;
        }
        else
        {
            // chkDeviceItem10 and chkDeviceItem12 are absent from this run of Enabled settings.
            // Item 10 depends on the password check below, and item 12 is enabled further down.
            this.chkDeviceItem1.Enabled = true;
            this.chkDeviceItem3.Enabled = true;
            this.chkDeviceItem4.Enabled = true;
            this.chkDeviceItem5.Enabled = true;
            this.chkDeviceItem6.Enabled = true;
            this.chkDeviceItem8.Enabled = true;
            this.chkDeviceItem9.Enabled = true;
            this.chkDeviceItem11.Enabled = true;

            // The general settings are read again from the device each time the group is switched
            // on. When the decoded power-on password is empty, item 10 is forced off and disabled,
            // and otherwise it is checked and enabled.
            if (this.textResources.DecodeAsciiStringSafe(((MainForm2)this.ParentForm).Device.GetGeneralSettings().ucPowerOnPwd) == string.Empty)
            {
                this.chkDeviceItem10.Checked = false;
                this.chkDeviceItem10.Enabled = false;
            }
            else
            {
                this.chkDeviceItem10.Checked = true;
                this.chkDeviceItem10.Enabled = true;
            }

            this.chkDeviceItem14.Enabled = true;
            this.chkDeviceItem15.Enabled = true;
            this.chkDeviceItem2.Enabled = true;
            this.chkDeviceItem16.Enabled = true;
            this.chkDeviceItem13.Enabled = true;
            this.chkDeviceItem12.Enabled = true;
            this.chkDeviceItem18.Enabled = true;

            // Item 10 is missing from this run because the password check above has already set
            // its Checked state.
            this.chkDeviceItem1.Checked = true;
            this.chkDeviceItem3.Checked = true;
            this.chkDeviceItem4.Checked = true;
            this.chkDeviceItem5.Checked = true;
            this.chkDeviceItem6.Checked = true;
            this.chkDeviceItem8.Checked = true;
            this.chkDeviceItem9.Checked = true;
            this.chkDeviceItem11.Checked = true;
            this.chkDeviceItem14.Checked = true;
            this.chkDeviceItem15.Checked = true;
            this.chkDeviceItem2.Checked = true;
            this.chkDeviceItem16.Checked = true;
            this.chkDeviceItem12.Checked = true;
            this.chkDeviceItem13.Checked = true;
            this.chkDeviceItem18.Checked = true;
        }
        // Runs after the children are settled, so switching this group off may also clear the
        // master box.
        UpdateSettingsToggle();
        this.updatingMenu = false;
    }

    private void HandleDeviceItemChanged(object sender, EventArgs e)
    {
        // Ignores changes made by HandleDeviceGroupToggled, which sets updatingMenu while it runs.
        if (this.updatingMenu == true)
            return;
        // Only the eleven fixed device items are tested here. The optional ones follow below and
        // count only when their feature flag is set.
        if (this.chkDeviceItem1.Checked == false
            &&
            this.chkDeviceItem3.Checked == false
            &&
            this.chkDeviceItem4.Checked == false
            &&
            this.chkDeviceItem5.Checked == false
            &&
            this.chkDeviceItem6.Checked == false
            &&
            this.chkDeviceItem8.Checked == false
            &&
            this.chkDeviceItem9.Checked == false
            &&
            this.chkDeviceItem10.Checked == false
            &&
            this.chkDeviceItem11.Checked == false
            &&
            this.chkDeviceItem14.Checked == false
            &&
            this.chkDeviceItem15.Checked == false
            )
        {
            bool check = false;
            // Example: with VOX supported and chkDeviceItem16 still checked, check becomes true and the
            // group stays on even though all fixed items are off.
            if (model.MenuSetting.Broad)
            {
                check |= this.chkDeviceItem2.Checked;
            }
            if (model.MenuSetting.VOX)
            {
                check |= this.chkDeviceItem16.Checked;
            }
            if (model.MenuSetting.DevicePower)
            {
                check |= this.chkDeviceItem12.Checked;
            }
            if (model.MenuSetting.DeviceRTC)
            {
                check |= this.chkDeviceItem13.Checked;
            }
            if (model.MenuSetting.BackToBackR)
            {
                check |= this.chkDeviceItem18.Checked;
            }
            // This can set chkDevice either way. With no supported optional item checked it
            // becomes false, and focus then moves to it.
            this.chkDevice.Checked = check;
            this.chkDevice.Focus();
        }
    }

    /// <summary>
    /// Same pattern as the device group, plus the encryption box and its subtree.
    /// HandleGroupAToggled is called directly so the encryption items follow the new state.
    /// </summary>
    private void HandleChannelGroupToggled(object sender, EventArgs e)
    {
        // As in the device group, updatingMenu mutes HandleChannelItemChanged while the children
        // are rewritten.
        this.updatingMenu = true;
        if (this.chkChannel.Checked == false)
        {
            this.chkChannelItem1.Enabled = false;
            this.chkChannelItem3.Enabled = false;
            this.chkChannelItem4.Enabled = false;
            this.chkChannelItem5.Enabled = false;
            this.chkChannelItem11.Enabled = false;
            this.chkChannelItem6.Enabled = false;
            this.chkChannelItem7.Enabled = false;
            this.chkChannelItem8.Enabled = false;
            this.chkChannelItem9.Enabled = false;
            this.chkChannelItem10.Enabled = false;
            this.chkChannelItem2.Enabled = false;
            this.chkChannelItem12.Enabled = false;
            this.chkChannelItem13.Enabled = false;

            this.chkChannelItem1.Checked = false;
            this.chkChannelItem3.Checked = false;
            this.chkChannelItem4.Checked = false;
            this.chkChannelItem5.Checked = false;
            this.chkChannelItem11.Checked = false;
            this.chkChannelItem6.Checked = false;
            this.chkChannelItem7.Checked = false;
            this.chkChannelItem8.Checked = false;
            // The encryption box is disabled and cleared together with the channel items. The
            // direct HandleGroupAToggled call then makes its sub-items follow.
            this.chkGroupA.Enabled = false;
            this.chkGroupA.Checked = false;
            this.chkChannelItem9.Checked = false;
            this.chkChannelItem10.Checked = false;
            this.chkChannelItem2.Checked = false;
            this.chkChannelItem12.Checked = false;
            this.chkChannelItem13.Checked = false;
            HandleGroupAToggled(this.chkGroupA, null);
        }
        else
        {
            this.chkChannelItem1.Enabled = true;
            this.chkChannelItem3.Enabled = true;
            this.chkChannelItem4.Enabled = true;
            this.chkChannelItem5.Enabled = true;
            this.chkChannelItem11.Enabled = true;
            this.chkChannelItem6.Enabled = true;
            this.chkChannelItem7.Enabled = true;
            this.chkChannelItem8.Enabled = true;
            this.chkChannelItem9.Enabled = true;
            this.chkChannelItem10.Enabled = true;
            this.chkChannelItem2.Enabled = true;
            this.chkChannelItem12.Enabled = true;
            this.chkChannelItem13.Enabled = true;

            this.chkChannelItem1.Checked = true;
            this.chkChannelItem3.Checked = true;
            this.chkChannelItem4.Checked = true;
            this.chkChannelItem5.Checked = true;
            this.chkChannelItem11.Checked = true;
            this.chkChannelItem6.Checked = true;
            this.chkChannelItem7.Checked = true;
            this.chkChannelItem8.Checked = true;
            // In this branch the encryption box is checked before it is enabled, and
            // HandleGroupAToggled then re-applies its subtree.
            this.chkGroupA.Checked = true;
            this.chkChannelItem9.Checked = true;
            this.chkChannelItem10.Checked = true;
            this.chkGroupA.Enabled = true;
            this.chkChannelItem2.Checked = true;
            this.chkChannelItem12.Checked = true;
            this.chkChannelItem13.Checked = true;
            HandleGroupAToggled(this.chkGroupA, null);
        }
        // Once the channel subtree is settled, clears the master box if the device and UI groups
        // are also off.
        UpdateSettingsToggle();
        this.updatingMenu = false;
    }

    private void HandleChannelItemChanged(object sender, EventArgs e)
    {
        // Ignores changes made by HandleChannelGroupToggled, which sets updatingMenu while it
        // runs.
        if (this.updatingMenu == true)
            return;
        // The fixed set tested here includes the encryption sub-item chkGroupAItem3 but not
        // chkChannelItem11.
        if (this.chkChannelItem1.Checked == false
            &&
            this.chkChannelItem3.Checked == false
            &&
            this.chkChannelItem4.Checked == false
            &&
            this.chkChannelItem5.Checked == false
            &&
            this.chkChannelItem6.Checked == false
            &&
            this.chkChannelItem7.Checked == false
            &&
            this.chkChannelItem8.Checked == false
            &&
            this.chkGroupAItem3.Checked == false
            &&
            this.chkChannelItem9.Checked == false
            &&
            this.chkChannelItem10.Checked == false
            )
        {
            bool check = false;
            if (model.MenuSetting.ChPower)
            {
                check |= this.chkChannelItem2.Checked;
            }
            if (model.MenuSetting.Transit)
            {
                check |= this.chkChannelItem12.Checked;
            }
            if (this.mcnSupported)
            {
                check |= this.chkChannelItem13.Checked;
            }
            // The encryption box always counts, whatever the feature flags. For example, with
            // every channel item off but chkGroupA checked, check stays true and the channel group
            // stays on.
            check |= this.chkGroupA.Checked;
            // Unlike the device handler, this one only ever clears chkChannel and never turns it
            // on. Focus moves to the box before its state changes.
            if (!check)
            {
                this.chkChannel.Focus();
                this.chkChannel.Checked = check;
            }
        }
    }

    private void HandleUiGroupToggled(object sender, EventArgs e)
    {
        // As in the other groups, updatingMenu mutes HandleUiItemChanged during the rewrite.
        this.updatingMenu = true;
        // chkUiItem6 is neither disabled nor cleared here, so it keeps its own state when the UI
        // group changes.
        if (this.chkUi.Checked == false)
        {
            this.chkUiItem1.Enabled = false;
            this.chkUiItem2.Enabled = false;
            this.chkUiItem3.Enabled = false;
            this.chkUiItem4.Enabled = false;
            this.chkUiItem5.Enabled = false;
            this.chkUiItem7.Enabled = false;
            this.chkUiItem8.Enabled = false;

            this.chkUiItem1.Checked = false;
            this.chkUiItem2.Checked = false;
            this.chkUiItem3.Checked = false;
            this.chkUiItem4.Checked = false;
            this.chkUiItem7.Checked = false;
            this.chkUiItem5.Checked = false;
            this.chkUiItem8.Checked = false;
        }
        else
        {
            this.chkUiItem1.Enabled = true;
            this.chkUiItem2.Enabled = true;
            this.chkUiItem3.Enabled = true;
            this.chkUiItem4.Enabled = true;
            this.chkUiItem7.Enabled = true;
            this.chkUiItem5.Enabled = true;
            this.chkUiItem8.Enabled = true;

            this.chkUiItem1.Checked = true;
            this.chkUiItem2.Checked = true;
            this.chkUiItem3.Checked = true;
            this.chkUiItem4.Checked = true;
            this.chkUiItem7.Checked = true;
            this.chkUiItem5.Checked = true;
            this.chkUiItem8.Checked = true;
        }
        UpdateSettingsToggle();
        this.updatingMenu = false;
    }

    private void HandleUiItemChanged(object sender, EventArgs e)
    {
        // Ignores changes made by HandleUiGroupToggled, which sets updatingMenu while it runs.
        if (this.updatingMenu == true)
            return;
        // Items 1 to 4 are the fixed UI items. Items 7, 5 and 8 count only under UIVer, DevInfoRTC
        // and Bluetooth support.
        if (this.chkUiItem1.Checked == false
            &&
            this.chkUiItem2.Checked == false
            &&
            this.chkUiItem3.Checked == false
            &&
            this.chkUiItem4.Checked == false
            )
        {
            bool check = false;
            if (model.MenuSetting.UIVer)
            {
                check |= this.chkUiItem7.Checked;
            }
            if (model.MenuSetting.DevInfoRTC)
            {
                check |= this.chkUiItem5.Checked;
            }
            if (this.bluetoothSupported)
            {
                check |= this.chkUiItem8.Checked;
            }
            this.chkUi.Focus();
            // Like the device handler, this can set chkUi either way. For example, with items 1 to
            // 4 off, UIVer on and chkUiItem7 checked, chkUi is set to true.
            this.chkUi.Checked = check;
        }
    }

    /// <summary>
    /// The scan and roam boxes each drive two sub-items. Their reverse handlers,
    /// HandleScanItemChanged and HandleRoamItemChanged, are in MenuSettingsPanel2.Designer.cs.
    /// </summary>
    private void HandleScanToggled(object sender, EventArgs e)
    {
        // Clearing the scan box disables and clears both sub-items and returns early. Otherwise
        // both are enabled and checked.
        if (this.chkScan.Checked == false)
        {
            this.chkScanItem1.Enabled = false;
            this.chkScanItem2.Enabled = false;
            this.chkScanItem1.Checked = false;
            this.chkScanItem2.Checked = false;
            return;
        }
        this.chkScanItem1.Enabled = true;
        this.chkScanItem2.Enabled = true;
        this.chkScanItem1.Checked = true;
        this.chkScanItem2.Checked = true;
    }

    private void HandleRoamToggled(object sender, EventArgs e)
    {
        // Uses the same two-way cascade as the scan box, applied to the two roam sub-items.
        if (this.chkRoam.Checked == false)
        {
            this.chkRoamItem1.Enabled = false;
            this.chkRoamItem2.Enabled = false;
            this.chkRoamItem1.Checked = false;
            this.chkRoamItem2.Checked = false;
            return;
        }
        this.chkRoamItem1.Enabled = true;
        this.chkRoamItem2.Enabled = true;
        this.chkRoamItem1.Checked = true;
        this.chkRoamItem2.Checked = true;
    }

    private void HandleAccessoryToggled(object sender, EventArgs e)
    {
        // When none of GPS, Bluetooth or RFID is available the accessory box is hidden, and
        // toggling it changes nothing.
        if (!this.gpsSupported && !this.bluetoothSupported && !model.MenuSetting.RFID)
            return;
        // All three sub-boxes are switched together, even one whose feature is unsupported and
        // hidden.
        if (this.chkAccessory.Checked == false)
        {
            this.chkGps.Enabled = false;
            this.chkBluetooth.Enabled = false;
            this.chkPatrol.Enabled = false;
            this.chkGps.Checked = false;
            this.chkBluetooth.Checked = false;
            this.chkPatrol.Checked = false;
        }
        else
        {
            this.chkGps.Enabled = true;
            this.chkBluetooth.Enabled = true;
            this.chkPatrol.Enabled = true;
            this.chkGps.Checked = true;
            this.chkBluetooth.Checked = true;
            this.chkPatrol.Checked = true;
        }
        // The sub-handlers run only after isLoaded is set. Each of them returns early for an
        // unsupported feature.
        if (this.isLoaded)
        {
            HandleGpsToggled(this.chkGps, null);
            HandleBluetoothToggled(this.chkBluetooth, null);
            HandlePatrolToggled(this.chkPatrol, null);
        }
    }

    /// <summary>
    /// Clears the accessory box, and focuses it, when no supported accessory box is still checked.
    /// It never sets the box back on. For example, with only GPS supported and chkGps cleared,
    /// chkAccessory is cleared even if the hidden chkBluetooth is still checked.
    /// </summary>
    private void UpdateAccessoryFocus(object sender, EventArgs e)
    {
        bool check = false;
        if (this.gpsSupported)
        {
            check |= this.chkGps.Checked;
        }
        if (this.bluetoothSupported)
        {
            check |= this.chkBluetooth.Checked;
        }
        if (model.MenuSetting.RFID)
        {
            check |= this.chkPatrol.Checked;
        }
        if (!check)
        {
            this.chkAccessory.Focus();
            this.chkAccessory.Checked = check;
        }
    }

    private void HandleGpsToggled(object sender, EventArgs e)
    {
        // Without GPS support the handler returns before touching the items or the accessory box.
        if (!this.gpsSupported)
            return;
        if (this.chkGps.Checked == false)
        {
            this.chkGpsItem1.Enabled = false;
            this.chkGpsItem2.Enabled = false;
            this.chkGpsItem3.Enabled = false;
            this.chkGpsItem1.Checked = false;
            this.chkGpsItem2.Checked = false;
            this.chkGpsItem3.Checked = false;
        }
        else
        {
            this.chkGpsItem1.Enabled = true;
            this.chkGpsItem2.Enabled = true;
            this.chkGpsItem3.Enabled = true;
            this.chkGpsItem1.Checked = true;
            this.chkGpsItem2.Checked = true;
            this.chkGpsItem3.Checked = true;
        }
        // Once the GPS items follow, the accessory parent is re-checked and may be cleared.
        UpdateAccessoryFocus(null, null);
    }

    private void HandleGpsItemChanged(object sender, EventArgs e)
    {
        // Items 1 and 2 always count, and item 3 counts only under GPSReport. When none of them is
        // left checked, chkGps is cleared after taking focus.
        if (this.chkGpsItem1.Checked == false && this.chkGpsItem2.Checked == false)
        {
            bool check = false;
            if (model.MenuSetting.GPSReport)
            {
                check |= this.chkGpsItem3.Checked;
            }
            if (!check)
            {
                this.chkGps.Focus();
                this.chkGps.Checked = check;
            }
        }
    }

    private void HandleBluetoothToggled(object sender, EventArgs e)
    {
        // Without Bluetooth support the handler returns before touching the items or the accessory
        // box.
        if (!this.bluetoothSupported)
            return;
        if (this.chkBluetooth.Checked == false)
        {
            this.chkBluetoothItem1.Enabled = false;
            this.chkBluetoothItem2.Enabled = false;
            this.chkBluetoothItem1.Checked = false;
            this.chkBluetoothItem2.Checked = false;
        }
        else
        {
            this.chkBluetoothItem1.Enabled = true;
            this.chkBluetoothItem2.Enabled = true;
            this.chkBluetoothItem1.Checked = true;
            this.chkBluetoothItem2.Checked = true;
        }
        UpdateAccessoryFocus(null, null);
    }

    private void HandleBluetoothItemChanged(object sender, EventArgs e)
    {
        // Both Bluetooth items are tested with no feature flag, and the parent is only ever
        // cleared here.
        if (this.chkBluetoothItem1.Checked == false && this.chkBluetoothItem2.Checked == false)
        {
            this.chkBluetooth.Focus();
            this.chkBluetooth.Checked = false;
        }
    }

    private void HandlePatrolToggled(object sender, EventArgs e)
    {
        // Without RFID the handler returns before touching the patrol items or the accessory box.
        if (!model.MenuSetting.RFID)
            return;
        if (this.chkPatrol.Checked == false)
        {
            this.chkPatrolItem1.Enabled = false;
            this.chkPatrolItem2.Enabled = false;
            this.chkPatrolItem1.Checked = false;
            this.chkPatrolItem2.Checked = false;
        }
        else
        {
            this.chkPatrolItem1.Enabled = true;
            this.chkPatrolItem2.Enabled = true;
            this.chkPatrolItem1.Checked = true;
            this.chkPatrolItem2.Checked = true;
        }
        UpdateAccessoryFocus(null, null);
    }

    private void HandlePatrolItemChanged(object sender, EventArgs e)
    {
        // When both patrol items are clear, the patrol box is cleared after taking focus.
        if (this.chkPatrolItem1.Checked == false && this.chkPatrolItem2.Checked == false)
        {
            this.chkPatrol.Focus();
            this.chkPatrol.Checked = false;
        }
    }

    private void HandleContactToggled(object sender, EventArgs e)
    {
        // Clearing the contact box disables and clears its three direct items and four sub-group
        // boxes, then returns early. chkContactItem2, which SaveMenuState reads when DMRContact is
        // off, is not touched.
        if (this.chkContact.Checked == false)
        {
            this.chkContactItem1.Enabled = false;
            this.chkContactItem4.Enabled = false;
            this.chkContactItem3.Enabled = false;
            this.chkGroupContact.Enabled = false;
            this.chkContactList.Enabled = false;
            this.chkDial.Enabled = false;
            this.chkGroupE.Enabled = false;

            this.chkContactItem1.Checked = false;
            this.chkContactItem4.Checked = false;
            this.chkContactItem3.Checked = false;
            this.chkGroupContact.Checked = false;
            this.chkContactList.Checked = false;
            this.chkDial.Checked = false;
            this.chkGroupE.Checked = false;
            return;
        }
        // The on branch enables and checks the same seven boxes, whatever DMRContact or NewContact
        // say about which of them are visible.
        this.chkContactItem1.Enabled = true;
        this.chkContactItem4.Enabled = true;
        this.chkContactItem3.Enabled = true;
        this.chkGroupContact.Enabled = true;
        this.chkContactList.Enabled = true;
        this.chkDial.Enabled = true;
        this.chkGroupE.Enabled = true;

        this.chkContactItem1.Checked = true;
        this.chkContactItem4.Checked = true;
        this.chkContactItem3.Checked = true;
        this.chkGroupContact.Checked = true;
        this.chkContactList.Checked = true;
        this.chkDial.Checked = true;
        this.chkGroupE.Checked = true;
    }

    private void HandleGroupContactToggled(object sender, EventArgs e)
    {
        // The single group-contact sub-item follows its box in both enabled and checked state.
        if (this.chkGroupContact.Checked)
        {
            this.chkGroupContactItem1.Enabled = true;
            this.chkGroupContactItem1.Checked = true;
        }
        else
        {
            this.chkGroupContactItem1.Enabled = false;
            this.chkGroupContactItem1.Checked = false;
        }
        // The group-contact, contact-list and dial handlers all end by calling
        // HandleContactItemChanged with a null sender and null arguments.
        HandleContactItemChanged(null, null);
    }

    private void HandleContactListToggled(object sender, EventArgs e)
    {
        // All six contact-list items are switched together with the list box, disabled and cleared
        // when it is off, enabled and checked when it is on.
        if (this.chkContactList.Checked == false)
        {
            this.chkContactListItem1.Enabled = false;
            this.chkContactListItem2.Enabled = false;
            this.chkContactListItem3.Enabled = false;
            this.chkContactListItem4.Enabled = false;
            this.chkContactListItem5.Enabled = false;
            this.chkContactListItem6.Enabled = false;

            this.chkContactListItem1.Checked = false;
            this.chkContactListItem2.Checked = false;
            this.chkContactListItem3.Checked = false;
            this.chkContactListItem4.Checked = false;
            this.chkContactListItem5.Checked = false;
            this.chkContactListItem6.Checked = false;
        }
        else
        {
            this.chkContactListItem1.Enabled = true;
            this.chkContactListItem2.Enabled = true;
            this.chkContactListItem3.Enabled = true;
            this.chkContactListItem4.Enabled = true;
            this.chkContactListItem5.Enabled = true;
            this.chkContactListItem6.Enabled = true;

            this.chkContactListItem1.Checked = true;
            this.chkContactListItem2.Checked = true;
            this.chkContactListItem3.Checked = true;
            this.chkContactListItem4.Checked = true;
            this.chkContactListItem5.Checked = true;
            this.chkContactListItem6.Checked = true;
        }
        HandleContactItemChanged(null, null);
    }

    private void HandleDialToggled(object sender, EventArgs e)
    {
        // Both dial sub-items follow the dial box, disabled and cleared when it is off, enabled
        // and checked when it is on.
        if (this.chkDial.Checked == false)
        {
            this.chkDialItem1.Enabled = false;
            this.chkDialItem2.Enabled = false;
            this.chkDialItem1.Checked = false;
            this.chkDialItem2.Checked = false;
        }
        else
        {
            this.chkDialItem1.Enabled = true;
            this.chkDialItem2.Enabled = true;
            this.chkDialItem1.Checked = true;
            this.chkDialItem2.Checked = true;
        }
        HandleContactItemChanged(null, null);
    }
}

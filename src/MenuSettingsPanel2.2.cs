using System;
using System.Windows.Forms;

public sealed partial class MenuSettingsPanel2 : UserControl
{
    /// <summary>
    /// Shows or hides each menu checkbox according to the model's feature flags. It marshals to the
    /// UI thread, so it can be called from any thread, and it does nothing until the handle exists.
    /// </summary>
    private void RefreshVisibility()
    {
        if (this.InvokeRequired)
        {
            // Re-enters on the UI thread through Invoke, which blocks the caller until that pass
            // has finished.
            MethodInvoker invoke = new MethodInvoker(RefreshVisibility);
            this.Invoke(invoke);
            return;
        }

        // Without a handle there is nothing to lay out yet, and Invoke would throw on a control
        // whose handle was never created.
        if (this.IsHandleCreated)
        {
            // Layout is suspended on both the inner panel and the control so that dozens of
            // Visible changes cause one relayout instead of one per checkbox.
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();

            this.cbBroad.Visible = AppConfig.MenuSetting.Broad;
            this.cbVox.Visible = AppConfig.MenuSetting.VOX;
            this.cbDevicePower.Visible = AppConfig.MenuSetting.DevicePower;
            this.cbDeviceRTC.Visible = AppConfig.MenuSetting.DeviceRTC;
            this.cbChPower.Visible = AppConfig.MenuSetting.ChPower;
            this.cbBackToBackR.Visible = AppConfig.MenuSetting.BackToBackR;
            this.cbTransit.Visible = AppConfig.MenuSetting.Transit;
            this.cbMCN.Visible = this.mcnSupported;
            this.cbUIVer.Visible = AppConfig.MenuSetting.UIVer;
            this.cbDevInfoRTC.Visible = AppConfig.MenuSetting.DevInfoRTC;

            // The accessory header and its separator labels stay visible while any one of GPS,
            // Bluetooth or RFID patrol is available. They are hidden only when all three are
            // absent.
            bool visible = this.gpsSupported || this.bluetoothSupported || AppConfig.MenuSetting.RFID;
            this.cbAccessory.Visible = visible;
            this.lblAccessoryLine2.Visible = visible;
            this.lblAccessoryLine.Visible = visible;
            this.lblAccessory.Visible = visible;

            // All GPS items first follow gpsSupported. The upload item is then narrowed further by
            // the GPSReport flag, so it shows only when both are true.
            visible = this.gpsSupported;
            this.cbGpsUpload.Visible = visible;
            this.cbGpsLocation.Visible = visible;
            this.cbGpsSwitch.Visible = visible;
            this.cbGps.Visible = visible;
            this.lblGps.Visible = visible;
            // This override must come after the group assignment above, or the group assignment
            // would reset it.
            if (this.gpsSupported)
            {
                this.cbGpsUpload.Visible = AppConfig.MenuSetting.GPSReport;
            }

            visible = this.bluetoothSupported;
            this.cbBluetoothConnect.Visible = visible;
            // A chained assignment gives all four Bluetooth controls the same value as the connect
            // item above.
            this.cbBluetoothInfo.Visible = this.lblBluetooth.Visible = this.cbBluetooth.Visible = this.cbBluetoothMode.Visible = visible;

            this.lblPatrol.Visible = this.cbPatrol.Visible = this.cbPatrolScan.Visible = this.cbPatrolRecord.Visible = AppConfig.MenuSetting.RFID;
            this.cbContactAdd.Visible = AppConfig.MenuSetting.NewContact;
            // The DMR contact items follow DMRContact. Frequent-contact is then narrowed further
            // by DMRFreqContact, in the same pattern as GPS upload.
            this.lblDmrContact.Visible = this.cbContactAddDmr.Visible = this.cbFrequentContactDmr.Visible = this.lblDmrContactLine.Visible = AppConfig.MenuSetting.DMRContact;
            if (AppConfig.MenuSetting.DMRContact)
            {
                this.cbFrequentContactDmr.Visible = AppConfig.MenuSetting.DMRFreqContact;
            }
            this.lblGroupContact.Visible = this.cbGroupContact.Visible = this.cbNewGroupContact.Visible = this.lblGroupContactLine.Visible = AppConfig.MenuSetting.ConatactGroup;
            this.cbGpsRemoteSwitch.Visible = this.cbGpsRemoteQuery.Visible = AppConfig.MenuSetting.GPSRemote;
            this.cbSysSMS.Visible = AppConfig.MenuSetting.SysSMS;
            this.lblPhone.Visible = this.cbPhoneBook.Visible = this.cbCallNum.Visible = this.cbNewPhoneContact.Visible = this.lblPhoneLine.Visible = this.cbAllPhoneContact.Visible = this.cbCheckPhoneContact.Visible = this.cbEditPhoneContact.Visible = this.cbDeletePhoneContact.Visible = AppConfig.MenuSetting.Phone;

            // Resume and PerformLayout run inner panel first, then the control, the reverse of the
            // suspend order. This way the outer layout sees the panel's final size.
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    // 保存菜单
    private void SaveMenuState()
    {
        // The numeric control's decimal value is cast straight to byte, so its Minimum and Maximum
        // must stay within 0..255.
        this.menuData.usMenuHoldTime = (byte)this.numMenuHoldTime.Value;
        // Top-level group flags are stored as whole bytes, 1 or 0. Sub-items are stored as bool
        // fields inside the menuPart structures.
        this.menuData.ucSettingVisible = (byte)(this.cbSettings.Checked ? 1 : 0);
        this.menuData.menuPart1.ubDeviceSetVisible = this.cbDevice.Checked;
        this.menuData.menuPart1.ubLanguageSetVisible = this.cbLanguage.Checked;
        this.menuData.menuPart2.ubVoiceSetVisible = this.cbBroad.Checked;
        this.menuData.menuPart1.ubLedVisible = this.cbLight.Checked;
        this.menuData.menuPart1.ubBackLightVisible = this.cbBackLight.Checked;
        this.menuData.menuPart1.ubToneAlertVisible = this.cbTone.Checked;
        this.menuData.menuPart1.ubKeypadLockVisible = this.cbTimeKey.Checked;
        this.menuData.menuPart1.ubVoxLevelVisible = this.cbVox.Checked;
        this.menuData.menuPart1.ubBackToBackVisible = this.cbBackToBackR.Checked;
        this.menuData.menuPart2.ubUpendVisible = this.cbUpend.Checked;
        this.menuData.menuPart2.ubCovertVisible = this.cbCovert.Checked;
        this.menuData.menuPart2.ubWorkAloneVisible = this.cbWorkAlone.Checked;
        this.menuData.menuPart2.ubPowerOnPwdVisible = this.cbPwdCall.Checked;
        this.menuData.menuPart2.ubPowerOnUiVisible = this.cbPowerOnUi.Checked;
        this.menuData.menuPart2.ubSetLocalTimeVisble = this.cbDeviceRTC.Checked;
        this.menuData.menuPart3.ubChannelSetVisible = this.cbChSet.Checked;
        this.menuData.menuPart3.ubChannelNameVisible = this.cbChName.Checked;
        // Power level has a single slot in the radio data. It comes from the device-level checkbox
        // when the model puts power under device settings, otherwise from the per-channel
        // checkbox. The other checkbox's state is not saved.
        if (AppConfig.MenuSetting.DevicePower)
        {
            this.menuData.menuPart3.ubPowerLevelVisible = this.cbDevicePower.Checked;
        }
        else
        {
            this.menuData.menuPart3.ubPowerLevelVisible = this.cbChPower.Checked;
        }
        this.menuData.menuPart3.ubTOTVisible = this.cbTOT.Checked;
        this.menuData.menuPart3.ubSendFreVisible = this.cbSendFre.Checked;
        this.menuData.menuPart3.ubRecvFreVisible = this.cbRecvFre.Checked;
        this.menuData.menuPart3.ubTalkAroundVisible = this.cbTalkAround.Checked;
        this.menuData.menuPart3.ubSquelchLevelVisible = this.cbSquelch.Checked;
        this.menuData.menuPart4.ubScrambleVisible = this.cbScrambling.Checked;
        this.menuData.menuPart4.ubSubaudioFreVisible = this.cbSubAudioFre.Checked;
        this.menuData.menuPart4.ubColorCodeVisible = this.cbColorCode.Checked;
        this.menuData.menuPart4.ubRepeatSlotVisible = this.cbRepeatSlot.Checked;
        this.menuData.menuPart4.ubTxContactVisible = this.cbTxContact.Checked;
        this.menuData.menuPart4.ubRxGroupListVisible = this.cbRxGroupList.Checked;
        this.menuData.menuPart4.ubSignalTransitVisible = this.cbTransit.Checked;
        this.menuData.menuPart4.ubMCN = this.cbMCN.Checked;
        this.menuData.menuPart5.ubDeviceInfoVisible = this.cbDeviceInfo.Checked;
        this.menuData.menuPart5.ubBatteryRemainVisible = this.cbBatteryRemain.Checked;
        this.menuData.menuPart5.ubLocalIdVisible = this.cbLocalId.Checked;
        this.menuData.menuPart5.ubLocalNameVisible = this.cbLocalName.Checked;
        this.menuData.menuPart5.ubHwVersionVisible = this.cbHwVersion.Checked;
        this.menuData.menuPart5.ubCpVersionVisible = this.cbCpVersion.Checked;
        this.menuData.menuPart5.ubUiVersionVisible = this.cbUIVer.Checked;
        this.menuData.menuPart5.ubLocalTimeVisible = this.cbDevInfoRTC.Checked;
        this.menuData.menuPart5.ubBluetoothInfoVisible = this.cbBluetoothInfo.Checked;
        this.menuData.ucZoneVisible = (byte)(this.cbZone.Checked ? 1 : 0);
        this.menuData.menuPart6.ubScanVisible = this.cbScan.Checked;
        this.menuData.menuPart6.ubScanSwitchVisible = this.cbScanSwitch.Checked;
        this.menuData.menuPart6.ubScanEditVisible = this.cbScanEdit.Checked;
        this.menuData.menuPart7.ubRoamVisible = this.cbRoam.Checked;
        this.menuData.menuPart7.ubSiteLockVisible = this.cbSiteLock.Checked;
        this.menuData.menuPart7.ubManualSiteRoamVisible = this.cbManualRoam.Checked;
        this.menuData.ucAccessory = (byte)(this.cbAccessory.Checked ? 1 : 0);
        this.menuData.menuPart8.ubGpsVisible = this.cbGps.Checked;
        this.menuData.menuPart8.ubGpsSwitchVisible = this.cbGpsSwitch.Checked;
        this.menuData.menuPart8.ubGpsLocationVisible = this.cbGpsLocation.Checked;
        this.menuData.menuPart8.ubGpsUploadVisible = this.cbGpsUpload.Checked;
        this.menuData.menuPart21.ubBluetoothVisible = this.cbBluetooth.Checked;
        this.menuData.menuPart21.ubBluetoothModeVisible = this.cbBluetoothMode.Checked;
        this.menuData.menuPart21.ubBluetoothConnectVisible = this.cbBluetoothConnect.Checked;
        this.menuData.menuPart9.ubPatrolVisible = this.cbPatrol.Checked;
        this.menuData.menuPart9.ubPatrolScanVisible = this.cbPatrolScan.Checked;
        this.menuData.menuPart9.ubPatrolRecordVisible = this.cbPatrolRecord.Checked;
        this.menuData.ucContactVisible = (byte)(this.cbContact.Checked ? 1 : 0);
        // Frequent-contact and add-contact also share one slot each. The DMR checkboxes are used
        // when DMRContact is set, and the generic ones otherwise.
        if (AppConfig.MenuSetting.DMRContact)
        {
            this.menuData.ucFrequentContactVisible = Convert.ToByte(this.cbFrequentContactDmr.Checked ? 1 : 0);
            this.menuData.ucContactAddVisible = Convert.ToByte(this.cbContactAddDmr.Checked ? 1 : 0);
        }
        else
        {
            this.menuData.ucFrequentContactVisible = Convert.ToByte(this.cbFrequentContact.Checked ? 1 : 0);
            this.menuData.ucContactAddVisible = Convert.ToByte(this.cbContactAdd.Checked ? 1 : 0);
        }
        this.menuData.menuPart11.ubGroupContactVisible = this.cbGroupContact.Checked;
        this.menuData.menuPart11.ubNewGroupContactVisible = this.cbNewGroupContact.Checked;
        this.menuData.ucContactListVisible = (byte)(this.cbContactList.Checked ? 1 : 0);
        this.menuData.menuPart12.ubPrivateContactVisible = this.cbPrivateContact.Checked;
        this.menuData.menuPart12.ubGrpCallContactVisible = this.cbGroupCallContact.Checked;
        this.menuData.menuPart12.ubAllContactVisible = this.cbAllContact.Checked;
        this.menuData.menuPart12.ubContactViewVisible = this.cbContactView.Checked;
        this.menuData.menuPart12.ubContactEditVisible = this.cbContactEdit.Checked;
        this.menuData.menuPart12.ubContactDeleteVisible = this.cbContactDelete.Checked;
        this.menuData.menuPart13.ubManualDialVisible = this.cbManualDial.Checked;
        this.menuData.menuPart13.ubPrivateDialVisible = this.cbPrivateDial.Checked;
        this.menuData.menuPart13.ubGroupDialVisible = this.cbGroupDial.Checked;
        this.menuData.menuPart14.ubControlServiceVisible = this.cbControlService.Checked;
        this.menuData.menuPart14.ubDeviceCheckVisible = this.cbDeviceCheck.Checked;
        this.menuData.menuPart14.ubCallAlertVisible = this.cbCallAlert.Checked;
        this.menuData.menuPart14.ubRemoteMonitorVisible = this.cbRemoteMonitor.Checked;
        this.menuData.menuPart14.ubRemoteKillVisible = this.cbRemoteKill.Checked;
        this.menuData.menuPart14.ubRemoteActivateVisible = this.cbRemoteActivate.Checked;
        this.menuData.menuPart14.ubBoardModeVisible = this.cbBoardMode.Checked;
        this.menuData.menuPart14.ubGPSRemoteSwitch = this.cbGpsRemoteSwitch.Checked;
        this.menuData.menuPart14.ubGPSRemoteQuery = this.cbGpsRemoteQuery.Checked;
        this.menuData.menuPart15.ubSmsVisible = this.cbSMS.Checked;
        this.menuData.menuPart15.ubNewSmsVisible = this.cbNewSMS.Checked;
        this.menuData.menuPart15.ubPresetSmsVisible = this.cbPreset.Checked;
        this.menuData.menuPart15.ubInboxSmsVisible = this.cbInbox.Checked;
        this.menuData.menuPart15.ubOutboxSmsVisible = this.cbOutbox.Checked;
        this.menuData.menuPart15.ubDraftsSmsVisible = this.cbDrafts.Checked;
        this.menuData.menuPart15.ubSysInfVisible = this.cbSysSMS.Checked;
        this.menuData.menuPart16.ubCallLogVisible = this.cbCallLog.Checked;
        this.menuData.menuPart16.ubCallLogOutgoingVisible = this.cbCallLogOutgoing.Checked;
        this.menuData.menuPart16.ubCallLogAnsweredVisible = this.cbCallLogAnswered.Checked;
        this.menuData.menuPart16.ubCallLogMissedVisible = this.cbCallLogMissed.Checked;
        this.menuData.uc2ToneContactVisible = (byte)(this.cb2ToneContact.Checked ? 1 : 0);
        this.menuData.menuPart17.ub2ToneContactListVisible = this.cb2ToneContactList.Checked;
        this.menuData.uc5ToneContactVisible = (byte)(this.cb5ToneContact.Checked ? 1 : 0);
        this.menuData.menuPart18.ub5ToneContactListVisible = this.cb5ToneContactList.Checked;
        this.menuData.menuPart18.ub5ToneCallVisible = this.cb5ToneCall.Checked;
        this.menuData.menuPart18.ub5ToneRemoteStunVisible = this.cb5ToneRemoteStun.Checked;
        this.menuData.menuPart18.ub5ToneRemoteKillVisible = this.cb5ToneRemoteKill.Checked;
        this.menuData.menuPart18.ub5ToneActivateVisible = this.cb5ToneActivate.Checked;
        this.menuData.menuPart18.ub5ToneMonitorVisible = this.cb5ToneMonitor.Checked;
        this.menuData.menuPart18.ub5ToneCallAlertVisible = this.cb5ToneCallAlert.Checked;
        this.menuData.ubEncryptVisible = (byte)(this.cbEncrypt.Checked ? 1 : 0);
        this.menuData.menuPart19.ubEncryptSwitchVisible = this.cbEncryptSwitch.Checked;
        this.menuData.menuPart19.ubEncryptNewVisible = this.cbEncryptNew.Checked;
        this.menuData.menuPart19.ubEncryptKeyListVisible = this.cbEncryptKeyList.Checked;
        this.menuData.menuPart20.ubPhoneBookVisible = this.cbPhoneBook.Checked;
        this.menuData.menuPart20.ubAllPhoneContactVisible = this.cbAllPhoneContact.Checked;
        this.menuData.menuPart20.ubCheckContactVisible = this.cbCheckPhoneContact.Checked;
        this.menuData.menuPart20.ubEditContactVisible = this.cbEditPhoneContact.Checked;
        this.menuData.menuPart20.ubNewContactVisible = this.cbNewPhoneContact.Checked;
        this.menuData.menuPart20.ubDeletContactVisible = this.cbDeletePhoneContact.Checked;
        this.menuData.menuPart20.ubCallNumVisible = this.cbCallNum.Checked;
        ((MainForm2)this.ParentForm).Device.SaveMenu(this.menuData);
    }

    private void HandleSaveClicked(object sender, EventArgs e)
    {
        // 保存菜单
        SaveMenuState();
    }

    /// <summary>
    /// Moves focus to the main panel, presumably so mouse-wheel scrolling reaches it.
    /// </summary>
    private void HandleFocusMainPanel(object sender, EventArgs e)
    {
        this.mainPanel.Select();
    }

    /// <summary>
    /// The master settings box switches the device, channel and device-info groups on or off
    /// together.
    /// </summary>
    private void HandleMainToggleChanged(object sender, EventArgs e)
    {
        if (this.cbSettings.Checked == false)
        {
            this.cbDevice.Enabled = false;
            this.cbChSet.Enabled = false;
            this.cbDeviceInfo.Enabled = false;
            this.cbDevice.Checked = false;
            this.cbChSet.Checked = false;
            this.cbDeviceInfo.Checked = false;
        }
        else
        {
            this.cbDevice.Enabled = true;
            this.cbChSet.Enabled = true;
            this.cbDeviceInfo.Enabled = true;
            this.cbDevice.Checked = true;
            this.cbChSet.Checked = true;
            this.cbDeviceInfo.Checked = true;
        }
        // Before loading finishes, only the three group boxes are set. Their items keep the states
        // loaded from the radio instead of being forced all on or all off.
        if (this.isLoaded)
        {
            HandleDeviceGroupToggled(this.cbDevice, null);
            HandleChannelGroupToggled(this.cbChSet, null);
            HandleUiGroupToggled(this.cbDeviceInfo, null);
        }
    }

    /// <summary>
    /// Clears the master settings box once all three of its groups are off. Select moves focus
    /// there so the user sees the change.
    /// </summary>
    private void UpdateSettingsToggle()
    {
        if (this.cbDevice.Checked == false
            &&
            this.cbChSet.Checked == false
            &&
            this.cbDeviceInfo.Checked == false)
        {
            this.cbSettings.Checked = false;
            this.cbSettings.Select();
        }
    }

    /// <summary>
    /// Switches every device item on or off together. updatingMenu stops the per-item handler from
    /// reacting to each change and unchecking the group part-way through.
    /// </summary>
    private void HandleDeviceGroupToggled(object sender, EventArgs e)
    {
        this.updatingMenu = true;
        if (this.cbDevice.Checked == false)
        {
            this.cbLanguage.Enabled = false;
            this.cbLight.Enabled = false;
            this.cbBackLight.Enabled = false;
            this.cbTone.Enabled = false;
            this.cbTimeKey.Enabled = false;
            this.cbCovert.Enabled = false;
            this.cbWorkAlone.Enabled = false;
            this.cbPwdCall.Enabled = false;
            this.cbPowerOnUi.Enabled = false;
            this.cbTalkAround.Enabled = false;
            this.cbSquelch.Enabled = false;
            this.cbBroad.Enabled = false;
            this.cbVox.Enabled = false;
            this.cbDevicePower.Enabled = false;
            this.cbDeviceRTC.Enabled = false;
            this.cbBackToBackR.Enabled = false;

            this.cbLanguage.Checked = false;
            this.cbLight.Checked = false;
            this.cbBackLight.Checked = false;
            this.cbTone.Checked = false;
            this.cbTimeKey.Checked = false;
            this.cbCovert.Checked = false;
            this.cbWorkAlone.Checked = false;
            this.cbPwdCall.Checked = false;
            this.cbPowerOnUi.Checked = false;
            this.cbTalkAround.Checked = false;
            this.cbSquelch.Checked = false;
            this.cbBroad.Checked = false;
            this.cbVox.Checked = false;
            this.cbDevicePower.Checked = false;
            this.cbDeviceRTC.Checked = false;
            this.cbBackToBackR.Checked = false;
        }
        else
        {
            this.cbLanguage.Enabled = true;
            this.cbLight.Enabled = true;
            this.cbBackLight.Enabled = true;
            this.cbTone.Enabled = true;
            this.cbTimeKey.Enabled = true;
            this.cbCovert.Enabled = true;
            this.cbWorkAlone.Enabled = true;
            this.cbPowerOnUi.Enabled = true;

            // The power-on password item is offered only when the radio has a power-on password
            // set. With an empty password it stays unchecked and disabled even when the group is
            // turned on.
            if (PasswordHelper.GetPassword(((MainForm2)this.ParentForm).Device.GetParameters().ucPowerOnPwd) == string.Empty)
            {
                this.cbPwdCall.Checked = false;
                this.cbPwdCall.Enabled = false;
            }
            else
            {
                this.cbPwdCall.Checked = true;
                this.cbPwdCall.Enabled = true;
            }

            this.cbTalkAround.Enabled = true;
            this.cbSquelch.Enabled = true;
            this.cbBroad.Enabled = true;
            this.cbVox.Enabled = true;
            this.cbDeviceRTC.Enabled = true;
            this.cbDevicePower.Enabled = true;
            this.cbBackToBackR.Enabled = true;

            this.cbLanguage.Checked = true;
            this.cbLight.Checked = true;
            this.cbBackLight.Checked = true;
            this.cbTone.Checked = true;
            this.cbTimeKey.Checked = true;
            this.cbCovert.Checked = true;
            this.cbWorkAlone.Checked = true;
            this.cbPowerOnUi.Checked = true;
            this.cbTalkAround.Checked = true;
            this.cbSquelch.Checked = true;
            this.cbBroad.Checked = true;
            this.cbVox.Checked = true;
            this.cbDevicePower.Checked = true;
            this.cbDeviceRTC.Checked = true;
            this.cbBackToBackR.Checked = true;
        }
        // Runs while updatingMenu is still true, so the resulting change to the settings box
        // cannot start the item handlers.
        UpdateSettingsToggle();
        this.updatingMenu = false;
    }

    /// <summary>
    /// When every device item is unchecked, the device group is cleared. Optional items count only
    /// if the model has that feature, because a hidden item can never be unchecked by the user.
    /// </summary>
    private void HandleDeviceItemChanged(object sender, EventArgs e)
    {
        if (this.updatingMenu == true)
            return;
        if (this.cbLanguage.Checked == false
            &&
            this.cbLight.Checked == false
            &&
            this.cbBackLight.Checked == false
            &&
            this.cbTone.Checked == false
            &&
            this.cbTimeKey.Checked == false
            &&
            this.cbCovert.Checked == false
            &&
            this.cbWorkAlone.Checked == false
            &&
            this.cbPwdCall.Checked == false
            &&
            this.cbPowerOnUi.Checked == false
            &&
            this.cbTalkAround.Checked == false
            &&
            this.cbSquelch.Checked == false
            )
        {
            bool check = false;
            // Example: with VOX supported and cbVox still checked, check becomes true and the
            // group stays on even though all fixed items are off.
            if (AppConfig.MenuSetting.Broad)
            {
                check |= this.cbBroad.Checked;
            }
            if (AppConfig.MenuSetting.VOX)
            {
                check |= this.cbVox.Checked;
            }
            if (AppConfig.MenuSetting.DevicePower)
            {
                check |= this.cbDevicePower.Checked;
            }
            if (AppConfig.MenuSetting.DeviceRTC)
            {
                check |= this.cbDeviceRTC.Checked;
            }
            if (AppConfig.MenuSetting.BackToBackR)
            {
                check |= this.cbBackToBackR.Checked;
            }
            // Unlike the channel and info handlers, this sets the group to the computed value even
            // when it is true. That can re-check the group and run its handler, which turns every
            // item back on.
            this.cbDevice.Checked = check;
            this.cbDevice.Focus();
        }
    }

    /// <summary>
    /// Same pattern as the device group, plus the encryption box and its subtree.
    /// HandleEncryptToggled is called directly so the encryption items follow the new state.
    /// </summary>
    private void HandleChannelGroupToggled(object sender, EventArgs e)
    {
        this.updatingMenu = true;
        if (this.cbChSet.Checked == false)
        {
            this.cbChName.Enabled = false;
            this.cbTOT.Enabled = false;
            this.cbSendFre.Enabled = false;
            this.cbRecvFre.Enabled = false;
            this.cbScrambling.Enabled = false;
            this.cbSubAudioFre.Enabled = false;
            this.cbColorCode.Enabled = false;
            this.cbRepeatSlot.Enabled = false;
            this.cbTxContact.Enabled = false;
            this.cbRxGroupList.Enabled = false;
            this.cbChPower.Enabled = false;
            this.cbTransit.Enabled = false;
            this.cbMCN.Enabled = false;

            this.cbChName.Checked = false;
            this.cbTOT.Checked = false;
            this.cbSendFre.Checked = false;
            this.cbRecvFre.Checked = false;
            this.cbScrambling.Checked = false;
            this.cbSubAudioFre.Checked = false;
            this.cbColorCode.Checked = false;
            this.cbRepeatSlot.Checked = false;
            this.cbEncrypt.Enabled = false;
            this.cbEncrypt.Checked = false;
            this.cbTxContact.Checked = false;
            this.cbRxGroupList.Checked = false;
            this.cbChPower.Checked = false;
            this.cbTransit.Checked = false;
            this.cbMCN.Checked = false;
            HandleEncryptToggled(this.cbEncrypt, null);
        }
        else
        {
            this.cbChName.Enabled = true;
            this.cbTOT.Enabled = true;
            this.cbSendFre.Enabled = true;
            this.cbRecvFre.Enabled = true;
            this.cbScrambling.Enabled = true;
            this.cbSubAudioFre.Enabled = true;
            this.cbColorCode.Enabled = true;
            this.cbRepeatSlot.Enabled = true;
            this.cbTxContact.Enabled = true;
            this.cbRxGroupList.Enabled = true;
            this.cbChPower.Enabled = true;
            this.cbTransit.Enabled = true;
            this.cbMCN.Enabled = true;

            this.cbChName.Checked = true;
            this.cbTOT.Checked = true;
            this.cbSendFre.Checked = true;
            this.cbRecvFre.Checked = true;
            this.cbScrambling.Checked = true;
            this.cbSubAudioFre.Checked = true;
            this.cbColorCode.Checked = true;
            this.cbRepeatSlot.Checked = true;
            this.cbEncrypt.Checked = true;
            this.cbTxContact.Checked = true;
            this.cbRxGroupList.Checked = true;
            this.cbEncrypt.Enabled = true;
            this.cbChPower.Checked = true;
            this.cbTransit.Checked = true;
            this.cbMCN.Checked = true;
            HandleEncryptToggled(this.cbEncrypt, null);
        }
        UpdateSettingsToggle();
        this.updatingMenu = false;
    }

    /// <summary>
    /// Clears the channel group once every channel item is off. Optional items (power, transit,
    /// MCN) count only where the model supports them.
    /// </summary>
    private void HandleChannelItemChanged(object sender, EventArgs e)
    {
        if (this.updatingMenu == true)
            return;
        if (this.cbChName.Checked == false
            &&
            this.cbTOT.Checked == false
            &&
            this.cbSendFre.Checked == false
            &&
            this.cbRecvFre.Checked == false
            &&
            this.cbSubAudioFre.Checked == false
            &&
            this.cbColorCode.Checked == false
            &&
            this.cbRepeatSlot.Checked == false
            &&
            this.cbEncryptKeyList.Checked == false
            &&
            this.cbTxContact.Checked == false
            &&
            this.cbRxGroupList.Checked == false
            )
        {
            bool check = false;
            if (AppConfig.MenuSetting.ChPower)
            {
                check |= this.cbChPower.Checked;
            }
            if (AppConfig.MenuSetting.Transit)
            {
                check |= this.cbTransit.Checked;
            }
            if (this.mcnSupported)
            {
                check |= this.cbMCN.Checked;
            }
            check |= this.cbEncrypt.Checked;
            // The group is only ever unchecked here, never re-checked. Focus is moved first, so
            // the focus change happens before the group handler disables this item.
            if (!check)
            {
                this.cbChSet.Focus();
                this.cbChSet.Checked = check;
            }
        }
    }

    /// <summary>
    /// Same pattern for the device-info group.
    /// </summary>
    private void HandleUiGroupToggled(object sender, EventArgs e)
    {
        this.updatingMenu = true;
        if (this.cbDeviceInfo.Checked == false)
        {
            this.cbLocalId.Enabled = false;
            this.cbLocalName.Enabled = false;
            this.cbHwVersion.Enabled = false;
            this.cbCpVersion.Enabled = false;
            this.cbDevInfoRTC.Enabled = false;
            this.cbUIVer.Enabled = false;
            this.cbBluetoothInfo.Enabled = false;

            this.cbLocalId.Checked = false;
            this.cbLocalName.Checked = false;
            this.cbHwVersion.Checked = false;
            this.cbCpVersion.Checked = false;
            this.cbUIVer.Checked = false;
            this.cbDevInfoRTC.Checked = false;
            this.cbBluetoothInfo.Checked = false;
        }
        else
        {
            this.cbLocalId.Enabled = true;
            this.cbLocalName.Enabled = true;
            this.cbHwVersion.Enabled = true;
            this.cbCpVersion.Enabled = true;
            this.cbUIVer.Enabled = true;
            this.cbDevInfoRTC.Enabled = true;
            this.cbBluetoothInfo.Enabled = true;

            this.cbLocalId.Checked = true;
            this.cbLocalName.Checked = true;
            this.cbHwVersion.Checked = true;
            this.cbCpVersion.Checked = true;
            this.cbUIVer.Checked = true;
            this.cbDevInfoRTC.Checked = true;
            this.cbBluetoothInfo.Checked = true;
        }
        UpdateSettingsToggle();
        this.updatingMenu = false;
    }

    /// <summary>
    /// Same pattern for device info. Version, RTC and Bluetooth info count only where supported,
    /// and the group is set to the result, as in the device handler.
    /// </summary>
    private void HandleUiItemChanged(object sender, EventArgs e)
    {
        if (this.updatingMenu == true)
            return;
        if (this.cbLocalId.Checked == false
            &&
            this.cbLocalName.Checked == false
            &&
            this.cbHwVersion.Checked == false
            &&
            this.cbCpVersion.Checked == false
            )
        {
            bool check = false;
            if (AppConfig.MenuSetting.UIVer)
            {
                check |= this.cbUIVer.Checked;
            }
            if (AppConfig.MenuSetting.DevInfoRTC)
            {
                check |= this.cbDevInfoRTC.Checked;
            }
            if (this.bluetoothSupported)
            {
                check |= this.cbBluetoothInfo.Checked;
            }
            this.cbDeviceInfo.Focus();
            this.cbDeviceInfo.Checked = check;
        }
    }

    /// <summary>
    /// The scan and roam boxes each drive two sub-items. Unlike the other groups, they have no
    /// reverse handler here.
    /// </summary>
    private void HandleScanToggled(object sender, EventArgs e)
    {
        if (this.cbScan.Checked == false)
        {
            this.cbScanSwitch.Enabled = false;
            this.cbScanEdit.Enabled = false;
            this.cbScanSwitch.Checked = false;
            this.cbScanEdit.Checked = false;
            return;
        }
        this.cbScanSwitch.Enabled = true;
        this.cbScanEdit.Enabled = true;
        this.cbScanSwitch.Checked = true;
        this.cbScanEdit.Checked = true;
    }

    private void HandleRoamToggled(object sender, EventArgs e)
    {
        if (this.cbRoam.Checked == false)
        {
            this.cbSiteLock.Enabled = false;
            this.cbManualRoam.Enabled = false;
            this.cbSiteLock.Checked = false;
            this.cbManualRoam.Checked = false;
            return;
        }
        this.cbSiteLock.Enabled = true;
        this.cbManualRoam.Enabled = true;
        this.cbSiteLock.Checked = true;
        this.cbManualRoam.Checked = true;
    }

    /// <summary>
    /// Does nothing when no accessory feature exists, because the box is hidden then and its
    /// children must keep their state.
    /// </summary>
    private void HandleAccessoryToggled(object sender, EventArgs e)
    {
        if (!this.gpsSupported && !this.bluetoothSupported && !AppConfig.MenuSetting.RFID)
            return;
        if (this.cbAccessory.Checked == false)
        {
            this.cbGps.Enabled = false;
            this.cbBluetooth.Enabled = false;
            this.cbPatrol.Enabled = false;
            this.cbGps.Checked = false;
            this.cbBluetooth.Checked = false;
            this.cbPatrol.Checked = false;
        }
        else
        {
            this.cbGps.Enabled = true;
            this.cbBluetooth.Enabled = true;
            this.cbPatrol.Enabled = true;
            this.cbGps.Checked = true;
            this.cbBluetooth.Checked = true;
            this.cbPatrol.Checked = true;
        }
        // Child handlers cascade only after loading, as for the settings box, so loaded sub-item
        // states are not overwritten.
        if (this.isLoaded)
        {
            HandleGpsToggled(this.cbGps, null);
            HandleBluetoothToggled(this.cbBluetooth, null);
            HandlePatrolToggled(this.cbPatrol, null);
        }
    }

    /// <summary>
    /// Clears the accessory box when no supported child is still checked. Unsupported children are
    /// ignored, because they are hidden and may still hold stale states.
    /// </summary>
    private void UpdateAccessoryFocus(object sender, EventArgs e)
    {
        bool check = false;
        if (this.gpsSupported)
        {
            check |= this.cbGps.Checked;
        }
        if (this.bluetoothSupported)
        {
            check |= this.cbBluetooth.Checked;
        }
        if (AppConfig.MenuSetting.RFID)
        {
            check |= this.cbPatrol.Checked;
        }
        // Only ever clears the box. Setting it to false re-enters HandleAccessoryToggled, which
        // then disables all three children.
        if (!check)
        {
            this.cbAccessory.Focus();
            this.cbAccessory.Checked = check;
        }
    }

    /// <summary>
    /// Skipped on models without GPS, so the hidden GPS items keep their state and the accessory
    /// box is not re-evaluated.
    /// </summary>
    private void HandleGpsToggled(object sender, EventArgs e)
    {
        if (!this.gpsSupported)
            return;
        if (this.cbGps.Checked == false)
        {
            this.cbGpsSwitch.Enabled = false;
            this.cbGpsLocation.Enabled = false;
            this.cbGpsUpload.Enabled = false;
            this.cbGpsSwitch.Checked = false;
            this.cbGpsLocation.Checked = false;
            this.cbGpsUpload.Checked = false;
        }
        else
        {
            this.cbGpsSwitch.Enabled = true;
            this.cbGpsLocation.Enabled = true;
            this.cbGpsUpload.Enabled = true;
            this.cbGpsSwitch.Checked = true;
            this.cbGpsLocation.Checked = true;
            this.cbGpsUpload.Checked = true;
        }
        // Lets the accessory box follow once GPS turns off. If GPS was the last child still on,
        // the box clears.
        UpdateAccessoryFocus(null, null);
    }

    /// <summary>
    /// The GPS group is cleared only when both always-shown items are off and upload is also off or
    /// unsupported.
    /// </summary>
    private void HandleGpsItemChanged(object sender, EventArgs e)
    {
        if (this.cbGpsSwitch.Checked == false && this.cbGpsLocation.Checked == false)
        {
            bool check = false;
            if (AppConfig.MenuSetting.GPSReport)
            {
                check |= this.cbGpsUpload.Checked;
            }
            if (!check)
            {
                this.cbGps.Focus();
                this.cbGps.Checked = check;
            }
        }
    }

    private void HandleBluetoothToggled(object sender, EventArgs e)
    {
        if (!this.bluetoothSupported)
            return;
        if (this.cbBluetooth.Checked == false)
        {
            this.cbBluetoothMode.Enabled = false;
            this.cbBluetoothConnect.Enabled = false;
            this.cbBluetoothMode.Checked = false;
            this.cbBluetoothConnect.Checked = false;
        }
        else
        {
            this.cbBluetoothMode.Enabled = true;
            this.cbBluetoothConnect.Enabled = true;
            this.cbBluetoothMode.Checked = true;
            this.cbBluetoothConnect.Checked = true;
        }
        UpdateAccessoryFocus(null, null);
    }

    /// <summary>
    /// Bluetooth and patrol have no optional children, so the group clears as soon as both items
    /// are off.
    /// </summary>
    private void HandleBluetoothItemChanged(object sender, EventArgs e)
    {
        if (this.cbBluetoothMode.Checked == false && this.cbBluetoothConnect.Checked == false)
        {
            this.cbBluetooth.Focus();
            this.cbBluetooth.Checked = false;
        }
    }

    private void HandlePatrolToggled(object sender, EventArgs e)
    {
        if (!AppConfig.MenuSetting.RFID)
            return;
        if (this.cbPatrol.Checked == false)
        {
            this.cbPatrolScan.Enabled = false;
            this.cbPatrolRecord.Enabled = false;
            this.cbPatrolScan.Checked = false;
            this.cbPatrolRecord.Checked = false;
        }
        else
        {
            this.cbPatrolScan.Enabled = true;
            this.cbPatrolRecord.Enabled = true;
            this.cbPatrolScan.Checked = true;
            this.cbPatrolRecord.Checked = true;
        }
        UpdateAccessoryFocus(null, null);
    }

    private void HandlePatrolItemChanged(object sender, EventArgs e)
    {
        if (this.cbPatrolScan.Checked == false && this.cbPatrolRecord.Checked == false)
        {
            this.cbPatrol.Focus();
            this.cbPatrol.Checked = false;
        }
    }

    /// <summary>
    /// Cascades to the first-level contact boxes only. Their own handlers, where they are wired,
    /// pass the change on to deeper items.
    /// </summary>
    private void HandleContactToggled(object sender, EventArgs e)
    {
        if (this.cbContact.Checked == false)
        {
            this.cbContactAdd.Enabled = false;
            this.cbFrequentContactDmr.Enabled = false;
            this.cbContactAddDmr.Enabled = false;
            this.cbGroupContact.Enabled = false;
            this.cbContactList.Enabled = false;
            this.cbManualDial.Enabled = false;
            this.cbControlService.Enabled = false;

            this.cbContactAdd.Checked = false;
            this.cbFrequentContactDmr.Checked = false;
            this.cbContactAddDmr.Checked = false;
            this.cbGroupContact.Checked = false;
            this.cbContactList.Checked = false;
            this.cbManualDial.Checked = false;
            this.cbControlService.Checked = false;
            return;
        }
        this.cbContactAdd.Enabled = true;
        this.cbFrequentContactDmr.Enabled = true;
        this.cbContactAddDmr.Enabled = true;
        this.cbGroupContact.Enabled = true;
        this.cbContactList.Enabled = true;
        this.cbManualDial.Enabled = true;
        this.cbControlService.Enabled = true;

        this.cbContactAdd.Checked = true;
        this.cbFrequentContactDmr.Checked = true;
        this.cbContactAddDmr.Checked = true;
        this.cbGroupContact.Checked = true;
        this.cbContactList.Checked = true;
        this.cbManualDial.Checked = true;
        this.cbControlService.Checked = true;
    }

    /// <summary>
    /// The group contact, contact list and manual dial boxes each drive their own sub-items, then
    /// ask the contact box to re-check whether anything under it remains.
    /// </summary>
    private void HandleGroupContactToggled(object sender, EventArgs e)
    {
        if (this.cbGroupContact.Checked)
        {
            this.cbNewGroupContact.Enabled = true;
            this.cbNewGroupContact.Checked = true;
        }
        else
        {
            this.cbNewGroupContact.Enabled = false;
            this.cbNewGroupContact.Checked = false;
        }
        UpdateContactFocus(null, null);
    }

    private void HandleContactListToggled(object sender, EventArgs e)
    {
        if (this.cbContactList.Checked == false)
        {
            this.cbPrivateContact.Enabled = false;
            this.cbGroupCallContact.Enabled = false;
            this.cbAllContact.Enabled = false;
            this.cbContactView.Enabled = false;
            this.cbContactEdit.Enabled = false;
            this.cbContactDelete.Enabled = false;

            this.cbPrivateContact.Checked = false;
            this.cbGroupCallContact.Checked = false;
            this.cbAllContact.Checked = false;
            this.cbContactView.Checked = false;
            this.cbContactEdit.Checked = false;
            this.cbContactDelete.Checked = false;
        }
        else
        {
            this.cbPrivateContact.Enabled = true;
            this.cbGroupCallContact.Enabled = true;
            this.cbAllContact.Enabled = true;
            this.cbContactView.Enabled = true;
            this.cbContactEdit.Enabled = true;
            this.cbContactDelete.Enabled = true;

            this.cbPrivateContact.Checked = true;
            this.cbGroupCallContact.Checked = true;
            this.cbAllContact.Checked = true;
            this.cbContactView.Checked = true;
            this.cbContactEdit.Checked = true;
            this.cbContactDelete.Checked = true;
        }
        UpdateContactFocus(null, null);
    }

    private void HandleDialToggled(object sender, EventArgs e)
    {
        if (this.cbManualDial.Checked == false)
        {
            this.cbPrivateDial.Enabled = false;
            this.cbGroupDial.Enabled = false;
            this.cbPrivateDial.Checked = false;
            this.cbGroupDial.Checked = false;
        }
        else
        {
            this.cbPrivateDial.Enabled = true;
            this.cbGroupDial.Enabled = true;
            this.cbPrivateDial.Checked = true;
            this.cbGroupDial.Checked = true;
        }
        UpdateContactFocus(null, null);
    }
}

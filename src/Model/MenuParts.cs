namespace DM037_V2.Model
{
    /// <summary>
    /// Device settings menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart1
    {
        public bool ubDeviceSetVisible;
        public bool ubLanguageSetVisible;
        public bool ubLedVisible;
        public bool ubBackLightVisible;
        public bool ubToneAlertVisible;
        public bool ubKeypadLockVisible;
        public bool ubVoxLevelVisible;
        /// <summary>
        /// MenuPart2 has a flag of the same name at bit 7 of its plain byte and bit 5 of its
        /// cluster byte. The two are independent fields.
        /// </summary>
        public bool ubBackToBackVisible;

        /// <summary>
        /// Sets all eight fields, so any byte round-trips unchanged. For example, 0x81 sets
        /// ubDeviceSetVisible and ubBackToBackVisible. Like every toModel here, it updates this
        /// instance and returns a copy, so on a readonly field only the copy changes.
        /// </summary>
        public MenuPart1 toModel(byte value)
        {
            ubDeviceSetVisible = (value & 0x01) != 0;
            ubLanguageSetVisible = (value & 0x02) != 0;
            ubLedVisible = (value & 0x04) != 0;
            ubBackLightVisible = (value & 0x08) != 0;
            ubToneAlertVisible = (value & 0x10) != 0;
            ubKeypadLockVisible = (value & 0x20) != 0;
            ubVoxLevelVisible = (value & 0x40) != 0;
            ubBackToBackVisible = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubDeviceSetVisible ? 0x01 : 0)
                | (ubLanguageSetVisible ? 0x02 : 0)
                | (ubLedVisible ? 0x04 : 0)
                | (ubBackLightVisible ? 0x08 : 0)
                | (ubToneAlertVisible ? 0x10 : 0)
                | (ubKeypadLockVisible ? 0x20 : 0)
                | (ubVoxLevelVisible ? 0x40 : 0)
                | (ubBackToBackVisible ? 0x80 : 0));
        }
    }

    /// <summary>
    /// More device settings menu items. The plain byte holds the first eight fields from bit 0;
    /// the cluster menu spreads the ten over two bytes: the first (toByteCluster) holds all but
    /// the upend and voice items, in field order, and the second (toModelCluster2) holds those
    /// two.
    /// </summary>
    public struct MenuPart2
    {
        public bool ubUpendVisible;
        public bool ubCovertVisible;
        public bool ubWorkAloneVisible;
        public bool ubPowerOnPwdVisible;
        public bool ubPowerOnUiVisible;
        public bool ubSetLocalTimeVisble;
        public bool ubVoiceSetVisible;
        public bool ubBackToBackVisible;
        public bool ubTimeZoneVisible;
        public bool ubMonitorVisible;

        /// <summary>
        /// The plain byte has no bit for ubTimeZoneVisible or ubMonitorVisible, so both keep
        /// whatever they held before.
        /// </summary>
        public MenuPart2 toModel(byte value)
        {
            ubUpendVisible = (value & 0x01) != 0;
            ubCovertVisible = (value & 0x02) != 0;
            ubWorkAloneVisible = (value & 0x04) != 0;
            ubPowerOnPwdVisible = (value & 0x08) != 0;
            ubPowerOnUiVisible = (value & 0x10) != 0;
            ubSetLocalTimeVisble = (value & 0x20) != 0;
            ubVoiceSetVisible = (value & 0x40) != 0;
            ubBackToBackVisible = (value & 0x80) != 0;
            return this;
        }

        /// <summary>
        /// ubTimeZoneVisible and ubMonitorVisible are not written. Values read from the cluster
        /// bytes lose them in this form.
        /// </summary>
        public byte toByte()
        {
            return (byte)((ubUpendVisible ? 0x01 : 0)
                | (ubCovertVisible ? 0x02 : 0)
                | (ubWorkAloneVisible ? 0x04 : 0)
                | (ubPowerOnPwdVisible ? 0x08 : 0)
                | (ubPowerOnUiVisible ? 0x10 : 0)
                | (ubSetLocalTimeVisble ? 0x20 : 0)
                | (ubVoiceSetVisible ? 0x40 : 0)
                | (ubBackToBackVisible ? 0x80 : 0));
        }

        /// <summary>
        /// Bit positions differ from the plain byte: covert moves from bit 1 to bit 0, and
        /// back-to-back from bit 7 to bit 5. For example, 0x21 here sets covert and back-to-back,
        /// while toModel would set upend and power-on UI. ubUpendVisible and ubVoiceSetVisible are
        /// left untouched; call toModelCluster2 on the same instance with the second byte to fill
        /// them.
        /// </summary>
        public MenuPart2 toModelCluster(byte value)
        {
            ubCovertVisible = (value & 0x01) != 0;
            ubWorkAloneVisible = (value & 0x02) != 0;
            ubPowerOnPwdVisible = (value & 0x04) != 0;
            ubPowerOnUiVisible = (value & 0x08) != 0;
            ubSetLocalTimeVisble = (value & 0x10) != 0;
            ubBackToBackVisible = (value & 0x20) != 0;
            ubTimeZoneVisible = (value & 0x40) != 0;
            ubMonitorVisible = (value & 0x80) != 0;
            return this;
        }

        /// <summary>
        /// Writes neither ubUpendVisible nor ubVoiceSetVisible, which belong to the second cluster
        /// byte.
        /// </summary>
        public byte toByteCluster()
        {
            return (byte)((ubCovertVisible ? 0x01 : 0)
                | (ubWorkAloneVisible ? 0x02 : 0)
                | (ubPowerOnPwdVisible ? 0x04 : 0)
                | (ubPowerOnUiVisible ? 0x08 : 0)
                | (ubSetLocalTimeVisble ? 0x10 : 0)
                | (ubBackToBackVisible ? 0x20 : 0)
                | (ubTimeZoneVisible ? 0x40 : 0)
                | (ubMonitorVisible ? 0x80 : 0));
        }

        /// <summary>
        /// Bits 2-7 are ignored. This method and toModelCluster set disjoint fields, so the order
        /// of the two calls does not matter.
        /// </summary>
        public MenuPart2 toModelCluster2(byte value)
        {
            ubUpendVisible = (value & 0x01) != 0;
            ubVoiceSetVisible = (value & 0x02) != 0;
            return this;
        }
    }

    /// <summary>
    /// Channel settings menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart3
    {
        public bool ubChannelSetVisible;
        public bool ubChannelNameVisible;
        public bool ubTOTVisible;
        public bool ubPowerLevelVisible;
        public bool ubSendFreVisible;
        public bool ubRecvFreVisible;
        public bool ubTalkAroundVisible;
        public bool ubSquelchLevelVisible;

        /// <summary>
        /// All eight bits are used, so any byte round-trips unchanged.
        /// </summary>
        public MenuPart3 toModel(byte value)
        {
            ubChannelSetVisible = (value & 0x01) != 0;
            ubChannelNameVisible = (value & 0x02) != 0;
            ubTOTVisible = (value & 0x04) != 0;
            ubPowerLevelVisible = (value & 0x08) != 0;
            ubSendFreVisible = (value & 0x10) != 0;
            ubRecvFreVisible = (value & 0x20) != 0;
            ubTalkAroundVisible = (value & 0x40) != 0;
            ubSquelchLevelVisible = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubChannelSetVisible ? 0x01 : 0)
                | (ubChannelNameVisible ? 0x02 : 0)
                | (ubTOTVisible ? 0x04 : 0)
                | (ubPowerLevelVisible ? 0x08 : 0)
                | (ubSendFreVisible ? 0x10 : 0)
                | (ubRecvFreVisible ? 0x20 : 0)
                | (ubTalkAroundVisible ? 0x40 : 0)
                | (ubSquelchLevelVisible ? 0x80 : 0));
        }
    }

    /// <summary>
    /// Channel settings menu items, second byte. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart4
    {
        public bool ubScrambleVisible;
        public bool ubSubaudioFreVisible;
        public bool ubColorCodeVisible;
        public bool ubRepeatSlotVisible;
        public bool ubTxContactVisible;
        public bool ubRxGroupListVisible;
        public bool ubSignalTransitVisible;
        public bool ubMCN;

        /// <summary>
        /// All eight bits are used, so any byte round-trips unchanged. ubMCN sits in bit 7.
        /// </summary>
        public MenuPart4 toModel(byte value)
        {
            ubScrambleVisible = (value & 0x01) != 0;
            ubSubaudioFreVisible = (value & 0x02) != 0;
            ubColorCodeVisible = (value & 0x04) != 0;
            ubRepeatSlotVisible = (value & 0x08) != 0;
            ubTxContactVisible = (value & 0x10) != 0;
            ubRxGroupListVisible = (value & 0x20) != 0;
            ubSignalTransitVisible = (value & 0x40) != 0;
            ubMCN = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubScrambleVisible ? 0x01 : 0)
                | (ubSubaudioFreVisible ? 0x02 : 0)
                | (ubColorCodeVisible ? 0x04 : 0)
                | (ubRepeatSlotVisible ? 0x08 : 0)
                | (ubTxContactVisible ? 0x10 : 0)
                | (ubRxGroupListVisible ? 0x20 : 0)
                | (ubSignalTransitVisible ? 0x40 : 0)
                | (ubMCN ? 0x80 : 0));
        }
    }

    /// <summary>
    /// Device information menu items. The plain byte holds the first eight fields from bit 0.
    /// The R1 byte (toByteR) keeps the first six and puts the signal strength and Bluetooth
    /// items in bits 6 and 7. The cluster menu uses two bytes: the first (toByteCluster) holds
    /// the first seven and the signal strength item, the second (toByteCluster2) the local time
    /// and Bluetooth items.
    /// </summary>
    public struct MenuPart5
    {
        public bool ubDeviceInfoVisible;
        public bool ubBatteryRemainVisible;
        public bool ubLocalIdVisible;
        public bool ubLocalNameVisible;
        public bool ubHwVersionVisible;
        public bool ubCpVersionVisible;
        public bool ubUiVersionVisible;
        public bool ubLocalTimeVisible;
        public bool ubRSSIVisible;
        public bool ubBluetoothInfoVisible;

        /// <summary>
        /// The plain byte has no bits for ubRSSIVisible or ubBluetoothInfoVisible, so both keep
        /// whatever they held before.
        /// </summary>
        public MenuPart5 toModel(byte value)
        {
            ubDeviceInfoVisible = (value & 0x01) != 0;
            ubBatteryRemainVisible = (value & 0x02) != 0;
            ubLocalIdVisible = (value & 0x04) != 0;
            ubLocalNameVisible = (value & 0x08) != 0;
            ubHwVersionVisible = (value & 0x10) != 0;
            ubCpVersionVisible = (value & 0x20) != 0;
            ubUiVersionVisible = (value & 0x40) != 0;
            ubLocalTimeVisible = (value & 0x80) != 0;
            return this;
        }

        /// <summary>
        /// Bit 7 here is local time, but toByteR puts Bluetooth there and toByteCluster puts RSSI
        /// there. A byte must be read with the form that wrote it: 0x80 sets ubLocalTimeVisible
        /// under toModel but ubBluetoothInfoVisible under toModelR.
        /// </summary>
        public byte toByte()
        {
            return (byte)((ubDeviceInfoVisible ? 0x01 : 0)
                | (ubBatteryRemainVisible ? 0x02 : 0)
                | (ubLocalIdVisible ? 0x04 : 0)
                | (ubLocalNameVisible ? 0x08 : 0)
                | (ubHwVersionVisible ? 0x10 : 0)
                | (ubCpVersionVisible ? 0x20 : 0)
                | (ubUiVersionVisible ? 0x40 : 0)
                | (ubLocalTimeVisible ? 0x80 : 0));
        }

        /// <summary>
        /// Bit 6 here is RSSI, not UI version. ubUiVersionVisible and ubLocalTimeVisible are left
        /// untouched.
        /// </summary>
        public MenuPart5 toModelR(byte value)
        {
            ubDeviceInfoVisible = (value & 0x01) != 0;
            ubBatteryRemainVisible = (value & 0x02) != 0;
            ubLocalIdVisible = (value & 0x04) != 0;
            ubLocalNameVisible = (value & 0x08) != 0;
            ubHwVersionVisible = (value & 0x10) != 0;
            ubCpVersionVisible = (value & 0x20) != 0;
            ubRSSIVisible = (value & 0x40) != 0;
            ubBluetoothInfoVisible = (value & 0x80) != 0;
            return this;
        }

        /// <summary>
        /// Does not write ubUiVersionVisible or ubLocalTimeVisible, so neither survives a round
        /// trip through this form.
        /// </summary>
        public byte toByteR()
        {
            return (byte)((ubDeviceInfoVisible ? 0x01 : 0)
                | (ubBatteryRemainVisible ? 0x02 : 0)
                | (ubLocalIdVisible ? 0x04 : 0)
                | (ubLocalNameVisible ? 0x08 : 0)
                | (ubHwVersionVisible ? 0x10 : 0)
                | (ubCpVersionVisible ? 0x20 : 0)
                | (ubRSSIVisible ? 0x40 : 0)
                | (ubBluetoothInfoVisible ? 0x80 : 0));
        }

        /// <summary>
        /// Leaves ubLocalTimeVisible and ubBluetoothInfoVisible for toModelCluster2. The two
        /// methods set disjoint fields, so their order does not matter.
        /// </summary>
        public MenuPart5 toModelCluster(byte value)
        {
            ubDeviceInfoVisible = (value & 0x01) != 0;
            ubBatteryRemainVisible = (value & 0x02) != 0;
            ubLocalIdVisible = (value & 0x04) != 0;
            ubLocalNameVisible = (value & 0x08) != 0;
            ubHwVersionVisible = (value & 0x10) != 0;
            ubCpVersionVisible = (value & 0x20) != 0;
            ubUiVersionVisible = (value & 0x40) != 0;
            ubRSSIVisible = (value & 0x80) != 0;
            return this;
        }

        public byte toByteCluster()
        {
            return (byte)((ubDeviceInfoVisible ? 0x01 : 0)
                | (ubBatteryRemainVisible ? 0x02 : 0)
                | (ubLocalIdVisible ? 0x04 : 0)
                | (ubLocalNameVisible ? 0x08 : 0)
                | (ubHwVersionVisible ? 0x10 : 0)
                | (ubCpVersionVisible ? 0x20 : 0)
                | (ubUiVersionVisible ? 0x40 : 0)
                | (ubRSSIVisible ? 0x80 : 0));
        }

        /// <summary>
        /// Bits 2-7 are ignored.
        /// </summary>
        public MenuPart5 toModelCluster2(byte value)
        {
            ubLocalTimeVisible = (value & 0x01) != 0;
            ubBluetoothInfoVisible = (value & 0x02) != 0;
            return this;
        }

        /// <summary>
        /// Gives 0-3 only. For example, both flags on give 0x03.
        /// </summary>
        public byte toByteCluster2()
        {
            return (byte)((ubLocalTimeVisible ? 0x01 : 0)
                | (ubBluetoothInfoVisible ? 0x02 : 0));
        }
    }

    /// <summary>
    /// Scan menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart6
    {
        public bool ubScanVisible;
        public bool ubScanSwitchVisible;
        public bool ubScanEditVisible;

        /// <summary>
        /// Bits 3-7 are ignored, and toByte writes them as 0. For example, 0xFF reads as all three
        /// flags and is written back as 0x07.
        /// </summary>
        public MenuPart6 toModel(byte value)
        {
            ubScanVisible = (value & 0x01) != 0;
            ubScanSwitchVisible = (value & 0x02) != 0;
            ubScanEditVisible = (value & 0x04) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubScanVisible ? 0x01 : 0)
                | (ubScanSwitchVisible ? 0x02 : 0)
                | (ubScanEditVisible ? 0x04 : 0));
        }
    }

    /// <summary>
    /// Roam menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart7
    {
        public bool ubRoamVisible;
        public bool ubSiteLockVisible;
        public bool ubManualSiteRoamVisible;

        /// <summary>
        /// Bits 3-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart7 toModel(byte value)
        {
            ubRoamVisible = (value & 0x01) != 0;
            ubSiteLockVisible = (value & 0x02) != 0;
            ubManualSiteRoamVisible = (value & 0x04) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubRoamVisible ? 0x01 : 0)
                | (ubSiteLockVisible ? 0x02 : 0)
                | (ubManualSiteRoamVisible ? 0x04 : 0));
        }
    }

    /// <summary>
    /// GPS menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart8
    {
        public bool ubGpsVisible;
        public bool ubGpsSwitchVisible;
        public bool ubGpsLocationVisible;
        public bool ubGpsUploadVisible;

        /// <summary>
        /// Bits 4-7 are ignored, and toByte writes them as 0. For example, 0x1A sets the switch and
        /// upload items and is written back as 0x0A.
        /// </summary>
        public MenuPart8 toModel(byte value)
        {
            ubGpsVisible = (value & 0x01) != 0;
            ubGpsSwitchVisible = (value & 0x02) != 0;
            ubGpsLocationVisible = (value & 0x04) != 0;
            ubGpsUploadVisible = (value & 0x08) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubGpsVisible ? 0x01 : 0)
                | (ubGpsSwitchVisible ? 0x02 : 0)
                | (ubGpsLocationVisible ? 0x04 : 0)
                | (ubGpsUploadVisible ? 0x08 : 0));
        }
    }

    /// <summary>
    /// Patrol menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart9
    {
        public bool ubPatrolVisible;
        public bool ubPatrolScanVisible;
        public bool ubPatrolRecordVisible;
        public bool ubPatrolReportVisible;

        /// <summary>
        /// Bits 4-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart9 toModel(byte value)
        {
            ubPatrolVisible = (value & 0x01) != 0;
            ubPatrolScanVisible = (value & 0x02) != 0;
            ubPatrolRecordVisible = (value & 0x04) != 0;
            ubPatrolReportVisible = (value & 0x08) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubPatrolVisible ? 0x01 : 0)
                | (ubPatrolScanVisible ? 0x02 : 0)
                | (ubPatrolRecordVisible ? 0x04 : 0)
                | (ubPatrolReportVisible ? 0x08 : 0));
        }
    }

    /// <summary>
    /// Voice recording menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart10
    {
        public bool ubVoiceRecVisible;
        public bool ubVoiceRecSwitchVisible;
        public bool ubVoiceRecPlayVisible;

        /// <summary>
        /// Bits 3-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart10 toModel(byte value)
        {
            ubVoiceRecVisible = (value & 0x01) != 0;
            ubVoiceRecSwitchVisible = (value & 0x02) != 0;
            ubVoiceRecPlayVisible = (value & 0x04) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubVoiceRecVisible ? 0x01 : 0)
                | (ubVoiceRecSwitchVisible ? 0x02 : 0)
                | (ubVoiceRecPlayVisible ? 0x04 : 0));
        }
    }

    /// <summary>
    /// Group contact menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart11
    {
        public bool ubGroupContactVisible;
        public bool ubNewGroupContactVisible;

        /// <summary>
        /// Bits 2-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart11 toModel(byte value)
        {
            ubGroupContactVisible = (value & 0x01) != 0;
            ubNewGroupContactVisible = (value & 0x02) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubGroupContactVisible ? 0x01 : 0)
                | (ubNewGroupContactVisible ? 0x02 : 0));
        }
    }

    /// <summary>
    /// Contact list menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart12
    {
        public bool ubPrivateContactVisible;
        public bool ubGrpCallContactVisible;
        public bool ubAllContactVisible;
        public bool ubContactViewVisible;
        public bool ubContactEditVisible;
        public bool ubContactDeleteVisible;

        /// <summary>
        /// Bits 6 and 7 are ignored, and toByte writes them as 0. For example, 0xC9 reads as
        /// private contact and contact view and is written back as 0x09.
        /// </summary>
        public MenuPart12 toModel(byte value)
        {
            ubPrivateContactVisible = (value & 0x01) != 0;
            ubGrpCallContactVisible = (value & 0x02) != 0;
            ubAllContactVisible = (value & 0x04) != 0;
            ubContactViewVisible = (value & 0x08) != 0;
            ubContactEditVisible = (value & 0x10) != 0;
            ubContactDeleteVisible = (value & 0x20) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubPrivateContactVisible ? 0x01 : 0)
                | (ubGrpCallContactVisible ? 0x02 : 0)
                | (ubAllContactVisible ? 0x04 : 0)
                | (ubContactViewVisible ? 0x08 : 0)
                | (ubContactEditVisible ? 0x10 : 0)
                | (ubContactDeleteVisible ? 0x20 : 0));
        }
    }

    /// <summary>
    /// Dial menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart13
    {
        public bool ubManualDialVisible;
        public bool ubPrivateDialVisible;
        public bool ubGroupDialVisible;

        /// <summary>
        /// Bits 3-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart13 toModel(byte value)
        {
            ubManualDialVisible = (value & 0x01) != 0;
            ubPrivateDialVisible = (value & 0x02) != 0;
            ubGroupDialVisible = (value & 0x04) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubManualDialVisible ? 0x01 : 0)
                | (ubPrivateDialVisible ? 0x02 : 0)
                | (ubGroupDialVisible ? 0x04 : 0));
        }
    }

    /// <summary>
    /// Control service menu items. The plain byte holds the first eight fields from bit 0; the
    /// version 2.50 byte (toByteV2) drops the board mode item and puts the two GPS remote items
    /// in bits 6 and 7.
    /// </summary>
    public struct MenuPart14
    {
        public bool ubControlServiceVisible;
        public bool ubDeviceCheckVisible;
        public bool ubCallAlertVisible;
        public bool ubRemoteMonitorVisible;
        public bool ubRemoteKillVisible;
        public bool ubRemoteActivateVisible;
        public bool ubBoardModeVisible;
        public bool ubGPSRemoteSwitch;
        public bool ubGPSRemoteQuery;

        /// <summary>
        /// Bit 7 is the GPS remote switch in this form. ubGPSRemoteQuery has no bit here and keeps
        /// whatever it held before.
        /// </summary>
        public MenuPart14 toModel(byte value)
        {
            ubControlServiceVisible = (value & 0x01) != 0;
            ubDeviceCheckVisible = (value & 0x02) != 0;
            ubCallAlertVisible = (value & 0x04) != 0;
            ubRemoteMonitorVisible = (value & 0x08) != 0;
            ubRemoteKillVisible = (value & 0x10) != 0;
            ubRemoteActivateVisible = (value & 0x20) != 0;
            ubBoardModeVisible = (value & 0x40) != 0;
            ubGPSRemoteSwitch = (value & 0x80) != 0;
            return this;
        }

        /// <summary>
        /// ubGPSRemoteQuery is not written, so this form cannot carry it. Likewise toByteV2 cannot
        /// carry ubBoardModeVisible.
        /// </summary>
        public byte toByte()
        {
            return (byte)((ubControlServiceVisible ? 0x01 : 0)
                | (ubDeviceCheckVisible ? 0x02 : 0)
                | (ubCallAlertVisible ? 0x04 : 0)
                | (ubRemoteMonitorVisible ? 0x08 : 0)
                | (ubRemoteKillVisible ? 0x10 : 0)
                | (ubRemoteActivateVisible ? 0x20 : 0)
                | (ubBoardModeVisible ? 0x40 : 0)
                | (ubGPSRemoteSwitch ? 0x80 : 0));
        }

        /// <summary>
        /// Bits 6 and 7 differ from toModel: 0x40 is the GPS remote switch rather than board mode,
        /// and 0x80 is the GPS remote query. ubBoardModeVisible is left untouched. For example,
        /// 0xC0 sets both GPS items here, but board mode and the GPS remote switch under toModel.
        /// </summary>
        public MenuPart14 toModelV2(byte value)
        {
            ubControlServiceVisible = (value & 0x01) != 0;
            ubDeviceCheckVisible = (value & 0x02) != 0;
            ubCallAlertVisible = (value & 0x04) != 0;
            ubRemoteMonitorVisible = (value & 0x08) != 0;
            ubRemoteKillVisible = (value & 0x10) != 0;
            ubRemoteActivateVisible = (value & 0x20) != 0;
            ubGPSRemoteSwitch = (value & 0x40) != 0;
            ubGPSRemoteQuery = (value & 0x80) != 0;
            return this;
        }

        /// <summary>
        /// A byte must be written and read with the same form. Writing with toByte and reading with
        /// toModelV2 turns board mode into the GPS remote switch.
        /// </summary>
        public byte toByteV2()
        {
            return (byte)((ubControlServiceVisible ? 0x01 : 0)
                | (ubDeviceCheckVisible ? 0x02 : 0)
                | (ubCallAlertVisible ? 0x04 : 0)
                | (ubRemoteMonitorVisible ? 0x08 : 0)
                | (ubRemoteKillVisible ? 0x10 : 0)
                | (ubRemoteActivateVisible ? 0x20 : 0)
                | (ubGPSRemoteSwitch ? 0x40 : 0)
                | (ubGPSRemoteQuery ? 0x80 : 0));
        }
    }

    /// <summary>
    /// SMS menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart15
    {
        public bool ubSmsVisible;
        public bool ubNewSmsVisible;
        public bool ubPresetSmsVisible;
        public bool ubInboxSmsVisible;
        public bool ubOutboxSmsVisible;
        public bool ubDraftsSmsVisible;
        public bool ubSysInfVisible;

        /// <summary>
        /// Bit 7 is ignored, and toByte writes it as 0.
        /// </summary>
        public MenuPart15 toModel(byte value)
        {
            ubSmsVisible = (value & 0x01) != 0;
            ubNewSmsVisible = (value & 0x02) != 0;
            ubPresetSmsVisible = (value & 0x04) != 0;
            ubInboxSmsVisible = (value & 0x08) != 0;
            ubOutboxSmsVisible = (value & 0x10) != 0;
            ubDraftsSmsVisible = (value & 0x20) != 0;
            ubSysInfVisible = (value & 0x40) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubSmsVisible ? 0x01 : 0)
                | (ubNewSmsVisible ? 0x02 : 0)
                | (ubPresetSmsVisible ? 0x04 : 0)
                | (ubInboxSmsVisible ? 0x08 : 0)
                | (ubOutboxSmsVisible ? 0x10 : 0)
                | (ubDraftsSmsVisible ? 0x20 : 0)
                | (ubSysInfVisible ? 0x40 : 0));
        }
    }

    /// <summary>
    /// Call log menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart16
    {
        public bool ubCallLogVisible;
        public bool ubCallLogOutgoingVisible;
        public bool ubCallLogAnsweredVisible;
        public bool ubCallLogMissedVisible;

        /// <summary>
        /// Bits 4-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart16 toModel(byte value)
        {
            ubCallLogVisible = (value & 0x01) != 0;
            ubCallLogOutgoingVisible = (value & 0x02) != 0;
            ubCallLogAnsweredVisible = (value & 0x04) != 0;
            ubCallLogMissedVisible = (value & 0x08) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubCallLogVisible ? 0x01 : 0)
                | (ubCallLogOutgoingVisible ? 0x02 : 0)
                | (ubCallLogAnsweredVisible ? 0x04 : 0)
                | (ubCallLogMissedVisible ? 0x08 : 0));
        }
    }

    /// <summary>
    /// 2-tone menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart17
    {
        public bool ub2ToneContactListVisible;

        /// <summary>
        /// Only bit 0 is read, and toByte gives 0 or 1.
        /// </summary>
        public MenuPart17 toModel(byte value)
        {
            ub2ToneContactListVisible = (value & 0x01) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(ub2ToneContactListVisible ? 0x01 : 0);
        }
    }

    /// <summary>
    /// 5-tone menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart18
    {
        public bool ub5ToneContactListVisible;
        public bool ub5ToneCallVisible;
        public bool ub5ToneRemoteStunVisible;
        public bool ub5ToneRemoteKillVisible;
        public bool ub5ToneActivateVisible;
        public bool ub5ToneMonitorVisible;
        public bool ub5ToneCallAlertVisible;

        /// <summary>
        /// Bit 7 is ignored, and toByte writes it as 0. For example, 0xFF reads as all seven items
        /// and is written back as 0x7F.
        /// </summary>
        public MenuPart18 toModel(byte value)
        {
            ub5ToneContactListVisible = (value & 0x01) != 0;
            ub5ToneCallVisible = (value & 0x02) != 0;
            ub5ToneRemoteStunVisible = (value & 0x04) != 0;
            ub5ToneRemoteKillVisible = (value & 0x08) != 0;
            ub5ToneActivateVisible = (value & 0x10) != 0;
            ub5ToneMonitorVisible = (value & 0x20) != 0;
            ub5ToneCallAlertVisible = (value & 0x40) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ub5ToneContactListVisible ? 0x01 : 0)
                | (ub5ToneCallVisible ? 0x02 : 0)
                | (ub5ToneRemoteStunVisible ? 0x04 : 0)
                | (ub5ToneRemoteKillVisible ? 0x08 : 0)
                | (ub5ToneActivateVisible ? 0x10 : 0)
                | (ub5ToneMonitorVisible ? 0x20 : 0)
                | (ub5ToneCallAlertVisible ? 0x40 : 0));
        }
    }

    /// <summary>
    /// Encryption menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart19
    {
        public bool ubEncryptSwitchVisible;
        public bool ubEncryptNewVisible;
        public bool ubEncryptKeyListVisible;

        /// <summary>
        /// Bits 3-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart19 toModel(byte value)
        {
            ubEncryptSwitchVisible = (value & 0x01) != 0;
            ubEncryptNewVisible = (value & 0x02) != 0;
            ubEncryptKeyListVisible = (value & 0x04) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubEncryptSwitchVisible ? 0x01 : 0)
                | (ubEncryptNewVisible ? 0x02 : 0)
                | (ubEncryptKeyListVisible ? 0x04 : 0));
        }
    }

    /// <summary>
    /// Phone book menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart20
    {
        public bool ubPhoneBookVisible;
        public bool ubAllPhoneContactVisible;
        public bool ubCheckContactVisible;
        public bool ubEditContactVisible;
        public bool ubNewContactVisible;
        public bool ubDeletContactVisible;
        public bool ubCallNumVisible;

        /// <summary>
        /// Bit 7 is ignored, and toByte writes it as 0.
        /// </summary>
        public MenuPart20 toModel(byte value)
        {
            ubPhoneBookVisible = (value & 0x01) != 0;
            ubAllPhoneContactVisible = (value & 0x02) != 0;
            ubCheckContactVisible = (value & 0x04) != 0;
            ubEditContactVisible = (value & 0x08) != 0;
            ubNewContactVisible = (value & 0x10) != 0;
            ubDeletContactVisible = (value & 0x20) != 0;
            ubCallNumVisible = (value & 0x40) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubPhoneBookVisible ? 0x01 : 0)
                | (ubAllPhoneContactVisible ? 0x02 : 0)
                | (ubCheckContactVisible ? 0x04 : 0)
                | (ubEditContactVisible ? 0x08 : 0)
                | (ubNewContactVisible ? 0x10 : 0)
                | (ubDeletContactVisible ? 0x20 : 0)
                | (ubCallNumVisible ? 0x40 : 0));
        }
    }

    /// <summary>
    /// Bluetooth menu items. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart21
    {
        public bool ubBluetoothVisible;
        public bool ubBluetoothModeVisible;
        public bool ubBluetoothConnectVisible;

        /// <summary>
        /// Bits 3-7 are ignored, and toByte writes them as 0.
        /// </summary>
        public MenuPart21 toModel(byte value)
        {
            ubBluetoothVisible = (value & 0x01) != 0;
            ubBluetoothModeVisible = (value & 0x02) != 0;
            ubBluetoothConnectVisible = (value & 0x04) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubBluetoothVisible ? 0x01 : 0)
                | (ubBluetoothModeVisible ? 0x02 : 0)
                | (ubBluetoothConnectVisible ? 0x04 : 0));
        }
    }

    /// <summary>
    /// Bluetooth microphone menu items of the cluster menu. One bit a flag, from bit 0 in field order.
    /// </summary>
    public struct MenuPart25
    {
        public bool ubBluetoothMICVisible;
        public bool ubBluetoothMIC_DVisible;
        public bool ubBluetoothMIC_AVisible;
        public bool ubBluetoothMIC_D_SPKVisible;
        public bool ubBluetoothMIC_A_SPKVisible;

        /// <summary>
        /// Bits 5-7 are ignored, and toByte writes them as 0. For example, 0x23 reads as the
        /// microphone and MIC_D items and is written back as 0x03.
        /// </summary>
        public MenuPart25 toModel(byte value)
        {
            ubBluetoothMICVisible = (value & 0x01) != 0;
            ubBluetoothMIC_DVisible = (value & 0x02) != 0;
            ubBluetoothMIC_AVisible = (value & 0x04) != 0;
            ubBluetoothMIC_D_SPKVisible = (value & 0x08) != 0;
            ubBluetoothMIC_A_SPKVisible = (value & 0x10) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubBluetoothMICVisible ? 0x01 : 0)
                | (ubBluetoothMIC_DVisible ? 0x02 : 0)
                | (ubBluetoothMIC_AVisible ? 0x04 : 0)
                | (ubBluetoothMIC_D_SPKVisible ? 0x08 : 0)
                | (ubBluetoothMIC_A_SPKVisible ? 0x10 : 0));
        }
    }
}

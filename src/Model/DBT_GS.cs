namespace DM037_V2.Model
{
    /// <summary>
    /// General settings of the radio (CPS_DB_ID_GS). The layouts differ by model: the plain one
    /// (68 bytes, or 80 with the clock), the cluster one (76 bytes) and the helmet one (20 bytes);
    /// ModelParser and RadioConfigSerializer read and write them field by field.
    /// </summary>
    public struct DBT_GS
    {
        public byte[] strDeviceName;
        public byte[] ucPowerOnPwd;
        public byte ucPowerOnPwdErrCntThr;
        public byte ucPowerOnMode;
        public GSPart1 GsPart1;
        public byte ucPowerSaveDelayTime;
        public byte ueLanguageType;
        public byte ucVoxLevel;
        public ushort usVoxDelayTime;
        public ushort usLowBatteryTime;
        public byte ucPresetZone1;
        public byte ucReserve2;
        public ushort ucPresetChannel1;
        public byte ucPresetZone2;
        public byte ucReserve3;
        public ushort ucPresetChannel2;
        public byte ucPresetZone3;
        public byte ucReserve4;
        public ushort ucPresetChannel3;
        public byte ucPresetZone4;
        public byte ucReserve5;
        public ushort ucPresetChannel4;
        public GSPart2 GsPart2;
        public byte ucReserve6;
        public byte usMenuTime;
        public ushort usPressTime;
        public ushort usAlarmPressOutTime;
        public ushort usDefKeyInput;
        public ushort ucTimeYear;
        public byte ucTimeMonth;
        public byte ucTimeDate;
        public byte ucTimeClock;
        public byte ucTimeMinute;
        public byte ucTimeSecond;
        public byte ucGMTStandard;
        public byte ucClockDiffenrence;
        public byte ucMinuteDiffenrence;
        public byte ucTimeZoneID;
    }

    /// <summary>
    /// First flags byte of the general settings: the channel display mode in bits 0-1, close menu
    /// in bit 2, the power save mode in bits 3-4, the power-on picture in bit 5 and erase allowed
    /// in bit 6. The cluster and helmet records carry the same byte.
    /// </summary>
    public struct GSPart1
    {
        public byte ubShowChFre;
        public bool ubCloseMenuFunc;
        public byte ucPowerSaveMode;
        public bool ubPowerOnUiEnable;
        public bool ubAllowEraseData;

        public GSPart1 toModel(byte value)
        {
            ubShowChFre = (byte)(value & 0x03);
            ubCloseMenuFunc = (value & 0x04) != 0;
            ucPowerSaveMode = (byte)((value >> 3) & 0x03);
            ubPowerOnUiEnable = (value & 0x20) != 0;
            ubAllowEraseData = (value & 0x40) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubShowChFre & 0x03)
                | (ubCloseMenuFunc ? 0x04 : 0)
                | ((ucPowerSaveMode & 0x03) << 3)
                | (ubPowerOnUiEnable ? 0x20 : 0)
                | (ubAllowEraseData ? 0x40 : 0));
        }

        public GSPart1 toModelCluster(byte value)
        {
            return toModel(value);
        }

        public byte toByteCluster()
        {
            return toByte();
        }

        public GSPart1 toModelClusterNS(byte value)
        {
            return toModel(value);
        }

        public byte toByteClusterNS()
        {
            return toByte();
        }
    }

    /// <summary>
    /// Second flags byte of the general settings: the caller display mode in bits 0-1, show
    /// unknown numbers in bit 2 and the protocol type in bit 3.
    /// </summary>
    public struct GSPart2
    {
        public byte ucCallShowMode;
        public bool ucShowStrangeNum;
        public bool ucProtocolType;

        public GSPart2 toModel(byte value)
        {
            ucCallShowMode = (byte)(value & 0x03);
            ucShowStrangeNum = (value & 0x04) != 0;
            ucProtocolType = (value & 0x08) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ucCallShowMode & 0x03)
                | (ucShowStrangeNum ? 0x04 : 0)
                | (ucProtocolType ? 0x08 : 0));
        }
    }
}

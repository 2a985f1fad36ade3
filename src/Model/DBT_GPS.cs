namespace DM037_V2.Model
{
    /// <summary>
    /// GPS settings of the radio (CPS_DB_ID_GPS): 45 bytes in the basic layout, 48 in the
    /// extended one (mode and baud share the first byte, navigation and format follow the centre
    /// id) and 8 in the short one.
    /// </summary>
    public struct DBT_GPS
    {
        public byte ucGpsMode;
        public byte ucGpsBaud;
        public byte ucNavigation;
        public byte ucTimeZoneId;
        public byte ucTimeZoneSet;
        public byte ucSpeedUnit;
        public byte ucGpsUpdateDuration;
        public GPSPart1 gpsPart1;
        public byte ucPttCnt;
        public byte ucLinkCnt;
        public ushort ucDistanceGap;
        public byte ucDayGap;
        public byte ucHourGap;
        public byte ucMinGap;
        public byte ucSecondGap;
        public byte[] ucnCheckCmd;
        public byte ubDataCondense;
        public uint ulCtlCenterId;
        public byte ucInfoFormat;
    }

    /// <summary>
    /// GPS report triggers, one bit each from bit 0 in field order.
    /// </summary>
    public struct GPSPart1
    {
        public bool bButtonEnable;
        public bool bPowerOnEnable;
        public bool bPowerOffEnable;
        public bool bTimeEnable;
        public bool bDistanceEnable;
        public bool bPowerPwdErrEnable;
        public bool bRemoteMonitor;
        public bool bDeviceKill;

        public GPSPart1 toModel(byte value)
        {
            bButtonEnable = (value & 0x01) != 0;
            bPowerOnEnable = (value & 0x02) != 0;
            bPowerOffEnable = (value & 0x04) != 0;
            bTimeEnable = (value & 0x08) != 0;
            bDistanceEnable = (value & 0x10) != 0;
            bPowerPwdErrEnable = (value & 0x20) != 0;
            bRemoteMonitor = (value & 0x40) != 0;
            bDeviceKill = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((bButtonEnable ? 0x01 : 0)
                | (bPowerOnEnable ? 0x02 : 0)
                | (bPowerOffEnable ? 0x04 : 0)
                | (bTimeEnable ? 0x08 : 0)
                | (bDistanceEnable ? 0x10 : 0)
                | (bPowerPwdErrEnable ? 0x20 : 0)
                | (bRemoteMonitor ? 0x40 : 0)
                | (bDeviceKill ? 0x80 : 0));
        }
    }
}

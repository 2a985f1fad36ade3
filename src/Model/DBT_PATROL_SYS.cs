namespace DM037_V2.Model
{
    /// <summary>
    /// Patrol system settings of the radio (72 bytes): timeouts, alarm, tracking, the RFID flags
    /// and six 8-byte data channels.
    /// </summary>
    public class DBT_PATROL_SYS
    {
        public uint ucResTimeout;
        public byte ucClockDifference;
        public byte ucMinuteDifference;
        public byte ucTimeZoneID;
        public byte ucGMTStandard;
        public byte ucAlarm;
        public byte ucAlarmType;
        public ushort ucCallContact;
        public byte ucSendTimes;
        public byte ucAutoStartMonitor;
        public byte ucAutoStartTrackingTime;
        public byte ucTrackingMonitor;
        public ushort ucTrackingInterval;
        public ushort ucMinDistance;
        public PartrolPart1 PartrolPart1;
        public byte ucChannel;
        public ulong ucDataChannel0;
        public ulong ucDataChannel1;
        public ulong ucDataChannel2;
        public ulong ucDataChannel3;
        public ulong ucDataChannel4;
        public ulong ucDataChannel5;
    }

    /// <summary>
    /// Active RFID flags: enable in bit 0, mode in bit 1, the power level in bits 2-3 and answer in
    /// bit 4.
    /// </summary>
    public struct PartrolPart1
    {
        public bool ubActiveRFIDEnable;
        public bool ubActiveRFIDMode;
        public byte ucPower;
        public bool ubAnswer;

        public PartrolPart1 toModel(byte value)
        {
            ubActiveRFIDEnable = (value & 0x01) != 0;
            ubActiveRFIDMode = (value & 0x02) != 0;
            ucPower = (byte)((value >> 2) & 0x03);
            ubAnswer = (value & 0x10) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubActiveRFIDEnable ? 0x01 : 0)
                | (ubActiveRFIDMode ? 0x02 : 0)
                | ((ucPower & 0x03) << 2)
                | (ubAnswer ? 0x10 : 0));
        }
    }
}

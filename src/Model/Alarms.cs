namespace DM037_V2.Model
{
    /// <summary>
    /// A digital emergency alarm (CPS_DB_ID_DAL, 52 bytes).
    /// </summary>
    public struct DBT_DALARM
    {
        public byte ucDAlarmId;
        public byte ucAlarmType;
        public byte ucAlarmMode;
        public byte ucAutoCallEnable;
        public byte ucAlarmCallCount;
        public byte ucHotRecvDuration;
        public byte ucHotMicDuration;
        public byte ucImpoliteTryNum;
        public byte ucPoliteTryNum;
        public byte ucLocalBeep;
        /// <summary>
        /// The three arrays are null in a default value and their lengths are not fixed here. The
        /// 52-byte size holds only when whatever fills them gives each array its matching length.
        /// </summary>
        public byte[] ucReserve;
        public ushort usRevertChId;
        public byte[] strName;
        public byte bPriorityAlarmCall;
        public byte[] ucReserve1;
    }

    /// <summary>
    /// An analog emergency alarm (CPS_DB_ID_AAL, 56 bytes).
    /// </summary>
    public struct DBT_AALARM
    {
        public byte ucAAlarmId;
        public byte ucAlarmType;
        public byte ucAlarmMode;
        public byte ucAutoCallEnable;
        public byte ucAlarmCallCount;
        public byte ucHotRecvDuration;
        public byte ucHotMicDuration;
        public byte ucImpoliteTryNum;
        public byte ucPoliteTryNum;
        /// <summary>
        /// As in DBT_DALARM, this array and strName are null by default and take their lengths from
        /// whatever fills them.
        /// </summary>
        public byte[] ucReversed;
        public ushort usRevertChId;
        public byte[] strName;
        public byte ucAlarmSignalType;
        public byte ucAlarmTelegram;
        public byte ucAlarmDuration;
        public byte ucAlarmCount;
        public byte ucLocalAlarmEnable;
        public byte ucAlarmSqMode;
        public byte ucBgToneEnable;
        public byte ucReserve1;
    }
}

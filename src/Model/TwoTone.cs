namespace DM037_V2.Model
{
    /// <summary>
    /// A 2-tone system (CPS_DB_ID_TTS, 72 bytes): tone timings, the name, the four tone
    /// frequencies and the decode, call type and reply tables.
    /// </summary>
    public class DBT_2TONE_SYS
    {
        public byte ucParaId;
        public byte ucReversed1;
        public ushort ucPreCarrierDuration;
        public ushort ucFirstToneHoldTime;
        public ushort ucSecondToneHoldTime;
        public ushort ucLongToneHoldTime;
        public ushort ucSpaceToneInterval;
        public byte[] strName;
        public ushort ucPoliteWaitTime;
        public byte ucIdleAckEnable;
        public byte ucReversed2;
        public ushort usToneAFre;
        public ushort usToneBFre;
        public ushort usToneCFre;
        public ushort usToneDFre;
        public byte[] ulDecodeType;
        public byte[] ulCallType;
        public byte[] ulReply;
        public byte[] ucReversed3;
    }

    /// <summary>
    /// A 2-tone contact (CPS_DB_ID_TTCL, 44 bytes): ids, transit type, system, the two tone
    /// frequencies and the name.
    /// </summary>
    public class DBT_2TONE_CONTACT
    {
        public byte ucParaId;
        public byte ucSortId;
        public byte ucTransitType;
        public byte uc2ToneSysId;
        public ushort usFirstToneFre;
        public ushort usSecondToneFre;
        public byte[] strName;
        public byte[] ucReversed;
    }

    /// <summary>
    /// A 2-tone signalling set (CPS_DB_ID_TTF, 16 bytes): five signalling types and the five
    /// contacts they call.
    /// </summary>
    public class DBT_2TONE_PROPERTY
    {
        public byte ucParaId;
        public byte[] ucReversed1;
        public byte[] ucSignalingType;
        public byte[] ucCallList;
        public byte[] ucReversed2;
    }
}

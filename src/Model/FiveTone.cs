namespace DM037_V2.Model
{
    /// <summary>
    /// A 5-tone code sequence (CPS_DB_ID_FTCS, 16 bytes): pre-carrier and first tone times and
    /// the 8-byte ASCII code sequence.
    /// </summary>
    public class DBT_5TONE_CODE_SEQ
    {
        public byte ucParaId;
        public byte ucReversed1;
        public ushort usPreCarrierDuration;
        public ushort usFirstToneExt;
        public byte[] ucCodeSeq;
        public byte[] ucReversed2;
    }

    /// <summary>
    /// The 5-tone signalling timings (CPS_DB_ID_FTSS, 8 bytes).
    /// </summary>
    public class DBT_5TONE_SIGNAL_CONFIG
    {
        public ushort ucSeqOverTime;
        public byte ucWaitAckTime;
        public byte ucRetryCount;
        public ushort ucCarrierDetectTime;
        public byte[] ucReversed;
    }

    /// <summary>
    /// A 5-tone code telegram (CPS_DB_ID_FTCM, 12 bytes): system, three sequences, carrier hold
    /// time, acknowledge and retry switches.
    /// </summary>
    public class DBT_5TONE_CODE_TELEGRAM
    {
        public byte ucParaId;
        public byte uc5toneSysId;
        public byte ucFirstSeq;
        public byte ucSecondSeq;
        public byte ucThirdSeq;
        public byte ucReserve1;
        public ushort usCarrierHoldTime;
        public byte ucAckExpectedEnable;
        public byte ucRetryEnable;
        public byte[] ucReserve2;
    }

    /// <summary>
    /// A 5-tone decode definition (CPS_DB_ID_FTDD, 44 bytes): decode type, auto acknowledge, and
    /// three decode sequences of 12 bytes each.
    /// </summary>
    public class DBT_5TONE_DECODE_DEF
    {
        public byte ucParaId;
        public byte ucDecodeType;
        public byte ucAutoAckId;
        public byte ucAutoResetEnable;
        public byte ucCallAckEnable;
        public byte[] ucReversed0;
        public byte ucSeqOneType;
        public byte ucGroupSeqOne;
        public byte[] ucDecodeSeqOne;
        public byte[] ucReversed1;
        public byte ucSeqTwoType;
        public byte ucGroupSeqTwo;
        public byte[] ucDecodeSeqTwo;
        public byte[] ucReversed2;
        public byte ucSeqThreeType;
        public byte ucGroupSeqThree;
        public byte[] ucDecodeSeqThree;
        public byte[] ucReversed3;
    }

    /// <summary>
    /// A 5-tone auto acknowledge (CPS_DB_ID_FTAA, 8 bytes).
    /// </summary>
    public class DBT_5TONE_AUTO_ACK
    {
        public byte ucParaId;
        public byte ucAckTelegramId;
        public ushort usAckDelayTime;
        public byte ucChannelIdleEnable;
        public byte[] ucReserve;
    }

    /// <summary>
    /// A 5-tone system (CPS_DB_ID_FTS, 40 bytes): tone type, repeat and group codes, tone timing
    /// and the 16-entry tone frequency table.
    /// </summary>
    public class DBT_5TONE_SYS
    {
        public byte ucParaId;
        public byte ucNormalType;
        public byte ucRepeatCode;
        public byte ucGroupCallCode;
        public ushort usSingleToneInterval;
        public byte ucSingleToneDuration;
        public byte ucReversed;
        public ushort[] usNormalFreCodeTable;
    }

    /// <summary>
    /// A 5-tone contact (CPS_DB_ID_FTCL, 44 bytes): ids, the 8-byte ASCII address code and the
    /// name.
    /// </summary>
    public class DBT_5TONE_CONTACT
    {
        public byte ucParaId;
        public byte ucSortId;
        public byte[] ucnAddrCode;
        public byte[] strName;
    }

    /// <summary>
    /// A 5-tone signalling set (CPS_DB_ID_FTF, 24 bytes): online code mode and telegrams, five
    /// signal types, five call list entries, five service types and the decode definition.
    /// </summary>
    public class DBT_5TONE_PROPERTY
    {
        public byte ucParaId;
        public byte ucOnlineCodeMode;
        public byte ucOnlineCodeTelegram;
        public byte ucOfflineCodeTelegram;
        public byte[] ucSignalType;
        public byte[] ucCallList;
        public byte[] ucServiceType;
        public byte ucReversed1;
        public byte[] usDecodeDefinition;
        public byte[] ucReversed2;
    }
}

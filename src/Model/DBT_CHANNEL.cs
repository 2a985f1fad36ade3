namespace DM037_V2.Model
{
    /// <summary>
    /// A channel (CPS_DB_ID_CHL, 96 or 100 bytes): the common settings, then a digital block of 12
    /// or 16 bytes and an analog block of 28 bytes. ucChType 0 is a digital channel, 1 an analog
    /// one.
    /// </summary>
    public struct DBT_CHANNEL
    {
        public ushort usChId;
        public byte ucChType;
        public byte ucAnalogCallHangTime;
        public uint ulRxFre;
        public uint ulTxFre;
        /// <summary>
        /// Signed, unlike the two frequency fields, so it can hold a negative value.
        /// </summary>
        public int uloffSet;
        public byte ucIsScanOrRoam;
        public byte ucScanOrRoamId;
        public string strChName;
        /// <summary>
        /// Packed into a single byte with ChannelPart1.toByte and read back with toModel.
        /// </summary>
        public ChannelPart1 channelPart1;
        public byte ucAlarmId;
        public byte ueTxPowerLevel;
        public byte ueChAcess;
        public ushort usTotTime;
        public byte ucTotRekeyDelayTime;
        public byte ucDefTxChType;
        /// <summary>
        /// Both blocks are held whatever ucChType is, and ucChType says which one applies.
        /// </summary>
        public DBT_CHANNEL_DIGITAL tDigital;
        public DBT_CHANNEL_ANALOG tAnalog;
    }

    /// <summary>
    /// The analog block of a channel (28 bytes): signalling, squelch, sub-tones and tone options.
    /// </summary>
    public struct DBT_CHANNEL_ANALOG
    {
        public byte ucSignalType;
        public byte ucPropertyList;
        public byte ucChannelBand;
        /// <summary>
        /// Packed into a single byte with AnalogPart1.toByte.
        /// </summary>
        public AnalogPart1 analogPart1;
        public ushort usScrambleFre;
        public byte ucSqLevel;
        public byte ucAutoResetTime;
        public byte ucCallRespondTime;
        public byte ucRecvSubtoneType;
        public byte ucSendSubtoneType;
        public byte ucRecvSignalSys;
        /// <summary>
        /// These four codes are ushort, two bytes each.
        /// </summary>
        public ushort ucRecvAnalogSubtoneCode;
        public ushort ucRecvDigtalSubtoneCode;
        public ushort ucSendAnalogSubtoneCode;
        public ushort ucSendDigtalSubtoneCode;
        public byte ucSqRecvMode;
        public byte ucSqMonitorMode;
        public byte ucSqSwitch;
        public byte ucAutoResetMode;
        public byte ueEndToneType;
        public byte uePlosiveType;
        public byte ueAnalogAllowMode;
    }

    /// <summary>
    /// The digital block of a channel (12 or 16 bytes). Its flags are packed into bytes by
    /// ModelParser and RadioConfigSerializer, differently for each channel layout.
    /// </summary>
    public struct DBT_CHANNEL_DIGITAL
    {
        public ushort usDefContactId;
        public byte ucCcId;
        public byte ucSelectSlot;
        public byte ucDefaultSlot;
        public byte ucCallTransAccess;
        public ushort ucRxGroupListId;
        public bool ubTdmaModeEnable;
        public bool ucDataConfirm;
        public byte ueChslotCalibrator;
        public bool ucPriorIntEnable;
        public bool ucAutoRoam;
        public bool ucIpSiteConnect;
        public bool ucPrivateCallConfirm;
        public bool ubEncrypt;
        public byte ueEncryptType;
        public bool ueWorkMode;
        public bool ueVirtualCluster;
        public byte ucEncryptKeyId;
        public byte ueCallPriority;
        public ushort ueSite;
        public bool ucPriorIntEncode;
        public bool ucPriorIntDecode;
        public bool ucReliablePriorInt;
        public bool ubSingleFreqReapter;
        public bool ubGroupNetVisible;
        public bool ubVoiceFrameCheck;
        public bool ubDispPos;
        public bool ubDecryptMultiKey;
        public bool ubEncryptRandomKey;
        public byte ueChCompatibleMode;
        public byte ueMaxHop;
    }

    /// <summary>
    /// Channel flags, one bit each from bit 0 in field order.
    /// </summary>
    public struct ChannelPart1
    {
        public bool ubAutoScan;
        public bool ubRcvOnly;
        public bool ubEnableTalkAround;
        public bool ubEmergencyAlarmInd;
        public bool ubEmergencyAlarmAck;
        public bool ubEmergencyCallInd;
        public bool ubNetWorking;
        public bool ubLocalCall;

        /// <summary>
        /// Sets all eight fields, so nothing from earlier state survives and any byte round-trips
        /// unchanged. For example, 0x05 sets ubAutoScan and ubEnableTalkAround, and toByte gives
        /// 0x05 back. The method updates this instance and returns a copy. Called on a readonly
        /// field or a property value, only that copy changes.
        /// </summary>
        public ChannelPart1 toModel(byte value)
        {
            ubAutoScan = (value & 0x01) != 0;
            ubRcvOnly = (value & 0x02) != 0;
            ubEnableTalkAround = (value & 0x04) != 0;
            ubEmergencyAlarmInd = (value & 0x08) != 0;
            ubEmergencyAlarmAck = (value & 0x10) != 0;
            ubEmergencyCallInd = (value & 0x20) != 0;
            ubNetWorking = (value & 0x40) != 0;
            ubLocalCall = (value & 0x80) != 0;
            return this;
        }

        /// <summary>
        /// All flags off gives 0 and all on gives 0xFF.
        /// </summary>
        public byte toByte()
        {
            return (byte)((ubAutoScan ? 0x01 : 0)
                | (ubRcvOnly ? 0x02 : 0)
                | (ubEnableTalkAround ? 0x04 : 0)
                | (ubEmergencyAlarmInd ? 0x08 : 0)
                | (ubEmergencyAlarmAck ? 0x10 : 0)
                | (ubEmergencyCallInd ? 0x20 : 0)
                | (ubNetWorking ? 0x40 : 0)
                | (ubLocalCall ? 0x80 : 0));
        }
    }

    /// <summary>
    /// Analog channel flags, one bit each from bit 0 in field order.
    /// </summary>
    public struct AnalogPart1
    {
        public bool ubSendRightInvalid;
        public bool ubWeightFlag;
        public bool ubCompandEnable;
        public bool ubScrambleEnable;
        public bool ubEndtoneEliminate;

        /// <summary>
        /// Bits 5-7 are ignored here and toByte writes them as 0. For example, 0xE3 reads as
        /// ubSendRightInvalid and ubWeightFlag and is written back as 0x03.
        /// </summary>
        public AnalogPart1 toModel(byte value)
        {
            ubSendRightInvalid = (value & 0x01) != 0;
            ubWeightFlag = (value & 0x02) != 0;
            ubCompandEnable = (value & 0x04) != 0;
            ubScrambleEnable = (value & 0x08) != 0;
            ubEndtoneEliminate = (value & 0x10) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubSendRightInvalid ? 0x01 : 0)
                | (ubWeightFlag ? 0x02 : 0)
                | (ubCompandEnable ? 0x04 : 0)
                | (ubScrambleEnable ? 0x08 : 0)
                | (ubEndtoneEliminate ? 0x10 : 0));
        }
    }
}

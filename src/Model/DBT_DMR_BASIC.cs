namespace DM037_V2.Model
{
    /// <summary>
    /// DMR basic settings of the radio (CPS_DB_ID_DB, 40 bytes): radio and repeater ids, hang
    /// times, priorities, call mode, group queue and the authentication key.
    /// </summary>
    public class DBT_DMR_BASIC
    {
        public uint ulRadioId;
        public uint ulRepeatorId;
        public ushort usTxPreambleDuration;
        public ushort usTAGroupCallHangTime;
        public ushort usTAPrivateCallHangTime;
        public byte ucRemoteMonitorDuration;
        public DMR_BASICPart1 DMR_BASICPart1;
        public byte ucCallPriorLevel;
        public byte ucCallMode;
        public byte ucGroupQueue;
        public DMR_BASICPart3 DMR_BASICPart3;
        public DMR_BASICPart2 DMR_BASICPart2;
        public byte[] ucAuthenticationKey;
    }

    /// <summary>
    /// Refuse stranger calls in bit 0, talk-around in bit 1, the voice encryption type in bits
    /// 2-3, then SMS, remote kill and all-call priority in bits 4-6.
    /// </summary>
    public struct DMR_BASICPart1
    {
        public bool ubRefuseStraneCall;
        public bool ubTalkAroundMode;
        public byte ucVoiceEncryptType;
        public bool ubSmsPrior;
        public bool ubRemoteKillPrior;
        public bool ubAllCallPrior;

        public DMR_BASICPart1 toModel(byte value)
        {
            ubRefuseStraneCall = (value & 0x01) != 0;
            ubTalkAroundMode = (value & 0x02) != 0;
            ucVoiceEncryptType = (byte)((value >> 2) & 0x03);
            ubSmsPrior = (value & 0x10) != 0;
            ubRemoteKillPrior = (value & 0x20) != 0;
            ubAllCallPrior = (value & 0x40) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubRefuseStraneCall ? 0x01 : 0)
                | (ubTalkAroundMode ? 0x02 : 0)
                | ((ucVoiceEncryptType & 0x03) << 2)
                | (ubSmsPrior ? 0x10 : 0)
                | (ubRemoteKillPrior ? 0x20 : 0)
                | (ubAllCallPrior ? 0x40 : 0));
        }
    }

    /// <summary>
    /// Decode and authentication switches, one bit each from bit 0 in field order.
    /// </summary>
    public struct DMR_BASICPart2
    {
        public bool ubCallAlertDecode;
        public bool ubDeviceCheckDecode;
        public bool ubEmgRemoteMonitorDecode;
        public bool ubRemoteCtlAuthentication;
        public bool ubRemoteCtlDecode;
        public bool ubRemoteMonitorAuthentication;
        public bool ubRemoteMonitorDecode;

        public DMR_BASICPart2 toModel(byte value)
        {
            ubCallAlertDecode = (value & 0x01) != 0;
            ubDeviceCheckDecode = (value & 0x02) != 0;
            ubEmgRemoteMonitorDecode = (value & 0x04) != 0;
            ubRemoteCtlAuthentication = (value & 0x08) != 0;
            ubRemoteCtlDecode = (value & 0x10) != 0;
            ubRemoteMonitorAuthentication = (value & 0x20) != 0;
            ubRemoteMonitorDecode = (value & 0x40) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubCallAlertDecode ? 0x01 : 0)
                | (ubDeviceCheckDecode ? 0x02 : 0)
                | (ubEmgRemoteMonitorDecode ? 0x04 : 0)
                | (ubRemoteCtlAuthentication ? 0x08 : 0)
                | (ubRemoteCtlDecode ? 0x10 : 0)
                | (ubRemoteMonitorAuthentication ? 0x20 : 0)
                | (ubRemoteMonitorDecode ? 0x40 : 0));
        }
    }

    /// <summary>
    /// DMR call match in bit 0.
    /// </summary>
    public struct DMR_BASICPart3
    {
        public bool ubDMRCallMatch;

        public DMR_BASICPart3 toModel(byte value)
        {
            ubDMRCallMatch = (value & 0x01) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(ubDMRCallMatch ? 0x01 : 0);
        }
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// Call services of the cluster general settings (CS_DBT_GS.Part1), one bit a flag from bit 0
    /// in field order.
    /// </summary>
    public struct CS_GSPart1
    {
        public bool ucWhileCall;
        public bool ucAreaCall;
        public bool ucBaseAllCall;
        public bool ucLocalAllCall;
        public bool ucOwnershipAllCall;
        public bool ucCustomizeAllCall;
        public bool ucBrouadCall;
        public bool ucUrgentCall;

        public CS_GSPart1 toModel(byte value)
        {
            ucWhileCall = (value & 0x01) != 0;
            ucAreaCall = (value & 0x02) != 0;
            ucBaseAllCall = (value & 0x04) != 0;
            ucLocalAllCall = (value & 0x08) != 0;
            ucOwnershipAllCall = (value & 0x10) != 0;
            ucCustomizeAllCall = (value & 0x20) != 0;
            ucBrouadCall = (value & 0x40) != 0;
            ucUrgentCall = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ucWhileCall ? 0x01 : 0)
                | (ucAreaCall ? 0x02 : 0)
                | (ucBaseAllCall ? 0x04 : 0)
                | (ucLocalAllCall ? 0x08 : 0)
                | (ucOwnershipAllCall ? 0x10 : 0)
                | (ucCustomizeAllCall ? 0x20 : 0)
                | (ucBrouadCall ? 0x40 : 0)
                | (ucUrgentCall ? 0x80 : 0));
        }
    }

    /// <summary>
    /// Call permissions of the cluster general settings (CS_DBT_GS.Part2), one bit a flag from
    /// bit 0 in field order.
    /// </summary>
    public struct CS_GSPart2
    {
        public bool ucPriorityCall;
        public bool ucPreempted;
        public bool ucPSTN;
        public bool ucPABX;
        public bool ucAlarmAllow;
        public bool ucKillAllow;
        public bool ucActiveAllow;
        public bool ucInclusiveCall;

        public CS_GSPart2 toModel(byte value)
        {
            ucPriorityCall = (value & 0x01) != 0;
            ucPreempted = (value & 0x02) != 0;
            ucPSTN = (value & 0x04) != 0;
            ucPABX = (value & 0x08) != 0;
            ucAlarmAllow = (value & 0x10) != 0;
            ucKillAllow = (value & 0x20) != 0;
            ucActiveAllow = (value & 0x40) != 0;
            ucInclusiveCall = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ucPriorityCall ? 0x01 : 0)
                | (ucPreempted ? 0x02 : 0)
                | (ucPSTN ? 0x04 : 0)
                | (ucPABX ? 0x08 : 0)
                | (ucAlarmAllow ? 0x10 : 0)
                | (ucKillAllow ? 0x20 : 0)
                | (ucActiveAllow ? 0x40 : 0)
                | (ucInclusiveCall ? 0x80 : 0));
        }
    }

    /// <summary>
    /// Further services of the cluster general settings (CS_DBT_GS.Part3), one bit a flag from
    /// bit 0 in field order.
    /// </summary>
    public struct CS_GSPart3
    {
        public bool ucPosotion;
        public bool ucForwarding;
        public bool ucEnvironment;
        public bool ucAuthorization;
        public bool ucLoadingCancel;
        public bool ucPTTAllow;
        public bool ucOrderAllow;
        public bool ucProgramming;

        public CS_GSPart3 toModel(byte value)
        {
            ucPosotion = (value & 0x01) != 0;
            ucForwarding = (value & 0x02) != 0;
            ucEnvironment = (value & 0x04) != 0;
            ucAuthorization = (value & 0x08) != 0;
            ucLoadingCancel = (value & 0x10) != 0;
            ucPTTAllow = (value & 0x20) != 0;
            ucOrderAllow = (value & 0x40) != 0;
            ucProgramming = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ucPosotion ? 0x01 : 0)
                | (ucForwarding ? 0x02 : 0)
                | (ucEnvironment ? 0x04 : 0)
                | (ucAuthorization ? 0x08 : 0)
                | (ucLoadingCancel ? 0x10 : 0)
                | (ucPTTAllow ? 0x20 : 0)
                | (ucOrderAllow ? 0x40 : 0)
                | (ucProgramming ? 0x80 : 0));
        }
    }

    /// <summary>
    /// Group and receive options of the cluster general settings (CS_DBT_GS.Part4), one bit a
    /// flag from bit 0 in field order.
    /// </summary>
    public struct CS_GSPart4
    {
        public bool GroupTeam;
        public bool ucAuthentication;
        public bool ucRespondCurrent;
        public bool ucLocalReciveAllow;
        public bool ucOnlyGroupCall;
        public bool ucDMRFlat;

        public CS_GSPart4 toModel(byte value)
        {
            GroupTeam = (value & 0x01) != 0;
            ucAuthentication = (value & 0x02) != 0;
            ucRespondCurrent = (value & 0x04) != 0;
            ucLocalReciveAllow = (value & 0x08) != 0;
            ucOnlyGroupCall = (value & 0x10) != 0;
            ucDMRFlat = (value & 0x20) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((GroupTeam ? 0x01 : 0)
                | (ucAuthentication ? 0x02 : 0)
                | (ucRespondCurrent ? 0x04 : 0)
                | (ucLocalReciveAllow ? 0x08 : 0)
                | (ucOnlyGroupCall ? 0x10 : 0)
                | (ucDMRFlat ? 0x20 : 0));
        }
    }

    /// <summary>
    /// Encryption and authentication of the cluster general settings (CS_DBT_GS.Part5): encrypt
    /// in bit 0, the encrypt type (0 to 3) in bits 1-2, multikey in bit 3, random key in bit 4 and
    /// the authentication type (0 or 1) in bit 5.
    /// </summary>
    public struct CS_GSPart5
    {
        public bool ubEncrypt;
        public byte ueEncryptType;
        public bool ueMultikey;
        public bool ueRandomkey;
        public byte ueAuthType;

        public CS_GSPart5 toModel(byte value)
        {
            ubEncrypt = (value & 0x01) != 0;
            ueEncryptType = (byte)((value >> 1) & 0x03);
            ueMultikey = (value & 0x08) != 0;
            ueRandomkey = (value & 0x10) != 0;
            ueAuthType = (byte)((value >> 5) & 0x01);
            return this;
        }

        public byte toByte()
        {
            return (byte)((ubEncrypt ? 0x01 : 0)
                | ((ueEncryptType & 0x03) << 1)
                | (ueMultikey ? 0x08 : 0)
                | (ueRandomkey ? 0x10 : 0)
                | ((ueAuthType & 0x01) << 5));
        }
    }

    /// <summary>
    /// Background scan options of the cluster scan settings (CS_DBT_SCAN.ScanPart1), one bit a
    /// flag from bit 0 in field order.
    /// </summary>
    public struct CS_ScanPart1
    {
        public bool bBackPageScan;
        public bool bBackScan;
        public bool bHandoff;
        public bool bReceiveCrossoverThreshold;
        public bool bEmissionCrossoverThreshold;

        public CS_ScanPart1 toModel(byte value)
        {
            bBackPageScan = (value & 0x01) != 0;
            bBackScan = (value & 0x02) != 0;
            bHandoff = (value & 0x04) != 0;
            bReceiveCrossoverThreshold = (value & 0x08) != 0;
            bEmissionCrossoverThreshold = (value & 0x10) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((bBackPageScan ? 0x01 : 0)
                | (bBackScan ? 0x02 : 0)
                | (bHandoff ? 0x04 : 0)
                | (bReceiveCrossoverThreshold ? 0x08 : 0)
                | (bEmissionCrossoverThreshold ? 0x10 : 0));
        }
    }

    /// <summary>
    /// Flags of a cluster fixed channel (CS_DBT_FIXED_CH_LIST.dbt_fixed_ch_listPromp1), one bit a
    /// flag from bit 0 in field order.
    /// </summary>
    public struct CS_FixedChListPart1
    {
        public bool ucPara1_1;
        public bool ucPara1_2;

        public CS_FixedChListPart1 toModel(byte value)
        {
            ucPara1_1 = (value & 0x01) != 0;
            ucPara1_2 = (value & 0x02) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((ucPara1_1 ? 0x01 : 0)
                | (ucPara1_2 ? 0x02 : 0));
        }
    }
}

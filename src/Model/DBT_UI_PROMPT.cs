namespace DM037_V2.Model
{
    /// <summary>
    /// Tones, volumes, LEDs and key locks of the radio (CPS_DB_ID_UI): 28 bytes in the plain
    /// layout, 12 in the cluster one.
    /// </summary>
    public class DBT_UI_PROMPT
    {
        /// <summary>
        /// DBT_UI_PROMPT is a class, so copies of a reference share one record. Its UIPrompt fields
        /// are structs held by value, so a call such as UiPrompt1.toModel(b) updates that field in
        /// place.
        /// </summary>
        public UIPrompt1 UiPrompt1;
        public UIPrompt2 UiPrompt2;
        public byte ucCallAlertCnt;
        public byte ucSelectSpeaker;
        public byte ucCallOutVol;
        public byte ucVoiceEndVol;
        public byte ucPrivateCallVol;
        public byte ucGroupCallVol;
        public byte ucCallEndVol;
        public byte ucSmsVol;
        public byte ucCallAlerVol;
        public byte ucPriorChannelVol;
        public byte ucSignalingSideVol;
        public byte ucButtonVol;
        public byte ucAlarmVol;
        public byte ucLowBatteryVol;
        public byte ucPowerOnOffVol;
        public byte ucSYSVoiceInd;
        public byte ucSpeedLevel;
        public byte ucBacklightTime;
        public UIPrompt3 UiPrompt3;
        public UIPrompt4 UiPrompt4;
        public byte ucCovertMode;
        public UIPrompt5 UiPrompt5;
        public byte ucAutoKeyLock;
        public byte ucAutoKeyLockDelayTime;
        public UIPrompt6 UiPrompt6;
        public UIPrompt7 UiPrompt7;
    }

    /// <summary>
    /// Tone switches: all tones off in bit 0, the call-out tone mode in bits 1-2, then the
    /// voice-end, private call, group call, call-end and SMS tones in bits 3-7.
    /// </summary>
    public struct UIPrompt1
    {
        public bool bAllToneDisable;
        /// <summary>
        /// Holds 0-3 in two bits. toByte masks anything larger, so 5 is stored as 1.
        /// </summary>
        public byte bCallOutIndMode;
        public bool bVoiceEndInd;
        public bool bPrivateCallInd;
        public bool bGroupCallInd;
        public bool bCallEndInd;
        public bool bSmsRcvInd;

        /// <summary>
        /// All eight bits are used, so any byte round-trips unchanged while the mode stays within
        /// 0-3.
        /// </summary>
        public UIPrompt1 toModel(byte value)
        {
            bAllToneDisable = (value & 0x01) != 0;
            // For example, 0x06 gives mode 3 with bAllToneDisable false, and 0x07 gives mode 3
            // with it true.
            bCallOutIndMode = (byte)((value >> 1) & 0x03);
            bVoiceEndInd = (value & 0x08) != 0;
            bPrivateCallInd = (value & 0x10) != 0;
            bGroupCallInd = (value & 0x20) != 0;
            bCallEndInd = (value & 0x40) != 0;
            bSmsRcvInd = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            // The mask keeps a mode above 3 out of bit 3, which is bVoiceEndInd. Without it, mode
            // 4 would shift to 0x08 and turn on the voice-end tone.
            return (byte)((bAllToneDisable ? 0x01 : 0)
                | ((bCallOutIndMode & 0x03) << 1)
                | (bVoiceEndInd ? 0x08 : 0)
                | (bPrivateCallInd ? 0x10 : 0)
                | (bGroupCallInd ? 0x20 : 0)
                | (bCallEndInd ? 0x40 : 0)
                | (bSmsRcvInd ? 0x80 : 0));
        }
    }

    /// <summary>
    /// More tone switches, one bit each from bit 0 in field order.
    /// </summary>
    public struct UIPrompt2
    {
        public bool bCallAlertInd;
        public bool bPriorChannelInd;
        public bool bSignalingSideInd;
        public bool bKeyToneInd;
        public bool bAlarmInd;
        public bool bLowBatteryInd;
        public bool bPowerOnOffInd;
        public bool bChannelInd;

        /// <summary>
        /// Sets all eight fields, so any byte round-trips unchanged. For example, 0x21 sets
        /// bCallAlertInd and bLowBatteryInd.
        /// </summary>
        public UIPrompt2 toModel(byte value)
        {
            bCallAlertInd = (value & 0x01) != 0;
            bPriorChannelInd = (value & 0x02) != 0;
            bSignalingSideInd = (value & 0x04) != 0;
            bKeyToneInd = (value & 0x08) != 0;
            bAlarmInd = (value & 0x10) != 0;
            bLowBatteryInd = (value & 0x20) != 0;
            bPowerOnOffInd = (value & 0x40) != 0;
            bChannelInd = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((bCallAlertInd ? 0x01 : 0)
                | (bPriorChannelInd ? 0x02 : 0)
                | (bSignalingSideInd ? 0x04 : 0)
                | (bKeyToneInd ? 0x08 : 0)
                | (bAlarmInd ? 0x10 : 0)
                | (bLowBatteryInd ? 0x20 : 0)
                | (bPowerOnOffInd ? 0x40 : 0)
                | (bChannelInd ? 0x80 : 0));
        }
    }

    /// <summary>
    /// LED switches, one bit each from bit 0 in field order.
    /// </summary>
    public struct UIPrompt3
    {
        public bool bAllLedDisable;
        public bool bTxLedEnable;
        public bool bRxLedEnable;
        public bool bScanRoamLedEnable;
        public bool bLowBatteryLedEnable;
        public bool bCallHangLedEnable;

        /// <summary>
        /// Bits 6 and 7 are ignored, and toByte writes them as 0.
        /// </summary>
        public UIPrompt3 toModel(byte value)
        {
            bAllLedDisable = (value & 0x01) != 0;
            bTxLedEnable = (value & 0x02) != 0;
            bRxLedEnable = (value & 0x04) != 0;
            bScanRoamLedEnable = (value & 0x08) != 0;
            bLowBatteryLedEnable = (value & 0x10) != 0;
            bCallHangLedEnable = (value & 0x20) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((bAllLedDisable ? 0x01 : 0)
                | (bTxLedEnable ? 0x02 : 0)
                | (bRxLedEnable ? 0x04 : 0)
                | (bScanRoamLedEnable ? 0x08 : 0)
                | (bLowBatteryLedEnable ? 0x10 : 0)
                | (bCallHangLedEnable ? 0x20 : 0));
        }
    }

    /// <summary>
    /// Backlight mode in bits 0-1 (the cluster layout sends it as a whole byte), then the
    /// vibration switches in bits 2-5.
    /// </summary>
    public struct UIPrompt4
    {
        /// <summary>
        /// Holds 0-3. toByte keeps only the low two bits, so 6 is written as 2.
        /// </summary>
        public byte bBacklightMode;
        public bool bVibration;
        public bool bPrivateCallVibration;
        public bool bMessageVibration;
        public bool bAlertCallVibration;

        /// <summary>
        /// Bits 6 and 7 are ignored, and toByte writes them as 0.
        /// </summary>
        public UIPrompt4 toModel(byte value)
        {
            bBacklightMode = (byte)(value & 0x03);
            bVibration = (value & 0x04) != 0;
            bPrivateCallVibration = (value & 0x08) != 0;
            bMessageVibration = (value & 0x10) != 0;
            bAlertCallVibration = (value & 0x20) != 0;
            return this;
        }

        public byte toByte()
        {
            // The mask stops a mode of 4 or more from setting bVibration (0x04) or higher bits.
            // For example, mode 2 with bVibration on gives 0x06.
            return (byte)((bBacklightMode & 0x03)
                | (bVibration ? 0x04 : 0)
                | (bPrivateCallVibration ? 0x08 : 0)
                | (bMessageVibration ? 0x10 : 0)
                | (bAlertCallVibration ? 0x20 : 0));
        }
    }

    /// <summary>
    /// Covert mode switches, one bit each from bit 0 in field order. The cluster layout shifts
    /// this byte up one place to make room for the covert mode in bit 0.
    /// </summary>
    public struct UIPrompt5
    {
        public bool ucCovertLed;
        public bool ucCovertKL;
        public bool ucCovertBackLight;
        public bool ucCovertVibration;

        /// <summary>
        /// Reads bits 0-3 only. A cluster byte holds these flags one place higher, so it has to be
        /// shifted down by one before it is passed here.
        /// </summary>
        public UIPrompt5 toModel(byte value)
        {
            ucCovertLed = (value & 0x01) != 0;
            ucCovertKL = (value & 0x02) != 0;
            ucCovertBackLight = (value & 0x04) != 0;
            ucCovertVibration = (value & 0x08) != 0;
            return this;
        }

        public byte toByte()
        {
            // Gives 0-15. The cluster layout's shift up by one moves this into bits 1-4, so all
            // four flags give 0x0F here and 0x1E once shifted.
            return (byte)((ucCovertLed ? 0x01 : 0)
                | (ucCovertKL ? 0x02 : 0)
                | (ucCovertBackLight ? 0x04 : 0)
                | (ucCovertVibration ? 0x08 : 0));
        }
    }

    /// <summary>
    /// Key lock switches, one bit each from bit 0 in field order. The R1 and cluster records
    /// carry the same eight locks in the same bits.
    /// </summary>
    public struct UIPrompt6
    {
        public bool bF1KeyLockEnable;
        public bool bF2KeyLockEnable;
        public bool bF3KeyLockEnable;
        public bool bDialKeyLockEnable;
        public bool bHandoffKeyLockEnable;
        public bool bPttKeyLockEnable;
        public bool bF4KeyLockEnable;
        public bool bF5KeyLockEnable;

        /// <summary>
        /// Sets all eight fields, so any byte round-trips unchanged.
        /// </summary>
        public UIPrompt6 toModel(byte value)
        {
            bF1KeyLockEnable = (value & 0x01) != 0;
            bF2KeyLockEnable = (value & 0x02) != 0;
            bF3KeyLockEnable = (value & 0x04) != 0;
            bDialKeyLockEnable = (value & 0x08) != 0;
            bHandoffKeyLockEnable = (value & 0x10) != 0;
            bPttKeyLockEnable = (value & 0x20) != 0;
            bF4KeyLockEnable = (value & 0x40) != 0;
            bF5KeyLockEnable = (value & 0x80) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)((bF1KeyLockEnable ? 0x01 : 0)
                | (bF2KeyLockEnable ? 0x02 : 0)
                | (bF3KeyLockEnable ? 0x04 : 0)
                | (bDialKeyLockEnable ? 0x08 : 0)
                | (bHandoffKeyLockEnable ? 0x10 : 0)
                | (bPttKeyLockEnable ? 0x20 : 0)
                | (bF4KeyLockEnable ? 0x40 : 0)
                | (bF5KeyLockEnable ? 0x80 : 0));
        }

        /// <summary>
        /// The same bits as toModel. Because the R1 and cluster records share the layout, a change
        /// to toModel or toByte applies to all three forms.
        /// </summary>
        public UIPrompt6 toModelR(byte value)
        {
            return toModel(value);
        }

        public byte toByteR()
        {
            return toByte();
        }

        public UIPrompt6 toModelCluster(byte value)
        {
            return toModel(value);
        }

        public byte toByteCluster()
        {
            return toByte();
        }
    }

    /// <summary>
    /// Knob lock in bit 0.
    /// </summary>
    public struct UIPrompt7
    {
        public bool bKnobLockEnable;

        /// <summary>
        /// Only bit 0 is read. Bits 1-7 are dropped, and toByte writes them as 0.
        /// </summary>
        public UIPrompt7 toModel(byte value)
        {
            bKnobLockEnable = (value & 0x01) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(bKnobLockEnable ? 0x01 : 0);
        }
    }
}

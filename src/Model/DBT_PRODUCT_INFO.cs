using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// Product information of the radio (CPS_DB_ID_PI, 16 bytes): the model code with the option
    /// byte, the RF band in MHz, and the firmware, UI and database versions. ResourceVer and
    /// FirmwareVersion are filled by the CPS, not read from the table.
    /// </summary>
    public class DBT_PRODUCT_INFO
    {
        public byte[] ucnDeviceInfo;
        public ushort usRfFreqLow;
        public ushort usRfFreqHigh;
        public FwVer fwVer;
        public byte usFwModifiedVer;
        public UIVer uiVer;
        public byte usDataBaseVer;
        public string ResourceVer;
        public Version FirmwareVersion;
    }

    /// <summary>
    /// Firmware version byte: the main version in the high nibble, the sub version in the low one.
    /// </summary>
    public struct FwVer
    {
        public byte usFwMainVer;
        public byte usFwSubVer;

        public FwVer toModel(byte value)
        {
            usFwMainVer = (byte)(value >> 4);
            usFwSubVer = (byte)(value & 0x0F);
            return this;
        }

        public byte toByte()
        {
            return (byte)(((usFwMainVer & 0x0F) << 4) | (usFwSubVer & 0x0F));
        }
    }

    /// <summary>
    /// UI version byte: the main version in the high nibble, the sub version in the low one.
    /// </summary>
    public struct UIVer
    {
        public byte usUIMainVer;
        public byte usUISubVer;

        public UIVer toModel(byte value)
        {
            usUIMainVer = (byte)(value >> 4);
            usUISubVer = (byte)(value & 0x0F);
            return this;
        }

        public byte toByte()
        {
            return (byte)(((usUIMainVer & 0x0F) << 4) | (usUISubVer & 0x0F));
        }
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// Identity of the radio (CPS_DB_ID_II): serial number, zone cipher text and zone signature,
    /// 160 bytes; cluster models add the 16-byte sen field (176 bytes).
    /// </summary>
    public class DBT_IDENTITY_INFO
    {
        public byte[] ucnSerialNumber;
        public byte[] ucnZoneCipherText;
        public byte[] ucnZoneSignature;
        public byte[] sen;
    }
}

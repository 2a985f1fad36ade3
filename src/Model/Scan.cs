namespace DM037_V2.Model
{
    /// <summary>
    /// Scan timing shared by all scan lists (4 bytes).
    /// </summary>
    public class DBT_SCAN_BASIC
    {
        public ushort usScanHoldTime;
        public ushort usScanSampleTime;
    }

    /// <summary>
    /// A scan list (80 bytes): priority and transmit channels, 16 channel slots
    /// (65535 marks an empty one), the name and the used slot count.
    /// </summary>
    public struct DBT_SCAN
    {
        public byte ucScanId;
        public byte ucBeAck;
        public ushort usScanHoldTime;
        public ushort usFirstPriChId;
        public ushort usSecondPriChId;
        public ushort usTxChId;
        public ushort[] usnChArray;
        public byte[] strName;
        public byte ucChNum;
        public byte[] ucReserve;
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// Roam timing shared by all roam lists (8 bytes).
    /// </summary>
    public class DBT_ROAM_BASIC
    {
        public byte ucActiveSiteSearch;
        public byte ucSiteSearchTime;
        public byte ucRssiCheckTime;
        public byte ucAutoRoamSearchTime;
        public byte ucAutoRoamSleepTime;
        public byte[] ucReserve;
    }

    /// <summary>
    /// A roam list (72 bytes): RSSI threshold, 16 channel slots, the name.
    /// </summary>
    public struct DBT_ROAM
    {
        public byte ucRoamId;
        public byte ucRssiThreshold;
        public byte ucChNum;
        public byte ucReserve;
        public ushort[] usnChArray;
        public byte[] strName;
        public byte[] ucReserve2;
    }
}

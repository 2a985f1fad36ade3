namespace DM037_V2.Model
{
    /// <summary>
    /// A receive group list (CPS_DB_ID_RXGL): id, the used slot count, 16 group slots (65535
    /// marks an empty one) and the name. The id takes two bytes in the 72-byte layout and one in
    /// the 68-byte layout.
    /// </summary>
    public struct DBT_RX_GROUP_LIST
    {
        public ushort ucRglId;
        public byte ucGroupNum;
        public ushort[] usnGroupArray;
        public byte[] strName;
    }
}

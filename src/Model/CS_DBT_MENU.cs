namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster menu settings (CPS_DB_ID_CS_MENU). No part of the CPS reads or sets a field of it,
    /// so the record is empty: it serializes to no bytes, and any table data reads back.
    /// </summary>
    public sealed class CS_DBT_MENU
    {
        /// <summary>
        /// The record; the KNG layout that RadioConfigSerializer asks for is the same empty one.
        /// </summary>
        public byte[] ToBytes(bool isKng)
        {
            return new byte[0];
        }

        public bool ToModel(byte[] data)
        {
            return data != null;
        }
    }
}

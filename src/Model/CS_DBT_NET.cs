namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster network parameters (CPS_DB_ID_CS_NET). No part of the CPS reads or sets a field of
    /// it, so the record is empty: it serializes to no bytes, and any table data reads back.
    /// </summary>
    public sealed class CS_DBT_NET
    {
        public byte[] ToBytes()
        {
            return new byte[0];
        }

        public bool ToModel(byte[] data)
        {
            return data != null;
        }
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// A DMR contact group (CPS_DB_ID_CG): id, name and Limits.DcgContactSlots contact slots (65535
    /// marks an empty one).
    /// </summary>
    public struct DBT_DCG
    {
        public byte ucDcgId;
        public byte ucReserve;
        public byte[] strName;
        public ushort[] usnContactArray;
    }
}

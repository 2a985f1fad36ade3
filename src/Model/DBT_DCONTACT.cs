namespace DM037_V2.Model
{
    /// <summary>
    /// A DMR contact (CPS_DB_ID_CL, 44 bytes): contact and sort ids, the encoded caller id, the
    /// name, the in-use byte and the JSON flag.
    /// </summary>
    public struct DBT_DCONTACT
    {
        public ushort usContactId;
        public ushort usSortId;
        public uint ulCallerId;
        public byte[] strName;
        public byte ubInUse;
        public bool ubJson;
    }
}

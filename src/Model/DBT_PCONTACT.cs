namespace DM037_V2.Model
{
    /// <summary>
    /// A phone contact (48 bytes): contact and sort ids, the phone number as hex digits and the
    /// name.
    /// </summary>
    public class DBT_PCONTACT
    {
        public ushort usContactId;
        public ushort usSortId;
        public string ucnPhoneID;
        public string strName;
    }
}

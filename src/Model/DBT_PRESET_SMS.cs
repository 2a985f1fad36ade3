namespace DM037_V2.Model
{
    /// <summary>
    /// A preset SMS (516 bytes on the radio): id (0xFF marks an unused slot), the content length
    /// and the UTF-16 content.
    /// </summary>
    public struct DBT_PRESET_SMS
    {
        public byte ucSmsId;
        public byte ucReserve;
        public ushort usContentLen;
        public byte[] strContent;
    }
}

using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// A cluster SMS (CPS_DB_ID_CS_SMS), one table item of Size bytes: id (0xFF marks an unused
    /// slot), a reserved byte, the content length in characters (2 bytes, little-endian) and the
    /// content (48 bytes, as SmsGridControl encodes it). A new SMS is an unused slot without
    /// content.
    /// </summary>
    public sealed class CS_DBT_SMS
    {
        public const int ContentSize = 48;
        public const int Size = 4 + ContentSize;

        public byte ucSmsId = 0xFF;
        public ushort usContentLen;
        public byte[] strContent;

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucSmsId;
            BitConverter.GetBytes(usContentLen).CopyTo(buff, 2);
            if (strContent != null)
            {
                Array.Copy(strContent, 0, buff, 4, Math.Min(strContent.Length, ContentSize));
            }
            return buff;
        }

        /// <summary>
        /// Fills this record from one table item; false when the item is shorter than a record.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size)
            {
                return false;
            }
            ucSmsId = data[0];
            usContentLen = BitConverter.ToUInt16(data, 2);
            strContent = new byte[ContentSize];
            Array.Copy(data, 4, strContent, 0, ContentSize);
            return true;
        }
    }

    /// <summary>
    /// A cluster status message (CPS_DB_ID_CS_STATUS), one table item of Size bytes: id, status
    /// code, content type and content length (2 bytes each, little-endian), then the content (52
    /// bytes, UTF-16). strContent is the content as text: RadioConfigSerializer encodes it into
    /// ucnConten before ToBytes and ModelParser decodes it after ToModel.
    /// </summary>
    public sealed class CS_DBT_STATUS
    {
        public const int ContentSize = 52;
        public const int Size = 6 + ContentSize;

        public byte ucStatusId;
        public byte ucStatusCode;
        public ushort usContentType;
        public ushort usContentLen;
        public byte[] ucnConten;
        public string strContent;

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucStatusId;
            buff[1] = ucStatusCode;
            BitConverter.GetBytes(usContentType).CopyTo(buff, 2);
            BitConverter.GetBytes(usContentLen).CopyTo(buff, 4);
            if (ucnConten != null)
            {
                Array.Copy(ucnConten, 0, buff, 6, Math.Min(ucnConten.Length, ContentSize));
            }
            return buff;
        }

        /// <summary>
        /// Fills this record from one table item; false when the item is shorter than a record.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size)
            {
                return false;
            }
            ucStatusId = data[0];
            ucStatusCode = data[1];
            usContentType = BitConverter.ToUInt16(data, 2);
            usContentLen = BitConverter.ToUInt16(data, 4);
            ucnConten = new byte[ContentSize];
            Array.Copy(data, 6, ucnConten, 0, ContentSize);
            return true;
        }
    }
}

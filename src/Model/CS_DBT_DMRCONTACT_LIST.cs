using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// A cluster DMR contact (CPS_DB_ID_CS_DMRCONTACT_LIST), one table item of Size bytes: contact
    /// id and name sort id (2 bytes each), the encoded call id (4 bytes), the call type, the in-use
    /// flag and the name (34 bytes, UTF-16). Multi-byte values are little-endian. strDMRName is the
    /// name as text: RadioConfigSerializer encodes it into ucnName before ToBytes and ModelParser
    /// decodes it after ToModel; strPhoneId is not stored on the radio.
    /// </summary>
    public sealed class CS_DBT_DMRCONTACT_LIST
    {
        public const int Size = 44;
        public const int NameSize = 34;

        public ushort ucContactID;
        public ushort ucNameSortID;
        public uint ucCallID;
        public byte ucCallType;
        public byte ubInUse;
        public byte[] ucnName;
        public string strDMRName;
        public string strPhoneId;

        public CS_DBT_DMRCONTACT_LIST(ushort contactId, ushort nameSortId, uint callId, byte[] name)
        {
            ucContactID = contactId;
            ucNameSortID = nameSortId;
            ucCallID = callId;
            ucnName = name;
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            BitConverter.GetBytes(ucContactID).CopyTo(buff, 0);
            BitConverter.GetBytes(ucNameSortID).CopyTo(buff, 2);
            BitConverter.GetBytes(ucCallID).CopyTo(buff, 4);
            buff[8] = ucCallType;
            buff[9] = ubInUse;
            if (ucnName != null)
            {
                Array.Copy(ucnName, 0, buff, 10, Math.Min(ucnName.Length, NameSize));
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
            ucContactID = BitConverter.ToUInt16(data, 0);
            ucNameSortID = BitConverter.ToUInt16(data, 2);
            ucCallID = BitConverter.ToUInt32(data, 4);
            ucCallType = data[8];
            ubInUse = data[9];
            ucnName = new byte[NameSize];
            Array.Copy(data, 10, ucnName, 0, NameSize);
            return true;
        }
    }
}

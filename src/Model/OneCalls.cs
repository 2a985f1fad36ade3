using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// A cluster one-touch entry (CPS_DB_ID_CS_ONECALL), one table item of Size bytes: its id, its
    /// type, the destination contact id (2 bytes, little-endian), the call type, the preset SMS
    /// id, the menu list id and a reserved byte.
    /// </summary>
    public sealed class CS_DBT_ONECALL
    {
        public const int Size = 8;

        public byte usOneTouchID;
        public byte ucType;
        public ushort usDstDContackId;
        public byte ucCallType;
        public byte ucPresetSmsId;
        public byte ucMenuListId;
        public byte ucReserved;

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = usOneTouchID;
            buff[1] = ucType;
            BitConverter.GetBytes(usDstDContackId).CopyTo(buff, 2);
            buff[4] = ucCallType;
            buff[5] = ucPresetSmsId;
            buff[6] = ucMenuListId;
            buff[7] = ucReserved;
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
            usOneTouchID = data[0];
            ucType = data[1];
            usDstDContackId = BitConverter.ToUInt16(data, 2);
            ucCallType = data[4];
            ucPresetSmsId = data[5];
            ucMenuListId = data[6];
            ucReserved = data[7];
            return true;
        }
    }

    /// <summary>
    /// A one-touch entry of the cluster radio's own table (CPS_DB_ID_NS_ONECALL). ModelParser and
    /// RadioConfigSerializer read and write it field by field: id, mode, destination contact id,
    /// call type and preset SMS id. Mode 255 marks an unused entry.
    /// </summary>
    public struct NS_DBT_ONECALL
    {
        public byte usOneTouchID;
        public byte usOneTouchMode;
        public ushort usDstDContackId;
        public byte ucCallType;
        public byte ucPresetSmsId;
    }
}

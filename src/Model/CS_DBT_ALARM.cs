using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster emergency alarm (CPS_DB_ID_CS_ALARM), one record of Size bytes: the encoded call id
    /// that RadioConfigSerializer.CsAlarmBytes makes from the alarm number, then the alarm number
    /// itself (4 bytes each, little-endian).
    /// </summary>
    public sealed class CS_DBT_ALARM
    {
        public const int Size = 8;

        public uint ulCallId;
        public uint ucAlarmId;

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            BitConverter.GetBytes(ulCallId).CopyTo(buff, 0);
            BitConverter.GetBytes(ucAlarmId).CopyTo(buff, 4);
            return buff;
        }

        /// <summary>
        /// Fills this record from the table data; false when the data is shorter than a record.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size)
            {
                return false;
            }
            ulCallId = BitConverter.ToUInt32(data, 0);
            ucAlarmId = BitConverter.ToUInt32(data, 4);
            return true;
        }
    }
}

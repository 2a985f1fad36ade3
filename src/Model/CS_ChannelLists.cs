using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// A cluster fixed channel (CPS_DB_ID_CS_FIXED_CH_LIST), one table item of Size bytes: its id
    /// and channel number (2 bytes each), the receive and send frequencies in Hz (4 bytes each)
    /// and the flag byte. Multi-byte values are little-endian.
    /// </summary>
    public sealed class CS_DBT_FIXED_CH_LIST
    {
        public const int Size = 13;

        public ushort ucFixCHID;
        public ushort ucCHNum;
        public uint ucRevFre;
        public uint ucSendFre;
        public CS_FixedChListPart1 dbt_fixed_ch_listPromp1;

        public CS_DBT_FIXED_CH_LIST(ushort fixChId, ushort chNum, uint revFre, uint sendFre)
        {
            ucFixCHID = fixChId;
            ucCHNum = chNum;
            ucRevFre = revFre;
            ucSendFre = sendFre;
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            BitConverter.GetBytes(ucFixCHID).CopyTo(buff, 0);
            BitConverter.GetBytes(ucCHNum).CopyTo(buff, 2);
            BitConverter.GetBytes(ucRevFre).CopyTo(buff, 4);
            BitConverter.GetBytes(ucSendFre).CopyTo(buff, 8);
            buff[12] = dbt_fixed_ch_listPromp1.toByte();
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
            ucFixCHID = BitConverter.ToUInt16(data, 0);
            ucCHNum = BitConverter.ToUInt16(data, 2);
            ucRevFre = BitConverter.ToUInt32(data, 4);
            ucSendFre = BitConverter.ToUInt32(data, 8);
            dbt_fixed_ch_listPromp1 = new CS_FixedChListPart1().toModel(data[12]);
            return true;
        }
    }

    /// <summary>
    /// A cluster flex (roaming) channel (CPS_DB_ID_CS_FLEX_CH_LIST), one table item of Size bytes:
    /// its id and channel number (2 bytes each), then the receive and send frequencies in Hz
    /// (4 bytes each). Multi-byte values are little-endian.
    /// </summary>
    public sealed class CS_DBT_FLEX_CH_LIST
    {
        public const int Size = 12;

        public ushort ucFlexCHID;
        public ushort ucCHNum;
        public uint ucRevFre;
        public uint ucSendFre;

        public CS_DBT_FLEX_CH_LIST(ushort flexChId, ushort chNum, uint revFre, uint sendFre)
        {
            ucFlexCHID = flexChId;
            ucCHNum = chNum;
            ucRevFre = revFre;
            ucSendFre = sendFre;
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            BitConverter.GetBytes(ucFlexCHID).CopyTo(buff, 0);
            BitConverter.GetBytes(ucCHNum).CopyTo(buff, 2);
            BitConverter.GetBytes(ucRevFre).CopyTo(buff, 4);
            BitConverter.GetBytes(ucSendFre).CopyTo(buff, 8);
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
            ucFlexCHID = BitConverter.ToUInt16(data, 0);
            ucCHNum = BitConverter.ToUInt16(data, 2);
            ucRevFre = BitConverter.ToUInt32(data, 4);
            ucSendFre = BitConverter.ToUInt32(data, 8);
            return true;
        }
    }
}

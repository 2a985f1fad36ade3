using System;
using System.Collections.Generic;

namespace DM037_V2.Model
{
    /// <summary>
    /// One site of the free networking table (CPS_DB_ID_SITE_INFO): its id, its name and the
    /// receive and transmit frequency pairs that belong to it. The table holds fixed-size items,
    /// so a record always takes Size bytes: id (2), name (34, UTF-16), pair count (1), reserved
    /// (1), then MaxFreqCount pairs of Rx and Tx in Hz (4 + 4 each).
    /// </summary>
    public sealed class DBT_SITE_INFO
    {
        public const int MaxFreqCount = 16;
        public const int NameSize = 34;
        public const int Size = 2 + NameSize + 2 + MaxFreqCount * 8;

        public ushort usId;
        public string strName = string.Empty;
        public List<DBT_SITE_FREQ> lstSiteFreq = new List<DBT_SITE_FREQ>();

        public DBT_SITE_INFO()
        {
        }

        public DBT_SITE_INFO(ushort id, string name)
        {
            usId = id;
            strName = name;
        }

        /// <summary>
        /// The site number that a digital channel's ueSite refers to.
        /// </summary>
        public ushort ID
        {
            get { return usId; }
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            BitConverter.GetBytes(usId).CopyTo(buff, 0);
            new ModelCatalog().EncodeUnicodeBytes(strName ?? string.Empty, NameSize).CopyTo(buff, 2);
            int count = Math.Min(lstSiteFreq.Count, MaxFreqCount);
            buff[2 + NameSize] = (byte)count;
            for (int i = 0; i < count; i++)
            {
                int start = 2 + NameSize + 2 + i * 8;
                BitConverter.GetBytes(lstSiteFreq[i].RxFre).CopyTo(buff, start);
                BitConverter.GetBytes(lstSiteFreq[i].TxFre).CopyTo(buff, start + 4);
            }
            return buff;
        }

        /// <summary>
        /// Fills this record from one table item; false when the item is too short or declares
        /// more pairs than a record holds.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size || data[2 + NameSize] > MaxFreqCount)
            {
                return false;
            }
            usId = BitConverter.ToUInt16(data, 0);
            byte[] name = new byte[NameSize];
            Array.Copy(data, 2, name, 0, NameSize);
            strName = new ModelCatalog().DecodeUnicodeString(name);
            lstSiteFreq.Clear();
            for (int i = 0; i < data[2 + NameSize]; i++)
            {
                int start = 2 + NameSize + 2 + i * 8;
                DBT_SITE_FREQ freq = new DBT_SITE_FREQ();
                freq.RxFre = BitConverter.ToUInt32(data, start);
                freq.TxFre = BitConverter.ToUInt32(data, start + 4);
                lstSiteFreq.Add(freq);
            }
            return true;
        }
    }

    /// <summary>
    /// A receive and transmit frequency pair of a site, in Hz.
    /// </summary>
    public struct DBT_SITE_FREQ
    {
        public uint RxFre;
        public uint TxFre;
    }
}

using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// The virtual cluster table (CPS_DB_ID_VIRTUAL_CLUSTER). No part of the CPS reads its fields,
    /// so the record keeps its Size bytes as the radio sent them and gives them back unchanged; a
    /// new record holds zeros.
    /// </summary>
    public sealed class DBT_VIRTUAL_CLUSTER
    {
        public const int Size = 4;

        private byte[] content = new byte[Size];

        public byte[] ToBytes()
        {
            return (byte[])content.Clone();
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
            content = new byte[Size];
            Array.Copy(data, content, Size);
            return true;
        }
    }
}

using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// A cluster group (CPS_DB_ID_CS_GROUP), one table item of Size bytes: id, member count, the
    /// name (34 bytes, UTF-16) and 16 contact ids (2 bytes each, little-endian; 65535 marks an
    /// empty slot). strGroupName is the name as text: RadioConfigSerializer encodes it into
    /// ucnName before ToBytes and ModelParser decodes it after ToModel.
    /// </summary>
    public sealed class CS_DBT_GROUP
    {
        public const int Size = 68;
        public const int NameSize = 34;
        public const int ContactCount = 16;

        public byte ucGroupID;
        public byte ucMember;
        public byte[] ucnName;
        public ushort[] usnContactArray;
        public string strGroupName;

        /// <summary>
        /// A group with no members: every contact slot holds 65535.
        /// </summary>
        public CS_DBT_GROUP(byte groupId, byte[] name)
        {
            ucGroupID = groupId;
            ucnName = name;
            usnContactArray = new ushort[ContactCount];
            for (int i = 0; i < ContactCount; i++)
            {
                usnContactArray[i] = 65535;
            }
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucGroupID;
            buff[1] = ucMember;
            if (ucnName != null)
            {
                Array.Copy(ucnName, 0, buff, 2, Math.Min(ucnName.Length, NameSize));
            }
            for (int i = 0; i < ContactCount; i++)
            {
                BitConverter.GetBytes(usnContactArray[i]).CopyTo(buff, 2 + NameSize + i * 2);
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
            ucGroupID = data[0];
            ucMember = data[1];
            ucnName = new byte[NameSize];
            Array.Copy(data, 2, ucnName, 0, NameSize);
            usnContactArray = new ushort[ContactCount];
            for (int i = 0; i < ContactCount; i++)
            {
                usnContactArray[i] = BitConverter.ToUInt16(data, 2 + NameSize + i * 2);
            }
            return true;
        }
    }

    /// <summary>
    /// The cluster group list (CPS_DB_ID_CS_GROUP_LIST), one record of Size bytes: the member
    /// count and 32 group id slots (255 marks a free slot).
    /// </summary>
    public sealed class CS_DBT_GROUP_LIST
    {
        public const int ListSize = 32;
        public const int Size = 1 + ListSize;

        public byte ucListMember;
        public byte[] ucList;

        /// <summary>
        /// An empty list: every slot holds 255.
        /// </summary>
        public CS_DBT_GROUP_LIST()
        {
            ucList = new byte[ListSize];
            for (int i = 0; i < ListSize; i++)
            {
                ucList[i] = 255;
            }
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucListMember;
            Array.Copy(ucList, 0, buff, 1, Math.Min(ucList.Length, ListSize));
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
            ucListMember = data[0];
            ucList = new byte[ListSize];
            Array.Copy(data, 1, ucList, 0, ListSize);
            return true;
        }
    }
}

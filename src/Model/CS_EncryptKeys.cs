using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster DMR encryption switch (CPS_DB_ID_CS_DMR_ENCRYPT_KEY), one record of Size bytes: the
    /// enable byte (1 enables encryption), the status byte (1 for true) and two reserved bytes.
    /// </summary>
    public sealed class CS_DBT_DMR_ENCRYPT_KEY
    {
        public const int Size = 4;

        public byte ubEncryptEnable;
        public bool ubStatus;

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ubEncryptEnable;
            buff[1] = (byte)(ubStatus ? 1 : 0);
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
            ubEncryptEnable = data[0];
            ubStatus = data[1] == 1;
            return true;
        }
    }

    /// <summary>
    /// A basic cluster key (CPS_DB_ID_CS_DMR_KEY), one table item of Size bytes: id, code, hidden
    /// flag, the 2 reserve bytes, the alias (34 bytes, UTF-16) and the value (11 bytes: ten
    /// characters and the terminator, as KeyManager2 makes it).
    /// </summary>
    public struct CS_DBT_DMR_ENCRYPT_KEY_T
    {
        public const int Size = 50;
        public const int AliasSize = 34;
        public const int ValueSize = 11;

        public byte ucKeyId;
        public byte ucKeyCode;
        public bool ifHide;
        public byte[] ucReserve;
        public byte[] ucKeyAlias;
        public byte[] ucKeyValue;

        public CS_DBT_DMR_ENCRYPT_KEY_T(byte keyId, byte[] keyValue, byte[] keyAlias)
        {
            ucKeyId = keyId;
            ucKeyCode = 0;
            ifHide = false;
            ucReserve = null;
            ucKeyAlias = keyAlias;
            ucKeyValue = keyValue;
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucKeyId;
            buff[1] = ucKeyCode;
            buff[2] = (byte)(ifHide ? 1 : 0);
            if (ucReserve != null)
            {
                Array.Copy(ucReserve, 0, buff, 3, Math.Min(ucReserve.Length, 2));
            }
            if (ucKeyAlias != null)
            {
                Array.Copy(ucKeyAlias, 0, buff, 5, Math.Min(ucKeyAlias.Length, AliasSize));
            }
            if (ucKeyValue != null)
            {
                Array.Copy(ucKeyValue, 0, buff, 5 + AliasSize, Math.Min(ucKeyValue.Length, ValueSize));
            }
            return buff;
        }

        /// <summary>
        /// Fills this key from one table item; false when the item is shorter than a record.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size)
            {
                return false;
            }
            ucKeyId = data[0];
            ucKeyCode = data[1];
            ifHide = data[2] == 1;
            ucReserve = new byte[2];
            Array.Copy(data, 3, ucReserve, 0, 2);
            ucKeyAlias = new byte[AliasSize];
            Array.Copy(data, 5, ucKeyAlias, 0, AliasSize);
            ucKeyValue = new byte[ValueSize];
            Array.Copy(data, 5 + AliasSize, ucKeyValue, 0, ValueSize);
            return true;
        }
    }

    /// <summary>
    /// A cluster ARC4 key (CPS_DB_ID_CS_DMR_ARC4_KEY), one table item of Size bytes: id, code,
    /// hidden flag, reserve, the alias (34 bytes, UTF-16) and the value (6 bytes, the field
    /// KeyManager2 makes for it).
    /// </summary>
    public struct CS_DBT_DMR_ENCRYPT_KEY_T_ARC4
    {
        public const int Size = 44;
        public const int AliasSize = 34;
        public const int ValueSize = 6;

        public byte ucKeyId;
        public byte ucKeyCode;
        public bool ifHide;
        public byte ucReserve;
        public byte[] ucKeyAlias;
        public byte[] ucKeyValue;

        public CS_DBT_DMR_ENCRYPT_KEY_T_ARC4(byte keyId, byte keyCode, byte[] keyValue, byte[] keyAlias)
        {
            ucKeyId = keyId;
            ucKeyCode = keyCode;
            ifHide = false;
            ucReserve = 0;
            ucKeyAlias = keyAlias;
            ucKeyValue = keyValue;
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucKeyId;
            buff[1] = ucKeyCode;
            buff[2] = (byte)(ifHide ? 1 : 0);
            buff[3] = ucReserve;
            if (ucKeyAlias != null)
            {
                Array.Copy(ucKeyAlias, 0, buff, 4, Math.Min(ucKeyAlias.Length, AliasSize));
            }
            if (ucKeyValue != null)
            {
                Array.Copy(ucKeyValue, 0, buff, 4 + AliasSize, Math.Min(ucKeyValue.Length, ValueSize));
            }
            return buff;
        }

        /// <summary>
        /// Fills this key from one table item; false when the item is shorter than a record.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size)
            {
                return false;
            }
            ucKeyId = data[0];
            ucKeyCode = data[1];
            ifHide = data[2] == 1;
            ucReserve = data[3];
            ucKeyAlias = new byte[AliasSize];
            Array.Copy(data, 4, ucKeyAlias, 0, AliasSize);
            ucKeyValue = new byte[ValueSize];
            Array.Copy(data, 4 + AliasSize, ucKeyValue, 0, ValueSize);
            return true;
        }
    }

    /// <summary>
    /// A cluster AES key (CPS_DB_ID_CS_DMR_AES_KEY), one table item of Size bytes: id, code,
    /// hidden flag, reserve, the 2 further reserve bytes, the alias (34 bytes, UTF-16) and the
    /// value (33 bytes: the 32-byte key and its terminator, as KeyManager2 makes it).
    /// </summary>
    public struct CS_DBT_DMR_ENCRYPT_KEY_T_AES
    {
        public const int Size = 73;
        public const int AliasSize = 34;
        public const int ValueSize = 33;

        public byte ucKeyId;
        public byte ucKeyCode;
        public bool ifHide;
        public byte ucReserve;
        public byte[] ucReserve_1;
        public byte[] ucKeyAlias;
        public byte[] ucKeyValue;

        public CS_DBT_DMR_ENCRYPT_KEY_T_AES(byte keyId, byte keyCode, byte[] keyValue, byte[] keyAlias)
        {
            ucKeyId = keyId;
            ucKeyCode = keyCode;
            ifHide = false;
            ucReserve = 0;
            ucReserve_1 = null;
            ucKeyAlias = keyAlias;
            ucKeyValue = keyValue;
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucKeyId;
            buff[1] = ucKeyCode;
            buff[2] = (byte)(ifHide ? 1 : 0);
            buff[3] = ucReserve;
            if (ucReserve_1 != null)
            {
                Array.Copy(ucReserve_1, 0, buff, 4, Math.Min(ucReserve_1.Length, 2));
            }
            if (ucKeyAlias != null)
            {
                Array.Copy(ucKeyAlias, 0, buff, 6, Math.Min(ucKeyAlias.Length, AliasSize));
            }
            if (ucKeyValue != null)
            {
                Array.Copy(ucKeyValue, 0, buff, 6 + AliasSize, Math.Min(ucKeyValue.Length, ValueSize));
            }
            return buff;
        }

        /// <summary>
        /// Fills this key from one table item; false when the item is shorter than a record.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size)
            {
                return false;
            }
            ucKeyId = data[0];
            ucKeyCode = data[1];
            ifHide = data[2] == 1;
            ucReserve = data[3];
            ucReserve_1 = new byte[2];
            Array.Copy(data, 4, ucReserve_1, 0, 2);
            ucKeyAlias = new byte[AliasSize];
            Array.Copy(data, 6, ucKeyAlias, 0, AliasSize);
            ucKeyValue = new byte[ValueSize];
            Array.Copy(data, 6 + AliasSize, ucKeyValue, 0, ValueSize);
            return true;
        }
    }
}

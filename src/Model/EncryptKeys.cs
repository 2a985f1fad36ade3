using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// DMR encryption switch of the radio (CPS_DB_ID_DE, 4 bytes): 1 enables encryption.
    /// </summary>
    public struct DBT_DMR_ENCRYPT_KEY
    {
        public byte ubEncryptEnable;
        public byte[] ucReserve;
    }

    /// <summary>
    /// One DMR encryption key of the entry (type 0), alternate (type 5) or extra (type 6) key
    /// table. A table item is Size bytes: id (1), number (1), encryption type (1), key length (1),
    /// hidden flag (1), 1 spare, reserve (2), alias (34, UTF-16), then the value in a ValueSize
    /// field. The value takes ucKeyLen + 1 bytes (text and terminator) when the key length is
    /// set, else the length the CPS gives new keys of that type: 11 bytes for type 0, 6 for
    /// type 5, 33 for type 6.
    /// </summary>
    public struct DBT_DMR_ENCRYPT_KEY_T
    {
        public const int Size = 76;
        public const int AliasSize = 34;
        public const int ValueSize = 33;
        private const int AliasOffset = 8;
        private const int ValueOffset = AliasOffset + AliasSize;

        public byte ucKeyId;
        public byte ucKeyNumber;
        public byte ucEncryptType;
        public byte ucKeyLen;
        public bool ifHide;
        public byte[] ucReserve;
        public byte[] ucKeyAlias;
        public byte[] ucKeyValue;

        /// <summary>
        /// The table item of this key. Every table and numbering uses the same item, whichever
        /// layout flag the caller passes.
        /// </summary>
        public byte[] ToByteArray(bool highLayout)
        {
            byte[] buff = new byte[Size];
            buff[0] = ucKeyId;
            buff[1] = ucKeyNumber;
            buff[2] = ucEncryptType;
            buff[3] = ucKeyLen;
            buff[4] = (byte)(ifHide ? 1 : 0);
            if (ucReserve != null)
            {
                Array.Copy(ucReserve, 0, buff, 6, Math.Min(ucReserve.Length, 2));
            }
            if (ucKeyAlias != null)
            {
                Array.Copy(ucKeyAlias, 0, buff, AliasOffset, Math.Min(ucKeyAlias.Length, AliasSize));
            }
            if (ucKeyValue != null)
            {
                Array.Copy(ucKeyValue, 0, buff, ValueOffset, Math.Min(ucKeyValue.Length, ValueSize));
            }
            return buff;
        }

        /// <summary>
        /// Returns the key held in one table item of the given key type (0, 5 or 6); this instance
        /// is left unchanged, so one converter can read a whole table.
        /// </summary>
        public DBT_DMR_ENCRYPT_KEY_T ToModel(byte[] data, int keyType, bool highLayout)
        {
            DBT_DMR_ENCRYPT_KEY_T key = new DBT_DMR_ENCRYPT_KEY_T();
            key.ucKeyId = data[0];
            key.ucKeyNumber = data[1];
            key.ucEncryptType = data[2];
            key.ucKeyLen = data[3];
            key.ifHide = data[4] == 1;
            key.ucReserve = new byte[2];
            Array.Copy(data, 6, key.ucReserve, 0, 2);
            key.ucKeyAlias = new byte[AliasSize];
            Array.Copy(data, AliasOffset, key.ucKeyAlias, 0, AliasSize);
            int valueLength;
            if (key.ucKeyLen > 0)
            {
                valueLength = Math.Min(key.ucKeyLen + 1, ValueSize);
            }
            else if (keyType == 5)
            {
                valueLength = 6;
            }
            else if (keyType == 6)
            {
                valueLength = ValueSize;
            }
            else
            {
                valueLength = 11;
            }
            key.ucKeyValue = new byte[valueLength];
            Array.Copy(data, ValueOffset, key.ucKeyValue, 0, valueLength);
            return key;
        }
    }
}

using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster general settings (CPS_DB_ID_CS_GS), one record of Size bytes: the five service flag
    /// bytes (Part1..Part5), power level, priority, timing method, hold time, refuse stranger,
    /// call mode, group queue, voice duplex, encrypt key id, then the caller id, dispatching
    /// station id and call id (4 bytes each), the wireless, line, emergency, single send and group
    /// data transmit times (2 bytes each) and the 32-byte authentication key. Multi-byte values
    /// are little-endian.
    /// </summary>
    public sealed class CS_DBT_GS
    {
        public const int Size = 68;
        public const int AuthenticationKeySize = 32;

        public CS_GSPart1 Part1;
        public CS_GSPart2 Part2;
        public CS_GSPart3 Part3;
        public CS_GSPart4 Part4;
        public CS_GSPart5 Part5;
        public byte ucPowerLev;
        public byte ucPriority;
        public byte ucTimingMethod;
        public byte ucHoldTime;
        public byte ucRefuseStranger;
        public byte ucCallMode;
        public byte ucGroupQueue;
        public byte ucVoiceDuplex;
        public byte ucEncryptKeyId;
        public uint ucCallerID;
        public uint ucDispatchingStationID;
        public uint ulCallId;
        public ushort ucWirelessCallTime;
        public ushort ucLineCallTime;
        public ushort ucEmergencyCallTime;
        public ushort ucSingleSendTime;
        public ushort ucGroupDTransTime;
        public byte[] ucAuthenticationKey = new byte[AuthenticationKeySize];

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            buff[0] = Part1.toByte();
            buff[1] = Part2.toByte();
            buff[2] = Part3.toByte();
            buff[3] = Part4.toByte();
            buff[4] = Part5.toByte();
            buff[5] = ucPowerLev;
            buff[6] = ucPriority;
            buff[7] = ucTimingMethod;
            buff[8] = ucHoldTime;
            buff[9] = ucRefuseStranger;
            buff[10] = ucCallMode;
            buff[11] = ucGroupQueue;
            buff[12] = ucVoiceDuplex;
            buff[13] = ucEncryptKeyId;
            BitConverter.GetBytes(ucCallerID).CopyTo(buff, 14);
            BitConverter.GetBytes(ucDispatchingStationID).CopyTo(buff, 18);
            BitConverter.GetBytes(ulCallId).CopyTo(buff, 22);
            BitConverter.GetBytes(ucWirelessCallTime).CopyTo(buff, 26);
            BitConverter.GetBytes(ucLineCallTime).CopyTo(buff, 28);
            BitConverter.GetBytes(ucEmergencyCallTime).CopyTo(buff, 30);
            BitConverter.GetBytes(ucSingleSendTime).CopyTo(buff, 32);
            BitConverter.GetBytes(ucGroupDTransTime).CopyTo(buff, 34);
            if (ucAuthenticationKey != null)
            {
                Array.Copy(ucAuthenticationKey, 0, buff, 36, Math.Min(ucAuthenticationKey.Length, AuthenticationKeySize));
            }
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
            Part1 = new CS_GSPart1().toModel(data[0]);
            Part2 = new CS_GSPart2().toModel(data[1]);
            Part3 = new CS_GSPart3().toModel(data[2]);
            Part4 = new CS_GSPart4().toModel(data[3]);
            Part5 = new CS_GSPart5().toModel(data[4]);
            ucPowerLev = data[5];
            ucPriority = data[6];
            ucTimingMethod = data[7];
            ucHoldTime = data[8];
            ucRefuseStranger = data[9];
            ucCallMode = data[10];
            ucGroupQueue = data[11];
            ucVoiceDuplex = data[12];
            ucEncryptKeyId = data[13];
            ucCallerID = BitConverter.ToUInt32(data, 14);
            ucDispatchingStationID = BitConverter.ToUInt32(data, 18);
            ulCallId = BitConverter.ToUInt32(data, 22);
            ucWirelessCallTime = BitConverter.ToUInt16(data, 26);
            ucLineCallTime = BitConverter.ToUInt16(data, 28);
            ucEmergencyCallTime = BitConverter.ToUInt16(data, 30);
            ucSingleSendTime = BitConverter.ToUInt16(data, 32);
            ucGroupDTransTime = BitConverter.ToUInt16(data, 34);
            ucAuthenticationKey = new byte[AuthenticationKeySize];
            Array.Copy(data, 36, ucAuthenticationKey, 0, AuthenticationKeySize);
            return true;
        }
    }
}

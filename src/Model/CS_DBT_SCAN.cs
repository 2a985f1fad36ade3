using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster scan settings (CPS_DB_ID_CS_SCAN), one record of Size bytes: the receive and send
    /// base frequencies in Hz (4 bytes each), the full scan start and end channel (2 bytes each),
    /// the channel plan, scan mode, show frequency and flag bytes, then the eleven background
    /// scan, handoff and crossover values, one byte each. Multi-byte values are little-endian.
    /// </summary>
    public sealed class CS_DBT_SCAN
    {
        public const int Size = 27;

        public uint ucRevBasicFre;
        public uint ucSendBasicFre;
        public ushort ucFullScanStartChannel;
        public ushort ucFullScanEndChannel;
        public byte ucCHPlan;
        public byte ucScanMode;
        public byte ucShowFre;
        public CS_ScanPart1 ScanPart1;
        public byte ucBackPageScanThreshold;
        public byte ucBackPageScanIntervals;
        public byte ucBackPageFieldStrengthShift;
        public byte ucBackScanThreshold;
        public byte ucBackScanIntervals;
        public byte ucBackScanFieldStrengthShift;
        public byte ucHandoffThreshold;
        public byte ucHandoffIntervals;
        public byte ucThresholdDifference;
        public byte ucReceiveCrossoverThreshold;
        public byte ucEmissionCrossoverThreshold;

        /// <summary>
        /// A new record: the base frequencies given, the rest the values the scan settings panel
        /// starts with (its boxes refuse a value outside their ranges).
        /// </summary>
        public CS_DBT_SCAN(uint revBasicFre, uint sendBasicFre)
        {
            ucRevBasicFre = revBasicFre;
            ucSendBasicFre = sendBasicFre;
            ucFullScanStartChannel = 1;
            ucFullScanEndChannel = 4095;
            ucBackPageScanThreshold = 95;
            ucBackPageScanIntervals = 3;
            ucBackPageFieldStrengthShift = 6;
            ucBackScanThreshold = 100;
            ucBackScanIntervals = 5;
            ucBackScanFieldStrengthShift = 6;
            ucHandoffThreshold = 100;
            ucHandoffIntervals = 3;
            ucThresholdDifference = 30;
            ucReceiveCrossoverThreshold = 100;
            ucEmissionCrossoverThreshold = 100;
        }

        public byte[] ToBytes()
        {
            byte[] buff = new byte[Size];
            BitConverter.GetBytes(ucRevBasicFre).CopyTo(buff, 0);
            BitConverter.GetBytes(ucSendBasicFre).CopyTo(buff, 4);
            BitConverter.GetBytes(ucFullScanStartChannel).CopyTo(buff, 8);
            BitConverter.GetBytes(ucFullScanEndChannel).CopyTo(buff, 10);
            buff[12] = ucCHPlan;
            buff[13] = ucScanMode;
            buff[14] = ucShowFre;
            buff[15] = ScanPart1.toByte();
            buff[16] = ucBackPageScanThreshold;
            buff[17] = ucBackPageScanIntervals;
            buff[18] = ucBackPageFieldStrengthShift;
            buff[19] = ucBackScanThreshold;
            buff[20] = ucBackScanIntervals;
            buff[21] = ucBackScanFieldStrengthShift;
            buff[22] = ucHandoffThreshold;
            buff[23] = ucHandoffIntervals;
            buff[24] = ucThresholdDifference;
            buff[25] = ucReceiveCrossoverThreshold;
            buff[26] = ucEmissionCrossoverThreshold;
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
            ucRevBasicFre = BitConverter.ToUInt32(data, 0);
            ucSendBasicFre = BitConverter.ToUInt32(data, 4);
            ucFullScanStartChannel = BitConverter.ToUInt16(data, 8);
            ucFullScanEndChannel = BitConverter.ToUInt16(data, 10);
            ucCHPlan = data[12];
            ucScanMode = data[13];
            ucShowFre = data[14];
            ScanPart1 = new CS_ScanPart1().toModel(data[15]);
            ucBackPageScanThreshold = data[16];
            ucBackPageScanIntervals = data[17];
            ucBackPageFieldStrengthShift = data[18];
            ucBackScanThreshold = data[19];
            ucBackScanIntervals = data[20];
            ucBackScanFieldStrengthShift = data[21];
            ucHandoffThreshold = data[22];
            ucHandoffIntervals = data[23];
            ucThresholdDifference = data[24];
            ucReceiveCrossoverThreshold = data[25];
            ucEmissionCrossoverThreshold = data[26];
            return true;
        }
    }
}

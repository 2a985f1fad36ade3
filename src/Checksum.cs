/// <summary>
/// The CRC-16 of the radio link's frames and the little-endian read of the 16-bit fields around
/// it.
/// </summary>
internal static class Checksum
{
    /// <summary>
    /// CRC-16/XMODEM: polynomial 0x1021, initial value 0, no reflection, no final xor.
    /// </summary>
    internal static ushort Crc16(byte[] data)
    {
        return Crc16(data, 0x1021ul, 0ul, 0ul, 0xFFFFul);
    }

    /// <summary>
    /// A CRC without reflection, as wide as the mask (0xFFFF: 16 bits), computed bit by bit from
    /// the most significant bit of each byte; the result is xored with xorOut.
    /// </summary>
    internal static ushort Crc16(byte[] data, ulong poly, ulong init, ulong xorOut, ulong mask)
    {
        ulong topBit = (mask >> 1) + 1;
        ulong crc = init & mask;
        foreach (byte b in data)
        {
            for (int bit = 7; bit >= 0; bit--)
            {
                bool feedback = ((crc & topBit) != 0) ^ (((b >> bit) & 1) != 0);
                crc = (crc << 1) & mask;
                if (feedback)
                {
                    crc ^= poly & mask;
                }
            }
        }
        return (ushort)((crc ^ xorOut) & mask);
    }

    /// <summary>
    /// The first two bytes as a little-endian value.
    /// </summary>
    internal static ushort ReadUInt16(byte[] data)
    {
        return (ushort)(data[0] | (data[1] << 8));
    }
}

using System.Runtime.InteropServices;

namespace DM037_V2.Model
{
    /// <summary>
    /// Body of CC_IND_READ_FILE: the file id and 2 reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadFileModel
    {
        public ushort ucFileId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ucnReserved;
    }

    /// <summary>
    /// Reply to CC_IND_READ_FILE: the length of the file in bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RSPReadFile
    {
        public uint ucFileLength;
    }

    /// <summary>
    /// Body of CC_IND_READ_FILE_BLOCK: the offset of the block to read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadFileBlock
    {
        public uint ucOffSet;
    }

    /// <summary>
    /// Body of CC_IND_WRITE_FILE: the file name (32 bytes, UTF-8) and its size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WriteFile
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ucnFileName;
        public uint ucFileSize;
    }

    /// <summary>
    /// One file block as read or written: size, 2 reserved bytes, offset, then the data. The
    /// CPS writes blocks of up to BlockSize bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FileBlockModel
    {
        public const int BlockSize = 256;

        public ushort ucBlockSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ucReserve;
        public uint ucOffset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BlockSize)]
        public byte[] ucDataBlock;
    }
}

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Turns a struct into the bytes of its marshalled layout and back.
/// </summary>
internal static class StructConverter
{
    internal static byte[] ToBytes(object structure)
    {
        int size = Marshal.SizeOf(structure);
        byte[] bytes = new byte[size];
        IntPtr buffer = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.StructureToPtr(structure, buffer, false);
            Marshal.Copy(buffer, bytes, 0, size);
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }
        return bytes;
    }

    /// <summary>
    /// Reads a struct of the given type from the start of the bytes, which must hold at least
    /// its size.
    /// </summary>
    internal static object ToStruct(byte[] bytes, Type type)
    {
        int size = Marshal.SizeOf(type);
        IntPtr buffer = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.Copy(bytes, 0, buffer, size);
            return Marshal.PtrToStructure(buffer, type);
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }
    }
}

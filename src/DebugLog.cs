/*
 * Logging hook whose call sites compile only in DEBUG builds.
 */
using System.Diagnostics;

internal sealed class DebugLog
{
    [Conditional("DEBUG")]
    public static void WriteDebugLine(string file)
    {
    }
}

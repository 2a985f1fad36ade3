// Stand-in for the protector's runtime, which runs the bodies it hides in an encrypted resource.
// None of the hidden bodies is here: Register does nothing, and Invoke answers as a licence
// server that always refuses.

using System.IO;

internal static class ResourceLoader
{
    private static readonly AppRunner runner = new AppRunner();

    internal static AppRunner GetRunner()
    {
        return runner;
    }

    internal static Stream GetResourceStream()
    {
        return Stream.Null;
    }
}

internal sealed class AppRunner
{
    // The licence requests that ask for a verdict (activated, licence check); the others ask for
    // key material.
    private static readonly string[] verdictKeys = { "qifaggtgiE", "N0W,OgtgiE" };

    internal void Register(Stream stream, string key, object[] args)
    {
    }

    // Refuses every licence request: a verdict is false and key material is empty.
    internal object Invoke(Stream stream, string key, object[] args)
    {
        if (System.Array.IndexOf(verdictKeys, key) >= 0)
        {
            return false;
        }
        return new byte[0];
    }
}

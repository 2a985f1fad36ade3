/*
 * The static constructor registers a resource stream with the runner that ResourceLoader provides,
 * so it runs before any check. Each method then invokes a named entry on that stream and casts the
 * result, to a bool for activation and version checks or to a byte array for the key and
 * signature. CheckLicense passes sVerInfo as its only argument.
 */
using System.Windows.Forms;
using BFDX_Common;
using System.IO;

internal static class LicenseGate
{
    static LicenseGate()
    {
        AppRunner uISystemRegHelper = ResourceLoader.GetRunner();
        Stream uISystemRegHelperStream = ResourceLoader.GetResourceStream();
        string registerKey = "/<JT?gtgiE";
        uISystemRegHelper.Register(uISystemRegHelperStream, registerKey, null);
    }

    internal static bool IsActivated()
    {
        return (bool)ResourceLoader.GetRunner().Invoke(ResourceLoader.GetResourceStream(), "qifaggtgiE", null);
    }

    internal static byte[] LicenseKey()
    {
        return (byte[])ResourceLoader.GetRunner().Invoke(ResourceLoader.GetResourceStream(), "6B^'WgtgiE", null);
    }

    internal static byte[] LicenseSignature()
    {
        return (byte[])ResourceLoader.GetRunner().Invoke(ResourceLoader.GetResourceStream(), "hNcgLgtgiE", null);
    }

    internal static bool CheckLicense(byte[] sVerInfo)
    {
        return (bool)ResourceLoader.GetRunner().Invoke(ResourceLoader.GetResourceStream(), "N0W,OgtgiE", new object[] {
            sVerInfo
        });
    }

}

/// <summary>
/// The program's own readable constants that sit beside the hidden strings: the format that puts
/// a caption into a label, the catalog keys of the model selector's captions, and the member names
/// its combo boxes bind to.
/// </summary>
internal static partial class StringLookup
{
    internal const string BF8250M4A = "{0}";

    internal const string Country = "Country";
    internal const string HighVersion = "HighVersion";
    internal const string HighVersionGPS = "HighVersionGPS";
    internal const string HighVersionBluetooth = "HighVersionBluetooth";
    internal const string HighVersionmPower = "HighVersionmPower";
    internal const string High6 = "High6";
    internal const string ProductModel = "ProductModel";
    internal const string SaleLock = "SaleLock";

    internal const string ModelCode = "ModelCode";
    internal const string ModelCode2 = "ModelCode";
    internal const string OptionValueMember = "Key";
    internal const string OptionDisplayMember = "Value";
}

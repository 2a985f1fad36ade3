using System.Collections.Generic;
using DM037_V2.Model;

/// <summary>
/// The option functions of a model that has them. The option byte (the last byte of the model
/// code, ucnDeviceInfo[7]) packs GPS into bit 0, Bluetooth into bit 1 and mPower into bit 2, as
/// ModelSelectorPanel's check boxes do, so an option's CodeNumber is its byte.
/// </summary>
public sealed class OptionCatalog
{
    private const int GpsBit = 1 << 0;
    private const int BluetoothBit = 1 << 1;
    private const int MPowerBit = 1 << 2;

    /// <summary>
    /// The value of ModelSelectorPanel's custom entry, whose functions come from the check boxes.
    /// </summary>
    private const int CustomCodeNumber = 67;

    /// <summary>
    /// One item for each combination of the three functions, CodeNumber 0 to 7.
    /// </summary>
    public static IList<OptionalFunction> PhoneSaleLockItems
    {
        get
        {
            IList<OptionalFunction> items = new List<OptionalFunction>();
            for (int codeNumber = 0; codeNumber <= (GpsBit | BluetoothBit | MPowerBit); codeNumber++)
            {
                items.Add(Create(codeNumber));
            }

            return items;
        }
    }

    /// <summary>
    /// The custom entry (67) that ModelSelectorPanel adds after the catalog items.
    /// </summary>
    public static OptionalFunction CustomerSaleLockItem
    {
        get { return new OptionalFunction(CustomCodeNumber, ModelCatalog.LocalizedStrings[StringLookup.High6], false, false, false); }
    }

    /// <summary>
    /// No optional function: option byte 0.
    /// </summary>
    public static OptionalFunction NoOptionalFunction
    {
        get { return Create(0); }
    }

    /// <summary>
    /// What a radio without option functions, or without a stored option, is compared as.
    /// </summary>
    public static OptionalFunction DefaultOption
    {
        get { return NoOptionalFunction; }
    }

    public OptionalFunction GetOptionalFunction(int codeNumber)
    {
        return Create(codeNumber);
    }

    /// <summary>
    /// The option that a product info's option byte stands for.
    /// </summary>
    public OptionalFunction GetOptionalFunctionType(byte optionByte)
    {
        return Create(optionByte);
    }

    private static OptionalFunction Create(int codeNumber)
    {
        bool gps = (codeNumber & GpsBit) != 0;
        bool bluetooth = (codeNumber & BluetoothBit) != 0;
        bool mPower = (codeNumber & MPowerBit) != 0;
        return new OptionalFunction(codeNumber, Describe(gps, bluetooth, mPower, codeNumber), gps, bluetooth, mPower);
    }

    /// <summary>
    /// The code number followed by the captions of ModelSelectorPanel's check boxes for the
    /// functions it holds, e.g. "3 GPS Bluetooth" in English.
    /// </summary>
    private static string Describe(bool gps, bool bluetooth, bool mPower, int codeNumber)
    {
        List<string> parts = new List<string>();
        parts.Add(codeNumber.ToString());
        if (gps)
        {
            parts.Add(ModelCatalog.LocalizedStrings[StringLookup.HighVersionGPS]);
        }

        if (bluetooth)
        {
            parts.Add(ModelCatalog.LocalizedStrings[StringLookup.HighVersionBluetooth]);
        }

        if (mPower)
        {
            parts.Add(ModelCatalog.LocalizedStrings[StringLookup.HighVersionmPower]);
        }

        return string.Join(" ", parts);
    }
}

using System.Collections.Generic;
using DM037_V2.Model;

/// <summary>
/// The fields of a record that the table layout a model's tables are written in doesn't hold, so
/// that the record panels leave them out: an edit of such a field would be lost on Save and Open.
/// The layout is picked by the model's flags in the order RadioDataBuilder and
/// RadioProgrammer.ParseCpsRecords pick it (version 2.50 first, then cluster, then high version).
/// </summary>
public static class LayoutFields
{
    /// <summary>
    /// The clock of the general settings: the serializer stamps the current time in its place.
    /// </summary>
    public static readonly string[] Clock = new string[]
    {
        "ucTimeYear", "ucTimeMonth", "ucTimeDate", "ucTimeClock", "ucTimeMinute", "ucTimeSecond"
    };

    /// <summary>
    /// The time zone of the general settings, which only the layouts with the clock hold.
    /// </summary>
    public static readonly string[] TimeZone = new string[]
    {
        "ucGMTStandard", "ucClockDiffenrence", "ucMinuteDiffenrence", "ucTimeZoneID"
    };

    /// <summary>
    /// The fields of the general settings (DBT_GS) that the model's layout doesn't hold: the
    /// cluster layout (GsSettingsExtendedBytes) has no power-save delay and no presets; the 80-byte
    /// layout (GsSettingsBytes) and the 68-byte one (DataAdv, without the clock and time zone) have
    /// no power-on mode and no key times.
    /// </summary>
    public static string[] GeneralSettings(Model model)
    {
        List<string> names = new List<string>(Clock);
        if (model.HasCluster && !model.IsVer250)
        {
            names.AddRange(new string[]
            {
                "ucPowerSaveDelayTime", "ucPresetZone1", "ucPresetChannel1", "ucPresetZone2", "ucPresetChannel2",
                "ucPresetZone3", "ucPresetChannel3", "ucPresetZone4", "ucPresetChannel4"
            });
            return names.ToArray();
        }
        names.AddRange(new string[] { "ucPowerOnMode", "usMenuTime", "usPressTime", "usAlarmPressOutTime", "usDefKeyInput" });
        if (model.ModelFunction.GeneralSetting.DataAdv)
        {
            names.AddRange(TimeZone);
        }
        return names.ToArray();
    }

    /// <summary>
    /// The fields of the GPS settings (DBT_GPS) that the model's layout doesn't hold: the basic
    /// layout (GpsBytes, for models with neither the high version nor version 2.50) has no baud
    /// rate, no time zone id and no information format.
    /// </summary>
    public static string[] Gps(Model model)
    {
        return model.HightVer || model.IsVer250 ? new string[0] : new string[] { "ucGpsBaud", "ucTimeZoneId", "ucInfoFormat" };
    }

    /// <summary>
    /// The fields of a channel (DBT_CHANNEL) that the model's layout doesn't hold: the offset,
    /// which ModelParser works out from the two frequencies, and the digital flags that the
    /// model's digital block (ChannelBytes, ChannelCompactBytes) leaves out.
    /// </summary>
    public static string[] Channel(Model model)
    {
        List<string> names = new List<string>();
        names.Add("uloffSet");
        if (model.IsVer250)
        {
            // DigitalChannelHopBytes.
            names.AddRange(new string[] { "ucPriorIntEnable", "ueVirtualCluster", "ueCallPriority", "ueSite" });
        }
        else if (model.HasCluster || (model.HightVer && !model.IsR7F))
        {
            // DigitalChannelCompatBytes.
            names.AddRange(new string[] { "ucPriorIntEnable", "ueVirtualCluster", "ueCallPriority", "ueSite", "ubDispPos", "ueMaxHop" });
        }
        else if (model.HightVer)
        {
            // DigitalChannelExtendedBytes, with the site only in the SVT layout.
            names.AddRange(new string[]
            {
                "ucPriorIntEncode", "ucPriorIntDecode", "ucReliablePriorInt", "ubSingleFreqReapter",
                "ubGroupNetVisible", "ubVoiceFrameCheck", "ubDispPos", "ueChCompatibleMode", "ueMaxHop"
            });
            if (!model.ModelFunction.DigitCh.IsSVT)
            {
                names.Add("ueSite");
            }
        }
        else
        {
            // DigitalChannelBytes; the work mode it writes in bit 4 is read from bit 3
            // (ModelParser.ParseDigitalChannel).
            names.AddRange(new string[]
            {
                "ueWorkMode", "ueVirtualCluster", "ueSite", "ucPriorIntEncode", "ucPriorIntDecode", "ucReliablePriorInt",
                "ubSingleFreqReapter", "ubGroupNetVisible", "ubVoiceFrameCheck", "ubDispPos", "ubDecryptMultiKey",
                "ubEncryptRandomKey", "ueChCompatibleMode", "ueMaxHop"
            });
        }
        return names.ToArray();
    }
}

/// <summary>
/// Capacities of the code plug tables. Where the code shows a number (record layouts, array
/// sizes, padding loops) it is used; the others are chosen to keep each id within the byte or
/// word that stores it, and say so.
/// </summary>
public static class Limits
{
    /// <summary>
    /// RX group lists of low version and R7F radios (chosen).
    /// </summary>
    public const int GroupCount = 32;

    /// <summary>
    /// RX group lists of other high version radios, whose record holds a two-byte id (chosen).
    /// </summary>
    public const int HighGroupCount = 64;

    /// <summary>
    /// Analog alarms (chosen).
    /// </summary>
    public const int MaxAnalogAlarmCount = 32;

    /// <summary>
    /// Digital alarms (chosen).
    /// </summary>
    public const int MaxDigitalAlarmCount = 32;

    /// <summary>
    /// Scan lists (chosen).
    /// </summary>
    public const int MaxScanCount = 32;

    /// <summary>
    /// Roam lists (chosen).
    /// </summary>
    public const int MaxRoamCount = 32;

    /// <summary>
    /// Digital contact groups (chosen).
    /// </summary>
    public const int MaxDcgCount = 32;

    /// <summary>
    /// Contact slots of a DCG record: RadioConfigBuilder.BuildDcgEntry fills 128.
    /// </summary>
    public const int DcgContactSlots = 128;

    /// <summary>
    /// Preset SMS: ReadConfiguration and GroupFileStore.Load pad the list to 10.
    /// </summary>
    public const int SmsCount = 10;

    /// <summary>
    /// Cluster SMS list: ReadConfiguration pads it to 30.
    /// </summary>
    public const int SmsListCount = 30;

    /// <summary>
    /// Cluster SMS rows of SmsGridControl, which has 10 rows; GroupFileStore.Load pads the list to
    /// 10, so no more can be assumed.
    /// </summary>
    public const int MaxSmsCount = 10;

    /// <summary>
    /// Zones: the largest ZoneMaxCount of the preset models.
    /// </summary>
    public const int MAX_ZONE = 128;

    /// <summary>
    /// Channels: the largest CHMaxCount of the preset models.
    /// </summary>
    public const int MaxChannelCount = 1024;

    /// <summary>
    /// Channels of one zone: MainForm3 stops adding at 32, the CHPerZoneMaxCount of the high
    /// version models.
    /// </summary>
    public const int MAX_CHANNEL_NUM_PERZONE = 32;

    /// <summary>
    /// Channel slots of the 68-byte zone record: 1 + 1 + 2 * 16 + 34.
    /// </summary>
    public const int LowZoneChannelSlots = 16;

    /// <summary>
    /// Channel slots reserved in the 164-byte zone record: 2 + 2 * 64 + 34.
    /// </summary>
    public const int HighZoneChannelSlots = 64;

    /// <summary>
    /// Site infos of the free networking table (chosen).
    /// </summary>
    public const int MaxSiteCount = 32;

    /// <summary>
    /// Cluster DMR contact ids and private numbers (chosen, like the largest ContactMaxCount).
    /// </summary>
    public const int MaxDmrContactCount = 1000;

    /// <summary>
    /// Cluster DMR contacts of one call type (chosen: half of MaxDmrContactCount).
    /// </summary>
    public const int MaxDmrContactsPerType = 500;

    /// <summary>
    /// Cluster groups: a group list holds 32 slots (GroupListEditor).
    /// </summary>
    public const int MaxGroupCount = 32;

    /// <summary>
    /// Cluster fixed and flex channel lists (chosen).
    /// </summary>
    public const int MaxChannelLists = 256;

    /// <summary>
    /// Fixed channel list ids.
    /// </summary>
    public const int MaxFixedChannelCount = MaxChannelLists;

    /// <summary>
    /// Flex channel list ids.
    /// </summary>
    public const int MaxFlexChannelCount = MaxChannelLists;

    /// <summary>
    /// Cluster channel numbers: ScanSettingsControl caps the channel range at 4094.
    /// </summary>
    public const int MaxChannelNumber = 4094;

    /// <summary>
    /// Encryption keys of one key table (chosen).
    /// </summary>
    public const int MaxKeyCount = 16;

    /// <summary>
    /// Key codes run from 1 below this; 255 is the "no key" id of the key lists.
    /// </summary>
    public const int MaxKeyCode = 255;

    /// <summary>
    /// Keys of the alternate key table, the same limit as the other key tables.
    /// </summary>
    public const int MaxEncryptKeys = MaxKeyCount;
}

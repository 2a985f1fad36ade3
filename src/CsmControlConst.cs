/// <summary>
/// Keys and formats of the channel editor's lists (ChannelListBuilder). The power keys are the
/// stored power levels (see Power), the slot keys the stored time slot choices, beside the N/A
/// key 255. A tone's key is ten times the tone as a whole number (88.5 gives "885"), its text
/// the tone with one decimal.
/// </summary>
public static class CsmControlConst
{
    public const string POWERLEVEL_LOW = "0";
    public const string POWERLEVEL_HIGH = "1";
    public const string POWERLEVEL_MEDIUM = "2";
    public const string POWERLEVEL_OTHER = "3";

    public const string SLOT_AUTO = "0";
    public const string SLOT_1 = "1";
    public const string SLOT_2 = "2";
    public const string SLOT_OTHER = "3";

    public const string TONE_VALUE_FORMAT = "0";
    public const string TONE_DISPLAY_FORMAT = "0.0";
}

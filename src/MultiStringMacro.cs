/// <summary>
/// Catalog keys of the channel editor's texts (ChannelListBuilder): each key is the member name,
/// looked up in ModelCatalog.LocalizedStrings.
/// </summary>
public static class MultiStringMacro
{
    /// <summary>
    /// Each value is its member's name, since the text itself is the key looked up in
    /// ModelCatalog.LocalizedStrings; a string changed alone looks up a different key.
    /// </summary>
    public const string MSG_M_CHANNEL = "MSG_M_CHANNEL";
    public const string MSG_M_PowerLow = "MSG_M_PowerLow";
    public const string MSG_M_PowerHigh = "MSG_M_PowerHigh";
    public const string MSG_M_PowerMid = "MSG_M_PowerMid";
    public const string MSG_M_PowerOther = "MSG_M_PowerOther";
    public const string MSG_M_OperNA = "MSG_M_OperNA";
    public const string MSG_M_OperAuto = "MSG_M_OperAuto";
    public const string MSG_M_OperSlot1 = "MSG_M_OperSlot1";
    public const string MSG_M_OperSlot2 = "MSG_M_OperSlot2";
    public const string MSG_M_OperSlotOther = "MSG_M_OperSlotOther";
    public const string MSG_M_IS_DEFAULT = "MSG_M_IS_DEFAULT";
    public const string MSG_M_IS_AVAILABLE = "MSG_M_IS_AVAILABLE";
    public const string MSG_M_IS_NOT_AVAILABLE = "MSG_M_IS_NOT_AVAILABLE";
    public const string MSG_M_InfoNone = "MSG_M_InfoNone";
    public const string MSG_M_DisplayMode1 = "MSG_M_DisplayMode1";
    public const string MSG_M_DisplayMode2 = "MSG_M_DisplayMode2";
}

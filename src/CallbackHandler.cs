/// <summary>
/// What the session's clipboard slot (CallbackSlot) holds: a copied zone or a copied channel.
/// MainForm2 names them Zone and Channel, MainForm3 ZoneCopied and ChannelCopied.
/// </summary>
internal enum CallbackHandler
{
    None,
    Zone,
    Channel,
    ZoneCopied = Zone,
    ChannelCopied = Channel
}

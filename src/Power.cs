/// <summary>
/// Transmit power level of a channel (DBT_CHANNEL.ueTxPowerLevel), numbered as the power list
/// items of ChannelListBuilder: CsmControlConst.POWERLEVEL_LOW "0", POWERLEVEL_HIGH "1",
/// POWERLEVEL_MEDIUM "2".
/// </summary>
public enum Power : byte
{
    Low = 0,
    High = 1,
    Medium = 2
}

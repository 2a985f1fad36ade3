namespace ZoneTools
{
    /// <summary>
    /// One entry of a channel's scan list choice (ChannelListBuilder.GetScanListOptions). No part
    /// of the CPS reads an entry back, so it keeps none of what it is made with.
    /// </summary>
    public sealed class SelectOption
    {
        public SelectOption(int index, string key, string text, bool enabled)
        {
        }
    }
}

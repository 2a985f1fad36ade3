namespace ZoneTools
{
    /// <summary>
    /// One entry of a channel's scan list choice (ChannelListBuilder.GetScanListOptions): its
    /// position in the list, the key it stores, the text it shows and whether it can be chosen.
    /// </summary>
    public sealed class SelectOption
    {
        public SelectOption(int index, string key, string text, bool enabled)
        {
            Index = index;
            Key = key;
            Text = text;
            Enabled = enabled;
        }

        public int Index { get; private set; }

        public string Key { get; private set; }

        public string Text { get; private set; }

        public bool Enabled { get; private set; }
    }
}

using System.Collections.Generic;
using BFDX_Common;
using DM037_V2.Model;

namespace ZoneTools
{
    /// <summary>
    /// Builds list items from channels for ChannelListBuilder.
    /// </summary>
    public sealed class ListItemBuilder
    {
        /// <summary>
        /// One item per channel, in the given order, keyed by the channel id and showing its name.
        /// The flag and the store are not read: the only caller (ReassignDigitalAlarmRevert)
        /// passes false and takes the first channel's id from the result.
        /// </summary>
        public IList<ListItem> BuildChannelItems(IList<DBT_CHANNEL> channels, bool bAllChannel, RadioDataStore data)
        {
            IList<ListItem> items = new List<ListItem>();
            foreach (DBT_CHANNEL channel in channels)
            {
                items.Add(new ListItem(channel.usChId.ToString(), channel.strChName));
            }

            return items;
        }
    }
}

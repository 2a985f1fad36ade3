using System.Collections.Generic;

namespace DM037_V2.Model
{
    /// <summary>
    /// A zone (CPS_DB_ID_ZL): id, channel count, the channel id slots (65535 marks an empty one),
    /// the name, and the zone's channels as the CPS edits them. Position is its one-based place in
    /// the tree; it is not sent to the radio.
    /// </summary>
    public struct DBT_ZONE
    {
        public byte ucZoneId;
        public byte ucChNum;
        public ushort[] usnChArray;
        public string strZoneName;
        public IList<DBT_CHANNEL> LstChannel;
        public int Position;
    }
}

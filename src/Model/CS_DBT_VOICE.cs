namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster voice prompts (CPS_DB_ID_CS_VOICE and CPS_DB_ID_CS_VOICE_EXT), one record of Size
    /// bytes, the frame RadioConfigSerializer.CsVoiceBytes builds: the first prompt byte, the
    /// third prompt byte and the call alert count; the rest is reserved.
    /// </summary>
    public sealed class CS_DBT_VOICE
    {
        public const int Size = 20;

        public CsPart1 Prompt1;
        public CsPart3 Prompt3;
        public byte ucCallAlertCnt;

        /// <summary>
        /// The record; withAlertCount false leaves the call alert count byte zero.
        /// </summary>
        public byte[] ToBytes(bool withAlertCount)
        {
            byte[] buff = new byte[Size];
            buff[0] = Prompt1.toByte();
            buff[1] = Prompt3.toByte();
            if (withAlertCount)
            {
                buff[2] = ucCallAlertCnt;
            }
            return buff;
        }

        /// <summary>
        /// Fills this record from the table data; false when the data is too short.
        /// withAlertCount false leaves the call alert count as it is.
        /// </summary>
        public bool ToModel(byte[] data, bool withAlertCount)
        {
            if (data == null || data.Length < 3)
            {
                return false;
            }
            Prompt1 = new CsPart1().toModel(data[0]);
            Prompt3 = new CsPart3().toModel(data[1]);
            if (withAlertCount)
            {
                ucCallAlertCnt = data[2];
            }
            return true;
        }
    }
}

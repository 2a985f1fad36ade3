namespace DM037_V2.Model
{
    /// <summary>
    /// A voice recording: its id, its declared length and its content.
    /// </summary>
    public class DBT_VOICE_RECORDING
    {
        public uint ulVoiceRecId;
        public uint ulContentLen;
        public byte[] pulContent;
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// First prompt byte of the cluster voice settings (CS_DBT_VOICE.Prompt1). No part of the CPS
    /// reads its bits, so it keeps the byte as read.
    /// </summary>
    public struct CsPart1
    {
        private byte value;

        public CsPart1 toModel(byte data)
        {
            value = data;
            return this;
        }

        public byte toByte()
        {
            return value;
        }
    }

    /// <summary>
    /// Third prompt byte of the cluster voice settings (CS_DBT_VOICE.Prompt3). No part of the CPS
    /// reads its bits, so it keeps the byte as read.
    /// </summary>
    public struct CsPart3
    {
        private byte value;

        public CsPart3 toModel(byte data)
        {
            value = data;
            return this;
        }

        public byte toByte()
        {
            return value;
        }
    }
}

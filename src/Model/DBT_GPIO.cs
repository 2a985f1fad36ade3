namespace DM037_V2.Model
{
    /// <summary>
    /// External audio input and output lines of the radio (CPS_DB_ID_GPIO, 20 bytes, the first
    /// three used).
    /// </summary>
    public class DBT_GPIO
    {
        public byte Busy;
        public byte PTT;
        public byte BackToBack;
        public byte[] ucReversed;
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// Man-down (upend) detection of the radio: six settings and 2 reserved bytes.
    /// </summary>
    public class DBT_UPEND
    {
        public byte ucManDown;
        public byte ucTrigMode;
        public byte ucTrigGradient;
        public byte ucTrigEntryDelayTime;
        public byte ucTrigExitDelayTime;
        public byte ucManDownPreAlertTime;
        public byte[] ucReversed;
    }
}

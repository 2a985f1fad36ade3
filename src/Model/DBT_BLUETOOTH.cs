namespace DM037_V2.Model
{
    /// <summary>
    /// Bluetooth setting of the radio (CPS_DB_ID_BLUETOOTH): the mode byte.
    /// </summary>
    public class DBT_BLUETOOTH
    {
        public byte Mode;
    }
}

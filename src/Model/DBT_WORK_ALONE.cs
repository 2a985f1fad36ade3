namespace DM037_V2.Model
{
    /// <summary>
    /// Lone-worker settings of the radio (4 bytes).
    /// </summary>
    public class DBT_WORK_ALONE
    {
        public byte ucWorkAlone;
        public byte ucWorkAloneResponseTime;
        public byte ucWorkAloneReminderTime;
        public byte ucWorkAloneResponseOper;
    }
}

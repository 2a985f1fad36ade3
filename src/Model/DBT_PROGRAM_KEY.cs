namespace DM037_V2.Model
{
    /// <summary>
    /// Programming key of the radio (CPS_DB_ID_W_PK), sent as it is stored.
    /// </summary>
    public struct DBT_PROGRAM_KEY
    {
        public byte[] ucnProgramKey;
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// Patrol update block of the radio, kept as its raw 20 bytes.
    /// </summary>
    public class DBT_PATROL_UPDATE
    {
        public byte[] ucReversed;
    }
}

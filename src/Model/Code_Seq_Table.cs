namespace DM037_V2.Model
{
    /// <summary>
    /// The CPS's built-in values: the default 5-tone code sequence, written as ASCII tone codes
    /// into the 8-byte sequence fields of new 5-tone records.
    /// </summary>
    public static class Resources
    {
        public static class Code_Seq_Table
        {
            public const string Table_00 = "12345";
        }
    }
}

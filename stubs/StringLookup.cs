// Stand-in for the protector's string decoder. The program's own strings stay hidden: every id
// gives the same kind of placeholder, never the hidden text. The placeholder is the id's digits
// left-padded with zeros to 22 characters followed by "==", so that it is a well-formed base64
// value for the call sites that decode it (the AES IV, the RSA key).
internal static partial class StringLookup
{
    internal static string fix(int id)
    {
        return id.ToString().PadLeft(22, '0') + "==";
    }

    internal static string FormatString(int id)
    {
        return fix(id);
    }
}

// Stand-in for the protector's string decoder. The program's own strings stay hidden: every id
// gives the same kind of placeholder, never the hidden text. The placeholder is the id's digits
// left-padded with zeros to 22 characters followed by "==", so that it is a well-formed base64
// value for the call sites that decode it (the AES IV, the RSA key).
// Where the program's own code builds one hidden string from others, cuts one at another or holds
// one to a fixed form, that id's placeholder keeps the relation, and only that: it is joined from
// the others' placeholders, or takes the form the code checks, made from the id's own digits.
using System.Collections.Generic;
using System.Linq;

internal static partial class StringLookup
{
    private const int Separator = 778198394;
    private const int ModelCodeSuffix = 778195395;

    /// <summary>
    /// ModelCatalog.FindModelByData: the product info holds 7 characters of a model code (the
    /// modelCode argument of PresetModel01..16), followed there by fix(778195395). A model code is
    /// its id's last 7 digits + that placeholder.
    /// </summary>
    private static readonly int[] ModelCodes =
    {
        778269969, 778270443, 778270410, 778270377, 778270336, 778270310,
        778270266, 778270261, 778270217, 778270700, 778270659, 778270629,
    };

    /// <summary>Ids held to a fixed form: the id's own last digits, as many as given.</summary>
    private static readonly Dictionary<int, int> OwnDigits = new Dictionary<int, int>
    {
        // MainForm2 and the key panels: joined to 10 hex digits to make a 12-digit (6-byte) key.
        { 778209611, 2 },
        // MainForm2 paste: joined into channel and zone names held to 16 characters.
        { 778264122, 2 },
        // ModelCatalog.GenerateRandomAlphaNumeric: its alphabet, whose output the key managers
        // parse as hex digits.
        { 778268861, 9 }, { 778268787, 9 },
    };

    /// <summary>Ids whose placeholder is the others' joined in order (the id itself: its own form).</summary>
    private static readonly Dictionary<int, int[]> Joined = new Dictionary<int, int[]>
    {
        // MainForm2 tree: a node named fix(A) + id opens the panel and menu of GetNodeKey (the part
        // before fix(778198394)) == fix(B), so fix(A) is fix(B) + fix(778198394).
        { 778181943, new[] { 778182157, Separator } }, // digital alarm
        { 778193691, new[] { 778190950, Separator } }, // analog alarm
        { 778224156, new[] { 778239448, Separator } }, // scan list
        { 778225523, new[] { 778223722, Separator } }, // roam list
        { 778199118, new[] { 778199415, Separator } }, // RX group list (RxGroupListPanel.UpdateNode too)
        { 778201004, new[] { 778199181, Separator } }, // DCG
        { 778261090, new[] { 778215196, Separator } }, // zone (OnZoneSelected too)
        { 778209004, new[] { 778208888, Separator } }, // cluster group (MainForm3 too)
        // MainForm2.OnChannelSelected finds a channel node, named by its type's key + fix(778198394) + id.
        { 778260997, new[] { 778202286, Separator } },
        { 778261480, new[] { 778193514, Separator } },
        { 778261471, new[] { 778203844, Separator } },
        // MainForm2: the key-list nodes open the panel of fix(778180696), which picks its list by
        // the marker fix(778261009) or fix(778261007) in the node's name, else the third list.
        { 778261219, new[] { 778180696, Separator, 778261009 } },
        { 778261192, new[] { 778180696, Separator, 778261007 } },
        { 778261169, new[] { 778180696, Separator, 778261169 } },
    };

    internal static string fix(int id)
    {
        string digits = id.ToString();
        if (ModelCodes.Contains(id))
        {
            return digits.Substring(digits.Length - 7) + fix(ModelCodeSuffix);
        }
        int count;
        string own = OwnDigits.TryGetValue(id, out count) ? digits.Substring(digits.Length - count) : digits.PadLeft(22, '0') + "==";
        int[] parts;
        return Joined.TryGetValue(id, out parts) ? string.Concat(parts.Select(p => p == id ? own : fix(p))) : own;
    }

    internal static string FormatString(int id)
    {
        return fix(id);
    }
}

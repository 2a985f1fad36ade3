/// <summary>
/// Fixed texts of the program that are not taken from the language catalog.
/// </summary>
public static class ConstantString
{
    /// <summary>
    /// Prefix of a new zone's name; ZoneManager appends 1, 2, 3 and so on.
    /// </summary>
    public const string DefaultCreateZoneNameStr = "Zone";
}

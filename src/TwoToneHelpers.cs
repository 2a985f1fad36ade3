using System.Linq;

/// <summary>
/// Id and name for a new two-tone system.
/// </summary>
public sealed class TwoToneSysHelper
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    /// <summary>
    /// The lowest id that no two-tone system uses; 255 marks an empty entry and is not given out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetTwoToneSystems(), item => item.ucParaId, byte.MaxValue);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no two-tone system has.
    /// </summary>
    public string GetName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_2TONE_SYSTEM"], byte.MaxValue,
            name => dataStore.GetTwoToneSystems().Any(item => modelCatalog.DecodeUnicodeString(item.strName) == name));
    }
}

/// <summary>
/// Id, sort id and name for a new two-tone contact.
/// </summary>
public sealed class SortHelper
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    /// <summary>
    /// The lowest id that no two-tone contact uses; 255 marks an empty entry and is not given out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetTwoToneContacts(), item => item.ucParaId, byte.MaxValue);
    }

    /// <summary>
    /// The lowest sort id that no two-tone contact uses.
    /// </summary>
    public byte GetSortId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetTwoToneContacts(), item => item.ucSortId, byte.MaxValue);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no two-tone contact has.
    /// </summary>
    public string GetName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_2TONE_CONTACT"], byte.MaxValue,
            name => dataStore.GetTwoToneContacts().Any(item => modelCatalog.DecodeUnicodeString(item.strName) == name));
    }
}

/// <summary>
/// Id for a new two-tone property.
/// </summary>
public sealed class TwoToneHelper
{
    /// <summary>
    /// The lowest id that no two-tone property uses; 255 marks an empty entry and is not given
    /// out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetTwoToneProperties(), item => item.ucParaId, byte.MaxValue);
    }
}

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
        for (int id = 0; id < byte.MaxValue; id++)
        {
            if (!dataStore.GetTwoToneSystems().Any(item => item.ucParaId == id))
            {
                return (byte)id;
            }
        }
        return 0;
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no two-tone system has.
    /// </summary>
    public string GetName(RadioDataStore dataStore)
    {
        string prefix = ModelCatalog.LocalizedStrings["STR_2TONE_SYSTEM"];
        string name = string.Empty;
        for (int index = 0; index < byte.MaxValue; index++)
        {
            name = prefix + (index + 1).ToString();
            if (!dataStore.GetTwoToneSystems().Any(item => modelCatalog.DecodeUnicodeString(item.strName) == name))
            {
                break;
            }
        }
        return name;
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
        for (int id = 0; id < byte.MaxValue; id++)
        {
            if (!dataStore.GetTwoToneContacts().Any(item => item.ucParaId == id))
            {
                return (byte)id;
            }
        }
        return 0;
    }

    /// <summary>
    /// The lowest sort id that no two-tone contact uses.
    /// </summary>
    public byte GetSortId(RadioDataStore dataStore)
    {
        for (int id = 0; id < byte.MaxValue; id++)
        {
            if (!dataStore.GetTwoToneContacts().Any(item => item.ucSortId == id))
            {
                return (byte)id;
            }
        }
        return 0;
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no two-tone contact has.
    /// </summary>
    public string GetName(RadioDataStore dataStore)
    {
        string prefix = ModelCatalog.LocalizedStrings["STR_2TONE_CONTACT"];
        string name = string.Empty;
        for (int index = 0; index < byte.MaxValue; index++)
        {
            name = prefix + (index + 1).ToString();
            if (!dataStore.GetTwoToneContacts().Any(item => modelCatalog.DecodeUnicodeString(item.strName) == name))
            {
                break;
            }
        }
        return name;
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
        for (int id = 0; id < byte.MaxValue; id++)
        {
            if (!dataStore.GetTwoToneProperties().Any(item => item.ucParaId == id))
            {
                return (byte)id;
            }
        }
        return 0;
    }
}

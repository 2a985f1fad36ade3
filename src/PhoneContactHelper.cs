using System.Linq;

/// <summary>
/// Id, sort id, phone number and name for a new phone contact
/// (RadioDataStore.GetPersonalContacts).
/// </summary>
public sealed class PhoneContactHelper
{
    /// <summary>
    /// The lowest id that no phone contact uses; 65535 marks an empty entry and is not given out.
    /// </summary>
    public ushort getId(RadioDataStore dataStore)
    {
        return (ushort)FreeIdSearch.LowestFreeId(dataStore.GetPersonalContacts(), item => item.usContactId, ushort.MaxValue);
    }

    /// <summary>
    /// The lowest sort id that no phone contact uses.
    /// </summary>
    public ushort getSortId(RadioDataStore dataStore)
    {
        return (ushort)FreeIdSearch.LowestFreeId(dataStore.GetPersonalContacts(), item => item.usSortId, ushort.MaxValue);
    }

    /// <summary>
    /// The first number from 1, as digits, that no phone contact has as its phone id.
    /// </summary>
    public string getCallNum(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(string.Empty, ushort.MaxValue,
            number => dataStore.GetPersonalContacts().Any(item => item.ucnPhoneID == number));
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no phone contact has.
    /// </summary>
    public string getName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_PHONE_CONTACT"], ushort.MaxValue,
            name => dataStore.GetPersonalContacts().Any(item => item.strName == name));
    }
}

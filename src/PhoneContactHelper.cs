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
        for (int id = 0; id < ushort.MaxValue; id++)
        {
            if (!dataStore.GetPersonalContacts().Any(item => item.usContactId == id))
            {
                return (ushort)id;
            }
        }
        return 0;
    }

    /// <summary>
    /// The lowest sort id that no phone contact uses.
    /// </summary>
    public ushort getSortId(RadioDataStore dataStore)
    {
        for (int id = 0; id < ushort.MaxValue; id++)
        {
            if (!dataStore.GetPersonalContacts().Any(item => item.usSortId == id))
            {
                return (ushort)id;
            }
        }
        return 0;
    }

    /// <summary>
    /// The first number from 1, as digits, that no phone contact has as its phone id.
    /// </summary>
    public string getCallNum(RadioDataStore dataStore)
    {
        string number = string.Empty;
        for (int index = 0; index < ushort.MaxValue; index++)
        {
            number = (index + 1).ToString();
            if (!dataStore.GetPersonalContacts().Any(item => item.ucnPhoneID == number))
            {
                break;
            }
        }
        return number;
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no phone contact has.
    /// </summary>
    public string getName(RadioDataStore dataStore)
    {
        string prefix = ModelCatalog.LocalizedStrings["STR_PHONE_CONTACT"];
        string name = string.Empty;
        for (int index = 0; index < ushort.MaxValue; index++)
        {
            name = prefix + (index + 1).ToString();
            if (!dataStore.GetPersonalContacts().Any(item => item.strName == name))
            {
                break;
            }
        }
        return name;
    }
}

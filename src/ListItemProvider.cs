/*
 * Builds lists of ListItem (id string, display text) from a RadioDataStore for selection controls:
 * SMS, preset SMS, status, digital and DMR contacts, per-contact call options and slots. Entries
 * whose id is the unused marker (255 for byte ids, 65535 for contact ids) are skipped. The SMS,
 * status, contact and slot lists add a localized placeholder carrying that marker id, so those
 * lists are never empty. Contact lists decode each caller id through ContactManager and filter by
 * the decoded type. GetCallOptions reuses GetPresetSmsItems to decide whether a preset-SMS option
 * appears.
 */
using System.Collections.Generic;
using BFDX_Common;
using DM037_V2.Model;

public sealed class ListItemProvider
{
    /// <summary>
    /// Instance catalog used only to decode contact names in GetContactItems.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();

    public ListItemProvider()
    {
    }

    public IList<ListItem> GetSmsItems(RadioDataStore store)
    {
        SmsDataHelper ts = new SmsDataHelper();
        IList<ListItem> ret;
        ret = new List<ListItem>();

        foreach (CS_DBT_SMS item in store.GetCsSms())
        {
            if (item.ucSmsId != 255)
            {
                ret.Add(new ListItem(item.ucSmsId.ToString(), ts.DecodeText(item.strContent)));
            }
        }

        // The placeholder is added only when no real message exists, so it never sits beside real
        // entries.
        if (ret.Count == 0)
        {
            ret.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
        }
        return ret;
    }

    /// <summary>
    /// Unlike GetSmsItems, this adds no placeholder and can return an empty list, which
    /// GetCallOptions relies on via Count.
    /// </summary>
    public IList<ListItem> GetPresetSmsItems(RadioDataStore store)
    {
        IList<ListItem> ret;
        SmsDataHelper ts = new SmsDataHelper();

        ret = new List<ListItem>();

        foreach (DBT_PRESET_SMS item in store.GetPresetSms())
        {
            if (item.ucSmsId != 255)
            {
                ret.Add(new ListItem(item.ucSmsId.ToString(), ts.DecodeText(item.strContent)));
            }
        }

        return ret;
    }

    public IList<ListItem> GetStatusItems(RadioDataStore store)
    {
        IList<ListItem> ret;
        CS_DBT_STATUS item;

        ret = new List<ListItem>();
        foreach (CS_DBT_STATUS status in store.GetCsStatuses())
        {
            item = status;
            if (item.ucStatusId == 255)
            {
                continue;
            }
            ret.Add(new ListItem(item.ucStatusId.ToString(), item.strContent));
        }
        // Same rule as for SMS: the 255 placeholder appears only when every status slot is unused.
        if (ret.Count == 0)
        {
            ret.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
        }
        return ret;
    }

    public IList<ListItem> GetContactItems(RadioDataStore store)
    {
        int nContactType = 0;
        int nCaller = 0;
        IList<ListItem> ret;
        ContactManager ch = new ContactManager();

        ret = new List<ListItem>();
        // The placeholder always comes first here, whether or not any contacts follow.
        ret.Add(new ListItem(65535.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
        bool pc_contact_ver = store.GetRadioModel().ContactVer;

        foreach (DBT_DCONTACT item in store.GetDigitalContacts())
        {
            if (item.usContactId == 65535)
            {
                continue;
            }
            // DecodeCallId writes nContactType through ref on every iteration, so each test below
            // sees the value for the current item only. Contacts decoding to type 3 are left out.
            ch.DecodeCallId(item.ulCallerId, ref nContactType, ref nCaller, pc_contact_ver, store.GetDmrBasic().ucCallMode);
            if (nContactType == 3)
            {
                continue;
            }
            ret.Add(new ListItem(item.usContactId.ToString(), modelCatalog.DecodeUnicodeString(item.strName)));
        }

        return ret;
    }

    public IList<ListItem> GetDmrContactItems(RadioDataStore store)
    {
        IList<ListItem> ret;
        ContactManager ch = new ContactManager();
        int nContactType = 0;
        int nCaller = 0;
        ret = new List<ListItem>();
        ret.Add(new ListItem(65535.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
        bool pc_contact_ver = store.GetRadioModel().ContactVer;

        foreach (CS_DBT_DMRCONTACT_LIST dmrContact in store.GetCsDmrContactLists())
        {
            if (dmrContact.ucContactID == 65535)
            {
                continue;
            }
            // This list takes its call mode from the CS general settings, whereas GetContactItems
            // uses the DMR basic settings.
            ch.DecodeCallId(dmrContact.ucCallID, ref nContactType, ref nCaller, pc_contact_ver, store.GetCsGeneralSettings().ucCallMode);
            // A contact is dropped only when both conditions hold: decoded type 1 and list call
            // type 2.
            if ((nContactType == 1) && (dmrContact.ucCallType == 2))
            {
                continue;
            }
            ret.Add(new ListItem(dmrContact.ucContactID.ToString(), dmrContact.strDMRName));
        }

        return ret;
    }

    /// <summary>
    /// contact_type is returned to the caller through ref. Type 1 yields up to two options and type
    /// 2 up to three. Any other type leaves the list empty.
    /// </summary>
    public IList<ListItem> GetCallOptions(ushort _usSmsContactId, ref int contact_type, RadioDataStore store)
    {
        int nCaller = 0;
        ContactManager ch = new ContactManager();
        IList<ListItem> ret = new List<ListItem>();

        DBT_DCONTACT contact = ch.FindContactById(_usSmsContactId, store);
        ch.DecodeCallId(contact.ulCallerId, ref contact_type, ref nCaller, store.GetRadioModel().ContactVer, store.GetDmrBasic().ucCallMode);

        if (contact_type == 1)
        {
            ret.Add(new ListItem(StringLookup.fix(778195395), ModelCatalog.LocalizedStrings[StringLookup.fix(778191794)]));
            // Rebuilds the whole preset list just to count it, so the preset option appears only
            // if at least one preset id is not 255.
            if (GetPresetSmsItems(store).Count > 0)
            {
                ret.Add(new ListItem(StringLookup.fix(778195286), ModelCatalog.LocalizedStrings[StringLookup.fix(778191785)]));
            }
        }
        else if (contact_type == 2)
        {
            ret.Add(new ListItem(StringLookup.fix(778195382), ModelCatalog.LocalizedStrings[StringLookup.fix(778191780)]));
            if (GetPresetSmsItems(store).Count > 0)
            {
                ret.Add(new ListItem(StringLookup.fix(778195286), ModelCatalog.LocalizedStrings[StringLookup.fix(778191785)]));
            }
            ret.Add(new ListItem(StringLookup.fix(778195269), ModelCatalog.LocalizedStrings[StringLookup.fix(778191763)]));
        }

        return ret;
    }

    public IList<ListItem> GetSlotItems()
    {
        IList<ListItem> ret = new List<ListItem>();
        ret.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
        // Ids 0–16 are labelled 1–17, giving 18 entries in total with the placeholder.
        for (int i = 0; i < 17; i++)
        {
            ret.Add(new ListItem(i.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778262303)] + (i + 1).ToString()));
        }
        return ret;
    }
}

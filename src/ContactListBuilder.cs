/*
 * Builds the key/label lists behind drop-down choices: contacts, default slots, preset messages,
 * and several variants of a function menu chosen by key function and feature flags. Each menu
 * builder fills a full list in a fixed order from the static row tables and single entries, then
 * removes entries whose flag is off. Labels come from Text, which passes an integer id through
 * StringLookup.fix and looks the result up in ModelCatalog.LocalizedStrings. The shared helpers
 * are static; the only instance state is the ModelCatalog that BuildContactItems uses to clean
 * contact names.
 */
using System.Collections.Generic;
using BFDX_Common;
using DM037_V2.Model;


/// <summary>
/// Returns new lists on every call and does not keep them, so callers may change what they receive
/// without affecting later calls.
/// </summary>
public sealed class ContactListBuilder
{
    /// <summary>
    /// Each row is {key, text id}: AddItems turns the first column into the item key as a decimal
    /// string and resolves the second as the label. Key 6 is absent here, so keys run 3–5 and then
    /// 7–9.
    /// </summary>
    private static readonly int[,] HeadRows =
    {
        { 3, 778272582 }, { 4, 778272573 }, { 5, 778272552 }, { 7, 778272551 }, { 8, 778272530 }, { 9, 778272521 }
    };

    /// <summary>
    /// Same {key, text id} layout as HeadRows, 28 rows, appended by the numeric-key builders
    /// between their head and tail entries.
    /// </summary>
    private static readonly int[,] MiddleRows =
    {
        { 13, 778272516 }, { 14, 778270963 }, { 15, 778270958 }, { 17, 778223198 }, { 18, 778270949 },
        { 19, 778270928 }, { 20, 778270927 }, { 21, 778270906 }, { 22, 778270897 }, { 23, 778270892 },
        { 24, 778270875 }, { 26, 778270870 }, { 27, 778270861 }, { 31, 778270840 }, { 32, 778270839 },
        { 33, 778270818 }, { 34, 778270809 }, { 35, 778270804 }, { 36, 778207694 }, { 37, 778270787 },
        { 38, 778205194 }, { 39, 778270782 }, { 40, 778270773 }, { 41, 778270752 }, { 42, 778270751 },
        { 43, 778270730 }, { 44, 778270721 }, { 45, 778271228 }
    };

    /// <summary>
    /// Eight {key, text id} rows covering keys 51–58, added after key 50 by the numeric-key
    /// builders.
    /// </summary>
    private static readonly int[,] TailRows =
    {
        { 51, 778271206 }, { 52, 778271197 }, { 53, 778271176 }, { 54, 778271175 },
        { 55, 778271154 }, { 56, 778271145 }, { 57, 778271140 }, { 58, 778271123 }
    };

    /// <summary>
    /// Rows are {key id, text id}. The key column also goes through StringLookup.fix, and the text
    /// ids match HeadRows row for row, so both builder styles show the same labels in the same
    /// order.
    /// </summary>
    private static readonly int[,] KeyedHeadRows =
    {
        { 778195269, 778272582 }, { 778191112, 778272573 }, { 778191104, 778272552 },
        { 778180130, 778272551 }, { 778175603, 778272530 }, { 778175595, 778272521 }
    };

    /// <summary>
    /// Keyed counterpart of MiddleRows: 28 rows whose text ids match MiddleRows in the same order,
    /// while the keys come from StringLookup.fix instead of small integers.
    /// </summary>
    private static readonly int[,] KeyedMiddleRows =
    {
        { 778175865, 778272516 }, { 778175842, 778270963 }, { 778175831, 778270958 }, { 778187241, 778223198 },
        { 778187238, 778270949 }, { 778187231, 778270928 }, { 778187220, 778270927 }, { 778187213, 778270906 },
        { 778187194, 778270897 }, { 778187187, 778270892 }, { 778187176, 778270875 }, { 778187063, 778270870 },
        { 778187052, 778270861 }, { 778187507, 778270840 }, { 778187496, 778270839 }, { 778187489, 778270818 },
        { 778271014, 778270809 }, { 778271007, 778270804 }, { 778270996, 778207694 }, { 778270989, 778270787 },
        { 778271482, 778205194 }, { 778271475, 778270782 }, { 778271464, 778270773 }, { 778271457, 778270752 },
        { 778271454, 778270751 }, { 778191758, 778270730 }, { 778191751, 778270721 }, { 778271447, 778271228 }
    };

    /// <summary>
    /// Used only by BuildContactItems, to strip invalid characters from contact names.
    /// </summary>
    private ModelCatalog catalog = new ModelCatalog();

    public ContactListBuilder()
    {
    }

    //Get contact list
    public IList<ListItem> BuildContactItems(RadioDataStore store)
    {
        // 0xFFFF (65535) is the key of the leading entry. It is also the contact id that the loop
        // below treats as an empty slot, so no real contact can share the key.
        int noneId = 0xFFFF;
        ContactManager contactManager = new ContactManager();
        IList<ListItem> ret;
        int callmode = 0;
        int rm = 0;

        ret = new List<ListItem>();
        ret.Add(new ListItem(noneId.ToString(), Text(778195308)));

        foreach(DBT_DCONTACT contact in store.GetDigitalContacts())
        {
            if(contact.usContactId == 0xFFFF) {
                continue;
            }
            // DecodeCallId writes the call mode and a second value into the ref locals. It needs
            // the radio model's contact version and the basic call mode, because the same caller
            // id can decode differently under each. Only callmode is read afterwards.
            contactManager.DecodeCallId(contact.ulCallerId, ref callmode, ref rm, store.GetRadioModel().ContactVer, store.GetDmrBasic().ucCallMode);
            // Contacts that decode to call mode 3 are left out of the list.
            if(callmode == 3) {
                continue;
            }
            ret.Add(new ListItem(contact.usContactId.ToString(), catalog.StripInvalidChars(contact.strName)));
        }

        return ret;
    }

    public IList<ListItem> BuildDefaultItems()
    {
        int Id;
        var retlist = new List<ListItem>();
        // 0xFF (255) is the key of the leading entry, so it cannot clash with slot keys 0–4.
        Id = 0xFF;
        retlist.Add(new ListItem(Id.ToString(), Text(778195308)));
        // Five entries whose keys are 0–4 and whose labels are one-based. For example, i = 0 gives
        // key "0" with the localized text followed by "1".
        for(int i = 0x00; i < 0x05; i++) {
            retlist.Add(new ListItem(i.ToString(), Text(778262303) + (i + 1).ToString()));
        }
        return retlist;
    }

    public IList<ListItem> BuildPresetSmsItems(RadioDataStore store)
    {
        var smsHelper = new SmsDataHelper();
        var retlist = new List<ListItem>();
        foreach(DBT_PRESET_SMS item in store.GetPresetSms()) {
            // A message id of 0xFF marks an unused slot and is skipped. Stored content is passed
            // through SmsDataHelper.DecodeText before it becomes the label.
            if(item.ucSmsId != 0xFF) {
                retlist.Add(new ListItem(item.ucSmsId.ToString(), smsHelper.DecodeText(item.strContent)));
            }
        }
        return retlist;
    }

    /// <summary>
    /// The flags are checked in a fixed priority: SecDailF first, then DialledF, then ReservedF.
    /// With none set, the full model list is returned. The chosen builder receives its flags by
    /// position, so its parameter names do not line up with the names here.
    /// </summary>
    public IList<ListItem> ModeDependentItems(RadioEnums.KeyFunction keyFunction, bool ReservedF, bool DialledF, bool MissedF, bool RejectF, bool AnswerdF, bool OwnerF, bool RingPlayBackF, bool BlackF, bool BlackCallingF, bool FavoriteF, bool SecDailF, bool SecMssedF, bool SecAnswerF)
    {
        if(SecDailF) {
            return BuildCallMenuItems(keyFunction, SecMssedF, OwnerF);
        }
        if(DialledF) {
            return BuildFilteredItems(keyFunction, MissedF, RejectF, OwnerF, RingPlayBackF, BlackF, BlackCallingF, FavoriteF, SecAnswerF);
        }
        if(ReservedF) {
            return BuildSimpleItems(keyFunction, MissedF, RejectF, AnswerdF);
        }
        return BuildModelItems(keyFunction);
    }

    public IList<ListItem> BuildModelItems(RadioEnums.KeyFunction keyFunction)
    {
        var retlist = new List<ListItem>();

        // Keys 0–2 first, then the table rows, then the entries from 50 upward, so the list stays
        // ordered by ascending numeric key.
        retlist.Add(Item(0, 778272609));
        retlist.Add(Item(1, 778272604));
        retlist.Add(Item(2, 778272587));
        AddItems(retlist, HeadRows);
        AddItems(retlist, MiddleRows);
        retlist.Add(Item(50, 778271211));
        AddItems(retlist, TailRows);
        retlist.Add(Item(59, 778184284));
        retlist.Add(Item(60, 778207716));
        retlist.Add(Item(62, 778271118));
        retlist.Add(Item(63, 778263868));
        retlist.Add(Item(64, 778184107));

        // For key function 16, every entry whose key equals the looked-up string is removed. The
        // index only advances when nothing is removed, because List.Remove shifts later entries
        // down into the current slot.
        if((int)keyFunction == 16) {
            int i = 0;
            while(i < retlist.Count) {
                if(retlist[i].Key == StringLookup.fix(778175865)) {
                    retlist.Remove(retlist[i]);
                } else {
                    i++;
                }
            }
        }

        return retlist;
    }

    public IList<ListItem> BuildCallMenuItems(RadioEnums.KeyFunction keyFunction, bool bReservedF, bool bDialledF)
    {
        // Entries that may be removed later are kept in variables so the Remove calls below can
        // target those exact objects.
        var item1 = KeyedItem(778195382, 778272604);
        var item2 = KeyedItem(778195286, 778272587);
        var item11 = Item(11, 778271109);
        var item50 = Item(50, 778271211);
        var item64 = Item(64, 778271088);
        var item59 = Item(59, 778271087);
        var item60 = Item(60, 778271066);
        var item62 = Item(62, 778203689);

        var retlist = new List<ListItem>();
        retlist.Add(Item(0, 778272609));
        retlist.Add(item1);
        retlist.Add(item2);
        AddItems(retlist, HeadRows);
        retlist.Add(item11);
        // Key 12 is added only in this builder and BuildSimpleItems. BuildModelItems goes straight
        // from the head rows to the middle rows.
        retlist.Add(Item(12, 778271057));
        AddItems(retlist, MiddleRows);
        retlist.Add(item50);
        AddItems(retlist, TailRows);
        retlist.Add(item59);
        retlist.Add(item60);
        retlist.Add(Item(61, 778205670));
        retlist.Add(item62);
        retlist.Add(Item(63, 778189905));
        retlist.Add(item64);
        retlist.Add(Item(66, 778263868));

        // The flag names here differ from what ModeDependentItems passes. Only the positional
        // meaning matters: the second argument gates entry 62, and the third gates entries 59 and
        // 60 together.
        if(!bReservedF) {
            retlist.Remove(item62);
        }

        if(!bDialledF) {
            retlist.Remove(item59);
            retlist.Remove(item60);
        }

        return retlist;
    }

    public IList<ListItem> BuildFilteredItems(RadioEnums.KeyFunction keyFunction, bool bReservedF, bool bDialledF, bool bMissedF, bool bRejectF,
        bool bAnswerdF, bool bOwnerF, bool bRingPlayBackF, bool bBlackF)
    {
        var item1 = KeyedItem(778195382, 778272604);
        var item2 = KeyedItem(778195286, 778272587);
        var item11 = Item(11, 778271109);
        var item50 = Item(50, 778271211);
        var item69 = Item(69, 778271088);
        var item66 = Item(66, 778184107);
        var item62 = Item(62, 778271118);
        var item63 = Item(63, 778271087);
        var item64 = Item(64, 778271066);
        var item59 = Item(59, 778184284);
        var item60 = Item(60, 778207716);
        var item61 = Item(61, 778271052);

        var retlist = new List<ListItem>();
        retlist.Add(Item(0, 778272609));
        retlist.Add(item1);
        retlist.Add(item2);
        AddItems(retlist, HeadRows);
        retlist.Add(item11);
        AddItems(retlist, MiddleRows);
        retlist.Add(item50);
        AddItems(retlist, TailRows);
        retlist.Add(item59);
        retlist.Add(item60);
        retlist.Add(item61);
        retlist.Add(item62);
        retlist.Add(item63);
        retlist.Add(item64);
        retlist.Add(Item(65, 778263868));
        retlist.Add(item66);
        retlist.Add(Item(68, 778189905));
        retlist.Add(item69);

        // Entry 11 is removed whenever bReservedF is false or bBlackF is false. Entry 50 is
        // removed only when bReservedF is false. For example, reserved on and black off keeps 50
        // and drops 11.
        if(!bReservedF) {
            retlist.Remove(item11);
            retlist.Remove(item50);
        } else if(!bBlackF) {
            retlist.Remove(item11);
        }

        if(!bDialledF) {
            retlist.Remove(item69);
        }

        if(!bAnswerdF) {
            retlist.Remove(item66);
        }

        if(!bMissedF) {
            retlist.Remove(item62);
        }

        // Each remaining flag removes its own entries independently. Reject drops 63 and 64, and
        // ring playback drops 60 and 61, so any combination of flags is valid.
        if(!bRejectF) {
            retlist.Remove(item63);
            retlist.Remove(item64);
        }

        if(!bOwnerF) {
            retlist.Remove(item59);
        }

        if(!bRingPlayBackF) {
            retlist.Remove(item60);
            retlist.Remove(item61);
        }

        return retlist;
    }

    private IList<ListItem> BuildSimpleItems(RadioEnums.KeyFunction keyFunction, bool bReservedF, bool bDialledF, bool bMissedF)
    {
        // From here on, both the keys and the labels come from the looked-up strings, unlike the
        // numeric keys used by the earlier builders.
        var item1 = KeyedItem(778195382, 778272604);
        var item2 = KeyedItem(778195286, 778272587);
        var item11 = KeyedItem(778175905, 778271109);
        var item50 = KeyedItem(778271035, 778271211);
        var item61 = KeyedItem(778271024, 778205670);
        var item64 = KeyedItem(778271017, 778271088);

        var retlist = new List<ListItem>();
        retlist.Add(KeyedItem(778195395, 778272609));
        retlist.Add(item1);
        retlist.Add(item2);
        AddKeyedItems(retlist, KeyedHeadRows);
        retlist.Add(item11);
        retlist.Add(KeyedItem(778175882, 778271057));
        AddKeyedItems(retlist, KeyedMiddleRows);
        retlist.Add(item50);
        // These eight entries use the same text ids as TailRows, in the same order, but with
        // looked-up keys.
        retlist.Add(KeyedItem(778236447, 778271206));
        retlist.Add(KeyedItem(778236419, 778271197));
        retlist.Add(KeyedItem(778236919, 778271176));
        retlist.Add(KeyedItem(778271436, 778271175));
        retlist.Add(KeyedItem(778236908, 778271154));
        retlist.Add(KeyedItem(778271429, 778271145));
        retlist.Add(KeyedItem(778271410, 778271140));
        retlist.Add(KeyedItem(778271403, 778271123));
        retlist.Add(item61);
        retlist.Add(KeyedItem(778271392, 778189905));
        retlist.Add(item64);

        if(!bReservedF) {
            retlist.Remove(item11);
            retlist.Remove(item50);
        }

        if(!bDialledF) {
            retlist.Remove(item64);
        }

        if(!bMissedF) {
            retlist.Remove(item61);
        }

        // The two entries after the first are kept only for key functions 2 and 3. Every other
        // function removes both.
        if((int)keyFunction != 2 && (int)keyFunction != 3) {
            retlist.Remove(item1);
            retlist.Remove(item2);
        }

        return retlist;
    }

    public IList<ListItem> BuildConditionalPresetItems(RadioEnums.KeyFunction keyFunction, bool bReservedF, bool bDialledF, bool bMissedF)
    {
        var item1 = KeyedItem(778195382, 778272604);
        var item2 = KeyedItem(778195286, 778272587);
        var item11 = KeyedItem(778175905, 778271109);
        var item50 = KeyedItem(778271035, 778271211);
        var item61 = KeyedItem(778271024, 778205670);
        var item64 = KeyedItem(778271017, 778271088);

        var retlist = new List<ListItem>();
        retlist.Add(KeyedItem(778195395, 778272609));
        retlist.Add(item1);
        retlist.Add(item2);
        AddKeyedItems(retlist, KeyedHeadRows);
        // This builder has its own entry in the position where BuildSimpleItems places item11 and
        // the following keyed entry. It also uses a different label for the first tail entry and
        // stops after six tail entries.
        retlist.Add(KeyedItem(778175930, 778271385));
        AddKeyedItems(retlist, KeyedMiddleRows);
        retlist.Add(item50);
        retlist.Add(KeyedItem(778236447, 778271380));
        retlist.Add(KeyedItem(778236419, 778271197));
        retlist.Add(KeyedItem(778236919, 778271176));
        retlist.Add(KeyedItem(778271436, 778271175));
        retlist.Add(KeyedItem(778236908, 778271154));
        retlist.Add(KeyedItem(778271403, 778271123));
        retlist.Add(KeyedItem(778271363, 778263868));
        retlist.Add(KeyedItem(778271392, 778189905));
        retlist.Add(item64);

        if(!bReservedF) {
            retlist.Remove(item11);
            retlist.Remove(item50);
        }

        if(!bDialledF) {
            retlist.Remove(item64);
        }

        if(!bMissedF) {
            retlist.Remove(item61);
        }

        // Which of the two entries after the first survive depends on the key function; see
        // RemoveByMode.
        RemoveByMode(retlist, keyFunction, item1, item2);

        return retlist;
    }

    /// <summary>
    /// Linear search for the first entry whose key matches. It returns 0 both when index 0 matches
    /// and when nothing matches, so callers cannot tell those two cases apart from the result.
    /// </summary>
    public int IndexOfKey(List<ListItem> a, string IntId)
    {
        var IntIndex = 0;
        for(int l = 0; l < a.Count; l++) {
            if(a[l].Key == IntId) {
                IntIndex = l;
                break;
            }
        }
        return IntIndex;
    }

    public IList<ListItem> BuildExtendedItems(RadioEnums.KeyFunction keyFunction, bool bReservedF, bool bDialledF, bool bMissedF)
    {
        var item1 = Item(1, 778272604);
        var item2 = Item(2, 778272587);
        // These labels join a localized text with a string from StringLookup.fix that is not
        // localized, which gives two entries with the same leading text.
        var item102 = new ListItem(102.ToString(), Text(778271330) + StringLookup.fix(778271321));
        var item103 = new ListItem(103.ToString(), Text(778271330) + StringLookup.fix(778271313));
        var item37 = Item(37, 778271305);
        var item20 = Item(20, 778271211);
        var item27 = Item(27, 778185483);

        var retlist = new List<ListItem>();
        retlist.Add(Item(0, 778272609));
        retlist.Add(item1);
        retlist.Add(item2);
        // This list uses its own numbering and none of the shared row tables. Keys here such as 11
        // or 20 carry different labels from the same keys in the other builders.
        retlist.Add(Item(3, 778272582));
        retlist.Add(Item(5, 778272551));
        retlist.Add(Item(7, 778272516));
        retlist.Add(Item(8, 778270963));
        retlist.Add(Item(9, 778223198));
        retlist.Add(Item(10, 778270949));
        retlist.Add(Item(11, 778271385));
        retlist.Add(Item(12, 778270787));
        retlist.Add(Item(15, 778207239));
        retlist.Add(Item(16, 778271300));
        retlist.Add(Item(17, 778234904));
        retlist.Add(Item(19, 778270870));
        retlist.Add(item20);
        retlist.Add(Item(21, 778221774));
        retlist.Add(Item(22, 778236827));
        retlist.Add(Item(23, 778271283));
        retlist.Add(Item(24, 778271278));
        retlist.Add(Item(25, 778221722));
        retlist.Add(Item(26, 778221686));
        retlist.Add(item27);
        retlist.Add(Item(28, 778207275));
        retlist.Add(Item(29, 778270840));
        retlist.Add(Item(30, 778270839));
        retlist.Add(Item(31, 778270818));
        retlist.Add(Item(32, 778270809));
        retlist.Add(Item(33, 778270804));
        retlist.Add(Item(34, 778207292));
        retlist.Add(Item(35, 778272259));
        retlist.Add(item37);
        retlist.Add(item102);
        retlist.Add(item103);

        // bReservedF gates key 37, and bDialledF gates keys 20 and 27. Keys 102 and 103 at the end
        // always stay.
        if(!bReservedF) {
            retlist.Remove(item37);
        }

        if(!bDialledF) {
            retlist.Remove(item20);
            retlist.Remove(item27);
        }

        RemoveByMode(retlist, keyFunction, item1, item2);

        return retlist;
    }

    /// <summary>
    /// Clears the one-touch call entries that point at the given contact
    /// </summary>
    public void ClearContactReference(ushort intContactId, RadioDataStore store)
    {
        // An empty list ends the call. Otherwise the loop reads entries 0 through 16 (0x11
        // entries) by index.
        if(store.GetCsOneCalls().Count <= 0x00) {
            return;
        }
        for(var i = 0x00; i < 0x11; i++) {
            CS_DBT_ONECALL CSOne;
            CSOne = store.GetCsOneCalls()[i];
            // A matching entry is reset to the values used for an unassigned slot: contact 0xFFFF,
            // call type 0 and message 0xFF. It is then written back to the list, so the change is
            // kept even if the entry type is a value type.
            if(CSOne.usDstDContackId == intContactId) {
                CSOne.usDstDContackId = 0xFFFF;
                CSOne.ucCallType = 0x00;
                CSOne.ucPresetSmsId = 0xFF;
                store.GetCsOneCalls()[i] = CSOne;
            }
        }
    }

    #region Private
    /// <summary>
    /// Key function 0 keeps item1 and drops item2, key function 1 keeps item2 and drops item1, and
    /// any other value drops both.
    /// </summary>
    private static void RemoveByMode(List<ListItem> retlist, RadioEnums.KeyFunction keyFunction, ListItem item1, ListItem item2)
    {
        if((int)keyFunction == 0) {
            retlist.Remove(item2);
        } else if((int)keyFunction == 1) {
            retlist.Remove(item1);
        } else {
            retlist.Remove(item1);
            retlist.Remove(item2);
        }
    }

    /// <summary>
    /// The id goes through StringLookup.fix first, and the resulting string is the key into the
    /// localized string table.
    /// </summary>
    private static string Text(int textId)
    {
        return ModelCatalog.LocalizedStrings[StringLookup.fix(textId)];
    }

    /// <summary>
    /// The key is the integer written as a decimal string, for example 50 becomes "50", and the
    /// label is resolved through Text.
    /// </summary>
    private static ListItem Item(int key, int textId)
    {
        return new ListItem(key.ToString(), Text(textId));
    }

    /// <summary>
    /// Unlike Item, the key is also produced through StringLookup.fix instead of being formatted
    /// from the integer.
    /// </summary>
    private static ListItem KeyedItem(int keyId, int textId)
    {
        return new ListItem(StringLookup.fix(keyId), Text(textId));
    }

    /// <summary>
    /// Rows are appended in table order using column 0 as the key and column 1 as the text id, so
    /// the table order is the display order.
    /// </summary>
    private static void AddItems(List<ListItem> retlist, int[,] rows)
    {
        for(int i = 0; i < rows.GetLength(0); i++) {
            retlist.Add(Item(rows[i, 0], rows[i, 1]));
        }
    }

    /// <summary>
    /// Same as AddItems, except that column 0 is resolved through KeyedItem instead of being used
    /// as a number.
    /// </summary>
    private static void AddKeyedItems(List<ListItem> retlist, int[,] rows)
    {
        for(int i = 0; i < rows.GetLength(0); i++) {
            retlist.Add(KeyedItem(rows[i, 0], rows[i, 1]));
        }
    }
    #endregion
}

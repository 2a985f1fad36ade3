/*
 * Builds the option lists that fill a channel editor's dropdowns, and adds, finds, copies and
 * removes channels in a RadioDataStore. Lists are built from the store's collections plus
 * localized text taken from the static ModelCatalog.LocalizedStrings, and names are passed through
 * the instance modelCatalog's StripInvalidChars. Id and name checks look at both the store's
 * channels and the static ModelCatalog.ChannelList, so both must be filled before they are called.
 * RemoveChannelFromRadio cascades one removal through zones, alarms, scans and the preset channels
 * in the general settings. Edits read a list element, change it and write it back at the same
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BFDX_Common;
using DM037_V2.Model;
using ZoneTools;

public sealed partial class ChannelListBuilder
{
    /// <summary>
    /// Tone levels shared by every instance; GetToneItems reads them from index 1 and needs the
    /// array set before it is called.
    /// </summary>
    private static double[] levels;

    /// <summary>
    /// Parallel to dcsNames: GetDcsCodeItems pairs the two arrays by index and loops over this
    /// array's length, so both must keep the same count (83 each) and the same order.
    /// </summary>
    private static readonly int[] dcsCodes = { 23, 25, 26, 31, 32, 43, 47, 51, 54, 65, 71, 72, 73, 74, 114, 115, 116, 125, 131, 132, 134, 143, 152,
        155, 156, 162, 165, 172, 174, 205, 223, 226, 243, 244, 245, 251, 261, 263, 265, 271, 306, 311, 315, 331, 343, 346,
        351, 364, 365, 371, 411, 412, 413, 423, 431, 432, 445, 464, 465, 466, 503, 506, 516, 532, 546, 565, 606, 612, 624,
        627, 631, 632, 654, 662, 664, 703, 712, 723, 731, 732, 734, 743, 754 };

    /// <summary>
    /// Each name is its code from dcsCodes padded to three digits with "N" added, e.g. 23 becomes
    /// "023N"; a code added to dcsCodes needs its name added at the same position.
    /// </summary>
    private static readonly string[] dcsNames = { "023N", "025N", "026N", "031N", "032N", "043N", "047N", "051N", "054N", "065N", "071N", "072N", "073N", "074N",
        "114N", "115N", "116N", "125N", "131N", "132N", "134N", "143N", "152N", "155N", "156N", "162N", "165N", "172N", "174N",
        "205N", "223N", "226N", "243N", "244N", "245N", "251N", "261N", "263N", "265N", "271N",
        "306N", "311N", "315N", "331N", "343N", "346N", "351N", "364N", "365N", "371N",
        "411N", "412N", "413N", "423N", "431N", "432N", "445N", "464N", "465N", "466N",
        "503N", "506N", "516N", "532N", "546N", "565N",
        "606N", "612N", "624N", "627N", "631N", "632N", "654N", "662N", "664N",
        "703N", "712N", "723N", "731N", "732N", "734N", "743N", "754N" };

    /// <summary>
    /// Instance used for StripInvalidChars, GetIpSiteChannels, GetChannelsByType and
    /// CompactUShorts; the static members LocalizedStrings and ChannelList are reached through the
    /// type name instead.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();

    /// <summary>
    /// Used only by LookupContactId to find a contact and decode its caller id.
    /// </summary>
    private ContactManager contactManager = new ContactManager();

    /// <summary>
    /// Used only by ReassignDigitalAlarmRevert to turn channels into list items.
    /// </summary>
    private ListItemBuilder listItemBuilder = new ListItemBuilder();

    public ChannelListBuilder()
    {
    }

    /// <summary>
    /// 获取一个未使用的信道Id
    /// </summary>
    /// <param name="store"></param>
    public ushort FindFreeChannelId(RadioDataStore store)
    {
        // Returns the lowest id from 0 up that no channel in the store and no channel in
        // ModelCatalog.ChannelList uses; with ids 0, 1 and 3 in use the result is 2.
        ushort chId = 0;
        bool bIsExist = false;
        // If every id below Limits.MaxChannelCount is taken, the loop ends without a match and
        // chId stays 0.
        for (int i = 0; i < Limits.MaxChannelCount; i++)
        {
            // 是否已经存在于列表中
            bIsExist = false;
            foreach (DBT_CHANNEL channel in store.GetChannels())
            {
                if (channel.usChId == i)
                {
                    bIsExist = true;
                    break;
                }
            }

            if (!bIsExist)
            {
                // An id missing from the store is checked again against the static catalog list,
                // so a free id must be free in both.
                if (ModelCatalog.ChannelList.Count > 0)
                {
                    foreach (DBT_CHANNEL channel in ModelCatalog.ChannelList)
                    {
                        if (channel.usChId == i)
                        {
                            bIsExist = true;
                            break;
                        }
                    }
                }
            }

            // 不冲突的ID
            if (!bIsExist)
            {
                // Stops at the first free id, which keeps the result the lowest free one.
                chId = (ushort)i;
                break;
            }
        }

        return chId;
    }

    /// <summary>
    /// 获取一个新的信道名称
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public string GenerateUniqueChannelName(RadioDataStore store, byte ucType)
    {
        // Candidates are the localized channel word followed by 1, 2, 3 and so on; the first one
        // IsChannelNameTaken rejects is skipped. ucType is not read.
        string strMsgTemp = ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_CHANNEL];
        string strName = string.Empty;
        for (int i = 0; i < Limits.MaxChannelCount; i++)
        {
            // With the word "Channel" and names "Channel1" and "Channel2" in use, the loop tries
            // those two, then returns "Channel3".
            strName = strMsgTemp + (i + 1).ToString();

            //名字是否重名 返回为真则重名
            if (IsChannelNameTaken(strName, 65535, store))
            {
                continue;
            }

            // The first free candidate ends the search; if every candidate up to
            // Limits.MaxChannelCount is taken, the last one tried is returned.
            break;
        }

        return strName;
    }

    public bool IsChannelNameTaken(string name, ushort ucChIndex, RadioDataStore store)
    {
        // A name counts as taken when a channel with another id has exactly that name, by ordinal
        // comparison; passing a channel's own id lets it keep its name on edit, and
        // GenerateUniqueChannelName passes 65535 so only a channel with that id is skipped.
        bool bIsExist = false;

        foreach (DBT_CHANNEL channel in store.GetChannels())
        {
            if (channel.strChName == name && channel.usChId != ucChIndex)
            {
                bIsExist = true;
                break;
            }
        }

        // The catalog list is searched only when the store has no clash.
        if (!bIsExist && ModelCatalog.ChannelList.Count > 0)
        {
            foreach (DBT_CHANNEL channel in ModelCatalog.ChannelList)
            {
                if (channel.strChName == name && channel.usChId != ucChIndex)
                {
                    bIsExist = true;
                    break;
                }
            }
        }

        return bIsExist;
    }

    public IList<ListItem> GetDefaultListItems()
    {
        // Keys are power-level constants and texts are localized; the order is low, high, medium.
        IList<ListItem> powerlevelDic = new List<ListItem>();
        powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_LOW, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerLow]));
        powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_HIGH, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerHigh]));
        powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_MEDIUM, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerMid]));

        return powerlevelDic;
    }

    public IList<ListItem> GetMinimalListItems()
    {
        // Offers only the high level.
        IList<ListItem> powerlevelDic = new List<ListItem>();
        powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_HIGH, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerHigh]));

        return powerlevelDic;
    }

    public IList<ListItem> GetCallTypeItems(int ucType)
    {
        // Despite the method name, items are power-level entries: type 4 gives four, type 3 gives
        // three, type 1 gives only the "other" level, and any other value gives an empty list.
        IList<ListItem> powerlevelDic = new List<ListItem>();

        if (ucType == 4)
        {
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_LOW, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerLow]));
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_HIGH, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerHigh]));
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_MEDIUM, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerMid]));
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_OTHER, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerOther]));
        }
        else if (ucType == 3)
        {
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_LOW, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerLow]));
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_HIGH, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerHigh]));
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_MEDIUM, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerMid]));
        }
        else if (ucType == 1)
        {
            powerlevelDic.Add(new ListItem(CsmControlConst.POWERLEVEL_OTHER, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerOther]));
        }

        return powerlevelDic;
    }

    public IList<ListItem> GetSignalOptionItems(byte ucChType)
    {
        IList<ListItem> styleDic = new List<ListItem>();
        // The N/A entry, keyed 255, appears only when ucChType is neither 2 nor 3; for those two
        // types the list starts at the automatic slot.
        if (ucChType != 2)
        {
            if (ucChType != 3)
            {
                styleDic.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA]));
            }
        }

        // Keys are the slot constants as strings, so a selected key can be parsed back to the
        // constant.
        styleDic.Add(new ListItem(CsmControlConst.SLOT_AUTO.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperAuto]));
        styleDic.Add(new ListItem(CsmControlConst.SLOT_1.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperSlot1]));
        styleDic.Add(new ListItem(CsmControlConst.SLOT_2.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperSlot2]));
        styleDic.Add(new ListItem(CsmControlConst.SLOT_OTHER.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperSlotOther]));

        return styleDic;
    }

    /// <summary>
    /// list for channel scan list
    /// </summary>
    /// <returns></returns>
    public IList<SelectOption> GetScanListOptions(RadioDataStore store, byte ucType)
    {
        // The N/A option comes first at position 0 with key 255; each scan then gets the next
        // position, so positions stay gapless even when entries are skipped.
        int id = 255;
        int index = 0;
        IList<SelectOption> ltScanId = new List<SelectOption>();
        ltScanId.Add(new SelectOption(index, id.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA], true));
        index++;

        foreach (DBT_SCAN scan in store.GetScans())
        {
            // Scans whose id is 255 are left out, so no second entry can share the N/A key. ucType
            // is not read.
            if (scan.ucScanId != 255)
            {
                ltScanId.Add(new SelectOption(index, scan.ucScanId.ToString(), modelCatalog.StripInvalidChars(scan.strName), true));
                index++;
            }
        }

        return ltScanId;
    }

    public IList<ListItem> GetAlarmItems(byte alarmType, RadioDataStore store)
    {
        // The N/A entry keyed 255 always comes first.
        int iIndex = 255;
        IList<ListItem> lt = new List<ListItem>();

        lt.Add(new ListItem(iIndex.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA]));
        // Alarm types 1 and 3 list analog alarms; every other value, including 0, lists digital
        // alarms. In both branches, id 255 is skipped.
        if (alarmType == 1 || alarmType == 3)
        {
            foreach (DBT_AALARM aAlarm in store.GetAnalogAlarms())
            {
                if (aAlarm.ucAAlarmId != 255)
                {
                    lt.Add(new ListItem(aAlarm.ucAAlarmId.ToString(), modelCatalog.StripInvalidChars(aAlarm.strName)));
                }
            }
        }
        else
        {
            foreach (DBT_DALARM dAlarm in store.GetDigitalAlarms())
            {
                if (dAlarm.ucDAlarmId != 255)
                {
                    lt.Add(new ListItem(dAlarm.ucDAlarmId.ToString(), modelCatalog.StripInvalidChars(dAlarm.strName)));
                }
            }
        }

        return lt;
    }

    /// <summary>
    /// get the group list of channel entity for channel group dropdown list
    /// </summary>
    /// <returns></returns>
    public IList<ListItem> GetRxGroupItems(RadioDataStore store)
    {
        // N/A is keyed 255, and group lists with that id are skipped so the key stays unique.
        byte groupListID = 255;
        IList<ListItem> ltGroupList = new List<ListItem>();

        ltGroupList.Add(new ListItem(groupListID.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA]));

        foreach (DBT_RX_GROUP_LIST groupList in store.GetRxGroupLists())
        {
            if (groupList.ucRglId != 255)
            {
                ltGroupList.Add(new ListItem(
                    groupList.ucRglId.ToString(), modelCatalog.StripInvalidChars(groupList.strName)));
            }
        }

        return ltGroupList;
    }

    /// <summary>
    /// get the personal contact of channel entity for channel personal contact dropdown list
    /// </summary>
    /// <returns></returns>
    public IList<ListItem> GetContactItems(RadioDataStore store)
    {
        // Contacts use a 16-bit id, so N/A here is keyed 65535 and contacts with that id are
        // skipped.
        uint contactId = 65535;
        IList<ListItem> contactList = new List<ListItem>();

        contactList.Add(new ListItem(contactId.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA]));
        foreach (DBT_DCONTACT contact in store.GetDigitalContacts())
        {
            if (contact.usContactId != 65535)
            {
                contactList.Add(new ListItem(contact.usContactId.ToString(), modelCatalog.StripInvalidChars(contact.strName)));
            }
        }

        return contactList;
    }

    public IList<ListItem> GetZoneItems(RadioEnums.ListKind channelType, RadioDataStore store, bool isReverseChannel)
    {
        // The result depends only on isReverseChannel: one N/A entry keyed 255 when it is true,
        // otherwise an empty list.
        ushort chContactId = 255;

        IList<ListItem> ltChContact = new List<ListItem>();
        if (isReverseChannel)
        {
            ltChContact.Add(new ListItem(chContactId.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA]));
        }

        return ltChContact;
    }

    public IList<ListItem> GetPresetItems(int ucType)
    {
        // Type 1 adds an N/A entry first, keyed with the low power constant; the other three
        // entries reuse the high, medium and other constants as keys for default, available and
        // not-available texts.
        IList<ListItem> ltItems = new List<ListItem>();
        if (ucType == 1)
        {
            ltItems.Add(new ListItem(CsmControlConst.POWERLEVEL_LOW, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA]));
        }

        ltItems.Add(new ListItem(CsmControlConst.POWERLEVEL_HIGH, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_IS_DEFAULT]));
        ltItems.Add(new ListItem(CsmControlConst.POWERLEVEL_MEDIUM, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_IS_AVAILABLE]));
        ltItems.Add(new ListItem(CsmControlConst.POWERLEVEL_OTHER, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_IS_NOT_AVAILABLE]));

        return ltItems;
    }

    public IList<ListItem> GetToneItems()
    {
        IList<ListItem> timeDic = new List<ListItem>();
        // Starts at index 1, so levels[0] is never offered.
        for (int i = 1; i < levels.Length; i++)
        {
            // The key is the level times ten in the value format and the text is the level itself
            // in the display format; a level of 67.0 gives a key built from 670.
            timeDic.Add(new ListItem((levels[i] * 10).ToString(CsmControlConst.TONE_VALUE_FORMAT), levels[i].ToString(CsmControlConst.TONE_DISPLAY_FORMAT)));
        }

        return timeDic;
    }

    public IList<ListItem> GetDcsCodeItems()
    {
        IList<ListItem> levelDic = new List<ListItem>();
        // Key is the numeric code as text, e.g. "23", and the display text is its name, e.g.
        // "023N".
        for (int i = 0; i < dcsCodes.Length; i++)
        {
            levelDic.Add(new ListItem(dcsCodes[i].ToString(), dcsNames[i]));
        }

        return levelDic;
    }

    public IList<ListItem> GetDcsCodeItemsSecond()
    {
        IList<ListItem> levelDic = new List<ListItem>();
        // Builds the same code list as GetDcsCodeItems from the same arrays.
        for (int i = 0; i < dcsCodes.Length; i++)
        {
            levelDic.Add(new ListItem(dcsCodes[i].ToString(), dcsNames[i]));
        }

        return levelDic;
    }

    public IList<ListItem> GetZoneOptions(RadioEnums.ListKind channelType, RadioDataStore store)
    {
        // Returns only the N/A entry keyed 255; channelType and store are not read.
        int zoneId = 255;
        IList<ListItem> ltZone = new List<ListItem>();
        ltZone.Add(new ListItem(zoneId.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_OperNA]));

        return ltZone;
    }

    /// <summary>
    /// remove the channel and clear or move every reference to it
    /// </summary>
    public void RemoveChannelFromRadio(TreeNode selectedZoneNode, ushort usChId, RadioDataStore store, bool removeFromZones)
    {
        // Order matters: the channel leaves the store's list first, then zones, alarms, scans and
        // presets are cleaned, and the general settings are written back last.
        PresetContext context = new PresetContext();
        // Only the first channel with the id is removed.
        for (int i = 0; i < store.GetChannels().Count; i++)
        {
            if (store.GetChannels()[i].usChId == usChId)
            {
                store.GetChannels().RemoveAt(i);
                break;
            }
        }

        // Created here because the preset steps below use it to list a zone's channels.
        ZoneManager zoneManager = new ZoneManager();
        if (removeFromZones)
        {
            // When removeFromZones is false the zones keep their entries; otherwise each zone
            // loses only its first entry with this id.
            for (int i = 0; i < store.GetZones().Count; i++)
            {
                DBT_ZONE zone = store.GetZones()[i];
                for (int j = 0; j < zone.LstChannel.Count; j++)
                {
                    if (zone.LstChannel[j].usChId == usChId)
                    {
                        zone.LstChannel.RemoveAt(j);
                        // The node's Tag is replaced by every changed zone in turn, so after the
                        // loop it holds the last zone that lost the channel.
                        if (selectedZoneNode != null)
                        {
                            selectedZoneNode.Tag = zone;
                        }
                        store.GetZones()[i] = zone;
                        break;
                    }
                }
            }
        }

        // Built after the channel is gone from the store's list; its first entry becomes the new
        // revert channel for alarms that pointed at the removed one.
        IList<DBT_CHANNEL> remainingChannels = modelCatalog.GetIpSiteChannels(store, false);
        for (int i = 0; i < store.GetDigitalAlarms().Count; i++)
        {
            DBT_DALARM dAlarm = store.GetDigitalAlarms()[i];
            // A digital alarm reverting to the removed channel is moved to the first remaining
            // channel, or set to 65535 when none is left.
            if (dAlarm.usRevertChId == usChId)
            {
                if (remainingChannels.Count > 0)
                {
                    dAlarm.usRevertChId = remainingChannels[0].usChId;
                }
                else
                {
                    dAlarm.usRevertChId = 65535;
                }
                store.GetDigitalAlarms()[i] = dAlarm;
            }
        }

        // Analog alarms get the same treatment as digital ones.
        for (int i = 0; i < store.GetAnalogAlarms().Count; i++)
        {
            DBT_AALARM aAlarm = store.GetAnalogAlarms()[i];
            if (aAlarm.usRevertChId == usChId)
            {
                if (remainingChannels.Count > 0)
                {
                    aAlarm.usRevertChId = remainingChannels[0].usChId;
                }
                else
                {
                    aAlarm.usRevertChId = 65535;
                }
                store.GetAnalogAlarms()[i] = aAlarm;
            }
        }

        // Each scan is written back at its index whether or not anything changed.
        for (int i = 0; i < store.GetScans().Count; i++)
        {
            DBT_SCAN scan = store.GetScans()[i];
            // Matching the first priority channel clears both priority fields, not just the first.
            if (scan.usFirstPriChId == usChId)
            {
                scan.usFirstPriChId = 65535;
                scan.usSecondPriChId = 65535;
            }
            if (scan.usSecondPriChId == usChId)
            {
                scan.usSecondPriChId = 65535;
            }
            // A matching transmit channel is set to 65533, not 65535.
            if (scan.usTxChId == usChId)
            {
                scan.usTxChId = 65533;
            }
            // Only the first matching slot is cleared; the count drops by one and CompactUShorts
            // then rebuilds the array.
            for (int j = 0; j < scan.usnChArray.Length; j++)
            {
                if (scan.usnChArray[j] == usChId)
                {
                    scan.usnChArray[j] = 65535;
                    scan.ucChNum = (byte)(scan.ucChNum - 1);
                    scan.usnChArray = modelCatalog.CompactUShorts(scan.usnChArray);
                    break;
                }
            }
            store.GetScans()[i] = scan;
        }

        // The preset steps edit this copy in the context and store it once at the end.
        context.GlobalSettings = store.GetGeneralSettings();
        if (context.GlobalSettings.ucPresetChannel1 == usChId)
        {
            try
            {
                // Each preset that named the removed channel becomes the first channel of the zone
                // its context predicate matches. If no zone matches, the zone lists no channels,
                // or the key does not convert, the exception is swallowed and the preset keeps its
                // old value.
                DBT_ZONE zone = store.GetZones().Where(context.MatchesPresetZone1).ToList()[0];
                context.GlobalSettings.ucPresetChannel1 = Convert.ToUInt16(zoneManager.GetZoneChannelItems(zone, store)[0].Key);
            }
            catch
            {
            }
        }

        // Same rule as for the first preset, using the second predicate.
        if (context.GlobalSettings.ucPresetChannel2 == usChId)
        {
            try
            {
                DBT_ZONE zone = store.GetZones().Where(context.MatchesPresetZone2).ToList()[0];
                context.GlobalSettings.ucPresetChannel2 = Convert.ToUInt16(zoneManager.GetZoneChannelItems(zone, store)[0].Key);
            }
            catch
            {
            }
        }

        // Same rule as for the first preset, using the third predicate.
        if (context.GlobalSettings.ucPresetChannel3 == usChId)
        {
            try
            {
                DBT_ZONE zone = store.GetZones().Where(context.MatchesPresetZone3).ToList()[0];
                context.GlobalSettings.ucPresetChannel3 = Convert.ToUInt16(zoneManager.GetZoneChannelItems(zone, store)[0].Key);
            }
            catch
            {
            }
        }

        // Same rule as for the first preset, using the fourth predicate.
        if (context.GlobalSettings.ucPresetChannel4 == usChId)
        {
            try
            {
                DBT_ZONE zone = store.GetZones().Where(context.MatchesPresetZone4).ToList()[0];
                context.GlobalSettings.ucPresetChannel4 = Convert.ToUInt16(zoneManager.GetZoneChannelItems(zone, store)[0].Key);
            }
            catch
            {
            }
        }

        // Written back even when no preset changed.
        store.SetGeneralSettings(context.GlobalSettings);
    }

    public void ClearChannelReference(ushort usChId, RadioDataStore store)
    {
    }

    public void ClearDigitalAlarmRevertChannel(ushort usChId, RadioDataStore store)
    {
        // Every digital alarm reverting to usChId gets 65535. Each alarm is written back, and any
        // exception stops the loop silently, keeping the alarms already changed.
        try
        {
            for (int i = 0; i < store.GetDigitalAlarms().Count; i++)
            {
                DBT_DALARM dAlarm = store.GetDigitalAlarms()[i];
                if (dAlarm.usRevertChId == usChId)
                {
                    dAlarm.usRevertChId = 65535;
                }
                store.GetDigitalAlarms()[i] = dAlarm;
            }
        }
        catch
        {
        }
    }

    public void ReassignDigitalAlarmRevert(ushort usChId, RadioDataStore store)
    {
        try
        {
            // Replacement candidates come from GetChannelsByType turned into list items; the first
            // item's key becomes the new revert channel.
            IList<DBT_CHANNEL> channels = modelCatalog.GetChannelsByType(store, false);
            IList<ListItem> channelItems = listItemBuilder.BuildChannelItems(channels, false, store);
            for (int i = 0; i < store.GetDigitalAlarms().Count; i++)
            {
                DBT_DALARM dAlarm = store.GetDigitalAlarms()[i];
                // Alarms that pointed at usChId or held 65534 are moved; with no candidate
                // channels every alarm keeps its value.
                if ((dAlarm.usRevertChId == usChId || dAlarm.usRevertChId == 65534) && channelItems.Count > 0)
                {
                    // The key is parsed as an int and cast to ushort; a parse failure lands in the
                    // empty catch and stops the loop.
                    dAlarm.usRevertChId = (ushort)int.Parse(channelItems[0].Key);
                }
                store.GetDigitalAlarms()[i] = dAlarm;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// get the digital encrypt key for channel dropdown list
    /// </summary>
    /// <returns>List<ListItem></returns>
    public IList<ListItem> GetEncryptKeyItems(RadioDataStore store, RadioEnums.EncryptionMode englishType)
    {
        // Only one of the three blocks runs, chosen by englishType; each reads its own key list
        // from the store.
        byte ucKeyId = 0;

        IList<ListItem> ltKeyList = new List<ListItem>();
        if (englishType == RadioEnums.EncryptionMode.all)
        {
            foreach (DBT_DMR_ENCRYPT_KEY_T alkey in store.GetDmrEncryptKeyEntries())
            {
                // Keys with id 255 or no alias are left out of every list.
                if (alkey.ucKeyId != 255)
                {
                    if (alkey.ucKeyAlias != null)
                    {
                        ucKeyId = alkey.ucKeyId;
                        ltKeyList.Add(new ListItem(ucKeyId.ToString(), modelCatalog.StripInvalidChars(alkey.ucKeyAlias)));
                    }
                }
            }
        }

        if (englishType == RadioEnums.EncryptionMode.csm)
        {
            foreach (DBT_DMR_ENCRYPT_KEY_T key in store.GetDmrEncryptKeyAlternates())
            {
                if (key.ucKeyId != 255)
                {
                    if (key.ucKeyAlias != null)
                    {
                        ltKeyList.Add(new ListItem(key.ucKeyId.ToString(), modelCatalog.StripInvalidChars(key.ucKeyAlias)));
                    }
                }
            }
        }

        if (englishType == RadioEnums.EncryptionMode.cai)
        {
            foreach (DBT_DMR_ENCRYPT_KEY_T value in store.GetDmrEncryptKeyExtras())
            {
                if (value.ucKeyId != 255)
                {
                    if (value.ucKeyAlias != null)
                    {
                        ltKeyList.Add(new ListItem(value.ucKeyId.ToString(), modelCatalog.StripInvalidChars(value.ucKeyAlias)));
                    }
                }
            }
        }

        // If no key qualified, or englishType matched no block, a single entry keyed 255 with the
        // "none" text is returned, so the list is never empty.
        if (ltKeyList.Count == 0)
        {
            ltKeyList.Add(new ListItem(255.ToString(), ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_InfoNone]));
        }

        return ltKeyList;
    }

    /// <summary>
    /// get one channel entity by channelId from store
    /// </summary>
    /// <param name="usChId"></param>
    /// <param name="store"></param>
    /// <returns>DBT_CHANNEL</returns>
    public DBT_CHANNEL FindChannelById(ushort usChId, RadioDataStore store)
    {
        // When no channel has the id, a new default DBT_CHANNEL comes back rather than null;
        // callers cannot tell a miss from a hit by null.
        DBT_CHANNEL chl= new DBT_CHANNEL();
        for (int i = 0; i < store.GetChannels().Count; i++)
        {
            if (store.GetChannels()[i].usChId == usChId)
            {
                chl = store.GetChannels()[i];
                break;
            }
        }
        return chl;
    }

    /// <summary>
    /// set the encryption switch of every non-analog channel
    /// </summary>
    /// <param name="store"></param>
    /// <param name="isEnable"></param>
    public void SetChannelEncryption(RadioDataStore store, bool isEnable)
    {
        // Channels with type 1 are skipped; every other channel gets ubEncrypt set to isEnable.
        for (int i = 0; i < store.GetChannels().Count; i++)
        {
            DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1)
            {
                // The digital part is changed and assigned back to the channel, and the channel is
                // put back at its index.
                DBT_CHANNEL_DIGITAL digital = channel.tDigital;
                digital.ubEncrypt = isEnable;
                channel.tDigital = digital;
                store.GetChannels()[i] = channel;
            }
        }
    }

    public IList<ListItem> GetDisplayModeItems(int ucType)
    {
        IList<ListItem> displayDic = new List<ListItem>();
        // The first two entries are always present; only the third entry's text depends on ucType,
        // with 0 giving the medium-power text and any other value the second display mode.
        displayDic.Add(new ListItem(CsmControlConst.POWERLEVEL_LOW, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerHigh]));
        displayDic.Add(new ListItem(CsmControlConst.POWERLEVEL_HIGH, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_DisplayMode1]));
        if (ucType == 0)
        {
            displayDic.Add(new ListItem(CsmControlConst.POWERLEVEL_MEDIUM, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerMid]));
        }
        else
        {
            displayDic.Add(new ListItem(CsmControlConst.POWERLEVEL_MEDIUM, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_DisplayMode2]));
        }

        return displayDic;
    }

    public IList<ListItem> GetDefaultDisplayItems()
    {
        IList<ListItem> displayDic = new List<ListItem>();
        // Matches GetDisplayModeItems for any nonzero ucType.
        displayDic.Add(new ListItem(CsmControlConst.POWERLEVEL_LOW, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_PowerHigh]));
        displayDic.Add(new ListItem(CsmControlConst.POWERLEVEL_HIGH, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_DisplayMode1]));
        displayDic.Add(new ListItem(CsmControlConst.POWERLEVEL_MEDIUM, ModelCatalog.LocalizedStrings[MultiStringMacro.MSG_M_DisplayMode2]));

        return displayDic;
    }

    public int LookupContactId(ushort contactId, ref int callerNumber, RadioDataStore store)
    {
        // The caller number is decoded from the contact's caller id using the radio model's
        // contact version and the DMR call mode. It is written to callerNumber and returned too;
        // the second decoded part is dropped.
        DBT_DCONTACT contact = contactManager.FindContactById(contactId, store);
        int secondPart = 0;
        contactManager.DecodeCallId(contact.ulCallerId, ref callerNumber, ref secondPart, store.GetRadioModel().ContactVer, store.GetDmrBasic().ucCallMode);
        return callerNumber;
    }

    public CS_DBT_FIXED_CH_LIST FindFixedChannelList(ushort listId, RadioDataStore store)
    {
        // Returns the first list whose ucFixCHID equals listId, or null when none does.
        CS_DBT_FIXED_CH_LIST fixedList = null;
        for (int i = 0; i < store.GetCsFixedChannelLists().Count; i++)
        {
            if (store.GetCsFixedChannelLists()[i].ucFixCHID == listId)
            {
                fixedList = store.GetCsFixedChannelLists()[i];
                break;
            }
        }
        return fixedList;
    }

    public CS_DBT_FLEX_CH_LIST FindFlexChannelList(ushort listId, RadioDataStore store)
    {
        // Returns the first list whose ucFlexCHID equals listId, or null when none does.
        CS_DBT_FLEX_CH_LIST flexList = null;
        for (int i = 0; i < store.GetCsFlexChannelLists().Count; i++)
        {
            if (store.GetCsFlexChannelLists()[i].ucFlexCHID == listId)
            {
                flexList = store.GetCsFlexChannelLists()[i];
                break;
            }
        }
        return flexList;
    }

    /// <summary>
    /// Only the fields listed here are copied; any other field of the new channel keeps the value
    /// a new DBT_CHANNEL starts with. The name is copied: a paste suffixes it.
    /// </summary>
    public DBT_CHANNEL CloneChannel(DBT_CHANNEL dBT_CHANNEL)
    {
        DBT_CHANNEL channel = new DBT_CHANNEL();
        channel.usChId = dBT_CHANNEL.usChId;
        channel.strChName = dBT_CHANNEL.strChName;
        
        channel.ucChType = dBT_CHANNEL.ucChType;
        channel.ucAnalogCallHangTime = dBT_CHANNEL.ucAnalogCallHangTime;
        channel.ulRxFre = dBT_CHANNEL.ulRxFre;
        channel.ulTxFre = dBT_CHANNEL.ulTxFre;
        channel.ucIsScanOrRoam = dBT_CHANNEL.ucIsScanOrRoam;
        channel.ucScanOrRoamId = dBT_CHANNEL.ucScanOrRoamId;

        // The nested parts are new objects filled field by field rather than assigned from the
        // source, so only the listed flags come across.
        channel.channelPart1 = new ChannelPart1();
        channel.channelPart1.ubAutoScan = dBT_CHANNEL.channelPart1.ubAutoScan;
        channel.channelPart1.ubRcvOnly = dBT_CHANNEL.channelPart1.ubRcvOnly;
        channel.channelPart1.ubEnableTalkAround = dBT_CHANNEL.channelPart1.ubEnableTalkAround;
        channel.channelPart1.ubEmergencyAlarmInd = dBT_CHANNEL.channelPart1.ubEmergencyAlarmInd;
        channel.channelPart1.ubEmergencyAlarmAck = dBT_CHANNEL.channelPart1.ubEmergencyAlarmAck;
        channel.channelPart1.ubEmergencyCallInd = dBT_CHANNEL.channelPart1.ubEmergencyCallInd;
        
        channel.ucAlarmId = dBT_CHANNEL.ucAlarmId;
        channel.ueTxPowerLevel = dBT_CHANNEL.ueTxPowerLevel;
        channel.ueChAcess = dBT_CHANNEL.ueChAcess;
        channel.usTotTime = dBT_CHANNEL.usTotTime;
        channel.ucTotRekeyDelayTime = dBT_CHANNEL.ucTotRekeyDelayTime;
        channel.ucDefTxChType = dBT_CHANNEL.ucDefTxChType;

        // Analog settings are gathered into a new part and attached to the clone at the end.
        DBT_CHANNEL_ANALOG tAnalog = new DBT_CHANNEL_ANALOG();
        tAnalog.ucSignalType = dBT_CHANNEL.tAnalog.ucSignalType;
        tAnalog.ucPropertyList = dBT_CHANNEL.tAnalog.ucPropertyList;
        tAnalog.ucChannelBand = dBT_CHANNEL.tAnalog.ucChannelBand;
        
        tAnalog.analogPart1 = new AnalogPart1();
        tAnalog.analogPart1.ubSendRightInvalid = dBT_CHANNEL.tAnalog.analogPart1.ubSendRightInvalid;
        tAnalog.analogPart1.ubWeightFlag = dBT_CHANNEL.tAnalog.analogPart1.ubWeightFlag;
        tAnalog.analogPart1.ubCompandEnable = dBT_CHANNEL.tAnalog.analogPart1.ubCompandEnable;
        tAnalog.analogPart1.ubScrambleEnable = dBT_CHANNEL.tAnalog.analogPart1.ubScrambleEnable;
        tAnalog.analogPart1.ubEndtoneEliminate = dBT_CHANNEL.tAnalog.analogPart1.ubEndtoneEliminate;
        
        tAnalog.usScrambleFre = dBT_CHANNEL.tAnalog.usScrambleFre;
        tAnalog.ucSqLevel = dBT_CHANNEL.tAnalog.ucSqLevel;
        tAnalog.ucAutoResetTime = dBT_CHANNEL.tAnalog.ucAutoResetTime;
        tAnalog.ucCallRespondTime = dBT_CHANNEL.tAnalog.ucCallRespondTime;
        tAnalog.ucRecvSubtoneType = dBT_CHANNEL.tAnalog.ucRecvSubtoneType;
        tAnalog.ucSendSubtoneType = dBT_CHANNEL.tAnalog.ucSendSubtoneType;
        tAnalog.ucRecvSignalSys = dBT_CHANNEL.tAnalog.ucRecvSignalSys;

        tAnalog.ucRecvAnalogSubtoneCode = dBT_CHANNEL.tAnalog.ucRecvAnalogSubtoneCode;
        tAnalog.ucRecvDigtalSubtoneCode = dBT_CHANNEL.tAnalog.ucRecvDigtalSubtoneCode;
        tAnalog.ucSendAnalogSubtoneCode = dBT_CHANNEL.tAnalog.ucSendAnalogSubtoneCode;
        tAnalog.ucSendDigtalSubtoneCode = dBT_CHANNEL.tAnalog.ucSendDigtalSubtoneCode;

        tAnalog.ucSqRecvMode = dBT_CHANNEL.tAnalog.ucSqRecvMode;
        tAnalog.ucSqMonitorMode = dBT_CHANNEL.tAnalog.ucSqMonitorMode;
        tAnalog.ucSqSwitch = dBT_CHANNEL.tAnalog.ucSqSwitch;
        tAnalog.ucAutoResetMode = dBT_CHANNEL.tAnalog.ucAutoResetMode;
        tAnalog.ueEndToneType = dBT_CHANNEL.tAnalog.ueEndToneType;
        tAnalog.uePlosiveType = dBT_CHANNEL.tAnalog.uePlosiveType;
        tAnalog.ueAnalogAllowMode = dBT_CHANNEL.tAnalog.ueAnalogAllowMode;

        // Only eight digital fields are copied; fields of the digital part not named here,
        // including ubEncrypt, keep their new-object values.
        DBT_CHANNEL_DIGITAL tDigital = new DBT_CHANNEL_DIGITAL();
        tDigital.usDefContactId = dBT_CHANNEL.tDigital.usDefContactId;
        tDigital.ucCcId = dBT_CHANNEL.tDigital.ucCcId;
        tDigital.ucSelectSlot = dBT_CHANNEL.tDigital.ucSelectSlot;
        tDigital.ucDefaultSlot = dBT_CHANNEL.tDigital.ucDefaultSlot;
        tDigital.ucCallTransAccess = dBT_CHANNEL.tDigital.ucCallTransAccess;
        tDigital.ucRxGroupListId = dBT_CHANNEL.tDigital.ucRxGroupListId;
        tDigital.ucEncryptKeyId = dBT_CHANNEL.tDigital.ucEncryptKeyId;
        tDigital.ueChCompatibleMode = dBT_CHANNEL.tDigital.ueChCompatibleMode;
                   
        channel.tDigital = tDigital;
        channel.tAnalog = tAnalog;
        
        return channel;
    }

    /// <summary>
    /// copy the channel, but with new channel type
    /// </summary>
    /// <param name="store"></param>
    /// <param name="mergeChannel"></param>
    /// <param name="channelEnglishType"></param>
    /// <returns></returns>
    public DBT_CHANNEL ApplyChannelType(RadioDataStore store, DBT_CHANNEL mergeChannel, RadioEnums.ChannelType channelEnglishType)
    {
        new RadioConfigBuilder();

        // Starts from the stored channel with the same id (a new default one if none exists). Only
        // the type, frequencies, receive-only flag, power, timeout and rekey delay come from
        // mergeChannel; everything else keeps the stored values.
        DBT_CHANNEL channel = FindChannelById(mergeChannel.usChId, store);
        // The enum value is stored as a byte, so the enum's numbers must fit the channel type
        // codes.
        channel.ucChType = (byte)channelEnglishType;
        channel.ulRxFre = mergeChannel.ulRxFre;
        channel.ulTxFre = mergeChannel.ulTxFre;
        channel.channelPart1.ubRcvOnly = mergeChannel.channelPart1.ubRcvOnly;

        channel.ueTxPowerLevel= mergeChannel.ueTxPowerLevel;
        channel.usTotTime = mergeChannel.usTotTime;
        channel.ucTotRekeyDelayTime= mergeChannel.ucTotRekeyDelayTime;
        
        return channel;
    }
    
    /// <summary>
    /// replace the DBT_CHANNEL with channel in both the channel list and the zone of the selected node
    /// </summary>
    /// <param name="selectedChannel"></param>
    /// <param name="channel"></param>
    /// <param name="store"></param>
    /// <returns></returns>
    public bool UpdateChannelInZone(TreeNode selectedChannel, DBT_CHANNEL channel, RadioDataStore store)
    {
        /*found channel in conventinal and zonedatalists */
        int iChannelIndex_Conv = -1;
        int iChannelIndex_Zone = -1;
        // The node's Tag must hold a DBT_ZONE; any other object makes the cast throw.
        DBT_ZONE selectedZone = (DBT_ZONE)selectedChannel.Tag;
        // The loop does not stop early, so if two channels share the id the last index wins; the
        // zone search below works the same way.
        for (int i = 0; i < store.GetChannels().Count; i++)
        {
            if (store.GetChannels()[i].usChId == channel.usChId)
            {
                iChannelIndex_Conv = i;
            }
        }

        for (int i = 0; i < store.GetZones().Count; i++)
        {
            if (store.GetZones()[i].ucZoneId == selectedZone.ucZoneId)
            {
                iChannelIndex_Zone = i;
            }
        }

        // Returns false without changes when either the channel or the zone is missing from the
        // store.
        if (iChannelIndex_Conv == -1 || iChannelIndex_Zone == -1)
        {
            return false;
        }
      
        /*replace value */
        bool bFound = false;
        // Only the first entry with the channel's id in the node's zone is replaced.
        for (int i = 0; i < selectedZone.LstChannel.Count; i++)
        {
            if (selectedZone.LstChannel[i].usChId == channel.usChId)
            {
                selectedZone.LstChannel[i] = channel;
                bFound = true;
                break;
            }
        }

        // The store's channel, the store's zone and the node's Tag are updated only if the zone
        // held the channel; otherwise false is returned and the store is left as it was.
        if (bFound)
        {
            store.GetChannels()[iChannelIndex_Conv] = channel;
            store.GetZones()[iChannelIndex_Zone] = selectedZone;
            selectedChannel.Tag = selectedZone;
        }
        return bFound;
    }

    private sealed partial class PresetContext
    {
        /// <summary>
        /// Carries the general settings through the preset steps of RemoveChannelFromRadio, whose
        /// MatchesPresetZone predicates are used to pick each preset's zone.
        /// </summary>
        public DBT_GS GlobalSettings;
    }
}

/*
 * Tests the code-plug data layer without any editor form: the language catalog lookup, a code plug
 * newly built for a preset model, and the id, name and delete rules of channels, zones and
 * contacts. Each test builds its own RadioDataStore with Models.BuildCodePlug and checks it
 * through its getters, using Fixture only for the shared Catalog.
 */
using System.Linq;
using System.Text;
using DM037_V2.Model;
using Xunit;

public class CodePlugTests : Fixture
{
    [Fact]
    public void LanguageCatalogIsKnownByItsLabelAndFillsTheStrings()
    {
        // LoadLanguage picks the English file by its Label_1 text, then loads it.
        Assert.Equal("Error occurred regarding synchronization.", TranslationLoader.FindTranslation(Catalog, "Label_1", true));
        // Cleared first, so the checks below see only what LoadTextEntries itself filled in.
        ModelCatalog.LocalizedStrings = null;
        TranslationLoader.LoadTextEntries(Catalog, true);
        Assert.Equal("Error occurred regarding synchronization.", ModelCatalog.LocalizedStrings["Label_1"]);
        // The entry keyed by a hidden string's placeholder holds that same placeholder as its
        // text.
        string hidden = StringLookup.fix(778263671);
        Assert.Equal(hidden, ModelCatalog.LocalizedStrings[hidden]);
    }

    [Fact]
    public void NewCodePlugCarriesTheModelAndItsDefaults()
    {
        Model model = ModelCatalog.PresetModel01;
        RadioDataStore store = Models.BuildCodePlug(model, new OptionCatalog().GetOptionalFunction(3));
        byte[] info = store.GetProductInfo().ucnDeviceInfo;
        // The product info starts with the first 7 characters of the model code, and byte 7 holds
        // the option value passed in (3).
        Assert.Equal(model.ModelCode.Substring(0, 7), Encoding.ASCII.GetString(info, 0, 7));
        Assert.Equal(3, info[7]);
        Assert.Same(model, store.GetRadioModel());
        DBT_ZONE zone = Assert.Single(store.GetZones());
        // The one default zone holds channels 0, 1 and 2, and the store's channel list has the
        // same channels in the same order.
        Assert.Equal(new ushort[] { 0, 1, 2 }, zone.LstChannel.Select(c => c.usChId));
        Assert.Equal(zone.LstChannel.Select(c => c.usChId), store.GetChannels().Select(c => c.usChId));
        Assert.Single(store.GetDigitalContacts());
        Assert.Single(store.GetRxGroupLists());
        Assert.Single(store.GetScans());
        Assert.Equal(17, store.GetNsOneCalls().Count);
        // The default date is 1 January 2020, and the phone book's menu entries are shown.
        Assert.Equal(new[] { 2020, 1, 1 }, new int[] { store.GetGeneralSettings().ucTimeYear, store.GetGeneralSettings().ucTimeMonth, store.GetGeneralSettings().ucTimeDate });
        Assert.True(store.GetMenuSettings().menuPart20.ubPhoneBookVisible);
    }

    [Fact]
    public void ChannelsZonesAndContactsKeepTheirIdNameAndDeleteRules()
    {
        RadioDataStore store = Models.BuildCodePlug(ModelCatalog.PresetModel02, OptionCatalog.DefaultOption);
        ChannelListBuilder channels = new ChannelListBuilder();
        ZoneManager zones = new ZoneManager();
        RadioConfigBuilder builder = new RadioConfigBuilder();
        DBT_CHANNEL first = store.GetChannels()[0];

        // A copy, as a paste makes it: the next free id; another channel's name is taken, its own is not.
        DBT_CHANNEL copy = channels.CloneChannel(store.GetChannels()[1]);
        // Ids 0 to 2 are taken by the default channels, so the free id is 3.
        copy.usChId = channels.FindFreeChannelId(store);
        Assert.Equal(3, copy.usChId);
        // The name check skips the channel that has the given id, so a channel's own name never
        // counts as taken.
        Assert.True(channels.IsChannelNameTaken(first.strChName, copy.usChId, store));
        Assert.False(channels.IsChannelNameTaken(first.strChName, first.usChId, store));

        // A new zone with a new channel, as the zone list's Add makes them.
        DBT_ZONE zone = builder.BuildZone(store);
        // One zone already exists, so the new zone gets id 1.
        Assert.Equal(1, zone.ucZoneId);
        Assert.True(zones.HasDuplicateZoneName(store.GetZones()[0].strZoneName, zone.ucZoneId, store));
        Assert.False(zones.HasDuplicateZoneName(zone.strZoneName, zone.ucZoneId, store));
        store.GetZones().Add(zone);
        // The copy above was never added to the store, so id 3 is still free and the new channel
        // gets it.
        DBT_CHANNEL added = builder.BuildChannel(store, 0);
        Assert.Equal(3, added.usChId);
        Assert.False(channels.IsChannelNameTaken(added.strChName, added.usChId, store));
        zone.LstChannel.Add(added);
        store.GetChannels().Add(added);
        zones.UpdateZone(zone, store);

        // A deleted channel leaves its zone and frees its id; a deleted zone takes its channels.
        channels.RemoveChannelFromRadio(null, first.usChId, store, true);
        Assert.DoesNotContain(store.GetChannels(), c => c.usChId == first.usChId);
        Assert.DoesNotContain(store.GetZones()[0].LstChannel, c => c.usChId == first.usChId);
        // The freed id is again the one FindFreeChannelId returns, ahead of the id after the
        // remaining channels.
        Assert.Equal(first.usChId, channels.FindFreeChannelId(store));
        zones.DeleteZone(zone.ucZoneId, store);
        Assert.DoesNotContain(store.GetZones(), z => z.ucZoneId == zone.ucZoneId);
        Assert.DoesNotContain(store.GetChannels(), c => c.usChId == added.usChId);

        // A deleted contact leaves the RX group that held it.
        ContactManager contacts = new ContactManager();
        ushort member = store.GetDigitalContacts()[0].usContactId;
        DBT_RX_GROUP_LIST rx = store.GetRxGroupLists()[0];
        rx.usnGroupArray[0] = member;
        rx.ucGroupNum = 1;
        // The changed copy is stored back so the list holds the new member count.
        store.GetRxGroupLists()[0] = rx;
        // The contact is taken out of the group's array and the member count drops to 0, and the
        // contact itself is gone from the store.
        contacts.RemoveContactReferences(member, store);
        Assert.DoesNotContain(member, store.GetRxGroupLists()[0].usnGroupArray);
        Assert.Equal(0, store.GetRxGroupLists()[0].ucGroupNum);
        Assert.DoesNotContain(store.GetDigitalContacts(), c => c.usContactId == member);

        // Cluster: a group of both default contacts keeps only the one not deleted.
        store = Models.BuildCodePlug(ModelCatalog.PresetModel14, OptionCatalog.DefaultOption);
        ushort a = store.GetCsDmrContactLists()[0].ucContactID, b = store.GetCsDmrContactLists()[1].ucContactID;
        CS_DBT_GROUP group = store.GetCsGroups()[0];
        group.usnContactArray[0] = a;
        group.usnContactArray[1] = b;
        group.ucMember = 2;
        contacts.DeleteDmrContact(a, store);
        // The remaining member moves to the front and the freed slot reads 65535.
        Assert.Equal(new ushort[] { b, 65535 }, store.GetCsGroups()[0].usnContactArray.Take(2));
        Assert.Equal(1, store.GetCsGroups()[0].ucMember);
        Assert.DoesNotContain(store.GetCsDmrContactLists(), c => c.ucContactID == a);
    }
}

using DM037_V2.Model;

/// <summary>
/// Ids and names for new sites (RadioDataStore.SiteInfos), and their deletion.
/// </summary>
public sealed class SiteHelper
{
    /// <summary>
    /// The lowest id below Limits.MaxSiteCount that no site uses. When every id is in use the
    /// result stays 0.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.SiteInfos, site => site.usId, Limits.MaxSiteCount);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no site has. When every
    /// candidate is taken, the last one tried is returned.
    /// </summary>
    public string getName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_SITE"], Limits.MaxSiteCount, name => IsNameTaken(name, dataStore));
    }

    /// <summary>
    /// Deletes the first site with this id. Channels on that site get site 255, as MainForm2 does
    /// for a channel whose frequencies left its site.
    /// </summary>
    public void Delete(ushort siteId, RadioDataStore dataStore)
    {
        for (int index = 0; index < dataStore.SiteInfos.Count; index++)
        {
            if (dataStore.SiteInfos[index].usId == siteId)
            {
                dataStore.SiteInfos.RemoveAt(index);
                break;
            }
        }
        for (int i = 0; i < dataStore.GetChannels().Count; i++)
        {
            DBT_CHANNEL channel = dataStore.GetChannels()[i];
            if (channel.tDigital.ueSite == siteId)
            {
                // The digital part is copied out, changed and put back, then the channel is
                // written back, so the change holds for struct values too.
                DBT_CHANNEL_DIGITAL digital = channel.tDigital;
                digital.ueSite = 255;
                channel.tDigital = digital;
                dataStore.GetChannels()[i] = channel;
            }
        }
    }

    private bool IsNameTaken(string name, RadioDataStore dataStore)
    {
        foreach (DBT_SITE_INFO site in dataStore.SiteInfos)
        {
            if (site.strName == name)
            {
                return true;
            }
        }
        return false;
    }
}

using DM037_V2.Model;

/// <summary>
/// Ids and names for new roam lists, the lookup by id and the deletion.
/// </summary>
public sealed class RoamHelper
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    /// <summary>
    /// The lowest id below Limits.MaxRoamCount that no roam list uses. When every id is in use the
    /// result stays 0.
    /// </summary>
    public byte getId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetRoams(), roam => roam.ucRoamId, Limits.MaxRoamCount);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no roam list has. When every
    /// candidate is taken, the last one tried is returned.
    /// </summary>
    public string getName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_ROAM_LIST"], Limits.MaxRoamCount, name => IsNameTaken(name, dataStore));
    }

    /// <summary>
    /// The roam list with this id; a new default DBT_ROAM when there is none, as
    /// ChannelScanManager.FindScanById does for scans.
    /// </summary>
    public DBT_ROAM FindById(byte id, RadioDataStore dataStore)
    {
        DBT_ROAM result = new DBT_ROAM();
        for (int i = 0; i < dataStore.GetRoams().Count; i++)
        {
            if (dataStore.GetRoams()[i].ucRoamId == id)
            {
                result = dataStore.GetRoams()[i];
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Deletes the first roam list with this id. Type 0 channels that name it as their roam list
    /// (ucIsScanOrRoam not 0, see ChannelScanManager.RemoveScan) get 255, no list.
    /// </summary>
    public void Delete(byte id, RadioDataStore dataStore)
    {
        for (int index = 0; index < dataStore.GetRoams().Count; index++)
        {
            if (dataStore.GetRoams()[index].ucRoamId == id)
            {
                dataStore.GetRoams().RemoveAt(index);
                break;
            }
        }
        for (int i = 0; i < dataStore.GetChannels().Count; i++)
        {
            DBT_CHANNEL channel = dataStore.GetChannels()[i];
            if (channel.ucChType == 0 && channel.ucIsScanOrRoam != 0 && channel.ucScanOrRoamId == id)
            {
                channel.ucScanOrRoamId = 255;
            }
            dataStore.GetChannels()[i] = channel;
        }
    }

    private bool IsNameTaken(string name, RadioDataStore dataStore)
    {
        foreach (DBT_ROAM roam in dataStore.GetRoams())
        {
            if (modelCatalog.DecodeUnicodeString(roam.strName) == name)
            {
                return true;
            }
        }
        return false;
    }
}

using DM037_V2.Model;

/// <summary>
/// Ids and names for new RX group lists, within the group limit it is made with, and their
/// deletion.
/// </summary>
public sealed class RxGroupHelper
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private readonly int capacity;

    public RxGroupHelper(int capacity)
    {
        this.capacity = capacity;
    }

    /// <summary>
    /// The lowest id below the group limit that no RX group list uses. When every id is in use
    /// the result stays 0.
    /// </summary>
    public byte getId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetRxGroupLists(), list => list.ucRglId, capacity);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no RX group list has. When
    /// every candidate is taken, the last one tried is returned.
    /// </summary>
    public string getName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_RX_GROUP_LIST"], capacity, name => IsNameTaken(name, dataStore));
    }

    /// <summary>
    /// Deletes the first RX group list with this id. Channels that used it get 255, the "none"
    /// entry of the channel's group list choice (ChannelListBuilder.GetRxGroupItems).
    /// </summary>
    public void Delete(ushort id, RadioDataStore dataStore)
    {
        for (int index = 0; index < dataStore.GetRxGroupLists().Count; index++)
        {
            if (dataStore.GetRxGroupLists()[index].ucRglId == id)
            {
                dataStore.GetRxGroupLists().RemoveAt(index);
                break;
            }
        }
        for (int i = 0; i < dataStore.GetChannels().Count; i++)
        {
            DBT_CHANNEL channel = dataStore.GetChannels()[i];
            if (channel.tDigital.ucRxGroupListId == id)
            {
                // The digital part is copied out, changed and put back, then the channel is
                // written back, so the change holds for struct values too.
                DBT_CHANNEL_DIGITAL digital = channel.tDigital;
                digital.ucRxGroupListId = 255;
                channel.tDigital = digital;
                dataStore.GetChannels()[i] = channel;
            }
        }
    }

    private bool IsNameTaken(string name, RadioDataStore dataStore)
    {
        foreach (DBT_RX_GROUP_LIST list in dataStore.GetRxGroupLists())
        {
            if (modelCatalog.DecodeUnicodeString(list.strName) == name)
            {
                return true;
            }
        }
        return false;
    }
}

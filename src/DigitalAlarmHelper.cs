using DM037_V2.Model;

/// <summary>
/// Ids and names for new digital alarms, and their deletion, as AlarmNameAllocator does it for
/// the analog alarms.
/// </summary>
public sealed class DigitalAlarmHelper
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    /// <summary>
    /// The lowest id below Limits.MaxDigitalAlarmCount that no digital alarm uses. When every id is
    /// in use the result stays 0.
    /// </summary>
    public byte getId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetDigitalAlarms(), alarm => alarm.ucDAlarmId, Limits.MaxDigitalAlarmCount);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no digital alarm has. When
    /// every candidate is taken, the last one tried is returned.
    /// </summary>
    public string getName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_DIGITAL_ALARM"], Limits.MaxDigitalAlarmCount, name => IsNameTaken(name, dataStore));
    }

    /// <summary>
    /// Deletes the first digital alarm with this id. Digital channels (every type but 1 and 3)
    /// that used it get 0xFF, no alarm.
    /// </summary>
    public void Delete(byte id, RadioDataStore dataStore)
    {
        for (int index = 0; index < dataStore.GetDigitalAlarms().Count; index++)
        {
            if (dataStore.GetDigitalAlarms()[index].ucDAlarmId == id)
            {
                dataStore.GetDigitalAlarms().RemoveAt(index);
                break;
            }
        }
        for (int i = 0; i < dataStore.GetChannels().Count; i++)
        {
            DBT_CHANNEL channel = dataStore.GetChannels()[i];
            if (channel.ucChType != 1 && channel.ucChType != 3 && channel.ucAlarmId == id)
            {
                channel.ucAlarmId = 0xFF;
            }
            // Written back so that the change holds for a struct element too.
            dataStore.GetChannels()[i] = channel;
        }
    }

    private bool IsNameTaken(string name, RadioDataStore dataStore)
    {
        foreach (DBT_DALARM alarm in dataStore.GetDigitalAlarms())
        {
            if (modelCatalog.DecodeUnicodeString(alarm.strName) == name)
            {
                return true;
            }
        }
        return false;
    }
}

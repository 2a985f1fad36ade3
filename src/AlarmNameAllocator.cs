using DM037_V2.Model;

/// <summary>
/// 模拟报警ID与别名的分配及删除
/// </summary>
public sealed class AlarmNameAllocator
{
    ModelCatalog modelCatalog = new ModelCatalog();
    /// <summary>
    /// 默认
    /// </summary>
    public AlarmNameAllocator()
    {

    }

    /// <summary>
    /// 获取一个可用的ID
    /// </summary>
    /// <param name="dataStore"></param>
    /// <returns></returns>
    public byte FindFreeAlarmId(RadioDataStore dataStore)
    {
        int id = 0;
        byte freeId = 0;
        bool found;
        found = false;
        for (id = 0; id < Limits.MaxAnalogAlarmCount; id++)
        {
            found = false;
            foreach (DBT_AALARM alarm in dataStore.GetAnalogAlarms())
            {
                if (alarm.ucAAlarmId == id)
                {
                    found = true;
                    break;
                }
            }
            if (found == false)
            {
                freeId = (byte)id;
                break;
            }
        }

        // When every ID below Limits.MaxAnalogAlarmCount is in use, this still returns 0, the same
        // as when 0 is free.
        return freeId;
    }

    /// <summary>
    /// 获取一个可用的别名
    /// </summary>
    /// <returns></returns>
    public string GenerateAlarmName(RadioDataStore dataStore)
    {
        int index;
        string prefix = ModelCatalog.LocalizedStrings[StringLookup.fix(778193919)];
        string name = string.Empty;
        for (index = 0; index < Limits.MaxAnalogAlarmCount; index++)
        {
            name = prefix + (index + 1).ToString();
            // 0xFF is passed as the ID to skip, so every alarm except one whose ID is 0xFF counts
            // as a clash.
            if (IsAlarmNameTaken(name, 0xFF, dataStore) == false)
            {
                break;
            }
        }
        // If every candidate is taken, the last one tried (prefix plus Limits.MaxAnalogAlarmCount)
        // is still returned.
        return name;
    }

    /// <summary>
    /// 判断是否存在的别名
    /// </summary>
    /// <param name="alias">别名</param>
    /// <param name="id">ID</param>
    /// <param name="dataStore"></param>
    /// <returns>是返回true,否返回false</returns>
    public bool IsAlarmNameTaken(string alias, byte id, RadioDataStore dataStore)
    {
        bool exists = false;
        foreach (DBT_AALARM alarm in dataStore.GetAnalogAlarms())
        {
            if (this.modelCatalog.DecodeUnicodeString(alarm.strName) == alias && alarm.ucAAlarmId != id)
            {
                exists = true;
                break;
            }
        }
        return exists;
    }

    /// <summary>
    /// 删除通道报警
    /// </summary>
    /// <param name="id">报警ID</param>
    /// <param name="dataStore"></param>
    public void RemoveAlarmReferences(byte id, RadioDataStore dataStore)
    {
        int index;
        for (index = 0; index < dataStore.GetAnalogAlarms().Count; index++)
        {
            if (dataStore.GetAnalogAlarms()[index].ucAAlarmId == id)
            {
                // Only the first alarm with this ID is removed; the loop stops right after, so the
                // shifted indices never matter.
                dataStore.GetAnalogAlarms().RemoveAt(index);
                break;
            }
        }
        DBT_CHANNEL channel = default(DBT_CHANNEL);
        for (int i = 0; i < dataStore.GetChannels().Count; i++)
        {
            channel = dataStore.GetChannels()[i];
            if (channel.ucChType == 1 || channel.ucChType == 3)
            {
                if (channel.ucAlarmId == id)
                {
                    // 0xFF is the value written to a channel whose alarm was deleted; only channel
                    // types 1 and 3 are touched.
                    channel.ucAlarmId = 0xFF;
                }
            }
            // The channel is a value copy, so it must be written back or the cleared alarm ID is
            // lost.
            dataStore.GetChannels()[i] = channel;
        }
    }
}

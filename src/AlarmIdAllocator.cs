/// <summary>
/// 新增经典告警数据管理
/// </summary>
public sealed class AlarmIdAllocator
{
    /// <summary>
    /// Used only to strip invalid characters from stored alarm names before they are compared in
    /// AlarmNameTaken.
    /// </summary>
    private readonly ModelCatalog catalog = new ModelCatalog();

    /// <summary>
    /// 构造函数
    /// </summary>
    public AlarmIdAllocator()
    {
    }

    /// <summary>
    /// 获取告警ID
    /// </summary>
    /// <param name="data">数据</param>
    public byte FindFreeAlarmId(RadioDataStore data)
    {
        // Returns the lowest id from 0 to MaxAnalogAlarmCount-1 that no stored alarm uses; for
        // example, with stored ids {0, 1, 3} the result is 2. If every id in the range is taken,
        // freeId keeps its initial 0.
        byte freeId = 0;
        bool found = false;
        for (int i = 0; i < Limits.MaxAnalogAlarmCount; i++)
        {
            found = false;
            // The whole alarm list is rescanned for each candidate id, so the cost grows with
            // range size times alarm count.
            foreach (DM037_V2.Model.DBT_AALARM t in data.GetAnalogAlarms())
            {
                if (t.ucAAlarmId == i)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                freeId = (byte)i;
                break;
            }
        }

        return freeId;
    }

    ///<summary>
    /// 编辑时依据默认语言获取默认告警名称
    /// </summary>
    public string FindFreeAlarmName(RadioDataStore data)
    {
        // Tries prefix+"1", prefix+"2" and so on, and stops at the first name no alarm uses.
        // Passing 255 as the id to skip makes every alarm whose id is not 255 count as a clash. If
        // all names are taken, the last candidate is returned.
        string prefix = ModelCatalog.LocalizedStrings[StringLookup.fix(778193919)];
        string name = string.Empty;
        for (int i = 0; i < Limits.MaxAnalogAlarmCount; i++)
        {
            name = prefix + (i + 1).ToString();
            if (!AlarmNameTaken(name, 255, data))
            {
                break;
            }
        }

        return name;
    }

    /// <summary>
    /// 判断添加的名称是否与已经存在的重复
    /// </summary>
    public bool AlarmNameTaken(string name, byte alarmId, RadioDataStore data)
    {
        foreach (DM037_V2.Model.DBT_AALARM t in data.GetAnalogAlarms())
        {
            // The stored name is cleaned before it is compared, but the incoming name is not. The
            // alarm whose id equals alarmId is skipped, so keeping an alarm's current name is not
            // reported as a duplicate.
            if (this.catalog.StripInvalidChars(t.strName) == name && t.ucAAlarmId != alarmId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 删除经典告警
    /// </summary>
    /// <param name="alarmId">告警ID</param>
    public void RemoveAlarm(byte alarmId, RadioDataStore data)
    {
        // Only the first alarm with a matching id is removed, and then channel references to it
        // are cleared.
        for (int i = 0; i < data.GetAnalogAlarms().Count; i++)
        {
            if (data.GetAnalogAlarms()[i].ucAAlarmId == alarmId)
            {
                data.GetAnalogAlarms().RemoveAt(i);
                break;
            }
        }

        for (int i = 0; i < data.GetChannels().Count; i++)
        {
            DM037_V2.Model.DBT_CHANNEL tempChannel = data.GetChannels()[i];
            // Only channels of type 1 or 3 have their alarm link checked. A matching link is reset
            // to 255.
            if (tempChannel.ucChType == 1 || tempChannel.ucChType == 3)
            {
                if (tempChannel.ucAlarmId == alarmId)
                {
                    tempChannel.ucAlarmId = 255;
                }
            }

            // If DBT_CHANNEL is a value type, tempChannel is a copy, and this write-back is what
            // keeps the change; for a reference type it stores the same object again.
            data.GetChannels()[i] = tempChannel;
        }
    }
}

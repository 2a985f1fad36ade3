/*
 * Manages the zone records kept in a RadioDataStore. It picks free zone ids and names, lists the
 * channels inside or outside a zone, checks the preset zone/channel pairs, and deletes, clones and
 * updates zones. It also turns channel lists into fixed-size id arrays. Every method receives the
 * store as a parameter and reads or writes its lists in place. Zones are matched by ucZoneId
 * rather than by list position, and 65535 marks an empty channel slot in the id arrays handled
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BFDX_Common;
using DM037_V2.Model;

public sealed class ZoneManager
{
    /// <summary>
    /// Used only to compact a scan's channel id array after an id is cleared from it.
    /// </summary>
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    #region 获得一个新添加的Zone的ID
    /// <summary>
    /// Returns the lowest id from 0 to MAX_ZONE - 1 that no zone uses, checking each candidate
    /// against all zones. For example, ids {0, 1, 3} give 2. If every id is taken, the initial 0 is
    /// returned.
    /// </summary>
    public byte FindFreeZoneId(RadioDataStore store)
    {
        bool isMatch;
        byte res = 0;

        isMatch = false;
        for (int i = 0; i < Limits.MAX_ZONE; i++)
        {
            isMatch = false;

            foreach (DBT_ZONE d in store.GetZones())
            {
                if (d.ucZoneId == i)
                {
                    isMatch = true;
                    break;
                }
            }

            if (!isMatch)
            {
                res = (byte)i;
                break;
            }
        }

        return res;
    }
    #endregion

    #region 获得一个新添加Zone Name
    /// <summary>
    /// Tries the default name with 1, 2, … appended and returns the first that no zone holds. If
    /// every candidate is taken, the last one tried is returned, and if MAX_ZONE is 0 the result is
    /// an empty string.
    /// </summary>
    public string FindFreeZoneName(RadioDataStore store)
    {
        string zoneName = ConstantString.DefaultCreateZoneNameStr;

        string res = string.Empty;
        for (int i = 0; i < Limits.MAX_ZONE; i++)
        {
            res = zoneName + (i + 1).ToString();
            // Passing 255 as the id means only a zone whose id is 255 is left out of the
            // comparison.
            if (!HasDuplicateZoneName(res, 255, store))
            {
                break;
            }
        }

        return res;
    }

    /// <summary>
    /// Returns true only when a zone with a different id has exactly the same name, using
    /// case-sensitive string equality. Passing a zone's own id lets that zone keep its current name
    /// while it is being edited.
    /// </summary>
    public bool HasDuplicateZoneName(string value, byte id, RadioDataStore store)
    {
        bool isMatch = false;
        DBT_ZONE tmpZone;

        foreach (DBT_ZONE item in store.GetZones())
        {
            tmpZone = item;
            if (tmpZone.strZoneName == value)
            {
                if (tmpZone.ucZoneId != id)
                {
                    isMatch = true;
                    break;
                }
            }
        }

        return isMatch;
    }
    #endregion

    #region 根据Zone获得该Zone中的所有的Channel对象，生成一个链表的对象
    /// <summary>
    /// Walks the first 64 slots in slot order and skips 65535 entries. It adds an item for each id
    /// that matches a channel in the store, with the id as text and an empty second value. Ids with
    /// no matching channel are dropped, and zone.usnChArray must have at least 64 entries.
    /// </summary>
    public IList<ListItem> GetZoneChannelItems(DBT_ZONE zone, RadioDataStore store)
    {
        IList<ListItem> lis = new List<ListItem>();

        for (int i = 0; i < 64; i++)
        {
            if (zone.usnChArray[i] != 65535)
            {
                foreach (DBT_CHANNEL chan in store.GetChannels())
                {
                    if (chan.usChId == zone.usnChArray[i])
                    {
                        lis.Add(new ListItem(chan.usChId.ToString(), string.Empty));
                        break;
                    }
                }
            }
        }           

        return lis;
    }

	public IList<ListItem> GetAvailableChannelItems(DBT_ZONE zone, RadioDataStore store) 
    {
		bool isMatch;
		IList<ListItem> lis = new List<ListItem>();
		ListItem li = null;
		isMatch = false;
		IList<DBT_CHANNEL> tmpChannelLst = store.GetChannels();

        // LINQ orderby is a stable sort, so channels with the same ucChType keep their order from
        // the store.
        IList<DBT_CHANNEL> channelLst = (from c in tmpChannelLst
                                        orderby c.ucChType
                                          select c).ToList();
		foreach (DBT_CHANNEL chan in channelLst) 
        {
			isMatch = false;
			// Channels whose own id is 65535 never appear in the result. Any other channel is
			// listed unless its id occurs anywhere in the zone's array.
			if (chan.usChId != 65535) 
            {
				foreach (ushort n in zone.usnChArray) 
                {
					if (chan.usChId == n) 
                    {
						isMatch = true;
						break;
					}
				}

				if (!isMatch) 
                {
					li = new ListItem(chan.usChId.ToString(), chan.strChName);
					lis.Add(li);
				}
			}
		}
		return lis;
	}
    #endregion

    #region 判断某个Zone Name和Channel是否是Preseted Zone Name和Chanel
    /// <summary>
    /// Returns true if (zoneId, ch) equals any of the four preset zone/channel pairs in the general
    /// settings. Each check fetches the settings again.
    /// </summary>
    public bool IsPresetChannel(byte zoneId, ushort ch, RadioDataStore store)
    {
        bool isMatch = false;

        if (store.GetGeneralSettings().ucPresetZone1 == zoneId)
        {
            if (store.GetGeneralSettings().ucPresetChannel1 == ch)
            {
                return true;
            }
        }

        if (store.GetGeneralSettings().ucPresetZone2 == zoneId && store.GetGeneralSettings().ucPresetChannel2 == ch)
        {
            isMatch = true;
        }
        else if (store.GetGeneralSettings().ucPresetZone3 == zoneId && store.GetGeneralSettings().ucPresetChannel3 == ch)
        {
            isMatch = true;
        }
        else if (store.GetGeneralSettings().ucPresetZone4 == zoneId && store.GetGeneralSettings().ucPresetChannel4 == ch)
        {
            isMatch = true;
        }

        return isMatch;
    }

    /// <summary>
    /// Returns true as soon as any zone with a different id lists ch in its slot array. Zones with
    /// the same id are skipped.
    /// </summary>
    private bool IsChannelInOtherZone(byte zoneId, ushort ch, RadioDataStore store)
    {
        bool isMatch = false;

        for (int i = 0; i < store.GetZones().Count; ++i)
        {
            if (store.GetZones()[i].ucZoneId != zoneId)
            {
                for (int j = 0; j < store.GetZones()[i].usnChArray.Length; ++j)
                {
                    if (store.GetZones()[i].usnChArray[j] == ch)
                    {
                        isMatch = true;
                        break;
                    }
                }

                if (isMatch)
                {
                    break;
                }
            }
        }

        return isMatch;
    }
    #endregion

    #region 初始化zone name，检查该ZONEname对应的channel是否还存在？

    /// <summary>
    /// Scan lists are changed only when ch is held by no other zone. In each scan, only the first
    /// slot equal to ch is set to 65535, and ucChNum drops by one for that slot.
    /// </summary>
    public void RemoveChannelFromScans(byte zoneId, ushort ch, RadioDataStore store)
    {
        bool isExist = IsChannelInOtherZone(zoneId, ch, store);

        if (!isExist)
        {
            for (int k = 0; k < store.GetScans().Count; ++k)
            {
                DBT_SCAN d = store.GetScans()[k];
                for (int i = 0; i < d.usnChArray.Length; ++i)
                {
                    if (d.usnChArray[i] == ch)
                    {
                        d.usnChArray[i] = 65535;
                        d.ucChNum--;
                        break;
                    }
                }

                // Every scan's array goes through CompactUShorts and is stored back at its index,
                // including scans that never held ch.
                d.usnChArray = modelCatalog.CompactUShorts(d.usnChArray);
                store.GetScans()[k] = d;
            }
        }
    }

    #endregion

    /// <summary>
    /// A null array gives null. Otherwise each non-65535 id is looked up through ChannelListBuilder
    /// and added in array order. What is added for an id with no channel depends on
    /// FindChannelById.
    /// </summary>
    public IList<DBT_CHANNEL> GetChannelsById(RadioDataStore store, ushort[] usnChArr)
    {
        if (usnChArr != null)
        {
            List<DBT_CHANNEL> lstChannel = new List<DBT_CHANNEL>();
            ChannelListBuilder stChannel = new ChannelListBuilder();

            for (int i = 0; i < usnChArr.Length; ++i)
            {
                if (65535 != usnChArr[i])
                {
                    DBT_CHANNEL channel = stChannel.FindChannelById(usnChArr[i], store);
                    lstChannel.Add(channel);
                }
            }

            return lstChannel;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns the first zone with the given id. When none matches, it returns a new default
    /// DBT_ZONE, so callers can tell a miss only from its fields.
    /// </summary>
    public DBT_ZONE FindZone(byte zoneId, RadioDataStore store)
    {
        DBT_ZONE res = new DBT_ZONE();

        for (int i = 0; i < store.GetZones().Count; ++i)
        {
            if (store.GetZones()[i].ucZoneId == zoneId)
            {
                res = store.GetZones()[i];
                break;
            }
        }

        return res;
    }

    public void DeleteZone(byte zoneId, RadioDataStore store)
    {
        //删除改ZONE下面所有的CHANNEL信息
        ChannelListBuilder stChannel = new ChannelListBuilder();

        for (int i = 0; i < store.GetZones().Count; ++i)
        {
            if (store.GetZones()[i].ucZoneId == zoneId)
            {
                // Each channel in the zone's LstChannel is removed from the radio with no tree
                // node and false passed. This happens before the zone itself is taken out of the
                // list.
                for (int j = 0; j < store.GetZones()[i].LstChannel.Count; ++j)
                {
                    stChannel.RemoveChannelFromRadio((TreeNode)null, store.GetZones()[i].LstChannel[j].usChId, store, false);
                }

                //1.从ZONE表中删除ZONE
                store.GetZones().RemoveAt(i);

                break;
            }
        }

        //2.如果GS中把该ZONE设置为开机ZONE，那么退出开机ZONE和开机CHANNEL设置为FREE，保证手台开始状态OK！
        DBT_GS gs = store.GetGeneralSettings();

        // Every preset slot that pointed at the deleted zone is reset to zone 255 and channel
        // 65535. The settings are then written back with SetGeneralSettings.
        if (gs.ucPresetZone1 == zoneId)
        {
            gs.ucPresetZone1 = 255;
            gs.ucPresetChannel1 = 65535;
        }

        if (gs.ucPresetZone2 == zoneId)
        {
            gs.ucPresetZone2 = 255;
            gs.ucPresetChannel2 = 65535;
        }

        if (gs.ucPresetZone3 == zoneId)
        {
            gs.ucPresetZone3 = 255;
            gs.ucPresetChannel3 = 65535;
        }

        if (gs.ucPresetZone4 == zoneId)
        {
            gs.ucPresetZone4 = 255;
            gs.ucPresetChannel4 = 65535;
        }

        store.SetGeneralSettings(gs);
    }

    /// <summary>
    /// Builds a new zone with its own channel list and its own 64-slot id array, then copies the
    /// id, count, ids and name. CopyTo throws if zone.usnChArray holds more than 64 entries.
    /// </summary>
    public DBT_ZONE CloneZone(DBT_ZONE zone, bool isProject)
    {
        DBT_ZONE tmp = new DBT_ZONE();

        tmp.LstChannel = new List<DBT_CHANNEL>();
        tmp.usnChArray = new ushort[64];

        tmp.ucZoneId = zone.ucZoneId;
        tmp.ucChNum = zone.ucChNum;

        zone.usnChArray.CopyTo(tmp.usnChArray, 0);

        foreach (DBT_CHANNEL lst in zone.LstChannel)
        {
            tmp.LstChannel.Add(lst);
        }

        tmp.strZoneName = zone.strZoneName;

        return tmp;
    }

    public void UpdateZone(DBT_ZONE zone, RadioDataStore store)
    {
        for (int i = 0; i < store.GetZones().Count; ++i)
        {
            if (store.GetZones()[i].ucZoneId == zone.ucZoneId)
            {
                // ucChNum is recomputed from LstChannel before the zone is stored. The byte cast
                // wraps a count of 256 to 0, and nothing changes if no zone has this id.
                zone.ucChNum = (byte)(zone.LstChannel.Count);
                store.GetZones()[i] = zone;

                break;
            }
        }
    }

    public ushort[] ToChannelArray(IList<DBT_CHANNEL> lstChannel, int length)
    {
        // A list longer than MAX_CHANNEL_NUM_PERZONE gives null. length must be at least
        // lstChannel.Count, or the fill loop goes out of range.
        if (lstChannel.Count > Limits.MAX_CHANNEL_NUM_PERZONE)
        {
            return null;
        }

        // The array has length slots. Every slot starts as 65535 and the ids fill the front. For
        // example, 3 channels fill slots 0 to 2 and leave slots 3 to length - 1 as 65535.
        ushort[] res = new ushort[length];

        for (int i = 0; i < res.Length; ++i)
        {
            res[i] = 65535;
        }

        for (int i = 0; i < lstChannel.Count; ++i)
        {
            res[i] = lstChannel[i].usChId;
        }

        return res;
    }

    /// <summary>
    /// Channel slots of a new zone. A HightVer radio takes the extended zone record, which holds
    /// Limits.MAX_CHANNEL_NUM_PERZONE ids; every other radio the short record of
    /// Limits.LowZoneChannelSlots ids.
    /// </summary>
    public int getChCount(bool hightVer)
    {
        if (hightVer)
        {
            return Limits.MAX_CHANNEL_NUM_PERZONE;
        }

        return Limits.LowZoneChannelSlots;
    }

	/// <summary>
	/// Returns the caller's own list object unchanged, so changes made through the result also
	/// affect the input.
	/// </summary>
	public List<DBT_CHANNEL> NormalizeChannelOrder(List<DBT_CHANNEL> lstChannel) {
		List<DBT_CHANNEL> res = lstChannel;
		return res;
	}

	/// <summary>
	/// Like NormalizeChannelOrder, it returns the same list instance without reordering or copying
	/// it.
	/// </summary>
	public List<DBT_CHANNEL> ReverseChannelOrder(List<DBT_CHANNEL> lstChannel) {
		List<DBT_CHANNEL> res = lstChannel;
		return res;
	}
}

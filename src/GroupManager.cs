/*
 * Manages combined-call groups held in RadioDataStore. It picks the lowest unused group id and the
 * first free default name, checks for name clashes, and removes or looks up groups by id. It also
 * builds list items for the group configuration page. Group membership is a fixed array of contact
 * ids in which 65535 marks an empty slot, and a group list uses 255 the same way.
 * GetGroupContactItems and GetGroupListItems each split entries into those already chosen and
 * those still selectable, one set returned and the other passed back through an out or ref list.
 */
using System.Collections.Generic;
using BFDX_Common;

/// <summary>
/// 组合呼叫分组数据管理
/// </summary>
public sealed class GroupManager
{
    private readonly ModelCatalog catalog = new ModelCatalog();

    /// <summary>
    /// 构造函数
    /// </summary>
    public GroupManager()
    {
    }

    /// <summary>
    /// 获取分组ID
    /// </summary>
    /// <param name="data">数据</param>
    public byte FindFreeGroupId(RadioDataStore data)
    {
        // Returns the lowest id below MaxGroupCount that no group uses; for example, with ids {0,
        // 1, 2, 4} the result is 3. If all ids are taken, 0 is returned.
        byte freeId = 0;
        bool found = false;
        for (int i = 0; i < Limits.MaxGroupCount; i++)
        {
            found = false;
            foreach (DM037_V2.Model.CS_DBT_GROUP t in data.GetCsGroups())
            {
                if (t.ucGroupID == i)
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
    /// 编辑时依据默认语言获取默认分组名称
    /// </summary>
    public string FindFreeGroupName(RadioDataStore data)
    {
        // Candidates are prefix+"1" through prefix+MaxGroupCount. The id 255 is passed so that no
        // group is skipped unless its own id is 255. If all candidates are taken, the last one is
        // returned.
        string prefix = ModelCatalog.LocalizedStrings[StringLookup.fix(778208527)];
        string name = string.Empty;
        for (int i = 0; i < Limits.MaxGroupCount; i++)
        {
            name = prefix + (i + 1).ToString();
            if (!GroupNameTaken(name, 255, data))
            {
                break;
            }
        }

        return name;
    }

    /// <summary>
    /// 判断添加的名称是否与已经存在的重复
    /// </summary>
    public bool GroupNameTaken(string name, byte groupId, RadioDataStore data)
    {
        foreach (DM037_V2.Model.CS_DBT_GROUP t in data.GetCsGroups())
        {
            // Unlike the alarm check, stored group names are compared as they are, without
            // stripping characters. The group with groupId is ignored so that a group can keep its
            // own name.
            if (t.strGroupName == name && t.ucGroupID != groupId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 删除分组
    /// </summary>
    /// <param name="groupId">分组ID</param>
    public void RemoveGroup(byte groupId, RadioDataStore data)
    {
        // Removes the first group with this id and returns at once. Nothing else in data, such as
        // group lists, is updated here.
        for (int i = 0; i < data.GetCsGroups().Count; i++)
        {
            if (data.GetCsGroups()[i].ucGroupID == groupId)
            {
                data.GetCsGroups().RemoveAt(i);
                return;
            }
        }
    }
    //更新单个分组
    public DM037_V2.Model.CS_DBT_GROUP FindGroup(byte groupId, RadioDataStore data)
    {

        // Stays null when no group has this id, so callers receive null in that case.
        DM037_V2.Model.CS_DBT_GROUP selectGroup = null;

        for (int i = 0; i < data.GetCsGroups().Count; i++)
        {
            if (data.GetCsGroups()[i].ucGroupID == groupId)
            {
                selectGroup = data.GetCsGroups()[i];
                break;
            }
        }

        return selectGroup;

    }
    //获取一个分组配置页面可用联系人(最大支持64个)。
    public System.Collections.Generic.IList<BFDX_Common.ListItem> GetGroupContactItems(DM037_V2.Model.CS_DBT_GROUP selectGroup, RadioDataStore data, out System.Collections.Generic.IList<BFDX_Common.ListItem> availableItems)
    {
        int i;
        bool isused = false;
        ContactManager common = new ContactManager();
        System.Collections.Generic.IList<BFDX_Common.ListItem> visibleItems;
        DM037_V2.Model.CS_DBT_DMRCONTACT_LIST tempDmrContactItem;
        int contactType = 0;
        bool contactVer = false;
        byte callMode;
        int callId = 0;
        bool exist = false;
        isused = false;

        //New a list
        availableItems = new System.Collections.Generic.List<BFDX_Common.ListItem>();
        visibleItems = new System.Collections.Generic.List<BFDX_Common.ListItem>();

        contactVer = data.GetRadioModel().ContactVer;
        callMode = data.GetCsGeneralSettings().ucCallMode;
        for (i = 0; i < data.GetCsDmrContactLists().Count; i++)
        {
            isused = false;
            // DecodeCallId writes the contact type and call id back through ref. The result
            // depends on the radio model's contact version and on the call mode from the general
            // settings.
            common.DecodeCallId(data.GetCsDmrContactLists()[i].ucCallID, ref contactType, ref callId, contactVer, callMode);

            // Only contacts decoded as type 1 are offered as available, while the chosen list
            // below is not filtered by type.
            if (contactType == 1)
            {
                foreach (ushort contactId in selectGroup.usnContactArray)
                {
                    if (contactId == data.GetCsDmrContactLists()[i].ucContactID)
                    {
                        isused = true;
                        break;
                    }
                }

                if (!isused)
                {

                    availableItems.Add(new BFDX_Common.ListItem(data.GetCsDmrContactLists()[i].ucContactID.ToString(), data.GetCsDmrContactLists()[i].strDMRName));
                }
            }
        }

        // Chosen items follow the order of the group's slots. Empty slots (65535) are skipped, and
        // ids with no matching contact are dropped without notice.
        foreach (ushort dmrCode in selectGroup.usnContactArray)
        {
            if (dmrCode != 65535)
            {
                exist = false;
                // exist is reset before each lookup because FindDmrContactById reports whether the
                // contact was found only through this ref flag.
                tempDmrContactItem = common.FindDmrContactById(dmrCode, data, ref exist);
                if (exist)
                {
                    visibleItems.Add(new BFDX_Common.ListItem(tempDmrContactItem.ucContactID.ToString(), tempDmrContactItem.strDMRName));
                }
            }
        }
        return visibleItems;
    }

    /// <summary>
    /// Counts the non-empty slots; for example, the array [5, 65535, 7, 65535] gives 2.
    /// </summary>
    public int CountGroupContacts(DM037_V2.Model.CS_DBT_GROUP selectGroup)
    {
        int j = 0;
        for (int i = 0; i < selectGroup.usnContactArray.Length; i++)
        {
            if (selectGroup.usnContactArray[i] != 65535)
            { j++; }
        }
        return j;
    }

    public System.Collections.Generic.IList<BFDX_Common.ListItem> GetGroupListItems(DM037_V2.Model.CS_DBT_GROUP_LIST mixedGroups, ref System.Collections.Generic.IList<BFDX_Common.ListItem> visibleItems, RadioDataStore data)
    {
        int i;
        // Collects groups whose id does not appear in mixedGroups.ucList, ignoring 255 entries
        // there. These are returned as the still-selectable groups.
        System.Collections.Generic.IList<BFDX_Common.ListItem> invisibleItems = new System.Collections.Generic.List<BFDX_Common.ListItem>();
        BFDX_Common.ListItem item = null;
        bool isused = false;


        for (i = 0; i < data.GetCsGroups().Count; i++)
        {
            isused = false;
            foreach (byte groupid in mixedGroups.ucList)
            {
                if (groupid != 255)
                {
                    if (groupid == data.GetCsGroups()[i].ucGroupID)
                    {
                        isused = true; 
                        break;
                    }
                }
            }

            if (!isused)
            {
                item = new BFDX_Common.ListItem(data.GetCsGroups()[i].ucGroupID.ToString(), data.GetCsGroups()[i].strGroupName);
                invisibleItems.Add(item);
            }
        }

        // Chosen groups are appended to the caller's visibleItems in ucList order. The list is not
        // cleared first, so it must be non-null and should start empty.
        foreach (byte mixed in mixedGroups.ucList)
        {
            if (mixed != 255)
            {
                foreach (DM037_V2.Model.CS_DBT_GROUP group in data.GetCsGroups())
                {
                    if (mixed == group.ucGroupID)
                    {
                        item = new BFDX_Common.ListItem(group.ucGroupID.ToString(), group.strGroupName);
                        visibleItems.Add(item);
                        isused = true;  
                        break;
                    }
                }
            }
        }

        return invisibleItems;
    }
}

/*
 * Manages the scan lists and the custom fixed and flex channel lists kept in a RadioDataStore. It
 * finds the lowest unused IDs and numbers by linear search, builds ListItem collections for
 * scan-list editing and viewing, and looks up, removes or replaces entries in place. For fixed
 * lists, channel number and frequency are linked by a 12500 step from base frequencies:
 * ApplyFrequencies derives frequencies from numbers, and RecalculateChannelNumbers derives numbers
 * from receive frequencies. Removing a scan also clears channel references to it. All state lives
 * in the store; the class holds only a ModelCatalog, used to normalise stored names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BFDX_Common;
using DM037_V2.Model;

public sealed class ChannelScanManager
{
    /// <summary>
    /// Used only by IsScanNameTaken, to strip invalid characters from stored scan names before
    /// comparing them.
    /// </summary>
    private ModelCatalog catalog = new ModelCatalog();

    public ChannelScanManager()
    {
    }

    /// <summary>
    /// 获取扫描表编号
    /// </summary>
    public byte FindFreeScanId(RadioDataStore store)
    {
        int i;
        bool isFind;
        byte ucTemp = 0;

        isFind = false;

        // Checks each candidate ID against every scan, so the cost is candidates times scans.
        for (i = 0; i < Limits.MaxScanCount; i++)
        {
            isFind = false;
            foreach (DBT_SCAN dbtScan in store.GetScans())
            {
                if (dbtScan.ucScanId == i)
                {     
                    isFind = true;
                    break;
                }
            }

            if (!isFind)
            {
                ucTemp = (byte)i;
                break;
            }
        }

        return ucTemp;
    }

    /// <summary>
    /// 获取扫描表名称
    /// </summary>
    public string GenerateScanName(RadioDataStore store)
    {
        // Tries prefix+1, prefix+2 and so on, and returns the first candidate not taken; with "…1"
        // and "…2" in use it returns "…3". If all are taken, the last candidate,
        // prefix+MaxScanCount, is returned.
        string strTemp = ModelCatalog.LocalizedStrings["STR_CHANNEL_SCANING"];
        string strName = string.Empty;

        for (int i = 0; i < Limits.MaxScanCount; i++)
        {
            strName = strTemp + (i + 1);
            // Passing 255 as the excluded ID means a match on any scan whose ID is not 255 counts
            // as taken.
            if (!IsScanNameTaken(strName, 255, store))
            {
                break;     
            }
        }
        return strName; 
    }

    /// <summary>
    /// 检测扫描表名称
    /// </summary>
    public bool IsScanNameTaken(string _str, byte scanID, RadioDataStore store)
    {           
        bool isExist = false;
        foreach (DBT_SCAN dbtScan in store.GetScans())
        {
            if (catalog.StripInvalidChars(dbtScan.strName) == _str)
            {
                if(dbtScan.ucScanId != scanID)
                {
                    isExist = true;
                    break;
                }
            }
        }
        return isExist;
    }


    /// <summary>
    /// 获取扫描列表通道（新增扫描列表和修改扫描列表专用）
    /// </summary>
    public IList<ListItem> BuildChannelItems(DBT_SCAN _scanObj, RadioEnums.ScanMode _opType, IList<DBT_CHANNEL> fChanList, ushort exceptID)
    {
        int i;
        ListItem lst;
        IList<ListItem> chInfoList = new List<ListItem>();
        lst = null;
        string strTemp;
        if (_opType == RadioEnums.ScanMode.ADD || _opType == RadioEnums.ScanMode.MODIFY)
        {
            ushort usTemp;
            usTemp = 65535;
            lst = new ListItem(usTemp.ToString(), ModelCatalog.LocalizedStrings["STR_CHANNEL_SCANINGALL"]);
            chInfoList.Add(lst);
        }

        if(exceptID != 65534)
        {
            ushort usTemp;
            usTemp = 65534;
            lst = new ListItem(usTemp.ToString(), ModelCatalog.LocalizedStrings["STR_FREQ_OFFSET_SET_CHANNEL"]);
            chInfoList.Add(lst);
        }

        if(_opType == RadioEnums.ScanMode.VIEW)
        {
            ushort usTemp;
            usTemp = 65533;
            lst = new ListItem(usTemp.ToString(), ModelCatalog.LocalizedStrings["STR_FIXED_FLEX_CHANNEL"]);
            chInfoList.Add(lst);
        }

        strTemp = string.Empty;
        //从扫描组中获取
        if (_opType != RadioEnums.ScanMode.VIEW)
        {
            for (i = 0; i < _scanObj.usnChArray.Length; i++)
            {
                // Skips the reserved 65535 and 65534 values and exceptID, so that each appears at
                // most once, as the special entries above.
                if (_scanObj.usnChArray[i] != 65535 && _scanObj.usnChArray[i] != 65534 && _scanObj.usnChArray[i] != exceptID)
                {
                    // An empty result means no channel in fChanList has this ID, or that its name
                    // is empty; StrCH cannot tell these apart.
                    strTemp = StrCH(_scanObj.usnChArray[i], fChanList);
                    if(strTemp != string.Empty)
                    {
                        lst = new ListItem(_scanObj.usnChArray[i].ToString(), strTemp);
                        chInfoList.Add(lst);
                    }
                    else
                    {
                        // Writes 0xFFFF into the caller's _scanObj.usnChArray, so a dangling
                        // channel ID is dropped from the scan itself and skipped by the 65535
                        // check on later calls. For example, {5, 9} with channel 9 absent yields
                        // item "5" and the array becomes {5, 65535}.
                        _scanObj.usnChArray[i] = 0xFFFF;
                    }
                }
            }
        }
        else
        {
            foreach (DBT_CHANNEL chItem in fChanList)
            {
                // Channel ID 65535 is treated as an empty slot and never listed.
                if (chItem.usChId != 65535)
                {
                    ushort usTemp;
                    usTemp = chItem.usChId;

                    lst = new ListItem(usTemp.ToString(), chItem.strChName);
                    chInfoList.Add(lst);
                }
            }
        }
        return chInfoList;
    }

    /// <summary> 
    /// 获取扫描列表通道（扫描列表漫游列表不可写入范围扫描员会使用）
    /// </summary>
    public IList<ListItem> BuildAvailableChannelItems(DBT_SCAN _scanObj, IList<DBT_CHANNEL> fChanList)
    {

        ListItem lst;
        IList<ListItem> chInfoList = new List<ListItem>();
        lst = null;
        bool temp = false;

        //从通道列表中获取
        IList<DBT_CHANNEL> listItem = fChanList;
        // Reassigning the parameter leaves the caller's list unsorted.
        fChanList = listItem.OrderBy(a => a.ucChType).ToList();

        foreach (DBT_CHANNEL chItem in fChanList)
        {
            temp = false;
            if (chItem.usChId != 65535)
            {
                // Linear membership test against the whole array, including 65535 slots. These can
                // never match, because 65535 channels are excluded above.
                foreach (ushort chInfo in _scanObj.usnChArray)
                {
                    if (chItem.usChId == chInfo)
                    {
                        temp = true;
                        break;
                    }
                }
                if(!temp)
                {
                    ushort usTemp;
                    usTemp = chItem.usChId;

                    lst = new ListItem(usTemp.ToString(), chItem.strChName);
                    chInfoList.Add(lst);
                }
            }
        }
        return chInfoList;
    }

    /// <summary>
    /// 获取通道字符
    /// </summary>
    string StrCH(ushort usChId, IList<DBT_CHANNEL> fChanList)
    {
        string strTemp = string.Empty;

        foreach (DBT_CHANNEL chItem in fChanList)
        {
            if (chItem.usChId == usChId)
            {
                strTemp = chItem.strChName;
                break;
            }

        }
        return strTemp;
    }

    /// <summary>
    /// 删除全局扫描表
    /// </summary>
    public void RemoveScan(byte _ucGCNum, RadioDataStore store)
    {
        int i;
        for (i = 0; i < store.GetScans().Count; i++)
        {
            if (_ucGCNum == store.GetScans()[i].ucScanId)
            {
                store.GetScans().RemoveAt(i);
                break;
            }
        }

        DBT_CHANNEL chInfo = new DBT_CHANNEL();
        for (int j = 0; j < store.GetChannels().Count; j++)
        {
            chInfo = store.GetChannels()[j];
            // Channels of type 0 lose their reference only when ucIsScanOrRoam is 0, meaning the
            // ID refers to a scan. Other types have the ID cleared whenever it matches.
            if (chInfo.ucChType == 0)
            {
                if (chInfo.ucIsScanOrRoam == 0 && chInfo.ucScanOrRoamId == _ucGCNum)
                {
                    chInfo.ucIsScanOrRoam = 0;
                    chInfo.ucScanOrRoamId = 255;
                }
            }
            else
            {
                if (chInfo.ucScanOrRoamId == _ucGCNum)
                {
                    chInfo.ucScanOrRoamId = 255;
                }
            }
            // Writes the element back into the list, so the change is stored even if DBT_CHANNEL
            // is a value type.
            store.GetChannels()[j] = chInfo;
        }
    }

    /// <summary>
    /// 获取选中的扫描表列表 
    /// </summary>
    public DBT_SCAN FindScanById(byte _ucGCNum, RadioDataStore store)
    {
       DBT_SCAN _scanInfo = new DBT_SCAN(); 
       for(int i=0;i< store.GetScans().Count;i++)
       {
           if (_ucGCNum == store.GetScans()[i].ucScanId)
           {
               _scanInfo = store.GetScans()[i];
               break;
           }
       }
       return _scanInfo;
    }

    /// <summary>
    /// 获取未使用的通道号
    /// </summary>
    public ushort FindFreeChannelNumber(RadioDataStore store, RadioEnums.ChannelKind _cwMode)
    {
        ushort ucTemp = 0;
        bool _bFind = false;

        if (_cwMode == RadioEnums.ChannelKind.FIXED)
        {
            for (int _counter = 1; _counter <= Limits.MaxChannelNumber; _counter++)
            {
                _bFind = false;
                foreach (CS_DBT_FIXED_CH_LIST dbt_Channel in store.GetCsFixedChannelLists())
                {
                    if (dbt_Channel.ucCHNum == _counter)
                    {
                        _bFind = true;
                        break;
                    }
                }

                if (!_bFind)
                {
                    ucTemp = (ushort)_counter;
                    break;
                }
            }
        }
        else
        {
            // Uses < rather than <=, so MaxChannelNumber itself is never returned for flex lists.
            for (int _counter = 1; _counter < Limits.MaxChannelNumber; _counter++)
            {
                _bFind = false;
                foreach (CS_DBT_FLEX_CH_LIST dbt_Channel in store.GetCsFlexChannelLists())
                {
                    if (dbt_Channel.ucCHNum == _counter)
                    {
                        _bFind = true;
                        break;
                    }
                }

                if (!_bFind)
                {
                    ucTemp = (ushort)(_counter);
                    break;
                }
            }
        }
        return ucTemp;
    }

    /// <summary>
    /// 获取定制列表固定通道ID
    /// </summary>
    public ushort FindFreeFixedChannelId(RadioDataStore store)
    {       
        int i;
        bool isFind;
        ushort ucTemp = 0;

        isFind = false;

        for (i = 0; i < Limits.MaxFixedChannelCount; i++)
        {
            isFind = false;
            foreach (CS_DBT_FIXED_CH_LIST dbtScan in store.GetCsFixedChannelLists())
            {
                if (dbtScan.ucFixCHID == i)
                {
                    isFind = true;
                    break;
                }
            }

            if (!isFind)
            {
                ucTemp = (ushort)i;
                break;
            }
        }

        return ucTemp;
    }

    /// <summary>
    /// 获取定制列表漫游通道ID
    /// </summary>
    public ushort FindFreeFlexChannelId(RadioDataStore store)
    {
        int i;
        bool isFind;
        ushort ucTemp = 0;

        isFind = false;

        for (i = 0; i < Limits.MaxFlexChannelCount; i++)
        {
            isFind = false;
            foreach (CS_DBT_FLEX_CH_LIST dbtScan in store.GetCsFlexChannelLists())
            {
                if (dbtScan.ucFlexCHID == i)
                {
                    isFind = true;
                    break;
                }
            }

            if (!isFind)
            {
                ucTemp = (ushort)i;
                break;
            }
        }

        return ucTemp;
    }

    /// <summary>
    /// 展示选中的固定通道列表 
    /// </summary>
    public CS_DBT_FIXED_CH_LIST FindFixedChannel(ushort _ucGCNum, RadioDataStore store)
    {
        CS_DBT_FIXED_CH_LIST _scanInfo = null;
        for (int i = 0; i < store.GetCsFixedChannelLists().Count; i++)
        {
            if (_ucGCNum == store.GetCsFixedChannelLists()[i].ucFixCHID)
            {
                _scanInfo = store.GetCsFixedChannelLists()[i];
                break;
            }
        }
        return _scanInfo;
    }

    /// <summary>
    /// 展示选中的漫游通道列表 
    /// </summary>
    public CS_DBT_FLEX_CH_LIST FindFlexChannel(ushort _ucGCNum, RadioDataStore store)
    {
        CS_DBT_FLEX_CH_LIST _scanInfo = null;
        for (int i = 0; i < store.GetCsFlexChannelLists().Count; i++)
        {
            if (_ucGCNum == store.GetCsFlexChannelLists()[i].ucFlexCHID)
            {
                _scanInfo = store.GetCsFlexChannelLists()[i];
                break;
            }
        }
        return _scanInfo;
    }

    /// <summary>
    /// 删除固定通道列表
    /// </summary>
    public void RemoveFixedChannel(ushort _ucGCNum, RadioDataStore store)
    {
        int i;
        for (i = 0; i < store.GetCsFixedChannelLists().Count; i++)
        {
            if (_ucGCNum == store.GetCsFixedChannelLists()[i].ucFixCHID)
            {
                store.GetCsFixedChannelLists().RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 删除漫游通道列表
    /// </summary>
    public void RemoveFlexChannel(ushort _ucGCNum, RadioDataStore store)
    {
        int i;
        for (i = 0; i < store.GetCsFlexChannelLists().Count; i++)
        {
            if (_ucGCNum == store.GetCsFlexChannelLists()[i].ucFlexCHID)
            {
                store.GetCsFlexChannelLists().RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 更新漫游通道列表
    /// </summary>
    public void ReplaceFlexChannel(System.Windows.Forms.Form _pf, RadioDataStore store, CS_DBT_FLEX_CH_LIST _fixInfoOrg, CS_DBT_FLEX_CH_LIST _fixInfo)
    {
        CS_DBT_FLEX_CH_LIST _channelInfo = null;
        for (int i = 0; i < store.GetCsFlexChannelLists().Count; i++)
        {
            _channelInfo = store.GetCsFlexChannelLists()[i];
            if (_channelInfo.ucFlexCHID == _fixInfoOrg.ucFlexCHID)
            {
                store.GetCsFlexChannelLists()[i] = _fixInfo;
                break;
            }
        }
    }

    /// <summary>
    /// 更新固定通道列表
    /// </summary>
    public void ReplaceFixedChannel(System.Windows.Forms.Form _pf, RadioDataStore store, CS_DBT_FIXED_CH_LIST _fixInfoOrg, CS_DBT_FIXED_CH_LIST _fixInfo)
    {
        CS_DBT_FIXED_CH_LIST _channelInfo = null;
        for (int i = 0; i < store.GetCsFixedChannelLists().Count; i++)
        {
            _channelInfo = store.GetCsFixedChannelLists()[i];
            if (_channelInfo.ucFixCHID == _fixInfoOrg.ucFixCHID)
            {
                store.GetCsFixedChannelLists()[i] = _fixInfo;
                break;
            }
        }
    }

    /// <summary>
    /// 固定通道 -- 根据基础频率重新计算所有通道频率
    /// </summary>
    public void ApplyFrequencies(uint rfBase, uint feqBase, RadioDataStore store)
    {
        int i = 0;
        
        while (i < store.GetCsFixedChannelLists().Count)
        {
            CS_DBT_FIXED_CH_LIST ch_info_temp = store.GetCsFixedChannelLists()[i];
            ch_info_temp.ucRevFre = (uint)(rfBase + (ch_info_temp.ucCHNum - 1) * 12500);
            ch_info_temp.ucSendFre = (uint)(feqBase + (ch_info_temp.ucCHNum - 1) * 12500);
            store.GetCsFixedChannelLists()[i] = ch_info_temp;
            i++;
        }
    }

    /// <summary>
    /// 固定通道 -- 根据基础频率重新计算所有通道的通道号
    /// </summary>
    public void RecalculateChannelNumbers(RadioDataStore store)
    {
        for (int i = 0; i < store.GetCsFixedChannelLists().Count; i++)
        {
            CS_DBT_FIXED_CH_LIST ch_info_temp = store.GetCsFixedChannelLists()[i];
            // Worked example: base 400000000 and receive 400030000 give an offset of 30000, so the
            // quotient is 2 and the remainder is 5000.
            int iTempOffset = (int)(ch_info_temp.ucRevFre - store.GetCsScan().ucRevBasicFre);
            int iTempMod = iTempOffset % 12500;
            int iTempSub = iTempOffset / 12500;

            // Continuing the example, the channel number becomes 3. The byte cast wraps any value
            // above 255.
            ch_info_temp.ucCHNum = (byte)(iTempSub + 1);

            //频率值要重新计算
            if (iTempMod != 0)
            {
                ch_info_temp.ucRevFre = (uint)(store.GetCsScan().ucRevBasicFre + (ch_info_temp.ucCHNum - 1) *12500);
                ch_info_temp.ucSendFre = (uint)(store.GetCsScan().ucSendBasicFre + (ch_info_temp.ucCHNum - 1) * 12500);
            }

            store.GetCsFixedChannelLists()[i] = ch_info_temp;
        }
    }

    /// <summary>
    /// 检测通道号是否重复
    /// </summary>
    public bool HasDuplicateChannel(ushort chNum, ushort chFixID, RadioDataStore store, RadioEnums.ChannelKind fwType)
    {
        bool bResult = false;
        if (fwType == RadioEnums.ChannelKind.FIXED)
        {
            foreach (CS_DBT_FIXED_CH_LIST _fixInfo in store.GetCsFixedChannelLists())
            {
                if (_fixInfo.ucCHNum == chNum)
                {
                    if (_fixInfo.ucFixCHID != chFixID)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
        }
        else
        {
            foreach (CS_DBT_FLEX_CH_LIST _fixInfo in store.GetCsFlexChannelLists())
            {
                if (_fixInfo.ucCHNum == chNum && _fixInfo.ucFlexCHID != chFixID)
                {
                    bResult = true;
                    break;
                }
            }
        }
        return bResult;
    }
}

/*
 * Edits a radio device's general call settings record inside a WinForms panel, reading it from and
 * writing it back to the Device of the hosting MainForm2. On Load, InitText binds the combo boxes
 * and label texts, then LoadSettings copies the record into the controls. SaveData builds the
 * record back from every control; it runs when the panel is validated and after a confirmed
 * call-mode or group-queue change. The _flag field makes the change handlers return early while
 * code sets values itself. The caller ID and dispatching station ID handlers keep their spinners
 * on allowed numbers by stepping over or rejecting values, measured against the last accepted
 * value.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX_Common;
using BFDX.Windows.Forms;

/// <summary>
/// Must be hosted on a MainForm2: nearly every method casts ParentForm to MainForm2 to reach
/// Device, so the cast fails on any other parent.
/// </summary>
public sealed class CallSettingsPanel : UserControl
{
    /// <summary>
    /// True while InitText, LoadSettings or a handler sets control values, so the ValueChanged and
    /// SelectedIndexChanged handlers that check it do nothing. ucEncryptType_SelectedIndexChanged
    /// and cbAES_CheckedChanged never check it.
    /// </summary>
    bool _flag;
    /// <summary>
    /// Index of the last accepted group queue item, restored when the user cancels a group queue
    /// change.
    /// </summary>
    byte _old_ucTeamMode;
    /// <summary>
    /// Last confirmed call mode value; a cancelled call mode change puts the combo back to it.
    /// </summary>
    byte _ucCallMode;
    /// <summary>
    /// Last accepted dispatching station ID. LookID_ValueChanged uses it to tell the step direction
    /// and as the fallback value.
    /// </summary>
    decimal _ucDispatchingStationID;
    /// <summary>
    /// Last accepted caller ID. A difference of exactly ±1 from it marks a spinner step in
    /// ucCallerID_ValueChanged.
    /// </summary>
    decimal _ucCallerID;
    /// <summary>
    /// Selects combo items by value and reads or writes the spinners through bounded getters and
    /// setters.
    /// </summary>
    ModelCatalog _data = new ModelCatalog();
    /// <summary>
    /// Checks and corrects caller IDs and stores the dispatching station ID through UpdateAlarmId.
    /// </summary>
    ContactManager _bll = new ContactManager();
    /// <summary>
    /// Builds the encryption key lists and reworks group and contact data after mode changes.
    /// </summary>
    ContactGroupEditor _reindexer = new ContactGroupEditor();

    /// <summary>
    ///实例化主叫号码设置控件
    /// </summary>
    public CallSettingsPanel()
    {
        InitializeComponent();
        // A non-null Tag makes the first LoadSettings run save the record once and then clear Tag,
        // so later loads do not save.
        Tag = StringLookup.fix(778190920);
    }

    /// <summary>
    ///实例化主叫号码设置控件绑定数据
    /// </summary>
    private void CallSettingsPanel_Load(object sender, EventArgs e)
    {
        // InitText must run first: LoadSettings selects items by value, so the combos need their
        // data sources bound. ucPowerLev is the exception and is bound inside LoadSettings.
        InitText();
        LoadSettings();
    }
    /// <summary>
    ///呼叫方式组合框绑定数据
    /// </summary>
    /// <returns>呼叫方式空间集合</returns>
    private System.Collections.Generic.IList<ListItem> GetucCallModeSource()
    {
        // ucCallModeEnabledSetting compares against these item values. The second item enables the
        // DMO data checkbox. The first item enables the group queue.
        System.Collections.Generic.IList<ListItem> source = new System.Collections.Generic.List<ListItem>();
        source.Add(new ListItem(StringLookup.fix(778195382), StringLookup.fix(778202494)));
        source.Add(new ListItem(StringLookup.fix(778195269), StringLookup.fix(778202475)));
        return source;
    }
    /// <summary>
    ///组呼队列组合框绑定数据
    /// </summary>
    /// <returns>呼叫方式空间集合</returns>
    private System.Collections.Generic.IList<ListItem> GetucGroupQueueSource()
    {
        System.Collections.Generic.IList<ListItem> source = new System.Collections.Generic.List<ListItem>();
        // ucGroupQueue_SelectedIndexChanged goes by position: items 0 and 1 need confirmation,
        // item 2 does not.
        source.Add(new ListItem(StringLookup.fix(778195395), ModelCatalog.LocalizedStrings[StringLookup.fix(778202449)]));
        source.Add(new ListItem(StringLookup.fix(778195382), ModelCatalog.LocalizedStrings[StringLookup.fix(778202444)]));
        source.Add(new ListItem(StringLookup.fix(778195286), ModelCatalog.LocalizedStrings[StringLookup.fix(778202427)]));
        return source;
    }
    /// <summary>
    ///功率等级组合框绑定数据
    /// </summary>
    /// <param name="mPowerEnabled">是否开启MPower功能</param>
    /// <returns>呼叫方式空间集合</returns>
    private System.Collections.Generic.IList<ListItem> GetucPowerLevSource(bool mPowerEnabled)
    {
        System.Collections.Generic.IList<ListItem> source = new System.Collections.Generic.List<ListItem>();
        source.Add(new ListItem(StringLookup.fix(778195395), ModelCatalog.LocalizedStrings[StringLookup.fix(778195685)]));
        // The middle item exists only with the MPower option. Positions after it shift, which is
        // why items are selected by value and not by index.
        if (mPowerEnabled)
        {
            source.Add(new ListItem(StringLookup.fix(778195382), ModelCatalog.LocalizedStrings[StringLookup.fix(778196692)]));
        }
        source.Add(new ListItem(StringLookup.fix(778195286), ModelCatalog.LocalizedStrings[StringLookup.fix(778195664)]));
        return source;
    }
    /// <summary>
    ///优先级组合框绑定数据
    /// </summary>
    /// <returns>呼叫方式空间集合</returns>
    private System.Collections.Generic.IList<ListItem> GetucPrioritySource()
    {
        System.Collections.Generic.IList<ListItem> source = new System.Collections.Generic.List<ListItem>();
        source.Add(new ListItem(StringLookup.fix(778195395), ModelCatalog.LocalizedStrings[StringLookup.fix(778205742)]));
        source.Add(new ListItem(StringLookup.fix(778195382), ModelCatalog.LocalizedStrings[StringLookup.fix(778205733)]));
        source.Add(new ListItem(StringLookup.fix(778195286), ModelCatalog.LocalizedStrings[StringLookup.fix(778205712)]));
        return source;
    }
    /// <summary>
    ///重拨定时器组合框绑定数据
    /// </summary>
    /// <returns>呼叫方式空间集合</returns>
    private System.Collections.Generic.IList<ListItem> GetucTimingMethodSource()
    {
        System.Collections.Generic.IList<ListItem> source = new System.Collections.Generic.List<ListItem>();
        source.Add(new ListItem(StringLookup.fix(778195395), ModelCatalog.LocalizedStrings[StringLookup.fix(778211480)]));
        source.Add(new ListItem(StringLookup.fix(778195382), ModelCatalog.LocalizedStrings[StringLookup.fix(778211479)]));
        return source;
    }
    /// <summary>
    ///加密方式组合框绑定数据
    /// </summary>
    /// <returns>呼叫方式空间集合</returns>
    public System.Collections.Generic.IList<ListItem> BuildEncryptTypeItems()
    {
        // Four encryption types. ucEncryptType_SelectedIndexChanged maps the third and fourth
        // values to key tables 1 and 2. The enable rules treat types parsing to 0 or 1 as having
        // no random or test key options.
        System.Collections.Generic.IList<ListItem> source = new System.Collections.Generic.List<ListItem>();
        source.Add(new ListItem(StringLookup.fix(778195395), ModelCatalog.LocalizedStrings[StringLookup.fix(778205835)]));
        source.Add(new ListItem(StringLookup.fix(778195382), ModelCatalog.LocalizedStrings[StringLookup.fix(778205830)]));
        source.Add(new ListItem(StringLookup.fix(778191104), ModelCatalog.LocalizedStrings[StringLookup.fix(778205821)]));
        source.Add(new ListItem(StringLookup.fix(778180138), ModelCatalog.LocalizedStrings[StringLookup.fix(778205800)]));
        return source;
    }
    /// <summary>
    ///密钥ID组合框绑定数据
    /// </summary>
    /// <param name="keyType">密钥表类型</param>
    private void EncryptKeyIDSource(int keyType)
    {
        ucEncryptKeyID.DisplayMember = StringLookup.fix(778196268);
        ucEncryptKeyID.ValueMember = StringLookup.fix(778196278);
        // Rebinding replaces the list, so the previous selection is lost. Callers pick a key
        // afterwards, as LoadSettings does.
        ucEncryptKeyID.DataSource = _reindexer.BuildEncryptKeyList(((MainForm2)(ParentForm)).Device, keyType);
    }
    #region Control States
    /// <summary>
    ///初始化显示文本
    /// </summary>
    private void InitText()
    {
        // Binding a DataSource raises SelectedIndexChanged. The flag keeps those events from
        // prompting the user or saving.
        _flag = true;
        // Only the display and value members are set here. The power list depends on a device
        // option and is bound in LoadSettings.
        ucPowerLev.DisplayMember = StringLookup.fix(778196268);
        ucPowerLev.ValueMember = StringLookup.fix(778196278);
        ucPriority.DisplayMember = StringLookup.fix(778196268);
        ucPriority.ValueMember = StringLookup.fix(778196278);
        ucPriority.DataSource = GetucPrioritySource();
        ucTimingMethod.DisplayMember = StringLookup.fix(778196268);
        ucTimingMethod.ValueMember = StringLookup.fix(778196278);
        ucTimingMethod.DataSource = GetucTimingMethodSource();
        ucCallMode.DisplayMember = StringLookup.fix(778196268);
        ucCallMode.ValueMember = StringLookup.fix(778196278);
        ucCallMode.DataSource = GetucCallModeSource();
        ucGroupQueue.DisplayMember = StringLookup.fix(778196268);
        ucGroupQueue.ValueMember = StringLookup.fix(778196278);
        ucGroupQueue.DataSource = GetucGroupQueueSource();
        ucEncryptType.DisplayMember = StringLookup.fix(778196268);
        ucEncryptType.ValueMember = StringLookup.fix(778196278);
        // ucEncryptType's handler has no _flag check. Binding it already runs that handler and
        // loads a key list for the first type.
        ucEncryptType.DataSource = BuildEncryptTypeItems();
        // Starts with key table 0 until the stored encryption type is known.
        EncryptKeyIDSource(0);
        lbGeneralSetup.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211458)];
        lbCallerID.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211449)];
        lbDispatchingStationID.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211444)];
        lbCallMode.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778202516)];
        lbGroupQueue.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778202458)];
        lbPowerLev.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211427)];
        lbPriority.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211422)];
        lbWirelessCallTime.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211413)];
        lbLineCallTime.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211392)];
        lbEmergencyCallTime.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211391)];
        lbSingleSendTime.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211370)];
        lbHoldTime.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211361)];
        lbTimingMethod.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211356)];
        lbGroupDTransTime.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211339)];
        chkRefuseStranger.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778202163)];
        cbVoiceDMO.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778211334)];
        chkDMODataEnabled.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778202499)];
        lbEncryptSetup.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)];
        cbAES.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)];
        lbEncryptType.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205464)];
        lbEncryptKeyID.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)];
        cbbRandomkey.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205604)];
        cbbTestkey.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778205587)];
        _flag = false;
    }
    /// <summary>
    ///绑定数据
    /// </summary>
    public void LoadSettings()
    {
        // The record is read before _flag is raised. Every field below is copied from it into a
        // control.
        CS_DBT_GS param = ((MainForm2)(ParentForm)).Device.GetCsGeneralSettings();
        bool _MPTFlag = ((MainForm2)(ParentForm)).Device.GetOptionalFeatures().MPowerFunction;
        _flag = true;
        ucPowerLev.DataSource = GetucPowerLevSource(_MPTFlag);
        // Resets the caller ID range and value to the stored mode's minimum before the stored
        // caller ID is written at the next steps. The stored ID therefore goes in against the
        // range of its own mode.
        SetCallerIDMaximumMinimum((RadioEnums.CallMode)param.ucCallMode);
        _data.SelectComboItem(ucPowerLev, param.ucPowerLev.ToString());
        _data.SelectComboItem(ucPriority, param.ucPriority.ToString());
        // Priority is locked while the record's preempted flag is set. SaveData still writes the
        // shown priority.
        ucPriority.Enabled = !param.Part2.ucPreempted;
        _data.SelectComboItem(ucTimingMethod, param.ucTimingMethod.ToString());
        _data.SetClampedUnsigned(ucCallerID, param.ucCallerID);
        _data.SetClampedUnsigned(ucDispatchingStationID, param.ucDispatchingStationID);
        _data.SetNumericValueSafe(ucWirelessCallTime, param.ucWirelessCallTime);
        _data.SetNumericValueSafe(ucLineCallTime, param.ucLineCallTime);
        _data.SetNumericValueSafe(ucEmergencyCallTime, param.ucEmergencyCallTime);
        _data.SetNumericValueSafe(ucSingleSendTime, param.ucSingleSendTime);
        _data.SetNumericValueSafe(ucHoldTime, param.ucHoldTime);
        _data.SetNumericValueSafe(ucGroupDTransTime, param.ucGroupDTransTime);
        chkRefuseStranger.Checked = param.ucRefuseStranger == 1;
        _data.SelectComboItem(ucCallMode, param.ucCallMode.ToString());
        _data.SelectComboItem(ucGroupQueue, param.ucGroupQueue.ToString());
        // These baselines let a cancelled group queue or call mode change restore the loaded
        // selection.
        _old_ucTeamMode = (byte)ucGroupQueue.SelectedIndex;
        _ucCallMode = Convert.ToByte(ucCallMode.SelectedValue);
        cbVoiceDMO.Checked = param.ucVoiceDuplex == 1 ? true : false;
        cbAES.Checked = param.Part5.ubEncrypt;
        // When the device's DMR key record has encryption off, the AES box is forced clear and
        // disabled, whatever Part5.ubEncrypt holds. The next save then writes false.
        if (((MainForm2)(ParentForm)).Device.GetCsDmrEncryptKey().ubEncryptEnable == 0)
        {
            cbAES.Checked = false;
            cbAES.Enabled = false;
        }
        else
        {
            cbAES.Enabled = true;
        }
        _data.SelectComboItem(ucEncryptType, param.Part5.ueEncryptType.ToString());
        // The mapping is crossed: cbbRandomkey holds ueMultikey and cbbTestkey holds ueRandomkey.
        // SaveData uses the same crossing, so the two values round-trip.
        cbbRandomkey.Checked = param.Part5.ueMultikey;
        cbbTestkey.Checked = param.Part5.ueRandomkey;
        chkDMODataEnabled.Checked = param.Part4.ucDMRFlat;
        _flag = false;
        // Sets enable states for the loaded values. With AES checked and a type of 0 or 1, this
        // also clears both key checkboxes loaded just above.
        cbAES_CheckedChanged(null, null);
        // Rebinds the key list for the loaded type. The stored key ID is selected only after this,
        // because rebinding drops any earlier selection.
        ucEncryptType_SelectedIndexChanged(null, null);
        _data.SelectComboItem(ucEncryptKeyID, param.ucEncryptKeyId.ToString());
        // ucCallModeEnabledSetting runs last, so its Enabled state for ucGroupQueue is the one
        // that stays.
        ucGroupQueueEnabledSetting();
        ucCallModeEnabledSetting();
        // Baselines are taken after every value is set, so the first spinner step is measured from
        // the loaded IDs.
        _ucDispatchingStationID = ucDispatchingStationID.Value;
        _ucCallerID = ucCallerID.Value;
        if (Tag != null)
        {
            SaveData();
            Tag = null;
        }
    }
    /// <summary>
    ///设置ucCallerID最小值最大值初始值
    /// </summary>
    /// <param name="ucCallMode">呼叫方式下拉组合框值</param>
    private void SetCallerIDMaximumMinimum(RadioEnums.CallMode ucCallMode)
    {
        // Sets Maximum, then Minimum, then Value. Handset allows 32820200–80665899, Modular
        // 1–14009999, and any other mode 32820200–80689549. Setting Value fires
        // ucCallerID_ValueChanged, so callers hold _flag while calling this.
        switch (ucCallMode)
        {
            case RadioEnums.CallMode.Handset:
                ucCallerID.Maximum = 80665899;
                ucCallerID.Minimum = 32820200;
                ucCallerID.Value = 32820200;
                break;
            case RadioEnums.CallMode.Modular:
                ucCallerID.Maximum = 14009999;
                ucCallerID.Minimum = 1;
                ucCallerID.Value = 1;
                break;
            default:
                ucCallerID.Maximum = 80689549;
                ucCallerID.Minimum = 32820200;
                ucCallerID.Value = 32820200;
                break;
        }
    }
    /// <summary>
    ///保存数据
    /// </summary>
    private void SaveData()
    {
        // Starts from the device's current record, so fields the panel does not edit (for example
        // Part2.ucPreempted) keep their device values.
        CS_DBT_GS param = ((MainForm2)(ParentForm)).Device.GetCsGeneralSettings();
        // byte.Parse of SelectedValue needs a selection in each combo. A null SelectedValue throws
        // here.
        param.ucPowerLev = byte.Parse(ucPowerLev.SelectedValue.ToString());
        param.ucPriority = byte.Parse(ucPriority.SelectedValue.ToString());
        param.ucTimingMethod = byte.Parse(ucTimingMethod.SelectedValue.ToString());
        // The decimal is cast straight to UInt32; the spinner range keeps it positive and within
        // range.
        param.ucCallerID = ((System.UInt32)(ucCallerID.Value));
        param.ucDispatchingStationID = ((System.UInt32)(ucDispatchingStationID.Value));
        param.ucWirelessCallTime = _data.GetUShortValueCapped(ucWirelessCallTime);
        param.ucLineCallTime = _data.GetUShortValueCapped(ucLineCallTime);
        param.ucEmergencyCallTime = _data.GetUShortValueCapped(ucEmergencyCallTime);
        param.ucSingleSendTime = _data.GetUShortValueCapped(ucSingleSendTime);
        // Hold time uses the byte getter; the other times use the ushort getter.
        param.ucHoldTime = _data.GetByteValueCapped(ucHoldTime);
        param.ucGroupDTransTime = _data.GetUShortValueCapped(ucGroupDTransTime);
        param.ucRefuseStranger = (byte)(chkRefuseStranger.Checked ? 1 : 0);
        param.ucCallMode = byte.Parse(ucCallMode.SelectedValue.ToString());
        param.ucGroupQueue = byte.Parse(ucGroupQueue.SelectedValue.ToString());
        param.ucVoiceDuplex = (byte)(cbVoiceDMO.Checked ? 1 : 0);
        param.Part4.ucDMRFlat = chkDMODataEnabled.Checked;
        param.Part5.ubEncrypt = cbAES.Checked;
        param.Part5.ueEncryptType = byte.Parse(ucEncryptType.SelectedValue.ToString());
        // The key ID is parsed as int and then narrowed to a byte.
        param.ucEncryptKeyId = (byte)int.Parse(ucEncryptKeyID.SelectedValue.ToString());
        param.Part5.ueMultikey = cbbRandomkey.Checked;
        param.Part5.ueRandomkey = cbbTestkey.Checked;
        ((MainForm2)(ParentForm)).Device.SetCsGeneralSettings(param);
    }
    #endregion
    /// <summary>
    ///保存数据事件
    /// </summary>
    private void CallSettingsPanel_Validated(object sender, EventArgs e)
    {
        // Saves whenever the whole panel passes validation as focus leaves it.
        SaveData();
    }
    /// <summary>
    ///呼叫方式下拉组合框值发生改变
    /// </summary>
    private void ucCallMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Runs before the _flag check, so the group queue enable state also follows programmatic
        // changes, including the restore at the cancel branch.
        ucGroupQueueEnabledSetting();
        if (_flag)
        {
            return;
        }
        // Held for the dialog and everything after it, so the restore on cancel and the caller ID
        // range reset do not re-enter this handler or the caller ID handlers.
        _flag = true;
        if (RadioProgrammer.AskOkCancel(ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778202422)]) == DialogResult.OK)
        {
            _ucCallMode = Convert.ToByte(ucCallMode.SelectedValue);
            SaveData();
            // Changing call mode saves first, then lets the reindexer rework device data for the
            // new mode. The order matters because ResetGroupsAndCalls reads the saved
            // configuration.
            _reindexer.ResetGroupsAndCalls(((MainForm2)(ParentForm)).Device);
            // The new mode's caller ID range resets the caller ID to its minimum, which becomes
            // the baseline of the next step. A cancelled change keeps the range and the caller ID.
            SetCallerIDMaximumMinimum((RadioEnums.CallMode)_ucCallMode);
            _ucCallerID = ucCallerID.Value;
        }
        else
        {
            // Restores the previous mode. The nested SelectedIndexChanged sees _flag set and only
            // updates the group queue enable state.
            ucCallMode.SelectedValue = _ucCallMode.ToString();
        }
        ucCallModeEnabledSetting();
        _flag = false;
    }
    /// <summary>
    ///呼叫方式下拉组合框值改变禁用DMR数据传输
    /// </summary>
    private void ucCallModeEnabledSetting()
    {
        // Needs a selected call mode; a null SelectedValue throws on ToString.
        if (ucCallMode.SelectedValue.ToString() == StringLookup.fix(778195269))
        {
            chkDMODataEnabled.Enabled = true;
            ucGroupQueue.Enabled = false;
        }
        else if (ucCallMode.SelectedValue.ToString() == StringLookup.fix(778195382))
        {
            // Cleared before disabling, so the next SaveData writes false to Part4.ucDMRFlat for
            // this mode.
            chkDMODataEnabled.Checked = false;
            chkDMODataEnabled.Enabled = false;
            ucGroupQueue.Enabled = true;
        }
        else
        {
            chkDMODataEnabled.Enabled = false;
            ucGroupQueue.Enabled = false;
        }
    }
    /// <summary>
    ///呼叫方式下拉组合框值改变组呼队列是否可用
    /// </summary>
    private void ucGroupQueueEnabledSetting()
    {
        // SelectedValue is null while no item is selected, for example during binding.
        if (ucCallMode.SelectedValue == null)
        {
            return;
        }
        if (ucCallMode.SelectedValue.ToString() == StringLookup.fix(778195395))
        {
            ucGroupQueue.Enabled = false;
        }
        else
        {
            ucGroupQueue.Enabled = true;
        }
    }
    /// <summary>
    ///组呼队列下拉组合框值发生改变
    /// </summary>
    private void ucGroupQueue_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (_flag)
        {
            return;
        }
        // Decides by position. Items 0 and 1 need confirmation and a contact rebuild; item 2 is
        // accepted silently and becomes the new baseline.
        if (ucGroupQueue.SelectedIndex == 0 || ucGroupQueue.SelectedIndex == 1)
        {
            if (RadioProgrammer.AskOkCancel(ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778202413)]) == DialogResult.OK)
            {
                _old_ucTeamMode = (byte)ucGroupQueue.SelectedIndex;
                // Saves before RebuildDmrContacts, the same save-then-rework order as the call
                // mode change.
                SaveData();
                _reindexer.RebuildDmrContacts(((MainForm2)(ParentForm)).Device);
            }
            else
            {
                // Guards the index restore so it does not raise another confirmation prompt.
                _flag = true;
                ucGroupQueue.SelectedIndex = _old_ucTeamMode;
                _flag = false;
            }
        }
        else
        {
            _old_ucTeamMode = (byte)ucGroupQueue.SelectedIndex;
        }
    }
    /// <summary>
    ///调度台ID下拉框是否符合条件事件
    /// </summary>
    private void ucDispatching_Blur(object sender, EventArgs e)
    {
        if (_flag)
        {
            return;
        }
        bool b = false;
        // An ID is valid only as six digits whose first three lie in 328–806 and last three in
        // 100–109. For example, 801105 passes and 801110 fails.
        if (ucDispatchingStationID.Value.ToString().Length == 6)
        {
            int ucgroup = int.Parse(ucDispatchingStationID.Value.ToString().Substring(0, 3));
            int ucsingle = int.Parse(ucDispatchingStationID.Value.ToString().Substring(3, 3));
            if (ucgroup >= 328 && ucgroup <= 806 && ucsingle >= 100 && ucsingle <= 109)
            {
                b = true;
                // A valid ID is passed to UpdateAlarmId as a string together with the device.
                _bll.UpdateAlarmId(ucDispatchingStationID.Value.ToString(), ((MainForm2)(ParentForm)).Device);
            }
        }
        if (!b)
        {
            // An invalid ID is replaced by the device's stored value, not by
            // _ucDispatchingStationID. That assignment goes through LookID_ValueChanged.
            RadioProgrammer.ShowWarning(ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778225344)]);
            ucDispatchingStationID.Value = ((MainForm2)(ParentForm)).Device.GetCsGeneralSettings().ucDispatchingStationID;
        }
    }
    /// <summary>
    ///设置ucCallerID下拉框加减显示值禁止能输入特殊ID号
    /// </summary>
    private void ucCallerID_Validated(object sender, EventArgs e)
    {
        int value;
        if (_flag)
        {
            return;
        }
        // Raw call mode bytes 1 and 3 are corrected by the two ClampX helpers. Every other mode is
        // only checked.
        if (Convert.ToByte(ucCallMode.SelectedValue) == 1)
        {
            ucCallerID.Value = _bll.ClampFrequency((int)(ucCallerID.Value));
        }
        else if (Convert.ToByte(ucCallMode.SelectedValue) == 3)
        {
            ucCallerID.Value = _bll.ClampPhoneNumber((int)(ucCallerID.Value));
        }
        else
        {
            value = _bll.GetCallerCategoryStrict(ucCallerID.Value.ToString(), (RadioEnums.CallMode)Convert.ToByte(ucCallMode.SelectedValue));
            // A result of 0 means the ID is rejected, and the value falls back to 32820200, the
            // minimum of the Handset and default ranges.
            if (value == 0)
            {
                ucCallerID.Value = 32820200;
            }
        }
    }
    private void tlmainpanel_Click(object sender, EventArgs e)
    {
        // Clicking empty panel space moves focus to the layout panel, so the spinner that had
        // focus loses it and its Validated handler runs.
        tlmainpanel.Select();
    }
    /// <summary>
    ///lookID下拉框禁止能输入特殊ID号
    /// </summary>
    private void LookID_ValueChanged(object sender, EventArgs e)
    {
        if (_flag)
        {
            return;
        }
        ExNumericUpDown ctrl = (ExNumericUpDown)sender;
        decimal value = ctrl.Value;
        // An invalid value is corrected once in the step direction. Example: the baseline is
        // 801109 and the user steps to 801110, so SetLookupMobileIdNeck returns 802100. Stepping
        // 802100 down to 802099 gives 801109 via SetLookupMobileIdBottom.
        if (IsOverCPSBSID(value))
        {
            decimal ii = value - _ucDispatchingStationID;
            if (ii > 0)
            {
                value = SetLookupMobileIdNeck(value);
            }
            else
            {
                value = SetLookupMobileIdBottom(value);
            }
        }
        // Checks again after correction. If the value is still outside the valid set, the spinner
        // reverts to the last accepted ID; otherwise the corrected value becomes the new baseline.
        if (IsOverCPSBSID(value))
        {
            ctrl.Value = _ucDispatchingStationID;
        }
        else
        {
            ctrl.Value = value;
            _ucDispatchingStationID = value;
        }
    }
    /// <summary>
    ///修改lookID输入ID值处于CPS基站ID号增加循环上限
    /// </summary>
    private decimal SetLookupMobileIdNeck(decimal value)
    {
        // Splits into the leading part and the last three digits. A tail above 109 wraps to 100
        // and carries into the leading part, which wraps from above 806 to 328. Example: 806110
        // gives 328100.
        decimal last3 = value % 1000;
        decimal first3 = Math.Truncate(value / 1000);
        if (last3 > 109)
        {
            last3 = 100;
            first3++;
        }
        if (first3 > 806)
        {
            first3 = 328;
        }
        value = first3 * 1000 + last3;
        return value;
    }
    /// <summary>
    ///修正lookID输入ID值处于CPS基站ID号发减少循环下限
    /// </summary>
    private decimal SetLookupMobileIdBottom(decimal value)
    {
        // Mirror of SetLookupMobileIdNeck. A tail below 100 becomes 109 and borrows from the
        // leading part, which wraps from below 328 to 806. Example: 328099 gives 806109.
        decimal last3 = value % 1000;
        decimal first3 = Math.Truncate(value / 1000);
        if (last3 < 100)
        {
            last3 = 109;
            first3--;
        }
        if (first3 < 328)
        {
            first3 = 806;
        }
        value = first3 * 1000 + last3;
        return value;
    }
    /// <summary>
    ///判断lookID输入ID值处于CPS基站ID号返回
    /// </summary>
    private bool IsOverCPSBSID(decimal ii)
    {
        // Returns true when the value is outside the valid set. Example: 328100 gives false;
        // 328110 gives true because its tail exceeds 109.
        decimal last3 = ii % 1000;
        decimal first3 = Math.Truncate(ii / 1000);
        if (first3 >= 328 && first3 <= 806 && last3 >= 100 && last3 <= 109)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    ///设置ucCallerID下拉框加减显示值禁止能输入特殊ID号
    /// </summary>
    private void ucCallerID_ValueChanged(object sender, EventArgs e)
    {
        if (_flag)
        {
            return;
        }
        ExNumericUpDown ctrl = (ExNumericUpDown)sender;
        decimal value = ctrl.Value;
        // GetCallerCategoryStrict returning 0 marks the ID as not allowed for the current call
        // mode.
        int bjh = _bll.GetCallerCategoryStrict(value.ToString(), (RadioEnums.CallMode)Convert.ToByte(ucCallMode.SelectedValue));
        if (bjh == 0)
        {
            decimal ii = value - _ucCallerID;
            // Only one-step spinner moves are corrected. A typed jump to a disallowed ID skips
            // correction and reverts at the recheck below.
            if (Math.Abs(ii) == 1)
            {
                if (ii > 0)
                {
                    value = SetCallerIDNeck(value, (RadioEnums.CallMode)Convert.ToByte(ucCallMode.SelectedValue));
                }
                else
                {
                    value = SetCallerIDBottom(value, (RadioEnums.CallMode)Convert.ToByte(ucCallMode.SelectedValue));
                }
            }
        }
        bjh = _bll.GetCallerCategoryStrict(value.ToString(), (RadioEnums.CallMode)Convert.ToByte(ucCallMode.SelectedValue));
        if (bjh == 0)
        {
            ctrl.Value = _ucCallerID;
        }
        else
        {
            ctrl.Value = value;
            _ucCallerID = value;
        }
    }
    /// <summary>
    ///修改ucCallerID输入ID值处于特殊ID号增加循环上限
    /// </summary>
    private decimal SetCallerIDNeck(decimal value, RadioEnums.CallMode callMode)
    {
        // Reads the ID as an eight-digit string split 3+2+3. For example, 32820900 gives 328, 20
        // and 900. Substring throws on a shorter value.
        int yw1 = int.Parse(value.ToString().Substring(0, 3));
        int yw2 = int.Parse(value.ToString().Substring(3, 2));
        int yw3 = int.Parse(value.ToString().Substring(5, 3));
        // Handset: a tail above 899 becomes 200 and carries into the middle part, which wraps from
        // above 65 to 20 and carries into the head, which wraps from above 806 to 328. Example:
        // 32820900 gives 32821200, and 80665900 gives 32820200.
        if (callMode == RadioEnums.CallMode.Handset)
        {
            if (yw3 > 899)
            {
                yw3 = 200;
                yw2 = yw2 + 1;
                if (yw2 > 65)
                {
                    yw2 = 20;
                    yw1 = yw1 + 1;
                    if (yw1 > 806)
                    {
                        yw1 = 328;
                    }
                }
            }
        }
        else
        {
            // Other modes: a tail above 899 carries without wrapping the middle part. When the
            // middle part is above 41, a tail above 549 also carries, and the middle part wraps
            // from above 89 to 20. Example: 32842550 gives 32843200.
            if (yw3 > 899)
            {
                yw3 = 200;
                yw2 = yw2 + 1;
            }
            else if (yw3 > 549 && yw2 > 41)
            {
                yw3 = 200;
                yw2 = yw2 + 1;
                if (yw2 > 89)
                {
                    yw2 = 20;
                    yw1 = yw1 + 1;
                    if (yw1 > 806)
                    {
                        yw1 = 328;
                    }
                }
            }
        }
        // Recombines the parts. For example, 328, 21 and 200 give 32821200.
        value = yw1 * 100000 + yw2 * 1000 + yw3;
        return value;
    }
    /// <summary>
    ///修正ucCallerID输入ID值处于特殊ID号发减少循环下限
    /// </summary>
    private decimal SetCallerIDBottom(decimal value, RadioEnums.CallMode callMode)
    {
        int yw1 = int.Parse(value.ToString().Substring(0, 3));
        int yw2 = int.Parse(value.ToString().Substring(3, 2));
        int yw3 = int.Parse(value.ToString().Substring(5, 3));
        if (callMode == RadioEnums.CallMode.Handset)
        {
            // Handset: a tail below 200 becomes 899 and borrows, with the middle part wrapping
            // from below 20 to 65 and the head from below 328 to 806. Example: 32820199 gives
            // 80665899, the Handset maximum.
            if (yw3 < 200)
            {
                yw3 = 899;
                yw2 = yw2 - 1;
                if (yw2 < 20)
                {
                    yw2 = 65;
                    yw1 = yw1 - 1;
                    if (yw1 < 328)
                    {
                        yw1 = 806;
                    }
                }
            }
        }
        else
        {
            // Other modes: a tail below 200 becomes 549 and borrows. The result gets tail 899 when
            // the middle part drops below 42, and wraps to 89 with a head borrow when it drops
            // below 20. Examples: 32830199 gives 32829899, and 32820199 gives 80689549, the
            // default maximum.
            if (yw3 < 200)
            {
                yw3 = 549;
                yw2 = yw2 - 1;
                if (yw2 < 20)
                {
                    yw2 = 89;
                    yw1 = yw1 - 1;
                    if (yw1 < 328)
                    {
                        yw1 = 806;
                    }
                }
                else if (yw2 < 42)
                {
                    yw3 = 899;
                }
            }
        }
        value = yw1 * 100000 + yw2 * 1000 + yw3;
        return value;
    }
    /// <summary>
    ///AES加密复选框是否被选中
    /// </summary>
    private void cbAES_CheckedChanged(object sender, EventArgs e)
    {
        // The encryption type and key ID combos follow the AES checkbox.
        ucEncryptKeyID.Enabled = cbAES.Checked;
        ucEncryptType.Enabled = cbAES.Checked;
        if (cbAES.Checked == false)
        {
            cbbRandomkey.Enabled = false;
            cbbTestkey.Enabled = false;
        }
        else
        {
            // Needs a selected encryption type, or byte.Parse throws.
            byte encryptType = byte.Parse(ucEncryptType.SelectedValue.ToString());
            // Types parsing to 0 or 1 have the random and test key boxes disabled and also
            // unchecked, so SaveData writes false for both.
            if (encryptType != 0 && encryptType != 1)
            {
                cbbRandomkey.Enabled = cbAES.Checked;
                cbbTestkey.Enabled = cbAES.Checked;
            }
            else
            {
                cbbRandomkey.Enabled = false;
                cbbTestkey.Enabled = false;
                cbbRandomkey.Checked = false;
                cbbTestkey.Checked = false;
            }
        }
    }
    /// <summary>
    ///加密类型下拉组合框值发生改变
    /// </summary>
    private void ucEncryptType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Picks the key table from the selected type value and rebinds the key ID list.
        if (ucEncryptType.SelectedValue.ToString() == StringLookup.fix(778191104))
        {
            EncryptKeyIDSource(1);
        }
        else if (ucEncryptType.SelectedValue.ToString() == StringLookup.fix(778180138))
        {
            EncryptKeyIDSource(2);
        }
        else
        {
            EncryptKeyIDSource(0);
        }
        if (ucEncryptKeyID.SelectedValue == null)
        {
            // Selects the first key when rebinding left no selection. This throws if the new key
            // list is empty.
            ucEncryptKeyID.SelectedIndex = 0;
        }
        byte encryptType = byte.Parse(ucEncryptType.SelectedValue.ToString());
        // Same enable rule as cbAES_CheckedChanged, enabled only while AES is checked. Unlike that
        // handler, it leaves the checked states unchanged.
        if (encryptType != 0 && encryptType != 1)
        {
            cbbRandomkey.Enabled = cbAES.Checked;
            cbbTestkey.Enabled = cbAES.Checked;
        }
        else
        {
            cbbRandomkey.Enabled = false;
            cbbTestkey.Enabled = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Only the designer components container is disposed here; the base class disposes the
        // child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays the controls out in a seven-column table whose percent-sized outer columns center the
    /// label and input columns, and wires the event handlers. The spinner ranges set here are
    /// starting values. The caller ID range is replaced by SetCallerIDMaximumMinimum on load, and
    /// chkRefuseStranger is hidden but still read and saved.
    /// </summary>
    private void InitializeComponent()
    {
        this.lbEncryptSetup = new System.Windows.Forms.Label();
        this.cbVoiceDMO = new System.Windows.Forms.CheckBox();
        this.ucEmergencyCallTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lbEmergencyCallTime = new System.Windows.Forms.Label();
        this.ucDispatchingStationID = new BFDX.Windows.Forms.ExNumericUpDown();
        this.chkRefuseStranger = new System.Windows.Forms.CheckBox();
        this.lbGroupQueue = new System.Windows.Forms.Label();
        this.ucGroupQueue = new System.Windows.Forms.ComboBox();
        this.ucCallMode = new System.Windows.Forms.ComboBox();
        this.lbCallMode = new System.Windows.Forms.Label();
        this.ucSingleSendTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lbSingleSendTime = new System.Windows.Forms.Label();
        this.ucHoldTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.ucLineCallTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.ucTimingMethod = new System.Windows.Forms.ComboBox();
        this.lbTimingMethod = new System.Windows.Forms.Label();
        this.lbHoldTime = new System.Windows.Forms.Label();
        this.lbLineCallTime = new System.Windows.Forms.Label();
        this.ucWirelessCallTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lbWirelessCallTime = new System.Windows.Forms.Label();
        this.ucGroupDTransTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.ucPriority = new System.Windows.Forms.ComboBox();
        this.ucPowerLev = new System.Windows.Forms.ComboBox();
        this.ucCallerID = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lbPowerLev = new System.Windows.Forms.Label();
        this.lbDispatchingStationID = new System.Windows.Forms.Label();
        this.lbGroupDTransTime = new System.Windows.Forms.Label();
        this.lbPriority = new System.Windows.Forms.Label();
        this.lbCallerID = new System.Windows.Forms.Label();
        this.lbGeneralSetup = new System.Windows.Forms.Label();
        this.tlmainpanel = new System.Windows.Forms.TableLayoutPanel();
        this.cbAES = new System.Windows.Forms.CheckBox();
        this.lbEncryptType = new System.Windows.Forms.Label();
        this.lbEncryptKeyID = new System.Windows.Forms.Label();
        this.ucEncryptType = new System.Windows.Forms.ComboBox();
        this.ucEncryptKeyID = new System.Windows.Forms.ComboBox();
        this.cbbRandomkey = new System.Windows.Forms.CheckBox();
        this.cbbTestkey = new System.Windows.Forms.CheckBox();
        this.chkDMODataEnabled = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.ucEmergencyCallTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucDispatchingStationID)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucSingleSendTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucHoldTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucLineCallTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucWirelessCallTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucGroupDTransTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucCallerID)).BeginInit();
        this.tlmainpanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // lbEncryptSetup
        // 
        this.lbEncryptSetup.BackColor = System.Drawing.SystemColors.ActiveBorder;
        this.tlmainpanel.SetColumnSpan(this.lbEncryptSetup, 2);
        this.lbEncryptSetup.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbEncryptSetup.Font = new System.Drawing.Font(StringLookup.fix(778196146), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lbEncryptSetup.Location = new System.Drawing.Point(122, 488);
        this.lbEncryptSetup.Margin = new System.Windows.Forms.Padding(0);
        this.lbEncryptSetup.Name = StringLookup.fix(778196371);
        this.lbEncryptSetup.Size = new System.Drawing.Size(327, 20);
        this.lbEncryptSetup.TabIndex = 124;
        this.lbEncryptSetup.Text = StringLookup.fix(778204520);
        this.lbEncryptSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // cbVoiceDMO
        // 
        this.cbVoiceDMO.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbVoiceDMO.AutoSize = true;
        this.cbVoiceDMO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbVoiceDMO.Location = new System.Drawing.Point(161, 228);
        this.cbVoiceDMO.Name = StringLookup.fix(778211837);
        this.cbVoiceDMO.Size = new System.Drawing.Size(96, 16);
        this.cbVoiceDMO.TabIndex = 109;
        this.cbVoiceDMO.Text = StringLookup.fix(778211813);
        this.cbVoiceDMO.UseVisualStyleBackColor = true;
        // 
        // ucEmergencyCallTime
        // 
        this.ucEmergencyCallTime.Arithmetic = true;
        this.ucEmergencyCallTime.Increment = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucEmergencyCallTime.Location = new System.Drawing.Point(265, 331);
        this.ucEmergencyCallTime.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucEmergencyCallTime.Maximum = new decimal(new int[] { 3660, 0, 0, 0 });
        this.ucEmergencyCallTime.MaximumText = string.Empty;
        this.ucEmergencyCallTime.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucEmergencyCallTime.MinimumText = string.Empty;
        this.ucEmergencyCallTime.Name = StringLookup.fix(778211784);
        this.ucEmergencyCallTime.Size = new System.Drawing.Size(181, 21);
        this.ucEmergencyCallTime.TabIndex = 108;
        this.ucEmergencyCallTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
        // 
        // lbEmergencyCallTime
        // 
        this.lbEmergencyCallTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbEmergencyCallTime.AutoSize = true;
        this.lbEmergencyCallTime.Location = new System.Drawing.Point(144, 335);
        this.lbEmergencyCallTime.Name = StringLookup.fix(778211754);
        this.lbEmergencyCallTime.Size = new System.Drawing.Size(113, 12);
        this.lbEmergencyCallTime.TabIndex = 107;
        this.lbEmergencyCallTime.Text = StringLookup.fix(778211732);
        // 
        // ucDispatchingStationID
        // 
        this.ucDispatchingStationID.Arithmetic = true;
        this.ucDispatchingStationID.Location = new System.Drawing.Point(265, 75);
        this.ucDispatchingStationID.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucDispatchingStationID.Maximum = new decimal(new int[] { 806109, 0, 0, 0 });
        this.ucDispatchingStationID.MaximumText = null;
        this.ucDispatchingStationID.Minimum = new decimal(new int[] { 328100, 0, 0, 0 });
        this.ucDispatchingStationID.MinimumText = string.Empty;
        this.ucDispatchingStationID.Name = StringLookup.fix(778211699);
        this.ucDispatchingStationID.Size = new System.Drawing.Size(181, 21);
        this.ucDispatchingStationID.TabIndex = 80;
        this.ucDispatchingStationID.Value = new decimal(new int[] { 801100, 0, 0, 0 });
        this.ucDispatchingStationID.ValueChanged += new System.EventHandler(this.LookID_ValueChanged);
        this.ucDispatchingStationID.Validated += new System.EventHandler(this.ucDispatching_Blur);
        // 
        // chkRefuseStranger
        // 
        this.chkRefuseStranger.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.chkRefuseStranger.AutoSize = true;
        this.chkRefuseStranger.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkRefuseStranger.Location = new System.Drawing.Point(149, 442);
        this.chkRefuseStranger.Name = StringLookup.fix(778211664);
        this.chkRefuseStranger.Size = new System.Drawing.Size(108, 16);
        this.chkRefuseStranger.TabIndex = 104;
        this.chkRefuseStranger.Text = StringLookup.fix(778211647);
        this.chkRefuseStranger.UseVisualStyleBackColor = true;
        this.chkRefuseStranger.Visible = false;
        // 
        // lbGroupQueue
        // 
        this.lbGroupQueue.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbGroupQueue.AutoSize = true;
        this.lbGroupQueue.Location = new System.Drawing.Point(204, 154);
        this.lbGroupQueue.Name = StringLookup.fix(778201965);
        this.lbGroupQueue.Size = new System.Drawing.Size(53, 12);
        this.lbGroupQueue.TabIndex = 103;
        this.lbGroupQueue.Text = StringLookup.fix(778211616);
        // 
        // ucGroupQueue
        // 
        this.ucGroupQueue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ucGroupQueue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ucGroupQueue.DropDownWidth = 220;
        this.ucGroupQueue.FormattingEnabled = true;
        this.ucGroupQueue.Location = new System.Drawing.Point(265, 150);
        this.ucGroupQueue.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucGroupQueue.Name = StringLookup.fix(778211603);
        this.ucGroupQueue.Size = new System.Drawing.Size(181, 20);
        this.ucGroupQueue.TabIndex = 102;
        this.ucGroupQueue.SelectedIndexChanged += new System.EventHandler(this.ucGroupQueue_SelectedIndexChanged);
        // 
        // ucCallMode
        // 
        this.ucCallMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ucCallMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ucCallMode.DropDownWidth = 181;
        this.ucCallMode.FormattingEnabled = true;
        this.ucCallMode.Location = new System.Drawing.Point(265, 102);
        this.ucCallMode.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucCallMode.Name = StringLookup.fix(778211591);
        this.ucCallMode.Size = new System.Drawing.Size(181, 20);
        this.ucCallMode.TabIndex = 101;
        this.ucCallMode.SelectedIndexChanged += new System.EventHandler(this.ucCallMode_SelectedIndexChanged);
        // 
        // lbCallMode
        // 
        this.lbCallMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbCallMode.AutoSize = true;
        this.lbCallMode.Location = new System.Drawing.Point(204, 106);
        this.lbCallMode.Name = StringLookup.fix(778202049);
        this.lbCallMode.Size = new System.Drawing.Size(53, 12);
        this.lbCallMode.TabIndex = 100;
        this.lbCallMode.Text = StringLookup.fix(778212074);
        // 
        // ucSingleSendTime
        // 
        this.ucSingleSendTime.Arithmetic = true;
        this.ucSingleSendTime.Location = new System.Drawing.Point(265, 358);
        this.ucSingleSendTime.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucSingleSendTime.Maximum = new decimal(new int[] { 310, 0, 0, 0 });
        this.ucSingleSendTime.MaximumText = string.Empty;
        this.ucSingleSendTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.ucSingleSendTime.MinimumText = string.Empty;
        this.ucSingleSendTime.Name = StringLookup.fix(778212069);
        this.ucSingleSendTime.Size = new System.Drawing.Size(181, 21);
        this.ucSingleSendTime.TabIndex = 63;
        this.ucSingleSendTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
        // 
        // lbSingleSendTime
        // 
        this.lbSingleSendTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbSingleSendTime.AutoSize = true;
        this.lbSingleSendTime.Location = new System.Drawing.Point(156, 362);
        this.lbSingleSendTime.Name = StringLookup.fix(778212032);
        this.lbSingleSendTime.Size = new System.Drawing.Size(101, 12);
        this.lbSingleSendTime.TabIndex = 10;
        this.lbSingleSendTime.Text = StringLookup.fix(778212015);
        // 
        // ucHoldTime
        // 
        this.ucHoldTime.Arithmetic = true;
        this.ucHoldTime.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        this.ucHoldTime.Location = new System.Drawing.Point(265, 385);
        this.ucHoldTime.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucHoldTime.Maximum = new decimal(new int[] { 35, 0, 0, 0 });
        this.ucHoldTime.MaximumText = null;
        this.ucHoldTime.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
        this.ucHoldTime.MinimumText = string.Empty;
        this.ucHoldTime.Name = StringLookup.fix(778211988);
        this.ucHoldTime.Size = new System.Drawing.Size(181, 21);
        this.ucHoldTime.TabIndex = 99;
        this.ucHoldTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
        // 
        // ucLineCallTime
        // 
        this.ucLineCallTime.Arithmetic = true;
        this.ucLineCallTime.Increment = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucLineCallTime.Location = new System.Drawing.Point(265, 304);
        this.ucLineCallTime.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucLineCallTime.Maximum = new decimal(new int[] { 3660, 0, 0, 0 });
        this.ucLineCallTime.MaximumText = string.Empty;
        this.ucLineCallTime.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucLineCallTime.MinimumText = string.Empty;
        this.ucLineCallTime.Name = StringLookup.fix(778211961);
        this.ucLineCallTime.Size = new System.Drawing.Size(181, 21);
        this.ucLineCallTime.TabIndex = 96;
        this.ucLineCallTime.Value = new decimal(new int[] { 120, 0, 0, 0 });
        // 
        // ucTimingMethod
        // 
        this.ucTimingMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ucTimingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ucTimingMethod.FormattingEnabled = true;
        this.ucTimingMethod.Location = new System.Drawing.Point(265, 412);
        this.ucTimingMethod.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucTimingMethod.Name = StringLookup.fix(778211942);
        this.ucTimingMethod.Size = new System.Drawing.Size(181, 20);
        this.ucTimingMethod.TabIndex = 95;
        // 
        // lbTimingMethod
        // 
        this.lbTimingMethod.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbTimingMethod.AutoSize = true;
        this.lbTimingMethod.Location = new System.Drawing.Point(204, 416);
        this.lbTimingMethod.Name = StringLookup.fix(778211919);
        this.lbTimingMethod.Size = new System.Drawing.Size(53, 12);
        this.lbTimingMethod.TabIndex = 91;
        this.lbTimingMethod.Text = StringLookup.fix(778211892);
        // 
        // lbHoldTime
        // 
        this.lbHoldTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbHoldTime.AutoSize = true;
        this.lbHoldTime.Location = new System.Drawing.Point(204, 389);
        this.lbHoldTime.Name = StringLookup.fix(778211879);
        this.lbHoldTime.Size = new System.Drawing.Size(53, 12);
        this.lbHoldTime.TabIndex = 93;
        this.lbHoldTime.Text = StringLookup.fix(778211848);
        // 
        // lbLineCallTime
        // 
        this.lbLineCallTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbLineCallTime.AutoSize = true;
        this.lbLineCallTime.Location = new System.Drawing.Point(168, 308);
        this.lbLineCallTime.Name = StringLookup.fix(778212347);
        this.lbLineCallTime.Size = new System.Drawing.Size(89, 12);
        this.lbLineCallTime.TabIndex = 94;
        this.lbLineCallTime.Text = StringLookup.fix(778212320);
        // 
        // ucWirelessCallTime
        // 
        this.ucWirelessCallTime.Arithmetic = true;
        this.ucWirelessCallTime.Increment = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucWirelessCallTime.Location = new System.Drawing.Point(265, 277);
        this.ucWirelessCallTime.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucWirelessCallTime.Maximum = new decimal(new int[] { 3660, 0, 0, 0 });
        this.ucWirelessCallTime.MaximumText = string.Empty;
        this.ucWirelessCallTime.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucWirelessCallTime.MinimumText = string.Empty;
        this.ucWirelessCallTime.Name = StringLookup.fix(778212309);
        this.ucWirelessCallTime.Size = new System.Drawing.Size(181, 21);
        this.ucWirelessCallTime.TabIndex = 90;
        this.ucWirelessCallTime.Value = new decimal(new int[] { 120, 0, 0, 0 });
        // 
        // lbWirelessCallTime
        // 
        this.lbWirelessCallTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbWirelessCallTime.AutoSize = true;
        this.lbWirelessCallTime.Location = new System.Drawing.Point(144, 281);
        this.lbWirelessCallTime.Name = StringLookup.fix(778212278);
        this.lbWirelessCallTime.Size = new System.Drawing.Size(113, 12);
        this.lbWirelessCallTime.TabIndex = 89;
        this.lbWirelessCallTime.Text = StringLookup.fix(778212243);
        // 
        // ucGroupDTransTime
        // 
        this.ucGroupDTransTime.Arithmetic = true;
        this.ucGroupDTransTime.Increment = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucGroupDTransTime.Location = new System.Drawing.Point(265, 250);
        this.ucGroupDTransTime.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucGroupDTransTime.Maximum = new decimal(new int[] { 3660, 0, 0, 0 });
        this.ucGroupDTransTime.MaximumText = string.Empty;
        this.ucGroupDTransTime.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
        this.ucGroupDTransTime.MinimumText = string.Empty;
        this.ucGroupDTransTime.Name = StringLookup.fix(778212216);
        this.ucGroupDTransTime.Size = new System.Drawing.Size(181, 21);
        this.ucGroupDTransTime.TabIndex = 61;
        this.ucGroupDTransTime.Value = new decimal(new int[] { 120, 0, 0, 0 });
        // 
        // ucPriority
        // 
        this.ucPriority.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ucPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ucPriority.FormattingEnabled = true;
        this.ucPriority.Location = new System.Drawing.Point(265, 202);
        this.ucPriority.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucPriority.Name = StringLookup.fix(778212196);
        this.ucPriority.Size = new System.Drawing.Size(181, 20);
        this.ucPriority.TabIndex = 11;
        // 
        // ucPowerLev
        // 
        this.ucPowerLev.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ucPowerLev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ucPowerLev.DropDownWidth = 220;
        this.ucPowerLev.FormattingEnabled = true;
        this.ucPowerLev.Location = new System.Drawing.Point(265, 176);
        this.ucPowerLev.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucPowerLev.Name = StringLookup.fix(778212169);
        this.ucPowerLev.Size = new System.Drawing.Size(181, 20);
        this.ucPowerLev.TabIndex = 5;
        // 
        // ucCallerID
        // 
        this.ucCallerID.Arithmetic = true;
        this.ucCallerID.Location = new System.Drawing.Point(265, 48);
        this.ucCallerID.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucCallerID.Maximum = new decimal(new int[] { 80689999, 0, 0, 0 });
        this.ucCallerID.MaximumText = null;
        this.ucCallerID.Minimum = new decimal(new int[] { 32820200, 0, 0, 0 });
        this.ucCallerID.MinimumText = string.Empty;
        this.ucCallerID.Name = StringLookup.fix(778212146);
        this.ucCallerID.Size = new System.Drawing.Size(181, 21);
        this.ucCallerID.TabIndex = 85;
        this.ucCallerID.Value = new decimal(new int[] { 80121213, 0, 0, 0 });
        this.ucCallerID.ValueChanged += new System.EventHandler(this.ucCallerID_ValueChanged);
        this.ucCallerID.Validated += new System.EventHandler(this.ucCallerID_Validated);
        // 
        // lbPowerLev
        // 
        this.lbPowerLev.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbPowerLev.AutoSize = true;
        this.lbPowerLev.Location = new System.Drawing.Point(204, 180);
        this.lbPowerLev.Name = StringLookup.fix(778212135);
        this.lbPowerLev.Size = new System.Drawing.Size(53, 12);
        this.lbPowerLev.TabIndex = 81;
        this.lbPowerLev.Text = StringLookup.fix(778183095);
        // 
        // lbDispatchingStationID
        // 
        this.lbDispatchingStationID.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbDispatchingStationID.AutoSize = true;
        this.lbDispatchingStationID.Location = new System.Drawing.Point(204, 79);
        this.lbDispatchingStationID.Name = StringLookup.fix(778212104);
        this.lbDispatchingStationID.Size = new System.Drawing.Size(53, 12);
        this.lbDispatchingStationID.TabIndex = 77;
        this.lbDispatchingStationID.Text = StringLookup.fix(778210537);
        // 
        // lbGroupDTransTime
        // 
        this.lbGroupDTransTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbGroupDTransTime.AutoSize = true;
        this.lbGroupDTransTime.Location = new System.Drawing.Point(156, 254);
        this.lbGroupDTransTime.Name = StringLookup.fix(778210520);
        this.lbGroupDTransTime.Size = new System.Drawing.Size(101, 12);
        this.lbGroupDTransTime.TabIndex = 79;
        this.lbGroupDTransTime.Text = StringLookup.fix(778210500);
        // 
        // lbPriority
        // 
        this.lbPriority.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbPriority.AutoSize = true;
        this.lbPriority.Location = new System.Drawing.Point(216, 206);
        this.lbPriority.Name = StringLookup.fix(778210479);
        this.lbPriority.Size = new System.Drawing.Size(41, 12);
        this.lbPriority.TabIndex = 2;
        this.lbPriority.Text = StringLookup.fix(778210448);
        // 
        // lbCallerID
        // 
        this.lbCallerID.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbCallerID.AutoSize = true;
        this.lbCallerID.Location = new System.Drawing.Point(204, 52);
        this.lbCallerID.Name = StringLookup.fix(778210445);
        this.lbCallerID.Size = new System.Drawing.Size(53, 12);
        this.lbCallerID.TabIndex = 0;
        this.lbCallerID.Text = StringLookup.fix(778210422);
        // 
        // lbGeneralSetup
        // 
        this.lbGeneralSetup.AutoSize = true;
        this.lbGeneralSetup.BackColor = System.Drawing.SystemColors.ActiveBorder;
        this.tlmainpanel.SetColumnSpan(this.lbGeneralSetup, 7);
        this.lbGeneralSetup.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbGeneralSetup.Font = new System.Drawing.Font(StringLookup.fix(778196146), 15.75F, System.Drawing.FontStyle.Bold);
        this.lbGeneralSetup.Location = new System.Drawing.Point(0, 0);
        this.lbGeneralSetup.Margin = new System.Windows.Forms.Padding(0);
        this.lbGeneralSetup.Name = StringLookup.fix(778210407);
        this.lbGeneralSetup.Size = new System.Drawing.Size(572, 25);
        this.lbGeneralSetup.TabIndex = 58;
        this.lbGeneralSetup.Text = StringLookup.fix(778210379);
        this.lbGeneralSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tlmainpanel
        // 
        this.tlmainpanel.AutoScroll = true;
        this.tlmainpanel.ColumnCount = 7;
        this.tlmainpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlmainpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlmainpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlmainpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlmainpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlmainpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlmainpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlmainpanel.Controls.Add(this.lbGeneralSetup, 0, 0);
        this.tlmainpanel.Controls.Add(this.lbCallerID, 3, 2);
        this.tlmainpanel.Controls.Add(this.lbPriority, 3, 8);
        this.tlmainpanel.Controls.Add(this.lbDispatchingStationID, 3, 3);
        this.tlmainpanel.Controls.Add(this.lbPowerLev, 3, 7);
        this.tlmainpanel.Controls.Add(this.ucCallerID, 4, 2);
        this.tlmainpanel.Controls.Add(this.ucPowerLev, 4, 7);
        this.tlmainpanel.Controls.Add(this.ucPriority, 4, 8);
        this.tlmainpanel.Controls.Add(this.lbLineCallTime, 3, 12);
        this.tlmainpanel.Controls.Add(this.lbHoldTime, 3, 15);
        this.tlmainpanel.Controls.Add(this.lbTimingMethod, 3, 16);
        this.tlmainpanel.Controls.Add(this.ucTimingMethod, 4, 16);
        this.tlmainpanel.Controls.Add(this.ucLineCallTime, 4, 12);
        this.tlmainpanel.Controls.Add(this.ucHoldTime, 4, 15);
        this.tlmainpanel.Controls.Add(this.lbSingleSendTime, 3, 14);
        this.tlmainpanel.Controls.Add(this.ucSingleSendTime, 4, 14);
        this.tlmainpanel.Controls.Add(this.lbCallMode, 3, 4);
        this.tlmainpanel.Controls.Add(this.ucCallMode, 4, 4);
        this.tlmainpanel.Controls.Add(this.ucGroupQueue, 4, 6);
        this.tlmainpanel.Controls.Add(this.lbGroupQueue, 3, 6);
        this.tlmainpanel.Controls.Add(this.chkRefuseStranger, 3, 27);
        this.tlmainpanel.Controls.Add(this.ucDispatchingStationID, 4, 3);
        this.tlmainpanel.Controls.Add(this.lbEmergencyCallTime, 3, 13);
        this.tlmainpanel.Controls.Add(this.ucEmergencyCallTime, 4, 13);
        this.tlmainpanel.Controls.Add(this.cbVoiceDMO, 3, 9);
        this.tlmainpanel.Controls.Add(this.lbEncryptSetup, 3, 29);
        this.tlmainpanel.Controls.Add(this.cbAES, 3, 34);
        this.tlmainpanel.Controls.Add(this.lbEncryptType, 3, 35);
        this.tlmainpanel.Controls.Add(this.lbEncryptKeyID, 3, 36);
        this.tlmainpanel.Controls.Add(this.ucEncryptType, 4, 35);
        this.tlmainpanel.Controls.Add(this.ucEncryptKeyID, 4, 36);
        this.tlmainpanel.Controls.Add(this.cbbRandomkey, 3, 37);
        this.tlmainpanel.Controls.Add(this.cbbTestkey, 3, 38);
        this.tlmainpanel.Controls.Add(this.lbWirelessCallTime, 3, 11);
        this.tlmainpanel.Controls.Add(this.lbGroupDTransTime, 3, 10);
        this.tlmainpanel.Controls.Add(this.ucWirelessCallTime, 4, 11);
        this.tlmainpanel.Controls.Add(this.ucGroupDTransTime, 4, 10);
        this.tlmainpanel.Controls.Add(this.chkDMODataEnabled, 3, 5);
        this.tlmainpanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlmainpanel.Location = new System.Drawing.Point(0, 0);
        this.tlmainpanel.Name = StringLookup.fix(778202392);
        this.tlmainpanel.RowCount = 41;
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlmainpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlmainpanel.Size = new System.Drawing.Size(572, 709);
        this.tlmainpanel.TabIndex = 0;
        this.tlmainpanel.Click += new System.EventHandler(this.tlmainpanel_Click);
        // 
        // cbAES
        // 
        this.cbAES.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbAES.AutoSize = true;
        this.cbAES.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbAES.Location = new System.Drawing.Point(209, 511);
        this.cbAES.Name = StringLookup.fix(778204548);
        this.cbAES.Size = new System.Drawing.Size(48, 16);
        this.cbAES.TabIndex = 125;
        this.cbAES.Text = StringLookup.fix(778204520);
        this.cbAES.UseVisualStyleBackColor = true;
        this.cbAES.CheckedChanged += new System.EventHandler(this.cbAES_CheckedChanged);
        // 
        // lbEncryptType
        // 
        this.lbEncryptType.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbEncryptType.AutoSize = true;
        this.lbEncryptType.Location = new System.Drawing.Point(192, 537);
        this.lbEncryptType.Name = StringLookup.fix(778204591);
        this.lbEncryptType.Size = new System.Drawing.Size(65, 12);
        this.lbEncryptType.TabIndex = 129;
        this.lbEncryptType.Text = StringLookup.fix(778204567);
        // 
        // lbEncryptKeyID
        // 
        this.lbEncryptKeyID.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lbEncryptKeyID.AutoSize = true;
        this.lbEncryptKeyID.Location = new System.Drawing.Point(192, 563);
        this.lbEncryptKeyID.Name = StringLookup.fix(778204495);
        this.lbEncryptKeyID.Size = new System.Drawing.Size(65, 12);
        this.lbEncryptKeyID.TabIndex = 131;
        this.lbEncryptKeyID.Text = StringLookup.fix(778204468);
        // 
        // ucEncryptType
        // 
        this.ucEncryptType.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ucEncryptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ucEncryptType.FormattingEnabled = true;
        this.ucEncryptType.Location = new System.Drawing.Point(265, 533);
        this.ucEncryptType.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucEncryptType.Name = StringLookup.fix(778204519);
        this.ucEncryptType.Size = new System.Drawing.Size(181, 20);
        this.ucEncryptType.TabIndex = 130;
        this.ucEncryptType.SelectedIndexChanged += new System.EventHandler(this.ucEncryptType_SelectedIndexChanged);
        // 
        // ucEncryptKeyID
        // 
        this.ucEncryptKeyID.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ucEncryptKeyID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ucEncryptKeyID.FormattingEnabled = true;
        this.ucEncryptKeyID.Location = new System.Drawing.Point(265, 559);
        this.ucEncryptKeyID.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.ucEncryptKeyID.Name = StringLookup.fix(778204453);
        this.ucEncryptKeyID.Size = new System.Drawing.Size(181, 20);
        this.ucEncryptKeyID.TabIndex = 132;
        // 
        // cbbRandomkey
        // 
        this.cbbRandomkey.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbbRandomkey.AutoSize = true;
        this.cbbRandomkey.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbbRandomkey.Location = new System.Drawing.Point(173, 585);
        this.cbbRandomkey.Name = StringLookup.fix(778204418);
        this.cbbRandomkey.Size = new System.Drawing.Size(84, 16);
        this.cbbRandomkey.TabIndex = 134;
        this.cbbRandomkey.Text = StringLookup.fix(778210366);
        this.cbbRandomkey.UseVisualStyleBackColor = true;
        // 
        // cbbTestkey
        // 
        this.cbbTestkey.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbbTestkey.AutoSize = true;
        this.cbbTestkey.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbbTestkey.Location = new System.Drawing.Point(161, 607);
        this.cbbTestkey.Name = StringLookup.fix(778204895);
        this.cbbTestkey.Size = new System.Drawing.Size(96, 16);
        this.cbbTestkey.TabIndex = 133;
        this.cbbTestkey.Text = StringLookup.fix(778210351);
        this.cbbTestkey.UseVisualStyleBackColor = true;
        // 
        // chkDMODataEnabled
        // 
        this.chkDMODataEnabled.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.chkDMODataEnabled.AutoSize = true;
        this.chkDMODataEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkDMODataEnabled.Location = new System.Drawing.Point(125, 128);
        this.chkDMODataEnabled.Name = StringLookup.fix(778210322);
        this.chkDMODataEnabled.Size = new System.Drawing.Size(132, 16);
        this.chkDMODataEnabled.TabIndex = 109;
        this.chkDMODataEnabled.Text = StringLookup.fix(778201988);
        this.chkDMODataEnabled.UseVisualStyleBackColor = true;
        // 
        // CallSettingsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.tlmainpanel);
        this.Name = StringLookup.fix(778210307);
        this.Size = new System.Drawing.Size(572, 709);
        this.Load += new System.EventHandler(this.CallSettingsPanel_Load);
        this.Validated += new System.EventHandler(this.CallSettingsPanel_Validated);
        ((System.ComponentModel.ISupportInitialize)(this.ucEmergencyCallTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucDispatchingStationID)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucSingleSendTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucHoldTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucLineCallTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucWirelessCallTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucGroupDTransTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ucCallerID)).EndInit();
        this.tlmainpanel.ResumeLayout(false);
        this.tlmainpanel.PerformLayout();
        this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lbEncryptSetup;
    private System.Windows.Forms.TableLayoutPanel tlmainpanel;
    private System.Windows.Forms.Label lbGeneralSetup;
    private System.Windows.Forms.Label lbCallerID;
    private System.Windows.Forms.Label lbPriority;
    private System.Windows.Forms.Label lbGroupDTransTime;
    private System.Windows.Forms.Label lbDispatchingStationID;
    private System.Windows.Forms.Label lbPowerLev;
    /// <summary>
    /// Its Minimum, Maximum and Value change with the call mode through SetCallerIDMaximumMinimum.
    /// </summary>
    private BFDX.Windows.Forms.ExNumericUpDown ucCallerID;
    private System.Windows.Forms.ComboBox ucPowerLev;
    private System.Windows.Forms.ComboBox ucPriority;
    private BFDX.Windows.Forms.ExNumericUpDown ucGroupDTransTime;
    private System.Windows.Forms.Label lbWirelessCallTime;
    private BFDX.Windows.Forms.ExNumericUpDown ucWirelessCallTime;
    private System.Windows.Forms.Label lbLineCallTime;
    private System.Windows.Forms.Label lbHoldTime;
    private System.Windows.Forms.Label lbTimingMethod;
    private System.Windows.Forms.ComboBox ucTimingMethod;
    private BFDX.Windows.Forms.ExNumericUpDown ucLineCallTime;
    private BFDX.Windows.Forms.ExNumericUpDown ucHoldTime;
    private System.Windows.Forms.Label lbSingleSendTime;
    private BFDX.Windows.Forms.ExNumericUpDown ucSingleSendTime;
    private System.Windows.Forms.Label lbCallMode;
    /// <summary>
    /// Its item values decide the enable states of the group queue combo and the DMO data checkbox.
    /// </summary>
    private System.Windows.Forms.ComboBox ucCallMode;
    private System.Windows.Forms.ComboBox ucGroupQueue;
    private System.Windows.Forms.Label lbGroupQueue;
    private System.Windows.Forms.CheckBox chkRefuseStranger;
    /// <summary>
    /// Edits between the spinner bounds 328100 and 806109. LookID_ValueChanged and
    /// ucDispatching_Blur restrict it to the valid ID set.
    /// </summary>
    private BFDX.Windows.Forms.ExNumericUpDown ucDispatchingStationID;
    private System.Windows.Forms.Label lbEmergencyCallTime;
    private BFDX.Windows.Forms.ExNumericUpDown ucEmergencyCallTime;
    private System.Windows.Forms.CheckBox cbVoiceDMO;
    private System.Windows.Forms.CheckBox cbAES;
    private System.Windows.Forms.Label lbEncryptType;
    private System.Windows.Forms.Label lbEncryptKeyID;
    private System.Windows.Forms.ComboBox ucEncryptType;
    private System.Windows.Forms.ComboBox ucEncryptKeyID;
    private System.Windows.Forms.CheckBox cbbRandomkey;
    private System.Windows.Forms.CheckBox cbbTestkey;
    /// <summary>
    /// Unchecked and disabled in every call mode except the one whose value enables it in
    /// ucCallModeEnabledSetting.
    /// </summary>
    private System.Windows.Forms.CheckBox chkDMODataEnabled;
}

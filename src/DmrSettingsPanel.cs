/*
 * Edits a radio's DMR basic settings in a WinForms panel. The Load handler fills localized texts
 * and combo lists, then copies the stored DMR record from the parent MainForm2's device into the
 * controls, hiding controls the radio model does not support. When the panel loses focus after
 * validation, SaveSettings builds a new record from the controls and writes it back to the device.
 * Changing the call mode or group queue asks for confirmation: OK saves at once and resets contact
 * links, while cancel restores the previous choice. The isLoading and isReverting flags are shared
 * by both combo handlers so that selection changes made by code skip the prompt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BFDX.Windows.Forms;
using DM037_V2.Model;


/// <summary>
/// Must be hosted in a MainForm2 by the time it loads, since LoadSettings, SaveSettings and both
/// combo handlers cast ParentForm to that type.
/// </summary>
public sealed class DmrSettingsPanel : UserControl
{

    /// <summary>
    /// Device data store taken from the parent form in LoadSettings; it is null until then, which
    /// the combo handlers check before reading the model's DialMode flag.
    /// </summary>
    private RadioDataStore radioData;

    private Form ownerForm;

    /// <summary>
    /// Last confirmed selections, restored when the user cancels a change; they hold combo indices,
    /// which equal the byte keys because each list is built with keys 0, 1, 2 in that order.
    /// </summary>
    private byte lastGroupQueue;
    private byte lastCallMode;

    /// <summary>
    /// True while controls are filled by code, so the SelectedIndexChanged handlers return before
    /// prompting or saving.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Set just before a cancelled selection is put back; the SelectedIndexChanged that this raises
    /// sees it, clears it and returns, so the revert does not prompt a second time.
    /// </summary>
    private bool isReverting;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private BFDX.Windows.Forms.ExNumericUpDown groupCallHangTimeNumeric;
    private System.Windows.Forms.Label radioIdLabel;
    private System.Windows.Forms.Label repeaterIdLabel;
    private System.Windows.Forms.Label groupCallHangTimeLabel;
    private System.Windows.Forms.Label privateCallHangTimeLabel;
    private System.Windows.Forms.CheckBox refuseStrangerCallCheckBox;
    private System.Windows.Forms.CheckBox talkAroundModeCheckBox;
    private BFDX.Windows.Forms.ExNumericUpDown radioIdNumeric;
    private BFDX.Windows.Forms.ExNumericUpDown repeaterIdNumeric;
    private BFDX.Windows.Forms.ExNumericUpDown txPreambleDurationNumeric;
    private System.Windows.Forms.Label txPreambleDurationLabel;
    private System.Windows.Forms.Label titleLabel;
    private BFDX.Windows.Forms.ExNumericUpDown privateCallHangTimeNumeric;
    private System.Windows.Forms.Label remoteMonitorDurationLabel;
    private BFDX.Windows.Forms.ExNumericUpDown remoteMonitorDurationNumeric;
    private System.Windows.Forms.CheckBox allCallPriorCheckBox;
    private System.Windows.Forms.CheckBox remoteKillPriorCheckBox;
    private System.Windows.Forms.CheckBox smsPriorCheckBox;
    private System.Windows.Forms.Label callPriorLevelLabel;
    private BFDX.Windows.Forms.ExNumericUpDown callPriorLevelNumeric;
    private System.Windows.Forms.Label decodeHeaderLabel;
    private System.Windows.Forms.CheckBox remoteControlDecodeCheckBox;
    private System.Windows.Forms.CheckBox remoteMonitorDecodeCheckBox;
    private System.Windows.Forms.CheckBox emergencyRemoteMonitorDecodeCheckBox;
    private System.Windows.Forms.CheckBox callAlertDecodeCheckBox;
    private System.Windows.Forms.CheckBox deviceCheckDecodeCheckBox;
    private System.Windows.Forms.Label authenticationHeaderLabel;
    private System.Windows.Forms.CheckBox remoteControlAuthenticationCheckBox;
    private System.Windows.Forms.CheckBox remoteMonitorAuthenticationCheckBox;
    private System.Windows.Forms.Label authenticationKeyLabel;
    private BFDX.Windows.Forms.PasswordBox authenticationKeyPasswordBox;
    private System.Windows.Forms.Label callModeLabel;
    private System.Windows.Forms.ComboBox callModeComboBox;
    private System.Windows.Forms.CheckBox callMatchCheckBox;
    private System.Windows.Forms.Label groupQueueLabel;
    private System.Windows.Forms.ComboBox groupQueueComboBox;

    /// <summary>
    /// Supplies the ASCII conversion of the authentication key in both directions; localized texts
    /// come from the static LocalizedStrings table, keyed by number strings.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();
    /// <summary>
    /// Used after a confirmed call mode or group queue change to reset contact links, and to adjust
    /// the radio ID in call modes 1 and 2.
    /// </summary>
    private ContactManager contactManager = new ContactManager();

    /// <summary>
    /// Only builds the controls; data is read later in the Load handler, once the panel sits in its
    /// parent form.
    /// </summary>
    public DmrSettingsPanel(Form form)
        : base()
    {
        this.ownerForm = form;
        this.InitializeComponent();
    }
    #region  事件
    private void DmrSettingsPanel_Load(object sender, EventArgs e)
    {

        // Raised before ApplyLocalizedText because binding the combo lists there can raise
        // SelectedIndexChanged, which must not prompt while the panel is still loading.
        this.isLoading = true;
        this.ApplyLocalizedText();
        this.LoadSettings();
        this.isLoading = false;
    }
    /// <summary>
    /// Shows or hides model-dependent controls from the model's DMRSetting flags and sets the title
    /// prefix, 'C-MAC' for PDT models and 'ID' otherwise, followed by the same localized text as
    /// the radio ID label.
    /// </summary>
    private void ApplyModelFunction(DM037_V2.Model.ModelFunctionX modelFunction, bool isPDT)
    {
        bool current_prior_level_visible_Flag = false;
        this.callPriorLevelLabel.Visible = this.callPriorLevelNumeric.Visible = current_prior_level_visible_Flag = modelFunction.DMRSetting.CallPrior;
        this.callPriorLevelLabel.Visible = current_prior_level_visible_Flag;
        this.smsPriorCheckBox.Visible = modelFunction.DMRSetting.SMSPrior;
        this.remoteKillPriorCheckBox.Visible = modelFunction.DMRSetting.DisablePrior;
        this.allCallPriorCheckBox.Visible = modelFunction.DMRSetting.AllCallPrior;
        string radioIdPattern = "ID";
        if (isPDT)
        {
            radioIdPattern = "C-MAC";
        }
        else
        {
            radioIdPattern = "ID";
        }
        this.titleLabel.Text = radioIdPattern + ModelCatalog.LocalizedStrings[171.ToString()];
        // The call mode, call match and group queue controls all follow the DialMode flag; when it
        // is off, both combo handlers also return at once.
        this.callModeLabel.Visible = this.callModeComboBox.Visible = this.groupQueueLabel.Visible = this.groupQueueComboBox.Visible = this.callMatchCheckBox.Visible = modelFunction.DMRSetting.DialMode;
    }
    /// <summary>
    /// Sets every label text from the localized table and binds the two combo boxes to byte-keyed
    /// lists, with Key as the stored value and Value as the shown text.
    /// </summary>
    private void ApplyLocalizedText()
    {
        this.authenticationHeaderLabel.Text = ModelCatalog.LocalizedStrings[170.ToString()];
        this.radioIdLabel.Text = ModelCatalog.LocalizedStrings[171.ToString()];//radioid
        this.repeaterIdLabel.Text = ModelCatalog.LocalizedStrings[152.ToString()];//中继ID
        this.txPreambleDurationLabel.Text = ModelCatalog.LocalizedStrings[153.ToString()];//前同步时长
        this.groupCallHangTimeLabel.Text = ModelCatalog.LocalizedStrings[154.ToString()];
        this.privateCallHangTimeLabel.Text = ModelCatalog.LocalizedStrings[155.ToString()];
        this.refuseStrangerCallCheckBox.Text = ModelCatalog.LocalizedStrings[156.ToString()];//陌生人拒绝
        this.talkAroundModeCheckBox.Text = ModelCatalog.LocalizedStrings[157.ToString()];
        this.remoteMonitorDurationLabel.Text = ModelCatalog.LocalizedStrings[158.ToString()];//监听时长
        this.smsPriorCheckBox.Text = ModelCatalog.LocalizedStrings[159.ToString()];//短信优先
        this.remoteKillPriorCheckBox.Text = ModelCatalog.LocalizedStrings[160.ToString()];//遥晕优先
        this.allCallPriorCheckBox.Text = ModelCatalog.LocalizedStrings[161.ToString()];//全呼优先
        this.callPriorLevelNumeric.MinimumText = ModelCatalog.LocalizedStrings[163.ToString()];
        this.callPriorLevelLabel.Text = ModelCatalog.LocalizedStrings[162.ToString()];//呼叫优先
        this.decodeHeaderLabel.Text = ModelCatalog.LocalizedStrings[164.ToString()];
        this.remoteControlDecodeCheckBox.Text = ModelCatalog.LocalizedStrings[165.ToString()];//遥控解码开关
        this.remoteMonitorDecodeCheckBox.Text = ModelCatalog.LocalizedStrings[166.ToString()];//监听解码开关
        this.emergencyRemoteMonitorDecodeCheckBox.Text = ModelCatalog.LocalizedStrings[167.ToString()];//应急监听解码开关
        this.callAlertDecodeCheckBox.Text = ModelCatalog.LocalizedStrings[168.ToString()];//呼叫提示解码开关
        this.deviceCheckDecodeCheckBox.Text = ModelCatalog.LocalizedStrings[169.ToString()];//信道自检解码开关
        this.remoteControlAuthenticationCheckBox.Text = ModelCatalog.LocalizedStrings[172.ToString()];//遥控认证
        this.remoteMonitorAuthenticationCheckBox.Text = ModelCatalog.LocalizedStrings[173.ToString()];//监听认证
        this.authenticationKeyLabel.Text = ModelCatalog.LocalizedStrings[174.ToString()];//秘钥
        this.callModeLabel.Text = ModelCatalog.LocalizedStrings[175.ToString()];//呼叫模式
        this.groupQueueLabel.Text = ModelCatalog.LocalizedStrings[176.ToString()];//组呼排队
        this.callMatchCheckBox.Text = ModelCatalog.LocalizedStrings[179.ToString()];//DMR呼叫匹配开关

        // Keys 0, 1 and 2 are the stored call mode values; SetRadioIdRange,
        // RadioIdNumeric_Validated and both enablement methods branch on 1 and 2.
        System.Collections.Generic.List<KeyValuePair<byte, string>> callModelList = new List<KeyValuePair<byte, string>>();
        callModelList.Add(new KeyValuePair<byte, string>(0, ModelCatalog.LocalizedStrings[(167 + 6).ToString()]));//仅无线电
        callModelList.Add(new KeyValuePair<byte, string>(1, "DMR/RSI"));//DMR+RSI
        callModelList.Add(new KeyValuePair<byte, string>(2, "RSI"));//RSI
        this.callModeComboBox.DataSource = callModelList;
        this.callModeComboBox.ValueMember = "Key";
        this.callModeComboBox.DisplayMember = "Value";

        // Keys 0 to 2 are the stored group queue values; the selection handler prompts only for
        // the first two.
        System.Collections.Generic.List<KeyValuePair<byte, string>> callQueueList = new List<KeyValuePair<byte, string>>();
        callQueueList.Add(new KeyValuePair<byte, string>(0, ModelCatalog.LocalizedStrings[167.ToString()]));//自动
        callQueueList.Add(new KeyValuePair<byte, string>(1, ModelCatalog.LocalizedStrings[(167 + 1).ToString()]));//手动
        callQueueList.Add(new KeyValuePair<byte, string>(2, ModelCatalog.LocalizedStrings[(167 + 2).ToString()]));//强插

        this.groupQueueComboBox.DataSource = callQueueList;
        this.groupQueueComboBox.ValueMember = "Key";
        this.groupQueueComboBox.DisplayMember = "Value";

    }
    /// <summary>
    /// Copies each field of the stored DMR record into its control. It sets isLoading itself, so
    /// the SelectedValue assignments below only refresh enablement and never prompt or save.
    /// </summary>
    private void LoadSettings()
    {
        this.isLoading = true;
        this.radioData = (this.ParentForm as MainForm2).Device;
        DM037_V2.Model.ModelFunctionX modelFunction = radioData.GetRadioModel().ModelFunction;
        // Visibility is applied first, from the same model object that the combo handlers later
        // consult for DialMode.
        this.ApplyModelFunction(modelFunction, this.radioData.GetRadioModel().IsPDT);
        this.repeaterIdNumeric.Value = this.radioData.GetDmrBasic().ulRepeatorId;
        this.txPreambleDurationNumeric.Value = this.radioData.GetDmrBasic().usTxPreambleDuration;
        this.groupCallHangTimeNumeric.Value = this.radioData.GetDmrBasic().usTAGroupCallHangTime;
        this.privateCallHangTimeNumeric.Value = this.radioData.GetDmrBasic().usTAPrivateCallHangTime;
        this.remoteMonitorDurationNumeric.Value = this.radioData.GetDmrBasic().ucRemoteMonitorDuration;
        this.refuseStrangerCallCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart1.ubRefuseStraneCall;
        this.talkAroundModeCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart1.ubTalkAroundMode;
        this.smsPriorCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart1.ubSmsPrior;
        this.remoteKillPriorCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart1.ubRemoteKillPrior;
        this.allCallPriorCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart1.ubAllCallPrior;
        this.callPriorLevelNumeric.Value = this.radioData.GetDmrBasic().ucCallPriorLevel;

        this.remoteControlDecodeCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart2.ubRemoteCtlDecode;
        this.remoteMonitorDecodeCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart2.ubRemoteMonitorDecode;
        this.emergencyRemoteMonitorDecodeCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart2.ubEmgRemoteMonitorDecode;
        this.callAlertDecodeCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart2.ubCallAlertDecode;
        this.deviceCheckDecodeCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart2.ubDeviceCheckDecode;

        this.remoteControlAuthenticationCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart2.ubRemoteCtlAuthentication;
        this.remoteMonitorAuthenticationCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart2.ubRemoteMonitorAuthentication;
        this.authenticationKeyPasswordBox.Text = this.modelCatalog.DecodeAsciiString(this.radioData.GetDmrBasic().ucAuthenticationKey);

        // When the stored value matches no key, SelectedValue stays null and the first item is
        // chosen instead, with lastCallMode set to 0 to match.
        this.callModeComboBox.SelectedValue = this.radioData.GetDmrBasic().ucCallMode;
        //记住选择项
        this.lastCallMode = this.radioData.GetDmrBasic().ucCallMode;
        if (this.callModeComboBox.SelectedValue == null)
        {
            if (this.callModeComboBox.Items.Count > 0)
            {
                this.callModeComboBox.SelectedIndex = 0;
                this.lastCallMode = 0;
            }
        }
        // The radio ID range is set for the loaded mode before the stored ID is assigned at the
        // end, so that ID is assigned against this mode's bounds and not the designer's.
        this.SetRadioIdRange(this.lastCallMode, false);

        // Enables group queue and call match for the loaded mode; in mode 2 this also reloads the
        // call match box from the record.
        this.UpdateCallModeDependents();
        this.groupQueueComboBox.SelectedValue = this.radioData.GetDmrBasic().ucGroupQueue;
        if (this.groupQueueComboBox.SelectedValue == null)
        {
            if (groupQueueComboBox.Items.Count>0)
            {
                this.groupQueueComboBox.SelectedIndex = 0;
            }
        }
        // Remembered as the call mode is, so that a cancelled change of the queue reverts to it.
        this.lastGroupQueue = (byte)this.groupQueueComboBox.SelectedIndex;
        this.radioIdNumeric.Value = this.radioData.GetDmrBasic().ulRadioId;
        this.isLoading = false;
    }

    /// <summary>
    /// Sets the radio ID bounds for a call mode: 1 gives 32820200 to 80689999, 2 gives 1 to
    /// 14009999, any other value 1 to 16776415. Mode 1 sets Minimum first and the others set
    /// Maximum first, so each range moves its leading bound before the trailing one. With isAdjust
    /// the value is reset to the new minimum, e.g. 32820200 after switching to mode 1.
    /// </summary>
    private void SetRadioIdRange(byte mode, bool isAdjust)
    {
        if (mode == 1)
        {
            radioIdNumeric.Minimum = 32820200;
            radioIdNumeric.Maximum = 80689999;
        }
        else if (mode == 2)
        {
            radioIdNumeric.Maximum = 14009999;
            radioIdNumeric.Minimum = 1;
        }
        else
        {
            radioIdNumeric.Maximum = 16776415;
            radioIdNumeric.Minimum = 1;
        }
        if (isAdjust)
        {
            radioIdNumeric.Value = radioIdNumeric.Minimum;
        }
    }
    /// <summary>
    /// Group queue is enabled only in mode 1 and call match only in mode 2, where its check state
    /// is reloaded from the stored record. The combo handler runs this after
    /// UpdateCallModeControls, so its enablement is the one that stays.
    /// </summary>
    private void UpdateCallModeDependents()
    {
        if (this.callModeComboBox.SelectedValue != null&&(byte)this.callModeComboBox.SelectedValue==1)
        {
            this.groupQueueComboBox.Enabled = true;
        }
        else
        {
            this.groupQueueComboBox.Enabled = false;
        }
        if ((byte)this.callModeComboBox.SelectedValue == 2)
        {

            this.callMatchCheckBox.Enabled = true;
            this.callMatchCheckBox.Checked = this.radioData.GetDmrBasic().DMR_BASICPart3.ubDMRCallMatch;
        }
        else
        {
            this.callMatchCheckBox.Enabled = false;
        }
    }
    /// <summary>
    /// Builds a new DBT_DMR_BASIC from the controls and hands it to the device in one SetDmrBasic
    /// call, rather than editing the stored record in place.
    /// </summary>
    private void SaveSettings()
    {
        DM037_V2.Model.DBT_DMR_BASIC info = new DM037_V2.Model.DBT_DMR_BASIC();
        info.ulRadioId = (UInt32)this.radioIdNumeric.Value;
        info.ulRepeatorId = (UInt32)this.repeaterIdNumeric.Value;
        info.usTxPreambleDuration = (UInt16)this.txPreambleDurationNumeric.Value;
        info.usTAGroupCallHangTime = (UInt16)this.groupCallHangTimeNumeric.Value;
        info.usTAPrivateCallHangTime = (UInt16)this.privateCallHangTimeNumeric.Value;
        info.ucRemoteMonitorDuration = (byte)this.remoteMonitorDurationNumeric.Value;
        info.DMR_BASICPart1.ubRefuseStraneCall = this.refuseStrangerCallCheckBox.Checked;
        info.DMR_BASICPart1.ubTalkAroundMode = this.talkAroundModeCheckBox.Checked;
        info.DMR_BASICPart1.ubSmsPrior = this.smsPriorCheckBox.Checked;
        info.DMR_BASICPart1.ubRemoteKillPrior = this.remoteKillPriorCheckBox.Checked;
        info.DMR_BASICPart1.ubAllCallPrior = this.allCallPriorCheckBox.Checked;
        info.ucCallPriorLevel = (byte)this.callPriorLevelNumeric.Value;
        // Combo values are copied only when SelectedValue is a byte, so with no selection these
        // fields keep the new record's defaults.
        if (this.callModeComboBox.SelectedValue is byte)
        {
            info.ucCallMode = (byte)this.callModeComboBox.SelectedValue;
        }
        if (this.groupQueueComboBox.SelectedValue is byte)
        {
            info.ucGroupQueue = (byte)this.groupQueueComboBox.SelectedValue;
        }
        info.DMR_BASICPart3.ubDMRCallMatch = this.callMatchCheckBox.Checked;   
        info.DMR_BASICPart2.ubRemoteCtlDecode = this.remoteControlDecodeCheckBox.Checked;
        info.DMR_BASICPart2.ubRemoteMonitorDecode = this.remoteMonitorDecodeCheckBox.Checked;
        info.DMR_BASICPart2.ubEmgRemoteMonitorDecode = this.emergencyRemoteMonitorDecodeCheckBox.Checked;
        info.DMR_BASICPart2.ubCallAlertDecode = this.callAlertDecodeCheckBox.Checked;
        info.DMR_BASICPart2.ubDeviceCheckDecode = this.deviceCheckDecodeCheckBox.Checked;
        info.DMR_BASICPart2.ubRemoteCtlAuthentication = this.remoteControlAuthenticationCheckBox.Checked;
        info.DMR_BASICPart2.ubRemoteMonitorAuthentication = this.remoteMonitorAuthenticationCheckBox.Checked;    
        // The trimmed key text is encoded into a 16-byte field by EncodeAsciiBytes, the
        // counterpart of DecodeAsciiString in LoadSettings.
        info.ucAuthenticationKey = this.modelCatalog.EncodeAsciiBytes(this.authenticationKeyPasswordBox.Text.Trim(), 16);
        (this.ParentForm as MainForm2).Device.SetDmrBasic(info);
    }
    /// <summary>
    /// Saves whenever focus leaves the panel after validation, so edits reach the device without a
    /// separate save action.
    /// </summary>
    private void DmrSettingsPanel_Validated(object sender, EventArgs e)
    {
        this.SaveSettings();
    }
    private void MainTableLayoutPanel_Click(object sender, EventArgs e)
    {
        this.mainTableLayoutPanel.Select();
    }
    /// <summary>
    /// Pads a key shorter than 16 characters with 'F' when focus leaves the box, e.g. '1A2B'
    /// becomes '1A2B' followed by twelve 'F's; PadRight never shortens, so longer text is left as
    /// it is.
    /// </summary>
    private void AuthenticationKey_Validating(object sender, CancelEventArgs e)
    {
        string sourceLengthText = this.authenticationKeyPasswordBox.Text.Trim();
        if (sourceLengthText.Length != 16)
        {
            this.authenticationKeyPasswordBox.Text = sourceLengthText.PadRight(16, 'F');
        }
    }
    /// <summary>
    /// Filters typed keys toward hex: backspace (char 8) and letters or digits pass the first
    /// check, then upper-case letters from 'G' up and lower-case letters from 'g' up are dropped.
    /// </summary>
    private void AuthenticationKey_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != (char)8)
        {
            e.Handled = true;
            return;
        }
        if (char.IsUpper(e.KeyChar))
        {
            if (e.KeyChar >= 'G')
            {
                e.Handled = true;
                return;
            }
        }
        else if (char.IsLower(e.KeyChar))
        {
            if (e.KeyChar >= 'g')
            {
                e.Handled = true;
                return;
            }
            else
            {
                // Lower-case 'a' to 'f' become upper case by subtracting 32, e.g. 'b' (98) becomes
                // 'B' (66).
                e.KeyChar = (char)(e.KeyChar - (char)32);
            }
        }
    }
    /// <summary>
    /// Remote monitor decoding forces emergency remote monitor decoding on and locks it; unticking
    /// the first only unlocks the second and leaves it ticked.
    /// </summary>
    private void RemoteMonitorDecodeCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.remoteMonitorDecodeCheckBox.Checked)
        {
            this.emergencyRemoteMonitorDecodeCheckBox.Checked = true;
            this.emergencyRemoteMonitorDecodeCheckBox.Enabled = false;
        }
        else
        {
            this.emergencyRemoteMonitorDecodeCheckBox.Enabled = true;
        }
    }
    /// <summary>
    /// Blocks every key but backspace once the text holds 10 or more characters, and blocks '-' at
    /// any length, so a minus sign cannot be typed.
    /// </summary>
    private void NumericUpDown_KeyPress(object sender, KeyPressEventArgs e)
    {
        BFDX.Windows.Forms.ExNumericUpDown myNumeric;

        myNumeric = sender as BFDX.Windows.Forms.ExNumericUpDown;
        if (myNumeric.Text.Length >= 10 || e.KeyChar == '-')
        {
            if (e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }
        }

        e.Handled = false;
    }
    /// <summary>
    /// Mode 0 disables the group queue and every other mode enables it; only mode 2 enables call
    /// match, and any other mode also clears it. With no selection, group queue is enabled and call
    /// match disabled.
    /// </summary>
    private void UpdateCallModeControls()
    {
        if (this.callModeComboBox.SelectedValue != null)
        {
            if (this.callModeComboBox.SelectedValue.ToString() == "0")
            {
                this.groupQueueComboBox.Enabled = false;
            }
            else
            {
                this.groupQueueComboBox.Enabled = true;
            }
            if (this.callModeComboBox.SelectedValue.ToString() == "2")
            {
                this.callMatchCheckBox.Enabled = true;
            }
            else
            {
                this.callMatchCheckBox.Checked = false;
                this.callMatchCheckBox.Enabled = false;
            }
        }
        else
        {
            this.groupQueueComboBox.Enabled = true;
            this.callMatchCheckBox.Enabled = false;
        }
    }
    /// <summary>
    /// 组呼模式点击事件
    /// </summary>
    private void CallModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Models without DialMode ignore call mode changes entirely, including the enablement
        // refresh.
        if (radioData != null && !radioData.GetRadioModel().ModelFunction.DMRSetting.DialMode)
        {
            return;
        }
        // Enablement is refreshed even while loading or reverting, before the early return below.
        this.UpdateCallModeControls();
        if (this.isLoading ||this.isReverting)
        {
            this.isReverting = false;
            return;
        }
        // On OK the new mode becomes lastCallMode, the record is saved at once, contact links are
        // reset with true, and the radio ID moves to the new mode's minimum. That save runs before
        // the ID reset, so it holds the ID as it was, and the reset value is written by the next
        // save.
        if (RadioProgrammer.AskOkCancel(this.ParentForm, ModelCatalog.LocalizedStrings[180.ToString()]) == DialogResult.OK)
        {   
            this.lastCallMode = (byte)this.callModeComboBox.SelectedIndex;
            this.SaveSettings();
            this.contactManager.ResetContactLinks(((MainForm2)this.ParentForm).Device, true);
            this.SetRadioIdRange(this.lastCallMode, true);
        }
        else
        {
            // Must be set before SelectedIndex changes, because that assignment re-enters this
            // handler.
            this.isReverting = true;
            this.callModeComboBox.SelectedIndex = this.lastCallMode;
        }
        // Runs on both branches, so after a revert the enablement matches the restored mode.
        this.UpdateCallModeDependents();
    }
    /// <summary>
    /// After editing, the radio ID is passed through ContactManager in modes 1 and 2 and the
    /// returned number replaces it; mode 0 leaves it unchanged.
    /// </summary>
    private void RadioIdNumeric_Validated(object sender, EventArgs e)
    {
        if ((byte)this.callModeComboBox.SelectedValue == 1)
        {
            this.radioIdNumeric.Value = this.contactManager.AdjustCallerId((int)this.radioIdNumeric.Value, true, 0);
        }
        else if ((byte)this.callModeComboBox.SelectedValue == 2)
        {
            this.radioIdNumeric.Value = this.contactManager.ExpandCallerNumber((int)this.radioIdNumeric.Value, true);
        }
    }
    /// <summary>
    /// 组呼队列点击
    /// </summary>
    private void GroupQueueComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Models without DialMode ignore group queue changes entirely.
        if (radioData != null && !radioData.GetRadioModel().ModelFunction.DMRSetting.DialMode)
        {
            return;
        }
        if (this.isLoading ||this.isReverting)
        {
            this.isReverting = false;
            return;
        }
        // Indices 0 and 1 need confirmation and, on OK, an immediate save and a contact link reset
        // with false; index 2 is taken without a prompt or save and reaches the device with the
        // next Validated save.
        if (this.groupQueueComboBox.SelectedIndex == 0 || this.groupQueueComboBox.SelectedIndex == 1)
        {
            if (RadioProgrammer.AskOkCancel(this.ParentForm, ModelCatalog.LocalizedStrings[181.ToString()]) == DialogResult.OK)
            {
                this.lastGroupQueue = (byte)this.groupQueueComboBox.SelectedIndex;
                this.SaveSettings();
                this.contactManager.ResetContactLinks(((MainForm2)this.ParentForm).Device, false);
            }
            else
            {
                this.isReverting = true;
                this.groupQueueComboBox.SelectedIndex = this.lastGroupQueue;
            }
        }
        else
        {
            this.lastGroupQueue = (byte)this.groupQueueComboBox.SelectedIndex;
        }
    }
    #endregion

    /// <summary>
    /// Disposes the component container when present, then lets the base class dispose the control
    /// and its children.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a four-column, 35-row table whose two outer 50% columns centre the labels in column 1
    /// and the editors in column 2. It also sets the designer ranges: hang times up to 7000 in
    /// steps of 500, preamble up to 8640 in steps of 60, monitor 10 to 120 in steps of 10, prior
    /// level up to 3, repeater ID 1 to 16777215, and radio ID 1 to 16776415 until SetRadioIdRange
    /// changes it. Finally it wires the key filters, Validating and Validated handlers, and the
    /// panel's Load and Validated events.
    /// </summary>
    private void InitializeComponent()
    {
        this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.groupCallHangTimeNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.radioIdLabel = new System.Windows.Forms.Label();
        this.repeaterIdLabel = new System.Windows.Forms.Label();
        this.groupCallHangTimeLabel = new System.Windows.Forms.Label();
        this.privateCallHangTimeLabel = new System.Windows.Forms.Label();
        this.refuseStrangerCallCheckBox = new System.Windows.Forms.CheckBox();
        this.talkAroundModeCheckBox = new System.Windows.Forms.CheckBox();
        this.txPreambleDurationNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.txPreambleDurationLabel = new System.Windows.Forms.Label();
        this.titleLabel = new System.Windows.Forms.Label();
        this.privateCallHangTimeNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.remoteMonitorDurationLabel = new System.Windows.Forms.Label();
        this.remoteMonitorDurationNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.allCallPriorCheckBox = new System.Windows.Forms.CheckBox();
        this.remoteKillPriorCheckBox = new System.Windows.Forms.CheckBox();
        this.smsPriorCheckBox = new System.Windows.Forms.CheckBox();
        this.callPriorLevelLabel = new System.Windows.Forms.Label();
        this.callPriorLevelNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.decodeHeaderLabel = new System.Windows.Forms.Label();
        this.remoteControlDecodeCheckBox = new System.Windows.Forms.CheckBox();
        this.remoteMonitorDecodeCheckBox = new System.Windows.Forms.CheckBox();
        this.emergencyRemoteMonitorDecodeCheckBox = new System.Windows.Forms.CheckBox();
        this.callAlertDecodeCheckBox = new System.Windows.Forms.CheckBox();
        this.deviceCheckDecodeCheckBox = new System.Windows.Forms.CheckBox();
        this.authenticationHeaderLabel = new System.Windows.Forms.Label();
        this.remoteControlAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
        this.remoteMonitorAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
        this.authenticationKeyLabel = new System.Windows.Forms.Label();
        this.authenticationKeyPasswordBox = new BFDX.Windows.Forms.PasswordBox();
        this.callModeLabel = new System.Windows.Forms.Label();
        this.callModeComboBox = new System.Windows.Forms.ComboBox();
        this.callMatchCheckBox = new System.Windows.Forms.CheckBox();
        this.groupQueueLabel = new System.Windows.Forms.Label();
        this.groupQueueComboBox = new System.Windows.Forms.ComboBox();
        this.repeaterIdNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.radioIdNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.mainTableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupCallHangTimeNumeric)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txPreambleDurationNumeric)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.privateCallHangTimeNumeric)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.remoteMonitorDurationNumeric)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.callPriorLevelNumeric)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repeaterIdNumeric)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radioIdNumeric)).BeginInit();
        this.SuspendLayout();
        // 
        // mainTableLayoutPanel
        // 
        this.mainTableLayoutPanel.AutoScroll = true;
        this.mainTableLayoutPanel.ColumnCount = 4;
        this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainTableLayoutPanel.Controls.Add(this.groupCallHangTimeNumeric, 2, 9);
        this.mainTableLayoutPanel.Controls.Add(this.radioIdLabel, 1, 2);
        this.mainTableLayoutPanel.Controls.Add(this.repeaterIdLabel, 1, 4);
        this.mainTableLayoutPanel.Controls.Add(this.groupCallHangTimeLabel, 1, 9);
        this.mainTableLayoutPanel.Controls.Add(this.privateCallHangTimeLabel, 1, 10);
        this.mainTableLayoutPanel.Controls.Add(this.refuseStrangerCallCheckBox, 1, 14);
        this.mainTableLayoutPanel.Controls.Add(this.talkAroundModeCheckBox, 1, 15);
        this.mainTableLayoutPanel.Controls.Add(this.txPreambleDurationNumeric, 2, 8);
        this.mainTableLayoutPanel.Controls.Add(this.txPreambleDurationLabel, 1, 8);
        this.mainTableLayoutPanel.Controls.Add(this.titleLabel, 0, 0);
        this.mainTableLayoutPanel.Controls.Add(this.privateCallHangTimeNumeric, 2, 10);
        this.mainTableLayoutPanel.Controls.Add(this.remoteMonitorDurationLabel, 1, 11);
        this.mainTableLayoutPanel.Controls.Add(this.remoteMonitorDurationNumeric, 2, 11);
        this.mainTableLayoutPanel.Controls.Add(this.allCallPriorCheckBox, 1, 19);
        this.mainTableLayoutPanel.Controls.Add(this.remoteKillPriorCheckBox, 1, 18);
        this.mainTableLayoutPanel.Controls.Add(this.smsPriorCheckBox, 1, 17);
        this.mainTableLayoutPanel.Controls.Add(this.callPriorLevelLabel, 1, 16);
        this.mainTableLayoutPanel.Controls.Add(this.callPriorLevelNumeric, 2, 16);
        this.mainTableLayoutPanel.Controls.Add(this.decodeHeaderLabel, 1, 21);
        this.mainTableLayoutPanel.Controls.Add(this.remoteControlDecodeCheckBox, 1, 22);
        this.mainTableLayoutPanel.Controls.Add(this.remoteMonitorDecodeCheckBox, 1, 23);
        this.mainTableLayoutPanel.Controls.Add(this.emergencyRemoteMonitorDecodeCheckBox, 1, 24);
        this.mainTableLayoutPanel.Controls.Add(this.callAlertDecodeCheckBox, 1, 25);
        this.mainTableLayoutPanel.Controls.Add(this.deviceCheckDecodeCheckBox, 1, 26);
        this.mainTableLayoutPanel.Controls.Add(this.authenticationHeaderLabel, 1, 28);
        this.mainTableLayoutPanel.Controls.Add(this.remoteControlAuthenticationCheckBox, 1, 29);
        this.mainTableLayoutPanel.Controls.Add(this.remoteMonitorAuthenticationCheckBox, 1, 30);
        this.mainTableLayoutPanel.Controls.Add(this.authenticationKeyLabel, 1, 31);
        this.mainTableLayoutPanel.Controls.Add(this.authenticationKeyPasswordBox, 2, 31);
        this.mainTableLayoutPanel.Controls.Add(this.callModeLabel, 1, 5);
        this.mainTableLayoutPanel.Controls.Add(this.callModeComboBox, 2, 5);
        this.mainTableLayoutPanel.Controls.Add(this.callMatchCheckBox, 1, 6);
        this.mainTableLayoutPanel.Controls.Add(this.groupQueueLabel, 1, 7);
        this.mainTableLayoutPanel.Controls.Add(this.groupQueueComboBox, 2, 7);
        this.mainTableLayoutPanel.Controls.Add(this.repeaterIdNumeric, 2, 4);
        this.mainTableLayoutPanel.Controls.Add(this.radioIdNumeric, 2, 2);
        this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
        this.mainTableLayoutPanel.RowCount = 35;
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.Size = new System.Drawing.Size(540, 769);
        this.mainTableLayoutPanel.TabIndex = 1;
        this.mainTableLayoutPanel.Click += new System.EventHandler(this.MainTableLayoutPanel_Click);
        // 
        // groupCallHangTimeNumeric
        // 
        this.groupCallHangTimeNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.groupCallHangTimeNumeric.Arithmetic = true;
        this.groupCallHangTimeNumeric.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.groupCallHangTimeNumeric.Location = new System.Drawing.Point(296, 202);
        this.groupCallHangTimeNumeric.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.groupCallHangTimeNumeric.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
        this.groupCallHangTimeNumeric.MaximumText = null;
        this.groupCallHangTimeNumeric.MinimumText = string.Empty;
        this.groupCallHangTimeNumeric.Name = "groupCallHangTimeNumeric";
        this.groupCallHangTimeNumeric.Size = new System.Drawing.Size(128, 21);
        this.groupCallHangTimeNumeric.TabIndex = 32;
        this.groupCallHangTimeNumeric.Value = new decimal(new int[] { 2000, 0, 0, 0 });
        this.groupCallHangTimeNumeric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_KeyPress);
        // 
        // radioIdLabel
        // 
        this.radioIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.radioIdLabel.AutoSize = true;
        this.radioIdLabel.Location = new System.Drawing.Point(235, 51);
        this.radioIdLabel.Name = "radioIdLabel";
        this.radioIdLabel.Size = new System.Drawing.Size(53, 12);
        this.radioIdLabel.TabIndex = 0;
        this.radioIdLabel.Text = "radioIdLabel";
        // 
        // repeaterIdLabel
        // 
        this.repeaterIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.repeaterIdLabel.AutoSize = true;
        this.repeaterIdLabel.Location = new System.Drawing.Point(211, 78);
        this.repeaterIdLabel.Name = "repeaterIdLabel";
        this.repeaterIdLabel.Size = new System.Drawing.Size(77, 12);
        this.repeaterIdLabel.TabIndex = 2;
        this.repeaterIdLabel.Text = "repeaterIdLabel";
        // 
        // groupCallHangTimeLabel
        // 
        this.groupCallHangTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.groupCallHangTimeLabel.AutoSize = true;
        this.groupCallHangTimeLabel.Location = new System.Drawing.Point(127, 206);
        this.groupCallHangTimeLabel.Name = "groupCallHangTimeLabel";
        this.groupCallHangTimeLabel.Size = new System.Drawing.Size(161, 12);
        this.groupCallHangTimeLabel.TabIndex = 6;
        this.groupCallHangTimeLabel.Text = "groupCallHangTimeLabel";
        // 
        // privateCallHangTimeLabel
        // 
        this.privateCallHangTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.privateCallHangTimeLabel.AutoSize = true;
        this.privateCallHangTimeLabel.Location = new System.Drawing.Point(139, 233);
        this.privateCallHangTimeLabel.Name = "privateCallHangTimeLabel";
        this.privateCallHangTimeLabel.Size = new System.Drawing.Size(149, 12);
        this.privateCallHangTimeLabel.TabIndex = 8;
        this.privateCallHangTimeLabel.Text = "privateCallHangTimeLabel";
        // 
        // refuseStrangerCallCheckBox
        // 
        this.refuseStrangerCallCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.refuseStrangerCallCheckBox.AutoSize = true;
        this.refuseStrangerCallCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.refuseStrangerCallCheckBox.Location = new System.Drawing.Point(192, 283);
        this.refuseStrangerCallCheckBox.Name = "refuseStrangerCallCheckBox";
        this.refuseStrangerCallCheckBox.Size = new System.Drawing.Size(96, 16);
        this.refuseStrangerCallCheckBox.TabIndex = 13;
        this.refuseStrangerCallCheckBox.Text = "refuseStrangerCallCheckBox";
        this.refuseStrangerCallCheckBox.UseVisualStyleBackColor = true;
        // 
        // talkAroundModeCheckBox
        // 
        this.talkAroundModeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.talkAroundModeCheckBox.AutoSize = true;
        this.talkAroundModeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.talkAroundModeCheckBox.Location = new System.Drawing.Point(216, 305);
        this.talkAroundModeCheckBox.Name = "talkAroundModeCheckBox";
        this.talkAroundModeCheckBox.Size = new System.Drawing.Size(72, 16);
        this.talkAroundModeCheckBox.TabIndex = 14;
        this.talkAroundModeCheckBox.Text = "talkAroundModeCheckBox";
        this.talkAroundModeCheckBox.UseVisualStyleBackColor = true;
        // 
        // txPreambleDurationNumeric
        // 
        this.txPreambleDurationNumeric.Arithmetic = true;
        this.txPreambleDurationNumeric.Increment = new decimal(new int[] { 60, 0, 0, 0 });
        this.txPreambleDurationNumeric.Location = new System.Drawing.Point(296, 175);
        this.txPreambleDurationNumeric.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.txPreambleDurationNumeric.Maximum = new decimal(new int[] { 8640, 0, 0, 0 });
        this.txPreambleDurationNumeric.MaximumText = null;
        this.txPreambleDurationNumeric.MinimumText = null;
        this.txPreambleDurationNumeric.Name = "txPreambleDurationNumeric";
        this.txPreambleDurationNumeric.Size = new System.Drawing.Size(128, 21);
        this.txPreambleDurationNumeric.TabIndex = 35;
        this.txPreambleDurationNumeric.Value = new decimal(new int[] { 960, 0, 0, 0 });
        this.txPreambleDurationNumeric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_KeyPress);
        // 
        // txPreambleDurationLabel
        // 
        this.txPreambleDurationLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.txPreambleDurationLabel.AutoSize = true;
        this.txPreambleDurationLabel.Location = new System.Drawing.Point(115, 179);
        this.txPreambleDurationLabel.Name = "txPreambleDurationLabel";
        this.txPreambleDurationLabel.Size = new System.Drawing.Size(173, 12);
        this.txPreambleDurationLabel.TabIndex = 4;
        this.txPreambleDurationLabel.Text = "txPreambleDurationLabel";
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
        this.mainTableLayoutPanel.SetColumnSpan(this.titleLabel, 4);
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.titleLabel.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 15.75F, System.Drawing.FontStyle.Bold);
        this.titleLabel.Location = new System.Drawing.Point(0, 0);
        this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(540, 25);
        this.titleLabel.TabIndex = 38;
        this.titleLabel.Text = "titleLabel";
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // privateCallHangTimeNumeric
        // 
        this.privateCallHangTimeNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.privateCallHangTimeNumeric.Arithmetic = true;
        this.privateCallHangTimeNumeric.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.privateCallHangTimeNumeric.Location = new System.Drawing.Point(296, 229);
        this.privateCallHangTimeNumeric.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.privateCallHangTimeNumeric.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
        this.privateCallHangTimeNumeric.MaximumText = null;
        this.privateCallHangTimeNumeric.MinimumText = string.Empty;
        this.privateCallHangTimeNumeric.Name = "privateCallHangTimeNumeric";
        this.privateCallHangTimeNumeric.Size = new System.Drawing.Size(128, 21);
        this.privateCallHangTimeNumeric.TabIndex = 39;
        this.privateCallHangTimeNumeric.Value = new decimal(new int[] { 2000, 0, 0, 0 });
        this.privateCallHangTimeNumeric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_KeyPress);
        // 
        // remoteMonitorDurationLabel
        // 
        this.remoteMonitorDurationLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.remoteMonitorDurationLabel.AutoSize = true;
        this.remoteMonitorDurationLabel.Location = new System.Drawing.Point(139, 260);
        this.remoteMonitorDurationLabel.Name = "remoteMonitorDurationLabel";
        this.remoteMonitorDurationLabel.Size = new System.Drawing.Size(149, 12);
        this.remoteMonitorDurationLabel.TabIndex = 40;
        this.remoteMonitorDurationLabel.Text = "remoteMonitorDurationLabel";
        // 
        // remoteMonitorDurationNumeric
        // 
        this.remoteMonitorDurationNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.remoteMonitorDurationNumeric.Arithmetic = true;
        this.remoteMonitorDurationNumeric.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        this.remoteMonitorDurationNumeric.Location = new System.Drawing.Point(296, 256);
        this.remoteMonitorDurationNumeric.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.remoteMonitorDurationNumeric.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
        this.remoteMonitorDurationNumeric.MaximumText = null;
        this.remoteMonitorDurationNumeric.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.remoteMonitorDurationNumeric.MinimumText = string.Empty;
        this.remoteMonitorDurationNumeric.Name = "remoteMonitorDurationNumeric";
        this.remoteMonitorDurationNumeric.Size = new System.Drawing.Size(128, 21);
        this.remoteMonitorDurationNumeric.TabIndex = 41;
        this.remoteMonitorDurationNumeric.Value = new decimal(new int[] { 10, 0, 0, 0 });
        this.remoteMonitorDurationNumeric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_KeyPress);
        // 
        // allCallPriorCheckBox
        // 
        this.allCallPriorCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.allCallPriorCheckBox.AutoSize = true;
        this.allCallPriorCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.allCallPriorCheckBox.Location = new System.Drawing.Point(192, 398);
        this.allCallPriorCheckBox.Name = "allCallPriorCheckBox";
        this.allCallPriorCheckBox.Size = new System.Drawing.Size(96, 16);
        this.allCallPriorCheckBox.TabIndex = 67;
        this.allCallPriorCheckBox.Text = "allCallPriorCheckBox";
        this.allCallPriorCheckBox.UseVisualStyleBackColor = true;
        this.allCallPriorCheckBox.Visible = false;
        // 
        // remoteKillPriorCheckBox
        // 
        this.remoteKillPriorCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.remoteKillPriorCheckBox.AutoSize = true;
        this.remoteKillPriorCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.remoteKillPriorCheckBox.Location = new System.Drawing.Point(192, 376);
        this.remoteKillPriorCheckBox.Name = "remoteKillPriorCheckBox";
        this.remoteKillPriorCheckBox.Size = new System.Drawing.Size(96, 16);
        this.remoteKillPriorCheckBox.TabIndex = 66;
        this.remoteKillPriorCheckBox.Text = "remoteKillPriorCheckBox";
        this.remoteKillPriorCheckBox.UseVisualStyleBackColor = true;
        this.remoteKillPriorCheckBox.Visible = false;
        // 
        // smsPriorCheckBox
        // 
        this.smsPriorCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.smsPriorCheckBox.AutoSize = true;
        this.smsPriorCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.smsPriorCheckBox.Location = new System.Drawing.Point(192, 354);
        this.smsPriorCheckBox.Name = "smsPriorCheckBox";
        this.smsPriorCheckBox.Size = new System.Drawing.Size(96, 16);
        this.smsPriorCheckBox.TabIndex = 65;
        this.smsPriorCheckBox.Text = "smsPriorCheckBox";
        this.smsPriorCheckBox.UseVisualStyleBackColor = true;
        this.smsPriorCheckBox.Visible = false;
        // 
        // callPriorLevelLabel
        // 
        this.callPriorLevelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.callPriorLevelLabel.AutoSize = true;
        this.callPriorLevelLabel.Location = new System.Drawing.Point(199, 331);
        this.callPriorLevelLabel.Name = "callPriorLevelLabel";
        this.callPriorLevelLabel.Size = new System.Drawing.Size(89, 12);
        this.callPriorLevelLabel.TabIndex = 68;
        this.callPriorLevelLabel.Text = "callPriorLevelLabel";
        this.callPriorLevelLabel.Visible = false;
        // 
        // callPriorLevelNumeric
        // 
        this.callPriorLevelNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.callPriorLevelNumeric.Arithmetic = true;
        this.callPriorLevelNumeric.Location = new System.Drawing.Point(296, 327);
        this.callPriorLevelNumeric.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.callPriorLevelNumeric.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
        this.callPriorLevelNumeric.MaximumText = null;
        this.callPriorLevelNumeric.MinimumText = string.Empty;
        this.callPriorLevelNumeric.Name = "callPriorLevelNumeric";
        this.callPriorLevelNumeric.Size = new System.Drawing.Size(128, 21);
        this.callPriorLevelNumeric.TabIndex = 69;
        this.callPriorLevelNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.callPriorLevelNumeric.Visible = false;
        this.callPriorLevelNumeric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_KeyPress);
        // 
        // decodeHeaderLabel
        // 
        this.decodeHeaderLabel.AutoSize = true;
        this.decodeHeaderLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
        this.mainTableLayoutPanel.SetColumnSpan(this.decodeHeaderLabel, 2);
        this.decodeHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.decodeHeaderLabel.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
        this.decodeHeaderLabel.Location = new System.Drawing.Point(115, 437);
        this.decodeHeaderLabel.Name = "decodeHeaderLabel";
        this.decodeHeaderLabel.Size = new System.Drawing.Size(309, 20);
        this.decodeHeaderLabel.TabIndex = 70;
        this.decodeHeaderLabel.Text = "decodeHeaderLabel";
        this.decodeHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // remoteControlDecodeCheckBox
        // 
        this.remoteControlDecodeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.remoteControlDecodeCheckBox.AutoSize = true;
        this.remoteControlDecodeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.remoteControlDecodeCheckBox.Location = new System.Drawing.Point(186, 460);
        this.remoteControlDecodeCheckBox.Name = "remoteControlDecodeCheckBox";
        this.remoteControlDecodeCheckBox.Size = new System.Drawing.Size(102, 16);
        this.remoteControlDecodeCheckBox.TabIndex = 71;
        this.remoteControlDecodeCheckBox.Text = "remoteControlDecodeCheckBox";
        this.remoteControlDecodeCheckBox.UseVisualStyleBackColor = true;
        // 
        // remoteMonitorDecodeCheckBox
        // 
        this.remoteMonitorDecodeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.remoteMonitorDecodeCheckBox.AutoSize = true;
        this.remoteMonitorDecodeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.remoteMonitorDecodeCheckBox.Location = new System.Drawing.Point(192, 482);
        this.remoteMonitorDecodeCheckBox.Name = "remoteMonitorDecodeCheckBox";
        this.remoteMonitorDecodeCheckBox.Size = new System.Drawing.Size(96, 16);
        this.remoteMonitorDecodeCheckBox.TabIndex = 72;
        this.remoteMonitorDecodeCheckBox.Text = "remoteMonitorDecodeCheckBox";
        this.remoteMonitorDecodeCheckBox.UseVisualStyleBackColor = true;
        this.remoteMonitorDecodeCheckBox.CheckedChanged += new System.EventHandler(this.RemoteMonitorDecodeCheckBox_CheckedChanged);
        // 
        // emergencyRemoteMonitorDecodeCheckBox
        // 
        this.emergencyRemoteMonitorDecodeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.emergencyRemoteMonitorDecodeCheckBox.AutoSize = true;
        this.emergencyRemoteMonitorDecodeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.emergencyRemoteMonitorDecodeCheckBox.Location = new System.Drawing.Point(132, 504);
        this.emergencyRemoteMonitorDecodeCheckBox.Name = "emergencyRemoteMonitorDecodeCheckBox";
        this.emergencyRemoteMonitorDecodeCheckBox.Size = new System.Drawing.Size(156, 16);
        this.emergencyRemoteMonitorDecodeCheckBox.TabIndex = 73;
        this.emergencyRemoteMonitorDecodeCheckBox.Text = "emergencyRemoteMonitorDecodeCheckBox";
        this.emergencyRemoteMonitorDecodeCheckBox.UseVisualStyleBackColor = true;
        // 
        // callAlertDecodeCheckBox
        // 
        this.callAlertDecodeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.callAlertDecodeCheckBox.AutoSize = true;
        this.callAlertDecodeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.callAlertDecodeCheckBox.Location = new System.Drawing.Point(192, 526);
        this.callAlertDecodeCheckBox.Name = "callAlertDecodeCheckBox";
        this.callAlertDecodeCheckBox.Size = new System.Drawing.Size(96, 16);
        this.callAlertDecodeCheckBox.TabIndex = 74;
        this.callAlertDecodeCheckBox.Text = "callAlertDecodeCheckBox";
        this.callAlertDecodeCheckBox.UseVisualStyleBackColor = true;
        // 
        // deviceCheckDecodeCheckBox
        // 
        this.deviceCheckDecodeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.deviceCheckDecodeCheckBox.AutoSize = true;
        this.deviceCheckDecodeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.deviceCheckDecodeCheckBox.Location = new System.Drawing.Point(180, 548);
        this.deviceCheckDecodeCheckBox.Name = "deviceCheckDecodeCheckBox";
        this.deviceCheckDecodeCheckBox.Size = new System.Drawing.Size(108, 16);
        this.deviceCheckDecodeCheckBox.TabIndex = 75;
        this.deviceCheckDecodeCheckBox.Text = "deviceCheckDecodeCheckBox";
        this.deviceCheckDecodeCheckBox.UseVisualStyleBackColor = true;
        // 
        // authenticationHeaderLabel
        // 
        this.authenticationHeaderLabel.AutoSize = true;
        this.authenticationHeaderLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
        this.mainTableLayoutPanel.SetColumnSpan(this.authenticationHeaderLabel, 2);
        this.authenticationHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.authenticationHeaderLabel.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
        this.authenticationHeaderLabel.Location = new System.Drawing.Point(115, 587);
        this.authenticationHeaderLabel.Name = "authenticationHeaderLabel";
        this.authenticationHeaderLabel.Size = new System.Drawing.Size(309, 20);
        this.authenticationHeaderLabel.TabIndex = 76;
        this.authenticationHeaderLabel.Text = "authenticationHeaderLabel";
        this.authenticationHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // remoteControlAuthenticationCheckBox
        // 
        this.remoteControlAuthenticationCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.remoteControlAuthenticationCheckBox.AutoSize = true;
        this.remoteControlAuthenticationCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.remoteControlAuthenticationCheckBox.Location = new System.Drawing.Point(186, 610);
        this.remoteControlAuthenticationCheckBox.Name = "remoteControlAuthenticationCheckBox";
        this.remoteControlAuthenticationCheckBox.Size = new System.Drawing.Size(102, 16);
        this.remoteControlAuthenticationCheckBox.TabIndex = 77;
        this.remoteControlAuthenticationCheckBox.Text = "remoteControlAuthenticationCheckBox";
        this.remoteControlAuthenticationCheckBox.UseVisualStyleBackColor = true;
        // 
        // remoteMonitorAuthenticationCheckBox
        // 
        this.remoteMonitorAuthenticationCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.remoteMonitorAuthenticationCheckBox.AutoSize = true;
        this.remoteMonitorAuthenticationCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.remoteMonitorAuthenticationCheckBox.Location = new System.Drawing.Point(192, 632);
        this.remoteMonitorAuthenticationCheckBox.Name = "remoteMonitorAuthenticationCheckBox";
        this.remoteMonitorAuthenticationCheckBox.Size = new System.Drawing.Size(96, 16);
        this.remoteMonitorAuthenticationCheckBox.TabIndex = 78;
        this.remoteMonitorAuthenticationCheckBox.Text = "remoteMonitorAuthenticationCheckBox";
        this.remoteMonitorAuthenticationCheckBox.UseVisualStyleBackColor = true;
        // 
        // authenticationKeyLabel
        // 
        this.authenticationKeyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
        this.authenticationKeyLabel.AutoSize = true;
        this.authenticationKeyLabel.Location = new System.Drawing.Point(199, 651);
        this.authenticationKeyLabel.Name = "authenticationKeyLabel";
        this.mainTableLayoutPanel.SetRowSpan(this.authenticationKeyLabel, 2);
        this.authenticationKeyLabel.Size = new System.Drawing.Size(89, 47);
        this.authenticationKeyLabel.TabIndex = 79;
        this.authenticationKeyLabel.Text = "authenticationKeyLabel";
        this.authenticationKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // authenticationKeyPasswordBox
        // 
        this.authenticationKeyPasswordBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
        this.authenticationKeyPasswordBox.Location = new System.Drawing.Point(296, 654);
        this.authenticationKeyPasswordBox.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.authenticationKeyPasswordBox.MaxLength = 16;
        this.authenticationKeyPasswordBox.Multiline = true;
        this.authenticationKeyPasswordBox.Name = "authenticationKeyPasswordBox";
        this.authenticationKeyPasswordBox.PasswordFixedLength = false;
        this.authenticationKeyPasswordBox.PasswordType = BFDX.Windows.Forms.PasswordTypes.Hex;
        this.mainTableLayoutPanel.SetRowSpan(this.authenticationKeyPasswordBox, 2);
        this.authenticationKeyPasswordBox.ShortcutsEnabled = false;
        this.authenticationKeyPasswordBox.Size = new System.Drawing.Size(128, 41);
        this.authenticationKeyPasswordBox.TabIndex = 80;
        this.authenticationKeyPasswordBox.UseSystemPasswordChar = true;
        this.authenticationKeyPasswordBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AuthenticationKey_KeyPress);
        this.authenticationKeyPasswordBox.Validating += new System.ComponentModel.CancelEventHandler(this.AuthenticationKey_Validating);
        // 
        // callModeLabel
        // 
        this.callModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.callModeLabel.AutoSize = true;
        this.callModeLabel.Location = new System.Drawing.Point(223, 105);
        this.callModeLabel.Name = "callModeLabel";
        this.callModeLabel.Size = new System.Drawing.Size(65, 12);
        this.callModeLabel.TabIndex = 81;
        this.callModeLabel.Text = "callModeLabel";
        // 
        // callModeComboBox
        // 
        this.callModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.callModeComboBox.FormattingEnabled = true;
        this.callModeComboBox.Location = new System.Drawing.Point(294, 101);
        this.callModeComboBox.Name = "callModeComboBox";
        this.callModeComboBox.Size = new System.Drawing.Size(121, 20);
        this.callModeComboBox.TabIndex = 147;
        this.callModeComboBox.SelectedIndexChanged += new System.EventHandler(this.CallModeComboBox_SelectedIndexChanged);
        // 
        // callMatchCheckBox
        // 
        this.callMatchCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.callMatchCheckBox.AutoSize = true;
        this.callMatchCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.callMatchCheckBox.Location = new System.Drawing.Point(156, 127);
        this.callMatchCheckBox.Name = "callMatchCheckBox";
        this.callMatchCheckBox.Size = new System.Drawing.Size(132, 16);
        this.callMatchCheckBox.TabIndex = 148;
        this.callMatchCheckBox.Text = "callMatchCheckBox";
        this.callMatchCheckBox.UseVisualStyleBackColor = true;
        // 
        // groupQueueLabel
        // 
        this.groupQueueLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.groupQueueLabel.AutoSize = true;
        this.groupQueueLabel.Location = new System.Drawing.Point(223, 153);
        this.groupQueueLabel.Name = "groupQueueLabel";
        this.groupQueueLabel.Size = new System.Drawing.Size(65, 12);
        this.groupQueueLabel.TabIndex = 149;
        this.groupQueueLabel.Text = "groupQueueLabel";
        // 
        // groupQueueComboBox
        // 
        this.groupQueueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.groupQueueComboBox.FormattingEnabled = true;
        this.groupQueueComboBox.Location = new System.Drawing.Point(294, 149);
        this.groupQueueComboBox.Name = "groupQueueComboBox";
        this.groupQueueComboBox.Size = new System.Drawing.Size(121, 20);
        this.groupQueueComboBox.TabIndex = 150;
        this.groupQueueComboBox.SelectedIndexChanged += new System.EventHandler(this.GroupQueueComboBox_SelectedIndexChanged);
        // 
        // repeaterIdNumeric
        // 
        this.repeaterIdNumeric.Arithmetic = true;
        this.repeaterIdNumeric.Location = new System.Drawing.Point(296, 74);
        this.repeaterIdNumeric.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.repeaterIdNumeric.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
        this.repeaterIdNumeric.MaximumText = null;
        this.repeaterIdNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.repeaterIdNumeric.MinimumText = null;
        this.repeaterIdNumeric.Name = "repeaterIdNumeric";
        this.repeaterIdNumeric.Size = new System.Drawing.Size(128, 21);
        this.repeaterIdNumeric.TabIndex = 34;
        this.repeaterIdNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.repeaterIdNumeric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_KeyPress);
        // 
        // radioIdNumeric
        // 
        this.radioIdNumeric.Arithmetic = true;
        this.radioIdNumeric.Location = new System.Drawing.Point(296, 47);
        this.radioIdNumeric.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.radioIdNumeric.Maximum = new decimal(new int[] { 16776415, 0, 0, 0 });
        this.radioIdNumeric.MaximumText = null;
        this.radioIdNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.radioIdNumeric.MinimumText = null;
        this.radioIdNumeric.Name = "radioIdNumeric";
        this.radioIdNumeric.Size = new System.Drawing.Size(128, 21);
        this.radioIdNumeric.TabIndex = 33;
        this.radioIdNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.radioIdNumeric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericUpDown_KeyPress);
        this.radioIdNumeric.Validated += new System.EventHandler(this.RadioIdNumeric_Validated);
        // 
        // DmrSettingsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.mainTableLayoutPanel);
        this.Name = "DmrSettingsPanel";
        this.Size = new System.Drawing.Size(540, 769);
        this.Load += new System.EventHandler(this.DmrSettingsPanel_Load);
        this.Validated += new System.EventHandler(this.DmrSettingsPanel_Validated);
        this.mainTableLayoutPanel.ResumeLayout(false);
        this.mainTableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupCallHangTimeNumeric)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txPreambleDurationNumeric)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.privateCallHangTimeNumeric)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.remoteMonitorDurationNumeric)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.callPriorLevelNumeric)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repeaterIdNumeric)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radioIdNumeric)).EndInit();
        this.ResumeLayout(false);

    }
}

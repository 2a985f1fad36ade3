/*
 * Lets the user view and edit a device's general call-service settings as grouped checkboxes, an
 * auth type list and a 32-character key. On Load the texts are applied, then LoadSettings reads
 * the settings object from the parent MainForm2's Device, copies each flag into a checkbox and
 * reruns the handlers that link boxes together. SaveSettings copies every control back into a
 * freshly read settings object and hands it to SetCsGeneralSettings; it runs each time the control
 * is validated, and on a confirmed group-team switch-off. The isLoading flag is shared state:
 * while it is set the handlers skip prompts and enable-state changes, so values pushed in by code
 * never ask the user anything. The control must be hosted in a MainForm2, because ParentForm is
 * cast to it wherever the device is needed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class CallServiceSettingsControl : UserControl
{
    /// <summary>
    /// Backing delegate for the auth-type notification; it is raised only from
    /// comboBoxAuthType_SelectedIndexChanged, and only when the selected value is a byte.
    /// </summary>
    private EventHandler<AuthTypeChangedEventArgs> authTypeChanged;
    /// <summary>
    /// True while code, not the user, is setting control values; the checkbox handlers test it to
    /// return early or to skip the confirmation prompt.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Set to true at the start of every LoadSettings; it decides whether the auth type row is
    /// shown, saved and used to drive the key box.
    /// </summary>
    private bool supportsAuthType;
    private ModelCatalog modelCatalog = new ModelCatalog();
    private ContactGroupEditor contactGroupEditor = new ContactGroupEditor();

    public CallServiceSettingsControl()
    {
        InitializeComponent();
        // A non-null Tag marks the first load: LoadSettings then saves once and clears Tag, so
        // later loads do not write back.
        this.Tag = StringLookup.fix(778190920);
    }

    /// <summary>
    /// Lock-free add: combine the handler with the current list and publish it with CompareExchange
    /// only if the field still holds what was read; if another thread changed it meanwhile, retry
    /// with the newer list.
    /// </summary>
    public void AddAuthTypeChangedHandler(EventHandler<AuthTypeChangedEventArgs> parameter1)
    {
        EventHandler<AuthTypeChangedEventArgs> handler = this.authTypeChanged;
        EventHandler<AuthTypeChangedEventArgs> handler2;
        do
        {
            handler2 = handler;
            handler = System.Threading.Interlocked.CompareExchange<EventHandler<AuthTypeChangedEventArgs>>(
                ref this.authTypeChanged,
                (EventHandler<AuthTypeChangedEventArgs>)Delegate.Combine(handler2, parameter1),
                handler2);
        } while (handler != handler2);
    }

    /// <summary>
    /// Same retry loop as the add method, using Delegate.Remove; removing a handler that is not in
    /// the list leaves the list unchanged.
    /// </summary>
    public void RemoveAuthTypeChangedHandler(EventHandler<AuthTypeChangedEventArgs> parameter1)
    {
        EventHandler<AuthTypeChangedEventArgs> handler = this.authTypeChanged;
        EventHandler<AuthTypeChangedEventArgs> handler2;
        do
        {
            handler2 = handler;
            handler = System.Threading.Interlocked.CompareExchange<EventHandler<AuthTypeChangedEventArgs>>(
                ref this.authTypeChanged,
                (EventHandler<AuthTypeChangedEventArgs>)Delegate.Remove(handler2, parameter1),
                handler2);
        } while (handler != handler2);
    }

    private void CallServiceSettingsControl_Load(object sender, EventArgs e)
    {
        // Texts go first; LoadSettings then sets the auth type label and fills the combo, so it
        // must run after InitializeComponent has built the controls.
        this.ApplyTexts();
        this.LoadSettings();
    }

    /// <summary>
    /// Replaces the designer texts with entries from ModelCatalog.LocalizedStrings; labelAuthType
    /// gets its text in InitAuthTypeList, and checkBoxPstn and checkBoxPabx keep their designer
    /// texts.
    /// </summary>
    private void ApplyTexts()
    {
        this.labelTitle.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213725)];
        this.checkBoxWhileCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213704)];
        this.checkBoxAreaCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213703)];
        this.checkBoxBaseAllCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213682)];
        this.checkBoxLocalAllCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213673)];
        this.checkBoxOwnershipAllCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213668)];
        this.checkBoxCustomizeAllCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213651)];
        this.checkBoxBroadcastCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213637)];
        this.checkBoxUrgentCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213646)];
        this.checkBoxPriorityCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214128)];
        this.checkBoxPreempted.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214127)];
        this.checkBoxAlarmAllow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214106)];
        this.checkBoxKillAllow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214097)];
        this.checkBoxActiveAllow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214092)];
        this.checkBoxForwarding.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214075)];
        this.checkBoxPosition.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214070)];
        this.checkBoxEnvironment.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214061)];
        this.checkBoxInclusiveCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214040)];
        this.checkBoxAuthorization.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214039)];
        this.checkBoxAuthentication.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778202609)];
        this.checkBoxLoadingCancel.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214018)];
        this.checkBoxProgramming.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214009)];
        this.checkBoxPttAllow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778214004)];
        this.checkBoxOrderAllow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213987)];
        this.checkBoxGroupTeam.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213982)];
        this.checkBoxRespondCurrent.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213973)];
        this.checkBoxLocalReceiveAllow.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213952)];
        this.checkBoxOnlyGroupCall.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213951)];
        this.labelAuthKey.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778202521)];
    }

    private void InitAuthTypeList()
    {
        // Label and combo are shown or hidden together in one assignment.
        this.labelAuthType.Visible = this.comboBoxAuthType.Visible = this.supportsAuthType;
        if (this.supportsAuthType)
        {
            this.labelAuthType.Text = ModelCatalog.LocalizedStrings[StringLookup.fix(778213930)];

            //AuthType
            List<KeyValuePair<byte, string>> options = new List<KeyValuePair<byte, string>>();
            // Two options keyed 0 and 1; key 1 is the value that disables the key box in
            // comboBoxAuthType_SelectedIndexChanged.
            options.Add(new KeyValuePair<byte, string>(0x00, ModelCatalog.LocalizedStrings[StringLookup.fix(778213921)]));
            options.Add(new KeyValuePair<byte, string>(0x01, ModelCatalog.LocalizedStrings[StringLookup.fix(778213916)]));
            // Value and display members are set before DataSource, so the binding uses them from
            // the moment the list is attached.
            this.comboBoxAuthType.ValueMember = StringLookup.fix(778196278);
            this.comboBoxAuthType.DisplayMember = StringLookup.fix(778196268);
            this.comboBoxAuthType.DataSource = options;
        }
    }

    public void LoadSettings()
    {
        // Stays true while the boxes are filled, so the authentication and PTT handlers return at
        // once and unticking group team does not prompt.
        this.isLoading = true;
        this.supportsAuthType = true;
        this.InitAuthTypeList();
        // The cast throws if the control is not hosted in a MainForm2.
        DM037_V2.Model.CS_DBT_GS settings = ((MainForm2)this.ParentForm).Device.GetCsGeneralSettings();
        // Each checkbox maps to exactly one field of Part1 to Part4, and SaveSettings writes the
        // same fields back, so a new flag needs a line in both methods.
        this.checkBoxWhileCall.Checked = settings.Part1.ucWhileCall;
        this.checkBoxAreaCall.Checked = settings.Part1.ucAreaCall;
        this.checkBoxBaseAllCall.Checked = settings.Part1.ucBaseAllCall;
        this.checkBoxLocalAllCall.Checked = settings.Part1.ucLocalAllCall;
        this.checkBoxOwnershipAllCall.Checked = settings.Part1.ucOwnershipAllCall;
        this.checkBoxCustomizeAllCall.Checked = settings.Part1.ucCustomizeAllCall;
        this.checkBoxBroadcastCall.Checked = settings.Part1.ucBrouadCall;
        this.checkBoxUrgentCall.Checked = settings.Part1.ucUrgentCall;
        this.checkBoxPriorityCall.Checked = settings.Part2.ucPriorityCall;
        this.checkBoxPreempted.Checked = settings.Part2.ucPreempted;
        this.checkBoxPstn.Checked = settings.Part2.ucPSTN;
        this.checkBoxPabx.Checked = settings.Part2.ucPABX;
        this.checkBoxAlarmAllow.Checked = settings.Part2.ucAlarmAllow;
        this.checkBoxKillAllow.Checked = settings.Part2.ucKillAllow;
        this.checkBoxActiveAllow.Checked = settings.Part2.ucActiveAllow;
        this.checkBoxInclusiveCall.Checked = settings.Part2.ucInclusiveCall;
        this.checkBoxPosition.Checked = settings.Part3.ucPosotion;
        this.checkBoxForwarding.Checked = settings.Part3.ucForwarding;
        this.checkBoxEnvironment.Checked = settings.Part3.ucEnvironment;
        this.checkBoxAuthorization.Checked = settings.Part3.ucAuthorization;
        this.checkBoxLoadingCancel.Checked = settings.Part3.ucLoadingCancel;
        this.checkBoxPttAllow.Checked = settings.Part3.ucPTTAllow;
        this.checkBoxOrderAllow.Checked = settings.Part3.ucOrderAllow;
        this.checkBoxProgramming.Checked = settings.Part3.ucProgramming;
        // Group team is set before respond-current and local-receive. Its handler forces those two
        // boxes, then the next lines restore their stored values, and the explicit call below
        // reapplies the rule.
        this.checkBoxGroupTeam.Checked = settings.Part4.GroupTeam;
        this.checkBoxAuthentication.Checked = settings.Part4.ucAuthentication;
        this.checkBoxRespondCurrent.Checked = settings.Part4.ucRespondCurrent;
        this.checkBoxLocalReceiveAllow.Checked = settings.Part4.ucLocalReciveAllow;
        this.checkBoxOnlyGroupCall.Checked = settings.Part4.ucOnlyGroupCall;
        // The stored key bytes are shown as text; SaveSettings encodes the trimmed text back into
        // a 32-byte field.
        this.textBoxAuthKey.Text = this.modelCatalog.DecodeAsciiString(settings.ucAuthenticationKey);
        // Reapplies the group-team rule to the final values; isLoading is still true, so unticked
        // group team disables respond-current without asking.
        this.checkBoxGroupTeam_CheckedChanged(null, null);
        // Cleared before the next two calls, because those handlers do nothing while isLoading is
        // set.
        this.isLoading = false;
        this.checkBoxAuthentication_CheckedChanged(null, null);
        this.checkBoxPttAllow_CheckedChanged(null, null);
        this.checkBoxOrderAllow.Visible = true;
        if (this.supportsAuthType)
        {
            // If the stored value matches neither option, the check below selects the first option
            // instead.
            this.comboBoxAuthType.SelectedValue = settings.Part5.ueAuthType;
            if (this.comboBoxAuthType.SelectedValue == null && this.comboBoxAuthType.Items.Count > 0)
            {
                this.comboBoxAuthType.SelectedIndex = 0;
            }
        }
        // Only on the first load: the loaded and adjusted values are written straight back, then
        // Tag is cleared.
        if (this.Tag != null)
        {
            this.SaveSettings();
            this.Tag = null;
        }
    }

    /// <summary>
    /// Reads the settings object again and overwrites every flag, the key and, when supported, the
    /// auth type from the controls. Fields this control does not show keep the values just read.
    /// </summary>
    private void SaveSettings()
    {
        DM037_V2.Model.CS_DBT_GS dbtCfgGrp = ((MainForm2)this.ParentForm).Device.GetCsGeneralSettings();
        dbtCfgGrp.Part1.ucWhileCall = this.checkBoxWhileCall.Checked;
        dbtCfgGrp.Part1.ucAreaCall = this.checkBoxAreaCall.Checked;
        dbtCfgGrp.Part1.ucBaseAllCall = this.checkBoxBaseAllCall.Checked;
        dbtCfgGrp.Part1.ucLocalAllCall = this.checkBoxLocalAllCall.Checked;
        dbtCfgGrp.Part1.ucOwnershipAllCall = this.checkBoxOwnershipAllCall.Checked;
        dbtCfgGrp.Part1.ucCustomizeAllCall = this.checkBoxCustomizeAllCall.Checked;
        dbtCfgGrp.Part1.ucBrouadCall = this.checkBoxBroadcastCall.Checked;
        dbtCfgGrp.Part1.ucUrgentCall = this.checkBoxUrgentCall.Checked;
        dbtCfgGrp.Part2.ucPriorityCall = this.checkBoxPriorityCall.Checked;
        dbtCfgGrp.Part2.ucPreempted = this.checkBoxPreempted.Checked;
        dbtCfgGrp.Part2.ucPSTN = this.checkBoxPstn.Checked;
        dbtCfgGrp.Part2.ucPABX = this.checkBoxPabx.Checked;
        dbtCfgGrp.Part2.ucAlarmAllow = this.checkBoxAlarmAllow.Checked;
        dbtCfgGrp.Part2.ucKillAllow = this.checkBoxKillAllow.Checked;
        dbtCfgGrp.Part2.ucActiveAllow = this.checkBoxActiveAllow.Checked;
        dbtCfgGrp.Part2.ucInclusiveCall = this.checkBoxInclusiveCall.Checked;
        dbtCfgGrp.Part3.ucPosotion = this.checkBoxPosition.Checked;
        dbtCfgGrp.Part3.ucForwarding = this.checkBoxForwarding.Checked;
        dbtCfgGrp.Part3.ucEnvironment = this.checkBoxEnvironment.Checked;
        dbtCfgGrp.Part3.ucAuthorization = this.checkBoxAuthorization.Checked;
        dbtCfgGrp.Part3.ucLoadingCancel = this.checkBoxLoadingCancel.Checked;
        dbtCfgGrp.Part3.ucPTTAllow = this.checkBoxPttAllow.Checked;
        dbtCfgGrp.Part3.ucOrderAllow = this.checkBoxOrderAllow.Checked;
        dbtCfgGrp.Part3.ucProgramming = this.checkBoxProgramming.Checked;
        dbtCfgGrp.Part4.ucAuthentication = this.checkBoxAuthentication.Checked;
        dbtCfgGrp.Part4.ucRespondCurrent = this.checkBoxRespondCurrent.Checked;
        dbtCfgGrp.Part4.ucLocalReciveAllow = this.checkBoxLocalReceiveAllow.Checked;
        dbtCfgGrp.Part4.ucOnlyGroupCall = this.checkBoxOnlyGroupCall.Checked;
        dbtCfgGrp.Part4.GroupTeam = this.checkBoxGroupTeam.Checked;
        // The trimmed key is encoded into a field of 32 bytes.
        dbtCfgGrp.ucAuthenticationKey = this.modelCatalog.EncodeAsciiBytes(this.textBoxAuthKey.Text.Trim(), 32);
        if (this.supportsAuthType)
        {
            // SelectedValue is unboxed as a byte, matching the byte keys of the option list.
            dbtCfgGrp.Part5.ueAuthType = (byte)this.comboBoxAuthType.SelectedValue;
        }
        ((MainForm2)this.ParentForm).Device.SetCsGeneralSettings(dbtCfgGrp);
    }

    /// <summary>
    /// Saves whenever the control passes validation, so edits reach the device object without a
    /// separate save step.
    /// </summary>
    private void CallServiceSettingsControl_Validated(object sender, EventArgs e)
    {
        this.SaveSettings();
    }

    private void panelMain_Click(object sender, EventArgs e)
    {
        this.panelMain.Select();
    }

    /// <summary>
    /// When group team is on, respond-current is enabled and local receive is forced off. When it
    /// is off, respond-current is forced off, and outside loading the user must confirm. On cancel,
    /// the box is ticked again while isLoading is set, so this handler returns early on the
    /// re-entrant call and does not ask twice, and respond-current gets its value back.
    /// </summary>
    private void checkBoxGroupTeam_CheckedChanged(object sender, EventArgs e)
    {
        if (this.checkBoxGroupTeam.Checked)
        {
            this.checkBoxRespondCurrent.Enabled = true;
            this.checkBoxLocalReceiveAllow.Enabled = this.checkBoxLocalReceiveAllow.Checked = false;
        }
        else
        {
            // Kept so that a cancelled prompt can restore respond-current.
            bool respondCurrent = this.checkBoxRespondCurrent.Checked;
            this.checkBoxRespondCurrent.Enabled = this.checkBoxRespondCurrent.Checked = false;
            this.checkBoxLocalReceiveAllow.Enabled = true;
            if (this.isLoading)
            {
                return;
            }
            // Prompt shown only for a user-made change. On cancel, isLoading is raised so that
            // re-ticking group team does not prompt again.
            if (RadioProgrammer.AskOkCancel(this.ParentForm, ModelCatalog.LocalizedStrings[StringLookup.fix(778213899)]) != DialogResult.OK)
            {
                this.isLoading = true;
                this.checkBoxGroupTeam.Checked = true;
                this.checkBoxRespondCurrent.Checked = respondCurrent;
                this.isLoading = false;
                return;
            }
            // Saved before EnsureSingleGroup, so the device already holds the new group-team value
            // when it runs; the tree is then refreshed.
            this.SaveSettings();
            this.contactGroupEditor.EnsureSingleGroup(((MainForm2)this.ParentForm).Device);
            ((MainForm2)this.ParentForm).RefreshTree();
        }
    }

    private void textBoxAuthKey_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Keys shorter than 32 characters are padded with 'F', so "AB12" becomes "AB12" followed
        // by 28 F's, and an empty box becomes 32 F's. Longer text is left unchanged.
        string authKey = this.textBoxAuthKey.Text.Trim();
        if (authKey.Length != 32)
        {
            this.textBoxAuthKey.Text = authKey.PadRight(32, 'F');
        }
    }

    private void textBoxAuthKey_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Drops anything that is not a letter, a digit or backspace (code 8). The next checks drop
        // upper-case G and above and lower-case g and above, then upper-case the rest, so 'c'
        // becomes 'C' and 'g' is dropped.
        if (!char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != 8)
        {
            e.Handled = true;
        }
        else if (char.IsUpper(e.KeyChar) && e.KeyChar >= 'G')
        {
            e.Handled = true;
        }
        else if (char.IsLower(e.KeyChar) && e.KeyChar >= 'g')
        {
            e.Handled = true;
        }
        else if (char.IsLower(e.KeyChar))
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }
    }

    private void checkBoxAuthentication_CheckedChanged(object sender, EventArgs e)
    {
        // Skipped during loading; LoadSettings calls it once more after clearing isLoading.
        if (this.isLoading)
        {
            return;
        }
        // When it is ticked and auth type is supported, the combo handler decides the key box
        // state from the selected type; otherwise the key box is simply enabled.
        if (this.checkBoxAuthentication.Checked)
        {
            this.comboBoxAuthType.Enabled = true;
            if (this.supportsAuthType)
            {
                this.comboBoxAuthType_SelectedIndexChanged(null, null);
            }
            else
            {
                this.textBoxAuthKey.Enabled = true;
            }
        }
        else
        {
            // Unticking disables both the combo and the key box but leaves their values unchanged.
            this.comboBoxAuthType.Enabled = this.textBoxAuthKey.Enabled = false;
        }
    }

    private void checkBoxPttAllow_CheckedChanged(object sender, EventArgs e)
    {
        if (this.isLoading)
        {
            return;
        }
        // With PTT off, authorization is unticked and locked; with PTT on it is only unlocked, and
        // its checked state stays as it was.
        if (!this.checkBoxPttAllow.Checked)
        {
            this.checkBoxAuthorization.Enabled = this.checkBoxAuthorization.Checked = false;
        }
        else
        {
            this.checkBoxAuthorization.Enabled = true;
        }
    }

    private void comboBoxAuthType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Acts only when SelectedValue is a byte, so null or a value of any other type is ignored.
        if (this.comboBoxAuthType.SelectedValue is byte)
        {
            byte authType = (byte)this.comboBoxAuthType.SelectedValue;
            // Type 1 disables the key box and type 0 enables it; listeners then receive the new
            // type.
            this.textBoxAuthKey.Enabled = authType != 1;
            if (this.authTypeChanged != null)
            {
                this.authTypeChanged(this, new AuthTypeChangedEventArgs(authType));
            }
        }
    }
}

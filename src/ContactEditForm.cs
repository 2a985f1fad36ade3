using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Edits or adds one cluster DMR contact (CS_DBT_DMRCONTACT_LIST) in a HostDialog: its name, the
/// call type and number that its call id packs (the same layout ContactListControl decodes), and
/// its call name kind. OK refuses a name or a number another contact has, then stores the contact
/// (a new one is added to the store's list) and closes the dialog.
/// </summary>
public sealed class ContactEditForm : UserControl
{
    private readonly ContactManager contactManager = new ContactManager();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();
    private readonly Form owner;
    private readonly CS_DBT_DMRCONTACT_LIST contact;
    private readonly RadioDataStore store;
    private readonly bool isNew;
    private readonly TextBox nameBox = new TextBox();
    private readonly NumericUpDown callTypeBox = new NumericUpDown();
    private readonly NumericUpDown callNumberBox = new NumericUpDown();
    private readonly NumericUpDown callNameBox = new NumericUpDown();
    private readonly Button okButton = new Button();

    /// <summary>
    /// The call id's parts have the widths of its layout: in call mode 3 a 4-bit type and a 24-bit
    /// number; otherwise, with the model's ContactVer, a 4-bit type and a 28-bit number, and
    /// without it an 8-bit type and a 24-bit number.
    /// </summary>
    public ContactEditForm(Form owner, CS_DBT_DMRCONTACT_LIST contact, RadioDataStore store, bool isNew)
    {
        this.owner = owner;
        this.contact = contact;
        this.store = store;
        this.isNew = isNew;
        bool modeThree = store.GetCsGeneralSettings().ucCallMode == 3;
        bool contactVer = store.GetRadioModel().ContactVer;
        int callType = 0;
        int callNumber = 0;
        contactManager.DecodeCallId(contact.ucCallID, ref callType, ref callNumber, contactVer, store.GetCsGeneralSettings().ucCallMode);
        nameBox.Width = 200;
        nameBox.MaxLength = CS_DBT_DMRCONTACT_LIST.NameSize / 2;
        nameBox.Text = contact.strDMRName;
        callTypeBox.Maximum = (modeThree || contactVer) ? 0xF : 0xFF;
        callTypeBox.Value = callType;
        callNumberBox.Width = 120;
        callNumberBox.Maximum = (!modeThree && contactVer) ? 0xFFFFFFF : 0xFFFFFF;
        callNumberBox.Value = callNumber;
        callNameBox.Maximum = byte.MaxValue;
        callNameBox.Value = contact.ucCallType;
        okButton.Text = ModelCatalog.LocalizedStrings["MainForm_OK"];
        okButton.Click += OnOkClick;
        TableLayoutPanel layout = new TableLayoutPanel();
        layout.Dock = DockStyle.Fill;
        layout.ColumnCount = 2;
        AddRow(layout, ModelCatalog.LocalizedStrings[StringLookup.fix(778200292)], nameBox);
        AddRow(layout, ModelCatalog.LocalizedStrings[StringLookup.fix(778200275)], callTypeBox);
        AddRow(layout, ModelCatalog.LocalizedStrings[StringLookup.fix(778200270)], callNumberBox);
        AddRow(layout, ModelCatalog.LocalizedStrings[StringLookup.fix(778208751)], callNameBox);
        layout.Controls.Add(okButton, 1, layout.RowCount);
        Controls.Add(layout);
    }

    private static void AddRow(TableLayoutPanel layout, string text, Control box)
    {
        Label label = new Label();
        label.Text = text;
        label.AutoSize = true;
        label.Anchor = AnchorStyles.Left;
        layout.Controls.Add(label, 0, layout.RowCount);
        layout.Controls.Add(box, 1, layout.RowCount);
        layout.RowCount++;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        int callType = (int)callTypeBox.Value;
        int callNumber = (int)callNumberBox.Value;
        if (contactManager.DmrNameExists(nameBox.Text, contact.ucContactID, store))
        {
            RadioProgrammer.ShowWarning(owner, ModelCatalog.LocalizedStrings[StringLookup.fix(778264465)]);
            return;
        }
        if (contactManager.HasDuplicateDmrCaller(contact.ucContactID, callNumber, (RadioEnums.ContactAction)callType, store))
        {
            RadioProgrammer.ShowWarning(owner, "This call number is already in use.");
            return;
        }
        contact.strDMRName = nameBox.Text;
        contact.ucnName = modelCatalog.EncodeUnicodeBytes(nameBox.Text, CS_DBT_DMRCONTACT_LIST.NameSize);
        // Mode 3 packs the call id without the contact version, as RadioConfigBuilder's contact
        // builders do.
        if (store.GetCsGeneralSettings().ucCallMode == 3)
        {
            contact.ucCallID = contactManager.PackCallId(callType, callNumber);
        }
        else
        {
            contact.ucCallID = contactManager.EncodeCallId(callType, callNumber, store.GetRadioModel().ContactVer);
        }
        contact.ucCallType = (byte)callNameBox.Value;
        if (isNew)
        {
            store.GetCsDmrContactLists().Add(contact);
        }
        else
        {
            contactManager.ReplaceDmrContact(store, contact);
        }
        FindForm().DialogResult = DialogResult.OK;
    }
}

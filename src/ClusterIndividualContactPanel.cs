using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster DMR contacts whose call id holds call type 2 (the individual
/// contacts; ContactListControl lists those of type 1), one row a contact. The grid edits the
/// store's own records, so each edit is already in the RadioDataStore.
/// </summary>
public sealed class ClusterIndividualContactPanel : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();
    private readonly ContactManager contactManager = new ContactManager();

    public ClusterIndividualContactPanel()
    {
        Name = StringLookup.fix(778219605);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
        // The store is reached through ParentForm, which is not set while the constructor runs.
        Load += delegate { LoadContacts(); };
    }

    /// <summary>
    /// Shows the type 2 contacts the editor window's store holds now, without the ids other tables
    /// refer to, the in-use mark that the editor sets and the phone id that is not stored.
    /// </summary>
    public void LoadContacts()
    {
        RadioDataStore store = ((MainForm2)ParentForm).Device;
        List<CS_DBT_DMRCONTACT_LIST> contacts = new List<CS_DBT_DMRCONTACT_LIST>();
        int callType = 0;
        int callNumber = 0;
        foreach (CS_DBT_DMRCONTACT_LIST contact in store.GetCsDmrContactLists())
        {
            contactManager.DecodeCallId(contact.ucCallID, ref callType, ref callNumber, store.GetRadioModel().ContactVer, store.GetCsGeneralSettings().ucCallMode);
            if (callType == 2)
            {
                contacts.Add(contact);
            }
        }
        grid.Bind(contacts, typeof(CS_DBT_DMRCONTACT_LIST), "ucContactID", "ucNameSortID", "ubInUse", "strPhoneId");
    }
}

using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one DMR contact group (DBT_DCG): its contacts, as a checked list of the
/// store's contacts, as many as the group has slots. The group's name is edited in the tree. The
/// list fills the slot array of the store's own group, so each change is already in the store.
/// </summary>
public sealed class DcgPanel : UserControl
{
    private readonly SlotList contactList = new SlotList();

    public DcgPanel()
    {
        Name = StringLookup.fix(778199181);
        contactList.Dock = DockStyle.Fill;
        Controls.Add(contactList);
    }

    /// <summary>
    /// Shows the contacts of the group with this id checked, in slot order, then the store's other
    /// contacts.
    /// </summary>
    public void LoadDcg(RadioDataStore data, byte id)
    {
        foreach (DBT_DCG dcg in data.GetDcgs())
        {
            if (dcg.ucDcgId == id)
            {
                contactList.BindContacts(dcg.usnContactArray, data);
                break;
            }
        }
    }
}

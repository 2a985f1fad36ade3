using System;
using System.Collections;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Channel-tree panel of the phone contacts (DBT_PCONTACT), one row a contact. The grid edits
/// the store's own list, so each edit is already in the RadioDataStore; Add appends a contact
/// made by RadioConfigBuilder.BuildPhoneContact, and Remove takes out the current row.
/// </summary>
public sealed class PhoneContactPanel : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();
    private readonly RadioConfigBuilder configBuilder = new RadioConfigBuilder();

    public PhoneContactPanel()
    {
        Name = StringLookup.fix(778225369);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
        Controls.Add(new AddRemoveButtons(OnAddClick, OnRemoveClick));
        Load += delegate { ShowContacts(); };
    }

    private RadioDataStore Store
    {
        get { return ((MainForm2)ParentForm).Device; }
    }

    /// <summary>
    /// Shows the store's phone contacts, without the ids.
    /// </summary>
    private void ShowContacts()
    {
        grid.Bind((IList)Store.GetPersonalContacts(), typeof(DBT_PCONTACT), "usContactId", "usSortId");
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        Store.GetPersonalContacts().Add(configBuilder.BuildPhoneContact(Store));
        ShowContacts();
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        if (grid.CurrentRow == null)
        {
            return;
        }
        Store.GetPersonalContacts().RemoveAt(grid.CurrentRow.Index);
        ShowContacts();
    }
}

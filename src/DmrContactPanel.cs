using System.Collections;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Channel-tree panel of the DMR contact list (DBT_DCONTACT), one row a contact. The grid edits
/// the store's own list, so each edit is already in the RadioDataStore.
/// </summary>
public sealed class DmrContactPanel : UserControl
{
    private readonly RecordGrid grid = new RecordGrid();

    public DmrContactPanel(bool HightVer, bool ContactVer)
    {
        Name = StringLookup.fix(778200586);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
        Load += delegate { LoadContacts(); };
    }

    /// <summary>
    /// Shows the contacts the editor window's store holds now, without the ids other tables refer
    /// to and the in-use mark that the editor sets.
    /// </summary>
    public void LoadContacts()
    {
        grid.Bind((IList)((MainForm2)ParentForm).Device.GetDigitalContacts(), typeof(DBT_DCONTACT), "usContactId", "usSortId", "ubInUse");
    }
}

using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the roam timing shared by all roam lists (DBT_ROAM_BASIC). The record is the
/// store's own object, so each edit in the view reaches the store at once.
/// </summary>
public sealed class RoamBasicPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public RoamBasicPanel(DBT_ROAM_BASIC roamBasic)
    {
        Name = StringLookup.fix(778224274);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(roamBasic);
    }
}

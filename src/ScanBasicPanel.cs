using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the scan timing shared by all scan lists (DBT_SCAN_BASIC). The record is the
/// store's own object, so each edit in the view reaches the store at once.
/// </summary>
public class ScanBasicPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ScanBasicPanel(DBT_SCAN_BASIC scanBasic, params string[] hidden)
    {
        Name = StringLookup.fix(778239337);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(scanBasic, hidden);
    }
}

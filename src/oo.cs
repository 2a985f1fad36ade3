using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the Bluetooth setting (DBT_BLUETOOTH). The record is the store's own object, so
/// each edit in the view reaches the store at once.
/// </summary>
public sealed class oo : UserControl
{
    private readonly RecordView view = new RecordView();

    public oo(DBT_BLUETOOTH bluetooth)
    {
        Name = StringLookup.fix(778191317);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(bluetooth);
    }
}

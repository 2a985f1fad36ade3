using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the external audio lines (DBT_GPIO). The record is the store's own object, so
/// each edit in the view reaches the store at once.
/// </summary>
public sealed class q : UserControl
{
    private readonly RecordView view = new RecordView();

    public q(DBT_GPIO gpio)
    {
        Name = StringLookup.fix(778190265);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(gpio);
    }
}

using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the lone-worker settings (DBT_WORK_ALONE). The record is the store's own
/// object, so each edit in the view reaches the store at once.
/// </summary>
public sealed class bu : UserControl
{
    private readonly RecordView view = new RecordView();

    public bu(DBT_WORK_ALONE workAlone)
    {
        Name = StringLookup.fix(778214950);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(workAlone);
    }
}

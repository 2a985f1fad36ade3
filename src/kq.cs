using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster voice prompts (CS_DBT_VOICE). The record is the store's own,
/// so each edit is already in the RadioDataStore. Its prompt bytes have no fields that the program
/// reads, so the call alert count is the one box.
/// </summary>
public sealed class kq : UserControl
{
    private readonly RecordView view = new RecordView();

    public kq(CS_DBT_VOICE voice, Model model)
    {
        Name = StringLookup.fix(778218176);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(voice);
    }
}

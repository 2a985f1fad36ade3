using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the voice prompts of the basic system (CS_DBT_VOICE). The record is the
/// store's own object, so each edit in the view is already in the RadioDataStore.
/// </summary>
public class ClusterVoicePanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterVoicePanel(CS_DBT_VOICE voice, Model model)
    {
        Name = StringLookup.fix(778217221);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(voice);
    }
}

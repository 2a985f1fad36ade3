using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster voice prompts (CS_DBT_VOICE) under its own tree key: the panel
/// ClusterVoicePanel, which shows the store's own record, so each edit is already in the
/// RadioDataStore. Its prompt bytes have no fields that the program reads, so the call alert count
/// is the one box.
/// </summary>
public sealed class ClusterSecondaryVoicePanel : ClusterVoicePanel
{
    public ClusterSecondaryVoicePanel(CS_DBT_VOICE voice, Model model)
        : base(voice, model)
    {
        Name = StringLookup.fix(778218176);
    }
}

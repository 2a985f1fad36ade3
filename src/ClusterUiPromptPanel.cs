using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the tones, volumes, LEDs and key locks (DBT_UI_PROMPT). The record is the
/// store's own object, so each edit in the view is already in the RadioDataStore.
/// </summary>
public sealed class ClusterUiPromptPanel : UserControl
{
    /// <summary>
    /// The fields that the cluster models' prompt layout (UiPromptCompactBytes) doesn't hold: it
    /// has only the backlight, the LEDs, the covert mode, the key lock and the speaker.
    /// </summary>
    private static readonly string[] Hidden = new string[]
    {
        "UiPrompt1", "UiPrompt2", "ucCallAlertCnt", "ucCallOutVol", "ucVoiceEndVol", "ucPrivateCallVol",
        "ucGroupCallVol", "ucCallEndVol", "ucSmsVol", "ucCallAlerVol", "ucPriorChannelVol", "ucSignalingSideVol",
        "ucButtonVol", "ucAlarmVol", "ucLowBatteryVol", "ucPowerOnOffVol", "ucSYSVoiceInd", "bVibration",
        "bPrivateCallVibration", "bMessageVibration", "bAlertCallVibration", "UiPrompt7"
    };

    private readonly RecordView view = new RecordView();

    public ClusterUiPromptPanel(DBT_UI_PROMPT prompt, Model model)
    {
        Name = StringLookup.fix(778216406);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(prompt, Hidden);
    }
}

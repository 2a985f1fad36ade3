using System.Windows.Forms;

/// <summary>
/// Channel-tree panel of the preset messages (DBT_PRESET_SMS). PresetSmsControl edits that table
/// for the cluster tree and stores each edit in the RadioDataStore; this panel shows it under the
/// node key of the channel tree.
/// </summary>
public sealed class PresetSmsPanel : UserControl
{
    public PresetSmsPanel()
    {
        Name = StringLookup.fix(778225618);
        PresetSmsControl smsPanel = new PresetSmsControl();
        smsPanel.Dock = DockStyle.Fill;
        Controls.Add(smsPanel);
    }
}

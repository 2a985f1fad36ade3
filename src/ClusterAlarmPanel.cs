using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster emergency alarm (CS_DBT_ALARM). The record is the store's own,
/// so each edit is already in the RadioDataStore.
/// </summary>
public sealed class ClusterAlarmPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterAlarmPanel(CS_DBT_ALARM alarm)
    {
        Name = StringLookup.fix(778209661);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        LoadAlarm(alarm);
    }

    /// <summary>
    /// Shows the alarm number, without the call id that RadioConfigSerializer.CsAlarmBytes makes
    /// from it.
    /// </summary>
    public void LoadAlarm(CS_DBT_ALARM alarm)
    {
        view.Bind(alarm, "ulCallId");
    }
}

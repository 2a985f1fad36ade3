using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster emergency alarm (CS_DBT_ALARM). The record is the store's own,
/// so each edit is already in the RadioDataStore.
/// </summary>
public sealed class ke : UserControl
{
    private readonly RecordView view = new RecordView();

    public ke(CS_DBT_ALARM alarm)
    {
        Name = StringLookup.fix(778209661);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        fxz(alarm);
    }

    /// <summary>
    /// Shows the alarm number, without the call id that RadioConfigSerializer.CsAlarmBytes makes
    /// from it.
    /// </summary>
    public void fxz(CS_DBT_ALARM alarm)
    {
        view.Bind(alarm, "ulCallId");
    }
}

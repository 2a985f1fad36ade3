using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one digital emergency alarm (DBT_DALARM). Each edit is stored back over
/// the store's alarm with the same id, and the tree node gets the new name and record, as the
/// channel tree's alarm panel (cw) stores it.
/// </summary>
public sealed class ay : UserControl
{
    private readonly RecordView view = new RecordView();

    public ay(DBT_DALARM alarm)
    {
        Name = StringLookup.fix(778216849);
        view.Dock = DockStyle.Fill;
        view.RecordChanged += OnRecordChanged;
        Controls.Add(view);
        anf(alarm);
    }

    /// <summary>
    /// Shows the alarm, without its id.
    /// </summary>
    public void anf(DBT_DALARM alarm)
    {
        view.Bind(alarm, "ucDAlarmId");
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        cw.StoreAlarm((MainForm2)ParentForm, (DBT_DALARM)view.Record);
    }
}

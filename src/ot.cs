using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one analog emergency alarm (DBT_AALARM). Each edit is stored back over
/// the store's alarm with the same id, and the tree node gets the new name and record, as the
/// channel tree's alarm panel (mk) stores it.
/// </summary>
public sealed class ot : UserControl
{
    private readonly RecordView view = new RecordView();

    public ot(DBT_AALARM alarm)
    {
        Name = StringLookup.fix(778218076);
        view.Dock = DockStyle.Fill;
        view.RecordChanged += OnRecordChanged;
        Controls.Add(view);
        imx(alarm);
    }

    /// <summary>
    /// Shows the alarm, without its id and reserved byte.
    /// </summary>
    public void imx(DBT_AALARM alarm)
    {
        view.Bind(alarm, "ucAAlarmId", "ucReserve1");
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        mk.StoreAlarm((MainForm2)ParentForm, (DBT_AALARM)view.Record);
    }
}

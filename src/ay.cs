using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one digital emergency alarm (DBT_DALARM). Each edit is stored back over
/// the store's alarm with the same id, and the tree node gets the new name and record.
/// </summary>
public sealed class ay : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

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
        DBT_DALARM alarm = (DBT_DALARM)view.Record;
        MainForm2 editor = (MainForm2)ParentForm;
        for (int index = 0; index < editor.Device.GetDigitalAlarms().Count; index++)
        {
            if (editor.Device.GetDigitalAlarms()[index].ucDAlarmId == alarm.ucDAlarmId)
            {
                editor.Device.GetDigitalAlarms()[index] = alarm;
                break;
            }
        }
        editor.UpdateNode(modelCatalog.DecodeUnicodeString(alarm.strName), StringLookup.fix(778181943) + alarm.ucDAlarmId.ToString(), alarm);
    }
}

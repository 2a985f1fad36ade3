using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one digital emergency alarm (DBT_DALARM). The alarm is a copy; each edit is
/// stored back in place of the store's entry with the same id, and the alarm's tree node is
/// updated.
/// </summary>
public class DigitalAlarmPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public DigitalAlarmPanel(DBT_DALARM alarm)
    {
        Name = StringLookup.fix(778182157);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.RecordChanged += OnRecordChanged;
        LoadAlarm(alarm);
    }

    /// <summary>
    /// Shows this alarm.
    /// </summary>
    public void LoadAlarm(DBT_DALARM alarm)
    {
        view.Bind(alarm, "ucDAlarmId");
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        StoreAlarm((MainForm2)ParentForm, (DBT_DALARM)view.Record);
    }

    /// <summary>
    /// Stores the alarm over the store's entry with the same id and updates its tree node.
    /// </summary>
    private static void StoreAlarm(MainForm2 form, DBT_DALARM alarm)
    {
        ModelCatalog modelCatalog = new ModelCatalog();
        IList<DBT_DALARM> alarms = form.Device.GetDigitalAlarms();
        for (int i = 0; i < alarms.Count; i++)
        {
            if (alarms[i].ucDAlarmId == alarm.ucDAlarmId)
            {
                alarms[i] = alarm;
                break;
            }
        }
        form.UpdateNode(modelCatalog.DecodeUnicodeString(alarm.strName), StringLookup.fix(778181943) + alarm.ucDAlarmId.ToString(), alarm);
    }
}

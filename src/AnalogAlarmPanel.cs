using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one analog emergency alarm (DBT_AALARM). MainForm2 hands in a copy, from
/// the node's Tag; each edit is stored back in place of the store's entry with the same id, and
/// the alarm's tree node is updated.
/// </summary>
public class AnalogAlarmPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public AnalogAlarmPanel(DBT_AALARM alarm)
    {
        Name = StringLookup.fix(778190950);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.RecordChanged += OnRecordChanged;
        LoadAlarm(alarm);
    }

    /// <summary>
    /// Stores the alarm being shown, before MainForm2 shows another one.
    /// </summary>
    public void StoreAlarm()
    {
        StoreAlarm((MainForm2)ParentForm, (DBT_AALARM)view.Record);
    }

    /// <summary>
    /// Stores the alarm over the store's entry with the same id and updates its tree node.
    /// </summary>
    private static void StoreAlarm(MainForm2 form, DBT_AALARM alarm)
    {
        ModelCatalog modelCatalog = new ModelCatalog();
        IList<DBT_AALARM> alarms = form.Device.GetAnalogAlarms();
        for (int i = 0; i < alarms.Count; i++)
        {
            if (alarms[i].ucAAlarmId == alarm.ucAAlarmId)
            {
                alarms[i] = alarm;
                break;
            }
        }
        form.UpdateNode(modelCatalog.DecodeUnicodeString(alarm.strName), StringLookup.fix(778193691) + alarm.ucAAlarmId.ToString(), alarm);
    }

    /// <summary>
    /// Shows this alarm.
    /// </summary>
    public void LoadAlarm(DBT_AALARM alarm)
    {
        view.Bind(alarm, "ucAAlarmId", "ucReserve1");
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        StoreAlarm();
    }
}

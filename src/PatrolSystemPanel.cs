using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the patrol system settings of the radio (DBT_PATROL_SYS). Each edit is
/// stored with SetPatrolSystem.
/// </summary>
public sealed class PatrolSystemPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public PatrolSystemPanel(DBT_PATROL_SYS patrol)
    {
        Name = StringLookup.fix(778224970);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.RecordChanged += OnRecordChanged;
        LoadSettings(patrol);
    }

    /// <summary>
    /// Stores the settings being shown, before MainForm2 shows the store's settings again.
    /// </summary>
    public void StoreSettings()
    {
        ((MainForm2)ParentForm).Device.SetPatrolSystem((DBT_PATROL_SYS)view.Record);
    }

    /// <summary>
    /// Shows these settings.
    /// </summary>
    public void LoadSettings(DBT_PATROL_SYS patrol)
    {
        view.Bind(patrol);
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        StoreSettings();
    }
}

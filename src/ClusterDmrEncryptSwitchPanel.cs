using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the DMR encryption switch (DBT_DMR_ENCRYPT_KEY). Each edit is stored back
/// with SetDmrEncryptKey in the editor window's store.
/// </summary>
public sealed class ClusterDmrEncryptSwitchPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterDmrEncryptSwitchPanel()
    {
        Name = StringLookup.fix(778216748);
        view.Dock = DockStyle.Fill;
        view.RecordChanged += OnRecordChanged;
        Controls.Add(view);
    }

    /// <summary>
    /// Shows the encryption switch.
    /// </summary>
    public void LoadEncryptKey(DBT_DMR_ENCRYPT_KEY encryptKey)
    {
        view.Bind(encryptKey);
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        ((MainForm2)ParentForm).Device.SetDmrEncryptKey((DBT_DMR_ENCRYPT_KEY)view.Record);
    }
}

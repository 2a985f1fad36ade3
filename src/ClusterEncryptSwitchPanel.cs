using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster encryption switch (CS_DBT_DMR_ENCRYPT_KEY). The record is the
/// store's own, so each edit is already in the RadioDataStore.
/// </summary>
public sealed class ClusterEncryptSwitchPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterEncryptSwitchPanel()
    {
        Name = StringLookup.fix(778209878);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
    }

    /// <summary>
    /// Shows the switch, without the status that the call service's auth type sets
    /// (MainForm2.OnAuthTypeChanged).
    /// </summary>
    public void LoadEncryptKey(CS_DBT_DMR_ENCRYPT_KEY key)
    {
        view.Bind(key, "ubStatus");
    }
}

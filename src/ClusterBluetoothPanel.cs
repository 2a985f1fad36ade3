using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the Bluetooth setting (DBT_BLUETOOTH). The record is the store's own
/// object, so each edit in the view is already in the RadioDataStore.
/// </summary>
public class ClusterBluetoothPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterBluetoothPanel(DBT_BLUETOOTH bluetooth)
    {
        Name = StringLookup.fix(778215640);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        LoadBluetooth(bluetooth);
    }

    /// <summary>
    /// Shows the record as the store holds it now.
    /// </summary>
    public void LoadBluetooth(DBT_BLUETOOTH bluetooth)
    {
        view.Bind(bluetooth);
    }
}

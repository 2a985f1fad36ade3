using DM037_V2.Model;

/// <summary>
/// Editor panel for the Bluetooth setting (DBT_BLUETOOTH) under its own tree key:
/// ClusterBluetoothPanel, which shows the store's own record, so each edit reaches the store at
/// once.
/// </summary>
public sealed class BluetoothPanel : ClusterBluetoothPanel
{
    public BluetoothPanel(DBT_BLUETOOTH bluetooth)
        : base(bluetooth)
    {
        Name = StringLookup.fix(778191317);
    }
}

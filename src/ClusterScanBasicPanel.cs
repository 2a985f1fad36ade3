using DM037_V2.Model;

/// <summary>
/// Editor panel for the scan timing shared by all scan lists (DBT_SCAN_BASIC) under its own tree
/// key: ScanBasicPanel, which shows the store's own record, so each edit reaches the store at once.
/// The hold time is left out: the cluster models' layout (ScanBasicCompactBytes) holds only the
/// sample time.
/// </summary>
public sealed class ClusterScanBasicPanel : ScanBasicPanel
{
    public ClusterScanBasicPanel(DBT_SCAN_BASIC scanBasic)
        : base(scanBasic, "usScanHoldTime")
    {
        Name = StringLookup.fix(778217245);
    }
}

using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one scan list (DBT_SCAN): the channel tree's scan panel (ScanPanel) under
/// the cluster tree's key, so it shows the scan's fields and channels and stores each edit the same
/// way.
/// </summary>
public sealed class ClusterScanPanel : ScanPanel
{
    public ClusterScanPanel(DBT_SCAN scan)
        : base(scan)
    {
        Name = StringLookup.fix(778217256);
    }
}

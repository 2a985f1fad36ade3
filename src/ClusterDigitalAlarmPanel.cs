using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one digital emergency alarm (DBT_DALARM): the channel tree's alarm panel
/// (DigitalAlarmPanel) under the cluster tree's key, so each edit is stored back the same way.
/// </summary>
public sealed class ClusterDigitalAlarmPanel : DigitalAlarmPanel
{
    public ClusterDigitalAlarmPanel(DBT_DALARM alarm)
        : base(alarm)
    {
        Name = StringLookup.fix(778216849);
    }
}

using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of one analog emergency alarm (DBT_AALARM): the channel tree's alarm panel
/// (AnalogAlarmPanel) under the cluster tree's key, so each edit is stored back the same way.
/// </summary>
public sealed class ClusterAnalogAlarmPanel : AnalogAlarmPanel
{
    public ClusterAnalogAlarmPanel(DBT_AALARM alarm)
        : base(alarm)
    {
        Name = StringLookup.fix(778218076);
    }
}

using DM037_V2.Model;

/// <summary>
/// Editor panel for the lone-worker settings (DBT_WORK_ALONE) under its own tree key:
/// ClusterWorkAlonePanel, which shows the store's own record, so each edit reaches the store at
/// once.
/// </summary>
public sealed class WorkAlonePanel : ClusterWorkAlonePanel
{
    public WorkAlonePanel(DBT_WORK_ALONE workAlone)
        : base(workAlone)
    {
        Name = StringLookup.fix(778214950);
    }
}

using DM037_V2.Model;

/// <summary>
/// Editor panel for the external audio lines (DBT_GPIO) under its own tree key: ClusterGpioPanel,
/// which shows the store's own record, so each edit reaches the store at once.
/// </summary>
public sealed class GpioPanel : ClusterGpioPanel
{
    public GpioPanel(DBT_GPIO gpio)
        : base(gpio)
    {
        Name = StringLookup.fix(778190265);
    }
}

using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the virtual cluster table of the radio (DBT_VIRTUAL_CLUSTER). The record has
/// no field that the program reads or sets, so the panel is an empty view.
/// </summary>
public sealed class VirtualClusterPanel : UserControl
{
    public VirtualClusterPanel(RadioDataStore store)
    {
        Name = StringLookup.fix(778214893);
    }

    /// <summary>
    /// Nothing to show: the record has no fields.
    /// </summary>
    public void LoadCluster(DBT_VIRTUAL_CLUSTER cluster)
    {
    }
}

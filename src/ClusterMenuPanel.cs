using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the cluster menu settings (CS_DBT_MENU). The record has no fields (no part
/// of the program reads or sets one), so the panel is an empty view.
/// </summary>
public sealed class ClusterMenuPanel : UserControl
{
    public ClusterMenuPanel(CS_DBT_MENU menu, RadioDataStore store)
    {
        Name = StringLookup.fix(778223285);
    }

    /// <summary>
    /// Nothing to show: the record has no fields.
    /// </summary>
    public void LoadMenu(CS_DBT_MENU menu, string modelCode)
    {
    }
}

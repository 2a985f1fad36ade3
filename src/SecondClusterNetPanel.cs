using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Second cluster-tree panel of the cluster network parameters (CS_DBT_NET). The record has no
/// fields (no part of the program reads or sets one), so the panel is an empty view.
/// </summary>
public sealed class SecondClusterNetPanel : UserControl
{
    public SecondClusterNetPanel(CS_DBT_NET net)
    {
        Name = StringLookup.fix(778207386);
    }
}

using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the DMR basic settings (DBT_DMR_BASIC, the contact section's basic node),
/// read from the store of the editor window the panel was made for. The record is the store's own
/// object, so each edit in the view is already in the RadioDataStore. The call match flag
/// (DMR_BASICPart3) is left out: the cluster models' layout (DmrBasicAltBytes) doesn't hold it.
/// </summary>
public sealed class ClusterDmrBasicPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterDmrBasicPanel(Form owner)
    {
        Name = StringLookup.fix(778216572);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        Load += delegate
        {
            RadioDataStore store = owner is MainForm3 ? ((MainForm3)owner).Project : ((MainForm2)owner).Device;
            view.Bind(store.GetDmrBasic(), "DMR_BASICPart3");
        };
    }
}

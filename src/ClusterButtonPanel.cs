using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Cluster-tree panel of the basic system's key functions (DBT_BUTTON), beside the one-touch call
/// node. The record is read from the editor window's store when the panel is first shown; it is the
/// store's own object, so each edit in the view is already in the RadioDataStore. The press
/// times and the keypad and knob defaults are left out: the cluster models' key layout
/// (ButtonFunctionBytes) holds only the keys' functions.
/// </summary>
public sealed class ClusterButtonPanel : UserControl
{
    private readonly RecordView view = new RecordView();

    public ClusterButtonPanel()
    {
        Name = StringLookup.fix(778217993);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        Load += delegate { view.Bind(((MainForm2)ParentForm).Device.GetButtonSettings(), "usLongPressDuration", "usEmerExitDuration", "ucDefKeyPadInput", "ucDefKnobFunction"); };
    }
}

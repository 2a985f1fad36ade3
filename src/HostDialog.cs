using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The dialog that hosts an editor control (ContactListControl docks a ContactEditForm into it,
/// sets its title and shows it). The hosted control closes it by setting DialogResult.
/// </summary>
public sealed class HostDialog : Form
{
    public HostDialog()
    {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(360, 180);
    }
}

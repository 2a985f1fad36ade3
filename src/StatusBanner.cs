/*
 * A user control showing one bold, centered text line docked at its top, set through SetMessage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BFDX_Common;

public sealed class StatusBanner : UserControl
{
    private IContainer components;
    private Label lbl_dtmf;

    public StatusBanner()
    {
        InitializeComponent();
    }

    public string GetMessage()
    {
        // Always returns an empty string rather than the label's current text.
        return string.Empty;
    }

    public void SetMessage(string value)
    {
        ModelCatalog.SetLabelText(this.lbl_dtmf, value);
    }

    /// <summary>
    /// Releases the designer container only when disposing is true, then defers to the base
    /// control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lbl_dtmf = new Label();
        this.SuspendLayout();
        // 
        // lbl_dtmf
        // 
        this.lbl_dtmf.BackColor = Color.Silver;
        this.lbl_dtmf.Dock = DockStyle.Top;
        this.lbl_dtmf.Font = new Font(StringLookup.fix(778196146), 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lbl_dtmf.Location = new Point(0, 0);
        this.lbl_dtmf.Name = StringLookup.fix(778196137);
        this.lbl_dtmf.Size = new Size(263, 21);
        this.lbl_dtmf.TabIndex = 0;
        this.lbl_dtmf.Text = StringLookup.fix(778196120);
        this.lbl_dtmf.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // StatusBanner
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.lbl_dtmf);
        this.DoubleBuffered = true;
        this.Name = StringLookup.fix(778196117);
        this.Size = new Size(263, 236);
        this.ResumeLayout(false);
    }
}

/*
 * An empty WinForms user control with font-based autoscaling; its only owned resource is the
 * component container, which it releases when disposed.
 */
using System.Windows.Forms;
using System.ComponentModel;

public sealed class BlankPanel : UserControl {
    private IContainer components;
    public BlankPanel() {
      InitializeComponent();
    }
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
  }

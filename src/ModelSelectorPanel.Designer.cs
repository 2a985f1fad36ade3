using System;

#region public partial class ModelSelectorPanel

public partial class ModelSelectorPanel
{
    #region protected override void Dispose(bool disposing)

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region private void InitializeComponent()

    private void InitializeComponent()
    {
        this.tblyMain = new System.Windows.Forms.TableLayoutPanel();
        this.lblCountry = new System.Windows.Forms.Label();
        this.lblModel = new System.Windows.Forms.Label();
        this.cboModelName = new System.Windows.Forms.ComboBox();
        this.cboModelCode = new System.Windows.Forms.ComboBox();
        this.lblSaleLock = new System.Windows.Forms.Label();
        this.chkBT = new System.Windows.Forms.CheckBox();
        this.chkGPS = new System.Windows.Forms.CheckBox();
        this.cboOptionFunctions = new System.Windows.Forms.ComboBox();
        this.lblOptionFunctions = new System.Windows.Forms.Label();
        this.cboHighVer = new System.Windows.Forms.ComboBox();
        this.chkMPower = new System.Windows.Forms.CheckBox();
        this.tblyMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblyMain
        // 
        this.tblyMain.AutoSize = true;
        this.tblyMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tblyMain.ColumnCount = 2;
        this.tblyMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tblyMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblyMain.Controls.Add(this.lblCountry, 0, 0);
        this.tblyMain.Controls.Add(this.lblModel, 0, 2);
        this.tblyMain.Controls.Add(this.cboModelName, 1, 0);
        this.tblyMain.Controls.Add(this.cboModelCode, 1, 2);
        this.tblyMain.Controls.Add(this.lblSaleLock, 0, 3);
        this.tblyMain.Controls.Add(this.chkBT, 1, 5);
        this.tblyMain.Controls.Add(this.chkGPS, 1, 4);
        this.tblyMain.Controls.Add(this.cboOptionFunctions, 1, 3);
        this.tblyMain.Controls.Add(this.lblOptionFunctions, 0, 1);
        this.tblyMain.Controls.Add(this.cboHighVer, 1, 1);
        this.tblyMain.Controls.Add(this.chkMPower, 1, 6);
        this.tblyMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblyMain.Location = new System.Drawing.Point(0, 0);
        this.tblyMain.Name = "tblyMain";
        this.tblyMain.RowCount = 8;
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblyMain.Size = new System.Drawing.Size(310, 192);
        this.tblyMain.TabIndex = 3;
        // 
        // lblCountry
        // 
        this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblCountry.AutoSize = true;
        this.lblCountry.Location = new System.Drawing.Point(57, 7);
        this.lblCountry.Name = "lblCountry";
        this.lblCountry.Size = new System.Drawing.Size(35, 12);
        this.lblCountry.TabIndex = 0;
        this.lblCountry.Text = "label1";
        // 
        // lblModel
        // 
        this.lblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblModel.AutoSize = true;
        this.lblModel.Location = new System.Drawing.Point(3, 59);
        this.lblModel.Name = "lblModel";
        this.lblModel.Size = new System.Drawing.Size(89, 12);
        this.lblModel.TabIndex = 1;
        this.lblModel.Text = "Product Model";
        // 
        // cboModelName
        // 
        this.cboModelName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cboModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboModelName.FormattingEnabled = true;
        this.cboModelName.Location = new System.Drawing.Point(98, 3);
        this.cboModelName.Name = "cboModelName";
        this.cboModelName.Size = new System.Drawing.Size(209, 20);
        this.cboModelName.TabIndex = 0;
        this.cboModelName.SelectedIndexChanged += new System.EventHandler(this.OnCboProductModelSelectedIndexChanged);
        // 
        // cboModelCode
        // 
        this.cboModelCode.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cboModelCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboModelCode.FormattingEnabled = true;
        this.cboModelCode.Location = new System.Drawing.Point(98, 55);
        this.cboModelCode.Name = "cboModelCode";
        this.cboModelCode.Size = new System.Drawing.Size(209, 20);
        this.cboModelCode.TabIndex = 1;
        this.cboModelCode.SelectedIndexChanged += new System.EventHandler(this.OnCboProductModelCodeSelectedIndexChanged);
        // 
        // lblSaleLock
        // 
        this.lblSaleLock.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblSaleLock.AutoSize = true;
        this.lblSaleLock.Location = new System.Drawing.Point(33, 85);
        this.lblSaleLock.Name = "lblSaleLock";
        this.lblSaleLock.Size = new System.Drawing.Size(59, 12);
        this.lblSaleLock.TabIndex = 13;
        this.lblSaleLock.Text = "SaleLock";
        // 
        // chkBT
        // 
        this.chkBT.AutoSize = true;
        this.chkBT.Location = new System.Drawing.Point(98, 129);
        this.chkBT.Name = "chkBT";
        this.chkBT.Size = new System.Drawing.Size(48, 16);
        this.chkBT.TabIndex = 17;
        this.chkBT.Text = "BT ";
        this.chkBT.UseVisualStyleBackColor = true;
        // 
        // chkGPS
        // 
        this.chkGPS.AutoSize = true;
        this.chkGPS.Location = new System.Drawing.Point(98, 107);
        this.chkGPS.Name = "chkGPS";
        this.chkGPS.Size = new System.Drawing.Size(42, 16);
        this.chkGPS.TabIndex = 17;
        this.chkGPS.Text = "GPS";
        this.chkGPS.UseVisualStyleBackColor = true;
        // 
        // cboOptionFunctions
        // 
        this.cboOptionFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cboOptionFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboOptionFunctions.FormattingEnabled = true;
        this.cboOptionFunctions.Location = new System.Drawing.Point(98, 81);
        this.cboOptionFunctions.Name = "cboOptionFunctions";
        this.cboOptionFunctions.Size = new System.Drawing.Size(209, 20);
        this.cboOptionFunctions.TabIndex = 19;
        this.cboOptionFunctions.SelectedIndexChanged += new System.EventHandler(this.OnCboOptionFunctionsSelectedIndexChanged);
        // 
        // lblOptionFunctions
        // 
        this.lblOptionFunctions.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblOptionFunctions.AutoSize = true;
        this.lblOptionFunctions.Location = new System.Drawing.Point(33, 33);
        this.lblOptionFunctions.Name = "lblOptionFunctions";
        this.lblOptionFunctions.Size = new System.Drawing.Size(59, 12);
        this.lblOptionFunctions.TabIndex = 0;
        this.lblOptionFunctions.Text = "HighVer";
        // 
        // cboHighVer
        // 
        this.cboHighVer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cboHighVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboHighVer.FormattingEnabled = true;
        this.cboHighVer.Items.AddRange(new object[] {"HighVer1",
        "HighVer2"});
        this.cboHighVer.Location = new System.Drawing.Point(98, 29);
        this.cboHighVer.Name = "cboHighVer";
        this.cboHighVer.Size = new System.Drawing.Size(209, 20);
        this.cboHighVer.TabIndex = 0;
        this.cboHighVer.SelectedIndexChanged += new System.EventHandler(this.OnCboHighVerIndexChanged);
        // 
        // chkMPower
        // 
        this.chkMPower.AutoSize = true;
        this.chkMPower.Location = new System.Drawing.Point(98, 151);
        this.chkMPower.Name = "chkMPower";
        this.chkMPower.Size = new System.Drawing.Size(60, 16);
        this.chkMPower.TabIndex = 17;
        this.chkMPower.Text = "MPower";
        this.chkMPower.UseVisualStyleBackColor = true;
        // 
        // gui_base_Impl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this.tblyMain);
        this.Name = "gui_base_Impl";
        this.Size = new System.Drawing.Size(310, 192);
        this.Load += new System.EventHandler(this.OnLoad);
        this.tblyMain.ResumeLayout(false);
        this.tblyMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tblyMain;
    private System.Windows.Forms.Label lblCountry;
    private System.Windows.Forms.Label lblModel;
    private System.Windows.Forms.ComboBox cboModelName;
    private System.Windows.Forms.ComboBox cboModelCode;
    private System.Windows.Forms.Label lblSaleLock;
    private System.Windows.Forms.CheckBox chkBT;
    private System.Windows.Forms.CheckBox chkGPS;
    private System.Windows.Forms.ComboBox cboOptionFunctions;
    private System.Windows.Forms.Label lblOptionFunctions;
    private System.Windows.Forms.ComboBox cboHighVer;
    private System.Windows.Forms.CheckBox chkMPower;
}

#endregion

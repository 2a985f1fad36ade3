/*
 * Lists the device's zones in a read-only grid. A double-clicked zone is reported, together with
 * the tree node given to BindZones, to listeners added through AddZoneSelected. The name column
 * has no data property, so each zone name is copied into its cell when the row is painted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.Model;

public sealed class ZoneGridControl : UserControl
{
	/// <summary>
	/// The tree node from the last BindZones call, passed along with every selection.
	/// </summary>
	private TreeNode currentNode;
	private IContainer components;
	private DataGridView zones;
	private Panel headerPanel;
	private Label zoneLabel;
	private DataGridViewTextBoxColumn zoneColumn;

	/// <summary>
	/// Kept private, so subscribers go through AddZoneSelected and RemoveZoneSelected.
	/// </summary>
	private event EventHandler<ZoneNodeEventArgs> ZoneSelected;

	public ZoneGridControl()
	{
		InitializeComponent();
	}

	public void AddZoneSelected(EventHandler<ZoneNodeEventArgs> listener)
	{
		ZoneSelected += listener;
	}

	public void RemoveZoneSelected(EventHandler<ZoneNodeEventArgs> listener)
	{
		ZoneSelected -= listener;
	}

	/// <summary>
	/// Runs on Load and fills both the header label and the column title from the same localized
	/// text.
	/// </summary>
	private void MainFormLanguageChanged(object sender, EventArgs e)
	{
		UpdatePlayUI();
	}
	private void UpdatePlayUI()
	{
		
		zoneLabel.Text = ModelCatalog.LocalizedStrings ["UIGT_TR_SMS_ZONE_NAME"];
		zoneColumn.HeaderText = ModelCatalog.LocalizedStrings ["UIGT_TR_SMS_ZONE_NAME"];
	}
	public void BindZones(TreeNode node, RadioDataStore store)
	{
		currentNode = node;
		// Clearing the source first drops the old binding before the store's zone list is bound.
		zones.DataSource = null;
		zones.AutoGenerateColumns = false;
		zones.DataSource = store.GetZones();
	}
	private void ZonesRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
	{
		
		var rect = e.RowBounds;
		Point p = rect.Location;
		p.X = rect.X ;
		var headerBounds = new Rectangle(p.X, p.Y, 
		                                 this.zones.RowHeadersWidth -4, 
		                                 e.RowBounds.Height);
		// Draws the 1-based row number right-aligned in the row header, in a box 4 pixels narrower
		// than the header.
		TextRenderer.DrawText(e.Graphics, (e.RowIndex+1).ToString(),
		                      this.zones.RowHeadersDefaultCellStyle.Font,
		                      headerBounds, 
		                      zones.RowHeadersDefaultCellStyle.ForeColor,
		                      TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
		
		DBT_ZONE subScene = (DBT_ZONE)zones.Rows[e.RowIndex].DataBoundItem;
		zones.Rows[e.RowIndex].Cells[0].Value = subScene.strZoneName;
	}
	private void zones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		// Clicks on headers report index -1 and are ignored.
		if(e.RowIndex >= 0 && e.ColumnIndex >=0)
		{
			DBT_ZONE zone = (DBT_ZONE) zones.Rows[e.RowIndex].DataBoundItem;
			OnZoneSelected(this,new ZoneNodeEventArgs(zone,currentNode));
		}
	}

	protected void OnZoneSelected(object sender, ZoneNodeEventArgs e)
	{
		// With no listeners the event is null, and nothing is raised.
		if (ZoneSelected != null) 
		{
			ZoneSelected(sender,e);
		}
	}

	/** Releases the unmanaged resources used by the Control and optionally releases the managed resources.
	 * @param disposing true to release both managed and unmanaged resources; false to release only unmanaged resources.
	 */
	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.zones = new DataGridView();
		this.headerPanel = new Panel();
		this.zoneLabel = new Label();
		this.zoneColumn = new DataGridViewTextBoxColumn();
		((ISupportInitialize)(this.zones)).BeginInit();
		this.headerPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// zones
		// 
		this.zones.AllowUserToAddRows = false;
		this.zones.AllowUserToDeleteRows = false;
		this.zones.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.zones.Columns.AddRange(new DataGridViewColumn[] {
			this.zoneColumn});
		this.zones.Dock = DockStyle.Fill;
		this.zones.Location = new Point(0, 24);
		this.zones.Name = StringLookup.fix(778185150);
		this.zones.ReadOnly = true;
		this.zones.RowTemplate.Height = 23;
		this.zones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.zones.Size = new Size(603, 447);
		this.zones.TabIndex = 3;
		this.zones.CellDoubleClick += new DataGridViewCellEventHandler(this.zones_CellDoubleClick);
		this.zones.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.ZonesRowPostPaint);
		// 
		// headerPanel
		// 
		this.headerPanel.Controls.Add(this.zoneLabel);
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Location = new Point(0, 0);
		this.headerPanel.Name = StringLookup.fix(778200734);
		this.headerPanel.Size = new Size(603, 24);
		this.headerPanel.TabIndex = 2;
		// 
		// zoneLabel
		// 
		this.zoneLabel.BackColor = Color.Silver;
		this.zoneLabel.Dock = DockStyle.Top;
		this.zoneLabel.Font = new Font(StringLookup.fix(778196146), 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		this.zoneLabel.Location = new Point(0, 0);
		this.zoneLabel.Name = StringLookup.fix(778185128);
		this.zoneLabel.Size = new Size(603, 23);
		this.zoneLabel.TabIndex = 0;
		this.zoneLabel.Text = StringLookup.fix(778187945);
		this.zoneLabel.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// zoneColumn
		// 
		this.zoneColumn.HeaderText = StringLookup.fix(778185115);
		this.zoneColumn.Name = StringLookup.fix(778185098);
		this.zoneColumn.ReadOnly = true;
		this.zoneColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.zoneColumn.Width = 450;
		// 
		// ZoneGridControl
		// 
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.zones);
		this.Controls.Add(this.headerPanel);
		this.Name = StringLookup.fix(778185080);
		this.Size = new Size(603, 471);
		this.Load += new EventHandler(this.MainFormLanguageChanged);
		((ISupportInitialize)(this.zones)).EndInit();
		this.headerPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}

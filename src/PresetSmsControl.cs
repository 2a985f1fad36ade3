/*
 * Shows the device's preset text messages in a one-column grid and writes edits back to the
 * device. On Load, stored texts are re-encoded first. A working list is then built with one slot
 * per device preset: each preset sits at the index given by its id, and empty slots are marked
 * 0xFF. Cell edits rewrite a slot, and validation sends the whole list to the device. The parent
 * form must be a MainForm2, whose Device holds the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.Model;

public sealed class PresetSmsControl : UserControl
{
	private IContainer components;
	private DataGridView smsPreset;
	private DataGridViewTextBoxColumn content;
	SmsDataHelper encodingSupport = new SmsDataHelper();
	/// <summary>
	/// Grid data source; slot i holds the preset whose id is i, or a placeholder with id 0xFF.
	/// </summary>
	IList<DBT_PRESET_SMS> listSMSs = new List<DBT_PRESET_SMS>();
	
	public PresetSmsControl()
	{
		InitializeComponent();
		// A non-null Tag makes the first showAllSms send the list to the device once and then
		// clear the Tag.
		this.Tag = "smsPreset";
	}


	private void showAllSms()
	{
		smsPreset.RowCount = 10;
		smsPreset.AutoGenerateColumns = false;
		
		int count = (((MainForm2)this.ParentForm).Device.GetPresetSms()).Count;
		for (int i =0; i < count; ++i ) {
			DBT_PRESET_SMS presetSMS = new DBT_PRESET_SMS ();
			presetSMS.ucSmsId = 0xFF;
			listSMSs.Add (presetSMS);
		}
		byte id = 0;
		// Ids are used as indexes into listSMSs, so each id other than 0xFF must be below the
		// preset count; e.g. a preset with id 3 at device position 0 lands in slot 3.
		for (int i =0; i <count; ++i) {
			id = ((MainForm2)this.ParentForm).Device.GetPresetSms ()[i].ucSmsId;
			if(id != 0xFF)
				listSMSs [id] = ((MainForm2)this.ParentForm).Device.GetPresetSms ()[i];
		}
		smsPreset.DataSource = listSMSs;
		if (Tag != null)
		{
			updatePreset();
			Tag = null;
		}
	}
	
	private void updatePreset()
	{
		// Commits a pending cell edit first, so CellEndEdit has updated listSMSs before the list
		// is sent.
		smsPreset.EndEdit();
		try
		{
			DBT_PRESET_SMS tmp = listSMSs [0];
			if (tmp.strContent == null) {
				byte[] t = (encodingSupport.EncodeText (string.Empty, 140*2));
				tmp.strContent = t;
				listSMSs [0] = tmp;
			}
			((MainForm2)this.ParentForm).Device.SetPresetSms (listSMSs);
			encodingSupport.CollectPresets(((MainForm2)this.ParentForm).Device);
			// Recomputes call types of one-call entries whose preset id is 0xFF, after the new
			// list is stored.
			encodingSupport.UpdateOneCallPresets(((MainForm2)this.ParentForm).Device);
		}
		catch
		{}
	}
	
	
	private void smsPresetRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
	{
		
		var rect = e.RowBounds;
		Point p = rect.Location;
		p.X = rect.X ;
		var headerBounds = new Rectangle(p.X, p.Y,
		                                 this.smsPreset.RowHeadersWidth -4,
		                                 e.RowBounds.Height);
		TextRenderer.DrawText(e.Graphics, (e.RowIndex+1).ToString(),
		                      this.smsPreset.RowHeadersDefaultCellStyle.Font,
		                      headerBounds, smsPreset.RowHeadersDefaultCellStyle.ForeColor,
		                      TextFormatFlags.VerticalCenter | TextFormatFlags.Right);


		// The cell text is decoded from the stored bytes on every paint, with NULs dropped;
		// placeholder rows are left alone.
		DBT_PRESET_SMS presetSMS = (DBT_PRESET_SMS)smsPreset.Rows[e.RowIndex].DataBoundItem;
		if(presetSMS.ucSmsId != 0xFF){
			string k = encodingSupport.DecodeText(presetSMS.strContent).Replace("\0", string.Empty);
			GridCells.SetValue(smsPreset.Rows[e.RowIndex].Cells[0], k);
		}
	}
	private void MainFormLanguageChanged(object sender, EventArgs e)
	{
		UpdatePlayUI();
		UpdateCharacterConversionString();
		showAllSms();
	}
	private void UpdatePlayUI()
	{
		
		content.HeaderText = ModelCatalog.LocalizedStrings ["UIGT_TR_PRESET_SMS_CONTENT"];
	}
	private void smsPreset_CellEndEdit(object sender, DataGridViewCellEventArgs e)
	{
		
		
		string k;
		int index;
		DBT_PRESET_SMS pSMS = new DBT_PRESET_SMS();
		index = e.RowIndex;
		try {
			if (smsPreset [0, index].Value != null) {
				k = smsPreset [0, index].Value.ToString().Replace("\0",string.Empty);
				smsPreset [0, index].Value = k;
				// 140 characters take 140*2 bytes in UTF-16; e.g. "Hi" on row 2 gives id 2, a
				// 280-byte buffer starting 'H',0,'i',0, and a length of 2.
				byte [] t = (encodingSupport.EncodeText(smsPreset [0, index].Value.ToString(),140*2));
				UInt16 len =(UInt16)smsPreset [0, index].Value.ToString().Length;
				pSMS.ucSmsId = (byte)index;
				pSMS.strContent = t;
				pSMS.usContentLen = len;
				listSMSs [index] = pSMS;
			}else{
				pSMS.ucSmsId = 0xFF;
				pSMS.usContentLen = 0;
				listSMSs[index] = pSMS;
				DM037_V2.Model.NS_DBT_ONECALL NPOneCall =new DM037_V2.Model.NS_DBT_ONECALL();
				
				for(int i =0;i < ((MainForm2)this.ParentForm).Device.GetNsOneCalls().Count;i++){
					NPOneCall = ((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i];
					if(NPOneCall.ucPresetSmsId == (byte)index){
						NPOneCall.ucPresetSmsId = 0xFF;
						((MainForm2)this.ParentForm).Device.GetNsOneCalls()[i] = NPOneCall;
					}
				}
			}
			// Only the cleared-cell path leaves content null here; it gets an empty 280-byte
			// buffer instead.
			if(listSMSs[index].strContent == null)
			{
				pSMS.strContent = (encodingSupport.EncodeText(string.Empty, 140*2));
				listSMSs[index] = pSMS;
			}
		}catch{}
		
	}
	
	private void SmsPresetFormValidated(object sender, EventArgs e)
	{
		updatePreset();
	}

	private void UpdateCharacterConversionString()
	{
		// Reads Limits.SmsCount entries, so the device list must hold at least that many;
		// usContentLen becomes the character count of the text up to its first NUL.
		for (int rowId = 0; rowId < Limits.SmsCount; rowId++) {
			if (((MainForm2)this.ParentForm).Device.GetPresetSms()[rowId].ucSmsId == 0xff) {
				continue;
			}

			string text = encodingSupport.DecodeText( ((MainForm2)this.ParentForm).Device.GetPresetSms()[rowId].strContent).Replace("\0", string.Empty);

			DBT_PRESET_SMS tmp = ((MainForm2)this.ParentForm).Device.GetPresetSms()[rowId];
			tmp.strContent = encodingSupport.EncodeText(text, 140*2);
			tmp.usContentLen = (ushort) text.Length;
			((MainForm2)this.ParentForm).Device.GetPresetSms()[rowId] = tmp;
		}
	}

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
		DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
		this.smsPreset = new DataGridView();
		this.content = new DataGridViewTextBoxColumn();
		((ISupportInitialize)(this.smsPreset)).BeginInit();
		this.SuspendLayout();
		// 
		// smsPreset
		// 
		this.smsPreset.AllowUserToAddRows = false;
		this.smsPreset.AllowUserToDeleteRows = false;
		this.smsPreset.AllowUserToResizeColumns = false;
		this.smsPreset.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
		this.smsPreset.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.smsPreset.Columns.AddRange(new DataGridViewColumn[] {
			this.content});
		dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle1.BackColor = SystemColors.Window;
		dataGridViewCellStyle1.Font = new Font(StringLookup.fix(778196146), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
		dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
		dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
		dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
		this.smsPreset.DefaultCellStyle = dataGridViewCellStyle1;
		this.smsPreset.Dock = DockStyle.Fill;
		// Mono's EditOnEnter puts the current cell in edit mode while the grid has no focus (when it is
		// bound), and each EndEdit then raises CellEndEdit with the cell's text from before it was
		// painted, which stored an empty first message: editing starts on a keystroke instead.
		this.smsPreset.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
		this.smsPreset.Location = new Point(0, 0);
		this.smsPreset.MultiSelect = false;
		this.smsPreset.Name = StringLookup.fix(778225152);
		this.smsPreset.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
		this.smsPreset.RowsDefaultCellStyle = dataGridViewCellStyle2;
		this.smsPreset.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
		this.smsPreset.RowTemplate.Height = 39;
		this.smsPreset.Size = new Size(297, 283);
		this.smsPreset.TabIndex = 5;
		this.smsPreset.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.smsPresetRowPostPaint);
		this.smsPreset.CellEndEdit += new DataGridViewCellEventHandler(this.smsPreset_CellEndEdit);
		// 
		// content
		// 
		this.content.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		this.content.DataPropertyName = StringLookup.fix(778225653);
		this.content.HeaderText = StringLookup.fix(778206271);
		this.content.MaxInputLength = 140;
		this.content.MinimumWidth = 100;
		this.content.Name = StringLookup.fix(778225632);
		this.content.SortMode = DataGridViewColumnSortMode.NotSortable;
		// 
		// PresetSmsControl
		// 
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.smsPreset);
		this.Name = StringLookup.fix(778217311);
		this.Size = new Size(297, 283);
		this.Load += new EventHandler(this.MainFormLanguageChanged);
		this.Validated += new EventHandler(this.SmsPresetFormValidated);
		((ISupportInitialize)(this.smsPreset)).EndInit();
		this.ResumeLayout(false);
	}
}

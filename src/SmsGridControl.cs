/*
 * Shows the device's SMS slots in a one-column grid and writes edits back to the device. On Load,
 * each used device record (id not 0xff) is decoded, stripped of NUL characters and re-encoded with
 * a length argument of 48. Next, a local list holding one placeholder per device record is filled
 * by id and bound to the grid. Ending a cell edit replaces that row's list entry. Validating the
 * control sends the whole list to the device and then resets its call preset links.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DM037_V2.Model;

#endregion

public sealed class SmsGridControl : UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView smstable;
    private System.Windows.Forms.DataGridViewTextBoxColumn messageColumn;
    private readonly SmsDataHelper dataHelper = new SmsDataHelper();
    /// <summary>
    /// Indexed by slot id: row i holds the record whose ucSmsId is i, or a placeholder whose id is
    /// 0xff.
    /// </summary>
    private readonly IList<CS_DBT_SMS> smsList = new List<CS_DBT_SMS>();

    public SmsGridControl()
    {
        InitializeComponent();
        // A non-null Tag works as a one-shot flag: the first LoadSmsList saves once and clears it,
        // so the normalized list is written back on first load.
        Tag = COMMON_SDC30s_UIText.ThresholdSetting;
    }

    private void LoadSmsList()
    {
        smstable.RowCount = 10;
        smstable.AutoGenerateColumns = false;
        // The device's record count decides how many slots the list gets.
        int SmsMaxCount = ((MainForm2)ParentForm).Device.GetCsSms().Count;
        for (int i = 0; i < SmsMaxCount; i++)
        {
            CS_DBT_SMS sms = new CS_DBT_SMS();
            sms.ucSmsId = 0xff;
            smsList.Add(sms);
        }
        for (int i = 0; i < SmsMaxCount; i++)
        {
            byte id = ((MainForm2) ParentForm).Device.GetCsSms()[i].ucSmsId;
            if (id == 0xff) continue;
            // Records are placed by id, not by position; a device record at position 3 with id 0
            // fills row 0. An id at or beyond the slot count throws here.
            smsList[id] = ((MainForm2) ParentForm).Device.GetCsSms()[i];
        }
        smstable.DataSource = smsList;

        if (Tag != null)
        {
            SaveSmsList();
            Tag = null;
        }
    }
    private void SaveSmsList()
    {
        smstable.EndEdit();
        try
        {

            // Only the first entry is checked for null content and given an encoded empty string
            // before the list is sent.
            CS_DBT_SMS sms = smsList[0];
            if (sms.strContent == null)
            {
                sms.strContent = dataHelper.EncodeText(String.Empty, 48);
                smsList[0] = sms;

            }
            ((MainForm2)ParentForm).Device.SetCsSms(smsList);
            dataHelper.ResetCallPresetLinks(((MainForm2)ParentForm).Device);
        }
        catch 
        {
            // Any exception from sending or resetting links is swallowed, so a failed save gives
            // no sign.
            return;
        }

    }
        


    private void smstable_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        Rectangle rectangle = e.RowBounds;
        
        Rectangle headerBounds = new Rectangle(rectangle.Location.X,
            rectangle.Location.Y,
            smstable.RowHeadersWidth-4,
            rectangle.Height);

        // Row headers are numbered from 1, right-aligned within the header width less 4 pixels.
        TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
            smstable.RowHeadersDefaultCellStyle.Font,
            headerBounds, smstable.RowHeadersDefaultCellStyle.ForeColor,
            TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

        CS_DBT_SMS sms = (CS_DBT_SMS)smstable.Rows[e.RowIndex].DataBoundItem;
        if (sms.ucSmsId != 0xff)
        {
            // Used rows show decoded text with NULs removed, written through GridCells, while the
            // bound property holds the encoded content.
            string strValue = dataHelper.DecodeText(sms.strContent).Replace("\0", String.Empty);
            GridCells.SetValue(smstable.Rows[e.RowIndex].Cells[0], strValue);
        }
    }

    private void SmsGridControl_Load(object sender, EventArgs e)
    {
        ApplyTexts();
        // Normalization must come before LoadSmsList so the records copied into the list already
        // carry cleaned content.
        NormalizeSmsContents();
        LoadSmsList();
    }

    private void ApplyTexts()
    {
        messageColumn.HeaderText = ModelCatalog.LocalizedStrings["MESSAGE"];
    }

    private void SmsGridControl_Validated(object sender, EventArgs e)
    {
        SaveSmsList();
    }
    
    private void smstable_RowLeave(object sender,DataGridViewCellEventArgs e)
    {

    }

    private void smstable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // Each edit builds a new record, so fields of the old entry other than those set below are
        // not kept.
        CS_DBT_SMS sms = new CS_DBT_SMS();
        int row = e.RowIndex;
        try
        {
            if (smstable[0, row].Value != null)
            {
                string strTemp = smstable[0, row].Value.ToString().Replace("\0", string.Empty);
                smstable[0, row].Value = strTemp;
                sms.strContent = dataHelper.EncodeText(((string)smstable[0, row].Value), 48);
                // The length counts characters after NUL removal: "Hi\0" gives 2.
                sms.usContentLen = (ushort)(smstable[0, row].Value.ToString().Length);
                sms.ucSmsId = (byte)row;
                smsList[row] = sms;
            }
            else
            {
                // An empty cell marks the slot unused.
                sms.ucSmsId = 0xff;
                sms.usContentLen = 0;
                smsList[row] = sms;
            }
            if (smsList[row].strContent == null)
            {
                sms.strContent = dataHelper.EncodeText(String.Empty, 48);
                smsList[row] = sms;

            }
        }
        catch
        {
            return;
        }
    }
       
    

    private void NormalizeSmsContents()
    {
        if (((MainForm2) ParentForm).Device.GetCsSms().Count >0 )
        {
            // The loop runs to Limits.MaxSmsCount, so the device list must hold at least that many
            // records.
            for (int i = 0; i < Limits.MaxSmsCount; i++)
            {
                CS_DBT_SMS sms = ((MainForm2)ParentForm).Device.GetCsSms()[i];
                if (sms.ucSmsId != 0xff)
                {
                    string strTemp = dataHelper.DecodeText(sms.strContent).Replace("\0", string.Empty);
                    sms.strContent = dataHelper.EncodeText(strTemp, 48);
                    sms.usContentLen = (ushort)(strTemp.Length);
                    ((MainForm2)ParentForm).Device.GetCsSms()[i] = sms;
                }
            }
        }
    }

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
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        this.smstable = new System.Windows.Forms.DataGridView();
        this.messageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.smstable)).BeginInit();
        this.SuspendLayout();
        // 
        // smstable
        // 
        this.smstable.AllowUserToAddRows = false;
        this.smstable.AllowUserToDeleteRows = false;
        this.smstable.AllowUserToResizeColumns = false;
        this.smstable.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        this.smstable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.smstable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.messageColumn});
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.smstable.DefaultCellStyle = dataGridViewCellStyle1;
        this.smstable.Dock = System.Windows.Forms.DockStyle.Fill;
        // Mono's EditOnEnter puts the current cell in edit mode while the grid has no focus (when it is
        // bound), and each EndEdit then raises CellEndEdit with the cell's text from before it was
        // painted, which stored an empty first message: editing starts on a keystroke instead.
        this.smstable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
        this.smstable.Location = new System.Drawing.Point(0, 0);
        this.smstable.MultiSelect = false;
        this.smstable.Name = "smstable";
        this.smstable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.smstable.RowsDefaultCellStyle = dataGridViewCellStyle2;
        this.smstable.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.smstable.RowTemplate.Height = 39;
        this.smstable.Size = new System.Drawing.Size(297, 283);
        this.smstable.TabIndex = 5;
        this.smstable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.smstable_CellEndEdit);
        this.smstable.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.smstable_RowLeave);
        this.smstable.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.smstable_RowPostPaint);
        // 
        // messageColumn
        // 
        this.messageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.messageColumn.DataPropertyName = "strContent";
        this.messageColumn.HeaderText = "信息";
        this.messageColumn.MaxInputLength = 23;
        this.messageColumn.MinimumWidth = 100;
        this.messageColumn.Name = "messageColumn";
        this.messageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // SmsGridControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.smstable);
        this.Name = "SDC30s_SmsUI";
        this.Size = new System.Drawing.Size(297, 283);
        this.Load += new System.EventHandler(this.SmsGridControl_Load);
        this.Validated += new System.EventHandler(this.SmsGridControl_Validated);
        ((System.ComponentModel.ISupportInitialize)(this.smstable)).EndInit();
        this.ResumeLayout(false);

    }
}

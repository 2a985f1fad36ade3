/*
 * A WinForms panel that edits one CS_DBT_SCAN scan-parameter record for the device owned by the
 * hosting MainForm2. On Load it fills the combo boxes and localized captions, then LoadScan reads
 * the device's RF band limits, copies the record into the controls and runs the reserve-channel
 * and channel-mode handlers by hand. Each time the control is validated, SaveScan copies the
 * controls back into the record, sends it to the device and drops fixed-channel lists that fall
 * outside the band. The _updating flag is shared by every handler so that control changes made by
 * code are not treated as user edits. Frequencies are kept in Hz as uint and shown in MHz.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX_Common;
using BFDX.Windows.Forms;
using DM037_V2.Model;

public sealed class ScanSettingsControl : UserControl
{
	/// <summary>
	/// While true, the SelectedIndexChanged and ValueChanged handlers do nothing, so combo, range
	/// and value changes made by code cause no recalculation or recursion.
	/// </summary>
	private bool _updating;

	/// <summary>
	/// Working receive and send base frequencies in Hz; the reserve-channel handler, the confirm
	/// button and the text-box validation change them before SaveScan reads the text boxes.
	/// </summary>
	private uint _revFreq;

	private uint _sendFreq;

	/// <summary>
	/// Band limits in Hz, taken from the product info in LoadScan; SaveScan and ClampFrequency
	/// compare against them.
	/// </summary>
	private uint _freqHigh;

	private uint _freqLow;

	/// <summary>
	/// The same band limits in whole MHz, used by ParseFrequency to clamp typed text.
	/// </summary>
	private ushort _freqHighMHz;

	private ushort _freqLowMHz;

	private ChannelScanManager _scanManager = new ChannelScanManager();

	private ModelCatalog _catalog = new ModelCatalog();

	private CS_DBT_SCAN _scan = new CS_DBT_SCAN(0u, 0u);

	/// <summary>
	/// Sign of the send-minus-receive offset: +1 puts send above receive. LoadScan sets -1 when
	/// receive is higher, and the confirm button flips it.
	/// </summary>
	private int _direction = 1;

	private IContainer components;

	private TableLayoutPanel layoutPanel;

	private Label lblBackPageScanThreshold;

	private Label lblTitle;

	private ExNumericUpDown nudBackPageScanThreshold;

	private Label lblBackPageScanIntervals;

	private Label lblChannelMode;

	private ComboBox cboChannelMode;

	private ExNumericUpDown nudBackPageScanIntervals;

	private Label lblBackPageFieldStrengthShift;

	private ExNumericUpDown nudBackPageFieldStrengthShift;

	private Label lblBackScanThreshold;

	private Label lblBackScanIntervals;

	private ExNumericUpDown nudBackScanThreshold;

	private ExNumericUpDown nudBackScanIntervals;

	private Label lblHandoffThreshold;

	private Label lblHandoffIntervals;

	private ExNumericUpDown nudHandoffThreshold;

	private ExNumericUpDown nudHandoffIntervals;

	private Label lblBackScanFieldStrengthShift;

	private ExNumericUpDown nudBackScanFieldStrengthShift;

	private Label lblScanMode;

	private ComboBox cboScanMode;

	private ExNumericUpDown nudFullScanStartChannel;

	private Label lblFullScanStartChannel;

	private Label lblFullScanEndChannel;

	private ExNumericUpDown nudFullScanEndChannel;

	private Label lblRevBasicFre;

	private Label lblSendBasicFre;

	private TextBox txtRevBasicFre;

	private TextBox txtSendBasicFre;

	private CheckBox chkBackPageScan;

	private CheckBox chkBackScan;

	private CheckBox chkHandoff;

	private CheckBox chkReceiveCrossover;

	private CheckBox chkEmissionCrossover;

	private Label lblThresholdDifference;

	private Label lblReceiveCrossoverThreshold;

	private Label lblEmissionCrossoverThreshold;

	private ExNumericUpDown nudThresholdDifference;

	private ExNumericUpDown nudEmissionCrossoverThreshold;

	private ExNumericUpDown nudReceiveCrossoverThreshold;

	private Label lblChannelSpacing;

	private Label lblReserveChannel;

	private ComboBox cboChannelSpacing;

	private ComboBox cboReserveChannel;

	private Button btnConfirmPlan;

	private Label lblChannelPlanHeader;

	private Label lblBackPageScanHeader;

	private Label lblBackScanHeader;

	private Label lblHandoffHeader;

	private CheckBox chkShowFre;

	private Label lblTest;

	/// <summary>
	/// Tag "Init" marks the first LoadScan, which then saves once and clears the tag.
	/// </summary>
	public ScanSettingsControl(CS_DBT_SCAN scanPara)
	{
		_scan = scanPara;
		InitializeComponent();
		Tag = "Init";
	}

	private void ScanSettingsControl_Load(object sender, EventArgs e)
	{
		// Lists must be bound before LoadScan, because LoadScan selects combo items by value.
		BindLists();
		LoadScan(_scan);
	}

	private void ScanSettingsControl_Validated(object sender, EventArgs e)
	{
		SaveScan();
	}

	private IList<ListItem> BuildChannelPlanItems()
	{
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem("分频点定频(单频)", ModelCatalog.LocalizedStrings[4.ToString()]));
		list.Add(new ListItem("分频点定频(道)", ModelCatalog.LocalizedStrings[1.ToString()]));
		return list;
	}

	/// <summary>
	/// Both scan-list entries are offered only when at least one fixed channel list on the device
	/// has the matching flag set. Requires ParentForm to be a MainForm2.
	/// </summary>
	private IList<ListItem> BuildScanModeItems()
	{
		bool hasList1 = false;
		bool hasList2 = false;
		foreach (CS_DBT_FIXED_CH_LIST item in ((MainForm2)base.ParentForm).Device.GetCsFixedChannelLists())
		{
			if (item.dbt_fixed_ch_listPromp1.ucPara1_1)
			{
				hasList1 = true;
			}
			if (item.dbt_fixed_ch_listPromp1.ucPara1_2)
			{
				hasList2 = true;
			}
		}
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem("分频点定频(单频)", ModelCatalog.LocalizedStrings[30.ToString()]));
		list.Add(new ListItem("分频点定频(道)", ModelCatalog.LocalizedStrings[29.ToString()]));
		if (hasList1)
		{
			list.Add(new ListItem("扫描列表", ModelCatalog.LocalizedStrings[28.ToString()] + "一(双频分频)"));
		}
		if (hasList2)
		{
			list.Add(new ListItem("扫描列表", ModelCatalog.LocalizedStrings[28.ToString()] + "二(双频分频)"));
		}
		return list;
	}

	private IList<ListItem> BuildChannelSpacingItems()
	{
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem("分频点定频(单频)", "全扫描"));
		return list;
	}

	private IList<ListItem> BuildReserveChannelItems()
	{
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem("分频点定频(单频)", "扫描列表一"));
		list.Add(new ListItem("分频点定频(道)", "扫描列表二"));
		return list;
	}

	/// <summary>
	/// DisplayMember and ValueMember are set before each DataSource, and binding happens under
	/// _updating so the selection changes caused by binding don't run the handlers.
	/// </summary>
	public void BindLists()
	{
		_updating = true;
		cboChannelMode.DisplayMember = "OutValue";
		cboChannelMode.ValueMember = "Index";
		cboChannelMode.DataSource = BuildChannelPlanItems();
		cboScanMode.DisplayMember = "OutValue";
		cboScanMode.ValueMember = "Index";
		cboScanMode.DataSource = BuildScanModeItems();
		cboChannelSpacing.DisplayMember = "OutValue";
		cboChannelSpacing.ValueMember = "Index";
		cboChannelSpacing.DataSource = BuildChannelSpacingItems();
		cboReserveChannel.DisplayMember = "OutValue";
		cboReserveChannel.ValueMember = "Index";
		cboReserveChannel.DataSource = BuildReserveChannelItems();
		lblTitle.Text = ModelCatalog.LocalizedStrings[61.ToString()];
		lblChannelPlanHeader.Text = ModelCatalog.LocalizedStrings[60.ToString()];
		lblChannelMode.Text = ModelCatalog.LocalizedStrings[60.ToString()];
		lblScanMode.Text = ModelCatalog.LocalizedStrings[59.ToString()];
		chkShowFre.Text = ModelCatalog.LocalizedStrings[58.ToString()];
		lblFullScanStartChannel.Text = ModelCatalog.LocalizedStrings[57.ToString()];
		lblFullScanEndChannel.Text = ModelCatalog.LocalizedStrings[56.ToString()];
		lblRevBasicFre.Text = ModelCatalog.LocalizedStrings[55.ToString()];
		lblSendBasicFre.Text = ModelCatalog.LocalizedStrings[51.ToString()];
		lblChannelSpacing.Text = ModelCatalog.LocalizedStrings[50.ToString()];
		lblReserveChannel.Text = ModelCatalog.LocalizedStrings[49.ToString()];
		btnConfirmPlan.Text = ModelCatalog.LocalizedStrings[48.ToString()];
		lblBackPageScanHeader.Text = ModelCatalog.LocalizedStrings[47.ToString()];
		chkBackPageScan.Text = ModelCatalog.LocalizedStrings[47.ToString()];
		lblBackPageScanThreshold.Text = ModelCatalog.LocalizedStrings[46.ToString()];
		lblBackPageScanIntervals.Text = ModelCatalog.LocalizedStrings[45.ToString()];
		lblBackPageFieldStrengthShift.Text = ModelCatalog.LocalizedStrings[44.ToString()];
		lblBackScanHeader.Text = ModelCatalog.LocalizedStrings[43.ToString()];
		chkBackScan.Text = ModelCatalog.LocalizedStrings[43.ToString()];
		lblBackScanThreshold.Text = ModelCatalog.LocalizedStrings[42.ToString()];
		lblBackScanIntervals.Text = ModelCatalog.LocalizedStrings[41.ToString()];
		lblBackScanFieldStrengthShift.Text = ModelCatalog.LocalizedStrings[40.ToString()];
		lblHandoffHeader.Text = ModelCatalog.LocalizedStrings[39.ToString()];
		chkHandoff.Text = ModelCatalog.LocalizedStrings[39.ToString()];
		lblHandoffThreshold.Text = ModelCatalog.LocalizedStrings[38.ToString()];
		lblHandoffIntervals.Text = ModelCatalog.LocalizedStrings[37.ToString()];
		lblThresholdDifference.Text = ModelCatalog.LocalizedStrings[36.ToString()];
		chkReceiveCrossover.Text = ModelCatalog.LocalizedStrings[35.ToString()];
		lblReceiveCrossoverThreshold.Text = ModelCatalog.LocalizedStrings[34.ToString()];
		chkEmissionCrossover.Text = ModelCatalog.LocalizedStrings[33.ToString()];
		lblEmissionCrossoverThreshold.Text = ModelCatalog.LocalizedStrings[32.ToString()];
		_updating = false;
	}

	/// <summary>
	/// The upper channel bound is the count of 12.5 kHz steps from the higher of the two base
	/// frequencies up to the band top. For example, high = 470,000,000 and base = 469,000,000 give
	/// (1,000,000 + 12,500) / 12,500 = 81. The result is capped at 4094 and the lower bound is
	/// always 1; the low argument is not used.
	/// </summary>
	private void UpdateChannelRange(uint low, uint high, uint revFreq, uint sendFreq)
	{
		uint baseFreq = revFreq;
		if (revFreq <= sendFreq)
		{
			baseFreq = sendFreq;
		}
		int minimum = 1;
		uint maximum = (high - baseFreq + 12500) / 12500;
		if (maximum > 4094)
		{
			maximum = 4094u;
		}
		_updating = true;
		nudFullScanStartChannel.Minimum = minimum;
		nudFullScanStartChannel.Maximum = maximum;
		nudFullScanEndChannel.Minimum = minimum;
		nudFullScanEndChannel.Maximum = maximum;
		// After the range changes, the stored start and end channels from _scan are written back
		// through SetClampedInt under _updating, so the cross-check handlers don't run.
		_catalog.SetClampedInt(nudFullScanStartChannel, (int)_scan.ucFullScanStartChannel);
		_catalog.SetClampedInt(nudFullScanEndChannel, (int)_scan.ucFullScanEndChannel);
		_updating = false;
	}

	public void LoadScan(CS_DBT_SCAN scanPara)
	{
		// Product info gives MHz; multiplying by 1,000,000 gives Hz, so 470 becomes 470,000,000.
		_freqHigh = ((MainForm2)base.ParentForm).Device.GetProductInfo().usRfFreqHigh * 1000000u;
		_freqLow = ((MainForm2)base.ParentForm).Device.GetProductInfo().usRfFreqLow * 1000000u;
		_freqHighMHz = ((MainForm2)base.ParentForm).Device.GetProductInfo().usRfFreqHigh;
		_freqLowMHz = ((MainForm2)base.ParentForm).Device.GetProductInfo().usRfFreqLow;
		// This runs before _scan is replaced by scanPara, so the channel range comes from the
		// record the control already held.
		UpdateChannelRange(_freqLow, _freqHigh, _scan.ucRevBasicFre, _scan.ucSendBasicFre);
		_updating = true;
		_scan = scanPara;
		_catalog.SelectComboItem(cboChannelMode, _scan.ucCHPlan.ToString());
		_catalog.SelectComboItem(cboScanMode, _scan.ucScanMode.ToString());
		chkShowFre.Checked = ((_scan.ucShowFre == 1) ? true : false);
		chkBackPageScan.Checked = _scan.ScanPart1.bBackPageScan;
		chkBackScan.Checked = _scan.ScanPart1.bBackScan;
		chkHandoff.Checked = _scan.ScanPart1.bHandoff;
		chkReceiveCrossover.Checked = _scan.ScanPart1.bReceiveCrossoverThreshold;
		chkEmissionCrossover.Checked = _scan.ScanPart1.bEmissionCrossoverThreshold;
		_revFreq = _scan.ucRevBasicFre;
		_sendFreq = _scan.ucSendBasicFre;
		if (_revFreq > _sendFreq)
		{
			_direction = -1;
		}
		// Shown in MHz with two to four decimals, so 450,012,500 Hz becomes "450.0125".
		txtRevBasicFre.Text = _catalog.RatioOf((int)_revFreq, 1000000).ToString("0.00##");
		txtSendBasicFre.Text = _catalog.RatioOf((int)_sendFreq, 1000000).ToString("0.00##");
		cboChannelSpacing.SelectedIndex = 0;
		// A gap of exactly 8 MHz between receive and send selects the second reserve entry; any
		// other gap selects the first. Because this runs under _updating, the handler is invoked
		// explicitly afterwards.
		long freqGap = Math.Abs((long)_revFreq - (long)_sendFreq);
		if (freqGap == 8000000)
		{
			_catalog.SelectComboItem(cboReserveChannel, "分频点定频(道)");
		}
		else
		{
			_catalog.SelectComboItem(cboReserveChannel, "分频点定频(单频)");
		}
		// _updating is cleared before the numeric values are assigned. A stored value outside a
		// control's Minimum/Maximum makes NumericUpDown.Value throw ArgumentOutOfRangeException.
		_updating = false;
		nudBackPageScanThreshold.Value = _scan.ucBackPageScanThreshold;
		nudBackPageScanIntervals.Value = _scan.ucBackPageScanIntervals;
		nudBackPageFieldStrengthShift.Value = _scan.ucBackPageFieldStrengthShift;
		nudBackScanThreshold.Value = _scan.ucBackScanThreshold;
		nudBackScanIntervals.Value = _scan.ucBackScanIntervals;
		nudBackScanFieldStrengthShift.Value = _scan.ucBackScanFieldStrengthShift;
		nudHandoffThreshold.Value = _scan.ucHandoffThreshold;
		nudHandoffIntervals.Value = _scan.ucHandoffIntervals;
		nudThresholdDifference.Value = _scan.ucThresholdDifference;
		nudReceiveCrossoverThreshold.Value = _scan.ucReceiveCrossoverThreshold;
		nudEmissionCrossoverThreshold.Value = _scan.ucEmissionCrossoverThreshold;
		// Running the handlers directly reapplies the reserve offset to the frequencies (and sends
		// them to the device) and sets whether scan mode is enabled, which selection under
		// _updating skipped.
		ReserveChannel_SelectedIndexChanged(null, null);
		ChannelMode_SelectedIndexChanged(null, null);
		// Tag is non-null only on the first load after construction, so the initial record is
		// written back to the device exactly once.
		if (Tag != null)
		{
			SaveScan();
			Tag = null;
		}
	}

	private void SaveScan()
	{
		_scan.ucCHPlan = byte.Parse(cboChannelMode.SelectedValue.ToString());
		_scan.ucScanMode = byte.Parse(cboScanMode.SelectedValue.ToString());
		_scan.ucShowFre = ((!chkShowFre.Checked) ? ((byte)0) : ((byte)1));
		_scan.ScanPart1.bBackPageScan = chkBackPageScan.Checked;
		_scan.ScanPart1.bBackScan = chkBackScan.Checked;
		_scan.ScanPart1.bHandoff = chkHandoff.Checked;
		_scan.ScanPart1.bReceiveCrossoverThreshold = chkReceiveCrossover.Checked;
		_scan.ScanPart1.bEmissionCrossoverThreshold = chkEmissionCrossover.Checked;
		// ParseFrequency clamps the MHz text into range. The MHz × 1,000,000 product is computed
		// as a double and truncated to uint.
		_scan.ucRevBasicFre = (uint)((double)ParseFrequency(txtRevBasicFre.Text) * 1000000.0);
		_scan.ucSendBasicFre = (uint)((double)ParseFrequency(txtSendBasicFre.Text) * 1000000.0);
		_scan.ucFullScanStartChannel = (ushort)nudFullScanStartChannel.Value;
		_scan.ucFullScanEndChannel = (ushort)nudFullScanEndChannel.Value;
		_scan.ucBackPageScanThreshold = (byte)nudBackPageScanThreshold.Value;
		_scan.ucBackPageScanIntervals = (byte)nudBackPageScanIntervals.Value;
		_scan.ucBackPageFieldStrengthShift = (byte)nudBackPageFieldStrengthShift.Value;
		_scan.ucBackScanThreshold = (byte)nudBackScanThreshold.Value;
		_scan.ucBackScanIntervals = (byte)nudBackScanIntervals.Value;
		_scan.ucBackScanFieldStrengthShift = (byte)nudBackScanFieldStrengthShift.Value;
		_scan.ucHandoffThreshold = (byte)nudHandoffThreshold.Value;
		_scan.ucHandoffIntervals = (byte)nudHandoffIntervals.Value;
		_scan.ucThresholdDifference = (byte)nudThresholdDifference.Value;
		_scan.ucReceiveCrossoverThreshold = (byte)nudReceiveCrossoverThreshold.Value;
		_scan.ucEmissionCrossoverThreshold = (byte)nudEmissionCrossoverThreshold.Value;
		((MainForm2)base.ParentForm).Device.SetCsScan(_scan);
		// With the record stored, fixed channel lists are checked against the new base
		// frequencies. An empty list is left untouched.
		IList<CS_DBT_FIXED_CH_LIST> list = ((MainForm2)base.ParentForm).Device.GetCsFixedChannelLists();
		if (list.Count == 0)
		{
			return;
		}
		IList<CS_DBT_FIXED_CH_LIST> keptLists = new List<CS_DBT_FIXED_CH_LIST>();
		for (int i = 0; i < list.Count; i++)
		{
			// Channel n sits (n − 1) × 12.5 kHz above each base. With receive base 450,000,000 and
			// ucCHNum 3, the receive frequency is 450,025,000. A list is kept only if both its
			// receive and send frequencies lie within the band.
			uint channelRevFreq = (uint)((long)_scan.ucRevBasicFre + (list[i].ucCHNum - 1) * 12500);
			uint channelSendFreq = (uint)((long)_scan.ucSendBasicFre + (list[i].ucCHNum - 1) * 12500);
			if (channelRevFreq >= _freqLow && channelRevFreq <= _freqHigh && channelSendFreq >= _freqLow && channelSendFreq <= _freqHigh)
			{
				keptLists.Add(list[i]);
			}
		}
		// If no list survives, the first list is reset to channel 1 at the base frequencies, so
		// the device always gets at least one list back.
		if (keptLists.Count == 0)
		{
			list[0].ucCHNum = 1;
			list[0].ucRevFre = _scan.ucRevBasicFre;
			list[0].ucSendFre = _scan.ucSendBasicFre;
			keptLists.Add(list[0]);
		}
		((MainForm2)base.ParentForm).Device.SetCsFixedChannelLists(keptLists);
	}

	private void FrequencyTextBox_Validating(object sender, CancelEventArgs e)
	{
		TextBox textBox = sender as TextBox;
		if (textBox == null)
		{
			return;
		}
		// The text is rewritten with two to four decimals, and the channel range is recomputed
		// from both boxes.
		decimal frequency = ParseFrequency(textBox.Text);
		textBox.Text = frequency.ToString("0.00##");
		_revFreq = (uint)((double)frequency * 1000000.0);
		uint revFreq = (uint)((double)ParseFrequency(txtRevBasicFre.Text) * 1000000.0);
		uint sendFreq = (uint)((double)ParseFrequency(txtSendBasicFre.Text) * 1000000.0);
		UpdateChannelRange(_freqLow, _freqHigh, revFreq, sendFreq);
	}

	/// <summary>
	/// Text that doesn't parse leaves 0, which is then raised to the lower limit. The accepted
	/// range is [low MHz − 50, high MHz]; with low 400 and high 470, "abc" gives 350 and "500"
	/// gives 470. The subtraction is done in int, so a small low value cannot wrap.
	/// </summary>
	private decimal ParseFrequency(string text)
	{
		decimal result = new decimal(0);
		decimal.TryParse(text, out result);
		if (result < (decimal)(_freqLowMHz - 50))
		{
			result = _freqLowMHz - 50;
		}
		else if (result > _freqHighMHz)
		{
			result = _freqHighMHz;
		}
		return result;
	}

	private void LayoutPanel_Click(object sender, EventArgs e)
	{
		// Moving focus to the panel takes it from an editor, which fires that editor's
		// Validating/Validated handlers.
		layoutPanel.Select();
	}

	/// <summary>
	/// Swaps receive and send, flips _direction, refreshes both boxes and pushes the pair to the
	/// device. The button is created hidden.
	/// </summary>
	private void ConfirmPlanButton_Click(object sender, EventArgs e)
	{
		_direction *= -1;
		uint oldRevFreq = _revFreq;
		_revFreq = _sendFreq;
		_sendFreq = oldRevFreq;
		txtRevBasicFre.Text = _catalog.RatioOf((int)_revFreq, 1000000).ToString("0.00##");
		txtSendBasicFre.Text = _catalog.RatioOf((int)_sendFreq, 1000000).ToString("0.00##");
		_scanManager.ApplyFrequencies(_revFreq, _sendFreq, ((MainForm2)base.ParentForm).Device);
	}

	private void ReserveChannel_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!_updating)
		{
			// Index 0 applies a 10 MHz offset and any other index 8 MHz. Send is clamped into the
			// band first, then receive is recomputed from the clamped send so the offset stays
			// exact. With receive at 465 MHz, direction +1 and high at 470 MHz, send becomes 470
			// MHz and receive 460 MHz.
			if (cboReserveChannel.SelectedIndex == 0)
			{
				_sendFreq = ClampFrequency((uint)((long)_revFreq + 10000000 * _direction));
				_revFreq = (uint)((long)_sendFreq - 10000000 * _direction);
			}
			else
			{
				_sendFreq = ClampFrequency((uint)((long)_revFreq + 8000000 * _direction));
				_revFreq = (uint)((long)_sendFreq - 8000000 * _direction);
			}
			txtRevBasicFre.Text = _catalog.RatioOf((int)_revFreq, 1000000).ToString("0.00##");
			txtSendBasicFre.Text = _catalog.RatioOf((int)_sendFreq, 1000000).ToString("0.00##");
			_scanManager.ApplyFrequencies(_revFreq, _sendFreq, ((MainForm2)base.ParentForm).Device);
		}
	}

	private void ChannelMode_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (_updating)
		{
			return;
		}
		// The second channel-plan entry forces scan mode to its second item and locks it; any
		// other plan unlocks scan mode without changing it.
		if (cboChannelMode.SelectedIndex == 1)
		{
			lblScanMode.Enabled = (cboScanMode.Enabled = false);
			cboScanMode.SelectedIndex = 1;
		}
		else
		{
			lblScanMode.Enabled = (cboScanMode.Enabled = true);
		}
	}

	/// <summary>
	/// Limits a Hz value to [_freqLow, _freqHigh], checking the top first; with a normal band the
	/// order doesn't matter.
	/// </summary>
	private uint ClampFrequency(uint frequency)
	{
		if (frequency > _freqHigh)
		{
			frequency = _freqHigh;
		}
		if (frequency < _freqLow)
		{
			frequency = _freqLow;
		}
		return frequency;
	}

	private void FullScanStartChannel_ValueChanged(object sender, EventArgs e)
	{
		if (!_updating)
		{
			decimal startChannel = nudFullScanStartChannel.Value;
			decimal endChannel = nudFullScanEndChannel.Value;
			// A start above the end is pulled down to the end. Because the write-back is done
			// under _updating, this handler isn't re-entered.
			if (startChannel > endChannel)
			{
				startChannel = endChannel;
				_updating = true;
				_catalog.SetClampedInt(nudFullScanStartChannel, (int)startChannel);
				_updating = false;
			}
			// Writes the channel straight into _scan, before any SaveScan.
			_scan.ucFullScanStartChannel = (ushort)startChannel;
		}
	}

	private void FullScanEndChannel_ValueChanged(object sender, EventArgs e)
	{
		if (!_updating)
		{
			decimal startChannel = nudFullScanStartChannel.Value;
			decimal endChannel = nudFullScanEndChannel.Value;
			// An end below the start is raised to the start; otherwise this mirrors the start
			// handler.
			if (endChannel < startChannel)
			{
				endChannel = startChannel;
				_updating = true;
				_catalog.SetClampedInt(nudFullScanEndChannel, (int)endChannel);
				_updating = false;
			}
			_scan.ucFullScanEndChannel = (ushort)endChannel;
		}
	}

	private void TestLabel_Click(object sender, EventArgs e)
	{
	}

	private void HandoffThreshold_Validated(object sender, EventArgs e)
	{
		// Both crossover thresholds get the handoff threshold as their lower bound. With a handoff
		// of 100, neither may go below 100.
		byte handoffThreshold = (byte)nudHandoffThreshold.Value;
		nudReceiveCrossoverThreshold.Minimum = (decimal)(int)handoffThreshold;
		nudEmissionCrossoverThreshold.Minimum = (decimal)(int)handoffThreshold;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Besides layout, this sets each numeric control's default range and value and wires every
	/// handler used above. The reserve-channel combo, its label and the confirm button start
	/// hidden, and the channel-spacing combo starts disabled.
	/// </summary>
	private void InitializeComponent()
	{
		layoutPanel = new TableLayoutPanel();
		lblTitle = new Label();
		lblBackScanThreshold = new Label();
		lblBackScanIntervals = new Label();
		nudBackScanThreshold = new ExNumericUpDown();
		nudBackScanIntervals = new ExNumericUpDown();
		lblHandoffIntervals = new Label();
		nudHandoffThreshold = new ExNumericUpDown();
		nudHandoffIntervals = new ExNumericUpDown();
		lblBackScanFieldStrengthShift = new Label();
		nudBackScanFieldStrengthShift = new ExNumericUpDown();
		lblHandoffThreshold = new Label();
		lblScanMode = new Label();
		cboScanMode = new ComboBox();
		lblChannelMode = new Label();
		cboChannelMode = new ComboBox();
		nudFullScanStartChannel = new ExNumericUpDown();
		lblFullScanStartChannel = new Label();
		lblFullScanEndChannel = new Label();
		nudFullScanEndChannel = new ExNumericUpDown();
		lblBackPageFieldStrengthShift = new Label();
		nudBackPageFieldStrengthShift = new ExNumericUpDown();
		lblBackPageScanIntervals = new Label();
		nudBackPageScanIntervals = new ExNumericUpDown();
		lblBackPageScanThreshold = new Label();
		nudBackPageScanThreshold = new ExNumericUpDown();
		lblRevBasicFre = new Label();
		lblSendBasicFre = new Label();
		txtRevBasicFre = new TextBox();
		txtSendBasicFre = new TextBox();
		chkBackPageScan = new CheckBox();
		chkBackScan = new CheckBox();
		chkHandoff = new CheckBox();
		chkReceiveCrossover = new CheckBox();
		chkEmissionCrossover = new CheckBox();
		lblThresholdDifference = new Label();
		lblReceiveCrossoverThreshold = new Label();
		lblEmissionCrossoverThreshold = new Label();
		nudThresholdDifference = new ExNumericUpDown();
		nudEmissionCrossoverThreshold = new ExNumericUpDown();
		nudReceiveCrossoverThreshold = new ExNumericUpDown();
		lblChannelSpacing = new Label();
		lblReserveChannel = new Label();
		cboChannelSpacing = new ComboBox();
		cboReserveChannel = new ComboBox();
		btnConfirmPlan = new Button();
		lblChannelPlanHeader = new Label();
		lblBackPageScanHeader = new Label();
		lblBackScanHeader = new Label();
		lblHandoffHeader = new Label();
		chkShowFre = new CheckBox();
		lblTest = new Label();
		layoutPanel.SuspendLayout();
		((ISupportInitialize)nudBackScanThreshold).BeginInit();
		((ISupportInitialize)nudBackScanIntervals).BeginInit();
		((ISupportInitialize)nudHandoffThreshold).BeginInit();
		((ISupportInitialize)nudHandoffIntervals).BeginInit();
		((ISupportInitialize)nudBackScanFieldStrengthShift).BeginInit();
		((ISupportInitialize)nudFullScanStartChannel).BeginInit();
		((ISupportInitialize)nudFullScanEndChannel).BeginInit();
		((ISupportInitialize)nudBackPageFieldStrengthShift).BeginInit();
		((ISupportInitialize)nudBackPageScanIntervals).BeginInit();
		((ISupportInitialize)nudBackPageScanThreshold).BeginInit();
		((ISupportInitialize)nudThresholdDifference).BeginInit();
		((ISupportInitialize)nudEmissionCrossoverThreshold).BeginInit();
		((ISupportInitialize)nudReceiveCrossoverThreshold).BeginInit();
		SuspendLayout();
		layoutPanel.AutoScroll = true;
		layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		layoutPanel.ColumnCount = 5;
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle());
		layoutPanel.ColumnStyles.Add(new ColumnStyle());
		layoutPanel.ColumnStyles.Add(new ColumnStyle());
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		layoutPanel.Controls.Add(lblTitle, 0, 0);
		layoutPanel.Controls.Add(lblBackScanThreshold, 1, 29);
		layoutPanel.Controls.Add(lblBackScanIntervals, 1, 30);
		layoutPanel.Controls.Add(nudBackScanThreshold, 2, 29);
		layoutPanel.Controls.Add(nudBackScanIntervals, 2, 30);
		layoutPanel.Controls.Add(lblHandoffIntervals, 1, 36);
		layoutPanel.Controls.Add(nudHandoffThreshold, 2, 35);
		layoutPanel.Controls.Add(nudHandoffIntervals, 2, 36);
		layoutPanel.Controls.Add(lblBackScanFieldStrengthShift, 1, 31);
		layoutPanel.Controls.Add(nudBackScanFieldStrengthShift, 2, 31);
		layoutPanel.Controls.Add(lblHandoffThreshold, 1, 35);
		layoutPanel.Controls.Add(lblScanMode, 1, 6);
		layoutPanel.Controls.Add(cboScanMode, 2, 6);
		layoutPanel.Controls.Add(lblChannelMode, 1, 4);
		layoutPanel.Controls.Add(cboChannelMode, 2, 4);
		layoutPanel.Controls.Add(nudFullScanStartChannel, 2, 8);
		layoutPanel.Controls.Add(lblFullScanStartChannel, 1, 8);
		layoutPanel.Controls.Add(lblFullScanEndChannel, 1, 9);
		layoutPanel.Controls.Add(nudFullScanEndChannel, 2, 9);
		layoutPanel.Controls.Add(lblBackPageFieldStrengthShift, 1, 25);
		layoutPanel.Controls.Add(nudBackPageFieldStrengthShift, 2, 25);
		layoutPanel.Controls.Add(lblBackPageScanIntervals, 1, 24);
		layoutPanel.Controls.Add(nudBackPageScanIntervals, 2, 24);
		layoutPanel.Controls.Add(lblBackPageScanThreshold, 1, 22);
		layoutPanel.Controls.Add(nudBackPageScanThreshold, 2, 22);
		layoutPanel.Controls.Add(lblRevBasicFre, 1, 14);
		layoutPanel.Controls.Add(lblSendBasicFre, 1, 15);
		layoutPanel.Controls.Add(txtRevBasicFre, 2, 14);
		layoutPanel.Controls.Add(txtSendBasicFre, 2, 15);
		layoutPanel.Controls.Add(chkBackPageScan, 1, 21);
		layoutPanel.Controls.Add(chkBackScan, 1, 28);
		layoutPanel.Controls.Add(chkHandoff, 1, 34);
		layoutPanel.Controls.Add(chkReceiveCrossover, 1, 38);
		layoutPanel.Controls.Add(chkEmissionCrossover, 1, 40);
		layoutPanel.Controls.Add(lblThresholdDifference, 1, 37);
		layoutPanel.Controls.Add(lblReceiveCrossoverThreshold, 1, 39);
		layoutPanel.Controls.Add(lblEmissionCrossoverThreshold, 1, 41);
		layoutPanel.Controls.Add(nudThresholdDifference, 2, 37);
		layoutPanel.Controls.Add(nudEmissionCrossoverThreshold, 2, 41);
		layoutPanel.Controls.Add(nudReceiveCrossoverThreshold, 2, 39);
		layoutPanel.Controls.Add(lblChannelSpacing, 1, 16);
		layoutPanel.Controls.Add(lblReserveChannel, 1, 17);
		layoutPanel.Controls.Add(cboChannelSpacing, 2, 16);
		layoutPanel.Controls.Add(cboReserveChannel, 2, 17);
		layoutPanel.Controls.Add(btnConfirmPlan, 2, 18);
		layoutPanel.Controls.Add(lblChannelPlanHeader, 1, 3);
		layoutPanel.Controls.Add(lblBackPageScanHeader, 1, 20);
		layoutPanel.Controls.Add(lblBackScanHeader, 1, 27);
		layoutPanel.Controls.Add(lblHandoffHeader, 1, 33);
		layoutPanel.Controls.Add(chkShowFre, 1, 7);
		layoutPanel.Controls.Add(lblTest, 4, 1);
		layoutPanel.Dock = DockStyle.Fill;
		layoutPanel.Location = new System.Drawing.Point(0, 0);
		layoutPanel.Name = "Panel1";
		layoutPanel.RowCount = 43;
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 14f));
		layoutPanel.Size = new System.Drawing.Size(696, 800);
		layoutPanel.TabIndex = 4;
		layoutPanel.Click += LayoutPanel_Click;
		lblTitle.AutoSize = true;
		lblTitle.BackColor = System.Drawing.SystemColors.ActiveBorder;
		layoutPanel.SetColumnSpan(lblTitle, 5);
		lblTitle.Dock = DockStyle.Fill;
		lblTitle.Font = new System.Drawing.Font("Times New Roman", 15.75f, System.Drawing.FontStyle.Bold);
		lblTitle.Location = new System.Drawing.Point(0, 0);
		lblTitle.Margin = new Padding(0);
		lblTitle.Name = "Label3";
		lblTitle.Size = new System.Drawing.Size(696, 25);
		lblTitle.TabIndex = 58;
		lblTitle.Text = "跳频扫描参数";
		lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		lblBackScanThreshold.Anchor = AnchorStyles.Right;
		lblBackScanThreshold.AutoSize = true;
		lblBackScanThreshold.Location = new System.Drawing.Point(196, 538);
		lblBackScanThreshold.Name = "Label16";
		lblBackScanThreshold.Size = new System.Drawing.Size(101, 12);
		lblBackScanThreshold.TabIndex = 75;
		lblBackScanThreshold.Text = "信道间衰减定时(s)";
		lblBackScanIntervals.Anchor = AnchorStyles.Right;
		lblBackScanIntervals.AutoSize = true;
		lblBackScanIntervals.Location = new System.Drawing.Point(196, 565);
		lblBackScanIntervals.Name = "Label17";
		lblBackScanIntervals.Size = new System.Drawing.Size(101, 12);
		lblBackScanIntervals.TabIndex = 74;
		lblBackScanIntervals.Text = "开机信道间衰减";
		nudBackScanThreshold.Arithmetic = true;
		nudBackScanThreshold.Location = new System.Drawing.Point(305, 534);
		nudBackScanThreshold.Margin = new Padding(5, 3, 3, 3);
		nudBackScanThreshold.Maximum = new decimal(new int[4] { 125, 0, 0, 0 });
		nudBackScanThreshold.MaximumText = null;
		nudBackScanThreshold.Minimum = new decimal(new int[4] { 60, 0, 0, 0 });
		nudBackScanThreshold.MinimumText = null;
		nudBackScanThreshold.Name = "neBackScanTime";
		nudBackScanThreshold.Size = new System.Drawing.Size(213, 21);
		nudBackScanThreshold.TabIndex = 77;
		nudBackScanThreshold.Value = new decimal(new int[4] { 100, 0, 0, 0 });
		nudBackScanIntervals.Arithmetic = true;
		nudBackScanIntervals.Location = new System.Drawing.Point(305, 561);
		nudBackScanIntervals.Margin = new Padding(5, 3, 3, 3);
		nudBackScanIntervals.Maximum = new decimal(new int[4] { 60, 0, 0, 0 });
		nudBackScanIntervals.MaximumText = null;
		nudBackScanIntervals.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
		nudBackScanIntervals.MinimumText = null;
		nudBackScanIntervals.Name = "neBackScanDepletion";
		nudBackScanIntervals.Size = new System.Drawing.Size(213, 21);
		nudBackScanIntervals.TabIndex = 76;
		nudBackScanIntervals.Value = new decimal(new int[4] { 5, 0, 0, 0 });
		lblHandoffIntervals.Anchor = AnchorStyles.Right;
		lblHandoffIntervals.AutoSize = true;
		lblHandoffIntervals.Location = new System.Drawing.Point(196, 707);
		lblHandoffIntervals.Name = "Label21";
		lblHandoffIntervals.Size = new System.Drawing.Size(101, 12);
		lblHandoffIntervals.TabIndex = 78;
		lblHandoffIntervals.Text = "接收交接门限(dB)";
		nudHandoffThreshold.Arithmetic = true;
		nudHandoffThreshold.Location = new System.Drawing.Point(305, 676);
		nudHandoffThreshold.Margin = new Padding(5, 3, 3, 3);
		nudHandoffThreshold.Maximum = new decimal(new int[4] { 120, 0, 0, 0 });
		nudHandoffThreshold.MaximumText = null;
		nudHandoffThreshold.Minimum = new decimal(new int[4] { 80, 0, 0, 0 });
		nudHandoffThreshold.MinimumText = null;
		nudHandoffThreshold.Name = "neHandoffThreshold";
		nudHandoffThreshold.Size = new System.Drawing.Size(213, 21);
		nudHandoffThreshold.TabIndex = 82;
		nudHandoffThreshold.Value = new decimal(new int[4] { 100, 0, 0, 0 });
		nudHandoffThreshold.Validated += HandoffThreshold_Validated;
		nudHandoffIntervals.Arithmetic = true;
		nudHandoffIntervals.Location = new System.Drawing.Point(305, 703);
		nudHandoffIntervals.Margin = new Padding(5, 3, 3, 3);
		nudHandoffIntervals.Maximum = new decimal(new int[4] { 10, 0, 0, 0 });
		nudHandoffIntervals.MaximumText = null;
		nudHandoffIntervals.Minimum = new decimal(new int[4] { 3, 0, 0, 0 });
		nudHandoffIntervals.MinimumText = null;
		nudHandoffIntervals.Name = "neHandoffIntervals";
		nudHandoffIntervals.Size = new System.Drawing.Size(213, 21);
		nudHandoffIntervals.TabIndex = 81;
		nudHandoffIntervals.Value = new decimal(new int[4] { 3, 0, 0, 0 });
		lblBackScanFieldStrengthShift.Anchor = AnchorStyles.Right;
		lblBackScanFieldStrengthShift.AutoSize = true;
		lblBackScanFieldStrengthShift.Location = new System.Drawing.Point(196, 592);
		lblBackScanFieldStrengthShift.Name = "Label23";
		lblBackScanFieldStrengthShift.Size = new System.Drawing.Size(101, 12);
		lblBackScanFieldStrengthShift.TabIndex = 84;
		lblBackScanFieldStrengthShift.Text = "开机衰减定时(min)";
		nudBackScanFieldStrengthShift.Arithmetic = true;
		nudBackScanFieldStrengthShift.Location = new System.Drawing.Point(305, 588);
		nudBackScanFieldStrengthShift.Margin = new Padding(5, 3, 3, 3);
		nudBackScanFieldStrengthShift.Maximum = new decimal(new int[4] { 30, 0, 0, 0 });
		nudBackScanFieldStrengthShift.MaximumText = null;
		nudBackScanFieldStrengthShift.Minimum = new decimal(new int[4] { 5, 0, 0, 0 });
		nudBackScanFieldStrengthShift.MinimumText = null;
		nudBackScanFieldStrengthShift.Name = "neBackScanRepetitions";
		nudBackScanFieldStrengthShift.Size = new System.Drawing.Size(213, 21);
		nudBackScanFieldStrengthShift.TabIndex = 85;
		nudBackScanFieldStrengthShift.Value = new decimal(new int[4] { 6, 0, 0, 0 });
		lblHandoffThreshold.Anchor = AnchorStyles.Right;
		lblHandoffThreshold.AutoSize = true;
		lblHandoffThreshold.Location = new System.Drawing.Point(196, 680);
		lblHandoffThreshold.Name = "Label19";
		lblHandoffThreshold.Size = new System.Drawing.Size(101, 12);
		lblHandoffThreshold.TabIndex = 79;
		lblHandoffThreshold.Text = "呼叫交接门限(dB)";
		lblScanMode.Anchor = AnchorStyles.Right;
		lblScanMode.AutoSize = true;
		lblScanMode.Location = new System.Drawing.Point(244, 97);
		lblScanMode.Name = "Label25";
		lblScanMode.Size = new System.Drawing.Size(53, 12);
		lblScanMode.TabIndex = 86;
		lblScanMode.Text = "扫描模式";
		cboScanMode.DropDownStyle = ComboBoxStyle.DropDownList;
		cboScanMode.FormattingEnabled = true;
		cboScanMode.Location = new System.Drawing.Point(305, 93);
		cboScanMode.Margin = new Padding(5, 3, 3, 3);
		cboScanMode.Name = "neScanMode";
		cboScanMode.Size = new System.Drawing.Size(213, 20);
		cboScanMode.TabIndex = 87;
		lblChannelMode.Anchor = AnchorStyles.Right;
		lblChannelMode.AutoSize = true;
		lblChannelMode.Location = new System.Drawing.Point(220, 71);
		lblChannelMode.Name = "Label13";
		lblChannelMode.Size = new System.Drawing.Size(77, 12);
		lblChannelMode.TabIndex = 66;
		lblChannelMode.Text = "信道规划模式";
		cboChannelMode.DropDownStyle = ComboBoxStyle.DropDownList;
		cboChannelMode.FormattingEnabled = true;
		cboChannelMode.Location = new System.Drawing.Point(305, 67);
		cboChannelMode.Margin = new Padding(5, 3, 3, 3);
		cboChannelMode.Name = "neChannelMode";
		cboChannelMode.Size = new System.Drawing.Size(213, 20);
		cboChannelMode.TabIndex = 67;
		cboChannelMode.SelectedIndexChanged += ChannelMode_SelectedIndexChanged;
		nudFullScanStartChannel.Arithmetic = true;
		nudFullScanStartChannel.Location = new System.Drawing.Point(305, 141);
		nudFullScanStartChannel.Margin = new Padding(5, 3, 3, 3);
		nudFullScanStartChannel.Maximum = new decimal(new int[4] { 4094, 0, 0, 0 });
		nudFullScanStartChannel.MaximumText = null;
		nudFullScanStartChannel.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
		nudFullScanStartChannel.MinimumText = null;
		nudFullScanStartChannel.Name = "neFullScanStartChannel";
		nudFullScanStartChannel.Size = new System.Drawing.Size(213, 21);
		nudFullScanStartChannel.TabIndex = 89;
		nudFullScanStartChannel.Value = new decimal(new int[4] { 1, 0, 0, 0 });
		nudFullScanStartChannel.ValueChanged += FullScanStartChannel_ValueChanged;
		lblFullScanStartChannel.Anchor = AnchorStyles.Right;
		lblFullScanStartChannel.AutoSize = true;
		lblFullScanStartChannel.Location = new System.Drawing.Point(196, 145);
		lblFullScanStartChannel.Name = "Label15";
		lblFullScanStartChannel.Size = new System.Drawing.Size(101, 12);
		lblFullScanStartChannel.TabIndex = 88;
		lblFullScanStartChannel.Text = "全扫描起始信道号";
		lblFullScanEndChannel.Anchor = AnchorStyles.Right;
		lblFullScanEndChannel.AutoSize = true;
		lblFullScanEndChannel.Location = new System.Drawing.Point(196, 172);
		lblFullScanEndChannel.Name = "Label16";
		lblFullScanEndChannel.Size = new System.Drawing.Size(101, 12);
		lblFullScanEndChannel.TabIndex = 90;
		lblFullScanEndChannel.Text = "全扫描终止信道号";
		nudFullScanEndChannel.Arithmetic = true;
		nudFullScanEndChannel.Location = new System.Drawing.Point(305, 168);
		nudFullScanEndChannel.Margin = new Padding(5, 3, 3, 3);
		nudFullScanEndChannel.Maximum = new decimal(new int[4] { 4095, 0, 0, 0 });
		nudFullScanEndChannel.MaximumText = null;
		nudFullScanEndChannel.Minimum = new decimal(new int[4] { 2, 0, 0, 0 });
		nudFullScanEndChannel.MinimumText = null;
		nudFullScanEndChannel.Name = "neFullScanEndChannel";
		nudFullScanEndChannel.Size = new System.Drawing.Size(213, 21);
		nudFullScanEndChannel.TabIndex = 91;
		nudFullScanEndChannel.Value = new decimal(new int[4] { 4095, 0, 0, 0 });
		nudFullScanEndChannel.ValueChanged += FullScanEndChannel_ValueChanged;
		lblBackPageFieldStrengthShift.Anchor = AnchorStyles.Right;
		lblBackPageFieldStrengthShift.AutoSize = true;
		lblBackPageFieldStrengthShift.Location = new System.Drawing.Point(196, 450);
		lblBackPageFieldStrengthShift.Name = "Label14";
		lblBackPageFieldStrengthShift.Size = new System.Drawing.Size(101, 12);
		lblBackPageFieldStrengthShift.TabIndex = 64;
		lblBackPageFieldStrengthShift.Text = "前页扫描场强偏移";
		nudBackPageFieldStrengthShift.Arithmetic = true;
		nudBackPageFieldStrengthShift.Location = new System.Drawing.Point(305, 446);
		nudBackPageFieldStrengthShift.Margin = new Padding(5, 3, 3, 3);
		nudBackPageFieldStrengthShift.Maximum = new decimal(new int[4] { 30, 0, 0, 0 });
		nudBackPageFieldStrengthShift.MaximumText = null;
		nudBackPageFieldStrengthShift.Minimum = new decimal(new int[4] { 5, 0, 0, 0 });
		nudBackPageFieldStrengthShift.MinimumText = null;
		nudBackPageFieldStrengthShift.Name = "neBackPageFieldStrengthShift";
		nudBackPageFieldStrengthShift.Size = new System.Drawing.Size(213, 21);
		nudBackPageFieldStrengthShift.TabIndex = 63;
		nudBackPageFieldStrengthShift.Value = new decimal(new int[4] { 6, 0, 0, 0 });
		lblBackPageScanIntervals.Anchor = AnchorStyles.Right;
		lblBackPageScanIntervals.AutoSize = true;
		lblBackPageScanIntervals.Location = new System.Drawing.Point(196, 423);
		lblBackPageScanIntervals.Name = "Label4";
		lblBackPageScanIntervals.Size = new System.Drawing.Size(101, 12);
		lblBackPageScanIntervals.TabIndex = 62;
		lblBackPageScanIntervals.Text = "前页扫描间隔时间";
		nudBackPageScanIntervals.Arithmetic = true;
		nudBackPageScanIntervals.Location = new System.Drawing.Point(305, 419);
		nudBackPageScanIntervals.Margin = new Padding(5, 3, 3, 3);
		nudBackPageScanIntervals.Maximum = new decimal(new int[4] { 10, 0, 0, 0 });
		nudBackPageScanIntervals.MaximumText = string.Empty;
		nudBackPageScanIntervals.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
		nudBackPageScanIntervals.MinimumText = null;
		nudBackPageScanIntervals.Name = "neBackPageScanIntervals";
		nudBackPageScanIntervals.Size = new System.Drawing.Size(213, 21);
		nudBackPageScanIntervals.TabIndex = 70;
		nudBackPageScanIntervals.Value = new decimal(new int[4] { 3, 0, 0, 0 });
		lblBackPageScanThreshold.Anchor = AnchorStyles.Right;
		lblBackPageScanThreshold.AutoSize = true;
		lblBackPageScanThreshold.Location = new System.Drawing.Point(196, 396);
		lblBackPageScanThreshold.Name = "Label13";
		lblBackPageScanThreshold.Size = new System.Drawing.Size(101, 12);
		lblBackPageScanThreshold.TabIndex = 59;
		lblBackPageScanThreshold.Text = "前页扫描电平门限";
		nudBackPageScanThreshold.Arithmetic = true;
		nudBackPageScanThreshold.Location = new System.Drawing.Point(305, 392);
		nudBackPageScanThreshold.Margin = new Padding(5, 3, 3, 3);
		nudBackPageScanThreshold.Maximum = new decimal(new int[4] { 120, 0, 0, 0 });
		nudBackPageScanThreshold.MaximumText = null;
		nudBackPageScanThreshold.Minimum = new decimal(new int[4] { 60, 0, 0, 0 });
		nudBackPageScanThreshold.MinimumText = null;
		nudBackPageScanThreshold.Name = "neBackPageScanThreshold";
		nudBackPageScanThreshold.Size = new System.Drawing.Size(213, 21);
		nudBackPageScanThreshold.TabIndex = 60;
		nudBackPageScanThreshold.Value = new decimal(new int[4] { 95, 0, 0, 0 });
		lblRevBasicFre.Anchor = AnchorStyles.Right;
		lblRevBasicFre.AutoSize = true;
		lblRevBasicFre.Location = new System.Drawing.Point(190, 199);
		lblRevBasicFre.Name = "Label26";
		lblRevBasicFre.Size = new System.Drawing.Size(107, 12);
		lblRevBasicFre.TabIndex = 93;
		lblRevBasicFre.Text = "接收扫描分界门限";
		lblSendBasicFre.Anchor = AnchorStyles.Right;
		lblSendBasicFre.AutoSize = true;
		lblSendBasicFre.Location = new System.Drawing.Point(190, 226);
		lblSendBasicFre.Name = "Label27";
		lblSendBasicFre.Size = new System.Drawing.Size(107, 12);
		lblSendBasicFre.TabIndex = 92;
		lblSendBasicFre.Text = "发射扫描分界门限";
		txtRevBasicFre.Location = new System.Drawing.Point(303, 195);
		txtRevBasicFre.Name = "neRevBasicFre";
		txtRevBasicFre.Size = new System.Drawing.Size(215, 21);
		txtRevBasicFre.TabIndex = 94;
		txtRevBasicFre.Validating += FrequencyTextBox_Validating;
		txtSendBasicFre.Location = new System.Drawing.Point(303, 222);
		txtSendBasicFre.Name = "neSendBasicFre";
		txtSendBasicFre.Size = new System.Drawing.Size(215, 21);
		txtSendBasicFre.TabIndex = 95;
		txtSendBasicFre.Validating += FrequencyTextBox_Validating;
		chkBackPageScan.Anchor = AnchorStyles.Right;
		chkBackPageScan.AutoSize = true;
		chkBackPageScan.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		chkBackPageScan.Location = new System.Drawing.Point(225, 370);
		chkBackPageScan.Name = "neFrontPageScan";
		chkBackPageScan.Size = new System.Drawing.Size(72, 16);
		chkBackPageScan.TabIndex = 96;
		chkBackPageScan.Text = "前页扫描";
		chkBackPageScan.UseVisualStyleBackColor = true;
		chkBackScan.Anchor = AnchorStyles.Right;
		chkBackScan.AutoSize = true;
		chkBackScan.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		chkBackScan.Location = new System.Drawing.Point(225, 512);
		chkBackScan.Name = "neFullScanIntervals";
		chkBackScan.Size = new System.Drawing.Size(72, 16);
		chkBackScan.TabIndex = 97;
		chkBackScan.Text = "开机扫描";
		chkBackScan.UseVisualStyleBackColor = true;
		chkHandoff.Anchor = AnchorStyles.Right;
		chkHandoff.AutoSize = true;
		chkHandoff.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		chkHandoff.Location = new System.Drawing.Point(225, 654);
		chkHandoff.Name = "neBackScanFieldStrengthShift";
		chkHandoff.Size = new System.Drawing.Size(72, 16);
		chkHandoff.TabIndex = 98;
		chkHandoff.Text = "呼叫交接";
		chkHandoff.UseVisualStyleBackColor = true;
		chkReceiveCrossover.Anchor = AnchorStyles.Right;
		chkReceiveCrossover.AutoSize = true;
		chkReceiveCrossover.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		chkReceiveCrossover.Location = new System.Drawing.Point(177, 757);
		chkReceiveCrossover.Name = "Label29";
		chkReceiveCrossover.Size = new System.Drawing.Size(120, 16);
		chkReceiveCrossover.TabIndex = 100;
		chkReceiveCrossover.Text = "接收扫描分界门限";
		chkReceiveCrossover.UseVisualStyleBackColor = true;
		chkEmissionCrossover.Anchor = AnchorStyles.Right;
		chkEmissionCrossover.AutoSize = true;
		chkEmissionCrossover.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		chkEmissionCrossover.Location = new System.Drawing.Point(177, 806);
		chkEmissionCrossover.Name = "Label30";
		chkEmissionCrossover.Size = new System.Drawing.Size(120, 16);
		chkEmissionCrossover.TabIndex = 99;
		chkEmissionCrossover.Text = "发射扫描分界门限";
		chkEmissionCrossover.UseVisualStyleBackColor = true;
		lblThresholdDifference.Anchor = AnchorStyles.Right;
		lblThresholdDifference.AutoSize = true;
		lblThresholdDifference.Location = new System.Drawing.Point(244, 734);
		lblThresholdDifference.Name = "Label32";
		lblThresholdDifference.Size = new System.Drawing.Size(53, 12);
		lblThresholdDifference.TabIndex = 103;
		lblThresholdDifference.Text = "电平门限";
		lblReceiveCrossoverThreshold.Anchor = AnchorStyles.Right;
		lblReceiveCrossoverThreshold.AutoSize = true;
		lblReceiveCrossoverThreshold.Location = new System.Drawing.Point(196, 783);
		lblReceiveCrossoverThreshold.Name = "Label31";
		lblReceiveCrossoverThreshold.Size = new System.Drawing.Size(101, 12);
		lblReceiveCrossoverThreshold.TabIndex = 102;
		lblReceiveCrossoverThreshold.Text = "接收扫描分界门限";
		lblEmissionCrossoverThreshold.Anchor = AnchorStyles.Right;
		lblEmissionCrossoverThreshold.AutoSize = true;
		lblEmissionCrossoverThreshold.Location = new System.Drawing.Point(196, 832);
		lblEmissionCrossoverThreshold.Name = "Label33";
		lblEmissionCrossoverThreshold.Size = new System.Drawing.Size(101, 12);
		lblEmissionCrossoverThreshold.TabIndex = 101;
		lblEmissionCrossoverThreshold.Text = "发射扫描分界门限";
		nudThresholdDifference.Arithmetic = true;
		nudThresholdDifference.Location = new System.Drawing.Point(305, 730);
		nudThresholdDifference.Margin = new Padding(5, 3, 3, 3);
		nudThresholdDifference.Maximum = new decimal(new int[4] { 30, 0, 0, 0 });
		nudThresholdDifference.MaximumText = null;
		nudThresholdDifference.Minimum = new decimal(new int[4] { 5, 0, 0, 0 });
		nudThresholdDifference.MinimumText = null;
		nudThresholdDifference.Name = "nuThresholdDifference";
		nudThresholdDifference.Size = new System.Drawing.Size(213, 21);
		nudThresholdDifference.TabIndex = 106;
		nudThresholdDifference.Value = new decimal(new int[4] { 30, 0, 0, 0 });
		nudEmissionCrossoverThreshold.Arithmetic = true;
		nudEmissionCrossoverThreshold.Location = new System.Drawing.Point(305, 828);
		nudEmissionCrossoverThreshold.Margin = new Padding(5, 3, 3, 3);
		nudEmissionCrossoverThreshold.Maximum = new decimal(new int[4] { 120, 0, 0, 0 });
		nudEmissionCrossoverThreshold.MaximumText = null;
		nudEmissionCrossoverThreshold.Minimum = new decimal(new int[4] { 80, 0, 0, 0 });
		nudEmissionCrossoverThreshold.MinimumText = null;
		nudEmissionCrossoverThreshold.Name = "neEmissionCrossoverThreshold";
		nudEmissionCrossoverThreshold.Size = new System.Drawing.Size(213, 21);
		nudEmissionCrossoverThreshold.TabIndex = 104;
		nudEmissionCrossoverThreshold.Value = new decimal(new int[4] { 100, 0, 0, 0 });
		nudReceiveCrossoverThreshold.Arithmetic = true;
		nudReceiveCrossoverThreshold.Location = new System.Drawing.Point(305, 779);
		nudReceiveCrossoverThreshold.Margin = new Padding(5, 3, 3, 3);
		nudReceiveCrossoverThreshold.Maximum = new decimal(new int[4] { 120, 0, 0, 0 });
		nudReceiveCrossoverThreshold.MaximumText = null;
		nudReceiveCrossoverThreshold.Minimum = new decimal(new int[4] { 80, 0, 0, 0 });
		nudReceiveCrossoverThreshold.MinimumText = null;
		nudReceiveCrossoverThreshold.Name = "neReceiveThreshold";
		nudReceiveCrossoverThreshold.Size = new System.Drawing.Size(213, 21);
		nudReceiveCrossoverThreshold.TabIndex = 105;
		nudReceiveCrossoverThreshold.Value = new decimal(new int[4] { 100, 0, 0, 0 });
		lblChannelSpacing.Anchor = AnchorStyles.Right;
		lblChannelSpacing.AutoSize = true;
		lblChannelSpacing.Location = new System.Drawing.Point(214, 253);
		lblChannelSpacing.Name = "Label36";
		lblChannelSpacing.Size = new System.Drawing.Size(83, 12);
		lblChannelSpacing.TabIndex = 108;
		lblChannelSpacing.Text = "信道间隔(kHz)";
		lblReserveChannel.Anchor = AnchorStyles.Right;
		lblReserveChannel.AutoSize = true;
		lblReserveChannel.Location = new System.Drawing.Point(244, 279);
		lblReserveChannel.Name = "Label37";
		lblReserveChannel.Size = new System.Drawing.Size(53, 12);
		lblReserveChannel.TabIndex = 107;
		lblReserveChannel.Text = "保马信道";
		lblReserveChannel.Visible = false;
		cboChannelSpacing.DropDownStyle = ComboBoxStyle.DropDownList;
		cboChannelSpacing.Enabled = false;
		cboChannelSpacing.FormattingEnabled = true;
		cboChannelSpacing.Location = new System.Drawing.Point(305, 249);
		cboChannelSpacing.Margin = new Padding(5, 3, 3, 3);
		cboChannelSpacing.Name = "neCHPlan";
		cboChannelSpacing.Size = new System.Drawing.Size(213, 20);
		cboChannelSpacing.TabIndex = 109;
		cboReserveChannel.DropDownStyle = ComboBoxStyle.DropDownList;
		cboReserveChannel.FormattingEnabled = true;
		cboReserveChannel.Location = new System.Drawing.Point(305, 275);
		cboReserveChannel.Margin = new Padding(5, 3, 3, 3);
		cboReserveChannel.Name = "neReserveCH";
		cboReserveChannel.Size = new System.Drawing.Size(213, 20);
		cboReserveChannel.TabIndex = 110;
		cboReserveChannel.Visible = false;
		cboReserveChannel.SelectedIndexChanged += ReserveChannel_SelectedIndexChanged;
		btnConfirmPlan.AutoSize = true;
		btnConfirmPlan.Dock = DockStyle.Left;
		btnConfirmPlan.Location = new System.Drawing.Point(303, 303);
		btnConfirmPlan.Margin = new Padding(3, 5, 3, 3);
		btnConfirmPlan.Name = "Button";
		btnConfirmPlan.Size = new System.Drawing.Size(87, 22);
		btnConfirmPlan.TabIndex = 111;
		btnConfirmPlan.Text = "信道规划确认";
		btnConfirmPlan.UseVisualStyleBackColor = true;
		btnConfirmPlan.Visible = false;
		btnConfirmPlan.Click += ConfirmPlanButton_Click;
		lblChannelPlanHeader.AutoSize = true;
		lblChannelPlanHeader.BackColor = System.Drawing.Color.Silver;
		layoutPanel.SetColumnSpan(lblChannelPlanHeader, 2);
		lblChannelPlanHeader.Dock = DockStyle.Fill;
		lblChannelPlanHeader.Font = new System.Drawing.Font("Times New Roman", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		lblChannelPlanHeader.Location = new System.Drawing.Point(177, 45);
		lblChannelPlanHeader.Name = "Label34";
		lblChannelPlanHeader.Size = new System.Drawing.Size(341, 19);
		lblChannelPlanHeader.TabIndex = 112;
		lblChannelPlanHeader.Text = "信道规划模式";
		lblChannelPlanHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		lblBackPageScanHeader.AutoSize = true;
		lblBackPageScanHeader.BackColor = System.Drawing.Color.Silver;
		layoutPanel.SetColumnSpan(lblBackPageScanHeader, 2);
		lblBackPageScanHeader.Dock = DockStyle.Fill;
		lblBackPageScanHeader.Font = new System.Drawing.Font("Times New Roman", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		lblBackPageScanHeader.Location = new System.Drawing.Point(177, 348);
		lblBackPageScanHeader.Name = "Label35";
		lblBackPageScanHeader.Size = new System.Drawing.Size(341, 19);
		lblBackPageScanHeader.TabIndex = 113;
		lblBackPageScanHeader.Text = "前页扫描";
		lblBackPageScanHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		lblBackScanHeader.AutoSize = true;
		lblBackScanHeader.BackColor = System.Drawing.Color.Silver;
		layoutPanel.SetColumnSpan(lblBackScanHeader, 2);
		lblBackScanHeader.Dock = DockStyle.Fill;
		lblBackScanHeader.Font = new System.Drawing.Font("Times New Roman", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		lblBackScanHeader.Location = new System.Drawing.Point(177, 490);
		lblBackScanHeader.Name = "Label38";
		lblBackScanHeader.Size = new System.Drawing.Size(341, 19);
		lblBackScanHeader.TabIndex = 114;
		lblBackScanHeader.Text = "开机扫描";
		lblBackScanHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		lblHandoffHeader.AutoSize = true;
		lblHandoffHeader.BackColor = System.Drawing.Color.Silver;
		layoutPanel.SetColumnSpan(lblHandoffHeader, 2);
		lblHandoffHeader.Dock = DockStyle.Fill;
		lblHandoffHeader.Font = new System.Drawing.Font("Times New Roman", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		lblHandoffHeader.Location = new System.Drawing.Point(177, 632);
		lblHandoffHeader.Name = "Label39";
		lblHandoffHeader.Size = new System.Drawing.Size(341, 19);
		lblHandoffHeader.TabIndex = 115;
		lblHandoffHeader.Text = "呼叫交接";
		lblHandoffHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		chkShowFre.Anchor = AnchorStyles.Right;
		chkShowFre.AutoSize = true;
		chkShowFre.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		chkShowFre.Location = new System.Drawing.Point(177, 119);
		chkShowFre.Name = "neShowFre";
		chkShowFre.Size = new System.Drawing.Size(120, 16);
		chkShowFre.TabIndex = 116;
		chkShowFre.Text = "SDC界面固定频率";
		chkShowFre.UseVisualStyleBackColor = true;
		lblTest.Anchor = AnchorStyles.Left;
		lblTest.AutoSize = true;
		lblTest.Location = new System.Drawing.Point(524, 29);
		lblTest.Name = "Label5";
		lblTest.Size = new System.Drawing.Size(29, 12);
		lblTest.TabIndex = 144;
		lblTest.Text = "TEST";
		lblTest.Visible = false;
		lblTest.Click += TestLabel_Click;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(layoutPanel);
		base.Name = "CtrlDM037V2ScanSet";
		base.Size = new System.Drawing.Size(696, 800);
		base.Load += ScanSettingsControl_Load;
		Validated += ScanSettingsControl_Validated;
		layoutPanel.ResumeLayout(false);
		layoutPanel.PerformLayout();
		((ISupportInitialize)nudBackScanThreshold).EndInit();
		((ISupportInitialize)nudBackScanIntervals).EndInit();
		((ISupportInitialize)nudHandoffThreshold).EndInit();
		((ISupportInitialize)nudHandoffIntervals).EndInit();
		((ISupportInitialize)nudBackScanFieldStrengthShift).EndInit();
		((ISupportInitialize)nudFullScanStartChannel).EndInit();
		((ISupportInitialize)nudFullScanEndChannel).EndInit();
		((ISupportInitialize)nudBackPageFieldStrengthShift).EndInit();
		((ISupportInitialize)nudBackPageScanIntervals).EndInit();
		((ISupportInitialize)nudBackPageScanThreshold).EndInit();
		((ISupportInitialize)nudThresholdDifference).EndInit();
		((ISupportInitialize)nudEmissionCrossoverThreshold).EndInit();
		((ISupportInitialize)nudReceiveCrossoverThreshold).EndInit();
		ResumeLayout(false);
	}
}

namespace App
{
    public partial class ConverterForm : System.Windows.Forms.Form {
	private void LoadSettings() {
		CollectFormData();
		int primaryResult = Native.NativeMethods.ApplyPrimary(
			sessionHandle, ref primaryRecord);
		int secondaryResult = Native.NativeMethods
			.ApplySecondary(
				sessionHandle, ref secondaryRecord);
		Native
			.NativeMethods.ApplyAux(
				sessionHandle, ref auxRecord);
		HandleStateChange(sessionHandle, scaleFactor);
	}

	private void SaveSettingsIfDue() {
		if (updateDepth > ConstantTable.GetInt(64800)) {
			return;
		}
		updateDepth += ConstantTable.GetInt(64804);
		CollectFormData();
		int primaryResult = Native
			.NativeMethods.ApplyPrimary(
				sessionHandle, ref primaryRecord);
		Native.NativeMethods.ApplySecondary(
			sessionHandle, ref secondaryRecord);
		int auxResult = Native.NativeMethods
			.ApplyAux(
				sessionHandle, ref auxRecord);
		if (livePreviewCheckBox.Checked) {
			isAutoSave = ConstantTable.GetInt(64808) != 0;
		}
		updateDepth -= ConstantTable.GetInt(64812);
	}

	private void ReleaseHandle() {
		if ((int)previewHandle != ConstantTable.GetInt(64816)) {
			Native
				.PreviewApi
				.Redraw(previewHandle);
		}
	}

	private void ResetHandle() {
		if ((int)previewHandle != ConstantTable.GetInt(64820)) {
			Native.PreviewApi
				.Release(previewHandle);
			previewHandle = (uint)ConstantTable.GetInt(64824);
		}
	}

	private void UpdateControlStates() {
		if (updateDepth > ConstantTable.GetInt(64828)) {
			return;
		}
		updateDepth += ConstantTable.GetInt(64832);
		bool unitSelected;
		System.Windows.Forms.Control optionControl;
		if (advancedMode) {
			if (
				(firstSourceCombo.SelectedItem != null)
				&& firstSourceCombo.SelectedItem.ToString() != StringTable.GetText(1505)) {
				firstCustomLabel.Enabled = firstCustomTextBox.Enabled = ConstantTable.GetInt(64836) != 0;
			} else {
				firstCustomLabel.Enabled = firstCustomTextBox.Enabled = ConstantTable.GetInt(64840) != 0;
			}

			if (
				(secondSourceCombo.SelectedItem != null)
				&& secondSourceCombo.SelectedItem.ToString() != StringTable.GetText(1505)) {
				secondCustomLabel.Enabled = secondCustomTextBox.Enabled = ConstantTable.GetInt(64844) != 0;
			} else {
				secondCustomLabel.Enabled = secondCustomTextBox.Enabled = ConstantTable.GetInt(64848) != 0;
			}

			unitSelected = ConstantTable.GetInt(64852) != 0;
			if (unitCombo.SelectedItem != null) {
				if (unitCombo.SelectedItem.ToString() != StringTable.GetText(1505)) {
					unitSelected = ConstantTable.GetInt(64856) != 0;
				}
			}
			resultLabel.Enabled = resultTextBox.Enabled =
				unitSelected;
			toUnitLabel.Enabled = fromUnitLabel.Enabled =
				unitSelected;
			toUnitBox.Enabled = fromUnitBox.Enabled =
				unitSelected;
		}
		foreach (System.Windows.Forms.Control child in optionsPanel.Controls) {
			optionControl = child;
			if (enableOptionsCheckBox.Checked) {
				optionControl.Enabled = ConstantTable.GetInt(64860) != 0;
			} else {
				optionControl.Enabled = ConstantTable.GetInt(64864) != 0;
			}
		}
		updateDepth -= ConstantTable.GetInt(64868);
	}

	private void InitializeScrollBars(object sender, System.EventArgs e) {
		updateDepth = ConstantTable.GetInt(64872);
		offsetScrollBar.Maximum = offsetScrollBar.LargeChange - ConstantTable.GetInt(64876) + ConstantTable.GetInt(64880);
		firstScrollBar.Maximum = firstScrollBar.LargeChange - ConstantTable.GetInt(64884) + ConstantTable.GetInt(64888);
		secondScrollBar.Maximum = secondScrollBar.LargeChange - ConstantTable.GetInt(64892) + ConstantTable.GetInt(64896);
		thirdScrollBar.Maximum = thirdScrollBar.LargeChange - ConstantTable.GetInt(64900) + ConstantTable.GetInt(64904);
		fourthScrollBar.Maximum = fourthScrollBar.LargeChange - ConstantTable.GetInt(64908) + ConstantTable.GetInt(64912);
		fifthScrollBar.Maximum = fifthScrollBar.LargeChange - ConstantTable.GetInt(64916) + ConstantTable.GetInt(64920);
		scrollBarsInitialized = ConstantTable.GetInt(64924) != 0;
		updateDepth = ConstantTable.GetInt(64928);
	}

	private void HandlePaint(object sender, System.Windows.Forms.PaintEventArgs e) {
		ReleaseHandle();
	}

	private void UpdateVisibility(object sender, System.EventArgs e) {
		ReleaseHandle();
		if ((uint)Native.Session.GetCount() < (uint)ConstantTable.GetInt(64932)) {
			noticeLabel.Visible = ConstantTable.GetInt(64936) != 0;
		} else {
			noticeLabel.Visible = ConstantTable.GetInt(64940) != 0;
		}
		if (Native.Level < (uint)ConstantTable.GetInt(64944)) {
			proFeatureItem1.ImageKey = "";
			proFeatureItem2.ImageKey = "";
			proFeatureItem3.ImageKey = "";
			proFeatureItem4.ImageKey = "";
			proFeatureItem5.ImageKey = "";
			proFeatureItem6.ImageKey = "";
			proFeatureLabel1.Visible = ConstantTable.GetInt(64948) != 0;
			proFeatureLabel2.Visible = ConstantTable.GetInt(64952) != 0;
			proFeatureLabel3.Visible = ConstantTable.GetInt(64956) != 0;
		}
	}

	private void HandleFormClosing(object sender, System.ComponentModel.CancelEventArgs e) {
		Program
			.OpenFile(StringTable.GetText(87155));
	}

	private void HandleOkClick(object sender, System.EventArgs e) {
		if (nameTextBox.Text != Native.DecodeName(
					primaryRecord.Name)) {
			int renameResult = Native
				.NativeMethods.SetName(
					sessionHandle, nameTextBox.Text);
			if (renameResult != 0) {
				nameTextBox.Focus();
				nameTextBox.SelectAll();
				Native.ErrorHandling.ShowLastError();
				return;
			}
			Native.NativeMethods.PageEntry
				entry;
			nint entryPointer = Native
				.NativeMethods.GetEntryPointer(
					sessionHandle);
			if (entryPointer == new System.IntPtr(ConstantTable.GetInt(64960))) {
				Native.ErrorHandling.ShowLastError();
				return;
			}
			entry = (Native.NativeMethods.PageEntry)System.Runtime.InteropServices.Marshal.PtrToStructure(
				entryPointer,
				typeof(Native.NativeMethods.PageEntry));
			primaryRecord.Name =
				entry.Name;
			updateDepth += ConstantTable.GetInt(64964);
			nameTextBox.Text = Native.DecodeName(
				primaryRecord.Name);
			updateDepth -= ConstantTable.GetInt(64968);
			((MainForm)Owner).ReloadItems(sessionHandle);
		}
		CollectFormData();
		int primaryResult = Native
			.NativeMethods.ApplyPrimary(
				sessionHandle, ref primaryRecord);
		Native.NativeMethods.ApplySecondary(
			sessionHandle, ref secondaryRecord);
		int auxResult = Native
			.NativeMethods.ApplyAux(
				sessionHandle, ref auxRecord);
		int commitResult = Native.NativeMethods
			.Commit(sessionHandle);
		ResetHandle();
		DialogResult = (System.Windows.Forms.DialogResult)ConstantTable.GetInt(64972);
		this.Hide();
	}

	private void HandleCancelClick(object sender, System.EventArgs e) {
		// The edits were applied live; Cancel writes back the records as they were loaded.
		if (canRestore) {
			Native.NativeMethods.SetPrimaryRecord(sessionHandle, ref savedPrimaryRecord);
			Native.NativeMethods.SetSecondaryRecord(sessionHandle, ref savedSecondaryRecord);
			Native.NativeMethods.SetAuxRecord(sessionHandle, ref savedAuxRecord);
		}
		ResetHandle();
		DialogResult = (System.Windows.Forms.DialogResult)ConstantTable.GetInt(64976);
		this.Hide();
	}

	private void HandleFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
		if ((int)e.CloseReason == ConstantTable.GetInt(64980)) {
			HandleCancelClick(sender, System.EventArgs.Empty);
		}
	}

	private void HandleAutoModeChanged(object sender, System.EventArgs e) {
		if (updateDepth > ConstantTable.GetInt(64984)) {
			return;
		}
		if (autoCheckBox.Checked) {
			Native.SetNumericValue(levelUpDown, new decimal(ConstantTable.GetInt(64988)));
		} else {
			Native.SetNumericValue(levelUpDown, new decimal(ConstantTable.GetInt(64992)));
		}
	}

	private void HandleSpinnerTick(object sender, System.EventArgs e) {
		updateDepth += ConstantTable.GetInt(64996);
		if (levelUpDown.Value == new decimal(ConstantTable.GetInt(65000))) {
			autoCheckBox.Checked = ConstantTable.GetInt(65004) != 0;
		} else {
			autoCheckBox.Checked = ConstantTable.GetInt(65008) != 0;
		}
		updateDepth -= ConstantTable.GetInt(65012);
	}

	private void HandleTrackValueChanged(object sender, System.EventArgs e) {
		if (offsetScrollBar.Value == ConstantTable.GetInt(65016)) {
			offsetLabel.Text = StringTable.GetText(72491);
		} else if (offsetScrollBar.Value < ConstantTable.GetInt(65020)) {
			offsetLabel.Text = string.Concat(ConstantTable.GetInt(65024) - offsetScrollBar.Value, StringTable.GetText(77142));
		} else if (offsetScrollBar.Value > ConstantTable.GetInt(65028)) {
			offsetLabel.Text = string.Concat(offsetScrollBar.Value - ConstantTable.GetInt(65032), StringTable.GetText(77155));
		} else {
			offsetLabel.Text = "";
		}
	}

	private void HandleFirstValueChanged(object sender, System.EventArgs e) {
		firstValueLabel.Text = string.Concat(firstScrollBar.Value,
			StringTable.GetText(43030));
		firstValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleSecondValueChanged(object sender, System.EventArgs e) {
		secondValueLabel.Text = string.Concat(secondScrollBar.Value,
			StringTable.GetText(43030));
		secondValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleThirdValueChanged(object sender, System.EventArgs e) {
		thirdValueLabel.Text = string.Concat(thirdScrollBar.Value,
			StringTable.GetText(43030));
		thirdValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleFourthValueChanged(object sender, System.EventArgs e) {
		fourthValueLabel.Text = string.Concat(fourthScrollBar.Value,
			StringTable.GetText(87202));
		fourthValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleFifthValueChanged(object sender, System.EventArgs e) {
		fifthValueLabel.Text = string.Concat(fifthScrollBar.Value,
			StringTable.GetText(43030));
		fifthValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleIdleTick(object sender, System.EventArgs e) {
		if (updateDepth > ConstantTable.GetInt(65036)) {
			return;
		}
		SaveSettingsIfDue();
	}

	// Dialog state. The three records are the input's main, data-channel and adjust records
	// (InputGetMain/Data/Adjust); moduleVersion/moduleName hold its location (latitude,
	// longitude) for the map link.
	private System.ComponentModel.IContainer components;
	private uint sessionHandle;
	private float scaleFactor;
	private bool showGeneralPanel;
	private bool showSizePanel;
	private bool showExtraPanel;
	private bool showTimingInfo;
	private NativeMethods.Codec.DeviceRecord primaryRecord;
	private NativeMethods.Codec.CaptureOptions secondaryRecord;
	private NativeMethods.Codec.RecordStatus auxRecord;
	private NativeMethods.Codec.DeviceRecord savedPrimaryRecord;
	private NativeMethods.Codec.CaptureOptions savedSecondaryRecord;
	private NativeMethods.Codec.RecordStatus savedAuxRecord;
	private bool canRestore;
	private double moduleVersion;
	private double moduleName;
	private uint previewHandle;
	private uint layoutFlags;
	private int updateDepth;
	private bool isInitialized;
	private bool hasChanges;
	private bool generalPageLoaded;
	private bool displayPageLoaded;
	private bool capturePageLoaded;
	private bool advancedMode;
	private bool isAutoSave;
	private bool isLocked;
	private bool isShowHidden;
	private bool isTraceOn;
	private bool scrollBarsInitialized;
	private int maxPages;
	private int minPages;
	private decimal minWidth;
	private decimal maxWidth;
	private decimal minRatio;
	private decimal maxRatio;

	/// <summary>
	/// The dialog starts without a preview; HandleStateChange(input, scale) loads an input.
	/// </summary>
	public ConverterForm()
	{
		previewHandle = (uint)ConstantTable.GetInt(64824);
		InitializeComponent();
		SpinBoxWrite.Clear(this);
	}

	private System.Windows.Forms.Panel headerPanel;
	private System.Windows.Forms.Panel mainPanel;
	private System.Windows.Forms.Label nameLabel;
	private System.Windows.Forms.TextBox nameTextBox;
	private System.Windows.Forms.Label idLabel;
	private System.Windows.Forms.Label modeLabel;
	private System.Windows.Forms.Label detailsLabel;
	private System.Windows.Forms.Label descriptionLabel;
	private System.Windows.Forms.LinkLabel versionLabel;
	private System.Windows.Forms.Label recordNumberLabel;
	private System.Windows.Forms.NumericUpDown recordNumberUpDown;
	private System.Windows.Forms.GroupBox timingGroup;
	private System.Windows.Forms.Label intervalLabel;
	private System.Windows.Forms.TextBox intervalTextBox;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Panel previewPanel;
	private System.Windows.Forms.Button refreshButton;
	private System.Windows.Forms.CheckBox autoRefreshCheckBox;
	private System.Windows.Forms.CheckBox livePreviewCheckBox;
	private System.Windows.Forms.Button scaleButton;
	private System.Windows.Forms.Button layerButton;
	private System.Windows.Forms.Button viewButton;
	private System.Windows.Forms.Button replaceButton;
	private System.Windows.Forms.Button importButton;
	private System.Windows.Forms.Button exportButton;
	private System.Windows.Forms.Label noticeLabel;
	private System.Windows.Forms.GroupBox generalGroup;
	private System.Windows.Forms.Label levelLabel;
	private System.Windows.Forms.NumericUpDown levelUpDown;
	private System.Windows.Forms.CheckBox autoCheckBox;
	private System.Windows.Forms.Label gainLabel;
	private System.Windows.Forms.NumericUpDown gainUpDown;
	private System.Windows.Forms.RadioButton modeRadioButton1;
	private System.Windows.Forms.RadioButton modeRadioButton2;
	private System.Windows.Forms.RadioButton modeRadioButton3;
	private System.Windows.Forms.RadioButton modeRadioButton4;
	private System.Windows.Forms.RadioButton layoutRadioDefault;
	private System.Windows.Forms.Label firstCaption;
	private System.Windows.Forms.HScrollBar firstScrollBar;
	private System.Windows.Forms.Label firstValueLabel;
	private System.Windows.Forms.Label secondCaption;
	private System.Windows.Forms.HScrollBar secondScrollBar;
	private System.Windows.Forms.Label secondValueLabel;
	private System.Windows.Forms.Label thirdCaption;
	private System.Windows.Forms.HScrollBar thirdScrollBar;
	private System.Windows.Forms.Label thirdValueLabel;
	private System.Windows.Forms.Label fourthCaption;
	private System.Windows.Forms.HScrollBar fourthScrollBar;
	private System.Windows.Forms.Label fourthValueLabel;
	private System.Windows.Forms.Label fifthCaption;
	private System.Windows.Forms.HScrollBar fifthScrollBar;
	private System.Windows.Forms.Label fifthValueLabel;
	private System.Windows.Forms.Label offsetCaption;
	private System.Windows.Forms.HScrollBar offsetScrollBar;
	private System.Windows.Forms.Label offsetLabel;
	private System.Windows.Forms.Label shiftLabel;
	private System.Windows.Forms.NumericUpDown offsetUpDown;
	private System.Windows.Forms.Label copiesLabel;
	private System.Windows.Forms.NumericUpDown copiesUpDown;
	private System.Windows.Forms.Label proFeatureItem4;
	private System.Windows.Forms.Label proFeatureItem5;
	private System.Windows.Forms.Label proFeatureItem6;
	private System.Windows.Forms.GroupBox sizeGroup;
	private System.Windows.Forms.Label topMarginCaption;
	private System.Windows.Forms.NumericUpDown topMarginUpDown;
	private System.Windows.Forms.Label bottomMarginCaption;
	private System.Windows.Forms.NumericUpDown bottomMarginUpDown;
	private System.Windows.Forms.Label leftMarginCaption;
	private System.Windows.Forms.NumericUpDown leftMarginUpDown;
	private System.Windows.Forms.Label rightMarginCaption;
	private System.Windows.Forms.NumericUpDown rightMarginUpDown;
	private System.Windows.Forms.Button zoomInButton;
	private System.Windows.Forms.Button zoomOutButton;
	private System.Windows.Forms.Label alignCaption;
	private System.Windows.Forms.ComboBox scalingComboBox;
	private System.Windows.Forms.RadioButton ratioRadio1;
	private System.Windows.Forms.RadioButton ratioRadio2;
	private System.Windows.Forms.RadioButton ratioRadio3;
	private System.Windows.Forms.RadioButton ratioRadio4;
	private System.Windows.Forms.RadioButton ratioRadioOther;
	private System.Windows.Forms.NumericUpDown customScaleUpDown;
	private System.Windows.Forms.Label proFeatureItem2;
	private System.Windows.Forms.Label borderCaption;
	private System.Windows.Forms.NumericUpDown borderWidthUpDown;
	private System.Windows.Forms.Label paddingCaption;
	private System.Windows.Forms.NumericUpDown paddingUpDown;
	private System.Windows.Forms.CheckBox backgroundCheckBox;
	private System.Windows.Forms.PictureBox logoPicture;
	private System.Windows.Forms.Button eyedropperButton;
	private System.Windows.Forms.Label proFeatureItem1;
	private System.Windows.Forms.CheckBox borderCheckBox;
	private System.Windows.Forms.Panel borderColorPanel;
	private System.Windows.Forms.CheckBox borderStyleCheckBox;
	private System.Windows.Forms.Label proFeatureItem3;
	private System.Windows.Forms.Label proFeatureLabel1;
	private System.Windows.Forms.Label proFeatureLabel2;
	private System.Windows.Forms.Label proFeatureLabel3;
	private System.Windows.Forms.GroupBox extraGroup;
	private System.Windows.Forms.Label timeCaption;
	private System.Windows.Forms.ComboBox firstSourceCombo;
	private System.Windows.Forms.Label channel1Caption;
	private System.Windows.Forms.ComboBox channel1ComboBox;
	private System.Windows.Forms.Label channel2Caption;
	private System.Windows.Forms.ComboBox channel2ComboBox;
	private System.Windows.Forms.Label channel3Caption;
	private System.Windows.Forms.ComboBox channel3ComboBox;
	private System.Windows.Forms.Label channel4Caption;
	private System.Windows.Forms.ComboBox secondSourceCombo;
	private System.Windows.Forms.Label firstCustomLabel;
	private System.Windows.Forms.TextBox firstCustomTextBox;
	private System.Windows.Forms.Label secondCustomLabel;
	private System.Windows.Forms.TextBox secondCustomTextBox;
	private System.Windows.Forms.Label triggerCaption;
	private System.Windows.Forms.ComboBox triggerComboBox;
	private System.Windows.Forms.Label unitCaption;
	private System.Windows.Forms.ComboBox unitCombo;
	private System.Windows.Forms.Label resultLabel;
	private System.Windows.Forms.TextBox resultTextBox;
	private System.Windows.Forms.Label fromUnitLabel;
	private System.Windows.Forms.ComboBox fromUnitBox;
	private System.Windows.Forms.Label toUnitLabel;
	private System.Windows.Forms.ComboBox toUnitBox;
	private System.Windows.Forms.Label fileTypeLabel;
	private System.Windows.Forms.ComboBox fileTypeBox;
	private System.Windows.Forms.Label thresholdLabel;
	private System.Windows.Forms.NumericUpDown thresholdUpDown;
	private System.Windows.Forms.Label optionLabel;
	private System.Windows.Forms.CheckBox enableCheckBox;
	private System.Windows.Forms.Label thresholdSourceCaption;
	private System.Windows.Forms.ComboBox thresholdSourceComboBox;
	private System.Windows.Forms.Label thresholdTargetCaption;
	private System.Windows.Forms.ComboBox thresholdTargetComboBox;
	private System.Windows.Forms.Label outputCaption;
	private System.Windows.Forms.ComboBox output1ComboBox;
	private System.Windows.Forms.ComboBox output2ComboBox;
	private System.Windows.Forms.ComboBox output3ComboBox;
	private System.Windows.Forms.Label adjustmentCaption;
	private System.Windows.Forms.NumericUpDown adjustmentUpDown;
	private System.Windows.Forms.CheckBox flagCheckBox1;
	private System.Windows.Forms.CheckBox enableOptionsCheckBox;
	private System.Windows.Forms.Panel optionsPanel;
	private System.Windows.Forms.CheckBox flagCheckBox2;
	private System.Windows.Forms.CheckBox flagCheckBox3;
	private System.Windows.Forms.NumericUpDown triggerLevelUpDown;
	private System.Windows.Forms.Label row1Label;
	private System.Windows.Forms.TextBox row1Key;
	private System.Windows.Forms.ComboBox row1TypeBox;
	private System.Windows.Forms.ComboBox row1UnitBox;
	private System.Windows.Forms.TextBox row1ValueBox;
	private System.Windows.Forms.Label row2Label;
	private System.Windows.Forms.TextBox row2Key;
	private System.Windows.Forms.ComboBox row2TypeBox;
	private System.Windows.Forms.ComboBox row2UnitBox;
	private System.Windows.Forms.TextBox row2ValueBox;
	private System.Windows.Forms.Label row3Label;
	private System.Windows.Forms.TextBox row3Key;
	private System.Windows.Forms.ComboBox row3TypeBox;
	private System.Windows.Forms.ComboBox row3UnitBox;
	private System.Windows.Forms.TextBox row3ValueBox;
	private System.Windows.Forms.Label row4Label;
	private System.Windows.Forms.TextBox row4Key;
	private System.Windows.Forms.ComboBox row4TypeBox;
	private System.Windows.Forms.ComboBox row4UnitBox;
	private System.Windows.Forms.TextBox row4ValueBox;
	private System.Windows.Forms.OpenFileDialog openDialog;
	private System.Windows.Forms.SaveFileDialog saveDialog;
	private System.Windows.Forms.Timer previewTimer;
	private System.Windows.Forms.Timer captureTimer;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.mainPanel = new System.Windows.Forms.Panel();
		this.nameLabel = new System.Windows.Forms.Label();
		this.nameTextBox = new System.Windows.Forms.TextBox();
		this.idLabel = new System.Windows.Forms.Label();
		this.modeLabel = new System.Windows.Forms.Label();
		this.detailsLabel = new System.Windows.Forms.Label();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.versionLabel = new System.Windows.Forms.LinkLabel();
		this.recordNumberLabel = new System.Windows.Forms.Label();
		this.recordNumberUpDown = new System.Windows.Forms.NumericUpDown();
		this.timingGroup = new System.Windows.Forms.GroupBox();
		this.intervalLabel = new System.Windows.Forms.Label();
		this.intervalTextBox = new System.Windows.Forms.TextBox();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.previewPanel = new System.Windows.Forms.Panel();
		this.refreshButton = new System.Windows.Forms.Button();
		this.autoRefreshCheckBox = new System.Windows.Forms.CheckBox();
		this.livePreviewCheckBox = new System.Windows.Forms.CheckBox();
		this.scaleButton = new System.Windows.Forms.Button();
		this.layerButton = new System.Windows.Forms.Button();
		this.viewButton = new System.Windows.Forms.Button();
		this.replaceButton = new System.Windows.Forms.Button();
		this.importButton = new System.Windows.Forms.Button();
		this.exportButton = new System.Windows.Forms.Button();
		this.noticeLabel = new System.Windows.Forms.Label();
		this.generalGroup = new System.Windows.Forms.GroupBox();
		this.levelLabel = new System.Windows.Forms.Label();
		this.levelUpDown = new System.Windows.Forms.NumericUpDown();
		this.autoCheckBox = new System.Windows.Forms.CheckBox();
		this.gainLabel = new System.Windows.Forms.Label();
		this.gainUpDown = new System.Windows.Forms.NumericUpDown();
		this.modeRadioButton1 = new System.Windows.Forms.RadioButton();
		this.modeRadioButton2 = new System.Windows.Forms.RadioButton();
		this.modeRadioButton3 = new System.Windows.Forms.RadioButton();
		this.modeRadioButton4 = new System.Windows.Forms.RadioButton();
		this.layoutRadioDefault = new System.Windows.Forms.RadioButton();
		this.firstCaption = new System.Windows.Forms.Label();
		this.firstScrollBar = new System.Windows.Forms.HScrollBar();
		this.firstValueLabel = new System.Windows.Forms.Label();
		this.secondCaption = new System.Windows.Forms.Label();
		this.secondScrollBar = new System.Windows.Forms.HScrollBar();
		this.secondValueLabel = new System.Windows.Forms.Label();
		this.thirdCaption = new System.Windows.Forms.Label();
		this.thirdScrollBar = new System.Windows.Forms.HScrollBar();
		this.thirdValueLabel = new System.Windows.Forms.Label();
		this.fourthCaption = new System.Windows.Forms.Label();
		this.fourthScrollBar = new System.Windows.Forms.HScrollBar();
		this.fourthValueLabel = new System.Windows.Forms.Label();
		this.fifthCaption = new System.Windows.Forms.Label();
		this.fifthScrollBar = new System.Windows.Forms.HScrollBar();
		this.fifthValueLabel = new System.Windows.Forms.Label();
		this.offsetCaption = new System.Windows.Forms.Label();
		this.offsetScrollBar = new System.Windows.Forms.HScrollBar();
		this.offsetLabel = new System.Windows.Forms.Label();
		this.shiftLabel = new System.Windows.Forms.Label();
		this.offsetUpDown = new System.Windows.Forms.NumericUpDown();
		this.copiesLabel = new System.Windows.Forms.Label();
		this.copiesUpDown = new System.Windows.Forms.NumericUpDown();
		this.proFeatureItem4 = new System.Windows.Forms.Label();
		this.proFeatureItem5 = new System.Windows.Forms.Label();
		this.proFeatureItem6 = new System.Windows.Forms.Label();
		this.sizeGroup = new System.Windows.Forms.GroupBox();
		this.topMarginCaption = new System.Windows.Forms.Label();
		this.topMarginUpDown = new System.Windows.Forms.NumericUpDown();
		this.bottomMarginCaption = new System.Windows.Forms.Label();
		this.bottomMarginUpDown = new System.Windows.Forms.NumericUpDown();
		this.leftMarginCaption = new System.Windows.Forms.Label();
		this.leftMarginUpDown = new System.Windows.Forms.NumericUpDown();
		this.rightMarginCaption = new System.Windows.Forms.Label();
		this.rightMarginUpDown = new System.Windows.Forms.NumericUpDown();
		this.zoomInButton = new System.Windows.Forms.Button();
		this.zoomOutButton = new System.Windows.Forms.Button();
		this.alignCaption = new System.Windows.Forms.Label();
		this.scalingComboBox = new System.Windows.Forms.ComboBox();
		this.ratioRadio1 = new System.Windows.Forms.RadioButton();
		this.ratioRadio2 = new System.Windows.Forms.RadioButton();
		this.ratioRadio3 = new System.Windows.Forms.RadioButton();
		this.ratioRadio4 = new System.Windows.Forms.RadioButton();
		this.ratioRadioOther = new System.Windows.Forms.RadioButton();
		this.customScaleUpDown = new System.Windows.Forms.NumericUpDown();
		this.proFeatureItem2 = new System.Windows.Forms.Label();
		this.borderCaption = new System.Windows.Forms.Label();
		this.borderWidthUpDown = new System.Windows.Forms.NumericUpDown();
		this.paddingCaption = new System.Windows.Forms.Label();
		this.paddingUpDown = new System.Windows.Forms.NumericUpDown();
		this.backgroundCheckBox = new System.Windows.Forms.CheckBox();
		this.logoPicture = new System.Windows.Forms.PictureBox();
		this.eyedropperButton = new System.Windows.Forms.Button();
		this.proFeatureItem1 = new System.Windows.Forms.Label();
		this.borderCheckBox = new System.Windows.Forms.CheckBox();
		this.borderColorPanel = new System.Windows.Forms.Panel();
		this.borderStyleCheckBox = new System.Windows.Forms.CheckBox();
		this.proFeatureItem3 = new System.Windows.Forms.Label();
		this.proFeatureLabel1 = new System.Windows.Forms.Label();
		this.proFeatureLabel2 = new System.Windows.Forms.Label();
		this.proFeatureLabel3 = new System.Windows.Forms.Label();
		this.extraGroup = new System.Windows.Forms.GroupBox();
		this.timeCaption = new System.Windows.Forms.Label();
		this.firstSourceCombo = new System.Windows.Forms.ComboBox();
		this.channel1Caption = new System.Windows.Forms.Label();
		this.channel1ComboBox = new System.Windows.Forms.ComboBox();
		this.channel2Caption = new System.Windows.Forms.Label();
		this.channel2ComboBox = new System.Windows.Forms.ComboBox();
		this.channel3Caption = new System.Windows.Forms.Label();
		this.channel3ComboBox = new System.Windows.Forms.ComboBox();
		this.channel4Caption = new System.Windows.Forms.Label();
		this.secondSourceCombo = new System.Windows.Forms.ComboBox();
		this.firstCustomLabel = new System.Windows.Forms.Label();
		this.firstCustomTextBox = new System.Windows.Forms.TextBox();
		this.secondCustomLabel = new System.Windows.Forms.Label();
		this.secondCustomTextBox = new System.Windows.Forms.TextBox();
		this.triggerCaption = new System.Windows.Forms.Label();
		this.triggerComboBox = new System.Windows.Forms.ComboBox();
		this.unitCaption = new System.Windows.Forms.Label();
		this.unitCombo = new System.Windows.Forms.ComboBox();
		this.resultLabel = new System.Windows.Forms.Label();
		this.resultTextBox = new System.Windows.Forms.TextBox();
		this.fromUnitLabel = new System.Windows.Forms.Label();
		this.fromUnitBox = new System.Windows.Forms.ComboBox();
		this.toUnitLabel = new System.Windows.Forms.Label();
		this.toUnitBox = new System.Windows.Forms.ComboBox();
		this.fileTypeLabel = new System.Windows.Forms.Label();
		this.fileTypeBox = new System.Windows.Forms.ComboBox();
		this.thresholdLabel = new System.Windows.Forms.Label();
		this.thresholdUpDown = new System.Windows.Forms.NumericUpDown();
		this.optionLabel = new System.Windows.Forms.Label();
		this.enableCheckBox = new System.Windows.Forms.CheckBox();
		this.thresholdSourceCaption = new System.Windows.Forms.Label();
		this.thresholdSourceComboBox = new System.Windows.Forms.ComboBox();
		this.thresholdTargetCaption = new System.Windows.Forms.Label();
		this.thresholdTargetComboBox = new System.Windows.Forms.ComboBox();
		this.outputCaption = new System.Windows.Forms.Label();
		this.output1ComboBox = new System.Windows.Forms.ComboBox();
		this.output2ComboBox = new System.Windows.Forms.ComboBox();
		this.output3ComboBox = new System.Windows.Forms.ComboBox();
		this.adjustmentCaption = new System.Windows.Forms.Label();
		this.adjustmentUpDown = new System.Windows.Forms.NumericUpDown();
		this.flagCheckBox1 = new System.Windows.Forms.CheckBox();
		this.enableOptionsCheckBox = new System.Windows.Forms.CheckBox();
		this.optionsPanel = new System.Windows.Forms.Panel();
		this.flagCheckBox2 = new System.Windows.Forms.CheckBox();
		this.flagCheckBox3 = new System.Windows.Forms.CheckBox();
		this.triggerLevelUpDown = new System.Windows.Forms.NumericUpDown();
		this.row1Label = new System.Windows.Forms.Label();
		this.row1Key = new System.Windows.Forms.TextBox();
		this.row1TypeBox = new System.Windows.Forms.ComboBox();
		this.row1UnitBox = new System.Windows.Forms.ComboBox();
		this.row1ValueBox = new System.Windows.Forms.TextBox();
		this.row2Label = new System.Windows.Forms.Label();
		this.row2Key = new System.Windows.Forms.TextBox();
		this.row2TypeBox = new System.Windows.Forms.ComboBox();
		this.row2UnitBox = new System.Windows.Forms.ComboBox();
		this.row2ValueBox = new System.Windows.Forms.TextBox();
		this.row3Label = new System.Windows.Forms.Label();
		this.row3Key = new System.Windows.Forms.TextBox();
		this.row3TypeBox = new System.Windows.Forms.ComboBox();
		this.row3UnitBox = new System.Windows.Forms.ComboBox();
		this.row3ValueBox = new System.Windows.Forms.TextBox();
		this.row4Label = new System.Windows.Forms.Label();
		this.row4Key = new System.Windows.Forms.TextBox();
		this.row4TypeBox = new System.Windows.Forms.ComboBox();
		this.row4UnitBox = new System.Windows.Forms.ComboBox();
		this.row4ValueBox = new System.Windows.Forms.TextBox();
		this.openDialog = new System.Windows.Forms.OpenFileDialog();
		this.saveDialog = new System.Windows.Forms.SaveFileDialog();
		this.previewTimer = new System.Windows.Forms.Timer(this.components);
		this.captureTimer = new System.Windows.Forms.Timer(this.components);
		((System.ComponentModel.ISupportInitialize)(this.recordNumberUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.levelUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gainUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.offsetUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.copiesUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.bottomMarginUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rightMarginUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.customScaleUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.borderWidthUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.paddingUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.thresholdUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.adjustmentUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.triggerLevelUpDown)).BeginInit();
		this.headerPanel.SuspendLayout();
		this.mainPanel.SuspendLayout();
		this.timingGroup.SuspendLayout();
		this.previewPanel.SuspendLayout();
		this.generalGroup.SuspendLayout();
		this.sizeGroup.SuspendLayout();
		this.borderColorPanel.SuspendLayout();
		this.extraGroup.SuspendLayout();
		this.optionsPanel.SuspendLayout();
		this.SuspendLayout();
		// headerPanel
		this.headerPanel.Location = new System.Drawing.Point(0, 0);
		this.headerPanel.Name = "headerPanel";
		this.headerPanel.Size = new System.Drawing.Size(600, 262);
		this.headerPanel.TabIndex = 0;
		this.Controls.Add(this.headerPanel);
		// mainPanel
		this.mainPanel.Location = new System.Drawing.Point(6, 4);
		this.mainPanel.Name = "mainPanel";
		this.mainPanel.Size = new System.Drawing.Size(588, 256);
		this.mainPanel.TabIndex = 0;
		this.headerPanel.Controls.Add(this.mainPanel);
		// nameLabel
		this.nameLabel.AutoEllipsis = true;
		this.nameLabel.Location = new System.Drawing.Point(8, 8);
		this.nameLabel.Name = "nameLabel";
		this.nameLabel.Size = new System.Drawing.Size(330, 16);
		this.nameLabel.TabIndex = 0;
		this.mainPanel.Controls.Add(this.nameLabel);
		// nameTextBox
		this.nameTextBox.Location = new System.Drawing.Point(8, 28);
		this.nameTextBox.Name = "nameTextBox";
		this.nameTextBox.Size = new System.Drawing.Size(200, 20);
		this.nameTextBox.TabIndex = 1;
		this.nameTextBox.TextChanged += new System.EventHandler(this.OnEmptyHandler);
		this.mainPanel.Controls.Add(this.nameTextBox);
		// idLabel
		this.idLabel.Location = new System.Drawing.Point(216, 31);
		this.idLabel.Name = "idLabel";
		this.idLabel.Size = new System.Drawing.Size(122, 16);
		this.idLabel.TabIndex = 2;
		this.mainPanel.Controls.Add(this.idLabel);
		// modeLabel
		this.modeLabel.AutoEllipsis = true;
		this.modeLabel.Location = new System.Drawing.Point(8, 54);
		this.modeLabel.Name = "modeLabel";
		this.modeLabel.Size = new System.Drawing.Size(330, 16);
		this.modeLabel.TabIndex = 3;
		this.mainPanel.Controls.Add(this.modeLabel);
		// detailsLabel
		this.detailsLabel.AutoEllipsis = true;
		this.detailsLabel.Location = new System.Drawing.Point(8, 72);
		this.detailsLabel.Name = "detailsLabel";
		this.detailsLabel.Size = new System.Drawing.Size(330, 16);
		this.detailsLabel.TabIndex = 4;
		this.mainPanel.Controls.Add(this.detailsLabel);
		// descriptionLabel
		this.descriptionLabel.AutoEllipsis = true;
		this.descriptionLabel.Location = new System.Drawing.Point(8, 90);
		this.descriptionLabel.Name = "descriptionLabel";
		this.descriptionLabel.Size = new System.Drawing.Size(330, 32);
		this.descriptionLabel.TabIndex = 5;
		this.mainPanel.Controls.Add(this.descriptionLabel);
		// versionLabel
		this.versionLabel.AutoEllipsis = true;
		this.versionLabel.Location = new System.Drawing.Point(8, 124);
		this.versionLabel.Name = "versionLabel";
		this.versionLabel.Size = new System.Drawing.Size(330, 16);
		this.versionLabel.TabIndex = 6;
		this.versionLabel.Click += new System.EventHandler(this.OpenHelpLinkInBrowser);
		this.mainPanel.Controls.Add(this.versionLabel);
		// recordNumberLabel
		this.recordNumberLabel.Location = new System.Drawing.Point(8, 148);
		this.recordNumberLabel.Name = "recordNumberLabel";
		this.recordNumberLabel.Size = new System.Drawing.Size(80, 16);
		this.recordNumberLabel.TabIndex = 7;
		this.recordNumberLabel.Text = "Record";
		this.mainPanel.Controls.Add(this.recordNumberLabel);
		// recordNumberUpDown
		this.recordNumberUpDown.Location = new System.Drawing.Point(92, 146);
		this.recordNumberUpDown.Name = "recordNumberUpDown";
		this.recordNumberUpDown.Size = new System.Drawing.Size(70, 20);
		this.recordNumberUpDown.TabIndex = 8;
		this.recordNumberUpDown.ValueChanged += new System.EventHandler(this.LoadRecordFromNumber);
		this.mainPanel.Controls.Add(this.recordNumberUpDown);
		// timingGroup
		this.timingGroup.Location = new System.Drawing.Point(8, 172);
		this.timingGroup.Name = "timingGroup";
		this.timingGroup.Size = new System.Drawing.Size(160, 48);
		this.timingGroup.TabIndex = 9;
		this.timingGroup.Text = "Timing";
		this.mainPanel.Controls.Add(this.timingGroup);
		// intervalLabel
		this.intervalLabel.Location = new System.Drawing.Point(8, 21);
		this.intervalLabel.Name = "intervalLabel";
		this.intervalLabel.Size = new System.Drawing.Size(60, 16);
		this.intervalLabel.TabIndex = 0;
		this.intervalLabel.Text = "Interval";
		this.timingGroup.Controls.Add(this.intervalLabel);
		// intervalTextBox
		this.intervalTextBox.Location = new System.Drawing.Point(72, 18);
		this.intervalTextBox.Name = "intervalTextBox";
		this.intervalTextBox.Size = new System.Drawing.Size(76, 20);
		this.intervalTextBox.TabIndex = 1;
		this.intervalTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnArrowKeysDown);
		this.intervalTextBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.timingGroup.Controls.Add(this.intervalTextBox);
		// okButton
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Location = new System.Drawing.Point(180, 226);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 10;
		this.okButton.Text = "OK";
		this.okButton.Click += new System.EventHandler(this.HandleOkClick);
		this.mainPanel.Controls.Add(this.okButton);
		// cancelButton
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Location = new System.Drawing.Point(262, 226);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 11;
		this.cancelButton.Text = "Cancel";
		this.cancelButton.Click += new System.EventHandler(this.HandleCancelClick);
		this.mainPanel.Controls.Add(this.cancelButton);
		// previewPanel
		this.previewPanel.BackColor = System.Drawing.Color.Black;
		this.previewPanel.Cursor = System.Windows.Forms.Cursors.SizeAll;
		this.previewPanel.Location = new System.Drawing.Point(346, 8);
		this.previewPanel.Name = "previewPanel";
		this.previewPanel.Size = new System.Drawing.Size(234, 132);
		this.previewPanel.TabIndex = 12;
		this.previewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HandlePaint);
		this.previewPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDownStartDrag);
		this.previewPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpEndDrag);
		this.previewPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMoveDrag);
		this.previewPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClickCapture);
		this.mainPanel.Controls.Add(this.previewPanel);
		// refreshButton
		this.refreshButton.UseVisualStyleBackColor = true;
		this.refreshButton.Location = new System.Drawing.Point(346, 144);
		this.refreshButton.Name = "refreshButton";
		this.refreshButton.Size = new System.Drawing.Size(70, 23);
		this.refreshButton.TabIndex = 13;
		this.refreshButton.Text = "Refresh";
		this.refreshButton.Click += new System.EventHandler(this.CaptureWithWaitCursor);
		this.mainPanel.Controls.Add(this.refreshButton);
		// autoRefreshCheckBox
		this.autoRefreshCheckBox.AutoSize = true;
		this.autoRefreshCheckBox.Location = new System.Drawing.Point(422, 148);
		this.autoRefreshCheckBox.Name = "autoRefreshCheckBox";
		this.autoRefreshCheckBox.TabIndex = 14;
		this.autoRefreshCheckBox.Text = "Auto";
		this.mainPanel.Controls.Add(this.autoRefreshCheckBox);
		// livePreviewCheckBox
		this.livePreviewCheckBox.AutoSize = true;
		this.livePreviewCheckBox.Checked = true;
		this.livePreviewCheckBox.Location = new System.Drawing.Point(490, 148);
		this.livePreviewCheckBox.Name = "livePreviewCheckBox";
		this.livePreviewCheckBox.TabIndex = 15;
		this.livePreviewCheckBox.Text = "Live";
		this.mainPanel.Controls.Add(this.livePreviewCheckBox);
		// scaleButton
		this.scaleButton.UseVisualStyleBackColor = true;
		this.scaleButton.Location = new System.Drawing.Point(346, 172);
		this.scaleButton.Name = "scaleButton";
		this.scaleButton.Size = new System.Drawing.Size(75, 23);
		this.scaleButton.TabIndex = 16;
		this.scaleButton.Text = "Scale...";
		this.scaleButton.Click += new System.EventHandler(this.EditDocumentSettings);
		this.mainPanel.Controls.Add(this.scaleButton);
		// layerButton
		this.layerButton.UseVisualStyleBackColor = true;
		this.layerButton.Location = new System.Drawing.Point(425, 172);
		this.layerButton.Name = "layerButton";
		this.layerButton.Size = new System.Drawing.Size(75, 23);
		this.layerButton.TabIndex = 17;
		this.layerButton.Text = "Layer...";
		this.layerButton.Click += new System.EventHandler(this.EditLayerSettings);
		this.mainPanel.Controls.Add(this.layerButton);
		// viewButton
		this.viewButton.UseVisualStyleBackColor = true;
		this.viewButton.Location = new System.Drawing.Point(504, 172);
		this.viewButton.Name = "viewButton";
		this.viewButton.Size = new System.Drawing.Size(76, 23);
		this.viewButton.TabIndex = 18;
		this.viewButton.Text = "View...";
		this.viewButton.Click += new System.EventHandler(this.OnOpenSettingsDialog);
		this.mainPanel.Controls.Add(this.viewButton);
		// replaceButton
		this.replaceButton.UseVisualStyleBackColor = true;
		this.replaceButton.Location = new System.Drawing.Point(346, 200);
		this.replaceButton.Name = "replaceButton";
		this.replaceButton.Size = new System.Drawing.Size(112, 23);
		this.replaceButton.TabIndex = 19;
		this.replaceButton.Text = "Replace media...";
		this.replaceButton.Click += new System.EventHandler(this.OpenDocument);
		this.mainPanel.Controls.Add(this.replaceButton);
		// importButton
		this.importButton.UseVisualStyleBackColor = true;
		this.importButton.Location = new System.Drawing.Point(462, 200);
		this.importButton.Name = "importButton";
		this.importButton.Size = new System.Drawing.Size(57, 23);
		this.importButton.TabIndex = 20;
		this.importButton.Text = "Import...";
		this.importButton.Click += new System.EventHandler(this.OpenInputFile);
		this.mainPanel.Controls.Add(this.importButton);
		// exportButton
		this.exportButton.UseVisualStyleBackColor = true;
		this.exportButton.Location = new System.Drawing.Point(523, 200);
		this.exportButton.Name = "exportButton";
		this.exportButton.Size = new System.Drawing.Size(57, 23);
		this.exportButton.TabIndex = 21;
		this.exportButton.Text = "Export...";
		this.exportButton.Click += new System.EventHandler(this.SaveOutputFile);
		this.mainPanel.Controls.Add(this.exportButton);
		// noticeLabel
		this.noticeLabel.Visible = false;
		this.noticeLabel.Location = new System.Drawing.Point(346, 230);
		this.noticeLabel.Name = "noticeLabel";
		this.noticeLabel.Size = new System.Drawing.Size(234, 16);
		this.noticeLabel.TabIndex = 22;
		this.noticeLabel.Text = "Some settings need a higher edition.";
		this.mainPanel.Controls.Add(this.noticeLabel);
		// generalGroup
		this.generalGroup.Location = new System.Drawing.Point(6, 268);
		this.generalGroup.Name = "generalGroup";
		this.generalGroup.Size = new System.Drawing.Size(588, 196);
		this.generalGroup.TabIndex = 1;
		this.generalGroup.Text = "Picture";
		this.Controls.Add(this.generalGroup);
		// levelLabel
		this.levelLabel.Location = new System.Drawing.Point(10, 22);
		this.levelLabel.Name = "levelLabel";
		this.levelLabel.Size = new System.Drawing.Size(70, 16);
		this.levelLabel.TabIndex = 0;
		this.levelLabel.Text = "Level";
		this.generalGroup.Controls.Add(this.levelLabel);
		// levelUpDown
		this.levelUpDown.Maximum = 255;
		this.levelUpDown.Location = new System.Drawing.Point(90, 20);
		this.levelUpDown.Name = "levelUpDown";
		this.levelUpDown.Size = new System.Drawing.Size(60, 20);
		this.levelUpDown.TabIndex = 1;
		this.levelUpDown.ValueChanged += new System.EventHandler(this.HandleSpinnerTick);
		this.levelUpDown.ValueChanged += new System.EventHandler(this.Repaint);
		this.generalGroup.Controls.Add(this.levelUpDown);
		// autoCheckBox
		this.autoCheckBox.AutoSize = true;
		this.autoCheckBox.Location = new System.Drawing.Point(158, 21);
		this.autoCheckBox.Name = "autoCheckBox";
		this.autoCheckBox.TabIndex = 2;
		this.autoCheckBox.Text = "Auto";
		this.autoCheckBox.CheckedChanged += new System.EventHandler(this.HandleAutoModeChanged);
		this.generalGroup.Controls.Add(this.autoCheckBox);
		// gainLabel
		this.gainLabel.Location = new System.Drawing.Point(230, 22);
		this.gainLabel.Name = "gainLabel";
		this.gainLabel.Size = new System.Drawing.Size(50, 16);
		this.gainLabel.TabIndex = 3;
		this.gainLabel.Text = "Gain";
		this.generalGroup.Controls.Add(this.gainLabel);
		// gainUpDown
		this.gainUpDown.Maximum = 255;
		this.gainUpDown.Location = new System.Drawing.Point(286, 20);
		this.gainUpDown.Name = "gainUpDown";
		this.gainUpDown.Size = new System.Drawing.Size(60, 20);
		this.gainUpDown.TabIndex = 4;
		this.gainUpDown.ValueChanged += new System.EventHandler(this.Redraw);
		this.generalGroup.Controls.Add(this.gainUpDown);
		// modeRadioButton1
		this.modeRadioButton1.Location = new System.Drawing.Point(10, 48);
		this.modeRadioButton1.Name = "modeRadioButton1";
		this.modeRadioButton1.Size = new System.Drawing.Size(76, 20);
		this.modeRadioButton1.TabIndex = 5;
		this.modeRadioButton1.Text = "Layout 1";
		this.modeRadioButton1.CheckedChanged += new System.EventHandler(this.ResetAndRedraw);
		this.generalGroup.Controls.Add(this.modeRadioButton1);
		// modeRadioButton2
		this.modeRadioButton2.Location = new System.Drawing.Point(90, 48);
		this.modeRadioButton2.Name = "modeRadioButton2";
		this.modeRadioButton2.Size = new System.Drawing.Size(76, 20);
		this.modeRadioButton2.TabIndex = 6;
		this.modeRadioButton2.Text = "Layout 2";
		this.modeRadioButton2.CheckedChanged += new System.EventHandler(this.ResetAndRefresh);
		this.generalGroup.Controls.Add(this.modeRadioButton2);
		// modeRadioButton3
		this.modeRadioButton3.Location = new System.Drawing.Point(170, 48);
		this.modeRadioButton3.Name = "modeRadioButton3";
		this.modeRadioButton3.Size = new System.Drawing.Size(76, 20);
		this.modeRadioButton3.TabIndex = 7;
		this.modeRadioButton3.Text = "Layout 3";
		this.modeRadioButton3.CheckedChanged += new System.EventHandler(this.ClearAndRepaint);
		this.generalGroup.Controls.Add(this.modeRadioButton3);
		// modeRadioButton4
		this.modeRadioButton4.Location = new System.Drawing.Point(250, 48);
		this.modeRadioButton4.Name = "modeRadioButton4";
		this.modeRadioButton4.Size = new System.Drawing.Size(76, 20);
		this.modeRadioButton4.TabIndex = 8;
		this.modeRadioButton4.Text = "Layout 4";
		this.modeRadioButton4.CheckedChanged += new System.EventHandler(this.ResetGrid);
		this.generalGroup.Controls.Add(this.modeRadioButton4);
		// layoutRadioDefault
		this.layoutRadioDefault.Location = new System.Drawing.Point(330, 48);
		this.layoutRadioDefault.Name = "layoutRadioDefault";
		this.layoutRadioDefault.Size = new System.Drawing.Size(76, 20);
		this.layoutRadioDefault.TabIndex = 9;
		this.layoutRadioDefault.Text = "Default";
		this.layoutRadioDefault.CheckedChanged += new System.EventHandler(this.ResetCanvas);
		this.generalGroup.Controls.Add(this.layoutRadioDefault);
		// firstCaption
		this.firstCaption.Location = new System.Drawing.Point(10, 76);
		this.firstCaption.Name = "firstCaption";
		this.firstCaption.Size = new System.Drawing.Size(76, 16);
		this.firstCaption.TabIndex = 10;
		this.firstCaption.Text = "Brightness";
		this.generalGroup.Controls.Add(this.firstCaption);
		// firstScrollBar
		this.firstScrollBar.Maximum = 264;
		this.firstScrollBar.LargeChange = 10;
		this.firstScrollBar.Location = new System.Drawing.Point(90, 76);
		this.firstScrollBar.Name = "firstScrollBar";
		this.firstScrollBar.Size = new System.Drawing.Size(196, 17);
		this.firstScrollBar.TabIndex = 11;
		this.firstScrollBar.ValueChanged += new System.EventHandler(this.HandleFirstValueChanged);
		this.generalGroup.Controls.Add(this.firstScrollBar);
		// firstValueLabel
		this.firstValueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.firstValueLabel.Location = new System.Drawing.Point(292, 76);
		this.firstValueLabel.Name = "firstValueLabel";
		this.firstValueLabel.Size = new System.Drawing.Size(44, 16);
		this.firstValueLabel.TabIndex = 12;
		this.firstValueLabel.Click += new System.EventHandler(this.OnResetWidthClick);
		this.generalGroup.Controls.Add(this.firstValueLabel);
		// secondCaption
		this.secondCaption.Location = new System.Drawing.Point(10, 98);
		this.secondCaption.Name = "secondCaption";
		this.secondCaption.Size = new System.Drawing.Size(76, 16);
		this.secondCaption.TabIndex = 13;
		this.secondCaption.Text = "Contrast";
		this.generalGroup.Controls.Add(this.secondCaption);
		// secondScrollBar
		this.secondScrollBar.Maximum = 264;
		this.secondScrollBar.LargeChange = 10;
		this.secondScrollBar.Location = new System.Drawing.Point(90, 98);
		this.secondScrollBar.Name = "secondScrollBar";
		this.secondScrollBar.Size = new System.Drawing.Size(196, 17);
		this.secondScrollBar.TabIndex = 14;
		this.secondScrollBar.ValueChanged += new System.EventHandler(this.HandleSecondValueChanged);
		this.generalGroup.Controls.Add(this.secondScrollBar);
		// secondValueLabel
		this.secondValueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.secondValueLabel.Location = new System.Drawing.Point(292, 98);
		this.secondValueLabel.Name = "secondValueLabel";
		this.secondValueLabel.Size = new System.Drawing.Size(44, 16);
		this.secondValueLabel.TabIndex = 15;
		this.secondValueLabel.Click += new System.EventHandler(this.OnResetBottomClick);
		this.generalGroup.Controls.Add(this.secondValueLabel);
		// thirdCaption
		this.thirdCaption.Location = new System.Drawing.Point(10, 120);
		this.thirdCaption.Name = "thirdCaption";
		this.thirdCaption.Size = new System.Drawing.Size(76, 16);
		this.thirdCaption.TabIndex = 16;
		this.thirdCaption.Text = "Saturation";
		this.generalGroup.Controls.Add(this.thirdCaption);
		// thirdScrollBar
		this.thirdScrollBar.Maximum = 264;
		this.thirdScrollBar.LargeChange = 10;
		this.thirdScrollBar.Location = new System.Drawing.Point(90, 120);
		this.thirdScrollBar.Name = "thirdScrollBar";
		this.thirdScrollBar.Size = new System.Drawing.Size(196, 17);
		this.thirdScrollBar.TabIndex = 17;
		this.thirdScrollBar.ValueChanged += new System.EventHandler(this.HandleThirdValueChanged);
		this.generalGroup.Controls.Add(this.thirdScrollBar);
		// thirdValueLabel
		this.thirdValueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.thirdValueLabel.Location = new System.Drawing.Point(292, 120);
		this.thirdValueLabel.Name = "thirdValueLabel";
		this.thirdValueLabel.Size = new System.Drawing.Size(44, 16);
		this.thirdValueLabel.TabIndex = 18;
		this.thirdValueLabel.Click += new System.EventHandler(this.OnResetDelayClick);
		this.generalGroup.Controls.Add(this.thirdValueLabel);
		// fourthCaption
		this.fourthCaption.Location = new System.Drawing.Point(10, 142);
		this.fourthCaption.Name = "fourthCaption";
		this.fourthCaption.Size = new System.Drawing.Size(76, 16);
		this.fourthCaption.TabIndex = 19;
		this.fourthCaption.Text = "Hue";
		this.generalGroup.Controls.Add(this.fourthCaption);
		// fourthScrollBar
		this.fourthScrollBar.Maximum = 264;
		this.fourthScrollBar.LargeChange = 10;
		this.fourthScrollBar.Location = new System.Drawing.Point(90, 142);
		this.fourthScrollBar.Name = "fourthScrollBar";
		this.fourthScrollBar.Size = new System.Drawing.Size(196, 17);
		this.fourthScrollBar.TabIndex = 20;
		this.fourthScrollBar.ValueChanged += new System.EventHandler(this.HandleFourthValueChanged);
		this.generalGroup.Controls.Add(this.fourthScrollBar);
		// fourthValueLabel
		this.fourthValueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.fourthValueLabel.Location = new System.Drawing.Point(292, 142);
		this.fourthValueLabel.Name = "fourthValueLabel";
		this.fourthValueLabel.Size = new System.Drawing.Size(44, 16);
		this.fourthValueLabel.TabIndex = 21;
		this.fourthValueLabel.Click += new System.EventHandler(this.OnResetRightClick);
		this.generalGroup.Controls.Add(this.fourthValueLabel);
		// fifthCaption
		this.fifthCaption.Location = new System.Drawing.Point(10, 164);
		this.fifthCaption.Name = "fifthCaption";
		this.fifthCaption.Size = new System.Drawing.Size(76, 16);
		this.fifthCaption.TabIndex = 22;
		this.fifthCaption.Text = "Sharpness";
		this.generalGroup.Controls.Add(this.fifthCaption);
		// fifthScrollBar
		this.fifthScrollBar.Maximum = 264;
		this.fifthScrollBar.LargeChange = 10;
		this.fifthScrollBar.Location = new System.Drawing.Point(90, 164);
		this.fifthScrollBar.Name = "fifthScrollBar";
		this.fifthScrollBar.Size = new System.Drawing.Size(196, 17);
		this.fifthScrollBar.TabIndex = 23;
		this.fifthScrollBar.ValueChanged += new System.EventHandler(this.HandleFifthValueChanged);
		this.generalGroup.Controls.Add(this.fifthScrollBar);
		// fifthValueLabel
		this.fifthValueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.fifthValueLabel.Location = new System.Drawing.Point(292, 164);
		this.fifthValueLabel.Name = "fifthValueLabel";
		this.fifthValueLabel.Size = new System.Drawing.Size(44, 16);
		this.fifthValueLabel.TabIndex = 24;
		this.fifthValueLabel.Click += new System.EventHandler(this.OnResetHeightClick);
		this.generalGroup.Controls.Add(this.fifthValueLabel);
		// offsetCaption
		this.offsetCaption.Location = new System.Drawing.Point(346, 76);
		this.offsetCaption.Name = "offsetCaption";
		this.offsetCaption.Size = new System.Drawing.Size(50, 16);
		this.offsetCaption.TabIndex = 25;
		this.offsetCaption.Text = "Balance";
		this.generalGroup.Controls.Add(this.offsetCaption);
		// offsetScrollBar
		this.offsetScrollBar.Maximum = 209;
		this.offsetScrollBar.LargeChange = 10;
		this.offsetScrollBar.Value = 100;
		this.offsetScrollBar.Location = new System.Drawing.Point(400, 76);
		this.offsetScrollBar.Name = "offsetScrollBar";
		this.offsetScrollBar.Size = new System.Drawing.Size(130, 17);
		this.offsetScrollBar.TabIndex = 26;
		this.offsetScrollBar.ValueChanged += new System.EventHandler(this.HandleTrackValueChanged);
		this.generalGroup.Controls.Add(this.offsetScrollBar);
		// offsetLabel
		this.offsetLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.offsetLabel.Location = new System.Drawing.Point(534, 76);
		this.offsetLabel.Name = "offsetLabel";
		this.offsetLabel.Size = new System.Drawing.Size(50, 16);
		this.offsetLabel.TabIndex = 27;
		this.offsetLabel.Click += new System.EventHandler(this.OnResetTopClick);
		this.generalGroup.Controls.Add(this.offsetLabel);
		// shiftLabel
		this.shiftLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.shiftLabel.Location = new System.Drawing.Point(346, 102);
		this.shiftLabel.Name = "shiftLabel";
		this.shiftLabel.Size = new System.Drawing.Size(50, 16);
		this.shiftLabel.TabIndex = 28;
		this.shiftLabel.Text = "Shift";
		this.shiftLabel.Click += new System.EventHandler(this.OnSetOffsetXClick);
		this.generalGroup.Controls.Add(this.shiftLabel);
		// offsetUpDown
		this.offsetUpDown.Minimum = -32768;
		this.offsetUpDown.Maximum = 32767;
		this.offsetUpDown.Location = new System.Drawing.Point(400, 100);
		this.offsetUpDown.Name = "offsetUpDown";
		this.offsetUpDown.Size = new System.Drawing.Size(60, 20);
		this.offsetUpDown.TabIndex = 29;
		this.offsetUpDown.ValueChanged += new System.EventHandler(this.GuardedRepaint);
		this.generalGroup.Controls.Add(this.offsetUpDown);
		// copiesLabel
		this.copiesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.copiesLabel.Location = new System.Drawing.Point(346, 126);
		this.copiesLabel.Name = "copiesLabel";
		this.copiesLabel.Size = new System.Drawing.Size(50, 16);
		this.copiesLabel.TabIndex = 30;
		this.copiesLabel.Text = "Copies";
		this.copiesLabel.Click += new System.EventHandler(this.OnSetWidthClick);
		this.generalGroup.Controls.Add(this.copiesLabel);
		// copiesUpDown
		this.copiesUpDown.Maximum = 100;
		this.copiesUpDown.Location = new System.Drawing.Point(400, 124);
		this.copiesUpDown.Name = "copiesUpDown";
		this.copiesUpDown.Size = new System.Drawing.Size(60, 20);
		this.copiesUpDown.TabIndex = 31;
		this.copiesUpDown.ValueChanged += new System.EventHandler(this.OnEmptyHandler);
		this.generalGroup.Controls.Add(this.copiesUpDown);
		// proFeatureItem4
		this.proFeatureItem4.Location = new System.Drawing.Point(466, 126);
		this.proFeatureItem4.Name = "proFeatureItem4";
		this.proFeatureItem4.Size = new System.Drawing.Size(16, 16);
		this.proFeatureItem4.TabIndex = 32;
		this.generalGroup.Controls.Add(this.proFeatureItem4);
		// proFeatureItem5
		this.proFeatureItem5.Location = new System.Drawing.Point(466, 102);
		this.proFeatureItem5.Name = "proFeatureItem5";
		this.proFeatureItem5.Size = new System.Drawing.Size(16, 16);
		this.proFeatureItem5.TabIndex = 33;
		this.generalGroup.Controls.Add(this.proFeatureItem5);
		// proFeatureItem6
		this.proFeatureItem6.Location = new System.Drawing.Point(486, 102);
		this.proFeatureItem6.Name = "proFeatureItem6";
		this.proFeatureItem6.Size = new System.Drawing.Size(16, 16);
		this.proFeatureItem6.TabIndex = 34;
		this.generalGroup.Controls.Add(this.proFeatureItem6);
		// sizeGroup
		this.sizeGroup.Location = new System.Drawing.Point(6, 470);
		this.sizeGroup.Name = "sizeGroup";
		this.sizeGroup.Size = new System.Drawing.Size(588, 180);
		this.sizeGroup.TabIndex = 2;
		this.sizeGroup.Text = "Crop and size";
		this.Controls.Add(this.sizeGroup);
		// topMarginCaption
		this.topMarginCaption.Location = new System.Drawing.Point(10, 24);
		this.topMarginCaption.Name = "topMarginCaption";
		this.topMarginCaption.Size = new System.Drawing.Size(50, 16);
		this.topMarginCaption.TabIndex = 0;
		this.topMarginCaption.Text = "Top";
		this.sizeGroup.Controls.Add(this.topMarginCaption);
		// topMarginUpDown
		this.topMarginUpDown.Maximum = 10000;
		this.topMarginUpDown.Location = new System.Drawing.Point(66, 22);
		this.topMarginUpDown.Name = "topMarginUpDown";
		this.topMarginUpDown.Size = new System.Drawing.Size(60, 20);
		this.topMarginUpDown.TabIndex = 1;
		this.topMarginUpDown.ValueChanged += new System.EventHandler(this.GuardedUpdate);
		this.sizeGroup.Controls.Add(this.topMarginUpDown);
		// bottomMarginCaption
		this.bottomMarginCaption.Location = new System.Drawing.Point(10, 50);
		this.bottomMarginCaption.Name = "bottomMarginCaption";
		this.bottomMarginCaption.Size = new System.Drawing.Size(50, 16);
		this.bottomMarginCaption.TabIndex = 2;
		this.bottomMarginCaption.Text = "Bottom";
		this.sizeGroup.Controls.Add(this.bottomMarginCaption);
		// bottomMarginUpDown
		this.bottomMarginUpDown.Maximum = 10000;
		this.bottomMarginUpDown.Location = new System.Drawing.Point(66, 48);
		this.bottomMarginUpDown.Name = "bottomMarginUpDown";
		this.bottomMarginUpDown.Size = new System.Drawing.Size(60, 20);
		this.bottomMarginUpDown.TabIndex = 3;
		this.bottomMarginUpDown.ValueChanged += new System.EventHandler(this.GuardedUpdate);
		this.sizeGroup.Controls.Add(this.bottomMarginUpDown);
		// leftMarginCaption
		this.leftMarginCaption.Location = new System.Drawing.Point(140, 24);
		this.leftMarginCaption.Name = "leftMarginCaption";
		this.leftMarginCaption.Size = new System.Drawing.Size(50, 16);
		this.leftMarginCaption.TabIndex = 4;
		this.leftMarginCaption.Text = "Left";
		this.sizeGroup.Controls.Add(this.leftMarginCaption);
		// leftMarginUpDown
		this.leftMarginUpDown.Maximum = 10000;
		this.leftMarginUpDown.Location = new System.Drawing.Point(196, 22);
		this.leftMarginUpDown.Name = "leftMarginUpDown";
		this.leftMarginUpDown.Size = new System.Drawing.Size(60, 20);
		this.leftMarginUpDown.TabIndex = 5;
		this.leftMarginUpDown.ValueChanged += new System.EventHandler(this.GuardedUpdate);
		this.sizeGroup.Controls.Add(this.leftMarginUpDown);
		// rightMarginCaption
		this.rightMarginCaption.Location = new System.Drawing.Point(140, 50);
		this.rightMarginCaption.Name = "rightMarginCaption";
		this.rightMarginCaption.Size = new System.Drawing.Size(50, 16);
		this.rightMarginCaption.TabIndex = 6;
		this.rightMarginCaption.Text = "Right";
		this.sizeGroup.Controls.Add(this.rightMarginCaption);
		// rightMarginUpDown
		this.rightMarginUpDown.Maximum = 10000;
		this.rightMarginUpDown.Location = new System.Drawing.Point(196, 48);
		this.rightMarginUpDown.Name = "rightMarginUpDown";
		this.rightMarginUpDown.Size = new System.Drawing.Size(60, 20);
		this.rightMarginUpDown.TabIndex = 7;
		this.rightMarginUpDown.ValueChanged += new System.EventHandler(this.GuardedUpdate);
		this.sizeGroup.Controls.Add(this.rightMarginUpDown);
		// zoomInButton
		this.zoomInButton.UseVisualStyleBackColor = true;
		this.zoomInButton.Location = new System.Drawing.Point(266, 20);
		this.zoomInButton.Name = "zoomInButton";
		this.zoomInButton.Size = new System.Drawing.Size(30, 23);
		this.zoomInButton.TabIndex = 8;
		this.zoomInButton.Text = "+";
		this.zoomInButton.Click += new System.EventHandler(this.ScaleSelection);
		this.sizeGroup.Controls.Add(this.zoomInButton);
		// zoomOutButton
		this.zoomOutButton.UseVisualStyleBackColor = true;
		this.zoomOutButton.Location = new System.Drawing.Point(266, 46);
		this.zoomOutButton.Name = "zoomOutButton";
		this.zoomOutButton.Size = new System.Drawing.Size(30, 23);
		this.zoomOutButton.TabIndex = 9;
		this.zoomOutButton.Text = "-";
		this.zoomOutButton.Click += new System.EventHandler(this.ShrinkSelection);
		this.sizeGroup.Controls.Add(this.zoomOutButton);
		// alignCaption
		this.alignCaption.Location = new System.Drawing.Point(10, 80);
		this.alignCaption.Name = "alignCaption";
		this.alignCaption.Size = new System.Drawing.Size(50, 16);
		this.alignCaption.TabIndex = 10;
		this.alignCaption.Text = "Align";
		this.sizeGroup.Controls.Add(this.alignCaption);
		// scalingComboBox
		this.scalingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.scalingComboBox.Location = new System.Drawing.Point(66, 77);
		this.scalingComboBox.Name = "scalingComboBox";
		this.scalingComboBox.Size = new System.Drawing.Size(130, 21);
		this.scalingComboBox.TabIndex = 11;
		this.scalingComboBox.SelectedIndexChanged += new System.EventHandler(this.GuardedRedraw);
		this.sizeGroup.Controls.Add(this.scalingComboBox);
		// ratioRadio1
		this.ratioRadio1.Location = new System.Drawing.Point(10, 104);
		this.ratioRadio1.Name = "ratioRadio1";
		this.ratioRadio1.Size = new System.Drawing.Size(58, 20);
		this.ratioRadio1.TabIndex = 12;
		this.ratioRadio1.Text = "x0.5";
		this.ratioRadio1.CheckedChanged += new System.EventHandler(this.GuardedPaint);
		this.sizeGroup.Controls.Add(this.ratioRadio1);
		// ratioRadio2
		this.ratioRadio2.Location = new System.Drawing.Point(72, 104);
		this.ratioRadio2.Name = "ratioRadio2";
		this.ratioRadio2.Size = new System.Drawing.Size(58, 20);
		this.ratioRadio2.TabIndex = 13;
		this.ratioRadio2.Text = "x1";
		this.ratioRadio2.CheckedChanged += new System.EventHandler(this.GuardedPaint);
		this.sizeGroup.Controls.Add(this.ratioRadio2);
		// ratioRadio3
		this.ratioRadio3.Location = new System.Drawing.Point(134, 104);
		this.ratioRadio3.Name = "ratioRadio3";
		this.ratioRadio3.Size = new System.Drawing.Size(58, 20);
		this.ratioRadio3.TabIndex = 14;
		this.ratioRadio3.Text = "x2";
		this.ratioRadio3.CheckedChanged += new System.EventHandler(this.GuardedPaint);
		this.sizeGroup.Controls.Add(this.ratioRadio3);
		// ratioRadio4
		this.ratioRadio4.Location = new System.Drawing.Point(196, 104);
		this.ratioRadio4.Name = "ratioRadio4";
		this.ratioRadio4.Size = new System.Drawing.Size(58, 20);
		this.ratioRadio4.TabIndex = 15;
		this.ratioRadio4.Text = "Fit";
		this.ratioRadio4.CheckedChanged += new System.EventHandler(this.GuardedPaint);
		this.sizeGroup.Controls.Add(this.ratioRadio4);
		// ratioRadioOther
		this.ratioRadioOther.Location = new System.Drawing.Point(258, 104);
		this.ratioRadioOther.Name = "ratioRadioOther";
		this.ratioRadioOther.Size = new System.Drawing.Size(70, 20);
		this.ratioRadioOther.TabIndex = 16;
		this.ratioRadioOther.Text = "Custom";
		this.ratioRadioOther.CheckedChanged += new System.EventHandler(this.GuardedPaint);
		this.sizeGroup.Controls.Add(this.ratioRadioOther);
		// customScaleUpDown
		this.customScaleUpDown.DecimalPlaces = 2;
		this.customScaleUpDown.Increment = 0.05m;
		this.customScaleUpDown.Maximum = 100;
		this.customScaleUpDown.Location = new System.Drawing.Point(334, 104);
		this.customScaleUpDown.Name = "customScaleUpDown";
		this.customScaleUpDown.Size = new System.Drawing.Size(70, 20);
		this.customScaleUpDown.TabIndex = 17;
		this.customScaleUpDown.ValueChanged += new System.EventHandler(this.StepAndReset);
		this.customScaleUpDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseCheckChanged);
		this.sizeGroup.Controls.Add(this.customScaleUpDown);
		// proFeatureItem2
		this.proFeatureItem2.Location = new System.Drawing.Point(408, 106);
		this.proFeatureItem2.Name = "proFeatureItem2";
		this.proFeatureItem2.Size = new System.Drawing.Size(16, 16);
		this.proFeatureItem2.TabIndex = 18;
		this.sizeGroup.Controls.Add(this.proFeatureItem2);
		// borderCaption
		this.borderCaption.Cursor = System.Windows.Forms.Cursors.Hand;
		this.borderCaption.Location = new System.Drawing.Point(10, 136);
		this.borderCaption.Name = "borderCaption";
		this.borderCaption.Size = new System.Drawing.Size(50, 16);
		this.borderCaption.TabIndex = 19;
		this.borderCaption.Text = "Border";
		this.borderCaption.Click += new System.EventHandler(this.OnResetOffsetXClick);
		this.sizeGroup.Controls.Add(this.borderCaption);
		// borderWidthUpDown
		this.borderWidthUpDown.Maximum = 255;
		this.borderWidthUpDown.Location = new System.Drawing.Point(66, 134);
		this.borderWidthUpDown.Name = "borderWidthUpDown";
		this.borderWidthUpDown.Size = new System.Drawing.Size(60, 20);
		this.borderWidthUpDown.TabIndex = 20;
		this.borderWidthUpDown.ValueChanged += new System.EventHandler(this.GuardedRefresh);
		this.sizeGroup.Controls.Add(this.borderWidthUpDown);
		// paddingCaption
		this.paddingCaption.Cursor = System.Windows.Forms.Cursors.Hand;
		this.paddingCaption.Location = new System.Drawing.Point(140, 136);
		this.paddingCaption.Name = "paddingCaption";
		this.paddingCaption.Size = new System.Drawing.Size(56, 16);
		this.paddingCaption.TabIndex = 21;
		this.paddingCaption.Text = "Padding";
		this.paddingCaption.Click += new System.EventHandler(this.OnSetOffsetYClick);
		this.sizeGroup.Controls.Add(this.paddingCaption);
		// paddingUpDown
		this.paddingUpDown.Maximum = 255;
		this.paddingUpDown.Location = new System.Drawing.Point(196, 134);
		this.paddingUpDown.Name = "paddingUpDown";
		this.paddingUpDown.Size = new System.Drawing.Size(60, 20);
		this.paddingUpDown.TabIndex = 22;
		this.paddingUpDown.ValueChanged += new System.EventHandler(this.GuardedRefresh);
		this.sizeGroup.Controls.Add(this.paddingUpDown);
		// backgroundCheckBox
		this.backgroundCheckBox.AutoSize = true;
		this.backgroundCheckBox.Location = new System.Drawing.Point(330, 22);
		this.backgroundCheckBox.Name = "backgroundCheckBox";
		this.backgroundCheckBox.TabIndex = 23;
		this.backgroundCheckBox.Text = "Background";
		this.backgroundCheckBox.CheckedChanged += new System.EventHandler(this.GuardedRepaint);
		this.sizeGroup.Controls.Add(this.backgroundCheckBox);
		// logoPicture
		this.logoPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.logoPicture.Cursor = System.Windows.Forms.Cursors.Hand;
		this.logoPicture.Location = new System.Drawing.Point(440, 20);
		this.logoPicture.Name = "logoPicture";
		this.logoPicture.Size = new System.Drawing.Size(40, 20);
		this.logoPicture.TabIndex = 24;
		this.logoPicture.Click += new System.EventHandler(this.ChooseFillColor);
		this.sizeGroup.Controls.Add(this.logoPicture);
		// eyedropperButton
		this.eyedropperButton.UseVisualStyleBackColor = true;
		this.eyedropperButton.Location = new System.Drawing.Point(486, 18);
		this.eyedropperButton.Name = "eyedropperButton";
		this.eyedropperButton.Size = new System.Drawing.Size(60, 23);
		this.eyedropperButton.TabIndex = 25;
		this.eyedropperButton.Text = "Pick";
		this.eyedropperButton.Click += new System.EventHandler(this.StartSelectionMode);
		this.eyedropperButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUpEndSelection);
		this.sizeGroup.Controls.Add(this.eyedropperButton);
		// proFeatureItem1
		this.proFeatureItem1.Location = new System.Drawing.Point(550, 22);
		this.proFeatureItem1.Name = "proFeatureItem1";
		this.proFeatureItem1.Size = new System.Drawing.Size(16, 16);
		this.proFeatureItem1.TabIndex = 26;
		this.sizeGroup.Controls.Add(this.proFeatureItem1);
		// borderCheckBox
		this.borderCheckBox.AutoSize = true;
		this.borderCheckBox.Location = new System.Drawing.Point(330, 48);
		this.borderCheckBox.Name = "borderCheckBox";
		this.borderCheckBox.TabIndex = 27;
		this.borderCheckBox.Text = "Key colour";
		this.borderCheckBox.CheckedChanged += new System.EventHandler(this.GuardedRedraw);
		this.sizeGroup.Controls.Add(this.borderCheckBox);
		// borderColorPanel
		this.borderColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.borderColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.borderColorPanel.Location = new System.Drawing.Point(440, 46);
		this.borderColorPanel.Name = "borderColorPanel";
		this.borderColorPanel.Size = new System.Drawing.Size(40, 20);
		this.borderColorPanel.TabIndex = 28;
		this.borderColorPanel.Click += new System.EventHandler(this.ChooseBackColor);
		this.sizeGroup.Controls.Add(this.borderColorPanel);
		// borderStyleCheckBox
		this.borderStyleCheckBox.AutoSize = true;
		this.borderStyleCheckBox.Location = new System.Drawing.Point(486, 48);
		this.borderStyleCheckBox.Name = "borderStyleCheckBox";
		this.borderStyleCheckBox.TabIndex = 29;
		this.borderStyleCheckBox.Text = "Alpha";
		this.borderStyleCheckBox.CheckedChanged += new System.EventHandler(this.IncrementStep);
		this.sizeGroup.Controls.Add(this.borderStyleCheckBox);
		// proFeatureItem3
		this.proFeatureItem3.Location = new System.Drawing.Point(550, 48);
		this.proFeatureItem3.Name = "proFeatureItem3";
		this.proFeatureItem3.Size = new System.Drawing.Size(16, 16);
		this.proFeatureItem3.TabIndex = 30;
		this.sizeGroup.Controls.Add(this.proFeatureItem3);
		// proFeatureLabel1
		this.proFeatureLabel1.Location = new System.Drawing.Point(330, 80);
		this.proFeatureLabel1.Name = "proFeatureLabel1";
		this.proFeatureLabel1.Size = new System.Drawing.Size(250, 16);
		this.proFeatureLabel1.TabIndex = 31;
		this.proFeatureLabel1.Text = "Some options need a higher edition.";
		this.sizeGroup.Controls.Add(this.proFeatureLabel1);
		// proFeatureLabel2
		this.proFeatureLabel2.Location = new System.Drawing.Point(330, 136);
		this.proFeatureLabel2.Name = "proFeatureLabel2";
		this.proFeatureLabel2.Size = new System.Drawing.Size(120, 16);
		this.proFeatureLabel2.TabIndex = 32;
		this.proFeatureLabel2.Text = "(higher edition)";
		this.sizeGroup.Controls.Add(this.proFeatureLabel2);
		// proFeatureLabel3
		this.proFeatureLabel3.Location = new System.Drawing.Point(456, 136);
		this.proFeatureLabel3.Name = "proFeatureLabel3";
		this.proFeatureLabel3.Size = new System.Drawing.Size(120, 16);
		this.proFeatureLabel3.TabIndex = 33;
		this.proFeatureLabel3.Text = "(higher edition)";
		this.sizeGroup.Controls.Add(this.proFeatureLabel3);
		// extraGroup
		this.extraGroup.Location = new System.Drawing.Point(6, 656);
		this.extraGroup.Name = "extraGroup";
		this.extraGroup.Size = new System.Drawing.Size(588, 390);
		this.extraGroup.TabIndex = 3;
		this.extraGroup.Text = "Data channels";
		this.Controls.Add(this.extraGroup);
		// timeCaption
		this.timeCaption.Location = new System.Drawing.Point(10, 23);
		this.timeCaption.Name = "timeCaption";
		this.timeCaption.Size = new System.Drawing.Size(76, 16);
		this.timeCaption.TabIndex = 0;
		this.timeCaption.Text = "Time";
		this.extraGroup.Controls.Add(this.timeCaption);
		// firstSourceCombo
		this.firstSourceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.firstSourceCombo.Location = new System.Drawing.Point(90, 20);
		this.firstSourceCombo.Name = "firstSourceCombo";
		this.firstSourceCombo.Size = new System.Drawing.Size(150, 21);
		this.firstSourceCombo.TabIndex = 1;
		this.firstSourceCombo.SelectedIndexChanged += new System.EventHandler(this.OnNudgeDownClick);
		this.extraGroup.Controls.Add(this.firstSourceCombo);
		// channel1Caption
		this.channel1Caption.Location = new System.Drawing.Point(10, 49);
		this.channel1Caption.Name = "channel1Caption";
		this.channel1Caption.Size = new System.Drawing.Size(76, 16);
		this.channel1Caption.TabIndex = 2;
		this.channel1Caption.Text = "Channel 1";
		this.extraGroup.Controls.Add(this.channel1Caption);
		// channel1ComboBox
		this.channel1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.channel1ComboBox.Location = new System.Drawing.Point(90, 46);
		this.channel1ComboBox.Name = "channel1ComboBox";
		this.channel1ComboBox.Size = new System.Drawing.Size(150, 21);
		this.channel1ComboBox.TabIndex = 3;
		this.channel1ComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.channel1ComboBox.DropDown += new System.EventHandler(this.OnPlaceholderEvent);
		this.extraGroup.Controls.Add(this.channel1ComboBox);
		// channel2Caption
		this.channel2Caption.Location = new System.Drawing.Point(10, 75);
		this.channel2Caption.Name = "channel2Caption";
		this.channel2Caption.Size = new System.Drawing.Size(76, 16);
		this.channel2Caption.TabIndex = 4;
		this.channel2Caption.Text = "Channel 2";
		this.extraGroup.Controls.Add(this.channel2Caption);
		// channel2ComboBox
		this.channel2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.channel2ComboBox.Location = new System.Drawing.Point(90, 72);
		this.channel2ComboBox.Name = "channel2ComboBox";
		this.channel2ComboBox.Size = new System.Drawing.Size(150, 21);
		this.channel2ComboBox.TabIndex = 5;
		this.channel2ComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.channel2ComboBox);
		// channel3Caption
		this.channel3Caption.Location = new System.Drawing.Point(10, 101);
		this.channel3Caption.Name = "channel3Caption";
		this.channel3Caption.Size = new System.Drawing.Size(76, 16);
		this.channel3Caption.TabIndex = 6;
		this.channel3Caption.Text = "Channel 3";
		this.extraGroup.Controls.Add(this.channel3Caption);
		// channel3ComboBox
		this.channel3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.channel3ComboBox.Location = new System.Drawing.Point(90, 98);
		this.channel3ComboBox.Name = "channel3ComboBox";
		this.channel3ComboBox.Size = new System.Drawing.Size(150, 21);
		this.channel3ComboBox.TabIndex = 7;
		this.channel3ComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.channel3ComboBox);
		// channel4Caption
		this.channel4Caption.Location = new System.Drawing.Point(10, 127);
		this.channel4Caption.Name = "channel4Caption";
		this.channel4Caption.Size = new System.Drawing.Size(76, 16);
		this.channel4Caption.TabIndex = 8;
		this.channel4Caption.Text = "Channel 4";
		this.extraGroup.Controls.Add(this.channel4Caption);
		// secondSourceCombo
		this.secondSourceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.secondSourceCombo.Location = new System.Drawing.Point(90, 124);
		this.secondSourceCombo.Name = "secondSourceCombo";
		this.secondSourceCombo.Size = new System.Drawing.Size(150, 21);
		this.secondSourceCombo.TabIndex = 9;
		this.secondSourceCombo.SelectedIndexChanged += new System.EventHandler(this.OnNudgeUpClick);
		this.extraGroup.Controls.Add(this.secondSourceCombo);
		// firstCustomLabel
		this.firstCustomLabel.Location = new System.Drawing.Point(250, 23);
		this.firstCustomLabel.Name = "firstCustomLabel";
		this.firstCustomLabel.Size = new System.Drawing.Size(44, 16);
		this.firstCustomLabel.TabIndex = 10;
		this.firstCustomLabel.Text = "Scale";
		this.extraGroup.Controls.Add(this.firstCustomLabel);
		// firstCustomTextBox
		this.firstCustomTextBox.Location = new System.Drawing.Point(298, 20);
		this.firstCustomTextBox.Name = "firstCustomTextBox";
		this.firstCustomTextBox.Size = new System.Drawing.Size(60, 20);
		this.firstCustomTextBox.TabIndex = 11;
		this.firstCustomTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNavigationKeysDown);
		this.firstCustomTextBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.firstCustomTextBox);
		// secondCustomLabel
		this.secondCustomLabel.Location = new System.Drawing.Point(250, 127);
		this.secondCustomLabel.Name = "secondCustomLabel";
		this.secondCustomLabel.Size = new System.Drawing.Size(44, 16);
		this.secondCustomLabel.TabIndex = 12;
		this.secondCustomLabel.Text = "Scale";
		this.extraGroup.Controls.Add(this.secondCustomLabel);
		// secondCustomTextBox
		this.secondCustomTextBox.Location = new System.Drawing.Point(298, 124);
		this.secondCustomTextBox.Name = "secondCustomTextBox";
		this.secondCustomTextBox.Size = new System.Drawing.Size(60, 20);
		this.secondCustomTextBox.TabIndex = 13;
		this.secondCustomTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTabKeysDown);
		this.secondCustomTextBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.secondCustomTextBox);
		// triggerCaption
		this.triggerCaption.Location = new System.Drawing.Point(370, 23);
		this.triggerCaption.Name = "triggerCaption";
		this.triggerCaption.Size = new System.Drawing.Size(64, 16);
		this.triggerCaption.TabIndex = 14;
		this.triggerCaption.Text = "Trigger";
		this.extraGroup.Controls.Add(this.triggerCaption);
		// triggerComboBox
		this.triggerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.triggerComboBox.Location = new System.Drawing.Point(440, 20);
		this.triggerComboBox.Name = "triggerComboBox";
		this.triggerComboBox.Size = new System.Drawing.Size(140, 21);
		this.triggerComboBox.TabIndex = 15;
		this.triggerComboBox.SelectedIndexChanged += new System.EventHandler(this.OnNudgeAndCloseClick);
		this.extraGroup.Controls.Add(this.triggerComboBox);
		// unitCaption
		this.unitCaption.Location = new System.Drawing.Point(370, 49);
		this.unitCaption.Name = "unitCaption";
		this.unitCaption.Size = new System.Drawing.Size(64, 16);
		this.unitCaption.TabIndex = 16;
		this.unitCaption.Text = "Result";
		this.extraGroup.Controls.Add(this.unitCaption);
		// unitCombo
		this.unitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.unitCombo.Location = new System.Drawing.Point(440, 46);
		this.unitCombo.Name = "unitCombo";
		this.unitCombo.Size = new System.Drawing.Size(140, 21);
		this.unitCombo.TabIndex = 17;
		this.unitCombo.SelectedIndexChanged += new System.EventHandler(this.OnNudgeLeftClick);
		this.extraGroup.Controls.Add(this.unitCombo);
		// resultLabel
		this.resultLabel.Location = new System.Drawing.Point(370, 75);
		this.resultLabel.Name = "resultLabel";
		this.resultLabel.Size = new System.Drawing.Size(64, 16);
		this.resultLabel.TabIndex = 18;
		this.resultLabel.Text = "Factor";
		this.extraGroup.Controls.Add(this.resultLabel);
		// resultTextBox
		this.resultTextBox.Location = new System.Drawing.Point(440, 72);
		this.resultTextBox.Name = "resultTextBox";
		this.resultTextBox.Size = new System.Drawing.Size(70, 20);
		this.resultTextBox.TabIndex = 19;
		this.resultTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNavigationKeyDown);
		this.resultTextBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.resultTextBox);
		// fromUnitLabel
		this.fromUnitLabel.Location = new System.Drawing.Point(370, 101);
		this.fromUnitLabel.Name = "fromUnitLabel";
		this.fromUnitLabel.Size = new System.Drawing.Size(36, 16);
		this.fromUnitLabel.TabIndex = 20;
		this.fromUnitLabel.Text = "From";
		this.extraGroup.Controls.Add(this.fromUnitLabel);
		// fromUnitBox
		this.fromUnitBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.fromUnitBox.Location = new System.Drawing.Point(406, 98);
		this.fromUnitBox.Name = "fromUnitBox";
		this.fromUnitBox.Size = new System.Drawing.Size(70, 21);
		this.fromUnitBox.TabIndex = 21;
		this.fromUnitBox.SelectedIndexChanged += new System.EventHandler(this.HandleFromUnitChanged);
		this.extraGroup.Controls.Add(this.fromUnitBox);
		// toUnitLabel
		this.toUnitLabel.Location = new System.Drawing.Point(482, 101);
		this.toUnitLabel.Name = "toUnitLabel";
		this.toUnitLabel.Size = new System.Drawing.Size(24, 16);
		this.toUnitLabel.TabIndex = 22;
		this.toUnitLabel.Text = "To";
		this.extraGroup.Controls.Add(this.toUnitLabel);
		// toUnitBox
		this.toUnitBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.toUnitBox.Location = new System.Drawing.Point(510, 98);
		this.toUnitBox.Name = "toUnitBox";
		this.toUnitBox.Size = new System.Drawing.Size(70, 21);
		this.toUnitBox.TabIndex = 23;
		this.toUnitBox.SelectedIndexChanged += new System.EventHandler(this.HandleToUnitChanged);
		this.extraGroup.Controls.Add(this.toUnitBox);
		// fileTypeLabel
		this.fileTypeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.fileTypeLabel.Location = new System.Drawing.Point(370, 127);
		this.fileTypeLabel.Name = "fileTypeLabel";
		this.fileTypeLabel.Size = new System.Drawing.Size(64, 16);
		this.fileTypeLabel.TabIndex = 24;
		this.fileTypeLabel.Text = "File type";
		this.fileTypeLabel.Click += new System.EventHandler(this.OnSelectFirstItem);
		this.extraGroup.Controls.Add(this.fileTypeLabel);
		// fileTypeBox
		this.fileTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.fileTypeBox.Location = new System.Drawing.Point(440, 124);
		this.fileTypeBox.Name = "fileTypeBox";
		this.fileTypeBox.Size = new System.Drawing.Size(140, 21);
		this.fileTypeBox.TabIndex = 25;
		this.fileTypeBox.SelectedIndexChanged += new System.EventHandler(this.UpdateThresholdControls);
		this.extraGroup.Controls.Add(this.fileTypeBox);
		// thresholdLabel
		this.thresholdLabel.Location = new System.Drawing.Point(370, 153);
		this.thresholdLabel.Name = "thresholdLabel";
		this.thresholdLabel.Size = new System.Drawing.Size(64, 16);
		this.thresholdLabel.TabIndex = 26;
		this.thresholdLabel.Text = "Threshold";
		this.extraGroup.Controls.Add(this.thresholdLabel);
		// thresholdUpDown
		this.thresholdUpDown.DecimalPlaces = 2;
		this.thresholdUpDown.Minimum = -1000000;
		this.thresholdUpDown.Maximum = 1000000;
		this.thresholdUpDown.Location = new System.Drawing.Point(440, 150);
		this.thresholdUpDown.Name = "thresholdUpDown";
		this.thresholdUpDown.Size = new System.Drawing.Size(70, 20);
		this.thresholdUpDown.TabIndex = 27;
		this.thresholdUpDown.ValueChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.thresholdUpDown);
		// optionLabel
		this.optionLabel.Location = new System.Drawing.Point(370, 179);
		this.optionLabel.Name = "optionLabel";
		this.optionLabel.Size = new System.Drawing.Size(64, 16);
		this.optionLabel.TabIndex = 28;
		this.optionLabel.Text = "Enabled";
		this.extraGroup.Controls.Add(this.optionLabel);
		// enableCheckBox
		this.enableCheckBox.AutoSize = true;
		this.enableCheckBox.Location = new System.Drawing.Point(440, 178);
		this.enableCheckBox.Name = "enableCheckBox";
		this.enableCheckBox.TabIndex = 29;
		this.enableCheckBox.Text = "On";
		this.enableCheckBox.CheckedChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.enableCheckBox);
		// thresholdSourceCaption
		this.thresholdSourceCaption.Location = new System.Drawing.Point(10, 153);
		this.thresholdSourceCaption.Name = "thresholdSourceCaption";
		this.thresholdSourceCaption.Size = new System.Drawing.Size(76, 16);
		this.thresholdSourceCaption.TabIndex = 30;
		this.thresholdSourceCaption.Text = "Compare";
		this.extraGroup.Controls.Add(this.thresholdSourceCaption);
		// thresholdSourceComboBox
		this.thresholdSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.thresholdSourceComboBox.Location = new System.Drawing.Point(90, 150);
		this.thresholdSourceComboBox.Name = "thresholdSourceComboBox";
		this.thresholdSourceComboBox.Size = new System.Drawing.Size(150, 21);
		this.thresholdSourceComboBox.TabIndex = 31;
		this.thresholdSourceComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.thresholdSourceComboBox);
		// thresholdTargetCaption
		this.thresholdTargetCaption.Location = new System.Drawing.Point(10, 179);
		this.thresholdTargetCaption.Name = "thresholdTargetCaption";
		this.thresholdTargetCaption.Size = new System.Drawing.Size(76, 16);
		this.thresholdTargetCaption.TabIndex = 32;
		this.thresholdTargetCaption.Text = "With";
		this.extraGroup.Controls.Add(this.thresholdTargetCaption);
		// thresholdTargetComboBox
		this.thresholdTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.thresholdTargetComboBox.Location = new System.Drawing.Point(90, 176);
		this.thresholdTargetComboBox.Name = "thresholdTargetComboBox";
		this.thresholdTargetComboBox.Size = new System.Drawing.Size(150, 21);
		this.thresholdTargetComboBox.TabIndex = 33;
		this.thresholdTargetComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.thresholdTargetComboBox);
		// outputCaption
		this.outputCaption.Location = new System.Drawing.Point(10, 205);
		this.outputCaption.Name = "outputCaption";
		this.outputCaption.Size = new System.Drawing.Size(76, 16);
		this.outputCaption.TabIndex = 34;
		this.outputCaption.Text = "Outputs";
		this.extraGroup.Controls.Add(this.outputCaption);
		// output1ComboBox
		this.output1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.output1ComboBox.Location = new System.Drawing.Point(90, 202);
		this.output1ComboBox.Name = "output1ComboBox";
		this.output1ComboBox.Size = new System.Drawing.Size(158, 21);
		this.output1ComboBox.TabIndex = 35;
		this.output1ComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.output1ComboBox);
		// output2ComboBox
		this.output2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.output2ComboBox.Location = new System.Drawing.Point(254, 202);
		this.output2ComboBox.Name = "output2ComboBox";
		this.output2ComboBox.Size = new System.Drawing.Size(158, 21);
		this.output2ComboBox.TabIndex = 36;
		this.output2ComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.output2ComboBox);
		// output3ComboBox
		this.output3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.output3ComboBox.Location = new System.Drawing.Point(418, 202);
		this.output3ComboBox.Name = "output3ComboBox";
		this.output3ComboBox.Size = new System.Drawing.Size(158, 21);
		this.output3ComboBox.TabIndex = 37;
		this.output3ComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.output3ComboBox);
		// adjustmentCaption
		this.adjustmentCaption.Location = new System.Drawing.Point(10, 231);
		this.adjustmentCaption.Name = "adjustmentCaption";
		this.adjustmentCaption.Size = new System.Drawing.Size(76, 16);
		this.adjustmentCaption.TabIndex = 38;
		this.adjustmentCaption.Text = "Adjust";
		this.extraGroup.Controls.Add(this.adjustmentCaption);
		// adjustmentUpDown
		this.adjustmentUpDown.Minimum = -128;
		this.adjustmentUpDown.Maximum = 127;
		this.adjustmentUpDown.Location = new System.Drawing.Point(90, 228);
		this.adjustmentUpDown.Name = "adjustmentUpDown";
		this.adjustmentUpDown.Size = new System.Drawing.Size(60, 20);
		this.adjustmentUpDown.TabIndex = 39;
		this.adjustmentUpDown.ValueChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.adjustmentUpDown);
		// flagCheckBox1
		this.flagCheckBox1.AutoSize = true;
		this.flagCheckBox1.Location = new System.Drawing.Point(160, 230);
		this.flagCheckBox1.Name = "flagCheckBox1";
		this.flagCheckBox1.TabIndex = 40;
		this.flagCheckBox1.Text = "Active";
		this.flagCheckBox1.CheckedChanged += new System.EventHandler(this.OnNudgeRightClick);
		this.extraGroup.Controls.Add(this.flagCheckBox1);
		// enableOptionsCheckBox
		this.enableOptionsCheckBox.AutoSize = true;
		this.enableOptionsCheckBox.Location = new System.Drawing.Point(240, 230);
		this.enableOptionsCheckBox.Name = "enableOptionsCheckBox";
		this.enableOptionsCheckBox.TabIndex = 41;
		this.enableOptionsCheckBox.Text = "Options";
		this.enableOptionsCheckBox.CheckedChanged += new System.EventHandler(this.RefreshAll);
		this.extraGroup.Controls.Add(this.enableOptionsCheckBox);
		// optionsPanel
		this.optionsPanel.Location = new System.Drawing.Point(320, 224);
		this.optionsPanel.Name = "optionsPanel";
		this.optionsPanel.Size = new System.Drawing.Size(262, 28);
		this.optionsPanel.TabIndex = 42;
		this.extraGroup.Controls.Add(this.optionsPanel);
		// flagCheckBox2
		this.flagCheckBox2.AutoSize = true;
		this.flagCheckBox2.Location = new System.Drawing.Point(0, 6);
		this.flagCheckBox2.Name = "flagCheckBox2";
		this.flagCheckBox2.TabIndex = 0;
		this.flagCheckBox2.Text = "Option 1";
		this.flagCheckBox2.CheckedChanged += new System.EventHandler(this.HandleIdleTick);
		this.optionsPanel.Controls.Add(this.flagCheckBox2);
		// flagCheckBox3
		this.flagCheckBox3.AutoSize = true;
		this.flagCheckBox3.Location = new System.Drawing.Point(90, 6);
		this.flagCheckBox3.Name = "flagCheckBox3";
		this.flagCheckBox3.TabIndex = 1;
		this.flagCheckBox3.Text = "Option 2";
		this.flagCheckBox3.CheckedChanged += new System.EventHandler(this.HandleIdleTick);
		this.optionsPanel.Controls.Add(this.flagCheckBox3);
		// triggerLevelUpDown
		this.triggerLevelUpDown.Maximum = 255;
		this.triggerLevelUpDown.Location = new System.Drawing.Point(190, 4);
		this.triggerLevelUpDown.Name = "triggerLevelUpDown";
		this.triggerLevelUpDown.Size = new System.Drawing.Size(60, 20);
		this.triggerLevelUpDown.TabIndex = 2;
		this.triggerLevelUpDown.ValueChanged += new System.EventHandler(this.HandleIdleTick);
		this.optionsPanel.Controls.Add(this.triggerLevelUpDown);
		// row1Label
		this.row1Label.Location = new System.Drawing.Point(10, 261);
		this.row1Label.Name = "row1Label";
		this.row1Label.Size = new System.Drawing.Size(46, 16);
		this.row1Label.TabIndex = 43;
		this.row1Label.Text = "Row 1";
		this.extraGroup.Controls.Add(this.row1Label);
		// row1Key
		this.row1Key.Location = new System.Drawing.Point(60, 258);
		this.row1Key.Name = "row1Key";
		this.row1Key.Size = new System.Drawing.Size(110, 20);
		this.row1Key.TabIndex = 44;
		this.row1Key.TextChanged += new System.EventHandler(this.HandleRowTextChanged1);
		this.row1Key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleRowKeyDown1);
		this.row1Key.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row1Key);
		// row1TypeBox
		this.row1TypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row1TypeBox.Location = new System.Drawing.Point(176, 258);
		this.row1TypeBox.Name = "row1TypeBox";
		this.row1TypeBox.Size = new System.Drawing.Size(150, 21);
		this.row1TypeBox.TabIndex = 45;
		this.row1TypeBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row1TypeBox);
		// row1UnitBox
		this.row1UnitBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row1UnitBox.Location = new System.Drawing.Point(332, 258);
		this.row1UnitBox.Name = "row1UnitBox";
		this.row1UnitBox.Size = new System.Drawing.Size(150, 21);
		this.row1UnitBox.TabIndex = 46;
		this.row1UnitBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row1UnitBox);
		// row1ValueBox
		this.row1ValueBox.Location = new System.Drawing.Point(488, 258);
		this.row1ValueBox.Name = "row1ValueBox";
		this.row1ValueBox.Size = new System.Drawing.Size(80, 20);
		this.row1ValueBox.TabIndex = 47;
		this.row1ValueBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row1ValueBox);
		// row2Label
		this.row2Label.Location = new System.Drawing.Point(10, 291);
		this.row2Label.Name = "row2Label";
		this.row2Label.Size = new System.Drawing.Size(46, 16);
		this.row2Label.TabIndex = 48;
		this.row2Label.Text = "Row 2";
		this.extraGroup.Controls.Add(this.row2Label);
		// row2Key
		this.row2Key.Location = new System.Drawing.Point(60, 288);
		this.row2Key.Name = "row2Key";
		this.row2Key.Size = new System.Drawing.Size(110, 20);
		this.row2Key.TabIndex = 49;
		this.row2Key.TextChanged += new System.EventHandler(this.HandleRowTextChanged2);
		this.row2Key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleRowKeyDown2);
		this.row2Key.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row2Key);
		// row2TypeBox
		this.row2TypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row2TypeBox.Location = new System.Drawing.Point(176, 288);
		this.row2TypeBox.Name = "row2TypeBox";
		this.row2TypeBox.Size = new System.Drawing.Size(150, 21);
		this.row2TypeBox.TabIndex = 50;
		this.row2TypeBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row2TypeBox);
		// row2UnitBox
		this.row2UnitBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row2UnitBox.Location = new System.Drawing.Point(332, 288);
		this.row2UnitBox.Name = "row2UnitBox";
		this.row2UnitBox.Size = new System.Drawing.Size(150, 21);
		this.row2UnitBox.TabIndex = 51;
		this.row2UnitBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row2UnitBox);
		// row2ValueBox
		this.row2ValueBox.Location = new System.Drawing.Point(488, 288);
		this.row2ValueBox.Name = "row2ValueBox";
		this.row2ValueBox.Size = new System.Drawing.Size(80, 20);
		this.row2ValueBox.TabIndex = 52;
		this.row2ValueBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row2ValueBox);
		// row3Label
		this.row3Label.Location = new System.Drawing.Point(10, 321);
		this.row3Label.Name = "row3Label";
		this.row3Label.Size = new System.Drawing.Size(46, 16);
		this.row3Label.TabIndex = 53;
		this.row3Label.Text = "Row 3";
		this.extraGroup.Controls.Add(this.row3Label);
		// row3Key
		this.row3Key.Location = new System.Drawing.Point(60, 318);
		this.row3Key.Name = "row3Key";
		this.row3Key.Size = new System.Drawing.Size(110, 20);
		this.row3Key.TabIndex = 54;
		this.row3Key.TextChanged += new System.EventHandler(this.HandleRowTextChanged3);
		this.row3Key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleRowKeyDown3);
		this.row3Key.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row3Key);
		// row3TypeBox
		this.row3TypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row3TypeBox.Location = new System.Drawing.Point(176, 318);
		this.row3TypeBox.Name = "row3TypeBox";
		this.row3TypeBox.Size = new System.Drawing.Size(150, 21);
		this.row3TypeBox.TabIndex = 55;
		this.row3TypeBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row3TypeBox);
		// row3UnitBox
		this.row3UnitBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row3UnitBox.Location = new System.Drawing.Point(332, 318);
		this.row3UnitBox.Name = "row3UnitBox";
		this.row3UnitBox.Size = new System.Drawing.Size(150, 21);
		this.row3UnitBox.TabIndex = 56;
		this.row3UnitBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row3UnitBox);
		// row3ValueBox
		this.row3ValueBox.Location = new System.Drawing.Point(488, 318);
		this.row3ValueBox.Name = "row3ValueBox";
		this.row3ValueBox.Size = new System.Drawing.Size(80, 20);
		this.row3ValueBox.TabIndex = 57;
		this.row3ValueBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row3ValueBox);
		// row4Label
		this.row4Label.Location = new System.Drawing.Point(10, 351);
		this.row4Label.Name = "row4Label";
		this.row4Label.Size = new System.Drawing.Size(46, 16);
		this.row4Label.TabIndex = 58;
		this.row4Label.Text = "Row 4";
		this.extraGroup.Controls.Add(this.row4Label);
		// row4Key
		this.row4Key.Location = new System.Drawing.Point(60, 348);
		this.row4Key.Name = "row4Key";
		this.row4Key.Size = new System.Drawing.Size(110, 20);
		this.row4Key.TabIndex = 59;
		this.row4Key.TextChanged += new System.EventHandler(this.HandleRowTextChanged4);
		this.row4Key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleRowKeyDown4);
		this.row4Key.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row4Key);
		// row4TypeBox
		this.row4TypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row4TypeBox.Location = new System.Drawing.Point(176, 348);
		this.row4TypeBox.Name = "row4TypeBox";
		this.row4TypeBox.Size = new System.Drawing.Size(150, 21);
		this.row4TypeBox.TabIndex = 60;
		this.row4TypeBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row4TypeBox);
		// row4UnitBox
		this.row4UnitBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.row4UnitBox.Location = new System.Drawing.Point(332, 348);
		this.row4UnitBox.Name = "row4UnitBox";
		this.row4UnitBox.Size = new System.Drawing.Size(150, 21);
		this.row4UnitBox.TabIndex = 61;
		this.row4UnitBox.SelectedIndexChanged += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row4UnitBox);
		// row4ValueBox
		this.row4ValueBox.Location = new System.Drawing.Point(488, 348);
		this.row4ValueBox.Name = "row4ValueBox";
		this.row4ValueBox.Size = new System.Drawing.Size(80, 20);
		this.row4ValueBox.TabIndex = 62;
		this.row4ValueBox.Leave += new System.EventHandler(this.HandleIdleTick);
		this.extraGroup.Controls.Add(this.row4ValueBox);
		// timers
		this.previewTimer.Interval = 40;
		this.previewTimer.Enabled = true;
		this.previewTimer.Tick += new System.EventHandler(this.OnIdleUpdate);
		this.captureTimer.Interval = 1000;
		this.captureTimer.Enabled = true;
		this.captureTimer.Tick += new System.EventHandler(this.OnAutoCaptureTick);
		// ConverterForm
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoScroll = true;
		this.ClientSize = new System.Drawing.Size(600, 700);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.HelpButton = true;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ConverterForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Load += new System.EventHandler(this.InitializeScrollBars);
		this.Load += new System.EventHandler(this.OnNoOpLoad);
		this.Activated += new System.EventHandler(this.UpdateVisibility);
		this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyUp);
		this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResetSelectionFlag);
		this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.HandleFormClosing);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HandleFormClosed);
		((System.ComponentModel.ISupportInitialize)(this.recordNumberUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.levelUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gainUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.offsetUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.copiesUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.bottomMarginUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rightMarginUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.customScaleUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.borderWidthUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.paddingUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.thresholdUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.adjustmentUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.triggerLevelUpDown)).EndInit();
		this.optionsPanel.ResumeLayout(false);
		this.optionsPanel.PerformLayout();
		this.extraGroup.ResumeLayout(false);
		this.extraGroup.PerformLayout();
		this.borderColorPanel.ResumeLayout(false);
		this.borderColorPanel.PerformLayout();
		this.sizeGroup.ResumeLayout(false);
		this.sizeGroup.PerformLayout();
		this.generalGroup.ResumeLayout(false);
		this.generalGroup.PerformLayout();
		this.previewPanel.ResumeLayout(false);
		this.previewPanel.PerformLayout();
		this.timingGroup.ResumeLayout(false);
		this.timingGroup.PerformLayout();
		this.mainPanel.ResumeLayout(false);
		this.mainPanel.PerformLayout();
		this.headerPanel.ResumeLayout(false);
		this.headerPanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

    }
}

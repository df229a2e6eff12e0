/*
 * Loads three native records for a session (a device record, capture options and a record status)
 * into a settings form and fills the form's labels, size and controls from them. HandleStateChange
 * is the entry point. For a handle that differs from a table value, it reads each record from a
 * pointer returned by NativeMethods.Codec into a working copy and a second saved copy. For that
 * table value, it refills the controls from the records already held. It calls PrepareControls to
 * reset the page flags and, when the data panel is shown, UpdateExtraOptions, which fills every
 * field list through FillCodeBox. The fill runs between two assignments to updateDepth, and
 * UpdateControlStates and SaveSettingsIfDue follow the second one.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace App
{
public partial class ConverterForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Refills the whole form from the records. Only the reload branch stores handle and scale and
    /// re-reads the records; every later step runs for any handle against primaryRecord,
    /// secondaryRecord and auxRecord as they stand.
    /// </summary>
    public void HandleStateChange(uint handle, float scale)
    {
        // When handle equals this table value, nothing is re-read, and the form is rebuilt from
        // the records held since the last load.
        if ((int)handle != ConstantTable.GetInt(0xF930))
        {
            sessionHandle = handle;
            scaleFactor = scale;
            // canRestore stays false until all three records and their saved copies are read. An
            // early Close below therefore leaves no restore data flagged.
            canRestore = false;
            // The chained assignment gives all four panel flags the same starting value; the mode
            // switch further down sets them again.
            showTimingInfo = showExtraPanel = showSizePanel = showGeneralPanel = (ConstantTable.GetInt(0xF934) != 0);
            // Each of the three pointers is checked against a table value before anything is
            // marshalled. A match resets the busy indicator and closes the form, so no record is
            // read from that pointer.
            IntPtr deviceRecordPtr = NativeMethods.Codec.GetDeviceRecord(sessionHandle);
            if (deviceRecordPtr == new IntPtr(ConstantTable.GetInt(0xF938)))
            {
                NativeMethods.BusyIndicator.Reset();
                Close();
                return;
            }
            IntPtr optionsPtr = NativeMethods.Codec.GetCaptureOptions(sessionHandle);
            if (optionsPtr == new IntPtr(ConstantTable.GetInt(0xF93C)))
            {
                NativeMethods.BusyIndicator.Reset();
                Close();
                return;
            }
            IntPtr statusPtr = NativeMethods.Codec.GetRecordStatus(sessionHandle);
            if (statusPtr == new IntPtr(ConstantTable.GetInt(0xF940)))
            {
                NativeMethods.BusyIndicator.Reset();
                Close();
                return;
            }
            // PtrToStructure copies the native memory into managed records, which the controls
            // then edit in place of the native data.
            primaryRecord = (NativeMethods.Codec.DeviceRecord)System.Runtime.InteropServices.Marshal.PtrToStructure(deviceRecordPtr, typeof(NativeMethods.Codec.DeviceRecord));
            secondaryRecord = (NativeMethods.Codec.CaptureOptions)System.Runtime.InteropServices.Marshal.PtrToStructure(optionsPtr, typeof(NativeMethods.Codec.CaptureOptions));
            auxRecord = (NativeMethods.Codec.RecordStatus)System.Runtime.InteropServices.Marshal.PtrToStructure(statusPtr, typeof(NativeMethods.Codec.RecordStatus));
            // Untouched copies for Cancel, read a second time so they share no arrays with the
            // records the controls edit.
            savedPrimaryRecord = (NativeMethods.Codec.DeviceRecord)System.Runtime.InteropServices.Marshal.PtrToStructure(deviceRecordPtr, typeof(NativeMethods.Codec.DeviceRecord));
            savedSecondaryRecord = (NativeMethods.Codec.CaptureOptions)System.Runtime.InteropServices.Marshal.PtrToStructure(optionsPtr, typeof(NativeMethods.Codec.CaptureOptions));
            savedAuxRecord = (NativeMethods.Codec.RecordStatus)System.Runtime.InteropServices.Marshal.PtrToStructure(statusPtr, typeof(NativeMethods.Codec.RecordStatus));
            canRestore = true;
            // The caption is a table text followed by the decoded device name.
            Text = string.Concat(StringTable.GetText(0x152CB), NativeMethods.ToText(primaryRecord.Name));
            // GetVersionInfo fills moduleVersion and moduleName through ref. A result at or above
            // the table threshold shows the formatted version; a lower result blanks the label.
            if (NativeMethods.ImageLoader.GetVersionInfo(sessionHandle, ref moduleVersion, ref moduleName) >= ConstantTable.GetInt(0xF944))
            {
                versionLabel.Text = NativeMethods.ResourceApi.FormatVersion(moduleVersion, moduleName);
                versionLabel.Visible = (ConstantTable.GetInt(0xF94C) != 0);
            }
            else
            {
                versionLabel.Text = "";
                versionLabel.Visible = (ConstantTable.GetInt(0xF948) != 0);
            }
            ResetHandle();
            // A preview is created only for three mode values, sized to previewPanel's current
            // width and height.
            if (primaryRecord.Mode == ConstantTable.GetInt(0xF950) || primaryRecord.Mode == ConstantTable.GetInt(0xF954) || primaryRecord.Mode == ConstantTable.GetInt(0xF958))
            {
                previewHandle = NativeMethods.PreviewApi.CreatePreview(sessionHandle, previewPanel.Handle, (uint)previewPanel.Width, (uint)previewPanel.Height, (uint)ConstantTable.GetInt(0xF95C), (uint)ConstantTable.GetInt(0xF960));
            }
            isInitialized = (ConstantTable.GetInt(0xF964) != 0);
            hasChanges = (ConstantTable.GetInt(0xF968) != 0);
        }
        // updateDepth holds this value while the controls are filled and gets a second table value
        // at the end, just before UpdateControlStates runs.
        updateDepth = ConstantTable.GetInt(0xF96C);
        PrepareControls();
        // The description is the table text, an extra text when Revision exceeds a threshold, and
        // then the record's own description.
        descriptionLabel.Text = StringTable.GetText(0x152F8);
        if (primaryRecord.Revision > ConstantTable.GetInt(0xF970))
        {
            descriptionLabel.Text = string.Concat(descriptionLabel.Text, StringTable.GetText(0x1530F));
        }
        descriptionLabel.Text = string.Concat(descriptionLabel.Text, NativeMethods.ToText(primaryRecord.Description));
        nameLabel.Text = NativeMethods.ToText(primaryRecord.Name);
        // The record-number spinner is set up only when RecordCount exceeds the threshold. Value
        // is moved to Minimum before Maximum changes, so Value stays inside the range while the
        // range shrinks or grows.
        if (primaryRecord.RecordCount > ConstantTable.GetInt(0xF974))
        {
            recordNumberUpDown.Visible = recordNumberLabel.Visible = (ConstantTable.GetInt(0xF978) != 0);
            recordNumberUpDown.Minimum = new decimal(ConstantTable.GetInt(0xF97C));
            recordNumberUpDown.Value = recordNumberUpDown.Minimum;
            recordNumberUpDown.Maximum = (decimal)primaryRecord.RecordCount;
            // The shown number is CurrentRecord plus a table offset, set through SetNumericValue
            // after Maximum is already RecordCount.
            NativeMethods.SetNumericValue(recordNumberUpDown, (decimal)(primaryRecord.CurrentRecord + ConstantTable.GetInt(0xF980)));
        }
        else
        {
            recordNumberUpDown.Visible = recordNumberLabel.Visible = (ConstantTable.GetInt(0xF984) != 0);
        }
        idLabel.Text = string.Format(StringTable.GetText(0x2675), primaryRecord.Serial);
        // A Mode outside the table range is replaced before the switch. The later index into
        // ModeNames relies on Mode being inside the range.
        if (primaryRecord.Mode < ConstantTable.GetInt(0xF988) || primaryRecord.Mode >= ConstantTable.GetInt(0xF98C))
        {
            primaryRecord.Mode = (byte)ConstantTable.GetInt(0xF990);
        }
        // Each mode value picks its own four panel flags. These replace the common value given on
        // the reload branch.
        switch (primaryRecord.Mode)
        {
            case 1:
                showGeneralPanel = (ConstantTable.GetInt(0xF994) != 0);
                showSizePanel = (ConstantTable.GetInt(0xF998) != 0);
                showExtraPanel = (ConstantTable.GetInt(0xF99C) != 0);
                showTimingInfo = (ConstantTable.GetInt(0xF9A0) != 0);
                break;
            case 2:
                showGeneralPanel = (ConstantTable.GetInt(0xF9A4) != 0);
                showSizePanel = (ConstantTable.GetInt(0xF9A8) != 0);
                showExtraPanel = (ConstantTable.GetInt(0xF9AC) != 0);
                showTimingInfo = (ConstantTable.GetInt(0xF9B0) != 0);
                break;
            case 3:
                showGeneralPanel = (ConstantTable.GetInt(0xF9B4) != 0);
                showSizePanel = (ConstantTable.GetInt(0xF9B8) != 0);
                showExtraPanel = (ConstantTable.GetInt(0xF9BC) != 0);
                showTimingInfo = (ConstantTable.GetInt(0xF9C0) != 0);
                break;
            case 4:
                showGeneralPanel = (ConstantTable.GetInt(0xF9C4) != 0);
                showSizePanel = (ConstantTable.GetInt(0xF9C8) != 0);
                showExtraPanel = (ConstantTable.GetInt(0xF9CC) != 0);
                showTimingInfo = (ConstantTable.GetInt(0xF9D0) != 0);
                break;
            default:
                showGeneralPanel = (ConstantTable.GetInt(0xF9D4) != 0);
                showSizePanel = (ConstantTable.GetInt(0xF9D8) != 0);
                showExtraPanel = (ConstantTable.GetInt(0xF9DC) != 0);
                showTimingInfo = (ConstantTable.GetInt(0xF9E0) != 0);
                break;
        }
        // A channel count above the threshold changes showExtraPanel after the mode switch.
        if (primaryRecord.ChannelCount > ConstantTable.GetInt(0xF9E4))
        {
            showExtraPanel = (ConstantTable.GetInt(0xF9E8) != 0);
        }
        // The label's closing text depends on showExtraPanel as it stands here. The revision check
        // below can still change that flag after the label is built.
        if (!showExtraPanel || primaryRecord.Mode == ConstantTable.GetInt(0xF9EC))
        {
            modeLabel.Text = string.Concat(StringTable.GetText(0x7341), NativeMethods.Codec.ModeNames[primaryRecord.Mode], StringTable.GetText(0xBB1));
        }
        else
        {
            modeLabel.Text = string.Concat(StringTable.GetText(0x7341), NativeMethods.Codec.ModeNames[primaryRecord.Mode], StringTable.GetText(0x1532C));
        }
        if (primaryRecord.Revision > ConstantTable.GetInt(0xF9F0))
        {
            showExtraPanel = (ConstantTable.GetInt(0xF9F4) != 0);
        }
        detailsLabel.Text = "";
        if (showTimingInfo)
        {
            // With timing info, the mode label gets a codec parameter read live from the session,
            // and the details label gets the sample rate.
            modeLabel.Text = string.Concat(modeLabel.Text, StringTable.GetText(0x7C80), NativeMethods.Converter.FormatNumber(NativeMethods.Codec.GetParameter(sessionHandle, (uint)ConstantTable.GetInt(0xF9F8))), StringTable.GetText(0xBB1));
            detailsLabel.Text = string.Concat(detailsLabel.Text, StringTable.GetText(0x1533D), NativeMethods.Converter.FormatNumber(primaryRecord.SampleRate), StringTable.GetText(0xBB1));
            // The shown rate is MaxRate capped at RateLimit. For example, MaxRate 60 and RateLimit
            // 30 show 30.
            float rate = primaryRecord.MaxRate;
            if (rate > primaryRecord.RateLimit)
            {
                rate = primaryRecord.RateLimit;
            }
            detailsLabel.Text = string.Concat(detailsLabel.Text, StringTable.GetText(0x1535C), NativeMethods.Converter.FormatNumber(rate), StringTable.GetText(0xBB1));
            timingGroup.Visible = (ConstantTable.GetInt(0xF9FC) != 0);
        }
        else
        {
            timingGroup.Visible = (ConstantTable.GetInt(0xFA00) != 0);
        }
        if (showSizePanel)
        {
            // string.Concat joins the parts in array order, so the table indexes decide the order
            // of the mode text, width, height and their separators. Any slot left unassigned is
            // null, which Concat treats as empty.
            object[] parts = new object[ConstantTable.GetInt(0xFA04)];
            parts[ConstantTable.GetInt(0xFA08)] = modeLabel.Text;
            parts[ConstantTable.GetInt(0xFA0C)] = StringTable.GetText(0x1417F);
            parts[ConstantTable.GetInt(0xFA10)] = primaryRecord.Width;
            parts[ConstantTable.GetInt(0xFA14)] = StringTable.GetText(0xB5FC);
            parts[ConstantTable.GetInt(0xFA18)] = primaryRecord.Height;
            modeLabel.Text = string.Concat(parts);
        }
        // Duration is added when timing info is shown or when it exceeds the table value.
        // DurationUnit picks which prefix text comes before it.
        if (showTimingInfo || primaryRecord.Duration > ConstantTable.GetFloat(0xFA1C))
        {
            if (primaryRecord.DurationUnit != ConstantTable.GetInt(0xFA20))
            {
                detailsLabel.Text = string.Concat(detailsLabel.Text, StringTable.GetText(0x15377));
            }
            else
            {
                detailsLabel.Text = string.Concat(detailsLabel.Text, StringTable.GetText(0x153A0));
            }
            detailsLabel.Text = string.Concat(detailsLabel.Text, NativeMethods.Converter.FormatNumber(primaryRecord.Duration));
        }
        // Sizing runs only when handle differs from this table value.
        if ((int)handle != ConstantTable.GetInt(0xFA24))
        {
            // Each visible group is placed below the bottom of the one before it, plus a scaled
            // gap. For example, with the header ending at 100, a gap of 8 and a general group 50
            // high, the size group starts at 158 plus its own gap.
            int height = headerPanel.Top + headerPanel.Height;
            int width = mainPanel.Left + mainPanel.Width;
            if (showGeneralPanel)
            {
                generalGroup.Top = height + AppInfo.ScaleY(ConstantTable.GetInt(0xFA28));
                generalGroup.Visible = (ConstantTable.GetInt(0xFA2C) != 0);
                height = generalGroup.Top + generalGroup.Height;
            }
            else
            {
                generalGroup.Visible = (ConstantTable.GetInt(0xFA30) != 0);
            }
            if (showSizePanel)
            {
                sizeGroup.Top = height + AppInfo.ScaleY(ConstantTable.GetInt(0xFA34));
                sizeGroup.Visible = (ConstantTable.GetInt(0xFA38) != 0);
                height = sizeGroup.Top + sizeGroup.Height;
            }
            else
            {
                sizeGroup.Visible = (ConstantTable.GetInt(0xFA3C) != 0);
            }
            if (showExtraPanel)
            {
                extraGroup.Top = height + AppInfo.ScaleY(ConstantTable.GetInt(0xFA40));
                extraGroup.Visible = (ConstantTable.GetInt(0xFA44) != 0);
                height = extraGroup.Top + extraGroup.Height;
            }
            else
            {
                extraGroup.Visible = (ConstantTable.GetInt(0xFA48) != 0);
            }
            // After the groups, a scaled margin is added to both sizes.
            height += AppInfo.ScaleY(ConstantTable.GetInt(0xFA4C));
            width += AppInfo.ScaleX(ConstantTable.GetInt(0xFA50));
            // The size is clamped to the working area of the screen the form is on. A height that
            // comes within the scaled margin of that area is cut to the area's height minus a
            // margin and widens the form by a scaled amount. The width is then capped at the
            // area's width.
            Rectangle rectangle = Screen.GetWorkingArea(this);
            if (height >= rectangle.Height - AppInfo.ScaleY(ConstantTable.GetInt(0xFA54)))
            {
                height = rectangle.Height - AppInfo.ScaleY(ConstantTable.GetInt(0xFA58));
                width += AppInfo.ScaleX(ConstantTable.GetInt(0xFA5C));
            }
            if (width >= rectangle.Width)
            {
                width = rectangle.Width;
            }
            Height = height;
            Width = width;
        }
        // From here the controls take their values from auxRecord.
        NativeMethods.SetNumericValue(gainUpDown, (decimal)auxRecord.Gain);
        // Assigning Value directly requires the level to lie between the control's Minimum and
        // Maximum; otherwise NumericUpDown throws ArgumentOutOfRangeException.
        levelUpDown.Value = (int)auxRecord.Level;
        // Only the radio that matches auxRecord.Mode is assigned; any mode outside 1 to 4 goes to
        // layoutRadioDefault.
        switch (auxRecord.Mode)
        {
            case 1:
                modeRadioButton1.Checked = (ConstantTable.GetInt(0xFA60) != 0);
                break;
            case 2:
                modeRadioButton2.Checked = (ConstantTable.GetInt(0xFA64) != 0);
                break;
            case 3:
                modeRadioButton3.Checked = (ConstantTable.GetInt(0xFA68) != 0);
                break;
            case 4:
                modeRadioButton4.Checked = (ConstantTable.GetInt(0xFA6C) != 0);
                break;
            default:
                layoutRadioDefault.Checked = (ConstantTable.GetInt(0xFA70) != 0);
                break;
        }
        // ScrollBar.Value and NumericUpDown.Value throw ArgumentOutOfRangeException for values
        // outside their Minimum and Maximum, so each record value must fit its control's range.
        firstScrollBar.Value = (int)auxRecord.Brightness;
        secondScrollBar.Value = (int)auxRecord.Contrast;
        thirdScrollBar.Value = (int)auxRecord.Saturation;
        offsetUpDown.Value = (int)auxRecord.Offset;
        fifthScrollBar.Value = (int)auxRecord.Sharpness;
        // Masked bits of KeyColor decide the border check box. A second mask and shift of the same
        // value picks the border-style state, which is read only when the first bits are set.
        if (((int)auxRecord.KeyColor & ConstantTable.GetInt(0xFA74)) != ConstantTable.GetInt(0xFA78))
        {
            borderCheckBox.Checked = (ConstantTable.GetInt(0xFA7C) != 0);
            if ((int)((uint)((int)auxRecord.KeyColor & ConstantTable.GetInt(0xFA80)) >> ConstantTable.GetInt(0xFA84)) == ConstantTable.GetInt(0xFA88))
            {
                borderStyleCheckBox.Checked = (ConstantTable.GetInt(0xFA8C) != 0);
            }
            else
            {
                borderStyleCheckBox.Checked = (ConstantTable.GetInt(0xFA90) != 0);
            }
        }
        else
        {
            borderCheckBox.Checked = (ConstantTable.GetInt(0xFA94) != 0);
            borderStyleCheckBox.Checked = (ConstantTable.GetInt(0xFA98) != 0);
        }
        // Color.FromArgb(int) takes alpha from the top 8 bits, so those bits come from KeyColor
        // ORed with the table value.
        borderColorPanel.BackColor = Color.FromArgb((int)auxRecord.KeyColor | ConstantTable.GetInt(0xFA9C));
        if (auxRecord.Mirror > ConstantTable.GetInt(0xFAA0))
        {
            backgroundCheckBox.Checked = (ConstantTable.GetInt(0xFAA4) != 0);
        }
        else
        {
            backgroundCheckBox.Checked = (ConstantTable.GetInt(0xFAA8) != 0);
        }
        // FromArgb with three components throws ArgumentException if any of ColorR, ColorG or
        // ColorB lies outside 0 to 255.
        logoPicture.BackColor = Color.FromArgb((int)auxRecord.ColorR, (int)auxRecord.ColorG, (int)auxRecord.ColorB);
        NativeMethods.SetNumericValue(borderWidthUpDown, (decimal)auxRecord.BorderWidth);
        NativeMethods.SetNumericValue(paddingUpDown, (decimal)auxRecord.Padding);
        // The margin maxima are set before the margin values, so each value is placed against the
        // new limit. Above the threshold, a maximum is the picture height or width minus a table
        // value; otherwise it is a fixed value.
        if (primaryRecord.Height > ConstantTable.GetInt(0xFAAC))
        {
            topMarginUpDown.Maximum = bottomMarginUpDown.Maximum = (decimal)(primaryRecord.Height - ConstantTable.GetInt(0xFAB0));
        }
        else
        {
            topMarginUpDown.Maximum = bottomMarginUpDown.Maximum = new decimal(ConstantTable.GetInt(0xFAB4));
        }
        if (primaryRecord.Width > ConstantTable.GetInt(0xFAB8))
        {
            leftMarginUpDown.Maximum = rightMarginUpDown.Maximum = (decimal)(primaryRecord.Width - ConstantTable.GetInt(0xFABC));
        }
        else
        {
            leftMarginUpDown.Maximum = rightMarginUpDown.Maximum = new decimal(ConstantTable.GetInt(0xFAC0));
        }
        NativeMethods.SetNumericValue(topMarginUpDown, (decimal)auxRecord.Margins.Top);
        NativeMethods.SetNumericValue(bottomMarginUpDown, (decimal)auxRecord.Margins.Bottom);
        NativeMethods.SetNumericValue(leftMarginUpDown, (decimal)auxRecord.Margins.Left);
        NativeMethods.SetNumericValue(rightMarginUpDown, (decimal)auxRecord.Margins.Right);
        // The scaling list is rebuilt with four entries. SelectedItem then matches by string
        // equality against the same table texts.
        scalingComboBox.Items.Clear();
        scalingComboBox.Items.Add(StringTable.GetText(0x3EB));
        scalingComboBox.Items.Add(StringTable.GetText(0xC907));
        scalingComboBox.Items.Add(StringTable.GetText(0x6B04));
        scalingComboBox.Items.Add(StringTable.GetText(0x1334F));
        // The masked Alignment minus an offset picks the entry. The results 0, 1 and 2 select the
        // second to fourth entries, and any other result selects the first.
        switch ((auxRecord.Alignment & ConstantTable.GetInt(0xFAC4)) - ConstantTable.GetInt(0xFAC8))
        {
            case 0:
                scalingComboBox.SelectedItem = StringTable.GetText(0xC907);
                break;
            case 1:
                scalingComboBox.SelectedItem = StringTable.GetText(0x6B04);
                break;
            case 2:
                scalingComboBox.SelectedItem = StringTable.GetText(0x1334F);
                break;
            default:
                scalingComboBox.SelectedItem = StringTable.GetText(0x3EB);
                break;
        }
        // The first open interval that contains Scale decides which ratio radio is checked. A
        // value on a boundary or outside all four intervals checks ratioRadioOther.
        NativeMethods.SetNumericValue(customScaleUpDown, (decimal)(float)auxRecord.Scale);
        if (auxRecord.Scale > ConstantTable.GetFloat(0xFACC) && auxRecord.Scale < ConstantTable.GetFloat(0xFAD0))
        {
            ratioRadio1.Checked = (ConstantTable.GetInt(0xFAD4) != 0);
        }
        else if (auxRecord.Scale > ConstantTable.GetFloat(0xFAD8) && auxRecord.Scale < ConstantTable.GetFloat(0xFADC))
        {
            ratioRadio2.Checked = (ConstantTable.GetInt(0xFAE0) != 0);
        }
        else if (auxRecord.Scale > ConstantTable.GetFloat(0xFAE4) && auxRecord.Scale < ConstantTable.GetFloat(0xFAE8))
        {
            ratioRadio3.Checked = (ConstantTable.GetInt(0xFAEC) != 0);
        }
        else if (auxRecord.Scale > ConstantTable.GetFloat(0xFAF0) && auxRecord.Scale < ConstantTable.GetFloat(0xFAF4))
        {
            ratioRadio4.Checked = (ConstantTable.GetInt(0xFAF8) != 0);
        }
        else
        {
            ratioRadioOther.Checked = (ConstantTable.GetInt(0xFAFC) != 0);
        }
        // The data page is filled only when its panel is shown, and the flag may have changed
        // after the mode switch.
        if (showExtraPanel)
        {
            UpdateExtraOptions();
        }
        // The second updateDepth value is set before UpdateControlStates and SaveSettingsIfDue
        // run.
        updateDepth = ConstantTable.GetInt(0xFB00);
        UpdateControlStates();
        SaveSettingsIfDue();
    }
    /// <summary>
    /// Readies the controls HandleStateChange fills: the name and interval boxes from the main
    /// record, the preview drawing state, and the page flags, so CollectFormData copies the
    /// picture and crop pages back (the data page is marked by UpdateExtraOptions).
    /// </summary>
    private void PrepareControls()
    {
        nameTextBox.Text = Native.DecodeName(primaryRecord.Name);
        intervalTextBox.Text = primaryRecord.Interval.ToString();
        // Every call resets these flags from the table, and HandleStateChange calls this on each
        // refill, so earlier loaded-page state does not carry over.
        layoutFlags = (uint)ConstantTable.GetInt(64260);
        isLocked = ConstantTable.GetInt(64264) != 0;
        isAutoSave = ConstantTable.GetInt(64268) != 0;
        isTraceOn = ConstantTable.GetInt(64272) != 0;
        generalPageLoaded = ConstantTable.GetInt(64276) != 0;
        displayPageLoaded = ConstantTable.GetInt(64280) != 0;
        capturePageLoaded = ConstantTable.GetInt(64284) != 0;
        advancedMode = ConstantTable.GetInt(64288) != 0;
    }

    /// <summary>
    /// Fills the data-channel page from the data record: every field list gets the input's
    /// field names after the placeholder, the unit lists their fixed entries, and the scales,
    /// rows and flags their values; then the page counts as loaded.
    /// </summary>
    private void UpdateExtraOptions()
    {
        // The placeholder text is the first entry, so it heads every field list.
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        names.Add(StringTable.GetText(1505));
        // Field names are fetched from the session between the table bounds in table steps. The
        // loop stops at the first null or empty name, so names after a gap are not listed.
        for (uint field = (uint)ConstantTable.GetInt(64292); field < (uint)ConstantTable.GetInt(64300); field += (uint)ConstantTable.GetInt(64296))
        {
            string fieldName = Native.Buffers.GetName(sessionHandle, field, (uint)ConstantTable.GetInt(64304));
            if (string.IsNullOrEmpty(fieldName))
            {
                break;
            }
            names.Add(fieldName);
        }
        // FillCodeBox copies names with ToArray, so the extra trigger entry added later reaches
        // only the trigger box.
        FillCodeBox(firstSourceCombo, names, secondaryRecord.Source, StringTable.GetText(1505));
        FillCodeBox(channel1ComboBox, names, secondaryRecord.Channel1, StringTable.GetText(1505));
        FillCodeBox(channel2ComboBox, names, secondaryRecord.Channel2, StringTable.GetText(1505));
        FillCodeBox(channel3ComboBox, names, secondaryRecord.Channel3, StringTable.GetText(1505));
        FillCodeBox(secondSourceCombo, names, secondaryRecord.Channel4, StringTable.GetText(1505));
        FillCodeBox(unitCombo, names, secondaryRecord.Result, StringTable.GetText(1505));
        FillCodeBox(thresholdSourceComboBox, names, secondaryRecord.ThresholdSource, StringTable.GetText(1505));
        FillCodeBox(thresholdTargetComboBox, names, secondaryRecord.ThresholdTarget, StringTable.GetText(1505));
        FillCodeBox(output1ComboBox, names, secondaryRecord.Output1, StringTable.GetText(1505));
        FillCodeBox(output2ComboBox, names, secondaryRecord.Output2, StringTable.GetText(1505));
        FillCodeBox(output3ComboBox, names, secondaryRecord.Output3, StringTable.GetText(1505));
        FillCodeBox(row1TypeBox, names, secondaryRecord.Row1Type, StringTable.GetText(1505));
        FillCodeBox(row2TypeBox, names, secondaryRecord.Row2Type, StringTable.GetText(1505));
        FillCodeBox(row3TypeBox, names, secondaryRecord.Row3Type, StringTable.GetText(1505));
        FillCodeBox(row4TypeBox, names, secondaryRecord.Row4Type, StringTable.GetText(1505));
        // The trigger list has one more entry; an empty trigger with the option bit set is that
        // entry (CollectFormData stores it that way).
        names.Add(StringTable.GetText(86991));
        // An empty trigger normally selects the placeholder. When the option bit is set, it
        // selects the extra entry instead.
        string emptyTrigger = StringTable.GetText(1505);
        if ((secondaryRecord.Options & (byte)ConstantTable.GetInt(64308)) != 0)
        {
            emptyTrigger = StringTable.GetText(86991);
        }
        FillCodeBox(triggerComboBox, names, secondaryRecord.Trigger, emptyTrigger);
        // The file-type list has just the placeholder and one other text.
        System.Collections.Generic.List<string> fileTypes = new System.Collections.Generic.List<string>();
        fileTypes.Add(StringTable.GetText(1505));
        fileTypes.Add(StringTable.GetText(87008));
        FillCodeBox(fileTypeBox, fileTypes, secondaryRecord.FileType, StringTable.GetText(1505));
        // Both unit boxes get the same three texts and the same table index; no record value is
        // read for them.
        ComboBox[] unitBoxes = { fromUnitBox, toUnitBox };
        foreach (ComboBox box in unitBoxes)
        {
            box.Items.Clear();
            box.Items.Add(StringTable.GetText(87062));
            box.Items.Add(StringTable.GetText(13493));
            box.Items.Add(StringTable.GetText(13482));
            box.SelectedIndex = ConstantTable.GetInt(64312);
        }
        // Each row's unit box lists the message texts for the codes in the table range, and the
        // selection is the text of that row's stored unit code.
        ComboBox[] rowUnits = { row1UnitBox, row2UnitBox, row3UnitBox, row4UnitBox };
        uint[] unitCodes = { secondaryRecord.Row1Unit, secondaryRecord.Row2Unit, secondaryRecord.Row3Unit, secondaryRecord.Row4Unit };
        for (int row = 0; row < rowUnits.Length; row++)
        {
            rowUnits[row].Items.Clear();
            // Each row gets a fresh, identical list, because Items.Clear runs per box before the
            // codes are added.
            for (int code = ConstantTable.GetInt(64316); code < ConstantTable.GetInt(64324); code += ConstantTable.GetInt(64320))
            {
                rowUnits[row].Items.Add(GetMessageText((Native.NativeMethods.MessageCode)code));
            }
            rowUnits[row].SelectedItem = GetMessageText((Native.NativeMethods.MessageCode)unitCodes[row]);
        }
        // Scales and row values are shown with ToString, and row keys are decoded from their
        // character arrays.
        firstCustomTextBox.Text = secondaryRecord.SourceScale.ToString();
        secondCustomTextBox.Text = secondaryRecord.ChannelScale.ToString();
        resultTextBox.Text = secondaryRecord.ResultScale.ToString();
        row1Key.Text = NativeMethods.ToText(secondaryRecord.Row1Key);
        row2Key.Text = NativeMethods.ToText(secondaryRecord.Row2Key);
        row3Key.Text = NativeMethods.ToText(secondaryRecord.Row3Key);
        row4Key.Text = NativeMethods.ToText(secondaryRecord.Row4Key);
        row1ValueBox.Text = secondaryRecord.Row1Value.ToString();
        row2ValueBox.Text = secondaryRecord.Row2Value.ToString();
        row3ValueBox.Text = secondaryRecord.Row3Value.ToString();
        row4ValueBox.Text = secondaryRecord.Row4Value.ToString();
        NativeMethods.SetNumericValue(triggerLevelUpDown, (decimal)secondaryRecord.TriggerLevel);
        NativeMethods.SetNumericValue(thresholdUpDown, (decimal)secondaryRecord.Threshold);
        NativeMethods.SetNumericValue(adjustmentUpDown, (decimal)secondaryRecord.Adjustment);
        // Each flag box is checked when its table bit is set in Flags.
        flagCheckBox1.Checked = (secondaryRecord.Flags & (byte)ConstantTable.GetInt(64328)) != 0;
        flagCheckBox2.Checked = (secondaryRecord.Flags & (byte)ConstantTable.GetInt(64332)) != 0;
        flagCheckBox3.Checked = (secondaryRecord.Flags & (byte)ConstantTable.GetInt(64336)) != 0;
        // Enabled must equal the table value exactly; any other nonzero value leaves the box
        // unchecked.
        enableCheckBox.Checked = secondaryRecord.Enabled == (byte)ConstantTable.GetInt(64340);
        // These run after all values are set, so the dependent enable states reflect the loaded
        // record. The threshold handler is invoked directly with a null sender.
        UpdateRowControlStates();
        UpdateThresholdControls(null, EventArgs.Empty);
        advancedMode = ConstantTable.GetInt(64344) != 0;
        capturePageLoaded = ConstantTable.GetInt(64348) != 0;
    }

    /// <summary>
    /// Lists names in box and selects code's text; an empty code selects emptyText, a name the
    /// input does not have is added so it still shows.
    /// </summary>
    private void FillCodeBox(ComboBox box, System.Collections.Generic.List<string> names, char[] code, string emptyText)
    {
        // Clearing first keeps a second fill from doubling the list.
        box.Items.Clear();
        box.Items.AddRange(names.ToArray());
        string codeText = NativeMethods.ToText(code);
        if (codeText.Length == 0)
        {
            codeText = emptyText;
        }
        // A stored name the input does not offer is appended so it can still be selected. For
        // example, with names placeholder, A and B and a stored code C, the items become
        // placeholder, A, B and C, with C selected. The Contains check keeps an already-listed
        // text from being added twice.
        if (!box.Items.Contains(codeText))
        {
            box.Items.Add(codeText);
        }
        box.SelectedItem = codeText;
    }
}
}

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
			previewDirty = ConstantTable.GetInt(64808) != 0;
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
				&& StringComparer
					.NotEquals(
						firstSourceCombo.SelectedItem.ToString(),
						StringTable.GetText(1505))) {
				firstCustomLabel.Enabled = firstCustomTextBox.Enabled = ConstantTable.GetInt(64836) != 0;
			} else {
				firstCustomLabel.Enabled = firstCustomTextBox.Enabled = ConstantTable.GetInt(64840) != 0;
			}

			if (
				(secondSourceCombo.SelectedItem != null)
				&& StringComparer
					.NotEquals(
						secondSourceCombo.SelectedItem.ToString(),
						StringTable.GetText(1505))) {
				secondCustomLabel.Enabled = secondCustomTextBox.Enabled = ConstantTable.GetInt(64844) != 0;
			} else {
				secondCustomLabel.Enabled = secondCustomTextBox.Enabled = ConstantTable.GetInt(64848) != 0;
			}

			unitSelected = ConstantTable.GetInt(64852) != 0;
			if (unitCombo.SelectedItem != null) {
				if (StringComparer.NotEquals(
					unitCombo.SelectedItem.ToString(),
					StringTable.GetText(1505))) {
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
		if (StringComparer
			.NotEquals(
				nameTextBox.Text, Native.DecodeName(
					primaryRecord.Name))) {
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
			if (IntPtrEquality.IsEqual(
				entryPointer,
				IntToIntPtr.Convert(ConstantTable.GetInt(64960)))) {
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
		ResetHandle();
		DialogResult = (System.Windows.Forms.DialogResult)ConstantTable.GetInt(64976);
		this.Hide();
	}

	private void HandleFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
		if ((int)e.CloseReason == ConstantTable.GetInt(64980)) {
			HandleCancelClick(sender, EventArgsHolder.Args);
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
		if (DecimalEquality
			.IsEqual(levelUpDown.Value, new decimal(ConstantTable.GetInt(65000)))) {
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
			offsetLabel.Text = TwoObjectConcat.ConcatTwo((object)(ConstantTable.GetInt(65024) - offsetScrollBar.Value), StringTable.GetText(77142));
		} else if (offsetScrollBar.Value > ConstantTable.GetInt(65028)) {
			offsetLabel.Text = TwoObjectConcat.ConcatTwo((object)(offsetScrollBar.Value - ConstantTable.GetInt(65032)), StringTable.GetText(77155));
		} else {
			offsetLabel.Text = "";
		}
	}

	private void HandleFirstValueChanged(object sender, System.EventArgs e) {
		firstValueLabel.Text = TwoObjectConcat.ConcatTwo((object)firstScrollBar.Value,
			StringTable.GetText(43030));
		firstValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleSecondValueChanged(object sender, System.EventArgs e) {
		secondValueLabel.Text = TwoObjectConcat.ConcatTwo((object)secondScrollBar.Value,
			StringTable.GetText(43030));
		secondValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleThirdValueChanged(object sender, System.EventArgs e) {
		thirdValueLabel.Text = TwoObjectConcat.ConcatTwo((object)thirdScrollBar.Value,
			StringTable.GetText(43030));
		thirdValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleFourthValueChanged(object sender, System.EventArgs e) {
		fourthValueLabel.Text = TwoObjectConcat.ConcatTwo((object)fourthScrollBar.Value,
			StringTable.GetText(87202));
		fourthValueLabel.Refresh();
		SaveSettingsIfDue();
	}

	private void HandleFifthValueChanged(object sender, System.EventArgs e) {
		fifthValueLabel.Text = TwoObjectConcat.ConcatTwo((object)fifthScrollBar.Value,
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
    }
}

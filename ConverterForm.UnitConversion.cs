/*
 * Event handlers for a converter form that move data between the form, the string table and a
 * native session identified by sessionHandle. The file commands push the form's primary, secondary
 * and aux records into the session before calling the native open, save or go-to-record routines,
 * then report failures with ShowLastError and refresh through HandleStateChange. A shared
 * updateDepth counter lets handlers ignore events raised while the form itself is writing to
 * controls. The remaining handlers enable or disable groups of controls, swallow certain keys and
 * recompute the unit result.
 */
using System;
using System.Windows.Forms;

namespace App
{
    public	partial class ConverterForm : System.Windows.Forms.Form
	{
        private void UpdateThresholdControls(object sender,System.EventArgs e)
		{
			// The threshold controls are enabled only when the selected file type's text matches
			// string-table entry 87008; with no selection they stay disabled.
			bool enabled = false;
			if (fileTypeBox.SelectedItem != null)
			{
                if (fileTypeBox.SelectedItem.ToString() == StringTable.GetText(87008))
				{
					enabled = true;
				}
			}
			thresholdLabel.Enabled = enabled;
			thresholdUpDown.Enabled = enabled;
			optionLabel.Enabled = enabled;
			enableCheckBox.Enabled = enabled;
		}
        private void OpenInputFile(object sender, System.EventArgs e)
        {
            // The records are pushed to the session before the dialog opens, so the native side
            // already holds the current form state even if the user then cancels; the three status
            // codes are not checked.
            CollectFormData();
            int primaryResult = Native.NativeMethods.SetPrimaryRecord(this.sessionHandle, ref this.primaryRecord);
            int secondaryResult = Native.NativeMethods.SetSecondaryRecord(this.sessionHandle, ref this.secondaryRecord);
            int auxResult = Native.NativeMethods.SetAuxRecord(this.sessionHandle, ref this.auxRecord);
            
            openDialog.Title = StringTable.GetText(87416);
			openDialog.Filter = StringTable.GetText(87473);
			openDialog.FilterIndex = 1;
			openDialog.Multiselect = false;
            openDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(36347));
            openDialog.FileName = StringTable.GetText(14017);
			
			if ( openDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK )
			{
				return;
			}
			// A name still equal to the preset default is treated the same as a cancel.
			if ( openDialog.FileName == StringTable.GetText(14017) )
			{
				return;
			}
			
			int result = Native.NativeMethods.OpenFile(this.sessionHandle, openDialog.FileName);
			// Any nonzero code shows the last native error, while only non-negative codes refresh
			// the form, so a positive code does both and a negative code only reports.
			if ( result != 0 )
			{
                Native.ErrorHandling.ShowLastError();
            }
			if ( result >= 0 )
			{
				HandleStateChange(this.sessionHandle, this.scaleFactor);
			}
			
        }
        private void SaveOutputFile(object sender,System.EventArgs e)
		{
			saveDialog.Title = StringTable.GetText(87580);
			saveDialog.Filter = StringTable.GetText(87473);
			saveDialog.FilterIndex = 1;
			saveDialog.DefaultExt = StringTable.GetText(87637);
            saveDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(36347));
            saveDialog.FileName = StringTable.GetText(14017);
			if ( saveDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK )
			{
				return;
			}
			// Unlike opening, only the secondary record is pushed, and only after the user has
			// confirmed a non-empty file name.
			if ( saveDialog.FileName.Length == 0 )
			{
				return;
			}
			
			CollectFormData();
			int secondaryResult = Native.NativeMethods.SetSecondaryRecord(this.sessionHandle, ref this.secondaryRecord);
			int result = Native.NativeMethods.SaveFile(this.sessionHandle, saveDialog.FileName);
			if ( result != 0 )
			{
                Native.ErrorHandling.ShowLastError();
			}
		}
        private void HandleFromUnitChanged(object sender,System.EventArgs e)
		{
			// A positive updateDepth means the form is changing controls itself, so the
			// recalculation is skipped.
			if ( this.updateDepth > 0 )
			{
				return;
			}
			RecalculateResult();
		}
        private void HandleToUnitChanged(object sender,System.EventArgs e)
		{
			if ( this.updateDepth > 0 )
			{
				return;
			}
			RecalculateResult();
		}
        private void RecalculateResult()
		{
			// An empty selection matches none of the named units and falls through to the default
			// factor of 10.
			string fromUnit = "";
			if ( fromUnitBox.SelectedItem != null )
			{
				fromUnit = fromUnitBox.SelectedItem.ToString();
			}
			string toUnit = "";
			if ( toUnitBox.SelectedItem != null )
			{
				toUnit = toUnitBox.SelectedItem.ToString();
			}
			
			float fromFactor = 1;
            if (fromUnit == StringTable.GetText(87062))
			{
				fromFactor = 25.4f;
			}
            else if (fromUnit == StringTable.GetText(13493))
			{
				fromFactor = 12;
			}
            else if (fromUnit == StringTable.GetText(13482))
			{
				fromFactor = 3;
			}
			else
			{
				fromFactor = 10;
			}
			// Inverting here makes result equal 10 times toFactor divided by fromFactor; for
			// example, from the first unit (25.4) to the third (3) gives 10 / 25.4 * 3 ≈ 1.181.
			fromFactor = 10 / fromFactor;
			
			float toFactor = 1;
            if (toUnit == StringTable.GetText(87062))
			{
				toFactor = 25.4f;
			}
            else if (toUnit == StringTable.GetText(13493))
			{
				toFactor = 12;
			}
            else if (toUnit == StringTable.GetText(13482))
			{
				toFactor = 3;
			}
			else
			{
				toFactor = 10;
			}
			float result = fromFactor * toFactor;
			
			// Raising updateDepth around the write makes any guarded handler fired by the text
			// change return early instead of running its own logic.
			updateDepth++;
            resultTextBox.Text = string.Format(StringTable.GetText(87071), result);
			updateDepth--;
		}
        private void OnNoOpLoad(object sender,System.EventArgs e)
		{
		}
        private void LoadRecordFromNumber(object sender,System.EventArgs e)
		{
			if ( this.updateDepth > 0 )
			{
				return;
			}
			
			// The up-down is 1-based and the native record index is 0-based, so a value of 5
			// selects record 4; a value below 1 makes the explicit decimal-to-ushort conversion
			// throw OverflowException.
			this.primaryRecord.CurrentRecord = (ushort)(recordNumberUpDown.Value - 1);
			
			CollectFormData();
			int primaryResult = Native.NativeMethods.SetPrimaryRecord(this.sessionHandle, ref this.primaryRecord);
			int secondaryResult = Native.NativeMethods.SetSecondaryRecord(this.sessionHandle, ref this.secondaryRecord);
			int auxResult = Native.NativeMethods.SetAuxRecord(this.sessionHandle, ref this.auxRecord);
			
            // The wait cursor is shown only while GoToRecord runs; if that call throws, the
            // default cursor is not restored.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			int result = Native.NativeMethods.GoToRecord(this.sessionHandle, Native.ToNativeOffset(this.primaryRecord.CurrentRecord));
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			
			if ( result != 0 )
			{
                Native.ErrorHandling.ShowLastError();
			}
			
			// The form refreshes even when GoToRecord reports an error, so the controls reflect
			// whatever record the session ended on.
			HandleStateChange(this.sessionHandle, this.scaleFactor);
		}
        private void HandleNavigationKeyDown(object sender,System.Windows.Forms.KeyEventArgs e)
		{
            // Keys.Next and Keys.PageDown share the same value, so these checks cover only two
            // distinct keys; the key press is suppressed so it does not also reach the control
            // before LoadSettings runs.
            if (e.KeyCode == System.Windows.Forms.Keys.Add 
				|| e.KeyCode == System.Windows.Forms.Keys.PageDown
				|| e.KeyCode == System.Windows.Forms.Keys.Next)
			{
				e.SuppressKeyPress = true;
				LoadSettings();
			}
		}
        private void OnPlaceholderEvent(object sender, System.EventArgs e)
		{
		}
        private void UpdateRowControlStates()
		{
			// Each of the four rows is enabled only while its key box holds text, and each row is
			// evaluated independently of the others.
			bool row1Enabled = false;
			if ( row1Key.Text.Length > 0 )
			{
				row1Enabled = true;
			}
			row1Label.Enabled = row1Enabled;
			row1TypeBox.Enabled = row1Enabled;
			row1UnitBox.Enabled = row1Enabled;
			row1ValueBox.Enabled = row1Enabled;
			
			bool row2Enabled = false;
			if ( row2Key.Text.Length > 0 )
			{
				row2Enabled = true;
			}
			row2Label.Enabled = row2Enabled;
			row2TypeBox.Enabled = row2Enabled;
			row2UnitBox.Enabled = row2Enabled;
			row2ValueBox.Enabled = row2Enabled;
			
			bool row3Enabled = false;
			if ( row3Key.Text.Length > 0 )
			{
				row3Enabled = true;
			}
			row3Label.Enabled = row3Enabled;
			row3TypeBox.Enabled = row3Enabled;
			row3UnitBox.Enabled = row3Enabled;
			row3ValueBox.Enabled = row3Enabled;
			
			bool row4Enabled = false;
			if ( row4Key.Text.Length > 0 )
			{
				row4Enabled = true;
			}
			row4Label.Enabled = row4Enabled;
			row4TypeBox.Enabled = row4Enabled;
			row4UnitBox.Enabled = row4Enabled;
			row4ValueBox.Enabled = row4Enabled;
		}
        private void HandleRowTextChanged1(object sender,System.EventArgs e)
		{
			// The guard stops programmatic fills of the key box from re-evaluating row states on
			// every keystroke-like change.
			if ( this.updateDepth > 0 )
			{
				return;
			}
			UpdateRowControlStates();
		}
        private void HandleRowKeyDown1(object sender,System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == System.Windows.Forms.Keys.Add
				|| e.KeyCode == System.Windows.Forms.Keys.Subtract
				|| e.KeyCode == System.Windows.Forms.Keys.Multiply)
			{
				// Suppressing these keys keeps their characters out of the first row's key box.
				e.SuppressKeyPress = true;
			}
		}
        private void HandleRowTextChanged2(object sender,System.EventArgs e)
		{
			if ( this.updateDepth > 0 )
			{
				return;
			}
			UpdateRowControlStates();
		}
        private void HandleRowKeyDown2(object sender,System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == System.Windows.Forms.Keys.Add
				|| e.KeyCode == System.Windows.Forms.Keys.Subtract
				|| e.KeyCode == System.Windows.Forms.Keys.Multiply)
			{
				// The second row blocks the same three keys as the first.
				e.SuppressKeyPress = true;
			}
		}
        private void HandleRowTextChanged3(object sender,System.EventArgs e)
		{
			if ( this.updateDepth > 0 )
			{
				return;
			}
			UpdateRowControlStates();
		}
        private void HandleRowKeyDown3(object sender,System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == System.Windows.Forms.Keys.Add
				|| e.KeyCode == System.Windows.Forms.Keys.PageDown
				|| e.KeyCode == System.Windows.Forms.Keys.Next)
			{
				// Rows three and four block Add and PageDown rather than the Subtract and Multiply
				// set used by rows one and two.
				e.SuppressKeyPress = true;
			}
		}
        private void HandleRowTextChanged4(object sender,System.EventArgs e)
		{
			if ( this.updateDepth > 0 )
			{
				return;
			}
			UpdateRowControlStates();
		}
        private void HandleRowKeyDown4(object sender,System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == System.Windows.Forms.Keys.Add
				|| e.KeyCode == System.Windows.Forms.Keys.PageDown
				|| e.KeyCode == System.Windows.Forms.Keys.Next)
			{
				e.SuppressKeyPress = true;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // The designer-created components container is disposed only on an explicit dispose,
            // not from a finalizer.
            if (disposing && (components != null))
			{
                components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

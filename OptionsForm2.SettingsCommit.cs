using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace App
{
	public partial class OptionsForm2 : Form
	{
		/// <summary>
		/// Copies the check boxes and the name field into the shared settings block, refreshes the
		/// status colour and hands the block to the open document; every handler below ends here.
		/// </summary>
		public void CommitSettings2()
		{
			// Returns at once while controls are being filled, so programmatic changes never push
			// half-built settings to the document.
			if(suppressEvents)
				return;

			// Each check box clears its bits with an AND mask or sets them with an OR mask, so one
			// flag word can carry other bits that are left as they are.
			if(flagCheckBox1.Checked)
				settings.flagWord1 &= (uint)ConstantTable.GetInt(32364);
			else
				settings.flagWord1 |= (uint)ConstantTable.GetInt(32368);

			NativeMethods.WriteString(nameTextBox.Text, ref settings.nameChars);
			
			if(masterCheckBox.Checked)
				settings.flagWord2 &= (uint)ConstantTable.GetInt(32372);
			else
				settings.flagWord2 |= (uint)ConstantTable.GetInt(32376);

			if(autoSaveCheck.Checked)
				settings.flagWord3 &= (uint)ConstantTable.GetInt(32380);
			else
				settings.flagWord3 |= (uint)ConstantTable.GetInt(32384);

			if(flagCheckBox2.Checked)
				settings.flagWord4 &= (uint)ConstantTable.GetInt(32388);
			else
				settings.flagWord4 |= (uint)ConstantTable.GetInt(32392);

			if(flagCheckBox3.Checked)
				settings.flagWord5 &= (uint)ConstantTable.GetInt(32396);
			else
				settings.flagWord5 |= (uint)ConstantTable.GetInt(32400);

			if(flagCheckBox4.Checked)
				settings.flagWord6 &= (uint)ConstantTable.GetInt(32404);
			else
				settings.flagWord6 |= (uint)ConstantTable.GetInt(32408);

			if(invertCheckBox.Checked)
				settings.flagWord7 &= (uint)ConstantTable.GetInt(32412);
			else
				settings.flagWord7 |= (uint)ConstantTable.GetInt(32416);

			if(enableBlurCheckBox.Checked)
				settings.flagWord8 &= (uint)ConstantTable.GetInt(32420);
			else
				settings.flagWord8 |= (uint)ConstantTable.GetInt(32424);

			// Events stay suppressed while autoScaleCheck is set here, so its change handler
			// cannot re-enter this method.
			suppressEvents = ConstantTable.GetInt(32428) != 0;

			// The auto-scale check box follows whether currentValue lies outside the range from
			// firstValue to secondValue; a value equal to either bound counts as outside.
			if((settings.currentValue <= settings.firstValue) ||
				(settings.currentValue >= settings.secondValue))
				autoScaleCheck.Checked = ConstantTable.GetInt(32432) != 0;
			else
				autoScaleCheck.Checked = ConstantTable.GetInt(32436) != 0;

			suppressEvents = ConstantTable.GetInt(32440) != 0;

			UpdateStatusColor();

			// The block is marshalled to unmanaged memory only for the Apply call and freed right
			// after, so the native side must not keep the pointer.
			IntPtr settingsBuffer = NativeMethods.ToHGlobal(settings);
			NativeMethods.Options.Apply(documentHandle, settingsBuffer);
			Marshal.FreeHGlobal(settingsBuffer);

			tickEnabled = ConstantTable.GetInt(32444) != 0;
		}

		/// <summary>
		/// Turns the status label red when the chosen port entry does not pass the checks below,
		/// and leaves it in the normal text colour otherwise.
		/// </summary>
		private void UpdateStatusColor()
		{
			bool normalColor = (byte)ConstantTable.GetInt(32448) != 0;

            // A leading zero character marks an empty port entry, and then only the mode decides
            // the colour.
            if (settings.portChars[ConstantTable.GetInt(32452)] == 0)
            {
                if (settings.mode == 0)
                    normalColor = (byte)ConstantTable.GetInt(32456) != 0;
                else
                    normalColor = (byte)ConstantTable.GetInt(32460) != 0;
            }
            else if (DeviceInfo.categorySource == ConstantTable.GetInt(32464))
            {
                normalColor = (byte)ConstantTable.GetInt(32468) != 0;
            }
			else
			{
				// The port name is looked up in the category source, and the result of that lookup
				// decides the colour.
				uint category = NativeMethods.ImageLoader.FindCategory(
										DeviceInfo.categorySource,
										NativeMethods.ReadString(
												settings.portChars));
				if ((int)category == ConstantTable.GetInt(32472))
					normalColor = (byte)ConstantTable.GetInt(32476) != 0;
				else
					normalColor = (byte)ConstantTable.GetInt(32480) != 0;
			}

			if (normalColor)
				statusLabel.ForeColor = SystemColors.ControlText;
			else
				statusLabel.ForeColor = Color.Red;
		}

		private void ShowVersionText()
		{
			filePath = NativeMethods.ReadString(DeviceInfo.versionBuffer);
			versionLabel.Text = filePath;
		}

		private void HandleNoOp(object sender, EventArgs e)
		{
		}

		private void ValidateClosing(object sender, CancelEventArgs e)
		{
			Program.OpenFile(StringTable.GetText(53912));
		}

		private void SelectedPortChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			// A missing selection is treated as an empty string, not as null.
			string selectedPort = "";
			if(portComboBox.SelectedItem != null)
				selectedPort = portComboBox.SelectedItem.ToString();

			// The special list entry clears the port by writing one terminating character rather
			// than copying its text.
			if (selectedPort == StringTable.GetText(1505))
				settings.portChars[ConstantTable.GetInt(32484)] = (char)ConstantTable.GetInt(32488);
			else
				NativeMethods.WriteString(selectedPort, ref settings.portChars);

			CommitSettings2();
		}

		private void SelectedModeChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			string selectedMode = "";
			if(modeComboBox.SelectedItem != null)
				selectedMode = modeComboBox.SelectedItem.ToString();

			// Any entry other than the two known texts falls back to a third mode value.
			if (selectedMode == StringTable.GetText(1360))
				settings.mode = (byte)ConstantTable.GetInt(32492);
			else if (selectedMode == StringTable.GetText(1383))
				settings.mode = (byte)ConstantTable.GetInt(32496);
			else
				settings.mode = (byte)ConstantTable.GetInt(32500);

			CommitSettings2();
		}

		private void ToggleFirstNumeric(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			// An unchecked box stores a fixed value instead of the number field, and the field is
			// disabled so its value does not show as live.
			if (firstNumericCheckBox.Checked)
				settings.firstValue = (float)firstNumericUpDown.Value;
			else
				settings.firstValue = ConstantTable.GetDouble(32504);
			
			firstNumericUpDown.Enabled = firstNumericCheckBox.Checked;
			
			CommitSettings2();
		}

		private void ToggleSecondNumeric(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			if (secondNumericCheckBox.Checked)
				settings.secondValue = (float)secondNumericUpDown.Value;
			else
				settings.secondValue = ConstantTable.GetDouble(32512);

			secondNumericUpDown.Enabled = secondNumericCheckBox.Checked;
			
			CommitSettings2();
		}

		private void FirstNumericChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			// This handler stores the value as double, while the toggle above casts it to float
			// first, so the two paths can store slightly different values.
			settings.firstValue = (double)firstNumericUpDown.Value;
			
			CommitSettings2();
		}

		private void SecondNumericChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			settings.secondValue = (double)secondNumericUpDown.Value;
			
			CommitSettings2();
		}

		private void TimeoutChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			settings.timeout = (ushort)timeoutUpDown.Value;
			
			CommitSettings2();
		}

		private void ToggleFlagBit(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			if (flagBitCheckBox.Checked)
				settings.flagBits |= (byte)ConstantTable.GetInt(32520);
			else
				settings.flagBits &= (byte)ConstantTable.GetInt(32524);

			CommitSettings2();
		}

		private void ToggleShortValue(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			if (shortValueCheckBox.Checked)
				settings.shortValue = (ushort)shortValueUpDown.Value;
			else
				settings.shortValue = (ushort)ConstantTable.GetInt(32528);

			shortValueUpDown.Enabled = shortValueCheckBox.Checked;
			
			CommitSettings2();
		}

		private void ShortValueChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			settings.shortValue = (ushort)shortValueUpDown.Value;

			CommitSettings2();
		}

        private void UpdateEnabledStates(object sender, EventArgs e)
        {
			if (suppressEvents)
				return;

			string selectedScope = "";
			if (scopeComboBox.SelectedItem != null)
                selectedScope = scopeComboBox.SelectedItem.ToString();

			// The defaults apply to any scope text other than the two handled below.
			bool blurEnabled = ConstantTable.GetInt(32532) != 0;
			bool extraEnabled = ConstantTable.GetInt(32536) != 0;
			bool timeoutEnabled = ConstantTable.GetInt(32540) != 0;
			bool groupEnabled = ConstantTable.GetInt(32544) != 0;
            // The scope bits are cleared first so that only the bits of the newly chosen scope
            // stay set.
            settings.flagBits &= (byte)ConstantTable.GetInt(32548);
			if (selectedScope == StringTable.GetText(53797))
			{
				settings.flagBits |= (byte)ConstantTable.GetInt(32552);
				blurEnabled = ConstantTable.GetInt(32556) != 0;
				timeoutEnabled = ConstantTable.GetInt(32560) != 0;
				groupEnabled = ConstantTable.GetInt(32564) != 0;
			}
			else if (selectedScope == StringTable.GetText(53786))
			{
				settings.flagBits |= (byte)ConstantTable.GetInt(32568);
				blurEnabled = ConstantTable.GetInt(32572) != 0;
				extraEnabled = ConstantTable.GetInt(32576) != 0;
			}

			groupControl1.Enabled = groupEnabled;
			groupControl2.Enabled = groupEnabled;
			groupControl3.Enabled = groupEnabled;
			groupControl4.Enabled = groupEnabled;
			groupControl5.Enabled = groupEnabled;
			groupControl6.Enabled = groupEnabled;
			groupControl7.Enabled = groupEnabled;
			groupControl8.Enabled = groupEnabled;
			groupControl9.Enabled = groupEnabled;
			groupControl10.Enabled = groupEnabled;
			timeoutUpDown.Enabled = timeoutEnabled;
			enableBlurCheckBox.Enabled = blurEnabled;
			shadowColorBox.Enabled = blurEnabled;
			outlineWidthUpDown.Enabled = blurEnabled;
			extraControl1.Enabled = extraEnabled;
			extraControl2.Enabled = extraEnabled;

			CommitSettings2();
		}
	}
}

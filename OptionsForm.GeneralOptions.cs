/*
 * Handles the general-options controls of OptionsForm by copying each control's value into the
 * options settings struct and then calling SaveSettings. Every value handler returns at once while
 * isSuspended is true. The color-picker handlers instead assign isSuspended before and after their
 * own programmatic checkbox changes, with both values taken from ConstantTable, so whether those
 * changes re-enter their handlers depends on those values. Checkbox handlers also enable or
 * disable the numeric box they govern. Color handlers share the single Native.ColorPicker dialog,
 * which is seeded from a swatch control's BackColor and written back to it before the masked ARGB
 * value is stored.
 */
using System;
using System.Windows.Forms;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Maps the profile combo selection onto the settings. A selection equal to either of two
        /// table strings writes one table-given character into profileName at a table-given index.
        /// Any other selection is copied as text into portChars through Native.CopyString.
        /// </summary>
        private void OnPrimaryComboChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            // A null SelectedItem leaves selected as "", so the comparisons below never
            // dereference null.
            string selected = "";
            if (profileBox.SelectedItem != null)
            {
                selected = profileBox.SelectedItem.ToString();
            }
            if ((selected == StringTable.GetText(1505)) || (selected == StringTable.GetText(1476)))
            {
                options.profileName[ConstantTable.GetInt(41220)] = (char)ConstantTable.GetInt(41224);
            }
            else
            {
                Native.CopyString(selected, ref options.portChars);
            }
            SaveSettings();
        }

        /// <summary>
        /// When logCheck is on, firstFloatValue follows timeoutBox. When it is off, the value is
        /// reset to a table default and the box is disabled to match.
        /// </summary>
        private void OnFirstFloatToggled(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            if (logCheck.Checked)
            {
                // The decimal-to-float cast can drop precision beyond float's roughly seven
                // significant digits.
                options.firstFloatValue = (float)timeoutBox.Value;
            }
            else
            {
                options.firstFloatValue = ConstantTable.GetFloat(41228);
            }
            timeoutBox.Enabled = logCheck.Checked;
            SaveSettings();
        }

        private void OnSecondFloatToggled(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            if (cacheCheck.Checked)
            {
                options.secondFloatValue = (float)retryBox.Value;
            }
            else
            {
                options.secondFloatValue = ConstantTable.GetFloat(41236);
            }
            retryBox.Enabled = cacheCheck.Checked;
            SaveSettings();
        }
        /// <summary>
        /// Keeps firstFloatValue in step with timeoutBox after each edit, matching the checked
        /// branch of OnFirstFloatToggled.
        /// </summary>
        private void OnFirstFloatValueChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            options.firstFloatValue = (float)timeoutBox.Value;
            SaveSettings();
        }
        private void OnSecondFloatValueChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            options.secondFloatValue = (float)retryBox.Value;
            SaveSettings();
        }
        private void OnIntegerValueChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            // The decimal-to-ushort cast throws OverflowException for values outside 0 to 65535,
            // so proxyPortBox's range must stay within that.
            options.integerValue = (ushort)proxyPortBox.Value;
            SaveSettings();
        }
        private void OnFlagOptionToggled(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            if (authCheck.Checked)
            {
                // options is taken by ref so the flags change lands in the stored struct itself
                // rather than in a copy.
                ref NativeMethods.Options.EffectSettings settings = ref options;
                // The result is cast to byte, so only the low eight bits survive. The else branch
                // ANDs with a second table mask instead of ORing.
                settings.flags = (byte)(settings.flags | ConstantTable.GetInt(41244));
            }
            else
            {
                ref NativeMethods.Options.EffectSettings settings = ref options;
                settings.flags = (byte)(settings.flags & ConstantTable.GetInt(41248));
            }
            SaveSettings();
        }
        /// <summary>
        /// Same on/off pattern as the float toggles, applied to ushortValue and proxyTimeoutBox.
        /// </summary>
        private void OnUshortOptionToggled(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            if (proxyCheck.Checked)
            {
                options.ushortValue = (ushort)proxyTimeoutBox.Value;
            }
            else
            {
                options.ushortValue = (ushort)ConstantTable.GetInt(41252);
            }
            proxyTimeoutBox.Enabled = proxyCheck.Checked;
            SaveSettings();
        }
        private void OnUshortValueChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            options.ushortValue = (ushort)proxyTimeoutBox.Value;
            SaveSettings();
        }
        /// <summary>
        /// Treats a group of flag bits as one choice. It clears them with a mask, sets at most one
        /// table pattern depending on the selected encoding, and derives from that choice whether
        /// proxyPortBox, indexCheck and secondaryColorPreview are enabled.
        /// </summary>
        private void OnComboFlagsChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            string selected = "";
            if (encodingBox.SelectedItem != null)
            {
                selected = encodingBox.SelectedItem.ToString();
            }
            // These are the defaults used when the selection matches neither table string; the
            // branches below override one or both.
            bool enableSecondary = ConstantTable.GetInt(41256) != 0;
            bool enablePort = ConstantTable.GetInt(41260) != 0;
            ref NativeMethods.Options.EffectSettings settings = ref options;
            // Clearing first means switching between choices never leaves bits from the previous
            // choice set.
            settings.flags = (byte)(settings.flags & ConstantTable.GetInt(41264));
            if (selected == StringTable.GetText(53797))
            {
                ref NativeMethods.Options.EffectSettings first = ref options;
                first.flags = (byte)(first.flags | ConstantTable.GetInt(41268));
                enableSecondary = ConstantTable.GetInt(41272) != 0;
                enablePort = ConstantTable.GetInt(41276) != 0;
            }
            else if (selected == StringTable.GetText(53786))
            {
                ref NativeMethods.Options.EffectSettings second = ref options;
                second.flags = (byte)(second.flags | ConstantTable.GetInt(41280));
                // This branch leaves enablePort at its default.
                enableSecondary = ConstantTable.GetInt(41284) != 0;
            }
            proxyPortBox.Enabled = enablePort;
            indexCheck.Enabled = enableSecondary;
            secondaryColorPreview.Enabled = enableSecondary;
            SaveSettings();
        }

        private void OnBitOptionToggled(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            if (encodingCheck.Checked)
            {
                ref NativeMethods.Options.EffectSettings settings = ref options;
                settings.flags = (byte)(settings.flags | ConstantTable.GetInt(41288));
            }
            else
            {
                ref NativeMethods.Options.EffectSettings settings = ref options;
                settings.flags = (byte)(settings.flags & ConstantTable.GetInt(41292));
            }
            SaveSettings();
        }
        private void OnApplyClicked(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            SaveSettings();
        }

        /// <summary>
        /// There is no isSuspended check here. The dialog is seeded with the swatch's current
        /// color, so an unaccepted dialog leaves the swatch as it was.
        /// </summary>
        private void OnPickFirstColorClicked(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = helpIcon.BackColor;
            // The DialogResult is compared as an int against a table value; on any other result
            // nothing is stored or saved.
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41296))
            {
                helpIcon.BackColor = Native.ColorPicker.Color;
                helpIcon.Refresh();
                // The ARGB value is masked before being stored as uint, so the stored value can
                // differ from the swatch's Color in the masked-out bits.
                options.firstColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41300));
                // secureCheck is changed between two isSuspended assignments, so the suspension
                // flag decides whether its own handler reacts.
                isSuspended = ConstantTable.GetInt(41304) != 0;
                secureCheck.Checked = ConstantTable.GetInt(41308) != 0;
                isSuspended = ConstantTable.GetInt(41312) != 0;
                // While pruneCheck is clear, secondColor is derived from firstColor by
                // Native.AdjustColor with three table arguments, then ORed with a table constant.
                // depthIcon shows it with another table constant ORed in before the conversion to
                // Color.
                if (!pruneCheck.Checked)
                {
                    options.secondColor = Native.AdjustColor(options.firstColor, ConstantTable.GetInt(41316), ConstantTable.GetInt(41320), ConstantTable.GetInt(41324)) | (uint)ConstantTable.GetInt(41328);
                    depthIcon.BackColor = System.Drawing.Color.FromArgb((int)options.secondColor | ConstantTable.GetInt(41332));
                }
                SaveSettings();
            }
        }

        /// <summary>
        /// Changes only secureCheck, with the same isSuspended assignments around it as in the
        /// pickers, and then saves.
        /// </summary>
        private void OnRestoreDefaultsClicked(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            isSuspended = ConstantTable.GetInt(41336) != 0;
            secureCheck.Checked = ConstantTable.GetInt(41340) != 0;
            isSuspended = ConstantTable.GetInt(41344) != 0;
            SaveSettings();
        }

        private void OnPickSecondColorClicked(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = depthIcon.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41348))
            {
                depthIcon.BackColor = Native.ColorPicker.Color;
                depthIcon.Refresh();
                // Like the first picker, this one masks the ARGB value with a table constant
                // before storing it.
                options.secondColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41352));
                isSuspended = ConstantTable.GetInt(41356) != 0;
                secureCheck.Checked = ConstantTable.GetInt(41360) != 0;
                // pruneCheck is set here too. OnPickFirstColorClicked re-derives secondColor only
                // while pruneCheck is clear.
                pruneCheck.Checked = ConstantTable.GetInt(41364) != 0;
                isSuspended = ConstantTable.GetInt(41368) != 0;
                SaveSettings();
            }
        }
        private void OnRefreshClicked(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            SaveSettings();
        }

        private void OnPickThirdColorClicked(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = bannerImage.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41372))
            {
                bannerImage.BackColor = Native.ColorPicker.Color;
                bannerImage.Refresh();
                options.thirdColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41376));
                isSuspended = ConstantTable.GetInt(41380) != 0;
                // The third picker adjusts compactCheck rather than secureCheck, inside the same
                // isSuspended assignments.
                compactCheck.Checked = ConstantTable.GetInt(41384) != 0;
                isSuspended = ConstantTable.GetInt(41388) != 0;
                SaveSettings();
            }
        }

        private void OnPickFourthColorClicked(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = infoIcon.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41392))
            {
                infoIcon.BackColor = Native.ColorPicker.Color;
                infoIcon.Refresh();
                // Unlike the first three pickers, this one changes no other control before saving.
                options.fourthColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41396));
                SaveSettings();
            }
        }

        private void OnPickFifthColorClicked(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = warningIcon.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41400))
            {
                warningIcon.BackColor = Native.ColorPicker.Color;
                warningIcon.Refresh();
                // Same store-and-save pattern as the fourth color, applied to warningIcon and
                // fifthColor.
                options.fifthColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41404));
                SaveSettings();
            }
        }

        private void OnPickSixthColorClicked(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = folderIcon.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41408))
            {
                folderIcon.BackColor = Native.ColorPicker.Color;
                folderIcon.Refresh();
                // Same store-and-save pattern, applied to folderIcon and sixthColor.
                options.sixthColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41412));
                SaveSettings();
            }
        }

        private void OnDoubleValueChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            // The decimal-to-double conversion may round values with more significant digits than
            // double holds.
            options.doubleValue = (double)indexUpDown.Value;
            SaveSettings();
        }

        /// <summary>
        /// Enables hiddenLabel and maxItemsBox to match previewCheck and refreshes them so the
        /// change paints at once. It changes no field of options before saving.
        /// </summary>
        private void OnDependentControlsToggled(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            hiddenLabel.Enabled = previewCheck.Checked;
            maxItemsBox.Enabled = previewCheck.Checked;
            hiddenLabel.Refresh();
            maxItemsBox.Refresh();
            SaveSettings();
        }
        private void OnPickSeventhColorClicked(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = previewIcon.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41416))
            {
                previewIcon.BackColor = Native.ColorPicker.Color;
                previewIcon.Refresh();
                options.seventhColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41420));
            }
            // These lines sit outside the if, so they run whether or not the dialog was accepted.
            // The direct call to OnDependentControlsToggled then updates the dependent controls
            // and saves unless isSuspended is still true at that point.
            isSuspended = ConstantTable.GetInt(41424) != 0;
            previewCheck.Checked = ConstantTable.GetInt(41428) != 0;
            isSuspended = ConstantTable.GetInt(41432) != 0;
            OnDependentControlsToggled(sender, e);
        }
        private void OnSecondDoubleValueChanged(object sender, EventArgs e)
        {
            if (isSuspended)
            {
                return;
            }
            // maxItemsBox is editable only while OnDependentControlsToggled has enabled it from
            // previewCheck.
            options.secondDoubleValue = (double)maxItemsBox.Value;
            SaveSettings();
        }
    }
}

/*
 * Copies the state of the form's controls into three records: Interval into primaryRecord, general
 * and display settings into auxRecord, and capture settings into secondaryRecord. Each page's
 * block runs only when its loaded flag is set, and the capture block also needs
 * primaryRecord.SessionState to be zero. Radio buttons, check boxes and combo-box texts are turned
 * into numbers taken from ConstantTable, with texts compared against StringTable entries.
 * StoreSelectedCode writes a selection's text into one of secondaryRecord's char arrays. While the
 * margin controls are clamped, updateDepth is raised and then lowered around the changes.
 */
using System;

namespace App
{
    public partial class ConverterForm : System.Windows.Forms.Form
    {
        private void CollectFormData()
        {
            // Interval is parsed only when the text is longer than a length taken from
            // ConstantTable; shorter text gets a fixed default instead. A parsed value below the
            // table's lower bound is replaced by another table value.
            if (intervalTextBox.Text.Length > ConstantTable.GetInt(64632))
            {
                // float.Parse throws on text it cannot read, so an unreadable entry here ends the
                // method before any record below is updated.
                primaryRecord.Interval = float.Parse(intervalTextBox.Text);
                if (primaryRecord.Interval < ConstantTable.GetFloat(64636))
                {
                    primaryRecord.Interval =
                        ConstantTable.GetFloat(64640);
                }
            }
            else
            {
                primaryRecord.Interval = ConstantTable.GetFloat(64644);
            }

            if (generalPageLoaded)
            {
                // Casting a decimal to byte drops the fraction and throws OverflowException for
                // values outside 0 to 255, so the up-down ranges must stay within a byte.
                auxRecord.Level = (byte)levelUpDown.Value;

                auxRecord.Gain =
                    (byte) gainUpDown.Value;
                // The buttons are tested in order and the first checked one wins; when none is
                // checked, the final else still gives Mode a value.
                if (modeRadioButton1.Checked)
                {
                    auxRecord.Mode =
                        (byte) ConstantTable.GetInt(64648);
                }
                else if (modeRadioButton2.Checked)
                {
                    auxRecord.Mode =
                        (byte) ConstantTable.GetInt(64652);
                }
                else if (modeRadioButton3.Checked)
                {
                    auxRecord.Mode =
                        (byte) ConstantTable.GetInt(64656);
                }
                else if (modeRadioButton4.Checked)
                {
                    auxRecord.Mode =
                        (byte) ConstantTable.GetInt(64660);
                }
                else
                {
                    auxRecord.Mode =
                        (byte) ConstantTable.GetInt(64664);
                }
            }

            if (displayPageLoaded)
            {
                // Each scroll bar value is cast straight to byte, so the bars' ranges decide
                // whether the stored setting fits.
                auxRecord.Brightness =
                    (byte) firstScrollBar.Value;
                auxRecord.Contrast =
                    (byte) secondScrollBar.Value;
                auxRecord.Saturation =
                    (byte) thirdScrollBar.Value;
                auxRecord.Offset =
                    (short) offsetUpDown.Value;
                auxRecord.Sharpness =
                    (byte) fifthScrollBar.Value;

                // Mirror always receives one of two table values, so the field never keeps a value
                // from an earlier call.
                if (backgroundCheckBox.Checked)
                {
                    auxRecord.Mirror =
                        (byte) ConstantTable.GetInt(64668);
                }
                else
                {
                    auxRecord.Mirror =
                        (byte) ConstantTable.GetInt(64672);
                }

                auxRecord.BorderWidth = (byte)borderWidthUpDown.Value;
                auxRecord.Padding = (byte)paddingUpDown.Value;
                // Only the R, G and B components are stored; the alpha of the picture's back color
                // is not kept.
                auxRecord.ColorR = logoPicture.BackColor.R;
                auxRecord.ColorG = logoPicture.BackColor.G;
                auxRecord.ColorB = logoPicture.BackColor.B;
                // KeyColor starts as the panel color's ARGB value masked by a table constant, and
                // one flag may then be ORed in. With borderCheckBox unchecked the flag below is
                // added; with both boxes checked a different flag is added; with only
                // borderCheckBox checked no flag is added.
                auxRecord.KeyColor = (uint) (borderColorPanel.BackColor.ToArgb() &
                                                                                         ConstantTable.GetInt(64676));
                if (borderCheckBox.Checked)
                {
                    if (borderStyleCheckBox.Checked)
                    {
                        auxRecord.KeyColor |=
                            (uint) ConstantTable.GetInt(64680);
                    }
                }
                else
                {
                    auxRecord.KeyColor |=
                        (uint) ConstantTable.GetInt(64684);
                }
                // updateDepth is raised before the margin controls are changed by code and lowered
                // by a table amount after them, bracketing those programmatic changes.
                updateDepth += ConstantTable.GetInt(64688);

                // When left plus right margin reaches or exceeds the record's Width, both margins
                // are reset to the same x: Width divided by a table divisor, minus a table amount,
                // and raised to a floor if it falls below a table minimum. The integer division
                // drops any remainder.
                if ((leftMarginUpDown.Value + rightMarginUpDown.Value) >= (decimal)primaryRecord.Width)
                {
                    int x = primaryRecord.Width / ConstantTable.GetInt(64692) -
                            ConstantTable.GetInt(64696);
                    if (x < ConstantTable.GetInt(64700))
                    {
                        x = ConstantTable.GetInt(64704);
                    }

                    NativeMethods.SetNumericValue(leftMarginUpDown, (decimal)x);
                    NativeMethods.SetNumericValue(rightMarginUpDown, (decimal)x);
                }


                // Same clamp as for the horizontal margins, applied to the top and bottom margins
                // against the record's Height.
                if ((topMarginUpDown.Value + bottomMarginUpDown.Value) >= (decimal)primaryRecord.Height)
                {
                    int x = primaryRecord.Height / ConstantTable.GetInt(64708) -
                            ConstantTable.GetInt(64712);
                    if (x < ConstantTable.GetInt(64716))
                    {
                        x = ConstantTable.GetInt(64720);
                    }

                    NativeMethods.SetNumericValue(topMarginUpDown, (decimal)x);
                    NativeMethods.SetNumericValue(bottomMarginUpDown, (decimal)x);
                }

                updateDepth -= ConstantTable.GetInt(64724);
                // The margins are read after the clamp, so the record holds the adjusted values
                // rather than those the user entered.
                auxRecord.Margins.Left = (int)leftMarginUpDown.Value;
                auxRecord.Margins.Right = (int)rightMarginUpDown.Value;
                auxRecord.Margins.Top = (int)topMarginUpDown.Value;
                auxRecord.Margins.Bottom = (int)bottomMarginUpDown.Value;

                // A null selection is read as empty text instead of being dereferenced.
                string scalingText = "";
                if (scalingComboBox.SelectedItem != null)
                {
                    scalingText = scalingComboBox.SelectedItem.ToString();
                }

                // Alignment is chosen by comparing the displayed text with three StringTable
                // entries; any other text, including no selection, takes the last table value.
                if (scalingText == StringTable.GetText(51463))
                {
                    auxRecord.Alignment =
                        (byte) ConstantTable.GetInt(64728);
                }
                else if (scalingText == StringTable.GetText(27396))
                {
                    auxRecord.Alignment =
                        (byte) ConstantTable.GetInt(64732);
                }
                else if (scalingText == StringTable.GetText(78671))
                {
                    auxRecord.Alignment =
                        (byte) ConstantTable.GetInt(64736);
                }
                else
                {
                    auxRecord.Alignment =
                        (byte) ConstantTable.GetInt(64740);
                }

                // Only the Other button uses the user's up-down value; the fixed ratios and the
                // fallback come from ConstantTable.
                if (ratioRadioOther.Checked)
                {
                    auxRecord.Scale =
                        (float) (float)customScaleUpDown.Value;
                }
                else if (ratioRadio1.Checked)
                {
                    auxRecord.Scale =
                        ConstantTable.GetFloat(64744);
                }
                else if (ratioRadio2.Checked)
                {
                    auxRecord.Scale =
                        ConstantTable.GetFloat(64748);
                }
                else if (ratioRadio3.Checked)
                {
                    auxRecord.Scale =
                        ConstantTable.GetFloat(64752);
                }
                else
                {
                    auxRecord.Scale =
                        ConstantTable.GetFloat(64756);
                }
            }

            // The capture fields are left untouched when the page was not loaded or a session
            // state other than zero is set.
            if (capturePageLoaded &&
                primaryRecord.SessionState == 0)
            {
                // Flags is assigned, not ORed, first, so bits from an earlier call are cleared
                // before the two other boxes OR in their bits.
                if (flagCheckBox1.Checked)
                {
                    secondaryRecord.Flags =
                        (byte) ConstantTable.GetInt(64760);
                }
                else
                {
                    secondaryRecord.Flags =
                        (byte) ConstantTable.GetInt(64764);
                }

                if (flagCheckBox2.Checked)
                {
                    secondaryRecord.Flags |=
                        (byte) ConstantTable.GetInt(64768);
                }

                if (flagCheckBox3.Checked)
                {
                    secondaryRecord.Flags |=
                        (byte) ConstantTable.GetInt(64772);
                }

                // Each code is written into the record's char array through StoreSelectedCode,
                // which treats two special texts differently from ordinary ones.
                StoreSelectedCode(firstSourceCombo.SelectedItem,
                    ref secondaryRecord.Source);
                secondaryRecord.SourceScale = float.Parse(firstCustomTextBox.Text);
                StoreSelectedCode(channel1ComboBox.SelectedItem,
                    ref secondaryRecord.Channel1);
                StoreSelectedCode(channel2ComboBox.SelectedItem,
                    ref secondaryRecord.Channel2);
                StoreSelectedCode(channel3ComboBox.SelectedItem,
                    ref secondaryRecord.Channel3);
                StoreSelectedCode(secondSourceCombo.SelectedItem,
                    ref secondaryRecord.Channel4);

                secondaryRecord.ChannelScale = float.Parse(secondCustomTextBox.Text);
                StoreSelectedCode(triggerComboBox.SelectedItem,
                    ref secondaryRecord.Trigger);

                // The Options bit is set only when the trigger text equals StringTable entry
                // 86991; any other text and a null selection both AND the byte with a table mask.
                // That same text also makes StoreSelectedCode write only its marker char into
                // Trigger.
                if (triggerComboBox.SelectedItem != null)
                {
                    if (triggerComboBox.SelectedItem.ToString() == StringTable.GetText(86991))
                    {
                        secondaryRecord.Options |=
                            (byte) ConstantTable.GetInt(64776);
                    }
                    else
                    {
                        secondaryRecord.Options &= (byte) ConstantTable.GetInt(64780);
                    }
                }
                else
                {
                    secondaryRecord.Options &= (byte) ConstantTable.GetInt(64780);
                }


                // As with the other byte casts, a value outside 0 to 255 throws OverflowException.
                secondaryRecord.TriggerLevel = (byte)triggerLevelUpDown.Value;
                StoreSelectedCode(unitCombo.SelectedItem,
                    ref secondaryRecord.Result);
                secondaryRecord.ResultScale = float.Parse(resultTextBox.Text);
                StoreSelectedCode(fileTypeBox.SelectedItem,
                    ref secondaryRecord.FileType);

                if (enableCheckBox.Checked)
                {
                    secondaryRecord.Enabled =
                        (byte) ConstantTable.GetInt(64784);
                }
                else
                {
                    secondaryRecord.Enabled =
                        (byte) ConstantTable.GetInt(64788);
                }

                secondaryRecord.Threshold = (float) (float)thresholdUpDown.Value;
                StoreSelectedCode(thresholdSourceComboBox.SelectedItem,
                    ref secondaryRecord.ThresholdSource);
                StoreSelectedCode(thresholdTargetComboBox.SelectedItem,
                    ref secondaryRecord.ThresholdTarget);

                // The sbyte cast allows negative adjustments and throws for values outside -128 to
                // 127.
                secondaryRecord.Adjustment = (sbyte)adjustmentUpDown.Value;
                StoreSelectedCode(output1ComboBox.SelectedItem,
                    ref secondaryRecord.Output1);
                StoreSelectedCode(output2ComboBox.SelectedItem,
                    ref secondaryRecord.Output2);
                StoreSelectedCode(output3ComboBox.SelectedItem,
                    ref secondaryRecord.Output3);
                // The row keys come from text boxes, so their Text is passed as the item and is
                // never null for a standard TextBox.
                StoreSelectedCode(row1Key.Text,
                    ref secondaryRecord.Row1Key);
                StoreSelectedCode(row2Key.Text, ref secondaryRecord.Row2Key);
                StoreSelectedCode(row3Key.Text, ref secondaryRecord.Row3Key);
                StoreSelectedCode(row4Key.Text, ref secondaryRecord.Row4Key);
                StoreSelectedCode(row1TypeBox.SelectedItem,
                    ref secondaryRecord.Row1Type);
                StoreSelectedCode(row2TypeBox.SelectedItem,
                    ref secondaryRecord.Row2Type);
                StoreSelectedCode(row3TypeBox.SelectedItem,
                    ref secondaryRecord.Row3Type);
                StoreSelectedCode(row4TypeBox.SelectedItem,
                    ref secondaryRecord.Row4Type);

                // Each unit combo follows the same pattern: a null selection becomes empty text
                // before ParseMessageCode runs, and its result is cast to byte.
                string row1UnitText = "";
                if (row1UnitBox.SelectedItem != null)
                {
                    row1UnitText = row1UnitBox.SelectedItem.ToString();
                }

                secondaryRecord.Row1Unit =
                    (byte) ParseMessageCode(row1UnitText);
                string row2UnitText = "";
                if (row2UnitBox.SelectedItem != null)
                {
                    row2UnitText = row2UnitBox.SelectedItem.ToString();
                }

                secondaryRecord.Row2Unit =
                    (byte) ParseMessageCode(row2UnitText);

                string row3UnitText = "";
                if (row3UnitBox.SelectedItem != null)
                {
                    row3UnitText = row3UnitBox.SelectedItem.ToString();
                }

                secondaryRecord.Row3Unit =
                    (byte) ParseMessageCode(row3UnitText);
                string row4UnitText = "";
                if (row4UnitBox.SelectedItem != null)
                {
                    row4UnitText = row4UnitBox.SelectedItem.ToString();
                }

                secondaryRecord.Row4Unit =
                    (byte) ParseMessageCode(row4UnitText);
                // These parses throw on unreadable text, leaving every field assigned above
                // already changed.
                secondaryRecord.Row1Value = float.Parse(row1ValueBox.Text);
                secondaryRecord.Row2Value = float.Parse(row2ValueBox.Text);
                secondaryRecord.Row3Value = float.Parse(row3ValueBox.Text);
                secondaryRecord.Row4Value = float.Parse(row4ValueBox.Text);
            }
        }

        /// <summary>
        /// Turns a selection into text and stores it in target. If the text equals either of two
        /// StringTable entries, only one marker char is written at a table-given index and the
        /// method returns; otherwise the text is copied into the array by
        /// NativeMethods.CopyToCharArray. Passing target by ref lets the copy routine replace the
        /// array itself.
        /// </summary>
        private void StoreSelectedCode(object selectedItem, ref char[] target)
        {
            string selectedText = "";
            if (selectedItem != null)
            {
                selectedText = selectedItem.ToString();
            }

            if ((selectedText == StringTable.GetText(1505)) ||
                (selectedText == StringTable.GetText(86991)))
            {
                // Only this one position is written; every other char in the array keeps what it
                // held before.
                target[ConstantTable.GetInt(64792)] =
                    (char) ConstantTable.GetInt(64796);
                return;
            }

            // converts string to char array.
            NativeMethods.CopyToCharArray(selectedText, ref target);
        }
    }
}

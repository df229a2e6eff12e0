/*
 * Connects the form's text boxes, key presses, preset buttons and timer ticks to two track bars
 * and to the values inputValue, targetValue and parsedValue. In this file, values for
 * primaryTrackBar are always scaled with maxValue2 and then OnSecondInputChanged is called; values
 * for secondaryTrackBar are scaled with tolerance and then OnValueInputChanged is called. Edits to
 * the values end in SelectPage with a code read from ConstantTable. While isRefreshing is set,
 * each HandleUpdateTick moves primaryTrackBar forward by elapsed tick time, measured from the
 * baseScale offset that SetRunning sets on start. Several handlers return at once while isLocked
 * is set.
 */
namespace App {
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class MainForm6 : System.Windows.Forms.Form {

        /// <summary>
        /// Parses secondaryValueBox with Native.FloatText.ParseValue, places the result on
        /// secondaryTrackBar, then calls the change handler directly, so the rest of the form
        /// updates as if the bar had been moved.
        /// </summary>
        private void ApplyPrimaryInput(object sender, System.EventArgs e) {
            SetTrackBarPosition(secondaryTrackBar, Native.FloatText.ParseValue(secondaryValueBox.Text), tolerance);
            OnValueInputChanged(null, EventArgs.Empty);
        }

        private void HandlePlaceholderEvent(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Acts only on three key codes read from ConstantTable. On a match it does the same work
        /// as CommitPrimaryText, and it sets SuppressKeyPress from a table flag. Any other key
        /// reaches the box unchanged.
        /// </summary>
        private void HandlePrimaryKeyDown(object sender, KeyEventArgs e) {
            if (((int)e.KeyCode == ConstantTable.GetInt(6184)) || ((int)e.KeyCode == ConstantTable.GetInt(6188)) || ((int)e.KeyCode == ConstantTable.GetInt(6192))) {
                SetTrackBarPosition(primaryTrackBar, Native.FloatText.ParseValue(readoutTextBox.Text), maxValue2);
                OnSecondInputChanged(null, EventArgs.Empty);

                e.SuppressKeyPress = ConstantTable.GetInt(6196) != 0;
            }
        }

        private void CommitPrimaryText(object sender, System.EventArgs e) {
            SetTrackBarPosition(primaryTrackBar, Native.FloatText.ParseValue(readoutTextBox.Text), maxValue2);
            OnSecondInputChanged(null, EventArgs.Empty);
        }

        private void ToggleHighContrast(object sender, System.EventArgs e) {
            // The flag becomes true exactly when its current value, taken as 0 or 1, equals the
            // table integer; any other table value sets it false.
            isHighContrast = (isHighContrast ? 1 : 0) == ConstantTable.GetInt(6200);
            UpdateStatusDisplay();
        }

        /// <summary>
        /// Chooses one of two pairs, an image key for helpButton and a text for heightLabel, from
        /// the current isHighContrast value.
        /// </summary>
        private void UpdateStatusDisplay() {
            if (isHighContrast) {
                helpButton.ImageKey = StringTable.GetText(1054);
                heightLabel.Text = StringTable.GetText(9944);
            } else {
                helpButton.ImageKey = StringTable.GetText(10170);
                heightLabel.Text = StringTable.GetText(10183);
            }
        }

        /// <summary>
        /// Returns without work while isLocked is set; HandleInputValidated below follows the same
        /// rule.
        /// </summary>
        private void HandleInputChanged(object sender, System.EventArgs e) {
            if (isLocked) return;
            ApplyInputValue();
        }

        private void HandleInputValidated(object sender, System.EventArgs e) {
            if (isLocked) return;
            ApplyInputValue();
        }

        /// <summary>
        /// inputValue is always refreshed from the text. targetValue follows it only when
        /// autoRadioButton is checked; otherwise it takes a fixed table value. Either way
        /// SelectPage is called afterwards with a table code.
        /// </summary>
        private void ApplyInputValue() {
            inputValue = Native.FloatText.ParseValue(inputTextBox.Text);
            if (autoRadioButton.Checked) {
                targetValue = inputValue;
            } else {
                targetValue = ConstantTable.GetDouble(6204);
            }
            SelectPage(channel, address, (uint)ConstantTable.GetInt(6212));
        }

        private void HandleNoOpLoad(object sender, System.EventArgs e) {

        }

        private void HandleSettingsKeyDown(object sender, KeyEventArgs e) {
            // The write to autoRadioButton.Checked sits between two writes of isLocked. Handlers
            // in this file that test isLocked return early while it is set.
            isLocked = ConstantTable.GetInt(6216) != 0;

            autoRadioButton.Checked = ConstantTable.GetInt(6220) != 0;

            isLocked = ConstantTable.GetInt(6224) != 0;

            // As in HandlePrimaryKeyDown, only three key codes from the table commit the text.
            if (((int)e.KeyCode == ConstantTable.GetInt(6228)) || ((int)e.KeyCode == ConstantTable.GetInt(6232)) || ((int)e.KeyCode == ConstantTable.GetInt(6236))) {
                // Unlike ApplyInputValue, this sets targetValue to the typed value whether or not
                // autoRadioButton is checked.
                inputValue = targetValue = Native.FloatText.ParseValue(inputTextBox.Text);

                SelectPage(channel, address, (uint)ConstantTable.GetInt(6240));
                e.SuppressKeyPress = ConstantTable.GetInt(6244) != 0;
            }
        }

        private void CommitInputValue(object sender, System.EventArgs e) {
            // Same commit as the key path in HandleSettingsKeyDown, but it needs no key and
            // suppresses nothing.
            inputValue = targetValue = Native.FloatText.ParseValue(inputTextBox.Text);
            SelectPage(channel, address, (uint)ConstantTable.GetInt(6248));
        }

        private void HandleIdleTick(object sender, System.EventArgs e) {

        }

        private void HandleThresholdKeyDown(object sender, KeyEventArgs e) {
            if (((int)e.KeyCode == ConstantTable.GetInt(6252)) || ((int)e.KeyCode == ConstantTable.GetInt(6256)) || ((int)e.KeyCode == ConstantTable.GetInt(6260))) {
                // Text at or below the length limit gets a default value instead of being parsed;
                // text that is not a number (in the current culture) is refused and leaves the
                // value as it was.
                if (statusBox.Text.Length > ConstantTable.GetInt(6264)) {
                    if (!float.TryParse(statusBox.Text, out float typedValue)) return;
                    parsedValue = typedValue;
                    if (parsedValue < ConstantTable.GetDouble(6268)) {
                        parsedValue = ConstantTable.GetDouble(6276);
                    }
                } else {
                    parsedValue = ConstantTable.GetDouble(6284);
                }

                SelectPage(channel, address, (uint)ConstantTable.GetInt(6292));
                e.SuppressKeyPress = ConstantTable.GetInt(6296) != 0;
            }
        }

        /// <summary>
        /// Repeats the parsing in HandleThresholdKeyDown on every change, without the key filter
        /// and without suppressing a key press. The text is read with float.TryParse, not with
        /// Native.FloatText.ParseValue as the other boxes are.
        /// </summary>
        private void HandleThresholdChanged(object sender, System.EventArgs e) {
            if (statusBox.Text.Length > ConstantTable.GetInt(6300)) {
                if (!float.TryParse(statusBox.Text, out float typedValue)) return;
                parsedValue = typedValue;
                // A parsed value below the table's lower bound is replaced by a second table
                // value, not kept as typed.
                if (parsedValue < ConstantTable.GetDouble(6304)) {
                    parsedValue = ConstantTable.GetDouble(6312);
                }
            } else {
                parsedValue = ConstantTable.GetDouble(6320);
            }
            SelectPage(channel, address, (uint)ConstantTable.GetInt(6328));
        }

        /// <summary>
        /// Ignores changes while locked and when nothing is selected. Otherwise it maps the item's
        /// text to modeIndex and then reapplies display settings.
        /// </summary>
        private void HandleModeSelected(object sender, System.EventArgs e) {
            if (isLocked) return;
            if (modeComboBox.SelectedItem == null) return;

            string mode = modeComboBox.SelectedItem.ToString();
            // Items are matched by their ToString text against three table strings. Any other
            // text, including an item not in the list, falls through to the fourth index.
            if (mode == StringTable.GetText(9824)) {
                modeIndex = (uint)ConstantTable.GetInt(6332);
            } else if (mode == StringTable.GetText(9813)) {
                modeIndex = (uint)ConstantTable.GetInt(6336);
            } else if (mode == StringTable.GetText(1404)) {
                modeIndex = (uint)ConstantTable.GetInt(6340);
            } else {
                modeIndex = (uint)ConstantTable.GetInt(6344);
            }
            ApplyDisplaySettings();
        }

        private void HandleRunClick(object sender, EventArgs e) {
            // Passes true exactly when isRefreshing, taken as 0 or 1, equals the table integer.
            SetRunning((isRefreshing ? 1 : 0) == ConstantTable.GetInt(6348));
        }

        /// <summary>
        /// Does nothing when the requested state matches isRefreshing. The refresh timer is set
        /// from a table flag first; only the start path sets it again. isRefreshing changes last,
        /// after the buttons are updated.
        /// </summary>
        private void SetRunning(bool running) {
            if (isRefreshing == running) return;
            refreshTimer.Enabled = ConstantTable.GetInt(6352) != 0;

            if (running) {
                // baseScale is chosen so that elapsed time minus baseScale equals the bar's
                // current value. Example: bar at 2.0 and elapsed 100.0 give baseScale 98.0, so a
                // tick at 100.5 yields 2.5 and playback resumes from the bar's position.
                baseScale = GetElapsedSeconds() - GetTrackBarScaledValue(primaryTrackBar, maxValue2);
                refreshTimer.Enabled = ConstantTable.GetInt(6356) != 0;
                browseButton.ImageKey = StringTable.GetText(10435);
                browseButton.Text = StringTable.GetText(10456);
            } else {
                browseButton.ImageKey = StringTable.GetText(10479);
                browseButton.Text = StringTable.GetText(10500);
            }
            isRefreshing = running;
        }

        private double GetElapsedSeconds() {
            // Environment.TickCount is the int count of milliseconds since system start; it is
            // divided by a table double.
            return System.Environment.TickCount / ConstantTable.GetDouble(6360);
        }

        private void HandleUpdateTick(object sender, System.EventArgs e) {
            if (isLocked) return;

            if (isRefreshing) {
                // next is the bar's starting value plus the time that has passed since SetRunning
                // recorded baseScale.
                double next = GetElapsedSeconds() - baseScale;
                // If next falls below the table's lower bound, a table value is used, and
                // baseScale is derived again from the bar's current position so later ticks count
                // on from there.
                if (next < ConstantTable.GetDouble(6368)) {
                    next = ConstantTable.GetDouble(6376);
                    baseScale = GetElapsedSeconds()
                        - GetTrackBarScaledValue(primaryTrackBar, maxValue2);
                }

                // Past maxValue2, the bar is held at maxValue2 and SetRunning is called with a
                // table flag; otherwise the bar takes next.
                if (next > maxValue2) {
                    SetTrackBarPosition(primaryTrackBar, maxValue2, maxValue2);
                    SetRunning(ConstantTable.GetInt(6384) != 0);
                } else {
                    SetTrackBarPosition(primaryTrackBar, next, maxValue2);
                }

                // The readout shows the value read back from the bar, not next, so it matches
                // whatever position SetTrackBarPosition stored.
                readoutTextBox.Text = Native.FloatText.FormatValue(
                    (float)GetTrackBarScaledValue(primaryTrackBar, maxValue2)
                );

                UpdateReadout();
                ApplyWindowFlags((uint)ConstantTable.GetInt(6388));
            } else if (isStarted && this.Visible) {
                if (previewBox.Visible == true) {
                    isStarted = ConstantTable.GetInt(6392) != 0;
                    DestroyOverlayWindows();
                }
            }
        }

        /// <summary>
        /// Each of the six secondary presets moves secondaryTrackBar with AdjustTrackBarPosition by
        /// its own table value under tolerance, then calls OnValueInputChanged.
        /// </summary>
        private void SetSecondaryPreset1(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(secondaryTrackBar, ConstantTable.GetDouble(6396), tolerance);
            OnValueInputChanged(null, EventArgs.Empty);
        }

        private void SetSecondaryPreset2(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(secondaryTrackBar, ConstantTable.GetDouble(6404), tolerance);
            OnValueInputChanged(null, EventArgs.Empty);
        }

        private void SetSecondaryPreset3(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(secondaryTrackBar, ConstantTable.GetDouble(6412), tolerance);
            OnValueInputChanged(null, EventArgs.Empty);
        }

        private void SetSecondaryPreset4(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(secondaryTrackBar, ConstantTable.GetDouble(6420), tolerance);
            OnValueInputChanged(null, EventArgs.Empty);
        }

        private void SetSecondaryPreset5(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(secondaryTrackBar, ConstantTable.GetDouble(6428), tolerance);
            OnValueInputChanged(null, EventArgs.Empty);
        }

        private void SetSecondaryPreset6(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(secondaryTrackBar, ConstantTable.GetDouble(6436), tolerance);
            OnValueInputChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Each of the six primary presets does the same for primaryTrackBar under maxValue2, then
        /// calls OnSecondInputChanged.
        /// </summary>
        private void SetPrimaryPreset1(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(primaryTrackBar, ConstantTable.GetDouble(6444), maxValue2);
            OnSecondInputChanged(null, EventArgs.Empty);
        }

        private void SetPrimaryPreset2(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(primaryTrackBar, ConstantTable.GetDouble(6452), maxValue2);
            OnSecondInputChanged(null, EventArgs.Empty);
        }

        private void SetPrimaryPreset3(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(primaryTrackBar, ConstantTable.GetDouble(6460), maxValue2);
            OnSecondInputChanged(null, EventArgs.Empty);
        }

        private void SetPrimaryPreset4(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(primaryTrackBar, ConstantTable.GetDouble(6468), maxValue2);
            OnSecondInputChanged(null, EventArgs.Empty);
        }

        private void SetPrimaryPreset5(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(primaryTrackBar, ConstantTable.GetDouble(6476), maxValue2);
            OnSecondInputChanged(null, EventArgs.Empty);
        }

        private void SetPrimaryPreset6(object sender, System.EventArgs e) {
            AdjustTrackBarPosition(primaryTrackBar, ConstantTable.GetDouble(6484), maxValue2);
            OnSecondInputChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Every paint of the preview calls DestroyOverlayWindows, and so does the expose handler
        /// below.
        /// </summary>
        private void HandlePreviewPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
            DestroyOverlayWindows();
        }

        private void HandlePreviewExpose(object sender, System.Windows.Forms.PaintEventArgs e) {
            DestroyOverlayWindows();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // components is checked because it can be null when the form has no designer
                // components.
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

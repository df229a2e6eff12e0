/*
 * Handles the form's hold-to-adjust buttons and typed edits for one object read and written
 * through DispObjApi. A press handler sets a signed per-tick delta, baseValue for the first pair
 * of inputs or maxLimit for the second, and runs OnTimerTick at once. The timer then adds that
 * delta to maxFirstInput or maxSecondInput with clamping. Every change ends in ApplySettings,
 * which rereads the record, copies all controls into it and writes it back. LoadDeviceState fills
 * the controls the other way. The methods share deviceId, info, both deltas, dragMode as a tick
 * counter and lastEnabled, which marks a redraw still owed.
 */
namespace App {
    using System;
    using System.Windows.Forms;
    
    public partial class DeviceSettingsForm : Form {
        /// <summary>
        /// Starts a hold on the second value: the delta is stepUpDown times upperLimit, e.g. step
        /// 10 with 0.01 gives 0.1 per applied tick. The tick runs at once, so the press acts
        /// without waiting for the timer.
        /// </summary>
        private void OnTickMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (((int)(e.Button) == ConstantTable.GetInt(55736))) {
                dragMode = ConstantTable.GetInt(55740);
                maxLimit = stepUpDown.Value * upperLimit;
                OnTimerTick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mirror of OnTickMouseDown with the delta negated, so the second value moves the other
        /// way by the same amount.
        /// </summary>
        private void OnRateMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (((int)(e.Button) == ConstantTable.GetInt(55744))) {
                dragMode = ConstantTable.GetInt(55748);
                maxLimit = -(stepUpDown.Value * upperLimit);
                OnTimerTick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets the first-value delta from the table and, if the last apply ran without notify,
        /// redraws the overlay now.
        /// </summary>
        private void OnLowerMinMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (((int)(e.Button) == ConstantTable.GetInt(55752))) {
                baseValue = new decimal(ConstantTable.GetInt(55756));
                if (lastEnabled) {
                    overlay.UpdateDisplay();
                }
            }
        }

        private void OnLowerMaxMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (((int)(e.Button) == ConstantTable.GetInt(55760))) {
                baseValue = new decimal(ConstantTable.GetInt(55764));
                if (lastEnabled) {
                    overlay.UpdateDisplay();
                }
            }
        }

        /// <summary>
        /// Same pattern for maxLimit; OnUpperMaxMouseDown differs only in the table entries used.
        /// </summary>
        private void OnUpperMinMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (((int)(e.Button) == ConstantTable.GetInt(55768))) {
                maxLimit = new decimal(ConstantTable.GetInt(55772));
                if (lastEnabled) {
                    overlay.UpdateDisplay();
                }
            }
        }

        private void OnUpperMaxMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (((int)(e.Button) == ConstantTable.GetInt(55776))) {
                maxLimit = new decimal(ConstantTable.GetInt(55780));
                if (lastEnabled) {
                    overlay.UpdateDisplay();
                }
            }
        }

        /// <summary>
        /// Runs for the real timer and directly from the press handlers (sender null). A hidden
        /// form skips all work, so a held button cannot keep changing values while the form is not
        /// shown.
        /// </summary>
        private void OnTimerTick(object sender, System.EventArgs e) {
            if ((this.Visible == false)) {
                return;
            }
            // Work happens only while at least one delta differs from its table value; otherwise
            // dragMode does not advance either.
            if ((((baseValue != new decimal(ConstantTable.GetInt(55784))) 
                        || (maxLimit != new decimal(ConstantTable.GetInt(55788)))))) {
                bool shouldApply = ((byte)(ConstantTable.GetInt(55792)) != 0);
                bool notify = (ConstantTable.GetInt(55796) != 0);
                // Integer count of timer ticks per period; a longer refreshTimer.Interval gives
                // fewer ticks, and any fraction is dropped.
                int ticksPerPeriod = (ConstantTable.GetInt(55800) / refreshTimer.Interval);
                // dragMode zero marks the first tick after OnLeftMouseDown or OnRightMouseDown:
                // the session is refreshed and the apply flags come from their own table entries.
                if ((dragMode == 0)) {
                    Native.DeviceSession.Refresh();
                    overlay.IsModified = (ConstantTable.GetInt(55804) != 0);
                    shouldApply = ((byte)(ConstantTable.GetInt(55808)) != 0);
                    notify = (ConstantTable.GetInt(55812) != 0);
                }
                else {
                    // On later ticks, while dragMode is below a fraction of ticksPerPeriod, one
                    // table value decides shouldApply. After that, only ticks whose scaled counter
                    // is divisible by the table modulus may change it.
                    if ((dragMode < (ticksPerPeriod / ConstantTable.GetInt(55816)))) {
                        shouldApply = ((byte)(ConstantTable.GetInt(55820)) != 0);
                    }
                    else {
                        if (((((dragMode * ConstantTable.GetInt(55824)) / ticksPerPeriod) 
                                        % ConstantTable.GetInt(55828)) 
                                    == 0)) {
                            shouldApply = ((byte)(ConstantTable.GetInt(55832)) != 0);
                        }
                    }
                }
                // The counter advances on every working tick, applied or not, so the phase tests
                // above measure elapsed ticks.
                dragMode = (dragMode + ConstantTable.GetInt(55836));
                if (shouldApply) {
                    // Both adjusters run each time. Each returns early when its delta equals its
                    // table value, so only the held side moves.
                    AdjustFirstValue(baseValue, notify);
                    AdjustSecondValue(maxLimit, notify);
                }
            }
        }

        /// <summary>
        /// Adds delta to maxFirstInput and clamps twice: its sum with firstInput may not drop below
        /// one table bound, and the value alone may not exceed another. Example: with firstInput at
        /// 3 and a sum under the bound, newValue becomes the bound minus 3, so the pair sums
        /// exactly to the bound.
        /// </summary>
        private void AdjustFirstValue(decimal delta, bool notify) {
            if ((delta == new decimal(ConstantTable.GetInt(55840), ConstantTable.GetInt(55844), ConstantTable.GetInt(55848), (ConstantTable.GetInt(55852) != 0), ((byte)(ConstantTable.GetInt(55856)))))) {
                return;
            }
            decimal newValue = maxFirstInput.Value + delta;
            if (((newValue + firstInput.Value) < new decimal(ConstantTable.GetInt(55860), ConstantTable.GetInt(55864), ConstantTable.GetInt(55868), (ConstantTable.GetInt(55872) != 0), ((byte)(ConstantTable.GetInt(55876)))))) {
                newValue = new decimal(ConstantTable.GetInt(55880), ConstantTable.GetInt(55884), ConstantTable.GetInt(55888), (ConstantTable.GetInt(55892) != 0), ((byte)(ConstantTable.GetInt(55896)))) - firstInput.Value;
            }
            else {
                if ((newValue > new decimal(ConstantTable.GetInt(55900), ConstantTable.GetInt(55904), ConstantTable.GetInt(55908), (ConstantTable.GetInt(55912) != 0), ((byte)(ConstantTable.GetInt(55916)))))) {
                    newValue = new decimal(ConstantTable.GetInt(55920), ConstantTable.GetInt(55924), ConstantTable.GetInt(55928), (ConstantTable.GetInt(55932) != 0), ((byte)(ConstantTable.GetInt(55936))));
                }
            }
            // Writing only on a real change means a value pinned at a bound causes no further
            // record writes while the button stays held.
            if ((maxFirstInput.Value != newValue)) {
                Native.SetNumericValue(maxFirstInput, newValue);
                ApplySettings(notify);
            }
        }

        /// <summary>
        /// Same as AdjustFirstValue, for maxSecondInput against secondInput with its own table
        /// bounds.
        /// </summary>
        private void AdjustSecondValue(decimal delta, bool notify) {
            if ((delta == new decimal(ConstantTable.GetInt(55940), ConstantTable.GetInt(55944), ConstantTable.GetInt(55948), (ConstantTable.GetInt(55952) != 0), ((byte)(ConstantTable.GetInt(55956)))))) {
                return;
            }
            decimal newValue = maxSecondInput.Value + delta;
            if (((newValue + secondInput.Value) < new decimal(ConstantTable.GetInt(55960), ConstantTable.GetInt(55964), ConstantTable.GetInt(55968), (ConstantTable.GetInt(55972) != 0), ((byte)(ConstantTable.GetInt(55976)))))) {
                newValue = new decimal(ConstantTable.GetInt(55980), ConstantTable.GetInt(55984), ConstantTable.GetInt(55988), (ConstantTable.GetInt(55992) != 0), ((byte)(ConstantTable.GetInt(55996)))) - secondInput.Value;
            }
            else {
                if ((newValue > new decimal(ConstantTable.GetInt(56000), ConstantTable.GetInt(56004), ConstantTable.GetInt(56008), (ConstantTable.GetInt(56012) != 0), ((byte)(ConstantTable.GetInt(56016)))))) {
                    newValue = new decimal(ConstantTable.GetInt(56020), ConstantTable.GetInt(56024), ConstantTable.GetInt(56028), (ConstantTable.GetInt(56032) != 0), ((byte)(ConstantTable.GetInt(56036))));
                }
            }
            if ((maxSecondInput.Value != newValue)) {
                Native.SetNumericValue(maxSecondInput, newValue);
                ApplySettings(notify);
            }
        }

        /// <summary>
        /// Recomputes maxFirstInput from firstInput alone: a table constant minus firstInput,
        /// divided by another table constant.
        /// </summary>
        private void ResetFirstValue(object sender, System.EventArgs e) {
            Native.SetNumericValue(maxFirstInput, (new decimal(ConstantTable.GetInt(56040), ConstantTable.GetInt(56044), ConstantTable.GetInt(56048), (ConstantTable.GetInt(56052) != 0), ((byte)(ConstantTable.GetInt(56056)))) - firstInput.Value) / new decimal(ConstantTable.GetInt(56060), ConstantTable.GetInt(56064), ConstantTable.GetInt(56068), (ConstantTable.GetInt(56072) != 0), ((byte)(ConstantTable.GetInt(56076)))));
        }

        private void ResetSecondValue(object sender, System.EventArgs e) {
            Native.SetNumericValue(maxSecondInput, (new decimal(ConstantTable.GetInt(56080), ConstantTable.GetInt(56084), ConstantTable.GetInt(56088), (ConstantTable.GetInt(56092) != 0), ((byte)(ConstantTable.GetInt(56096)))) - secondInput.Value) / new decimal(ConstantTable.GetInt(56100), ConstantTable.GetInt(56104), ConstantTable.GetInt(56108), (ConstantTable.GetInt(56112) != 0), ((byte)(ConstantTable.GetInt(56116)))));
        }

        /// <summary>
        /// Chooses between two status texts by comparing the step with a single table value; every
        /// other step shows the second text.
        /// </summary>
        private void UpdateStatus(object sender, System.EventArgs e) {
            if ((stepUpDown.Value == new decimal(ConstantTable.GetInt(56120)))) {
                statusLabel.Text = StringTable.GetText(77838);
                return;
            }
            statusLabel.Text = StringTable.GetText(77849);
        }

        /// <summary>
        /// Loads the object's info record into the controls. isLocked keeps the change handlers
        /// from writing back while the controls are filled.
        /// </summary>
        public void LoadDeviceState(uint id) {
            // deviceId is stored before the lookup. If the object is not found, later applies
            // still target the new id while the controls keep their old contents.
            deviceId = id;
            System.IntPtr p = Native.DispObjApi.DispObjGet(id);
            if (p == System.IntPtr.Zero) {
                return;
            }
            // Copies the native record into the managed info struct; the pointer itself is not
            // kept.
            info = (Native.DispObjApi.DispObjInfo)System.Runtime.InteropServices.Marshal.PtrToStructure(p, typeof(Native.DispObjApi.DispObjInfo));
            isLocked = true;
            enableCtrlCheck.Checked = info.Flag9 != 0;
            enableShiftCheck.Checked = info.Flag10 != 0;
            enableAltCheck.Checked = info.Flag11 != 0;
            advancedCheckBox.Checked = info.Flag12 != 0;
            isAdvanced = advancedCheckBox.Checked;
            // A stored mode past the end of the list falls back to the first entry instead of
            // throwing.
            modeComboBox.SelectedIndex = info.Flag13 < modeComboBox.Items.Count ? info.Flag13 : 0;
            // Converting float to decimal throws OverflowException for NaN, infinity or values
            // outside the decimal range.
            Native.SetNumericValue(firstInput, (decimal)info.Amount2);
            Native.SetNumericValue(maxFirstInput, (decimal)info.Amount3);
            Native.SetNumericValue(secondInput, (decimal)info.Amount4);
            Native.SetNumericValue(maxSecondInput, (decimal)info.Amount5);
            Native.SetNumericValue(fourthInput, info.Size1);
            Native.SetNumericValue(maxValueInput, info.Size2);
            isLocked = false;
        }

        /// <summary>
        /// Writes the controls into the info record and the record back to the object. A plain
        /// edit records an undo point first; a held button already did at its first tick. Without
        /// notify the main window is redrawn later, on release (lastEnabled).
        /// </summary>
        private void ApplySettings(bool notify) {
            if (isLocked) {
                return;
            }
            // Both deltas zero means no button is held, so this is a plain edit.
            if ((baseValue == 0) && (maxLimit == 0)) {
                Native.ProjectApi.ProjectSetUndoPoint();
            }
            // The record is read again, so fields other panels wrote since the load are kept.
            System.IntPtr p = Native.DispObjApi.DispObjGet(deviceId);
            // If the lookup fails, the previous info copy is reused and still written back.
            if (p != System.IntPtr.Zero) {
                info = (Native.DispObjApi.DispObjInfo)System.Runtime.InteropServices.Marshal.PtrToStructure(p, typeof(Native.DispObjApi.DispObjInfo));
            }
            info.Flag9 = (byte)(enableCtrlCheck.Checked ? 1 : 0);
            info.Flag10 = (byte)(enableShiftCheck.Checked ? 1 : 0);
            info.Flag11 = (byte)(enableAltCheck.Checked ? 1 : 0);
            info.Flag12 = (byte)(advancedCheckBox.Checked ? 1 : 0);
            // SelectedIndex is -1 when nothing is selected; clamping to 0 keeps the byte cast from
            // wrapping to 255.
            info.Flag13 = (byte)System.Math.Max(modeComboBox.SelectedIndex, 0);
            info.Amount2 = (float)firstInput.Value;
            info.Amount3 = (float)maxFirstInput.Value;
            info.Amount4 = (float)secondInput.Value;
            info.Amount5 = (float)maxSecondInput.Value;
            // Converting decimal to ushort drops the fraction and throws OverflowException outside
            // 0 to 65535.
            info.Size1 = (ushort)fourthInput.Value;
            info.Size2 = (ushort)maxValueInput.Value;
            Native.DispObjApi.DispObjSet(deviceId, ref info);
            // The overlay is marked modified even when its redraw is deferred.
            overlay.IsModified = true;
            if (notify) {
                overlay.UpdateDisplay();
            }
            lastEnabled = !notify;
        }

        /// <summary>
        /// The plain change handlers all apply with notify, so the overlay redraws at once and
        /// lastEnabled is cleared.
        /// </summary>
        private void OnYMinChanged(object sender, System.EventArgs e) {
            ApplySettings(true);
        }

        private void OnXMaxChanged(object sender, System.EventArgs e) {
            ApplySettings(true);
        }

        private void OnYMaxChanged(object sender, System.EventArgs e) {
            ApplySettings(true);
        }

        private void OnInvertChanged(object sender, System.EventArgs e) {
            // The cached flag is updated before the apply, as LoadDeviceState does on load.
            isAdvanced = advancedCheckBox.Checked;
            ApplySettings(true);
        }

        private void OnStepChanged(object sender, System.EventArgs e) {
            ApplySettings(true);
        }

        private void OnThresholdChanged(object sender, System.EventArgs e) {
            ApplySettings(true);
        }

        private void OnOffsetChanged(object sender, System.EventArgs e) {
            ApplySettings(true);
        }

        private void OnModeChanged(object sender, System.EventArgs e) {
            ApplySettings(true);
        }

        /// <summary>
        /// A typed change applies at once; while a button is held the timer applies the value
        /// itself (AdjustFirstValue), so the event it raises is not applied twice.
        /// </summary>
        private void ApplyIfBaseChanged(object sender, System.EventArgs e) {
            if (baseValue == 0) {
                ApplySettings(true);
            }
        }

        /// <summary>
        /// Counterpart for the second value: typed edits apply only while maxLimit is zero.
        /// </summary>
        private void ApplyIfUpperChanged(object sender, System.EventArgs e) {
            if (maxLimit == 0) {
                ApplySettings(true);
            }
        }

        /// <summary>
        /// Reloads the controls from the object.
        /// </summary>
        private void LoadFlagCheckboxes(object sender, System.EventArgs e) {
            // Uses the stored deviceId, so it reloads the object last passed to LoadDeviceState.
            LoadDeviceState(deviceId);
        }

        private void OnResetThresholdClick(object sender, System.EventArgs e) {
            // Resets to the control's own Minimum rather than a fixed number, so it follows
            // whatever range the control has.
            Native.SetNumericValue(maxValueInput, maxValueInput.Minimum);
        }

        private void ResetThreshold(object sender, System.EventArgs e) {
            // Same reset for fourthInput.
            Native.SetNumericValue(fourthInput, fourthInput.Minimum);
        }

        private void ResetModeSelection(object sender, System.EventArgs e) {
            // Index 0 is also the fallback LoadDeviceState uses for an out-of-range mode.
            modeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The two range buttons set how far one held-button step moves a value: fine (default)
        /// or coarse (alternate).
        /// </summary>
        private void LoadDefaultRanges(object sender, System.EventArgs e) {
            // Example: with step 5, each applied tick moves a value by 0.005 here, or by 0.05 with
            // the alternate ranges.
            lowerLimit = 0.001m;
            upperLimit = 0.001m;
        }

        private void LoadAlternateRanges(object sender, System.EventArgs e) {
            lowerLimit = 0.01m;
            upperLimit = 0.01m;
        }

        /// <summary>
        /// Hold-to-adjust for the first value, like OnTickMouseDown/OnRateMouseDown for the
        /// second: the release (OnLowerMin/MaxMouseDown) sets the delta back to zero.
        /// </summary>
        private void OnLeftMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // dragMode 0 sends the first tick into the refresh branch of OnTimerTick. The negative
            // product lowers the first value, e.g. step 2 times 0.001 gives -0.002 per applied
            // tick.
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                dragMode = 0;
                baseValue = -(stepUpDown.Value * lowerLimit);
                OnTimerTick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same as OnLeftMouseDown with a positive delta; it also checks for the left button.
        /// </summary>
        private void OnRightMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                dragMode = 0;
                baseValue = stepUpDown.Value * lowerLimit;
                OnTimerTick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Load: no button is held, and the status text follows the step.
        /// </summary>
        private void OnResetClick(object sender, System.EventArgs e) {
            // With both deltas zero, typed edits get through ApplyIfBaseChanged and
            // ApplyIfUpperChanged, and ApplySettings records undo points.
            baseValue = 0;
            maxLimit = 0;
            UpdateStatus(null, EventArgs.Empty);
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose, not on the finalizer path where
        /// disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

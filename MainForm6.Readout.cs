/*
 * Keeps two track bars, their text boxes, colored labels and two native preview overlays in step
 * on the form. Bar positions map linearly onto a double range as Value / Maximum × range.
 * UpdateCalculatedReadout derives an offset and a target from both bars, stores them in zoomValue
 * and targetValue, and then calls UpdateReadout, which turns them back into a clamped position for
 * the secondary bar. Event handlers return at once while isLocked is set, and the methods that
 * move controls set isLocked from the table while they do so. ApplyDisplaySettings detaches the
 * old overlays, creates new ones, and then ApplyWindowFlags pushes the current bar values to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm6 : Form
    {
        /// <summary>
        /// Scales a position in 0..range to ticks and rounds it, so position 2.5 with range 10 and
        /// Maximum 100 gives 25. It then clamps to Minimum..Maximum, because the TrackBar Value
        /// setter throws on out-of-range values. isLocked is saved and restored around the
        /// assignment because setting Value can raise change handlers that check it.
        /// </summary>
        void SetTrackBarPosition(TrackBar trackBar, double position, double range)
        {
            bool wasLocked = isLocked;
            isLocked = ConstantTable.GetInt(5800) != 0;

            int value = (int)System.Math.Round((position / range) * trackBar.Maximum);
            if (value < trackBar.Minimum)
            {
                value = trackBar.Minimum;
            }
            else if (value > trackBar.Maximum)
            {
                value = trackBar.Maximum;
            }
            trackBar.Value = value;

            isLocked = wasLocked;
        }

        /// <summary>
        /// Inverse of SetTrackBarPosition, so 25 of Maximum 100 with range 10 gives 2.5. The
        /// division is done in double, so a Maximum of zero yields infinity or NaN instead of
        /// throwing.
        /// </summary>
        double GetTrackBarScaledValue(TrackBar trackBar, double range)
        {
            return ((double)trackBar.Value / (double)trackBar.Maximum) * range;
        }

        void AdjustTrackBarPosition(TrackBar trackBar, double delta, double range)
        {
            // The result is rounded back to whole ticks, so a delta smaller than half of range /
            // Maximum leaves the bar where it was.
            SetTrackBarPosition(trackBar, GetTrackBarScaledValue(trackBar, range) + delta, range);
        }

        void ApplyDisplaySettings()
        {
            // Detaching first overwrites minValue and maxValue. If a branch below creates nothing,
            // its field keeps the value that detaching wrote.
            DetachOverlayWindows();

            // The channel check decides whether an overlay is created on secondaryPreview, with
            // its handle stored in minValue and its size taken from the control's current pixel
            // size, and which visibility the preview gets.
            if ((int)channel != ConstantTable.GetInt(5804))
            {
                minValue = Native.PreviewApi.CreateOverlay(channel, secondaryPreview.Handle, (uint)secondaryPreview.Width, (uint)secondaryPreview.Height, (uint)ConstantTable.GetInt(5808), modeIndex);
                secondaryPreview.Visible = ConstantTable.GetInt(5812) != 0;
            }
            else
            {
                secondaryPreview.Visible = ConstantTable.GetInt(5816) != 0;
            }

            // Same pattern for address: the overlay goes on previewBox and its handle into
            // maxValue.
            if ((int)address != ConstantTable.GetInt(5820))
            {
                maxValue = Native.PreviewApi.CreateOverlay(address, previewBox.Handle, (uint)previewBox.Width, (uint)previewBox.Height, (uint)ConstantTable.GetInt(5824), modeIndex);
                previewBox.Visible = ConstantTable.GetInt(5828) != 0;
            }
            else
            {
                previewBox.Visible = ConstantTable.GetInt(5832) != 0;
            }

            // Pushes the current bar values to the overlays just created.
            ApplyWindowFlags((uint)ConstantTable.GetInt(5836));

            isStarted = ConstantTable.GetInt(5840) != 0;
        }

        /// <summary>
        /// Each mask bit selects one overlay. The first sends the secondary bar's value over
        /// tolerance to minValue. The second sends the primary bar's value over maxValue2 to
        /// maxValue. Each update runs only when its handle differs from the table value it is
        /// compared with.
        /// </summary>
        void ApplyWindowFlags(uint flags)
        {
            if ((flags & (uint)ConstantTable.GetInt(5844)) > (uint)ConstantTable.GetInt(5848))
            {
                if ((int)minValue != ConstantTable.GetInt(5852))
                {
                    uint color = (uint)ConstantTable.GetInt(5856);
                    // The color depends on currentKind; the second overlay chooses its color from
                    // currentAltKind in the same way.
                    if ((int)currentKind == ConstantTable.GetInt(5860))
                    {
                        color = (uint)ConstantTable.GetInt(5864);
                    }
                    Native.PreviewApi.SetOverlayValue(minValue, (float)GetTrackBarScaledValue(secondaryTrackBar, tolerance), (uint)ConstantTable.GetInt(5868), color);
                }
            }

            if ((flags & (uint)ConstantTable.GetInt(5872)) > (uint)ConstantTable.GetInt(5876))
            {
                if ((int)maxValue != ConstantTable.GetInt(5880))
                {
                    uint color = (uint)ConstantTable.GetInt(5884);
                    if ((int)currentAltKind == ConstantTable.GetInt(5888))
                    {
                        color = (uint)ConstantTable.GetInt(5892);
                    }
                    Native.PreviewApi.SetOverlayValue(maxValue, (float)GetTrackBarScaledValue(primaryTrackBar, maxValue2), (uint)ConstantTable.GetInt(5896), color);
                }
            }
        }

        /// <summary>
        /// The fields are not reset here, unlike in DetachOverlayWindows, so afterwards they still
        /// hold the handles that were passed to DestroyOverlay.
        /// </summary>
        void DestroyOverlayWindows()
        {
            if ((int)minValue != ConstantTable.GetInt(5900))
            {
                Native.PreviewApi.DestroyOverlay(minValue);
            }
            if ((int)maxValue != ConstantTable.GetInt(5904))
            {
                Native.PreviewApi.DestroyOverlay(maxValue);
            }
        }

        void DetachOverlayWindows()
        {
            // SetRunning runs before the overlays are detached. After detaching, each handle field
            // is overwritten with a table value.
            SetRunning(ConstantTable.GetInt(5908) != 0);
            if ((int)minValue != ConstantTable.GetInt(5912))
            {
                Native.PreviewApi.DetachOverlay(minValue);
                minValue = (uint)ConstantTable.GetInt(5916);
            }
            if ((int)maxValue != ConstantTable.GetInt(5920))
            {
                Native.PreviewApi.DetachOverlay(maxValue);
                maxValue = (uint)ConstantTable.GetInt(5924);
            }
        }

        void UpdateReadout()
        {
            UpdateReadout(ConstantTable.GetInt(5928) != 0);
        }

        /// <summary>
        /// Computes secondaryPosition = primary − targetValue + zoomValue, with zoomValue as its
        /// floor and tolerance as its cap. For example, primary 10, targetValue 4 and zoomValue 2
        /// give 8, and with tolerance 6 that is capped to 6. skipUpdate only stops the bar and text
        /// box from moving; the label colors are refreshed on every call.
        /// </summary>
        void UpdateReadout(bool skipUpdate)
        {
            bool wasLocked = isLocked;
            isLocked = ConstantTable.GetInt(5932) != 0;

            bool highlightStatus = ConstantTable.GetInt(5936) != 0;
            bool highlightSecondary = ConstantTable.GetInt(5940) != 0;

            double primaryPosition = GetTrackBarScaledValue(primaryTrackBar, maxValue2);

            double secondaryPosition = primaryPosition - targetValue + zoomValue;
            // Falling below the floor resets the position to zoomValue and takes
            // highlightSecondary from the table.
            if (secondaryPosition < (zoomValue))
            {
                secondaryPosition = zoomValue;
                highlightSecondary = ConstantTable.GetInt(5944) != 0;
            }
            else if (parsedValue >= ConstantTable.GetDouble(5948))
            {
                // Scaling by parsedValue applies only when parsedValue lies outside a band set by
                // two table values.
                if (parsedValue < ConstantTable.GetDouble(5956) || parsedValue > ConstantTable.GetDouble(5964))
                {
                    // Scaling stretches only the part above zoomValue, so zoomValue itself stays
                    // fixed. For example, zoomValue 2, secondaryPosition 5 and parsedValue 2
                    // give 2 + 3 × 2 = 8.
                    secondaryPosition = zoomValue + (secondaryPosition - zoomValue) * parsedValue;
                }

                // The cap is checked after scaling, so a large parsedValue can push an in-range
                // position up to tolerance. Exceeding the cap by more than a table margin takes
                // highlightSecondary from the table.
                if (secondaryPosition > tolerance)
                {
                    if (secondaryPosition > tolerance + ConstantTable.GetDouble(5972))
                    {
                        highlightSecondary = ConstantTable.GetInt(5980) != 0;
                    }
                    secondaryPosition = tolerance;
                }
            }
            else
            {
                // A parsedValue under the table minimum skips scaling, forces the floor, and takes
                // highlightStatus from the table.
                secondaryPosition = zoomValue;
                highlightStatus = ConstantTable.GetInt(5984) != 0;
            }

            if (!skipUpdate)
            {
                SetTrackBarPosition(secondaryTrackBar, secondaryPosition, tolerance);
                secondaryValueBox.Text = Native.FloatText.ToText((float)secondaryPosition);
            }

            if (highlightSecondary)
            {
                secondaryLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                secondaryLabel.ForeColor = System.Drawing.Color.Black;
            }
            if (highlightStatus)
            {
                statusLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                statusLabel.ForeColor = System.Drawing.Color.Black;
            }

            isLocked = wasLocked;
        }

        void UpdateCalculatedReadout()
        {
            UpdateCalculatedReadout(ConstantTable.GetInt(5988) != 0);
        }

        /// <summary>
        /// offset = secondary × parsedValue − primary. deficit becomes −offset only when offset is
        /// below a table threshold. For example, secondary 3, parsedValue 2 and primary 10 give
        /// offset −4 and, if −4 is under that threshold, deficit 4.
        /// </summary>
        void UpdateCalculatedReadout(bool skipUpdate)
        {
            bool wasLocked = isLocked;
            isLocked = ConstantTable.GetInt(5992) != 0;

            double secondaryPosition = GetTrackBarScaledValue(secondaryTrackBar, tolerance);
            double primaryPosition = GetTrackBarScaledValue(primaryTrackBar, maxValue2);

            double offset = secondaryPosition * parsedValue - primaryPosition;

            double deficit = ConstantTable.GetDouble(5996);
            if (offset < ConstantTable.GetDouble(6004))
            {
                deficit = -offset;
            }

            double target;

            // In auto mode inputValue is the target and is added to offset. If the sum is still
            // under the threshold, target grows by the shortfall and the raised value is written
            // back to inputTextBox. For example, inputValue 1 with offset −4 gives −3, so target
            // becomes 4.
            if (autoRadioButton.Checked)
            {
                target = inputValue;

                offset = offset + target;
                if (offset < ConstantTable.GetDouble(6012))
                {
                    target = target + -offset;
                    offset = ConstantTable.GetDouble(6020);
                    if (!skipUpdate)
                    {
                        inputTextBox.Text = Native.FloatText.ToText((float)target);
                    }
                }
            }
            else
            {
                // Otherwise the deficit is the target, and an offset under the threshold is
                // replaced by a table value.
                target = deficit;
                if (offset < ConstantTable.GetDouble(6028))
                {
                    offset = ConstantTable.GetDouble(6036);
                }
            }

            // With skipUpdate true these fields are not stored, so the UpdateReadout call below
            // works from the previous zoomValue and targetValue.
            if (!skipUpdate)
            {
                zoomValue = offset;
                targetValue = target;
            }

            // scaleLabel shows the deficit even when skipUpdate is true.
            scaleLabel.Text = string.Concat(StringTable.GetText(9868), Native.FloatText.ToText((float)deficit), StringTable.GetText(9871));

            UpdateReadout(ConstantTable.GetInt(6044) != 0);

            isLocked = wasLocked;
        }

        /// <summary>
        /// Resolves the chosen name with FindByName and ignores a reselection of the current
        /// channel. If ConfirmSelectionChange returns false, the list is set back to currentName
        /// and nothing else changes. Otherwise SelectPage switches channel and keeps address.
        /// </summary>
        void OnSourceSelectionChanged(object sender, EventArgs e)
        {
            if (isLocked)
            {
                return;
            }

            uint selectedPage;
            if (primaryList.SelectedItem != null)
            {
                selectedPage = Native.NativeMethods.FindByName(primaryList.SelectedItem.ToString());
            }
            else
            {
                selectedPage = (uint)ConstantTable.GetInt(6048);
            }
            if (selectedPage == channel)
            {
                return;
            }

            if (!ConfirmSelectionChange(ConstantTable.GetInt(6052) != 0))
            {
                primaryList.SelectedItem = currentName;
                return;
            }

            SelectPage(selectedPage, address, (uint)ConstantTable.GetInt(6056));
        }

        /// <summary>
        /// The native entry for channel is read only when GetInfo returns a pointer other than the
        /// table value, and it is copied out with Marshal.PtrToStructure. Its zoom, target and
        /// parsed values are compared with the form's fields, each against a table tolerance, and
        /// the first difference that exceeds its tolerance sets hasUnsavedChanges from the table.
        /// When changes are flagged, a message naming currentName is shown. With allowCancel, one
        /// dialog result returns early. Otherwise, any result except a second table value calls
        /// WriteZoomStructure before the final return.
        /// </summary>
        bool ConfirmSelectionChange(bool allowCancel)
        {
            bool hasUnsavedChanges = ConstantTable.GetInt(6060) != 0;

            IntPtr infoPointer = Native.NativeMethods.GetInfo(channel);

            if (infoPointer != new IntPtr(ConstantTable.GetInt(6064)))
            {
                Native.NativeMethods.PageEntry entry = (Native.NativeMethods.PageEntry)System.Runtime.InteropServices.Marshal.PtrToStructure(infoPointer, typeof(Native.NativeMethods.PageEntry));

                if (System.Math.Abs(entry.ZoomValue - zoomValue) > ConstantTable.GetDouble(6068))
                {
                    hasUnsavedChanges = ConstantTable.GetInt(6076) != 0;
                }
                else if (System.Math.Abs(entry.TargetValue - targetValue) > ConstantTable.GetDouble(6080))
                {
                    hasUnsavedChanges = ConstantTable.GetInt(6088) != 0;
                }
                else if (System.Math.Abs(entry.ParsedValue - parsedValue) > ConstantTable.GetDouble(6092))
                {
                    hasUnsavedChanges = ConstantTable.GetInt(6100) != 0;
                }
            }

            if (hasUnsavedChanges)
            {
                System.Windows.Forms.MessageBoxButtons buttons = (System.Windows.Forms.MessageBoxButtons)ConstantTable.GetInt(6104);
                if (allowCancel)
                {
                    buttons = (System.Windows.Forms.MessageBoxButtons)ConstantTable.GetInt(6108);
                }
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(string.Concat(StringTable.GetText(9874), currentName, StringTable.GetText(9939)), AppInfo.ProductName, buttons, (System.Windows.Forms.MessageBoxIcon)ConstantTable.GetInt(6112));
                if (allowCancel && result == (System.Windows.Forms.DialogResult)ConstantTable.GetInt(6116))
                {
                    return ConstantTable.GetInt(6120) != 0;
                }
                else if (result != (System.Windows.Forms.DialogResult)ConstantTable.GetInt(6124))
                {
                    WriteZoomStructure();
                }
            }

            return ConstantTable.GetInt(6128) != 0;
        }

        /// <summary>
        /// No confirmation is asked here. SelectPage keeps channel and replaces address.
        /// </summary>
        void OnTargetSelectionChanged(object sender, EventArgs e)
        {
            if (isLocked)
            {
                return;
            }

            uint selectedPage;
            if (secondaryList.SelectedItem != null)
            {
                selectedPage = Native.NativeMethods.FindByName(secondaryList.SelectedItem.ToString());
            }
            else
            {
                selectedPage = (uint)ConstantTable.GetInt(6132);
            }
            if (selectedPage == address)
            {
                return;
            }

            SelectPage(channel, selectedPage, (uint)ConstantTable.GetInt(6136));
        }

        void OnSourceLabelClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the secondary bar into secondaryValueBox while isLocked is set from the table.
        /// isLocked is then set from a second table value rather than restored from a saved copy,
        /// and the handler recomputes through UpdateCalculatedReadout before refreshing the
        /// overlays.
        /// </summary>
        void OnValueInputChanged(object sender, EventArgs e)
        {
            if (isLocked)
            {
                return;
            }

            isLocked = ConstantTable.GetInt(6140) != 0;

            secondaryValueBox.Text = Native.FloatText.ToText((float)GetTrackBarScaledValue(secondaryTrackBar, tolerance));

            isLocked = ConstantTable.GetInt(6144) != 0;

            UpdateCalculatedReadout();

            ApplyWindowFlags((uint)ConstantTable.GetInt(6148));
        }

        void OnValueInputEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the primary bar into readoutTextBox. With isHighContrast set, only the secondary
        /// bar is recomputed from the stored zoomValue and targetValue, and ApplyWindowFlags runs
        /// once inside the branch and once more after it. Otherwise offset and target are
        /// recomputed first.
        /// </summary>
        void OnSecondInputChanged(object sender, EventArgs e)
        {
            if (isLocked)
            {
                return;
            }

            isLocked = ConstantTable.GetInt(6152) != 0;

            readoutTextBox.Text = Native.FloatText.ToText((float)GetTrackBarScaledValue(primaryTrackBar, maxValue2));

            isLocked = ConstantTable.GetInt(6156) != 0;

            if (isHighContrast)
            {
                UpdateReadout();

                ApplyWindowFlags((uint)ConstantTable.GetInt(6160));
            }
            else
            {
                UpdateCalculatedReadout();
            }

            ApplyWindowFlags((uint)ConstantTable.GetInt(6164));
        }

        void OnSecondInputEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On any of three table-chosen keys, parses secondaryValueBox into the secondary bar,
        /// where SetTrackBarPosition clamps and rounds it. It then calls the change handler
        /// directly with a null sender; unless isLocked is set, that handler rewrites the box with
        /// the clamped value, so a typed value beyond tolerance is shown back as tolerance.
        /// SuppressKeyPress comes from the table.
        /// </summary>
        void OnValueInputKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == (Keys)ConstantTable.GetInt(6168) || e.KeyCode == (Keys)ConstantTable.GetInt(6172) || e.KeyCode == (Keys)ConstantTable.GetInt(6176))
            {
                SetTrackBarPosition(secondaryTrackBar, Native.FloatText.Parse(secondaryValueBox.Text), tolerance);
                OnValueInputChanged(null, EventArgs.Empty);
                e.SuppressKeyPress = ConstantTable.GetInt(6180) != 0;
            }
        }
    }
}

/*
 * Handles the converter form's pointer, keyboard and button input around a preview. It renders the
 * preview under a wait cursor, on demand or from a timer. It runs a selection mode that starts
 * after a feature-level check and ends on a key. It runs a drag that moves the right and bottom
 * margins while the left-plus-right and top-plus-bottom sums stay fixed. It also resets controls
 * to table constants and opens a modal capture-settings dialog that exchanges records with the
 * native session. The counter updateDepth is shared state: guarded handlers return early while it
 * exceeds a table constant. The drag needs OnMouseDownStartDrag to store its start values before
 * OnMouseMoveDrag reads them.
 */
namespace App
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class ConverterForm : Form
    {
        /// <summary>
        /// Renders the preview through the native API between two cursor changes, and ignores both
        /// of its arguments.
        /// </summary>
        private void CaptureWithWaitCursor(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // When previewHandle equals the table constant, nothing is rendered and only the
            // cursor flips to wait and back.
            if (((int)previewHandle) != ConstantTable.GetInt(65268))
            {
                int result = Native.PreviewApi.RenderPreview(previewHandle, scaleFactor, (uint)ConstantTable.GetInt(65272), layoutFlags);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Timer handler: it renders only when updateDepth is not above the table constant and the
        /// auto-refresh box is checked.
        /// </summary>
        private void OnAutoCaptureTick(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65276))
            {
                return;
            }
            if (autoRefreshCheckBox.Checked)
            {
                // The null sender is harmless because CaptureWithWaitCursor never reads its
                // arguments.
                this.CaptureWithWaitCursor(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Below the required feature level it only reports the last native error and leaves the
        /// cursor and isInitialized untouched.
        /// </summary>
        private void StartSelectionMode(object sender, EventArgs e)
        {
            if (Native.GetFeatureLevel() < ConstantTable.GetInt(65280))
            {
                Native.ErrorHandling.ShowLastError();
            }
            else
            {
                this.Cursor = Cursors.Cross;
                // The flag set here is what OnKeyUpEndSelection checks before it ends the
                // selection.
                isInitialized = ConstantTable.GetInt(65284) != 0;
            }
        }

        /// <summary>
        /// It acts only on the matching key while isInitialized is set, so a repeated key after the
        /// flag is cleared does nothing.
        /// </summary>
        private void OnKeyUpEndSelection(object sender, KeyEventArgs e)
        {
            if (((int)e.KeyCode) == ConstantTable.GetInt(65288))
            {
                if (isInitialized)
                {
                    isInitialized = ConstantTable.GetInt(65292) != 0;
                    this.Cursor = Cursors.Default;
                    Native.FinishSelection();
                }
            }
        }

        private void OnFormKeyUp(object sender, KeyEventArgs e)
        {
            // Forwards to the same handler, so both key-up routes share one check and one exit
            // path.
            this.OnKeyUpEndSelection(sender, e);
        }

        /// <summary>
        /// Stores the drag origin, using maxPages for X and minPages for Y, and the starting right
        /// and bottom margins in minWidth and maxWidth, under the names as they stand.
        /// </summary>
        private void OnMouseDownStartDrag(object sender, MouseEventArgs e)
        {
            if (((int)e.Button) == ConstantTable.GetInt(65296))
            {
                Cursor.Current = Cursors.SizeAll;
                maxPages = e.X;
                minPages = e.Y;
                minWidth = this.rightMarginUpDown.Value;
                maxWidth = this.bottomMarginUpDown.Value;
                // minRatio is the part of primaryRecord.Width not taken by left plus right.
                // Holding it fixed during the drag keeps left + right constant: Width 100, left 10,
                // right 20 gives minRatio 70.
                minRatio = (decimal)primaryRecord.Width - (this.leftMarginUpDown.Value + this.rightMarginUpDown.Value);
                // The same for top plus bottom against primaryRecord.Height, which the drag also
                // keeps constant.
                maxRatio = (decimal)primaryRecord.Height - (this.topMarginUpDown.Value + this.bottomMarginUpDown.Value);
            }
        }

        /// <summary>
        /// On the matching button release it restores the cursor, sets isShowHidden and lets
        /// SaveSettingsIfDue decide whether to save.
        /// </summary>
        private void OnMouseUpEndDrag(object sender, MouseEventArgs e)
        {
            if (((int)e.Button) == ConstantTable.GetInt(65300))
            {
                Cursor.Current = Cursors.Default;
                isShowHidden = ConstantTable.GetInt(65304) != 0;
                this.SaveSettingsIfDue();
            }
        }

        private void OnMouseMoveDrag(object sender, MouseEventArgs e)
        {
            // Any pointer movement gives ResetSelectionFlag a chance to clear isTraceOn, even when
            // no drag is in progress.
            if (isTraceOn)
            {
                this.ResetSelectionFlag(sender, e);
            }
            if (((int)e.Button) == ConstantTable.GetInt(65308))
            {
                // Start minus current, so moving the pointer left or up grows the right or bottom margin.
                int deltaX = maxPages - e.X;
                int deltaY = minPages - e.Y;
                // updateDepth is changed around the margin writes, so handlers guarded by it in
                // this class return early if they are reached meanwhile.
                updateDepth += ConstantTable.GetInt(65312);
                // The name bottom holds the new right margin and right holds the new bottom
                // margin. Example: start right margin 20, start X 300, current X 295 gives deltaX
                // 5 and bottom 25.
                decimal bottom = minWidth + deltaX;
                decimal right = maxWidth + deltaY;
                // The lower clamp uses a table constant. The upper clamp caps the right margin at
                // Width minus minRatio, which makes the derived left margin zero: Width 100,
                // minRatio 70 and bottom 35 give 105, so bottom becomes 30 and left becomes 0.
                if (bottom < new decimal(ConstantTable.GetInt(65316)))
                {
                    bottom = new decimal(ConstantTable.GetInt(65320));
                }
                else if (bottom + minRatio >= (decimal)primaryRecord.Width)
                {
                    bottom = (decimal)primaryRecord.Width - minRatio;
                }
                // The same two clamps apply to the bottom margin against maxRatio and Height,
                // bounding the derived top margin at zero.
                if (right < new decimal(ConstantTable.GetInt(65324)))
                {
                    right = new decimal(ConstantTable.GetInt(65328));
                }
                else if (right + maxRatio >= (decimal)primaryRecord.Height)
                {
                    right = (decimal)primaryRecord.Height - maxRatio;
                }
                Native.SetNumericValue(this.rightMarginUpDown, bottom);
                // The left margin is derived from the right so the sum holds. With minRatio 70 and a
                // drag of 5, right goes 20→25 and left 10→5.
                Native.SetNumericValue(this.leftMarginUpDown, (decimal)primaryRecord.Width - (minRatio + bottom));
                Native.SetNumericValue(this.bottomMarginUpDown, right);
                // The top margin is derived from the bottom the same way against Height.
                Native.SetNumericValue(this.topMarginUpDown, (decimal)primaryRecord.Height - (maxRatio + right));
                updateDepth -= ConstantTable.GetInt(65332);
                // Each move event sets isShowHidden and calls SaveSettingsIfDue, not just the
                // release.
                isShowHidden = ConstantTable.GetInt(65336) != 0;
                this.SaveSettingsIfDue();
                // The checkbox is set inside its own updateDepth bracket, so guarded handlers
                // reached by that change return early.
                if (!autoRefreshCheckBox.Checked)
                {
                    updateDepth += ConstantTable.GetInt(65340);
                    autoRefreshCheckBox.Checked = ConstantTable.GetInt(65344) != 0;
                    updateDepth -= ConstantTable.GetInt(65348);
                }
            }
        }

        private void OnMouseClickCapture(object sender, MouseEventArgs e)
        {
            // Forwards with empty event arguments, so the mouse details are not passed on.
            this.EditDocumentSettings(sender, EventArgs.Empty);
        }

        /// <summary>
        /// isTraceOn is cleared only once the form is visible, so until then every call leaves it
        /// set and does not save.
        /// </summary>
        private void ResetSelectionFlag(object sender, MouseEventArgs e)
        {
            if (isTraceOn)
            {
                if (this.Visible)
                {
                    isTraceOn = ConstantTable.GetInt(65352) != 0;
                    SaveSettingsIfDue();
                }
            }
        }

        private void OnResetOffsetXClick(object sender, EventArgs e)
        {
            // Each reset or set handler writes one table constant into one control. Up-downs go
            // through Native.SetNumericValue, while scroll bars take the value directly.
            Native.SetNumericValue(borderWidthUpDown, new decimal(ConstantTable.GetInt(65356)));
        }

        private void OnResetTopClick(object sender, EventArgs e)
        {
            // ScrollBar.Value throws ArgumentOutOfRangeException when the value is outside
            // Minimum..Maximum, so each constant has to fit its bar's range.
            this.offsetScrollBar.Value = ConstantTable.GetInt(65360);
        }

        private void OnResetRightClick(object sender, EventArgs e)
        {
            this.fourthScrollBar.Value = ConstantTable.GetInt(65364);
        }

        private void OnResetBottomClick(object sender, EventArgs e)
        {
            this.secondScrollBar.Value = ConstantTable.GetInt(65368);
        }

        private void OnResetWidthClick(object sender, EventArgs e)
        {
            this.firstScrollBar.Value = ConstantTable.GetInt(65372);
        }

        private void OnResetHeightClick(object sender, EventArgs e)
        {
            this.fifthScrollBar.Value = ConstantTable.GetInt(65376);
        }

        private void OnResetDelayClick(object sender, EventArgs e)
        {
            this.thirdScrollBar.Value = ConstantTable.GetInt(65380);
        }

        private void OnSetOffsetXClick(object sender, EventArgs e)
        {
            Native.SetNumericValue(this.offsetUpDown, new decimal(ConstantTable.GetInt(65384)));
        }

        private void OnSetOffsetYClick(object sender, EventArgs e)
        {
            Native.SetNumericValue(this.paddingUpDown, new decimal(ConstantTable.GetInt(65388)));
        }

        private void OnSetWidthClick(object sender, EventArgs e)
        {
            Native.SetNumericValue(this.copiesUpDown, new decimal(ConstantTable.GetInt(65392)));
        }

        private void OpenHelpLinkInBrowser(object sender, EventArgs e)
        {
            // Formats the version and the name with the same template, joins them with a separator
            // text, then puts that query twice into the target string.
            string query = string.Concat(string.Format(StringTable.GetText(87246), this.moduleVersion), StringTable.GetText(87273), string.Format(StringTable.GetText(87246), this.moduleName));
            string fileName = string.Concat(StringTable.GetText(87276), query, StringTable.GetText(87339), query);
            try
            {
                Process process = new Process();
                process.StartInfo.UseShellExecute = ConstantTable.GetInt(65396) != 0;
                process.StartInfo.FileName = fileName;
                // Whether the shell opens the target depends on the UseShellExecute constant
                // above. Any exception from Start is caught and shown in a message box together
                // with its message.
                bool started = process.Start();
            }
            catch (Exception exception)
            {
                DialogResult result = MessageBox.Show(StringTable.GetText(87346) + exception.Message, StringTable.GetText(87405), (MessageBoxButtons)ConstantTable.GetInt(65400), (MessageBoxIcon)ConstantTable.GetInt(65404));
            }
        }

        /// <summary>
        /// All five nudge handlers return early while updateDepth is above the constant. This one
        /// reloads settings and then updates control states. Down, up and left only update states,
        /// and NudgeAndClose only reloads.
        /// </summary>
        private void OnNudgeRightClick(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65408))
            {
                return;
            }
            this.LoadSettings();
            this.UpdateControlStates();
        }

        private void OnNudgeDownClick(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65412))
            {
                return;
            }
            this.UpdateControlStates();
        }

        private void OnNudgeUpClick(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65416))
            {
                return;
            }
            this.UpdateControlStates();
        }

        private void OnNudgeLeftClick(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65420))
            {
                return;
            }
            this.UpdateControlStates();
        }

        private void OnNudgeAndCloseClick(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65424))
            {
                return;
            }
            this.LoadSettings();
        }

        private void OnArrowKeysDown(object sender, KeyEventArgs e)
        {
            if ((((int)e.KeyCode) == ConstantTable.GetInt(65428)) || (((int)e.KeyCode) == ConstantTable.GetInt(65432)) || (((int)e.KeyCode) == ConstantTable.GetInt(65436)))
            {
                // Setting SuppressKeyPress to true also sets Handled, so for these three keys the
                // control gets no key press. The settings reload runs regardless of the constant's
                // value.
                e.SuppressKeyPress = ConstantTable.GetInt(65440) != 0;
                this.LoadSettings();
            }
        }

        private void OnEmptyHandler(object sender, EventArgs e)
        {
        }

        private void OnNavigationKeysDown(object sender, KeyEventArgs e)
        {
            // These two key handlers only suppress their three keys and reload nothing.
            if ((((int)e.KeyCode) == ConstantTable.GetInt(65444)) || (((int)e.KeyCode) == ConstantTable.GetInt(65448)) || (((int)e.KeyCode) == ConstantTable.GetInt(65452)))
            {
                e.SuppressKeyPress = ConstantTable.GetInt(65456) != 0;
            }
        }

        private void OnTabKeysDown(object sender, KeyEventArgs e)
        {
            if ((((int)e.KeyCode) == ConstantTable.GetInt(65460)) || (((int)e.KeyCode) == ConstantTable.GetInt(65464)) || (((int)e.KeyCode) == ConstantTable.GetInt(65468)))
            {
                e.SuppressKeyPress = ConstantTable.GetInt(65472) != 0;
            }
        }

        private void OnSelectFirstItem(object sender, EventArgs e)
        {
            // ComboBox.SelectedIndex throws ArgumentOutOfRangeException outside -1 to Count-1, so
            // the constant must be a valid index.
            this.fileTypeBox.SelectedIndex = ConstantTable.GetInt(65476);
        }

        private void OnOpenSettingsDialog(object sender, EventArgs e)
        {
            CaptureSettingsForm form = new CaptureSettingsForm();
            this.AddOwnedForm(form);
            // CollectFormData runs first, so the three records reflect the controls before they
            // are pushed to the session and the dialog loads from it.
            this.CollectFormData();
            int primaryResult = Native.NativeMethods.SetPrimaryRecord(sessionHandle, ref primaryRecord);
            int auxResult = Native.NativeMethods.SetAuxRecord(sessionHandle, ref auxRecord);
            int secondaryResult = Native.NativeMethods.SetSecondaryRecord(sessionHandle, ref secondaryRecord);
            form.LoadWindow(sessionHandle);
            DialogResult result = form.ShowDialog();
            // On the matching dialog result, a pointer that differs from the constant is copied
            // into secondaryRecord. Otherwise the last error is shown, and HandleStateChange is
            // called in both cases.
            if (((int)result) == ConstantTable.GetInt(65480))
            {
                IntPtr resultPtr = Native.NativeMethods.GetCaptureResult(sessionHandle);
                if (resultPtr != new IntPtr(ConstantTable.GetInt(65484)))
                {
                    secondaryRecord = (NativeMethods.Codec.CaptureOptions) Marshal.PtrToStructure(resultPtr, typeof(NativeMethods.Codec.CaptureOptions));
                }
                else
                {
                    Native.ErrorHandling.ShowLastError();
                }
                this.HandleStateChange((uint)ConstantTable.GetInt(65488), ConstantTable.GetFloat(65492));
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // whether or not the dialog was accepted.
            this.RemoveOwnedForm(form);
            form.Dispose();
        }
    }
}

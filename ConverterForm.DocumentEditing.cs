/*
 * Handles the converter form's events for colour choices, margin stepping, native settings
 * dialogs, file loading and idle-time work. Almost every handler ends in SaveSettingsIfDue, and
 * several call UpdateControlStates first. The shared counter updateDepth is raised and lowered
 * around control changes the code makes itself, and the guarded handlers return early while it is
 * above their ConstantTable threshold. The dialog and load handlers call CollectFormData, push the
 * form's records to the native session through sessionHandle, and read a record back by pointer
 * with Marshal.PtrToStructure before calling HandleStateChange. OnIdleUpdate draws a pending
 * preview and polls a native colour pick.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    public partial class ConverterForm : Form
    {
        /// <summary>
        /// Seeds the shared picker with the panel's current colour, so cancelling leaves it
        /// unchanged. Only a dialog result equal to the table value applies the colour and the
        /// checkbox writes.
        /// </summary>
        private void ChooseBackColor(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = borderColorPanel.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(65040))
            {
                borderColorPanel.BackColor = Native.ColorPicker.Color;
                borderColorPanel.Refresh();
                // The raise here and the lower after the two checkbox writes bracket those writes.
                // Guarded handlers such as IncrementStep return while updateDepth exceeds their
                // threshold. The two steps must stay paired, since a missed lower leaves every
                // guarded handler blocked.
                updateDepth += ConstantTable.GetInt(65044);
                borderCheckBox.Checked = ConstantTable.GetInt(65048) != 0;
                borderStyleCheckBox.Checked = ConstantTable.GetInt(65052) != 0;
                updateDepth -= ConstantTable.GetInt(65056);
                // Saving comes after the counter is restored, so it reflects both checkbox writes.
                SaveSettingsIfDue();
            }
        }

        /// <summary>
        /// Returns at once when updateDepth is above the threshold. Otherwise it writes
        /// borderCheckBox inside its own raised bracket, then saves.
        /// </summary>
        private void IncrementStep(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65060))
                return;

            updateDepth += ConstantTable.GetInt(65064);
            borderCheckBox.Checked = ConstantTable.GetInt(65068) != 0;
            updateDepth -= ConstantTable.GetInt(65072);
            SaveSettingsIfDue();
        }

        /// <summary>
        /// RefreshAll, ResetAndRedraw, ResetAndRefresh, ClearAndRepaint, ResetGrid and ResetCanvas
        /// all do the same two steps in this order: recompute control states, then save.
        /// </summary>
        private void RefreshAll(object sender, EventArgs e)
        {
            UpdateControlStates();
            SaveSettingsIfDue();
        }

        /// <summary>
        /// Works like ChooseBackColor but targets logoPicture and changes no checkboxes, so it
        /// needs no updateDepth bracket.
        /// </summary>
        private void ChooseFillColor(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = logoPicture.BackColor;
            if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(65076))
            {
                logoPicture.BackColor = Native.ColorPicker.Color;
                logoPicture.Refresh();
                SaveSettingsIfDue();
            }
        }

        /// <summary>
        /// Repaint and Redraw only save, with no updateDepth check.
        /// </summary>
        private void Repaint(object sender, EventArgs e)
        {
            SaveSettingsIfDue();
        }

        private void Redraw(object sender, EventArgs e)
        {
            SaveSettingsIfDue();
        }

        private void ResetAndRedraw(object sender, EventArgs e)
        {
            UpdateControlStates();
            SaveSettingsIfDue();
        }

        private void ResetAndRefresh(object sender, EventArgs e)
        {
            UpdateControlStates();
            SaveSettingsIfDue();
        }

        private void ClearAndRepaint(object sender, EventArgs e)
        {
            UpdateControlStates();
            SaveSettingsIfDue();
        }

        private void ResetGrid(object sender, EventArgs e)
        {
            UpdateControlStates();
            SaveSettingsIfDue();
        }

        private void ResetCanvas(object sender, EventArgs e)
        {
            UpdateControlStates();
            SaveSettingsIfDue();
        }

        /// <summary>
        /// Guarded like IncrementStep. It writes ratioRadioOther inside a raised bracket, and only
        /// after the counter is lowered does it recompute control states and save.
        /// </summary>
        private void StepAndReset(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65080))
                return;

            updateDepth += ConstantTable.GetInt(65084);
            ratioRadioOther.Checked = ConstantTable.GetInt(65088) != 0;
            updateDepth -= ConstantTable.GetInt(65092);
            UpdateControlStates();
            SaveSettingsIfDue();
        }

        /// <summary>
        /// Writes ratioRadioOther with no updateDepth bracket and no save, unlike StepAndReset.
        /// </summary>
        private void OnMouseCheckChanged(object sender, MouseEventArgs e)
        {
            ratioRadioOther.Checked = ConstantTable.GetInt(65096) != 0;
        }

        /// <summary>
        /// GuardedRepaint, GuardedRedraw, GuardedRefresh, GuardedUpdate and GuardedPaint each save
        /// only when updateDepth is not above their own table threshold.
        /// </summary>
        private void GuardedRepaint(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65100))
                return;
            SaveSettingsIfDue();
        }

        private void GuardedRedraw(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65104))
                return;
            SaveSettingsIfDue();
        }

        private void GuardedRefresh(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65108))
                return;
            SaveSettingsIfDue();
        }

        private void GuardedUpdate(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65112))
                return;
            SaveSettingsIfDue();
        }

        private void GuardedPaint(object sender, EventArgs e)
        {
            if (updateDepth > ConstantTable.GetInt(65116))
                return;
            SaveSettingsIfDue();
        }

        /// <summary>
        /// The step is based on the space left inside the margins. For example, a record height of
        /// 1000 with bottom 60 and top 40 leaves 900 for availableHeight. decimal.ToInt32 truncates
        /// the margin sum toward zero.
        /// </summary>
        private void ScaleSelection(object sender, EventArgs e)
        {
            int availableHeight = primaryRecord.Height - decimal.ToInt32(
                bottomMarginUpDown.Value + topMarginUpDown.Value
            );
            int availableWidth = primaryRecord.Width - decimal.ToInt32(
                rightMarginUpDown.Value + leftMarginUpDown.Value
            );

            // The multiplication comes before the integer division, so the result truncates once,
            // toward zero, and a small available size can give a step of zero.
            int verticalStep =
                (availableHeight * ConstantTable.GetInt(65120))
                /
                ConstantTable.GetInt(65124);

            int horizontalStep =
                (availableWidth * ConstantTable.GetInt(65128))
                /
                ConstantTable.GetInt(65132);

            // One bracket covers all four margin writes, so guarded handlers fired by those writes
            // return instead of saving four times.
            updateDepth += ConstantTable.GetInt(65136);

            // Both vertical margins get the same verticalStep, and both horizontal margins get
            // horizontalStep.
            Native.SetNumericValue(
                bottomMarginUpDown,
                bottomMarginUpDown.Value + verticalStep
            );
            Native.SetNumericValue(
                topMarginUpDown,
                topMarginUpDown.Value + verticalStep
            );
            Native.SetNumericValue(
                rightMarginUpDown,
                rightMarginUpDown.Value + horizontalStep
            );
            Native.SetNumericValue(
                leftMarginUpDown,
                leftMarginUpDown.Value + horizontalStep
            );

            // Saving happens once, after all four margins hold their new values.
            updateDepth -= ConstantTable.GetInt(65140);
            SaveSettingsIfDue();
        }

        /// <summary>
        /// Unlike ScaleSelection, the steps come from the full record width and height, not the
        /// space inside the margins, and they are subtracted from each margin.
        /// </summary>
        private void ShrinkSelection(object sender, EventArgs e)
        {
            int heightStep = primaryRecord.Height * ConstantTable.GetInt(65144) / ConstantTable.GetInt(65148);
            int widthStep = primaryRecord.Width * ConstantTable.GetInt(65152) / ConstantTable.GetInt(65156);

            updateDepth += ConstantTable.GetInt(65160);

            Native.SetNumericValue(
                bottomMarginUpDown,
                bottomMarginUpDown.Value - heightStep
                );
            Native.SetNumericValue(
                topMarginUpDown,
                topMarginUpDown.Value - heightStep
                );
            Native.SetNumericValue(
                rightMarginUpDown,
                rightMarginUpDown.Value - widthStep
                );
            Native.SetNumericValue(
                leftMarginUpDown,
                leftMarginUpDown.Value - widthStep
                );

            updateDepth -= ConstantTable.GetInt(65164);
            SaveSettingsIfDue();
        }

        /// <summary>
        /// The dialog is owned by this form while it is open. The session is brought up to date
        /// before Initialize, so the dialog reads the form's current profile.
        /// </summary>
        private void EditDocumentSettings(object sender, EventArgs e)
        {
            ScaleDialog dialog = new ScaleDialog();

            AddOwnedForm(dialog);

            // Runs before auxRecord is pushed, so anything it collects goes to the session with
            // that record.
            CollectFormData();

            Native.NativeMethods.SetProfileRecord(
                sessionHandle,
                ref auxRecord
                );

            dialog.Initialize(
                sessionHandle,
                scaleFactor
                );

            DialogResult result = dialog.ShowDialog();

            // Only an accepting result reads the profile back. A pointer equal to the table's
            // IntPtr value shows the last native error and leaves auxRecord as it was, but
            // HandleStateChange still runs in both cases.
            if ((int)result == ConstantTable.GetInt(65168))
            {
                IntPtr recordPointer = Native.NativeMethods.GetProfileRecordPointer(
                    sessionHandle
                    );

                if (recordPointer != new IntPtr(ConstantTable.GetInt(65172)))
                {
                    auxRecord = (
                        (NativeMethods.Codec.RecordStatus)
                        Marshal.PtrToStructure(
                            recordPointer, typeof(NativeMethods.Codec.RecordStatus))
                        );
                }
                else
                {
                    Native.ErrorHandling.ShowLastError();
                }

                HandleStateChange(
                    (uint)ConstantTable.GetInt(65176), ConstantTable.GetFloat(65180)
                    );
            }

            // Reached on every dialog result, so the owned form is always released and disposed.
            RemoveOwnedForm(dialog);
            dialog.Dispose();
        }

        /// <summary>
        /// The start folder comes from FindInstallFolder under the same string key that the later
        /// SetUserString call stores to.
        /// </summary>
        private void OpenDocument(object sender, EventArgs e)
        {
            openDialog.Title = StringTable.GetText(87205);
            openDialog.Filter = Native.BuildFileFilter(ConstantTable.GetInt(65184) != 0);
            openDialog.FilterIndex = ConstantTable.GetInt(65188);
            openDialog.Multiselect = ConstantTable.GetInt(65192) != 0;
            openDialog.InitialDirectory = Program.FindInstallFolder(
                StringTable.GetText(18680));
            openDialog.FileName = Native.ToFileName(
                primaryRecord.FilePath);

            // Cancelling, or ending with an empty file name, returns before the folder is
            // remembered or any session record is changed.
            if ((int)openDialog.ShowDialog() == ConstantTable.GetInt(65196) ||
                openDialog.FileName == string.Empty)
            {
                return;
            }

            Program.SetUserString(
                StringTable.GetText(18680),
                Path.GetDirectoryName(openDialog.FileName)
                );

            CollectFormData();

            // All three records are pushed before LoadFile, so the load sees the form's current
            // page, secondary and profile settings.
            Native.NativeMethods.SetPageEntry(
                sessionHandle,
                ref primaryRecord
                );

            Native.NativeMethods.SetSecondaryRecord(
                sessionHandle,
                ref secondaryRecord
                );

            Native.NativeMethods.SetProfileRecord(
                sessionHandle,
                ref auxRecord
                );

            // The wait cursor covers only the native load call.
            Cursor.Current = Cursors.WaitCursor;
            int loadResult = Native.NativeMethods.LoadFile(
                sessionHandle,
                openDialog.FileName
                );
            Cursor.Current = Cursors.Default;
            // A nonzero result shows the last native error, but the state change below still runs
            // with the current handle and scale.
            if (loadResult != 0)
            {
                Native.ErrorHandling.ShowLastError();
            }

            HandleStateChange(
                sessionHandle, scaleFactor);
        }

        /// <summary>
        /// Follows EditDocumentSettings, but it pushes all three records and reads back
        /// primaryRecord through the page-entry pointer.
        /// </summary>
        private void EditLayerSettings(object sender, EventArgs e)
        {
            LayerDialog dialog = new LayerDialog();
            AddOwnedForm(dialog);

            CollectFormData();

            Native.NativeMethods.SetPageEntry(
                sessionHandle,
                ref primaryRecord
                );

            Native.NativeMethods.SetProfileRecord(
                sessionHandle,
                ref auxRecord
                );

            Native.NativeMethods.SetSecondaryRecord(
                sessionHandle,
                ref secondaryRecord
                );

            dialog.Initialize(
                sessionHandle
                );

            DialogResult result = dialog.ShowDialog();

            if ((int)result == ConstantTable.GetInt(65200))
            {
                IntPtr recordPointer = Native.NativeMethods.GetPageEntryPointer(
                    sessionHandle
                    );

                if (recordPointer != new IntPtr(ConstantTable.GetInt(65204)))
                {
                    primaryRecord = (
                        (NativeMethods.Codec.DeviceRecord)
                        Marshal.PtrToStructure(
                            recordPointer, typeof(NativeMethods.Codec.DeviceRecord))
                        );
                }
                else
                {
                    Native.ErrorHandling.ShowLastError();
                }

                HandleStateChange((uint)ConstantTable.GetInt(65208), ConstantTable.GetFloat(65212));
            }

            RemoveOwnedForm(dialog);
            dialog.Dispose();
        }

        /// <summary>
        /// Does two independent jobs on each idle pass: a pending preview draw, then a pending
        /// colour pick.
        /// </summary>
        private void OnIdleUpdate(object sender, EventArgs e)
        {
            if (isAutoSave)
            {
                if (Visible && isLocked)
                {
                    // The flag is cleared before drawing, so a request gives one draw. It stays
                    // set while the form is hidden or unlocked, which defers the draw.
                    isAutoSave = ConstantTable.GetInt(65216) != 0;
                    if ((int)previewHandle != ConstantTable.GetInt(65220))
                    {
                        // isShowHidden chooses a fixed table flag value, while the other branch
                        // passes the form's layoutFlags.
                        if (isShowHidden)
                        {
                            Native.PreviewApi.Draw(
                                previewHandle, scaleFactor, (uint)ConstantTable.GetInt(65224), (uint)ConstantTable.GetInt(65228)
                                );
                        }
                        else
                        {
                            Native.PreviewApi.Draw(
                                previewHandle, scaleFactor, (uint)ConstantTable.GetInt(65232), layoutFlags
                                );
                        }
                    }
                }
            }
            // While the pick is pending, a native result equal to the table value keeps the cross
            // cursor and returns, and polling repeats on the next idle pass.
            if (isInitialized)
            {
                int pickedColor = Native.GetPickedColor();
                if (pickedColor == ConstantTable.GetInt(65236))
                {
                    this.Cursor = Cursors.Cross;
                    return;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // Clearing isInitialized ends polling whether the pick succeeds or fails
                    // below.
                    isInitialized = ConstantTable.GetInt(65240) != 0;

                    // Results below the threshold are reported as a native error, and the logo
                    // colour is left unchanged.
                    if (pickedColor < ConstantTable.GetInt(65244))
                    {
                        Native.ErrorHandling.ShowLastError();
                        return;
                    }
                    int red, green;
                    // Unpacks the picked value: red is the unshifted low field, and green and blue
                    // are shifted down by table amounts and masked.
                    int blue = (pickedColor >> ConstantTable.GetInt(65248)) & ConstantTable.GetInt(65252);
                    green = (pickedColor >> ConstantTable.GetInt(65256)) & ConstantTable.GetInt(65260);
                    red = pickedColor & ConstantTable.GetInt(65264);
                    logoPicture.BackColor = Color.FromArgb(red, green, blue);
                    logoPicture.Refresh();
                    SaveSettingsIfDue();
                }
            }
        }
    }
}

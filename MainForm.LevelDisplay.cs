/*
 * Handles the form's level display: it exports the first matching selected item to a file at a
 * chosen level, turns track-bar moves, text prompts and nudges into a new CurrentLevel, places two
 * marker images along the track, and redraws the labels and the render. Each input path computes
 * CurrentLevel, clamps it between a table lower bound and MaxLevel, then calls UpdateDisplay.
 * UpdateDisplay's three overloads choose the render mode and scale and reload MaxLevel from the
 * device session. CurrentLevel, MaxLevel, editLockCount, isDragging and RefreshTimer are shared
 * across the handlers. The text-prompt handlers and Nudge set RefreshTimer.Enabled from table
 * values before and after their update.
 */
namespace App {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class MainForm : Form {
        /// <summary>
        /// Finds the first selected item whose native kind is one of two table values, asks for a
        /// level, asks for a file path, then passes the item handle, CurrentLevel, the entered
        /// level and the path to the native export.
        /// </summary>
        private void ExportSelected(object sender, EventArgs e) {
            ListViewItem item;
            string name = "";
            uint handle = ((uint)(ConstantTable.GetInt(79568)));
            uint kind;
            int index = ConstantTable.GetInt(79572);
            // The loop stops at the first match, so afterwards name and handle belong to that
            // item.
            while (index < itemList.SelectedItems.Count) {
                item = itemList.SelectedItems[index];
                name = item.Text;
                handle = Native.NativeMethods.FindByName(item.Text);
                kind = Native.NativeMethods.GetKind(handle);
                if (((int)(kind)) == ConstantTable.GetInt(79576) || ((int)(kind)) == ConstantTable.GetInt(79580)) {
                    break;
                }
                index = index + ConstantTable.GetInt(79584);
            }
            // An index that reached Count means no selected item matched, and the export is
            // refused.
            if (index >= itemList.SelectedItems.Count) {
                MessageBox.Show(StringTable.GetText(109563), Caption, ((System.Windows.Forms.MessageBoxButtons)(ConstantTable.GetInt(79588))), ((System.Windows.Forms.MessageBoxIcon)(ConstantTable.GetInt(79592))));
                return;
            }
            float level;
            string rateText;
            bool cancelled;
            cancelled = ConstantTable.GetInt(79596) != 0;
            // cancelled is passed by ref, so the dialog reports whether the user backed out.
            rateText = ShowLoginDialog(StringTable.GetText(109690), string.Concat(StringTable.GetText(110022), name), StringTable.GetText(110061), "", ((InputKind.Style)(ConstantTable.GetInt(79600))), ref cancelled);
            if (cancelled) {
                return;
            }
            // Blank or whitespace-only input uses a table default instead of being parsed.
            if (rateText.Trim().Length == 0) {
                level = ConstantTable.GetFloat(79604);
            }
            else {
                level = Native.FloatText.Parse(rateText);
                // A parsed level at or below the table threshold stops the export after the
                // message.
                if (level <= ConstantTable.GetFloat(79608)) {
                    DialogResult result = MessageBox.Show(StringTable.GetText(110076), Caption, ((System.Windows.Forms.MessageBoxButtons)(ConstantTable.GetInt(79612))), ((System.Windows.Forms.MessageBoxIcon)(ConstantTable.GetInt(79616))));
                    return;
                }
            }
            SaveDialog.Title = StringTable.GetText(110171);
            SaveDialog.Filter = StringTable.GetText(110212);
            SaveDialog.FilterIndex = ConstantTable.GetInt(79620);
            SaveDialog.DefaultExt = StringTable.GetText(110285);
            // The starting folder is read under the same key that the chosen folder is saved under
            // below.
            SaveDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(23147));
            SaveDialog.FileName = string.Concat(name, StringTable.GetText(110285));
            // The export is skipped if the dialog returns the table result or the file name comes
            // back empty.
            if (((int)(SaveDialog.ShowDialog())) == ConstantTable.GetInt(79624) || SaveDialog.FileName.Length == 0) {
                return;
            }
            // The folder is remembered before the export runs, so it is kept even when the export
            // reports an error.
            Program.SetUserString(StringTable.GetText(23147), Path.GetDirectoryName(SaveDialog.FileName));
            Cursor.Current = Cursors.WaitCursor;
            int exportResult;
            exportResult = Native.NativeMethods.ExportToFile(handle, CurrentLevel, level, SaveDialog.FileName);
            Cursor.Current = Cursors.Default;
            // A nonzero return from the native export is treated as failure and shown through the
            // last-error helper.
            if (exportResult != 0) {
                Native.ErrorHandling.ShowLastError();
            }
        }
        /// <summary>
        /// While editLockCount is above the table threshold, track changes are ignored.
        /// </summary>
        private void TrackValueChanged(object sender, EventArgs e) {
            if (editLockCount > ConstantTable.GetInt(79628)) {
                return;
            }
            // isDragging is set from one table value for the duration of the update and from
            // another afterwards.
            isDragging = ConstantTable.GetInt(79632) != 0;
            // Maps the track position proportionally onto 0..MaxLevel in float arithmetic. For
            // example, Value 50, Maximum 200 and MaxLevel 8 give 50/200*8 = 2.
            CurrentLevel = ((float)(levelTrack.Value)) / ((float)(levelTrack.Maximum)) * MaxLevel;
            if (CurrentLevel < ConstantTable.GetFloat(79636)) {
                CurrentLevel = ConstantTable.GetFloat(79640);
            }
            else if (CurrentLevel > MaxLevel) {
                CurrentLevel = MaxLevel;
            }
            // InvertMode only chooses which table flag is passed to UpdateDisplay as forceMode.
            if (InvertMode) {
                UpdateDisplay(ConstantTable.GetInt(79644) != 0);
            }
            else {
                UpdateDisplay(ConstantTable.GetInt(79648) != 0);
            }
            isDragging = ConstantTable.GetInt(79652) != 0;
        }
        /// <summary>
        /// Mouse and key releases redraw with the default mode and scale choice.
        /// </summary>
        private void HandleMouseUp(object sender, MouseEventArgs e) {
            UpdateDisplay();
        }
        private void HandleKeyUp(object sender, KeyEventArgs e) {
            UpdateDisplay();
        }
        /// <summary>
        /// If the modifier keys masked by a table value equal the table pattern, useDefault is
        /// changed. The device value is then set either to a fixed table value or to CurrentLevel,
        /// and the markers selected by the table mask are repositioned.
        /// </summary>
        private void StepUp(object sender, EventArgs e) {
            bool useDefault;
            useDefault = ConstantTable.GetInt(79656) != 0;
            if ((((int)(Control.ModifierKeys)) & ConstantTable.GetInt(79660)) == ConstantTable.GetInt(79664)) {
                useDefault = ConstantTable.GetInt(79668) != 0;
            }
            if (useDefault) {
                Native.DeviceSession.SetValue(ConstantTable.GetFloat(79672), ((uint)(ConstantTable.GetInt(79676))));
            }
            else {
                Native.DeviceSession.SetValue(CurrentLevel, ((uint)(ConstantTable.GetInt(79680))));
            }
            PlaceMarkers(ConstantTable.GetInt(79684));
        }
        /// <summary>
        /// Mirrors StepUp with its own table values for the mask, default value, slot and marker
        /// selection.
        /// </summary>
        private void StepDown(object sender, EventArgs e) {
            bool useDefault;
            useDefault = ConstantTable.GetInt(79688) != 0;
            if ((((int)(Control.ModifierKeys)) & ConstantTable.GetInt(79692)) == ConstantTable.GetInt(79696)) {
                useDefault = ConstantTable.GetInt(79700) != 0;
            }
            if (useDefault) {
                Native.DeviceSession.SetValue(ConstantTable.GetFloat(79704), ((uint)(ConstantTable.GetInt(79708))));
            }
            else {
                Native.DeviceSession.SetValue(CurrentLevel, ((uint)(ConstantTable.GetInt(79712))));
            }
            PlaceMarkers(ConstantTable.GetInt(79716));
        }
        /// <summary>
        /// markers is a bit mask: one table bit moves the left image and another moves the right.
        /// Nothing happens below the table Native.Level threshold.
        /// </summary>
        private void PlaceMarkers(int markers) {
            if (Native.Level >= ((uint)(ConstantTable.GetInt(79720)))) {
                int leftMargin = ConstantTable.GetInt(79724);
                int rightMargin = ConstantTable.GetInt(79728);
                // Usable track pixels are the width minus both margins. The device limit divided
                // by them gives units per pixel. For example, limit 10 over 200 px gives 0.05, so
                // a position of 2.5 lands 50 px in.
                int trackWidth = levelTrack.Width - (leftMargin + rightMargin);
                double limit = Native.DeviceSession.GetLimit(((uint)(ConstantTable.GetInt(79732))));
                double unitsPerPixel = limit / trackWidth;
                double leftPosition;
                Point leftLocation;
                double rightPosition;
                Point rightLocation;
                if ((markers & ConstantTable.GetInt(79736)) > ConstantTable.GetInt(79740)) {
                    leftPosition = Native.DeviceSession.GetMarkerPosition(((uint)(ConstantTable.GetInt(79744))));
                    // A position below the table threshold is replaced by a table value, and the
                    // image visibility is set from a table value without moving the image.
                    if (leftPosition < ConstantTable.GetDouble(79748)) {
                        leftPosition = ConstantTable.GetDouble(79756);
                        LogoImageLeft.Visible = ConstantTable.GetInt(79764) != 0;
                    }
                    else {
                        // Positions past the limit are clamped to it, so the image never goes
                        // beyond the track's far end.
                        if (leftPosition > limit) {
                            leftPosition = limit;
                        }
                        leftLocation = LogoImageLeft.Location;
                        leftLocation.Y = levelTrack.Location.Y;
                        // X is the track's left edge plus the scaled margin, plus the rounded
                        // pixel offset, plus the image width divided by a table value. Y is
                        // aligned with the track top.
                        leftLocation.X = levelTrack.Location.X + ScaleToWidth(leftMargin) + ((int)(System.Math.Round(leftPosition / unitsPerPixel))) + LogoImageLeft.Width / ConstantTable.GetInt(79768);
                        LogoImageLeft.Location = leftLocation;
                        LogoImageLeft.Visible = ConstantTable.GetInt(79772) != 0;
                    }
                }
                if ((markers & ConstantTable.GetInt(79776)) > ConstantTable.GetInt(79780)) {
                    rightPosition = Native.DeviceSession.GetMarkerPosition(((uint)(ConstantTable.GetInt(79784))));
                    if (rightPosition < ConstantTable.GetDouble(79788)) {
                        rightPosition = ConstantTable.GetDouble(79796);
                        LogoImageRight.Visible = ConstantTable.GetInt(79804) != 0;
                    }
                    else {
                        if (rightPosition > limit) {
                            rightPosition = limit;
                        }
                        rightLocation = LogoImageRight.Location;
                        rightLocation.Y = levelTrack.Location.Y;
                        // The right marker also adds the left margin, because both offsets are
                        // measured from the track's left edge.
                        rightLocation.X = levelTrack.Location.X + ScaleToWidth(leftMargin) + ((int)(System.Math.Round(rightPosition / unitsPerPixel))) + LogoImageRight.Width / ConstantTable.GetInt(79808);
                        LogoImageRight.Location = rightLocation;
                        LogoImageRight.Visible = ConstantTable.GetInt(79812) != 0;
                    }
                }
            }
        }
        /// <summary>
        /// Prompts with valueLabel's current text prefilled, then parses the reply, clamps it into
        /// range and redraws.
        /// </summary>
        private void ApplyLevelText(object sender, EventArgs e) {
            bool cancelled;
            cancelled = ConstantTable.GetInt(79816) != 0;
            string levelText;
            levelText = ShowLoginDialog(StringTable.GetText(110294), StringTable.GetText(110371), "", valueLabel.Text, ((InputKind.Style)(ConstantTable.GetInt(79820))), ref cancelled);
            if (cancelled) {
                return;
            }
            RefreshTimer.Enabled = ConstantTable.GetInt(79824) != 0;
            CurrentLevel = Native.FloatText.Parse(levelText);
            if (CurrentLevel < ConstantTable.GetFloat(79828)) {
                CurrentLevel = ConstantTable.GetFloat(79832);
            }
            else if (CurrentLevel > MaxLevel) {
                CurrentLevel = MaxLevel;
            }
            UpdateDisplay();
            RefreshTimer.Enabled = ConstantTable.GetInt(79836) != 0;
        }
        /// <summary>
        /// Prompts with targetLabel's text prefilled and pushes the parsed value to the device as
        /// its limit. It marks the form modified and re-clamps CurrentLevel against the new
        /// MaxLevel before redrawing.
        /// </summary>
        public void ApplyTargetText(object sender, EventArgs e) {
            bool cancelled;
            cancelled = ConstantTable.GetInt(79840) != 0;
            string maxLevelText;
            maxLevelText = ShowLoginDialog(StringTable.GetText(110380), StringTable.GetText(34478), "", targetLabel.Text, ((InputKind.Style)(ConstantTable.GetInt(79844))), ref cancelled);
            if (cancelled) {
                return;
            }
            RefreshTimer.Enabled = ConstantTable.GetInt(79848) != 0;
            // BeginUpdate is called on the device session before the new limit is set.
            Native.DeviceSession.BeginUpdate();
            MaxLevel = Native.FloatText.Parse(maxLevelText);
            Native.DeviceSession.SetLimit(MaxLevel);
            IsModified = ConstantTable.GetInt(79852) != 0;
            if (CurrentLevel < ConstantTable.GetFloat(79856)) {
                CurrentLevel = ConstantTable.GetFloat(79860);
            }
            else if (CurrentLevel > MaxLevel) {
                CurrentLevel = MaxLevel;
            }
            // UpdateDisplay reloads MaxLevel from GetLimit, so the label shows the limit the
            // device reports rather than the text typed.
            UpdateDisplay();
            RefreshTimer.Enabled = ConstantTable.GetInt(79864) != 0;
        }
        /// <summary>
        /// Adds delta and clamps. For example, CurrentLevel 3.5, delta 1 and MaxLevel 4 give 4.5,
        /// which is clamped to 4.
        /// </summary>
        public void Nudge(float delta) {
            RefreshTimer.Enabled = ConstantTable.GetInt(79868) != 0;
            CurrentLevel = CurrentLevel + delta;
            if (CurrentLevel < ConstantTable.GetFloat(79872)) {
                CurrentLevel = ConstantTable.GetFloat(79876);
            }
            else if (CurrentLevel > MaxLevel) {
                CurrentLevel = MaxLevel;
            }
            UpdateDisplay();
            RefreshTimer.Enabled = ConstantTable.GetInt(79880) != 0;
        }
        /// <summary>
        /// This overload passes a table flag as forceMode. The next overload decides applyScale and
        /// forwards both to the full version.
        /// </summary>
        public void UpdateDisplay() {
            UpdateDisplay(ConstantTable.GetInt(79884) != 0);
        }
        public void UpdateDisplay(bool forceMode) {
            bool applyScale;
            applyScale = ConstantTable.GetInt(79888) != 0;
            // applyScale takes its second table value only when the active session count exceeds
            // the table count.
            if (Native.Session.GetActiveCount() > ((uint)(ConstantTable.GetInt(79892)))) {
                applyScale = ConstantTable.GetInt(79896) != 0;
            }
            UpdateDisplay(forceMode, applyScale);
        }
        public void UpdateDisplay(bool forceMode, bool applyScale) {
            uint mode = DefaultMode;
            // forceMode replaces DefaultMode with a table mode.
            if (forceMode) {
                mode = ((uint)(ConstantTable.GetInt(79900)));
            }
            // MaxLevel is overwritten from the device on every redraw, before the labels and
            // markers use it.
            MaxLevel = Native.DeviceSession.GetLimit(((uint)(ConstantTable.GetInt(79904))));
            targetLabel.Text = Native.FloatText.Format(MaxLevel);
            PlaceMarkers(ConstantTable.GetInt(79908));
            // In any edition other than the full one, CurrentLevel is capped at a table value.
            // This runs after the callers' clamps, so it can lower a value they accepted.
            if (Native.ActiveEdition != Native.FullEdition && CurrentLevel > ConstantTable.GetFloat(79912)) {
                CurrentLevel = ConstantTable.GetFloat(79916);
            }
            // Green shows when the level threshold is met and the device state differs from the
            // table value. Otherwise blue shows when the limit in another slot exceeds a table
            // value. Otherwise the default control color is used.
            if (Native.Level >= ((uint)(ConstantTable.GetInt(79920))) && ((int)(Native.DeviceSession.GetState())) != ConstantTable.GetInt(79924)) {
                targetLabel.ForeColor = Color.Green;
            }
            else {
                if (Native.DeviceSession.GetLimit(((uint)(ConstantTable.GetInt(79928)))) > ConstantTable.GetFloat(79932)) {
                    targetLabel.ForeColor = Color.Blue;
                }
                else {
                    targetLabel.ForeColor = SystemColors.ControlText;
                }
            }
            valueLabel.Text = Native.FloatText.Format(CurrentLevel);
            UpdateProgress();
            // The session is refreshed before rendering, and the render then uses either Scale or
            // a table scale depending on applyScale.
            Native.Session.Refresh();
            if (applyScale) {
                Native.Session.Render(CurrentLevel, Scale, mode);
            }
            else {
                Native.Session.Render(CurrentLevel, ConstantTable.GetFloat(79936), mode);
            }
            // Preview settings are applied last, after the render.
            ApplyPreviewSettings();
        }
        private void ResetSession() {
            Native.Session.Reset();
        }
    }
}

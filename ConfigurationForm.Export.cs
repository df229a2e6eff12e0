using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// 渲染窗体。
    /// </summary>
    public partial class ConfigurationForm : Form
    {
        private void PageSizeChanged(object sender, EventArgs e) {
            // 忙标志为true时返回。
            if (this.suppressEvents) {
                return;
            }
            // 获得当前选中项对象。
            object selected = this.comboBoxMode.SelectedItem;
            // 如果选中项为 null 则返回。
            if (selected == null) {
                return;
            }
            // 获得当前选中项字符串。
            string selectedMode = selected.ToString();
            // Text that matches none of the three entries gives paper size 0.
            if (selectedMode == StringTable.GetText(46021)) {
                this.activeTheme = (Native.PaperSize)2000;
            } else if (selectedMode == StringTable.GetText(46042)) {
                this.activeTheme = (Native.PaperSize)5000;
            } else if (selectedMode == StringTable.GetText(46067)) {
                this.activeTheme = (Native.PaperSize)10000;
            } else {
                this.activeTheme = (Native.PaperSize)0;
            }
            // Any manual change moves the preset selection to entry 44585.
            this.comboBoxFrom.SelectedItem = StringTable.GetText(44585);
            // 更新显示信息。
            this.UpdateDisplay();
        }

        private void ScaleTextChanged(object sender, EventArgs e) {
            // 忙标志为true时返回。
            if (this.suppressEvents) {
                return;
            }
            // 获得当前选中项对象。
            object selected = this.comboBoxScale.SelectedItem;
            // 如果选中项为 null 则返回。
            if (selected == null) {
                return;
            }
            // 获得当前选中项字符串。
            string selectedScale = selected.ToString();
            // 去掉后缀。
            selectedScale = selectedScale.Replace(StringTable.GetText(46633), string.Empty);
            // 转换为无符号整数。
            try {
                // If parsing fails (empty, non-numeric, negative or above UInt32.MaxValue), the
                // previous columnGap is kept and the display still refreshes.
                this.columnGap = Convert.ToUInt32(selectedScale);
            } catch (Exception) {
            }
            this.comboBoxFrom.SelectedItem = StringTable.GetText(44585);
            // 更新显示信息。
            this.UpdateDisplay();
        }

        private void MarginTopChanged(object sender, EventArgs e) {
            // 忙标志为true时返回。
            if (this.suppressEvents) {
                return;
            }
            this.footerHeight = (uint)this.bottomMarginUpDown.Value;
            this.comboBoxFrom.SelectedItem = StringTable.GetText(44585);
            // 更新显示信息。
            this.UpdateDisplay();
        }

        private void MarginLeftChanged(object sender, EventArgs e) {
            // 忙标志为true时返回。
            if (this.suppressEvents) {
                return;
            }
            this.lineSpacing = (uint)this.marginLeftInput.Value;
            this.comboBoxFrom.SelectedItem = StringTable.GetText(44585);
            // 更新显示信息。
            this.UpdateDisplay();
        }

        private void BordersChanged(object sender, EventArgs e) {
            // 忙标志为true时返回。
            if (this.suppressEvents) {
                return;
            }
            // Checked gives mode 2, which enables the detail dialogs around the export. This
            // handler neither refreshes the display nor changes the preset.
            if (this.checkBoxHardware.Checked) {
                this.previewMode = 2;
            } else {
                this.previewMode = 0;
            }
        }

        /// <summary>
        /// 取消按钮。
        /// </summary>
        private void Accept(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Export(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            this.UpdateDisplay();
            // 保存配置。
            Program.SetUserInt(StringTable.GetText(43566), (int)this.fileFormat);
            Program.SetUserInt(StringTable.GetText(43589), (int)this.currentProfile);
            Program.SetUserInt(StringTable.GetText(43614), (int)this.colorDepth);
            Program.SetUserInt(StringTable.GetText(43637), (int)this.compressionLevel);
            Program.SetUserInt(StringTable.GetText(43656), (int)this.depthValue);
            // The ratio is stored in thousandths and rounded, so 1.25 is saved as 1250.
            Program.SetUserInt(StringTable.GetText(43685), Convert.ToInt32(this.ratio * 1000f));
            Program.SetUserInt(StringTable.GetText(43712), (int)this.columnGap);
            Program.SetUserInt(StringTable.GetText(43741), (int)this.activeTheme);
            Program.SetUserInt(StringTable.GetText(43770), (int)this.footerHeight);
            Program.SetUserInt(StringTable.GetText(43789), (int)this.lineSpacing);
            Program.SetUserInt(StringTable.GetText(43808), (int)this.previewMode);
            // 缩放渲染尺寸设置。
            float zoomWidth = 1f;
            float zoomHeight = 1f;
            // Zoom values are read only for these two radio choices and otherwise stay at 1.
            // Values under 1 are raised to 1, so 0.5 becomes 1.
            if (this.allPagesRadio.Checked || this.grayscaleRadio.Checked) {
                if (this.checkBoxAverage.Checked) {
                    zoomWidth = Native.FloatText.Parse(this.textBoxFrom.Text);
                }
                if (this.checkBoxLive.Checked) {
                    zoomHeight = Native.FloatText.Parse(this.textBoxFiltered.Text);
                }
                if (zoomWidth < 1f) {
                    zoomWidth = 1f;
                }
                if (zoomHeight < 1f) {
                    zoomHeight = 1f;
                }
                if (zoomWidth >= Native.DeviceSession.GetMaxSize((uint)2160)) {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(StringTable.GetText(46683), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The width must be strictly less than the height. Either button on this message
                // returns without exporting.
                if (zoomWidth >= zoomHeight) {
                    Cursor.Current = Cursors.Default;
                    DialogResult realDialogResult = MessageBox.Show(StringTable.GetText(46955), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                    return;
                }
            }
            // When feature bit 0 differs from RequiredFeature, the height is forced back to 1.
            // This runs after the width-below-height check.
            if (Native.RequiredFeature != (Native.FeatureFlags & 1U) && zoomHeight > 1f) {
                zoomHeight = 1f;
            }
            // 设置文件保存框。
            this.saveDialog.Title = StringTable.GetText(47225);
            this.saveDialog.FilterIndex = 1;
            string extension;
            if (this.fileFormat == 2) {
                this.saveDialog.Filter = StringTable.GetText(47258);
                extension = StringTable.GetText(47343);
            } else if (this.fileFormat == 3) {
                this.saveDialog.Filter = StringTable.GetText(47352);
                extension = StringTable.GetText(47429);
            } else {
                this.saveDialog.Filter = StringTable.GetText(47438);
                extension = StringTable.GetText(47517);
            }
            this.saveDialog.DefaultExt = extension;
            this.saveDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(23147));
            // The default name is the current file path with the chosen extension appended.
            this.saveDialog.FileName = string.Concat(this.context.CurrentFilePath, extension);
            Cursor.Current = Cursors.Default;
            // A cancel or an empty name aborts before anything is written.
            if (this.saveDialog.ShowDialog() == DialogResult.Cancel || this.saveDialog.FileName.Length == 0) {
                return;
            }
            // 保存输出文件路径。
            Program.SetUserString(StringTable.GetText(23147), Path.GetDirectoryName(this.saveDialog.FileName));
            // 渲染操作。
            Cursor.Current = Cursors.WaitCursor;
            // The form stays disabled while the native export runs, so settings cannot change
            // mid-call.
            base.Enabled = false;
            // The rate is depthValue in thousandths, except for three fixed steps: 500 gives 0.5,
            // but 1000 gives 0.95 rather than 1.0, 2000 gives 0.9 and 3000 gives 0.8.
            float rate = (float)this.depthValue / 1000f;
            if (this.depthValue == 1000) {
                rate = 0.95f;
            } else if (this.depthValue == 2000) {
                rate = 0.9f;
            } else if (this.depthValue == 3000) {
                rate = 0.8f;
            }
            int result = Native.Exporter.Export(
                this.saveDialog.FileName,
                this.fileFormat,
                this.colorDepth,
                this.compressionLevel,
                rate,
                this.ratio,
                (uint)this.activeTheme,
                this.columnGap,
                this.footerHeight * this.defaultWidth,
                this.lineSpacing,
                (uint)this.currentProfile,
                zoomWidth,
                zoomHeight
            );
            base.Enabled = true;
            // A nonzero result shows the last native error, but only a negative result stops here;
            // a positive result still goes on to the detail and progress windows.
            if (result != 0) {
                Native.ErrorHandling.ShowLastError();
            }
            if (result >= 0) {
                string field1 = "";
                string field2 = "";
                string field3 = "";
                string field4 = "";
                bool fieldFlag = false;
                if (this.previewMode > 0) {
                    var dialog = new AboutForm(this.saveDialog.FileName, ConstantTable.GetInt(26888) != 0);
                    this.AddOwnedForm(dialog);
                    if (dialog.ShowDialog() == DialogResult.OK) {
                        field1 = dialog.Field1;
                        field2 = dialog.Field2;
                        field3 = dialog.Field3;
                        field4 = dialog.Field4;
                        fieldFlag = dialog.FieldFlag;
                    } else {
                        // Dismissing the first detail dialog clears previewMode, so no
                        // confirm-on-cancel is set and no detail dialog follows the export.
                        this.previewMode = 0;
                    }
                    this.RemoveOwnedForm(dialog);
                    dialog.Dispose();
                }
                var progress = new ProgressForm(this.context);
                this.AddOwnedForm(progress);
                progress.SetProgress(zoomWidth, zoomHeight);
                if (this.previewMode > 0) {
                    progress.SetConfirmOnCancel(true);
                } else {
                    progress.SetConfirmOnCancel(false);
                }
                DialogResult realDialogResult = progress.ShowDialog();
                this.RemoveOwnedForm(progress);
                progress.Dispose();
                Native.ResetState();
                Cursor.Current = Cursors.Default;
                // Any result other than OK from the progress window leaves this form open.
                // ResetState has already run either way.
                if (realDialogResult != DialogResult.OK) {
                    return;
                }
                if (this.previewMode > 0) {
                    var dialog = new AboutForm(this.saveDialog.FileName, ConstantTable.GetInt(26920) != 0);
                    this.AddOwnedForm(dialog);
                    // The details entered before the export are carried into the second dialog.
                    dialog.Field1 = field1;
                    dialog.Field2 = field2;
                    dialog.Field3 = field3;
                    dialog.Field4 = field4;
                    dialog.FieldFlag = fieldFlag;
                    dialog.ApplyFields();
                    dialog.ShowDialog();
                    this.RemoveOwnedForm(dialog);
                    dialog.Dispose();
                }
                // The form closes with OK only after the whole export path succeeds.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            Cursor.Current = Cursors.Default;
        }

        private void OnUnitChanged(object sender, EventArgs e) {
            this.UpdateDisplay();
        }

        private void OnScaleChanged(object sender, EventArgs e) {
            this.UpdateDisplay();
        }

        private void OnLayoutChanged(object sender, EventArgs e) {
            this.UpdateDisplay();
        }

        private void PortraitChecked(object sender, EventArgs e) {
            // 忙标志为true时返回。
            if (this.suppressEvents) {
                return;
            }
            // The all-pages radio always follows the inverse of the custom-width check, in both
            // orientation handlers.
            this.allPagesRadio.Checked = (this.checkBoxAverage.Checked == false);
            this.UpdateDisplay();
        }

        private void OnPreviewShown(object sender, EventArgs e) {
        }

        private void LandscapeChecked(object sender, EventArgs e) {
            // 忙标志为true时返回。
            if (this.suppressEvents) {
                return;
            }
            this.allPagesRadio.Checked = (this.checkBoxAverage.Checked == false);
            this.UpdateDisplay();
        }

        private void OnLandscapeShown(object sender, EventArgs e) {
        }

        private void OnMarginRightChanged(object sender, EventArgs e) {
            this.UpdateDisplay();
        }

        private void OnZoomChanged(object sender, EventArgs e) {
            this.UpdateDisplay();
        }

        private void ZoomChanged(object sender, EventArgs e) {
            if (this.zoomTrackBar.Value == 0) {
                // Trackbar position 0 gives layout 1, the same as position 2. Other positions map
                // to value minus one, so 3 gives 2.
                this.currentProfile = (Native.PageLayout)1;
            } else {
                this.currentProfile = (Native.PageLayout)(this.zoomTrackBar.Value - 1);
            }
            this.UpdateDisplay();
        }

        private void OnPageCountChanged(object sender, EventArgs e) {
            this.UpdateDisplay();
        }

        private void OnSettingChanged(object sender, EventArgs e) {
            this.UpdateDisplay();
        }

        /// <summary>
        /// 释放自定义资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

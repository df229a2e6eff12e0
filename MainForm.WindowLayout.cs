/*
 * Keeps the main window's title, menu visibility, control layout and file name in step with the
 * product state and the displayed image. UpdateTitle builds the caption from product, version and
 * edition data, then prefixes the current file name with a modified-state marker. ApplyImageSize
 * and resize events feed LayoutControls, which positions controls around the image size stored in
 * imageWidth and imageHeight and can grow the form when space runs short. SetFileName derives the
 * displayed name that UpdateTitle reads. Closing, exit and drag-and-drop handlers sit alongside
 * these.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace App
{
	public partial class MainForm : Form
	{
		public void UpdateTitle()
		{
			// Caption is rebuilt from scratch on every call, so repeated calls do not keep
			// appending version or edition text.
			this.Caption = NativeMethods.Counter.GetProductName();
			this.Caption = string.Concat(this.Caption, StringTable.GetText(24487), NativeMethods.Counter.GetVersion());
			NativeMethods.Counter.Edition edition = NativeMethods.Counter.GetEdition();
			string editionName = NativeMethods.Counter.EditionNames[(int)edition];
			// Restricted mode takes a separate branch that never appends the edition name to the
			// caption.
			if (NativeMethods.RestrictedMode != 0)
			{
				this.optionsMenu.Visible = (ConstantTable.GetInt(77888) != 0);
			}
			else
			{
				if (editionName.Length > ConstantTable.GetInt(77892))
				{
					this.Caption = string.Concat(this.Caption, StringTable.GetText(24487), editionName);
				}
				// Only the last assignment to optionsMenu.Visible counts, so when AllowMenuToggle
				// is set it overrides the edition-based choice above.
				if ((uint)edition >= (uint)ConstantTable.GetInt(77896))
				{
					this.optionsMenu.Visible = (ConstantTable.GetInt(77900) != 0);
				}
				else
				{
					this.optionsMenu.Visible = (ConstantTable.GetInt(77904) != 0);
				}
				if (this.AllowMenuToggle)
				{
					this.optionsMenu.Visible = (ConstantTable.GetInt(77908) != 0);
				}
			}
			string title = "";
			// The file part and its modified or unmodified marker are added only when
			// CurrentFilePath is longer than the table threshold; otherwise the title is the
			// caption alone.
			if (this.CurrentFilePath.Length > ConstantTable.GetInt(77912))
			{
				if (this.IsModified)
				{
					title = string.Concat(this.CurrentFilePath, StringTable.GetText(104954));
				}
				else
				{
					title = string.Concat(this.CurrentFilePath, StringTable.GetText(31865));
				}
			}
			title = string.Concat(title, this.Caption);
			this.Text = title;
		}

		public void ApplyImageSize(bool force, uint width, uint height)
		{
			bool fullRefresh = ConstantTable.GetInt(77916) != 0;
			// A session state above the table threshold replaces the default refresh mode passed
			// to UpdateDisplay at the end.
			if (NativeMethods.Session.GetState() > (uint)ConstantTable.GetInt(77920))
			{
				fullRefresh = (ConstantTable.GetInt(77924) != 0);
			}
			// The stored size changes only when it differs from the new one or force is set, and
			// both dimensions must clear their thresholds; otherwise the old size is kept.
			if (this.imageWidth != width || this.imageHeight != height || force)
			{
				if (width > (uint)ConstantTable.GetInt(77928) && height > (uint)ConstantTable.GetInt(77932))
				{
					this.imageWidth = width;
					this.imageHeight = height;
					this.imageBox.Width = (int)this.imageWidth;
					this.imageBox.Height = (int)this.imageHeight;
					if (this.imageWidth >= (uint)ConstantTable.GetInt(77936))
					{
						this.imageBox.Left = ConstantTable.GetInt(77940);
					}
					else
					{
						// A narrow image is centred by offsetting half the leftover width, taken
						// as base plus (area width minus image width) divided by the table
						// divisor; wide images snap to a fixed left edge instead.
						this.imageBox.Left = ConstantTable.GetInt(77944) + (ConstantTable.GetInt(77948) - (int)this.imageWidth) / ConstantTable.GetInt(77952);
					}
					if (this.imageHeight >= (uint)ConstantTable.GetInt(77956))
					{
						this.imageBox.Top = ConstantTable.GetInt(77960);
					}
					else
					{
						this.imageBox.Top = ConstantTable.GetInt(77964) + (ConstantTable.GetInt(77968) - (int)this.imageHeight) / ConstantTable.GetInt(77972);
					}
					this.LayoutControls();
				}
			}
			// The native output window is re-pointed on every call, even when the size was
			// unchanged or rejected, using whatever size is stored at this point.
			int result = NativeMethods.Session.SetOutputWindow(this.imageBox.Handle, this.imageWidth, this.imageHeight, (uint)ConstantTable.GetInt(77976), (uint)ConstantTable.GetInt(77980), this.Scale, this.clipX, this.clipY);
			if (result < ConstantTable.GetInt(77984))
			{
				NativeMethods.BusyIndicator.Show();
			}
			this.UpdateDisplay(ConstantTable.GetInt(77988) != 0, fullRefresh);
		}

		private void OnFormResize(object sender, EventArgs e)
		{
			this.LayoutControls();
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Once closing has started, further closing events return at once, so the save prompt
			// is not shown twice.
			if (this.isClosing)
			{
				return;
			}
			if (this.IsModified)
			{
				DialogResult dialogResult = MessageBox.Show(StringTable.GetText(104963), this.Caption, (MessageBoxButtons)ConstantTable.GetInt(77992), (MessageBoxIcon)ConstantTable.GetInt(77996));
				// One answer saves before closing and another cancels the close and returns; any
				// other answer closes without saving.
				if (dialogResult == (DialogResult)ConstantTable.GetInt(78000))
				{
					this.OnSaveClick(sender, EventArgs.Empty);
				}
				else if (dialogResult == (DialogResult)ConstantTable.GetInt(78004))
				{
					e.Cancel = (ConstantTable.GetInt(78008) != 0);
					return;
				}
			}
			this.isClosing = (ConstantTable.GetInt(78012) != 0);
			this.RefreshTimer.Enabled = (ConstantTable.GetInt(78016) != 0);
			// Pending window messages are processed after the refresh timer is switched off and
			// before native shutdown.
			Application.DoEvents();
			NativeMethods.Shutdown();
		}

		private void OnExitClick(object sender, EventArgs e)
		{
			base.Close();
		}

		private void OnDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = (DragDropEffects)ConstantTable.GetInt(78020);
				return;
			}
			e.Effect = (DragDropEffects)ConstantTable.GetInt(78024);
		}

		private void OnDragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				// The device is stopped before the dropped files are opened, and the modified flag
				// and display are updated afterwards.
				NativeMethods.Device.Stop();
				this.OpenFiles(files);
				this.IsModified = (ConstantTable.GetInt(78028) != 0);
				this.UpdateDisplay();
			}
		}

		public int ScaleToWidth(int value)
		{
			// Converts a design-time size to the current horizontal DPI; for example, 10 with DpiX
			// at twice the reference value gives 20. Convert.ToInt32 rounds to the nearest
			// integer.
			value = Convert.ToInt32((float)value * (this.DpiX / (float)ConstantTable.GetFloat(78032)));
			return value;
		}

		public int ScaleToHeight(int value)
		{
			value = Convert.ToInt32((float)value * (this.DpiY / (float)ConstantTable.GetFloat(78036)));
			return value;
		}

		private void LayoutControls()
		{
			// isLayouting guards against re-entry, since changing the form's size below can lead
			// back into this method.
			if (this.isLayouting)
			{
				return;
			}
			this.isLayouting = (ConstantTable.GetInt(78040) != 0);
			int width = base.Width;
			int clientHeight = base.Height - this.menuStrip.Height;
			int previewWidth = (int)this.imageWidth;
			int previewHeight = (int)this.imageHeight;
			// Tiny or unset image sizes are raised to a minimum, so the surrounding controls keep
			// a usable layout.
			if (previewWidth < ConstantTable.GetInt(78044))
			{
				previewWidth = ConstantTable.GetInt(78048);
			}
			if (previewHeight < ConstantTable.GetInt(78052))
			{
				previewHeight = ConstantTable.GetInt(78056);
			}
			this.imageGroup.Width = previewWidth + this.ScaleToWidth(ConstantTable.GetInt(78060));
			this.imageGroup.Height = previewHeight + this.ScaleToHeight(ConstantTable.GetInt(78064));
			// The image group is widened when needed so that its right edge reaches at least the
			// close button's right edge.
			if (this.imageGroup.Left + this.imageGroup.Width < this.ButtonClose.Left + this.ButtonClose.Width)
			{
				this.imageGroup.Width = this.ButtonClose.Left + this.ButtonClose.Width - this.imageGroup.Left;
			}
			this.levelTrack.Top = previewHeight + this.ScaleToHeight(ConstantTable.GetInt(78068));
			this.prevButton.Top = this.levelTrack.Top + this.ScaleToHeight(ConstantTable.GetInt(78072));
			this.zoomInButton.Top = this.prevButton.Top;
			this.nextButton.Top = this.zoomInButton.Top;
			this.rightPanel.Top = this.levelTrack.Top + this.ScaleToHeight(ConstantTable.GetInt(78076));
			this.leftPanel.Top = this.rightPanel.Top;
			this.footerPanel.Top = this.leftPanel.Top;
			this.footerPanel.Left = this.imageGroup.Width - (this.footerPanel.Width + this.ScaleToWidth(ConstantTable.GetInt(78080)));
			this.levelTrack.Width = previewWidth + this.ScaleToWidth(ConstantTable.GetInt(78084));
			this.PlaceMarkers(ConstantTable.GetInt(78088));
			// When the image group does not fit vertically, the form grows by the missing height
			// and layout stops here; the rest is done by the layout pass that follows the resize.
			if (this.imageGroup.Top + this.imageGroup.Height + this.ScaleToHeight(ConstantTable.GetInt(78092)) > clientHeight)
			{
				int missingHeight = this.imageGroup.Top + this.imageGroup.Height + this.ScaleToHeight(ConstantTable.GetInt(78096)) - clientHeight;
				this.isLayouting = (ConstantTable.GetInt(78100) != 0);
				this.Height = this.Height + missingHeight;
				return;
			}
			this.rightGroup.Left = (this.leftGroup.Left = width - (this.leftGroup.Width + this.ScaleToWidth(ConstantTable.GetInt(78104))));
			// Likewise, if the side groups would overlap the image group, the form widens by the
			// gap and returns before sizing the side groups.
			if (this.leftGroup.Left < this.imageGroup.Left + this.imageGroup.Width + this.ScaleToWidth(ConstantTable.GetInt(78108)))
			{
				int missingWidth = this.imageGroup.Left + this.imageGroup.Width + this.ScaleToWidth(ConstantTable.GetInt(78112)) - this.leftGroup.Left;
				this.isLayouting = (ConstantTable.GetInt(78116) != 0);
				this.Width += missingWidth;
				return;
			}
			// The left group takes a table-defined fraction of the client height, and the right
			// group fills the rest below it; the list heights are derived from the group heights
			// after the buttons beneath them are allowed for.
			this.leftGroup.Height = (clientHeight - ConstantTable.GetInt(78120)) * ConstantTable.GetInt(78124) / ConstantTable.GetInt(78128);
			this.itemList.Height = this.leftGroup.Height - this.itemList.Top - (this.ButtonBrowse.Height + this.ButtonRemove.Height + this.ScaleToHeight(ConstantTable.GetInt(78132)));
			this.ButtonRemove.Top = this.itemList.Top + this.itemList.Height + this.ScaleToHeight(ConstantTable.GetInt(78136));
			this.ButtonReset.Top = (this.ButtonLaunch.Top = this.ButtonRemove.Top);
			this.ButtonBrowse.Top = this.ButtonRemove.Top + this.ButtonRemove.Height + this.ScaleToHeight(ConstantTable.GetInt(78140));
			this.ButtonDetails.Top = this.ButtonBrowse.Top;
			this.rightGroup.Top = this.leftGroup.Top + this.leftGroup.Height + this.ScaleToHeight(ConstantTable.GetInt(78144));
			this.rightGroup.Height = clientHeight - this.rightGroup.Top - this.ScaleToHeight(ConstantTable.GetInt(78148));
			this.fileList.Height = this.rightGroup.Height - this.fileList.Top - this.ButtonAbout.Height - this.ScaleToHeight(ConstantTable.GetInt(78152));
			this.ButtonAbout.Top = this.fileList.Top + this.fileList.Height + this.ScaleToHeight(ConstantTable.GetInt(78156));
			this.ButtonOptions.Top = this.ButtonAbout.Top;
			this.ButtonHelp.Top = this.ButtonOptions.Top;
			this.isLayouting = (ConstantTable.GetInt(78160) != 0);
		}

		public void SetFileName(string path)
		{
			// Uses the table default for appendSuffix.
			this.SetFileName(path, ConstantTable.GetInt(78164) != 0);
		}

		public void SetFileName(string path, bool appendSuffix)
		{
			this.filePath = path;
			// An empty path shows a placeholder name from the string table instead of a derived
			// one.
			if (this.filePath.Length == 0)
			{
				this.CurrentFilePath = StringTable.GetText(105074);
			}
			else
			{
				// The directory of each non-empty path is stored as a user setting.
				Program.SetUserString(StringTable.GetText(36347), global::System.IO.Path.GetDirectoryName(path));
				// The extension is compared in upper case, so case does not matter, and a match
				// overrides the caller's appendSuffix.
				if ((global::System.IO.Path.GetExtension(path).ToUpper()) == StringTable.GetText(105091))
				{
					appendSuffix = (ConstantTable.GetInt(78168) != 0);
				}
				int nameStart = this.filePath.LastIndexOf((char)ConstantTable.GetInt(78172));
				int nameEnd = this.filePath.LastIndexOf((char)ConstantTable.GetInt(78176));
				// nameStart is the position just after the last separator character, or the table
				// fallback when none is found.
				if (nameStart < ConstantTable.GetInt(78180) || nameStart >= this.filePath.Length)
				{
					nameStart = ConstantTable.GetInt(78184);
				}
				else
				{
					nameStart += ConstantTable.GetInt(78188);
				}
				// A missing end character, or one before nameStart, makes the name run to the end
				// of the path; for example, with nameStart 3 and the end character at index 10,
				// the shown name is Substring(3, 7).
				if (nameEnd < ConstantTable.GetInt(78192) || nameEnd >= this.filePath.Length || nameEnd < nameStart)
				{
					nameEnd = this.filePath.Length;
				}
				// nameEnd becomes a length from here on, so nameStart + nameEnd is again the end index
				// used by Insert.
				nameEnd -= nameStart;
				this.CurrentFilePath = this.filePath.Substring(nameStart, nameEnd);
				if (appendSuffix)
				{
					this.CurrentFilePath = string.Concat(this.CurrentFilePath, StringTable.GetText(105109));
					// The suffix is inserted into filePath at the end of the name part, ahead of
					// anything after it, and also appended to the displayed name.
					this.filePath = this.filePath.Insert(nameStart + nameEnd, StringTable.GetText(105109));
				}
			}
			this.UpdateTitle();
		}
	}
}

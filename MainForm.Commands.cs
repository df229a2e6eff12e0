using System;
using System.IO;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The MainForm members its own pieces and the other forms call that were lost with the
	/// designer part: opening and saving documents, adding media, the tool windows of FlagStore,
	/// playback, the preview's drag start and the option menu.
	/// </summary>
	public partial class MainForm : Form
	{
		// ---- documents ----

		/// <summary>
		/// Shows a document the device session has just opened (HandleLoad; FileBrowserForm does
		/// the same steps itself): name in the title, both lists, position 0, not modified.
		/// </summary>
		public void OpenFile(string path)
		{
			this.OpenFile(path, false);
		}

		public void OpenFile(string path, bool appendSuffix)
		{
			this.SetFileName(path, appendSuffix);
			this.ReloadItems(0xFFFFFFFF);
			this.LoadEntries(0);
			this.IsModified = false;
			this.CurrentLevel = 0F;
			this.UpdateDisplay();
		}

		/// <summary>
		/// Adds a media file as a new input and selects it. A file the engine can open two ways
		/// asks first (the same question MainForm2 asks when it adds a file).
		/// </summary>
		public void AddFile(string path)
		{
			int openMode = NativeMethods.Codec.ProbeFile(path);
			if (openMode == 0)
			{
				if (MessageBox.Show(Strings.GetString(38308), this.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					openMode = 1;
				}
			}
			Cursor.Current = Cursors.WaitCursor;
			uint input;
			if (openMode == 1)
			{
				input = NativeMethods.Codec.OpenFileAlternate(path);
			}
			else
			{
				input = NativeMethods.Codec.OpenFile(path);
			}
			Cursor.Current = Cursors.Default;
			if (input == 0xFFFFFFFF)
			{
				Native.ErrorHandling.ShowLastError();
				return;
			}
			this.IsModified = true;
			this.ReloadItems(input);
		}

		public void OpenFiles(string[] files)
		{
			foreach (string file in files)
			{
				this.AddFile(file);
			}
		}

		/// <summary>
		/// Loads a template or style document through the file loader: its inputs are assigned in
		/// the template window (FlagStore slot 13), then the lists are read again. The loader's
		/// result is returned (negative = failed, reported here).
		/// </summary>
		public int LoadDocument(string path, uint limit)
		{
			Cursor.Current = Cursors.WaitCursor;
			int result = Native.FileLoader.Load(path, limit, 0u);
			Cursor.Current = Cursors.Default;
			if (result < 0)
			{
				Native.ErrorHandling.Report();
				return result;
			}
			// The template's inputs are assigned first (when it has any); only OK applies it.
			DialogResult answer = DialogResult.OK;
			uint inputs = Native.NativeMethods.GetCount();
			if (NativeMethods.SlotStore.GetCount() > 0)
			{
				answer = this.ShowTemplateInputs();
			}
			if (answer == DialogResult.OK)
			{
				result = Native.FileLoader.Apply();
			}
			Native.FileLoader.Finish();
			if (answer != DialogResult.OK)
			{
				// An input a slot's browse added stays, and changes the document.
				this.IsModified |= Native.NativeMethods.GetCount() != inputs;
				this.ReloadItems(0xFFFFFFFF);
				return -1;
			}
			if (result < 0)
			{
				Native.ErrorHandling.Report();
				return result;
			}
			this.IsModified = true;
			this.ReloadItems(0xFFFFFFFF);
			this.LoadEntries(0);
			this.UpdateDisplay();
			return result;
		}

		/// <summary>
		/// Starts an empty document (also the state at start before a file is opened).
		/// </summary>
		private void InitializeWorkspace()
		{
			Native.DeviceSession.Reset();
			this.SetFileName("");
		}

		/// <summary>
		/// The view setting (registry S104145) read at start and reset when a document is opened.
		/// </summary>
		public void SetView(uint view)
		{
			this.viewSetting = view;
		}

		/// <summary>
		/// Saves the document under its path, asking for one when it has none yet.
		/// </summary>
		private void OnSaveClick(object sender, EventArgs e)
		{
			string path = this.filePath;
			if (path.Length == 0)
			{
				this.SaveDialog.Title = "Save";
				this.SaveDialog.Filter = StringTable.GetText(35997);
				this.SaveDialog.FilterIndex = 1;
				this.SaveDialog.DefaultExt = "";
				this.SaveDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(36347));
				this.SaveDialog.FileName = "";
				if (this.SaveDialog.ShowDialog() != DialogResult.OK || this.SaveDialog.FileName.Length == 0)
				{
					return;
				}
				path = this.SaveDialog.FileName;
			}
			Cursor.Current = Cursors.WaitCursor;
			int result = Native.DeviceSession.Save(path);
			Cursor.Current = Cursors.Default;
			if (result < 0)
			{
				Native.ErrorHandling.Report();
				return;
			}
			this.IsModified = false;
			this.SetFileName(path);
		}

		/// <summary>
		/// Asks to save a modified document before New or Open replaces it; false when cancelled.
		/// </summary>
		private bool AskToSave(object sender, EventArgs e)
		{
			if (this.IsModified)
			{
				DialogResult answer = MessageBox.Show(StringTable.GetText(104963), this.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (answer == DialogResult.Cancel)
				{
					return false;
				}
				if (answer == DialogResult.Yes)
				{
					this.OnSaveClick(sender, e);
				}
			}
			return true;
		}

		private void OnNewClick(object sender, EventArgs e)
		{
			if (!this.AskToSave(sender, e))
			{
				return;
			}
			NativeMethods.Device.Stop();
			this.InitializeWorkspace();
			this.ReloadItems(0xFFFFFFFF);
			this.LoadEntries(0);
			this.IsModified = false;
			this.CurrentLevel = 0F;
			this.UpdateDisplay();
		}

		/// <summary>
		/// Opens a document through the file gallery (FlagStore slot 14) in its document mode.
		/// </summary>
		private void OnOpenClick(object sender, EventArgs e)
		{
			if (this.AskToSave(sender, e))
			{
				this.ShowOptionsDialog(0u, 0u);
			}
		}

		private void ShowOptionsDialog(uint mode, uint limit)
		{
			if (FlagStore.Component14 == null || FlagStore.Component14.IsDisposed)
			{
				FlagStore.Component14 = new FileBrowserForm(this);
				this.AddOwnedForm(FlagStore.Component14);
			}
			FlagStore.Component14.ApplyState(mode, limit);
			FlagStore.Component14.ShowDialog();
		}

		private void OnAddMediaClick(object sender, EventArgs e)
		{
			this.openDialog.Title = "Add media";
			this.openDialog.Filter = NativeMethods.GetFileFilter(true);
			this.openDialog.FilterIndex = 1;
			this.openDialog.FileName = "";
			this.openDialog.Multiselect = true;
			this.openDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(18680));
			if (this.openDialog.ShowDialog() != DialogResult.OK || this.openDialog.FileName.Length == 0)
			{
				return;
			}
			Program.SetUserString(StringTable.GetText(18680), Path.GetDirectoryName(this.openDialog.FileName));
			NativeMethods.Device.Stop();
			this.OpenFiles(this.openDialog.FileNames);
			this.UpdateDisplay();
		}

		// ---- inputs ----

		/// <summary>
		/// Opens the properties of the first selected input (button, Enter, double-click).
		/// </summary>
		private void ProcessSelection(object sender, EventArgs e)
		{
			if (this.itemList.SelectedItems.Count < 1)
			{
				MessageBox.Show(StringTable.GetText(107502), this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			this.ShowPopup(Native.NativeMethods.FindByName(this.itemList.SelectedItems[0].Text));
		}

		/// <summary>
		/// The input properties window (FlagStore slot 04), beside the main window or modal.
		/// </summary>
		public void ShowPopup(uint input)
		{
			if (this.PrepareInputWindow(input))
			{
				FlagStore.Component04.Show();
			}
		}

		public void ShowModal(uint input)
		{
			if (this.PrepareInputWindow(input))
			{
				FlagStore.Component04.Hide();
				FlagStore.Component04.ShowDialog();
			}
		}

		/// <summary>
		/// Loads the input into the window; false when the window closed itself because the
		/// engine has no records for that input.
		/// </summary>
		private bool PrepareInputWindow(uint input)
		{
			if (FlagStore.Component04 == null || FlagStore.Component04.IsDisposed)
			{
				FlagStore.Component04 = new ConverterForm();
				this.AddOwnedForm(FlagStore.Component04);
			}
			FlagStore.Component04.HandleStateChange(input, this.CurrentLevel);
			return !FlagStore.Component04.IsDisposed;
		}

		/// <summary>
		/// Aligns the first selected input with another one (MainForm6, a dialog that closes
		/// itself).
		/// </summary>
		private void OnAlignClick(object sender, EventArgs e)
		{
			if (this.itemList.SelectedItems.Count < 1)
			{
				MessageBox.Show(StringTable.GetText(107502), this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			MainForm6 alignForm = new MainForm6(this);
			this.AddOwnedForm(alignForm);
			alignForm.SelectPage(Native.NativeMethods.FindByName(this.itemList.SelectedItems[0].Text));
			alignForm.ShowDialog();
			this.RemoveOwnedForm(alignForm);
			alignForm.Dispose();
		}

		/// <summary>
		/// The record window (SettingsForm3) hands an input back: it is selected in the input list
		/// and its properties open.
		/// </summary>
		public void RunCommand(uint input)
		{
			this.ReloadItems(input);
			this.ProcessSelection(this, EventArgs.Empty);
		}

		/// <summary>
		/// Selects the input and adds a display object for it through the style gallery.
		/// </summary>
		public void OpenItem(uint input)
		{
			this.ReloadItems(input);
			this.OnSelectionConfirmed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Adds a display object for an input group, as OpenItem does for one input.
		/// </summary>
		public void ShowUpgrades(uint group)
		{
			this.OpenItem(group);
		}

		private void RefreshSelectionIcon()
		{
			if (this.itemList.SelectedItems.Count > 0)
			{
				this.itemList.SelectedItems[0].EnsureVisible();
			}
		}

		// ---- display objects ----

		/// <summary>
		/// A gallery pick (SettingsForm3, like OnBrowseClicked): the object list is read again
		/// with the new object marked.
		/// </summary>
		public void ApplySession(uint sessionId)
		{
			this.LoadEntries(sessionId);
		}

		/// <summary>
		/// Selects the object the gallery added, as OnBrowseClicked does after LoadEntries.
		/// </summary>
		public void CommitSession(uint sessionId)
		{
			this.fileList.SelectedItems.Clear();
			for (int i = 0; i < this.fileList.Items.Count; i++)
			{
				if (Native.ArchiveReader.ParseId(this.fileList.Items[i].Text) == sessionId)
				{
					this.fileList.Items[i].Selected = true;
					this.fileList.Items[i].ListView.Select();
					break;
				}
			}
		}

		public void ShowPreview()
		{
			this.UpdateDisplay();
		}

		/// <summary>
		/// Adds another object of the given kind through the style gallery (ApplyMinimumValue).
		/// </summary>
		private void ApplyKind(uint kind)
		{
			Native.DeviceSession.Initialize();
			if (FlagStore.Component07 == null || FlagStore.Component07.IsDisposed)
			{
				FlagStore.Component07 = new PageSelectorForm(this);
				this.AddOwnedForm(FlagStore.Component07);
			}
			FlagStore.Component07.LoadDevices((byte)kind);
			FlagStore.Component07.ShowDialog();
			this.ApplySession(FlagStore.Component07.SessionId);
			this.IsModified = true;
			this.UpdateDisplay();
			this.CommitSession(FlagStore.Component07.SessionId);
		}

		/// <summary>
		/// Show all / hide all: every object's check box is set, and OnItemChecked writes each
		/// one's visibility.
		/// </summary>
		private void WriteAll(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.fileList.Items)
			{
				item.Checked = true;
			}
		}

		private void ClearAll(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.fileList.Items)
			{
				item.Checked = false;
			}
		}

		/// <summary>
		/// Starts a drag of the display object under the pointer: DrawSelectionRectangle moves it,
		/// EndDrag ends it.
		/// </summary>
		private void StartDrag(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			this.startX = e.X;
			this.startY = e.Y;
			this.isDragging2 = false;
			this.selectedHandle = Native.Session.GetObjectAt(e.X, e.Y, 0u, this.CurrentLevel);
			if (this.selectedHandle == 0xFFFFFFFF)
			{
				return;
			}
			Cursor.Current = Cursors.SizeAll;
			this.fileList.SelectedItems.Clear();
			foreach (ListViewItem item in this.fileList.Items)
			{
				if (Native.ArchiveReader.FindIdByName(item.Text) == this.selectedHandle)
				{
					item.Selected = true;
					break;
				}
			}
		}

		// ---- position and playback ----

		/// <summary>
		/// Reads the running preview's position into CurrentLevel and the slider.
		/// </summary>
		private void UpdatePreviewData()
		{
			if (Native.Session.GetActiveCount() > 0u)
			{
				this.CurrentLevel = Native.Session.GetCurrent();
				this.valueLabel.Text = Native.FloatText.Format(this.CurrentLevel);
				this.UpdateProgress();
			}
		}

		private void OnRefreshTick(object sender, EventArgs e)
		{
			this.UpdatePreviewData();
		}

		private void OnPlayClick(object sender, EventArgs e)
		{
			if (Native.Session.GetActiveCount() > 0u)
			{
				NativeMethods.Device.Stop();
				this.UpdateDisplay(false, false);
				return;
			}
			Native.Session.Render(this.CurrentLevel, this.Scale, this.DefaultMode);
		}

		private void OnPreviousFrameClick(object sender, EventArgs e)
		{
			this.Nudge(-1F / this.Scale);
		}

		private void OnNextFrameClick(object sender, EventArgs e)
		{
			this.Nudge(1F / this.Scale);
		}

		/// <summary>
		/// Hands the option bits to the engine after each render.
		/// </summary>
		private void ApplyPreviewSettings()
		{
			Native.SetSelectionMask(this.selectionMask);
		}

		private void OnOptionClick(object sender, EventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			item.Checked = !item.Checked;
			uint bit = (uint)(int)item.Tag;
			if (item.Checked)
			{
				this.selectionMask |= bit;
			}
			else
			{
				this.selectionMask &= ~bit;
			}
			Program.SetUserInt(StringTable.GetText(104236), (int)this.selectionMask & ConstantTable.GetInt(77644));
			this.UpdateDisplay();
		}

		private void OnAutoReloadClick(object sender, EventArgs e)
		{
			this.AutoReload = !this.AutoReload;
			this.autoReloadMenuItem.Checked = this.AutoReload;
			Program.SetUserInt(StringTable.GetText(104255), this.AutoReload ? 1 : 0);
		}

		// ---- tool windows (FlagStore) ----

		private void OnProjectSettingsClick(object sender, EventArgs e)
		{
			if (FlagStore.Component02 == null || FlagStore.Component02.IsDisposed)
			{
				FlagStore.Component02 = new ConfigForm(this);
				this.AddOwnedForm(FlagStore.Component02);
			}
			FlagStore.Component02.LoadSettings();
			FlagStore.Component02.ShowDialog();
			this.UpdateDisplay();
		}

		private void OnRecordPickerClick(object sender, EventArgs e)
		{
			if (FlagStore.Component03 == null || FlagStore.Component03.IsDisposed)
			{
				FlagStore.Component03 = new SettingsForm3(this);
				this.AddOwnedForm(FlagStore.Component03);
			}
			FlagStore.Component03.Show();
			FlagStore.Component03.BringToFront();
			// Filled here as the other MainForm callers do: Mono raises no Activated on Show.
			FlagStore.Component03.RefreshView();
		}

		private void OnEntryPickerClick(object sender, EventArgs e)
		{
			uint input = 0u;
			if (this.itemList.SelectedItems.Count > 0)
			{
				input = Native.NativeMethods.FindByName(this.itemList.SelectedItems[0].Text);
			}
			if (FlagStore.Component06 == null || FlagStore.Component06.IsDisposed)
			{
				FlagStore.Component06 = new EntryPickerForm(this);
				this.AddOwnedForm(FlagStore.Component06);
			}
			FlagStore.Component06.SelectPage(input);
			FlagStore.Component06.Show();
			FlagStore.Component06.BringToFront();
		}

		private void OnTemplateInputsClick(object sender, EventArgs e)
		{
			this.ShowTemplateInputs();
		}

		private DialogResult ShowTemplateInputs()
		{
			if (FlagStore.Component13 == null || FlagStore.Component13.IsDisposed)
			{
				FlagStore.Component13 = new MainForm2();
				this.AddOwnedForm(FlagStore.Component13);
			}
			FlagStore.Component13.RefreshSlots();
			return FlagStore.Component13.ShowDialog();
		}

		private void OnRenderClick(object sender, EventArgs e)
		{
			if (FlagStore.Component17 == null || FlagStore.Component17.IsDisposed)
			{
				FlagStore.Component17 = new ConfigurationForm(this, false);
				this.AddOwnedForm(FlagStore.Component17);
			}
			FlagStore.Component17.LoadSettings();
			FlagStore.Component17.Show();
			FlagStore.Component17.BringToFront();
		}

		/// <summary>
		/// Hides the main window and its shown tool windows (ProgressForm minimized); the flags
		/// remember which ones RestoreOwnedWindows shows again.
		/// </summary>
		public void MinimizeOwnedWindows()
		{
			FlagStore.FeatureFlag1 = HideIfShown(FlagStore.Component17);
			FlagStore.FeatureFlag2 = HideIfShown(FlagStore.Component08);
			FlagStore.FeatureFlag3 = HideIfShown(FlagStore.Component15);
			FlagStore.FeatureFlag4 = HideIfShown(FlagStore.Component16);
			FlagStore.FeatureFlag5 = HideIfShown(FlagStore.Component06);
			FlagStore.FeatureFlag6 = HideIfShown(FlagStore.Component03);
			base.Hide();
		}

		private static bool HideIfShown(Form window)
		{
			if (window == null || window.IsDisposed || !window.Visible)
			{
				return false;
			}
			window.Hide();
			return true;
		}
	}
}

/*
 * Shows one page of files from a data folder as previews in the form's picture boxes and labels,
 * with the page scroll bar choosing which page. RefreshThumbnails lists and sorts the matching
 * files and works out the page range. It then destroys the old previews through
 * ClearThumbnailHandles and loads each file through Native.FileLoader. Each preview handle,
 * display name and path goes into the parallel arrays pageSizes, fileDisplayNames and filePaths at
 * slot itemTotal. RefreshView hands each stored handle to the preview API through
 * ReleaseThumbnail, and ClearThumbnailHandles pauses refreshTimer while handles are destroyed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App
{
		public partial class FileBrowserForm : System.Windows.Forms.Form {
				
				private void RefreshThumbnails (bool onlyIfChanged)
				{
				// The picture boxes and labels go into arrays at indices taken from ConstantTable,
				// so that a loop slot number selects the control pair for that slot.
				PictureBox[] pictureBoxes = new PictureBox[ConstantTable.GetInt(19408)];
			pictureBoxes[ConstantTable.GetInt(19412)] = headerIcon;
			pictureBoxes[ConstantTable.GetInt(19416)] = stepIconOne;
			pictureBoxes[ConstantTable.GetInt(19420)] = stepIconTwo;
			pictureBoxes[ConstantTable.GetInt(19424)] = stepIconThree;
			pictureBoxes[ConstantTable.GetInt(19428)] = pageIcon;
			pictureBoxes[ConstantTable.GetInt(19432)] = stepIconFour;
			pictureBoxes[ConstantTable.GetInt(19436)] = stepIconFive;
			pictureBoxes[ConstantTable.GetInt(19440)] = stepIconSix;
			pictureBoxes[ConstantTable.GetInt(19444)] = footerIcon;
			pictureBoxes[ConstantTable.GetInt(19448)] = stepIconNine;
			pictureBoxes[ConstantTable.GetInt(19452)] = stepIconEight;
			pictureBoxes[ConstantTable.GetInt(19456)] = stepIconSeven;
			pictureBoxes[ConstantTable.GetInt(19460)] = detailIcon;
			pictureBoxes[ConstantTable.GetInt(19464)] = valueIcon;
			pictureBoxes[ConstantTable.GetInt(19468)] = footnoteIcon;
		Label[] labels = new Label[ConstantTable.GetInt(19472)];
			labels[ConstantTable.GetInt(19476)] = headerLabel;
			labels[ConstantTable.GetInt(19480)] = subtitleLabel;
			labels[ConstantTable.GetInt(19484)] = stepLabelOne;
			labels[ConstantTable.GetInt(19488)] = stepLabelTwo;
			labels[ConstantTable.GetInt(19492)] = captionLabel;
			labels[ConstantTable.GetInt(19496)] = stepLabelThree;
			labels[ConstantTable.GetInt(19500)] = stepLabelFour;
			labels[ConstantTable.GetInt(19504)] = stepLabelFive;
			labels[ConstantTable.GetInt(19508)] = stepLabelNine;
			labels[ConstantTable.GetInt(19512)] = stepLabelEight;
			labels[ConstantTable.GetInt(19516)] = stepLabelSeven;
			labels[ConstantTable.GetInt(19520)] = stepLabelSix;
			labels[ConstantTable.GetInt(19524)] = detailLabel;
			labels[ConstantTable.GetInt(19528)] = valueLabel;
			labels[ConstantTable.GetInt(19532)] = footnoteLabel;
		string searchPattern = System.String.Empty;
		// The search pattern depends on dialogMode: mode 0, the two modes matched by
		// ConstantTable, and every other mode each get their own pattern from StringTable.
		if (dialogMode == 0)
		searchPattern = StringTable.GetText(35720);
		else if (((int)dialogMode == ConstantTable.GetInt(19536)) || ((int)dialogMode == ConstantTable.GetInt(19540)))
		searchPattern = StringTable.GetText(35749);
		else
		searchPattern = StringTable.GetText(35772);
		Cursor.Current = Cursors.WaitCursor;
		
		var files = System.IO.Directory.GetFiles (Program.GetDataFolder(StringTable.GetText(35783)), searchPattern);
		// Sorting gives a stable file order, so a given scroll position always maps to the same
		// files.
		System.Array.Sort (files);
		int fileCount = (int)files.Length;
		// isDirty is saved here and restored once the scroll bar and firstIndex are settled, so
		// the temporary value lasts only through those steps.
		bool wasDirty = isDirty;
		isDirty = ConstantTable.GetInt(19544) != 0;
		int lastPage = fileCount / ConstantTable.GetInt(19548);
		// When the count divides evenly, the quotient points one page past the last full page. If
		// both divisors equal a page size P, 2P files give lastPage 2, which drops to 1.
		if (((fileCount % ConstantTable.GetInt(19552)) == 0) && (lastPage > ConstantTable.GetInt(19556)))
			lastPage -= ConstantTable.GetInt(19560);
		
		if (fileCount <= ConstantTable.GetInt(19564))
			pageScrollBar.Visible = ConstantTable.GetInt(19568) != 0;
		else
			pageScrollBar.Visible = ConstantTable.GetInt(19572) != 0;

		// Value is clamped before Maximum is lowered, so the scroll position stays inside the new
		// range.
		if (pageScrollBar.Value > lastPage)
			pageScrollBar.Value = lastPage;
		pageScrollBar.Maximum = lastPage;
		
		int firstIndex = (pageScrollBar.Value * ConstantTable.GetInt(19576));
		// firstIndex is pulled back when the page would run past the end of the list, then raised
		// to a lower bound, which matters when there are fewer files than slots.
		if ((firstIndex + ConstantTable.GetInt(19580)) > fileCount)
			firstIndex = fileCount - ConstantTable.GetInt(19584);
		if (firstIndex < ConstantTable.GetInt(19588))
			firstIndex = ConstantTable.GetInt(19592);
		isDirty = wasDirty;
		
		// Returning here leaves the existing previews and arrays untouched.
		if (onlyIfChanged && (firstIndex == defaultIndex))
			return;
		defaultIndex = firstIndex;
		ClearThumbnailHandles();

		itemTotal = (uint)ConstantTable.GetInt(19596);
		
				// The loop stops on itemTotal, not on slot. A file that fails to load leaves
				// itemTotal unchanged, so the next file fills the same display slot.
				for (uint slot = (uint)ConstantTable.GetInt(19600); itemTotal < (uint)ConstantTable.GetInt(19660); slot += (uint)ConstantTable.GetInt(19656))
			{
				int fileIndex = (int) slot + firstIndex;
				if ((fileIndex < (int)files.Length) && (fileIndex >= ConstantTable.GetInt(19604)))
				{
					var filePath = files[fileIndex];
					if (Native.FileLoader.LoadFile(filePath, (uint)ConstantTable.GetInt(19608), (uint)ConstantTable.GetInt(19612)) >= ConstantTable.GetInt(19616))
					{
						bool enabled = ConstantTable.GetInt(19620) != 0;
						pictureBoxes[itemTotal].Enabled = enabled;
			labels[itemTotal].Enabled = enabled;
						// The preview is drawn into the picture box's window at its current size,
						// and its handle is kept in pageSizes for later update and destruction.
						pageSizes[itemTotal] = Native.FileLoader.CreatePreview(pictureBoxes[itemTotal].Handle, (uint)pictureBoxes[itemTotal].Width, (uint)pictureBoxes[itemTotal].Height);
			Native.FileLoader.FinishLoading();

						var displayName = System.IO.Path.GetFileNameWithoutExtension(filePath);
						displayName = displayName.Trim();
						if (displayName.StartsWith(StringTable.GetText(35802)))
						{
							var prefix = StringTable.GetText(35821);
							// A longer leading text is cut off by a fixed length before every
							// occurrence of the marker is removed. The mode prefix is added
							// afterwards, so it is not stripped.
							if (displayName.StartsWith(StringTable.GetText(35836)))
								displayName = displayName.Substring(ConstantTable.GetInt(19624));
							displayName = displayName.Replace(StringTable.GetText(35802), "");
							displayName = displayName.Trim();
							if (dialogMode != 0)
							displayName = string.Concat(prefix, StringTable.GetText(31865), displayName);

						}
						else if (displayName.StartsWith(StringTable.GetText(35859)))
						{
							var prefix = StringTable.GetText(1045);
							if (displayName.StartsWith(StringTable.GetText(35872)))
								displayName = displayName.Substring(ConstantTable.GetInt(19628));
							displayName = displayName.Replace(StringTable.GetText(35859), "");
							displayName = displayName.Trim();
							if (((int)dialogMode != ConstantTable.GetInt(19632)) && ((int)dialogMode != ConstantTable.GetInt(19636)))
									displayName = string.Concat(prefix, StringTable.GetText(31865), displayName);
						}
						
						// Both texts are replaced with the same text before the name is shown and
						// stored.
						displayName = displayName.Replace(StringTable.GetText(35889), StringTable.GetText(24487));
						displayName = displayName.Replace(StringTable.GetText(35892), StringTable.GetText(24487));
						labels[itemTotal].Text = displayName;
						fileDisplayNames[itemTotal] = displayName;
						filePaths[itemTotal] = filePath;
						itemTotal += (uint)ConstantTable.GetInt(19640);
					}
				}
				else
				{
					// Slots past the end of the list are disabled and blanked, so stale names and
					// paths from an earlier page cannot remain.
					bool enabled = ConstantTable.GetInt(19644) != 0;
					labels[itemTotal].Enabled = enabled;
					pictureBoxes[itemTotal].Enabled = enabled;
					pageSizes[itemTotal] = (uint)ConstantTable.GetInt(19648);
					labels[itemTotal].Text = "";
					fileDisplayNames[itemTotal] = "";
					filePaths[itemTotal] = "";

					itemTotal += (uint)ConstantTable.GetInt(19652);
			}
			}
			RefreshView();
		Cursor.Current = Cursors.Default;
		
		refreshTimer.Interval = ConstantTable.GetInt(19664);
		
		isInitialized = ConstantTable.GetInt(19668) != 0;
		
		showHints = ConstantTable.GetInt(19672) != 0;
		
		}
		
		private void RefreshView()
		{
			
								for (uint index = (uint)ConstantTable.GetInt(19676); index < itemTotal; index += (uint)ConstantTable.GetInt(19680))
		{
			ReleaseThumbnail(index);
			}

		}

		private void ReleaseThumbnail(uint index)
		{
			if (index >= itemTotal)
			return;
			
			// Slots holding the table's empty handle value are skipped.
			if ((int)pageSizes[index] != ConstantTable.GetInt(19684))
				NativeMethods.PreviewApi.UpdatePreview (pageSizes[index]);
		}
		
		private void ClearThumbnailHandles()
		{
		    bool timerWasEnabled = refreshTimer.Enabled;
		    refreshTimer.Enabled = ConstantTable.GetInt(19688) != 0;
		    // Pending window messages are processed before destruction, with the timer paused.
		    Application.DoEvents();

			for (uint index = (uint)ConstantTable.GetInt(19692); index < itemTotal; index += (uint)ConstantTable.GetInt(19704))
			{
				if ((int)pageSizes[index] != ConstantTable.GetInt(19696))
				{
					NativeMethods.PreviewApi.DestroyPreview (pageSizes[index]);
					// The slot is reset after destruction, so a later call does not destroy the
					// same handle twice.
					pageSizes[index] = (uint)ConstantTable.GetInt(19700);
				}
			}
			itemTotal = (uint)ConstantTable.GetInt(19708);
    		refreshTimer.Enabled = timerWasEnabled;
		}
		
		private void EnableRefreshTimer (object sender, EventArgs e)
		{
			refreshTimer.Enabled = ConstantTable.GetInt(19712) != 0;
		}
		

		private void OnFormClosing (object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs as the form closes and opens the file named by StringTable.
			Program.OpenFile(StringTable.GetText(35897));
		}
	}
}

namespace App
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public partial class MainForm : Form
	{
		private void HandleAboutClick(object sender, EventArgs e) {
			Program.OpenFile(StringTable.GetText(106821), Caption);
		}

		private void HandleVersionClick(object sender, EventArgs e) {
			// Which page opens depends on Native.Level reaching the threshold.
			if (Native.Level >= (uint)ConstantTable.GetInt(78816)) {
				Program.OpenFile(StringTable.GetText(106850), Caption);
			} else {
				Program.OpenFile(StringTable.GetText(106901), Caption);
			}
		}

		/// <summary>
		/// Deletion is confirmed first, then refused while the Component06 panel is open, and only
		/// then does any native change begin.
		/// </summary>
		private void HandleDeleteClick(object sender, EventArgs e) {
			DialogResult answer;
			uint deleteFlags = (uint)ConstantTable.GetInt(78820);
			if (itemList.SelectedItems.Count<ConstantTable.GetInt(78824)) {
				MessageBox.Show(StringTable.GetText(106952), Caption, (MessageBoxButtons)ConstantTable.GetInt(78828), (MessageBoxIcon)ConstantTable.GetInt(78832));
				return;
			} else if (itemList.SelectedItems.Count > ConstantTable.GetInt(78836)) {
				answer = MessageBox.Show(string.Concat(StringTable.GetText(107055), itemList.SelectedItems.Count, StringTable.GetText(107128)), Caption, (MessageBoxButtons)ConstantTable.GetInt(78840), (MessageBoxIcon)ConstantTable.GetInt(78844));
			} else {
				answer = MessageBox.Show(string.Concat(StringTable.GetText(107233), itemList.SelectedItems[ConstantTable.GetInt(78848)].Text, StringTable.GetText(107300)), Caption, (MessageBoxButtons)ConstantTable.GetInt(78852), (MessageBoxIcon)ConstantTable.GetInt(78856));
			}
			if ((int)answer != ConstantTable.GetInt(78860)) {
				return;
			}
			if (FlagStore.Component06 != null) {
				if (!(FlagStore.Component06.IsDisposed)) {
					if (FlagStore.Component06.Visible) {
						DialogResult warning = MessageBox.Show(StringTable.GetText(107375), Caption, (MessageBoxButtons)ConstantTable.GetInt(78864), (MessageBoxIcon)ConstantTable.GetInt(78868));
						return;
					}
				}
			}
			bool refreshAll = (ConstantTable.GetInt(78872)) != (0);
			// Read the change count before BeginChange below, so refreshAll reflects the state
			// before this deletion.
			if (Native.Session.GetChangeCount() > (uint)ConstantTable.GetInt(78876)) {
				refreshAll = (ConstantTable.GetInt(78880)) != (0);
			}
			Native.Session.BeginChange();
			Native.DeviceSession.Prepare();
			uint itemId;
			foreach (ListViewItem item in itemList.SelectedItems) {
				itemId = Native.NativeMethods.FindByName(item.Text);
				// Names that FindByName cannot resolve are skipped, but the error check below
				// still runs for them.
				if ((int)itemId != ConstantTable.GetInt(78884)) {
					// An entry that is its own parent is deleted with deleteFlags; all others use
					// a separate flag value.
					if (Native.NativeMethods.GetParent(itemId) != itemId) {
						Native.NativeMethods.Delete(itemId, (uint)ConstantTable.GetInt(78888));
					} else {
						Native.NativeMethods.Delete(itemId, deleteFlags);
					}
					// If Component16 is showing the item just deleted, move it to another id so it
					// does not point at a removed entry.
					if (FlagStore.Component16 != null) {
						if (!(FlagStore.Component16.IsDisposed)) {
							if ((int)itemId == (int)FlagStore.Component16.CurrentId) {
								FlagStore.Component16.SelectItem((uint)ConstantTable.GetInt(78892));
							}
						}
					}
				}
				// On the first native error the remaining items are left undeleted. The reload
				// below still runs, so the list shows whatever was actually removed.
				if (Native.ErrorHandling.GetLastError() != 0) {
					Native.ErrorHandling.ShowError();
					break;
				}
			}
			IsModified = (ConstantTable.GetInt(78896)) != (0);
			ReloadItems((uint)ConstantTable.GetInt(78900));
			LoadEntries((uint)ConstantTable.GetInt(78904));
			UpdateDisplay((ConstantTable.GetInt(78908)) != (0), refreshAll);
		}

		/// <summary>
		/// Rebuilds the list as a two-level tree: top-level entries, each followed by its direct
		/// children. Deeper levels are never shown.
		/// </summary>
		public void ReloadItems(uint selectId) {
			ListViewItem item;
			IntPtr entryPtr;
			Native.NativeMethods.PageEntry entry;
			int index, childIndex, first, count;
			int selectedCount=itemList.SelectedItems.Count;
			// Capture the selected names before Clear, because clearing drops the selection.
			string[] selectedNames=new string[selectedCount];
			index = ConstantTable.GetInt(78912);
			foreach (ListViewItem selected in itemList.SelectedItems) {
				selectedNames[index] = selected.Text;
				index += ConstantTable.GetInt(78916);
			}
			// When a specific selectId is passed, name-based restoring is turned off and only that
			// id ends up selected.
			if ((int)selectId != ConstantTable.GetInt(78920)) {
				selectedCount = ConstantTable.GetInt(78924);
			}
			itemList.Items.Clear();
			first = ConstantTable.GetInt(78928);
			count = (int)Native.NativeMethods.GetCount();
			for (index = first; index < count; index+=ConstantTable.GetInt(78984)) {
				entryPtr = Native.NativeMethods.GetEntry((uint)index);
				// A null entry pointer stops the whole listing. The inner loop's break below only
				// ends that parent's child scan.
				if (entryPtr == new IntPtr(ConstantTable.GetInt(78932))) {
					Native.ErrorHandling.ShowError();
					break;
				}
				entry = (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(entryPtr, typeof(Native.NativeMethods.PageEntry));
				if (entry.ParentId == ConstantTable.GetInt(78936)) {
					item = new ListViewItem();
					item.Text = Native.PtrToString(entry.NamePtr);
					if (index == (long)(ulong)selectId) {
						item.Selected = (ConstantTable.GetInt(78940)) != (0);
					} else {
						item.Selected = (ConstantTable.GetInt(78944)) != (0);
					}
					item.IndentCount = ConstantTable.GetInt(78948);
					item.ImageKey = Native.NativeMethods.ImageKeys[(int)entry.Kind];
					itemList.Items.Add(item);
					// Only these three kinds are scanned for children. Each scan walks every
					// entry, so the cost grows with the square of the count.
					if (entry.Kind == ConstantTable.GetInt(78952) || entry.Kind == ConstantTable.GetInt(78956) || entry.Kind == ConstantTable.GetInt(78960)) {
						for (childIndex = first; childIndex < count; childIndex+=ConstantTable.GetInt(78980)) {
							entryPtr = Native.NativeMethods.GetEntry((uint)childIndex);
							if (entryPtr == new IntPtr(ConstantTable.GetInt(78964))) {
								Native.ErrorHandling.ShowError();
								break;
							}
							entry = (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(entryPtr, typeof(Native.NativeMethods.PageEntry));
							// Children are matched by their parent's entry index, not by a name or
							// separate id.
							if (entry.ParentId == index) {
								item = new ListViewItem();
								item.Text = Native.PtrToString(entry.NamePtr);
								if (childIndex == (long)(ulong)selectId) {
									item.Selected = (ConstantTable.GetInt(78968)) != (0);
								} else {
									item.Selected = (ConstantTable.GetInt(78972)) != (0);
								}
								item.IndentCount = ConstantTable.GetInt(78976);
								item.ImageKey = Native.NativeMethods.ImageKeys[(int)entry.Kind];
								itemList.Items.Add(item);
							}
						}
					}
				}
			}
			for (index = ConstantTable.GetInt(78988); index < selectedCount; index+=ConstantTable.GetInt(79004)) {
				for (childIndex = ConstantTable.GetInt(78992); childIndex < itemList.Items.Count; childIndex+=ConstantTable.GetInt(79000)) {
					// Selection is restored by name. With duplicate names only the first match is
					// reselected, because of the break.
					if (itemList.Items[childIndex].Text == selectedNames[index]) {
						itemList.Items[childIndex].Selected = (ConstantTable.GetInt(78996)) != (0);
						itemList.Items[childIndex].ListView.Select();
						break;
					}
				}
			}
			itemList.Refresh();
			// Open panels that show this data are refreshed only if they exist, are not disposed
			// and are visible.
			if (FlagStore.Component16 != null) {
				if (!(FlagStore.Component16.IsDisposed)) {
					if (FlagStore.Component16.Visible) {
						FlagStore.Component16.RefreshList();
					}
				}
			}
			if (FlagStore.Component03 != null) {
				if (!(FlagStore.Component03.IsDisposed)) {
					if (FlagStore.Component03.Visible) {
						FlagStore.Component03.RefreshView();
					}
				}
			}
			RefreshSelectionIcon();
		}

		private void HandleKeyDown(object sender, KeyEventArgs e) {
			// Shortcuts pass EventArgs.Empty instead of the key event itself.
			if ((int)e.KeyCode == ConstantTable.GetInt(79008)) {
				HandleDeleteClick(sender, EventArgs.Empty);
				return;
			} else if ((int)e.KeyCode == ConstantTable.GetInt(79012) || (int)e.KeyCode == ConstantTable.GetInt(79016)) {
				ProcessSelection(sender, EventArgs.Empty);
				return;
			} else if ((int)e.KeyCode == ConstantTable.GetInt(79020)) {
				ReloadItems((uint)ConstantTable.GetInt(79024));
				return;
			} else {
				if (AllowMenuToggle) {
					if ((int)e.KeyCode == ConstantTable.GetInt(79028)) {
						DialogResult result = MessageBox.Show(itemList.Items.Count.ToString());
					}
				}
			}
		}

		private void HandleLabelEdit(object sender, LabelEditEventArgs e) {
			// While editLockCount is above the limit, label edits are ignored and the new text
			// stands.
			if (editLockCount > ConstantTable.GetInt(79032)) {
				return;
			}
			string oldName = itemList.Items[e.Item].Text;
			// Empty or unchanged names are cancelled so the list keeps the old text.
			if (e.Label == null || e.Label.Length == 0 || oldName.Length == 0 || (e.Label == oldName)) {
				e.CancelEdit = (ConstantTable.GetInt(79036)) != (0);
				return;
			}
			Native.DeviceSession.Prepare();
			// The item is looked up by its old name, so duplicate names rename whichever entry
			// FindByName returns.
			int status = Native.NativeMethods.Rename(Native.NativeMethods.FindByName(oldName), e.Label);
			if (status != 0) {
				Native.ErrorHandling.ShowError();
				e.CancelEdit = (ConstantTable.GetInt(79040)) != (0);
			}
			// IsModified is set even when the rename failed and the edit was cancelled.
			IsModified = (ConstantTable.GetInt(79044)) != (0);
			if (FlagStore.Component08 != null) {
				if (!(FlagStore.Component08.IsDisposed)) {
					if (FlagStore.Component08.Visible) {
						if (fileList.SelectedItems.Count > ConstantTable.GetInt(79048)) {
							FlagStore.Component08.ApplyMode(Native.ArchiveReader.FindByName(fileList.SelectedItems[ConstantTable.GetInt(79052)].Text));
						} else {
							FlagStore.Component08.ApplyMode((uint)ConstantTable.GetInt(79056));
						}
						Select();
					}
				}
			}
			if (FlagStore.Component16 != null) {
				if (!(FlagStore.Component16.IsDisposed)) {
					if (FlagStore.Component16.Visible) {
						FlagStore.Component16.RefreshList();
					}
				}
			}
			if (FlagStore.Component03 != null) {
				if (!(FlagStore.Component03.IsDisposed)) {
					if (FlagStore.Component03.Visible) {
						FlagStore.Component03.RefreshView();
					}
				}
			}
		}

		private void HandleRenameClick(object sender, EventArgs e) {
			if (itemList.SelectedItems.Count < ConstantTable.GetInt(79060)) {
				MessageBox.Show(StringTable.GetText(107502), Caption, (MessageBoxButtons)ConstantTable.GetInt(79064), (MessageBoxIcon)ConstantTable.GetInt(79068));
				return;
			}
			// BeginEdit acts on the first selected item only; the rename itself happens in
			// HandleLabelEdit. The list takes the focus first (Windows' edit message does that
			// itself; Mono ends an edit box opened while the button keeps the focus).
			itemList.Select();
			itemList.SelectedItems[ConstantTable.GetInt(79072)].BeginEdit();
		}

		private void HandleRefreshClick(object sender, EventArgs e) {
			ProcessSelection(sender, EventArgs.Empty);
		}

	}
}

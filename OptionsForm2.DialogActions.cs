using System;
using System.Windows.Forms;

namespace App
{
	public partial class OptionsForm2 : Form
	{
		/// <summary>
		/// Each settings handler returns at once while suppressEvents is set, so filling the
		/// controls from code does not write back into settings or trigger a commit.
		/// </summary>
		private void OnFlagBChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
			{
				return;
			}
			if (flagBCheck.Checked)
			{
				// Setting and clearing use separate masks from Constants; the cast back to byte
				// keeps Flags within a byte whatever the masks hold.
				settings.fontStyle = (byte)(settings.fontStyle | Constants.GetValue(33616));
			}
			else
			{
				settings.fontStyle = (byte)(settings.fontStyle & Constants.GetValue(33620));
			}
			// Raise suppressEvents around the programmatic change to autoSaveCheck so the handlers
			// it fires return early instead of re-entering, then lower it before the commit.
			suppressEvents = Constants.GetValue(33624) != 0;
			autoSaveCheck.Checked = (Constants.GetValue(33628) != 0);
			suppressEvents = (Constants.GetValue(33632) != 0);
			CommitSettings2();
		}

		private void OnFlagAChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
			{
				return;
			}
			if (flagACheck.Checked)
			{
				settings.fontStyle = (byte)(settings.fontStyle | Constants.GetValue(33636));
			}
			else
			{
				settings.fontStyle = (byte)(settings.fontStyle & Constants.GetValue(33640));
			}
			suppressEvents = Constants.GetValue(33644) != 0;
			autoSaveCheck.Checked = (Constants.GetValue(33648) != 0);
			suppressEvents = (Constants.GetValue(33652) != 0);
			CommitSettings2();
		}

		private void OnProfileChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
			{
				return;
			}
			string profileName = "";
			if (profileCombo.SelectedItem != null)
			{
				profileName = profileCombo.SelectedItem.ToString();
			}
			// With no selected item the profile is written as an empty string, so ProfileName
			// never keeps a stale entry from before.
			NativeMethods.StringToBuffer(profileName, ref settings.ProfileName);
			suppressEvents = Constants.GetValue(33656) != 0;
			autoSaveCheck.Checked = (Constants.GetValue(33660) != 0);
			suppressEvents = (Constants.GetValue(33664) != 0);
			CommitSettings2();
		}

		private void OnFirstValueChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
			{
				return;
			}
			// Here the auto-save box is reset before the numeric value is read; the order differs
			// from the flag handlers but the guard protects the same way.
			suppressEvents = (Constants.GetValue(33668) != 0);
			autoSaveCheck.Checked = (Constants.GetValue(33672) != 0);
			suppressEvents = (Constants.GetValue(33676) != 0);
			settings.FirstValue = (ushort)firstNumeric.Value;
			CommitSettings2();
		}

		private void OnSecondValueChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
			{
				return;
			}
			suppressEvents = (Constants.GetValue(33680) != 0);
			autoSaveCheck.Checked = (Constants.GetValue(33684) != 0);
			suppressEvents = (Constants.GetValue(33688) != 0);
			settings.SecondValue = (ushort)secondNumeric.Value;
			CommitSettings2();
		}

		private void OnLimitToggled(object sender, EventArgs e)
		{
			if (suppressEvents)
			{
				return;
			}
			suppressEvents = (Constants.GetValue(33692) != 0);
			autoSaveCheck.Checked = (Constants.GetValue(33696) != 0);
			suppressEvents = (Constants.GetValue(33700) != 0);
			// Both numeric boxes share one Enabled state, which comes from comparing the limit
			// checkbox with a constant.
			firstNumeric.Enabled = (secondNumeric.Enabled = (enableLimitCheck.Checked ? 1 : 0) == Constants.GetValue(33704));
			if (enableLimitCheck.Checked)
			{
				// While the limit checkbox is ticked, both values are forced to one constant and
				// the numeric controls are ignored; unticking reloads them from the controls.
				settings.FirstValue = (settings.SecondValue = (ushort)Constants.GetValue(33708));
			}
			else
			{
				settings.FirstValue = (ushort)firstNumeric.Value;
				settings.SecondValue = (ushort)secondNumeric.Value;
			}
			CommitSettings2();
		}

		/// <summary>
		/// Unlike the other handlers, ExtraFlags changes leave autoSaveCheck untouched.
		/// </summary>
		private void OnFlagCChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
			{
				return;
			}
			if (flagCCheck.Checked)
			{
				settings.ExtraFlags = (byte)(settings.ExtraFlags | Constants.GetValue(33712));
			}
			else
			{
				settings.ExtraFlags = (byte)(settings.ExtraFlags & Constants.GetValue(33716));
			}
			CommitSettings2();
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			if (!tickEnabled || !Visible)
			{
				return;
			}
			// Clearing tickEnabled makes each armed tick render at most once; something else has
			// to set it again before the next render.
			tickEnabled = (Constants.GetValue(33720) != 0);
			float level = context.CurrentLevel;
			// The comparison value marks "no preview instance", so Render, Redraw and Destroy are
			// only called on a live index.
			if ((int)currentIndex != Constants.GetValue(33724))
			{
				if (useAlternateFormat)
				{
					NativeMethods.PreviewApi.Render(currentIndex, level, (uint)Constants.GetValue(33728), (uint)Constants.GetValue(33732));
				}
				else
				{
					// The standard path passes lastValue, while the alternate format uses two
					// fixed arguments.
					NativeMethods.PreviewApi.Render(currentIndex, level, (uint)Constants.GetValue(33736), lastValue);
				}
			}
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (pendingMouseUpdate && Visible)
			{
				pendingMouseUpdate = (Constants.GetValue(33740) != 0);
				CommitSettings2();
			}
		}

		private void ApplyPendingChange()
		{
			if ((int)currentIndex != Constants.GetValue(33744))
			{
				NativeMethods.PreviewApi.Redraw(currentIndex);
			}
		}

		/// <summary>
		/// Destroys the preview instance and resets currentIndex to the sentinel, so calling it
		/// again does nothing.
		/// </summary>
		private void CommitSettings()
		{
			if ((int)currentIndex != Constants.GetValue(33748))
			{
				NativeMethods.PreviewApi.Destroy(currentIndex);
				currentIndex = (uint)Constants.GetValue(33752);
			}
		}

		private void RefreshTitle(object sender, EventArgs e)
		{
			ApplyPendingChange();
			// Below the level threshold the title and the run button's visibility switch to the
			// restricted variant.
			if ((uint)NativeMethods.Counter.GetLevel() < (uint)Constants.GetValue(33756))
			{
				Text = Strings.GetString(53969);
				runButton.Visible = (Constants.GetValue(33760) != 0);
			}
			else
			{
				Text = Strings.GetString(54028);
				runButton.Visible = (Constants.GetValue(33764) != 0);
			}
		}

		private void OnPaintPanel(object sender, PaintEventArgs e)
		{
			ApplyPendingChange();
		}

		private void CloseWithResult(object sender, EventArgs e)
		{
			CommitSettings();
			base.DialogResult = (DialogResult)Constants.GetValue(33768);
			Hide();
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			// Only one close reason goes through CloseWithResult; other reasons close without
			// releasing the preview here.
			if (e.CloseReason == (CloseReason)Constants.GetValue(33772))
			{
				CloseWithResult(sender, EventArgs.Empty);
			}
		}

		private void OnOkClicked(object sender, EventArgs e)
		{
			// OK is refused below the required licence level and the dialog stays open, with
			// nothing committed.
			if ((uint)NativeMethods.Counter.GetLevel() < (uint)Constants.GetValue(33776))
			{
				MessageBox.Show(string.Concat(Strings.GetString(54057), NativeMethods.Counter.LevelNames[(uint)NativeMethods.Counter.GetLevel()], Strings.GetString(4898)), context.Caption, (MessageBoxButtons)Constants.GetValue(33780), (MessageBoxIcon)Constants.GetValue(33784));
				return;
			}
			// Settings are committed before the preview is destroyed, so the commit still sees a
			// live instance.
			CommitSettings2();
			CommitSettings();
			base.DialogResult = (DialogResult)Constants.GetValue(33788);
			Hide();
		}

		private void OnShowDetailDialog(object sender, EventArgs e)
		{
			ActivationForm activationForm = new ActivationForm(context);
			AddOwnedForm(activationForm);
			activationForm.ShowDialog();
			RemoveOwnedForm(activationForm);
			activationForm.Dispose();
		}

		private void OnBrowseOpen(object sender, EventArgs e)
		{
			openDialog.Title = Strings.GetString(5254);
			openDialog.Filter = Strings.GetString(5315);
			openDialog.FilterIndex = Constants.GetValue(33792);
			// The default file name is filled in only when a path is known; otherwise the dialog
			// starts empty.
			if (filePath.Length > Constants.GetValue(33796))
			{
				openDialog.FileName = string.Concat(filePath, Strings.GetString(5392));
			}
			else
			{
				openDialog.FileName = "";
			}
			openDialog.Multiselect = (Constants.GetValue(33800) != 0);
			openDialog.CheckFileExists = (Constants.GetValue(33804) != 0);
			openDialog.InitialDirectory = Program.GetDataFolder(Strings.GetString(5401));
			if ((int)openDialog.ShowDialog() != Constants.GetValue(33808) && openDialog.FileName.Length != 0)
			{
				Cursor.Current = Cursors.WaitCursor;
				int loadResult = NativeMethods.Options.Load(documentHandle, openDialog.FileName, (uint)Constants.GetValue(33812));
				Cursor.Current = Cursors.Default;
				// A failed load is reported, but the configuration is still reapplied and
				// committed from whatever the handle now holds.
				if (loadResult != 0)
				{
					NativeMethods.BusyIndicator.ShowLastError();
				}
				ApplyConfiguration(documentHandle);
				CommitSettings2();
			}
		}

		private void OnBrowseSave(object sender, EventArgs e)
		{
			// Saving needs the same licence level check as OK.
			if ((uint)NativeMethods.Counter.GetLevel() < (uint)Constants.GetValue(33816))
			{
				MessageBox.Show(string.Concat(Strings.GetString(54057), NativeMethods.Counter.LevelNames[(uint)NativeMethods.Counter.GetLevel()], Strings.GetString(4898)), context.Caption, (MessageBoxButtons)Constants.GetValue(33820), (MessageBoxIcon)Constants.GetValue(33824));
				return;
			}
			saveDialog.Title = Strings.GetString(5414);
			saveDialog.Filter = Strings.GetString(5315);
			saveDialog.FilterIndex = Constants.GetValue(33828);
			if (filePath.Length > Constants.GetValue(33832))
			{
				saveDialog.FileName = string.Concat(filePath, Strings.GetString(5392));
			}
			else
			{
				saveDialog.FileName = "";
			}
			saveDialog.DefaultExt = Strings.GetString(5392);
			saveDialog.InitialDirectory = Program.GetDataFolder(Strings.GetString(5401));
			if ((int)saveDialog.ShowDialog() != Constants.GetValue(33836) && saveDialog.FileName.Length != 0)
			{
				Cursor.Current = Cursors.WaitCursor;
				int saveResult = NativeMethods.Options.Save(documentHandle, saveDialog.FileName);
				Cursor.Current = Cursors.Default;
				if (saveResult != 0)
				{
					NativeMethods.BusyIndicator.ShowLastError();
				}
				// Unlike opening a file, saving reapplies the configuration without committing it.
				ApplyConfiguration(documentHandle);
			}
		}

		private void OnEmptyClick(object sender, EventArgs e)
		{
		}

		private void OnShowEditor(object sender, EventArgs e)
		{
			// Settings are committed before the editor opens so it loads the current state, and
			// again afterwards to pick up what the editor changed.
			CommitSettings2();
			MainForm3 editor = new MainForm3();
			editor.LoadDevice(documentHandle);
			editor.ShowDialog();
			CommitSettings2();
		}
	}
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The main window's six jobs, each run in MainForm as Program.Main makes it (shown, on
	/// an STA thread in its message loop). Modal dialogs are answered from timers.
	/// </summary>
	public class MainWindowTests
	{
		private const uint None = 0xFFFFFFFF;

		private static string TempFile(string folder, string name)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, "x");
			return path;
		}

		private static Native.ArchiveReader.DeviceInfo Info(uint id)
		{
			return Read<Native.ArchiveReader.DeviceInfo>(Native.ArchiveReader.GetInfo(id));
		}

		private static string[] Texts(ListView list)
		{
			List<string> texts = new List<string>();
			foreach (ListViewItem item in list.Items)
			{
				texts.Add(item.Text);
			}
			return texts.ToArray();
		}

		/// <summary>
		/// The start restores the registry settings (preview size, frame rate), titles the
		/// window with product, version and edition, lays it out around the preview and hands the
		/// preview window to the engine.
		/// </summary>
		[Fact]
		public void StartRestoresSettingsTitlesAndLaysOutTheWindow()
		{
			string[] names = { StringTable.GetText(74598), StringTable.GetText(74615), StringTable.GetText(74565) };
			Program.SetUserInt(names[0], 800);
			Program.SetUserInt(names[1], 450);
			Program.SetUserInt(names[2], 25000);
			try
			{
				Run("", form =>
				{
					PictureBox preview = Get<PictureBox>(form, "imageBox");
					Assert.Equal(800, preview.Width);
					Assert.Equal(450, preview.Height);
					Assert.Equal(25F, form.Scale);
					string edition = NativeMethods.Counter.EditionNames[(int)NativeMethods.Counter.GetEdition()];
					Assert.EndsWith(NativeMethods.Counter.GetProductName() + StringTable.GetText(24487) + NativeMethods.Counter.GetVersion() + StringTable.GetText(24487) + edition, form.Text);
					Assert.StartsWith(StringTable.GetText(105074), form.Text);
					// The side groups sit right of the preview group, the slider spans the preview.
					Assert.True(Get<GroupBox>(form, "leftGroup").Left > Get<GroupBox>(form, "imageGroup").Right);
					Assert.True(Get<TrackBar>(form, "levelTrack").Width >= preview.Width);
					// The engine runs the preview for the window: the end of the project's length
					// is the slider's length.
					Assert.True(Get<System.Windows.Forms.Timer>(form, "RefreshTimer").Enabled);
					Assert.Equal(0U, Native.Session.GetActiveCount());
				});
			}
			finally
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Virtual Store\RR", true))
				{
					foreach (string name in names)
					{
						key.DeleteValue(name, false);
					}
				}
			}
		}

		/// <summary>
		/// A project saved from the menu (asked for a name), the save asked for on exit (Cancel
		/// stays, Yes saves and exits), reopened from the command line and through the Open menu
		/// (which asks first to save a modified document), inputs and objects.
		/// </summary>
		[Fact]
		public void SaveAskOnExitAndReopenTheProject()
		{
			string folder = Folder();
			string first = TempFile(folder, "first.mp4");
			string second = TempFile(folder, "second.wav");
			string project = Path.Combine(folder, "project.prj");
			string title = Path.Combine(Path.GetDirectoryName(project), Path.GetFileNameWithoutExtension(project));
			Run("", form =>
			{
				form.AddFile(first);
				WhenShown(f => f is PageSelectorForm, f =>
				{
					Get<Button>(f, "commandButton3").PerformClick();
					Raise(Get<PictureBox>(f, "pictureOne"), "OnClick", EventArgs.Empty);
				});
				Get<Button>(form, "ButtonAbout").PerformClick();
				AnswerFile(Get<SaveFileDialog>(form, "SaveDialog"), project);
				Menu(form, "saveMenuItem");
				Assert.True(File.Exists(project));
				Assert.False(form.IsModified);
				Assert.StartsWith(title, form.Text);

				form.AddFile(second);
				AnswerMessages(DialogResult.Cancel);
				Menu(form, "exitMenuItem");
				Assert.False(form.IsDisposed);
				Assert.True(form.Visible);
				List<string> asked = AnswerMessages(DialogResult.Yes);
				Menu(form, "exitMenuItem");
				Assert.Equal(StringTable.GetText(104963), asked[0]);
			});
			Run(project, form =>
			{
				Assert.StartsWith(title, form.Text);
				Assert.Equal(2, Get<ListView>(form, "itemList").Items.Count);
			});
			// A name with no extension in a folder whose name has a dot (Windows-style path).
			Run("", form =>
			{
				AnswerFile(Get<SaveFileDialog>(form, "SaveDialog"), folder + "/v1.2\\project");
				Menu(form, "saveMenuItem");
				Assert.False(form.IsModified);
				Assert.StartsWith("project", form.Text);
			});
			Run("", form =>
			{
				form.AddFile(TempFile(folder, "unsaved.mp4"));
				List<string> asked = AnswerMessages(DialogResult.No);
				WhenShown(f => f is FileBrowserForm, f =>
				{
					AnswerFile(Get<OpenFileDialog>(f, "fileDialog"), project);
					Get<Button>(f, "confirmButton").PerformClick();
				});
				Menu(form, "openMenuItem");
				Assert.Equal(StringTable.GetText(104963), asked[0]);
				Assert.StartsWith(title, form.Text);
				Assert.Equal(2, Get<ListView>(form, "itemList").Items.Count);
				Assert.Equal(1, Get<ListView>(form, "fileList").Items.Count);
			});
		}

		/// <summary>
		/// Inputs added from the menu and by dropping a file, renamed in the list's label
		/// edit opened by the Rename button, exported at a typed value, removed (Delete key); the
		/// remove is refused while the entry picker shows.
		/// </summary>
		[Fact]
		public void InputsAddDropRenameExportAndRemove()
		{
			string folder = Folder();
			string first = TempFile(folder, "first.mp4");
			string dropped = TempFile(folder, "dropped.wav");
			string export = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "exports")).FullName, "export.wav");
			Run("", form =>
			{
				ListView inputs = Get<ListView>(form, "itemList");
				AnswerFile(Get<OpenFileDialog>(form, "openDialog"), first);
				Menu(form, "addMediaMenuItem");
				Raise(inputs, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { dropped }), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
				string firstName = "first", droppedName = "dropped";
				Assert.Equal(new string[] { firstName, droppedName }, Texts(inputs));

				SelectOnly(inputs, firstName);
				Get<Button>(form, "ButtonReset").PerformClick();
				Pump(200);
				object editor = Get<object>(inputs, "item_control");
				Assert.NotNull(Get<ListViewItem>(editor, "edit_item"));
				Get<TextBox>(editor, "edit_text_box").Text = "Main camera";
				Call(editor, "LabelEditFinished", null, EventArgs.Empty);
				uint renamed = Native.NativeMethods.FindByName("Main camera");
				Assert.NotEqual(None, renamed);
				Assert.Equal("Main camera", inputs.Items[0].Text);

				SelectOnly(inputs, "Main camera");
				AnswerPrompt("25");
				AnswerFile(Get<SaveFileDialog>(form, "SaveDialog"), export);
				Menu(form, "exportMenuItem");
				Assert.True(File.Exists(export));
				Assert.Equal(Path.GetDirectoryName(export), Program.GetUserString(StringTable.GetText(23147), ""));

				Menu(form, "entryPickerMenuItem");
				SelectOnly(inputs, droppedName);
				List<string> refused = AnswerMessages(DialogResult.Yes, DialogResult.OK);
				Get<Button>(form, "ButtonRemove").PerformClick();
				Assert.Equal(StringTable.GetText(107375), refused[1]);
				Assert.Equal(2, inputs.Items.Count);
				Slot<Form>("Component06").Close();

				SelectOnly(inputs, droppedName);
				AnswerMessages(DialogResult.Yes);
				Raise(inputs, "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Equal(new string[] { "Main camera" }, Texts(inputs));
				Assert.Equal(None, Native.NativeMethods.FindByName(droppedName));
			});
		}

		/// <summary>
		/// A typed length and position, the slider, the two marks at the position and the
		/// slider following playback on the timer. The basic edition caps the position at 60 s; a
		/// still frame does not run the preview.
		/// </summary>
		[Fact]
		public void PositionLengthMarksAndPlayback()
		{
			Run("", form =>
			{
				TrackBar slider = Get<TrackBar>(form, "levelTrack");
				AnswerPrompt("0:02:00");
				Raise(Get<Label>(form, "targetLabel"), "OnClick");
				Assert.Equal(120F, Native.DeviceSession.GetLimit(0));

				slider.Value = 250;
				Assert.Equal(30F, form.CurrentLevel);
				Assert.Equal(0U, Native.Session.GetActiveCount());

				AnswerPrompt("0:00:45");
				Raise(Get<Label>(form, "valueLabel"), "OnClick");
				Assert.Equal(45F, form.CurrentLevel);
				Assert.Equal(375, slider.Value);
				Get<Button>(form, "ButtonBack").PerformClick();
				Assert.Equal(45F, Native.DeviceSession.GetMarkerPosition(0));

				AnswerPrompt("0:01:30");
				Raise(Get<Label>(form, "valueLabel"), "OnClick");
				Assert.Equal(60F, form.CurrentLevel);
				Get<Button>(form, "ButtonUpdate").PerformClick();
				Assert.Equal(60F, Native.DeviceSession.GetMarkerPosition(1));

				slider.Value = 0;
				Pump(100);
				Get<Button>(form, "zoomInButton").PerformClick();
				Stopwatch watch = Stopwatch.StartNew();
				while (slider.Value == 0 && watch.ElapsedMilliseconds < 5000)
				{
					Pump(50);
				}
				Assert.True(slider.Value > 0);
				Assert.Equal((int)(form.CurrentLevel / 120F * slider.Maximum), slider.Value);
				Get<Button>(form, "zoomInButton").PerformClick();
				Assert.Equal(0U, Native.Session.GetActiveCount());
			});
		}

		/// <summary>
		/// Objects added through the style gallery, listed with check boxes, hidden by the
		/// check box, moved (two selected one step up together; to the top), dragged in the
		/// preview, opened in the properties window and removed.
		/// </summary>
		[Fact]
		public void ObjectsAddShowReorderDragOpenAndRemove()
		{
			Run("", form =>
			{
				ListView objects = Get<ListView>(form, "fileList");
				for (int i = 0; i < 3; i++)
				{
					AddObject(form, "commandButton3");
				}
				Assert.Equal(3, objects.Items.Count);
				Assert.True(objects.CheckBoxes);
				string[] added = Texts(objects);
				string top = added[0], middle = added[1], bottom = added[2];
				Assert.True(Native.ArchiveReader.FindIdByName(top) > Native.ArchiveReader.FindIdByName(bottom));

				objects.Items[2].Checked = false;
				Assert.Equal(0, Info(Native.ArchiveReader.FindIdByName(bottom)).Visible);

				SelectOnly(objects, middle, bottom);
				Get<Button>(form, "ButtonNext").PerformClick();
				Assert.Equal(new string[] { middle, bottom, top }, Texts(objects));
				SelectOnly(objects, top);
				Menu(form, "clearMenuItem");
				Assert.Equal(new string[] { top, middle, bottom }, Texts(objects));

				uint id = Native.ArchiveReader.FindIdByName(middle);
				Native.ArchiveReader.DeviceInfo info = Info(id);
				info.X = 10F;
				info.Y = 10F;
				info.Width = 30F;
				info.Height = 30F;
				Native.ArchiveReader.SetInfo(id, ref info);
				PictureBox preview = Get<PictureBox>(form, "imageBox");
				int x = preview.Width / 4, y = preview.Height - preview.Height / 4, step = preview.Width / 10;
				Raise(preview, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
				Raise(preview, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x + step, y, 0));
				Raise(preview, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x + step, y, 0));
				Assert.InRange(Info(id).X, 19.5F, 20.5F);
				Assert.Equal(10F, Info(id).Y);
				Assert.Equal(new string[] { middle }, new string[] { objects.SelectedItems[0].Text });

				Slot<Form>("Component08").Hide();
				Get<Button>(form, "ButtonHelp").PerformClick();
				Assert.True(Slot<Form>("Component08").Visible);

				SelectOnly(objects, top);
				AnswerMessages(DialogResult.Yes);
				Get<Button>(form, "ButtonOptions").PerformClick();
				Assert.Equal(new string[] { middle, bottom }, Texts(objects));
				Assert.Equal(None, Native.ArchiveReader.FindIdByName(top));
			});
		}

		/// <summary>
		/// Help and about go through Program.OpenFile (the placeholder names cannot be
		/// shell-opened here, so its warning names them; basic level opens S106901); the tool
		/// windows hide with the main window when the progress window is minimised and return with
		/// it.
		/// </summary>
		[Fact]
		public void HelpOpensThroughTheShellAndToolWindowsFollowTheMainWindow()
		{
			Run("", form =>
			{
				List<string> shown = AnswerMessages(DialogResult.OK, DialogResult.OK);
				Menu(form, "aboutMenuItem");
				Menu(form, "manualMenuItem");
				Assert.Contains(StringTable.GetText(106821), shown[0]);
				Assert.Contains(StringTable.GetText(106901), shown[1]);

				Menu(form, "renderMenuItem");
				Menu(form, "entryPickerMenuItem");
				Form render = Slot<Form>("Component17");
				Form picker = Slot<Form>("Component06");
				Assert.True(render.Visible && picker.Visible);
				// No window manager runs under Xvfb to minimise a window, so the progress window's
				// Resize is raised with the state it would have (its handle not yet made).
				ProgressForm progress = new ProgressForm(form);
				progress.WindowState = FormWindowState.Minimized;
				Raise(progress, "OnResize");
				Assert.False(form.Visible || render.Visible || picker.Visible);
				progress.WindowState = FormWindowState.Normal;
				Raise(progress, "OnResize");
				Assert.True(form.Visible && render.Visible && picker.Visible);
				progress.Dispose();
			});
		}
	}
}

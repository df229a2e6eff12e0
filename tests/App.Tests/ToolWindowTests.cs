using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// Issue 9: the entry picker (EntryPickerForm), project settings (ConfigForm), template inputs
	/// (MainForm2) and align (MainForm6), each opened from the main window (MainWindow in
	/// GalleryTests.cs).
	/// </summary>
	public class ToolWindowTests
	{
		private static Native.NativeMethods.PageEntry Entry(uint input)
		{
			return (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(Native.NativeMethods.GetEntry(input), typeof(Native.NativeMethods.PageEntry));
		}

		private static void Select(MainForm form, string name)
		{
			ListView inputs = MainWindow.Get<ListView>(form, "itemList");
			inputs.SelectedItems.Clear();
			foreach (ListViewItem item in inputs.Items)
			{
				item.Selected = item.Text == name;
			}
		}

		private static Native.ArchiveReader.DeviceInfo Object(uint id)
		{
			return (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(Native.ArchiveReader.GetEntry(id), typeof(Native.ArchiveReader.DeviceInfo));
		}

		/// <summary>
		/// Answers the next showing of a file dialog (Mono's own dialog form) with the given file.
		/// </summary>
		private static void AnswerFileDialog(FileDialog dialog, string path)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) =>
			{
				Form shown = MainWindow.Get<Form>(dialog, "form");
				if (shown == null || !shown.Visible)
				{
					return;
				}
				timer.Stop();
				timer.Dispose();
				MainWindow.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
				MainWindow.Get<Button>(dialog, "openSaveButton").PerformClick();
			};
			timer.Start();
		}

		[Fact]
		public void EntryPickerOkKeepsAndCancelRestores()
		{
			MainWindow.Run("", form =>
			{
				uint image = MainWindow.AddInput(form, "picker-image.png");
				// the stand-in decodes no media: the image gets its length (the opacity range) here
				Native.NativeMethods.PageEntry prepared = Entry(image);
				prepared.Length = 60f;
				prepared.MaxOpacity = 100f;
				Native.NativeMethods.SetEntry(image, ref prepared);
				Select(form, "picker-image");
				MainWindow.Menu(form, "entryPickerMenuItem");
				EntryPickerForm picker = MainWindow.Slot<EntryPickerForm>("Component06");
				Assert.Equal("picker-image", MainWindow.Get<ComboBox>(picker, "comboBoxLayers").SelectedItem);
				TextBox scale = MainWindow.Get<TextBox>(picker, "textLayerScale");
				scale.Text = "2";
				MainWindow.Call(picker, "textLayerScale_KeyDown", scale, new KeyEventArgs(Keys.Enter));
				TrackBar opacity = MainWindow.Get<TrackBar>(picker, "trackBarLayOpacity");
				opacity.Value = opacity.Maximum / 2;
				Assert.Equal(2f, Entry(image).Scale);
				MainWindow.Get<Button>(picker, "ButtonOk").PerformClick();
				Assert.False(picker.Visible);
				Assert.Equal(30f, Entry(image).Opacity);
				Assert.Equal(2f, Entry(image).Scale);

				MainWindow.Menu(form, "entryPickerMenuItem");
				scale.Text = "3";
				MainWindow.Call(picker, "textLayerScale_KeyDown", scale, new KeyEventArgs(Keys.Enter));
				opacity.Value = 0;
				Assert.Equal(3f, Entry(image).Scale);
				Assert.Equal(0f, Entry(image).Opacity);
				MainWindow.Get<Button>(picker, "ButtonCancel").PerformClick();
				Assert.Equal(2f, Entry(image).Scale);
				Assert.Equal(30f, Entry(image).Opacity);
			});
		}

		[Fact]
		public void ProjectSettingsOkKeepsNameAndValueOnReopen()
		{
			MainWindow.Run("", form =>
			{
				MainWindow.WhenShown<ConfigForm>(settings =>
				{
					MainWindow.Get<TextBox>(settings, "deviceNameTextBox").Text = "Track day";
					MainWindow.Get<CheckBox>(settings, "memoryCheckBox").Checked = true;
					MainWindow.Get<TextBox>(settings, "memoryTextBox").Text = "90";
					MainWindow.Get<Button>(settings, "okButton").PerformClick();
				});
				MainWindow.Menu(form, "projectSettingsMenuItem");
				Assert.Equal("Track day", Native.DeviceSession.GetDeviceName());
				string name = null, value = null;
				MainWindow.WhenShown<ConfigForm>(settings =>
				{
					name = MainWindow.Get<TextBox>(settings, "deviceNameTextBox").Text;
					value = MainWindow.Get<TextBox>(settings, "memoryTextBox").Text;
					MainWindow.Get<Button>(settings, "cancelButton").PerformClick();
				});
				MainWindow.Menu(form, "projectSettingsMenuItem");
				Assert.Equal("Track day", name);
				Assert.Equal(90f, Native.FloatText.Parse(value));
			});
		}

		[Fact]
		public void TemplateInputsDoneBindsTheObjectsAndCancelChangesNothing()
		{
			string template = Path.Combine(Path.GetTempPath(), "two-slots.template");
			File.WriteAllText(template, "slot=Video,1\nslot=Data,4\nobject=10,0\nobject=30,1\n");
			string media = Path.Combine(Path.GetTempPath(), "template-new.csv");
			File.WriteAllText(media, "x");
			MainWindow.Run("", form =>
			{
				uint video = MainWindow.AddInput(form, "template-video.mp4");
				uint objects = Native.DispObjApi.DispObjCount();
				uint inputs = Native.InputApi.InputCount();

				MainWindow.WhenShown<MainForm2>(window => MainWindow.Get<Button>(window, "cancelButton").PerformClick());
				Assert.True(form.LoadDocument(template, 0u) < 0);
				Assert.Equal(objects, Native.DispObjApi.DispObjCount());

				MainWindow.WhenShown<MainForm2>(window =>
				{
					MainWindow.Get<ComboBox>(window, "slotCombo1").SelectedItem = "template-video";
					AnswerFileDialog(MainWindow.Get<OpenFileDialog>(window, "openFileDialog"), media);
					MainWindow.Get<Button>(window, "browseButton2").PerformClick();
					Assert.Equal("template-new", MainWindow.Get<ComboBox>(window, "slotCombo2").SelectedItem);
					MainWindow.Get<Button>(window, "doneButton").PerformClick();
				});
				Assert.True(form.LoadDocument(template, 0u) >= 0);
				Assert.Equal(inputs + 1, Native.InputApi.InputCount());
				uint added = Native.NativeMethods.FindByName("template-new");
				Assert.Equal(objects + 2, Native.DispObjApi.DispObjCount());
				Assert.Equal((byte)video, Object(objects).Input);
				Assert.Equal((byte)added, Object(objects + 1).Input);
			});
		}

		[Fact]
		public void AlignOkWritesTheThreeValuesAndRefusesATypedNonNumber()
		{
			MainWindow.Run("", form =>
			{
				uint item = MainWindow.AddInput(form, "align-item.mp4");
				uint reference = MainWindow.AddInput(form, "align-reference.mp4");
				Native.DeviceSession.SetMemorySize(100f);
				Select(form, "align-item");
				float zoom = -1f, target = -1f;
				MainWindow.WhenShown<MainForm6>(align =>
				{
					MainWindow.Get<ComboBox>(align, "primaryList").SelectedItem = "align-item";
					MainWindow.Get<ComboBox>(align, "secondaryList").SelectedItem = "align-reference";
					TrackBar primary = MainWindow.Get<TrackBar>(align, "primaryTrackBar");
					TrackBar secondary = MainWindow.Get<TrackBar>(align, "secondaryTrackBar");
					primary.Value = primary.Maximum / 2;
					secondary.Value = secondary.Maximum / 4;
					Button play = MainWindow.Get<Button>(align, "browseButton");
					play.PerformClick();
					Assert.True(MainWindow.Get<Timer>(align, "refreshTimer").Enabled);
					play.PerformClick();
					TextBox speed = MainWindow.Get<TextBox>(align, "statusBox");
					double before = MainWindow.Get<double>(align, "parsedValue");
					speed.Text = "fast";
					MainWindow.Call(align, "HandleThresholdKeyDown", speed, new KeyEventArgs(Keys.Enter));
					Assert.Equal(before, MainWindow.Get<double>(align, "parsedValue"));
					speed.Text = "2";
					MainWindow.Call(align, "HandleThresholdKeyDown", speed, new KeyEventArgs(Keys.Enter));
					Assert.Equal(2.0, MainWindow.Get<double>(align, "parsedValue"));
					zoom = (float)MainWindow.Get<double>(align, "zoomValue");
					target = (float)MainWindow.Get<double>(align, "targetValue");
					MainWindow.Get<Button>(align, "applyButton").PerformClick();
				});
				MainWindow.Menu(form, "alignMenuItem");
				Native.NativeMethods.PageEntry entry = Entry(item);
				Assert.Equal(2f, entry.Parsed);
				Assert.Equal(zoom, entry.Zoom);
				Assert.Equal(target, entry.Target);
				Assert.NotEqual(0f, entry.Target);

				MainWindow.WhenShown<MainForm6>(align => MainWindow.Get<Button>(align, "applyButton").PerformClick());
				MainWindow.Menu(form, "alignMenuItem");
				Assert.Equal(entry.Zoom, Entry(item).Zoom);
				Assert.Equal(entry.Target, Entry(item).Target);
			});
		}
	}
}

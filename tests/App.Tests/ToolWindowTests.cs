using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The entry picker (EntryPickerForm), project settings (ConfigForm), template inputs
	/// (MainForm2) and align (MainForm6), each opened from the main window.
	/// </summary>
	public class ToolWindowTests
	{
		private static Native.NativeMethods.PageEntry Entry(uint input)
		{
			return Read<Native.NativeMethods.PageEntry>(Native.NativeMethods.GetEntry(input));
		}

		private static Native.ArchiveReader.DeviceInfo Object(uint id)
		{
			return Read<Native.ArchiveReader.DeviceInfo>(Native.ArchiveReader.GetEntry(id));
		}

		[Fact]
		public void EntryPickerOkKeepsAndCancelRestores()
		{
			Run("", form =>
			{
				uint image = AddInput(form, "picker-image.png");
				// a still image's opacity goes up to 100, in a new project too
				SelectOnly(Get<ListView>(form, "itemList"), "picker-image");
				Menu(form, "entryPickerMenuItem");
				EntryPickerForm picker = Slot<EntryPickerForm>("Component06");
				Assert.Equal("picker-image", Get<ComboBox>(picker, "comboBoxLayers").SelectedItem);
				TextBox scale = Get<TextBox>(picker, "textLayerScale");
				scale.Text = "2";
				Call(picker, "textLayerScale_KeyDown", scale, new KeyEventArgs(Keys.Enter));
				TrackBar opacity = Get<TrackBar>(picker, "trackBarLayOpacity");
				opacity.Value = opacity.Maximum / 2;
				Assert.Equal(2f, Entry(image).Scale);
				Assert.Equal("2", scale.Text);
				Get<Button>(picker, "ButtonOk").PerformClick();
				Assert.False(picker.Visible);
				Assert.Equal(50f, Entry(image).Opacity);
				Assert.Equal(2f, Entry(image).Scale);

				Menu(form, "entryPickerMenuItem");
				scale.Text = "3";
				Call(picker, "textLayerScale_KeyDown", scale, new KeyEventArgs(Keys.Enter));
				opacity.Value = 0;
				Assert.Equal(3f, Entry(image).Scale);
				Assert.Equal(0f, Entry(image).Opacity);
				Get<Button>(picker, "ButtonCancel").PerformClick();
				Assert.Equal(2f, Entry(image).Scale);
				Assert.Equal(50f, Entry(image).Opacity);
			});
		}

		[Fact]
		public void ProjectSettingsOkKeepsNameAndValueOnReopen()
		{
			Run("", form =>
			{
				WhenShown<ConfigForm>(settings =>
				{
					Get<TextBox>(settings, "deviceNameTextBox").Text = "Track day";
					Get<CheckBox>(settings, "memoryCheckBox").Checked = true;
					Get<TextBox>(settings, "memoryTextBox").Text = "90";
					Get<Button>(settings, "okButton").PerformClick();
				});
				Menu(form, "projectSettingsMenuItem");
				Assert.Equal("Track day", Native.DeviceSession.GetDeviceName());
				string name = null, value = null;
				WhenShown<ConfigForm>(settings =>
				{
					name = Get<TextBox>(settings, "deviceNameTextBox").Text;
					value = Get<TextBox>(settings, "memoryTextBox").Text;
					Get<Button>(settings, "cancelButton").PerformClick();
				});
				Menu(form, "projectSettingsMenuItem");
				Assert.Equal("Track day", name);
				Assert.Equal(90f, Native.FloatText.Parse(value));
			});
		}

		/// <summary>
		/// The template opened from the Open menu (its browser's file dialog): Cancel in the
		/// template inputs loads nothing; Done, with a new input browsed for, adds the objects
		/// bound to the chosen inputs.
		/// </summary>
		[Fact]
		public void TemplateInputsDoneBindsTheObjectsAndCancelChangesNothing()
		{
			string folder = Folder();
			string template = Path.Combine(folder, "two-slots.template");
			File.WriteAllText(template, "slot=Video,1\nslot=Data,4\nobject=10,0\nobject=30,1\n");
			string media = Path.Combine(folder, "template-new.csv");
			File.WriteAllText(media, "x");
			string dropped = Path.Combine(Path.GetTempPath(), "template-dropped.csv");
			File.WriteAllText(dropped, "x");
			Run("", form =>
			{
				uint video = AddInput(form, "template-video.mp4");
				uint objects = Native.DispObjApi.DispObjCount();

				// A file a slot's browse added stays an input after Cancel, and the list shows it.
				bool asked = false;
				WhenShown<MainForm2>(window =>
				{
					asked = true;
					AnswerFile(Get<OpenFileDialog>(window, "openFileDialog"), dropped);
					Get<Button>(window, "browseButton2").PerformClick();
					Get<Button>(window, "cancelButton").PerformClick();
				});
				Open(form, template);
				Assert.True(asked);
				Assert.Equal(objects, Native.DispObjApi.DispObjCount());
				Assert.Equal("template-dropped", Get<ListView>(form, "itemList").Items[1].Text);
				uint inputs = Native.InputApi.InputCount();

				WhenShown<MainForm2>(window =>
				{
					Get<ComboBox>(window, "slotCombo1").SelectedItem = "template-video";
					AnswerFile(Get<OpenFileDialog>(window, "openFileDialog"), media);
					Get<Button>(window, "browseButton2").PerformClick();
					Assert.Equal("template-new", Get<ComboBox>(window, "slotCombo2").SelectedItem);
					Get<Button>(window, "doneButton").PerformClick();
				});
				Open(form, template);
				Assert.Equal(inputs + 1, Native.InputApi.InputCount());
				uint added = Native.NativeMethods.FindByName("template-new");
				Assert.Equal(objects + 2, Native.DispObjApi.DispObjCount());
				Assert.Equal((byte)video, Object(objects).Input);
				Assert.Equal((byte)added, Object(objects + 1).Input);
			});
		}

		/// <summary>
		/// File > Open with the file typed into the browser's file dialog; a file the program
		/// refuses leaves the browser open, and it is closed.
		/// </summary>
		private static void Open(MainForm form, string file)
		{
			WhenShown<FileBrowserForm>(browser =>
			{
				AnswerFile(Get<OpenFileDialog>(browser, "fileDialog"), file);
				Get<Button>(browser, "confirmButton").PerformClick();
				if (browser.Visible)
				{
					browser.Close();
				}
			});
			// Open asks first to save a modified document; this one counts as saved.
			form.IsModified = false;
			Menu(form, "openMenuItem");
		}

		[Fact]
		public void AlignOkWritesTheThreeValuesAndRefusesATypedNonNumber()
		{
			Run("", form =>
			{
				uint item = AddInput(form, "align-item.mp4");
				uint reference = AddInput(form, "align-reference.mp4");
				Native.DeviceSession.SetMemorySize(100f);
				SelectOnly(Get<ListView>(form, "itemList"), "align-item");
				float zoom = -1f, target = -1f;
				WhenShown<MainForm6>(align =>
				{
					Get<ComboBox>(align, "primaryList").SelectedItem = "align-item";
					Get<ComboBox>(align, "secondaryList").SelectedItem = "align-reference";
					TrackBar primary = Get<TrackBar>(align, "primaryTrackBar");
					TrackBar secondary = Get<TrackBar>(align, "secondaryTrackBar");
					primary.Value = primary.Maximum / 2;
					secondary.Value = secondary.Maximum / 4;
					Button play = Get<Button>(align, "browseButton");
					play.PerformClick();
					Assert.True(Get<Timer>(align, "refreshTimer").Enabled);
					play.PerformClick();
					TextBox speed = Get<TextBox>(align, "statusBox");
					double before = Get<double>(align, "parsedValue");
					speed.Text = "fast";
					Call(align, "HandleThresholdKeyDown", speed, new KeyEventArgs(Keys.Enter));
					Assert.Equal(before, Get<double>(align, "parsedValue"));
					speed.Text = "2";
					Call(align, "HandleThresholdKeyDown", speed, new KeyEventArgs(Keys.Enter));
					Assert.Equal(2.0, Get<double>(align, "parsedValue"));
					zoom = (float)Get<double>(align, "zoomValue");
					target = (float)Get<double>(align, "targetValue");
					Get<Button>(align, "applyButton").PerformClick();
				});
				Menu(form, "alignMenuItem");
				Native.NativeMethods.PageEntry entry = Entry(item);
				Assert.Equal(2f, entry.Parsed);
				Assert.Equal(zoom, entry.Zoom);
				Assert.Equal(target, entry.Target);
				Assert.NotEqual(0f, entry.Target);

				WhenShown<MainForm6>(align => Get<Button>(align, "applyButton").PerformClick());
				Menu(form, "alignMenuItem");
				Assert.Equal(entry.Zoom, Entry(item).Zoom);
				Assert.Equal(entry.Target, Entry(item).Target);
			});
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The export dialog (ConfigurationForm with ProgressForm and AboutForm) from
	/// the main window's render menu item, and the input properties (ConverterForm with its
	/// sub-dialogs) from the input list's properties command, against the engine stand-in.
	/// </summary>
	public class RenderAndInputDialogTests
	{
		/// <summary>The project length typed into the main window's length label.</summary>
		private static void SetLength(MainForm form, string text)
		{
			AnswerPrompt(text);
			Raise(Get<Label>(form, "targetLabel"), "OnClick");
		}

		private static ConfigurationForm OpenExport(MainForm form)
		{
			Menu(form, "renderMenuItem");
			ConfigurationForm export = Slot<ConfigurationForm>("Component17");
			Assert.True(export.Visible);
			return export;
		}

		/// <summary>Range radio, both ends ticked, times typed.</summary>
		private static void SetRange(ConfigurationForm export, string from, string to)
		{
			Get<RadioButton>(export, "allPagesRadio").Checked = true;
			Get<CheckBox>(export, "checkBoxAverage").Checked = true;
			Get<CheckBox>(export, "checkBoxLive").Checked = true;
			Get<TextBox>(export, "textBoxFrom").Text = from;
			Get<TextBox>(export, "textBoxFiltered").Text = to;
		}

		private static int Saved(int slot)
		{
			return Program.GetUserInt(StringTable.GetText(slot), -1);
		}

		[Fact]
		public void ExportDialogShowsTheSavedSettingsAndTakesRangeSizeAndQuality()
		{
			Program.SetUserInt(StringTable.GetText(43614), 1920);
			Program.SetUserInt(StringTable.GetText(43637), 1080);
			Program.SetUserInt(StringTable.GetText(43741), 10000);
			Run("", form =>
			{
				AddInput(form, "render-open.mp4");
				SetLength(form, "0:00:05.000");
				ConfigurationForm export = OpenExport(form);
				ComboBox size = Get<ComboBox>(export, "comboBoxQuality");
				ComboBox quality = Get<ComboBox>(export, "comboBoxMode");
				Assert.Equal(3, size.SelectedIndex);
				Assert.Equal(2, quality.SelectedIndex);
				Assert.True(Get<RadioButton>(export, "rangeRadio").Checked);
				Assert.False(Get<TextBox>(export, "textBoxFrom").Enabled);

				size.SelectedIndex = 1;
				quality.SelectedIndex = 0;
				SetRange(export, "0:00:01.000", "0:00:03.000");
				Assert.Equal(854u, Get<uint>(export, "colorDepth"));
				Assert.Equal(480u, Get<uint>(export, "compressionLevel"));
				Assert.Equal(2000, (int)Get<Native.PaperSize>(export, "activeTheme"));
				Assert.True(Get<TextBox>(export, "textBoxFrom").Enabled);
				Assert.True(Get<TextBox>(export, "textBoxFiltered").Enabled);
				Get<Button>(export, "cancelButton").PerformClick();
				Assert.False(export.Visible);
			});
		}

		[Fact]
		public void ExportWritesTheFileCountsToTheEndAndKeepsTheSettings()
		{
			string path = Path.Combine(Path.GetTempPath(), "render-export-test.mp4");
			File.Delete(path);
			Run("", form =>
			{
				AddInput(form, "render-export.mp4");
				SetLength(form, "0:00:02.000");
				ConfigurationForm export = OpenExport(form);
				Get<ComboBox>(export, "comboBoxQuality").SelectedIndex = 4;
				Get<CheckBox>(export, "checkBoxHardware").Checked = true;
				SetRange(export, "0:00:01.000", "0:00:01.400");
				AnswerFile(Get<SaveFileDialog>(export, "saveDialog"), path);
				int details = 0;
				int progress = -1;
				List<string> messages = null;
				Timer watch = new Timer();
				watch.Interval = 20;
				watch.Tick += (s, e) =>
				{
					foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
					{
						AboutForm about = open as AboutForm;
						if (about != null && about.Visible && about.DialogResult == DialogResult.None)
						{
							details++;
							Get<Button>(about, "okButton").PerformClick();
						}
						ProgressForm running = open as ProgressForm;
						if (running != null && running.Visible)
						{
							progress = Get<ProgressBar>(running, "_progressBar").Value;
							messages = messages ?? AnswerMessages(DialogResult.OK);
						}
					}
				};
				watch.Start();
				Get<Button>(export, "okButton").PerformClick();
				watch.Dispose();

				Assert.True(File.Exists(path));
				Assert.Equal(100, progress);
				Assert.Equal(new[] { StringTable.GetText(42728) }, messages);
				Assert.Equal(2, details);
				Assert.Equal(DialogResult.OK, export.DialogResult);
				Assert.Equal(3840, Saved(43614));
				Assert.Equal(2160, Saved(43637));
				Assert.Equal(2, Saved(43808));
				ConfigurationForm again = OpenExport(form);
				Assert.Equal(4, Get<ComboBox>(again, "comboBoxQuality").SelectedIndex);
				Assert.True(Get<CheckBox>(again, "checkBoxHardware").Checked);
				again.Close();
			});
		}

		[Fact]
		public void ExportCancelledWhileRunningAsksOnceAndAnEmptyRangeIsRefused()
		{
			string path = Path.Combine(Path.GetTempPath(), "render-cancel-test.mp4");
			File.Delete(path);
			Run("", form =>
			{
				AddInput(form, "render-cancel.mp4");
				SetLength(form, "0:00:09.000");
				ConfigurationForm export = OpenExport(form);
				Get<CheckBox>(export, "checkBoxHardware").Checked = false;
				SetRange(export, "0:00:02.000", "0:00:02.000");
				List<string> refused = AnswerMessages(DialogResult.OK);
				Get<Button>(export, "okButton").PerformClick();
				Assert.Equal(new[] { StringTable.GetText(46955) }, refused);
				Assert.True(export.Visible);

				SetRange(export, "0:00:01.000", "0:00:08.000");
				AnswerFile(Get<SaveFileDialog>(export, "saveDialog"), path);
				List<string> asked = null;
				bool stoppedOnNo = false;
				WhenShown<ProgressForm>(running =>
				{
					// The close box: No keeps it running, Yes stops it.
					asked = AnswerMessages(DialogResult.No, DialogResult.Yes);
					running.Close();
					stoppedOnNo = Native.Renderer.GetState() == 0;
					running.Close();
				});
				Get<Button>(export, "okButton").PerformClick();
				Assert.Equal(2, asked.Count);
				Assert.False(stoppedOnNo);
				Assert.Equal(0u, Native.Renderer.GetState());
				Assert.True(Native.Renderer.GetCurrentTime() < 8f);
				Assert.True(export.Visible);
				export.Close();
			});
		}

		// ---- input properties ----

		private static NativeMethods.Codec.RecordStatus Adjust(uint id)
		{
			return Read<NativeMethods.Codec.RecordStatus>(NativeMethods.Codec.GetRecordStatus(id));
		}

		private static NativeMethods.Codec.DeviceRecord Main(uint id)
		{
			return Read<NativeMethods.Codec.DeviceRecord>(NativeMethods.Codec.GetDeviceRecord(id));
		}

		private static NativeMethods.Codec.CaptureOptions Data(uint id)
		{
			return Read<NativeMethods.Codec.CaptureOptions>(NativeMethods.Codec.GetCaptureOptions(id));
		}

		private static Native.NativeMethods.CaptureOptions View(uint id)
		{
			return Read<Native.NativeMethods.CaptureOptions>(Native.NativeMethods.GetCaptureOptions(id));
		}

		/// <summary>
		/// A video input whose frame size the engine reports as 640 x 360 (added last: the main
		/// window's list reads the same field as a parent id, see PageEntry.ParentId).
		/// </summary>
		private static uint AddVideo(MainForm form, string name)
		{
			uint id = AddInput(form, name);
			NativeMethods.Codec.DeviceRecord main = Main(id);
			main.Width = 640;
			main.Height = 360;
			Native.NativeMethods.SetPrimaryRecord(id, ref main);
			return id;
		}

		/// <summary>Selects the input in the main window's list and runs its properties command.</summary>
		private static ConverterForm OpenProperties(MainForm form, uint id)
		{
			SelectOnly(Get<ListView>(form, "itemList"), Native.NativeMethods.GetRecordName(id));
			Menu(form, "inputPropertiesMenuItem");
			ConverterForm window = Slot<ConverterForm>("Component04");
			Assert.True(window.Visible);
			return window;
		}

		private static void Mouse(Control control, string method, int x, int y)
		{
			Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		[Fact]
		public void InputPropertiesOkKeepsTheEditsAndCancelDropsThem()
		{
			Run("", form =>
			{
				uint data = AddInput(form, "props-data.gpx");
				uint id = AddVideo(form, "props-video.mp4");
				ConverterForm window = OpenProperties(form, id);
				Assert.Equal("props-video", Get<Label>(window, "nameLabel").Text);
				Get<NumericUpDown>(window, "levelUpDown").Value = 77;
				Form picker = Get<Form>(Native.ColorPicker, "form");
				WhenShown(f => f == picker, shown =>
				{
					Native.ColorPicker.Color = Color.FromArgb(200, 10, 20);
					Call(Native.ColorPicker, "OnClickOkButton", null, EventArgs.Empty);
				});
				Raise(Get<PictureBox>(window, "logoPicture"), "OnClick");
				Get<NumericUpDown>(window, "leftMarginUpDown").Value = 40;
				Get<NumericUpDown>(window, "topMarginUpDown").Value = 30;
				Panel preview = Get<Panel>(window, "previewPanel");
				Mouse(preview, "OnMouseDown", 100, 100);
				Mouse(preview, "OnMouseMove", 90, 95);
				Mouse(preview, "OnMouseUp", 90, 95);
				Get<TextBox>(window, "intervalTextBox").Text = "2.5";
				Call(window, "HandleIdleTick", null, EventArgs.Empty);
				// A number typed into a spin box at the window's first opening is taken.
				Get<NumericUpDown>(window, "gainUpDown").Text = "3";
				Get<Button>(window, "okButton").PerformClick();

				Assert.Equal(3, Adjust(id).Gain);
				Assert.Equal(77, Adjust(id).Level);
				Assert.Equal(200, Adjust(id).ColorR);
				Assert.Equal(2.5f, Main(id).Interval);
				window = OpenProperties(form, id);
				Assert.Equal(77m, Get<NumericUpDown>(window, "levelUpDown").Value);
				Assert.Equal(Color.FromArgb(200, 10, 20).ToArgb(), Get<PictureBox>(window, "logoPicture").BackColor.ToArgb());
				Assert.Equal(30m, Get<NumericUpDown>(window, "leftMarginUpDown").Value);
				Assert.Equal(25m, Get<NumericUpDown>(window, "topMarginUpDown").Value);
				Assert.Equal("2.5", Get<TextBox>(window, "intervalTextBox").Text);

				window.Hide();
				window = OpenProperties(form, data);
				Get<NumericUpDown>(window, "triggerLevelUpDown").Value = 12;
				Get<Button>(window, "okButton").PerformClick();
				Assert.Equal(12, Data(data).TriggerLevel);
				window = OpenProperties(form, data);
				Assert.Equal(12m, Get<NumericUpDown>(window, "triggerLevelUpDown").Value);
				window.Hide();

				window = OpenProperties(form, id);
				Get<NumericUpDown>(window, "levelUpDown").Value = 99;
				Assert.Equal(99, Adjust(id).Level);
				Get<Button>(window, "cancelButton").PerformClick();
				Assert.Equal(77, Adjust(id).Level);
				window = OpenProperties(form, id);
				Assert.Equal(77m, Get<NumericUpDown>(window, "levelUpDown").Value);
				window.Hide();

				// A new name kept by OK shows in the main window's list.
				window = OpenProperties(form, data);
				Get<TextBox>(window, "nameTextBox").Text = "props-track";
				Get<Button>(window, "okButton").PerformClick();
				Assert.Equal("props-track", Get<ListView>(form, "itemList").Items[0].Text);
			});
		}
	
		[Fact]
		public void InputSettingsGoToAFileAndIntoTheOtherInputAndTheMediaIsReplaced()
		{
			string folder = Folder();
			string profile = Path.Combine(folder, "props-profile.dat");
			string media = Path.Combine(folder, "props-replaced.mov");
			File.Delete(profile);
			File.WriteAllText(media, "x");
			Run("", form =>
			{
				uint data = AddInput(form, "props-source.gpx");
				uint video = AddVideo(form, "props-target.mp4");
				ConverterForm window = OpenProperties(form, data);
				Get<NumericUpDown>(window, "triggerLevelUpDown").Value = 33;
				AnswerFile(Get<SaveFileDialog>(window, "saveDialog"), profile);
				Get<Button>(window, "exportButton").PerformClick();
				Assert.True(File.Exists(profile));
				Get<Button>(window, "okButton").PerformClick();

				window = OpenProperties(form, video);
				AnswerFile(Get<OpenFileDialog>(window, "openDialog"), profile);
				Get<Button>(window, "importButton").PerformClick();
				Assert.Equal(33, Data(video).TriggerLevel);
				Assert.Equal(33m, Get<NumericUpDown>(window, "triggerLevelUpDown").Value);

				AnswerFile(Get<OpenFileDialog>(window, "openDialog"), media);
				Get<Button>(window, "replaceButton").PerformClick();
				Assert.Equal(media, Native.ToFileName(Main(video).FilePath));
				Get<Button>(window, "okButton").PerformClick();
				Assert.Equal(media, Native.ToFileName(Main(video).FilePath));
			});
		}

		[Fact]
		public void SubDialogsWriteTheRecordOnOkAndTheViewDialogCancelRestores()
		{
			Run("", form =>
			{
				uint id = AddVideo(form, "props-sub.mp4");
				ConverterForm window = OpenProperties(form, id);
				WhenShown<ScaleDialog>(scale =>
				{
					Get<NumericUpDown>(scale, "scaleUpDown").Value = 2.5m;
					Get<Button>(scale, "okButton").PerformClick();
				});
				Get<Button>(window, "scaleButton").PerformClick();
				Assert.Equal(2.5f, Adjust(id).Scale);

				WhenShown<LayerDialog>(layer =>
				{
					Get<NumericUpDown>(layer, "offsetUpDown").Value = 1.5m;
					Get<Button>(layer, "okButton").PerformClick();
				});
				Get<Button>(window, "layerButton").PerformClick();
				Assert.Equal(1.5f, Main(id).Offset);

				double before = View(id).Width;
				decimal target = before == 40.0 ? 41m : 40m;
				WhenShown<CaptureSettingsForm>(view =>
				{
					Get<NumericUpDown>(view, "numFOVV").Value = target;
					Get<Button>(view, "btnOkayB").PerformClick();
				});
				Get<Button>(window, "viewButton").PerformClick();
				double kept = View(id).Width;
				Assert.Equal((double)target, kept);

				decimal shown = -1m;
				WhenShown<CaptureSettingsForm>(view =>
				{
					NumericUpDown field = Get<NumericUpDown>(view, "numFOVV");
					shown = field.Value;
					field.Value = 50m;
					Get<Button>(view, "btnCancelB").PerformClick();
				});
				Get<Button>(window, "viewButton").PerformClick();
				Assert.Equal(target, shown);
				Assert.Equal(kept, View(id).Width);
				window.Hide();
			});
		}
	}
}

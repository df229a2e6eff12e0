using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// Issues 6 and 7: the export dialog (ConfigurationForm with ProgressForm and AboutForm) from
	/// the main window's render menu item, and the input properties (ConverterForm with its
	/// sub-dialogs) from the input list's properties command, against the engine stand-in.
	/// </summary>
	public class RenderAndInputDialogTests
	{
		private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		/// <summary>
		/// The program keeps its windows in static slots; each test runs its own main window on
		/// its own thread, so the slots start empty as they do at the program's start.
		/// </summary>
		public RenderAndInputDialogTests()
		{
			Type store = typeof(MainForm).GetNestedType("FlagStore", BindingFlags.NonPublic);
			store.GetField("Component04").SetValue(null, null);
			store.GetField("Component17").SetValue(null, null);
		}

		/// <summary>The project length typed into the main window's length label.</summary>
		private static void SetLength(MainForm form, string text)
		{
			Shown<InputKind>(prompt =>
			{
				MainWindow.Get<TextBox>(prompt, "inputBox").Text = text;
				MainWindow.Get<Button>(prompt, "okButton").PerformClick();
			});
			MainWindow.Click(MainWindow.Get<Label>(form, "targetLabel"));
		}

		/// <summary>
		/// Acts on the window find returns once it shows, again every few ticks while it still
		/// shows (an answer given before its modal loop starts is lost), then stops.
		/// </summary>
		private static void WhileShown(Func<Form> find, Action<Form> act)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			int ticks = 0;
			Form seen = null;
			timer.Tick += (s, e) =>
			{
				Form window = seen ?? find();
				if (window == null || !window.Visible || window.IsDisposed)
				{
					if (seen != null)
					{
						timer.Dispose();
					}
					return;
				}
				seen = window;
				if (ticks++ % 10 == 1)
				{
					act(window);
				}
			};
			timer.Start();
		}

		/// <summary>Fills in and accepts a file dialog (Mono's own) the next call opens.</summary>
		private static void WhenFileDialog(FileDialog dialog, string path)
		{
			Form window = (Form)typeof(CommonDialog).GetField("form", Any).GetValue(dialog);
			WhileShown(() => window, shown =>
			{
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
				typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
			});
		}

		/// <summary>Reads the next message box (Mono's MessageBoxForm) and closes it with result.</summary>
		private static void WhenMessage(DialogResult result, Action<string> seen)
		{
			bool told = false;
			WhileShown(() =>
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.GetType().Name == "MessageBoxForm")
					{
						return open;
					}
				}
				return null;
			}, box =>
			{
				if (!told)
				{
					seen((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
					told = true;
				}
				box.DialogResult = result;
			});
		}

		private static ConfigurationForm OpenExport(MainForm form)
		{
			MainWindow.Menu(form, "renderMenuItem");
			ConfigurationForm export = MainWindow.Slot<ConfigurationForm>("Component17");
			Assert.True(export.Visible);
			return export;
		}

		/// <summary>Range radio, both ends ticked, times typed.</summary>
		private static void SetRange(ConfigurationForm export, string from, string to)
		{
			MainWindow.Get<RadioButton>(export, "allPagesRadio").Checked = true;
			MainWindow.Get<CheckBox>(export, "checkBoxAverage").Checked = true;
			MainWindow.Get<CheckBox>(export, "checkBoxLive").Checked = true;
			MainWindow.Get<TextBox>(export, "textBoxFrom").Text = from;
			MainWindow.Get<TextBox>(export, "textBoxFiltered").Text = to;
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
			MainWindow.Run("", form =>
			{
				MainWindow.AddInput(form, "render-open.mp4");
				SetLength(form, "0:00:05.000");
				ConfigurationForm export = OpenExport(form);
				ComboBox size = MainWindow.Get<ComboBox>(export, "comboBoxQuality");
				ComboBox quality = MainWindow.Get<ComboBox>(export, "comboBoxMode");
				Assert.Equal(3, size.SelectedIndex);
				Assert.Equal(2, quality.SelectedIndex);
				Assert.True(MainWindow.Get<RadioButton>(export, "rangeRadio").Checked);
				Assert.False(MainWindow.Get<TextBox>(export, "textBoxFrom").Enabled);

				size.SelectedIndex = 1;
				quality.SelectedIndex = 0;
				SetRange(export, "0:00:01.000", "0:00:03.000");
				Assert.Equal(854u, MainWindow.Get<uint>(export, "colorDepth"));
				Assert.Equal(480u, MainWindow.Get<uint>(export, "compressionLevel"));
				Assert.Equal(2000, (int)MainWindow.Get<Native.PaperSize>(export, "activeTheme"));
				Assert.True(MainWindow.Get<TextBox>(export, "textBoxFrom").Enabled);
				Assert.True(MainWindow.Get<TextBox>(export, "textBoxFiltered").Enabled);
				MainWindow.Get<Button>(export, "cancelButton").PerformClick();
				Assert.False(export.Visible);
			});
		}

		[Fact]
		public void ExportWritesTheFileCountsToTheEndAndKeepsTheSettings()
		{
			string path = Path.Combine(Path.GetTempPath(), "render-export-test.mp4");
			File.Delete(path);
			MainWindow.Run("", form =>
			{
				MainWindow.AddInput(form, "render-export.mp4");
				SetLength(form, "0:00:02.000");
				ConfigurationForm export = OpenExport(form);
				MainWindow.Get<ComboBox>(export, "comboBoxQuality").SelectedIndex = 4;
				MainWindow.Get<CheckBox>(export, "checkBoxHardware").Checked = true;
				SetRange(export, "0:00:01.000", "0:00:01.400");
				WhenFileDialog(MainWindow.Get<SaveFileDialog>(export, "saveDialog"), path);
				int details = 0;
				int progress = -1;
				string message = null;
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
							MainWindow.Get<Button>(about, "okButton").PerformClick();
						}
						ProgressForm running = open as ProgressForm;
						if (running != null && running.Visible)
						{
							progress = MainWindow.Get<ProgressBar>(running, "_progressBar").Value;
							if (message == null)
							{
								WhenMessage(DialogResult.OK, text => message = text);
								message = "";
							}
						}
					}
				};
				watch.Start();
				MainWindow.Get<Button>(export, "okButton").PerformClick();
				watch.Dispose();

				Assert.True(File.Exists(path));
				Assert.Equal(100, progress);
				Assert.Equal(StringTable.GetText(42728), message);
				Assert.Equal(2, details);
				Assert.Equal(DialogResult.OK, export.DialogResult);
				Assert.Equal(3840, Saved(43614));
				Assert.Equal(2160, Saved(43637));
				Assert.Equal(2, Saved(43808));
				ConfigurationForm again = OpenExport(form);
				Assert.Equal(4, MainWindow.Get<ComboBox>(again, "comboBoxQuality").SelectedIndex);
				Assert.True(MainWindow.Get<CheckBox>(again, "checkBoxHardware").Checked);
				again.Close();
			});
		}

		[Fact]
		public void ExportCancelledWhileRunningAsksOnceAndAnEmptyRangeIsRefused()
		{
			string path = Path.Combine(Path.GetTempPath(), "render-cancel-test.mp4");
			File.Delete(path);
			MainWindow.Run("", form =>
			{
				MainWindow.AddInput(form, "render-cancel.mp4");
				SetLength(form, "0:00:09.000");
				ConfigurationForm export = OpenExport(form);
				MainWindow.Get<CheckBox>(export, "checkBoxHardware").Checked = false;
				SetRange(export, "0:00:02.000", "0:00:02.000");
				string refused = null;
				WhenMessage(DialogResult.OK, text => refused = text);
				MainWindow.Get<Button>(export, "okButton").PerformClick();
				Assert.Equal(StringTable.GetText(46955), refused);
				Assert.True(export.Visible);

				SetRange(export, "0:00:01.000", "0:00:08.000");
				WhenFileDialog(MainWindow.Get<SaveFileDialog>(export, "saveDialog"), path);
				int asked = 0;
				bool stoppedOnNo = false;
				bool closed = false;
				Shown<ProgressForm>(running =>
				{
					if (closed)
					{
						return;
					}
					closed = true;
					// The close box: No keeps it running, Yes stops it.
					WhenMessage(DialogResult.No, text => asked++);
					running.Close();
					stoppedOnNo = Native.Renderer.GetState() == 0;
					WhenMessage(DialogResult.Yes, text => asked++);
					running.Close();
				});
				MainWindow.Get<Button>(export, "okButton").PerformClick();
				Assert.Equal(2, asked);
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
			return (NativeMethods.Codec.RecordStatus)Marshal.PtrToStructure(NativeMethods.Codec.GetRecordStatus(id), typeof(NativeMethods.Codec.RecordStatus));
		}

		private static NativeMethods.Codec.DeviceRecord Main(uint id)
		{
			return (NativeMethods.Codec.DeviceRecord)Marshal.PtrToStructure(NativeMethods.Codec.GetDeviceRecord(id), typeof(NativeMethods.Codec.DeviceRecord));
		}

		private static NativeMethods.Codec.CaptureOptions Data(uint id)
		{
			return (NativeMethods.Codec.CaptureOptions)Marshal.PtrToStructure(NativeMethods.Codec.GetCaptureOptions(id), typeof(NativeMethods.Codec.CaptureOptions));
		}

		private static Native.NativeMethods.CaptureOptions View(uint id)
		{
			return (Native.NativeMethods.CaptureOptions)Marshal.PtrToStructure(Native.NativeMethods.GetCaptureOptions(id), typeof(Native.NativeMethods.CaptureOptions));
		}

		/// <summary>
		/// A video input whose frame size the engine reports as 640 x 360 (added last: the main
		/// window's list reads the same field as a parent id, see PageEntry.ParentId).
		/// </summary>
		private static uint AddVideo(MainForm form, string name)
		{
			uint id = MainWindow.AddInput(form, name);
			NativeMethods.Codec.DeviceRecord main = Main(id);
			main.Width = 640;
			main.Height = 360;
			Native.NativeMethods.SetPrimaryRecord(id, ref main);
			return id;
		}

		/// <summary>Selects the input in the main window's list and runs its properties command.</summary>
		private static ConverterForm OpenProperties(MainForm form, uint id)
		{
			ListView inputs = MainWindow.Get<ListView>(form, "itemList");
			string name = Native.NativeMethods.GetRecordName(id);
			inputs.SelectedItems.Clear();
			foreach (ListViewItem item in inputs.Items)
			{
				item.Selected = item.Text == name;
			}
			MainWindow.Menu(form, "inputPropertiesMenuItem");
			ConverterForm window = MainWindow.Slot<ConverterForm>("Component04");
			Assert.True(window.Visible);
			return window;
		}

		private static void Mouse(Control control, string method, int x, int y)
		{
			typeof(Control).GetMethod(method, Any).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void InputPropertiesOkKeepsTheEditsAndCancelDropsThem()
		{
			MainWindow.Run("", form =>
			{
				uint data = MainWindow.AddInput(form, "props-data.gpx");
				uint id = AddVideo(form, "props-video.mp4");
				ConverterForm window = OpenProperties(form, id);
				Assert.Equal("props-video", MainWindow.Get<Label>(window, "nameLabel").Text);
				MainWindow.Get<NumericUpDown>(window, "levelUpDown").Value = 77;
				Form picker = (Form)typeof(CommonDialog).GetField("form", Any).GetValue(Native.ColorPicker);
				WhileShown(() => picker, shown =>
				{
					Native.ColorPicker.Color = Color.FromArgb(200, 10, 20);
					typeof(ColorDialog).GetMethod("OnClickOkButton", Any).Invoke(Native.ColorPicker, new object[] { null, EventArgs.Empty });
				});
				MainWindow.Click(MainWindow.Get<PictureBox>(window, "logoPicture"));
				MainWindow.Get<NumericUpDown>(window, "leftMarginUpDown").Value = 40;
				MainWindow.Get<NumericUpDown>(window, "topMarginUpDown").Value = 30;
				Panel preview = MainWindow.Get<Panel>(window, "previewPanel");
				Mouse(preview, "OnMouseDown", 100, 100);
				Mouse(preview, "OnMouseMove", 90, 95);
				Mouse(preview, "OnMouseUp", 90, 95);
				MainWindow.Get<TextBox>(window, "intervalTextBox").Text = "2.5";
				MainWindow.Call(window, "HandleIdleTick", null, EventArgs.Empty);
				// A number typed into a spin box at the window's first opening is taken.
				MainWindow.Get<NumericUpDown>(window, "gainUpDown").Text = "3";
				MainWindow.Get<Button>(window, "okButton").PerformClick();

				Assert.Equal(3, Adjust(id).Gain);
				Assert.Equal(77, Adjust(id).Level);
				Assert.Equal(200, Adjust(id).ColorR);
				Assert.Equal(2.5f, Main(id).Interval);
				window = OpenProperties(form, id);
				Assert.Equal(77m, MainWindow.Get<NumericUpDown>(window, "levelUpDown").Value);
				Assert.Equal(Color.FromArgb(200, 10, 20).ToArgb(), MainWindow.Get<PictureBox>(window, "logoPicture").BackColor.ToArgb());
				Assert.Equal(30m, MainWindow.Get<NumericUpDown>(window, "leftMarginUpDown").Value);
				Assert.Equal(25m, MainWindow.Get<NumericUpDown>(window, "topMarginUpDown").Value);
				Assert.Equal("2.5", MainWindow.Get<TextBox>(window, "intervalTextBox").Text);

				window.Hide();
				window = OpenProperties(form, data);
				MainWindow.Get<NumericUpDown>(window, "triggerLevelUpDown").Value = 12;
				MainWindow.Get<Button>(window, "okButton").PerformClick();
				Assert.Equal(12, Data(data).TriggerLevel);
				window = OpenProperties(form, data);
				Assert.Equal(12m, MainWindow.Get<NumericUpDown>(window, "triggerLevelUpDown").Value);
				window.Hide();

				window = OpenProperties(form, id);
				MainWindow.Get<NumericUpDown>(window, "levelUpDown").Value = 99;
				Assert.Equal(99, Adjust(id).Level);
				MainWindow.Get<Button>(window, "cancelButton").PerformClick();
				Assert.Equal(77, Adjust(id).Level);
				window = OpenProperties(form, id);
				Assert.Equal(77m, MainWindow.Get<NumericUpDown>(window, "levelUpDown").Value);
				window.Hide();

				// A new name kept by OK shows in the main window's list.
				window = OpenProperties(form, data);
				MainWindow.Get<TextBox>(window, "nameTextBox").Text = "props-track";
				MainWindow.Get<Button>(window, "okButton").PerformClick();
				Assert.Equal("props-track", MainWindow.Get<ListView>(form, "itemList").Items[0].Text);
			});
		}
	
		[Fact]
		public void InputSettingsGoToAFileAndIntoTheOtherInputAndTheMediaIsReplaced()
		{
			string profile = Path.Combine(Path.GetTempPath(), "props-profile.dat");
			string media = Path.Combine(Path.GetTempPath(), "props-replaced.mov");
			File.Delete(profile);
			File.WriteAllText(media, "x");
			MainWindow.Run("", form =>
			{
				uint data = MainWindow.AddInput(form, "props-source.gpx");
				uint video = AddVideo(form, "props-target.mp4");
				ConverterForm window = OpenProperties(form, data);
				MainWindow.Get<NumericUpDown>(window, "triggerLevelUpDown").Value = 33;
				WhenFileDialog(MainWindow.Get<SaveFileDialog>(window, "saveDialog"), profile);
				MainWindow.Get<Button>(window, "exportButton").PerformClick();
				Assert.True(File.Exists(profile));
				MainWindow.Get<Button>(window, "okButton").PerformClick();

				window = OpenProperties(form, video);
				WhenFileDialog(MainWindow.Get<OpenFileDialog>(window, "openDialog"), profile);
				MainWindow.Get<Button>(window, "importButton").PerformClick();
				Assert.Equal(33, Data(video).TriggerLevel);
				Assert.Equal(33m, MainWindow.Get<NumericUpDown>(window, "triggerLevelUpDown").Value);

				WhenFileDialog(MainWindow.Get<OpenFileDialog>(window, "openDialog"), media);
				MainWindow.Get<Button>(window, "replaceButton").PerformClick();
				Assert.Equal(media, Native.ToFileName(Main(video).FilePath));
				MainWindow.Get<Button>(window, "okButton").PerformClick();
				Assert.Equal(media, Native.ToFileName(Main(video).FilePath));
			});
		}

		private static void Shown<T>(Action<T> act) where T : Form
		{
			WhileShown(() =>
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is T)
					{
						return open;
					}
				}
				return null;
			}, window => act((T)window));
		}

		[Fact]
		public void SubDialogsWriteTheRecordOnOkAndTheViewDialogCancelRestores()
		{
			MainWindow.Run("", form =>
			{
				uint id = AddVideo(form, "props-sub.mp4");
				ConverterForm window = OpenProperties(form, id);
				Shown<ScaleDialog>(scale =>
				{
					MainWindow.Get<NumericUpDown>(scale, "scaleUpDown").Value = 2.5m;
					MainWindow.Get<Button>(scale, "okButton").PerformClick();
				});
				MainWindow.Get<Button>(window, "scaleButton").PerformClick();
				Assert.Equal(2.5f, Adjust(id).Scale);

				Shown<LayerDialog>(layer =>
				{
					MainWindow.Get<NumericUpDown>(layer, "offsetUpDown").Value = 1.5m;
					MainWindow.Get<Button>(layer, "okButton").PerformClick();
				});
				MainWindow.Get<Button>(window, "layerButton").PerformClick();
				Assert.Equal(1.5f, Main(id).Offset);

				double before = View(id).Width;
				decimal target = before == 40.0 ? 41m : 40m;
				Shown<CaptureSettingsForm>(view =>
				{
					MainWindow.Get<NumericUpDown>(view, "numFOVV").Value = target;
					MainWindow.Get<Button>(view, "btnOkayB").PerformClick();
				});
				MainWindow.Get<Button>(window, "viewButton").PerformClick();
				double kept = View(id).Width;
				Assert.Equal((double)target, kept);

				decimal shown = -1m;
				Shown<CaptureSettingsForm>(view =>
				{
					NumericUpDown field = MainWindow.Get<NumericUpDown>(view, "numFOVV");
					if (shown < 0m)
					{
						shown = field.Value;
						field.Value = 50m;
					}
					MainWindow.Get<Button>(view, "btnCancelB").PerformClick();
				});
				MainWindow.Get<Button>(window, "viewButton").PerformClick();
				Assert.Equal(target, shown);
				Assert.Equal(kept, View(id).Width);
				window.Hide();
			});
		}
	}
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The properties window (MainForm5) and its panels, reached as a user does: the main window
	/// runs in a message loop on an STA thread, objects come from the Add object gallery, the
	/// window opens from the object list and from the Properties button.
	/// </summary>
	public class PropertiesWindowTests
	{
		private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		private static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, Any).GetValue(o);
		}

		/// <summary>Raises a control's event as a click or double-click on it would.</summary>
		private static void Raise(Control c, string method)
		{
			typeof(Control).GetMethod(method, Any).Invoke(c, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Runs body on the main window as Program.Main starts it: new MainForm(file), shown by
		/// Application.Run on an STA thread. The window is closed afterwards.
		/// </summary>
		private static void WithMainWindow(Action<MainForm> body)
		{
			WithMainWindow("", body);
		}

		/// <summary>
		/// The properties window and the gallery are kept in static slots; each test's windows
		/// live on its own thread, so no test may reuse another's.
		/// </summary>
		private static void ForgetWindows()
		{
			Type store = typeof(MainForm).GetNestedType("FlagStore", BindingFlags.NonPublic);
			store.GetField("Component07").SetValue(null, null);
			store.GetField("Component08").SetValue(null, null);
		}

		private static void WithMainWindow(string file, Action<MainForm> body)
		{
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				ForgetWindows();
				MainForm main = new MainForm(file);
				main.Shown += (s, e) => main.BeginInvoke(new MethodInvoker(() =>
				{
					try
					{
						body(main);
					}
					catch (Exception ex)
					{
						failure = ex;
					}
					ForgetWindows();
					main.IsModified = false;
					main.Close();
				}));
				Application.Run(main);
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(60000), "main window did not close");
			if (failure != null)
			{
				throw new Exception(failure.Message, failure);
			}
		}

		/// <summary>While the next modal dialog is open, runs act on it once.</summary>
		private static void OnNextDialog(Func<Form, bool> which, Action<Form> act)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && which(f));
				if (dialog != null)
				{
					timer.Stop();
					timer.Dispose();
					act(dialog);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Objects > Add...: the gallery opens, the category button is clicked and, when the
		/// category lists styles, the first one is picked. The new object's id comes back.
		/// </summary>
		private static uint AddObject(MainForm main, string categoryButton)
		{
			OnNextDialog(f => f is PageSelectorForm, dialog =>
			{
				Field<Button>(dialog, categoryButton).PerformClick();
				if (dialog.Visible)
				{
					Raise(Field<PictureBox>(dialog, "pictureOne"), "OnClick");
				}
			});
			uint before = Native.DispObjApi.DispObjCount();
			Field<Button>(main, "ButtonAbout").PerformClick();
			Assert.Equal(before + 1, Native.DispObjApi.DispObjCount());
			return before;
		}

		private static MainForm5 PropertiesWindow()
		{
			Type store = typeof(MainForm).GetNestedType("FlagStore", BindingFlags.NonPublic);
			return (MainForm5)store.GetField("Component08").GetValue(null);
		}

		/// <summary>Selects the object's row in the object list.</summary>
		private static ListView SelectObject(MainForm main, uint id)
		{
			ListView list = Field<ListView>(main, "fileList");
			string name = Native.CharsToString(((Native.DispObjApi.DispObjInfo)Marshal.PtrToStructure(Native.DispObjApi.DispObjGet(id), typeof(Native.DispObjApi.DispObjInfo))).Name);
			list.SelectedItems.Clear();
			list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
			return list;
		}

		/// <summary>Double-clicks the object's row in the object list.</summary>
		private static MainForm5 OpenProperties(MainForm main, uint id)
		{
			Raise(SelectObject(main, id), "OnDoubleClick");
			Application.DoEvents();
			return PropertiesWindow();
		}

		/// <summary>The visible panels from top to bottom, each checked to start where the one above ends.</summary>
		private static Type[] Stack(MainForm5 window)
		{
			Form[] panels = window.MdiChildren.Where(f => f.Visible).OrderBy(f => f.Top).ToArray();
			int top = 0;
			foreach (Form panel in panels)
			{
				Assert.True(top == panel.Top, string.Join("; ", panels.Select(f => f.GetType().Name + " at " + f.Top + ", " + f.Height + " high")));
				top += panel.Height;
			}
			Rectangle area = Screen.GetWorkingArea(window);
			// Sized to fit: the whole stack shows, unless the window is capped to the screen.
			Assert.True(window.ClientSize.Height >= top || window.Height >= area.Height - 40 - 1, "stack " + top + " in client " + window.ClientSize.Height);
			Assert.True(window.ClientSize.Width >= panels[0].Width);
			return panels.Select(p => p.GetType()).ToArray();
		}

		[Fact]
		public void PanelsStackForEachObjectAndSwapWithIt()
		{
			WithMainWindow(main =>
			{
				uint lapList = AddObject(main, "commandButton8");
				uint video = AddObject(main, "commandButton12");

				MainForm5 window = OpenProperties(main, lapList);
				Assert.True(window.Visible);
				Assert.Equal(new[] { typeof(ConsoleWindow), typeof(ThemeEditorForm), typeof(DeviceSettingsForm) }, Stack(window));

				Assert.Same(window, OpenProperties(main, video));
				Assert.Equal(new[] { typeof(ConsoleWindow), typeof(StatusWindow), typeof(DeviceSettingsForm) }, Stack(window));

				OpenProperties(main, lapList);
				Assert.Equal(new[] { typeof(ConsoleWindow), typeof(ThemeEditorForm), typeof(DeviceSettingsForm) }, Stack(window));
			});
		}

		[Fact]
		public void EditsInEveryPanelComeBackAfterReopening()
		{
			WithMainWindow(main =>
			{
				uint lapList = AddObject(main, "commandButton8");
				uint video = AddObject(main, "commandButton12");

				MainForm5 window = OpenProperties(main, lapList);
				ThemeEditorForm theme = Field<ThemeEditorForm>(window, "themeEditorForm");
				OnNextDialog(f => !(f is PageSelectorForm), dialog =>
				{
					Native.ColorPicker.Color = Color.FromArgb(0x12, 0x34, 0x56);
					dialog.DialogResult = DialogResult.OK;
				});
				Raise(Field<PictureBox>(theme, "pictureTextColor"), "OnClick");
				Field<NumericUpDown>(theme, "numFontSize").Value = 30.5m;
				Field<CheckBox>(theme, "checkFlag2").Checked = true;
				DeviceSettingsForm device = Field<DeviceSettingsForm>(window, "deviceSettingsForm");
				Field<NumericUpDown>(device, "firstInput").Value = 1.5m;
				Field<CheckBox>(device, "enableCtrlCheck").Checked = true;
				ConsoleWindow console = Field<ConsoleWindow>(window, "consoleWindow");
				Field<NumericUpDown>(console, "xInput").Value = 12.5m;
				Field<NumericUpDown>(console, "widthInput").Value = 40m;
				window.Close();

				OpenProperties(main, video);
				window = PropertiesWindow();
				StatusWindow status = Field<StatusWindow>(window, "statusWindow");
				Field<NumericUpDown>(status, "amountInput").Value = 55m;
				Field<CheckBox>(status, "flagCheck").Checked = true;
				window.Close();

				// Reopened by the Properties button this time.
				SelectObject(main, lapList);
				Field<Button>(main, "ButtonHelp").PerformClick();
				window = PropertiesWindow();
				theme = Field<ThemeEditorForm>(window, "themeEditorForm");
				Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), Field<PictureBox>(theme, "pictureTextColor").BackColor.ToArgb());
				Assert.Equal(30.5m, Field<NumericUpDown>(theme, "numFontSize").Value);
				Assert.True(Field<CheckBox>(theme, "checkFlag2").Checked);
				device = Field<DeviceSettingsForm>(window, "deviceSettingsForm");
				Assert.Equal(1.5m, Field<NumericUpDown>(device, "firstInput").Value);
				Assert.True(Field<CheckBox>(device, "enableCtrlCheck").Checked);
				console = Field<ConsoleWindow>(window, "consoleWindow");
				Assert.Equal(12.5m, Field<NumericUpDown>(console, "xInput").Value);
				Assert.Equal(40m, Field<NumericUpDown>(console, "widthInput").Value);

				OpenProperties(main, video);
				status = Field<StatusWindow>(PropertiesWindow(), "statusWindow");
				Assert.Equal(55m, Field<NumericUpDown>(status, "amountInput").Value);
				Assert.True(Field<CheckBox>(status, "flagCheck").Checked);
			});
		}

		/// <summary>
		/// The page-settings panel (EnhancedGauge objects; the gallery has no such category, so
		/// the object comes in a project file opened at start): a ticked colour box reloads
		/// ticked and an unticked one unticked, positions and red lines above 255 keep their
		/// value, a typed red line above the box's range is clamped, and an unticked gas tank
		/// reloads unticked.
		/// </summary>
		[Fact]
		public void PageSettingsReloadTicksAndValuesAbove255()
		{
			Native.ProjectApi.ProjectNew();
			uint dash = Native.DispObjApi.DispObjAdd((uint)Native.DispObjApi.DispObjType.EnhancedGauge, 0xFFFFFFFF);
			string file = Path.Combine(Path.GetTempPath(), "properties-window-test.prj");
			Assert.Equal(0, Native.ProjectApi.ProjectSave(file));
			WithMainWindow(file, main =>
			{
				MainForm5 window = OpenProperties(main, dash);
				PageSettingsForm page = Field<PageSettingsForm>(window, "pageSettingsForm");
				Assert.True(page.Visible);
				Field<CheckBox>(page, "checkHighlightColor").Checked = false;
				Field<CheckBox>(page, "checkStickerColor").Checked = false;
				Field<CheckBox>(page, "checkStickerColor").Checked = true;
				Field<NumericUpDown>(page, "numericGaugePosition").Value = 1000;
				NumericUpDown redline = Field<NumericUpDown>(page, "numericRedline");
				// Typed text is taken in when the box validates it, as on leaving it.
				redline.Text = "20000";
				typeof(NumericUpDown).GetMethod("ValidateEditText", Any).Invoke(redline, null);
				Field<CheckBox>(page, "checkGasTank").Checked = true;
				Field<CheckBox>(page, "checkGasTank").Checked = false;
				window.Close();

				page = Field<PageSettingsForm>(OpenProperties(main, dash), "pageSettingsForm");
				Assert.True(Field<CheckBox>(page, "checkStickerColor").Checked);
				Assert.False(Field<CheckBox>(page, "checkHighlightColor").Checked);
				Assert.Equal(1000m, Field<NumericUpDown>(page, "numericGaugePosition").Value);
				Assert.Equal(16000m, Field<NumericUpDown>(page, "numericRedline").Value);
				Assert.False(Field<CheckBox>(page, "checkGasTank").Checked);
			});
		}

		/// <summary>
		/// The hold-to-adjust button of the device panel: the press moves the value one step at
		/// once and keeps moving it while held; the release stops it; the object keeps the value.
		/// </summary>
		[Fact]
		public void HeldButtonMovesTheValueUntilReleased()
		{
			WithMainWindow(main =>
			{
				uint video = AddObject(main, "commandButton12");
				DeviceSettingsForm device = Field<DeviceSettingsForm>(OpenProperties(main, video), "deviceSettingsForm");
				Button button = Field<Button>(device, "closeButton");
				NumericUpDown value = Field<NumericUpDown>(device, "maxSecondInput");
				decimal start = value.Value;
				typeof(Control).GetMethod("OnMouseDown", Any).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Assert.Equal(start + 0.003m, value.Value);
				// The repeat starts after fifty timer ticks (about a second under Mono).
				DateTime until = DateTime.Now.AddSeconds(5);
				while (value.Value <= start + 0.003m && DateTime.Now < until)
				{
					Application.DoEvents();
					Thread.Sleep(5);
				}
				typeof(Control).GetMethod("OnMouseUp", Any).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				decimal held = value.Value;
				Assert.True(held > start + 0.003m, "held value " + held);
				for (int i = 0; i < 20; i++)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}
				Assert.Equal(held, value.Value);
				Native.DispObjApi.DispObjInfo info = (Native.DispObjApi.DispObjInfo)Marshal.PtrToStructure(Native.DispObjApi.DispObjGet(video), typeof(Native.DispObjApi.DispObjInfo));
				Assert.Equal((float)held, info.Amount5);
			});
		}
	}
}

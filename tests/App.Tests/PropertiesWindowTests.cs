using System;
using System.Drawing;
using System.Linq;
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
		private static MainForm5 PropertiesWindow()
		{
			return Slot<MainForm5>("Component08");
		}

		/// <summary>Selects the object's row in the object list.</summary>
		private static ListView SelectObject(MainForm main, uint id)
		{
			ListView list = Get<ListView>(main, "fileList");
			string name = Native.CharsToString(Read<Native.DispObjApi.DispObjInfo>(Native.DispObjApi.DispObjGet(id)).Name);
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
			Run("", main =>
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
			Run("", main =>
			{
				uint lapList = AddObject(main, "commandButton8");
				uint video = AddObject(main, "commandButton12");

				MainForm5 window = OpenProperties(main, lapList);
				ThemeEditorForm theme = Get<ThemeEditorForm>(window, "themeEditorForm");
				WhenShown(f => f.Modal, dialog =>
				{
					Native.ColorPicker.Color = Color.FromArgb(0x12, 0x34, 0x56);
					dialog.DialogResult = DialogResult.OK;
				});
				Raise(Get<PictureBox>(theme, "pictureTextColor"), "OnClick");
				Get<NumericUpDown>(theme, "numFontSize").Value = 30.5m;
				Get<CheckBox>(theme, "checkFlag2").Checked = true;
				DeviceSettingsForm device = Get<DeviceSettingsForm>(window, "deviceSettingsForm");
				Get<NumericUpDown>(device, "firstInput").Value = 1.5m;
				Get<CheckBox>(device, "enableCtrlCheck").Checked = true;
				ConsoleWindow console = Get<ConsoleWindow>(window, "consoleWindow");
				Get<NumericUpDown>(console, "xInput").Value = 12.5m;
				Get<NumericUpDown>(console, "widthInput").Value = 40m;
				window.Close();

				OpenProperties(main, video);
				window = PropertiesWindow();
				StatusWindow status = Get<StatusWindow>(window, "statusWindow");
				Get<NumericUpDown>(status, "amountInput").Value = 55m;
				Get<CheckBox>(status, "flagCheck").Checked = true;
				window.Close();

				// Reopened by the Properties button this time.
				SelectObject(main, lapList);
				Get<Button>(main, "ButtonHelp").PerformClick();
				window = PropertiesWindow();
				theme = Get<ThemeEditorForm>(window, "themeEditorForm");
				Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), Get<PictureBox>(theme, "pictureTextColor").BackColor.ToArgb());
				Assert.Equal(30.5m, Get<NumericUpDown>(theme, "numFontSize").Value);
				Assert.True(Get<CheckBox>(theme, "checkFlag2").Checked);
				device = Get<DeviceSettingsForm>(window, "deviceSettingsForm");
				Assert.Equal(1.5m, Get<NumericUpDown>(device, "firstInput").Value);
				Assert.True(Get<CheckBox>(device, "enableCtrlCheck").Checked);
				console = Get<ConsoleWindow>(window, "consoleWindow");
				Assert.Equal(12.5m, Get<NumericUpDown>(console, "xInput").Value);
				Assert.Equal(40m, Get<NumericUpDown>(console, "widthInput").Value);

				OpenProperties(main, video);
				status = Get<StatusWindow>(PropertiesWindow(), "statusWindow");
				Assert.Equal(55m, Get<NumericUpDown>(status, "amountInput").Value);
				Assert.True(Get<CheckBox>(status, "flagCheck").Checked);
			});
		}

		/// <summary>
		/// The page-settings panel (EnhancedGauge objects; the gallery has no such category, so
		/// the object comes from the template browser's shipped type-35 template): a ticked colour
		/// box reloads ticked and an unticked one unticked, positions and red lines above 255 keep
		/// their value, a typed red line above the box's range is clamped, and an unticked gas tank
		/// reloads unticked, and a ticked custom-data box reloads ticked and leaves the language as
		/// it was.
		/// </summary>
		[Fact]
		public void PageSettingsReloadTicksAndValuesAbove255()
		{
			Run("", main =>
			{
				WhenShown<FileBrowserForm>(browser => Raise(browser.Controls.OfType<Label>().First(l => l.Text.EndsWith("type35")), "OnClick"));
				Menu(main, "fileBrowserMenuItem");
				uint dash = Native.DispObjApi.DispObjCount() - 1;
				Assert.Equal(35u, Native.DispObjApi.DispObjGetType(dash));
				MainForm5 window = OpenProperties(main, dash);
				PageSettingsForm page = Get<PageSettingsForm>(window, "pageSettingsForm");
				Assert.True(page.Visible);
				Get<CheckBox>(page, "checkHighlightColor").Checked = false;
				Get<CheckBox>(page, "checkStickerColor").Checked = false;
				Get<CheckBox>(page, "checkStickerColor").Checked = true;
				Get<NumericUpDown>(page, "numericGaugePosition").Value = 1000;
				NumericUpDown redline = Get<NumericUpDown>(page, "numericRedline");
				// Typed text is taken in when the box validates it, as on leaving it.
				TypeIn(redline, "20000");
				Get<CheckBox>(page, "checkGasTank").Checked = true;
				Get<CheckBox>(page, "checkGasTank").Checked = false;
				Get<CheckBox>(page, "checkCustomData").Checked = true;
				window.Close();

				page = Get<PageSettingsForm>(OpenProperties(main, dash), "pageSettingsForm");
				Assert.True(Get<CheckBox>(page, "checkStickerColor").Checked);
				Assert.False(Get<CheckBox>(page, "checkHighlightColor").Checked);
				Assert.Equal(1000m, Get<NumericUpDown>(page, "numericGaugePosition").Value);
				Assert.Equal(16000m, Get<NumericUpDown>(page, "numericRedline").Value);
				Assert.False(Get<CheckBox>(page, "checkGasTank").Checked);
				Assert.True(Get<CheckBox>(page, "checkCustomData").Checked);
				Assert.Equal("Englis&h", Get<ComboBox>(page, "comboLanguage").SelectedItem);
			});
		}

		/// <summary>
		/// The hold-to-adjust button of the device panel: the press moves the value one step at
		/// once and keeps moving it while held; the release stops it; the object keeps the value.
		/// </summary>
		[Fact]
		public void HeldButtonMovesTheValueUntilReleased()
		{
			Run("", main =>
			{
				uint video = AddObject(main, "commandButton12");
				DeviceSettingsForm device = Get<DeviceSettingsForm>(OpenProperties(main, video), "deviceSettingsForm");
				Button button = Get<Button>(device, "closeButton");
				NumericUpDown value = Get<NumericUpDown>(device, "maxSecondInput");
				decimal start = value.Value;
				Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Equal(start + 0.003m, value.Value);
				// The repeat starts after fifty timer ticks (about a second under Mono).
				DateTime until = DateTime.Now.AddSeconds(5);
				while (value.Value <= start + 0.003m && DateTime.Now < until)
				{
					Application.DoEvents();
					Thread.Sleep(5);
				}
				Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				decimal held = value.Value;
				Assert.True(held > start + 0.003m, "held value " + held);
				Pump(200);
				Assert.Equal(held, value.Value);
				Native.DispObjApi.DispObjInfo info = Read<Native.DispObjApi.DispObjInfo>(Native.DispObjApi.DispObjGet(video));
				Assert.Equal((float)held, info.Amount5);
			});
		}
	}
}

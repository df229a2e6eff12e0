using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The object panels (SettingsForm, SettingsForm4, OptionsForm3, OptionsForm) and the
	/// editors they lead to (OptionsForm2, MainForm4, MainForm3), each reached as a user does: from
	/// MainForm as Program.Main makes it, objects added through the gallery, the properties window
	/// opened from the Objects menu. Modal dialogs are answered from timers.
	/// </summary>
	public class ObjectPanelTests
	{
		/// <summary>Picks base colour number <paramref name="index"/> in the next colour dialog.</summary>
		private static void AnswerColour(int index)
		{
			WhenShown(f => f.GetType().FullName.Contains("CommonDialog") && Find(f, "BaseColorControl") != null, f =>
			{
				Control swatch = Find(f, "BaseColorControl").Controls[index];
				Raise(swatch, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Raise(swatch, "OnClick");
				foreach (Control c in f.Controls)
				{
					if (c is Button && c.Text == "OK")
					{
						((Button)c).PerformClick();
					}
				}
			});
		}

		private static Control Find(Control root, string typeName)
		{
			foreach (Control c in root.Controls)
			{
				if (c.GetType().Name == typeName)
				{
					return c;
				}
				Control inner = Find(c, typeName);
				if (inner != null)
				{
					return inner;
				}
			}
			return null;
		}

		/// <summary>Selects the object in the list and opens its properties from the Objects menu.</summary>
		private static T Panel<T>(MainForm form, uint id, string field)
		{
			ListView objects = Get<ListView>(form, "fileList");
			objects.SelectedItems.Clear();
			foreach (ListViewItem item in objects.Items)
			{
				item.Selected = Native.ArchiveReader.FindIdByName(item.Text) == id;
			}
			Menu(form, "objectPropertiesMenuItem");
			Pump(100);
			return Get<T>(Slot<MainForm5>("Component08"), field);
		}

		/// <summary>
		/// A file in a folder of its own: the bitmap editor remembers the image's folder for its file
		/// dialogs, and Mono's dialog stalls listing a folder with pipes in it (as /tmp has).
		/// </summary>
		private static string Temp(string name)
		{
			string folder = Path.Combine(Path.GetTempPath(), "objectpanel_tests");
			Directory.CreateDirectory(folder);
			return Path.Combine(folder, Guid.NewGuid().ToString("N").Substring(0, 8) + "_" + name);
		}

		private static NativeMethods.Options.EffectSettings Gauge(uint id)
		{
			return Read<NativeMethods.Options.EffectSettings>(NativeMethods.Options.GetEffectSettings(id));
		}

		private static MainForm4.StyleSettings Style(uint id)
		{
			return Read<MainForm4.StyleSettings>(Native.ArchiveReader.GetSettings(id));
		}

		/// <summary>
		/// On a project with a sector list, plus a gauge, a text and a leaderboard from the
		/// gallery, each panel keeps two or more edited fields when reopened; typed values beyond a
		/// box's range come back clamped (SettingsForm's precision stays within the byte it fills).
		/// </summary>
		[Fact]
		public void PanelsKeepEditedFieldsWhenReopenedAndClampOutOfRangeValues()
		{
			string project = Temp("sectors.prj");
			Native.ProjectApi.ProjectNew();
			uint sectors = Native.DispObjApi.DispObjAdd(74, 255);
			Assert.Equal(0, Native.ProjectApi.ProjectSave(project));
			Run(project, form =>
			{
				uint gauge = AddObject(form, "commandButton1");
				uint text = AddObject(form, "commandButton3");
				uint board = AddObject(form, "commandButton9");

				SettingsForm sf = Panel<SettingsForm>(form, sectors, "settingsForm");
				Get<ComboBox>(sf, "mComboBoxChoice").SelectedIndex = 2;
				Get<NumericUpDown>(sf, "mNumericUpDownGain").Value = 2.5m;
				Get<ComboBox>(sf, "mComboBoxMode").SelectedIndex = 3;
				TypeIn(Get<NumericUpDown>(sf, "mNumericUpDownPrecision"), "99");
				SettingsForm4 sf4 = Panel<SettingsForm4>(form, board, "settingsForm4");
				TypeIn(Get<NumericUpDown>(sf4, "numericUpDown2"), "5000");
				Get<CheckBox>(sf4, "checkBox5").Checked = false;
				Get<ComboBox>(sf4, "comboBoxRelativeRaceLeader").SelectedIndex = 1;
				Get<CheckBox>(sf4, "checkBox8").Checked = true;
				OptionsForm3 of3 = Panel<OptionsForm3>(form, text, "optionsForm3");
				Get<TextBox>(of3, "nameTextBox").Text = "Hello";
				Get<CheckBox>(of3, "displayFlag1CheckBox").Checked = true;
				Get<RadioButton>(of3, "unitRadioButton2").Checked = true;
				TypeIn(Get<NumericUpDown>(of3, "scaleNumeric"), "0");
				OptionsForm of = Panel<OptionsForm>(form, gauge, "optionsForm");
				Get<NumericUpDown>(of, "timeoutBox").Value = 5;
				Get<NumericUpDown>(of, "retryBox").Value = 150;
				TypeIn(Get<NumericUpDown>(of, "indexUpDown"), "500");
				Get<CheckBox>(of, "limitCheck").Checked = true;

				SettingsForm sfAgain = Panel<SettingsForm>(form, sectors, "settingsForm");
				Assert.Equal(2, Get<ComboBox>(sfAgain, "mComboBoxChoice").SelectedIndex);
				Assert.Equal(2.5m, Get<NumericUpDown>(sfAgain, "mNumericUpDownGain").Value);
				Assert.Equal(3, Get<ComboBox>(sfAgain, "mComboBoxMode").SelectedIndex);
				Assert.Equal(25m, Get<NumericUpDown>(sfAgain, "mNumericUpDownPrecision").Value);
				SettingsForm4 sf4Again = Panel<SettingsForm4>(form, board, "settingsForm4");
				Assert.Equal(999m, Get<NumericUpDown>(sf4Again, "numericUpDown2").Value);
				Assert.False(Get<CheckBox>(sf4Again, "checkBox5").Checked);
				Assert.Equal(1, Get<ComboBox>(sf4Again, "comboBoxRelativeRaceLeader").SelectedIndex);
				Assert.True(Get<CheckBox>(sf4Again, "checkBox8").Checked);
				OptionsForm3 of3Again = Panel<OptionsForm3>(form, text, "optionsForm3");
				Assert.Equal("Hello", Get<TextBox>(of3Again, "nameTextBox").Text);
				Assert.True(Get<CheckBox>(of3Again, "displayFlag1CheckBox").Checked);
				Assert.True(Get<RadioButton>(of3Again, "unitRadioButton2").Checked);
				Assert.Equal(1m, Get<NumericUpDown>(of3Again, "scaleNumeric").Value);
				OptionsForm ofAgain = Panel<OptionsForm>(form, gauge, "optionsForm");
				Assert.Equal(5m, Get<NumericUpDown>(ofAgain, "timeoutBox").Value);
				Assert.Equal(150m, Get<NumericUpDown>(ofAgain, "retryBox").Value);
				Assert.Equal(100m, Get<NumericUpDown>(ofAgain, "indexUpDown").Value);
				Assert.True(Get<CheckBox>(ofAgain, "limitCheck").Checked);
			});
		}

		/// <summary>
		/// The gauge panel's Edit button opens the full editor with its preview running;
		/// edits reach the object at once, OK and style export are refused at the basic level (the
		/// dialog stays open), Cancel drops the edits. A style file (exported by the engine, which
		/// the gate keeps from the user) loads into another gauge's editor, opened with its maximum off.
		/// </summary>
		[Fact]
		public void GaugeEditorPreviewsEditsRefusesOkAndExportCancelDropsAndLoadsAStyle()
		{
			string style = Temp("gauge.style");
			Run("", form =>
			{
				uint gauge = AddObject(form, "commandButton1");
				uint other = AddObject(form, "commandButton1");
				OptionsForm panel = Panel<OptionsForm>(form, gauge, "optionsForm");
				bool previewing = false, stayedOpen = false;
				byte liveNeedle = 0;
				List<string> refusals = AnswerMessages(DialogResult.OK, DialogResult.OK, DialogResult.OK);
				WhenShown(f => f is OptionsForm2, editor =>
				{
					previewing = Get<uint>(editor, "currentIndex") != 0 && Get<System.Windows.Forms.Timer>(editor, "RefreshTimer").Enabled;
					Get<NumericUpDown>(editor, "needleWidthInput").Value = 9;
					Get<NumericUpDown>(editor, "maximumRangeInput").Value = 200;
					liveNeedle = Gauge(gauge).needleWidth;
					Get<Button>(editor, "okButton").PerformClick();
					Get<Button>(editor, "saveButton").PerformClick();
					stayedOpen = editor.Visible;
					NativeMethods.Options.Save(gauge, style);
					Get<Button>(editor, "cancelButton").PerformClick();
				});
				Get<Button>(panel, "saveButton").PerformClick();
				Assert.True(previewing);
				Assert.Equal(9, liveNeedle);
				Assert.True(stayedOpen);
				Assert.Equal(3, refusals.Count);
				string refused = StringTable.GetText(54057) + NativeMethods.Counter.LevelNames[(uint)NativeMethods.Counter.GetLevel()] + StringTable.GetText(4898);
				Assert.Equal(refused, refusals[1]);
				Assert.Equal(refused, refusals[2]);
				Assert.Equal(0, Gauge(gauge).needleWidth);
				Assert.Equal(100.0, Gauge(gauge).rangeMaximum);

				OptionsForm otherPanel = Panel<OptionsForm>(form, other, "optionsForm");
				Get<CheckBox>(otherPanel, "cacheCheck").Checked = false;
				decimal loadedMaximum = 0;
				byte loadedNeedle = 0;
				AnswerMessages(DialogResult.OK);
				WhenShown(f => f is OptionsForm2, editor =>
				{
					AnswerFile(Get<OpenFileDialog>(editor, "openDialog"), style, 80);
					Get<Button>(editor, "openButton").PerformClick();
					loadedMaximum = Get<NumericUpDown>(editor, "maximumRangeInput").Value;
					loadedNeedle = Gauge(other).needleWidth;
					Get<Button>(editor, "cancelButton").PerformClick();
				});
				Get<Button>(otherPanel, "saveButton").PerformClick();
				Assert.Equal(200m, loadedMaximum);
				Assert.Equal(9, loadedNeedle);
				Assert.Equal(0, Gauge(other).needleWidth);
			});
		}

		/// <summary>
		/// The bitmap editor (bitmap panel, Style..., its editor button) loads an image into
		/// the bitmap object, saves it out (the same bytes), picks a colour, resets the object (after
		/// that there is nothing to save) and, closed, hands the style dialog back usable.
		/// </summary>
		[Fact]
		public void BitmapEditorLoadsSavesPicksAColourResetsAndReturnsToTheStyleDialog()
		{
			string image = Temp("image.png");
			File.WriteAllBytes(image, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
			string saved = Temp("saved.png"), afterReset = Temp("reset.png");
			Run("", form =>
			{
				uint bitmap = AddObject(form, "commandButton5");
				SettingsForm2 panel = Panel<SettingsForm2>(form, bitmap, "settingsForm2");
				uint colour = 0;
				bool styleDialogUsable = false;
				WhenShown(f => f is MainForm4, style =>
				{
					Get<Button>(style, "testButton").PerformClick();
					styleDialogUsable = style.Enabled;
					Get<Button>(style, "resetButton").PerformClick();
				});
				WhenShown(f => f is MainForm3, editor =>
				{
					AnswerFile(Get<OpenFileDialog>(editor, "openFileDialog"), image, 80);
					Get<Button>(editor, "btnLoad").PerformClick();
					AnswerFile(Get<SaveFileDialog>(editor, "saveFileDialog"), saved, 80);
					Get<Button>(editor, "btnSave").PerformClick();
					AnswerColour(20);
					Get<Button>(editor, "btnAtmColor").PerformClick();
					Native.ArchiveReader.ViewData view = Read<Native.ArchiveReader.ViewData>(Native.ArchiveReader.GetViewData(bitmap));
					colour = view.dFogMode;
					AnswerMessages(DialogResult.Yes);
					Get<Button>(editor, "btnReset").PerformClick();
					AnswerFile(Get<SaveFileDialog>(editor, "saveFileDialog"), afterReset, 80);
					Get<Button>(editor, "btnSave").PerformClick();
					Get<Button>(editor, "btnClose").PerformClick();
				});
				Get<Button>(panel, "styleButton").PerformClick();
				Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(saved));
				Assert.Equal(0xC0C0C0u, colour);
				Assert.False(File.Exists(afterReset));
				Assert.True(styleDialogUsable);
			});
		}

		/// <summary>
		/// The style dialog of a bitmap object (its only opener, the bitmap panel's Style...
		/// button): colours and fields edited and kept by OK, export refused below level 3, a style
		/// file loaded, and Cancel dropping what was loaded.
		/// </summary>
		[Fact]
		public void StyleDialogEditsColoursKeepsOnOkRefusesExportAndLoadsAStyle()
		{
			string file = Temp("bitmap.style");
			Run("", form =>
			{
				uint bitmap = AddObject(form, "commandButton5");
				uint other = AddObject(form, "commandButton5");
				SettingsForm2 panel = Panel<SettingsForm2>(form, bitmap, "settingsForm2");
				List<string> refusals = AnswerMessages(DialogResult.OK);
				WhenShown(f => f is MainForm4, style =>
				{
					Get<NumericUpDown>(style, "retryUpDown").Value = 2;
					AnswerColour(20);
					Raise(Get<PictureBox>(style, "iconBox8"), "OnClick");
					Get<Button>(style, "exportButton").PerformClick();
					Get<Button>(style, "resetButton").PerformClick();
				});
				Get<Button>(panel, "styleButton").PerformClick();
				Assert.Equal(new string[] { StringTable.GetText(1528) + Native.Session.LevelNames[Native.Session.GetLevel()] + StringTable.GetText(4898) }, refusals.ToArray());
				Assert.Equal(2, Style(bitmap).Size);
				Assert.Equal(0xC0C0C0u, Style(bitmap).Colors[1]);
				Assert.Equal(0xC0C0C0u, Get<Native.DispObjApi.DispObjBitmapParam>(panel, "param").Colors[1]);
				Assert.Equal(0, Native.ArchiveReader.Save(bitmap, file));

				SettingsForm2 otherPanel = Panel<SettingsForm2>(form, other, "settingsForm2");
				decimal loadedSize = 0;
				WhenShown(f => f is MainForm4, style =>
				{
					AnswerFile(Get<OpenFileDialog>(style, "openDialog"), file, 80);
					Get<Button>(style, "scanButton").PerformClick();
					loadedSize = Get<NumericUpDown>(style, "retryUpDown").Value;
					Get<Button>(style, "applyButton").PerformClick();
				});
				Get<Button>(otherPanel, "styleButton").PerformClick();
				Assert.Equal(2m, loadedSize);
				Assert.Equal(0, Style(other).Size);
				Assert.Equal(2, Style(bitmap).Size);
			});
		}
	}
}

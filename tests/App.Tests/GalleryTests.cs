using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The style gallery (PageSelectorForm), the template/file browser (FileBrowserForm)
	/// and the record window (SettingsForm3), each reached from the main window.
	/// </summary>
	public class GalleryTests
	{
		private static ListView Objects(MainForm form)
		{
			return Get<ListView>(form, "fileList");
		}

		[Fact]
		public void GalleryCancelAddsNothing()
		{
			Run("", form =>
			{
				uint before = Native.DispObjApi.DispObjCount();
				int listed = Objects(form).Items.Count;
				bool shown = false;
				WhenShown<PageSelectorForm>(gallery =>
				{
					shown = true;
					Get<Button>(gallery, "cancelButton").PerformClick();
				});
				Menu(form, "addObjectMenuItem");
				Assert.True(shown);
				Assert.Equal(before, Native.DispObjApi.DispObjCount());
				Assert.Equal(listed, Objects(form).Items.Count);
			});
		}

		/// <summary>
		/// A style saved from a gauge into the gallery folder that gauges share with lap lists is
		/// offered for gauges, beside the shipped plain one, and not for lap lists.
		/// </summary>
		[Fact]
		public void AStyleSavedFromOneTypeIsNotOfferedForAnother()
		{
			string saved = Path.Combine(Program.GetDataFolder(StringTable.GetText(5401)), "saved.style");
			try
			{
				Run("", form =>
				{
					Assert.Equal(0, NativeMethods.Options.Save(AddObject(form, "commandButton1"), saved));
					string[] gaugeStyles = null, lapListStyles = null;
					WhenShown<PageSelectorForm>(gallery =>
					{
						gaugeStyles = Offered(gallery);
						Get<Button>(gallery, "commandButton8").PerformClick();
						lapListStyles = Offered(gallery);
						Get<Button>(gallery, "cancelButton").PerformClick();
					});
					Menu(form, "addObjectMenuItem");
					Assert.Equal(new string[] { "plain gauge.style", "saved.style" }, gaugeStyles);
					Assert.Equal(new string[] { "plain lap list.style" }, lapListStyles);
				});
			}
			finally
			{
				File.Delete(saved);
			}
		}

		private static string[] Offered(PageSelectorForm gallery)
		{
			return Array.ConvertAll(Array.FindAll(Get<string[]>(gallery, "itemNames"), name => !string.IsNullOrEmpty(name)), Path.GetFileName);
		}

		/// <summary>
		/// Templates listed by the browser (its document mode lists the names with pattern S35720)
		/// in the data folder; 15 show on a page.
		/// </summary>
		[Fact]
		public void BrowserPagesLoadsATemplateAndShowsAtStartWhenTicked()
		{
			string folder = Program.GetDataFolder(StringTable.GetText(35783));
			string[] extra = new string[16];
			for (int i = 0; i < extra.Length; i++)
			{
				extra[i] = Path.Combine(folder, "#35720|zz-paged" + i.ToString("00") + ".template");
				File.WriteAllText(extra[i], "slot=Video,1\n");
			}
			string show = StringTable.GetText(35689);
			try
			{
				Run("", form =>
				{
					AddInput(form, "browser-video.mp4");
					AddInput(form, "browser-data.csv");
					// The gallery asks first to save a modified document; this one counts as saved.
					form.IsModified = false;
					uint objects = Native.DispObjApi.DispObjCount();
					WhenShown<FileBrowserForm>(browser =>
					{
						VScrollBar pages = Get<VScrollBar>(browser, "pageScrollBar");
						Assert.True(pages.Visible);
						Assert.Equal(1, pages.Maximum);
						pages.Value = 1;
						Call(browser, "HandleScroll", pages, new ScrollEventArgs(ScrollEventType.EndScroll, 1));
						Assert.Equal(7, Get<int>(browser, "defaultIndex"));
						Get<CheckBox>(browser, "rememberCheckBox").Checked = true;
						pages.Value = 0;
						Call(browser, "HandleScroll", pages, new ScrollEventArgs(ScrollEventType.EndScroll, 0));
						// the first name sorted is the shipped sample, with a video and a data slot
						WhenShown<MainForm2>(inputs =>
						{
							Get<ComboBox>(inputs, "slotCombo1").SelectedItem = "browser-video";
							Get<ComboBox>(inputs, "slotCombo2").SelectedItem = "browser-data";
							Get<Button>(inputs, "doneButton").PerformClick();
						});
						Raise(Get<Control>(browser, "headerIcon"), "OnClick");
					});
					Menu(form, "fileBrowserMenuItem");
					Assert.False(Slot<FileBrowserForm>("Component14").Visible);
					Assert.Equal(objects + 2, Native.DispObjApi.DispObjCount());
				});
				Assert.Equal(1, Program.GetUserInt(show, 0));

				bool shown = false;
				Run("", form => { }, () => WhenShown<FileBrowserForm>(browser =>
				{
					shown = true;
					Get<CheckBox>(browser, "rememberCheckBox").Checked = false;
					Get<Button>(browser, "nextButton").PerformClick();
				}));
				Assert.True(shown);
				Assert.Equal(0, Program.GetUserInt(show, 0));
			}
			finally
			{
				Program.SetUserInt(show, 0);
				foreach (string file in extra)
				{
					File.Delete(file);
				}
			}
		}

		[Fact]
		public void RecordWindowPicksRecordsAndAddsThroughTheGallery()
		{
			Run("", form =>
			{
				uint video = AddInput(form, "records-video.mp4");
				uint data = AddInput(form, "records-data.csv");
				Menu(form, "recordPickerMenuItem");
				SettingsForm3 records = Slot<SettingsForm3>("Component03");
				Assert.True(records.Visible);
				Get<ComboBox>(records, "vehicleToPlayerComboBox").SelectedItem = "records-video";
				Get<ComboBox>(records, "vehicleToCpu2ComboBox").SelectedItem = "records-data";
				Assert.Equal(video, Native.DeviceSession.GetPlayerId());
				Assert.Equal(data, Native.DeviceSession.GetPlayer2Id());

				uint objects = Native.DispObjApi.DispObjCount();
				int listed = Objects(form).Items.Count;
				WhenShown<PageSelectorForm>(gallery =>
				{
					Get<Button>(gallery, "commandButton3").PerformClick();
					Raise(Get<PictureBox>(gallery, "pictureOne"), "OnClick");
				});
				Get<Button>(records, "blackToCpu2Button").PerformClick();
				Assert.Equal(objects + 1, Native.DispObjApi.DispObjCount());
				Assert.Equal(listed + 1, Objects(form).Items.Count);
				Get<Button>(records, "applyButton").PerformClick();
				Assert.Equal(video, Native.DeviceSession.GetPlayerId());
			});
		}
	}
}

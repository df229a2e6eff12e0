using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// Runs the main window as Program.Main does (new MainForm(file), shown, in its own message loop
	/// on an STA thread) and reaches the program's windows through its menu items and buttons.
	/// </summary>
	internal static class MainWindow
	{
		private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		private static Exception dialogError;

		public static void Run(string file, Action<MainForm> body)
		{
			Run(file, body, null);
		}

		/// <summary>start runs on the window's thread before the window is made (for start-up dialogs).</summary>
		public static void Run(string file, Action<MainForm> body, Action start)
		{
			Exception error = null;
			dialogError = null;
			Thread thread = new Thread(() =>
			{
				if (start != null)
				{
					start();
				}
				MainForm form = new MainForm(file);
				form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() =>
				{
					try
					{
						body(form);
					}
					catch (Exception ex)
					{
						error = ex;
					}
					finally
					{
						form.IsModified = false;
						form.Close();
					}
				}));
				Application.Run(form);
			});
			thread.SetApartmentState(ApartmentState.STA);
			// A window that never closes must not keep the test process alive.
			thread.IsBackground = true;
			thread.Start();
			if (!thread.Join(60000))
			{
				throw new TimeoutException("the main window did not close " + dialogError);
			}
			if (error == null)
			{
				error = dialogError;
			}
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
			}
		}

		/// <summary>
		/// Acts on the next shown window of type T (a modal dialog the next call opens); a fault is
		/// kept for Run to report and the dialog is closed so the test cannot hang.
		/// </summary>
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms)
				{
					T window = open as T;
					if (window != null && window.Visible && !window.IsDisposed)
					{
						timer.Stop();
						timer.Dispose();
						try
						{
							act(window);
						}
						catch (Exception ex)
						{
							dialogError = ex;
							window.Close();
						}
						return;
					}
				}
			};
			timer.Start();
		}

		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		public static T Slot<T>(string name)
		{
			Type store = typeof(MainForm).GetNestedType("FlagStore", BindingFlags.NonPublic);
			return (T)store.GetField(name).GetValue(null);
		}

		public static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, Any).Invoke(owner, args);
		}

		/// <summary>A click on a control as its wired Click handler receives it.</summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
		}

		public static void Menu(MainForm form, string item)
		{
			Get<ToolStripMenuItem>(form, item).PerformClick();
		}

		public static uint AddInput(MainForm form, string name)
		{
			string path = Path.Combine(Path.GetTempPath(), name);
			File.WriteAllText(path, "x");
			form.AddFile(path);
			return Native.NativeMethods.FindByName(Path.GetFileNameWithoutExtension(path));
		}
	}

	/// <summary>
	/// Issue 8: the style gallery (PageSelectorForm), the template/file browser (FileBrowserForm)
	/// and the record window (SettingsForm3), each reached from the main window.
	/// </summary>
	public class GalleryTests
	{
		private static ListView Objects(MainForm form)
		{
			return MainWindow.Get<ListView>(form, "fileList");
		}

		[Fact]
		public void GalleryPickAddsTheObjectAndCancelAddsNothing()
		{
			MainWindow.Run("", form =>
			{
				uint before = Native.DispObjApi.DispObjCount();
				int listed = Objects(form).Items.Count;
				MainWindow.WhenShown<PageSelectorForm>(gallery =>
				{
					MainWindow.Get<Button>(gallery, "commandButton3").PerformClick();
					Assert.True(MainWindow.Get<Label>(gallery, "labelOne").Visible);
					MainWindow.Click(MainWindow.Get<PictureBox>(gallery, "pictureOne"));
				});
				MainWindow.Menu(form, "addObjectMenuItem");
				uint added = MainWindow.Slot<PageSelectorForm>("Component07").SessionId;
				Assert.Equal(before + 1, Native.DispObjApi.DispObjCount());
				Assert.Equal((uint)ConstantTable.GetInt(74232), Native.DispObjApi.DispObjGetType(added));
				Assert.Equal(listed + 1, Objects(form).Items.Count);
				Assert.Single(Objects(form).SelectedItems);

				MainWindow.WhenShown<PageSelectorForm>(gallery =>
				{
					Assert.NotEqual(added, gallery.SessionId);
					MainWindow.Get<Button>(gallery, "cancelButton").PerformClick();
				});
				MainWindow.Menu(form, "addObjectMenuItem");
				Assert.Equal(before + 1, Native.DispObjApi.DispObjCount());
				Assert.Equal(listed + 1, Objects(form).Items.Count);
			});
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
				MainWindow.Run("", form =>
				{
					MainWindow.AddInput(form, "browser-video.mp4");
					MainWindow.AddInput(form, "browser-data.csv");
					uint objects = Native.DispObjApi.DispObjCount();
					MainWindow.WhenShown<FileBrowserForm>(browser =>
					{
						VScrollBar pages = MainWindow.Get<VScrollBar>(browser, "pageScrollBar");
						Assert.True(pages.Visible);
						Assert.Equal(1, pages.Maximum);
						pages.Value = 1;
						MainWindow.Call(browser, "HandleScroll", pages, new ScrollEventArgs(ScrollEventType.EndScroll, 1));
						Assert.Equal(7, MainWindow.Get<int>(browser, "defaultIndex"));
						MainWindow.Get<CheckBox>(browser, "rememberCheckBox").Checked = true;
						pages.Value = 0;
						MainWindow.Call(browser, "HandleScroll", pages, new ScrollEventArgs(ScrollEventType.EndScroll, 0));
						// the first name sorted is the shipped sample, with a video and a data slot
						MainWindow.WhenShown<MainForm2>(inputs =>
						{
							MainWindow.Get<ComboBox>(inputs, "slotCombo1").SelectedItem = "browser-video";
							MainWindow.Get<ComboBox>(inputs, "slotCombo2").SelectedItem = "browser-data";
							MainWindow.Get<Button>(inputs, "doneButton").PerformClick();
						});
						MainWindow.Click(MainWindow.Get<Control>(browser, "headerIcon"));
					});
					MainWindow.Menu(form, "fileBrowserMenuItem");
					Assert.False(MainWindow.Slot<FileBrowserForm>("Component14").Visible);
					Assert.Equal(objects + 2, Native.DispObjApi.DispObjCount());
				});
				Assert.Equal(1, Program.GetUserInt(show, 0));

				bool shown = false;
				MainWindow.Run("", form => { }, () => MainWindow.WhenShown<FileBrowserForm>(browser =>
				{
					shown = true;
					MainWindow.Get<CheckBox>(browser, "rememberCheckBox").Checked = false;
					MainWindow.Get<Button>(browser, "nextButton").PerformClick();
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
			MainWindow.Run("", form =>
			{
				uint video = MainWindow.AddInput(form, "records-video.mp4");
				uint data = MainWindow.AddInput(form, "records-data.csv");
				MainWindow.Menu(form, "recordPickerMenuItem");
				SettingsForm3 records = MainWindow.Slot<SettingsForm3>("Component03");
				Assert.True(records.Visible);
				MainWindow.Get<ComboBox>(records, "vehicleToPlayerComboBox").SelectedItem = "records-video";
				MainWindow.Get<ComboBox>(records, "vehicleToCpu2ComboBox").SelectedItem = "records-data";
				Assert.Equal(video, Native.DeviceSession.GetPlayerId());
				Assert.Equal(data, Native.DeviceSession.GetPlayer2Id());

				uint objects = Native.DispObjApi.DispObjCount();
				int listed = Objects(form).Items.Count;
				MainWindow.WhenShown<PageSelectorForm>(gallery =>
				{
					MainWindow.Get<Button>(gallery, "commandButton3").PerformClick();
					MainWindow.Click(MainWindow.Get<PictureBox>(gallery, "pictureOne"));
				});
				MainWindow.Get<Button>(records, "blackToCpu2Button").PerformClick();
				Assert.Equal(objects + 1, Native.DispObjApi.DispObjCount());
				Assert.Equal(listed + 1, Objects(form).Items.Count);
				MainWindow.Get<Button>(records, "applyButton").PerformClick();
				Assert.Equal(video, Native.DeviceSession.GetPlayerId());
			});
		}
	}
}

global using static App.Tests.MainWindow;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace App.Tests
{
	/// <summary>
	/// Runs the main window as Program.Main does (new MainForm(file), shown, in its own message loop
	/// on an STA thread) and reaches the program's windows as a user does: menu items, buttons and
	/// modal dialogs answered from timers. The test classes share it.
	/// </summary>
	internal static class MainWindow
	{
		private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		private static Exception dialogError;

		/// <summary>start runs on the window's thread before the window is made (for start-up dialogs).</summary>
		public static void Run(string file, Action<MainForm> body, Action start = null)
		{
			Exception error = null;
			dialogError = null;
			Thread thread = new Thread(() =>
			{
				// The program keeps its windows in static slots: each run starts with them empty,
				// as the program does.
				foreach (FieldInfo slot in typeof(MainForm).GetNestedType("FlagStore", BindingFlags.NonPublic).GetFields())
				{
					if (!slot.FieldType.IsValueType)
					{
						slot.SetValue(null, null);
					}
				}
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
					// A job may close the window itself (exit); otherwise it closes unmodified.
					if (!form.IsDisposed)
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
			error = error ?? dialogError;
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
			}
		}

		/// <summary>
		/// Acts on each next shown window that matches, in turn (one act a window), after the tick
		/// returns; a fault is kept for Run to report and the window is closed so the test cannot
		/// hang. The timer is returned so a caller can stop it if a window never came.
		/// </summary>
		public static System.Windows.Forms.Timer WhenShown(Func<Form, bool> match, params Action<Form>[] acts)
		{
			Queue<Action<Form>> pending = new Queue<Action<Form>>(acts);
			List<Form> done = new List<Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Visible && !open.IsDisposed && match(open) && !done.Contains(open))
					{
						done.Add(open);
						Action<Form> act = pending.Dequeue();
						if (pending.Count == 0)
						{
							timer.Stop();
						}
						open.BeginInvoke(new MethodInvoker(() =>
						{
							try
							{
								act(open);
							}
							catch (Exception ex)
							{
								dialogError = ex;
								open.Close();
							}
						}));
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			WhenShown(f => f is T, f => act((T)f));
		}

		/// <summary>Answers the next message boxes in turn; their texts are collected.</summary>
		public static List<string> AnswerMessages(params DialogResult[] answers)
		{
			List<string> texts = new List<string>();
			List<Action<Form>> acts = new List<Action<Form>>();
			foreach (DialogResult answer in answers)
			{
				acts.Add(box =>
				{
					texts.Add(Get<string>(box, "msgbox_text"));
					box.DialogResult = answer;
				});
			}
			WhenShown(f => f.GetType().Name == "MessageBoxForm", acts.ToArray());
			return texts;
		}

		/// <summary>
		/// Answers the next showing of a file dialog (Mono's own form) with the file, wait ticks
		/// after it shows. Mono's dialog makes picture thumbnails on a thread of its own and OK
		/// pressed while it still runs deadlocks the two, so a folder with pictures wants a wait.
		/// The answer is given again on each tick until the dialog takes it (Mono may still be
		/// filling in the dialog when it first shows).
		/// </summary>
		public static void AnswerFile(FileDialog dialog, string path, int wait = 0)
		{
			int seen = 0;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) =>
			{
				Form shown = Get<Form>(dialog, "form");
				if (shown != null && shown.Visible && seen++ >= wait)
				{
					// The form keeps the result of its last showing until it is answered.
					shown.DialogResult = DialogResult.None;
					Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
					Get<Button>(dialog, "openSaveButton").PerformClick();
					if (shown.DialogResult == DialogResult.OK)
					{
						timer.Dispose();
					}
				}
			};
			timer.Start();
		}

		/// <summary>Types the text into the next number/text prompt (InputKind) and presses OK.</summary>
		public static void AnswerPrompt(string text)
		{
			WhenShown<InputKind>(prompt =>
			{
				Get<TextBox>(prompt, "inputBox").Text = text;
				Get<Button>(prompt, "okButton").PerformClick();
			});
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

		/// <summary>The engine's block at the pointer, read as the program reads it.</summary>
		public static T Read<T>(IntPtr block)
		{
			return (T)Marshal.PtrToStructure(block, typeof(T));
		}

		/// <summary>A window the main window keeps in its FlagStore slot.</summary>
		public static T Slot<T>(string name)
		{
			return (T)typeof(MainForm).GetNestedType("FlagStore", BindingFlags.NonPublic).GetField(name).GetValue(null);
		}

		public static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, Any).Invoke(owner, args);
		}

		/// <summary>Raises a control's event as Windows Forms does (OnClick, OnKeyDown, ...).</summary>
		public static void Raise(Control control, string method, EventArgs args = null)
		{
			args = args ?? EventArgs.Empty;
			typeof(Control).GetMethod(method, Any, null, new Type[] { args.GetType() }, null).Invoke(control, new object[] { args });
		}

		public static void Menu(MainForm form, string item)
		{
			Get<ToolStripMenuItem>(form, item).PerformClick();
		}

		public static void Pump(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>Types a value into a number box as a user does (the box takes it in on leaving).</summary>
		public static void TypeIn(NumericUpDown box, string text)
		{
			box.Text = text;
			typeof(NumericUpDown).GetMethod("OnLostFocus", Any).Invoke(box, new object[] { EventArgs.Empty });
		}

		public static void SelectOnly(ListView list, params string[] names)
		{
			list.SelectedItems.Clear();
			foreach (ListViewItem item in list.Items)
			{
				item.Selected = Array.IndexOf(names, item.Text) >= 0;
			}
		}

		/// <summary>Adds an object through the gallery (Add object button, category, first style).</summary>
		public static uint AddObject(MainForm form, string category)
		{
			WhenShown<PageSelectorForm>(gallery =>
			{
				Get<Button>(gallery, category).PerformClick();
				// A category without styles adds its object at once.
				if (gallery.Visible)
				{
					Raise(Get<PictureBox>(gallery, "pictureOne"), "OnClick");
				}
			});
			Get<Button>(form, "ButtonAbout").PerformClick();
			return Native.ArchiveReader.FindIdByName(Get<ListView>(form, "fileList").SelectedItems[0].Text);
		}

		public static uint AddInput(MainForm form, string name)
		{
			string path = Path.Combine(Path.GetTempPath(), name);
			File.WriteAllText(path, "x");
			form.AddFile(path);
			return Native.NativeMethods.FindByName(Path.GetFileNameWithoutExtension(path));
		}

		/// <summary>
		/// A new folder for a test's files, made the media, export and project folder the dialogs
		/// open in: it holds no pictures, so Mono's file dialog makes no thumbnails.
		/// </summary>
		public static string Folder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "dialogs_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(folder);
			foreach (int slot in new int[] { 18680, 23147, 36347 })
			{
				Program.SetUserString(StringTable.GetText(slot), folder);
			}
			return folder;
		}
	}
}

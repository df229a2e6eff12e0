using System;
using System.Reflection;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Mono's spin box marks each text write of its own (ChangingText) for the text change to clear,
	/// but a write of the text already shown (EndInit's, when the value is the designer's, or the
	/// one after a typed number is taken) brings no change: the mark stays and the next text
	/// change, the next number typed, is taken for that write and never reaches Value. Clear takes
	/// the mark off every spin box under parent, and again before each key pressed in one.
	/// </summary>
	internal static class SpinBoxWrite
	{
		public static void Clear(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is NumericUpDown)
				{
					ClearMark(control, EventArgs.Empty);
					control.KeyDown += ClearMark;
				}
				Clear(control);
			}
		}

		private static void ClearMark(object sender, EventArgs e)
		{
			typeof(UpDownBase).GetProperty("ChangingText", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sender, false, null);
		}
	}
}

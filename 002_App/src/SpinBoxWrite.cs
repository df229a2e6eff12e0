using System;
using System.Reflection;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Mono's spin box marks each text write of its own (ChangingText) for the text change to clear,
	/// but a write of the text already shown (EndInit's, when the value is the designer's) brings
	/// no change: the mark stays and the next text change, the first number typed, is taken for
	/// that write and never reaches Value. Clear takes the mark off every spin box under parent.
	/// </summary>
	internal static class SpinBoxWrite
	{
		public static void Clear(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is NumericUpDown)
				{
					typeof(UpDownBase).GetProperty("ChangingText", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, false, null);
				}
				Clear(control);
			}
		}
	}
}

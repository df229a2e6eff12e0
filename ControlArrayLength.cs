using System;
using System.Windows.Forms;

namespace App
{
	internal static class ControlArrayLength
	{
		public static int GetLength(Control[] array) { return array.Length; }
	}
}

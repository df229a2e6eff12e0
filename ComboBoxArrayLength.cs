using System;
using System.Windows.Forms;

namespace App
{
	internal static class ComboBoxArrayLength
	{
		public static int GetLength(ComboBox[] array) { return array.Length; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class ComboBoxArrayCreator
	{
		public static ComboBox[] CreateComboBoxArray(int length) { return new ComboBox[length]; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class NewButtonArray
	{
		public static Button[] NewArray(int length) { return new Button[length]; }
	}
}

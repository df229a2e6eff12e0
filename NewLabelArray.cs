using System;
using System.Windows.Forms;

namespace App
{
	internal static class NewLabelArray
	{
		public static Label[] NewArray(int length) { return new Label[length]; }
	}
}

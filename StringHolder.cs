using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringHolder
	{
		public static readonly string Text = "";
	}
}

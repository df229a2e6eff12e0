using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringArrayLength
	{
		public static int GetStringArrayLength(string[] array) { return array.Length; }
	}
}

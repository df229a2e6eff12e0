using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringConcatThree
	{
		public static string Concat(string first, string second, string third) { return string.Concat(first, second, third); }
	}
}

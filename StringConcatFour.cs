using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringConcatFour
	{
		public static string Concat(string first, string second, string third, string fourth) { return string.Concat(first, second, third, fourth); }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringComparer
	{
		public static bool NotEquals(string left, string right) { return left != right; }
	}
}

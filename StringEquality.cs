using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringEquality
	{
		public static bool IsEqual(string left, string right) { return left == right; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class IntPtrComparer
	{
		public static bool NotEquals(IntPtr left, IntPtr right) { return left != right; }
	}
}

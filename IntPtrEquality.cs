using System;
using System.Windows.Forms;

namespace App
{
	internal static class IntPtrEquality
	{
		public static bool IsEqual(IntPtr left, IntPtr right) { return left == right; }
	}
}

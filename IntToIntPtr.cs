using System;
using System.Windows.Forms;

namespace App
{
	internal static class IntToIntPtr
	{
		public static IntPtr Convert(int value) { return new IntPtr(value); }
	}
}

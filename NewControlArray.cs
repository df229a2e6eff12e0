using System;
using System.Windows.Forms;

namespace App
{
	internal static class NewControlArray
	{
		public static Control[] NewArray(int length) { return new Control[length]; }
	}
}

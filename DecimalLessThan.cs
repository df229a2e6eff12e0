using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalLessThan
	{
		public static bool IsLessThan(decimal left, decimal right) { return left < right; }
	}
}

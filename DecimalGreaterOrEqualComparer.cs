using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalGreaterOrEqualComparer
	{
		public static bool IsGreaterOrEqual(decimal left, decimal right) { return left >= right; }
	}
}

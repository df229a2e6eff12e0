using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalLessOrEqualComparer
	{
		public static bool IsLessOrEqual(decimal left, decimal right) { return left <= right; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalEquality
	{
		public static bool IsEqual(decimal left, decimal right) { return left == right; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalGreaterComparer
	{
		public static bool IsGreater(decimal left, decimal right) { return left > right; }
	}
}

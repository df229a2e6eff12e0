using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalSubtract
	{
		public static decimal Subtract(decimal left, decimal right) { return left - right; }
	}
}

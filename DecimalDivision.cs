using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalDivision
	{
		public static decimal Divide(decimal left, decimal right) { return left / right; }
	}
}

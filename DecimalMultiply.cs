using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalMultiply
	{
		public static decimal Multiply(decimal left, decimal right) { return left * right; }
	}
}

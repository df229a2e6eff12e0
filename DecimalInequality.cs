using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalInequality
	{
		public static bool IsNotEqual(decimal left, decimal right) { return left != right; }
	}
}

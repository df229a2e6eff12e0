using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalAdd
	{
		public static decimal Add(decimal left, decimal right) { return left + right; }
	}
}

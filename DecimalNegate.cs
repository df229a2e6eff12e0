using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalNegate
	{
		public static decimal Negate(decimal value) { return -value; }
	}
}

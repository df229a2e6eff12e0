using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalDecrement
	{
		public static decimal Decrement(decimal value) { return value - 1; }
	}
}

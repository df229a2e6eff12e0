using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalToDouble
	{
		public static double ToDouble(decimal value) { return (double)value; }
	}
}

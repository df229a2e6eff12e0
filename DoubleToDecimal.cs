using System;
using System.Windows.Forms;

namespace App
{
	internal static class DoubleToDecimal
	{
		public static decimal Convert(double value) { return (decimal)value; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class FloatToDecimal
	{
		public static decimal ToDecimal(float value) { return (decimal)value; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalToFloat
	{
		public static float Convert(decimal value) { return (float)value; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalToInt32
	{
		public static int ToInt32(decimal value) { return (int)value; }
	}
}

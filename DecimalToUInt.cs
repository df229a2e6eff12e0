using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalToUInt
	{
		public static uint Convert(decimal value) { return (uint)value; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalToByte
	{
		public static byte ToByte(decimal value) { return (byte)value; }
	}
}

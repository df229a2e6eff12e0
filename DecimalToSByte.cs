using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalToSByte
	{
		public static sbyte ToSByte(decimal value) { return (sbyte)value; }
	}
}

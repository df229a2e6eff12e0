using System;
using System.Windows.Forms;

namespace App
{
	internal static class DecimalToUShort
	{
		public static ushort Convert(decimal value) { return (ushort)value; }
	}
}

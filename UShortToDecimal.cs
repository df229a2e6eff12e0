using System;
using System.Windows.Forms;

namespace App
{
	internal static class UShortToDecimal
	{
		public static decimal Convert(ushort value) { return value; }
	}
}

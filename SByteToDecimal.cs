using System;
using System.Windows.Forms;

namespace App
{
	internal static class SByteToDecimal
	{
		public static decimal ToDecimal(sbyte value) { return value; }
	}
}

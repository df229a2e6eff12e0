using System;
using System.Windows.Forms;

namespace App
{
	internal static class IntToDecimal
	{
		public static decimal Convert(int value) { return value; }
	}
}

using System;
using System.Windows.Forms;

namespace App
{
	internal static class TwoObjectConcat
	{
		public static string ConcatTwo(object first, string second) { return string.Concat(first, second); }
	}
}

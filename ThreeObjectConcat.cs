using System;
using System.Windows.Forms;

namespace App
{
	internal static class ThreeObjectConcat
	{
		public static string ConcatThree(object first, object second, object third) { return string.Concat(first, second, third); }
	}
}

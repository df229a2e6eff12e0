using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringArrayCreator
	{
		public static string[] Create(int length) { return new string[length]; }
	}
}

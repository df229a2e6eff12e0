using System;
using System.Windows.Forms;

namespace App
{
	internal static class StringArrayCast
	{
		public static string[] ToStringArray(object value) { return (string[])value; }
	}
}

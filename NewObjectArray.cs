using System;
using System.Windows.Forms;

namespace App
{
	internal static class NewObjectArray
	{
		public static object[] NewArray(int length) { return new object[length]; }
	}
}

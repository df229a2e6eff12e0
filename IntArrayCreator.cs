using System;
using System.Windows.Forms;

namespace App
{
	internal static class IntArrayCreator
	{
		public static int[] CreateIntArray(int length) { return new int[length]; }
	}
}

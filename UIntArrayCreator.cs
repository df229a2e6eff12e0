using System;
using System.Windows.Forms;

namespace App
{
	internal static class UIntArrayCreator
	{
		public static uint[] Create(int length) { return new uint[length]; }

		public static uint[] CreateUIntArray(int length) { return Create(length); }
	}
}

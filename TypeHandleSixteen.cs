using System;
using System.Windows.Forms;

namespace App
{
	internal static class TypeHandleSixteen
	{
		public static RuntimeTypeHandle GetTypeHandle() { return typeof(MainForm4).TypeHandle; }
	}
}

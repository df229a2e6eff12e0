using System;
using System.Windows.Forms;

namespace App
{
	internal static class TypeHandleTen
	{
		public static RuntimeTypeHandle GetTypeHandle() { return typeof(MainForm6).TypeHandle; }
	}
}

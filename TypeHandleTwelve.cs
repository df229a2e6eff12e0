using System;
using System.Windows.Forms;

namespace App
{
	internal static class TypeHandleTwelve
	{
		public static RuntimeTypeHandle GetTypeHandle() { return typeof(SettingsForm3).TypeHandle; }
	}
}

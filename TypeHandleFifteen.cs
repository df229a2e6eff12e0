using System;
using System.Windows.Forms;

namespace App
{
	internal static class TypeHandleFifteen
	{
		public static RuntimeTypeHandle GetTypeHandle() { return typeof(CaptureSettingsForm).TypeHandle; }
	}
}

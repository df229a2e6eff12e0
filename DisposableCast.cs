using System;
using System.Windows.Forms;

namespace App
{
	internal static class DisposableCast
	{
		public static IDisposable AsDisposable(object value) { return value as IDisposable; }
	}
}

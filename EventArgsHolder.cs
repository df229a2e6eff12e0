using System;
using System.Windows.Forms;

namespace App
{
	internal static class EventArgsHolder
	{
		public static readonly EventArgs Args = EventArgs.Empty;
	}
}

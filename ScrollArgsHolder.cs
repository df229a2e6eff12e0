using System;
using System.Windows.Forms;

namespace App
{
	internal static class ScrollArgsHolder
	{
		public static readonly ScrollEventArgs ScrollArgs = new ScrollEventArgs(ScrollEventType.EndScroll, 0);
	}
}

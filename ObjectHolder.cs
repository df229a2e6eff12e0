using System;
using System.Windows.Forms;

namespace App
{
	internal static class ObjectHolder
	{
		public static readonly object Value = null;
	}
}

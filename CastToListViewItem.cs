using System;
using System.Windows.Forms;

namespace App
{
	internal static class CastToListViewItem
	{
		public static ListViewItem Cast(object value) { return (ListViewItem)value; }
	}
}

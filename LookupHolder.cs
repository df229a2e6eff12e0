using System;
using System.Windows.Forms;

namespace App
{
	internal static class LookupHolder
	{
		public static System.Collections.Generic.Dictionary<string, int> SecondaryCounts;
	}
}

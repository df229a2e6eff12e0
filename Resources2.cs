using System;
using System.Drawing;

namespace App
{
	/// <summary>
	/// Images the forms load by name. The originals are not in the tree, so each is a blank
	/// placeholder.
	/// </summary>
	internal static class Resources2
	{
		private static Image image24;

		public static Image Image___24
		{
			get
			{
				if (image24 == null)
				{
					image24 = new Bitmap(16, 16);
				}
				return image24;
			}
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Program names for message captions, and design-pixel scaling to the screen's DPI.
	/// </summary>
	internal static class AppInfo
	{
		private static float dpiX;
		private static float dpiY;

		public static string ProductName
		{
			get { return Application.ProductName; }
		}

		public static string Title
		{
			get { return NativeMethods.Counter.GetProductName(); }
		}

		/// <summary>
		/// Scales a horizontal pixel count laid out at 96 DPI to the screen's DPI.
		/// </summary>
		public static int ScaleX(int pixels)
		{
			ReadDpi();
			return (int)Math.Round(pixels * dpiX / 96f);
		}

		/// <summary>
		/// Scales a vertical pixel count laid out at 96 DPI to the screen's DPI.
		/// </summary>
		public static int ScaleY(int pixels)
		{
			ReadDpi();
			return (int)Math.Round(pixels * dpiY / 96f);
		}

		private static void ReadDpi()
		{
			if (dpiX > 0f)
			{
				return;
			}
			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
			{
				dpiX = graphics.DpiX;
				dpiY = graphics.DpiY;
			}
		}
	}
}

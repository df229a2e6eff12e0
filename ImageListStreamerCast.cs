using System;
using System.Windows.Forms;

namespace App
{
	internal static class ImageListStreamerCast
	{
		public static ImageListStreamer ToImageListStreamer(object value) { return (ImageListStreamer)value; }
	}
}

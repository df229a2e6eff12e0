using System;
using System.Windows.Forms;

namespace App
{
	internal static class NewPictureBoxArray
	{
		public static PictureBox[] NewArray(int length) { return new PictureBox[length]; }
	}
}

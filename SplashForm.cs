using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The start-up splash: a borderless box in the middle of the screen with the product name and
	/// one status line. Program.SetSplashStatus writes the line; Program.CloseSplash closes it.
	/// </summary>
	public class SplashForm : Form
	{
		private Label titleLabel;
		private Label statusLabel;

		public SplashForm()
		{
			this.titleLabel = new Label();
			this.statusLabel = new Label();
			this.SuspendLayout();
			this.titleLabel.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
			this.titleLabel.Location = new Point(12, 24);
			this.titleLabel.Size = new Size(336, 40);
			this.titleLabel.Text = Application.ProductName;
			this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.statusLabel.Location = new Point(12, 96);
			this.statusLabel.Size = new Size(336, 24);
			this.statusLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.ClientSize = new Size(360, 140);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.statusLabel);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		public void SetStatus(string status)
		{
			this.statusLabel.Text = status;
			this.statusLabel.Refresh();
		}
	}
}

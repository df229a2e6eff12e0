using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The main window's confirm box (MainForm.ShowConfirmDialog): two lines of text, Yes and No.
	/// </summary>
	public class ConfirmDialog : Form
	{
		private Label textLabel;
		private Label messageLabel;
		private Button yesButton;
		private Button noButton;

		public ConfirmDialog()
		{
			this.textLabel = new Label();
			this.messageLabel = new Label();
			this.yesButton = new Button();
			this.noButton = new Button();
			this.SuspendLayout();
			this.textLabel.Location = new Point(12, 12);
			this.textLabel.Size = new Size(336, 40);
			this.messageLabel.Location = new Point(12, 56);
			this.messageLabel.Size = new Size(336, 40);
			this.yesButton.Location = new Point(192, 104);
			this.yesButton.Size = new Size(75, 24);
			this.yesButton.Text = "Yes";
			this.yesButton.DialogResult = DialogResult.Yes;
			this.noButton.Location = new Point(273, 104);
			this.noButton.Size = new Size(75, 24);
			this.noButton.Text = "No";
			this.noButton.DialogResult = DialogResult.No;
			this.AcceptButton = this.yesButton;
			this.CancelButton = this.noButton;
			this.ClientSize = new Size(360, 140);
			this.Controls.Add(this.textLabel);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.yesButton);
			this.Controls.Add(this.noButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		public void Setup(string text, string title, string message)
		{
			this.textLabel.Text = text;
			this.Text = title;
			this.messageLabel.Text = message;
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The main window's one-line text prompt (MainForm.ShowLoginDialog): a message, a caption and
	/// a text box; OK returns the text.
	/// </summary>
	public class InputKind : Form
	{
		/// <summary>
		/// How the text box is used: plain text, a number, a time, or several lines.
		/// </summary>
		public enum Style
		{
			Text = 0,
			Number = 1,
			Time = 2,
			MultiLine = 3
		}

		private Label messageLabel;
		private Label captionLabel;
		private TextBox inputBox;
		private Button okButton;
		private Button cancelButton;

		public InputKind()
		{
			this.messageLabel = new Label();
			this.captionLabel = new Label();
			this.inputBox = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.messageLabel.Location = new Point(12, 12);
			this.messageLabel.Size = new Size(336, 40);
			this.captionLabel.Location = new Point(12, 60);
			this.captionLabel.Size = new Size(100, 20);
			this.inputBox.Location = new Point(116, 58);
			this.inputBox.Size = new Size(232, 20);
			this.okButton.Location = new Point(192, 96);
			this.okButton.Size = new Size(75, 24);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.cancelButton.Location = new Point(273, 96);
			this.cancelButton.Size = new Size(75, 24);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(360, 132);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.captionLabel);
			this.Controls.Add(this.inputBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		public void Setup(string title, string message, string label, string defaultValue, Style mode)
		{
			this.Text = title;
			this.messageLabel.Text = message;
			this.captionLabel.Text = label;
			// A several-line entry gets a taller box; Enter then starts a new line instead of
			// pressing OK.
			bool multiLine = mode == Style.MultiLine;
			this.inputBox.Multiline = multiLine;
			this.inputBox.AcceptsReturn = multiLine;
			this.inputBox.Height = multiLine ? 60 : 20;
			this.okButton.Top = this.inputBox.Bottom + 18;
			this.cancelButton.Top = this.okButton.Top;
			this.ClientSize = new Size(360, this.okButton.Bottom + 12);
			this.AcceptButton = multiLine ? null : this.okButton;
			this.inputBox.Text = defaultValue;
			this.inputBox.SelectAll();
			this.ActiveControl = this.inputBox;
		}

		public string GetText()
		{
			return this.inputBox.Text;
		}
	}
}

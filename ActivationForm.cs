using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The licence activation / upgrade dialog. It only shows the product title and closes: it
	/// makes no key and unlocks nothing (the edition comes from the engine).
	/// </summary>
	public class ActivationForm : Form
	{
		private Label messageLabel;
		private Button closeButton;

		public ActivationForm(MainForm owner)
		{
			this.messageLabel = new Label();
			this.closeButton = new Button();
			this.SuspendLayout();
			this.messageLabel.Location = new Point(12, 12);
			this.messageLabel.Size = new Size(336, 60);
			this.messageLabel.Text = owner.Caption;
			this.closeButton.Location = new Point(273, 84);
			this.closeButton.Size = new Size(75, 24);
			this.closeButton.Text = "Close";
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.closeButton;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(360, 120);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = owner.Caption;
			this.ResumeLayout(false);
		}
	}
}

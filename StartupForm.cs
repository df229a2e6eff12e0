using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The start dialog shown once the main window is laid out (MainForm.ApplyStartupLayout). Its
	/// check box keeps the start-dialog choice (registry S51832) that decides whether it shows
	/// again.
	/// </summary>
	public class StartupForm : Form
	{
		private Label messageLabel;
		private CheckBox showAtStartCheckBox;
		private Button okButton;

		public StartupForm()
		{
			this.messageLabel = new Label();
			this.showAtStartCheckBox = new CheckBox();
			this.okButton = new Button();
			this.SuspendLayout();
			this.messageLabel.Location = new Point(12, 12);
			this.messageLabel.Size = new Size(336, 60);
			this.messageLabel.Text = Application.ProductName;
			this.showAtStartCheckBox.Location = new Point(12, 84);
			this.showAtStartCheckBox.Size = new Size(200, 20);
			this.showAtStartCheckBox.Text = "Show at start";
			this.showAtStartCheckBox.Checked = true;
			this.okButton.Location = new Point(273, 82);
			this.okButton.Size = new Size(75, 24);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new Size(360, 118);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.showAtStartCheckBox);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Application.ProductName;
			this.ResumeLayout(false);
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			// 0 is the stored choice that keeps the dialog from showing (MainForm compares it with
			// C77796).
			Program.SetUserInt(StringTable.GetText(51832), this.showAtStartCheckBox.Checked ? 1 : 0);
		}
	}
}

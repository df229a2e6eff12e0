using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The recovery prompt shown at start when the engine reports an unfinished earlier session
	/// (MainForm.ApplyStartupLayout): Yes recovers it, No drops it. SelectedDevice carries the
	/// report option chosen with the check box (0 = none).
	/// </summary>
	public class InputForm : Form
	{
		private Label messageLabel;
		private CheckBox reportCheckBox;
		private Button yesButton;
		private Button noButton;

		public uint SelectedDevice;

		public InputForm()
		{
			this.messageLabel = new Label();
			this.reportCheckBox = new CheckBox();
			this.yesButton = new Button();
			this.noButton = new Button();
			this.SuspendLayout();
			this.messageLabel.Location = new Point(12, 12);
			this.messageLabel.Size = new Size(336, 48);
			this.messageLabel.Text = "The last session did not end normally. Recover it?";
			this.reportCheckBox.Location = new Point(12, 68);
			this.reportCheckBox.Size = new Size(336, 20);
			this.reportCheckBox.Text = "Send a report";
			this.reportCheckBox.CheckedChanged += new EventHandler(this.OnReportChanged);
			this.yesButton.Location = new Point(192, 100);
			this.yesButton.Size = new Size(75, 24);
			this.yesButton.Text = "Yes";
			this.yesButton.DialogResult = DialogResult.Yes;
			this.noButton.Location = new Point(273, 100);
			this.noButton.Size = new Size(75, 24);
			this.noButton.Text = "No";
			this.noButton.DialogResult = DialogResult.No;
			this.AcceptButton = this.yesButton;
			this.CancelButton = this.noButton;
			this.ClientSize = new Size(360, 136);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.reportCheckBox);
			this.Controls.Add(this.yesButton);
			this.Controls.Add(this.noButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Application.ProductName;
			this.ResumeLayout(false);
		}

		private void OnReportChanged(object sender, EventArgs e)
		{
			this.SelectedDevice = this.reportCheckBox.Checked ? 1u : 0u;
		}
	}
}

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Panel for one object type (see MainForm5.PrepareLayout): the label text, the amount and the
	/// eighth flag of the object's info record. Each edit writes the record back at once.
	/// </summary>
	public class StatusWindow : Form
	{
		private MainForm mainForm;
		private MainForm5 parentForm;
		private uint objectId = 0xFFFFFFFF;
		private bool updating;
		private Native.DispObjApi.DispObjInfo info;
		private Label textLabel;
		private TextBox textBox;
		private Label amountLabel;
		private NumericUpDown amountInput;
		private CheckBox flagCheck;

		public StatusWindow(MainForm mainForm, MainForm5 parentForm)
		{
			this.mainForm = mainForm;
			this.parentForm = parentForm;
			InitializeComponent();
			SpinBoxWrite.Clear(this);
		}

		/// <summary>
		/// Loads the info record of object id into the controls; without a record they keep their
		/// contents.
		/// </summary>
		public void DepictValueText(uint id)
		{
			objectId = id;
			IntPtr p = Native.DispObjApi.DispObjGet(id);
			if (p == IntPtr.Zero)
			{
				return;
			}
			info = (Native.DispObjApi.DispObjInfo)Marshal.PtrToStructure(p, typeof(Native.DispObjApi.DispObjInfo));
			updating = true;
			textBox.Text = Native.CharsToString(info.Label);
			Native.SetNumericValue(amountInput, (decimal)info.Amount1);
			flagCheck.Checked = info.Flag8 != 0;
			updating = false;
		}

		private void SaveInfo()
		{
			if (updating)
			{
				return;
			}
			Native.ProjectApi.ProjectSetUndoPoint();
			// The record is read again, so fields other panels wrote since the load are kept.
			IntPtr p = Native.DispObjApi.DispObjGet(objectId);
			if (p != IntPtr.Zero)
			{
				info = (Native.DispObjApi.DispObjInfo)Marshal.PtrToStructure(p, typeof(Native.DispObjApi.DispObjInfo));
			}
			Native.WriteChars(textBox.Text, ref info.Label);
			info.Amount1 = (float)amountInput.Value;
			info.Flag8 = (byte)(flagCheck.Checked ? 1 : 0);
			Native.DispObjApi.DispObjSet(objectId, ref info);
			mainForm.IsModified = true;
			mainForm.UpdateDisplay();
			parentForm.UpdateChildModes();
		}

		private void textBox_Leave(object sender, EventArgs e)
		{
			if (textBox.Text != Native.CharsToString(info.Label))
			{
				SaveInfo();
			}
		}

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				SaveInfo();
				e.SuppressKeyPress = true;
			}
		}

		private void value_Changed(object sender, EventArgs e)
		{
			SaveInfo();
		}

		private void InitializeComponent()
		{
			textLabel = new Label();
			textBox = new TextBox();
			amountLabel = new Label();
			amountInput = new NumericUpDown();
			flagCheck = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(amountInput)).BeginInit();
			SuspendLayout();
			textLabel.Location = new Point(6, 9);
			textLabel.Size = new Size(50, 18);
			textLabel.Text = "Label:";
			textLabel.TextAlign = ContentAlignment.MiddleRight;
			textBox.Location = new Point(60, 8);
			textBox.MaxLength = 63;
			textBox.Size = new Size(220, 20);
			textBox.TabIndex = 0;
			textBox.Leave += new EventHandler(textBox_Leave);
			textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
			amountLabel.Location = new Point(6, 38);
			amountLabel.Size = new Size(50, 18);
			amountLabel.Text = "Amount:";
			amountLabel.TextAlign = ContentAlignment.MiddleRight;
			amountInput.DecimalPlaces = 2;
			amountInput.Location = new Point(60, 37);
			amountInput.Maximum = 100;
			amountInput.Size = new Size(80, 20);
			amountInput.TabIndex = 1;
			amountInput.ValueChanged += new EventHandler(value_Changed);
			flagCheck.AutoSize = true;
			flagCheck.Location = new Point(160, 38);
			flagCheck.Size = new Size(70, 17);
			flagCheck.TabIndex = 2;
			flagCheck.Text = "On";
			flagCheck.UseVisualStyleBackColor = true;
			flagCheck.CheckedChanged += new EventHandler(value_Changed);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(295, 84);
			ControlBox = false;
			Controls.Add(textLabel);
			Controls.Add(textBox);
			Controls.Add(amountLabel);
			Controls.Add(amountInput);
			Controls.Add(flagCheck);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Status";
			((System.ComponentModel.ISupportInitialize)(amountInput)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

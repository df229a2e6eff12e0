using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Panel for graph-like objects (see MainForm5.PrepareLayout): title, range, line colour and
	/// the first flag of the object's graph param block. Each edit writes the block back at once.
	/// </summary>
	public class DetailWindow : Form
	{
		private MainForm mainForm;
		private uint objectId = 0xFFFFFFFF;
		private bool updating;
		private Native.DispObjApi.DispObjGraphParam param;
		private Label titleLabel;
		private TextBox titleBox;
		private Label minimumLabel;
		private NumericUpDown minimumInput;
		private Label maximumLabel;
		private NumericUpDown maximumInput;
		private Label colorLabel;
		private PictureBox colorBox;
		private CheckBox flagCheck;

		public DetailWindow(MainForm mainForm)
		{
			this.mainForm = mainForm;
			InitializeComponent();
			SpinBoxWrite.Clear(this);
		}

		/// <summary>
		/// Loads the param block of object id into the controls; without a block they keep their
		/// contents.
		/// </summary>
		public void DepictValueText(uint id)
		{
			objectId = id;
			IntPtr p = Native.DispObjApi.DispObjGetParam(id);
			if (p == IntPtr.Zero)
			{
				return;
			}
			param = (Native.DispObjApi.DispObjGraphParam)Marshal.PtrToStructure(p, typeof(Native.DispObjApi.DispObjGraphParam));
			updating = true;
			titleBox.Text = Native.CharsToString(param.Text1);
			Native.SetNumericValue(minimumInput, (decimal)param.Number1);
			Native.SetNumericValue(maximumInput, (decimal)param.Number2);
			colorBox.BackColor = Color.FromArgb((int)(param.Value1 | 0xFF000000));
			flagCheck.Checked = param.Flag1 != 0;
			updating = false;
		}

		private void SaveParam()
		{
			if (updating)
			{
				return;
			}
			Native.ProjectApi.ProjectSetUndoPoint();
			Native.WriteChars(titleBox.Text, ref param.Text1);
			param.Number1 = (double)minimumInput.Value;
			param.Number2 = (double)maximumInput.Value;
			param.Flag1 = (byte)(flagCheck.Checked ? 1 : 0);
			IntPtr ptr = Native.MarshalToPointer(param);
			Native.DispObjApi.DispObjSetParam(objectId, ptr);
			Marshal.FreeHGlobal(ptr);
			mainForm.IsModified = true;
			mainForm.UpdateDisplay();
		}

		private void titleBox_Leave(object sender, EventArgs e)
		{
			if (titleBox.Text != Native.CharsToString(param.Text1))
			{
				SaveParam();
			}
		}

		private void titleBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				SaveParam();
				e.SuppressKeyPress = true;
			}
		}

		private void value_Changed(object sender, EventArgs e)
		{
			SaveParam();
		}

		private void colorBox_Click(object sender, EventArgs e)
		{
			Native.ColorPicker.Color = colorBox.BackColor;
			if (Native.ColorPicker.ShowDialog() == DialogResult.OK)
			{
				colorBox.BackColor = Native.ColorPicker.Color;
				param.Value1 = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
				SaveParam();
			}
		}

		private void InitializeComponent()
		{
			titleLabel = new Label();
			titleBox = new TextBox();
			minimumLabel = new Label();
			minimumInput = new NumericUpDown();
			maximumLabel = new Label();
			maximumInput = new NumericUpDown();
			colorLabel = new Label();
			colorBox = new PictureBox();
			flagCheck = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(minimumInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(maximumInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(colorBox)).BeginInit();
			SuspendLayout();
			titleLabel.Location = new Point(6, 9);
			titleLabel.Size = new Size(60, 18);
			titleLabel.Text = "Title:";
			titleLabel.TextAlign = ContentAlignment.MiddleRight;
			titleBox.Location = new Point(70, 8);
			titleBox.MaxLength = 63;
			titleBox.Size = new Size(210, 20);
			titleBox.TabIndex = 0;
			titleBox.Leave += new EventHandler(titleBox_Leave);
			titleBox.KeyDown += new KeyEventHandler(titleBox_KeyDown);
			minimumLabel.Location = new Point(6, 38);
			minimumLabel.Size = new Size(60, 18);
			minimumLabel.Text = "Minimum:";
			minimumLabel.TextAlign = ContentAlignment.MiddleRight;
			minimumInput.DecimalPlaces = 1;
			minimumInput.Location = new Point(70, 37);
			minimumInput.Minimum = -100000;
			minimumInput.Maximum = 100000;
			minimumInput.Size = new Size(80, 20);
			minimumInput.TabIndex = 1;
			minimumInput.ValueChanged += new EventHandler(value_Changed);
			maximumLabel.Location = new Point(150, 38);
			maximumLabel.Size = new Size(60, 18);
			maximumLabel.Text = "Maximum:";
			maximumLabel.TextAlign = ContentAlignment.MiddleRight;
			maximumInput.DecimalPlaces = 1;
			maximumInput.Location = new Point(214, 37);
			maximumInput.Minimum = -100000;
			maximumInput.Maximum = 100000;
			maximumInput.Size = new Size(70, 20);
			maximumInput.TabIndex = 2;
			maximumInput.ValueChanged += new EventHandler(value_Changed);
			colorLabel.Location = new Point(6, 70);
			colorLabel.Size = new Size(60, 18);
			colorLabel.Text = "Colour:";
			colorLabel.TextAlign = ContentAlignment.MiddleRight;
			colorBox.BackColor = Color.White;
			colorBox.BorderStyle = BorderStyle.Fixed3D;
			colorBox.Cursor = Cursors.Hand;
			colorBox.Location = new Point(70, 64);
			colorBox.Size = new Size(30, 30);
			colorBox.TabStop = false;
			colorBox.Click += new EventHandler(colorBox_Click);
			flagCheck.AutoSize = true;
			flagCheck.Location = new Point(150, 70);
			flagCheck.Size = new Size(70, 17);
			flagCheck.TabIndex = 3;
			flagCheck.Text = "On";
			flagCheck.UseVisualStyleBackColor = true;
			flagCheck.CheckedChanged += new EventHandler(value_Changed);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(295, 122);
			ControlBox = false;
			Controls.Add(titleLabel);
			Controls.Add(titleBox);
			Controls.Add(minimumLabel);
			Controls.Add(minimumInput);
			Controls.Add(maximumLabel);
			Controls.Add(maximumInput);
			Controls.Add(colorLabel);
			Controls.Add(colorBox);
			Controls.Add(flagCheck);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Details";
			((System.ComponentModel.ISupportInitialize)(minimumInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(maximumInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(colorBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

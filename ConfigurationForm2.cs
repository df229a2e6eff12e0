using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Panel for enhanced image objects (see MainForm5.PrepareLayout): second title, first
	/// amount, second colour and third flag of the object's bitmap param block. Each edit writes
	/// the block back at once.
	/// </summary>
	public class ConfigurationForm2 : Form
	{
		private MainForm mainForm;
		private uint objectId = 0xFFFFFFFF;
		private bool updating;
		private Native.DispObjApi.DispObjBitmapParam param;
		private Label titleLabel;
		private TextBox titleBox;
		private Label valueLabel;
		private NumericUpDown valueInput;
		private Label colorLabel;
		private PictureBox colorBox;
		private CheckBox flagCheck;

		public ConfigurationForm2(MainForm mainForm)
		{
			this.mainForm = mainForm;
			InitializeComponent();
			SpinBoxWrite.Clear(this);
		}

		/// <summary>
		/// Loads the param block of object id into the controls; without a block they keep their
		/// contents.
		/// </summary>
		public void LoadDeviceData(uint id)
		{
			objectId = id;
			IntPtr p = Native.DispObjApi.DispObjGetParam(id);
			if (p == IntPtr.Zero)
			{
				return;
			}
			param = (Native.DispObjApi.DispObjBitmapParam)Marshal.PtrToStructure(p, typeof(Native.DispObjApi.DispObjBitmapParam));
			updating = true;
			titleBox.Text = Native.CharsToString(param.Text2);
			Native.SetNumericValue(valueInput, (decimal)param.Amount1);
			colorBox.BackColor = Color.FromArgb((int)(param.Colors[1] | 0xFF000000));
			flagCheck.Checked = param.Flag3 != 0;
			updating = false;
		}

		private void SaveDeviceData()
		{
			if (updating)
			{
				return;
			}
			Native.ProjectApi.ProjectSetUndoPoint();
			Native.WriteChars(titleBox.Text, ref param.Text2);
			param.Amount1 = (float)valueInput.Value;
			param.Flag3 = (byte)(flagCheck.Checked ? 1 : 0);
			IntPtr ptr = Native.MarshalToPointer(param);
			Native.DispObjApi.DispObjSetParam(objectId, ptr);
			Marshal.FreeHGlobal(ptr);
			mainForm.IsModified = true;
			mainForm.UpdateDisplay();
		}

		private void titleBox_Leave(object sender, EventArgs e)
		{
			if (titleBox.Text != Native.CharsToString(param.Text2))
			{
				SaveDeviceData();
			}
		}

		private void titleBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				SaveDeviceData();
				e.SuppressKeyPress = true;
			}
		}

		private void value_Changed(object sender, EventArgs e)
		{
			SaveDeviceData();
		}

		private void colorBox_Click(object sender, EventArgs e)
		{
			Native.ColorPicker.Color = colorBox.BackColor;
			if (Native.ColorPicker.ShowDialog() == DialogResult.OK)
			{
				colorBox.BackColor = Native.ColorPicker.Color;
				param.Colors[1] = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
				SaveDeviceData();
			}
		}

		private void InitializeComponent()
		{
			titleLabel = new Label();
			titleBox = new TextBox();
			valueLabel = new Label();
			valueInput = new NumericUpDown();
			colorLabel = new Label();
			colorBox = new PictureBox();
			flagCheck = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(valueInput)).BeginInit();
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
			valueLabel.Location = new Point(6, 38);
			valueLabel.Size = new Size(60, 18);
			valueLabel.Text = "Value:";
			valueLabel.TextAlign = ContentAlignment.MiddleRight;
			valueInput.DecimalPlaces = 1;
			valueInput.Location = new Point(70, 37);
			valueInput.Maximum = 1000;
			valueInput.Size = new Size(80, 20);
			valueInput.TabIndex = 1;
			valueInput.ValueChanged += new EventHandler(value_Changed);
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
			flagCheck.TabIndex = 2;
			flagCheck.Text = "On";
			flagCheck.UseVisualStyleBackColor = true;
			flagCheck.CheckedChanged += new EventHandler(value_Changed);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(295, 122);
			ControlBox = false;
			Controls.Add(titleLabel);
			Controls.Add(titleBox);
			Controls.Add(valueLabel);
			Controls.Add(valueInput);
			Controls.Add(colorLabel);
			Controls.Add(colorBox);
			Controls.Add(flagCheck);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Configuration";
			((System.ComponentModel.ISupportInitialize)(valueInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(colorBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

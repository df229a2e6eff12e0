using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Top panel of the properties window, shown for every object: its name and type (read only;
	/// the main window's lists find objects by name) and its frame (X, Y, width and height) from
	/// the object's info record. Each edit writes the record back at once.
	/// </summary>
	public class ConsoleWindow : Form
	{
		private MainForm mainForm;
		private MainForm5 parentForm;
		private uint objectId = 0xFFFFFFFF;
		/// <summary>
		/// Set while the controls are filled from the record, so their events do not write back.
		/// </summary>
		private bool updating;
		private Native.DispObjApi.DispObjInfo info;
		private Label nameLabel;
		private TextBox nameBox;
		private Label typeLabel;
		private Label xLabel;
		private NumericUpDown xInput;
		private Label yLabel;
		private NumericUpDown yInput;
		private Label widthLabel;
		private NumericUpDown widthInput;
		private Label heightLabel;
		private NumericUpDown heightInput;

		/// <summary>
		/// Stacking height MainForm5 advances by. Zero until MainForm5 sets it from the real height.
		/// </summary>
		public int MyHeight { get; set; }

		public ConsoleWindow(MainForm mainForm, MainForm5 parentForm)
		{
			this.mainForm = mainForm;
			this.parentForm = parentForm;
			InitializeComponent();
			SpinBoxWrite.Clear(this);
		}

		/// <summary>
		/// Loads the info record of object id into the controls. Without a record (no object) the
		/// controls are cleared and disabled.
		/// </summary>
		public void DepictValueText(uint id)
		{
			objectId = id;
			IntPtr p = Native.DispObjApi.DispObjGet(id);
			updating = true;
			if (p == IntPtr.Zero)
			{
				nameBox.Text = "";
				typeLabel.Text = "";
				Enabled = false;
				updating = false;
				return;
			}
			Enabled = true;
			info = (Native.DispObjApi.DispObjInfo)Marshal.PtrToStructure(p, typeof(Native.DispObjApi.DispObjInfo));
			nameBox.Text = Native.CharsToString(info.Name);
			typeLabel.Text = Native.DispObjApi.DispObjTypeName(info.Type);
			Native.SetNumericValue(xInput, (decimal)info.X);
			Native.SetNumericValue(yInput, (decimal)info.Y);
			Native.SetNumericValue(widthInput, (decimal)info.Width);
			Native.SetNumericValue(heightInput, (decimal)info.Height);
			updating = false;
		}

		/// <summary>
		/// MainForm5 passes its activation on to this panel: true activates it as the MDI child,
		/// false only gives it the focus.
		/// </summary>
		public void Focus(bool activate)
		{
			if (activate)
			{
				Activate();
			}
			else
			{
				Focus();
			}
		}

		/// <summary>
		/// Writes the controls into the record and the record back to the object, then refreshes
		/// the main window and the other panels.
		/// </summary>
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
			info.X = (float)xInput.Value;
			info.Y = (float)yInput.Value;
			info.Width = (float)widthInput.Value;
			info.Height = (float)heightInput.Value;
			Native.DispObjApi.DispObjSet(objectId, ref info);
			mainForm.IsModified = true;
			mainForm.UpdateDisplay();
			parentForm.UpdateChildModes();
		}

		private void frameInput_ValueChanged(object sender, EventArgs e)
		{
			SaveInfo();
		}

		private void InitializeComponent()
		{
			nameLabel = new Label();
			nameBox = new TextBox();
			typeLabel = new Label();
			xLabel = new Label();
			xInput = new NumericUpDown();
			yLabel = new Label();
			yInput = new NumericUpDown();
			widthLabel = new Label();
			widthInput = new NumericUpDown();
			heightLabel = new Label();
			heightInput = new NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(xInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(yInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(widthInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(heightInput)).BeginInit();
			SuspendLayout();
			nameLabel.Location = new Point(6, 9);
			nameLabel.Size = new Size(50, 18);
			nameLabel.Text = "Name:";
			nameLabel.TextAlign = ContentAlignment.MiddleRight;
			nameBox.Location = new Point(60, 8);
			nameBox.ReadOnly = true;
			nameBox.Size = new Size(130, 20);
			nameBox.TabIndex = 0;
			typeLabel.Location = new Point(196, 9);
			typeLabel.Size = new Size(96, 18);
			typeLabel.TextAlign = ContentAlignment.MiddleLeft;
			xLabel.Location = new Point(6, 38);
			xLabel.Size = new Size(50, 18);
			xLabel.Text = "X:";
			xLabel.TextAlign = ContentAlignment.MiddleRight;
			xInput.DecimalPlaces = 2;
			xInput.Location = new Point(60, 37);
			xInput.Minimum = -1000;
			xInput.Maximum = 1000;
			xInput.Size = new Size(80, 20);
			xInput.TabIndex = 1;
			xInput.ValueChanged += new EventHandler(frameInput_ValueChanged);
			yLabel.Location = new Point(146, 38);
			yLabel.Size = new Size(50, 18);
			yLabel.Text = "Y:";
			yLabel.TextAlign = ContentAlignment.MiddleRight;
			yInput.DecimalPlaces = 2;
			yInput.Location = new Point(200, 37);
			yInput.Minimum = -1000;
			yInput.Maximum = 1000;
			yInput.Size = new Size(80, 20);
			yInput.TabIndex = 2;
			yInput.ValueChanged += new EventHandler(frameInput_ValueChanged);
			widthLabel.Location = new Point(6, 66);
			widthLabel.Size = new Size(50, 18);
			widthLabel.Text = "Width:";
			widthLabel.TextAlign = ContentAlignment.MiddleRight;
			widthInput.DecimalPlaces = 2;
			widthInput.Location = new Point(60, 65);
			widthInput.Maximum = 1000;
			widthInput.Size = new Size(80, 20);
			widthInput.TabIndex = 3;
			widthInput.ValueChanged += new EventHandler(frameInput_ValueChanged);
			heightLabel.Location = new Point(146, 66);
			heightLabel.Size = new Size(50, 18);
			heightLabel.Text = "Height:";
			heightLabel.TextAlign = ContentAlignment.MiddleRight;
			heightInput.DecimalPlaces = 2;
			heightInput.Location = new Point(200, 65);
			heightInput.Maximum = 1000;
			heightInput.Size = new Size(80, 20);
			heightInput.TabIndex = 4;
			heightInput.ValueChanged += new EventHandler(frameInput_ValueChanged);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(295, 118);
			ControlBox = false;
			Controls.Add(nameLabel);
			Controls.Add(nameBox);
			Controls.Add(typeLabel);
			Controls.Add(xLabel);
			Controls.Add(xInput);
			Controls.Add(yLabel);
			Controls.Add(yInput);
			Controls.Add(widthLabel);
			Controls.Add(widthInput);
			Controls.Add(heightLabel);
			Controls.Add(heightInput);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Object";
			((System.ComponentModel.ISupportInitialize)(xInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(yInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(widthInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(heightInput)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

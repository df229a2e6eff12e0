using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Layer dialog of ConverterForm (CV.4 EditLayerSettings): edits the time offset of the
    /// input's main record that the caller has just pushed to the engine, writes it back on OK
    /// and returns OK; the caller then re-reads the record.
    /// </summary>
    public class LayerDialog : Form
    {
        private uint inputId;
        private NativeMethods.Codec.DeviceRecord record;
        private Label offsetLabel;
        private NumericUpDown offsetUpDown;
        private Button okButton;
        private Button cancelButton;

        public LayerDialog()
        {
            InitializeComponent();
            SpinBoxWrite.Clear(this);
        }

        public void Initialize(uint id)
        {
            inputId = id;
            IntPtr pointer = Native.NativeMethods.GetPageEntryPointer(id);
            if (pointer == IntPtr.Zero)
            {
                Native.ErrorHandling.ShowLastError();
                return;
            }
            record = (NativeMethods.Codec.DeviceRecord)Marshal.PtrToStructure(pointer, typeof(NativeMethods.Codec.DeviceRecord));
            decimal value = (decimal)record.Offset;
            offsetUpDown.Value = Math.Max(offsetUpDown.Minimum, Math.Min(offsetUpDown.Maximum, value));
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            record.Offset = (float)offsetUpDown.Value;
            if (Native.NativeMethods.SetPageEntry(inputId, ref record) != 0)
            {
                Native.ErrorHandling.ShowLastError();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            offsetLabel = new Label();
            offsetUpDown = new NumericUpDown();
            okButton = new Button();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)offsetUpDown).BeginInit();
            SuspendLayout();
            offsetLabel.AutoSize = true;
            offsetLabel.Location = new Point(12, 16);
            offsetLabel.Text = "Offset (s)";
            offsetUpDown.DecimalPlaces = 2;
            offsetUpDown.Increment = 0.1m;
            offsetUpDown.Minimum = -100000m;
            offsetUpDown.Maximum = 100000m;
            offsetUpDown.Location = new Point(96, 12);
            offsetUpDown.Size = new Size(100, 20);
            offsetUpDown.TabIndex = 0;
            okButton.Location = new Point(40, 48);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            okButton.TabIndex = 1;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(121, 48);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.TabIndex = 2;
            Controls.Add(offsetLabel);
            Controls.Add(offsetUpDown);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(210, 84);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "LayerDialog";
            Text = Application.ProductName;
            ((System.ComponentModel.ISupportInitialize)offsetUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

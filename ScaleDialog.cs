using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Scale dialog of ConverterForm (CV.4 EditDocumentSettings): edits the scale of the input's
    /// adjust record that the caller has just pushed to the engine, writes it back on OK and
    /// returns OK; the caller then re-reads the record.
    /// </summary>
    public class ScaleDialog : Form
    {
        private uint inputId;
        private NativeMethods.Codec.RecordStatus record;
        private Label scaleLabel;
        private NumericUpDown scaleUpDown;
        private Button okButton;
        private Button cancelButton;

        public ScaleDialog()
        {
            InitializeComponent();
            SpinBoxWrite.Clear(this);
        }

        public void Initialize(uint id, float scale)
        {
            inputId = id;
            IntPtr pointer = Native.NativeMethods.GetProfileRecordPointer(id);
            if (pointer == IntPtr.Zero)
            {
                Native.ErrorHandling.ShowLastError();
                return;
            }
            record = (NativeMethods.Codec.RecordStatus)Marshal.PtrToStructure(pointer, typeof(NativeMethods.Codec.RecordStatus));
            decimal value = (decimal)record.Scale;
            if (value <= 0m)
            {
                value = (decimal)scale;
            }
            scaleUpDown.Value = Math.Max(scaleUpDown.Minimum, Math.Min(scaleUpDown.Maximum, value));
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            record.Scale = (float)scaleUpDown.Value;
            if (Native.NativeMethods.SetProfileRecord(inputId, ref record) != 0)
            {
                Native.ErrorHandling.ShowLastError();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            scaleLabel = new Label();
            scaleUpDown = new NumericUpDown();
            okButton = new Button();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)scaleUpDown).BeginInit();
            SuspendLayout();
            scaleLabel.AutoSize = true;
            scaleLabel.Location = new Point(12, 16);
            scaleLabel.Text = "Scale";
            scaleUpDown.DecimalPlaces = 2;
            scaleUpDown.Increment = 0.05m;
            scaleUpDown.Minimum = 0.01m;
            scaleUpDown.Maximum = 100m;
            scaleUpDown.Value = 1m;
            scaleUpDown.Location = new Point(96, 12);
            scaleUpDown.Size = new Size(100, 20);
            scaleUpDown.TabIndex = 0;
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
            Controls.Add(scaleLabel);
            Controls.Add(scaleUpDown);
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
            Name = "ScaleDialog";
            Text = Application.ProductName;
            ((System.ComponentModel.ISupportInitialize)scaleUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

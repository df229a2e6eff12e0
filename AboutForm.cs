using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Two plain dialogs under one name. AboutForm() shows the program name and version
    /// (FileBrowserForm). AboutForm(fileName, afterExport) shows four detail fields and a flag for
    /// an export to fileName (ConfigurationForm): before the export they are edited and read back
    /// from Field1..4/FieldFlag on OK; after it, the caller puts them back with ApplyFields and
    /// they are shown read-only.
    /// </summary>
    public class AboutForm : Form
    {
        public string Field1 = "";
        public string Field2 = "";
        public string Field3 = "";
        public string Field4 = "";
        public bool FieldFlag;

        private readonly bool showDetails;
        private Label infoLabel;
        private Label[] fieldLabels;
        private TextBox[] fieldBoxes;
        private CheckBox flagCheckBox;
        private Button okButton;
        private Button cancelButton;

        public AboutForm()
        {
            showDetails = false;
            InitializeComponent();
            Text = "About " + Application.ProductName;
            infoLabel.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        public AboutForm(string fileName, bool afterExport)
        {
            showDetails = true;
            InitializeComponent();
            Text = Application.ProductName;
            infoLabel.Text = fileName;
            for (int i = 0; i < fieldBoxes.Length; i++)
            {
                fieldBoxes[i].ReadOnly = afterExport;
            }
            flagCheckBox.Enabled = !afterExport;
            cancelButton.Visible = !afterExport;
        }

        /// <summary>
        /// Shows Field1..4 and FieldFlag in the controls.
        /// </summary>
        public void ApplyFields()
        {
            fieldBoxes[0].Text = Field1;
            fieldBoxes[1].Text = Field2;
            fieldBoxes[2].Text = Field3;
            fieldBoxes[3].Text = Field4;
            flagCheckBox.Checked = FieldFlag;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (showDetails)
            {
                Field1 = fieldBoxes[0].Text;
                Field2 = fieldBoxes[1].Text;
                Field3 = fieldBoxes[2].Text;
                Field4 = fieldBoxes[3].Text;
                FieldFlag = flagCheckBox.Checked;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            infoLabel = new Label();
            fieldLabels = new Label[4];
            fieldBoxes = new TextBox[4];
            flagCheckBox = new CheckBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            infoLabel.AutoEllipsis = true;
            infoLabel.Location = new Point(12, 12);
            infoLabel.Size = new Size(360, 20);
            Controls.Add(infoLabel);
            int y = 40;
            if (showDetails)
            {
                for (int i = 0; i < 4; i++)
                {
                    fieldLabels[i] = new Label();
                    fieldLabels[i].Location = new Point(12, y + 3);
                    fieldLabels[i].Size = new Size(80, 20);
                    fieldLabels[i].Text = "Field " + (i + 1);
                    fieldBoxes[i] = new TextBox();
                    fieldBoxes[i].Location = new Point(96, y);
                    fieldBoxes[i].Size = new Size(276, 20);
                    fieldBoxes[i].TabIndex = i;
                    Controls.Add(fieldLabels[i]);
                    Controls.Add(fieldBoxes[i]);
                    y += 28;
                }
                flagCheckBox.AutoSize = true;
                flagCheckBox.Location = new Point(96, y);
                flagCheckBox.Text = "Include";
                flagCheckBox.TabIndex = 4;
                Controls.Add(flagCheckBox);
                y += 30;
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    fieldBoxes[i] = new TextBox();
                }
            }
            okButton.Location = new Point(216, y);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            okButton.TabIndex = 5;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(297, y);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.TabIndex = 6;
            cancelButton.Visible = showDetails;
            cancelButton.Click += new EventHandler(CancelButton_Click);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = showDetails ? cancelButton : okButton;
            ClientSize = new Size(384, y + 35);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "AboutForm";
            ResumeLayout(false);
        }
    }
}

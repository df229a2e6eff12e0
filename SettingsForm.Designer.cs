using System;
using System.Windows.Forms;

namespace App
{
    public partial class SettingsForm : Form
    {
        #region Field

        /// <summary>The components.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>The combo box of the device name.</summary>
        private ComboBox mComboBoxDevice;

        /// <summary>The label of the device name.</summary>
        private Label mLabelDevice;

        /// <summary>The combo box of the choice.</summary>
        private ComboBox mComboBoxChoice;

        /// <summary>The label of the choice.</summary>
        private Label mLabelChoice;

        /// <summary>The tool tip.</summary>
        private ToolTip mToolTip;

        /// <summary>The numeric up down of the gain.</summary>
        private NumericUpDown mNumericUpDownGain;

        /// <summary>The numeric up down of the offset.</summary>
        private NumericUpDown mNumericUpDownOffset;

        /// <summary>The numeric up down of the scale.</summary>
        private NumericUpDown mNumericUpDownScale;

        /// <summary>The numeric up down of the delay.</summary>
        private NumericUpDown mNumericUpDownDelay;

        /// <summary>The first label.</summary>
        private Label mLabel1;

        /// <summary>The second label.</summary>
        private Label mLabel2;

        /// <summary>The third label.</summary>
        private Label mLabel3;

        /// <summary>The fourth label.</summary>
        private Label mLabel4;

        /// <summary>The fifth label.</summary>
        private Label mLabel5;

        /// <summary>The combo box of the mode.</summary>
        private ComboBox mComboBoxMode;

        /// <summary>The sixth label.</summary>
        private Label mLabel6;

        /// <summary>The seventh label.</summary>
        private Label mLabel7;

        /// <summary>The numeric up down of the precision.</summary>
        private NumericUpDown mNumericUpDownPrecision;

        /// <summary>The eighth label.</summary>
        private Label mLabel8;

        #endregion

        #region Default method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        ///
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mComboBoxDevice = new System.Windows.Forms.ComboBox();
            this.mLabelDevice = new System.Windows.Forms.Label();
            this.mComboBoxChoice = new System.Windows.Forms.ComboBox();
            this.mLabelChoice = new System.Windows.Forms.Label();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mNumericUpDownGain = new System.Windows.Forms.NumericUpDown();
            this.mNumericUpDownOffset = new System.Windows.Forms.NumericUpDown();
            this.mNumericUpDownScale = new System.Windows.Forms.NumericUpDown();
            this.mNumericUpDownDelay = new System.Windows.Forms.NumericUpDown();
            this.mComboBoxMode = new System.Windows.Forms.ComboBox();
            this.mNumericUpDownPrecision = new System.Windows.Forms.NumericUpDown();
            this.mLabel1 = new System.Windows.Forms.Label();
            this.mLabel2 = new System.Windows.Forms.Label();
            this.mLabel3 = new System.Windows.Forms.Label();
            this.mLabel4 = new System.Windows.Forms.Label();
            this.mLabel5 = new System.Windows.Forms.Label();
            this.mLabel6 = new System.Windows.Forms.Label();
            this.mLabel7 = new System.Windows.Forms.Label();
            this.mLabel8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownPrecision)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxDevice
            // 
            this.mComboBoxDevice.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(10676);
            this.mComboBoxDevice.FormattingEnabled = ConstantTable.GetInt(10680) != 0;
            this.mComboBoxDevice.Location = new System.Drawing.Point(ConstantTable.GetInt(10684), ConstantTable.GetInt(10688));
            this.mComboBoxDevice.Name = StringTable.GetText(2338);
            this.mComboBoxDevice.Size = new System.Drawing.Size(ConstantTable.GetInt(10692), ConstantTable.GetInt(10696));
            this.mComboBoxDevice.TabIndex = ConstantTable.GetInt(10700);
            this.mToolTip.SetToolTip(this.mComboBoxDevice, StringTable.GetText(6906));
            this.mComboBoxDevice.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDevice_SelectedIndexChanged);
            // 
            // labelDevice
            // 
            this.mLabelDevice.Location = new System.Drawing.Point(ConstantTable.GetInt(10704), ConstantTable.GetInt(10708));
            this.mLabelDevice.Name = StringTable.GetText(2430);
            this.mLabelDevice.Size = new System.Drawing.Size(ConstantTable.GetInt(10712), ConstantTable.GetInt(10716));
            this.mLabelDevice.TabIndex = ConstantTable.GetInt(10720);
            this.mLabelDevice.Text = StringTable.GetText(2447);
            this.mLabelDevice.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(10724);
            // 
            // comboBoxChoice
            // 
            this.mComboBoxChoice.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(10728);
            this.mComboBoxChoice.FormattingEnabled = ConstantTable.GetInt(10732) != 0;
            this.mComboBoxChoice.Location = new System.Drawing.Point(ConstantTable.GetInt(10736), ConstantTable.GetInt(10740));
            this.mComboBoxChoice.Name = StringTable.GetText(17583);
            this.mComboBoxChoice.Size = new System.Drawing.Size(ConstantTable.GetInt(10744), ConstantTable.GetInt(10748));
            this.mComboBoxChoice.TabIndex = ConstantTable.GetInt(10752);
            this.mToolTip.SetToolTip(this.mComboBoxChoice, StringTable.GetText(17598));
            this.mComboBoxChoice.SelectedIndexChanged += new System.EventHandler(this.ComboBoxChoice_SelectedIndexChanged);
            // 
            // labelChoice
            // 
            this.mLabelChoice.Location = new System.Drawing.Point(ConstantTable.GetInt(10756), ConstantTable.GetInt(10760));
            this.mLabelChoice.Name = StringTable.GetText(17679);
            this.mLabelChoice.Size = new System.Drawing.Size(ConstantTable.GetInt(10764), ConstantTable.GetInt(10768));
            this.mLabelChoice.TabIndex = ConstantTable.GetInt(10772);
            this.mLabelChoice.Text = StringTable.GetText(17694);
            this.mLabelChoice.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(10776);
            // 
            // numericUpDownGain
            // 
            this.mNumericUpDownGain.DecimalPlaces = ConstantTable.GetInt(10780);
            this.mNumericUpDownGain.Location = new System.Drawing.Point(ConstantTable.GetInt(10784), ConstantTable.GetInt(10788));
            int[] gain_maximum = new int[ConstantTable.GetInt(10792)];
            gain_maximum[ConstantTable.GetInt(10796)] = ConstantTable.GetInt(10800);
            this.mNumericUpDownGain.Maximum = new decimal(gain_maximum);
            int[] gain_minimum = new int[ConstantTable.GetInt(10804)];
            gain_minimum[ConstantTable.GetInt(10808)] = ConstantTable.GetInt(10812);
            gain_minimum[ConstantTable.GetInt(10816)] = ConstantTable.GetInt(10820);
            this.mNumericUpDownGain.Minimum = new decimal(gain_minimum);
            this.mNumericUpDownGain.Name = StringTable.GetText(17717);
            this.mNumericUpDownGain.Size = new System.Drawing.Size(ConstantTable.GetInt(10824), ConstantTable.GetInt(10828));
            this.mNumericUpDownGain.TabIndex = ConstantTable.GetInt(10832);
            this.mToolTip.SetToolTip(this.mNumericUpDownGain, StringTable.GetText(17740));
            this.mNumericUpDownGain.ValueChanged += new System.EventHandler(this.NumericUpDownGain_ValueChanged);
            // 
            // numericUpDownOffset
            // 
            this.mNumericUpDownOffset.DecimalPlaces = ConstantTable.GetInt(10836);
            this.mNumericUpDownOffset.Location = new System.Drawing.Point(ConstantTable.GetInt(10840), ConstantTable.GetInt(10844));
            int[] offset_maximum = new int[ConstantTable.GetInt(10848)];
            offset_maximum[ConstantTable.GetInt(10852)] = ConstantTable.GetInt(10856);
            this.mNumericUpDownOffset.Maximum = new decimal(offset_maximum);
            int[] offset_minimum = new int[ConstantTable.GetInt(10860)];
            offset_minimum[ConstantTable.GetInt(10864)] = ConstantTable.GetInt(10868);
            offset_minimum[ConstantTable.GetInt(10872)] = ConstantTable.GetInt(10876);
            this.mNumericUpDownOffset.Minimum = new decimal(offset_minimum);
            this.mNumericUpDownOffset.Name = StringTable.GetText(17771);
            this.mNumericUpDownOffset.Size = new System.Drawing.Size(ConstantTable.GetInt(10880), ConstantTable.GetInt(10884));
            this.mNumericUpDownOffset.TabIndex = ConstantTable.GetInt(10888);
            this.mToolTip.SetToolTip(this.mNumericUpDownOffset, StringTable.GetText(17794));
            this.mNumericUpDownOffset.ValueChanged += new System.EventHandler(this.NumericUpDownOffset_ValueChanged);
            // 
            // numericUpDownScale
            // 
            this.mNumericUpDownScale.DecimalPlaces = ConstantTable.GetInt(10892);
            this.mNumericUpDownScale.Location = new System.Drawing.Point(ConstantTable.GetInt(10896), ConstantTable.GetInt(10900));
            int[] scale_maximum = new int[ConstantTable.GetInt(10904)];
            scale_maximum[ConstantTable.GetInt(10908)] = ConstantTable.GetInt(10912);
            this.mNumericUpDownScale.Maximum = new decimal(scale_maximum);
            int[] scale_minimum = new int[ConstantTable.GetInt(10916)];
            scale_minimum[ConstantTable.GetInt(10920)] = ConstantTable.GetInt(10924);
            scale_minimum[ConstantTable.GetInt(10928)] = ConstantTable.GetInt(10932);
            this.mNumericUpDownScale.Minimum = new decimal(scale_minimum);
            this.mNumericUpDownScale.Name = StringTable.GetText(17827);
            this.mNumericUpDownScale.Size = new System.Drawing.Size(ConstantTable.GetInt(10936), ConstantTable.GetInt(10940));
            this.mNumericUpDownScale.TabIndex = ConstantTable.GetInt(10944);
            this.mToolTip.SetToolTip(this.mNumericUpDownScale, StringTable.GetText(17852));
            this.mNumericUpDownScale.ValueChanged += new System.EventHandler(this.NumericUpDownScale_ValueChanged);
            // 
            // numericUpDownDelay
            // 
            this.mNumericUpDownDelay.DecimalPlaces = ConstantTable.GetInt(10948);
            this.mNumericUpDownDelay.Location = new System.Drawing.Point(ConstantTable.GetInt(10952), ConstantTable.GetInt(10956));
            int[] delay_maximum = new int[ConstantTable.GetInt(10960)];
            delay_maximum[ConstantTable.GetInt(10964)] = ConstantTable.GetInt(10968);
            this.mNumericUpDownDelay.Maximum = new decimal(delay_maximum);
            int[] delay_minimum = new int[ConstantTable.GetInt(10972)];
            delay_minimum[ConstantTable.GetInt(10976)] = ConstantTable.GetInt(10980);
            delay_minimum[ConstantTable.GetInt(10984)] = ConstantTable.GetInt(10988);
            this.mNumericUpDownDelay.Minimum = new decimal(delay_minimum);
            this.mNumericUpDownDelay.Name = StringTable.GetText(17887);
            this.mNumericUpDownDelay.Size = new System.Drawing.Size(ConstantTable.GetInt(10992), ConstantTable.GetInt(10996));
            this.mNumericUpDownDelay.TabIndex = ConstantTable.GetInt(11000);
            this.mToolTip.SetToolTip(this.mNumericUpDownDelay, StringTable.GetText(17912));
            this.mNumericUpDownDelay.ValueChanged += new System.EventHandler(this.NumericUpDownDelay_ValueChanged);
            // 
            // comboBoxMode
            // 
            this.mComboBoxMode.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(11004);
            this.mComboBoxMode.FormattingEnabled = ConstantTable.GetInt(11008) != 0;
            this.mComboBoxMode.Location = new System.Drawing.Point(ConstantTable.GetInt(11012), ConstantTable.GetInt(11016));
            this.mComboBoxMode.Name = StringTable.GetText(17945);
            this.mComboBoxMode.Size = new System.Drawing.Size(ConstantTable.GetInt(11020), ConstantTable.GetInt(11024));
            this.mComboBoxMode.TabIndex = ConstantTable.GetInt(11028);
            this.mToolTip.SetToolTip(this.mComboBoxMode, StringTable.GetText(17972));
            this.mComboBoxMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMode_SelectedIndexChanged);
            // 
            // numericUpDownPrecision
            // 
            this.mNumericUpDownPrecision.DecimalPlaces = ConstantTable.GetInt(11032);
            int[] precision_increment = new int[ConstantTable.GetInt(11036)];
            precision_increment[ConstantTable.GetInt(11040)] = ConstantTable.GetInt(11044);
            precision_increment[ConstantTable.GetInt(11048)] = ConstantTable.GetInt(11052);
            this.mNumericUpDownPrecision.Increment = new decimal(precision_increment);
            this.mNumericUpDownPrecision.Location = new System.Drawing.Point(ConstantTable.GetInt(11056), ConstantTable.GetInt(11060));
            int[] precision_maximum = new int[ConstantTable.GetInt(11064)];
            precision_maximum[ConstantTable.GetInt(11068)] = ConstantTable.GetInt(11072);
            this.mNumericUpDownPrecision.Maximum = new decimal(precision_maximum);
            this.mNumericUpDownPrecision.Name = StringTable.GetText(18043);
            this.mNumericUpDownPrecision.Size = new System.Drawing.Size(ConstantTable.GetInt(11076), ConstantTable.GetInt(11080));
            this.mNumericUpDownPrecision.TabIndex = ConstantTable.GetInt(11084);
            this.mToolTip.SetToolTip(this.mNumericUpDownPrecision, StringTable.GetText(18060));
            this.mNumericUpDownPrecision.ValueChanged += new System.EventHandler(this.NumericUpDownPrecision_ValueChanged);
            // 
            // label1
            // 
            this.mLabel1.Location = new System.Drawing.Point(ConstantTable.GetInt(11088), ConstantTable.GetInt(11092));
            this.mLabel1.Name = StringTable.GetText(18101);
            this.mLabel1.Size = new System.Drawing.Size(ConstantTable.GetInt(11096), ConstantTable.GetInt(11100));
            this.mLabel1.TabIndex = ConstantTable.GetInt(11104);
            this.mLabel1.Text = StringTable.GetText(17409);
            this.mLabel1.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(11108);
            // 
            // label2
            // 
            this.mLabel2.Location = new System.Drawing.Point(ConstantTable.GetInt(11112), ConstantTable.GetInt(11116));
            this.mLabel2.Name = StringTable.GetText(18114);
            this.mLabel2.Size = new System.Drawing.Size(ConstantTable.GetInt(11120), ConstantTable.GetInt(11124));
            this.mLabel2.TabIndex = ConstantTable.GetInt(11128);
            this.mLabel2.Text = StringTable.GetText(17418);
            this.mLabel2.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(11132);
            // 
            // label3
            // 
            this.mLabel3.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(11136), (System.Drawing.FontStyle)ConstantTable.GetInt(11140), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(11144), (byte)ConstantTable.GetInt(11148));
            this.mLabel3.Location = new System.Drawing.Point(ConstantTable.GetInt(11152), ConstantTable.GetInt(11156));
            this.mLabel3.Name = StringTable.GetText(18127);
            this.mLabel3.Size = new System.Drawing.Size(ConstantTable.GetInt(11160), ConstantTable.GetInt(11164));
            this.mLabel3.TabIndex = ConstantTable.GetInt(11168);
            this.mLabel3.Text = StringTable.GetText(18144);
            this.mLabel3.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(11172);
            // 
            // label4
            // 
            this.mLabel4.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(11176), (System.Drawing.FontStyle)ConstantTable.GetInt(11180), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(11184), (byte)ConstantTable.GetInt(11188));
            this.mLabel4.Location = new System.Drawing.Point(ConstantTable.GetInt(11192), ConstantTable.GetInt(11196));
            this.mLabel4.Name = StringTable.GetText(9662);
            this.mLabel4.Size = new System.Drawing.Size(ConstantTable.GetInt(11200), ConstantTable.GetInt(11204));
            this.mLabel4.TabIndex = ConstantTable.GetInt(11208);
            this.mLabel4.Text = StringTable.GetText(18157);
            this.mLabel4.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(11212);
            // 
            // label5
            // 
            this.mLabel5.Location = new System.Drawing.Point(ConstantTable.GetInt(11216), ConstantTable.GetInt(11220));
            this.mLabel5.Name = StringTable.GetText(18172);
            this.mLabel5.Size = new System.Drawing.Size(ConstantTable.GetInt(11224), ConstantTable.GetInt(11228));
            this.mLabel5.TabIndex = ConstantTable.GetInt(11232);
            this.mLabel5.Text = StringTable.GetText(18193);
            // 
            // label6
            // 
            this.mLabel6.Location = new System.Drawing.Point(ConstantTable.GetInt(11236), ConstantTable.GetInt(11240));
            this.mLabel6.Name = StringTable.GetText(18236);
            this.mLabel6.Size = new System.Drawing.Size(ConstantTable.GetInt(11244), ConstantTable.GetInt(11248));
            this.mLabel6.TabIndex = ConstantTable.GetInt(11252);
            this.mLabel6.Text = StringTable.GetText(18263);
            this.mLabel6.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(11256);
            // 
            // label7
            // 
            this.mLabel7.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(11260), (System.Drawing.FontStyle)ConstantTable.GetInt(11264), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(11268), (byte)ConstantTable.GetInt(11272));
            this.mLabel7.Location = new System.Drawing.Point(ConstantTable.GetInt(11276), ConstantTable.GetInt(11280));
            this.mLabel7.Name = StringTable.GetText(18288);
            this.mLabel7.Size = new System.Drawing.Size(ConstantTable.GetInt(11284), ConstantTable.GetInt(11288));
            this.mLabel7.TabIndex = ConstantTable.GetInt(11292);
            this.mLabel7.Text = StringTable.GetText(18305);
            this.mLabel7.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(11296);
            // 
            // label8
            // 
            this.mLabel8.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(11300), (System.Drawing.FontStyle)ConstantTable.GetInt(11304), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(11308), (byte)ConstantTable.GetInt(11312));
            this.mLabel8.Location = new System.Drawing.Point(ConstantTable.GetInt(11316), ConstantTable.GetInt(11320));
            this.mLabel8.Name = StringTable.GetText(18318);
            this.mLabel8.Size = new System.Drawing.Size(ConstantTable.GetInt(11324), ConstantTable.GetInt(11328));
            this.mLabel8.TabIndex = ConstantTable.GetInt(11332);
            this.mLabel8.Text = StringTable.GetText(17540);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(11336), ConstantTable.GetFloat(11340));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(11344);
            this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(11348), ConstantTable.GetInt(11352));
            this.Controls.Add(this.mLabel8);
            this.Controls.Add(this.mLabel7);
            this.Controls.Add(this.mNumericUpDownPrecision);
            this.Controls.Add(this.mComboBoxMode);
            this.Controls.Add(this.mLabel6);
            this.Controls.Add(this.mLabel5);
            this.Controls.Add(this.mLabel4);
            this.Controls.Add(this.mLabel3);
            this.Controls.Add(this.mLabel2);
            this.Controls.Add(this.mLabel1);
            this.Controls.Add(this.mNumericUpDownScale);
            this.Controls.Add(this.mNumericUpDownDelay);
            this.Controls.Add(this.mNumericUpDownOffset);
            this.Controls.Add(this.mNumericUpDownGain);
            this.Controls.Add(this.mComboBoxChoice);
            this.Controls.Add(this.mLabelChoice);
            this.Controls.Add(this.mComboBoxDevice);
            this.Controls.Add(this.mLabelDevice);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ConstantTable.GetInt(11356);
            this.MaximizeBox = ConstantTable.GetInt(11360) != 0;
            this.MinimizeBox = ConstantTable.GetInt(11364) != 0;
            this.Name = StringTable.GetText(18343);
            this.ShowIcon = ConstantTable.GetInt(11368) != 0;
            this.ShowInTaskbar = ConstantTable.GetInt(11372) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)ConstantTable.GetInt(11376);
            this.Text = StringTable.GetText(18376);
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownPrecision)).EndInit();
            this.ResumeLayout(ConstantTable.GetInt(11380) != 0);
        }

        #endregion
    }
}

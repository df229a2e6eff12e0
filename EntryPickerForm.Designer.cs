using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    public class EntryPickerForm : System.Windows.Forms.Form
    {
        private MainForm mainForm;
        private string selectedName;
        private uint entryType;
        private float savedOpacity;
        private float savedScale;
        private float opacity;
        private float scale;
        private float maxOpacity;
        private bool updating;
        private uint currentEntry = (uint)ConstantTable.GetInt(51752);
        private float savedOpacity2 = ConstantTable.GetFloat(51756);
        private float opacity2 = ConstantTable.GetFloat(51760);
        private int trackBarRange = ConstantTable.GetInt(51764);

        public EntryPickerForm(MainForm owner)
        {
            this.mainForm = owner;
            InitializeComponent();
        }

        public void SelectPage(uint index)
        {
            if (index != this.currentEntry && (int)this.currentEntry != ConstantTable.GetInt(50876))
            {
                this.ConfirmChanges(ConstantTable.GetInt(50880) != 0);
                this.mainForm.UpdateDisplay();
            }
            index = Native.NativeMethods.ResolveEntry(index);
            this.currentEntry = index;
            this.entryType = Native.NativeMethods.GetEntryType(this.currentEntry);
            if ((int)this.entryType == ConstantTable.GetInt(50884))
            {
                this.currentEntry = (uint)ConstantTable.GetInt(50888);
            }
            this.selectedName = "";
            this.opacity = this.savedOpacity = ConstantTable.GetFloat(50892);
            this.scale = this.savedScale = ConstantTable.GetFloat(50896);
            this.opacity2 = this.savedOpacity2 = ConstantTable.GetFloat(50900);
            this.maxOpacity = ConstantTable.GetFloat(50904);
            this.comboBoxLayers.Items.Clear();
            uint count = Native.NativeMethods.GetEntryCount();
            for (uint i = (uint)ConstantTable.GetInt(50908); i < count; i += (uint)ConstantTable.GetInt(50924))
            {
                IntPtr pointer = Native.NativeMethods.GetEntry(i);
                if (!(pointer == new IntPtr(ConstantTable.GetInt(50912))))
                {
                    Native.NativeMethods.PageEntry entry = (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(pointer, typeof(Native.NativeMethods.PageEntry));
                    if (entry.Status != ConstantTable.GetInt(50916) && entry.Kind == ConstantTable.GetInt(50920))
                    {
                        string name = Native.ReadString(entry.Name);
                        this.comboBoxLayers.Items.Add(name);
                        if (i == this.currentEntry)
                        {
                            this.selectedName = name;
                            this.opacity = this.savedOpacity = entry.Opacity;
                            this.scale = this.savedScale = entry.Scale;
                            this.opacity2 = this.savedOpacity2 = entry.Opacity2;
                            this.maxOpacity = entry.OpacityRange;
                            if (entry.MaxOpacity < this.maxOpacity)
                            {
                                this.maxOpacity = entry.MaxOpacity;
                            }
                        }
                    }
                }
            }
            if ((int)this.currentEntry != ConstantTable.GetInt(50928))
            {
                this.comboBoxLayers.SelectedItem = this.selectedName;
            }
            this.RefreshControls();
        }

        private void RefreshControls()
        {
            this.RefreshControls(ConstantTable.GetInt(50932) != 0);
        }

        private void RefreshControls(bool redraw)
        {
            if (this.updating)
            {
                return;
            }
            this.updating = ConstantTable.GetInt(50936) != 0;
            if (this.opacity > this.maxOpacity)
            {
                this.opacity = this.maxOpacity;
            }
            else if (this.opacity < ConstantTable.GetFloat(50940))
            {
                this.opacity = ConstantTable.GetFloat(50944);
            }
            this.textLayerOpacity.Text = this.opacity.ToString();
            if (this.maxOpacity > ConstantTable.GetFloat(50948))
            {
                this.trackBarLayOpacity.Value = (int)(this.opacity / this.maxOpacity * this.trackBarRange);
            }
            else
            {
                this.trackBarLayOpacity.Value = ConstantTable.GetInt(50952);
            }
            if (this.scale < ConstantTable.GetFloat(50956))
            {
                this.scale = ConstantTable.GetFloat(50960);
            }
            this.textLayerScale.Text = this.scale.ToString();
            this.textLayerOpacity2.Text = string.Format(StringTable.GetText(9845), this.opacity2);
            if (Native.Level >= (uint)ConstantTable.GetInt(50964) && (int)this.entryType != ConstantTable.GetInt(50968) && (int)this.entryType != ConstantTable.GetInt(50972) && (int)this.entryType != ConstantTable.GetInt(50976))
            {
                bool visible = ConstantTable.GetInt(50980) != 0;
                this.textLayerOpacity2.Visible = visible;
                this.labelOpacity.Visible = visible;
            }
            else
            {
                bool visible = ConstantTable.GetInt(50984) != 0;
                this.textLayerOpacity2.Visible = visible;
                this.labelOpacity.Visible = visible;
            }
            this.updating = ConstantTable.GetInt(50988) != 0;
            Application.DoEvents();
            if ((int)this.currentEntry == ConstantTable.GetInt(50992))
            {
                return;
            }
            IntPtr pointer = Native.NativeMethods.GetEntry(this.currentEntry);
            if (pointer != new IntPtr(ConstantTable.GetInt(50996)))
            {
                Native.NativeMethods.PageEntry entry = (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(pointer, typeof(Native.NativeMethods.PageEntry));
                entry.Opacity = this.opacity;
                entry.Scale = this.scale;
                entry.Opacity2 = this.opacity2;
                Native.NativeMethods.SetEntry(this.currentEntry, ref entry);
            }
            this.mainForm.UpdateDisplay(redraw);
        }

        private void OsdForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Program.OpenFile(StringTable.GetText(9766));
        }

        private void OsdForm_Load(object sender, EventArgs e)
        {
            this.trackBarLayOpacity.Maximum = this.trackBarRange;
        }

        private void RestoreEntry()
        {
            IntPtr pointer = Native.NativeMethods.GetEntry(this.currentEntry);
            if (pointer != new IntPtr(ConstantTable.GetInt(51000)))
            {
                Native.NativeMethods.PageEntry entry = (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(pointer, typeof(Native.NativeMethods.PageEntry));
                entry.Opacity = this.savedOpacity;
                entry.Scale = this.savedScale;
                entry.Opacity2 = this.savedOpacity2;
                Native.NativeMethods.SetEntry(this.currentEntry, ref entry);
            }
        }

        private void ApplyChanges()
        {
            this.RestoreEntry();
            Native.DeviceSession.Commit();
            this.mainForm.IsModified = ConstantTable.GetInt(51004) != 0;
            this.savedScale = this.scale;
            this.savedOpacity = this.opacity;
            this.savedOpacity2 = this.opacity2;
            this.RefreshControls(ConstantTable.GetInt(51008) != 0);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.RestoreEntry();
            this.currentEntry = (uint)ConstantTable.GetInt(51012);
            this.mainForm.UpdateDisplay();
            this.Hide();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            this.ApplyChanges();
            this.currentEntry = (uint)ConstantTable.GetInt(51016);
            this.Hide();
        }

        private void textLayerOpacity_TextChanged(object sender, EventArgs e)
        {
        }

        private void textLayerOpacity_Leave(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }
            this.opacity = Native.FloatText.Parse(this.textLayerOpacity.Text);
            this.RefreshControls();
        }

        private void textLayerOpacity_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == ConstantTable.GetInt(51020) || (int)e.KeyCode == ConstantTable.GetInt(51024) || (int)e.KeyCode == ConstantTable.GetInt(51028))
            {
                this.opacity = Native.FloatText.Parse(this.textLayerOpacity.Text);
                this.RefreshControls();
                e.SuppressKeyPress = ConstantTable.GetInt(51032) != 0;
            }
        }

        private void trackBarLayOpacity_Scroll(object sender, EventArgs e)
        {
        }

        private void trackBarLayOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }
            this.opacity = (float)this.trackBarLayOpacity.Value / (float)this.trackBarRange * this.maxOpacity;
            this.RefreshControls();
        }

        private void OsdForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((int)e.CloseReason == ConstantTable.GetInt(51036))
            {
                this.ButtonCancel_Click(null, EventArgs.Empty);
            }
        }

        private void buttonLayerDown_Click(object sender, EventArgs e)
        {
            this.opacity += ConstantTable.GetFloat(51040);
            this.RefreshControls();
        }

        private void buttonLayerUp_Click(object sender, EventArgs e)
        {
            this.opacity += ConstantTable.GetFloat(51044);
            this.RefreshControls();
        }

        private void buttonLayerAdd_Click(object sender, EventArgs e)
        {
            this.opacity += ConstantTable.GetFloat(51048);
            this.RefreshControls();
        }

        private void buttonLayerDelete_Click(object sender, EventArgs e)
        {
            this.opacity += ConstantTable.GetFloat(51052);
            this.RefreshControls();
        }

        private void buttonLayerDup_Click(object sender, EventArgs e)
        {
            this.opacity -= ConstantTable.GetFloat(51056);
            this.RefreshControls();
        }

        private void ButtonLayerMoveLeft_Click(object sender, EventArgs e)
        {
            this.opacity -= ConstantTable.GetFloat(51060);
            this.RefreshControls();
        }

        private void ButtonLayerMoveRight_Click(object sender, EventArgs e)
        {
            this.opacity -= ConstantTable.GetFloat(51064);
            this.RefreshControls();
        }

        private void ButtonLayerMoveDown_Click(object sender, EventArgs e)
        {
            this.opacity -= ConstantTable.GetFloat(51068);
            this.RefreshControls();
        }

        private void textLayerScale_TextChanged(object sender, EventArgs e)
        {
        }

        private void textLayerScale_Leave(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }
            this.scale = Native.FloatText.Parse(this.textLayerScale.Text);
            this.RefreshControls();
        }

        private void textLayerScale_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == ConstantTable.GetInt(51072) || (int)e.KeyCode == ConstantTable.GetInt(51076) || (int)e.KeyCode == ConstantTable.GetInt(51080))
            {
                this.scale = Native.FloatText.Parse(this.textLayerScale.Text);
                this.RefreshControls();
                e.SuppressKeyPress = ConstantTable.GetInt(51084) != 0;
            }
        }

        private void textLayerOpacity2_TextChanged(object sender, EventArgs e)
        {
        }

        private void textLayerOpacity2_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == ConstantTable.GetInt(51088) || (int)e.KeyCode == ConstantTable.GetInt(51092) || (int)e.KeyCode == ConstantTable.GetInt(51096))
            {
                float value;
                if (this.textLayerOpacity2.Text.Length > ConstantTable.GetInt(51100) && float.TryParse(this.textLayerOpacity2.Text, out value))
                {
                    this.opacity2 = value;
                    if (this.opacity2 < ConstantTable.GetFloat(51104))
                    {
                        this.opacity2 = ConstantTable.GetFloat(51108);
                    }
                }
                else
                {
                    this.opacity2 = ConstantTable.GetFloat(51112);
                }
                this.RefreshControls();
                e.SuppressKeyPress = ConstantTable.GetInt(51116) != 0;
            }
        }

        private void textLayerOpacity2_Leave(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }
            float value;
            if (this.textLayerOpacity2.Text.Length > ConstantTable.GetInt(51120) && float.TryParse(this.textLayerOpacity2.Text, out value))
            {
                this.opacity2 = value;
                if (this.opacity2 < ConstantTable.GetFloat(51124))
                {
                    this.opacity2 = ConstantTable.GetFloat(51128);
                }
            }
            else
            {
                this.opacity2 = ConstantTable.GetFloat(51132);
            }
            this.RefreshControls();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }
            uint index;
            if (this.comboBoxLayers.SelectedItem != null)
            {
                index = Native.NativeMethods.FindEntry(this.comboBoxLayers.SelectedItem.ToString());
            }
            else
            {
                index = (uint)ConstantTable.GetInt(51136);
            }
            if (index == this.currentEntry)
            {
                return;
            }
            if (!this.ConfirmChanges(ConstantTable.GetInt(51140) != 0))
            {
                this.comboBoxLayers.SelectedItem = this.selectedName;
                return;
            }
            this.currentEntry = (uint)ConstantTable.GetInt(51144);
            this.SelectPage(index);
        }

        private bool ConfirmChanges(bool allowCancel)
        {
            if (this.opacity != this.savedOpacity || this.scale != this.savedScale || this.opacity2 != this.savedOpacity2)
            {
                if ((int)this.currentEntry != ConstantTable.GetInt(51148))
                {
                    MessageBoxButtons buttons = (MessageBoxButtons)ConstantTable.GetInt(51152);
                    if (allowCancel)
                    {
                        buttons = (MessageBoxButtons)ConstantTable.GetInt(51156);
                    }
                    DialogResult result = MessageBox.Show(string.Concat(StringTable.GetText(9874), this.selectedName, StringTable.GetText(9939)), this.mainForm.Caption, buttons, (MessageBoxIcon)ConstantTable.GetInt(51160));
                    if (allowCancel && (int)result == ConstantTable.GetInt(51164))
                    {
                        return ConstantTable.GetInt(51168) != 0;
                    }
                    if ((int)result == ConstantTable.GetInt(51172))
                    {
                        this.RestoreEntry();
                    }
                    else
                    {
                        this.ApplyChanges();
                    }
                }
            }
            return ConstantTable.GetInt(51176) != 0;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxLayers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textLayerOpacity = new System.Windows.Forms.TextBox();
            this.buttonLayerDown = new System.Windows.Forms.Button();
            this.buttonLayerUp = new System.Windows.Forms.Button();
            this.buttonLayerAdd = new System.Windows.Forms.Button();
            this.buttonLayerDelete = new System.Windows.Forms.Button();
            this.buttonLayerDup = new System.Windows.Forms.Button();
            this.ButtonLayerMoveLeft = new System.Windows.Forms.Button();
            this.ButtonLayerMoveRight = new System.Windows.Forms.Button();
            this.ButtonLayerMoveDown = new System.Windows.Forms.Button();
            this.textLayerScale = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBarLayOpacity = new System.Windows.Forms.TrackBar();
            this.labelOpacity = new System.Windows.Forms.Label();
            this.textLayerOpacity2 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLayOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxLayers
            // 
            this.comboBoxLayers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayers.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLayers.FormattingEnabled = true;
            this.comboBoxLayers.Items.AddRange(new object[] {
            "<None>"});
            this.comboBoxLayers.Location = new System.Drawing.Point(12, 12);
            this.comboBoxLayers.Name = "comboBoxLayers";
            this.comboBoxLayers.Size = new System.Drawing.Size(295, 23);
            this.comboBoxLayers.Sorted = true;
            this.comboBoxLayers.TabIndex = 0;
            this.toolTip1.SetToolTip(this.comboBoxLayers, "Select Image");
            this.comboBoxLayers.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = "Scale %";
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(12, 330);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(51, 23);
            this.ButtonOk.TabIndex = 18;
            this.ButtonOk.Text = "Ok";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(69, 330);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(51, 23);
            this.ButtonCancel.TabIndex = 19;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 16);
            this.label2.TabIndex = 20;
            this.label2.Text = "Opacity %";
            // 
            // textLayerOpacity
            // 
            this.textLayerOpacity.Location = new System.Drawing.Point(73, 72);
            this.textLayerOpacity.MaxLength = 5;
            this.textLayerOpacity.Name = "textLayerOpacity";
            this.textLayerOpacity.Size = new System.Drawing.Size(49, 20);
            this.textLayerOpacity.TabIndex = 21;
            this.textLayerOpacity.Text = "0";
            this.toolTip1.SetToolTip(this.textLayerOpacity, "Opacity 0 - 100 %");
            this.textLayerOpacity.TextChanged += new System.EventHandler(this.textLayerOpacity_TextChanged);
            this.textLayerOpacity.Leave += new System.EventHandler(this.textLayerOpacity_Leave);
            this.textLayerOpacity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textLayerOpacity_KeyDown);
            // 
            // buttonLayerDown
            // 
            this.buttonLayerDown.Location = new System.Drawing.Point(50, 170);
            this.buttonLayerDown.Name = "buttonLayerDown";
            this.buttonLayerDown.Size = new System.Drawing.Size(26, 23);
            this.buttonLayerDown.TabIndex = 43;
            this.buttonLayerDown.Text = "v";
            this.buttonLayerDown.UseVisualStyleBackColor = true;
            this.buttonLayerDown.Click += new System.EventHandler(this.buttonLayerDown_Click);
            // 
            // buttonLayerUp
            // 
            this.buttonLayerUp.Location = new System.Drawing.Point(50, 110);
            this.buttonLayerUp.Name = "buttonLayerUp";
            this.buttonLayerUp.Size = new System.Drawing.Size(26, 23);
            this.buttonLayerUp.TabIndex = 41;
            this.buttonLayerUp.Text = "^";
            this.buttonLayerUp.UseVisualStyleBackColor = true;
            this.buttonLayerUp.Click += new System.EventHandler(this.buttonLayerUp_Click);
            // 
            // buttonLayerAdd
            // 
            this.buttonLayerAdd.Location = new System.Drawing.Point(12, 298);
            this.buttonLayerAdd.Name = "buttonLayerAdd";
            this.buttonLayerAdd.Size = new System.Drawing.Size(73, 26);
            this.buttonLayerAdd.TabIndex = 45;
            this.buttonLayerAdd.Text = "Add...";
            this.buttonLayerAdd.UseVisualStyleBackColor = true;
            this.buttonLayerAdd.Click += new System.EventHandler(this.buttonLayerAdd_Click);
            // 
            // buttonLayerDelete
            // 
            this.buttonLayerDelete.Location = new System.Drawing.Point(89, 298);
            this.buttonLayerDelete.Name = "buttonLayerDelete";
            this.buttonLayerDelete.Size = new System.Drawing.Size(71, 26);
            this.buttonLayerDelete.TabIndex = 46;
            this.buttonLayerDelete.Text = "Delete";
            this.buttonLayerDelete.UseVisualStyleBackColor = true;
            this.buttonLayerDelete.Click += new System.EventHandler(this.buttonLayerDelete_Click);
            // 
            // buttonLayerDup
            // 
            this.buttonLayerDup.Location = new System.Drawing.Point(174, 298);
            this.buttonLayerDup.Name = "buttonLayerDup";
            this.buttonLayerDup.Size = new System.Drawing.Size(67, 26);
            this.buttonLayerDup.TabIndex = 47;
            this.buttonLayerDup.Text = "Dup...";
            this.buttonLayerDup.UseVisualStyleBackColor = true;
            this.buttonLayerDup.Click += new System.EventHandler(this.buttonLayerDup_Click);
            // 
            // ButtonLayerMoveLeft
            // 
            this.ButtonLayerMoveLeft.Location = new System.Drawing.Point(190, 140);
            this.ButtonLayerMoveLeft.Name = "ButtonLayerMoveLeft";
            this.ButtonLayerMoveLeft.Size = new System.Drawing.Size(64, 23);
            this.ButtonLayerMoveLeft.TabIndex = 48;
            this.ButtonLayerMoveLeft.Text = "Left|";
            this.ButtonLayerMoveLeft.UseVisualStyleBackColor = true;
            this.ButtonLayerMoveLeft.Click += new System.EventHandler(this.ButtonLayerMoveLeft_Click);
            // 
            // ButtonLayerMoveRight
            // 
            this.ButtonLayerMoveRight.Location = new System.Drawing.Point(256, 140);
            this.ButtonLayerMoveRight.Name = "ButtonLayerMoveRight";
            this.ButtonLayerMoveRight.Size = new System.Drawing.Size(70, 23);
            this.ButtonLayerMoveRight.TabIndex = 49;
            this.ButtonLayerMoveRight.Text = "|Right";
            this.ButtonLayerMoveRight.UseVisualStyleBackColor = true;
            this.ButtonLayerMoveRight.Click += new System.EventHandler(this.ButtonLayerMoveRight_Click);
            // 
            // ButtonLayerMoveDown
            // 
            this.ButtonLayerMoveDown.Location = new System.Drawing.Point(223, 155);
            this.ButtonLayerMoveDown.Name = "ButtonLayerMoveDown";
            this.ButtonLayerMoveDown.Size = new System.Drawing.Size(29, 38);
            this.ButtonLayerMoveDown.TabIndex = 50;
            this.ButtonLayerMoveDown.Text = "D\r\no\r\nw\r\n|\r\n";
            this.ButtonLayerMoveDown.UseVisualStyleBackColor = true;
            this.ButtonLayerMoveDown.Click += new System.EventHandler(this.ButtonLayerMoveDown_Click);
            // 
            // textLayerScale
            // 
            this.textLayerScale.Location = new System.Drawing.Point(71, 43);
            this.textLayerScale.MaxLength = 5;
            this.textLayerScale.Name = "textLayerScale";
            this.textLayerScale.Size = new System.Drawing.Size(51, 20);
            this.textLayerScale.TabIndex = 52;
            this.textLayerScale.Text = "0";
            this.toolTip1.SetToolTip(this.textLayerScale, "Scale 10% - 1000%");
            this.textLayerScale.TextChanged += new System.EventHandler(this.textLayerScale_TextChanged);
            this.textLayerScale.Leave += new System.EventHandler(this.textLayerScale_Leave);
            this.textLayerScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textLayerScale_KeyDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(148, 270);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 17);
            this.label3.TabIndex = 53;
            this.label3.Text = "Move";
            // 
            // trackBarLayOpacity
            // 
            this.trackBarLayOpacity.AutoSize = false;
            this.trackBarLayOpacity.LargeChange = ConstantTable.GetInt(51588);
            this.trackBarLayOpacity.Location = new System.Drawing.Point(145, 70);
            this.trackBarLayOpacity.Maximum = 1000;
            this.trackBarLayOpacity.Name = "trackBarLayOpacity";
            this.trackBarLayOpacity.Size = new System.Drawing.Size(162, 22);
            this.trackBarLayOpacity.SmallChange = 10;
            this.trackBarLayOpacity.TabIndex = 54;
            this.trackBarLayOpacity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarLayOpacity.Scroll += new System.EventHandler(this.trackBarLayOpacity_Scroll);
            this.trackBarLayOpacity.ValueChanged += new System.EventHandler(this.trackBarLayOpacity_ValueChanged);
            // 
            // labelOpacity
            // 
            this.labelOpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpacity.Location = new System.Drawing.Point(147, 51);
            this.labelOpacity.Name = "labelOpacity";
            this.labelOpacity.Size = new System.Drawing.Size(43, 16);
            this.labelOpacity.TabIndex = 55;
            this.labelOpacity.Text = "Opacity";
            this.labelOpacity.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(51660);
            // 
            // textLayerOpacity2
            // 
            this.textLayerOpacity2.Font = new System.Drawing.Font("Microsoft Sans Serif", ConstantTable.GetFloat(51664), (System.Drawing.FontStyle)ConstantTable.GetInt(51668), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(51672), (byte)ConstantTable.GetInt(51676));
            this.textLayerOpacity2.Location = new System.Drawing.Point(262, 97);
            this.textLayerOpacity2.Name = "textLayerOpacity2";
            this.textLayerOpacity2.Size = new System.Drawing.Size(45, 20);
            this.textLayerOpacity2.TabIndex = 56;
            this.textLayerOpacity2.Text = "0";
            this.toolTip1.SetToolTip(this.textLayerOpacity2, "Opacity 0 - 100 %");
            this.textLayerOpacity2.TextChanged += new System.EventHandler(this.textLayerOpacity2_TextChanged);
            this.textLayerOpacity2.Leave += new System.EventHandler(this.textLayerOpacity2_Leave);
            this.textLayerOpacity2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textLayerOpacity2_KeyDown);
            // 
            // OsdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 366);
            this.Controls.Add(this.labelOpacity);
            this.Controls.Add(this.textLayerOpacity2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textLayerScale);
            this.Controls.Add(this.ButtonLayerMoveDown);
            this.Controls.Add(this.ButtonLayerMoveRight);
            this.Controls.Add(this.ButtonLayerMoveLeft);
            this.Controls.Add(this.buttonLayerDup);
            this.Controls.Add(this.buttonLayerDelete);
            this.Controls.Add(this.buttonLayerAdd);
            this.Controls.Add(this.buttonLayerUp);
            this.Controls.Add(this.buttonLayerDown);
            this.Controls.Add(this.textLayerOpacity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.comboBoxLayers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBarLayOpacity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OsdForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Setup OSD Picture";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OsdForm_HelpButtonClicked);
            this.FormClosing += OsdForm_FormClosing;
            this.Load += new System.EventHandler(this.OsdForm_Load);
            
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLayOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxLayers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textLayerOpacity;
        private System.Windows.Forms.Button buttonLayerDown;
        private System.Windows.Forms.Button buttonLayerUp;
        private System.Windows.Forms.Button buttonLayerAdd;
        private System.Windows.Forms.Button buttonLayerDelete;
        private System.Windows.Forms.Button buttonLayerDup;
        private System.Windows.Forms.Button ButtonLayerMoveLeft;
        private System.Windows.Forms.Button ButtonLayerMoveRight;
        private System.Windows.Forms.Button ButtonLayerMoveDown;
        private System.Windows.Forms.TextBox textLayerScale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar trackBarLayOpacity;
        private System.Windows.Forms.Label labelOpacity;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textLayerOpacity2;
    }
}

/*
 * Edits one configuration record and its device info through Native.ArchiveReader. LoadSettings
 * copies the unmanaged ConfigData and DeviceInfo for an id into fields, fills the lists, sets
 * every control and sizes the form from its two panels. Each control's change handler writes its
 * part into the settings copy and calls SaveSettings. SaveSettings marshals the whole struct back
 * with SetSettings and asks both owner forms to refresh. The isLoading flag is state shared by all
 * of these: the handlers and SaveSettings return while it is set. LoadSettings has to run before
 * any handler fires, because settings and deviceInfo are only filled there.
 */
namespace App {
    
    
    public class OptionsForm3 : System.Windows.Forms.Form {
        
        /// <summary>
        /// Managed copy of the unmanaged ConfigData for configId. Handlers change fields here, and
        /// nothing reaches native memory until SaveSettings writes the whole struct back with
        /// SetSettings.
        /// </summary>
        private Native.ArchiveReader.ConfigData settings;
        
        /// <summary>
        /// Read once for each LoadSettings call. Its Type decides which device controls show, which
        /// placeholder text the device list gets, and which session-count threshold
        /// UpdateControlStates uses. OnFormatFlagChanged reads a fresh copy instead of this one.
        /// </summary>
        private Native.ArchiveReader.DeviceInfo deviceInfo;
        
        /// <summary>
        /// Marked modified and told to update its display on every save that gets past the
        /// isLoading check.
        /// </summary>
        private MainForm mainForm;
        
        /// <summary>
        /// Its UpdateChildModes runs after every completed save, after mainForm has refreshed.
        /// </summary>
        private MainForm5 secondForm;
        
        /// <summary>
        /// Shared guard. SaveSettings and most change handlers return at once while it is set.
        /// LoadSettings assigns it from the table at its start and again at its end, and
        /// OnForeColorClick sets it around its programmatic change to the checkbox.
        /// </summary>
        private bool isLoading;
        
        /// <summary>
        /// Set by LoadSettings to the bottom edge of generalPanel, which is the same value given to
        /// Height, so callers can read the height the loaded layout needs.
        /// </summary>
        public int FormHeight;
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Label nameLabel;
        
        private System.Windows.Forms.TextBox nameTextBox;
        
        private System.Windows.Forms.Label nameHintLabel;
        
        private System.Windows.Forms.PictureBox backColorBox;
        
        private System.Windows.Forms.Button applyButton;
        
        private System.Windows.Forms.CheckBox displayFlag1CheckBox;
        
        private System.Windows.Forms.CheckBox displayFlag2CheckBox;
        
        private System.Windows.Forms.CheckBox displayFlag3CheckBox;
        
        private System.Windows.Forms.CheckBox displayFlag4CheckBox;
        
        private System.Windows.Forms.NumericUpDown scaleNumeric;
        
        private System.Windows.Forms.Label scaleLabel;
        
        private System.Windows.Forms.ComboBox fontComboBox;
        
        private System.Windows.Forms.Label fontLabel;
        
        private System.Windows.Forms.RadioButton unitRadioButton1;
        
        private System.Windows.Forms.RadioButton unitRadioButton2;
        
        private System.Windows.Forms.RadioButton unitRadioButton3;
        
        private System.Windows.Forms.ToolTip toolTip;
        
        private System.Windows.Forms.ComboBox modeComboBox;
        
        private System.Windows.Forms.CheckBox limitCheckBox;
        
        private System.Windows.Forms.CheckBox thresholdCheckBox;
        
        private System.Windows.Forms.NumericUpDown limitNumeric;
        
        private System.Windows.Forms.NumericUpDown thresholdNumeric;
        
        private System.Windows.Forms.ComboBox deviceComboBox;
        
        private System.Windows.Forms.Label deviceLabel;
        
        private System.Windows.Forms.NumericUpDown secondaryNumeric;
        
        private System.Windows.Forms.Label deviceSectionLabel;
        
        private System.Windows.Forms.Panel generalPanel;
        
        private System.Windows.Forms.Panel devicePanel;
        
        private System.Windows.Forms.CheckBox formatFlagCheckBox;
        
        private System.Windows.Forms.Label infoLabel;
        
        private System.Windows.Forms.Label primaryLabel;
        
        private System.Windows.Forms.NumericUpDown primaryNumeric;
        
        private System.Windows.Forms.Label secondaryLabel;
        
        private System.Windows.Forms.Label unitsLabel;
        
        private System.Windows.Forms.Label intervalLabel;
        
        private System.Windows.Forms.NumericUpDown intervalNumeric;
        
        private System.Windows.Forms.CheckBox optionCheckBox;
        
        private System.Windows.Forms.PictureBox foreColorBox;
        
        private System.Windows.Forms.CheckBox alphaCheckBox;
        
        /// <summary>
        /// Starting id taken from the table. LoadSettings replaces it before anything else, so
        /// every later read and write uses the id last passed to LoadSettings.
        /// </summary>
        private uint configId = ((uint)(ConstantTable.GetInt(50872)));
        
        /// <summary>
        /// The owners are stored before InitializeComponent so that they exist before any handler
        /// can run. SpinBoxWrite.Clear gets the form only after all of its child controls have been
        /// created.
        /// </summary>
        public OptionsForm3(MainForm owner, MainForm5 secondOwner) {
            this.mainForm = owner;
            this.secondForm = secondOwner;
            this.InitializeComponent();
            SpinBoxWrite.Clear(this);
        }
        
        /// <summary>
        /// Reads the record for id and pushes every field into the controls. It returns early,
        /// after setting configId and isLoading, when the id matches the table sentinel or when
        /// either native read gives the failure pointer. In those cases the old settings,
        /// deviceInfo and control values stay as they were.
        /// </summary>
        public void LoadSettings(uint id) {
            this.configId = id;
            // Assigned before any control is touched. The early returns below leave the flag at
            // this value.
            this.isLoading = (ConstantTable.GetInt(48956) != 0);
            // Sentinel id: nothing is read, and the previous record stays loaded in the fields.
            if ((((int)(this.configId)) == ConstantTable.GetInt(48944))) {
                return;
            }
            // GetSettings returns a pointer to native memory. A match with the table value is
            // treated as failure: ShowError runs and the method returns before settings is
            // overwritten.
            System.IntPtr settingsPointer = Native.ArchiveReader.GetSettings(this.configId);
            if (settingsPointer == new System.IntPtr(ConstantTable.GetInt(48948))) {
                Native.ErrorHandling.ShowError();
                return;
            }
            // PtrToStructure copies the native data into the managed struct. Later edits change
            // only this copy, not the memory behind settingsPointer.
            this.settings = ((Native.ArchiveReader.ConfigData)(System.Runtime.InteropServices.Marshal.PtrToStructure(settingsPointer, typeof(Native.ArchiveReader.ConfigData))));
            // Read only after the settings copy succeeded. A failure here leaves settings already
            // replaced but deviceInfo and the controls unchanged.
            System.IntPtr devicePointer = Native.ArchiveReader.GetDeviceInfo(this.configId);
            if (devicePointer == new System.IntPtr(ConstantTable.GetInt(48952))) {
                Native.ErrorHandling.ShowError();
                return;
            }
            this.deviceInfo = ((Native.ArchiveReader.DeviceInfo)(System.Runtime.InteropServices.Marshal.PtrToStructure(devicePointer, typeof(Native.ArchiveReader.DeviceInfo))));
            // Assigned again after both reads, with the same table entry as before, so the control
            // updates that follow run under this value of the guard.
            this.isLoading = (ConstantTable.GetInt(48956) != 0);
            // The font list is rebuilt on each load from Program.fontNames, starting at a table
            // index and running up to Program.fontCount. It must be filled before the SelectedItem
            // assignment below, or the stored name would have nothing to match.
            this.fontComboBox.Items.Clear();
            for (int i = ConstantTable.GetInt(48960); (i < Program.fontCount); i = (i + ConstantTable.GetInt(48964))) {
                this.fontComboBox.Items.Add(Program.fontNames[i]);
            }
            this.nameTextBox.Text = Native.ReadString(this.settings.Name);
            // OnBackColorClick stores only the low 24 bits of the color (0xFF336699 becomes
            // 0x00336699). Any upper bits of the value passed to FromArgb therefore come from this
            // OR.
            this.backColorBox.BackColor = System.Drawing.Color.FromArgb((((int)(this.settings.BackColor)) | ConstantTable.GetInt(48968)));
            this.foreColorBox.BackColor = System.Drawing.Color.FromArgb((((int)(this.settings.ForeColor)) | ConstantTable.GetInt(48972)));
            // The checkbox state comes from a masked bit of ForeColor. SaveSettings later ANDs or
            // ORs ForeColor according to the same checkbox, so the box and the stored bits go
            // round in both directions.
            if (((((int)(this.settings.ForeColor)) & ConstantTable.GetInt(48976)) != ConstantTable.GetInt(48980))) {
                this.alphaCheckBox.Checked = (ConstantTable.GetInt(48984) != 0);
            }
            else {
                this.alphaCheckBox.Checked = (ConstantTable.GetInt(48988) != 0);
            }
            this.fontComboBox.SelectedItem = Native.ReadString(this.settings.FontName);
            // Each display checkbox tests its own mask with a greater-than comparison. The
            // matching OnDisplayFlagNChanged handler sets or clears bits with its own OR and AND
            // constants.
            if (((this.settings.DisplayFlags & ConstantTable.GetInt(48992)) > ConstantTable.GetInt(48996))) {
                this.displayFlag1CheckBox.Checked = (ConstantTable.GetInt(49000) != 0);
            }
            else {
                this.displayFlag1CheckBox.Checked = (ConstantTable.GetInt(49004) != 0);
            }
            if (((this.settings.DisplayFlags & ConstantTable.GetInt(49008)) > ConstantTable.GetInt(49012))) {
                this.displayFlag2CheckBox.Checked = (ConstantTable.GetInt(49016) != 0);
            }
            else {
                this.displayFlag2CheckBox.Checked = (ConstantTable.GetInt(49020) != 0);
            }
            if (((this.settings.DisplayFlags & ConstantTable.GetInt(49024)) > ConstantTable.GetInt(49028))) {
                this.displayFlag3CheckBox.Checked = (ConstantTable.GetInt(49032) != 0);
            }
            else {
                this.displayFlag3CheckBox.Checked = (ConstantTable.GetInt(49036) != 0);
            }
            if (((this.settings.DisplayFlags & ConstantTable.GetInt(49040)) > ConstantTable.GetInt(49044))) {
                this.displayFlag4CheckBox.Checked = (ConstantTable.GetInt(49048) != 0);
            }
            else {
                this.displayFlag4CheckBox.Checked = (ConstantTable.GetInt(49052) != 0);
            }
            // The first matching mask wins, so button2 is tested before button3 and button1 is the
            // fallback. Setting Checked raises OnUnitNChanged, which has no guard of its own and
            // relies on the check in SaveSettings.
            if (((this.settings.FormatFlags & ConstantTable.GetInt(49056)) == ConstantTable.GetInt(49060))) {
                this.unitRadioButton2.Checked = (ConstantTable.GetInt(49064) != 0);
            }
            else if (((this.settings.FormatFlags & ConstantTable.GetInt(49068)) == ConstantTable.GetInt(49072))) {
                this.unitRadioButton3.Checked = (ConstantTable.GetInt(49076) != 0);
            }
            else {
                this.unitRadioButton1.Checked = (ConstantTable.GetInt(49080) != 0);
            }
            if (((this.settings.FormatFlags & ConstantTable.GetInt(49084)) == ConstantTable.GetInt(49088))) {
                this.formatFlagCheckBox.Checked = (ConstantTable.GetInt(49092) != 0);
            }
            else {
                this.formatFlagCheckBox.Checked = (ConstantTable.GetInt(49096) != 0);
            }
            // Scale is a float, widened through a float-to-decimal cast before it reaches the spin
            // box. OnScaleValueChanged narrows it back with a cast to float.
            Native.SetNumericValue(this.scaleNumeric, (decimal)((float)(this.settings.Scale)));
            // optionCheckBox visibility depends only on Type. Its checked state is set later, and
            // only inside the device branch.
            if ((this.deviceInfo.Type == ConstantTable.GetInt(49100))) {
                this.optionCheckBox.Visible = (ConstantTable.GetInt(49104) != 0);
            }
            else {
                this.optionCheckBox.Visible = (ConstantTable.GetInt(49108) != 0);
            }
            // One Type value hides the whole device panel (else branch). Every other type shows it
            // and fills the device, mode, limit, threshold and interval controls.
            if ((this.deviceInfo.Type != ConstantTable.GetInt(49112))) {
                uint deviceId = this.deviceInfo.SourceId;
                this.devicePanel.Visible = (ConstantTable.GetInt(49116) != 0);
                // generalPanel is placed directly under devicePanel. The form height worked out
                // later comes from generalPanel's bottom edge, so the panel order decides the
                // final size.
                this.generalPanel.Top = (this.devicePanel.Top + this.devicePanel.Height);
                decimal value;
                if ((this.deviceInfo.Type == ConstantTable.GetInt(49120))) {
                    this.deviceLabel.Enabled = (this.deviceComboBox.Enabled = (ConstantTable.GetInt(49124) != 0));
                }
                else {
                    this.deviceLabel.Enabled = (this.deviceComboBox.Enabled = (ConstantTable.GetInt(49128) != 0));
                }
                // An array is built so that list filling and entry loading apply the same way to
                // each box in it. Here deviceComboBox is the only slot assigned.
                System.Windows.Forms.ComboBox[] deviceBoxes = new System.Windows.Forms.ComboBox[ConstantTable.GetInt(49132)];
                deviceBoxes[ConstantTable.GetInt(49136)] = this.deviceComboBox;
                for (int index = ConstantTable.GetInt(49140); (index < ((int)(deviceBoxes.Length))); index = (index + ConstantTable.GetInt(49152))) {
                    System.Windows.Forms.ComboBox box = deviceBoxes[index];
                    box.Items.Clear();
                    // The first item is a placeholder text chosen by Type. OnDeviceSelected
                    // recognizes all three texts and stores an empty DeviceName for them instead
                    // of the text.
                    if ((this.deviceInfo.Type == ConstantTable.GetInt(49144))) {
                        box.Items.Add(StringTable.GetText(1476));
                    }
                    else if ((this.deviceInfo.Type == ConstantTable.GetInt(49148))) {
                        box.Items.Add(StringTable.GetText(71587));
                    }
                    else {
                        box.Items.Add(StringTable.GetText(1505));
                    }
                }
                // Named entries are fetched only when SourceId differs from the table value.
                // Otherwise the lists hold just the placeholder.
                if ((((int)(deviceId)) != ConstantTable.GetInt(49156))) {
                    for (uint entryIndex = ((uint)(ConstantTable.GetInt(49160))); (entryIndex < ((uint)(ConstantTable.GetInt(49184)))); entryIndex = (entryIndex + ((uint)(ConstantTable.GetInt(49180))))) {
                        // Fetched by source id and index. A status below the table threshold ends
                        // the whole scan, while a null or empty entry is skipped and the scan goes
                        // on to the next index.
                        string entry = Native.Buffers.GetEntry(deviceId, entryIndex, ((uint)(ConstantTable.GetInt(49164))));
                        if ((Native.ErrorHandling.GetLastStatus() < ConstantTable.GetInt(49168))) {
                            break;
                        }
                        if (((entry != null) 
                                    && (entry.Length != 0))) {
                            for (int boxIndex = ConstantTable.GetInt(49172); (boxIndex < ((int)(deviceBoxes.Length))); boxIndex = (boxIndex + ConstantTable.GetInt(49176))) {
                                deviceBoxes[boxIndex].Items.Add(entry);
                            }
                        }
                    }
                }
                // A zero first character means no device is stored, so the placeholder matching
                // Type is selected. Otherwise the stored name is selected.
                if ((this.settings.DeviceName[ConstantTable.GetInt(49188)] == 0)) {
                    if ((this.deviceInfo.Type == ConstantTable.GetInt(49192))) {
                        this.deviceComboBox.SelectedItem = StringTable.GetText(1476);
                    }
                    else if ((this.deviceInfo.Type == ConstantTable.GetInt(49196))) {
                        this.deviceComboBox.SelectedItem = StringTable.GetText(71587);
                    }
                    else {
                        this.deviceComboBox.SelectedItem = StringTable.GetText(1505);
                    }
                }
                else {
                    this.deviceComboBox.SelectedItem = Native.ReadString(this.settings.DeviceName);
                }
                // Eight mode texts in fixed order. The chain below maps settings.Mode onto them
                // from the last item back to the first, and OnModeSelected maps them back with its
                // own table values.
                this.modeComboBox.Items.Clear();
                this.modeComboBox.Items.Add(StringTable.GetText(71608));
                this.modeComboBox.Items.Add(StringTable.GetText(71631));
                this.modeComboBox.Items.Add(StringTable.GetText(71658));
                this.modeComboBox.Items.Add(StringTable.GetText(71685));
                this.modeComboBox.Items.Add(StringTable.GetText(71704));
                this.modeComboBox.Items.Add(StringTable.GetText(71743));
                this.modeComboBox.Items.Add(StringTable.GetText(71786));
                this.modeComboBox.Items.Add(StringTable.GetText(71829));
                // Set before the mode match. Only the fallback branch, for a mode that matches
                // none of the seven values, assigns a different table value.
                this.nameTextBox.Enabled = (ConstantTable.GetInt(49200) != 0);
                if ((this.settings.Mode == ConstantTable.GetInt(49204))) {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71829);
                }
                else if ((this.settings.Mode == ConstantTable.GetInt(49208))) {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71786);
                }
                else if ((this.settings.Mode == ConstantTable.GetInt(49212))) {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71743);
                }
                else if ((this.settings.Mode == ConstantTable.GetInt(49216))) {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71704);
                }
                else if ((this.settings.Mode == ConstantTable.GetInt(49220))) {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71685);
                }
                else if ((this.settings.Mode == ConstantTable.GetInt(49224))) {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71658);
                }
                else if ((this.settings.Mode == ConstantTable.GetInt(49228))) {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71631);
                }
                else {
                    this.modeComboBox.SelectedItem = StringTable.GetText(71608);
                    this.nameTextBox.Enabled = (ConstantTable.GetInt(49232) != 0);
                }
                // Both are stored as bytes. Their handlers cast the spin value back with (byte),
                // which drops any fraction (2.7 becomes 2) and throws OverflowException outside 0
                // to 255.
                Native.SetNumericValue(this.primaryNumeric, (decimal)this.settings.PrimaryValue);
                Native.SetNumericValue(this.secondaryNumeric, (decimal)this.settings.SecondaryValue);
                // The interval row shows only for one Type. The stored byte is divided by a table
                // constant for display, and OnIntervalValueChanged multiplies by a table constant
                // before the byte cast, so the display scale and the storage scale must stay
                // matched.
                if ((this.deviceInfo.Type == ConstantTable.GetInt(49236))) {
                    bool visible = (ConstantTable.GetInt(49240) != 0);
                    this.intervalLabel.Visible = visible;
                    this.intervalNumeric.Visible = visible;
                    Native.SetNumericValue(this.intervalNumeric, (decimal)this.settings.Interval / new decimal(ConstantTable.GetInt(49244)));
                }
                else {
                    bool visible = (ConstantTable.GetInt(49248) != 0);
                    this.intervalLabel.Visible = visible;
                    this.intervalNumeric.Visible = visible;
                }
                // A stored threshold at or below the table double counts as unset. The spin box
                // then gets a table default instead of the stored number, so the stored sentinel
                // is never shown.
                if ((this.settings.Threshold <= ConstantTable.GetDouble(49252))) {
                    this.thresholdCheckBox.Checked = (ConstantTable.GetInt(49260) != 0);
                    value = new decimal(ConstantTable.GetInt(49264));
                }
                else {
                    this.thresholdCheckBox.Checked = (ConstantTable.GetInt(49268) != 0);
                    value = (decimal)((double)(this.settings.Threshold));
                }
                // The spin box is usable only while its checkbox is on, and
                // OnThresholdCheckedChanged keeps to the same rule.
                this.thresholdNumeric.Enabled = this.thresholdCheckBox.Checked;
                Native.SetNumericValue(this.thresholdNumeric, value);
                // Mirror of the threshold case, with the test reversed: a limit at or above the
                // table double counts as unset.
                if ((this.settings.Limit >= ConstantTable.GetDouble(49272))) {
                    this.limitCheckBox.Checked = (ConstantTable.GetInt(49280) != 0);
                    value = new decimal(ConstantTable.GetInt(49284));
                }
                else {
                    this.limitCheckBox.Checked = (ConstantTable.GetInt(49288) != 0);
                    value = (decimal)((double)(this.settings.Limit));
                }
                this.limitNumeric.Enabled = this.limitCheckBox.Checked;
                Native.SetNumericValue(this.limitNumeric, value);
                // optionCheckBox reflects one masked bit of OptionFlags, which
                // OnOptionCheckedChanged sets and clears.
                if (((this.settings.OptionFlags & ConstantTable.GetInt(49292)) > ConstantTable.GetInt(49296))) {
                    this.optionCheckBox.Checked = (ConstantTable.GetInt(49300) != 0);
                }
                else {
                    this.optionCheckBox.Checked = (ConstantTable.GetInt(49304) != 0);
                }
            }
            else {
                // Device panel hidden: generalPanel takes its place, so the computed height below
                // excludes the device section.
                this.devicePanel.Visible = (ConstantTable.GetInt(49308) != 0);
                this.generalPanel.Top = this.devicePanel.Top;
                this.nameTextBox.Enabled = (ConstantTable.GetInt(49312) != 0);
            }
            // Both values come from generalPanel's bottom, which depends on the branch above that
            // placed the panel.
            this.Height = this.FormHeight = (this.generalPanel.Top + this.generalPanel.Height);
            // Runs after every value is loaded, because it may disable controls but never resets
            // their values.
            this.UpdateControlStates();
            // Cleared only after all controls hold their loaded values. On the early returns above
            // it stays set, so nothing is saved under an id whose blocks were not loaded.
            this.isLoading = (ConstantTable.GetInt(49316) != 0);
        }
        
        /// <summary>
        /// Enables or disables a fixed set of ten general controls according to a session count.
        /// The count is compared with one threshold for one Type and another for all other types.
        /// The comparison is unsigned, so a count of -1 becomes 4294967295 and never falls below
        /// either threshold.
        /// </summary>
        private void UpdateControlStates() {
            bool limited = (ConstantTable.GetInt(49320) != 0);
            if ((this.deviceInfo.Type == ConstantTable.GetInt(49324))) {
                if ((((uint)(Native.Session.GetCount())) < ((uint)(ConstantTable.GetInt(49328))))) {
                    limited = (ConstantTable.GetInt(49332) != 0);
                }
            }
            else if ((((uint)(Native.Session.GetCount())) < ((uint)(ConstantTable.GetInt(49336))))) {
                limited = (ConstantTable.GetInt(49340) != 0);
            }
            // The array size and the slot indices all come from the table, and each of the ten
            // controls is assigned a slot.
            System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[ConstantTable.GetInt(49344)];
            controls[ConstantTable.GetInt(49348)] = this.infoLabel;
            controls[ConstantTable.GetInt(49352)] = this.modeComboBox;
            controls[ConstantTable.GetInt(49356)] = this.nameLabel;
            controls[ConstantTable.GetInt(49360)] = this.fontComboBox;
            controls[ConstantTable.GetInt(49364)] = this.displayFlag1CheckBox;
            controls[ConstantTable.GetInt(49368)] = this.displayFlag3CheckBox;
            controls[ConstantTable.GetInt(49372)] = this.displayFlag2CheckBox;
            controls[ConstantTable.GetInt(49376)] = this.displayFlag4CheckBox;
            controls[ConstantTable.GetInt(49380)] = this.alphaCheckBox;
            controls[ConstantTable.GetInt(49384)] = this.foreColorBox;
            for (int index = ConstantTable.GetInt(49388); (index < ((int)(controls.Length))); index = (index + ConstantTable.GetInt(49396))) {
                System.Windows.Forms.Control control = controls[index];
                // limited becomes 0 or 1 and is compared with the table value, so the same flag
                // enables or disables every control in the array.
                control.Enabled = ((limited ? 1 : 0) == ConstantTable.GetInt(49392));
            }
            // At a Native.Level below the threshold, the alpha checkbox and the foreground color
            // box are hidden whatever the session count.
            if ((Native.Level < ((uint)(ConstantTable.GetInt(49400))))) {
                this.alphaCheckBox.Visible = (ConstantTable.GetInt(49404) != 0);
                this.foreColorBox.Visible = (ConstantTable.GetInt(49408) != 0);
            }
        }
        
        /// <summary>
        /// Pushes the full settings copy to native storage. It returns while isLoading is set.
        /// Otherwise it synchronizes first, copies in the parts that always come straight from
        /// controls (name, format bits, the alpha bit of ForeColor), writes the struct, and then
        /// refreshes both owners.
        /// </summary>
        public void SaveSettings() {
            if (this.isLoading) {
                return;
            }
            Native.DeviceSession.Synchronize();
            this.mainForm.IsModified = (ConstantTable.GetInt(49412) != 0);
            // The name is copied from the text box on every save, so any handler that saves also
            // stores whatever text is being typed.
            Native.WriteString(this.nameTextBox.Text, ref this.settings.Name);
            // Keeps only the FormatFlags bits under this mask. The unit and format parts are then
            // ORed back in from the controls.
            int format = (this.settings.FormatFlags & ConstantTable.GetInt(49416));
            // Always overwritten by the chain below, which covers every combination of radio
            // states.
            int units = ConstantTable.GetInt(49420);
            if (this.unitRadioButton2.Checked) {
                units = ConstantTable.GetInt(49424);
            }
            else if (this.unitRadioButton3.Checked) {
                units = ConstantTable.GetInt(49428);
            }
            else {
                units = ConstantTable.GetInt(49432);
            }
            if (this.formatFlagCheckBox.Checked) {
                format = (format | ConstantTable.GetInt(49436));
            }
            // FormatFlags is rebuilt from the radio buttons and the format checkbox on every save.
            // Bits outside these two parts keep their stored values.
            this.settings.FormatFlags = ((byte)((units | format)));
            // The alpha checkbox decides which of two masks is applied to ForeColor. This is why
            // OnForeColorClick can store a raw ARGB value and let this step adjust it.
            if (this.alphaCheckBox.Checked) {
                this.settings.ForeColor = (this.settings.ForeColor & ((uint)(ConstantTable.GetInt(49440))));
            }
            else {
                this.settings.ForeColor = (this.settings.ForeColor | ((uint)(ConstantTable.GetInt(49444))));
            }
            // The buffer from StructureToPointer is released with FreeHGlobal right after
            // SetSettings returns. The free has to come after the native call, and the helper must
            // allocate with AllocHGlobal for this pairing to hold.
            System.IntPtr pointer = Native.StructureToPointer(this.settings);
            Native.ArchiveReader.SetSettings(this.configId, pointer);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pointer);
            // The owners refresh only after the native write, so they read the new values.
            this.mainForm.UpdateDisplay();
            this.secondForm.UpdateChildModes();
        }
        
        private void OnFormLoad(object sender, System.EventArgs e) {
        }
        
        /// <summary>
        /// Opens the shared color picker preset to the current color. Only a dialog result equal to
        /// the table value stores anything. The stored value keeps only the low 24 bits, which
        /// LoadSettings later combines with its OR mask.
        /// </summary>
        private void OnBackColorClick(object sender, System.EventArgs e) {
            Native.ColorPicker.Color = this.backColorBox.BackColor;
            if ((((int)(Native.ColorPicker.ShowDialog())) == ConstantTable.GetInt(49448))) {
                this.backColorBox.BackColor = Native.ColorPicker.Color;
                this.backColorBox.Refresh();
                this.settings.BackColor = ((uint)(this.backColorBox.BackColor.ToArgb() & 0x00FFFFFF));
                this.SaveSettings();
            }
        }
        
        /// <summary>
        /// The checkbox state is applied to ForeColor inside SaveSettings, so no field change is
        /// needed here.
        /// </summary>
        private void OnAlphaCheckedChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.SaveSettings();
        }
        
        /// <summary>
        /// ForeColor is stored as full ARGB, and the checkbox is then set to a table value with
        /// isLoading held. The flag stops OnAlphaCheckedChanged from saving a second time, and the
        /// single save that follows applies the checkbox mask to ForeColor.
        /// </summary>
        private void OnForeColorClick(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            Native.ColorPicker.Color = this.foreColorBox.BackColor;
            if ((((int)(Native.ColorPicker.ShowDialog())) == ConstantTable.GetInt(49452))) {
                this.foreColorBox.BackColor = Native.ColorPicker.Color;
                this.foreColorBox.Refresh();
                this.settings.ForeColor = ((uint)(this.foreColorBox.BackColor.ToArgb()));
                this.isLoading = (ConstantTable.GetInt(49456) != 0);
                this.alphaCheckBox.Checked = (ConstantTable.GetInt(49460) != 0);
                this.isLoading = (ConstantTable.GetInt(49464) != 0);
                this.SaveSettings();
            }
        }
        
        /// <summary>
        /// Saving on focus loss stores the edited name even if Enter was never pressed.
        /// </summary>
        private void OnNameLeave(object sender, System.EventArgs e) {
            this.SaveSettings();
        }
        
        /// <summary>
        /// A key code equal to the table value saves. SuppressKeyPress then stops that key from
        /// reaching the multiline text box.
        /// </summary>
        private void OnNameKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if ((((int)(e.KeyCode)) == ConstantTable.GetInt(49468))) {
                this.SaveSettings();
                e.SuppressKeyPress = (ConstantTable.GetInt(49472) != 0);
            }
        }
        
        private void OnApplyClick(object sender, System.EventArgs e) {
            this.SaveSettings();
        }
        
        /// <summary>
        /// The decimal spin value is narrowed to float before the save.
        /// </summary>
        private void OnScaleValueChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.settings.Scale = (float)this.scaleNumeric.Value;
            this.SaveSettings();
        }
        
        /// <summary>
        /// Sets or clears one DisplayFlags bit with an OR or an AND constant from the table. The
        /// byte cast drops bits above the low eight of the int result. The three handlers below
        /// follow the same pattern with their own masks.
        /// </summary>
        private void OnDisplayFlag1Changed(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            if (this.displayFlag1CheckBox.Checked) {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags | ConstantTable.GetInt(49476))));
            }
            else {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags & ConstantTable.GetInt(49480))));
            }
            this.SaveSettings();
        }
        
        private void OnDisplayFlag2Changed(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            if (this.displayFlag2CheckBox.Checked) {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags | ConstantTable.GetInt(49484))));
            }
            else {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags & ConstantTable.GetInt(49488))));
            }
            this.SaveSettings();
        }
        
        private void OnDisplayFlag3Changed(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            if (this.displayFlag3CheckBox.Checked) {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags | ConstantTable.GetInt(49492))));
            }
            else {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags & ConstantTable.GetInt(49496))));
            }
            this.SaveSettings();
        }
        
        private void OnDisplayFlag4Changed(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            if (this.displayFlag4CheckBox.Checked) {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags | ConstantTable.GetInt(49500))));
            }
            else {
                this.settings.DisplayFlags = ((byte)((this.settings.DisplayFlags & ConstantTable.GetInt(49504))));
            }
            this.SaveSettings();
        }
        
        /// <summary>
        /// A missing selection writes an empty string into FontName instead of leaving the old
        /// name.
        /// </summary>
        private void OnFontSelected(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            string selectedFont = "";
            if ((this.fontComboBox.SelectedItem != null)) {
                selectedFont = this.fontComboBox.SelectedItem.ToString();
            }
            Native.WriteString(selectedFont, ref this.settings.FontName);
            this.SaveSettings();
        }
        
        /// <summary>
        /// There is no guard here. A radio button raises CheckedChanged both when it becomes
        /// checked and when it is unchecked, so one click can save twice, and both saves write the
        /// same state.
        /// </summary>
        private void OnUnit1Changed(object sender, System.EventArgs e) {
            this.SaveSettings();
        }
        
        private void OnUnit2Changed(object sender, System.EventArgs e) {
            this.SaveSettings();
        }
        
        private void OnUnit3Changed(object sender, System.EventArgs e) {
            this.SaveSettings();
        }
        
        /// <summary>
        /// Unchecking reads a fresh DeviceInfo, grows its size by table amounts and keeps the right
        /// and bottom edges within table bounds by moving Left and Top. For example, Left 900 and
        /// Width 200 against a bound of 1024 gives Left 824. The result is written with
        /// SetDeviceInfo and does not update this.deviceInfo. A failure pointer returns without
        /// saving.
        /// </summary>
        private void OnFormatFlagChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            if ((!this.formatFlagCheckBox.Checked)) {
                System.IntPtr layoutPointer = Native.ArchiveReader.GetDeviceInfo(this.configId);
                if (layoutPointer == new System.IntPtr(ConstantTable.GetInt(49508))) {
                    return;
                }
                Native.ArchiveReader.DeviceInfo layout = ((Native.ArchiveReader.DeviceInfo)(System.Runtime.InteropServices.Marshal.PtrToStructure(layoutPointer, typeof(Native.ArchiveReader.DeviceInfo))));
                layout.Width = (layout.Width + ConstantTable.GetFloat(49512));
                layout.Height = (layout.Height + ConstantTable.GetFloat(49516));
                if (((layout.Left + layout.Width) 
                            > ConstantTable.GetFloat(49520))) {
                    layout.Left = (ConstantTable.GetFloat(49524) - layout.Width);
                }
                if (((layout.Top + layout.Height) 
                            > ConstantTable.GetFloat(49528))) {
                    layout.Top = (ConstantTable.GetFloat(49532) - layout.Height);
                }
                Native.ArchiveReader.SetDeviceInfo(this.configId, ref layout);
            }
            this.SaveSettings();
        }
        
        /// <summary>
        /// The three placeholder texts store only a table character at one index of DeviceName,
        /// which LoadSettings reads back as "no device" when it is zero. Any other text is written
        /// in full.
        /// </summary>
        private void OnDeviceSelected(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            string selectedDevice = "";
            if ((this.deviceComboBox.SelectedItem != null)) {
                selectedDevice = this.deviceComboBox.SelectedItem.ToString();
            }
            if (((selectedDevice == StringTable.GetText(1505)) 
                        || ((selectedDevice == StringTable.GetText(1476)) 
                        || (selectedDevice == StringTable.GetText(71587))))) {
                this.settings.DeviceName[ConstantTable.GetInt(49536)] = ((char)(ConstantTable.GetInt(49540)));
            }
            else {
                Native.WriteString(selectedDevice, ref this.settings.DeviceName);
            }
            this.SaveSettings();
        }
        
        /// <summary>
        /// Unchecking stores a table double instead of clearing the field. LoadSettings has to see
        /// that value as unset for the checkbox to reload unchecked.
        /// </summary>
        private void OnThresholdCheckedChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.thresholdNumeric.Enabled = this.thresholdCheckBox.Checked;
            if (this.thresholdCheckBox.Checked) {
                this.settings.Threshold = (double)this.thresholdNumeric.Value;
            }
            else {
                this.settings.Threshold = ConstantTable.GetDouble(49544);
            }
            this.SaveSettings();
        }
        
        /// <summary>
        /// Reached only after loading, while the spin box is enabled by its checkbox, so the field
        /// gets the displayed value directly.
        /// </summary>
        private void OnThresholdValueChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.settings.Threshold = (double)this.thresholdNumeric.Value;
            this.SaveSettings();
        }
        
        /// <summary>
        /// Same scheme as the threshold, with its own unset value from the table.
        /// </summary>
        private void OnLimitCheckedChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.limitNumeric.Enabled = this.limitCheckBox.Checked;
            if (this.limitCheckBox.Checked) {
                this.settings.Limit = (double)this.limitNumeric.Value;
            }
            else {
                this.settings.Limit = ConstantTable.GetDouble(49552);
            }
            this.SaveSettings();
        }
        
        private void OnLimitValueChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.settings.Limit = (double)this.limitNumeric.Value;
            this.SaveSettings();
        }
        
        /// <summary>
        /// Maps the selected text back to a Mode byte in reverse list order, and unmatched text
        /// gets the fallback value. The name box is then enabled or disabled by a masked test on
        /// the new Mode.
        /// </summary>
        private void OnModeSelected(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            string selectedMode = "";
            if ((this.modeComboBox.SelectedItem != null)) {
                selectedMode = this.modeComboBox.SelectedItem.ToString();
            }
            if (selectedMode == StringTable.GetText(71829)) {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49560)));
            }
            else if (selectedMode == StringTable.GetText(71786)) {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49564)));
            }
            else if (selectedMode == StringTable.GetText(71743)) {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49568)));
            }
            else if (selectedMode == StringTable.GetText(71704)) {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49572)));
            }
            else if (selectedMode == StringTable.GetText(71685)) {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49576)));
            }
            else if (selectedMode == StringTable.GetText(71658)) {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49580)));
            }
            else if (selectedMode == StringTable.GetText(71631)) {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49584)));
            }
            else {
                this.settings.Mode = ((byte)(ConstantTable.GetInt(49588)));
            }
            if (((this.settings.Mode & ConstantTable.GetInt(49592)) == ConstantTable.GetInt(49596))) {
                this.nameTextBox.Enabled = (ConstantTable.GetInt(49600) != 0);
            }
            else {
                this.nameTextBox.Enabled = (ConstantTable.GetInt(49604) != 0);
            }
            this.SaveSettings();
        }
        
        /// <summary>
        /// (byte) on a decimal truncates the fraction and throws OverflowException for values
        /// outside 0 to 255.
        /// </summary>
        private void OnSecondaryValueChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.settings.SecondaryValue = (byte)this.secondaryNumeric.Value;
            this.SaveSettings();
        }
        
        private void OnPrimaryValueChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.settings.PrimaryValue = (byte)this.primaryNumeric.Value;
            this.SaveSettings();
        }
        
        /// <summary>
        /// The spin value is multiplied before the byte cast, so the product, not the displayed
        /// number, has to fit in 0 to 255.
        /// </summary>
        private void OnIntervalValueChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            this.settings.Interval = (byte)(this.intervalNumeric.Value * new decimal(ConstantTable.GetInt(49608)));
            this.SaveSettings();
        }
        
        /// <summary>
        /// OptionFlags changes by one mask, and all other bits are kept.
        /// </summary>
        private void OnOptionCheckedChanged(object sender, System.EventArgs e) {
            if (this.isLoading) {
                return;
            }
            if (this.optionCheckBox.Checked) {
                this.settings.OptionFlags = ((byte)((this.settings.OptionFlags | ConstantTable.GetInt(49612))));
            }
            else {
                this.settings.OptionFlags = ((byte)((this.settings.OptionFlags & ConstantTable.GetInt(49616))));
            }
            this.SaveSettings();
        }
        
        private void OnGeneralPanelPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
        }
        
        private void OnDevicePanelPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
        }
        
        /// <summary>
        /// components owns the ToolTip created in InitializeComponent. The child controls are
        /// released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds both panels and wires the handlers, taking sizes, positions and texts from the
        /// tables. Initial Checked and Value settings are made before each control's handler is
        /// attached, so they raise no saves while settings is still empty. LoadSettings later moves
        /// generalPanel and hides or shows devicePanel.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.nameHintLabel = new System.Windows.Forms.Label();
            this.backColorBox = new System.Windows.Forms.PictureBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.displayFlag1CheckBox = new System.Windows.Forms.CheckBox();
            this.displayFlag2CheckBox = new System.Windows.Forms.CheckBox();
            this.displayFlag3CheckBox = new System.Windows.Forms.CheckBox();
            this.displayFlag4CheckBox = new System.Windows.Forms.CheckBox();
            this.scaleNumeric = new System.Windows.Forms.NumericUpDown();
            this.scaleLabel = new System.Windows.Forms.Label();
            this.fontComboBox = new System.Windows.Forms.ComboBox();
            this.fontLabel = new System.Windows.Forms.Label();
            this.unitRadioButton1 = new System.Windows.Forms.RadioButton();
            this.unitRadioButton2 = new System.Windows.Forms.RadioButton();
            this.unitRadioButton3 = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.limitCheckBox = new System.Windows.Forms.CheckBox();
            this.thresholdCheckBox = new System.Windows.Forms.CheckBox();
            this.limitNumeric = new System.Windows.Forms.NumericUpDown();
            this.thresholdNumeric = new System.Windows.Forms.NumericUpDown();
            this.deviceComboBox = new System.Windows.Forms.ComboBox();
            this.formatFlagCheckBox = new System.Windows.Forms.CheckBox();
            this.secondaryNumeric = new System.Windows.Forms.NumericUpDown();
            this.primaryNumeric = new System.Windows.Forms.NumericUpDown();
            this.intervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.optionCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceLabel = new System.Windows.Forms.Label();
            this.deviceSectionLabel = new System.Windows.Forms.Label();
            this.generalPanel = new System.Windows.Forms.Panel();
            this.devicePanel = new System.Windows.Forms.Panel();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.unitsLabel = new System.Windows.Forms.Label();
            this.secondaryLabel = new System.Windows.Forms.Label();
            this.primaryLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.alphaCheckBox = new System.Windows.Forms.CheckBox();
            this.foreColorBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.backColorBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).BeginInit();
            this.generalPanel.SuspendLayout();
            this.devicePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.foreColorBox)).BeginInit();
            this.SuspendLayout();
            this.nameLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(49620), ConstantTable.GetInt(49624));
            this.nameLabel.Name = StringTable.GetText(71864);
            this.nameLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(49628), ConstantTable.GetInt(49632));
            this.nameLabel.TabIndex = ConstantTable.GetInt(49636);
            this.nameLabel.Text = StringTable.GetText(8475);
            this.nameLabel.TextAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(49640)));
            this.nameTextBox.Location = new System.Drawing.Point(ConstantTable.GetInt(49644), ConstantTable.GetInt(49648));
            this.nameTextBox.MaxLength = ConstantTable.GetInt(49652);
            this.nameTextBox.Multiline = (ConstantTable.GetInt(49656) != 0);
            this.nameTextBox.Name = StringTable.GetText(71887);
            this.nameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(ConstantTable.GetInt(49660)));
            this.nameTextBox.Size = new System.Drawing.Size(ConstantTable.GetInt(49664), ConstantTable.GetInt(49668));
            this.nameTextBox.TabIndex = ConstantTable.GetInt(49672);
            this.nameTextBox.Text = StringTable.GetText(71902);
            this.nameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNameKeyDown);
            this.nameTextBox.Leave += new System.EventHandler(this.OnNameLeave);
            this.nameHintLabel.AutoSize = (ConstantTable.GetInt(49676) != 0);
            this.nameHintLabel.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(49680), ((System.Drawing.FontStyle)(ConstantTable.GetInt(49684))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(49688))), ((byte)(ConstantTable.GetInt(49692))));
            this.nameHintLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(49696), ConstantTable.GetInt(49700));
            this.nameHintLabel.Name = StringTable.GetText(71953);
            this.nameHintLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(49704), ConstantTable.GetInt(49708));
            this.nameHintLabel.TabIndex = ConstantTable.GetInt(49712);
            this.nameHintLabel.Text = StringTable.GetText(56545);
            this.nameHintLabel.TextAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(49716)));
            this.backColorBox.BackColor = System.Drawing.Color.White;
            this.backColorBox.BorderStyle = ((System.Windows.Forms.BorderStyle)(ConstantTable.GetInt(49720)));
            this.backColorBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backColorBox.Location = new System.Drawing.Point(ConstantTable.GetInt(49724), ConstantTable.GetInt(49728));
            this.backColorBox.Name = StringTable.GetText(71978);
            this.backColorBox.Size = new System.Drawing.Size(ConstantTable.GetInt(49732), ConstantTable.GetInt(49736));
            this.backColorBox.TabIndex = ConstantTable.GetInt(49740);
            this.backColorBox.TabStop = (ConstantTable.GetInt(49744) != 0);
            this.toolTip.SetToolTip(this.backColorBox, StringTable.GetText(72003));
            this.backColorBox.Click += new System.EventHandler(this.OnBackColorClick);
            this.applyButton.Location = new System.Drawing.Point(ConstantTable.GetInt(49748), ConstantTable.GetInt(49752));
            this.applyButton.Name = StringTable.GetText(72024);
            this.applyButton.Size = new System.Drawing.Size(ConstantTable.GetInt(49756), ConstantTable.GetInt(49760));
            this.applyButton.TabIndex = ConstantTable.GetInt(49764);
            this.applyButton.Text = StringTable.GetText(72041);
            this.toolTip.SetToolTip(this.applyButton, StringTable.GetText(72052));
            this.applyButton.UseVisualStyleBackColor = (ConstantTable.GetInt(49768) != 0);
            this.applyButton.Click += new System.EventHandler(this.OnApplyClick);
            this.displayFlag1CheckBox.AutoSize = (ConstantTable.GetInt(49772) != 0);
            this.displayFlag1CheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(49776), ConstantTable.GetInt(49780));
            this.displayFlag1CheckBox.Name = StringTable.GetText(72133);
            this.displayFlag1CheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(49784), ConstantTable.GetInt(49788));
            this.displayFlag1CheckBox.TabIndex = ConstantTable.GetInt(49792);
            this.displayFlag1CheckBox.Text = StringTable.GetText(7914);
            this.displayFlag1CheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(49796) != 0);
            this.displayFlag1CheckBox.CheckedChanged += new System.EventHandler(this.OnDisplayFlag1Changed);
            this.displayFlag2CheckBox.AutoSize = (ConstantTable.GetInt(49800) != 0);
            this.displayFlag2CheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(49804), ConstantTable.GetInt(49808));
            this.displayFlag2CheckBox.Name = StringTable.GetText(72148);
            this.displayFlag2CheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(49812), ConstantTable.GetInt(49816));
            this.displayFlag2CheckBox.TabIndex = ConstantTable.GetInt(49820);
            this.displayFlag2CheckBox.Text = StringTable.GetText(7816);
            this.displayFlag2CheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(49824) != 0);
            this.displayFlag2CheckBox.CheckedChanged += new System.EventHandler(this.OnDisplayFlag2Changed);
            this.displayFlag3CheckBox.AutoSize = (ConstantTable.GetInt(49828) != 0);
            this.displayFlag3CheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(49832), ConstantTable.GetInt(49836));
            this.displayFlag3CheckBox.Name = StringTable.GetText(72167);
            this.displayFlag3CheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(49840), ConstantTable.GetInt(49844));
            this.displayFlag3CheckBox.TabIndex = ConstantTable.GetInt(49848);
            this.displayFlag3CheckBox.Text = StringTable.GetText(7867);
            this.displayFlag3CheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(49852) != 0);
            this.displayFlag3CheckBox.CheckedChanged += new System.EventHandler(this.OnDisplayFlag3Changed);
            this.displayFlag4CheckBox.AutoSize = (ConstantTable.GetInt(49856) != 0);
            this.displayFlag4CheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(49860), ConstantTable.GetInt(49864));
            this.displayFlag4CheckBox.Name = StringTable.GetText(72192);
            this.displayFlag4CheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(49868), ConstantTable.GetInt(49872));
            this.displayFlag4CheckBox.TabIndex = ConstantTable.GetInt(49876);
            this.displayFlag4CheckBox.Text = StringTable.GetText(72217);
            this.displayFlag4CheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(49880) != 0);
            this.displayFlag4CheckBox.CheckedChanged += new System.EventHandler(this.OnDisplayFlag4Changed);
            this.scaleNumeric.Location = new System.Drawing.Point(ConstantTable.GetInt(49884), ConstantTable.GetInt(49888));
            int[] scaleMaximum = new int[ConstantTable.GetInt(49892)];
            scaleMaximum[ConstantTable.GetInt(49896)] = ConstantTable.GetInt(49900);
            this.scaleNumeric.Maximum = new decimal(scaleMaximum);
            int[] scaleMinimum = new int[ConstantTable.GetInt(49904)];
            scaleMinimum[ConstantTable.GetInt(49908)] = ConstantTable.GetInt(49912);
            this.scaleNumeric.Minimum = new decimal(scaleMinimum);
            this.scaleNumeric.Name = StringTable.GetText(72236);
            this.scaleNumeric.Size = new System.Drawing.Size(ConstantTable.GetInt(49916), ConstantTable.GetInt(49920));
            this.scaleNumeric.TabIndex = ConstantTable.GetInt(49924);
            this.toolTip.SetToolTip(this.scaleNumeric, StringTable.GetText(72251));
            int[] scaleValue = new int[ConstantTable.GetInt(49928)];
            scaleValue[ConstantTable.GetInt(49932)] = ConstantTable.GetInt(49936);
            this.scaleNumeric.Value = new decimal(scaleValue);
            this.scaleNumeric.ValueChanged += new System.EventHandler(this.OnScaleValueChanged);
            this.scaleLabel.AutoSize = (ConstantTable.GetInt(49940) != 0);
            this.scaleLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(49944), ConstantTable.GetInt(49948));
            this.scaleLabel.Name = StringTable.GetText(72280);
            this.scaleLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(49952), ConstantTable.GetInt(49956));
            this.scaleLabel.TabIndex = ConstantTable.GetInt(49960);
            this.scaleLabel.Text = StringTable.GetText(8449);
            this.scaleLabel.TextAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(49964)));
            this.fontComboBox.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(ConstantTable.GetInt(49968)));
            this.fontComboBox.FormattingEnabled = (ConstantTable.GetInt(49972) != 0);
            this.fontComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(49976), ConstantTable.GetInt(49980));
            this.fontComboBox.Name = StringTable.GetText(72295);
            this.fontComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(49984), ConstantTable.GetInt(49988));
            this.fontComboBox.Sorted = (ConstantTable.GetInt(49992) != 0);
            this.fontComboBox.TabIndex = ConstantTable.GetInt(49996);
            this.toolTip.SetToolTip(this.fontComboBox, StringTable.GetText(72318));
            this.fontComboBox.SelectedIndexChanged += new System.EventHandler(this.OnFontSelected);
            this.fontLabel.AutoSize = (ConstantTable.GetInt(50000) != 0);
            this.fontLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50004), ConstantTable.GetInt(50008));
            this.fontLabel.Name = StringTable.GetText(72337);
            this.fontLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50012), ConstantTable.GetInt(50016));
            this.fontLabel.TabIndex = ConstantTable.GetInt(50020);
            this.fontLabel.Text = StringTable.GetText(72354);
            this.unitRadioButton1.AutoSize = (ConstantTable.GetInt(50024) != 0);
            this.unitRadioButton1.Checked = (ConstantTable.GetInt(50028) != 0);
            this.unitRadioButton1.Location = new System.Drawing.Point(ConstantTable.GetInt(50032), ConstantTable.GetInt(50036));
            this.unitRadioButton1.Name = StringTable.GetText(72375);
            this.unitRadioButton1.Size = new System.Drawing.Size(ConstantTable.GetInt(50040), ConstantTable.GetInt(50044));
            this.unitRadioButton1.TabIndex = ConstantTable.GetInt(50048);
            this.unitRadioButton1.TabStop = (ConstantTable.GetInt(50052) != 0);
            this.unitRadioButton1.Text = StringTable.GetText(72388);
            this.toolTip.SetToolTip(this.unitRadioButton1, StringTable.GetText(72397));
            this.unitRadioButton1.UseVisualStyleBackColor = (ConstantTable.GetInt(50056) != 0);
            this.unitRadioButton1.CheckedChanged += new System.EventHandler(this.OnUnit1Changed);
            this.unitRadioButton2.AutoSize = (ConstantTable.GetInt(50060) != 0);
            this.unitRadioButton2.Location = new System.Drawing.Point(ConstantTable.GetInt(50064), ConstantTable.GetInt(50068));
            this.unitRadioButton2.Name = StringTable.GetText(72474);
            this.unitRadioButton2.Size = new System.Drawing.Size(ConstantTable.GetInt(50072), ConstantTable.GetInt(50076));
            this.unitRadioButton2.TabIndex = ConstantTable.GetInt(50080);
            this.unitRadioButton2.Text = StringTable.GetText(72491);
            this.toolTip.SetToolTip(this.unitRadioButton2, StringTable.GetText(72504));
            this.unitRadioButton2.UseVisualStyleBackColor = (ConstantTable.GetInt(50084) != 0);
            this.unitRadioButton2.CheckedChanged += new System.EventHandler(this.OnUnit2Changed);
            this.unitRadioButton3.AutoSize = (ConstantTable.GetInt(50088) != 0);
            this.unitRadioButton3.Location = new System.Drawing.Point(ConstantTable.GetInt(50092), ConstantTable.GetInt(50096));
            this.unitRadioButton3.Name = StringTable.GetText(72575);
            this.unitRadioButton3.Size = new System.Drawing.Size(ConstantTable.GetInt(50100), ConstantTable.GetInt(50104));
            this.unitRadioButton3.TabIndex = ConstantTable.GetInt(50108);
            this.unitRadioButton3.Text = StringTable.GetText(72590);
            this.toolTip.SetToolTip(this.unitRadioButton3, StringTable.GetText(72601));
            this.unitRadioButton3.UseVisualStyleBackColor = (ConstantTable.GetInt(50112) != 0);
            this.unitRadioButton3.CheckedChanged += new System.EventHandler(this.OnUnit3Changed);
            this.limitCheckBox.AutoSize = (ConstantTable.GetInt(50116) != 0);
            this.limitCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50120), ConstantTable.GetInt(50124));
            this.limitCheckBox.Name = StringTable.GetText(2218);
            this.limitCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50128), ConstantTable.GetInt(50132));
            this.limitCheckBox.TabIndex = ConstantTable.GetInt(50136);
            this.toolTip.SetToolTip(this.limitCheckBox, StringTable.GetText(6736));
            this.limitCheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(50140) != 0);
            this.limitCheckBox.CheckedChanged += new System.EventHandler(this.OnLimitCheckedChanged);
            this.thresholdCheckBox.AutoSize = (ConstantTable.GetInt(50144) != 0);
            this.thresholdCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50148), ConstantTable.GetInt(50152));
            this.thresholdCheckBox.Name = StringTable.GetText(2243);
            this.thresholdCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50156), ConstantTable.GetInt(50160));
            this.thresholdCheckBox.TabIndex = ConstantTable.GetInt(50164);
            this.toolTip.SetToolTip(this.thresholdCheckBox, StringTable.GetText(6821));
            this.thresholdCheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(50168) != 0);
            this.thresholdCheckBox.CheckedChanged += new System.EventHandler(this.OnThresholdCheckedChanged);
            this.limitNumeric.DecimalPlaces = ConstantTable.GetInt(50172);
            this.limitNumeric.Location = new System.Drawing.Point(ConstantTable.GetInt(50176), ConstantTable.GetInt(50180));
            int[] limitMaximum = new int[ConstantTable.GetInt(50184)];
            limitMaximum[ConstantTable.GetInt(50188)] = ConstantTable.GetInt(50192);
            this.limitNumeric.Maximum = new decimal(limitMaximum);
            int[] limitMinimum = new int[ConstantTable.GetInt(50196)];
            limitMinimum[ConstantTable.GetInt(50200)] = ConstantTable.GetInt(50204);
            limitMinimum[ConstantTable.GetInt(50208)] = ConstantTable.GetInt(50212);
            this.limitNumeric.Minimum = new decimal(limitMinimum);
            this.limitNumeric.Name = StringTable.GetText(2286);
            this.limitNumeric.Size = new System.Drawing.Size(ConstantTable.GetInt(50216), ConstantTable.GetInt(50220));
            this.limitNumeric.TabIndex = ConstantTable.GetInt(50224);
            this.toolTip.SetToolTip(this.limitNumeric, StringTable.GetText(6736));
            this.limitNumeric.ValueChanged += new System.EventHandler(this.OnLimitValueChanged);
            this.thresholdNumeric.DecimalPlaces = ConstantTable.GetInt(50228);
            this.thresholdNumeric.Location = new System.Drawing.Point(ConstantTable.GetInt(50232), ConstantTable.GetInt(50236));
            int[] thresholdMaximum = new int[ConstantTable.GetInt(50240)];
            thresholdMaximum[ConstantTable.GetInt(50244)] = ConstantTable.GetInt(50248);
            this.thresholdNumeric.Maximum = new decimal(thresholdMaximum);
            int[] thresholdMinimum = new int[ConstantTable.GetInt(50252)];
            thresholdMinimum[ConstantTable.GetInt(50256)] = ConstantTable.GetInt(50260);
            thresholdMinimum[ConstantTable.GetInt(50264)] = ConstantTable.GetInt(50268);
            this.thresholdNumeric.Minimum = new decimal(thresholdMinimum);
            this.thresholdNumeric.Name = StringTable.GetText(2299);
            this.thresholdNumeric.Size = new System.Drawing.Size(ConstantTable.GetInt(50272), ConstantTable.GetInt(50276));
            this.thresholdNumeric.TabIndex = ConstantTable.GetInt(50280);
            this.toolTip.SetToolTip(this.thresholdNumeric, StringTable.GetText(6821));
            this.thresholdNumeric.ValueChanged += new System.EventHandler(this.OnThresholdValueChanged);
            this.deviceComboBox.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(ConstantTable.GetInt(50284)));
            this.deviceComboBox.FormattingEnabled = (ConstantTable.GetInt(50288) != 0);
            this.deviceComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50292), ConstantTable.GetInt(50296));
            this.deviceComboBox.Name = StringTable.GetText(2338);
            this.deviceComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50300), ConstantTable.GetInt(50304));
            this.deviceComboBox.TabIndex = ConstantTable.GetInt(50308);
            this.toolTip.SetToolTip(this.deviceComboBox, StringTable.GetText(72680));
            this.deviceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDeviceSelected);
            this.formatFlagCheckBox.AutoSize = (ConstantTable.GetInt(50312) != 0);
            this.formatFlagCheckBox.Checked = (ConstantTable.GetInt(50316) != 0);
            this.formatFlagCheckBox.CheckState = ((System.Windows.Forms.CheckState)(ConstantTable.GetInt(50320)));
            this.formatFlagCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50324), ConstantTable.GetInt(50328));
            this.formatFlagCheckBox.Name = StringTable.GetText(72763);
            this.formatFlagCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50332), ConstantTable.GetInt(50336));
            this.formatFlagCheckBox.TabIndex = ConstantTable.GetInt(50340);
            this.formatFlagCheckBox.Text = StringTable.GetText(72786);
            this.toolTip.SetToolTip(this.formatFlagCheckBox, StringTable.GetText(72817));
            this.formatFlagCheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(50344) != 0);
            this.formatFlagCheckBox.CheckedChanged += new System.EventHandler(this.OnFormatFlagChanged);
            this.secondaryNumeric.Location = new System.Drawing.Point(ConstantTable.GetInt(50348), ConstantTable.GetInt(50352));
            int[] secondaryMaximum = new int[ConstantTable.GetInt(50356)];
            secondaryMaximum[ConstantTable.GetInt(50360)] = ConstantTable.GetInt(50364);
            this.secondaryNumeric.Maximum = new decimal(secondaryMaximum);
            this.secondaryNumeric.Name = StringTable.GetText(72912);
            this.secondaryNumeric.Size = new System.Drawing.Size(ConstantTable.GetInt(50368), ConstantTable.GetInt(50372));
            this.secondaryNumeric.TabIndex = ConstantTable.GetInt(50376);
            this.toolTip.SetToolTip(this.secondaryNumeric, StringTable.GetText(72945));
            int[] secondaryValue = new int[ConstantTable.GetInt(50380)];
            secondaryValue[ConstantTable.GetInt(50384)] = ConstantTable.GetInt(50388);
            this.secondaryNumeric.Value = new decimal(secondaryValue);
            this.secondaryNumeric.ValueChanged += new System.EventHandler(this.OnSecondaryValueChanged);
            this.primaryNumeric.Location = new System.Drawing.Point(ConstantTable.GetInt(50392), ConstantTable.GetInt(50396));
            int[] primaryMaximum = new int[ConstantTable.GetInt(50400)];
            primaryMaximum[ConstantTable.GetInt(50404)] = ConstantTable.GetInt(50408);
            this.primaryNumeric.Maximum = new decimal(primaryMaximum);
            int[] primaryMinimum = new int[ConstantTable.GetInt(50412)];
            primaryMinimum[ConstantTable.GetInt(50416)] = ConstantTable.GetInt(50420);
            this.primaryNumeric.Minimum = new decimal(primaryMinimum);
            this.primaryNumeric.Name = StringTable.GetText(73010);
            this.primaryNumeric.Size = new System.Drawing.Size(ConstantTable.GetInt(50424), ConstantTable.GetInt(50428));
            this.primaryNumeric.TabIndex = ConstantTable.GetInt(50432);
            this.toolTip.SetToolTip(this.primaryNumeric, StringTable.GetText(73029));
            int[] primaryValue = new int[ConstantTable.GetInt(50436)];
            primaryValue[ConstantTable.GetInt(50440)] = ConstantTable.GetInt(50444);
            this.primaryNumeric.Value = new decimal(primaryValue);
            this.primaryNumeric.ValueChanged += new System.EventHandler(this.OnPrimaryValueChanged);
            this.intervalNumeric.DecimalPlaces = ConstantTable.GetInt(50448);
            this.intervalNumeric.Location = new System.Drawing.Point(ConstantTable.GetInt(50452), ConstantTable.GetInt(50456));
            int[] intervalMaximum = new int[ConstantTable.GetInt(50460)];
            intervalMaximum[ConstantTable.GetInt(50464)] = ConstantTable.GetInt(50468);
            intervalMaximum[ConstantTable.GetInt(50472)] = ConstantTable.GetInt(50476);
            this.intervalNumeric.Maximum = new decimal(intervalMaximum);
            this.intervalNumeric.Name = StringTable.GetText(73100);
            this.intervalNumeric.Size = new System.Drawing.Size(ConstantTable.GetInt(50480), ConstantTable.GetInt(50484));
            this.intervalNumeric.TabIndex = ConstantTable.GetInt(50488);
            this.toolTip.SetToolTip(this.intervalNumeric, StringTable.GetText(73121));
            int[] intervalValue = new int[ConstantTable.GetInt(50492)];
            intervalValue[ConstantTable.GetInt(50496)] = ConstantTable.GetInt(50500);
            this.intervalNumeric.Value = new decimal(intervalValue);
            this.intervalNumeric.ValueChanged += new System.EventHandler(this.OnIntervalValueChanged);
            this.modeComboBox.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(ConstantTable.GetInt(50504)));
            this.modeComboBox.FormattingEnabled = (ConstantTable.GetInt(50508) != 0);
            this.modeComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50512), ConstantTable.GetInt(50516));
            this.modeComboBox.Name = StringTable.GetText(73206);
            this.modeComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50520), ConstantTable.GetInt(50524));
            this.modeComboBox.TabIndex = ConstantTable.GetInt(50528);
            this.toolTip.SetToolTip(this.modeComboBox, StringTable.GetText(73229));
            this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnModeSelected);
            this.optionCheckBox.AutoSize = (ConstantTable.GetInt(50532) != 0);
            this.optionCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50536), ConstantTable.GetInt(50540));
            this.optionCheckBox.Name = StringTable.GetText(73254);
            this.optionCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50544), ConstantTable.GetInt(50548));
            this.optionCheckBox.TabIndex = ConstantTable.GetInt(50552);
            this.optionCheckBox.Text = StringTable.GetText(73287);
            this.toolTip.SetToolTip(this.optionCheckBox, StringTable.GetText(73308));
            this.optionCheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(50556) != 0);
            this.optionCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionCheckedChanged);
            this.deviceLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50560), ConstantTable.GetInt(50564));
            this.deviceLabel.Name = StringTable.GetText(2430);
            this.deviceLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50568), ConstantTable.GetInt(50572));
            this.deviceLabel.TabIndex = ConstantTable.GetInt(50576);
            this.deviceLabel.Text = StringTable.GetText(2447);
            this.deviceLabel.TextAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(50580)));
            this.deviceSectionLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50584), ConstantTable.GetInt(50588));
            this.deviceSectionLabel.Name = StringTable.GetText(9359);
            this.deviceSectionLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50592), ConstantTable.GetInt(50596));
            this.deviceSectionLabel.TabIndex = ConstantTable.GetInt(50600);
            this.deviceSectionLabel.Text = StringTable.GetText(73359);
            this.generalPanel.Controls.Add(this.foreColorBox);
            this.generalPanel.Controls.Add(this.alphaCheckBox);
            this.generalPanel.Controls.Add(this.formatFlagCheckBox);
            this.generalPanel.Controls.Add(this.unitRadioButton3);
            this.generalPanel.Controls.Add(this.unitRadioButton2);
            this.generalPanel.Controls.Add(this.unitRadioButton1);
            this.generalPanel.Controls.Add(this.fontLabel);
            this.generalPanel.Controls.Add(this.fontComboBox);
            this.generalPanel.Controls.Add(this.scaleLabel);
            this.generalPanel.Controls.Add(this.scaleNumeric);
            this.generalPanel.Controls.Add(this.displayFlag4CheckBox);
            this.generalPanel.Controls.Add(this.displayFlag3CheckBox);
            this.generalPanel.Controls.Add(this.displayFlag2CheckBox);
            this.generalPanel.Controls.Add(this.displayFlag1CheckBox);
            this.generalPanel.Controls.Add(this.applyButton);
            this.generalPanel.Controls.Add(this.nameHintLabel);
            this.generalPanel.Controls.Add(this.backColorBox);
            this.generalPanel.Controls.Add(this.nameTextBox);
            this.generalPanel.Controls.Add(this.nameLabel);
            this.generalPanel.Location = new System.Drawing.Point(ConstantTable.GetInt(50604), ConstantTable.GetInt(50608));
            this.generalPanel.Name = StringTable.GetText(73378);
            this.generalPanel.Size = new System.Drawing.Size(ConstantTable.GetInt(50612), ConstantTable.GetInt(50616));
            this.generalPanel.TabIndex = ConstantTable.GetInt(50620);
            this.generalPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGeneralPanelPaint);
            this.devicePanel.Controls.Add(this.optionCheckBox);
            this.devicePanel.Controls.Add(this.intervalLabel);
            this.devicePanel.Controls.Add(this.intervalNumeric);
            this.devicePanel.Controls.Add(this.unitsLabel);
            this.devicePanel.Controls.Add(this.secondaryLabel);
            this.devicePanel.Controls.Add(this.primaryNumeric);
            this.devicePanel.Controls.Add(this.primaryLabel);
            this.devicePanel.Controls.Add(this.infoLabel);
            this.devicePanel.Controls.Add(this.deviceSectionLabel);
            this.devicePanel.Controls.Add(this.secondaryNumeric);
            this.devicePanel.Controls.Add(this.modeComboBox);
            this.devicePanel.Controls.Add(this.limitCheckBox);
            this.devicePanel.Controls.Add(this.thresholdCheckBox);
            this.devicePanel.Controls.Add(this.limitNumeric);
            this.devicePanel.Controls.Add(this.thresholdNumeric);
            this.devicePanel.Controls.Add(this.deviceComboBox);
            this.devicePanel.Controls.Add(this.deviceLabel);
            this.devicePanel.Location = new System.Drawing.Point(ConstantTable.GetInt(50624), ConstantTable.GetInt(50628));
            this.devicePanel.Name = StringTable.GetText(73393);
            this.devicePanel.Size = new System.Drawing.Size(ConstantTable.GetInt(50632), ConstantTable.GetInt(50636));
            this.devicePanel.TabIndex = ConstantTable.GetInt(50640);
            this.devicePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnDevicePanelPaint);
            this.intervalLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50644), ConstantTable.GetInt(50648));
            this.intervalLabel.Name = StringTable.GetText(73416);
            this.intervalLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50652), ConstantTable.GetInt(50656));
            this.intervalLabel.TabIndex = ConstantTable.GetInt(50660);
            this.intervalLabel.Text = StringTable.GetText(73437);
            this.unitsLabel.AutoSize = (ConstantTable.GetInt(50664) != 0);
            this.unitsLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50668), ConstantTable.GetInt(50672));
            this.unitsLabel.Name = StringTable.GetText(9048);
            this.unitsLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50676), ConstantTable.GetInt(50680));
            this.unitsLabel.TabIndex = ConstantTable.GetInt(50684);
            this.unitsLabel.Text = StringTable.GetText(2281);
            this.secondaryLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50688), ConstantTable.GetInt(50692));
            this.secondaryLabel.Name = StringTable.GetText(2268);
            this.secondaryLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50696), ConstantTable.GetInt(50700));
            this.secondaryLabel.TabIndex = ConstantTable.GetInt(50704);
            this.secondaryLabel.Text = StringTable.GetText(73448);
            this.primaryLabel.AutoSize = (ConstantTable.GetInt(50708) != 0);
            this.primaryLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50712), ConstantTable.GetInt(50716));
            this.primaryLabel.Name = StringTable.GetText(2312);
            this.primaryLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50720), ConstantTable.GetInt(50724));
            this.primaryLabel.TabIndex = ConstantTable.GetInt(50728);
            this.primaryLabel.Text = StringTable.GetText(2325);
            this.infoLabel.AutoSize = (ConstantTable.GetInt(50732) != 0);
            this.infoLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(50736), ConstantTable.GetInt(50740));
            this.infoLabel.Name = StringTable.GetText(73479);
            this.infoLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(50744), ConstantTable.GetInt(50748));
            this.infoLabel.TabIndex = ConstantTable.GetInt(50752);
            this.infoLabel.Text = StringTable.GetText(59865);
            this.alphaCheckBox.AutoSize = (ConstantTable.GetInt(50756) != 0);
            this.alphaCheckBox.Checked = (ConstantTable.GetInt(50760) != 0);
            this.alphaCheckBox.CheckState = ((System.Windows.Forms.CheckState)(ConstantTable.GetInt(50764)));
            this.alphaCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50768), ConstantTable.GetInt(50772));
            this.alphaCheckBox.Name = StringTable.GetText(73502);
            this.alphaCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50776), ConstantTable.GetInt(50780));
            this.alphaCheckBox.TabIndex = ConstantTable.GetInt(50784);
            this.alphaCheckBox.Text = StringTable.GetText(73523);
            this.toolTip.SetToolTip(this.alphaCheckBox, StringTable.GetText(73540));
            this.alphaCheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(50788) != 0);
            this.alphaCheckBox.CheckedChanged += new System.EventHandler(this.OnAlphaCheckedChanged);
            this.foreColorBox.BackColor = System.Drawing.Color.White;
            this.foreColorBox.BorderStyle = ((System.Windows.Forms.BorderStyle)(ConstantTable.GetInt(50792)));
            this.foreColorBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.foreColorBox.Location = new System.Drawing.Point(ConstantTable.GetInt(50796), ConstantTable.GetInt(50800));
            this.foreColorBox.Name = StringTable.GetText(73603);
            this.foreColorBox.Size = new System.Drawing.Size(ConstantTable.GetInt(50804), ConstantTable.GetInt(50808));
            this.foreColorBox.TabIndex = ConstantTable.GetInt(50812);
            this.foreColorBox.TabStop = (ConstantTable.GetInt(50816) != 0);
            this.toolTip.SetToolTip(this.foreColorBox, StringTable.GetText(73624));
            this.foreColorBox.Click += new System.EventHandler(this.OnForeColorClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(50820), ConstantTable.GetFloat(50824));
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(ConstantTable.GetInt(50828)));
            this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(50832), ConstantTable.GetInt(50836));
            this.ControlBox = (ConstantTable.GetInt(50840) != 0);
            this.Controls.Add(this.devicePanel);
            this.Controls.Add(this.generalPanel);
            this.FormBorderStyle = ((System.Windows.Forms.FormBorderStyle)(ConstantTable.GetInt(50844)));
            this.Name = StringTable.GetText(73651);
            this.ShowIcon = (ConstantTable.GetInt(50848) != 0);
            this.ShowInTaskbar = (ConstantTable.GetInt(50852) != 0);
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(ConstantTable.GetInt(50856)));
            this.Text = StringTable.GetText(1194);
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.backColorBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).EndInit();
            this.generalPanel.ResumeLayout((ConstantTable.GetInt(50860) != 0));
            this.generalPanel.PerformLayout();
            this.devicePanel.ResumeLayout((ConstantTable.GetInt(50864) != 0));
            this.devicePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.foreColorBox)).EndInit();
            this.ResumeLayout((ConstantTable.GetInt(50868) != 0));
        }
    }
}

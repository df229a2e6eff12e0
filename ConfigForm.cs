/*
 * A settings dialog for the device session that `Native.DeviceSession` exposes, covering the
 * device name, a memory size, the adapter choice and a frame-rate mode. `LoadSettings` fills the
 * controls from the session and from the native device list. `OkButton_Click` writes them back and
 * refreshes the owner window, and Cancel only hides the form. The form itself never calls
 * `LoadSettings`, so the controls show session values only after the owner has called it. The
 * `isUpdating` flag is shared by `LoadSettings` and every change handler, so that checkbox and
 * selection changes made in code do not cascade through the handlers that keep the boxes
 * consistent.
 */
namespace App {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text;
    using System.Runtime.InteropServices;


    /// <summary>
    /// OK and Cancel both hide the form rather than close it, so one instance and its controls can
    /// be refilled and shown again.
    /// </summary>
    public class ConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Re-entrancy flag read by every change handler; it starts false, so handlers act on
        /// changes until `LoadSettings` or a handler sets it.
        /// </summary>
        private bool isUpdating = false;
        /// <summary>
        /// Owner window; OK sets its `IsModified` flag and calls its `UpdateDisplay`.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Owns the tooltip created in `InitializeComponent` and is disposed in `Dispose`.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox deviceGroupBox;
        private System.Windows.Forms.TextBox deviceNameTextBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox memoryCheckBox;
        private System.Windows.Forms.TextBox memoryTextBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.ComboBox fpsComboBox;
        private System.Windows.Forms.CheckBox deviceCheckBox;
        private System.Windows.Forms.ComboBox deviceComboBox;

        public ConfigForm(MainForm owner) {
            this.mainForm = owner;

            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Attached to `Load` but empty, so the controls are filled only by `LoadSettings`.
        /// </summary>
        private void ConfigForm_Load(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Sets `isUpdating` from a table value before touching any control, because the
        /// assignments below can raise `CheckedChanged` and `SelectedIndexChanged`, and the
        /// handlers check this flag first. The flag is set again from another table value at the
        /// end.
        /// </summary>
        public void LoadSettings() {
            // Mutex prevents unintentional alteration of checkboxes while the below setup code is called
            isUpdating = (ConstantTable.GetInt(62508) != 0);
            // The device controls are shown or hidden by comparing `Native.Level` with a table
            // threshold; the list is filled further down against a separate threshold key.
            if(Native.Level >= (uint)ConstantTable.GetInt(62512))
            {
                deviceCheckBox.Visible = deviceComboBox.Visible = (ConstantTable.GetInt(62516) != 0);
            }
            else {
                deviceCheckBox.Visible = deviceComboBox.Visible = (ConstantTable.GetInt(62520) != 0);
            }

            // Fill device name text box
            deviceNameTextBox.Text = Native.DeviceSession.GetDeviceName();

            // Remove double-spaces for readability
            deviceNameTextBox.Text = deviceNameTextBox.Text.Replace(StringTable.GetText(2988), StringTable.GetText(2993));
            // The second `Replace` swaps the same two table strings back the other way, so the
            // result depends on this order; `OkButton_Click` applies only the first of the two
            // before saving.
            deviceNameTextBox.Text = deviceNameTextBox.Text.Replace(StringTable.GetText(2993), StringTable.GetText(2988));

            // Have highlighted text right out of gate
            deviceNameTextBox.Select(ConstantTable.GetInt(62524), ConstantTable.GetInt(62528));

            // Fill is Auto-Set box
            if (Native.DeviceSession.GetValue((uint)ConstantTable.GetInt(62532)) > ConstantTable.GetFloat(62536))
            {
                memoryCheckBox.Checked = (ConstantTable.GetInt(62540) != 0);
            }
            else {
                memoryCheckBox.Checked = (ConstantTable.GetInt(62544) != 0);
            }

            // Fill VRAM textbox
            memoryTextBox.Text = Native.FloatText.Format(Native.DeviceSession.GetValue((uint)ConstantTable.GetInt(62548)));

            // Clear the devices list
            deviceComboBox.Items.Clear(); 

            // Add autoselect
            deviceComboBox.Items.Add(StringTable.GetText(1476));

            // Add all adapters
            if (Native.Level >= (uint)ConstantTable.GetInt(62552)) {
                // `GetDeviceCount` is read once when the loop starts. The ids run from a table
                // start value up to, but not including, that count, stepping by a table increment.
                for (uint u32DeviceCount = Native.NativeMethods.GetDeviceCount(), u32DeviceId = (uint)ConstantTable.GetInt(62556); u32DeviceId < u32DeviceCount; u32DeviceId += (uint)ConstantTable.GetInt(62572)) {
                    IntPtr iADevice = Native.NativeMethods.GetDevice(u32DeviceId);
                    // Entries whose pointer equals a table value are skipped before any
                    // marshalling.
                    if (iADevice.Equals(new IntPtr(ConstantTable.GetInt(62560)))) {
                        continue; // bail out
                    }
                    // `Marshal.PtrToStructure` copies the native memory at that pointer into a
                    // managed `PageEntry` value.
                    Native.NativeMethods.PageEntry device = (Native.NativeMethods.PageEntry) Marshal.PtrToStructure(iADevice, typeof(Native.NativeMethods.PageEntry));
                    // Only entries with a `Kind` different from one table value and a `State`
                    // equal to another are listed, by the name `Native.ReadString` returns.
                    if (device.Kind != ConstantTable.GetInt(62564) && device.State == ConstantTable.GetInt(62568)) {
                        var index = deviceComboBox.Items.Add(Native.ReadString(device.Name));
                    }
                }    

                // Load up existing adapter
                {
                    uint u32DeviceId = Native.DeviceSession.GetDeviceId();
                    // A current id different from the table value means a specific adapter is
                    // saved. The combo is then selected by string equality, so `GetDeviceName`
                    // must return the same text that `ReadString` produced for that entry.
                    if((int)u32DeviceId != ConstantTable.GetInt(62576))
                    {
                        memoryCheckBox.Checked = (ConstantTable.GetInt(62580) != 0);
                        deviceComboBox.SelectedItem = Native.NativeMethods.GetDeviceName(u32DeviceId);
                        deviceCheckBox.Checked = (ConstantTable.GetInt(62584) != 0);
                    }
                    else {
                        deviceComboBox.SelectedItem = StringTable.GetText(1476); // autoselect
                        deviceCheckBox.Checked = (ConstantTable.GetInt(62588) != 0);
                    }
                }
            }
            else {
                // Below the level threshold the list holds only the autoselect entry, which is
                // selected here.
                deviceComboBox.SelectedItem = StringTable.GetText(1476); // autoselect
                deviceCheckBox.Checked = (ConstantTable.GetInt(62592) != 0);
            }

            // Refresh render rate list
            fpsComboBox.Items.Clear();
            // The four mode names are added in this fixed order, and the switch below and
            // `OkButton_Click` match items by these same string-table keys.
            var defaultIndex = fpsComboBox.Items.Add(StringTable.GetText(13466));
            var lowIndex = fpsComboBox.Items.Add(StringTable.GetText(13473));
            var mediumIndex = fpsComboBox.Items.Add(StringTable.GetText(13482));
            var highIndex = fpsComboBox.Items.Add(StringTable.GetText(13493));
            uint u32CurFpsMode = Native.DeviceSession.GetFpsMode();
            switch((Native.DeviceSession.FpsMode) u32CurFpsMode) {
                case Native.DeviceSession.FpsMode.Low: 
                    fpsComboBox.SelectedItem = StringTable.GetText(13473); 
                    break;
                case Native.DeviceSession.FpsMode.Medium: 
                    fpsComboBox.SelectedItem = StringTable.GetText(13482);
                    break;
                case Native.DeviceSession.FpsMode.High: 
                    fpsComboBox.SelectedItem = StringTable.GetText(13493); 
                    break;
                // Any session mode outside the three named cases selects the default item.
                case Native.DeviceSession.FpsMode.Default:
                default: 
                    fpsComboBox.SelectedItem = StringTable.GetText(13466);
                    break;
            }

            isUpdating = (ConstantTable.GetInt(62600) != 0); 
        }

        /// <summary>
        /// Starts a session update before any setter runs. The adapter id and the memory size are
        /// always written, the fps mode only when a long enough item is selected, and the form
        /// hides last.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            Native.DeviceSession.BeginUpdate();
            mainForm.IsModified = (ConstantTable.GetInt(62604) != 0);

            // Remove double-spaces for readability
            deviceNameTextBox.Text = deviceNameTextBox.Text.Replace(StringTable.GetText(2988), StringTable.GetText(2993));
            // Only the first replacement from `LoadSettings` is applied, so the saved name can
            // differ from what the box showed.
            Native.DeviceSession.SetDeviceName(deviceNameTextBox.Text);

            // Save VRAM setting
            float f32BoundedSetting = ConstantTable.GetFloat(62608);
            // An empty string is the fallback adapter name. It is used when Level is too low,
            // when the adapter box is unchecked, or when nothing is selected.
            var szSelectedDevice = "";
             
            // Save adapter setting
            if (Native.Level >= (uint)ConstantTable.GetInt(62612)) {
                if (deviceCheckBox.Checked) {
                    if (deviceComboBox.SelectedItem != null) {
                        szSelectedDevice = deviceComboBox.SelectedItem.ToString();
                    }
                }
            }

            // A null or empty name or the autoselect text takes the autoselect path. For example,
            // with the level high enough, the device box checked and a listed adapter selected,
            // the else branch runs: `FindDevice` resolves that name, and the memory size stays at
            // the table default.
            if ((szSelectedDevice == null) || ((szSelectedDevice.Length == 0) || (szSelectedDevice.Equals(StringTable.GetText(1476))))) {
                Native.DeviceSession.SetDeviceId((uint)ConstantTable.GetInt(62616));

                // Save is Auto-Set setting
                if (memoryCheckBox.Checked) {
                    // The typed memory value is used only on the autoselect path and only when the
                    // memory box is checked; otherwise the table default above is saved.
                    f32BoundedSetting = Native.FloatText.Parse(memoryTextBox.Text);
                }
            } else {
                uint u32TryGetDevice = Native.NativeMethods.FindDevice(szSelectedDevice);
                Native.DeviceSession.SetDeviceId(u32TryGetDevice);
            }
            Native.DeviceSession.SetMemorySize(f32BoundedSetting);

            // Save fps mode
            if (fpsComboBox.SelectedItem != null) {
                var szSelectedFps = fpsComboBox.SelectedItem.ToString();
                if (szSelectedFps != null) {
                    // The selected text must be longer than a table length before any mode is
                    // saved.
                    if (szSelectedFps.Length > ConstantTable.GetInt(62620)) {
                        uint u32FpsMode;
                        if (szSelectedFps.Equals(StringTable.GetText(13473)))
                            u32FpsMode = (uint)ConstantTable.GetInt(62624);
                        else if (szSelectedFps.Equals(StringTable.GetText(13482)))
                            u32FpsMode = (uint)ConstantTable.GetInt(62628);
                        else if (szSelectedFps.Equals(StringTable.GetText(13493))) {
                            u32FpsMode = (uint)ConstantTable.GetInt(62632);
                        } else {
                            // Text matching none of the three names saves a table default mode.
                            u32FpsMode = (uint)ConstantTable.GetInt(62636);
                        }
                        // The mode is stored in the session, applied at once and kept as a user
                        // setting under a table key, in that order.
                        Native.DeviceSession.SetFpsMode(u32FpsMode);
                        Native.DeviceSession.ApplyFpsMode(u32FpsMode);
                        Program.SetUserInt(StringTable.GetText(13546), (int) u32FpsMode);
                    }
                }
            }

            // close config
            mainForm.UpdateDisplay();
            // Hidden rather than closed, so the controls keep their values until the next
            // `LoadSettings`.
            this.Hide();
        }

        private void ConfigForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
            // Opens a file named by a string-table entry when the title-bar help button is
            // pressed.
            Program.OpenFile(StringTable.GetText(13408));
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // Nothing is written back; every edited control is refilled by the next
            // `LoadSettings`.
            this.Hide();
        }

        private void MemoryCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Returns at once while `LoadSettings` or another handler holds the flag, so a change
            // made in code does not set off further changes.
            if (isUpdating) {
                return;
            }

            // Guard against re-entrant change events
            isUpdating = (ConstantTable.GetInt(62640) != 0);

            // Only a checked memory box changes the device box; unchecking it does nothing here.
            if (memoryCheckBox.Checked) {
                deviceCheckBox.Checked = (ConstantTable.GetInt(62644) != 0);
            }

            // Release mutex
            isUpdating = (ConstantTable.GetInt(62648) != 0);
        }

        private void MemoryTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // For three table key codes, both checkboxes are set with the flag raised around them,
            // so their `CheckedChanged` handlers return early. `SuppressKeyPress` then decides
            // whether the key still reaches the text box.
            if ((int)e.KeyCode == ConstantTable.GetInt(62652) || ((int)e.KeyCode == ConstantTable.GetInt(62656) || (int)e.KeyCode == ConstantTable.GetInt(62660))) {
                isUpdating = (ConstantTable.GetInt(62664) != 0);
                memoryCheckBox.Checked = (ConstantTable.GetInt(62668) != 0);
                deviceCheckBox.Checked = (ConstantTable.GetInt(62672) != 0);
                isUpdating = (ConstantTable.GetInt(62676) != 0);
                e.SuppressKeyPress = (ConstantTable.GetInt(62680) != 0);
            }
        }

        private void MemoryTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (isUpdating) {
                return;
            }

            // Guard against re-entrant change events
            isUpdating = (ConstantTable.GetInt(62684) != 0);

            // Any edit to the memory text, typed or pasted, resets both checkboxes to table
            // values.
            memoryCheckBox.Checked = (ConstantTable.GetInt(62688) != 0);
            deviceCheckBox.Checked = (ConstantTable.GetInt(62692) != 0);

            // Release mutex
            isUpdating = (ConstantTable.GetInt(62696) != 0);
        }

        private void DeviceCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            if (isUpdating) {
                return;
            }

            // Guard against re-entrant change events
            isUpdating = (ConstantTable.GetInt(62700) != 0);
            // Mirrors the memory handler: only a checked device box changes the memory box.
            if (deviceCheckBox.Checked) {
                memoryCheckBox.Checked = (ConstantTable.GetInt(62704) != 0);
            }

            // Release mutex
            isUpdating = (ConstantTable.GetInt(62708) != 0);
        }

        private void DeviceComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isUpdating) {
                return;
            }
            
            // Guard against re-entrant change events
            isUpdating = (ConstantTable.GetInt(62712) != 0);

            // Get adapter
            var szSelectedDevice = "";
            // `SelectedItem` is null when nothing is selected, and the empty default then counts
            // as autoselect.
            if (deviceComboBox.SelectedItem != null) {
                szSelectedDevice = deviceComboBox.SelectedItem.ToString();
            }

            // Check for autoselect
            if ((szSelectedDevice == null) || (szSelectedDevice.Length == 0) || (szSelectedDevice.Equals(StringTable.GetText(1476)))) {
                // Autoselect changes only the device box; a concrete adapter sets both boxes.
                deviceCheckBox.Checked = (ConstantTable.GetInt(62716) != 0);
            } else {
                deviceCheckBox.Checked = (ConstantTable.GetInt(62720) != 0);
                memoryCheckBox.Checked = (ConstantTable.GetInt(62724) != 0);
            }

            // Release mutex
            isUpdating = (ConstantTable.GetInt(62728) != 0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    // Also disposes the tooltip, which was created with this container.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.deviceGroupBox = new System.Windows.Forms.GroupBox();
            this.deviceNameTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.memoryCheckBox = new System.Windows.Forms.CheckBox();
            this.memoryTextBox = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deviceCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.fpsComboBox = new System.Windows.Forms.ComboBox();
            this.deviceComboBox = new System.Windows.Forms.ComboBox();
            this.deviceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceGroupBox
            // 
            this.deviceGroupBox.Controls.Add(this.deviceNameTextBox);
            this.deviceGroupBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(62732), ((System.Drawing.FontStyle)(ConstantTable.GetInt(62736))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(62740))), ((byte)(ConstantTable.GetInt(62744))));
            this.deviceGroupBox.Location = new System.Drawing.Point(ConstantTable.GetInt(62748), ConstantTable.GetInt(62752));
            this.deviceGroupBox.Name = StringTable.GetText(85679);
            this.deviceGroupBox.Size = new System.Drawing.Size(ConstantTable.GetInt(62756), ConstantTable.GetInt(62760));
            this.deviceGroupBox.TabIndex = ConstantTable.GetInt(62764);
            this.deviceGroupBox.TabStop = (ConstantTable.GetInt(62768) != 0);
            this.deviceGroupBox.Text = StringTable.GetText(85702);
            // 
            // deviceNameTextBox
            // 
            this.deviceNameTextBox.AcceptsReturn = (ConstantTable.GetInt(62772) != 0);
            this.deviceNameTextBox.AcceptsTab = (ConstantTable.GetInt(62776) != 0);
            this.deviceNameTextBox.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(62780), ((System.Drawing.FontStyle)(ConstantTable.GetInt(62784))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(62788))), ((byte)(ConstantTable.GetInt(62792))));
            this.deviceNameTextBox.Location = new System.Drawing.Point(ConstantTable.GetInt(62796), ConstantTable.GetInt(62800));
            this.deviceNameTextBox.MaxLength = ConstantTable.GetInt(62804);
            this.deviceNameTextBox.Multiline = (ConstantTable.GetInt(62808) != 0);
            this.deviceNameTextBox.Name = StringTable.GetText(85723);
            this.deviceNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(ConstantTable.GetInt(62812)));
            this.deviceNameTextBox.Size = new System.Drawing.Size(ConstantTable.GetInt(62816), ConstantTable.GetInt(62820));
            this.deviceNameTextBox.TabIndex = ConstantTable.GetInt(62824);
            this.toolTip.SetToolTip(this.deviceNameTextBox, StringTable.GetText(85746));
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = ((System.Windows.Forms.DialogResult)(ConstantTable.GetInt(62828)));
            this.cancelButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(62832), ((System.Drawing.FontStyle)(ConstantTable.GetInt(62836))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(62840))), ((byte)(ConstantTable.GetInt(62844))));
            this.cancelButton.Location = new System.Drawing.Point(ConstantTable.GetInt(62848), ConstantTable.GetInt(62852));
            this.cancelButton.Name = StringTable.GetText(6091);
            this.cancelButton.Size = new System.Drawing.Size(ConstantTable.GetInt(62856), ConstantTable.GetInt(62860));
            this.cancelButton.TabIndex = ConstantTable.GetInt(62864);
            this.cancelButton.Text = StringTable.GetText(6110);
            this.cancelButton.UseVisualStyleBackColor = (ConstantTable.GetInt(62868) != 0);
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = ((System.Windows.Forms.DialogResult)(ConstantTable.GetInt(62872)));
            this.okButton.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(62876), ((System.Drawing.FontStyle)(ConstantTable.GetInt(62880))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(62884))), ((byte)(ConstantTable.GetInt(62888))));
            this.okButton.Location = new System.Drawing.Point(ConstantTable.GetInt(62892), ConstantTable.GetInt(62896));
            this.okButton.Name = StringTable.GetText(6075);
            this.okButton.Size = new System.Drawing.Size(ConstantTable.GetInt(62900), ConstantTable.GetInt(62904));
            this.okButton.TabIndex = ConstantTable.GetInt(62908);
            this.okButton.Text = StringTable.GetText(6086);
            this.okButton.UseVisualStyleBackColor = (ConstantTable.GetInt(62912) != 0);
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // memoryCheckBox
            // 
            this.memoryCheckBox.AutoSize = (ConstantTable.GetInt(62916) != 0);
            this.memoryCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(62920), ConstantTable.GetInt(62924));
            this.memoryCheckBox.Name = StringTable.GetText(85819);
            this.memoryCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(62928), ConstantTable.GetInt(62932));
            this.memoryCheckBox.TabIndex = ConstantTable.GetInt(62936);
            this.memoryCheckBox.Text = StringTable.GetText(85850);
            this.toolTip.SetToolTip(this.memoryCheckBox, StringTable.GetText(85907));
            this.memoryCheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(62940) != 0);
            this.memoryCheckBox.CheckedChanged += new System.EventHandler(this.MemoryCheckBox_CheckedChanged);
            // 
            // memoryTextBox
            // 
            this.memoryTextBox.Location = new System.Drawing.Point(ConstantTable.GetInt(62944), ConstantTable.GetInt(62948));
            this.memoryTextBox.MaxLength = ConstantTable.GetInt(62952);
            this.memoryTextBox.Name = StringTable.GetText(86020);
            this.memoryTextBox.Size = new System.Drawing.Size(ConstantTable.GetInt(62956), ConstantTable.GetInt(62960));
            this.memoryTextBox.TabIndex = ConstantTable.GetInt(62964);
            this.memoryTextBox.Text = StringTable.GetText(11240);
            this.toolTip.SetToolTip(this.memoryTextBox, StringTable.GetText(86053));
            this.memoryTextBox.TextChanged += new System.EventHandler(this.MemoryTextBox_TextChanged);
            this.memoryTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemoryTextBox_KeyDown);
            // 
            // deviceCheckBox
            // 
            this.deviceCheckBox.AutoSize = (ConstantTable.GetInt(62968) != 0);
            this.deviceCheckBox.Location = new System.Drawing.Point(ConstantTable.GetInt(62972), ConstantTable.GetInt(62976));
            this.deviceCheckBox.Name = StringTable.GetText(13927);
            this.deviceCheckBox.Size = new System.Drawing.Size(ConstantTable.GetInt(62980), ConstantTable.GetInt(62984));
            this.deviceCheckBox.TabIndex = ConstantTable.GetInt(62988);
            this.deviceCheckBox.Text = StringTable.GetText(86158);
            this.toolTip.SetToolTip(this.deviceCheckBox, StringTable.GetText(86215));
            this.deviceCheckBox.UseVisualStyleBackColor = (ConstantTable.GetInt(62992) != 0);
            this.deviceCheckBox.CheckedChanged += new System.EventHandler(this.DeviceCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = (ConstantTable.GetInt(62996) != 0);
            this.label1.Location = new System.Drawing.Point(ConstantTable.GetInt(63000), ConstantTable.GetInt(63004));
            this.label1.Name = StringTable.GetText(9359);
            this.label1.Size = new System.Drawing.Size(ConstantTable.GetInt(63008), ConstantTable.GetInt(63012));
            this.label1.TabIndex = ConstantTable.GetInt(63016);
            this.label1.Text = StringTable.GetText(86355);
            // 
            // label2
            // 
            this.label2.AutoSize = (ConstantTable.GetInt(63020) != 0);
            this.label2.Location = new System.Drawing.Point(ConstantTable.GetInt(63024), ConstantTable.GetInt(63028));
            this.label2.Name = StringTable.GetText(9180);
            this.label2.Size = new System.Drawing.Size(ConstantTable.GetInt(63032), ConstantTable.GetInt(63036));
            this.label2.TabIndex = ConstantTable.GetInt(63040);
            this.label2.Text = StringTable.GetText(86382);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(63044), ((System.Drawing.FontStyle)(ConstantTable.GetInt(63048))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(63052))), ((byte)(ConstantTable.GetInt(63056))));
            this.descriptionLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(63060), ConstantTable.GetInt(63064));
            this.descriptionLabel.Name = StringTable.GetText(2312);
            this.descriptionLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(63068), ConstantTable.GetInt(63072));
            this.descriptionLabel.TabIndex = ConstantTable.GetInt(63076);
            try { this.descriptionLabel.Text = resources.GetString(StringTable.GetText(86439)); } catch (System.Resources.MissingManifestResourceException) { }
            // 
            // fpsComboBox
            // 
            this.fpsComboBox.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(ConstantTable.GetInt(63080)));
            this.fpsComboBox.FormattingEnabled = (ConstantTable.GetInt(63084) != 0);
            this.fpsComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(63088), ConstantTable.GetInt(63092));
            this.fpsComboBox.Name = StringTable.GetText(15768);
            this.fpsComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(63096), ConstantTable.GetInt(63100));
            this.fpsComboBox.TabIndex = ConstantTable.GetInt(63104);
            this.toolTip.SetToolTip(this.fpsComboBox, StringTable.GetText(15793));
            // 
            // deviceComboBox
            // 
            this.deviceComboBox.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(ConstantTable.GetInt(63108)));
            this.deviceComboBox.FormattingEnabled = (ConstantTable.GetInt(63112) != 0);
            this.deviceComboBox.Location = new System.Drawing.Point(ConstantTable.GetInt(63116), ConstantTable.GetInt(63120));
            this.deviceComboBox.Name = StringTable.GetText(86462);
            this.deviceComboBox.Size = new System.Drawing.Size(ConstantTable.GetInt(63124), ConstantTable.GetInt(63128));
            this.deviceComboBox.TabIndex = ConstantTable.GetInt(63132);
            this.toolTip.SetToolTip(this.deviceComboBox, StringTable.GetText(86491));
            this.deviceComboBox.SelectedIndexChanged += new System.EventHandler(this.DeviceComboBox_SelectedIndexChanged);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(63136), ConstantTable.GetFloat(63140));
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(ConstantTable.GetInt(63144)));
            this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(63148), ConstantTable.GetInt(63152));
            this.Controls.Add(this.deviceComboBox);
            this.Controls.Add(this.deviceCheckBox);
            this.Controls.Add(this.fpsComboBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.memoryTextBox);
            this.Controls.Add(this.memoryCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.deviceGroupBox);
            this.FormBorderStyle = ((System.Windows.Forms.FormBorderStyle)(ConstantTable.GetInt(63156)));
            this.HelpButton = (ConstantTable.GetInt(63160) != 0);
            this.MaximizeBox = (ConstantTable.GetInt(63164) != 0);
            this.MinimizeBox = (ConstantTable.GetInt(63168) != 0);
            this.Name = StringTable.GetText(86570);
            this.ShowIcon = (ConstantTable.GetInt(63172) != 0);
            this.ShowInTaskbar = (ConstantTable.GetInt(63176) != 0);
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(ConstantTable.GetInt(63180)));
            this.Text = StringTable.GetText(86591);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ConfigForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.deviceGroupBox.ResumeLayout((ConstantTable.GetInt(63184) != 0));
            this.deviceGroupBox.PerformLayout();
            this.ResumeLayout((ConstantTable.GetInt(63188) != 0));
            this.PerformLayout();

        }
        #endregion
    }
}

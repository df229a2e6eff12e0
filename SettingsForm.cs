using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    public partial class SettingsForm : Form
    {
        #region Const

        /// <summary>The power state of a device.</summary>
        public enum PowerState : byte
        {
            /// <summary>Idle.</summary>
            Idle = 0,

            /// <summary>Starting.</summary>
            Starting = 1,

            /// <summary>Running.</summary>
            Running = 2,

            /// <summary>Paused.</summary>
            Paused = 3,

            /// <summary>Stopping.</summary>
            Stopping = 4,

            /// <summary>Stopped.</summary>
            Stopped = 5,

            /// <summary>Faulted.</summary>
            Faulted = 6
        };

        /// <summary>The selectable choice.</summary>
        public enum ChoiceKind : byte
        {
            /// <summary>No choice.</summary>
            None = 0,

            /// <summary>First choice.</summary>
            First = 1,

            /// <summary>Second choice.</summary>
            Second = 2,

            /// <summary>Third choice.</summary>
            Third = 3,

            /// <summary>Fourth choice.</summary>
            Fourth = 4
        };

        #endregion

        #region Structure

        /// <summary>The settings of a device.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public struct DeviceSettings
        {
            /// <summary>The name of the device.</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public char[] DeviceName;

            /// <summary>The gain.</summary>
            public double Gain;

            /// <summary>The offset.</summary>
            public double Offset;

            /// <summary>The delay.</summary>
            public double Delay;

            /// <summary>The scale.</summary>
            public double Scale;

            /// <summary>The choice.</summary>
            public byte Choice;

            /// <summary>The mode.</summary>
            public byte Mode;

            /// <summary>The precision.</summary>
            public byte Precision;

            /// <summary>Reserved.</summary>
            public byte Reserved;

            /// <summary>The flags.</summary>
            public uint Flags;
        };

        #endregion

        #region Field

        /// <summary>Suppresses the change handlers while set.</summary>
        private bool mSuppressEvents;

        /// <summary>The main form.</summary>
        private MainForm mMainForm;

        /// <summary>The second main form.</summary>
        private MainForm5 mMainForm5;

        /// <summary>The settings of the device.</summary>
        private DeviceSettings mDeviceSettings;

        /// <summary>Information describing the device.</summary>
        private Native.ArchiveReader.DeviceInfo mDeviceInfo;

        /// <summary>Identifier of the device.</summary>
        private uint mDeviceId = (uint)ConstantTable.GetInt(11384);

        #endregion

        /// <summary>
        /// Initializes a new instance of the SettingsForm class.
        /// </summary>
        ///
        /// <param name="main_form">  The main form.</param>
        /// <param name="main_form5"> The second main form.</param>
        public SettingsForm(MainForm main_form, MainForm5 main_form5)
        {
            mMainForm = main_form;
            mMainForm5 = main_form5;

            InitializeComponent();
            SpinBoxWrite.Clear(this);
        }

        #region Public method
        /// <summary>Loads the settings of a device into the controls.</summary>
        ///
        /// <param name="device_id">Identifier of the device.</param>
        public void LoadDevice(uint device_id)
        {
            mDeviceId = device_id;
            // Raised before the early returns below, so no edit saves the previous device's
            // settings under this identifier before a load has succeeded.
            mSuppressEvents = ConstantTable.GetInt(10404) != 0;

            // The identifier is stored even when it matches this value, but the controls keep
            // whatever they showed before.
            if ((int)mDeviceId == ConstantTable.GetInt(10392))
            {
                return;
            }

            IntPtr setting_buffer = Native.ArchiveReader.GetSettings(mDeviceId);

            // On failure the error is reported and the method returns before any control is
            // touched, and the stored settings stay as they were.
            if (setting_buffer == new IntPtr(ConstantTable.GetInt(10396)))
            {
                Native.ErrorHandling.ReportError();
                return;
            }

            // The native buffer is copied into the managed struct; later edits change only this
            // copy until SaveSettings writes it back.
            mDeviceSettings = (DeviceSettings)Marshal.PtrToStructure(setting_buffer, typeof(DeviceSettings));

            IntPtr info_buffer = Native.ArchiveReader.GetDeviceInfo(mDeviceId);

            // If this call fails, mDeviceSettings has already been replaced but the controls still
            // show the previous device.
            if (info_buffer == new IntPtr(ConstantTable.GetInt(10400)))
            {
                Native.ErrorHandling.ReportError();
                return;
            }

            mDeviceInfo = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(info_buffer, typeof(Native.ArchiveReader.DeviceInfo));

            // Set before any control is filled, so the change handlers that fire while items and
            // values are loaded return early instead of calling SaveSettings with half-loaded
            // settings.
            mSuppressEvents = ConstantTable.GetInt(10404) != 0;
            uint device_type = mDeviceInfo.SourceId;

            mComboBoxChoice.Items.Clear();

            mComboBoxChoice.Items.Add(StringTable.GetText(17263));
            mComboBoxChoice.Items.Add(StringTable.GetText(17288));
            mComboBoxChoice.Items.Add(StringTable.GetText(17325));
            mComboBoxChoice.Items.Add(StringTable.GetText(17370));

            // Only First, Second and Third have their own item; None, Fourth and any other byte
            // value select the first item.
            switch ((ChoiceKind)mDeviceSettings.Choice)
            {
                case ChoiceKind.First:
                    mComboBoxChoice.SelectedItem = StringTable.GetText(17288);
                    break;

                case ChoiceKind.Second:
                    mComboBoxChoice.SelectedItem = StringTable.GetText(17325);
                    break;

                case ChoiceKind.Third:
                    mComboBoxChoice.SelectedItem = StringTable.GetText(17370);
                    break;

                default:
                    mComboBoxChoice.SelectedItem = StringTable.GetText(17263);
                    break;
            }

            // Every combo box in this group gets the same placeholder item followed by the same
            // list of names.
            ComboBox[] combo_box_group = new ComboBox[] { mComboBoxDevice };

            foreach (ComboBox combo_box in combo_box_group)
            {
                combo_box.Items.Clear();
                combo_box.Items.Add(StringTable.GetText(1476));
            }

            if ((int)device_type != ConstantTable.GetInt(10424))
            {
                for (uint pos = (uint)ConstantTable.GetInt(10428);
                    pos < (uint)ConstantTable.GetInt(10452);
                    pos += (uint)ConstantTable.GetInt(10448))
                {
                    string name = Native.Buffers.GetName(device_type, pos, (uint)ConstantTable.GetInt(10432));

                    // The loop stops at the first error below this threshold; names added before
                    // it stay in the list.
                    if (Native.ErrorHandling.GetLastError() < ConstantTable.GetInt(10436))
                    {
                        break;
                    }

                    // Null or empty names are skipped, so they never appear as selectable items.
                    if (name != null && name.Length != 0)
                    {
                        foreach (ComboBox combo_box in combo_box_group)
                        {
                            combo_box.Items.Add(name);
                        }
                    }
                }
            }

            // A zero character at the checked position marks the stored name as empty, which is
            // shown as the placeholder item.
            if (mDeviceSettings.DeviceName[ConstantTable.GetInt(10456)] == 0)
            {
                mComboBoxDevice.SelectedItem = StringTable.GetText(1476);
            }
            else
            {
                mComboBoxDevice.SelectedItem = Native.CharsToString(mDeviceSettings.DeviceName);
            }

            Native.SetNumericValue(mNumericUpDownGain, (decimal)mDeviceSettings.Gain);
            Native.SetNumericValue(mNumericUpDownOffset, (decimal)mDeviceSettings.Offset);
            Native.SetNumericValue(mNumericUpDownDelay, (decimal)mDeviceSettings.Delay);
            Native.SetNumericValue(mNumericUpDownScale, (decimal)mDeviceSettings.Scale);
            // The byte holds the precision in scaled form, and the control shows it divided by
            // this decimal; the precision handler multiplies by a decimal built the same way. With
            // a divisor of 10, for example, a stored 25 shows as 2.5.
            Native.SetNumericValue(mNumericUpDownPrecision, (decimal)mDeviceSettings.Precision
                / new decimal(ConstantTable.GetInt(10460), ConstantTable.GetInt(10464), ConstantTable.GetInt(10468),
                    ConstantTable.GetInt(10472) != 0, (byte)ConstantTable.GetInt(10476)));

            // Cleared only after every control holds the loaded values; from here on each user
            // change is written back at once.
            mSuppressEvents = ConstantTable.GetInt(10480) != 0;

            // Runs after suppression is cleared, so control states follow the loaded choice and
            // precision.
            UpdateControlStates();
            UpdateDeviceStatus();
        }

        /// <summary>
        /// Fills the mode list and selects the stored mode, and enables the value controls that
        /// apply to the chosen kind.
        /// </summary>
        private void UpdateControlStates()
        {
            // Raised while the mode list is refilled, so selecting the stored mode is not taken as
            // an edit; the caller's state is restored at the end.
            bool suppress_events = mSuppressEvents;
            mSuppressEvents = ConstantTable.GetInt(10484) != 0;

            // The items are the texts ComboBoxMode_SelectedIndexChanged compares with; the
            // selection is the reverse of its mapping.
            mComboBoxMode.Items.Clear();
            mComboBoxMode.Items.Add(StringTable.GetText(17458));
            mComboBoxMode.Items.Add(StringTable.GetText(17475));
            mComboBoxMode.Items.Add(StringTable.GetText(17500));
            mComboBoxMode.Items.Add(StringTable.GetText(17521));

            if (mDeviceSettings.Mode == (byte)ConstantTable.GetInt(10488))
            {
                mComboBoxMode.SelectedItem = StringTable.GetText(17475);
            }
            else if (mDeviceSettings.Mode == (byte)ConstantTable.GetInt(10492))
            {
                mComboBoxMode.SelectedItem = StringTable.GetText(17500);
            }
            else if (mDeviceSettings.Mode == (byte)ConstantTable.GetInt(10496))
            {
                mComboBoxMode.SelectedItem = StringTable.GetText(17521);
            }
            else
            {
                mComboBoxMode.SelectedItem = StringTable.GetText(17458);
            }

            // Without a choice (the first item) the values have nothing to act on.
            bool active = mDeviceSettings.Choice != (byte)ConstantTable.GetInt(10500);

            mComboBoxDevice.Enabled = active;
            mComboBoxMode.Enabled = active;
            mNumericUpDownGain.Enabled = active;
            mNumericUpDownOffset.Enabled = active;
            mNumericUpDownDelay.Enabled = active;
            mNumericUpDownScale.Enabled = active;
            mNumericUpDownPrecision.Enabled = active;

            // A precision above zero is the step of the four value boxes; zero keeps the step of
            // one.
            decimal step = new decimal(ConstantTable.GetInt(10504), ConstantTable.GetInt(10508), ConstantTable.GetInt(10512),
                ConstantTable.GetInt(10516) != 0, (byte)ConstantTable.GetInt(10520));

            if (mNumericUpDownPrecision.Value > new decimal(ConstantTable.GetInt(10524), ConstantTable.GetInt(10528),
                ConstantTable.GetInt(10532), ConstantTable.GetInt(10536) != 0, (byte)ConstantTable.GetInt(10540)))
            {
                step = mNumericUpDownPrecision.Value;
            }

            mNumericUpDownGain.Increment = step;
            mNumericUpDownOffset.Increment = step;
            mNumericUpDownDelay.Increment = step;
            mNumericUpDownScale.Increment = step;

            mSuppressEvents = suppress_events;
        }

        /// <summary>Writes the settings back to the device and refreshes the main form.</summary>
        public void SaveSettings()
        {
            // While loading, the settings in memory are not yet consistent with the controls, so
            // nothing is written and the main form is neither marked modified nor refreshed.
            if (mSuppressEvents)
            {
                return;
            }

            Native.DeviceSession.Update();
            // The main form is flagged as modified on every accepted change, even when the new
            // value equals the old one.
            mMainForm.IsModified = ConstantTable.GetInt(10576) != 0;
            // Runs before the write, so the label colour reflects the settings held in memory
            // rather than anything read back from the device.
            UpdateDeviceStatus();

            // The settings are copied into an unmanaged buffer for the native call and freed right
            // after it, so the pointer is valid only for the duration of SetSettings.
            IntPtr buffer = Native.AllocStructure(mDeviceSettings);
            Native.ArchiveReader.SetSettings(mDeviceId, buffer);
            Marshal.FreeHGlobal(buffer);

            mMainForm.UpdateDisplay();
        }
        #endregion

        #region Private method
        /// <summary>
        /// Shows in the color of the device label whether the chosen device is valid.
        /// </summary>
        private void UpdateDeviceStatus()
        {
            bool valid = (byte)ConstantTable.GetInt(10580) != 0;

            // An empty name and a device of this type are each judged by a fixed constant; only
            // the other cases ask the native lookup.
            if (mDeviceSettings.DeviceName[ConstantTable.GetInt(10584)] == 0)
            {
                valid = (byte)ConstantTable.GetInt(10588) != 0;
            }
            else if (mDeviceInfo.DeviceType == ConstantTable.GetInt(10592))
            {
                valid = (byte)ConstantTable.GetInt(10596) != 0;
            }
            else
            {
                // The lookup compares the name as stored in the settings, not the text currently
                // shown in the combo box.
                uint result = Native.Buffers.LookupName(mDeviceInfo.SourceId,
                    Native.CharsToString(mDeviceSettings.DeviceName));

                if ((int)result == ConstantTable.GetInt(10600))
                {
                    valid = (byte)ConstantTable.GetInt(10604) != 0;
                }
                else
                {
                    valid = (byte)ConstantTable.GetInt(10608) != 0;
                }
            }

            // Only the label colour changes; an invalid device still stays selected and is
            // written.
            if (valid)
            {
                mLabelDevice.ForeColor = SystemColors.ControlText;
            }
            else
            {
                mLabelDevice.ForeColor = Color.Red;
            }
        }
        #endregion

        #region Event handler
        /// <summary>Event handler. Called by SettingsForm for load events.</summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void SettingsForm_Load(object cHostObject, EventArgs eventArgs)
        {
        }

        /// <summary>
        /// Event handler. Called by ComboBoxDevice for selected index changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void ComboBoxDevice_SelectedIndexChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            // With no selection the empty string is used, which matches neither placeholder and is
            // written as the name.
            string device_name = "";

            if (mComboBoxDevice.SelectedItem != null)
            {
                device_name = mComboBoxDevice.SelectedItem.ToString();
            }

            // Either placeholder text clears the name by writing this character at the checked
            // position, so the name reads as empty both here and in UpdateDeviceStatus.
            if (device_name == StringTable.GetText(1505) || device_name == StringTable.GetText(1476))
            {
                mDeviceSettings.DeviceName[ConstantTable.GetInt(10612)] = (char)ConstantTable.GetInt(10616);
            }
            else
            {
                // Writes into the array held by the settings field, so the next SaveSettings sends
                // the new name.
                Native.StringToChars(device_name, ref mDeviceSettings.DeviceName);
            }

            SaveSettings();
        }

        /// <summary>
        /// Event handler. Called by ComboBoxChoice for selected index changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void ComboBoxChoice_SelectedIndexChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            string choice_text = "";

            if (mComboBoxChoice.SelectedItem != null)
            {
                choice_text = mComboBoxChoice.SelectedItem.ToString();
            }

            // Texts are compared with the same StringTable entries used to fill the list; if the
            // two drift apart, every choice falls through to the default value.
            if (choice_text == StringTable.GetText(17288))
            {
                mDeviceSettings.Choice = (byte)ConstantTable.GetInt(10624);
            }
            else if (choice_text == StringTable.GetText(17325))
            {
                mDeviceSettings.Choice = (byte)ConstantTable.GetInt(10628);
            }
            else if (choice_text == StringTable.GetText(17370))
            {
                mDeviceSettings.Choice = (byte)ConstantTable.GetInt(10632);
            }
            else
            {
                // Any other text, including the first item and an empty selection, stores this
                // default value.
                mDeviceSettings.Choice = (byte)ConstantTable.GetInt(10620);
            }

            // Control states are updated before the save so they match the new choice even if the
            // write changes nothing visible.
            UpdateControlStates();
            SaveSettings();
        }

        /// <summary>
        /// Event handler. Called by NumericUpDownGain for value changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void NumericUpDownGain_ValueChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            // The decimal value is converted to double, so digits beyond double precision are lost
            // before the write.
            mDeviceSettings.Gain = (double)mNumericUpDownGain.Value;
            SaveSettings();
        }

        /// <summary>
        /// Event handler. Called by NumericUpDownOffset for value changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void NumericUpDownOffset_ValueChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            mDeviceSettings.Offset = (double)mNumericUpDownOffset.Value;
            SaveSettings();
        }

        /// <summary>
        /// Event handler. Called by NumericUpDownDelay for value changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void NumericUpDownDelay_ValueChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            mDeviceSettings.Delay = (double)mNumericUpDownDelay.Value;
            SaveSettings();
        }

        /// <summary>
        /// Event handler. Called by NumericUpDownScale for value changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void NumericUpDownScale_ValueChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            mDeviceSettings.Scale = (double)mNumericUpDownScale.Value;
            SaveSettings();
        }

        /// <summary>
        /// Event handler. Called by ComboBoxMode for selected index changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void ComboBoxMode_SelectedIndexChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            string mode_text = "";

            if (mComboBoxMode.SelectedItem != null)
            {
                mode_text = mComboBoxMode.SelectedItem.ToString();
            }

            // Items are matched by text; anything else, including no selection, stores the default
            // mode below.
            if (mode_text == StringTable.GetText(17458))
            {
                mDeviceSettings.Mode = (byte)ConstantTable.GetInt(10640);
            }
            else if (mode_text == StringTable.GetText(17475))
            {
                mDeviceSettings.Mode = (byte)ConstantTable.GetInt(10644);
            }
            else if (mode_text == StringTable.GetText(17500))
            {
                mDeviceSettings.Mode = (byte)ConstantTable.GetInt(10648);
            }
            else if (mode_text == StringTable.GetText(17521))
            {
                mDeviceSettings.Mode = (byte)ConstantTable.GetInt(10652);
            }
            else
            {
                mDeviceSettings.Mode = (byte)ConstantTable.GetInt(10636);
            }

            SaveSettings();
        }

        /// <summary>
        /// Event handler. Called by NumericUpDownPrecision for value changed events.
        /// </summary>
        ///
        /// <param name="cHostObject">  The source of the event.</param>
        /// <param name="eventArgs">    Event information.</param>
        private void NumericUpDownPrecision_ValueChanged(object cHostObject, EventArgs eventArgs)
        {
            if (mSuppressEvents)
            {
                return;
            }

            // Reverses the division used when loading. Decimal.ToByte drops the fraction toward
            // zero and throws OverflowException when the product falls outside 0 to 255, so the
            // control range must keep the product within a byte.
            mDeviceSettings.Precision = Decimal.ToByte(mNumericUpDownPrecision.Value
                * new decimal(ConstantTable.GetInt(10656), ConstantTable.GetInt(10660), ConstantTable.GetInt(10664),
                    ConstantTable.GetInt(10668) != 0, (byte)ConstantTable.GetInt(10672)));

            // Control states are updated before the save so they follow the new precision.
            UpdateControlStates();
            SaveSettings();
        }
        #endregion
    }
}

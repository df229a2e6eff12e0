/*
 * Edits one object's settings block held by a native engine. DepictValueText copies the block and
 * a layout header into the shared `options` and `probe` fields and fills the controls. While it
 * does so, isSuspended makes the save methods return at once. SaveSettings and ApplySettings fold
 * the checkbox states into flag fields of `options`, marshal the struct back with SetOptions and
 * let the owner redraw. OnSaveClicked commits, saves, runs OptionsForm2 modally on the same id,
 * then reloads and reapplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// True only between the struct reads and the end of DepictValueText; while set,
        /// SaveSettings and ApplySettings return at once, so control events raised by filling the
        /// controls write nothing back.
        /// </summary>
        private bool isSuspended;
        private MainForm owner;
        /// <summary>
        /// Managed copy of the engine's settings block; edits change only this copy until
        /// ApplySettings marshals it back.
        /// </summary>
        private NativeMethods.Options.EffectSettings options;
        /// <summary>
        /// Header read with the settings; its Id picks where field names come from in
        /// DepictValueText and how UpdateStatusColor judges the port name.
        /// </summary>
        private NativeMethods.Options.DetailLayout probe;
        private IContainer components;
        private ComboBox profileBox;
        private Label statusLabel;
        private Label profileLabel;
        private NumericUpDown timeoutBox;
        private NumericUpDown retryBox;
        private Label retryLabel;
        private CheckBox logCheck;
        private CheckBox cacheCheck;
        private Label proxyLabel;
        private NumericUpDown proxyPortBox;
        private NumericUpDown proxyTimeoutBox;
        private Label proxyTimeoutLabel;
        private CheckBox proxyCheck;
        private CheckBox authCheck;
        private CheckBox secureCheck;
        private PictureBox helpIcon;
        private PictureBox bannerImage;
        private CheckBox compactCheck;
        private Label cookieLabel;
        private PictureBox infoIcon;
        private PictureBox warningIcon;
        private Label pathLabel;
        private PictureBox folderIcon;
        private Label sizeLabel;
        private PictureBox primaryColorPreview;
        private PictureBox secondaryColorPreview;
        private CheckBox indexCheck;
        private NumericUpDown indexUpDown;
        private Label indexLabel;
        private Button saveButton;
        private TextBox pathBox;
        private CheckBox backupCheck;
        private PictureBox backupIcon;
        private Label encodingLabel;
        private ComboBox encodingBox;
        private CheckBox encodingCheck;
        private CheckBox borderCheck;
        private PictureBox accentColorPreview;
        private Label hiddenLabel;
        private NumericUpDown maxItemsBox;
        private PictureBox previewIcon;
        private CheckBox previewCheck;
        private ToolTip tooltip;
        private NumericUpDown limitBox;
        private CheckBox limitCheck;
        private NumericUpDown depthBox;
        private PictureBox depthIcon;
        private CheckBox pruneCheck;
        private CheckBox syncCheck;
        private PictureBox syncIcon;
        /// <summary>
        /// Replaced by every id passed to DepictValueText, including -1; it is the key for the
        /// settings, layout and SetOptions calls and is passed to OptionsForm2.
        /// </summary>
        private uint registrationToken = (uint)Constants.GetValue(43236);

        public OptionsForm(MainForm mainForm)
        {
            owner = mainForm;
            InitializeComponent();
            // Runs after InitializeComponent, so the controls already exist when the form is
            // handed over.
            SpinBoxWrite.Clear(this);
        }

        /// <summary>
        /// Sets Enabled on a fixed group of controls from one flag: a default from the constant
        /// table, overridden when the engine's counter level is under a threshold.
        /// </summary>
        private void UpdateControlStates()
        {
            bool enabled = Constants.GetValue(40528) != 0;

            // Both sides are cast to uint, so a negative level becomes a large value and does not
            // count as under the threshold.
            if ((uint)NativeMethods.Counter.GetLevel() < (uint)Constants.GetValue(40532))
                enabled = Constants.GetValue(40536) != 0;

            // Each control's slot number and the array length come from the table, so which
            // control sits where is decided there, not by the order of these lines.
            Control[] controls = new Control[Constants.GetValue(40540)];
            controls[Constants.GetValue(40544)] = folderIcon;
            controls[Constants.GetValue(40548)] = previewCheck;
            controls[Constants.GetValue(40552)] = previewIcon;
            controls[Constants.GetValue(40556)] = encodingLabel;
            controls[Constants.GetValue(40560)] = encodingBox;
            controls[Constants.GetValue(40564)] = encodingCheck;
            controls[Constants.GetValue(40568)] = proxyLabel;
            controls[Constants.GetValue(40572)] = proxyPortBox;
            controls[Constants.GetValue(40576)] = authCheck;
            controls[Constants.GetValue(40580)] = proxyTimeoutLabel;
            controls[Constants.GetValue(40584)] = proxyCheck;
            controls[Constants.GetValue(40588)] = proxyTimeoutBox;
            controls[Constants.GetValue(40592)] = secureCheck;
            controls[Constants.GetValue(40596)] = helpIcon;
            controls[Constants.GetValue(40600)] = pruneCheck;
            controls[Constants.GetValue(40604)] = depthIcon;
            controls[Constants.GetValue(40608)] = compactCheck;
            controls[Constants.GetValue(40612)] = bannerImage;
            controls[Constants.GetValue(40616)] = cookieLabel;
            controls[Constants.GetValue(40620)] = infoIcon;
            controls[Constants.GetValue(40624)] = warningIcon;
            controls[Constants.GetValue(40628)] = sizeLabel;
            controls[Constants.GetValue(40632)] = primaryColorPreview;
            controls[Constants.GetValue(40636)] = syncCheck;
            controls[Constants.GetValue(40640)] = syncIcon;
            controls[Constants.GetValue(40644)] = indexCheck;
            controls[Constants.GetValue(40648)] = secondaryColorPreview;
            controls[Constants.GetValue(40652)] = borderCheck;
            controls[Constants.GetValue(40656)] = accentColorPreview;
            controls[Constants.GetValue(40660)] = limitBox;
            controls[Constants.GetValue(40664)] = backupCheck;
            controls[Constants.GetValue(40668)] = backupIcon;
            controls[Constants.GetValue(40672)] = pathBox;
            controls[Constants.GetValue(40676)] = depthBox;
            Control[] items = controls;
            int index = Constants.GetValue(40680);

            // The walk's start index and stride come from the table too, so the table decides
            // which slots are visited.
            while (index < (int)items.Length)
            {
                Control control = items[index];
                // The flag is turned into 0 or 1 and compared with a table value, so that value
                // decides whether a true flag enables or disables the group.
                control.Enabled = (enabled ? 1 : 0) == Constants.GetValue(40684);
                index += Constants.GetValue(40688);
            }
        }

        /// <summary>
        /// Loads the object's settings block and header from the engine and fills every control
        /// from them (MainForm5 calls it for the selected object, OnSaveClicked after the full
        /// editor). isSuspended stays set while the controls are filled, so their handlers do not
        /// write half-loaded values back.
        /// </summary>
        public void DepictValueText(uint id)
        {
            // Stored before the -1 check, so after an id of -1 the field holds -1 even though
            // nothing new was loaded.
            registrationToken = id;
            if ((int)registrationToken == -1)
                return;
            IntPtr settingsPointer = NativeMethods.Options.GetEffectSettings(registrationToken);
            if (settingsPointer == IntPtr.Zero)
            {
                NativeMethods.BusyIndicator.Finish();
                return;
            }
            // PtrToStructure copies the unmanaged block; from here on only the managed copy is
            // read and changed.
            options = (NativeMethods.Options.EffectSettings)System.Runtime.InteropServices.Marshal.PtrToStructure(settingsPointer, typeof(NativeMethods.Options.EffectSettings));
            IntPtr layoutPointer = NativeMethods.Options.GetDetailLayout(registrationToken);
            // When this pointer is null, `options` already holds the new object's block while
            // `probe` keeps the previous header.
            if (layoutPointer == IntPtr.Zero)
            {
                NativeMethods.BusyIndicator.Finish();
                return;
            }
            probe = (NativeMethods.Options.DetailLayout)System.Runtime.InteropServices.Marshal.PtrToStructure(layoutPointer, typeof(NativeMethods.Options.DetailLayout));
            isSuspended = true;

            // Data fields of the object's input, after the "none" entry (as in OptionsForm2).
            profileBox.Items.Clear();
            profileBox.Items.Add(StringTable.GetText(1505));
            // An Id of 255 skips the scan, leaving the "none" entry as the only choice.
            if ((int)probe.Id != 255)
            {
                // Tries field numbers 0 to 255 and adds each non-empty name; a negative
                // BusyIndicator state ends the scan early, so the list can be partial.
                for (uint field = 0; field < 256; field++)
                {
                    string name = NativeMethods.ImageLoader.GetName(probe.Id, field, 0);
                    if (NativeMethods.BusyIndicator.GetState() < 0)
                        break;
                    if (name != null && name.Length != 0)
                        profileBox.Items.Add(name);
                }
            }
            // An empty first character in the port buffer selects "none"; otherwise the stored
            // name is selected as text.
            if (options.portChars[0] == 0)
                profileBox.SelectedItem = StringTable.GetText(1505);
            else
                profileBox.SelectedItem = NativeMethods.ReadString(options.portChars);

            // Range: the "off" values the toggles store lie beyond these bounds.
            logCheck.Checked = options.firstFloatValue < 1E+29;
            // Example: a stored 1E+30 unticks logCheck, and timeoutBox shows 0 and is disabled; a
            // stored 5 ticks it and shows 5.
            NativeMethods.SetNumericValue(timeoutBox, logCheck.Checked ? (decimal)options.firstFloatValue : 0m);
            timeoutBox.Enabled = logCheck.Checked;
            cacheCheck.Checked = options.secondFloatValue > -1E+29;
            // An untouched second value (-1E+30, say) shows 100 in a disabled retryBox.
            NativeMethods.SetNumericValue(retryBox, cacheCheck.Checked ? (decimal)options.secondFloatValue : 100m);
            retryBox.Enabled = cacheCheck.Checked;
            NativeMethods.SetNumericValue(proxyPortBox, (decimal)options.integerValue);
            // proxyCheck is ticked when the short differs from the table's sentinel; otherwise
            // proxyTimeoutBox shows 100 and is disabled.
            proxyCheck.Checked = options.ushortValue != (ushort)ConstantTable.GetInt(41252);
            NativeMethods.SetNumericValue(proxyTimeoutBox, proxyCheck.Checked ? (decimal)options.ushortValue : 100m);
            proxyTimeoutBox.Enabled = proxyCheck.Checked;

            // Flag bits, tested with the masks their handlers set.
            authCheck.Checked = (options.flags & ConstantTable.GetInt(41244)) != 0;
            encodingCheck.Checked = (options.flags & ConstantTable.GetInt(41288)) != 0;
            limitCheck.Checked = (options.fontStyle & ConstantTable.GetInt(41576)) != 0;
            encodingBox.Items.Clear();
            encodingBox.Items.Add(StringTable.GetText(53773));
            encodingBox.Items.Add(StringTable.GetText(53786));
            encodingBox.Items.Add(StringTable.GetText(53797));
            bool enableSecondary = ConstantTable.GetInt(41256) != 0;
            bool enablePort = ConstantTable.GetInt(41260) != 0;
            // The first mask is tested first, so when both bits are set the third entry wins; each
            // branch may change which of the port box and secondary colour controls become
            // enabled.
            if ((options.flags & ConstantTable.GetInt(41268)) != 0)
            {
                encodingBox.SelectedItem = StringTable.GetText(53797);
                enableSecondary = ConstantTable.GetInt(41272) != 0;
                enablePort = ConstantTable.GetInt(41276) != 0;
            }
            else if ((options.flags & ConstantTable.GetInt(41280)) != 0)
            {
                encodingBox.SelectedItem = StringTable.GetText(53786);
                enableSecondary = ConstantTable.GetInt(41284) != 0;
            }
            else
            {
                encodingBox.SelectedItem = StringTable.GetText(53773);
            }
            proxyPortBox.Enabled = enablePort;
            indexCheck.Enabled = enableSecondary;
            secondaryColorPreview.Enabled = enableSecondary;

            // Colours: the swatch shows the colour opaque; the box is ticked while the alpha
            // byte is clear, which is how ApplySettings stores a ticked box.
            LoadColor(helpIcon, secureCheck, options.firstColor);
            LoadColor(depthIcon, pruneCheck, options.secondColor);
            LoadColor(bannerImage, compactCheck, options.thirdColor);
            LoadColor(infoIcon, null, options.fourthColor);
            LoadColor(warningIcon, null, options.fifthColor);
            LoadColor(folderIcon, null, options.sixthColor);
            LoadColor(previewIcon, previewCheck, options.seventhColor);
            LoadColor(primaryColorPreview, null, options.accentColor);
            LoadColor(syncIcon, syncCheck, options.highlightColor);
            LoadColor(secondaryColorPreview, indexCheck, options.shadowColor);
            LoadColor(backupIcon, backupCheck, options.textColor);
            LoadColor(accentColorPreview, borderCheck, options.backgroundColor);
            // The hidden-items label and count box follow previewCheck's state as it was just
            // loaded.
            hiddenLabel.Enabled = maxItemsBox.Enabled = previewCheck.Checked;

            NativeMethods.SetNumericValue(indexUpDown, (decimal)options.doubleValue);
            NativeMethods.SetNumericValue(maxItemsBox, (decimal)options.secondDoubleValue);
            // Width and Opacity go to plain spin boxes; SetNumericValue receives them as decimals.
            NativeMethods.SetNumericValue(limitBox, (decimal)options.Width);
            NativeMethods.SetNumericValue(depthBox, (decimal)options.Opacity);
            pathBox.Text = NativeMethods.ReadString(options.nameChars);

            // Runs before isSuspended is cleared; its group includes proxyPortBox and
            // secondaryColorPreview, so it can override the Enabled values set above.
            UpdateControlStates();
            isSuspended = false;
            // Called after loading ends, so the label reflects the freshly read port name and
            // header.
            UpdateStatusColor();
        }

        /// <summary>
        /// Fills one swatch and, when a box is given, its tick, from one packed ARGB colour.
        /// </summary>
        private static void LoadColor(PictureBox swatch, CheckBox enabled, uint color)
        {
            // OR-ing in 0xFF000000 forces full alpha: 0x00336699 displays as opaque 0xFF336699.
            swatch.BackColor = Color.FromArgb((int)color | unchecked((int)0xFF000000));
            if (enabled != null)
                enabled.Checked = (color & 0xFF000000) != 0xFF000000;
        }

        /// <summary>
        /// Ignored while loading; refreshes the device and then hands over to ApplySettings.
        /// </summary>
        public void SaveSettings()
        {
            if (isSuspended)
                return;

            NativeMethods.Device.Refresh();
            // ApplySettings sets IsModified again from another table value, so that later value is
            // the one left in place.
            owner.IsModified = Constants.GetValue(41092) != 0;
            ApplySettings();
        }

        /// <summary>
        /// Writes the form's state into `options` and sends the whole struct to the engine for the
        /// current token.
        /// </summary>
        public void ApplySettings()
        {
            if (isSuspended)
                return;

            owner.IsModified = Constants.GetValue(41096) != 0;

            // Each ticked box ANDs its flag field with one table mask, and each unticked box ORs
            // in another; the same pattern repeats for the eight boxes below.
            if (previewCheck.Checked)
            {
                options.PreviewFlags = options.PreviewFlags & (uint)Constants.GetValue(41100);
            }
            else
            {
                options.PreviewFlags = options.PreviewFlags | (uint)Constants.GetValue(41104);
            }

            // Copies the path text into the struct's fixed name buffer before the struct is sent.
            NativeMethods.StringToBuffer(pathBox.Text, ref options.nameChars);

            if (backupCheck.Checked)
            {
                options.BackupFlags = options.BackupFlags & (uint)Constants.GetValue(41108);
            }
            else
            {
                options.BackupFlags = options.BackupFlags | (uint)Constants.GetValue(41112);
            }

            if (borderCheck.Checked)
            {
                options.BorderFlags = options.BorderFlags & (uint)Constants.GetValue(41116);
            }
            else
            {
                options.BorderFlags = options.BorderFlags | (uint)Constants.GetValue(41120);
            }

            if (secureCheck.Checked)
            {
                options.SecureFlags = options.SecureFlags & (uint)Constants.GetValue(41124);
            }
            else
            {
                options.SecureFlags = options.SecureFlags | (uint)Constants.GetValue(41128);
            }

            if (pruneCheck.Checked)
            {
                options.PruneFlags = options.PruneFlags & (uint)Constants.GetValue(41132);
            }
            else
            {
                options.PruneFlags = options.PruneFlags | (uint)Constants.GetValue(41136);
            }

            if (compactCheck.Checked)
            {
                options.CompactFlags = options.CompactFlags & (uint)Constants.GetValue(41140);
            }
            else
            {
                options.CompactFlags = options.CompactFlags | (uint)Constants.GetValue(41144);
            }

            if (syncCheck.Checked)
            {
                options.SyncFlags = options.SyncFlags & (uint)Constants.GetValue(41148);
            }
            else
            {
                options.SyncFlags = options.SyncFlags | (uint)Constants.GetValue(41152);
            }

            if (indexCheck.Checked)
            {
                options.IndexFlags = options.IndexFlags & (uint)Constants.GetValue(41156);
            }
            else
            {
                options.IndexFlags = options.IndexFlags | (uint)Constants.GetValue(41160);
            }

            // Recomputed before sending, from the same `options` copy that is about to be written.
            UpdateStatusColor();
            // The unmanaged copy lives only for the SetOptions call and is released with
            // FreeHGlobal right after it returns.
            IntPtr optionsBuffer = NativeMethods.StructToPointer(options);
            NativeMethods.Options.SetOptions(registrationToken, optionsBuffer);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(optionsBuffer);
            owner.UpdateDisplay();
        }

        /// <summary>
        /// Colours statusLabel from the port name: when the buffer is empty, the result depends on
        /// whether ProfileIndex is zero; a header Id equal to a table value decides directly;
        /// otherwise the engine looks up the name and the result is compared with a table value.
        /// </summary>
        private void UpdateStatusColor()
        {
            bool valid = (byte)Constants.GetValue(41164) != 0;

            // The buffer position tested comes from the table, not a literal index.
            if (options.portChars[Constants.GetValue(41168)] == 0)
            {
                if (options.ProfileIndex == 0)
                    valid = (byte)Constants.GetValue(41172) != 0;
                else
                    valid = (byte)Constants.GetValue(41176) != 0;
            }
            else if (probe.Id == Constants.GetValue(41180))
                valid = (byte)Constants.GetValue(41184) != 0;
            else
            {
                uint lookupResult = NativeMethods.ImageLoader.Lookup(probe.Id, NativeMethods.ReadString(options.portChars));

                if ((int)lookupResult == Constants.GetValue(41188))
                    valid = (byte)Constants.GetValue(41192) != 0;
                else
                    valid = (byte)Constants.GetValue(41196) != 0;
            }

            // A valid result uses the normal text colour; an invalid one shows red.
            if (valid)
            {
                statusLabel.ForeColor = SystemColors.ControlText;
            }
            else
            {
                statusLabel.ForeColor = Color.Red;
            }
        }

        private void HandleEmptyEvent(object sender, EventArgs e)
        {
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            // The warning only informs: after it is closed, the commit, save and dialog still run.
            if ((uint)NativeMethods.Counter.GetLevel() < (uint)Constants.GetValue(41200))
            {
                // The level number indexes LevelNames, so the text names the current level between
                // two string-table pieces.
                MessageBox.Show(string.Concat(Strings.GetString(54057), NativeMethods.Counter.LevelNames[(uint)NativeMethods.Counter.GetLevel()], Strings.GetString(1702)), owner.Caption, (MessageBoxButtons)Constants.GetValue(41204), (MessageBoxIcon)Constants.GetValue(41208));
            }

            // The session is committed and the current edits are saved before OptionsForm2 is
            // built and given the same token.
            NativeMethods.Session.Commit();
            SaveSettings();
            NativeMethods.Device.Refresh();
            OptionsForm2 dialog = new OptionsForm2(owner);
            owner.AddOwnedForm(dialog);
            dialog.ApplyConfiguration(registrationToken);

            // A dialog result other than the table's value makes the device reset and refresh.
            if ((int)dialog.ShowDialog() != Constants.GetValue(41212))
            {
                NativeMethods.Device.Reset();
                NativeMethods.Device.Refresh();
            }

            // Ownership is removed and the dialog disposed before reloading, so the reload does
            // not run while the dialog is still attached to the owner.
            owner.RemoveOwnedForm(dialog);
            dialog.Dispose();
            // Re-reads the block and header for the same id so the controls match what the engine
            // holds after the dialog; ApplySettings then sends that state back.
            DepictValueText(registrationToken);
            owner.IsModified = Constants.GetValue(41216) != 0;
            ApplySettings();
        }
    }
}

/*
 * Hosts a set of MDI child panels that display one mode value, and picks which panels appear from
 * the device record the native archive reader returns for that mode. ApplyMode is the entry point.
 * A new mode replaces currentMode and re-reads deviceInfo and the Runs flag, then PrepareLayout
 * closes every panel, reopens the console window plus whichever panels match the device type,
 * stacks them top to bottom and sizes the form to fit. A repeated mode skips the rebuild and goes
 * to UpdateChildModes, which only reloads panels that are already visible. The layingOut flag,
 * shared by those two methods, keeps such reloads out while a rebuild is under way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// MDI container form. Each panel field holds at most one live instance, which is reused while
    /// it is undisposed and recreated once it is null or disposed.
    /// </summary>
    public class MainForm5 : Form
    {
        /// <summary>
        /// Set at the end of PrepareLayout and then assigned to Width, so despite the name it is
        /// the outer width, including the border and a scaled margin.
        /// </summary>
        public int ClientWidth;
        /// <summary>
        /// Outer height assigned to Height at the end of PrepareLayout. It includes the border
        /// height and a scaled margin, and is capped to the screen's working area.
        /// </summary>
        public int ClientHeight;
        /// <summary>
        /// Device record copied from native memory in ApplyMode. When the lookup fails it is reset
        /// to default values, and PrepareLayout still tests its DeviceType against those values.
        /// </summary>
        private Native.ArchiveReader.DeviceInfo deviceInfo;
        /// <summary>
        /// Gate for every panel except the console window: when false, PrepareLayout shows only the
        /// console window. ApplyMode sets it from one table constant and replaces it with another
        /// only after a successful device lookup.
        /// </summary>
        private bool Runs;
        // Set while PrepareLayout closes and reopens the panels. A panel that saves when it loses
        // focus (OptionsForm3's name box) then calls UpdateChildModes, which must not push the new
        // mode into the panels of the previous object that are still open.
        private bool layingOut;
        /// <summary>
        /// Owner passed to each child panel's constructor. PrepareLayout also uses its
        /// ScaleToHeight and ScaleToWidth to scale the form's margins.
        /// </summary>
        private MainForm Player;
        private ConsoleWindow consoleWindow;
        private DeviceSettingsForm deviceSettingsForm;
        private DetailWindow detailWindow;
        private StatusWindow statusWindow;
        private OptionsForm3 optionsForm3;
        private OptionsForm optionsForm;
        private PageSettingsForm pageSettingsForm;
        private SettingsForm4 settingsForm4;
        private SettingsForm2 settingsForm2;
        private ThemeEditorForm themeEditorForm;
        private SettingsForm settingsForm;
        private ConfigurationForm2 configurationForm2;
        private IContainer components;
        /// <summary>
        /// Starts at a table constant. An ApplyMode call with that same value right after
        /// construction rebuilds nothing, because it takes the unchanged-mode path and every panel
        /// is still null.
        /// </summary>
        private uint currentMode = (uint)ConstantTable.GetInt(73532);

        #region Constructor

        /// <summary>
        /// Only stores the owner and builds the form itself. No panel exists until ApplyMode
        /// receives a mode that differs from the initial currentMode.
        /// </summary>
        public MainForm5(MainForm app)
        {
            Player = app;
            InitializeComponent();
        }

        #endregion

        #region Activated event

        /// <summary>
        /// Either refreshes the open panels or rebuilds the whole layout, depending on whether the
        /// mode changed. A change always ends in PrepareLayout, even when the device lookup fails.
        /// </summary>
        public void ApplyMode(uint mode)
        {
            // Same mode: no re-read and no rebuild, only a reload of the panels already visible.
            if (mode == currentMode)
            {
                UpdateChildModes();
                return;
            }

            currentMode = mode;
            // Provisional value. It stays in force when the device lookup below fails.
            Runs = ConstantTable.GetInt(73300) != 0;

            IntPtr info = Native.ArchiveReader.GetDeviceInfo(currentMode);
            // The returned pointer is compared with a table constant rather than dereferenced
            // straight away, so that sentinel value is never passed to PtrToStructure.
            if (info == new IntPtr(ConstantTable.GetInt(73304)))
            {
                // A failed lookup is reported unless the mode equals one particular table
                // constant, for which a failure passes silently.
                if ((int)currentMode != ConstantTable.GetInt(73308))
                {
                    Native.ErrorHandling.ReportFailure();
                }
                // The previous mode's record must not linger here, so it is cleared before the
                // layout tests run.
                deviceInfo = default(Native.ArchiveReader.DeviceInfo);
            }
            else
            {
                // Copies the unmanaged structure into the managed field, so later layout tests
                // read this copy, not the native memory.
                deviceInfo = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(info, typeof(Native.ArchiveReader.DeviceInfo));
                // Only a successful lookup reaches this assignment, so Runs can differ between the
                // success and failure paths for the same mode.
                Runs = ConstantTable.GetInt(73312) != 0;
            }
            // Runs only after currentMode, Runs and deviceInfo are all updated, because
            // PrepareLayout reads all three.
            PrepareLayout();
        }

        /// <summary>
        /// Pushes currentMode into each panel that exists, is not disposed and is visible, using
        /// that panel's own load method. Hidden panels are skipped, and PrepareLayout loads each
        /// panel itself just before showing it.
        /// </summary>
        public void UpdateChildModes()
        {
            // While a rebuild is running, panels of the previous layout may still be open.
            // Returning here leaves them untouched.
            if (layingOut)
            {
                return;
            }
            if (consoleWindow != null && !consoleWindow.IsDisposed)
            {
                if (consoleWindow.Visible)
                {
                    consoleWindow.DepictValueText(currentMode);
                }
            }
            if (deviceSettingsForm != null)
            {
                if (!deviceSettingsForm.IsDisposed)
                {
                    if (deviceSettingsForm.Visible)
                    {
                        deviceSettingsForm.LoadDeviceState(currentMode);
                    }
                }
            }
            if (detailWindow != null)
            {
                if (!detailWindow.IsDisposed && detailWindow.Visible)
                {
                    detailWindow.DepictValueText(currentMode);
                }
            }
            if (statusWindow != null)
            {
                if (!statusWindow.IsDisposed && statusWindow.Visible)
                {
                    statusWindow.DepictValueText(currentMode);
                }
            }
            if (optionsForm3 != null)
            {
                if (!optionsForm3.IsDisposed)
                {
                    if (optionsForm3.Visible)
                    {
                        optionsForm3.LoadSettings(currentMode);
                    }
                }
            }
            if (optionsForm != null)
            {
                if (!optionsForm.IsDisposed)
                {
                    if (optionsForm.Visible)
                    {
                        optionsForm.DepictValueText(currentMode);
                    }
                }
            }
            if (pageSettingsForm != null)
            {
                if (!pageSettingsForm.IsDisposed)
                {
                    if (pageSettingsForm.Visible)
                    {
                        pageSettingsForm.LoadFromHandle(currentMode);
                    }
                }
            }
            if (settingsForm4 != null)
            {
                if (!settingsForm4.IsDisposed && settingsForm4.Visible)
                {
                    settingsForm4.LoadDevice(currentMode);
                }
            }
            if (settingsForm2 != null)
            {
                if (!settingsForm2.IsDisposed)
                {
                    if (settingsForm2.Visible)
                    {
                        settingsForm2.LoadSettings(currentMode);
                    }
                }
            }
            if (themeEditorForm != null)
            {
                if (!themeEditorForm.IsDisposed)
                {
                    if (themeEditorForm.Visible)
                    {
                        themeEditorForm.ApplySettings(currentMode);
                    }
                }
            }
            if (settingsForm != null)
            {
                if (!settingsForm.IsDisposed && settingsForm.Visible)
                {
                    settingsForm.LoadDevice(currentMode);
                }
            }
            if (configurationForm2 != null)
            {
                if (!configurationForm2.IsDisposed && configurationForm2.Visible)
                {
                    configurationForm2.LoadDeviceData(currentMode);
                }
            }
        }

        /// <summary>
        /// Rebuilds the panel stack from scratch. It closes every panel, then reopens the console
        /// window and each panel whose device-type test passes, placing each one directly below the
        /// last. Finally it sizes the form to fit the stack, within the screen's working area.
        /// </summary>
        private void PrepareLayout()
        {
            // Paired with ForceRepaint at the end, so the many close, show and move steps are
            // drawn once rather than one by one.
            Program.NativeMethods.SetRedraw(this);
            // Set before the first Close, so that any save-on-close or save-on-focus-loss callback
            // raised by the closing panels finds it already true.
            layingOut = true;
            // A form shown with Show is disposed when closed, so each panel below fails its
            // IsDisposed test and is built anew.
            if (consoleWindow != null)
            {
                if (!consoleWindow.IsDisposed)
                {
                    consoleWindow.Close();
                }
            }
            if (statusWindow != null)
            {
                if (!statusWindow.IsDisposed)
                {
                    statusWindow.Close();
                }
            }
            if (optionsForm3 != null)
            {
                if (!optionsForm3.IsDisposed)
                {
                    optionsForm3.Close();
                }
            }
            if (optionsForm != null && !optionsForm.IsDisposed)
            {
                optionsForm.Close();
            }
            if (pageSettingsForm != null)
            {
                if (!pageSettingsForm.IsDisposed)
                {
                    pageSettingsForm.Close();
                }
            }
            if (settingsForm4 != null)
            {
                if (!settingsForm4.IsDisposed)
                {
                    settingsForm4.Close();
                }
            }
            if (settingsForm2 != null)
            {
                if (!settingsForm2.IsDisposed)
                {
                    settingsForm2.Close();
                }
            }
            if (themeEditorForm != null)
            {
                if (!themeEditorForm.IsDisposed)
                {
                    themeEditorForm.Close();
                }
            }
            if (settingsForm != null)
            {
                if (!settingsForm.IsDisposed)
                {
                    settingsForm.Close();
                }
            }
            if (configurationForm2 != null)
            {
                if (!configurationForm2.IsDisposed)
                {
                    configurationForm2.Close();
                }
            }
            if (deviceSettingsForm != null)
            {
                if (!deviceSettingsForm.IsDisposed)
                {
                    deviceSettingsForm.Close();
                }
            }
            if (detailWindow != null)
            {
                if (!detailWindow.IsDisposed)
                {
                    detailWindow.Close();
                }
            }
            // Difference between the outer and client size, measured before any resizing. It is
            // later added back to the stack height and the console width.
            int border_width = this.Width - ClientSize.Width;
            int border_height = this.Height - ClientSize.Height;

            // Running top edge for the next panel. Each panel shown adds its height to it.
            int TopOff1 = ConstantTable.GetInt(73316);
            this.LayoutMdi((MdiLayout)ConstantTable.GetInt(73320));
            if ((consoleWindow == null) || consoleWindow.IsDisposed)
            {
                consoleWindow = new ConsoleWindow(Player, this);
            }
            // Setting MdiParent requires this form to be an MDI container, which
            // InitializeComponent sets from a table constant.
            consoleWindow.MdiParent = this;
            consoleWindow.Left = ConstantTable.GetInt(73324);
            consoleWindow.Top = TopOff1;
            // Loaded before Show, so the panel already holds the current mode's data when it first
            // paints.
            consoleWindow.DepictValueText(currentMode);
            consoleWindow.Show();
            // MyHeight carries a height remembered by the console window. If it is below the
            // threshold, the height measured after Show is stored instead and reused by later
            // rebuilds. Example: with MyHeight 0, a threshold of 1 and a shown height of 180,
            // MyHeight becomes 180 and the next top rises by 180.
            if (consoleWindow.MyHeight < ConstantTable.GetInt(73328))
            {
                consoleWindow.MyHeight = consoleWindow.Height;
            }
            TopOff1 += consoleWindow.MyHeight;
            // Like every panel after it, the status window needs Runs and a device-type match, and
            // is otherwise left closed.
            if (Runs && deviceInfo.DeviceType == ConstantTable.GetInt(73332))
            {
                if ((statusWindow == null) || statusWindow.IsDisposed)
                {
                    statusWindow = new StatusWindow(Player, this);
                }
                statusWindow.MdiParent = this;
                statusWindow.Left = ConstantTable.GetInt(73336);
                statusWindow.Top = TopOff1;
                statusWindow.DepictValueText(currentMode);
                statusWindow.Show();
                TopOff1 += statusWindow.Height;
            }
            else
            {
                if (statusWindow != null)
                {
                    if (!statusWindow.IsDisposed)
                    {
                        statusWindow.Close();
                    }
                }
            }
            // optionsForm3 is shown for any of five device types. Like the console window, it
            // advances the top by a remembered height.
            if (Runs && (deviceInfo.DeviceType == ConstantTable.GetInt(73340) ||
                deviceInfo.DeviceType == ConstantTable.GetInt(73344) ||
                deviceInfo.DeviceType == ConstantTable.GetInt(73348) ||
                deviceInfo.DeviceType == ConstantTable.GetInt(73352) ||
                deviceInfo.DeviceType == ConstantTable.GetInt(73356)))
            {
                if ((optionsForm3 == null) || optionsForm3.IsDisposed)
                {
                    optionsForm3 = new OptionsForm3(Player, this);
                }
                optionsForm3.MdiParent = this;
                optionsForm3.Left = ConstantTable.GetInt(73360);
                optionsForm3.Top = TopOff1;
                optionsForm3.LoadSettings(currentMode);
                optionsForm3.Show();
                // Same remembered-height rule as the console window, using FormHeight.
                if (optionsForm3.FormHeight < ConstantTable.GetInt(73364))
                {
                    optionsForm3.FormHeight = optionsForm3.Height;
                }
                TopOff1 += optionsForm3.FormHeight;
            }
            else
            {
                if (optionsForm3 != null && !optionsForm3.IsDisposed)
                {
                    optionsForm3.Close();
                }
            }
            // The only panel that also needs Native.Level at or above a table constant, in
            // addition to Runs and a type match.
            if (Native.Level >= (uint)ConstantTable.GetInt(73368) && Runs &&
                deviceInfo.DeviceType == ConstantTable.GetInt(73372))
            {
                if ((configurationForm2 == null) || configurationForm2.IsDisposed)
                {
                    configurationForm2 = new ConfigurationForm2(Player);
                }
                configurationForm2.MdiParent = this;
                configurationForm2.Left = ConstantTable.GetInt(73376);
                configurationForm2.Top = TopOff1;
                configurationForm2.LoadDeviceData(currentMode);
                configurationForm2.Show();
                TopOff1 += configurationForm2.Height;
            }
            else
            {
                if (configurationForm2 != null && !configurationForm2.IsDisposed)
                {
                    configurationForm2.Close();
                }
            }
            if (Runs && deviceInfo.DeviceType == ConstantTable.GetInt(73380))
            {
                if ((optionsForm == null) || optionsForm.IsDisposed)
                {
                    optionsForm = new OptionsForm(Player);
                }
                optionsForm.MdiParent = this;
                optionsForm.Left = ConstantTable.GetInt(73384);
                optionsForm.Top = TopOff1;
                optionsForm.DepictValueText(currentMode);
                optionsForm.Show();
                TopOff1 += optionsForm.Height;
            }
            else
            {
                if (optionsForm != null)
                {
                    if (!optionsForm.IsDisposed)
                    {
                        optionsForm.Close();
                    }
                }
            }
            if (Runs && deviceInfo.DeviceType == ConstantTable.GetInt(73388))
            {
                if ((pageSettingsForm == null) || pageSettingsForm.IsDisposed)
                {
                    pageSettingsForm = new PageSettingsForm(Player, this);
                }
                pageSettingsForm.MdiParent = this;
                pageSettingsForm.Left = ConstantTable.GetInt(73392);
                pageSettingsForm.Top = TopOff1;
                pageSettingsForm.LoadFromHandle(currentMode);
                pageSettingsForm.Show();
                TopOff1 += pageSettingsForm.Height;
            }
            else
            {
                if (pageSettingsForm != null)
                {
                    if (!pageSettingsForm.IsDisposed)
                    {
                        pageSettingsForm.Close();
                    }
                }
            }
            if (Runs && deviceInfo.DeviceType == ConstantTable.GetInt(73396))
            {
                if ((settingsForm4 == null) || settingsForm4.IsDisposed)
                {
                    settingsForm4 = new SettingsForm4(Player);
                }
                settingsForm4.MdiParent = this;
                settingsForm4.Left = ConstantTable.GetInt(73400);
                settingsForm4.Top = TopOff1;
                settingsForm4.LoadDevice(currentMode);
                settingsForm4.Show();
                TopOff1 += settingsForm4.Height;
            }
            else
            {
                if (settingsForm4 != null)
                {
                    if (!settingsForm4.IsDisposed)
                    {
                        settingsForm4.Close();
                    }
                }
            }
            if (Runs && deviceInfo.DeviceType == ConstantTable.GetInt(73404))
            {
                if ((settingsForm2 == null) || settingsForm2.IsDisposed)
                {
                    settingsForm2 = new SettingsForm2(Player);
                }
                settingsForm2.MdiParent = this;
                settingsForm2.Left = ConstantTable.GetInt(73408);
                settingsForm2.Top = TopOff1;
                settingsForm2.LoadSettings(currentMode);
                settingsForm2.Show();
                TopOff1 += settingsForm2.Height;
            }
            else
            {
                if (settingsForm2 != null)
                {
                    if (!settingsForm2.IsDisposed)
                    {
                        settingsForm2.Close();
                    }
                }
            }
            if (Runs && deviceInfo.DeviceType == ConstantTable.GetInt(73412))
            {
                if ((themeEditorForm == null) || themeEditorForm.IsDisposed)
                {
                    themeEditorForm = new ThemeEditorForm(Player, this);
                }
                themeEditorForm.MdiParent = this;
                themeEditorForm.Left = ConstantTable.GetInt(73416);
                themeEditorForm.Top = TopOff1;
                themeEditorForm.ApplySettings(currentMode);
                themeEditorForm.Show();
                TopOff1 += themeEditorForm.Height;
            }
            else
            {
                if (themeEditorForm != null)
                {
                    if (!themeEditorForm.IsDisposed)
                    {
                        themeEditorForm.Close();
                    }
                }
            }
            if (Runs && deviceInfo.DeviceType == ConstantTable.GetInt(73420))
            {
                if ((settingsForm == null) || settingsForm.IsDisposed)
                {
                    settingsForm = new SettingsForm(Player, this);
                }
                settingsForm.MdiParent = this;
                settingsForm.Left = ConstantTable.GetInt(73424);
                settingsForm.Top = TopOff1;
                settingsForm.LoadDevice(currentMode);
                settingsForm.Show();
                TopOff1 += settingsForm.Height;
            }
            else
            {
                if (settingsForm != null)
                {
                    if (!settingsForm.IsDisposed)
                    {
                        settingsForm.Close();
                    }
                }
            }
            // Inverted test: this panel appears for every device type except one. So after a
            // failed lookup it depends only on Runs and on how the default DeviceType compares.
            if (Runs && deviceInfo.DeviceType != ConstantTable.GetInt(73428))
            {
                if ((deviceSettingsForm == null) || deviceSettingsForm.IsDisposed)
                {
                    deviceSettingsForm = new DeviceSettingsForm(Player);
                }
                deviceSettingsForm.MdiParent = this;
                deviceSettingsForm.Left = ConstantTable.GetInt(73432);
                deviceSettingsForm.Top = TopOff1;
                deviceSettingsForm.LoadDeviceState(currentMode);
                deviceSettingsForm.Show();
                TopOff1 += deviceSettingsForm.Height;
            }
            else
            {
                if (deviceSettingsForm != null)
                {
                    if (!deviceSettingsForm.IsDisposed)
                    {
                        deviceSettingsForm.Close();
                    }
                }
            }
            // The detail window is shown for either of two device types.
            if (Runs && (deviceInfo.DeviceType == ConstantTable.GetInt(73436) ||
                deviceInfo.DeviceType == ConstantTable.GetInt(73440)))
            {
                if ((detailWindow == null) || detailWindow.IsDisposed)
                {
                    detailWindow = new DetailWindow(Player);
                }
                detailWindow.MdiParent = this;
                detailWindow.Left = ConstantTable.GetInt(73444);
                detailWindow.Top = TopOff1;
                detailWindow.DepictValueText(currentMode);
                detailWindow.Show();
                TopOff1 += detailWindow.Height;
            }
            else
            {
                if (detailWindow != null)
                {
                    if (!detailWindow.IsDisposed)
                    {
                        detailWindow.Close();
                    }
                }
            }

            // Stack bottom plus border plus a scaled bottom margin. For example, with a stack
            // ending at 420, a border height of 39 and a margin scaling to 10, the result is 469.
            this.ClientHeight = TopOff1 + border_height + Player.ScaleToHeight(ConstantTable.GetInt(73448));
            Rectangle r = Screen.GetWorkingArea(this);
            // When that height exceeds the working area less a scaled margin, the height is capped
            // to the working area less a second scaled amount.
            if (this.ClientHeight > r.Height - Player.ScaleToHeight(ConstantTable.GetInt(73452)))
            {
                this.ClientHeight = r.Height - Player.ScaleToHeight(ConstantTable.GetInt(73456));
                // Only the capped case adds this scaled extra width.
                border_width += Player.ScaleToWidth(ConstantTable.GetInt(73460));
            }

            // Width follows the console window's width alone. Other panels do not affect it.
            this.ClientWidth = consoleWindow.Width + border_width + Player.ScaleToWidth(ConstantTable.GetInt(73464));
            // The computed outer sizes are applied as Height and Width, so the border is counted
            // once.
            this.Height = this.ClientHeight;
            this.Width = this.ClientWidth;
            // Cleared before the repaint, so UpdateChildModes works again once the new panels are
            // in place.
            layingOut = false;
            Program.NativeMethods.ForceRepaint(this);
        }

        /// <summary>
        /// Whenever this form activates, focus goes to the console window if it is open and
        /// visible. A flag from the constant table is passed to its Focus overload.
        /// </summary>
        private void MainForm5_Activated(object sender, EventArgs e)
        {
            if (consoleWindow != null)
            {
                if (!consoleWindow.IsDisposed && consoleWindow.Visible)
                {
                    consoleWindow.Focus(ConstantTable.GetInt(73468) != 0);
                }
            }
        }
        #endregion
        #region Load event

        /// <summary>
        /// Wired up in InitializeComponent. No panels are built here; that happens only through
        /// ApplyMode.
        /// </summary>
        private void MainForm5_Load(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Standard designer disposal: components is disposed only on an explicit dispose and only
        /// when it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup inside SuspendLayout and ResumeLayout, with every property taken
        /// from the constant and string tables. PrepareLayout's MdiParent assignments only work if
        /// the IsMdiContainer constant yields true. The Activated and Load handlers are attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(ConstantTable.GetFloat(73472), ConstantTable.GetFloat(73476));
            this.AutoScaleMode = (AutoScaleMode)ConstantTable.GetInt(73480);
            this.ClientSize = new Size(ConstantTable.GetInt(73484), ConstantTable.GetInt(73488));
            this.FormBorderStyle = (FormBorderStyle)ConstantTable.GetInt(73492);
            this.IsMdiContainer = ConstantTable.GetInt(73496) != 0;
            this.MaximizeBox = ConstantTable.GetInt(73500) != 0;
            this.MinimizeBox = ConstantTable.GetInt(73504) != 0;
            this.MinimumSize = new Size(ConstantTable.GetInt(73508), ConstantTable.GetInt(73512));
            this.Name = StringTable.GetText(99933);
            this.ShowIcon = ConstantTable.GetInt(73516) != 0;
            this.ShowInTaskbar = ConstantTable.GetInt(73520) != 0;
            this.StartPosition = (FormStartPosition)ConstantTable.GetInt(73524);
            this.Text = StringTable.GetText(99962);
            this.Activated += new EventHandler(this.MainForm5_Activated);
            this.Load += new EventHandler(this.MainForm5_Load);
            this.ResumeLayout(ConstantTable.GetInt(73528) != 0);
        }
    }

}

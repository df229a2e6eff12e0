/*
 * Restores owned windows, shows reusable input and confirmation dialogs, and runs the form's load
 * sequence. Each dialog or owned window sits in a static FlagStore slot, so one instance is reused
 * while it is alive and rebuilt once it is disposed. HandleLoad moves a splash screen through its
 * stages. It checks a native version and may exit early, then adjusts buttons by native level,
 * records DPI and lays out the form. Next it may open a pending path, and last it loads items and
 * entries before closing the splash.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shows this form, then each stored window that exists, is not disposed and has its
        /// matching FlagStore flag set; afterwards all six flags are reloaded from ConstantTable.
        /// </summary>
        public void RestoreOwnedWindows()
        {
            // The owner is shown first so that the owned windows shown after it come up alongside
            // a visible owner.
            base.Show();
            if (FlagStore.Component17 != null)
            {
                if (!FlagStore.Component17.IsDisposed && FlagStore.FeatureFlag1)
                {
                    FlagStore.Component17.Show();
                }
            }
            if (FlagStore.Component08 != null)
            {
                if (!FlagStore.Component08.IsDisposed && FlagStore.FeatureFlag2)
                {
                    FlagStore.Component08.Show();
                }
            }
            if (FlagStore.Component15 != null)
            {
                if (!FlagStore.Component15.IsDisposed && FlagStore.FeatureFlag3)
                {
                    FlagStore.Component15.Show();
                }
            }
            if (FlagStore.Component16 != null)
            {
                if (!FlagStore.Component16.IsDisposed && FlagStore.FeatureFlag4)
                {
                    FlagStore.Component16.Show();
                }
            }
            if (FlagStore.Component06 != null)
            {
                if (!FlagStore.Component06.IsDisposed && FlagStore.FeatureFlag5)
                {
                    FlagStore.Component06.Show();
                }
            }
            if (FlagStore.Component03 != null)
            {
                if (!FlagStore.Component03.IsDisposed && FlagStore.FeatureFlag6)
                {
                    FlagStore.Component03.Show();
                }
            }
            // The flags are overwritten only after the Show calls, so this call used their earlier
            // values. The next call sees these table values unless other code changes them.
            FlagStore.FeatureFlag1 = (ConstantTable.GetInt(77108) != 0);
            FlagStore.FeatureFlag2 = (ConstantTable.GetInt(77112) != 0);
            FlagStore.FeatureFlag3 = (ConstantTable.GetInt(77116) != 0);
            FlagStore.FeatureFlag4 = (ConstantTable.GetInt(77120) != 0);
            FlagStore.FeatureFlag5 = (ConstantTable.GetInt(77124) != 0);
            FlagStore.FeatureFlag6 = (ConstantTable.GetInt(77128) != 0);
        }
        
        /// <summary>
        /// Reuses a single input dialog, creating it again if it is missing or disposed. Whichever
        /// way the dialog closes, cancelled is set and a string is returned.
        /// </summary>
        public string ShowLoginDialog(string title, string message, string label, string defaultValue, InputKind.Style mode, ref bool cancelled)
        {
            if (FlagStore.Component09 == null || FlagStore.Component09.IsDisposed)
            {
                FlagStore.Component09 = new InputKind();
                // Registering it as an owned form ties the dialog to this form, which in WinForms
                // means it stays above the form and is minimized and closed with it.
                AddOwnedForm(FlagStore.Component09);
            }
            FlagStore.Component09.Setup(title, message, label, defaultValue, mode);
            DialogResult answer = FlagStore.Component09.ShowDialog();
            // Only a result equal to the table-supplied DialogResult returns the typed text. Any
            // other result leaves defaultValue as the answer.
            if (answer == (DialogResult)ConstantTable.GetInt(77132))
            {
                cancelled = (ConstantTable.GetInt(77136) != 0);
                return FlagStore.Component09.GetText();
            }
            cancelled = (ConstantTable.GetInt(77140) != 0);
            return defaultValue;
        }
        
        /// <summary>
        /// Same reuse-or-recreate pattern as the input dialog, but the caller gets the raw
        /// DialogResult to interpret.
        /// </summary>
        private DialogResult ShowConfirmDialog(string text, string title, string message)
        {
            if (FlagStore.Component10 == null || FlagStore.Component10.IsDisposed)
            {
                FlagStore.Component10 = new ConfirmDialog();
                AddOwnedForm(FlagStore.Component10);
            }
            FlagStore.Component10.Setup(text, title, message);
            DialogResult answer = FlagStore.Component10.ShowDialog();
            return answer;
        }
        
        /// <summary>
        /// Load handler that drives the splash status text through each stage. Both failure paths
        /// close the splash and exit before any layout or file work happens.
        /// </summary>
        private void HandleLoad(object sender, EventArgs e)
        {
            this.AllowMenuToggle = (ConstantTable.GetInt(77144) != 0);
            this.editLockCount = ConstantTable.GetInt(77148);
            this.isDragging = (ConstantTable.GetInt(77152) != 0);
            this.Caption = base.ProductName;
            int version = ConstantTable.GetInt(77156);
            string errorText = "";
            Program.SetSplashStatus(StringTable.GetText(103622));
            // Both native calls share this try, so an exception from either one aborts startup
            // with a message that includes the exception text.
            try
            {
                version = Native.GetVersion(Native.VersionQuery);
                errorText = Native.ErrorHandling.GetErrorText(version);
            }
            catch (Exception ex)
            {
                this.isClosing = (ConstantTable.GetInt(77160) != 0);
                MessageBox.Show(string.Concat(StringTable.GetText(103637), ex.Message, StringTable.GetText(103758)), StringTable.GetText(103849), (MessageBoxButtons)ConstantTable.GetInt(77164), (MessageBoxIcon)ConstantTable.GetInt(77168));
                Program.CloseSplash();
                Application.Exit();
                // Application.Exit does not stop this method, so without the return the rest of
                // the load would still run.
                return;
            }
            // A version at or below the table threshold also aborts. Its message joins text, the
            // numeric version and the native error text for that version.
            if (version <= ConstantTable.GetInt(77172))
            {
                this.isClosing = (ConstantTable.GetInt(77176) != 0);
                // The array size and slot positions both come from the table, and string.Concat
                // joins the slots in index order.
                object[] parts = new object[ConstantTable.GetInt(77180)];
                parts[ConstantTable.GetInt(77184)] = StringTable.GetText(103862);
                parts[ConstantTable.GetInt(77188)] = version;
                parts[ConstantTable.GetInt(77192)] = StringTable.GetText(2993);
                parts[ConstantTable.GetInt(77196)] = errorText;
                parts[ConstantTable.GetInt(77200)] = StringTable.GetText(103758);
                MessageBox.Show(string.Concat(parts), StringTable.GetText(103849), (MessageBoxButtons)ConstantTable.GetInt(77204), (MessageBoxIcon)ConstantTable.GetInt(77208));
                Program.CloseSplash();
                Application.Exit();
                return;
            }
            // A single specific version value overrides the AllowMenuToggle setting made at the
            // start of the load.
            if (version == ConstantTable.GetInt(77212))
            {
                this.AllowMenuToggle = (ConstantTable.GetInt(77216) != 0);
            }
            this.isClosing = (ConstantTable.GetInt(77220) != 0);
            Program.SetSplashStatus(StringTable.GetText(103985));
            // When the native level is below the threshold, the buttons lose their images, since
            // an empty ImageKey shows none. Some buttons also get new text or are hidden.
            if (Native.Level < (uint)ConstantTable.GetInt(77224))
            {
                this.ButtonConfigure.ImageKey = "";
                this.ButtonPrevious.ImageKey = "";
                this.ButtonExit.ImageKey = "";
                this.ButtonDefault.Text = StringTable.GetText(86591);
                this.ButtonDefault.ImageKey = "";
                this.ButtonSettings.Visible = (ConstantTable.GetInt(77228) != 0);
                this.ButtonView.Visible = (ConstantTable.GetInt(77232) != 0);
                this.LogoImageLeft.Visible = (ConstantTable.GetInt(77236) != 0);
                this.LogoImageRight.Visible = (ConstantTable.GetInt(77240) != 0);
                this.ButtonRepair.Text = StringTable.GetText(103998);
                this.ButtonRepair.ImageKey = "";
                this.ButtonClose.Text = StringTable.GetText(50640);
                this.ButtonClose.ImageKey = "";
                this.ButtonBack.ImageKey = "";
                this.ButtonNext.Text = StringTable.GetText(104025);
                this.ButtonNext.ImageKey = "";
                this.ButtonFinish.Text = StringTable.GetText(104044);
                this.ButtonFinish.ImageKey = "";
                // Finish is moved onto Next's row and stretched from Advanced's left edge to
                // Apply's right edge. For example, with Advanced.Left of 100 and Apply.Right of
                // 300 it becomes 200 wide, covering the two buttons hidden just below.
                this.ButtonFinish.Left = this.ButtonAdvanced.Left;
                this.ButtonFinish.Top = this.ButtonNext.Top;
                this.ButtonFinish.Width = this.ButtonApply.Right - this.ButtonFinish.Left;
                this.ButtonFinish.Height = this.ButtonNext.Height;
                this.ButtonAdvanced.Visible = (ConstantTable.GetInt(77244) != 0);
                this.ButtonApply.Visible = (ConstantTable.GetInt(77248) != 0);
                this.ButtonLicense.ImageKey = "";
                this.ButtonBrowse.ImageKey = "";
                this.ButtonBrowse.Width = ConstantTable.GetInt(77252);
                this.ButtonDetails.Visible = (ConstantTable.GetInt(77256) != 0);
                this.ButtonRemove.ImageKey = "";
                this.ButtonReset.ImageKey = "";
                this.ButtonLaunch.ImageKey = "";
                this.ButtonRetry.ImageKey = "";
                this.ButtonSkip.Text = StringTable.GetText(33918);
                this.ButtonSkip.ImageKey = "";
                this.ButtonInstall.Text = StringTable.GetText(104053);
                this.ButtonInstall.ImageKey = "";
                this.ButtonUpdate.ImageKey = "";
                this.ButtonAbout.ImageKey = "";
                this.ButtonOptions.ImageKey = "";
                this.ButtonHelp.ImageKey = "";
            }
            // DPI is read once from a temporary Graphics object, which is disposed right away.
            Graphics graphics = base.CreateGraphics();
            this.DpiX = graphics.DpiX;
            this.DpiY = graphics.DpiY;
            graphics.Dispose();
            this.UpdateTitle();
            this.IsModified = (ConstantTable.GetInt(77260) != 0);
            this.CurrentLevel = ConstantTable.GetFloat(77264);
            // The resize handler is called directly with the load's arguments so that sizing runs
            // once before the startup layout.
            this.OnFormResize(sender, e);
            this.ApplyStartupLayout();
            this.verboseLogging = (ConstantTable.GetInt(77268) != 0);
            this.RefreshTimer.Enabled = (ConstantTable.GetInt(77272) != 0);
            // pendingPath must be non-null here because its Length is read with no check.
            if (this.pendingPath.Length > ConstantTable.GetInt(77276))
            {
                Program.SetSplashStatus(StringTable.GetText(104072));
                int openResult = Native.DeviceSession.Open(this.pendingPath);
                // Results below the threshold fall back to AddFile. Otherwise the file is opened,
                // after the last native error is reported if the result is above a second
                // threshold, and two specific results pass an extra flag. The device session is
                // closed only on this open branch.
                if (openResult >= ConstantTable.GetInt(77280))
                {
                    if (openResult > ConstantTable.GetInt(77284))
                    {
                        Native.ErrorHandling.ReportLastError();
                    }
                    if (openResult == ConstantTable.GetInt(77288) || openResult == ConstantTable.GetInt(77292))
                    {
                        this.OpenFile(this.pendingPath, ConstantTable.GetInt(77296) != 0);
                    }
                    else
                    {
                        this.OpenFile(this.pendingPath);
                    }
                    Native.DeviceSession.Close();
                }
                else
                {
                    this.AddFile(this.pendingPath);
                }
            }
            Program.SetSplashStatus(StringTable.GetText(104101));
            // Items and entries load last, so they see any file opened above, and the splash
            // closes only after both finish.
            this.ReloadItems((uint)ConstantTable.GetInt(77300));
            this.LoadEntries((uint)ConstantTable.GetInt(77304));
            Program.CloseSplash();
        }
    }
}

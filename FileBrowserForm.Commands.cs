using System;
using System.Windows.Forms;

namespace App
{
    public partial class FileBrowserForm : Form
    {
        private void HandleCommand1Click(object sender, EventArgs e)
        {
            SelectItem((uint)ConstantTable.GetInt(20056));
        }

        private void HandleCommand2Click(object sender, EventArgs e)
        {
            SelectItem((uint)ConstantTable.GetInt(20060));
        }

        private void HandleCommand3Click(object sender, EventArgs e)
        {
            SelectItem((uint)ConstantTable.GetInt(20064));
        }

        private void HandleCommand4Click(object sender, EventArgs e)
        {
            SelectItem((uint)ConstantTable.GetInt(20068));
        }

        private void HandleCommand5Click(object sender, EventArgs e)
        {
            SelectItem((uint)ConstantTable.GetInt(20072));
        }

        private void HandleCommand6Click(object sender, EventArgs e)
        {
            SelectItem((uint)ConstantTable.GetInt(20076));
        }

        private void HandleCommand7Click(object sender, EventArgs e)
        {
            SelectItem((uint)ConstantTable.GetInt(20080));
        }

        /// <summary>
        /// Each section releases its own thumbnail key, 20084 + 4 × (N − 1); section 15 gives
        /// 20140.
        /// </summary>
        private void PaintSection1(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20084));
        }

        private void PaintSection2(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20088));
        }

        private void PaintSection3(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20092));
        }

        private void PaintSection4(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20096));
        }

        private void PaintSection5(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20100));
        }

        private void PaintSection6(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20104));
        }

        private void PaintSection7(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20108));
        }

        private void PaintSection8(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20112));
        }

        private void PaintSection9(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20116));
        }

        private void PaintSection10(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20120));
        }

        private void PaintSection11(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20124));
        }

        private void PaintSection12(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20128));
        }

        private void PaintSection13(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20132));
        }

        private void PaintSection14(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20136));
        }

        private void PaintSection15(object sender, PaintEventArgs e)
        {
            ReleaseThumbnail((uint)ConstantTable.GetInt(20140));
        }

        private void HandleAboutClick(object sender, EventArgs e)
        {
            ShowAboutDialog();
        }

        private void ShowAboutDialog()
        {
            AboutForm aboutForm = new AboutForm();
            AddOwnedForm(aboutForm);
            // ShowDialog does not dispose the form on close, so ownership is removed and the form
            // disposed afterwards.
            aboutForm.ShowDialog();
            RemoveOwnedForm(aboutForm);
            aboutForm.Dispose();
        }

        private void HandleOptionsClick(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void HandleScroll(object sender, ScrollEventArgs e)
        {
            // Scrolling does not refresh thumbnails while isDirty is set.
            if (isDirty)
            {
                return;
            }
            // The trailing "!= false" adds nothing; the argument is true exactly when the table
            // entry is nonzero.
            RefreshThumbnails(ConstantTable.GetInt(20144) != 0 != false);
        }

        private void UpdateToggleVisibility()
        {
            bool showButton = ConstantTable.GetInt(20148) != 0;
            // Only mode 0 consults the native session; every other mode keeps the table default.
            if (dialogMode == 0u)
            {
                Native.Session.DeviceInfo deviceInfo = Native.Session.Uptime();
                // Overrides apply only when the native call reports no error; otherwise the
                // default from the first table entry stays.
                if (Native.LastError == 0)
                {
                    // The comparison is unsigned, so negative values from either side act as very
                    // large numbers.
                    if ((uint)deviceInfo < (uint)ConstantTable.GetInt(20152))
                    {
                        showButton = ConstantTable.GetInt(20156) != 0;
                    }
                    // This check comes after the uptime comparison, so when AllowMenuToggle is set
                    // its value overrides the one from that comparison.
                    if (config.AllowMenuToggle)
                    {
                        showButton = ConstantTable.GetInt(20160) != 0;
                    }
                }
            }
            // The button is visible only when showButton, as 0 or 1, equals the table entry, so
            // changing either the showButton logic or that entry flips visibility.
            cancelButton.Visible = (showButton ? 1 : 0) == ConstantTable.GetInt(20164);
        }

        private void HandleOptionsDialogClick(object sender, EventArgs e)
        {
            ActivationForm activationForm = new ActivationForm(config);
            AddOwnedForm(activationForm);
            activationForm.ShowDialog();
            RemoveOwnedForm(activationForm);
            activationForm.Dispose();
            // This runs after the dialog returns so the cancel button matches the state at that
            // point.
            UpdateToggleVisibility();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs even when components is null.
            base.Dispose(disposing);
        }
    }
}

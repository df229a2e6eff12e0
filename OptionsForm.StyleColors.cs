/*
 * Handles the style and color controls of the options form. Each color button seeds the shared
 * Native.ColorPicker with its preview's current color and shows the dialog. On an accepted result,
 * it copies the color into the preview and a field of options, then calls SaveSettings. Several
 * handlers also set a checkbox while isSuspended is assigned around that change. The Refresh and
 * Changed handlers that test isSuspended return early while it is true.
 */
using System;
using System.Windows.Forms;

namespace App {
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning an explicit
            // Dispose call rather than a finalizer; base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnPrimaryColorClick(object sender, EventArgs e)
        {
            // The picker is one shared instance, so it is seeded here; without this it would open
            // on whatever color the previous handler left in it.
            Native.ColorPicker.Color = primaryColorPreview.BackColor;
            // Nothing changes unless the dialog result, cast to int, equals the table value; any
            // other result leaves both the preview and options untouched.
            if ((int) Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41436))
            {
                primaryColorPreview.BackColor = Native.ColorPicker.Color;
                primaryColorPreview.Refresh();
                // ToArgb returns a signed int, which is masked with a table value before being
                // reinterpreted as uint, so only the bits that mask keeps reach accentColor.
                options.accentColor = (uint) (Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41440));
                SaveSettings();
            }
        }

        private void OnPrimaryRefresh(object sender, EventArgs e)
        {
            if (isSuspended)
                return;
            SaveSettings();
        }

        private void OnTertiaryColorClick(object sender, EventArgs e)
        {
            // Same flow as the primary color handler, but it also updates syncCheck after storing
            // highlightColor.
            Native.ColorPicker.Color = syncIcon.BackColor;
            if ((int) Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41444))
            {
                syncIcon.BackColor = Native.ColorPicker.Color;
                syncIcon.Refresh();
                options.highlightColor = (uint) (Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41448));
				// syncCheck is assigned between two writes of isSuspended; handlers that test the
				// flag skip their save while it is true, and this handler still calls SaveSettings
				// itself below.
				isSuspended = ConstantTable.GetInt(41452) != 0;
				syncCheck.Checked =
					ConstantTable.GetInt(41456) != 0;
				isSuspended = ConstantTable.GetInt(41460) != 0;
                SaveSettings();
            }
        }

        private void OnTertiaryRefresh(object sender, EventArgs e)
        {
            if (isSuspended)
                return;
            SaveSettings();
        }

        private void OnSecondaryColorClick(object sender, EventArgs e)
        {
            // Same flow as the other color handlers; the chosen color goes to shadowColor and
            // indexCheck is set under the isSuspended assignments.
            Native.ColorPicker.Color = secondaryColorPreview.BackColor;
            if ((int) Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41464))
            {
                secondaryColorPreview.BackColor = Native.ColorPicker.Color;
                secondaryColorPreview.Refresh();
                options.shadowColor = (uint) (Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41468));
				isSuspended = ConstantTable.GetInt(41472) != 0;
				indexCheck.Checked =
	                                                    ConstantTable.GetInt(41476) != 0;
				isSuspended = ConstantTable.GetInt(41480) != 0;
                SaveSettings();
            }
        }

        private void OnSecondaryRefresh(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void OnShortcutKeyDown(object sender, KeyEventArgs e)
        {
            // Any of three key codes from the table triggers the update; every other key passes
            // through without touching backupCheck or saving.
            if (((int) e.KeyCode == ConstantTable.GetInt(41484)) ||
                ((int) e.KeyCode == ConstantTable.GetInt(41488)) ||
                ((int) e.KeyCode == ConstantTable.GetInt(41492)))
            {
				isSuspended = ConstantTable.GetInt(41496) != 0;
				backupCheck.Checked =
	                                                 ConstantTable.GetInt(41500) != 0;
				isSuspended = ConstantTable.GetInt(41504) != 0;
                SaveSettings();
                // Whether the key press is also kept from reaching the control depends on the
                // table value.
                e.SuppressKeyPress = ConstantTable.GetInt(41508) != 0;
            }
        }

        private void OnBorderColorClick(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = backupIcon.BackColor;
            if ((int) Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41512))
            {
                backupIcon.BackColor = Native.ColorPicker.Color;
                backupIcon.Refresh();
                // The color chosen through backupIcon is stored in textColor, and backupCheck is
                // then set the same way the shortcut handler sets it.
                options.textColor = (uint) (Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41516));
				isSuspended = ConstantTable.GetInt(41520) != 0;
				backupCheck.Checked =
	                                                 ConstantTable.GetInt(41524) != 0;
				isSuspended = ConstantTable.GetInt(41528) != 0;
                SaveSettings();
            }
        }

        private void OnBorderRefresh(object sender, EventArgs e)
        {
            if (isSuspended)
                return;
            SaveSettings();
        }

        private void OnAccentRefresh(object sender, EventArgs e)
        {
            if (isSuspended)
                return;
            SaveSettings();
        }

		private void OnAccentColorClick(object sender, EventArgs e)
        {
            Native.ColorPicker.Color = accentColorPreview.BackColor;
            if ((int) Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(41532))
            {
                accentColorPreview.BackColor = Native.ColorPicker.Color;
                accentColorPreview.Refresh();
                // The color chosen through accentColorPreview is stored in backgroundColor, not in
                // accentColor.
                options.backgroundColor = (uint) (Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(41536));
				isSuspended = ConstantTable.GetInt(41540) != 0;
				borderCheck.Checked =
	                                                 ConstantTable.GetInt(41544) != 0;
				isSuspended = ConstantTable.GetInt(41548) != 0;
                SaveSettings();
            }
        }

        private void OnWidthChanged(object sender, EventArgs e)
        {
            // The guard stops changes made while isSuspended is true from writing Width, touching
            // borderCheck or saving.
            if (isSuspended)
                return;
            // The control's value is narrowed to a byte before it is stored, since Width is kept
            // in a byte-sized field.
            options.Width = (byte)limitBox.Value;
			isSuspended = ConstantTable.GetInt(41552) != 0;
			borderCheck.Checked =
	                                                 ConstantTable.GetInt(41556) != 0;
			isSuspended = ConstantTable.GetInt(41560) != 0;
            SaveSettings();
        }

		private void OnOverrideChanged(object sender, EventArgs e)
        {
            if (isSuspended)
                return;
			// borderCheck is set before the fontStyle bit is updated, so the single SaveSettings
			// call at the end records both changes.
			isSuspended = ConstantTable.GetInt(41564) != 0;
			borderCheck.Checked =
	                                    ConstantTable.GetInt(41568) != 0;
			isSuspended = ConstantTable.GetInt(41572) != 0;
			// The override bit is set when limitCheck is checked and masked out otherwise. The
			// other bits in fontStyle are kept, and the result is narrowed back to a byte.
			if (limitCheck.Checked)
                options.fontStyle = (byte) (options.fontStyle | ConstantTable.GetInt(41576));
            else
                options.fontStyle = (byte) (options.fontStyle & ConstantTable.GetInt(41580));
            SaveSettings();
        }

        private void OnOpacityChanged(object sender, EventArgs e)
        {
            if (isSuspended)
                return;
            // As with Width, the value is narrowed to a byte. backupCheck is then set under the
            // isSuspended assignments before the save.
            options.Opacity = (byte)depthBox.Value;
			isSuspended = ConstantTable.GetInt(41584) != 0;
			backupCheck.Checked =
	                                                 ConstantTable.GetInt(41588) != 0;
			isSuspended = ConstantTable.GetInt(41592) != 0;
            SaveSettings();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public partial class OptionsForm2 : Form
    {
        // ─── OnEnableShadowChanged ───
        private void OnEnableShadowChanged(
            object sender, EventArgs e)
        {
            // While suppressEvents is set, the form is updating its own controls, so the change is
            // ignored and nothing is committed.
            if (this.suppressEvents) return;

            // The flag is set when checked and cleared with an AND mask when unchecked; the byte
            // casts keep the result within Flags.
            if (this.enableShadowCheckBox.Checked)
                this.settings.Flags |=
                    (byte)Constants.GetValue(32784);
            else
                this.settings.Flags &=
                    (byte)Constants.GetValue(32788);

            this.CommitSettings2();
        }

        // ─── ApplyShadowPreset ───
        private void ApplyShadowPreset(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // The preset sets the checkbox itself, so handlers are suppressed while it does;
            // otherwise the checkbox's own changed handler would run and commit before the flags
            // are complete.
            this.suppressEvents = Constants.GetValue(32792) != 0;
            this.enableShadowCheckBox.Checked = Constants.GetValue(32796) != 0;
            // The checkbox change was suppressed, so the flag it controls is set here directly to
            // keep settings in step with the control.
            this.settings.Flags |=
                (byte)Constants.GetValue(32800);
            // Handlers are re-enabled before the commit so later user edits are processed again;
            // if the preset throws before this line, events stay suppressed.
            this.suppressEvents = Constants.GetValue(32804) != 0;

            // The preset also syncs a second flag from the outline checkbox's current state, so
            // that flag matches its control after the commit.
            if (this.enableOutlineCheckBox.Checked)
                this.settings.Flags |=
                    (byte)Constants.GetValue(32808);
            else
                this.settings.Flags &=
                    (byte)Constants.GetValue(32812);

            this.CommitSettings2();
        }

        // ─── OnEnableBorderChanged ───
        private void OnEnableBorderChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            if (this.enableBorderCheckBox.Checked)
                this.settings.Flags |=
                    (byte)Constants.GetValue(32816);
            else
                this.settings.Flags &=
                    (byte)Constants.GetValue(32820);

            this.CommitSettings2();
        }

        // ─── ApplyBorderPreset ───
        private void ApplyBorderPreset(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // Same suppress, set, re-enable order as the shadow preset, so the border checkbox
            // change does not trigger its own commit.
            this.suppressEvents = Constants.GetValue(32824) != 0;
            this.enableBorderCheckBox.Checked = Constants.GetValue(32828) != 0;
            this.settings.Flags |=
                (byte)Constants.GetValue(32832);
            this.suppressEvents = Constants.GetValue(32836) != 0;

            // The glow flag follows the glow checkbox as it stands now, not a preset value.
            if (this.enableGlowCheckBox.Checked)
                this.settings.Flags |=
                    (byte)Constants.GetValue(32840);
            else
                this.settings.Flags &=
                    (byte)Constants.GetValue(32844);

            this.CommitSettings2();
        }

        // ─── OnEnableGlowChanged ───
        private void OnEnableGlowChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // This handler reads the reflection checkbox, not a glow checkbox, and changes the
            // flag from that state.
            if (this.enableReflectionCheckBox.Checked)
                this.settings.Flags |=
                    (byte)Constants.GetValue(32848);
            else
                this.settings.Flags &=
                    (byte)Constants.GetValue(32852);

            this.CommitSettings2();
        }

        // ─── ApplyGlowPreset ───
        private void ApplyGlowPreset(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // The reflection checkbox is set with events suppressed, and its flag is then set
            // directly below.
            this.suppressEvents = Constants.GetValue(32856) != 0;
            this.enableReflectionCheckBox.Checked = Constants.GetValue(32860) != 0;
            this.suppressEvents = Constants.GetValue(32864) != 0;
            this.settings.Flags |=
                (byte)Constants.GetValue(32868);

            if (this.enableBevelCheckBox.Checked)
                this.settings.Flags |=
                    (byte)Constants.GetValue(32872);
            else
                this.settings.Flags &=
                    (byte)Constants.GetValue(32876);

            this.CommitSettings2();
        }

        // ─── ApplyGlowOptionsPreset ───
        private void ApplyGlowOptionsPreset(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // Same order as ApplyGlowPreset, but the second synced flag follows the emboss
            // checkbox instead of the bevel checkbox.
            this.suppressEvents = Constants.GetValue(32880) != 0;
            this.enableReflectionCheckBox.Checked = Constants.GetValue(32884) != 0;
            this.suppressEvents = Constants.GetValue(32888) != 0;
            this.settings.Flags |=
                (byte)Constants.GetValue(32892);

            if (this.enableEmbossCheckBox.Checked)
                this.settings.Flags |=
                    (byte)Constants.GetValue(32896);
            else
                this.settings.Flags &=
                    (byte)Constants.GetValue(32900);

            this.CommitSettings2();
        }

        // ─── OnGlowOpacityChanged ───
        private void OnGlowOpacityChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // Changing this value also turns the reflection checkbox on without firing its
            // handler, and sets its flag directly, so the new opacity takes effect at once.
            this.suppressEvents = Constants.GetValue(32904) != 0;
            this.enableReflectionCheckBox.Checked = Constants.GetValue(32908) != 0;
            this.suppressEvents = Constants.GetValue(32912) != 0;
            this.settings.Flags |=
                (byte)Constants.GetValue(32916);

            // The decimal from the up-down control is converted to a byte; the control's Minimum
            // and Maximum decide which values reach this conversion.
            this.settings.ReflectionOpacity =
                (byte)this.reflectionOpacityUpDown.Value;

            this.CommitSettings2();
        }

        // ─── OnGlowSizeChanged ───
        private void OnGlowSizeChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // Same as the opacity handler: the reflection option is switched on before the size is
            // stored.
            this.suppressEvents = Constants.GetValue(32920) != 0;
            this.enableReflectionCheckBox.Checked = Constants.GetValue(32924) != 0;
            this.suppressEvents = Constants.GetValue(32928) != 0;
            this.settings.Flags |=
                (byte)Constants.GetValue(32932);

            // This size is stored as a signed byte, unlike the other sizes, so negative values are
            // allowed here.
            this.settings.ReflectionSize =
                (sbyte)this.reflectionSizeUpDown.Value;

            this.CommitSettings2();
        }

        // ─── OnPickShadowColorClicked ───
        private void OnPickShadowColorClicked(
            object sender, EventArgs e)
        {
            // The shared picker starts at the colour box's current colour, so cancelling leaves
            // both the box and the settings unchanged.
            NativeMethods.ColorPicker.Color =
                this.accentColorBox.BackColor;

            if (NativeMethods.ColorPicker.ShowDialog() ==
                (DialogResult)Constants.GetValue(32936))
            {
                this.accentColorBox.BackColor =
                    NativeMethods.ColorPicker.Color;
                // Refresh repaints the swatch at once, before the commit below redraws the
                // display.
                this.accentColorBox.Refresh();

                // Only part of the ARGB value is kept, as the mask gives it, before storing it as
                // an unsigned colour.
                this.settings.AccentColor =
                    (uint)(NativeMethods.ColorPicker.Color.ToArgb() & Constants.GetValue(32940));

                this.CommitSettings2();
            }
        }

        // ─── OnShadowSettingChanged ───
        private void OnShadowSettingChanged(
            object sender, EventArgs e)
        {
            // Only a commit happens here; the value is presumably read from the control inside
            // CommitSettings2.
            if (this.suppressEvents) return;
            this.CommitSettings2();
        }

        // ─── OnPickHighlightColorClicked ───
        private void OnPickHighlightColorClicked(
            object sender, EventArgs e)
        {
            NativeMethods.ColorPicker.Color =
                this.highlightColorBox.BackColor;

            if (NativeMethods.ColorPicker.ShowDialog() ==
                (DialogResult)Constants.GetValue(32944))
            {
                this.highlightColorBox.BackColor =
                    NativeMethods.ColorPicker.Color;
                this.highlightColorBox.Refresh();

                this.settings.HighlightColor =
                    (uint)(NativeMethods.ColorPicker.Color.ToArgb() & Constants.GetValue(32948));

                // Picking a highlight colour also sets the invert checkbox, with events suppressed
                // so its handler does not commit a second time.
                this.suppressEvents = Constants.GetValue(32952) != 0;
                this.invertCheckBox.Checked = Constants.GetValue(32956) != 0;
                this.suppressEvents = Constants.GetValue(32960) != 0;

                this.CommitSettings2();
            }
        }

        // ─── OnHighlightSettingChanged ───
        private void OnHighlightSettingChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;
            this.CommitSettings2();
        }

        // ─── OnPickAccentColorClicked ───
        private void OnPickAccentColorClicked(
            object sender, EventArgs e)
        {
            NativeMethods.ColorPicker.Color =
                this.shadowColorBox.BackColor;

            if (NativeMethods.ColorPicker.ShowDialog() ==
                (DialogResult)Constants.GetValue(32964))
            {
                this.shadowColorBox.BackColor =
                    NativeMethods.ColorPicker.Color;
                this.shadowColorBox.Refresh();

                this.settings.ShadowColor =
                    (uint)(NativeMethods.ColorPicker.Color.ToArgb() & Constants.GetValue(32968));

                // Picking this colour also sets the blur checkbox, with its handler kept from
                // running.
                this.suppressEvents = Constants.GetValue(32972) != 0;
                this.enableBlurCheckBox.Checked = Constants.GetValue(32976) != 0;
                this.suppressEvents = Constants.GetValue(32980) != 0;

                this.CommitSettings2();
            }
        }

        // ─── OnOutlineWidthChanged ───
        private void OnOutlineWidthChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            // Changing the outline width also sets the blur checkbox, without running its handler.
            this.suppressEvents = Constants.GetValue(32984) != 0;
            this.enableBlurCheckBox.Checked = Constants.GetValue(32988) != 0;
            this.suppressEvents = Constants.GetValue(32992) != 0;

            this.settings.OutlineWidth =
                (byte)this.outlineWidthUpDown.Value;

            this.CommitSettings2();
        }

        // ─── OnShadowOpacityChanged ───
        private void OnShadowOpacityChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            this.settings.ShadowOpacity =
                (byte)this.shadowOpacityUpDown.Value;

            this.CommitSettings2();
        }

        // ─── OnShadowSizeChanged ───
        private void OnShadowSizeChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            this.settings.ShadowSize =
                (byte)this.shadowSizeUpDown.Value;

            this.CommitSettings2();
        }

        // ─── OnPresetSelectionChanged ───
        private void OnPresetSelectionChanged(
            object sender, EventArgs e)
        {
            if (this.suppressEvents) return;

            string selected = "";
            if (this.presetComboBox.SelectedItem != null)
                selected = this.presetComboBox.SelectedItem.ToString();

            // Default position when the selection is empty or matches none of the names below; a
            // null SelectedItem is treated as an empty string.
            uint position = (uint)Constants.GetValue(32996);

            // Two different preset names map to the same position.
            if ((selected == Strings.GetString(53841)) ||
                (selected == Strings.GetString(53876)))
            {
                position = (uint)Constants.GetValue(33000);
            }
            else if (selected == Strings.GetString(53854))
            {
                position = (uint)Constants.GetValue(33004);
            }
            else if (selected == Strings.GetString(53867))
            {
                position = (uint)Constants.GetValue(33008);
            }
            else if (selected == Strings.GetString(53813))
            {
                position = (uint)Constants.GetValue(33012);
            }
            else if (selected == Strings.GetString(53828))
            {
                position = (uint)Constants.GetValue(33016);
            }
            else if (selected == Strings.GetString(53806))
            {
                position = (uint)Constants.GetValue(33020);
            }
            else if (selected == Strings.GetString(1003))
            {
                position = (uint)Constants.GetValue(33024);
            }

            // Clear the position bits first so only one position from the chain below is in
            // effect; OR-ing alone would merge it with the previous choice.
            this.settings.Position &=
                (byte)Constants.GetValue(33028);
            this.settings.Position |=
                (byte)position;

            this.CommitSettings2();
        }
    }
}

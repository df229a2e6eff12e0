namespace App
{
	public partial class OptionsForm2 : System.Windows.Forms.Form
	{
		void OnFlagCheckedChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			if(flagCheckBox.Checked) settings.Flags = (System.Byte)(settings.Flags | ConstantTable.GetInt(32580));
			else settings.Flags = (System.Byte)(settings.Flags & ConstantTable.GetInt(32584));
			CommitSettings2();
		}
		void OnPreviewCheckedChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			CommitSettings2();
		}
		void PickPrimaryColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = primaryColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32588)) {
				primaryColorPanel.BackColor = Native.ColorPicker.Color;
				primaryColorPanel.Refresh();
				settings.PrimaryColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32592));
				suppressEvents = ConstantTable.GetInt(32596) != 0;
				autoColorCheckBox.Checked = ConstantTable.GetInt(32600) != 0;
				suppressEvents = ConstantTable.GetInt(32604) != 0;
				if (!secondaryColorCheckBox.Checked) {
					settings.SecondaryColor = Native.AdjustColor(settings.PrimaryColor, ConstantTable.GetInt(32608), ConstantTable.GetInt(32612), ConstantTable.GetInt(32616)) | (System.UInt32)ConstantTable.GetInt(32620);
					secondaryColorPanel.BackColor = System.Drawing.Color.FromArgb((int)settings.SecondaryColor | ConstantTable.GetInt(32624));
				}
			} else return;
			CommitSettings2();
		}
		void ResetOptions(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			suppressEvents = ConstantTable.GetInt(32628) != 0;
			autoColorCheckBox.Checked = ConstantTable.GetInt(32632) != 0;
			suppressEvents = ConstantTable.GetInt(32636) != 0;
			CommitSettings2();
		}
		void PickSecondaryColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = secondaryColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32640)) {
				secondaryColorPanel.BackColor = Native.ColorPicker.Color;
				secondaryColorPanel.Refresh();
				settings.SecondaryColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32644));
				suppressEvents = ConstantTable.GetInt(32648) != 0;
				autoColorCheckBox.Checked = ConstantTable.GetInt(32652) != 0;
				secondaryColorCheckBox.Checked = ConstantTable.GetInt(32656) != 0;
				suppressEvents = ConstantTable.GetInt(32660) != 0;
			} else return;
			CommitSettings2();
		}
		void OnOverlayCheckedChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			CommitSettings2();
		}
		void PickTertiaryColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = tertiaryColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32664)) {
				tertiaryColorPanel.BackColor = Native.ColorPicker.Color;
				tertiaryColorPanel.Refresh();
				settings.TertiaryColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32668));
				suppressEvents = ConstantTable.GetInt(32672) != 0;
				tertiaryDefaultCheckBox.Checked = ConstantTable.GetInt(32676) != 0;
				suppressEvents = ConstantTable.GetInt(32680) != 0;
			} else return;
			CommitSettings2();
		}
		void OnOpacityChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			suppressEvents = ConstantTable.GetInt(32684) != 0;
			tertiaryDefaultCheckBox.Checked = ConstantTable.GetInt(32688) != 0;
			suppressEvents = ConstantTable.GetInt(32692) != 0;
			settings.Opacity = DecimalToByte.ToByte(opacityNumeric.Value);
			CommitSettings2();
		}
		void PickBorderColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = borderColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32696)) {
				borderColorPanel.BackColor = Native.ColorPicker.Color;
				borderColorPanel.Refresh();
				settings.BorderColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32700));
			} else return;
			CommitSettings2();
		}
		void PickHighlightColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = highlightColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32704)) {
				highlightColorPanel.BackColor = Native.ColorPicker.Color;
				highlightColorPanel.Refresh();
				settings.HighlightColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32708));
			} else return;
			CommitSettings2();
		}
		void PickShadowColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = shadowColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32712)) {
				shadowColorPanel.BackColor = Native.ColorPicker.Color;
				shadowColorPanel.Refresh();
				settings.ShadowColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32716));
			} else return;
			CommitSettings2();
		}
		void OnWidthChanged2(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Width = DecimalToByte.ToByte(widthNumeric.Value);
			CommitSettings2();
		}
		void OnInvertCheckedChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			if(invertCheckBox.Checked) settings.Flags = (System.Byte)(settings.Flags & ConstantTable.GetInt(32720));
			else settings.Flags = (System.Byte)(settings.Flags | ConstantTable.GetInt(32724));
			CommitSettings2();
		}
		void ApplyPreset(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Preset = DecimalToByte.ToByte(presetNumeric.Value);
			suppressEvents = ConstantTable.GetInt(32728) != 0;
			invertCheckBox.Checked = ConstantTable.GetInt(32732) != 0;
			settings.Flags = (System.Byte)(settings.Flags & ConstantTable.GetInt(32736));
			suppressEvents = ConstantTable.GetInt(32740) != 0;
			CommitSettings2();
		}
		void OnSizeChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Size = DecimalToByte.ToByte(sizeNumeric.Value);
			CommitSettings2();
		}
		void OnMarginChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Margin = DecimalToSByte.ToSByte(marginNumeric.Value);
			CommitSettings2();
		}
		void OnPaddingChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Padding = DecimalToByte.ToByte(paddingNumeric.Value);
			CommitSettings2();
		}
		void OnSpacingChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Spacing = DecimalToByte.ToByte(spacingNumeric.Value);
			CommitSettings2();
		}
		void OnRadiusChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Radius = DecimalToSByte.ToSByte(radiusNumeric.Value);
			CommitSettings2();
		}
		void OnThicknessChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Thickness = DecimalToByte.ToByte(thicknessNumeric.Value);
			CommitSettings2();
		}
		void OnScaleCheckedChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			if (scaleCheckBox.Checked) {
				settings.ScaleLimit = (System.Double)DecimalToDouble.ToDouble(scaleNumeric.Value);
			} else {
				settings.ScaleLimit = ConstantTable.GetDouble(32744);
			}
			CommitSettings2();
		}
		void ApplyScaleLimit(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.ScaleLimit = (System.Double)DecimalToDouble.ToDouble(scaleNumeric.Value);
			scaleCheckBox.Checked = ConstantTable.GetInt(32752) != 0;
			CommitSettings2();
		}
		void PickGridColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = gridColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32756)) {
				gridColorPanel.BackColor = Native.ColorPicker.Color;
				gridColorPanel.Refresh();
				settings.GridColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32760));
			} else return;
			CommitSettings2();
		}
		void OnGammaChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Gamma = (System.Double)DecimalToDouble.ToDouble(gammaNumeric.Value);
			CommitSettings2();
		}
		void UpdateEnabledState(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			delayLabel.Enabled = accentCheckBox.Checked;
			delayNumeric.Enabled = accentCheckBox.Checked;
			delayLabel.Refresh();
			delayNumeric.Refresh();
			CommitSettings2();
		}
		void PickAccentColor(object sender, System.EventArgs e) {
			Native.ColorPicker.Color = accentColorPanel.BackColor;
			if ((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(32764)) {
				accentColorPanel.BackColor = Native.ColorPicker.Color;
				accentColorPanel.Refresh();
				settings.AccentColor = (System.UInt32)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(32768));
			}
			suppressEvents = ConstantTable.GetInt(32772) != 0;
			accentCheckBox.Checked = ConstantTable.GetInt(32776) != 0;
			suppressEvents = ConstantTable.GetInt(32780) != 0;
			UpdateEnabledState(sender, e);
		}
		void OnDelayChanged(object sender, System.EventArgs e) {
			if (suppressEvents) return;
			settings.Delay = (System.Double)DecimalToDouble.ToDouble(delayNumeric.Value);
			CommitSettings2();
		}
	}
}

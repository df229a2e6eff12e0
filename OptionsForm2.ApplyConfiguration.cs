/*
 * Fills the options form from native state for one document handle. It reads an effect-settings
 * structure and a detail-layout structure through NativeMethods.Options, then copies their fields
 * into combo boxes, check boxes, numeric inputs and colour swatches. Lists built from runtime
 * data, such as font names and device names, are rebuilt before any selection is made, so the
 * stored names can be matched against them. Bit fields in the settings set check boxes, choose
 * layouts and decide which groups of controls are enabled. NativeMethods.Level decides whether
 * some controls get a new Visible value and which preset list is offered. Once the controls are
 * filled, the form updates its status colour and version text, commits, and creates a preview
 * bound to the preview panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace App
{
	public partial class OptionsForm2 : Form
	{
		/// <summary>
		/// The handle is stored before any check. On an early return the form keeps the new handle
		/// while its controls still hold whatever an earlier call left. Both structures must be
		/// marshalled before any control is touched, and the preview is created last from the same
		/// handle.
		/// </summary>
		public void ApplyConfiguration(uint handle) {
			this.documentHandle = handle;
			// A handle equal to this sentinel ends the call at once, without finishing the busy
			// indicator and without touching any control.
			if ((int)this.documentHandle == Constants.GetValue(31392)) {
				return;
			}
			// This local is shared by the minimum-range, maximum-range and scale-limit steps. Each
			// of those branches assigns it before SetNumericValue reads it.
			decimal number;
			// A failed fetch is signalled by a pointer equal to this sentinel. It finishes the
			// busy indicator and returns with the settings and controls unchanged.
			IntPtr settingsPtr = NativeMethods.Options.GetEffectSettings(this.documentHandle);
			if (settingsPtr == new IntPtr(Constants.GetValue(31396))) {
				NativeMethods.BusyIndicator.Finish();
				return;
			}
			// Marshal.PtrToStructure copies the native block into a new managed value, so later
			// changes to this.settings are not written back through settingsPtr.
			this.settings = (NativeMethods.Options.EffectSettings)Marshal.PtrToStructure(settingsPtr, typeof(NativeMethods.Options.EffectSettings));
			IntPtr layoutPtr = NativeMethods.Options.GetDetailLayout(this.documentHandle);
			// If the layout fetch fails here, this.settings already holds the new document's
			// values while DeviceInfo still holds the previous one.
			if (layoutPtr == new IntPtr(Constants.GetValue(31400))) {
				NativeMethods.BusyIndicator.Finish();
				return;
			}
			this.DeviceInfo = (NativeMethods.Options.DetailLayout)Marshal.PtrToStructure(layoutPtr, typeof(NativeMethods.Options.DetailLayout));
			// suppressEvents keeps this value through every control update below. It is reassigned
			// only after the last input is filled, just before the status, version and commit
			// calls.
			this.suppressEvents = (Constants.GetValue(31404) != 0);
			// The label-font box and the profile box get the same entries from Program.fontNames,
			// at indices below Program.fontCount. Each box is cleared first, so repeated calls do
			// not append duplicates.
			ComboBox[] fontBoxes = new ComboBox[Constants.GetValue(31408)];
			fontBoxes[Constants.GetValue(31412)] = this.labelFontCombo;
			fontBoxes[Constants.GetValue(31416)] = this.profileCombo;
			for (int index = Constants.GetValue(31420); index < (int)fontBoxes.Length; index += Constants.GetValue(31432)) {
				ComboBox fontBox = fontBoxes[index];
				fontBox.Items.Clear();
				for (int i = Constants.GetValue(31424); i < Program.fontCount; i += Constants.GetValue(31428)) {
					fontBox.Items.Add(Program.fontNames[i]);
				}
			}
			uint deviceId = this.DeviceInfo.deviceId;
			// The device list starts with a single placeholder entry, string 1505. The same entry
			// is selected later when the settings carry no device name.
			ComboBox[] deviceBoxes = new ComboBox[Constants.GetValue(31436)];
			deviceBoxes[Constants.GetValue(31440)] = this.deviceCombo;
			for (int index = Constants.GetValue(31444); index < (int)deviceBoxes.Length; index += Constants.GetValue(31448)) {
				ComboBox deviceBox = deviceBoxes[index];
				deviceBox.Items.Clear();
				deviceBox.Items.Add(Strings.GetString(1505));
			}
			// Device names are queried only when the layout's deviceId differs from this sentinel.
			// Otherwise the box holds just the placeholder.
			if ((int)deviceId != Constants.GetValue(31452)) {
				// Each slot is queried through ImageLoader.GetName, and the busy state is read
				// after that query. A state below the threshold stops the enumeration, and the
				// name just fetched is dropped rather than added.
				for (uint slot = (uint)Constants.GetValue(31456); slot < (uint)Constants.GetValue(31480); slot += (uint)Constants.GetValue(31476)) {
					string deviceName = NativeMethods.ImageLoader.GetName(deviceId, slot, (uint)Constants.GetValue(31460));
					if (NativeMethods.BusyIndicator.GetState() < Constants.GetValue(31464)) {
						break;
					}
					// Null or empty names are skipped, so unused slots leave no blank rows.
					if (deviceName != null && deviceName.Length != 0) {
						for (int i = Constants.GetValue(31468); i < (int)deviceBoxes.Length; i += Constants.GetValue(31472)) {
							ComboBox deviceBox = deviceBoxes[i];
							deviceBox.Items.Add(deviceName);
						}
					}
				}
			}
			// A zero at the tested position of the native deviceName buffer selects the
			// placeholder. Otherwise the buffer is converted with NativeMethods.ToText and matched
			// against the list built above.
			if (this.settings.deviceName[Constants.GetValue(31484)] == 0)
			{
				this.deviceCombo.SelectedItem = Strings.GetString(1505);
			}
			else
			{
				this.deviceCombo.SelectedItem = NativeMethods.ToText(this.settings.deviceName);
			}
			// The flag check boxes share one pattern: a bit is masked out of a settings field and
			// compared, and the box gets one of two Constants-derived states. Some tests use >
			// against a constant and others use != 0.
			if ((this.settings.displayFlags & Constants.GetValue(31488)) > Constants.GetValue(31492)) {
				this.flagCCheck.Checked = (Constants.GetValue(31496) != 0);
			}
			else
			{
				this.flagCCheck.Checked = (Constants.GetValue(31500) != 0);
			}
			// The backgroundColor value drives two controls. A masked comparison sets
			// autoSaveCheck, and the swatch on the following line is built from the same value
			// with a constant ORed in before Color.FromArgb.
			if (((int)this.settings.backgroundColor & Constants.GetValue(31504)) == Constants.GetValue(31508)) {
				this.autoSaveCheck.Checked = (Constants.GetValue(31512) != 0);
			}
			else
			{
				this.autoSaveCheck.Checked = (Constants.GetValue(31516) != 0);
			}
			this.backgroundColorBox.BackColor = Color.FromArgb((int)this.settings.backgroundColor | Constants.GetValue(31520));
			if ((this.settings.displayFlags & Constants.GetValue(31524)) > Constants.GetValue(31528)) {
				this.displayOptionCheckA.Checked = (Constants.GetValue(31532) != 0);
			}
			else
			{
				this.displayOptionCheckA.Checked = (Constants.GetValue(31536) != 0);
			}
			// profileCombo's selection is matched against the font list filled above, so that list
			// must be populated before this line.
			this.profileCombo.SelectedItem = NativeMethods.ToText(this.settings.fontName);
			// fontSize passes through float before decimal. Label font size and spacing further
			// down are converted the same way.
			NativeMethods.SetNumericValue(this.fontSizeInput, (decimal)(float)this.settings.fontSize);
			if ((this.settings.fontStyle & Constants.GetValue(31540)) > Constants.GetValue(31544)) {
				this.fontStyleCheck.Checked = (Constants.GetValue(31548) != 0);
			}
			else
			{
				this.fontStyleCheck.Checked = (Constants.GetValue(31552) != 0);
			}
			if ((this.settings.fontStyle & Constants.GetValue(31556)) > Constants.GetValue(31560)) {
				this.flagACheck.Checked = (Constants.GetValue(31564) != 0);
			}
			else
			{
				this.flagACheck.Checked = (Constants.GetValue(31568) != 0);
			}
			if ((this.settings.fontStyle & Constants.GetValue(31572)) > Constants.GetValue(31576)) {
				this.flagBCheck.Checked = (Constants.GetValue(31580) != 0);
			}
			else
			{
				this.flagBCheck.Checked = (Constants.GetValue(31584) != 0);
			}
			// The limit pair is treated as one unit. If either stored dimension reaches its
			// threshold, both inputs show fixed Constants values and enableLimitCheck takes one
			// state. Only when both are below their thresholds are the stored values shown; a
			// width under its threshold with a height over it still takes the fixed-value branch.
			if (this.settings.limitWidth >= Constants.GetValue(31588) || this.settings.limitHeight >= Constants.GetValue(31592)) {
				NativeMethods.SetNumericValue(this.firstNumeric, new decimal(Constants.GetValue(31596)));
				NativeMethods.SetNumericValue(this.secondNumeric, new decimal(Constants.GetValue(31600)));
				this.enableLimitCheck.Checked = (Constants.GetValue(31604) != 0);
			}
			else
			{
				NativeMethods.SetNumericValue(this.firstNumeric, (decimal)this.settings.limitWidth);
				NativeMethods.SetNumericValue(this.secondNumeric, (decimal)this.settings.limitHeight);
				this.enableLimitCheck.Checked = (Constants.GetValue(31608) != 0);
			}
			// Both limit inputs share one enabled state, derived from enableLimitCheck after the
			// branch above has set it. The chained assignment sets secondNumeric and copies the
			// same result to firstNumeric.
			this.firstNumeric.Enabled = (this.secondNumeric.Enabled = ((this.enableLimitCheck.Checked ? 1 : 0) == Constants.GetValue(31612)));
			this.labelTextBox.Text = NativeMethods.ToText(this.settings.labelText);
			// textColor follows the same two-part pattern as backgroundColor: a masked test sets
			// masterCheckBox and the swatch gets the value with a constant ORed in.
			if (((int)this.settings.textColor & Constants.GetValue(31616)) == Constants.GetValue(31620)) {
				this.masterCheckBox.Checked = (Constants.GetValue(31624) != 0);
			}
			else
			{
				this.masterCheckBox.Checked = (Constants.GetValue(31628) != 0);
			}
			this.textColorBox.BackColor = Color.FromArgb((int)this.settings.textColor | Constants.GetValue(31632));
			// labelFontCombo is matched against the font list filled at the top, like
			// profileCombo.
			this.labelFontCombo.SelectedItem = NativeMethods.ToText(this.settings.labelFontName);
			NativeMethods.SetNumericValue(this.labelFontSizeInput, (decimal)(float)this.settings.labelFontSize);
			NativeMethods.SetNumericValue(this.labelSpacingInput, (decimal)(float)this.settings.labelSpacing);
			// Each label style check box tests its own bit of labelStyle.
			if ((this.settings.labelStyle & Constants.GetValue(31636)) > Constants.GetValue(31640)) {
				this.labelStyleCheckA.Checked = (Constants.GetValue(31644) != 0);
			}
			else
			{
				this.labelStyleCheckA.Checked = (Constants.GetValue(31648) != 0);
			}
			if ((this.settings.labelStyle & Constants.GetValue(31652)) > Constants.GetValue(31656)) {
				this.labelStyleCheckB.Checked = (Constants.GetValue(31660) != 0);
			}
			else
			{
				this.labelStyleCheckB.Checked = (Constants.GetValue(31664) != 0);
			}
			if ((this.settings.labelStyle & Constants.GetValue(31668)) > Constants.GetValue(31672)) {
				this.labelStyleCheckC.Checked = (Constants.GetValue(31676) != 0);
			}
			else
			{
				this.labelStyleCheckC.Checked = (Constants.GetValue(31680) != 0);
			}
			// The same both-or-neither rule as the limit pair applies to the label width and
			// height.
			if (this.settings.labelWidth >= Constants.GetValue(31684) || this.settings.labelHeight >= Constants.GetValue(31688)) {
				NativeMethods.SetNumericValue(this.labelWidthInput, new decimal(Constants.GetValue(31692)));
				NativeMethods.SetNumericValue(this.labelHeightInput, new decimal(Constants.GetValue(31696)));
				this.labelSizeCheck.Checked = (Constants.GetValue(31700) != 0);
			}
			else
			{
				NativeMethods.SetNumericValue(this.labelWidthInput, (decimal)this.settings.labelWidth);
				NativeMethods.SetNumericValue(this.labelHeightInput, (decimal)this.settings.labelHeight);
				this.labelSizeCheck.Checked = (Constants.GetValue(31704) != 0);
			}
			this.labelWidthInput.Enabled = (this.labelHeightInput.Enabled = ((this.labelSizeCheck.Checked ? 1 : 0) == Constants.GetValue(31708)));
			// The mode list is rebuilt from three fixed strings. Any mode value other than the two
			// matched below selects the 53758 entry.
			this.modeCombo.Items.Clear();
			this.modeCombo.Items.Add(Strings.GetString(53758));
			this.modeCombo.Items.Add(Strings.GetString(1360));
			this.modeCombo.Items.Add(Strings.GetString(1383));
			if (this.settings.mode == Constants.GetValue(31712)) {
				this.modeCombo.SelectedItem = Strings.GetString(1360);
			} else if (this.settings.mode == Constants.GetValue(31716)) {
				this.modeCombo.SelectedItem = Strings.GetString(1383);
			} else {
				this.modeCombo.SelectedItem = Strings.GetString(53758);
			}
			// A rangeMinimum at or above the threshold puts the auto check in one state and shows
			// a fixed number. Below the threshold the stored minimum is shown. The input's enabled
			// state simply mirrors the check box.
			if (this.settings.rangeMinimum >= Constants.GetDouble(31720)) {
				this.autoMinimumCheck.Checked = (Constants.GetValue(31728) != 0);
				number = new decimal(Constants.GetValue(31732));
			}
			else
			{
				this.autoMinimumCheck.Checked = (Constants.GetValue(31736) != 0);
				number = (decimal)(double)this.settings.rangeMinimum;
			}
			this.minimumRangeInput.Enabled = this.autoMinimumCheck.Checked;
			NativeMethods.SetNumericValue(this.minimumRangeInput, number);
			// This mirrors the minimum case with the comparison reversed: a maximum at or below
			// the threshold takes the fixed value.
			if (this.settings.rangeMaximum <= Constants.GetDouble(31740)) {
				this.autoMaximumCheck.Checked = (Constants.GetValue(31748) != 0);
				number = new decimal(Constants.GetValue(31752));
			}
			else
			{
				this.autoMaximumCheck.Checked = (Constants.GetValue(31756) != 0);
				number = (decimal)(double)this.settings.rangeMaximum;
			}
			this.maximumRangeInput.Enabled = this.autoMaximumCheck.Checked;
			NativeMethods.SetNumericValue(this.maximumRangeInput, number);
			NativeMethods.SetNumericValue(this.precisionInput, (decimal)this.settings.precision);
			if ((this.settings.displayFlags & Constants.GetValue(31760)) != 0) {
				this.displayOptionCheckB.Checked = (Constants.GetValue(31764) != 0);
			}
			else
			{
				this.displayOptionCheckB.Checked = (Constants.GetValue(31768) != 0);
			}
			// scaleLimit follows the same pattern, with scaleLimitInput enabled exactly when
			// shortValueCheckBox is checked.
			if (this.settings.scaleLimit >= Constants.GetValue(31772)) {
				this.shortValueCheckBox.Checked = (Constants.GetValue(31776) != 0);
				number = new decimal(Constants.GetValue(31780));
			}
			else
			{
				this.shortValueCheckBox.Checked = (Constants.GetValue(31784) != 0);
				number = (decimal)this.settings.scaleLimit;
			}
			this.scaleLimitInput.Enabled = this.shortValueCheckBox.Checked;
			NativeMethods.SetNumericValue(this.scaleLimitInput, number);
			this.layoutCombo.Items.Clear();
			this.layoutCombo.Items.Add(Strings.GetString(53773));
			this.layoutCombo.Items.Add(Strings.GetString(53786));
			this.layoutCombo.Items.Add(Strings.GetString(53797));
			// The four enable flags start from Constants defaults, and the layout branch
			// overwrites only some of them. The first branch changes the effect, precision and
			// tick flags. The second changes the effect and marker flags. The default layout
			// leaves all four as initialised.
			bool effectControlsEnabled = Constants.GetValue(31788) != 0;
			bool markerControlsEnabled = Constants.GetValue(31792) != 0;
			bool precisionEnabled = Constants.GetValue(31796) != 0;
			bool tickControlsEnabled = Constants.GetValue(31800) != 0;
			// The first layout bit is tested before the second, so when both are set the 53797
			// layout is selected.
			if ((this.settings.displayFlags & Constants.GetValue(31804)) != 0) {
				this.layoutCombo.SelectedItem = Strings.GetString(53797);
				effectControlsEnabled = (Constants.GetValue(31808) != 0);
				precisionEnabled = (Constants.GetValue(31812) != 0);
				tickControlsEnabled = (Constants.GetValue(31816) != 0);
			}
			else if ((this.settings.displayFlags & Constants.GetValue(31820)) != 0) {
				this.layoutCombo.SelectedItem = Strings.GetString(53786);
				effectControlsEnabled = (Constants.GetValue(31824) != 0);
				markerControlsEnabled = (Constants.GetValue(31828) != 0);
			}
			else
			{
				this.layoutCombo.SelectedItem = Strings.GetString(53773);
			}
			// The computed flags are applied here to the tick, precision, effect and marker
			// control groups. tickColorBox gets its enabled state here but its colour further
			// down.
			this.tickGroupLabel.Enabled = tickControlsEnabled;
			this.tickWidthInput.Enabled = tickControlsEnabled;
			this.tickWidthLabel.Enabled = tickControlsEnabled;
			this.tickCountInput.Enabled = tickControlsEnabled;
			this.tickCountLabel.Enabled = tickControlsEnabled;
			this.labelOffsetInput.Enabled = tickControlsEnabled;
			this.tickColorLabel.Enabled = tickControlsEnabled;
			this.tickColorBox.Enabled = tickControlsEnabled;
			this.autoIntervalCheck.Enabled = tickControlsEnabled;
			this.tickIntervalInput.Enabled = tickControlsEnabled;
			this.precisionInput.Enabled = precisionEnabled;
			this.enableBlurCheckBox.Enabled = effectControlsEnabled;
			this.shadowColorBox.Enabled = effectControlsEnabled;
			this.outlineWidthUpDown.Enabled = effectControlsEnabled;
			this.markerSizeLabel.Enabled = markerControlsEnabled;
			this.markerSizeInput.Enabled = markerControlsEnabled;
			if ((this.settings.displayFlags & Constants.GetValue(31832)) != 0) {
				this.displayOptionCheckC.Checked = (Constants.GetValue(31836) != 0);
			}
			else
			{
				this.displayOptionCheckC.Checked = (Constants.GetValue(31840) != 0);
			}
			// Line, fill and marker colours each drive a check box through a masked comparison and
			// a swatch with a constant ORed in. The grid, tick and label background colours only
			// get a swatch.
			if (((int)this.settings.lineColor & Constants.GetValue(31844)) == Constants.GetValue(31848)) {
				this.lineColorCheck.Checked = (Constants.GetValue(31852) != 0);
			}
			else
			{
				this.lineColorCheck.Checked = (Constants.GetValue(31856) != 0);
			}
			this.lineColorBox.BackColor = Color.FromArgb((int)this.settings.lineColor | Constants.GetValue(31860));
			if (((int)this.settings.fillColor & Constants.GetValue(31864)) == Constants.GetValue(31868)) {
				this.fillColorCheck.Checked = (Constants.GetValue(31872) != 0);
			}
			else
			{
				this.fillColorCheck.Checked = (Constants.GetValue(31876) != 0);
			}
			this.fillColorBox.BackColor = Color.FromArgb((int)this.settings.fillColor | Constants.GetValue(31880));
			if (((int)this.settings.markerColor & Constants.GetValue(31884)) == Constants.GetValue(31888)) {
				this.markerColorCheck.Checked = (Constants.GetValue(31892) != 0);
			}
			else
			{
				this.markerColorCheck.Checked = (Constants.GetValue(31896) != 0);
			}
			this.markerColorBox.BackColor = Color.FromArgb((int)this.settings.markerColor | Constants.GetValue(31900));
			// The remaining numeric fields are copied straight across. Tick and label-offset
			// inputs receive values here even when the layout step has disabled them.
			NativeMethods.SetNumericValue(this.lineWidthInput, (decimal)this.settings.lineWidth);
			this.gridColorBox.BackColor = Color.FromArgb((int)this.settings.gridColor | Constants.GetValue(31904));
			this.tickColorBox.BackColor = Color.FromArgb((int)this.settings.tickColor | Constants.GetValue(31908));
			this.labelBackColorBox.BackColor = Color.FromArgb((int)this.settings.labelBackColor | Constants.GetValue(31912));
			NativeMethods.SetNumericValue(this.markerSizeInput, (decimal)this.settings.markerSize);
			NativeMethods.SetNumericValue(this.gridWidthInput, (decimal)this.settings.gridWidth);
			NativeMethods.SetNumericValue(this.tickWidthInput, (decimal)this.settings.tickWidth);
			NativeMethods.SetNumericValue(this.tickLengthInput, (decimal)this.settings.tickLength);
			NativeMethods.SetNumericValue(this.tickOffsetInput, (decimal)this.settings.tickOffset);
			NativeMethods.SetNumericValue(this.tickCountInput, (decimal)this.settings.tickCount);
			NativeMethods.SetNumericValue(this.labelOffsetInput, (decimal)this.settings.labelOffset);
			// A tickInterval below the threshold puts autoIntervalCheck in one state and shows the
			// general interval field in tickIntervalInput. Otherwise the box takes the other state
			// and the stored tickInterval is shown.
			if (this.settings.tickInterval < Constants.GetDouble(31916)) {
				this.autoIntervalCheck.Checked = (Constants.GetValue(31924) != 0);
				NativeMethods.SetNumericValue(this.tickIntervalInput, (decimal)(double)this.settings.interval);
			}
			else
			{
				this.autoIntervalCheck.Checked = (Constants.GetValue(31928) != 0);
				NativeMethods.SetNumericValue(this.tickIntervalInput, (decimal)(double)this.settings.tickInterval);
			}
			if ((this.settings.displayFlags & Constants.GetValue(31932)) > Constants.GetValue(31936)) {
				this.displayOptionCheckD.Checked = (Constants.GetValue(31940) != 0);
			}
			else
			{
				this.displayOptionCheckD.Checked = (Constants.GetValue(31944) != 0);
			}
			NativeMethods.SetNumericValue(this.needleWidthInput, (decimal)this.settings.needleWidth);
			this.accentColorBox.BackColor = Color.FromArgb((int)this.settings.accentColor | Constants.GetValue(31948));
			if (((int)this.settings.highlightColor & Constants.GetValue(31952)) == Constants.GetValue(31956)) {
				this.invertCheckBox.Checked = (Constants.GetValue(31960) != 0);
			}
			else
			{
				this.invertCheckBox.Checked = (Constants.GetValue(31964) != 0);
			}
			this.highlightColorBox.BackColor = Color.FromArgb((int)this.settings.highlightColor | Constants.GetValue(31968));
			// Below this NativeMethods.Level, the highlight, reflection, bevel and emboss controls
			// get a Constants-derived Visible value. At or above it their visibility is left as it
			// was. Their checked and numeric values are still loaded further down either way.
			if (NativeMethods.Level < (uint)Constants.GetValue(31972)) {
				this.invertCheckBox.Visible = (Constants.GetValue(31976) != 0);
				this.highlightColorBox.Visible = (Constants.GetValue(31980) != 0);
				this.enableReflectionCheckBox.Visible = (Constants.GetValue(31984) != 0);
				this.enableBevelCheckBox.Visible = (Constants.GetValue(31988) != 0);
				this.enableEmbossCheckBox.Visible = (Constants.GetValue(31992) != 0);
				this.reflectionOpacityLabel.Visible = (Constants.GetValue(31996) != 0);
				this.reflectionOpacityUpDown.Visible = (Constants.GetValue(32000) != 0);
				this.reflectionSizeLabel.Visible = (Constants.GetValue(32004) != 0);
				this.reflectionSizeUpDown.Visible = (Constants.GetValue(32008) != 0);
			}
			// shadowColor sets enableBlurCheckBox and the shadow swatch. Both of those controls
			// had their enabled state set by the layout step, which does not depend on this
			// colour.
			if (((int)this.settings.shadowColor & Constants.GetValue(32012)) == Constants.GetValue(32016)) {
				this.enableBlurCheckBox.Checked = (Constants.GetValue(32020) != 0);
			}
			else
			{
				this.enableBlurCheckBox.Checked = (Constants.GetValue(32024) != 0);
			}
			this.shadowColorBox.BackColor = Color.FromArgb((int)this.settings.shadowColor | Constants.GetValue(32028));
			NativeMethods.SetNumericValue(this.outlineWidthUpDown, (decimal)this.settings.outlineWidth);
			NativeMethods.SetNumericValue(this.shadowOpacityUpDown, (decimal)this.settings.shadowOpacity);
			NativeMethods.SetNumericValue(this.shadowSizeUpDown, (decimal)this.settings.shadowSize);
			// extendedPresets starts from one constant and is replaced by another when Level
			// reaches the threshold, so it depends only on Level and not on the settings.
			bool extendedPresets = (byte)Constants.GetValue(32032) != 0;
			if (NativeMethods.Level >= (uint)Constants.GetValue(32036)) {
				extendedPresets = ((byte)Constants.GetValue(32040) != 0);
			}
			// Both preset boxes get the same four shared entries, followed by either the three
			// extended entries or the single 53876 entry. Their contents therefore depend on
			// Level.
			ComboBox[] presetBoxes = new ComboBox[Constants.GetValue(32044)];
			presetBoxes[Constants.GetValue(32048)] = this.presetComboBox;
			presetBoxes[Constants.GetValue(32052)] = this.presetComboBox2;
			for (int index = Constants.GetValue(32056); index < (int)presetBoxes.Length; index += Constants.GetValue(32060)) {
				ComboBox presetBox = presetBoxes[index];
				presetBox.Items.Clear();
				presetBox.Items.Add(Strings.GetString(1003));
				presetBox.Items.Add(Strings.GetString(53806));
				presetBox.Items.Add(Strings.GetString(53813));
				presetBox.Items.Add(Strings.GetString(53828));
				if (extendedPresets) {
					presetBox.Items.Add(Strings.GetString(53841));
					presetBox.Items.Add(Strings.GetString(53854));
					presetBox.Items.Add(Strings.GetString(53867));
				} else {
					presetBox.Items.Add(Strings.GetString(53876));
				}
			}
			// Two preset codes are packed into presetFlags. firstPreset is the masked low part;
			// secondPreset is the part shifted down by a constant and then masked. Without
			// extended presets, a non-zero code has a further constant ORed in before the
			// comparisons below, while a zero code stays zero.
			uint firstPreset = (uint)(this.settings.presetFlags & Constants.GetValue(32064));
			uint secondPreset = (uint)(this.settings.presetFlags >> Constants.GetValue(32068) & Constants.GetValue(32072));
			if (!extendedPresets) {
				if (firstPreset != 0u) {
					firstPreset |= (uint)Constants.GetValue(32076);
				}
				if (secondPreset != 0u) {
					secondPreset |= (uint)Constants.GetValue(32080);
				}
			}
			if ((this.settings.presetFlags & Constants.GetValue(32084)) == 0) {
				this.presetComboBox.SelectedItem = Strings.GetString(1003);
			} else if ((this.settings.presetFlags & Constants.GetValue(32088)) != 0) {
				if ((this.settings.presetFlags & Constants.GetValue(32092)) != 0) {
					this.presetComboBox.SelectedItem = Strings.GetString(53876);
				} else {
					this.presetComboBox.SelectedItem = Strings.GetString(53813);
				}
			} else if ((this.settings.presetFlags & Constants.GetValue(32096)) != 0) {
				this.presetComboBox.SelectedItem = Strings.GetString(53828);
			} else {
				this.presetComboBox.SelectedItem = Strings.GetString(53806);
			}
			// A zero code selects the 1003 entry. The three extended entries are matched only when
			// extendedPresets is true, so on a lower Level the same codes fall through to the
			// remaining comparisons. Any unmatched non-zero code selects 53806.
			if (firstPreset == 0u) {
				this.presetComboBox.SelectedItem = Strings.GetString(1003);
			} else if ((int)firstPreset == Constants.GetValue(32100) && extendedPresets) {
				this.presetComboBox.SelectedItem = Strings.GetString(53841);
			} else if ((int)firstPreset == Constants.GetValue(32104) && extendedPresets) {
				this.presetComboBox.SelectedItem = Strings.GetString(53854);
			} else if ((int)firstPreset == Constants.GetValue(32108) && extendedPresets) {
				this.presetComboBox.SelectedItem = Strings.GetString(53867);
			} else if ((int)firstPreset == Constants.GetValue(32112)) {
				this.presetComboBox.SelectedItem = Strings.GetString(53876);
			} else if ((int)firstPreset == Constants.GetValue(32116)) {
				this.presetComboBox.SelectedItem = Strings.GetString(53813);
			} else if ((int)firstPreset == Constants.GetValue(32120)) {
				this.presetComboBox.SelectedItem = Strings.GetString(53828);
			} else {
				this.presetComboBox.SelectedItem = Strings.GetString(53806);
			}
			// The same decoding applies to secondPreset and presetComboBox2.
			if (secondPreset == 0u) {
				this.presetComboBox2.SelectedItem = Strings.GetString(1003);
			} else if ((int)secondPreset == Constants.GetValue(32124) && extendedPresets) {
				this.presetComboBox2.SelectedItem = Strings.GetString(53841);
			} else if ((int)secondPreset == Constants.GetValue(32128) && extendedPresets) {
				this.presetComboBox2.SelectedItem = Strings.GetString(53854);
			} else if ((int)secondPreset == Constants.GetValue(32132) && extendedPresets) {
				this.presetComboBox2.SelectedItem = Strings.GetString(53867);
			} else if ((int)secondPreset == Constants.GetValue(32136)) {
				this.presetComboBox2.SelectedItem = Strings.GetString(53876);
			} else if ((int)secondPreset == Constants.GetValue(32140)) {
				this.presetComboBox2.SelectedItem = Strings.GetString(53813);
			} else if ((int)secondPreset == Constants.GetValue(32144)) {
				this.presetComboBox2.SelectedItem = Strings.GetString(53828);
			} else {
				this.presetComboBox2.SelectedItem = Strings.GetString(53806);
			}
			// Only one pair of radio buttons is assigned, both to the same state: gamma and delta
			// when the flag is set, alpha and beta otherwise. The other pair is left as it was.
			if ((this.settings.presetFlags & Constants.GetValue(32148)) != 0) {
				bool radioState = Constants.GetValue(32152) != 0;
				this.gammaRadio.Checked = radioState;
				this.deltaRadio.Checked = radioState;
			}
			else
			{
				bool radioState = Constants.GetValue(32156) != 0;
				this.alphaRadio.Checked = radioState;
				this.betaRadio.Checked = radioState;
			}
			// intervalBox and rateBox take the stored doubles directly. limitBox and thresholdBox
			// show the stored value plus a constant offset, so what the user sees differs from the
			// raw field by that offset.
			NativeMethods.SetNumericValue(this.intervalBox, (decimal)(double)this.settings.interval);
			NativeMethods.SetNumericValue(this.rateBox, (decimal)(double)this.settings.rate);
			NativeMethods.SetNumericValue(this.limitBox, (decimal)(this.settings.limit + Constants.GetValue(32160)));
			NativeMethods.SetNumericValue(this.thresholdBox, (decimal)(this.settings.threshold + Constants.GetValue(32164)));
			if ((this.settings.optionFlags & Constants.GetValue(32168)) != 0) {
				this.optionEnableCheckBox.Checked = (Constants.GetValue(32172) != 0);
			}
			else
			{
				this.optionEnableCheckBox.Checked = (Constants.GetValue(32176) != 0);
			}
			// optionEnableCheckBox gates three dependent controls. They are enabled from its
			// checked state here, even though their own values are loaded after this line.
			this.secondaryComboBox.Enabled = (this.secondOptionCheckBox.Enabled = (this.firstOptionCheckBox.Enabled = this.optionEnableCheckBox.Checked));
			if ((this.settings.optionFlags & Constants.GetValue(32180)) != 0) {
				this.firstOptionCheckBox.Checked = (Constants.GetValue(32184) != 0);
			}
			else
			{
				this.firstOptionCheckBox.Checked = (Constants.GetValue(32188) != 0);
			}
			if ((this.settings.optionFlags & Constants.GetValue(32192)) != 0) {
				this.secondOptionCheckBox.Checked = (Constants.GetValue(32196) != 0);
			}
			else
			{
				this.secondOptionCheckBox.Checked = (Constants.GetValue(32200) != 0);
			}
			this.secondaryComboBox.Items.Clear();
			this.secondaryComboBox.Items.Add(Strings.GetString(6513));
			this.secondaryComboBox.Items.Add(Strings.GetString(53885));
			this.secondaryComboBox.Items.Add(Strings.GetString(53896));
			this.secondaryComboBox.Items.Add(Strings.GetString(53905));
			// The masked optionFlags value picks one of four entries in secondaryComboBox. Values
			// other than the three matched codes select the 6513 entry.
			uint aspectMode = (uint)(this.settings.optionFlags & Constants.GetValue(32204));
			if ((int)aspectMode == Constants.GetValue(32208)) {
				this.secondaryComboBox.SelectedItem = Strings.GetString(53885);
			} else if ((int)aspectMode == Constants.GetValue(32212)) {
				this.secondaryComboBox.SelectedItem = Strings.GetString(53896);
			} else if ((int)aspectMode == Constants.GetValue(32216)) {
				this.secondaryComboBox.SelectedItem = Strings.GetString(53905);
			} else {
				this.secondaryComboBox.SelectedItem = Strings.GetString(6513);
			}
			if ((this.settings.optionFlags & Constants.GetValue(32220)) != 0) {
				this.thirdOptionCheckBox.Checked = (Constants.GetValue(32224) != 0);
			}
			else
			{
				this.thirdOptionCheckBox.Checked = (Constants.GetValue(32228) != 0);
			}
			// borderWidth is converted through double before decimal, like the range and interval
			// fields.
			this.borderColorBox.BackColor = Color.FromArgb((int)this.settings.borderColor | Constants.GetValue(32232));
			NativeMethods.SetNumericValue(this.borderWidthInput, (decimal)(double)this.settings.borderWidth);
			// Each effect check box reads its own bit of effectFlags. The reflection, bevel and
			// emboss boxes are set here whether or not the Level check above changed their
			// visibility.
			if ((this.settings.effectFlags & Constants.GetValue(32236)) != 0) {
				this.enableShadowCheckBox.Checked = (Constants.GetValue(32240) != 0);
			}
			else
			{
				this.enableShadowCheckBox.Checked = (Constants.GetValue(32244) != 0);
			}
			if ((this.settings.effectFlags & Constants.GetValue(32248)) != 0) {
				this.enableOutlineCheckBox.Checked = (Constants.GetValue(32252) != 0);
			}
			else
			{
				this.enableOutlineCheckBox.Checked = (Constants.GetValue(32256) != 0);
			}
			if ((this.settings.effectFlags & Constants.GetValue(32260)) != 0) {
				this.enableBorderCheckBox.Checked = (Constants.GetValue(32264) != 0);
			}
			else
			{
				this.enableBorderCheckBox.Checked = (Constants.GetValue(32268) != 0);
			}
			if ((this.settings.effectFlags & Constants.GetValue(32272)) != 0) {
				this.enableGlowCheckBox.Checked = (Constants.GetValue(32276) != 0);
			}
			else
			{
				this.enableGlowCheckBox.Checked = (Constants.GetValue(32280) != 0);
			}
			if ((this.settings.effectFlags & Constants.GetValue(32284)) != 0) {
				this.enableReflectionCheckBox.Checked = (Constants.GetValue(32288) != 0);
			}
			else
			{
				this.enableReflectionCheckBox.Checked = (Constants.GetValue(32292) != 0);
			}
			if ((this.settings.effectFlags & Constants.GetValue(32296)) != 0) {
				this.enableBevelCheckBox.Checked = (Constants.GetValue(32300) != 0);
			}
			else
			{
				this.enableBevelCheckBox.Checked = (Constants.GetValue(32304) != 0);
			}
			if ((this.settings.effectFlags & Constants.GetValue(32308)) != 0) {
				this.enableEmbossCheckBox.Checked = (Constants.GetValue(32312) != 0);
			}
			else
			{
				this.enableEmbossCheckBox.Checked = (Constants.GetValue(32316) != 0);
			}
			NativeMethods.SetNumericValue(this.reflectionOpacityUpDown, (decimal)this.settings.reflectionOpacity);
			NativeMethods.SetNumericValue(this.reflectionSizeUpDown, (decimal)this.settings.reflectionSize);
			if (((int)this.settings.glowColor & Constants.GetValue(32320)) == Constants.GetValue(32324)) {
				this.glowColorCheck.Checked = (Constants.GetValue(32328) != 0);
			}
			else
			{
				this.glowColorCheck.Checked = (Constants.GetValue(32332) != 0);
			}
			// glowColorCheck, set from the masked glowColor, enables both the glow size label and
			// the glow size input.
			bool glowChecked = this.glowColorCheck.Checked;
			this.glowSizeLabel.Enabled = glowChecked;
			this.glowColorBox.BackColor = Color.FromArgb((int)this.settings.glowColor | Constants.GetValue(32336));
			this.glowSizeInput.Enabled = glowChecked;
			NativeMethods.SetNumericValue(this.glowSizeInput, (decimal)(double)this.settings.glowSize);
			// midpoint is the range width divided by a constant, added to rangeMinimum. It
			// replaces value whenever value lies on or outside either bound, since both
			// comparisons are inclusive. With minimum 0, maximum 100 and value 100, value >=
			// rangeMaximum holds, so the input shows midpoint rather than 100.
			double midpoint = (this.settings.rangeMaximum - this.settings.rangeMinimum) / Constants.GetDouble(32340) + this.settings.rangeMinimum;
			if (this.settings.value <= this.settings.rangeMinimum || this.settings.value >= this.settings.rangeMaximum) {
				NativeMethods.SetNumericValue(this.valueInput, (decimal)(double)midpoint);
			} else {
				NativeMethods.SetNumericValue(this.valueInput, (decimal)(double)this.settings.value);
			}
			NativeMethods.SetNumericValue(this.minimumInput, (decimal)this.settings.minimumValue);
			// suppressEvents is reassigned only after every control is filled, so the status
			// colour, version text and commit steps that follow run with this second value.
			this.suppressEvents = (Constants.GetValue(32348) != 0);
			this.UpdateStatusColor();
			this.ShowVersionText();
			this.CommitSettings();
			// The preview is created after CommitSettings, against the preview panel's window
			// handle and its size at this moment. The returned value is stored in currentIndex.
			this.currentIndex = NativeMethods.PreviewApi.Create(this.documentHandle, this.previewPanel.Handle, (uint)this.previewPanel.Width, (uint)this.previewPanel.Height, (uint)Constants.GetValue(32352));
			// tickEnabled and pendingMouseUpdate are set only after the preview exists, as the
			// final steps.
			this.tickEnabled = (Constants.GetValue(32356) != 0);
			this.pendingMouseUpdate = (Constants.GetValue(32360) != 0);
		}
	}
}

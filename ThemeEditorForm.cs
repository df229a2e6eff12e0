/*
 * Edits one native settings record, a ThemeSettings block plus a DeviceInfo block fetched by
 * object id, through a form of spinners, check boxes, color swatches, a text box and two combo
 * boxes. ApplySettings copies both blocks into managed structs and fills the controls while
 * isUpdating holds a ConstantTable value. Each change handler then writes its field into the
 * settings copy and calls SaveSettings. SaveSettings folds the outline, strike, border and
 * gradient check boxes into their color words, marshals the whole struct back through
 * Native.ArchiveReader.SetSettings, and tells both owner forms to refresh. Nothing is written
 * until ApplySettings has finished for the current id, which the loaded flag records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{

	public class ThemeEditorForm : System.Windows.Forms.Form
	{
		
		#region Variables
		/// <summary>
		/// Set from ConstantTable values at the start and end of ApplySettings and around
		/// programmatic check box changes. While it is true, most change handlers return at once
		/// and SaveSettings writes nothing, so control events raised by code do not feed back into
		/// the native record.
		/// </summary>
		private bool isUpdating;
		/// <summary>
		/// Owner that SaveSettings marks as modified and asks to redraw after each write it
		/// completes.
		/// </summary>
		private MainForm mainForm;
		/// <summary>
		/// Receives UpdateChildModes after each completed write, once mainForm has been asked to
		/// redraw.
		/// </summary>
		private MainForm5 parentForm;
		/// <summary>
		/// Managed copy of the native record for objectId. Handlers change its fields in place, and
		/// nothing reaches native code until SaveSettings marshals the whole struct. Fields that no
		/// control edits are therefore written back exactly as ApplySettings read them.
		/// </summary>
		private ThemeEditorForm.ThemeSettings settings;
		/// <summary>
		/// Read alongside settings by ApplySettings. Its SourceId supplies the names listed in
		/// comboStyle and is the source in which UpdateStyleLabel looks up the stored style name.
		/// </summary>
		private Native.ArchiveReader.DeviceInfo deviceInfo;
		/// <summary>
		/// Owns the tool tip created in InitializeComponent and is disposed with the form in
		/// Dispose.
		/// </summary>
		private IContainer components;
		private Label label1;
		private NumericUpDown numBorderWidth;
		private NumericUpDown numFontSize;
		private PictureBox pictureBorderColor;
		private CheckBox checkBorder;
		private TextBox textTitle;
		private CheckBox checkFlag3;
		private CheckBox checkFlag2;
		private NumericUpDown numShadowOffset;
		private PictureBox pictureTextColor;
		private Label label2;
		private PictureBox pictureStrikeColor;
		private CheckBox checkStrike;
		private PictureBox pictureOutlineColor;
		private CheckBox checkOutline;
		private CheckBox checkSpacing;
		private CheckBox checkIndent;
		private Label label3;
		private NumericUpDown numSpacing;
		private NumericUpDown numIndent;
		private Label label4;
		private ComboBox comboStyle;
		private Label labelStyle;
		private Label labelMode;
		private NumericUpDown numLineHeight;
		private ToolTip toolTip;
		private CheckBox checkFlag1;
		private PictureBox pictureGradientColor;
		private CheckBox checkGradient;
		private Label label5;
		private NumericUpDown numGradientStop;
		private Label label6;
		private NumericUpDown numGradientSize;
		private Label label7;
		private NumericUpDown numAlpha;
		private ComboBox comboMode;
		private PictureBox pictureBackColor;
		/// <summary>
		/// Id whose record is edited. It starts from a ConstantTable value and is replaced by every
		/// ApplySettings call, even one that returns early, so any later write by SaveSettings
		/// targets the last id passed in.
		/// </summary>
		private uint objectId = (uint)ConstantTable.GetInt(16484);
		/// <summary>
		/// True only after ApplySettings has read both blocks for objectId, so an early return
		/// there never lets SaveSettings write stale settings to the new id.
		/// </summary>
		private bool loaded;
		#endregion
		#region Constructors
		
		/// <summary>
		/// Keeps both owner forms, builds the controls, then passes the finished form to
		/// SpinBoxWrite.Clear. The settings struct stays at its default, with null arrays, until
		/// ApplySettings fills it, and loaded stays false until then.
		/// </summary>
		public ThemeEditorForm(MainForm mainForm, MainForm5 parentForm)
			
		{
			this.mainForm = mainForm;
			this.parentForm = parentForm;
			this.InitializeComponent();
			SpinBoxWrite.Clear(this);
		}//end ThemeEditorForm method    
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Loads the record for id and shows it. The id and loaded are reset first. A match with
		/// the ConstantTable id, or either native read returning the ConstantTable pointer, ends
		/// the call with loaded still false. Otherwise both blocks are copied, the style and mode
		/// lists are rebuilt, each control is set from the struct under the isUpdating value, and
		/// UpdateStyleLabel colors the style label. Calling it again for another id repeats the
		/// whole load.
		/// </summary>
		public void ApplySettings ( uint id )
			
		{
			this.objectId = id;
			this.loaded = false;

			// An id equal to this ConstantTable value is not read at all. The controls keep what
			// they showed, and SaveSettings stays disabled because loaded is false.
			if ( (int)this.objectId == ConstantTable.GetInt(14576) )
			{
				return;
			}//end block    
			// The returned pointer is compared with a pointer built from a ConstantTable value. On
			// a match the error is reported and the load stops before settings is touched, so the
			// previous copy remains but cannot be saved.
			IntPtr settingsPtr = Native.ArchiveReader.GetSettings(this.objectId);
			if ( settingsPtr == new IntPtr(ConstantTable.GetInt(14580)) )
			{
				Native.ErrorHandling.ReportInvalidObject();
				return;
			}//end block    
			// PtrToStructure copies the native bytes into a new managed struct and allocates fresh
			// 64-element char arrays for styleName, titleText and fontFamilyName. Later edits
			// change only this copy until SaveSettings runs.
			this.settings = (ThemeEditorForm.ThemeSettings) Marshal.PtrToStructure(settingsPtr,typeof(ThemeEditorForm.ThemeSettings));
			IntPtr deviceInfoPtr = Native.ArchiveReader.GetDeviceInfo(this.objectId);
			// This is the same check for the device block. Settings has already been replaced by
			// this point, but loaded stays false, so a partly loaded state is never written.
			if ( deviceInfoPtr == new IntPtr(ConstantTable.GetInt(14584)) )
			{
				Native.ErrorHandling.ReportInvalidObject();
				return;
			}//end block    
			this.deviceInfo = (Native.ArchiveReader.DeviceInfo) Marshal.PtrToStructure(deviceInfoPtr,typeof(Native.ArchiveReader.DeviceInfo));
			// isUpdating takes its ConstantTable value before any control is set. The
			// SelectedItem, Checked and numeric assignments below raise change events, and those
			// handlers return at once whenever the flag is true. A second ConstantTable entry is
			// assigned just before loaded is set.
			this.isUpdating = ConstantTable.GetInt(14588) != 0;
			uint source = this.deviceInfo.SourceId;
			// Holds the combo boxes that get the same list. Only the slot at the ConstantTable
			// index receives comboStyle. Each listed box is cleared and given StringTable entry
			// 1476 first, the entry selected when the tested styleName element is zero.
			ComboBox[] combos = new ComboBox[ConstantTable.GetInt(14592)];
			combos[ConstantTable.GetInt(14596)] = this.comboStyle;
			for ( int comboIndex = ConstantTable.GetInt(14600); comboIndex < combos.Length; comboIndex += ConstantTable.GetInt(14604) )
			{
				ComboBox combo = combos[comboIndex];
				// Clearing before adding keeps repeated loads from stacking entries.
				combo.Items.Clear();
				combo.Items.Add(StringTable.GetText(1476));
			}//end block    
			// Names are gathered only when SourceId differs from the ConstantTable value. The
			// index runs from a start value to a limit by a step, all three taken from
			// ConstantTable.
			if ( (int)source != ConstantTable.GetInt(14608) )
			{
				uint i;
				for ( i = (uint)ConstantTable.GetInt(14612); i < (uint)ConstantTable.GetInt(14636); i += (uint)ConstantTable.GetInt(14632) )
				{
					// GetItemName takes the source, the index and a ConstantTable argument. A null
					// or empty result is handled below.
					string name = Native.Buffers.GetItemName(source, i, (uint)ConstantTable.GetInt(14616));
					// The name is fetched before this check. When GetAvailableCount drops below
					// the threshold, the current name is dropped and the loop ends, while names
					// added earlier stay in the list.
					if ( Native.ErrorHandling.GetAvailableCount() < ConstantTable.GetInt(14620) )
					{
						break;
					}//end block    
					// Null or empty names are skipped. A repeated name is added once per index
					// that returns it, because nothing here removes duplicates.
					if ( name != null && name.Length != 0 )
					{
						for ( int comboIndex = ConstantTable.GetInt(14624); comboIndex < combos.Length; comboIndex += ConstantTable.GetInt(14628) )
						{
							combos[comboIndex].Items.Add(name);
						}//end block
					}//end block
				}//end block
			}//end block
			// A zero at the tested styleName position means no style, so the placeholder entry is
			// selected. Otherwise the stored characters are converted and selected by value, so
			// the selection depends on that text equalling one of the gathered names.
			if ( this.settings.styleName[ConstantTable.GetInt(14640)] == 0 )
			{
				this.comboStyle.SelectedItem = StringTable.GetText(1476);
			}//end block
			else
			{
				this.comboStyle.SelectedItem = Native.CharsToString(this.settings.styleName);
			}//end block
			decimal value;
			// An indent at or above the ConstantTable threshold is shown with the check box in one
			// state and a fixed spinner value. Below the threshold, the stored value itself is
			// shown. The double-to-decimal cast throws OverflowException for NaN, infinity or a
			// magnitude beyond decimal's range.
			if ( this.settings.indent >= ConstantTable.GetDouble(14644) )
			{
				this.checkIndent.Checked = ConstantTable.GetInt(14652) != 0;
				value = new decimal(ConstantTable.GetInt(14656));
			}//end block
			else
			{
				this.checkIndent.Checked = ConstantTable.GetInt(14660) != 0;
				value = (decimal)((double) this.settings.indent);
			}//end block
			// The spinner is enabled exactly when its check box is checked, matching what
			// checkIndent_CheckedChanged does on user changes.
			this.numIndent.Enabled = this.checkIndent.Checked;
			Native.SetNumericValue(this.numIndent,value);
			// Spacing mirrors the indent logic, but its test is at or below the threshold. The
			// threshold value itself therefore lands in the fixed-value branch for both fields.
			if ( this.settings.spacing <= ConstantTable.GetDouble(14664) )
			{
				this.checkSpacing.Checked = ConstantTable.GetInt(14672) != 0;
				value = new decimal(ConstantTable.GetInt(14676));
			}//end block
			else
			{
				this.checkSpacing.Checked = ConstantTable.GetInt(14680) != 0;
				value = (decimal)((double) this.settings.spacing);
			}//end block
			this.numSpacing.Enabled = this.checkSpacing.Checked;
			Native.SetNumericValue(this.numSpacing,value);
			// The four modes are rebuilt in a fixed order. comboMode_SelectedIndexChanged maps the
			// selected text back to flag bits by comparing it with the same four StringTable
			// entries.
			this.comboMode.Items.Clear();
			this.comboMode.Items.Add(StringTable.GetText(27115));
			this.comboMode.Items.Add(StringTable.GetText(27134));
			this.comboMode.Items.Add(StringTable.GetText(27159));
			this.comboMode.Items.Add(StringTable.GetText(27182));
			// Mode is the part of styleFlags picked out by a ConstantTable mask, shifted right by
			// a ConstantTable count, so bits outside the mask never affect it. For illustration
			// only, a mask covering the top two bits with a shift of six would turn flags 0xC5
			// into mode 3.
			uint mode = (uint)(this.settings.styleFlags & ConstantTable.GetInt(14684)) >> ConstantTable.GetInt(14688);
			// A stored mode is shown only when it exceeds the ConstantTable minimum and
			// Native.Level is high enough. Otherwise entry 27115 is selected even if the flags
			// hold another mode, and the flags stay unchanged unless the user picks a mode. A mode
			// matching neither of the two tested values shows entry 27134.
			if ( mode > (uint)ConstantTable.GetInt(14692) && Native.Level >= (uint)ConstantTable.GetInt(14696) )
			{
				if ((int) mode == ConstantTable.GetInt(14700) )
				{
					this.comboMode.SelectedItem = StringTable.GetText(27182);
				}//end block
				else if ((int) mode == ConstantTable.GetInt(14704) )
				{
					this.comboMode.SelectedItem = StringTable.GetText(27159);
				}//end block
				else
				{
					this.comboMode.SelectedItem = StringTable.GetText(27134);

				}//end else
				// The visibility of numLineHeight and pictureBackColor follows this mode split,
				// with each value read from ConstantTable, as comboMode_SelectedIndexChanged also
				// does after a user choice.
				this.numLineHeight.Visible = ConstantTable.GetInt(14708) != 0;
				this.pictureBackColor.Visible = ConstantTable.GetInt(14712) != 0;
			}//end block
			else
			{
				this.comboMode.SelectedItem = StringTable.GetText(27115);
				this.pictureBackColor.Visible = ConstantTable.GetInt(14716) != 0;
				this.numLineHeight.Visible = ConstantTable.GetInt(14720) != 0;
			}//end block
			// The visibility of the mode label and combo depends only on Native.Level, not on the
			// stored mode.
			if ( Native.Level >= (uint)ConstantTable.GetInt(14724) )
			{
				this.labelMode.Visible = ConstantTable.GetInt(14728) != 0;
				this.comboMode.Visible = ConstantTable.GetInt(14732) != 0;
			}//end block
			else
			{
				this.comboMode.Visible = ConstantTable.GetInt(14736) != 0;
				this.labelMode.Visible = ConstantTable.GetInt(14740) != 0;
			}//end block
			// Each stored color word is combined by OR with a ConstantTable value before
			// Color.FromArgb, which reads the top byte as alpha. Only the swatch gets the combined
			// value; the struct field stays as stored.
			this.pictureBackColor.BackColor = Color.FromArgb((int)this.settings.backColor | ConstantTable.GetInt(14744));
			// lineHeight goes through a float cast to decimal, which throws OverflowException for
			// NaN or infinity.
			Native.SetNumericValue(this.numLineHeight,(decimal)((float) this.settings.lineHeight));
			// Each flag check box reflects whether a ConstantTable mask selects any set bit of
			// styleFlags. The matching CheckedChanged handlers set and clear bits with their own
			// ConstantTable values.
			if ( (this.settings.styleFlags & ConstantTable.GetInt(14748)) > ConstantTable.GetInt(14752) )
			{
				this.checkFlag1.Checked = ConstantTable.GetInt(14756) != 0;
			}//end block
			else
			{
				this.checkFlag1.Checked = ConstantTable.GetInt(14760) != 0;
			}//end block
			if ( (this.settings.styleFlags & ConstantTable.GetInt(14764)) > ConstantTable.GetInt(14768) )
			{
				this.checkFlag2.Checked = ConstantTable.GetInt(14772) != 0;
			}//end block
			else
			{
				this.checkFlag2.Checked = ConstantTable.GetInt(14776) != 0;
			}//end block
			if ( (this.settings.styleFlags & ConstantTable.GetInt(14780)) > ConstantTable.GetInt(14784) )
			{
				this.checkFlag3.Checked = ConstantTable.GetInt(14788) != 0;
			}//end block
			else
			{
				this.checkFlag3.Checked = ConstantTable.GetInt(14792) != 0;
			}//end block
			// The outline on/off state lives inside outlineColor. A masked compare decides the
			// check box here, and SaveSettings sets or clears bits of the same word from the check
			// box. Strike, border and gradient colors follow the same pattern below.
			if ( ((int) this.settings.outlineColor & ConstantTable.GetInt(14796)) == ConstantTable.GetInt(14800) )
			{
				this.checkOutline.Checked = ConstantTable.GetInt(14804) != 0;
			}//end block
			else
			{
				this.checkOutline.Checked = ConstantTable.GetInt(14808) != 0;
			}//end block
			this.pictureOutlineColor.BackColor = Color.FromArgb((int)this.settings.outlineColor | ConstantTable.GetInt(14812));
			if ( ((int) this.settings.strikeColor & ConstantTable.GetInt(14816)) == ConstantTable.GetInt(14820) )
			{
				this.checkStrike.Checked = ConstantTable.GetInt(14824) != 0;
			}//end block
			else
			{
				this.checkStrike.Checked = ConstantTable.GetInt(14828) != 0;
			}//end block
			this.pictureStrikeColor.BackColor = Color.FromArgb((int)this.settings.strikeColor | ConstantTable.GetInt(14832));
			// shadowOffset, borderWidth, gradientStop and alpha are bytes and convert to decimal
			// exactly. The float fields are cast through float, which throws OverflowException for
			// NaN or infinity.
			Native.SetNumericValue(this.numShadowOffset,(decimal)this.settings.shadowOffset);
			this.pictureTextColor.BackColor = Color.FromArgb((int)this.settings.textColor | ConstantTable.GetInt(14836));
			Native.SetNumericValue(this.numBorderWidth,(decimal)this.settings.borderWidth);
			// The title is converted with Native.CharsToString. SaveSettings copies the text box
			// back on every save, not only after the title was edited.
			this.textTitle.Text = Native.CharsToString(this.settings.titleText);
			if ( ((int) this.settings.borderColor & ConstantTable.GetInt(14840)) == ConstantTable.GetInt(14844) )
			{
				this.checkBorder.Checked = ConstantTable.GetInt(14848) != 0;
			}//end block
			else
			{
				this.checkBorder.Checked = ConstantTable.GetInt(14852) != 0;
			}//end block
			this.pictureBorderColor.BackColor = Color.FromArgb((int)this.settings.borderColor | ConstantTable.GetInt(14856));
			Native.SetNumericValue(this.numFontSize,(decimal)((float) this.settings.fontSize));
			if ( ((int) this.settings.gradientColor & ConstantTable.GetInt(14860)) == ConstantTable.GetInt(14864) )
			{
				this.checkGradient.Checked = ConstantTable.GetInt(14868) != 0;
			}//end block
			else
			{
				this.checkGradient.Checked = ConstantTable.GetInt(14872) != 0;
			}//end block
			this.pictureGradientColor.BackColor = Color.FromArgb((int)this.settings.gradientColor | ConstantTable.GetInt(14876));
			Native.SetNumericValue(this.numGradientStop,(decimal)this.settings.gradientStop);
			Native.SetNumericValue(this.numGradientSize,(decimal)((float) this.settings.gradientSize));
			Native.SetNumericValue(this.numAlpha,(decimal)this.settings.alpha);
			// The flag is reassigned before loaded is set, so the load itself never triggers a
			// write. UpdateStyleLabel runs last because it reads both structs just filled.
			this.isUpdating = ConstantTable.GetInt(14880) != 0;
			this.loaded = true;
			this.UpdateStyleLabel();
		}//end ApplySettings method

		/// <summary>
		/// Writes the working copy back to native code, and does nothing while isUpdating is true
		/// or before a complete load. It starts a native change, marks mainForm modified, and folds
		/// the four enable check boxes into their color words. It then copies the title box into
		/// titleText, recolors the style label, marshals the struct into an unmanaged buffer for
		/// SetSettings, frees that buffer, and asks both owner forms to refresh.
		/// </summary>
		public void SaveSettings (  )
			
		{
			if ( this.isUpdating || !this.loaded )
			{
				return;
			}//end block
			// BeginChange runs only after both guards pass, so an ignored call starts no native
			// change.
			Native.DeviceSession.BeginChange();
			this.mainForm.IsModified = ConstantTable.GetInt(14884) != 0;
			// When checked, ConstantTable bits are cleared from outlineColor with AND; when
			// unchecked, bits are set with OR. Every save reapplies the current check box state,
			// so a color picked earlier keeps its other bits.
			if ( this.checkOutline.Checked )
			{
				this.settings.outlineColor &= (uint)ConstantTable.GetInt(14888);
			}//end block
			else
			{
				this.settings.outlineColor |= (uint)ConstantTable.GetInt(14892);
			}//end block
			if ( this.checkStrike.Checked )
			{
				this.settings.strikeColor &= (uint)ConstantTable.GetInt(14896);
			}//end block
			else
			{
				this.settings.strikeColor |= (uint)ConstantTable.GetInt(14900);
			}//end block
			// The title is taken from the text box here, not in a text-change handler. Typing
			// alone changes nothing until some save runs.
			Native.StringToChars(this.textTitle.Text, ref this.settings.titleText);
			if ( this.checkBorder.Checked )
			{
				this.settings.borderColor &= (uint)ConstantTable.GetInt(14904);
			}//end block
			else
			{
				this.settings.borderColor |= (uint)ConstantTable.GetInt(14908);
			}//end block
			if ( this.checkGradient.Checked )
			{
				this.settings.gradientColor &= (uint)ConstantTable.GetInt(14912);
			}//end block
			else
			{
				this.settings.gradientColor |= (uint)ConstantTable.GetInt(14916);
			}//end block
			// The style name is rechecked before writing, since a comboStyle change reaches native
			// code only through this method.
			this.UpdateStyleLabel();
			// Native.StructToPtr returns an unmanaged buffer holding the struct. The buffer is
			// released with FreeHGlobal right after SetSettings returns, so SetSettings has to
			// copy anything it needs from it.
			IntPtr settingsPtr = Native.StructToPtr((object)this.settings);
			Native.ArchiveReader.SetSettings(this.objectId,settingsPtr);
			Marshal.FreeHGlobal(settingsPtr);
			// Both owners are told only after the record has been written, so they see the new
			// values.
			this.mainForm.UpdateDisplay();
			this.parentForm.UpdateChildModes();
		}//end SaveSettings method

		/// <summary>
		/// Colors labelStyle to show whether the stored style name resolves. Three cases each take
		/// their result from a ConstantTable entry: a zero at the tested styleName position, a
		/// SourceId equal to the ConstantTable value, or a FindItem lookup in the source. A true
		/// result gives the system control text color; false gives red.
		/// </summary>
		private void  UpdateStyleLabel (  )
			
		{
			bool styleValid = (byte) ConstantTable.GetInt(14920) != 0;

			if ( this.settings.styleName[ConstantTable.GetInt(14924)] == 0 )
			{
				styleValid = (byte) ConstantTable.GetInt(14928) != 0;
			}//end block
			else if ( this.deviceInfo.SourceId == ConstantTable.GetInt(14932) )
			{
				styleValid = (byte) ConstantTable.GetInt(14936) != 0;
			}//end block
			else
			{
				// FindItem searches the source for the converted name. Only whether it returns the
				// ConstantTable value matters to the result.
				uint foundItem = Native.Buffers.FindItem(this.deviceInfo.SourceId, Native.CharsToString(this.settings.styleName));
				if ( (int) foundItem == ConstantTable.GetInt(14940) )
				{
					styleValid = (byte) ConstantTable.GetInt(14944) != 0;
				}//end block
				else
				{
					styleValid = (byte) ConstantTable.GetInt(14948) != 0;
				}//end block
			}//end block
			if ( styleValid )
			{
				this.labelStyle.ForeColor = SystemColors.ControlText;
			}//end block
			else
			{
				this.labelStyle.ForeColor = Color.Red;

			}//end else
		}//end UpdateStyleLabel method

		/// <summary>
		/// Copies the chosen style into styleName and saves. With no selection the text is empty.
		/// </summary>
		private void  comboStyle_SelectedIndexChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			string selectedStyle = "";
			if ( this.comboStyle.SelectedItem != null )
			{
				selectedStyle=this.comboStyle.SelectedItem.ToString();
			}//end block
			// Either of two StringTable entries, one of them the placeholder added by
			// ApplySettings, clears the name by writing a single character at a ConstantTable
			// index. The rest of the array keeps its earlier contents. The comparison is by exact
			// text.
			if ( (selectedStyle == StringTable.GetText(1505)) || (selectedStyle == StringTable.GetText(1476)) )
			{
				this.settings.styleName[ConstantTable.GetInt(14952)] = (char)ConstantTable.GetInt(14956);
			}//end block
			else
			{
				// Any other text is copied into the 64-element array by Native.StringToChars.
				Native.StringToChars(selectedStyle, ref this.settings.styleName);
			}//end block
			this.SaveSettings();
		}//end comboStyle_SelectedIndexChanged method

		/// <summary>
		/// Turning indent on takes the spinner's current value; turning it off stores a
		/// ConstantTable value instead. The decimal is cast to float and then widened to the double
		/// field, so 0.1 in the spinner is stored as about 0.100000001490116 rather than 0.1.
		/// </summary>
		private void  checkIndent_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			if ( this.checkIndent.Checked )
			{
				this.settings.indent = (float)this.numIndent.Value;
			}//end block
			else
			{
				this.settings.indent = ConstantTable.GetDouble(14960);
			}//end block
			// The spinner is editable only while indent is on, matching the state ApplySettings
			// sets.
			this.numIndent.Enabled = this.checkIndent.Checked;
			this.SaveSettings();
		}//end checkIndent_CheckedChanged method

		/// <summary>
		/// Spacing follows the same pattern as indent. The check box decides between the spinner
		/// value and a ConstantTable value, the value passes through float, and the spinner's
		/// Enabled state follows the box.
		/// </summary>
		private void  checkSpacing_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			if ( this.checkSpacing.Checked )
			{
				this.settings.spacing = (float)this.numSpacing.Value;
			}//end block
			else
			{
				this.settings.spacing = ConstantTable.GetDouble(14968);
			}//end block
			this.numSpacing.Enabled = this.checkSpacing.Checked;
			this.SaveSettings();
		}//end checkSpacing_CheckedChanged method

		/// <summary>
		/// Stores whatever the spinner holds, passed through float as in
		/// checkIndent_CheckedChanged, then saves.
		/// </summary>
		private void  numIndent_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.indent = (float)this.numIndent.Value;
			this.SaveSettings();
		}//end numIndent_ValueChanged method

		/// <summary>
		/// Stores the spacing spinner value through a float cast, as checkSpacing_CheckedChanged
		/// does, then saves.
		/// </summary>
		private void  numSpacing_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.spacing = (float)this.numSpacing.Value;
			this.SaveSettings();
		}//end numSpacing_ValueChanged method

		/// <summary>
		/// Rebuilds the mode bits of styleFlags from the chosen text. An AND with a ConstantTable
		/// mask first clears bits. Then one of three ConstantTable values is ORed in for entries
		/// 27182, 27159 and 27134; entry 27115, or no selection, adds nothing. Each int result is
		/// cast back to byte, keeping only its low eight bits.
		/// </summary>
		private void  comboMode_SelectedIndexChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			string selectedMode = "";
			if ( this.comboMode.SelectedItem != null )
			{
				selectedMode=this.comboMode.SelectedItem.ToString();
			}//end block
			this.settings.styleFlags = (byte) (this.settings.styleFlags & ConstantTable.GetInt(14976));
			if ( selectedMode == StringTable.GetText(27182) )
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags | ConstantTable.GetInt(14980));
			}//end block
			else if ( selectedMode == StringTable.GetText(27159) )
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags | ConstantTable.GetInt(14984));
			}//end block
			else if ( selectedMode == StringTable.GetText(27134) )
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags | ConstantTable.GetInt(14988));
			}//end block
			// Visibility is derived from the flags just written, not from the text, so the visible
			// controls match what will be saved.
			if ( (this.settings.styleFlags & ConstantTable.GetInt(14992)) > ConstantTable.GetInt(14996) )
			{
				this.numLineHeight.Visible = ConstantTable.GetInt(15000) != 0;
				this.pictureBackColor.Visible = ConstantTable.GetInt(15004) != 0;
			}//end block
			else
			{
				this.pictureBackColor.Visible = ConstantTable.GetInt(15008) != 0;
				this.numLineHeight.Visible = ConstantTable.GetInt(15012) != 0;
			}//end block
			this.SaveSettings();
		}//end comboMode_SelectedIndexChanged method

		/// <summary>
		/// Opens the shared Native.ColorPicker preloaded with the swatch color. The swatch and
		/// backColor change only when ShowDialog's result, compared as an int, equals the
		/// ConstantTable value. Unlike the other swatch handlers, this one ignores clicks while
		/// isUpdating is true.
		/// </summary>
		private void  pictureBackColor_Click ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			Native.ColorPicker.Color = this.pictureBackColor.BackColor;
			if ( (int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(15016) )
			{
				this.pictureBackColor.BackColor = Native.ColorPicker.Color;
				this.pictureBackColor.Refresh();
				// ToArgb packs alpha into the top byte, and the AND with a ConstantTable mask
				// decides which bits reach the field. The swatch keeps the full picked color, so
				// it can differ from the stored word until the next load.
				this.settings.backColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(15020));
				this.SaveSettings();
			}//end block
		}//end pictureBackColor_Click method

		/// <summary>
		/// The decimal is cast to float, the field's type, then saved.
		/// </summary>
		private void  numLineHeight_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.lineHeight = (float)this.numLineHeight.Value;
			this.SaveSettings();
		}//end numLineHeight_ValueChanged method

		/// <summary>
		/// An OR with a ConstantTable value sets the flag bits; an AND with another clears them.
		/// The int result is cast to byte, so only its low eight bits survive.
		/// </summary>
		private void  checkFlag1_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			if ( this.checkFlag1.Checked )
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags | ConstantTable.GetInt(15024));
			}//end block
			else
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags & ConstantTable.GetInt(15028));
			}//end block
			this.SaveSettings();
		}//end checkFlag1_CheckedChanged method

		/// <summary>
		/// Same set-or-clear pattern as checkFlag1, with its own pair of ConstantTable values.
		/// </summary>
		private void  checkFlag2_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			if ( this.checkFlag2.Checked )
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags | ConstantTable.GetInt(15032));
			}//end block
			else
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags & ConstantTable.GetInt(15036));
			}//end block
			this.SaveSettings();
		}//end checkFlag2_CheckedChanged method

		/// <summary>
		/// Same set-or-clear pattern as checkFlag1, with its own pair of ConstantTable values.
		/// </summary>
		private void  checkFlag3_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			if ( this.checkFlag3.Checked )
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags | ConstantTable.GetInt(15040));
			}//end block
			else
			{
				this.settings.styleFlags = (byte) (this.settings.styleFlags & ConstantTable.GetInt(15044));

			}//end block
			this.SaveSettings();
		}//end checkFlag3_CheckedChanged method

		/// <summary>
		/// Only saves. The outline bits are written by SaveSettings from checkOutline.Checked, so
		/// the color word changes there.
		/// </summary>
		private void  checkOutline_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.SaveSettings();
		}//end checkOutline_CheckedChanged method

		/// <summary>
		/// Picks an outline color and has no isUpdating guard of its own. The picked color is
		/// masked into outlineColor first. checkOutline is then set with isUpdating assigned from
		/// ConstantTable values around it, so the value in force decides whether
		/// checkOutline_CheckedChanged saves on its own. SaveSettings afterwards reapplies the
		/// check box bits on top of the new color.
		/// </summary>
		private void  pictureOutlineColor_Click ( object sender,EventArgs e )
			
		{
			Native.ColorPicker.Color = this.pictureOutlineColor.BackColor;
			if ( (int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(15048) )
			{
				this.pictureOutlineColor.BackColor = Native.ColorPicker.Color;
				this.pictureOutlineColor.Refresh();
				this.settings.outlineColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(15052));
				this.isUpdating=ConstantTable.GetInt(15056) != 0;
				this.checkOutline.Checked=ConstantTable.GetInt(15060) != 0;
				this.isUpdating=ConstantTable.GetInt(15064) != 0;
				this.SaveSettings();
			}//end block
		}//end pictureOutlineColor_Click method

		/// <summary>
		/// Only saves; SaveSettings folds checkStrike into strikeColor.
		/// </summary>
		private void  checkStrike_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.SaveSettings();
		}//end checkStrike_CheckedChanged method

		/// <summary>
		/// Same flow as the outline swatch, applied to strikeColor and checkStrike.
		/// </summary>
		private void  pictureStrikeColor_Click ( object sender,EventArgs e )
			
		{
			Native.ColorPicker.Color = this.pictureStrikeColor.BackColor;
			if ( (int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(15068) )
			{
				this.pictureStrikeColor.BackColor = Native.ColorPicker.Color;
				this.pictureStrikeColor.Refresh();
				this.settings.strikeColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(15072));
				this.isUpdating=ConstantTable.GetInt(15076) != 0;
				this.checkStrike.Checked=ConstantTable.GetInt(15080) != 0;
				this.isUpdating=ConstantTable.GetInt(15084) != 0;
				this.SaveSettings();
			}//end block
		}//end pictureStrikeColor_Click method

		/// <summary>
		/// The decimal-to-byte cast drops any fraction and throws OverflowException outside 0 to
		/// 255. Changing the offset also sets checkStrike from a ConstantTable value between
		/// isUpdating assignments, and SaveSettings then folds that check box into strikeColor.
		/// </summary>
		private void  numShadowOffset_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.shadowOffset = (byte)this.numShadowOffset.Value;
			this.isUpdating=ConstantTable.GetInt(15088) != 0;
			this.checkStrike.Checked=ConstantTable.GetInt(15092) != 0;
			this.isUpdating=ConstantTable.GetInt(15096) != 0;
			this.SaveSettings();
		}//end numShadowOffset_ValueChanged method

		/// <summary>
		/// Text color has no enable check box, so only the masked color is stored before saving.
		/// </summary>
		private void  pictureTextColor_Click ( object sender,EventArgs e )
			
		{
			Native.ColorPicker.Color = this.pictureTextColor.BackColor;
			if ( (int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(15100) )
			{
				this.pictureTextColor.BackColor = Native.ColorPicker.Color;
				this.pictureTextColor.Refresh();
				this.settings.textColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(15104));
				this.SaveSettings();
			}//end block
		}//end pictureTextColor_Click method

		/// <summary>
		/// Byte cast as for shadowOffset: the fraction is dropped, and values outside 0 to 255
		/// throw OverflowException.
		/// </summary>
		private void  numBorderWidth_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.borderWidth = (byte)this.numBorderWidth.Value;
			this.SaveSettings();
		}//end numBorderWidth_ValueChanged method

		/// <summary>
		/// Leaving the title box saves, which is where the text is copied into titleText.
		/// SaveSettings still returns early while isUpdating is true or before a load.
		/// </summary>
		private void  textTitle_Leave ( object sender,EventArgs e )
			
		{
			this.SaveSettings();
		}//end textTitle_Leave method

		/// <summary>
		/// Only the three ConstantTable key codes do anything. For them, checkBorder is set between
		/// isUpdating assignments, the record is saved, and SuppressKeyPress is set from
		/// ConstantTable. When that value is true, the key is kept from the text box and no
		/// KeyPress event follows.
		/// </summary>
		private void  textTitle_KeyDown ( object sender,KeyEventArgs e )
			
		{
			if ( (int) e.KeyCode == ConstantTable.GetInt(15108) || (int) e.KeyCode == ConstantTable.GetInt(15112) || (int) e.KeyCode == ConstantTable.GetInt(15116) )
			{
				this.isUpdating=ConstantTable.GetInt(15120) != 0;
				this.checkBorder.Checked=ConstantTable.GetInt(15124) != 0;
				this.isUpdating=ConstantTable.GetInt(15128) != 0;
				this.SaveSettings();
				e.SuppressKeyPress=ConstantTable.GetInt(15132) != 0;
			}//end block
		}//end textTitle_KeyDown method

		/// <summary>
		/// Same flow as the outline swatch, applied to borderColor and checkBorder.
		/// </summary>
		private void  pictureBorderColor_Click ( object sender,EventArgs e )
			
		{
			Native.ColorPicker.Color = this.pictureBorderColor.BackColor;
			if ( (int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(15136) )
			{
				this.pictureBorderColor.BackColor = Native.ColorPicker.Color;
				this.pictureBorderColor.Refresh();
				this.settings.borderColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(15140));
				this.isUpdating=ConstantTable.GetInt(15144) != 0;
				this.checkBorder.Checked=ConstantTable.GetInt(15148) != 0;
				this.isUpdating=ConstantTable.GetInt(15152) != 0;
				this.SaveSettings();
			}//end block
		}//end pictureBorderColor_Click method

		/// <summary>
		/// Only saves; SaveSettings folds checkBorder into borderColor.
		/// </summary>
		private void  checkBorder_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.SaveSettings();
		}//end checkBorder_CheckedChanged method

		/// <summary>
		/// fontSize is a float field; the spinner value is stored as a float.
		/// </summary>
		private void  numFontSize_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.fontSize = (float)this.numFontSize.Value;
			// Like the title keys, a font size change also sets checkBorder between the isUpdating
			// assignments before the save folds it into borderColor.
			this.isUpdating=ConstantTable.GetInt(15156) != 0;
			this.checkBorder.Checked=ConstantTable.GetInt(15160) != 0;
			this.isUpdating=ConstantTable.GetInt(15164) != 0;
			this.SaveSettings();
		}//end numFontSize_ValueChanged method

		/// <summary>
		/// Attached to Load in InitializeComponent. Its body is empty, so the controls show their
		/// initial values until ApplySettings runs.
		/// </summary>
		private void  ThemeEditorForm_Load ( object sender,EventArgs e )
			
		{
		}//end ThemeEditorForm_Load method

		/// <summary>
		/// Only saves; SaveSettings folds checkGradient into gradientColor.
		/// </summary>
		private void  checkGradient_CheckedChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.SaveSettings();
		}//end checkGradient_CheckedChanged method

		/// <summary>
		/// Same flow as the outline swatch, applied to gradientColor and checkGradient.
		/// </summary>
		private void  pictureGradientColor_Click ( object sender,EventArgs e )
			
		{
			Native.ColorPicker.Color = this.pictureGradientColor.BackColor;
			if ( (int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(15168) )
			{
				this.pictureGradientColor.BackColor = Native.ColorPicker.Color;
				this.pictureGradientColor.Refresh();
				this.settings.gradientColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(15172));
				this.isUpdating=ConstantTable.GetInt(15176) != 0;
				this.checkGradient.Checked=ConstantTable.GetInt(15180) != 0;
				this.isUpdating=ConstantTable.GetInt(15184) != 0;
				this.SaveSettings();
			}//end block
		}//end pictureGradientColor_Click method

		/// <summary>
		/// Byte cast as for shadowOffset. The change also sets checkGradient between isUpdating
		/// assignments before saving.
		/// </summary>
		private void  numGradientStop_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.gradientStop = (byte)this.numGradientStop.Value;
			this.isUpdating=ConstantTable.GetInt(15188) != 0;
			this.checkGradient.Checked=ConstantTable.GetInt(15192) != 0;
			this.isUpdating=ConstantTable.GetInt(15196) != 0;
			this.SaveSettings();
		}//end numGradientStop_ValueChanged method

		/// <summary>
		/// Float cast as for fontSize. The change also sets checkGradient between isUpdating
		/// assignments before saving.
		/// </summary>
		private void  numGradientSize_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.gradientSize = (float)this.numGradientSize.Value;
			this.isUpdating=ConstantTable.GetInt(15200) != 0;
			this.checkGradient.Checked=ConstantTable.GetInt(15204) != 0;
			this.isUpdating=ConstantTable.GetInt(15208) != 0;
			this.SaveSettings();
		}//end numGradientSize_ValueChanged method

		/// <summary>
		/// Byte cast: the fraction is dropped, and values outside 0 to 255 throw OverflowException.
		/// </summary>
		private void  numAlpha_ValueChanged ( object sender,EventArgs e )
			
		{
			if ( this.isUpdating )
			{
				return;
			}//end block
			this.settings.alpha = (byte)this.numAlpha.Value;
			this.SaveSettings();
		}//end numAlpha_ValueChanged method

		/// <summary>
		/// components holds the tool tip. The base class disposes the child controls added to
		/// Controls.
		/// </summary>
		protected override void  Dispose ( bool disposing )
			
		{
			if ( disposing && this.components != null )
			{
				this.components.Dispose();
			}//end block
			base.Dispose( disposing );

		}//end Dispose method

		/// <summary>
		/// Creates each control, sets its properties from ConstantTable and StringTable, attaches
		/// the handlers and adds the controls to the form. Each ValueChanged handler is attached
		/// after that spinner's initial Value is assigned, so this setup raises no saves.
		/// </summary>
		private void  InitializeComponent (  )
			
		{
			// Reused for each decimal built below. The decimal(int[]) constructor needs exactly
			// four elements, the low, middle and high 32-bit words plus a flags word holding sign
			// and scale, and throws ArgumentException otherwise. For example, {5,0,0,0} is 5 and
			// {5,0,0,0x10000} is 0.5.
			int[] bits;
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.numBorderWidth = new System.Windows.Forms.NumericUpDown();
			this.numFontSize = new System.Windows.Forms.NumericUpDown();
			this.pictureBorderColor = new System.Windows.Forms.PictureBox();
			this.checkBorder = new System.Windows.Forms.CheckBox();
			this.textTitle = new System.Windows.Forms.TextBox();
			this.checkFlag3 = new System.Windows.Forms.CheckBox();
			this.checkFlag2 = new System.Windows.Forms.CheckBox();
			this.numShadowOffset = new System.Windows.Forms.NumericUpDown();
			this.pictureTextColor = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureStrikeColor = new System.Windows.Forms.PictureBox();
			this.checkStrike = new System.Windows.Forms.CheckBox();
			this.pictureOutlineColor = new System.Windows.Forms.PictureBox();
			this.checkOutline = new System.Windows.Forms.CheckBox();
			this.checkSpacing = new System.Windows.Forms.CheckBox();
			this.checkIndent = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numSpacing = new System.Windows.Forms.NumericUpDown();
			this.numIndent = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.comboStyle = new System.Windows.Forms.ComboBox();
			this.labelStyle = new System.Windows.Forms.Label();
			this.labelMode = new System.Windows.Forms.Label();
			this.numLineHeight = new System.Windows.Forms.NumericUpDown();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.checkFlag1 = new System.Windows.Forms.CheckBox();
			this.pictureGradientColor = new System.Windows.Forms.PictureBox();
			this.checkGradient = new System.Windows.Forms.CheckBox();
			this.numGradientStop = new System.Windows.Forms.NumericUpDown();
			this.numGradientSize = new System.Windows.Forms.NumericUpDown();
			this.numAlpha = new System.Windows.Forms.NumericUpDown();
			this.comboMode = new System.Windows.Forms.ComboBox();
			this.pictureBackColor = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBorderColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numShadowOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTextColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureStrikeColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureOutlineColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpacing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numIndent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLineHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureGradientColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGradientStop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGradientSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAlpha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBackColor)).BeginInit();
			// SuspendLayout holds layout until ResumeLayout at the end. The BeginInit calls just
			// above let each spinner's Minimum, Maximum and Value be set in any order, with range
			// checks left to the matching EndInit.
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(ConstantTable.GetInt(15212), ConstantTable.GetInt(15216));
			// Control names and captions come from StringTable; positions, sizes and tab order
			// come from ConstantTable.
			this.label1.Name = StringTable.GetText(9359);
			this.label1.Size = new System.Drawing.Size(ConstantTable.GetInt(15220), ConstantTable.GetInt(15224));
			this.label1.TabIndex = ConstantTable.GetInt(15228);
			this.label1.Text = StringTable.GetText(8449);
			this.label1.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(15232);
			// 
			// numBorderWidth
			// 
			this.numBorderWidth.Location = new System.Drawing.Point(ConstantTable.GetInt(15236), ConstantTable.GetInt(15240));
			// The array length must be four for the decimal constructor. Only the element at the
			// ConstantTable index is set, and the others stay zero.
			bits = new int[ConstantTable.GetInt(15244)];
			bits[ConstantTable.GetInt(15248)] = ConstantTable.GetInt(15252);
			this.numBorderWidth.Maximum = new decimal(bits);
			bits = new int[ConstantTable.GetInt(15256)];
			bits[ConstantTable.GetInt(15260)] = ConstantTable.GetInt(15264);
			this.numBorderWidth.Minimum = new decimal(bits);
			this.numBorderWidth.Name = StringTable.GetText(27207);
			this.numBorderWidth.Size = new System.Drawing.Size(ConstantTable.GetInt(15268), ConstantTable.GetInt(15272));
			this.numBorderWidth.TabIndex = ConstantTable.GetInt(15276);
			this.toolTip.SetToolTip(this.numBorderWidth, StringTable.GetText(27230));
			bits = new int[ConstantTable.GetInt(15280)];
			bits[ConstantTable.GetInt(15284)] = ConstantTable.GetInt(15288);
			// Value is assigned before ValueChanged is attached on the next line, so this initial
			// value calls no handler.
			this.numBorderWidth.Value = new decimal(bits);
			this.numBorderWidth.ValueChanged += new System.EventHandler(this.numBorderWidth_ValueChanged);
			// 
			// numFontSize
			// 
			this.numFontSize.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(15292), (System.Drawing.FontStyle)ConstantTable.GetInt(15296), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(15300), ((byte)(ConstantTable.GetInt(15304))));
			this.numFontSize.Location = new System.Drawing.Point(ConstantTable.GetInt(15308), ConstantTable.GetInt(15312));
			bits = new int[ConstantTable.GetInt(15316)];
			bits[ConstantTable.GetInt(15320)] = ConstantTable.GetInt(15324);
			this.numFontSize.Maximum = new decimal(bits);
			bits = new int[ConstantTable.GetInt(15328)];
			bits[ConstantTable.GetInt(15332)] = ConstantTable.GetInt(15336);
			this.numFontSize.Minimum = new decimal(bits);
			this.numFontSize.Name = StringTable.GetText(7923);
			this.numFontSize.Size = new System.Drawing.Size(ConstantTable.GetInt(15340), ConstantTable.GetInt(15344));
			this.numFontSize.TabIndex = ConstantTable.GetInt(15348);
			this.toolTip.SetToolTip(this.numFontSize, StringTable.GetText(27271));
			bits = new int[ConstantTable.GetInt(15352)];
			bits[ConstantTable.GetInt(15356)] = ConstantTable.GetInt(15360);
			this.numFontSize.Value = new decimal(bits);
			this.numFontSize.ValueChanged += new System.EventHandler(this.numFontSize_ValueChanged);
			// 
			// pictureBorderColor
			// 
			this.pictureBorderColor.BackColor = System.Drawing.Color.White;
			// Enum properties such as BorderStyle are stored as ints in ConstantTable and cast
			// here.
			this.pictureBorderColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(15364);
			this.pictureBorderColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBorderColor.Location = new System.Drawing.Point(ConstantTable.GetInt(15368), ConstantTable.GetInt(15372));
			this.pictureBorderColor.Name = StringTable.GetText(7688);
			this.pictureBorderColor.Size = new System.Drawing.Size(ConstantTable.GetInt(15376), ConstantTable.GetInt(15380));
			this.pictureBorderColor.TabIndex = ConstantTable.GetInt(15384);
			this.pictureBorderColor.TabStop = ConstantTable.GetInt(15388) != 0;
			this.toolTip.SetToolTip(this.pictureBorderColor, StringTable.GetText(7715));
			this.pictureBorderColor.Click += new System.EventHandler(this.pictureBorderColor_Click);
			// 
			// checkBorder
			// 
			this.checkBorder.AutoSize = ConstantTable.GetInt(15392) != 0;
			this.checkBorder.Location = new System.Drawing.Point(ConstantTable.GetInt(15396), ConstantTable.GetInt(15400));
			this.checkBorder.Name = StringTable.GetText(7569);
			this.checkBorder.Size = new System.Drawing.Size(ConstantTable.GetInt(15404), ConstantTable.GetInt(15408));
			this.checkBorder.TabIndex = ConstantTable.GetInt(15412);
			this.checkBorder.Text = StringTable.GetText(27302);
			this.toolTip.SetToolTip(this.checkBorder, StringTable.GetText(27315));
			this.checkBorder.UseVisualStyleBackColor = ConstantTable.GetInt(15416) != 0;
			this.checkBorder.CheckedChanged += new System.EventHandler(this.checkBorder_CheckedChanged);
			// 
			// textTitle
			// 
			this.textTitle.Location = new System.Drawing.Point(ConstantTable.GetInt(15420), ConstantTable.GetInt(15424));
			// MaxLength limits typing in the box. Native.StringToChars puts the text into the
			// 64-element titleText array when saving.
			this.textTitle.MaxLength = ConstantTable.GetInt(15428);
			this.textTitle.Name = StringTable.GetText(7650);
			this.textTitle.Size = new System.Drawing.Size(ConstantTable.GetInt(15432), ConstantTable.GetInt(15436));
			this.textTitle.TabIndex = ConstantTable.GetInt(15440);
			this.textTitle.Text = StringTable.GetText(27350);
			this.toolTip.SetToolTip(this.textTitle, StringTable.GetText(7667));
			// Both KeyDown and Leave lead to SaveSettings; the box has no TextChanged handler.
			this.textTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textTitle_KeyDown);
			this.textTitle.Leave += new System.EventHandler(this.textTitle_Leave);
			// 
			// checkFlag3
			// 
			this.checkFlag3.AutoSize = ConstantTable.GetInt(15444) != 0;
			this.checkFlag3.Location = new System.Drawing.Point(ConstantTable.GetInt(15448), ConstantTable.GetInt(15452));
			this.checkFlag3.Name = StringTable.GetText(27373);
			this.checkFlag3.Size = new System.Drawing.Size(ConstantTable.GetInt(15456), ConstantTable.GetInt(15460));
			this.checkFlag3.TabIndex = ConstantTable.GetInt(15464);
			this.checkFlag3.Text = StringTable.GetText(27396);
			this.toolTip.SetToolTip(this.checkFlag3, StringTable.GetText(27413));
			this.checkFlag3.UseVisualStyleBackColor = ConstantTable.GetInt(15468) != 0;
			this.checkFlag3.CheckedChanged += new System.EventHandler(this.checkFlag3_CheckedChanged);
			// 
			// checkFlag2
			// 
			this.checkFlag2.AutoSize = ConstantTable.GetInt(15472) != 0;
			this.checkFlag2.Location = new System.Drawing.Point(ConstantTable.GetInt(15476), ConstantTable.GetInt(15480));
			this.checkFlag2.Name = StringTable.GetText(27456);
			this.checkFlag2.Size = new System.Drawing.Size(ConstantTable.GetInt(15484), ConstantTable.GetInt(15488));
			this.checkFlag2.TabIndex = ConstantTable.GetInt(15492);
			this.checkFlag2.Text = StringTable.GetText(27471);
			this.toolTip.SetToolTip(this.checkFlag2, StringTable.GetText(27500));
			this.checkFlag2.UseVisualStyleBackColor = ConstantTable.GetInt(15496) != 0;
			this.checkFlag2.CheckedChanged += new System.EventHandler(this.checkFlag2_CheckedChanged);
			// 
			// numShadowOffset
			// 
			this.numShadowOffset.Location = new System.Drawing.Point(ConstantTable.GetInt(15500), ConstantTable.GetInt(15504));
			bits = new int[ConstantTable.GetInt(15508)];
			bits[ConstantTable.GetInt(15512)] = ConstantTable.GetInt(15516);
			this.numShadowOffset.Maximum = new decimal(bits);
			bits = new int[ConstantTable.GetInt(15520)];
			bits[ConstantTable.GetInt(15524)] = ConstantTable.GetInt(15528);
			this.numShadowOffset.Minimum = new decimal(bits);
			this.numShadowOffset.Name = StringTable.GetText(27535);
			this.numShadowOffset.Size = new System.Drawing.Size(ConstantTable.GetInt(15532), ConstantTable.GetInt(15536));
			this.numShadowOffset.TabIndex = ConstantTable.GetInt(15540);
			this.toolTip.SetToolTip(this.numShadowOffset, StringTable.GetText(27558));
			bits = new int[ConstantTable.GetInt(15544)];
			bits[ConstantTable.GetInt(15548)] = ConstantTable.GetInt(15552);
			this.numShadowOffset.Value = new decimal(bits);
			this.numShadowOffset.ValueChanged += new System.EventHandler(this.numShadowOffset_ValueChanged);
			// 
			// pictureTextColor
			// 
			this.pictureTextColor.BackColor = System.Drawing.Color.White;
			this.pictureTextColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(15556);
			this.pictureTextColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureTextColor.Location = new System.Drawing.Point(ConstantTable.GetInt(15560), ConstantTable.GetInt(15564));
			this.pictureTextColor.Name = StringTable.GetText(27599);
			this.pictureTextColor.Size = new System.Drawing.Size(ConstantTable.GetInt(15568), ConstantTable.GetInt(15572));
			this.pictureTextColor.TabIndex = ConstantTable.GetInt(15576);
			this.pictureTextColor.TabStop = ConstantTable.GetInt(15580) != 0;
			this.toolTip.SetToolTip(this.pictureTextColor, StringTable.GetText(27624));
			this.pictureTextColor.Click += new System.EventHandler(this.pictureTextColor_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(ConstantTable.GetInt(15584), ConstantTable.GetInt(15588));
			this.label2.Name = StringTable.GetText(27657);
			this.label2.Size = new System.Drawing.Size(ConstantTable.GetInt(15592), ConstantTable.GetInt(15596));
			this.label2.TabIndex = ConstantTable.GetInt(15600);
			this.label2.Text = StringTable.GetText(27682);
			this.label2.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(15604);
			// 
			// pictureStrikeColor
			// 
			this.pictureStrikeColor.BackColor = System.Drawing.Color.White;
			this.pictureStrikeColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(15608);
			this.pictureStrikeColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureStrikeColor.Location = new System.Drawing.Point(ConstantTable.GetInt(15612), ConstantTable.GetInt(15616));
			this.pictureStrikeColor.Name = StringTable.GetText(27693);
			this.pictureStrikeColor.Size = new System.Drawing.Size(ConstantTable.GetInt(15620), ConstantTable.GetInt(15624));
			this.pictureStrikeColor.TabIndex = ConstantTable.GetInt(15628);
			this.pictureStrikeColor.TabStop = ConstantTable.GetInt(15632) != 0;
			this.toolTip.SetToolTip(this.pictureStrikeColor, StringTable.GetText(27718));
			this.pictureStrikeColor.Click += new System.EventHandler(this.pictureStrikeColor_Click);
			// 
			// checkStrike
			// 
			this.checkStrike.AutoSize = ConstantTable.GetInt(15636) != 0;
			this.checkStrike.Location = new System.Drawing.Point(ConstantTable.GetInt(15640), ConstantTable.GetInt(15644));
			this.checkStrike.Name = StringTable.GetText(27751);
			this.checkStrike.Size = new System.Drawing.Size(ConstantTable.GetInt(15648), ConstantTable.GetInt(15652));
			this.checkStrike.TabIndex = ConstantTable.GetInt(15656);
			this.checkStrike.Text = StringTable.GetText(27770);
			this.toolTip.SetToolTip(this.checkStrike, StringTable.GetText(27781));
			this.checkStrike.UseVisualStyleBackColor = ConstantTable.GetInt(15660) != 0;
			this.checkStrike.CheckedChanged += new System.EventHandler(this.checkStrike_CheckedChanged);
			// 
			// pictureOutlineColor
			// 
			this.pictureOutlineColor.BackColor = System.Drawing.Color.White;
			this.pictureOutlineColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(15664);
			this.pictureOutlineColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureOutlineColor.Location = new System.Drawing.Point(ConstantTable.GetInt(15668), ConstantTable.GetInt(15672));
			this.pictureOutlineColor.Name = StringTable.GetText(27812);
			this.pictureOutlineColor.Size = new System.Drawing.Size(ConstantTable.GetInt(15676), ConstantTable.GetInt(15680));
			this.pictureOutlineColor.TabIndex = ConstantTable.GetInt(15684);
			this.pictureOutlineColor.TabStop = ConstantTable.GetInt(15688) != 0;
			this.toolTip.SetToolTip(this.pictureOutlineColor, StringTable.GetText(27837));
			this.pictureOutlineColor.Click += new System.EventHandler(this.pictureOutlineColor_Click);
			// 
			// checkOutline
			// 
			this.checkOutline.AutoSize = ConstantTable.GetInt(15692) != 0;
			this.checkOutline.Location = new System.Drawing.Point(ConstantTable.GetInt(15696), ConstantTable.GetInt(15700));
			this.checkOutline.Name = StringTable.GetText(27882);
			this.checkOutline.Size = new System.Drawing.Size(ConstantTable.GetInt(15704), ConstantTable.GetInt(15708));
			this.checkOutline.TabIndex = ConstantTable.GetInt(15712);
			this.checkOutline.Text = StringTable.GetText(27901);
			this.toolTip.SetToolTip(this.checkOutline, StringTable.GetText(27912));
			this.checkOutline.UseVisualStyleBackColor = ConstantTable.GetInt(15716) != 0;
			this.checkOutline.CheckedChanged += new System.EventHandler(this.checkOutline_CheckedChanged);
			// 
			// checkSpacing
			// 
			this.checkSpacing.AutoSize = ConstantTable.GetInt(15720) != 0;
			this.checkSpacing.Location = new System.Drawing.Point(ConstantTable.GetInt(15724), ConstantTable.GetInt(15728));
			this.checkSpacing.Name = StringTable.GetText(2218);
			this.checkSpacing.Size = new System.Drawing.Size(ConstantTable.GetInt(15732), ConstantTable.GetInt(15736));
			this.checkSpacing.TabIndex = ConstantTable.GetInt(15740);
			this.toolTip.SetToolTip(this.checkSpacing, StringTable.GetText(6736));
			this.checkSpacing.UseVisualStyleBackColor = ConstantTable.GetInt(15744) != 0;
			this.checkSpacing.CheckedChanged += new System.EventHandler(this.checkSpacing_CheckedChanged);
			// 
			// checkIndent
			// 
			this.checkIndent.AutoSize = ConstantTable.GetInt(15748) != 0;
			this.checkIndent.Location = new System.Drawing.Point(ConstantTable.GetInt(15752), ConstantTable.GetInt(15756));
			this.checkIndent.Name = StringTable.GetText(2243);
			this.checkIndent.Size = new System.Drawing.Size(ConstantTable.GetInt(15760), ConstantTable.GetInt(15764));
			this.checkIndent.TabIndex = ConstantTable.GetInt(15768);
			this.toolTip.SetToolTip(this.checkIndent, StringTable.GetText(6821));
			this.checkIndent.UseVisualStyleBackColor = ConstantTable.GetInt(15772) != 0;
			this.checkIndent.CheckedChanged += new System.EventHandler(this.checkIndent_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = ConstantTable.GetInt(15776) != 0;
			this.label3.Location = new System.Drawing.Point(ConstantTable.GetInt(15780), ConstantTable.GetInt(15784));
			this.label3.Name = StringTable.GetText(2268);
			this.label3.Size = new System.Drawing.Size(ConstantTable.GetInt(15788), ConstantTable.GetInt(15792));
			this.label3.TabIndex = ConstantTable.GetInt(15796);
			this.label3.Text = StringTable.GetText(2281);
			// 
			// numSpacing
			// 
			this.numSpacing.DecimalPlaces = ConstantTable.GetInt(15800);
			this.numSpacing.Location = new System.Drawing.Point(ConstantTable.GetInt(15804), ConstantTable.GetInt(15808));
			bits = new int[ConstantTable.GetInt(15812)];
			bits[ConstantTable.GetInt(15816)] = ConstantTable.GetInt(15820);
			this.numSpacing.Maximum = new decimal(bits);
			// Two elements are set for this Minimum, so besides the low word it can take a value
			// in another word, such as the sign and scale in the flags word.
			bits = new int[ConstantTable.GetInt(15824)];
			bits[ConstantTable.GetInt(15828)] = ConstantTable.GetInt(15832);
			bits[ConstantTable.GetInt(15836)] = ConstantTable.GetInt(15840);
			this.numSpacing.Minimum = new decimal(bits);
			this.numSpacing.Name = StringTable.GetText(2286);
			this.numSpacing.Size = new System.Drawing.Size(ConstantTable.GetInt(15844), ConstantTable.GetInt(15848));
			this.numSpacing.TabIndex = ConstantTable.GetInt(15852);
			this.toolTip.SetToolTip(this.numSpacing, StringTable.GetText(6736));
			this.numSpacing.ValueChanged += new System.EventHandler(this.numSpacing_ValueChanged);
			// 
			// numIndent
			// 
			this.numIndent.DecimalPlaces = ConstantTable.GetInt(15856);
			this.numIndent.Location = new System.Drawing.Point(ConstantTable.GetInt(15860), ConstantTable.GetInt(15864));
			bits = new int[ConstantTable.GetInt(15868)];
			bits[ConstantTable.GetInt(15872)] = ConstantTable.GetInt(15876);
			this.numIndent.Maximum = new decimal(bits);
			bits = new int[ConstantTable.GetInt(15880)];
			bits[ConstantTable.GetInt(15884)] = ConstantTable.GetInt(15888);
			bits[ConstantTable.GetInt(15892)] = ConstantTable.GetInt(15896);
			this.numIndent.Minimum = new decimal(bits);
			this.numIndent.Name = StringTable.GetText(2299);
			this.numIndent.Size = new System.Drawing.Size(ConstantTable.GetInt(15900), ConstantTable.GetInt(15904));
			this.numIndent.TabIndex = ConstantTable.GetInt(15908);
			this.toolTip.SetToolTip(this.numIndent, StringTable.GetText(6821));
			this.numIndent.ValueChanged += new System.EventHandler(this.numIndent_ValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(ConstantTable.GetInt(15912), ConstantTable.GetInt(15916));
			this.label4.Name = StringTable.GetText(2312);
			this.label4.Size = new System.Drawing.Size(ConstantTable.GetInt(15920), ConstantTable.GetInt(15924));
			this.label4.TabIndex = ConstantTable.GetInt(15928);
			this.label4.Text = StringTable.GetText(2325);
			this.label4.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(15932);
			// 
			// comboStyle
			// 
			this.comboStyle.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(15936);
			this.comboStyle.FormattingEnabled = ConstantTable.GetInt(15940) != 0;
			this.comboStyle.Location = new System.Drawing.Point(ConstantTable.GetInt(15944), ConstantTable.GetInt(15948));
			this.comboStyle.Name = StringTable.GetText(2338);
			this.comboStyle.Size = new System.Drawing.Size(ConstantTable.GetInt(15952), ConstantTable.GetInt(15956));
			this.comboStyle.TabIndex = ConstantTable.GetInt(15960);
			this.toolTip.SetToolTip(this.comboStyle, StringTable.GetText(6906));
			// comboStyle has no items yet. ApplySettings fills them after this handler is
			// attached, so selections made there pass through the isUpdating guard.
			this.comboStyle.SelectedIndexChanged += new System.EventHandler(this.comboStyle_SelectedIndexChanged);
			// 
			// labelStyle
			// 
			this.labelStyle.Location = new System.Drawing.Point(ConstantTable.GetInt(15964), ConstantTable.GetInt(15968));
			this.labelStyle.Name = StringTable.GetText(2430);
			this.labelStyle.Size = new System.Drawing.Size(ConstantTable.GetInt(15972), ConstantTable.GetInt(15976));
			this.labelStyle.TabIndex = ConstantTable.GetInt(15980);
			this.labelStyle.Text = StringTable.GetText(2447);
			this.labelStyle.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(15984);
			// 
			// labelMode
			// 
			this.labelMode.Location = new System.Drawing.Point(ConstantTable.GetInt(15988), ConstantTable.GetInt(15992));
			this.labelMode.Name = StringTable.GetText(27945);
			this.labelMode.Size = new System.Drawing.Size(ConstantTable.GetInt(15996), ConstantTable.GetInt(16000));
			this.labelMode.TabIndex = ConstantTable.GetInt(16004);
			this.labelMode.Text = StringTable.GetText(27968);
			this.labelMode.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(16008);
			// 
			// numLineHeight
			// 
			this.numLineHeight.DecimalPlaces = ConstantTable.GetInt(16012);
			this.numLineHeight.Location = new System.Drawing.Point(ConstantTable.GetInt(16016), ConstantTable.GetInt(16020));
			bits = new int[ConstantTable.GetInt(16024)];
			bits[ConstantTable.GetInt(16028)] = ConstantTable.GetInt(16032);
			this.numLineHeight.Maximum = new decimal(bits);
			bits = new int[ConstantTable.GetInt(16036)];
			bits[ConstantTable.GetInt(16040)] = ConstantTable.GetInt(16044);
			bits[ConstantTable.GetInt(16048)] = ConstantTable.GetInt(16052);
			this.numLineHeight.Minimum = new decimal(bits);
			this.numLineHeight.Name = StringTable.GetText(27989);
			this.numLineHeight.Size = new System.Drawing.Size(ConstantTable.GetInt(16056), ConstantTable.GetInt(16060));
			this.numLineHeight.TabIndex = ConstantTable.GetInt(16064);
			this.toolTip.SetToolTip(this.numLineHeight, StringTable.GetText(28012));
			bits = new int[ConstantTable.GetInt(16068)];
			bits[ConstantTable.GetInt(16072)] = ConstantTable.GetInt(16076);
			this.numLineHeight.Value = new decimal(bits);
			this.numLineHeight.ValueChanged += new System.EventHandler(this.numLineHeight_ValueChanged);
			// 
			// checkFlag1
			// 
			this.checkFlag1.AutoSize = ConstantTable.GetInt(16080) != 0;
			this.checkFlag1.Location = new System.Drawing.Point(ConstantTable.GetInt(16084), ConstantTable.GetInt(16088));
			this.checkFlag1.Name = StringTable.GetText(28099);
			this.checkFlag1.Size = new System.Drawing.Size(ConstantTable.GetInt(16092), ConstantTable.GetInt(16096));
			this.checkFlag1.TabIndex = ConstantTable.GetInt(16100);
			this.checkFlag1.Text = StringTable.GetText(28120);
			this.toolTip.SetToolTip(this.checkFlag1, StringTable.GetText(28151));
			this.checkFlag1.UseVisualStyleBackColor = ConstantTable.GetInt(16104) != 0;
			this.checkFlag1.CheckedChanged += new System.EventHandler(this.checkFlag1_CheckedChanged);
			// 
			// pictureGradientColor
			// 
			this.pictureGradientColor.BackColor = System.Drawing.Color.White;
			this.pictureGradientColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(16108);
			this.pictureGradientColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureGradientColor.Location = new System.Drawing.Point(ConstantTable.GetInt(16112), ConstantTable.GetInt(16116));
			this.pictureGradientColor.Name = StringTable.GetText(28254);
			this.pictureGradientColor.Size = new System.Drawing.Size(ConstantTable.GetInt(16120), ConstantTable.GetInt(16124));
			this.pictureGradientColor.TabIndex = ConstantTable.GetInt(16128);
			this.pictureGradientColor.TabStop = ConstantTable.GetInt(16132) != 0;
			this.toolTip.SetToolTip(this.pictureGradientColor, StringTable.GetText(28279));
			this.pictureGradientColor.Click += new System.EventHandler(this.pictureGradientColor_Click);
			// 
			// checkGradient
			// 
			this.checkGradient.AutoSize = ConstantTable.GetInt(16136) != 0;
			this.checkGradient.Location = new System.Drawing.Point(ConstantTable.GetInt(16140), ConstantTable.GetInt(16144));
			this.checkGradient.Name = StringTable.GetText(28310);
			this.checkGradient.Size = new System.Drawing.Size(ConstantTable.GetInt(16148), ConstantTable.GetInt(16152));
			this.checkGradient.TabIndex = ConstantTable.GetInt(16156);
			this.checkGradient.Text = StringTable.GetText(28329);
			this.toolTip.SetToolTip(this.checkGradient, StringTable.GetText(28340));
			this.checkGradient.UseVisualStyleBackColor = ConstantTable.GetInt(16160) != 0;
			this.checkGradient.CheckedChanged += new System.EventHandler(this.checkGradient_CheckedChanged);
			// 
			// numGradientStop
			// 
			this.numGradientStop.Location = new System.Drawing.Point(ConstantTable.GetInt(16164), ConstantTable.GetInt(16168));
			bits = new int[ConstantTable.GetInt(16172)];
			bits[ConstantTable.GetInt(16176)] = ConstantTable.GetInt(16180);
			this.numGradientStop.Maximum = new decimal(bits);
			bits = new int[ConstantTable.GetInt(16184)];
			bits[ConstantTable.GetInt(16188)] = ConstantTable.GetInt(16192);
			this.numGradientStop.Minimum = new decimal(bits);
			this.numGradientStop.Name = StringTable.GetText(28371);
			this.numGradientStop.Size = new System.Drawing.Size(ConstantTable.GetInt(16196), ConstantTable.GetInt(16200));
			this.numGradientStop.TabIndex = ConstantTable.GetInt(16204);
			this.toolTip.SetToolTip(this.numGradientStop, StringTable.GetText(28394));
			bits = new int[ConstantTable.GetInt(16208)];
			bits[ConstantTable.GetInt(16212)] = ConstantTable.GetInt(16216);
			this.numGradientStop.Value = new decimal(bits);
			this.numGradientStop.ValueChanged += new System.EventHandler(this.numGradientStop_ValueChanged);
			// 
			// numGradientSize
			// 
			this.numGradientSize.DecimalPlaces = ConstantTable.GetInt(16220);
			this.numGradientSize.Location = new System.Drawing.Point(ConstantTable.GetInt(16224), ConstantTable.GetInt(16228));
			bits = new int[ConstantTable.GetInt(16232)];
			bits[ConstantTable.GetInt(16236)] = ConstantTable.GetInt(16240);
			this.numGradientSize.Maximum = new decimal(bits);
			// No Minimum is set for this spinner, so NumericUpDown's default of zero applies.
			this.numGradientSize.Name = StringTable.GetText(28433);
			this.numGradientSize.Size = new System.Drawing.Size(ConstantTable.GetInt(16244), ConstantTable.GetInt(16248));
			this.numGradientSize.TabIndex = ConstantTable.GetInt(16252);
			this.toolTip.SetToolTip(this.numGradientSize, StringTable.GetText(28464));
			bits = new int[ConstantTable.GetInt(16256)];
			bits[ConstantTable.GetInt(16260)] = ConstantTable.GetInt(16264);
			this.numGradientSize.Value = new decimal(bits);
			this.numGradientSize.ValueChanged += new System.EventHandler(this.numGradientSize_ValueChanged);
			// 
			// numAlpha
			// 
			this.numAlpha.Location = new System.Drawing.Point(ConstantTable.GetInt(16268), ConstantTable.GetInt(16272));
			bits = new int[ConstantTable.GetInt(16276)];
			bits[ConstantTable.GetInt(16280)] = ConstantTable.GetInt(16284);
			this.numAlpha.Maximum = new decimal(bits);
			bits = new int[ConstantTable.GetInt(16288)];
			bits[ConstantTable.GetInt(16292)] = ConstantTable.GetInt(16296);
			this.numAlpha.Minimum = new decimal(bits);
			this.numAlpha.Name = StringTable.GetText(28529);
			this.numAlpha.Size = new System.Drawing.Size(ConstantTable.GetInt(16300), ConstantTable.GetInt(16304));
			this.numAlpha.TabIndex = ConstantTable.GetInt(16308);
			this.toolTip.SetToolTip(this.numAlpha, StringTable.GetText(28564));
			bits = new int[ConstantTable.GetInt(16312)];
			bits[ConstantTable.GetInt(16316)] = ConstantTable.GetInt(16320);
			this.numAlpha.Value = new decimal(bits);
			this.numAlpha.ValueChanged += new System.EventHandler(this.numAlpha_ValueChanged);
			// 
			// comboMode
			// 
			this.comboMode.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(16324);
			this.comboMode.FormattingEnabled = ConstantTable.GetInt(16328) != 0;
			this.comboMode.Location = new System.Drawing.Point(ConstantTable.GetInt(16332), ConstantTable.GetInt(16336));
			this.comboMode.Name = StringTable.GetText(17583);
			this.comboMode.Size = new System.Drawing.Size(ConstantTable.GetInt(16340), ConstantTable.GetInt(16344));
			this.comboMode.TabIndex = ConstantTable.GetInt(16348);
			this.toolTip.SetToolTip(this.comboMode, StringTable.GetText(28611));
			// comboMode is likewise empty until ApplySettings adds its four entries.
			this.comboMode.SelectedIndexChanged += new System.EventHandler(this.comboMode_SelectedIndexChanged);
			// 
			// pictureBackColor
			// 
			this.pictureBackColor.BackColor = System.Drawing.Color.White;
			this.pictureBackColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(16352);
			this.pictureBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBackColor.Location = new System.Drawing.Point(ConstantTable.GetInt(16356), ConstantTable.GetInt(16360));
			this.pictureBackColor.Name = StringTable.GetText(28650);
			this.pictureBackColor.Size = new System.Drawing.Size(ConstantTable.GetInt(16364), ConstantTable.GetInt(16368));
			this.pictureBackColor.TabIndex = ConstantTable.GetInt(16372);
			this.pictureBackColor.TabStop = ConstantTable.GetInt(16376) != 0;
			this.toolTip.SetToolTip(this.pictureBackColor, StringTable.GetText(28677));
			this.pictureBackColor.Click += new System.EventHandler(this.pictureBackColor_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(ConstantTable.GetInt(16380), ConstantTable.GetInt(16384));
			this.label5.Name = StringTable.GetText(28714);
			this.label5.Size = new System.Drawing.Size(ConstantTable.GetInt(16388), ConstantTable.GetInt(16392));
			this.label5.TabIndex = ConstantTable.GetInt(16396);
			this.label5.Text = StringTable.GetText(8449);
			this.label5.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(16400);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(ConstantTable.GetInt(16404), ConstantTable.GetInt(16408));
			this.label6.Name = StringTable.GetText(28737);
			this.label6.Size = new System.Drawing.Size(ConstantTable.GetInt(16412), ConstantTable.GetInt(16416));
			this.label6.TabIndex = ConstantTable.GetInt(16420);
			this.label6.Text = StringTable.GetText(28768);
			this.label6.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(16424);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(ConstantTable.GetInt(16428), ConstantTable.GetInt(16432));
			this.label7.Name = StringTable.GetText(9180);
			this.label7.Size = new System.Drawing.Size(ConstantTable.GetInt(16436), ConstantTable.GetInt(16440));
			this.label7.TabIndex = ConstantTable.GetInt(16444);
			this.label7.Text = StringTable.GetText(28787);
			this.label7.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(16448);
			// 
			// ThemeEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(16452), ConstantTable.GetFloat(16456));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(16460);
			this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(16464), ConstantTable.GetInt(16468));
			// Controls earlier in this list sit higher in the z-order, so pictureBackColor is
			// drawn above any control it overlaps.
			this.Controls.Add(this.pictureBackColor);
			this.Controls.Add(this.comboMode);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numAlpha);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numGradientSize);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numGradientStop);
			this.Controls.Add(this.pictureGradientColor);
			this.Controls.Add(this.checkGradient);
			this.Controls.Add(this.checkFlag1);
			this.Controls.Add(this.labelMode);
			this.Controls.Add(this.numLineHeight);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numBorderWidth);
			this.Controls.Add(this.numFontSize);
			this.Controls.Add(this.pictureBorderColor);
			this.Controls.Add(this.checkBorder);
			this.Controls.Add(this.textTitle);
			this.Controls.Add(this.checkFlag3);
			this.Controls.Add(this.checkFlag2);
			this.Controls.Add(this.numShadowOffset);
			this.Controls.Add(this.pictureTextColor);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureStrikeColor);
			this.Controls.Add(this.checkStrike);
			this.Controls.Add(this.pictureOutlineColor);
			this.Controls.Add(this.checkOutline);
			this.Controls.Add(this.checkSpacing);
			this.Controls.Add(this.checkIndent);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numSpacing);
			this.Controls.Add(this.numIndent);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboStyle);
			this.Controls.Add(this.labelStyle);
			this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ConstantTable.GetInt(16472);
			this.Name = StringTable.GetText(28808);
			this.StartPosition = (System.Windows.Forms.FormStartPosition)ConstantTable.GetInt(16476);
			this.Text = StringTable.GetText(1287);
			this.Load += new System.EventHandler(this.ThemeEditorForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBorderColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numShadowOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTextColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureStrikeColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureOutlineColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpacing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numIndent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLineHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureGradientColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGradientStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGradientSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAlpha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBackColor)).EndInit();
			// ResumeLayout takes a ConstantTable flag; PerformLayout then forces one layout pass
			// with all controls in place.
			this.ResumeLayout(ConstantTable.GetInt(16480) != 0);
			this.PerformLayout();
		}//end InitializeComponent method
		#endregion

		/// <summary>
		/// Managed mirror of the native settings record, laid out sequentially with Pack 8 and
		/// Unicode characters, so each 64-element char array takes 128 bytes. Offsets: styleName 0,
		/// titleText 128, indent 256, spacing 264, lineHeight 272, the five colors 276 to 295,
		/// fontFamilyName 296, fontSize 424, four flag bytes at 428, gradientColor 432,
		/// gradientSize 436, four bytes at 440, paddingC 444, marginLeft 448, marginTop 452; 456
		/// bytes in all. Reordering or resizing a field changes which native bytes every later
		/// field reads and writes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
		public struct ThemeSettings
		{
			/// <summary>
			/// SizeConst fixes the array at 64 elements, so PtrToStructure creates arrays of
			/// exactly that length.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			public char[] styleName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			public char[] titleText;
			/// <summary>
			/// Already 8-aligned at offset 256, so no padding comes before it.
			/// </summary>
			public double indent;
			public double spacing;
			public float lineHeight;
			/// <summary>
			/// These words are stored without the OR used for display. outlineColor, strikeColor
			/// and borderColor also carry the enable bits that SaveSettings writes from their check
			/// boxes.
			/// </summary>
			public uint backColor;
			public uint outlineColor;
			public uint strikeColor;
			public uint textColor;
			public uint borderColor;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			public char[] fontFamilyName;
			public float fontSize;
			/// <summary>
			/// Four single bytes packed at offsets 428 to 431. styleFlags holds the mode bits and
			/// the bits of the three flag check boxes.
			/// </summary>
			public byte reservedFlag;
			public byte styleFlags;
			public byte shadowOffset;
			public byte borderWidth;
			/// <summary>
			/// Carries its own enable bits, like the other masked color words.
			/// </summary>
			public uint gradientColor;
			public float gradientSize;
			/// <summary>
			/// Two more single bytes at offsets 440 and 441; the two after them fill out the
			/// four-byte group.
			/// </summary>
			public byte gradientStop;
			public byte alpha;
			public byte paddingA;
			public byte paddingB;
			/// <summary>
			/// At offset 444, this places marginLeft at 448 and marginTop at 452.
			/// </summary>
			public uint paddingC;
			public float marginLeft;
			public float marginTop;
		}//end ThemeSettings
	}//end ThemeEditorForm
}//end App

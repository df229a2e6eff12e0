using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
  /// <summary>
  /// Edits go into the copies held in pageSettings and deviceInfo; nothing reaches native memory
  /// until SaveChanges writes the whole structure back through handle.
  /// </summary>
  public class PageSettingsForm : System.Windows.Forms.Form {
    /// <summary>
    /// While true, every control event handler returns at once, so filling controls from code never
    /// causes a write-back. Any code that sets Checked, Value or SelectedItem must set this first
    /// and clear it after.
    /// </summary>
    private bool updating; // set while the program itself fills in the controls
    private MainForm mainForm;
    private MainForm5 mainForm5;
    private Native.ArchiveReader.PageSettings pageSettings;
    private Native.ArchiveReader.DeviceInfo deviceInfo;
    private uint handle = (uint)ConstantTable.GetInt(30616);
    /// <summary>
    /// True only after LoadFromHandle has read both structures for handle, so an early return
    /// there never lets SaveChanges write stale settings through the new handle.
    /// </summary>
    private bool loaded;
    public PageSettingsForm(MainForm form, MainForm5 form5) {
      mainForm = form;
      mainForm5 = form5;
      InitializeComponent();
      SpinBoxWrite.Clear(this);
    }
    /// <summary>
    /// Reads both structures for newHandle and fills every control from them. With a zero handle,
    /// or if either read fails, the fields and controls keep their previous contents, and
    /// SaveChanges writes nothing until a later load succeeds.
    /// </summary>
    public void LoadFromHandle(uint newHandle) {
      handle = newHandle;
      loaded = false;
      if (handle == 0) {
        return;
      }
      nint settingsPtr = Native.ArchiveReader.GetPageSettings(handle);
      if (settingsPtr == IntPtr.Zero) {
        Native.ErrorHandling.ShowError();
        return;
      }
      // PtrToStructure copies the native data into the managed field, so later edits change only
      // this copy.
      pageSettings = (Native.ArchiveReader.PageSettings)Marshal.PtrToStructure(settingsPtr, typeof(Native.ArchiveReader.PageSettings));
      IntPtr deviceInfoPtr = Native.ArchiveReader.GetDeviceInfo(handle);
      if (deviceInfoPtr == IntPtr.Zero) {
        Native.ErrorHandling.ShowError();
        return;
      }
      deviceInfo = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(deviceInfoPtr, typeof(Native.ArchiveReader.DeviceInfo));
      // Set only after both reads succeed, so an early return never leaves the flag stuck on.
      updating = true;
      uint carType = deviceInfo.CarType;
      // The first entry is always "[force]", which stands for an empty car ID.
      ComboBox[] comboBoxes = { comboCarId };
      foreach (ComboBox comboBox in comboBoxes) {
        comboBox.Items.Clear();
        comboBox.Items.Add("[force]");
      }
      if ((int)carType != ConstantTable.GetInt(28824)) {
        // One entry per data field of the input, up to 256.
        for (uint i = 0; i < 0x100; i++) {
          String carId = Native.Buffers.ReadString(carType, i, 0);
          // A failed read (negative code: past the last field) ends the list, and whatever it
          // returned is not added.
          if (Native.ErrorHandling.GetLastReadSize() < 0) {
            break;
          }
          if (carId != null && carId.Length > 0) {
            foreach (ComboBox comboBox in comboBoxes) {
              comboBox.Items.Add(carId);
            }
          }
        }
      }
      // A leading NUL means no car ID, shown as "[force]". The comboCarId handler also writes only
      // that NUL when "[force]" is picked.
      if (pageSettings.CarId[0] == '\0') {
        comboCarId.SelectedItem = "[force]";
      } else {
        comboCarId.SelectedItem = Native.CharsToString(pageSettings.CarId);
      }
      decimal decimalValue;
      if (pageSettings.GasTank >= .001f && pageSettings.GasTank < 0xCC) {
        checkGasTank.Checked = true;
        decimalValue = (decimal)pageSettings.GasTank;
      } else {
        checkGasTank.Checked = false;
        decimalValue = new decimal(ConstantTable.GetInt(28872));
      }
      numericGasTank.Enabled = checkGasTank.Checked;
      Native.SetNumericValue(numericGasTank, decimalValue);
      if (pageSettings.AuxClock > 0 && pageSettings.AuxClock < 0xCC) {
        checkAuxClock.Checked = true;
        decimalValue = (decimal)pageSettings.AuxClock;
      } else {
        checkAuxClock.Checked = false;
        decimalValue = new decimal(ConstantTable.GetInt(28892));
      }
      numericAuxClock.Enabled = checkAuxClock.Checked;
      Native.SetNumericValue(numericAuxClock, decimalValue);
      if ((pageSettings.Flags & 0x4) > 0) {
        checkStartupSticker.Checked = true;
      } else {
        checkStartupSticker.Checked = false;
      }
      if ((pageSettings.Flags & 0x20) > 0) {
        checkDisableBootup.Checked = true;
      } else {
        checkDisableBootup.Checked = false;
      }
      if ((pageSettings.Flags & 0x40) > 0) {
        checkDisableIntro.Checked = true;
      } else {
        checkDisableIntro.Checked = false;
      }
      if ((pageSettings.Flags & 0x80) > 0) {
        checkSpeedometer.Checked = true;
      } else {
        checkSpeedometer.Checked = false;
      }
      // A colour counts as checked when its top byte is not 0xFF: SaveChanges clears the alpha of
      // a ticked colour and sets it to 0xFF for an unticked one.
      if ((pageSettings.StickerColor & 0xFF000000) != 0xFF000000) {
        checkStickerColor.Checked = true;
      } else {
        checkStickerColor.Checked = false;
      }
      // Forcing alpha to 0xFF keeps the preview opaque whatever the stored top byte holds.
      pictureStickerColor.BackColor = Color.FromArgb((int)(pageSettings.StickerColor | 0xFF000000));
      if ((pageSettings.GaugeColor & 0xFF000000) != 0xFF000000) {
        checkGaugeColor.Checked = true;
      } else {
        checkGaugeColor.Checked = false;
      }
      pictureGaugeColor.BackColor = Color.FromArgb((int)(pageSettings.GaugeColor | 0xFF000000));
      Native.SetNumericValue(numericGaugePosition, (decimal)pageSettings.GaugeColorPosition);
      comboLanguage.Items.Clear();
      comboLanguage.Items.Add("Englis&h");
      comboLanguage.Items.Add("&Chinese");
      // Either of the two low flag bits selects Chinese. The language handler sets or clears both
      // bits together.
      if ((pageSettings.Flags & 0x3) > 0) {
        comboLanguage.SelectedItem = "&Chinese";
      } else {
        comboLanguage.SelectedItem = "Englis&h";
      }
      // Below this level the language combo and its text label are hidden, but they are still
      // filled and selected above.
      if (Native.Level >= 0b1010) {
        comboLanguage.Visible = true;
        labelLanguage.Visible = true;
      } else {
        labelLanguage.Visible = false;
        comboLanguage.Visible = false;
      }
      pictureStickerTextColor.BackColor = Color.FromArgb((int)(pageSettings.StickerTextColor | 0xFF000000));
      if ((pageSettings.HighlightColor & 0xFF000000) != 0xFF000000) {
        checkHighlightColor.Checked = true;
      } else {
        checkHighlightColor.Checked = false;
      }
      pictureHighlightColor.BackColor = Color.FromArgb((int)(pageSettings.HighlightColor | 0xFF000000));
      Native.SetNumericValue(numericFeatures, (decimal)pageSettings.Features);
      if ((pageSettings.MidnightColor & 0xFF000000) != 0xFF000000) {
        checkMidnightColor.Checked = true;
      } else {
        checkMidnightColor.Checked = false;
      }
      pictureMidnightColor.BackColor = Color.FromArgb((int)(pageSettings.MidnightColor | 0xFF000000));
      if ((pageSettings.Flags & 0x8) > 0) {
        checkCustomData.Checked = true;
      } else {
        checkCustomData.Checked = false;
      }
      Native.SetNumericValue(numericRedline, (decimal)pageSettings.Redline);
      textShortCode.Text = Native.CharsToString(pageSettings.ShortCode);
      if ((pageSettings.FreqVolume & 0xFF000000) != 0xFF000000) {
        checkFreqVolume.Checked = true;
      } else {
        checkFreqVolume.Checked = false;
      }
      pictureFreqVolume.BackColor = Color.FromArgb((int)(pageSettings.FreqVolume | 0xFF000000));
      Native.SetNumericValue(numericAnimationRedline, (decimal)pageSettings.AnimationRedline);

      // update done, allow updates from the controls again
      updating = false;
      loaded = true;

      // Runs after updating is cleared. It only recolours labelCarId and raises no control events.
      ValidateCarId();
    }
    /// <summary>
    /// Shared by every handler. It marks the session and main form as changed, copies the five
    /// checkbox states into the alpha bytes of their colours, writes the whole structure back, then
    /// refreshes both main windows.
    /// </summary>
    public void SaveChanges() {
      if (updating || !loaded) {
        // ignore .CheckedChanged triggered by program during .Checked update
        return;
      }
      // Skipped while updating, so a load never marks the document as modified.
      Native.DeviceSession.MarkChanged();
      mainForm.IsModified = true;
      if (checkHighlightColor.Checked) {
        pageSettings.HighlightColor &= 0x00FFFFFF;
      } else {
        pageSettings.HighlightColor |= 0xFF000000;
      }
      if (checkStickerColor.Checked) {
        pageSettings.StickerColor &= 0x00FFFFFF;
      } else {
        pageSettings.StickerColor |= 0xFF000000;
      }
      if (checkGaugeColor.Checked) {
        pageSettings.GaugeColor &= 0x00FFFFFF;
      } else {
        pageSettings.GaugeColor |= 0xFF000000;
      }
      if (checkMidnightColor.Checked) {
        pageSettings.MidnightColor &= 0x00FFFFFF;
      } else {
        pageSettings.MidnightColor |= 0xFF000000;
      }
      Native.StringToChars(textShortCode.Text, ref pageSettings.ShortCode);
      if (checkFreqVolume.Checked) {
        pageSettings.FreqVolume &= 0x00FFFFFF;
      } else {
        pageSettings.FreqVolume |= 0xFF000000;
      }

      // validate the car ID
      ValidateCarId();

      // The unmanaged copy is used only for this call and freed straight after, so it must not be
      // kept past SetPageSettings.
      nint pEntry = Native.StructureToPtr(pageSettings);
      Native.ArchiveReader.SetPageSettings(handle, pEntry);
      Marshal.FreeHGlobal(pEntry);

      // Runs after the write, so both windows redraw from the stored data.
      mainForm.UpdateDisplay();
      mainForm5.UpdateChildModes();
    }
    // different car types handle the car ID differently
    private void ValidateCarId() {
      bool valid = false;
      if (pageSettings.CarId[0] == '\0') {
        valid = true;
      } else if ((int)deviceInfo.CarType == ConstantTable.GetInt(29172)) {
        valid = true;
      } else {
        uint index = Native.Buffers.FindCarId(deviceInfo.CarType, Native.CharsToString(pageSettings.CarId));
        if (index != uint.MaxValue) {
          valid = true;
        } else {
          valid = false;
        }
      }
      if (valid) {
        labelCarId.ForeColor = SystemColors.ControlText;
      } else {
        labelCarId.ForeColor = Color.Red;
      }
    }
    private void PageSettingsForm_Load(object sender, EventArgs e) {
    }
    private void comboCarId_SelectedIndexChanged(object sender, EventArgs e) {
      // ignore selection-change triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      string selectedCarId = "";
      if (comboCarId.SelectedItem != null) {
        selectedCarId = comboCarId.SelectedItem.ToString();
      }
      // "[force]" or nothing selected clears the car ID
      if (selectedCarId == "[force]" || selectedCarId == "") {
        // Only the first char is cleared; the rest of the old ID stays in the array but is ignored
        // from then on.
        pageSettings.CarId[0] = '\0';
      } else {
        Native.StringToChars(selectedCarId, ref pageSettings.CarId);
      }
      SaveChanges();
    }
    private void checkGasTank_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      if (checkGasTank.Checked) {
        pageSettings.GasTank = (float)numericGasTank.Value;
      } else {
        // Unchecking stores the fixed value 0xCC (204.0) rather than zero.
        pageSettings.GasTank = 0xCC;
      }
      // The numeric box is enabled only while its checkbox is ticked, matching LoadFromHandle.
      numericGasTank.Enabled = checkGasTank.Checked;
      SaveChanges();
    }
    private void checkAuxClock_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      if (checkAuxClock.Checked) {
        pageSettings.AuxClock = (float)numericAuxClock.Value;
      } else {
        pageSettings.AuxClock = 0xCC;
      }
      numericAuxClock.Enabled = checkAuxClock.Checked;
      SaveChanges();
    }
    private void numericGasTank_ValueChanged(object sender, EventArgs e) {
      // ignore .ValueChanged triggered by program during .Value update
      if (updating) {
        return;
      }
      pageSettings.GasTank = (float)numericGasTank.Value;
      SaveChanges();
    }
    private void numericAuxClock_ValueChanged(object sender, EventArgs e) {
      // ignore .ValueChanged triggered by program during .Value update
      if (updating) {
        return;
      }
      pageSettings.AuxClock = (float)numericAuxClock.Value;
      SaveChanges();
    }
    private void checkStickerColor_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      // Clearing the sticker colour also clears the speedometer. Its handler is called directly so
      // that flag bit 0x80 is cleared and saved, and this handler then returns without saving a
      // second time.
      if (!checkStickerColor.Checked) {
        checkSpeedometer.Checked = false;
        // call the CheckedChanged event manually with EventArgs.Empty
        checkSpeedometer_CheckedChanged(null, EventArgs.Empty);
        return;
      }
      SaveChanges();
    }
    private void pictureStickerColor_Click(object sender, EventArgs e) {
      Native.ColorPicker.Color = pictureStickerColor.BackColor;
      if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
        pictureStickerColor.BackColor = Native.ColorPicker.Color;
        pictureStickerColor.Refresh();
        // Only RGB is kept: 0xFF123456 becomes 0x00123456. SaveChanges then sets the top byte from
        // the checkbox.
        pageSettings.StickerColor = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
        // Ticking the box here would otherwise run its own CheckedChanged handler and save before
        // the new colour is complete. The flag makes that handler return, and the single
        // SaveChanges below does the write.
        updating = true; // let SaveChanges() update mainForm.IsModified
        checkStickerColor.Checked = true;
        updating = false; // restore update flag to default
        SaveChanges();
      }
    }
    private void checkGaugeColor_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      SaveChanges();
    }
    private void pictureGaugeColor_Click(object sender, EventArgs e) {
      Native.ColorPicker.Color = pictureGaugeColor.BackColor;
      if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
        pictureGaugeColor.BackColor = Native.ColorPicker.Color;
        pictureGaugeColor.Refresh();
        pageSettings.GaugeColor = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
        updating = true; // let SaveChanges() update mainForm.IsModified
        checkGaugeColor.Checked = true;
        updating = false; // restore update flag to default
        SaveChanges();
      }
    }
    private void numericGaugePosition_ValueChanged(object sender, EventArgs e) {
      // ignore .ValueChanged triggered by program during .Value update
      if (updating) {
        return;
      }
      // Picking a position also ticks the gauge-colour box without firing its handler.
      pageSettings.GaugeColorPosition = (ushort)numericGaugePosition.Value;
      updating = true; // let SaveChanges() update mainForm.IsModified
      checkGaugeColor.Checked = true;
      updating = false; // restore update flag to default
      SaveChanges();
    }
    private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e) {
      // ignore .ValueChanged triggered by program during .Value update
      if (updating) {
        return;
      }
      string selectedLanguage = "";
      if (comboLanguage.SelectedItem != null) {
        selectedLanguage = comboLanguage.SelectedItem.ToString();
      }
      if (selectedLanguage == "&Chinese") {
        pageSettings.Flags |= 0b11;
      } else {
        // Clears the two language bits, as 0b11 does not, and keeps the upper six.
        pageSettings.Flags &= 0b11111100;
      }
      SaveChanges();
    }
    private void pictureStickerTextColor_Click(object sender, EventArgs e) {
      Native.ColorPicker.Color = pictureStickerTextColor.BackColor;
      if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
        pictureStickerTextColor.BackColor = Native.ColorPicker.Color;
        pictureStickerTextColor.Refresh();
        pageSettings.StickerTextColor = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
        // While the highlight colour is not set on its own, it follows the sticker text colour,
        // blended through BlendColor with the three fixed factors.
        if (!checkHighlightColor.Checked) {
          pageSettings.HighlightColor = Native.BlendColor(pageSettings.StickerTextColor, 0xCB, 0x99, 0x41) | 0xFF000000;
          // OR with 0xFF000000 keeps the preview opaque.
          pictureHighlightColor.BackColor = Color.FromArgb((int)(pageSettings.HighlightColor | 0xFF000000));
        }
        SaveChanges();
      }
    }
    private void checkHighlightColor_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      SaveChanges();
    }
    private void pictureHighlightColor_Click(object sender, EventArgs e) {
      Native.ColorPicker.Color = pictureHighlightColor.BackColor;
      if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
        pictureHighlightColor.BackColor = Native.ColorPicker.Color;
        pictureHighlightColor.Refresh();
        pageSettings.HighlightColor = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
        updating = true; // let SaveChanges() update mainForm.IsModified
        checkHighlightColor.Checked = true;
        updating = false; // restore update flag to default
        SaveChanges();
      }
    }
    private void numericFeatures_ValueChanged(object sender, EventArgs e) {
      // ignore .ValueChanged triggered by program during .Value update
      if (updating) {
        return;
      }
      pageSettings.Features = (byte)numericFeatures.Value;
      SaveChanges();
    }
    private void checkMidnightColor_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      SaveChanges();
    }
    private void pictureMidnightColor_Click(object sender, EventArgs e) {
      Native.ColorPicker.Color = pictureMidnightColor.BackColor;
      if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
        pictureMidnightColor.BackColor = Native.ColorPicker.Color;
        pictureMidnightColor.Refresh();
        pageSettings.MidnightColor = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
        updating = true; // let SaveChanges() update mainForm.IsModified
        checkMidnightColor.Checked = true;
        updating = false; // restore update flag to default
        SaveChanges();
      }
    }
    private void numericRedline_ValueChanged(object sender, EventArgs e) {
      // ignore .ValueChanged triggered by program during .Value update
      if (updating) {
        return;
      }
      pageSettings.Redline = (ushort)numericRedline.Value;
      updating = true; // let SaveChanges() update mainForm.IsModified
      // A redline change also ticks the midnight-colour box, the same way as a colour pick.
      checkMidnightColor.Checked = true;
      updating = false; // restore update flag to default
      SaveChanges();
    }
    private void checkCustomData_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      updating = true; // let SaveChanges() update mainForm.IsModified
      // The tick happens before the flag change but is saved with it in the one SaveChanges call.
      checkMidnightColor.Checked = true;
      updating = false; // restore update flag to default
      if (checkCustomData.Checked) {
        pageSettings.Flags |= 0x8;
      } else {
        // 0xF7 clears bit 3 only; 0xDF, 0xBF, 0xFB and 0x7F below clear bits 5, 6, 2 and 7 the
        // same way.
        pageSettings.Flags &= 0xF7;
      }
      SaveChanges();
    }
    private void checkDisableBootup_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      if (checkDisableBootup.Checked) {
        pageSettings.Flags |= 0x20;
      } else {
        pageSettings.Flags &= 0xDF;
      }
      SaveChanges();
    }
    private void checkDisableIntro_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      if (checkDisableIntro.Checked) {
        pageSettings.Flags |= 0x40;
      } else {
        pageSettings.Flags &= 0xBF;
      }
      SaveChanges();
    }
    /// <summary>
    /// Text changes are saved only on leaving the box or on the keys below, never on each
    /// keystroke.
    /// </summary>
    private void textShortCode_Leave(object sender, EventArgs e) {
      SaveChanges();
    }
    private void textShortCode_KeyDown(object sender, KeyEventArgs e) {
      // Tab, Left and Right save the short code and tick the freq and volume box. SuppressKeyPress
      // stops only Tab, so the arrows still move the caret.
      if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {
        updating = true; // let SaveChanges() update mainForm.IsModified
        checkFreqVolume.Checked = true;
        updating = false; // restore update flag to default
        SaveChanges();
        e.SuppressKeyPress = e.KeyCode == Keys.Tab;
      }
    }
    private void pictureFreqVolume_Click(object sender, EventArgs e) {
      Native.ColorPicker.Color = pictureFreqVolume.BackColor;
      if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
        pictureFreqVolume.BackColor = Native.ColorPicker.Color;
        pictureFreqVolume.Refresh();
        pageSettings.FreqVolume = (uint)(Native.ColorPicker.Color.ToArgb() & 0x00FFFFFF);
        updating = true; // let SaveChanges() update mainForm.IsModified
        checkFreqVolume.Checked = true;
        updating = false; // restore update flag to default
        SaveChanges();
      }
    }
    private void checkFreqVolume_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      SaveChanges();
    }
    private void numericAnimationRedline_ValueChanged(object sender, EventArgs e) {
      // ignore .ValueChanged triggered by program during .Value update
      if (updating) {
        return;
      }
      pageSettings.AnimationRedline = (ushort)numericAnimationRedline.Value;
      updating = true; // let SaveChanges() update mainForm.IsModified
      checkFreqVolume.Checked = true;
      updating = false; // restore update flag to default
      SaveChanges();
    }
    private void checkStartupSticker_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      if (checkStartupSticker.Checked) {
        pageSettings.Flags |= 0x4;
      } else {
        pageSettings.Flags &= 0xFB;
      }
      SaveChanges();
    }
    private void checkSpeedometer_CheckedChanged(object sender, EventArgs e) {
      // ignore .CheckedChanged triggered by program during .Index/.Items update
      if (updating) {
        return;
      }
      // Turning the speedometer on also ticks the sticker colour. The save is left to the sticker
      // handler, so this branch returns without saving here.
      if (checkSpeedometer.Checked) {
        pageSettings.Flags |= 0x80;
        checkStickerColor.Checked = true;
        checkStickerColor_CheckedChanged(null, EventArgs.Empty);
        return;
      }
      pageSettings.Flags &= 0x7f;
      SaveChanges();
    }
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.comboCarId = new System.Windows.Forms.ComboBox();
      this.labelCarId = new System.Windows.Forms.Label();
      this.checkAuxClock = new System.Windows.Forms.CheckBox();
      this.checkGasTank = new System.Windows.Forms.CheckBox();
      this.labelPercent = new System.Windows.Forms.Label();
      this.numericAuxClock = new System.Windows.Forms.NumericUpDown();
      this.numericGasTank = new System.Windows.Forms.NumericUpDown();
      this.labelBonnetRedline = new System.Windows.Forms.Label();
      this.pictureStickerTextColor = new System.Windows.Forms.PictureBox();
      this.labelStickerText = new System.Windows.Forms.Label();
      this.pictureGaugeColor = new System.Windows.Forms.PictureBox();
      this.checkGaugeColor = new System.Windows.Forms.CheckBox();
      this.pictureStickerColor = new System.Windows.Forms.PictureBox();
      this.checkStickerColor = new System.Windows.Forms.CheckBox();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.checkCustomData = new System.Windows.Forms.CheckBox();
      this.numericRedline = new System.Windows.Forms.NumericUpDown();
      this.pictureMidnightColor = new System.Windows.Forms.PictureBox();
      this.checkMidnightColor = new System.Windows.Forms.CheckBox();
      this.checkDisableBootup = new System.Windows.Forms.CheckBox();
      this.checkDisableIntro = new System.Windows.Forms.CheckBox();
      this.numericAnimationRedline = new System.Windows.Forms.NumericUpDown();
      this.pictureFreqVolume = new System.Windows.Forms.PictureBox();
      this.checkFreqVolume = new System.Windows.Forms.CheckBox();
      this.textShortCode = new System.Windows.Forms.TextBox();
      this.numericGaugePosition = new System.Windows.Forms.NumericUpDown();
      this.numericFeatures = new System.Windows.Forms.NumericUpDown();
      this.checkStartupSticker = new System.Windows.Forms.CheckBox();
      this.checkSpeedometer = new System.Windows.Forms.CheckBox();
      this.pictureHighlightColor = new System.Windows.Forms.PictureBox();
      this.checkHighlightColor = new System.Windows.Forms.CheckBox();
      this.comboLanguage = new System.Windows.Forms.ComboBox();
      this.labelLanguage = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.numericAuxClock)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericGasTank)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureStickerTextColor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureGaugeColor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureStickerColor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericRedline)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureMidnightColor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAnimationRedline)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureFreqVolume)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericGaugePosition)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericFeatures)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureHighlightColor)).BeginInit();
      this.SuspendLayout();
      // 
      // comboCarId
      // 
      this.comboCarId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboCarId.FormattingEnabled = true;
      this.comboCarId.Location = new System.Drawing.Point(150, 9);
      this.comboCarId.Name = "comboCarId";
      this.comboCarId.Size = new System.Drawing.Size(130, 21);
      this.comboCarId.TabIndex = 1;
      this.toolTip.SetToolTip(this.comboCarId, "Example (DAB): 001BC50D");
      this.comboCarId.SelectedIndexChanged += new System.EventHandler(this.comboCarId_SelectedIndexChanged);
      // 
      // labelCarId
      // 
      this.labelCarId.Location = new System.Drawing.Point(3, 12);
      this.labelCarId.Name = "labelCarId";
      this.labelCarId.Size = new System.Drawing.Size(143, 18);
      this.labelCarId.TabIndex = 0;
      this.labelCarId.Text = "Car ID:";
      this.labelCarId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // checkAuxClock
      // 
      this.checkAuxClock.AutoSize = true;
      this.checkAuxClock.Location = new System.Drawing.Point(12, 96);
      this.checkAuxClock.Name = "checkAuxClock";
      this.checkAuxClock.Size = new System.Drawing.Size(83, 17);
      this.checkAuxClock.TabIndex = 6;
      this.checkAuxClock.Text = "Aux Clock:";
      this.toolTip.SetToolTip(this.checkAuxClock, "Example (F90SH): 61");
      this.checkAuxClock.UseVisualStyleBackColor = true;
      this.checkAuxClock.CheckedChanged += new System.EventHandler(this.checkAuxClock_CheckedChanged);
      // 
      // checkGasTank
      // 
      this.checkGasTank.AutoSize = true;
      this.checkGasTank.Location = new System.Drawing.Point(12, 68);
      this.checkGasTank.Name = "checkGasTank";
      this.checkGasTank.Size = new System.Drawing.Size(77, 17);
      this.checkGasTank.TabIndex = 3;
      this.checkGasTank.Text = "Gas Tank:";
      this.toolTip.SetToolTip(this.checkGasTank, "Example (F0C59): 55");
      this.checkGasTank.UseVisualStyleBackColor = true;
      this.checkGasTank.CheckedChanged += new System.EventHandler(this.checkGasTank_CheckedChanged);
      // 
      // labelPercent
      // 
      this.labelPercent.AutoSize = true;
      this.labelPercent.Location = new System.Drawing.Point(212, 96);
      this.labelPercent.Name = "labelPercent";
      this.labelPercent.Size = new System.Drawing.Size(17, 13);
      this.labelPercent.TabIndex = 10;
      this.labelPercent.Text = "%";
      // 
      // numericAuxClock
      // 
      this.numericAuxClock.DecimalPlaces = 1;
      this.numericAuxClock.Location = new System.Drawing.Point(150, 94);
      this.numericAuxClock.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
      this.numericAuxClock.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericAuxClock.Name = "numericAuxClock";
      this.numericAuxClock.Size = new System.Drawing.Size(59, 20);
      this.numericAuxClock.TabIndex = 9;
      this.toolTip.SetToolTip(this.numericAuxClock, "Example (F90SH): 61");
      this.numericAuxClock.ValueChanged += new System.EventHandler(this.numericAuxClock_ValueChanged);
      // 
      // numericGasTank
      // 
      this.numericGasTank.DecimalPlaces = 1;
      this.numericGasTank.Location = new System.Drawing.Point(150, 66);
      this.numericGasTank.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
      this.numericGasTank.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericGasTank.Name = "numericGasTank";
      this.numericGasTank.Size = new System.Drawing.Size(59, 20);
      this.numericGasTank.TabIndex = 4;
      this.toolTip.SetToolTip(this.numericGasTank, "Example (F0C59): 55");
      this.numericGasTank.ValueChanged += new System.EventHandler(this.numericGasTank_ValueChanged);
      // 
      // labelBonnetRedline
      // 
      this.labelBonnetRedline.Location = new System.Drawing.Point(3, 330);
      this.labelBonnetRedline.Name = "labelBonnetRedline";
      this.labelBonnetRedline.Size = new System.Drawing.Size(143, 18);
      this.labelBonnetRedline.TabIndex = 20;
      this.labelBonnetRedline.Text = "Bonnet Red Line:";
      this.labelBonnetRedline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pictureStickerTextColor
      // 
      this.pictureStickerTextColor.BackColor = System.Drawing.Color.White;
      this.pictureStickerTextColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pictureStickerTextColor.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureStickerTextColor.Location = new System.Drawing.Point(150, 156);
      this.pictureStickerTextColor.Name = "pictureStickerTextColor";
      this.pictureStickerTextColor.Size = new System.Drawing.Size(30, 30);
      this.pictureStickerTextColor.TabIndex = 16;
      this.pictureStickerTextColor.TabStop = false;
      this.toolTip.SetToolTip(this.pictureStickerTextColor, "Pick a color below");
      this.pictureStickerTextColor.Click += new System.EventHandler(this.pictureStickerTextColor_Click);
      // 
      // labelStickerText
      // 
      this.labelStickerText.Location = new System.Drawing.Point(12, 162);
      this.labelStickerText.Name = "labelStickerText";
      this.labelStickerText.Size = new System.Drawing.Size(134, 17);
      this.labelStickerText.TabIndex = 15;
      this.labelStickerText.Text = "Start-up Sticker Text";
      this.labelStickerText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pictureGaugeColor
      // 
      this.pictureGaugeColor.BackColor = System.Drawing.Color.White;
      this.pictureGaugeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pictureGaugeColor.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureGaugeColor.Location = new System.Drawing.Point(150, 224);
      this.pictureGaugeColor.Name = "pictureGaugeColor";
      this.pictureGaugeColor.Size = new System.Drawing.Size(30, 30);
      this.pictureGaugeColor.TabIndex = 24;
      this.pictureGaugeColor.TabStop = false;
      this.toolTip.SetToolTip(this.pictureGaugeColor, "Pick a color below");
      this.pictureGaugeColor.Click += new System.EventHandler(this.pictureGaugeColor_Click);
      // 
      // checkGaugeColor
      // 
      this.checkGaugeColor.AutoSize = true;
      this.checkGaugeColor.Location = new System.Drawing.Point(12, 230);
      this.checkGaugeColor.Name = "checkGaugeColor";
      this.checkGaugeColor.Size = new System.Drawing.Size(101, 17);
      this.checkGaugeColor.TabIndex = 22;
      this.checkGaugeColor.Text = "Gauge Color:";
      this.toolTip.SetToolTip(this.checkGaugeColor, "Example (DAB): 00000000 C0000081 (alpha)");
      this.checkGaugeColor.UseVisualStyleBackColor = true;
      this.checkGaugeColor.CheckedChanged += new System.EventHandler(this.checkGaugeColor_CheckedChanged);
      // 
      // pictureStickerColor
      // 
      this.pictureStickerColor.BackColor = System.Drawing.Color.White;
      this.pictureStickerColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pictureStickerColor.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureStickerColor.Location = new System.Drawing.Point(150, 190);
      this.pictureStickerColor.Name = "pictureStickerColor";
      this.pictureStickerColor.Size = new System.Drawing.Size(30, 30);
      this.pictureStickerColor.TabIndex = 21;
      this.pictureStickerColor.TabStop = false;
      this.toolTip.SetToolTip(this.pictureStickerColor, "Example (DAB): 00000000 C0000081 (alpha)");
      this.pictureStickerColor.Click += new System.EventHandler(this.pictureStickerColor_Click);
      // 
      // checkStickerColor
      // 
      this.checkStickerColor.AutoSize = true;
      this.checkStickerColor.Location = new System.Drawing.Point(12, 196);
      this.checkStickerColor.Name = "checkStickerColor";
      this.checkStickerColor.Size = new System.Drawing.Size(107, 17);
      this.checkStickerColor.TabIndex = 17;
      this.checkStickerColor.Text = "Sticker Color: ";
      this.toolTip.SetToolTip(this.checkStickerColor, "Example (90CH): FFFF2F0B (ARGB)");
      this.checkStickerColor.UseVisualStyleBackColor = true;
      this.checkStickerColor.CheckedChanged += new System.EventHandler(this.checkStickerColor_CheckedChanged);
      // 
      // checkCustomData
      // 
      this.checkCustomData.AutoSize = true;
      this.checkCustomData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkCustomData.Location = new System.Drawing.Point(12, 480);
      this.checkCustomData.Name = "checkCustomData";
      this.checkCustomData.Size = new System.Drawing.Size(94, 17);
      this.checkCustomData.TabIndex = 42;
      this.checkCustomData.Text = "Custom Data";
      this.toolTip.SetToolTip(this.checkCustomData, "Worst case, a bad byte at 0x00000107");
      this.checkCustomData.UseVisualStyleBackColor = true;
      this.checkCustomData.CheckedChanged += new System.EventHandler(this.checkCustomData_CheckedChanged);
      // 
      // numericRedline
      // 
      this.numericRedline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numericRedline.Location = new System.Drawing.Point(188, 297);
      this.numericRedline.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
      this.numericRedline.Minimum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
      this.numericRedline.Name = "numericRedline";
      this.numericRedline.Size = new System.Drawing.Size(90, 20);
      this.numericRedline.TabIndex = 33;
      this.toolTip.SetToolTip(this.numericRedline, "Default start-up tacho gauge redline");
      this.numericRedline.Value = new decimal(new int[] {
            9000,
            0,
            0,
            0});
      this.numericRedline.ValueChanged += new System.EventHandler(this.numericRedline_ValueChanged);
      // 
      // pictureMidnightColor
      // 
      this.pictureMidnightColor.BackColor = System.Drawing.Color.White;
      this.pictureMidnightColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pictureMidnightColor.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureMidnightColor.Location = new System.Drawing.Point(150, 292);
      this.pictureMidnightColor.Name = "pictureMidnightColor";
      this.pictureMidnightColor.Size = new System.Drawing.Size(30, 30);
      this.pictureMidnightColor.TabIndex = 30;
      this.pictureMidnightColor.TabStop = false;
      this.toolTip.SetToolTip(this.pictureMidnightColor, "Pick a color below");
      this.pictureMidnightColor.Click += new System.EventHandler(this.pictureMidnightColor_Click);
      // 
      // checkMidnightColor
      // 
      this.checkMidnightColor.AutoSize = true;
      this.checkMidnightColor.Location = new System.Drawing.Point(12, 298);
      this.checkMidnightColor.Name = "checkMidnightColor";
      this.checkMidnightColor.Size = new System.Drawing.Size(130, 17);
      this.checkMidnightColor.TabIndex = 32;
      this.checkMidnightColor.Text = "Midnight Display Color:";
      this.toolTip.SetToolTip(this.checkMidnightColor, "Example (F30M3): C1FFC0FF (alpha)");
      this.checkMidnightColor.UseVisualStyleBackColor = true;
      this.checkMidnightColor.CheckedChanged += new System.EventHandler(this.checkMidnightColor_CheckedChanged);
      // 
      // checkDisableBootup
      // 
      this.checkDisableBootup.AutoSize = true;
      this.checkDisableBootup.Location = new System.Drawing.Point(12, 436);
      this.checkDisableBootup.Name = "checkDisableBootup";
      this.checkDisableBootup.Size = new System.Drawing.Size(104, 17);
      this.checkDisableBootup.TabIndex = 40;
      this.checkDisableBootup.Text = "Disable Boot-up";
      this.toolTip.SetToolTip(this.checkDisableBootup, "Default animation removal");
      this.checkDisableBootup.UseVisualStyleBackColor = true;
      this.checkDisableBootup.CheckedChanged += new System.EventHandler(this.checkDisableBootup_CheckedChanged);
      // 
      // checkDisableIntro
      // 
      this.checkDisableIntro.AutoSize = true;
      this.checkDisableIntro.Location = new System.Drawing.Point(12, 414);
      this.checkDisableIntro.Name = "checkDisableIntro";
      this.checkDisableIntro.Size = new System.Drawing.Size(98, 17);
      this.checkDisableIntro.TabIndex = 39;
      this.checkDisableIntro.Text = "Disable Intro";
      this.toolTip.SetToolTip(this.checkDisableIntro, "Example (F30M3): 01");
      this.checkDisableIntro.UseVisualStyleBackColor = true;
      this.checkDisableIntro.CheckedChanged += new System.EventHandler(this.checkDisableIntro_CheckedChanged);
      // 
      // numericAnimationRedline
      // 
      this.numericAnimationRedline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numericAnimationRedline.Location = new System.Drawing.Point(150, 328);
      this.numericAnimationRedline.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
      this.numericAnimationRedline.Minimum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
      this.numericAnimationRedline.Name = "numericAnimationRedline";
      this.numericAnimationRedline.Size = new System.Drawing.Size(90, 20);
      this.numericAnimationRedline.TabIndex = 21;
      this.toolTip.SetToolTip(this.numericAnimationRedline, "Animation red line, or in plain words, the MAX speed ?");
      this.numericAnimationRedline.Value = new decimal(new int[] {
            8000,
            0,
            0,
            0});
      this.numericAnimationRedline.ValueChanged += new System.EventHandler(this.numericAnimationRedline_ValueChanged);
      // 
      // pictureFreqVolume
      // 
      this.pictureFreqVolume.BackColor = System.Drawing.Color.White;
      this.pictureFreqVolume.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pictureFreqVolume.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureFreqVolume.Location = new System.Drawing.Point(150, 122);
      this.pictureFreqVolume.Name = "pictureFreqVolume";
      this.pictureFreqVolume.Size = new System.Drawing.Size(30, 30);
      this.pictureFreqVolume.TabIndex = 18;
      this.pictureFreqVolume.TabStop = false;
      this.toolTip.SetToolTip(this.pictureFreqVolume, "Example (DAB): 00FF00FF (alpha)");
      this.pictureFreqVolume.Click += new System.EventHandler(this.pictureFreqVolume_Click);
      // 
      // checkFreqVolume
      // 
      this.checkFreqVolume.AutoSize = true;
      this.checkFreqVolume.Location = new System.Drawing.Point(12, 128);
      this.checkFreqVolume.Name = "checkFreqVolume";
      this.checkFreqVolume.Size = new System.Drawing.Size(108, 17);
      this.checkFreqVolume.TabIndex = 17;
      this.checkFreqVolume.Text = "Freq && Volume:";
      this.toolTip.SetToolTip(this.checkFreqVolume, "When checked, LIVE frequency & volume values will be used on start-up");
      this.checkFreqVolume.UseVisualStyleBackColor = true;
      this.checkFreqVolume.CheckedChanged += new System.EventHandler(this.checkFreqVolume_CheckedChanged);
      // 
      // textShortCode
      // 
      this.textShortCode.Location = new System.Drawing.Point(150, 38);
      this.textShortCode.MaxLength = 4;
      this.textShortCode.Name = "textShortCode";
      this.textShortCode.Size = new System.Drawing.Size(129, 20);
      this.textShortCode.TabIndex = 13;
      this.textShortCode.Text = StringTable.GetText(27350);
      this.toolTip.SetToolTip(this.textShortCode, "Example (F01CA): F1");
      this.textShortCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textShortCode_KeyDown);
      this.textShortCode.Leave += new System.EventHandler(this.textShortCode_Leave);
      // 
      // numericGaugePosition
      // 
      this.numericGaugePosition.Location = new System.Drawing.Point(188, 229);
      this.numericGaugePosition.Maximum = new decimal(new int[] {
            1197,
            0,
            0,
            0});
      this.numericGaugePosition.Minimum = new decimal(new int[] {
            768,
            0,
            0,
            0});
      this.numericGaugePosition.Name = "numericGaugePosition";
      this.numericGaugePosition.Size = new System.Drawing.Size(54, 20);
      this.numericGaugePosition.TabIndex = 23;
      this.toolTip.SetToolTip(this.numericGaugePosition, "Color under this position will be the same as sticker color");
      this.numericGaugePosition.Value = new decimal(new int[] {
            913,
            0,
            0,
            0});
      this.numericGaugePosition.ValueChanged += new System.EventHandler(this.numericGaugePosition_ValueChanged);
      // 
      // numericFeatures
      // 
      this.numericFeatures.Location = new System.Drawing.Point(150, 384);
      this.numericFeatures.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
      this.numericFeatures.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericFeatures.Name = "numericFeatures";
      this.numericFeatures.Size = new System.Drawing.Size(128, 20);
      this.numericFeatures.TabIndex = 38;
      this.toolTip.SetToolTip(this.numericFeatures, "Example (F30M3): Bluetooth & AC");
      this.numericFeatures.Value = new decimal(new int[] {
            71,
            0,
            0,
            0});
      this.numericFeatures.ValueChanged += new System.EventHandler(this.numericFeatures_ValueChanged);
      // 
      // checkStartupSticker
      // 
      this.checkStartupSticker.AutoSize = true;
      this.checkStartupSticker.Location = new System.Drawing.Point(12, 458);
      this.checkStartupSticker.Name = "checkStartupSticker";
      this.checkStartupSticker.Size = new System.Drawing.Size(156, 17);
      this.checkStartupSticker.TabIndex = 41;
      this.checkStartupSticker.Text = "Display Start-up Sticker";
      this.toolTip.SetToolTip(this.checkStartupSticker, "Default start-up sticker");
      this.checkStartupSticker.UseVisualStyleBackColor = true;
      this.checkStartupSticker.CheckedChanged += new System.EventHandler(this.checkStartupSticker_CheckedChanged);
      // 
      // checkSpeedometer
      // 
      this.checkSpeedometer.AutoSize = true;
      this.checkSpeedometer.Location = new System.Drawing.Point(12, 40);
      this.checkSpeedometer.Name = "checkSpeedometer";
      this.checkSpeedometer.Size = new System.Drawing.Size(88, 17);
      this.checkSpeedometer.TabIndex = 2;
      this.checkSpeedometer.Text = "Speedometer";
      this.toolTip.SetToolTip(this.checkSpeedometer, "Example (DAB): 00");
      this.checkSpeedometer.UseVisualStyleBackColor = true;
      this.checkSpeedometer.CheckedChanged += new System.EventHandler(this.checkSpeedometer_CheckedChanged);
      // 
      // pictureHighlightColor
      // 
      this.pictureHighlightColor.BackColor = System.Drawing.Color.White;
      this.pictureHighlightColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pictureHighlightColor.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureHighlightColor.Location = new System.Drawing.Point(150, 258);
      this.pictureHighlightColor.Name = "pictureHighlightColor";
      this.pictureHighlightColor.Size = new System.Drawing.Size(30, 30);
      this.pictureHighlightColor.TabIndex = 27;
      this.pictureHighlightColor.TabStop = false;
      this.toolTip.SetToolTip(this.pictureHighlightColor, "Pick a color below");
      this.pictureHighlightColor.Click += new System.EventHandler(this.pictureHighlightColor_Click);
      // 
      // checkHighlightColor
      // 
      this.checkHighlightColor.AutoSize = true;
      this.checkHighlightColor.Location = new System.Drawing.Point(12, 264);
      this.checkHighlightColor.Name = "checkHighlightColor";
      this.checkHighlightColor.Size = new System.Drawing.Size(104, 17);
      this.checkHighlightColor.TabIndex = 26;
      this.checkHighlightColor.Text = "Highlight Color:";
      this.toolTip.SetToolTip(this.checkHighlightColor, "Example (DAB): C0000081 (alpha)");
      this.checkHighlightColor.UseVisualStyleBackColor = true;
      this.checkHighlightColor.CheckedChanged += new System.EventHandler(this.checkHighlightColor_CheckedChanged);
      // 
      // comboLanguage
      // 
      this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboLanguage.FormattingEnabled = true;
      this.comboLanguage.Location = new System.Drawing.Point(150, 354);
      this.comboLanguage.Name = "comboLanguage";
      this.comboLanguage.Size = new System.Drawing.Size(108, 21);
      this.comboLanguage.TabIndex = 50;
      this.toolTip.SetToolTip(this.comboLanguage, "601 (F0FB0FF30M3)+ only");
      this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
      // 
      // labelLanguage
      // 
      this.labelLanguage.Location = new System.Drawing.Point(3, 358);
      this.labelLanguage.Name = "labelLanguage";
      this.labelLanguage.Size = new System.Drawing.Size(143, 17);
      this.labelLanguage.TabIndex = 51;
      this.labelLanguage.Text = "Language:";
      this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // PageSettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(295, 550);
      this.ControlBox = false;
      this.Controls.Add(this.checkHighlightColor);
      this.Controls.Add(this.pictureHighlightColor);
      this.Controls.Add(this.checkSpeedometer);
      this.Controls.Add(this.checkStartupSticker);
      this.Controls.Add(this.labelLanguage);
      this.Controls.Add(this.numericFeatures);
      this.Controls.Add(this.numericAnimationRedline);
      this.Controls.Add(this.pictureFreqVolume);
      this.Controls.Add(this.checkFreqVolume);
      this.Controls.Add(this.textShortCode);
      this.Controls.Add(this.checkDisableIntro);
      this.Controls.Add(this.checkDisableBootup);
      this.Controls.Add(this.checkCustomData);
      this.Controls.Add(this.numericRedline);
      this.Controls.Add(this.pictureMidnightColor);
      this.Controls.Add(this.checkMidnightColor);
      this.Controls.Add(this.numericGaugePosition);
      this.Controls.Add(this.pictureStickerTextColor);
      this.Controls.Add(this.labelStickerText);
      this.Controls.Add(this.pictureGaugeColor);
      this.Controls.Add(this.checkGaugeColor);
      this.Controls.Add(this.pictureStickerColor);
      this.Controls.Add(this.checkStickerColor);
      this.Controls.Add(this.checkAuxClock);
      this.Controls.Add(this.checkGasTank);
      this.Controls.Add(this.labelPercent);
      this.Controls.Add(this.numericAuxClock);
      this.Controls.Add(this.numericGasTank);
      this.Controls.Add(this.labelBonnetRedline);
      this.Controls.Add(this.comboCarId);
      this.Controls.Add(this.labelCarId);
      this.Controls.Add(this.comboLanguage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Win";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "~ ~ ~ Form ~ ~ ~";
      this.Load += new System.EventHandler(this.PageSettingsForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.numericAuxClock)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericGasTank)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureStickerTextColor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureGaugeColor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureStickerColor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericRedline)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureMidnightColor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAnimationRedline)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureFreqVolume)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericGaugePosition)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericFeatures)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureHighlightColor)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private IContainer components;
    private System.Windows.Forms.ComboBox comboCarId;
    private System.Windows.Forms.Label labelCarId;
    private System.Windows.Forms.CheckBox checkAuxClock;
    private System.Windows.Forms.CheckBox checkGasTank;
    private System.Windows.Forms.Label labelPercent;
    private System.Windows.Forms.NumericUpDown numericAuxClock;
    private System.Windows.Forms.NumericUpDown numericGasTank;
    private System.Windows.Forms.Label labelBonnetRedline;
    private System.Windows.Forms.PictureBox pictureStickerTextColor;
    private System.Windows.Forms.Label labelStickerText;
    private System.Windows.Forms.PictureBox pictureGaugeColor;
    private System.Windows.Forms.CheckBox checkGaugeColor;
    private System.Windows.Forms.PictureBox pictureStickerColor;
    private System.Windows.Forms.CheckBox checkStickerColor;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.NumericUpDown numericGaugePosition;
    private System.Windows.Forms.CheckBox checkCustomData;
    private System.Windows.Forms.NumericUpDown numericRedline;
    private System.Windows.Forms.PictureBox pictureMidnightColor;
    private System.Windows.Forms.CheckBox checkMidnightColor;
    private System.Windows.Forms.CheckBox checkDisableBootup;
    private System.Windows.Forms.CheckBox checkDisableIntro;
    private System.Windows.Forms.NumericUpDown numericAnimationRedline;
    private System.Windows.Forms.PictureBox pictureFreqVolume;
    private System.Windows.Forms.CheckBox checkFreqVolume;
    private System.Windows.Forms.TextBox textShortCode;
    private System.Windows.Forms.NumericUpDown numericFeatures;
    private System.Windows.Forms.Label labelLanguage;
    private System.Windows.Forms.CheckBox checkStartupSticker;
    private System.Windows.Forms.CheckBox checkSpeedometer;
    private System.Windows.Forms.PictureBox pictureHighlightColor;
    private System.Windows.Forms.CheckBox checkHighlightColor;
    private System.Windows.Forms.ComboBox comboLanguage;
  }
}

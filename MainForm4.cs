namespace App {

using System;
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm4 : Form {

  private void OpenImageClick(object sender,
               EventArgs e) {
    openDialog.Title = StringTable.GetText(5254);
    openDialog.Filter = StringTable.GetText(5315);
    openDialog.FilterIndex = 1;
    // The suggested name is built only when baseFileName has at least two characters. Otherwise
    // the dialog starts with no name.
    if (baseFileName.Length > 1) {
      openDialog.FileName =
        string.Concat(
          baseFileName, 
          StringTable.GetText(5392));
    } else {
      openDialog.FileName = "";
    }
    openDialog.Multiselect = false;
    // A name that does not exist can reach Load. Any failure there shows up only as a non-zero
    // retVal.
    openDialog.CheckFileExists = false;
    openDialog.InitialDirectory =
      Program.GetDataFolder(
        StringTable.GetText(5401));
    if (openDialog.ShowDialog() == DialogResult.Cancel ||
        openDialog.FileName.Length == 0) {
      return;
    }
    Cursor.Current = Cursors.WaitCursor;
    int retVal = Native.ArchiveReader.Load(
      handle, openDialog.FileName, 0);
    Cursor.Current = Cursors.Default;
    if (retVal != 0) {
      Native.ErrorHandling.ShowLastError();
    }
    // This runs even when Load returned an error, so the controls are re-read from whatever the
    // handle now holds.
    LoadSettings(handle);
    ResetState();
  }
  private void SaveImageClick(object sender,
               EventArgs e) {
    // Below level 3 the user sees the current level's name and the save stops here. GetLevel is
    // used as an index into LevelNames, so it must stay inside that array.
    if (Native.Session.GetLevel() < 3) {
      DialogResult res = MessageBox.Show(
        string.Concat(
          StringTable.GetText(1528),
          Native.Session.LevelNames[
            Native.Session.GetLevel()],
          StringTable.GetText(4898)), 
        AppInfo.Title, 
        MessageBoxButtons.OK, 
        MessageBoxIcon.Information);
      return;
    }
    saveDialog.Title = StringTable.GetText(5414);
    saveDialog.Filter =
      StringTable.GetText(5315);
    saveDialog.FilterIndex = 1;
    if (baseFileName.Length > 1) {
      saveDialog.FileName =
        string.Concat(
          baseFileName, 
          StringTable.GetText(5392));
    } else {
      saveDialog.FileName = "";
    }
    saveDialog.DefaultExt = 
      StringTable.GetText(5392);
    saveDialog.InitialDirectory =
      Program.GetDataFolder(
        StringTable.GetText(5401));
    if (saveDialog.ShowDialog() == DialogResult.Cancel ||
        saveDialog.FileName.Length == 0) {
      return;
    }
    Cursor.Current = Cursors.WaitCursor;
    int retVal = Native.ArchiveReader.Save(
      handle, saveDialog.FileName);
    Cursor.Current = Cursors.Default;
    if (retVal != 0) {
      Native.ErrorHandling.ShowLastError();
    }
    // Settings are re-read after the save, whether it succeeded or not.
    LoadSettings(handle);
  }
  private void CharacterSetChanged(object sender,
               EventArgs e) {
    // Handlers skip their work while suppressEvents is set, so values pushed into the controls by
    // code do not count as user edits.
    if (suppressEvents) {
      return;
    }
    string sVal = "";
    if (modeCombo.SelectedItem != null) {
      sVal = modeCombo.SelectedItem.ToString();
    }
    if (sVal == StringTable.GetText(1505) ||
        sVal == StringTable.GetText(1476)) {
      // Both of these entries store a tab character in the second slot instead of being parsed.
      // Every other selection, including an empty one, goes through ParseCharacterSet.
      settings.Characters[0] = (char)0;
      settings.Characters[1] = (char)9;
    } else {
      Native.ParseCharacterSet(
        sVal, ref settings.Characters);
    }
    ResetState();
  }
  private void OpacityEnabledToggled(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    if (enableAlertCheck.Checked) {
      // The value is read before the box is enabled or disabled, so the box's Enabled state has no
      // effect on what is stored.
      settings.Opacity =
        (float)intervalUpDown.Value;
    } else {
      // Zero stands for the disabled state. The number box keeps its value, so turning the option
      // back on restores it.
      settings.Opacity = 0;
    }
    intervalUpDown.Enabled = enableAlertCheck.Checked;
    ResetState();
  }
  private void OpacityValueChanged(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    settings.Opacity =
      (float)intervalUpDown.Value;
    ResetState();
  }
  private void ScaleEnabledToggled(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    if (enableLogCheck.Checked) {
      settings.Scale =
        (float)thresholdUpDown.Value;
    } else {
      // As with opacity, zero marks scale as off while the box keeps its value.
      settings.Scale = 0;
    }
    thresholdUpDown.Enabled = enableLogCheck.Checked;
    ResetState();
  }
  private void ScaleValueChanged(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    settings.Scale =
      (float)thresholdUpDown.Value;
    ResetState();
  }
  private void FlagCheckedChanged(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    if (enableRetryCheck.Checked) {
      settings.Flags =
        (byte)(settings.Flags | 4);
    } else {
      // ~4 is the int -5, so the AND clears just bit 4. Bits above the byte are cut off by the
      // cast.
      settings.Flags =
        (byte)(settings.Flags & ~4);
    }
    ResetState();
  }
  private void LoadSettings(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    settings.Amount =
      (float)channelUpDown.Value;
    // Setting Checked below would raise FlagCheckedChanged. The guard stops that handler from
    // rewriting Flags while they are being read back.
    suppressEvents = true;
    enableRetryCheck.Checked =
      (settings.Flags & 4) != 0;
    // Bit 8 is set on every pass through here and is never cleared in this form.
    settings.Flags =
      (byte)(settings.Flags | 8);
    suppressEvents = false;
    ResetState();
  }
  private void ShowAboutDialog(object sender,
               EventArgs e) {
    // The preview is refreshed before and after the modal device dialog, because that dialog works
    // on the same handle; its edits are read back before the block is written again.
    ResetState();
    MainForm3 deviceForm = new MainForm3();
    deviceForm.LoadDevice(handle);
    DialogResult re = deviceForm.ShowDialog();
    LoadSettings(handle);
    ResetState();
  }
  private void SizeValueChanged(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    settings.Size =
      (byte)retryUpDown.Value;
    // Which fields are shown depends on Size. The visibility has to be updated before the preview
    // is refreshed.
    UpdateFieldVisibility();
    ResetState();
  }
  private void PickColorSlot1(object sender,
               EventArgs e) {
    // The colour handlers have no suppressEvents check. They only run on a click and change
    // settings only when the picker returns OK.
    Native.ColorPicker.Color = iconBox1.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox1.BackColor = Native.ColorPicker.Color;
      iconBox1.Refresh();
      settings.Colors[0] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void PickColorSlot2(object sender,
               EventArgs e) {
    Native.ColorPicker.Color = iconBox8.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox8.BackColor = Native.ColorPicker.Color;
      iconBox8.Refresh();
      settings.Colors[1] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void PickColorSlot3(object sender,
               EventArgs e) {
    Native.ColorPicker.Color = iconBox7.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox7.BackColor = Native.ColorPicker.Color;
      iconBox7.Refresh();
      settings.Colors[2] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void PickColorSlot4(object sender,
               EventArgs e) {
    Native.ColorPicker.Color = iconBox6.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox6.BackColor = Native.ColorPicker.Color;
      iconBox6.Refresh();
      settings.Colors[3] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void PickColorSlot5(object sender,
               EventArgs e) {
    Native.ColorPicker.Color = iconBox5.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox5.BackColor = Native.ColorPicker.Color;
      iconBox5.Refresh();
      settings.Colors[4] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void PickColorSlot6(object sender,
               EventArgs e) {
    Native.ColorPicker.Color = iconBox4.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox4.BackColor = Native.ColorPicker.Color;
      iconBox4.Refresh();
      settings.Colors[5] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void PickColorSlot7(object sender,
               EventArgs e) {
    Native.ColorPicker.Color = iconBox3.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox3.BackColor = Native.ColorPicker.Color;
      iconBox3.Refresh();
      settings.Colors[6] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void PickColorSlot8(object sender,
               EventArgs e) {
    Native.ColorPicker.Color = iconBox2.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      iconBox2.BackColor = Native.ColorPicker.Color;
      iconBox2.Refresh();
      settings.Colors[7] = (uint)
        (Native.ColorPicker.Color.ToArgb() & 0xFFFFFF);
      ResetState();
    }
  }
  private void DepthValueChanged2(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    // The decimal is narrowed to a ushort. The limits of the input control decide which values can
    // reach this point.
    settings.Depth = (ushort)maxUpDown.Value;
    ResetState();
  }
  private void WidthValueChanged(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    settings.Width = (ushort)scaleUpDown.Value;
    ResetState();
  }
  private void RefreshPreview(object sender,
               EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }
}

}

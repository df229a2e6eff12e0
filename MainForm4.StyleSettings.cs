namespace App {

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class MainForm4 : Form {

  /// <summary>
  /// The param block of the bitmap object as the engine keeps it, laid out as
  /// Native.DispObjApi.DispObjBitmapParam (the bitmap panel's layout), field for field: the style
  /// is Characters (Text4), Opacity and Scale (Amount1, Amount2), Amount (Number3), Flags and Size
  /// (Flag3, Flag4), Depth and Width (Size8, Size9) and Colors. The handlers edit this copy and
  /// ResetState writes the whole block back.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
  public struct StyleSettings {
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public char[] Text1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public char[] Text2;
    public double Number1;
    public double Number2;
    public double Amount;
    public ushort Size1;
    public ushort Size2;
    public byte Flag1;
    public byte Flag2;
    public ushort Size3;
    public uint Value1;
    public uint Value2;
    public ushort Size4;
    public ushort Size5;
    public ushort Size6;
    public ushort Size7;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public char[] Text3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public char[] Characters;
    public float Opacity;
    public float Scale;
    public byte Flags;
    public byte Size;
    public ushort Depth;
    public ushort Width;
    public byte Flag5;
    public byte Flag6;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public uint[] Colors;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
    public char[] Text5;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public double[] NumberSet1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public double[] NumberSet2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public double[] NumberSet3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public double[] NumberSet4;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
    public char[] Text6;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32768)]
    public byte[] Data1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32768)]
    public byte[] Data2;
  }

  private MainForm context;
  private StyleSettings settings;
  // The object whose style is edited; the sentinel means none is loaded yet.
  private uint handle = uint.MaxValue;
  private uint previewId = uint.MaxValue;
  private bool suppressEvents;
  private bool pendingRedraw;
  // Suggested name for the style file dialogs, without extension.
  private string baseFileName = "";

  public MainForm4(MainForm context) {
    this.context = context;
    InitializeComponent();
    SpinBoxWrite.Clear(this);
  }

  /// <summary>
  /// The colour swatches in the order of settings.Colors.
  /// </summary>
  private PictureBox[] ColorBoxes() {
    return new PictureBox[] { iconBox1, iconBox8, iconBox7, iconBox6, iconBox5, iconBox4, iconBox3, iconBox2 };
  }

  /// <summary>
  /// Reads the style block of the object into settings and the controls, and opens the preview.
  /// </summary>
  public void LoadSettings(uint id) {
    handle = id;
    IntPtr buffer = Native.ArchiveReader.GetSettings(handle);
    if (buffer == IntPtr.Zero) {
      Native.ErrorHandling.ShowLastError();
      return;
    }
    settings = (StyleSettings)Marshal.PtrToStructure(buffer, typeof(StyleSettings));
    suppressEvents = true;
    modeCombo.Items.Clear();
    modeCombo.Items.Add(StringTable.GetText(1505));
    for (int i = 0; i < Program.fontCount; i++) {
      modeCombo.Items.Add(Program.fontNames[i]);
    }
    if (settings.Characters[0] == 0) {
      modeCombo.SelectedItem = StringTable.GetText(1505);
    } else {
      modeCombo.SelectedItem = Native.CharsToString(settings.Characters);
    }
    // Zero stands for the disabled state of opacity and scale (see the toggle handlers).
    enableAlertCheck.Checked = settings.Opacity != 0;
    intervalUpDown.Enabled = enableAlertCheck.Checked;
    if (enableAlertCheck.Checked) {
      Native.SetNumericValue(intervalUpDown, (decimal)settings.Opacity);
    }
    enableLogCheck.Checked = settings.Scale != 0;
    thresholdUpDown.Enabled = enableLogCheck.Checked;
    if (enableLogCheck.Checked) {
      Native.SetNumericValue(thresholdUpDown, (decimal)settings.Scale);
    }
    enableRetryCheck.Checked = (settings.Flags & 4) != 0;
    Native.SetNumericValue(channelUpDown, (decimal)settings.Amount);
    Native.SetNumericValue(retryUpDown, settings.Size);
    Native.SetNumericValue(maxUpDown, settings.Depth);
    Native.SetNumericValue(scaleUpDown, settings.Width);
    PictureBox[] boxes = ColorBoxes();
    for (int i = 0; i < boxes.Length; i++) {
      boxes[i].BackColor = Color.FromArgb((int)settings.Colors[i] | unchecked((int)0xFF000000));
    }
    suppressEvents = false;
    UpdateFieldVisibility();
    if (previewId == uint.MaxValue && logoBox.IsHandleCreated) {
      previewId = Native.PreviewApi.Create(handle, logoBox.Handle, (uint)logoBox.Width, (uint)logoBox.Height, 0);
      pendingRedraw = true;
    }
  }

  /// <summary>
  /// Writes settings back to the object and repaints the preview. Every edit ends here.
  /// </summary>
  private void ResetState() {
    if (handle == uint.MaxValue || settings.Colors == null) {
      return;
    }
    IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(StyleSettings)));
    Marshal.StructureToPtr(settings, buffer, false);
    Native.ArchiveReader.SetSettings(handle, buffer);
    Marshal.FreeHGlobal(buffer);
    if (context != null) {
      context.IsModified = true;
      context.UpdateDisplay();
    }
    RedrawPreview();
  }

  /// <summary>
  /// Size is the number of colours the style uses (at least one): only those swatches are shown.
  /// </summary>
  private void UpdateFieldVisibility() {
    PictureBox[] boxes = ColorBoxes();
    for (int i = 0; i < boxes.Length; i++) {
      boxes[i].Visible = i < Math.Max(1, (int)settings.Size);
    }
  }

  private void RedrawPreview() {
    if (previewId != uint.MaxValue) {
      Native.PreviewApi.Paint(previewId);
    }
  }

  private void DestroyPreview() {
    if (previewId != uint.MaxValue) {
      Native.PreviewApi.Destroy(previewId);
      previewId = uint.MaxValue;
    }
  }

  private void HandleOkClick(object sender, EventArgs e) {
    ResetState();
    DialogResult = DialogResult.OK;
    Hide();
  }

  private void HandleCancelClick(object sender, EventArgs e) {
    DialogResult = DialogResult.Cancel;
    Hide();
  }

  // The three quick buttons, the add button and the controls below hold no field of the style
  // block; like RefreshPreview, they only push the block and repaint.
  private void HandleModeOneClick(object sender, EventArgs e) {
    ResetState();
  }

  private void HandleModeTwoClick(object sender, EventArgs e) {
    ResetState();
  }

  private void HandleModeThreeClick(object sender, EventArgs e) {
    ResetState();
  }

  private void HandleRefreshClick(object sender, EventArgs e) {
    ResetState();
  }

  private void ComboSelectionChanged(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  private void OptionOneToggled(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  private void OptionTwoToggled(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  private void OptionThreeToggled(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  private void OptionFourToggled(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  private void ScaleChanged(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  private void CountValueChanged(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  private void DepthValueChanged(object sender, EventArgs e) {
    if (suppressEvents) {
      return;
    }
    ResetState();
  }

  /// <summary>
  /// The path box holds the base name the style file dialogs suggest.
  /// </summary>
  private void LoadState(object sender, EventArgs e) {
    baseFileName = pathBox.Text;
  }

  private void HandlePathKeyDown(object sender, KeyEventArgs e) {
    if (e.KeyCode == Keys.Enter) {
      e.SuppressKeyPress = true;
      baseFileName = pathBox.Text;
    }
  }

  private void PickBackColor(object sender, EventArgs e) {
    Native.ColorPicker.Color = colorSwatch.BackColor;
    if (Native.ColorPicker.ShowDialog() == DialogResult.OK) {
      colorSwatch.BackColor = Native.ColorPicker.Color;
      colorSwatch.Refresh();
      ResetState();
    }
  }

  /// <summary>
  /// The upgrade dialog, as in the twin editor (OptionsForm2.OnShowDetailDialog).
  /// </summary>
  private void HandleOpenAboutClick(object sender, EventArgs e) {
    ActivationForm activationForm = new ActivationForm(context);
    AddOwnedForm(activationForm);
    activationForm.ShowDialog();
    RemoveOwnedForm(activationForm);
    activationForm.Dispose();
  }

  private void HandleExitClick(object sender, EventArgs e) {
    Program.OpenFile(StringTable.GetText(53912));
  }

  // Wired to HelpButtonClicked: the help page of the twin editor.
  private void HandleFormClosing(object sender, CancelEventArgs e) {
    Program.OpenFile(StringTable.GetText(53912));
  }

  private void HandleFormLoad(object sender, EventArgs e) {
    if (previewId == uint.MaxValue && handle != uint.MaxValue) {
      previewId = Native.PreviewApi.Create(handle, logoBox.Handle, (uint)logoBox.Width, (uint)logoBox.Height, 0);
      pendingRedraw = true;
    }
  }

  // Wired to Activated.
  private void HandleLoad(object sender, EventArgs e) {
    RedrawPreview();
  }

  private void HandlePaint(object sender, PaintEventArgs e) {
    RedrawPreview();
  }

  // Wired to MouseMove: one repaint after the preview is created.
  private void HandleMouseDown(object sender, MouseEventArgs e) {
    if (pendingRedraw && Visible) {
      pendingRedraw = false;
      RedrawPreview();
    }
  }

  private void HandleFormClosed(object sender, FormClosedEventArgs e) {
    DestroyPreview();
  }

  protected override void Dispose(bool disposing) {
    if (disposing) {
      DestroyPreview();
      if (components != null) {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }
}

}

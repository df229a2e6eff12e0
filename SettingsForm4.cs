/*
 * Edits one device's display settings, which are held in a native ControlState block. LoadDevice
 * copies the block for a task id into the settings field and mirrors its colors, flag bits and
 * byte values onto the controls. Each change handler writes its edit into settings and calls
 * CommitSettings, which marshals the struct back through Native.ArchiveReader.SetSettings and asks
 * the parent form to redraw. All of them share the updateInProgress field: while it is true,
 * handlers return at once and CommitSettings does nothing. UpdateSettings and UpdateLiveState
 * decide which controls are usable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App {

/// <summary>
/// The form's whole state is the settings struct plus taskId. LoadDevice reads both, and every
/// commit writes settings back for that same id.
/// </summary>
public class SettingsForm4 : Form
{
    /// <summary>
    /// CommitSettings sets IsModified on this owning form and calls its UpdateDisplay after each
    /// write.
    /// </summary>
    private MainForm theParent;
    /// <summary>
    /// This guard is tested first in every handler and in CommitSettings. Code that changes other
    /// controls programmatically assigns it before and after the change, so the events those
    /// changes raise return early instead of committing part-way.
    /// </summary>
    private bool updateInProgress;
    /// <summary>
    /// Managed copy of the native block. The form never assigns Value1 to Value4 or the reserved
    /// fields, so they are sent back in the same struct they were loaded in.
    /// </summary>
    private ControlState settings;
    /// <summary>
    /// Used only in LoadDevice, where its Capacity sizes the list of numeric entries in the
    /// relative combo box.
    /// </summary>
    private Native.ArchiveReader.DeviceInfo deviceInfo;

    #region UI Elements

    /// <summary>
    /// Owns the tooltip component and is disposed in Dispose.
    /// </summary>
    private IContainer components;
    private PictureBox pictureBoxBackColor;
    private CheckBox checkBoxFillBackground;
    private PictureBox pictureBox4;
    private PictureBox pictureBoxTickMarks;
    private CheckBox checkBox1;
    private CheckBox checkBoxRedCourtesy;
    private NumericUpDown numericUpDownDistancePerUp;
    private Label label1;
    private CheckBox checkBox5;
    private PictureBox pictureBoxIndicatorColors;
    private NumericUpDown numericUpDown1;
    private PictureBox pictureBoxOccupiedCarColor;
    private CheckBox checkBoxCarBounds;
    private PictureBox pictureBox3;
    private CheckBox checkBoxOccupiedBounds;
    private NumericUpDown numericUpDownVisibleRange;
    private CheckBox checkBoxVisible;
    private CheckBox checkBox8;
    private CheckBox checkBox9;
    private CheckBox checkBox111;
    private HScrollBar hScrollBar1;
    private ToolTip toolTip1;
    private ComboBox comboBoxRelativeRaceLeader;
    private Label label2;
    private CheckBox checkLive;
    private CheckBox checkMultiCar;
    private NumericUpDown numericUpDown2;
    private CheckBox checkCut;
    private Label label3;
    private CheckBox checkForcePitIn;
    private ComboBox comboBoxColorClass;
    private ComboBox comboBoxColorClassMethod;

    #endregion

    /// <summary>
    /// Record id shared by LoadDevice and CommitSettings. It starts from a constant-table value
    /// until LoadDevice stores a real id.
    /// </summary>
    private uint taskId = (uint)ConstantTable.GetInt(48416);

    /// <summary>
    /// SettingsForm4 constructor
    /// </summary>
    public SettingsForm4(MainForm p)
    {
        this.theParent = p;
        InitializeComponent();
        // Called with the fully built form, after InitializeComponent has created and added every
        // control.
        SpinBoxWrite.Clear(this);
    }

    /// <summary>
    /// Settings_Load
    /// </summary>
    private void Settings_Load(object sender, EventArgs e)
    {
        // A WinForms scroll bar can only be dragged up to Maximum - LargeChange + 1, so deriving
        // Maximum from LargeChange fixes the highest reachable value whatever the page size. The
        // shading clamp in LoadDevice reads this Maximum, so it only sees the adjusted range if
        // Load has already run.
        hScrollBar1.Maximum = hScrollBar1.LargeChange - ConstantTable.GetInt(46316) + ConstantTable.GetInt(46320);
    }

    /// <summary>
    /// UpdateSettings
    /// </summary>
    private void UpdateSettings()
    {
        // This is the edition gate. It takes one constant-table value, and a second one when the
        // session edition is below a threshold.
        bool found = ConstantTable.GetInt(46324) != 0;
        if ((uint)Native.Session.GetEdition() < (uint)ConstantTable.GetInt(46328))
        {
            found = ConstantTable.GetInt(46332) != 0;
        }

        // The thirteen edition-gated controls are collected so that one loop can set them all.
        // Every slot the loop visits must be filled, because a missing index leaves a null entry
        // that the loop then dereferences.
        Control[] controls = new Control[ConstantTable.GetInt(46336)];
        controls[ConstantTable.GetInt(46340)] = label1;
        controls[ConstantTable.GetInt(46344)] = numericUpDownDistancePerUp;
        controls[ConstantTable.GetInt(46348)] = checkBox1;
        controls[ConstantTable.GetInt(46352)] = pictureBox4;
        controls[ConstantTable.GetInt(46356)] = checkBoxRedCourtesy;
        controls[ConstantTable.GetInt(46360)] = pictureBoxTickMarks;
        controls[ConstantTable.GetInt(46364)] = numericUpDownVisibleRange;
        controls[ConstantTable.GetInt(46368)] = numericUpDown1;
        controls[ConstantTable.GetInt(46372)] = checkBoxOccupiedBounds;
        controls[ConstantTable.GetInt(46376)] = pictureBox3;
        controls[ConstantTable.GetInt(46380)] = checkBox9;
        controls[ConstantTable.GetInt(46384)] = checkBox111;
        controls[ConstantTable.GetInt(46388)] = hScrollBar1;

        for (int i = ConstantTable.GetInt(46392); i < controls.Length; i += ConstantTable.GetInt(46400))
        {
            Control control = controls[i];
            // The bool is turned into 0 or 1 and compared with a constant, so all gated controls
            // end up with the same Enabled value.
            control.Enabled = (found ? 1 : 0) == ConstantTable.GetInt(46396);
        }

        // Native.Level picks which pair of visibility values the two class combo boxes get. The
        // return stops the fallback pair below from overwriting the first pair.
        if (Native.Level >= (uint)ConstantTable.GetInt(46404))
        {
            comboBoxColorClass.Visible = ConstantTable.GetInt(46408) != 0;
            comboBoxColorClassMethod.Visible = ConstantTable.GetInt(46412) != 0;
            return;
        }
        comboBoxColorClass.Visible = ConstantTable.GetInt(46416) != 0;
        comboBoxColorClassMethod.Visible = ConstantTable.GetInt(46420) != 0;
    }

    /// <summary>
    /// LoadDevice
    /// </summary>
    public void LoadDevice(uint id)
    {
        // taskId is stored before the sentinel test, so later commits target this id even when
        // loading stops on the next line.
        taskId = id;
        // On the sentinel id nothing else is read, and settings and the controls keep whatever
        // they held before.
        if ((int)taskId == ConstantTable.GetInt(46424)) return;
        // If the pointer equals the sentinel, the failure is reported and the form is left
        // untouched.
        IntPtr settingsPtr = Native.ArchiveReader.GetSettings(taskId);
        if (settingsPtr == (IntPtr)ConstantTable.GetInt(46428))
        {
            Native.ErrorHandling.ReportFailure();
            return;
        }

        // Marshal.PtrToStructure copies the block into a new ControlState value. Edits from here
        // on change only this copy until CommitSettings sends it back.
        settings = (ControlState)Marshal.PtrToStructure(settingsPtr, typeof(ControlState));

        // Reached after settings has already been replaced, so an early return here leaves the
        // controls showing their earlier values.
        IntPtr deviceInfoPtr = Native.ArchiveReader.GetDeviceInfo(taskId);
        if (deviceInfoPtr == (IntPtr)ConstantTable.GetInt(46432))
        {
            Native.ErrorHandling.ReportFailure();
            return;
        }

        deviceInfo = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(deviceInfoPtr, typeof(Native.ArchiveReader.DeviceInfo));
        // The guard is assigned here and again at the end. While it is true, the Checked, Value
        // and SelectedItem assignments below raise events whose handlers return at once.
        updateInProgress = ConstantTable.GetInt(46436) != 0;

        // unit scale
        float scale = ConstantTable.GetFloat(46440);
        // Two Flags bits choose the units. The first bit wins and sets both unit checkboxes;
        // otherwise the second bit decides checkBoxVisible. UpdateScale tests the same bits in the
        // same order, and the two must stay in step.
        if ((settings.Flags & ConstantTable.GetInt(46444)) > ConstantTable.GetInt(46448))
        {
            scale = ConstantTable.GetFloat(46452);
            checkForcePitIn.Checked = ConstantTable.GetInt(46456) != 0;
            checkBoxVisible.Checked = ConstantTable.GetInt(46460) != 0;
        }
        else
        {
            checkForcePitIn.Checked = ConstantTable.GetInt(46464) != 0;
            if ((settings.Flags & ConstantTable.GetInt(46468)) > ConstantTable.GetInt(46472))
            {
                scale = ConstantTable.GetFloat(46476);
                checkBoxVisible.Checked = ConstantTable.GetInt(46480) != 0;
            }
            else
            {
                scale = ConstantTable.GetFloat(46484);
                checkBoxVisible.Checked = ConstantTable.GetInt(46488) != 0;
            }
        }

        // Each maximum is a base constant times the scale, so changing units changes the allowed
        // range as well as the shown value.
        numericUpDownDistancePerUp.Maximum = (decimal)(ConstantTable.GetFloat(46492) * scale);
        numericUpDownVisibleRange.Maximum = (decimal)(ConstantTable.GetFloat(46496) * scale);
        numericUpDown1.Maximum = (decimal)(ConstantTable.GetFloat(46500) * scale);

        // checkLive mirrors one Flags bit. UpdateLiveState runs right after it so the shading
        // controls match the loaded bit before the rest is filled.
        if ((settings.Flags & ConstantTable.GetInt(46504)) > ConstantTable.GetInt(46508))
        {
            checkLive.Checked = ConstantTable.GetInt(46512) != 0;
        }
        else
        {
            checkLive.Checked = ConstantTable.GetInt(46516) != 0;
        }
        UpdateLiveState();

        // background color
        if (((int)settings.BackColor & ConstantTable.GetInt(46520)) == ConstantTable.GetInt(46524))
        {
            // The fill checkbox is not stored in Flags but in BackColor itself: it reflects
            // whether the masked bits equal a constant. CommitSettings later ANDs or ORs masks
            // into the color to store it back.
            checkBoxFillBackground.Checked = ConstantTable.GetInt(46528) != 0;
        }
        else
        {
            checkBoxFillBackground.Checked = ConstantTable.GetInt(46532) != 0;
        }
        // The stored uint is ORed with a constant mask and cast to int, because Color.FromArgb
        // takes a signed ARGB value.
        pictureBoxBackColor.BackColor = Color.FromArgb((int)settings.BackColor | ConstantTable.GetInt(46536));

        // DistancePerUpdate is a byte, so the value handed to the spinner lies between 0 and 255
        // before any unit scaling.
        Native.SetNumericValue(numericUpDownDistancePerUp, (decimal)settings.DistancePerUpdate);

        // The list is rebuilt on every load: first two fixed text entries, then numbers starting
        // from a constant.
        comboBoxRelativeRaceLeader.Items.Clear();
        comboBoxRelativeRaceLeader.Items.Add(StringTable.GetText(68111));
        comboBoxRelativeRaceLeader.Items.Add(StringTable.GetText(68118));
        // count is computed once from deviceInfo.Capacity in the initializer. The loop stops at
        // whichever is smaller, count or a fixed cap, and adds no numbers if count is below the
        // start value.
        for (int count = (int)Native.Buffers.GetCount(deviceInfo.Capacity, ConstantTable.GetFloat(46540), (uint)ConstantTable.GetInt(46544), (uint)ConstantTable.GetInt(46548)), relCount = ConstantTable.GetInt(46552); relCount <= count && relCount <= ConstantTable.GetInt(46560); relCount += ConstantTable.GetInt(46556))
        {
            comboBoxRelativeRaceLeader.Items.Add(Convert.ToString(relCount));
        }
        // The selection is chosen in order. The leader bit picks the second text entry; otherwise
        // a RelCount above a threshold is matched by its string form; otherwise the first text
        // entry is picked.
        if ((settings.Flags & ConstantTable.GetInt(46564)) > ConstantTable.GetInt(46568))
        {
            comboBoxRelativeRaceLeader.SelectedItem = StringTable.GetText(68118);
        }
        else if (settings.RelCount > ConstantTable.GetInt(46572))
        {
            comboBoxRelativeRaceLeader.SelectedItem = Convert.ToString(settings.RelCount);
        }
        else
        {
            comboBoxRelativeRaceLeader.SelectedItem = StringTable.GetText(68111);
        }

        // border color
        if (((int)settings.BorderColor & ConstantTable.GetInt(46576)) == ConstantTable.GetInt(46580))
        {
            // Same pattern as the fill checkbox: checkBox1 stands for masked bits kept inside
            // BorderColor.
            checkBox1.Checked = ConstantTable.GetInt(46584) != 0;
        }
        else
        {
            checkBox1.Checked = ConstantTable.GetInt(46588) != 0;
        }
        // This swatch shows BorderColor with the same kind of ORed mask as the background swatch.
        pictureBox4.BackColor = Color.FromArgb((int)settings.BorderColor | ConstantTable.GetInt(46592));

        // tick color
        if (((int)settings.TickColor & ConstantTable.GetInt(46596)) == ConstantTable.GetInt(46600))
        {
            // The tick checkbox is likewise encoded in masked bits of TickColor, not in Flags.
            checkBoxRedCourtesy.Checked = ConstantTable.GetInt(46604) != 0;
        }
        else
        {
            checkBoxRedCourtesy.Checked = ConstantTable.GetInt(46608) != 0;
        }
        pictureBoxTickMarks.BackColor = Color.FromArgb((int)settings.TickColor | ConstantTable.GetInt(46612));

        // indicator color
        if (((int)settings.IndicatorColor & ConstantTable.GetInt(46616)) == ConstantTable.GetInt(46620))
        {
            // checkBox5 is encoded in masked bits of IndicatorColor, and CommitSettings writes it
            // back the same way.
            checkBox5.Checked = ConstantTable.GetInt(46624) != 0;
        }
        else
        {
            checkBox5.Checked = ConstantTable.GetInt(46628) != 0;
        }
        pictureBoxIndicatorColors.BackColor = Color.FromArgb((int)settings.IndicatorColor | ConstantTable.GetInt(46632));

        // VisibleRange is a byte and is scaled only later, when the units change in UpdateScale.
        Native.SetNumericValue(numericUpDownVisibleRange, (decimal)settings.VisibleRange);

        // Timeout encodes three cases. Equal to one constant sets checkMultiCar one way. At or
        // above a second constant selects the checkCut state. Below it, the number itself goes to
        // numericUpDown2. CommitSettings rebuilds Timeout from the same three cases.
        if (settings.Timeout == ConstantTable.GetInt(46636))
        {
            checkMultiCar.Checked = ConstantTable.GetInt(46640) != 0;
            checkCut.Checked = ConstantTable.GetInt(46644) != 0;
        }
        else
        {
            checkMultiCar.Checked = ConstantTable.GetInt(46648) != 0;
            if (settings.Timeout >= ConstantTable.GetInt(46652))
            {
                checkCut.Checked = ConstantTable.GetInt(46656) != 0;
            }
            else
            {
                checkCut.Checked = ConstantTable.GetInt(46660) != 0;
                // numericUpDown2 is only written in this case; in the other two it keeps its
                // previous value.
                Native.SetNumericValue(numericUpDown2, (decimal)settings.Timeout);
            }
        }

        // Four fixed entries. ClassMode equal to one of three constants selects entries two to
        // four, and any other value falls back to the first.
        // comboBoxColorClass_SelectedIndexChanged maps the same strings back, so both mappings
        // must change together.
        comboBoxColorClass.Items.Clear();
        comboBoxColorClass.Items.Add(StringTable.GetText(51557));
        comboBoxColorClass.Items.Add(StringTable.GetText(68127));
        comboBoxColorClass.Items.Add(StringTable.GetText(68136));
        comboBoxColorClass.Items.Add(StringTable.GetText(68155));
        if (settings.ClassMode == ConstantTable.GetInt(46664))
        {
            comboBoxColorClass.SelectedItem = StringTable.GetText(68127);
        }
        else if (settings.ClassMode == ConstantTable.GetInt(46668))
        {
            comboBoxColorClass.SelectedItem = StringTable.GetText(68136);
        }
        else if (settings.ClassMode == ConstantTable.GetInt(46672))
        {
            comboBoxColorClass.SelectedItem = StringTable.GetText(68155);
        }
        else
        {
            comboBoxColorClass.SelectedItem = StringTable.GetText(51557);
        }

        // occupied color
        if (((int)settings.OccupiedColor & ConstantTable.GetInt(46676)) == ConstantTable.GetInt(46680))
        {
            // checkBoxCarBounds is encoded in masked bits of OccupiedColor.
            checkBoxCarBounds.Checked = ConstantTable.GetInt(46684) != 0;
        }
        else
        {
            checkBoxCarBounds.Checked = ConstantTable.GetInt(46688) != 0;
        }
        // The occupied swatch is painted from OccupiedColor with a constant ORed in.
        pictureBoxOccupiedCarColor.BackColor = Color.FromArgb((int)settings.OccupiedColor | ConstantTable.GetInt(46692));

        // Angle is a byte, like the other two scaled values.
        Native.SetNumericValue(numericUpDown1, (decimal)settings.Angle);

        // The list starts with one fixed text entry. Channel names are added only when
        // Native.Level meets a threshold, skipping null names and names whose length is not above
        // a constant.
        comboBoxColorClassMethod.Items.Clear();
        comboBoxColorClassMethod.Items.Add(StringTable.GetText(68174));
        if (Native.Level >= (uint)ConstantTable.GetInt(46696))
        {
            // The channel count is read once, and the index starts and steps by constant-table
            // values.
            for (uint count = Native.Channels.GetCount(), i = (uint)ConstantTable.GetInt(46700); i < count; i += (uint)ConstantTable.GetInt(46712))
            {
                string name = Native.Channels.GetName(i, (uint)ConstantTable.GetInt(46704));
                if (name != null && name.Length > ConstantTable.GetInt(46708))
                {
                    comboBoxColorClassMethod.Items.Add(name);
                }
            }
            // A ClassIndex above the threshold is shown by looking up that channel's name again
            // and selecting the matching string.
            if (settings.ClassIndex > ConstantTable.GetInt(46716))
            {
                comboBoxColorClassMethod.SelectedItem = Native.Channels.GetName(settings.ClassIndex, (uint)ConstantTable.GetInt(46720));
            }
            else
            {
                comboBoxColorClassMethod.SelectedItem = StringTable.GetText(68174);
            }
        }
        else
        {
            // Below the level threshold no channel names were added, so only the fixed entry can
            // be selected.
            comboBoxColorClassMethod.SelectedItem = StringTable.GetText(68174);
        }

        if ((settings.Flags & ConstantTable.GetInt(46724)) > ConstantTable.GetInt(46728))
        {
            // checkBox8 mirrors one Flags bit, which checkBox8_CheckedChanged later sets or
            // clears.
            checkBox8.Checked = ConstantTable.GetInt(46732) != 0;
        }
        else
        {
            checkBox8.Checked = ConstantTable.GetInt(46736) != 0;
        }

        // occupied border color
        if (((int)settings.OccupiedBorderColor & ConstantTable.GetInt(46740)) == ConstantTable.GetInt(46744))
        {
            // checkBoxOccupiedBounds is encoded in masked bits of OccupiedBorderColor.
            checkBoxOccupiedBounds.Checked = ConstantTable.GetInt(46748) != 0;
        }
        else
        {
            checkBoxOccupiedBounds.Checked = ConstantTable.GetInt(46752) != 0;
        }
        // The occupied border swatch is painted from OccupiedBorderColor with a constant ORed in.
        pictureBox3.BackColor = Color.FromArgb((int)settings.OccupiedBorderColor | ConstantTable.GetInt(46756));

        if ((settings.Flags & ConstantTable.GetInt(46760)) > ConstantTable.GetInt(46764))
        {
            // checkBox9 mirrors a Flags bit. UpdateLiveState may still override both its Checked
            // and Enabled state at the end of the load.
            checkBox9.Checked = ConstantTable.GetInt(46768) != 0;
        }
        else
        {
            checkBox9.Checked = ConstantTable.GetInt(46772) != 0;
        }

        // shading
        if (settings.ShadeIn > ConstantTable.GetInt(46776))
        {
            // ShadeIn is stored with an offset: the bar position is ShadeIn minus a constant, and
            // CommitSettings adds a constant back. The clamp matters because assigning a scroll
            // bar Value outside Minimum..Maximum throws ArgumentOutOfRangeException. With a range
            // of 0 to 100, for example, a computed 150 becomes 100 and -3 becomes 0.
            int shade = settings.ShadeIn - ConstantTable.GetInt(46780);
            if (shade < hScrollBar1.Minimum)
            {
                shade = hScrollBar1.Minimum;
            }
            else if (shade > hScrollBar1.Maximum)
            {
                shade = hScrollBar1.Maximum;
            }
            checkBox111.Checked = ConstantTable.GetInt(46784) != 0;
            hScrollBar1.Value = shade;
        }
        else
        {
            // At or below the threshold only the checkbox changes, and the bar keeps its previous
            // position.
            checkBox111.Checked = ConstantTable.GetInt(46788) != 0;
        }

        // Edition gating overrides any Enabled state set while filling.
        UpdateSettings();
        // The live bit outranks the edition gate for the shading controls.
        UpdateLiveState();
        // Closes the guard opened before the fill, so user edits from here on are handled
        // normally.
        updateInProgress = ConstantTable.GetInt(46792) != 0;
    }

    /// <summary>
    /// CommitSettings
    /// </summary>
    public void CommitSettings()
    {
        // While the guard holds, edits stay in settings only. The next commit after it is released
        // sends everything at once.
        if (updateInProgress) return;

        // The session is marked dirty and the parent flagged before the struct is sent, so the
        // flag is set even though the native write comes afterwards.
        Native.DeviceSession.MarkDirty();
        theParent.IsModified = ConstantTable.GetInt(46796) != 0;

        // Each enable checkbox is stored inside its color. When checked, the color is ANDed with
        // one constant, keeping only those bits; when unchecked, it is ORed with another, adding
        // those bits. Other bits of the color keep their values.
        if (checkBoxFillBackground.Checked)
        {
            settings.BackColor &= (uint)ConstantTable.GetInt(46800);
        }
        else
        {
            settings.BackColor |= (uint)ConstantTable.GetInt(46804);
        }

        if (checkBox1.Checked)
        {
            settings.BorderColor &= (uint)ConstantTable.GetInt(46808);
        }
        else
        {
            settings.BorderColor |= (uint)ConstantTable.GetInt(46812);
        }

        if (checkBoxRedCourtesy.Checked)
        {
            settings.TickColor &= (uint)ConstantTable.GetInt(46816);
        }
        else
        {
            settings.TickColor |= (uint)ConstantTable.GetInt(46820);
        }

        if (checkBox5.Checked)
        {
            settings.IndicatorColor &= (uint)ConstantTable.GetInt(46824);
        }
        else
        {
            settings.IndicatorColor |= (uint)ConstantTable.GetInt(46828);
        }

        // This is the reverse of LoadDevice's three Timeout cases, so the checkbox pair alone
        // decides whether the spinner's number is used.
        if (checkMultiCar.Checked)
        {
            if (checkCut.Checked)
            {
                settings.Timeout = (ushort)ConstantTable.GetInt(46832);
            }
            else
            {
                // An explicit decimal-to-ushort conversion truncates any fraction and throws
                // OverflowException outside 0 to 65535. Here the spinner's Maximum keeps the value
                // in range.
                settings.Timeout = (ushort)numericUpDown2.Value;
            }
        }
        else
        {
            settings.Timeout = (ushort)ConstantTable.GetInt(46836);
        }

        if (checkBoxCarBounds.Checked)
        {
            settings.OccupiedColor &= (uint)ConstantTable.GetInt(46840);
        }
        else
        {
            settings.OccupiedColor |= (uint)ConstantTable.GetInt(46844);
        }

        if (checkBoxOccupiedBounds.Checked)
        {
            settings.OccupiedBorderColor &= (uint)ConstantTable.GetInt(46848);
        }
        else
        {
            settings.OccupiedBorderColor |= (uint)ConstantTable.GetInt(46852);
        }

        if (checkBox111.Checked)
        {
            // Adds back the offset LoadDevice subtracted. In an unchecked context the int-to-byte
            // cast wraps, so position plus offset must stay within 0 to 255.
            settings.ShadeIn = (byte)(hScrollBar1.Value + ConstantTable.GetInt(46856));
        }
        else
        {
            settings.ShadeIn = (byte)ConstantTable.GetInt(46860);
        }

        // The unmanaged copy is owned by this method, and the pointer passed to SetSettings is
        // valid only until the FreeHGlobal two lines down.
        IntPtr settingsPtr = Native.StructToHGlobal(settings);
        Native.ArchiveReader.SetSettings(taskId, settingsPtr);
        Marshal.FreeHGlobal(settingsPtr);

        // The parent redraws only after the native block holds the new settings.
        theParent.UpdateDisplay();
    }

    /// <summary>
    /// checkBoxVisible_CheckedChanged
    /// </summary>
    private void checkBoxVisible_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // Unchecking sets checkForcePitIn without the guard, so that box's handler may run and
        // call UpdateScale too. One click can therefore reach UpdateScale twice.
        if (!checkBoxVisible.Checked)
        {
            checkForcePitIn.Checked = ConstantTable.GetInt(46864) != 0;
        }
        UpdateScale();
    }

    /// <summary>
    /// checkForcePitIn_CheckedChanged
    /// </summary>
    private void checkForcePitIn_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        if (checkForcePitIn.Checked)
        {
            // Checking pit-in sets checkBoxVisible without the guard, so the other handler may
            // also run before this one calls UpdateScale.
            checkBoxVisible.Checked = ConstantTable.GetInt(46868) != 0;
        }
        UpdateScale();
    }

    /// <summary>
    /// UpdateScale
    /// </summary>
    private void UpdateScale()
    {
        // Also guarded here because UpdateScale is reached from both checkbox handlers.
        if (updateInProgress) return;

        // oldScale comes from the Flags bits, which still hold the previous units, and newScale
        // comes from the checkboxes. Flags is rewritten only afterwards, and that order is what
        // lets the factor compare the two unit systems.
        float oldScale = ConstantTable.GetFloat(46872);
        if ((settings.Flags & ConstantTable.GetInt(46876)) > ConstantTable.GetInt(46880))
        {
            oldScale = ConstantTable.GetFloat(46884);
        }
        else if ((settings.Flags & ConstantTable.GetInt(46888)) > ConstantTable.GetInt(46892))
        {
            oldScale = ConstantTable.GetFloat(46896);
        }
        else
        {
            oldScale = ConstantTable.GetFloat(46900);
        }

        float newScale = ConstantTable.GetFloat(46904);
        if (checkForcePitIn.Checked)
        {
            newScale = ConstantTable.GetFloat(46908);
        }
        else if (checkBoxVisible.Checked)
        {
            newScale = ConstantTable.GetFloat(46912);
        }
        else
        {
            newScale = ConstantTable.GetFloat(46916);
        }

        // The new maximums are set before the values are rescaled, so the larger scaled values fit
        // inside the range.
        numericUpDownDistancePerUp.Maximum = (decimal)(ConstantTable.GetFloat(46920) * newScale);
        numericUpDownVisibleRange.Maximum = (decimal)(ConstantTable.GetFloat(46924) * newScale);
        numericUpDown1.Maximum = (decimal)(ConstantTable.GetFloat(46928) * newScale);
        // factor is newScale / oldScale, computed in float and converted to decimal. With a
        // hypothetical old scale of 1 and new scale of 2.5, a value of 40 becomes 100.
        decimal factor = (decimal)(newScale / oldScale);

        // The unit bits are cleared with a mask and then set from the checkboxes. Both bits end up
        // set whenever both boxes are checked.
        settings.Flags = (byte)(settings.Flags & ConstantTable.GetInt(46932));
        if (checkForcePitIn.Checked)
        {
            settings.Flags = (byte)(settings.Flags | ConstantTable.GetInt(46936));
        }
        if (checkBoxVisible.Checked)
        {
            settings.Flags = (byte)(settings.Flags | ConstantTable.GetInt(46940));
        }

        // The guard keeps the three ValueChanged handlers from storing and committing each value
        // separately. Each byte field is read back from its spinner, so a decimal-to-byte
        // conversion truncates fractions and throws above 255.
        updateInProgress = ConstantTable.GetInt(46944) != 0;
        Native.SetNumericValue(numericUpDownDistancePerUp, numericUpDownDistancePerUp.Value * factor);
        settings.DistancePerUpdate = (byte)numericUpDownDistancePerUp.Value;
        Native.SetNumericValue(numericUpDownVisibleRange, numericUpDownVisibleRange.Value * factor);
        settings.VisibleRange = (byte)numericUpDownVisibleRange.Value;
        Native.SetNumericValue(numericUpDown1, numericUpDown1.Value * factor);
        settings.Angle = (byte)numericUpDown1.Value;
        updateInProgress = ConstantTable.GetInt(46948) != 0;
        // A single commit covers the unit bits and all three rescaled values.
        CommitSettings();
    }

    /// <summary>
    /// checkLive_CheckedChanged
    /// </summary>
    private void checkLive_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // Only the live bit changes here. UpdateLiveState recomputes the shading controls before
        // the commit, so any settings it resets are sent in the same write.
        if (checkLive.Checked)
        {
            settings.Flags = (byte)(settings.Flags | ConstantTable.GetInt(46952));
        }
        else
        {
            settings.Flags = (byte)(settings.Flags & ConstantTable.GetInt(46956));
        }
        UpdateLiveState();
        CommitSettings();
    }

    /// <summary>
    /// UpdateLiveState
    /// </summary>
    private void UpdateLiveState()
    {
        // The caller's guard value is saved and restored at the end. In between, the guard takes a
        // constant value while checkBox9 and checkBox111 are changed, so LoadDevice's guard
        // survives this call.
        bool wasUpdating = updateInProgress;
        // This shading gate comes from the edition in the same way as the gate in UpdateSettings,
        // with its own constants.
        bool allowed = (byte)ConstantTable.GetInt(46960) != 0;
        if ((uint)Native.Session.GetEdition() < (uint)ConstantTable.GetInt(46964))
        {
            allowed = (byte)ConstantTable.GetInt(46968) != 0;
        }

        updateInProgress = ConstantTable.GetInt(46972) != 0;
        // With the live bit set, another Flags bit is masked off and ShadeIn is reset directly in
        // settings. These changes reach the native block only with the next CommitSettings.
        if ((settings.Flags & ConstantTable.GetInt(46976)) > ConstantTable.GetInt(46980))
        {
            settings.Flags = (byte)(settings.Flags & ConstantTable.GetInt(46984));
            checkBox9.Checked = ConstantTable.GetInt(46988) != 0;
            checkBox9.Enabled = ConstantTable.GetInt(46992) != 0;
            settings.ShadeIn = (byte)ConstantTable.GetInt(46996);
            checkBox111.Checked = ConstantTable.GetInt(47000) != 0;
            checkBox111.Enabled = ConstantTable.GetInt(47004) != 0;
            hScrollBar1.Enabled = ConstantTable.GetInt(47008) != 0;
        }
        else if (!allowed)
        {
            // The edition does not allow shading, so only the Enabled states change; Checked
            // values and the stored bits stay as they are.
            checkBox9.Enabled = ConstantTable.GetInt(47012) != 0;
            checkBox111.Enabled = ConstantTable.GetInt(47016) != 0;
            hScrollBar1.Enabled = ConstantTable.GetInt(47020) != 0;
        }
        else
        {
            // Live off and the edition allows shading: the controls come back.
            checkBox9.Enabled = true;
            checkBox111.Enabled = true;
            hScrollBar1.Enabled = true;
        }
        // Restores the caller's guard value instead of clearing it, since LoadDevice calls this
        // while its own guard is in place.
        updateInProgress = wasUpdating;
    }

    /// <summary>
    /// checkBoxFillBackground_CheckedChanged
    /// </summary>
    private void checkBoxFillBackground_CheckedChanged(object sender, EventArgs e)
    {
        // The checkbox state is not stored here; CommitSettings reads it and encodes it into
        // BackColor.
        if (updateInProgress) return;

        CommitSettings();
    }

    /// <summary>
    /// pictureBoxBackColor_Click
    /// </summary>
    private void pictureBoxBackColor_Click(object sender, EventArgs e)
    {
        // The shared Native.ColorPicker is seeded with the swatch color so the dialog opens on the
        // value currently shown.
        Native.ColorPicker.Color = pictureBoxBackColor.BackColor;
        // Nothing changes unless ShowDialog returns the DialogResult held in the constant table.
        if (Native.ColorPicker.ShowDialog() == (DialogResult)ConstantTable.GetInt(47024))
        {
            pictureBoxBackColor.BackColor = Native.ColorPicker.Color;
            pictureBoxBackColor.Refresh();
            // Storing the masked picker value replaces any checkbox bits BackColor held. The fill
            // checkbox is then set under the guard, and the following commit encodes it again.
            settings.BackColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(47028));
            updateInProgress = ConstantTable.GetInt(47032) != 0;
            checkBoxFillBackground.Checked = ConstantTable.GetInt(47036) != 0;
            updateInProgress = ConstantTable.GetInt(47040) != 0;
            // When checkBox1 is unchecked, the border color is derived from the new background
            // through Native.ShiftColor with a mask ORed in, and its swatch is repainted.
            if (!checkBox1.Checked)
            {
                settings.BorderColor = Native.ShiftColor(settings.BackColor, ConstantTable.GetInt(47044), ConstantTable.GetInt(47048), ConstantTable.GetInt(47052)) | (uint)ConstantTable.GetInt(47056);
                pictureBox4.BackColor = Color.FromArgb((int)settings.BorderColor | ConstantTable.GetInt(47060));
            }
            CommitSettings();
        }
    }

    /// <summary>
    /// numericUpDownDistancePerUp_ValueChanged
    /// </summary>
    private void numericUpDownDistancePerUp_ValueChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // The byte is stored before the commit. The fill checkbox is set under the guard, so its
        // handler does not commit a second time.
        settings.DistancePerUpdate = (byte)numericUpDownDistancePerUp.Value;
        updateInProgress = ConstantTable.GetInt(47064) != 0;
        checkBoxFillBackground.Checked = ConstantTable.GetInt(47068) != 0;
        updateInProgress = ConstantTable.GetInt(47072) != 0;
        CommitSettings();
    }

    /// <summary>
    /// comboBoxRelativeRaceLeader_SelectedIndexChanged
    /// </summary>
    private void comboBoxRelativeRaceLeader_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // The guard is taken before the selection is read and held until after the fill checkbox
        // is set, so only the commit at the end writes.
        updateInProgress = ConstantTable.GetInt(47076) != 0;
        string selectedLeader = "";
        if (comboBoxRelativeRaceLeader.SelectedItem != null)
        {
            selectedLeader = comboBoxRelativeRaceLeader.SelectedItem.ToString();
        }

        // The leader bit is cleared first, so only the second text entry sets it. Choosing that
        // entry leaves RelCount as it was.
        settings.Flags = (byte)(settings.Flags & ConstantTable.GetInt(47080));
        if (selectedLeader == StringTable.GetText(68118))
        {
            settings.Flags = (byte)(settings.Flags | ConstantTable.GetInt(47084));
        }
        else if (selectedLeader == StringTable.GetText(68111))
        {
            settings.RelCount = (byte)ConstantTable.GetInt(47088);
        }
        else
        {
            // Convert.ToByte throws FormatException for text that is not a number and
            // OverflowException above 255.
            settings.RelCount = Convert.ToByte(selectedLeader);
        }

        checkBoxFillBackground.Checked = ConstantTable.GetInt(47092) != 0;
        updateInProgress = ConstantTable.GetInt(47096) != 0;
        CommitSettings();
    }

    /// <summary>
    /// checkBox1_CheckedChanged
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        updateInProgress = ConstantTable.GetInt(47100) != 0;
        checkBoxFillBackground.Checked = ConstantTable.GetInt(47104) != 0;
        updateInProgress = ConstantTable.GetInt(47108) != 0;
        CommitSettings();
    }

    /// <summary>
    /// pictureBox4_Click
    /// </summary>
    private void pictureBox4_Click(object sender, EventArgs e)
    {
        Native.ColorPicker.Color = pictureBox4.BackColor;
        if (Native.ColorPicker.ShowDialog() == (DialogResult)ConstantTable.GetInt(47112))
        {
            pictureBox4.BackColor = Native.ColorPicker.Color;
            pictureBox4.Refresh();
            // Follows the same flow as the background picker, and also puts checkBox1 in a set
            // state so the commit encodes BorderColor's bits from it.
            settings.BorderColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(47116));
            updateInProgress = ConstantTable.GetInt(47120) != 0;
            checkBoxFillBackground.Checked = ConstantTable.GetInt(47124) != 0;
            checkBox1.Checked = ConstantTable.GetInt(47128) != 0;
            updateInProgress = ConstantTable.GetInt(47132) != 0;
            CommitSettings();
        }
    }

    /// <summary>
    /// checkBoxRedCourtesy_CheckedChanged
    /// </summary>
    private void checkBoxRedCourtesy_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // Toggling the tick checkbox also sets the fill checkbox under the guard before the single
        // commit.
        updateInProgress = ConstantTable.GetInt(47136) != 0;
        checkBoxFillBackground.Checked = ConstantTable.GetInt(47140) != 0;
        updateInProgress = ConstantTable.GetInt(47144) != 0;
        CommitSettings();
    }

    /// <summary>
    /// pictureBoxTickMarks_Click
    /// </summary>
    private void pictureBoxTickMarks_Click(object sender, EventArgs e)
    {
        Native.ColorPicker.Color = pictureBoxTickMarks.BackColor;
        if (Native.ColorPicker.ShowDialog() == (DialogResult)ConstantTable.GetInt(47148))
        {
            pictureBoxTickMarks.BackColor = Native.ColorPicker.Color;
            pictureBoxTickMarks.Refresh();
            // The masked picker value replaces TickColor, including the bits that
            // checkBoxRedCourtesy controls.
            settings.TickColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(47152));
            updateInProgress = ConstantTable.GetInt(47156) != 0;
            checkBoxFillBackground.Checked = ConstantTable.GetInt(47160) != 0;
            checkBoxRedCourtesy.Checked = ConstantTable.GetInt(47164) != 0;
            updateInProgress = ConstantTable.GetInt(47168) != 0;
            CommitSettings();
        }
    }

    /// <summary>
    /// checkBox5_CheckedChanged
    /// </summary>
    private void checkBox5_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // checkBox5_CheckedChanged is also the end of the Timeout and ClassMode handler chain that
        // runs through checkMultiCar_CheckedChanged.
        updateInProgress = ConstantTable.GetInt(47172) != 0;
        checkBoxFillBackground.Checked = ConstantTable.GetInt(47176) != 0;
        updateInProgress = ConstantTable.GetInt(47180) != 0;
        CommitSettings();
    }

    /// <summary>
    /// pictureBoxIndicatorColors_Click
    /// </summary>
    private void pictureBoxIndicatorColors_Click(object sender, EventArgs e)
    {
        Native.ColorPicker.Color = pictureBoxIndicatorColors.BackColor;
        if (Native.ColorPicker.ShowDialog() == (DialogResult)ConstantTable.GetInt(47184))
        {
            pictureBoxIndicatorColors.BackColor = Native.ColorPicker.Color;
            pictureBoxIndicatorColors.Refresh();
            // The masked picker value replaces IndicatorColor, and checkBox5 is then set so the
            // commit re-encodes it.
            settings.IndicatorColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(47188));
            updateInProgress = ConstantTable.GetInt(47192) != 0;
            checkBoxFillBackground.Checked = ConstantTable.GetInt(47196) != 0;
            checkBox5.Checked = ConstantTable.GetInt(47200) != 0;
            updateInProgress = ConstantTable.GetInt(47204) != 0;
            CommitSettings();
        }
    }

    /// <summary>
    /// numericUpDownVisibleRange_ValueChanged
    /// </summary>
    private void numericUpDownVisibleRange_ValueChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // Besides storing VisibleRange, this handler sets both the fill checkbox and checkBox5
        // under the guard.
        settings.VisibleRange = (byte)numericUpDownVisibleRange.Value;
        updateInProgress = ConstantTable.GetInt(47208) != 0;
        checkBoxFillBackground.Checked = ConstantTable.GetInt(47212) != 0;
        checkBox5.Checked = ConstantTable.GetInt(47216) != 0;
        updateInProgress = ConstantTable.GetInt(47220) != 0;
        CommitSettings();
    }

    /// <summary>
    /// checkBoxCarBounds_CheckedChanged
    /// </summary>
    private void checkBoxCarBounds_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // The checkbox state is encoded into OccupiedColor by CommitSettings.
        CommitSettings();
    }

    /// <summary>
    /// pictureBoxOccupiedCarColor_Click
    /// </summary>
    private void pictureBoxOccupiedCarColor_Click(object sender, EventArgs e)
    {
        Native.ColorPicker.Color = pictureBoxOccupiedCarColor.BackColor;
        if (Native.ColorPicker.ShowDialog() == (DialogResult)ConstantTable.GetInt(47224))
        {
            pictureBoxOccupiedCarColor.BackColor = Native.ColorPicker.Color;
            pictureBoxOccupiedCarColor.Refresh();
            // The masked picker value replaces OccupiedColor, and checkBoxCarBounds is set under
            // the guard before the commit.
            settings.OccupiedColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(47228));
            updateInProgress = ConstantTable.GetInt(47232) != 0;
            checkBoxCarBounds.Checked = ConstantTable.GetInt(47236) != 0;
            updateInProgress = ConstantTable.GetInt(47240) != 0;
            CommitSettings();
        }
    }

    /// <summary>
    /// numericUpDown1_ValueChanged
    /// </summary>
    private void numericUpDown1_ValueChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // Stored as a byte with the same truncation and range rules as the other scaled spinners.
        settings.Angle = (byte)numericUpDown1.Value;
        updateInProgress = ConstantTable.GetInt(47244) != 0;
        checkBoxCarBounds.Checked = ConstantTable.GetInt(47248) != 0;
        updateInProgress = ConstantTable.GetInt(47252) != 0;
        CommitSettings();
    }

    /// <summary>
    /// comboBoxColorClassMethod_SelectedIndexChanged
    /// </summary>
    private void comboBoxColorClassMethod_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        string selectedMethod = "";
        if (comboBoxColorClassMethod.SelectedItem != null)
        {
            selectedMethod = comboBoxColorClassMethod.SelectedItem.ToString();
        }

        // The channel index is looked up by name only when the same level threshold used while
        // filling is met and a channel name is selected. Otherwise a constant is stored. The
        // result is cast to byte.
        if (Native.Level >= (uint)ConstantTable.GetInt(47256) && selectedMethod != StringTable.GetText(68174))
        {
            settings.ClassIndex = (byte)Native.Channels.GetIndex(selectedMethod, (uint)ConstantTable.GetInt(47260));
        }
        else
        {
            settings.ClassIndex = (byte)ConstantTable.GetInt(47264);
        }

        updateInProgress = ConstantTable.GetInt(47268) != 0;
        checkBoxCarBounds.Checked = ConstantTable.GetInt(47272) != 0;
        updateInProgress = ConstantTable.GetInt(47276) != 0;
        CommitSettings();
    }

    /// <summary>
    /// checkBox8_CheckedChanged
    /// </summary>
    private void checkBox8_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // Only checkBox8's bit is touched: OR sets it and AND with a mask clears it, and the other
        // Flags bits keep their values.
        if (checkBox8.Checked)
        {
            settings.Flags = (byte)(settings.Flags | ConstantTable.GetInt(47280));
        }
        else
        {
            settings.Flags = (byte)(settings.Flags & ConstantTable.GetInt(47284));
        }

        updateInProgress = ConstantTable.GetInt(47288) != 0;
        checkBoxCarBounds.Checked = ConstantTable.GetInt(47292) != 0;
        updateInProgress = ConstantTable.GetInt(47296) != 0;
        CommitSettings();
    }

    /// <summary>
    /// checkBoxOccupiedBounds_CheckedChanged
    /// </summary>
    private void checkBoxOccupiedBounds_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        updateInProgress = ConstantTable.GetInt(47300) != 0;
        checkBoxCarBounds.Checked = ConstantTable.GetInt(47304) != 0;
        updateInProgress = ConstantTable.GetInt(47308) != 0;
        CommitSettings();
    }

    /// <summary>
    /// pictureBox3_Click
    /// </summary>
    private void pictureBox3_Click(object sender, EventArgs e)
    {
        Native.ColorPicker.Color = pictureBox3.BackColor;
        if (Native.ColorPicker.ShowDialog() == (DialogResult)ConstantTable.GetInt(47312))
        {
            pictureBox3.BackColor = Native.ColorPicker.Color;
            pictureBox3.Refresh();
            // The masked picker value replaces OccupiedBorderColor, and both related checkboxes
            // are set under the guard.
            settings.OccupiedBorderColor = (uint)(Native.ColorPicker.Color.ToArgb() & ConstantTable.GetInt(47316));
            updateInProgress = ConstantTable.GetInt(47320) != 0;
            checkBoxCarBounds.Checked = ConstantTable.GetInt(47324) != 0;
            checkBoxOccupiedBounds.Checked = ConstantTable.GetInt(47328) != 0;
            updateInProgress = ConstantTable.GetInt(47332) != 0;
            CommitSettings();
        }
    }

    /// <summary>
    /// checkBox9_CheckedChanged
    /// </summary>
    private void checkBox9_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // UpdateLiveState may disable this box and clear its bit while the live bit is set.
        if (checkBox9.Checked)
        {
            settings.Flags = (byte)(settings.Flags | ConstantTable.GetInt(47336));
        }
        else
        {
            settings.Flags = (byte)(settings.Flags & ConstantTable.GetInt(47340));
        }

        CommitSettings();
    }

    /// <summary>
    /// checkBox111_CheckedChanged
    /// </summary>
    private void checkBox111_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        // CommitSettings reads this checkbox to choose between the offset bar position and a
        // constant ShadeIn.
        CommitSettings();
    }

    /// <summary>
    /// hScrollBar1_Scroll
    /// </summary>
    private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
    {
        if (updateInProgress) return;

        // The checkbox is set without the guard, so if its state changes,
        // checkBox111_CheckedChanged commits as well as the call below.
        this.checkBox111.Checked = ConstantTable.GetInt(47344) != 0;
        CommitSettings();
    }

    /// <summary>
    /// checkMultiCar_CheckedChanged
    /// </summary>
    private void checkMultiCar_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        updateInProgress = ConstantTable.GetInt(47348) != 0;
        // checkCut, numericUpDown2 and comboBoxColorClass all end here, and this ends in
        // checkBox5_CheckedChanged. One commit therefore covers Timeout and ClassMode edits.
        checkBox5.Checked = ConstantTable.GetInt(47352) != 0;
        updateInProgress = ConstantTable.GetInt(47356) != 0;
        // Called directly because the guarded assignment above suppressed the CheckedChanged event
        // that would otherwise have run it.
        checkBox5_CheckedChanged(sender, e);
    }

    /// <summary>
    /// numericUpDown2_ValueChanged
    /// </summary>
    private void numericUpDown2_ValueChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        updateInProgress = ConstantTable.GetInt(47360) != 0;
        // Both checkboxes are put in fixed states so CommitSettings takes the case that reads
        // Timeout from this spinner.
        checkMultiCar.Checked = ConstantTable.GetInt(47364) != 0;
        checkCut.Checked = ConstantTable.GetInt(47368) != 0;
        updateInProgress = ConstantTable.GetInt(47372) != 0;
        checkMultiCar_CheckedChanged(sender, e);
    }

    /// <summary>
    /// checkCut_CheckedChanged
    /// </summary>
    private void checkCut_CheckedChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        updateInProgress = ConstantTable.GetInt(47376) != 0;
        // Changing checkCut also sets checkMultiCar under the guard, then joins the same commit
        // chain.
        checkMultiCar.Checked = ConstantTable.GetInt(47380) != 0;
        updateInProgress = ConstantTable.GetInt(47384) != 0;
        checkMultiCar_CheckedChanged(sender, e);
    }

    /// <summary>
    /// comboBoxColorClass_SelectedIndexChanged
    /// </summary>
    private void comboBoxColorClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (updateInProgress) return;

        string selectedClass = "";
        if (comboBoxColorClass.SelectedItem != null)
        {
            selectedClass = comboBoxColorClass.SelectedItem.ToString();
        }

        // This mapping must match LoadDevice's: the three strings map to three constants, and
        // anything else maps to a fallback constant.
        if (selectedClass == StringTable.GetText(68127))
        {
            settings.ClassMode = (byte)ConstantTable.GetInt(47388);
        }
        else if (selectedClass == StringTable.GetText(68136))
        {
            settings.ClassMode = (byte)ConstantTable.GetInt(47392);
        }
        else if (selectedClass == StringTable.GetText(68155))
        {
            settings.ClassMode = (byte)ConstantTable.GetInt(47396);
        }
        else
        {
            settings.ClassMode = (byte)ConstantTable.GetInt(47400);
        }

        updateInProgress = ConstantTable.GetInt(47404) != 0;
        checkMultiCar.Checked = ConstantTable.GetInt(47408) != 0;
        updateInProgress = ConstantTable.GetInt(47412) != 0;
        checkMultiCar_CheckedChanged(sender, e);
    }

    /// <summary>
    /// Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only managed components are released here; base.Dispose disposes the controls.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// InitializeComponent
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.pictureBoxBackColor = new System.Windows.Forms.PictureBox();
        this.checkBoxFillBackground = new System.Windows.Forms.CheckBox();
        this.pictureBox4 = new System.Windows.Forms.PictureBox();
        this.pictureBoxTickMarks = new System.Windows.Forms.PictureBox();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.checkBoxRedCourtesy = new System.Windows.Forms.CheckBox();
        this.numericUpDownDistancePerUp = new System.Windows.Forms.NumericUpDown();
        this.label1 = new System.Windows.Forms.Label();
        this.checkBox5 = new System.Windows.Forms.CheckBox();
        this.pictureBoxIndicatorColors = new System.Windows.Forms.PictureBox();
        this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
        this.pictureBoxOccupiedCarColor = new System.Windows.Forms.PictureBox();
        this.checkBoxCarBounds = new System.Windows.Forms.CheckBox();
        this.pictureBox3 = new System.Windows.Forms.PictureBox();
        this.checkBoxOccupiedBounds = new System.Windows.Forms.CheckBox();
        this.numericUpDownVisibleRange = new System.Windows.Forms.NumericUpDown();
        this.checkBoxVisible = new System.Windows.Forms.CheckBox();
        this.checkBox8 = new System.Windows.Forms.CheckBox();
        this.checkBox9 = new System.Windows.Forms.CheckBox();
        this.checkBox111 = new System.Windows.Forms.CheckBox();
        this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.checkLive = new System.Windows.Forms.CheckBox();
        this.checkMultiCar = new System.Windows.Forms.CheckBox();
        this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
        this.checkCut = new System.Windows.Forms.CheckBox();
        this.checkForcePitIn = new System.Windows.Forms.CheckBox();
        this.comboBoxRelativeRaceLeader = new System.Windows.Forms.ComboBox();
        this.comboBoxColorClass = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.comboBoxColorClassMethod = new System.Windows.Forms.ComboBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackColor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTickMarks)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDistancePerUp)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIndicatorColors)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOccupiedCarColor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVisibleRange)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBoxBackColor
        // 
        this.pictureBoxBackColor.BackColor = System.Drawing.Color.White;
        this.pictureBoxBackColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(47416);
        this.pictureBoxBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBoxBackColor.Location = new System.Drawing.Point(ConstantTable.GetInt(47420), ConstantTable.GetInt(47424));
        this.pictureBoxBackColor.Name = StringTable.GetText(27599);
        this.pictureBoxBackColor.Size = new System.Drawing.Size(ConstantTable.GetInt(47428), ConstantTable.GetInt(47432));
        this.pictureBoxBackColor.TabIndex = ConstantTable.GetInt(47436);
        this.pictureBoxBackColor.TabStop = ConstantTable.GetInt(47440) != 0;
        this.toolTip1.SetToolTip(this.pictureBoxBackColor, StringTable.GetText(68187));
        this.pictureBoxBackColor.Click += new System.EventHandler(this.pictureBoxBackColor_Click);
        // 
        // checkBoxFillBackground
        // 
        this.checkBoxFillBackground.AutoSize = ConstantTable.GetInt(47444) != 0;
        this.checkBoxFillBackground.Location = new System.Drawing.Point(ConstantTable.GetInt(47448), ConstantTable.GetInt(47452));
        this.checkBoxFillBackground.Name = StringTable.GetText(68218);
        this.checkBoxFillBackground.Size = new System.Drawing.Size(ConstantTable.GetInt(47456), ConstantTable.GetInt(47460));
        this.checkBoxFillBackground.TabIndex = ConstantTable.GetInt(47464);
        this.checkBoxFillBackground.Text = StringTable.GetText(68235);
        this.toolTip1.SetToolTip(this.checkBoxFillBackground, StringTable.GetText(68252));
        this.checkBoxFillBackground.UseVisualStyleBackColor = ConstantTable.GetInt(47468) != 0;
        this.checkBoxFillBackground.CheckedChanged += new System.EventHandler(this.checkBoxFillBackground_CheckedChanged);
        // 
        // pictureBox4
        // 
        this.pictureBox4.BackColor = System.Drawing.Color.White;
        this.pictureBox4.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(47472);
        this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox4.Location = new System.Drawing.Point(ConstantTable.GetInt(47476), ConstantTable.GetInt(47480));
        this.pictureBox4.Name = StringTable.GetText(68289);
        this.pictureBox4.Size = new System.Drawing.Size(ConstantTable.GetInt(47484), ConstantTable.GetInt(47488));
        this.pictureBox4.TabIndex = ConstantTable.GetInt(47492);
        this.pictureBox4.TabStop = ConstantTable.GetInt(47496) != 0;
        this.toolTip1.SetToolTip(this.pictureBox4, StringTable.GetText(68312));
        this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
        // 
        // pictureBoxTickMarks
        // 
        this.pictureBoxTickMarks.BackColor = System.Drawing.Color.White;
        this.pictureBoxTickMarks.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(47500);
        this.pictureBoxTickMarks.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBoxTickMarks.Location = new System.Drawing.Point(ConstantTable.GetInt(47504), ConstantTable.GetInt(47508));
        this.pictureBoxTickMarks.Name = StringTable.GetText(68351);
        this.pictureBoxTickMarks.Size = new System.Drawing.Size(ConstantTable.GetInt(47512), ConstantTable.GetInt(47516));
        this.pictureBoxTickMarks.TabIndex = ConstantTable.GetInt(47520);
        this.pictureBoxTickMarks.TabStop = ConstantTable.GetInt(47524) != 0;
        this.toolTip1.SetToolTip(this.pictureBoxTickMarks, StringTable.GetText(68376));
        this.pictureBoxTickMarks.Click += new System.EventHandler(this.pictureBoxTickMarks_Click);
        // 
        // checkBox1
        // 
        this.checkBox1.AutoSize = ConstantTable.GetInt(47528) != 0;
        this.checkBox1.Location = new System.Drawing.Point(ConstantTable.GetInt(47532), ConstantTable.GetInt(47536));
        this.checkBox1.Name = StringTable.GetText(68409);
        this.checkBox1.Size = new System.Drawing.Size(ConstantTable.GetInt(47540), ConstantTable.GetInt(47544));
        this.checkBox1.TabIndex = ConstantTable.GetInt(47548);
        this.checkBox1.Text = StringTable.GetText(68422);
        this.toolTip1.SetToolTip(this.checkBox1, StringTable.GetText(68461));
        this.checkBox1.UseVisualStyleBackColor = ConstantTable.GetInt(47552) != 0;
        this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
        // 
        // checkBoxRedCourtesy
        // 
        this.checkBoxRedCourtesy.AutoSize = ConstantTable.GetInt(47556) != 0;
        this.checkBoxRedCourtesy.Location = new System.Drawing.Point(ConstantTable.GetInt(47560), ConstantTable.GetInt(47564));
        this.checkBoxRedCourtesy.Name = StringTable.GetText(68542);
        this.checkBoxRedCourtesy.Size = new System.Drawing.Size(ConstantTable.GetInt(47568), ConstantTable.GetInt(47572));
        this.checkBoxRedCourtesy.TabIndex = ConstantTable.GetInt(47576);
        this.checkBoxRedCourtesy.Text = StringTable.GetText(68557);
        this.toolTip1.SetToolTip(this.checkBoxRedCourtesy, StringTable.GetText(68582));
        this.checkBoxRedCourtesy.UseVisualStyleBackColor = ConstantTable.GetInt(47580) != 0;
        this.checkBoxRedCourtesy.CheckedChanged += new System.EventHandler(this.checkBoxRedCourtesy_CheckedChanged);
        // 
        // numericUpDownDistancePerUp
        // 
        this.numericUpDownDistancePerUp.Location = new System.Drawing.Point(ConstantTable.GetInt(47584), ConstantTable.GetInt(47588));
        int[] distanceMaximum = new int[ConstantTable.GetInt(47592)];
        distanceMaximum[ConstantTable.GetInt(47596)] = ConstantTable.GetInt(47600);
        this.numericUpDownDistancePerUp.Maximum = new decimal(distanceMaximum);
        int[] distanceMinimum = new int[ConstantTable.GetInt(47604)];
        distanceMinimum[ConstantTable.GetInt(47608)] = ConstantTable.GetInt(47612);
        this.numericUpDownDistancePerUp.Minimum = new decimal(distanceMinimum);
        this.numericUpDownDistancePerUp.Name = StringTable.GetText(27207);
        this.numericUpDownDistancePerUp.Size = new System.Drawing.Size(ConstantTable.GetInt(47616), ConstantTable.GetInt(47620));
        this.numericUpDownDistancePerUp.TabIndex = ConstantTable.GetInt(47624);
        this.toolTip1.SetToolTip(this.numericUpDownDistancePerUp, StringTable.GetText(68641));
        int[] distanceValue = new int[ConstantTable.GetInt(47628)];
        distanceValue[ConstantTable.GetInt(47632)] = ConstantTable.GetInt(47636);
        this.numericUpDownDistancePerUp.Value = new decimal(distanceValue);
        this.numericUpDownDistancePerUp.ValueChanged += new System.EventHandler(this.numericUpDownDistancePerUp_ValueChanged);
        // 
        // label1
        // 
        this.label1.AutoSize = ConstantTable.GetInt(47640) != 0;
        this.label1.Location = new System.Drawing.Point(ConstantTable.GetInt(47644), ConstantTable.GetInt(47648));
        this.label1.Name = StringTable.GetText(68682);
        this.label1.Size = new System.Drawing.Size(ConstantTable.GetInt(47652), ConstantTable.GetInt(47656));
        this.label1.TabIndex = ConstantTable.GetInt(47660);
        this.label1.Text = StringTable.GetText(68705);
        this.label1.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(47664);
        // 
        // checkBox5
        // 
        this.checkBox5.AutoSize = ConstantTable.GetInt(47668) != 0;
        this.checkBox5.Location = new System.Drawing.Point(ConstantTable.GetInt(47672), ConstantTable.GetInt(47676));
        this.checkBox5.Name = StringTable.GetText(68726);
        this.checkBox5.Size = new System.Drawing.Size(ConstantTable.GetInt(47680), ConstantTable.GetInt(47684));
        this.checkBox5.TabIndex = ConstantTable.GetInt(47688);
        this.checkBox5.Text = StringTable.GetText(68743);
        this.toolTip1.SetToolTip(this.checkBox5, StringTable.GetText(68778));
        this.checkBox5.UseVisualStyleBackColor = ConstantTable.GetInt(47692) != 0;
        this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
        // 
        // pictureBoxIndicatorColors
        // 
        this.pictureBoxIndicatorColors.BackColor = System.Drawing.Color.White;
        this.pictureBoxIndicatorColors.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(47696);
        this.pictureBoxIndicatorColors.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBoxIndicatorColors.Location = new System.Drawing.Point(ConstantTable.GetInt(47700), ConstantTable.GetInt(47704));
        this.pictureBoxIndicatorColors.Name = StringTable.GetText(68841);
        this.pictureBoxIndicatorColors.Size = new System.Drawing.Size(ConstantTable.GetInt(47708), ConstantTable.GetInt(47712));
        this.pictureBoxIndicatorColors.TabIndex = ConstantTable.GetInt(47716);
        this.pictureBoxIndicatorColors.TabStop = ConstantTable.GetInt(47720) != 0;
        this.toolTip1.SetToolTip(this.pictureBoxIndicatorColors, StringTable.GetText(68868));
        this.pictureBoxIndicatorColors.Click += new System.EventHandler(this.pictureBoxIndicatorColors_Click);
        // 
        // numericUpDown1
        // 
        this.numericUpDown1.Location = new System.Drawing.Point(ConstantTable.GetInt(47724), ConstantTable.GetInt(47728));
        int[] angleMaximum = new int[ConstantTable.GetInt(47732)];
        angleMaximum[ConstantTable.GetInt(47736)] = ConstantTable.GetInt(47740);
        this.numericUpDown1.Maximum = new decimal(angleMaximum);
        int[] angleMinimum = new int[ConstantTable.GetInt(47744)];
        angleMinimum[ConstantTable.GetInt(47748)] = ConstantTable.GetInt(47752);
        this.numericUpDown1.Minimum = new decimal(angleMinimum);
        this.numericUpDown1.Name = StringTable.GetText(68915);
        this.numericUpDown1.Size = new System.Drawing.Size(ConstantTable.GetInt(47756), ConstantTable.GetInt(47760));
        this.numericUpDown1.TabIndex = ConstantTable.GetInt(47764);
        this.toolTip1.SetToolTip(this.numericUpDown1, StringTable.GetText(68936));
        int[] angleValue = new int[ConstantTable.GetInt(47768)];
        angleValue[ConstantTable.GetInt(47772)] = ConstantTable.GetInt(47776);
        this.numericUpDown1.Value = new decimal(angleValue);
        this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
        // 
        // pictureBoxOccupiedCarColor
        // 
        this.pictureBoxOccupiedCarColor.BackColor = System.Drawing.Color.White;
        this.pictureBoxOccupiedCarColor.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(47780);
        this.pictureBoxOccupiedCarColor.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBoxOccupiedCarColor.Location = new System.Drawing.Point(ConstantTable.GetInt(47784), ConstantTable.GetInt(47788));
        this.pictureBoxOccupiedCarColor.Name = StringTable.GetText(68987);
        this.pictureBoxOccupiedCarColor.Size = new System.Drawing.Size(ConstantTable.GetInt(47792), ConstantTable.GetInt(47796));
        this.pictureBoxOccupiedCarColor.TabIndex = ConstantTable.GetInt(47800);
        this.pictureBoxOccupiedCarColor.TabStop = ConstantTable.GetInt(47804) != 0;
        this.toolTip1.SetToolTip(this.pictureBoxOccupiedCarColor, StringTable.GetText(69010));
        this.pictureBoxOccupiedCarColor.Click += new System.EventHandler(this.pictureBoxOccupiedCarColor_Click);
        // 
        // checkBoxCarBounds
        // 
        this.checkBoxCarBounds.AutoSize = ConstantTable.GetInt(47808) != 0;
        this.checkBoxCarBounds.Location = new System.Drawing.Point(ConstantTable.GetInt(47812), ConstantTable.GetInt(47816));
        this.checkBoxCarBounds.Name = StringTable.GetText(69063);
        this.checkBoxCarBounds.Size = new System.Drawing.Size(ConstantTable.GetInt(47820), ConstantTable.GetInt(47824));
        this.checkBoxCarBounds.TabIndex = ConstantTable.GetInt(47828);
        this.checkBoxCarBounds.Text = StringTable.GetText(69080);
        this.toolTip1.SetToolTip(this.checkBoxCarBounds, StringTable.GetText(69113));
        this.checkBoxCarBounds.UseVisualStyleBackColor = ConstantTable.GetInt(47832) != 0;
        this.checkBoxCarBounds.CheckedChanged += new System.EventHandler(this.checkBoxCarBounds_CheckedChanged);
        // 
        // pictureBox3
        // 
        this.pictureBox3.BackColor = System.Drawing.Color.White;
        this.pictureBox3.BorderStyle = (System.Windows.Forms.BorderStyle)ConstantTable.GetInt(47836);
        this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox3.Location = new System.Drawing.Point(ConstantTable.GetInt(47840), ConstantTable.GetInt(47844));
        this.pictureBox3.Name = StringTable.GetText(69206);
        this.pictureBox3.Size = new System.Drawing.Size(ConstantTable.GetInt(47848), ConstantTable.GetInt(47852));
        this.pictureBox3.TabIndex = ConstantTable.GetInt(47856);
        this.pictureBox3.TabStop = ConstantTable.GetInt(47860) != 0;
        this.toolTip1.SetToolTip(this.pictureBox3, StringTable.GetText(69233));
        this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
        // 
        // checkBoxOccupiedBounds
        // 
        this.checkBoxOccupiedBounds.AutoSize = ConstantTable.GetInt(47864) != 0;
        this.checkBoxOccupiedBounds.Location = new System.Drawing.Point(ConstantTable.GetInt(47868), ConstantTable.GetInt(47872));
        this.checkBoxOccupiedBounds.Name = StringTable.GetText(69282);
        this.checkBoxOccupiedBounds.Size = new System.Drawing.Size(ConstantTable.GetInt(47876), ConstantTable.GetInt(47880));
        this.checkBoxOccupiedBounds.TabIndex = ConstantTable.GetInt(47884);
        this.checkBoxOccupiedBounds.Text = StringTable.GetText(69303);
        this.toolTip1.SetToolTip(this.checkBoxOccupiedBounds, StringTable.GetText(69336));
        this.checkBoxOccupiedBounds.UseVisualStyleBackColor = ConstantTable.GetInt(47888) != 0;
        this.checkBoxOccupiedBounds.CheckedChanged += new System.EventHandler(this.checkBoxOccupiedBounds_CheckedChanged);
        // 
        // numericUpDownVisibleRange
        // 
        this.numericUpDownVisibleRange.Location = new System.Drawing.Point(ConstantTable.GetInt(47892), ConstantTable.GetInt(47896));
        int[] rangeMaximum = new int[ConstantTable.GetInt(47900)];
        rangeMaximum[ConstantTable.GetInt(47904)] = ConstantTable.GetInt(47908);
        this.numericUpDownVisibleRange.Maximum = new decimal(rangeMaximum);
        int[] rangeMinimum = new int[ConstantTable.GetInt(47912)];
        rangeMinimum[ConstantTable.GetInt(47916)] = ConstantTable.GetInt(47920);
        this.numericUpDownVisibleRange.Minimum = new decimal(rangeMinimum);
        this.numericUpDownVisibleRange.Name = StringTable.GetText(69486);
        this.numericUpDownVisibleRange.Size = new System.Drawing.Size(ConstantTable.GetInt(47924), ConstantTable.GetInt(47928));
        this.numericUpDownVisibleRange.TabIndex = ConstantTable.GetInt(47932);
        this.toolTip1.SetToolTip(this.numericUpDownVisibleRange, StringTable.GetText(69511));
        int[] rangeValue = new int[ConstantTable.GetInt(47936)];
        rangeValue[ConstantTable.GetInt(47940)] = ConstantTable.GetInt(47944);
        this.numericUpDownVisibleRange.Value = new decimal(rangeValue);
        this.numericUpDownVisibleRange.ValueChanged += new System.EventHandler(this.numericUpDownVisibleRange_ValueChanged);
        // 
        // checkBoxVisible
        // 
        this.checkBoxVisible.AutoSize = ConstantTable.GetInt(47948) != 0;
        this.checkBoxVisible.Location = new System.Drawing.Point(ConstantTable.GetInt(47952), ConstantTable.GetInt(47956));
        this.checkBoxVisible.Name = StringTable.GetText(28099);
        this.checkBoxVisible.Size = new System.Drawing.Size(ConstantTable.GetInt(47960), ConstantTable.GetInt(47964));
        this.checkBoxVisible.TabIndex = ConstantTable.GetInt(47968);
        this.checkBoxVisible.Text = StringTable.GetText(28120);
        this.toolTip1.SetToolTip(this.checkBoxVisible, StringTable.GetText(28151));
        this.checkBoxVisible.UseVisualStyleBackColor = ConstantTable.GetInt(47972) != 0;
        this.checkBoxVisible.CheckedChanged += new System.EventHandler(this.checkBoxVisible_CheckedChanged);
        // 
        // checkBox8
        // 
        this.checkBox8.AutoSize = ConstantTable.GetInt(47976) != 0;
        this.checkBox8.Location = new System.Drawing.Point(ConstantTable.GetInt(47980), ConstantTable.GetInt(47984));
        this.checkBox8.Name = StringTable.GetText(69556);
        this.checkBox8.Size = new System.Drawing.Size(ConstantTable.GetInt(47988), ConstantTable.GetInt(47992));
        this.checkBox8.TabIndex = ConstantTable.GetInt(47996);
        this.checkBox8.Text = StringTable.GetText(69577);
        this.toolTip1.SetToolTip(this.checkBox8, StringTable.GetText(69610));
        this.checkBox8.UseVisualStyleBackColor = ConstantTable.GetInt(48000) != 0;
        this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
        // 
        // checkBox9
        // 
        this.checkBox9.AutoSize = ConstantTable.GetInt(48004) != 0;
        this.checkBox9.Location = new System.Drawing.Point(ConstantTable.GetInt(48008), ConstantTable.GetInt(48012));
        this.checkBox9.Name = StringTable.GetText(69675);
        this.checkBox9.Size = new System.Drawing.Size(ConstantTable.GetInt(48016), ConstantTable.GetInt(48020));
        this.checkBox9.TabIndex = ConstantTable.GetInt(48024);
        this.checkBox9.Text = StringTable.GetText(69700);
        this.toolTip1.SetToolTip(this.checkBox9, StringTable.GetText(69771));
        this.checkBox9.UseVisualStyleBackColor = ConstantTable.GetInt(48028) != 0;
        this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
        // 
        // checkBox111
        // 
        this.checkBox111.AutoSize = ConstantTable.GetInt(48032) != 0;
        this.checkBox111.Location = new System.Drawing.Point(ConstantTable.GetInt(48036), ConstantTable.GetInt(48040));
        this.checkBox111.Name = StringTable.GetText(69933);
        this.checkBox111.Size = new System.Drawing.Size(ConstantTable.GetInt(48044), ConstantTable.GetInt(48048));
        this.checkBox111.TabIndex = ConstantTable.GetInt(48052);
        this.checkBox111.Text = StringTable.GetText(69954);
        this.toolTip1.SetToolTip(this.checkBox111, StringTable.GetText(70003));
        this.checkBox111.UseVisualStyleBackColor = ConstantTable.GetInt(48056) != 0;
        this.checkBox111.CheckedChanged += new System.EventHandler(this.checkBox111_CheckedChanged);
        // 
        // hScrollBar1
        // 
        this.hScrollBar1.Location = new System.Drawing.Point(ConstantTable.GetInt(48060), ConstantTable.GetInt(48064));
        this.hScrollBar1.Maximum = ConstantTable.GetInt(48068);
        this.hScrollBar1.Minimum = ConstantTable.GetInt(48072);
        this.hScrollBar1.Name = StringTable.GetText(70086);
        this.hScrollBar1.Size = new System.Drawing.Size(ConstantTable.GetInt(48076), ConstantTable.GetInt(48080));
        this.hScrollBar1.TabIndex = ConstantTable.GetInt(48084);
        this.toolTip1.SetToolTip(this.hScrollBar1, StringTable.GetText(70105));
        this.hScrollBar1.Value = ConstantTable.GetInt(48088);
        this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
        // 
        // checkLive
        // 
        this.checkLive.AutoSize = ConstantTable.GetInt(48092) != 0;
        this.checkLive.Location = new System.Drawing.Point(ConstantTable.GetInt(48096), ConstantTable.GetInt(48100));
        this.checkLive.Name = StringTable.GetText(70136);
        this.checkLive.Size = new System.Drawing.Size(ConstantTable.GetInt(48104), ConstantTable.GetInt(48108));
        this.checkLive.TabIndex = ConstantTable.GetInt(48112);
        this.checkLive.Text = StringTable.GetText(70147);
        this.toolTip1.SetToolTip(this.checkLive, StringTable.GetText(70166));
        this.checkLive.UseVisualStyleBackColor = ConstantTable.GetInt(48116) != 0;
        this.checkLive.Visible = ConstantTable.GetInt(48120) != 0;
        this.checkLive.CheckedChanged += new System.EventHandler(this.checkLive_CheckedChanged);
        // 
        // checkMultiCar
        // 
        this.checkMultiCar.AutoSize = ConstantTable.GetInt(48124) != 0;
        this.checkMultiCar.Location = new System.Drawing.Point(ConstantTable.GetInt(48128), ConstantTable.GetInt(48132));
        this.checkMultiCar.Name = StringTable.GetText(70283);
        this.checkMultiCar.Size = new System.Drawing.Size(ConstantTable.GetInt(48136), ConstantTable.GetInt(48140));
        this.checkMultiCar.TabIndex = ConstantTable.GetInt(48144);
        this.checkMultiCar.Text = StringTable.GetText(70308);
        this.toolTip1.SetToolTip(this.checkMultiCar, StringTable.GetText(70327));
        this.checkMultiCar.UseVisualStyleBackColor = ConstantTable.GetInt(48148) != 0;
        this.checkMultiCar.CheckedChanged += new System.EventHandler(this.checkMultiCar_CheckedChanged);
        // 
        // numericUpDown2
        // 
        this.numericUpDown2.Location = new System.Drawing.Point(ConstantTable.GetInt(48152), ConstantTable.GetInt(48156));
        int[] timeoutMaximum = new int[ConstantTable.GetInt(48160)];
        timeoutMaximum[ConstantTable.GetInt(48164)] = ConstantTable.GetInt(48168);
        this.numericUpDown2.Maximum = new decimal(timeoutMaximum);
        this.numericUpDown2.Name = StringTable.GetText(70376);
        this.numericUpDown2.Size = new System.Drawing.Size(ConstantTable.GetInt(48172), ConstantTable.GetInt(48176));
        this.numericUpDown2.TabIndex = ConstantTable.GetInt(48180);
        this.toolTip1.SetToolTip(this.numericUpDown2, StringTable.GetText(70401));
        this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
        // 
        // checkCut
        // 
        this.checkCut.AutoSize = ConstantTable.GetInt(48184) != 0;
        this.checkCut.Location = new System.Drawing.Point(ConstantTable.GetInt(48188), ConstantTable.GetInt(48192));
        this.checkCut.Name = StringTable.GetText(70448);
        this.checkCut.Size = new System.Drawing.Size(ConstantTable.GetInt(48196), ConstantTable.GetInt(48200));
        this.checkCut.TabIndex = ConstantTable.GetInt(48204);
        this.checkCut.Text = StringTable.GetText(57895);
        this.toolTip1.SetToolTip(this.checkCut, StringTable.GetText(70481));
        this.checkCut.UseVisualStyleBackColor = ConstantTable.GetInt(48208) != 0;
        this.checkCut.CheckedChanged += new System.EventHandler(this.checkCut_CheckedChanged);
        // 
        // checkForcePitIn
        // 
        this.checkForcePitIn.AutoSize = ConstantTable.GetInt(48212) != 0;
        this.checkForcePitIn.Location = new System.Drawing.Point(ConstantTable.GetInt(48216), ConstantTable.GetInt(48220));
        this.checkForcePitIn.Name = StringTable.GetText(70564);
        this.checkForcePitIn.Size = new System.Drawing.Size(ConstantTable.GetInt(48224), ConstantTable.GetInt(48228));
        this.checkForcePitIn.TabIndex = ConstantTable.GetInt(48232);
        this.checkForcePitIn.Text = StringTable.GetText(70589);
        this.toolTip1.SetToolTip(this.checkForcePitIn, StringTable.GetText(70610));
        this.checkForcePitIn.UseVisualStyleBackColor = ConstantTable.GetInt(48236) != 0;
        this.checkForcePitIn.CheckedChanged += new System.EventHandler(this.checkForcePitIn_CheckedChanged);
        // 
        // comboBoxRelativeRaceLeader
        // 
        this.comboBoxRelativeRaceLeader.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(48240);
        this.comboBoxRelativeRaceLeader.FormattingEnabled = ConstantTable.GetInt(48244) != 0;
        this.comboBoxRelativeRaceLeader.Location = new System.Drawing.Point(ConstantTable.GetInt(48248), ConstantTable.GetInt(48252));
        this.comboBoxRelativeRaceLeader.Name = StringTable.GetText(70740);
        this.comboBoxRelativeRaceLeader.Size = new System.Drawing.Size(ConstantTable.GetInt(48256), ConstantTable.GetInt(48260));
        this.comboBoxRelativeRaceLeader.TabIndex = ConstantTable.GetInt(48264);
        this.toolTip1.SetToolTip(this.comboBoxRelativeRaceLeader, StringTable.GetText(70769));
        this.comboBoxRelativeRaceLeader.SelectedIndexChanged += new System.EventHandler(this.comboBoxRelativeRaceLeader_SelectedIndexChanged);
        // 
        // comboBoxColorClass
        // 
        this.comboBoxColorClass.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(48268);
        this.comboBoxColorClass.FormattingEnabled = ConstantTable.GetInt(48272) != 0;
        this.comboBoxColorClass.Location = new System.Drawing.Point(ConstantTable.GetInt(48276), ConstantTable.GetInt(48280));
        this.comboBoxColorClass.Name = StringTable.GetText(70820);
        this.comboBoxColorClass.Size = new System.Drawing.Size(ConstantTable.GetInt(48284), ConstantTable.GetInt(48288));
        this.comboBoxColorClass.TabIndex = ConstantTable.GetInt(48292);
        this.toolTip1.SetToolTip(this.comboBoxColorClass, StringTable.GetText(70847));
        this.comboBoxColorClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxColorClass_SelectedIndexChanged);
        // 
        // label2
        // 
        this.label2.AutoSize = ConstantTable.GetInt(48296) != 0;
        this.label2.Location = new System.Drawing.Point(ConstantTable.GetInt(48300), ConstantTable.GetInt(48304));
        this.label2.Name = StringTable.GetText(9180);
        this.label2.Size = new System.Drawing.Size(ConstantTable.GetInt(48308), ConstantTable.GetInt(48312));
        this.label2.TabIndex = ConstantTable.GetInt(48316);
        this.label2.Text = StringTable.GetText(70902);
        // 
        // label3
        // 
        this.label3.AutoSize = ConstantTable.GetInt(48320) != 0;
        this.label3.Location = new System.Drawing.Point(ConstantTable.GetInt(48324), ConstantTable.GetInt(48328));
        this.label3.Name = StringTable.GetText(70939);
        this.label3.Size = new System.Drawing.Size(ConstantTable.GetInt(48332), ConstantTable.GetInt(48336));
        this.label3.TabIndex = ConstantTable.GetInt(48340);
        this.label3.Text = StringTable.GetText(70970);
        // 
        // comboBoxColorClassMethod
        // 
        this.comboBoxColorClassMethod.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)ConstantTable.GetInt(48344);
        this.comboBoxColorClassMethod.FormattingEnabled = ConstantTable.GetInt(48348) != 0;
        this.comboBoxColorClassMethod.Location = new System.Drawing.Point(ConstantTable.GetInt(48352), ConstantTable.GetInt(48356));
        this.comboBoxColorClassMethod.Name = StringTable.GetText(70985);
        this.comboBoxColorClassMethod.Size = new System.Drawing.Size(ConstantTable.GetInt(48360), ConstantTable.GetInt(48364));
        this.comboBoxColorClassMethod.TabIndex = ConstantTable.GetInt(48368);
        this.toolTip1.SetToolTip(this.comboBoxColorClassMethod, StringTable.GetText(71006));
        this.comboBoxColorClassMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxColorClassMethod_SelectedIndexChanged);
        // 
        // SettingsForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(48372), ConstantTable.GetFloat(48376));
        this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(48380);
        this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(48384), ConstantTable.GetInt(48388));
        this.ControlBox = ConstantTable.GetInt(48392) != 0;
        this.Controls.Add(this.comboBoxColorClassMethod);
        this.Controls.Add(this.comboBoxColorClass);
        this.Controls.Add(this.checkForcePitIn);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.checkCut);
        this.Controls.Add(this.numericUpDown2);
        this.Controls.Add(this.checkMultiCar);
        this.Controls.Add(this.checkLive);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.comboBoxRelativeRaceLeader);
        this.Controls.Add(this.hScrollBar1);
        this.Controls.Add(this.checkBox111);
        this.Controls.Add(this.checkBox9);
        this.Controls.Add(this.checkBox8);
        this.Controls.Add(this.checkBoxVisible);
        this.Controls.Add(this.numericUpDownVisibleRange);
        this.Controls.Add(this.pictureBox3);
        this.Controls.Add(this.checkBoxOccupiedBounds);
        this.Controls.Add(this.numericUpDown1);
        this.Controls.Add(this.pictureBoxOccupiedCarColor);
        this.Controls.Add(this.checkBoxCarBounds);
        this.Controls.Add(this.checkBox5);
        this.Controls.Add(this.pictureBoxIndicatorColors);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.numericUpDownDistancePerUp);
        this.Controls.Add(this.checkBoxRedCourtesy);
        this.Controls.Add(this.checkBox1);
        this.Controls.Add(this.pictureBoxTickMarks);
        this.Controls.Add(this.pictureBox4);
        this.Controls.Add(this.pictureBoxBackColor);
        this.Controls.Add(this.checkBoxFillBackground);
        this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ConstantTable.GetInt(48396);
        this.Name = StringTable.GetText(71031);
        this.ShowIcon = ConstantTable.GetInt(48400) != 0;
        this.ShowInTaskbar = ConstantTable.GetInt(48404) != 0;
        this.StartPosition = (System.Windows.Forms.FormStartPosition)ConstantTable.GetInt(48408);
        this.Text = StringTable.GetText(1341);
        this.Load += new System.EventHandler(this.Settings_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackColor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTickMarks)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDistancePerUp)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIndicatorColors)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOccupiedCarColor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVisibleRange)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
        this.ResumeLayout(ConstantTable.GetInt(48412) != 0);
        this.PerformLayout();
    }

    /// <summary>
    /// Sequential layout with Pack 8 gives the field offsets that Marshal uses to read and write
    /// the native block. Reordering or resizing any field, the reserved ones included, shifts every
    /// later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
    public struct ControlState
    {
        /// <summary>
        /// The four doubles lead the layout and are never assigned by this form.
        /// </summary>
        public double Value1;
        public double Value2;
        public double Value3;
        public double Value4;
        /// <summary>
        /// Each of the six colors also carries an enable checkbox as masked bits, set or cleared in
        /// CommitSettings.
        /// </summary>
        public uint BackColor;
        public uint BorderColor;
        public uint TickColor;
        public uint IndicatorColor;
        public uint OccupiedColor;
        public uint OccupiedBorderColor;
        /// <summary>
        /// Several controls share this one byte: the two unit bits, the live bit, the leader bit,
        /// and bits for checkBox8 and checkBox9. Each writer ORs or ANDs a mask so the other bits
        /// survive.
        /// </summary>
        public byte Flags;
        /// <summary>
        /// These three bytes are stored in display units, and UpdateScale multiplies them by
        /// newScale / oldScale when the units change.
        /// </summary>
        public byte DistancePerUpdate;
        public byte VisibleRange;
        public byte Angle;
        /// <summary>
        /// Stored with an offset relative to the scroll bar position, or as a constant when shading
        /// is off or live.
        /// </summary>
        public byte ShadeIn;
        /// <summary>
        /// RelCount is used only when the leader bit is clear.
        /// </summary>
        public byte RelCount;
        /// <summary>
        /// A ushort in three cases: one constant, values at or above a second constant, or a number
        /// taken from numericUpDown2.
        /// </summary>
        public ushort Timeout;
        public uint Reserved1;
        /// <summary>
        /// ClassMode selects one of four combo entries through three constants and a fallback.
        /// </summary>
        public byte ClassMode;
        /// <summary>
        /// ClassIndex holds a channel index from Native.Channels.GetIndex, or a constant when no
        /// channel is chosen.
        /// </summary>
        public byte ClassIndex;
        public byte Reserved2;
        public byte Reserved3;
    }
}
}

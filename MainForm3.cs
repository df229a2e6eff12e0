/*
 * Edits one device's view settings through Native.ArchiveReader and shows them in a live preview.
 * mySR is the hub: it reads the native ViewData struct and mode byte into the controls, then
 * rebuilds the preview. Each control handler reads the struct again, changes one field, writes it
 * back with SetViewData or SetMode, and calls mySR so the controls show what was stored. The
 * updating flag is what the change handlers test before acting, which decides whether control
 * writes made during syncing echo back. The moving, redraw and tracking flags are polled by the
 * timer and mouse events.
 */
namespace App
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    public partial class MainForm3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Its Handle, Width and Height are passed to the native preview creators in mySR, so the
        /// preview draws into this box.
        /// </summary>
        private System.Windows.Forms.PictureBox pbRenderWindow;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCode;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.CheckBox chbLight;
        private System.Windows.Forms.Label lblPicture;
        /// <summary>
        /// Each tick polls the moving and tracking flags; see timerRefresh_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chbVisible;
        private System.Windows.Forms.Label lblEditing;
        /// <summary>
        /// Drives fCameraAltitude, negated, and not fCameraAzimuth; see
        /// onTrackBarLightAzimuthScroll and mySR.
        /// </summary>
        private System.Windows.Forms.TrackBar tbLightAzimuth;
        private System.Windows.Forms.Label lblLightPosition;
        private System.Windows.Forms.Label lblLightAzimuth;
        /// <summary>
        /// Drives fCameraAzimuth; see onTrackBarLightElevationScroll.
        /// </summary>
        private System.Windows.Forms.TrackBar tbLightElevation;
        private System.Windows.Forms.Panel pnlLight;
        private System.Windows.Forms.Button btnLightColor;
        private System.Windows.Forms.NumericUpDown numLightHighlights;
        private System.Windows.Forms.NumericUpDown numLightShadow;
        private System.Windows.Forms.Label lblLightShadow;
        private System.Windows.Forms.Label lblLightColor;
        private System.Windows.Forms.Button btnAtmColor;
        private System.Windows.Forms.Label lblAtmHGfunction;
        /// <summary>
        /// Its BackColor is the on-screen copy of the colour packed in dFogMode. The colour
        /// handlers write from this box into the struct, and mySR writes back from the struct into
        /// the box.
        /// </summary>
        private System.Windows.Forms.PictureBox pbAtmColor;
        private System.Windows.Forms.CheckBox chbAtm;
        private System.Windows.Forms.ImageList imageList1;
        
        public MainForm3()
        {
            
            // deviceId, previewId and redraw get their start values before InitializeComponent
            // hooks up the event handlers.
            deviceId = (uint)ConstantTable.GetInt(12696);
            previewId = (uint)ConstantTable.GetInt(12700);
            redraw = ConstantTable.GetInt(12704) != 0;
            InitializeComponent();
            SpinBoxWrite.Clear(this);

            this.SetStyle((ControlStyles)ConstantTable.GetInt(12708), ConstantTable.GetInt(12712) != 0);
            this.SetStyle((ControlStyles)ConstantTable.GetInt(12716), ConstantTable.GetInt(12720) != 0);
        }
        
        /// <summary>
        /// The device handle passed to every ArchiveReader call on this form; LoadDevice replaces
        /// it.
        /// </summary>
        private uint deviceId;
        /// <summary>
        /// Handle of the current preview. disposeAtmo resets it to a table value after Destroy, and
        /// refreshView and disposeAtmo compare it with table values before using it.
        /// </summary>
        private uint previewId;
        /// <summary>
        /// When set, the next MouseMove on the visible form clears it and calls refreshView once.
        /// </summary>
        private bool redraw;
        /// <summary>
        /// Each change handler returns at once while this is set; mySR writes it first and last.
        /// </summary>
        private bool updating;
        /// <summary>
        /// Set by btnLightColor_Click while a screen colour pick is pending, and cleared by
        /// timerRefresh_Tick when the pick ends.
        /// </summary>
        private bool tracking;
        /// <summary>
        /// When set, the next timer tick with the form visible clears it and calls refreshView
        /// once.
        /// </summary>
        private bool moving;
        
        /// <summary>
        /// The checkbox write sits between two writes of updating, so those table values decide
        /// whether chbLight_CheckedChanged also runs mySR. mySR is then called directly in any
        /// case.
        /// </summary>
        public void LoadDevice(uint device)
        {
            deviceId = device;
            updating = ConstantTable.GetInt(11388) != 0;
            chbLight.Checked = ConstantTable.GetInt(11392) != 0;
            updating = ConstantTable.GetInt(11396) != 0;
            mySR();
        }
        
        void mySR()
        {
            // Written before any control changes below, so the change handlers see this value for
            // the whole sync.
            updating = ConstantTable.GetInt(11400) != 0;
            Cursor.Current = Cursors.WaitCursor;
            // The struct is read through a pointer. When the pointer equals the table value, the
            // block below is skipped and the light and colour controls keep their old values.
            IntPtr pRVD = Native.ArchiveReader.GetViewData(deviceId);
            Native.ArchiveReader.ViewData viewData;
            byte atmmode;
            bool isatm;
            if ((pRVD != new IntPtr(ConstantTable.GetInt(11404))))
            {
                // Marshal.PtrToStructure copies the native data, so edits to viewData only reach
                // the device through SetViewData.
                viewData = (Native.ArchiveReader.ViewData)Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData));
                lblLightPosition.Text = StringTable.GetText(18391) + (-viewData.fCameraAltitude).ToString(StringTable.GetText(18408));
                // The scaled and rounded altitude is clamped into the bar's range, so an
                // out-of-range stored value cannot make the Value setter throw. For example, 120
                // on a bar whose Maximum is 90 becomes 90. The negation matches the one in
                // onTrackBarLightAzimuthScroll.
                tbLightAzimuth.Value = System.Math.Max(tbLightAzimuth.Minimum, System.Math.Min(tbLightAzimuth.Maximum, -(int)System.Math.Round((double)(viewData.fCameraAltitude * ConstantTable.GetFloat(11408)))));
                lblLightAzimuth.Text = StringTable.GetText(18415) + viewData.fCameraAzimuth.ToString(StringTable.GetText(18408));
                tbLightElevation.Value = System.Math.Max(tbLightElevation.Minimum, System.Math.Min(tbLightElevation.Maximum, (int)System.Math.Round((double)(viewData.fCameraAzimuth * ConstantTable.GetFloat(11412)))));
                // One masked bit of dFogMode sets chbAtm; chbAtm_CheckedChanged sets or clears the
                // same bit.
                if (((int)viewData.dFogMode & ConstantTable.GetInt(11416)) != ConstantTable.GetInt(11420))
                {
                    chbAtm.Checked = ConstantTable.GetInt(11424) != 0;
                }
                else
                {
                    chbAtm.Checked = ConstantTable.GetInt(11428) != 0;
                }
                
                // The same dFogMode word also carries the colour; it is OR-ed with a table value
                // before becoming the box's ARGB.
                pbAtmColor.BackColor = System.Drawing.Color.FromArgb((int)viewData.dFogMode | ConstantTable.GetInt(11432));
                Native.SetNumericValue(numLightHighlights, (decimal)viewData.fAtmHG);
                Native.SetNumericValue(numLightShadow, (decimal)viewData.fAtmLimit);
            }
            
            // The device mode byte sets isatm and chbVisible.
            atmmode = Native.ArchiveReader.GetMode(deviceId);
            isatm = (byte)ConstantTable.GetInt(11436) != 0;
            // When this bit test passes, atmmode is replaced by a table value. The test on the
            // next if then reads that replacement, not the device's byte.
            if ((atmmode & ConstantTable.GetInt(11440)) > ConstantTable.GetInt(11444))
            {
                isatm = (byte)ConstantTable.GetInt(11448) != 0;
                atmmode = (byte)ConstantTable.GetInt(11452);
            }
            
            if ((atmmode & ConstantTable.GetInt(11456)) > ConstantTable.GetInt(11460))
            {
                chbVisible.Checked = ConstantTable.GetInt(11464) != 0;
            }
            else
            {
                chbVisible.Checked = ConstantTable.GetInt(11468) != 0;
            }
            
            // disposeAtmo runs before any branch below can create a preview, so previewId is never
            // overwritten while it holds a live one.
            enableDisableLightColor();
            disposeAtmo();
            // chbLight picks the PreviewApi renderer. Otherwise isatm picks an ArchiveReader view.
            // In the last case no preview is created and previewId keeps the value disposeAtmo
            // left.
            if (chbLight.Checked)
            {
                lblPicture.Visible = ConstantTable.GetInt(11472) != 0;
                pbRenderWindow.Visible = ConstantTable.GetInt(11476) != 0;
                previewId = Native.PreviewApi.Create(deviceId, pbRenderWindow.Handle, ((uint)(pbRenderWindow.Width)), ((uint)(pbRenderWindow.Height)), ((uint)(ConstantTable.GetInt(11480))));
                // The creating branches set moving and redraw, which lets the first timer tick or
                // mouse move draw the new preview.
                moving = ConstantTable.GetInt(11484) != 0;
                redraw = ConstantTable.GetInt(11488) != 0;
            }
            else if (isatm)
            {
                lblPicture.Visible = ConstantTable.GetInt(11492) != 0;
                pbRenderWindow.Visible = ConstantTable.GetInt(11496) != 0;
                previewId = Native.ArchiveReader.CreateView(deviceId, pbRenderWindow.Handle, ((uint)(pbRenderWindow.Width)), ((uint)(pbRenderWindow.Height)));
                moving = ConstantTable.GetInt(11500) != 0;
                redraw = ConstantTable.GetInt(11504) != 0;
            }
            else
            {
                pbRenderWindow.Visible = ConstantTable.GetInt(11508) != 0;
                lblPicture.Visible = ConstantTable.GetInt(11512) != 0;
            }
            
            Cursor.Current = Cursors.Default;
            // Written last, so the guard value from the start covers every control write above.
            updating = ConstantTable.GetInt(11516) != 0;
        }
        
        /// <summary>
        /// The colour controls act on the packed colour in dFogMode, which counts only while the
        /// flag box is ticked (flag bit clear). The colour writes mask the flag bit off, so they
        /// are offered only in that state.
        /// </summary>
        void enableDisableLightColor()
        {
            if (chbAtm.Checked)
            {
                btnAtmColor.Enabled = ConstantTable.GetInt(11520) != 0;
                pbAtmColor.Enabled = ConstantTable.GetInt(11524) != 0;
                btnLightColor.Enabled = ConstantTable.GetInt(11528) != 0;
            }
            else
            {
                btnAtmColor.Enabled = ConstantTable.GetInt(11532) != 0;
                pbAtmColor.Enabled = ConstantTable.GetInt(11536) != 0;
                btnLightColor.Enabled = ConstantTable.GetInt(11540) != 0;
            }
            
        }
        
        /// <summary>
        /// Called from Paint, Activated, the timer and MouseMove. It returns when previewId equals
        /// the table value, and otherwise renders with the current session when chbLight is ticked
        /// or just repaints.
        /// </summary>
        void refreshView()
        {
            if (((int)previewId == ConstantTable.GetInt(11548)))
            {
                return;
            }
            
            if (chbLight.Checked)
            {
                Native.PreviewApi.Render(previewId, Native.Session.GetCurrent(), ((uint)(ConstantTable.GetInt(11552))), ((uint)(ConstantTable.GetInt(11556))));
            }
            else
            {
                Native.PreviewApi.Paint(previewId);
            }
            
        }
        
        /// <summary>
        /// Destroys the current preview and resets previewId. It is called from mySR before a new
        /// preview is made.
        /// </summary>
        void disposeAtmo()
        {
            if (((int)previewId != ConstantTable.GetInt(11560)))
            {
                Native.PreviewApi.Destroy(previewId);
                previewId = ((uint)(ConstantTable.GetInt(11564)));
            }
            
        }
        
        /// <summary>
        /// tracking is given its start value on Load, before any colour pick can begin.
        /// </summary>
        private void MainForm3_Load(object sender, System.EventArgs e)
        {
            tracking = ConstantTable.GetInt(11568) != 0;
        }
        
        private void MainForm3_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The help button opens a file named by the string table through Program.OpenFile.
            Program.OpenFile(StringTable.GetText(18428));
        }
        
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // The form is hidden, not closed, so it and its preview survive. LoadDevice can reuse
            // it for another device. Both openers show it modally: the result ends ShowDialog (Mono
            // leaves the owner disabled when a modal form is only hidden).
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }
        
        /// <summary>
        /// Asks for confirmation before resetting the device. Only the answer equal to the table
        /// value goes on.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show(StringTable.GetText(18483), StringTable.GetText(18590), ((MessageBoxButtons)(ConstantTable.GetInt(11572))), ((MessageBoxIcon)(ConstantTable.GetInt(11576))));
            if ((int)result != ConstantTable.GetInt(11580))
            {
                return;
            }
            
            // A failed reset shows the native error, but mySR still runs, so the controls show
            // whatever state the device is in.
            if ((Native.ArchiveReader.Reset(deviceId) != 0))
            {
                Native.ErrorHandling.ShowLastError();
            }
            
            mySR();
        }
        
        /// <summary>
        /// Loads a settings file into the device and then resyncs the controls.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            openFileDialog.Title = StringTable.GetText(18617);
            openFileDialog.Filter = Native.GetFileFilter(ConstantTable.GetInt(11584) != 0);
            openFileDialog.FilterIndex = ConstantTable.GetInt(11588);
            openFileDialog.Multiselect = ConstantTable.GetInt(11592) != 0;
            openFileDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(18680));
            openFileDialog.FileName = StringTable.GetText(15948);
            // FileName was preset to the same text it is compared with here. A dialog that comes
            // back without a new name is ignored, just like one that returns the excluded result.
            if ((((int)openFileDialog.ShowDialog() != ConstantTable.GetInt(11596)) 
                        && !(openFileDialog.FileName == StringTable.GetText(15948))))
            {
                // The chosen folder is stored before loading, so it is kept even if the load
                // fails.
                Program.SetUserString(StringTable.GetText(18680), System.IO.Path.GetDirectoryName(openFileDialog.FileName));
                Cursor.Current = Cursors.WaitCursor;
                int loadResult = Native.ArchiveReader.LoadFile(deviceId, openFileDialog.FileName);
                Cursor.Current = Cursors.Default;
                if ((loadResult != 0))
                {
                    Native.ErrorHandling.ShowLastError();
                }
                
                // Runs after a failed load too, so the controls never show values the device did
                // not take.
                mySR();
            }
            
        }
        
        /// <summary>
        /// Saves only and changes no device state, so no mySR follows. Unlike btnLoad_Click it does
        /// not store the chosen folder.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            saveFileDialog.Title = StringTable.GetText(18697);
            saveFileDialog.Filter = StringTable.GetText(18760);
            saveFileDialog.FilterIndex = ConstantTable.GetInt(11600);
            saveFileDialog.DefaultExt = StringTable.GetText(18823);
            saveFileDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(18680));
            saveFileDialog.FileName = StringTable.GetText(15948);
            if ((((int)saveFileDialog.ShowDialog() != ConstantTable.GetInt(11604)) 
                        && !(saveFileDialog.FileName == StringTable.GetText(15948))))
            {
                Cursor.Current = Cursors.WaitCursor;
                int saveResult = Native.ArchiveReader.SaveFile(deviceId, saveFileDialog.FileName);
                Cursor.Current = Cursors.Default;
                if ((saveResult != 0))
                {
                    Native.ErrorHandling.ShowLastError();
                }
                
            }
            
        }
        
        /// <summary>
        /// Round trip through a temp file: save the device state, open the file with the
        /// string-table verb, wait for the editor, load the file back, delete it and resync.
        /// </summary>
        private void btnCode_Click(object sender, System.EventArgs e)
        {
            int result;
            string fileName;
            fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), StringTable.GetText(18832));
            Cursor.Current = Cursors.WaitCursor;
            // DoEvents lets the wait cursor show before the blocking native save.
            Application.DoEvents();
            result = Native.ArchiveReader.SaveFile(deviceId, fileName);
            if ((result != 0))
            {
                Native.ErrorHandling.ShowLastError();
                // A nonzero save result always shows the error. Only results below the table
                // threshold stop here; others go on to edit the file.
                if ((result < ConstantTable.GetInt(11608)))
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                
            }
            
            lblEditing.Visible = ConstantTable.GetInt(11612) != 0;
            Cursor.Current = Cursors.WaitCursor;
            // WaitForExit below blocks the UI thread, so lblEditing and the cursor are pushed to
            // the screen first.
            Application.DoEvents();
            try
            {
                System.Diagnostics.Process editor = new System.Diagnostics.Process();
                editor.StartInfo.UseShellExecute = ConstantTable.GetInt(11616) != 0;
                editor.StartInfo.FileName = fileName;
                editor.StartInfo.Verb = StringTable.GetText(18883);
                bool started = editor.Start();
                if (started)
                {
                    editor.WaitForExit();
                }
                else
                {
                    // An editor that was already running took the file, so there is no process
                    // to wait for; the message holds the reload until the user closes it.
                    MessageBox.Show(lblEditing.Text, Application.ProductName);
                }
            }
            catch (System.Exception exception)
            {
                // A failed launch returns before the reload, so the device keeps its state.
                lblEditing.Visible = ConstantTable.GetInt(11620) != 0;
                Cursor.Current = Cursors.Default;
                MessageBox.Show(StringTable.GetText(18892) + fileName + StringTable.GetText(18925) + exception.Message, Application.ProductName, ((MessageBoxButtons)(ConstantTable.GetInt(11624))), ((MessageBoxIcon)(ConstantTable.GetInt(11628))));
                return;
            }
            
            lblEditing.Visible = ConstantTable.GetInt(11632) != 0;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            // The file is loaded back even if the editor left it unchanged.
            result = Native.ArchiveReader.LoadFile(deviceId, fileName);
            if ((result != 0))
            {
                Native.ErrorHandling.ShowLastError();
            }
            
            try
            {
                // Delete errors are swallowed, so a locked or missing temp file cannot stop the
                // resync below.
                System.IO.File.Delete(fileName);
            }
            catch (System.Exception )
            {
            }
            
            mySR();
            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Sets or clears bits in the device mode byte with table masks, then lets mySR read the
        /// byte back into chbVisible.
        /// </summary>
        private void chbVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            if (updating)
            {
                return;
            }
            
            byte atmmode;
            atmmode = Native.ArchiveReader.GetMode(deviceId);
            if (chbVisible.Checked)
            {
                atmmode = (byte)(atmmode | ConstantTable.GetInt(11636));
            }
            else
            {
                atmmode = (byte)(atmmode & ConstantTable.GetInt(11640));
            }
            
            Native.ArchiveReader.SetMode(deviceId, atmmode);
            mySR();
        }
        
        private void MainForm3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            refreshView();
        }
        
        private void MainForm3_Activated(object sender, System.EventArgs e)
        {
            refreshView();
        }
        
        private void timerRefresh_Tick(object sender, System.EventArgs e)
        {
            // While the form is hidden the flag is kept, so the deferred draw happens after it is
            // shown again.
            if (moving)
            {
                if (this.Visible)
                {
                    moving = ConstantTable.GetInt(11644) != 0;
                    refreshView();
                }
                
            }
            
            // Polls the pending screen pick on every tick. The table result means still picking
            // and keeps the cross cursor; any other result ends the pick.
            if (tracking)
            {
                int pickResult;
                pickResult = Native.GetPickedColor();
                if ((pickResult == ConstantTable.GetInt(11648)))
                {
                    this.Cursor = Cursors.Cross;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    tracking = ConstantTable.GetInt(11652) != 0;
                    // Results below the threshold are errors. Others carry the picked colour
                    // packed in one int.
                    if ((pickResult < ConstantTable.GetInt(11656)))
                    {
                        Native.ErrorHandling.ShowLastError();
                    }
                    else
                    {
                        int red;
                        int green;
                        int blue;
                        // The low bits, held in the variable named blue, are passed as the Red
                        // argument of Color.FromArgb(int, int, int), and red as Blue. The two
                        // outer channels swap places between the packed value and the box.
                        red = ((pickResult >> ConstantTable.GetInt(11660)) & ConstantTable.GetInt(11664));
                        green = ((pickResult >> ConstantTable.GetInt(11668)) & ConstantTable.GetInt(11672));
                        blue = (pickResult & ConstantTable.GetInt(11676));
                        pbAtmColor.BackColor = Color.FromArgb(blue, green, red);
                        IntPtr pRVD;
                        pRVD = Native.ArchiveReader.GetViewData(deviceId);
                        if ((pRVD != new IntPtr(ConstantTable.GetInt(11680))))
                        {
                            Native.ArchiveReader.ViewData viewData;
                            viewData = ((Native.ArchiveReader.ViewData)(Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData))));
                            // ToArgb packs alpha, red, green and blue from high byte to low byte;
                            // the AND with the table mask keeps only the bits it allows before the
                            // word is stored.
                            viewData.dFogMode = ((uint)(pbAtmColor.BackColor.ToArgb()));
                            viewData.dFogMode = (viewData.dFogMode & ((uint)(ConstantTable.GetInt(11684))));
                            Native.ArchiveReader.SetViewData(deviceId, ref viewData);
                        }
                        
                        pbAtmColor.Refresh();
                        // mySR re-reads dFogMode and sets the box colour from the stored value,
                        // not from the picked one.
                        mySR();
                    }
                    
                }
                
            }
            
        }
        
        /// <summary>
        /// Consumes the redraw flag set by mySR, which gives one refreshView on the first mouse
        /// move over the visible form.
        /// </summary>
        private void MainForm3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (redraw)
            {
                if (this.Visible)
                {
                    redraw = ConstantTable.GetInt(11688) != 0;
                    refreshView();
                }
                
            }
            
        }
        
        /// <summary>
        /// File drops get one table effect and all other data another, so the cursor shows whether
        /// DragDrop will act.
        /// </summary>
        private void MainForm3_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = ((DragDropEffects)(ConstantTable.GetInt(11692)));
                return;
            }
            
            e.Effect = ((DragDropEffects)(ConstantTable.GetInt(11696)));
        }
        
        private void MainForm3_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the entry at the table index is loaded; any other dropped files are
                // ignored.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                Cursor.Current = Cursors.WaitCursor;
                int loadResult = Native.ArchiveReader.LoadFile(deviceId, files[ConstantTable.GetInt(11700)]);
                Cursor.Current = Cursors.Default;
                if ((loadResult != 0))
                {
                    Native.ErrorHandling.ShowLastError();
                }
                
                mySR();
            }
            
        }
        
        /// <summary>
        /// mySR destroys the current preview and creates the other kind, or none, to match the new
        /// box state.
        /// </summary>
        private void chbLight_CheckedChanged(object sender, System.EventArgs e)
        {
            if (updating)
            {
                return;
            }
            
            mySR();
        }
        
        /// <summary>
        /// Setting TrackBar.Value from code raises ValueChanged, not Scroll, so the Scroll handler
        /// is called directly to store the reset value.
        /// </summary>
        private void lblLightAzimuth_Click(object sender, System.EventArgs e)
        {
            tbLightElevation.Value = ConstantTable.GetInt(11704);
            onTrackBarLightElevationScroll(null, EventArgs.Empty);
        }
        
        /// <summary>
        /// Turns the bar position back into fCameraAzimuth by dividing by the table factor; mySR
        /// multiplies by its factor and rounds. For example, a bar at 45 with a divisor of 10
        /// stores 4.5.
        /// </summary>
        private void onTrackBarLightElevationScroll(object sender, System.EventArgs e)
        {
            if (updating)
            {
                return;
            }
            
            IntPtr pRVD;
            pRVD = Native.ArchiveReader.GetViewData(deviceId);
            if ((pRVD != new IntPtr(ConstantTable.GetInt(11708))))
            {
                Native.ArchiveReader.ViewData viewData;
                viewData = ((Native.ArchiveReader.ViewData)(Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData))));
                viewData.fCameraAzimuth = tbLightElevation.Value / ConstantTable.GetFloat(11712);
                Native.ArchiveReader.SetViewData(deviceId, ref viewData);
            }
            
            mySR();
        }
        
        private void lblLightPosition_Click(object sender, System.EventArgs e)
        {
            // Resets the bar and calls the Scroll handler directly for the same reason as
            // lblLightAzimuth_Click.
            tbLightAzimuth.Value = ConstantTable.GetInt(11716);
            onTrackBarLightAzimuthScroll(null, EventArgs.Empty);
        }
        
        private void onTrackBarLightAzimuthScroll(object sender, System.EventArgs e)
        {
            if (updating)
            {
                return;
            }
            
            IntPtr pRVD;
            pRVD = Native.ArchiveReader.GetViewData(deviceId);
            if ((pRVD != new IntPtr(ConstantTable.GetInt(11720))))
            {
                Native.ArchiveReader.ViewData viewData;
                viewData = ((Native.ArchiveReader.ViewData)(Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData))));
                // The cast to float comes before the divide, so the quotient keeps its fraction.
                // The minus sign is the inverse of the one mySR applies when it fills the bar.
                viewData.fCameraAltitude = -(float)tbLightAzimuth.Value / ConstantTable.GetFloat(11724);
                Native.ArchiveReader.SetViewData(deviceId, ref viewData);
            }
            
            mySR();
        }
        
        /// <summary>
        /// Clears the flag bit when the box is ticked and sets it when unticked, then updates which
        /// colour controls are enabled.
        /// </summary>
        private void chbAtm_CheckedChanged(object sender, System.EventArgs e)
        {
            if (updating)
            {
                return;
            }
            
            IntPtr pRVD;
            pRVD = Native.ArchiveReader.GetViewData(deviceId);
            if ((pRVD != new IntPtr(ConstantTable.GetInt(11728))))
            {
                Native.ArchiveReader.ViewData viewData;
                viewData = ((Native.ArchiveReader.ViewData)(Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData))));
                if (chbAtm.Checked)
                {
                    viewData.dFogMode = viewData.dFogMode & ((uint)(ConstantTable.GetInt(11732)));
                }
                else
                {
                    viewData.dFogMode = viewData.dFogMode | ((uint)(ConstantTable.GetInt(11736)));
                }
                
                Native.ArchiveReader.SetViewData(deviceId, ref viewData);
            }
            
            enableDisableLightColor();
            mySR();
        }
        
        /// <summary>
        /// Also wired to pbAtmColor.Click. The shared picker is seeded with the box colour, and
        /// nothing is written unless the dialog returns the table result.
        /// </summary>
        private void btnAtmColor_Click(object sender, System.EventArgs e)
        {
            Native.ColorPicker.Color = pbAtmColor.BackColor;
            if (((int)Native.ColorPicker.ShowDialog() == ConstantTable.GetInt(11740)))
            {
                pbAtmColor.BackColor = Native.ColorPicker.Color;
                IntPtr pRVD;
                pRVD = Native.ArchiveReader.GetViewData(deviceId);
                if ((pRVD != new IntPtr(ConstantTable.GetInt(11744))))
                {
                    Native.ArchiveReader.ViewData viewData;
                    viewData = ((Native.ArchiveReader.ViewData)(Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData))));
                    viewData.dFogMode = ((uint)(pbAtmColor.BackColor.ToArgb()));
                    viewData.dFogMode = viewData.dFogMode & ((uint)(ConstantTable.GetInt(11748)));
                    Native.ArchiveReader.SetViewData(deviceId, ref viewData);
                }
                
                pbAtmColor.Refresh();
                mySR();
            }
            
        }
        
        private void btnLightColor_Click(object sender, System.EventArgs e)
        {
            // A failed start shows the native error and leaves tracking unchanged; on success
            // timerRefresh_Tick finishes the pick.
            if ((Native.StartColorPick() < ConstantTable.GetInt(11752)))
            {
                Native.ErrorHandling.ShowLastError();
                return;
            }
            
            this.Cursor = Cursors.Cross;
            tracking = ConstantTable.GetInt(11756) != 0;
        }
        
        
        private void numLightHighlights_ValueChanged(object sender, System.EventArgs e)
        {
            if (updating)
            {
                return;
            }
            
            IntPtr pRVD;
            pRVD = Native.ArchiveReader.GetViewData(deviceId);
            if ((pRVD != new IntPtr(ConstantTable.GetInt(11760))))
            {
                Native.ArchiveReader.ViewData viewData;
                viewData = ((Native.ArchiveReader.ViewData)(Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData))));
                // The decimal-to-byte cast drops any fraction, and it throws OverflowException
                // outside 0 to 255. A spin value of 2.7 is stored as 2, and mySR then shows 2.
                viewData.fAtmHG = ((byte)(numLightHighlights.Value));
                Native.ArchiveReader.SetViewData(deviceId, ref viewData);
            }
            
            mySR();
        }
        
        private void numLightShadow_ValueChanged(object sender, System.EventArgs e)
        {
            if (updating)
            {
                return;
            }
            
            IntPtr pRVD;
            pRVD = Native.ArchiveReader.GetViewData(deviceId);
            if ((pRVD != new IntPtr(ConstantTable.GetInt(11764))))
            {
                Native.ArchiveReader.ViewData viewData;
                viewData = ((Native.ArchiveReader.ViewData)(Marshal.PtrToStructure(pRVD, typeof(Native.ArchiveReader.ViewData))));
                // Same byte conversion as the highlights handler: the fraction is dropped before
                // the value reaches fAtmLimit.
                viewData.fAtmLimit = ((byte)(numLightShadow.Value));
                Native.ArchiveReader.SetViewData(deviceId, ref viewData);
            }
            
            mySR();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    // toolTip1, imageList1 and timerRefresh were created with this container, so
                    // disposing it also stops the timer and frees those components.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
            this.pbRenderWindow = new System.Windows.Forms.PictureBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnCode = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chbVisible = new System.Windows.Forms.CheckBox();
            this.chbLight = new System.Windows.Forms.CheckBox();
            this.tbLightElevation = new System.Windows.Forms.TrackBar();
            this.tbLightAzimuth = new System.Windows.Forms.TrackBar();
            this.btnLightColor = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.numLightShadow = new System.Windows.Forms.NumericUpDown();
            this.numLightHighlights = new System.Windows.Forms.NumericUpDown();
            this.btnAtmColor = new System.Windows.Forms.Button();
            this.pbAtmColor = new System.Windows.Forms.PictureBox();
            this.chbAtm = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblEditing = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.lblPicture = new System.Windows.Forms.Label();
            this.lblLightAzimuth = new System.Windows.Forms.Label();
            this.lblLightPosition = new System.Windows.Forms.Label();
            this.pnlLight = new System.Windows.Forms.Panel();
            this.lblLightShadow = new System.Windows.Forms.Label();
            this.lblLightColor = new System.Windows.Forms.Label();
            this.lblAtmHGfunction = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbRenderWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLightElevation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLightAzimuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightHighlights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAtmColor)).BeginInit();
            this.pnlLight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbRenderWindow
            // 
            this.pbRenderWindow.BackColor = System.Drawing.Color.Black;
            this.pbRenderWindow.Location = new System.Drawing.Point(ConstantTable.GetInt(11768), ConstantTable.GetInt(11772));
            this.pbRenderWindow.Name = StringTable.GetText(8320);
            this.pbRenderWindow.Size = new System.Drawing.Size(ConstantTable.GetInt(11776), ConstantTable.GetInt(11780));
            this.pbRenderWindow.TabIndex = ConstantTable.GetInt(11784);
            this.pbRenderWindow.TabStop = ConstantTable.GetInt(11788) != 0;
            // 
            // btnReset
            // 
            this.btnReset.ImageAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(11792)));
            this.btnReset.ImageKey = StringTable.GetText(18948);
            this.btnReset.ImageList = this.imageList1;
            this.btnReset.Location = new System.Drawing.Point(ConstantTable.GetInt(11796), ConstantTable.GetInt(11800));
            this.btnReset.Name = StringTable.GetText(18961);
            this.btnReset.Size = new System.Drawing.Size(ConstantTable.GetInt(11804), ConstantTable.GetInt(11808));
            this.btnReset.TabIndex = ConstantTable.GetInt(11812);
            this.btnReset.Text = StringTable.GetText(18978);
            this.toolTip1.SetToolTip(this.btnReset, StringTable.GetText(18989));
            this.btnReset.UseVisualStyleBackColor = ConstantTable.GetInt(11816) != 0;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.ImageAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(11820)));
            this.btnLoad.ImageKey = StringTable.GetText(19044);
            this.btnLoad.ImageList = this.imageList1;
            this.btnLoad.Location = new System.Drawing.Point(ConstantTable.GetInt(11824), ConstantTable.GetInt(11828));
            this.btnLoad.Name = StringTable.GetText(19065);
            this.btnLoad.Size = new System.Drawing.Size(ConstantTable.GetInt(11832), ConstantTable.GetInt(11836));
            this.btnLoad.TabIndex = ConstantTable.GetInt(11840);
            this.btnLoad.Text = StringTable.GetText(19084);
            this.toolTip1.SetToolTip(this.btnLoad, StringTable.GetText(19097));
            this.btnLoad.UseVisualStyleBackColor = ConstantTable.GetInt(11844) != 0;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnCode
            // 
            this.btnCode.ImageAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(11848)));
            this.btnCode.ImageKey = StringTable.GetText(13533);
            this.btnCode.ImageList = this.imageList1;
            this.btnCode.Location = new System.Drawing.Point(ConstantTable.GetInt(11852), ConstantTable.GetInt(11856));
            this.btnCode.Name = StringTable.GetText(19160);
            this.btnCode.Size = new System.Drawing.Size(ConstantTable.GetInt(11860), ConstantTable.GetInt(11864));
            this.btnCode.TabIndex = ConstantTable.GetInt(11868);
            this.btnCode.Text = StringTable.GetText(19175);
            this.toolTip1.SetToolTip(this.btnCode, StringTable.GetText(19184));
            this.btnCode.UseVisualStyleBackColor = ConstantTable.GetInt(11872) != 0;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(11876)));
            this.btnSave.ImageKey = StringTable.GetText(19267);
            this.btnSave.ImageList = this.imageList1;
            this.btnSave.Location = new System.Drawing.Point(ConstantTable.GetInt(11880), ConstantTable.GetInt(11884));
            this.btnSave.Name = StringTable.GetText(19288);
            this.btnSave.Size = new System.Drawing.Size(ConstantTable.GetInt(11888), ConstantTable.GetInt(11892));
            this.btnSave.TabIndex = ConstantTable.GetInt(11896);
            this.btnSave.Text = StringTable.GetText(6634);
            this.toolTip1.SetToolTip(this.btnSave, StringTable.GetText(19307));
            this.btnSave.UseVisualStyleBackColor = ConstantTable.GetInt(11900) != 0;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(ConstantTable.GetInt(11904), ConstantTable.GetInt(11908));
            this.btnClose.Name = StringTable.GetText(6075);
            this.btnClose.Size = new System.Drawing.Size(ConstantTable.GetInt(11912), ConstantTable.GetInt(11916));
            this.btnClose.TabIndex = ConstantTable.GetInt(11920);
            this.btnClose.Text = StringTable.GetText(6086);
            this.btnClose.UseVisualStyleBackColor = ConstantTable.GetInt(11924) != 0;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chbVisible
            // 
            this.chbVisible.AutoSize = ConstantTable.GetInt(11928) != 0;
            this.chbVisible.Location = new System.Drawing.Point(ConstantTable.GetInt(11932), ConstantTable.GetInt(11936));
            this.chbVisible.Name = StringTable.GetText(19382);
            this.chbVisible.Size = new System.Drawing.Size(ConstantTable.GetInt(11940), ConstantTable.GetInt(11944));
            this.chbVisible.TabIndex = ConstantTable.GetInt(11948);
            this.chbVisible.Text = StringTable.GetText(19407);
            this.toolTip1.SetToolTip(this.chbVisible, StringTable.GetText(19450));
            this.chbVisible.UseVisualStyleBackColor = ConstantTable.GetInt(11952) != 0;
            this.chbVisible.CheckedChanged += new System.EventHandler(this.chbVisible_CheckedChanged);
            // 
            // chbLight
            // 
            this.chbLight.AutoSize = ConstantTable.GetInt(11956) != 0;
            this.chbLight.Location = new System.Drawing.Point(ConstantTable.GetInt(11960), ConstantTable.GetInt(11964));
            this.chbLight.Name = StringTable.GetText(19521);
            this.chbLight.Size = new System.Drawing.Size(ConstantTable.GetInt(11968), ConstantTable.GetInt(11972));
            this.chbLight.TabIndex = ConstantTable.GetInt(11976);
            this.chbLight.Text = StringTable.GetText(19548);
            this.toolTip1.SetToolTip(this.chbLight, StringTable.GetText(19591));
            this.chbLight.UseVisualStyleBackColor = ConstantTable.GetInt(11980) != 0;
            this.chbLight.CheckedChanged += new System.EventHandler(this.chbLight_CheckedChanged);
            // 
            // tbLightElevation
            // 
            this.tbLightElevation.LargeChange = ConstantTable.GetInt(11984);
            this.tbLightElevation.Location = new System.Drawing.Point(ConstantTable.GetInt(11988), ConstantTable.GetInt(11992));
            this.tbLightElevation.Maximum = ConstantTable.GetInt(11996);
            this.tbLightElevation.Name = StringTable.GetText(19644);
            this.tbLightElevation.Size = new System.Drawing.Size(ConstantTable.GetInt(12000), ConstantTable.GetInt(12004));
            this.tbLightElevation.SmallChange = ConstantTable.GetInt(12008);
            this.tbLightElevation.TabIndex = ConstantTable.GetInt(12012);
            this.tbLightElevation.TickFrequency = ConstantTable.GetInt(12016);
            this.tbLightElevation.TickStyle = ((System.Windows.Forms.TickStyle)(ConstantTable.GetInt(12020)));
            this.toolTip1.SetToolTip(this.tbLightElevation, StringTable.GetText(19657));
            this.tbLightElevation.Scroll += new System.EventHandler(this.onTrackBarLightElevationScroll);
            // 
            // tbLightAzimuth
            // 
            this.tbLightAzimuth.LargeChange = ConstantTable.GetInt(12024);
            this.tbLightAzimuth.Location = new System.Drawing.Point(ConstantTable.GetInt(12028), ConstantTable.GetInt(12032));
            this.tbLightAzimuth.Maximum = ConstantTable.GetInt(12036);
            this.tbLightAzimuth.Minimum = ConstantTable.GetInt(12040);
            this.tbLightAzimuth.Name = StringTable.GetText(19688);
            this.tbLightAzimuth.Size = new System.Drawing.Size(ConstantTable.GetInt(12044), ConstantTable.GetInt(12048));
            this.tbLightAzimuth.SmallChange = ConstantTable.GetInt(12052);
            this.tbLightAzimuth.TabIndex = ConstantTable.GetInt(12056);
            this.tbLightAzimuth.TickFrequency = ConstantTable.GetInt(12060);
            this.tbLightAzimuth.TickStyle = ((System.Windows.Forms.TickStyle)(ConstantTable.GetInt(12064)));
            this.toolTip1.SetToolTip(this.tbLightAzimuth, StringTable.GetText(19705));
            this.tbLightAzimuth.Scroll += new System.EventHandler(this.onTrackBarLightAzimuthScroll);
            // 
            // btnLightColor
            // 
            this.btnLightColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLightColor.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12068), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12072))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12076))), ((byte)(ConstantTable.GetInt(12080))));
            this.btnLightColor.ImageKey = StringTable.GetText(19740);
            this.btnLightColor.ImageList = this.imageList1;
            this.btnLightColor.Location = new System.Drawing.Point(ConstantTable.GetInt(12084), ConstantTable.GetInt(12088));
            this.btnLightColor.Name = StringTable.GetText(19761);
            this.btnLightColor.Size = new System.Drawing.Size(ConstantTable.GetInt(12092), ConstantTable.GetInt(12096));
            this.btnLightColor.TabIndex = ConstantTable.GetInt(12100);
            this.toolTip1.SetToolTip(this.btnLightColor, StringTable.GetText(19800));
            this.btnLightColor.UseVisualStyleBackColor = ConstantTable.GetInt(12104) != 0;
            this.btnLightColor.Click += new System.EventHandler(this.btnLightColor_Click);
            // 
            // imageList1
            // 
            try
            {
                this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetText(19861))));
            }
            catch (System.Resources.MissingManifestResourceException)
            {
            }
            // No resources ship with the form: blank images keep the five keys below valid.
            for (int i = this.imageList1.Images.Count; i < 5; i++)
            {
                this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(ConstantTable.GetInt(12108), StringTable.GetText(19740));
            this.imageList1.Images.SetKeyName(ConstantTable.GetInt(12112), StringTable.GetText(13533));
            this.imageList1.Images.SetKeyName(ConstantTable.GetInt(12116), StringTable.GetText(19044));
            this.imageList1.Images.SetKeyName(ConstantTable.GetInt(12120), StringTable.GetText(19267));
            this.imageList1.Images.SetKeyName(ConstantTable.GetInt(12124), StringTable.GetText(18948));
            // 
            // numLightShadow
            // 
            this.numLightShadow.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12128), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12132))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12136))), ((byte)(ConstantTable.GetInt(12140))));
            this.numLightShadow.Location = new System.Drawing.Point(ConstantTable.GetInt(12144), ConstantTable.GetInt(12148));
            int[] shadowMaximum = new int[ConstantTable.GetInt(12152)];
            shadowMaximum[ConstantTable.GetInt(12156)] = ConstantTable.GetInt(12160);
            this.numLightShadow.Maximum = new decimal(shadowMaximum);
            this.numLightShadow.Name = StringTable.GetText(19914);
            this.numLightShadow.Size = new System.Drawing.Size(ConstantTable.GetInt(12164), ConstantTable.GetInt(12168));
            this.numLightShadow.TabIndex = ConstantTable.GetInt(12172);
            this.numLightShadow.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(ConstantTable.GetInt(12176)));
            this.toolTip1.SetToolTip(this.numLightShadow, StringTable.GetText(19955));
            int[] shadowValue = new int[ConstantTable.GetInt(12180)];
            shadowValue[ConstantTable.GetInt(12184)] = ConstantTable.GetInt(12188);
            this.numLightShadow.Value = new decimal(shadowValue);
            this.numLightShadow.ValueChanged += new System.EventHandler(this.numLightShadow_ValueChanged);
            // 
            // numLightHighlights
            // 
            this.numLightHighlights.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12192), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12196))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12200))), ((byte)(ConstantTable.GetInt(12204))));
            this.numLightHighlights.Location = new System.Drawing.Point(ConstantTable.GetInt(12208), ConstantTable.GetInt(12212));
            int[] highlightsMaximum = new int[ConstantTable.GetInt(12216)];
            highlightsMaximum[ConstantTable.GetInt(12220)] = ConstantTable.GetInt(12224);
            this.numLightHighlights.Maximum = new decimal(highlightsMaximum);
            this.numLightHighlights.Name = StringTable.GetText(20008);
            this.numLightHighlights.Size = new System.Drawing.Size(ConstantTable.GetInt(12228), ConstantTable.GetInt(12232));
            this.numLightHighlights.TabIndex = ConstantTable.GetInt(12236);
            this.numLightHighlights.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(ConstantTable.GetInt(12240)));
            this.toolTip1.SetToolTip(this.numLightHighlights, StringTable.GetText(20047));
            int[] highlightsValue = new int[ConstantTable.GetInt(12244)];
            highlightsValue[ConstantTable.GetInt(12248)] = ConstantTable.GetInt(12252);
            this.numLightHighlights.Value = new decimal(highlightsValue);
            this.numLightHighlights.ValueChanged += new System.EventHandler(this.numLightHighlights_ValueChanged);
            // 
            // btnAtmColor
            // 
            this.btnAtmColor.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12256), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12260))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12264))), ((byte)(ConstantTable.GetInt(12268))));
            this.btnAtmColor.Location = new System.Drawing.Point(ConstantTable.GetInt(12272), ConstantTable.GetInt(12276));
            this.btnAtmColor.Name = StringTable.GetText(20090);
            this.btnAtmColor.Size = new System.Drawing.Size(ConstantTable.GetInt(12280), ConstantTable.GetInt(12284));
            this.btnAtmColor.TabIndex = ConstantTable.GetInt(12288);
            this.btnAtmColor.Text = StringTable.GetText(20119);
            this.toolTip1.SetToolTip(this.btnAtmColor, StringTable.GetText(20136));
            this.btnAtmColor.UseVisualStyleBackColor = ConstantTable.GetInt(12292) != 0;
            this.btnAtmColor.Click += new System.EventHandler(this.btnAtmColor_Click);
            // 
            // pbAtmColor
            // 
            this.pbAtmColor.BackColor = System.Drawing.Color.Lime;
            this.pbAtmColor.BorderStyle = ((System.Windows.Forms.BorderStyle)(ConstantTable.GetInt(12296)));
            this.pbAtmColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAtmColor.Location = new System.Drawing.Point(ConstantTable.GetInt(12300), ConstantTable.GetInt(12304));
            this.pbAtmColor.Name = StringTable.GetText(20195);
            this.pbAtmColor.Size = new System.Drawing.Size(ConstantTable.GetInt(12308), ConstantTable.GetInt(12312));
            this.pbAtmColor.TabIndex = ConstantTable.GetInt(12316);
            this.pbAtmColor.TabStop = ConstantTable.GetInt(12320) != 0;
            this.toolTip1.SetToolTip(this.pbAtmColor, StringTable.GetText(20224));
            this.pbAtmColor.Click += new System.EventHandler(this.btnAtmColor_Click);
            // 
            // chbAtm
            // 
            this.chbAtm.AutoSize = ConstantTable.GetInt(12324) != 0;
            this.chbAtm.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12328), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12332))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12336))), ((byte)(ConstantTable.GetInt(12340))));
            this.chbAtm.Location = new System.Drawing.Point(ConstantTable.GetInt(12344), ConstantTable.GetInt(12348));
            this.chbAtm.Name = StringTable.GetText(20275);
            this.chbAtm.Size = new System.Drawing.Size(ConstantTable.GetInt(12352), ConstantTable.GetInt(12356));
            this.chbAtm.TabIndex = ConstantTable.GetInt(12360);
            this.chbAtm.Text = StringTable.GetText(20308);
            this.toolTip1.SetToolTip(this.chbAtm, StringTable.GetText(20345));
            this.chbAtm.UseVisualStyleBackColor = ConstantTable.GetInt(12364) != 0;
            this.chbAtm.CheckedChanged += new System.EventHandler(this.chbAtm_CheckedChanged);
            // 
            // lblEditing
            // 
            this.lblEditing.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12368), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12372))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12376))), ((byte)(ConstantTable.GetInt(12380))));
            this.lblEditing.ForeColor = System.Drawing.Color.Red;
            this.lblEditing.Location = new System.Drawing.Point(ConstantTable.GetInt(12384), ConstantTable.GetInt(12388));
            this.lblEditing.Name = StringTable.GetText(20430);
            this.lblEditing.Size = new System.Drawing.Size(ConstantTable.GetInt(12392), ConstantTable.GetInt(12396));
            this.lblEditing.TabIndex = ConstantTable.GetInt(12400);
            this.lblEditing.Text = StringTable.GetText(20459);
            this.lblEditing.Visible = ConstantTable.GetInt(12404) != 0;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = ConstantTable.GetInt(12408) != 0;
            this.timerRefresh.Interval = ConstantTable.GetInt(12412);
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // lblPicture
            // 
            this.lblPicture.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12416), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12420))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12424))), ((byte)(ConstantTable.GetInt(12428))));
            this.lblPicture.Location = new System.Drawing.Point(ConstantTable.GetInt(12432), ConstantTable.GetInt(12436));
            this.lblPicture.Name = StringTable.GetText(20530);
            this.lblPicture.Size = new System.Drawing.Size(ConstantTable.GetInt(12440), ConstantTable.GetInt(12444));
            this.lblPicture.TabIndex = ConstantTable.GetInt(12448);
            this.lblPicture.Text = StringTable.GetText(20551);
            this.lblPicture.TextAlign = ((System.Drawing.ContentAlignment)(ConstantTable.GetInt(12452)));
            // 
            // lblLightAzimuth
            // 
            this.lblLightAzimuth.AutoSize = ConstantTable.GetInt(12456) != 0;
            this.lblLightAzimuth.Location = new System.Drawing.Point(ConstantTable.GetInt(12460), ConstantTable.GetInt(12464));
            this.lblLightAzimuth.Name = StringTable.GetText(20598);
            this.lblLightAzimuth.Size = new System.Drawing.Size(ConstantTable.GetInt(12468), ConstantTable.GetInt(12472));
            this.lblLightAzimuth.TabIndex = ConstantTable.GetInt(12476);
            this.lblLightAzimuth.Text = StringTable.GetText(20613);
            this.lblLightAzimuth.Click += new System.EventHandler(this.lblLightAzimuth_Click);
            // 
            // lblLightPosition
            // 
            this.lblLightPosition.AutoSize = ConstantTable.GetInt(12480) != 0;
            this.lblLightPosition.Location = new System.Drawing.Point(ConstantTable.GetInt(12484), ConstantTable.GetInt(12488));
            this.lblLightPosition.Name = StringTable.GetText(20628);
            this.lblLightPosition.Size = new System.Drawing.Size(ConstantTable.GetInt(12492), ConstantTable.GetInt(12496));
            this.lblLightPosition.TabIndex = ConstantTable.GetInt(12500);
            this.lblLightPosition.Text = StringTable.GetText(20647);
            this.lblLightPosition.Click += new System.EventHandler(this.lblLightPosition_Click);
            // 
            // pnlLight
            // 
            this.pnlLight.Controls.Add(this.btnLightColor);
            this.pnlLight.Controls.Add(this.numLightShadow);
            this.pnlLight.Controls.Add(this.numLightHighlights);
            this.pnlLight.Controls.Add(this.lblLightShadow);
            this.pnlLight.Controls.Add(this.lblLightColor);
            this.pnlLight.Controls.Add(this.btnAtmColor);
            this.pnlLight.Controls.Add(this.lblAtmHGfunction);
            this.pnlLight.Controls.Add(this.pbAtmColor);
            this.pnlLight.Location = new System.Drawing.Point(ConstantTable.GetInt(12504), ConstantTable.GetInt(12508));
            this.pnlLight.Name = StringTable.GetText(20666);
            this.pnlLight.Size = new System.Drawing.Size(ConstantTable.GetInt(12512), ConstantTable.GetInt(12516));
            this.pnlLight.TabIndex = ConstantTable.GetInt(12520);
            // 
            // lblLightShadow
            // 
            this.lblLightShadow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLightShadow.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12524), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12528))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12532))), ((byte)(ConstantTable.GetInt(12536))));
            this.lblLightShadow.Location = new System.Drawing.Point(ConstantTable.GetInt(12540), ConstantTable.GetInt(12544));
            this.lblLightShadow.Name = StringTable.GetText(20701);
            this.lblLightShadow.Size = new System.Drawing.Size(ConstantTable.GetInt(12548), ConstantTable.GetInt(12552));
            this.lblLightShadow.TabIndex = ConstantTable.GetInt(12556);
            this.lblLightShadow.Text = StringTable.GetText(20742);
            // 
            // lblLightColor
            // 
            this.lblLightColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLightColor.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12560), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12564))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12568))), ((byte)(ConstantTable.GetInt(12572))));
            this.lblLightColor.Location = new System.Drawing.Point(ConstantTable.GetInt(12576), ConstantTable.GetInt(12580));
            this.lblLightColor.Name = StringTable.GetText(20777);
            this.lblLightColor.Size = new System.Drawing.Size(ConstantTable.GetInt(12584), ConstantTable.GetInt(12588));
            this.lblLightColor.TabIndex = ConstantTable.GetInt(12592);
            this.lblLightColor.Text = StringTable.GetText(20816);
            // 
            // lblAtmHGfunction
            // 
            this.lblAtmHGfunction.AutoSize = ConstantTable.GetInt(12596) != 0;
            this.lblAtmHGfunction.Font = new System.Drawing.Font(StringTable.GetText(5475), ConstantTable.GetFloat(12600), ((System.Drawing.FontStyle)(ConstantTable.GetInt(12604))), ((System.Drawing.GraphicsUnit)(ConstantTable.GetInt(12608))), ((byte)(ConstantTable.GetInt(12612))));
            this.lblAtmHGfunction.Location = new System.Drawing.Point(ConstantTable.GetInt(12616), ConstantTable.GetInt(12620));
            this.lblAtmHGfunction.Name = StringTable.GetText(20841);
            this.lblAtmHGfunction.Size = new System.Drawing.Size(ConstantTable.GetInt(12624), ConstantTable.GetInt(12628));
            this.lblAtmHGfunction.TabIndex = ConstantTable.GetInt(12632);
            this.lblAtmHGfunction.Text = StringTable.GetText(20870);
            // 
            // MainForm3
            // 
            this.AllowDrop = ConstantTable.GetInt(12636) != 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(12640), ConstantTable.GetFloat(12644));
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(ConstantTable.GetInt(12648)));
            this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(12652), ConstantTable.GetInt(12656));
            this.Controls.Add(this.pnlLight);
            this.Controls.Add(this.chbAtm);
            this.Controls.Add(this.lblLightPosition);
            this.Controls.Add(this.tbLightAzimuth);
            this.Controls.Add(this.lblLightAzimuth);
            this.Controls.Add(this.tbLightElevation);
            this.Controls.Add(this.chbLight);
            this.Controls.Add(this.lblEditing);
            this.Controls.Add(this.chbVisible);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.pbRenderWindow);
            this.Controls.Add(this.lblPicture);
            this.FormBorderStyle = ((System.Windows.Forms.FormBorderStyle)(ConstantTable.GetInt(12660)));
            this.HelpButton = ConstantTable.GetInt(12664) != 0;
            this.MaximizeBox = ConstantTable.GetInt(12668) != 0;
            this.MinimizeBox = ConstantTable.GetInt(12672) != 0;
            this.Name = StringTable.GetText(20923);
            this.ShowIcon = ConstantTable.GetInt(12676) != 0;
            this.ShowInTaskbar = ConstantTable.GetInt(12680) != 0;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(ConstantTable.GetInt(12684)));
            this.Text = StringTable.GetText(20964);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.MainForm3_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.MainForm3_Activated);
            this.Load += new System.EventHandler(this.MainForm3_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm3_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm3_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm3_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm3_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbRenderWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLightElevation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLightAzimuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLightHighlights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAtmColor)).EndInit();
            this.pnlLight.ResumeLayout(ConstantTable.GetInt(12688) != 0);
            this.pnlLight.PerformLayout();
            this.ResumeLayout(ConstantTable.GetInt(12692) != 0);
            this.PerformLayout();

        }
        #endregion

    }
}

/*
 * Edits a native capture-options record for one instance handle in a dialog and previews the
 * result through a native preview API drawn into a picture box. LoadWindow copies the page entry
 * and the capture options out of native memory, keeping one copy to edit and one to restore. It
 * then fills the spin boxes, radio buttons and preset list and calls SetCameraResolutionFields and
 * HandleCameraResolutionChanged. Control handlers write into the working copy and funnel through
 * HandleCameraResolutionChanged. That method either derives center and zoom from channel values at
 * m_flCameraAngle or parses them from text boxes, and writes changes back through ApplyVidCapConf.
 * m_bUpdating and m_bLoading suppress that path while code sets controls itself, and
 * m_bRefreshPending hands redraw requests to the timer tick.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.ComponentModel;
using System.Drawing;

namespace App
{
    /// <summary>
    /// Keeps two copies of the native capture options. OK writes the edited copy back, while Cancel
    /// and Reset write back the copy taken at load. Every write-back waits for m_bLoaded, so
    /// LoadWindow must succeed before edits reach the native side.
    /// </summary>
    public class CaptureSettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handle passed as the first argument to every native call. The constructor seeds it from
        /// the table and LoadWindow replaces it with the caller's value.
        /// </summary>
        private uint m_ptrX2Instance;
        /// <summary>
        /// Managed copy of the page entry. Its Length scales between the track bar position and
        /// m_flCameraAngle and caps the upward step in btnSavePresetB_Click.
        /// </summary>
        private Native.NativeMethods.PageEntry m_recConfigData;
        /// <summary>
        /// Working copy that the controls edit. Only ApplyVidCapConf pushes it to the native side.
        /// </summary>
        private Native.NativeMethods.CaptureOptions m_recVidCapConfData;
        /// <summary>
        /// Second copy unmarshalled from the same pointer at load. Cancel and Reset write it back,
        /// undoing any ApplyVidCapConf calls made while the dialog was open.
        /// </summary>
        private Native.NativeMethods.CaptureOptions m_recVidCapDefData;
        /// <summary>
        /// HandleCameraResolutionChanged returns at once while m_bUpdating or m_bLoading is set.
        /// m_bRefreshPending is set there and is consumed by timePreview_Tick.
        /// </summary>
        private bool m_bUpdating, m_bLoading, m_bRefreshPending;
        /// <summary>
        /// Set only after both native records were read. Until then, ApplyVidCapConf and the Cancel
        /// and Reset paths skip SetCaptureOptions.
        /// </summary>
        private bool m_bLoaded;
        /// <summary>
        /// Handle returned by StartPreview. Update, repaint and stop calls run only when it differs
        /// from a table marker value.
        /// </summary>
        private uint m_uiPreviewTimerid;
        /// <summary>
        /// Position along the page Length that keys the channel lookups for center, zoom and
        /// preview updates.
        /// </summary>
        private float m_flCameraAngle;
        /// <summary>
        /// One-shot flag armed at the end of LoadWindow and cleared by the first mouse move over
        /// the visible form or preview.
        /// </summary>
        private bool m_blRefreshOnMouseMove;
        /// <summary>
        /// Full width and height read from channel values. They set the spin box steps and maxima
        /// and the defaults applied by btnBackgroundColorB_Click and btnW2SArgColorB_Click.
        /// </summary>
        private double m_dblFullWidth, m_dblFullHeight;
        /// <summary>
        /// Selects the mode. When set, center and zoom come from channels and the track bar and
        /// step buttons are enabled. Otherwise the text boxes and checkbox are enabled and their
        /// parsed contents are used.
        /// </summary>
        private bool m_blAutoPosition;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picPreviewPB;
        private System.Windows.Forms.TrackBar trkCameraAngle;
        private System.Windows.Forms.Label lblCameraAngle;
        private System.Windows.Forms.Label lblCameraResolutionX;
        private System.Windows.Forms.Label lblCameraResolutionY;
        private System.Windows.Forms.Button btnOkayB;
        private System.Windows.Forms.Button btnCancelB;
        private System.Windows.Forms.Label lblFOVH;
        private System.Windows.Forms.Label lblFOVV;
        private System.Windows.Forms.NumericUpDown numFOVH;
        private System.Windows.Forms.NumericUpDown numFOVV;
        private System.Windows.Forms.Timer timePreview;
        private System.Windows.Forms.NumericUpDown numResY;
        private System.Windows.Forms.Label lblOutputResolutionA;
        private System.Windows.Forms.Button btnBackgroundColorB;
        private System.Windows.Forms.Button btnW2SArgColorB;
        private System.Windows.Forms.Button btnSavePresetB;
        private System.Windows.Forms.Button btnLoadPresetB;
        private System.Windows.Forms.ImageList img_ImageListImages;
        private System.Windows.Forms.CheckBox bChkMatchRenderSize;
        private System.Windows.Forms.Label lblAutoCutOff;
        private System.Windows.Forms.TextBox txtCutoffTopBox;
        private System.Windows.Forms.TextBox txtCutoffBottomBox;
        private System.Windows.Forms.TextBox txtCutOffRelativeBox;
        private System.Windows.Forms.Label lblCutoffTop;
        private System.Windows.Forms.Label lblCutoffBottom;
        private System.Windows.Forms.Label lblCutOffRelative;
        private System.Windows.Forms.RadioButton bPerspectiveLHradio;
        private System.Windows.Forms.RadioButton bPerspectiveRHradio;
        private System.Windows.Forms.CheckBox bChkCameraInvertX;
        private System.Windows.Forms.ToolTip tooltipTooltip;
        private System.Windows.Forms.Button btnResetOriginalB;
        private System.Windows.Forms.Label lblPresets;
        private System.Windows.Forms.ComboBox cmbCameraResolutionY;
        /// <summary>
        /// Seeds fields from the table, builds the controls, then applies two control-style
        /// settings whose flags and values also come from the table.
        /// </summary>
        public CaptureSettingsForm()
        {
            m_ptrX2Instance=(uint)ConstantTable.GetInt(46272);
            m_uiPreviewTimerid=(uint)ConstantTable.GetInt(46276);
            m_dblFullWidth=ConstantTable.GetDouble(46280);
            m_dblFullHeight=ConstantTable.GetDouble(46288);
            m_blAutoPosition=ConstantTable.GetInt(46296)!=0;
            InitializeComponent();
            SpinBoxWrite.Clear(this);
            this.SetStyle((ControlStyles)ConstantTable.GetInt(46300),ConstantTable.GetInt(46304)!=0);
            this.SetStyle((ControlStyles)ConstantTable.GetInt(46308),ConstantTable.GetInt(46312)!=0);
        }
        /// <summary>
        /// Must run before the dialog is used. If either native pointer equals its table marker, it
        /// reports invalid data and returns with m_bLoaded still clear, so later write-backs are
        /// skipped.
        /// </summary>
        public void LoadWindow(uint uicX2Instance)
        {
            m_ptrX2Instance=uicX2Instance;
            m_flCameraAngle=ConstantTable.GetFloat(44564);
            IntPtr pConfigData=Native.NativeMethods.GetPageEntry(m_ptrX2Instance);
            if(pConfigData == new IntPtr(ConstantTable.GetInt(44568)))
            {
                Native.ErrorHandling.ReportInvalidData();
                return;
            }
            // PtrToStructure copies the native record into a managed struct, so edits to
            // m_recConfigData stay local.
            m_recConfigData=(Native.NativeMethods.PageEntry)Marshal.PtrToStructure(pConfigData,typeof(Native.NativeMethods.PageEntry));
            IntPtr pVidCapConfData=Native.NativeMethods.GetCaptureOptions(m_ptrX2Instance);
            if(pVidCapConfData == new IntPtr(ConstantTable.GetInt(44572)))
            {
                Native.ErrorHandling.ReportInvalidData();
                return;
            }
            // Unmarshalling the same pointer twice yields two independent struct values: this one
            // is edited and the next is kept for restore.
            m_recVidCapConfData=(Native.NativeMethods.CaptureOptions)Marshal.PtrToStructure(pVidCapConfData,typeof(Native.NativeMethods.CaptureOptions));
            m_recVidCapDefData=(Native.NativeMethods.CaptureOptions)Marshal.PtrToStructure(pVidCapConfData,typeof(Native.NativeMethods.CaptureOptions));
            // Set only once both records have been read without hitting the marker value.
            m_bLoaded=true;
            // Both guards are reassigned again later in this method. Until then, the flag values
            // read here decide whether control writes below re-enter
            // HandleCameraResolutionChanged.
            m_bUpdating=ConstantTable.GetInt(44576)!=0;
            m_bLoading=ConstantTable.GetInt(44580)!=0;
            // An angle below the table floor is replaced with a table default before numFOVH shows
            // it.
            if(m_recVidCapConfData.Angle<ConstantTable.GetFloat(44584))
            {
                m_recVidCapConfData.Angle=ConstantTable.GetFloat(44588);
            }
            Native.SetNumericValue(numFOVH,(decimal)(float)m_recVidCapConfData.Angle);
            m_dblFullWidth=Native.Buffers.GetChannelValue(m_ptrX2Instance,ConstantTable.GetFloat(44592),(uint)ConstantTable.GetInt(44596),(uint)ConstantTable.GetInt(44600));
            m_dblFullHeight=Native.Buffers.GetChannelValue(m_ptrX2Instance,ConstantTable.GetFloat(44604),(uint)ConstantTable.GetInt(44608),(uint)ConstantTable.GetInt(44612));

            // A full width above the threshold gives a step that is a fraction of the width.
            // Otherwise the step is a fixed decimal built from the lo, mid, hi, sign and scale
            // parts that decimal's five-argument constructor takes.
            if(m_dblFullWidth>ConstantTable.GetDouble(44616))
            {
                numFOVV.Increment=(decimal)(m_dblFullWidth/ConstantTable.GetDouble(44624));
            }
            else
            {
                numFOVV.Increment=new decimal(ConstantTable.GetInt(44632),ConstantTable.GetInt(44636),ConstantTable.GetInt(44640),ConstantTable.GetInt(44644)!=0,(byte)ConstantTable.GetInt(44648));
            }
            // Value is moved to Minimum first. A NumericUpDown pulls Value down when Maximum drops
            // below it, so resetting first keeps a stale Value from being clamped when the new
            // Maximum is assigned.
            numFOVV.Value=numFOVV.Minimum;
            // The maximum falls back in stages. First it tries full width over a divisor, then the
            // stored Width times a factor, then Minimum plus a fixed table step. Each fallback
            // runs only when the previous candidate is not above Minimum.
            decimal calculation=(decimal)(m_dblFullWidth/ConstantTable.GetDouble(44652));
            if(calculation <= numFOVV.Minimum)
            {
                calculation=(decimal)(m_recVidCapConfData.Width*ConstantTable.GetDouble(44660));
                if(calculation <= numFOVV.Minimum)
                {
                    calculation=numFOVV.Minimum + new decimal(ConstantTable.GetInt(44668));
                }
            }
            numFOVV.Maximum=calculation;

            // Same step, reset and staged-maximum logic as for numFOVV, using full height and the
            // stored Height for numResY.
            if(m_dblFullHeight>ConstantTable.GetDouble(44672))
            {
                numResY.Increment=(decimal)(m_dblFullHeight/ConstantTable.GetDouble(44680));
            }
            else
            {
                numResY.Increment=new decimal(ConstantTable.GetInt(44688),ConstantTable.GetInt(44692),ConstantTable.GetInt(44696),ConstantTable.GetInt(44700)!=0,(byte)ConstantTable.GetInt(44704));
            }
            numResY.Value=numResY.Minimum;
            calculation=(decimal)(m_dblFullHeight/ConstantTable.GetDouble(44708));
            if(calculation <= numResY.Minimum)
            {
                calculation=(decimal)(m_recVidCapConfData.Height*ConstantTable.GetDouble(44716));
                if(calculation <= numResY.Minimum)
                {
                    calculation=numResY.Minimum + new decimal(ConstantTable.GetInt(44724));
                }
            }
            numResY.Maximum=calculation;

            // A stored width at or below the threshold is replaced by the computed default.
            // btnBackgroundColorB_Click clamps that default into numFOVV's range before showing
            // it; otherwise the stored width is shown.
            if(m_recVidCapConfData.Width<=ConstantTable.GetDouble(44728))
            {
                btnBackgroundColorB_Click(null,EventArgs.Empty);
            }
            else
            {
                Native.SetNumericValue(numFOVV,(decimal)m_recVidCapConfData.Width);
            }
            // Same choice for height, using btnW2SArgColorB_Click and numResY.
            if(m_recVidCapConfData.Height<=ConstantTable.GetDouble(44736))
            {
                btnW2SArgColorB_Click(null,EventArgs.Empty);
            }
            else
            {
                Native.SetNumericValue(numResY,(decimal)m_recVidCapConfData.Height);
            }
            // One masked bit of Flags decides the match-render-size checkbox. Whether the
            // resulting CheckedChanged writes anything back depends on m_bUpdating at this point.
            if((m_recVidCapConfData.Flags&ConstantTable.GetInt(44744))==ConstantTable.GetInt(44748))
            {
                bChkMatchRenderSize.Checked=ConstantTable.GetInt(44752)!=0;
            }
            else
            {
                bChkMatchRenderSize.Checked=ConstantTable.GetInt(44756)!=0;
            }
            // Another masked bit selects the mode. m_blAutoPosition and both radios are set
            // directly here rather than through UpdatePositionMode.
            if((m_recVidCapConfData.Flags&ConstantTable.GetInt(44760))==ConstantTable.GetInt(44764))
            {
                m_blAutoPosition=ConstantTable.GetInt(44768)!=0;
                bPerspectiveRHradio.Checked=ConstantTable.GetInt(44772)!=0;
                bPerspectiveLHradio.Checked=ConstantTable.GetInt(44776)!=0;
            }
            else
            {
                m_blAutoPosition=ConstantTable.GetInt(44780)!=0;
                bPerspectiveRHradio.Checked=ConstantTable.GetInt(44784)!=0;
                bPerspectiveLHradio.Checked=ConstantTable.GetInt(44788)!=0;
            }
            // Below the level threshold, the preset label and preset combo box are hidden.
            if(Native.Level<(uint)ConstantTable.GetInt(44792))
            {
                lblPresets.Visible=ConstantTable.GetInt(44796)!=0;
                cmbCameraResolutionY.Visible=ConstantTable.GetInt(44800)!=0;
            }
            // Cleared on every load so calling LoadWindow again does not duplicate titles.
            cmbCameraResolutionY.Items.Clear();
            cmbCameraResolutionY.Text="";

            // Presets are walked from a start offset by a fixed stride up to a limit. The loop
            // stops early when the returned pointer equals the marker. The request at offset zero
            // uses a different size from the rest. Each found record is copied into a WindowEntry
            // and its Title added to the list.
            if(Native.Level>=(uint)ConstantTable.GetInt(44804))
            {
                uint nOffset=(uint)ConstantTable.GetInt(44808);
                for(;nOffset<(uint)ConstantTable.GetInt(44828);nOffset+=(uint)ConstantTable.GetInt(44824))
                {
                    uint nSize=(uint)ConstantTable.GetInt(44812);
                    if(nOffset==0)
                    {
                        nSize=(uint)ConstantTable.GetInt(44816);
                    }
                    IntPtr pCurrentPreset=Native.ResourceApi.GetPresetPointer(m_ptrX2Instance,nOffset,nSize);
                    if(pCurrentPreset == new IntPtr(ConstantTable.GetInt(44820)))
                    {
                        break;
                    }
                    WindowEntry recPreset=(WindowEntry)Marshal.PtrToStructure(pCurrentPreset,typeof(WindowEntry));
                    cmbCameraResolutionY.Items.Add(Native.CharsToString(recPreset.Title));
                }
                // When the loop ends with nOffset still zero, as when the lookup at offset zero
                // returns the marker, a single table text is listed instead.
                if(nOffset==0)
                {
                    cmbCameraResolutionY.Items.Add(StringTable.GetText(65341));
                }
            }
            // Final load sequence: reset the update guard, lay out fields and restart the preview,
            // reset the loading guard, arm the mouse-move refresh, then recompute once.
            m_bUpdating=ConstantTable.GetInt(44832)!=0;
            SetCameraResolutionFields();
            m_bLoading=ConstantTable.GetInt(44836)!=0;
            m_blRefreshOnMouseMove=ConstantTable.GetInt(44840)!=0;
            HandleCameraResolutionChanged(ConstantTable.GetInt(44844)!=0);
        }
        /// <summary>
        /// Enables controls by mode and restarts the preview with mode-specific arguments. In auto
        /// mode it moves m_flCameraAngle to the sampled position nearest the stored center. In
        /// manual mode it fills the text boxes from the stored values.
        /// </summary>
        private void SetCameraResolutionFields()
        {
            Cursor.Current=Cursors.WaitCursor;
            // Each text box and the checkbox is enabled by comparing the mode as 0 or 1 with a
            // table value. The track bar and step buttons take the mode directly.
            txtCutoffTopBox.Enabled=(m_blAutoPosition?1:0)==ConstantTable.GetInt(44848);
            txtCutoffBottomBox.Enabled=(m_blAutoPosition?1:0)==ConstantTable.GetInt(44852);
            txtCutOffRelativeBox.Enabled=(m_blAutoPosition?1:0)==ConstantTable.GetInt(44856);
            bChkCameraInvertX.Enabled=(m_blAutoPosition?1:0)==ConstantTable.GetInt(44860);
            trkCameraAngle.Enabled=m_blAutoPosition;
            btnLoadPresetB.Enabled=m_blAutoPosition;
            btnSavePresetB.Enabled=m_blAutoPosition;
            // Any running preview is stopped before a new one starts, so the stored handle is
            // never overwritten while its preview still runs.
            KillPreviewTimer();
            if(m_blAutoPosition)
            {
                // The sample count comes from a channel, and the nearest-point search runs only
                // when it exceeds the threshold.
                int nCount=(int)Native.Buffers.GetChannelValue(m_ptrX2Instance,ConstantTable.GetFloat(44864),(uint)ConstantTable.GetInt(44868),(uint)ConstantTable.GetInt(44872));
                if(nCount>ConstantTable.GetInt(44876))
                {
                    // If no sample beats the starting distance, the position read here becomes the
                    // angle.
                    double dblBestDistance=ConstantTable.GetDouble(44880);
                    double dblBestPosition=Native.Buffers.GetChannelValue(m_ptrX2Instance,ConstantTable.GetFloat(44888),(uint)ConstantTable.GetInt(44892),(uint)ConstantTable.GetInt(44896));
                    // The loop is bounded both by a table maximum and by nCount, whichever is
                    // reached first.
                    for(int i=ConstantTable.GetInt(44900);i<=ConstantTable.GetInt(44932)&&i<=nCount;i+=ConstantTable.GetInt(44928))
                    {
                        double dblPosition=Native.Buffers.GetChannelValue(m_ptrX2Instance,i,(uint)ConstantTable.GetInt(44904),(uint)ConstantTable.GetInt(44908));
                        double dblX=Native.Buffers.GetChannelValue(m_ptrX2Instance,(float)dblPosition,(uint)ConstantTable.GetInt(44912),(uint)ConstantTable.GetInt(44916));
                        double dblY=Native.Buffers.GetChannelValue(m_ptrX2Instance,(float)dblPosition,(uint)ConstantTable.GetInt(44920),(uint)ConstantTable.GetInt(44924));
                        double dblDeltaX=dblX-m_recVidCapConfData.CenterX;
                        double dblDeltaY=dblY-m_recVidCapConfData.CenterY;
                        // Squared distance suffices because only comparisons are made. For
                        // example, center (10, 20) and sample (13, 24) give 9 + 16 = 25. The
                        // strict less-than keeps the earliest sample on ties.
                        double dblDistance=dblDeltaX*dblDeltaX+dblDeltaY*dblDeltaY;
                        if(dblDistance<dblBestDistance)
                        {
                            dblBestDistance=dblDistance;
                            dblBestPosition=dblPosition;
                        }
                    }
                    m_flCameraAngle=(float)dblBestPosition;
                }
                SyncCameraAngleTrackBar();
                // The preview draws into the picture box handle at its current size. The returned
                // handle is kept for later updates and for KillPreviewTimer.
                m_uiPreviewTimerid=Native.PreviewApi.StartPreview(m_ptrX2Instance,picPreviewPB.Handle,(uint)picPreviewPB.Width,(uint)picPreviewPB.Height,(uint)ConstantTable.GetInt(44936),(uint)ConstantTable.GetInt(44940));
            }
            else
            {
                // Center values are formatted with a format string taken from StringTable.
                txtCutoffTopBox.Text=m_recVidCapConfData.CenterX.ToString(StringTable.GetText(65386));
                txtCutoffBottomBox.Text=m_recVidCapConfData.CenterY.ToString(StringTable.GetText(65386));
                // The guard is saved and restored around the checkbox write, since
                // bChkCameraInvertX_CheckedChanged recomputes unless m_bUpdating is set.
                bool blOldUpdating=m_bUpdating;
                m_bUpdating=ConstantTable.GetInt(44944)!=0;
                // A zoom below the threshold shows a table text and sets the checkbox one way. Any
                // other zoom is shown as a formatted number with the checkbox set the other way.
                if(m_recVidCapConfData.Zoom<ConstantTable.GetFloat(44948))
                {
                    bChkCameraInvertX.Checked=ConstantTable.GetInt(44952)!=0;
                    txtCutOffRelativeBox.Text=StringTable.GetText(18408);
                }
                else
                {
                    bChkCameraInvertX.Checked=ConstantTable.GetInt(44956)!=0;
                    txtCutOffRelativeBox.Text=m_recVidCapConfData.Zoom.ToString(StringTable.GetText(65405));
                }
                m_bUpdating=blOldUpdating;
                m_uiPreviewTimerid=Native.PreviewApi.StartPreview(m_ptrX2Instance,picPreviewPB.Handle,(uint)picPreviewPB.Width,(uint)picPreviewPB.Height,(uint)ConstantTable.GetInt(44960),(uint)ConstantTable.GetInt(44964));
            }
            Cursor.Current=Cursors.Default;
        }
        /// <summary>
        /// Converts the angle to a track bar position as angle / Length * Maximum, truncated to int
        /// and clamped to the bar's range. For example, angle 3, Length 12 and Maximum 100 give 25.
        /// When Length is not above the threshold, a table position is used instead. The guard is
        /// saved, set and restored around the Value write, because trkCameraAngle_ValueChanged
        /// checks it before turning Value back into an angle.
        /// </summary>
        private void SyncCameraAngleTrackBar()
        {
            bool blOldUpdating=m_bUpdating;
            m_bUpdating=ConstantTable.GetInt(44968)!=0;
            int nValue;
            if(m_recConfigData.Length>ConstantTable.GetFloat(44972))
            {
                nValue=(int)(m_flCameraAngle/m_recConfigData.Length*trkCameraAngle.Maximum);
            }
            else
            {
                nValue=ConstantTable.GetInt(44976);
            }
            if(nValue<trkCameraAngle.Minimum)
            {
                nValue=trkCameraAngle.Minimum;
            }
            else if(nValue>trkCameraAngle.Maximum)
            {
                nValue=trkCameraAngle.Maximum;
            }
            trkCameraAngle.Value=nValue;
            m_bUpdating=blOldUpdating;
        }
        /// <summary>
        /// Recomputes using the table's default refresh flag.
        /// </summary>
        public void HandleCameraResolutionChanged()
        {
            HandleCameraResolutionChanged(ConstantTable.GetInt(44980)!=0);
        }
        /// <summary>
        /// Central recompute for both modes. In auto mode, center and zoom are read from three
        /// channels at m_flCameraAngle and only displayed. Nothing is written back here, so they
        /// reach the native side on OK or another ApplyVidCapConf call. In manual mode, the three
        /// text boxes are parsed and written back only if a value changed.
        /// </summary>
        public void HandleCameraResolutionChanged(bool blRefreshPreview)
        {
            if(m_bUpdating||m_bLoading)
            {
                return;
            }
            if(m_blAutoPosition)
            {
                m_recVidCapConfData.CenterX=Native.Buffers.GetChannelValue(m_ptrX2Instance,m_flCameraAngle,(uint)ConstantTable.GetInt(44984),(uint)ConstantTable.GetInt(44988));
                m_recVidCapConfData.CenterY=Native.Buffers.GetChannelValue(m_ptrX2Instance,m_flCameraAngle,(uint)ConstantTable.GetInt(44992),(uint)ConstantTable.GetInt(44996));
                m_recVidCapConfData.Zoom=(float)Native.Buffers.GetChannelValue(m_ptrX2Instance,m_flCameraAngle,(uint)ConstantTable.GetInt(45000),(uint)ConstantTable.GetInt(45004));
                txtCutoffTopBox.Text=m_recVidCapConfData.CenterX.ToString(StringTable.GetText(65386));
                txtCutoffBottomBox.Text=m_recVidCapConfData.CenterY.ToString(StringTable.GetText(65386));
                txtCutOffRelativeBox.Text=m_recVidCapConfData.Zoom.ToString(StringTable.GetText(65405));
                blRefreshPreview=ConstantTable.GetInt(45008)!=0;
            }
            else
            {
                double dblX=ConstantTable.GetDouble(45012);
                double dblY=ConstantTable.GetDouble(45020);
                float flZoom=ConstantTable.GetFloat(45028);
                try
                {
                    dblX=System.Convert.ToDouble(txtCutoffTopBox.Text);
                }
                catch(Exception)
                {
                    dblX=ConstantTable.GetDouble(45032);
                }
                try
                {
                    dblY=System.Convert.ToDouble(txtCutoffBottomBox.Text);
                }
                catch(Exception)
                {
                    dblY=ConstantTable.GetDouble(45040);
                }
                try
                {
                    flZoom=System.Convert.ToSingle(txtCutOffRelativeBox.Text);
                }
                catch(Exception)
                {
                    flZoom=ConstantTable.GetFloat(45048);
                }
                // A checked invert box overrides whatever was typed for zoom with a fixed table
                // value.
                if(bChkCameraInvertX.Checked)
                {
                    flZoom=ConstantTable.GetFloat(45052);
                }
                // Exact comparison. Unchanged input skips the write-back and leaves
                // blRefreshPreview as the caller passed it. Width, Height and Angle edits made
                // alone therefore stay in the working copy until something else calls
                // ApplyVidCapConf.
                if(dblX!=m_recVidCapConfData.CenterX||dblY!=m_recVidCapConfData.CenterY||flZoom!=m_recVidCapConfData.Zoom)
                {
                    m_recVidCapConfData.CenterX=dblX;
                    m_recVidCapConfData.CenterY=dblY;
                    m_recVidCapConfData.Zoom=flZoom;
                    ApplyVidCapConf();
                    blRefreshPreview=ConstantTable.GetInt(45056)!=0;
                }
            }
            // The redraw is deferred: the flag is picked up by timePreview_Tick.
            if(blRefreshPreview)
            {
                m_bRefreshPending=ConstantTable.GetInt(45060)!=0;
            }
        }
        /// <summary>
        /// Ors a table bit into Flags before each write-back, so every record this form writes
        /// carries that bit. The byte cast keeps only the low eight bits.
        /// </summary>
        private void ApplyVidCapConf()
        {
            m_recVidCapConfData.Flags=(byte)(m_recVidCapConfData.Flags|ConstantTable.GetInt(45064));
            if(m_bLoaded) Native.NativeMethods.SetCaptureOptions(m_ptrX2Instance,ref m_recVidCapConfData);
        }
        private void CaptureSettingsForm_Load(object sender,EventArgs e)
        {
        }
        /// <summary>
        /// Opens a file whose path comes from StringTable through Program.OpenFile.
        /// </summary>
        private void CaptureSettingsForm_HelpButtonClicked(object sender,CancelEventArgs e)
        {
            Program.OpenFile(StringTable.GetText(65412));
        }
        /// <summary>
        /// Recomputes from the current controls and writes the result back, even when the recompute
        /// already did so. It then stops the preview and hides the form instead of disposing it.
        /// </summary>
        private void btnOkay_Click(object sender,EventArgs e)
        {
            HandleCameraResolutionChanged();
            ApplyVidCapConf();
            KillPreviewTimer();
            DialogResult=(DialogResult)ConstantTable.GetInt(45068);
            Hide();
        }
        /// <summary>
        /// Writing back the load-time copy undoes any ApplyVidCapConf calls made while editing.
        /// </summary>
        private void btnCancelB_Click(object sender,EventArgs e)
        {
            if(m_bLoaded) Native.NativeMethods.SetCaptureOptions(m_ptrX2Instance,ref m_recVidCapDefData);
            KillPreviewTimer();
            DialogResult=(DialogResult)ConstantTable.GetInt(45072);
            Hide();
        }
        /// <summary>
        /// Masks Flags on the restore copy itself before writing it back, so a later Cancel on this
        /// instance also writes the masked flags.
        /// </summary>
        private void btnResetOriginalB_Click(object sender,EventArgs e)
        {
            m_recVidCapDefData.Flags=(byte)(m_recVidCapDefData.Flags&ConstantTable.GetInt(45076));
            if(m_bLoaded) Native.NativeMethods.SetCaptureOptions(m_ptrX2Instance,ref m_recVidCapDefData);
            KillPreviewTimer();
            DialogResult=(DialogResult)ConstantTable.GetInt(45080);
            Hide();
        }
        /// <summary>
        /// A close with the table's close reason is handled as Cancel, restoring the load-time
        /// options.
        /// </summary>
        private void HandleCloseButton(object sender,FormClosedEventArgs e)
        {
            if((int)e.CloseReason==ConstantTable.GetInt(45084))
            {
                btnCancelB_Click(sender,EventArgs.Empty);
            }
        }
        /// <summary>
        /// Runs the deferred redraw only when a refresh is pending and both the form and the
        /// preview are visible. Requests raised between ticks collapse into one flag, so at most
        /// one update happens per tick.
        /// </summary>
        private void timePreview_Tick(object sender,EventArgs e)
        {
            if(m_bRefreshPending)
            {
                if(this.Visible)
                {
                    if(picPreviewPB.Visible)
                    {
                        m_bRefreshPending=ConstantTable.GetInt(45088)!=0;
                        if((int)m_uiPreviewTimerid!=ConstantTable.GetInt(45092))
                        {
                            Native.PreviewApi.UpdatePreview(m_uiPreviewTimerid,m_flCameraAngle,(uint)ConstantTable.GetInt(45096),(uint)ConstantTable.GetInt(45100));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shared by the form and picture box Paint handlers. It does nothing until a preview
        /// handle exists.
        /// </summary>
        private void RepaintPreview()
        {
            if((int)m_uiPreviewTimerid!=ConstantTable.GetInt(45104))
            {
                Native.PreviewApi.RepaintPreview(m_uiPreviewTimerid);
            }
        }
        /// <summary>
        /// Stops the native preview and stores a table value in the handle. Every mode switch and
        /// every dialog exit path calls this.
        /// </summary>
        private void KillPreviewTimer()
        {
            if((int)m_uiPreviewTimerid!=ConstantTable.GetInt(45108))
            {
                Native.PreviewApi.StopPreview(m_uiPreviewTimerid);
                m_uiPreviewTimerid=(uint)ConstantTable.GetInt(45112);
            }
        }
        private void HandlePreviewDisplay(object sender,PaintEventArgs e)
        {
            RepaintPreview();
        }
        private void picPreviewPB_Paint(object sender,PaintEventArgs e)
        {
            RepaintPreview();
        }
        /// <summary>
        /// Maps the bar back to an angle with float division, so the result is not truncated. For
        /// example, Value 25, Maximum 100 and Length 8 give 2.0.
        /// </summary>
        private void trkCameraAngle_ValueChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            m_flCameraAngle=(float)trkCameraAngle.Value/(float)trkCameraAngle.Maximum*m_recConfigData.Length;
            HandleCameraResolutionChanged();
        }
        private void trkCameraAngle_Scroll(object sender,EventArgs e)
        {
        }
        /// <summary>
        /// Steps the angle down by a table amount and clamps it to a floor, then moves the bar and
        /// recomputes.
        /// </summary>
        private void btnLoadPresetB_Click(object sender,EventArgs e)
        {
            m_flCameraAngle-=ConstantTable.GetFloat(45116);
            if(m_flCameraAngle<ConstantTable.GetFloat(45120))
            {
                m_flCameraAngle=ConstantTable.GetFloat(45124);
            }
            SyncCameraAngleTrackBar();
            HandleCameraResolutionChanged();
        }
        /// <summary>
        /// Steps the angle up by a table amount and caps it at Length, then moves the bar and
        /// recomputes.
        /// </summary>
        private void btnSavePresetB_Click(object sender,EventArgs e)
        {
            m_flCameraAngle+=ConstantTable.GetFloat(45128);
            if(m_flCameraAngle>m_recConfigData.Length)
            {
                m_flCameraAngle=m_recConfigData.Length;
            }
            SyncCameraAngleTrackBar();
            HandleCameraResolutionChanged();
        }
        /// <summary>
        /// Only the first mouse move after loading, while the form is visible, triggers a
        /// recompute.
        /// </summary>
        private void HandleMouseMove(object sender,MouseEventArgs e)
        {
            if(m_blRefreshOnMouseMove)
            {
                if(this.Visible)
                {
                    m_blRefreshOnMouseMove=ConstantTable.GetInt(45132)!=0;
                    HandleCameraResolutionChanged();
                }
            }
        }
        private void picPreviewPB_MouseMove(object sender,MouseEventArgs e)
        {
            HandleMouseMove(sender,e);
        }
        /// <summary>
        /// Spin box edits go straight into the working copy before the shared recompute.
        /// </summary>
        private void numFOVV_ValueChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            m_recVidCapConfData.Width=(double)numFOVV.Value;
            HandleCameraResolutionChanged();
        }
        private void numResY_ValueChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            m_recVidCapConfData.Height=(double)numResY.Value;
            HandleCameraResolutionChanged();
        }
        private void numFOVH_ValueChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            m_recVidCapConfData.Angle=(float)numFOVH.Value;
            HandleCameraResolutionChanged();
        }
        /// <summary>
        /// Sets Width to full width over a divisor and clamps it into numFOVV's range, because
        /// assigning an out-of-range Value throws. If the clamped value differs from the current
        /// one, numFOVV_ValueChanged runs and, when m_bUpdating is clear, replaces Width with the
        /// clamped number.
        /// </summary>
        private void btnBackgroundColorB_Click(object sender,EventArgs e)
        {
            m_recVidCapConfData.Width=m_dblFullWidth/ConstantTable.GetDouble(45136);
            decimal decWidth=(decimal)m_recVidCapConfData.Width;
            if(decWidth < numFOVV.Minimum)
            {
                decWidth=numFOVV.Minimum;
            }
            else if(decWidth > numFOVV.Maximum)
            {
                decWidth=numFOVV.Maximum;
            }
            numFOVV.Value=decWidth;
        }
        /// <summary>
        /// Height counterpart, using full height and numResY.
        /// </summary>
        private void btnW2SArgColorB_Click(object sender,EventArgs e)
        {
            m_recVidCapConfData.Height=m_dblFullHeight/ConstantTable.GetDouble(45144);
            decimal decHeight=(decimal)m_recVidCapConfData.Height;
            if(decHeight < numResY.Minimum)
            {
                decHeight=numResY.Minimum;
            }
            else if(decHeight > numResY.Maximum)
            {
                decHeight=numResY.Maximum;
            }
            numResY.Value=decHeight;
        }
        /// <summary>
        /// Sets the flag bit with an OR or clears it with an AND mask. The change is written back
        /// immediately only in manual mode; in auto mode it waits for OK.
        /// </summary>
        private void chkMaintainCameraAspectFromConfig_CheckedChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            if(bChkMatchRenderSize.Checked)
            {
                m_recVidCapConfData.Flags=(byte)(m_recVidCapConfData.Flags|ConstantTable.GetInt(45152));
            }
            else
            {
                m_recVidCapConfData.Flags=(byte)(m_recVidCapConfData.Flags&ConstantTable.GetInt(45156));
            }
            if(!m_blAutoPosition)
            {
                ApplyVidCapConf();
                HandleCameraResolutionChanged(ConstantTable.GetInt(45160)!=0);
            }
        }
        /// <summary>
        /// Looks up the selected title using the same offset-zero size as LoadWindow. The first
        /// record with an equal title wins, since string equality here is ordinal and
        /// case-sensitive. Reaching the marker pointer without a match leaves everything unchanged.
        /// On a match, the preset's offsets become the center and zoom takes a table value before
        /// the write-back.
        /// </summary>
        private void cmbCameraResolutionY_SelectedIndexChanged(object sender,EventArgs e)
        {
            if(Native.Level<(uint)ConstantTable.GetInt(45164))
            {
                return;
            }
            if(m_bUpdating)
            {
                return;
            }
            // An empty title is used when nothing is selected. Titles at or below the length
            // limit are ignored.
            string szTitle="";
            if(cmbCameraResolutionY.SelectedItem!=null)
            {
                szTitle=cmbCameraResolutionY.SelectedItem.ToString();
            }
            if(szTitle!=null)
            {
                if(szTitle.Length>ConstantTable.GetInt(45168))
                {
                    for(uint nStructOffset=(uint)ConstantTable.GetInt(45172);nStructOffset<(uint)ConstantTable.GetInt(45212);nStructOffset+=(uint)ConstantTable.GetInt(45208))
                    {
                        IntPtr pCurrentPreset=Native.ResourceApi.GetPresetPointer(m_ptrX2Instance,nStructOffset,nStructOffset==0?(uint)ConstantTable.GetInt(44816):(uint)ConstantTable.GetInt(45176));
                        if(pCurrentPreset == new IntPtr(ConstantTable.GetInt(45180)))
                        {
                            return;
                        }
                        WindowEntry recPreset=(WindowEntry)Marshal.PtrToStructure(pCurrentPreset,typeof(WindowEntry));
                        if(szTitle == Native.CharsToString(recPreset.Title))
                        {
                            // OffsetX feeds CenterX and OffsetY feeds CenterY, whatever order the
                            // struct declares them in.
                            m_recVidCapConfData.CenterX=recPreset.OffsetX;
                            m_recVidCapConfData.CenterY=recPreset.OffsetY;
                            m_recVidCapConfData.Zoom=ConstantTable.GetFloat(45184);
                            ApplyVidCapConf();
                            if(m_blAutoPosition)
                            {
                                // The radios are switched under the guard so their handlers skip,
                                // then UpdatePositionMode runs once directly.
                                m_bUpdating=ConstantTable.GetInt(45188)!=0;
                                bPerspectiveRHradio.Checked=ConstantTable.GetInt(45192)!=0;
                                bPerspectiveLHradio.Checked=ConstantTable.GetInt(45196)!=0;
                                m_bUpdating=ConstantTable.GetInt(45200)!=0;
                                UpdatePositionMode();
                                return;
                            }
                            SetCameraResolutionFields();
                            HandleCameraResolutionChanged(ConstantTable.GetInt(45204)!=0);
                            return;
                        }
                    }
                }
            }
        }
        private void bPerspectiveLHradio_CheckedChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            UpdatePositionMode();
        }
        private void bPerspectiveRHradio_CheckedChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            UpdatePositionMode();
        }
        /// <summary>
        /// Reads only the RH radio's state. Both radio handlers can fire during one switch, one
        /// unchecking and one checking, and each call reaches the same result. The combo text is
        /// cleared between guard writes, since a text change can alter the selection and raise
        /// cmbCameraResolutionY_SelectedIndexChanged.
        /// </summary>
        private void UpdatePositionMode()
        {
            if(bPerspectiveRHradio.Checked)
            {
                m_blAutoPosition=ConstantTable.GetInt(45216)!=0;
                m_recVidCapConfData.Flags=(byte)(m_recVidCapConfData.Flags|ConstantTable.GetInt(45220));
            }
            else
            {
                m_blAutoPosition=ConstantTable.GetInt(45224)!=0;
                m_recVidCapConfData.Flags=(byte)(m_recVidCapConfData.Flags&ConstantTable.GetInt(45228));
            }
            m_bUpdating=ConstantTable.GetInt(45232)!=0;
            cmbCameraResolutionY.Text="";
            m_bUpdating=ConstantTable.GetInt(45236)!=0;
            SetCameraResolutionFields();
            HandleCameraResolutionChanged(ConstantTable.GetInt(45240)!=0);
        }
        /// <summary>
        /// Two table key codes mark the key handled and recompute immediately. The Leave handlers
        /// also recompute, so typed values apply when focus moves.
        /// </summary>
        private void txtCutoffBottomBox_KeyDown(object sender,KeyEventArgs e)
        {
            if((int)e.KeyCode==ConstantTable.GetInt(45244)||(int)e.KeyCode==ConstantTable.GetInt(45248))
            {
                e.Handled=ConstantTable.GetInt(45252)!=0;
                HandleCameraResolutionChanged();
            }
        }
        private void txtCutoffBottomBox_Leave(object sender,EventArgs e)
        {
            HandleCameraResolutionChanged();
        }
        private void txtCutoffTopBox_KeyDown(object sender,KeyEventArgs e)
        {
            if((int)e.KeyCode==ConstantTable.GetInt(45256)||(int)e.KeyCode==ConstantTable.GetInt(45260))
            {
                e.Handled=ConstantTable.GetInt(45264)!=0;
                HandleCameraResolutionChanged();
            }
        }
        private void txtCutoffTopBox_Leave(object sender,EventArgs e)
        {
            HandleCameraResolutionChanged();
        }
        /// <summary>
        /// After every key, not only the trigger keys, the invert checkbox is set from the table
        /// under the guard. Typing a zoom thus overrides the checkbox without running its handler.
        /// </summary>
        private void txtChangeResolutionY_KeyDown(object sender,KeyEventArgs e)
        {
            if((int)e.KeyCode==ConstantTable.GetInt(45268)||(int)e.KeyCode==ConstantTable.GetInt(45272))
            {
                e.Handled=ConstantTable.GetInt(45276)!=0;
                HandleCameraResolutionChanged();
            }
            m_bUpdating=ConstantTable.GetInt(45280)!=0;
            bChkCameraInvertX.Checked=ConstantTable.GetInt(45284)!=0;
            m_bUpdating=ConstantTable.GetInt(45288)!=0;
        }
        private void txtChangeResolutionY_Leave(object sender,EventArgs e)
        {
            HandleCameraResolutionChanged();
        }
        private void bChkCameraInvertX_CheckedChanged(object sender,EventArgs e)
        {
            if(m_bUpdating)
            {
                return;
            }
            HandleCameraResolutionChanged();
        }
        /// <summary>
        /// components owns the timer, image list and tooltip. The base Form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components!=null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and places the controls from table values. Each event handler is attached after
        /// the control's initial Value, Checked or Maximum write, so those first writes raise no
        /// handler. If the image stream resource is missing, two blank 16 by 16 bitmaps are added
        /// so the list has entries when keys are assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.components=new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(CaptureSettingsForm));
            this.picPreviewPB=new System.Windows.Forms.PictureBox();
            this.trkCameraAngle=new System.Windows.Forms.TrackBar();
            this.lblCameraAngle=new System.Windows.Forms.Label();
            this.lblCameraResolutionX=new System.Windows.Forms.Label();
            this.lblCameraResolutionY=new System.Windows.Forms.Label();
            this.btnOkayB=new System.Windows.Forms.Button();
            this.btnCancelB=new System.Windows.Forms.Button();
            this.lblFOVH=new System.Windows.Forms.Label();
            this.lblFOVV=new System.Windows.Forms.Label();
            this.numFOVH=new System.Windows.Forms.NumericUpDown();
            this.numFOVV=new System.Windows.Forms.NumericUpDown();
            this.timePreview=new System.Windows.Forms.Timer(this.components);
            this.numResY=new System.Windows.Forms.NumericUpDown();
            this.lblOutputResolutionA=new System.Windows.Forms.Label();
            this.btnBackgroundColorB=new System.Windows.Forms.Button();
            this.btnW2SArgColorB=new System.Windows.Forms.Button();
            this.btnSavePresetB=new System.Windows.Forms.Button();
            this.img_ImageListImages=new System.Windows.Forms.ImageList(this.components);
            this.btnLoadPresetB=new System.Windows.Forms.Button();
            this.bChkMatchRenderSize=new System.Windows.Forms.CheckBox();
            this.lblAutoCutOff=new System.Windows.Forms.Label();
            this.txtCutoffTopBox=new System.Windows.Forms.TextBox();
            this.txtCutoffBottomBox=new System.Windows.Forms.TextBox();
            this.txtCutOffRelativeBox=new System.Windows.Forms.TextBox();
            this.lblCutoffTop=new System.Windows.Forms.Label();
            this.lblCutoffBottom=new System.Windows.Forms.Label();
            this.lblCutOffRelative=new System.Windows.Forms.Label();
            this.bPerspectiveLHradio=new System.Windows.Forms.RadioButton();
            this.bPerspectiveRHradio=new System.Windows.Forms.RadioButton();
            this.bChkCameraInvertX=new System.Windows.Forms.CheckBox();
            this.tooltipTooltip=new System.Windows.Forms.ToolTip(this.components);
            this.btnResetOriginalB=new System.Windows.Forms.Button();
            this.lblPresets=new System.Windows.Forms.Label();
            this.cmbCameraResolutionY=new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkCameraAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFOVH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFOVV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numResY)).BeginInit();
            this.SuspendLayout();
            // 
            // picPreviewPB
            // 
            this.picPreviewPB.BackColor=System.Drawing.Color.Black;
            this.picPreviewPB.Location=new System.Drawing.Point(ConstantTable.GetInt(45292),ConstantTable.GetInt(45296));
            this.picPreviewPB.Name=StringTable.GetText(8320);
            this.picPreviewPB.Size=new System.Drawing.Size(ConstantTable.GetInt(45300),ConstantTable.GetInt(45304));
            this.picPreviewPB.TabIndex=ConstantTable.GetInt(45308);
            this.picPreviewPB.TabStop=ConstantTable.GetInt(45312)!=0;
            this.picPreviewPB.Paint+=new System.Windows.Forms.PaintEventHandler(this.picPreviewPB_Paint);
            this.picPreviewPB.MouseMove+=new System.Windows.Forms.MouseEventHandler(this.picPreviewPB_MouseMove);
            // 
            // trkCameraAngle
            // 
            this.trkCameraAngle.AutoSize=ConstantTable.GetInt(45316)!=0;
            this.trkCameraAngle.LargeChange=ConstantTable.GetInt(45320);
            this.trkCameraAngle.Location=new System.Drawing.Point(ConstantTable.GetInt(45324),ConstantTable.GetInt(45328));
            this.trkCameraAngle.Maximum=ConstantTable.GetInt(45332);
            this.trkCameraAngle.Name=StringTable.GetText(65463);
            this.trkCameraAngle.Size=new System.Drawing.Size(ConstantTable.GetInt(45336),ConstantTable.GetInt(45340));
            this.trkCameraAngle.TabIndex=ConstantTable.GetInt(45344);
            this.trkCameraAngle.TickStyle=(System.Windows.Forms.TickStyle)ConstantTable.GetInt(45348);
            this.tooltipTooltip.SetToolTip(this.trkCameraAngle,StringTable.GetText(65476));
            this.trkCameraAngle.Scroll+=new System.EventHandler(this.trkCameraAngle_Scroll);
            this.trkCameraAngle.ValueChanged+=new System.EventHandler(this.trkCameraAngle_ValueChanged);
            // 
            // lblCameraAngle
            // 
            this.lblCameraAngle.AutoSize=ConstantTable.GetInt(45352)!=0;
            this.lblCameraAngle.Location=new System.Drawing.Point(ConstantTable.GetInt(45356),ConstantTable.GetInt(45360));
            this.lblCameraAngle.Name=StringTable.GetText(65599);
            this.lblCameraAngle.Size=new System.Drawing.Size(ConstantTable.GetInt(45364),ConstantTable.GetInt(45368));
            this.lblCameraAngle.TabIndex=ConstantTable.GetInt(45372);
            this.lblCameraAngle.Text=StringTable.GetText(65614);
            // 
            // lblCameraResolutionX
            // 
            this.lblCameraResolutionX.AutoSize=ConstantTable.GetInt(45376)!=0;
            this.lblCameraResolutionX.Location=new System.Drawing.Point(ConstantTable.GetInt(45380),ConstantTable.GetInt(45384));
            this.lblCameraResolutionX.Name=StringTable.GetText(65637);
            this.lblCameraResolutionX.Size=new System.Drawing.Size(ConstantTable.GetInt(45388),ConstantTable.GetInt(45392));
            this.lblCameraResolutionX.TabIndex=ConstantTable.GetInt(45396);
            this.lblCameraResolutionX.Text=StringTable.GetText(65652);
            // 
            // lblCameraResolutionY
            // 
            this.lblCameraResolutionY.AutoSize=ConstantTable.GetInt(45400)!=0;
            this.lblCameraResolutionY.Location=new System.Drawing.Point(ConstantTable.GetInt(45404),ConstantTable.GetInt(45408));
            this.lblCameraResolutionY.Name=StringTable.GetText(65675);
            this.lblCameraResolutionY.Size=new System.Drawing.Size(ConstantTable.GetInt(45412),ConstantTable.GetInt(45416));
            this.lblCameraResolutionY.TabIndex=ConstantTable.GetInt(45420);
            this.lblCameraResolutionY.Text=StringTable.GetText(65696);
            // 
            // btnOkayB
            // 
            this.btnOkayB.DialogResult=(System.Windows.Forms.DialogResult)ConstantTable.GetInt(45424);
            this.btnOkayB.Location=new System.Drawing.Point(ConstantTable.GetInt(45428),ConstantTable.GetInt(45432));
            this.btnOkayB.Name=StringTable.GetText(6075);
            this.btnOkayB.Size=new System.Drawing.Size(ConstantTable.GetInt(45436),ConstantTable.GetInt(45440));
            this.btnOkayB.TabIndex=ConstantTable.GetInt(45444);
            this.btnOkayB.Text=StringTable.GetText(6086);
            this.btnOkayB.UseVisualStyleBackColor=ConstantTable.GetInt(45448)!=0;
            this.btnOkayB.Click+=new System.EventHandler(this.btnOkay_Click);
            // 
            // btnCancelB
            // 
            this.btnCancelB.DialogResult=(System.Windows.Forms.DialogResult)ConstantTable.GetInt(45452);
            this.btnCancelB.Location=new System.Drawing.Point(ConstantTable.GetInt(45456),ConstantTable.GetInt(45460));
            this.btnCancelB.Name=StringTable.GetText(6091);
            this.btnCancelB.Size=new System.Drawing.Size(ConstantTable.GetInt(45464),ConstantTable.GetInt(45468));
            this.btnCancelB.TabIndex=ConstantTable.GetInt(45472);
            this.btnCancelB.Text=StringTable.GetText(6110);
            this.btnCancelB.UseVisualStyleBackColor=ConstantTable.GetInt(45476)!=0;
            this.btnCancelB.Click+=new System.EventHandler(this.btnCancelB_Click);
            // 
            // lblFOVH
            // 
            this.lblFOVH.AutoSize=ConstantTable.GetInt(45480)!=0;
            this.lblFOVH.Location=new System.Drawing.Point(ConstantTable.GetInt(45484),ConstantTable.GetInt(45488));
            this.lblFOVH.Name=StringTable.GetText(9359);
            this.lblFOVH.Size=new System.Drawing.Size(ConstantTable.GetInt(45492),ConstantTable.GetInt(45496));
            this.lblFOVH.TabIndex=ConstantTable.GetInt(45500);
            this.lblFOVH.Text=StringTable.GetText(65713);
            // 
            // lblFOVV
            // 
            this.lblFOVV.AutoSize=ConstantTable.GetInt(45504)!=0;
            this.lblFOVV.Location=new System.Drawing.Point(ConstantTable.GetInt(45508),ConstantTable.GetInt(45512));
            this.lblFOVV.Name=StringTable.GetText(9180);
            this.lblFOVV.Size=new System.Drawing.Size(ConstantTable.GetInt(45516),ConstantTable.GetInt(45520));
            this.lblFOVV.TabIndex=ConstantTable.GetInt(45524);
            this.lblFOVV.Text=StringTable.GetText(65713);
            // 
            // numFOVH
            // 
            this.numFOVH.Location=new System.Drawing.Point(ConstantTable.GetInt(45528),ConstantTable.GetInt(45532));
            int[] fovMaximumBits=new int[ConstantTable.GetInt(45536)];
            fovMaximumBits[ConstantTable.GetInt(45540)]=ConstantTable.GetInt(45544);
            this.numFOVH.Maximum=new decimal(fovMaximumBits);
            int[] fovMinimumBits=new int[ConstantTable.GetInt(45548)];
            fovMinimumBits[ConstantTable.GetInt(45552)]=ConstantTable.GetInt(45556);
            this.numFOVH.Minimum=new decimal(fovMinimumBits);
            this.numFOVH.Name=StringTable.GetText(65734);
            this.numFOVH.Size=new System.Drawing.Size(ConstantTable.GetInt(45560),ConstantTable.GetInt(45564));
            this.numFOVH.TabIndex=ConstantTable.GetInt(45568);
            this.tooltipTooltip.SetToolTip(this.numFOVH,StringTable.GetText(65755));
            int[] fovValueBits=new int[ConstantTable.GetInt(45572)];
            fovValueBits[ConstantTable.GetInt(45576)]=ConstantTable.GetInt(45580);
            this.numFOVH.Value=new decimal(fovValueBits);
            this.numFOVH.ValueChanged+=new System.EventHandler(this.numFOVH_ValueChanged);
            // 
            // numFOVV
            // 
            this.numFOVV.DecimalPlaces=ConstantTable.GetInt(45584);
            this.numFOVV.Location=new System.Drawing.Point(ConstantTable.GetInt(45588),ConstantTable.GetInt(45592));
            int[] widthMaximumBits=new int[ConstantTable.GetInt(45596)];
            widthMaximumBits[ConstantTable.GetInt(45600)]=ConstantTable.GetInt(45604);
            this.numFOVV.Maximum=new decimal(widthMaximumBits);
            this.numFOVV.Name=StringTable.GetText(65818);
            this.numFOVV.Size=new System.Drawing.Size(ConstantTable.GetInt(45608),ConstantTable.GetInt(45612));
            this.numFOVV.TabIndex=ConstantTable.GetInt(45616);
            this.tooltipTooltip.SetToolTip(this.numFOVV,StringTable.GetText(65839));
            this.numFOVV.ValueChanged+=new System.EventHandler(this.numFOVV_ValueChanged);
            // 
            // timePreview
            // 
            this.timePreview.Enabled=ConstantTable.GetInt(45620)!=0;
            this.timePreview.Interval=ConstantTable.GetInt(45624);
            this.timePreview.Tick+=new System.EventHandler(this.timePreview_Tick);
            // 
            // numResY
            // 
            this.numResY.DecimalPlaces=ConstantTable.GetInt(45628);
            this.numResY.Location=new System.Drawing.Point(ConstantTable.GetInt(45632),ConstantTable.GetInt(45636));
            int[] heightMaximumBits=new int[ConstantTable.GetInt(45640)];
            heightMaximumBits[ConstantTable.GetInt(45644)]=ConstantTable.GetInt(45648);
            this.numResY.Maximum=new decimal(heightMaximumBits);
            this.numResY.Name=StringTable.GetText(65894);
            this.numResY.Size=new System.Drawing.Size(ConstantTable.GetInt(45652),ConstantTable.GetInt(45656));
            this.numResY.TabIndex=ConstantTable.GetInt(45660);
            this.tooltipTooltip.SetToolTip(this.numResY,StringTable.GetText(65915));
            this.numResY.ValueChanged+=new System.EventHandler(this.numResY_ValueChanged);
            // 
            // lblOutputResolutionA
            // 
            this.lblOutputResolutionA.AutoSize=ConstantTable.GetInt(45664)!=0;
            this.lblOutputResolutionA.Location=new System.Drawing.Point(ConstantTable.GetInt(45668),ConstantTable.GetInt(45672));
            this.lblOutputResolutionA.Name=StringTable.GetText(2312);
            this.lblOutputResolutionA.Size=new System.Drawing.Size(ConstantTable.GetInt(45676),ConstantTable.GetInt(45680));
            this.lblOutputResolutionA.TabIndex=ConstantTable.GetInt(45684);
            this.lblOutputResolutionA.Text=StringTable.GetText(65713);
            // 
            // btnBackgroundColorB
            // 
            this.btnBackgroundColorB.Location=new System.Drawing.Point(ConstantTable.GetInt(45688),ConstantTable.GetInt(45692));
            this.btnBackgroundColorB.Name=StringTable.GetText(65968);
            this.btnBackgroundColorB.Size=new System.Drawing.Size(ConstantTable.GetInt(45696),ConstantTable.GetInt(45700));
            this.btnBackgroundColorB.TabIndex=ConstantTable.GetInt(45704);
            this.btnBackgroundColorB.Text=StringTable.GetText(65993);
            this.tooltipTooltip.SetToolTip(this.btnBackgroundColorB,StringTable.GetText(66004));
            this.btnBackgroundColorB.UseVisualStyleBackColor=ConstantTable.GetInt(45708)!=0;
            this.btnBackgroundColorB.Click+=new System.EventHandler(this.btnBackgroundColorB_Click);
            // 
            // btnW2SArgColorB
            // 
            this.btnW2SArgColorB.Location=new System.Drawing.Point(ConstantTable.GetInt(45712),ConstantTable.GetInt(45716));
            this.btnW2SArgColorB.Name=StringTable.GetText(66087);
            this.btnW2SArgColorB.Size=new System.Drawing.Size(ConstantTable.GetInt(45720),ConstantTable.GetInt(45724));
            this.btnW2SArgColorB.TabIndex=ConstantTable.GetInt(45728);
            this.btnW2SArgColorB.Text=StringTable.GetText(65993);
            this.tooltipTooltip.SetToolTip(this.btnW2SArgColorB,StringTable.GetText(66004));
            this.btnW2SArgColorB.UseVisualStyleBackColor=ConstantTable.GetInt(45732)!=0;
            this.btnW2SArgColorB.Click+=new System.EventHandler(this.btnW2SArgColorB_Click);
            // 
            // btnSavePresetB
            // 
            this.btnSavePresetB.ImageKey=StringTable.GetText(66112);
            this.btnSavePresetB.ImageList=this.img_ImageListImages;
            this.btnSavePresetB.Location=new System.Drawing.Point(ConstantTable.GetInt(45736),ConstantTable.GetInt(45740));
            this.btnSavePresetB.Name=StringTable.GetText(66143);
            this.btnSavePresetB.Size=new System.Drawing.Size(ConstantTable.GetInt(45744),ConstantTable.GetInt(45748));
            this.btnSavePresetB.TabIndex=ConstantTable.GetInt(45752);
            this.tooltipTooltip.SetToolTip(this.btnSavePresetB,StringTable.GetText(66172));
            this.btnSavePresetB.UseVisualStyleBackColor=ConstantTable.GetInt(45756)!=0;
            this.btnSavePresetB.Click+=new System.EventHandler(this.btnSavePresetB_Click);
            // 
            // img_ImageListImages
            // 
            try { this.img_ImageListImages.ImageStream=(ImageListStreamer)resources.GetObject(StringTable.GetText(19861)); }
            catch(MissingManifestResourceException) { this.img_ImageListImages.Images.Add(new Bitmap(16,16)); this.img_ImageListImages.Images.Add(new Bitmap(16,16)); }
            this.img_ImageListImages.TransparentColor=System.Drawing.Color.White;
            this.img_ImageListImages.Images.SetKeyName(ConstantTable.GetInt(45760),StringTable.GetText(66233));
            this.img_ImageListImages.Images.SetKeyName(ConstantTable.GetInt(45764),StringTable.GetText(66112));
            // 
            // btnLoadPresetB
            // 
            this.btnLoadPresetB.ImageKey=StringTable.GetText(66233);
            this.btnLoadPresetB.ImageList=this.img_ImageListImages;
            this.btnLoadPresetB.Location=new System.Drawing.Point(ConstantTable.GetInt(45768),ConstantTable.GetInt(45772));
            this.btnLoadPresetB.Name=StringTable.GetText(66266);
            this.btnLoadPresetB.Size=new System.Drawing.Size(ConstantTable.GetInt(45776),ConstantTable.GetInt(45780));
            this.btnLoadPresetB.TabIndex=ConstantTable.GetInt(45784);
            this.tooltipTooltip.SetToolTip(this.btnLoadPresetB,StringTable.GetText(66297));
            this.btnLoadPresetB.UseVisualStyleBackColor=ConstantTable.GetInt(45788)!=0;
            this.btnLoadPresetB.Click+=new System.EventHandler(this.btnLoadPresetB_Click);
            // 
            // bChkMatchRenderSize
            // 
            this.bChkMatchRenderSize.AutoSize=ConstantTable.GetInt(45792)!=0;
            this.bChkMatchRenderSize.Checked=ConstantTable.GetInt(45796)!=0;
            this.bChkMatchRenderSize.CheckState=(System.Windows.Forms.CheckState)ConstantTable.GetInt(45800);
            this.bChkMatchRenderSize.Location=new System.Drawing.Point(ConstantTable.GetInt(45804),ConstantTable.GetInt(45808));
            this.bChkMatchRenderSize.Name=StringTable.GetText(66352);
            this.bChkMatchRenderSize.Size=new System.Drawing.Size(ConstantTable.GetInt(45812),ConstantTable.GetInt(45816));
            this.bChkMatchRenderSize.TabIndex=ConstantTable.GetInt(45820);
            this.bChkMatchRenderSize.Text=StringTable.GetText(66381);
            this.tooltipTooltip.SetToolTip(this.bChkMatchRenderSize,StringTable.GetText(66452));
            this.bChkMatchRenderSize.UseVisualStyleBackColor=ConstantTable.GetInt(45824)!=0;
            this.bChkMatchRenderSize.CheckedChanged+=new System.EventHandler(this.chkMaintainCameraAspectFromConfig_CheckedChanged);
            // 
            // lblAutoCutOff
            // 
            this.lblAutoCutOff.Font=new System.Drawing.Font(StringTable.GetText(5475),ConstantTable.GetFloat(45828),(System.Drawing.FontStyle)ConstantTable.GetInt(45832),(System.Drawing.GraphicsUnit)ConstantTable.GetInt(45836),(byte)ConstantTable.GetInt(45840));
            this.lblAutoCutOff.Location=new System.Drawing.Point(ConstantTable.GetInt(45844),ConstantTable.GetInt(45848));
            this.lblAutoCutOff.Name=StringTable.GetText(2268);
            this.lblAutoCutOff.Size=new System.Drawing.Size(ConstantTable.GetInt(45852),ConstantTable.GetInt(45856));
            this.lblAutoCutOff.TabIndex=ConstantTable.GetInt(45860);
            this.lblAutoCutOff.Text=StringTable.GetText(66626);
            this.lblAutoCutOff.TextAlign=(System.Drawing.ContentAlignment)ConstantTable.GetInt(45864);
            // 
            // txtCutoffTopBox
            // 
            this.txtCutoffTopBox.Location=new System.Drawing.Point(ConstantTable.GetInt(45868),ConstantTable.GetInt(45872));
            this.txtCutoffTopBox.MaxLength=ConstantTable.GetInt(45876);
            this.txtCutoffTopBox.Name=StringTable.GetText(66733);
            this.txtCutoffTopBox.Size=new System.Drawing.Size(ConstantTable.GetInt(45880),ConstantTable.GetInt(45884));
            this.txtCutoffTopBox.TabIndex=ConstantTable.GetInt(45888);
            this.txtCutoffTopBox.Text=StringTable.GetText(66748);
            this.tooltipTooltip.SetToolTip(this.txtCutoffTopBox,StringTable.GetText(66773));
            this.txtCutoffTopBox.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.txtCutoffTopBox_KeyDown);
            this.txtCutoffTopBox.Leave+=new System.EventHandler(this.txtCutoffTopBox_Leave);
            // 
            // txtCutoffBottomBox
            // 
            this.txtCutoffBottomBox.Location=new System.Drawing.Point(ConstantTable.GetInt(45892),ConstantTable.GetInt(45896));
            this.txtCutoffBottomBox.MaxLength=ConstantTable.GetInt(45900);
            this.txtCutoffBottomBox.Name=StringTable.GetText(66844);
            this.txtCutoffBottomBox.Size=new System.Drawing.Size(ConstantTable.GetInt(45904),ConstantTable.GetInt(45908));
            this.txtCutoffBottomBox.TabIndex=ConstantTable.GetInt(45912);
            this.txtCutoffBottomBox.Text=StringTable.GetText(66859);
            this.tooltipTooltip.SetToolTip(this.txtCutoffBottomBox,StringTable.GetText(66880));
            this.txtCutoffBottomBox.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.txtCutoffBottomBox_KeyDown);
            this.txtCutoffBottomBox.Leave+=new System.EventHandler(this.txtCutoffBottomBox_Leave);
            // 
            // txtCutOffRelativeBox
            // 
            this.txtCutOffRelativeBox.Location=new System.Drawing.Point(ConstantTable.GetInt(45916),ConstantTable.GetInt(45920));
            this.txtCutOffRelativeBox.MaxLength=ConstantTable.GetInt(45924);
            this.txtCutOffRelativeBox.Name=StringTable.GetText(66949);
            this.txtCutOffRelativeBox.Size=new System.Drawing.Size(ConstantTable.GetInt(45928),ConstantTable.GetInt(45932));
            this.txtCutOffRelativeBox.TabIndex=ConstantTable.GetInt(45936);
            this.txtCutOffRelativeBox.Text=StringTable.GetText(66970);
            this.tooltipTooltip.SetToolTip(this.txtCutOffRelativeBox,StringTable.GetText(66981));
            this.txtCutOffRelativeBox.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.txtChangeResolutionY_KeyDown);
            this.txtCutOffRelativeBox.Leave+=new System.EventHandler(this.txtChangeResolutionY_Leave);
            // 
            // lblCutoffTop
            // 
            this.lblCutoffTop.AutoSize=ConstantTable.GetInt(45940)!=0;
            this.lblCutoffTop.Font=new System.Drawing.Font(StringTable.GetText(5475),ConstantTable.GetFloat(45944),(System.Drawing.FontStyle)ConstantTable.GetInt(45948),(System.Drawing.GraphicsUnit)ConstantTable.GetInt(45952),(byte)ConstantTable.GetInt(45956));
            this.lblCutoffTop.Location=new System.Drawing.Point(ConstantTable.GetInt(45960),ConstantTable.GetInt(45964));
            this.lblCutoffTop.Name=StringTable.GetText(9048);
            this.lblCutoffTop.Size=new System.Drawing.Size(ConstantTable.GetInt(45968),ConstantTable.GetInt(45972));
            this.lblCutoffTop.TabIndex=ConstantTable.GetInt(45976);
            this.lblCutoffTop.Text=StringTable.GetText(67115);
            // 
            // lblCutoffBottom
            // 
            this.lblCutoffBottom.AutoSize=ConstantTable.GetInt(45980)!=0;
            this.lblCutoffBottom.Font=new System.Drawing.Font(StringTable.GetText(5475),ConstantTable.GetFloat(45984),(System.Drawing.FontStyle)ConstantTable.GetInt(45988),(System.Drawing.GraphicsUnit)ConstantTable.GetInt(45992),(byte)ConstantTable.GetInt(45996));
            this.lblCutoffBottom.Location=new System.Drawing.Point(ConstantTable.GetInt(46000),ConstantTable.GetInt(46004));
            this.lblCutoffBottom.Name=StringTable.GetText(9016);
            this.lblCutoffBottom.Size=new System.Drawing.Size(ConstantTable.GetInt(46008),ConstantTable.GetInt(46012));
            this.lblCutoffBottom.TabIndex=ConstantTable.GetInt(46016);
            this.lblCutoffBottom.Text=StringTable.GetText(67134);
            // 
            // lblCutOffRelative
            // 
            this.lblCutOffRelative.Font=new System.Drawing.Font(StringTable.GetText(5475),ConstantTable.GetFloat(46020),(System.Drawing.FontStyle)ConstantTable.GetInt(46024),(System.Drawing.GraphicsUnit)ConstantTable.GetInt(46028),(byte)ConstantTable.GetInt(46032));
            this.lblCutOffRelative.Location=new System.Drawing.Point(ConstantTable.GetInt(46036),ConstantTable.GetInt(46040));
            this.lblCutOffRelative.Name=StringTable.GetText(8988);
            this.lblCutOffRelative.Size=new System.Drawing.Size(ConstantTable.GetInt(46044),ConstantTable.GetInt(46048));
            this.lblCutOffRelative.TabIndex=ConstantTable.GetInt(46052);
            this.lblCutOffRelative.Text=StringTable.GetText(67151);
            // 
            // bPerspectiveLHradio
            // 
            this.bPerspectiveLHradio.AutoSize=ConstantTable.GetInt(46056)!=0;
            this.bPerspectiveLHradio.Checked=ConstantTable.GetInt(46060)!=0;
            this.bPerspectiveLHradio.Location=new System.Drawing.Point(ConstantTable.GetInt(46064),ConstantTable.GetInt(46068));
            this.bPerspectiveLHradio.Name=StringTable.GetText(67270);
            this.bPerspectiveLHradio.Size=new System.Drawing.Size(ConstantTable.GetInt(46072),ConstantTable.GetInt(46076));
            this.bPerspectiveLHradio.TabIndex=ConstantTable.GetInt(46080);
            this.bPerspectiveLHradio.TabStop=ConstantTable.GetInt(46084)!=0;
            this.bPerspectiveLHradio.Text=StringTable.GetText(67295);
            this.bPerspectiveLHradio.UseVisualStyleBackColor=ConstantTable.GetInt(46088)!=0;
            this.bPerspectiveLHradio.CheckedChanged+=new System.EventHandler(this.bPerspectiveLHradio_CheckedChanged);
            // 
            // bPerspectiveRHradio
            // 
            this.bPerspectiveRHradio.AutoSize=ConstantTable.GetInt(46092)!=0;
            this.bPerspectiveRHradio.Location=new System.Drawing.Point(ConstantTable.GetInt(46096),ConstantTable.GetInt(46100));
            this.bPerspectiveRHradio.Name=StringTable.GetText(67362);
            this.bPerspectiveRHradio.Size=new System.Drawing.Size(ConstantTable.GetInt(46104),ConstantTable.GetInt(46108));
            this.bPerspectiveRHradio.TabIndex=ConstantTable.GetInt(46112);
            this.bPerspectiveRHradio.Text=StringTable.GetText(67387);
            this.bPerspectiveRHradio.UseVisualStyleBackColor=ConstantTable.GetInt(46116)!=0;
            this.bPerspectiveRHradio.CheckedChanged+=new System.EventHandler(this.bPerspectiveRHradio_CheckedChanged);
            // 
            // bChkCameraInvertX
            // 
            this.bChkCameraInvertX.AutoSize=ConstantTable.GetInt(46120)!=0;
            this.bChkCameraInvertX.Location=new System.Drawing.Point(ConstantTable.GetInt(46124),ConstantTable.GetInt(46128));
            this.bChkCameraInvertX.Name=StringTable.GetText(67440);
            this.bChkCameraInvertX.Size=new System.Drawing.Size(ConstantTable.GetInt(46132),ConstantTable.GetInt(46136));
            this.bChkCameraInvertX.TabIndex=ConstantTable.GetInt(46140);
            this.bChkCameraInvertX.Text=StringTable.GetText(67469);
            this.tooltipTooltip.SetToolTip(this.bChkCameraInvertX,StringTable.GetText(67492));
            this.bChkCameraInvertX.UseVisualStyleBackColor=ConstantTable.GetInt(46144)!=0;
            this.bChkCameraInvertX.CheckedChanged+=new System.EventHandler(this.bChkCameraInvertX_CheckedChanged);
            // 
            // btnResetOriginalB
            // 
            this.btnResetOriginalB.Location=new System.Drawing.Point(ConstantTable.GetInt(46148),ConstantTable.GetInt(46152));
            this.btnResetOriginalB.Name=StringTable.GetText(67611);
            this.btnResetOriginalB.Size=new System.Drawing.Size(ConstantTable.GetInt(46156),ConstantTable.GetInt(46160));
            this.btnResetOriginalB.TabIndex=ConstantTable.GetInt(46164);
            this.btnResetOriginalB.Text=StringTable.GetText(67648);
            this.tooltipTooltip.SetToolTip(this.btnResetOriginalB,StringTable.GetText(67713));
            this.btnResetOriginalB.UseVisualStyleBackColor=ConstantTable.GetInt(46168)!=0;
            this.btnResetOriginalB.Click+=new System.EventHandler(this.btnResetOriginalB_Click);
            // 
            // lblPresets
            // 
            this.lblPresets.AutoSize=ConstantTable.GetInt(46172)!=0;
            this.lblPresets.Location=new System.Drawing.Point(ConstantTable.GetInt(46176),ConstantTable.GetInt(46180));
            this.lblPresets.Name=StringTable.GetText(67885);
            this.lblPresets.Size=new System.Drawing.Size(ConstantTable.GetInt(46184),ConstantTable.GetInt(46188));
            this.lblPresets.TabIndex=ConstantTable.GetInt(46192);
            this.lblPresets.Text=StringTable.GetText(67910);
            // 
            // cmbCameraResolutionY
            // 
            this.cmbCameraResolutionY.FormattingEnabled=ConstantTable.GetInt(46196)!=0;
            this.cmbCameraResolutionY.Location=new System.Drawing.Point(ConstantTable.GetInt(46200),ConstantTable.GetInt(46204));
            this.cmbCameraResolutionY.Name=StringTable.GetText(67921);
            this.cmbCameraResolutionY.Size=new System.Drawing.Size(ConstantTable.GetInt(46208),ConstantTable.GetInt(46212));
            this.cmbCameraResolutionY.TabIndex=ConstantTable.GetInt(46216);
            this.tooltipTooltip.SetToolTip(this.cmbCameraResolutionY,StringTable.GetText(67946));
            this.cmbCameraResolutionY.SelectedIndexChanged+=new System.EventHandler(this.cmbCameraResolutionY_SelectedIndexChanged);
            // 
            // CaptureSettingsForm
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(ConstantTable.GetFloat(46220),ConstantTable.GetFloat(46224));
            this.AutoScaleMode=(System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(46228);
            this.ClientSize=new System.Drawing.Size(ConstantTable.GetInt(46232),ConstantTable.GetInt(46236));
            this.Controls.Add(this.cmbCameraResolutionY);
            this.Controls.Add(this.lblPresets);
            this.Controls.Add(this.btnResetOriginalB);
            this.Controls.Add(this.bChkCameraInvertX);
            this.Controls.Add(this.bPerspectiveRHradio);
            this.Controls.Add(this.bPerspectiveLHradio);
            this.Controls.Add(this.lblCutOffRelative);
            this.Controls.Add(this.lblCutoffBottom);
            this.Controls.Add(this.lblCutoffTop);
            this.Controls.Add(this.txtCutOffRelativeBox);
            this.Controls.Add(this.txtCutoffBottomBox);
            this.Controls.Add(this.txtCutoffTopBox);
            this.Controls.Add(this.lblAutoCutOff);
            this.Controls.Add(this.bChkMatchRenderSize);
            this.Controls.Add(this.btnLoadPresetB);
            this.Controls.Add(this.btnSavePresetB);
            this.Controls.Add(this.btnW2SArgColorB);
            this.Controls.Add(this.btnBackgroundColorB);
            this.Controls.Add(this.numResY);
            this.Controls.Add(this.lblOutputResolutionA);
            this.Controls.Add(this.numFOVV);
            this.Controls.Add(this.numFOVH);
            this.Controls.Add(this.lblFOVV);
            this.Controls.Add(this.lblFOVH);
            this.Controls.Add(this.btnCancelB);
            this.Controls.Add(this.btnOkayB);
            this.Controls.Add(this.lblCameraResolutionY);
            this.Controls.Add(this.lblCameraResolutionX);
            this.Controls.Add(this.lblCameraAngle);
            this.Controls.Add(this.trkCameraAngle);
            this.Controls.Add(this.picPreviewPB);
            this.FormBorderStyle=(System.Windows.Forms.FormBorderStyle)ConstantTable.GetInt(46240);
            this.HelpButton=ConstantTable.GetInt(46244)!=0;
            this.MaximizeBox=ConstantTable.GetInt(46248)!=0;
            this.MinimizeBox=ConstantTable.GetInt(46252)!=0;
            this.Name=StringTable.GetText(68021);
            this.ShowIcon=ConstantTable.GetInt(46256)!=0;
            this.ShowInTaskbar=ConstantTable.GetInt(46260)!=0;
            this.StartPosition=(System.Windows.Forms.FormStartPosition)ConstantTable.GetInt(46264);
            this.Text=StringTable.GetText(68058);
            this.HelpButtonClicked+=new System.ComponentModel.CancelEventHandler(this.CaptureSettingsForm_HelpButtonClicked);
            this.FormClosed+=new System.Windows.Forms.FormClosedEventHandler(this.HandleCloseButton);
            this.Load+=new System.EventHandler(this.CaptureSettingsForm_Load);
            this.Paint+=new System.Windows.Forms.PaintEventHandler(this.HandlePreviewDisplay);
            this.MouseMove+=new System.Windows.Forms.MouseEventHandler(this.HandleMouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkCameraAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFOVH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFOVV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numResY)).EndInit();
            this.ResumeLayout(ConstantTable.GetInt(46268)!=0);
            this.PerformLayout();
        }
        /// <summary>
        /// Managed view of a preset record read with PtrToStructure. With Pack 8 and a double as
        /// the widest member, 8 + 8 + 128 + 4 = 148 bytes round up to 152.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public struct WindowEntry
        {
            /// <summary>
            /// Declaration order fixes the marshalled layout, so OffsetY is read from the first
            /// eight bytes.
            /// </summary>
            public double OffsetY;
            public double OffsetX;
            /// <summary>
            /// With CharSet.Unicode, this is 64 UTF-16 units, or 128 bytes. Native.CharsToString
            /// turns it into the listed title.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=64)]
            public char[] Title;
            /// <summary>
            /// Adds four bytes to the marshalled layout and is not read in this form.
            /// </summary>
            uint reserved1;
        }
    }
}

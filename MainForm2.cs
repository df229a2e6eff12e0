/*
 * Lets the user assign a media item to each of up to eight slots held in SlotStore, and drives a
 * native preview drawn into a picture box. RefreshSlots must run first: it reads each slot's name
 * and kind into the rows and slotKinds, rebuilds the compatible-item lists, restores the saved
 * choices and creates the preview handle. A browse button opens a file through Codec, rebuilds
 * every list and then selects the new item if its kind fits the slot. Done writes each active
 * slot's choice back to SlotStore by name. Cancel or a user close destroys the preview. slotKinds,
 * previewId and the two redraw flags are the state these methods share.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ItemKind = App.NativeMethods.Codec.ItemKind;
using DeviceRecord = App.NativeMethods.Codec.DeviceRecord;

namespace App
{
    /// <summary>
    /// Done and Cancel only hide the form, so the same instance keeps its controls and can be shown
    /// again; each later RefreshSlots destroys the old preview before creating a new one.
    /// </summary>
    public class MainForm2 : Form
    {
        /// <summary>
        /// Indexed by slot number; only the first eight entries are read or written.
        /// </summary>
        private ItemKind[] slotKinds = new ItemKind[23];
        /// <summary>
        /// Handle returned by SlotStore.CreatePreview. 0xffffffff means no preview exists;
        /// RenderPreview and ClosePreview test for it before calling PreviewApi.
        /// </summary>
        private uint previewId = 0xffffffff;
        /// <summary>
        /// Set by RefreshSlots and cleared by Preview_MouseMove after one render, so mouse movement
        /// redraws at most once per refresh.
        /// </summary>
        private bool pendingMouseRedraw = false;
        /// <summary>
        /// Set by RefreshSlots and cleared by PreviewTimer_Tick when it renders, so the 1 ms timer
        /// renders once per refresh rather than on every tick.
        /// </summary>
        private bool pendingTimerRedraw = false;
        /// <summary>
        /// Owns the tool tip, the image list and the timer created in InitializeComponent; Dispose
        /// releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox slotsGroupBox;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox previewGroupBox;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button browseButton1;
        private System.Windows.Forms.Label slotLabel1;
        private System.Windows.Forms.ComboBox slotCombo1;
        private System.Windows.Forms.Label slotTypeLabel1;
        private System.Windows.Forms.TextBox slotNameBox1;
        /// <summary>
        /// One dialog instance is reused for every browse; BrowseForDevice resets its title,
        /// filter, file name and start folder each time, so no earlier choice carries over.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button browseButton8;
        private System.Windows.Forms.Label slotLabel8;
        private System.Windows.Forms.ComboBox slotCombo8;
        private System.Windows.Forms.Label slotTypeLabel8;
        private System.Windows.Forms.TextBox slotNameBox8;
        private System.Windows.Forms.Button browseButton7;
        private System.Windows.Forms.Label slotLabel7;
        private System.Windows.Forms.ComboBox slotCombo7;
        private System.Windows.Forms.Label slotTypeLabel7;
        private System.Windows.Forms.TextBox slotNameBox7;
        private System.Windows.Forms.Button browseButton6;
        private System.Windows.Forms.Label slotLabel6;
        private System.Windows.Forms.ComboBox slotCombo6;
        private System.Windows.Forms.Label slotTypeLabel6;
        private System.Windows.Forms.TextBox slotNameBox6;
        private System.Windows.Forms.Button browseButton5;
        private System.Windows.Forms.Label slotLabel5;
        private System.Windows.Forms.ComboBox slotCombo5;
        private System.Windows.Forms.Label slotTypeLabel5;
        private System.Windows.Forms.TextBox slotNameBox5;
        private System.Windows.Forms.Button browseButton4;
        private System.Windows.Forms.Label slotLabel4;
        private System.Windows.Forms.ComboBox slotCombo4;
        private System.Windows.Forms.Label slotTypeLabel4;
        private System.Windows.Forms.TextBox slotNameBox4;
        private System.Windows.Forms.Button browseButton3;
        private System.Windows.Forms.Label slotLabel3;
        private System.Windows.Forms.ComboBox slotCombo3;
        private System.Windows.Forms.Label slotTypeLabel3;
        private System.Windows.Forms.TextBox slotNameBox3;
        private System.Windows.Forms.Button browseButton2;
        private System.Windows.Forms.Label slotLabel2;
        private System.Windows.Forms.ComboBox slotCombo2;
        private System.Windows.Forms.Label slotTypeLabel2;
        private System.Windows.Forms.TextBox slotNameBox2;
        /// <summary>
        /// Enabled in InitializeComponent with a 1 ms interval, so it ticks for as long as the form
        /// exists; only pendingTimerRedraw decides whether a tick renders.
        /// </summary>
        private System.Windows.Forms.Timer previewTimer;
        private System.Windows.Forms.ImageList buttonImageList;
        /// <summary>
        /// Builds the controls first, because the slot arrays and paint handlers in the other
        /// methods refer to the fields that InitializeComponent assigns.
        /// </summary>
        public MainForm2()
        {
            this.InitializeComponent();
            // The form draws itself, and Paint and Activated call RenderPreview, so the native
            // preview is redrawn after the form repaints.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        /// <summary>
        /// Rebuilds all eight slot rows from SlotStore. Rows at or beyond the store count are
        /// disabled and blanked. The order matters: slotKinds must be filled before
        /// RefreshDeviceLists filters by kind, and the lists must exist before SelectDevice picks
        /// an item by name.
        /// </summary>
        public void RefreshSlots()
        {
            // A count of 0 disables and blanks all eight rows, and Done then writes nothing.
            uint count = NativeMethods.SlotStore.GetCount();
            // Position i in each of these arrays is slot i. The same order is rebuilt in
            // RefreshDeviceLists, BrowseForDevice, SelectDevice and DoneButton_Click, so all of
            // them must list the controls in the same order.
            ComboBox[] combos = { this.slotCombo1, this.slotCombo2, this.slotCombo3, this.slotCombo4, this.slotCombo5, this.slotCombo6, this.slotCombo7, this.slotCombo8 };
            TextBox[] nameBoxes = { this.slotNameBox1, this.slotNameBox2, this.slotNameBox3, this.slotNameBox4, this.slotNameBox5, this.slotNameBox6, this.slotNameBox7, this.slotNameBox8 };
            Label[] typeLabels = { this.slotTypeLabel1, this.slotTypeLabel2, this.slotTypeLabel3, this.slotTypeLabel4, this.slotTypeLabel5, this.slotTypeLabel6, this.slotTypeLabel7, this.slotTypeLabel8 };
            Label[] numberLabels = { this.slotLabel1, this.slotLabel2, this.slotLabel3, this.slotLabel4, this.slotLabel5, this.slotLabel6, this.slotLabel7, this.slotLabel8 };
            Button[] browseButtons = { this.browseButton1, this.browseButton2, this.browseButton3, this.browseButton4, this.browseButton5, this.browseButton6, this.browseButton7, this.browseButton8 };
            uint slot;
            // Only eight rows exist, so any count above 8 enables all of them.
            for (slot = 0; slot < 8; slot++)
            {
                // For example, a count of 3 enables rows 0 to 2 and disables rows 3 to 7. The two
                // branches differ only in the value given to enabled.
                if (slot < count)
                {
                    ComboBox combo = combos[slot];
                    TextBox nameBox = nameBoxes[slot];
                    Label typeLabel = typeLabels[slot];
                    Label numberLabel = numberLabels[slot];
                    Button browseButton = browseButtons[slot];
                    bool enabled = true;
                    combo.Enabled = nameBox.Enabled = typeLabel.Enabled = numberLabel.Enabled = browseButton.Enabled = enabled;
                }
                else
                {
                    ComboBox combo = combos[slot];
                    TextBox nameBox = nameBoxes[slot];
                    Label typeLabel = typeLabels[slot];
                    Label numberLabel = numberLabels[slot];
                    Button browseButton = browseButtons[slot];
                    bool enabled = false;
                    combo.Enabled = nameBox.Enabled = typeLabel.Enabled = numberLabel.Enabled = browseButton.Enabled = enabled;
                }
            }
            for (slot = 0; slot < 8; slot++)
            {
                if (slot < count)
                {
                    nameBoxes[slot].Text = NativeMethods.SlotStore.GetName(slot);
                    // The raw value from GetKind is cast unchecked. A value that matches none of
                    // the four cases below leaves kindText empty, so the type label shows only its
                    // prefix and the row lists only items of exactly that kind.
                    slotKinds[slot] = (ItemKind)NativeMethods.SlotStore.GetKind(slot);
                    string kindText = "";
                    switch (slotKinds[slot])
                    {
                        case ItemKind.Video:
                            kindText = Strings.GetString(1012);
                            break;
                        case ItemKind.Image:
                            kindText = Strings.GetString(1023);
                            break;
                        case ItemKind.Audio:
                            kindText = Strings.GetString(1034);
                            break;
                        case ItemKind.Data:
                            kindText = Strings.GetString(1045);
                            break;
                    }
                    // The label is the prefix string followed by the kind word chosen above.
                    typeLabels[slot].Text = Strings.GetString(29505) + kindText;
                    // At level 2000 or above the caption is built from the kind word. Below that,
                    // RefreshDeviceLists overwrites every caption with one fixed string and
                    // removes the button image.
                    if (NativeMethods.Level >= 2000)
                    {
                        browseButtons[slot].Text = Strings.GetString(38154) + kindText + Strings.GetString(38163);
                    }
                }
                else
                {
                    nameBoxes[slot].Text = "";
                    typeLabels[slot].Text = "";
                    // Clearing the kind keeps a row that later becomes empty from keeping a filter
                    // left over from an earlier refresh.
                    slotKinds[slot] = (ItemKind)0;
                    if (NativeMethods.Level >= 2000)
                    {
                        browseButtons[slot].Text = Strings.GetString(38174);
                    }
                }
            }
            // Each combo keeps its old selected text if that name is still listed after the
            // rebuild. The SelectDevice calls that follow then replace it with the stored device
            // where one matches.
            this.RefreshDeviceLists();
            for (slot = 0; slot < 8; slot++)
            {
                if (slot < count)
                {
                    // quiet is true here, so a stored device whose kind does not fit the slot is
                    // skipped without a message and the combo keeps whatever the rebuild restored.
                    this.SelectDevice(slot, NativeMethods.SlotStore.GetDevice(slot), true);
                }
            }
            // Any earlier preview handle is destroyed before a new one is created, so repeated
            // refreshes do not keep extra previews alive.
            this.ClosePreview();
            // Reading Handle creates the picture box's window handle if it does not exist yet. The
            // preview size is the box's current pixel size, 59 by 236 as laid out in
            // InitializeComponent.
            this.previewId = NativeMethods.SlotStore.CreatePreview(this.previewPictureBox.Handle, (uint)this.previewPictureBox.Width, (uint)this.previewPictureBox.Height);
            // Both flags request one deferred redraw, which the timer or the next mouse move then
            // performs.
            this.pendingTimerRedraw = true;
            this.pendingMouseRedraw = true;
        }
        /// <summary>
        /// Called from the form's Paint and Activated events, from the picture box's Paint, and
        /// once each from the mouse-move and timer paths after a refresh.
        /// </summary>
        private void RenderPreview()
        {
            // 0xffffffff marks "no preview"; Render and Destroy are only called with a handle from
            // CreatePreview.
            if (previewId != 0xffffffff)
            {
                NativeMethods.PreviewApi.Render(previewId);
            }
        }
        private void ClosePreview()
        {
            if (previewId != 0xffffffff)
            {
                // The handle is reset right after Destroy, so a second ClosePreview or a late
                // paint never uses the destroyed id.
                NativeMethods.PreviewApi.Destroy(previewId); previewId = 0xffffffff;
            }
        }
        private void MainForm2_Load(object sender, EventArgs e)
        {
        }
        private void MainForm2_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Program.OpenFile(Strings.GetString(38191));
        }
        /// <summary>
        /// Rebuilds all eight combos from the Codec record table: each gets the placeholder entry
        /// first, then the decoded name of every record with Flags 0 whose kind fits the slot's
        /// kind in slotKinds. slotKinds must already hold the current kinds, because a stale kind
        /// would list the wrong items.
        /// </summary>
        private void RefreshDeviceLists()
        {
            ComboBox[] combos = { this.slotCombo1, this.slotCombo2, this.slotCombo3, this.slotCombo4, this.slotCombo5, this.slotCombo6, this.slotCombo7, this.slotCombo8 };
            Button[] browseButtons = { this.browseButton1, this.browseButton2, this.browseButton3, this.browseButton4, this.browseButton5, this.browseButton6, this.browseButton7, this.browseButton8 };
            // The cursor is set back to Default at the end of the method, after all eight combos
            // are rebuilt.
            Cursor.Current = Cursors.WaitCursor;
            // Below level 2000 every browse button loses its image and gets a fixed caption; at
            // 2000 or above RefreshSlots sets a kind-specific caption instead.
            if (NativeMethods.Level < 2000)
            {
                foreach (Button browseButton in browseButtons)
                {
                    // An empty ImageKey removes the image, leaving only the fixed caption.
                    browseButton.ImageKey = "";
                    browseButton.Text = Strings.GetString(38236);
                }
            }
            // slot starts at -1 and is incremented first, so the first combo reads slotKinds[0]
            // and indexes stay aligned with the combos array.
            int slot = -1;
            foreach (ComboBox combo in combos)
            {
                slot += 1;
                // The current choice is captured as text before Items.Clear, then restored by name
                // at the end of the loop. If that name is no longer among the rebuilt items, the
                // combo keeps no match.
                string selection;
                if (combo.SelectedItem != null)
                {
                    selection = combo.SelectedItem.ToString();
                }
                else
                {
                    selection = "";
                }
                combo.Items.Clear();
                combo.Items.Add(Strings.GetString(1476));
                // Records are read by id, as SelectDevice reads them: one step per record up to
                // the count the table reports.
                for (uint offset = 0; offset < NativeMethods.Codec.GetTableSize(); offset += 1)
                {
                    // A zero pointer means there is no record for this id; that id is skipped and
                    // the loop goes on to the next one.
                    IntPtr recordPtr = NativeMethods.Codec.GetRecord(offset);
                    if (recordPtr != (IntPtr.Zero))
                    {
                        // PtrToStructure copies the native record into a managed DeviceRecord, so
                        // the fields read below are a snapshot taken at this point.
                        DeviceRecord record = (DeviceRecord)System.Runtime.InteropServices.Marshal.PtrToStructure(recordPtr, typeof(DeviceRecord));
                        // Only records with Flags equal to zero are offered in the list.
                        if (record.Flags == 0)
                        {
                            // A record is listed when its kind equals the slot's kind, or when it
                            // is one of these cross-kind pairs: Video slot takes Image or Audio,
                            // Image slot takes Data, Data slot takes Video, Audio slot takes
                            // Image. SelectDevice repeats the same table as nested negations, so
                            // both must change together.
                            if ((slotKinds[slot] == (ItemKind)record.Kind) || ((slotKinds[slot] == ItemKind.Video) && (((ItemKind)record.Kind == ItemKind.Image) || ((ItemKind)record.Kind == ItemKind.Audio))) || ((slotKinds[slot] == ItemKind.Image) && ((ItemKind)record.Kind == ItemKind.Data)) || ((slotKinds[slot] == ItemKind.Data) && ((ItemKind)record.Kind == ItemKind.Video)) || ((slotKinds[slot] == ItemKind.Audio) && ((ItemKind)record.Kind == ItemKind.Image)))
                            {
                                // Items are stored as decoded name strings, not as ids.
                                // DoneButton_Click later maps a chosen name back to an id through
                                // Codec.FindByName.
                                combo.Items.Add(NativeMethods.DecodeName(record.Name));
                            }
                        }
                    }
                }
                // An empty selection falls back to the placeholder entry that is always added
                // first, so a combo never ends up blank after a rebuild.
                if (selection.CompareTo("") == 0)
                {
                    selection = Strings.GetString(1476);
                }
                // Worked case: for a Video slot, records of kind Video, Image or Audio with Flags
                // 0 are listed and a Data record is not. If "clip" was selected before and is
                // still listed, it is selected again.
                combo.SelectedItem = selection;
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Lets the user open a media file for a slot. Returns the device handle, or 0xffffffff if
        /// the dialog was cancelled or the open failed. Every path past the dialog rebuilds all
        /// combo lists, so a newly opened file appears wherever its kind fits.
        /// </summary>
        private uint BrowseForDevice(uint slot)
        {
            // FilterIndex is set to 1 here and then replaced by the kind-based value in the switch
            // below.
            openFileDialog.Title = Strings.GetString(38251);
            openFileDialog.Filter = NativeMethods.GetFileFilter(true);
            openFileDialog.FilterIndex = 1;
            openFileDialog.FileName = "";
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = false;
            // The start folder comes from the folder lookup under the key from string 18680. The
            // same key is written with SetUserString after a file is chosen.
            openFileDialog.InitialDirectory = Program.FindInstallFolder(Strings.GetString(18680));
            uint device = 0xffffffff;
            int openMode = 0;
            // FilterIndex is 1-based. Indexes 2 to 5 follow the slot kind and 6 is the fallback,
            // which assumes GetFileFilter(true) produces at least six filter entries in that
            // order.
            switch (slotKinds[slot])
            {
                case ItemKind.Video:
                    openFileDialog.FilterIndex = 2;
                    break;
                case ItemKind.Image:
                    openFileDialog.FilterIndex = 3;
                    break;
                case ItemKind.Audio:
                    openFileDialog.FilterIndex = 4;
                    break;
                case ItemKind.Data:
                    openFileDialog.FilterIndex = 5;
                    break;
                default:
                    openFileDialog.FilterIndex = 6;
                    break;
            }
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return 0xffffffff;
            }
            // Worked cases: a probe result of 1 opens the file with OpenFileAlternate without
            // asking; 0 asks the user, where Yes uses OpenFile and No uses OpenFileAlternate; any
            // other value, for example 2, goes straight to OpenFile.
            openMode = NativeMethods.Codec.ProbeFile(openFileDialog.FileName);
            // A probe result of 0 means the file needs a choice. Any answer other than Yes
            // switches to the alternate opener, and Yes leaves openMode at 0, which uses OpenFile.
            if (openMode == 0)
            {
                DialogResult answer = MessageBox.Show(Strings.GetString(38308), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                {
                    openMode = 1;
                }
            }
            Cursor.Current = Cursors.WaitCursor;
            if (openMode == 1)
            {
                device = NativeMethods.Codec.OpenFileAlternate(openFileDialog.FileName);
            }
            else
            {
                device = NativeMethods.Codec.OpenFile(openFileDialog.FileName);
            }
            // The chosen folder is stored under the same key that is read for InitialDirectory, so
            // the next browse starts there.
            Program.SetUserString(Strings.GetString(18680), Path.GetDirectoryName(openFileDialog.FileName));
            Cursor.Current = Cursors.Default;
            // Runs after the open whether it succeeded or not.
            NativeMethods.BusyIndicator.Reset();
            if (device != 0xffffffff)
            {
                // When the opened item has a linked item, the created link goes into the first
                // Data slot only. The break stops it from filling more than one.
                if (NativeMethods.ImageLoader.HasLinkedItem(device) != 0)
                {
                    DialogResult answer = MessageBox.Show(Strings.GetString(38534), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (answer == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        uint linkedDevice = NativeMethods.ImageLoader.CreateLinkedItem(device);
                        Cursor.Current = Cursors.Default;
                        NativeMethods.BusyIndicator.Reset();
                        if (linkedDevice != 0xffffffff)
                        {
                            string linkedName = NativeMethods.Codec.GetName(linkedDevice);
                            ComboBox[] combos = { this.slotCombo1, this.slotCombo2, this.slotCombo3, this.slotCombo4, this.slotCombo5, this.slotCombo6, this.slotCombo7, this.slotCombo8 };
                            // Only the kind is checked, not whether the row is the slot being
                            // browsed or an enabled one, so the linked name goes to the
                            // lowest-numbered row whose kind is Data.
                            for (int index = 0; index < 8; index++)
                            {
                                if (slotKinds[index] == ItemKind.Data)
                                {
                                    combos[index].Items.Add(linkedName);
                                    combos[index].SelectedItem = linkedName;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The later rebuild keeps each combo's selected text, so the linked name chosen above
            // survives as long as the rebuilt list still holds it.
            this.RefreshDeviceLists();
            // The caller receives the id of the file it opened, not the id of any linked item. The
            // browse handlers then pass it to SelectDevice, which checks it against the slot's
            // kind.
            return device;
        }
        /// <summary>
        /// Non-quiet form used by the browse handlers, so a kind mismatch after a browse is shown
        /// to the user.
        /// </summary>
        private void SelectDevice(uint slot, uint device)
        {
            this.SelectDevice(slot, device, false);
        }
        /// <summary>
        /// Selects device in the slot's combo when its record kind fits the slot's kind, using the
        /// same compatibility pairs as RefreshDeviceLists. For example, an Audio record offered to
        /// a Video slot passes the second test and is selected. The same record offered to a Data
        /// slot fails every test and goes to the message path.
        /// </summary>
        private void SelectDevice(uint slot, uint device, bool quiet)
        {
            ComboBox[] combos = { this.slotCombo1, this.slotCombo2, this.slotCombo3, this.slotCombo4, this.slotCombo5, this.slotCombo6, this.slotCombo7, this.slotCombo8 };
            // A missing record, for example from an unset saved device, returns quietly and leaves
            // the combo as it is.
            IntPtr recordPtr = NativeMethods.Codec.GetRecord(device);
            if (recordPtr == (IntPtr.Zero))
            {
                return;
            }
            DeviceRecord record;
            record = (DeviceRecord)System.Runtime.InteropServices.Marshal.PtrToStructure(recordPtr, typeof(DeviceRecord));
            // Same compatibility table as in RefreshDeviceLists, written as nested negations: the
            // method only reaches the return when no equal-kind or cross-kind pair matches. A
            // device that fails leaves the combo unchanged.
            if (slotKinds[slot] != (ItemKind)record.Kind)
            {
                if ((slotKinds[slot] != ItemKind.Video) || (((ItemKind)record.Kind != ItemKind.Image) && ((ItemKind)record.Kind != ItemKind.Audio)))
                {
                    if ((slotKinds[slot] != ItemKind.Image) || ((ItemKind)record.Kind != ItemKind.Data))
                    {
                        if ((slotKinds[slot] != ItemKind.Data) || ((ItemKind)record.Kind != ItemKind.Video))
                        {
                            if ((slotKinds[slot] != ItemKind.Audio) || ((ItemKind)record.Kind != ItemKind.Image))
                            {
                                // RefreshSlots passes quiet so that restoring saved devices never
                                // pops a message box; only an explicit browse reports a mismatch.
                                if (!quiet)
                                {
                                    MessageBox.Show(Strings.GetString(38748), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                }
                                return;
                            }
                        }
                    }
                }
            }
            // Selection is by decoded name, so it only takes effect if RefreshDeviceLists listed
            // that name. A record with nonzero Flags passes the kind check here but was never
            // listed, so no item matches.
            combos[slot].SelectedItem = NativeMethods.DecodeName(record.Name);
        }
        /// <summary>
        /// Each browse handler passes its zero-based slot index. 0xffffffff from BrowseForDevice
        /// means the dialog was cancelled or the open failed, and the combo is left as the rebuild
        /// made it.
        /// </summary>
        private void BrowseButton1_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(0);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(0, device);
        }
        private void BrowseButton2_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(1);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(1, device);
        }
        private void BrowseButton3_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(2);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(2, device);
        }
        private void BrowseButton4_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(3);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(3, device);
        }
        private void BrowseButton5_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(4);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(4, device);
        }
        private void BrowseButton6_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(5);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(5, device);
        }
        private void BrowseButton7_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(6);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(6, device);
        }
        private void BrowseButton8_Click(object sender, EventArgs e)
        {
            uint device = BrowseForDevice(7);
            if (device == 0xffffffff)
            {
                return;
            }
            SelectDevice(7, device);
        }
        /// <summary>
        /// Cancel reports Cancel and only hides the form: LoadDocument then drops the template
        /// import. It destroys the preview.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The preview is destroyed before the result is set, so a paint during Hide finds
            // previewId reset and does not render.
            ClosePreview();
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }
        /// <summary>
        /// On a close from the frame, DialogResult is already OK only if Done set it, so any other
        /// user close runs the same steps as the Cancel button.
        /// </summary>
        private void MainForm2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a user close goes through the cancel path, so the preview is released when the
            // window is closed from its frame. Mono also reports a Done (DialogResult OK, Hide) as
            // a user close, which must keep its OK.
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult != DialogResult.OK)
            {
                CancelButton_Click(sender, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Writes each active slot's choice to SlotStore. The placeholder or an empty selection
        /// stores 0xffffffff. An empty Data slot asks for confirmation, and Cancel keeps the dialog
        /// open; settings already written stay written.
        /// </summary>
        private void DoneButton_Click(object sender, EventArgs e)
        {
            // Called on every Done press, including a second press after the user cancelled the
            // confirmation, so each press rewrites all active slots.
            uint count = NativeMethods.SlotStore.GetCount();
            ComboBox[] combos = { this.slotCombo1, this.slotCombo2, this.slotCombo3, this.slotCombo4, this.slotCombo5, this.slotCombo6, this.slotCombo7, this.slotCombo8 };
            // The count is capped at 8 because only eight combos exist; higher indexes would
            // overrun the array.
            if (count > 8)
            {
                count = 8;
            }
            bool missing = false;
            for (uint slot = 0; slot < count; slot++)
            {
                string selection = null;
                if (combos[slot].SelectedItem != null)
                {
                    selection = combos[slot].SelectedItem.ToString();
                }
                if (selection != null)
                {
                    // A selection equal to the placeholder falls through to the unset path below,
                    // the same as no selection at all.
                    if (selection.CompareTo(Strings.GetString(1476)) != 0)
                    {
                        // The device is found again by its displayed name, so two devices with the
                        // same decoded name resolve to whichever FindByName returns.
                        NativeMethods.SlotStore.SetDevice(slot, NativeMethods.Codec.FindByName(selection));
                        // A real selection skips the missing-Data check, so only unset slots can
                        // trigger the confirmation.
                        continue;
                    }
                }
                // Worked case: with a count of 3, slot 2 of kind Data and its combo on the
                // placeholder, slot 2 is stored as 0xffffffff, missing becomes true and the
                // confirmation is shown after the loop.
                NativeMethods.SlotStore.SetDevice(slot, 0xffffffff);
                if (slotKinds[slot] == ItemKind.Data)
                {
                    missing = true;
                }
            }
            if (missing)
            {
                DialogResult answer = MessageBox.Show(Strings.GetString(38857), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (answer != DialogResult.OK)
                {
                    return;
                }
            }
            // This path leaves the preview handle open. ClosePreview runs only from Cancel, from a
            // user close without OK, or from the next RefreshSlots.
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }
        /// <summary>
        /// Repaints the native preview whenever the picture box paints, since WinForms painting
        /// would otherwise leave it blank.
        /// </summary>
        private void PreviewPictureBox_Paint(object sender, PaintEventArgs e)
        {
            this.RenderPreview();
        }
        /// <summary>
        /// Renders once per pending request and only while the form is visible, so mouse movement
        /// does not trigger a render on every event.
        /// </summary>
        private void Preview_MouseMove(object sender, MouseEventArgs e)
        {
            // Wired to both the form's and the picture box's MouseMove, so the first move over
            // either one performs the pending render.
            if (this.pendingMouseRedraw)
            {
                if (this.Visible)
                {
                    this.pendingMouseRedraw = false;
                    this.RenderPreview();
                }
            }
        }
        /// <summary>
        /// Redraws the preview when the form is activated, so the picture is restored after the
        /// window regains focus.
        /// </summary>
        private void MainForm2_Activated(object sender, EventArgs e)
        {
            this.RenderPreview();
        }
        /// <summary>
        /// Form painting is user-drawn (see the constructor's styles), so the preview is drawn
        /// again after the form paints.
        /// </summary>
        private void MainForm2_Paint(object sender, PaintEventArgs e)
        {
            this.RenderPreview();
        }
        /// <summary>
        /// The timer runs at a 1 ms interval, but the flag limits it to a single render after each
        /// RefreshSlots, once both the form and the picture box are visible.
        /// </summary>
        private void PreviewTimer_Tick(object sender, EventArgs e)
        {
            // While the form or the picture box is hidden the flag stays set, so the render
            // happens on the first tick after both are visible.
            if (this.pendingTimerRedraw)
            {
                if (this.Visible)
                {
                    if (this.previewPictureBox.Visible)
                    {
                        this.pendingTimerRedraw = false;
                        this.RenderPreview();
                    }
                }
            }
        }
        /// <summary>
        /// Disposes only the components container and what it owns. The native preview is not
        /// destroyed here; it is released through ClosePreview.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out all controls, taking each Name, Text and tool tip from
        /// Strings.GetString. If the image resource is missing, one blank 16 by 16 bitmap is added,
        /// so SetKeyName(0, ...) still has an image to name and the browse buttons' ImageKey
        /// resolves. The timer is enabled at a 1 ms interval. The form and the picture box both
        /// route MouseMove to Preview_MouseMove. FormClosed, Paint and Activated are wired here, so
        /// the handlers above depend on this wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.browseButton8 = new System.Windows.Forms.Button();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.slotCombo8 = new System.Windows.Forms.ComboBox();
            this.browseButton7 = new System.Windows.Forms.Button();
            this.slotCombo7 = new System.Windows.Forms.ComboBox();
            this.browseButton6 = new System.Windows.Forms.Button();
            this.slotCombo6 = new System.Windows.Forms.ComboBox();
            this.browseButton5 = new System.Windows.Forms.Button();
            this.slotCombo5 = new System.Windows.Forms.ComboBox();
            this.browseButton4 = new System.Windows.Forms.Button();
            this.slotCombo4 = new System.Windows.Forms.ComboBox();
            this.browseButton3 = new System.Windows.Forms.Button();
            this.slotCombo3 = new System.Windows.Forms.ComboBox();
            this.browseButton2 = new System.Windows.Forms.Button();
            this.slotCombo2 = new System.Windows.Forms.ComboBox();
            this.browseButton1 = new System.Windows.Forms.Button();
            this.slotCombo1 = new System.Windows.Forms.ComboBox();
            this.doneButton = new System.Windows.Forms.Button();
            this.slotsGroupBox = new System.Windows.Forms.GroupBox();
            this.slotLabel8 = new System.Windows.Forms.Label();
            this.slotTypeLabel8 = new System.Windows.Forms.Label();
            this.slotNameBox8 = new System.Windows.Forms.TextBox();
            this.slotLabel7 = new System.Windows.Forms.Label();
            this.slotTypeLabel7 = new System.Windows.Forms.Label();
            this.slotNameBox7 = new System.Windows.Forms.TextBox();
            this.slotLabel6 = new System.Windows.Forms.Label();
            this.slotTypeLabel6 = new System.Windows.Forms.Label();
            this.slotNameBox6 = new System.Windows.Forms.TextBox();
            this.slotLabel5 = new System.Windows.Forms.Label();
            this.slotTypeLabel5 = new System.Windows.Forms.Label();
            this.slotNameBox5 = new System.Windows.Forms.TextBox();
            this.slotLabel4 = new System.Windows.Forms.Label();
            this.slotTypeLabel4 = new System.Windows.Forms.Label();
            this.slotNameBox4 = new System.Windows.Forms.TextBox();
            this.slotLabel3 = new System.Windows.Forms.Label();
            this.slotTypeLabel3 = new System.Windows.Forms.Label();
            this.slotNameBox3 = new System.Windows.Forms.TextBox();
            this.slotLabel2 = new System.Windows.Forms.Label();
            this.slotTypeLabel2 = new System.Windows.Forms.Label();
            this.slotNameBox2 = new System.Windows.Forms.TextBox();
            this.slotLabel1 = new System.Windows.Forms.Label();
            this.slotTypeLabel1 = new System.Windows.Forms.Label();
            this.slotNameBox1 = new System.Windows.Forms.TextBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.previewGroupBox = new System.Windows.Forms.GroupBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.previewTimer = new System.Windows.Forms.Timer(this.components);
            this.slotsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.previewGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // browseButton8
            // 
            this.browseButton8.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton8.ImageKey = Strings.GetString(37236);
            this.browseButton8.ImageList = this.buttonImageList;
            this.browseButton8.Location = new System.Drawing.Point(456, 252);
            this.browseButton8.Name = Strings.GetString(39119);
            this.browseButton8.Size = new System.Drawing.Size(60, 72);
            this.browseButton8.TabIndex = 31;
            this.browseButton8.Text = Strings.GetString(39144);
            this.browseButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton8, Strings.GetString(39165));
            this.browseButton8.UseVisualStyleBackColor = false;
            this.browseButton8.Click += new System.EventHandler(this.BrowseButton8_Click);
            // 
            // buttonImageList
            // 
            try { this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Strings.GetString(19861)))); } catch (System.Resources.MissingManifestResourceException) { for (int blank = 0; blank < 1; blank++) this.buttonImageList.Images.Add(new System.Drawing.Bitmap(16, 16)); }
            this.buttonImageList.TransparentColor = System.Drawing.Color.White;
            this.buttonImageList.Images.SetKeyName(0, Strings.GetString(37236));
            // 
            // slotCombo8
            // 
            this.slotCombo8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo8.FormattingEnabled = false;
            this.slotCombo8.Location = new System.Drawing.Point(306, 278);
            this.slotCombo8.Name = Strings.GetString(39230);
            this.slotCombo8.Size = new System.Drawing.Size(144, 23);
            this.slotCombo8.TabIndex = 29;
            this.toolTip.SetToolTip(this.slotCombo8, Strings.GetString(39257));
            // 
            // browseButton7
            // 
            this.browseButton7.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton7.ImageKey = Strings.GetString(37236);
            this.browseButton7.ImageList = this.buttonImageList;
            this.browseButton7.Location = new System.Drawing.Point(456, 174);
            this.browseButton7.Name = Strings.GetString(39320);
            this.browseButton7.Size = new System.Drawing.Size(60, 72);
            this.browseButton7.TabIndex = 39;
            this.browseButton7.Text = Strings.GetString(39144);
            this.browseButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton7, Strings.GetString(39165));
            this.browseButton7.UseVisualStyleBackColor = false;
            this.browseButton7.Click += new System.EventHandler(this.BrowseButton7_Click);
            // 
            // slotCombo7
            // 
            this.slotCombo7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo7.FormattingEnabled = false;
            this.slotCombo7.Location = new System.Drawing.Point(306, 200);
            this.slotCombo7.Name = Strings.GetString(39345);
            this.slotCombo7.Size = new System.Drawing.Size(144, 23);
            this.slotCombo7.TabIndex = 29;
            this.toolTip.SetToolTip(this.slotCombo7, Strings.GetString(39257));
            // 
            // browseButton6
            // 
            this.browseButton6.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton6.ImageKey = Strings.GetString(37236);
            this.browseButton6.ImageList = this.buttonImageList;
            this.browseButton6.Location = new System.Drawing.Point(456, 96);
            this.browseButton6.Name = Strings.GetString(39372);
            this.browseButton6.Size = new System.Drawing.Size(60, 71);
            this.browseButton6.TabIndex = 38;
            this.browseButton6.Text = Strings.GetString(39144);
            this.browseButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton6, Strings.GetString(39165));
            this.browseButton6.UseVisualStyleBackColor = false;
            this.browseButton6.Click += new System.EventHandler(this.BrowseButton6_Click);
            // 
            // slotCombo6
            // 
            this.slotCombo6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo6.FormattingEnabled = false;
            this.slotCombo6.Location = new System.Drawing.Point(306, 122);
            this.slotCombo6.Name = Strings.GetString(39397);
            this.slotCombo6.Size = new System.Drawing.Size(144, 23);
            this.slotCombo6.TabIndex = 29;
            this.toolTip.SetToolTip(this.slotCombo6, Strings.GetString(39257));
            // 
            // browseButton5
            // 
            this.browseButton5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton5.ImageKey = Strings.GetString(37236);
            this.browseButton5.ImageList = this.buttonImageList;
            this.browseButton5.Location = new System.Drawing.Point(456, 18);
            this.browseButton5.Name = Strings.GetString(39424);
            this.browseButton5.Size = new System.Drawing.Size(60, 71);
            this.browseButton5.TabIndex = 37;
            this.browseButton5.Text = Strings.GetString(39144);
            this.browseButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton5, Strings.GetString(39165));
            this.browseButton5.UseVisualStyleBackColor = false;
            this.browseButton5.Click += new System.EventHandler(this.BrowseButton5_Click);
            // 
            // slotCombo5
            // 
            this.slotCombo5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo5.FormattingEnabled = false;
            this.slotCombo5.Location = new System.Drawing.Point(306, 44);
            this.slotCombo5.Name = Strings.GetString(39449);
            this.slotCombo5.Size = new System.Drawing.Size(144, 23);
            this.slotCombo5.TabIndex = 29;
            this.toolTip.SetToolTip(this.slotCombo5, Strings.GetString(39257));
            // 
            // browseButton4
            // 
            this.browseButton4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton4.ImageKey = Strings.GetString(37236);
            this.browseButton4.ImageList = this.buttonImageList;
            this.browseButton4.Location = new System.Drawing.Point(194, 252);
            this.browseButton4.Name = Strings.GetString(39476);
            this.browseButton4.Size = new System.Drawing.Size(60, 72);
            this.browseButton4.TabIndex = 34;
            this.browseButton4.Text = Strings.GetString(39144);
            this.browseButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton4, Strings.GetString(39165));
            this.browseButton4.UseVisualStyleBackColor = false;
            this.browseButton4.Click += new System.EventHandler(this.BrowseButton4_Click);
            // 
            // slotCombo4
            // 
            this.slotCombo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo4.FormattingEnabled = false;
            this.slotCombo4.Location = new System.Drawing.Point(44, 278);
            this.slotCombo4.Name = Strings.GetString(39501);
            this.slotCombo4.Size = new System.Drawing.Size(144, 23);
            this.slotCombo4.TabIndex = 29;
            this.toolTip.SetToolTip(this.slotCombo4, Strings.GetString(39257));
            // 
            // browseButton3
            // 
            this.browseButton3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton3.ImageKey = Strings.GetString(37236);
            this.browseButton3.ImageList = this.buttonImageList;
            this.browseButton3.Location = new System.Drawing.Point(194, 174);
            this.browseButton3.Name = Strings.GetString(39528);
            this.browseButton3.Size = new System.Drawing.Size(60, 71);
            this.browseButton3.TabIndex = 36;
            this.browseButton3.Text = Strings.GetString(39144);
            this.browseButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton3, Strings.GetString(39165));
            this.browseButton3.UseVisualStyleBackColor = false;
            this.browseButton3.Click += new System.EventHandler(this.BrowseButton3_Click);
            // 
            // slotCombo3
            // 
            this.slotCombo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo3.FormattingEnabled = false;
            this.slotCombo3.Location = new System.Drawing.Point(44, 200);
            this.slotCombo3.Name = Strings.GetString(39553);
            this.slotCombo3.Size = new System.Drawing.Size(144, 23);
            this.slotCombo3.TabIndex = 34;
            this.toolTip.SetToolTip(this.slotCombo3, Strings.GetString(39257));
            // 
            // browseButton2
            // 
            this.browseButton2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton2.ImageKey = Strings.GetString(37236);
            this.browseButton2.ImageList = this.buttonImageList;
            this.browseButton2.Location = new System.Drawing.Point(194, 96);
            this.browseButton2.Name = Strings.GetString(39580);
            this.browseButton2.Size = new System.Drawing.Size(60, 72);
            this.browseButton2.TabIndex = 35;
            this.browseButton2.Text = Strings.GetString(39144);
            this.browseButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton2, Strings.GetString(39165));
            this.browseButton2.UseVisualStyleBackColor = false;
            this.browseButton2.Click += new System.EventHandler(this.BrowseButton2_Click);
            // 
            // slotCombo2
            // 
            this.slotCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo2.FormattingEnabled = false;
            this.slotCombo2.Location = new System.Drawing.Point(44, 122);
            this.slotCombo2.Name = Strings.GetString(39605);
            this.slotCombo2.Size = new System.Drawing.Size(144, 23);
            this.slotCombo2.TabIndex = 34;
            this.toolTip.SetToolTip(this.slotCombo2, Strings.GetString(39257));
            // 
            // browseButton1
            // 
            this.browseButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton1.ImageKey = Strings.GetString(37236);
            this.browseButton1.ImageList = this.buttonImageList;
            this.browseButton1.Location = new System.Drawing.Point(194, 18);
            this.browseButton1.Name = Strings.GetString(39632);
            this.browseButton1.Size = new System.Drawing.Size(60, 71);
            this.browseButton1.TabIndex = 34;
            this.browseButton1.Text = Strings.GetString(39144);
            this.browseButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.browseButton1, Strings.GetString(39165));
            this.browseButton1.UseVisualStyleBackColor = false;
            this.browseButton1.Click += new System.EventHandler(this.BrowseButton1_Click);
            // 
            // slotCombo1
            // 
            this.slotCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slotCombo1.FormattingEnabled = false;
            this.slotCombo1.Location = new System.Drawing.Point(44, 44);
            this.slotCombo1.Name = Strings.GetString(39657);
            this.slotCombo1.Size = new System.Drawing.Size(144, 23);
            this.slotCombo1.TabIndex = 34;
            this.toolTip.SetToolTip(this.slotCombo1, Strings.GetString(39257));
            // 
            // doneButton
            // 
            this.doneButton.Font = new System.Drawing.Font(Strings.GetString(5475), 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneButton.Location = new System.Drawing.Point(541, 320);
            this.doneButton.Name = Strings.GetString(6075);
            this.doneButton.Size = new System.Drawing.Size(118, 27);
            this.doneButton.TabIndex = 32;
            this.doneButton.Text = Strings.GetString(6086);
            this.toolTip.SetToolTip(this.doneButton, Strings.GetString(39684));
            this.doneButton.UseVisualStyleBackColor = false;
            this.doneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // slotsGroupBox
            // 
            this.slotsGroupBox.Controls.Add(this.browseButton8);
            this.slotsGroupBox.Controls.Add(this.slotLabel8);
            this.slotsGroupBox.Controls.Add(this.slotCombo8);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel8);
            this.slotsGroupBox.Controls.Add(this.slotNameBox8);
            this.slotsGroupBox.Controls.Add(this.browseButton7);
            this.slotsGroupBox.Controls.Add(this.slotLabel7);
            this.slotsGroupBox.Controls.Add(this.slotCombo7);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel7);
            this.slotsGroupBox.Controls.Add(this.slotNameBox7);
            this.slotsGroupBox.Controls.Add(this.browseButton6);
            this.slotsGroupBox.Controls.Add(this.slotLabel6);
            this.slotsGroupBox.Controls.Add(this.slotCombo6);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel6);
            this.slotsGroupBox.Controls.Add(this.slotNameBox6);
            this.slotsGroupBox.Controls.Add(this.browseButton5);
            this.slotsGroupBox.Controls.Add(this.slotLabel5);
            this.slotsGroupBox.Controls.Add(this.slotCombo5);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel5);
            this.slotsGroupBox.Controls.Add(this.slotNameBox5);
            this.slotsGroupBox.Controls.Add(this.browseButton4);
            this.slotsGroupBox.Controls.Add(this.slotLabel4);
            this.slotsGroupBox.Controls.Add(this.slotCombo4);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel4);
            this.slotsGroupBox.Controls.Add(this.slotNameBox4);
            this.slotsGroupBox.Controls.Add(this.browseButton3);
            this.slotsGroupBox.Controls.Add(this.slotLabel3);
            this.slotsGroupBox.Controls.Add(this.slotCombo3);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel3);
            this.slotsGroupBox.Controls.Add(this.slotNameBox3);
            this.slotsGroupBox.Controls.Add(this.browseButton2);
            this.slotsGroupBox.Controls.Add(this.slotLabel2);
            this.slotsGroupBox.Controls.Add(this.slotCombo2);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel2);
            this.slotsGroupBox.Controls.Add(this.slotNameBox2);
            this.slotsGroupBox.Controls.Add(this.browseButton1);
            this.slotsGroupBox.Controls.Add(this.slotLabel1);
            this.slotsGroupBox.Controls.Add(this.slotCombo1);
            this.slotsGroupBox.Controls.Add(this.slotTypeLabel1);
            this.slotsGroupBox.Controls.Add(this.slotNameBox1);
            this.slotsGroupBox.Location = new System.Drawing.Point(3, 4);
            this.slotsGroupBox.Name = Strings.GetString(39753);
            this.slotsGroupBox.Size = new System.Drawing.Size(530, 334);
            this.slotsGroupBox.TabIndex = 30;
            this.slotsGroupBox.TabStop = false;
            this.slotsGroupBox.Text = Strings.GetString(39772);
            // 
            // slotLabel8
            // 
            this.slotLabel8.Location = new System.Drawing.Point(270, 256);
            this.slotLabel8.Name = Strings.GetString(39785);
            this.slotLabel8.Size = new System.Drawing.Size(33, 13);
            this.slotLabel8.TabIndex = 45;
            this.slotLabel8.Text = Strings.GetString(39812);
            this.slotLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel8
            // 
            this.slotTypeLabel8.Location = new System.Drawing.Point(306, 304);
            this.slotTypeLabel8.Name = Strings.GetString(39835);
            this.slotTypeLabel8.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel8.TabIndex = 46;
            this.slotTypeLabel8.Text = Strings.GetString(39862);
            // 
            // slotNameBox8
            // 
            this.slotNameBox8.Location = new System.Drawing.Point(306, 252);
            this.slotNameBox8.MaxLength = 0;
            this.slotNameBox8.Name = Strings.GetString(39885);
            this.slotNameBox8.ReadOnly = false;
            this.slotNameBox8.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox8.TabIndex = 29;
            this.slotNameBox8.Text = Strings.GetString(39912);
            // 
            // slotLabel7
            // 
            this.slotLabel7.Location = new System.Drawing.Point(270, 178);
            this.slotLabel7.Name = Strings.GetString(39933);
            this.slotLabel7.Size = new System.Drawing.Size(33, 13);
            this.slotLabel7.TabIndex = 47;
            this.slotLabel7.Text = Strings.GetString(39812);
            this.slotLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel7
            // 
            this.slotTypeLabel7.Location = new System.Drawing.Point(306, 226);
            this.slotTypeLabel7.Name = Strings.GetString(39960);
            this.slotTypeLabel7.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel7.TabIndex = 48;
            this.slotTypeLabel7.Text = Strings.GetString(39862);
            // 
            // slotNameBox7
            // 
            this.slotNameBox7.Location = new System.Drawing.Point(306, 174);
            this.slotNameBox7.MaxLength = 0;
            this.slotNameBox7.Name = Strings.GetString(39987);
            this.slotNameBox7.ReadOnly = false;
            this.slotNameBox7.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox7.TabIndex = 29;
            this.slotNameBox7.Text = Strings.GetString(39912);
            // 
            // slotLabel6
            // 
            this.slotLabel6.Location = new System.Drawing.Point(270, 100);
            this.slotLabel6.Name = Strings.GetString(40014);
            this.slotLabel6.Size = new System.Drawing.Size(33, 13);
            this.slotLabel6.TabIndex = 49;
            this.slotLabel6.Text = Strings.GetString(39812);
            this.slotLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel6
            // 
            this.slotTypeLabel6.Location = new System.Drawing.Point(306, 148);
            this.slotTypeLabel6.Name = Strings.GetString(40041);
            this.slotTypeLabel6.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel6.TabIndex = 51;
            this.slotTypeLabel6.Text = Strings.GetString(39862);
            // 
            // slotNameBox6
            // 
            this.slotNameBox6.Location = new System.Drawing.Point(306, 96);
            this.slotNameBox6.MaxLength = 0;
            this.slotNameBox6.Name = Strings.GetString(40068);
            this.slotNameBox6.ReadOnly = false;
            this.slotNameBox6.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox6.TabIndex = 29;
            this.slotNameBox6.Text = Strings.GetString(39912);
            // 
            // slotLabel5
            // 
            this.slotLabel5.Location = new System.Drawing.Point(270, 22);
            this.slotLabel5.Name = Strings.GetString(40095);
            this.slotLabel5.Size = new System.Drawing.Size(33, 13);
            this.slotLabel5.TabIndex = 53;
            this.slotLabel5.Text = Strings.GetString(39812);
            this.slotLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel5
            // 
            this.slotTypeLabel5.Location = new System.Drawing.Point(306, 70);
            this.slotTypeLabel5.Name = Strings.GetString(40122);
            this.slotTypeLabel5.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel5.TabIndex = 54;
            this.slotTypeLabel5.Text = Strings.GetString(39862);
            // 
            // slotNameBox5
            // 
            this.slotNameBox5.Location = new System.Drawing.Point(306, 18);
            this.slotNameBox5.MaxLength = 0;
            this.slotNameBox5.Name = Strings.GetString(40149);
            this.slotNameBox5.ReadOnly = false;
            this.slotNameBox5.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox5.TabIndex = 29;
            this.slotNameBox5.Text = Strings.GetString(39912);
            // 
            // slotLabel4
            // 
            this.slotLabel4.Location = new System.Drawing.Point(8, 256);
            this.slotLabel4.Name = Strings.GetString(40176);
            this.slotLabel4.Size = new System.Drawing.Size(33, 13);
            this.slotLabel4.TabIndex = 55;
            this.slotLabel4.Text = Strings.GetString(39812);
            this.slotLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel4
            // 
            this.slotTypeLabel4.Location = new System.Drawing.Point(44, 304);
            this.slotTypeLabel4.Name = Strings.GetString(40203);
            this.slotTypeLabel4.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel4.TabIndex = 56;
            this.slotTypeLabel4.Text = Strings.GetString(39862);
            // 
            // slotNameBox4
            // 
            this.slotNameBox4.Location = new System.Drawing.Point(44, 252);
            this.slotNameBox4.MaxLength = 0;
            this.slotNameBox4.Name = Strings.GetString(40230);
            this.slotNameBox4.ReadOnly = false;
            this.slotNameBox4.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox4.TabIndex = 29;
            this.slotNameBox4.Text = Strings.GetString(39912);
            // 
            // slotLabel3
            // 
            this.slotLabel3.Location = new System.Drawing.Point(8, 178);
            this.slotLabel3.Name = Strings.GetString(40257);
            this.slotLabel3.Size = new System.Drawing.Size(33, 13);
            this.slotLabel3.TabIndex = 57;
            this.slotLabel3.Text = Strings.GetString(39812);
            this.slotLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel3
            // 
            this.slotTypeLabel3.Location = new System.Drawing.Point(44, 226);
            this.slotTypeLabel3.Name = Strings.GetString(40284);
            this.slotTypeLabel3.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel3.TabIndex = 58;
            this.slotTypeLabel3.Text = Strings.GetString(39862);
            // 
            // slotNameBox3
            // 
            this.slotNameBox3.Location = new System.Drawing.Point(44, 174);
            this.slotNameBox3.MaxLength = 0;
            this.slotNameBox3.Name = Strings.GetString(40311);
            this.slotNameBox3.ReadOnly = false;
            this.slotNameBox3.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox3.TabIndex = 29;
            this.slotNameBox3.Text = Strings.GetString(39912);
            // 
            // slotLabel2
            // 
            this.slotLabel2.Location = new System.Drawing.Point(8, 100);
            this.slotLabel2.Name = Strings.GetString(40338);
            this.slotLabel2.Size = new System.Drawing.Size(33, 13);
            this.slotLabel2.TabIndex = 59;
            this.slotLabel2.Text = Strings.GetString(39812);
            this.slotLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel2
            // 
            this.slotTypeLabel2.Location = new System.Drawing.Point(44, 148);
            this.slotTypeLabel2.Name = Strings.GetString(40365);
            this.slotTypeLabel2.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel2.TabIndex = 60;
            this.slotTypeLabel2.Text = Strings.GetString(39862);
            // 
            // slotNameBox2
            // 
            this.slotNameBox2.Location = new System.Drawing.Point(44, 96);
            this.slotNameBox2.MaxLength = 0;
            this.slotNameBox2.Name = Strings.GetString(40392);
            this.slotNameBox2.ReadOnly = false;
            this.slotNameBox2.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox2.TabIndex = 29;
            this.slotNameBox2.Text = Strings.GetString(39912);
            // 
            // slotLabel1
            // 
            this.slotLabel1.Location = new System.Drawing.Point(8, 22);
            this.slotLabel1.Name = Strings.GetString(40419);
            this.slotLabel1.Size = new System.Drawing.Size(33, 13);
            this.slotLabel1.TabIndex = 61;
            this.slotLabel1.Text = Strings.GetString(39812);
            this.slotLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slotTypeLabel1
            // 
            this.slotTypeLabel1.Location = new System.Drawing.Point(44, 70);
            this.slotTypeLabel1.Name = Strings.GetString(40446);
            this.slotTypeLabel1.Size = new System.Drawing.Size(144, 13);
            this.slotTypeLabel1.TabIndex = 62;
            this.slotTypeLabel1.Text = Strings.GetString(39862);
            // 
            // slotNameBox1
            // 
            this.slotNameBox1.Location = new System.Drawing.Point(44, 18);
            this.slotNameBox1.MaxLength = 0;
            this.slotNameBox1.Name = Strings.GetString(40473);
            this.slotNameBox1.ReadOnly = false;
            this.slotNameBox1.Size = new System.Drawing.Size(144, 22);
            this.slotNameBox1.TabIndex = 29;
            this.slotNameBox1.Text = Strings.GetString(39912);
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.BackColor = System.Drawing.Color.Black;
            this.previewPictureBox.Location = new System.Drawing.Point(41, 20);
            this.previewPictureBox.Name = Strings.GetString(8320);
            this.previewPictureBox.Size = new System.Drawing.Size(59, 236);
            this.previewPictureBox.TabIndex = 35;
            this.previewPictureBox.TabStop = false;
            this.previewPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewPictureBox_Paint);
            this.previewPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Preview_MouseMove);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(541, 352);
            this.cancelButton.Name = Strings.GetString(6091);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 33;
            this.cancelButton.Text = Strings.GetString(6110);
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // previewGroupBox
            // 
            this.previewGroupBox.Controls.Add(this.previewPictureBox);
            this.previewGroupBox.Location = new System.Drawing.Point(541, 4);
            this.previewGroupBox.Name = Strings.GetString(40500);
            this.previewGroupBox.Size = new System.Drawing.Size(145, 278);
            this.previewGroupBox.TabIndex = 36;
            this.previewGroupBox.TabStop = false;
            this.previewGroupBox.Text = Strings.GetString(40521);
            // 
            // infoLabel
            // 
            this.infoLabel.Font = new System.Drawing.Font(Strings.GetString(5475), 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoLabel.Location = new System.Drawing.Point(541, 290);
            this.infoLabel.Name = Strings.GetString(9359);
            this.infoLabel.Size = new System.Drawing.Size(118, 24);
            this.infoLabel.TabIndex = 37;
            this.infoLabel.Text = Strings.GetString(40554);
            // 
            // previewTimer
            // 
            this.previewTimer.Enabled = true;
            this.previewTimer.Interval = 1;
            this.previewTimer.Tick += new System.EventHandler(this.PreviewTimer_Tick);
            // 
            // MainForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 384);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.previewGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.slotsGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.GetString(40661);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Strings.GetString(40692);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm2_FormClosed);
            this.Load += new System.EventHandler(this.MainForm2_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.MainForm2_HelpButtonClicked);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm2_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Preview_MouseMove);
            this.Activated += new System.EventHandler(this.MainForm2_Activated);
            this.slotsGroupBox.ResumeLayout(false);
            this.slotsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.previewGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

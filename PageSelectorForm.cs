/*
 * Shows a paged gallery of style thumbnails for one display object and one input, so that the user
 * can pick a style for it. LoadDevices prepares each use and opens the first category. Each
 * category button goes through SetPageMode, which swaps the native display object and calls
 * LoadThumbnails. LoadThumbnails lists the category's folder, fills the picture boxes and captions
 * for the current scroll window, and activates them through UpdateVisibleThumbnails. The per-slot
 * arrays, pageCount and currentPage are shared between loads and paints. Closing without a pick
 * removes the object, so SessionId survives only an accepted dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public partial class PageSelectorForm : Form
    {
        /// <summary>
        /// The display object the gallery works on: created when a category is chosen, given the
        /// clicked style on a pick, removed again when the dialog closes without a pick. 0 = none.
        /// </summary>
        public uint SessionId;
        /// <summary>The input the new object is tied to (0xffffffff = none).</summary>
        public uint Kind;
        /// <summary>The object type of the chosen category; it picks the style folder.</summary>
        public uint Status;
        /// <summary>
        /// Number of slots filled by the last load; UpdateVisibleThumbnails activates only the
        /// slots below it.
        /// </summary>
        private uint pageCount;
        /// <summary>
        /// Render handle for each slot, indexed like pictures and captions; blank slots are reset
        /// to a table value.
        /// </summary>
        private uint[] handles = new uint[16];
        /// <summary>
        /// Full path of the file shown in each slot, or an empty string for a blank slot.
        /// </summary>
        private string[] itemNames = new string[16];
        /// <summary>
        /// Cleaned caption text for each slot, kept beside the path for later use.
        /// </summary>
        private string[] itemDescriptions = new string[16];
        /// <summary>
        /// Index of the first file in the shown window, not a page number; -1 forgets the window so
        /// the next load redraws.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// While true, HandleThumbnailScroll returns at once; LoadThumbnails sets it around its
        /// scroll-bar updates and then restores the previous value.
        /// </summary>
        private bool isRefreshing;
        private bool busy;
        /// <summary>
        /// Set once a pick is made; it decides whether closing keeps or removes SessionId and
        /// whether the dialog closes on showing.
        /// </summary>
        private bool accepted;
        /// <summary>
        /// The category button currently drawn in the highlight colour, so the next choice can
        /// restore it.
        /// </summary>
        private Button highlightedButton;

        public PageSelectorForm(MainForm mainForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the dialog for one use (it is reused while alive): forgets the last pick,
        /// lists the data fields of the given input in pageComboBox and opens the first category.
        /// </summary>
        public void LoadDevices(uint input)
        {
            // Every per-use field is reset here because the same dialog instance is shown again.
            SessionId = 0;
            accepted = false;
            currentPage = -1;
            pageCount = 0;
            scrollBar.Value = 0;
            Kind = input;
            pageComboBox.Items.Clear();
            // The first entry comes from the string table; input fields are listed after it.
            pageComboBox.Items.Add(StringTable.GetText(1505));
            // With no input, the combo box holds only that first entry.
            if (Kind != 0xFFFFFFFF)
            {
                // Field names are read until the first null or empty name, so the list holds at
                // most 256 fields after the first entry.
                for (uint field = 0; field < 256; field++)
                {
                    string pageName = NativeMethods.ImageLoader.GetName(Kind, field, 0);
                    if (pageName == null || pageName.Length == 0)
                    {
                        break;
                    }
                    pageComboBox.Items.Add(pageName);
                }
            }
            pageComboBox.SelectedIndex = 0;
            // The first category is highlighted and opened with the same table mode as
            // OnCommandButton1Click, so the dialog opens as if button 1 had been clicked.
            HighlightButton(commandButton1);
            SetPageMode((uint)ConstantTable.GetInt(74224), Kind);
        }

        /// <summary>
        /// Switches the gallery to one object type: the object made for the previous category is
        /// removed, a new one of this type is created for the input, and the first page is shown.
        /// </summary>
        private void SetPageMode(uint mode, uint kind)
        {
            // Slots are released before the object they were loaded for is removed.
            ReleaseAll();
            if (SessionId != 0)
            {
                Native.DispObjApi.DispObjRemove(SessionId, 0);
            }
            // Status and Kind are stored before the add, so they hold the new values even when the
            // add fails.
            Status = mode;
            Kind = kind;
            SessionId = Native.DispObjApi.DispObjAdd(mode, kind);
            // An all-ones id from DispObjAdd means failure: SessionId falls back to 0 (none), the
            // error is shown, and no thumbnails are loaded.
            if (SessionId == 0xffffffff)
            {
                SessionId = 0;
                Native.ErrorHandling.ShowLastError();
                return;
            }
            // The window is forgotten and the scroll bar returns to the top, so the new category
            // starts at its first page.
            currentPage = -1;
            scrollBar.Value = 0;
            LoadThumbnails(false);
        }

        /// <summary>
        /// Restores the previously highlighted button to its normal visual-style background and
        /// highlights sender; a sender that is not a Button leaves nothing highlighted.
        /// </summary>
        private void HighlightButton(object sender)
        {
            if (highlightedButton != null)
            {
                highlightedButton.BackColor = SystemColors.Control;
                highlightedButton.UseVisualStyleBackColor = true;
            }
            highlightedButton = sender as Button;
            if (highlightedButton != null)
            {
                highlightedButton.BackColor = SystemColors.Highlight;
            }
        }

        /// <summary>
        /// A pick made before the dialog was shown (a category without styles) closes it as soon
        /// as it appears.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (Visible && accepted)
            {
                // Close is queued with BeginInvoke instead of being called inside the
                // VisibleChanged handler, so it runs after the show has finished.
                BeginInvoke(new MethodInvoker(Close));
            }
            // Mono's CenterParent does not keep the dialog on the screen (a small owner near the
            // screen's corner), so it is moved into the working area as Windows does.
            if (Visible)
            {
                Rectangle area = Screen.GetWorkingArea(this);
                // Each coordinate is clamped into the working area: with an area from 0 to 1920, a
                // Width of 600 and a Left of 1500, Left becomes max(0, min(1500, 1320)) = 1320.
                Location = new Point(Math.Max(area.Left, Math.Min(Left, area.Right - Width)), Math.Max(area.Top, Math.Min(Top, area.Bottom - Height)));
            }
        }

        /// <summary>
        /// Closing without a pick removes the object made for the gallery, so cancel adds nothing.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The poll timer is stopped before the slots are released, so its ticks no longer run
            // during teardown.
            pollTimer.Enabled = false;
            ReleaseAll();
            // After a pick, SessionId is kept for the caller; otherwise the object is removed and
            // the id is cleared to 0.
            if (!accepted && SessionId != 0)
            {
                Native.DispObjApi.DispObjRemove(SessionId, 0);
                SessionId = 0;
            }
        }

        /// <summary>
        /// Each of the twelve category buttons highlights itself and reopens the gallery with its
        /// own table mode, keeping the current input in Kind.
        /// </summary>
        private void OnCommandButton1Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74224), Kind);
        }
        private void OnCommandButton2Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74228), Kind);
        }
        private void OnCommandButton3Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74232), Kind);
        }
        private void OnCommandButton4Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74236), Kind);
        }
        private void OnCommandButton5Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74240), Kind);
        }
        private void OnCommandButton6Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74244), Kind);
        }
        private void OnCommandButton7Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74248), Kind);
        }
        private void OnCommandButton8Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74252), Kind);
        }
        private void OnCommandButton9Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74256), Kind);
        }
        private void OnCommandButton10Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74260), Kind);
        }
        private void OnCommandButton11Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74264), Kind);
        }
        private void OnCommandButton12Click(object sender, EventArgs e)
        {
            HighlightButton(sender);
            SetPageMode((uint)ConstantTable.GetInt(74268), Kind);
        }
        private void HandleFormPaint(object sender, PaintEventArgs e)
        {
            // Every paint re-activates all filled slots, so the rendered thumbnails are restored
            // after the form is redrawn.
            UpdateVisibleThumbnails();
        }
        private void HandleThumbnailScroll(object sender, ScrollEventArgs e)
        {
            if (isRefreshing)
            {
                return;
            }

            // A scroll reloads with a table flag for onlyIfMoved, so a scroll that leaves the
            // first item unchanged can skip the reload.
            LoadThumbnails(ConstantTable.GetInt(74272) != 0);
        }
        private void LoadThumbnails()
        {
            LoadThumbnails(ConstantTable.GetInt(74276) != 0);
        }
        /// <summary>
        /// Fills the gallery for the current scroll position; onlyIfMoved returns before any slot
        /// changes when the window's first item equals currentPage.
        /// </summary>
        private void LoadThumbnails(bool onlyIfMoved)
        {
            // variables -- items
            PictureBox[] pictures;
            // variables -- captions
            Label[] captions;
            bool loadImages;
            string folder;
            List<string> files;
            string fileName;
            uint index;
            int count;
            bool wasRefreshing;
            int lastPage, firstItem;
            uint slot;
            int itemIndex;
            string name, path, caption;
            // The slot each of the sixteen picture boxes (and, below, captions) fills is read from
            // the table, so slot order follows the table, not the control names.
            pictures = new PictureBox[ConstantTable.GetInt(74280)];
            pictures[ConstantTable.GetInt(74284)] = pictureOne;
            pictures[ConstantTable.GetInt(74288)] = pictureTwo;
            pictures[ConstantTable.GetInt(74292)] = pictureThree;
            pictures[ConstantTable.GetInt(74296)] = pictureFour;
            pictures[ConstantTable.GetInt(74300)] = pictureEight;
            pictures[ConstantTable.GetInt(74304)] = pictureSeven;
            pictures[ConstantTable.GetInt(74308)] = pictureSix;
            pictures[ConstantTable.GetInt(74312)] = pictureFive;
            pictures[ConstantTable.GetInt(74316)] = pictureTwelve;
            pictures[ConstantTable.GetInt(74320)] = pictureEleven;
            pictures[ConstantTable.GetInt(74324)] = pictureTen;
            pictures[ConstantTable.GetInt(74328)] = pictureNine;
            pictures[ConstantTable.GetInt(74332)] = pictureSixteen;
            pictures[ConstantTable.GetInt(74336)] = pictureFifteen;
            pictures[ConstantTable.GetInt(74340)] = pictureFourteen;
            pictures[ConstantTable.GetInt(74344)] = pictureThirteen;
            captions = new Label[ConstantTable.GetInt(74348)];
            captions[ConstantTable.GetInt(74352)] = labelOne;
            captions[ConstantTable.GetInt(74356)] = labelTwo;
            captions[ConstantTable.GetInt(74360)] = labelThree;
            captions[ConstantTable.GetInt(74364)] = labelFour;
            captions[ConstantTable.GetInt(74368)] = labelEight;
            captions[ConstantTable.GetInt(74372)] = labelSeven;
            captions[ConstantTable.GetInt(74376)] = labelSix;
            captions[ConstantTable.GetInt(74380)] = labelFive;
            captions[ConstantTable.GetInt(74384)] = labelTwelve;
            captions[ConstantTable.GetInt(74388)] = labelEleven;
            captions[ConstantTable.GetInt(74392)] = labelTen;
            captions[ConstantTable.GetInt(74396)] = labelNine;
            captions[ConstantTable.GetInt(74400)] = labelSixteen;
            captions[ConstantTable.GetInt(74404)] = labelFifteen;
            captions[ConstantTable.GetInt(74408)] = labelFourteen;
            captions[ConstantTable.GetInt(74412)] = labelThirteen;
            Cursor.Current = Cursors.WaitCursor;
            // Whether thumbnails are rendered, and which data folder is listed, depend on the
            // category in Status.
            loadImages = ConstantTable.GetInt(74416) != 0;
            if (Status == ConstantTable.GetInt(74420))
            {
                folder = Program.GetDataFolder(StringTable.GetText(80273));
                loadImages = ConstantTable.GetInt(74424) != 0;
            }
            else
            {
                // This category has no style files: slots are released and CompleteSelection ends
                // the gallery at once, without listing a folder.
                if (Status == ConstantTable.GetInt(74428))
                {
                    ReleaseAll();
                    pageCount = (uint)ConstantTable.GetInt(74432);
                    CompleteSelection((uint)ConstantTable.GetInt(74436));
                    return;
                }
                else
                {
                    if (Status == ConstantTable.GetInt(74440))
                    {
                        folder = Program.GetDataFolder(StringTable.GetText(80304));
                    }
                    else
                    {
                        folder = Program.GetDataFolder(StringTable.GetText(5401));
                    }
                }
            }
            files = new List<string>();

            // The folder is opened for SessionId, and its entry names are then read one index at a
            // time.
            int result = Native.ArchiveReader.ListFolder(SessionId, folder);
            // The index runs over a table range and stops at the first null or empty name, so only
            // the entries before the first gap are listed.
            for (index = (uint)ConstantTable.GetInt(74444); index < (uint)ConstantTable.GetInt(74452); index += (uint)ConstantTable.GetInt(74448))
            {
                fileName = Native.ArchiveReader.GetEntryName(index);
                if (fileName == null)
                {
                    break;
                }

                if (fileName.Length == 0)
                {
                    break;
                }

                files.Add(fileName);
            }

            // With too few files (at or below a table threshold) there is nothing to choose
            // between, and the selection is completed directly.
            if (files.Count <= ConstantTable.GetInt(74456))
            {
                ReleaseAll();
                pageCount = (uint)ConstantTable.GetInt(74460);
                CompleteSelection((uint)ConstantTable.GetInt(74464));
                return;
            }

            // Sorting gives each file the same slot on every reload of the same folder.
            files.Sort();
            count = files.Count;
            wasRefreshing = isRefreshing;
            // isRefreshing is held at a table value while the scroll bar's Value and Maximum
            // change, and is restored afterward.
            isRefreshing = ConstantTable.GetInt(74468) != 0;
            lastPage = count / ConstantTable.GetInt(74472);
            // When count is an exact multiple of the divisor, the quotient points one page past
            // the last item, so it is reduced, but only above a table floor.
            if (count % ConstantTable.GetInt(74476) == 0 && lastPage > ConstantTable.GetInt(74480))
            {
                lastPage -= ConstantTable.GetInt(74484);
            }

            // The scroll bar is shown or hidden by whether count exceeds a table threshold.
            if (count <= ConstantTable.GetInt(74488))
            {
                scrollBar.Visible = ConstantTable.GetInt(74492) != 0;
            }
            else
            {
                scrollBar.Visible = ConstantTable.GetInt(74496) != 0;
            }

            // Value is brought into the new range before Maximum is set to lastPage.
            if (scrollBar.Value > lastPage)
            {
                scrollBar.Value = lastPage;
            }

            scrollBar.Maximum = lastPage;
            // The first item is the page number times a table step, pulled back so that a full
            // window ends at the last file, then kept at or above a table floor.
            firstItem = scrollBar.Value * ConstantTable.GetInt(74500);
            if (firstItem + ConstantTable.GetInt(74504) > count)
            {
                firstItem = count - ConstantTable.GetInt(74508);
            }
            if (firstItem < ConstantTable.GetInt(74512))
            {
                firstItem = ConstantTable.GetInt(74516);
            }

            isRefreshing = wasRefreshing;
            // A window equal to the one already shown leaves all slots untouched when onlyIfMoved
            // is set.
            if (onlyIfMoved && firstItem == currentPage)
            {
                return;
            }

            currentPage = firstItem;
            ReleaseAll();
            pageCount = (uint)ConstantTable.GetInt(74520);
            pageCount = (uint)ConstantTable.GetInt(74524);
            slot = (uint)ConstantTable.GetInt(74528);
            // Each slot is filled in turn until pageCount reaches a table limit; slot plus
            // firstItem gives the file index for that slot.
            while (pageCount < (uint)ConstantTable.GetInt(74592))
            {
                itemIndex = (int)slot + firstItem;
                if (itemIndex < files.Count && itemIndex >= ConstantTable.GetInt(74532))
                {
                    name = files[itemIndex];
                    path = "";
                    caption = "";
                    handles[pageCount] = (uint)ConstantTable.GetInt(74536);
                    // One table-named entry is not rendered: it shows the hint picture and a
                    // caption taken from the table.
                    if (name == StringTable.GetText(100212))
                    {
                        caption = StringTable.GetText(100215);
                        pictures[pageCount].Image = hintPicture.Image;
                    }
                    else
                    {
                        path = System.IO.Path.Combine(folder, name);
                        if (loadImages)
                        {
                            // The entry is loaded for SessionId, and on a non-negative result the
                            // thumbnail is rendered into the picture box's native window at the
                            // box's size.
                            result = Native.ArchiveReader.LoadEntry(SessionId, path, (uint)ConstantTable.GetInt(74540));
                            if (result >= ConstantTable.GetInt(74544))
                            {
                                handles[pageCount] = Native.ArchiveReader.RenderThumbnail(pictures[pageCount].Handle, (uint)pictures[pageCount].Width, (uint)pictures[pageCount].Height);
                            }
                        }

                        // When no render handle was produced, the hint picture stands in.
                        if (handles[pageCount] == ConstantTable.GetInt(74548))
                        {
                            pictures[pageCount].Image = hintPicture.Image;
                        }

                        // Captions are built from the file name without its extension; ten table
                        // strings are replaced by table text 0 and two more by text 24487, with
                        // trimming before and after.
                        caption = System.IO.Path.GetFileNameWithoutExtension(name).Trim();
                        caption = caption.Replace(StringTable.GetText(100242), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100259), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100276), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100293), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100308), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100333), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100360), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100377), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100402), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(100431), StringTable.GetText(0));
                        caption = caption.Replace(StringTable.GetText(35889), StringTable.GetText(24487));
                        caption = caption.Replace(StringTable.GetText(35892), StringTable.GetText(24487));
                        caption = caption.Trim();
                    }

                    captions[pageCount].Text = caption;
                    bool enabled = ConstantTable.GetInt(74552) != 0;
                    pictures[pageCount].Enabled = enabled;
                    captions[pageCount].Enabled = enabled;
                    pictures[pageCount].Visible = ConstantTable.GetInt(74556) != 0;
                    captions[pageCount].Visible = ConstantTable.GetInt(74560) != 0;
                    // The caption and full path are stored per slot, next to the handle, for later
                    // use of that slot.
                    itemDescriptions[pageCount] = caption;
                    itemNames[pageCount] = path;
                    pageCount += (uint)ConstantTable.GetInt(74564);
                }
                else
                {
                    // Slots past the end of the file list are given table states, an empty caption
                    // and path, and a reset handle, so no stale entry stays in them.
                    bool enabled = ConstantTable.GetInt(74568) != 0;
                    pictures[pageCount].Enabled = enabled;
                    captions[pageCount].Enabled = enabled;
                    pictures[pageCount].Visible = ConstantTable.GetInt(74572) != 0;
                    captions[pageCount].Visible = ConstantTable.GetInt(74576) != 0;
                    handles[pageCount] = (uint)ConstantTable.GetInt(74580);
                    captions[pageCount].Text = "";
                    itemDescriptions[pageCount] = "";
                    itemNames[pageCount] = "";
                    pageCount += (uint)ConstantTable.GetInt(74584);
                }

                slot += (uint)ConstantTable.GetInt(74588);
            }

            // Slots are activated only after all of them are filled, then the cursor is restored
            // and polling is configured from the table.
            UpdateVisibleThumbnails();
            Cursor.Current = Cursors.Default;
            pollTimer.Interval = ConstantTable.GetInt(74596);
            busy = ConstantTable.GetInt(74600) != 0;
            pollTimer.Enabled = ConstantTable.GetInt(74604) != 0;
        }
        private void UpdateVisibleThumbnails()
        {
            // Only slots below pageCount are activated; blank slots past the files are counted
            // too.
            for (uint slot = (uint)ConstantTable.GetInt(74608); slot < pageCount; slot += (uint)ConstantTable.GetInt(74612))
            {
                ActivateSlot(slot);
            }
        }
    }
}

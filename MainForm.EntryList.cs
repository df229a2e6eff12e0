/*
 * Fills and maintains the fileList ListView from entries read through Native.ArchiveReader, and
 * keeps the levelTrack slider in step with CurrentLevel and MaxLevel. LoadEntries rebuilds the
 * list so that each top-level entry is followed directly by its children, then restores the
 * previous selection by item text. The two button handlers open a shared PageSelectorForm as a
 * modal dialog, reload the list with the dialog's SessionId and reselect that entry. editLockCount
 * is raised while these methods change controls in code and lowered when they finish.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing;

namespace App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Leaves the slider alone while the user is dragging it; otherwise it derives the position
        /// from the CurrentLevel/MaxLevel ratio scaled to levelTrack.Maximum.
        /// </summary>
        private void UpdateProgress()
        {
            if (isDragging == false)
            {
                //重複起動防止
                editLockCount++;
                int hll_pos;

                // The ratio is used only when MaxLevel is above the table threshold, which keeps a
                // zero or tiny MaxLevel out of the division; otherwise a fixed table value is
                // used.
                if (MaxLevel > ConstantTable.GetFloat(79944))
                {
                    hll_pos = (int)(CurrentLevel / MaxLevel * levelTrack.Maximum);
                }
                else
                {
                    hll_pos = ConstantTable.GetInt(79948);
                }
                // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
                // the computed or table position is clamped first.
                if (hll_pos < levelTrack.Minimum)
                {
                    hll_pos = levelTrack.Minimum;
                }
                else if (hll_pos > levelTrack.Maximum)
                {
                    hll_pos = levelTrack.Maximum;
                }
                levelTrack.Value = hll_pos;
                editLockCount--;
            }
        }
        //画面が描画されたとき
        private void HandlePaint(object sender, PaintEventArgs e)
        {
            // Both repaint and an explicit refresh request end in ResetSession.
            ResetSession();
        }

        private void HandleRefreshRequest(object sender, EventArgs e)
        {
            ResetSession();
        }

        /// <summary>
        /// Entry indices are walked from GetEntryCount()-1 down to 1, so index 0 is never listed.
        /// The entry whose index equals sessionId is added already selected.
        /// </summary>
        public void LoadEntries(UInt32 sessionId)
        {
            //重複起動防止
            editLockCount++;

            IntPtr IPtr;
            Native.ArchiveReader.DeviceInfo
                racedata;

            //reloadする度に選択項目が解除されてしまうので、選択してある項目を憶える
            Int32 rl_selectitemcount = fileList.SelectedItems.Count;
            String[] racedata_selectInfo = new String[rl_selectitemcount];
            {
                Int32 rl_si = 0;
                foreach (ListViewItem rl_li in fileList.SelectedItems)
                {
                    racedata_selectInfo[rl_si++] = rl_li.Text;
                }
            }

            // When a session id is given, only the first remembered selection is restored and the
            // rest are ignored.
            if (sessionId != 0 && rl_selectitemcount > 1)
            {
                rl_selectitemcount = 1;
            }

            fileList.Items.Clear();

            Int32 rl_start = 1;
            // With one or zero entries the method returns early and leaves the list empty, because
            // Clear has already run.
            Int32 rl_raceinfo_count = (Int32)Native.ArchiveReader.GetEntryCount();

            if (rl_raceinfo_count > 1)
            {
                Int32 rl_end = rl_raceinfo_count - 1;
                Int32 rl_race;
                Int32 i_rl_item = 0;

                for (rl_race = rl_end; rl_race >= rl_start; rl_race--)
                {
                    IPtr = Native.ArchiveReader.GetEntry((UInt32)rl_race);
                    if (IPtr != IntPtr.Zero)
                    {
                        racedata = (Native.ArchiveReader.DeviceInfo)
                               Marshal.PtrToStructure(IPtr, typeof(Native.ArchiveReader.DeviceInfo));
                        // A child whose ParentIndex is in range is skipped here because the inner
                        // scan adds it under its parent. A ParentIndex at or past the entry count
                        // is listed at this level instead and is only reported when
                        // AllowMenuToggle is set.
                        if (racedata.ParentIndex != 0)
                        {
                            if (racedata.ParentIndex < Native.ArchiveReader.GetEntryCount())
                            {
                                continue;
                            }
                            else
                            {
                                if (AllowMenuToggle)
                                {
                                    MessageBox.Show("year指定漏れ:" + rl_race + " : " + racedata.ParentIndex);
                                }
                            }
                        }
                        if (rl_race == sessionId)
                        {
                            AddListEntry(racedata, true);
                        }
                        else
                        {
                            AddListEntry(racedata, false);
                        }
                        i_rl_item++;

                        {
                            // Scans every index again for entries whose ParentIndex is the current
                            // one, so children follow their parent directly. This makes the whole
                            // load quadratic in the entry count. Only one level is listed, because
                            // an entry whose parent is itself a child is reached by neither pass.
                            Int32 rl_Int;
                            Int32 rl_end_2 = rl_end;
                            for (rl_Int = rl_end_2; rl_Int >= rl_start; rl_Int--)
                            {
                                IPtr = Native.ArchiveReader.GetEntry((UInt32)rl_Int);
                                if (IPtr != IntPtr.Zero)
                                {
                                    racedata = (Native.ArchiveReader.DeviceInfo)
    Marshal.PtrToStructure(IPtr, typeof(Native.ArchiveReader.DeviceInfo));
                                    if (racedata.ParentIndex == rl_race)
                                    {
                                        if (rl_Int == sessionId)
                                        {
                                            AddListEntry(racedata, true);
                                        }
                                        else
                                        {
                                            AddListEntry(racedata, false);
                                        }
                                        i_rl_item++;
                                    }

                                }
                            }
                        }
                    }

                }//for loop
                // Compares the items actually in the list with the number of AddListEntry calls
                // counted in i_rl_item.
                if (AllowMenuToggle)
                {
                    if (fileList.Items.Count < i_rl_item)
                    {
                        System.Windows.Forms.DialogResult returnx = MessageBox.Show("表示数:" + fileList.Items.Count + "〜実際の数:" + i_rl_item +
                            " : " + Native.ArchiveReader.GetEntryCount() +"以外があります。流石万能害悪DMの名は伊達じゃなかった。");
                    }
                }

            }//if raceinfo_count
            else
            {
                editLockCount--;
                return;
            }

            //選択したアイテムを再び見せる
            Int32 rl_lsi;
            // For each remembered text, only the first item with that text is selected, and its
            // ListView is given focus.
            for (rl_lsi = 0; rl_lsi < rl_selectitemcount; rl_lsi++)
            {
                Int32 rl_li = 0;
                while (rl_li < fileList.Items.Count)
                {
                    if (fileList.Items[rl_li].Text == racedata_selectInfo[rl_lsi])
                    {
                        fileList.Items[rl_li].Selected = true;
                        fileList.Items[rl_li].ListView.Select();
                        break;
                    }
                    else
                    {
                        rl_li += 1;
                    }
                }
            }
            fileList.Refresh();

            //重複起動防止
            editLockCount--;
        }

        /// <summary>
        /// Builds one list item: the formatted Id as text, an image key chosen from the State byte,
        /// the check box from Visible and an indent for entries with a parent.
        /// </summary>
        private void AddListEntry(
            Native.ArchiveReader.DeviceInfo deviceInfo,
            Boolean selected)
        {
            ListViewItem rl_li = new ListViewItem();
            rl_li.Text = Native.FormatId(deviceInfo.Id);
            rl_li.Selected = selected;

            //イメージインデックスで見ると消されるかも知れないので、キーに変更
            Native.ArchiveReader.ButtonMode mode = (Native.ArchiveReader.ButtonMode)deviceInfo.State;
            // Casting through Byte limits the state to 0–255 before it is compared against the
            // table thresholds.
            Int32 state = (Byte)mode;
            // States up to the threshold use Egg and Wait by name. Other states take their key
            // from their offset above the base at 80120: for example, base+2 gives text 1183 and
            // base+4 gives "wait". Offsets outside 0–4 get the empty key.
            if (state <= ConstantTable.GetInt(80116))
            {
                if (mode == Native.ArchiveReader.ButtonMode.Egg)
                {
                    rl_li.ImageKey = "egg";
                }
                else if (mode == Native.ArchiveReader.ButtonMode.Wait)
                {
                    rl_li.ImageKey = "wait";
                }
                else
                {
                    switch (state - ConstantTable.GetInt(80120))
                    {
                        case 0:
                            rl_li.ImageKey = StringTable.GetText(1012); break;
                        case 1:
                            rl_li.ImageKey = StringTable.GetText(1023); break;
                        case 2:
                            rl_li.ImageKey = StringTable.GetText(1183); break;
                        case 3:
                            rl_li.ImageKey = StringTable.GetText(1194); break;
                        case 4:
                            rl_li.ImageKey = "wait"; break;
                        default:
                            rl_li.ImageKey = ""; break;
                    }
                }
            }
            else
            {
                // Above the threshold, offsets 0, 1, 4 and 5 from the base at 80124 have keys,
                // while 2 and 3 get the empty key. Any other state is first checked against the
                // single value at 80128 and then by its offset from the base at 80132.
                switch (state - ConstantTable.GetInt(80124))
                {
                    case 0:
                        rl_li.ImageKey = StringTable.GetText(1203); break;
                    case 1:
                        rl_li.ImageKey = StringTable.GetText(40809); break;
                    case 4:
                        rl_li.ImageKey = StringTable.GetText(40816); break;
                    case 5:
                        rl_li.ImageKey = StringTable.GetText(40915); break;
                    case 2:
                    case 3:
                        rl_li.ImageKey = ""; break;
                    default:
                        if (state == ConstantTable.GetInt(80128))
                        {
                            rl_li.ImageKey = StringTable.GetText(40934);
                            break;
                        }
                        switch (state - ConstantTable.GetInt(80132))
                        {
                            case 0:
                                rl_li.ImageKey = StringTable.GetText(40833); break;
                            case 4:
                                rl_li.ImageKey = StringTable.GetText(40850); break;
                            case 5:
                                rl_li.ImageKey = StringTable.GetText(40863); break;
                            // Offsets 6 and 7 share the same image key.
                            case 6:
                                rl_li.ImageKey = StringTable.GetText(40872); break;
                            case 7:
                                rl_li.ImageKey = StringTable.GetText(40872); break;
                            default:
                                rl_li.ImageKey = ""; break;
                        }
                        break;
                }
            }

            rl_li.ForeColor = SystemColors.ControlText;
            // The check box shows the object's visibility, which OnItemChecked writes back.
            rl_li.Checked = deviceInfo.Visible != 0;

            // Any nonzero ParentIndex indents the item, including an out-of-range parent that
            // LoadEntries lists at top level.
            if (deviceInfo.ParentIndex != 0)
            {
                rl_li.IndentCount = 1;
            }
            else
            {
                rl_li.IndentCount = 0;
            }
            fileList.Items.Add(rl_li);

        }

        //--------イベント設定
        private void OnBrowseClicked(object sender, EventArgs e)
        {
            // The selector form is created once and reused until it is disposed. It is added as an
            // owned form of this window.
            Native.DeviceSession.Initialize();

            if (MainForm.FlagStore.Component07 == null ||
                MainForm.FlagStore.Component07.IsDisposed)
            {
                MainForm.FlagStore.Component07 = new PageSelectorForm(this);
                this.AddOwnedForm((Form)MainForm.FlagStore.Component07);
            }
            // Passes 0xFFFFFFFF here, where OnSelectionConfirmed passes a preset number.
            MainForm.FlagStore.Component07.LoadDevices(0xFFFFFFFF);
            // ShowDialog blocks until the selector closes. The dialog result is not used; only
            // SessionId is read afterwards.
            DialogResult RetRes = MainForm.FlagStore.Component07.ShowDialog();
            this.LoadEntries(MainForm.FlagStore.Component07.SessionId);//データ取り直し
            this.IsModified = true;
            this.UpdateDisplay();

            {
                // The selection is cleared and the item whose parsed id equals SessionId is
                // selected again, stopping at the first match.
                this.fileList.SelectedItems.Clear();

                for (Int32 rl_li = 0; rl_li < this.fileList.Items.Count; rl_li++)
                {
                    if (Native.ArchiveReader.ParseId(this.fileList.Items[rl_li].Text) == MainForm.FlagStore.Component07.SessionId)
                    {
                        this.fileList.Items[rl_li].Selected = true;
                        this.fileList.Items[rl_li].ListView.Select();
                        break;
                    }
                }
                // The preview opens only for a nonzero SessionId that matched an item in the list.
                if (MainForm.FlagStore.Component07.SessionId != 0)
                {
                    if (this.fileList.SelectedItems.Count > 0)
                    {
                        ShowPreviewWindow(null, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Requires a selected preset. Without one it shows an error and returns before the session
        /// is initialized or the dialog is touched.
        /// </summary>
        private void OnSelectionConfirmed(object sender, EventArgs e)
        {
            if (itemList.SelectedItems.Count < 1)
            {
                DialogResult ret = MessageBox.Show("プリセットが選ばれていません。", Caption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Native.DeviceSession.Initialize();

            if (MainForm.FlagStore.Component07 == null ||
            MainForm.FlagStore.Component07.IsDisposed)
            {
                MainForm.FlagStore.Component07 = new PageSelectorForm(this);
                this.AddOwnedForm((Form)MainForm.FlagStore.Component07);
            }
            // The first selected preset's text is parsed and cast to Byte; in the default
            // unchecked context, values above 255 keep only their low 8 bits.
            MainForm.FlagStore.Component07.LoadDevices(
            (Byte)Native.NativeMethods.ParseId(this.itemList.SelectedItems[0].Text));//プリセット番号をバイトに変換
            DialogResult RetRes = MainForm.FlagStore.Component07.ShowDialog();
            this.LoadEntries(MainForm.FlagStore.Component07.SessionId);//データ取り直し
            this.IsModified = true;
            this.UpdateDisplay();

            {
                // Repeats the reselection and preview step of OnBrowseClicked against the
                // SessionId chosen in the dialog.
                this.fileList.SelectedItems.Clear();

                for (Int32 rl_li = 0; rl_li < this.fileList.Items.Count; rl_li++)
                {
                    if (Native.ArchiveReader.ParseId(this.fileList.Items[rl_li].Text) == MainForm.FlagStore.Component07.SessionId)
                    {
                        this.fileList.Items[rl_li].Selected = true;
                        this.fileList.Items[rl_li].ListView.Select();
                        break;
                    }
                }
                if (MainForm.FlagStore.Component07.SessionId != 0)
                {
                    if (this.fileList.SelectedItems.Count > 0)
                    {
                        ShowPreviewWindow(null, EventArgs.Empty);
                    }
                }
            }
        }
    }
}

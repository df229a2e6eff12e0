/*
 * Handles list and mouse edits of entries held by Native.ArchiveReader, with thresholds, flag
 * values and sentinels all read from ConstantTable. Menu and button handlers forward to the
 * selection commands, which set flags or read kinds per selected name and then reload the list.
 * The check-box and drag handlers instead read a DeviceInfo, change it and write it back with
 * SetInfo. Every change calls SaveUndo first and sets IsModified. The drag path shares startX,
 * startY, selectedHandle, isDragging2 and the drag origin between the mouse-move handler and
 * EndDrag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace App
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void WriteSelected(object sender, System.EventArgs e)
        {
            UpdatePreviewData();
            // If too few items are selected, a message is shown and nothing is changed, so no undo
            // step is saved.
            if (fileList.SelectedItems.Count < ConstantTable.GetInt(80476))
            {
                DialogResult result = MessageBox.Show(StringTable.GetText(111106), Caption, (MessageBoxButtons)ConstantTable.GetInt(80480), (MessageBoxIcon)ConstantTable.GetInt(80484));
                return;
            }
            // One undo snapshot is taken before the loop, so the whole batch of selected entries
            // is undone together.
            Native.DeviceSession.SaveUndo();
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                // Each list item is matched to its entry by its text through FindByName, so the
                // item text must equal the entry name.
                var status = Native.ArchiveReader.SetFlags(Native.ArchiveReader.FindByName(item.Text), //index
                    ConstantTable.GetInt(80488),
                    (uint)ConstantTable.GetInt(80492));         //visible
            }
            // The list is reloaded only after every selected entry is updated, since the loop
            // reads names from the current selection.
            LoadEntries((uint)ConstantTable.GetInt(80496));
            IsModified = (ConstantTable.GetInt(80500) != 0);
            UpdateDisplay();
        }

        private void ClearSelected(object sender, System.EventArgs e)
        {
            UpdatePreviewData();
            if (fileList.SelectedItems.Count < ConstantTable.GetInt(80504))
            {
                DialogResult result = MessageBox.Show(StringTable.GetText(111106), Caption, (MessageBoxButtons)ConstantTable.GetInt(80508), (MessageBoxIcon)ConstantTable.GetInt(80512));
                return;
            }
            Native.DeviceSession.SaveUndo();
            // The selection is walked by index from the end toward the start, using table
            // constants for the start offset, step and lower bound.
            for (int index = (fileList.SelectedItems.Count - ConstantTable.GetInt(80516)); index >= ConstantTable.GetInt(80532); index -= ConstantTable.GetInt(80528))
            {
                Native.ArchiveReader.SetFlags(Native.ArchiveReader.FindByName(fileList.SelectedItems[index].Text), //index
                ConstantTable.GetInt(80520),
                (uint)ConstantTable.GetInt(80524));         //visible
            }
            LoadEntries((uint)ConstantTable.GetInt(80536));
            IsModified = (ConstantTable.GetInt(80540) != 0);
            UpdateDisplay();
        }

        private void OnWriteButtonClick(object sender, System.EventArgs e)
        {
            WriteAll(sender, e);
        }

        private void OnClearButtonClick(object sender, System.EventArgs e)
        {
            ClearAll(sender, e);
        }

        private void OnWriteMenuClick(object sender, System.EventArgs e)
        {
            WriteSelected(sender, e);
        }

        private void OnClearMenuClick(object sender, System.EventArgs e)
        {
            ClearSelected(sender, e);
        }

        // event for when a check box in the list view has been edited
        private void OnItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Check events are ignored while editLockCount is above the table constant, so check
            // changes made while the lock is held are not written back.
            if (editLockCount > ConstantTable.GetInt(80544))
            {
                return;
            }
            var index = Native.ArchiveReader.FindByName(e.Item.Text);
            Native.ArchiveReader.DeviceInfo info;
            var infoPtr = Native.ArchiveReader.GetInfo(index);
            // A GetInfo pointer equal to the sentinel constant means there is no info, and the
            // handler stops before saving an undo step.
            if (infoPtr == new IntPtr(ConstantTable.GetInt(80548)))
            {
                return;
            }
            // PtrToStructure copies the native struct into a managed value, so the edit below only
            // takes effect once SetInfo writes it back.
            info = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(infoPtr, typeof(Native.ArchiveReader.DeviceInfo));
            Native.DeviceSession.SaveUndo();
            if (e.Item.Checked)
            {
                info.Visible = (byte)ConstantTable.GetInt(80552);
            }
            else
            {
                info.Visible = (byte)ConstantTable.GetInt(80556);
            }
            var status = Native.ArchiveReader.SetInfo(index, ref info);
            IsModified = (ConstantTable.GetInt(80560) != 0);
            UpdateDisplay();
        }

        private void ApplyMinimumValue(object sender, System.EventArgs e)
        {
            if (fileList.SelectedItems.Count < ConstantTable.GetInt(80564))
            {
                DialogResult result = MessageBox.Show(StringTable.GetText(111203), Caption, (MessageBoxButtons)ConstantTable.GetInt(80568), (MessageBoxIcon)ConstantTable.GetInt(80572));
                return;
            }
            Native.DeviceSession.SaveUndo();
            // The kind starts as a table constant, and each selected entry whose kind differs from
            // the constant overwrites it, so the last such entry in selection order wins.
            uint kind = (uint)ConstantTable.GetInt(80576);
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                uint itemKind = Native.ArchiveReader.GetKind(Native.ArchiveReader.FindByName(item.Text));
                if (((int)itemKind) != ConstantTable.GetInt(80580)) kind = itemKind;
            }
            LoadEntries((uint)ConstantTable.GetInt(80584));
            IsModified = (ConstantTable.GetInt(80588) != 0);
            UpdateDisplay();
            // ApplyKind runs only if some selected entry had a kind other than the constant, and
            // only after the list has been reloaded.
            if (((int)kind) != ConstantTable.GetInt(80592))
            {
                ApplyKind(kind);
            }
        }

        private void EndDrag(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the button that matches the constant ends a drag. The cursor is reset, and the
            // selection is synced through SelectMatchingInTarget only if a drag had really
            // started.
            if ((int)e.Button == ConstantTable.GetInt(80596))
            {
                Cursor.Current = Cursors.Default;
                if (isDragging2)
                {
                    isDragging2 = (ConstantTable.GetInt(80600) != 0);
                    UpdateDisplay();
                    SelectMatchingInTarget(null, EventArgs.Empty);
                }
                // The handle is reset for that button whether or not a drag began, so the next
                // move event does nothing until a new handle is set.
                selectedHandle = (uint)ConstantTable.GetInt(80604);
                return;
            }
        }

        private void DrawSelectionRectangle(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (verboseLogging)
            {
                if (this.Visible)
                {
                    verboseLogging = (ConstantTable.GetInt(80608) != 0);
                    UpdateDisplay();
                }
            }

            if ((int)e.Button == ConstantTable.GetInt(80612))
            {
                // A handle equal to the sentinel constant means nothing is held, so movement is
                // ignored.
                if ((int)selectedHandle == ConstantTable.GetInt(80616)) return;
                // Offsets are measured from the press point in startX and startY, not from the
                // last event. Each move event recomputes the position from the origin, so rounding
                // never builds up.
                int dx = (startX - e.X);
                int dy = (startY - e.Y);
                dy = (dy * ConstantTable.GetInt(80620));
                if (!isDragging2)
                {
                    // The drag starts only once dx or dy leaves the band set by four constants, so
                    // small jitter after a click does not move or modify the entry.
                    if (dx > ConstantTable.GetInt(80624)
                    || dx < ConstantTable.GetInt(80628)
                    || dy > ConstantTable.GetInt(80632)
                    || dy < ConstantTable.GetInt(80636))
                    {
                        // Starting a drag opens a change, saves one undo step for the whole drag,
                        // marks the form modified and begins an edit on the held entry.
                        isDragging2 = (ConstantTable.GetInt(80640) != 0);
                        Native.Session.BeginChange();
                        Native.DeviceSession.SaveUndo();
                        IsModified = (ConstantTable.GetInt(80644) != 0);
                        Native.ArchiveReader.BeginEdit(selectedHandle);
                        IntPtr infoPtr = Native.ArchiveReader.GetInfo(selectedHandle);
                        if (infoPtr != new IntPtr(ConstantTable.GetInt(80648)))
                        {
                            Native.ArchiveReader.DeviceInfo info = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(infoPtr, typeof(Native.ArchiveReader.DeviceInfo));
                            dragOriginX = info.X; //X pos
                            dragOriginY = info.Y; //Y pos
                        }
                        else
                        {
                            // With no info to read, both origin coordinates fall back to a single
                            // float constant.
                            dragOriginX = dragOriginY = ConstantTable.GetFloat(80652);
                        }
                    }
                }

                if (isDragging2)
                {
                    IntPtr dragPtr = Native.ArchiveReader.GetInfo(selectedHandle);
                    if (dragPtr != new IntPtr(ConstantTable.GetInt(80656)))
                    {
                        Native.ArchiveReader.DeviceInfo dragInfo = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(dragPtr, typeof(Native.ArchiveReader.DeviceInfo));
                        float scaleX;
                        // Scale converts pixels to entry units as a constant over the box size.
                        // For a box 400 pixels wide, scaleX is K/400, so a 40-pixel move shifts X
                        // by K/10. A box no wider than the threshold uses a fixed fallback scale
                        // instead of dividing.
                        if (imageBox.Width > ConstantTable.GetInt(80660))
                        {
                            scaleX = ConstantTable.GetFloat(80664) / imageBox.Width;
                        }
                        else
                        {
                            scaleX = ConstantTable.GetFloat(80668);
                        }
                        float scaleY;
                        if (imageBox.Height > ConstantTable.GetInt(80672))
                        {
                            scaleY = ConstantTable.GetFloat(80676) / imageBox.Height;
                        }
                        else
                        {
                            scaleY = ConstantTable.GetFloat(80680);
                        }
                        // The new position is the origin minus the scaled offset, so dragging
                        // toward larger e.X raises X.
                        dragInfo.X = (dragOriginX - (scaleX * dx));
                        dragInfo.Y = (dragOriginY - (scaleY * dy));
                        // When AutoReload is set, the position snaps to whole units.
                        if (AutoReload)
                        {
                            dragInfo.X = (float)Math.Round(dragInfo.X);
                            dragInfo.Y = (float)Math.Round(dragInfo.Y);
                        }
                        // If the right edge X+Width falls below the bound, X is moved so the right
                        // edge sits on it. Otherwise X is capped at the upper bound. Y is handled
                        // the same way with Height.
                        if ((dragInfo.X + dragInfo.Width) < ConstantTable.GetFloat(80684))
                        {
                            dragInfo.X = (ConstantTable.GetFloat(80688) - dragInfo.Width);
                        }
                        else if (dragInfo.X > ConstantTable.GetFloat(80692))
                        {
                            dragInfo.X = ConstantTable.GetFloat(80696);
                        }
                        if ((dragInfo.Y + dragInfo.Height) < ConstantTable.GetFloat(80700))
                        {
                            dragInfo.Y = (ConstantTable.GetFloat(80704) - dragInfo.Height);
                        }
                        else if (dragInfo.Y > ConstantTable.GetFloat(80708))
                        {
                            dragInfo.Y = ConstantTable.GetFloat(80712);
                        }
                        // The copy is written back, the edit is closed, and the display refreshes
                        // before the outline is drawn, so the outline appears over the refreshed
                        // image.
                        int status = Native.ArchiveReader.SetInfo(selectedHandle, ref dragInfo);
                        Native.ArchiveReader.EndEdit(selectedHandle);
                        UpdateDisplay(ConstantTable.GetInt(80716) != 0);

                        // The outline is drawn straight onto the control rather than in a paint
                        // handler, so the next repaint of imageBox erases it.
                        Graphics graphics = imageBox.CreateGraphics();
                        Pen pen = new Pen(Color.Blue, ConstantTable.GetFloat(80720));
                        // Entry units are mapped to pixels by multiplying by the box size and
                        // dividing by a constant, and the size gets constant padding.
                        int left = (int)(dragInfo.X * imageBox.Width / ConstantTable.GetFloat(80724));
                        int top = (int)(dragInfo.Y * imageBox.Height / ConstantTable.GetFloat(80728));
                        int width = (int)(dragInfo.Width * imageBox.Width / ConstantTable.GetFloat(80732)) + ConstantTable.GetInt(80736);
                        int height = (int)(dragInfo.Height * imageBox.Height / ConstantTable.GetFloat(80740)) + ConstantTable.GetInt(80744);

                        // The vertical axis is flipped, so entry Y counts up from the bottom of
                        // the box while pixel top counts down from its top.
                        top = imageBox.Height - height - ConstantTable.GetInt(80748) - top;

                        // A part lying past the left or top edge is cut off by shrinking the size
                        // by the overhang, and the right and bottom are then cropped to the box.
                        // The outline is therefore still drawn when the entry is partly outside
                        // the box.
                        if (left < ConstantTable.GetInt(80752))
                        { //draw this anyway
                            width = (width + left);
                            left = ConstantTable.GetInt(80756);
                        }
                        if (top < ConstantTable.GetInt(80760))
                        { //draw this anyway
                            height = (height + top);
                            top = ConstantTable.GetInt(80764);
                        }
                        if ((left + width) > imageBox.Width)
                        {
                            width = imageBox.Width - left;
                        }
                        if ((top + height) > imageBox.Height)
                        {
                            height = imageBox.Height - top;
                        }
                        graphics.DrawRectangle(pen, left, top, width, height);
                        graphics.Flush();
                        // The pen and the Graphics are disposed on each move event, since a new
                        // pair is made every time.
                        pen.Dispose();
                        graphics.Dispose();
                    }
                }
            }
        }
    }
}

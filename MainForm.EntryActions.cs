using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App;

public partial class MainForm : Form
{
    public string Caption;

    private int editLockCount;

    private ListView fileList;

    private ListView itemList;

    public bool IsModified { get; set; }

    private void CopySelectedItems(object sender, EventArgs e)
    {
        DialogResult answer;
        uint priority = (uint)ConstantTable.GetInt(80216);
        // Too small a selection shows a message and returns without changing anything.
        if (fileList.SelectedItems.Count < ConstantTable.GetInt(80220))
        {
            MessageBox.Show(StringTable.GetText(110843), Caption, (MessageBoxButtons)ConstantTable.GetInt(80224), (MessageBoxIcon)ConstantTable.GetInt(80228));
            return;
        }
        if (fileList.SelectedItems.Count > ConstantTable.GetInt(80232))
        {
            answer = MessageBox.Show(string.Concat(StringTable.GetText(107055), fileList.SelectedItems.Count, StringTable.GetText(110964)), Caption, (MessageBoxButtons)ConstantTable.GetInt(80236), (MessageBoxIcon)ConstantTable.GetInt(80240));
        }
        else
        {
            // With a single selection, the prompt names that item instead of giving a count.
            answer = MessageBox.Show(string.Concat(StringTable.GetText(107233), fileList.SelectedItems[ConstantTable.GetInt(80244)].Text, StringTable.GetText(9939)), Caption, (MessageBoxButtons)ConstantTable.GetInt(80248), (MessageBoxIcon)ConstantTable.GetInt(80252));
        }
        // Only the confirming button proceeds. Any other answer, including closing the dialog,
        // cancels the copy.
        if (answer != (DialogResult)ConstantTable.GetInt(80256))
        {
            return;
        }
        // The preview data is brought up to date before the native session is changed.
        UpdatePreviewData();
        bool fullRefresh = ConstantTable.GetInt(80260) != 0;
        // Whether a full refresh follows depends on how many items the session holds before the
        // copy.
        if (Native.Session.GetItemCount() > (uint)ConstantTable.GetInt(80264))
        {
            fullRefresh = ConstantTable.GetInt(80268) != 0;
        }
        // The session is prepared and a change is begun before any item is copied, so the whole
        // batch forms one change.
        Native.Session.Prepare();
        Native.DeviceSession.BeginChange();
        if (FlagStore.Component08 != null)
        {
            // IsDisposed is tested before Visible so that a closed preview window is never
            // touched. Focus returns to this form once the preview mode changes.
            if (!FlagStore.Component08.IsDisposed && FlagStore.Component08.Visible)
            {
                FlagStore.Component08.ApplyMode((uint)ConstantTable.GetInt(80272));
                Select();
            }
        }
        int lastError = ConstantTable.GetInt(80276);
        // The enumerator is walked by hand and disposed in the finally block, so it is released
        // even when a native copy call throws partway through the selection.
        System.Collections.IEnumerator enumerator = fileList.SelectedItems.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                ListViewItem listViewItem = (ListViewItem)enumerator.Current;
                uint itemId = Native.ArchiveReader.FindIdByName(listViewItem.Text);
                // A nonzero result is a failure code. Only the most recent failure is kept, so
                // earlier codes are overwritten, and the loop carries on with the remaining items.
                int result = Native.ArchiveReader.CopyItem(itemId, priority);
                if (result != 0)
                {
                    lastError = result;
                }
            }
        }
        finally
        {
            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        LoadEntries((uint)ConstantTable.GetInt(80280));
        IsModified = ConstantTable.GetInt(80284) != 0;
        UpdateDisplay(ConstantTable.GetInt(80288) != 0, fullRefresh);
        // The error is reported once, after the list and display are refreshed, so the user sees
        // the updated state behind the message.
        if (lastError != ConstantTable.GetInt(80292))
        {
            Native.ErrorHandling.ShowError(lastError);
        }
    }

    public void ShowPreviewWindow(object sender, EventArgs e)
    {
        if (fileList.SelectedItems.Count < ConstantTable.GetInt(80296))
        {
            MessageBox.Show(StringTable.GetText(111017), Caption, (MessageBoxButtons)ConstantTable.GetInt(80300), (MessageBoxIcon)ConstantTable.GetInt(80304));
            return;
        }
        if (FlagStore.Component08 == null || FlagStore.Component08.IsDisposed)
        {
            // The size is taken from the old window when it exists but has been disposed. The
            // replacement then reopens at the size the user last gave it.
            int savedWidth = ConstantTable.GetInt(80308);
            int savedHeight = ConstantTable.GetInt(80312);
            if (FlagStore.Component08 != null)
            {
                savedWidth = FlagStore.Component08.Width;
                savedHeight = FlagStore.Component08.Height;
            }
            FlagStore.Component08 = new MainForm5(this);
            // The preview window is owned by this form, so it stays above the main window and is
            // minimized with it.
            AddOwnedForm(FlagStore.Component08);
            // The saved size is applied only when both width and height exceed their thresholds.
            // Otherwise the new window keeps its default size.
            if (savedWidth > ConstantTable.GetInt(80316) && savedHeight > ConstantTable.GetInt(80320))
            {
                FlagStore.Component08.Width = savedWidth;
                FlagStore.Component08.Height = savedHeight;
            }
        }
        FlagStore.Component08.ApplyMode(Native.ArchiveReader.FindIdByName(fileList.SelectedItems[ConstantTable.GetInt(80324)].Text));
        Rectangle workingArea = Screen.GetWorkingArea(this);
        int left;
        int top;
        // Each placement branch overwrites this flag from the table. The window is moved, and
        // shown if hidden, only when the final value is set.
        bool moveWindow = (byte)ConstantTable.GetInt(80328) != 0;
        if (FlagStore.Component08.Visible)
        {
            FlagStore.Component08.BringToFront();
            left = FlagStore.Component08.Left;
            top = FlagStore.Component08.Top;
            moveWindow = (byte)ConstantTable.GetInt(80332) != 0;
        }
        else
        {
            Rectangle desktopBounds = DesktopBounds;
            // A hidden preview window opens just past the right edge of the main window, level
            // with its top.
            left = desktopBounds.Left + DesktopBounds.Width;
            top = base.Top;
            moveWindow = (byte)ConstantTable.GetInt(80336) != 0;
        }
        // Left and right are checked as alternatives. A window wider than the working area is
        // aligned to the right edge and may still start off screen to the left.
        if (left < workingArea.Left)
        {
            left = workingArea.Left;
            moveWindow = (byte)ConstantTable.GetInt(80340) != 0;
        }
        else if (left + FlagStore.Component08.ClientWidth > workingArea.Right)
        {
            left = workingArea.Right - FlagStore.Component08.ClientWidth;
            moveWindow = (byte)ConstantTable.GetInt(80344) != 0;
            Select();
            Left = left - Width;
            if (Left < workingArea.Left)
            {
                Left = workingArea.Left;
            }
        }
        // Top and bottom follow the same rule as the horizontal checks, so a window taller than
        // the working area is aligned to the bottom edge.
        if (top < workingArea.Top)
        {
            top = workingArea.Top;
            moveWindow = (byte)ConstantTable.GetInt(80348) != 0;
        }
        else if (top + FlagStore.Component08.ClientHeight > workingArea.Bottom)
        {
            top = workingArea.Bottom - FlagStore.Component08.ClientHeight;
            moveWindow = (byte)ConstantTable.GetInt(80352) != 0;
        }
        if (moveWindow)
        {
            FlagStore.Component08.Select();
            FlagStore.Component08.Left = left;
            FlagStore.Component08.Top = top;
            if (!FlagStore.Component08.Visible)
            {
                FlagStore.Component08.Show();
            }
        }
    }

    private void SelectMatchingInTarget(object sender, EventArgs e)
    {
        // Preview data is refreshed only while no edit lock is held.
        if (editLockCount == 0)
        {
            UpdatePreviewData();
        }
        if (fileList.SelectedItems.Count > ConstantTable.GetInt(80356))
        {
            uint itemId = Native.ArchiveReader.FindIdByName(fileList.SelectedItems[ConstantTable.GetInt(80360)].Text);
            nint infoPtr = Native.ArchiveReader.GetInfoPointer(itemId);
            // The native pointer is compared before it is marshalled. PtrToStructure copies the
            // native data into a managed struct, so later changes on the native side are not seen.
            if (infoPtr != new IntPtr(ConstantTable.GetInt(80364)))
            {
                Native.ArchiveReader.DeviceInfo info = (Native.ArchiveReader.DeviceInfo)Marshal.PtrToStructure(infoPtr, typeof(Native.ArchiveReader.DeviceInfo));
                if (info.PageId != ConstantTable.GetInt(80368))
                {
                    nint entryPtr = Native.NativeMethods.GetPageEntry(info.PageId);
                    if (entryPtr != new IntPtr(ConstantTable.GetInt(80372)))
                    {
                        Native.NativeMethods.PageEntry entry = (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(entryPtr, typeof(Native.NativeMethods.PageEntry));
                        string entryName = Native.PtrToString(entry.NamePtr);
                        // The selection is cleared first so that at most one entry ends up
                        // selected. The loop stops at the first name that matches.
                        itemList.SelectedItems.Clear();
                        for (int i = ConstantTable.GetInt(80376); i < itemList.Items.Count; i += ConstantTable.GetInt(80384))
                        {
                            if (itemList.Items[i].Text == entryName)
                            {
                                itemList.Items[i].Selected = ConstantTable.GetInt(80380) != 0;
                                itemList.Items[i].ListView.Select();
                                // Selecting through the second list moves focus there, so focus is
                                // handed back to the file list.
                                fileList.Select();
                                break;
                            }
                        }
                    }
                }
            }
            // Repositioning applies only to a preview window that is already open and visible.
            // This handler never creates one.
            if (FlagStore.Component08 == null || FlagStore.Component08.IsDisposed || !FlagStore.Component08.Visible)
            {
                return;
            }
            FlagStore.Component08.ApplyMode(itemId);
            Rectangle workingArea = Screen.GetWorkingArea(this);
            int left = FlagStore.Component08.Left;
            int top = FlagStore.Component08.Top;
            bool moveWindow = (byte)ConstantTable.GetInt(80388) != 0;
            if (left < workingArea.Left)
            {
                left = workingArea.Left;
                moveWindow = (byte)ConstantTable.GetInt(80392) != 0;
            }
            else if (left + FlagStore.Component08.ClientWidth > workingArea.Right)
            {
                left = workingArea.Right - FlagStore.Component08.ClientWidth;
                moveWindow = (byte)ConstantTable.GetInt(80396) != 0;
            }
            if (top < workingArea.Top)
            {
                top = workingArea.Top;
                moveWindow = (byte)ConstantTable.GetInt(80400) != 0;
            }
            else if (top + FlagStore.Component08.ClientHeight > workingArea.Bottom)
            {
                top = workingArea.Bottom - FlagStore.Component08.ClientHeight;
                moveWindow = (byte)ConstantTable.GetInt(80404) != 0;
            }
            if (moveWindow)
            {
                FlagStore.Component08.Select();
                FlagStore.Component08.Left = left;
                FlagStore.Component08.Top = top;
                if (!FlagStore.Component08.Visible)
                {
                    FlagStore.Component08.Show();
                }
            }
            // Focus is returned to the main form after the preview window may have taken it.
            Select();
        }
    }

    private void MarkSelectedItems(object sender, EventArgs e)
    {
        UpdatePreviewData();
        if (fileList.SelectedItems.Count < ConstantTable.GetInt(80408))
        {
            MessageBox.Show(StringTable.GetText(111106), Caption, (MessageBoxButtons)ConstantTable.GetInt(80412), (MessageBoxIcon)ConstantTable.GetInt(80416));
            return;
        }
        Native.DeviceSession.BeginChange();
        System.Collections.IEnumerator enumerator = fileList.SelectedItems.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                ListViewItem listViewItem = (ListViewItem)enumerator.Current;
                uint itemId = Native.ArchiveReader.FindIdByName(listViewItem.Text);
                Native.ArchiveReader.MarkItem(itemId, ConstantTable.GetInt(80420), (uint)ConstantTable.GetInt(80424));
            }
        }
        finally
        {
            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        LoadEntries((uint)ConstantTable.GetInt(80428));
        IsModified = ConstantTable.GetInt(80432) != 0;
        UpdateDisplay();
    }

    private void MarkSelectedItemsInReverse(object sender, EventArgs e)
    {
        UpdatePreviewData();
        if (fileList.SelectedItems.Count < ConstantTable.GetInt(80436))
        {
            MessageBox.Show(StringTable.GetText(111106), Caption, (MessageBoxButtons)ConstantTable.GetInt(80440), (MessageBoxIcon)ConstantTable.GetInt(80444));
            return;
        }
        Native.DeviceSession.BeginChange();
        // The selection is walked from the last index down to the first, so the items are marked
        // in the reverse of list order.
        for (int index = fileList.SelectedItems.Count - ConstantTable.GetInt(80448); index >= ConstantTable.GetInt(80464); index -= ConstantTable.GetInt(80460))
        {
            Native.ArchiveReader.MarkItem(Native.ArchiveReader.FindIdByName(fileList.SelectedItems[index].Text), ConstantTable.GetInt(80452), (uint)ConstantTable.GetInt(80456));
        }
        LoadEntries((uint)ConstantTable.GetInt(80468));
        IsModified = ConstantTable.GetInt(80472) != 0;
        UpdateDisplay();
    }
}

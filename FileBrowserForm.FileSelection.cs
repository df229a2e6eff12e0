/*
 * Lets the user pick a file, either through fileDialog or by clicking one of 23 numbered slots,
 * and hands the chosen path to the native loader and to config. BrowseAndLoad sets up the dialog
 * for the current dialogMode and tries Native.FileLoader.Load; in mode zero it falls back to
 * Native.DeviceSession.Open. It then sets config up either as a session or through LoadDocument,
 * and SelectItem repeats that document path for an entry of filePaths. A successful choice ends by
 * setting Native.ApplyFilter and DialogResult and hiding the form, which is where the caller picks
 * up the outcome. The remaining handlers store checkbox choices as user settings, drive the
 * refresh timer and repaint, and turn mouse-wheel input into scroll bar steps, with isDirty gating
 * the checkbox and wheel handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace App
{
  public partial class FileBrowserForm : Form
  {
    private void BrowseAndLoad(object sender, EventArgs e)
    {
      if (this.dialogMode == 0U)
      {
        // Mode zero starts in the folder found by FindInstallFolder, while every other mode starts
        // in GetDataFolder and differs only in title, filter and filter index.
        this.fileDialog.Title = StringTable.GetText(35942);
        this.fileDialog.Filter = StringTable.GetText(35997);
        this.fileDialog.FilterIndex = ConstantTable.GetInt(19716);
        this.fileDialog.InitialDirectory = Program.FindInstallFolder(StringTable.GetText(36347));
      }
      else if ((int) this.dialogMode == ConstantTable.GetInt(19720) || (int) this.dialogMode == ConstantTable.GetInt(19724))
      {
        this.fileDialog.Title = StringTable.GetText(36368);
        this.fileDialog.Filter = StringTable.GetText(36411);
        this.fileDialog.FilterIndex = ConstantTable.GetInt(19728);
        this.fileDialog.InitialDirectory = Program.GetDataFolder(StringTable.GetText(35783));
      }
      else
      {
        this.fileDialog.Title = StringTable.GetText(36585);
        this.fileDialog.Filter = StringTable.GetText(36618);
        this.fileDialog.FilterIndex = ConstantTable.GetInt(19732);
        this.fileDialog.InitialDirectory = Program.GetDataFolder(StringTable.GetText(35783));
      }
      // Multiselect and CheckFileExists come from the constant table, whatever the mode.
      this.fileDialog.Multiselect = ConstantTable.GetInt(19736) != 0;
      this.fileDialog.CheckFileExists = ConstantTable.GetInt(19740) != 0;
      // Clearing the name keeps an earlier choice from pre-filling the dialog, and lets the Length
      // test below catch a dialog closed with no name.
      this.fileDialog.FileName = "";
      // When the dialog result matches the table value, or the name is empty, nothing is loaded
      // and the form stays open without a DialogResult.
      if ((int) this.fileDialog.ShowDialog() == ConstantTable.GetInt(19744) || this.fileDialog.FileName.Length == 0)
        return;
      // The wait cursor covers only the native load calls and is reset before any error is
      // reported.
      Cursor.Current = Cursors.WaitCursor;
      // A result at or above the success threshold means the loader accepted the file and must be
      // finished. Otherwise, in mode 0 only, the same path is retried as a device session, and
      // isSession switches to the session branch.
      int loadResult = Native.FileLoader.Load(this.fileDialog.FileName, (uint) ConstantTable.GetInt(19748), (uint) ConstantTable.GetInt(19752));
      bool isSession = ConstantTable.GetInt(19756) != 0;
      if (loadResult >= ConstantTable.GetInt(19760))
        Native.FileLoader.Finish();
      else if (this.dialogMode == 0U)
      {
        loadResult = Native.DeviceSession.Open(this.fileDialog.FileName);
        isSession = ConstantTable.GetInt(19764) != 0;
      }
      Cursor.Current = Cursors.Default;
      // Outside mode zero a failed Load gets no retry, so its result reaches this check unchanged.
      // A session that failed also drops its file name from config, so the path is not kept.
      if (loadResult < ConstantTable.GetInt(19768))
      {
        Native.ErrorHandling.Report();
        if (isSession)
          this.config.SetFileName("");
        return;
      }
      // A result above this second limit is reported, yet loading carries on as a success.
      if (loadResult > ConstantTable.GetInt(19772))
        Native.ErrorHandling.Report();
      if (isSession)
      {
        // Two specific result codes pass the extra flag to SetFileName, and all other results use
        // the one-argument form.
        if (loadResult == ConstantTable.GetInt(19776) || loadResult == ConstantTable.GetInt(19780))
          this.config.SetFileName(this.fileDialog.FileName, ConstantTable.GetInt(19784) != 0);
        else
          this.config.SetFileName(this.fileDialog.FileName);
        // The session is refreshed before config reloads its items, loads entries from index zero,
        // sets the view and resets its modified state and level. UpdateDisplay runs last so it
        // shows all of these changes.
        Native.DeviceSession.Refresh();
        this.config.ReloadItems((uint) ConstantTable.GetInt(19788));
        this.config.LoadEntries(0U);
        this.config.SetView((uint) ConstantTable.GetInt(19792));
        this.config.IsModified = ConstantTable.GetInt(19796) != 0;
        this.config.CurrentLevel = ConstantTable.GetFloat(19800);
        this.config.UpdateDisplay();
      }
      else
      {
        // The document path returns when LoadDocument, bounded by fileLimit, falls below the table
        // limit, leaving the form shown with no DialogResult.
        if (this.config.LoadDocument(this.fileDialog.FileName, this.fileLimit) < ConstantTable.GetInt(19804))
          return;
        Native.LoadPending = ConstantTable.GetInt(19808) != 0;
      }
      if (this.dialogMode == 0U)
      {
        // The filter flag changes when the upper-cased file name contains a given string-table
        // text. ClearFilter runs only when three things hold: Native.Level is below a limit, the
        // stored user setting is above a limit, and the flag is set.
        bool applyFilter = ConstantTable.GetInt(19812) != 0;
        string upper = Path.GetFileName(this.fileDialog.FileName).ToUpper();
        if (upper.Contains(StringTable.GetText(36699)))
          applyFilter = ConstantTable.GetInt(19816) != 0;
        if (Native.Level < (uint) ConstantTable.GetInt(19820) && Program.GetUserInt(StringTable.GetText(16997), ConstantTable.GetInt(19824)) > ConstantTable.GetInt(19828) && applyFilter)
          this.ClearFilter();
        Native.ApplyFilter = applyFilter;
      }
      else
        Native.ApplyFilter = ConstantTable.GetInt(19832) != 0;
      // The caller reads DialogResult after the form hides, so it must be set before Hide.
      this.DialogResult = (DialogResult) ConstantTable.GetInt(19836);
      this.Hide();
    }

    /// <summary>
    /// Sets its own ApplyFilter and DialogResult values without loading anything. OnFormClosed also
    /// calls it for one close reason.
    /// </summary>
    private void OnDismissClicked(object sender, EventArgs e)
    {
      Native.ApplyFilter = ConstantTable.GetInt(19840) != 0;
      this.DialogResult = (DialogResult) ConstantTable.GetInt(19844);
      this.Hide();
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
      // Application.DoEvents lets queued messages, such as a pending tick or paint, run before
      // ClearThumbnailHandles releases the handles.
      this.refreshTimer.Enabled = ConstantTable.GetInt(19848) != 0;
      Application.DoEvents();
      this.ClearThumbnailHandles();
      // Only the close reason equal to the table value goes through the dismiss path. Other
      // reasons just clean up.
      if ((int) e.CloseReason != ConstantTable.GetInt(19852))
        return;
      this.OnDismissClicked(sender, EventArgs.Empty);
    }

    private void OnKeepPathChanged(object sender, EventArgs e)
    {
      // While isDirty is set the check change is not written, so the stored user setting keeps its
      // earlier value.
      if (this.isDirty)
        return;
      if (this.rememberCheckBox.Checked)
        Program.SetUserInt(StringTable.GetText(35689), ConstantTable.GetInt(19856));
      else
        Program.SetUserInt(StringTable.GetText(35689), ConstantTable.GetInt(19860));
    }

    private void OnRememberFilterChanged(object sender, EventArgs e)
    {
      // Works like OnKeepPathChanged, but under a different string-table key.
      if (this.isDirty)
        return;
      if (this.rememberFilterCheckBox.Checked)
        Program.SetUserInt(StringTable.GetText(13500), ConstantTable.GetInt(19864));
      else
        Program.SetUserInt(StringTable.GetText(13500), ConstantTable.GetInt(19868));
    }

    private void OnRefreshTick(object sender, EventArgs e)
    {
      // A hidden form skips the tick entirely.
      if (!this.Visible)
        return;
      // The first tick while isInitialized is set changes the flag and the timer interval, so the
      // new interval holds for later ticks. Both branches redraw.
      if (this.isInitialized)
      {
        this.isInitialized = ConstantTable.GetInt(19872) != 0;
        this.refreshTimer.Interval = ConstantTable.GetInt(19876);
        this.RefreshView();
      }
      else
        this.RefreshView();
    }

    private void OnPanelMouseUp(object sender, MouseEventArgs e)
    {
      // A mouse-up changes showHints and redraws once; later clicks return at the first check.
      if (!this.showHints)
        return;
      if (this.Visible)
      {
        this.showHints = ConstantTable.GetInt(19880) != 0;
        this.RefreshView();
      }
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
      // scrolled records whether the value actually moved, so OnScroll is raised only on a real
      // change. At either end of the range nothing is raised.
      bool scrolled = ConstantTable.GetInt(19884) != 0;
      int delta = e.Delta;
      // The handler returns early while isDirty is set or the scroll bar is hidden. Otherwise it
      // sets isDirty from the table before moving the bar and again afterward, and the checkbox
      // handlers skip saving while that flag is set.
      if (this.isDirty || !this.pageScrollBar.Visible)
        return;
      this.isDirty = ConstantTable.GetInt(19888) != 0;
      // A delta below the first table value steps Value forward, and a delta above the second
      // steps it back, each by a table step within Minimum and Maximum.
      if (delta < ConstantTable.GetInt(19892))
      {
        if (this.pageScrollBar.Value < this.pageScrollBar.Maximum)
        {
          this.pageScrollBar.Value += ConstantTable.GetInt(19896);
          scrolled = ConstantTable.GetInt(19900) != 0;
        }
      }
      else if (delta > ConstantTable.GetInt(19904) && this.pageScrollBar.Value > this.pageScrollBar.Minimum)
      {
        this.pageScrollBar.Value -= ConstantTable.GetInt(19908);
        scrolled = ConstantTable.GetInt(19912) != 0;
      }
      this.isDirty = ConstantTable.GetInt(19916) != 0;
      if (!scrolled)
        return;
      // HandleScroll receives a null sender and an EndScroll event at position zero, as if a
      // scroll had finished.
      this.HandleScroll((object) null, new ScrollEventArgs(ScrollEventType.EndScroll, 0));
    }

    private void OnPanelPaint(object sender, PaintEventArgs e)
    {
      this.RefreshView();
    }

    private void SelectItem(uint actionnumber)
    {
      // An index at or past itemTotal is ignored, so a slot with no entry does nothing. filePaths
      // and fileDisplayNames are read with the same index.
      if (actionnumber >= this.itemTotal)
        return;
      // The archive reader is prepared with fileLimit before LoadDocument in the one mode that
      // matches this table value.
      if ((int) this.dialogMode == ConstantTable.GetInt(19920))
        Native.ArchiveReader.Prepare(this.fileLimit, (uint) ConstantTable.GetInt(19924));
      // Unlike BrowseAndLoad there is no session fallback and no error report here. A low result
      // just leaves the form open.
      if (this.config.LoadDocument(this.filePaths[actionnumber], this.fileLimit) < ConstantTable.GetInt(19928))
        return;
      Native.LoadPending = ConstantTable.GetInt(19932) != 0;
      if (this.dialogMode == 0U)
      {
        bool applyFilter = ConstantTable.GetInt(19936) != 0;
        // The filter test looks at the display name rather than at the path, using the same
        // string-table text as BrowseAndLoad.
        if (this.fileDisplayNames[actionnumber].ToUpper().Contains(StringTable.GetText(36699)))
          applyFilter = ConstantTable.GetInt(19940) != 0;
        if (Native.Level < (uint) ConstantTable.GetInt(19944) && Program.GetUserInt(StringTable.GetText(16997), ConstantTable.GetInt(19948)) > ConstantTable.GetInt(19952) && applyFilter)
          this.ClearFilter();
        Native.ApplyFilter = applyFilter;
      }
      else
        Native.ApplyFilter = ConstantTable.GetInt(19956) != 0;
      this.DialogResult = (DialogResult) ConstantTable.GetInt(19960);
      this.Hide();
    }

    private void OnSlot1Click(object sender, EventArgs e)
    {
      // Each slot handler passes one index from the constant table, and SelectItem does all the
      // checking.
      this.SelectItem((uint) ConstantTable.GetInt(19964));
    }

    private void OnSlot2Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19968));
    }

    private void OnSlot3Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19972));
    }

    private void OnSlot4Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19976));
    }

    private void OnSlot5Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19980));
    }

    private void OnSlot6Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19984));
    }

    private void OnSlot7Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19988));
    }

    private void OnSlot8Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19992));
    }

    private void OnSlot9Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(19996));
    }

    private void OnSlot10Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20000));
    }

    private void OnSlot11Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20004));
    }

    private void OnSlot12Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20008));
    }

    private void OnSlot13Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20012));
    }

    private void OnSlot14Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20016));
    }

    private void OnSlot15Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20020));
    }

    private void OnSlot16Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20024));
    }

    private void OnSlot17Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20028));
    }

    private void OnSlot18Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20032));
    }

    private void OnSlot19Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20036));
    }

    private void OnSlot20Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20040));
    }

    private void OnSlot21Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20044));
    }

    private void OnSlot22Click(object sender, EventArgs e)
    {
      this.SelectItem((uint) ConstantTable.GetInt(20048));
    }

    private void OnSlot23Click(object sender, EventArgs e)
    {
      // The last slot works like the others, so its index is still bounded by itemTotal.
      this.SelectItem((uint) ConstantTable.GetInt(20052));
    }
  }
}

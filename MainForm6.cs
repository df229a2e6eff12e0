/*
 * A dialog that lets the user choose a main page and an alternate page from a native page table,
 * shows and edits the main page's zoom, target and parsed values, and writes them back when
 * applied. SelectPage must be called to fill the lists, pick the two page indices (channel and
 * address) and load the values from the chosen page's record. ApplyAndClose commits the device
 * session, copies zoomValue, targetValue and parsedValue into the native record for channel, and
 * asks the owning MainForm to refresh. Paint, resize and the first qualifying mouse event after a
 * mode-0 SelectPage all tear down overlay windows.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App;

public partial class MainForm6 : Form
{
	private bool isLocked;
	private MainForm settings;
	private bool isHighContrast;
	/// <summary>
	/// Index of the mode combo box's selection, reset whenever SelectPage refills that combo box.
	/// </summary>
	private uint modeIndex;
	private uint minValue;
	private uint maxValue;
	/// <summary>
	/// Page index of the main page: chosen by SelectPage and used by WriteZoomStructure to locate
	/// the record it rewrites.
	/// </summary>
	private uint channel;
	private uint currentKind;
	private string currentName;
	/// <summary>
	/// Page index of the alternate page, resolved by SelectPage from its altPage argument or by a
	/// fallback search.
	/// </summary>
	private uint address;
	private uint currentAltKind;
	private string currentAltName;
	private double tolerance;
	private double zoomValue;
	private double targetValue;
	private double parsedValue;
	/// <summary>
	/// Set equal to targetValue whenever targetValue is loaded, either from table defaults or from
	/// the page record.
	/// </summary>
	private double inputValue;
	/// <summary>
	/// Full-scale value for primaryTrackBar, fetched from the device session only when SelectPage
	/// runs with mode 0.
	/// </summary>
	private double maxValue2;
	private bool isRefreshing;
	private double baseScale;
	/// <summary>
	/// Gates HandleMouseUpdate: it is set by a mode-0 SelectPage and reassigned on the first mouse
	/// event that passes the check.
	/// </summary>
	private bool isVisibleCheck;
	private bool isStarted;
	private System.ComponentModel.IContainer components;
	private Label primaryLabel;
	private ComboBox modeComboBox;
	private Button applyButton;
	private Button cancelButton;
	private GroupBox trackGroup;
	private Button nudgeUpButton;
	private Button nudgeDownButton;
	private Label valueLabel;
	private TextBox readoutTextBox;
	private Button zoomInButton;
	private Button zoomOutButton;
	private Button resetButton;
	private Button fitButton;
	private TrackBar primaryTrackBar;
	private PictureBox previewBox;
	private GroupBox secondaryGroup;
	private Button secondaryUpButton;
	private Button secondaryDownButton;
	private Label secondaryLabel;
	private TextBox secondaryValueBox;
	private Button secondaryAddButton;
	private Button secondaryRemoveButton;
	private Button secondaryMoveUpButton;
	private Button secondaryMoveDownButton;
	private TrackBar secondaryTrackBar;
	private PictureBox secondaryPreview;
	private ImageList primaryImages;
	private ToolTip toolTip;
	private Timer refreshTimer;
	private Label statusLabel;
	private TextBox statusBox;
	private Button helpButton;
	private ImageList secondaryImages;
	private Label heightLabel;
	private Label widthLabel;
	private Label depthLabel;
	private RadioButton lowRadio;
	private RadioButton autoRadioButton;
	private TextBox inputTextBox;
	private Label scaleLabel;
	private Button browseButton;
	private Label modeLabel;
	private ComboBox primaryList;
	private ComboBox secondaryList;
	private Label titleLabel;

	public MainForm6(MainForm mainForm)
	{
		isHighContrast = ConstantTable.GetInt(8096) != 0;
		minValue = (uint)ConstantTable.GetInt(8100);
		maxValue = (uint)ConstantTable.GetInt(8104);
		channel = (uint)ConstantTable.GetInt(8108);
		currentName = "";
		address = (uint)ConstantTable.GetInt(8112);
		currentAltName = "";
		// The owning form is kept so ApplyAndClose can mark it modified and refresh it, and so
		// SelectPage can read its Scale.
		settings = mainForm;
		InitializeComponent();
		// SetStyle is applied after InitializeComponent, so it acts on the form once its controls
		// exist.
		SetStyle((ControlStyles)ConstantTable.GetInt(8116), ConstantTable.GetInt(8120) != 0);
		SetStyle((ControlStyles)ConstantTable.GetInt(8124), ConstantTable.GetInt(8128) != 0);
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
	}

	private void ConfirmClose(object sender, System.ComponentModel.CancelEventArgs e)
	{
		Program.OpenFile(StringTable
			.GetText(9766));
	}

	private void SaveOnClosing(object sender,
		FormClosingEventArgs e)
	{
		DetachOverlayWindows();
	}

	private void OnPaintPreview(object sender, PaintEventArgs e)
	{
		DestroyOverlayWindows();
	}

	private void OnResizePreview(object sender, EventArgs e)
	{
		DestroyOverlayWindows();
	}

	private void HandleMouseUpdate(object sender,
		MouseEventArgs e)
	{
		if (isVisibleCheck && Visible)
		{
			isVisibleCheck = ConstantTable.GetInt(5584) != 0;
			DestroyOverlayWindows();
		}
	}

	private void ApplyAndClose(object sender, EventArgs e)
	{
		// Order matters: overlays are detached and the session committed before the page record is
		// rewritten, and UpdateDisplay runs only after the new values are in the record.
		DetachOverlayWindows();
		Native.DeviceSession.Commit();
		settings.IsModified = ConstantTable.GetInt(5588) != 0;
		WriteZoomStructure();
		settings.UpdateDisplay();
		Close();
	}

	private void CancelAndClose(object sender, EventArgs e)
	{
		Close();
	}

	private void WriteZoomStructure()
	{
		nint recordPtr = Native.NativeMethods.GetPageRecord(channel);

		// A record pointer equal to the table's sentinel means there is no record for this page,
		// so nothing is written.
		if (recordPtr == new IntPtr(ConstantTable.GetInt(5592)))
		{
			return;
		}

		// PtrToStructure yields a managed copy, so the edits below reach the native table only
		// through SetPageEntry. Fields other than the three assigned keep the values just read.
		var entry =
			(Native.NativeMethods.PageEntry)Marshal.PtrToStructure(recordPtr, typeof(Native.NativeMethods.PageEntry));

		// The values are held as doubles but stored as floats, so precision beyond float is lost
		// on write.
		entry.Zoom = (float)zoomValue;
		entry.Target = (float)targetValue;
		entry.Parsed = (float)parsedValue;

		Native.NativeMethods.SetPageEntry(channel, ref entry);
	}

	public void SelectPage(uint page)
	{
		SelectPage(page, (uint)ConstantTable.GetInt(5596));
	}

	public void SelectPage(uint page, uint altPage)
	{
		SelectPage(page, altPage, (uint)ConstantTable.GetInt(5600));
	}

	public void SelectPage(uint page, uint altPage,
		uint mode)
	{
		// isLocked is assigned here and again after the controls are filled, so the value set here
		// holds while the lists, text boxes and radio buttons change.
		isLocked = ConstantTable.GetInt(5604) != 0;
		SetRunning(ConstantTable.GetInt(5608) != 0);

		page = Native.NativeMethods.ResolveIndex(page);
		altPage = Native.NativeMethods.ResolveIndex(altPage);

		// The alternate page falls back in steps: a sentinel becomes the session's default page, a
		// copy of the main page becomes another table value, and if that value is the search
		// marker, the table is scanned.
		if ((int)altPage == ConstantTable.GetInt(5612))
		{
			altPage = Native.DeviceSession.GetDefaultPage();
		}

		if (altPage == page)
		{
			altPage = (uint)ConstantTable.GetInt(5616);
		}

		if ((int)altPage == ConstantTable.GetInt(5620))
		{
			uint maintrack = (uint)ConstantTable.GetInt(5624);
			uint pageCount = Native.NativeMethods.GetPageCount();

			// The scan skips the main page. The first page of the preferred kind ends it, and a
			// page of the second kind is kept in maintrack as a fallback, used only if no
			// preferred page is found.
			for (uint i = (uint)ConstantTable.GetInt(5628); i < pageCount; i += (uint)ConstantTable.GetInt(5644))
			{
				if (i != page)
				{
					uint kind = Native.NativeMethods.GetPageKind(i);

					if ((int)kind == ConstantTable.GetInt(5632))
					{
						altPage = i;

						break;
					}

					if ((int)kind == ConstantTable.GetInt(5636) && (int)maintrack == ConstantTable.GetInt(5640))
					{
						maintrack = i;
					}
				}
			}

			if ((int)altPage == ConstantTable.GetInt(5648))
			{
				altPage = maintrack;
			}
		}

		channel = page;
		address = altPage;

		// Unless mode matches the table value, the four values are reset to table defaults here.
		// The loop below may still replace them with the main page's own record.
		if ((int)mode != ConstantTable.GetInt(5652))
		{
			tolerance = ConstantTable.GetDouble(5656);
			zoomValue = ConstantTable.GetDouble(5664);
			targetValue = ConstantTable.GetDouble(5672);
			parsedValue = ConstantTable.GetDouble(5680);
			inputValue = targetValue;
		}

		if (mode == 0)
		{
			maxValue2 = Native.DeviceSession.GetMaxValue((uint)ConstantTable.GetInt(5688));
			// The refresh interval shrinks as settings.Scale grows, because the table value is
			// divided by it.
			refreshTimer.Interval =
				(int)(ConstantTable.GetDouble(5692) / settings.Scale * ConstantTable.GetDouble(5700));
		}

		primaryList.Items.Clear();
		primaryList.SelectedItem = null;
		secondaryList.Items.Clear();
		secondaryList.SelectedItem = null;
		currentKind = (uint)ConstantTable.GetInt(5708);
		currentName = "";
		currentAltKind = (uint)ConstantTable.GetInt(5712);
		currentAltName = "";
		uint count = Native.NativeMethods.GetPageCount();

		// Each page with a record, a kind other than the excluded one and the required flags is
		// listed as a main-page choice. The alternate list further excludes one kind. When both
		// pages are listed, their names and kinds are captured for selection below.
		for (uint index = (uint)ConstantTable.GetInt(5716); index < count;
		     index += (uint)ConstantTable.GetInt(5740))
		{
			nint recordPtr = Native.NativeMethods.GetPageRecord(index);

			if (!(recordPtr == new IntPtr(ConstantTable.GetInt(5720))))
			{
				Native.NativeMethods.PageEntry entry = (Native.NativeMethods.PageEntry)Marshal.PtrToStructure(recordPtr, typeof(Native.NativeMethods.PageEntry));

				if (entry.Kind != ConstantTable.GetInt(5724) &&
				    entry.Flags == ConstantTable.GetInt(5728))
				{
					var name = Native.ReadString(entry.NamePointer);
					primaryList.Items.Add(name);

					if (index == channel)
					{
						currentName = name;
						currentKind = entry.Kind;

						if ((int)mode != ConstantTable.GetInt(5732))
						{
							tolerance = entry.Tolerance;
							zoomValue = entry.Zoom;
							targetValue = entry.Target;
							parsedValue = entry.Parsed;
							inputValue = targetValue;
						}
					}

					if (entry.Kind != ConstantTable.GetInt(5736))
					{
						secondaryList.Items.Add(name);

						if (index == address)
						{
							currentAltName = name;
							currentAltKind = entry.Kind;
						}
					}
				}
			}
		}

		// currentName starts from an empty string and is replaced only when the main channel is
		// listed. If it was not listed, selecting it leaves the combo box unchanged.
		if (currentName != null)
		{
			primaryList.SelectedItem = currentName;
		}

		// ComboBox selects the first item equal to the name, so with duplicate page names the
		// first listed page is shown.
		if (currentAltName != null)
		{
			secondaryList.SelectedItem = currentAltName;
		}

		// The mode label and combo box visibility depend on the kind of either selected page.
		if ((int)currentKind == ConstantTable.GetInt(5744) || (int)currentAltKind == ConstantTable.GetInt(5748))
		{
			primaryLabel.Visible = ConstantTable.GetInt(5752) != 0;
			modeComboBox.Visible = ConstantTable.GetInt(5756) != 0;
		}
		else
		{
			primaryLabel.Visible = ConstantTable.GetInt(5760) != 0;
			modeComboBox.Visible = ConstantTable.GetInt(5764) != 0;
		}

		if (mode == 0)
		{
			// Only a mode-0 call refills the mode combo box and moves the track bar to the
			// session's current value.
			SetTrackBarPosition(primaryTrackBar,
				Native.Session.GetCurrentValue(), maxValue2);
			modeComboBox.Items.Clear();
			modeComboBox.Items.Add(StringTable
				.GetText(1341));
			modeComboBox.Items.Add(StringTable
				.GetText(1404));
			modeComboBox.Items.Add(StringTable
				.GetText(9813));
			modeComboBox.Items.Add(StringTable
				.GetText(9824));
			modeComboBox.SelectedItem =
				StringTable.GetText(1341);
			modeIndex = (uint)ConstantTable.GetInt(5768);
		}

		// The readout shows the track bar position scaled back by maxValue2, so in other modes it
		// uses whatever maxValue2 the last mode-0 call set.
		readoutTextBox.Text = Native.FloatText.Format((float)GetTrackBarScaledValue(primaryTrackBar, maxValue2));
		statusBox.Text = string.Format(StringTable.GetText(9845), parsedValue);
		inputTextBox.Text = Native.FloatText.Format((float)targetValue);

		// Which radio button is checked depends on where targetValue falls relative to the table
		// threshold.
		if (targetValue > ConstantTable.GetDouble(5772))
		{
			autoRadioButton.Checked = ConstantTable.GetInt(5780) != 0;
		}
		else
		{
			lowRadio.Checked = ConstantTable.GetInt(5784) != 0;
		}

		UpdateReadout();
		UpdateCalculatedReadout(ConstantTable.GetInt(5788) != 0);
		isLocked = ConstantTable.GetInt(5792) != 0;
		ApplyDisplaySettings();

		if (mode == 0)
		{
			isVisibleCheck = ConstantTable.GetInt(5796) != 0;
		}
	}
}

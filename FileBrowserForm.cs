/*
 * A Windows Forms dialog that sets its captions, buttons and check boxes from a mode value and a
 * limit. The constructor fills sizes and flags from ConstantTable lookups, keeps the MainForm
 * reference and builds the controls. ApplyState must run after construction because it writes to
 * controls created by InitializeComponent. It sets shared Native flags, picks texts by mode and by
 * Native.Level, restores both check boxes from stored user values, resets the scroll bar and then
 * redraws through RefreshLayout and UpdateToggleVisibility.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App
{
	public partial class FileBrowserForm : Form
	{
		/// <summary>
		/// Picks the caption set in ApplyState: 2 has its own branch, 1 and 3 share one, and every
		/// other value takes the default branch.
		/// </summary>
		private uint dialogMode;

		/// <summary>
		/// Seeded from a table value in the constructor and replaced by the limit argument of each
		/// ApplyState call.
		/// </summary>
		private uint fileLimit;

		/// <summary>
		/// The MainForm passed to the constructor, kept as given.
		/// </summary>
		private MainForm config;

		/// <summary>
		/// Written twice in ApplyState, once before and once after the control updates.
		/// </summary>
		private bool isDirty;

		private uint itemTotal;

		private uint[] pageSizes;

		private string[] filePaths;

		private string[] fileDisplayNames;

		private bool isInitialized;

		private bool showHints;

		private int defaultIndex;

		/// <summary>
		/// Compared as 0 or 1 against a table value to decide whether the next button shows.
		/// </summary>
		private bool allowSelection;

		private IContainer components;

		private PictureBox headerIcon;

		private Label headerLabel;

		private Label subtitleLabel;

		private PictureBox stepIconOne;

		private Label stepLabelOne;

		private PictureBox stepIconTwo;

		private Label stepLabelTwo;

		private PictureBox stepIconThree;

		private Label stepLabelThree;

		private PictureBox stepIconFour;

		private Label stepLabelFour;

		private PictureBox stepIconFive;

		private Label stepLabelFive;

		private PictureBox stepIconSix;

		private Label stepLabelSix;

		private PictureBox stepIconSeven;

		private Label stepLabelSeven;

		private PictureBox stepIconEight;

		private Label stepLabelEight;

		private PictureBox stepIconNine;

		private Label stepLabelNine;

		private PictureBox footerIcon;

		private Button confirmButton;

		private Button nextButton;

		private CheckBox rememberCheckBox;

		private OpenFileDialog fileDialog;

		private Timer refreshTimer;

		private ToolTip hintToolTip;

		private Label statusLabel;

		private Button backButton;

		private PictureBox pageIcon;

		private Label captionLabel;

		private Label detailLabel;

		private PictureBox detailIcon;

		private Label valueLabel;

		private PictureBox valueIcon;

		private Label footnoteLabel;

		private PictureBox footnoteIcon;

		private VScrollBar pageScrollBar;

		private Button cancelButton;

		private CheckBox rememberFilterCheckBox;

		private ImageList iconList;

		/// <summary>
		/// Field values are read before InitializeComponent runs, and SetStyle is applied only
		/// after the controls exist.
		/// </summary>
		public FileBrowserForm(MainForm mainForm)
		{
			this.fileLimit = (uint)ConstantTable.GetInt(21488);
			this.pageSizes = new uint[ConstantTable.GetInt(21492)];
			this.filePaths = new string[ConstantTable.GetInt(21496)];
			this.fileDisplayNames = new string[ConstantTable.GetInt(21500)];
			this.showHints = ConstantTable.GetInt(21504) != 0;
			this.defaultIndex = ConstantTable.GetInt(21508);
			this.config = mainForm;
			this.InitializeComponent();
			base.SetStyle((ControlStyles)ConstantTable.GetInt(21512), ConstantTable.GetInt(21516) != 0);
			base.SetStyle((ControlStyles)ConstantTable.GetInt(21520), ConstantTable.GetInt(21524) != 0);
		}

		/// <summary>
		/// Forwards to the three-argument overload, with allowSelect taken from a table lookup.
		/// </summary>
		public void ApplyState(uint mode, uint limit)
		{
			this.ApplyState(mode, limit, ConstantTable.GetInt(19292) != 0);
		}

		public void ApplyState(uint mode, uint limit, bool allowSelect)
		{
			Native.PrimaryFlag = ConstantTable.GetInt(19296) != 0;
			Native.SecondaryFlag = ConstantTable.GetInt(19300) != 0;
			this.dialogMode = mode;
			this.fileLimit = limit;
			this.allowSelection = allowSelect;
			// The bool becomes 1 or 0 before the comparison, so true shows the button only when
			// the table value is 1.
			this.nextButton.Visible = (this.allowSelection ? 1 : 0) == ConstantTable.GetInt(19304);
			// Raised before the controls are touched so that the changes made below are not taken
			// as user edits.
			this.isDirty = ConstantTable.GetInt(19308) != 0;
			switch (this.dialogMode)
			{
				case 2u:
					this.Text = StringTable.GetText(35320);
					this.statusLabel.Text = StringTable.GetText(35373);
					this.rememberCheckBox.Visible = ConstantTable.GetInt(19312) != 0;
					this.rememberFilterCheckBox.Visible = ConstantTable.GetInt(19316) != 0;
					this.confirmButton.Text = StringTable.GetText(35410);
					this.nextButton.Text = StringTable.GetText(6110);
					// An empty ImageKey removes the image from the button in this mode.
					this.nextButton.ImageKey = "";
					this.backButton.Visible = ConstantTable.GetInt(19320) != 0;
					break;
				case 1u:
				// Modes 1 and 3 use the same string for the window title and the status label.
				case 3u:
					this.Text = StringTable.GetText(35435);
					this.statusLabel.Text = StringTable.GetText(35435);
					this.rememberCheckBox.Visible = ConstantTable.GetInt(19324) != 0;
					this.rememberFilterCheckBox.Visible = ConstantTable.GetInt(19328) != 0;
					this.confirmButton.Text = StringTable.GetText(35410);
					this.nextButton.Text = StringTable.GetText(6110);
					this.nextButton.ImageKey = "";
					this.backButton.Visible = ConstantTable.GetInt(19332) != 0;
					break;
				// Any mode other than 1, 2 or 3, such as 0, lands here, and Native.Level then
				// decides the extra controls and the next button image.
				default:
					this.Text = StringTable.GetText(35482);
					this.statusLabel.Text = StringTable.GetText(35541);
					this.rememberCheckBox.Visible = ConstantTable.GetInt(19336) != 0;
					if (Native.Level >= (uint)ConstantTable.GetInt(19340))
					{
						this.rememberFilterCheckBox.Visible = ConstantTable.GetInt(19344) != 0;
						this.backButton.Visible = ConstantTable.GetInt(19348) != 0;
						this.nextButton.ImageKey = StringTable.GetText(35602);
					}
					else
					{
						this.rememberFilterCheckBox.Visible = ConstantTable.GetInt(19352) != 0;
						this.backButton.Visible = ConstantTable.GetInt(19356) != 0;
						this.nextButton.ImageKey = "";
					}
					this.confirmButton.Text = StringTable.GetText(35621);
					this.nextButton.Text = StringTable.GetText(35654);
					break;
			}
			// Runs after the mode branch, so it can take away images that the branch set and trim
			// whitespace from the texts that branch chose.
			if (Native.Level < (uint)ConstantTable.GetInt(19360))
			{
				this.confirmButton.ImageKey = "";
				this.confirmButton.Text = this.confirmButton.Text.Trim();
				this.nextButton.Text = this.nextButton.Text.Trim();
			}
			// The check box state comes from a stored per-user number compared with a threshold,
			// not from anything the user did in this dialog.
			if (Program.GetUserInt(StringTable.GetText(35689), ConstantTable.GetInt(19364)) > ConstantTable.GetInt(19368))
			{
				this.rememberCheckBox.Checked = ConstantTable.GetInt(19372) != 0;
			}
			else
			{
				this.rememberCheckBox.Checked = ConstantTable.GetInt(19376) != 0;
			}
			if (Program.GetUserInt(StringTable.GetText(13500), ConstantTable.GetInt(19380)) > ConstantTable.GetInt(19384))
			{
				this.rememberFilterCheckBox.Checked = ConstantTable.GetInt(19388) != 0;
			}
			else
			{
				this.rememberFilterCheckBox.Checked = ConstantTable.GetInt(19392) != 0;
			}
			// The scroll position is reset before RefreshLayout, so the redraw starts from this
			// value.
			this.pageScrollBar.Value = ConstantTable.GetInt(19396);
			this.isDirty = ConstantTable.GetInt(19400) != 0;
			// The layout is redrawn first, and only after that are the toggles shown or hidden.
			this.RefreshLayout();
			this.UpdateToggleVisibility();
		}

		/// <summary>
		/// Forwards to RefreshThumbnails with a flag read from the table.
		/// </summary>
		private void RefreshLayout()
		{
			this.RefreshThumbnails(ConstantTable.GetInt(19404) != 0);
		}
	}
}

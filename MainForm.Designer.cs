using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public partial class MainForm : Form
	{
		private IContainer components;

		// Preview: the engine draws into imageBox; levelTrack is the position slider with the two
		// marker images, the buttons under it step and play, the panels show position and length.
		private GroupBox imageGroup;
		private PictureBox imageBox;
		private TrackBar levelTrack;
		private PictureBox LogoImageLeft;
		private PictureBox LogoImageRight;
		private Button prevButton;
		private Button zoomInButton;
		private Button nextButton;
		private Panel leftPanel;
		private Panel rightPanel;
		private Panel footerPanel;
		private Label valueLabel;
		private Label targetLabel;

		// Inputs (leftGroup, itemList) and display objects (rightGroup, fileList).
		private GroupBox leftGroup;
		private GroupBox rightGroup;
		private ImageList itemImages;
		private ImageList fileImages;
		private ImageList buttonImages;

		private Button ButtonConfigure;
		private Button ButtonPrevious;
		private Button ButtonExit;
		private Button ButtonDefault;
		private Button ButtonSettings;
		private Button ButtonView;
		private Button ButtonRepair;
		private Button ButtonClose;
		private Button ButtonBack;
		private Button ButtonNext;
		private Button ButtonFinish;
		private Button ButtonAdvanced;
		private Button ButtonApply;
		private Button ButtonLicense;
		private Button ButtonBrowse;
		private Button ButtonDetails;
		private Button ButtonRemove;
		private Button ButtonReset;
		private Button ButtonLaunch;
		private Button ButtonRetry;
		private Button ButtonSkip;
		private Button ButtonInstall;
		private Button ButtonUpdate;
		private Button ButtonAbout;
		private Button ButtonOptions;
		private Button ButtonHelp;

		private MenuStrip menuStrip;
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem newMenuItem;
		private ToolStripMenuItem openMenuItem;
		private ToolStripMenuItem saveMenuItem;
		private ToolStripMenuItem addMediaMenuItem;
		private ToolStripMenuItem exitMenuItem;
		private ToolStripMenuItem restrictedMenu1;
		private ToolStripMenuItem renameMenuItem;
		private ToolStripMenuItem removeInputMenuItem;
		private ToolStripMenuItem exportMenuItem;
		private ToolStripMenuItem inputPropertiesMenuItem;
		private ToolStripMenuItem alignMenuItem;
		private ToolStripMenuItem restrictedMenu2;
		private ToolStripMenuItem addObjectMenuItem;
		private ToolStripMenuItem removeObjectMenuItem;
		private ToolStripMenuItem objectPropertiesMenuItem;
		private ToolStripMenuItem writeMenuItem;
		private ToolStripMenuItem clearMenuItem;
		private ToolStripMenuItem restrictedMenu3;
		private ToolStripMenuItem projectSettingsMenuItem;
		private ToolStripMenuItem recordPickerMenuItem;
		private ToolStripMenuItem entryPickerMenuItem;
		private ToolStripMenuItem templateInputsMenuItem;
		private ToolStripMenuItem fileBrowserMenuItem;
		private ToolStripMenuItem renderMenuItem;
		private ToolStripMenuItem optionsMenu;
		private ToolStripMenuItem option1MenuItem;
		private ToolStripMenuItem option2MenuItem;
		private ToolStripMenuItem option3MenuItem;
		private ToolStripMenuItem option4MenuItem;
		private ToolStripMenuItem option5MenuItem;
		private ToolStripMenuItem option6MenuItem;
		private ToolStripMenuItem option7MenuItem;
		private ToolStripMenuItem option8MenuItem;
		private ToolStripMenuItem autoReloadMenuItem;
		private ToolStripMenuItem helpMenu;
		private ToolStripMenuItem manualMenuItem;
		private ToolStripMenuItem aboutMenuItem;

		private Timer RefreshTimer;
		private SaveFileDialog SaveDialog;
		private OpenFileDialog openDialog;

		// State read by the handlers.
		public bool AllowMenuToggle;
		private bool isDragging;
		private bool isDragging2;
		private bool isClosing;
		private bool verboseLogging;
		private bool isLayouting;
		private bool altMode;
		private bool InvertMode;
		private bool AutoReload;
		private float DpiX = 96F;
		private float DpiY = 96F;
		public float CurrentLevel;
		private float MaxLevel;
		private float dragOriginX;
		private float dragOriginY;
		/// <summary>
		/// The preview frame rate (registry S74565); it hides Control.Scale.
		/// </summary>
		public new float Scale = 30F;
		private uint DefaultMode;
		private uint imageWidth;
		private uint imageHeight;
		private uint clipX;
		private uint clipY;
		private uint selectionMask;
		private uint selectedHandle = 0xFFFFFFFF;
		private uint viewSetting;
		private int startX;
		private int startY;
		private string filePath = "";
		public string CurrentFilePath = "";
		private string pendingPath = "";

		/// <summary>
		/// The file name is the one given on the command line (Program.Main), or "" for none; it is
		/// opened at the end of HandleLoad.
		/// </summary>
		public MainForm(string filename)
		{
			this.pendingPath = filename;
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.imageGroup = new GroupBox();
			this.imageBox = new PictureBox();
			this.levelTrack = new TrackBar();
			this.LogoImageLeft = new PictureBox();
			this.LogoImageRight = new PictureBox();
			this.prevButton = new Button();
			this.zoomInButton = new Button();
			this.nextButton = new Button();
			this.leftPanel = new Panel();
			this.rightPanel = new Panel();
			this.footerPanel = new Panel();
			this.valueLabel = new Label();
			this.targetLabel = new Label();
			this.leftGroup = new GroupBox();
			this.rightGroup = new GroupBox();
			this.itemList = new ListView();
			this.fileList = new ListView();
			this.itemImages = new ImageList(this.components);
			this.fileImages = new ImageList(this.components);
			this.buttonImages = new ImageList(this.components);
			this.ButtonConfigure = new Button();
			this.ButtonPrevious = new Button();
			this.ButtonExit = new Button();
			this.ButtonDefault = new Button();
			this.ButtonSettings = new Button();
			this.ButtonView = new Button();
			this.ButtonRepair = new Button();
			this.ButtonClose = new Button();
			this.ButtonBack = new Button();
			this.ButtonNext = new Button();
			this.ButtonFinish = new Button();
			this.ButtonAdvanced = new Button();
			this.ButtonApply = new Button();
			this.ButtonLicense = new Button();
			this.ButtonBrowse = new Button();
			this.ButtonDetails = new Button();
			this.ButtonRemove = new Button();
			this.ButtonReset = new Button();
			this.ButtonLaunch = new Button();
			this.ButtonRetry = new Button();
			this.ButtonSkip = new Button();
			this.ButtonInstall = new Button();
			this.ButtonUpdate = new Button();
			this.ButtonAbout = new Button();
			this.ButtonOptions = new Button();
			this.ButtonHelp = new Button();
			this.menuStrip = new MenuStrip();
			this.fileMenu = new ToolStripMenuItem();
			this.newMenuItem = new ToolStripMenuItem();
			this.openMenuItem = new ToolStripMenuItem();
			this.saveMenuItem = new ToolStripMenuItem();
			this.addMediaMenuItem = new ToolStripMenuItem();
			this.exitMenuItem = new ToolStripMenuItem();
			this.restrictedMenu1 = new ToolStripMenuItem();
			this.renameMenuItem = new ToolStripMenuItem();
			this.removeInputMenuItem = new ToolStripMenuItem();
			this.exportMenuItem = new ToolStripMenuItem();
			this.inputPropertiesMenuItem = new ToolStripMenuItem();
			this.alignMenuItem = new ToolStripMenuItem();
			this.restrictedMenu2 = new ToolStripMenuItem();
			this.addObjectMenuItem = new ToolStripMenuItem();
			this.removeObjectMenuItem = new ToolStripMenuItem();
			this.objectPropertiesMenuItem = new ToolStripMenuItem();
			this.writeMenuItem = new ToolStripMenuItem();
			this.clearMenuItem = new ToolStripMenuItem();
			this.restrictedMenu3 = new ToolStripMenuItem();
			this.projectSettingsMenuItem = new ToolStripMenuItem();
			this.recordPickerMenuItem = new ToolStripMenuItem();
			this.entryPickerMenuItem = new ToolStripMenuItem();
			this.templateInputsMenuItem = new ToolStripMenuItem();
			this.fileBrowserMenuItem = new ToolStripMenuItem();
			this.renderMenuItem = new ToolStripMenuItem();
			this.optionsMenu = new ToolStripMenuItem();
			this.option1MenuItem = new ToolStripMenuItem();
			this.option2MenuItem = new ToolStripMenuItem();
			this.option3MenuItem = new ToolStripMenuItem();
			this.option4MenuItem = new ToolStripMenuItem();
			this.option5MenuItem = new ToolStripMenuItem();
			this.option6MenuItem = new ToolStripMenuItem();
			this.option7MenuItem = new ToolStripMenuItem();
			this.option8MenuItem = new ToolStripMenuItem();
			this.autoReloadMenuItem = new ToolStripMenuItem();
			this.helpMenu = new ToolStripMenuItem();
			this.manualMenuItem = new ToolStripMenuItem();
			this.aboutMenuItem = new ToolStripMenuItem();
			this.RefreshTimer = new Timer(this.components);
			this.SaveDialog = new SaveFileDialog();
			this.openDialog = new OpenFileDialog();
			this.imageGroup.SuspendLayout();
			((ISupportInitialize)this.imageBox).BeginInit();
			((ISupportInitialize)this.levelTrack).BeginInit();
			((ISupportInitialize)this.LogoImageLeft).BeginInit();
			((ISupportInitialize)this.LogoImageRight).BeginInit();
			this.leftPanel.SuspendLayout();
			this.rightPanel.SuspendLayout();
			this.footerPanel.SuspendLayout();
			this.leftGroup.SuspendLayout();
			this.rightGroup.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// menuStrip
			//
			this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenu, this.restrictedMenu1, this.restrictedMenu2, this.restrictedMenu3, this.optionsMenu, this.helpMenu });
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Size = new Size(1000, 24);
			this.fileMenu.Text = "File";
			this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] { this.newMenuItem, this.openMenuItem, this.saveMenuItem, new ToolStripSeparator(), this.addMediaMenuItem, new ToolStripSeparator(), this.exitMenuItem });
			this.newMenuItem.Text = "New";
			this.newMenuItem.Click += new EventHandler(this.OnNewClick);
			this.openMenuItem.Text = "Open...";
			this.openMenuItem.Click += new EventHandler(this.OnOpenClick);
			this.saveMenuItem.Text = "Save";
			this.saveMenuItem.ShortcutKeys = Keys.Control | Keys.S;
			this.saveMenuItem.Click += new EventHandler(this.OnSaveClick);
			this.addMediaMenuItem.Text = "Add media...";
			this.addMediaMenuItem.Click += new EventHandler(this.OnAddMediaClick);
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new EventHandler(this.OnExitClick);
			this.restrictedMenu1.Text = "Inputs";
			this.restrictedMenu1.DropDownItems.AddRange(new ToolStripItem[] { this.inputPropertiesMenuItem, this.alignMenuItem, this.renameMenuItem, this.exportMenuItem, this.removeInputMenuItem });
			this.inputPropertiesMenuItem.Text = "Properties...";
			this.inputPropertiesMenuItem.Click += new EventHandler(this.HandleRefreshClick);
			this.alignMenuItem.Text = "Align...";
			this.alignMenuItem.Click += new EventHandler(this.OnAlignClick);
			this.renameMenuItem.Text = "Rename";
			this.renameMenuItem.Click += new EventHandler(this.HandleRenameClick);
			this.exportMenuItem.Text = "Export...";
			this.exportMenuItem.Click += new EventHandler(this.ExportSelected);
			this.removeInputMenuItem.Text = "Remove";
			this.removeInputMenuItem.Click += new EventHandler(this.HandleDeleteClick);
			this.restrictedMenu2.Text = "Objects";
			this.restrictedMenu2.DropDownItems.AddRange(new ToolStripItem[] { this.addObjectMenuItem, this.objectPropertiesMenuItem, this.writeMenuItem, this.clearMenuItem, this.removeObjectMenuItem });
			this.addObjectMenuItem.Text = "Add...";
			this.addObjectMenuItem.Click += new EventHandler(this.OnBrowseClicked);
			this.objectPropertiesMenuItem.Text = "Properties...";
			this.objectPropertiesMenuItem.Click += new EventHandler(this.ShowPreviewWindow);
			this.writeMenuItem.Text = "Move to bottom";
			this.writeMenuItem.Click += new EventHandler(this.OnWriteMenuClick);
			this.clearMenuItem.Text = "Move to top";
			this.clearMenuItem.Click += new EventHandler(this.OnClearMenuClick);
			this.removeObjectMenuItem.Text = "Remove";
			this.removeObjectMenuItem.Click += new EventHandler(this.CopySelectedItems);
			this.restrictedMenu3.Text = "Tools";
			this.restrictedMenu3.DropDownItems.AddRange(new ToolStripItem[] { this.projectSettingsMenuItem, this.recordPickerMenuItem, this.entryPickerMenuItem, this.templateInputsMenuItem, this.fileBrowserMenuItem, this.renderMenuItem });
			this.projectSettingsMenuItem.Text = "Project settings...";
			this.projectSettingsMenuItem.Click += new EventHandler(this.OnProjectSettingsClick);
			this.recordPickerMenuItem.Text = "Records...";
			this.recordPickerMenuItem.Click += new EventHandler(this.OnRecordPickerClick);
			this.entryPickerMenuItem.Text = "Entries...";
			this.entryPickerMenuItem.Click += new EventHandler(this.OnEntryPickerClick);
			this.templateInputsMenuItem.Text = "Template inputs...";
			this.templateInputsMenuItem.Click += new EventHandler(this.OnTemplateInputsClick);
			this.fileBrowserMenuItem.Text = "Gallery...";
			this.fileBrowserMenuItem.Click += new EventHandler(this.OnOpenClick);
			this.renderMenuItem.Text = "Render...";
			this.renderMenuItem.Click += new EventHandler(this.OnRenderClick);
			this.optionsMenu.Text = "Options";
			this.optionsMenu.DropDownItems.AddRange(new ToolStripItem[] { this.option1MenuItem, this.option2MenuItem, this.option3MenuItem, this.option4MenuItem, this.option5MenuItem, this.option6MenuItem, this.option7MenuItem, this.option8MenuItem, new ToolStripSeparator(), this.autoReloadMenuItem });
			// Each option item carries its bit of selectionMask, the same bits ApplyStartupLayout
			// tests.
			this.option1MenuItem.Text = "Option 1";
			this.option1MenuItem.Tag = ConstantTable.GetInt(77516);
			this.option2MenuItem.Text = "Option 2";
			this.option2MenuItem.Tag = ConstantTable.GetInt(77532);
			this.option3MenuItem.Text = "Option 3";
			this.option3MenuItem.Tag = ConstantTable.GetInt(77564);
			this.option4MenuItem.Text = "Option 4";
			this.option4MenuItem.Tag = ConstantTable.GetInt(77548);
			this.option5MenuItem.Text = "Option 5";
			this.option5MenuItem.Tag = ConstantTable.GetInt(77580);
			this.option6MenuItem.Text = "Option 6";
			this.option6MenuItem.Tag = ConstantTable.GetInt(77596);
			this.option7MenuItem.Text = "Option 7";
			this.option7MenuItem.Tag = ConstantTable.GetInt(77612);
			this.option8MenuItem.Text = "Option 8";
			this.option8MenuItem.Tag = ConstantTable.GetInt(77628);
			foreach (ToolStripMenuItem optionItem in new ToolStripMenuItem[] { this.option1MenuItem, this.option2MenuItem, this.option3MenuItem, this.option4MenuItem, this.option5MenuItem, this.option6MenuItem, this.option7MenuItem, this.option8MenuItem })
			{
				optionItem.Click += new EventHandler(this.OnOptionClick);
			}
			this.autoReloadMenuItem.Text = "Snap to whole units";
			this.autoReloadMenuItem.Click += new EventHandler(this.OnAutoReloadClick);
			this.helpMenu.Text = "Help";
			this.helpMenu.DropDownItems.AddRange(new ToolStripItem[] { this.manualMenuItem, this.aboutMenuItem });
			this.manualMenuItem.Text = "Manual";
			this.manualMenuItem.Click += new EventHandler(this.HandleVersionClick);
			this.aboutMenuItem.Text = "About";
			this.aboutMenuItem.Click += new EventHandler(this.HandleAboutClick);
			//
			// imageGroup: preview, slider and markers, step/play buttons, position panels
			//
			this.imageGroup.Location = new Point(8, 28);
			this.imageGroup.Size = new Size(656, 520);
			this.imageGroup.Text = "Preview";
			this.imageBox.BackColor = Color.Black;
			this.imageBox.Location = new Point(8, 16);
			this.imageBox.Size = new Size(640, 360);
			this.imageBox.TabStop = false;
			this.imageBox.Paint += new PaintEventHandler(this.HandlePaint);
			this.imageBox.MouseDown += new MouseEventHandler(this.StartDrag);
			this.imageBox.MouseMove += new MouseEventHandler(this.DrawSelectionRectangle);
			this.imageBox.MouseUp += new MouseEventHandler(this.EndDrag);
			this.levelTrack.AutoSize = false;
			this.levelTrack.Location = new Point(8, 384);
			this.levelTrack.Size = new Size(640, 45);
			this.levelTrack.Maximum = 1000;
			this.levelTrack.LargeChange = 50;
			this.levelTrack.TickStyle = TickStyle.None;
			this.levelTrack.ValueChanged += new EventHandler(this.TrackValueChanged);
			this.levelTrack.MouseUp += new MouseEventHandler(this.HandleMouseUp);
			this.levelTrack.KeyUp += new KeyEventHandler(this.HandleKeyUp);
			this.LogoImageLeft.BackColor = Color.Green;
			this.LogoImageLeft.Location = new Point(8, 384);
			this.LogoImageLeft.Size = new Size(4, 12);
			this.LogoImageLeft.TabStop = false;
			this.LogoImageLeft.Visible = false;
			this.LogoImageRight.BackColor = Color.Red;
			this.LogoImageRight.Location = new Point(644, 384);
			this.LogoImageRight.Size = new Size(4, 12);
			this.LogoImageRight.TabStop = false;
			this.LogoImageRight.Visible = false;
			this.prevButton.Location = new Point(8, 432);
			this.prevButton.Size = new Size(32, 28);
			this.prevButton.Text = "<";
			this.prevButton.Click += new EventHandler(this.OnPreviousFrameClick);
			this.zoomInButton.Location = new Point(42, 432);
			this.zoomInButton.Size = new Size(36, 28);
			this.zoomInButton.Text = "Play";
			this.zoomInButton.Click += new EventHandler(this.OnPlayClick);
			this.nextButton.Location = new Point(80, 432);
			this.nextButton.Size = new Size(32, 28);
			this.nextButton.Text = ">";
			this.nextButton.Click += new EventHandler(this.OnNextFrameClick);
			this.leftPanel.Location = new Point(118, 432);
			this.leftPanel.Size = new Size(92, 64);
			this.leftPanel.Controls.Add(this.valueLabel);
			this.leftPanel.Controls.Add(this.ButtonBack);
			this.valueLabel.BorderStyle = BorderStyle.Fixed3D;
			this.valueLabel.Location = new Point(0, 0);
			this.valueLabel.Size = new Size(90, 24);
			this.valueLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.valueLabel.Click += new EventHandler(this.ApplyLevelText);
			this.ButtonBack.Location = new Point(0, 30);
			this.ButtonBack.Size = new Size(90, 28);
			this.ButtonBack.Text = "Set start";
			this.ButtonBack.Click += new EventHandler(this.StepUp);
			this.rightPanel.Location = new Point(214, 432);
			this.rightPanel.Size = new Size(92, 64);
			this.rightPanel.Controls.Add(this.targetLabel);
			this.rightPanel.Controls.Add(this.ButtonUpdate);
			this.targetLabel.BorderStyle = BorderStyle.Fixed3D;
			this.targetLabel.Location = new Point(0, 0);
			this.targetLabel.Size = new Size(90, 24);
			this.targetLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.targetLabel.Click += new EventHandler(this.ApplyTargetText);
			this.ButtonUpdate.Location = new Point(0, 30);
			this.ButtonUpdate.Size = new Size(90, 28);
			this.ButtonUpdate.Text = "Set end";
			this.ButtonUpdate.Click += new EventHandler(this.StepDown);
			// footerPanel: project buttons, kept at the right edge of imageGroup by LayoutControls.
			this.footerPanel.Location = new Point(312, 432);
			this.footerPanel.Size = new Size(336, 64);
			this.footerPanel.Controls.AddRange(new Control[] { this.ButtonDefault, this.ButtonRepair, this.ButtonPrevious, this.ButtonClose, this.ButtonConfigure, this.ButtonSettings, this.ButtonView, this.ButtonExit });
			this.ButtonDefault.Location = new Point(0, 0);
			this.ButtonDefault.Size = new Size(80, 28);
			this.ButtonDefault.Text = "Save";
			this.ButtonDefault.Click += new EventHandler(this.OnSaveClick);
			this.ButtonRepair.Location = new Point(84, 0);
			this.ButtonRepair.Size = new Size(80, 28);
			this.ButtonRepair.Text = "New";
			this.ButtonRepair.Click += new EventHandler(this.OnNewClick);
			this.ButtonPrevious.Location = new Point(168, 0);
			this.ButtonPrevious.Size = new Size(80, 28);
			this.ButtonPrevious.Text = "Open...";
			this.ButtonPrevious.Click += new EventHandler(this.OnOpenClick);
			this.ButtonClose.Location = new Point(252, 0);
			this.ButtonClose.Size = new Size(80, 28);
			this.ButtonClose.Text = "Render...";
			this.ButtonClose.Click += new EventHandler(this.OnRenderClick);
			this.ButtonConfigure.Location = new Point(0, 32);
			this.ButtonConfigure.Size = new Size(80, 28);
			this.ButtonConfigure.Text = "Settings...";
			this.ButtonConfigure.Click += new EventHandler(this.OnProjectSettingsClick);
			this.ButtonSettings.Location = new Point(84, 32);
			this.ButtonSettings.Size = new Size(80, 28);
			this.ButtonSettings.Text = "Entries...";
			this.ButtonSettings.Click += new EventHandler(this.OnEntryPickerClick);
			this.ButtonView.Location = new Point(168, 32);
			this.ButtonView.Size = new Size(80, 28);
			this.ButtonView.Text = "Template...";
			this.ButtonView.Click += new EventHandler(this.OnTemplateInputsClick);
			this.ButtonExit.Location = new Point(252, 32);
			this.ButtonExit.Size = new Size(80, 28);
			this.ButtonExit.Text = "Exit";
			this.ButtonExit.Click += new EventHandler(this.OnExitClick);
			this.imageGroup.Controls.Add(this.LogoImageLeft);
			this.imageGroup.Controls.Add(this.LogoImageRight);
			this.imageGroup.Controls.Add(this.imageBox);
			this.imageGroup.Controls.Add(this.levelTrack);
			this.imageGroup.Controls.Add(this.prevButton);
			this.imageGroup.Controls.Add(this.zoomInButton);
			this.imageGroup.Controls.Add(this.nextButton);
			this.imageGroup.Controls.Add(this.leftPanel);
			this.imageGroup.Controls.Add(this.rightPanel);
			this.imageGroup.Controls.Add(this.footerPanel);
			//
			// leftGroup: the inputs
			//
			this.leftGroup.Location = new Point(672, 28);
			this.leftGroup.Size = new Size(320, 300);
			this.leftGroup.Text = "Inputs";
			this.ButtonLicense.Location = new Point(8, 18);
			this.ButtonLicense.Size = new Size(148, 26);
			this.ButtonLicense.Text = "Add object for input...";
			this.ButtonLicense.Click += new EventHandler(this.OnSelectionConfirmed);
			this.ButtonRetry.Location = new Point(164, 18);
			this.ButtonRetry.Size = new Size(148, 26);
			this.ButtonRetry.Text = "Records...";
			this.ButtonRetry.Click += new EventHandler(this.OnRecordPickerClick);
			this.itemImages.ColorDepth = ColorDepth.Depth32Bit;
			this.itemImages.ImageSize = new Size(16, 16);
			this.itemList.Location = new Point(8, 50);
			this.itemList.Size = new Size(304, 170);
			this.itemList.View = View.Details;
			this.itemList.Columns.Add("", 280);
			this.itemList.HeaderStyle = ColumnHeaderStyle.None;
			this.itemList.FullRowSelect = true;
			this.itemList.HideSelection = false;
			this.itemList.LabelEdit = true;
			this.itemList.SmallImageList = this.itemImages;
			this.itemList.AfterLabelEdit += new LabelEditEventHandler(this.HandleLabelEdit);
			this.itemList.KeyDown += new KeyEventHandler(this.HandleKeyDown);
			this.itemList.DoubleClick += new EventHandler(this.HandleRefreshClick);
			this.ButtonRemove.Location = new Point(8, 226);
			this.ButtonRemove.Size = new Size(96, 28);
			this.ButtonRemove.Text = "Remove";
			this.ButtonRemove.Click += new EventHandler(this.HandleDeleteClick);
			this.ButtonReset.Location = new Point(108, 226);
			this.ButtonReset.Size = new Size(96, 28);
			this.ButtonReset.Text = "Rename";
			this.ButtonReset.Click += new EventHandler(this.HandleRenameClick);
			this.ButtonLaunch.Location = new Point(208, 226);
			this.ButtonLaunch.Size = new Size(104, 28);
			this.ButtonLaunch.Text = "Properties...";
			this.ButtonLaunch.Click += new EventHandler(this.HandleRefreshClick);
			this.ButtonBrowse.Location = new Point(8, 258);
			this.ButtonBrowse.Size = new Size(96, 28);
			this.ButtonBrowse.Text = "Add media...";
			this.ButtonBrowse.Click += new EventHandler(this.OnAddMediaClick);
			this.ButtonDetails.Location = new Point(108, 258);
			this.ButtonDetails.Size = new Size(96, 28);
			this.ButtonDetails.Text = "Export...";
			this.ButtonDetails.Click += new EventHandler(this.ExportSelected);
			this.leftGroup.Controls.AddRange(new Control[] { this.ButtonLicense, this.ButtonRetry, this.itemList, this.ButtonRemove, this.ButtonReset, this.ButtonLaunch, this.ButtonBrowse, this.ButtonDetails });
			//
			// rightGroup: the display objects, with show/hide check boxes
			//
			this.rightGroup.Location = new Point(672, 332);
			this.rightGroup.Size = new Size(320, 300);
			this.rightGroup.Text = "Objects";
			this.ButtonNext.Location = new Point(8, 18);
			this.ButtonNext.Size = new Size(96, 26);
			this.ButtonNext.Text = "Up";
			this.ButtonNext.Click += new EventHandler(this.MarkSelectedItems);
			this.ButtonAdvanced.Location = new Point(108, 18);
			this.ButtonAdvanced.Size = new Size(96, 26);
			this.ButtonAdvanced.Text = "Show all";
			this.ButtonAdvanced.Click += new EventHandler(this.OnWriteButtonClick);
			this.ButtonApply.Location = new Point(208, 18);
			this.ButtonApply.Size = new Size(104, 26);
			this.ButtonApply.Text = "Hide all";
			this.ButtonApply.Click += new EventHandler(this.OnClearButtonClick);
			this.ButtonFinish.Location = new Point(8, 48);
			this.ButtonFinish.Size = new Size(96, 26);
			this.ButtonFinish.Text = "Down";
			this.ButtonFinish.Click += new EventHandler(this.MarkSelectedItemsInReverse);
			this.ButtonSkip.Location = new Point(108, 48);
			this.ButtonSkip.Size = new Size(96, 26);
			this.ButtonSkip.Text = "Add same kind";
			this.ButtonSkip.Click += new EventHandler(this.ApplyMinimumValue);
			this.ButtonInstall.Location = new Point(208, 48);
			this.ButtonInstall.Size = new Size(104, 26);
			this.ButtonInstall.Text = "Redraw";
			this.ButtonInstall.Click += new EventHandler(this.HandleRefreshRequest);
			this.fileImages.ColorDepth = ColorDepth.Depth32Bit;
			this.fileImages.ImageSize = new Size(16, 16);
			this.fileList.Location = new Point(8, 80);
			this.fileList.Size = new Size(304, 176);
			this.fileList.View = View.Details;
			this.fileList.Columns.Add("", 280);
			this.fileList.HeaderStyle = ColumnHeaderStyle.None;
			this.fileList.CheckBoxes = true;
			this.fileList.FullRowSelect = true;
			this.fileList.HideSelection = false;
			this.fileList.SmallImageList = this.fileImages;
			this.fileList.SelectedIndexChanged += new EventHandler(this.SelectMatchingInTarget);
			this.fileList.ItemChecked += new ItemCheckedEventHandler(this.OnItemChecked);
			this.fileList.DoubleClick += new EventHandler(this.ShowPreviewWindow);
			this.ButtonAbout.Location = new Point(8, 262);
			this.ButtonAbout.Size = new Size(96, 28);
			this.ButtonAbout.Text = "Add...";
			this.ButtonAbout.Click += new EventHandler(this.OnBrowseClicked);
			this.ButtonOptions.Location = new Point(108, 262);
			this.ButtonOptions.Size = new Size(96, 28);
			this.ButtonOptions.Text = "Remove";
			this.ButtonOptions.Click += new EventHandler(this.CopySelectedItems);
			this.ButtonHelp.Location = new Point(208, 262);
			this.ButtonHelp.Size = new Size(104, 28);
			this.ButtonHelp.Text = "Properties...";
			this.ButtonHelp.Click += new EventHandler(this.ShowPreviewWindow);
			this.rightGroup.Controls.AddRange(new Control[] { this.ButtonNext, this.ButtonAdvanced, this.ButtonApply, this.ButtonFinish, this.ButtonSkip, this.ButtonInstall, this.fileList, this.ButtonAbout, this.ButtonOptions, this.ButtonHelp });
			//
			// buttons share one image list (images keyed by ImageKey; none ship with the sources)
			//
			this.buttonImages.ColorDepth = ColorDepth.Depth32Bit;
			this.buttonImages.ImageSize = new Size(16, 16);
			foreach (Button button in new Button[] { this.ButtonConfigure, this.ButtonPrevious, this.ButtonExit, this.ButtonDefault, this.ButtonSettings, this.ButtonView, this.ButtonRepair, this.ButtonClose, this.ButtonBack, this.ButtonNext, this.ButtonFinish, this.ButtonAdvanced, this.ButtonApply, this.ButtonLicense, this.ButtonBrowse, this.ButtonDetails, this.ButtonRemove, this.ButtonReset, this.ButtonLaunch, this.ButtonRetry, this.ButtonSkip, this.ButtonInstall, this.ButtonUpdate, this.ButtonAbout, this.ButtonOptions, this.ButtonHelp })
			{
				button.ImageList = this.buttonImages;
				button.UseVisualStyleBackColor = true;
			}
			//
			// RefreshTimer: follows playback (OnRefreshTick); HandleLoad enables it
			//
			this.RefreshTimer.Interval = 100;
			this.RefreshTimer.Tick += new EventHandler(this.OnRefreshTick);
			this.SaveDialog.OverwritePrompt = true;
			//
			// MainForm
			//
			this.AllowDrop = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(1000, 640);
			this.Controls.Add(this.imageGroup);
			this.Controls.Add(this.leftGroup);
			this.Controls.Add(this.rightGroup);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.HandleLoad);
			this.Resize += new EventHandler(this.OnFormResize);
			this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
			this.DragEnter += new DragEventHandler(this.OnDragEnter);
			this.DragDrop += new DragEventHandler(this.OnDragDrop);
			// Files dropped on the lists or the preview are handled like those dropped on the form.
			foreach (Control dropTarget in new Control[] { this.imageBox, this.itemList, this.fileList })
			{
				dropTarget.AllowDrop = true;
				dropTarget.DragEnter += new DragEventHandler(this.OnDragEnter);
				dropTarget.DragDrop += new DragEventHandler(this.OnDragDrop);
			}
			this.imageGroup.ResumeLayout(false);
			((ISupportInitialize)this.imageBox).EndInit();
			((ISupportInitialize)this.levelTrack).EndInit();
			((ISupportInitialize)this.LogoImageLeft).EndInit();
			((ISupportInitialize)this.LogoImageRight).EndInit();
			this.leftPanel.ResumeLayout(false);
			this.rightPanel.ResumeLayout(false);
			this.footerPanel.ResumeLayout(false);
			this.leftGroup.ResumeLayout(false);
			this.rightGroup.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

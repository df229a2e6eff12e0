/*
 * Declares the state of a Windows Forms configuration dialog: page and output settings held as
 * unsigned integers and native layout types, display flags, and the controls that edit them. The
 * constructor takes the main form and a start-up flag, keeps the main form as context, then builds
 * and prepares the controls. Field initializers fill two default dimensions from a constant table
 * before the constructor body runs.
 */
namespace App
{
    public partial class ConfigurationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the owning main form and a boolean flag; the form is kept for later use and the
        /// flag is copied into showOnStart.
        /// </summary>
        public ConfigurationForm(App.MainForm 
            mainForm, bool showOnStartValue)
        {
            // The main form is stored before InitializeComponent runs, so context is already set
            // during that call and anything it triggers sees it.
            context = mainForm;
            InitializeComponent();
            // Runs after InitializeComponent, so SpinBoxWrite.Clear receives this form with its
            // controls already created.
            SpinBoxWrite.Clear(this);
            // The flag is assigned last, so during InitializeComponent and the Clear call
            // showOnStart still holds its default of false.
            showOnStart = showOnStartValue;
        }

        /// <summary>
        /// Declared with no initializer, so it holds the default value of the Native.PageLayout
        /// type until code assigns it.
        /// </summary>
        private Native.PageLayout 
            currentProfile;
        /// <summary>
        /// Kept as uint, so these settings cannot hold negative values, and subtracting past zero
        /// would wrap to a large number instead.
        /// </summary>
        private uint fileFormat;
        private uint compressionLevel;
        private uint colorDepth;
        private uint heightValue;
        private uint depthValue;
        private uint footerHeight;
        private uint columnGap;
        private Native.PaperSize 
            activeTheme;
        private uint lineSpacing;
        private uint previewMode;
        private bool showOnStart;
        /// <summary>
        /// Declared with no initializer, so it starts at 0 until assigned, and any division by it
        /// before then yields infinity or NaN rather than an exception.
        /// </summary>
        private float ratio;
        /// <summary>
        /// Declared as a signed int, so unlike the uint settings it can hold -1, the value a
        /// ComboBox SelectedIndex takes when nothing is selected.
        /// </summary>
        private int selectedIndex;
        private bool suppressEvents;
        private App.MainForm context;
        /// <summary>
        /// The designer container, separate from the control fields below, which
        /// InitializeComponent creates.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox fontComboBox;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label fontLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label styleLabel;
        private System.Windows.Forms.ComboBox comboBoxScale;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Label encodingLabel;
        private System.Windows.Forms.ComboBox encodingComboBox;
        private System.Windows.Forms.Label paperSizeLabel;
        private System.Windows.Forms.NumericUpDown amountUpDown;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.GroupBox orientationGroup;
        private System.Windows.Forms.RadioButton portraitRadio;
        private System.Windows.Forms.RadioButton landscapeRadio;
        private System.Windows.Forms.GroupBox marginsGroup;
        private System.Windows.Forms.ComboBox comboBoxFrom;
        private System.Windows.Forms.Label unitsLabel;
        private System.Windows.Forms.GroupBox headerFooterGroup;
        private System.Windows.Forms.NumericUpDown marginLeftInput;
        private System.Windows.Forms.NumericUpDown bottomMarginUpDown;
        private System.Windows.Forms.Label topMarginLabel;
        private System.Windows.Forms.Label bottomMarginLabel;
        private System.Windows.Forms.Label leftMarginLabel;
        private System.Windows.Forms.Label rightMarginLabel;
        private System.Windows.Forms.Label zoomLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.SaveFileDialog saveDialog;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label footerLabel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label pageNumberLabel;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.GroupBox printGroup;
        private System.Windows.Forms.CheckBox checkBoxAverage;
        private System.Windows.Forms.RadioButton allPagesRadio;
        private System.Windows.Forms.RadioButton rangeRadio;
        private System.Windows.Forms.TextBox textBoxFiltered;
        private System.Windows.Forms.CheckBox checkBoxLive;
        private System.Windows.Forms.TextBox textBoxFrom;
        private System.Windows.Forms.CheckBox checkBoxHardware;
        private System.Windows.Forms.RadioButton selectionRadio;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.Label marginLabel;
        private System.Windows.Forms.Label scaleLabel;
        private System.Windows.Forms.Label previewLabel;
        private System.Windows.Forms.Label qualityLabel;
        private System.Windows.Forms.Label dpiLabel;
        private System.Windows.Forms.TrackBar zoomTrackBar;
        private System.Windows.Forms.Label trackLabel;
        private System.Windows.Forms.Label trackValueLabel;
        private System.Windows.Forms.RadioButton grayscaleRadio;
        private System.Windows.Forms.ComboBox paperComboBox;
        private System.Windows.Forms.Label paperLabel;
        private System.Windows.Forms.ComboBox orientationComboBox;
        private System.Windows.Forms.Label orientationLabel;
        private System.Windows.Forms.PictureBox logoPicture;
        private System.Windows.Forms.PictureBox previewPicture;
        
        /// <summary>
        /// Field initializers run before the constructor body, so this value is set before
        /// InitializeComponent; the int is cast to uint, which in an unchecked context turns a
        /// negative value into a large positive one.
        /// </summary>
        private uint defaultWidth = (uint)App.ConstantTable.GetInt(28784);

        /// <summary>
        /// Filled the same way as defaultWidth, with the same cast and the same result for a
        /// negative value.
        /// </summary>
        private uint defaultHeight = (uint)App.ConstantTable.GetInt(28788);
    }
}

/*
 * Holds the state and controls of an options dialog that belongs to a MainForm. The constructor
 * first stores the owning MainForm and fills a few numeric and flag fields from ConstantTable
 * lookups instead of literals. It then calls InitializeComponent, and only after that passes the
 * form to SpinBoxWrite.Clear and changes two control styles with SetStyle. The flags and on/off
 * values for SetStyle also come from ConstantTable. Fields the constructor does not assign keep
 * their language defaults.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;

namespace App
{
    public partial class OptionsForm2 : Form
    {
        /// <summary>
        /// All three are unsigned, and the constructor casts an int from ConstantTable into each.
        /// Under C#'s default unchecked conversion, a negative table value wraps to a large
        /// unsigned number rather than throwing; for example, -1 would become 4294967295.
        /// </summary>
        uint currentIndex, documentHandle, lastValue;
        /// <summary>
        /// The constructor never assigns this, so it starts false.
        /// </summary>
        bool suppressEvents;
        /// <summary>
        /// Assigned from the constructor's owner argument before InitializeComponent is called.
        /// </summary>
        MainForm context;
        /// <summary>
        /// The constructor does not assign this, so it holds its type's default value: null for a
        /// class, or all members zeroed for a struct.
        /// </summary>
        NativeMethods.Options.EffectSettings settings;
        /// <summary>
        /// Like settings, this is left at its type's default by the constructor.
        /// </summary>
        NativeMethods.Options.DetailLayout DeviceInfo;
        /// <summary>
        /// Only useAlternateFormat is set in the constructor, from a nonzero test on a table value.
        /// The other two flags start false.
        /// </summary>
        bool useAlternateFormat, tickEnabled, pendingMouseUpdate;
        /// <summary>
        /// Starts as an empty string rather than null, so string members can be called on it before
        /// any path has been chosen.
        /// </summary>
        string filePath;
        private IContainer components;
        private NumericUpDown fontSizeInput;
        private CheckBox flagCCheck;
        private CheckBox autoSaveCheck;
        private CheckBox displayOptionCheckA;
        private CheckBox fontStyleCheck;
        private Label statusLabel;
        private NumericUpDown firstNumeric;
        private PictureBox previewPanel;
        private Label versionLabel;
        private NumericUpDown secondNumeric;
        private NumericUpDown labelFontSizeInput;
        private Label tickGroupLabel;
        private NumericUpDown labelSpacingInput;
        private Label tickWidthLabel;
        private NumericUpDown labelWidthInput;
        private Label tickCountLabel;
        private Label tickColorLabel;
        private Panel panel1;
        private NumericUpDown intervalBox;
        private RadioButton gammaRadio;
        private RadioButton alphaRadio;
        private NumericUpDown rateBox;
        private Panel panel2;
        private RadioButton deltaRadio;
        private RadioButton betaRadio;
        private NumericUpDown limitBox;
        private NumericUpDown thresholdBox;
        private NumericUpDown labelHeightInput;
        private ComboBox deviceCombo;
        private ComboBox modeCombo;
        private Label markerSizeLabel;
        private NumericUpDown minimumRangeInput;
        private CheckBox flagACheck;
        private PictureBox backgroundColorBox;
        private Label reflectionOpacityLabel;
        private PictureBox textColorBox;
        private Label reflectionSizeLabel;
        private PictureBox lineColorBox;
        private PictureBox fillColorBox;
        private Label glowSizeLabel;
        private NumericUpDown maximumRangeInput;
        private PictureBox markerColorBox;
        private CheckBox flagBCheck;
        private PictureBox gridColorBox;
        private CheckBox enableLimitCheck;
        private CheckBox masterCheckBox;
        private CheckBox labelStyleCheckA;
        private NumericUpDown precisionInput;
        private NumericUpDown scaleLimitInput;
        private Label label11;
        private CheckBox labelStyleCheckB;
        private CheckBox labelStyleCheckC;
        private Label label12;
        private NumericUpDown lineWidthInput;
        private NumericUpDown markerSizeInput;
        private Label label13;
        private ComboBox labelFontCombo;
        private Label label14;
        private ComboBox profileCombo;
        private Label label15;
        private TextBox labelTextBox;
        private CheckBox labelSizeCheck;
        private PictureBox tickColorBox;
        private Button okButton;
        private Button cancelButton;
        private NumericUpDown gridWidthInput;
        private Label label16;
        private ComboBox layoutCombo;
        private Label label17;
        private CheckBox autoMinimumCheck;
        private CheckBox autoMaximumCheck;
        private CheckBox displayOptionCheckB;
        private Label label18;
        private CheckBox shortValueCheckBox;
        private Label label19;
        private NumericUpDown tickWidthInput;
        private Label label20;
        private NumericUpDown tickLengthInput;
        private GroupBox groupBox1;
        private Label label21;
        private CheckBox displayOptionCheckC;
        private CheckBox lineColorCheck;
        private Label label22;
        private ComboBox presetComboBox;
        private CheckBox fillColorCheck;
        private GroupBox groupBox2;
        private Label label23;
        private NumericUpDown tickOffsetInput;
        private Label label24;
        private NumericUpDown tickCountInput;
        private CheckBox markerColorCheck;
        private Label label25;
        private CheckBox autoIntervalCheck;
        private CheckBox displayOptionCheckD;
        private CheckBox invertCheckBox;
        private Label label26;
        private ComboBox presetComboBox2;
        private Label label27;
        private Label label28;
        private NumericUpDown labelOffsetInput;
        private PictureBox labelBackColorBox;
        private CheckBox enableReflectionCheckBox;
        private CheckBox enableBevelCheckBox;
        private PictureBox accentColorBox;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private CheckBox enableEmbossCheckBox;
        private Timer RefreshTimer;
        private Label label29;
        private ComboBox secondaryComboBox;
        private CheckBox enableBlurCheckBox;
        private CheckBox optionEnableCheckBox;
        private Label label30;
        private NumericUpDown tickIntervalInput;
        private PictureBox highlightColorBox;
        private ToolTip toolTip1;
        private Button openButton;
        private Button saveButton;
        private Label label31;
        private OpenFileDialog openDialog;
        private SaveFileDialog saveDialog;
        private Button editorButton;
        private CheckBox firstOptionCheckBox;
        private GroupBox groupBox6;
        private NumericUpDown needleWidthInput;
        private Label label32;
        private NumericUpDown outlineWidthUpDown;
        private CheckBox secondOptionCheckBox;
        private CheckBox thirdOptionCheckBox;
        private PictureBox shadowColorBox;
        private Label label33;
        private NumericUpDown shadowOpacityUpDown;
        private Label label34;
        private CheckBox enableShadowCheckBox;
        private Label label35;
        private NumericUpDown shadowSizeUpDown;
        private Label label36;
        private NumericUpDown borderWidthInput;
        private Label label37;
        private NumericUpDown reflectionOpacityUpDown;
        private NumericUpDown reflectionSizeUpDown;
        private PictureBox borderColorBox;
        private Label label38;
        private CheckBox enableOutlineCheckBox;
        private NumericUpDown glowSizeInput;
        private Button runButton;
        private CheckBox enableBorderCheckBox;
        private PictureBox glowColorBox;
        private CheckBox enableGlowCheckBox;
        private NumericUpDown valueInput;
        private NumericUpDown minimumInput;
        private CheckBox glowColorCheck;
        private CheckBox autoScaleCheck;
        private Label label39;
        private Label label40;

        /// <summary>
        /// The order of steps matters. Plain fields are set first. InitializeComponent runs next.
        /// The calls that act on the form itself, SpinBoxWrite.Clear and SetStyle, come last, after
        /// that setup.
        /// </summary>
        public OptionsForm2(MainForm owner)
        {
            // Each lookup uses a different key. The int result is either cast to the field's type
            // or turned into a bool by comparing it with zero.
            currentIndex = (uint)ConstantTable.GetInt(40496);
            // Any nonzero value, positive or negative, gives true; only zero gives false. For
            // example, 1 and -5 both yield true.
            useAlternateFormat = ConstantTable.GetInt(40500) != 0;
            documentHandle = (uint)ConstantTable.GetInt(40504);
            lastValue = (uint)ConstantTable.GetInt(40508);
            // Set explicitly here, so filePath is never null on entry to InitializeComponent.
            filePath = "";
            context = owner;
            // SpinBoxWrite.Clear and both SetStyle calls follow this call, so they see the form as
            // InitializeComponent leaves it.
            InitializeComponent();
            // Receives the whole form after InitializeComponent has run.
            SpinBoxWrite.Clear(this);
            // The first table value is cast to the ControlStyles flags enum and the second becomes
            // a bool. SetStyle then switches those style bits on or off for this form. If the
            // second value is 0, the bits are cleared; if it is nonzero, they are set.
            SetStyle((ControlStyles)ConstantTable.GetInt(40512), ConstantTable.GetInt(40516) != 0);
            // A second, separate SetStyle call. If its flags share bits with the first call, this
            // later call decides the final state of those shared bits, because SetStyle overwrites
            // them.
            SetStyle((ControlStyles)ConstantTable.GetInt(40520), ConstantTable.GetInt(40524) != 0);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;

namespace App
{
    public partial class OptionsForm2 : Form
    {
        uint currentMode, DefaultMode, lastMode;
        bool updating;
        MainForm mainForm;
        Native.ArchiveReader.EffectSettings effectSettings;
        Native.ArchiveReader.DeviceInfo deviceInfo;
        bool enabledFlag, changed, initialized;
        string lastPath;
        private IContainer components;
        private NumericUpDown numericUpDown1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private Label label1;
        private NumericUpDown numericUpDown2;
        private PictureBox pictureBox1;
        private Label label2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private Label label3;
        private NumericUpDown numericUpDown5;
        private Label label4;
        private NumericUpDown numericUpDown6;
        private Label label5;
        private Label label6;
        private Panel panel1;
        private NumericUpDown numericUpDown7;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private NumericUpDown numericUpDown8;
        private Panel panel2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private NumericUpDown numericUpDown9;
        private NumericUpDown numericUpDown10;
        private NumericUpDown numericUpDown11;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Label label7;
        private NumericUpDown numericUpDown12;
        private CheckBox checkBox5;
        private PictureBox pictureBox2;
        private Label label8;
        private PictureBox pictureBox3;
        private Label label9;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private Label label10;
        private NumericUpDown numericUpDown13;
        private PictureBox pictureBox6;
        private CheckBox checkBox6;
        private PictureBox pictureBox7;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private NumericUpDown numericUpDown14;
        private NumericUpDown numericUpDown15;
        private Label label11;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private Label label12;
        private NumericUpDown numericUpDown16;
        private NumericUpDown numericUpDown17;
        private Label label13;
        private ComboBox comboBox3;
        private Label label14;
        private ComboBox comboBox4;
        private Label label15;
        private TextBox textBox1;
        private CheckBox checkBox12;
        private PictureBox pictureBox8;
        private Button button1;
        private Button button2;
        private NumericUpDown numericUpDown18;
        private Label label16;
        private ComboBox comboBox5;
        private Label label17;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private Label label18;
        private CheckBox checkBox16;
        private Label label19;
        private NumericUpDown numericUpDown19;
        private Label label20;
        private NumericUpDown numericUpDown20;
        private GroupBox groupBox1;
        private Label label21;
        private CheckBox checkBox17;
        private CheckBox checkBox18;
        private Label label22;
        private ComboBox comboBox6;
        private CheckBox checkBox19;
        private GroupBox groupBox2;
        private Label label23;
        private NumericUpDown numericUpDown21;
        private Label label24;
        private NumericUpDown numericUpDown22;
        private CheckBox checkBox20;
        private Label label25;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private Label label26;
        private ComboBox comboBox7;
        private Label label27;
        private Label label28;
        private NumericUpDown numericUpDown23;
        private PictureBox pictureBox9;
        private CheckBox checkBox24;
        private CheckBox checkBox25;
        private PictureBox pictureBox10;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private CheckBox checkBox26;
        private Timer RefreshTimer;
        private Label label29;
        private ComboBox comboBox8;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private Label label30;
        private NumericUpDown numericUpDown24;
        private PictureBox pictureBox11;
        private ToolTip toolTip1;
        private Button button3;
        private Button button4;
        private Label label31;
        private OpenFileDialog OpenDialog;
        private SaveFileDialog SaveDialog;
        private Button button5;
        private CheckBox checkBox29;
        private GroupBox groupBox6;
        private NumericUpDown numericUpDown25;
        private Label label32;
        private NumericUpDown numericUpDown26;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private PictureBox pictureBox12;
        private Label label33;
        private NumericUpDown numericUpDown27;
        private Label label34;
        private CheckBox checkBox32;
        private Label label35;
        private NumericUpDown numericUpDown28;
        private Label label36;
        private NumericUpDown numericUpDown29;
        private Label label37;
        private NumericUpDown numericUpDown30;
        private NumericUpDown numericUpDown31;
        private PictureBox pictureBox13;
        private Label label38;
        private CheckBox checkBox33;
        private NumericUpDown numericUpDown32;
        private Button button6;
        private CheckBox checkBox34;
        private PictureBox pictureBox14;
        private CheckBox checkBox35;
        private NumericUpDown numericUpDown33;
        private NumericUpDown numericUpDown34;
        private CheckBox checkBox36;
        private CheckBox checkBox37;
        private Label label39;
        private Label label40;

        /// <summary>
        /// Starting values come from ConstantTable rather than literals, and the owner window is
        /// kept for later use. A null owner is stored as given, with no check here.
        /// </summary>
        public OptionsForm2(MainForm owner)
        {
            // GetInt returns an int, and in the default unchecked context the uint cast wraps
            // instead of throwing, so a stored -1 would become 4294967295. The same holds for the
            // two mode casts below.
            currentMode = (uint)ConstantTable.GetInt(40496);
            // Any nonzero table value turns the flag on; only zero leaves it off.
            enabledFlag = ConstantTable.GetInt(40500) != 0;
            DefaultMode = (uint)ConstantTable.GetInt(40504);
            lastMode = (uint)ConstantTable.GetInt(40508);
            lastPath = "";
            // All these fields are assigned before InitializeComponent, so they already hold their
            // table values when the designer code builds and fills the controls. New startup
            // values belong above that call.
            mainForm = owner;
            InitializeComponent();
            // ControlStyles is a flags enum, so one stored value may switch several styles at
            // once. The second table value turns them on when nonzero and off when zero. Each call
            // carries its own on/off choice, which is why the styles are set in two calls rather
            // than one combined mask.
            SetStyle((ControlStyles)ConstantTable.GetInt(40512), ConstantTable.GetInt(40516) != 0);
            // If both calls name the same style, this later call's setting is the one kept.
            SetStyle((ControlStyles)ConstantTable.GetInt(40520), ConstantTable.GetInt(40524) != 0);
        }
    }
}

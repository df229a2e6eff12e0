/*
 * Part of a partial Windows Forms settings dialog. It declares the dialog's child controls and
 * state fields. Its constructor fills a device id and four decimal values from ConstantTable
 * lookups, keeps the owning MainForm, builds the controls and then passes the form to
 * SpinBoxWrite.Clear.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace App {
    public partial class DeviceSettingsForm : System.Windows.Forms.Form {

        private System.Windows.Forms.GroupBox optionsGroup;

        private System.Windows.Forms.CheckBox enableCtrlCheck;

        private System.Windows.Forms.CheckBox enableShiftCheck;

        private System.Windows.Forms.CheckBox enableAltCheck;

        private System.Windows.Forms.Label maxLabel;

        private System.Windows.Forms.Label maxValueLabel;

        private System.Windows.Forms.NumericUpDown maxValueInput;

        private System.Windows.Forms.Label valueLabel;

        private System.Windows.Forms.Panel detailPanel;

        private System.Windows.Forms.ComboBox modeComboBox;

        private System.Windows.Forms.Label profileLabel;

        private System.Windows.Forms.CheckBox advancedCheckBox;

        private System.Windows.Forms.Button resetButton;

        private System.Windows.Forms.Button applyButton;

        private System.Windows.Forms.NumericUpDown secondInput;

        private System.Windows.Forms.Label secondLabel;

        private System.Windows.Forms.NumericUpDown firstInput;

        private System.Windows.Forms.Label firstLabel;

        private System.Windows.Forms.Panel headerPanel;

        private System.Windows.Forms.NumericUpDown maxSecondInput;

        private System.Windows.Forms.NumericUpDown maxFirstInput;

        private System.Windows.Forms.Label retryLabel;

        private System.Windows.Forms.Label timeoutLabel;

        private System.Windows.Forms.Label statusLabel2;

        private System.Windows.Forms.Label hintLabel;

        private System.Windows.Forms.NumericUpDown stepUpDown;

        private System.Windows.Forms.Button browseButton;

        private System.Windows.Forms.Button applyButton2;

        private System.Windows.Forms.Button resetButton2;

        private System.Windows.Forms.Button closeButton;

        private System.Windows.Forms.ImageList iconList;

        private System.Windows.Forms.NumericUpDown fourthInput;

        private System.Windows.Forms.Label fourthLabel;

        private System.Windows.Forms.Timer refreshTimer;

        private System.Windows.Forms.Label statusLabel;

        private System.Windows.Forms.ToolTip tooltip;

        private System.Windows.Forms.ImageList imageCatalog;

        /// <summary>
        /// Holds the MainForm passed to the constructor. It is the only link this form keeps to its
        /// owner.
        /// </summary>
        private MainForm overlay;

        /// <summary>
        /// Set in the constructor by casting a looked-up int to uint. In the default unchecked
        /// context a negative int wraps to a large unsigned value instead of throwing.
        /// </summary>
        private uint deviceId;

        private bool isAdvanced;

        /// <summary>
        /// This field and the three after it are each built in the constructor from five
        /// consecutive table lookups.
        /// </summary>
        private decimal baseValue;

        private decimal maxLimit;

        private decimal lowerLimit;

        private decimal upperLimit;

        private int dragMode;

        private bool lastEnabled;

        private bool isLocked;

        private bool isOptionSet;

        private Native.DispObjApi.DispObjInfo info;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fields are assigned before InitializeComponent, so any code that InitializeComponent
        /// runs and that reads them sees the looked-up values, not zero.
        /// </summary>
        public DeviceSettingsForm(MainForm owner) {
            deviceId = (uint) ConstantTable.GetInt(57728);
            // The lookups feed the decimal(lo, mid, hi, isNegative, scale) constructor. For
            // example, lo 15, mid 0, hi 0, false and scale 1 give 1.5. A scale above 28 makes the
            // constructor throw ArgumentOutOfRangeException.
            baseValue = new decimal(ConstantTable.GetInt(57732), ConstantTable.GetInt(57736), ConstantTable.GetInt(57740), ConstantTable.GetInt(57744) != 0, (byte) ConstantTable.GetInt(57748));
            maxLimit = new decimal(ConstantTable.GetInt(57752), ConstantTable.GetInt(57756), ConstantTable.GetInt(57760), ConstantTable.GetInt(57764) != 0, (byte) ConstantTable.GetInt(57768));
            lowerLimit = new decimal(ConstantTable.GetInt(57772), ConstantTable.GetInt(57776), ConstantTable.GetInt(57780), ConstantTable.GetInt(57784) != 0, (byte) ConstantTable.GetInt(57788));
            upperLimit = new decimal(ConstantTable.GetInt(57792), ConstantTable.GetInt(57796), ConstantTable.GetInt(57800), ConstantTable.GetInt(57804) != 0, (byte) ConstantTable.GetInt(57808));
            overlay = owner;
            InitializeComponent();
            // Runs last, once InitializeComponent has built the controls, and receives the whole
            // form.
            SpinBoxWrite.Clear(this);
        }
    }
}

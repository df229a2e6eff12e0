/*
 * Keeps process-wide state for MainForm in a private nested class: shared references to a set of
 * forms and components, plus six boolean switches. Each switch is read once from ConstantTable
 * when the class's static fields are first set up. After that, the values stay the same unless
 * something assigns them.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace App
{
	public partial class MainForm : global::System.Windows.Forms.Form
	{

	    /// <summary>
	    /// Has only static members, so MainForm code reaches the shared state through the type
	    /// itself without creating an instance.
	    /// </summary>
	    private class FlagStore
        {
            /// <summary>
            /// These static references start as null until assigned, and any code reading them must
            /// allow for that.
            /// </summary>
            public static ComponentType01 Component01;

            public static ConfigForm Component02;

            public static SettingsForm3 Component03;

            public static ConverterForm Component04;

            public static ComponentType05 Component05;

            public static EntryPickerForm Component06;

            public static PageSelectorForm Component07;

            public static MainForm5 Component08;

            public static InputKind Component09;

            public static ConfirmDialog Component10;

            public static ComponentType11 Component11;

            public static ComponentType12 Component12;

            public static MainForm2 Component13;

            public static FileBrowserForm Component14;

            public static ComponentType15 Component15;

            public static ComponentType16 Component16;

            public static ConfigurationForm Component17;

            public static ComponentType18 Component18;

            /// <summary>
            /// A switch is on for any nonzero integer. For example, GetInt returning 0 gives false,
            /// while 1 or -1 gives true. The keys rise by 4 from one flag to the next.
            /// </summary>
            public static bool FeatureFlag1 = ConstantTable.GetInt(86736) != 0;

            public static bool FeatureFlag2 = ConstantTable.GetInt(86740) != 0;

            public static bool FeatureFlag3 = ConstantTable.GetInt(86744) != 0;

            public static bool FeatureFlag4 = ConstantTable.GetInt(86748) != 0;

            public static bool FeatureFlag5 = ConstantTable.GetInt(86752) != 0;

            public static bool FeatureFlag6 = ConstantTable.GetInt(86756) != 0;
		}

	};
}

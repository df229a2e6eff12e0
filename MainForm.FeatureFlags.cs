/*
 * Holds static state for MainForm in a private nested class: references to UI models and six
 * boolean switches. Only the switches are filled here, by the static constructor from
 * NativeFlagReader, which the runtime runs before the class is first used. The reference fields
 * are not set in this class and stay null until other code assigns them.
 */
using System.Threading;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm : Form
    {
        private class FeatureFlags
        {
            public static ResourceBundle Bundle;

            public static ImageCache ImageStore;

            public static LayoutPanel Layout;

            public static ToolbarItem Toolbar;

            public static MenuItemInfo Menu;

            public static GridModel Grid;

            public static DialogOptions Dialog;

            public static TimerState Timer;

            public static ButtonStyle ActionButton;

            public static HeaderInfo Header;

            public static FooterInfo Footer;

            public static SidebarModel Sidebar;

            public static StatusBarInfo StatusBar;

            public static SplitterState Splitter;

            public static TreeModel Tree;

            public static ItemListModel ItemList;

            public static TabSet Tabs;

            public static NotifierState Notifier;

            public static bool ShowToolbar;

            public static bool ShowSidebar;

            public static bool EnableLogging;

            public static bool AllowExport;

            public static bool UseCompactMode;

            public static bool ShowGrid;

            /// <summary>
            /// This constructor runs only once, so the native values are read a single time and
            /// kept.
            /// </summary>
            static
            FeatureFlags()
            {
                // Each switch is true for any nonzero result: 1 and 2 both turn it on, and only 0
                // turns it off.
                ShowToolbar = (NativeFlagReader.ReadFlag(86760u) != 0);
                ShowSidebar = (NativeFlagReader.ReadFlag(86764u) != 0);
                EnableLogging = (NativeFlagReader.ReadFlag(86768u) != 0);
                AllowExport = (NativeFlagReader.ReadFlag(86772u) != 0);
                UseCompactMode = (NativeFlagReader.ReadFlag(86776u) != 0);
                ShowGrid = (NativeFlagReader.ReadFlag(86780u) != 0);
            }
        }
    }
}

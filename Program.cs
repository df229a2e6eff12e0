/*
 * Starts the application: it sets up a per-process exception log, shows a splash form while it
 * gathers installed font names and checks the Windows version, then runs the main form with the
 * first command-line argument as a file name. It also provides shared helpers that other forms
 * call. These cover closing the splash and updating its status, and reading and writing string and
 * integer values under one current-user registry key. Further helpers locate data and install
 * folders, open files through the shell, apply a reversible character shift with a key string, and
 * suspend or resume control redrawing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace App {
	internal static class Program {
		/// <summary>
		/// Exists only between Main showing it and CloseSplash; SetSplashStatus checks both this
		/// and splashShown before touching it.
		/// </summary>
		private static SplashForm splashForm;
		private static bool splashShown;
		/// <summary>
		/// Despite the name, Main sets this only for Win32NT version 6.1 or later.
		/// </summary>
		public static bool IsWindowsXpOrLater;
		private static string exceptionLogPath;
		public static int fontCount;
		/// <summary>
		/// Stays null until LoadFontNames runs; its length always equals fontCount afterwards.
		/// </summary>
		public static string[] fontNames;

		static Program() {
			Program.splashForm = null;
			Program.splashShown = false;
			Program.IsWindowsXpOrLater = false;
			Program.exceptionLogPath = "";
			Program.fontCount = 0;
		}

		[STAThread]
		static void Main(string[] args) {
			int proc_id = System.Diagnostics.Process.GetCurrentProcess().Id;

			// The process id in the name gives each running instance its own log, and deleting any
			// leftover file makes the log hold only this run's exceptions.
			exceptionLogPath = Path.Combine(Path.GetTempPath(), "fmExceptLog_" + proc_id.ToString() + ".txt");
			try {
				if ( File.Exists( exceptionLogPath ) ) {
					File.Delete( exceptionLogPath );
				}
			} catch ( Exception ) { }
			// Handlers are attached before any form is created, so failures during splash and font
			// loading are logged too.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnThreadException);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Cursor.Current = Cursors.AppStarting;
			Program.splashForm = new SplashForm();
			splashShown = true;
			Program.splashForm.Show();
			// Pumps pending messages so the splash paints before the slow font enumeration blocks
			// the thread.
			Application.DoEvents();
			Program.splashForm.SetStatus("preparing...");

			
			LoadFontNames();
			
			Program.splashForm.SetStatus("drawing files ...");

			OperatingSystem osInfo = System.Environment.OSVersion;

			if ( osInfo.Platform == PlatformID.Win32NT ) {
				if ( ( osInfo.Version.Major == 6 && osInfo.Version.Minor >= 1 ) ||
					( osInfo.Version.Major > 6 ) ) {

					IsWindowsXpOrLater = true;
				}
			}
			

			// Below major version 5 the splash is closed first, so the message box is not hidden
			// behind it, and Main returns without starting the main form.
			if ( System.Environment.OSVersion.Version.Major < 5 ) {
				CloseSplash();
				DialogResult dr = MessageBox.Show( "Sorry, this software is for windows 7/8 only.", Application.ProductName );
				return;
			}

			string filename = "";

			if ( args.Length >= 1 ) {
				// An empty string is passed to MainForm when no argument is given.
				filename = args[0];	// RR has only 1 param for filename. so, all other parameters ignored now
			}
			Program.splashForm.SetStatus( "launching RR ..." );

			Application.Run(new MainForm(filename)
			);
		}

		/// <summary>
		/// Appends the message and stack trace to the process log, ignoring write failures, then
		/// detaches itself and rethrows the same exception object.
		/// </summary>
		private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e) {
			Exception ex = (Exception)e.ExceptionObject;
			try {
				StreamWriter sw = new StreamWriter( exceptionLogPath, true );
				if ( sw != null ) {
					sw.WriteLine( String.Concat( new String[] { "exception handling for UnhandledException", "" + ex.Message, "StackTrace :", "" + ex.StackTrace, "count : 0" } ) );
					sw.Close();
				}
			} catch ( Exception ) { }
			AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(OnUnhandledException);
			throw (ex);
		}

		private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
			Exception ex = e.Exception;
			try {
				StreamWriter sw = new StreamWriter( exceptionLogPath, true );
				if ( sw != null ) {
					sw.WriteLine( String.Concat( new String[] { "exception handling for ThreadException", "" + ex.Message, "StackTrace :", "" + ex.StackTrace, "" } ) );
					sw.Close();
				}
			} catch ( Exception ) { }
			// Detaches before rethrowing, so a second thread exception would not be logged by this
			// handler.
			Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler( OnThreadException );
			throw ex;
		}

		/// <summary>
		/// Safe to call more than once: later calls only reset the flag and restore the default
		/// cursor.
		/// </summary>
		public static void CloseSplash() {
			if (splashShown == true) {
				if (Program.splashForm != null) {
					Program.splashForm.Close();
					Program.splashForm.Dispose();
					Program.splashForm = null;
				}
			}
			splashShown = false;
			Cursor.Current = Cursors.Default;
		}

		public static void SetSplashStatus(string status) {
			if (splashShown == true && Program.splashForm != null) {
				Program.splashForm.SetStatus(status);
			}
		}

		/// <summary>
		/// Uses two passes: the first collects only families that support the Regular style into an
		/// array sized for all families, and the second copies the filled prefix. For example, 5
		/// families with 3 supporting Regular give fontCount 3 and a 3-element fontNames.
		/// </summary>
		public static void LoadFontNames() {
			InstalledFontCollection installedFontCollection = new InstalledFontCollection();
			int count = installedFontCollection.Families.Length;
			string[] tempFonts = new String[count];
			fontCount = 0;
			for ( int j = 0 ; j < count ; j++ ) {
				if ( installedFontCollection.Families[j].IsStyleAvailable(System.Drawing.FontStyle.Regular) ) {
					tempFonts[fontCount++] = installedFontCollection.Families[j].Name;
				}
			}
			fontNames = new String[fontCount];
			for ( int j = 0 ; j < fontCount ; j++ ) {
				fontNames[j] = tempFonts[j];
			}
		}

		public static string GetDataFolder(string subfoldername) {
			
			string versionstr;
			if ( System.Environment.OSVersion.Version.Major >= 6 )
				versionstr = "Virtual Store";	
			else
				versionstr = "Virtual Store";	
			
			// Under Mono the subfolder name is dropped, so data goes directly into the local
			// application data folder.
			if ( Type.GetType( "Mono.Runtime" ) != null ) 
				versionstr = "";

			string path = Path.Combine( System.Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), versionstr );

			// A failed create is ignored; the path is returned whether or not the directory
			// exists.
			if ( !System.IO.Directory.Exists( path ) ) {
				try { 
					System.IO.Directory.CreateDirectory( path );
				} catch(Exception ) {
				}
			}
		
			// An empty subfoldername returns the base folder itself.
			if ( subfoldername.Length > 0 ) {
				// check subfolder
				path = Path.Combine( path, subfoldername );
				if ( !System.IO.Directory.Exists( path ) ) {
					try {
						System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory( path );
					} catch(Exception ) {
					}
				}
			}
			return path;
		}

		/// <summary>
		/// Treats path_candidate and then three fixed names as registry value names, in that order.
		/// It returns the first stored string that names an existing directory, or "" if none does.
		/// </summary>
		public static string FindInstallFolder(string path_candidate) {
			string path = GetUserString( path_candidate, "" );
			if ( !System.IO.Directory.Exists( path ) ) {		// not target path
				path = "";
			}

			if ( ("" + path) == "" ) {
				path =GetUserString( "D:/SecurityPackage", "" );
				if ( !System.IO.Directory.Exists( path ) ) {
					path = "";
				}
			}
			if ( ("" + path) == "" ) {
				path =GetUserString( "D:/garrovik", "" );
				if ( !System.IO.Directory.Exists( path ) ) {
					path = "";
				}
			}
			if ( ("" + path) == "" ) {
				path =GetUserString( "D:/rr/works", "" );	
				if ( !System.IO.Directory.Exists( path ) ) {
					path = "";
				}
			}
			return path;
		}

		public static void SetUserString(string name, string data) {
			WriteUserString(name, data);
		}
		/// <summary>
		/// Returns defaultVal when the key is missing, the value is absent, or the value is not a
		/// DWord, because each of these either fails the kind check or throws into the empty catch.
		/// </summary>
		public static int GetUserInt(string name, int defaultVal) {
			int result = defaultVal;

			try { 
				String keyStr ="";
				if ( System.Environment.OSVersion.Version.Major >= 6 ) {		// vista OR LATER
					keyStr = @"Software\Virtual Store\RR";
				}
				else {
					keyStr = StringTable.GetText( 126893 );
				}
				if ( Type.GetType( "Mono.Runtime" ) != null ) {		//mono
					keyStr = @"Software\Virtual Store\RR";
				}
				// Opened read-only; a missing key yields null, and the following call then throws
				// into the catch.
				RegistryKey rk = Registry.CurrentUser.OpenSubKey( keyStr, false );	// false for readonly
				if ( rk.GetValueKind(name) == RegistryValueKind.DWord ) {
					result = Convert.ToInt32( rk.GetValue( name, defaultVal ) );
				}
				rk.Close();
			} catch ( Exception ) { }
			return result;
		}

		public static void SetUserInt( string name, int data ) {
			try { 
				string keyStr = "";
				if ( System.Environment.OSVersion.Version.Major >= 6 ) {		// vista OR LATER
					keyStr = @"Software\Virtual Store\RR";
				}
				else {
					keyStr = StringTable.GetText( 126893 );
				}
				if ( Type.GetType( "Mono.Runtime" ) != null ) {		//mono
					keyStr = @"Software\Virtual Store\RR";
				}

				// CreateSubKey opens the key for writing, creating it if it is absent.
				RegistryKey rk = Registry.CurrentUser.CreateSubKey( keyStr );
				rk.SetValue( name, data, RegistryValueKind.DWord );
				rk.Close();
			} catch ( Exception ) { }
		}

		public static string GetUserString(string name, string defaultVal ) {
			string result = defaultVal;

			try { 
				string keyStr = "";
				if ( System.Environment.OSVersion.Version.Major >= 6 ) {		// vista OR LATER
					keyStr = @"Software\Virtual Store\RR";
				}
				else {
					keyStr = StringTable.GetText( 126893 );
				}
				if ( Type.GetType( "Mono.Runtime" ) != null ) {		//mono
					keyStr = @"Software\Virtual Store\RR";
				}

				RegistryKey rk = Registry.CurrentUser.OpenSubKey( keyStr, false );
				// Only REG_SZ values are read; an expandable or multi-string value under the same
				// name returns defaultVal.
				if ( rk.GetValueKind(name) == RegistryValueKind.String ) {
					result = Convert.ToString( rk.GetValue( name, defaultVal ) );
				}
				rk.Close();
			} catch ( Exception ) { }
			return result;
		}

		public static void WriteUserString( string name, string data ) {
			try { 
				string keyStr = "";
				if ( System.Environment.OSVersion.Version.Major >= 6 ) {		// vista OR LATER
					keyStr = @"Software\Virtual Store\RR";
				}
				else {
					keyStr = StringTable.GetText( 126893 );
				}
				if ( Type.GetType( "Mono.Runtime" ) != null ) {		//mono
					keyStr = @"Software\Virtual Store\RR";
				}

				RegistryKey rk = Registry.CurrentUser.CreateSubKey( keyStr );
				rk.SetValue( name, data, RegistryValueKind.String );
				rk.Close();
			} catch ( Exception ) { }
		}

		public static void OpenFile(string filename) {
			OpenFile( filename, "Open");
		}

		/// <summary>
		/// Launches the file with its associated program through the shell; mode is used only as
		/// the warning box caption when starting fails.
		/// </summary>
		public static void OpenFile(string filename, string mode ) {
			string filenameEx = filename;
			try {
				if ( filename.StartsWith( @"\\" ) ) {
					filenameEx = Path.Combine( Path.GetDirectoryName(Application.ExecutablePath), filename );
				}

				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.UseShellExecute = true;
				p.StartInfo.FileName = filenameEx;
				bool result = p.Start();
			}
			catch( Exception e ) {
				DialogResult result = MessageBox.Show( "open file failed. (" + filenameEx + ")" + "\n" + e.Message, mode, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Adds, for each character, the key character at i modulo key length plus i, wrapping past
		/// 0xFFFF. For example, "AB" with key "ab" gives 65+97+0=162 and 66+98+1=165. A sum of
		/// 0x10010 wraps to 0x10. Processing stops at the first NUL, leaving later characters
		/// unchanged. An empty key throws DivideByZeroException unless the first character is NUL.
		/// </summary>
		public static string ApplyKeyForward(string binary, string key) {
			char[] binaryChar = binary.ToCharArray();
			char[] keyChar = key.ToCharArray();
			for ( int i = 0 ; i < binaryChar.Length ; ++i ) {
				if ( binaryChar[i] == 0 ) break;
				long aa = (long)binaryChar[i];
				
				aa = aa + ( keyChar[i % keyChar.Length] + i );
				
				if ( aa > 0xffff ) aa -= (0xffff + 1);
				
				binaryChar[i] = (char)(aa);
			}
			return new string(binaryChar);
		}

		/// <summary>
		/// Inverse of ApplyKeyForward: subtracts the same key character plus index and adds 0x10000
		/// when the result goes negative, so 162 at index 0 with key "ab" returns to 65.
		/// </summary>
		public static string ApplyKeyReverse(string binary, string key) {
			char[] binaryChar = binary.ToCharArray();
			char[] keyChar = key.ToCharArray();
			for (int i = 0; i < binaryChar.Length; ++i) {
				if ( binaryChar[i] == 0 ) break;
				long aa = (long)binaryChar[i];

				aa = aa - ( keyChar[i % keyChar.Length] + i );

				if ( aa < 0 )
					aa += (0xffff + 1);

				binaryChar[i] = (char)(aa);
			}
			return new string(binaryChar);
		}


		public static class NativeMethods {
			[DllImport("user32.dll", EntryPoint = "SendMessage")]
			public static extern int SendMessage( IntPtr hWnd, int uMsg, bool wParam, int lParam );

			/// <summary>
			/// Sends WM_SETREDRAW with false, so the control stops repainting until ForceRepaint
			/// re-enables it. Call this before bulk changes and ForceRepaint after them.
			/// </summary>
			public static void SetRedraw( Control ctrl ) {
				const int WM_SETREDRAW = 11;
				int _ = SendMessage( ctrl.Handle, WM_SETREDRAW, false, 0 );
			}

			const int WM_SETREDRAW = 11;
			static int currentSuspendCount = 0;
			/// <summary>
			/// Re-enabling redraw alone does not repaint the control, so Refresh is called to
			/// invalidate and repaint it at once.
			/// </summary>
			public static void ForceRepaint(Control ctrl) {
				int _ = SendMessage(ctrl.Handle, WM_SETREDRAW, true, 0);
				ctrl.Refresh();
			}
		}
	}
}

/*
 * Reads the saved user settings at startup, checks them against ranges and the screen size,
 * applies them to the main window, menus and native layer, and then runs the startup, activation
 * and device-connection dialogs. ApplyStartupLayout works out fallback values from the screen
 * size, the native level and the current culture, passes them to Program.GetUserInt, then
 * validates the results before SetView and ApplyImageSize use them. Thresholds, defaults and flag
 * values come from ConstantTable lookups, and setting keys and messages come from StringTable, so
 * those entries decide the actual behaviour. Splash status text marks each stage.
 */
using System;
namespace App
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void ApplyStartupLayout()
		{
			// This increment is paired with the decrement made just before CenterToScreen,
			// bracketing the reads, SetView and ApplyImageSize; the count returns to its earlier
			// value only if both constant entries hold the same amount.
			this.editLockCount += App.ConstantTable.GetInt(77308);
			App.Program.SetSplashStatus(App.StringTable.GetText(104136));
			// Menu visibility is changed only in limited mode; otherwise the menus keep their
			// existing visibility.
			if (App.Native.LimitedMode != 0)
			{
				this.restrictedMenu1.Visible = (App.ConstantTable.GetInt(77312) != 0);
				this.optionsMenu.Visible = (App.ConstantTable.GetInt(77316) != 0);
				this.restrictedMenu2.Visible = (App.ConstantTable.GetInt(77320) != 0);
				this.restrictedMenu3.Visible = (App.ConstantTable.GetInt(77324) != 0);
			}
			// Screen.GetBounds returns the full bounds of the screen that holds the form, not its
			// working area, so the size limits below include any taskbar.
			System.Drawing.Rectangle bounds = System.Windows.Forms.Screen.GetBounds(this);
			int screenWidth = (int)(bounds.Right - bounds.Left);
			int screenHeight = (int)(bounds.Bottom - bounds.Top);
			// A width under the threshold is multiplied by a factor from the table, and the height
			// below is handled the same way; the possibly enlarged values are the upper limits
			// used later to reject saved window sizes.
			if (screenWidth < App.ConstantTable.GetInt(77328))
			{
				screenWidth *= App.ConstantTable.GetInt(77332);
			}
			if (screenHeight < App.ConstantTable.GetInt(77336))
			{
				screenHeight *= App.ConstantTable.GetInt(77340);
			}
			int defaultWidth = App.ConstantTable.GetInt(77344);
			int defaultHeight = App.ConstantTable.GetInt(77348);
			// At or above the level threshold the default size is narrowed in up to two steps as
			// the screen gets narrower; below it, only the default width can change, and only for
			// a narrow screen.
			if (App.Native.Level >= (uint)App.ConstantTable.GetInt(77352))
			{
				defaultWidth = App.ConstantTable.GetInt(77356);
				defaultHeight = App.ConstantTable.GetInt(77360);
				if (screenWidth < App.ConstantTable.GetInt(77364))
				{
					defaultWidth = App.ConstantTable.GetInt(77368);
					defaultHeight = App.ConstantTable.GetInt(77372);
					if (screenWidth < App.ConstantTable.GetInt(77376))
					{
						defaultWidth = App.ConstantTable.GetInt(77380);
						defaultHeight = App.ConstantTable.GetInt(77384);
					}
				}
			}
			else if (screenWidth < App.ConstantTable.GetInt(77388))
			{
				defaultWidth = App.ConstantTable.GetInt(77392);
			}
			uint startupSetting = (uint)App.Program.GetUserInt(App.StringTable.GetText(51832), App.ConstantTable.GetInt(77396));
			uint viewSetting = (uint)App.Program.GetUserInt(App.StringTable.GetText(104145), App.ConstantTable.GetInt(77400));
			DefaultMode = (uint)App.Program.GetUserInt(App.StringTable.GetText(74536), App.ConstantTable.GetInt(77404));
			// Scale is saved as an integer and divided by a float constant here, so the field gets
			// a fractional value; out-of-range results are replaced further down.
			this.Scale = App.Program.GetUserInt(App.StringTable.GetText(74565), App.ConstantTable.GetInt(77408)) / App.ConstantTable.GetFloat(77412);
			// The saved window size falls back to the screen-dependent defaults chosen above, not
			// to fixed table entries.
			uint windowWidth = (uint)App.Program.GetUserInt(App.StringTable.GetText(74598), defaultWidth);
			uint windowHeight = (uint)App.Program.GetUserInt(App.StringTable.GetText(74615), defaultHeight);
			this.clipX = (uint)App.Program.GetUserInt(App.StringTable.GetText(74665), App.ConstantTable.GetInt(77416));
			this.clipY = (uint)App.Program.GetUserInt(App.StringTable.GetText(74632), App.ConstantTable.GetInt(77420));
			uint languageId = (uint)App.ConstantTable.GetInt(77424);
			string cultureName = "";
			// The current UI culture, when there is one, takes priority over the empty string as
			// the name used to pick a language.
			System.Globalization.CultureInfo cultureInfoForLocalizationDetection = System.Globalization.CultureInfo.CurrentCulture;
			if (cultureInfoForLocalizationDetection != null)
			{
				cultureName = cultureInfoForLocalizationDetection.Name;
			}
			if (cultureName != null)
			{
				// The alternative language id is chosen only when the culture name is long enough
				// and all five IndexOf tests pass; any failing test keeps the default id.
				if (cultureName.Length > App.ConstantTable.GetInt(77428))
				{
					if (cultureName.IndexOf(App.StringTable.GetText(104172)) < App.ConstantTable.GetInt(77432))
					{
						if (cultureName.IndexOf(App.StringTable.GetText(104179)) < App.ConstantTable.GetInt(77436))
						{
							if (cultureName.IndexOf(App.StringTable.GetText(104186)) < App.ConstantTable.GetInt(77440))
							{
								if (cultureName.IndexOf(App.StringTable.GetText(104193)) < App.ConstantTable.GetInt(77444))
								{
									if (cultureName.IndexOf(App.StringTable.GetText(104200)) < App.ConstantTable.GetInt(77448))
									{
										languageId = (uint)App.ConstantTable.GetInt(77452);
									}
								}
							}
						}
					}
				}
			}
			// A language id saved by the user wins over the culture-based guess, which serves only
			// as the fallback passed to GetUserInt.
			languageId = (uint)App.Program.GetUserInt(App.StringTable.GetText(13546), (int)languageId);
			App.Native.DeviceSession.SetLanguage(languageId);
			App.Native.DeviceSession.SetTextLanguage(languageId);
			uint settingsVersion = (uint)App.Program.GetUserInt(App.StringTable.GetText(104207), App.ConstantTable.GetInt(77456));
			// Settings saved by an older version are migrated once: DefaultMode and the second
			// saved value are each rewritten to a replacement when they differ from one value and
			// exceed another, and both changes are persisted.
			if (settingsVersion < (uint)App.ConstantTable.GetInt(77460))
			{
				if ((int)DefaultMode != App.ConstantTable.GetInt(77464) && DefaultMode > (uint)App.ConstantTable.GetInt(77468))
				{
					DefaultMode = (uint)App.ConstantTable.GetInt(77472);
					App.Program.SetUserInt(App.StringTable.GetText(74536), (int)DefaultMode);
				}
				uint savedSetting = (uint)App.Program.GetUserInt(App.StringTable.GetText(43589), App.ConstantTable.GetInt(77476));
				if ((int)savedSetting != App.ConstantTable.GetInt(77480) && savedSetting > (uint)App.ConstantTable.GetInt(77484))
				{
					savedSetting = (uint)App.ConstantTable.GetInt(77488);
					App.Program.SetUserInt(App.StringTable.GetText(43589), (int)savedSetting);
				}
			}
			uint sessionVersion = (uint)App.ConstantTable.GetInt(77492);
			// The version stored below comes from a fixed-position substring of the session
			// version text, or stays at the table default when the text is null or too short;
			// Convert.ToUInt32 throws FormatException if that substring is not a number.
			string versionText = App.Native.Session.GetVersionString();
			if (versionText != null)
			{
				if (versionText.Length >= App.ConstantTable.GetInt(77496))
				{
					sessionVersion = System.Convert.ToUInt32(versionText.Substring(App.ConstantTable.GetInt(77500), App.ConstantTable.GetInt(77504)));
				}
			}
			// The stored settings version is overwritten every start, so the migration above does
			// not run again after a newer version has been recorded.
			App.Program.SetUserInt(App.StringTable.GetText(104207), (int)sessionVersion);
			// OR-ing in the constant forces some bits on whatever was saved; each following block
			// then ticks one option menu item according to whether its bit in the mask is set.
			this.selectionMask = (uint)(App.Program.GetUserInt(App.StringTable.GetText(104236), App.ConstantTable.GetInt(77508)) | App.ConstantTable.GetInt(77512));
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77516)) > (uint)App.ConstantTable.GetInt(77520))
			{
				this.option1MenuItem.Checked = (App.ConstantTable.GetInt(77524) != 0);
			}
			else
			{
				this.option1MenuItem.Checked = (App.ConstantTable.GetInt(77528) != 0);
			}
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77532)) > (uint)App.ConstantTable.GetInt(77536))
			{
				this.option2MenuItem.Checked = (App.ConstantTable.GetInt(77540) != 0);
			}
			else
			{
				this.option2MenuItem.Checked = (App.ConstantTable.GetInt(77544) != 0);
			}
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77548)) > (uint)App.ConstantTable.GetInt(77552))
			{
				this.option4MenuItem.Checked = (App.ConstantTable.GetInt(77556) != 0);
			}
			else
			{
				this.option4MenuItem.Checked = (App.ConstantTable.GetInt(77560) != 0);
			}
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77564)) > (uint)App.ConstantTable.GetInt(77568))
			{
				this.option3MenuItem.Checked = (App.ConstantTable.GetInt(77572) != 0);
			}
			else
			{
				this.option3MenuItem.Checked = (App.ConstantTable.GetInt(77576) != 0);
			}
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77580)) > (uint)App.ConstantTable.GetInt(77584))
			{
				this.option5MenuItem.Checked = (App.ConstantTable.GetInt(77588) != 0);
			}
			else
			{
				this.option5MenuItem.Checked = (App.ConstantTable.GetInt(77592) != 0);
			}
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77596)) > (uint)App.ConstantTable.GetInt(77600))
			{
				this.option6MenuItem.Checked = (App.ConstantTable.GetInt(77604) != 0);
			}
			else
			{
				this.option6MenuItem.Checked = (App.ConstantTable.GetInt(77608) != 0);
			}
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77612)) > (uint)App.ConstantTable.GetInt(77616))
			{
				this.option7MenuItem.Checked = (App.ConstantTable.GetInt(77620) != 0);
			}
			else
			{
				this.option7MenuItem.Checked = (App.ConstantTable.GetInt(77624) != 0);
			}
			if ((uint)((int)this.selectionMask & App.ConstantTable.GetInt(77628)) > (uint)App.ConstantTable.GetInt(77632))
			{
				this.option8MenuItem.Checked = (App.ConstantTable.GetInt(77636) != 0);
			}
			else
			{
				this.option8MenuItem.Checked = (App.ConstantTable.GetInt(77640) != 0);
			}
			// Only the bits kept by this mask are saved, while the native layer receives the full
			// mask, forced bits included.
			App.Program.SetUserInt(App.StringTable.GetText(104236), (int)this.selectionMask & App.ConstantTable.GetInt(77644));
			App.Native.SetSelectionMask(this.selectionMask);
			if (App.Program.GetUserInt(App.StringTable.GetText(74698), App.ConstantTable.GetInt(77648)) > App.ConstantTable.GetInt(77652))
			{
				this.altMode = (App.ConstantTable.GetInt(77656) != 0);
			}
			else
			{
				this.altMode = (App.ConstantTable.GetInt(77660) != 0);
			}
			if (App.Program.GetUserInt(App.StringTable.GetText(74745), App.ConstantTable.GetInt(77664)) > App.ConstantTable.GetInt(77668))
			{
				this.InvertMode = (App.ConstantTable.GetInt(77672) != 0);
			}
			else
			{
				this.InvertMode = (App.ConstantTable.GetInt(77676) != 0);
			}
			if (App.Program.GetUserInt(App.StringTable.GetText(104255), App.ConstantTable.GetInt(77680)) > App.ConstantTable.GetInt(77684))
			{
				this.AutoReload = (App.ConstantTable.GetInt(77688) != 0);
			}
			else
			{
				this.AutoReload = (App.ConstantTable.GetInt(77692) != 0);
			}
			this.autoReloadMenuItem.Checked = this.AutoReload;
			// From here each value read above is range-checked and replaced by a table default
			// when it is out of range; these replacements change only the in-memory values and are
			// not written back to the settings.
			if (viewSetting < (uint)App.ConstantTable.GetInt(77696) || viewSetting > (uint)App.ConstantTable.GetInt(77700))
			{
				viewSetting = (uint)App.ConstantTable.GetInt(77704);
			}
			if (DefaultMode < (uint)App.ConstantTable.GetInt(77708) || DefaultMode >= (uint)App.ConstantTable.GetInt(77712))
			{
				DefaultMode = (uint)App.ConstantTable.GetInt(77716);
			}
			if (this.Scale < App.ConstantTable.GetFloat(77720) || this.Scale > App.ConstantTable.GetFloat(77724))
			{
				this.Scale = App.ConstantTable.GetFloat(77728);
			}
			// The saved size is rejected as a whole when either side is below its minimum or
			// larger than the screen, so on a 1920-wide screen a saved 2000×900 becomes both
			// defaults even if 900 fits.
			if (windowWidth < (uint)App.ConstantTable.GetInt(77732) || windowHeight < (uint)App.ConstantTable.GetInt(77736) || (long)((ulong)windowWidth) > screenWidth || (long)((ulong)windowHeight) > screenHeight)
			{
				windowWidth = (uint)App.ConstantTable.GetInt(77740);
				windowHeight = (uint)App.ConstantTable.GetInt(77744);
			}
			if (this.clipX < (uint)App.ConstantTable.GetInt(77748) || this.clipX >= (uint)App.ConstantTable.GetInt(77752))
			{
				this.clipX = (uint)App.ConstantTable.GetInt(77756);
			}
			bool clipYValid;
			// Only specific clipY values are accepted: two possible values at or below the
			// threshold and three above it; anything else falls back to the default.
			if (this.clipY <= (uint)App.ConstantTable.GetInt(77760))
			{
				clipYValid = (int)this.clipY == App.ConstantTable.GetInt(77764) || (int)this.clipY == App.ConstantTable.GetInt(77768);
			}
			else
			{
				clipYValid = (int)this.clipY == App.ConstantTable.GetInt(77772) || (int)this.clipY == App.ConstantTable.GetInt(77776) || (int)this.clipY == App.ConstantTable.GetInt(77780);
			}
			if (!clipYValid)
			{
				this.clipY = (uint)App.ConstantTable.GetInt(77784);
			}
			// The view and window size are applied before unlocking and centring, so
			// CenterToScreen uses the final size.
			this.SetView(viewSetting);
			this.ApplyImageSize(App.ConstantTable.GetInt(77788) != 0, windowWidth, windowHeight);
			this.editLockCount -= App.ConstantTable.GetInt(77792);
			base.CenterToScreen();
			// The startup dialog runs modally as an owned form and is disposed right after it
			// closes.
			if ((int)startupSetting != App.ConstantTable.GetInt(77796))
			{
				App.StartupForm startupForm = new App.StartupForm();
				base.AddOwnedForm(startupForm);
				startupForm.ShowDialog();
				base.RemoveOwnedForm(startupForm);
				startupForm.Dispose();
			}
			if (App.Native.Level >= (uint)App.ConstantTable.GetInt(77800))
			{
				if ((uint)App.Native.Session.GetState() > (uint)App.ConstantTable.GetInt(77804))
				{
					// The flag is saved before the message box opens, so the activation prompt
					// appears at most once per stored flag value, whatever the user answers.
					int promptShown = App.Program.GetUserInt(App.StringTable.GetText(104276), App.ConstantTable.GetInt(77808));
					if (promptShown == 0)
					{
						App.Program.SetUserInt(App.StringTable.GetText(104276), App.ConstantTable.GetInt(77812));
						System.Windows.Forms.DialogResult activationAnswer = System.Windows.Forms.MessageBox.Show(App.StringTable.GetText(104319), this.Caption, (System.Windows.Forms.MessageBoxButtons)App.ConstantTable.GetInt(77816), (System.Windows.Forms.MessageBoxIcon)App.ConstantTable.GetInt(77820));
						if (activationAnswer == (System.Windows.Forms.DialogResult)App.ConstantTable.GetInt(77824))
						{
							App.ActivationForm activationForm = new App.ActivationForm(this);
							base.AddOwnedForm(activationForm);
							activationForm.ShowDialog();
							base.RemoveOwnedForm(activationForm);
							activationForm.Dispose();
						}
					}
				}
				else
				{
					// When the session state does not pass the threshold, the same key is set to a
					// different constant.
					App.Program.SetUserInt(App.StringTable.GetText(104276), App.ConstantTable.GetInt(77828));
				}
			}
			App.Program.SetSplashStatus(App.StringTable.GetText(104713));
			this.InitializeWorkspace();
			App.Program.SetSplashStatus("");
			bool checkDevices = App.ConstantTable.GetInt(77832) != 0;
			// A pending path longer than the threshold replaces the initial device-check flag with
			// a different table value.
			if (this.pendingPath.Length > App.ConstantTable.GetInt(77836))
			{
				checkDevices = (App.ConstantTable.GetInt(77840) != 0);
			}
			if (checkDevices)
			{
				if (App.Native.GetDeviceCount() > App.ConstantTable.GetInt(77844))
				{
					App.Program.SetSplashStatus(App.StringTable.GetText(104724));
					App.InputForm inputForm = new App.InputForm();
					base.AddOwnedForm(inputForm);
					System.Windows.Forms.DialogResult inputResult = inputForm.ShowDialog();
					uint selectedDevice = inputForm.SelectedDevice;
					base.RemoveOwnedForm(inputForm);
					inputForm.Dispose();
					string loginText = "";
					// A login dialog is shown only for a nonzero device selection; with no
					// selection, or when the login is cancelled, an empty login string goes to
					// OpenDevice.
					if (selectedDevice != 0u)
					{
						bool cancelled = App.ConstantTable.GetInt(77848) != 0;
						loginText = ShowLoginDialog(App.StringTable.GetText(104759), App.StringTable.GetText(104882), "", "", (App.InputKind.Style)App.ConstantTable.GetInt(77852), ref cancelled);
						if (cancelled)
						{
							loginText = "";
						}
					}
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					// A failed open is reported, but startup continues and the dialog result still
					// decides whether Connect is tried.
					if (App.Native.OpenDevice(selectedDevice, loginText) != 0)
					{
						App.Native.ErrorHandling.Report();
					}
					if (inputResult == (System.Windows.Forms.DialogResult)App.ConstantTable.GetInt(77856))
					{
						int connectResult = App.Native.Connect();
						if (connectResult != 0)
						{
							App.Native.ErrorHandling.Report();
						}
						// A connect result below the threshold resets the device session;
						// otherwise the form's modified flag and checkDevices are set from the
						// table, which can stop the options dialog below. Close runs in both
						// cases.
						if (connectResult < App.ConstantTable.GetInt(77860))
						{
							App.Native.DeviceSession.Reset();
						}
						else
						{
							this.IsModified = (App.ConstantTable.GetInt(77864) != 0);
							checkDevices = (App.ConstantTable.GetInt(77868) != 0);
						}
						App.Native.DeviceSession.Close();
					}
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
				// The options dialog needs checkDevices still true and the saved setting above its
				// threshold; the splash is closed before the dialog opens.
				if (checkDevices && App.Program.GetUserInt(App.StringTable.GetText(35689), App.ConstantTable.GetInt(77872)) > App.ConstantTable.GetInt(77876))
				{
					App.Program.SetSplashStatus(App.StringTable.GetText(104917));
					App.Program.CloseSplash();
					this.ShowOptionsDialog((uint)App.ConstantTable.GetInt(77880), (uint)App.ConstantTable.GetInt(77884));
				}
				App.Program.SetSplashStatus("");
			}
		}
	}
}

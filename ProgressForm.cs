/*
 * Shows the progress of a native renderer as it moves from a start time to an end time, and drives
 * a progress bar, an elapsed/total label and a remaining-time estimate from a timer. SetProgress
 * must run before the timer is useful: it sets the range, resets the tick counter, starts the
 * timer and binds the preview box to the native session. Timer_Tick closes the form itself when
 * the renderer reports state zero. The cancel button and a confirmed user close both end in
 * CancelButton_Click, which stops the renderer. Minimizing and restoring this window is mirrored
 * onto the owner's other windows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace App {
	public class ProgressForm : Form {
		public ProgressForm(MainForm owner) {
			_enableSilentMode = ConstantTable.GetInt(25340)!=0;
			_dialog = owner;
			InitializeComponent();
			SetStyle((ControlStyles)ConstantTable.GetInt(25344), ConstantTable.GetInt(25348)!=0);
			SetStyle((ControlStyles)ConstantTable.GetInt(25352), ConstantTable.GetInt(25356)!=0);
			Text = StringTable.GetText(43496);
		}
		public void SetProgress(float start, float end) {
			_vt = start;
			_sum = end;
			// The end is clamped to the session duration, so a request past the end shows progress
			// only up to what exists; the test and the assignment query the duration with
			// different table keys.
			if (_sum>Native.DeviceSession.GetDuration((uint)ConstantTable.GetInt(24812))) _sum = Native.DeviceSession.GetDuration((uint)ConstantTable.GetInt(24816));
			// _span is the divisor for both the bar and the remaining-time estimate; a zero span
			// is handled where the bar value is computed.
			_span = _sum-_vt;
			_silent.Checked = ConstantTable.GetInt(24820)!=0;
			_radioFWD.Checked = ConstantTable.GetInt(24824)!=0;
			Native.Renderer.SetMode((uint)ConstantTable.GetInt(24828));
			_ticker = (uint)ConstantTable.GetInt(24832);
			_timer.Enabled = ConstantTable.GetInt(24836)!=0;
			// The preview box's handle and size are passed to the native session, so this needs
			// the controls that InitializeComponent creates.
			Native.Session.SetTarget(_predictionView.Handle, (uint)_predictionView.Width, (uint)_predictionView.Height);
		}
		public void SetConfirmOnCancel(bool enabled) {
			// Timer_Tick reads this flag on completion to decide whether to show a message when
			// the silent box is unchecked.
			_enableSilentMode = enabled;
		}
		void ProgressForm_Load(object sender, EventArgs e) {
		}
		void CancelButton_Click(object sender, EventArgs e) {
			_timer.Enabled = ConstantTable.GetInt(24840)!=0;
			_silent.Checked = ConstantTable.GetInt(24844)!=0;
			Native.BackgroundMode = ConstantTable.GetInt(24848)!=0;
			Cursor = Cursors.WaitCursor;
			_radioFWD.Checked = ConstantTable.GetInt(24852)!=0;
			Native.Renderer.SetMode((uint)ConstantTable.GetInt(24856));
			Native.Renderer.Stop();
			Cursor = Cursors.Default;
			DialogResult = (DialogResult)ConstantTable.GetInt(24860);
			if (sender!=null) Close(); // from FormClosing (sender null) the close is already under way
		}
		void ProgressForm_FormClosing(object sender, FormClosingEventArgs e) {
			// The user is only asked to confirm for one close reason, and only while the renderer
			// state is above a table threshold; a yes goes down the cancel path, and anything else
			// sets e.Cancel from the table.
			if ((int)e.CloseReason==ConstantTable.GetInt(24864)) {
				if (Native.Renderer.GetState()>(uint)ConstantTable.GetInt(24868)) {
					DialogResult r = MessageBox.Show(StringTable.GetText(42673),System.Windows.Forms.Application.ProductName,(MessageBoxButtons)ConstantTable.GetInt(24872),(MessageBoxIcon)ConstantTable.GetInt(24876));
					if ((int)r==ConstantTable.GetInt(24880)) {
						CancelButton_Click(null,EventArgs.Empty);
					} else {
						e.Cancel = ConstantTable.GetInt(24884)!=0;
					}
				}
			}
			// This runs on every closing attempt, including one that was cancelled above.
			_dialog.RestoreOwnedWindows();
		}
		void Timer_Tick(object sender, EventArgs e) {
			// dtf is the render time elapsed since the start of the range, and every later figure
			// is derived from it.
			float dtf = Native.Renderer.GetCurrentTime()-_vt;
			if (Native.Renderer.GetState()==0u) {
				if (dtf>ConstantTable.GetFloat(24888) || _span<ConstantTable.GetFloat(24892)) {
					_timer.Enabled = ConstantTable.GetInt(24896)!=0;
					// The silent choice is handed to the native layer before the form closes.
					Native.BackgroundMode = _silent.Checked;
					if (_enableSilentMode&&!_silent.Checked) {
						DialogResult r = System.Windows.Forms.MessageBox.Show(StringTable.GetText(42728),System.Windows.Forms.Application.ProductName,(MessageBoxButtons)ConstantTable.GetInt(24900),(MessageBoxIcon)ConstantTable.GetInt(24904));
					}
					DialogResult = (DialogResult)ConstantTable.GetInt(24908);
					Close();
					return;
				}
			}
			// The first ticks only record a wall-clock baseline in milliseconds and the render
			// position; after that, a new estimate is made once every N ticks.
			_ticker +=(uint)ConstantTable.GetInt(24912);
			if (_ticker<=(uint)ConstantTable.GetInt(24916)) {
				_progressLabel.Text = StringTable.GetText(42787);
				System.TimeSpan pt = System.DateTime.UtcNow.Subtract(new System.DateTime(ConstantTable.GetInt(24920),ConstantTable.GetInt(24924),ConstantTable.GetInt(24928)));
				_dpt = pt.TotalMilliseconds;
				_lastMs = _dpt;
				_iptf = dtf;
			} else if (_ticker%(uint)ConstantTable.GetInt(24932)==0u) {
				System.TimeSpan dt = System.DateTime.UtcNow.Subtract(new System.DateTime(ConstantTable.GetInt(24936),ConstantTable.GetInt(24940),ConstantTable.GetInt(24944)));
				double dctp = dt.TotalMilliseconds;
				// _lastMs briefly holds a rate rather than a time: the wall time of the recent
				// interval divided by the render advance over that interval, and then the same
				// ratio over the whole run. The two are blended with table weights.
				_lastMs = (dctp-_lastMs)/ConstantTable.GetDouble(24948);
				_iptf = dtf-_iptf;
				float dpe_1 = (float)_lastMs/_iptf;
				_lastMs = (dctp-_dpt)/ConstantTable.GetDouble(24956);
				float dpe_2 = (float)_lastMs/dtf;
				dpe_1 = dpe_1*ConstantTable.GetFloat(24964)+dpe_2*ConstantTable.GetFloat(24968);
				string ds_exp = StringTable.GetText(42830);
				// A NaN rate fails this test and leaves the default text. For a finite rate,
				// remaining = rate × (_span − dtf); for example, 0.5 × 120 gives 60, which then
				// goes through the unit cascade below.
				if (dpe_1<ConstantTable.GetDouble(24972)) {
					try {
						// Convert.ToInt32 throws on values outside the int range, and the catch
						// then blanks the estimate.
						int dscpt = System.Convert.ToInt32(dpe_1*(_span-dtf));
						if (dscpt<ConstantTable.GetInt(24980)) {
							ds_exp = String.Format("{0}{1}",dscpt,StringTable.GetText(42845));
						} else {
							dscpt = System.Convert.ToInt32(dscpt/ConstantTable.GetFloat(24984));
							if (dscpt<ConstantTable.GetInt(24988)) {
								ds_exp = String.Format("{0}{1}",dscpt,StringTable.GetText(42860));
							} else {
								dscpt = System.Convert.ToInt32(dscpt/ConstantTable.GetFloat(24992));
								ds_exp = String.Format("{0}{1}",dscpt,StringTable.GetText(42875));
							}
						}
						// An extra suffix is added unless the count equals a table value.
						if (dscpt!=ConstantTable.GetInt(24996)) {
							ds_exp = String.Concat(ds_exp,StringTable.GetText(42886));
						}
					} catch(Exception) {
						ds_exp = "";
					}
				}
				_progressLabel.Text = String.Concat(StringTable.GetText(42889),ds_exp);
				// The current sample becomes the base for the next recent-interval rate.
				_lastMs = dctp;
				_iptf = dtf;
			}
			// Calculate progress bar value
			float pv = _span>0f ? dtf*ConstantTable.GetFloat(25000)/_span : ConstantTable.GetFloat(25000); // span 0: full bar, no NaN
			// The percentage is clamped into a table range before the display and the mode are
			// chosen.
			if (pv<ConstantTable.GetFloat(25004)) pv = ConstantTable.GetFloat(25008);
			else if (pv>ConstantTable.GetFloat(25012)) pv = ConstantTable.GetFloat(25016);
			// At or past the threshold, the finished texts are shown and a fixed mode is set.
			// Otherwise, the radio button that is checked sets the renderer mode again on every
			// tick.
			if (pv>=ConstantTable.GetFloat(25020)) {
				_text.Text = StringTable.GetText(42900);
				Text = StringTable.GetText(42927);
				Native.Renderer.SetMode((uint)ConstantTable.GetInt(25024));
			} else {
				_text.Text = String.Concat(Native.FloatText.ToTimeText(dtf),StringTable.GetText(43006),Native.FloatText.ToTimeText(_span));
				string s = String.Concat(String.Format(StringTable.GetText(43015),pv),StringTable.GetText(43030));
				Text = String.Concat(StringTable.GetText(43033),s,StringTable.GetText(9871));
				if (_radioFWD.Checked) {
					Native.Renderer.SetMode((uint)ConstantTable.GetInt(25028));
				} else if (_radioS.Checked) {
					Native.Renderer.SetMode((uint)ConstantTable.GetInt(25032));
				} else if (_radioB.Checked) {
					Native.Renderer.SetMode((uint)ConstantTable.GetInt(25036));
				}
			}
			// Convert.ToInt32 rounds half to even. The clamp matters because ProgressBar.Value
			// throws outside the Minimum–Maximum range.
			int np = Convert.ToInt32(pv);
			if (np<_progressBar.Minimum) {
				np = _progressBar.Minimum;
			} else if (np>_progressBar.Maximum) {
				np = _progressBar.Maximum;
			}
			_progressBar.Value = np;
		}
		void ProgressForm_Resize(object sender, EventArgs e) {
			// Only the one window state from the table minimizes the owner's windows; any other
			// state restores them.
			if ((int)WindowState==ConstantTable.GetInt(25040)) {
				_dialog.MinimizeOwnedWindows();
				return;
			}
			_dialog.RestoreOwnedWindows();
		}
		#region Windows Form Designer generated code
		IContainer _components;
		PictureBox _predictionView;
		ProgressBar _progressBar;
		Label _text;
		Button _button;
		Timer _timer;
		Label _progressLabel;
		CheckBox _silent;
		Label _desc;
		RadioButton _radioFWD;
		RadioButton _radioS;
		RadioButton _radioB;
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if (_components != null) {
					_components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		void InitializeComponent() {
			_components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
			this._predictionView = new PictureBox();
			this._progressBar = new ProgressBar();
			this._text = new Label();
			this._button = new Button();
			this._timer = new Timer(this._components);
			this._progressLabel = new Label();
			this._silent = new CheckBox();
			this._desc = new Label();
			this._radioFWD = new RadioButton();
			this._radioS = new RadioButton();
			this._radioB = new RadioButton();
			((System.ComponentModel.ISupportInitialize)this._predictionView).BeginInit();
			SuspendLayout();
			// 
			// predictionView
			// 
			this._predictionView.BackColor = Color.Black;
			this._predictionView.Location = new Point(ConstantTable.GetInt(25044),ConstantTable.GetInt(25048));
			this._predictionView.Name = StringTable.GetText(8320);
			this._predictionView.Size = new Size(ConstantTable.GetInt(25052),ConstantTable.GetInt(25056));
			this._predictionView.TabIndex = ConstantTable.GetInt(25060);
			this._predictionView.TabStop = ConstantTable.GetInt(25064)!=0;
			// 
			// progressBar
			// 
			this._progressBar.Location = new Point(ConstantTable.GetInt(25068),ConstantTable.GetInt(25072));
			this._progressBar.Name = StringTable.GetText(43084);
			this._progressBar.Size = new Size(ConstantTable.GetInt(25076),ConstantTable.GetInt(25080));
			this._progressBar.TabIndex = ConstantTable.GetInt(25084);
			// 
			// text
			// 
			this._text.AutoSize = ConstantTable.GetInt(25088)!=0;
			this._text.Location = new Point(ConstantTable.GetInt(25092),ConstantTable.GetInt(25096));
			this._text.Name = StringTable.GetText(21228);
			this._text.Size = new Size(ConstantTable.GetInt(25100),ConstantTable.GetInt(25104));
			this._text.TabIndex = ConstantTable.GetInt(25108);
			this._text.Text = StringTable.GetText(43101);
			// 
			// button
			// 
			this._button.Location = new Point(ConstantTable.GetInt(25112),ConstantTable.GetInt(25116));
			this._button.Name = StringTable.GetText(6091);
			this._button.Size = new Size(ConstantTable.GetInt(25120),ConstantTable.GetInt(25124));
			this._button.TabIndex = ConstantTable.GetInt(25128);
			this._button.Text = StringTable.GetText(6110);
			this._button.UseVisualStyleBackColor = ConstantTable.GetInt(25132)!=0;
			this._button.Click += new EventHandler(CancelButton_Click);
			// 
			// timer
			// 
			this._timer.Interval = ConstantTable.GetInt(25136);
			this._timer.Tick += new EventHandler(Timer_Tick);
			// 
			// progressLabel
			// 
			this._progressLabel.Location = new Point(ConstantTable.GetInt(25140),ConstantTable.GetInt(25144));
			this._progressLabel.Name = StringTable.GetText(43154);
			this._progressLabel.Size = new Size(ConstantTable.GetInt(25148),ConstantTable.GetInt(25152));
			this._progressLabel.TabIndex = ConstantTable.GetInt(25156);
			this._progressLabel.Text = StringTable.GetText(43167);
			// 
			// silent
			// 
			this._silent.AutoSize = ConstantTable.GetInt(25160)!=0;
			this._silent.Location = new Point(ConstantTable.GetInt(25164),ConstantTable.GetInt(25168));
			this._silent.Name = StringTable.GetText(43198);
			this._silent.Size = new Size(ConstantTable.GetInt(25172),ConstantTable.GetInt(25176));
			this._silent.TabIndex = ConstantTable.GetInt(25180);
			this._silent.Text = StringTable.GetText(43221);
			this._silent.UseVisualStyleBackColor = ConstantTable.GetInt(25184)!=0;
			// 
			// desc
			// 
			this._desc.AutoSize = ConstantTable.GetInt(25188)!=0;
			this._desc.Location = new Point(ConstantTable.GetInt(25192),ConstantTable.GetInt(25196));
			this._desc.Name = StringTable.GetText(9359);
			this._desc.Size = new Size(ConstantTable.GetInt(25200),ConstantTable.GetInt(25204));
			this._desc.TabIndex = ConstantTable.GetInt(25208);
			this._desc.Text = StringTable.GetText(43284);
			// 
			// radioFWD
			// 
			this._radioFWD.AutoSize = ConstantTable.GetInt(25212)!=0;
			this._radioFWD.Checked = ConstantTable.GetInt(25216)!=0;
			this._radioFWD.Location = new Point(ConstantTable.GetInt(25220),ConstantTable.GetInt(25224));
			this._radioFWD.Name = StringTable.GetText(43301);
			this._radioFWD.Size = new Size(ConstantTable.GetInt(25228),ConstantTable.GetInt(25232));
			this._radioFWD.TabIndex = ConstantTable.GetInt(25236);
			this._radioFWD.TabStop = ConstantTable.GetInt(25240)!=0;
			this._radioFWD.Text = StringTable.GetText(43330);
			this._radioFWD.UseVisualStyleBackColor = ConstantTable.GetInt(25244)!=0;
			// 
			// radioS
			// 
			this._radioS.AutoSize = ConstantTable.GetInt(25248)!=0;
			this._radioS.Location = new Point(ConstantTable.GetInt(25252),ConstantTable.GetInt(25256));
			this._radioS.Name = StringTable.GetText(43345);
			this._radioS.Size = new Size(ConstantTable.GetInt(25260),ConstantTable.GetInt(25264));
			this._radioS.TabIndex = ConstantTable.GetInt(25268);
			this._radioS.Text = StringTable.GetText(43388);
			this._radioS.UseVisualStyleBackColor = ConstantTable.GetInt(25272)!=0;
			// 
			// radioB
			// 
			this._radioB.AutoSize = ConstantTable.GetInt(25276)!=0;
			this._radioB.Location = new Point(ConstantTable.GetInt(25280),ConstantTable.GetInt(25284));
			this._radioB.Name = StringTable.GetText(43407);
			this._radioB.Size = new Size(ConstantTable.GetInt(25288),ConstantTable.GetInt(25292));
			this._radioB.TabIndex = ConstantTable.GetInt(25296);
			this._radioB.Text = StringTable.GetText(43442);
			this._radioB.UseVisualStyleBackColor = ConstantTable.GetInt(25300)!=0;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new SizeF(ConstantTable.GetFloat(25304),ConstantTable.GetFloat(25308));
			this.AutoScaleMode = (AutoScaleMode)ConstantTable.GetInt(25312);
			ClientSize = new Size(ConstantTable.GetInt(25316),ConstantTable.GetInt(25320));
			this.Controls.Add(this._radioB);
			this.Controls.Add(this._radioS);
			this.Controls.Add(this._radioFWD);
			this.Controls.Add(this._desc);
			this.Controls.Add(this._silent);
			this.Controls.Add(this._progressLabel);
			this.Controls.Add(this._button);
			this.Controls.Add(this._text);
			this.Controls.Add(this._progressBar);
			this.Controls.Add(this._predictionView);
			FormBorderStyle = (FormBorderStyle)ConstantTable.GetInt(25324);
			try { Icon = (System.Drawing.Icon)resources.GetObject(StringTable.GetText(21291)); } catch (System.Resources.MissingManifestResourceException) { }
			MaximizeBox = ConstantTable.GetInt(25328)!=0;
			this.Name = StringTable.GetText(43455);
			StartPosition = (FormStartPosition)ConstantTable.GetInt(25332);
			this.Text = StringTable.GetText(43496);
			FormClosing += new FormClosingEventHandler(ProgressForm_FormClosing);
			Load += new EventHandler(ProgressForm_Load);
			this.Resize += new EventHandler(ProgressForm_Resize);
			((System.ComponentModel.ISupportInitialize)this._predictionView).EndInit();
			ResumeLayout(ConstantTable.GetInt(25336)!=0);
			PerformLayout();
		}
		#endregion
		float _vt;
		float _sum;
		float _span;
		/// <summary>
		/// Wall-clock milliseconds at the baseline tick.
		/// </summary>
		double _dpt;
		/// <summary>
		/// Holds the last sample time in milliseconds, reused during estimation to hold rates.
		/// </summary>
		double _lastMs;
		/// <summary>
		/// Render position at the last sample, briefly reused to hold the render advance since that
		/// sample.
		/// </summary>
		float _iptf;
		uint _ticker;
		bool _enableSilentMode;
		MainForm _dialog;
	}
}

/*
 * Runs one training session page: the user picks a game mode and an optional time limit, starts a
 * session held in the shared AppData.TrainingEngine, and a 125 ms timer then advances the elapsed
 * clock and drives the zhiboForm overlay. A session ends by cancelling, which discards it, or by
 * stopping, which uploads its statistics on a worker thread. The upload marshals ShowResult back
 * to the UI thread, where either the result panel with an embedded TrainingOver form appears or
 * the page returns to the start panel. The sessionEngine field ties the timer's overlay and clock
 * work to the engine this page started. Each reset replaces the engine with a fresh TrainingHandle
 * but carries over the three total click counters.
 */
using al9rU6YY6RWAFAx4MyG;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DeviceManage
{
	/// <summary>
	/// Page states are shown by swapping panels: panelStart and panelTraining share one spot inside
	/// panelMain, and panelResult is moved onto panelMain's spot on Load and shown instead of it.
	/// </summary>
	public class TrainingStartZhubo : FormBase
	{
		/// <summary>
		/// Parameterless delegate so the upload thread can run ShowResult on the UI thread through
		/// Invoke.
		/// </summary>
		private delegate void ShowResultCallback();

		/// <summary>
		/// Created in Load, so it exists before any session can start or be uploaded.
		/// </summary>
		private TrainingStartZhubo.ShowResultCallback showResultCallback;

		/// <summary>
		/// Hosted as a child control inside panelResult rather than as a separate window.
		/// </summary>
		private TrainingOver trainingOverForm;

		/// <summary>
		/// Reference point for elapsed time; while a session is paused the timer keeps moving it
		/// forward so that the elapsed value stays frozen.
		/// </summary>
		private DateTime startTime;

		/// <summary>
		/// The engine this page created in picStart_Click; the timer compares it with
		/// AppData.TrainingEngine and leaves any other engine alone.
		/// </summary>
		private TrainingHandle sessionEngine;

		/// <summary>
		/// Defaults to MOBA, which Load highlights on first display.
		/// </summary>
		private GameModeEnum gameMode;

		/// <summary>
		/// Cycles through 0..7; with the 125 ms interval, tick 0 comes once per 8 ticks, i.e. once
		/// per second, and gets the full data refresh.
		/// </summary>
		private int tickCounter;

		private IContainer components;

		private PictureBox picStart;

		private System.Windows.Forms.Timer timerRefresh;

		private Label lblHintContent;

		private Label lblHintTitle;

		private Label lblHelpLink;

		private CommonButton btnDataType;

		private Label lblStartTitle;

		private CommonButton btnOpenFile;

		private Panel panelHint;

		private Panel panelStart;

		private Label lblDivider1;

		private PictureBox picRts;

		private PictureBox picMoba;

		private PictureBox picFps;

		private Label lblChooseMode;

		private Label lblDivider2;

		private Label lblTimeCustom;

		private Label lblTime4;

		private Label lblTime3;

		private Label lblTime2;

		private Label lblTime1;

		private CommonSwitch switchTimeLimit;

		private Label lblTimeLimit;

		private Panel panelTime;

		private Label lblRtsDesc;

		private Label lblRts;

		private Label lblMobaDesc;

		private Label lblMoba;

		private Label lblFpsDesc;

		private Label lblFps;

		private RadioButtonEx rbTime1;

		private Panel panelTimeLine;

		private RadioButtonEx rbTimeCustom;

		private RadioButtonEx rbTime4;

		private RadioButtonEx rbTime3;

		private RadioButtonEx rbTime2;

		private Panel panelTraining;

		private PanelEx panelStop;

		private Label lblElapsed;

		private Label lblTrainingTitle;

		private Panel panelPause;

		private PanelEx panelPauseRight;

		private PanelEx panelPauseLeft;

		private Label lblPauseDivider;

		private Label lblTrainingTime;

		private Label lblGameMode;

		private Label lblTrainingTimeCaption;

		private Label lblGameModeCaption;

		private CommonButton btnCancel;

		private Label lblLine;

		private Panel panelMain;

		private Panel panelResult;

		private ButtonEx btnBack;

		private Label lblResultTitle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TrainingStartZhubo()
		{
			this.startTime = DateTime.Now;
			this.gameMode = GameModeEnum.MOBA;
			this.InitializeComponent();
			// The timer keeps running for the form's whole life until FormClosing stops it, so the
			// overlay keep-alive and stop-request checks run even between sessions.
			this.timerRefresh.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowResult()
		{
			// Only a successful upload sets ProScore on this page, so a positive score means the
			// server produced a result to show.
			if (AppData.TrainingEngine.ProScore > 0)
			{
				this.trainingOverForm.TrainingData = AppData.TrainingEngine;
				this.panelMain.Visible = false;
				this.panelResult.Visible = true;
			}
			else
			{
				// An empty login id after the upload path means the user is not logged in, so the
				// main form's login menu text is refreshed.
				if (string.IsNullOrEmpty(AppData.LoginOpenID))
				{
					AppData.MAIN_FORM.ModifyLoginMenuText();
				}
				// Reuses the back-button handler to replace the engine and restore the start
				// panel.
				this.btnBack_Click(null, null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void picStart_Click(object b, EventArgs e)
		{
			// Clicks while a session is running or paused are ignored; a new session needs no
			// engine or a stopped one.
			if (AppData.TrainingEngine == null || AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Stop)
			{
				// Only keyboard or mouse products can start a session; any other product type
				// returns before an engine is created.
				if (AppData.CurProductType != ProductTypeEnum.Keyboard && AppData.CurProductType != ProductTypeEnum.Mouse)
				{
					return;
				}
				AppData.TrainingEngine = new TrainingHandle();
				// Recorded so timer ticks recognise this engine as the one this page owns.
				this.sessionEngine = AppData.TrainingEngine;
				AppData.TrainingEngine.GameMode = this.gameMode;
				// The mode label on the training panel is built from the chosen mode's title and
				// description labels.
				switch (AppData.TrainingEngine.GameMode)
				{
				case GameModeEnum.FPS:
					this.lblGameMode.Text = this.lblFps.Text + this.lblFpsDesc.Text;
					break;
				case GameModeEnum.MOBA:
					this.lblGameMode.Text = this.lblMoba.Text + this.lblMobaDesc.Text;
					break;
				case GameModeEnum.RTS:
					this.lblGameMode.Text = this.lblRts.Text + this.lblRtsDesc.Text;
					break;
				}
				// -1 means no limit; the timer then applies a 10 hour cap instead of a minute
				// limit.
				AppData.TrainingEngine.TrainingTime = -1;
				// With the limit switch on, the checked radio button's Tag gives the limit in
				// minutes; the custom button's Tag is the number entered in rbTimeCustom_Click.
				if (this.switchTimeLimit.Switch)
				{
					if (this.rbTime1.Checked)
					{
						AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(this.rbTime1.Tag);
					}
					else if (this.rbTime2.Checked)
					{
						AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(this.rbTime2.Tag);
					}
					else if (this.rbTime3.Checked)
					{
						AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(this.rbTime3.Tag);
					}
					else if (this.rbTime4.Checked)
					{
						AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(this.rbTime4.Tag);
					}
					else if (this.rbTimeCustom.Checked)
					{
						AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(this.rbTimeCustom.Tag);
					}
					// A zero limit stops the start here, before StartTraining, so the page stays
					// on the start panel.
					if (AppData.TrainingEngine.TrainingTime == 0)
					{
						AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5366), q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57660));
						return;
					}
					// The limit is shown in minutes followed by a fixed suffix string.
					this.lblTrainingTime.Text = AppData.TrainingEngine.TrainingTime.ToString() + q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(17552);
				}
				else
				{
					this.lblTrainingTime.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57680);
				}
				// The four overlay data slots are saved as their integer enum values, one setting
				// per slot.
				CommonUtil.SetTrainingSWData();
				CommonUtil.SetAppSetting(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(48102), ((int)AppData.ZhiboData.ZhiboDataType1).ToString());
				CommonUtil.SetAppSetting(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(48128), ((int)AppData.ZhiboData.ZhiboDataType2).ToString());
				CommonUtil.SetAppSetting(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(48154), ((int)AppData.ZhiboData.ZhiboDataType3).ToString());
				CommonUtil.SetAppSetting(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(48180), ((int)AppData.ZhiboData.ZhiboDataType4).ToString());
				// Real-time data reception is switched off before the engine starts.
				AppData.ReceiveRealTimeData = false;
				AppData.TrainingEngine.StartTraining();
				// Restarting this tick count makes the timer's 3000 ms keep-alive interval count
				// from the session start.
				AppData.LastMouseTickCount = Environment.TickCount;
				// A null background with both bars visible is the pause-button look;
				// panelPause_Click swaps it to the start image while paused.
				this.panelPause.BackgroundImage = null;
				this.panelPauseLeft.Visible = true;
				this.panelPauseRight.Visible = true;
				this.panelStart.Visible = false;
				this.panelTraining.Visible = true;
				// Elapsed time is measured from here, not from construction.
				this.startTime = DateTime.Now;
				if (AppData.MINI_FORM != null)
				{
					AppData.MINI_FORM.Show();
					((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
				}
				// The tips dialog appears unless a stored setting holds one particular value.
				if (CommonUtil.GetAppSetting(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(47610)) != q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5014))
				{
					TrainingTips trainingTips = new TrainingTips();
					trainingTips.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57690), "", new MessageBoxButtons?(MessageBoxButtons.OK));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timerRefresh_Tick(object b, EventArgs e)
		{
			if (AppData.MINI_FORM != null)
			{
				// At most once every 3000 ms, while the overlay is visible and the current mouse
				// is not a TSG301, real-time sending is switched on again, plus heart rate when
				// any of the four slots shows Bpm. Int subtraction of TickCount values still gives
				// the right gap after the counter wraps.
				if (AppData.CurMouseIndex >= 0 && AppData.MINI_FORM != null && AppData.MINI_FORM.Visible && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG301 && Environment.TickCount - AppData.LastMouseTickCount >= 3000)
				{
					if (AppData.ZhiboData != null)
					{
						if (AppData.ZhiboData.ZhiboDataType1 == ZhiboDataTypeEnum.Bpm || AppData.ZhiboData.ZhiboDataType2 == ZhiboDataTypeEnum.Bpm || AppData.ZhiboData.ZhiboDataType3 == ZhiboDataTypeEnum.Bpm || AppData.ZhiboData.ZhiboDataType4 == ZhiboDataTypeEnum.Bpm)
						{
							AppData.Td_mouse.SetHeartRateSwitch(1);
						}
					}
					AppData.Td_mouse.SetRealTimeSendSwitch(1);
					AppData.LastMouseTickCount = Environment.TickCount;
				}
				// Keeps the counter in 0..7, e.g. 8 becomes 0, whatever value it was left at.
				this.tickCounter %= 8;
				// The overlay and the engine are left alone while a session of another page runs.
				if (AppData.TrainingEngine == null || AppData.TrainingEngine != this.sessionEngine)
				{
					return;
				}
				// Ticks 1..7 pass only the counter to the overlay; tick 0 refreshes the four slot
				// values, pushes them, then clears the engine's instant data for the next second.
				// Exceptions from the overlay are swallowed so the clock update below still runs.
				try
				{
					if (this.tickCounter != 0)
					{
						((zhiboForm)AppData.MINI_FORM).UpdateUI(this.tickCounter);
					}
					else
					{
						AppData.ZhiboData.RefreshZhiboData();
						((zhiboForm)AppData.MINI_FORM).UpdateUI(AppData.ZhiboData.ZhiboData1, AppData.ZhiboData.ZhiboData2, AppData.ZhiboData.ZhiboData3, AppData.ZhiboData.ZhiboData4, this.tickCounter);
						AppData.TrainingEngine.ClearInstantData();
					}
				}
				catch (Exception)
				{
				}
				this.tickCounter++;
				// While running, elapsed time is now minus startTime; the format string gets
				// two-digit-style hours, minutes and seconds components. With a 30 minute limit,
				// the session stops once TotalSeconds reaches 30 * 60 = 1800; with no limit it
				// stops at 10 hours.
				if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Normal)
				{
					AppData.TrainingEngine.RealTrainingTime = DateTime.Now - this.startTime;
					this.lblElapsed.Text = string.Format(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(17044), AppData.TrainingEngine.RealTrainingTime.Hours.ToString(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(16398)), AppData.TrainingEngine.RealTrainingTime.Minutes.ToString(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(16398)), AppData.TrainingEngine.RealTrainingTime.Seconds.ToString(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(16398)));
					if ((AppData.TrainingEngine.TrainingTime == -1 && AppData.TrainingEngine.RealTrainingTime.TotalHours >= 10.0) || (AppData.TrainingEngine.TrainingTime > 0 && AppData.TrainingEngine.RealTrainingTime.TotalSeconds >= (double)(AppData.TrainingEngine.TrainingTime * 60)))
					{
						this.StopTraining();
					}
				}
				else
				{
					// While paused, startTime is set to now minus the frozen elapsed time.
					// Example: paused at 95 s and resumed a minute later, elapsed continues from
					// 95 s instead of jumping to 155 s.
					this.startTime = DateTime.Now.AddSeconds(AppData.TrainingEngine.RealTrainingTime.TotalSeconds * -1.0);
				}
			}
			// A stop requested elsewhere through NeedStopTraining is handled here; the flag is
			// cleared first so later ticks do not repeat the stop.
			if (AppData.TrainingEngine != null && AppData.TrainingEngine.NeedStopTraining && AppData.TrainingEngine.TrainingStatus != TrainingStatusEnum.Stop)
			{
				AppData.TrainingEngine.NeedStopTraining = false;
				this.StopTraining();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TrainingStartZhubo_Load(object b, EventArgs e)
		{
			// Highlights the mode already held in gameMode, because hover and click handlers only
			// run on user input.
			switch (this.gameMode)
			{
			case GameModeEnum.FPS:
				this.picFps.Image = Properties.Resources.game_type_choose;
				this.lblFps.ForeColor = AppData.LABEL_ENTER_COLOR;
				this.lblFpsDesc.ForeColor = AppData.LABEL_ENTER_COLOR;
				break;
			case GameModeEnum.MOBA:
				this.picMoba.Image = Properties.Resources.game_type_choose;
				this.lblMoba.ForeColor = AppData.LABEL_ENTER_COLOR;
				this.lblMobaDesc.ForeColor = AppData.LABEL_ENTER_COLOR;
				break;
			case GameModeEnum.RTS:
				this.picRts.Image = Properties.Resources.game_type_choose;
				this.lblRts.ForeColor = AppData.LABEL_ENTER_COLOR;
				this.lblRtsDesc.ForeColor = AppData.LABEL_ENTER_COLOR;
				break;
			}
			this.showResultCallback = new TrainingStartZhubo.ShowResultCallback(this.ShowResult);
			// The designer places panelResult below panelMain; it is moved onto panelMain's
			// position and hidden until ShowResult needs it.
			this.panelResult.Location = new Point(this.panelMain.Location.X, this.panelMain.Location.Y);
			this.panelResult.Visible = false;
			this.trainingOverForm = new TrainingOver();
			// A Form must have TopLevel false before it can be added to another control's Controls
			// collection.
			this.trainingOverForm.TopLevel = false;
			this.panelResult.Controls.Add(this.trainingOverForm);
			this.trainingOverForm.Location = new Point(0, 0);
			// The embedded result form fills panelResult exactly.
			this.trainingOverForm.Size = new Size(this.panelResult.Width, this.panelResult.Height);
			this.trainingOverForm.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void picStart_MouseEnter(object b, EventArgs e)
		{
			base.Cursor = Cursors.Hand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void picStart_MouseLeave(object b, EventArgs e)
		{
			base.Cursor = Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblHelpLink_Click(object b, EventArgs e)
		{
			// The help file is looked up relative to the executable's folder; when it is missing,
			// a message is shown and nothing is started.
			string text = Application.StartupPath + q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57704);
			if (!FileHelper.IsExistFile(text))
			{
				AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5366), q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57738));
				return;
			}
			Process.Start(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblHelpLink_MouseEnter(object b, EventArgs e)
		{
			base.Cursor = Cursors.Hand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblHelpLink_MouseLeave(object b, EventArgs e)
		{
			base.Cursor = Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDataType_Click(object b, EventArgs e)
		{
			SuspensionWindowDataType suspensionWindowDataType = new SuspensionWindowDataType();
			suspensionWindowDataType.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57774), "", new MessageBoxButtons?(MessageBoxButtons.OKCancel));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnOpenFile_Click(object b, EventArgs e)
		{
			// Opens a file under the application base folder; when it is missing, the click
			// silently does nothing.
			string text = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(56460);
			if (FileHelper.IsExistFile(text))
			{
				Process.Start(text);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TrainingStartZhubo_FormClosing(object b, FormClosingEventArgs e)
		{
			// Stops the refresh ticks so they do not run against a closing form.
			this.timerRefresh.Stop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DeviceChanged()
		{
			// A device change re-runs the visibility check so the page's enabled state follows the
			// current device selection.
			this.TrainingStartZhubo_VisibleChanged(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TrainingStartZhubo_VisibleChanged(object b, EventArgs e)
		{
			// Hidden pages are left as they are; the check runs again when the page becomes
			// visible.
			if (!this.Visible)
			{
				return;
			}
			// The whole page is disabled when no product is selected, or when the selected mouse
			// or keyboard has no valid index.
			if (AppData.CurProductType == ProductTypeEnum.None || (AppData.CurProductType == ProductTypeEnum.Mouse && AppData.CurMouseIndex < 0) || (AppData.CurProductType == ProductTypeEnum.Keyboard && AppData.CurKBIndex < 0))
			{
				this.Enabled = false;
				return;
			}
			this.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object b, EventArgs e)
		{
			// Cancelling needs a running or paused session and the user's OK on a confirmation
			// dialog.
			if (AppData.TrainingEngine == null || AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Stop)
			{
				return;
			}
			if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5366), q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57788), new MessageBoxButtons?(MessageBoxButtons.OKCancel)))
			{
				return;
			}
			this.CancelTraining();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CancelTraining()
		{
			// Discards the session: the engine is stopped but nothing is uploaded, the overlay is
			// hidden and zeroed if a setting says so, and the page returns to the start panel.
			base.Cursor = Cursors.WaitCursor;
			AppData.TrainingEngine.StopTraining();
			if (AppData.MINI_FORM != null)
			{
				if (CommonUtil.GetAppSetting(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57832)) == q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(4164))
				{
					AppData.MINI_FORM.Hide();
					((zhiboForm)AppData.MINI_FORM).UpdateUI(0, 0, 0, 0, 0);
				}
				((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
			}
			// Starting the counter at 0 means the first tick of the next session does a full
			// refresh.
			this.tickCounter = 0;
			AppData.MAIN_FORM.ResetApm();
			// The three total click counters are copied out before replacing the engine so that
			// cumulative counts survive across sessions.
			long totalClickCountK = AppData.TrainingEngine.TotalClickCountK;
			long totalClickCountM = AppData.TrainingEngine.TotalClickCountM;
			long totalClickCountKM = AppData.TrainingEngine.TotalClickCountKM;
			// The fresh engine no longer matches sessionEngine, so timer ticks stop driving the
			// overlay and clock.
			AppData.TrainingEngine = new TrainingHandle();
			AppData.TrainingEngine.TotalClickCountK = totalClickCountK;
			AppData.TrainingEngine.TotalClickCountM = totalClickCountM;
			AppData.TrainingEngine.TotalClickCountKM = totalClickCountKM;
			this.panelTraining.Visible = false;
			this.panelStart.Visible = true;
			base.Cursor = Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void switchTimeLimit_Click(object b, EventArgs e)
		{
			// Turning the limit on enables the time choices and selects the first preset; turning
			// it off unchecks all of them, clears the custom value and restores the custom label
			// text.
			if (this.switchTimeLimit.Switch)
			{
				this.panelTime.Enabled = true;
				this.rbTime1.Checked = true;
				return;
			}
			this.panelTime.Enabled = false;
			this.rbTime1.Checked = false;
			this.rbTime2.Checked = false;
			this.rbTime3.Checked = false;
			this.rbTime4.Checked = false;
			this.rbTimeCustom.Checked = false;
			this.rbTimeCustom.Tag = "";
			this.lblTimeCustom.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(34196);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void rbTimeCustom_Click(object b, EventArgs e)
		{
			// Asks for a number until it is accepted or the user cancels. Input of four or more
			// characters is rejected before conversion, and converted values must be 3..600
			// minutes; e.g. "45" is accepted while "2" and "1000" are rejected.
			if (this.rbTimeCustom.Checked)
			{
				InputName inputName = new InputName();
				inputName.OnlyNumber = true;
				int num = 0;
				while (true)
				{
					if (DialogResult.OK != inputName.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57860), "", new MessageBoxButtons?(MessageBoxButtons.OKCancel)))
					{
						return;
					}
					if (inputName.FullName.Trim().Length >= 4)
					{
						AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5366), q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57884));
					}
					else
					{
						num = CommonUtil.ConvertToInt(inputName.FullName);
						if (num >= 3 && num <= 600)
						{
							break;
						}
						AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5366), q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57884));
					}
				}
				this.lblTimeCustom.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57920) + num + q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57932);
				// The Tag holds the accepted minutes as an int, which picStart_Click reads back
				// through ConvertToInt.
				this.rbTimeCustom.Tag = num;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Fps_MouseEnter(object b, EventArgs e)
		{
			// Hover styling only applies to a mode that is not the chosen one, so the chosen mode
			// keeps its highlight colour; hover uses grey 179 and leaving restores the idle grey
			// 51.
			if (this.gameMode != GameModeEnum.FPS)
			{
				this.picFps.Image = Properties.Resources.game_type_on;
				this.lblFps.ForeColor = Color.FromArgb(179, 179, 179);
				this.lblFpsDesc.ForeColor = Color.FromArgb(179, 179, 179);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Fps_MouseLeave(object b, EventArgs e)
		{
			if (this.gameMode != GameModeEnum.FPS)
			{
				this.picFps.Image = Properties.Resources.game_type_off;
				this.lblFps.ForeColor = Color.FromArgb(51, 51, 51);
				this.lblFpsDesc.ForeColor = Color.FromArgb(51, 51, 51);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Moba_MouseEnter(object b, EventArgs e)
		{
			if (this.gameMode != GameModeEnum.MOBA)
			{
				this.picMoba.Image = Properties.Resources.game_type_on;
				this.lblMoba.ForeColor = Color.FromArgb(179, 179, 179);
				this.lblMobaDesc.ForeColor = Color.FromArgb(179, 179, 179);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Moba_MouseLeave(object b, EventArgs e)
		{
			if (this.gameMode != GameModeEnum.MOBA)
			{
				this.picMoba.Image = Properties.Resources.game_type_off;
				this.lblMoba.ForeColor = Color.FromArgb(51, 51, 51);
				this.lblMobaDesc.ForeColor = Color.FromArgb(51, 51, 51);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Rts_MouseEnter(object b, EventArgs e)
		{
			if (this.gameMode != GameModeEnum.RTS)
			{
				this.picRts.Image = Properties.Resources.game_type_on;
				this.lblRts.ForeColor = Color.FromArgb(179, 179, 179);
				this.lblRtsDesc.ForeColor = Color.FromArgb(179, 179, 179);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Rts_MouseLeave(object b, EventArgs e)
		{
			if (this.gameMode != GameModeEnum.RTS)
			{
				this.picRts.Image = Properties.Resources.game_type_off;
				this.lblRts.ForeColor = Color.FromArgb(51, 51, 51);
				this.lblRtsDesc.ForeColor = Color.FromArgb(51, 51, 51);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Fps_Click(object b, EventArgs e)
		{
			// Selecting a mode highlights it and puts the other two back to the idle image and
			// colour; Moba_Click and Rts_Click follow the same pattern.
			this.gameMode = GameModeEnum.FPS;
			this.picFps.Image = Properties.Resources.game_type_choose;
			this.lblFps.ForeColor = AppData.LABEL_ENTER_COLOR;
			this.lblFpsDesc.ForeColor = AppData.LABEL_ENTER_COLOR;
			this.picMoba.Image = Properties.Resources.game_type_off;
			this.lblMoba.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblMobaDesc.ForeColor = Color.FromArgb(51, 51, 51);
			this.picRts.Image = Properties.Resources.game_type_off;
			this.lblRts.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblRtsDesc.ForeColor = Color.FromArgb(51, 51, 51);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Moba_Click(object b, EventArgs e)
		{
			this.gameMode = GameModeEnum.MOBA;
			this.picFps.Image = Properties.Resources.game_type_off;
			this.lblFps.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblFpsDesc.ForeColor = Color.FromArgb(51, 51, 51);
			this.picMoba.Image = Properties.Resources.game_type_choose;
			this.lblMoba.ForeColor = AppData.LABEL_ENTER_COLOR;
			this.lblMobaDesc.ForeColor = AppData.LABEL_ENTER_COLOR;
			this.picRts.Image = Properties.Resources.game_type_off;
			this.lblRts.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblRtsDesc.ForeColor = Color.FromArgb(51, 51, 51);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Rts_Click(object b, EventArgs e)
		{
			this.gameMode = GameModeEnum.RTS;
			this.picFps.Image = Properties.Resources.game_type_off;
			this.lblFps.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblFpsDesc.ForeColor = Color.FromArgb(51, 51, 51);
			this.picMoba.Image = Properties.Resources.game_type_off;
			this.lblMoba.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblMobaDesc.ForeColor = Color.FromArgb(51, 51, 51);
			this.picRts.Image = Properties.Resources.game_type_choose;
			this.lblRts.ForeColor = AppData.LABEL_ENTER_COLOR;
			this.lblRtsDesc.ForeColor = AppData.LABEL_ENTER_COLOR;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void panelPause_Click(object b, EventArgs e)
		{
			// Toggles only between Normal and Pause; in any other status the click does nothing.
			// While paused, the timer holds the elapsed time still by moving startTime.
			if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Normal)
			{
				AppData.TrainingEngine.TrainingStatus = TrainingStatusEnum.Pause;
				this.panelPauseLeft.Visible = false;
				this.panelPauseRight.Visible = false;
				this.panelPause.BackgroundImage = Properties.Resources.start_btn;
				return;
			}
			if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Pause)
			{
				AppData.TrainingEngine.TrainingStatus = TrainingStatusEnum.Normal;
				this.panelPause.BackgroundImage = null;
				this.panelPauseLeft.Visible = true;
				this.panelPauseRight.Visible = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void panelStop_Click(object b, EventArgs e)
		{
			// A session of at least 180 seconds is stopped and uploaded; a shorter one can only be
			// discarded, after confirmation.
			if (AppData.TrainingEngine.RealTrainingTime.TotalSeconds >= 180.0)
			{
				this.StopTraining();
				return;
			}
			if (DialogResult.OK == AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5366), q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57942), new MessageBoxButtons?(MessageBoxButtons.OKCancel)))
			{
				this.CancelTraining();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopTraining()
		{
			// The check is repeated here because the timer calls this method directly; time limits
			// come through this path, and the 3 minute custom minimum gives exactly 180 seconds,
			// which reaches the upload.
			if (AppData.TrainingEngine.RealTrainingTime.TotalSeconds < 180.0)
			{
				this.CancelTraining();
				return;
			}
			if (AppData.TrainingEngine != null)
			{
				base.Cursor = Cursors.WaitCursor;
				AppData.TrainingEngine.StopTraining();
				base.Cursor = Cursors.Default;
			}
			// Without a login the user is told so and the main form's logout menu handler runs; if
			// there is still no login afterwards, the session is discarded instead of uploaded.
			if (string.IsNullOrEmpty(AppData.LoginOpenID))
			{
				AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5366), q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58006));
				AppData.MAIN_FORM.注销ToolStripMenuItem_Click(null, null);
				if (string.IsNullOrEmpty(AppData.LoginOpenID))
				{
					this.CancelTraining();
					return;
				}
			}
			if (AppData.MINI_FORM != null)
			{
				if (CommonUtil.GetAppSetting(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57832)) == q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(4164))
				{
					AppData.MINI_FORM.Hide();
					((zhiboForm)AppData.MINI_FORM).UpdateUI(0, 0, 0, 0, 0);
				}
				((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
			}
			// The counter is reset and APM cleared before the upload starts on its own thread, so
			// the UI stays responsive while the server call runs.
			this.tickCounter = 0;
			AppData.MAIN_FORM.ResetApm();
			new Thread(new ThreadStart(this.UploadTrainingData)).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UploadTrainingData()
		{
			// The request body is built in three formatted pieces from the engine's statistics.
			// The elapsed seconds are rounded with Math.Round's default to-even rule, so 180.5
			// becomes 180 and 181.5 becomes 182.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendFormat(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58042), new object[]
			{
				AppData.LoginOpenID,
				Math.Round(AppData.TrainingEngine.RealTrainingTime.TotalSeconds, 0),
				AppData.TrainingEngine.MaxApm,
				AppData.TrainingEngine.AvgApm,
				AppData.TrainingEngine.ApmDetail,
				AppData.TrainingEngine.MinHeartRate,
				AppData.TrainingEngine.MaxHeartRate,
				AppData.TrainingEngine.AvgHeartRate,
				AppData.TrainingEngine.TotalClickCountKM
			});
			stringBuilder.AppendFormat(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58292), new object[]
			{
				AppData.TrainingEngine.HeartDetail,
				AppData.TrainingEngine.MinAcceleration,
				AppData.TrainingEngine.MaxAcceleration,
				AppData.TrainingEngine.AvgAcceleration,
				AppData.TrainingEngine.AcceDetail,
				AppData.TrainingEngine.TotalMoveCount,
				AppData.TrainingEngine.MoveCountDetail,
				AppData.TrainingEngine.TotalMoveDistance,
				AppData.TrainingEngine.MoveDistanceDetail
			});
			stringBuilder.AppendFormat(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58546), (int)AppData.TrainingEngine.GameMode, AppData.TrainingEngine.MaxMoveCount, AppData.TrainingEngine.MaxMoveDistance);
			// A null reply, or one equal to a particular string, goes straight to ShowResult
			// without setting a score.
			NetServ.Net.Json.JsonObject jsonObject = CommonUtil.GetDataFromServer(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58650), stringBuilder.ToString());
			if (jsonObject == null || jsonObject.ToString() == q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7560))
			{
				base.Invoke(this.showResultCallback);
				return;
			}
			// A non-success status shows the server message on the UI thread, then goes to
			// ShowResult, where ProScore stays 0 and the page returns to the start panel.
			if (jsonObject[q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(4146)].ToString() != q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(4164))
			{
				// Invoke blocks this thread until the dialog is closed, so ShowResult only runs
				// after the user has dismissed the server message.
				base.Invoke(new MethodInvoker(delegate
				{
					AppData.CustomMessageBox.ShowDialog(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(5664), string.Format(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58810), jsonObject[q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(4170)]));
				}));
				base.Invoke(this.showResultCallback);
				return;
			}
			NetServ.Net.Json.JsonObject jsonObject2 = (NetServ.Net.Json.JsonObject)jsonObject[q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58856)];
			// ProScore, ProRank and StopTime are written on the worker thread before the Invoke,
			// so ShowResult on the UI thread reads the finished values.
			AppData.TrainingEngine.ProScore = CommonUtil.ConvertToInt(jsonObject2[q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(16960)]);
			AppData.TrainingEngine.ProRank = jsonObject2[q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(16986)].ToString();
			AppData.TrainingEngine.StopTime = DateTime.Now;
			base.Invoke(this.showResultCallback);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_MouseEnter(object b, EventArgs e)
		{
			base.Cursor = Cursors.Hand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_MouseLeave(object b, EventArgs e)
		{
			base.Cursor = Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnBack_Click(object b, EventArgs e)
		{
			// Like CancelTraining, the three click totals are kept across the engine replacement.
			long totalClickCountK = AppData.TrainingEngine.TotalClickCountK;
			long totalClickCountM = AppData.TrainingEngine.TotalClickCountM;
			long totalClickCountKM = AppData.TrainingEngine.TotalClickCountKM;
			AppData.TrainingEngine = new TrainingHandle();
			AppData.TrainingEngine.TotalClickCountK = totalClickCountK;
			AppData.TrainingEngine.TotalClickCountM = totalClickCountM;
			AppData.TrainingEngine.TotalClickCountKM = totalClickCountKM;
			// Restores the start layout: result hidden, main panel back with the start panel
			// showing.
			this.panelResult.Visible = false;
			this.panelTraining.Visible = false;
			this.panelStart.Visible = true;
			this.panelMain.Visible = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Disposing the container also disposes the timer, which was created with it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the timer ticks every 125 ms, the time choices start disabled until the
		/// limit switch is turned on, the training panel starts hidden over the start panel, and
		/// the result panel starts below the main panel until Load moves it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.panelHint = new Panel();
			this.lblHintTitle = new Label();
			this.lblHintContent = new Label();
			this.lblHelpLink = new Label();
			this.btnOpenFile = new CommonButton();
			this.btnDataType = new CommonButton();
			this.panelStart = new Panel();
			this.lblRtsDesc = new Label();
			this.lblRts = new Label();
			this.lblMobaDesc = new Label();
			this.lblMoba = new Label();
			this.lblFpsDesc = new Label();
			this.lblFps = new Label();
			this.picMoba = new PictureBox();
			this.panelTime = new Panel();
			this.lblTime2 = new Label();
			this.panelTimeLine = new Panel();
			this.rbTimeCustom = new RadioButtonEx();
			this.rbTime4 = new RadioButtonEx();
			this.rbTime3 = new RadioButtonEx();
			this.rbTime2 = new RadioButtonEx();
			this.rbTime1 = new RadioButtonEx();
			this.lblTimeCustom = new Label();
			this.lblTime4 = new Label();
			this.lblTime3 = new Label();
			this.lblTime1 = new Label();
			this.lblDivider1 = new Label();
			this.picRts = new PictureBox();
			this.picFps = new PictureBox();
			this.lblChooseMode = new Label();
			this.lblDivider2 = new Label();
			this.switchTimeLimit = new CommonSwitch();
			this.lblTimeLimit = new Label();
			this.picStart = new PictureBox();
			this.lblStartTitle = new Label();
			this.panelTraining = new Panel();
			this.lblTrainingTime = new Label();
			this.lblGameMode = new Label();
			this.lblTrainingTimeCaption = new Label();
			this.lblGameModeCaption = new Label();
			this.btnCancel = new CommonButton();
			this.lblPauseDivider = new Label();
			this.panelPause = new Panel();
			this.panelPauseRight = new PanelEx();
			this.panelPauseLeft = new PanelEx();
			this.panelStop = new PanelEx();
			this.lblElapsed = new Label();
			this.lblTrainingTitle = new Label();
			this.lblLine = new Label();
			this.panelMain = new Panel();
			this.panelResult = new Panel();
			this.lblResultTitle = new Label();
			this.btnBack = new ButtonEx();
			this.panelHint.SuspendLayout();
			this.panelStart.SuspendLayout();
			((ISupportInitialize)this.picMoba).BeginInit();
			this.panelTime.SuspendLayout();
			this.panelTimeLine.SuspendLayout();
			((ISupportInitialize)this.picRts).BeginInit();
			((ISupportInitialize)this.picFps).BeginInit();
			((ISupportInitialize)this.picStart).BeginInit();
			this.panelTraining.SuspendLayout();
			this.panelPause.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.panelResult.SuspendLayout();
			base.SuspendLayout();
			this.timerRefresh.Enabled = true;
			this.timerRefresh.Interval = 125;
			this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);
			this.panelHint.BackColor = Color.Transparent;
			this.panelHint.Controls.Add(this.lblHintTitle);
			this.panelHint.Controls.Add(this.lblHintContent);
			this.panelHint.Controls.Add(this.lblHelpLink);
			this.panelHint.Location = new Point(12, 362);
			this.panelHint.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(54642);
			this.panelHint.Size = new Size(755, 89);
			this.panelHint.TabIndex = 76;
			this.lblHintTitle.AutoSize = true;
			this.lblHintTitle.BackColor = Color.Transparent;
			this.lblHintTitle.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblHintTitle.ForeColor = Color.FromArgb(86, 89, 101);
			this.lblHintTitle.Location = new Point(31, 11);
			this.lblHintTitle.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(15180);
			this.lblHintTitle.Size = new Size(93, 20);
			this.lblHintTitle.TabIndex = 65;
			this.lblHintTitle.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(54658);
			this.lblHintContent.AutoSize = true;
			this.lblHintContent.BackColor = Color.Transparent;
			this.lblHintContent.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblHintContent.ForeColor = Color.FromArgb(86, 89, 101);
			this.lblHintContent.Location = new Point(31, 35);
			this.lblHintContent.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(29258);
			this.lblHintContent.Size = new Size(692, 34);
			this.lblHintContent.TabIndex = 43;
			this.lblHintContent.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(58876);
			this.lblHelpLink.AutoSize = true;
			this.lblHelpLink.BackColor = Color.Transparent;
			this.lblHelpLink.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblHelpLink.ForeColor = Color.White;
			this.lblHelpLink.Location = new Point(31, 69);
			this.lblHelpLink.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59158);
			this.lblHelpLink.Size = new Size(114, 17);
			this.lblHelpLink.TabIndex = 72;
			this.lblHelpLink.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59184);
			this.lblHelpLink.Click += new EventHandler(this.lblHelpLink_Click);
			this.lblHelpLink.MouseEnter += new EventHandler(this.lblHelpLink_MouseEnter);
			this.lblHelpLink.MouseLeave += new EventHandler(this.lblHelpLink_MouseLeave);
			this.btnOpenFile.BackColor = Color.Transparent;
			this.btnOpenFile.ButtonText = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(56750);
			this.btnOpenFile.Location = new Point(647, 16);
			this.btnOpenFile.Margin = new Padding(4);
			this.btnOpenFile.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59208);
			this.btnOpenFile.Size = new Size(107, 28);
			this.btnOpenFile.TabIndex = 75;
			this.btnOpenFile.TextNormalColor = Color.FromArgb(86, 89, 101);
			this.btnOpenFile.TextSize = 10f;
			this.btnOpenFile.CommonButtonClick += new CommonButton.CButtonClick(this.btnOpenFile_Click);
			this.btnDataType.BackColor = Color.Transparent;
			this.btnDataType.ButtonText = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(57774);
			this.btnDataType.Location = new Point(526, 16);
			this.btnDataType.Margin = new Padding(4);
			this.btnDataType.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(30914);
			this.btnDataType.Size = new Size(107, 28);
			this.btnDataType.TabIndex = 73;
			this.btnDataType.TextNormalColor = Color.FromArgb(86, 89, 101);
			this.btnDataType.TextSize = 10f;
			this.btnDataType.CommonButtonClick += new CommonButton.CButtonClick(this.btnDataType_Click);
			this.panelStart.BackColor = Color.Transparent;
			this.panelStart.Controls.Add(this.lblRtsDesc);
			this.panelStart.Controls.Add(this.lblRts);
			this.panelStart.Controls.Add(this.lblMobaDesc);
			this.panelStart.Controls.Add(this.lblMoba);
			this.panelStart.Controls.Add(this.lblFpsDesc);
			this.panelStart.Controls.Add(this.lblFps);
			this.panelStart.Controls.Add(this.picMoba);
			this.panelStart.Controls.Add(this.panelTime);
			this.panelStart.Controls.Add(this.lblDivider1);
			this.panelStart.Controls.Add(this.picRts);
			this.panelStart.Controls.Add(this.picFps);
			this.panelStart.Controls.Add(this.lblChooseMode);
			this.panelStart.Controls.Add(this.lblDivider2);
			this.panelStart.Controls.Add(this.switchTimeLimit);
			this.panelStart.Controls.Add(this.lblTimeLimit);
			this.panelStart.Controls.Add(this.picStart);
			this.panelStart.Controls.Add(this.lblStartTitle);
			this.panelStart.Location = new Point(12, 18);
			this.panelStart.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59240);
			this.panelStart.Size = new Size(755, 338);
			this.panelStart.TabIndex = 79;
			this.lblRtsDesc.AutoSize = true;
			this.lblRtsDesc.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblRtsDesc.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblRtsDesc.Location = new Point(125, 123);
			this.lblRtsDesc.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59274);
			this.lblRtsDesc.Size = new Size(75, 20);
			this.lblRtsDesc.TabIndex = 104;
			this.lblRtsDesc.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59292);
			this.lblRtsDesc.Click += new EventHandler(this.Rts_Click);
			this.lblRtsDesc.MouseEnter += new EventHandler(this.Rts_MouseEnter);
			this.lblRtsDesc.MouseLeave += new EventHandler(this.Rts_MouseLeave);
			this.lblRts.AutoSize = true;
			this.lblRts.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblRts.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblRts.Location = new Point(139, 99);
			this.lblRts.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59308);
			this.lblRts.Size = new Size(46, 25);
			this.lblRts.TabIndex = 103;
			this.lblRts.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(20310);
			this.lblRts.Click += new EventHandler(this.Rts_Click);
			this.lblRts.MouseEnter += new EventHandler(this.Rts_MouseEnter);
			this.lblRts.MouseLeave += new EventHandler(this.Rts_MouseLeave);
			this.lblMobaDesc.AutoSize = true;
			this.lblMobaDesc.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblMobaDesc.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblMobaDesc.Location = new Point(327, 123);
			this.lblMobaDesc.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59326);
			this.lblMobaDesc.Size = new Size(92, 20);
			this.lblMobaDesc.TabIndex = 102;
			this.lblMobaDesc.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59346);
			this.lblMobaDesc.Click += new EventHandler(this.Moba_Click);
			this.lblMobaDesc.MouseEnter += new EventHandler(this.Moba_MouseEnter);
			this.lblMobaDesc.MouseLeave += new EventHandler(this.Moba_MouseLeave);
			this.lblMoba.AutoSize = true;
			this.lblMoba.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblMoba.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblMoba.Location = new Point(337, 99);
			this.lblMoba.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59368);
			this.lblMoba.Size = new Size(71, 25);
			this.lblMoba.TabIndex = 101;
			this.lblMoba.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(18374);
			this.lblMoba.Click += new EventHandler(this.Moba_Click);
			this.lblMoba.MouseEnter += new EventHandler(this.Moba_MouseEnter);
			this.lblMoba.MouseLeave += new EventHandler(this.Moba_MouseLeave);
			this.lblFpsDesc.AutoSize = true;
			this.lblFpsDesc.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblFpsDesc.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblFpsDesc.Location = new Point(559, 123);
			this.lblFpsDesc.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59388);
			this.lblFpsDesc.Size = new Size(61, 20);
			this.lblFpsDesc.TabIndex = 100;
			this.lblFpsDesc.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59406);
			this.lblFpsDesc.Click += new EventHandler(this.Fps_Click);
			this.lblFpsDesc.MouseEnter += new EventHandler(this.Fps_MouseEnter);
			this.lblFpsDesc.MouseLeave += new EventHandler(this.Fps_MouseLeave);
			this.lblFps.AutoSize = true;
			this.lblFps.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblFps.ForeColor = Color.FromArgb(51, 51, 51);
			this.lblFps.Location = new Point(566, 99);
			this.lblFps.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59420);
			this.lblFps.Size = new Size(45, 25);
			this.lblFps.TabIndex = 99;
			this.lblFps.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(20300);
			this.lblFps.Click += new EventHandler(this.Fps_Click);
			this.lblFps.MouseEnter += new EventHandler(this.Fps_MouseEnter);
			this.lblFps.MouseLeave += new EventHandler(this.Fps_MouseLeave);
			this.picMoba.Image = Properties.Resources.game_type_off;
			this.picMoba.Location = new Point(320, 65);
			this.picMoba.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59438);
			this.picMoba.Size = new Size(106, 113);
			this.picMoba.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picMoba.TabIndex = 95;
			this.picMoba.TabStop = false;
			this.picMoba.Click += new EventHandler(this.Moba_Click);
			this.picMoba.MouseEnter += new EventHandler(this.Moba_MouseEnter);
			this.picMoba.MouseLeave += new EventHandler(this.Moba_MouseLeave);
			this.panelTime.Controls.Add(this.lblTime2);
			this.panelTime.Controls.Add(this.panelTimeLine);
			this.panelTime.Controls.Add(this.lblTimeCustom);
			this.panelTime.Controls.Add(this.lblTime4);
			this.panelTime.Controls.Add(this.lblTime3);
			this.panelTime.Controls.Add(this.lblTime1);
			this.panelTime.Enabled = false;
			this.panelTime.Location = new Point(269, 202);
			this.panelTime.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59454);
			this.panelTime.Size = new Size(480, 58);
			this.panelTime.TabIndex = 98;
			this.lblTime2.AutoSize = true;
			this.lblTime2.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTime2.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTime2.Location = new Point(82, 6);
			this.lblTime2.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59472);
			this.lblTime2.Size = new Size(53, 20);
			this.lblTime2.TabIndex = 87;
			this.lblTime2.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59500);
			this.panelTimeLine.BackgroundImage = Properties.Resources.time_line;
			this.panelTimeLine.BackgroundImageLayout = ImageLayout.Stretch;
			this.panelTimeLine.Controls.Add(this.rbTimeCustom);
			this.panelTimeLine.Controls.Add(this.rbTime4);
			this.panelTimeLine.Controls.Add(this.rbTime3);
			this.panelTimeLine.Controls.Add(this.rbTime2);
			this.panelTimeLine.Controls.Add(this.rbTime1);
			this.panelTimeLine.Location = new Point(18, 31);
			this.panelTimeLine.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(18312);
			this.panelTimeLine.Size = new Size(340, 16);
			this.panelTimeLine.TabIndex = 91;
			this.rbTimeCustom.ForeColor = Color.FromArgb(155, 155, 155);
			this.rbTimeCustom.Location = new Point(324, 0);
			this.rbTimeCustom.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59512);
			this.rbTimeCustom.Size = new Size(16, 16);
			this.rbTimeCustom.TabIndex = 106;
			this.rbTimeCustom.TabStop = true;
			this.rbTimeCustom.TextForeColor = Color.FromArgb(155, 155, 155);
			this.rbTimeCustom.UseVisualStyleBackColor = true;
			this.rbTimeCustom.Click += new EventHandler(this.rbTimeCustom_Click);
			this.rbTime4.ForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime4.Location = new Point(243, 0);
			this.rbTime4.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59546);
			this.rbTime4.Size = new Size(16, 16);
			this.rbTime4.TabIndex = 107;
			this.rbTime4.TabStop = true;
			this.rbTime4.Tag = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(8720);
			this.rbTime4.TextForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime4.UseVisualStyleBackColor = true;
			this.rbTime3.ForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime3.Location = new Point(162, 0);
			this.rbTime3.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59572);
			this.rbTime3.Size = new Size(16, 16);
			this.rbTime3.TabIndex = 108;
			this.rbTime3.TabStop = true;
			this.rbTime3.Tag = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(10292);
			this.rbTime3.TextForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime3.UseVisualStyleBackColor = true;
			this.rbTime2.ForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime2.Location = new Point(81, 0);
			this.rbTime2.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59598);
			this.rbTime2.Size = new Size(16, 16);
			this.rbTime2.TabIndex = 105;
			this.rbTime2.TabStop = true;
			this.rbTime2.Tag = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(9274);
			this.rbTime2.TextForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime2.UseVisualStyleBackColor = true;
			this.rbTime1.ForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime1.Location = new Point(0, 0);
			this.rbTime1.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59624);
			this.rbTime1.Size = new Size(16, 16);
			this.rbTime1.TabIndex = 92;
			this.rbTime1.TabStop = true;
			this.rbTime1.Tag = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(9586);
			this.rbTime1.TextForeColor = Color.FromArgb(155, 155, 155);
			this.rbTime1.UseVisualStyleBackColor = true;
			this.lblTimeCustom.AutoSize = true;
			this.lblTimeCustom.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTimeCustom.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTimeCustom.Location = new Point(327, 6);
			this.lblTimeCustom.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59650);
			this.lblTimeCustom.Size = new Size(51, 20);
			this.lblTimeCustom.TabIndex = 90;
			this.lblTimeCustom.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(34196);
			this.lblTime4.AutoSize = true;
			this.lblTime4.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTime4.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTime4.Location = new Point(245, 6);
			this.lblTime4.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59686);
			this.lblTime4.Size = new Size(53, 20);
			this.lblTime4.TabIndex = 89;
			this.lblTime4.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59714);
			this.lblTime3.AutoSize = true;
			this.lblTime3.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTime3.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTime3.Location = new Point(164, 6);
			this.lblTime3.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59726);
			this.lblTime3.Size = new Size(53, 20);
			this.lblTime3.TabIndex = 88;
			this.lblTime3.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59754);
			this.lblTime1.AutoSize = true;
			this.lblTime1.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTime1.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTime1.Location = new Point(3, 6);
			this.lblTime1.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59766);
			this.lblTime1.Size = new Size(53, 20);
			this.lblTime1.TabIndex = 86;
			this.lblTime1.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59794);
			this.lblDivider1.AutoSize = true;
			this.lblDivider1.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblDivider1.ForeColor = Color.FromArgb(86, 89, 101);
			this.lblDivider1.Location = new Point(360, 175);
			this.lblDivider1.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(18432);
			this.lblDivider1.Size = new Size(31, 31);
			this.lblDivider1.TabIndex = 97;
			this.lblDivider1.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59806);
			this.picRts.Image = Properties.Resources.game_type_off;
			this.picRts.Location = new Point(105, 65);
			this.picRts.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59812);
			this.picRts.Size = new Size(106, 113);
			this.picRts.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picRts.TabIndex = 96;
			this.picRts.TabStop = false;
			this.picRts.Click += new EventHandler(this.Rts_Click);
			this.picRts.MouseEnter += new EventHandler(this.Rts_MouseEnter);
			this.picRts.MouseLeave += new EventHandler(this.Rts_MouseLeave);
			this.picFps.Image = Properties.Resources.game_type_off;
			this.picFps.Location = new Point(535, 65);
			this.picFps.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59826);
			this.picFps.Size = new Size(106, 113);
			this.picFps.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picFps.TabIndex = 94;
			this.picFps.TabStop = false;
			this.picFps.Click += new EventHandler(this.Fps_Click);
			this.picFps.MouseEnter += new EventHandler(this.Fps_MouseEnter);
			this.picFps.MouseLeave += new EventHandler(this.Fps_MouseLeave);
			this.lblChooseMode.AutoSize = true;
			this.lblChooseMode.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblChooseMode.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblChooseMode.Location = new Point(328, 38);
			this.lblChooseMode.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(13886);
			this.lblChooseMode.Size = new Size(93, 20);
			this.lblChooseMode.TabIndex = 93;
			this.lblChooseMode.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59840);
			this.lblDivider2.AutoSize = true;
			this.lblDivider2.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblDivider2.ForeColor = Color.FromArgb(86, 89, 101);
			this.lblDivider2.Location = new Point(360, 252);
			this.lblDivider2.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(13856);
			this.lblDivider2.Size = new Size(31, 31);
			this.lblDivider2.TabIndex = 92;
			this.lblDivider2.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59806);
			this.switchTimeLimit.ClickChangeSwitch = true;
			this.switchTimeLimit.Location = new Point(184, 227);
			this.switchTimeLimit.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59856);
			this.switchTimeLimit.Size = new Size(42, 20);
			this.switchTimeLimit.Switch = false;
			this.switchTimeLimit.TabIndex = 85;
			this.switchTimeLimit.Click1 += new EventHandler(this.switchTimeLimit_Click);
			this.lblTimeLimit.AutoSize = true;
			this.lblTimeLimit.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTimeLimit.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTimeLimit.Location = new Point(118, 226);
			this.lblTimeLimit.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(19168);
			this.lblTimeLimit.Size = new Size(65, 20);
			this.lblTimeLimit.TabIndex = 84;
			this.lblTimeLimit.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59880);
			this.picStart.BackColor = Color.Transparent;
			this.picStart.Image = Properties.Resources.start_on;
			this.picStart.Location = new Point(326, 285);
			this.picStart.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59892);
			this.picStart.Size = new Size(99, 44);
			this.picStart.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picStart.TabIndex = 42;
			this.picStart.TabStop = false;
			this.picStart.Click += new EventHandler(this.picStart_Click);
			this.picStart.MouseEnter += new EventHandler(this.picStart_MouseEnter);
			this.picStart.MouseLeave += new EventHandler(this.picStart_MouseLeave);
			this.lblStartTitle.AutoSize = true;
			this.lblStartTitle.BackColor = Color.Transparent;
			this.lblStartTitle.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblStartTitle.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblStartTitle.Location = new Point(326, 0);
			this.lblStartTitle.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59916);
			this.lblStartTitle.Size = new Size(96, 28);
			this.lblStartTitle.TabIndex = 74;
			this.lblStartTitle.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59952);
			this.panelTraining.BackColor = Color.Transparent;
			this.panelTraining.Controls.Add(this.lblTrainingTime);
			this.panelTraining.Controls.Add(this.lblGameMode);
			this.panelTraining.Controls.Add(this.lblTrainingTimeCaption);
			this.panelTraining.Controls.Add(this.lblGameModeCaption);
			this.panelTraining.Controls.Add(this.btnCancel);
			this.panelTraining.Controls.Add(this.lblPauseDivider);
			this.panelTraining.Controls.Add(this.panelPause);
			this.panelTraining.Controls.Add(this.panelStop);
			this.panelTraining.Controls.Add(this.lblElapsed);
			this.panelTraining.Controls.Add(this.lblTrainingTitle);
			this.panelTraining.Location = new Point(12, 18);
			this.panelTraining.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59964);
			this.panelTraining.Size = new Size(755, 338);
			this.panelTraining.TabIndex = 80;
			this.panelTraining.Visible = false;
			this.lblTrainingTime.BackColor = Color.Transparent;
			this.lblTrainingTime.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTrainingTime.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTrainingTime.Location = new Point(404, 268);
			this.lblTrainingTime.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(59994);
			this.lblTrainingTime.Size = new Size(108, 22);
			this.lblTrainingTime.TabIndex = 86;
			this.lblTrainingTime.TextAlign = ContentAlignment.MiddleCenter;
			this.lblGameMode.BackColor = Color.Transparent;
			this.lblGameMode.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblGameMode.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblGameMode.Location = new Point(215, 268);
			this.lblGameMode.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60016);
			this.lblGameMode.Size = new Size(159, 22);
			this.lblGameMode.TabIndex = 85;
			this.lblGameMode.TextAlign = ContentAlignment.MiddleCenter;
			this.lblTrainingTimeCaption.AutoSize = true;
			this.lblTrainingTimeCaption.BackColor = Color.Transparent;
			this.lblTrainingTimeCaption.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTrainingTimeCaption.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTrainingTimeCaption.Location = new Point(432, 237);
			this.lblTrainingTimeCaption.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(13280);
			this.lblTrainingTimeCaption.Size = new Size(56, 17);
			this.lblTrainingTimeCaption.TabIndex = 84;
			this.lblTrainingTimeCaption.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60042);
			this.lblGameModeCaption.AutoSize = true;
			this.lblGameModeCaption.BackColor = Color.Transparent;
			this.lblGameModeCaption.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblGameModeCaption.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblGameModeCaption.Location = new Point(266, 237);
			this.lblGameModeCaption.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(15164);
			this.lblGameModeCaption.Size = new Size(56, 17);
			this.lblGameModeCaption.TabIndex = 83;
			this.lblGameModeCaption.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(27098);
			this.btnCancel.ButtonText = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60054);
			this.btnCancel.Location = new Point(324, 186);
			this.btnCancel.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60066);
			this.btnCancel.Size = new Size(106, 28);
			this.btnCancel.TabIndex = 82;
			this.btnCancel.TextNormalColor = Color.FromArgb(86, 89, 101);
			this.btnCancel.TextSize = 12f;
			this.btnCancel.CommonButtonClick += new CommonButton.CButtonClick(this.btnCancel_Click);
			this.lblPauseDivider.BackColor = Color.FromArgb(49, 49, 49);
			this.lblPauseDivider.Location = new Point(375, 108);
			this.lblPauseDivider.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(15282);
			this.lblPauseDivider.Size = new Size(5, 45);
			this.lblPauseDivider.TabIndex = 81;
			this.panelPause.BackgroundImageLayout = ImageLayout.Stretch;
			this.panelPause.Controls.Add(this.panelPauseRight);
			this.panelPause.Controls.Add(this.panelPauseLeft);
			this.panelPause.Location = new Point(276, 100);
			this.panelPause.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60098);
			this.panelPause.Size = new Size(60, 60);
			this.panelPause.TabIndex = 80;
			this.panelPause.Click += new EventHandler(this.panelPause_Click);
			this.panelPause.MouseEnter += new EventHandler(this.Button_MouseEnter);
			this.panelPause.MouseLeave += new EventHandler(this.Button_MouseLeave);
			this.panelPauseRight.BorderColor = Color.FromArgb(204, 204, 204);
			this.panelPauseRight.Location = new Point(42, 0);
			this.panelPauseRight.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60116);
			this.panelPauseRight.Radius = 15;
			this.panelPauseRight.RectColor = Color.FromArgb(204, 204, 204);
			this.panelPauseRight.Size = new Size(18, 60);
			this.panelPauseRight.TabIndex = 81;
			this.panelPauseRight.Click += new EventHandler(this.panelPause_Click);
			this.panelPauseRight.MouseEnter += new EventHandler(this.Button_MouseEnter);
			this.panelPauseRight.MouseLeave += new EventHandler(this.Button_MouseLeave);
			this.panelPauseLeft.BorderColor = Color.FromArgb(204, 204, 204);
			this.panelPauseLeft.Location = new Point(0, 0);
			this.panelPauseLeft.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60136);
			this.panelPauseLeft.Radius = 15;
			this.panelPauseLeft.RectColor = Color.FromArgb(204, 204, 204);
			this.panelPauseLeft.Size = new Size(18, 60);
			this.panelPauseLeft.TabIndex = 80;
			this.panelPauseLeft.Click += new EventHandler(this.panelPause_Click);
			this.panelPauseLeft.MouseEnter += new EventHandler(this.Button_MouseEnter);
			this.panelPauseLeft.MouseLeave += new EventHandler(this.Button_MouseLeave);
			this.panelStop.BorderColor = Color.FromArgb(204, 204, 204);
			this.panelStop.Location = new Point(414, 100);
			this.panelStop.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60156);
			this.panelStop.Radius = 18;
			this.panelStop.RectColor = Color.FromArgb(204, 204, 204);
			this.panelStop.Size = new Size(60, 60);
			this.panelStop.TabIndex = 79;
			this.panelStop.Click += new EventHandler(this.panelStop_Click);
			this.panelStop.MouseEnter += new EventHandler(this.Button_MouseEnter);
			this.panelStop.MouseLeave += new EventHandler(this.Button_MouseLeave);
			this.lblElapsed.BackColor = Color.Transparent;
			this.lblElapsed.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 21.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblElapsed.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblElapsed.Location = new Point(306, 38);
			this.lblElapsed.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60172);
			this.lblElapsed.Size = new Size(143, 36);
			this.lblElapsed.TabIndex = 76;
			this.lblElapsed.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(16714);
			this.lblElapsed.TextAlign = ContentAlignment.MiddleCenter;
			this.lblTrainingTitle.AutoSize = true;
			this.lblTrainingTitle.BackColor = Color.Transparent;
			this.lblTrainingTitle.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTrainingTitle.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblTrainingTitle.Location = new Point(339, 0);
			this.lblTrainingTitle.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(15266);
			this.lblTrainingTitle.Size = new Size(75, 28);
			this.lblTrainingTitle.TabIndex = 75;
			this.lblTrainingTitle.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60204);
			this.lblLine.BackColor = Color.FromArgb(200, 86, 89, 101);
			this.lblLine.Location = new Point(40, 359);
			this.lblLine.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(13370);
			this.lblLine.Size = new Size(705, 1);
			this.lblLine.TabIndex = 81;
			this.panelMain.BackColor = Color.Transparent;
			this.panelMain.Controls.Add(this.btnOpenFile);
			this.panelMain.Controls.Add(this.btnDataType);
			this.panelMain.Controls.Add(this.lblLine);
			this.panelMain.Controls.Add(this.panelStart);
			this.panelMain.Controls.Add(this.panelHint);
			this.panelMain.Controls.Add(this.panelTraining);
			this.panelMain.Location = new Point(0, 0);
			this.panelMain.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60214);
			this.panelMain.Size = new Size(779, 477);
			this.panelMain.TabIndex = 82;
			this.panelResult.BackColor = Color.Transparent;
			this.panelResult.Controls.Add(this.lblResultTitle);
			this.panelResult.Controls.Add(this.btnBack);
			this.panelResult.Location = new Point(0, 487);
			this.panelResult.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(42494);
			this.panelResult.Size = new Size(779, 477);
			this.panelResult.TabIndex = 83;
			this.lblResultTitle.AutoSize = true;
			this.lblResultTitle.BackColor = Color.Transparent;
			this.lblResultTitle.Font = new Font(q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblResultTitle.ForeColor = Color.FromArgb(204, 204, 204);
			this.lblResultTitle.Location = new Point(346, 18);
			this.lblResultTitle.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(13446);
			this.lblResultTitle.Size = new Size(96, 28);
			this.lblResultTitle.TabIndex = 77;
			this.lblResultTitle.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(40444);
			this.btnBack.ButtonText = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60238);
			this.btnBack.EnterColor = Color.Transparent;
			this.btnBack.FontColor = Color.White;
			this.btnBack.Location = new Point(623, 33);
			this.btnBack.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60250);
			this.btnBack.NormalColor = Color.Transparent;
			this.btnBack.Radius = 15;
			this.btnBack.RectColor = Color.FromArgb(248, 37, 70);
			this.btnBack.Size = new Size(81, 27);
			this.btnBack.TabIndex = 1;
			this.btnBack.TextSize = 9f;
			this.btnBack.CommonButtonClick += new EventHandler(this.btnBack_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Properties.Resources.背景_102;
			base.ClientSize = new Size(796, 974);
			base.Controls.Add(this.panelResult);
			base.Controls.Add(this.panelMain);
			base.Margin = new Padding(4);
			base.Name = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60272);
			this.Text = q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(60272);
			base.FormClosing += new FormClosingEventHandler(this.TrainingStartZhubo_FormClosing);
			base.Load += new EventHandler(this.TrainingStartZhubo_Load);
			base.VisibleChanged += new EventHandler(this.TrainingStartZhubo_VisibleChanged);
			this.panelHint.ResumeLayout(false);
			this.panelHint.PerformLayout();
			this.panelStart.ResumeLayout(false);
			this.panelStart.PerformLayout();
			((ISupportInitialize)this.picMoba).EndInit();
			this.panelTime.ResumeLayout(false);
			this.panelTime.PerformLayout();
			this.panelTimeLine.ResumeLayout(false);
			((ISupportInitialize)this.picRts).EndInit();
			((ISupportInitialize)this.picFps).EndInit();
			((ISupportInitialize)this.picStart).EndInit();
			this.panelTraining.ResumeLayout(false);
			this.panelTraining.PerformLayout();
			this.panelPause.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.panelResult.ResumeLayout(false);
			this.panelResult.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

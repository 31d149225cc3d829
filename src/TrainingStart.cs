/*
 * Starts and stops a measurement session through the shared AppData.TrainingEngine, and picks
 * which of two small windows, MiniForm or zhiboForm, is held in AppData.MINI_FORM. picStart_Click
 * switches between starting (new engine, mini window shown, 125 ms timer started) and stopping
 * (elapsed time recorded, engine stopped, mini window hidden and zeroed, timer stopped). While
 * running, timerFrmMain_Tick feeds the mini window, pushing the engine's instant values on every
 * eighth tick, and tears the session down if it finds the engine stopped. The two tab labels
 * replace the mini window with the other kind and keep AppData.IS_ZHIBO in step, because every
 * cast of AppData.MINI_FORM in this class is chosen by that flag. _lockerRefreshUI is held by the
 * tick and by both tab handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Et_Common;
using System.Diagnostics;
using DeviceManage.Properties;

namespace DeviceManage
{
  /// <summary>
  /// FrmTraining must be set before btnSave_Click or the stop branch of picStart_Click runs, since
  /// both call _frmTraining.ShowTrainingTest directly.
  /// </summary>
  public class TrainingStart : FormBase
  {
    /// <summary>
    /// Lock held by timerFrmMain_Tick, lblMiniTraining_Click and lblRsvTraining_Click around their
    /// work on AppData.MINI_FORM and the tab highlight.
    /// </summary>
    private object _lockerRefreshUI = new object();
    private Training _frmTraining;
    /// <summary>
    /// Tick phase kept in 0..7; phase 0 triggers a full data push. At the 125 ms interval, 8 ticks
    /// make one push about every second.
    /// </summary>
    private int _counter = 0;
    /// <summary>
    /// Set when picStart_Click starts a session and read when it stops one, to compute
    /// RealTrainingTime.
    /// </summary>
    private DateTime _startTime;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panelMode;
    private System.Windows.Forms.RadioButton rdoLive;
    private System.Windows.Forms.RadioButton rdoTest;
    private System.Windows.Forms.Panel panelTraining;
    private System.Windows.Forms.Panel panelTime;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.RadioButton rbRdo15;
    private System.Windows.Forms.TextBox txtTimeDefine;
    private System.Windows.Forms.RadioButton rbRdo25;
    private System.Windows.Forms.RadioButton rbRdoDefine;
    private System.Windows.Forms.RadioButton rbRdo20;
    private System.Windows.Forms.RadioButton rbRdo30;
    private System.Windows.Forms.Button btnTraining;
    private System.Windows.Forms.Label lblTrainingTime;
    private System.Windows.Forms.Panel panelGameType;
    private System.Windows.Forms.Label lblGameType;
    private System.Windows.Forms.RadioButton rbRts;
    private System.Windows.Forms.RadioButton rbMoba;
    private System.Windows.Forms.RadioButton rbFps;
    private System.Windows.Forms.PictureBox picStart;
    private System.Windows.Forms.Timer timerFrmMain;
    private System.Windows.Forms.Label lblTestDesc;
    private System.Windows.Forms.Label lblLineBottom;
    private System.Windows.Forms.Label lblTestTip;
    private System.Windows.Forms.Label lblLineTop;
    private PanelEx panelEx5;
    private System.Windows.Forms.Label lblMiniTraining;
    private PanelEx panelEx2;
    private System.Windows.Forms.Label lblRsvTraining;
    private System.Windows.Forms.PictureBox picShowEmotion;
    private System.Windows.Forms.Label label2;

    #region 构造

    public TrainingStart()
    {
      InitializeComponent();
    }

    #endregion

    #region public 

    /// <summary>
    /// Write-only; the Training form told to show its results after a session is started here or
    /// stopped by hand.
    /// </summary>
    public Training FrmTraining
    {
      set
      {
        this._frmTraining = value;
      }
    }

    #endregion

    /// <summary>
    /// Builds a fresh engine from the radio choices and starts it, then shows the mini window,
    /// calls ShowTrainingTest and closes this form. Any validation failure shows a dialog and
    /// returns before StartTraining.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      AppData.TrainingEngine = new TrainingHandle();

      if (!rbRts.Checked && !rbMoba.Checked && !rbFps.Checked)
      {
        AppData.CustomMessageBox.ShowDialog("提示", "请设置游戏类型！");
        return;
      }
      if (rbRts.Checked)
      {
        AppData.TrainingEngine.GameMode = GameModeEnum.RTS;
      }
      else if (rbMoba.Checked)
      {
        AppData.TrainingEngine.GameMode = GameModeEnum.MOBA;
      }
      else if (rbFps.Checked)
      {
        AppData.TrainingEngine.GameMode = GameModeEnum.FPS;
      }

      // Tag "Y" comes from btnTraining_Click and means a time limit is on; otherwise TrainingTime
      // is set to -1.
      if (btnTraining.Tag != null && btnTraining.Tag.ToString() == "Y")
      {
        if (rbRdo15.Checked)
        {
          AppData.TrainingEngine.TrainingTime = 15;
        }
        else if (rbRdo20.Checked)
        {
          AppData.TrainingEngine.TrainingTime = 20;
        }
        else if (rbRdo25.Checked)
        {
          AppData.TrainingEngine.TrainingTime = 25;
        }
        else if (rbRdo30.Checked)
        {
          AppData.TrainingEngine.TrainingTime = 30;
        }
        else if (rbRdoDefine.Checked)
        {
          // Custom minutes must fall in 1..1440 (24 * 60). "90" passes; "0" or "1500" shows a
          // dialog and returns without starting.
          AppData.TrainingEngine.TrainingTime = PubFun.ParseInt(txtTimeDefine.Text);
          if (AppData.TrainingEngine.TrainingTime <= 0)
          {
            AppData.CustomMessageBox.ShowDialog("提示", "请设置正确的训练时间！");
            return;
          }
          if (AppData.TrainingEngine.TrainingTime > 24 * 60)
          {
            AppData.CustomMessageBox.ShowDialog("提示", "训练时间请设置小于1440分钟！");
            return;
          }
        }
      }
      else
      {
        AppData.TrainingEngine.TrainingTime = -1;
      }

      // Any state other than rdoTest checked, including rdoLive, gives LiveMode.
      if (rdoTest.Checked)
      {
        AppData.TrainingEngine.TrainingMode = TrainingModeEnum.TestMode;
      }
      else
      {
        AppData.TrainingEngine.TrainingMode = TrainingModeEnum.LiveMode;
      }

      // 启动引擎

      AppData.TrainingEngine.StartTraining();
      // 启动窗体
      if (AppData.MINI_FORM != null)
      {
        AppData.MINI_FORM.Show();
        if (AppData.IS_ZHIBO)
        {
          ((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
        }
        else
        {
          ((MiniForm)AppData.MINI_FORM).SetMenuStatus();
        }
      }
      // 启动训练界面统计
      _frmTraining.ShowTrainingTest();
      // 关闭本窗体
      this.Close();
    }

    /// <summary>
    /// The text box and its unit label appear only while the custom-time option is checked.
    /// </summary>
    private void rdoDefine_CheckedChanged(object sender, EventArgs e)
    {
      txtTimeDefine.Visible = rbRdoDefine.Checked;
      label7.Visible = rbRdoDefine.Checked;
    }

    /// <summary>
    /// Flips Tag between "Y" and "N", enabling panelTime and relabelling the button to match. The
    /// designer starts it at "N" with panelTime disabled.
    /// </summary>
    private void btnTraining_Click(object sender, EventArgs e)
    {
      if (btnTraining.Tag != null && btnTraining.Tag.ToString() == "Y")
      {
        btnTraining.Text = "打开";
        panelTime.Enabled = false;
        btnTraining.Tag = "N";
      }
      else
      {
        btnTraining.Text = "关闭";
        panelTime.Enabled = true;
        btnTraining.Tag = "Y";
      }

    }

    /// <summary>
    /// Starts when there is no engine or it is stopped; otherwise stops. Both paths report to
    /// CsharpToHtml2_0.GetSCData, with 1 as the first argument on start and 0 on stop.
    /// </summary>
    private void picStart_Click(object sender, EventArgs e)
    {
      if (AppData.TrainingEngine == null
          || AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Stop)
      {
        //标准测试
        AppData.TrainingEngine = new TrainingHandle();
        AppData.TrainingEngine.StartTraining();
        // Resets the mouse tick, so the tick handler's 3000 ms idle check counts from the moment
        // of start.
        AppData.LastMouseTickCount = Environment.TickCount;
        _startTime = DateTime.Now;
        AppData.MAIN_FORM.ChangeWindowsMode();
        if (AppData.MINI_FORM != null)
        {
          AppData.MINI_FORM.Show();
          if (AppData.IS_ZHIBO)
          {
            ((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
            // Only in zhibo mode with SKY_CUSTOM_MADE set does this launch an executable from the
            // application base folder, and only if the file exists.
            if (AppData.SKY_CUSTOM_MADE)
            {
              string skyQQPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase
                          + "MitalixCidou.exe";
              if (FileHelper.IsExistFile(skyQQPath))
              {

                Process.Start(skyQQPath);
              }
            }
          }
          else
          {
            ((MiniForm)AppData.MINI_FORM).SetMenuStatus();
          }
        }
        picStart.Image = Resources.结束测试;
        // The timer is started only here; the load handler stops the timer that the designer
        // enables.
        timerFrmMain.Start();

        CsharpToHtml2_0.GetSCData(1, 0, 0, 0, 0);
      }
      else
      {
        // Must be read before StopTraining. A session started 330 s earlier gives a TimeSpan of
        // 330 s.
        AppData.TrainingEngine.RealTrainingTime = DateTime.Now - _startTime;
        AppData.TrainingEngine.StopTraining();
        if (AppData.MINI_FORM != null)
        {
          AppData.MINI_FORM.Hide();
          // Zeros the display with UpdateUI(0, 0, 0, 0, 0) and refreshes its menu state while it
          // is hidden.
          if (AppData.IS_ZHIBO)
          {
            ((zhiboForm)AppData.MINI_FORM).UpdateUI(0, 0, 0, 0, 0);
            ((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
          }
          else
          {
            ((MiniForm)AppData.MINI_FORM).UpdateUI(0, 0, 0, 0, 0);
            ((MiniForm)AppData.MINI_FORM).SetMenuStatus();
          }
        }
        picStart.Image = Resources.开始测试;
        timerFrmMain.Stop();
        _counter = 0;
        AppData.MAIN_FORM.ResetApm();
        picShowEmotion.Image = null;
        //标准停止
        CsharpToHtml2_0.GetSCData(0, 0, 0, 0, 0);
        _frmTraining.ShowTrainingTest();
      }
    }

    /// <summary>
    /// Runs every 125 ms while a session is active. TrainingEngine is read without a null check, so
    /// the timer must only run after picStart_Click has created an engine.
    /// </summary>
    private void timerFrmMain_Tick(object sender, EventArgs e)
    {
      lock (_lockerRefreshUI)
      {
        if (AppData.MINI_FORM != null)
        {
          // Restarts a stopped engine once 3000 ms have passed since LastMouseTickCount. For
          // example, last 10000 and now 13200 gives 3200, so it restarts and the mark moves to
          // 13200.
          if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Stop
            && (Environment.TickCount - AppData.LastMouseTickCount >= 3000))
          {
            AppData.TrainingEngine.StartTraining();
            AppData.LastMouseTickCount = Environment.TickCount;
          }
          // Keeps the counter in 0..7 before use; the increment at the end of the block takes it
          // to 8, and the next tick wraps it to 0.
          _counter %= 8;
          if (AppData.IS_ZHIBO)
          {
            try
            {
              // On ticks 1..7 only the phase is passed. On tick 0 the four instant values are sent
              // and then cleared, so each push covers roughly the previous eight ticks.
              if (_counter != 0)
              {
                ((zhiboForm)AppData.MINI_FORM).UpdateUI(_counter);
              }
              else
              {
                ((zhiboForm)AppData.MINI_FORM).UpdateUI(AppData.TrainingEngine.InstantKeyboardApm,   //分钟操作频率
                  AppData.TrainingEngine.InstantMouseApm,
                  AppData.TrainingEngine.InstantHeartRate,
                  AppData.TrainingEngine.InstantAcceleration,
                  _counter);
                AppData.TrainingEngine.ClearInstantData();
              }
            }
            catch (Exception ex)
            { }

            // Re-syncs the tab highlight to the current window kind, but only when the wrong tab
            // shows it (radius 0).
            if (panelEx2.Radius <= 0)
            {
              lblMiniTraining.ForeColor = Color.White;
              panelEx5.Radius = 0;
              lblRsvTraining.ForeColor = AppData.LABEL_ENTER_COLOR;
              panelEx2.Radius = 10;
            }
          }
          else
          {
            try
            {
              if (_counter != 0)
              {
                ((MiniForm)AppData.MINI_FORM).UpdateUI(_counter);
              }
              else
              {
                ((MiniForm)AppData.MINI_FORM).UpdateUI(AppData.TrainingEngine.InstantKeyboardApm,   //分钟操作频率
                  AppData.TrainingEngine.InstantMouseApm,
                  AppData.TrainingEngine.InstantHeartRate,
                  AppData.TrainingEngine.InstantAcceleration,
                  _counter);
                AppData.TrainingEngine.ClearInstantData();
              }
            }
            catch (Exception ex)
            { }

            if (panelEx5.Radius <= 0)
            {
              lblMiniTraining.ForeColor = AppData.LABEL_ENTER_COLOR;
              panelEx5.Radius = 10;
              lblRsvTraining.ForeColor = Color.White;
              panelEx2.Radius = 0;
            }
          }
          _counter++;
        }
        // Runs even when MINI_FORM is null. If the engine is stopped here, it does the same
        // teardown as a manual stop, except that it sets no RealTrainingTime and does not call
        // ShowTrainingTest.
        if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Stop)
        {
          if (AppData.MINI_FORM != null)
          {
            AppData.MINI_FORM.Hide();
            if (AppData.IS_ZHIBO)
            {
              ((zhiboForm)AppData.MINI_FORM).UpdateUI(0, 0, 0, 0, 0);
              ((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
            }
            else
            {
              ((MiniForm)AppData.MINI_FORM).UpdateUI(0, 0, 0, 0, 0);
              ((MiniForm)AppData.MINI_FORM).SetMenuStatus();
            }
          }
          picStart.Image = Resources.开始测试;
          timerFrmMain.Stop();
          _counter = 0;
          AppData.MAIN_FORM.ResetApm();
          picShowEmotion.Image = null;

          //强制停止
          CsharpToHtml2_0.GetSCData(0, 0, 0, 0, 0);
        }
      }
    }

    /// <summary>
    /// The designer sets Enabled = true, so the timer is stopped here until a session starts.
    /// </summary>
    private void TrainingStart_Load(object sender, EventArgs e)
    {
      timerFrmMain.Stop();
    }

    /// <summary>
    /// Highlights the normal tab and, if needed, swaps in a MiniForm. A replacement is shown only
    /// if the old window was visible; a first creation stays hidden. Exceptions are swallowed.
    /// </summary>
    private void lblMiniTraining_Click(object sender, EventArgs e)
    {
      lock (_lockerRefreshUI)
      {
        lblMiniTraining.ForeColor = AppData.LABEL_ENTER_COLOR;
        panelEx5.Radius = 10;
        lblRsvTraining.ForeColor = Color.White;
        panelEx2.Radius = 0;
        try
        {
          if (AppData.MINI_FORM != null)
          {
            // The position is saved only if a coordinate is positive: (0,120) is stored, (0,0) or
            // (-5,-3) is not.
            if (AppData.MINI_FORM.Location.X > 0
              || AppData.MINI_FORM.Location.Y > 0)
            {
              PubFun.SetValue("mini_x", AppData.MINI_FORM.Location.X.ToString());
              PubFun.SetValue("mini_y", AppData.MINI_FORM.Location.Y.ToString());
            }
            // Nothing is replaced if a MiniForm is already present; only the saved position and
            // highlight change.
            if (!(AppData.MINI_FORM is MiniForm))
            {
              // 正常
              if (AppData.MINI_FORM.Visible)
              {
                // The old window is closed and disposed before the new one is created, and
                // IS_ZHIBO is cleared so the casts elsewhere select MiniForm.
                AppData.MINI_FORM.Close();
                AppData.MINI_FORM.Dispose();
                AppData.MINI_FORM = null;
                AppData.MINI_FORM = new MiniForm(AppData.MAIN_FORM);
                AppData.IS_ZHIBO = false;
                AppData.MINI_FORM.Show();
              }
              else
              {
                AppData.MINI_FORM.Close();
                AppData.MINI_FORM.Dispose();
                AppData.MINI_FORM = null;
                AppData.MINI_FORM = new MiniForm(AppData.MAIN_FORM);
                AppData.IS_ZHIBO = false;
                ((MiniForm)AppData.MINI_FORM).SetMenuStatus();

              }
            }
          }
          else
          {
            AppData.MINI_FORM = new MiniForm(AppData.MAIN_FORM);
            AppData.IS_ZHIBO = false;
            AppData.MINI_FORM.Hide();
            ((MiniForm)AppData.MINI_FORM).SetMenuStatus();
          }
        }
        catch (Exception ex)
        {
          
        }
        return;
      }
    }

    /// <summary>
    /// Mirror of lblMiniTraining_Click for zhiboForm, with IS_ZHIBO set true. It also launches the
    /// executable when SKY_CUSTOM_MADE is set, on the visible-replacement and first-creation paths
    /// but not the hidden-replacement one.
    /// </summary>
    private void lblRsvTraining_Click(object sender, EventArgs e)
    {
      lock (_lockerRefreshUI)
      {
        lblMiniTraining.ForeColor = Color.White;
        panelEx5.Radius = 0;
        lblRsvTraining.ForeColor = AppData.LABEL_ENTER_COLOR;
        panelEx2.Radius = 10;

        
        try
        {
          if (AppData.MINI_FORM != null)
          {
            if (AppData.MINI_FORM.Location.X > 0
              || AppData.MINI_FORM.Location.Y > 0)
            {
              PubFun.SetValue("mini_x", AppData.MINI_FORM.Location.X.ToString());
              PubFun.SetValue("mini_y", AppData.MINI_FORM.Location.Y.ToString());
            }
            // A zhiboForm already present is kept; only the position is saved and the tab
            // highlighted.
            if (!(AppData.MINI_FORM is zhiboForm))
            {
              // 直播
              if (AppData.MINI_FORM.Visible)
              {
                AppData.MINI_FORM.Close();
                AppData.MINI_FORM.Dispose();
                AppData.MINI_FORM = null;
                AppData.MINI_FORM = new zhiboForm(AppData.MAIN_FORM);
                AppData.IS_ZHIBO = true;
                AppData.MINI_FORM.Show();

                if (AppData.SKY_CUSTOM_MADE)
                {
                  string skyQQPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase
                                  + "MitalixCidou.exe";
                  if (FileHelper.IsExistFile(skyQQPath))
                  {

                    Process.Start(skyQQPath);
                  }
                }
              }
              else
              {
                AppData.MINI_FORM.Close();
                AppData.MINI_FORM.Dispose();
                AppData.MINI_FORM = null;
                AppData.MINI_FORM = new zhiboForm(AppData.MAIN_FORM);
                AppData.IS_ZHIBO = true;
                ((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
              }
            }
          }
          else
          {
            AppData.MINI_FORM = new zhiboForm(AppData.MAIN_FORM);
            AppData.IS_ZHIBO = true;
            AppData.MINI_FORM.Hide();
            ((zhiboForm)AppData.MINI_FORM).SetMenuStatus();
            if (AppData.SKY_CUSTOM_MADE)
            {
              string skyQQPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase
                              + "MitalixCidou.exe";
              if (FileHelper.IsExistFile(skyQQPath))
              {

                Process.Start(skyQQPath);
              }
            }
          }
        }
        catch (Exception ex)
        {
          
        }
        return;
      }
    }

    /// <summary>
    /// Also wired to picStart and lblRsvTraining, so all three show the hand cursor.
    /// </summary>
    private void lblMiniTraining_MouseEnter(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Hand;
    }

    private void lblMiniTraining_MouseLeave(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Opens the guide PDF in the startup folder through the shell if it exists; otherwise shows an
    /// install prompt.
    /// </summary>
    private void label2_Click(object sender, EventArgs e)
    {
      string skyQQPath = Application.StartupPath
                              + "\\驱动使用指南.pdf";
      if (FileHelper.IsExistFile(skyQQPath))
      {

        Process.Start(skyQQPath);
      }
      else
      {
        AppData.CustomMessageBox.ShowDialog("提示", "请安装易跑于驱动后，进行测试！");
      }
    }

    private void label2_MouseEnter(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Hand;
    }

    private void label2_MouseLeave(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Default;
    }

    private void TrainingStart_FormClosing(object sender, FormClosingEventArgs e)
    {
      timerFrmMain.Stop();
    }

    /// <summary>
    /// Enabled only when a mouse is selected (index 0 or above) and its entry's model is 0. The ||
    /// short-circuits, so index -1 never reaches MouseConfigTab.
    /// </summary>
    private void TrainingStart_VisibleChanged(object sender, EventArgs e)
    {
      if (this.Visible)
      {
        if (AppData.CurMouseIndex < 0 || AppData.MouseConfigTab[AppData.CurMouseIndex].model != 0)
        {
          this.Enabled = false;
        }
        else
        {
          this.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Disposes the designer container, which holds timerFrmMain.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Defaults set here: rbRts, rbRdo15 and rdoTest are checked, btnTraining.Tag is "N", and
    /// panelEx5 has radius 10 so the normal tab starts highlighted. btnSave, panelMode,
    /// panelTraining and panelGameType are hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.timerFrmMain = new System.Windows.Forms.Timer(this.components);
      this.lblTestTip = new System.Windows.Forms.Label();
      this.lblLineBottom = new System.Windows.Forms.Label();
      this.lblTestDesc = new System.Windows.Forms.Label();
      this.picShowEmotion = new System.Windows.Forms.PictureBox();
      this.picStart = new System.Windows.Forms.PictureBox();
      this.lblLineTop = new System.Windows.Forms.Label();
      this.btnSave = new System.Windows.Forms.Button();
      this.panelMode = new System.Windows.Forms.Panel();
      this.rdoLive = new System.Windows.Forms.RadioButton();
      this.rdoTest = new System.Windows.Forms.RadioButton();
      this.panelTraining = new System.Windows.Forms.Panel();
      this.panelTime = new System.Windows.Forms.Panel();
      this.label7 = new System.Windows.Forms.Label();
      this.rbRdo15 = new System.Windows.Forms.RadioButton();
      this.txtTimeDefine = new System.Windows.Forms.TextBox();
      this.rbRdo25 = new System.Windows.Forms.RadioButton();
      this.rbRdoDefine = new System.Windows.Forms.RadioButton();
      this.rbRdo20 = new System.Windows.Forms.RadioButton();
      this.rbRdo30 = new System.Windows.Forms.RadioButton();
      this.btnTraining = new System.Windows.Forms.Button();
      this.lblTrainingTime = new System.Windows.Forms.Label();
      this.panelGameType = new System.Windows.Forms.Panel();
      this.lblGameType = new System.Windows.Forms.Label();
      this.rbRts = new System.Windows.Forms.RadioButton();
      this.rbMoba = new System.Windows.Forms.RadioButton();
      this.rbFps = new System.Windows.Forms.RadioButton();
      this.panelEx2 = new PanelEx();
      this.lblRsvTraining = new System.Windows.Forms.Label();
      this.panelEx5 = new PanelEx();
      this.lblMiniTraining = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.picShowEmotion)).BeginInit();
      this.picShowEmotion.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picStart)).BeginInit();
      this.panelMode.SuspendLayout();
      this.panelTraining.SuspendLayout();
      this.panelTime.SuspendLayout();
      this.panelGameType.SuspendLayout();
      this.panelEx2.SuspendLayout();
      this.panelEx5.SuspendLayout();
      this.SuspendLayout();
      // 
      // timerFrmMain
      // 
      this.timerFrmMain.Enabled = true;
      this.timerFrmMain.Interval = 125;
      this.timerFrmMain.Tick += new System.EventHandler(this.timerFrmMain_Tick);
      // 
      // lblTestTip
      // 
      this.lblTestTip.AutoSize = true;
      this.lblTestTip.BackColor = System.Drawing.Color.Transparent;
      this.lblTestTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblTestTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
      this.lblTestTip.Location = new System.Drawing.Point(194, 359);
      this.lblTestTip.Name = "lblTestTip";
      this.lblTestTip.Size = new System.Drawing.Size(93, 20);
      this.lblTestTip.TabIndex = 65;
      this.lblTestTip.Text = "测试说明";
      // 
      // lblLineBottom
      // 
      this.lblLineBottom.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblLineBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(135)))));
      this.lblLineBottom.Location = new System.Drawing.Point(108, 356);
      this.lblLineBottom.Name = "lblLineBottom";
      this.lblLineBottom.Size = new System.Drawing.Size(560, 1);
      this.lblLineBottom.TabIndex = 64;
      this.lblLineBottom.Text = "";
      // 
      // lblTestDesc
      // 
      this.lblTestDesc.AutoSize = true;
      this.lblTestDesc.BackColor = System.Drawing.Color.Transparent;
      this.lblTestDesc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblTestDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
      this.lblTestDesc.Location = new System.Drawing.Point(193, 383);
      this.lblTestDesc.Name = "lblTestDesc";
      this.lblTestDesc.Size = new System.Drawing.Size(398, 51);
      this.lblTestDesc.TabIndex = 43;
      this.lblTestDesc.Text = "点击开始测试，再次点击结束测试。";
      // 
      // picShowEmotion
      // 
      this.picShowEmotion.BackColor = System.Drawing.Color.Transparent;
      this.picShowEmotion.Controls.Add(this.picStart);
      this.picShowEmotion.Location = new System.Drawing.Point(0, 136);
      this.picShowEmotion.Name = "picShowEmotion";
      this.picShowEmotion.Size = new System.Drawing.Size(786, 329);
      this.picShowEmotion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picShowEmotion.TabIndex = 71;
      this.picShowEmotion.TabStop = false;
      // 
      // picStart
      // 
      this.picStart.BackColor = System.Drawing.Color.Transparent;
      this.picStart.Image = Resources.开始测试;
      this.picStart.Location = new System.Drawing.Point(296, 6);
      this.picStart.Name = "picStart";
      this.picStart.Size = new System.Drawing.Size(183, 183);
      this.picStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.picStart.TabIndex = 42;
      this.picStart.TabStop = false;
      this.picStart.Click += new System.EventHandler(this.picStart_Click);
      this.picStart.MouseEnter += new System.EventHandler(this.lblMiniTraining_MouseEnter);
      this.picStart.MouseLeave += new System.EventHandler(this.lblMiniTraining_MouseLeave);
      // 
      // lblLineTop
      // 
      this.lblLineTop.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(135)))));
      this.lblLineTop.Location = new System.Drawing.Point(108, 118);
      this.lblLineTop.Name = "lblLineTop";
      this.lblLineTop.Size = new System.Drawing.Size(560, 1);
      this.lblLineTop.TabIndex = 66;
      this.lblLineTop.Text = "";
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(23, 12);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(92, 25);
      this.btnSave.TabIndex = 40;
      this.btnSave.Text = "开始";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Visible = false;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // panelMode
      // 
      this.panelMode.Controls.Add(this.rdoLive);
      this.panelMode.Controls.Add(this.rdoTest);
      this.panelMode.Location = new System.Drawing.Point(23, 210);
      this.panelMode.Name = "panelMode";
      this.panelMode.Size = new System.Drawing.Size(87, 44);
      this.panelMode.TabIndex = 37;
      this.panelMode.Visible = false;
      // 
      // rdoLive
      // 
      this.rdoLive.AutoSize = true;
      this.rdoLive.Location = new System.Drawing.Point(7, 25);
      this.rdoLive.Name = "rdoLive";
      this.rdoLive.Size = new System.Drawing.Size(71, 16);
      this.rdoLive.TabIndex = 34;
      this.rdoLive.Text = "直播";
      this.rdoLive.UseVisualStyleBackColor = true;
      // 
      // rdoTest
      // 
      this.rdoTest.AutoSize = true;
      this.rdoTest.Checked = true;
      this.rdoTest.Location = new System.Drawing.Point(7, 3);
      this.rdoTest.Name = "rdoTest";
      this.rdoTest.Size = new System.Drawing.Size(71, 16);
      this.rdoTest.TabIndex = 33;
      this.rdoTest.TabStop = true;
      this.rdoTest.Text = "测试";
      this.rdoTest.UseVisualStyleBackColor = true;
      // 
      // panelTraining
      // 
      this.panelTraining.Controls.Add(this.panelTime);
      this.panelTraining.Controls.Add(this.btnTraining);
      this.panelTraining.Controls.Add(this.lblTrainingTime);
      this.panelTraining.Location = new System.Drawing.Point(23, 120);
      this.panelTraining.Name = "panelTraining";
      this.panelTraining.Size = new System.Drawing.Size(130, 84);
      this.panelTraining.TabIndex = 39;
      this.panelTraining.Visible = false;
      // 
      // panelTime
      // 
      this.panelTime.Controls.Add(this.label7);
      this.panelTime.Controls.Add(this.rbRdo15);
      this.panelTime.Controls.Add(this.txtTimeDefine);
      this.panelTime.Controls.Add(this.rbRdo25);
      this.panelTime.Controls.Add(this.rbRdoDefine);
      this.panelTime.Controls.Add(this.rbRdo20);
      this.panelTime.Controls.Add(this.rbRdo30);
      this.panelTime.Enabled = false;
      this.panelTime.Location = new System.Drawing.Point(136, 6);
      this.panelTime.Name = "panelTime";
      this.panelTime.Size = new System.Drawing.Size(395, 55);
      this.panelTime.TabIndex = 36;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(356, 33);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(29, 12);
      this.label7.TabIndex = 34;
      this.label7.Text = "分钟";
      this.label7.Visible = false;
      // 
      // rbRdo15
      // 
      this.rbRdo15.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.rbRdo15.Checked = true;
      this.rbRdo15.Location = new System.Drawing.Point(14, 10);
      this.rbRdo15.Name = "rbRdo15";
      this.rbRdo15.Size = new System.Drawing.Size(46, 39);
      this.rbRdo15.TabIndex = 28;
      this.rbRdo15.TabStop = true;
      this.rbRdo15.Text = "15";
      this.rbRdo15.UseVisualStyleBackColor = true;
      // 
      // txtTimeDefine
      // 
      this.txtTimeDefine.Location = new System.Drawing.Point(309, 28);
      this.txtTimeDefine.Name = "txtTimeDefine";
      this.txtTimeDefine.Size = new System.Drawing.Size(44, 21);
      this.txtTimeDefine.TabIndex = 33;
      this.txtTimeDefine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtTimeDefine.Visible = false;
      // 
      // rbRdo25
      // 
      this.rbRdo25.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.rbRdo25.Location = new System.Drawing.Point(142, 10);
      this.rbRdo25.Name = "rbRdo25";
      this.rbRdo25.Size = new System.Drawing.Size(46, 39);
      this.rbRdo25.TabIndex = 30;
      this.rbRdo25.TabStop = true;
      this.rbRdo25.Text = "25";
      this.rbRdo25.UseVisualStyleBackColor = true;
      // 
      // rbRdoDefine
      // 
      this.rbRdoDefine.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.rbRdoDefine.Location = new System.Drawing.Point(261, 10);
      this.rbRdoDefine.Name = "rbRdoDefine";
      this.rbRdoDefine.Size = new System.Drawing.Size(46, 39);
      this.rbRdoDefine.TabIndex = 32;
      this.rbRdoDefine.TabStop = true;
      this.rbRdoDefine.Text = "自定义";
      this.rbRdoDefine.UseVisualStyleBackColor = true;
      this.rbRdoDefine.CheckedChanged += new System.EventHandler(this.rdoDefine_CheckedChanged);
      // 
      // rbRdo20
      // 
      this.rbRdo20.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.rbRdo20.Location = new System.Drawing.Point(78, 10);
      this.rbRdo20.Name = "rbRdo20";
      this.rbRdo20.Size = new System.Drawing.Size(46, 39);
      this.rbRdo20.TabIndex = 29;
      this.rbRdo20.TabStop = true;
      this.rbRdo20.Text = "20";
      this.rbRdo20.UseVisualStyleBackColor = true;
      // 
      // rbRdo30
      // 
      this.rbRdo30.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.rbRdo30.Location = new System.Drawing.Point(206, 10);
      this.rbRdo30.Name = "rbRdo30";
      this.rbRdo30.Size = new System.Drawing.Size(46, 39);
      this.rbRdo30.TabIndex = 31;
      this.rbRdo30.TabStop = true;
      this.rbRdo30.Text = "30";
      this.rbRdo30.UseVisualStyleBackColor = true;
      // 
      // btnTraining
      // 
      this.btnTraining.Location = new System.Drawing.Point(66, 6);
      this.btnTraining.Name = "btnTraining";
      this.btnTraining.Size = new System.Drawing.Size(64, 57);
      this.btnTraining.TabIndex = 27;
      this.btnTraining.Tag = "N";
      this.btnTraining.Text = "打开";
      this.btnTraining.UseVisualStyleBackColor = true;
      this.btnTraining.Click += new System.EventHandler(this.btnTraining_Click);
      // 
      // lblTrainingTime
      // 
      this.lblTrainingTime.AutoSize = true;
      this.lblTrainingTime.Location = new System.Drawing.Point(12, 36);
      this.lblTrainingTime.Name = "lblTrainingTime";
      this.lblTrainingTime.Size = new System.Drawing.Size(53, 12);
      this.lblTrainingTime.TabIndex = 26;
      this.lblTrainingTime.Text = "训练时间";
      // 
      // panelGameType
      // 
      this.panelGameType.Controls.Add(this.lblGameType);
      this.panelGameType.Controls.Add(this.rbRts);
      this.panelGameType.Controls.Add(this.rbMoba);
      this.panelGameType.Controls.Add(this.rbFps);
      this.panelGameType.Location = new System.Drawing.Point(23, 43);
      this.panelGameType.Name = "panelGameType";
      this.panelGameType.Size = new System.Drawing.Size(136, 71);
      this.panelGameType.TabIndex = 38;
      this.panelGameType.Visible = false;
      // 
      // lblGameType
      // 
      this.lblGameType.AutoSize = true;
      this.lblGameType.Location = new System.Drawing.Point(12, 11);
      this.lblGameType.Name = "lblGameType";
      this.lblGameType.Size = new System.Drawing.Size(53, 12);
      this.lblGameType.TabIndex = 22;
      this.lblGameType.Text = "游戏类型";
      // 
      // rbRts
      // 
      this.rbRts.AutoSize = true;
      this.rbRts.Checked = true;
      this.rbRts.Location = new System.Drawing.Point(83, 9);
      this.rbRts.Name = "rbRts";
      this.rbRts.Size = new System.Drawing.Size(41, 16);
      this.rbRts.TabIndex = 23;
      this.rbRts.TabStop = true;
      this.rbRts.Text = "RTS";
      this.rbRts.UseVisualStyleBackColor = true;
      // 
      // rbMoba
      // 
      this.rbMoba.AutoSize = true;
      this.rbMoba.Location = new System.Drawing.Point(83, 31);
      this.rbMoba.Name = "rbMoba";
      this.rbMoba.Size = new System.Drawing.Size(47, 16);
      this.rbMoba.TabIndex = 24;
      this.rbMoba.Text = "MOBA";
      this.rbMoba.UseVisualStyleBackColor = true;
      // 
      // rbFps
      // 
      this.rbFps.AutoSize = true;
      this.rbFps.Location = new System.Drawing.Point(83, 52);
      this.rbFps.Name = "rbFps";
      this.rbFps.Size = new System.Drawing.Size(41, 16);
      this.rbFps.TabIndex = 25;
      this.rbFps.Text = "FPS";
      this.rbFps.UseVisualStyleBackColor = true;
      // 
      // panelEx2
      // 
      this.panelEx2.BackColor = System.Drawing.Color.Transparent;
      this.panelEx2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
      this.panelEx2.Controls.Add(this.lblRsvTraining);
      this.panelEx2.Location = new System.Drawing.Point(424, 50);
      this.panelEx2.Name = "panelEx2";
      this.panelEx2.Radius = 0;
      this.panelEx2.RectColor = System.Drawing.Color.Transparent;
      this.panelEx2.Size = new System.Drawing.Size(110, 47);
      this.panelEx2.TabIndex = 70;
      // 
      // lblRsvTraining
      // 
      this.lblRsvTraining.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblRsvTraining.ForeColor = System.Drawing.Color.White;
      this.lblRsvTraining.Location = new System.Drawing.Point(3, 2);
      this.lblRsvTraining.Name = "lblRsvTraining";
      this.lblRsvTraining.Size = new System.Drawing.Size(104, 42);
      this.lblRsvTraining.TabIndex = 0;
      this.lblRsvTraining.Text = "直播";
      this.lblRsvTraining.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblRsvTraining.Click += new System.EventHandler(this.lblRsvTraining_Click);
      this.lblRsvTraining.MouseEnter += new System.EventHandler(this.lblMiniTraining_MouseEnter);
      this.lblRsvTraining.MouseLeave += new System.EventHandler(this.lblMiniTraining_MouseLeave);
      // 
      // panelEx5
      // 
      this.panelEx5.BackColor = System.Drawing.Color.Transparent;
      this.panelEx5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
      this.panelEx5.Controls.Add(this.lblMiniTraining);
      this.panelEx5.Location = new System.Drawing.Point(239, 50);
      this.panelEx5.Name = "panelEx5";
      this.panelEx5.Radius = 10;
      this.panelEx5.RectColor = System.Drawing.Color.Transparent;
      this.panelEx5.Size = new System.Drawing.Size(110, 47);
      this.panelEx5.TabIndex = 67;
      // 
      // lblMiniTraining
      // 
      this.lblMiniTraining.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblMiniTraining.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
      this.lblMiniTraining.Location = new System.Drawing.Point(3, 2);
      this.lblMiniTraining.Name = "lblMiniTraining";
      this.lblMiniTraining.Size = new System.Drawing.Size(104, 42);
      this.lblMiniTraining.TabIndex = 0;
      this.lblMiniTraining.Text = "正常";
      this.lblMiniTraining.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblMiniTraining.Click += new System.EventHandler(this.lblMiniTraining_Click);
      this.lblMiniTraining.MouseEnter += new System.EventHandler(this.lblMiniTraining_MouseEnter);
      this.lblMiniTraining.MouseLeave += new System.EventHandler(this.lblMiniTraining_MouseLeave);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label2.ForeColor = System.Drawing.Color.White;
      this.label2.Location = new System.Drawing.Point(194, 434);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(114, 17);
      this.label2.TabIndex = 72;
      this.label2.Text = "驱动使用指南";
      this.label2.Click += new System.EventHandler(this.label2_Click);
      this.label2.MouseEnter += new System.EventHandler(this.label2_MouseEnter);
      this.label2.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
      // 
      // TrainingStart
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = Resources.背景_102;
      this.ClientSize = new System.Drawing.Size(779, 477);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.lblTestTip);
      this.Controls.Add(this.lblLineBottom);
      this.Controls.Add(this.lblTestDesc);
      this.Controls.Add(this.picShowEmotion);
      this.Controls.Add(this.panelEx2);
      this.Controls.Add(this.panelEx5);
      this.Controls.Add(this.lblLineTop);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.panelMode);
      this.Controls.Add(this.panelTraining);
      this.Controls.Add(this.panelGameType);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "TrainingStart";
      this.Text = "TrainingStart";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrainingStart_FormClosing);
      this.Load += new System.EventHandler(this.TrainingStart_Load);
      this.VisibleChanged += new System.EventHandler(this.TrainingStart_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.picShowEmotion)).EndInit();
      this.picShowEmotion.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picStart)).EndInit();
      this.panelMode.ResumeLayout(false);
      this.panelMode.PerformLayout();
      this.panelTraining.ResumeLayout(false);
      this.panelTraining.PerformLayout();
      this.panelTime.ResumeLayout(false);
      this.panelTime.PerformLayout();
      this.panelGameType.ResumeLayout(false);
      this.panelGameType.PerformLayout();
      this.panelEx2.ResumeLayout(false);
      this.panelEx5.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }
}

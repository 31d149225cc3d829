using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using SkinForm;

namespace DeviceManage
{
    public partial class ContestMode
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContestMode));
            this.bgwGetAllContest = new System.ComponentModel.BackgroundWorker();
            this.bgwGetAllPlan = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bgwUploadTrainingData = new System.ComponentModel.BackgroundWorker();
            this.pnGameList = new DeviceManage.PanelNoFlicker();
            this.pbOpenTips = new System.Windows.Forms.PictureBox();
            this.pnTips = new System.Windows.Forms.Panel();
            this.pbCloseTips = new System.Windows.Forms.PictureBox();
            this.lblToturial = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblSpsData = new System.Windows.Forms.Label();
            this.lblOpenZhiboPage = new System.Windows.Forms.Label();
            this.pnTraining = new System.Windows.Forms.Panel();
            this.pbHideTips = new System.Windows.Forms.PictureBox();
            this.pnNowTraining = new System.Windows.Forms.Panel();
            this.btExitTraining = new DeviceManage.ButtonEx();
            this.pbStop = new System.Windows.Forms.PictureBox();
            this.pbPause = new System.Windows.Forms.PictureBox();
            this.lblElapsedTime = new System.Windows.Forms.Label();
            this.lblTiming = new System.Windows.Forms.Label();
            this.pbTrainingGameLogo = new System.Windows.Forms.PictureBox();
            this.pnStartTraining = new System.Windows.Forms.Panel();
            this.pnTimes = new System.Windows.Forms.Panel();
            this.rbCustomMinutes = new PanelEllipse();
            this.rb30Minutes = new PanelEllipse();
            this.rb15Minutes = new PanelEllipse();
            this.rb20Minutes = new PanelEllipse();
            this.lbl15Minutes = new System.Windows.Forms.Label();
            this.lbl20Minutes = new System.Windows.Forms.Label();
            this.lblCustomMinutes = new System.Windows.Forms.Label();
            this.lbl30Minutes = new System.Windows.Forms.Label();
            this.pbTimeLine = new System.Windows.Forms.PictureBox();
            this.pbTraining = new System.Windows.Forms.PictureBox();
            this.timeSwitch = new DeviceManage.CommonSwitch();
            this.label11 = new System.Windows.Forms.Label();
            this.cbbGameName = new DeviceManage.Controls.ColorCommboBoxEx();
            this.lblShowTips = new System.Windows.Forms.Label();
            this.panel1 = new DeviceManage.PanelNoFlicker();
            this.customScrollbarEx1 = new DeviceManage.CustomScrollbarEx();
            this.pnGameItemList = new DeviceManage.PanelNoFlicker();
            this.pnGameDetail = new DeviceManage.PanelNoFlicker();
            this.pnEditGameDetail = new DeviceManage.PanelNoFlicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lblConfig = new System.Windows.Forms.Label();
            this.lblOverview = new System.Windows.Forms.Label();
            this.lblModifyGamePath = new System.Windows.Forms.Label();
            this.lblResetSetting = new System.Windows.Forms.Label();
            this.btStartGame = new DeviceManage.ButtonEx();
            this.lblGamePath = new System.Windows.Forms.Label();
            this.lblGameName = new System.Windows.Forms.Label();
            this.pbGameLogo = new System.Windows.Forms.PictureBox();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbGameName = new SkinForm.CommonTextBox();
            this.pnOverview = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPc = new System.Windows.Forms.Label();
            this.switchPC = new DeviceManage.CommonSwitch();
            this.lblMouse = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblKeyboard = new System.Windows.Forms.Label();
            this.pnKeyboard = new System.Windows.Forms.Panel();
            this.lblKeyRerate = new System.Windows.Forms.Label();
            this.cbForbideAltTab = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbForbideShiftTab = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbForbideWindows = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbForbideAltF4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbbKeyboardKeychangePlan = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbKeyRerate = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbKeycapLedPlan = new DeviceManage.Controls.ColorCommboBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.cbbArroundLedPlan = new DeviceManage.Controls.ColorCommboBoxEx();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblKeyboardKeyChange = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblKeycapLed = new System.Windows.Forms.Label();
            this.lblArroundLedText = new System.Windows.Forms.Label();
            this.lblArroundLed = new System.Windows.Forms.Label();
            this.lblKeycapLedText = new System.Windows.Forms.Label();
            this.lblForbideKey = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblRushMode = new System.Windows.Forms.Label();
            this.lblRepeatSpeed = new System.Windows.Forms.Label();
            this.cbbKeyboardKeyChange = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbkeycapLed = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbArroundLed = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbRushMode = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbRepeatSpeed = new DeviceManage.Controls.ColorCommboBoxEx();
            this.btSave = new DeviceManage.ButtonEx();
            this.pnMouse = new System.Windows.Forms.Panel();
            this.lblMouseDpi = new System.Windows.Forms.Label();
            this.cbbMouseDpi = new DeviceManage.Controls.ColorCommboBoxEx();
            this.lblMouseDpiText = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMouseLedText = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbbMouseKeychangePlan = new DeviceManage.Controls.ColorCommboBoxEx();
            this.lblMouseRerate = new System.Windows.Forms.Label();
            this.lblMouseLed = new System.Windows.Forms.Label();
            this.lblMouseKeyChange = new System.Windows.Forms.Label();
            this.cbbMouseRerate = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbMouseKeyChange = new DeviceManage.Controls.ColorCommboBoxEx();
            this.cbbMouseLed = new DeviceManage.Controls.ColorCommboBoxEx();
            this.btCancel = new DeviceManage.ButtonEx();
            this.switchKeyboard = new DeviceManage.CommonSwitch();
            this.switchMouse = new DeviceManage.CommonSwitch();
            this.btEdit = new DeviceManage.ButtonEx();
            this.btApply = new DeviceManage.ButtonEx();
            this.pnPc = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPcLed = new System.Windows.Forms.Label();
            this.cbbPcLed = new DeviceManage.Controls.ColorCommboBoxEx();
            this.pnConfig = new System.Windows.Forms.Panel();
            this.pbOpenProgram3 = new System.Windows.Forms.PictureBox();
            this.pbOpenProgram2 = new System.Windows.Forms.PictureBox();
            this.pbOpenProgram1 = new System.Windows.Forms.PictureBox();
            this.lblProgram3 = new System.Windows.Forms.Label();
            this.lblProgram2 = new System.Windows.Forms.Label();
            this.lblProgram1 = new System.Windows.Forms.Label();
            this.pbDelProgram3 = new System.Windows.Forms.PictureBox();
            this.pbDelProgram2 = new System.Windows.Forms.PictureBox();
            this.pbDelProgram1 = new System.Windows.Forms.PictureBox();
            this.pbDelUrl3 = new System.Windows.Forms.PictureBox();
            this.pbDelUrl2 = new System.Windows.Forms.PictureBox();
            this.pbDelUrl1 = new System.Windows.Forms.PictureBox();
            this.tbUrl3 = new SkinForm.CommonTextBox();
            this.tbUrl2 = new SkinForm.CommonTextBox();
            this.tbUrl1 = new SkinForm.CommonTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btSaveConfig = new DeviceManage.ButtonEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbOpenProgram2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbCloseProgram2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbOpenProgram3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbCloseProgram3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbOpenProgram1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbCloseProgram1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panel2 = new DeviceManage.PanelNoFlicker();
            this.pnGameList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenTips)).BeginInit();
            this.pnTips.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseTips)).BeginInit();
            this.pnTraining.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHideTips)).BeginInit();
            this.pnNowTraining.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTrainingGameLogo)).BeginInit();
            this.pnStartTraining.SuspendLayout();
            this.pnTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimeLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTraining)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnGameDetail.SuspendLayout();
            this.pnEditGameDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGameLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            this.pnOverview.SuspendLayout();
            this.pnKeyboard.SuspendLayout();
            this.pnMouse.SuspendLayout();
            this.pnPc.SuspendLayout();
            this.pnConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenProgram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenProgram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenProgram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelProgram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelProgram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelProgram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelUrl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelUrl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelUrl1)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgwGetAllContest
            // 
            this.bgwGetAllContest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetAllContest_DoWork);
            this.bgwGetAllContest.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetAllContest_RunWorkerCompleted);
            // 
            // bgwGetAllPlan
            // 
            this.bgwGetAllPlan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetAllPlan_DoWork);
            this.bgwGetAllPlan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetAllPlan_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 125;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bgwUploadTrainingData
            // 
            this.bgwUploadTrainingData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUploadTrainingData_DoWork);
            this.bgwUploadTrainingData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUploadTrainingData_RunWorkerCompleted);
            // 
            // pnGameList
            // 
            resources.ApplyResources(this.pnGameList, "pnGameList");
            this.pnGameList.BackColor = System.Drawing.Color.Transparent;
            this.pnGameList.Controls.Add(this.pbOpenTips);
            this.pnGameList.Controls.Add(this.pnTips);
            this.pnGameList.Controls.Add(this.lblSpsData);
            this.pnGameList.Controls.Add(this.lblOpenZhiboPage);
            this.pnGameList.Controls.Add(this.pnTraining);
            this.pnGameList.Controls.Add(this.panel1);
            this.pnGameList.Name = "pnGameList";
            // 
            // pbOpenTips
            // 
            resources.ApplyResources(this.pbOpenTips, "pbOpenTips");
            this.pbOpenTips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pbOpenTips.Image = global::DeviceManage.Properties.Resources.opentips;
            this.pbOpenTips.Name = "pbOpenTips";
            this.pbOpenTips.TabStop = false;
            this.pbOpenTips.Click += new System.EventHandler(this.pbOpenTips_Click);
            this.pbOpenTips.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbOpenTips_MouseDown);
            this.pbOpenTips.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbOpenTips_MouseUp);
            // 
            // pnTips
            // 
            resources.ApplyResources(this.pnTips, "pnTips");
            this.pnTips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnTips.Controls.Add(this.pbCloseTips);
            this.pnTips.Controls.Add(this.lblToturial);
            this.pnTips.Controls.Add(this.lblTips);
            this.pnTips.Name = "pnTips";
            // 
            // pbCloseTips
            // 
            resources.ApplyResources(this.pbCloseTips, "pbCloseTips");
            this.pbCloseTips.BackColor = System.Drawing.Color.Transparent;
            this.pbCloseTips.Image = global::DeviceManage.Properties.Resources.关闭1;
            this.pbCloseTips.Name = "pbCloseTips";
            this.pbCloseTips.TabStop = false;
            this.pbCloseTips.Click += new System.EventHandler(this.pbCloseTips_Click);
            this.pbCloseTips.MouseEnter += new System.EventHandler(this.pbCloseTips_MouseEnter);
            this.pbCloseTips.MouseLeave += new System.EventHandler(this.pbCloseTips_MouseLeave);
            // 
            // lblToturial
            // 
            resources.ApplyResources(this.lblToturial, "lblToturial");
            this.lblToturial.BackColor = System.Drawing.Color.Transparent;
            this.lblToturial.ForeColor = System.Drawing.Color.White;
            this.lblToturial.Name = "lblToturial";
            this.lblToturial.Click += new System.EventHandler(this.lblToturial_Click);
            this.lblToturial.MouseEnter += new System.EventHandler(this.lblShowTips_MouseEnter);
            this.lblToturial.MouseLeave += new System.EventHandler(this.lblShowTips_MouseLeave);
            // 
            // lblTips
            // 
            resources.ApplyResources(this.lblTips, "lblTips");
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.lblTips.Name = "lblTips";
            // 
            // lblSpsData
            // 
            resources.ApplyResources(this.lblSpsData, "lblSpsData");
            this.lblSpsData.BackColor = System.Drawing.Color.Transparent;
            this.lblSpsData.ForeColor = System.Drawing.Color.White;
            this.lblSpsData.Name = "lblSpsData";
            this.lblSpsData.Click += new System.EventHandler(this.lblSpsData_Click);
            this.lblSpsData.MouseEnter += new System.EventHandler(this.lblOpenZhiboPage_MouseEnter);
            this.lblSpsData.MouseLeave += new System.EventHandler(this.lblOpenZhiboPage_MouseLeave);
            // 
            // lblOpenZhiboPage
            // 
            resources.ApplyResources(this.lblOpenZhiboPage, "lblOpenZhiboPage");
            this.lblOpenZhiboPage.BackColor = System.Drawing.Color.Transparent;
            this.lblOpenZhiboPage.ForeColor = System.Drawing.Color.White;
            this.lblOpenZhiboPage.Name = "lblOpenZhiboPage";
            this.lblOpenZhiboPage.Click += new System.EventHandler(this.lblOpenZhiboPage_Click);
            this.lblOpenZhiboPage.MouseEnter += new System.EventHandler(this.lblOpenZhiboPage_MouseEnter);
            this.lblOpenZhiboPage.MouseLeave += new System.EventHandler(this.lblOpenZhiboPage_MouseLeave);
            // 
            // pnTraining
            // 
            resources.ApplyResources(this.pnTraining, "pnTraining");
            this.pnTraining.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnTraining.Controls.Add(this.pbHideTips);
            this.pnTraining.Controls.Add(this.pnNowTraining);
            this.pnTraining.Controls.Add(this.pbTrainingGameLogo);
            this.pnTraining.Controls.Add(this.pnStartTraining);
            this.pnTraining.Controls.Add(this.cbbGameName);
            this.pnTraining.Controls.Add(this.lblShowTips);
            this.pnTraining.Name = "pnTraining";
            // 
            // pbHideTips
            // 
            resources.ApplyResources(this.pbHideTips, "pbHideTips");
            this.pbHideTips.Image = global::DeviceManage.Properties.Resources.closetips1;
            this.pbHideTips.Name = "pbHideTips";
            this.pbHideTips.TabStop = false;
            this.pbHideTips.Click += new System.EventHandler(this.pbHideTips_Click);
            this.pbHideTips.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbHideTips_MouseDown);
            this.pbHideTips.MouseEnter += new System.EventHandler(this.pbHideTips_MouseEnter);
            this.pbHideTips.MouseLeave += new System.EventHandler(this.pbHideTips_MouseLeave);
            this.pbHideTips.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbHideTips_MouseUp);
            // 
            // pnNowTraining
            // 
            resources.ApplyResources(this.pnNowTraining, "pnNowTraining");
            this.pnNowTraining.BackColor = System.Drawing.Color.Transparent;
            this.pnNowTraining.Controls.Add(this.btExitTraining);
            this.pnNowTraining.Controls.Add(this.pbStop);
            this.pnNowTraining.Controls.Add(this.pbPause);
            this.pnNowTraining.Controls.Add(this.lblElapsedTime);
            this.pnNowTraining.Controls.Add(this.lblTiming);
            this.pnNowTraining.Name = "pnNowTraining";
            // 
            // btExitTraining
            // 
            resources.ApplyResources(this.btExitTraining, "btExitTraining");
            this.btExitTraining.BackColor = System.Drawing.Color.Transparent;
            this.btExitTraining.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btExitTraining.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btExitTraining.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btExitTraining.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btExitTraining.Name = "btExitTraining";
            this.btExitTraining.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btExitTraining.Radius = 2;
            this.btExitTraining.RectColor = System.Drawing.Color.Transparent;
            this.btExitTraining.Tag = "1";
            this.btExitTraining.TextSize = 11F;
            this.btExitTraining.CommonButtonClick += new System.EventHandler(this.btExitTraining_CommonButtonClick);
            // 
            // pbStop
            // 
            resources.ApplyResources(this.pbStop, "pbStop");
            this.pbStop.Image = global::DeviceManage.Properties.Resources.stop1;
            this.pbStop.Name = "pbStop";
            this.pbStop.TabStop = false;
            this.pbStop.Click += new System.EventHandler(this.pbStop_Click);
            this.pbStop.MouseEnter += new System.EventHandler(this.pbStop_MouseEnter);
            this.pbStop.MouseLeave += new System.EventHandler(this.pbStop_MouseLeave);
            // 
            // pbPause
            // 
            resources.ApplyResources(this.pbPause, "pbPause");
            this.pbPause.Image = global::DeviceManage.Properties.Resources.pause1;
            this.pbPause.Name = "pbPause";
            this.pbPause.TabStop = false;
            this.pbPause.Click += new System.EventHandler(this.pbPause_Click);
            this.pbPause.MouseEnter += new System.EventHandler(this.pbPause_MouseEnter);
            this.pbPause.MouseLeave += new System.EventHandler(this.pbPause_MouseLeave);
            // 
            // lblElapsedTime
            // 
            resources.ApplyResources(this.lblElapsedTime, "lblElapsedTime");
            this.lblElapsedTime.BackColor = System.Drawing.Color.Transparent;
            this.lblElapsedTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblElapsedTime.Name = "lblElapsedTime";
            // 
            // lblTiming
            // 
            resources.ApplyResources(this.lblTiming, "lblTiming");
            this.lblTiming.BackColor = System.Drawing.Color.Transparent;
            this.lblTiming.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.lblTiming.Name = "lblTiming";
            // 
            // pbTrainingGameLogo
            // 
            resources.ApplyResources(this.pbTrainingGameLogo, "pbTrainingGameLogo");
            this.pbTrainingGameLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbTrainingGameLogo.Name = "pbTrainingGameLogo";
            this.pbTrainingGameLogo.TabStop = false;
            // 
            // pnStartTraining
            // 
            resources.ApplyResources(this.pnStartTraining, "pnStartTraining");
            this.pnStartTraining.BackColor = System.Drawing.Color.Transparent;
            this.pnStartTraining.Controls.Add(this.pnTimes);
            this.pnStartTraining.Controls.Add(this.pbTraining);
            this.pnStartTraining.Controls.Add(this.timeSwitch);
            this.pnStartTraining.Controls.Add(this.label11);
            this.pnStartTraining.Name = "pnStartTraining";
            // 
            // pnTimes
            // 
            resources.ApplyResources(this.pnTimes, "pnTimes");
            this.pnTimes.Controls.Add(this.rbCustomMinutes);
            this.pnTimes.Controls.Add(this.rb30Minutes);
            this.pnTimes.Controls.Add(this.rb15Minutes);
            this.pnTimes.Controls.Add(this.rb20Minutes);
            this.pnTimes.Controls.Add(this.lbl15Minutes);
            this.pnTimes.Controls.Add(this.lbl20Minutes);
            this.pnTimes.Controls.Add(this.lblCustomMinutes);
            this.pnTimes.Controls.Add(this.lbl30Minutes);
            this.pnTimes.Controls.Add(this.pbTimeLine);
            this.pnTimes.Name = "pnTimes";
            // 
            // rbCustomMinutes
            // 
            resources.ApplyResources(this.rbCustomMinutes, "rbCustomMinutes");
            this.rbCustomMinutes.BorderColor = System.Drawing.Color.Transparent;
            this.rbCustomMinutes.Name = "rbCustomMinutes";
            this.rbCustomMinutes.RectColor = System.Drawing.Color.White;
            this.rbCustomMinutes.Click += new System.EventHandler(this.rbTimeLine_Click);
            // 
            // rb30Minutes
            // 
            resources.ApplyResources(this.rb30Minutes, "rb30Minutes");
            this.rb30Minutes.BorderColor = System.Drawing.Color.Transparent;
            this.rb30Minutes.Name = "rb30Minutes";
            this.rb30Minutes.RectColor = System.Drawing.Color.White;
            this.rb30Minutes.Tag = "30";
            this.rb30Minutes.Click += new System.EventHandler(this.rbTimeLine_Click);
            // 
            // rb15Minutes
            // 
            resources.ApplyResources(this.rb15Minutes, "rb15Minutes");
            this.rb15Minutes.BorderColor = System.Drawing.Color.Transparent;
            this.rb15Minutes.Name = "rb15Minutes";
            this.rb15Minutes.RectColor = System.Drawing.Color.White;
            this.rb15Minutes.Tag = "15";
            this.rb15Minutes.Click += new System.EventHandler(this.rbTimeLine_Click);
            // 
            // rb20Minutes
            // 
            resources.ApplyResources(this.rb20Minutes, "rb20Minutes");
            this.rb20Minutes.BorderColor = System.Drawing.Color.Transparent;
            this.rb20Minutes.Name = "rb20Minutes";
            this.rb20Minutes.RectColor = System.Drawing.Color.White;
            this.rb20Minutes.Tag = "20";
            this.rb20Minutes.Click += new System.EventHandler(this.rbTimeLine_Click);
            // 
            // lbl15Minutes
            // 
            resources.ApplyResources(this.lbl15Minutes, "lbl15Minutes");
            this.lbl15Minutes.ForeColor = System.Drawing.Color.White;
            this.lbl15Minutes.Name = "lbl15Minutes";
            this.lbl15Minutes.Click += new System.EventHandler(this.lbl15Minutes_Click);
            // 
            // lbl20Minutes
            // 
            resources.ApplyResources(this.lbl20Minutes, "lbl20Minutes");
            this.lbl20Minutes.ForeColor = System.Drawing.Color.White;
            this.lbl20Minutes.Name = "lbl20Minutes";
            this.lbl20Minutes.Click += new System.EventHandler(this.lbl20Minutes_Click);
            // 
            // lblCustomMinutes
            // 
            resources.ApplyResources(this.lblCustomMinutes, "lblCustomMinutes");
            this.lblCustomMinutes.ForeColor = System.Drawing.Color.White;
            this.lblCustomMinutes.Name = "lblCustomMinutes";
            this.lblCustomMinutes.Click += new System.EventHandler(this.lblCustomMinutes_Click);
            // 
            // lbl30Minutes
            // 
            resources.ApplyResources(this.lbl30Minutes, "lbl30Minutes");
            this.lbl30Minutes.ForeColor = System.Drawing.Color.White;
            this.lbl30Minutes.Name = "lbl30Minutes";
            this.lbl30Minutes.Click += new System.EventHandler(this.lbl30Minutes_Click);
            // 
            // pbTimeLine
            // 
            resources.ApplyResources(this.pbTimeLine, "pbTimeLine");
            this.pbTimeLine.Image = global::DeviceManage.Properties.Resources.time_line;
            this.pbTimeLine.Name = "pbTimeLine";
            this.pbTimeLine.TabStop = false;
            // 
            // pbTraining
            // 
            resources.ApplyResources(this.pbTraining, "pbTraining");
            this.pbTraining.BackColor = System.Drawing.Color.Transparent;
            this.pbTraining.Image = global::DeviceManage.Properties.Resources.start_on;
            this.pbTraining.Name = "pbTraining";
            this.pbTraining.TabStop = false;
            this.pbTraining.Click += new System.EventHandler(this.pbTraining_Click);
            this.pbTraining.MouseEnter += new System.EventHandler(this.lblShowTips_MouseEnter);
            this.pbTraining.MouseLeave += new System.EventHandler(this.lblShowTips_MouseLeave);
            // 
            // timeSwitch
            // 
            resources.ApplyResources(this.timeSwitch, "timeSwitch");
            this.timeSwitch.BackColor = System.Drawing.Color.Transparent;
            this.timeSwitch.ClickChangeSwitch = true;
            this.timeSwitch.Name = "timeSwitch";
            this.timeSwitch.Switch = false;
            this.timeSwitch.Click1 += new System.EventHandler(this.timeSwitch_Click1);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // cbbGameName
            // 
            resources.ApplyResources(this.cbbGameName, "cbbGameName");
            this.cbbGameName.BackColor = System.Drawing.Color.Transparent;
            this.cbbGameName.BorderColor = System.Drawing.Color.White;
            this.cbbGameName.DataSource = null;
            this.cbbGameName.DisplayMember = "";
            this.cbbGameName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGameName.Enable = false;
            this.cbbGameName.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.cbbGameName.Name = "cbbGameName";
            this.cbbGameName.Radisu = 6;
            this.cbbGameName.RectColor = System.Drawing.Color.Transparent;
            this.cbbGameName.SelectedIndex = -1;
            this.cbbGameName.SelectedItem = null;
            this.cbbGameName.SelectedValue = null;
            this.cbbGameName.TextColor = System.Drawing.Color.White;
            this.cbbGameName.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbGameName.TriangleColor = System.Drawing.Color.White;
            this.cbbGameName.ValueMember = "";
            this.cbbGameName.SelectedIndexChanged += new System.EventHandler(this.cbbGameName_SelectedIndexChanged);
            // 
            // lblShowTips
            // 
            resources.ApplyResources(this.lblShowTips, "lblShowTips");
            this.lblShowTips.BackColor = System.Drawing.Color.Transparent;
            this.lblShowTips.ForeColor = System.Drawing.Color.White;
            this.lblShowTips.Name = "lblShowTips";
            this.lblShowTips.Click += new System.EventHandler(this.lblShowTips_Click);
            this.lblShowTips.MouseEnter += new System.EventHandler(this.lblShowTips_MouseEnter);
            this.lblShowTips.MouseLeave += new System.EventHandler(this.lblShowTips_MouseLeave);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.customScrollbarEx1);
            this.panel1.Controls.Add(this.pnGameItemList);
            this.panel1.Name = "panel1";
            // 
            // customScrollbarEx1
            // 
            resources.ApplyResources(this.customScrollbarEx1, "customScrollbarEx1");
            this.customScrollbarEx1.ChannelColor = System.Drawing.Color.Empty;
            this.customScrollbarEx1.LargeChange = 10;
            this.customScrollbarEx1.Maximum = 100;
            this.customScrollbarEx1.Minimum = 0;
            this.customScrollbarEx1.Name = "customScrollbarEx1";
            this.customScrollbarEx1.SmallChange = 1;
            this.customScrollbarEx1.ThumbBottomImage = global::DeviceManage.Properties.Resources.ThumbBottom;
            this.customScrollbarEx1.ThumbBottomSpanImage = global::DeviceManage.Properties.Resources.ThumbSpanBottom;
            this.customScrollbarEx1.ThumbMiddleImage = global::DeviceManage.Properties.Resources.ThumbMiddle;
            this.customScrollbarEx1.ThumbTopImage = global::DeviceManage.Properties.Resources.ThumbTop;
            this.customScrollbarEx1.ThumbTopSpanImage = global::DeviceManage.Properties.Resources.ThumbSpanTop;
            this.customScrollbarEx1.Value = 0;
            // 
            // pnGameItemList
            // 
            resources.ApplyResources(this.pnGameItemList, "pnGameItemList");
            this.pnGameItemList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pnGameItemList.Name = "pnGameItemList";
            // 
            // pnGameDetail
            // 
            resources.ApplyResources(this.pnGameDetail, "pnGameDetail");
            this.pnGameDetail.BackColor = System.Drawing.Color.Transparent;
            this.pnGameDetail.Controls.Add(this.pnEditGameDetail);
            this.pnGameDetail.Name = "pnGameDetail";
            // 
            // pnEditGameDetail
            // 
            resources.ApplyResources(this.pnEditGameDetail, "pnEditGameDetail");
            this.pnEditGameDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pnEditGameDetail.Controls.Add(this.label4);
            this.pnEditGameDetail.Controls.Add(this.lblConfig);
            this.pnEditGameDetail.Controls.Add(this.lblOverview);
            this.pnEditGameDetail.Controls.Add(this.lblModifyGamePath);
            this.pnEditGameDetail.Controls.Add(this.lblResetSetting);
            this.pnEditGameDetail.Controls.Add(this.btStartGame);
            this.pnEditGameDetail.Controls.Add(this.lblGamePath);
            this.pnEditGameDetail.Controls.Add(this.lblGameName);
            this.pnEditGameDetail.Controls.Add(this.pbGameLogo);
            this.pnEditGameDetail.Controls.Add(this.pbBack);
            this.pnEditGameDetail.Controls.Add(this.label2);
            this.pnEditGameDetail.Controls.Add(this.tbGameName);
            this.pnEditGameDetail.Controls.Add(this.pnConfig);
            this.pnEditGameDetail.Controls.Add(this.pnOverview);
            this.pnEditGameDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.pnEditGameDetail.Name = "pnEditGameDetail";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label4.Name = "label4";
            // 
            // lblConfig
            // 
            resources.ApplyResources(this.lblConfig, "lblConfig");
            this.lblConfig.BackColor = System.Drawing.Color.Transparent;
            this.lblConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.lblConfig.Name = "lblConfig";
            this.lblConfig.Click += new System.EventHandler(this.lblConfig_Click);
            this.lblConfig.MouseEnter += new System.EventHandler(this.lblOverview_MouseEnter);
            this.lblConfig.MouseLeave += new System.EventHandler(this.lblConfig_MouseLeave);
            // 
            // lblOverview
            // 
            resources.ApplyResources(this.lblOverview, "lblOverview");
            this.lblOverview.BackColor = System.Drawing.Color.Transparent;
            this.lblOverview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblOverview.Name = "lblOverview";
            this.lblOverview.Click += new System.EventHandler(this.lblOverview_Click);
            this.lblOverview.MouseEnter += new System.EventHandler(this.lblOverview_MouseEnter);
            this.lblOverview.MouseLeave += new System.EventHandler(this.lblOverview_MouseLeave);
            // 
            // lblModifyGamePath
            // 
            resources.ApplyResources(this.lblModifyGamePath, "lblModifyGamePath");
            this.lblModifyGamePath.BackColor = System.Drawing.Color.Transparent;
            this.lblModifyGamePath.ForeColor = System.Drawing.Color.White;
            this.lblModifyGamePath.Name = "lblModifyGamePath";
            this.lblModifyGamePath.Tag = "";
            this.lblModifyGamePath.Click += new System.EventHandler(this.lblModifyGamePath_Click);
            this.lblModifyGamePath.MouseEnter += new System.EventHandler(this.lblOpenZhiboPage_MouseEnter);
            this.lblModifyGamePath.MouseLeave += new System.EventHandler(this.lblOpenZhiboPage_MouseLeave);
            // 
            // lblResetSetting
            // 
            resources.ApplyResources(this.lblResetSetting, "lblResetSetting");
            this.lblResetSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblResetSetting.ForeColor = System.Drawing.Color.White;
            this.lblResetSetting.Name = "lblResetSetting";
            this.lblResetSetting.Tag = "";
            this.lblResetSetting.Click += new System.EventHandler(this.lblResetSetting_Click);
            this.lblResetSetting.MouseEnter += new System.EventHandler(this.lblOpenZhiboPage_MouseEnter);
            this.lblResetSetting.MouseLeave += new System.EventHandler(this.lblOpenZhiboPage_MouseLeave);
            // 
            // btStartGame
            // 
            resources.ApplyResources(this.btStartGame, "btStartGame");
            this.btStartGame.BackColor = System.Drawing.Color.Transparent;
            this.btStartGame.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btStartGame.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btStartGame.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btStartGame.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btStartGame.Name = "btStartGame";
            this.btStartGame.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btStartGame.Radius = 2;
            this.btStartGame.RectColor = System.Drawing.Color.Transparent;
            this.btStartGame.Tag = "2";
            this.btStartGame.TextSize = 11F;
            this.btStartGame.CommonButtonClick += new System.EventHandler(this.btStartGame_CommonButtonClick);
            // 
            // lblGamePath
            // 
            resources.ApplyResources(this.lblGamePath, "lblGamePath");
            this.lblGamePath.BackColor = System.Drawing.Color.Transparent;
            this.lblGamePath.ForeColor = System.Drawing.Color.White;
            this.lblGamePath.Name = "lblGamePath";
            // 
            // lblGameName
            // 
            resources.ApplyResources(this.lblGameName, "lblGameName");
            this.lblGameName.BackColor = System.Drawing.Color.Transparent;
            this.lblGameName.ForeColor = System.Drawing.Color.White;
            this.lblGameName.Name = "lblGameName";
            this.lblGameName.Tag = "";
            // 
            // pbGameLogo
            // 
            resources.ApplyResources(this.pbGameLogo, "pbGameLogo");
            this.pbGameLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbGameLogo.Image = global::DeviceManage.Properties.Resources.GAME_logo;
            this.pbGameLogo.Name = "pbGameLogo";
            this.pbGameLogo.TabStop = false;
            // 
            // pbBack
            // 
            resources.ApplyResources(this.pbBack, "pbBack");
            this.pbBack.BackColor = System.Drawing.Color.Transparent;
            this.pbBack.Image = global::DeviceManage.Properties.Resources.goback;
            this.pbBack.Name = "pbBack";
            this.pbBack.TabStop = false;
            this.pbBack.Click += new System.EventHandler(this.pbBack_Click);
            this.pbBack.MouseEnter += new System.EventHandler(this.pbBack_MouseEnter);
            this.pbBack.MouseLeave += new System.EventHandler(this.pbBack_MouseLeave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label2.Name = "label2";
            // 
            // tbGameName
            // 
            resources.ApplyResources(this.tbGameName, "tbGameName");
            this.tbGameName.BackColor = System.Drawing.Color.Transparent;
            this.tbGameName.BorderColor = System.Drawing.Color.White;
            this.tbGameName.MaxLength = 32767;
            this.tbGameName.Name = "tbGameName";
            this.tbGameName.OnlyNumber = false;
            this.tbGameName.Radius = 5;
            this.tbGameName.RectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.tbGameName.SetSelectedColor = false;
            this.tbGameName.Tag = "";
            this.tbGameName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbGameName.TextFontSize = 10.5F;
            this.tbGameName.TextForeColor = System.Drawing.Color.White;
            this.tbGameName.UseSystemPasswordChar = false;
            // 
            // pnOverview
            // 
            resources.ApplyResources(this.pnOverview, "pnOverview");
            this.pnOverview.BackColor = System.Drawing.Color.Transparent;
            this.pnOverview.Controls.Add(this.label1);
            this.pnOverview.Controls.Add(this.lblPc);
            this.pnOverview.Controls.Add(this.switchPC);
            this.pnOverview.Controls.Add(this.lblMouse);
            this.pnOverview.Controls.Add(this.label3);
            this.pnOverview.Controls.Add(this.lblKeyboard);
            this.pnOverview.Controls.Add(this.pnKeyboard);
            this.pnOverview.Controls.Add(this.btSave);
            this.pnOverview.Controls.Add(this.pnMouse);
            this.pnOverview.Controls.Add(this.btCancel);
            this.pnOverview.Controls.Add(this.switchKeyboard);
            this.pnOverview.Controls.Add(this.switchMouse);
            this.pnOverview.Controls.Add(this.btEdit);
            this.pnOverview.Controls.Add(this.btApply);
            this.pnOverview.Controls.Add(this.pnPc);
            this.pnOverview.Name = "pnOverview";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label1.Name = "label1";
            // 
            // lblPc
            // 
            resources.ApplyResources(this.lblPc, "lblPc");
            this.lblPc.BackColor = System.Drawing.Color.Transparent;
            this.lblPc.ForeColor = System.Drawing.Color.White;
            this.lblPc.Name = "lblPc";
            // 
            // switchPC
            // 
            resources.ApplyResources(this.switchPC, "switchPC");
            this.switchPC.BackColor = System.Drawing.Color.Transparent;
            this.switchPC.ClickChangeSwitch = true;
            this.switchPC.Name = "switchPC";
            this.switchPC.Switch = true;
            this.switchPC.Click1 += new System.EventHandler(this.switchPC_Click1);
            // 
            // lblMouse
            // 
            resources.ApplyResources(this.lblMouse, "lblMouse");
            this.lblMouse.BackColor = System.Drawing.Color.Transparent;
            this.lblMouse.ForeColor = System.Drawing.Color.White;
            this.lblMouse.Name = "lblMouse";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label3.Name = "label3";
            // 
            // lblKeyboard
            // 
            resources.ApplyResources(this.lblKeyboard, "lblKeyboard");
            this.lblKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyboard.ForeColor = System.Drawing.Color.White;
            this.lblKeyboard.Name = "lblKeyboard";
            // 
            // pnKeyboard
            // 
            resources.ApplyResources(this.pnKeyboard, "pnKeyboard");
            this.pnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.pnKeyboard.Controls.Add(this.lblKeyRerate);
            this.pnKeyboard.Controls.Add(this.cbForbideAltTab);
            this.pnKeyboard.Controls.Add(this.cbForbideShiftTab);
            this.pnKeyboard.Controls.Add(this.cbForbideWindows);
            this.pnKeyboard.Controls.Add(this.cbForbideAltF4);
            this.pnKeyboard.Controls.Add(this.cbbKeyboardKeychangePlan);
            this.pnKeyboard.Controls.Add(this.cbbKeyRerate);
            this.pnKeyboard.Controls.Add(this.cbbKeycapLedPlan);
            this.pnKeyboard.Controls.Add(this.label10);
            this.pnKeyboard.Controls.Add(this.cbbArroundLedPlan);
            this.pnKeyboard.Controls.Add(this.label12);
            this.pnKeyboard.Controls.Add(this.label13);
            this.pnKeyboard.Controls.Add(this.lblKeyboardKeyChange);
            this.pnKeyboard.Controls.Add(this.label14);
            this.pnKeyboard.Controls.Add(this.lblKeycapLed);
            this.pnKeyboard.Controls.Add(this.lblArroundLedText);
            this.pnKeyboard.Controls.Add(this.lblArroundLed);
            this.pnKeyboard.Controls.Add(this.lblKeycapLedText);
            this.pnKeyboard.Controls.Add(this.lblForbideKey);
            this.pnKeyboard.Controls.Add(this.label15);
            this.pnKeyboard.Controls.Add(this.lblRushMode);
            this.pnKeyboard.Controls.Add(this.lblRepeatSpeed);
            this.pnKeyboard.Controls.Add(this.cbbKeyboardKeyChange);
            this.pnKeyboard.Controls.Add(this.cbbkeycapLed);
            this.pnKeyboard.Controls.Add(this.cbbArroundLed);
            this.pnKeyboard.Controls.Add(this.cbbRushMode);
            this.pnKeyboard.Controls.Add(this.cbbRepeatSpeed);
            this.pnKeyboard.Name = "pnKeyboard";
            // 
            // lblKeyRerate
            // 
            resources.ApplyResources(this.lblKeyRerate, "lblKeyRerate");
            this.lblKeyRerate.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyRerate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblKeyRerate.Name = "lblKeyRerate";
            this.lblKeyRerate.Tag = "2";
            // 
            // cbForbideAltTab
            // 
            resources.ApplyResources(this.cbForbideAltTab, "cbForbideAltTab");
            this.cbForbideAltTab.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbForbideAltTab.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbForbideAltTab.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.checkboxchecked;
            this.cbForbideAltTab.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.checkboxuncheck;
            this.cbForbideAltTab.FocusCuesEnabled = false;
            this.cbForbideAltTab.Name = "cbForbideAltTab";
            this.cbForbideAltTab.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbForbideAltTab.Tag = "1";
            this.cbForbideAltTab.TextColor = System.Drawing.Color.White;
            this.cbForbideAltTab.CheckedChanged += new System.EventHandler(this.cbForbide_CheckedChanged);
            this.cbForbideAltTab.EnabledChanged += new System.EventHandler(this.cbForbideAltTab_EnabledChanged);
            // 
            // cbForbideShiftTab
            // 
            resources.ApplyResources(this.cbForbideShiftTab, "cbForbideShiftTab");
            this.cbForbideShiftTab.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbForbideShiftTab.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbForbideShiftTab.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.checkboxchecked;
            this.cbForbideShiftTab.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.checkboxuncheck;
            this.cbForbideShiftTab.FocusCuesEnabled = false;
            this.cbForbideShiftTab.Name = "cbForbideShiftTab";
            this.cbForbideShiftTab.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbForbideShiftTab.Tag = "1";
            this.cbForbideShiftTab.TextColor = System.Drawing.Color.White;
            this.cbForbideShiftTab.CheckedChanged += new System.EventHandler(this.cbForbide_CheckedChanged);
            this.cbForbideShiftTab.EnabledChanged += new System.EventHandler(this.cbForbideAltTab_EnabledChanged);
            // 
            // cbForbideWindows
            // 
            resources.ApplyResources(this.cbForbideWindows, "cbForbideWindows");
            this.cbForbideWindows.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbForbideWindows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbForbideWindows.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.checkboxchecked;
            this.cbForbideWindows.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.checkboxuncheck;
            this.cbForbideWindows.FocusCuesEnabled = false;
            this.cbForbideWindows.Name = "cbForbideWindows";
            this.cbForbideWindows.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbForbideWindows.Tag = "1";
            this.cbForbideWindows.TextColor = System.Drawing.Color.White;
            this.cbForbideWindows.CheckedChanged += new System.EventHandler(this.cbForbide_CheckedChanged);
            this.cbForbideWindows.EnabledChanged += new System.EventHandler(this.cbForbideAltTab_EnabledChanged);
            // 
            // cbForbideAltF4
            // 
            resources.ApplyResources(this.cbForbideAltF4, "cbForbideAltF4");
            this.cbForbideAltF4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbForbideAltF4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbForbideAltF4.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.checkboxchecked;
            this.cbForbideAltF4.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.checkboxuncheck;
            this.cbForbideAltF4.FocusCuesEnabled = false;
            this.cbForbideAltF4.Name = "cbForbideAltF4";
            this.cbForbideAltF4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbForbideAltF4.Tag = "1";
            this.cbForbideAltF4.TextColor = System.Drawing.Color.White;
            this.cbForbideAltF4.CheckedChanged += new System.EventHandler(this.cbForbide_CheckedChanged);
            this.cbForbideAltF4.EnabledChanged += new System.EventHandler(this.cbForbideAltTab_EnabledChanged);
            // 
            // cbbKeyboardKeychangePlan
            // 
            resources.ApplyResources(this.cbbKeyboardKeychangePlan, "cbbKeyboardKeychangePlan");
            this.cbbKeyboardKeychangePlan.BackColor = System.Drawing.Color.Transparent;
            this.cbbKeyboardKeychangePlan.BorderColor = System.Drawing.Color.White;
            this.cbbKeyboardKeychangePlan.DataSource = null;
            this.cbbKeyboardKeychangePlan.DisplayMember = "";
            this.cbbKeyboardKeychangePlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKeyboardKeychangePlan.Enable = true;
            this.cbbKeyboardKeychangePlan.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbKeyboardKeychangePlan.Name = "cbbKeyboardKeychangePlan";
            this.cbbKeyboardKeychangePlan.Radisu = 6;
            this.cbbKeyboardKeychangePlan.RectColor = System.Drawing.Color.Transparent;
            this.cbbKeyboardKeychangePlan.SelectedIndex = -1;
            this.cbbKeyboardKeychangePlan.SelectedItem = null;
            this.cbbKeyboardKeychangePlan.SelectedValue = null;
            this.cbbKeyboardKeychangePlan.Tag = "";
            this.cbbKeyboardKeychangePlan.TextColor = System.Drawing.Color.White;
            this.cbbKeyboardKeychangePlan.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbKeyboardKeychangePlan.TriangleColor = System.Drawing.Color.White;
            this.cbbKeyboardKeychangePlan.ValueMember = "";
            this.cbbKeyboardKeychangePlan.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // cbbKeyRerate
            // 
            resources.ApplyResources(this.cbbKeyRerate, "cbbKeyRerate");
            this.cbbKeyRerate.BackColor = System.Drawing.Color.Transparent;
            this.cbbKeyRerate.BorderColor = System.Drawing.Color.White;
            this.cbbKeyRerate.DataSource = null;
            this.cbbKeyRerate.DisplayMember = "";
            this.cbbKeyRerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKeyRerate.Enable = true;
            this.cbbKeyRerate.Items.AddRange(new object[] {
            resources.GetString("cbbKeyRerate.Items"),
            resources.GetString("cbbKeyRerate.Items1"),
            resources.GetString("cbbKeyRerate.Items2"),
            resources.GetString("cbbKeyRerate.Items3")});
            this.cbbKeyRerate.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbKeyRerate.Name = "cbbKeyRerate";
            this.cbbKeyRerate.Radisu = 6;
            this.cbbKeyRerate.RectColor = System.Drawing.Color.Transparent;
            this.cbbKeyRerate.SelectedIndex = -1;
            this.cbbKeyRerate.SelectedItem = null;
            this.cbbKeyRerate.SelectedValue = null;
            this.cbbKeyRerate.Tag = "1";
            this.cbbKeyRerate.TextColor = System.Drawing.Color.White;
            this.cbbKeyRerate.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbKeyRerate.TriangleColor = System.Drawing.Color.White;
            this.cbbKeyRerate.ValueMember = "";
            this.cbbKeyRerate.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // cbbKeycapLedPlan
            // 
            resources.ApplyResources(this.cbbKeycapLedPlan, "cbbKeycapLedPlan");
            this.cbbKeycapLedPlan.BackColor = System.Drawing.Color.Transparent;
            this.cbbKeycapLedPlan.BorderColor = System.Drawing.Color.White;
            this.cbbKeycapLedPlan.DataSource = null;
            this.cbbKeycapLedPlan.DisplayMember = "";
            this.cbbKeycapLedPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKeycapLedPlan.Enable = true;
            this.cbbKeycapLedPlan.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbKeycapLedPlan.Name = "cbbKeycapLedPlan";
            this.cbbKeycapLedPlan.Radisu = 6;
            this.cbbKeycapLedPlan.RectColor = System.Drawing.Color.Transparent;
            this.cbbKeycapLedPlan.SelectedIndex = -1;
            this.cbbKeycapLedPlan.SelectedItem = null;
            this.cbbKeycapLedPlan.SelectedValue = null;
            this.cbbKeycapLedPlan.Tag = "";
            this.cbbKeycapLedPlan.TextColor = System.Drawing.Color.White;
            this.cbbKeycapLedPlan.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbKeycapLedPlan.TriangleColor = System.Drawing.Color.White;
            this.cbbKeycapLedPlan.ValueMember = "";
            this.cbbKeycapLedPlan.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // cbbArroundLedPlan
            // 
            resources.ApplyResources(this.cbbArroundLedPlan, "cbbArroundLedPlan");
            this.cbbArroundLedPlan.BackColor = System.Drawing.Color.Transparent;
            this.cbbArroundLedPlan.BorderColor = System.Drawing.Color.White;
            this.cbbArroundLedPlan.DataSource = null;
            this.cbbArroundLedPlan.DisplayMember = "";
            this.cbbArroundLedPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbArroundLedPlan.Enable = true;
            this.cbbArroundLedPlan.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbArroundLedPlan.Name = "cbbArroundLedPlan";
            this.cbbArroundLedPlan.Radisu = 6;
            this.cbbArroundLedPlan.RectColor = System.Drawing.Color.Transparent;
            this.cbbArroundLedPlan.SelectedIndex = -1;
            this.cbbArroundLedPlan.SelectedItem = null;
            this.cbbArroundLedPlan.SelectedValue = null;
            this.cbbArroundLedPlan.Tag = "";
            this.cbbArroundLedPlan.TextColor = System.Drawing.Color.White;
            this.cbbArroundLedPlan.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbArroundLedPlan.TriangleColor = System.Drawing.Color.White;
            this.cbbArroundLedPlan.ValueMember = "";
            this.cbbArroundLedPlan.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // lblKeyboardKeyChange
            // 
            resources.ApplyResources(this.lblKeyboardKeyChange, "lblKeyboardKeyChange");
            this.lblKeyboardKeyChange.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyboardKeyChange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblKeyboardKeyChange.Name = "lblKeyboardKeyChange";
            this.lblKeyboardKeyChange.Tag = "2";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // lblKeycapLed
            // 
            resources.ApplyResources(this.lblKeycapLed, "lblKeycapLed");
            this.lblKeycapLed.BackColor = System.Drawing.Color.Transparent;
            this.lblKeycapLed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblKeycapLed.Name = "lblKeycapLed";
            this.lblKeycapLed.Tag = "2";
            // 
            // lblArroundLedText
            // 
            resources.ApplyResources(this.lblArroundLedText, "lblArroundLedText");
            this.lblArroundLedText.BackColor = System.Drawing.Color.Transparent;
            this.lblArroundLedText.ForeColor = System.Drawing.Color.White;
            this.lblArroundLedText.Name = "lblArroundLedText";
            // 
            // lblArroundLed
            // 
            resources.ApplyResources(this.lblArroundLed, "lblArroundLed");
            this.lblArroundLed.BackColor = System.Drawing.Color.Transparent;
            this.lblArroundLed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblArroundLed.Name = "lblArroundLed";
            this.lblArroundLed.Tag = "2";
            // 
            // lblKeycapLedText
            // 
            resources.ApplyResources(this.lblKeycapLedText, "lblKeycapLedText");
            this.lblKeycapLedText.BackColor = System.Drawing.Color.Transparent;
            this.lblKeycapLedText.ForeColor = System.Drawing.Color.White;
            this.lblKeycapLedText.Name = "lblKeycapLedText";
            // 
            // lblForbideKey
            // 
            resources.ApplyResources(this.lblForbideKey, "lblForbideKey");
            this.lblForbideKey.BackColor = System.Drawing.Color.Transparent;
            this.lblForbideKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblForbideKey.Name = "lblForbideKey";
            this.lblForbideKey.Tag = "2";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // lblRushMode
            // 
            resources.ApplyResources(this.lblRushMode, "lblRushMode");
            this.lblRushMode.BackColor = System.Drawing.Color.Transparent;
            this.lblRushMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblRushMode.Name = "lblRushMode";
            this.lblRushMode.Tag = "2";
            // 
            // lblRepeatSpeed
            // 
            resources.ApplyResources(this.lblRepeatSpeed, "lblRepeatSpeed");
            this.lblRepeatSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblRepeatSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblRepeatSpeed.Name = "lblRepeatSpeed";
            this.lblRepeatSpeed.Tag = "2";
            // 
            // cbbKeyboardKeyChange
            // 
            resources.ApplyResources(this.cbbKeyboardKeyChange, "cbbKeyboardKeyChange");
            this.cbbKeyboardKeyChange.BackColor = System.Drawing.Color.Transparent;
            this.cbbKeyboardKeyChange.BorderColor = System.Drawing.Color.White;
            this.cbbKeyboardKeyChange.DataSource = null;
            this.cbbKeyboardKeyChange.DisplayMember = "";
            this.cbbKeyboardKeyChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKeyboardKeyChange.Enable = true;
            this.cbbKeyboardKeyChange.Items.AddRange(new object[] {
            resources.GetString("cbbKeyboardKeyChange.Items"),
            resources.GetString("cbbKeyboardKeyChange.Items1"),
            resources.GetString("cbbKeyboardKeyChange.Items2")});
            this.cbbKeyboardKeyChange.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbKeyboardKeyChange.Name = "cbbKeyboardKeyChange";
            this.cbbKeyboardKeyChange.Radisu = 6;
            this.cbbKeyboardKeyChange.RectColor = System.Drawing.Color.Transparent;
            this.cbbKeyboardKeyChange.SelectedIndex = -1;
            this.cbbKeyboardKeyChange.SelectedItem = null;
            this.cbbKeyboardKeyChange.SelectedValue = null;
            this.cbbKeyboardKeyChange.Tag = "1";
            this.cbbKeyboardKeyChange.TextColor = System.Drawing.Color.White;
            this.cbbKeyboardKeyChange.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbKeyboardKeyChange.TriangleColor = System.Drawing.Color.White;
            this.cbbKeyboardKeyChange.ValueMember = "";
            this.cbbKeyboardKeyChange.SelectedIndexChanged += new System.EventHandler(this.cbbKeyboardKeyChange_SelectedIndexChanged);
            // 
            // cbbkeycapLed
            // 
            resources.ApplyResources(this.cbbkeycapLed, "cbbkeycapLed");
            this.cbbkeycapLed.BackColor = System.Drawing.Color.Transparent;
            this.cbbkeycapLed.BorderColor = System.Drawing.Color.White;
            this.cbbkeycapLed.DataSource = null;
            this.cbbkeycapLed.DisplayMember = "";
            this.cbbkeycapLed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbkeycapLed.Enable = true;
            this.cbbkeycapLed.Items.AddRange(new object[] {
            resources.GetString("cbbkeycapLed.Items"),
            resources.GetString("cbbkeycapLed.Items1"),
            resources.GetString("cbbkeycapLed.Items2")});
            this.cbbkeycapLed.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbkeycapLed.Name = "cbbkeycapLed";
            this.cbbkeycapLed.Radisu = 6;
            this.cbbkeycapLed.RectColor = System.Drawing.Color.Transparent;
            this.cbbkeycapLed.SelectedIndex = -1;
            this.cbbkeycapLed.SelectedItem = null;
            this.cbbkeycapLed.SelectedValue = null;
            this.cbbkeycapLed.Tag = "1";
            this.cbbkeycapLed.TextColor = System.Drawing.Color.White;
            this.cbbkeycapLed.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbkeycapLed.TriangleColor = System.Drawing.Color.White;
            this.cbbkeycapLed.ValueMember = "";
            this.cbbkeycapLed.SelectedIndexChanged += new System.EventHandler(this.cbbkeycapLed_SelectedIndexChanged);
            // 
            // cbbArroundLed
            // 
            resources.ApplyResources(this.cbbArroundLed, "cbbArroundLed");
            this.cbbArroundLed.BackColor = System.Drawing.Color.Transparent;
            this.cbbArroundLed.BorderColor = System.Drawing.Color.White;
            this.cbbArroundLed.DataSource = null;
            this.cbbArroundLed.DisplayMember = "";
            this.cbbArroundLed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbArroundLed.Enable = true;
            this.cbbArroundLed.Items.AddRange(new object[] {
            resources.GetString("cbbArroundLed.Items"),
            resources.GetString("cbbArroundLed.Items1"),
            resources.GetString("cbbArroundLed.Items2")});
            this.cbbArroundLed.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbArroundLed.Name = "cbbArroundLed";
            this.cbbArroundLed.Radisu = 6;
            this.cbbArroundLed.RectColor = System.Drawing.Color.Transparent;
            this.cbbArroundLed.SelectedIndex = -1;
            this.cbbArroundLed.SelectedItem = null;
            this.cbbArroundLed.SelectedValue = null;
            this.cbbArroundLed.Tag = "1";
            this.cbbArroundLed.TextColor = System.Drawing.Color.White;
            this.cbbArroundLed.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbArroundLed.TriangleColor = System.Drawing.Color.White;
            this.cbbArroundLed.ValueMember = "";
            this.cbbArroundLed.SelectedIndexChanged += new System.EventHandler(this.cbbArroundLed_SelectedIndexChanged);
            // 
            // cbbRushMode
            // 
            resources.ApplyResources(this.cbbRushMode, "cbbRushMode");
            this.cbbRushMode.BackColor = System.Drawing.Color.Transparent;
            this.cbbRushMode.BorderColor = System.Drawing.Color.White;
            this.cbbRushMode.DataSource = null;
            this.cbbRushMode.DisplayMember = "";
            this.cbbRushMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRushMode.Enable = true;
            this.cbbRushMode.Items.AddRange(new object[] {
            resources.GetString("cbbRushMode.Items"),
            resources.GetString("cbbRushMode.Items1")});
            this.cbbRushMode.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbRushMode.Name = "cbbRushMode";
            this.cbbRushMode.Radisu = 6;
            this.cbbRushMode.RectColor = System.Drawing.Color.Transparent;
            this.cbbRushMode.SelectedIndex = -1;
            this.cbbRushMode.SelectedItem = null;
            this.cbbRushMode.SelectedValue = null;
            this.cbbRushMode.Tag = "1";
            this.cbbRushMode.TextColor = System.Drawing.Color.White;
            this.cbbRushMode.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbRushMode.TriangleColor = System.Drawing.Color.White;
            this.cbbRushMode.ValueMember = "";
            this.cbbRushMode.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // cbbRepeatSpeed
            // 
            resources.ApplyResources(this.cbbRepeatSpeed, "cbbRepeatSpeed");
            this.cbbRepeatSpeed.BackColor = System.Drawing.Color.Transparent;
            this.cbbRepeatSpeed.BorderColor = System.Drawing.Color.White;
            this.cbbRepeatSpeed.DataSource = null;
            this.cbbRepeatSpeed.DisplayMember = "";
            this.cbbRepeatSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRepeatSpeed.Enable = true;
            this.cbbRepeatSpeed.Items.AddRange(new object[] {
            resources.GetString("cbbRepeatSpeed.Items"),
            resources.GetString("cbbRepeatSpeed.Items1"),
            resources.GetString("cbbRepeatSpeed.Items2"),
            resources.GetString("cbbRepeatSpeed.Items3")});
            this.cbbRepeatSpeed.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbRepeatSpeed.Name = "cbbRepeatSpeed";
            this.cbbRepeatSpeed.Radisu = 6;
            this.cbbRepeatSpeed.RectColor = System.Drawing.Color.Transparent;
            this.cbbRepeatSpeed.SelectedIndex = -1;
            this.cbbRepeatSpeed.SelectedItem = null;
            this.cbbRepeatSpeed.SelectedValue = null;
            this.cbbRepeatSpeed.Tag = "1";
            this.cbbRepeatSpeed.TextColor = System.Drawing.Color.White;
            this.cbbRepeatSpeed.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbRepeatSpeed.TriangleColor = System.Drawing.Color.White;
            this.cbbRepeatSpeed.ValueMember = "";
            this.cbbRepeatSpeed.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // btSave
            // 
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.BackColor = System.Drawing.Color.Transparent;
            this.btSave.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSave.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btSave.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSave.Name = "btSave";
            this.btSave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSave.Radius = 2;
            this.btSave.RectColor = System.Drawing.Color.Transparent;
            this.btSave.Tag = "1";
            this.btSave.TextSize = 11F;
            this.btSave.CommonButtonClick += new System.EventHandler(this.btSave_Click);
            // 
            // pnMouse
            // 
            resources.ApplyResources(this.pnMouse, "pnMouse");
            this.pnMouse.BackColor = System.Drawing.Color.Transparent;
            this.pnMouse.Controls.Add(this.lblMouseDpi);
            this.pnMouse.Controls.Add(this.cbbMouseDpi);
            this.pnMouse.Controls.Add(this.lblMouseDpiText);
            this.pnMouse.Controls.Add(this.label6);
            this.pnMouse.Controls.Add(this.lblMouseLedText);
            this.pnMouse.Controls.Add(this.label7);
            this.pnMouse.Controls.Add(this.cbbMouseKeychangePlan);
            this.pnMouse.Controls.Add(this.lblMouseRerate);
            this.pnMouse.Controls.Add(this.lblMouseLed);
            this.pnMouse.Controls.Add(this.lblMouseKeyChange);
            this.pnMouse.Controls.Add(this.cbbMouseRerate);
            this.pnMouse.Controls.Add(this.cbbMouseKeyChange);
            this.pnMouse.Controls.Add(this.cbbMouseLed);
            this.pnMouse.Name = "pnMouse";
            // 
            // lblMouseDpi
            // 
            resources.ApplyResources(this.lblMouseDpi, "lblMouseDpi");
            this.lblMouseDpi.BackColor = System.Drawing.Color.Transparent;
            this.lblMouseDpi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblMouseDpi.Name = "lblMouseDpi";
            this.lblMouseDpi.Tag = "2";
            // 
            // cbbMouseDpi
            // 
            resources.ApplyResources(this.cbbMouseDpi, "cbbMouseDpi");
            this.cbbMouseDpi.BackColor = System.Drawing.Color.Transparent;
            this.cbbMouseDpi.BorderColor = System.Drawing.Color.White;
            this.cbbMouseDpi.DataSource = null;
            this.cbbMouseDpi.DisplayMember = "";
            this.cbbMouseDpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMouseDpi.Enable = true;
            this.cbbMouseDpi.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbMouseDpi.Name = "cbbMouseDpi";
            this.cbbMouseDpi.Radisu = 6;
            this.cbbMouseDpi.RectColor = System.Drawing.Color.Transparent;
            this.cbbMouseDpi.SelectedIndex = -1;
            this.cbbMouseDpi.SelectedItem = null;
            this.cbbMouseDpi.SelectedValue = null;
            this.cbbMouseDpi.Tag = "1";
            this.cbbMouseDpi.TextColor = System.Drawing.Color.White;
            this.cbbMouseDpi.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbMouseDpi.TriangleColor = System.Drawing.Color.White;
            this.cbbMouseDpi.ValueMember = "";
            this.cbbMouseDpi.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // lblMouseDpiText
            // 
            resources.ApplyResources(this.lblMouseDpiText, "lblMouseDpiText");
            this.lblMouseDpiText.BackColor = System.Drawing.Color.Transparent;
            this.lblMouseDpiText.ForeColor = System.Drawing.Color.White;
            this.lblMouseDpiText.Name = "lblMouseDpiText";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // lblMouseLedText
            // 
            resources.ApplyResources(this.lblMouseLedText, "lblMouseLedText");
            this.lblMouseLedText.BackColor = System.Drawing.Color.Transparent;
            this.lblMouseLedText.ForeColor = System.Drawing.Color.White;
            this.lblMouseLedText.Name = "lblMouseLedText";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // cbbMouseKeychangePlan
            // 
            resources.ApplyResources(this.cbbMouseKeychangePlan, "cbbMouseKeychangePlan");
            this.cbbMouseKeychangePlan.BackColor = System.Drawing.Color.Transparent;
            this.cbbMouseKeychangePlan.BorderColor = System.Drawing.Color.White;
            this.cbbMouseKeychangePlan.DataSource = null;
            this.cbbMouseKeychangePlan.DisplayMember = "";
            this.cbbMouseKeychangePlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMouseKeychangePlan.Enable = true;
            this.cbbMouseKeychangePlan.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbMouseKeychangePlan.Name = "cbbMouseKeychangePlan";
            this.cbbMouseKeychangePlan.Radisu = 6;
            this.cbbMouseKeychangePlan.RectColor = System.Drawing.Color.Transparent;
            this.cbbMouseKeychangePlan.SelectedIndex = -1;
            this.cbbMouseKeychangePlan.SelectedItem = null;
            this.cbbMouseKeychangePlan.SelectedValue = null;
            this.cbbMouseKeychangePlan.Tag = "";
            this.cbbMouseKeychangePlan.TextColor = System.Drawing.Color.White;
            this.cbbMouseKeychangePlan.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbMouseKeychangePlan.TriangleColor = System.Drawing.Color.White;
            this.cbbMouseKeychangePlan.ValueMember = "";
            this.cbbMouseKeychangePlan.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // lblMouseRerate
            // 
            resources.ApplyResources(this.lblMouseRerate, "lblMouseRerate");
            this.lblMouseRerate.BackColor = System.Drawing.Color.Transparent;
            this.lblMouseRerate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblMouseRerate.Name = "lblMouseRerate";
            this.lblMouseRerate.Tag = "2";
            // 
            // lblMouseLed
            // 
            resources.ApplyResources(this.lblMouseLed, "lblMouseLed");
            this.lblMouseLed.BackColor = System.Drawing.Color.Transparent;
            this.lblMouseLed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblMouseLed.Name = "lblMouseLed";
            this.lblMouseLed.Tag = "2";
            // 
            // lblMouseKeyChange
            // 
            resources.ApplyResources(this.lblMouseKeyChange, "lblMouseKeyChange");
            this.lblMouseKeyChange.BackColor = System.Drawing.Color.Transparent;
            this.lblMouseKeyChange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblMouseKeyChange.Name = "lblMouseKeyChange";
            this.lblMouseKeyChange.Tag = "2";
            // 
            // cbbMouseRerate
            // 
            resources.ApplyResources(this.cbbMouseRerate, "cbbMouseRerate");
            this.cbbMouseRerate.BackColor = System.Drawing.Color.Transparent;
            this.cbbMouseRerate.BorderColor = System.Drawing.Color.White;
            this.cbbMouseRerate.DataSource = null;
            this.cbbMouseRerate.DisplayMember = "";
            this.cbbMouseRerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMouseRerate.Enable = true;
            this.cbbMouseRerate.Items.AddRange(new object[] {
            resources.GetString("cbbMouseRerate.Items"),
            resources.GetString("cbbMouseRerate.Items1"),
            resources.GetString("cbbMouseRerate.Items2")});
            this.cbbMouseRerate.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbMouseRerate.Name = "cbbMouseRerate";
            this.cbbMouseRerate.Radisu = 6;
            this.cbbMouseRerate.RectColor = System.Drawing.Color.Transparent;
            this.cbbMouseRerate.SelectedIndex = -1;
            this.cbbMouseRerate.SelectedItem = null;
            this.cbbMouseRerate.SelectedValue = null;
            this.cbbMouseRerate.Tag = "1";
            this.cbbMouseRerate.TextColor = System.Drawing.Color.White;
            this.cbbMouseRerate.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbMouseRerate.TriangleColor = System.Drawing.Color.White;
            this.cbbMouseRerate.ValueMember = "";
            this.cbbMouseRerate.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // cbbMouseKeyChange
            // 
            resources.ApplyResources(this.cbbMouseKeyChange, "cbbMouseKeyChange");
            this.cbbMouseKeyChange.BackColor = System.Drawing.Color.Transparent;
            this.cbbMouseKeyChange.BorderColor = System.Drawing.Color.White;
            this.cbbMouseKeyChange.DataSource = null;
            this.cbbMouseKeyChange.DisplayMember = "";
            this.cbbMouseKeyChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMouseKeyChange.Enable = true;
            this.cbbMouseKeyChange.Items.AddRange(new object[] {
            resources.GetString("cbbMouseKeyChange.Items"),
            resources.GetString("cbbMouseKeyChange.Items1"),
            resources.GetString("cbbMouseKeyChange.Items2")});
            this.cbbMouseKeyChange.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbMouseKeyChange.Name = "cbbMouseKeyChange";
            this.cbbMouseKeyChange.Radisu = 6;
            this.cbbMouseKeyChange.RectColor = System.Drawing.Color.Transparent;
            this.cbbMouseKeyChange.SelectedIndex = -1;
            this.cbbMouseKeyChange.SelectedItem = null;
            this.cbbMouseKeyChange.SelectedValue = null;
            this.cbbMouseKeyChange.Tag = "1";
            this.cbbMouseKeyChange.TextColor = System.Drawing.Color.White;
            this.cbbMouseKeyChange.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbMouseKeyChange.TriangleColor = System.Drawing.Color.White;
            this.cbbMouseKeyChange.ValueMember = "";
            this.cbbMouseKeyChange.SelectedIndexChanged += new System.EventHandler(this.cbbMouseKeyChange_SelectedIndexChanged);
            // 
            // cbbMouseLed
            // 
            resources.ApplyResources(this.cbbMouseLed, "cbbMouseLed");
            this.cbbMouseLed.BackColor = System.Drawing.Color.Transparent;
            this.cbbMouseLed.BorderColor = System.Drawing.Color.White;
            this.cbbMouseLed.DataSource = null;
            this.cbbMouseLed.DisplayMember = "";
            this.cbbMouseLed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMouseLed.Enable = true;
            this.cbbMouseLed.Items.AddRange(new object[] {
            resources.GetString("cbbMouseLed.Items"),
            resources.GetString("cbbMouseLed.Items1"),
            resources.GetString("cbbMouseLed.Items2")});
            this.cbbMouseLed.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbMouseLed.Name = "cbbMouseLed";
            this.cbbMouseLed.Radisu = 6;
            this.cbbMouseLed.RectColor = System.Drawing.Color.Transparent;
            this.cbbMouseLed.SelectedIndex = -1;
            this.cbbMouseLed.SelectedItem = null;
            this.cbbMouseLed.SelectedValue = null;
            this.cbbMouseLed.Tag = "1";
            this.cbbMouseLed.TextColor = System.Drawing.Color.White;
            this.cbbMouseLed.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbMouseLed.TriangleColor = System.Drawing.Color.White;
            this.cbbMouseLed.ValueMember = "";
            this.cbbMouseLed.SelectedIndexChanged += new System.EventHandler(this.cbbCommon_SelectedIndexChanged);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.BackColor = System.Drawing.Color.Transparent;
            this.btCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btCancel.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btCancel.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btCancel.Name = "btCancel";
            this.btCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btCancel.Radius = 2;
            this.btCancel.RectColor = System.Drawing.Color.Transparent;
            this.btCancel.Tag = "1";
            this.btCancel.TextSize = 11F;
            this.btCancel.CommonButtonClick += new System.EventHandler(this.btCancel_CommonButtonClick);
            // 
            // switchKeyboard
            // 
            resources.ApplyResources(this.switchKeyboard, "switchKeyboard");
            this.switchKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.switchKeyboard.ClickChangeSwitch = true;
            this.switchKeyboard.Name = "switchKeyboard";
            this.switchKeyboard.Switch = true;
            this.switchKeyboard.Click1 += new System.EventHandler(this.switchKeyboard_Click1);
            // 
            // switchMouse
            // 
            resources.ApplyResources(this.switchMouse, "switchMouse");
            this.switchMouse.BackColor = System.Drawing.Color.Transparent;
            this.switchMouse.ClickChangeSwitch = true;
            this.switchMouse.Name = "switchMouse";
            this.switchMouse.Switch = true;
            this.switchMouse.Click1 += new System.EventHandler(this.switchMouse_Click1);
            // 
            // btEdit
            // 
            resources.ApplyResources(this.btEdit, "btEdit");
            this.btEdit.BackColor = System.Drawing.Color.Transparent;
            this.btEdit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btEdit.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btEdit.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btEdit.Name = "btEdit";
            this.btEdit.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btEdit.Radius = 2;
            this.btEdit.RectColor = System.Drawing.Color.Transparent;
            this.btEdit.Tag = "2";
            this.btEdit.TextSize = 11F;
            this.btEdit.CommonButtonClick += new System.EventHandler(this.btEdit_CommonButtonClick);
            // 
            // btApply
            // 
            resources.ApplyResources(this.btApply, "btApply");
            this.btApply.BackColor = System.Drawing.Color.Transparent;
            this.btApply.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btApply.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btApply.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btApply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btApply.Name = "btApply";
            this.btApply.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btApply.Radius = 2;
            this.btApply.RectColor = System.Drawing.Color.Transparent;
            this.btApply.Tag = "2";
            this.btApply.TextSize = 11F;
            this.btApply.CommonButtonClick += new System.EventHandler(this.btApply_CommonButtonClick);
            // 
            // pnPc
            // 
            resources.ApplyResources(this.pnPc, "pnPc");
            this.pnPc.Controls.Add(this.label5);
            this.pnPc.Controls.Add(this.lblPcLed);
            this.pnPc.Controls.Add(this.cbbPcLed);
            this.pnPc.Name = "pnPc";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // lblPcLed
            // 
            resources.ApplyResources(this.lblPcLed, "lblPcLed");
            this.lblPcLed.BackColor = System.Drawing.Color.Transparent;
            this.lblPcLed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblPcLed.Name = "lblPcLed";
            this.lblPcLed.Tag = "2";
            // 
            // cbbPcLed
            // 
            resources.ApplyResources(this.cbbPcLed, "cbbPcLed");
            this.cbbPcLed.BackColor = System.Drawing.Color.Transparent;
            this.cbbPcLed.BorderColor = System.Drawing.Color.White;
            this.cbbPcLed.DataSource = null;
            this.cbbPcLed.DisplayMember = "";
            this.cbbPcLed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPcLed.Enable = true;
            this.cbbPcLed.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(30)))), ((int)(((byte)(29)))));
            this.cbbPcLed.Name = "cbbPcLed";
            this.cbbPcLed.Radisu = 6;
            this.cbbPcLed.RectColor = System.Drawing.Color.Transparent;
            this.cbbPcLed.SelectedIndex = -1;
            this.cbbPcLed.SelectedItem = null;
            this.cbbPcLed.SelectedValue = null;
            this.cbbPcLed.Tag = "1";
            this.cbbPcLed.TextColor = System.Drawing.Color.White;
            this.cbbPcLed.ThumbColor = System.Drawing.Color.Transparent;
            this.cbbPcLed.TriangleColor = System.Drawing.Color.White;
            this.cbbPcLed.ValueMember = "";
            // 
            // pnConfig
            // 
            resources.ApplyResources(this.pnConfig, "pnConfig");
            this.pnConfig.BackColor = System.Drawing.Color.Transparent;
            this.pnConfig.Controls.Add(this.pbOpenProgram3);
            this.pnConfig.Controls.Add(this.pbOpenProgram2);
            this.pnConfig.Controls.Add(this.pbOpenProgram1);
            this.pnConfig.Controls.Add(this.lblProgram3);
            this.pnConfig.Controls.Add(this.lblProgram2);
            this.pnConfig.Controls.Add(this.lblProgram1);
            this.pnConfig.Controls.Add(this.pbDelProgram3);
            this.pnConfig.Controls.Add(this.pbDelProgram2);
            this.pnConfig.Controls.Add(this.pbDelProgram1);
            this.pnConfig.Controls.Add(this.pbDelUrl3);
            this.pnConfig.Controls.Add(this.pbDelUrl2);
            this.pnConfig.Controls.Add(this.pbDelUrl1);
            this.pnConfig.Controls.Add(this.tbUrl3);
            this.pnConfig.Controls.Add(this.tbUrl2);
            this.pnConfig.Controls.Add(this.tbUrl1);
            this.pnConfig.Controls.Add(this.label21);
            this.pnConfig.Controls.Add(this.label20);
            this.pnConfig.Controls.Add(this.label19);
            this.pnConfig.Controls.Add(this.label18);
            this.pnConfig.Controls.Add(this.label17);
            this.pnConfig.Controls.Add(this.label16);
            this.pnConfig.Controls.Add(this.label9);
            this.pnConfig.Controls.Add(this.label8);
            this.pnConfig.Controls.Add(this.btSaveConfig);
            this.pnConfig.Controls.Add(this.panel4);
            this.pnConfig.Controls.Add(this.panel5);
            this.pnConfig.Controls.Add(this.panel3);
            this.pnConfig.Name = "pnConfig";
            // 
            // pbOpenProgram3
            // 
            resources.ApplyResources(this.pbOpenProgram3, "pbOpenProgram3");
            this.pbOpenProgram3.BackColor = System.Drawing.Color.Transparent;
            this.pbOpenProgram3.Image = global::DeviceManage.Properties.Resources.打开1;
            this.pbOpenProgram3.Name = "pbOpenProgram3";
            this.pbOpenProgram3.TabStop = false;
            this.pbOpenProgram3.Click += new System.EventHandler(this.pbOpenProgram3_Click);
            this.pbOpenProgram3.MouseEnter += new System.EventHandler(this.pbOpenProgram1_MouseEnter);
            this.pbOpenProgram3.MouseLeave += new System.EventHandler(this.pbOpenProgram1_MouseLeave);
            // 
            // pbOpenProgram2
            // 
            resources.ApplyResources(this.pbOpenProgram2, "pbOpenProgram2");
            this.pbOpenProgram2.BackColor = System.Drawing.Color.Transparent;
            this.pbOpenProgram2.Image = global::DeviceManage.Properties.Resources.打开1;
            this.pbOpenProgram2.Name = "pbOpenProgram2";
            this.pbOpenProgram2.TabStop = false;
            this.pbOpenProgram2.Click += new System.EventHandler(this.pbOpenProgram2_Click);
            this.pbOpenProgram2.MouseEnter += new System.EventHandler(this.pbOpenProgram1_MouseEnter);
            this.pbOpenProgram2.MouseLeave += new System.EventHandler(this.pbOpenProgram1_MouseLeave);
            // 
            // pbOpenProgram1
            // 
            resources.ApplyResources(this.pbOpenProgram1, "pbOpenProgram1");
            this.pbOpenProgram1.BackColor = System.Drawing.Color.Transparent;
            this.pbOpenProgram1.Image = global::DeviceManage.Properties.Resources.打开1;
            this.pbOpenProgram1.Name = "pbOpenProgram1";
            this.pbOpenProgram1.TabStop = false;
            this.pbOpenProgram1.Click += new System.EventHandler(this.pbOpenProgram1_Click);
            this.pbOpenProgram1.MouseEnter += new System.EventHandler(this.pbOpenProgram1_MouseEnter);
            this.pbOpenProgram1.MouseLeave += new System.EventHandler(this.pbOpenProgram1_MouseLeave);
            // 
            // lblProgram3
            // 
            resources.ApplyResources(this.lblProgram3, "lblProgram3");
            this.lblProgram3.BackColor = System.Drawing.Color.Transparent;
            this.lblProgram3.ForeColor = System.Drawing.Color.White;
            this.lblProgram3.Name = "lblProgram3";
            // 
            // lblProgram2
            // 
            resources.ApplyResources(this.lblProgram2, "lblProgram2");
            this.lblProgram2.BackColor = System.Drawing.Color.Transparent;
            this.lblProgram2.ForeColor = System.Drawing.Color.White;
            this.lblProgram2.Name = "lblProgram2";
            // 
            // lblProgram1
            // 
            resources.ApplyResources(this.lblProgram1, "lblProgram1");
            this.lblProgram1.BackColor = System.Drawing.Color.Transparent;
            this.lblProgram1.ForeColor = System.Drawing.Color.White;
            this.lblProgram1.Name = "lblProgram1";
            // 
            // pbDelProgram3
            // 
            resources.ApplyResources(this.pbDelProgram3, "pbDelProgram3");
            this.pbDelProgram3.BackColor = System.Drawing.Color.Transparent;
            this.pbDelProgram3.Image = global::DeviceManage.Properties.Resources.垃圾桶0;
            this.pbDelProgram3.Name = "pbDelProgram3";
            this.pbDelProgram3.TabStop = false;
            this.pbDelProgram3.Click += new System.EventHandler(this.pbDelProgram3_Click);
            this.pbDelProgram3.MouseEnter += new System.EventHandler(this.pbDelUrl1_MouseEnter);
            this.pbDelProgram3.MouseLeave += new System.EventHandler(this.pbDelUrl1_MouseLeave);
            // 
            // pbDelProgram2
            // 
            resources.ApplyResources(this.pbDelProgram2, "pbDelProgram2");
            this.pbDelProgram2.BackColor = System.Drawing.Color.Transparent;
            this.pbDelProgram2.Image = global::DeviceManage.Properties.Resources.垃圾桶0;
            this.pbDelProgram2.Name = "pbDelProgram2";
            this.pbDelProgram2.TabStop = false;
            this.pbDelProgram2.Click += new System.EventHandler(this.pbDelProgram2_Click);
            this.pbDelProgram2.MouseEnter += new System.EventHandler(this.pbDelUrl1_MouseEnter);
            this.pbDelProgram2.MouseLeave += new System.EventHandler(this.pbDelUrl1_MouseLeave);
            // 
            // pbDelProgram1
            // 
            resources.ApplyResources(this.pbDelProgram1, "pbDelProgram1");
            this.pbDelProgram1.BackColor = System.Drawing.Color.Transparent;
            this.pbDelProgram1.Image = global::DeviceManage.Properties.Resources.垃圾桶0;
            this.pbDelProgram1.Name = "pbDelProgram1";
            this.pbDelProgram1.TabStop = false;
            this.pbDelProgram1.Click += new System.EventHandler(this.pbDelProgram1_Click);
            this.pbDelProgram1.MouseEnter += new System.EventHandler(this.pbDelUrl1_MouseEnter);
            this.pbDelProgram1.MouseLeave += new System.EventHandler(this.pbDelUrl1_MouseLeave);
            // 
            // pbDelUrl3
            // 
            resources.ApplyResources(this.pbDelUrl3, "pbDelUrl3");
            this.pbDelUrl3.BackColor = System.Drawing.Color.Transparent;
            this.pbDelUrl3.Image = global::DeviceManage.Properties.Resources.垃圾桶0;
            this.pbDelUrl3.Name = "pbDelUrl3";
            this.pbDelUrl3.TabStop = false;
            this.pbDelUrl3.Click += new System.EventHandler(this.pbDelUrl3_Click);
            this.pbDelUrl3.MouseEnter += new System.EventHandler(this.pbDelUrl1_MouseEnter);
            this.pbDelUrl3.MouseLeave += new System.EventHandler(this.pbDelUrl1_MouseLeave);
            // 
            // pbDelUrl2
            // 
            resources.ApplyResources(this.pbDelUrl2, "pbDelUrl2");
            this.pbDelUrl2.BackColor = System.Drawing.Color.Transparent;
            this.pbDelUrl2.Image = global::DeviceManage.Properties.Resources.垃圾桶0;
            this.pbDelUrl2.Name = "pbDelUrl2";
            this.pbDelUrl2.TabStop = false;
            this.pbDelUrl2.Click += new System.EventHandler(this.pbDelUrl2_Click);
            this.pbDelUrl2.MouseEnter += new System.EventHandler(this.pbDelUrl1_MouseEnter);
            this.pbDelUrl2.MouseLeave += new System.EventHandler(this.pbDelUrl1_MouseLeave);
            // 
            // pbDelUrl1
            // 
            resources.ApplyResources(this.pbDelUrl1, "pbDelUrl1");
            this.pbDelUrl1.BackColor = System.Drawing.Color.Transparent;
            this.pbDelUrl1.Image = global::DeviceManage.Properties.Resources.垃圾桶0;
            this.pbDelUrl1.Name = "pbDelUrl1";
            this.pbDelUrl1.TabStop = false;
            this.pbDelUrl1.Click += new System.EventHandler(this.pbDelUrl1_Click);
            this.pbDelUrl1.MouseEnter += new System.EventHandler(this.pbDelUrl1_MouseEnter);
            this.pbDelUrl1.MouseLeave += new System.EventHandler(this.pbDelUrl1_MouseLeave);
            // 
            // tbUrl3
            // 
            resources.ApplyResources(this.tbUrl3, "tbUrl3");
            this.tbUrl3.BackColor = System.Drawing.Color.Transparent;
            this.tbUrl3.BorderColor = System.Drawing.Color.White;
            this.tbUrl3.MaxLength = 255;
            this.tbUrl3.Name = "tbUrl3";
            this.tbUrl3.OnlyNumber = false;
            this.tbUrl3.Radius = 5;
            this.tbUrl3.RectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.tbUrl3.SetSelectedColor = false;
            this.tbUrl3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbUrl3.TextFontSize = 9F;
            this.tbUrl3.TextForeColor = System.Drawing.Color.White;
            this.tbUrl3.UseSystemPasswordChar = false;
            // 
            // tbUrl2
            // 
            resources.ApplyResources(this.tbUrl2, "tbUrl2");
            this.tbUrl2.BackColor = System.Drawing.Color.Transparent;
            this.tbUrl2.BorderColor = System.Drawing.Color.White;
            this.tbUrl2.MaxLength = 255;
            this.tbUrl2.Name = "tbUrl2";
            this.tbUrl2.OnlyNumber = false;
            this.tbUrl2.Radius = 5;
            this.tbUrl2.RectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.tbUrl2.SetSelectedColor = false;
            this.tbUrl2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbUrl2.TextFontSize = 9F;
            this.tbUrl2.TextForeColor = System.Drawing.Color.White;
            this.tbUrl2.UseSystemPasswordChar = false;
            // 
            // tbUrl1
            // 
            resources.ApplyResources(this.tbUrl1, "tbUrl1");
            this.tbUrl1.BackColor = System.Drawing.Color.Transparent;
            this.tbUrl1.BorderColor = System.Drawing.Color.White;
            this.tbUrl1.MaxLength = 255;
            this.tbUrl1.Name = "tbUrl1";
            this.tbUrl1.OnlyNumber = false;
            this.tbUrl1.Radius = 5;
            this.tbUrl1.RectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.tbUrl1.SetSelectedColor = false;
            this.tbUrl1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbUrl1.TextFontSize = 9F;
            this.tbUrl1.TextForeColor = System.Drawing.Color.White;
            this.tbUrl1.UseSystemPasswordChar = false;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.label8.Name = "label8";
            // 
            // btSaveConfig
            // 
            resources.ApplyResources(this.btSaveConfig, "btSaveConfig");
            this.btSaveConfig.BackColor = System.Drawing.Color.Transparent;
            this.btSaveConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveConfig.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btSaveConfig.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveConfig.Name = "btSaveConfig";
            this.btSaveConfig.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveConfig.Radius = 2;
            this.btSaveConfig.RectColor = System.Drawing.Color.Transparent;
            this.btSaveConfig.Tag = "1";
            this.btSaveConfig.TextSize = 11F;
            this.btSaveConfig.CommonButtonClick += new System.EventHandler(this.btSaveConfig_CommonButtonClick);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.rbOpenProgram2);
            this.panel4.Controls.Add(this.rbCloseProgram2);
            this.panel4.Name = "panel4";
            // 
            // rbOpenProgram2
            // 
            resources.ApplyResources(this.rbOpenProgram2, "rbOpenProgram2");
            // 
            // 
            // 
            this.rbOpenProgram2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOpenProgram2.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbOpenProgram2.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbOpenProgram2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOpenProgram2.Checked = true;
            this.rbOpenProgram2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbOpenProgram2.CheckValue = "Y";
            this.rbOpenProgram2.FocusCuesEnabled = false;
            this.rbOpenProgram2.Name = "rbOpenProgram2";
            this.rbOpenProgram2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOpenProgram2.Tag = "1";
            this.rbOpenProgram2.TextColor = System.Drawing.Color.White;
            // 
            // rbCloseProgram2
            // 
            resources.ApplyResources(this.rbCloseProgram2, "rbCloseProgram2");
            // 
            // 
            // 
            this.rbCloseProgram2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCloseProgram2.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbCloseProgram2.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbCloseProgram2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbCloseProgram2.FocusCuesEnabled = false;
            this.rbCloseProgram2.Name = "rbCloseProgram2";
            this.rbCloseProgram2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbCloseProgram2.Tag = "1";
            this.rbCloseProgram2.TextColor = System.Drawing.Color.White;
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.rbOpenProgram3);
            this.panel5.Controls.Add(this.rbCloseProgram3);
            this.panel5.Name = "panel5";
            // 
            // rbOpenProgram3
            // 
            resources.ApplyResources(this.rbOpenProgram3, "rbOpenProgram3");
            // 
            // 
            // 
            this.rbOpenProgram3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOpenProgram3.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbOpenProgram3.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbOpenProgram3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOpenProgram3.Checked = true;
            this.rbOpenProgram3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbOpenProgram3.CheckValue = "Y";
            this.rbOpenProgram3.FocusCuesEnabled = false;
            this.rbOpenProgram3.Name = "rbOpenProgram3";
            this.rbOpenProgram3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOpenProgram3.Tag = "1";
            this.rbOpenProgram3.TextColor = System.Drawing.Color.White;
            // 
            // rbCloseProgram3
            // 
            resources.ApplyResources(this.rbCloseProgram3, "rbCloseProgram3");
            // 
            // 
            // 
            this.rbCloseProgram3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCloseProgram3.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbCloseProgram3.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbCloseProgram3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbCloseProgram3.FocusCuesEnabled = false;
            this.rbCloseProgram3.Name = "rbCloseProgram3";
            this.rbCloseProgram3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbCloseProgram3.Tag = "1";
            this.rbCloseProgram3.TextColor = System.Drawing.Color.White;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.rbOpenProgram1);
            this.panel3.Controls.Add(this.rbCloseProgram1);
            this.panel3.Name = "panel3";
            // 
            // rbOpenProgram1
            // 
            resources.ApplyResources(this.rbOpenProgram1, "rbOpenProgram1");
            // 
            // 
            // 
            this.rbOpenProgram1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOpenProgram1.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbOpenProgram1.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbOpenProgram1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOpenProgram1.Checked = true;
            this.rbOpenProgram1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbOpenProgram1.CheckValue = "Y";
            this.rbOpenProgram1.FocusCuesEnabled = false;
            this.rbOpenProgram1.Name = "rbOpenProgram1";
            this.rbOpenProgram1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOpenProgram1.Tag = "1";
            this.rbOpenProgram1.TextColor = System.Drawing.Color.White;
            // 
            // rbCloseProgram1
            // 
            resources.ApplyResources(this.rbCloseProgram1, "rbCloseProgram1");
            // 
            // 
            // 
            this.rbCloseProgram1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCloseProgram1.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbCloseProgram1.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbCloseProgram1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbCloseProgram1.FocusCuesEnabled = false;
            this.rbCloseProgram1.Name = "rbCloseProgram1";
            this.rbCloseProgram1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbCloseProgram1.Tag = "1";
            this.rbCloseProgram1.TextColor = System.Drawing.Color.White;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Name = "panel2";
            // 
            // ContestMode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pnGameList);
            this.Controls.Add(this.pnGameDetail);
            this.Controls.Add(this.panel2);
            this.Name = "ContestMode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContestMode_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.ContestMode_VisibleChanged);
            this.pnGameList.ResumeLayout(false);
            this.pnGameList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenTips)).EndInit();
            this.pnTips.ResumeLayout(false);
            this.pnTips.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseTips)).EndInit();
            this.pnTraining.ResumeLayout(false);
            this.pnTraining.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHideTips)).EndInit();
            this.pnNowTraining.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTrainingGameLogo)).EndInit();
            this.pnStartTraining.ResumeLayout(false);
            this.pnStartTraining.PerformLayout();
            this.pnTimes.ResumeLayout(false);
            this.pnTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimeLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTraining)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnGameDetail.ResumeLayout(false);
            this.pnEditGameDetail.ResumeLayout(false);
            this.pnEditGameDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGameLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            this.pnOverview.ResumeLayout(false);
            this.pnOverview.PerformLayout();
            this.pnKeyboard.ResumeLayout(false);
            this.pnKeyboard.PerformLayout();
            this.pnMouse.ResumeLayout(false);
            this.pnMouse.PerformLayout();
            this.pnPc.ResumeLayout(false);
            this.pnPc.PerformLayout();
            this.pnConfig.ResumeLayout(false);
            this.pnConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenProgram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenProgram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenProgram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelProgram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelProgram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelProgram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelUrl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelUrl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelUrl1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

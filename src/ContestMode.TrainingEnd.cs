/*
 * Handles the end of a training started on the contest page, plus the per-game helper settings.
 * timer1_Tick times the training, keeps paused time out through _dtStartTime, refreshes the
 * overlay on one tick in eight, resends the mouse real-time switch, and stops the training on time
 * or when the engine asks. stopTraining and exitTraining both call EndTraining to reset the page
 * and overlay. stopTraining then uploads the same engine on a background worker, while
 * exitTraining replaces the engine. The config tab saves three URLs and three programs to the
 * server, and ApplyConfig opens the URLs and opens or kills the programs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DeviceManage.Properties;
using NetServ.Net.Json;
using SkinForm;

namespace DeviceManage
{
    /// <summary>
    /// 竞技模式：设计器订阅的其余事件、训练的计时和结束、开始游戏时的辅助网址和程序
    /// </summary>
    public partial class ContestMode : FormBase
    {
        /// <summary>
        /// 本页开始的训练正在进行（暂停也算）
        /// </summary>
        private bool _inTraining;

        private void ContestMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the tick timer so no training update runs while the page closes.
            timer1.Stop();
        }

        /// <summary>
        /// 125 毫秒一次：本页的训练进行时累计训练时间（暂停时不计），到时长或 10 小时结束；
        /// 每秒刷新一次悬浮窗的数据；鼠标 3 秒没有送实时数据时重发开关
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TrainingHandle engine = AppData.TrainingEngine;
            // Ticks outside a training started on this page leave the label, the overlay and the
            // engine untouched.
            if (!_inTraining || engine == null)
            {
                return;
            }
            if (engine.TrainingStatus == TrainingStatusEnum.Normal)
            {
                // Elapsed time is measured from _dtStartTime, which the paused branch keeps
                // shifting forward so paused time is not counted.
                engine.RealTrainingTime = DateTime.Now - _dtStartTime;
                TimeSpan t = engine.RealTrainingTime;
                // Hours come from TotalHours so they do not wrap after a day; 1 h 5 min 3 s shows
                // as 01:05:03.
                lblElapsedTime.Text = string.Format("{0:00}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds);
                // A TrainingTime of -1 means no chosen length and stops at 10 hours. A positive
                // value is in minutes, so 15 stops at 900 seconds. A value of 0 matches neither
                // test and never ends by time.
                if ((engine.TrainingTime == -1 && t.TotalHours >= 10.0) || (engine.TrainingTime > 0 && t.TotalSeconds >= engine.TrainingTime * 60))
                {
                    // Returning here means the stopping tick does no keepalive or overlay work.
                    stopTraining();
                    return;
                }
            }
            else
            {
                // While paused, the start is moved so that start plus the stored elapsed time
                // equals now. With 300 s stored, the start becomes now minus 300 s, and on resume
                // the count continues from 300 s.
                _dtStartTime = DateTime.Now - engine.RealTrainingTime;
            }
            // Resends the real-time switch when the mouse has gone 3000 ms since the last send,
            // then restarts that interval.
            if (AppData.CurMouseIndex >= 0 && Environment.TickCount - AppData.LastMouseTickCount >= 3000)
            {
                AppData.Td_mouse.SetRealTimeSendSwitch(1);
                AppData.LastMouseTickCount = Environment.TickCount;
            }
            zhiboForm overlay = AppData.MINI_FORM as zhiboForm;
            if (overlay != null)
            {
                // _step runs from 0 to 7, so the full data refresh happens on one tick in eight
                // and the other ticks only pass the step. The engine's instant data is cleared
                // only after the overlay has received the refreshed values.
                if (_step == 0)
                {
                    AppData.ZhiboData.RefreshZhiboData();
                    overlay.UpdateUI(AppData.ZhiboData.ZhiboData1, AppData.ZhiboData.ZhiboData2, AppData.ZhiboData.ZhiboData3, AppData.ZhiboData.ZhiboData4, _step);
                    engine.ClearInstantData();
                }
                else
                {
                    overlay.UpdateUI(_step);
                }
            }
            // Wraps back to 0 after 7, so the next full refresh comes eight ticks later.
            _step = (_step + 1) % 8;
            // The flag is cleared before stopping, so one request stops the training only once.
            if (engine.NeedStopTraining)
            {
                engine.NeedStopTraining = false;
                stopTraining();
            }
        }

        /// <summary>
        /// 结束本次训练：结算数据、收起悬浮窗、回到开始训练，后台上传本次训练
        /// </summary>
        private void stopTraining()
        {
            EndTraining();
            // If an earlier upload is still running, this training is not uploaded. The engine
            // stays in AppData.TrainingEngine and is handed to the worker as its argument.
            if (!bgwUploadTrainingData.IsBusy)
            {
                bgwUploadTrainingData.RunWorkerAsync(AppData.TrainingEngine);
            }
        }

        /// <summary>
        /// 放弃本次训练：不上传，换一个新的训练引擎（保留累计的按键和点击次数）
        /// </summary>
        private void exitTraining()
        {
            EndTraining();
            // The old engine is dropped, so its training data is never uploaded; only the three
            // running click totals carry over to the new one.
            TrainingHandle old = AppData.TrainingEngine;
            AppData.TrainingEngine = new TrainingHandle();
            AppData.TrainingEngine.TotalClickCountK = old.TotalClickCountK;
            AppData.TrainingEngine.TotalClickCountM = old.TotalClickCountM;
            AppData.TrainingEngine.TotalClickCountKM = old.TotalClickCountKM;
        }

        private void EndTraining()
        {
            // Clearing _inTraining first makes later ticks return at once. Resetting _step to 0
            // makes the next training start with a full overlay refresh.
            _inTraining = false;
            _step = 0;
            AppData.TrainingEngine.StopTraining();
            zhiboForm overlay = AppData.MINI_FORM as zhiboForm;
            if (overlay != null)
            {
                overlay.Hide();
                // Zeros the four overlay values so the hidden overlay keeps no numbers from the
                // finished training.
                overlay.UpdateUI(0, 0, 0, 0, 0);
                overlay.SetMenuStatus();
            }
            AppData.MAIN_FORM.ResetApm();
            pnNowTraining.Visible = false;
            pnStartTraining.Visible = true;
            // The game box is re-enabled only when it holds at least one game.
            cbbGameName.Enable = cbbGameName.Items.Count > 0;
        }

        /// <summary>
        /// 上传结束的训练，与直播训练页的上传相同（路径、字段在加密字符串表里）
        /// </summary>
        private void bgwUploadTrainingData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread with the engine that stopTraining passed in. The form body
            // is built from three format strings filled with the open id, rounded seconds and the
            // APM, heart rate, acceleration and movement values. The parsed reply, or null,
            // becomes e.Result.
            TrainingHandle engine = (TrainingHandle)e.Argument;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(HiddenString.Get(58042), AppData.LoginOpenID, Math.Round(engine.RealTrainingTime.TotalSeconds, 0), engine.MaxApm, engine.AvgApm, engine.ApmDetail, engine.MinHeartRate, engine.MaxHeartRate, engine.AvgHeartRate, engine.TotalClickCountKM);
            sb.AppendFormat(HiddenString.Get(58292), engine.HeartDetail, engine.MinAcceleration, engine.MaxAcceleration, engine.AvgAcceleration, engine.AcceDetail, engine.TotalMoveCount, engine.MoveCountDetail, engine.TotalMoveDistance, engine.MoveDistanceDetail);
            sb.AppendFormat(HiddenString.Get(58546), (int)engine.GameMode, engine.MaxMoveCount, engine.MaxMoveDistance);
            e.Result = CommonUtil.GetDataFromServer(HiddenString.Get(58650), sb.ToString());
        }

        private void bgwUploadTrainingData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception, a null reply or a reply without ret_num is reported as a network
            // failure. A ret_num other than "0" reports the server's ret_msg, and success shows
            // nothing.
            JsonObject jo = e.Result as JsonObject;
            if (e.Error != null || jo == null || !jo.ContainsKey("ret_num"))
            {
                AppData.MAIN_FORM.ShowTopMsg(Resources.Msg_上传云端失败请检查网络);
            }
            else if (jo["ret_num"].ToString() != "0")
            {
                AppData.MAIN_FORM.ShowTopMsg(Resources.Msg_上传云端失败 + jo["ret_msg"]);
            }
        }

        private void lbl15Minutes_Click(object sender, EventArgs e)
        {
            // Passing the radio button as sender makes a click on its label act like a click on
            // the radio itself; the other three label handlers do the same.
            rbTimeLine_Click(rb15Minutes, e);
        }

        private void lbl20Minutes_Click(object sender, EventArgs e)
        {
            rbTimeLine_Click(rb20Minutes, e);
        }

        private void lbl30Minutes_Click(object sender, EventArgs e)
        {
            rbTimeLine_Click(rb30Minutes, e);
        }

        private void lblCustomMinutes_Click(object sender, EventArgs e)
        {
            rbTimeLine_Click(rbCustomMinutes, e);
        }

        /// <summary>
        /// 收起右侧的训练面板，留下右边缘的展开按钮
        /// </summary>
        private void pbHideTips_Click(object sender, EventArgs e)
        {
            // pnTips is hidden in both directions, so only pnTraining and the reopen button take
            // turns being visible.
            pnTraining.Visible = false;
            pnTips.Visible = false;
            pbOpenTips.Visible = true;
        }

        private void pbOpenTips_Click(object sender, EventArgs e)
        {
            pbOpenTips.Visible = false;
            pnTips.Visible = false;
            pnTraining.Visible = true;
        }

        /// <summary>
        /// 按下时按钮下沉一个像素，松开时复原
        /// </summary>
        private void pbOpenTips_MouseDown(object sender, MouseEventArgs e)
        {
            Control c = (Control)sender;
            // Shared by both tip buttons through sender. Each (1,1) shift on MouseDown is undone
            // by the matching MouseUp.
            c.Location = new Point(c.Left + 1, c.Top + 1);
        }

        private void pbOpenTips_MouseUp(object sender, MouseEventArgs e)
        {
            Control c = (Control)sender;
            c.Location = new Point(c.Left - 1, c.Top - 1);
        }

        private void pbHideTips_MouseDown(object sender, MouseEventArgs e)
        {
            pbOpenTips_MouseDown(sender, e);
        }

        private void pbHideTips_MouseUp(object sender, MouseEventArgs e)
        {
            pbOpenTips_MouseUp(sender, e);
        }

        private void pbHideTips_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pbHideTips_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// 详情页的两个页签：概览（设备设置）和配置（辅助网址、程序）
        /// </summary>
        private void lblOverview_Click(object sender, EventArgs e)
        {
            pnConfig.Visible = false;
            pnOverview.Visible = true;
            lblOverview.ForeColor = AppData.LABEL_ENTER_COLOR;
            lblConfig.ForeColor = Color.FromArgb(125, 125, 125);
        }

        private void lblConfig_Click(object sender, EventArgs e)
        {
            pnOverview.Visible = false;
            pnConfig.Visible = true;
            lblConfig.ForeColor = AppData.LABEL_ENTER_COLOR;
            lblOverview.ForeColor = Color.FromArgb(125, 125, 125);
        }

        /// <summary>
        /// Shared by the tab labels through sender. The matching leave handlers keep the highlight
        /// while that label's panel is open.
        /// </summary>
        private void lblOverview_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = AppData.LABEL_ENTER_COLOR;
            Cursor = Cursors.Hand;
        }

        private void lblOverview_MouseLeave(object sender, EventArgs e)
        {
            // Greys the label only when its panel is not the one shown, so the active tab stays
            // highlighted.
            if (!pnOverview.Visible)
            {
                lblOverview.ForeColor = Color.FromArgb(125, 125, 125);
            }
            Cursor = Cursors.Default;
        }

        private void lblConfig_MouseLeave(object sender, EventArgs e)
        {
            if (!pnConfig.Visible)
            {
                lblConfig.ForeColor = Color.FromArgb(125, 125, 125);
            }
            Cursor = Cursors.Default;
        }

        private void switchPC_Click1(object sender, EventArgs e)
        {
            // Marks the page as changed. The PC controls are enabled only when the switch is both
            // enabled and turned on.
            _settingChanged = true;
            bool isEnable = switchPC.Enabled && switchPC.Switch;
            lblPc.Enabled = isEnable;
            label5.Enabled = isEnable;
            lblPcLed.Enabled = isEnable;
            cbbPcLed.Enable = isEnable;
        }

        /// <summary>
        /// 选一个开始游戏时要打开或关闭的程序
        /// </summary>
        private void SelectProgram(Label lblProgram)
        {
            SetGamePath dlg = new SetGamePath();
            // The current label text seeds the dialog; cancelling or choosing nothing keeps the
            // old path.
            dlg.SelectedPath = lblProgram.Text;
            if (DialogResult.OK == dlg.ShowDialog("", "", MessageBoxButtons.OKCancel) && !string.IsNullOrEmpty(dlg.SelectedPath))
            {
                lblProgram.Text = dlg.SelectedPath;
            }
        }

        private void pbOpenProgram1_Click(object sender, EventArgs e)
        {
            SelectProgram(lblProgram1);
        }

        private void pbOpenProgram2_Click(object sender, EventArgs e)
        {
            SelectProgram(lblProgram2);
        }

        private void pbOpenProgram3_Click(object sender, EventArgs e)
        {
            SelectProgram(lblProgram3);
        }

        private void pbOpenProgram1_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pbOpenProgram1_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void pbDelProgram1_Click(object sender, EventArgs e)
        {
            lblProgram1.Text = "";
            // Clearing a program slot also resets its choice to open.
            rbOpenProgram1.Checked = true;
        }

        private void pbDelProgram2_Click(object sender, EventArgs e)
        {
            lblProgram2.Text = "";
            rbOpenProgram2.Checked = true;
        }

        private void pbDelProgram3_Click(object sender, EventArgs e)
        {
            lblProgram3.Text = "";
            rbOpenProgram3.Checked = true;
        }

        private void pbDelUrl1_Click(object sender, EventArgs e)
        {
            tbUrl1.Text = "";
        }

        private void pbDelUrl2_Click(object sender, EventArgs e)
        {
            tbUrl2.Text = "";
        }

        private void pbDelUrl3_Click(object sender, EventArgs e)
        {
            tbUrl3.Text = "";
        }

        private void pbDelUrl1_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pbDelUrl1_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// 保存辅助网址和程序（路径，1 打开 / 2 关闭）；还没保存过的游戏先保存游戏
        /// </summary>
        private void btSaveConfig_CommonButtonClick(object sender, EventArgs e)
        {
            // Saving needs a login because the open id is part of the request.
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请先进行登录);
                return;
            }
            // A game not yet stored on the server has no cm_id, so it is saved first through
            // btSave_Click. If that still leaves no id, the config is not sent.
            if (_editItem.cm_id <= 0)
            {
                btSave_Click(sender, e);
                if (_editItem.cm_id <= 0)
                {
                    return;
                }
            }
            CommonTextBox[] urls = { tbUrl1, tbUrl2, tbUrl3 };
            Label[] programs = { lblProgram1, lblProgram2, lblProgram3 };
            CheckBoxX[] opens = { rbOpenProgram1, rbOpenProgram2, rbOpenProgram3 };
            // The form body holds open_id and cm_id, then for slots 1 to 3 the trimmed URL and the
            // program path, both URL-escaped, and tool<n>_select, which is 1 for open and 2 for
            // close.
            StringBuilder sbParam = new StringBuilder("open_id=" + AppData.LoginOpenID + "&cm_id=" + _editItem.cm_id);
            for (int i = 0; i < 3; i++)
            {
                sbParam.Append("&url" + (i + 1) + "=" + Uri.EscapeDataString(urls[i].Text.Trim()));
                sbParam.Append("&tool" + (i + 1) + "_path=" + Uri.EscapeDataString(programs[i].Text));
                sbParam.Append("&tool" + (i + 1) + "_select=" + (opens[i].Checked ? "1" : "2"));
            }
            JsonObject joResult = CommonUtil.GetDataFromServer("https://api.devicehub.example/api_new/website/api.php/v3_1/contest/saveContestInfo", sbParam.ToString());
            // A null reply, or one whose text is "null", counts as a failed request.
            if (joResult == null || joResult.ToString() == "null")
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.ContestMode_FailedRetry);
                return;
            }
            if (joResult["ret_num"].ToString() != "0")
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.SaveFailed + joResult["ret_msg"].ToString());
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                // After a successful save, each Tag holds the saved value. URLs are stored
                // trimmed; programs are stored as "path|1" or "path|2", or as an empty string when
                // no program is set.
                urls[i].Tag = urls[i].Text.Trim();
                programs[i].Tag = programs[i].Text.Length > 0 ? programs[i].Text + "|" + (opens[i].Checked ? "1" : "2") : "";
            }
            AppData.MAIN_FORM.ShowTopMsg(Resources.Msg_SaveSucceed);
        }

        /// <summary>
        /// 开始游戏时：打开配置的网址；配置的程序按选择打开，或关闭正在运行的同名程序
        /// </summary>
        private void ApplyConfig()
        {
            // URLs go straight to Process.Start, so the system opens each one with its registered
            // handler.
            foreach (CommonTextBox tb in new[] { tbUrl1, tbUrl2, tbUrl3 })
            {
                if (tb.Text.Trim().Length > 0)
                {
                    StartProcess(tb.Text.Trim());
                }
            }
            Label[] programs = { lblProgram1, lblProgram2, lblProgram3 };
            CheckBoxX[] closes = { rbCloseProgram1, rbCloseProgram2, rbCloseProgram3 };
            for (int i = 0; i < programs.Length; i++)
            {
                string path = programs[i].Text;
                if (path.Length == 0)
                {
                    continue;
                }
                // A program is opened unless its close box is checked, and a missing program file
                // is skipped.
                if (!closes[i].Checked)
                {
                    if (FileHelper.IsExistFile(path))
                    {
                        StartProcess(path);
                    }
                    continue;
                }
                // Closing matches by process name, so a path ending in game.exe kills every
                // running process named game, wherever it was started from. Kill failures, such as
                // a process that has already exited, are ignored.
                foreach (Process p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path)))
                {
                    try
                    {
                        p.Kill();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 打不开的网址或程序跳过，不影响其余的
        /// </summary>
        private static void StartProcess(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (Exception)
            {
            }
        }
    }
}

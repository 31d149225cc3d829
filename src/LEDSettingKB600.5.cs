using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// Summary description for LEDSetting.
    /// </summary>
    public partial class LEDSettingKB600 : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitThreeLedMode()
        {
            byte bright = (byte)(this.jBTKvnZV0U.Value * 25);
            // 速度
            int speedT = this.HHvKrVdEcf.Maximum - this.HHvKrVdEcf.Value + 1;
            const int timePer = 15;
            KeyLedOp<KeyLocationEnum>[] opsT = new KeyLedOp<KeyLocationEnum>[36];
            KeyLedSentence op = null;
            for (int i = 0; i < 12; i++)
            {
                this.GdLoFwlfFo[i].BackColor = this.oHMo58cukC[0];
                opsT[i] = new KeyLedOp<KeyLocationEnum>();
                opsT[i].ArroundIndex.Add(i);
                List<KeyLedSentence> ops = new List<KeyLedSentence>();
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[6]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[5]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[4]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[3]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[2]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[1]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[0]);
                ops.Add(op);
                KeyLedList kedl = new KeyLedList(ops, -1);
                kedl.TranslateToOpSentence(4);
                KeyLedList kedlT = new KeyLedList(kedl);
                opsT[i].LedList = kedlT;
                opsT[i].WaitTime = timePer * speedT * i;
            }

            for (int i = 12; i < 24; i++)
            {
                this.GdLoFwlfFo[i].BackColor = this.oHMo58cukC[1];
                opsT[i] = new KeyLedOp<KeyLocationEnum>();
                opsT[i].ArroundIndex.Add(i); 
                List<KeyLedSentence> ops = new List<KeyLedSentence>();
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[0]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[6]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[5]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[4]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[3]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[2]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[1]);
                ops.Add(op);
                KeyLedList kedl = new KeyLedList(ops, -1);
                kedl.TranslateToOpSentence(4);
                KeyLedList kedlT = new KeyLedList(kedl);
                opsT[i].LedList = kedlT;
                opsT[i].WaitTime = timePer * speedT * (i - 12);
            }

            for (int i = 24; i < 36; i++)
            {
                this.GdLoFwlfFo[i].BackColor = this.oHMo58cukC[2];
                opsT[i] = new KeyLedOp<KeyLocationEnum>();
                opsT[i].ArroundIndex.Add(i);
                List<KeyLedSentence> ops = new List<KeyLedSentence>();
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[1]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[0]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[6]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[5]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[4]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[3]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.oHMo58cukC[2]);
                ops.Add(op);
                KeyLedList kedl = new KeyLedList(ops, -1);
                kedl.TranslateToOpSentence(4);
                KeyLedList kedlT = new KeyLedList(kedl);
                opsT[i].LedList = kedlT;
                opsT[i].WaitTime = timePer * speedT * (i - 24);
            }
            this.vHfob2cGZD.AddLedOpSModeRange(opsT);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColorBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Rh9oVsSOZy != this.C1gEfsjbXE.Value)
            {
                ColorValueChanged(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Rh9oVsSOZy != this.t7WErAwNfw.Value)
            {
                if (this.R8sKdID1Ky.SelectedIndex == (int)KeyLedModeEnum.自定义)
                {
                    // 自定义
                    SetModeData(true);
                    return;
                }

                ColorValueChanged(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearKLedThMgr()
        {
            this.jImoHrjdIt.ClearLedOp();
            this.jImoHrjdIt.ClearLedOpSMode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColorValueChanged(object sender, EventArgs e)
        {
            ClearKLedThMgr();
            this.MFUEug0ba4.ClearKeyCheck();
            this.MFUEug0ba4.Invalidate();

            FWEffect isAPI = FWEffect.Turn_Off;
            byte speed = (byte)(this.C1gEfsjbXE.Maximum - this.C1gEfsjbXE.Value + 1);
            AppData.TD_KBLib.SetEffectLighting((byte)(this.t7WErAwNfw.Value * 25), isAPI, speed); //设置静态效果
            Thread.Sleep(100);
            this.MFUEug0ba4.SetAllLedOff();
            ClickMode();
            this.SetModeData(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetModeData(bool boardVic)
        {
            MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
            if (this.R8sKdID1Ky.Text == KeyLedModeEnum.自定义.ToString())
            {
                // 自定义
                // 确保，发送104颗key，包含排除后为0的
                kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
                kbLedT.byCmd = 1;
                kbLedT.Number = 104;
                kbLedT.byBrightness = (byte)(this.t7WErAwNfw.Value * 25);
                this.MFUEug0ba4.GetLedData(ref kbLedT);
                
                // 设置背景灯
                if (false == AppData.TD_KBLib.SetBackgroundLighting(kbLedT, true))
                {
                    AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionError, StringData.MsgContentWriteHardossFail);
                    return false;
                }
            }
            else
            {
                // 非自定义            
                FWEffect isAPI = (FWEffect)this.CwdoW0C0y8[this.R8sKdID1Ky.SelectedIndex];
                byte speed = (byte)(this.C1gEfsjbXE.Maximum - this.C1gEfsjbXE.Value + 1);
                if (false == AppData.TD_KBLib.SetEffectLighting((byte)(this.t7WErAwNfw.Value * 25), isAPI, speed)) //设置静态效果
                {
                    AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionError, StringData.MsgContentWriteSoftwareFail);
                    return false;
                }
            }

            if (boardVic)
            {
                StartThreadTransfer(new Nullable<MKBLibBase.FWLed>(kbLedT), KeyLocationEnum.None);
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kbLed_MouseDown(object sender, MouseEventArgs e)
        {
            this.KBSetting_MouseDown(null, new MouseEventArgs(e.Button, e.Clicks, e.X + MFUEug0ba4.Location.X, e.Y, e.Delta));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kbLed_MouseUp(object sender, MouseEventArgs e)
        {
            this.KBSetting_MouseUp(null, new MouseEventArgs(e.Button, e.Clicks, e.X + MFUEug0ba4.Location.X, e.Y, e.Delta));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kbLed_MouseMove(object sender, MouseEventArgs e)
        {
            this.KBSetting_MouseMove(null, new MouseEventArgs(e.Button, e.Clicks, e.X + MFUEug0ba4.Location.X, e.Y, e.Delta));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KBSetting_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.R8sKdID1Ky.Text == KeyLedModeEnum.自定义.ToString())
            {
                UIYoTyOfbm = new Rectangle();
                eB5ouP3qyZ = new Point(e.X, e.Y);
                pH9oPtovog = new Point(e.X, e.Y);
                B5dofTt5ys = true;

                this.CoFETpwKji.Location = eB5ouP3qyZ;
                this.MbnEPvFEXu.Location = eB5ouP3qyZ;
                this.M6GEVt034I.Location = eB5ouP3qyZ;
                this.uCBE8G7xgU.Location = eB5ouP3qyZ;
                
                this.CoFETpwKji.Visible = true;
                this.MbnEPvFEXu.Visible = true;
                this.M6GEVt034I.Visible = true;
                this.uCBE8G7xgU.Visible = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KBSetting_MouseUp(object sender, MouseEventArgs e)
        {
            if (B5dofTt5ys)
            {
                pH9oPtovog = new Point(e.X, e.Y);
                B5dofTt5ys = false; this.LXwK4AQnfo.Invalidate();
                
                this.CoFETpwKji.Visible = false;
                this.MbnEPvFEXu.Visible = false;
                this.M6GEVt034I.Visible = false;
                this.uCBE8G7xgU.Visible = false;
                this.CoFETpwKji.Width = 1;
                this.CoFETpwKji.Height = 1;
                this.MbnEPvFEXu.Width = 1;
                this.MbnEPvFEXu.Height = 1;
                this.M6GEVt034I.Width = 1;
                this.M6GEVt034I.Height = 1;
                this.uCBE8G7xgU.Width = 1;
                this.uCBE8G7xgU.Height = 1;

                Rectangle r = new Rectangle();
                if (UIYoTyOfbm.X < this.MFUEug0ba4.Location.X)
                {
                    r.X = 0;
                    r.Width = UIYoTyOfbm.X + UIYoTyOfbm.Width - this.MFUEug0ba4.Location.X;
                }
                else
                {
                    r.X = UIYoTyOfbm.X - this.MFUEug0ba4.Location.X;
                    r.Width = UIYoTyOfbm.Width;
                }

                if (UIYoTyOfbm.Y < this.MFUEug0ba4.Location.Y)
                {
                    r.Y = 0;
                    r.Height = UIYoTyOfbm.Y + UIYoTyOfbm.Height - this.MFUEug0ba4.Location.Y;
                }
                else
                {
                    r.Y = UIYoTyOfbm.Y - this.MFUEug0ba4.Location.Y;
                    r.Height = UIYoTyOfbm.Height;
                }
                List<KeyControl> checkKeys = this.MFUEug0ba4.SetLedColor(r, Color.FromArgb(t7WErAwNfw.Value * 255 / t7WErAwNfw.Maximum, EYQEvN4YhI.Value, 0, 0));
                if (null == checkKeys || checkKeys.Count <= 0)
                {
                    return;
                }
                this.MFUEug0ba4.Invalidate();
                MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
                kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
                kbLedT.byCmd = 1;
                // 需要按范围内的key数量(不按范围内外的颜色能显示出来)
                kbLedT.Number = (byte)checkKeys.Count;
                kbLedT.byBrightness = (byte)(this.t7WErAwNfw.Value * 25);
                for (int i = 0; i < checkKeys.Count; i++)
                {
                    kbLedT.ledKey[i].scanCode = (byte)MY_PUband.GetScanCode(checkKeys[i].KeyObject.Tag);
                    if (checkKeys[i].KeyObject.BackColor != Color.Transparent && checkKeys[i].KeyObject.BackColor != Color.Black)
                    {
                        kbLedT.ledKey[i].color = checkKeys[i].KeyObject.BackColor.R;
                    }
                }
                // 设置背景灯
                if (false == AppData.TD_KBLib.SetBackgroundLighting(kbLedT, true))
                {
                    AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionError, StringData.MsgContentWriteHardossFail);
                    return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KBSetting_MouseMove(object sender, MouseEventArgs e)
        {
            if (B5dofTt5ys)
            {
                pH9oPtovog = new Point(e.X, e.Y);
                if (pH9oPtovog.X < 0)
                {
                    pH9oPtovog.X = 0;
                }
                if (pH9oPtovog.X >= this.LXwK4AQnfo.Width)
                {
                    pH9oPtovog.X = this.LXwK4AQnfo.Width - 2;
                }
                if (pH9oPtovog.Y < 0)
                {
                    pH9oPtovog.Y = 0;
                }
                if (pH9oPtovog.Y >= this.LXwK4AQnfo.Height)
                {
                    pH9oPtovog.Y = this.LXwK4AQnfo.Height - 2;
                }

                if (pH9oPtovog.X > eB5ouP3qyZ.X)
                {
                    UIYoTyOfbm.X = eB5ouP3qyZ.X;
                }
                else
                {
                    UIYoTyOfbm.X = pH9oPtovog.X;
                }

                if (pH9oPtovog.Y > eB5ouP3qyZ.Y)
                {
                    UIYoTyOfbm.Y = eB5ouP3qyZ.Y;
                }
                else
                {
                    UIYoTyOfbm.Y = pH9oPtovog.Y;
                }
                UIYoTyOfbm.Width = Math.Abs(pH9oPtovog.X - eB5ouP3qyZ.X);
                UIYoTyOfbm.Height = Math.Abs(pH9oPtovog.Y - eB5ouP3qyZ.Y);

                RECT rc = new RECT(UIYoTyOfbm.X, UIYoTyOfbm.Y, UIYoTyOfbm.X + UIYoTyOfbm.Width, UIYoTyOfbm.Y + UIYoTyOfbm.Height);
                RedrawWindow(this.VwGKCR68Lo.Handle, ref rc, IntPtr.Zero, 133);

                this.CoFETpwKji.Location = new Point(UIYoTyOfbm.X, UIYoTyOfbm.Y);
                this.CoFETpwKji.Height = UIYoTyOfbm.Height;
                this.MbnEPvFEXu.Location = new Point(UIYoTyOfbm.X, UIYoTyOfbm.Y);
                this.MbnEPvFEXu.Width = UIYoTyOfbm.Width;
                this.M6GEVt034I.Location = new Point(UIYoTyOfbm.X + UIYoTyOfbm.Width, UIYoTyOfbm.Y);
                this.M6GEVt034I.Height = UIYoTyOfbm.Height;
                this.uCBE8G7xgU.Location = new Point(UIYoTyOfbm.X, UIYoTyOfbm.Y + UIYoTyOfbm.Height);
                this.uCBE8G7xgU.Width = UIYoTyOfbm.Width;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LEDSetting_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.Visible == false || this.VwGKCR68Lo.Visible == false)
                return;

            int indexBt = this.R8sKdID1Ky.SelectedIndex;
            if (indexBt != (int)KeyLedModeEnum.任务光圈 &&
                indexBt != (int)KeyLedModeEnum.任务光圈_2 &&
                indexBt != (int)KeyLedModeEnum.任务光圈_mix &&
                indexBt != (int)KeyLedModeEnum.任务光圈_play &&
                indexBt != (int)KeyLedModeEnum.任务光圈_pour)
            {
                return;
            }

            StartThreadTransfer(default(Nullable<MKBLibBase.FWLed>), MY_PUband.GetKeyLocation(e.KeyCode, AppData.HookEngine.Flags));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Key_Click(object sender, EventArgs e)
        {
            if (this.R8sKdID1Ky.Text != KeyLedModeEnum.自定义.ToString())
            {
                return;
            }

            Control keyCtl = sender as Control;
            if (null == keyCtl)
            {
                return;
            }

            KeyLocationEnum key = (KeyLocationEnum)MY_PUband.GetKeyLocationByTag(keyCtl.Tag);
            if (this.MFUEug0ba4.GetKeyChecked(key))
            {
                this.MFUEug0ba4.SetKeyUnchecked(key);
                this.MFUEug0ba4.Invalidate();
                return;
            }

            this.MFUEug0ba4.SetKeyChecked(key);
            if (this.EYQEvN4YhI.Value <= 0)
            {
                this.MFUEug0ba4.SetLedColor(key, Color.Black);
            }
            else
            {
                this.MFUEug0ba4.SetLedColor(key, Color.FromArgb(t7WErAwNfw.Value * 255 / t7WErAwNfw.Maximum, EYQEvN4YhI.Value, 0, 0));
            }
            this.MFUEug0ba4.Invalidate();

            MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
            kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
            kbLedT.byCmd = 1;
            kbLedT.Number = 1;
            kbLedT.byBrightness = (byte)(this.t7WErAwNfw.Value * 25);
            kbLedT.ledKey[0].scanCode = (byte)MY_PUband.GetScanCode(keyCtl.Tag);
            kbLedT.ledKey[0].color = (uint)this.EYQEvN4YhI.Value;
            // 设置背景灯
            if (false == AppData.TD_KBLib.SetBackgroundLighting(kbLedT, true))
            {
                AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionError, StringData.MsgContentWriteHardossFail);
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LEDSetting_ExtraBasicMenuClick(object sender, EventArgs e)
        {
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionPrompt, StringData.MsgContentClearKeyLight, MessageBoxButtons.OKCancel))
            {
                return;
            }
            
            if (this.R8sKdID1Ky.SelectedIndex == (int)KeyLedModeEnum.情景Ⅲ)
            {
                if (t7WErAwNfw.Value != t7WErAwNfw.Maximum || C1gEfsjbXE.Value != 6)
                {
                    C1gEfsjbXE.Value = 6;
                    t7WErAwNfw.Value = t7WErAwNfw.Maximum;
                    SetModeData(true);
                    ClickMode();
                }
            }
            else
            {
                C1gEfsjbXE.Value = 6;
                t7WErAwNfw.Value = t7WErAwNfw.Maximum;
                this.R8sKdID1Ky.SelectedIndex = (int)KeyLedModeEnum.情景Ⅲ;
                ClickMode();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LEDSetting_FExtraBasicMenu2Click(object sender, EventArgs e)
        {
            string psPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + @"\Solution\";
            if (false == FileHelper.IsExistDirectory(psPath))
            {
                FileHelper.CreateDirectory(psPath);
            }
            if (!string.IsNullOrEmpty(AppData.LoginOpenID) && this.C4oozK6AIF)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string parameter = string.Format(StringData.NetParaKBName, AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name);
                NetServ.Net.Json.JsonObject json = MY_PUband.PostJson(StringData.NetPageSolutionList, parameter);
                if (null != json && json[NetField.state].ToString() == NetValue.success && null != json[NetField.data] && json[NetField.data].ToString() != NetValue.jsonNull)
                {
                    NetServ.Net.Json.JsonArray data = (NetServ.Net.Json.JsonArray)json[NetField.data];
                    if (null != data && data.Count > 0)
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            NetServ.Net.Json.JsonObject low = (NetServ.Net.Json.JsonObject)data[i];
                            if (null != low[NetField.name] && low[NetField.name].ToString() != NetValue.jsonNull && null != low[NetField.datas] && low[NetField.datas].ToString() != NetValue.jsonNull)
                            {
                                string filename = psPath + low[NetField.name] + ".txt";
                                if (FileHelper.IsExistFile(filename))
                                {
                                    File.Delete(filename);
                                }
                                File.WriteAllText(filename, low[NetField.datas].ToString());
                            }
                        }
                    }
                }
                this.C4oozK6AIF = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            SelectSolution solution = new SelectSolution();
            solution.FilePath = psPath;
            solution.ExtensionName = "txt";
            solution.DeleteUrl = StringData.NetPageSolutionDelete;
            if (DialogResult.OK != solution.ShowDialog(StringData.OptionTitleSelectSolution, "", MessageBoxButtons.OKCancel))
            {
                return;
            }
            string filenamec = psPath + solution.FileName + ".txt";
            if (!FileHelper.IsExistFile(filenamec))
            {
                return;
            }
            byte[] array = MY_PUband.StringToBytes(File.ReadAllText(filenamec));
            if (null == array || 0 == array.Length)
            {
                return;
            }
            ClearKLedThMgr();
            this.R8sKdID1Ky.SelectedIndexChanged -= new System.EventHandler(this.ColorValueChanged);
            this.R8sKdID1Ky.SelectedIndex = (int)KeyLedModeEnum.自定义;
            this.R8sKdID1Ky.SelectedIndexChanged += new System.EventHandler(this.ColorValueChanged);
            MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
            kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
            kbLedT.byCmd = 1;
            kbLedT.Number = (byte)(array.Length / 4);
            kbLedT.byBrightness = (byte)(this.t7WErAwNfw.Value * 25);
            for (int i = 0; i + 4 <= array.Length; i += 4)
            {
                kbLedT.ledKey[i / 4].scanCode = array[i];
                kbLedT.ledKey[i / 4].color = array[i + 3];
                kbLedT.ledKey[i / 4].color = kbLedT.ledKey[i / 4].color << 8 | array[i + 2];
                kbLedT.ledKey[i / 4].color = kbLedT.ledKey[i / 4].color << 8 | array[i + 1];
            }
            if (false == AppData.TD_KBLib.SetBackgroundLighting(kbLedT, true))
            {
                AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionError, StringData.MsgContentWriteHardossFail);
                return;
            }
            StartThreadTransfer(new Nullable<MKBLibBase.FWLed>(kbLedT), KeyLocationEnum.None);
        }
    }
}

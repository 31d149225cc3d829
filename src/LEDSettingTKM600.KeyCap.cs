/*
 * Drives the keycap and side-light sections of the LEDSettingTKM600 form, keeping the device, an
 * on-screen keyboard preview (mkB600) and an action log in step. Keycap lighting has two paths: a
 * fixed firmware effect sent through SetEffectLighting, or custom per-key red levels sent through
 * SetBackgroundLighting as FWLed packets with 144 key slots. Custom keys are picked by clicking a
 * key or dragging a rectangle over pnKeyboard; mkB600 holds the chosen colors and supplies the
 * scan codes sent to the device. Custom layouts are saved to and loaded from hex-text .kc schemes
 * in a per-keyboard folder, and are synced with a cloud service when a login id is present. Each
 * successful device write sets LedChanged, and the side lights get a rainbow animation built as
 * timed per-LED operations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;
using static DeviceManage.MKBLibBase;
using System.Xml.Serialization;
using DeviceManage.Properties;
using System.Drawing;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class LEDSettingTKM600 : FormBase
    {
        #region 成员函数

        #region 侧灯灯效方案

        /// <summary>
        /// Builds a looping seven-color rainbow for the 36 side LEDs, split into three groups of 12
        /// (indices 0-11, 12-23, 24-35), and hands every operation to ArroundLedManage in one call.
        /// Each group starts one step further along the rainbow, and inside a group each LED starts
        /// a fixed delay after the one before, so the colors appear to travel around the edge.
        /// </summary>
        private void ArroundRainbowFlow()
        {
            // Slider position is scaled by 25, so a value of 4 gives brightness 100; the same
            // factor is used for keycap brightness further down.
            byte byBrightness = (byte)(this.trackBarArBrightness.Value * 25);

            // Inverts the speed slider so a faster setting gives a shorter step: with Maximum 10,
            // a value of 10 gives 1 and a value of 1 gives 10.
            int iDelayTime = this.trackBarArTimes.Maximum - this.trackBarArTimes.Value + 1;

            // One operation per side LED, 12 LEDs in each of the three groups.
            KeyLedOp<KeyLocationEnum>[] op = new KeyLedOp<KeyLocationEnum>[12 * 3];

            // Group one starts by showing rainbow color 0 and then steps through colors 6, 5, 4,
            // 3, 2, 1, 0, so its list ends on its starting color before repeating.
            for (int i = 0; i < 12; i++)
            {
                m_szArLedColor[i] = m_ArRainbowColor[0];
                m_ArLedObject[i].Invalidate();
                op[i] = new KeyLedOp<KeyLocationEnum>();
                op[i].ArroundIndex.Add(i);
                List<KeyLedSentence> Sentences = new List<KeyLedSentence>();
                // Each color is held for 15 * iDelayTime * 12 time units, which is 12 of the
                // per-LED start offsets; with iDelayTime 2 a color lasts 360.
                KeyLedSentence sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[6]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[5]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[4]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[3]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[2]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[1]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[0]);
                Sentences.Add(sentence);

                // The list is built with -1 as its second argument, converted with
                // TranslateToOpSentence(4), and then passed into a new KeyLedList, which is what
                // the operation stores.
                KeyLedList list = new KeyLedList(Sentences, -1);
                list.TranslateToOpSentence(4);
                KeyLedList newlist = new KeyLedList(list);
                op[i].LedList = newlist;
                // LEDs in a group start 15 * iDelayTime apart; with iDelayTime 2, LED 5 waits 150
                // and LED 11 waits 330, just before the first 360-long color ends.
                op[i].WaitTime = (i - 0) * 15 * iDelayTime;
            }
            // Group two is shifted one color along: it first shows color 1 and cycles 0, 6, 5, 4,
            // 3, 2, 1, with its offsets counted from index 12 so it starts at the same time as
            // group one.
            for (int i = 12; i < 24; i++)
            {
                m_szArLedColor[i] = m_ArRainbowColor[1];
                m_ArLedObject[i].Invalidate();
                op[i] = new KeyLedOp<KeyLocationEnum>();
                op[i].ArroundIndex.Add(i);
                List<KeyLedSentence> Sentences = new List<KeyLedSentence>();
                KeyLedSentence sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[0]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[6]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[5]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[4]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[3]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[2]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[1]);
                Sentences.Add(sentence);
                KeyLedList list = new KeyLedList(Sentences, -1);
                list.TranslateToOpSentence(4);
                KeyLedList newlist = new KeyLedList(list);
                op[i].LedList = newlist;
                op[i].WaitTime = (i - 12) * 15 * iDelayTime;
            }
            // Group three is shifted one more step: it shows color 2 and cycles 1, 0, 6, 5, 4, 3,
            // 2, again with offsets counted from the group start.
            for (int i = 24; i < 36; i++)
            {
                m_szArLedColor[i] = m_ArRainbowColor[2];
                m_ArLedObject[i].Invalidate();
                op[i] = new KeyLedOp<KeyLocationEnum>();
                op[i].ArroundIndex.Add(i);
                List<KeyLedSentence> Sentences = new List<KeyLedSentence>();
                KeyLedSentence sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[1]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[0]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[6]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[5]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[4]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[3]);
                Sentences.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 15 * iDelayTime * 12, (byte)byBrightness, (byte)byBrightness, m_ArRainbowColor[2]);
                Sentences.Add(sentence);
                KeyLedList list = new KeyLedList(Sentences, -1);
                list.TranslateToOpSentence(4);
                KeyLedList newlist = new KeyLedList(list);
                op[i].LedList = newlist;
                op[i].WaitTime = (i - 24) * 15 * iDelayTime;
            }
            // All 36 operations are registered at once, so the groups keep the relative timing set
            // above.
            this.ArroundLedManage.AddLedOpSModeRange(op);
        }

        #endregion

        #region 键帽灯光效果
        /// <summary>
        /// 键帽灯光速度改变
        /// </summary>
        private void trackBarKCTimes_MouseUp(object sender, MouseEventArgs e)
        {
            // Acts only when the slider ended at a different value from m_iTrackBarValue, so a
            // release without a change sends nothing and logs nothing.
            if (m_iTrackBarValue != this.trackBarKCTimes.Value)
            {
                // Re-runs the whole mode-change sequence to send the new delay; the null sender
                // stops that handler from writing its own log entry, so only the speed entry below
                // is written.
                this.cbbKeyLedMode_SelectedIndexChanged(null, null);
                //操作记录
                ActionLog.WriteActionLog(ActionLog.键盘_键帽速度调整.FormatString(this.trackBarKCTimes.Value.ToString()));
            }
        }

        /// <summary>
        /// 键帽灯光亮度改变
        /// </summary>
        private void trackBarKCBrightness_MouseUp(object sender, MouseEventArgs e)
        {
            // Same changed-value guard as the speed slider; brightness affects both paths, so the
            // handler that matches the current mode is used.
            if (m_iTrackBarValue != this.trackBarKCBrightness.Value)
            {
                // In custom mode, only the per-key data is resent with the new brightness, which
                // avoids the effect reset and preview clear that the mode-change handler does.
                if (this.rbCustomKCLedMode.Checked)
                {
                    this.SetKeyCapLighting(true);
                }
                else
                {
                    this.cbbKeyLedMode_SelectedIndexChanged(null, null);
                }
                //操作记录
                ActionLog.WriteActionLog(ActionLog.键盘_键帽灯光亮度.FormatString(this.trackBarKCBrightness.Value.ToString()));
            }
        }

        /// <summary>
        /// 键帽灯光效果改变
        /// </summary>
        private void KeyCapManageChange()
        {
            // Stops every simulated animation (both the normal and the S-mode operation lists)
            // before a new effect or scheme is shown.
            this.KeyCapLedManage.ClearLedOp();
            this.KeyCapLedManage.ClearLedOpSMode();
        }

        /// <summary>
        /// 键帽灯光效果改变
        /// </summary>
        private void cbbKeyLedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters here: stop preview animations, drop the key selection, turn the device
            // effect off, blank the preview, update the controls, and only then apply the chosen
            // mode.
            KeyCapManageChange();
            this.mkB600.ClearKeyCheck();
            this.mkB600.Invalidate();

            // Turn_Off is sent first so that the previous effect is cleared on the device before
            // the new one is written; the result of this call is not checked.
            FWEffect effect = FWEffect.Turn_Off;

            byte byDelayTime = (byte)(this.trackBarKCTimes.Maximum - this.trackBarKCTimes.Value + 1);
          
            // Uses the same brightness scaling (x25) and inverted delay as the real effect call
            // made later in SetKeyCapLighting.
            AppData.TD_KBLib.SetEffectLighting((byte)(this.trackBarKCBrightness.Value * 25), effect, byDelayTime);
            LedChanged = true;
            // Blocks the UI thread for 100 ms between the off command and the new setting.
            Thread.Sleep(100);
            this.mkB600.SetAllLedOff();

            // The controls are updated before the new lighting is applied, so SetKeyCapLighting
            // reads the radio and combo state that the user now sees.
            setKeyCapControlsStatus();

            // Sends the selected fixed effect or the custom key data and refreshes the preview;
            // its failure result is not used here, because SetKeyCapLighting already shows the
            // error message.
            this.SetKeyCapLighting(true);
            // Calls from code pass a null sender, so only real user changes are written to the
            // action log.
            if (sender != null)
            {
                if (this.rbCustomKCLedMode.Checked)
                {
                    //操作记录
                    ActionLog.WriteActionLog(ActionLog.键盘_键帽灯光效果.FormatString("自定义"));
                }
                else
                {
                    //操作记录
                    ActionLog.WriteActionLog(ActionLog.键盘_键帽灯光效果.FormatString(this.cbbKeyLedMode.SelectedValue.ToString()));
                }
            }
            // Moves focus off the combo box and onto button1.
            this.button1.Focus();
        }

        /// <summary>
        /// 键帽灯光设置
        /// </summary>
        private bool SetKeyCapLighting(bool bRefreshLed)
        {
            // Returns false after showing a message when the device write fails, and in that case
            // leaves LedChanged and the preview as they were.
            FWLed data = new FWLed();
            if (this.rbCustomKCLedMode.Checked)
            {
                // Custom mode sends a full 144-slot packet with Number fixed at 104, and
                // mkB600.GetLedData fills the key entries from the preview's current colors.
                data.ledKey = new FWLedKey[144];
                 data.byCmd = 1;
                data.Number = 104;
                data.byBrightness = (byte)(this.trackBarKCBrightness.Value * 25);

                // Passed by ref so the preview can fill in the packet's key entries before it is
                // sent.
                this.mkB600.GetLedData(ref data);

                if (!AppData.TD_KBLib.SetBackgroundLighting(data, true))
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_设置失败请重试);
                    return false;
                }
            }
            else
            {
                // The combo index is mapped through m_KeyCapLedValue to the firmware effect code,
                // so list order and that table must stay aligned.
                FWEffect effect = (FWEffect)m_KeyCapLedValue[this.cbbKeyLedMode.SelectedIndex];

                // Inverted so that a higher speed slider value gives a smaller delay: Maximum -
                // Value + 1 ranges from 1 up to Maximum.
                byte byDelayTime = (byte)(this.trackBarKCTimes.Maximum - this.trackBarKCTimes.Value + 1);
              
                if (!AppData.TD_KBLib.SetEffectLighting((byte)(this.trackBarKCBrightness.Value * 25), effect, byDelayTime))
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_设置键帽灯效果失败);
                    return false;
                }
            }

            // Set only after a successful write in either branch.
            LedChanged = true;
            if (bRefreshLed)
            {
                // In fixed-effect mode the packet passed here is a fresh FWLed whose key array was
                // never assigned; KeyLocationEnum.None means no particular key triggered the
                // refresh.
                SimulateKeyCapLed(data, KeyLocationEnum.None);
            }
            return true;
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void mkB600_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards to the panel handler with X shifted by mkB600's left offset so the drag is
            // tracked in pnKeyboard coordinates; Y is passed through unchanged and the sender is
            // null.
            pnKeyboard_MouseDown(null, new MouseEventArgs(e.Button, e.Clicks, e.X + this.mkB600.Location.X, e.Y, e.Delta));
        }

        /// <summary>
        /// 鼠标松开
        /// </summary>
        private void mkB600_MouseUp(object sender, MouseEventArgs e)
        {
            pnKeyboard_MouseUp(null, new MouseEventArgs(e.Button, e.Clicks, e.X + this.mkB600.Location.X, e.Y, e.Delta));
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        private void mkB600_MouseMove(object sender, MouseEventArgs e)
        {
            pnKeyboard_MouseMove(null, new MouseEventArgs(e.Button, e.Clicks, e.X + this.mkB600.Location.X, e.Y, e.Delta));
        }

        /// <summary>
        /// 键帽主键盘区域处理
        /// </summary>
        private void pnKeyboard_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag selection exists only in custom mode; in fixed mode no drag starts, so the move
            // and up handlers also do nothing.
            if (!this.rbCustomKCLedMode.Checked) return;
         
            // Resets the rectangle and puts both drag points on the press point, so a click with
            // no movement leaves an empty rectangle.
            m_rect = new Rectangle();
            this.m_pMouseS = new Point(e.X, e.Y);
            this.m_pMouseE = new Point(e.X, e.Y);
            this.m_isMouseDown = true;

            // The four labels serve as the edges of the rubber-band outline; they start at the
            // press point and are resized while dragging.
            lblKeyLeft.Location = this.m_pMouseS;
            lblKeyTop.Location = this.m_pMouseS;
            lblKeyRight.Location = this.m_pMouseS;
            lblKeyBottom.Location = this.m_pMouseS;

            lblKeyLeft.Visible = true;
            lblKeyTop.Visible = true;
            lblKeyRight.Visible = true;
            lblKeyBottom.Visible = true;
        }

        /// <summary>
        /// 键帽主键盘区域处理
        /// </summary>
        private void pnKeyboard_MouseUp(object sender, MouseEventArgs e)
        {
            // Only completes a drag that began in custom mode through the MouseDown handler.
            if (m_isMouseDown)
            {
                this.m_pMouseE = new Point(e.X, e.Y);
                m_isMouseDown = false;
                this.pnKeyboard.Invalidate();

                // Hides the outline and shrinks each edge label to 1x1 so the next drag starts
                // from a clean outline.
                lblKeyLeft.Visible = false;
                lblKeyTop.Visible = false;
                lblKeyRight.Visible = false;
                lblKeyBottom.Visible = false;

                lblKeyLeft.Width = 1;
                lblKeyLeft.Height = 1;
                lblKeyTop.Width = 1;
                lblKeyTop.Height = 1;
                lblKeyRight.Width = 1;
                lblKeyRight.Height = 1;
                lblKeyBottom.Width = 1;
                lblKeyBottom.Height = 1;

                // Converts the panel-space selection into mkB600 coordinates and clips the part
                // that lies left of or above the keyboard control.
                Rectangle resultrect = new Rectangle();

                // Example: m_rect.X 20, Width 200 and mkB600 at X 50 give X 0 and Width 170,
                // keeping only the overlapping part.
                if (this.m_rect.X < mkB600.Location.X)
                {
                    resultrect.X = 0;
                    resultrect.Width = this.m_rect.X + this.m_rect.Width - mkB600.Location.X;
                }
                else
                {
                    resultrect.X = this.m_rect.X - mkB600.Location.X;
                    resultrect.Width = this.m_rect.Width;
                }

                // Same clipping for the vertical axis against mkB600's top edge.
                if (this.m_rect.Y < mkB600.Location.Y)
                {
                    resultrect.Y = 0;
                    resultrect.Height = this.m_rect.Y + this.m_rect.Height - mkB600.Location.Y;
                }
                else
                {
                    resultrect.Y = this.m_rect.Y - mkB600.Location.Y;
                    resultrect.Height = this.m_rect.Height;
                }

                // Colors every key inside the rectangle; alpha is brightness as a share of 255
                // (value 5 of Maximum 10 gives 127 with integer division) and red is the depth
                // slider.
                List<KeyControl> resultlist = this.mkB600.SetLedColor(resultrect, Color.FromArgb(this.trackBarKCBrightness.Value * 255 / this.trackBarKCBrightness.Maximum, this.trackBarRedDepth.Value, 0, 0));

                // Only the keys that were actually hit are sent, so a drag over empty space causes
                // no device write.
                if (resultlist != null && resultlist.Count > 0)
                {
                    this.mkB600.Invalidate();

                    // Packet Number is the hit count, cast to byte, and entries fill slots 0
                    // upward in list order.
                    FWLed data = new FWLed();
                    data.ledKey = new FWLedKey[144];
                    data.byCmd = 1;
                    data.Number = (byte)resultlist.Count;

                    data.byBrightness = (byte)(this.trackBarKCBrightness.Value * 25);

                    for (int i = 0; i < resultlist.Count; i++)
                    {
                        // The key control's Tag holds the scan code sent to the device.
                        data.ledKey[i].scanCode = (byte)CommonUtil.ConvertToShort(resultlist[i].KeyObject.Tag);
                        // Transparent or black keys are left with color 0 from the new array,
                        // which the device gets as off; other keys send only their red component.
                        if (resultlist[i].KeyObject.BackColor != Color.Transparent &&
                            resultlist[i].KeyObject.BackColor != Color.Black)
                        {
                            data.ledKey[i].color = resultlist[i].KeyObject.BackColor.R;
                        }
                    }

                    if (!AppData.TD_KBLib.SetBackgroundLighting(data, true))
                    {
                        AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_设置失败请重试);
                        return;
                    }
                    LedChanged = true;
                }
            }

        }

        /// <summary>
        /// 键帽主键盘区域处理
        /// </summary>
        private void pnKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs only during an active drag, so ordinary mouse movement over the panel does
            // nothing.
            if (m_isMouseDown)
            {
                this.m_pMouseE = new Point(e.X, e.Y);
                // Clamps the end point inside the panel: negative values go to 0, and values at or
                // past the edge go to size - 2, so X 805 on an 800-wide panel becomes 798.
                if (this.m_pMouseE.X < 0) this.m_pMouseE.X = 0;
                if (this.m_pMouseE.X >= this.pnKeyboard.Width) this.m_pMouseE.X = this.pnKeyboard.Width - 2;
                if (this.m_pMouseE.Y < 0) this.m_pMouseE.Y = 0;
                if (this.m_pMouseE.Y >= this.pnKeyboard.Height) this.m_pMouseE.Y = this.pnKeyboard.Height - 2;

                // Normalizes the two points so the rectangle's origin is always the top-left
                // corner, whatever way the user drags.
                if (this.m_pMouseE.X > this.m_pMouseS.X)
                {
                    this.m_rect.X = this.m_pMouseS.X;
                }
                else
                {
                    this.m_rect.X = this.m_pMouseE.X;
                }
                if (this.m_pMouseE.Y > this.m_pMouseS.Y)
                {
                    this.m_rect.Y = this.m_pMouseS.Y;
                }
                else
                {
                    this.m_rect.Y = this.m_pMouseE.Y;
                }
                // Example: start (100,50) and end (40,80) give origin (40,50), width 60 and height
                // 30.
                this.m_rect.Width = Math.Abs(this.m_pMouseE.X - this.m_pMouseS.X);
                this.m_rect.Height = Math.Abs(this.m_pMouseE.Y - this.m_pMouseS.Y);
                // Erases and invalidates just the selected area of pnKey and its child windows, so
                // keys covered by the outline repaint without redrawing the whole panel.
                var rect = new Win32API.RECT(this.m_rect.X, this.m_rect.Y, this.m_rect.X + this.m_rect.Width, this.m_rect.Y + this.m_rect.Height);
                Win32API.RedrawWindow((IntPtr)this.pnKey.Handle, ref rect, (IntPtr)0, (uint)(Win32API.RDW_ERASE | Win32API.RDW_INVALIDATE | Win32API.RDW_ALLCHILDREN));
                
                // Left and right labels are vertical edges sized by height, and top and bottom
                // labels are horizontal edges sized by width, together outlining m_rect.
                lblKeyLeft.Location = new Point(m_rect.X, m_rect.Y);
                lblKeyLeft.Height = m_rect.Height;
                lblKeyTop.Location = new Point(m_rect.X, m_rect.Y);
                lblKeyTop.Width = m_rect.Width;
                lblKeyRight.Location = new Point(m_rect.X + m_rect.Width, m_rect.Y);
                lblKeyRight.Height = m_rect.Height;
                lblKeyBottom.Location = new Point(m_rect.X, m_rect.Y + m_rect.Height);
                lblKeyBottom.Width = m_rect.Width;
            }
        }

        private void pnKeyboard_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 管理员键盘控制照片事件
        /// <summary>
        /// Global keyboard hook handler; it reacts only while this form and the keycap panel are
        /// visible.
        /// </summary>
        private void hook_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible && pnKey.Visible)
            {
                // Only these five combo positions (2, 7, 8, 9, 10) pass the pressed key, mapped
                // with the hook's modifier flags, to the preview with no LED data.
                if (cbbKeyLedMode.SelectedIndex == 8 || cbbKeyLedMode.SelectedIndex == 2 || cbbKeyLedMode.SelectedIndex == 9 || cbbKeyLedMode.SelectedIndex == 10 || cbbKeyLedMode.SelectedIndex == 7)
                {
                    SimulateKeyCapLed(null, CommonUtil.KeysToKeyLocation(e.KeyCode, AppData.HookEngine.Flags));
                }
            }
        }
        #endregion

        #region 自定义键帽部分
        /// <summary>
        /// Click on a single preview key in custom mode: a second click on a checked key unchecks
        /// it, otherwise the key is checked, colored and sent to the device.
        /// </summary>
        private void mkB600_KeyCapClickEvent(object sender, EventArgs e)
        {
            if (!this.rbCustomKCLedMode.Checked)
                return;

            // The key's Tag is read as the location for the preview and as the scan code for the
            // device, so a sender that is not a Control is ignored.
            Control evt = sender as Control;
            if (evt == null) return;

            KeyLocationEnum key = (KeyLocationEnum)CommonUtil.ConvertToInt(evt.Tag);
            // Unchecking only changes the on-screen selection and returns before any packet is
            // built, so nothing is sent to the device.
            if (this.mkB600.GetKeyChecked(key))
            {
                this.mkB600.SetKeyUnchecked(key);
                this.mkB600.Invalidate();
                return;
            }

            this.mkB600.SetKeyChecked(key);
            // A depth of 0 is shown as black, which the save and drag code treat as an unlit key.
            if (this.trackBarRedDepth.Value <= 0)
            {
                this.mkB600.SetLedColor(key, Color.Black);
            }
            else
            {
                this.mkB600.SetLedColor(key, Color.FromArgb(this.trackBarKCBrightness.Value * 255 / this.trackBarKCBrightness.Maximum, this.trackBarRedDepth.Value, 0, 0));
            }
            this.mkB600.Invalidate();

            // One-entry packet: slot 0 holds this key's scan code and the raw depth value as its
            // color.
            FWLed data = new FWLed();
            data.ledKey = new FWLedKey[144];
            data.byCmd = 1;
            data.Number = 1;

            data.byBrightness = (byte)(this.trackBarKCBrightness.Value * 25);

            data.ledKey[0].scanCode = (byte)CommonUtil.ConvertToShort(evt.Tag);
            // Sends the slider value as the color; with depth 0 this is 0, matching the black
            // shown in the preview.
            data.ledKey[0].color = (uint)this.trackBarRedDepth.Value;

            if (!AppData.TD_KBLib.SetBackgroundLighting(data, true))
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_设置失败请重试);
                return;
            }

            LedChanged = true;
        }

        /// <summary>
        /// Restores factory keycap settings after confirmation: mode index 3, full brightness and
        /// speed 6.
        /// </summary>
        private void btResetKeyLed_CommonButtonClick(object sender, EventArgs e)
        {
            //恢复键帽效果为出厂设置
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(Resources.Restore, Resources.Msg_您确定要将键帽效果恢复成出厂设置吗, MessageBoxButtons.OKCancel))
            {
                return;
            }

            // In fixed mode the device is written only when one of the three values differs from
            // the defaults, which avoids a needless resend.
            if (this.rbFixKCLedMode.Checked)
            {

                // Setting the slider values before calling SetKeyCapLighting matters, because that
                // call reads them to build the effect command.
                if (this.cbbKeyLedMode.SelectedIndex != 3 || trackBarKCBrightness.Value != trackBarKCBrightness.Maximum || trackBarKCTimes.Value != 6)
                {
                    this.trackBarKCTimes.Value = 6;
                    this.trackBarKCBrightness.Value = this.trackBarKCBrightness.Maximum;
                    this.cbbKeyLedMode.SelectedIndex = 3;
                    this.SetKeyCapLighting(true);
                    //设置键帽灯效UI
                    setKeyCapControlsStatus();
                }
            }
            else
            {
                // In custom mode the defaults are staged and then the fixed radio is checked; as
                // the inline note says, its change handler switches modes and applies the
                // settings.
                this.trackBarKCTimes.Value = 6;
                this.trackBarKCBrightness.Value = this.trackBarKCBrightness.Maximum;
                this.cbbKeyLedMode.SelectedIndex = 3;
                this.rbFixKCLedMode.Checked = true;//设置了change事件
            }
            // Logged whenever the user confirms, even if fixed mode was already at the defaults
            // and nothing was sent.
            ActionLog.WriteActionLog(ActionLog.键盘_灯光一键恢复.FormatString("kc"));
        }

        /// <summary>
        /// 加载键帽方案
        /// </summary>
        private void btLoadKeyLed_CommonButtonClick(object sender, EventArgs e)
        {
            //方案路径
            string FilePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
            // Schemes are kept per keyboard model in a folder named after the current keyboard,
            // which is created on first use.
            if (!FileHelper.IsExistDirectory(FilePath))
            {
                FileHelper.CreateDirectory(FilePath);
            }

            // Cloud schemes are downloaded only when a login id exists and m_bLoadKCProject is
            // set; the flag is cleared afterwards, so later opens use only the local files.
            if (!string.IsNullOrEmpty(AppData.LoginOpenID) && m_bLoadKCProject)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Asks the server for config_type 3 for this device model; the same value is used
                // for the selection dialog and for uploads.
                string param = "open_id=" + AppData.LoginOpenID + "&device_model=" + AppData.KBConfigTab[AppData.CurKBIndex].model.ToString() + "&device_type=2&config_type=3";
                JsonObject jo = CommonUtil.GetDataFromServer("https://api.cloudsync.example/api_new/website/api.php/v3_1/deviceConfig/getDeviceConfigList", param);
               
                if (jo != null)
                {
                    if (jo["ret_num"].ToString() == "0")
                    {
                        //获取灯效方案到本地
                        if (jo["device_config_list"] != null && jo["device_config_list"].ToString() != "null")
                        {
                            JsonArray jarray = (JsonArray)jo["device_config_list"];
                            if (jarray != null && jarray.Count > 0)
                            {
                                for (int i = 0; i < jarray.Count; i++)
                                {
                                    JsonObject job = (JsonObject)jarray[i];
                                    if (job["config_name"] != null && job["config_name"].ToString() != "null"
                                        && job["config_content"] != null && job["config_content"].ToString() != "null")
                                    {
                                        string ConfigName = job["config_name"].ToString();
                                        // Names that are not valid file names are skipped, so a
                                        // bad cloud entry cannot produce a broken path.
                                        if (!CommonUtil.IsValidFileName(ConfigName))
                                        {
                                            continue;
                                        }
                                        // Any existing local scheme with the same name is replaced
                                        // by the cloud copy.
                                        string PathName = FilePath + ConfigName + ".kc";
                                        if (FileHelper.IsExistFile(PathName))
                                        {
                                            File.Delete(PathName);
                                        }
                                        File.WriteAllText(PathName, job["config_content"].ToString());
                                    }
                                }

                            }
                        }
                    }
                }
                // Cleared even when the request failed or returned an error, so no retry happens
                // on the next open.
                m_bLoadKCProject = false;

                Cursor.Current = Cursors.Default;
            }
            // The selection dialog lists the .kc files in FilePath and uses the delete endpoint to
            // remove entries from the cloud.
            SelectSolution frmKKL = new SelectSolution();
            frmKKL.FilePath = FilePath;
            frmKKL.ExtensionName = "kc";
            frmKKL.ConfigType = 3;
            frmKKL.DeleteUrl = "https://api.cloudsync.example/api_new/website/api.php/v3_1/deviceConfig/deleteDeviceConfig";
            if (DialogResult.OK != frmKKL.ShowDialog(Resources.Title_键帽方案选择, "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            string FullPath = FilePath + frmKKL.FileName + ".kc";
            if (!FileHelper.IsExistFile(FullPath))
            {
                return;
            }

            // Schemes are stored as hex text; an empty result or a null from HexToByte ends the
            // load without changing anything.
            byte[] szData = CommonUtil.HexToByte(File.ReadAllText(FullPath));
            if (szData == null || szData.Length == 0)
            {
                return;
            }

            // Preview animations are stopped before the radio buttons are switched to custom mode.
            KeyCapManageChange();

            // Detaching this handler while the radios are switched means the mode-change sequence
            // (with its Turn_Off write) cannot run in the middle of the switch; it is reattached
            // right after.
            this.cbbKeyLedMode.SelectedIndexChanged -= new EventHandler(cbbKeyLedMode_SelectedIndexChanged);
            this.rbCustomKCLedMode.Checked = true;
            this.rbCustomKCLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
            this.rbFixKCLedMode.TextColor = Color.White;
            this.rbCustomKCLedMode.Invalidate();
            this.rbFixKCLedMode.Invalidate();
            this.cbbKeyLedMode.SelectedIndexChanged += new EventHandler(cbbKeyLedMode_SelectedIndexChanged);

            FWLed data = new FWLed();
            data.ledKey = new FWLedKey[144];
            data.byCmd = 1;
            // Each entry is 4 bytes, so a 10-byte scheme gives Number 2 and the 2 trailing bytes
            // are ignored by the loop bound below.
            data.Number = (byte)(szData.Length / 4);

            data.byBrightness = (byte)(this.trackBarKCBrightness.Value * 25);

            // The loop condition i + 4 <= Length keeps every read inside the array, even for a
            // partial final group.
            for (int i = 0; i + 4 <= szData.Length; i += 4)
            {
                // Byte 0 is the scan code; bytes 1 to 3 are packed with byte 3 highest, so saved
                // R,G,B of C8,00,00 becomes color 0x0000C8 = 200, the same red-only value that the
                // click and drag handlers send.
                data.ledKey[i / 4].scanCode = (byte)(szData[i]);
                data.ledKey[i / 4].color = (uint)(szData[i + 3]);
                data.ledKey[i / 4].color = ((data.ledKey[i / 4].color << 8) | (uint)(szData[i + 2]));
                data.ledKey[i / 4].color = ((data.ledKey[i / 4].color << 8) | (uint)(szData[i + 1]));
            }

            if (!AppData.TD_KBLib.SetBackgroundLighting(data, true))
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_设置失败请重试);
                return;
            }
            // Set only after the device accepted the packet; the preview refresh and log entry
            // below are also skipped on failure.
            LedChanged = true;
            // Queued behind the effect's frames still waiting to be drawn, so the scheme is drawn last.
            BeginInvoke(new Action(() => SimulateKeyCapLed(data, KeyLocationEnum.None)));
            ActionLog.WriteActionLog(ActionLog.键盘_灯光载入方案.FormatString(frmKKL.FileName + ".kc"));
        }

        /// <summary>
        /// 保存键帽方案
        /// </summary>
        private void btSaveKeyLed_CommonButtonClick(object sender, EventArgs e)
        {
            // Only a custom layout can be saved, because fixed effects have no per-key data.
            if (!this.rbCustomKCLedMode.Checked)
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请设置自定义灯光效果之后再保存);
                return;
            }

            int iNumber = 0;
            string os = "";
            //取得灯光信息
            Dictionary<KeyLocationEnum, KeyControl> lstLocation = mkB600.GetKeyDictionary();

            // Builds the scheme text from every key in the preview: 2 hex digits of the key
            // location, then 6 of color, for example a key 0x1E with R 200 gives 1EC80000.
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> pair in lstLocation)
            {
                // Key locations are cast to byte, so each key is written as exactly two hex
                // digits, matching the one-byte scan code read on load.
                os += ((byte)(pair.Key)).ToString("X2");
                // Unlit keys are still written, as 000000, so the file covers the whole layout,
                // but they are not counted.
                if (pair.Value.KeyObject.BackColor == Color.Transparent || pair.Value.KeyObject.BackColor == Color.Black)
                {
                    os += "000000";
                }
                else
                {
                    os += (pair.Value.KeyObject.BackColor.R).ToString("X2");
                    os += (pair.Value.KeyObject.BackColor.G).ToString("X2");
                    os += (pair.Value.KeyObject.BackColor.B).ToString("X2");
                    iNumber++;
                }
            }

            // A layout with no lit key is refused before the name prompt appears.
            if (iNumber <= 0)
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请设置键帽灯光效果之后再保存);
                return;
            }

            InputName frmInput = new InputName();
            if (DialogResult.OK != frmInput.ShowDialog(Resources.Title_键帽效果命名))
            {
                return;
            }

            // 判断名称是否有效
            if (!CommonUtil.IsValidFileName(frmInput.FullName))
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_文件名不合法请重新输入, MessageBoxButtons.OK);
                return;
            }

            // Same per-keyboard folder as the load path; an existing scheme with the chosen name
            // is overwritten without asking.
            string FilePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
            string FullPath = FilePath + frmInput.FullName + ".kc";
            if (!FileHelper.IsExistDirectory(FilePath))
            {
                FileHelper.CreateDirectory(FilePath);
            }
            if (FileHelper.IsExistFile(FullPath))
            {
                FileHelper.DeleteFile(FullPath);
            }

            // The local copy is written before the upload, so it stays on disk even if the cloud
            // step fails.
            File.WriteAllText(FullPath, os);
            // 上传到云
            if (!string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                // The name is URL-escaped; the content is hex digits and is appended as it is.
                string param = "open_id=" + AppData.LoginOpenID + "&device_model=" + AppData.KBConfigTab[AppData.CurKBIndex].model.ToString() + "&device_type=2"
                    + "&config_type=3" + "&config_name=" + Uri.EscapeDataString(frmInput.FullName) + "&config_content=" + os;
                JsonObject jo = CommonUtil.GetDataFromServer("https://api.cloudsync.example/api_new/website/api.php/v3_1/deviceConfig/uploadDeviceConfig", param);
                // A null reply counts as a network failure and a nonzero ret_num shows the
                // server's message; both return before the success notice and the log entry.
                if (jo != null)
                {
                    if (jo["ret_num"].ToString() != "0")
                    {
                        AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_上传云端失败 + jo["ret_msg"].ToString());
                        return;
                    }
                }
                else
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_上传云端失败请检查网络);
                    return;
                }
            }
            // Reached only after the local save, and after a successful upload when a login id is
            // set.
            AppData.MAIN_FORM.ShowTopMsg(Resources.Msg_SaveSucceed);
            ActionLog.WriteActionLog(ActionLog.键盘_灯光保存方案.FormatString(frmInput.FullName + ".kc"));
        }

        /// <summary>
        /// The hand cursor over keys appears only in custom mode, where clicking a key does
        /// something.
        /// </summary>
        private void mkB600_KeyCapMouseEnterEvent(object sender, EventArgs e)
        {
            if (!this.rbCustomKCLedMode.Checked)
                return;

            this.Cursor = Cursors.Hand;
        }

        private void mkB600_KeyCapMouseLeaveEvent(object sender, EventArgs e)
        {
            if (!this.rbCustomKCLedMode.Checked)
                return;

            this.Cursor = Cursors.Default;
        }

        private void mkB600_KeyCapPaintEvent(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 键帽颜色改变
        /// </summary>
        private void trackBarRedDepth_MouseUp(object sender, MouseEventArgs e)
        {
            // Applies the new depth to all checked keys in the preview and sends only those keys,
            // each with its red component as the color.
            List<KeyControl> resultlist = this.mkB600.SetCheckedLedColor(Color.FromArgb(this.trackBarKCBrightness.Value * 255 / this.trackBarKCBrightness.Maximum, this.trackBarRedDepth.Value, 0, 0));

            if (resultlist != null && resultlist.Count > 0)
            {
                FWLed data = new FWLed();
                data.ledKey = new FWLedKey[144];
                data.byCmd = 1;
                // Number is the count of checked keys; if none are checked nothing is sent or
                // logged.
                data.Number = (byte)resultlist.Count;

                data.byBrightness = (byte)(this.trackBarKCBrightness.Value * 25);

                for (int i = 0; i < resultlist.Count; i++)
                {
                    data.ledKey[i].scanCode = (byte)CommonUtil.ConvertToShort(resultlist[i].KeyObject.Tag);
                    // Same rule as the drag handler: transparent or black keys keep color 0.
                    if (resultlist[i].KeyObject.BackColor != Color.Transparent && resultlist[i].KeyObject.BackColor != Color.Black)
                    {
                        data.ledKey[i].color = (uint)resultlist[i].KeyObject.BackColor.R;
                    }
                }

                if (!AppData.TD_KBLib.SetBackgroundLighting(data, true))
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_设置失败请重试);
                    return;
                }
                LedChanged = true;
                //操作记录
                ActionLog.WriteActionLog(ActionLog.键盘_键帽颜色深浅.FormatString(this.trackBarRedDepth.Value.ToString()));
            }
        }
        #endregion
        #endregion
        #endregion
    }
}

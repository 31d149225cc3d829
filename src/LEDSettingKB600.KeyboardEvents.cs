/*
 * Handles the LED page's slider releases, mode changes, drag selection and clicks on the on-screen
 * keyboard, key releases and two menu commands, and turns them into device writes through
 * AppData.TD_KBLib. Custom mode sends per-key colour records with SetBackgroundLighting, while
 * other modes send a firmware effect id with SetEffectLighting; SetModeData picks between the two
 * from the mode combo box. The drag selection shares form state across MouseDown, MouseMove and
 * MouseUp: the anchor lengPt, the current point ledPt, the rectangle strR and the previewSelfMode
 * flag. MouseDown must set that flag before the other two handlers do anything. InitThreeLedMode
 * separately builds an animation for 36 surrounding LEDs and hands it to breatheManage.
 */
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
        /// <summary>
        /// Builds a looping colour chase for the 36 surrounding LEDs in three groups of twelve.
        /// Each LED steps through the seven colours of arroundFixedColorArray in descending index
        /// order, and each step lasts 12 * 15 * speedT time units. Within a group, each LED starts
        /// 15 * speedT later than the one before it, so the change sweeps along the group. Each
        /// group's cycle ends on the colour its preview box is painted with.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitThreeLedMode()
        {
            // The byte cast keeps only the low 8 bits, so slider values 0..10 map to 0..250 and
            // larger values would wrap.
            byte bright = (byte)(this.sldMouseSpeed.Value * 25);
            // 速度
            int speedT = this.sldMouseStyle.Maximum - this.sldMouseStyle.Value + 1;
            const int timePer = 15;
            // Worked timing: with speedT 3, each colour step lasts 15 * 3 * 12 = 540. The LEDs of
            // a group start at 0, 45, 90 ... 495, so the last one starts just before the first one
            // reaches its second step at 540.
            KeyLedOp<KeyLocationEnum>[] opsT = new KeyLedOp<KeyLocationEnum>[36];
            KeyLedSentence op = null;
            for (int i = 0; i < 12; i++)
            {
                // The on-screen preview shows the group's resting colour, which is also the last
                // colour of its cycle (6, 5, 4, 3, 2, 1, 0 for this group).
                this.picAroundArray[i].BackColor = this.arroundFixedColorArray[0];
                opsT[i] = new KeyLedOp<KeyLocationEnum>();
                opsT[i].ArroundIndex.Add(i);
                List<KeyLedSentence> ops = new List<KeyLedSentence>();
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[6]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[5]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[4]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[3]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[2]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[1]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[0]);
                ops.Add(op);
                // The sentence list is converted with TranslateToOpSentence(4) and then copied
                // into a new KeyLedList, and the op keeps the copy.
                KeyLedList kedl = new KeyLedList(ops, -1);
                kedl.TranslateToOpSentence(4);
                KeyLedList kedlT = new KeyLedList(kedl);
                opsT[i].LedList = kedlT;
                // LED i of this group starts i * 15 * speedT after the animation begins.
                opsT[i].WaitTime = timePer * speedT * i;
            }

            for (int i = 12; i < 24; i++)
            {
                // The second group rests on colour 1 and runs 0, 6, 5, 4, 3, 2, 1, which is the
                // first group's cycle delayed by one step.
                this.picAroundArray[i].BackColor = this.arroundFixedColorArray[1];
                opsT[i] = new KeyLedOp<KeyLocationEnum>();
                opsT[i].ArroundIndex.Add(i); 
                List<KeyLedSentence> ops = new List<KeyLedSentence>();
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[0]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[6]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[5]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[4]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[3]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[2]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[1]);
                ops.Add(op);
                KeyLedList kedl = new KeyLedList(ops, -1);
                kedl.TranslateToOpSentence(4);
                KeyLedList kedlT = new KeyLedList(kedl);
                opsT[i].LedList = kedlT;
                // The wait restarts from zero for each group (i - 12), so all three groups sweep
                // in parallel rather than one after another.
                opsT[i].WaitTime = timePer * speedT * (i - 12);
            }

            for (int i = 24; i < 36; i++)
            {
                // The third group rests on colour 2 and runs one step behind the second group.
                this.picAroundArray[i].BackColor = this.arroundFixedColorArray[2];
                opsT[i] = new KeyLedOp<KeyLocationEnum>();
                opsT[i].ArroundIndex.Add(i);
                List<KeyLedSentence> ops = new List<KeyLedSentence>();
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[1]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[0]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[6]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[5]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[4]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[3]);
                ops.Add(op);
                op = new KeyLedSentence(1, timePer * speedT * 12, bright, bright, this.arroundFixedColorArray[2]);
                ops.Add(op);
                KeyLedList kedl = new KeyLedList(ops, -1);
                kedl.TranslateToOpSentence(4);
                KeyLedList kedlT = new KeyLedList(kedl);
                opsT[i].LedList = kedlT;
                opsT[i].WaitTime = timePer * speedT * (i - 24);
            }
            this.breatheManage.AddLedOpSModeRange(opsT);
        }
        
        /// <summary>
        /// Applies the style slider only when it is released at a value different from
        /// sliderValueAtPress. As a result, dragging does not resend anything, and a click that
        /// leaves the value unchanged writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColorBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.sliderValueAtPress != this.sldStyle.Value)
            {
                ColorValueChanged(null, null);
            }
        }

        /// <summary>
        /// Uses the same release check for sldSpeed, whose value * 25 is used as brightness
        /// throughout. In custom mode only the per-key data is resent through SetModeData. This
        /// skips ColorValueChanged, which would first clear the key selection and switch the
        /// on-screen LEDs off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.sliderValueAtPress != this.sldSpeed.Value)
            {
                if (this.cboKeyboardMode.SelectedIndex == (int)KeyboardLightIndexEnum.自定义)
                {
                    // 自定义
                    SetModeData(true);
                    return;
                }

                ColorValueChanged(null, null);
            }
        }

        /// <summary>
        /// Empties both the ordinary and the S-mode LED operation lists of keyManage before a new
        /// mode or solution is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearKLedThMgr()
        {
            this.keyManage.ClearLedOp();
            this.keyManage.ClearLedOpSMode();
        }

        /// <summary>
        /// Runs on style slider release and on combo changes (see the detach and reattach in
        /// LEDSetting_FExtraBasicMenu2Click). The order is: drop pending ops and the key selection,
        /// send Turn_Off with the current brightness and speed, wait, blank the on-screen LEDs,
        /// refresh the mode controls, then send the selected mode through SetModeData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColorValueChanged(object sender, EventArgs e)
        {
            ClearKLedThMgr();
            this.keyboardView.ClearKeyCheck();
            this.keyboardView.Invalidate();

            FWEffect isAPI = FWEffect.Turn_Off;
            // The speed is inverted the same way as in InitThreeLedMode: with Maximum 6, Value 6
            // sends 1 and Value 1 sends 6.
            byte speed = (byte)(this.sldStyle.Maximum - this.sldStyle.Value + 1);
            // The result of the Turn_Off write is not checked; only the SetModeData call at the
            // end reports a failure.
            AppData.TD_KBLib.SetEffectLighting((byte)(this.sldSpeed.Value * 25), isAPI, speed); //设置静态效果
            // Blocks the UI thread for 100 ms between the off command and the new mode's command.
            Thread.Sleep(100);
            this.keyboardView.SetAllLedOff();
            UpdateKeyModeControls();
            this.SetModeData(true);
        }

        /// <summary>
        /// Sends the mode chosen in cboKeyboardMode to the device. It shows an error and returns
        /// false if the write fails, and returns true otherwise. When boardVic is set, it also
        /// passes the record built here to StopAndSetKeyCapMode. In the non-custom branch that
        /// record keeps the default field values of a new FWLed, since only the custom branch fills
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetModeData(bool boardVic)
        {
            MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
            // Custom mode is recognised here by the combo text matching the enum name, whereas
            // bar_MouseUp compares the selected index.
            if (this.cboKeyboardMode.Text == KeyboardLightIndexEnum.自定义.ToString())
            {
                // 自定义
                // 确保，发送104颗key，包含排除后为0的
                kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
                // The 144-slot buffer is filled by reference from the on-screen keyboard's LED
                // colours.
                kbLedT.byCmd = 1;
                kbLedT.Number = 104;
                kbLedT.byBrightness = (byte)(this.sldSpeed.Value * 25);
                this.keyboardView.GetLedData(ref kbLedT);
                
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
                FWEffect isAPI = (FWEffect)this.keyboardLightIndex[this.cboKeyboardMode.SelectedIndex];
                byte speed = (byte)(this.sldStyle.Maximum - this.sldStyle.Value + 1);
                if (false == AppData.TD_KBLib.SetEffectLighting((byte)(this.sldSpeed.Value * 25), isAPI, speed)) //设置静态效果
                {
                    // Effect writes and per-key writes report failure with different messages.
                    AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionError, StringData.MsgContentWriteSoftwareFail);
                    return false;
                }
            }

            if (boardVic)
            {
                StopAndSetKeyCapMode(new Nullable<MKBLibBase.FWLed>(kbLedT), KeyLocationEnum.None);
            }
            return true;
        }

        /// <summary>
        /// The three kbLed handlers forward keyboardView mouse events to the KBSetting handlers.
        /// They shift X by the view's left offset so the drag works in the surrounding panel's
        /// coordinates; Y is passed unchanged and sender is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kbLed_MouseDown(object sender, MouseEventArgs e)
        {
            this.KBSetting_MouseDown(null, new MouseEventArgs(e.Button, e.Clicks, e.X + keyboardView.Location.X, e.Y, e.Delta));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kbLed_MouseUp(object sender, MouseEventArgs e)
        {
            this.KBSetting_MouseUp(null, new MouseEventArgs(e.Button, e.Clicks, e.X + keyboardView.Location.X, e.Y, e.Delta));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kbLed_MouseMove(object sender, MouseEventArgs e)
        {
            this.KBSetting_MouseMove(null, new MouseEventArgs(e.Button, e.Clicks, e.X + keyboardView.Location.X, e.Y, e.Delta));
        }

        /// <summary>
        /// Starts a drag selection, in custom mode only. It resets strR, places both the anchor
        /// lengPt and the current point ledPt at the press, and sets previewSelfMode. The four
        /// labels serve as the edges of the rubber-band rectangle: they start at the press point
        /// and MouseMove stretches them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KBSetting_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.cboKeyboardMode.Text == KeyboardLightIndexEnum.自定义.ToString())
            {
                strR = new Rectangle();
                lengPt = new Point(e.X, e.Y);
                ledPt = new Point(e.X, e.Y);
                previewSelfMode = true;

                this.lblKeyName.Location = lengPt;
                this.lblKeyExtra.Location = lengPt;
                this.lblKeyDetail.Location = lengPt;
                this.lblKeyKind.Location = lengPt;
                
                this.lblKeyName.Visible = true;
                this.lblKeyExtra.Visible = true;
                this.lblKeyDetail.Visible = true;
                this.lblKeyKind.Visible = true;
            }
        }

        /// <summary>
        /// Ends the drag, colours the keys inside the selection, and writes just those keys to the
        /// device.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KBSetting_MouseUp(object sender, MouseEventArgs e)
        {
            if (previewSelfMode)
            {
                ledPt = new Point(e.X, e.Y);
                previewSelfMode = false; this.pnlKeyboard.Invalidate();
                
                this.lblKeyName.Visible = false;
                this.lblKeyExtra.Visible = false;
                this.lblKeyDetail.Visible = false;
                this.lblKeyKind.Visible = false;
                // MouseMove sets only one dimension of each edge label (height for the sides,
                // width for top and bottom), so the other dimension stays at this 1-pixel size
                // during the next drag.
                this.lblKeyName.Width = 1;
                this.lblKeyName.Height = 1;
                this.lblKeyExtra.Width = 1;
                this.lblKeyExtra.Height = 1;
                this.lblKeyDetail.Width = 1;
                this.lblKeyDetail.Height = 1;
                this.lblKeyKind.Width = 1;
                this.lblKeyKind.Height = 1;

                // Converts strR from panel to keyboardView coordinates and clips it at the view's
                // left and top edges. For example, with the view at X 20 and strR at X 5 with
                // Width 100, r gets X 0 and Width 85. The right and bottom edges are not clipped
                // here.
                Rectangle r = new Rectangle();
                if (strR.X < this.keyboardView.Location.X)
                {
                    r.X = 0;
                    r.Width = strR.X + strR.Width - this.keyboardView.Location.X;
                }
                else
                {
                    r.X = strR.X - this.keyboardView.Location.X;
                    r.Width = strR.Width;
                }

                if (strR.Y < this.keyboardView.Location.Y)
                {
                    r.Y = 0;
                    r.Height = strR.Y + strR.Height - this.keyboardView.Location.Y;
                }
                else
                {
                    r.Y = strR.Y - this.keyboardView.Location.Y;
                    r.Height = strR.Height;
                }
                // The alpha channel is the speed slider scaled to 0..255 and the red channel
                // carries sldBrightness.Value, so that value must lie within 0..255. SetLedColor
                // returns the keys it hit.
                List<KeyControl> checkKeys = this.keyboardView.SetLedColor(r, Color.FromArgb(sldSpeed.Value * 255 / sldSpeed.Maximum, sldBrightness.Value, 0, 0));
                // An empty selection changes nothing on the device.
                if (null == checkKeys || checkKeys.Count <= 0)
                {
                    return;
                }
                this.keyboardView.Invalidate();
                MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
                kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
                kbLedT.byCmd = 1;
                // 需要按范围内的key数量(不按范围内外的颜色能显示出来)
                kbLedT.Number = (byte)checkKeys.Count;
                kbLedT.byBrightness = (byte)(this.sldSpeed.Value * 25);
                for (int i = 0; i < checkKeys.Count; i++)
                {
                    kbLedT.ledKey[i].scanCode = (byte)MY_PUband.GetScanCode(checkKeys[i].KeyObject.Tag);
                    // Keys whose colour is transparent or black keep color 0. Any other key sends
                    // the red channel of its colour, which is where these handlers put the
                    // brightness slider value.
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

        /// <summary>
        /// Tracks the pointer while previewSelfMode is set. It clamps the pointer into pnlKeyboard
        /// (past the right or bottom edge it becomes size minus 2) and rebuilds strR as the
        /// normalised rectangle between the anchor and the pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KBSetting_MouseMove(object sender, MouseEventArgs e)
        {
            if (previewSelfMode)
            {
                ledPt = new Point(e.X, e.Y);
                if (ledPt.X < 0)
                {
                    ledPt.X = 0;
                }
                if (ledPt.X >= this.pnlKeyboard.Width)
                {
                    ledPt.X = this.pnlKeyboard.Width - 2;
                }
                if (ledPt.Y < 0)
                {
                    ledPt.Y = 0;
                }
                if (ledPt.Y >= this.pnlKeyboard.Height)
                {
                    ledPt.Y = this.pnlKeyboard.Height - 2;
                }

                // Example: anchor (100, 50) and pointer (40, 80) give strR at X 40, Y 50 with
                // Width 60 and Height 30.
                if (ledPt.X > lengPt.X)
                {
                    strR.X = lengPt.X;
                }
                else
                {
                    strR.X = ledPt.X;
                }

                if (ledPt.Y > lengPt.Y)
                {
                    strR.Y = lengPt.Y;
                }
                else
                {
                    strR.Y = ledPt.Y;
                }
                strR.Width = Math.Abs(ledPt.X - lengPt.X);
                strR.Height = Math.Abs(ledPt.Y - lengPt.Y);

                // Asks Windows, through RedrawWindow, to redraw the part of pnlKeyboardPage
                // covered by the new rectangle.
                Win32API.RECT rc = new Win32API.RECT(strR.X, strR.Y, strR.X + strR.Width, strR.Y + strR.Height);
                RedrawWindow(this.pnlKeyboardPage.Handle, ref rc, IntPtr.Zero, 133);

                // lblKeyName forms the left edge, lblKeyExtra the top, lblKeyDetail the right, and
                // lblKeyKind the bottom.
                this.lblKeyName.Location = new Point(strR.X, strR.Y);
                this.lblKeyName.Height = strR.Height;
                this.lblKeyExtra.Location = new Point(strR.X, strR.Y);
                this.lblKeyExtra.Width = strR.Width;
                this.lblKeyDetail.Location = new Point(strR.X + strR.Width, strR.Y);
                this.lblKeyDetail.Height = strR.Height;
                this.lblKeyKind.Location = new Point(strR.X, strR.Y + strR.Height);
                this.lblKeyKind.Width = strR.Width;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Acts only while the form and the keyboard page are visible and the selected index
        /// matches one of the five key-reactive KeyLedModeEnum values. The released key is
        /// converted to a KeyLocationEnum using the hook engine's flags and passed on with no LED
        /// record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LEDSetting_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.Visible == false || this.pnlKeyboardPage.Visible == false)
                return;

            int indexBt = this.cboKeyboardMode.SelectedIndex;
            if (indexBt != (int)KeyLedModeEnum.单点亮 &&
                indexBt != (int)KeyLedModeEnum.涟漪 &&
                indexBt != (int)KeyLedModeEnum.十字扩散 &&
                indexBt != (int)KeyLedModeEnum.左右扩散 &&
                indexBt != (int)KeyLedModeEnum.左右扩散2)
            {
                return;
            }

            StopAndSetKeyCapMode(default(Nullable<MKBLibBase.FWLed>), CommonUtil.KeysToKeyLocation(e.KeyCode, AppData.HookEngine.Flags));
        }

        /// <summary>
        /// In custom mode, toggles the clicked key. Unchecking only redraws and sends nothing to
        /// the device. Checking colours the key (black when the brightness slider is 0 or less) and
        /// writes that single key with color set to sldBrightness.Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Key_Click(object sender, EventArgs e)
        {
            if (this.cboKeyboardMode.Text != KeyboardLightIndexEnum.自定义.ToString())
            {
                return;
            }

            Control keyCtl = sender as Control;
            if (null == keyCtl)
            {
                return;
            }

            // The key's location and scan code are both derived from the control's Tag.
            KeyLocationEnum key = (KeyLocationEnum)MY_PUband.GetKeyLocationByTag(keyCtl.Tag);
            if (this.keyboardView.GetKeyChecked(key))
            {
                this.keyboardView.SetKeyUnchecked(key);
                this.keyboardView.Invalidate();
                return;
            }

            this.keyboardView.SetKeyChecked(key);
            if (this.sldBrightness.Value <= 0)
            {
                this.keyboardView.SetLedColor(key, Color.Black);
            }
            else
            {
                this.keyboardView.SetLedColor(key, Color.FromArgb(sldSpeed.Value * 255 / sldSpeed.Maximum, sldBrightness.Value, 0, 0));
            }
            this.keyboardView.Invalidate();

            MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
            kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
            kbLedT.byCmd = 1;
            kbLedT.Number = 1;
            kbLedT.byBrightness = (byte)(this.sldSpeed.Value * 25);
            kbLedT.ledKey[0].scanCode = (byte)MY_PUband.GetScanCode(keyCtl.Tag);
            kbLedT.ledKey[0].color = (uint)this.sldBrightness.Value;
            // 设置背景灯
            if (false == AppData.TD_KBLib.SetBackgroundLighting(kbLedT, true))
            {
                AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionError, StringData.MsgContentWriteHardossFail);
                return;
            }
        }

        /// <summary>
        /// After confirmation, resets to breathing mode with style 6 and the speed slider at its
        /// maximum. If breathing mode is already selected, it writes only when a slider differs
        /// from those values. Otherwise, changing the combo raises SelectedIndexChanged, which
        /// ColorValueChanged handles. The sliders are set first so that handler reads the new
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LEDSetting_ExtraBasicMenuClick(object sender, EventArgs e)
        {
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(StringData.MsgCaptionPrompt, StringData.MsgContentClearKeyLight, MessageBoxButtons.OKCancel))
            {
                return;
            }
            
            if (this.cboKeyboardMode.SelectedIndex == (int)KeyLedModeEnum.呼吸)
            {
                if (sldSpeed.Value != sldSpeed.Maximum || sldStyle.Value != 6)
                {
                    sldStyle.Value = 6;
                    sldSpeed.Value = sldSpeed.Maximum;
                    SetModeData(true);
                    UpdateKeyModeControls();
                }
            }
            else
            {
                sldStyle.Value = 6;
                sldSpeed.Value = sldSpeed.Maximum;
                this.cboKeyboardMode.SelectedIndex = (int)KeyLedModeEnum.呼吸;
                UpdateKeyModeControls();
            }
        }

        /// <summary>
        /// Lets the user pick a saved per-key lighting file and applies it in custom mode. Files
        /// are kept in the current keyboard's Solution folder, which is created if missing. When a
        /// user is logged in and clearKeyboardCounter is set, the server's solution list is first
        /// downloaded into that folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LEDSetting_FExtraBasicMenu2Click(object sender, EventArgs e)
        {
            string psPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + @"\Solution\";
            if (false == FileHelper.IsExistDirectory(psPath))
            {
                FileHelper.CreateDirectory(psPath);
            }
            if (!string.IsNullOrEmpty(AppData.LoginOpenID) && this.clearKeyboardCounter)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string parameter = string.Format(StringData.NetParaKBName, AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name);
                NetServ.Net.Json.JsonObject json = MY_PUband.PostJson(StringData.NetPageSolutionList, parameter);
                // Each entry whose name and datas are present becomes name.txt, overwriting any
                // existing file of that name.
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
                // The flag is cleared after the attempt whether or not the request succeeded, so
                // no further download happens until something sets it again.
                this.clearKeyboardCounter = false;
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
            // The chosen name is turned back into a path in the same folder; a missing file, or
            // one that yields no bytes, ends the command without changes.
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
            // Detaching ColorValueChanged while the combo switches to custom stops it from sending
            // Turn_Off and rewriting from the on-screen keyboard before the file's data is sent.
            this.cboKeyboardMode.SelectedIndexChanged -= new System.EventHandler(this.ColorValueChanged);
            this.cboKeyboardMode.SelectedIndex = (int)KeyboardLightIndexEnum.自定义;
            this.cboKeyboardMode.SelectedIndexChanged += new System.EventHandler(this.ColorValueChanged);
            MKBLibBase.FWLed kbLedT = new MKBLibBase.FWLed();
            kbLedT.ledKey = new MKBLibBase.FWLedKey[144];
            kbLedT.byCmd = 1;
            // Each 4-byte record holds a scan code followed by three colour bytes; trailing bytes
            // that do not fill a record are ignored.
            kbLedT.Number = (byte)(array.Length / 4);
            kbLedT.byBrightness = (byte)(this.sldSpeed.Value * 25);
            for (int i = 0; i + 4 <= array.Length; i += 4)
            {
                // The colour bytes are packed with the fourth byte highest. For example, record
                // bytes 10 01 02 03 (hex) give scan code 0x10 and color 0x030201.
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
            // Runs only after a successful write and passes the loaded record on to
            // StopAndSetKeyCapMode.
            StopAndSetKeyCapMode(new Nullable<MKBLibBase.FWLed>(kbLedT), KeyLocationEnum.None);
        }
    }
}

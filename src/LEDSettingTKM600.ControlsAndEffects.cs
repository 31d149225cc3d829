/*
 * Keeps the Arround-lighting and keycap-lighting controls enabled or greyed to match the selected
 * mode, sends mode changes and factory resets to the keyboard, draws the simulated Arround LEDs
 * and colour swatches, and builds keycap lighting effects. Control Tag values of "1" mark a
 * selected LED or a pressed swatch; the click and mouse handlers set or clear them and the paint
 * handlers read them, so every Tag change is followed by Invalidate. m_szArLedColor and
 * m_ArLedObject are used with the same index. Each effect builder turns colour, brightness and
 * speed into KeyLedSentence steps, translates them with TranslateToOpSentence, puts them on
 * KeyLedOp key groups and queues those on KeyCapLedManage; the spatial effects group keys by
 * distance from the pressed key and delay each group through WaitTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceManage.Properties;
using static DeviceManage.MKBLibBase;
using System.Drawing;

namespace DeviceManage
{
    public partial class LEDSettingTKM600 : FormBase
    {
        #region 界面初始化各处理函数

        /// <summary>
        /// Makes both colour panels usable and turns their labels white; setArroundControlsStatus
        /// calls it in custom mode and for combo indexes 1, 2 and 5.
        /// </summary>
        private void ArroundColorPanelEnable()
        {
            this.lblDefaultColor.ForeColor = Color.White;
            this.lblCustomeColor.ForeColor = Color.White;
            this.pnDefaultColor.Enabled = true;
            this.pnCustomColor.Enabled = true;
        }

        /// <summary>
        /// Greys the speed labels with RGB(99, 99, 99), the grey this form uses for every disabled
        /// label, and locks the speed slider.
        /// </summary>
        private void ArroundSpeedDisable()
        {
            this.lblSpeed.ForeColor = Color.FromArgb(99, 99, 99);
            // The two end labels copy lblSpeed's colour so that all three always match.
            this.lblSlow.ForeColor = this.lblSpeed.ForeColor;
            this.lblFast.ForeColor = this.lblSpeed.ForeColor;
            this.trackBarArTimes.Enabled = false;
        }

        /// <summary>
        /// Mirror of ArroundSpeedDisable: white labels and a usable speed slider.
        /// </summary>
        private void ArroundSpeedEnable()
        {
            this.lblSpeed.ForeColor = Color.White;
            this.lblSlow.ForeColor = this.lblSpeed.ForeColor;
            this.lblFast.ForeColor = this.lblSpeed.ForeColor;
            this.trackBarArTimes.Enabled = true;
        }

        /// <summary>
        /// Greys the Arround brightness labels and locks the brightness slider;
        /// ArroundBirghtnessEnable undoes it.
        /// </summary>
        private void ArroundBrightnessDisable()
        {
            this.lblArBrightness.ForeColor = Color.FromArgb(99, 99, 99);
            this.lblArDark.ForeColor = this.lblArBrightness.ForeColor;
            this.lblArLight.ForeColor = this.lblArBrightness.ForeColor;
            this.trackBarArBrightness.Enabled = false;
        }

        private void ArroundBirghtnessEnable()
        {
            this.lblArBrightness.ForeColor = Color.White;
            this.lblArDark.ForeColor = this.lblArBrightness.ForeColor;
            this.lblArLight.ForeColor = this.lblArBrightness.ForeColor;
            this.trackBarArBrightness.Enabled = true;
        }

        /// <summary>
        /// Gives a ColorSlider the normal or the disabled thumb image to match its Enabled state.
        /// Senders of any other type are ignored.
        /// </summary>
        private void trackBar_EnabledChanged(object sender, EventArgs e)
        {
            ColorSlider trackBar = sender as ColorSlider;
            if (trackBar == null)
            {
                return;
            }

            if (trackBar.Enabled)
            {
                trackBar.ThumbImage = DeviceManage.Properties.Resources.SliderThumb;
            }
            else
            {
                trackBar.ThumbImage = DeviceManage.Properties.Resources.sliderthumb_disable;
            }

            // The thumb is resized only when the main form is wider than 1200 pixels, to the
            // slider height minus 2 (a 20-pixel slider gets an 18-pixel thumb); narrower layouts
            // keep the size they already had.
            if (AppData.MAIN_FORM.Width > 1200)
            {
                trackBar.ThumbSize = trackBar.Height - 2;
            }
        }
        #endregion 界面初始化各处理函数

        #region 各控件状态设置

        /// <summary>
        /// Applies a newly chosen Arround mode. Queued Arround operations are cleared first. In
        /// custom mode the device gets command m_ArroundLedValue[0], the simulated LEDs are
        /// blanked, brightness is raised to maximum, command m_ArroundLedValue[7] is sent, and the
        /// LED state read back is shown with SimulateArLed. In the other modes, only the LED
        /// selection marks are cleared. Both paths then refresh the controls, call
        /// SetArroundLighting and write a log entry.
        /// </summary>
        private void cbbArLedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ArroundLedManage.ClearLedOpSMode();
            // Each Thread.Sleep(100) in this handler puts 100 ms between consecutive device calls,
            // and it blocks the UI thread while it waits.
            System.Threading.Thread.Sleep(100);

            if (this.rbCustomArLedMode.Checked)
            {
                FWLed ArLed = new FWLed();
                ArLed.ledKey = new FWLedKey[144];
                ArLed.byCmd = LEDSettingTKM600.m_ArroundLedValue[0];
                // The slider value is multiplied by 25 to give the byte brightness, so a value of
                // 4 sends 100.
                ArLed.byBrightness = (byte)(this.trackBarArBrightness.Value * 25);
                ArLed.Number = 0;
                AppData.TD_KBLib.SetAroundLighting(ArLed);

                // Paints every simulated LED black so that the custom layout starts empty until
                // the read-back below fills it in.
                for (int index = 0; index < this.m_szArLedColor.Length; index++)
                {
                    this.m_szArLedColor[index] = Color.Black;
                    this.m_ArLedObject[index].Invalidate();
                }

                setArroundControlsStatus();
                System.Threading.Thread.Sleep(100);
                this.trackBarArBrightness.Value = this.trackBarArBrightness.Maximum;

                ArLed = new FWLed();
                ArLed.ledKey = new FWLedKey[144];
                ArLed.byCmd = LEDSettingTKM600.m_ArroundLedValue[7];
                ArLed.byBrightness = (byte)(this.trackBarArBrightness.Value * 25);
                ArLed.Number = 0;
                AppData.TD_KBLib.SetAroundLighting(ArLed);

                System.Threading.Thread.Sleep(100);
                ArLed = new FWLed();
                ArLed.ledKey = new FWLedKey[144];
                // The ref call fills ArLed.ledKey with the device's current LED state, which
                // SimulateArLed then draws.
                AppData.TD_KBLib.GetAroundLighting(ref ArLed, true);
                this.SimulateArLed(ArLed.ledKey);

                LEDSettingTKM600.LedChanged = true;
            }
            else
            {
                // Outside custom mode no LED may stay selected, so every Tag is cleared; the
                // repaint comes through setArroundControlsStatus, which invalidates them in the
                // modes that grey the colour panels.
                for (int index = 0; index < this.m_ArLedObject.Length; index++)
                {
                    this.m_ArLedObject[index].Tag = "";
                }
            }

            setArroundControlsStatus();

            // Both branches end with SetArroundLighting(Color.Black) and a log of the combo's
            // SelectedValue.
            SetArroundLighting(Color.Black);
            ActionLog.WriteActionLog(ActionLog.键盘_灯带灯光效果.FormatString(cbbArLedMode.SelectedValue.ToString()));

            // Moves focus off the mode combo onto button1.
            this.button1.Focus();
        }

        /// <summary>
        /// Derives every Arround control state from the radio buttons and the combo index. Speed is
        /// off in custom mode and at indexes 0 and 1. Brightness is off in custom mode and at index
        /// 0, on at index 1. Both are on at any other index. Colour panels are on in custom mode
        /// and at indexes 1, 2 and 5; otherwise they are greyed and all LED marks are cleared. For
        /// example, fixed mode at index 1 gives no speed, plus brightness and colours.
        /// </summary>
        private void setArroundControlsStatus()
        {
            //判断控件当前使用状态

            if (this.rbCustomArLedMode.Checked || this.cbbArLedMode.SelectedIndex == 0
                || this.cbbArLedMode.SelectedIndex == 1)
            {
                ArroundSpeedDisable();
                if (this.rbCustomArLedMode.Checked || this.cbbArLedMode.SelectedIndex == 0)
                {
                    ArroundBrightnessDisable();
                }
                else
                {
                    ArroundBirghtnessEnable();
                }
            }
            else
            {
                ArroundSpeedEnable();
                ArroundBirghtnessEnable();
            }

            // Custom mode locks the mode combo so that a preset cannot be picked while LEDs are
            // being edited by hand.
            if (this.rbCustomArLedMode.Checked)
            {
                ArroundColorPanelEnable();
                this.lblArLedMode.ForeColor = Color.FromArgb(99, 99, 99);
                this.cbbArLedMode.Enable = false;
            }
            else if (this.cbbArLedMode.SelectedIndex == 2 || this.cbbArLedMode.SelectedIndex == 1
                || this.cbbArLedMode.SelectedIndex == 5)
            {
                ArroundColorPanelEnable();
            }
            else
            {
                // With the colour panels unusable, any selection mark left on an LED is removed
                // and repainted at once.
                ArroundColorPanelDisable();

                for (int index = 0; index < this.m_ArLedObject.Length; index++)
                {
                    this.m_ArLedObject[index].Tag = "";
                    this.m_ArLedObject[index].Invalidate();
                }
            }

            // Undoes the lock set by the custom branch above whenever a preset mode is active.
            if (!this.rbCustomArLedMode.Checked)
            {
                this.lblArLedMode.ForeColor = Color.White;
                this.cbbArLedMode.Enable = true;
            }
        }

        /// <summary>
        /// The keycap counterpart of setArroundControlsStatus. Speed is greyed in custom mode and
        /// at combo indexes 0 and 1. Brightness is greyed only when the fixed radio is checked and
        /// the index is 0, so custom mode keeps brightness usable. The red-depth slider and keycap
        /// colour panel are usable only in custom mode, which also locks the mode combo.
        /// </summary>
        private void setKeyCapControlsStatus()
        {
            if (this.rbCustomKCLedMode.Checked || this.cbbKeyLedMode.SelectedIndex == 1 || this.cbbKeyLedMode.SelectedIndex == 0)
            {
                this.lblSpeedKC.ForeColor = Color.FromArgb(99, 99, 99);
                this.lblSlowKC.ForeColor = Color.FromArgb(99, 99, 99);
                this.lblFastKC.ForeColor = Color.FromArgb(99, 99, 99);
                this.trackBarKCTimes.Enabled = false;
            }
            else
            {
                this.lblSpeedKC.ForeColor = Color.White;
                this.lblSlowKC.ForeColor = Color.White;
                this.lblFastKC.ForeColor = Color.White;
                this.trackBarKCTimes.Enabled = true;
            }

            // The test uses rbFixKCLedMode and not !rbCustomKCLedMode, so it depends only on the
            // fixed radio being checked together with index 0.
            if (this.rbFixKCLedMode.Checked && this.cbbKeyLedMode.SelectedIndex == 0)
            {
                this.lblBrightnessKC.ForeColor = Color.FromArgb(99, 99, 99);
                this.lblDarkKC.ForeColor = Color.FromArgb(99, 99, 99);
                this.lblLightKC.ForeColor = Color.FromArgb(99, 99, 99);
                this.trackBarKCBrightness.Enabled = false;
            }
            else
            {
                this.lblBrightnessKC.ForeColor = Color.White;
                this.lblDarkKC.ForeColor = Color.White;
                this.lblLightKC.ForeColor = Color.White;
                this.trackBarKCBrightness.Enabled = true;
            }

            if (this.rbCustomKCLedMode.Checked)
            {
                this.lblRedDepth.ForeColor = Color.White;
                this.lblShallow.ForeColor = Color.White;
                this.lblDeep.ForeColor = Color.White;
                this.trackBarRedDepth.Enabled = true;

                this.label4.ForeColor = Color.White;
                this.pnKeyCapColor.Enabled = true;

                this.lblKCLedMode.ForeColor = Color.FromArgb(99, 99, 99);
                this.cbbKeyLedMode.Enable = false;
            }
            else
            {
                this.lblRedDepth.ForeColor = Color.FromArgb(99, 99, 99);
                this.lblShallow.ForeColor = Color.FromArgb(99, 99, 99);
                this.lblDeep.ForeColor = Color.FromArgb(99, 99, 99);
                this.trackBarRedDepth.Enabled = false;


                this.label4.ForeColor = Color.FromArgb(99, 99, 99);
                this.pnKeyCapColor.Enabled = false;

                this.lblKCLedMode.ForeColor = Color.White;
                this.cbbKeyLedMode.Enable = true;
            }
        }
        #endregion 各控件状态设置

        #region ThumberEvent

        /// <summary>
        /// The device update and log entry happen only when the slider value differs from
        /// m_iTrackBarValue, so a release that leaves the value unchanged sends nothing.
        /// </summary>
        private void trackBarArTimes_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.m_iTrackBarValue != this.trackBarArTimes.Value)
            {
                SetArroundLighting(Color.Black);
                ActionLog.WriteActionLog(ActionLog.键盘_灯带速度调整.FormatString(this.trackBarArTimes.Value.ToString()));
            }
        }

        /// <summary>
        /// Same rule as the speed slider, applied to Arround brightness.
        /// </summary>
        private void trackBarArBrightness_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.m_iTrackBarValue != this.trackBarArBrightness.Value)
            {
                SetArroundLighting(Color.Black);
                ActionLog.WriteActionLog(ActionLog.键盘_灯带灯光亮度.FormatString(this.trackBarArBrightness.Value.ToString()));
            }
        }
        #endregion ThumberEvent

        #region 灯带灯光事件

        /// <summary>
        /// Restores Arround factory settings after an OK/Cancel confirmation; Cancel leaves
        /// everything untouched. Both branches set speed to 6 and brightness to maximum.
        /// </summary>
        private void btResetArLed_CommonButtonClick(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK != AppData.CustomMessageBox.ShowDialog(DeviceManage.Properties.Resources.Restore,
                DeviceManage.Properties.Resources.Msg_您确定要将灯带效果恢复成出厂设置吗, MessageBoxButtons.OKCancel))
            {
                return;
            }
            // When fixed mode at index 2 is already selected, no selection change will happen, so
            // the red lighting is sent and the controls are refreshed directly here.
            if (this.rbFixArLedMode.Checked && cbbArLedMode.SelectedIndex == 2)
            {
                this.trackBarArTimes.Value = 6;
                this.trackBarArBrightness.Value = this.trackBarArBrightness.Maximum;

                SetArroundLighting(Color.Red);

                setArroundControlsStatus();
            }
            else
            {
                this.trackBarArTimes.Value = 6;
                this.trackBarArBrightness.Value = this.trackBarArBrightness.Maximum;

                // This branch calls neither SetArroundLighting nor setArroundControlsStatus
                // itself; it only moves the combo to index 2 and checks the fixed radio, and any
                // device update comes from handlers that react to those changes.
                this.cbbArLedMode.SelectedIndex = 2;
                this.rbFixArLedMode.Checked = true;
            }

            ActionLog.WriteActionLog(ActionLog.键盘_灯光一键恢复.FormatString("ar"));
        }

        /// <summary>
        /// Draws one simulated Arround LED as a filled antialiased circle in its colour from
        /// m_szArLedColor.
        /// </summary>
        private void pbArLed_Paint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender;
            // The LED index comes from the control name: "pbArLed12" gives 12 - 1 = 11. A name
            // whose number converts to 0 gives -1, and such a control is not drawn.
            int iIndex = CommonUtil.ConvertToInt(control.Name.Replace("pbArLed", "")) - 1;
            if (iIndex < 0 || iIndex >= this.m_szArLedColor.Length)
            {
                return;
            }
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (System.Drawing.Brush brush = new SolidBrush(this.m_szArLedColor[iIndex]))
            {
                // Width and height are reduced by 1 so that the antialiased edge stays inside the
                // control.
                e.Graphics.FillEllipse(brush, new RectangleF(0, 0, control.Width - 1, control.Height - 1));
            }

            // A selected LED (Tag "1") gets an outline. It is red when R and G are both 255, as on
            // white or yellow fills where a white outline would not show, and white otherwise.
            if (control.Tag != null && control.Tag.ToString() == "1")
            {
                if (this.m_szArLedColor[iIndex].R == 255 && this.m_szArLedColor[iIndex].G == 255)
                {
                    e.Graphics.DrawEllipse(System.Drawing.Pens.Red, new RectangleF(0, 0, control.Width - 1, control.Height - 1));
                }
                else
                {
                    e.Graphics.DrawEllipse(System.Drawing.Pens.White, new RectangleF(0, 0, control.Width - 1, control.Height - 1));
                }
            }
        }

        /// <summary>
        /// Draws a grey 2-pixel frame around a colour swatch while its Tag is "1", which
        /// pbArColor_MouseDown sets and pbArColor_MouseUp clears, so the frame shows only while the
        /// mouse button is held.
        /// </summary>
        private void pbColor_Paint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender;
            if (control.Tag != null && control.Tag.ToString() == "1")
            {
                using (System.Drawing.Pen p = new System.Drawing.Pen(Color.FromArgb(160, 160, 160), 2))
                {
                    e.Graphics.DrawRectangle(p, new Rectangle(1, 1, control.Width - 2, control.Height - 2));
                }
            }
        }

        /// <summary>
        /// In custom mode a click toggles the LED's selection mark between "1" and empty; in other
        /// modes clicks do nothing. Invalidate makes pbArLed_Paint draw or drop the outline.
        /// </summary>
        private void pbArLed_Click(object sender, EventArgs e)
        {
            if (this.rbCustomArLedMode.Checked)
            {
                Control control = (Control)sender;
                if (control.Tag != null && control.Tag.ToString() == "1")
                {
                    control.Tag = "";
                }
                else
                {
                    control.Tag = "1";
                }

                control.Invalidate();
            }
        }

        /// <summary>
        /// Marks the swatch as pressed and repaints it so that pbColor_Paint draws the frame.
        /// </summary>
        private void pbArColor_MouseDown(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            control.Tag = "1";
            control.Invalidate();
        }

        /// <summary>
        /// Clears the pressed mark and repaints, which removes the frame.
        /// </summary>
        private void pbArColor_MouseUp(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            control.Tag = "";
            control.Invalidate();
        }
        #endregion 灯带灯光事件

        /// <summary>
        /// 快捷键响应
        /// </summary>
        /// <param name="lParam"></param>
        public override void FnKeyMessage(int lParam)
        {
            // Handles the keyboard's shortcut notifications; codes not listed here are ignored.
            switch (lParam)
            {
                case (int)KeyboardKeyManager.KeyCodeStatus.METHOD_KEYBOARD_SETMODE_END:
                    // When a mode change finishes, the keycap simulation is redrawn only if the
                    // form and key panel are visible and the keycap mode index is 2, 7, 8, 9 or
                    // 10.
                    if (this.Visible && this.pnKey.Visible &&
                        (this.cbbKeyLedMode.SelectedIndex == 8 || this.cbbKeyLedMode.SelectedIndex == 2
                        || this.cbbKeyLedMode.SelectedIndex == 9 || this.cbbKeyLedMode.SelectedIndex == 10
                        || this.cbbKeyLedMode.SelectedIndex == 7))
                    {
                        SimulateKeyCapLed(null, KeyLocationEnum.App);
                    }
                    break;
                case (int)KeyboardKeyManager.KeyCodeStatus.METHOD_DEVICE_AREA_LIGH:
                    // An area-lighting change clears queued keycap effects, calls SetAllLedOff on
                    // mkB600 and then reads both the Arround and the background lighting back from
                    // the device.
                    this.KeyCapLedManage.ClearLedOpSMode();
                    this.mkB600.SetAllLedOff();
                    GetArroundLighting();
                    GetBackgroundLighting();
                    break;

                case (int)KeyboardKeyManager.KeyCodeStatus.METHOD_DEVICE_AREA_LIGH_OFF:
                    // Same as the case above, except that only the background lighting is read
                    // back.
                    this.KeyCapLedManage.ClearLedOpSMode();
                    this.mkB600.SetAllLedOff();
                    GetBackgroundLighting();
                    break;

                // Here only the Arround lighting is read back.
                case (int)KeyboardKeyManager.KeyCodeStatus.METHOD_KEYBOARD_START_END:
                    GetArroundLighting();
                    break;
            }
        }

        #region 特效灯带 键帽灯效特效函数
        /// <summary>
        /// 键帽灯效呼吸灯
        /// </summary>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapBreathing(System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // Every key on the board goes into one operation, so all keycaps breathe together.
            KeyLedOp<KeyLocationEnum> LedOp = new KeyLedOp<KeyLocationEnum>();
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> val in this.mkB600.GetKeyDictionary())
            {
                LedOp.KeyCodeList.Add(val.Key);
            }

            // The cycle length in ms is 2500 plus 1000 for each speed step above 1: iTime 1 gives
            // 2500 and iTime 3 gives 4500.
            int iLedTime = (int)((2.5 + (iTime - 1)) * 1000);

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            // The cycle is split 40/40/20: a rise from 0 to bBrightness, a fall back to 0, then a
            // dark pause. iTime 3 gives 1800, 1800 and 900 ms.
            KeyLedSentence ledSent = new KeyLedSentence(2, (int)(iLedTime * 0.4), 0, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, (int)(iLedTime * 0.4), bBrightness, 0, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(0, (int)(iLedTime * 0.2), 0, 0);
            ledSentList.Add(ledSent);

            // The list is built with -1 where the one-shot effects pass 1, and it is translated
            // with iTime + 3 where the others use 4.
            KeyLedList ledList = new KeyLedList(ledSentList, -1);
            ledList.TranslateToOpSentence(iTime + 3);
            LedOp.LedList = ledList;
            this.KeyCapLedManage.AddLedOpSMode(LedOp);
        }
        /// <summary>
        /// 键帽灯效主动触发型
        /// </summary>
        /// <param name="key">按键</param>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapReactive(KeyLocationEnum key, System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // Lights only the pressed key: it holds full brightness, then fades to 0.
            // KeyLocationEnum.None is ignored.
            if (key == KeyLocationEnum.None)
            {
                return;
            }

            // The hold is iTime*1000 - 2000 ms when that is positive, else 200 ms, and the fade
            // takes the rest, so the total is always iTime*1000. iTime 1 gives 200 + 800, iTime 2
            // gives 200 + 1800 (0 is not positive), and iTime 5 gives 3000 + 2000.
            int nKeepTime = 200;
            if ((iTime * 1000 - 2000) > 0)
            {
                nKeepTime = iTime * 1000 - 2000;
            }

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            KeyLedSentence ledSent = new KeyLedSentence(1, nKeepTime, bBrightness, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, iTime * 1000 - nKeepTime, bBrightness, 0, clr);
            ledSentList.Add(ledSent);

            KeyLedList ledList = new KeyLedList(ledSentList, 1);
            ledList.TranslateToOpSentence(4);

            KeyLedOp<KeyLocationEnum> LedOp = new KeyLedOp<KeyLocationEnum>();
            LedOp.KeyCodeList.Add(key);
            LedOp.LedList = ledList;

            this.KeyCapLedManage.AddLedOpSMode(LedOp);
        }
        /// <summary>
        /// 键帽灯光 贪吃蛇
        /// </summary>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapSnake(System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // Lights one neighbour of the most recently listed key. With no keys listed it starts
            // at Oemtilde.
            KeyLocationEnum key = KeyLocationEnum.None;
            List<KeyLocationEnum> ePressList = this.KeyCapLedManage.GetAllKeyList();
            if (ePressList == null || ePressList.Count <= 0)
            {
                key = KeyLocationEnum.Oemtilde;
            }
            else
            {
                long tick = DateTime.Now.Ticks;
                // The seed ORs the low and high 32-bit halves of the current tick count.
                Random ran = new Random(((int)(tick & 0xffffffffL)) | ((int)(tick >> 32)));

                //在按下时刻的随机一个上下左右位置标记需要点亮的按键
                int direction = ran.Next(0, 4);
                int n = 0;
                // The last entry of the key list is the key the next segment grows from.
                KeyControl control = this.mkB600.GetKeyControl(ePressList[ePressList.Count - 1]);
                do
                {
                    switch (direction)
                    {
                        case 0:
                            key = control.UpKey;
                            break;
                        case 1:
                            key = control.DownKey;
                            break;
                        case 2:
                            key = control.PreKey;
                            break;
                        case 3:
                            key = control.NextKey;
                            break;
                    }
                    // A missing neighbour (None) uses up one of the four attempts and moves to the
                    // next direction.
                    if (key == KeyLocationEnum.None)
                    {
                        direction++;
                        if (direction >= 4)
                        {
                            direction = 0;
                        }

                        n++;
                        if (n >= 4)
                        {
                            break;
                        }
                        continue;
                    }

                    // A neighbour that is already in the key list is rejected, so the new segment
                    // does not land on a key already there; the first neighbour not in the list
                    // ends the search.
                    bool bSame = false;
                    for (int i = 0; i < ePressList.Count; i++)
                    {
                        if (key == ePressList[i])
                        {
                            bSame = true;
                            break;
                        }
                    }

                    if (!bSame)
                    {
                        break;
                    }

                    direction++;
                    if (direction >= 4)
                    {
                        direction = 0;
                    }

                    n++;
                    // After four attempts the loop stops with key holding the last candidate. If
                    // that is None, the method returns below; if it is a key already in the list,
                    // that key is lit anyway.
                    if (n >= 4)
                    {
                        break;
                    }
                }
                while (true);
            }

            if (key == KeyLocationEnum.None)
            {
                return;
            }

            // Same hold-then-fade timing as KeyCapReactive on an 800 ms scale: iTime 3 gives a 400
            // ms hold (2400 - 2000) and a 2000 ms fade, and iTime 2 gives 200 + 1400.
            int nKeepTime = 200;
            if ((iTime * 800 - 2000) > 0)
            {
                nKeepTime = iTime * 800 - 2000;
            }

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            KeyLedSentence ledSent = new KeyLedSentence(1, nKeepTime, bBrightness, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, iTime * 800 - nKeepTime, bBrightness, 0, clr);
            ledSentList.Add(ledSent);

            KeyLedList ledList = new KeyLedList(ledSentList, 1);
            ledList.TranslateToOpSentence(4);

            KeyLedOp<KeyLocationEnum> LedOp = new KeyLedOp<KeyLocationEnum>();
            LedOp.KeyCodeList.Add(key);
            LedOp.LedList = ledList;

            this.KeyCapLedManage.AddLedOpSMode(LedOp);
        }
        /// <summary>
        /// 键帽灯光 波纹
        /// </summary>
        /// <param name="key">按键</param>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapRipple(KeyLocationEnum key, System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // Sends rings outward from the pressed key. Each ring holds, then fades, and rings
            // further out start later.
            if (key == KeyLocationEnum.None)
            {
                return;
            }
            // If more than 2000 keycap operations are already queued, the new ripple is dropped,
            // which caps the queue when keys are pressed quickly.
            if (this.KeyCapLedManage.GetKeyLedListCount() > 2000)
            {
                return;
            }

            Dictionary<KeyLocationEnum, KeyControl> dicKey = this.mkB600.GetKeyDictionary();

            int x = dicKey[key].X;
            int y = dicKey[key].Y;

            // The group count is the larger of y + 1 and columncount - y, the greatest Y distance
            // to either edge plus one. With 22 columns, y = 5 gives 17 groups and y = 15 gives 16.
            int iColumnsCount = y + 1;

            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - y > y)
            {
                iColumnsCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - y;
            }

            KeyLedOp<KeyLocationEnum>[] keyLedOpArray = new KeyLedOp<KeyLocationEnum>[iColumnsCount];
            for (int i = 0; i < iColumnsCount; i++)
            {
                keyLedOpArray[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> val in dicKey)
            {
                if (val.Key == key)
                {
                    keyLedOpArray[0].KeyCodeList.Add(key);
                }
                else
                {
                    // The ring index is the larger of the X and Y distances, so rings are squares:
                    // a key 2 away in X and 3 away in Y goes into ring 3.
                    int iKeyDistance = Math.Abs(val.Value.X - x);
                    if (Math.Abs(val.Value.Y - y) > iKeyDistance)
                    {
                        iKeyDistance = Math.Abs(val.Value.Y - y);
                    }
                    keyLedOpArray[iKeyDistance].KeyCodeList.Add(val.Key);
                }
            }

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            // The hold is 100 ms and the fade 250 ms per speed step, with iTime 1 treated as 2, so
            // iTime 1 and 2 both give 200 + 500 ms.
            KeyLedSentence ledSent = new KeyLedSentence(1, 100 * (iTime == 1 ? 2 : iTime), bBrightness, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, 250 * (iTime == 1 ? 2 : iTime), bBrightness, 0, clr);
            ledSentList.Add(ledSent);

            KeyLedList ledList = new KeyLedList(ledSentList, 1);
            ledList.TranslateToOpSentence(4);

            for (int i = 0; i < iColumnsCount; i++)
            {
                // Each group gets its own KeyLedList built from the template, so groups do not
                // share one sentence list.
                KeyLedList list = new KeyLedList(ledList);
                keyLedOpArray[i].LedList = list;
                // Each ring starts 50*iTime ms after the previous one: with iTime 2, ring 3 waits
                // 300 ms.
                keyLedOpArray[i].WaitTime = i * 50 * iTime;
            }
            this.KeyCapLedManage.AddLedOpSModeRange(keyLedOpArray);
        }
        /// <summary>
        /// 键帽灯光 波浪
        /// </summary>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapWave(System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // Lights the board column by column from Y = 0 upward and repeats, so a band sweeps
            // across the keys.
            Dictionary<KeyLocationEnum, KeyControl> dicKey = this.mkB600.GetKeyDictionary();

            KeyLedOp<KeyLocationEnum>[] keyLedOpArray = new KeyLedOp<KeyLocationEnum>[AppData.KBConfigTab[AppData.CurKBIndex].columncount];
            for (int i = 0; i < keyLedOpArray.Length; i++)
            {
                keyLedOpArray[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> val in dicKey)
            {
                // Group index equals the key's Y, so the array needs one slot per configured
                // column.
                keyLedOpArray[val.Value.Y].KeyCodeList.Add(val.Key);
            }

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            KeyLedSentence ledSent = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, 350 * iTime, bBrightness, 0, clr);
            ledSentList.Add(ledSent);
            // The dark pause is (columns - 10)*50*iTime ms, which makes each full cycle 150t +
            // 350t + (columns - 10)*50t = columns*50t ms with t = iTime. That equals the delay
            // spread across all columns, so the repeating wave stays evenly spaced. With 22
            // columns and iTime 2, the steps are 300, 700 and 1200 ms, 2200 ms in all.
            ledSent = new KeyLedSentence(0, (keyLedOpArray.Length - 10) * 50 * iTime, 0, 0);
            ledSentList.Add(ledSent);

            KeyLedList ledList = new KeyLedList(ledSentList, -1);
            ledList.TranslateToOpSentence(4);

            for (int i = 0; i < keyLedOpArray.Length; i++)
            {
                KeyLedList list = new KeyLedList(ledList);
                keyLedOpArray[i].LedList = list;
                // Column i waits i*50*iTime ms: with iTime 2, column 5 starts 500 ms after column
                // 0.
                keyLedOpArray[i].WaitTime = (i) * 50 * iTime;
            }
            this.KeyCapLedManage.AddLedOpSModeRange(keyLedOpArray);
        }
        /// <summary>
        /// 键帽灯光 十字
        /// </summary>
        /// <param name="key">按键</param>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapCross(KeyLocationEnum key, System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // Lights a cross centred on the pressed key. Both arms grow outward together, one step
            // every 50*iTime ms.
            if (key == KeyLocationEnum.None)
            {
                return;
            }

            Dictionary<KeyLocationEnum, KeyControl> dicKey = this.mkB600.GetKeyDictionary();

            int x = dicKey[key].X;
            // For NumPadEnter the centre X is moved one step further, so the arms start from X +
            // 1.
            if (key == KeyLocationEnum.NumPadEnter)
            {
                x = x + 1;
            }
            int y = dicKey[key].Y;

            // Same group count as KeyCapRipple: the larger Y distance to either edge, plus one.
            int iColumnsCount = y + 1;

            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - y > y)
            {
                iColumnsCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - y;
            }

            KeyLedOp<KeyLocationEnum>[] keyLedOpArray = new KeyLedOp<KeyLocationEnum>[iColumnsCount];
            for (int i = 0; i < iColumnsCount; i++)
            {
                keyLedOpArray[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> val in dicKey)
            {
                if (val.Key == key)
                {
                    keyLedOpArray[0].KeyCodeList.Add(key);
                }
                else if ((val.Value.X == x) || ((val.Value.RowSpan > 1) && (x >= val.Value.X) && (x <= (val.Value.X + val.Value.RowSpan - 1))))
                {
                    keyLedOpArray[Math.Abs(val.Value.Y - y)].KeyCodeList.Add(val.Key);
                }
                else if ((val.Value.Y == y) || ((val.Value.ColumnSpan > 1) && (y >= val.Value.Y) && (y <= (val.Value.Y + val.Value.ColumnSpan - 1))))
                {
                    keyLedOpArray[Math.Abs(val.Value.X - x)].KeyCodeList.Add(val.Key);
                }
            }

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            // A short one-shot flash: hold, then fade, each 150*iTime ms, so iTime 2 gives 300 +
            // 300 ms.
            KeyLedSentence ledSent = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, 150 * iTime, bBrightness, 0, clr);
            ledSentList.Add(ledSent);

            KeyLedList ledList = new KeyLedList(ledSentList, 1);
            ledList.TranslateToOpSentence(4);

            for (int i = 0; i < iColumnsCount; i++)
            {
                KeyLedList list = new KeyLedList(ledList);
                keyLedOpArray[i].LedList = list;
                // Arm step i starts after i*50*iTime ms: with iTime 2, the key 4 steps away lights
                // 400 ms after the centre.
                keyLedOpArray[i].WaitTime = i * 50 * iTime;
            }
            this.KeyCapLedManage.AddLedOpSModeRange(keyLedOpArray);
        }
        /// <summary>
        /// 键帽灯光 散开
        /// </summary>
        /// <param name="key">按键</param>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapDiffusion(KeyLocationEnum key, System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // Like KeyCapCross but with only the arm along the same X (including keys whose
            // RowSpan covers x), grouped by Y distance.
            if (key == KeyLocationEnum.None)
            {
                return;
            }
            Dictionary<KeyLocationEnum, KeyControl> dicKey = this.mkB600.GetKeyDictionary();

            int x = dicKey[key].X;
            if (key == KeyLocationEnum.NumPadEnter)
            {
                x = x + 1;
            }
            int y = dicKey[key].Y;

            int iColumnsCount = y + 1;

            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - y > y)
            {
                iColumnsCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - y;
            }

            KeyLedOp<KeyLocationEnum>[] keyLedOpArray = new KeyLedOp<KeyLocationEnum>[iColumnsCount];
            for (int i = 0; i < iColumnsCount; i++)
            {
                keyLedOpArray[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> val in dicKey)
            {
                if (val.Key == key)
                {
                    keyLedOpArray[0].KeyCodeList.Add(key);
                }
                else if ((val.Value.X == x) || ((val.Value.RowSpan > 1) && (x >= val.Value.X) && (x <= (val.Value.X + val.Value.RowSpan - 1))))
                {
                    keyLedOpArray[Math.Abs(val.Value.Y - y)].KeyCodeList.Add(val.Key);
                }
            }

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            KeyLedSentence ledSent = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, 150 * iTime, bBrightness, 0, clr);
            ledSentList.Add(ledSent);

            KeyLedList ledList = new KeyLedList(ledSentList, 1);
            ledList.TranslateToOpSentence(4);

            for (int i = 0; i < iColumnsCount; i++)
            {
                KeyLedList list = new KeyLedList(ledList);
                keyLedOpArray[i].LedList = list;
                keyLedOpArray[i].WaitTime = i * 50 * iTime;
            }
            this.KeyCapLedManage.AddLedOpSModeRange(keyLedOpArray);
        }
        /// <summary>
        /// 键帽灯光 触发亮灯
        /// </summary>
        /// <param name="key">按键</param>
        /// <param name="clr">颜色</param>
        /// <param name="bBrightness">亮度</param>
        /// <param name="iTime">时间</param>
        public void KeyCapReactive2(KeyLocationEnum key, System.Drawing.Color clr, byte bBrightness, int iTime)
        {
            // First lights the pressed key, then its eight surrounding keys together in group 1,
            // then spreads along the same-X arm by Y distance. Timing is as in KeyCapCross.
            if (key == KeyLocationEnum.None)
            {
                return;
            }
            Dictionary<KeyLocationEnum, KeyControl> dicKey = this.mkB600.GetKeyDictionary();

            int x = dicKey[key].X;
            if (key == KeyLocationEnum.NumPadEnter)
            {
                x = x + 1;
            }
            int y = dicKey[key].Y;

            int iColumnsCount = y + 1;

            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - y > y)
            {
                iColumnsCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - y;
            }

            KeyLedOp<KeyLocationEnum>[] keyLedOpArray = new KeyLedOp<KeyLocationEnum>[iColumnsCount];
            for (int i = 0; i < iColumnsCount; i++)
            {
                keyLedOpArray[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> val in dicKey)
            {
                if (val.Key == key)
                {
                    keyLedOpArray[0].KeyCodeList.Add(key);
                }
                else if (key == KeyLocationEnum.NumPad3 && val.Key == KeyLocationEnum.NumPad0)
                {
                    keyLedOpArray[1].KeyCodeList.Add(val.Key);
                }
                else if ((Math.Abs(val.Value.X - x) == 1 && Math.Abs(val.Value.Y - y) == 1)
                    || (Math.Abs(val.Value.X - x) == 1 && val.Value.Y == y)
                    || (Math.Abs(val.Value.Y - y) == 1) && val.Value.X == x)
                {
                    keyLedOpArray[1].KeyCodeList.Add(val.Key);
                }
                else if ((val.Value.X == x) || ((val.Value.RowSpan > 1) && (x >= val.Value.X) && (x <= (val.Value.X + val.Value.RowSpan - 1))))
                {
                    keyLedOpArray[Math.Abs(val.Value.Y - y)].KeyCodeList.Add(val.Key);
                }
            }

            List<KeyLedSentence> ledSentList = new List<KeyLedSentence>();
            // Same 150*iTime hold and 150*iTime fade as KeyCapCross and KeyCapDiffusion.
            KeyLedSentence ledSent = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            ledSentList.Add(ledSent);
            ledSent = new KeyLedSentence(2, 150 * iTime, bBrightness, 0, clr);
            ledSentList.Add(ledSent);

            KeyLedList ledList = new KeyLedList(ledSentList, 1);
            ledList.TranslateToOpSentence(4);

            for (int i = 0; i < iColumnsCount; i++)
            {
                KeyLedList list = new KeyLedList(ledList);
                keyLedOpArray[i].LedList = list;
                keyLedOpArray[i].WaitTime = i * 50 * iTime;
            }
            this.KeyCapLedManage.AddLedOpSModeRange(keyLedOpArray);
        }
        #endregion 特效灯带 键帽灯效特效函数
    }
}

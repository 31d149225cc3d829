/*
 * Drives a two-page lighting form: tab switching, a drag-to-select preview of surround LEDs,
 * greying out of controls per mode, and timed keycap light sequences. The two tab labels show one
 * of pnlMousePage and pnlKeyboardPage, and each tab's hover colour applies only while its own
 * panel is hidden. On the surround page, mouse down, move and up on the lamp panel draw a
 * rubber-band rectangle from four hint labels. Every LED picture overlapping that rectangle is
 * tagged with ODpyUmPeb.线宽25, which the paint handlers treat as the selection marker. Mode and
 * slider handlers enable dependent controls and push settings through SetAroundLedSetting.
 * FnKeyMessage reacts to device message codes, and the two public methods queue keycap light
 * sequences on keyManage.
 */
using MB.Controls;
using static DeviceManage.MKBLibBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class LEDSettingKB600 : FormBase
    {
        /// <summary>
        /// Hover colouring applies only while the surround panel is hidden, so the selected tab
        /// keeps the white text set by its click handler.
        /// </summary>
        private void AroundTabLabel_MouseEnter(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Hand;
            if (!pnlMousePage.Visible)
            {
                lblTab1.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void AroundTabLabel_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
            if (!pnlMousePage.Visible)
            {
                lblTab1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        /// <summary>
        /// Selects the surround tab by moving the 标签页 marker image to picTab1, whitening its label
        /// and swapping panel visibility. The hover handlers read pnlMousePage.Visible to decide
        /// whether to recolour.
        /// </summary>
        private void AroundTabLabel_Click(object sender, EventArgs e)
        {
            picTab1.Image = DeviceManage.Properties.Resources.标签页;
            picTab2.Image = null;
            lblTab1.ForeColor = Color.White;
            lblTab2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            pnlMousePage.Visible = true;
            pnlKeyboardPage.Visible = false;
        }

        private void SwitchToKeyTab(object sender, EventArgs e)
        {
            // Passes nulls because KeyTabLabel_Click never reads its arguments.
            KeyTabLabel_Click(null, null);
        }

        /// <summary>
        /// Mirrors the surround tab's hover logic, keyed on pnlKeyboardPage.Visible instead.
        /// </summary>
        private void KeyTabLabel_MouseEnter(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Hand;
            if (!pnlKeyboardPage.Visible)
            {
                lblTab2.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void KeyTabLabel_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
            if (!pnlKeyboardPage.Visible)
            {
                lblTab2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        private void KeyTabLabel_Click(object sender, EventArgs e)
        {
            picTab1.Image = null;
            picTab2.Image = DeviceManage.Properties.Resources.标签页;
            lblTab1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            lblTab2.ForeColor = Color.White;
            pnlMousePage.Visible = false;
            pnlKeyboardPage.Visible = true;
        }

        private void LedPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag selection starts only when the mode text equals ArroundLedModeEnum.自定义. strR
            // is reset to empty, lengPt fixes the anchor and ledPt tracks the moving corner. The
            // four hint labels start at the anchor and become the rectangle's sides.
            if (cboMouseMode.Text == ArroundLedModeEnum.自定义.ToString())
            {
                strR = new Rectangle();
                lengPt = new Point(e.X, e.Y);
                ledPt = new Point(e.X, e.Y);
                previewSelfMode = true;
                lblLampHint1.Location = lengPt;
                lblLampHint2.Location = lengPt;
                lblLampHint3.Location = lengPt;
                lblLampHint4.Location = lengPt;
                lblLampHint1.Visible = true;
                lblLampHint2.Visible = true;
                lblLampHint3.Visible = true;
                lblLampHint4.Visible = true;
            }
        }

        private void LedPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases with no drag in progress, such as releases in other modes, are ignored.
            if (!previewSelfMode)
            {
                return;
            }
            ledPt = new Point(e.X, e.Y);
            previewSelfMode = false;
            pnlMousePage.Invalidate();
            lblLampHint1.Visible = false;
            lblLampHint2.Visible = false;
            lblLampHint3.Visible = false;
            lblLampHint4.Visible = false;
            // Shrinks the hint labels back to 1x1 so the next drag grows them from a point instead
            // of showing the previous rectangle.
            lblLampHint1.Width = 1;
            lblLampHint1.Height = 1;
            lblLampHint2.Width = 1;
            lblLampHint2.Height = 1;
            lblLampHint3.Width = 1;
            lblLampHint3.Height = 1;
            lblLampHint4.Width = 1;
            lblLampHint4.Height = 1;
            List<int> selected = new List<int>();
            // Uses an axis-aligned overlap test with strict comparisons, so an LED that only
            // touches an edge is not selected. Example: strR.X=10 and Width=20 span 10..30; an LED
            // at X=30 gives 30>30, which is false, so it is skipped. A click without movement
            // leaves strR at 0,0 with zero size, and so selects nothing.
            for (int index = 0; index < picAroundArray.Length; index++)
            {
                if (strR.X < picAroundArray[index].Location.X + picAroundArray[index].Width)
                {
                    if (strR.Y < picAroundArray[index].Location.Y + picAroundArray[index].Height)
                    {
                        if (strR.X + strR.Width > picAroundArray[index].Location.X)
                        {
                            if (strR.Y + strR.Height > picAroundArray[index].Location.Y)
                            {
                                selected.Add(index);
                            }
                        }
                    }
                }
            }
            // An empty selection leaves the earlier tags unchanged. A non-empty one replaces them,
            // because all tags are cleared before the new set is applied.
            if (selected.Count > 0)
            {
                for (int led = 0; led < picAroundArray.Length; led++)
                {
                    picAroundArray[led].Tag = "";
                }
                for (int item = 0; item < selected.Count; item++)
                {
                    picAroundArray[selected[item]].Tag = ODpyUmPeb.线宽25;
                }
                // Passing true repaints the child LED controls, so LedDot_Paint redraws the rings
                // for the new tags.
                pnlMouseLamp.Invalidate(true);
            }
        }

        private void LedPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (previewSelfMode)
            {
                ledPt = new Point(e.X, e.Y);
                // Clamps the moving corner to the lamp panel. Negative values become 0, and values
                // at or beyond Width or Height become the size minus 2.
                if (ledPt.X < 0)
                {
                    ledPt.X = 0;
                }
                if (ledPt.X >= pnlMouseLamp.Width)
                {
                    ledPt.X = pnlMouseLamp.Width - 2;
                }
                if (ledPt.Y < 0)
                {
                    ledPt.Y = 0;
                }
                if (ledPt.Y >= pnlMouseLamp.Height)
                {
                    ledPt.Y = pnlMouseLamp.Height - 2;
                }
                // Normalises the rectangle so strR.X and strR.Y are always the top-left corner,
                // whichever way the drag goes. Example: anchor (50,40) and pointer (20,60) give
                // X=20, Y=40, Width=30, Height=20.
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
                // Labels 1 and 3 are the left and right sides, so only their heights change.
                // Labels 2 and 4 are the top and bottom, so only their widths change.
                lblLampHint1.Location = new Point(strR.X, strR.Y);
                lblLampHint1.Height = strR.Height;
                lblLampHint2.Location = new Point(strR.X, strR.Y);
                lblLampHint2.Width = strR.Width;
                lblLampHint3.Location = new Point(strR.X + strR.Width, strR.Y);
                lblLampHint3.Height = strR.Height;
                lblLampHint4.Location = new Point(strR.X, strR.Y + strR.Height);
                lblLampHint4.Width = strR.Width;
                // Only a down-right drag triggers an invalidation, of a 10x10 area centred on the
                // bottom-right corner.
                if (ledPt.X > lengPt.X && ledPt.Y > lengPt.Y)
                {
                    Rectangle cornerRect = new Rectangle(strR.X + strR.Width - 5, strR.Y + strR.Height - 5, 10, 10);
                    pnlMouseLamp.Invalidate(cornerRect);
                }
            }
        }

        private void LedPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Slider_Changed(object sender, EventArgs e)
        {
            // Moves focus to btnHidden whenever a slider changes or is pressed.
            btnHidden.Focus();
        }

        private void Slider_MouseDown(object sender, MouseEventArgs e)
        {
            btnHidden.Focus();
            // sliderValueAtPress is shared by both surround sliders. Each mouse-up handler
            // compares it with its own slider to decide whether to resend the settings.
            sliderValueAtPress = ((ColorSlider)sender).Value;
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Hand;
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
        }

        private void DisableColorControls()
        {
            // Greys the colour and back-style labels to RGB 99,99,99 and disables both swatch
            // panels. EnableColorControls restores the red title and white labels.
            lblMouseColorTitle.ForeColor = Color.FromArgb(99, 99, 99);
            lblColor.ForeColor = Color.FromArgb(99, 99, 99);
            lblBackStyle.ForeColor = Color.FromArgb(99, 99, 99);
            pnlColorSwatches.Enabled = false;
            pnlBackStyles.Enabled = false;
        }

        private void EnableColorControls()
        {
            lblMouseColorTitle.ForeColor = Color.FromArgb(248, 37, 70);
            lblColor.ForeColor = Color.White;
            lblBackStyle.ForeColor = Color.White;
            pnlColorSwatches.Enabled = true;
            pnlBackStyles.Enabled = true;
        }

        /// <summary>
        /// Acts on the lblMouseStyle group and sldMouseStyle, the slider that SpeedSlider_MouseUp
        /// watches.
        /// </summary>
        private void DisableSpeedControls()
        {
            lblMouseStyle.ForeColor = Color.FromArgb(99, 99, 99);
            lblMouseStyleMin.ForeColor = lblMouseStyle.ForeColor;
            lblMouseStyleMax.ForeColor = lblMouseStyle.ForeColor;
            sldMouseStyle.Enabled = false;
        }

        private void EnableSpeedControls()
        {
            lblMouseStyle.ForeColor = Color.White;
            lblMouseStyleMin.ForeColor = lblMouseStyle.ForeColor;
            lblMouseStyleMax.ForeColor = lblMouseStyle.ForeColor;
            sldMouseStyle.Enabled = true;
        }

        /// <summary>
        /// Acts on the lblMouseSpeed group and sldMouseSpeed. The mode handler multiplies that
        /// slider's value into byBrightness.
        /// </summary>
        private void DisableBrightnessControls()
        {
            lblMouseSpeed.ForeColor = Color.FromArgb(99, 99, 99);
            lblMouseSpeedMin.ForeColor = lblMouseSpeed.ForeColor;
            lblMouseSpeedMax.ForeColor = lblMouseSpeed.ForeColor;
            sldMouseSpeed.Enabled = false;
        }

        private void EnableBrightnessControls()
        {
            lblMouseSpeed.ForeColor = Color.White;
            lblMouseSpeedMin.ForeColor = lblMouseSpeed.ForeColor;
            lblMouseSpeedMax.ForeColor = lblMouseSpeed.ForeColor;
            sldMouseSpeed.Enabled = true;
        }

        private void Slider_EnabledChanged(object sender, EventArgs e)
        {
            ColorSlider slider = sender as ColorSlider;
            if (null == slider)
            {
                return;
            }
            // Swaps the thumb image to match the enabled state. The thumb is resized to height
            // minus 2 only for sliders taller than 16.
            if (slider.Enabled)
            {
                slider.ThumbImage = DeviceManage.Properties.Resources.灯光开关;
            }
            else
            {
                slider.ThumbImage = DeviceManage.Properties.Resources.灯光开关0;
            }
            if (slider.Height > 16)
            {
                slider.ThumbSize = slider.Height - 2;
            }
        }

        private void AroundModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears breatheManage's queued light operations and pauses 100 ms before any device
            // command.
            breatheManage.ClearLedOpSMode();
            Thread.Sleep(100);
            // Mode index 7 runs a fixed sequence. It sends channelLightIndex[0] at the current
            // brightness, blacks out the previews and raises the brightness slider to its maximum.
            // It then sends channelLightIndex[7], reads the lighting state back and hands its key
            // array to StopAndSetAllCapMode. Brightness is the slider value times 25, so a value
            // of 4 gives 100.
            if (cboMouseMode.SelectedIndex == 7)
            {
                FWLed light;
                light = new FWLed();
                // Each command carries a 0x90-entry (144) key array, and the read-back buffer has
                // the same size.
                light.ledKey = new FWLedKey[0x90];
                light.byCmd = channelLightIndex[0];
                light.byBrightness = (byte)(sldMouseSpeed.Value * 25);
                light.Number = 0;
                AppData.TD_KBLib.SetAroundLighting(light);
                for (int index = 0; index < picAroundArray.Length; index++)
                {
                    picAroundArray[index].BackColor = Color.Black;
                }
                UpdateAroundModeControls();
                // Commands are spaced 100 ms apart, both after the control update and before the
                // read-back.
                Thread.Sleep(100);
                sldMouseSpeed.Value = sldMouseSpeed.Maximum;
                light = new FWLed();
                light.ledKey = new FWLedKey[0x90];
                light.byCmd = channelLightIndex[7];
                light.byBrightness = (byte)(sldMouseSpeed.Value * 25);
                light.Number = 0;
                AppData.TD_KBLib.SetAroundLighting(light);
                Thread.Sleep(100);
                light = new FWLed();
                light.ledKey = new FWLedKey[0x90];
                AppData.TD_KBLib.GetAroundLighting(ref light, true);
                StopAndSetAllCapMode(light.ledKey);
            }
            else
            {
                // Any other mode clears all selection tags. The preview repaint then happens in
                // UpdateAroundModeControls when colour controls are disabled.
                for (int led = 0; led < picAroundArray.Length; led++)
                {
                    picAroundArray[led].Tag = "";
                }
            }
            // Runs for every index, so the index 7 path updates controls twice, and then pushes
            // the current settings.
            UpdateAroundModeControls();
            SetAroundLedSetting(Color.Black);
        }

        private void UpdateAroundModeControls()
        {
            // Mode 0 and mode 7 disable both sliders. Mode 1 disables only sldMouseStyle. Every
            // other mode enables both.
            if (cboMouseMode.SelectedIndex == 0 || cboMouseMode.SelectedIndex == 1 || cboMouseMode.SelectedIndex == 7)
            {
                DisableSpeedControls();
                if (cboMouseMode.SelectedIndex == 0 || cboMouseMode.SelectedIndex == 7)
                {
                    DisableBrightnessControls();
                }
                else
                {
                    EnableBrightnessControls();
                }
            }
            else
            {
                EnableSpeedControls();
                EnableBrightnessControls();
            }
            // Colour controls stay enabled only for modes 1, 2, 5 and 7. Other modes also clear
            // and repaint every LED selection.
            if (cboMouseMode.SelectedIndex == 2 || cboMouseMode.SelectedIndex == 1 || cboMouseMode.SelectedIndex == 5 || cboMouseMode.SelectedIndex == 7)
            {
                EnableColorControls();
            }
            else
            {
                DisableColorControls();
                for (int index = 0; index < picAroundArray.Length; index++)
                {
                    picAroundArray[index].Tag = "";
                    picAroundArray[index].Invalidate();
                }
            }
        }

        private void UpdateKeyModeControls()
        {
            // Per keyboard mode: sldStyle is off for indices 0, 1 and 11; sldSpeed is off only for
            // 0; sldBrightness is on only for 11.
            if (cboKeyboardMode.SelectedIndex == 1 || cboKeyboardMode.SelectedIndex == 0 || cboKeyboardMode.SelectedIndex == 11)
            {
                lblStyle.ForeColor = Color.FromArgb(99, 99, 99);
                lblStyleMin.ForeColor = Color.FromArgb(99, 99, 99);
                lblStyleMax.ForeColor = Color.FromArgb(99, 99, 99);
                sldStyle.Enabled = false;
            }
            else
            {
                lblStyle.ForeColor = Color.White;
                lblStyleMin.ForeColor = Color.White;
                lblStyleMax.ForeColor = Color.White;
                sldStyle.Enabled = true;
            }
            if (cboKeyboardMode.SelectedIndex == 0)
            {
                lblSpeed.ForeColor = Color.FromArgb(99, 99, 99);
                lblSpeedMin.ForeColor = Color.FromArgb(99, 99, 99);
                lblSpeedMax.ForeColor = Color.FromArgb(99, 99, 99);
                sldSpeed.Enabled = false;
            }
            else
            {
                lblSpeed.ForeColor = Color.White;
                lblSpeedMin.ForeColor = Color.White;
                lblSpeedMax.ForeColor = Color.White;
                sldSpeed.Enabled = true;
            }
            if (cboKeyboardMode.SelectedIndex == 11)
            {
                lblBrightness.ForeColor = Color.White;
                lblBrightnessMin.ForeColor = Color.White;
                lblBrightnessMax.ForeColor = Color.White;
                sldBrightness.Enabled = true;
            }
            else
            {
                lblBrightness.ForeColor = Color.FromArgb(99, 99, 99);
                lblBrightnessMin.ForeColor = Color.FromArgb(99, 99, 99);
                lblBrightnessMax.ForeColor = Color.FromArgb(99, 99, 99);
                sldBrightness.Enabled = false;
            }
        }

        private void SpeedSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Resends the surround settings only if sldMouseStyle moved since the press recorded
            // by Slider_MouseDown.
            if (sliderValueAtPress != sldMouseStyle.Value)
            {
                SetAroundLedSetting(Color.Black);
            }
        }

        private void BrightnessSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Applies the same rule to sldMouseSpeed.
            if (sliderValueAtPress != sldMouseSpeed.Value)
            {
                SetAroundLedSetting(Color.Black);
            }
        }

        /// <summary>
        /// Restores speed 6 and full brightness in mode 2 after confirmation. In the else branch,
        /// setting SelectedIndex to 2 changes the index, so AroundModeCombo_SelectedIndexChanged
        /// runs before SetAroundLedSetting(Color.Red).
        /// </summary>
        private void RestoreDefaultButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(ODpyUmPeb.个灯光恢复默认值吗, ODpyUmPeb.恢复默认值, MessageBoxButtons.OKCancel))
            {
                return;
            }
            if (cboMouseMode.SelectedIndex == 2)
            {
                sldMouseStyle.Value = 6;
                sldMouseSpeed.Value = sldMouseSpeed.Maximum;
                SetAroundLedSetting(Color.Red);
                UpdateAroundModeControls();
            }
            else
            {
                sldMouseStyle.Value = 6;
                sldMouseSpeed.Value = sldMouseSpeed.Maximum;
                cboMouseMode.SelectedIndex = 2;
                SetAroundLedSetting(Color.Red);
                UpdateAroundModeControls();
            }
        }

        private void LedDot_Paint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender;
            // A Tag equal to ODpyUmPeb.线宽25 marks a selected LED. The ring is a circle sized from
            // Width for both dimensions.
            if (control.Tag != null && control.Tag.ToString() == ODpyUmPeb.线宽25)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // LEDs whose back colour has R and G both at 255 get a red ring, and all others
                // get a white one.
                if (control.BackColor.R == 255)
                {
                    if (control.BackColor.G == 255)
                    {
                        e.Graphics.DrawEllipse(Pens.Red, new RectangleF(0, 0, control.Width - 1, control.Width - 1));
                        return;
                    }
                }
                e.Graphics.DrawEllipse(Pens.White, new RectangleF(0, 0, control.Width - 1, control.Width - 1));
            }
        }

        private void LedKey_Paint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender;
            if (control.Tag != null && control.Tag.ToString() == ODpyUmPeb.线宽25)
            {
                // Draws a 2-pixel grey border inset by one pixel and disposes the pen after each
                // paint.
                using (Pen pen = new Pen(Color.FromArgb(160, 160, 160), 2))
                {
                    e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, control.Width - 2, control.Height - 2));
                }
            }
        }

        private void LedDot_Click(object sender, EventArgs e)
        {
            // Clicking toggles one LED's selection tag, and only in the 自定义 mode. It repaints just
            // that control.
            if (cboMouseMode.Text == ArroundLedModeEnum.自定义.ToString())
            {
                Control control = (Control)sender;
                if (control.Tag != null && control.Tag.ToString() == ODpyUmPeb.线宽25)
                {
                    control.Tag = "";
                }
                else
                {
                    control.Tag = ODpyUmPeb.线宽25;
                }
                control.Invalidate();
            }
        }

        /// <summary>
        /// Sets the marker tag only while the button is held and clears it on release, with a
        /// repaint each time.
        /// </summary>
        private void Highlight_MouseDown(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            control.Tag = ODpyUmPeb.线宽25;
            control.Invalidate();
        }

        private void Highlight_MouseUp(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            control.Tag = "";
            control.Invalidate();
        }

        public override void FnKeyMessage(int lParam)
        {
            // Codes not listed here are ignored. Code 128 reapplies the keycap mode only when the
            // form is visible, the keyboard page is shown and the keyboard mode index is 2, 7, 8,
            // 9 or 10.
            switch (lParam)
            {
                case 128:
                    if (this.Visible && pnlKeyboardPage.Visible && (cboKeyboardMode.SelectedIndex == 8 || cboKeyboardMode.SelectedIndex == 2 || cboKeyboardMode.SelectedIndex == 9 || cboKeyboardMode.SelectedIndex == 10 || cboKeyboardMode.SelectedIndex == 7))
                    {
                        StopAndSetKeyCapMode(null, KeyLocationEnum.App);
                    }
                    break;
                // Code 136 stops key operations, turns the on-screen keys off and refreshes both
                // surround and key settings. Code 144 does the same for key settings only. Code
                // 192 refreshes only the surround settings.
                case 136:
                    keyManage.ClearLedOpSMode();
                    keyboardView.SetAllLedOff();
                    RefreshAroundLedSetting();
                    RefreshKeySysSetting();
                    break;
                case 144:
                    keyManage.ClearLedOpSMode();
                    keyboardView.SetAllLedOff();
                    RefreshKeySysSetting();
                    break;
                case 192:
                    RefreshAroundLedSetting();
                    break;
            }
        }

        public void KeyCapBreathing(Color clr, byte bBrightness, int iTime)
        {
            // Every key in keyboardView's dictionary joins the same operation, so they all breathe
            // in step.
            KeyLedOp<KeyLocationEnum> keyLedOp = new KeyLedOp<KeyLocationEnum>();
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> item in keyboardView.GetKeyDictionary())
            {
                keyLedOp.KeyCodeList.Add(item.Key);
            }
            // Period in milliseconds is (iTime + 1.5) * 1000, split 40% fade-in, 40% fade-out and
            // 20% dark. Example: iTime 2 gives 3500, split into 1400, 1400 and 700.
            int num = (int)((2.5 + iTime - 1.0) * 1000.0);
            List<KeyLedSentence> list = new List<KeyLedSentence>();
            KeyLedSentence item2 = new KeyLedSentence(2, (int)((double)num * 0.4), 0, bBrightness, clr);
            list.Add(item2);
            item2 = new KeyLedSentence(2, (int)((double)num * 0.4), bBrightness, 0, clr);
            list.Add(item2);
            item2 = new KeyLedSentence(0, (int)((double)num * 0.2), 0, 0, null);
            list.Add(item2);
            KeyLedList keyLedList = new KeyLedList(list, -1);
            keyLedList.TranslateToOpSentence(iTime + 3);
            keyLedOp.LedList = keyLedList;
            keyManage.AddLedOpSMode(keyLedOp);
        }

        public void KeyCapReactive(KeyLocationEnum key, Color clr, byte bBrightness, int iTime)
        {
            // KeyLocationEnum.None queues nothing.
            if (key == KeyLocationEnum.None)
            {
                return;
            }
            // The hold time is iTime*1000 minus 2000 when that is positive, and 200 otherwise. The
            // fade-out takes the rest of the iTime seconds. Example: iTime 5 gives a 3000 ms hold
            // and a 2000 ms fade; iTime 2 gives a 200 ms hold and an 1800 ms fade.
            int num = 200;
            if (iTime * 1000 - 2000 > 0)
            {
                num = iTime * 1000 - 2000;
            }
            List<KeyLedSentence> list = new List<KeyLedSentence>();
            KeyLedSentence item = new KeyLedSentence(1, num, bBrightness, bBrightness, clr);
            list.Add(item);
            item = new KeyLedSentence(2, iTime * 1000 - num, bBrightness, 0, clr);
            list.Add(item);
            KeyLedList keyLedList = new KeyLedList(list, 1);
            keyLedList.TranslateToOpSentence(4);
            // Unlike the breathing sequence, this operation targets only the pressed key.
            KeyLedOp<KeyLocationEnum> keyLedOp = new KeyLedOp<KeyLocationEnum>();
            keyLedOp.KeyCodeList.Add(key);
            keyLedOp.LedList = keyLedList;
            keyManage.AddLedOpSMode(keyLedOp);
        }
    }
}

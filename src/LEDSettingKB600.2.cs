using MB.Controls;
using MKBLibBase;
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
        /// The hover colour applies only while this tab is inactive; the active tab keeps its white
        /// label.
        /// </summary>
        private void AroundTabLabel_MouseEnter(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Hand;
            if (!sJ4KXMIIr1.Visible)
            {
                PuAKR3Ks9v.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void AroundTabLabel_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
            if (!sJ4KXMIIr1.Visible)
            {
                PuAKR3Ks9v.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        /// <summary>
        /// The two tab clicks mirror each other: exactly one panel is visible and one label is
        /// white. Hover handlers test that visibility to decide whether to recolour.
        /// </summary>
        private void AroundTabLabel_Click(object sender, EventArgs e)
        {
            e15K9oshJy.Image = DeviceManage.Properties.Resources.标签页;
            VOrKA7FvTZ.Image = null;
            PuAKR3Ks9v.ForeColor = Color.White;
            ElZKtfmWxp.ForeColor = AppData.LABEL_NORMAL_COLOR;
            sJ4KXMIIr1.Visible = true;
            VwGKCR68Lo.Visible = false;
        }

        /// <summary>
        /// Passes null sender and args, which KeyTabLabel_Click never reads.
        /// </summary>
        private void SwitchToKeyTab(object sender, EventArgs e)
        {
            KeyTabLabel_Click(null, null);
        }

        private void KeyTabLabel_MouseEnter(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Hand;
            if (!VwGKCR68Lo.Visible)
            {
                ElZKtfmWxp.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void KeyTabLabel_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
            if (!VwGKCR68Lo.Visible)
            {
                ElZKtfmWxp.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        private void KeyTabLabel_Click(object sender, EventArgs e)
        {
            e15K9oshJy.Image = null;
            VOrKA7FvTZ.Image = DeviceManage.Properties.Resources.标签页;
            PuAKR3Ks9v.ForeColor = AppData.LABEL_NORMAL_COLOR;
            ElZKtfmWxp.ForeColor = Color.White;
            sJ4KXMIIr1.Visible = false;
            VwGKCR68Lo.Visible = true;
        }

        /// <summary>
        /// Box selection starts only in the custom mode. The rectangle is reset, and all four edge
        /// controls start at the press point with the sizes left by the last MouseUp.
        /// </summary>
        private void LedPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (pZvKkqYPSZ.Text == ArroundLedModeEnum.自定义.ToString())
            {
                UIYoTyOfbm = new Rectangle();
                eB5ouP3qyZ = new Point(e.X, e.Y);
                pH9oPtovog = new Point(e.X, e.Y);
                B5dofTt5ys = true;
                kSJElvPlA3.Location = eB5ouP3qyZ;
                JwfEwQZOWj.Location = eB5ouP3qyZ;
                CcUEKXG3fF.Location = eB5ouP3qyZ;
                i07EEyUyPC.Location = eB5ouP3qyZ;
                kSJElvPlA3.Visible = true;
                JwfEwQZOWj.Visible = true;
                CcUEKXG3fF.Visible = true;
                i07EEyUyPC.Visible = true;
            }
        }

        /// <summary>
        /// Ends a drag. Nothing happens unless a drag was started by MouseDown in custom mode. The
        /// four edge controls are hidden and shrunk back to 1x1 for the next drag.
        /// </summary>
        private void LedPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (!B5dofTt5ys)
            {
                return;
            }
            pH9oPtovog = new Point(e.X, e.Y);
            B5dofTt5ys = false;
            sJ4KXMIIr1.Invalidate();
            kSJElvPlA3.Visible = false;
            JwfEwQZOWj.Visible = false;
            CcUEKXG3fF.Visible = false;
            i07EEyUyPC.Visible = false;
            kSJElvPlA3.Width = 1;
            kSJElvPlA3.Height = 1;
            JwfEwQZOWj.Width = 1;
            JwfEwQZOWj.Height = 1;
            CcUEKXG3fF.Width = 1;
            CcUEKXG3fF.Height = 1;
            i07EEyUyPC.Width = 1;
            i07EEyUyPC.Height = 1;
            // An LED is selected only when it strictly overlaps the drag rectangle; touching an
            // edge does not count. A click with no movement leaves the rectangle empty at 0,0, so
            // usually nothing is selected.
            List<int> selected = new List<int>();
            for (int index = 0; index < GdLoFwlfFo.Length; index++)
            {
                if (UIYoTyOfbm.X < GdLoFwlfFo[index].Location.X + GdLoFwlfFo[index].Width)
                {
                    if (UIYoTyOfbm.Y < GdLoFwlfFo[index].Location.Y + GdLoFwlfFo[index].Height)
                    {
                        if (UIYoTyOfbm.X + UIYoTyOfbm.Width > GdLoFwlfFo[index].Location.X)
                        {
                            if (UIYoTyOfbm.Y + UIYoTyOfbm.Height > GdLoFwlfFo[index].Location.Y)
                            {
                                selected.Add(index);
                            }
                        }
                    }
                }
            }
            // The old selection is replaced only when the drag hit at least one LED. An empty drag
            // keeps the previous selection.
            if (selected.Count > 0)
            {
                for (int led = 0; led < GdLoFwlfFo.Length; led++)
                {
                    GdLoFwlfFo[led].Tag = "";
                }
                for (int item = 0; item < selected.Count; item++)
                {
                    GdLoFwlfFo[selected[item]].Tag = ODpyUmPeb.线宽25;
                }
                dlEK3o4peV.Invalidate(true);
            }
        }

        /// <summary>
        /// Clamps the drag point inside the panel. Past the right or bottom edge it snaps to
        /// Width-2 or Height-2, keeping the right and bottom edge controls visible. The rectangle
        /// is normalised so X and Y are the top-left corner whatever the drag direction.
        /// </summary>
        private void LedPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (B5dofTt5ys)
            {
                pH9oPtovog = new Point(e.X, e.Y);
                if (pH9oPtovog.X < 0)
                {
                    pH9oPtovog.X = 0;
                }
                if (pH9oPtovog.X >= dlEK3o4peV.Width)
                {
                    pH9oPtovog.X = dlEK3o4peV.Width - 2;
                }
                if (pH9oPtovog.Y < 0)
                {
                    pH9oPtovog.Y = 0;
                }
                if (pH9oPtovog.Y >= dlEK3o4peV.Height)
                {
                    pH9oPtovog.Y = dlEK3o4peV.Height - 2;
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
                kSJElvPlA3.Location = new Point(UIYoTyOfbm.X, UIYoTyOfbm.Y);
                kSJElvPlA3.Height = UIYoTyOfbm.Height;
                JwfEwQZOWj.Location = new Point(UIYoTyOfbm.X, UIYoTyOfbm.Y);
                JwfEwQZOWj.Width = UIYoTyOfbm.Width;
                CcUEKXG3fF.Location = new Point(UIYoTyOfbm.X + UIYoTyOfbm.Width, UIYoTyOfbm.Y);
                CcUEKXG3fF.Height = UIYoTyOfbm.Height;
                i07EEyUyPC.Location = new Point(UIYoTyOfbm.X, UIYoTyOfbm.Y + UIYoTyOfbm.Height);
                i07EEyUyPC.Width = UIYoTyOfbm.Width;
                // Only a drag toward the lower right repaints a 10x10 area around the moving
                // corner.
                if (pH9oPtovog.X > eB5ouP3qyZ.X && pH9oPtovog.Y > eB5ouP3qyZ.Y)
                {
                    Rectangle cornerRect = new Rectangle(UIYoTyOfbm.X + UIYoTyOfbm.Width - 5, UIYoTyOfbm.Y + UIYoTyOfbm.Height - 5, 10, 10);
                    dlEK3o4peV.Invalidate(cornerRect);
                }
            }
        }

        private void LedPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Moves focus off the slider after a value change.
        /// </summary>
        private void Slider_Changed(object sender, EventArgs e)
        {
            BgHKjcHeaa.Focus();
        }

        /// <summary>
        /// Records the value at press time so the MouseUp handlers send only when the value
        /// actually changed.
        /// </summary>
        private void Slider_MouseDown(object sender, MouseEventArgs e)
        {
            BgHKjcHeaa.Focus();
            Rh9oVsSOZy = ((ColorSlider)sender).Value;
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
            FiOKUgNnGC.ForeColor = Color.FromArgb(99, 99, 99);
            UOMKm8ckSc.ForeColor = Color.FromArgb(99, 99, 99);
            GKyK2tAP3b.ForeColor = Color.FromArgb(99, 99, 99);
            ICeEC0QIe8.Enabled = false;
            KMWEXW9dht.Enabled = false;
        }

        private void EnableColorControls()
        {
            FiOKUgNnGC.ForeColor = Color.FromArgb(248, 37, 70);
            UOMKm8ckSc.ForeColor = Color.White;
            GKyK2tAP3b.ForeColor = Color.White;
            ICeEC0QIe8.Enabled = true;
            KMWEXW9dht.Enabled = true;
        }

        private void DisableSpeedControls()
        {
            WCpKlaFCIN.ForeColor = Color.FromArgb(99, 99, 99);
            i0yKNfF4UL.ForeColor = WCpKlaFCIN.ForeColor;
            YYvKSXeDmL.ForeColor = WCpKlaFCIN.ForeColor;
            HHvKrVdEcf.Enabled = false;
        }

        private void EnableSpeedControls()
        {
            WCpKlaFCIN.ForeColor = Color.White;
            i0yKNfF4UL.ForeColor = WCpKlaFCIN.ForeColor;
            YYvKSXeDmL.ForeColor = WCpKlaFCIN.ForeColor;
            HHvKrVdEcf.Enabled = true;
        }

        private void DisableBrightnessControls()
        {
            gUHKEcY5ry.ForeColor = Color.FromArgb(99, 99, 99);
            YP4KIBHRjd.ForeColor = gUHKEcY5ry.ForeColor;
            JomKJEtFB2.ForeColor = gUHKEcY5ry.ForeColor;
            jBTKvnZV0U.Enabled = false;
        }

        private void EnableBrightnessControls()
        {
            gUHKEcY5ry.ForeColor = Color.White;
            YP4KIBHRjd.ForeColor = gUHKEcY5ry.ForeColor;
            JomKJEtFB2.ForeColor = gUHKEcY5ry.ForeColor;
            jBTKvnZV0U.Enabled = true;
        }

        /// <summary>
        /// Swaps the thumb image to match the enabled state. The thumb is resized to Height-2 only
        /// on sliders taller than 16 pixels; shorter ones keep their current thumb size.
        /// </summary>
        private void Slider_EnabledChanged(object sender, EventArgs e)
        {
            ColorSlider slider = sender as ColorSlider;
            if (null == slider)
            {
                return;
            }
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

        /// <summary>
        /// Clears queued per-key effects first and waits 100 ms before sending anything new.
        /// Thread.Sleep runs on the UI thread, so the window freezes for up to 300 ms in mode 7.
        /// </summary>
        private void AroundModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            vHfob2cGZD.ClearLedOpSMode();
            Thread.Sleep(100);
            // Mode 7 sends command 0 first, then command 7 at full brightness, then reads the key
            // colours back from the device. The 100 ms pauses separate the consecutive device
            // calls.
            if (pZvKkqYPSZ.SelectedIndex == 7)
            {
                FWLed light;
                light = new FWLed();
                light.ledKey = new FWLedKey[0x90];
                light.byCmd = jXJo8r4dfm[0];
                // Brightness sent to the device is the slider value times 25; a value of 10 gives
                // 250.
                light.byBrightness = (byte)(jBTKvnZV0U.Value * 25);
                light.Number = 0;
                AppData.TD_KBLib.SetAroundLighting(light);
                for (int index = 0; index < GdLoFwlfFo.Length; index++)
                {
                    GdLoFwlfFo[index].BackColor = Color.Black;
                }
                // Called here so the controls match mode 7 before the slider is forced to its
                // maximum. It is called again below for every mode.
                UpdateAroundModeControls();
                Thread.Sleep(100);
                // Forces full brightness before the second command, so the value computed on the
                // next lines uses Maximum.
                jBTKvnZV0U.Value = jBTKvnZV0U.Maximum;
                light = new FWLed();
                light.ledKey = new FWLedKey[0x90];
                light.byCmd = jXJo8r4dfm[7];
                light.byBrightness = (byte)(jBTKvnZV0U.Value * 25);
                light.Number = 0;
                AppData.TD_KBLib.SetAroundLighting(light);
                Thread.Sleep(100);
                light = new FWLed();
                light.ledKey = new FWLedKey[0x90];
                AppData.TD_KBLib.GetAroundLighting(ref light, true);
                tt5o9gHU6U(light.ledKey);
            }
            else
            {
                // Any other mode drops the whole selection.
                for (int led = 0; led < GdLoFwlfFo.Length; led++)
                {
                    GdLoFwlfFo[led].Tag = "";
                }
            }
            UpdateAroundModeControls();
            TBnMoNn1qT(Color.Black);
        }

        /// <summary>
        /// Modes 0, 1 and 7 grey out speed, and 0 and 7 also grey out brightness. Colour stays
        /// enabled only for modes 1, 2, 5 and 7; every other mode clears and repaints the LED
        /// selection.
        /// </summary>
        private void UpdateAroundModeControls()
        {
            if (pZvKkqYPSZ.SelectedIndex == 0 || pZvKkqYPSZ.SelectedIndex == 1 || pZvKkqYPSZ.SelectedIndex == 7)
            {
                DisableSpeedControls();
                if (pZvKkqYPSZ.SelectedIndex == 0 || pZvKkqYPSZ.SelectedIndex == 7)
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
            if (pZvKkqYPSZ.SelectedIndex == 2 || pZvKkqYPSZ.SelectedIndex == 1 || pZvKkqYPSZ.SelectedIndex == 5 || pZvKkqYPSZ.SelectedIndex == 7)
            {
                EnableColorControls();
            }
            else
            {
                DisableColorControls();
                for (int index = 0; index < GdLoFwlfFo.Length; index++)
                {
                    GdLoFwlfFo[index].Tag = "";
                    GdLoFwlfFo[index].Invalidate();
                }
            }
        }

        /// <summary>
        /// Per-key modes 0, 1 and 11 grey out one control group, mode 0 greys out a second group,
        /// and only mode 11 enables a third group.
        /// </summary>
        private void UpdateKeyModeControls()
        {
            if (R8sKdID1Ky.SelectedIndex == 1 || R8sKdID1Ky.SelectedIndex == 0 || R8sKdID1Ky.SelectedIndex == 11)
            {
                uMxKGfmtS0.ForeColor = Color.FromArgb(99, 99, 99);
                PNfEaSlL6K.ForeColor = Color.FromArgb(99, 99, 99);
                qEhEOdikUL.ForeColor = Color.FromArgb(99, 99, 99);
                C1gEfsjbXE.Enabled = false;
            }
            else
            {
                uMxKGfmtS0.ForeColor = Color.White;
                PNfEaSlL6K.ForeColor = Color.White;
                qEhEOdikUL.ForeColor = Color.White;
                C1gEfsjbXE.Enabled = true;
            }
            if (R8sKdID1Ky.SelectedIndex == 0)
            {
                EC3KBAY4r7.ForeColor = Color.FromArgb(99, 99, 99);
                xiyENKtYMC.ForeColor = Color.FromArgb(99, 99, 99);
                TrqESWdfyN.ForeColor = Color.FromArgb(99, 99, 99);
                t7WErAwNfw.Enabled = false;
            }
            else
            {
                EC3KBAY4r7.ForeColor = Color.White;
                xiyENKtYMC.ForeColor = Color.White;
                TrqESWdfyN.ForeColor = Color.White;
                t7WErAwNfw.Enabled = true;
            }
            if (R8sKdID1Ky.SelectedIndex == 11)
            {
                yQjKiJ22Cn.ForeColor = Color.White;
                ayjEII3wxL.ForeColor = Color.White;
                yDeEJZnu8T.ForeColor = Color.White;
                EYQEvN4YhI.Enabled = true;
            }
            else
            {
                yQjKiJ22Cn.ForeColor = Color.FromArgb(99, 99, 99);
                ayjEII3wxL.ForeColor = Color.FromArgb(99, 99, 99);
                yDeEJZnu8T.ForeColor = Color.FromArgb(99, 99, 99);
                EYQEvN4YhI.Enabled = false;
            }
        }

        /// <summary>
        /// Sends only when the drag changed the value recorded in Slider_MouseDown.
        /// </summary>
        private void SpeedSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (Rh9oVsSOZy != HHvKrVdEcf.Value)
            {
                TBnMoNn1qT(Color.Black);
            }
        }

        private void BrightnessSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (Rh9oVsSOZy != jBTKvnZV0U.Value)
            {
                TBnMoNn1qT(Color.Black);
            }
        }

        /// <summary>
        /// Restores speed 6 and full brightness in mode 2 after confirmation. In the else branch,
        /// setting SelectedIndex to 2 changes the index, so AroundModeCombo_SelectedIndexChanged
        /// runs before TBnMoNn1qT(Color.Red).
        /// </summary>
        private void RestoreDefaultButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(ODpyUmPeb.个灯光恢复默认值吗, ODpyUmPeb.恢复默认值, MessageBoxButtons.OKCancel))
            {
                return;
            }
            if (pZvKkqYPSZ.SelectedIndex == 2)
            {
                HHvKrVdEcf.Value = 6;
                jBTKvnZV0U.Value = jBTKvnZV0U.Maximum;
                TBnMoNn1qT(Color.Red);
                UpdateAroundModeControls();
            }
            else
            {
                HHvKrVdEcf.Value = 6;
                jBTKvnZV0U.Value = jBTKvnZV0U.Maximum;
                pZvKkqYPSZ.SelectedIndex = 2;
                TBnMoNn1qT(Color.Red);
                UpdateAroundModeControls();
            }
        }

        /// <summary>
        /// Selected LEDs get a circle the width of the control, because Width is used for both
        /// sides. When red and green are both 255, the outline is drawn red instead of white so it
        /// stays visible on a light background.
        /// </summary>
        private void LedDot_Paint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender;
            if (control.Tag != null && control.Tag.ToString() == ODpyUmPeb.线宽25)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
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
                using (Pen pen = new Pen(Color.FromArgb(160, 160, 160), 2))
                {
                    e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, control.Width - 2, control.Height - 2));
                }
            }
        }

        /// <summary>
        /// Clicking an LED toggles its selection, but only in the custom mode.
        /// </summary>
        private void LedDot_Click(object sender, EventArgs e)
        {
            if (pZvKkqYPSZ.Text == ArroundLedModeEnum.自定义.ToString())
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
        /// The tag marks the control as pressed only between MouseDown and MouseUp, so the outline
        /// shows only while the button is held.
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

        /// <summary>
        /// Handles the Fn-key codes. Code 128 acts only while this form and the per-key tab are
        /// visible in per-key modes 2, 7, 8, 9 or 10. Codes 136 and 144 both clear queued effects
        /// and switch all key LEDs off first.
        /// </summary>
        public override void FnKeyMessage(int lParam)
        {
            switch (lParam)
            {
                case 128:
                    if (this.Visible && VwGKCR68Lo.Visible && (R8sKdID1Ky.SelectedIndex == 8 || R8sKdID1Ky.SelectedIndex == 2 || R8sKdID1Ky.SelectedIndex == 9 || R8sKdID1Ky.SelectedIndex == 10 || R8sKdID1Ky.SelectedIndex == 7))
                    {
                        N5Fot3cIxk(null, KeyLocationEnum.App);
                    }
                    break;
                case 136:
                    jImoHrjdIt.ClearLedOpSMode();
                    MFUEug0ba4.SetAllLedOff();
                    gCiMKJIim6();
                    uZAMEgq50Q();
                    break;
                case 144:
                    jImoHrjdIt.ClearLedOpSMode();
                    MFUEug0ba4.SetAllLedOff();
                    uZAMEgq50Q();
                    break;
                case 192:
                    gCiMKJIim6();
                    break;
            }
        }

        /// <summary>
        /// Queues a three-phase breathing cycle on every key in the key dictionary. The phases run
        /// 40% fade in, 40% fade out, then 20% dark. The total is (iTime + 1.5) seconds: iTime 2
        /// gives 3500 ms, split into 1400, 1400 and 700 ms. The int casts truncate any fractional
        /// milliseconds.
        /// </summary>
        public void KeyCapBreathing(Color clr, byte bBrightness, int iTime)
        {
            KeyLedOp<KeyLocationEnum> keyLedOp = new KeyLedOp<KeyLocationEnum>();
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> item in MFUEug0ba4.GetKeyDictionary())
            {
                keyLedOp.KeyCodeList.Add(item.Key);
            }
            // Same as (iTime + 1.5) * 1000; iTime 1 gives 2500 ms.
            int num = (int)((2.5 + iTime - 1.0) * 1000.0);
            List<KeyLedSentence> list = new List<KeyLedSentence>();
            KeyLedSentence item2 = new KeyLedSentence(2, (int)((double)num * 0.4), bBrightness, 0, clr);
            list.Add(item2);
            item2 = new KeyLedSentence(2, (int)((double)num * 0.4), 0, bBrightness, clr);
            list.Add(item2);
            item2 = new KeyLedSentence(0, (int)((double)num * 0.2), 0, 0, null);
            list.Add(item2);
            // Passes -1 where the reactive effect passes 1.
            KeyLedList keyLedList = new KeyLedList(list, -1);
            keyLedList.TranslateToOpSentence(iTime + 3);
            keyLedOp.LedList = keyLedList;
            jImoHrjdIt.AddLedOpSMode(keyLedOp);
        }

        /// <summary>
        /// Queues a hold-then-fade effect on one key. KeyLocationEnum.None is ignored. The hold
        /// lasts iTime*1000 - 2000 ms but never less than 200 ms, and the fade takes the rest of
        /// iTime seconds. iTime 5 gives a 3000 ms hold and a 2000 ms fade. iTime 2 gives 0, which
        /// is not above zero, so the hold is 200 ms and the fade 1800 ms.
        /// </summary>
        public void KeyCapReactive(KeyLocationEnum key, Color clr, byte bBrightness, int iTime)
        {
            if (key == KeyLocationEnum.None)
            {
                return;
            }
            int num = 200;
            if (iTime * 1000 - 2000 > 0)
            {
                num = iTime * 1000 - 2000;
            }
            List<KeyLedSentence> list = new List<KeyLedSentence>();
            KeyLedSentence item = new KeyLedSentence(1, num, bBrightness, bBrightness, clr);
            list.Add(item);
            // The fade length is whatever the hold leaves of iTime*1000, so the two sentences
            // always add up to iTime seconds.
            item = new KeyLedSentence(2, iTime * 1000 - num, bBrightness, 0, clr);
            list.Add(item);
            KeyLedList keyLedList = new KeyLedList(list, 1);
            keyLedList.TranslateToOpSentence(4);
            KeyLedOp<KeyLocationEnum> keyLedOp = new KeyLedOp<KeyLocationEnum>();
            keyLedOp.KeyCodeList.Add(key);
            keyLedOp.LedList = keyLedList;
            jImoHrjdIt.AddLedOpSMode(keyLedOp);
        }
    }
}

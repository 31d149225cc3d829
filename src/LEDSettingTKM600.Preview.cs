/*
 * Previews and stores keyboard lighting for two targets: the key caps, drawn through mkB600, and a
 * ring of strip LEDs whose colours live in m_szArLedColor, matched index for index with the
 * painted controls in m_ArLedObject. SimulateKeyCapLed and SimulateArLed read the mode, brightness
 * and times controls. They either paint fixed colours at once or build timed step lists
 * (KeyLedSentence) and queue them on KeyCapLedManage or ArroundLedManage; timer1 drives two key
 * modes. In custom strip mode, the swatch handlers colour only the strip LEDs whose Tag is "1".
 * Save writes those colours as hex text in an .ar file and can upload it, while load can pull
 * cloud copies, parse a chosen file, repaint the strip and send it to the keyboard. The three
 * ...MessageSend handlers apply colour events to the key drawing and the strip array, using
 * lock(this) to serialise their drawing updates.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using static DeviceManage.MKBLibBase;
using static DeviceManage.AppData;
using DeviceManage.Properties;

#endregion

namespace DeviceManage
{
    public partial class LEDSettingTKM600 : FormBase
    {
        #region Key
        /// <summary>
        /// 组合命令模拟灯
        /// </summary>
        /// <param name="ledData"></param>
        /// <param name="key"></param>
        private void SimulateKeyCapLed(FWLed? ledData, KeyLocationEnum key)
        {
            // Stops any running random or snake animation first, so the newly chosen mode starts
            // clean; only those two cases start timer1 again below.
            timer1.Stop();

            if (rbFixKCLedMode.Checked)
            {
                // A brightness of zero turns every key off and skips the mode switch entirely.
                if (trackBarKCBrightness.Value <= 0)
                {
                    mkB600.SetAllLedOff();
                    return;
                }

                // The mode is the combo box position cast to the enum, so the item order in
                // cbbKeyLedMode must match the declaration order of KeyLedModeEnum.
                KeyLedModeEnum mode = (KeyLedModeEnum)cbbKeyLedMode.SelectedIndex;
                switch (mode)
                {
                    case KeyLedModeEnum.全亮:
                        {
                            // Brightness becomes the alpha of solid red, scaled to the slider
                            // range by integer division: value 5 with Maximum 10 gives 5 * 255 /
                            // 10 = 127.
                            mkB600.SetAllLedOn(Color.FromArgb(trackBarKCBrightness.Value * 255 / trackBarKCBrightness.Maximum, 255, 0, 0));
                        }
                        break;
                    case KeyLedModeEnum.全灭:
                        {
                            mkB600.SetAllLedOff();
                        }
                        break;
                    case KeyLedModeEnum.十字扩散:
                        {
                            // Each animated mode gets the brightness as value * 25 in a byte and a
                            // count of Maximum - Value + 1, so the count falls as trackBarKCTimes
                            // rises: with Maximum 5, Value 5 gives 1 and Value 1 gives 5.
                            KeyCapCross(key, Color.Red, (byte)(trackBarKCBrightness.Value * 25), trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1);
                        }
                        break;
                    case KeyLedModeEnum.单点亮:
                        {
                            KeyCapReactive(key, Color.Red, (byte)(trackBarKCBrightness.Value * 25), trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1);
                        }
                        break;
                    case KeyLedModeEnum.呼吸:
                        {
                            // Of the animated modes, only breathing clears the operations already
                            // queued on KeyCapLedManage before adding its own.
                            KeyCapLedManage.ClearLedOpSMode();
                            KeyCapBreathing(Color.Red, (byte)(trackBarKCBrightness.Value * 25), trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1);
                        }
                        break;
                    case KeyLedModeEnum.左右扩散:
                        {
                            KeyCapDiffusion(key, Color.Red, (byte)(trackBarKCBrightness.Value * 25), trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1);
                        }
                        break;
                    case KeyLedModeEnum.涟漪:
                        {
                            KeyCapRipple(key, Color.Red, (byte)(trackBarKCBrightness.Value * 25), trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1);
                        }
                        break;
                    case KeyLedModeEnum.波浪:
                        {
                            KeyCapWave(Color.Red, (byte)(trackBarKCBrightness.Value * 25), trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1);
                        }
                        break;
                    case KeyLedModeEnum.左右扩散2:
                        {
                            KeyCapReactive2(key, Color.Red, (byte)(trackBarKCBrightness.Value * 25), trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1);
                        }
                        break;
                    case KeyLedModeEnum.随机点亮:
                        {
                            // Random lighting runs on timer1 ticks at a fixed 1000;
                            // _currentLedMode records which timer-driven mode is active.
                            _currentLedMode = KeyLedModeEnum.随机点亮;
                            timer1.Interval = 1000;
                            timer1.Start();
                            break;
                        }
                    case KeyLedModeEnum.贪吃蛇:
                        {
                            _currentLedMode = KeyLedModeEnum.贪吃蛇;
                            int times = trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1;
                            // The snake tick interval uses the same inverted count, so a count of
                            // 3 gives 300.
                            timer1.Interval = times * 100;
                            timer1.Start();
                            break;
                        }
                }
            }
            else if (rbCustomKCLedMode.Checked && ledData != null && ledData.Value.ledKey.Length > 0)
            {
                // Walks Number entries rather than ledKey.Length, so Number must not exceed the
                // array length; entries with scanCode 0 are skipped.
                for (int i = 0; i < ledData.Value.Number; i++)
                {
                    if (ledData.Value.ledKey[i].scanCode > 0)
                    {
                        Color rgbColor;
                        // A packed colour of 0 paints the key as Transparent rather than black.
                        if (ledData.Value.ledKey[i].color == 0)
                        {
                            rgbColor = Color.Transparent;
                        }
                        else
                        {
                            // The packed colour holds red in the low byte, green in the next and
                            // blue in the third; byBrightness is a percentage turned into alpha,
                            // so 50 gives 50 * 255 / 100 = 127.
                            rgbColor = Color.FromArgb(
                                ledData.Value.byBrightness * 255 / 100,
                                (int)(ledData.Value.ledKey[i].color & 0xff),
                                (int)((ledData.Value.ledKey[i].color >> 8) & 0xff),
                                (int)((ledData.Value.ledKey[i].color >> 16) & 0xff)
                            );
                        }
                        // The scan code is cast straight to the KeyLocationEnum value of the key
                        // to paint.
                        mkB600.SetLedColor((KeyLocationEnum)ledData.Value.ledKey[i].scanCode, rgbColor);
                    }
                }
            }
        }
        #endregion

        #region Ar
        /// <summary>
        /// 模拟灯带
        /// </summary>
        /// <param name="ledKey"></param>
        private void SimulateArLed(FWLedKey[] ledKey)
        {
            // Drops any queued strip animation and blanks the whole strip before a branch repaints
            // it, so LEDs that no branch sets end up black.
            ArroundLedManage.ClearLedOpSMode();
            Color realColor;
            for (int i = 0; i < m_szArLedColor.Length; i++)
            {
                m_szArLedColor[i] = Color.Black;
            }

            if (rbCustomArLedMode.Checked)
            {
                if (ledKey != null && ledKey.Length > 0)
                {
                    for (int i = 0; i < ledKey.Length; i++)
                    {
                        // Only scan codes 1 to 36 are accepted; they map to array index scanCode -
                        // 1, and other codes are ignored.
                        if (ledKey[i].scanCode > 0 && ledKey[i].scanCode <= 36)
                        {
                            if (ledKey[i].color == 0)
                            {
                                realColor = Color.Black;
                            }
                            else
                            {
                                // Same byte layout as the key colours (red low, blue in the third
                                // byte), but fully opaque because strip brightness is not applied
                                // in custom mode.
                                realColor = Color.FromArgb(
                                    (int)(ledKey[i].color & 0xff),
                                    (int)((ledKey[i].color >> 8) & 0xff),
                                    (int)((ledKey[i].color >> 16) & 0xff)
                                );
                            }
                            this.m_szArLedColor[ledKey[i].scanCode - 1] = realColor;
                        }
                    }
                }
            }
            else
            {
                // Preset modes run only with nonzero brightness; at zero the strip stays black
                // from the reset above.
                if (trackBarArBrightness.Value > 0)
                {
                    // As with keys, the combo box order in cbbArLedMode must match
                    // ArroundLedModeEnum.
                    ArroundLedModeEnum mode = (ArroundLedModeEnum)cbbArLedMode.SelectedIndex;
                    switch (mode)
                    {
                        // Off needs no work because every LED was already set to black.
                        case ArroundLedModeEnum.灯带全灭:
                            break;
                        case ArroundLedModeEnum.灯带彩虹呼吸变色:
                            {
                                ArroundBreatheChange();
                            }
                            break;
                        case ArroundLedModeEnum.灯带彩虹常亮变色:
                            {
                                ArroundChange();
                            }
                            break;
                        case ArroundLedModeEnum.灯带彩虹流动:
                            {
                                ArroundRainbowFlow();
                            }
                            break;
                        case ArroundLedModeEnum.灯带单色呼吸:
                            {
                                ArroundRedBreathe();
                            }
                            break;
                        case ArroundLedModeEnum.灯带单色常亮:
                            {
                                if (trackBarArBrightness.Value == 0)
                                {
                                    realColor = Color.Black;
                                }
                                else
                                {
                                    // Alpha comes from the m_BrightValue table indexed by the
                                    // slider value, so that table needs an entry for each slider
                                    // position.
                                    realColor = Color.FromArgb(m_BrightValue[this.trackBarArBrightness.Value], m_ArConstantLedColor.R, m_ArConstantLedColor.G, m_ArConstantLedColor.B);
                                }

                                for (int i = 0; i < m_szArLedColor.Length; i++)
                                {
                                    m_szArLedColor[i] = realColor;
                                }
                            }
                            break;
                        case ArroundLedModeEnum.灯带单色流动:
                            {
                                ArroundRedFlow();
                            }
                            break;
                    }
                }
            }

            // Invalidating every strip control repaints it from m_szArLedColor, whichever branch
            // ran.
            for (int i = 0; i < this.m_ArLedObject.Length; i++)
            {
                m_ArLedObject[i].Invalidate();
            }
        }
        #endregion

        #region ButtonClick
        private void pbDefColor_Click(object sender, EventArgs e)
        {
            // The clicked swatch's BackColor is the colour applied.
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            // In custom mode the colour goes only to LEDs selected by Tag "1", and with none
            // selected the user is told and nothing is sent. In preset modes the local array is
            // left alone and the colour goes only to SetArroundLighting.
            if (rbCustomArLedMode.Checked)
            {
                int count = 0;
                for (int i = 0; i < this.m_ArLedObject.Length; i++)
                {
                    if (this.m_ArLedObject[i].Tag != null && this.m_ArLedObject[i].Tag.ToString() == "1")
                    {
                        this.m_szArLedColor[i] = pb.BackColor;
                        this.m_ArLedObject[i].Invalidate();
                        count++;
                    }
                }
                if (count <= 0)
                {
                    CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请先选择灯带);
                    return;
                }
            }

            this.SetArroundLighting(pb.BackColor);
            ActionLog.WriteActionLog(ActionLog.键盘_灯带颜色选择.FormatString());
        }

        private void pbArroundOff_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            // Unlike the swatch handler, this ignores the mode: it blacks out the selected LEDs in
            // any mode, and it still needs at least one selection before it sends black through
            // SetArroundLighting.
            int count = 0;
            for (int i = 0; i < this.m_ArLedObject.Length; i++)
            {
                if (this.m_ArLedObject[i].Tag != null && this.m_ArLedObject[i].Tag.ToString() == "1")
                {
                    this.m_szArLedColor[i] = Color.Black;
                    this.m_ArLedObject[i].Invalidate();
                    count++;
                }
            }
            if (count <= 0)
            {
                CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请先选择灯带);
                return;
            }

            this.SetArroundLighting(Color.Black);
        }

        private void pbCustomeColor_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            // Selection is checked before the picker opens, so in custom mode the dialog never
            // appears when there is nothing to colour.
            if (rbCustomArLedMode.Checked)
            {
                int count = 0;
                for (int i = 0; i < this.m_ArLedObject.Length; i++)
                {
                    if (this.m_ArLedObject[i].Tag != null && this.m_ArLedObject[i].Tag.ToString() == "1")
                    {
                        count++;
                    }
                }
                if (count <= 0)
                {
                    CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请先选择灯带);
                    return;
                }
            }

            ColorPicker colorPickDlg = new ColorPicker();
            // A swatch still showing its image has no chosen colour yet, so the picker keeps its
            // own starting colour; otherwise it starts from the swatch colour.
            if (pb.Image == null)
            {
                colorPickDlg.SelColor = pb.BackColor;
            }
            if (DialogResult.OK == colorPickDlg.ShowDialog("", "", MessageBoxButtons.OKCancel))
            {
                pb.Image = null;
                pb.BackColor = colorPickDlg.SelColor;
                // The picked colour is stored under the swatch control's name as a signed ARGB
                // integer string; for example, opaque red 0xFFFF0000 is stored as -65536.
                CommonUtil.SetAppSetting(pb.Name, pb.BackColor.ToArgb().ToString());

                // Paints any selected LEDs without counting them, then sends the colour through
                // SetArroundLighting in either mode.
                for (int i = 0; i < this.m_ArLedObject.Length; i++)
                {
                    if (this.m_ArLedObject[i].Tag != null && this.m_ArLedObject[i].Tag.ToString() == "1")
                    {
                        this.m_szArLedColor[i] = pb.BackColor;
                        this.m_ArLedObject[i].Invalidate();
                    }
                }
                this.SetArroundLighting(pb.BackColor);
                ActionLog.WriteActionLog(ActionLog.键盘_灯带颜色选择.FormatString());
            }
        }

        /// <summary>
        /// 保存灯带灯光
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSaveArLed_CommonButtonClick(object sender, EventArgs e)
        {
            //判断是否选择自定义
            if (!this.rbCustomArLedMode.Checked)
            {
                CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请设置自定义灯光效果之后再保存);
                return;
            }

            int count = 0;
            // Builds the .ar text in hex: version 01, the LED count, four bytes per LED (1-based
            // index, R, G, B), and a closing FDFF. For 36 LEDs with the first one red, the text
            // starts 0124 then 01FF0000.
            string filetxt = "01";
            filetxt += this.m_szArLedColor.Length.ToString("X2");
            for (int i = 0; i < this.m_szArLedColor.Length; i++)
            {
                filetxt += (i + 1).ToString("X2");
                filetxt += this.m_szArLedColor[i].R.ToString("X2");
                filetxt += this.m_szArLedColor[i].G.ToString("X2");
                filetxt += this.m_szArLedColor[i].B.ToString("X2");
                // Counts LEDs that are not Color.Black; an all-black strip is refused before any
                // file or network work.
                if (this.m_szArLedColor[i] != Color.Black)
                    count++;
            }
            filetxt += "FDFF";
            if (count <= 0)
            {
                CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请选择灯带并设置灯光效果之后保存);
                return;
            }


            //输入配置名称
            InputName inputnameForm = new InputName();
            // Cancelling the name dialog stops here, before anything is written.
            if (DialogResult.OK != inputnameForm.ShowDialog(Resources.Title_灯带效果命名))
            {
                return;
            }
            //文件名合法性判断
            if (!CommonUtil.IsValidFileName(inputnameForm.FullName))
            {
                CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_文件名不合法请重新输入, MessageBoxButtons.OK);
                return;
            }
            // Files go in one folder per keyboard config name under KLedFilePath; a file with the
            // same name is deleted and written again.
            string strPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
            string strFile = strPath + inputnameForm.FullName + ".ar";
            if (!FileHelper.IsExistDirectory(strPath))
                FileHelper.CreateDirectory(strPath);
            if (FileHelper.IsExistFile(strFile))
                FileHelper.DeleteFile(strFile);
            File.WriteAllText(strFile, filetxt);

            //上传云端
            if (!string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                // When logged in, the same hex text is posted as config_content with only the name
                // URL-escaped; config_type 2 matches the ConfigType given to the load dialog.
                string arg = string.Format("open_id={0}&device_model={1}&device_type=2&config_type=2&config_name={2}&config_content={3}",
                AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].model.ToString(), Uri.EscapeDataString(inputnameForm.FullName), filetxt);

                string url = "https://api.devicecloud.example/api_new/website/api.php/v3_1/deviceConfig/uploadDeviceConfig";
                NetServ.Net.Json.JsonObject json = CommonUtil.GetDataFromServer(url, arg);
                // A null reply counts as a network failure, and a ret_num other than "0" shows the
                // server's ret_msg. In both cases the local file stays written, but the success
                // message and SetFuncitonSwitch are skipped.
                if (json != null)
                {
                    if (json["ret_num"].ToString() != "0")
                    {
                        CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_上传云端失败 + json["ret_msg"].ToString());
                        return;
                    }
                }
                else
                {
                    CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_上传云端失败请检查网络);
                    return;
                }
            }

            // Reached only after the local write and, when logged in, a successful upload; 49 is
            // the same value the load path uses as byCmd for strip colours.
            AppData.TD_KBLib.SetFuncitonSwitch(7, 49);
            AppData.MAIN_FORM.ShowTopMsg(Resources.Msg_SaveSucceed);
            ActionLog.WriteActionLog(ActionLog.键盘_灯光保存方案.FormatString(inputnameForm.FullName + ".ar"));
        }

        /// <summary>
        /// 载入灯带灯光
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLoadArLed_CommonButtonClick(object sender, EventArgs e)
        {
            // Makes sure the per-keyboard folder exists before the cloud copies are written into
            // it and the chooser reads from it.
            string strPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
            if (!FileHelper.IsExistDirectory(strPath))
                FileHelper.CreateDirectory(strPath);

            // The cloud list is fetched only while m_bLoadArProject is true; the flag is cleared
            // after the attempt whether or not it succeeded.
            if (!string.IsNullOrEmpty(AppData.LoginOpenID) && m_bLoadArProject)
            {
                // The wait cursor covers the blocking request and the file writes that follow.
                Cursor.Current = Cursors.WaitCursor;
                string arg = string.Format("open_id={0}&device_model={1}&device_type=2&config_type=2",
                    AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].model.ToString());

                string url = "https://api.devicecloud.example/api_new/website/api.php/v3_1/deviceConfig/getDeviceConfigList";
                NetServ.Net.Json.JsonObject json = CommonUtil.GetDataFromServer(url, arg);
                if (json != null)
                {
                    if (json["ret_num"].ToString() == "0"
                        && json["device_config_list"] != null
                        && json["device_config_list"].ToString() != "null")
                    {
                        // device_config_list is checked both for a missing value and for the
                        // literal text "null" before the cast.
                        NetServ.Net.Json.JsonArray device_config_list = (NetServ.Net.Json.JsonArray)json["device_config_list"];
                        if (device_config_list != null && device_config_list.Count > 0)
                        {
                            for (int i = 0; i < device_config_list.Count; i++)
                            {
                                NetServ.Net.Json.JsonObject list = (NetServ.Net.Json.JsonObject)device_config_list[i];
                                if (list["config_name"] != null
                                    && list["config_name"].ToString() != "null"
                                    && list["config_content"] != null
                                    && list["config_content"].ToString() != "null")
                                {
                                    // Each cloud entry overwrites the local file of the same name;
                                    // entries whose name or content is missing or the text "null"
                                    // are skipped.
                                    string strFile2 = strPath + list["config_name"] + ".ar";
                                    if (FileHelper.IsExistFile(strFile2))
                                        File.Delete(strFile2);
                                    File.WriteAllText(strFile2, list["config_content"].ToString());
                                }
                            }
                        }
                    }
                }

                m_bLoadArProject = false;
                Cursor.Current = Cursors.Default;
            }

            //载入键位方案
            SelectSolution solution = new SelectSolution();
            // The chooser uses the same folder, extension and config type that saving uses.
            solution.FilePath = strPath;
            solution.ExtensionName = "ar";
            solution.ConfigType = 2;
            solution.DeleteUrl = "https://api.devicecloud.example/api_new/website/api.php/v3_1/deviceConfig/deleteDeviceConfig";
            if (DialogResult.OK != solution.ShowDialog(Resources.Title_灯带方案选择, "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            //载入灯带方案
            string fileName = strPath + solution.FileName + ".ar";
            if (!FileHelper.IsExistFile(fileName)) return;
            // The file text is turned back into bytes; a null or empty result ends the load
            // without a message.
            byte[] solutionValue = CommonUtil.HexToByte(File.ReadAllText(fileName));
            if (solutionValue == null || solutionValue.Length == 0) return;

            // Switches to custom mode before the header checks, so this happens even when the
            // checks below reject the file.
            this.rbCustomArLedMode.Checked = true;
            Thread.Sleep(100);
            // Byte 0 must be the version 1 written by save, and byte 1 is the LED count, which
            // must be at least 36.
            if (solutionValue[0] != 1) return;
            if (solutionValue[1] < 36) return;
            try
            {
                // Reads count records of four bytes from offset 2: with a count of 36, i runs 2,
                // 6, ... 142 and covers bytes 2 to 145, and the closing FDFF is never read.
                for (int i = 2; i + 4 <= solutionValue[1] * 4 + 2; i += 4)
                {
                    // Each record is a 1-based LED index followed by R, G and B; an index of 0 or
                    // past the strip length throws, and the catch below reports that as a failed
                    // load.
                    this.m_szArLedColor[solutionValue[i] - 1] = Color.FromArgb(solutionValue[i + 1], solutionValue[i + 2], solutionValue[i + 3]);
                    this.m_ArLedObject[solutionValue[i] - 1].Invalidate();
                }

                // The keyboard gets two writes: first m_ArroundLedValue[7] with brightness slider
                // * 25, then command 49 with every LED's colour.
                FWLed toolLEDdata = new FWLed();
                toolLEDdata.ledKey = new FWLedKey[144];
                toolLEDdata.byCmd = m_ArroundLedValue[7];
                toolLEDdata.byBrightness = (byte)(this.trackBarArBrightness.Value * 25);
                AppData.TD_KBLib.SetAroundLighting(toolLEDdata);
                toolLEDdata.byCmd = (byte)49;       //设置灯带灯光
                toolLEDdata.Number = (byte)this.m_szArLedColor.Length;
                for (int i = 0; i < this.m_szArLedColor.Length; i++)
                {
                    // Colour is packed in the reverse of SimulateArLed's unpacking, blue in the
                    // third byte and red in the low byte, so pure red (255, 0, 0) becomes
                    // 0x0000FF.
                    toolLEDdata.ledKey[i].scanCode = (byte)(i + 1);
                    toolLEDdata.ledKey[i].color = m_szArLedColor[i].B;
                    toolLEDdata.ledKey[i].color = ((toolLEDdata.ledKey[i].color << 8) | m_szArLedColor[i].G);
                    toolLEDdata.ledKey[i].color = ((toolLEDdata.ledKey[i].color << 8) | m_szArLedColor[i].R);
                }
                AppData.TD_KBLib.SetAroundLighting(toolLEDdata);
                // Set only after both writes and the repaint have completed without throwing.
                LedChanged = true;
                ActionLog.WriteActionLog(ActionLog.键盘_灯光载入方案.FormatString(solution.FileName + ".ar"));
            }
            catch
            {
                CustomMessageBox.ShowDialog(Resources.Error, Resources.Msg_载入灯带方案失败请重试);
            }
        }
        #endregion

        /// <summary>
        /// 键盘颜色响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyBoardColorMessageSend(object sender, ref KeyBoardColorMessageEventArgs<KeyLocationEnum> e)
        {
            if (e == null) return;
            // Key colours go to the drawing as one batch under lock(this), which serialises them
            // with the other colour handlers in this class.
            if (e.KeyCodeList != null && e.KeyCodeList.Count > 0)
            {
                lock (this)
                {
                    mkB600.SetLedColor(e);
                }
            }

            if (e.ArroundIndexList != null && e.ArroundIndexList.Count > 0)
            {
                foreach (int index in e.ArroundIndexList)
                {
                    // A strip LED is written and repainted only when its colour actually changes,
                    // which avoids redundant repaints.
                    if (m_szArLedColor[index] != e.KeyColor)
                    {
                        lock (this)
                        {
                            m_szArLedColor[index] = e.KeyColor;
                            m_ArLedObject[index].Invalidate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 键帽颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyCapColorMessageSend(object sender, ref Dictionary<KeyLocationEnum, Color> e)
        {
            // Ignores a null or empty map; otherwise the dictionary is passed on by reference to
            // mkB600.SetLedColor under the same lock.
            if (e == null || e.Count <= 0) return;
            lock (this)
            {
                mkB600.SetLedColor(ref e);
            }
        }

        /// <summary>
        /// 灯光颜色组合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListKeyBoardColorMessageSend(object sender, ref List<KeyBoardColorMessageEventArgs<KeyLocationEnum>> e)
        {
            if (e == null || e.Count <= 0) return;
            // Applies each event in list order with the same rules as KeyBoardColorMessageSend, so
            // a later entry for the same strip LED overrides an earlier one.
            foreach (KeyBoardColorMessageEventArgs<KeyLocationEnum> keyBoardColorMessageEventArg in e)
            {
                if (keyBoardColorMessageEventArg.KeyCodeList != null && keyBoardColorMessageEventArg.KeyCodeList.Count > 0)
                {
                    lock (this)
                    {
                        mkB600.SetLedColor(keyBoardColorMessageEventArg);
                    }
                }

                if (keyBoardColorMessageEventArg.ArroundIndexList != null && keyBoardColorMessageEventArg.ArroundIndexList.Count > 0)
                {
                    foreach (int index in keyBoardColorMessageEventArg.ArroundIndexList)
                    {
                        if (m_szArLedColor[index] != keyBoardColorMessageEventArg.KeyColor)
                        {
                            lock (this)
                            {
                                m_szArLedColor[index] = keyBoardColorMessageEventArg.KeyColor;
                                m_ArLedObject[index].Invalidate();
                            }
                        }
                    }
                }
            }
        }

        #region Ar
        /// <summary>
        /// 灯带单色流动
        /// </summary>
        private void ArroundRedFlow()
        {
            // Brightness is slider * 25, and nTimes = Maximum - Value + 1 multiplies every
            // duration, so a higher trackBarArTimes value gives shorter steps.
            byte bright = (byte)(this.trackBarArBrightness.Value * 25);
            int nTimes = trackBarArTimes.Maximum - trackBarArTimes.Value + 1;
            // One operation per strip LED, sized for 36 LEDs, each carrying its own index in
            // ArroundIndex.
            KeyLedOp<KeyLocationEnum>[] op = new KeyLedOp<KeyLocationEnum>[36];

            // LEDs 0 to 17 hold at full brightness for i * 20, fade from bright to 10 over 440,
            // stay dark for 200, then hold again for 360 - i * 20, all times nTimes. Each cycle
            // sums to 1000 * nTimes (LED 5: 100 + 440 + 200 + 260), so the fade moves along by 20
            // per LED while every cycle keeps the same length.
            for (int i = 0; i < 18; i++)
            {
                op[i] = new KeyLedOp<KeyLocationEnum>();
                op[i].ArroundIndex.Add(i);

                List<KeyLedSentence> keyLedSentences = new List<KeyLedSentence>();
                KeyLedSentence sentence = null;
                // LED 0 starts straight with the fade because its leading hold would be zero long.
                if (i > 0)
                {
                    sentence = new KeyLedSentence(1, i * 20 * nTimes, bright, bright, this.m_ArFlowLedColor);
                    keyLedSentences.Add(sentence);
                }
                sentence = new KeyLedSentence(2, 440 * nTimes, bright, 10, this.m_ArFlowLedColor);
                keyLedSentences.Add(sentence);

                //后1/6  灯灭
                sentence = new KeyLedSentence(0, 200 * nTimes, 0, 0);
                keyLedSentences.Add(sentence);
                //延时
                if (360 - i * 20 > 0)
                {
                    sentence = new KeyLedSentence(1, (360 - i * 20) * nTimes, bright, bright, this.m_ArFlowLedColor);
                    keyLedSentences.Add(sentence);
                }

                // The sentences are translated, and a copy of the translated list becomes the
                // operation's LedList.
                KeyLedList keyLedList = new KeyLedList(keyLedSentences, -1);

                keyLedList.TranslateToOpSentence(4);
                KeyLedList newKeyList = new KeyLedList(keyLedList);
                op[i].LedList = newKeyList;
            }

            // LEDs 18 to 35 run a fixed 360 + 440 + 200 = 1000 * nTimes cycle and are staggered
            // through WaitTime instead: LED 18 waits 30 * nTimes and LED 35 waits 540 * nTimes.
            for (int i = 18; i < op.Length; i++)
            {
                op[i] = new KeyLedOp<KeyLocationEnum>();
                op[i].ArroundIndex.Add(i);

                List<KeyLedSentence> keyLedSentences = new List<KeyLedSentence>();
                KeyLedSentence sentence = new KeyLedSentence(1, 360 * nTimes, bright, bright, this.m_ArFlowLedColor);
                keyLedSentences.Add(sentence);
                sentence = new KeyLedSentence(2, 440 * nTimes, bright, 10, this.m_ArFlowLedColor);
                keyLedSentences.Add(sentence);
                //后1/6  灯灭
                sentence = new KeyLedSentence(0, 200 * nTimes, 0, 0);
                keyLedSentences.Add(sentence);

                KeyLedList keyLedList = new KeyLedList(keyLedSentences, -1);
                keyLedList.TranslateToOpSentence(4);
                KeyLedList newKeyList = new KeyLedList(keyLedList);
                op[i].LedList = newKeyList;
                op[i].WaitTime = (i - 18 + 1) * 30 * nTimes;
            }

            // All 36 operations are queued together on ArroundLedManage, which was cleared in
            // SimulateArLed.
            this.ArroundLedManage.AddLedOpSModeRange(op);
        }

        /// <summary>
        /// 灯带单色呼吸
        /// </summary>
        private void ArroundRedBreathe()
        {
            byte bright = (byte)(this.trackBarArBrightness.Value * 25);
            int nTimes = trackBarArTimes.Maximum - trackBarArTimes.Value + 1;
            KeyLedOp<KeyLocationEnum> op = new KeyLedOp<KeyLocationEnum>();

            // A single operation covers every strip LED, so the whole strip breathes as one.
            for (int i = 0; i < this.m_ArLedObject.Length; i++)
            {
                op.ArroundIndex.Add(i);
            }

            // The cycle grows with nTimes: nTimes 1 gives 1300, split 40/20/40 into a 520 rise
            // from 0 to bright, 260 dark and a 520 fall from bright to 0.
            int SectionSum = (int)((0.3 + nTimes) * 1000);
            List<KeyLedSentence> keyLedSentences = new List<KeyLedSentence>();
            KeyLedSentence sentence = new KeyLedSentence(2, (int)(SectionSum * 0.4), 0, bright, this.m_ArBreathLedColor);
            keyLedSentences.Add(sentence);
            sentence = new KeyLedSentence(0, (int)(SectionSum * 0.2), 0, 0);
            keyLedSentences.Add(sentence);
            sentence = new KeyLedSentence(2, (int)(SectionSum * 0.4), bright, 0, this.m_ArBreathLedColor);
            keyLedSentences.Add(sentence);

            KeyLedList keyLedList = new KeyLedList(keyLedSentences, -1);
            // The translate argument here follows the speed (nTimes + 3), while the flow and
            // steady rainbow modes pass a fixed 4.
            keyLedList.TranslateToOpSentence(nTimes + 3);
            KeyLedList newKeyList = new KeyLedList(keyLedList);
            op.LedList = newKeyList;
            this.ArroundLedManage.AddLedOpSMode(op);
        }

        /// <summary>
        /// 灯带彩虹 常亮
        /// </summary>
        private void ArroundChange()
        {
            byte bright = (byte)(this.trackBarArBrightness.Value * 25);
            int nTimes = trackBarArTimes.Maximum - trackBarArTimes.Value + 1;
            KeyLedOp<KeyLocationEnum> op = new KeyLedOp<KeyLocationEnum>();

            for (int i = 0; i < this.m_ArLedObject.Length; i++)
            {
                op.ArroundIndex.Add(i);
            }

            List<KeyLedSentence> keyLedSentences = new List<KeyLedSentence>();
            // Each rainbow colour steps toward the next one, and the last wraps back to the first
            // so the cycle closes.
            for (int i = 0; i < this.m_ArRainbowColor.Length; i++)
            {
                Color fromRainBowColor = this.m_ArRainbowColor[i];
                Color toRainBowColor;
                if (i >= this.m_ArRainbowColor.Length - 1)
                {
                    toRainBowColor = this.m_ArRainbowColor[0];
                }
                else
                {
                    toRainBowColor = this.m_ArRainbowColor[i + 1];
                }
                int red1, red2;
                // A channel that differs by more than 10 gets two in-between values at one and two
                // thirds of the way, using integer division: red 255 to 0 gives 255 - 85 = 170 and
                // 255 - 170 = 85. Smaller gaps use the start and target values unchanged.
                if (Math.Abs(fromRainBowColor.R - toRainBowColor.R) > 10)
                {
                    red1 = fromRainBowColor.R - (fromRainBowColor.R - toRainBowColor.R) / 3;
                    red2 = fromRainBowColor.R - (fromRainBowColor.R - toRainBowColor.R) * 2 / 3;
                }
                else
                {
                    red1 = fromRainBowColor.R;
                    red2 = toRainBowColor.R;
                }

                int green1, green2;
                if (Math.Abs(fromRainBowColor.G - toRainBowColor.G) > 10)
                {
                    green1 = fromRainBowColor.G - (fromRainBowColor.G - toRainBowColor.G) / 3;
                    green2 = fromRainBowColor.G - (fromRainBowColor.G - toRainBowColor.G) * 2 / 3;
                }
                else
                {
                    green1 = fromRainBowColor.G;
                    green2 = toRainBowColor.G;
                }

                int blue1, blue2;
                if (Math.Abs(fromRainBowColor.B - toRainBowColor.B) > 10)
                {
                    blue1 = fromRainBowColor.B - (fromRainBowColor.B - toRainBowColor.B) / 3;
                    blue2 = fromRainBowColor.B - (fromRainBowColor.B - toRainBowColor.B) * 2 / 3;
                }
                else
                {
                    blue1 = fromRainBowColor.B;
                    blue2 = toRainBowColor.B;
                }



                // With nTimes 1 the section is 1400, split 60/20/20 into 840 on the rainbow colour
                // and 280 on each in-between colour, all at constant brightness.
                int sectionSum = (int)((0.4 + nTimes) * 1000);
                KeyLedSentence sentence = new KeyLedSentence(1, (int)(sectionSum * 0.6), bright, bright, fromRainBowColor);
                keyLedSentences.Add(sentence);
                sentence = new KeyLedSentence(1, (int)(sectionSum * 0.2), bright, bright, Color.FromArgb(red1, green1, blue1));
                keyLedSentences.Add(sentence);
                sentence = new KeyLedSentence(1, (int)(sectionSum * 0.2), bright, bright, Color.FromArgb(red2, green2, blue2));
                keyLedSentences.Add(sentence);
            }

            KeyLedList keyLedList = new KeyLedList(keyLedSentences, -1);
            keyLedList.TranslateToOpSentence(4);
            KeyLedList newKeyList = new KeyLedList(keyLedList);
            op.LedList = newKeyList;
            this.ArroundLedManage.AddLedOpSMode(op);
        }

        /// <summary>
        /// 灯带彩虹呼吸
        /// </summary>
        private void ArroundBreatheChange()
        {
            byte bright = (byte)(this.trackBarArBrightness.Value * 25);
            int nTimes = trackBarArTimes.Maximum - trackBarArTimes.Value + 1;
            KeyLedOp<KeyLocationEnum> op = new KeyLedOp<KeyLocationEnum>();

            for (int i = 0; i < this.m_ArLedObject.Length; i++)
            {
                op.ArroundIndex.Add(i);
            }

            // The section length is (1.2 * nTimes + 0.2) * 1000, so nTimes 1 gives 1400 and each
            // rainbow colour rises for 560, stays dark for 280 and falls for 560 before the next
            // colour starts.
            int SectionSum = (int)((nTimes + 0.2 + 0.2 * nTimes) * 1000);
            List<KeyLedSentence> keyLedSentences = new List<KeyLedSentence>();
            for (int i = 0; i < this.m_ArRainbowColor.Length; i++)
            {
                KeyLedSentence sentence = new KeyLedSentence(2, (int)(SectionSum * 0.4), 0, bright, this.m_ArRainbowColor[i]);
                keyLedSentences.Add(sentence);
                sentence = new KeyLedSentence(0, (int)(SectionSum * 0.2), 0, 0);
                keyLedSentences.Add(sentence);
                sentence = new KeyLedSentence(2, (int)(SectionSum * 0.4), bright, 0, this.m_ArRainbowColor[i]);
                keyLedSentences.Add(sentence);
            }
            // Every colour's steps chain into one list on a single operation that covers the whole
            // strip.
            KeyLedList keyLedList = new KeyLedList(keyLedSentences, -1);
            keyLedList.TranslateToOpSentence(nTimes + 3);
            KeyLedList newKeyList = new KeyLedList(keyLedList);
            op.LedList = newKeyList;
            this.ArroundLedManage.AddLedOpSMode(op);
        }
        #endregion
    }
}

/*
 * Applies the contest-mode keyboard choices on this form to a connected keyboard, and runs the
 * training panel's controls. There are two apply paths. ApplyTKM600Setting goes through
 * AppData.TD_KBLib and uses two helpers that turn hex text into per-key light records.
 * ApplyTKM300Setting goes through AppData.TD_T300Lib. Both read the same combo boxes, checkboxes
 * and label Tags, and both turn a thrown exception into an error dialog and a false result. The
 * training handlers share AppData.TrainingEngine: pbTraining_Click creates it and reads the time
 * choice, which is stored as the highlight colour of the time circles, and the pause, stop and
 * exit handlers act on its TrainingStatus.
 */
namespace DeviceManage
{
    using DevComponents.DotNetBar.Controls;
    using DeviceManage.Controls;
    using DeviceManage.Properties;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class ContestMode : FormBase
    {
        /// <summary>
        /// Sends settings to the device in a fixed order: base setting, repeat speed, strip light,
        /// keycap light, key change, disabled keys, then the switch 0x07 call and WriteMemory. A
        /// failing library call throws with a resource message, and the catch shows it and returns
        /// false, so every later step is skipped. A key-change load or reset that fails returns
        /// false with no dialog from here, and WriteMemory is then not reached.
        /// </summary>
        private bool ApplyTKM600Setting()
        {
            try
            {
                // For rush mode index 1 the second argument is raised to 2; the first one comes
                // from the report-rate choice in either mode.
                byte byRepeateSpeed = 1, byNoRush = 8;
                if (cbbRushMode.SelectedIndex == 1)
                {
                    byRepeateSpeed = 2;
                }
                // Maps the report-rate index 0, 1, 2, 3 to 8, 4, 2, 1. Any other index, such as -1
                // with nothing selected, keeps the starting value 8. For example, index 2 sends 2
                // as the first argument.
                switch (cbbKeyRerate.SelectedIndex)
                {
                    case 0:
                        byNoRush = 8; break;
                    case 1:
                        byNoRush = 4; break;
                    case 2:
                        byNoRush = 2; break;
                    case 3:
                        byNoRush = 1; break;
                }
                // Arguments in order: the value mapped from the report rate, a fixed 100, and the
                // value chosen by the rush-mode combo.
                if (!AppData.TD_KBLib.SetKeyBoardBaseSetting(byNoRush, 100, byRepeateSpeed))
                    throw new Exception(Resources.Msg_设置回报率和无冲模式失败);
                // The repeat speed is the combo's raw selected index, sent under switch 0x09. An
                // unchecked cast of -1 to ushort gives 65535.
                if (!AppData.TD_KBLib.SetFuncitonSwitch(0x09, (ushort)cbbRepeatSpeed.SelectedIndex))
                    throw new Exception(Resources.Msg_设置重复速度失败);

                // A single FWLed is reused by the strip-light cases. Only the built-in-plan branch
                // replaces it with a fresh one.
                MKBLibBase.FWLed fwConfig = new MKBLibBase.FWLed();
                switch (cbbArroundLed.SelectedIndex)
                {
                    case 0:
                        // Case 0 acts only when the label Tag holds non-empty text. With no Tag,
                        // no strip-light command is sent at all.
                        if (lblArroundLedText.Tag != null && lblArroundLedText.Tag.ToString().Length > 0)
                        {
                            // For a recommended item (recommend_cm_id > 0), the Tag is a full
                            // custom strip payload. Otherwise it is a single colour whose first
                            // three bytes are R, G and B.
                            if (_editItem.recommend_cm_id > 0)
                            {
                                if (!SetTKM600CustomArroundLed(lblArroundLedText.Tag.ToString()))
                                    throw new Exception(Resources.Msg_设置自定义灯带灯光失败);
                            }
                            else
                            {
                                // HexToByte must yield at least three bytes. Fewer makes the
                                // indexing below throw, and the outer catch reports that as an
                                // apply failure.
                                byte[] pColor = CommonUtil.HexToByte(lblArroundLedText.Tag.ToString());
                                Color upColor = Color.FromArgb(pColor[0], pColor[1], pColor[2]);
                                // Only entry 0 of the 144 records is filled, and Number is 0.
                                fwConfig.ledKey = new MKBLibBase.FWLedKey[144];
                                fwConfig.byCmd = (byte)LEDSettingTKM600.m_ArroundLedValue[1];
                                fwConfig.byBrightness = (byte)100;
                                fwConfig.Number = 0;
                                // The colour is packed as 0x00BBGGRR by shifting blue up twice.
                                // For R=0x12, G=0x34, B=0x56 the result is 0x563412.
                                fwConfig.ledKey[0].color = upColor.B;
                                fwConfig.ledKey[0].color = (fwConfig.ledKey[0].color << 8) | upColor.G;
                                fwConfig.ledKey[0].color = (fwConfig.ledKey[0].color << 8) | upColor.R;

                                if (!AppData.TD_KBLib.SetAroundLighting(fwConfig))
                                    throw new Exception(Resources.Msg_灯带灯光模式设置失败);
                            }
                        }
                        break;
                    case 1:
                        string strSelPlanName = cbbArroundLedPlan.Text;
                        if (string.IsNullOrEmpty(strSelPlanName))
                            throw new Exception(Resources.Msg_灯带灯光方案为空);
                        //判断是否选择系统默认方案
                        if (cbbArroundLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(ArroundLedModeEnum)))
                        {
                            // Combo indices below the enum's item count are the built-in modes,
                            // listed first; later entries are user plan files. The displayed text
                            // is mapped back to the enum by its description, and that value
                            // indexes m_ArroundLedValue.
                            ArroundLedModeEnum itype = (ArroundLedModeEnum)EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(ArroundLedModeEnum), cbbArroundLedPlan.Text);
                            fwConfig = new MKBLibBase.FWLed();
                            fwConfig.ledKey = new MKBLibBase.FWLedKey[144];
                            fwConfig.byCmd = (byte)LEDSettingTKM600.m_ArroundLedValue[(int)itype];
                            fwConfig.byBrightness = 100;
                            // Value 0 and 灯带单色常亮 send Number 0; every other built-in mode sends 5.
                            if ((int)itype == 0 || itype == ArroundLedModeEnum.灯带单色常亮)
                            {
                                fwConfig.Number = 0;
                            }
                            else
                            {
                                fwConfig.Number = 5;
                            }

                            if (!AppData.TD_KBLib.SetAroundLighting(fwConfig))
                                throw new Exception(Resources.Msg_灯带灯光模式设置失败);
                        }
                        else
                        {
                            // User plans live in one folder per keyboard config name. For plan
                            // "Blue" on keyboard "K1", the path is KLedFilePath + "K1\\Blue.ar".
                            string strPlanPath = AppData.KLedFilePath + AppData.KBConfigTab[_curKBIndex].name + "\\";
                            string strFilePath = strPlanPath + strSelPlanName + ".ar";
                            if (!FileHelper.IsExistFile(strFilePath))
                                throw new Exception(Resources.Msg_灯带灯光方案不存在);
                            // The whole file text is handed over as the hex payload. Its format is
                            // checked in SetTKM600CustomArroundLed.
                            if (!SetTKM600CustomArroundLed(File.ReadAllText(strFilePath)))
                                throw new Exception(Resources.Msg_设置自定义灯带灯光失败);
                        }
                        break;
                    // To turn the strip off, the command comes from m_ArroundLedValue[0] and
                    // Number stays at its default of 0.
                    case 2://关闭灯带
                        fwConfig.ledKey = new MKBLibBase.FWLedKey[144];
                        fwConfig.byCmd = (byte)LEDSettingTKM600.m_ArroundLedValue[0];
                        fwConfig.byBrightness = (byte)100;
                        if (!AppData.TD_KBLib.SetAroundLighting(fwConfig))
                            throw new Exception(Resources.Msg_灯带灯光模式设置失败);
                        break;
                }

                switch (cbbkeycapLed.SelectedIndex)
                {
                    case 0:
                        // In case 0, a recommended item with an empty Tag sends nothing. Without a
                        // recommended item, the turn-on effect is sent whatever the Tag holds.
                        if (_editItem.recommend_cm_id > 0)
                        {
                            if (lblKeycapLedText.Tag != null && lblKeycapLedText.Tag.ToString().Length > 0)
                            {
                                if (!SetTKM600CustomKeycapLed(lblKeycapLedText.Tag.ToString()))
                                    throw new Exception(Resources.Msg_设置自定义键帽灯光失败);
                            }

                        }
                        else
                        {
                            if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_On, 5))
                                throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                        }
                        break;
                    case 1:
                        string strSelPlanName = cbbKeycapLedPlan.Text;
                        if (string.IsNullOrEmpty(strSelPlanName))
                            throw new Exception(Resources.Msg_键帽灯光方案为空);
                        //判断是否选择系统默认方案
                        if (cbbKeycapLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(KeyLedModeEnum)))
                        {
                            // Unlike the strip light, built-in keycap modes index m_KeyCapLedValue
                            // by the selected index itself, not by mapping a description.
                            if (!AppData.TD_KBLib.SetEffectLighting(100, (FWEffect)LEDSettingTKM600.m_KeyCapLedValue[cbbKeycapLedPlan.SelectedIndex], 5))
                                throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                        }
                        else//判断是否为用户自定义方案
                        {
                            string strPlanPath = AppData.KLedFilePath + AppData.KBConfigTab[_curKBIndex].name + "\\";
                            // Keycap plans sit in the same per-keyboard folder as strip plans but
                            // use the ".kc" extension.
                            string strFilePath = strPlanPath + strSelPlanName + ".kc";
                            if (!FileHelper.IsExistFile(strFilePath))
                                throw new Exception(Resources.Msg_键帽灯光方案不存在);
                            if (!SetTKM600CustomKeycapLed(File.ReadAllText(strFilePath)))
                                throw new Exception(Resources.Msg_设置自定义键帽灯光失败);
                        }
                        break;
                    case 2://关闭键帽灯
                        if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_Off, 5))
                            throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                        break;
                }
                // Index 0 leaves key mappings untouched, 1 loads the named plan and 2 resets to
                // defaults.
                if (cbbKeyboardKeyChange.SelectedIndex > 0)
                {
                    if (cbbKeyboardKeyChange.SelectedIndex == 1)
                    {
                        if (string.IsNullOrEmpty(cbbKeyboardKeychangePlan.Text))
                            throw new Exception(Resources.Msg_改键方案错误);
                    }
                    // The key-change page of the device pages holds the keyboard's key table; it is
                    // built when that page loads, or here when the page has not loaded yet.
                    KeyChangeMKB600 keyChange = (KeyChangeMKB600)((Drive)AppData.MAIN_FORM.GetForm(0)).GetForm(0);
                    // An empty keySetFuncDict means the key table has not been built yet.
                    // LoadKeyChangeFile and ResetKeyChange below work on that table.
                    if (keyChange.keySetFuncDict.Count <= 0)
                        keyChange.LoadKeySettings();
                    if (cbbKeyboardKeyChange.SelectedIndex == 1)
                    {
                        if (!keyChange.LoadKeyChangeFile(cbbKeyboardKeychangePlan.Text))
                        {
                            // Lighting and rate settings sent earlier stay on the device even
                            // though this returns false.
                            return false;
                        }
                    }
                    else if (cbbKeyboardKeyChange.SelectedIndex == 2)
                    {
                        if (!keyChange.ResetKeyChange())
                        {
                            return false;
                        }
                    }
                }

                // Builds the disabled-key bit mask: 0x01 Windows, 0x02 Alt+Tab, 0x04 Alt+F4, 0x08
                // Shift+Tab. With Windows and Alt+F4 checked, the mask is 0x05.
                byte ForbiddenKey = 0;
                if (cbForbideWindows.Checked)
                    ForbiddenKey |= 0x01; //windows键
                if (cbForbideAltTab.Checked)
                    ForbiddenKey |= 0x02; //alt+tab键
                if (cbForbideAltF4.Checked)
                    ForbiddenKey |= 0x04; //alt+f4
                if (cbForbideShiftTab.Checked)
                    ForbiddenKey |= 0x08;
                if (!AppData.TD_KBLib.SetDisabledKey(ForbiddenKey))
                    throw new Exception(Resources.Msg_设置禁用按键失败);
                // The results of this call and of WriteMemory are not checked, so the method
                // returns true whatever they report.
                AppData.TD_KBLib.SetFuncitonSwitch(0x07, (ushort)49);//存入掉电记忆
                AppData.TD_KBLib.WriteMemory();
            }
            catch (Exception ex)
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Error, Resources.ContestMode_ApplyFailed + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The payload layout is: byte 0 must be 0x01, byte 1 is the record count, and then come
        /// 4-byte records from offset 2. The device first gets a mode command from
        /// m_ArroundLedValue[7], then a second call with command 0x31 carrying the records. Any
        /// exception, such as a one-byte payload, too few bytes for the count, or more than 144
        /// records, is swallowed and returns false.
        /// </summary>
        private bool SetTKM600CustomArroundLed(string strContent)
        {
            try
            {
                byte[] arLedData = CommonUtil.HexToByte(strContent);
                if (arLedData == null || arLedData.Length == 0) return false;
                if (arLedData[0] != 0x01) return false;
                // The byte is unsigned, so this rejects only a count of zero.
                if (arLedData[1] <= 0) return false;

                MKBLibBase.FWLed fwConfig = new MKBLibBase.FWLed();
                fwConfig.ledKey = new MKBLibBase.FWLedKey[144];
                fwConfig.byCmd = (byte)LEDSettingTKM600.m_ArroundLedValue[7];
                fwConfig.byBrightness = 100;
                if (!AppData.TD_KBLib.SetAroundLighting(fwConfig))
                    return false;
                fwConfig.byCmd = 0x31;
                fwConfig.Number = arLedData[1];
                for (int i = 0; i < fwConfig.Number; i++)
                {
                    // Each record is a scan code followed by three colour bytes, and the last byte
                    // becomes the highest. For i = 1 the record is read from offsets 6 to 9: the
                    // scan code at 6, and the colour from 9, 8 and 7.
                    fwConfig.ledKey[i].scanCode = arLedData[i * 4 + 2];
                    fwConfig.ledKey[i].color = arLedData[i * 4 + 2 + 3];
                    fwConfig.ledKey[i].color = fwConfig.ledKey[i].color << 8 | arLedData[i * 4 + 2 + 2];
                    fwConfig.ledKey[i].color = fwConfig.ledKey[i].color << 8 | arLedData[i * 4 + 2 + 1];
                }
                return AppData.TD_KBLib.SetAroundLighting(fwConfig);
            }
            catch { return false; }
        }

        /// <summary>
        /// Turns the keycap effect off first, then uploads per-key colours through
        /// SetBackgroundLighting with command 0x01. The payload has no header and is a run of
        /// 4-byte records in the same scan-code-then-colour order as the strip records. Returns
        /// false on an empty payload, a failed device call or any exception.
        /// </summary>
        private bool SetTKM600CustomKeycapLed(string strContent)
        {
            try
            {
                byte[] LedData = CommonUtil.HexToByte(strContent);
                if (LedData == null || LedData.Length == 0) return false;
                if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_Off, 5))
                    return false;
                MKBLibBase.FWLed fwConfig = new MKBLibBase.FWLed();
                fwConfig.ledKey = new MKBLibBase.FWLedKey[144];
                fwConfig.byCmd = 0x01;
                // Integer division drops a trailing partial record. A 10-byte payload gives Number
                // 2, and its last two bytes are never read by the loop.
                fwConfig.Number = (byte)(LedData.Length / 4);
                fwConfig.byBrightness = 100;
                // More than 144 whole records overrun the ledKey array. The exception is caught
                // and the method returns false.
                for (int i = 0; (i + 4) <= LedData.Length; i += 4)
                {
                    fwConfig.ledKey[i / 4].scanCode = LedData[i];
                    fwConfig.ledKey[i / 4].color = LedData[i + 3];
                    fwConfig.ledKey[i / 4].color = fwConfig.ledKey[i / 4].color << 8 | LedData[i + 2];
                    fwConfig.ledKey[i / 4].color = fwConfig.ledKey[i / 4].color << 8 | LedData[i + 1];
                }
                return AppData.TD_KBLib.SetBackgroundLighting(fwConfig, true);
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns false without a dialog when the TKM300 library is absent or the device is not
        /// open. The report rate, repeat speed and rush mode are sent as the raw selected indices
        /// cast to byte, so -1 becomes 255. Unlike the TKM600 path, nothing here writes to memory
        /// at the end.
        /// </summary>
        private bool ApplyTKM300Setting()
        {
            try
            {
                if (AppData.TD_T300Lib == null || !AppData.TD_T300Lib.IsDeviceOpened())
                    return false;
                if (!AppData.TD_T300Lib.SetReturnRate((byte)cbbKeyRerate.SelectedIndex))
                {
                    throw new Exception(Resources.Msg_键盘回报率设置失败);
                }
                if (!AppData.TD_T300Lib.SetRepeatSpeed((byte)cbbRepeatSpeed.SelectedIndex))
                    throw new Exception(Resources.Msg_设置重复速度失败);
                if (!AppData.TD_T300Lib.SetNoRushMode((byte)cbbRushMode.SelectedIndex))
                {
                    throw new Exception(Resources.Msg_键盘无冲模式设置失败);
                }
                // The bit layout differs from TKM600: 0x01 Alt+Tab, 0x02 Alt+F4, 0x04 Shift+Tab.
                // The Windows key is sent separately through SetLockWin. With Alt+Tab and
                // Shift+Tab checked, the mask is 0x05.
                byte byNoKey = 0x00;
                if (cbForbideAltTab.Checked)
                    byNoKey |= 0x01;
                if (cbForbideAltF4.Checked)
                    byNoKey |= 0x02;
                if (cbForbideShiftTab.Checked)
                    byNoKey |= 0x04;
                if (!AppData.TD_T300Lib.SetCombineKeyDisable(byNoKey))
                    throw new Exception(Resources.Msg_设置禁用按键失败);
                if (AppData.TD_T300Lib.SetLockWin((byte)(cbForbideWindows.Checked ? 0x01 : 0x00)) == false)
                    throw new Exception(Resources.Msg_设置禁用按键失败);

                int curSelectedIndex = cbbArroundLed.SelectedIndex;
                switch (curSelectedIndex)
                {
                    case 0:
                        if (lblArroundLedText.Tag != null && lblArroundLedText.Tag.ToString().Length > 0)
                        {
                            byte[] myColor = CommonUtil.HexToByte(lblArroundLedText.Tag.ToString());
                            // A Tag that decodes to fewer than three bytes is skipped without
                            // error, leaving the strip mode unchanged. Otherwise mode 1 is set
                            // before the colour.
                            if (myColor.Length >= 3)
                            {
                                if (!AppData.TD_T300Lib.SetArLedMode(1))
                                    throw new Exception(Resources.Msg_灯带灯光模式设置失败);
                                if (!AppData.TD_T300Lib.SetArLedColor(Color.FromArgb(myColor[0], myColor[1], myColor[2])))
                                    throw new Exception(Resources.Msg_设置灯带灯光颜色失败);
                            }
                        }
                        break;
                    case 1:
                        // Only a negative index is rejected here. The text is mapped to
                        // ArroundLedModeEnumT300 by description, and unboxing to byte succeeds
                        // only if that enum's underlying type is byte; otherwise it throws and the
                        // catch reports it.
                        if (cbbArroundLedPlan.SelectedIndex < 0)
                            throw new Exception(Resources.Msg_请选择灯带灯光方案);
                        Enum enumArControl = EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(HID_COM.ArroundLedModeEnumT300), cbbArroundLedPlan.Text);
                        if (!AppData.TD_T300Lib.SetArLedMode((byte)(object)enumArControl))
                            throw new Exception(Resources.Msg_灯带灯光模式设置失败);
                        break;
                    case 2: //关闭灯带
                        if (!AppData.TD_T300Lib.SetArLedMode(0))
                            throw new Exception(Resources.Msg_灯带灯光模式设置失败);
                        break;
                }

                curSelectedIndex = cbbkeycapLed.SelectedIndex;
                switch (curSelectedIndex)
                {
                    case 0:
                        // In case 0, a recommended item with Tag data sets mode 6 and then uploads
                        // the custom data. Without a recommended item, mode 0x07 is set. Mode 6 is
                        // still set when the Tag decodes to no bytes, but the upload is skipped.
                        if (_editItem.recommend_cm_id > 0)
                        {
                            if (lblKeycapLedText.Tag != null && lblKeycapLedText.Tag.ToString().Length > 0)
                            {
                                if (!AppData.TD_T300Lib.SetKeycapLedMode(6))
                                    throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                                byte[] byLedData = CommonUtil.HexToByte(lblKeycapLedText.Tag.ToString());
                                if (byLedData.Length != 0 && !AppData.TD_T300Lib.SetAllCustomKeyLed(byLedData))
                                    throw new Exception(Resources.Msg_设置自定义键帽灯光失败);
                            }

                        }
                        else
                        {
                            if (!AppData.TD_T300Lib.SetKeycapLedMode(0x07))
                                throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                        }
                        break;
                    case 1:
                        string strSelPlanName = cbbKeycapLedPlan.Text;
                        if (string.IsNullOrEmpty(strSelPlanName))
                            throw new Exception(Resources.Msg_灯带灯光方案为空);
                        //判断是否选择系统默认方案
                        if (cbbKeycapLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(HID_COM.KeycapLedModeEnumT300)))
                        {
                            // Built-in keycap modes are found by matching the displayed text to an
                            // enum description, and the enum value is sent as the mode byte.
                            Enum enumControl = EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(HID_COM.KeycapLedModeEnumT300), strSelPlanName);
                            if (!AppData.TD_T300Lib.SetKeycapLedMode((byte)(object)enumControl))
                                throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                        }
                        else //判断是否为用户自定义方案
                        {
                            string strPlanPath = AppData.KLedFilePath + AppData.KBConfigTab[_curKBIndex].name + "\\";
                            string strFilePath = strPlanPath + strSelPlanName + ".kc";
                            if (!FileHelper.IsExistFile(strFilePath))
                                throw new Exception(Resources.Msg_键帽灯光方案不存在);
                            // Mode 6 comes before the upload, as in the recommended path of case
                            // 0. The decoded bytes go to SetAllCustomKeyLed whole, without the
                            // record splitting done for TKM600.
                            if (!AppData.TD_T300Lib.SetKeycapLedMode(6))
                                throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                            byte[] byLedData = CommonUtil.HexToByte(File.ReadAllText(strFilePath));
                            if (byLedData.Length != 0 && !AppData.TD_T300Lib.SetAllCustomKeyLed(byLedData))
                                throw new Exception(Resources.Msg_设置自定义键帽灯光失败);
                        }
                        break;
                    case 2: //键帽灯关闭
                        if (!AppData.TD_T300Lib.SetKeycapLedMode(0))
                            throw new Exception(Resources.Msg_键帽灯光模式设置失败);
                        break;
                }

                if (cbbKeyboardKeyChange.SelectedIndex > 0) //改键
                {
                    if (cbbKeyboardKeyChange.SelectedIndex == 1)  //自定义方案
                    {
                        if (string.IsNullOrEmpty(cbbKeyboardKeychangePlan.Text))
                            throw new Exception(Resources.Msg_改键方案错误);
                    }
                    // The TKM300 key page of the device pages, so it marks the keys the plan changes.
                    KeyChangeTKM300 keyChange = (KeyChangeTKM300)((Drive)AppData.MAIN_FORM.GetForm(0)).GetForm(2);
                    // DicKeyFunc is a static table shared by all KeyChangeTKM300 instances, so it
                    // is built once and then reused.
                    if (KeyChangeTKM300.DicKeyFunc.Count <= 0)
                        KeyChangeTKM300.InitKeyDictionary();
                    if (cbbKeyboardKeyChange.SelectedIndex == 1)
                    {
                        // A failed load or reset returns false with no dialog from here. Settings
                        // already sent stay on the device.
                        if (!keyChange.LoadKeyChangeFile(cbbKeyboardKeychangePlan.Text))
                        {
                            return false;
                        }
                    }
                    else if (cbbKeyboardKeyChange.SelectedIndex == 2)
                    {
                        if (!keyChange.ResetKeyChange())
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Error, Resources.ContestMode_ApplyFailed + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Restyles whichever CheckBoxX raised the event, so the handler can serve several
        /// checkboxes. When enabled, the text colour follows the checked state and the normal
        /// images are restored. When disabled, the label colour is normal and the disabled images
        /// are used. The colour is set only when Enabled changes, not when the box is ticked.
        /// </summary>
        private void cbForbideAltTab_EnabledChanged(object sender, EventArgs e)
        {
            CheckBoxX cb = sender as CheckBoxX;
            if (cb.Enabled)
            {
                if (cb.Checked)
                {
                    cb.TextColor = AppData.LABEL_ENTER_COLOR;
                }
                else
                {
                    cb.TextColor = Color.White;
                }
                cb.CheckBoxImageUnChecked = Resources.checkboxuncheck;
                cb.CheckBoxImageChecked = Resources.checkboxchecked;
            }
            else
            {
                cb.TextColor = AppData.LABEL_NORMAL_COLOR;
                cb.CheckBoxImageUnChecked = Resources.checkboxdisable;
                cb.CheckBoxImageChecked = Resources.checkboxcheckeddisable;
            }
            cb.Invalidate();
        }

        /// <summary>
        /// The tips panel and the training panel take turns in the same space; lblShowTips_Click
        /// swaps them back.
        /// </summary>
        private void pbCloseTips_Click(object sender, EventArgs e)
        {
            pnTips.Visible = false;
            pnTraining.Visible = true;
        }

        private void pbCloseTips_MouseEnter(object sender, EventArgs e)
        {
            // Hover image; MouseLeave restores the other one.
            pbCloseTips.Image = Resources.关闭2;
        }

        private void pbCloseTips_MouseLeave(object sender, EventArgs e)
        {
            pbCloseTips.Image = Resources.关闭1;
        }

        private void lblShowTips_Click(object sender, EventArgs e)
        {
            pnTraining.Visible = false;
            pnTips.Visible = true;
        }

        private void lblShowTips_MouseEnter(object sender, EventArgs e)
        {
            // Changes the form's cursor, not the label's, so MouseLeave must reset it.
            this.Cursor = Cursors.Hand;
        }

        private void lblShowTips_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblToturial_Click(object sender, EventArgs e)
        {
            // The tutorial document is expected in the application's startup folder. Process.Start
            // opens it with the program the shell associates with .docx files.
            string strFilePath = Application.StartupPath + "\\PC端主播直播教程.docx";
            if (FileHelper.IsExistFile(strFilePath))
            {
                Process.Start(strFilePath);
            }
            else
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_直播教程不存在请重新安装程序);
            }
        }

        /// <summary>
        /// When switched on, the time panel is enabled and the 15-minute circle is highlighted as
        /// the default. When switched off, every highlight and the custom value are cleared.
        /// pbTraining_Click reads the choice from these highlight colours.
        /// </summary>
        private void timeSwitch_Click1(object sender, EventArgs e)
        {
            if (timeSwitch.Switch)
            {
                pnTimes.Enabled = true;
                rb15Minutes.RectColor = AppData.LABEL_ENTER_COLOR;
            }
            else
            {
                pnTimes.Enabled = false;
                rb15Minutes.RectColor = Color.White;
                rb20Minutes.RectColor = Color.White;
                rb30Minutes.RectColor = Color.White;
                rbCustomMinutes.RectColor = Color.White;
                rbCustomMinutes.Tag = "";
                lblCustomMinutes.Text = "自定义";
            }
        }

        /// <summary>
        /// Makes the circles in pnTimes act as radio buttons: every other PanelEllipse goes white
        /// and the clicked one is highlighted.
        /// </summary>
        private void rbTimeLine_Click(object sender, EventArgs e)
        {
            PanelEllipse pel = sender as PanelEllipse;
            if (pel == null) return;
            foreach (Control ctrl in pnTimes.Controls)
            {
                if (ctrl is PanelEllipse && ctrl != pel)
                {
                    (ctrl as PanelEllipse).RectColor = Color.White;
                }
            }
            pel.RectColor = AppData.LABEL_ENTER_COLOR;

            if (pel == rbCustomMinutes)
            {
                InputName fm = new InputName();
                fm.OnlyNumber = true;
                int nCustomMinutes = 0;
                // Prompts again until a valid value is entered. Cancel returns at once, leaving
                // the custom circle highlighted with its earlier Tag.
                while (true)
                {
                    if (DialogResult.OK != fm.ShowDialog(Resources.Title_InputTrainingTime)) return;
                    // Four or more characters are rejected before conversion, so "1000" never
                    // reaches the range check.
                    if (fm.FullName.Trim().Length >= 4)
                    {
                        AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_训练时间范围为3分钟至10小时);
                        continue;
                    }
                    nCustomMinutes = CommonUtil.ConvertToInt(fm.FullName);
                    // Accepts 3 to 600 minutes. For example, "45" is stored as Tag 45 and shown as
                    // 45 plus the minutes text, while "2" shows the range message and prompts
                    // again.
                    if (nCustomMinutes >= 3 && nCustomMinutes <= 600)
                    {
                        break;
                    }
                    else AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_训练时间范围为3分钟至10小时);
                }
                lblCustomMinutes.Text = nCustomMinutes.ToString() + Resources.UI_分钟;
                rbCustomMinutes.Tag = nCustomMinutes;
            }
        }

        private void cbbGameName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing or clearing the selected game raises this with index -1.
            if (cbbGameName.SelectedIndex < 0) return;
            // Assumes the combo items are in the same order as _lstContestItem.
            pbTrainingGameLogo.Image = _lstContestItem[cbbGameName.SelectedIndex].GameLogo;
            pbTraining.Focus();
        }

        private void pbPause_Click(object sender, EventArgs e)
        {
            // Toggles between Normal and Pause; any other status, such as Stop, is left alone. The
            // image shows the next action, so a paused session shows the start image.
            if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Normal)
            {
                AppData.TrainingEngine.TrainingStatus = TrainingStatusEnum.Pause;
                pbPause.Image = Resources.start2;
            }
            else
            {
                if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Pause)
                {
                    AppData.TrainingEngine.TrainingStatus = TrainingStatusEnum.Normal;
                    pbPause.Image = Resources.pause2;
                }
            }
        }

        private void pbPause_MouseEnter(object sender, EventArgs e)
        {
            // Version 2 images are the hover state and version 1 images the resting state, chosen
            // by the current status.
            if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Normal)
            {
                pbPause.Image = Resources.pause2;
            }
            else
            {
                if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Pause)
                {
                    pbPause.Image = Resources.start2;
                }
            }
        }

        private void pbPause_MouseLeave(object sender, EventArgs e)
        {
            if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Normal)
            {
                pbPause.Image = Resources.pause1;
            }
            else
            {
                if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Pause)
                {
                    pbPause.Image = Resources.start1;
                }
            }
        }

        private void pbStop_Click(object sender, EventArgs e)
        {
            // Sessions of at least 180 seconds (3 minutes) end through stopTraining. Shorter ones
            // ask first and end through exitTraining only on OK. At 150 seconds, for example, the
            // prompt appears and Cancel keeps training.
            if (AppData.TrainingEngine.RealTrainingTime.TotalSeconds >= 180.0)
            {
                stopTraining();
            }
            else
            {
                if (DialogResult.OK == AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_为记录您的数据训练时间为3分钟以上, MessageBoxButtons.OKCancel))
                {
                    exitTraining();
                }
            }
        }

        private void pbStop_MouseEnter(object sender, EventArgs e)
        {
            pbStop.Image = Resources.stop2;
        }

        private void pbStop_MouseLeave(object sender, EventArgs e)
        {
            pbStop.Image = Resources.stop1;
        }

        private void pbTraining_Click(object sender, EventArgs e)
        {
            // A new session starts only when there is no engine or the last one has stopped. At
            // least one mouse, keyboard or third device index must be non-negative.
            if ((AppData.TrainingEngine == null) || (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Stop))
            {
                if ((AppData.CurMouseIndex < 0) && (AppData.CurKBIndex < 0) && (AppData.CurPcIndex < 0))
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请连接钛度鼠标或键盘后训练);
                }
                else
                {
                    // Replaces any earlier engine. With no game selected, the mode falls back to
                    // 其它 and GameName is not set.
                    AppData.TrainingEngine = new TrainingHandle();
                    if (cbbGameName.SelectedIndex >= 0)
                    {
                        AppData.TrainingEngine.GameName = this._lstContestItem[cbbGameName.SelectedIndex].game_name;
                        AppData.TrainingEngine.GameMode = (GameModeEnum)this._lstContestItem[cbbGameName.SelectedIndex].game_type;
                    }
                    else
                    {
                        AppData.TrainingEngine.GameMode = GameModeEnum.其它;
                    }
                    // -1 marks an untimed session. When the switch is on, the duration is the Tag
                    // of the circle whose colour equals the highlight colour, and a converted
                    // value of 0 stops the start with a prompt.
                    AppData.TrainingEngine.TrainingTime = -1;
                    if (timeSwitch.Switch)
                    {
                        if (rb15Minutes.RectColor == AppData.LABEL_ENTER_COLOR)
                        {
                            AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(rb15Minutes.Tag);
                        }
                        else if (rb20Minutes.RectColor == AppData.LABEL_ENTER_COLOR)
                        {
                            AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(rb20Minutes.Tag);
                        }
                        else if (rb30Minutes.RectColor == AppData.LABEL_ENTER_COLOR)
                        {
                            AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(rb30Minutes.Tag);
                        }
                        else if (rbCustomMinutes.RectColor == AppData.LABEL_ENTER_COLOR)
                        {
                            AppData.TrainingEngine.TrainingTime = CommonUtil.ConvertToInt(rbCustomMinutes.Tag);
                        }
                        if (AppData.TrainingEngine.TrainingTime == 0)
                        {
                            AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请选择训练时长);
                            return;
                        }
                        lblTiming.Text = AppData.TrainingEngine.TrainingTime.ToString() + Resources.UI_分钟;
                    }
                    else
                    {
                        lblTiming.Text = Resources.UI_不定时;
                    }

                    // The report data types are saved to app settings before StartTraining, so
                    // they match the data this session produces.
                    CommonUtil.SetTrainingSWData();
                    #region  记录本次SW上报数据类型
                    CommonUtil.SetAppSetting("SWDataType1", ((int)AppData.ZhiboData.ZhiboDataType1).ToString());
                    CommonUtil.SetAppSetting("SWDataType2", ((int)AppData.ZhiboData.ZhiboDataType2).ToString());
                    CommonUtil.SetAppSetting("SWDataType3", ((int)AppData.ZhiboData.ZhiboDataType3).ToString());
                    CommonUtil.SetAppSetting("SWDataType4", ((int)AppData.ZhiboData.ZhiboDataType4).ToString());
                    #endregion

                    // ReceiveRealTimeData is cleared before the engine starts. The mouse tick
                    // baseline is taken right after it starts.
                    AppData.ReceiveRealTimeData = false;
                    AppData.TrainingEngine.StartTraining();
                    AppData.LastMouseTickCount = Environment.TickCount;

                    pnStartTraining.Visible = false;
                    pnNowTraining.Visible = true;
                    pbPause.Image = Resources.pause1;
                    // The game combo is locked for the session. _dtStartTime and _inTraining
                    // record that training is under way.
                    cbbGameName.Enable = false;
                    _dtStartTime = DateTime.Now;
                    _inTraining = true;
                    ActionLog.WriteActionLog(ActionLog.开始训练.FormatString(cbbGameName.Text));

                    if (AppData.MINI_FORM != null)
                    {
                        AppData.MINI_FORM.Show();
                        (AppData.MINI_FORM as zhiboForm).SetMenuStatus();
                    }

                    // The tips dialog is modal and shown after training has started, unless the
                    // setting NotShowTrainingTips is "1".
                    if (CommonUtil.GetAppSetting("NotShowTrainingTips") != "1")
                    {
                        TrainingTips tips = new TrainingTips();
                        tips.ShowDialog("", "", MessageBoxButtons.OK);
                    }
                }
            }
        }

        private void btExitTraining_CommonButtonClick(object sender, EventArgs e)
        {
            // Does nothing when no session is active. Otherwise it asks for confirmation, and
            // Cancel leaves training running.
            if ((AppData.TrainingEngine == null) || (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Stop))
            {
                return;
            }
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_退出训练不会上传数据确定放弃本次训练, MessageBoxButtons.OKCancel))
            {
                return;
            }
            exitTraining();
        }
    }
}

/*
 * Handles the contest-mode form's plan syncing, control states and applying settings to devices.
 * When the plan-fetching background worker finishes, the four stored server responses are written
 * to local plan files and added to the plan combo boxes. Switch and combo-box handlers set
 * _settingChanged and show, hide, enable or disable the dependent controls. Starting the game
 * resolves and saves the game path, launches the executable, then calls ApplySetting and
 * ApplyConfig. ApplySetting pushes mouse, keyboard and PC settings to the opened devices, using
 * the DPI level that ResponseMessge records from device replies.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DeviceManage.Controls;
using System.IO;
using KeyboardHook;
using DSAPI;
using DeviceManage.Properties;
using System.Diagnostics;
using System.ComponentModel;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class ContestMode : FormBase
    {
        /// <summary>
        /// Runs when the plan-fetching worker completes. It processes the mouse key-change,
        /// keyboard key-change, keycap LED and surround LED responses in that order, using the same
        /// pattern for each: show ret_msg for a failing code, otherwise write every valid plan to
        /// disk. _needInitPlan is cleared only when control reaches the end.
        /// </summary>
        private void bgwGetAllPlan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null response means that category was not fetched, so it is skipped without any
            // message.
            if (_joMouseKeychange != null && _joMouseKeychange.ToString() != null)
            {
                // Codes "0", "309" and "306" are all treated as non-failures and show no message.
                // Only "0" goes on to write files, so the other two leave the local plans and
                // combo box unchanged.
                if (_joMouseKeychange["ret_num"].ToString() != "0" && _joMouseKeychange["ret_num"].ToString() != "309" && _joMouseKeychange["ret_num"].ToString() != "306")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_同步鼠标改键方案失败 + _joMouseKeychange["ret_msg"].ToString());
                }
                else
                {
                    if (_joMouseKeychange["ret_num"].ToString() == "0")
                    {
                        // The list is checked both for a missing key and for a JSON null, whose
                        // text is "null". Either one means there is nothing to sync.
                        if (_joMouseKeychange["device_config_list"] != null && _joMouseKeychange["device_config_list"].ToString() != "null")
                        {
                            JsonArray jaLocallist = (JsonArray)_joMouseKeychange["device_config_list"];
                            if (jaLocallist != null && jaLocallist.Count > 0)
                            {
                                for (int i = 0; i < jaLocallist.Count; i++)
                                {
                                    JsonObject joPlanItem = (JsonObject)jaLocallist[i];
                                    // A plan is written only if it has both a name and content,
                                    // and if the name passes IsPlanFileName. Entries that fail are
                                    // skipped one by one, and the rest of the list is still
                                    // processed.
                                    if (joPlanItem["config_name"] != null && joPlanItem["config_name"].ToString() != "null" &&
                                        joPlanItem["config_content"] != null && joPlanItem["config_content"].ToString() != "null" &&
                                        IsPlanFileName(joPlanItem["config_name"].ToString()))
                                    {
                                        // Mouse key-change plans are stored directly in
                                        // KMChangeFilePath as "<name>.chg". For example, the name
                                        // "fps" gives KMChangeFilePath + "fps.chg".
                                        string planPath = AppData.KMChangeFilePath + joPlanItem["config_name"] + ".chg";
                                        if (FileHelper.IsExistFile(planPath))
                                        {
                                            // An existing file of the same name is deleted and
                                            // then rewritten, so the server content replaces the
                                            // local plan completely.
                                            File.Delete(planPath);
                                        }
                                        File.WriteAllText(planPath, joPlanItem["config_content"].ToString());
                                        // The name is added only if it is not already listed.
                                        // Repeated syncs therefore refresh the file but never
                                        // create duplicate combo entries.
                                        if (!cbbMouseKeychangePlan.Items.Contains(joPlanItem["config_name"].ToString()))
                                        {
                                            cbbMouseKeychangePlan.Items.Add(joPlanItem["config_name"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (_joKeyboardKeychange != null && _joKeyboardKeychange.ToString() != null)
            {
                if (_joKeyboardKeychange["ret_num"].ToString() != "0" && _joKeyboardKeychange["ret_num"].ToString() != "309" && _joKeyboardKeychange["ret_num"].ToString() != "306")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_同步键盘改键方案失败 + _joKeyboardKeychange["ret_msg"].ToString());
                }
                else
                {
                    if (_joKeyboardKeychange["ret_num"].ToString() == "0")
                    {
                        if (_joKeyboardKeychange["device_config_list"] != null && _joKeyboardKeychange["device_config_list"].ToString() != "null")
                        {
                            JsonArray jaLocallist = (JsonArray)_joKeyboardKeychange["device_config_list"];
                            if (jaLocallist != null && jaLocallist.Count > 0)
                            {
                                for (int i = 0; i < jaLocallist.Count; i++)
                                {
                                    JsonObject joPlanItem = (JsonObject)jaLocallist[i];
                                    if (joPlanItem["config_name"] != null && joPlanItem["config_name"].ToString() != "null" &&
                                        joPlanItem["config_content"] != null && joPlanItem["config_content"].ToString() != "null" &&
                                        IsPlanFileName(joPlanItem["config_name"].ToString()))
                                    {
                                        // Keyboard key-change plans go into a subfolder named
                                        // after the current keyboard's KBConfigTab entry, with the
                                        // extension ".kchg". This needs _curKBIndex to be a valid
                                        // index into KBConfigTab.
                                        string planPath = AppData.KMChangeFilePath + AppData.KBConfigTab[_curKBIndex].name + @"\"+ joPlanItem["config_name"] + ".kchg";
                                        if (FileHelper.IsExistFile(planPath))
                                        {
                                            File.Delete(planPath);
                                        }
                                        File.WriteAllText(planPath, joPlanItem["config_content"].ToString());
                                        if (!cbbKeyboardKeychangePlan.Items.Contains(joPlanItem["config_name"].ToString()))
                                        {
                                            cbbKeyboardKeychangePlan.Items.Add(joPlanItem["config_name"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Keycap LED plans use the same pattern as above, but their files go under
            // KLedFilePath instead.
            if (_joKeycapLed != null && _joKeycapLed.ToString() != null)
            {
                if (_joKeycapLed["ret_num"].ToString() != "0" && _joKeycapLed["ret_num"].ToString() != "309" && _joKeycapLed["ret_num"].ToString() != "306")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_同步键盘键帽方案失败 + _joKeycapLed["ret_msg"].ToString());
                    // Unlike the two key-change sections, a failure here returns at once. The
                    // surround LED section is then skipped and _needInitPlan stays unchanged.
                    return;
                }
                else
                {
                    if (_joKeycapLed["ret_num"].ToString() == "0")
                    {
                        if (_joKeycapLed["device_config_list"] != null && _joKeycapLed["device_config_list"].ToString() != "null")
                        {
                            JsonArray jaLocallist = (JsonArray)_joKeycapLed["device_config_list"];
                            if (jaLocallist != null && jaLocallist.Count > 0)
                            {
                                for (int i = 0; i < jaLocallist.Count; i++)
                                {
                                    JsonObject joPlanItem = (JsonObject)jaLocallist[i];
                                    if (joPlanItem["config_name"] != null && joPlanItem["config_name"].ToString() != "null" &&
                                        joPlanItem["config_content"] != null && joPlanItem["config_content"].ToString() != "null" &&
                                        IsPlanFileName(joPlanItem["config_name"].ToString()))
                                    {
                                        // Keycap LED plans are stored as "<name>.kc" in the
                                        // keyboard's subfolder of KLedFilePath.
                                        string planPath = AppData.KLedFilePath + AppData.KBConfigTab[_curKBIndex].name + @"\"+ joPlanItem["config_name"] + ".kc";
                                        if (FileHelper.IsExistFile(planPath))
                                        {
                                            File.Delete(planPath);
                                        }
                                        File.WriteAllText(planPath, joPlanItem["config_content"].ToString());
                                        if (!cbbKeycapLedPlan.Items.Contains(joPlanItem["config_name"].ToString()))
                                        {
                                            cbbKeycapLedPlan.Items.Add(joPlanItem["config_name"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (_joArroundLed != null && _joArroundLed.ToString() != null)
            {
                if (_joArroundLed["ret_num"].ToString() != "0" && _joArroundLed["ret_num"].ToString() != "309" && _joArroundLed["ret_num"].ToString() != "306")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_同步键盘灯带方案失败 + _joArroundLed["ret_msg"].ToString());
                    // Returning here skips the final reset of _needInitPlan, just as the keycap
                    // failure does.
                    return;
                }
                else
                {
                    if (_joArroundLed["ret_num"].ToString() == "0")
                    {
                        if (_joArroundLed["device_config_list"] != null && _joArroundLed["device_config_list"].ToString() != "null")
                        {
                            JsonArray jaLocallist = (JsonArray)_joArroundLed["device_config_list"];
                            if (jaLocallist != null && jaLocallist.Count > 0)
                            {
                                for (int i = 0; i < jaLocallist.Count; i++)
                                {
                                    JsonObject joPlanItem = (JsonObject)jaLocallist[i];
                                    if (joPlanItem["config_name"] != null && joPlanItem["config_name"].ToString() != "null" &&
                                        joPlanItem["config_content"] != null && joPlanItem["config_content"].ToString() != "null" &&
                                        IsPlanFileName(joPlanItem["config_name"].ToString()))
                                    {
                                        // Surround LED plans share the keycap folder but use the
                                        // extension ".ar".
                                        string planPath = AppData.KLedFilePath + AppData.KBConfigTab[_curKBIndex].name + @"\" + joPlanItem["config_name"] + ".ar";
                                        if (FileHelper.IsExistFile(planPath))
                                        {
                                            File.Delete(planPath);
                                        }
                                        File.WriteAllText(planPath, joPlanItem["config_content"].ToString());
                                        if (!cbbArroundLedPlan.Items.Contains(joPlanItem["config_name"].ToString()))
                                        {
                                            cbbArroundLedPlan.Items.Add(joPlanItem["config_name"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This is reached only when neither LED section returned early. The mouse and keyboard
            // sections reach it even after showing a failure message.
            _needInitPlan = false;
        }
        
        /// <summary>
        /// Marks the settings as changed and refreshes which mouse controls are enabled, based on
        /// the new switch state.
        /// </summary>
        private void switchMouse_Click1(object sender, EventArgs e)
        {
            _settingChanged = true;
            SetMouseSettingStatus();
        }

        /// <summary>
        /// Accepts only a bare file name. Any character from Path.GetInvalidFileNameChars, which
        /// includes the path separators on Windows, rejects it, so a name like "a\b" cannot create
        /// a subpath. "." and ".." contain no invalid characters and are rejected explicitly. Null
        /// or empty names also fail.
        /// </summary>
        private static bool IsPlanFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Marks the settings as changed and refreshes which keyboard controls are enabled.
        /// </summary>
        private void switchKeyboard_Click1(object sender, EventArgs e)
        {
            _settingChanged = true;
            SetKeyboardSettingStatus();
        }

        /// <summary>
        /// Enables the mouse controls only when switchMouse is itself enabled and switched on. A
        /// disabled switch forces everything off, whatever its Switch value is.
        /// </summary>
        private void SetMouseSettingStatus()
        {
            bool isEnable = false;
            if (switchMouse.Enabled)
            {
                isEnable = switchMouse.Switch;
            }
            // Only Label children of pnMouse are toggled here. The custom combo boxes below use
            // their own Enable property instead of Control.Enabled.
            foreach (Control ctl in pnMouse.Controls)
            {
                if(ctl is Label)
                {
                    ctl.Enabled = isEnable;
                }
            }
            // The state of cbbMouseRerate stands for the whole group. When it already equals
            // isEnable, none of the other combo boxes are set.
            if (cbbMouseRerate.Enable != isEnable)
            {
                cbbMouseRerate.Enable = isEnable;
                cbbMouseDpi.Enable = isEnable;
                cbbMouseLed.Enable = isEnable;
                cbbMouseKeyChange.Enable = isEnable;
                cbbMouseKeychangePlan.Enable = isEnable;
            }
        }

        /// <summary>
        /// Does the same as SetMouseSettingStatus for the keyboard panel. It gates on
        /// switchKeyboard and toggles the Label children of pnKeyboard.
        /// </summary>
        private void SetKeyboardSettingStatus()
        {
            bool isEnable = false;
            if (switchKeyboard.Enabled)
            {
                isEnable = switchKeyboard.Switch;
            }
            foreach (Control ctl in pnKeyboard.Controls)
            {
                if (ctl is Label)
                {
                    ctl.Enabled = isEnable;
                }
            }
            // cbbKeyRerate stands for the whole group. The four shortcut-blocking check boxes are
            // standard controls, so they use Enabled rather than Enable.
            if (cbbKeyRerate.Enable != isEnable)
            {
                cbbKeyRerate.Enable = isEnable;
                cbbRepeatSpeed.Enable = isEnable;
                cbbRushMode.Enable = isEnable;
                cbbArroundLed.Enable = isEnable;
                cbbArroundLedPlan.Enable = isEnable;
                cbbkeycapLed.Enable = isEnable;
                cbbKeycapLedPlan.Enable = isEnable;
                cbbKeyboardKeyChange.Enable = isEnable;
                cbbKeyboardKeychangePlan.Enable = isEnable;
                cbForbideAltF4.Enabled = isEnable;
                cbForbideAltTab.Enabled = isEnable;
                cbForbideShiftTab.Enabled = isEnable;
                cbForbideWindows.Enabled = isEnable;
            }
        }

        /// <summary>
        /// Index 1 is the choice that uses a saved plan. Only then is the plan combo box shown;
        /// every other index hides it.
        /// </summary>
        private void cbbMouseKeyChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            _settingChanged = true;
            if (cbbMouseKeyChange.SelectedIndex == 1)
            {
                cbbMouseKeychangePlan.Visible = true;
            }
            else
            {
                cbbMouseKeychangePlan.Visible = false;
            }
        }

        /// <summary>
        /// When index 1 is chosen and no plan is selected, the plan box's text is cleared before it
        /// is shown, so it appears empty instead of showing leftover text.
        /// </summary>
        private void cbbArroundLed_SelectedIndexChanged(object sender, EventArgs e)
        {
            _settingChanged = true;
            if (cbbArroundLed.SelectedIndex == 1)
            {
                if (cbbArroundLedPlan.SelectedIndex < 0)
                {
                    cbbArroundLedPlan.Text = "";
                }
                cbbArroundLedPlan.Visible = true;
            }
            else
            {
                cbbArroundLedPlan.Visible = false;
            }
        }

        /// <summary>
        /// Uses the same show-and-clear logic as the surround LED handler, applied to the keycap
        /// LED plan box.
        /// </summary>
        private void cbbkeycapLed_SelectedIndexChanged(object sender, EventArgs e)
        {
            _settingChanged = true;
            if (cbbkeycapLed.SelectedIndex == 1)
            {
                if (cbbKeycapLedPlan.SelectedIndex < 0)
                {
                    cbbKeycapLedPlan.Text = "";
                }
                cbbKeycapLedPlan.Visible = true;
            }
            else
            {
                cbbKeycapLedPlan.Visible = false;
            }
        }

        /// <summary>
        /// Uses the same show-and-clear logic for the keyboard key-change plan box.
        /// </summary>
        private void cbbKeyboardKeyChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            _settingChanged = true;
            if (cbbKeyboardKeyChange.SelectedIndex == 1)
            {
                if (cbbKeyboardKeychangePlan.SelectedIndex < 0)
                {
                    cbbKeyboardKeychangePlan.Text = "";
                }
                cbbKeyboardKeychangePlan.Visible = true;
            }
            else
            {
                cbbKeyboardKeychangePlan.Visible = false;
            }
        }

        /// <summary>
        /// Shared handler for the other setting combo boxes. It records the change and moves focus
        /// to btSave.
        /// </summary>
        private void cbbCommon_SelectedIndexChanged(object sender, EventArgs e)
        {
            _settingChanged = true;
            btSave.Focus();
        }

        /// <summary>
        /// Makes sure a game path exists, launches the game, and only then applies the settings and
        /// configuration. Any return before the launch leaves the devices unchanged.
        /// </summary>
        private void btStartGame_CommonButtonClick(object sender, EventArgs e)
        {
            // An empty path label means no game has been set yet. The user is asked for one, and
            // cancelling or choosing nothing ends the click with no launch.
            if (string.IsNullOrEmpty(lblGamePath.Text))
            {
                SetGamePath f = new SetGamePath();
                if (DialogResult.OK == f.ShowDialog("", "", MessageBoxButtons.OKCancel))
                {
                    if (!string.IsNullOrEmpty(f.SelectedPath))
                    {
                        lblGamePath.Text = f.SelectedPath;
                        ModifyGamePathLocation();
                        _editItem.game_path = f.SelectedPath;
                        // The chosen path is saved under a key made from the contest-mode id. For
                        // example, cm_id 12 gives the key "gamepath_12".
                        CommonUtil.SetAppSetting("gamepath_" + _editItem.cm_id.ToString(), _editItem.game_path);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // The existence check uses _editItem.game_path rather than the label text. If the file
            // is missing, the user is told and neither ApplySetting nor ApplyConfig runs.
            if (FileHelper.IsExistFile(_editItem.game_path))
            {
                Process process = Process.Start(_editItem.game_path);
            }
            else
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_游戏文件已不存在请重新设置);
                return;
            }

            // ApplyConfig runs whatever ApplySetting returns. ApplySetting reports its own
            // failures through a message box.
            ApplySetting();
            ApplyConfig();

        }

        private void pbBack_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pbBack_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only responses with command byte 0x93 are handled. They store the device's reported DPI
        /// level in _msDpiLevel, which the game-custom DPI branch of ApplySetting reads. All other
        /// responses are ignored.
        /// </summary>
        public override void ResponseMessge(DeviceManage.model.MessageEventArgs e)
        {
            byte type = e.CmdResponse;
            switch (type)
            {
                case 0x93:
                    {
                        _msDpiLevel = e.DpiLevel;
                        break;
                    }
            }
        }

        /// <summary>
        /// Applies the selected mouse, keyboard and PC settings to the devices. It returns false
        /// after the first failure, restoring the default cursor on every exit path. Any exception,
        /// including the PC fan open failure, is caught below and shown as an apply-failed error.
        /// </summary>
        private bool ApplySetting()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Mouse settings apply only when the switch is on, a mouse is selected and its
                // device is open. Otherwise the whole mouse block is skipped without failing.
                if (switchMouse.Switch && AppData.CurMouseIndex >= 0 && AppData.Td_mouse.IsDeviceOpened())
                {
                    int nDpiIndex = cbbMouseDpi.SelectedIndex;
                    // Without a recommended entry, the DPI list has one item fewer, so the index
                    // is shifted up. For example, with recommend_cm_id 0, selection 1 becomes case
                    // 2 and sets gear 1, while selection 0 becomes case 1, which has no branch and
                    // writes nothing.
                    if (_editItem.recommend_cm_id <= 0)
                        nDpiIndex++;
                    switch (nDpiIndex)
                    {
                        case 0://游戏自定义
                            {
                                // The game's DPI is stored in the label's Tag. A value of zero or
                                // below skips the write entirely.
                                int gameDpi = CommonUtil.ConvertToInt(lblMouseDpiText.Tag);
                                if (gameDpi > 0)
                                {
                                    // With no level reported yet, the code falls back to gear 1
                                    // and makes it current before writing the value.
                                    if (_msDpiLevel <= 0)
                                    {
                                        _msDpiLevel = 1;
                                        AppData.Td_mouse.SetDpiCurrentGear((byte)_msDpiLevel);
                                    }
                                    if (AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG301
                                        || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG100
                                        || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG101 ||
                                         AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG301PLUS)
                                    {
                                        // These models take a position in m_SG301DpiGear, not a
                                        // raw DPI. A match at array index 0 writes 1 to the current gear. If
                                        // gameDpi is not in the table, nothing is written.
                                        for (int i = 0; i < MouseSensitivity.m_SG301DpiGear.Length; i++)
                                        {
                                            if (MouseSensitivity.m_SG301DpiGear[i] == gameDpi)
                                            {
                                                AppData.Td_mouse.SetDpiGearValue((byte)_msDpiLevel, (UInt16)(i + 1));
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other models take the raw DPI. For example, gameDpi 1600
                                        // writes 1600 to the current gear level.
                                        AppData.Td_mouse.SetDpiGearValue((byte)_msDpiLevel, (ushort)gameDpi);
                                    }
                                }
                                break;
                            }
                        case 2:
                            {
                                AppData.Td_mouse.SetDpiCurrentGear(1);
                                break;
                            }
                        case 3:
                            {
                                AppData.Td_mouse.SetDpiCurrentGear(2);
                                break;
                            }
                        case 4:
                            {
                                AppData.Td_mouse.SetDpiCurrentGear(3);
                                break;
                            }
                        case 5:
                            {
                                AppData.Td_mouse.SetDpiCurrentGear(4);
                                break;
                            }

                    }

                    // The report rate is parsed from the label's text, ignoring case, after
                    // removing "hz". For example, "1000Hz" becomes "1000hz", then "1000", giving
                    // 1000.
                    int rerate = CommonUtil.ConvertToInt(lblMouseRerate.Text.ToLower().Replace("hz", ""));
                    if (rerate > 0)
                    {
                        AppData.Td_mouse.SetReturnRate((ushort)rerate);
                    }
                    else
                    {
                        // A rate of zero or below ends the apply with false and no message. LED
                        // and key-change settings are not applied.
                        this.Cursor = Cursors.Default;
                        return false;
                    }

                    // Case 0 sets a static colour, case 2 turns the LED off, and case 1 leaves the
                    // LED as it is.
                    switch (cbbMouseLed.SelectedIndex)
                    {
                        case 0:
                            {
                                // The colour is taken as the first three bytes of the hex string
                                // in the Tag, used as red, green and blue.
                                if (lblMouseLedText.Tag != null && lblMouseLedText.Tag.ToString().Length > 0)
                                {
                                    byte[] colorBuff = CommonUtil.HexToByte(lblMouseLedText.Tag.ToString());
                                    Color c = Color.FromArgb(colorBuff[0], colorBuff[1], colorBuff[2]);
                                    AppData.Td_mouse.SetLedMode((byte)eMouseLightType.STATIC_MODE);
                                    AppData.Td_mouse.SetLedColor(c);
                                }
                                break;
                            }
                        case 2:
                            {
                                AppData.Td_mouse.SetLedMode((byte)eMouseLightType.CLOSED_MODE);
                                break;
                            }
                    }

                    switch (cbbMouseKeyChange.SelectedIndex)
                    {
                        case 0:
                            {
                                break;
                            }
                        case 1:
                            {
                                // The plan name is the combo box's text, and its file must exist
                                // in KMChangeFilePath with a ".chg" extension before it is loaded.
                                string filePath = cbbMouseKeychangePlan.Text;
                                if (!string.IsNullOrEmpty(filePath) && FileHelper.IsExistFile(AppData.KMChangeFilePath + filePath + ".chg"))
                                {
                                    // If loading fails, false is returned without a message box.
                                    if (!KeyMouseChange.LoadKeyChangeFile(filePath))
                                    {
                                        this.Cursor = Cursors.Default;
                                        return false;
                                    }
                                }
                                else
                                {
                                    AppData.CustomMessageBox.ShowDialog(Resources.Info,Resources.ContestMode_ApplyFailed+ Resources.Msg_改键方案文件不存在);
                                    this.Cursor = Cursors.Default;
                                    return false;
                                }
                                break;
                            }
                        case 2:
                            {
                                // Replaces the engine with a new KeyMouseChange instance.
                                AppData.KeyMouseChangeEngine = new KeyMouseChange();
                                break;
                            }
                    }
                }
                // Keyboard settings are handled per model. Only TKM600 and TKM300 have appliers;
                // other models apply nothing and do not fail.
                if (switchKeyboard.Switch && _curKBIndex >= 0)
                {
                    switch (AppData.KBConfigTab[_curKBIndex].model)
                    {
                        case KeyboardModel.TKM600:
                            if(!ApplyTKM600Setting())
                            {
                                this.Cursor = Cursors.Default;
                                return false;
                            }
                            break;
                        case KeyboardModel.TKM300:
                            if (!ApplyTKM300Setting())
                            {
                                this.Cursor = Cursors.Default;
                                return false;
                            }
                            break;
                    }
                }
                // The PC LED applies only when the switch is on, a PC device is selected and an
                // LED mode is chosen.
                if (switchPC.Switch && AppData.CurPcIndex >= 0 && cbbPcLed.SelectedIndex >= 0)
                {
                    // The fan driver is created and opened again when missing or closed. If
                    // opening fails, the exception jumps to the catch block, where it is shown as
                    // an apply failure.
                    if (AppData.Td_PcFan == null || !AppData.Td_PcFan.IsDeviceOpened())
                    {
                        AppData.Td_PcFan = new TDPcFanDrive(AppData.PCConfigTab[AppData.CurPcIndex].vid, AppData.PCConfigTab[AppData.CurPcIndex].pid);
                        if (!AppData.Td_PcFan.OpenHidCom())
                        {
                            throw new Exception(Resources.Msg_请检查是否有开启电脑助手软件);
                        }
                    }
                    // The selected index is passed directly as the LED mode byte, so the order of
                    // the items must match the device's mode numbers.
                    AppData.Td_PcFan.SetLedMode((byte)cbbPcLed.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                // Any exception from a device call shows its message after the apply-failed prefix
                // and ends with false.
                AppData.CustomMessageBox.ShowDialog(Resources.Error, Resources.ContestMode_ApplyFailed + ex.Message);
                this.Cursor = Cursors.Default;
                return false;
            }
            this.Cursor = Cursors.Default;
            return true;
        }
    }
}

/*
 * Two handlers on the contest-mode form: one opens the detail panel for a new game with default
 * device settings, and the other asks a server to reset a saved game's settings and then loads the
 * reply into the same controls. Adding needs at least one device index that is not negative and a
 * path confirmed in SetGamePath. It then resets the combos, checkboxes, switches and program
 * slots, connects mouse and keyboard, and enables each device section by its index. Resetting
 * needs a login id, positive recommend_cm_id and cm_id, and an OK from the user. For each of the
 * mouse, keyboard and PC blocks in the reply it either copies server values or falls back to fixed
 * defaults. Both handlers share _editItem and _curKBIndex, and both finish by setting
 * _settingChanged to false.
 */
using DevComponents.DotNetBar.Controls;
using DeviceManage.Controls;
using HID_COM;
using NetServ.Net.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class ContestMode : FormBase
    {
        /// <summary>
        /// Only a ContestItem sender is accepted; it is stored in _editItem, which
        /// lblResetSetting_Click later reads, and any other sender returns with nothing changed.
        /// </summary>
        private void GameItem_Add(object sender, EventArgs e)
        {
            _editItem = sender as ContestItem;

            if (_editItem == null)
            {
                return;
            }

            // The add is refused only when mouse, keyboard and PC indices are all negative, so a
            // single connected device is enough to continue.
            if (AppData.CurMouseIndex < 0 && _curKBIndex < 0 && AppData.CurPcIndex < 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_您暂未连接钛度设备);
                return;
            }

            SetGamePath frm = new SetGamePath();

            // Any result other than OK, such as Cancel or closing the dialog, abandons the add
            // before any control is touched; on OK the chosen path is read from SelectedPath
            // further down.
            if (frm.ShowDialog(string.Empty, string.Empty, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // Visibility is driven by Tag: controls tagged "1" are shown, those tagged "2" are
            // hidden, and controls with any other tag or none are left alone. A Panel directly
            // inside pnOverview is searched one level down instead of being toggled itself, so its
            // own Tag is ignored and more deeply nested controls are not reached.
            foreach (Control ctl in pnOverview.Controls)
            {
                if (ctl is Panel)
                {
                    foreach (Control item in ctl.Controls)
                    {
                        if (item.Tag != null && item.Tag.ToString() == "1")
                        {
                            item.Visible = true;
                        }
                        else if (item.Tag != null && item.Tag.ToString() == "2")
                        {
                            item.Visible = false;
                        }
                    }
                }
                else
                {
                    if (ctl.Tag != null && ctl.Tag.ToString() == "1")
                    {
                        ctl.Visible = true;
                    }
                    else if (ctl.Tag != null && ctl.Tag.ToString() == "2")
                    {
                        ctl.Visible = false;
                    }
                }
            }

            // The editable textbox is cleared together with the label because the textbox is the
            // one made visible at the end of this method.
            tbGameName.Text = string.Empty;
            lblGameName.Text = string.Empty;
            lblGamePath.Text = frm.SelectedPath;
            ModifyGamePathLocation();

            // The DPI list is rebuilt to its five base entries because a reset may have inserted a
            // recommended entry at index 0; without clearing, that entry would stay and shift
            // every index by one.
            cbbMouseDpi.Items.Clear();
            cbbMouseDpi.Items.Add(Properties.Resources.UI_鼠标当前设置);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_一档);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_二档);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_三档);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_四档);

            // Defaults are set by position, so they depend on the item order in each list; for
            // example index 2 of cbbMouseRerate is its third entry. The plan combos are hidden
            // because their parent selections start at index 0.
            cbbMouseDpi.SelectedIndex = 0;
            cbbMouseRerate.SelectedIndex = 2;
            cbbMouseLed.SelectedIndex = 0;
            cbbMouseKeyChange.SelectedIndex = 0;
            cbbMouseKeychangePlan.Visible = false;
            cbbKeyRerate.SelectedIndex = 3;
            cbbRepeatSpeed.SelectedIndex = 0;
            cbbRushMode.SelectedIndex = 1;
            cbbArroundLed.SelectedIndex = 0;
            cbbArroundLedPlan.Visible = false;
            cbbkeycapLed.SelectedIndex = 0;
            cbbKeycapLedPlan.Visible = false;
            cbbKeyboardKeyChange.SelectedIndex = 0;
            cbbKeyboardKeychangePlan.Visible = false;
            lblMouseDpiText.Tag = lblMouseLedText.Tag = lblArroundLedText.Tag = lblKeycapLedText.Tag = null;
            cbForbideAltF4.Checked = false;
            cbForbideAltTab.Checked = false;
            cbForbideShiftTab.Checked = false;
            cbForbideWindows.Checked = false;
            // All three switches start on; a missing device later disables its switch but leaves
            // the Switch value true.
            switchMouse.Switch = true;
            switchKeyboard.Switch = true;
            switchPC.Switch = true;
            // The PC lighting list is filled only when a PC device was present at load.
            cbbPcLed.SelectedIndex = cbbPcLed.Items.Count > 2 ? 2 : -1;
            lblProgram1.Text = string.Empty;
            lblProgram2.Text = string.Empty;
            lblProgram3.Text = string.Empty;
            rbOpenProgram1.Checked = true;
            rbOpenProgram2.Checked = true;
            rbOpenProgram3.Checked = true;
            tbUrl1.Text = string.Empty;
            tbUrl2.Text = string.Empty;
            tbUrl3.Text = string.Empty;
            // ConnectMouse runs before CurMouseIndex is read again, so the enable state below uses
            // the index after connecting, not the one tested at the start of the method.
            CommonUtil.ConnectMouse();

            if (AppData.CurMouseIndex < 0)
            {
                lblMouse.Enabled = false;
                switchMouse.Enabled = false;
            }
            else
            {
                lblMouse.Enabled = true;
                switchMouse.Enabled = true;
            }

            SetMouseSettingStatus();
            CommonUtil.ConnectKeyboard();

            // _curKBIndex is only ever lowered here: a negative AppData.CurKBIndex forces it to
            // -1, otherwise it keeps whatever value it already had.
            if (AppData.CurKBIndex < 0)
            {
                _curKBIndex = -1;
            }

            if (_curKBIndex < 0)
            {
                lblKeyboard.Enabled = false;
                switchKeyboard.Enabled = false;
            }
            else
            {
                lblKeyboard.Enabled = true;
                switchKeyboard.Enabled = true;
            }

            SetKeyboardSettingStatus();


            // The PC has no connect call in this handler, so its section depends on
            // AppData.CurPcIndex as it already stands.
            if (AppData.CurPcIndex < 0)
            {
                switchPC.Enabled = false;
            }
            else
            {
                switchPC.Enabled = true;
            }

            // Because switchPC.Switch was just set true, this test comes down to whether a PC
            // index exists; the PC label, lighting label and lighting combo follow it together.
            if (switchPC.Enabled && switchPC.Switch)
            {
                lblPc.Enabled = true;
                label5.Enabled = true;
                lblPcLed.Enabled = true;
                cbbPcLed.Enable = true;
            }
            else
            {
                lblPc.Enabled = false;
                label5.Enabled = false;
                lblPcLed.Enabled = false;
                cbbPcLed.Enable = false;
            }

            // The view switches from the game list to the detail panel, shows the editable name
            // box instead of the label, and hides the reset link, which has no saved game to
            // restore yet.
            pbGameLogo.Image = Properties.Resources.GAME_logo;
            tbGameName.Visible = true;
            lblGameName.Visible = false;
            lblResetSetting.Visible = false;
            pnGameList.Visible = false;
            pnGameDetail.Visible = true;
            _settingChanged = false;
            ActionLog.WriteActionLog(ActionLog.竞技模式_添加游戏.FormatString());
        }

        /// <summary>
        /// Restores a saved game's settings from the server. It stops silently without a login id,
        /// without a positive recommend_cm_id or cm_id, or when the user does not confirm. A null
        /// reply or a literal "null" reply also stops silently. A non-zero ret_num shows ret_msg
        /// after the RestoreFailed text. Only a successful reply changes the controls.
        /// </summary>
        private void lblResetSetting_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请先进行登录);
                return;
            }

            if (_editItem.recommend_cm_id <= 0)
            {
                return;
            }
            if (_editItem.cm_id <= 0)//游戏还未添加的不能恢复设置
            {
                return;
            }

            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(Properties.Resources.Confirm, Properties.Resources.Msg_您确定要恢复到此模式的默认设置吗, MessageBoxButtons.OKCancel))
            {
                return;
            }

            // Example: open_id "abc" and cm_id 12 give "open_id=abc&cm_id=12"; a PC pid of 6699 is
            // then appended as its uppercase hex "1A2B".
            string param = string.Format("open_id={0}&cm_id={1}", AppData.LoginOpenID, _editItem.cm_id);
            // Mouse, keyboard and PC models are sent only when those devices are present.
            if (AppData.CurMouseIndex >= 0)
            {
                param += "&ms_device_model=" + AppData.MouseConfigTab[AppData.CurMouseIndex].model.ToString();
            }

            if (_curKBIndex >= 0)
            {
                param += "&kb_device_model=" + AppData.KBConfigTab[_curKBIndex].model.ToString();
            }

            if (AppData.CurPcIndex >= 0)
            {
                param += "&pc_device_model=" + AppData.PCConfigTab[AppData.CurPcIndex].pid.ToString("X");
            }

            JsonObject data = CommonUtil.GetDataFromServer("https://api.gamegear.example/api_new/website/api.php/v3_1/contest/resetContestConfig", param);

            if (data == null || data.ToString() == "null")
            {
                return;
            }

            // ret_num is compared as text, so only the exact string "0" counts as success.
            if (data["ret_num"].ToString() != "0")
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Error, Properties.Resources.RestoreFailed + data["ret_msg"].ToString());
                return;
            }

            // The list goes back to its five base entries before the optional recommended entry is
            // inserted, so repeated resets never stack recommended entries.
            cbbMouseDpi.Items.Clear();
            cbbMouseDpi.Items.Add(Properties.Resources.UI_鼠标当前设置);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_一档);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_二档);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_三档);
            cbbMouseDpi.Items.Add(Properties.Resources.UI_四档);
            
            // The server's game name goes to the label, the textbox and _editItem, so all three
            // hold the same value.
            lblGameName.Text = data["game_name"].ToString();
            tbGameName.Text = lblGameName.Text;
            _editItem.game_name = lblGameName.Text;

            JsonObject mconfig = data["ms_config_info"] as JsonObject;

            if (mconfig != null)
            {
                // A switch flag is on when its text is "true" in any letter case or exactly "1";
                // every other value turns it off. The keyboard and PC blocks use the same rule.
                if (mconfig["ms_switch"].ToString().ToLower() == "true" || mconfig["ms_switch"].ToString() == "1")
                {
                    switchMouse.Switch = true;
                }
                else
                {
                    switchMouse.Switch = false;
                }

                // The rate is chosen by display text with "Hz" appended, for example report_rate
                // 1000 becomes "1000Hz", rather than by index.
                cbbMouseRerate.Text = mconfig["report_rate"].ToString() + "Hz";
                lblMouseRerate.Text = cbbMouseRerate.Text;

                // With the recommended entry inserted at index 0, the server's dpi value indexes
                // the list directly; without it, the value is reduced by one. In both cases dpi 2
                // selects the UI_一档 entry, and dpi 0 selects the recommended entry only when that
                // entry exists.
                if (_editItem.recommend_cm_id > 0)
                {
                    cbbMouseDpi.Items.Insert(0, mconfig["dpi_value"].ToString() + "(" + Properties.Resources.UI_推荐 + ")");
                    cbbMouseDpi.SelectedIndex = CommonUtil.ConvertToInt(mconfig["dpi"]);
                }
                else
                {
                    cbbMouseDpi.SelectedIndex = CommonUtil.ConvertToInt(mconfig["dpi"]) - 1;

                    if (cbbMouseDpi.SelectedIndex < 0)
                    {
                        cbbMouseDpi.SelectedIndex = 0;
                    }
                }

                lblMouseDpi.Text = cbbMouseDpi.Text;
                // The lighting and key-change fields are list indices taken straight from the
                // server, and each label copies its combo's text after the selection.
                cbbMouseLed.SelectedIndex = CommonUtil.ConvertToInt(mconfig["lamp_bar_light"]);
                lblMouseLed.Text = cbbMouseLed.Text;
                cbbMouseKeyChange.SelectedIndex = CommonUtil.ConvertToInt(mconfig["change_key"]);

                // Key-change index 1 means a named plan is used, so the label shows the plan name
                // instead of the mode text.
                if (cbbMouseKeyChange.SelectedIndex == 1)
                {
                    cbbMouseKeychangePlan.Text = mconfig["change_key_config_name"].ToString();
                    lblMouseKeyChange.Text = cbbMouseKeychangePlan.Text;
                }
                else
                {
                    lblMouseKeyChange.Text = cbbMouseKeyChange.Text;
                }
            }
            else
            {
                // Without ms_config_info the mouse switch is on only if a mouse index exists. The
                // rate takes the last list entry, lighting takes index 1, and key change takes
                // index 0. When recommend_cm_id is positive, a fixed "1500" recommended DPI entry
                // is inserted at the top.
                switchMouse.Switch = AppData.CurMouseIndex < 0 ? false : true;
                cbbMouseRerate.SelectedIndex = cbbMouseRerate.Items.Count - 1;
                lblMouseRerate.Text = cbbMouseRerate.Text;
                if (_editItem.recommend_cm_id > 0)
                {
                    cbbMouseDpi.Items.Insert(0, "1500(" + Properties.Resources.UI_推荐 + ")");
                }
                cbbMouseDpi.SelectedIndex = 0;
                lblMouseDpi.Text = cbbMouseDpi.Text;
                cbbMouseLed.SelectedIndex = 1;
                lblMouseLed.Text = cbbMouseLed.Text;
                cbbMouseKeyChange.SelectedIndex = 0;
                lblMouseKeyChange.Text = cbbMouseKeyChange.Text;
            }

            JsonObject kconfig = data["kb_config_info"] as JsonObject;

            if (kconfig != null)
            {
                if (kconfig["kb_switch"].ToString().ToLower() == "true" || kconfig["kb_switch"].ToString() == "1")
                {
                    switchKeyboard.Switch = true;
                }
                else
                {
                    switchKeyboard.Switch = false;
                }

                // Polling rate is matched by text with "Hz" appended, the same way as the mouse
                // report rate.
                cbbKeyRerate.Text = kconfig["polling_rate"].ToString() + "Hz";
                lblKeyRerate.Text = cbbKeyRerate.Text;
                cbbRepeatSpeed.SelectedIndex = CommonUtil.ConvertToInt(kconfig["repeat_speed"]);
                lblRepeatSpeed.Text = cbbRepeatSpeed.Text;
                // conflict_mode counts from 1, so a value of 2 selects index 1.
                cbbRushMode.SelectedIndex = CommonUtil.ConvertToInt(kconfig["conflict_mode"]) - 1;
                lblRushMode.Text = cbbRushMode.Text;

                // ban_keys is a comma-separated list of codes: 1 is Alt+Tab, 2 is Alt+F4, 3 is the
                // Windows key and 4 is Shift+Tab. Contains matches whole elements, so "1,3" checks
                // Alt+Tab and Windows, and the label lists their texts in that order once the
                // trailing comma is trimmed.
                string[] banKeys = kconfig["ban_keys"].ToString().Split(',');
                lblForbideKey.Text = string.Empty;

                if (banKeys.Contains("1"))
                {
                    lblForbideKey.Text += cbForbideAltTab.Text + ",";
                    cbForbideAltTab.Checked = true;
                }
                else
                {
                    cbForbideAltTab.Checked = false;
                }

                if (banKeys.Contains("2"))
                {
                    lblForbideKey.Text += cbForbideAltF4.Text + ",";
                    cbForbideAltF4.Checked = true;
                }
                else
                {
                    cbForbideAltF4.Checked = false;
                }

                if (banKeys.Contains("3"))
                {
                    lblForbideKey.Text += cbForbideWindows.Text + ",";
                    cbForbideWindows.Checked = true;
                }
                else
                {
                    cbForbideWindows.Checked = false;
                }

                if (banKeys.Contains("4"))
                {
                    lblForbideKey.Text += cbForbideShiftTab.Text + ",";
                    cbForbideShiftTab.Checked = true;
                }
                else
                {
                    cbForbideShiftTab.Checked = false;
                }

                lblForbideKey.Text = lblForbideKey.Text.TrimEnd(',');
                cbbArroundLed.SelectedIndex = CommonUtil.ConvertToInt(kconfig["lamp_bar_light"]);

                // Lamp-bar index 1 means a named plan. A name already in the plan list is used as
                // it is. Otherwise the name is read as an enum description for the keyboard model:
                // ArroundLedModeEnum for TKM600 and ArroundLedModeEnumT300 for TKM300. It is then
                // shown in the current UI culture, and any other model leaves the text unchanged.
                if (cbbArroundLed.SelectedIndex == 1)
                {
                    if (cbbArroundLedPlan.Items.Contains(kconfig["lamp_bar_config_name"].ToString()))
                    {
                        cbbArroundLedPlan.Text = kconfig["lamp_bar_config_name"].ToString();
                    }
                    else
                    {
                        try
                        {
                            switch (AppData.KBConfigTab[_curKBIndex].model)
                            {
                                case KeyboardModel.TKM600:
                                    if (cbbArroundLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(ArroundLedModeEnum)))
                                    {
                                        cbbArroundLedPlan.Text = EnumExtensions.EnumItemDescriptionAttribute.GetDisplayValue(EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(ArroundLedModeEnum), kconfig["lamp_bar_config_name"].ToString()), typeof(ArroundLedModeEnum), Thread.CurrentThread.CurrentUICulture);
                                    }
                                    break;
                                case KeyboardModel.TKM300:
                                    cbbArroundLedPlan.Text = EnumExtensions.EnumItemDescriptionAttribute.GetDisplayValue(EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(ArroundLedModeEnumT300), kconfig["lamp_bar_config_name"].ToString()), typeof(ArroundLedModeEnumT300), Thread.CurrentThread.CurrentUICulture);
                                    break;
                            }
                        }
                        catch
                        {

                        }
                    }

                    lblArroundLed.Text = cbbArroundLedPlan.Text;
                }
                else
                {
                    lblArroundLed.Text = cbbArroundLed.Text;
                }

                // The keycap lighting follows the same pattern as the lamp bar, using
                // KeyLedModeEnum for TKM600 and KeycapLedModeEnumT300 for TKM300.
                cbbkeycapLed.SelectedIndex = CommonUtil.ConvertToInt(kconfig["keycap_light"]);

                if (cbbkeycapLed.SelectedIndex == 1)
                {
                    if (cbbKeycapLedPlan.Items.Contains(kconfig["keycap_light_config_name"].ToString()))
                    {
                        cbbKeycapLedPlan.Text = kconfig["keycap_light_config_name"].ToString();
                    }
                    else
                    {
                        try
                        {
                            switch (AppData.KBConfigTab[_curKBIndex].model)
                            {
                                case KeyboardModel.TKM600:
                                    if (cbbKeycapLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(KeyLedModeEnum)))
                                    {
                                        cbbKeycapLedPlan.Text = EnumExtensions.EnumItemDescriptionAttribute.GetDisplayValue(EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(KeyLedModeEnum), kconfig["keycap_light_config_name"].ToString()), typeof(KeyLedModeEnum), Thread.CurrentThread.CurrentUICulture);
                                    }
                                    break;
                                case KeyboardModel.TKM300:
                                    if (cbbKeycapLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(KeycapLedModeEnumT300)))
                                    {
                                        cbbKeycapLedPlan.Text = EnumExtensions.EnumItemDescriptionAttribute.GetDisplayValue(EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(KeycapLedModeEnumT300), kconfig["keycap_light_config_name"].ToString()), typeof(KeycapLedModeEnumT300), Thread.CurrentThread.CurrentUICulture);
                                    }
                                    break;
                            }
                        }
                        catch
                        {

                        }
                    }
                    
                    lblKeycapLed.Text = cbbKeycapLedPlan.Text;
                }
                else
                {
                    lblKeycapLed.Text = cbbkeycapLed.Text;
                }

                // Keyboard key change works like the mouse one: index 1 shows the named plan, any
                // other index shows the mode text.
                cbbKeyboardKeyChange.SelectedIndex = CommonUtil.ConvertToInt(kconfig["change_key"]);

                if (cbbKeyboardKeyChange.SelectedIndex == 1)
                {
                    cbbKeyboardKeychangePlan.Text = kconfig["change_key_config_name"].ToString();
                    lblKeyboardKeyChange.Text = cbbKeyboardKeychangePlan.Text;
                }
                else
                {
                    lblKeyboardKeyChange.Text = cbbKeyboardKeyChange.Text;
                }
            }
            else
            {
                // Without kb_config_info the keyboard switch is on only if _curKBIndex is not
                // negative. The rate takes the last entry, and all forbidden-key boxes are
                // cleared.
                switchKeyboard.Switch = _curKBIndex < 0 ? false : true;
                cbbKeyRerate.SelectedIndex = cbbKeyRerate.Items.Count - 1;
                lblKeyRerate.Text = cbbKeyRerate.Text;
                cbbRepeatSpeed.SelectedIndex = 0;
                lblRepeatSpeed.Text = cbbRepeatSpeed.Text;
                cbbRushMode.SelectedIndex = 1;
                lblRushMode.Text = cbbRushMode.Text;
                lblForbideKey.Text = string.Empty;
                cbForbideAltTab.Checked = false;
                cbForbideAltF4.Checked = false;
                cbForbideWindows.Checked = false;
                cbForbideShiftTab.Checked = false;
                cbbArroundLed.SelectedIndex = 0;
                lblArroundLed.Text = cbbArroundLed.Text;
                cbbkeycapLed.SelectedIndex = 0;
                lblKeycapLed.Text = cbbkeycapLed.Text;
                cbbKeyboardKeyChange.SelectedIndex = 0;
                lblKeyboardKeyChange.Text = cbbKeyboardKeyChange.Text;
            }

            JsonObject pconfig = data["pc_config_info"] as JsonObject;

            // PC values are applied only when a PC index exists and the reply has pc_config_info.
            // Otherwise the lighting selection is cleared to -1 with an empty label, unlike the
            // add handler, which picks index 2 when that entry exists.
            if (AppData.CurPcIndex >= 0 && pconfig != null)
            {
                if (pconfig["pc_switch"].ToString().ToLower() == "true" || pconfig["pc_switch"].ToString() == "1")
                {
                    switchPC.Switch = true;
                }
                else
                {
                    switchPC.Switch = false;
                }

                cbbPcLed.SelectedIndex = CommonUtil.ConvertToInt(pconfig["lamp_effect"]);
                lblPcLed.Text = cbbPcLed.Text;
            }
            else
            {
                switchPC.Switch = AppData.CurPcIndex < 0 ? false : true;
                cbbPcLed.SelectedIndex = -1;
                lblPcLed.Text = string.Empty;
            }

            // The URL boxes are overwritten only when assist_url is present; otherwise they keep
            // their current text.
            JsonObject urlConfig = data["assist_url"] as JsonObject;

            if (urlConfig != null)
            {
                tbUrl1.Text = urlConfig["url1"].ToString();
                tbUrl2.Text = urlConfig["url2"].ToString();
                tbUrl3.Text = urlConfig["url3"].ToString();
            }

            JsonObject toolConfig = data["assist_tool"] as JsonObject;

            // Each tool entry is read as an object holding "path" and "select". A select of "2"
            // checks the close button and any other value checks the open button.
            if (toolConfig != null)
            {
                lblProgram1.Text = ((JsonObject)toolConfig["tool1"])["path"].ToString();
                lblProgram2.Text = ((JsonObject)toolConfig["tool2"])["path"].ToString();
                lblProgram3.Text = ((JsonObject)toolConfig["tool3"])["path"].ToString();

                if (((JsonObject)toolConfig["tool1"])["select"].ToString() == "2")
                {
                    rbCloseProgram1.Checked = true;
                }
                else
                {
                    rbOpenProgram1.Checked = true;
                }

                if (((JsonObject)toolConfig["tool2"])["select"].ToString() == "2")
                {
                    rbCloseProgram2.Checked = true;
                }
                else
                {
                    rbOpenProgram2.Checked = true;
                }

                if (((JsonObject)toolConfig["tool3"])["select"].ToString() == "2")
                {
                    rbCloseProgram3.Checked = true;
                }
                else
                {
                    rbOpenProgram3.Checked = true;
                }
            }

            // Once all server values are loaded, _settingChanged is set back to false and the
            // success message appears on the main form's top bar.
            _settingChanged = false;
            AppData.MAIN_FORM.ShowTopMsg(Properties.Resources.Msg_RestoreSucceed);
        }
    }
}

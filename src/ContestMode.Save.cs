/*
 * Handles the contest-mode detail view: its save, edit, cancel, apply and back actions, plus a
 * background fetch of the configuration plan lists. Saving checks the form and builds a
 * form-encoded parameter string from the mouse, keyboard and PC controls whose device index is
 * set. It posts that string to the server and, on success, either creates a new list item or
 * updates the edited one, then copies the combo-box choices into read-only labels. Edit and view
 * modes are switched by walking pnOverview's controls: in edit mode controls tagged "1" are shown
 * and those tagged "2" are hidden, and the reverse in view mode. _editItem holds the contest being
 * shown, and _settingChanged records unsaved edits, which cancel and back check before discarding.
 * The background worker fills the _jo* fields with plan lists for the mouse and, when a keyboard
 * index is set, for the keyboard.
 */
using NetServ.Net.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class ContestMode : FormBase
    {
        /// <summary>
        /// Checks the login and the form first; any failed check shows a message and sends nothing.
        /// After a successful reply it updates the item, list and labels, then returns the view to
        /// read-only mode.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // The login open id is required because it is the first parameter of the request.
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请先进行登录);
                return;
            }
            if (string.IsNullOrEmpty(tbGameName.Text.Trim()))
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请输入游戏名称);
                tbGameName.Focus();
                return;
            }
            // A plan combo is required only when its mode combo is at index 1. Any other index
            // sends just the mode index and no plan name.
            if (cbbMouseKeyChange.SelectedIndex == 1 && cbbMouseKeychangePlan.SelectedIndex < 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请选择鼠标改键方案);
                return;
            }
            if (cbbArroundLed.SelectedIndex == 1 && cbbArroundLedPlan.SelectedIndex < 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请选择键盘灯带灯光方案);
                return;
            }
            if (cbbkeycapLed.SelectedIndex == 1 && cbbKeycapLedPlan.SelectedIndex < 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请选择键盘键帽灯光方案);
                return;
            }
            if (cbbKeyboardKeyChange.SelectedIndex == 1 && cbbKeyboardKeychangePlan.SelectedIndex < 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请选择键盘改键方案);
                return;
            }
            StringBuilder sbParam = new StringBuilder();
            // User-entered names, such as the game name and plan names, are URL-encoded before
            // they are joined.
            sbParam.Append(@"open_id=" + AppData.LoginOpenID);
            // A cm_id of zero or less marks a contest not yet on the server. The reply then
            // supplies the new id, which is read after the request.
            sbParam.Append(@"&cm_id=" + _editItem.cm_id);
            sbParam.Append(@"&game_name=" + Uri.EscapeDataString(tbGameName.Text));
            // The whole ms_ group is sent only when a mouse index is set. With no mouse, none of
            // these keys appear.
            if (AppData.CurMouseIndex >= 0)
            {
                sbParam.Append(@"&ms_device_model=" + AppData.MouseConfigTab[AppData.CurMouseIndex].model.ToString());
                sbParam.Append(@"&ms_switch=" + this.switchMouse.Switch.ToString().ToLower());
                // Rate text such as "1000Hz" is lowercased and "hz" is stripped, so "1000" is
                // sent.
                sbParam.Append(@"&report_rate=" + cbbMouseRerate.Text.ToLower().Replace("hz", ""));
                // The dpi value depends on the item's origin. Own contests send index + 1, and
                // items with recommend_cm_id > 0 send the raw index, so index 2 gives 3 or 2.
                if (_editItem.recommend_cm_id <= 0)
                {
                    sbParam.Append(@"&dpi=" + (cbbMouseDpi.SelectedIndex + 1));
                }
                else
                {
                    sbParam.Append(@"&dpi=" + cbbMouseDpi.SelectedIndex);
                }
                sbParam.Append(@"&ms_lamp_bar_light=" + this.cbbMouseLed.SelectedIndex);
                sbParam.Append(@"&ms_lamp_bar_config_name=" + this.cbbMouseLed.SelectedIndex);
                sbParam.Append(@"&ms_change_key=" + this.cbbMouseKeyChange.SelectedIndex);
                if (cbbMouseKeyChange.SelectedIndex == 1)
                {
                    sbParam.Append(@"&ms_change_key_config_name=" + Uri.EscapeDataString(cbbMouseKeychangePlan.Text));
                }
            }
            // The keyboard group uses this form's _curKBIndex, not the global index. btEdit sets
            // it to -1 when no keyboard is connected, which makes this block skip.
            if (_curKBIndex >= 0)
            {
                sbParam.Append(@"&kb_device_model=" + AppData.KBConfigTab[_curKBIndex].model.ToString());
                sbParam.Append(@"&kb_switch=" + this.switchKeyboard.Switch.ToString().ToLower());
                sbParam.Append(@"&polling_rate=" + cbbKeyRerate.Text.ToLower().Replace("hz", ""));
                sbParam.Append(@"&repeat_speed=" + this.cbbRepeatSpeed.SelectedIndex);
                // conflict_mode is sent as index + 1, so the first entry is sent as 1.
                sbParam.Append(@"&conflict_mode=" + (this.cbbRushMode.SelectedIndex + 1));
                // Each checked box adds a fixed code in the order 1 to 4, and the list is joined
                // by commas. Alt+Tab plus Windows gives "1,3"; with nothing checked the ban_keys
                // key is left out entirely.
                string keybanList = "";
                if (cbForbideAltTab.Checked)
                {
                    keybanList += "1,";
                }
                if (cbForbideAltF4.Checked)
                {
                    keybanList += "2,";
                }
                if (cbForbideWindows.Checked)
                {
                    keybanList += "3,";
                }
                if (cbForbideShiftTab.Checked)
                {
                    keybanList += "4,";
                }
                keybanList = keybanList.TrimEnd(',');
                if (!string.IsNullOrEmpty(keybanList))
                {
                    sbParam.Append(@"&ban_keys=" + keybanList);
                }
                sbParam.Append(@"&keycap_light=" + this.cbbkeycapLed.SelectedIndex);
                if (cbbkeycapLed.SelectedIndex == 1)
                {
                    // A plan index below the enum's item count is a built-in mode, sent as the
                    // enum member found from the combo text. A higher index is a custom plan, sent
                    // by its escaped name. A lookup exception is swallowed, so only the plan-name
                    // parameter goes missing.
                    try
                    {
                        // Only TKM600 and TKM300 add a keycap plan name. Any other model sends
                        // keycap_light alone.
                        switch (AppData.KBConfigTab[_curKBIndex].model)
                        {
                            case KeyboardModel.TKM600:
                                if (cbbKeycapLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(KeyLedModeEnum)))
                                {
                                    sbParam.Append(@"&keycap_light_config_name=" + EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(KeyLedModeEnum), cbbKeycapLedPlan.Text).ToString());
                                }
                                else  //自定义模式发送自定义方案名
                                {
                                    sbParam.Append(@"&keycap_light_config_name=" + Uri.EscapeDataString(cbbKeycapLedPlan.Text));
                                }
                                break;
                            case KeyboardModel.TKM300:
                                if (cbbKeycapLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(HID_COM.KeycapLedModeEnumT300)))
                                {
                                    sbParam.Append(@"&keycap_light_config_name=" + EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(HID_COM.KeycapLedModeEnumT300), cbbKeycapLedPlan.Text).ToString());
                                }
                                else  //自定义模式发送自定义方案名
                                {
                                    sbParam.Append(@"&keycap_light_config_name=" + Uri.EscapeDataString(cbbKeycapLedPlan.Text));
                                }
                                break;
                        }
                    }
                    catch
                    { }
                }
                sbParam.Append(@"&kb_lamp_bar_light=" + this.cbbArroundLed.SelectedIndex);
                if (cbbArroundLed.SelectedIndex == 1)
                {
                    try
                    {
                        // Same index-versus-enum-count split as the keycap plan, for the TKM600
                        // strip.
                        switch (AppData.KBConfigTab[_curKBIndex].model)
                        {
                            case KeyboardModel.TKM600:
                                if (cbbArroundLedPlan.SelectedIndex < EnumExtensions.EnumUtil.GetEnumItemCount(typeof(ArroundLedModeEnum)))
                                {
                                    sbParam.Append(@"&kb_lamp_bar_config_name=" + EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(ArroundLedModeEnum), cbbArroundLedPlan.Text).ToString());
                                }
                                else  //自定义模式发送自定义方案名
                                {
                                    sbParam.Append(@"&kb_lamp_bar_config_name=" + Uri.EscapeDataString(cbbArroundLedPlan.Text));
                                }
                                break;
                            case KeyboardModel.TKM300:
                                // The TKM300 strip plan is always mapped through its enum. It has
                                // no branch for a custom plan name.
                                sbParam.Append(@"&kb_lamp_bar_config_name=" + EnumExtensions.EnumItemDescriptionAttribute.GetEnumFromDesc(typeof(HID_COM.ArroundLedModeEnumT300), cbbArroundLedPlan.Text).ToString());
                                break;
                        }
                    }
                    catch
                    { }
                }
                sbParam.Append(@"&kb_change_key=" + this.cbbKeyboardKeyChange.SelectedIndex);
                if (cbbKeyboardKeyChange.SelectedIndex == 1)
                {
                    sbParam.Append(@"&kb_change_key_config_name=" + Uri.EscapeDataString(cbbKeyboardKeychangePlan.Text));
                }
            }
            if (AppData.CurPcIndex >= 0)
            {
                // The PC model is sent as pid in uppercase hex, so pid 4660 sends "1234".
                sbParam.Append(@"&pc_device_model=" + AppData.PCConfigTab[AppData.CurPcIndex].pid.ToString("X"));
                sbParam.Append(@"&pc_switch=" + this.switchPC.Switch.ToString().ToLower());
                sbParam.Append(@"&pc_lamp_effect=" + this.cbbPcLed.SelectedIndex);
            }
            
            // The parsed reply is returned straight from the call, so the handler waits for it
            // before going on.
            JsonObject joResult = CommonUtil.GetDataFromServer(@"https://api.devicehub.example/api_new/website/api.php/v3_1/contest/saveContestInfo", sbParam.ToString());
            // A null result or a JSON null means no usable reply. Any ret_num other than "0" is a
            // refusal, and its ret_msg is appended to the failure text.
            if (joResult == null || joResult.ToString() == "null")
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.ContestMode_FailedRetry);
                return;
            }
            if (joResult["ret_num"].ToString() != "0")
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.SaveFailed + joResult["ret_msg"].ToString());
                return;
            }
            // A new contest gets a ContestItem with the server's cm_id and its three events wired.
            // It is inserted at the top of both the combo and the list, and it becomes _editItem,
            // so saving again updates it instead of creating another.
            if (_editItem.cm_id <= 0)
            {
                ContestItem item = new ContestItem();
                item.InitContest(CommonUtil.ConvertToInt(joResult["cm_id"]), 0, tbGameName.Text, 4, this.lblGamePath.Text);
                item.GameDetailClick += new EventHandler(this.GameItem_DetailClick);
                item.DeleteItem += new EventHandler(this.GameItem_Delete);
                item.StartGame += new EventHandler(this.GameItem_StartGame);
                this.cbbGameName.Items.Insert(0, item.game_name);
                this._lstContestItem.Insert(0, item);
                // The panel is cleared and refilled after ResortContestItem, so the control order
                // follows the re-sorted _lstContestItem. The size handler is then called to lay
                // the items out again.
                pnGameItemList.Controls.Clear();
                ResortContestItem();
                this.pnGameItemList.Controls.AddRange(this._lstContestItem.ToArray());
                _gameListPanelHelper.Panel_SizeChanged(pnGameItemList, null);
                _editItem = item;
            }
            else
            {
                _editItem.game_name = tbGameName.Text;
                _editItem.game_path = this.lblGamePath.Text;
            }
            // The game path is kept only in local app settings, under a key like "gamepath_15" for
            // cm_id 15. It is not part of the request.
            CommonUtil.SetAppSetting("gamepath_" + _editItem.cm_id, _editItem.game_path);
            AppData.MAIN_FORM.ShowTopMsg(Properties.Resources.Msg_SaveSucceed);
            this.lblGameName.Text = tbGameName.Text;
            this.lblMouseDpi.Text = cbbMouseDpi.Text;
            this.lblMouseRerate.Text = cbbMouseRerate.Text;
            this.lblMouseLed.Text = cbbMouseLed.Text;
            this.lblKeyRerate.Text = cbbKeyRerate.Text;
            this.lblRepeatSpeed.Text = cbbRepeatSpeed.Text;
            this.lblRushMode.Text = cbbRushMode.Text;
            lblPcLed.Text = cbbPcLed.Text;
            // For the four plan-capable settings, a mode at index 1 shows the plan name; any other
            // index shows the mode text.
            if (cbbMouseKeyChange.SelectedIndex == 1)
            {
                lblMouseKeyChange.Text = cbbMouseKeychangePlan.Text;
            }
            else
            {
                lblMouseKeyChange.Text = cbbMouseKeyChange.Text;
            }
            if (cbbArroundLed.SelectedIndex == 1)
            {
                lblArroundLed.Text = cbbArroundLedPlan.Text;
            }
            else
            {
                lblArroundLed.Text = cbbArroundLed.Text;
            }
            if (cbbkeycapLed.SelectedIndex == 1)
            {
                lblKeycapLed.Text = cbbKeycapLedPlan.Text;
            }
            else
            {
                lblKeycapLed.Text = cbbkeycapLed.Text;
            }
            if (cbbKeyboardKeyChange.SelectedIndex == 1)
            {
                lblKeyboardKeyChange.Text = cbbKeyboardKeychangePlan.Text;
            }
            else
            {
                lblKeyboardKeyChange.Text = cbbKeyboardKeyChange.Text;
            }
            // The label is rebuilt from the captions of the checked boxes, in the same order as
            // ban_keys, with the trailing comma trimmed.
            lblForbideKey.Text = "";
            if (cbForbideAltTab.Checked)
            {
                lblForbideKey.Text += cbForbideAltTab.Text + ",";
            }
            if (cbForbideAltF4.Checked)
            {
                lblForbideKey.Text += cbForbideAltF4.Text + ",";
            }
            if (cbForbideWindows.Checked)
            {
                lblForbideKey.Text += cbForbideWindows.Text + ",";
            }
            if (cbForbideShiftTab.Checked)
            {
                lblForbideKey.Text += cbForbideShiftTab.Text + ",";
            }
            lblForbideKey.Text = lblForbideKey.Text.TrimEnd(',');
            // These steps undo btEdit's changes: the name box and the plan combos are hidden
            // again.
            tbGameName.Visible = false;
            lblGameName.Visible = true;
            cbbMouseKeychangePlan.Visible = false;
            cbbArroundLedPlan.Visible = false;
            cbbKeycapLedPlan.Visible = false;
            cbbKeyboardKeychangePlan.Visible = false;
            //details panel control
            foreach (Control c in pnOverview.Controls)
            {
                // Only one level of nesting is walked. A Panel's own Tag is never checked; only
                // its direct children are toggled.
                if (c is Panel)
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2.Tag != null && c2.Tag.ToString() == "1")
                        {
                            c2.Visible = false;
                        }
                        else if (c2.Tag != null && c2.Tag.ToString() == "2")
                        {
                            c2.Visible = true;
                        }
                    }
                    continue;
                }
                if (c.Tag != null && c.Tag.ToString() == "1")
                {
                    c.Visible = false;
                }
                else if (c.Tag != null && c.Tag.ToString() == "2")
                {
                    c.Visible = true;
                }
            }
            // Clearing the flag after saving means cancel and back no longer ask for confirmation.
            _settingChanged = false;
            ActionLog.WriteActionLog(ActionLog.竞技模式_保存编辑.FormatString(this.lblGameName.Text));
        }

        /// <summary>
        /// Enters edit mode. It reconnects the devices, enables the sections that have a device,
        /// and reveals the edit-only controls.
        /// </summary>
        private void btEdit_CommonButtonClick(object sender, EventArgs e)
        {
            // The mouse is reconnected before AppData.CurMouseIndex is read, so the enabled state
            // matches the device present now.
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
            // A negative global keyboard index forces _curKBIndex to -1, and a set global index
            // leaves the local value as it was. Save then leaves out the keyboard group when no
            // keyboard is present.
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

            // The name is editable only for contests not taken from a recommendation. Recommended
            // ones keep the name label and show lblResetSetting instead.
            if (_editItem.recommend_cm_id <= 0)
            {
                tbGameName.Visible = true;
                lblGameName.Visible = false;
            }
            else
            {
                lblResetSetting.Visible = true;
            }
            // Plan combos reappear only for modes at index 1, the reverse of what Save hides.
            if (cbbMouseKeyChange.SelectedIndex == 1)
            {
                cbbMouseKeychangePlan.Visible = true;
            }
            if (cbbArroundLed.SelectedIndex == 1)
            {
                cbbArroundLedPlan.Visible = true;
            }
            if (cbbkeycapLed.SelectedIndex == 1)
            {
                cbbKeycapLedPlan.Visible = true;
            }
            if (cbbKeyboardKeyChange.SelectedIndex == 1)
            {
                cbbKeyboardKeychangePlan.Visible = true;
            }
            //details panel control
            foreach (Control c in pnOverview.Controls)
            {
                if (c is Panel)
                {
                    foreach (Control subControl in c.Controls)
                    {
                        if (subControl.Tag != null && subControl.Tag.ToString() == "1")
                        {
                            subControl.Visible = true;
                        }
                        else if (subControl.Tag != null && subControl.Tag.ToString() == "2")
                        {
                            subControl.Visible = false;
                        }
                    }
                    continue;
                }
                if (c.Tag != null && c.Tag.ToString() == "1")
                {
                    c.Visible = true;
                }
                else if (c.Tag != null && c.Tag.ToString() == "2")
                {
                    c.Visible = false;
                }

            }
            // The view moves from the list to the detail panel. The change flag is reset, so only
            // edits made from here count as unsaved.
            this.pnGameList.Visible = false;
            this.pnGameDetail.Visible = true;
            _settingChanged = false;
        }

        /// <summary>
        /// Leaves edit mode, discarding edits after confirmation when any exist.
        /// </summary>
        private void btCancel_CommonButtonClick(object sender, EventArgs e)
        {
            if (_settingChanged)
            {
                // Any answer other than OK keeps the user in edit mode with the edits in place.
                if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_设置已经修改确定放弃保存吗, MessageBoxButtons.OKCancel))
                {
                    return;
                }
            }
            // A contest never saved and not from a recommendation has nothing to reload, so the
            // view goes back to the list. Otherwise GetGameDetail reloads the stored values and
            // view mode is restored.
            if (_editItem.cm_id <= 0 && _editItem.recommend_cm_id <= 0)
            {
                this.pnGameDetail.Visible = false;
                this.pnGameList.Visible = true;
            }
            else
            {
                GetGameDetail();
                cbbMouseKeychangePlan.Visible = false;
                cbbArroundLedPlan.Visible = false;
                cbbKeycapLedPlan.Visible = false;
                cbbKeyboardKeychangePlan.Visible = false;
                tbGameName.Visible = false;
                lblGameName.Visible = true;
                //details panel control
                foreach (Control c in pnOverview.Controls)
                {
                    if (c is Panel)
                    {
                        foreach (Control subControl in c.Controls)
                        {
                            if (subControl.Tag != null && subControl.Tag.ToString() == "1")
                            {
                                subControl.Visible = false;
                            }
                            else if (subControl.Tag != null && subControl.Tag.ToString() == "2")
                            {
                                subControl.Visible = true;
                            }
                        }
                        continue;
                    }
                    if (c.Tag != null && c.Tag.ToString() == "1")
                    {
                        c.Visible = false;
                    }
                    else if (c.Tag != null && c.Tag.ToString() == "2")
                    {
                        c.Visible = true;
                    }
                }
            }
            _settingChanged = false;
        }

        private void btApply_CommonButtonClick(object sender, EventArgs e)
        {
            // Logging and the success banner happen only when ApplySetting returns true; on false
            // this handler shows nothing.
            if (ApplySetting())
            {
                ActionLog.WriteActionLog(ActionLog.竞技模式_应用设置.FormatString(this.lblGameName.Text));
                AppData.MAIN_FORM.ShowTopMsg(Properties.Resources.Msg_ApplySucceed);
            }
        }

        /// <summary>
        /// Shared by the forbidden-key check boxes. The flag is set before the cast, so even a
        /// sender of another type marks the form as changed.
        /// </summary>
        private void cbForbide_CheckedChanged(object sender, EventArgs e)
        {
            _settingChanged = true;
            DevComponents.DotNetBar.Controls.CheckBoxX cb = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            if (cb == null)
            {
                return;
            }
            // Checked boxes take the highlight color and unchecked ones go white. Invalidate
            // repaints the box with its new color.
            if (cb.Checked)
            {
                cb.TextColor = AppData.LABEL_ENTER_COLOR;
            }
            else
            {
                cb.TextColor = Color.White;
            }
            cb.Invalidate();
        }

        private void lblModifyGamePath_Click(object sender, EventArgs e)
        {
            SetGamePath setGamePath = new SetGamePath();
            // A cancelled dialog or an empty path leaves the label, the item and the settings
            // unchanged.
            if (DialogResult.OK == setGamePath.ShowDialog("", "", MessageBoxButtons.OKCancel))
            {
                if (!string.IsNullOrEmpty(setGamePath.SelectedPath))
                {
                    this.lblGamePath.Text = setGamePath.SelectedPath;
                    _editItem.game_path = setGamePath.SelectedPath;
                    //移动游戏路径的tooltip显示位置
                    ModifyGamePathLocation();
                    // The path is written to settings at once only for contests that already have
                    // a cm_id. A new contest gets it stored when btSave succeeds.
                    if (_editItem.cm_id > 0)
                    {
                        CommonUtil.SetAppSetting("gamepath_" + _editItem.cm_id, setGamePath.SelectedPath);
                    }
                }
            }
        }
        /// <summary>
        /// 返回游戏列表
        /// </summary>
        private void pbBack_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when there are changes and btSave is visible; otherwise
            // the view leaves at once.
            if (_settingChanged && btSave.Visible)
            {
                if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_设置已经修改确定放弃保存吗, MessageBoxButtons.OKCancel))
                {
                    return;
                }
            }
            this.pnGameDetail.Visible = false;
            this.pnGameList.Visible = true;
            _settingChanged = false;
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread and writes the four _jo* fields. Without a login it
        /// returns and leaves those fields as they were.
        /// </summary>
        private void bgwGetAllPlan_DoWork(object sender, DoWorkEventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                return;
            }
            try
            {
                //获取鼠标改键方案列表
                //open_id=xx&device_type=xx&config_type=xx
                string strParam = string.Format("open_id={0}&device_type=1&config_type=1", AppData.LoginOpenID);
                // The mouse plan list needs no device_model. The keyboard lists below are fetched
                // only when a keyboard index is set, and each sends that keyboard's model.
                _joMouseKeychange = CommonUtil.GetDataFromServer(@"https://api.devicehub.example/api_new/website/api.php/v3_1/deviceConfig/getDeviceConfigList", strParam);
                //获取键盘改键方案列表
                //open_id=xx&device_model=xx&device_type=xx&config_type=xx
                if (_curKBIndex >= 0)
                {
                    strParam = string.Format("open_id={0}&device_model={1}&device_type=2&config_type=1", AppData.LoginOpenID, AppData.KBConfigTab[_curKBIndex].model.ToString());
                    _joKeyboardKeychange = CommonUtil.GetDataFromServer(@"https://api.devicehub.example/api_new/website/api.php/v3_1/deviceConfig/getDeviceConfigList", strParam);
                    //获取键盘灯带灯光配置方案列表
                    strParam = string.Format("open_id={0}&device_model={1}&device_type=2&config_type=2", AppData.LoginOpenID, AppData.KBConfigTab[_curKBIndex].model.ToString());
                    _joArroundLed = CommonUtil.GetDataFromServer(@"https://api.devicehub.example/api_new/website/api.php/v3_1/deviceConfig/getDeviceConfigList", strParam);
                    //获取键盘键帽灯光配置方案列表
                    strParam = string.Format("open_id={0}&device_model={1}&device_type=2&config_type=3", AppData.LoginOpenID, AppData.KBConfigTab[_curKBIndex].model.ToString());
                    _joKeycapLed = CommonUtil.GetDataFromServer(@"https://api.devicehub.example/api_new/website/api.php/v3_1/deviceConfig/getDeviceConfigList", strParam);
                }
                
            }
            catch
            {
            }
        }
    }
}

/*
 * Loads one contest-mode game's saved device settings from a web API into the detail panel, opens
 * that panel when a game item's detail is clicked, and deletes a game on the server and then from
 * the local lists. GameItem_DetailClick checks the clicked item, connected devices and login,
 * fills a missing game path from app settings, calls GetGameDetail, then switches controls between
 * list and detail view by their Tag and enables the device sections. GetGameDetail builds its
 * query from the login id, the item's cm_id and the current device indexes. It then fills the
 * mouse, keyboard, PC, link and tool controls, using fixed defaults when a section is absent or
 * its device is not connected. Each setting is written to both an editing combo and a read-only
 * label, and several Tags keep the loaded server values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Web;
using System.Drawing;
using NetServ.Net.Json;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Management;
using DeviceManage.Properties;
using EnumExtensions;
using DeviceManage.Controls;
using HID_COM;
using System.Linq;
using DevComponents.DotNetBar;
using System.Drawing.Drawing2D;

namespace DeviceManage
{
    /// <summary>
    /// 竞技模式
    /// </summary>
    public partial class ContestMode : FormBase
    {
        /// <summary>
        /// Needs _editItem to be set before the call, because cm_id, game_path and recommend_cm_id
        /// are read from it. Each early return puts the cursor back to default before leaving.
        /// </summary>
        void GetGameDetail()
        {
            this.Cursor = Cursors.WaitCursor;
            var strUrl = "https://api.vendor.example/api_new/website/api.php/v3_1/contest/getContestInfo";
            //获取游戏详情
            string strParms = string.Format("open_id={0}&cm_id={1}", AppData.LoginOpenID, _editItem.cm_id);
            // A device model parameter is added only for a connected device. The keyboard uses
            // this form's _curKBIndex, not AppData.CurKBIndex. The PC pid is sent as uppercase
            // hex, so a pid of 255 is sent as "FF".
            if (AppData.CurMouseIndex >= 0)
            {
                strParms += "&ms_device_model=" + AppData.MouseConfigTab[AppData.CurMouseIndex].model;
            }
            if (_curKBIndex >= 0)
            {
                strParms += "&kb_device_model=" + AppData.KBConfigTab[_curKBIndex].model;
            }
            if (AppData.CurPcIndex >= 0)
            {
                strParms += "&pc_device_model=" + AppData.PCConfigTab[AppData.CurPcIndex].pid.ToString("X");
            }
            var jsonObjRet = CommonUtil.GetDataFromServer(strUrl, strParms);
            // A null result and a JSON null literal are both reported as a network failure.
            if (jsonObjRet == null || jsonObjRet.ToString() == "null")
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_获取详情失败请检查网络);
                this.Cursor = Cursors.Default;
                return;
            }
            // Any ret_num other than "0" counts as a server error, and the server's ret_msg is
            // appended to the message.
            if (jsonObjRet["ret_num"].ToString() != "0")
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_获取详情失败 + jsonObjRet["ret_msg"].ToString());
                this.Cursor = Cursors.Default;
                return;
            }
            // The DPI list is rebuilt on every call, so an entry inserted as recommended by an
            // earlier load does not pile up. Without a recommendation it holds five entries: the
            // current setting and four levels.
            cbbMouseDpi.Items.Clear();
            cbbMouseDpi.Items.Add(Resources.UI_鼠标当前设置);
            cbbMouseDpi.Items.Add(Resources.UI_一档);
            cbbMouseDpi.Items.Add(Resources.UI_二档);
            cbbMouseDpi.Items.Add(Resources.UI_三档);
            cbbMouseDpi.Items.Add(Resources.UI_四档);
            // The game name is copied into the text box for editing. The detail click later shows
            // the label and hides the box.
            lblGameName.Text = jsonObjRet["game_name"].ToString();
            tbGameName.Text = lblGameName.Text;

            lblGamePath.Text = _editItem.game_path;
            // Runs after the path label has received its new text.
            ModifyGamePathLocation();
            //填充数据
            var jsonObjMouse = jsonObjRet["ms_config_info"] as NetServ.Net.Json.JsonObject;
            // Server values are used only when a mouse is connected and ms_config_info is a JSON
            // object. Otherwise the else branch applies defaults.
            if (AppData.CurMouseIndex >= 0 && jsonObjMouse != null)
            {
                //锁定鼠标
                if (jsonObjMouse["ms_switch"].ToString().ToLower() == "true" || jsonObjMouse["ms_switch"].ToString() == "1")
                {
                    switchMouse.Switch = true;
                }
                else
                {
                    switchMouse.Switch = false;
                }
                //回报率
                cbbMouseRerate.Text = jsonObjMouse["report_rate"].ToString() + "Hz";
                lblMouseRerate.Text = cbbMouseRerate.Text;
                //DPI
                if (_editItem.recommend_cm_id > 0)
                {
                    cbbMouseDpi.Items.Insert(0, jsonObjMouse["dpi_value"].ToString() + "(" + Resources.UI_推荐 + ")");
                    cbbMouseDpi.SelectedIndex = CommonUtil.ConvertToInt(jsonObjMouse["dpi"]);
                }
                else
                {
                    cbbMouseDpi.SelectedIndex = CommonUtil.ConvertToInt(jsonObjMouse["dpi"]) - 1;
                    // A dpi of 0 gives -1 here and is moved to index 0, the current-setting entry.
                    if (cbbMouseDpi.SelectedIndex < 0)
                    {
                        cbbMouseDpi.SelectedIndex = 0;
                    }
                }
                lblMouseDpi.Text = cbbMouseDpi.Text;
                // Keeps the server's dpi_value node. The default branch stores the integer 1500
                // instead.
                lblMouseDpiText.Tag = jsonObjMouse["dpi_value"];
                //灯光模式
                cbbMouseLed.SelectedIndex = CommonUtil.ConvertToInt(jsonObjMouse["lamp_bar_light"]);
                lblMouseLed.Text = cbbMouseLed.Text;
                lblMouseLedText.Tag = jsonObjMouse["lamp_bar_content"].ToString();
                //键位方案
                cbbMouseKeyChange.SelectedIndex = CommonUtil.ConvertToInt(jsonObjMouse["change_key"]);
                if (cbbMouseKeyChange.SelectedIndex == 1)
                {
                    cbbMouseKeychangePlan.Text = jsonObjMouse["change_key_config_name"].ToString();
                    lblMouseKeyChange.Text = cbbMouseKeychangePlan.Text;
                }
                else
                {
                    lblMouseKeyChange.Text = cbbMouseKeyChange.Text;
                }
            }
            else
            {
                // Defaults. The switch is on only when a mouse is connected, and the report rate
                // is the last list entry. DPI index 0 is the inserted "1500" recommended entry
                // when recommend_cm_id > 0, and the current-setting entry otherwise.
                switchMouse.Switch = AppData.CurMouseIndex >= 0;
                //回报率
                cbbMouseRerate.SelectedIndex = cbbMouseRerate.Items.Count - 1;
                lblMouseRerate.Text = cbbMouseRerate.Text;
                //DPI
                if (_editItem.recommend_cm_id > 0)
                {
                    cbbMouseDpi.Items.Insert(0, "1500(" + Resources.UI_推荐 + ")");
                }
                cbbMouseDpi.SelectedIndex = 0;
                lblMouseDpi.Text = cbbMouseDpi.Text;
                lblMouseDpiText.Tag = 1500;
                //灯光模式
                cbbMouseLed.SelectedIndex = 1;
                lblMouseLed.Text = cbbMouseLed.Text;
                //键位方案
                cbbMouseKeyChange.SelectedIndex = 0;
                lblMouseKeyChange.Text = cbbMouseKeyChange.Text;
            }
            // Filled only when the form's keyboard index is valid and kb_config_info is a JSON
            // object.
            var jsonObjKB = jsonObjRet["kb_config_info"] as NetServ.Net.Json.JsonObject;
            if (_curKBIndex >= 0 && jsonObjKB != null)
            {
                //锁定键盘
                if (jsonObjKB["kb_switch"].ToString().ToLower() == "true" || jsonObjKB["kb_switch"].ToString() == "1")
                {
                    switchKeyboard.Switch = true;
                }
                else
                {
                    switchKeyboard.Switch = false;
                }
                //回报率
                cbbKeyRerate.Text = jsonObjKB["polling_rate"].ToString() + "Hz";
                lblKeyRerate.Text = cbbKeyRerate.Text;
                //连击模式
                cbbRepeatSpeed.SelectedIndex = CommonUtil.ConvertToInt(jsonObjKB["repeat_speed"]);
                lblRepeatSpeed.Text = cbbRepeatSpeed.Text;
                //冲突模式
                cbbRushMode.SelectedIndex = CommonUtil.ConvertToInt(jsonObjKB["conflict_mode"]) - 1;
                lblRushMode.Text = cbbRushMode.Text;
                //禁用按键
                string strBanKeys = jsonObjKB["ban_keys"].ToString();
                string[] arrBanKeys = strBanKeys.Split(',');
                lblForbideKey.Text = "";
                if (arrBanKeys.Contains("1"))
                {
                    lblForbideKey.Text += cbForbideAltTab.Text + ",";
                    cbForbideAltTab.Checked = true;
                }
                else
                {
                    cbForbideAltTab.Checked = false;
                }
                if (arrBanKeys.Contains("2"))
                {
                    lblForbideKey.Text += cbForbideAltF4.Text + ",";
                    cbForbideAltF4.Checked = true;
                }
                else
                {
                    cbForbideAltF4.Checked = false;
                }
                if (arrBanKeys.Contains("3"))
                {
                    lblForbideKey.Text += cbForbideWindows.Text + ",";
                    cbForbideWindows.Checked = true;
                }
                else
                {
                    cbForbideWindows.Checked = false;
                }
                if (arrBanKeys.Contains("4"))
                {
                    lblForbideKey.Text += cbForbideShiftTab.Text + ",";
                    cbForbideShiftTab.Checked = true;
                }
                else
                {
                    cbForbideShiftTab.Checked = false;
                }
                // Drops the trailing separator. When nothing is banned, the label stays empty.
                lblForbideKey.Text = lblForbideKey.Text.TrimEnd(',');
                //灯光模式
                cbbArroundLed.SelectedIndex = CommonUtil.ConvertToInt(jsonObjKB["lamp_bar_light"]);
                if (cbbArroundLed.SelectedIndex == 1)
                {
                    // A plan name that is already a combo item is used as is. Otherwise the name
                    // is taken as an enum description and turned into the localized display text
                    // for the keyboard model.
                    if (cbbArroundLedPlan.Items.Contains(jsonObjKB["lamp_bar_config_name"].ToString()))
                    {
                        cbbArroundLedPlan.Text = jsonObjKB["lamp_bar_config_name"].ToString();
                    }
                    else
                    {
                        try
                        {
                            // TKM300 has its own enum. case default(KeyboardModel) matches only
                            // the enum's zero value, so other models leave the plan text
                            // unchanged. Any exception, such as a description with no matching
                            // item, is swallowed and the earlier text stays.
                            switch (AppData.KBConfigTab[_curKBIndex].model)
                            {
                                case KeyboardModel.TKM300:
                                    cbbArroundLedPlan.Text = ((HID_COM.ArroundLedModeEnumT300)EnumItemDescriptionAttribute
                                        .GetEnumFromDesc(typeof(HID_COM.ArroundLedModeEnumT300), jsonObjKB["lamp_bar_config_name"].ToString()))
                                        .GetDisplayValue(typeof(HID_COM.ArroundLedModeEnumT300), Thread.CurrentThread.CurrentUICulture);
                                    break;
                                case default(KeyboardModel):
                                    // The guard compares the combo's current SelectedIndex with
                                    // the number of enum items, not the value being looked up.
                                    if (cbbArroundLedPlan.SelectedIndex < EnumUtil.GetEnumItemCount(typeof(ArroundLedModeEnum)))
                                    {
                                        cbbArroundLedPlan.Text = ((ArroundLedModeEnum)EnumItemDescriptionAttribute
                                            .GetEnumFromDesc(typeof(ArroundLedModeEnum), jsonObjKB["lamp_bar_config_name"].ToString()))
                                            .GetDisplayValue(typeof(ArroundLedModeEnum), Thread.CurrentThread.CurrentUICulture);
                                    }
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // The label mirrors whatever plan text the steps above left in the combo.
                    lblArroundLed.Text = cbbArroundLedPlan.Text;
                }
                else
                {
                    lblArroundLed.Text = cbbArroundLed.Text;
                }
                lblArroundLedText.Tag = jsonObjKB["lamp_bar_content"].ToString();
                // Keycap lighting follows the same pattern as the surround lighting. Index 1 is a
                // named plan, and here the TKM300 branch also has a count guard.
                cbbkeycapLed.SelectedIndex = CommonUtil.ConvertToInt(jsonObjKB["keycap_light"]);
                if (cbbkeycapLed.SelectedIndex == 1)
                {
                    if (cbbKeycapLedPlan.Items.Contains(jsonObjKB["keycap_light_config_name"].ToString()))
                    {
                        cbbKeycapLedPlan.Text = jsonObjKB["keycap_light_config_name"].ToString();
                    }
                    else
                    {
                        try
                        {
                            switch (AppData.KBConfigTab[_curKBIndex].model)
                            {
                                case KeyboardModel.TKM300:
                                    if (cbbKeycapLedPlan.SelectedIndex < EnumUtil.GetEnumItemCount(typeof(HID_COM.KeycapLedModeEnumT300)))
                                    {
                                        cbbKeycapLedPlan.Text = ((HID_COM.KeycapLedModeEnumT300)EnumItemDescriptionAttribute
                                        .GetEnumFromDesc(typeof(HID_COM.KeycapLedModeEnumT300), jsonObjKB["keycap_light_config_name"].ToString()))
                                        .GetDisplayValue(typeof(HID_COM.KeycapLedModeEnumT300), Thread.CurrentThread.CurrentUICulture);
                                    }
                                    break;
                                case default(KeyboardModel):
                                    if (cbbKeycapLedPlan.SelectedIndex < EnumUtil.GetEnumItemCount(typeof(KeyLedModeEnum)))
                                    {
                                        cbbKeycapLedPlan.Text = ((KeyLedModeEnum)EnumItemDescriptionAttribute
                                       .GetEnumFromDesc(typeof(KeyLedModeEnum), jsonObjKB["keycap_light_config_name"].ToString()))
                                       .GetDisplayValue(typeof(KeyLedModeEnum), Thread.CurrentThread.CurrentUICulture);
                                    }
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    lblKeycapLed.Text = cbbKeycapLedPlan.Text;
                }
                else
                {
                    lblKeycapLed.Text = cbbkeycapLed.Text;
                }
                lblKeycapLedText.Tag = jsonObjKB["keycap_content"].ToString();
                //键位方案
                cbbKeyboardKeyChange.SelectedIndex = CommonUtil.ConvertToInt(jsonObjKB["change_key"]);
                if (cbbKeyboardKeyChange.SelectedIndex == 1)
                {
                    cbbKeyboardKeychangePlan.Text = jsonObjKB["change_key_config_name"].ToString();
                    lblKeyboardKeyChange.Text = cbbKeyboardKeychangePlan.Text;
                }
                else
                {
                    lblKeyboardKeyChange.Text = cbbKeyboardKeyChange.Text;
                }
            }
            else
            {
                // Keyboard defaults: last report rate, repeat speed 0, conflict index 1, no banned
                // keys, both lights at index 0, and no key plan.
                switchKeyboard.Switch = _curKBIndex >= 0;
                //回报率
                cbbKeyRerate.SelectedIndex = cbbKeyRerate.Items.Count - 1;
                lblKeyRerate.Text = cbbKeyRerate.Text;
                //连击模式
                cbbRepeatSpeed.SelectedIndex = 0;
                lblRepeatSpeed.Text = cbbRepeatSpeed.Text;
                //冲突模式
                cbbRushMode.SelectedIndex = 1;
                lblRushMode.Text = cbbRushMode.Text;
                //禁用按键
                lblForbideKey.Text = "";
                cbForbideAltTab.Checked = false;
                cbForbideAltF4.Checked = false;
                cbForbideWindows.Checked = false;
                cbForbideShiftTab.Checked = false;
                //灯光模式
                cbbArroundLed.SelectedIndex = 0;
                lblArroundLed.Text = cbbArroundLed.Text;
                cbbkeycapLed.SelectedIndex = 0;
                lblKeycapLed.Text = cbbkeycapLed.Text;
                //键位方案
                cbbKeyboardKeyChange.SelectedIndex = 0;
                lblKeyboardKeyChange.Text = cbbKeyboardKeyChange.Text;
            }

            //电脑设置
            var jsonObjPc = jsonObjRet["pc_config_info"] as NetServ.Net.Json.JsonObject;
            // The PC section needs both a connected PC and a pc_config_info object, and
            // lamp_effect is used directly as the LED index.
            if (AppData.CurPcIndex >= 0 && jsonObjPc != null)
            {
                //锁定电脑
                if (jsonObjPc["pc_switch"].ToString().ToLower() == "true" || jsonObjPc["pc_switch"].ToString() == "1")
                {
                    switchPC.Switch = true;
                }
                else
                {
                    switchPC.Switch = false;
                }
                cbbPcLed.SelectedIndex = CommonUtil.ConvertToInt(jsonObjPc["lamp_effect"]);
                lblPcLed.Text = cbbPcLed.Text;
            }
            else
            {
                // With no data, the LED selection is cleared to -1 and the label is emptied,
                // rather than picking an entry.
                switchPC.Switch = AppData.CurPcIndex >= 0;
                cbbPcLed.SelectedIndex = -1;
                lblPcLed.Text = "";
            }
            //pc辅助设置
            var assist_url = jsonObjRet["assist_url"] as NetServ.Net.Json.JsonObject;
            if (assist_url != null)
            {
                //打开链接
                tbUrl1.Text = assist_url["url1"].ToString();
                tbUrl2.Text = assist_url["url2"].ToString();
                tbUrl3.Text = assist_url["url3"].ToString();
                tbUrl1.Tag = tbUrl1.Text;
                tbUrl2.Tag = tbUrl2.Text;
                tbUrl3.Tag = tbUrl3.Text;
            }
            else
            {
                tbUrl1.Text = "";
                tbUrl2.Text = "";
                tbUrl3.Text = "";
                tbUrl1.Tag = "";
                tbUrl2.Tag = "";
                tbUrl3.Tag = "";
            }
            // Each of tool1 to tool3 is cast to a JSON object holding a path and a select value.
            var assist_tool = jsonObjRet["assist_tool"] as NetServ.Net.Json.JsonObject;
            if (assist_tool != null)
            {
                //打开程序
                lblProgram1.Text = ((NetServ.Net.Json.JsonObject)assist_tool["tool1"])["path"].ToString();
                lblProgram2.Text = ((NetServ.Net.Json.JsonObject)assist_tool["tool2"])["path"].ToString();
                lblProgram3.Text = ((NetServ.Net.Json.JsonObject)assist_tool["tool3"])["path"].ToString();
                // A select of "2" checks the close option. Any other value, including a missing
                // one, checks the open option.
                if (((NetServ.Net.Json.JsonObject)assist_tool["tool1"])["select"].ToString() == "2")
                {
                    rbCloseProgram1.Checked = true;
                }
                else
                {
                    rbOpenProgram1.Checked = true;
                }
                if (((NetServ.Net.Json.JsonObject)assist_tool["tool2"])["select"].ToString() == "2")
                {
                    rbCloseProgram2.Checked = true;
                }
                else
                {
                    rbOpenProgram2.Checked = true;
                }
                if (((NetServ.Net.Json.JsonObject)assist_tool["tool3"])["select"].ToString() == "2")
                {
                    rbCloseProgram3.Checked = true;
                }
                else
                {
                    rbOpenProgram3.Checked = true;
                }
                //用于保存服务器的路径和选择状态
                if (lblProgram1.Text.Length > 0)
                {
                    lblProgram1.Tag = lblProgram1.Text + "|" + (rbOpenProgram1.Checked ? "1" : "2");
                }
                else
                {
                    lblProgram1.Tag = "";
                }
                if (lblProgram2.Text.Length > 0)
                {
                    lblProgram2.Tag = lblProgram2.Text + "|" + (rbOpenProgram2.Checked ? "1" : "2");
                }
                else
                {
                    lblProgram2.Tag = "";
                }
                if (lblProgram3.Text.Length > 0)
                {
                    lblProgram3.Tag = lblProgram3.Text + "|" + (rbOpenProgram3.Checked ? "1" : "2");
                }
                else
                {
                    lblProgram3.Tag = "";
                }
            }
            else
            {
                lblProgram1.Text = "";
                lblProgram2.Text = "";
                lblProgram3.Text = "";
                lblProgram1.Tag = "";
                lblProgram2.Tag = "";
                lblProgram3.Tag = "";
            }
            // Reached only when the server call succeeded, restoring the cursor set at the start.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The sender must be a ContestItem with a positive cm_id, otherwise nothing happens. The
        /// item is stored in _editItem before any check, because GetGameDetail reads it.
        /// </summary>
        void GameItem_DetailClick(object sender, EventArgs e)
        {
            _editItem = sender as ContestItem;
            if (_editItem == null || _editItem.cm_id <= 0)
            {
                return;
            }
            // Stops unless at least one of mouse, keyboard or PC is connected, and then unless the
            // user is logged in.
            if (AppData.CurMouseIndex < 0 && _curKBIndex < 0 && AppData.CurPcIndex < 0)
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_您暂未连接钛度设备);
                return;
            }
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请先进行登录);
                return;
            }
            // A missing path is read from the app setting "gamepath_" plus cm_id, so cm_id 12
            // reads "gamepath_12".
            if (string.IsNullOrEmpty(_editItem.game_path))
            {
                _editItem.game_path = CommonUtil.GetAppSetting("gamepath_" + _editItem.cm_id);
            }
            GetGameDetail();
            // Switches the overview into detail mode: Tag "1" hides a control and Tag "2" shows
            // it. Panels are searched one level deep, and controls with other Tags keep their
            // visibility.
            foreach (Control item in pnOverview.Controls)
            {
                if (item is Panel)
                {
                    foreach (Control it in item.Controls)
                    {
                        if (it.Tag != null && it.Tag.ToString() == "1")
                        {
                            it.Visible = false;
                        }
                        else if (it.Tag != null && it.Tag.ToString() == "2")
                        {
                            it.Visible = true;
                        }
                    }
                }
                else
                {
                    if (item.Tag != null && item.Tag.ToString() == "1")
                    {
                        item.Visible = false;
                    }
                    else if (item.Tag != null && item.Tag.ToString() == "2")
                    {
                        item.Visible = true;
                    }
                }
            }
            // The mouse connection is refreshed after the data is loaded, and its section is
            // enabled from the index that results.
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
            // If the global keyboard index was lost on reconnect, the form's _curKBIndex is reset
            // so the keyboard section is disabled. A regained keyboard does not set it back.
            if (AppData.CurKBIndex < 0) _curKBIndex = -1;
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
            if (AppData.CurPcIndex < 0)
            {
                switchPC.Enabled = false;
            }
            else
            {
                switchPC.Enabled = true;
            }
            // The PC detail controls are active only when a PC is connected and the switch that
            // GetGameDetail set is on.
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
            // The detail view opens in read-only mode: the name label is shown and the plan combos
            // used for editing are hidden.
            tbGameName.Visible = false;
            lblGameName.Visible = true;
            cbbMouseKeychangePlan.Visible = false;
            cbbArroundLedPlan.Visible = false;
            cbbKeycapLedPlan.Visible = false;
            cbbKeyboardKeychangePlan.Visible = false;
            if (_editItem.recommend_cm_id > 0)//显示还原默认的按键
            {
                lblResetSetting.Visible = true;
            }
            else
            {
                lblResetSetting.Visible = false;
            }
            pnGameList.Visible = false;
            pnGameDetail.Visible = true;
            pbGameLogo.Image = _editItem.GameLogo;
            // Reset only after every control has been filled, so the detail view opens as
            // unchanged.
            _settingChanged = false;
            ActionLog.WriteActionLog(ActionLog.竞技模式_详情.FormatString(_editItem.game_name));
        }

        /// <summary>
        /// The sender must be a ContestItem. Deleting also needs a login and an OK in the
        /// confirmation dialog.
        /// </summary>
        void GameItem_Delete(object sender, EventArgs e)
        {
            ContestItem gameItem = sender as ContestItem;
            if (gameItem == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Info, Resources.Msg_请先进行登录);
                return;
            }
            var d = AppData.CustomMessageBox.ShowDialog(Resources.Confirm, Resources.Msg_您确定要删除该游戏吗, MessageBoxButtons.OKCancel);
            if (DialogResult.OK != d)
            {
                return;
            }
            string strParms = string.Format("open_id={0}&cm_id={1}", AppData.LoginOpenID, gameItem.cm_id);
            var jsonObjRet = CommonUtil.GetDataFromServer("https://api.vendor.example/api_new/website/api.php/v3_1/contest/deleteContestMode", strParms);
            // A null or JSON-null response returns without any message, unlike the load path.
            if (jsonObjRet == null || jsonObjRet.ToString() == "null")
            {
                return;
            }
            if (jsonObjRet["ret_num"].ToString() != "0")
            {
                AppData.CustomMessageBox.ShowDialog(Resources.Error, Resources.DeleteFailed + jsonObjRet["ret_msg"].ToString());
                return;
            }
            // On success, the item is removed from the panel, the item list and the game-name
            // combo, in that order.
            pnGameItemList.Controls.Remove(gameItem);
            _lstContestItem.Remove(gameItem);
            cbbGameName.Items.Remove(gameItem.game_name);
            // If the combo was showing the deleted game, index 0 is selected and the selection
            // handler is called directly with null arguments.
            if (cbbGameName.Text == gameItem.game_name)
            {
                cbbGameName.SelectedIndex = 0;
                cbbGameName_SelectedIndexChanged(null, null);
            }
            // The remaining items are re-sorted, and the panel's size handler is called to lay
            // them out again before the success message is shown.
            ResortContestItem();
            _gameListPanelHelper.Panel_SizeChanged(pnGameItemList, null);
            AppData.MAIN_FORM.ShowTopMsg(Resources.Msg_DeleteSucceed);
        }
    }
}

using System;
using System.Windows.Forms;
using DeviceManage.Properties;
using System.Drawing;
using System.Linq;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class GameModeTKM300 : FormBase
    {
        /// <summary>
        /// 宏键设置保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MacroKeySetting_Click(object sender, EventArgs e)
        {
            string[] macro_data;
            // The button caption selects the action: "删 除" deletes, "修 改" binds the macro to the
            // current slot, "保 存" sends it to the device list. The captions must match these
            // literals exactly, including the inner space.
            switch (lVJZG8j9V6.ButtonText)
            {
                case "删 除":
                    #region 删除宏键
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, "确认要删除该宏命令么?", MessageBoxButtons.OKCancel))
                        return;

                    if (xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag == null || xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag.ToString().Length == 0)
                        return;
                    // The tag of the current slot's picture holds comma-separated macro data. The
                    // delete branch reads the id from element 0, while the save branch reads it
                    // from element 1 of a tag shaped like "macro,<id>".
                    macro_data = xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag.ToString().Split(',');
                    if (macro_data.Length == 0)
                        return;

                    int macro_id = Common.Utils.ConvertToInt(macro_data[0]);
                    // ConvertToInt results of zero or below are treated as no macro, so nothing is
                    // posted.
                    if (macro_id <= 0) return;
                    // The doubled braces escape String.Format, so the request body is
                    // {"uid":"<openid>","data":{"id":<n>}} with the id unquoted, unlike the quoted
                    // id sent by the save branch.
                    JsonObject jsonDelMacro = Common.Utils.MyHttpPost("DelMacro", String.Format(@"{{""uid"":""{0}"",""data"":{{""id"":{1}}}}}", AppData.LoginOpenID, macro_id));

                    // A null result or the literal text false is treated as a network or HTTP
                    // failure, not as a status from the service.
                    if (jsonDelMacro == null || jsonDelMacro.ToString() == @"false")
                    {
                        AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, AppData.CustomMessageHttpOrNetError);
                        return;
                    }
                    else if (jsonDelMacro["status"].ToString() != @"1")
                    {
                        AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, jsonDelMacro["msg"].ToString());
                        return;
                    }

                    // After a successful delete, the reply's fields are loaded back into the form.
                    // Every key read below (key, id, serial, fix, type, join, the light flags)
                    // must be present in the reply, or the indexer lookup fails partway through
                    // and leaves the form half filled.
                    this.SRAZxepsJS.Text = jsonDelMacro["key"].ToString();
                    this.zcnZdNFDRn.Text = jsonDelMacro["id"].ToString();

                    // The id label is placed right after the key label, so it has to move whenever
                    // the key text changes its width.
                    this.zcnZdNFDRn.Location = new System.Drawing.Point(this.SRAZxepsJS.Location.X + this.SRAZxepsJS.Width, this.zcnZdNFDRn.Location.Y);
                    // For example, a serial of 50 is shown as "50%".
                    this.zDLZuT830O.Text = jsonDelMacro["serial"].ToString() + "%";
                    p92p9inKsj.Text = zDLZuT830O.Text;

                    this.G3iZfDWsbS.Text = jsonDelMacro["fix"].ToString();
                    Ti3pRpBnur.Text = G3iZfDWsbS.Text;
                    // Only type values "0" and "2" check a radio button. Any other value leaves
                    // the previous choice as it was.
                    if (jsonDelMacro["type"].ToString() == @"0")
                    {
                        WuaZSHtnaT.Checked = true;
                    }
                    else if (jsonDelMacro["type"].ToString() == @"2")
                    {
                        M0BZv9Qqdh.Checked = true;
                    }

                    // All four join boxes are cleared first, so that only the values listed in the
                    // reply stay checked. Values other than "0", "2", "Ctrl" and "Shift" are
                    // ignored.
                    fEWZauFrAY.Checked = false;
                    ID6ZOtjY1q.Checked = false;
                    gGgZr9wrej.Checked = false;
                    CRDZNyaclq.Checked = false;
                    foreach (string k in jsonDelMacro["join"].ToString().Split(','))
                    {
                        switch (k)
                        {
                            case "0":
                                fEWZauFrAY.Checked = true;
                                break;
                            case "2":
                                ID6ZOtjY1q.Checked = true;
                                break;
                            case "Ctrl":
                                gGgZr9wrej.Checked = true;
                                break;
                            case "Shift":
                                CRDZNyaclq.Checked = true;
                                break;
                        }
                    }

                    // Each zone follows the same flag rule: "1" picks cycling, "0" picks a fixed
                    // mode whose name is placed in that zone's combo box, and "2" picks the third
                    // option. Zone 3 has no cycle period text.
                    if (jsonDelMacro["light1flag"].ToString() == @"1")
                    {
                        R5xZLEtYiT.Checked = true;
                        // For example, light1 = 5 gives the caption "循环5秒". The bare number is
                        // also kept in Tag for later reads.
                        R5xZLEtYiT.Text = @"循环" + jsonDelMacro["light1"] + @"秒";
                        R5xZLEtYiT.Tag = jsonDelMacro["light1"].ToString();
                    }
                    else if (jsonDelMacro["light1flag"].ToString() == @"0")
                    {
                        p14ZHtNT53.Checked = true;
                        i4wpcPBBB5.Text = jsonDelMacro["light1"].ToString();
                    }
                    else if (jsonDelMacro["light1flag"].ToString() == @"2")
                    {
                        GnMZgeNJkd.Checked = true;
                    }

                    if (jsonDelMacro["light2flag"].ToString() == @"1")
                    {
                        FVkZFKiKls.Checked = true;
                        FVkZFKiKls.Text = @"循环" + jsonDelMacro["light2"] + @"秒";
                        FVkZFKiKls.Tag = jsonDelMacro["light2"].ToString();
                    }
                    else if (jsonDelMacro["light2flag"].ToString() == @"0")
                    {
                        Pj6ZYP0VTo.Checked = true;
                        j7opekjo5r.Text = jsonDelMacro["light2"].ToString();
                    }
                    else if (jsonDelMacro["light2flag"].ToString() == @"2")
                    {
                        PDYZ5HLhos.Checked = true;
                    }

                    if (jsonDelMacro["light3flag"].ToString() == @"1")
                    {
                        FkNZVx49LL.Checked = true;
                    }
                    else if (jsonDelMacro["light3flag"].ToString() == @"0")
                    {
                        j4qZ8htV3w.Checked = true;
                        ukgp3mALY0.Text = jsonDelMacro["light3"].ToString();
                    }
                    else if (jsonDelMacro["light3flag"].ToString() == @"2")
                    {
                        JpTZTB4GDT.Checked = true;
                    }
                    #endregion
                    break;
                case "修 改":
                    #region 修改宏键
                    int idx = GetCommonMacroConfigPanelIndex();
                    // An index of zero or below means there is no usable macro configuration
                    // panel, so the method quits without showing any message.
                    if (idx <= 0)
                        return;

                    bool bNotFound = true;
                    foreach (Control con in Rl1paX2IEw.Controls)
                    {
                        // The link whose text equals the shown id marks the macro being edited.
                        // Only a link in the highlight colour, on a slot still tagged "add", gets
                        // the macro bound to it.
                        if ((con is LinkLabel) && con.Text == zcnZdNFDRn.Text.Trim())
                        {
                            bNotFound = false;
                            if (((LinkLabel)con).LinkColor == AppData.LABEL_ENTER_COLOR && xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag != null && xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag.ToString() == @"add")
                            {
                                xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Image = DeviceManage.Properties.Resources.GAME_logo;
                                // This writes the "macro,<idx>" format that the save branch later
                                // parses, with the id taken from element 1.
                                xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag = @"macro," + idx;

                                xq3ZDaUYxr[eaAZ26YGRw].tbTextShows.Text = SRAZxepsJS.Text;

                                // The next slot becomes the new "add" placeholder, unless the
                                // current slot is the last one.
                                if (eaAZ26YGRw < xq3ZDaUYxr.Count - 1)
                                {
                                    xq3ZDaUYxr[eaAZ26YGRw + 1].pbModulePicture.Image = DeviceManage.Properties.Resources.add_btn;
                                    xq3ZDaUYxr[eaAZ26YGRw + 1].pbModulePicture.Tag = @"add";
                                    xq3ZDaUYxr[eaAZ26YGRw + 1].tbTextShows.Text = "";
                                }

                                // Changing the caption sends the next click to the save branch.
                                lVJZG8j9V6.ButtonText = @"保 存";
                            }

                            break;
                        }
                    }

                    // If no link matches the id, the link list is rebuilt, but the success message
                    // is still shown.
                    if (bNotFound)
                        ReloadMacroKeyLinks();

                    AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"操作成功！");
                    InitMacroKeyPanelControls(xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture, null);
                    #endregion
                    break;
                case "保 存":
                    #region 保存宏键
                    if (xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag == null || xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag.ToString().Length == 0)
                        return;

                    macro_data = xq3ZDaUYxr[eaAZ26YGRw].pbModulePicture.Tag.ToString().Split(',');
                    // A slot still tagged "add", or one without a positive id in element 1, has
                    // not been bound yet.
                    if (macro_data.Length < 2 || Common.Utils.ConvertToInt(macro_data[1]) <= 0)
                    {
                        AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"请先设置键盘宏");
                        return;
                    }

                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitleH3, @"确认保存用户自定义的键盘宏操作吗?", MessageBoxButtons.OKCancel))
                        return;

                    string sendData = String.Format(@"{{""uid"":""{0}"",""data"":{{""id"":""{1}""}}}}", AppData.LoginOpenID, macro_data[1]);
                    JsonObject jsonSendData = Common.Utils.MyHttpPost("SetMacroToKeyboard", sendData);
                    // The || operators short-circuit, so status is read only when a non-false
                    // reply exists. The msg key is checked before it is read, because failed
                    // replies may not contain it.
                    if (jsonSendData == null || jsonSendData.ToString() == @"false" || jsonSendData["status"].ToString() != @"1")
                    {
                        string errMsg = (jsonSendData != null && jsonSendData.ContainsKey("msg")) ? jsonSendData["msg"].ToString() : "";
                        AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"数据库保存失败：" + errMsg);
                        return;
                    }

                    AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"数据库保存成功！");

                    bool bNoMorePicture = false;
                    // After a successful save, the saved slot is removed by shifting every later
                    // slot up by one, and the last slot is emptied.
                    for (int i = eaAZ26YGRw; i < xq3ZDaUYxr.Count; i++)
                    {
                        if (i + 1 < xq3ZDaUYxr.Count)
                        {
                            xq3ZDaUYxr[i].pbModulePicture.Image = xq3ZDaUYxr[i + 1].pbModulePicture.Image;
                            xq3ZDaUYxr[i].pbModulePicture.Tag = xq3ZDaUYxr[i + 1].pbModulePicture.Tag;
                            xq3ZDaUYxr[i].tbTextShows.Text = xq3ZDaUYxr[i + 1].tbTextShows.Text;
                            // If an "add" placeholder was shifted into place, the list already
                            // ends with one, so no extra placeholder is needed.
                            if (xq3ZDaUYxr[i + 1].pbModulePicture.Tag != null && xq3ZDaUYxr[i + 1].pbModulePicture.Tag.ToString() == @"add")
                            {
                                bNoMorePicture = true;
                            }
                        }
                        else if (i + 1 == xq3ZDaUYxr.Count)
                        {
                            xq3ZDaUYxr[i].pbModulePicture.Image = null;
                            xq3ZDaUYxr[i].pbModulePicture.Tag = null;
                            xq3ZDaUYxr[i].tbTextShows.Text = "";
                        }
                    }
                    if (!bNoMorePicture)
                    {
                        // When no placeholder was moved, the last slot is turned into one, so the
                        // user can always add another macro.
                        xq3ZDaUYxr[xq3ZDaUYxr.Count - 1].pbModulePicture.Image = DeviceManage.Properties.Resources.add_btn;
                        xq3ZDaUYxr[xq3ZDaUYxr.Count - 1].pbModulePicture.Tag = @"add";
                        xq3ZDaUYxr[xq3ZDaUYxr.Count - 1].tbTextShows.Text = "";
                    }

                    InitMacroKeyPanelControls(yRLpkYs34P, null);
                    #endregion
                    break;
            }

        }

        /// <summary>
        /// 固定类型选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_MacroKeyLed_Select(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            // Both the checking and the unchecking radio buttons raise this event. Only the button
            // being checked is handled.
            if (rb == null || rb.Checked == false) return;

            if (rb == WuaZSHtnaT)
            {
                p92p9inKsj.Text = "循环周期";
                // The cycle type shows fixed caption text and locks the field against editing.
                p92p9inKsj.Enabled = false;
                zDLZuT830O.Text = p92p9inKsj.Text;
                return;
            }

            if (rb == M0BZv9Qqdh)
            {
                p92p9inKsj.Text = "正在使用中…";
                p92p9inKsj.Enabled = true;
                zDLZuT830O.Text = p92p9inKsj.Text;
            }

        }

        //背光模式选择事件
        private void cmbModulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            zcnZdNFDRn.Text = NwMpthxHIE.Text;
        }

        //修改固定文本事件
        private void cmbModulationFix_SelectedIndexChanged(object sender, EventArgs e)
        {
            zcnZdNFDRn.Text = NwMpthxHIE.Text;
        }

        private void txtMacroKeyFixText_TextChanged(object sender, EventArgs e)
        {
            SRAZxepsJS.Text = A43pAtunXL.Text;
        }



        #region 氛围灯控制事件
        private void chk_AR1Checkbox_Select(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null) return;

            // Choosing the cycle or the third option turns off the zone's mode combo box. Only the
            // fixed option turns it back on.
            if (rb == R5xZLEtYiT || rb == GnMZgeNJkd)
            {
                if (rb.Checked)
                {
                    i4wpcPBBB5.Enabled = false;
                    return;
                }
            }

            if (rb == p14ZHtNT53 && rb.Checked)
            {
                i4wpcPBBB5.Enabled = true;
                // With no item selected, a default mode name is filled in, so the fixed choice
                // never stays blank.
                if (i4wpcPBBB5.SelectedIndex < 0)
                    i4wpcPBBB5.Text = ArroundLedModeEnum.灯带单色常亮.ToString();
            }
        }

        private void chk_AR2Checkbox_Select(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null) return;

            if (rb == FVkZFKiKls || rb == PDYZ5HLhos)
            {
                if (rb.Checked)
                {
                    j7opekjo5r.Enabled = false;
                    return;
                }
            }

            if (rb == Pj6ZYP0VTo && rb.Checked)
            {
                j7opekjo5r.Enabled = true;
                if (j7opekjo5r.SelectedIndex < 0)
                    j7opekjo5r.Text = KeyLedModeEnum.全亮.ToString();
            }
        }

        private void chk_AR3Checkbox_Select(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null) return;

            if (rb == FkNZVx49LL || rb == JpTZTB4GDT)
            {
                if (rb.Checked)
                {
                    ukgp3mALY0.Enabled = false;
                    return;
                }
            }

            if (rb == j4qZ8htV3w && rb.Checked)
            {
                ukgp3mALY0.Enabled = true;
                // Zone 3 falls back to the first item, and only when the list has any items.
                if (ukgp3mALY0.SelectedIndex < 0 && ukgp3mALY0.Items.Count > 0)
                    ukgp3mALY0.SelectedIndex = 0;
            }
        }
        #endregion 

        protected override void Dispose(bool disposing)
        {
            // Disposes of this field together with the form, before the base class releases its
            // own controls.
            if (disposing && (ij5Z1djXEU != null))
            {
                ij5Z1djXEU.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

/*
 * Handles the macro-key and ambient-light controls of the game mode form. One click handler
 * branches on btn_OK's current caption: it deletes a macro through the DelMacro request and loads
 * the returned settings into the editor; it binds a configured macro into the current picture
 * slot; or it sends a slot's macro id through SetMacroToKeyboard and shifts the later slots back.
 * The slots in colorList share state through each picture's Tag, which holds "add" for the
 * placeholder slot or "macro,<id>" for a filled one, and _curSlotIndex selects the slot being
 * worked on. The bind branch switches the caption to the save caption, so a bind is followed by a
 * save on the next click. The other handlers keep labels in step with their inputs and enable each
 * light combo box only while its middle radio button is checked.
 */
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
            // The branch is chosen by btn_OK's caption, not by sender, so the caption strings,
            // including the inner space, must match exactly; any other caption falls to default.
            switch (btn_OK.ButtonText)
            {
                case "删 除":
                    #region 删除宏键
                    // Confirmation comes before the slot is checked, so the user is asked even
                    // when the slot is empty and nothing gets deleted.
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, "确认要删除该宏命令么?", MessageBoxButtons.OKCancel))
                        return;

                    if (colorList[_curSlotIndex].pbModulePicture.Tag == null || colorList[_curSlotIndex].pbModulePicture.Tag.ToString().Length == 0)
                        return;
                    // The tag of the current slot's picture holds comma-separated macro data. The
                    // delete branch reads the id from the last element, which is element 1 of a
                    // tag shaped like "macro,<id>", as the save branch reads it.
                    macro_data = colorList[_curSlotIndex].pbModulePicture.Tag.ToString().Split(',');
                    if (macro_data.Length == 0)
                        return;

                    // Only a positive id goes on to the request; for a tag of "macro,12" the last
                    // element gives 12.
                    int macro_id = Common.Utils.ConvertToInt(macro_data[macro_data.Length - 1]);
                    if (macro_id <= 0) return;
                    // The id is written here as a bare JSON number, while the save branch sends it
                    // quoted as a string.
                    JsonObject jsonDelMacro = Common.Utils.MyHttpPost("DelMacro", String.Format(@"{{""uid"":""{0}"",""data"":{{""id"":{1}}}}}", AppData.LoginOpenID, macro_id));

                    // A null reply, or one that prints as false, gets the network error message;
                    // any other reply is judged by its status field, where only "1" counts as
                    // success and msg carries the reason.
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

                    // From here the reply's fields are loaded into the editor: key goes into
                    // label1 and id into label2, which the modify branch later compares with
                    // panel1's link labels.
                    this.label1.Text = jsonDelMacro["key"].ToString();
                    this.label2.Text = jsonDelMacro["id"].ToString();

                    // label2 is moved to start where label1 ends, so the two read as one line
                    // whatever the width of the key text.
                    this.label2.Location = new System.Drawing.Point(this.label1.Location.X + this.label1.Width, this.label2.Location.Y);
                    // serial is shown with a percent sign and mirrored into comboBoxEx1, as fix is
                    // into comboBoxEx2.
                    this.label4.Text = jsonDelMacro["serial"].ToString() + "%";
                    comboBoxEx1.Text = label4.Text;

                    this.label5.Text = jsonDelMacro["fix"].ToString();
                    comboBoxEx2.Text = label5.Text;
                    // type "0" selects radDefault and "2" selects radCustom; any other value
                    // leaves both radio buttons as they were.
                    if (jsonDelMacro["type"].ToString() == @"0")
                    {
                        radDefault.Checked = true;
                    }
                    else if (jsonDelMacro["type"].ToString() == @"2")
                    {
                        radCustom.Checked = true;
                    }

                    // All four check boxes are cleared first, so only tokens in join stay checked:
                    // join "0,Shift" checks checkBoxEx1 and checkBoxEx4, and unknown tokens are
                    // ignored.
                    checkBoxEx1.Checked = false;
                    checkBoxEx2.Checked = false;
                    checkBoxEx3.Checked = false;
                    checkBoxEx4.Checked = false;
                    foreach (string k in jsonDelMacro["join"].ToString().Split(','))
                    {
                        switch (k)
                        {
                            case "0":
                                checkBoxEx1.Checked = true;
                                break;
                            case "2":
                                checkBoxEx2.Checked = true;
                                break;
                            case "Ctrl":
                                checkBoxEx3.Checked = true;
                                break;
                            case "Shift":
                                checkBoxEx4.Checked = true;
                                break;
                        }
                    }

                    // Each light flag picks one of three radio buttons: "1" the first, whose
                    // caption is built as 循环N秒 from the light value with that value kept in its
                    // Tag; "0" the second, with the light value copied into the matching combo
                    // box; "2" the third. For light3, flag "1" only checks radioButtonEx7 and sets
                    // no caption.
                    if (jsonDelMacro["light1flag"].ToString() == @"1")
                    {
                        radioButtonEx1.Checked = true;
                        radioButtonEx1.Text = @"循环" + jsonDelMacro["light1"] + @"秒";
                        radioButtonEx1.Tag = jsonDelMacro["light1"].ToString();
                    }
                    else if (jsonDelMacro["light1flag"].ToString() == @"0")
                    {
                        radioButtonEx2.Checked = true;
                        comboBoxEx3.Text = jsonDelMacro["light1"].ToString();
                    }
                    else if (jsonDelMacro["light1flag"].ToString() == @"2")
                    {
                        radioButtonEx3.Checked = true;
                    }

                    if (jsonDelMacro["light2flag"].ToString() == @"1")
                    {
                        radioButtonEx4.Checked = true;
                        radioButtonEx4.Text = @"循环" + jsonDelMacro["light2"] + @"秒";
                        radioButtonEx4.Tag = jsonDelMacro["light2"].ToString();
                    }
                    else if (jsonDelMacro["light2flag"].ToString() == @"0")
                    {
                        radioButtonEx5.Checked = true;
                        comboBoxEx4.Text = jsonDelMacro["light2"].ToString();
                    }
                    else if (jsonDelMacro["light2flag"].ToString() == @"2")
                    {
                        radioButtonEx6.Checked = true;
                    }

                    if (jsonDelMacro["light3flag"].ToString() == @"1")
                    {
                        radioButtonEx7.Checked = true;
                    }
                    else if (jsonDelMacro["light3flag"].ToString() == @"0")
                    {
                        radioButtonEx8.Checked = true;
                        comboBoxEx5.Text = jsonDelMacro["light3"].ToString();
                    }
                    else if (jsonDelMacro["light3flag"].ToString() == @"2")
                    {
                        radioButtonEx9.Checked = true;
                    }
                    #endregion
                    break;
                case "修 改":
                    #region 修改宏键
                    int idx = GetCommonMacroConfigPanelIndex();
                    // A non-positive index ends the branch with no message and no change.
                    if (idx <= 0)
                        return;

                    bool bNotFound = true;
                    // Only the first link label whose text equals label2's trimmed text is used;
                    // the loop breaks after it whether or not the slot was changed.
                    foreach (Control con in panel1.Controls)
                    {
                        if ((con is LinkLabel) && con.Text == label2.Text.Trim())
                        {
                            bNotFound = false;
                            // The slot is bound only when the link shows the enter colour and the
                            // current slot still holds the "add" placeholder; a slot that already
                            // holds a macro is left alone.
                            if (((LinkLabel)con).LinkColor == AppData.LABEL_ENTER_COLOR && colorList[_curSlotIndex].pbModulePicture.Tag != null && colorList[_curSlotIndex].pbModulePicture.Tag.ToString() == @"add")
                            {
                                colorList[_curSlotIndex].pbModulePicture.Image = DeviceManage.Properties.Resources.GAME_logo;
                                // The tag takes the form the save branch parses, so element 1 is
                                // the panel index returned above.
                                colorList[_curSlotIndex].pbModulePicture.Tag = @"macro," + idx;

                                colorList[_curSlotIndex].tbTextShows.Text = label1.Text;

                                // The placeholder moves to the following slot so the add button
                                // comes after the newly filled one; when the current slot is the
                                // last, no placeholder is placed.
                                if (_curSlotIndex < colorList.Count - 1)
                                {
                                    colorList[_curSlotIndex + 1].pbModulePicture.Image = DeviceManage.Properties.Resources.add_btn;
                                    colorList[_curSlotIndex + 1].pbModulePicture.Tag = @"add";
                                    colorList[_curSlotIndex + 1].tbTextShows.Text = "";
                                }

                                // With this caption the next click on btn_OK runs the save branch
                                // for the same slot.
                                btn_OK.ButtonText = @"保 存";
                            }

                            break;
                        }
                    }

                    // Without a matching link label the editor is cleared, yet the success message
                    // and the refresh below still run.
                    if (bNotFound)
                        Clear();

                    AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"操作成功！");
                    picGuide_Click(colorList[_curSlotIndex].pbModulePicture, null);
                    #endregion
                    break;
                case "保 存":
                    #region 保存宏键
                    if (colorList[_curSlotIndex].pbModulePicture.Tag == null || colorList[_curSlotIndex].pbModulePicture.Tag.ToString().Length == 0)
                        return;

                    macro_data = colorList[_curSlotIndex].pbModulePicture.Tag.ToString().Split(',');
                    // A tag needs a positive id after the comma: "macro,7" passes, while "add" has
                    // one element and gets the prompt to set a macro first.
                    if (macro_data.Length < 2 || Common.Utils.ConvertToInt(macro_data[1]) <= 0)
                    {
                        AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"请先设置键盘宏");
                        return;
                    }

                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitleH3, @"确认保存用户自定义的键盘宏操作吗?", MessageBoxButtons.OKCancel))
                        return;

                    string sendData = String.Format(@"{{""uid"":""{0}"",""data"":{{""id"":""{1}""}}}}", AppData.LoginOpenID, macro_data[1]);
                    JsonObject jsonSendData = Common.Utils.MyHttpPost("SetMacroToKeyboard", sendData);
                    // A failure in any of the three checks shows one message, with the server's
                    // msg appended only when the reply has that field.
                    if (jsonSendData == null || jsonSendData.ToString() == @"false" || jsonSendData["status"].ToString() != @"1")
                    {
                        string errMsg = (jsonSendData != null && jsonSendData.ContainsKey("msg")) ? jsonSendData["msg"].ToString() : "";
                        AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"数据库保存失败：" + errMsg);
                        return;
                    }

                    AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"数据库保存成功！");

                    // After a successful save the slot leaves the list: each later slot moves back
                    // one place and the last slot is emptied, while bNoMorePicture records whether
                    // the "add" placeholder was among the moved slots. With slots A,B,C,D and
                    // _curSlotIndex 1 the loop gives A,C,D,empty, no placeholder moved, so the
                    // last slot becomes add: A,C,D,add.
                    bool bNoMorePicture = false;
                    for (int i = _curSlotIndex; i < colorList.Count; i++)
                    {
                        if (i + 1 < colorList.Count)
                        {
                            colorList[i].pbModulePicture.Image = colorList[i + 1].pbModulePicture.Image;
                            colorList[i].pbModulePicture.Tag = colorList[i + 1].pbModulePicture.Tag;
                            colorList[i].tbTextShows.Text = colorList[i + 1].tbTextShows.Text;
                            if (colorList[i + 1].pbModulePicture.Tag != null && colorList[i + 1].pbModulePicture.Tag.ToString() == @"add")
                            {
                                bNoMorePicture = true;
                            }
                        }
                        else if (i + 1 == colorList.Count)
                        {
                            colorList[i].pbModulePicture.Image = null;
                            colorList[i].pbModulePicture.Tag = null;
                            colorList[i].tbTextShows.Text = "";
                        }
                    }
                    // A moved placeholder already sits after the remaining macros, so none is
                    // added; otherwise the last slot takes it.
                    if (!bNoMorePicture)
                    {
                        colorList[colorList.Count - 1].pbModulePicture.Image = DeviceManage.Properties.Resources.add_btn;
                        colorList[colorList.Count - 1].pbModulePicture.Tag = @"add";
                        colorList[colorList.Count - 1].tbTextShows.Text = "";
                    }

                    picGuide_Click(PictureBox3, null);
                    #endregion
                    break;
                default:
                    // The captions set by picGuide_Click save the game config.
                    if (imagecount() > 0)
                        AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, @"操作成功！");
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
            // Unchecking also raises this event, so only the button that became checked acts.
            if (rb == null || rb.Checked == false) return;

            if (rb == radDefault)
            {
                // The default type fixes comboBoxEx1's text and locks it; label4 mirrors whatever
                // the combo box shows.
                comboBoxEx1.Text = "循环周期";
                comboBoxEx1.Enabled = false;
                label4.Text = comboBoxEx1.Text;
                return;
            }

            if (rb == radCustom)
            {
                // The custom type unlocks the combo box, and label4 again takes its text.
                comboBoxEx1.Text = "正在使用中…";
                comboBoxEx1.Enabled = true;
                label4.Text = comboBoxEx1.Text;
            }

        }

        //背光模式选择事件
        private void cmbModulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Whatever item is selected, label2 takes label3's text; the selection itself is not
            // read.
            label2.Text = label3.Text;
        }

        //修改固定文本事件
        private void cmbModulationFix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the backlight combo box, label3's text is copied into label2 and the
            // selected item is not read.
            label2.Text = label3.Text;
        }

        private void txtMacroKeyFixText_TextChanged(object sender, EventArgs e)
        {
            // label1 follows the text box on each change, so the bind branch puts the latest text
            // into the slot it fills.
            label1.Text = commonRedTextBox1.Text;
        }



        #region 氛围灯控制事件
        /// <summary>
        /// Each light has three radio buttons and one combo box: checking the first or third
        /// disables the combo box, checking the second enables it, the same mapping the delete
        /// branch uses when it sets these buttons from the light flags.
        /// </summary>
        private void chk_AR1Checkbox_Select(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null) return;

            if (rb == radioButtonEx1 || rb == radioButtonEx3)
            {
                if (rb.Checked)
                {
                    comboBoxEx3.Enabled = false;
                    return;
                }
            }

            if (rb == radioButtonEx2 && rb.Checked)
            {
                comboBoxEx3.Enabled = true;
                // With nothing selected, the combo box gets the enum member's name as its text,
                // since ToString on an enum value returns that name.
                if (comboBoxEx3.SelectedIndex < 0)
                    comboBoxEx3.Text = ArroundLedModeEnum.灯带单色常亮.ToString();
            }
        }

        private void chk_AR2Checkbox_Select(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null) return;

            if (rb == radioButtonEx4 || rb == radioButtonEx6)
            {
                if (rb.Checked)
                {
                    comboBoxEx4.Enabled = false;
                    return;
                }
            }

            if (rb == radioButtonEx5 && rb.Checked)
            {
                comboBoxEx4.Enabled = true;
                // Same default rule as the first light, using a member of KeyLedModeEnum.
                if (comboBoxEx4.SelectedIndex < 0)
                    comboBoxEx4.Text = KeyLedModeEnum.全亮.ToString();
            }
        }

        private void chk_AR3Checkbox_Select(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null) return;

            if (rb == radioButtonEx7 || rb == radioButtonEx9)
            {
                if (rb.Checked)
                {
                    comboBoxEx5.Enabled = false;
                    return;
                }
            }

            if (rb == radioButtonEx8 && rb.Checked)
            {
                comboBoxEx5.Enabled = true;
                // This light selects the first list item instead of a named default, and only when
                // the list has items.
                if (comboBoxEx5.SelectedIndex < 0 && comboBoxEx5.Items.Count > 0)
                    comboBoxEx5.SelectedIndex = 0;
            }
        }
        #endregion 

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; the base call runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

/*
 * Loads a game-slot configuration into the editing form when one of the slot pictures is clicked.
 * The click handler first marks the clicked slot's panel. It then handles one of two cases: an
 * "添加" slot resets the form to defaults and returns, while any other slot asks the server for that
 * slot's saved config and copies each field into the labels, checkboxes, radio buttons and combo
 * boxes. For the three LED and key-map options, a named theme missing from its combo box is
 * downloaded and written into a per-keyboard folder. IsInsideFolder must approve that path first.
 * The handler writes the shared currentIndex field and reads the AppData globals for login,
 * keyboard and folder paths.
 */
#region Using Directives

using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using CSharpWin;
using System.Runtime.CompilerServices;
using System.Linq;
using System.IO;
using NetServ.Net.Json;

#endregion

namespace DeviceManage
{
    public partial class GameModeTKM600 : FormBase
    {
        #region 游戏选项卡单击
        /// <summary>
        /// Click handler shared by the slot pictures; the sender's Tag carries "filelen,themelen"
        /// or the literal "添加", and its Name's last character gives the slot number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void t5_Click(object a, EventArgs b)
        {
            PictureBox pic = a as PictureBox;
            // Clicks on a slot with no image or no tag are ignored, so an empty slot never changes
            // the form.
            if (pic == null || pic.Image == null || pic.Tag == null)
            {
                return;
            }
            try
            {
                // Gives the clicked picture's parent panel a radius of 10 and every other PanelEx
                // in panelShadowEx1 a radius of 0, so only the selected slot is drawn rounded.
                foreach (Control ctl in panelShadowEx1.Controls)
                {
                    if (ctl is PanelEx)
                    {
                        if (ctl == pic.Parent)
                        {
                            ((PanelEx)ctl).Radius = 10;
                        }
                        else
                        {
                            ((PanelEx)ctl).Radius = 0;
                        }
                    }
                }
                string[] tag = pic.Tag.ToString().Split(',');
                int filelen = 0;
                // "添加" is skipped here so the add slot's tag is never parsed as a number; with Tag
                // "添加", both filelen and themelen stay 0. With Tag "3,5", filelen is 3 and
                // themelen is 5.
                if (tag.Length >= 1 && tag[0] != "" && tag[0] != "添加")
                {
                    filelen = CommonFunc.ConvertToInt(tag[0]);
                }
                int themelen = 0;
                if (tag.Length >= 2 && tag[1] != "")
                {
                    themelen = CommonFunc.ConvertToInt(tag[1]);
                }
                // Uses only the final character of the name, so "pictureBox3" gives currentIndex 2
                // and "pictureBox1" gives 0; names ending in two digits would be read wrongly.
                currentIndex = CommonFunc.ConvertToInt(pic.Name.Substring(pic.Name.Length - 1, 1))-1;
                // Add mode: every control is reset to defaults and the method returns before any
                // server request.
                if (pic.Tag.ToString() == "添加")
                {
                    label1.Visible = false;
                    label2.Visible = true;
                    label5.Visible = false;
                    label6.Visible = false;
                    comboBoxEx2.Visible = true;
                    comboBoxEx3.Visible = true;
                    // The Visible test makes the 27-pixel upward shift of panel8 and panel9 happen
                    // once, when the two status-bar options go from shown to hidden; repeated
                    // clicks therefore never move the panels further.
                    if (radioButtonEx3.Visible)
                    {
                        //隐藏状态栏的列表
                        radioButtonEx3.Visible = false;
                        radioButtonEx6.Visible = false;
                        panel8.Location = new Point(panel8.Location.X, panel8.Location.Y - 27);
                        panel9.Location = new Point(panel9.Location.X, panel9.Location.Y - 27);
                    }
                    commonButton1.ButtonText = "保存设置";
                    // Finds the tab LinkLabel drawn in the "entered" color and copies its text
                    // into comboBoxEx1 and label4; only the first match is used.
                    foreach (Control ctl in panel1.Controls)
                    {
                        if (ctl is LinkLabel)
                        {
                            //判断当前选中的选项卡标签
                            if (((LinkLabel)ctl).LinkColor == AppData.LABEL_ENTER_COLOR)
                            {
                                comboBoxEx1.Text = ((LinkLabel)ctl).Text;
                                label4.Text = comboBoxEx1.Text;
                                break;
                            }
                        }
                    }
                    commonRedTextBox1.Text = "";
                    label3.Text = "";
                    // Preselects the last entry of comboBoxEx2 and the first of comboBoxEx3 as the
                    // defaults for a new config.
                    comboBoxEx2.SelectedIndex = comboBoxEx2.Items.Count - 1;
                    comboBoxEx3.SelectedIndex = 0;
                    radioButtonEx2.Checked = true;
                    checkBoxEx2.Checked = false;
                    checkBoxEx1.Checked = false;
                    checkBoxEx4.Checked = false;
                    checkBoxEx3.Checked = false;
                    radioButtonEx4.Checked = true;
                    aroundLedModeComboBox.Text = ArroundLedModeEnum.灯带单色常亮.ToString();
                    radioButtonEx7.Checked = true;
                    keyLedModeComboBox.Text = KeyLedModeEnum.全亮.ToString();
                    radioButtonEx9.Checked = true;

                    commonRedTextBox1.Focus();
                    return;
                }
                // A positive file length takes the existing-file layout, which shows labels 5 and
                // 6 and the status-bar options. Any other non-add slot uses the hidden layout with
                // the editable combo boxes.
                if (filelen > 0)
                {
                    label1.Visible = true;
                    label2.Visible = false;
                    label5.Visible = true;
                    label6.Visible = true;
                    comboBoxEx2.Visible = false;
                    comboBoxEx3.Visible = false;
                    // Mirrors the add-mode shift: the panels move down 27 pixels only when the
                    // options were hidden, which keeps their positions paired with the visibility
                    // state.
                    if (!radioButtonEx3.Visible)
                    {
                        radioButtonEx3.Visible = true;
                        radioButtonEx6.Visible = true;
                        panel8.Location = new Point(panel8.Location.X, panel8.Location.Y + 27);
                        panel9.Location = new Point(panel9.Location.X, panel9.Location.Y + 27);
                    }
                    commonButton1.ButtonText = "保存修改并应用";
                    commonButton2.Focus();
                }
                else
                {
                    label1.Visible = true;
                    label2.Visible = false;
                    label5.Visible = false;
                    label6.Visible = false;
                    comboBoxEx2.Visible = true;
                    comboBoxEx3.Visible = true;
                    if (radioButtonEx3.Visible)
                    {
                        //隐藏状态栏的列表
                        radioButtonEx3.Visible = false;
                        radioButtonEx6.Visible = false;
                        panel8.Location = new Point(panel8.Location.X, panel8.Location.Y - 27);
                        panel9.Location = new Point(panel9.Location.X, panel9.Location.Y - 27);
                    }
                    commonButton1.ButtonText = "保存设置并应用";
                    commonButton2.Focus();
                }
                this.Cursor = Cursors.WaitCursor;
                // themelen is sent as game_index and filelen as file_len, so the add slot's zero
                // values never reach this request.
                string post = string.Format("openid={0}&game_index={1}&file_len={2}", AppData.LoginOpenID, themelen, filelen);
                JsonObject j = CommonFunc.GetHttpJsonObj("/dev_setapi/getUserGameCfg/", post);
                // An empty or missing response restores the cursor and leaves the form in the
                // layout chosen above, without server values.
                if (j==null || j.ToString()=="")
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (j["status"].ToString() != "200")
                {
                    this.Cursor = Cursors.Default; return;
                }
                label3.Text = j["cfg_name"].ToString();
                label4.Text=j["game_window_name"].ToString();
                // Sets label4's X from label3's width after label3's new text is assigned, so the
                // window name follows the config name.
                label4.Location = new Point(label3.Location.X + label3.Width, label4.Location.Y);
                label5.Text = j["time_create"].ToString() +" ";
                comboBoxEx2.Text = label5.Text;
                label6.Text = j["pf_name"].ToString();
                comboBoxEx3.Text = label6.Text;
                // Only "2" and "1" are mapped; any other value leaves whichever radio button was
                // already checked.
                if (j["light_option"].ToString() == "2")
                {
                    radioButtonEx1.Checked = true;
                }
                else if (j["light_option"].ToString() == "1")
                {
                    radioButtonEx2.Checked = true;
                }
                // All four boxes are cleared first, so only the codes listed in audio_opt end up
                // checked.
                checkBoxEx1.Checked = false;
                checkBoxEx2.Checked = false;
                checkBoxEx3.Checked = false;
                checkBoxEx4.Checked = false;
                //设置音效效果
                string[] frequency = j["audio_opt"].ToString().Split(',');
                // audio_opt is a comma list of codes; for example, "2,0" checks checkBoxEx1 and
                // checkBoxEx3, and unknown codes are skipped.
                for (int i = 0; i < frequency.Length; i++)
                {
                    if (frequency[i] == "2")
                    {
                        checkBoxEx1.Checked = true;
                    }
                    else if (frequency[i] == "1")
                    {
                        checkBoxEx2.Checked = true;
                    }
                    else if (frequency[i] == "0")
                    {
                        checkBoxEx3.Checked = true;
                    }
                    else if (frequency[i] == "8")
                    {
                        checkBoxEx4.Checked = true;
                    }
                }

                radioButtonEx3.Text = "显示菜单：" + j["menu_name"] + " ";
                // The enable flag is kept as a string in Tag for code that reads the radio button
                // later.
                radioButtonEx3.Tag = j["menu_enable"].ToString();
                // show_menu selects one of three radio buttons: "200" for the status-bar menu, "2"
                // for a named around-LED mode, "1" for radioButtonEx5.
                if (j["show_menu"].ToString() == "200")
                {
                    radioButtonEx3.Checked = true;
                }
                else if (j["show_menu"].ToString() == "2")
                {
                    radioButtonEx4.Checked = true;
                    // A mode name not yet in the combo box is fetched from the server by keyboard
                    // theme name and escaped file name. It is added to the list only after its
                    // file has been written.
                    if (!aroundLedModeComboBox.Items.Contains(j["led_mode_name"].ToString()))
                    {
                        post = string.Format("openid={0}&theme_name={1}&ledm_filename={2}", AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, Uri.EscapeDataString(j["led_mode_name"].ToString()));
                        JsonObject ledJson = CommonFunc.GetHttpJsonObj("/dev_setapi/getArroundLedThemeBy_name_led_filename/", post);
                        if (ledJson != null && ledJson["status"].ToString() == "200")
                        {
                            string path = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                            if (!FileHelper.IsExistDirectory(path))
                            {
                                FileHelper.CreateDirectory(path);
                            }
                            // The file name comes from the server's led_filename, so
                            // IsInsideFolder is checked before writing; a name that resolves
                            // outside the keyboard folder writes nothing and adds nothing to the
                            // list.
                            string fileName = path + ledJson["led_filename"] + ".kledi";
                            if (IsInsideFolder(path, fileName))
                            {
                                if (FileHelper.IsExistFile(fileName))
                                {
                                    File.Delete(fileName);
                                }
                                File.WriteAllText(fileName, ledJson["led_file_info"].ToString());
                                aroundLedModeComboBox.Items.Add(j["led_mode_name"]);
                            }
                        }
                    }
                    // The text is set even when the download failed, so the combo box may show a
                    // name that is not among its items.
                    aroundLedModeComboBox.Text = j["led_mode_name"].ToString();
                }
                else if (j["show_menu"].ToString() == "1")
                {
                    radioButtonEx5.Checked = true;
                }

                radioButtonEx6.Text = "显示菜单：" + j["led_opened_name"] + " ";
                radioButtonEx6.Tag = j["led_opened_enable"].ToString();
                // Same three-way choice as show_menu, here for the key-LED options and
                // keyLedModeComboBox.
                if (j["led_opened"].ToString() == "200")
                {
                    radioButtonEx6.Checked = true;
                }
                else if (j["led_opened"].ToString() == "2")
                {
                    radioButtonEx7.Checked = true;
                    if (!keyLedModeComboBox.Items.Contains(j["led_opened_value"].ToString()))
                    {
                        post = string.Format("openid={0}&theme_name={1}&ledm_filename={2}", AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, Uri.EscapeDataString(j["led_opened_value"].ToString()));
                        JsonObject ledJson = CommonFunc.GetHttpJsonObj("/dev_setapi/getKeyBoardLedThemeBy_name_kled_filename/", post);
                        if (ledJson != null && ledJson["status"].ToString() == "200")
                        {
                            string path = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                            if (!FileHelper.IsExistDirectory(path))
                            {
                                FileHelper.CreateDirectory(path);
                            }
                            // Key-LED themes are stored with the .kled extension, while around-LED
                            // themes use .kledi in the same folder.
                            string fileName = path + ledJson["led_filename"] + ".kled";
                            if (IsInsideFolder(path, fileName))
                            {
                                if (FileHelper.IsExistFile(fileName))
                                {
                                    File.Delete(fileName);
                                }
                                File.WriteAllText(fileName, ledJson["led_file_info"].ToString());
                                keyLedModeComboBox.Items.Add(j["led_opened_value"]);
                            }
                        }
                    }
                    keyLedModeComboBox.Text = j["led_opened_value"].ToString();
                }
                else if (j["led_opened"].ToString() == "1")
                {
                    radioButtonEx8.Checked = true;
                }

                // Same pattern for key mapping, except the request sends led_name and the file
                // goes under KMChangeFilePath.
                if (j["app_temperature"].ToString() == "200")
                {
                    radioButtonEx9.Checked = true;
                }
                else if (j["app_temperature"].ToString() == "2")
                {
                    radioButtonEx10.Checked = true;
                    if (!keyMapComboBox.Items.Contains(j["app_temperature_led"].ToString()))
                    {
                        post = string.Format("openid={0}&theme_name={1}&led_name={2}", AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, Uri.EscapeDataString(j["app_temperature_led"].ToString()));
                        JsonObject ledJson = CommonFunc.GetHttpJsonObj("/dev_setapi/getMouseChangeThemeBy_name_led_filename/", post);
                        if (ledJson != null && ledJson["status"].ToString() == "200")
                        {
                            string path = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                            if (!FileHelper.IsExistDirectory(path))
                            {
                                FileHelper.CreateDirectory(path);
                            }
                            // The saved file is named from the response's led_name with the
                            // .kmchange extension, and its content comes from kled_file_url.
                            string fileName = path + ledJson["led_name"] + ".kmchange";
                            if (IsInsideFolder(path, fileName))
                            {
                                if (FileHelper.IsExistFile(fileName))
                                {
                                    File.Delete(fileName);
                                }
                                File.WriteAllText(fileName, ledJson["kled_file_url"].ToString());
                                keyMapComboBox.Items.Add(j["app_temperature_led"]);
                            }
                        }
                    }
                    keyMapComboBox.Text = j["app_temperature_led"].ToString();
                }
                else if (j["app_temperature"].ToString() == "1")
                {
                    radioButtonEx11.Checked = true;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception, for example a missing JSON key or a failed file write, restores
                // the cursor and shows the message in a dialog, leaving the form partly filled.
                this.Cursor = Cursors.Default;
                AppData.CustomMessageBox.ShowDialog("错误：", ex.Message);
            }
        }

        /// <summary>
        /// Both paths are resolved to full paths before comparing, so ".." segments in fileName are
        /// collapsed first. For example, a file name of folder plus "..\\x.kled" resolves outside
        /// folder and returns false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fileName)
        {
            string root = Path.GetFullPath(folder);
            // Appending the separator stops a sibling folder from matching as a prefix: root
            // "C:\\a\\b\\" does not match "C:\\a\\bc\\x".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // The comparison ignores case, so the two paths match even when their letter case
            // differs.
            return Path.GetFullPath(fileName).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}

/*
 * Handles a click on a game slot image. It marks the clicked slot's panel and reads a
 * comma-separated tag from the image, then either resets the editor for a new profile or loads an
 * existing one. For an existing slot it shows or hides the editing controls, requests the saved
 * configuration from the GameConfigShow service, and copies each returned field into the labels,
 * checkboxes, radio buttons and combo boxes. When the profile names a light or key-change file
 * that the matching combo box does not yet list, the file is fetched, written under the current
 * keyboard's folder and added to the list before it is selected. IsPathInFolder limits those
 * writes to the target folder, and the shared _curSlotIndex records which slot is being edited.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CSharpWin;
using DevComponents.DotNetBar;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class GameModeTKM300 : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picGuide_Click(object b, EventArgs e)
        {
            // Only picture boxes that carry both an image and a tag count as slots; any other
            // sender or an empty slot is ignored.
            PictureBox pb = b as PictureBox;
            if (pb == null || pb.Image == null || pb.Tag == null)
                return;
            try
            {
                // Sets Radius 10 on the PanelEx that holds the clicked image and 0 on every other
                // PanelEx in panelShadowEx1, so only the clicked slot's panel keeps Radius 10
                // after each click.
                foreach (Control item in panelShadowEx1.Controls)
                {
                    if (item is PanelEx)
                    {
                        if (item == pb.Parent)
                        {
                            ((PanelEx)item).Radius = 10;
                            continue;
                        }
                        ((PanelEx)item).Radius = 0;
                    }
                }
                // The tag holds up to two comma-separated numbers: the first becomes oldGameIndex
                // and the second imgGuideIndex. For example, tag "3,7" gives oldGameIndex 3 and
                // imgGuideIndex 7. Missing or empty parts stay 0, and the sentinel tag leaves both
                // at 0.
                string[] tag = pb.Tag.ToString().Split(',');
                int oldGameIndex = 0;
                if (tag.Length >= 1 && tag[0] != "" && tag[0] != "TKM300新")
                    oldGameIndex = CommonHelper.ToInt(tag[0]);
                int imgGuideIndex = 0;
                if (tag.Length >= 2 && tag[1] != "")
                    imgGuideIndex = CommonHelper.ToInt(tag[1]);
                // Stores the 0-based index of the clicked slot in colorList.
                _curSlotIndex = colorList.FindIndex(o => o.ImageBox() == pb);
                // The sentinel tag marks the slot for creating a new profile, so no server request
                // is made and every field is reset to its default.
                if (pb.Tag.ToString() == "TKM300新")
                {
                    label8.Visible = false;
                    label9.Visible = true;
                    label5.Visible = false;
                    label4.Visible = false;
                    comboBoxEx1.Visible = true;
                    comboBoxEx2.Visible = true;
                    // Hiding radioButtonEx1 and radioButtonEx4 moves panel9 and panel10 up 27
                    // pixels, and the branches that show them move the panels back down by the
                    // same amount. The visibility check makes the shift happen only when the state
                    // changes, so repeated clicks cannot pile up offsets.
                    if (radioButtonEx1.Visible)
                    {
                        radioButtonEx1.Visible = false;
                        radioButtonEx4.Visible = false;
                        panel9.Location = new Point(panel9.Location.X, panel9.Location.Y - 27);
                        panel10.Location = new Point(panel10.Location.X, panel10.Location.Y - 27);
                    }
                    btn_OK.ButtonText = "Save Profile";
                    // Copies the text of the first LinkLabel in panel1 whose LinkColor equals
                    // AppData.LABEL_ENTER_COLOR into label3 and label2. If none matches, both
                    // labels keep their previous text.
                    foreach (Control item in panel1.Controls)
                    {
                        if (item is LinkLabel)
                        {
                            if (((LinkLabel)item).LinkColor == AppData.LABEL_ENTER_COLOR)
                            {
                                label3.Text = item.Text;
                                label2.Text = label3.Text;
                                break;
                            }
                        }
                    }
                    commonRedTextBox1.Text = "";
                    label1.Text = "";
                    // Selects the last entry of comboBoxEx1 and the first entry of comboBoxEx2 as
                    // starting values.
                    comboBoxEx1.SelectedIndex = comboBoxEx1.Items.Count - 1;
                    comboBoxEx2.SelectedIndex = 0;
                    radCustom.Checked = true;
                    checkBoxEx4.Checked = false;
                    checkBoxEx1.Checked = false;
                    checkBoxEx2.Checked = false;
                    checkBoxEx3.Checked = false;
                    radioButtonEx2.Checked = true;
                    comboBoxEx3.Text = ArroundLedModeEnum.灯带单色常亮.ToString();
                    radioButtonEx5.Checked = true;
                    comboBoxEx4.Text = KeyLedModeEnum.全亮.ToString();
                    radioButtonEx7.Checked = true;
                    commonRedTextBox1.Focus();
                }
                else
                {
                    // A positive oldGameIndex means the slot refers to an existing game file. In
                    // that case label4 and label5 show the file names and the open and close file
                    // options appear; otherwise the combo boxes are shown so a file can be picked.
                    if (oldGameIndex > 0)
                    {
                        label8.Visible = true;
                        label9.Visible = false;
                        label5.Visible = true;
                        label4.Visible = true;
                        comboBoxEx1.Visible = false;
                        comboBoxEx2.Visible = false;
                        if (!radioButtonEx1.Visible)
                        {
                            radioButtonEx1.Visible = true;
                            radioButtonEx4.Visible = true;
                            panel9.Location = new Point(panel9.Location.X, panel9.Location.Y + 27);
                            panel10.Location = new Point(panel10.Location.X, panel10.Location.Y + 27);
                        }
                        btn_OK.ButtonText = "保存并覆盖原游戏文件";
                        label7.Focus();
                    }
                    else
                    {
                        label8.Visible = true;
                        label9.Visible = false;
                        label5.Visible = false;
                        label4.Visible = false;
                        comboBoxEx1.Visible = true;
                        comboBoxEx2.Visible = true;
                        if (radioButtonEx1.Visible)
                        {
                            radioButtonEx1.Visible = false;
                            radioButtonEx4.Visible = false;
                            panel9.Location = new Point(panel9.Location.X, panel9.Location.Y - 27);
                            panel10.Location = new Point(panel10.Location.X, panel10.Location.Y - 27);
                        }
                        btn_OK.ButtonText = "保存配置文件";
                        label7.Focus();
                    }
                    // The cursor is set back to Default on every exit from here: both early
                    // returns, the normal end and the catch block.
                    Cursor = Cursors.WaitCursor;
                    // The parameters cross over: gind carries the tag's second number and sind its
                    // first. With tag "3,7" the query becomes "&openid=<id>&gind=7&sind=3".
                    string p_Data = String.Format("&openid={0}&gind={1}&sind={2}",
                    AppData.LoginOpenID, imgGuideIndex, oldGameIndex);
                    JsonObject profileJO = CommonHelper.GetJsonData("GameConfigShow", p_Data);
                    if (profileJO == null || profileJO.ToString() == "")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    // Any icode other than "200" is treated as a failure. The controls keep the
                    // visibility already set above, but their values are not changed.
                    if (profileJO["icode"].ToString() != "200")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    label1.Text = profileJO["img_name"].ToString();
                    label2.Text = profileJO["name"].ToString();
                    // Places label2 directly after label1, so its X is label1's left edge plus its
                    // width, for example 20 + 85 = 105.
                    label2.Location = new Point(label1.Location.X + label1.Width, label2.Location.Y);

                    label4.Text = profileJO["game_file"].ToString() + "文件配置";
                    comboBoxEx1.Text = label4.Text;
                    label5.Text = profileJO["img_file"].ToString();
                    comboBoxEx2.Text = label5.Text;
                    // A game_type of "0" selects radDefault and "1" selects radCustom; any other
                    // value keeps the current choice.
                    if (profileJO["game_type"].ToString() == "0")
                        radDefault.Checked = true;
                    else if (profileJO["game_type"].ToString() == "1")
                        radCustom.Checked = true;
                    // All four boxes are cleared first, so codes absent from special end up
                    // unchecked. For example, special "1,3" checks only checkBoxEx2 and
                    // checkBoxEx4.
                    checkBoxEx1.Checked = false;
                    checkBoxEx2.Checked = false;
                    checkBoxEx3.Checked = false;
                    checkBoxEx4.Checked = false;
                    foreach (string item in profileJO["special"].ToString().Split(','))
                    {
                        if (item == "0") checkBoxEx1.Checked = true;
                        if (item == "1") checkBoxEx2.Checked = true;
                        if (item == "2") checkBoxEx3.Checked = true;
                        if (item == "3") checkBoxEx4.Checked = true;
                    }
                    radioButtonEx1.Text = "Open【" + profileJO["open_file_type"] + "】";
                    radioButtonEx1.Tag = profileJO["open_file_type"].ToString();
                    // An open_mode of "200" selects radioButtonEx1, whose Tag now holds
                    // open_file_type. A value of "0" selects a key light file named by
                    // open_key_led, and "1" selects radioButtonEx3. Any other value leaves the
                    // previous selection in place.
                    if (profileJO["open_mode"].ToString() == "200")
                        radioButtonEx1.Checked = true;
                    else if (profileJO["open_mode"].ToString() == "0")
                    {
                        radioButtonEx2.Checked = true;
                        // A name missing from comboBoxEx3 is downloaded through KeyFileRead and
                        // saved as <name>.txt in the folder formed from KLedFilePath plus the
                        // current keyboard's name, replacing any existing file. Only after that is
                        // the name added to the list. If the download fails or the path check
                        // rejects the file, the Text below is still set to the bare name.
                        if (!comboBoxEx3.Items.Contains(profileJO["open_key_led"].ToString()))
                        {
                            // AppData.CurKBIndex must be a valid index into AppData.KBConfigTab,
                            // because that entry's name selects both the server area and the local
                            // subfolder.
                            p_Data = String.Format("&openid={0}&areg={1}&line={2}",
                                AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, profileJO["open_key_led"]);
                            JsonObject fileJO = CommonHelper.GetJsonData("KeyFileRead", p_Data);
                            if (fileJO != null && fileJO["icode"].ToString() == "200")
                            {
                                string keyLedPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                                if (!FileHelper.IsExistDirectory(keyLedPath))
                                    FileHelper.CreateDirectory(keyLedPath);
                                string filePath = keyLedPath + fileJO["name"] + ".txt";
                                // The file name comes from the server response, so the file is
                                // written only when the combined path resolves inside keyLedPath.
                                if (IsPathInFolder(keyLedPath, filePath))
                                {
                                    if (FileHelper.IsExistFile(filePath))
                                        File.Delete(filePath);
                                    File.WriteAllText(filePath, fileJO["rawdata"].ToString());
                                    comboBoxEx3.Items.Add(profileJO["open_key_led"]);
                                }
                            }
                        }
                        comboBoxEx3.Text = profileJO["open_key_led"].ToString();
                    }
                    else if (profileJO["open_mode"].ToString() == "1")
                        radioButtonEx3.Checked = true;
                    // The close-mode fields follow the same rules as the open-mode ones, using
                    // radioButtonEx4 to radioButtonEx6, comboBoxEx4 and close_key_led.
                    radioButtonEx4.Text = "Open【" + profileJO["close_file_type"] + "】";
                    radioButtonEx4.Tag = profileJO["close_file_type"].ToString();
                    if (profileJO["close_mode"].ToString() == "200")
                        radioButtonEx4.Checked = true;
                    else if (profileJO["close_mode"].ToString() == "0")
                    {
                        radioButtonEx5.Checked = true;
                        if (!comboBoxEx4.Items.Contains(profileJO["close_key_led"].ToString()))
                        {
                            p_Data = String.Format("&openid={0}&areg={1}&line={2}",
                                AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, profileJO["close_key_led"]);
                            JsonObject fileJO = CommonHelper.GetJsonData("KeyFileRead", p_Data);
                            if (fileJO != null && fileJO["icode"].ToString() == "200")
                            {
                                string keyLedPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                                if (!FileHelper.IsExistDirectory(keyLedPath))
                                    FileHelper.CreateDirectory(keyLedPath);
                                string filePath = keyLedPath + fileJO["name"] + ".txt";
                                if (IsPathInFolder(keyLedPath, filePath))
                                {
                                    if (FileHelper.IsExistFile(filePath))
                                        File.Delete(filePath);
                                    File.WriteAllText(filePath, fileJO["rawdata"].ToString());
                                    comboBoxEx4.Items.Add(profileJO["close_key_led"]);
                                }
                            }
                        }
                        comboBoxEx4.Text = profileJO["close_key_led"].ToString();
                    }
                    else if (profileJO["close_mode"].ToString() == "1")
                        radioButtonEx6.Checked = true;
                    // kb_light uses the same "200", "0" and "1" codes. Its "0" case reads a
                    // key-change file through KMChangeFileRead and stores it under
                    // KMChangeFilePath rather than the light-file folder.
                    if (profileJO["kb_light"].ToString() == "200")
                        radioButtonEx7.Checked = true;
                    else if (profileJO["kb_light"].ToString() == "0")
                    {
                        radioButtonEx8.Checked = true;
                        if (!comboBoxEx5.Items.Contains(profileJO["kb_key_led"].ToString()))
                        {
                            p_Data = String.Format("&openid={0}&areg={1}&line={2}",
                                AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, profileJO["kb_key_led"]);
                            JsonObject fileJO = CommonHelper.GetJsonData("KMChangeFileRead", p_Data);
                            if (fileJO != null && fileJO["icode"].ToString() == "200")
                            {
                                string keyChangePath = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                                if (!FileHelper.IsExistDirectory(keyChangePath))
                                    FileHelper.CreateDirectory(keyChangePath);
                                string filePath = keyChangePath + fileJO["name"] + ".txt";
                                if (IsPathInFolder(keyChangePath, filePath))
                                {
                                    if (FileHelper.IsExistFile(filePath))
                                        File.Delete(filePath);
                                    File.WriteAllText(filePath, fileJO["rawdata"].ToString());
                                    comboBoxEx5.Items.Add(profileJO["kb_key_led"]);
                                }
                            }
                        }
                        comboBoxEx5.Text = profileJO["kb_key_led"].ToString();
                    }
                    else if (profileJO["kb_light"].ToString() == "1")
                        radioButtonEx9.Checked = true;
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exp)
            {
                // Any exception raised while calling the service, writing files or updating
                // controls ends here. The cursor is restored and the exception message is shown in
                // a dialog.
                Cursor = Cursors.Default;
                AppData.CustomMessageBox.ShowDialog("错误", exp.Message);
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form and reports whether filePath lies beneath folder,
        /// comparing case-insensitively. The separator is appended so that a folder "C:\led\K1"
        /// does not also match "C:\led\K1x\a.txt". A name such as "..\a" resolves outside the
        /// folder, so the method returns false for it.
        /// </summary>
        private static bool IsPathInFolder(string folder, string filePath)
        {
            string fullFolder = Path.GetFullPath(folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullFolder += Path.DirectorySeparatorChar;
            return Path.GetFullPath(filePath).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}

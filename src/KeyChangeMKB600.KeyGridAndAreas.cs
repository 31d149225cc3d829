/*
 * Lets the user see and change what each keyboard key does, working area by area. Load lays out
 * the two tab panels, embeds a MacroDefine form in the second one and then calls LoadKeySettings.
 * Each of the four area handlers rebuilds dataGridView2 from keySetFuncDict: column 0 holds the
 * key name, 1 a function icon, 2 the text from GetFuncDescription, 3 a delete icon or a blank
 * image, and 4 the key location as an int. KeyGrid_CellClick reads column 4 back to find the
 * dictionary entry, then either restores the key's default on the device or opens
 * KeyChangeSettingKB, and redraws that one row from the dictionary afterwards. Each time the form
 * becomes visible, it is enabled or disabled depending on AppData.CurKBIndex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DSAPI;
using DeviceManage.Properties;

namespace DeviceManage
{
    public partial class KeyChangeMKB600 :FormBase
    {
        #region 窗体加载事件
        private void KeyChangeMKB600_Load(object b, EventArgs e)
        {
            // The second tab panel is placed exactly over panelKeyChange, so the two tabs take
            // turns using the same area of the form.
            panelTab2.Location = new Point(panelKeyChange.Location.X, panelKeyChange.Location.Y);
            panelKeyChange.Size = new Size(this.Width, this.Height - panelKeyChange.Location.X);
            panelTab2.Size = panelKeyChange.Size;
            // This handler is called directly with null sender and args to select the first tab on
            // load, so it must not read either argument.
            labelTab1_Click(null, null);
            // Turning off the left and right cell borders and making the grid lines white leaves
            // only row separators visible, in the label colours the menus use.
            dataGridView2.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView2.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView2.GridColor = Color.White;
            dataGridView2.RowsDefaultCellStyle.SelectionBackColor = AppData.LABEL_ENTER_COLOR;
            // The columns are widened only when the grid is wider than 280 pixels, to 80 pixels
            // more across four columns than the designer gives them, however often this runs.
            if (dataGridView2.Width > 280)
            {
                dataGridView2.Columns[0].Width = 90;
                dataGridView2.Columns[1].Width = 34;
                dataGridView2.Columns[2].Width = 150;
                dataGridView2.Columns[3].Width = 34;
            }
            // A Form can only be added to another control's Controls when TopLevel is false,
            // because WinForms refuses to parent a top-level window. The form is then sized to
            // fill panelTab2 and shown inside it.
            MacroDefine formMD = new MacroDefine();
            formMD.TopLevel = false;
            panelTab2.Controls.Add(formMD);
            formMD.Location = new Point(0, 0);
            formMD.Size = new Size(panelTab2.Width, panelTab2.Height);
            formMD.Show();
            // Runs last, after the grid styling and the embedded form are in place.
            LoadKeySettings();
        }
        #endregion

        #region 键位改键
        /// <summary>
        /// Header clicks come in with a row or column index of -1. They are ignored so that the
        /// column 4 lookup below always reads a real row.
        /// </summary>
        private void KeyGrid_CellClick(object b, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Column 4 holds the key location that the area handlers stored as an int. Here it is
            // narrowed to a byte and cast back to KeyLocationEnum to index keySetFuncDict. A null
            // cell converts to 0.
            byte oriLocation = (byte)Convert.ToInt32(dataGridView2[4, e.RowIndex].Value);
            // Column 3 starts a restore only when the key is already changed, which is when that
            // cell shows the delete icon. A click on column 3 of an unchanged row falls through
            // and opens the edit dialog like any other cell.
            if (e.ColumnIndex == 3 && keySetFuncDict[(KeyLocationEnum)oriLocation].SetFunc != FWBtnSetFunc.BtnDefault)
            {
                if (DialogResult.OK == AppData.CustomMessageBox.ShowDialog("提示！", "确定恢复键位默认值？", MessageBoxButtons.OKCancel))
                {
                    // The dictionary and the row change only after the device call reports
                    // success. If it fails, the entry keeps its old function and the row still
                    // shows it.
                    if (AppData.TD_KBLib.SetKeyDefault(oriLocation))
                    {
                        AppData.CustomMessageBox.ShowDialog("配置提示", "键位恢复默认成功！");
                        // The row is blanked where it stands and is not moved down among the
                        // unchanged keys. Changed rows are only ordered first again when an area
                        // handler rebuilds the grid.
                        keySetFuncDict[(KeyLocationEnum)oriLocation].SetFunc = FWBtnSetFunc.BtnDefault;
                        dataGridView2[e.ColumnIndex, e.RowIndex].Value = null;
                        dataGridView2[1, e.RowIndex].Value = Resources._1px;
                        dataGridView2[2, e.RowIndex].Value = "";
                        dataGridView2[3, e.RowIndex].Value = Resources._1px;
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("配置提示", "键位恢复默认失败，请检测硬件!");
                    }
                }
                return;
            }
            // A new dialog is made for each click. It receives the form's own dictionary, and the
            // code after OK reads the result from that dictionary and not from the dialog.
            keyChangeSetting = new KeyChangeSettingKB();
            keyChangeSetting.OriKey = (KeyLocationEnum)oriLocation;
            keyChangeSetting.DicKeyFunc = keySetFuncDict;
            // The dialog's title names the key being changed, for example "此按键为：" followed by the
            // KeyName of that entry.
            if (DialogResult.OK == keyChangeSetting.ShowDialog("此按键为：" + keySetFuncDict[keyChangeSetting.OriKey].KeyName, "", MessageBoxButtons.OKCancel))
            {
                // After OK, the entry may be a new function or back to default. Each case is
                // redrawn with the same icons and text the area handlers use, so this row matches
                // what a full rebuild would show.
                if (keySetFuncDict[keyChangeSetting.OriKey].SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2[2, e.RowIndex].Value = GetFuncDescription(keySetFuncDict[keyChangeSetting.OriKey]);
                    switch (keySetFuncDict[keyChangeSetting.OriKey].SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            dataGridView2[1, e.RowIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            dataGridView2[1, e.RowIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            dataGridView2[1, e.RowIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            dataGridView2[1, e.RowIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            // Macro names that begin with "$" get the hotkey icon instead of the
                            // macro icon. GetFuncDescription removes that prefix from the text
                            // shown in column 2.
                            if (keySetFuncDict[keyChangeSetting.OriKey].MacroName.StartsWith("$"))
                            {
                                dataGridView2[1, e.RowIndex].Value = Resources.热键;
                            }
                            else
                            {
                                dataGridView2[1, e.RowIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            dataGridView2[1, e.RowIndex].Value = Resources._1px;
                            break;
                    }
                    // Only a changed key gets the delete icon in column 3. That icon is what
                    // allows the next click on column 3 to restore the default.
                    dataGridView2[3, e.RowIndex].Value = Resources.delete;

                }
                else
                {
                    dataGridView2[1, e.RowIndex].Value = Resources._1px;
                    dataGridView2[2, e.RowIndex].Value = "";
                    dataGridView2[3, e.RowIndex].Value = Resources._1px;
                }
                AppData.CustomMessageBox.ShowDialog("配置提示", "键盘改键成功！");
            }
            // The field is cleared after every dialog, OK or cancel. The restore branch returns
            // earlier and never sets it.
            keyChangeSetting = null;
        }

        /// <summary>
        /// Builds the column 2 text for one entry from its SetFunc and its sub-value. It returns ""
        /// for a default key, and also for any mouse or media value that has no case below.
        /// </summary>
        private string GetFuncDescription(KeySetFunc tmp)
        {
            string result = "";
            switch (tmp.SetFunc)
            {
                case FWBtnSetFunc.BtnDisable ://禁用  
                    result = "禁用";
                    break;
                case FWBtnSetFunc.ReKeyLocation://重定义 
                    // A remapped key shows the name of its target key, read from the same
                    // dictionary. For example, a key remapped to the location whose KeyName is "A"
                    // shows "A". The target location must exist as a key in keySetFuncDict, or the
                    // indexer fails.
                    result = keySetFuncDict[tmp.ReKeyLocation].KeyName;
                    break;
                case FWBtnSetFunc.MouseFunc://鼠标
                    switch (tmp.MouseFunc)
                    {
                        case FWMouseFunc.Left_Click://左键
                            result = "左键";
                            break;
                        case FWMouseFunc.Right_Click://右键
                            result = "右键";
                            break;
                        case FWMouseFunc.Scroll_Click://滚轮
                            result = "滚轮";
                            break;
                        case FWMouseFunc.Double_Click://双击
                            result = "双击";
                            break;
                        case FWMouseFunc.Scroll_Up://页上
                            result = "滚轮上翻";
                            break;
                        case FWMouseFunc.Scroll_Down://页下
                            result = "滚轮下翻";
                            break;
                        case FWMouseFunc.Mouse_Button_4://前进
                            result = "前进";
                            break;
                        case FWMouseFunc.Mouse_Button_5://后退
                            result = "后退";
                            break;
                        // Mouse buttons 6 and 7 share one label and cannot be told apart in the
                        // grid.
                        case FWMouseFunc.Mouse_Button_6:
                        case FWMouseFunc.Mouse_Button_7:
                            result = "扩展功能";
                            break;
                    }
                    break;
                case FWBtnSetFunc.MediaFunc://多媒体
                    switch (tmp.MediaFunc)
                    {
                        case FWMediaFunc.Mute://静音
                            result = "静音";
                            break;
                        case FWMediaFunc.Next_Track://下一曲
                            result = "下一曲";
                            break;
                        case FWMediaFunc.PlayPause://播放
                            result = "播放";
                            break;
                        case FWMediaFunc.Previous_Track://上一曲
                            result = "上一曲";
                            break;
                        case FWMediaFunc.Stop://停止
                            result = "停止";
                            break;
                        case FWMediaFunc.Volume_Down://音量-
                            result = "音量-";
                            break;
                        case FWMediaFunc.Volume_Up://音量+
                            result = "音量+";
                            break;
                    }
                    break;
                case FWBtnSetFunc.MacroName:
                case FWBtnSetFunc.MacroFunc: //宏
                    // Removes only the leading "$" that marks a hotkey, so "$Copy" is shown as
                    // "Copy". Names without the prefix are shown unchanged.
                    if (tmp.MacroName.StartsWith("$"))
                    {
                        result = tmp.MacroName.Substring(1);
                    }
                    else
                    {
                        result = tmp.MacroName;
                    }
                    break;
                // Default keys keep the empty result; the area handlers leave column 2 of such
                // rows unset.
                case FWBtnSetFunc.BtnDefault:
                    break;
            }
            return result;
        }
        #endregion 键位改键

        #region 点击菜单页面事件
        /// <summary>
        /// Selects the main area: it moves and resizes the underline image pictureBox2 under
        /// label2, highlights label2, resets the other three labels and rebuilds the grid with the
        /// Main keys. The other three area handlers follow the same steps with their own label and
        /// area.
        /// </summary>
        private void MainArea_Click(object b, EventArgs e)
        {
            pictureBox2.Location = new Point(label2.Location.X, pictureBox2.Location.Y);
            pictureBox2.Width = label2.Width;
            pictureBox2.Visible = true;
            label2.ForeColor = AppData.LABEL_ENTER_COLOR;
            label3.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label4.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label5.ForeColor = AppData.LABEL_NORMAL_COLOR;

            // tmpIndex follows the index of the row that Rows.Add just appended, since the grid
            // starts empty after Clear. Every Add has to be matched by one increment, or later
            // cells land in the wrong row.
            dataGridView2.Rows.Clear();
            int tmpIndex = 0;
            // The first pass lists changed keys and the second pass lists unchanged ones, so
            // changed keys always sit at the top. Within each group, rows follow the dictionary's
            // enumeration order.
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.Main && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            dataGridView2[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            dataGridView2[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            dataGridView2[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            dataGridView2[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            dataGridView2[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    dataGridView2[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    dataGridView2[3, tmpIndex].Value = Resources.delete;
                    // The enum key is stored as an int. KeyGrid_CellClick needs this value to find
                    // the entry again, because row positions change on every rebuild.
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            // Unchanged keys get blank images in columns 1 and 3 and no description. A click on
            // column 3 of these rows therefore opens the edit dialog instead of restoring.
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.Main && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    dataGridView2[1, tmpIndex].Value = Resources._1px;

                    dataGridView2[3, tmpIndex].Value = Resources._1px;
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键

            // The menu panel's X is the label's X minus panelKeyboard's X. For example, label2 at
            // 200 and panelKeyboard at 40 place panelEx1 at 160. Its Y is left unchanged.
            panelEx1.Location = new Point(label2.Location.X - panelKeyboard.Location.X, panelEx1.Location.Y);
            panelEx1.Visible = true;
            dataGridView2.Focus();
        }
        /// <summary>
        /// Same steps as MainArea_Click, for the Editor keys, with label4 underlined and
        /// highlighted.
        /// </summary>
        private void EditorArea_Click(object b, EventArgs e)
        {
            pictureBox2.Location = new Point(label4.Location.X, pictureBox2.Location.Y);
            pictureBox2.Width = label4.Width;
            pictureBox2.Visible = true;
            label2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label3.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label4.ForeColor = AppData.LABEL_ENTER_COLOR;
            label5.ForeColor = AppData.LABEL_NORMAL_COLOR;

            dataGridView2.Rows.Clear();
            int tmpIndex = 0;
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.Editor && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            dataGridView2[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            dataGridView2[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            dataGridView2[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            dataGridView2[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            dataGridView2[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    dataGridView2[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    dataGridView2[3, tmpIndex].Value = Resources.delete;
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.Editor && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    dataGridView2[1, tmpIndex].Value = Resources._1px;

                    dataGridView2[3, tmpIndex].Value = Resources._1px;
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键
            // Places panelEx1 at label4's X minus panelKeyboard's X, the same offset rule as the
            // main area.
            panelEx1.Location = new Point(label4.Location.X - panelKeyboard.Location.X, panelEx1.Location.Y);
            panelEx1.Visible = true;
            dataGridView2.Focus();
        }
        /// <summary>
        /// Same steps as MainArea_Click, for the Function keys, with label3 underlined and
        /// highlighted.
        /// </summary>
        private void FunctionArea_Click(object b, EventArgs e)
        {
            pictureBox2.Location = new Point(label3.Location.X, pictureBox2.Location.Y);
            pictureBox2.Width = label3.Width;
            pictureBox2.Visible = true;
            label2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label3.ForeColor = AppData.LABEL_ENTER_COLOR;
            label4.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label5.ForeColor = AppData.LABEL_NORMAL_COLOR;

            dataGridView2.Rows.Clear();
            int tmpIndex = 0;
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.Function && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            dataGridView2[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            dataGridView2[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            dataGridView2[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            dataGridView2[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            dataGridView2[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    dataGridView2[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    dataGridView2[3, tmpIndex].Value = Resources.delete;
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.Function && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    dataGridView2[1, tmpIndex].Value = Resources._1px;

                    dataGridView2[3, tmpIndex].Value = Resources._1px;
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键
            // Places panelEx1 at label3's X minus panelKeyboard's X.
            panelEx1.Location = new Point(label3.Location.X - panelKeyboard.Location.X, panelEx1.Location.Y);
            panelEx1.Visible = true;
            dataGridView2.Focus();
        }
        /// <summary>
        /// Same steps as MainArea_Click, for the NumberPad keys, with label5 underlined and
        /// highlighted.
        /// </summary>
        private void NumberPadArea_Click(object b, EventArgs e)
        {
            pictureBox2.Location = new Point(label5.Location.X, pictureBox2.Location.Y);
            pictureBox2.Width = label5.Width;
            pictureBox2.Visible = true;
            label2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label3.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label4.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label5.ForeColor = AppData.LABEL_ENTER_COLOR;

            dataGridView2.Rows.Clear();
            int tmpIndex = 0;
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.NumberPad && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            dataGridView2[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            dataGridView2[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            dataGridView2[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            dataGridView2[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                dataGridView2[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            dataGridView2[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    dataGridView2[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    dataGridView2[3, tmpIndex].Value = Resources.delete;
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            foreach (var kvp in keySetFuncDict)
            {
                if (kvp.Value.KeyArea == KeyArea.NumberPad && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    dataGridView2.Rows.Add();
                    dataGridView2[0, tmpIndex].Value = kvp.Value.KeyName;
                    dataGridView2[1, tmpIndex].Value = Resources._1px;

                    dataGridView2[3, tmpIndex].Value = Resources._1px;
                    dataGridView2[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键
            // Places panelEx1 at label5's X minus panelKeyboard's X.
            panelEx1.Location = new Point(label5.Location.X - panelKeyboard.Location.X, panelEx1.Location.Y);
            panelEx1.Visible = true;
            dataGridView2.Focus();
        }
        /// <summary>
        /// Shared by the menu labels to show a hand cursor while the pointer is over one of them.
        /// Label_MouseLeave restores the default cursor.
        /// </summary>
        private void Label_MouseEnter(object b, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void Label_MouseLeave(object b, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Only hides the menu panel. The grid keeps the rows of the last selected area until
        /// another area handler rebuilds it.
        /// </summary>
        private void HideMenuPanel(object b, EventArgs e)
        {
            if (panelEx1.Visible)
            {
                panelEx1.Visible = false;
            }
        }
        #endregion 点击菜单页面事件

        #region 配置管理
        /// <summary>
        /// Runs each time the form's visibility changes, but does work only when it becomes
        /// visible.
        /// </summary>
        private void KeyChangeMKB600_VisibleChanged(object b, EventArgs e)
        {
            if (this.Visible)
            {
                // A negative index means no keyboard is selected. The name label is cleared and
                // the whole form is disabled, so no key can be edited until a keyboard is chosen.
                if (AppData.CurKBIndex < 0)
                {
                    label1.Text = "";
                    this.Enabled = false;
                }
                else
                {
                    // The current keyboard's name is read from AppData.KBConfigTab at the selected
                    // index, which must be inside that table's range.
                    label1.Text = AppData.KBConfigTab[AppData.CurKBIndex].name;
                    this.Enabled = true;
                }
                panelKeyboard.Visible = true;
                // Queues the call on a thread-pool thread, with the path as its state argument,
                // and returns at once. The work is not finished when this handler returns, and it
                // runs off the UI thread.
                ThreadPool.QueueUserWorkItem(new WaitCallback(UhrjH80H2Y.dsaplt.DSC10010), "config/general.json");
            }
        }
        #endregion 配置管理 

        #region 关闭窗体
        /// <summary>
        /// Closes every FormBase found among panelTab2's controls, such as forms embedded there
        /// with TopLevel off, so that each one's own closing code runs while this form closes.
        /// </summary>
        private void KeyChangeMKB600_FormClosing(object b, FormClosingEventArgs e)
        {
            foreach (Control item in panelTab2.Controls)
            {
                if (item is FormBase)
                {
                    ((FormBase)item).Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the hand cursor, and highlights labelTab2 only while the key-change panel is the
        /// visible tab.
        /// </summary>
        private void ConfigLabel_MouseEnter(object b, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (panelKeyChange.Visible)
            {
                labelTab2.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }
    }
}

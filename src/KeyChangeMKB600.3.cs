using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar2.Controls;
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
            // The macro host panel takes the list panel's position and then the same size, so the
            // two panels overlap in one place.
            afpJCPB9KJ.Location = new Point(nc0UhrjH80.Location.X, nc0UhrjH80.Location.Y);
            // The height subtracts the panel's X position, not its Y; the result depends on the
            // layout set in the designer.
            nc0UhrjH80.Size = new Size(this.Width, this.Height - nc0UhrjH80.Location.X);
            afpJCPB9KJ.Size = nc0UhrjH80.Size;
            // Runs once at load before the grid is styled, with null sender and event arguments.
            NcOUpXwTig(null, null);
            hxWJ27RF6n.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            hxWJ27RF6n.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            hxWJ27RF6n.GridColor = Color.White;
            hxWJ27RF6n.RowsDefaultCellStyle.SelectionBackColor = AppData.LABEL_ENTER_COLOR;
            // The columns are widened only when the grid is wider than 280 pixels, adding 80
            // pixels across four columns.
            if (hxWJ27RF6n.Width > 280)
            {
                hxWJ27RF6n.Columns[0].Width += 20;
                hxWJ27RF6n.Columns[1].Width += 10;
                hxWJ27RF6n.Columns[2].Width += 40;
                hxWJ27RF6n.Columns[3].Width += 10;
            }
            // The macro editor is embedded as a child control, so TopLevel must be false before it
            // is added to the panel.
            MacroDefine formMD = new MacroDefine();
            formMD.TopLevel = false;
            afpJCPB9KJ.Controls.Add(formMD);
            formMD.Location = new Point(0, 0);
            formMD.Size = new Size(afpJCPB9KJ.Width, afpJCPB9KJ.Height);
            formMD.Show();
            // Runs after the embedded editor has been shown.
            cCsUdJiqhR();
        }
        #endregion

        #region 键位改键
        private void KeyGrid_CellClick(object b, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Column 4 holds the key's location code as an int, written by the area-click
            // handlers; it is narrowed back to a byte here and cast to KeyLocationEnum, so every
            // location code must fit in 0 to 255.
            byte oriLocation = (byte)Convert.ToInt32(hxWJ27RF6n[4, e.RowIndex].Value);
            // A click on column 3 of a key that already has a function means reset; a click on
            // column 3 of an unchanged key falls through and opens the settings dialog like any
            // other cell.
            if (e.ColumnIndex == 3 && EOaUL92GDi[(KeyLocationEnum)oriLocation].SetFunc != FWBtnSetFunc.BtnDefault)
            {
                if (DialogResult.OK == AppData.CustomMessageBox.ShowDialog("提示！", "确定恢复键位默认值？", MessageBoxButtons.OKCancel))
                {
                    // The local table and the row are updated only after the device reports
                    // success, so a failed reset leaves both showing the old function.
                    if (AppData.TD_KBLib.SetKeyDefault(oriLocation))
                    {
                        AppData.CustomMessageBox.ShowDialog("配置提示", "键位恢复默认成功！");
                        // The table entry is marked default before the row is redrawn, so a later
                        // area switch lists this key among the unchanged keys.
                        EOaUL92GDi[(KeyLocationEnum)oriLocation].SetFunc = FWBtnSetFunc.BtnDefault;
                        // This clears column 3, which the next line sets again to the blank image;
                        // the row ends up the same as an unchanged row built by the area handlers.
                        hxWJ27RF6n[e.ColumnIndex, e.RowIndex].Value = null;
                        hxWJ27RF6n[1, e.RowIndex].Value = Resources._1px;
                        hxWJ27RF6n[2, e.RowIndex].Value = "";
                        hxWJ27RF6n[3, e.RowIndex].Value = Resources._1px;
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("配置提示", "键位恢复默认失败，请检测硬件!");
                    }
                }
                return;
            }
            // The settings dialog gets the same table instance, not a copy, and the code after
            // ShowDialog reads the new function back from that table rather than from the dialog.
            arkUH4OBd9 = new KeyChangeSettingKB();
            arkUH4OBd9.OriKey = (KeyLocationEnum)oriLocation;
            arkUH4OBd9.DicKeyFunc = EOaUL92GDi;
            if (DialogResult.OK == arkUH4OBd9.ShowDialog("此按键为：" + EOaUL92GDi[arkUH4OBd9.OriKey].KeyName, "", MessageBoxButtons.OKCancel))
            {
                // The dialog may have set the key back to default; in that case the row is blanked
                // instead of getting an icon and a delete image.
                if (EOaUL92GDi[arkUH4OBd9.OriKey].SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n[2, e.RowIndex].Value = GetFuncDescription(EOaUL92GDi[arkUH4OBd9.OriKey]);
                    switch (EOaUL92GDi[arkUH4OBd9.OriKey].SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            hxWJ27RF6n[1, e.RowIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            hxWJ27RF6n[1, e.RowIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            hxWJ27RF6n[1, e.RowIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            hxWJ27RF6n[1, e.RowIndex].Value = Resources.多媒体;
                            break;
                        // MacroName and MacroFunc are shown the same way; a name that starts with
                        // "$" gets the hotkey icon, any other name gets the macro icon.
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            // MacroName must not be null here, or StartsWith throws; the same
                            // holds in GetFuncDescription and in each area handler.
                            if (EOaUL92GDi[arkUH4OBd9.OriKey].MacroName.StartsWith("$"))
                            {
                                hxWJ27RF6n[1, e.RowIndex].Value = Resources.热键;
                            }
                            else
                            {
                                hxWJ27RF6n[1, e.RowIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            hxWJ27RF6n[1, e.RowIndex].Value = Resources._1px;
                            break;
                    }
                    // Column 3 shows the delete image only on changed keys, which matches the
                    // reset check in this handler.
                    hxWJ27RF6n[3, e.RowIndex].Value = Resources.delete;

                }
                else
                {
                    hxWJ27RF6n[1, e.RowIndex].Value = Resources._1px;
                    hxWJ27RF6n[2, e.RowIndex].Value = "";
                    hxWJ27RF6n[3, e.RowIndex].Value = Resources._1px;
                }
                // The success message is shown whenever the dialog returns OK, including when the
                // key was set back to default.
                AppData.CustomMessageBox.ShowDialog("配置提示", "键盘改键成功！");
            }
            // The dialog is released so that the field is only non-null while the dialog is open.
            arkUH4OBd9 = null;
        }

        /// <summary>
        /// Builds the text for column 2. The default function, and mouse or media values not listed
        /// below, give an empty string.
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
                    // A remapped key is described by the name of its target key, so the target
                    // location must also be a key in the table or the lookup throws.
                    result = EOaUL92GDi[tmp.ReKeyLocation].KeyName;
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
                        // Buttons 6 and 7 share one generic label, so the grid cannot tell them
                        // apart.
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
                    // The leading "$" marks a hotkey and is cut off for display; for example
                    // "$Copy" is shown as "Copy", and a name that is just "$" is shown as an empty
                    // string.
                    if (tmp.MacroName.StartsWith("$"))
                    {
                        result = tmp.MacroName.Substring(1);
                    }
                    else
                    {
                        result = tmp.MacroName;
                    }
                    break;
                case FWBtnSetFunc.BtnDefault:
                    break;
            }
            return result;
        }
        #endregion 键位改键

        #region 点击菜单页面事件
        /// <summary>
        /// Rebuilds the grid with only the Main-area keys, changed keys first and unchanged keys
        /// after, each group in the table's enumeration order.
        /// </summary>
        private void MainArea_Click(object b, EventArgs e)
        {
            // The underline bar is moved under the selected area label and takes its width, and
            // only that label gets the highlight color.
            tMDJpNHSjy.Location = new Point(FORJmMWFPl.Location.X, tMDJpNHSjy.Location.Y);
            tMDJpNHSjy.Width = FORJmMWFPl.Width;
            tMDJpNHSjy.Visible = true;
            FORJmMWFPl.ForeColor = AppData.LABEL_ENTER_COLOR;
            oqlJ1CASIi.ForeColor = AppData.LABEL_NORMAL_COLOR;
            eVfJZKjeL1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            NnJJysbeSd.ForeColor = AppData.LABEL_NORMAL_COLOR;

            // Clearing the grid first lets tmpIndex match the row index of each row just added;
            // the cell writes below depend on that.
            hxWJ27RF6n.Rows.Clear();
            int tmpIndex = 0;
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.Main && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    hxWJ27RF6n[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    hxWJ27RF6n[3, tmpIndex].Value = Resources.delete;
                    // The key's location is kept in column 4 so the click handler can find the
                    // table entry for a row; a row without it would fail the lookup.
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            // This second pass adds the unchanged keys. Column 2 is not set, so it stays empty,
            // and column 3 gets the blank image so a click there opens the dialog instead of a
            // reset.
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.Main && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;

                    hxWJ27RF6n[3, tmpIndex].Value = Resources._1px;
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键

            // The menu panel is placed by subtracting the container's X position, which lines it
            // up with the selected label in the container's coordinates.
            JHUJn5vdls.Location = new Point(FORJmMWFPl.Location.X - ls7JUlkaqJ.Location.X, JHUJn5vdls.Location.Y);
            JHUJn5vdls.Visible = true;
            hxWJ27RF6n.Focus();
        }
        /// <summary>
        /// Same layout as MainArea_Click, but for the Editor area.
        /// </summary>
        private void EditorArea_Click(object b, EventArgs e)
        {
            tMDJpNHSjy.Location = new Point(eVfJZKjeL1.Location.X, tMDJpNHSjy.Location.Y);
            tMDJpNHSjy.Width = eVfJZKjeL1.Width;
            tMDJpNHSjy.Visible = true;
            FORJmMWFPl.ForeColor = AppData.LABEL_NORMAL_COLOR;
            oqlJ1CASIi.ForeColor = AppData.LABEL_NORMAL_COLOR;
            eVfJZKjeL1.ForeColor = AppData.LABEL_ENTER_COLOR;
            NnJJysbeSd.ForeColor = AppData.LABEL_NORMAL_COLOR;

            hxWJ27RF6n.Rows.Clear();
            int tmpIndex = 0;
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.Editor && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    hxWJ27RF6n[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    hxWJ27RF6n[3, tmpIndex].Value = Resources.delete;
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.Editor && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;

                    hxWJ27RF6n[3, tmpIndex].Value = Resources._1px;
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键
            JHUJn5vdls.Location = new Point(eVfJZKjeL1.Location.X - ls7JUlkaqJ.Location.X, JHUJn5vdls.Location.Y);
            JHUJn5vdls.Visible = true;
            hxWJ27RF6n.Focus();
        }
        /// <summary>
        /// Same layout as MainArea_Click, but for the Function area.
        /// </summary>
        private void FunctionArea_Click(object b, EventArgs e)
        {
            tMDJpNHSjy.Location = new Point(oqlJ1CASIi.Location.X, tMDJpNHSjy.Location.Y);
            tMDJpNHSjy.Width = oqlJ1CASIi.Width;
            tMDJpNHSjy.Visible = true;
            FORJmMWFPl.ForeColor = AppData.LABEL_NORMAL_COLOR;
            oqlJ1CASIi.ForeColor = AppData.LABEL_ENTER_COLOR;
            eVfJZKjeL1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            NnJJysbeSd.ForeColor = AppData.LABEL_NORMAL_COLOR;

            hxWJ27RF6n.Rows.Clear();
            int tmpIndex = 0;
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.Function && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    hxWJ27RF6n[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    hxWJ27RF6n[3, tmpIndex].Value = Resources.delete;
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.Function && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;

                    hxWJ27RF6n[3, tmpIndex].Value = Resources._1px;
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键
            JHUJn5vdls.Location = new Point(oqlJ1CASIi.Location.X - ls7JUlkaqJ.Location.X, JHUJn5vdls.Location.Y);
            JHUJn5vdls.Visible = true;
            hxWJ27RF6n.Focus();
        }
        /// <summary>
        /// Same layout as MainArea_Click, but for the NumberPad area.
        /// </summary>
        private void NumberPadArea_Click(object b, EventArgs e)
        {
            tMDJpNHSjy.Location = new Point(NnJJysbeSd.Location.X, tMDJpNHSjy.Location.Y);
            tMDJpNHSjy.Width = NnJJysbeSd.Width;
            tMDJpNHSjy.Visible = true;
            FORJmMWFPl.ForeColor = AppData.LABEL_NORMAL_COLOR;
            oqlJ1CASIi.ForeColor = AppData.LABEL_NORMAL_COLOR;
            eVfJZKjeL1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            NnJJysbeSd.ForeColor = AppData.LABEL_ENTER_COLOR;

            hxWJ27RF6n.Rows.Clear();
            int tmpIndex = 0;
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.NumberPad && kvp.Value.SetFunc != FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    switch (kvp.Value.SetFunc)
                    {
                        case FWBtnSetFunc.BtnDisable ://禁用  
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.forbid;
                            break;
                        case FWBtnSetFunc.ReKeyLocation://重定义 
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.单键;
                            break;
                        case FWBtnSetFunc.MouseFunc://鼠标
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.鼠标;
                            break;
                        case FWBtnSetFunc.MediaFunc://多媒体
                            hxWJ27RF6n[1, tmpIndex].Value = Resources.多媒体;
                            break;
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc: //宏
                            if (kvp.Value.MacroName.StartsWith("$"))
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.热键;
                            }
                            else
                            {
                                hxWJ27RF6n[1, tmpIndex].Value = Resources.宏;
                            }
                            break;
                        default:
                            hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;
                            break;
                    }
                    hxWJ27RF6n[2, tmpIndex].Value = GetFuncDescription(kvp.Value);
                    hxWJ27RF6n[3, tmpIndex].Value = Resources.delete;
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #region 未改键
            foreach (var kvp in EOaUL92GDi)
            {
                if (kvp.Value.KeyArea == KeyArea.NumberPad && kvp.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    hxWJ27RF6n.Rows.Add();
                    hxWJ27RF6n[0, tmpIndex].Value = kvp.Value.KeyName;
                    hxWJ27RF6n[1, tmpIndex].Value = Resources._1px;

                    hxWJ27RF6n[3, tmpIndex].Value = Resources._1px;
                    hxWJ27RF6n[4, tmpIndex].Value = (int)kvp.Key;
                    tmpIndex++;
                }
            }
            #endregion 未改键
            JHUJn5vdls.Location = new Point(NnJJysbeSd.Location.X - ls7JUlkaqJ.Location.X, JHUJn5vdls.Location.Y);
            JHUJn5vdls.Visible = true;
            hxWJ27RF6n.Focus();
        }
        private void Label_MouseEnter(object b, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void Label_MouseLeave(object b, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void HideMenuPanel(object b, EventArgs e)
        {
            // Only a visible panel is hidden, so this handler can run on any click without other
            // side effects.
            if (JHUJn5vdls.Visible)
            {
                JHUJn5vdls.Visible = false;
            }
        }
        #endregion 点击菜单页面事件

        #region 配置管理
        private void KeyChangeMKB600_VisibleChanged(object b, EventArgs e)
        {
            if (this.Visible)
            {
                // A negative index means no keyboard configuration is selected, so the whole page
                // is disabled and its name is cleared.
                if (AppData.CurKBIndex < 0)
                {
                    UkCJDpVQsW.Text = "";
                    this.Enabled = false;
                }
                else
                {
                    // CurKBIndex must be a valid index into KBConfigTab at this point, or the
                    // indexer throws.
                    UkCJDpVQsW.Text = AppData.KBConfigTab[AppData.CurKBIndex].name;
                    this.Enabled = true;
                }
                ls7JUlkaqJ.Visible = true;
                // The call runs on a thread-pool thread so showing the page does not wait for it;
                // anything it does to the UI has to be marshalled back to the UI thread.
                ThreadPool.QueueUserWorkItem(new WaitCallback(UhrjH80H2Y.dsaplt.DSC10010), "config/general.json");
            }
        }
        #endregion 配置管理 

        #region 关闭窗体
        /// <summary>
        /// The embedded forms are not top-level, so each one is closed here and can run its own
        /// closing logic when this page closes.
        /// </summary>
        private void KeyChangeMKB600_FormClosing(object b, FormClosingEventArgs e)
        {
            foreach (Control item in afpJCPB9KJ.Controls)
            {
                if (item is FormBase)
                {
                    ((FormBase)item).Close();
                }
            }
        }
        #endregion

        private void ConfigLabel_MouseEnter(object b, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (nc0UhrjH80.Visible)
            {
                M8RJePGMoA.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }
    }
}

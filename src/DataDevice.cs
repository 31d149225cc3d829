/*
 * Shows usage statistics for the currently selected keyboard or mouse, with one page for each.
 * Showing the form, or a device change, calls DataDevice_ShowDataDevice, which switches pages with
 * ShowKeyboardPage or ShowMousePage. Switching pages flips the Visible flag of pnlKeyboard or
 * panelMoveCap, and their VisibleChanged handlers (CapKeyboard, label10_VisibleChanged) load the
 * data. Keyboard counts are read synchronously from the device and drawn on a lazily created
 * TKM600 control. Mouse counts are requested with GetSummaryData and arrive later through
 * ResponseMessge. When a user is logged in, server records from WebService can replace the device
 * values, supply the shown name and allow renaming or picking another registered device.
 */
using DeviceManage.model;
using DeviceManage.Properties;
using NetServ.Net.Json;
using Skin_VS;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class DataDevice : FormBase
    {
        /// <summary>
        /// Keyboard view created on the first call to DealKeyboardKeyCount and reused afterwards.
        /// It stays null until a keyboard page with a supported model has been shown.
        /// </summary>
        TKM600 kb600;

        public DataDevice()
        {
            // Runs before InitializeComponent, so the skin helper is initialised before any
            // control on this form is created.
            SkinHelper.GetInstance().Init();
            InitializeComponent();
        }

        private void DataDevice_Load(object sender, EventArgs e)
        {
            // The designer places panelMoveCap below the keyboard page. Here it is moved onto
            // pnlKeyboard's position, so the two pages overlap and only Visible decides which one
            // is seen.
            panelMoveCap.Location = new Point(pnlKeyboard.Location.X, pnlKeyboard.Location.Y);
            // The "unsupported" rows are moved to the same height as the "not found" rows, so
            // either row of a pair takes the same slot.
            panelHand2.Location = new Point(panelHand2.Location.X, panelHand.Location.Y);
            panelMoveMouse.Location = new Point(panelMoveMouse.Location.X, panelSumaryMouse.Location.Y);
            // Centres the keyboard tips panel in the page: (778 - 679) / 2 = 49 and (478 - 182) /
            // 2 = 148 with the designer sizes.
            panelKeyboardTips.Location = new Point((pnlKeyboard.Width - panelKeyboardTips.Width) / 2, (pnlKeyboard.Height - panelKeyboardTips.Height) / 2);
            // The mouse tips panel is centred with the keyboard tips panel's size. Both panels are
            // 679 x 182 in the designer, so they land on the same spot.
            panelSelectMouse.Location = new Point((pnlKeyboard.Width - panelKeyboardTips.Width) / 2, (pnlKeyboard.Height - panelKeyboardTips.Height) / 2);
            // The counts panel and the distance panel are stacked on one spot, and the two link
            // labels pick which one is visible.
            panelMouse.Location = new Point(panelMouseLine.Location.X, panelMouseLine.Location.Y);

            // Makes the inner rectangle size equal to the panel's runtime height instead of the
            // designer value of 50.
            panelEx22.InnerRectSize = panelEx22.Height;
            panelEx21.InnerRectSize = panelEx21.Height;

        }

        /// <summary>
        /// Runs each time the form becomes visible or the device changes. It clears both device id
        /// tags and hides both rename icons, so no stale device can be renamed until fresh data
        /// sets them again. For a product type other than Keyboard or Mouse, no page is switched.
        /// </summary>
        private void DataDevice_ShowDataDevice()
        {
            labelClickCount.Tag = "";
            lblCapName.Tag = "";
            pictureBox9.Visible = false;
            pictureBox13.Visible = false;

            if (AppData.CurProductType == ProductTypeEnum.Keyboard)
            {
                ShowKeyboardPage(null, null);
            }
            else if (AppData.CurProductType == ProductTypeEnum.Mouse)
            {
                ShowMousePage(null, null);
            }
        }

        /// <summary>
        /// Reads per-key counts from the connected keyboard and, when logged in, uploads them and
        /// fetches the server name. It then hands the data to DealKeyboardKeyCount. If the device
        /// query returns false, nothing on the page changes.
        /// </summary>
        private void ModifyKB600(string strKeybardSNnumber)
        {
            // iCmdLen starts as the buffer size and is passed by ref, so the library can report a
            // different length. The array keeps all 544 bytes either way.
            ushort iCmdLen = 544;
            byte[] kbCountData = new byte[iCmdLen];
            if (AppData.TD_KBLib.GetFuncitonSwitch((byte)FunctionSwitch.Query_Power_saving_time, ref iCmdLen, kbCountData) == true)
            {
                // Shows the first configured keyboard's local name as a default. The server name
                // below replaces it only when the lookup succeeds.
                lblCapName.Text = AppData.KBConfigTab[0].name;

                if (!string.IsNullOrEmpty(AppData.LoginOpenID))
                {
                    // The counts buffer is Base64-encoded into the save request. The result of the
                    // save is not checked before the name lookup runs.
                    string strContent = string.Format(MResource.Keyboard_KeyCountForSaving, AppData.LoginOpenID, 2,
                        AppData.KBConfigTab[0].name, strKeybardSNnumber, Convert.ToBase64String(kbCountData));
                    JsonObject jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_SaveKeyCount, strContent);

                    strContent = string.Format(MResource.Keyboard_Select, AppData.LoginOpenID, strKeybardSNnumber);
                    jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_GetKBFromSN, strContent);
                    // A null reply or one equal to MResource.Null means no usable answer. A result
                    // other than "0" leaves the local name in place.
                    if (jsonCnt != null && jsonCnt.ToString() != MResource.Null)
                    {
                        if (jsonCnt["result"].ToString() == "0")
                        {
                            lblCapName.Text = jsonCnt["name"].ToString();
                        }
                    }
                }

                DealKeyboardKeyCount(strKeybardSNnumber, kbCountData);
            }
        }

        /// <summary>
        /// Fills the keyboard view from a counts buffer. A buffer with data is used directly.
        /// Otherwise, when logged in, the counts come from the server record for the serial number.
        /// Setting lblCapName.Tag here turns on renaming (ModifyKeyboardName) and the same-device
        /// check in KeybardSelectKeyboard.
        /// </summary>
        private void DealKeyboardKeyCount(string strKeybardSNnumber, byte[] kbCountData)
        {
            if (kb600 == null)
            {
                kb600 = new TKM600();
                kb600.BackgroundImage = Resources.mkb600无字;
                kb600.BackgroundImageLayout = ImageLayout.Stretch;
                kb600.Name = "kb600";
                // Two fixed view sizes chosen by the main form width. A main form 900 pixels wide
                // or narrower gets the 730 x 280 view.
                if (AppData.MAIN_FORM.Width > 900)
                {
                    kb600.Size = new System.Drawing.Size(973, 350);
                }
                else
                {
                    kb600.Size = new System.Drawing.Size(730, 280);
                }
                // Centres the view in pnlKeyboardView, whose designer size is 746 x 290. For
                // example, (746 - 730) / 2 = 8 and (290 - 280) / 2 = 5. The 973-wide view gets a
                // negative X.
                kb600.Location = new Point((pnlKeyboardView.Width - kb600.Width) / 2, (pnlKeyboardView.Height - kb600.Height) / 2);
                kb600.KeyCapMouseEnterEvent += Kb600_KeyCapMouseEnterEvent;
                kb600.KeyCapMouseLeaveEvent += Kb600_KeyCapMouseLeaveEvent;

                // panelEx23 is moved out of pnlKeyboardView into the view's hover panel, so it
                // becomes the per-key tooltip filled by Kb600_KeyCapMouseEnterEvent.
                panelEx23.InnerRectSize = panelEx23.Height;
                kb600.panelView.Size = new System.Drawing.Size(panelEx23.Width, panelEx23.Height);
                kb600.panelView.Controls.Add(panelEx23);

                pnlKeyboardView.Controls.Add(kb600);
            }

            // Colours are cleared on every call, so a failed or empty load never leaves the
            // previous keyboard's heat map visible.
            kb600.ClearAllLedColor();
            // After the first call kb600 is the only visible child of pnlKeyboardView.
            foreach (Control ctrl in pnlKeyboardView.Controls)
            {
                if (ctrl != kb600)
                {
                    ctrl.Visible = false;
                }
                else
                {
                    ctrl.Visible = true;
                }
            }

            if ((kbCountData != null) && (kbCountData.Length > 0))
            {
                lblCapName.Tag = strKeybardSNnumber;
                pictureBox13.Visible = true;

                int iTotalClickCount = 0;
                // The totals, colours and page controls are updated only if the view accepts the
                // buffer. On false the previous total text remains.
                if (kb600.SetAllKeyClickCount(kbCountData, ref iTotalClickCount))
                {
                    labelKeyTotal.Text = iTotalClickCount.ToString();

                    kb600.SetClickFrequencyColor();

                    // Hiding panelKeyboardTips raises panelKeyboardTips_VisibleChanged when it was
                    // visible, which also re-shows the siblings.
                    foreach (Control ctrl in pnlKeyboard.Controls)
                    {
                        if (ctrl == panelKeyboardTips)
                        {
                            ctrl.Visible = false;
                        }
                        else
                        {
                            ctrl.Visible = true;
                        }
                    }
                }
            }
            else
            {
                // With no counts and no login, nothing beyond clearing the colours happens.
                if (!string.IsNullOrEmpty(AppData.LoginOpenID))
                {
                    string strContent = string.Format(MResource.Keyboard_Select, AppData.LoginOpenID, strKeybardSNnumber);
                    JsonObject jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_GetKBFromSN, strContent);
                    if (jsonCnt == null || jsonCnt.ToString() == MResource.Null)
                    {
                        return;
                    }
                    else
                    {
                        if (jsonCnt["result"].ToString() != "0")
                        {
                            // The error dialog is shown only when no buffer was passed (null). An
                            // empty array fails silently, as does a null or MResource.Null reply
                            // handled above.
                            if (kbCountData == null)
                            {
                                AppData.CustomMessageBox.ShowDialog(Resources.错误, MResource.Keyboard_GetKBFromSNNumberFailedTips + jsonCnt["message"].ToString());
                            }
                        }
                        else
                        {
                            lblCapName.Tag = strKeybardSNnumber;
                            pictureBox13.Visible = true;

                            lblCapName.Text = jsonCnt["name"].ToString();

                            // Server counts arrive as a hex string in keyCountInfo and are
                            // converted back to bytes. This happens only when the caller had none.
                            if ((kbCountData == null) || (kbCountData.Length == 0))
                            {
                                kbCountData = WebService.HexToBytes(jsonCnt["keyCountInfo"].ToString());
                            }
                            int iTotalClickCount = 0;
                            if (kb600.SetAllKeyClickCount(kbCountData, ref iTotalClickCount))
                            {
                                labelKeyTotal.Text = iTotalClickCount.ToString();

                                kb600.SetClickFrequencyColor();

                                foreach (Control ctrl in pnlKeyboard.Controls)
                                {
                                    if (ctrl == panelKeyboardTips)
                                    {
                                        ctrl.Visible = false;
                                    }
                                    else
                                    {
                                        ctrl.Visible = true;
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Clicking the first tab label works like clicking its picture box.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            ShowKeyboardPage(null, null);
        }

        private void label8_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            // The hover colour is applied only while the mouse page is showing, because the
            // keyboard tab label is white when active.
            if (panelMoveCap.Visible)
            {
                lblCapClickHover.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void label8_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (panelMoveCap.Visible)
            {
                lblCapClickHover.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        /// <summary>
        /// Marks the keyboard tab as active with the tab image and white text, and shows its page.
        /// Setting the two Visible flags raises CapKeyboard or label10_VisibleChanged only for a
        /// flag that actually changes, so reselecting the active tab does not reload.
        /// </summary>
        private void ShowKeyboardPage(object sender, EventArgs e)
        {
            picCapHover.Image = Resources.标签页;
            picCapPress.Image = null;

            lblCapClickHover.ForeColor = Color.White;
            lblCapClickPress.ForeColor = AppData.LABEL_NORMAL_COLOR;

            pnlKeyboard.Visible = true;
            panelMoveCap.Visible = false;
        }

        private void label7_Click(object sender, EventArgs e)
        {
            ShowMousePage(null, null);
        }

        private void label7_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            // Mirrors label8_MouseEnter: the mouse tab label is highlighted only while the
            // keyboard page is showing.
            if (pnlKeyboard.Visible)
            {
                lblCapClickPress.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void label7_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (pnlKeyboard.Visible)
            {
                lblCapClickPress.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        /// <summary>
        /// Mirror of ShowKeyboardPage for the mouse tab. Showing panelMoveCap triggers
        /// label10_VisibleChanged, which requests the mouse summary.
        /// </summary>
        private void ShowMousePage(object sender, EventArgs e)
        {
            picCapHover.Image = null;
            picCapPress.Image = Resources.标签页;

            lblCapClickHover.ForeColor = AppData.LABEL_NORMAL_COLOR;
            lblCapClickPress.ForeColor = Color.White;

            pnlKeyboard.Visible = false;
            panelMoveCap.Visible = true;
        }

        /// <summary>
        /// Reuses the visibility handler, so a device change refreshes the pages only while the
        /// form is visible.
        /// </summary>
        public override void DeviceChanged()
        {
            DataDevice_VisibleChanged(null, null);
        }

        private void DataDevice_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                DataDevice_ShowDataDevice();
            }
        }

        /// <summary>
        /// Loads the keyboard page each time it becomes visible. First it clears the rename state
        /// and unregisters the keyboard message callback. A TKM600 is read from the device. A
        /// TKM300 shows the tips with the unsupported row. With no keyboard (index below 0), the
        /// tips show the not-found row. Any other model leaves the page as it was.
        /// </summary>
        private void CapKeyboard(object sender, EventArgs e)
        {
            if (pnlKeyboard.Visible)
            {
                lblCapName.Tag = "";
                pictureBox13.Visible = false;

                AppData.Td_KeyBoard.MDelKeyBoardMsgCallBack();

                if ((AppData.CurKBIndex >= 0))
                {
                    switch (AppData.KBConfigTab[AppData.CurKBIndex].model)
                    {
                        case KeyboardModel.TKM600:
                            ModifyKB600(AppData.KBConfigTab[AppData.CurKBIndex].serialNumber);
                            break;
                        case KeyboardModel.TKM300:
                            panelKeyboardTips.Visible = true;
                            panelHand.Visible = false;
                            panelHand2.Visible = true;
                            break;
                    }
                }
                else
                {
                    panelKeyboardTips.Visible = true;
                    panelHand.Visible = true;
                    panelHand2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Mouse counterpart of CapKeyboard. TSG301 and TSG302 get the tips panel with the
        /// unsupported row, and no selected mouse gets the not-found row. Any other model sends
        /// GetSummaryData and hides the tips. Its data is filled in later by ResponseMessge.
        /// </summary>
        private void label10_VisibleChanged(object sender, EventArgs e)
        {
            if (panelMoveCap.Visible)
            {
                labelClickCount.Tag = "";
                pictureBox9.Visible = false;

                AppData.Td_CustomGraph.MDelCustomGraphMsgCallBack();

                if (AppData.CurMouseIndex >= 0)
                {
                    MouseModel MouseMode = AppData.MouseConfigTab[AppData.CurMouseIndex].model;
                    if ((MouseMode == MouseModel.TSG301) || 
                        (MouseMode == MouseModel.TSG302))
                    {
                        panelSelectMouse.Visible = true;
                        panelSumaryMouse.Visible = false;
                        panelMoveMouse.Visible = true;
                    }
                    else
                    {
                        AppData.Td_mouse.GetSummaryData();

                        panelSelectMouse.Visible = false;
                    }
                }
                else
                {
                    panelSelectMouse.Visible = true;
                    panelSumaryMouse.Visible = true;
                    panelMoveMouse.Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles device replies. Only ReGetSummaryData is acted on, so any other reply is
        /// ignored. It assumes CurMouseIndex still names a valid mouse entry.
        /// </summary>
        public override void ResponseMessge(MessageEventArgs e)
        {
            byte cmdByte = e.CmdResponse;

            if (cmdByte == (byte)Mouse_ReCmd.ReGetSummaryData)
            {
                // Placeholders are written first, so these values are what stays visible if
                // anything in the try block throws.
                labelSumaryHand.Text = "0";
                labelInfoHand.Text = "0";
                labelDateHist1.Text = "0";
                labelHand1.Text = MResource.Null;
                labelHand2.Text = MResource.Null;

                labelClickCount.Text = AppData.MouseConfigTab[AppData.CurMouseIndex].name;

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    int iKeyCount = e.CustomImage().RRKeyCount();
                    int iWheelCount = e.CustomImage().RCtlCount();
                    ulong iMoveDistance = e.CustomImage().RMoveDistance();
                    // Server values replace the device values only when logged in, the mouse has a
                    // serial number, and the lookup returns result "0". Success also records
                    // deviceId in labelClickCount.Tag and shows the rename icon.
                    if (!string.IsNullOrEmpty(AppData.LoginOpenID) && (!string.IsNullOrEmpty(AppData.MouseConfigTab[AppData.CurMouseIndex].serialNumber)))
                    {
                        // Blocks the calling thread for 100 ms before the server request.
                        System.Threading.Thread.Sleep(100);
                        string strContent2 = string.Format(MResource.Keyboard_Select, AppData.LoginOpenID, AppData.MouseConfigTab[AppData.CurMouseIndex].serialNumber);
                        JsonObject jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_GetKBFromSN, strContent2);
                        if (jsonCnt != null && jsonCnt.ToString() != MResource.Null)
                        {
                            if (jsonCnt["result"].ToString() == "0")
                            {
                                iKeyCount = WebService.ConvertInt32(jsonCnt["crazyKeyCount"]);
                                iWheelCount = WebService.ConvertInt32(jsonCnt["crazyRollCount"]);
                                iMoveDistance = (ulong)WebService.ConvertLong(jsonCnt["crazyMoveInfo"]);
                                labelClickCount.Text = jsonCnt["name"].ToString();
                                labelClickCount.Tag = jsonCnt["deviceId"].ToString();

                                pictureBox9.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        labelClickCount.Text = AppData.MouseConfigTab[AppData.CurMouseIndex].name;
                    }

                    labelSumaryHand.Text = iKeyCount.ToString();
                    labelInfoHand.Text = iWheelCount.ToString();
                    // The big number is buttons plus wheel. For example, 1200 key presses and 300
                    // wheel steps show 1500.
                    labelDateHist1.Text = (iKeyCount + iWheelCount).ToString();
                    // A threshold of 0 or less skips both percentage lines, leaving MResource.Null
                    // in them.
                    int iThreshold = SupportedMouseModel.GetMouseModelMaxCount(AppData.MouseConfigTab[AppData.CurMouseIndex].model);
                    if (iThreshold > 0)
                    {
                        // Percentage of the model's maximum, rounded to one decimal. With a
                        // threshold of 5,000,000 and 1,234,567 presses: 1,234,567 / 5,000,000 *
                        // 100 = 24.69..., shown as 24.7%.
                        double d1 = Math.Round(((double)iKeyCount) / iThreshold * 100, 1);
                        double d2 = Math.Round(((double)iWheelCount) / iThreshold * 100, 1);
                        if (d1 >= 100)
                        {
                            labelHand1.Text = MResource.MouseDevice_OverTips;
                            labelHand1.ForeColor = AppData.LABEL_ENTER_COLOR;
                            // The warning label follows the button count only. The wheel
                            // percentage changes colour but shows no warning.
                            label1.Visible = true;
                        }
                        else
                        {
                            labelHand1.Text = MResource.MouseDevice_NOTOverTips;
                            labelHand1.ForeColor = Color.FromArgb(68, 219, 53);
                            label1.Visible = false;
                        }
                        labelHand1.Text += d1.ToString() + "%";

                        if (d2 >= 100)
                        {
                            labelHand2.Text = MResource.MouseDevice_OverTips;
                            labelHand2.ForeColor = AppData.LABEL_ENTER_COLOR;
                        }
                        else
                        {
                            labelHand2.Text = MResource.MouseDevice_NOTOverTips;
                            labelHand2.ForeColor = Color.FromArgb(68, 219, 53);
                        }
                        labelHand2.Text += d2.ToString() + "%";
                    }
                    // Distance is divided by 1000 and rounded to one decimal. For example,
                    // 2,345,678 gives 2345.7.
                    labelLeftTitle.Text = (Math.Round((double)iMoveDistance / 1000, 1)).ToString() + " 米";

                    // Distance as a percentage of 10,000,000, rounded to one decimal. For example,
                    // 2,345,678 * 100 / 10,000,000 = 23.45..., shown as 23.5%. A value of 100.0 or
                    // more switches to the over text and shows labelMoveOverTips.
                    double d = Math.Round(iMoveDistance * 100d / 10000000.0, 1);
                    if (d >= 100)
                    {
                        labelRightTitle.Text = MResource.MouseDevice_OverTips;
                        labelRightTitle.ForeColor = AppData.LABEL_ENTER_COLOR;
                        labelMoveOverTips.Visible = true;
                    }
                    else
                    {
                        labelRightTitle.Text = MResource.MouseDevice_NOTOverTips;
                        labelRightTitle.ForeColor = Color.FromArgb(68, 219, 53);
                        labelMoveOverTips.Visible = false;
                    }
                    labelRightTitle.Text += d.ToString() + "%";
                }
                catch (Exception)
                { }

                // linkLabelMouse's underline style doubles as the record of which tab is active.
                // AlwaysUnderline means the counts panel, anything else means the distance panel.
                if (linkLabelMouse.LinkBehavior == LinkBehavior.AlwaysUnderline)
                {
                    panelMouse.Visible = true;
                    panelMouseLine.Visible = false;
                    panelSelectMouse.Visible = false;
                }
                else
                {
                    panelMouse.Visible = false;
                    panelMouseLine.Visible = true;
                    panelSelectMouse.Visible = false;
                }

                // Runs after the catch, so the wait cursor is cleared even when reading the reply
                // throws.
                this.Cursor = Cursors.Default;
            }
        }

        private void DataDevice_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches to the counts tab. For a supported mouse whose tab was not active, it requests
        /// fresh data and lets ResponseMessge pick the panel. With no mouse, or with the tab
        /// already active, it just shows panelMouse. With the tab inactive and a TSG301 or TSG302,
        /// nothing changes.
        /// </summary>
        private void linkLabelMouse_Click(object sender, EventArgs e)
        {
            if ((AppData.CurMouseIndex >= 0) && (linkLabelMouse.LinkBehavior != LinkBehavior.AlwaysUnderline))
            {
                MouseModel MouseMode = AppData.MouseConfigTab[AppData.CurMouseIndex].model;
                if ((MouseMode != MouseModel.TSG301) &&
                    (MouseMode != MouseModel.TSG302))
                {
                    linkLabelMouse.LinkBehavior = LinkBehavior.AlwaysUnderline;
                    linkLabelMouse.ForeColor = AppData.LABEL_ENTER_COLOR;
                    linkLabelMouse.LinkColor = linkLabelMouse.ForeColor;
                    linkLabelEdit.LinkBehavior = LinkBehavior.NeverUnderline;
                    linkLabelEdit.ForeColor = Color.FromArgb(203, 203, 203);
                    linkLabelEdit.LinkColor = linkLabelEdit.ForeColor;

                    AppData.Td_mouse.GetSummaryData();

                    panelSelectMouse.Visible = false;

                    return;
                }
            }
            else
            {
                linkLabelMouse.LinkBehavior = LinkBehavior.AlwaysUnderline;
                linkLabelMouse.ForeColor = AppData.LABEL_ENTER_COLOR;
                linkLabelMouse.LinkColor = linkLabelMouse.ForeColor;
                linkLabelEdit.LinkBehavior = LinkBehavior.NeverUnderline;
                linkLabelEdit.ForeColor = Color.FromArgb(203, 203, 203);
                linkLabelEdit.LinkColor = linkLabelEdit.ForeColor;

                panelSelectMouse.Visible = false;
                panelMouse.Visible = true;
                panelMouseLine.Visible = false;
            }
        }

        /// <summary>
        /// Switches to the distance tab without fetching anything. It shows whatever ResponseMessge
        /// or MouseSelectKeyboard last wrote.
        /// </summary>
        private void linkLabelEdit_Click(object sender, EventArgs e)
        {
            linkLabelMouse.ForeColor = Color.FromArgb(203, 203, 203);
            linkLabelMouse.LinkColor = Color.FromArgb(203, 203, 203);
            linkLabelMouse.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelEdit.ForeColor = AppData.LABEL_ENTER_COLOR;
            linkLabelEdit.LinkColor = AppData.LABEL_ENTER_COLOR;
            linkLabelEdit.LinkBehavior = LinkBehavior.AlwaysUnderline;

            panelSelectMouse.Visible = false;
            panelMouse.Visible = false;
            panelMouseLine.Visible = true;
        }

        /// <summary>
        /// Shared by all four "view data" links. It opens a fixed web address with Process.Start.
        /// </summary>
        private void lnlDownload_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.taidukj.com/bottom/down.html");
        }

        /// <summary>
        /// While the mouse tips panel is visible, every other child of panelMoveCap is hidden
        /// except the device-switch label and icon, so the user can still pick another device.
        /// Hiding it again shows all of those children.
        /// </summary>
        private void panelSelectMouse_VisibleChanged(object sender, EventArgs e)
        {
            if (panelSelectMouse.Visible)
            {
                foreach (Control ctrl in panelMoveCap.Controls)
                {
                    if ((ctrl != panelSelectMouse) && (ctrl != labelMouseExchange) && (ctrl != picMouseExchange))
                    {
                        ctrl.Visible = false;
                    }
                }
            }
            else
            {
                foreach (Control ctrl in panelMoveCap.Controls)
                {
                    if ((ctrl != panelSelectMouse) && (ctrl != labelMouseExchange) && (ctrl != picMouseExchange))
                    {
                        ctrl.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both pages' switch controls. It highlights the mouse and keyboard pairs
        /// together, since only one page is visible at a time.
        /// </summary>
        private void labelLeftCurrent_MouseEnter(object sender, EventArgs e)
        {
            labelMouseExchange.ForeColor = Color.White;
            picMouseExchange.Image = Resources.exchange2;
            labelKeyboardExchange.ForeColor = Color.White;
            picKeyboardExchange.Image = Resources.exchange2;
        }

        private void labelLeftCurrent_MouseLeave(object sender, EventArgs e)
        {
            labelMouseExchange.ForeColor = Color.FromArgb(203, 203, 203);
            picMouseExchange.Image = Resources.exchange1;
            labelKeyboardExchange.ForeColor = Color.FromArgb(203, 203, 203);
            picKeyboardExchange.Image = Resources.exchange1;
        }

        /// <summary>
        /// Renames the keyboard on the server. It requires a login and a non-empty lblCapName.Tag,
        /// which holds the serial number set by DealKeyboardKeyCount. The label changes only after
        /// the server answers with result "0".
        /// </summary>
        private void ModifyKeyboardName(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID) ||
                (lblCapName.Tag == null) ||
                (lblCapName.Tag.ToString().Length <= 0))
            {
                return;
            }
            InputName formInput = new InputName();
            formInput.FullName = lblCapName.Text.Trim();
            if (DialogResult.OK != formInput.ShowDialog(MResource.Mouse_ModifyKBName, "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            // The Tag is sent as the device id, with the entered name. The dialog text is taken as
            // returned, without trimming.
            string strContent = string.Format(MResource.Keyboard_UpdateKBName, AppData.LoginOpenID, lblCapName.Tag,
                formInput.FullName);
            JsonObject jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_ModifyKBName, strContent);
            if (jsonCnt == null || jsonCnt.ToString() == MResource.Null)
            {
                return;
            }
            else
            {
                if (jsonCnt["result"].ToString() != "0")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.跑马灯, MResource.Keyboard_ModifyKBNameFailedTips + jsonCnt["message"].ToString());
                    return;
                }
                else
                {
                    lblCapName.Text = formInput.FullName;
                }
            }
        }

        /// <summary>
        /// Same flow as ModifyKeyboardName for the mouse. Here the id comes from
        /// labelClickCount.Tag, which is filled with the server's deviceId.
        /// </summary>
        private void ModifyMouseName(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID) ||
                (labelClickCount.Tag == null) ||
                (labelClickCount.Tag.ToString().Length <= 0))
            {
                return;
            }
            InputName formInputName = new InputName();
            formInputName.FullName = labelClickCount.Text.Trim();
            if (DialogResult.OK != formInputName.ShowDialog(MResource.Mouse_ModifyKBName, "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            string strContent = string.Format(MResource.Keyboard_UpdateKBName, AppData.LoginOpenID, labelClickCount.Tag, 
                formInputName.FullName);
            JsonObject jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_ModifyKBName, strContent);
            if (jsonCnt == null || jsonCnt.ToString() == MResource.Null)
            {
                return;
            }
            else
            {
                if (jsonCnt["result"].ToString() != "0")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.跑马灯, MResource.Keyboard_ModifyKBNameFailedTips + jsonCnt["message"].ToString());
                    return;
                }
                else
                {
                    labelClickCount.Text = formInputName.FullName;
                }
            }
        }

        /// <summary>
        /// Lets a logged-in user show another registered mouse from the server. Picking the device
        /// already shown, cancelling, or a failed lookup returns early. In those cases neither the
        /// labels nor the active tab change.
        /// </summary>
        private void MouseSelectKeyboard(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                return;
            }
            SelectDevice formSelect = new SelectDevice();
            formSelect.Device_Class = MResource.Mouse_Class;
            if (DialogResult.OK != formSelect.ShowDialog(MResource.Mouse_ModifyManage, "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            if ((labelClickCount.Tag != null) && (formSelect.Device_Id == labelClickCount.Tag.ToString()))
            {
                return;
            }

            string strContent = string.Format(MResource.Keyboard_Select, AppData.LoginOpenID, formSelect.Device_Id);
            JsonObject jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_GetKBFromSN, strContent);
            if (jsonCnt == null || jsonCnt.ToString() == MResource.Null)
            {
                return;
            }
            else
            {
                if (jsonCnt["result"].ToString() != "0")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.错误, MResource.Keyboard_GetKBFromSNNumberFailedTips + jsonCnt["message"].ToString());
                    return;
                }
                else
                {
                    int iKeyCount = WebService.ConvertInt32(jsonCnt["crazyKeyCount"]);
                    int iWheelCount = WebService.ConvertInt32(jsonCnt["crazyRollCount"]);
                    ulong iMoveDistance = (ulong)WebService.ConvertLong(jsonCnt["crazyMoveInfo"]);

                    labelClickCount.Text = jsonCnt["name"].ToString();
                    labelClickCount.Tag = jsonCnt["deviceId"].ToString();
                    pictureBox9.Visible = true;

                    labelSumaryHand.Text = iKeyCount.ToString();
                    labelInfoHand.Text = iWheelCount.ToString();
                    labelDateHist1.Text = (iKeyCount + iWheelCount).ToString();
                    // The threshold uses the model named by the server record, not the local
                    // config. Enum.Parse throws if that string names no MouseModel member.
                    int iThreshold = SupportedMouseModel.GetMouseModelMaxCount((MouseModel)Enum.Parse(typeof(MouseModel), jsonCnt["model"].ToString()));
                    if (iThreshold > 0)
                    {
                        double d1 = Math.Round(((double)iKeyCount) / iThreshold * 100, 1);
                        double d2 = Math.Round(((double)iWheelCount) / iThreshold * 100, 1);
                        if (d1 >= 100)
                        {
                            labelHand1.Text = MResource.MouseDevice_OverTips;
                            labelHand1.ForeColor = AppData.LABEL_ENTER_COLOR;
                            label1.Visible = true;
                        }
                        else
                        {
                            labelHand1.Text = MResource.MouseDevice_NOTOverTips;
                            labelHand1.ForeColor = Color.FromArgb(68, 219, 53);
                            label1.Visible = false;
                        }
                        labelHand1.Text += d1.ToString() + "%";

                        if (d2 >= 100)
                        {
                            labelHand2.Text = MResource.MouseDevice_OverTips;
                            labelHand2.ForeColor = AppData.LABEL_ENTER_COLOR;
                        }
                        else
                        {
                            labelHand2.Text = MResource.MouseDevice_NOTOverTips;
                            labelHand2.ForeColor = Color.FromArgb(68, 219, 53);
                        }
                        labelHand2.Text += d2.ToString() + "%";
                    }
                    labelLeftTitle.Text = (Math.Round((double)iMoveDistance / 1000, 1)).ToString() + " 米";

                    double d = Math.Round(iMoveDistance * 100d / 10000000.0, 1);
                    if (d >= 100)
                    {
                        labelRightTitle.Text = MResource.MouseDevice_OverTips;
                        labelRightTitle.ForeColor = AppData.LABEL_ENTER_COLOR;
                        labelMoveOverTips.Visible = true;
                    }
                    else
                    {
                        labelRightTitle.Text = MResource.MouseDevice_NOTOverTips;
                        labelRightTitle.ForeColor = Color.FromArgb(68, 219, 53);
                        labelMoveOverTips.Visible = false;
                    }
                    labelRightTitle.Text += d.ToString() + "%";
                }
            }

            // Reached only on success, and always ends on the counts tab with panelMouse visible.
            linkLabelMouse.ForeColor = AppData.LABEL_ENTER_COLOR;
            linkLabelMouse.LinkColor = AppData.LABEL_ENTER_COLOR;
            linkLabelMouse.LinkBehavior = LinkBehavior.AlwaysUnderline;
            linkLabelEdit.ForeColor = Color.FromArgb(203, 203, 203);
            linkLabelEdit.LinkColor = Color.FromArgb(203, 203, 203);
            linkLabelEdit.LinkBehavior = LinkBehavior.NeverUnderline;

            panelSelectMouse.Visible = false;
            panelMouseLine.Visible = false;
            panelMouse.Visible = true;
        }

        /// <summary>
        /// Shared hover handler for both edit icons. It swaps the image on the sender only.
        /// </summary>
        private void pictureBox12_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (pic == null)
            {
                return;
            }
            pic.Image = Resources.edit2;
        }

        private void pictureBox12_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (pic == null)
            {
                return;
            }
            pic.Image = Resources.edit1;
        }

        /// <summary>
        /// Keyboard counterpart of panelSelectMouse_VisibleChanged, applied to the children of
        /// pnlKeyboard.
        /// </summary>
        private void panelKeyboardTips_VisibleChanged(object sender, EventArgs e)
        {
            if (panelKeyboardTips.Visible)
            {
                foreach (Control ctrl in pnlKeyboard.Controls)
                {
                    if ((ctrl != panelKeyboardTips) && (ctrl != labelKeyboardExchange) && (ctrl != picKeyboardExchange))
                    {
                        ctrl.Visible = false;
                    }
                }
            }
            else
            {
                foreach (Control ctrl in pnlKeyboard.Controls)
                {
                    if ((ctrl != panelKeyboardTips) && (ctrl != labelKeyboardExchange) && (ctrl != picKeyboardExchange))
                    {
                        ctrl.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Lets a logged-in user load another registered keyboard from the server. A record whose
        /// model is not TKM600 is silently ignored. A matching record goes through
        /// DealKeyboardKeyCount, with its deviceId as the serial and its hex counts as the buffer.
        /// </summary>
        private void KeybardSelectKeyboard(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                return;
            }
            SelectDevice formSelect = new SelectDevice();
            formSelect.Device_Class = MResource.Keyboard_KB600Class;
            if (DialogResult.OK != formSelect.ShowDialog(MResource.Keyboard_ModifyManage, "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            // Skips the lookup when the chosen id equals the serial already in lblCapName.Tag.
            if ((lblCapName.Tag != null) && (formSelect.Device_Id == lblCapName.Tag.ToString()))
            {
                return;
            }

            string strContent = string.Format(MResource.Keyboard_Select, AppData.LoginOpenID, formSelect.Device_Id);
            JsonObject jsonCnt = WebService.SendMesageToServer(MResource.Keyboard_GetKBFromSN, strContent);
            if (jsonCnt == null || jsonCnt.ToString() == MResource.Null)
            {
                return;
            }
            else
            {
                if (jsonCnt["result"].ToString() != "0")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.错误, MResource.Keyboard_GetKBFromSNNumberFailedTips + jsonCnt["message"].ToString());
                    return;
                }
                else
                {
                    if (jsonCnt["model"].ToString() == KeyboardModel.TKM600.ToString())
                    {
                        lblCapName.Text = jsonCnt["name"].ToString();
                        DealKeyboardKeyCount(jsonCnt["deviceId"].ToString(), WebService.HexToBytes(jsonCnt["keyCountInfo"].ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Fills and places the tooltip for the key under the cursor. Controls without a Tag are
        /// ignored, because the Tag holds the KeyLocationEnum value used to find the key.
        /// </summary>
        private void Kb600_KeyCapMouseEnterEvent(object sender, EventArgs e)
        {
            Control currControl = sender as Control;
            if ((currControl == null) || (currControl.Tag == null))
            {
                return;
            }

            // Places the tooltip 5 pixels above the key. If it would run past the right edge, it
            // is pinned there. For example, a key at X = 700 with a 170-wide tooltip in a 730-wide
            // view gives 870 > 730, so X becomes 560.
            kb600.panelView.Location = new Point(currControl.Location.X, currControl.Location.Y - kb600.panelView.Height - 5);
            if ((kb600.panelView.Location.X + kb600.panelView.Width) > kb600.Width)
            {
                kb600.panelView.Location = new Point(kb600.Width - kb600.panelView.Width, currControl.Location.Y - kb600.panelView.Height - 5);
            }

            KeyControl key = kb600.GetKeyControl((KeyLocationEnum)WebService.ConvertInt32(currControl.Tag));
            labelKeyName.Text = key.KeyName;
            labelCapUse.Text = (key.ClickCount).ToString();
            // Percentage of 50,000,000 presses, rounded to one decimal. For example, 12,345,678
            // presses gives 24.69..., shown as 24.7%.
            double d = Math.Round(key.ClickCount * 100d / 50000000.0, 1);
            if (d >= 100)
            {
                labelCapClickHover.Text = MResource.MouseDevice_OverTips;
                labelCapClickHover.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
            else
            {
                labelCapClickHover.Text = MResource.MouseDevice_NOTOverTips;
                labelCapClickHover.ForeColor = Color.FromArgb(68, 219, 53);
            }
            labelCapClickHover.Text += d.ToString() + "%";

            kb600.panelView.Visible = true;
        }

        /// <summary>
        /// Hides the tooltip on leave. The next enter fills and moves it again.
        /// </summary>
        private void Kb600_KeyCapMouseLeaveEvent(object sender, EventArgs e)
        {
            kb600.panelView.Visible = false;
        }
    }
}

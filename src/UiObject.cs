/*
 * Switches between page forms that are embedded in one main panel. Each entry pairs a page with
 * the panel, label and picture that act as its button, and UIControl keeps at most one entry
 * selected. Entries are added with AddChildUIObject and addressed by insertion index, then
 * initialise selects index 0. SetCheck hides the old page through UnCheck, shows the new one and
 * paints its button, while the hover handlers paint only entries that are not selected. Device,
 * fan, key and packet messages go to the selected page alone; SkinStyleChanged and Dispose reach
 * every page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DeviceManage.model;

namespace DeviceManage
{
    /// <summary>
    /// UI界面对象
    /// </summary>
    class UIObject
    {
        /// <summary>
        /// Any of these four may be null, and UIControl checks each one before use. An entry
        /// without a PictureObject never gets a hover effect, even through its panel.
        /// </summary>
        public FormBase FormObject { get; set; }
        public System.Windows.Forms.Panel PanelObject { get; set; }
        public System.Windows.Forms.Label LabelObject { get; set; }
        public System.Windows.Forms.PictureBox PictureObject { get; set; }
        private System.Drawing.Image _panelEnterBackground;
        private System.Drawing.Image _normalPicture;
        private System.Drawing.Image _enterPicture;

        /// <summary>
        /// Image put on PanelObject's background while the entry is hovered or selected, and
        /// cleared when it is left or unselected.
        /// </summary>
        public System.Drawing.Image PanelEnterBackground
        {
            get { return _panelEnterBackground; }
            set { _panelEnterBackground = value; }
        }
        /// <summary>
        /// Image shown in PictureObject while the entry is not selected; AddChildUIObject also sets
        /// it at the start.
        /// </summary>
        public System.Drawing.Image NormalPicture
        {
            get { return _normalPicture; }
            set { _normalPicture = value; }
        }
        /// <summary>
        /// Image shown in PictureObject only while the entry is selected; hovering does not switch
        /// to it.
        /// </summary>
        public System.Drawing.Image EnterPicture
        {
            get { return _enterPicture; }
            set { _enterPicture = value; }
        }

        public UIObject(FormBase form, System.Windows.Forms.Panel pn, System.Windows.Forms.Label label, System.Windows.Forms.PictureBox pic, System.Drawing.Image imgPanelEnterBackground, System.Drawing.Image imgNormal, System.Drawing.Image imgEnter)
        {
            // Stores the arguments as given; none of the controls is changed here.
            FormObject = form;
            PanelObject = pn;
            LabelObject = label;
            PictureObject = pic;
            PanelEnterBackground = imgPanelEnterBackground;
            NormalPicture = imgNormal;
            EnterPicture = imgEnter;
        }
    }

    /// <summary>
    /// UI界面控制
    /// </summary>
    class UIControl
    {
        /// <summary>
        /// Any method that indexes the list with this value first checks it against 0 and the list
        /// count.
        /// </summary>
        private int m_iSelectedIndex = -1;        //选中组件的索引
        public int SelectedIndex
        {
            get { return m_iSelectedIndex; }
        }

        /// <summary>
        /// Entries in insertion order; an entry's position here is the index used by SetCheck,
        /// GetForm and the other index-based methods.
        /// </summary>
        private List<UIObject> listUIObject = new List<UIObject>();

        /// <summary>
        /// Label colors for normal entries and for selected or hovered ones; SetLabelColor replaces
        /// both.
        /// </summary>
        private System.Drawing.Color labelNormalColor = System.Drawing.Color.Black;
        private System.Drawing.Color labelSelectedColor = System.Drawing.Color.White;

        public UIControl()
        {
        }

        /// <summary>
        /// 初始化UI组件状态
        /// </summary>
        public void initialise()
        {
            // Call after the entries are added and after SetLabelColor, so the reset uses the
            // chosen colors. With no entries, SetCheck(0) finds index 0 out of range and nothing
            // is selected.
            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (listUIObject[i].LabelObject != null)
                {
                    listUIObject[i].LabelObject.ForeColor = labelNormalColor;
                }
            }
            SetCheck(0);
        }

        /// <summary>
        /// 禁用appform
        /// </summary>
        public void DisableAllForm()
        {
            // Reaches every page form, whether shown or hidden, and skips entries without one.
            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (listUIObject[i].FormObject != null)
                {
                    listUIObject[i].FormObject.Enabled = false;
                }
            }
        }


        /// <summary>
        /// 启用appform
        /// </summary>
        public void EnabledAllForm()
        {
            // Counterpart of DisableAllForm, again reaching every page form.
            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (listUIObject[i].FormObject != null)
                {
                    listUIObject[i].FormObject.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 设置相关组件初始化颜色
        /// </summary>
        public void SetLabelColor(System.Drawing.Color labelNormalColor, System.Drawing.Color labelSelectedColor)
        {
            // Only stores the colors; labels already painted keep theirs until the next select,
            // unselect, hover or initialise.
            this.labelNormalColor = labelNormalColor;
            this.labelSelectedColor = labelSelectedColor;
        }

        /// <summary>
        /// 添加页面组件，组件包含UI对象，添加到集合后会控制焦点及鼠标事件
        /// </summary>
        /// <param name="form">窗体对象</param>
        /// <param name="pn">面板对象</param>
        /// <param name="label">显示文字label对象</param>
        /// <param name="pic">显示图片的picturebox对象</param>
        /// <param name="imgPanelCheckedBackground">面板背景图片</param>
        /// <param name="normalImage">初始图片</param>
        /// <param name="enterImage">鼠标放上去图片</param>
        public void AddChildUIObject(System.Windows.Forms.Panel pnMain, FormBase form, System.Windows.Forms.Panel pn, System.Windows.Forms.Label label, System.Windows.Forms.PictureBox pic, System.Drawing.Image imgPanelCheckedBackground, Image normalImage, Image enterImage)
        {
            // The page becomes a child control of pnMain at its top-left corner, sized to pnMain's
            // size at this moment; pnMain must be non-null whenever form is.
            if (form != null)
            {
                form.TopLevel = false;
                pnMain.Controls.Add(form);
                form.Location = new Point(0, 0);
                form.Size = new System.Drawing.Size(pnMain.Width, pnMain.Height);
            }

            if (pic != null)
            {
                // Matches the unselected state the entry starts in.
                pic.Image = normalImage;
            }

            // imgPanelCheckedBackground is stored as PanelEnterBackground and serves both hovering
            // and selection; the new entry's index equals the list count before this Add.
            UIObject uiObject = new UIObject(form, pn, label, pic, imgPanelCheckedBackground, normalImage, enterImage);

            listUIObject.Add(uiObject);

        }

        /// <summary>
        /// 设置组件为选中状态
        /// </summary>
        /// <param name="index"></param>
        public void SetCheck(int index)
        {
            // A negative index, the index already selected, an index past the end, or an entry
            // without a form all do nothing and leave m_iSelectedIndex unchanged. For example,
            // with three entries and entry 1 selected, SetCheck(1) and SetCheck(5) have no effect,
            // while SetCheck(2) switches pages.
            if (index >= 0 && index != m_iSelectedIndex)
            {
                if (index < listUIObject.Count && listUIObject[index].FormObject != null)
                {
                    // PreventFlicker(true) is called on the main form for every target page except
                    // LEDSettingTKM300 and LEDSettingTKM600.
                    if (!(listUIObject[index].FormObject is LEDSettingTKM300) && !(listUIObject[index].FormObject is LEDSettingTKM600))
                    {
                        AppData.MAIN_FORM.PreventFlicker(true);
                    }

                    // The switch runs only when the target form is hidden. The hook is stopped if
                    // it is running, UnCheck restores and hides the previous entry, and the new
                    // form is shown with FirstShown cleared. The hook is started again if
                    // HookEngine exists.
                    if (!listUIObject[index].FormObject.Visible)
                    {
                        if ((AppData.HookEngine != null) && AppData.HookEngine.HookStarted())
                        {
                            AppData.HookEngine.Stop();
                        }

                        UnCheck();

                        listUIObject[index].FormObject.Show();
                        if (listUIObject[index].FormObject.FirstShown)
                        {
                            listUIObject[index].FormObject.FirstShown = false;
                        }
                        if ((AppData.HookEngine != null) && !AppData.HookEngine.HookStarted())
                        {
                            AppData.HookEngine.Start();
                        }
                    }

                    // Label color, picture and panel background are applied even when the form was
                    // already visible; the panel background is set only when the entry has a
                    // picture.
                    if (listUIObject[index].LabelObject != null)
                    {
                        listUIObject[index].LabelObject.ForeColor = labelSelectedColor;
                    }

                    if (listUIObject[index].PictureObject != null)
                    {
                        listUIObject[index].PictureObject.Image = listUIObject[index].EnterPicture;
                        setPanelBackgroundImage(index);
                    }

                    // Stored only after the switch, since UnCheck sets the index to -1 along the
                    // way.
                    m_iSelectedIndex = index;

                    DSAPI.内存资源.清理一下();
                }
            }
        }

        /// <summary>
        /// 恢复正常状态
        /// </summary>
        public void UnCheck()
        {
            // Reverses SetCheck for the current entry: normal label color, normal picture, no
            // panel background, hidden form and then no selection. With nothing selected it does
            // nothing.
            if ((m_iSelectedIndex >= 0) && (m_iSelectedIndex < listUIObject.Count))
            {
                if (listUIObject[m_iSelectedIndex].LabelObject != null)
                {
                    listUIObject[m_iSelectedIndex].LabelObject.ForeColor = labelNormalColor;
                }

                if (listUIObject[m_iSelectedIndex].PictureObject != null)
                {
                    listUIObject[m_iSelectedIndex].PictureObject.Image = listUIObject[m_iSelectedIndex].NormalPicture;
                }

                removePanelBackgroundImage(m_iSelectedIndex);

                if (listUIObject[m_iSelectedIndex].FormObject != null)
                {
                    listUIObject[m_iSelectedIndex].FormObject.Hide();
                }

                m_iSelectedIndex = -1;

                
            }
        }

        private void setPanelBackgroundImage(int iIndex)
        {
            // Changes the background only when the index is in range and both the panel and the
            // image exist; otherwise the panel keeps what it shows.
            if ((iIndex >= 0) && (iIndex < listUIObject.Count)
                && (listUIObject[iIndex].PanelObject != null)
                && (listUIObject[iIndex].PanelEnterBackground != null)
                )
            {
                listUIObject[iIndex].PanelObject.BackgroundImage = listUIObject[iIndex].PanelEnterBackground;
            }
        }

        private void removePanelBackgroundImage(int iIndex)
        {
            // Clears the background of any in-range entry that has a panel, whether or not an
            // image was ever set.
            if ((iIndex >= 0) && (iIndex < listUIObject.Count)
                && (listUIObject[iIndex].PanelObject != null)
                )
            {
                listUIObject[iIndex].PanelObject.BackgroundImage = null;
            }
        }

        /// <summary>
        /// 鼠标移上PictureBox
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        /// </summary>
        public void MouseEnterPicture(object sender, EventArgs e)
        {
            // The sender must be a PictureBox, or the cast throws. The first matching entry gets
            // the selected label color and panel background unless it is selected or has no
            // picture, and the search ends at that match either way.
            PictureBox pb = (PictureBox)sender;

            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (pb.Equals(listUIObject[i].PictureObject))
                {
                    if ((i == m_iSelectedIndex) || (listUIObject[i].PictureObject == null))
                    {
                        break;
                    }

                    if (listUIObject[i].LabelObject != null)
                    {
                        listUIObject[i].LabelObject.ForeColor = labelSelectedColor;
                    }

                    setPanelBackgroundImage(i);

                    return;
                }
            }
        }

        /// <summary>
        /// 鼠标离开PictureBox
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        /// </summary>
        public void MouseLeavePicture(object sender, EventArgs e)
        {
            // Undoes MouseEnterPicture for the matching entry. The selected entry is skipped, so
            // moving off it does not wipe its selected look.
            PictureBox pb = (PictureBox)sender;

            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (pb.Equals(listUIObject[i].PictureObject))
                {
                    if ((i == m_iSelectedIndex) || (listUIObject[i].PictureObject == null))
                    {
                        break;
                    }

                    if (listUIObject[i].LabelObject != null)
                    {
                        listUIObject[i].LabelObject.ForeColor = labelNormalColor;
                    }

                    removePanelBackgroundImage(i);

                    return;
                }
            }
        }

        /// <summary>
        /// 鼠标移上Panel
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        /// </summary>
        public void MouseEnterPanel(object sender, EventArgs e)
        {
            // Same as MouseEnterPicture but matched on PanelObject, and still skipped for entries
            // without a PictureObject.
            Panel pb = (Panel)sender;

            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (pb.Equals(listUIObject[i].PanelObject))
                {
                    if ((i == m_iSelectedIndex) || (listUIObject[i].PictureObject == null))
                    {
                        break;
                    }

                    if (listUIObject[i].LabelObject != null)
                    {
                        listUIObject[i].LabelObject.ForeColor = labelSelectedColor;
                    }

                    setPanelBackgroundImage(i);

                    return;
                }
            }
        }

        /// <summary>
        /// 鼠标离开Panel
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        /// </summary>
        public void MouseLeavePanel(object sender, EventArgs e)
        {
            // Panel counterpart of MouseLeavePicture, with the same skip for the selected entry
            // and for entries without a picture.
            Panel pb = (Panel)sender;

            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (pb.Equals(listUIObject[i].PanelObject))
                {
                    if ((i == m_iSelectedIndex) || (listUIObject[i].PictureObject == null))
                    {
                        break;
                    }

                    if (listUIObject[i].LabelObject != null)
                    {
                        listUIObject[i].LabelObject.ForeColor = labelNormalColor;
                    }

                    removePanelBackgroundImage(i);

                    return;
                }
            }
        }

        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        public void MouseClick(object sender, EventArgs e)
        {
            // Tests the sender as picture, then label, then panel, and selects the first entry
            // owning it through SetCheck. Senders of other types, and controls not in the list,
            // are ignored.
            int iChildUI = -1;
            if (sender is PictureBox)
            {
                PictureBox pb = (PictureBox)sender;

                for (iChildUI = 0; iChildUI < listUIObject.Count; iChildUI++)
                {
                    if ((listUIObject[iChildUI].PictureObject != null)
                        && (pb.Equals(listUIObject[iChildUI].PictureObject)))
                    {
                        SetCheck(iChildUI);
                        return;
                    }
                }
            }
            else if (sender is Label)
            {
                Label lb = (Label)sender;

                for (iChildUI = 0; iChildUI < listUIObject.Count; iChildUI++)
                {
                    if (listUIObject[iChildUI].LabelObject != null
                        && lb.Equals(listUIObject[iChildUI].LabelObject))
                    {
                        SetCheck(iChildUI);
                        return;
                    }
                }
            }
            else if (sender is Panel)
            {
                Panel pnl = (Panel)sender;

                for (iChildUI = 0; iChildUI < listUIObject.Count; iChildUI++)
                {
                    if (listUIObject[iChildUI].PanelObject != null
                        && pnl.Equals(listUIObject[iChildUI].PanelObject))
                    {
                        SetCheck(iChildUI);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 获取USB包
        /// </summary>
        /// <param name="e">包内容</param>
        public void GetMouseResponse(MessageEventArgs e)
        {
            // The packet goes only to the selected page; with no selection, or a selected entry
            // without a form, it is dropped.
            if ((listUIObject != null)
                && (m_iSelectedIndex >= 0)
                && (listUIObject.Count > m_iSelectedIndex)
                && (listUIObject[m_iSelectedIndex].FormObject != null))
            {
                listUIObject[m_iSelectedIndex].FormObject.ResponseMessge(e);
            }
        }
        /// <summary>
        /// 获取风扇包
        /// </summary>
        /// <param name="e">包内容</param>
        public void GetPcFanResponse(PcFanEventArgs e)
        {
            // Same routing as GetMouseResponse, for fan packets.
            if ((listUIObject != null)
                && (m_iSelectedIndex >= 0)
                && (listUIObject.Count > m_iSelectedIndex)
                && (listUIObject[m_iSelectedIndex].FormObject != null))
            {
                listUIObject[m_iSelectedIndex].FormObject.ResponsePcFanMessge(e);
            }
        }

        /// <summary>
        /// 设备插拔通知
        /// </summary>
        public void DeviceChanged()
        {
            // Plug and unplug notices also reach only the selected page; hidden pages are not
            // told.
            if ((listUIObject != null)
                && (m_iSelectedIndex >= 0)
                && (listUIObject.Count > m_iSelectedIndex)
                && (listUIObject[m_iSelectedIndex].FormObject != null))
            {
                listUIObject[m_iSelectedIndex].FormObject.DeviceChanged();
            }
        }

        /// <summary>
        /// 接受FN键消息
        /// </summary>
        /// <param name="lParam"></param>
        public void FnKeyMessage(int lParam)
        {
            // The value is passed unchanged to the selected page only.
            if ((listUIObject != null)
                && (m_iSelectedIndex >= 0)
                && (listUIObject.Count > m_iSelectedIndex)
                && (listUIObject[m_iSelectedIndex].FormObject != null))
            {
                listUIObject[m_iSelectedIndex].FormObject.FnKeyMessage(lParam);
            }
        }

        /// <summary>
        /// 设置相关组件位置，为动态效果
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        public void SetControlPosition(object sender, int? x, int? y)
        {
            // Moves the panel or picture matching sender, and a null coordinate keeps its current
            // value. For example, a panel at (10, 20) given x null and y 40 moves to (10, 40).
            // Other sender types or unknown controls change nothing.
            int iChildUI = 0;
            if (sender is Panel)
            {
                Panel pnl = (Panel)sender;

                for (iChildUI = 0; iChildUI < listUIObject.Count; iChildUI++)
                {
                    if (listUIObject[iChildUI].PanelObject != null
                        && pnl.Equals(listUIObject[iChildUI].PanelObject))
                    {
                        int PanelX = listUIObject[iChildUI].PanelObject.Location.X;
                        int PanelY = listUIObject[iChildUI].PanelObject.Location.Y;

                        if (x.HasValue)
                        {
                            PanelX = x.Value;
                        }
                        if (y.HasValue)
                        {
                            PanelY = y.Value;
                        }

                        listUIObject[iChildUI].PanelObject.Location = new System.Drawing.Point(PanelX, PanelY);
                        return;
                    }
                }
            }
            else if (sender is PictureBox)
            {
                PictureBox pb = (PictureBox)sender;

                for (iChildUI = 0; iChildUI < listUIObject.Count; iChildUI++)
                {
                    if ((listUIObject[iChildUI].PictureObject != null) 
                        && pb.Equals(listUIObject[iChildUI].PictureObject))
                    {
                        int PictureX = listUIObject[iChildUI].PictureObject.Location.X;
                        int PictureY = listUIObject[iChildUI].PictureObject.Location.Y;

                        if (x.HasValue)
                        {
                            PictureX = x.Value;
                        }
                        if (y.HasValue)
                        {
                            PictureY = y.Value;
                        }

                        listUIObject[iChildUI].PictureObject.Location = new System.Drawing.Point(PictureX, PictureY);
                        return;
                    }
                }
            }
        }

        public void SetCheckedPanelPosition(int? x, int? y)
        {
            // Same null-keeps-current rule for the selected entry's panel; does nothing without a
            // selection or a panel.
            if ((m_iSelectedIndex >= 0) && (m_iSelectedIndex < listUIObject.Count) && listUIObject[m_iSelectedIndex].PanelObject != null)
            {
                int PanelX = listUIObject[m_iSelectedIndex].PanelObject.Location.X;
                int PanelY = listUIObject[m_iSelectedIndex].PanelObject.Location.Y;

                if (x.HasValue)
                {
                    PanelX = x.Value;
                }
                if (y.HasValue)
                {
                    PanelY = y.Value;
                }

                listUIObject[m_iSelectedIndex].PanelObject.Location = new System.Drawing.Point(PanelX, PanelY);
            }
        }
        public void SetCheckedPictureboxPosition(int? x, int? y)
        {
            // Picture version of SetCheckedPanelPosition.
            if ((m_iSelectedIndex >= 0) && (m_iSelectedIndex < listUIObject.Count) && listUIObject[m_iSelectedIndex].PictureObject != null)
            {
                int PictureX = listUIObject[m_iSelectedIndex].PictureObject.Location.X;
                int PictureY = listUIObject[m_iSelectedIndex].PictureObject.Location.Y;

                if (x.HasValue)
                {
                    PictureX = x.Value;
                }
                if (y.HasValue)
                {
                    PictureY = y.Value;
                }

                listUIObject[m_iSelectedIndex].PictureObject.Location = new System.Drawing.Point(PictureX, PictureY);
            }
        }

        public void SetUnCheckedPanelPosition(int? x, int? y)
        {
            // Runs only while something is selected, then gives every other entry's panel the same
            // coordinates. For example, x 0 and y null line all unselected panels up at X 0, each
            // keeping its own Y.
            if (m_iSelectedIndex >= 0 && m_iSelectedIndex < listUIObject.Count)
            {
                for (int i = 0; i < listUIObject.Count; i++)
                {
                    if (i != m_iSelectedIndex && listUIObject[i].PanelObject != null)
                    {
                        int PanelX = listUIObject[i].PanelObject.Location.X;
                        int PanelY = listUIObject[i].PanelObject.Location.Y;
                        if (x.HasValue)
                        {
                            PanelX = x.Value;
                        }
                        if (y.HasValue)
                        {
                            PanelY = y.Value;
                        }
                        listUIObject[i].PanelObject.Location = new System.Drawing.Point(PanelX, PanelY);
                    }
                }
            }
        }

        public void SetUnCheckedPictureboxPosition(int? x, int? y)
        {
            // Picture version of SetUnCheckedPanelPosition, also skipped entirely when nothing is
            // selected.
            if (m_iSelectedIndex >= 0 && m_iSelectedIndex < listUIObject.Count)
            {
                for (int i = 0; i < listUIObject.Count; i++)
                {
                    if (i != m_iSelectedIndex && listUIObject[i].PictureObject != null)
                    {
                        int PictureX = listUIObject[i].PictureObject.Location.X;
                        int PictureY = listUIObject[i].PictureObject.Location.Y;
                        if (x.HasValue)
                        {
                            PictureX = x.Value;
                        }
                        if (y.HasValue)
                        {
                            PictureY = y.Value;
                        }
                        listUIObject[i].PictureObject.Location = new System.Drawing.Point(PictureX, PictureY);
                    }
                }
            }
        }

        public Form GetCheckedForm()
        {
            // Null when nothing is selected or the selected entry has no form.
            if (m_iSelectedIndex >= 0 && m_iSelectedIndex < listUIObject.Count)
            {
                return listUIObject[m_iSelectedIndex].FormObject;
            }
            return null;
        }

        public Form GetForm(int iIndex)
        {
            // An index outside the list gives null instead of throwing.
            if (iIndex >= 0 && iIndex < listUIObject.Count)
            {
                return listUIObject[iIndex].FormObject;
            }
            return null;
        }

        public Panel GetSelectedPanel()
        {
            // Null when nothing is selected; the entry's panel itself may also be null.
            if (m_iSelectedIndex >= 0 && m_iSelectedIndex < listUIObject.Count)
            {
                return listUIObject[m_iSelectedIndex].PanelObject;
            }
            return null;
        }

        public PictureBox GetSelectedPicturebox()
        {
            // Null when nothing is selected; the entry's picture itself may also be null.
            if (m_iSelectedIndex >= 0 && m_iSelectedIndex < listUIObject.Count)
            {
                return listUIObject[m_iSelectedIndex].PictureObject;
            }
            return null;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Closes every page form, then empties the list. m_iSelectedIndex keeps its value, but
            // each accessor and forwarding method checks it against the empty list and so returns
            // null or does nothing.
            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (listUIObject[i].FormObject != null)
                {
                    listUIObject[i].FormObject.Close();
                }
            }

            listUIObject.Clear();
        }

        /// <summary>
        /// 通知各页面皮肤样式已变更
        /// </summary>
        public void SkinStyleChanged()
        {
            // Notifies every page form in list order, hidden ones included.
            for (int i = 0; i < listUIObject.Count; i++)
            {
                if (listUIObject[i].FormObject != null)
                {
                    listUIObject[i].FormObject.SkinStyleChanged();
                }
            }
        }

    }
}

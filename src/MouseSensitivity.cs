/*
 * Drives a mouse sensitivity page built on FormBase. On load it stacks the star panel exactly over
 * the default panel and sizes the form to match. It then fills the scroll-line spinner and picks
 * line or page scrolling from a value the system reports. Star entries held in m_StarArray are
 * filtered by m_strStarType into up to eight radio slots. Checking a slot sends DPI mode 1 and
 * that entry's DPI to AppData.Td_mouse, moves the now-disabled slider to that DPI and unchecks the
 * other DPI choices. Skin changes recolor only the scroll-line spinner and its arrows before
 * handing off to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NetServ.Net.Json;
using SkinForm;


namespace DeviceManage
{
    public partial class MouseSensitivity : FormBase
    {
        /// <summary>
        /// DPI mode last sent to the device; rbStar_CheckedChanged sets it to 1 and passes it, cast
        /// to a byte, to SetDpiMode.
        /// </summary>
        private int m_iCurrentMode = 0;
        /// <summary>
        /// DPI of the checked star entry, copied from its radio button's Tag once it converts to a
        /// value above zero.
        /// </summary>
        private int m_iStarDpiValue = 0;

        /// <summary>
        /// Star entries read by addStarInfoToPanel; each element is cast to JsonObject and read
        /// through its star_type, nick and dpi keys.
        /// </summary>
        private JsonArray m_StarArray = null;
        private int m_iCurDpiGearIndex = 0;

        private int m_iXAxisDPI = 800;
        private int m_iYAxisDPI = 800;

        /// <summary>
        /// Substring that an entry's star_type text must contain for addStarInfoToPanel to give it
        /// a slot.
        /// </summary>
        private string m_strStarType = "";

        private System.ComponentModel.IContainer components;
        private PanelNoFlicker pnDefault;
        private System.Windows.Forms.Panel pnStarMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnReturnRate;
        private System.Windows.Forms.Label lblCaptain01Value;
        private System.Windows.Forms.Label lblTrackbarMin;
        private System.Windows.Forms.Label lblTrackbarMax;
        private System.Windows.Forms.Label lblYAxisDpiValue;
        private System.Windows.Forms.Label lblXAxisDpiValue;
        private System.Windows.Forms.Label lblYAxis;
        private System.Windows.Forms.Label lblXAxis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Slider that shows the DPI; rbStar_CheckedChanged sets its value and disables it while a
        /// star entry supplies the DPI.
        /// </summary>
        private ColorSlider trackBarDPI;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button1;
        private CommonTextBox tbCaptain01Desc;
        private CommonTextBox tbCaptain04Desc;
        private CommonTextBox tbCaptain03Desc;
        private CommonTextBox tbCaptain02Desc;
        private System.Windows.Forms.Label label4;
        private CommonSwitch switchStraightLineAdjust;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pbXYTips;
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// The lblStarDetail, rbStar, lblStarName and lblStarLine fields with the same digit form
        /// one slot; addStarInfoToPanel fills slots 1 to 8 in order, and rbStar_CheckedChanged
        /// colors the name and detail of the slot whose radio changed.
        /// </summary>
        private System.Windows.Forms.PictureBox lblStarDetail8;
        private System.Windows.Forms.PictureBox lblStarDetail7;
        private System.Windows.Forms.PictureBox lblStarDetail6;
        private System.Windows.Forms.PictureBox lblStarDetail5;
        private System.Windows.Forms.PictureBox lblStarDetail4;
        private System.Windows.Forms.PictureBox lblStarDetail3;
        private System.Windows.Forms.PictureBox lblStarDetail2;
        private System.Windows.Forms.PictureBox lblStarDetail1;
        private System.Windows.Forms.Label lblStarLine8;
        private RadioButtonEx rbStar8;
        private System.Windows.Forms.Label lblStarName8;
        private System.Windows.Forms.Label lblStarLine7;
        private RadioButtonEx rbStar7;
        private System.Windows.Forms.Label lblStarName7;
        private System.Windows.Forms.Label lblStarLine6;
        private RadioButtonEx rbStar6;
        private System.Windows.Forms.Label lblStarName6;
        private System.Windows.Forms.Label lblStarLine5;
        private RadioButtonEx rbStar5;
        private System.Windows.Forms.Label lblStarName5;
        private System.Windows.Forms.Label lblStarLine4;
        private RadioButtonEx rbStar4;
        private System.Windows.Forms.Label lblStarName4;
        private System.Windows.Forms.Label lblStarLine3;
        private RadioButtonEx rbStar3;
        private System.Windows.Forms.Label lblStarName3;
        private System.Windows.Forms.Label lblStarLine2;
        private RadioButtonEx rbStar2;
        private System.Windows.Forms.Label lblStarName2;
        private System.Windows.Forms.Label lblStarLine1;
        private RadioButtonEx rbStar1;
        private System.Windows.Forms.Label lblStarName1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel pnStarInfo;
        private PanelEx panelEx1;
        private System.Windows.Forms.Label lblGearDpiValue;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pbDpiScale;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the strings "100" down to "1", added in FormBase_Load; SelectedItem is matched
        /// against these strings.
        /// </summary>
        private System.Windows.Forms.DomainUpDown udScrollLines;
        private PanelNoFlicker panel8;
        private PanelNoFlicker panel7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label12;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbXY;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbCaptain04;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbCaptain03;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbCaptain02;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbCaptain01;
        private PanelEx pnCaption01;
        private PanelEx pnCaption04;
        private System.Windows.Forms.Label lblCaptain04Value;
        private PanelEx pnCaption03;
        private System.Windows.Forms.Label lblCaptain03Value;
        private PanelEx pnCaption02;
        private System.Windows.Forms.Label lblCaptain02Value;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox5;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbReRate1000;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbReRate500;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbReRate125;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbRaiseHigh;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbRaiseMiddle;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbRaiseLow;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbScrollLines;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbScrollPage;
        private ButtonEx btReset;
        private ButtonEx btSave;
        private System.Windows.Forms.Label lblNextDpi;
        private System.Windows.Forms.Label lblPreDpi;
        private System.Windows.Forms.PictureBox pbUp;
        private PanelEx pnScrollLines;
        private System.Windows.Forms.PictureBox pbDown;

        public MouseSensitivity()
        {
            InitializeComponent();

            // Painting only in WM_PAINT with double buffering stops the background erase and the
            // foreground paint from flickering as two steps; ResizeRedraw repaints the whole form
            // on each resize, and UpdateStyles applies both settings to the control now.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            try
            {
                // Together with the Size assignment below, this puts pnStarMode at pnDefault's
                // position and size, so the two panels overlap exactly.
                this.pnStarMode.Location = new Point(this.pnDefault.Location.X, this.pnDefault.Location.Y);

                // On a main form wider than 1200 pixels the slider thumb is made 2 pixels shorter
                // than the slider, e.g. Height 30 gives ThumbSize 28. The check boxes all take
                // rbReRate125's height so their rows line up.
                if(AppData.MAIN_FORM.Width > 1200)
                {
                    this.trackBarDPI.ThumbSize = this.trackBarDPI.Height - 2;

                    rbXY.Height = rbRaiseLow.Height = rbRaiseMiddle.Height = rbRaiseHigh.Height = this.rbScrollLines.Height = this.rbScrollPage.Height = this.rbReRate125.Height;
                }

                this.pnStarMode.Size = this.pnDefault.Size;
                // The form itself takes pnDefault's size, so it fits whichever of the two
                // overlapping panels is shown.
                this.Size = this.pnDefault.Size;

                // Runs the default mode click handler directly, with null for both sender and
                // event arguments.
                this.pbDefaultMode_Click(null, null);
                
                //加载滚轮行数
                for (int i = 100; i > 0; i--)
                {
                    // Descending order puts "100" at index 0. DomainUpDown's up button moves to
                    // the previous index, so pressing up raises the line count.
                    this.udScrollLines.Items.Add(i.ToString());
                }
                
                // pvParam starts at zero, so if the call below writes nothing, the range check
                // fails and the fallback branch is taken.
                IntPtr pvParam = IntPtr.Zero;
                // The system value is written back into pvParam by reference.
                Win32API.SystemParametersInfo(104, (uint)0, ref pvParam, (uint)0);
                // Only 1 through 100 can match an item in udScrollLines. For example, a reported 3
                // selects "3" and line scrolling. A reported 0, or anything above 100, goes to the
                // fallback.
                if(pvParam.ToInt64() > 0 && pvParam.ToInt64() <= 100)
                {
                    // SelectedItem compares against the stored strings, so the number is turned
                    // back into text before it is assigned.
                    this.udScrollLines.SelectedItem = pvParam.ToInt32().ToString(); ;
                    this.rbScrollLines.Checked = true;
                }
                else
                {
                    // The fallback still selects a valid item, "3", so the spinner shows a number
                    // while page scrolling is checked.
                    this.udScrollLines.SelectedItem = "3";
                    this.rbScrollPage.Checked = true;
                }

                // The base load runs last and only when no earlier step threw. On any exception it
                // is skipped, and the message is shown under the Error resource title.
                base.FormBase_Load(sender, e);
            }
            catch (Exception ex)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Error, ex.Message);
            }
        }

        public override void SkinStyleChanged()
        {
            SkinStyleEnum skin = AppData.SkinStyle;
            Color color;
            // Each case picks one color and gives it to both arrow boxes, the spinner's panel
            // border and the spinner background, so the spinner and its arrows share a single
            // color. Any skin not listed gets the default color.
            switch (skin)
            {
                case SkinStyleEnum.SystemSkinBack2:
                    this.pbDown.BackColor = this.pbUp.BackColor = color = Color.FromArgb(31, 31, 31);
                    this.pnScrollLines.RectColor = this.udScrollLines.BackColor = color;
                    break;
                case SkinStyleEnum.SystemSkinBack3:
                    this.pbDown.BackColor = this.pbUp.BackColor = color = Color.FromArgb(19, 19, 19);
                    this.pnScrollLines.RectColor = this.udScrollLines.BackColor = color;
                    break;
                case SkinStyleEnum.SystemSkinBack4:
                    this.pbDown.BackColor = this.pbUp.BackColor = color = Color.FromArgb(49, 49, 43);
                    this.pnScrollLines.RectColor = this.udScrollLines.BackColor = color;
                    break;
                case SkinStyleEnum.SystemSkinBack5:
                    this.pbDown.BackColor = this.pbUp.BackColor = color = Color.FromArgb(26, 26, 24);
                    this.pnScrollLines.RectColor = this.udScrollLines.BackColor = color;
                    break;
                case SkinStyleEnum.SystemSkinBack6:
                    this.pbDown.BackColor = this.pbUp.BackColor = color = Color.FromArgb(26, 27, 28);
                    this.pnScrollLines.RectColor = this.udScrollLines.BackColor = color;
                    break;
                default:
                    this.pbDown.BackColor = this.pbUp.BackColor = color = Color.FromArgb(15, 19, 24);
                    this.pnScrollLines.RectColor = this.udScrollLines.BackColor = color;
                    break;
            }

            // Base handling runs after the spinner colors are set.
            base.SkinStyleChanged();
        }

        #region star
        /// <summary>
        /// Rebuilds the star slots from m_StarArray, giving matching entries slots 1 to 8 in array
        /// order.
        /// </summary>
        private void addStarInfoToPanel()
        {
            // Hiding the panel and every child first means slots left over from an earlier fill
            // stay hidden unless a matching entry refills them.
            this.pnStarInfo.Visible = false;
            foreach (Control c in this.pnStarInfo.Controls)
            {
                c.Visible = false;
            }
            // With no array or an empty one, the method returns here and leaves the panel and all
            // slots hidden.
            if (m_StarArray == null || m_StarArray.Count <= 0)
            {
                return;
            }
            // j counts only matching entries and picks the slot, while i walks every entry. For
            // example, entries A, B and C where only A and C match put A in slot 1 and C in slot
            // 2, and j ends at 2.
            int j = 0;
            for (int i = 0; i < m_StarArray.Count; i++)
            {
                JsonObject viewItem = m_StarArray[i] as JsonObject;
                // An entry matches when star_type exists, does not print as the text "null", and
                // contains m_strStarType. Each element must be a JsonObject with a nick and a dpi
                // entry for the slot code to run.
                if (viewItem["star_type"] != null && viewItem["star_type"].ToString() != "null" && viewItem["star_type"].ToString().Contains(m_strStarType))
                {
                    // Matches nine and beyond reach the default case and get no slot, though j
                    // keeps counting.
                    switch (j)
                    {
                        case 0:
                            lblStarName1.Text = viewItem["nick"].ToString();
                            // The detail box keeps the whole entry, and the radio keeps only the
                            // raw dpi value, which rbStar_CheckedChanged converts when the radio
                            // is checked.
                            lblStarDetail1.Tag = viewItem;
                            rbStar1.Tag = viewItem["dpi"];
                            rbStar1.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName1.Visible = true;
                            lblStarDetail1.Visible = true;
                            rbStar1.Visible = true;
                            lblStarLine1.Visible = true;
                            lblStarName1.ForeColor = Color.White;
                            lblStarDetail1.ForeColor = Color.White;
                            // Clears any earlier selection. If this radio was checked, unchecking
                            // it raises CheckedChanged, and the handler's unchecked branch sets
                            // the slot's colors to white again.
                            rbStar1.Checked = false;
                            break;
                        case 1:
                            lblStarName2.Text = viewItem["nick"].ToString();
                            lblStarDetail2.Tag = viewItem;
                            rbStar2.Tag = viewItem["dpi"];
                            rbStar2.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName2.Visible = true;
                            lblStarDetail2.Visible = true;
                            rbStar2.Visible = true;
                            lblStarLine2.Visible = true;
                            lblStarName2.ForeColor = Color.White;
                            lblStarDetail2.ForeColor = Color.White;
                            rbStar2.Checked = false;
                            break;
                        case 2:
                            lblStarName3.Text = viewItem["nick"].ToString();
                            lblStarDetail3.Tag = viewItem;
                            rbStar3.Tag = viewItem["dpi"];
                            rbStar3.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName3.Visible = true;
                            lblStarDetail3.Visible = true;
                            rbStar3.Visible = true;
                            lblStarLine3.Visible = true;
                            lblStarName3.ForeColor = Color.White;
                            lblStarDetail3.ForeColor = Color.White;
                            rbStar3.Checked = false;
                            break;
                        case 3:
                            lblStarName4.Text = viewItem["nick"].ToString();
                            lblStarDetail4.Tag = viewItem;
                            rbStar4.Tag = viewItem["dpi"];
                            rbStar4.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName4.Visible = true;
                            lblStarDetail4.Visible = true;
                            rbStar4.Visible = true;
                            lblStarLine4.Visible = true;
                            lblStarName4.ForeColor = Color.White;
                            lblStarDetail4.ForeColor = Color.White;
                            rbStar4.Checked = false;
                            break;
                        case 4:
                            lblStarName5.Text = viewItem["nick"].ToString();
                            lblStarDetail5.Tag = viewItem;
                            rbStar5.Tag = viewItem["dpi"];
                            rbStar5.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName5.Visible = true;
                            lblStarDetail5.Visible = true;
                            rbStar5.Visible = true;
                            lblStarLine5.Visible = true;
                            lblStarName5.ForeColor = Color.White;
                            lblStarDetail5.ForeColor = Color.White;
                            rbStar5.Checked = false;
                            break;
                        case 5:
                            lblStarName6.Text = viewItem["nick"].ToString();
                            lblStarDetail6.Tag = viewItem;
                            rbStar6.Tag = viewItem["dpi"];
                            rbStar6.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName6.Visible = true;
                            lblStarDetail6.Visible = true;
                            rbStar6.Visible = true;
                            lblStarLine6.Visible = true;
                            lblStarName6.ForeColor = Color.White;
                            lblStarDetail6.ForeColor = Color.White;
                            rbStar6.Checked = false;
                            break;
                        case 6:
                            lblStarName7.Text = viewItem["nick"].ToString();
                            lblStarDetail7.Tag = viewItem;
                            rbStar7.Tag = viewItem["dpi"];
                            rbStar7.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName7.Visible = true;
                            lblStarDetail7.Visible = true;
                            rbStar7.Visible = true;
                            lblStarLine7.Visible = true;
                            lblStarName7.ForeColor = Color.White;
                            lblStarDetail7.ForeColor = Color.White;
                            rbStar7.Checked = false;
                            break;
                        case 7:
                            lblStarName8.Text = viewItem["nick"].ToString();
                            lblStarDetail8.Tag = viewItem;
                            rbStar8.Tag = viewItem["dpi"];
                            rbStar8.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
                            lblStarName8.Visible = true;
                            lblStarDetail8.Visible = true;
                            rbStar8.Visible = true;
                            lblStarLine8.Visible = true;
                            lblStarName8.ForeColor = Color.White;
                            lblStarDetail8.ForeColor = Color.White;
                            rbStar8.Checked = false;
                            break;
                        default:
                            break;
                    }
                    j++;
                }
            }
            // The panel is shown even when no entry matched. In that case all of its slots stay
            // hidden.
            this.pnStarInfo.Visible = true;
        }

        private void lblStarDetail_Click(object sender, EventArgs e)
        {
            PictureBox lb = sender as PictureBox;
            if (lb == null)
                return;
            // Tag holds the entry that addStarInfoToPanel stored for this slot.
            JsonObject obj = lb.Tag as JsonObject;
            if ((obj != null) && (obj.ToString() != "null"))
                return;
        }

        /// <summary>
        /// Runs both when a star radio becomes checked and when it becomes unchecked. Checking
        /// applies the entry's DPI and highlights its slot, and unchecking only resets the slot
        /// colors.
        /// </summary>
        private void rbStar_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
            {
                return;
            }

            if (rb.Checked)
            {
                // The DPI comes from the Tag set by addStarInfoToPanel.
                UInt16 dpi = CommonUtil.ConvertToInt16(rb.Tag);
                // A DPI that converts to zero sends nothing to the device and leaves the slider
                // alone, but the slot is still highlighted below.
                if (dpi > 0)
                {
                    // The mode is sent to the device before the star DPI value.
                    m_iCurrentMode = 1;
                    AppData.Td_mouse.SetDpiMode((byte)m_iCurrentMode);

                    m_iStarDpiValue = dpi;
                    // Only the low end is clamped. For example, a DPI of 50 with a Minimum of 100
                    // puts the slider at 100, while m_iStarDpiValue and the device still get 50.
                    this.trackBarDPI.Value = (int)Math.Max(((double)m_iStarDpiValue), trackBarDPI.Minimum);
                    AppData.Td_mouse.SetStarDpiValue(dpi);

                    // Unchecks the other DPI options and disables the slider, so the star entry
                    // alone sets the DPI until something else enables the slider again.
                    this.rbCaptain01.Checked = this.rbCaptain02.Checked = this.rbCaptain03.Checked = this.rbCaptain04.Checked = this.rbXY.Checked = false;
                    this.trackBarDPI.Enabled = false;
                }
                //display star info
                if (rb == this.rbStar1)
                {
                    // The checked slot's name and detail take the highlight color, which
                    // UncheckStarRadio later looks for.
                    this.lblStarName1.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail1.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else if (rb == this.rbStar2)
                {
                    this.lblStarName2.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail2.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else if (rb == this.rbStar3)
                {
                    this.lblStarName3.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail3.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else if (rb == this.rbStar4)
                {
                    this.lblStarName4.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail4.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else if (rb == this.rbStar5)
                {
                    this.lblStarName5.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail5.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else if (rb == this.rbStar6)
                {
                    this.lblStarName6.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail6.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else if (rb == this.rbStar7)
                {
                    this.lblStarName7.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail7.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else if (rb == this.rbStar8)
                {
                    this.lblStarName8.ForeColor = AppData.LABEL_ENTER_COLOR;
                    this.lblStarDetail8.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
            }
            else
            {
                // An unchecked slot goes back to white, for example when addStarInfoToPanel or
                // UncheckStarRadio clears it.
                if (rb == this.rbStar1)
                {
                    this.lblStarName1.ForeColor = this.lblStarDetail1.ForeColor = Color.White;
                }
                else if (rb == this.rbStar2)
                {
                    this.lblStarName2.ForeColor = this.lblStarDetail2.ForeColor = Color.White;
                }
                else if (rb == this.rbStar3)
                {
                    this.lblStarName3.ForeColor = this.lblStarDetail3.ForeColor = Color.White;
                }
                else if (rb == this.rbStar4)
                {
                    this.lblStarName4.ForeColor = this.lblStarDetail4.ForeColor = Color.White;
                }
                else if (rb == this.rbStar5)
                {
                    this.lblStarName5.ForeColor = this.lblStarDetail5.ForeColor = Color.White;
                }
                else if (rb == this.rbStar6)
                {
                    this.lblStarName6.ForeColor = this.lblStarDetail6.ForeColor = Color.White;
                }
                else if (rb == this.rbStar7)
                {
                    this.lblStarName7.ForeColor = this.lblStarDetail7.ForeColor = Color.White;
                }
                else if (rb == this.rbStar8)
                {
                    this.lblStarName8.ForeColor = this.lblStarDetail8.ForeColor = Color.White;
                }
            }
        }

        #endregion

        /// <summary>
        /// Clears the star selection on screen only. It leaves m_iCurrentMode, m_iStarDpiValue, the
        /// device settings and the slider's enabled state unchanged.
        /// </summary>
        private void UncheckStarRadio()
        {
            foreach (Control c in this.pnStarInfo.Controls)
            {
                // Any child still in the highlight color is reset, whether or not its radio raises
                // an event below.
                if (c.ForeColor == AppData.LABEL_ENTER_COLOR)
                {
                    c.ForeColor = Color.White;
                }
                // Unchecking a checked radio raises CheckedChanged, so rbStar_CheckedChanged also
                // runs its unchecked branch for that slot.
                if (c is RadioButtonEx)
                {
                    ((RadioButtonEx)c).Checked = false;
                }
            }
        }
    }
}

/*
 * Shows a borderless dialog where the user picks one mouse entry from a DataTable the caller
 * assigns to MouseTable before the form loads. On Load, Delete_Load lays the table's rows onto
 * five hidden panels. Each row's MouseName becomes a label's text, and its MouseValue goes into
 * that label's Tag. Clicking a panel, its label or its icon converts that label's Tag to an int in
 * MouseIndex, sets DialogResult.OK and closes the form. The close icon returns Cancel instead, and
 * the red bottom panel opens a web page without closing. Hover handlers recolour a panel's border,
 * text and icon.
 */
using System;
using SkinForm;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using DSAPI.控件相关;
using NetServ.Net.Json;
using System.Data;

namespace DeviceManage
{
    public partial class MouseTypeSelect : FormBase
    {
        /// <summary>
        /// Set by the caller before the form is shown; Delete_Load reads its Rows without a null
        /// check, so an unset table throws during Load.
        /// </summary>
        private DataTable mouseTable;
        public DataTable MouseTable
        {
            get { return mouseTable; }
            set { mouseTable = value; }
        }
        /// <summary>
        /// Stays 0 until one of the five click handlers sets it, so callers should read MouseIndex
        /// only after DialogResult.OK.
        /// </summary>
        private int mouseindex;
        public int MouseIndex
        {
            get { return mouseindex; }
        }
        public MouseTypeSelect()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The close icon returns Cancel, which leaves MouseIndex at its previous value.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }


        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox2.Image = Properties.Resources.close2;
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox2.Image = Properties.Resources.close1;
        }

        /// <summary>
        /// Wired only to the red panelEx6 and its label13, so the hand cursor appears over that
        /// link-like panel alone.
        /// </summary>
        private void pictureBox3_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the page through the shell and leaves the dialog open with DialogResult unchanged.
        /// </summary>
        private void panelEx6_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://docs.vendor.example/mouse.html");
        }
        /// <summary>
        /// Panels sit top to bottom as panelEx1, 2, 4, 3, 5 at y = 63, 118, 173, 228, 283, and the
        /// row count decides which of those slots are used.
        /// </summary>
        private void Delete_Load(object sender, EventArgs e)
        {
            DSAPI.控件相关.Form窗体.窗体支持鼠标拖动(this, true);
            // Two rows go into the second and fourth slots (panelEx2, panelEx3), so the pair is
            // spread across the middle of the list.
            if (mouseTable.Rows.Count == 2)
            {
                panelEx2.Visible = true;
                label11.Text = mouseTable.Rows[0]["MouseName"].ToString();
                label11.Tag = mouseTable.Rows[0]["MouseValue"];

                panelEx3.Visible = true;
                label7.Text = mouseTable.Rows[1]["MouseName"].ToString();
                label7.Tag = mouseTable.Rows[1]["MouseValue"];
            }
            else if (mouseTable.Rows.Count == 3)
            {
                // Three rows take slots one, three and five (panelEx1, panelEx4, panelEx5),
                // leaving a gap between each entry.
                panelEx1.Visible = true;
                label8.Text = mouseTable.Rows[0]["MouseName"].ToString();
                label8.Tag = mouseTable.Rows[0]["MouseValue"];

                panelEx4.Visible = true;
                label6.Text = mouseTable.Rows[1]["MouseName"].ToString();
                label6.Tag = mouseTable.Rows[1]["MouseValue"];

                panelEx5.Visible = true;
                label5.Text = mouseTable.Rows[2]["MouseName"].ToString();
                label5.Tag = mouseTable.Rows[2]["MouseValue"];
            }
            else
            {
                // Other counts fill slots in order from the top, so four rows use panelEx1, 2, 4
                // and 3. The switch has no case past 4, so rows after the fifth are not shown, and
                // zero rows leave every choice panel hidden.
                for (int i = 0; i < mouseTable.Rows.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            panelEx1.Visible = true;
                            label8.Text = mouseTable.Rows[i]["MouseName"].ToString();
                            label8.Tag = mouseTable.Rows[i]["MouseValue"].ToString();
                            break;
                        case 1:
                            panelEx2.Visible = true;
                            label11.Text = mouseTable.Rows[i]["MouseName"].ToString();
                            label11.Tag = mouseTable.Rows[i]["MouseValue"].ToString();
                            break;
                        case 2:
                            panelEx4.Visible = true;
                            label6.Text = mouseTable.Rows[i]["MouseName"].ToString();
                            label6.Tag = mouseTable.Rows[i]["MouseValue"].ToString();
                            break;
                        case 3:
                            panelEx3.Visible = true;
                            label7.Text = mouseTable.Rows[i]["MouseName"].ToString();
                            label7.Tag = mouseTable.Rows[i]["MouseValue"].ToString();
                            break;
                        case 4:
                            panelEx5.Visible = true;
                            label5.Text = mouseTable.Rows[i]["MouseName"].ToString();
                            label5.Tag = mouseTable.Rows[i]["MouseValue"].ToString();
                            break;
                    }
                }
            }
            // A position of (0,0) or less is treated as unplaced and centred in the working area.
            // For example, a 1920×1040 area and this 506×420 form give ((1920−506)/2,
            // (1040−420)/2) = (707, 310).
            if (this.Location.X <= 0 && this.Location.Y <= 0)
            {
                Rectangle rec = new Rectangle();
                rec = Screen.GetWorkingArea(this);//获取显示器屏幕工作区域
                this.Location = new Point((rec.Width - this.Width) / 2, (rec.Height - this.Height) / 2);//桌面居中
            }
        }

        /// <summary>
        /// Reads label8's Tag no matter which of panelEx1's controls raised the click.
        /// Convert.ToInt32 accepts both the boxed value and the string form stored by Delete_Load.
        /// </summary>
        private void panelEx_Click(object sender, EventArgs e)
        {
            mouseindex = Convert.ToInt32(label8.Tag);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Same pattern for panelEx2; label16/17/18 handle panelEx3, panelEx4 and panelEx5 through
        /// label7, label6 and label5.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            mouseindex = Convert.ToInt32(label11.Tag);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void label18_Click(object sender, EventArgs e)
        {
            mouseindex = Convert.ToInt32(label5.Tag);
            DialogResult = DialogResult.OK;
            this.Close();
        }


        private void label17_Click(object sender, EventArgs e)
        {
            mouseindex = Convert.ToInt32(label6.Tag);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void label16_Click(object sender, EventArgs e)
        {
            mouseindex = Convert.ToInt32(label7.Tag);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Wired to pictureBox5 and label8 but not panelEx1 itself, so the highlight follows the
        /// pointer over the label, which covers 442×37 of the 448×39 panel.
        /// </summary>
        private void panelEx_MouseEnter(object sender, EventArgs e)
        {
            panelEx1.BorderColor = AppData.LABEL_ENTER_COLOR;
            label8.ForeColor = AppData.LABEL_ENTER_COLOR;
            pictureBox5.Image = Properties.Resources.mouse_icon2;
        }

        /// <summary>
        /// Restores the white border and text plus the normal icon set in the designer.
        /// </summary>
        private void panelEx_MouseLeave(object sender, EventArgs e)
        {
            panelEx1.BorderColor = Color.White;
            label8.ForeColor = Color.White;
            pictureBox5.Image = Properties.Resources.mouse_icon;
        }

        /// <summary>
        /// panelEx2's highlight, mirroring panelEx_MouseEnter for label11 and pictureBox6.
        /// </summary>
        private void label15_MouseEnter(object sender, EventArgs e)
        {
            panelEx2.BorderColor = AppData.LABEL_ENTER_COLOR;
            label11.ForeColor = AppData.LABEL_ENTER_COLOR;
            pictureBox6.Image = Properties.Resources.mouse_icon2;
        }

        private void label15_MouseLeave(object sender, EventArgs e)
        {
            panelEx2.BorderColor = Color.White;
            label11.ForeColor = Color.White;
            pictureBox6.Image = Properties.Resources.mouse_icon;
        }

        /// <summary>
        /// panelEx4's highlight for label6 and pictureBox8.
        /// </summary>
        private void label17_MouseEnter(object sender, EventArgs e)
        {
            panelEx4.BorderColor = AppData.LABEL_ENTER_COLOR;
            label6.ForeColor = AppData.LABEL_ENTER_COLOR;
            pictureBox8.Image = Properties.Resources.mouse_icon2;
        }

        private void label17_MouseLeave(object sender, EventArgs e)
        {
            panelEx4.BorderColor = Color.White;
            label6.ForeColor = Color.White;
            pictureBox8.Image = Properties.Resources.mouse_icon;
        }

        /// <summary>
        /// panelEx3's highlight for label7 and pictureBox7.
        /// </summary>
        private void label16_MouseEnter(object sender, EventArgs e)
        {
            panelEx3.BorderColor = AppData.LABEL_ENTER_COLOR;
            label7.ForeColor = AppData.LABEL_ENTER_COLOR;
            pictureBox7.Image = Properties.Resources.mouse_icon2;
        }

        private void label16_MouseLeave(object sender, EventArgs e)
        {
            panelEx3.BorderColor = Color.White;
            label7.ForeColor = Color.White;
            pictureBox7.Image = Properties.Resources.mouse_icon;
        }

        /// <summary>
        /// panelEx5's highlight for label5 and pictureBox9.
        /// </summary>
        private void label18_MouseEnter(object sender, EventArgs e)
        {
            panelEx5.BorderColor = AppData.LABEL_ENTER_COLOR;
            label5.ForeColor = AppData.LABEL_ENTER_COLOR;
            pictureBox9.Image = Properties.Resources.mouse_icon2;
        }

        private void label18_MouseLeave(object sender, EventArgs e)
        {
            panelEx5.BorderColor = Color.White;
            label5.ForeColor = Color.White;
            pictureBox9.Image = Properties.Resources.mouse_icon;
        }
    }
}

/*
 * A settings form that, on load, groups its eight colour swatch panels with their labels and
 * picture boxes into a list of ColorObj entries. It can also rebuild its profile links and its
 * light-preset combo box from the server. The preset list starts with three fixed entries, and up
 * to four profiles fetched for the logged-in OpenID are then added in server order. Each of those
 * profiles also fills one link label, whose Text holds the profile name and whose Tag holds the
 * profile content. Mouse handlers switch the form's cursor to a hand only over a link with text or
 * a picture box with an image, and restore it on leave.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using NetServ.Net.Json;
using System.Drawing.Imaging;
using System.Media;
using SkinForm;


namespace DeviceManage
{
    public partial class GameModeTKM300 : FormBase
    {
        /// <summary>
        /// One entry per colour swatch, filled in frmColor_Load in swatch order, so index 0 is
        /// panelColor_1 and index 7 is panelColor_8.
        /// </summary>
        private List<ColorObj> colorList;
        private int _MaxColor;
        private byte[] get_colorCmd = { 0xA1, 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26 };
        private byte[] set_colorCmd = { 0x81, 0x82, 0x01, 0x02, 0x03, 0x04, 0x07, 0x08, 0x0a, 0x0b, 0x09 };

        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Label label1;
        private Label label2;
        private PanelShadowEx panelShadowEx1;
        private PanelEx panelColor_1;
        private Label label3;
        private CommonButton btn_Cancel;
        private CommonButton btn_OK;
        private Panel panel5;
        private Label label4;
        private Panel panel6;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Panel panel7;
        private Label label9;
        private RadioButtonEx radDefault;
        private RadioButtonEx radCustom;
        private CheckBoxEx checkBoxEx1;
        private CheckBoxEx checkBoxEx2;
        private CheckBoxEx checkBoxEx3;
        private CheckBoxEx checkBoxEx4;
        private Label label10;
        private Label label11;
        private Panel panel8;
        private RadioButtonEx radioButtonEx1;
        private RadioButtonEx radioButtonEx2;
        private RadioButtonEx radioButtonEx3;
        private Panel panel9;
        private RadioButtonEx radioButtonEx4;
        private RadioButtonEx radioButtonEx5;
        private RadioButtonEx radioButtonEx6;
        private Panel panel10;
        private RadioButtonEx radioButtonEx7;
        private RadioButtonEx radioButtonEx8;
        private RadioButtonEx radioButtonEx9;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Panel panel11;
        private Label label18;
        private Label label19;
        private CommonRedTextBox commonRedTextBox1;
        private CSharpWin.ComboBoxEx cbx_lightPresets;
        private CSharpWin.ComboBoxEx comboBoxEx1;
        private CSharpWin.ComboBoxEx comboBoxEx2;
        private CSharpWin.ComboBoxEx comboBoxEx3;
        private CSharpWin.ComboBoxEx comboBoxEx4;
        private CSharpWin.ComboBoxEx comboBoxEx5;
        private PictureBox PictureBox3;
        private Label label22;
        private PanelEx panelColor_8;
        private Label label53;
        private PictureBox PictureBox10;
        private PanelEx panelColor_3;
        private Label label34;
        private PictureBox PictureBox5;
        private PanelEx panelColor_7;
        private Label label51;
        private PictureBox PictureBox7;
        private PanelEx panelColor_6;
        private Label label47;
        private PictureBox PictureBox8;
        private PanelEx panelColor_5;
        private Label label44;
        private PictureBox PictureBox9;
        private PanelEx panelColor_4;
        private Label label40;
        private PictureBox PictureBox6;
        private PanelEx panelColor_2;
        private Label label28;
        private PictureBox PictureBox4;
        private LinkLabel linkLabel1;
        private LinkLabel lnk_m700_custom_Selected;
        private LinkLabel lnk_gaming_Selected;
        private LinkLabel lnk_m700_Selected;
        private LinkLabel lnk_tkm300_Selected;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private Panel panel12;



        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public GameModeTKM300()
        {            
            // Creates the designer controls; every control field above is null until this runs, so
            // nothing may touch them earlier.
            this.InitializeComponent();
            // Created empty here and filled by frmColor_Load, so it holds eight entries only after
            // the form has loaded.
            this.colorList = new List<ColorObj>();          
        }
        #endregion

        #region Clear 重置方法

        /// <summary>
        /// 清除面板
        /// </summary>
        private void Clear()
        {
            // Any exception thrown in this block is swallowed, so the form keeps whatever links
            // and presets were set before the failure; the three fixed presets are added before
            // the request, so they survive it.
            try
            {
                // Every link is emptied first so a slot the server does not fill shows no text,
                // which also stops LinkLabel_MouseMove from showing the hand cursor over it.
                this.lnk_tkm300_Selected.Text = "";
                this.lnk_tkm300_Selected.Tag = null;
                this.lnk_m700_Selected.Text = "";
                this.lnk_m700_Selected.Tag = null;
                this.lnk_gaming_Selected.Text = "";
                this.lnk_gaming_Selected.Tag = null;
                this.lnk_m700_custom_Selected.Text = "";
                this.lnk_m700_custom_Selected.Tag = null;
                // Clearing before adding keeps repeated calls from piling up duplicate preset
                // entries.
                this.cbx_lightPresets.Items.Clear();
                this.cbx_lightPresets.Items.Add("炫彩");
                this.cbx_lightPresets.Items.Add("呼吸");
                this.cbx_lightPresets.Items.Add("指示灯");
                // The request is keyed only by the logged-in user's OpenID.
                string param = string.Format("openid={0}", AppData.LoginOpenID);
                JsonObject obj = ConnectServer.SendPostData(@"Profile/GetOpenIdProfile", param);
                // The string comparison rejects a Profile value that prints as null as well as a
                // missing one; in either case only the three fixed presets remain and all four
                // links stay empty.
                if (obj != null && obj["Profile"] != null && obj["Profile"].ToString() != "null")
                {
                    // The cast throws if Profile is not an array, and the catch below absorbs
                    // that.
                    var Profile = (JsonArray)obj["Profile"];
                    for (int i = 0; i < Profile.Count; i++)
                    {
                        // Profiles map to links by position, the first to lnk_tkm300_Selected and
                        // the fourth to lnk_m700_custom_Selected; with six profiles, indices 4 and
                        // 5 match no case and appear in neither links nor presets. Combo entries
                        // follow the three fixed ones, so profile i sits at combo index i + 3.
                        switch (i)
                        {
                            case 0:
                                this.lnk_tkm300_Selected.Text = ((JsonObject)Profile[i])["ProfileName"].ToString();
                                // Tag keeps the profile content as text alongside the displayed
                                // name, so the link itself carries both.
                                this.lnk_tkm300_Selected.Tag = ((JsonObject)Profile[i])["ProfileContent"].ToString();
                                this.cbx_lightPresets.Items.Add(this.lnk_tkm300_Selected.Text);
                                break;
                            case 1:
                                this.lnk_m700_Selected.Text = ((JsonObject)Profile[i])["ProfileName"].ToString();
                                this.lnk_m700_Selected.Tag = ((JsonObject)Profile[i])["ProfileContent"].ToString();
                                this.cbx_lightPresets.Items.Add(this.lnk_m700_Selected.Text);
                                break;
                            case 2:
                                this.lnk_gaming_Selected.Text = ((JsonObject)Profile[i])["ProfileName"].ToString();
                                this.lnk_gaming_Selected.Tag = ((JsonObject)Profile[i])["ProfileContent"].ToString();
                                this.cbx_lightPresets.Items.Add(this.lnk_gaming_Selected.Text);
                                break;
                            case 3:
                                this.lnk_m700_custom_Selected.Text = ((JsonObject)Profile[i])["ProfileName"].ToString();
                                this.lnk_m700_custom_Selected.Tag = ((JsonObject)Profile[i])["ProfileContent"].ToString();
                                this.cbx_lightPresets.Items.Add(this.lnk_m700_custom_Selected.Text);
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 事件

        private void LinkLabel_MouseMove(object sender, EventArgs e)
        {
            // The cast accepts a LinkLabel because it derives from Label; any other sender type
            // throws InvalidCastException.
            Label lab = (Label)sender;
            if (!string.IsNullOrEmpty(lab.Text))
            {
                // The form's cursor is changed, not the label's, so the hand shows over the whole
                // form until LinkLabel_MouseLeave resets it.
                this.Cursor = Cursors.Hand;
            }
        }

        private void LinkLabel_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void frmColor_Load(object sender, EventArgs e)
        {
            // Each swatch is registered with its panel, caption label and picture box; the
            // remaining four arguments are null for every entry.
            ColorObj colorObj = new ColorObj(
                    null,
                    this.panelColor_1,
                    this.label22,
                    this.PictureBox3,
                    null,
                    null,
                    null);
            this.colorList.Add(colorObj);
            colorObj = new ColorObj(
                    null,
                    this.panelColor_2,
                    this.label28,
                    this.PictureBox4,
                    null,
                    null,
                    null);
            this.colorList.Add(colorObj);
            colorObj = new ColorObj(
                    null,
                    this.panelColor_3,
                    this.label34,
                    this.PictureBox5,
                    null,
                    null,
                    null);
            this.colorList.Add(colorObj);
            colorObj = new ColorObj(
                    null,
                    this.panelColor_4,
                    this.label40,
                    this.PictureBox6,
                    null,
                    null,
                    null);
            this.colorList.Add(colorObj);
            colorObj = new ColorObj(
                    null,
                    this.panelColor_5,
                    this.label44,
                    this.PictureBox9,
                    null,
                    null,
                    null);
            // Swatches 5 to 8 pair with PictureBox9, PictureBox8, PictureBox7 and PictureBox10
            // respectively, not in numeric order, so a change here must follow these pairings
            // rather than the picture box numbers.
            this.colorList.Add(colorObj);
            colorObj = new ColorObj(
                    null,
                    this.panelColor_6,
                    this.label47,
                    this.PictureBox8,
                    null,
                    null,
                    null);
            this.colorList.Add(colorObj);
            colorObj = new ColorObj(
                    null,
                    this.panelColor_7,
                    this.label51,
                    this.PictureBox7,
                    null,
                    null,
                    null);
            this.colorList.Add(colorObj);
            colorObj = new ColorObj(
                    null,
                    this.panelColor_8,
                    this.label53,
                    this.PictureBox10,
                    null,
                    null,
                    null); 
            this.colorList.Add(colorObj);
        }
        #endregion

        #region 全局按键替换(改写基类)

        /// <summary>
        /// 全局按键替换
        /// </summary>
        private void changeKeyEventOption_Click(object sender, EventArgs e)
        {
            // Moving focus to the OK button takes it away from the control that raised the click.
            btn_OK.Focus();
        }

        /// <summary>
        /// 选择编程或自定义
        /// </summary>
        private void radDefault_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region 基类函数重定义
        #region tabPage2_Enter 系统设置
        /// <summary>
        /// 系统设置
        /// </summary>
        private void frm_Performance_Enter(object sender, EventArgs e)
        {


        }
        #endregion
        #endregion    

        private void PictureBox3_MouseEnter(object sender, EventArgs e)
        {
            // The hand appears only over a picture box that shows an image; an empty one leaves
            // the cursor as it is.
            if (((PictureBox)sender).Image != null)
            {
                this.Cursor = Cursors.Hand;
            }
        }

        private void PictureBox4_MouseLeave(object sender, EventArgs e)
        {
            // Resets the form-level cursor, which either PictureBox3_MouseEnter or
            // LinkLabel_MouseMove may have set to a hand.
            this.Cursor = Cursors.Default;
        }
    }
}

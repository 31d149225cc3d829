using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 页面的控件：左边配置链接和灯光方案，右上八个游戏图块，右下所选图块的配置和保存按钮
    /// </summary>
    public partial class GameModeTKM300 : FormBase
    {
        /// <summary>
        /// 当前图块在 colorList 中的下标
        /// </summary>
        private int _curSlotIndex;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            panel2 = new Panel();
            panel8 = new Panel();
            panel9 = new Panel();
            panel10 = new Panel();
            panelShadowEx1 = new PanelShadowEx();
            lnk_tkm300_Selected = new LinkLabel();
            lnk_m700_Selected = new LinkLabel();
            lnk_gaming_Selected = new LinkLabel();
            lnk_m700_custom_Selected = new LinkLabel();
            cbx_lightPresets = new CSharpWin.ComboBoxEx();
            comboBoxEx1 = new CSharpWin.ComboBoxEx();
            comboBoxEx2 = new CSharpWin.ComboBoxEx();
            comboBoxEx3 = new CSharpWin.ComboBoxEx();
            comboBoxEx4 = new CSharpWin.ComboBoxEx();
            comboBoxEx5 = new CSharpWin.ComboBoxEx();
            commonRedTextBox1 = new CommonRedTextBox();
            btn_OK = new CommonButton();
            radDefault = new RadioButtonEx();
            radCustom = new RadioButtonEx();
            SuspendLayout();

            Label[] labels = new Label[20];
            for (int i = 1; i < labels.Length; i++)
            {
                labels[i] = new Label { AutoSize = true, ForeColor = AppData.LABEL_NORMAL_COLOR, BackColor = Color.Transparent, Name = "label" + i };
            }
            label1 = labels[1]; label2 = labels[2]; label3 = labels[3]; label4 = labels[4]; label5 = labels[5];
            label6 = labels[6]; label7 = labels[7]; label8 = labels[8]; label9 = labels[9]; label10 = labels[10];
            label11 = labels[11]; label12 = labels[12]; label13 = labels[13]; label14 = labels[14]; label16 = labels[16];

            // 配置链接
            label10.Text = "我的配置";
            label10.Location = new Point(20, 14);
            panel1.Location = new Point(20, 40);
            panel1.Size = new Size(180, 130);
            int y = 8;
            foreach (LinkLabel link in new[] { lnk_tkm300_Selected, lnk_m700_Selected, lnk_gaming_Selected, lnk_m700_custom_Selected })
            {
                link.AutoSize = true;
                link.Location = new Point(8, y);
                link.LinkColor = AppData.LABEL_NORMAL_COLOR;
                link.LinkBehavior = LinkBehavior.NeverUnderline;
                link.Click += linkLabel_Click;
                link.MouseMove += LinkLabel_MouseMove;
                link.MouseLeave += LinkLabel_MouseLeave;
                panel1.Controls.Add(link);
                y += 30;
            }
            lnk_tkm300_Selected.Name = "lnk_tkm300_Selected";
            lnk_m700_Selected.Name = "lnk_m700_Selected";
            lnk_gaming_Selected.Name = "lnk_gaming_Selected";
            lnk_m700_custom_Selected.Name = "lnk_m700_custom_Selected";
            label11.Text = "灯光方案";
            label11.Location = new Point(20, 180);
            cbx_lightPresets.Location = new Point(20, 202);
            cbx_lightPresets.Size = new Size(180, 25);
            cbx_lightPresets.SelectedIndexChanged += cmbModulation_SelectedIndexChanged;

            // 八个游戏图块：图块 5、6、7 的图片是 PictureBox9、8、7（与 frmColor_Load 的配对一致）
            panelShadowEx1.Location = new Point(220, 36);
            panelShadowEx1.Size = new Size(540, 140);
            PanelEx[] slotPanels = { panelColor_1 = new PanelEx(), panelColor_2 = new PanelEx(), panelColor_3 = new PanelEx(), panelColor_4 = new PanelEx(), panelColor_5 = new PanelEx(), panelColor_6 = new PanelEx(), panelColor_7 = new PanelEx(), panelColor_8 = new PanelEx() };
            PictureBox[] slotPictures = { PictureBox3 = new PictureBox(), PictureBox4 = new PictureBox(), PictureBox5 = new PictureBox(), PictureBox6 = new PictureBox(), PictureBox9 = new PictureBox(), PictureBox8 = new PictureBox(), PictureBox7 = new PictureBox(), PictureBox10 = new PictureBox() };
            Label[] slotLabels = { label22 = new Label(), label28 = new Label(), label34 = new Label(), label40 = new Label(), label44 = new Label(), label47 = new Label(), label51 = new Label(), label53 = new Label() };
            string[] pictureNames = { "PictureBox3", "PictureBox4", "PictureBox5", "PictureBox6", "PictureBox9", "PictureBox8", "PictureBox7", "PictureBox10" };
            for (int i = 0; i < slotPanels.Length; i++)
            {
                slotPanels[i].Name = "panelColor_" + (i + 1);
                slotPanels[i].Location = new Point(10 + (i % 4) * 132, 4 + (i / 4) * 68);
                slotPanels[i].Size = new Size(124, 64);
                slotPanels[i].BorderColor = AppData.LABEL_ENTER_COLOR;
                slotPictures[i].Name = pictureNames[i];
                slotPictures[i].Location = new Point(6, 6);
                slotPictures[i].Size = new Size(52, 52);
                slotPictures[i].SizeMode = PictureBoxSizeMode.Zoom;
                slotPictures[i].Click += picGuide_Click;
                slotPictures[i].MouseEnter += PictureBox3_MouseEnter;
                slotPictures[i].MouseLeave += PictureBox4_MouseLeave;
                slotLabels[i].AutoSize = true;
                slotLabels[i].ForeColor = AppData.LABEL_NORMAL_COLOR;
                slotLabels[i].Location = new Point(62, 24);
                slotPanels[i].Controls.Add(slotPictures[i]);
                slotPanels[i].Controls.Add(slotLabels[i]);
                panelShadowEx1.Controls.Add(slotPanels[i]);
            }

            // 所选图块的配置
            panel2.Location = new Point(220, 182);
            panel2.Size = new Size(540, 296);
            panel2.Enter += frm_Performance_Enter;
            label8.Text = "游戏配置";
            label8.Location = new Point(8, 4);
            label9.Text = "新建配置";
            label9.Location = new Point(8, 4);
            label9.Visible = false;
            label16.Text = "名称";
            label16.Location = new Point(8, 22);
            label1.Location = new Point(60, 22);
            label2.Location = new Point(120, 22);
            label3.Location = new Point(300, 22);
            commonRedTextBox1.Location = new Point(60, 44);
            commonRedTextBox1.Size = new Size(150, 26);
            commonRedTextBox1.TextBoxChanged += txtMacroKeyFixText_TextChanged;
            label4.Location = new Point(60, 80);
            label5.Location = new Point(300, 80);
            comboBoxEx1.Location = new Point(60, 76);
            comboBoxEx1.Size = new Size(200, 25);
            comboBoxEx1.Visible = false;
            comboBoxEx1.SelectedIndexChanged += RBMode4_CheckedChanged;
            comboBoxEx2.Location = new Point(300, 76);
            comboBoxEx2.Size = new Size(200, 25);
            comboBoxEx2.Visible = false;
            comboBoxEx2.SelectedIndexChanged += RBModeS_CheckedChanged;
            comboBoxEx2.DropDown += comboBoxEx2_DropDown;
            radDefault.Text = "默认";
            radDefault.Location = new Point(300, 44);
            radDefault.Size = new Size(90, 24);
            radDefault.CheckedChanged += radDefault_CheckedChanged;
            radDefault.CheckedChanged += rb_MacroKeyLed_Select;
            radCustom.Text = "自定义";
            radCustom.Location = new Point(392, 44);
            radCustom.Size = new Size(90, 24);
            radCustom.CheckedChanged += rb_MacroKeyLed_Select;
            CheckBoxEx[] checks = { checkBoxEx1 = new CheckBoxEx(), checkBoxEx2 = new CheckBoxEx(), checkBoxEx3 = new CheckBoxEx(), checkBoxEx4 = new CheckBoxEx() };
            string[] checkTexts = { "Win", "Alt", "Ctrl", "Shift" };
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i].Text = checkTexts[i];
                checks[i].Location = new Point(8 + i * 90, 104);
                checks[i].Size = new Size(86, 24);
                checks[i].Click += changeKeyEventOption_Click;
                panel2.Controls.Add(checks[i]);
            }

            // 三组灯光：开启时的灯带、关闭时的键帽灯、键盘灯；每组第二行的“Open”项隐藏时下面的组上移 27
            Zone(panel8, 132, label12, "灯带", radioButtonEx1 = new RadioButtonEx(), radioButtonEx2 = new RadioButtonEx(), comboBoxEx3, radioButtonEx3 = new RadioButtonEx(), chk_AR1Checkbox_Select);
            Zone(panel9, 186, label13, "键帽灯", radioButtonEx4 = new RadioButtonEx(), radioButtonEx5 = new RadioButtonEx(), comboBoxEx4, radioButtonEx6 = new RadioButtonEx(), chk_AR2Checkbox_Select);
            Zone(panel10, 240, label14, "键盘灯", radioButtonEx7 = new RadioButtonEx(), radioButtonEx8 = new RadioButtonEx(), comboBoxEx5, radioButtonEx9 = new RadioButtonEx(), chk_AR3Checkbox_Select);
            comboBoxEx3.Items.AddRange(Enum.GetNames(typeof(ArroundLedModeEnum)));
            comboBoxEx4.Items.AddRange(Enum.GetNames(typeof(KeyLedModeEnum)));
            label6.Location = new Point(300, 4);
            label7.Location = new Point(300, 104);

            btn_OK.ButtonText = "保存配置文件";
            btn_OK.Location = new Point(20, 440);
            btn_OK.Size = new Size(142, 36);
            btn_OK.TextNormalColor = AppData.LABEL_NORMAL_COLOR;
            btn_OK.CommonButtonClick += btn_MacroKeySetting_Click;

            panel2.Controls.AddRange(new Control[] { label8, label9, label16, label1, label2, label3, commonRedTextBox1, label4, label5, comboBoxEx1, comboBoxEx2, radDefault, radCustom, panel8, panel9, panel10, label6, label7 });
            BackColor = Color.FromArgb(45, 46, 50);
            ClientSize = new Size(780, 490);
            Controls.AddRange(new Control[] { label10, panel1, label11, cbx_lightPresets, panelShadowEx1, panel2, btn_OK });
            Name = "GameModeTKM300";
            Text = "游戏模式";
            Load += frmColor_Load;
            VisibleChanged += GameModeTKM300_VisibleChanged;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 一组灯光：标题、“Open”项（第二行）、固定模式项和它的下拉框、关闭项
        /// </summary>
        private static void Zone(Panel panel, int top, Label caption, string text, RadioButtonEx open, RadioButtonEx fixedMode, CSharpWin.ComboBoxEx modes, RadioButtonEx off, EventHandler select)
        {
            panel.Location = new Point(8, top);
            panel.Size = new Size(520, 54);
            caption.Text = text;
            caption.Location = new Point(0, 4);
            fixedMode.Text = "固定";
            fixedMode.Location = new Point(70, 0);
            fixedMode.Size = new Size(70, 24);
            modes.Location = new Point(140, 0);
            modes.Size = new Size(180, 25);
            off.Text = "关闭";
            off.Location = new Point(330, 0);
            off.Size = new Size(70, 24);
            open.Text = "Open";
            open.Location = new Point(70, 27);
            open.Size = new Size(250, 24);
            foreach (RadioButtonEx rb in new[] { open, fixedMode, off })
            {
                rb.ForeColor = AppData.LABEL_NORMAL_COLOR;
                rb.CheckedChanged += select;
            }
            panel.Controls.AddRange(new Control[] { caption, fixedMode, modes, off, open });
        }

        /// <summary>
        /// 页面显示时按登录的账号重新列出配置
        /// </summary>
        private void GameModeTKM300_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                Clear();
        }

        /// <summary>
        /// 宏配置面板的编号：当前图块从 1 数起的序号
        /// </summary>
        private int GetCommonMacroConfigPanelIndex()
        {
            return _curSlotIndex + 1;
        }
    }
}

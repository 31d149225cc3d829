using System;
using System.Drawing;
using System.Windows.Forms;
using CSharpWin;

namespace DeviceManage
{
    /// <summary>
    /// 页面的控件：左边预设链接，右上八个游戏图块，右下所选图块的配置（名称、关联预设、回报率、快捷键组、
    /// 键盘类型、禁用键、灯带 / 效果灯 / 改键三组）和保存按钮
    /// </summary>
    public partial class GameModeTKM600 : FormBase
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            panel2 = new Panel();
            panel7 = new Panel();
            panel8 = new Panel();
            panel9 = new Panel();
            panel10 = new Panel();
            panelShadowEx1 = new PanelShadowEx();
            commonButton1 = new CommonButton();
            commonButton2 = new CommonButton();
            commonRedTextBox1 = new CommonRedTextBox();
            comboBoxEx1 = new ComboBoxEx();
            comboBoxEx2 = new ComboBoxEx();
            comboBoxEx3 = new ComboBoxEx();
            aroundLedModeComboBox = new ComboBoxEx();
            keyLedModeComboBox = new ComboBoxEx();
            keyMapComboBox = new ComboBoxEx();
            SuspendLayout();

            Label[] labels = new Label[18];
            for (int i = 1; i < labels.Length; i++)
            {
                labels[i] = new Label { AutoSize = true, ForeColor = AppData.LABEL_NORMAL_COLOR, BackColor = Color.Transparent, Name = "label" + i };
            }
            label1 = labels[1]; label2 = labels[2]; label3 = labels[3]; label4 = labels[4]; label5 = labels[5];
            label6 = labels[6]; label7 = labels[7]; label8 = labels[8]; label9 = labels[9]; label10 = labels[10];
            label11 = labels[11]; label12 = labels[12]; label13 = labels[13]; label14 = labels[14]; label15 = labels[15];
            label16 = labels[16]; label17 = labels[17];

            // 预设链接：LoadKeyboardPresets 填前四个
            label7.Text = "我的预设";
            label7.Location = new Point(20, 14);
            panel1.Location = new Point(20, 40);
            panel1.Size = new Size(180, 130);
            LinkLabel[] links = { linkLabel1 = new LinkLabel(), linkLabel2 = new LinkLabel(), linkLabel3 = new LinkLabel(), linkLabel4 = new LinkLabel() };
            for (int i = 0; i < links.Length; i++)
            {
                links[i].Name = "linkLabel" + (i + 1);
                links[i].AutoSize = true;
                links[i].Location = new Point(8, 8 + i * 30);
                links[i].LinkColor = AppData.LABEL_NORMAL_COLOR;
                links[i].LinkBehavior = LinkBehavior.NeverUnderline;
                links[i].Click += PresetLinkLabel_Click;
                panel1.Controls.Add(links[i]);
            }

            // 八个游戏图块：图片名的末位数字是图块序号（t5_Click 由它得到 currentIndex）
            panelShadowEx1.Location = new Point(220, 10);
            panelShadowEx1.Size = new Size(560, 140);
            PanelEx[] slotPanels = { slotPanel1 = new PanelEx(), slotPanel2 = new PanelEx(), slotPanel3 = new PanelEx(), slotPanel4 = new PanelEx(), slotPanel5 = new PanelEx(), slotPanel6 = new PanelEx(), slotPanel7 = new PanelEx(), slotPanel8 = new PanelEx() };
            PictureBox[] slotPictures = { slotPicture1 = new PictureBox(), slotPicture2 = new PictureBox(), slotPicture3 = new PictureBox(), slotPicture4 = new PictureBox(), slotPicture5 = new PictureBox(), slotPicture6 = new PictureBox(), slotPicture7 = new PictureBox(), slotPicture8 = new PictureBox() };
            Label[] slotLabels = { slotLabel1 = new Label(), slotLabel2 = new Label(), slotLabel3 = new Label(), slotLabel4 = new Label(), slotLabel5 = new Label(), slotLabel6 = new Label(), slotLabel7 = new Label(), slotLabel8 = new Label() };
            for (int i = 0; i < slotPanels.Length; i++)
            {
                slotPanels[i].Name = "slotPanel" + (i + 1);
                slotPanels[i].Location = new Point(8 + (i % 4) * 137, 4 + (i / 4) * 68);
                slotPanels[i].Size = new Size(132, 64);
                slotPanels[i].BorderColor = AppData.LABEL_ENTER_COLOR;
                slotPictures[i].Name = "slotPicture" + (i + 1);
                slotPictures[i].Location = new Point(6, 6);
                slotPictures[i].Size = new Size(52, 52);
                slotPictures[i].SizeMode = PictureBoxSizeMode.Zoom;
                slotPictures[i].Click += t5_Click;
                slotPictures[i].MouseEnter += PictureBox_MouseEnter;
                slotPictures[i].MouseLeave += PictureBox_MouseLeave;
                slotLabels[i].Name = "slotLabel" + (i + 1);
                slotLabels[i].AutoSize = true;
                slotLabels[i].ForeColor = AppData.LABEL_NORMAL_COLOR;
                slotLabels[i].BackColor = Color.Transparent;
                slotLabels[i].Location = new Point(62, 24);
                slotLabels[i].MouseEnter += Label_MouseEnter;
                slotLabels[i].MouseLeave += Label_MouseLeave;
                slotPanels[i].Controls.Add(slotPictures[i]);
                slotPanels[i].Controls.Add(slotLabels[i]);
                panelShadowEx1.Controls.Add(slotPanels[i]);
            }

            // 所选图块的配置：label1 / label2 是已存配置 / 新配置的标题，label3 为名称，label4 紧跟其后为关联预设
            panel2.Location = new Point(220, 156);
            panel2.Size = new Size(560, 330);
            label1.Text = "游戏配置";
            label1.Location = new Point(8, 4);
            label2.Text = "新建配置";
            label2.Location = new Point(8, 4);
            label2.Visible = false;
            label3.Location = new Point(80, 4);
            label4.Location = new Point(80, 4);
            label4.TextChanged += label4_TextChanged;

            label8.Text = "名称";
            label8.Location = new Point(8, 34);
            commonRedTextBox1.Location = new Point(80, 30);
            commonRedTextBox1.Size = new Size(160, 26);
            commonRedTextBox1.SetSelectedColor = false;
            commonRedTextBox1.RectBackColor = Color.FromArgb(24, 25, 29);
            commonRedTextBox1.TextBoxChanged += commonRedTextBox1_TextChanged;
            label9.Text = "关联预设";
            label9.Location = new Point(270, 34);
            comboBoxEx1.Location = new Point(350, 30);
            comboBoxEx1.Size = new Size(160, 25);

            // 回报率（选中序号 0–3 写为 8/4/2/1 ms）和快捷键组；已存配置时显示 label5 / label6
            label10.Text = "回报率";
            label10.Location = new Point(8, 66);
            comboBoxEx2.Location = new Point(80, 62);
            comboBoxEx2.Size = new Size(160, 25);
            comboBoxEx2.Items.AddRange(new object[] { "125Hz", "250Hz", "500Hz", "1000Hz" });
            comboBoxEx2.TextChanged += comboBoxEx2_TextChanged;
            label5.Location = new Point(80, 66);
            label5.Visible = false;
            label5.TextChanged += label5_TextChanged;
            label11.Text = "快捷键组";
            label11.Location = new Point(270, 66);
            comboBoxEx3.Location = new Point(350, 62);
            comboBoxEx3.Size = new Size(160, 25);
            comboBoxEx3.Items.AddRange(new object[] { "快捷键组1", "快捷键组2", "快捷键组3", "快捷键组4" });
            comboBoxEx3.SelectedValueChanged += comboBoxEx3_SelectedValueChanged;
            label6.Location = new Point(350, 66);
            label6.Visible = false;

            // 键盘类型
            label12.Text = "键盘";
            label12.Location = new Point(8, 98);
            panel7.Location = new Point(80, 94);
            panel7.Size = new Size(300, 26);
            radioButtonEx1 = Radio("单色", new Point(0, 0), lightOptionRadio_CheckedChanged);
            radioButtonEx2 = Radio("多彩键", new Point(100, 0), lightOptionRadio_CheckedChanged);
            radioButtonEx1.Width = radioButtonEx2.Width = 96;
            radioButtonEx2.Checked = true;
            panel7.Controls.AddRange(new Control[] { radioButtonEx1, radioButtonEx2 });

            // 禁用键
            label13.Text = "禁用键";
            label13.Location = new Point(8, 128);
            CheckBoxEx[] checks = { checkBoxEx1 = new CheckBoxEx(), checkBoxEx2 = new CheckBoxEx(), checkBoxEx3 = new CheckBoxEx(), checkBoxEx4 = new CheckBoxEx() };
            string[] checkTexts = { "Caps Lock", "Num Lock", "Scroll Lock", "Win" };
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i].Name = "checkBoxEx" + (i + 1);
                checks[i].Text = checkTexts[i];
                checks[i].Location = new Point(80 + i * 110, 124);
                checks[i].Size = new Size(106, 24);
                panel2.Controls.Add(checks[i]);
            }

            // 三组：灯带、效果灯各有一行服务器配置项（第一行，只在已存配置时显示，组下移 27），改键组没有；
            // 开始时是新配置的样子：第一行隐藏，组面板上移到标题下面
            label14.Text = "灯带";
            label14.Location = new Point(8, 158);
            label15.Text = "效果灯";
            label15.Location = new Point(192, 158);
            label16.Text = "改键";
            label16.Location = new Point(376, 158);
            Group(panel8, new Point(8, 153), radioButtonEx3 = Radio("显示菜单：", new Point(0, 0), aroundLedModeRadio_CheckedChanged),
                radioButtonEx4 = Radio("灯效", new Point(0, 27), aroundLedModeRadio_CheckedChanged), aroundLedModeComboBox,
                radioButtonEx5 = Radio("关闭", new Point(0, 54), aroundLedModeRadio_CheckedChanged));
            Group(panel9, new Point(192, 153), radioButtonEx6 = Radio("效果灯常亮", new Point(0, 0), keyLedModeRadio_CheckedChanged),
                radioButtonEx7 = Radio("灯效", new Point(0, 27), keyLedModeRadio_CheckedChanged), keyLedModeComboBox,
                radioButtonEx8 = Radio("关闭", new Point(0, 54), keyLedModeRadio_CheckedChanged));
            Group(panel10, new Point(376, 180), radioButtonEx9 = Radio("不改键", new Point(0, 0), keyMapRadio_CheckedChanged),
                radioButtonEx10 = Radio("方案", new Point(0, 27), keyMapRadio_CheckedChanged), keyMapComboBox,
                radioButtonEx11 = Radio("恢复默认", new Point(0, 54), keyMapRadio_CheckedChanged));
            radioButtonEx3.Visible = false;
            radioButtonEx6.Visible = false;
            radioButtonEx4.Checked = true;
            radioButtonEx7.Checked = true;
            radioButtonEx9.Checked = true;
            foreach (ComboBoxEx combo in new[] { comboBoxEx1, comboBoxEx2, comboBoxEx3, aroundLedModeComboBox, keyLedModeComboBox, keyMapComboBox })
                combo.DropDownClosed += ResetFocus;

            // 保存并应用；commonButton2 只用来接走焦点
            commonButton1.ButtonText = "保存设置并应用";
            commonButton1.Location = new Point(8, 284);
            commonButton1.Size = new Size(160, 40);
            commonButton1.TextSize = 11;
            commonButton1.TextNormalColor = AppData.LABEL_NORMAL_COLOR;
            commonButton1.CommonButtonClick += btnSaveKeySet_Click;
            commonButton1.CommonButtonClick += commonButton1_Click;
            commonButton2.Location = new Point(0, 0);
            commonButton2.Size = new Size(1, 1);
            commonButton2.CommonButtonClick += EmptyHandler;

            // 标题在前，上移的组面板在后：隐藏的第一行移到标题下面
            panel2.Controls.AddRange(new Control[] { label1, label2, label3, label4, label8, commonRedTextBox1, label9, comboBoxEx1, label10, comboBoxEx2, label5, label11, comboBoxEx3, label6, label12, panel7, label13, label14, label15, label16, panel8, panel9, panel10, commonButton1, commonButton2 });
            BackColor = Color.FromArgb(45, 46, 50);
            ClientSize = new Size(790, 490);
            Controls.AddRange(new Control[] { label7, panel1, panelShadowEx1, panel2 });
            Name = "GameModeTKM600";
            Text = "游戏模式";
            Load += GameModeTKM600_Load;
            VisibleChanged += GameModeTKM600_VisibleChanged;
            ResumeLayout(false);
            PerformLayout();
        }

        private static RadioButtonEx Radio(string text, Point location, EventHandler checkedChanged)
        {
            RadioButtonEx rb = new RadioButtonEx { Text = text, Location = location, Size = new Size(170, 24), ForeColor = AppData.LABEL_NORMAL_COLOR };
            rb.CheckedChanged += checkedChanged;
            return rb;
        }

        /// <summary>
        /// 一组三个单选项，第二项后面是它的下拉框
        /// </summary>
        private static void Group(Panel panel, Point location, RadioButtonEx first, RadioButtonEx withList, ComboBoxEx list, RadioButtonEx last)
        {
            panel.Location = location;
            panel.Size = new Size(176, 81);
            withList.Size = new Size(56, 24);
            list.Location = new Point(56, 27);
            list.Size = new Size(118, 25);
            panel.Controls.AddRange(new Control[] { first, withList, list, last });
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using SkinForm;

namespace DeviceManage
{
    public partial class MouseSensitivity : FormBase
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnDefault = new PanelNoFlicker();
            this.pnStarMode = new System.Windows.Forms.Panel();
            this.pnStarInfo = new System.Windows.Forms.Panel();
            this.panel7 = new PanelNoFlicker();
            this.panel8 = new PanelNoFlicker();
            this.panelEx1 = new PanelEx();
            this.pnReturnRate = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnScrollLines = new PanelEx();
            this.pnCaption01 = new PanelEx();
            this.pnCaption02 = new PanelEx();
            this.pnCaption03 = new PanelEx();
            this.pnCaption04 = new PanelEx();
            this.SuspendLayout();
            // 
            // pnDefault: DPI levels and XY, slider, report rate, lift height, straight line, wheel, buttons
            // 
            this.pnDefault.BackColor = System.Drawing.Color.Black;
            this.pnDefault.Location = new System.Drawing.Point(0, 0);
            this.pnDefault.Name = "pnDefault";
            this.pnDefault.Size = new System.Drawing.Size(778, 478);
            this.label1 = NewLabel("DPI档位设置", 20, 8, 200);
            this.label17 = NewLabel("档位名称可自定义，档位值由下方滑块调节", 230, 8, 400);
            this.pnDefault.Controls.AddRange(new Control[] { this.label1, this.label17, this.panel7, this.panelEx1, this.pnReturnRate, this.panel3, this.panel4, this.panel6, this.panel8 });
            // 
            // panel7: the four levels, each a radio option over a frame holding its name and value, and the XY option
            // 
            this.panel7.Location = new System.Drawing.Point(20, 34);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(738, 150);
            this.rbCaptain01 = NewOption("档位1", "1", 10, 6, 100);
            this.rbCaptain02 = NewOption("档位2", "2", 190, 6, 100);
            this.rbCaptain03 = NewOption("档位3", "3", 370, 6, 100);
            this.rbCaptain04 = NewOption("档位4", "4", 550, 6, 100);
            this.rbXY = NewOption("XY轴独立设置", "", 10, 118, 120);
            this.tbCaptain01Desc = new CommonTextBox();
            this.tbCaptain02Desc = new CommonTextBox();
            this.tbCaptain03Desc = new CommonTextBox();
            this.tbCaptain04Desc = new CommonTextBox();
            this.lblCaptain01Value = NewLabel("", 6, 38, 148);
            this.lblCaptain02Value = NewLabel("", 6, 38, 148);
            this.lblCaptain03Value = NewLabel("", 6, 38, 148);
            this.lblCaptain04Value = NewLabel("", 6, 38, 148);
            LevelFrame(this.pnCaption01, "pnCaption01", 10, this.tbCaptain01Desc, this.lblCaptain01Value);
            LevelFrame(this.pnCaption02, "pnCaption02", 190, this.tbCaptain02Desc, this.lblCaptain02Value);
            LevelFrame(this.pnCaption03, "pnCaption03", 370, this.tbCaptain03Desc, this.lblCaptain03Value);
            LevelFrame(this.pnCaption04, "pnCaption04", 550, this.tbCaptain04Desc, this.lblCaptain04Value);
            this.lblXAxis = NewLabel("X轴", 140, 120, 36);
            this.lblXAxisDpiValue = NewLabel("800", 176, 120, 60);
            this.lblYAxis = NewLabel("Y轴", 246, 120, 36);
            this.lblYAxisDpiValue = NewLabel("800", 282, 120, 60);
            this.pbXYTips = NewPicture(350, 122);
            this.toolTip1.SetToolTip(this.pbXYTips, "X轴与Y轴使用各自的DPI");
            this.rbCaptain01.CheckedChanged += new System.EventHandler(this.rbCaptain01_CheckedChanged);
            this.rbCaptain02.CheckedChanged += new System.EventHandler(this.rbCaptain02_CheckedChanged);
            this.rbCaptain03.CheckedChanged += new System.EventHandler(this.rbCaptain03_CheckedChanged);
            this.rbCaptain04.CheckedChanged += new System.EventHandler(this.rbCaptain04_CheckedChanged);
            this.panel7.Controls.AddRange(new Control[] { this.rbCaptain01, this.rbCaptain02, this.rbCaptain03, this.rbCaptain04, this.pnCaption01, this.pnCaption02, this.pnCaption03, this.pnCaption04, this.rbXY, this.lblXAxis, this.lblXAxisDpiValue, this.lblYAxis, this.lblYAxisDpiValue, this.pbXYTips });
            // 
            // panelEx1: the DPI slider of the selected level
            // 
            this.panelEx1.BorderColor = System.Drawing.Color.Gray;
            this.panelEx1.Location = new System.Drawing.Point(20, 190);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Radius = 4;
            this.panelEx1.Size = new System.Drawing.Size(738, 76);
            this.label7 = NewLabel("当前DPI", 10, 8, 70);
            this.lblGearDpiValue = NewLabel("", 80, 8, 80);
            this.lblPreDpi = NewLabel("", 170, 8, 60);
            this.lblNextDpi = NewLabel("", 668, 8, 60);
            this.pbDpiScale = new System.Windows.Forms.PictureBox();
            this.pbDpiScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDpiScale.Name = "pbDpiScale";
            this.pbDpiScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.panel5.Controls.Add(this.pbDpiScale);
            this.panel5.Location = new System.Drawing.Point(240, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(420, 22);
            this.lblTrackbarMin = NewLabel("100", 10, 42, 50);
            this.lblTrackbarMax = NewLabel("16000", 668, 42, 60);
            this.trackBarDPI = new ColorSlider();
            this.trackBarDPI.BackColor = System.Drawing.Color.Transparent;
            this.trackBarDPI.BarInnerColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.trackBarDPI.BarOuterColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.trackBarDPI.ElapsedInnerColor = System.Drawing.Color.FromArgb(248, 37, 70);
            this.trackBarDPI.ElapsedOuterColor = System.Drawing.Color.FromArgb(248, 37, 70);
            this.trackBarDPI.LargeChange = ((uint)(100u));
            this.trackBarDPI.Location = new System.Drawing.Point(60, 38);
            this.trackBarDPI.Maximum = 16000;
            this.trackBarDPI.Minimum = 100;
            this.trackBarDPI.Name = "trackBarDPI";
            this.trackBarDPI.Size = new System.Drawing.Size(600, 26);
            this.trackBarDPI.SmallChange = ((uint)(50u));
            this.trackBarDPI.ThumbSize = 16;
            this.trackBarDPI.Value = 800;
            this.trackBarDPI.ValueChanged += new System.EventHandler(this.trackBarDPI_ValueChanged);
            this.panelEx1.Controls.AddRange(new Control[] { this.label7, this.lblGearDpiValue, this.lblPreDpi, this.lblNextDpi, this.panel5, this.lblTrackbarMin, this.trackBarDPI, this.lblTrackbarMax });
            // 
            // pnReturnRate: report rate, the Tag of each option is its rate
            // 
            this.pnReturnRate.Location = new System.Drawing.Point(20, 274);
            this.pnReturnRate.Name = "pnReturnRate";
            this.pnReturnRate.Size = new System.Drawing.Size(360, 56);
            this.label3 = NewLabel("回报率", 0, 0, 120);
            this.pictureBox5 = NewPicture(124, 4);
            this.toolTip1.SetToolTip(this.pictureBox5, "鼠标每秒向电脑报告位置的次数");
            this.rbReRate125 = NewOption("125Hz", "125", 0, 26, 90);
            this.rbReRate500 = NewOption("500Hz", "500", 100, 26, 90);
            this.rbReRate1000 = NewOption("1000Hz", "1000", 200, 26, 90);
            this.rbReRate125.CheckedChanged += new System.EventHandler(this.rbReRate_CheckedChanged);
            this.rbReRate500.CheckedChanged += new System.EventHandler(this.rbReRate_CheckedChanged);
            this.rbReRate1000.CheckedChanged += new System.EventHandler(this.rbReRate_CheckedChanged);
            this.pnReturnRate.Controls.AddRange(new Control[] { this.label3, this.pictureBox5, this.rbReRate125, this.rbReRate500, this.rbReRate1000 });
            // 
            // panel3: lift height, the Tag of each option is the height it sends (the device reports up to 12 as low, up to 16 as middle)
            // 
            this.panel3.Location = new System.Drawing.Point(398, 274);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(360, 56);
            this.label16 = NewLabel("抬起高度", 0, 0, 120);
            this.pictureBox1 = NewPicture(124, 4);
            this.toolTip1.SetToolTip(this.pictureBox1, "鼠标离开桌面多高时停止移动光标");
            this.rbRaiseLow = NewOption("低", "12", 0, 26, 90);
            this.rbRaiseMiddle = NewOption("中", "16", 100, 26, 90);
            this.rbRaiseHigh = NewOption("高", "20", 200, 26, 90);
            this.rbRaiseLow.CheckedChanged += new System.EventHandler(this.rbRaiseLow_CheckedChanged);
            this.rbRaiseMiddle.CheckedChanged += new System.EventHandler(this.rbRaiseMiddle_CheckedChanged);
            this.rbRaiseHigh.CheckedChanged += new System.EventHandler(this.rbRaiseHigh_CheckedChanged);
            this.panel3.Controls.AddRange(new Control[] { this.label16, this.pictureBox1, this.rbRaiseLow, this.rbRaiseMiddle, this.rbRaiseHigh });
            // 
            // panel4: straight-line correction
            // 
            this.panel4.Location = new System.Drawing.Point(20, 338);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(360, 56);
            this.label4 = NewLabel("直线修正", 0, 0, 120);
            this.pictureBox2 = NewPicture(124, 4);
            this.toolTip1.SetToolTip(this.pictureBox2, "修正鼠标移动轨迹的轻微抖动");
            this.switchStraightLineAdjust = new CommonSwitch();
            this.switchStraightLineAdjust.Location = new System.Drawing.Point(0, 28);
            this.switchStraightLineAdjust.Name = "switchStraightLineAdjust";
            this.label9 = NewLabel("开启后直线移动更平直", 56, 28, 200);
            this.panel4.Controls.AddRange(new Control[] { this.label4, this.pictureBox2, this.switchStraightLineAdjust, this.label9 });
            // 
            // panel6: wheel scrolling, a number of lines or a page
            // 
            this.panel6.Location = new System.Drawing.Point(398, 338);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(360, 56);
            this.label2 = NewLabel("滚轮垂直滚动", 0, 0, 120);
            this.rbScrollLines = NewOption("一次滚动", "", 0, 26, 80);
            this.pnScrollLines.BorderColor = System.Drawing.Color.Gray;
            this.pnScrollLines.Location = new System.Drawing.Point(84, 24);
            this.pnScrollLines.Name = "pnScrollLines";
            this.pnScrollLines.Radius = 2;
            this.pnScrollLines.Size = new System.Drawing.Size(70, 28);
            this.udScrollLines = new System.Windows.Forms.DomainUpDown();
            this.udScrollLines.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.udScrollLines.ForeColor = System.Drawing.Color.White;
            this.udScrollLines.Location = new System.Drawing.Point(4, 4);
            this.udScrollLines.Name = "udScrollLines";
            this.udScrollLines.ReadOnly = true;
            this.udScrollLines.Size = new System.Drawing.Size(44, 20);
            this.pbUp = NewPicture(50, 3);
            this.pbDown = NewPicture(50, 14);
            this.pbUp.Size = this.pbDown.Size = new System.Drawing.Size(16, 11);
            this.pnScrollLines.Controls.AddRange(new Control[] { this.udScrollLines, this.pbUp, this.pbDown });
            this.label5 = NewLabel("行", 158, 28, 24);
            this.rbScrollPage = NewOption("一次滚动一页", "", 190, 26, 120);
            this.panel6.Controls.AddRange(new Control[] { this.label2, this.rbScrollLines, this.pnScrollLines, this.label5, this.rbScrollPage });
            // 
            // panel8: reset and save
            // 
            this.panel8.Location = new System.Drawing.Point(20, 410);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(738, 52);
            this.btReset = NewButton("恢复默认", 458);
            this.btSave = NewButton("保存", 598);
            this.button1 = new System.Windows.Forms.Button();
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0, 0);
            this.panel8.Controls.AddRange(new Control[] { this.button1, this.btReset, this.btSave });
            // 
            // pnStarMode: the players' DPI presets, laid over pnDefault when shown
            // 
            this.pnStarMode.BackColor = System.Drawing.Color.Black;
            this.pnStarMode.Location = new System.Drawing.Point(0, 0);
            this.pnStarMode.Name = "pnStarMode";
            this.pnStarMode.Size = new System.Drawing.Size(778, 478);
            this.pnStarMode.Visible = false;
            this.label6 = NewLabel("星辉特攻模式", 20, 8, 200);
            this.label12 = NewLabel("选择一位选手的DPI，鼠标即切换到该DPI", 20, 34, 400);
            this.pictureBox3 = NewPicture(700, 10);
            this.label21 = NewLabel("选手", 50, 62, 200);
            this.label22 = NewLabel("详情", 380, 62, 60);
            this.pictureBox4 = NewPicture(740, 62);
            this.pnStarInfo.Location = new System.Drawing.Point(20, 88);
            this.pnStarInfo.Name = "pnStarInfo";
            this.pnStarInfo.Size = new System.Drawing.Size(738, 372);
            this.rbStar1 = new RadioButtonEx(); this.lblStarName1 = new Label(); this.lblStarDetail1 = new PictureBox(); this.lblStarLine1 = new Label();
            this.rbStar2 = new RadioButtonEx(); this.lblStarName2 = new Label(); this.lblStarDetail2 = new PictureBox(); this.lblStarLine2 = new Label();
            this.rbStar3 = new RadioButtonEx(); this.lblStarName3 = new Label(); this.lblStarDetail3 = new PictureBox(); this.lblStarLine3 = new Label();
            this.rbStar4 = new RadioButtonEx(); this.lblStarName4 = new Label(); this.lblStarDetail4 = new PictureBox(); this.lblStarLine4 = new Label();
            this.rbStar5 = new RadioButtonEx(); this.lblStarName5 = new Label(); this.lblStarDetail5 = new PictureBox(); this.lblStarLine5 = new Label();
            this.rbStar6 = new RadioButtonEx(); this.lblStarName6 = new Label(); this.lblStarDetail6 = new PictureBox(); this.lblStarLine6 = new Label();
            this.rbStar7 = new RadioButtonEx(); this.lblStarName7 = new Label(); this.lblStarDetail7 = new PictureBox(); this.lblStarLine7 = new Label();
            this.rbStar8 = new RadioButtonEx(); this.lblStarName8 = new Label(); this.lblStarDetail8 = new PictureBox(); this.lblStarLine8 = new Label();
            StarRow(0, this.rbStar1, this.lblStarName1, this.lblStarDetail1, this.lblStarLine1);
            StarRow(1, this.rbStar2, this.lblStarName2, this.lblStarDetail2, this.lblStarLine2);
            StarRow(2, this.rbStar3, this.lblStarName3, this.lblStarDetail3, this.lblStarLine3);
            StarRow(3, this.rbStar4, this.lblStarName4, this.lblStarDetail4, this.lblStarLine4);
            StarRow(4, this.rbStar5, this.lblStarName5, this.lblStarDetail5, this.lblStarLine5);
            StarRow(5, this.rbStar6, this.lblStarName6, this.lblStarDetail6, this.lblStarLine6);
            StarRow(6, this.rbStar7, this.lblStarName7, this.lblStarDetail7, this.lblStarLine7);
            StarRow(7, this.rbStar8, this.lblStarName8, this.lblStarDetail8, this.lblStarLine8);
            this.pnStarMode.Controls.AddRange(new Control[] { this.label6, this.label12, this.pictureBox3, this.label21, this.label22, this.pictureBox4, this.pnStarInfo });
            // 
            // MouseSensitivity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(778, 478);
            this.Controls.Add(this.pnStarMode);
            this.Controls.Add(this.pnDefault);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "MouseSensitivity";
            this.Text = "灵敏度设置";
            this.VisibleChanged += new System.EventHandler(this.MouseSensitivity_VisibleChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private static Label NewLabel(string text, int x, int y, int width)
        {
            Label label = new Label();
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Size = new Size(width, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        /// <summary>
        /// 单选样式的选项：同一容器里的选项互斥，Tag 是它要发给鼠标的值
        /// </summary>
        private static CheckBoxX NewOption(string text, string tag, int x, int y, int width)
        {
            CheckBoxX option = new CheckBoxX();
            option.BackColor = Color.Transparent;
            option.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            option.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            option.FocusCuesEnabled = false;
            option.Location = new Point(x, y);
            option.Size = new Size(width, 24);
            option.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            option.Tag = tag;
            option.Text = text;
            option.TextColor = Color.White;
            return option;
        }

        private static PictureBox NewPicture(int x, int y)
        {
            PictureBox picture = new PictureBox();
            picture.BackColor = Color.Transparent;
            picture.Image = global::DeviceManage.Properties.Resources.question;
            picture.Location = new Point(x, y);
            picture.Size = new Size(16, 16);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            return picture;
        }

        private static ButtonEx NewButton(string text, int x)
        {
            ButtonEx button = new ButtonEx();
            button.BorderColor = Color.White;
            button.ButtonText = text;
            button.Location = new Point(x, 8);
            button.Radius = 4;
            button.Size = new Size(130, 34);
            return button;
        }

        private static void LevelFrame(PanelEx frame, string name, int x, CommonTextBox desc, Label value)
        {
            frame.BorderColor = Color.White;
            frame.Location = new Point(x, 36);
            frame.Name = name;
            frame.Radius = 4;
            frame.Size = new Size(160, 66);
            desc.BorderColor = Color.Gray;
            desc.Location = new Point(6, 8);
            desc.MaxLength = 10;
            desc.RectBackColor = Color.Black;
            desc.Size = new Size(148, 26);
            desc.TextForeColor = Color.White;
            value.TextAlign = ContentAlignment.MiddleCenter;
            frame.Controls.Add(desc);
            frame.Controls.Add(value);
        }

        /// <summary>
        /// 选手预设的一行：单选框、名字、详情图标和下面的分隔线；addStarInfoToPanel 填入内容时才显示
        /// </summary>
        private void StarRow(int row, RadioButtonEx rb, Label name, PictureBox detail, Label line)
        {
            int y = row * 46;
            rb.Location = new Point(0, y + 10);
            rb.Size = new Size(24, 22);
            rb.Visible = false;
            rb.CheckedChanged += new System.EventHandler(this.rbStar_CheckedChanged);
            name.BackColor = Color.Transparent;
            name.ForeColor = Color.White;
            name.Location = new Point(30, y + 10);
            name.Size = new Size(330, 22);
            name.Visible = false;
            detail.Image = global::DeviceManage.Properties.Resources.question;
            detail.Location = new Point(364, y + 13);
            detail.Size = new Size(16, 16);
            detail.SizeMode = PictureBoxSizeMode.StretchImage;
            detail.Visible = false;
            detail.Click += new System.EventHandler(this.lblStarDetail_Click);
            line.BackColor = Color.FromArgb(60, 60, 60);
            line.Location = new Point(0, y + 40);
            line.Size = new Size(738, 1);
            line.Visible = false;
            this.pnStarInfo.Controls.AddRange(new Control[] { rb, name, detail, line });
        }
    }
}

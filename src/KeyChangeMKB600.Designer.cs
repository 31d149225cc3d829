using System.Drawing;
using System.Windows.Forms;
using DeviceManage.Properties;

namespace DeviceManage
{
    /// <summary>
    /// 改键页的界面：键位设置页（按区域列出按键的表格、键盘图和按键悬停提示）和宏设置页
    /// </summary>
    public partial class KeyChangeMKB600
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxTab1 = new PictureBox();
            this.labelTab1 = new Label();
            this.pictureBoxTab2 = new PictureBox();
            this.labelTab2 = new Label();
            this.label1 = new Label();
            this.panelKeyChange = new Panel();
            this.panelTab2 = new Panel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.panelKeyboard = new Panel();
            this.panelEx1 = new PanelEx();
            this.dataGridView2 = new DataGridView();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.label7 = new Label();
            this.label8 = new Label();
            this.commonButton1 = new CommonButton();
            this.commonButton2 = new CommonButton();
            this.commonButton3 = new CommonButton();
            this.SuspendLayout();
            // 
            // 页签：键位设置 / 宏设置
            // 
            InitTab(this.pictureBoxTab1, this.labelTab1, 7, "键位设置");
            InitTab(this.pictureBoxTab2, this.labelTab2, 92, "宏设置");
            this.pictureBoxTab1.Click += new System.EventHandler(this.pictureBoxTab1_Click);
            this.labelTab1.Click += new System.EventHandler(this.labelTab1_Click);
            this.labelTab1.MouseEnter += new System.EventHandler(this.OnMouseEnterOputHd);
            this.labelTab1.MouseLeave += new System.EventHandler(this.OnMouseLeaveOputHd);
            this.pictureBoxTab2.Click += new System.EventHandler(this.pictureBoxTab2_Click);
            this.labelTab2.Click += new System.EventHandler(this.labelTab2_Click);
            this.labelTab2.MouseEnter += new System.EventHandler(this.ConfigLabel_MouseEnter);
            this.labelTab2.MouseLeave += new System.EventHandler(this.OnMouseEnterHdInvalid);
            // 
            // label1：当前键盘型号
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(636, 18);
            this.label1.Size = new Size(135, 21);
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.OnHidelbl_KeyBoard);
            // 
            // panelKeyChange：区域页签、键盘图、按钮
            // 
            this.panelKeyChange.BackColor = Color.Transparent;
            this.panelKeyChange.Location = new Point(0, 50);
            this.panelKeyChange.Size = new Size(800, 430);
            this.panelKeyChange.Controls.Add(this.label2);
            this.panelKeyChange.Controls.Add(this.label4);
            this.panelKeyChange.Controls.Add(this.label3);
            this.panelKeyChange.Controls.Add(this.label5);
            this.panelKeyChange.Controls.Add(this.pictureBox1);
            this.panelKeyChange.Controls.Add(this.pictureBox2);
            this.panelKeyChange.Controls.Add(this.panelKeyboard);
            this.panelKeyChange.Controls.Add(this.commonButton1);
            this.panelKeyChange.Controls.Add(this.commonButton2);
            this.panelKeyChange.Controls.Add(this.commonButton3);
            this.panelKeyChange.Click += new System.EventHandler(this.PnlAdd_Click);
            InitArea(this.label2, 40, "主键区", this.MainArea_Click);
            InitArea(this.label4, 130, "编辑区", this.EditorArea_Click);
            InitArea(this.label3, 220, "功能区", this.FunctionArea_Click);
            InitArea(this.label5, 310, "小键盘区", this.NumberPadArea_Click);
            this.pictureBox2.BackColor = AppData.LABEL_ENTER_COLOR;
            this.pictureBox2.Location = new Point(40, 34);
            this.pictureBox2.Size = new Size(60, 3);
            this.pictureBox2.Visible = false;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.btn_off;
            this.pictureBox1.Location = new Point(720, 10);
            this.pictureBox1.Size = new Size(44, 22);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.MouseEnter += new System.EventHandler(this.OnMouseEnterSelKB);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.OnMouseLeaveSelKB);
            // 
            // panelKeyboard：键盘图，每个按键一个图片框，Tag 为键位
            // 
            this.panelKeyboard.BackgroundImage = Resources.mkb600无字;
            this.panelKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelKeyboard.Location = new Point(35, 44);
            this.panelKeyboard.Size = new Size(730, 280);
            this.panelKeyboard.Click += new System.EventHandler(this.HideMenuPanel);
            this.panelKeyboard.Controls.Add(this.panelEx1);
            this.panelKeyboard.Controls.Add(this.panel1);
            this.pictureBoxKey1 = NewKey(KeyLocationEnum.Escape, 30, 58, 21, 22, Resources.ESC);
            this.pictureBoxKey2 = NewKey(KeyLocationEnum.F1, 82, 58, 20, 22, Resources.F1);
            this.pictureBoxKey3 = NewKey(KeyLocationEnum.F2, 112, 58, 20, 22, Resources.F2);
            this.pictureBoxKey4 = NewKey(KeyLocationEnum.F3, 143, 58, 20, 22, Resources.F3);
            this.pictureBoxKey5 = NewKey(KeyLocationEnum.F4, 173, 58, 20, 22, Resources.F4);
            this.pictureBoxKey6 = NewKey(KeyLocationEnum.F5, 223, 58, 20, 22, Resources.F5);
            this.pictureBoxKey7 = NewKey(KeyLocationEnum.F6, 254, 58, 20, 22, Resources.F6);
            this.pictureBoxKey8 = NewKey(KeyLocationEnum.F7, 285, 58, 19, 22, Resources.F7);
            this.pictureBoxKey9 = NewKey(KeyLocationEnum.F8, 314, 58, 21, 22, Resources.F8);
            this.pictureBoxKey10 = NewKey(KeyLocationEnum.F9, 366, 58, 20, 22, Resources.F9);
            this.pictureBoxKey11 = NewKey(KeyLocationEnum.F10, 397, 58, 20, 22, Resources.F10);
            this.pictureBoxKey12 = NewKey(KeyLocationEnum.F11, 427, 58, 20, 22, Resources.F11);
            this.pictureBoxKey13 = NewKey(KeyLocationEnum.F12, 456, 58, 21, 22, Resources.F12);
            this.pictureBoxKey14 = NewKey(KeyLocationEnum.PrintScreen, 492, 58, 21, 22, Resources.PSSR);
            this.pictureBoxKey15 = NewKey(KeyLocationEnum.Scroll, 522, 58, 21, 22, Resources.SL);
            this.pictureBoxKey16 = NewKey(KeyLocationEnum.Pause, 553, 58, 21, 22, Resources.PB);
            this.pictureBoxKey17 = NewKey(KeyLocationEnum.D1, 62, 97, 19, 22, Resources.D1);
            this.pictureBoxKey18 = NewKey(KeyLocationEnum.D2, 91, 97, 21, 22, Resources.D2);
            this.pictureBoxKey19 = NewKey(KeyLocationEnum.D3, 122, 97, 20, 22, Resources.D3);
            this.pictureBoxKey20 = NewKey(KeyLocationEnum.D4, 152, 97, 21, 22, Resources.D4);
            this.pictureBoxKey21 = NewKey(KeyLocationEnum.D5, 183, 97, 21, 22, Resources.D5);
            this.pictureBoxKey22 = NewKey(KeyLocationEnum.D6, 213, 97, 21, 22, Resources.D6);
            this.pictureBoxKey23 = NewKey(KeyLocationEnum.D7, 243, 97, 21, 22, Resources.D7);
            this.pictureBoxKey24 = NewKey(KeyLocationEnum.D8, 275, 97, 19, 22, Resources.D8);
            this.pictureBoxKey25 = NewKey(KeyLocationEnum.D9, 304, 97, 21, 22, Resources.D9);
            this.pictureBoxKey26 = NewKey(KeyLocationEnum.D0, 335, 97, 20, 22, Resources.D0);
            this.pictureBoxKey27 = NewKey(KeyLocationEnum.A, 84, 157, 21, 22, Resources.A);
            this.pictureBoxKey28 = NewKey(KeyLocationEnum.B, 220, 187, 21, 22, Resources.B);
            this.pictureBoxKey29 = NewKey(KeyLocationEnum.C, 160, 187, 21, 22, Resources.C);
            this.pictureBoxKey30 = NewKey(KeyLocationEnum.D, 145, 157, 21, 22, Resources.D);
            this.pictureBoxKey31 = NewKey(KeyLocationEnum.E, 137, 127, 20, 22, Resources.E);
            this.pictureBoxKey32 = NewKey(KeyLocationEnum.F, 175, 157, 20, 22, Resources.F);
            this.pictureBoxKey33 = NewKey(KeyLocationEnum.G, 205, 157, 21, 22, Resources.G);
            this.pictureBoxKey34 = NewKey(KeyLocationEnum.H, 236, 157, 20, 22, Resources.H);
            this.pictureBoxKey35 = NewKey(KeyLocationEnum.I, 289, 127, 21, 22, Resources.I);
            this.pictureBoxKey36 = NewKey(KeyLocationEnum.J, 267, 157, 19, 22, Resources.J);
            this.pictureBoxKey37 = NewKey(KeyLocationEnum.K, 297, 157, 20, 22, Resources.K);
            this.pictureBoxKey38 = NewKey(KeyLocationEnum.L, 327, 157, 21, 22, Resources.L);
            this.pictureBoxKey39 = NewKey(KeyLocationEnum.M, 282, 187, 20, 22, Resources.M);
            this.pictureBoxKey40 = NewKey(KeyLocationEnum.N, 251, 187, 20, 22, Resources.N);
            this.pictureBoxKey41 = NewKey(KeyLocationEnum.O, 320, 127, 20, 22, Resources.O);
            this.pictureBoxKey42 = NewKey(KeyLocationEnum.P, 350, 127, 20, 22, Resources.P);
            this.pictureBoxKey43 = NewKey(KeyLocationEnum.Q, 77, 127, 19, 22, Resources.Q);
            this.pictureBoxKey44 = NewKey(KeyLocationEnum.R, 169, 127, 19, 22, Resources.R);
            this.pictureBoxKey45 = NewKey(KeyLocationEnum.S, 114, 157, 20, 22, Resources.S);
            this.pictureBoxKey46 = NewKey(KeyLocationEnum.T, 198, 127, 20, 22, Resources.T);
            this.pictureBoxKey47 = NewKey(KeyLocationEnum.U, 259, 127, 20, 22, Resources.U);
            this.pictureBoxKey48 = NewKey(KeyLocationEnum.V, 190, 187, 21, 22, Resources.V);
            this.pictureBoxKey49 = NewKey(KeyLocationEnum.W, 107, 127, 21, 22, Resources.W);
            this.pictureBoxKey50 = NewKey(KeyLocationEnum.X, 129, 187, 21, 22, Resources.X);
            this.pictureBoxKey51 = NewKey(KeyLocationEnum.Y, 229, 127, 19, 22, Resources.Y);
            this.pictureBoxKey52 = NewKey(KeyLocationEnum.Z, 99, 187, 20, 22, Resources.Z);
            this.pictureBoxKey53 = NewKey(KeyLocationEnum.Oemtilde, 30, 97, 21, 22, Resources.tilde);
            this.pictureBoxKey54 = NewKey(KeyLocationEnum.OemMinus, 365, 97, 20, 22, Resources.minus);
            this.pictureBoxKey55 = NewKey(KeyLocationEnum.Oemplus, 397, 97, 19, 22, Resources.plus);
            this.pictureBoxKey56 = NewKey(KeyLocationEnum.Back, 426, 97, 51, 22, Resources.back);
            this.pictureBoxKey57 = NewKey(KeyLocationEnum.Tab, 30, 127, 36, 22, Resources.Tab);
            this.pictureBoxKey58 = NewKey(KeyLocationEnum.OemOpenBrackets, 381, 127, 21, 22, Resources.OpenBrackets);
            this.pictureBoxKey59 = NewKey(KeyLocationEnum.OemCloseBrackets, 411, 127, 20, 22, Resources.CloseBrackets);
            this.pictureBoxKey60 = NewKey(KeyLocationEnum.OemPipe, 442, 127, 35, 22, Resources.pipe);
            this.pictureBoxKey61 = NewKey(KeyLocationEnum.Capital, 29, 157, 45, 22, Resources.Caps);
            this.pictureBoxKey62 = NewKey(KeyLocationEnum.OemSemicolon, 358, 157, 21, 22, Resources.Semicolon);
            this.pictureBoxKey63 = NewKey(KeyLocationEnum.OemQuotes, 388, 157, 20, 22, Resources.quotes);
            this.pictureBoxKey64 = NewKey(KeyLocationEnum.Return, 418, 157, 59, 22, Resources.Return);
            this.pictureBoxKey65 = NewKey(KeyLocationEnum.LShiftKey, 30, 188, 59, 22, Resources.LShift);
            this.pictureBoxKey66 = NewKey(KeyLocationEnum.Oemcomma, 312, 187, 21, 22, Resources.comma);
            this.pictureBoxKey67 = NewKey(KeyLocationEnum.OemPeriod, 342, 187, 21, 22, Resources.period);
            this.pictureBoxKey68 = NewKey(KeyLocationEnum.OemQuestion, 373, 187, 21, 22, Resources.question);
            this.pictureBoxKey69 = NewKey(KeyLocationEnum.RShiftKey, 403, 187, 74, 22, Resources.RShift);
            this.pictureBoxKey70 = NewKey(KeyLocationEnum.LControlKey, 31, 218, 27, 22, Resources.LCtrl);
            this.pictureBoxKey71 = NewKey(KeyLocationEnum.LWin, 69, 218, 27, 22, Resources.lwin);
            this.pictureBoxKey72 = NewKey(KeyLocationEnum.LMenu, 107, 218, 27, 22, Resources.LAlt);
            this.pictureBoxKey73 = NewKey(KeyLocationEnum.Space, 145, 218, 179, 22, Resources.space);
            this.pictureBoxKey74 = NewKey(KeyLocationEnum.RMenu, 334, 218, 29, 22, Resources.RAlt);
            this.pictureBoxKey75 = NewKey(KeyLocationEnum.RWin, 372, 218, 29, 22, Resources.RWin);
            this.pictureBoxKey76 = NewKey(KeyLocationEnum.App, 410, 218, 29, 22, Resources.Fn);
            this.pictureBoxKey77 = NewKey(KeyLocationEnum.RControlKey, 448, 218, 29, 22, Resources.RCtrl);
            this.pictureBoxKey78 = NewKey(KeyLocationEnum.Insert, 492, 97, 20, 22, Resources.Insert);
            this.pictureBoxKey79 = NewKey(KeyLocationEnum.Home, 522, 97, 20, 22, Resources.Home);
            this.pictureBoxKey80 = NewKey(KeyLocationEnum.PageUp, 553, 97, 21, 22, Resources.Page_Up);
            this.pictureBoxKey81 = NewKey(KeyLocationEnum.Delete, 492, 127, 21, 22, Resources.Del);
            this.pictureBoxKey82 = NewKey(KeyLocationEnum.End, 522, 127, 21, 22, Resources.End);
            this.pictureBoxKey83 = NewKey(KeyLocationEnum.PageDown, 553, 127, 21, 22, Resources.Page_Down);
            this.pictureBoxKey84 = NewKey(KeyLocationEnum.Up, 522, 187, 21, 22, Resources.Up);
            this.pictureBoxKey85 = NewKey(KeyLocationEnum.Down, 522, 218, 21, 22, Resources.Down);
            this.pictureBoxKey86 = NewKey(KeyLocationEnum.Left, 492, 218, 21, 22, Resources.Left);
            this.pictureBoxKey87 = NewKey(KeyLocationEnum.Right, 553, 218, 21, 22, Resources.Right);
            this.pictureBoxKey88 = NewKey(KeyLocationEnum.NumLock, 588, 97, 21, 22, Resources.Num_Lock);
            this.pictureBoxKey89 = NewKey(KeyLocationEnum.Divide, 618, 97, 21, 22, Resources.Divide);
            this.pictureBoxKey90 = NewKey(KeyLocationEnum.Multiply, 649, 97, 21, 22, Resources.Multiply);
            this.pictureBoxKey91 = NewKey(KeyLocationEnum.Subtract, 679, 97, 21, 22, Resources.Subtract);
            this.pictureBoxKey92 = NewKey(KeyLocationEnum.Add, 679, 127, 21, 52, Resources.add);
            this.pictureBoxKey93 = NewKey(KeyLocationEnum.NumPadEnter, 679, 187, 21, 52, Resources.Enter);
            this.pictureBoxKey94 = NewKey(KeyLocationEnum.NumPad1, 588, 187, 21, 22, Resources.N1);
            this.pictureBoxKey95 = NewKey(KeyLocationEnum.NumPad2, 618, 187, 21, 22, Resources.N2);
            this.pictureBoxKey96 = NewKey(KeyLocationEnum.NumPad3, 649, 187, 21, 22, Resources.N3);
            this.pictureBoxKey97 = NewKey(KeyLocationEnum.NumPad4, 588, 157, 21, 22, Resources.N4);
            this.pictureBoxKey98 = NewKey(KeyLocationEnum.NumPad5, 618, 157, 21, 22, Resources.N5);
            this.pictureBoxKey99 = NewKey(KeyLocationEnum.NumPad6, 649, 157, 21, 22, Resources.N6);
            this.pictureBoxKey100 = NewKey(KeyLocationEnum.NumPad7, 588, 127, 21, 22, Resources.N7);
            this.pictureBoxKey101 = NewKey(KeyLocationEnum.NumPad8, 618, 127, 21, 22, Resources.N8);
            this.pictureBoxKey102 = NewKey(KeyLocationEnum.NumPad9, 649, 127, 21, 22, Resources.N9);
            this.pictureBoxKey103 = NewKey(KeyLocationEnum.NumPad0, 588, 218, 51, 22, Resources.N0);
            this.pictureBoxKey104 = NewKey(KeyLocationEnum.Decimal, 649, 218, 21, 22, Resources._decimal);
            // 
            // panelEx1：区域页签下拉出的按键表：键名、功能图标、功能、删除图标、键位（隐藏）
            // 
            this.panelEx1.BackColor = Color.FromArgb(45, 46, 50);
            this.panelEx1.Location = new Point(5, 0);
            this.panelEx1.Size = new Size(380, 250);
            this.panelEx1.Visible = false;
            this.panelEx1.Controls.Add(this.dataGridView2);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = Color.FromArgb(45, 46, 50);
            this.dataGridView2.BorderStyle = BorderStyle.None;
            this.dataGridView2.ColumnHeadersVisible = false;
            this.dataGridView2.DefaultCellStyle.BackColor = Color.FromArgb(45, 46, 50);
            this.dataGridView2.DefaultCellStyle.ForeColor = Color.White;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.ScrollBars = ScrollBars.Vertical;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewImageColumn2,
            this.dataGridViewTextBoxColumn4});
            this.dataGridViewTextBoxColumn2.Width = 70;
            this.dataGridViewImageColumn1.Width = 24;
            this.dataGridViewTextBoxColumn3.Width = 110;
            this.dataGridViewImageColumn2.Width = 24;
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridView2.CellClick += new DataGridViewCellEventHandler(this.KeyGrid_CellClick);
            // 
            // panel1：按键悬停时显示的键名和功能
            // 
            this.panel1.BackColor = Color.FromArgb(230, 45, 46, 50);
            this.panel1.Size = new Size(90, 40);
            this.panel1.Visible = false;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(0, 2);
            this.label7.Size = new Size(90, 18);
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.ForeColor = AppData.LABEL_ENTER_COLOR;
            this.label8.Location = new Point(0, 20);
            this.label8.Size = new Size(90, 18);
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // 按钮：恢复默认、导出、导入
            // 
            InitButton(this.commonButton1, 536, "恢复默认", this.OnClickRestDef);
            InitButton(this.commonButton2, 307, "导出改键", this.OnClickOutputKeySet);
            InitButton(this.commonButton3, 78, "导入改键", this.OnClickInputKeySet);
            // 
            // panelTab2：宏设置页，加载时嵌入 MacroDefine
            // 
            this.panelTab2.BackColor = Color.Transparent;
            this.panelTab2.Location = new Point(0, 50);
            this.panelTab2.Size = new Size(800, 430);
            this.panelTab2.Visible = false;
            // 
            // KeyChangeMKB600
            // 
            this.BackColor = Color.Black;
            this.BackgroundImage = Resources.背景_102;
            this.ClientSize = new Size(800, 480);
            this.Controls.Add(this.pictureBoxTab1);
            this.Controls.Add(this.pictureBoxTab2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelKeyChange);
            this.Controls.Add(this.panelTab2);
            this.Name = "KeyChangeMKB600";
            this.Text = "KeyChangeMKB600";
            this.Load += new System.EventHandler(this.KeyChangeMKB600_Load);
            this.VisibleChanged += new System.EventHandler(this.KeyChangeMKB600_VisibleChanged);
            this.VisibleChanged += new System.EventHandler(this.ReStartHookEng);
            this.FormClosing += new FormClosingEventHandler(this.KeyChangeMKB600_FormClosing);
            this.ResumeLayout(false);
        }

        private static void InitTab(PictureBox picture, Label caption, int x, string text)
        {
            picture.BackColor = Color.Transparent;
            picture.Location = new Point(x, 6);
            picture.Size = new Size(86, 42);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            picture.Controls.Add(caption);
            caption.BackColor = Color.Transparent;
            caption.ForeColor = AppData.LABEL_NORMAL_COLOR;
            caption.Font = new Font(caption.Font.FontFamily, 12f);
            caption.Location = new Point(6, 10);
            caption.Size = new Size(74, 22);
            caption.Text = text;
            caption.TextAlign = ContentAlignment.MiddleCenter;
        }

        private void InitArea(Label label, int x, string text, System.EventHandler click)
        {
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Font = new Font(label.Font.FontFamily, 11f);
            label.ForeColor = AppData.LABEL_NORMAL_COLOR;
            label.Location = new Point(x, 12);
            label.Text = text;
            label.Click += click;
            label.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            label.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
        }

        private static void InitButton(CommonButton button, int x, string text, CommonButton.CButtonClick click)
        {
            button.ButtonText = text;
            button.Location = new Point(x, 345);
            button.Size = new Size(163, 36);
            button.TextNormalColor = Color.FromArgb(86, 89, 101);
            button.TextSize = 14f;
            button.CommonButtonClick += click;
        }

        /// <summary>
        /// 键盘图上的一个按键：位置与 TKM600 键盘图相同；悬停显示功能，点击设置，按下时描边，有改键时画圆点
        /// </summary>
        private PictureBox NewKey(KeyLocationEnum key, int x, int y, int width, int height, Image image)
        {
            PictureBox picture = new PictureBox();
            picture.BackColor = Color.Transparent;
            picture.Image = image;
            picture.Location = new Point(x, y);
            picture.Size = new Size(width, height);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            picture.Tag = (int)key;
            picture.Click += new System.EventHandler(this.ChgBtnSet);
            picture.MouseEnter += new System.EventHandler(this.SetFuncState);
            picture.MouseLeave += new System.EventHandler(this.HideFuncPanel);
            picture.MouseDown += new MouseEventHandler(this.SetSelectdKey);
            picture.MouseUp += new MouseEventHandler(this.ClearSelectKey);
            picture.Paint += new PaintEventHandler(this.DrawSetState);
            this.panelKeyboard.Controls.Add(picture);
            return picture;
        }
    }
}

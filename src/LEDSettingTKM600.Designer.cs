namespace DeviceManage
{
    partial class LEDSettingTKM600
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::DeviceManage.LEDSettingTKM600));
            this.timer1 = new global::System.Windows.Forms.Timer(this.components);
            this.cbKeycapLed = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbArroundLed = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnKey = new global::DeviceManage.PanelNoFlicker();
            this.pnKeyCapColorPicker = new global::System.Windows.Forms.Panel();
            this.pnKeyCapColor = new global::System.Windows.Forms.Panel();
            this.pbKPColorBlack = new global::System.Windows.Forms.PictureBox();
            this.pbKPColorRed = new global::System.Windows.Forms.PictureBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.panel3 = new global::System.Windows.Forms.Panel();
            this.trackBarRedDepth = new global::DeviceManage.ColorSlider();
            this.trackBarKCBrightness = new global::DeviceManage.ColorSlider();
            this.trackBarKCTimes = new global::DeviceManage.ColorSlider();
            this.cbbKeyLedMode = new global::DeviceManage.Controls.ColorCommboBoxEx();
            this.lblLightKC = new global::System.Windows.Forms.Label();
            this.lblDarkKC = new global::System.Windows.Forms.Label();
            this.lblDeep = new global::System.Windows.Forms.Label();
            this.lblShallow = new global::System.Windows.Forms.Label();
            this.lblBrightnessKC = new global::System.Windows.Forms.Label();
            this.lblRedDepth = new global::System.Windows.Forms.Label();
            this.lblKCLedMode = new global::System.Windows.Forms.Label();
            this.lblSpeedKC = new global::System.Windows.Forms.Label();
            this.lblSlowKC = new global::System.Windows.Forms.Label();
            this.lblFastKC = new global::System.Windows.Forms.Label();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.rbCustomKCLedMode = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbFixKCLedMode = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label2 = new global::System.Windows.Forms.Label();
            this.btResetKeyLed = new global::DeviceManage.ButtonEx();
            this.btSaveKeyLed = new global::DeviceManage.ButtonEx();
            this.btLoadKeyLed = new global::DeviceManage.ButtonEx();
            this.pnKeyboard = new global::System.Windows.Forms.Panel();
            this.lblKeyTop = new global::System.Windows.Forms.Label();
            this.lblKeyLeft = new global::System.Windows.Forms.Label();
            this.lblKeyRight = new global::System.Windows.Forms.Label();
            this.lblKeyBottom = new global::System.Windows.Forms.Label();
            this.mkB600 = new global::DeviceManage.TKM600();
            this.pbArLed36 = new global::System.Windows.Forms.PictureBox();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.rbCustomArLedMode = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbFixArLedMode = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label1 = new global::System.Windows.Forms.Label();
            this.pbArLed1 = new global::System.Windows.Forms.PictureBox();
            this.pnArColorPicker = new global::System.Windows.Forms.Panel();
            this.pnCustomColor = new global::System.Windows.Forms.Panel();
            this.CustomeColor2 = new global::System.Windows.Forms.PictureBox();
            this.CustomeColor3 = new global::System.Windows.Forms.PictureBox();
            this.CustomeColor6 = new global::System.Windows.Forms.PictureBox();
            this.CustomeColor1 = new global::System.Windows.Forms.PictureBox();
            this.CustomeColor5 = new global::System.Windows.Forms.PictureBox();
            this.CustomeColor4 = new global::System.Windows.Forms.PictureBox();
            this.pnDefaultColor = new global::System.Windows.Forms.Panel();
            this.pbDefColor9 = new global::System.Windows.Forms.PictureBox();
            this.pbArroundOff = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor3 = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor1 = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor2 = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor4 = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor5 = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor8 = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor6 = new global::System.Windows.Forms.PictureBox();
            this.pbDefColor7 = new global::System.Windows.Forms.PictureBox();
            this.lblCustomeColor = new global::System.Windows.Forms.Label();
            this.lblDefaultColor = new global::System.Windows.Forms.Label();
            this.pbArLed16 = new global::System.Windows.Forms.PictureBox();
            this.btResetArLed = new global::DeviceManage.ButtonEx();
            this.pbArLed35 = new global::System.Windows.Forms.PictureBox();
            this.pnArLedMode = new global::System.Windows.Forms.Panel();
            this.trackBarArBrightness = new global::DeviceManage.ColorSlider();
            this.trackBarArTimes = new global::DeviceManage.ColorSlider();
            this.cbbArLedMode = new global::DeviceManage.Controls.ColorCommboBoxEx();
            this.lblArLight = new global::System.Windows.Forms.Label();
            this.lblArDark = new global::System.Windows.Forms.Label();
            this.lblFast = new global::System.Windows.Forms.Label();
            this.lblSlow = new global::System.Windows.Forms.Label();
            this.lblArBrightness = new global::System.Windows.Forms.Label();
            this.lblSpeed = new global::System.Windows.Forms.Label();
            this.lblArLedMode = new global::System.Windows.Forms.Label();
            this.pbArLed15 = new global::System.Windows.Forms.PictureBox();
            this.btSaveArLed = new global::DeviceManage.ButtonEx();
            this.pbArLed17 = new global::System.Windows.Forms.PictureBox();
            this.btLoadArLed = new global::DeviceManage.ButtonEx();
            this.pbArLed14 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed18 = new global::System.Windows.Forms.PictureBox();
            this.button1 = new global::System.Windows.Forms.Button();
            this.pbArLed13 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed19 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed3 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed4 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed12 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed28 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed20 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed27 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed5 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed11 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed29 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed21 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed26 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed34 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed6 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed10 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed30 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed22 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed25 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed33 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed2 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed9 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed7 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed23 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed31 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed32 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed24 = new global::System.Windows.Forms.PictureBox();
            this.pbArLed8 = new global::System.Windows.Forms.PictureBox();
            this.lblArRight = new global::System.Windows.Forms.Label();
            this.lblArBottom = new global::System.Windows.Forms.Label();
            this.lblArLeft = new global::System.Windows.Forms.Label();
            this.lblArTop = new global::System.Windows.Forms.Label();
            this.pnKey.SuspendLayout();
            this.pnKeyCapColorPicker.SuspendLayout();
            this.pnKeyCapColor.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbKPColorBlack)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbKPColorRed)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnKeyboard.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed36)).BeginInit();
            this.panel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed1)).BeginInit();
            this.pnArColorPicker.SuspendLayout();
            this.pnCustomColor.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor4)).BeginInit();
            this.pnDefaultColor.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArroundOff)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed16)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed35)).BeginInit();
            this.pnArLedMode.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed15)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed17)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed14)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed18)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed13)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed19)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed28)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed20)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed27)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed29)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed21)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed26)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed34)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed30)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed22)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed25)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed33)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed23)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed31)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed32)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed24)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed8)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
            // 
            // cbKeycapLed
            // 
            resources.ApplyResources(this.cbKeycapLed, "cbKeycapLed");
            this.cbKeycapLed.BackColor = global::System.Drawing.Color.Transparent;
            this.cbKeycapLed.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbKeycapLed.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.cbKeycapLed.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.cbKeycapLed.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbKeycapLed.FocusCuesEnabled = false;
            this.cbKeycapLed.Name = "cbKeycapLed";
            this.cbKeycapLed.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbKeycapLed.Tag = "1";
            this.cbKeycapLed.TextColor = global::System.Drawing.Color.White;
            this.cbKeycapLed.CheckedChanged += new global::System.EventHandler(this.cbKeycapLed_CheckedChanged);
            // 
            // cbArroundLed
            // 
            resources.ApplyResources(this.cbArroundLed, "cbArroundLed");
            this.cbArroundLed.BackColor = global::System.Drawing.Color.Transparent;
            this.cbArroundLed.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbArroundLed.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.cbArroundLed.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.cbArroundLed.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbArroundLed.Checked = true;
            this.cbArroundLed.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbArroundLed.CheckValue = "Y";
            this.cbArroundLed.FocusCuesEnabled = false;
            this.cbArroundLed.Name = "cbArroundLed";
            this.cbArroundLed.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbArroundLed.Tag = "1";
            this.cbArroundLed.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.cbArroundLed.CheckedChanged += new global::System.EventHandler(this.cbArroundLed_CheckedChanged);
            // 
            // pnKey
            // 
            resources.ApplyResources(this.pnKey, "pnKey");
            this.pnKey.BackColor = global::System.Drawing.Color.Transparent;
            this.pnKey.Controls.Add(this.pnKeyCapColorPicker);
            this.pnKey.Controls.Add(this.panel3);
            this.pnKey.Controls.Add(this.panel1);
            this.pnKey.Controls.Add(this.btResetKeyLed);
            this.pnKey.Controls.Add(this.btSaveKeyLed);
            this.pnKey.Controls.Add(this.btLoadKeyLed);
            this.pnKey.Controls.Add(this.pnKeyboard);
            this.pnKey.Name = "pnKey";
            this.pnKey.Click += new global::System.EventHandler(this.pnKey_Click);
            // 
            // pnKeyCapColorPicker
            // 
            resources.ApplyResources(this.pnKeyCapColorPicker, "pnKeyCapColorPicker");
            this.pnKeyCapColorPicker.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pnKeyCapColorPicker.Controls.Add(this.pnKeyCapColor);
            this.pnKeyCapColorPicker.Controls.Add(this.label4);
            this.pnKeyCapColorPicker.Name = "pnKeyCapColorPicker";
            // 
            // pnKeyCapColor
            // 
            resources.ApplyResources(this.pnKeyCapColor, "pnKeyCapColor");
            this.pnKeyCapColor.BackColor = global::System.Drawing.Color.Transparent;
            this.pnKeyCapColor.Controls.Add(this.pbKPColorBlack);
            this.pnKeyCapColor.Controls.Add(this.pbKPColorRed);
            this.pnKeyCapColor.Name = "pnKeyCapColor";
            // 
            // pbKPColorBlack
            // 
            resources.ApplyResources(this.pbKPColorBlack, "pbKPColorBlack");
            this.pbKPColorBlack.BackColor = global::System.Drawing.Color.Black;
            this.pbKPColorBlack.Name = "pbKPColorBlack";
            this.pbKPColorBlack.TabStop = false;
            this.pbKPColorBlack.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbKPColorBlack.Click += new global::System.EventHandler(this.pbKPColorBlack_Click);
            this.pbKPColorBlack.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbKPColorBlack.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbKPColorBlack.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbKPColorBlack.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbKPColorBlack.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbKPColorRed
            // 
            resources.ApplyResources(this.pbKPColorRed, "pbKPColorRed");
            this.pbKPColorRed.BackColor = global::System.Drawing.Color.Red;
            this.pbKPColorRed.Name = "pbKPColorRed";
            this.pbKPColorRed.TabStop = false;
            this.pbKPColorRed.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbKPColorRed.Click += new global::System.EventHandler(this.pbKPColorRed_Click);
            this.pbKPColorRed.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbKPColorRed.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbKPColorRed.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbKPColorRed.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbKPColorRed.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = global::System.Drawing.Color.Transparent;
            this.label4.ForeColor = global::System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panel3.Controls.Add(this.trackBarRedDepth);
            this.panel3.Controls.Add(this.trackBarKCBrightness);
            this.panel3.Controls.Add(this.trackBarKCTimes);
            this.panel3.Controls.Add(this.cbbKeyLedMode);
            this.panel3.Controls.Add(this.lblLightKC);
            this.panel3.Controls.Add(this.lblDarkKC);
            this.panel3.Controls.Add(this.lblDeep);
            this.panel3.Controls.Add(this.lblShallow);
            this.panel3.Controls.Add(this.lblBrightnessKC);
            this.panel3.Controls.Add(this.lblRedDepth);
            this.panel3.Controls.Add(this.lblKCLedMode);
            this.panel3.Controls.Add(this.lblSpeedKC);
            this.panel3.Controls.Add(this.lblSlowKC);
            this.panel3.Controls.Add(this.lblFastKC);
            this.panel3.Name = "panel3";
            // 
            // trackBarRedDepth
            // 
            resources.ApplyResources(this.trackBarRedDepth, "trackBarRedDepth");
            this.trackBarRedDepth.BackColor = global::System.Drawing.Color.Transparent;
            this.trackBarRedDepth.BarHeight = 8;
            this.trackBarRedDepth.BarInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.BarOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.BarPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.BorderRoundRectSize = new global::System.Drawing.Size(8, 8);
            this.trackBarRedDepth.ElapsedInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.ElapsedOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.LargeChange = ((uint)(10u));
            this.trackBarRedDepth.Maximum = 255;
            this.trackBarRedDepth.MouseEffects = false;
            this.trackBarRedDepth.Name = "trackBarRedDepth";
            this.trackBarRedDepth.SmallChange = ((uint)(1u));
            this.trackBarRedDepth.ThumbImage = global::DeviceManage.Properties.Resources.SliderThumb;
            this.trackBarRedDepth.ThumbInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.ThumbOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.ThumbPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarRedDepth.ThumbRoundRectSize = new global::System.Drawing.Size(2, 2);
            this.trackBarRedDepth.ThumbSize = 18;
            this.trackBarRedDepth.Value = 255;
            this.trackBarRedDepth.EnabledChanged += new global::System.EventHandler(this.trackBar_EnabledChanged);
            this.trackBarRedDepth.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.trackBarRedDepth.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.trackBarRedDepth_MouseUp);
            // 
            // trackBarKCBrightness
            // 
            resources.ApplyResources(this.trackBarKCBrightness, "trackBarKCBrightness");
            this.trackBarKCBrightness.BackColor = global::System.Drawing.Color.Transparent;
            this.trackBarKCBrightness.BarHeight = 8;
            this.trackBarKCBrightness.BarInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.BarOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.BarPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.BorderRoundRectSize = new global::System.Drawing.Size(8, 8);
            this.trackBarKCBrightness.ElapsedInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.ElapsedOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.LargeChange = ((uint)(10u));
            this.trackBarKCBrightness.Maximum = 4;
            this.trackBarKCBrightness.MouseEffects = false;
            this.trackBarKCBrightness.Name = "trackBarKCBrightness";
            this.trackBarKCBrightness.SmallChange = ((uint)(1u));
            this.trackBarKCBrightness.ThumbImage = global::DeviceManage.Properties.Resources.SliderThumb;
            this.trackBarKCBrightness.ThumbInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.ThumbOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.ThumbPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCBrightness.ThumbRoundRectSize = new global::System.Drawing.Size(2, 2);
            this.trackBarKCBrightness.ThumbSize = 18;
            this.trackBarKCBrightness.Value = 4;
            this.trackBarKCBrightness.EnabledChanged += new global::System.EventHandler(this.trackBar_EnabledChanged);
            this.trackBarKCBrightness.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.trackBarKCBrightness.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.trackBarKCBrightness_MouseUp);
            // 
            // trackBarKCTimes
            // 
            resources.ApplyResources(this.trackBarKCTimes, "trackBarKCTimes");
            this.trackBarKCTimes.BackColor = global::System.Drawing.Color.Transparent;
            this.trackBarKCTimes.BarHeight = 8;
            this.trackBarKCTimes.BarInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.BarOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.BarPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.BorderRoundRectSize = new global::System.Drawing.Size(8, 8);
            this.trackBarKCTimes.ElapsedInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.ElapsedOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.LargeChange = ((uint)(10u));
            this.trackBarKCTimes.Maximum = 10;
            this.trackBarKCTimes.Minimum = 1;
            this.trackBarKCTimes.MouseEffects = false;
            this.trackBarKCTimes.Name = "trackBarKCTimes";
            this.trackBarKCTimes.SmallChange = ((uint)(1u));
            this.trackBarKCTimes.ThumbImage = global::DeviceManage.Properties.Resources.SliderThumb;
            this.trackBarKCTimes.ThumbInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.ThumbOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.ThumbPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarKCTimes.ThumbRoundRectSize = new global::System.Drawing.Size(2, 2);
            this.trackBarKCTimes.ThumbSize = 18;
            this.trackBarKCTimes.Value = 10;
            this.trackBarKCTimes.EnabledChanged += new global::System.EventHandler(this.trackBar_EnabledChanged);
            this.trackBarKCTimes.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.trackBarKCTimes.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.trackBarKCTimes_MouseUp);
            // 
            // cbbKeyLedMode
            // 
            resources.ApplyResources(this.cbbKeyLedMode, "cbbKeyLedMode");
            this.cbbKeyLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.cbbKeyLedMode.BorderColor = global::System.Drawing.Color.White;
            this.cbbKeyLedMode.DataSource = null;
            this.cbbKeyLedMode.DisplayMember = "";
            this.cbbKeyLedMode.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKeyLedMode.Enable = true;
            this.cbbKeyLedMode.ListBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.cbbKeyLedMode.Name = "cbbKeyLedMode";
            this.cbbKeyLedMode.Radisu = 6;
            this.cbbKeyLedMode.RectColor = global::System.Drawing.Color.Transparent;
            this.cbbKeyLedMode.SelectedIndex = -1;
            this.cbbKeyLedMode.SelectedItem = null;
            this.cbbKeyLedMode.SelectedValue = null;
            this.cbbKeyLedMode.TextColor = global::System.Drawing.Color.White;
            this.cbbKeyLedMode.ThumbColor = global::System.Drawing.Color.Transparent;
            this.cbbKeyLedMode.TriangleColor = global::System.Drawing.Color.White;
            this.cbbKeyLedMode.ValueMember = "";
            this.cbbKeyLedMode.SelectedIndexChanged += new global::System.EventHandler(this.cbbKeyLedMode_SelectedIndexChanged);
            // 
            // lblLightKC
            // 
            resources.ApplyResources(this.lblLightKC, "lblLightKC");
            this.lblLightKC.BackColor = global::System.Drawing.Color.Transparent;
            this.lblLightKC.ForeColor = global::System.Drawing.Color.White;
            this.lblLightKC.Name = "lblLightKC";
            // 
            // lblDarkKC
            // 
            resources.ApplyResources(this.lblDarkKC, "lblDarkKC");
            this.lblDarkKC.BackColor = global::System.Drawing.Color.Transparent;
            this.lblDarkKC.ForeColor = global::System.Drawing.Color.White;
            this.lblDarkKC.Name = "lblDarkKC";
            // 
            // lblDeep
            // 
            resources.ApplyResources(this.lblDeep, "lblDeep");
            this.lblDeep.BackColor = global::System.Drawing.Color.Transparent;
            this.lblDeep.ForeColor = global::System.Drawing.Color.White;
            this.lblDeep.Name = "lblDeep";
            // 
            // lblShallow
            // 
            resources.ApplyResources(this.lblShallow, "lblShallow");
            this.lblShallow.BackColor = global::System.Drawing.Color.Transparent;
            this.lblShallow.ForeColor = global::System.Drawing.Color.White;
            this.lblShallow.Name = "lblShallow";
            // 
            // lblBrightnessKC
            // 
            resources.ApplyResources(this.lblBrightnessKC, "lblBrightnessKC");
            this.lblBrightnessKC.BackColor = global::System.Drawing.Color.Transparent;
            this.lblBrightnessKC.ForeColor = global::System.Drawing.Color.White;
            this.lblBrightnessKC.Name = "lblBrightnessKC";
            // 
            // lblRedDepth
            // 
            resources.ApplyResources(this.lblRedDepth, "lblRedDepth");
            this.lblRedDepth.BackColor = global::System.Drawing.Color.Transparent;
            this.lblRedDepth.ForeColor = global::System.Drawing.Color.White;
            this.lblRedDepth.Name = "lblRedDepth";
            // 
            // lblKCLedMode
            // 
            resources.ApplyResources(this.lblKCLedMode, "lblKCLedMode");
            this.lblKCLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.lblKCLedMode.ForeColor = global::System.Drawing.Color.White;
            this.lblKCLedMode.Name = "lblKCLedMode";
            // 
            // lblSpeedKC
            // 
            resources.ApplyResources(this.lblSpeedKC, "lblSpeedKC");
            this.lblSpeedKC.BackColor = global::System.Drawing.Color.Transparent;
            this.lblSpeedKC.ForeColor = global::System.Drawing.Color.White;
            this.lblSpeedKC.Name = "lblSpeedKC";
            // 
            // lblSlowKC
            // 
            resources.ApplyResources(this.lblSlowKC, "lblSlowKC");
            this.lblSlowKC.BackColor = global::System.Drawing.Color.Transparent;
            this.lblSlowKC.ForeColor = global::System.Drawing.Color.White;
            this.lblSlowKC.Name = "lblSlowKC";
            // 
            // lblFastKC
            // 
            resources.ApplyResources(this.lblFastKC, "lblFastKC");
            this.lblFastKC.BackColor = global::System.Drawing.Color.Transparent;
            this.lblFastKC.ForeColor = global::System.Drawing.Color.White;
            this.lblFastKC.Name = "lblFastKC";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panel1.Controls.Add(this.rbCustomKCLedMode);
            this.panel1.Controls.Add(this.rbFixKCLedMode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Name = "panel1";
            // 
            // rbCustomKCLedMode
            // 
            resources.ApplyResources(this.rbCustomKCLedMode, "rbCustomKCLedMode");
            this.rbCustomKCLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.rbCustomKCLedMode.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.rbCustomKCLedMode.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbCustomKCLedMode.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbCustomKCLedMode.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbCustomKCLedMode.FocusCuesEnabled = false;
            this.rbCustomKCLedMode.Name = "rbCustomKCLedMode";
            this.rbCustomKCLedMode.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbCustomKCLedMode.Tag = "1";
            this.rbCustomKCLedMode.TextColor = global::System.Drawing.Color.White;
            this.rbCustomKCLedMode.CheckedChanged += new global::System.EventHandler(this.rbCustomKCLedMode_CheckedChanged);
            // 
            // rbFixKCLedMode
            // 
            resources.ApplyResources(this.rbFixKCLedMode, "rbFixKCLedMode");
            this.rbFixKCLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.rbFixKCLedMode.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.rbFixKCLedMode.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbFixKCLedMode.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbFixKCLedMode.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFixKCLedMode.FocusCuesEnabled = false;
            this.rbFixKCLedMode.Name = "rbFixKCLedMode";
            this.rbFixKCLedMode.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFixKCLedMode.Tag = "1";
            this.rbFixKCLedMode.TextColor = global::System.Drawing.Color.White;
            this.rbFixKCLedMode.CheckedChanged += new global::System.EventHandler(this.rbFixKCLedMode_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = global::System.Drawing.Color.Transparent;
            this.label2.ForeColor = global::System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // btResetKeyLed
            // 
            resources.ApplyResources(this.btResetKeyLed, "btResetKeyLed");
            this.btResetKeyLed.BackColor = global::System.Drawing.Color.Transparent;
            this.btResetKeyLed.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetKeyLed.EnterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btResetKeyLed.FontColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetKeyLed.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetKeyLed.Name = "btResetKeyLed";
            this.btResetKeyLed.NormalColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetKeyLed.Radius = 2;
            this.btResetKeyLed.RectColor = global::System.Drawing.Color.Transparent;
            this.btResetKeyLed.TextSize = 11F;
            this.btResetKeyLed.CommonButtonClick += new global::System.EventHandler(this.btResetKeyLed_CommonButtonClick);
            // 
            // btSaveKeyLed
            // 
            resources.ApplyResources(this.btSaveKeyLed, "btSaveKeyLed");
            this.btSaveKeyLed.BackColor = global::System.Drawing.Color.Transparent;
            this.btSaveKeyLed.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveKeyLed.EnterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btSaveKeyLed.FontColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveKeyLed.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveKeyLed.Name = "btSaveKeyLed";
            this.btSaveKeyLed.NormalColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveKeyLed.Radius = 2;
            this.btSaveKeyLed.RectColor = global::System.Drawing.Color.Transparent;
            this.btSaveKeyLed.TextSize = 11F;
            this.btSaveKeyLed.CommonButtonClick += new global::System.EventHandler(this.btSaveKeyLed_CommonButtonClick);
            // 
            // btLoadKeyLed
            // 
            resources.ApplyResources(this.btLoadKeyLed, "btLoadKeyLed");
            this.btLoadKeyLed.BackColor = global::System.Drawing.Color.Transparent;
            this.btLoadKeyLed.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadKeyLed.EnterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btLoadKeyLed.FontColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadKeyLed.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadKeyLed.Name = "btLoadKeyLed";
            this.btLoadKeyLed.NormalColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadKeyLed.Radius = 2;
            this.btLoadKeyLed.RectColor = global::System.Drawing.Color.Transparent;
            this.btLoadKeyLed.TextSize = 11F;
            this.btLoadKeyLed.CommonButtonClick += new global::System.EventHandler(this.btLoadKeyLed_CommonButtonClick);
            // 
            // pnKeyboard
            // 
            resources.ApplyResources(this.pnKeyboard, "pnKeyboard");
            this.pnKeyboard.Controls.Add(this.lblKeyTop);
            this.pnKeyboard.Controls.Add(this.lblKeyLeft);
            this.pnKeyboard.Controls.Add(this.lblKeyRight);
            this.pnKeyboard.Controls.Add(this.lblKeyBottom);
            this.pnKeyboard.Controls.Add(this.mkB600);
            this.pnKeyboard.Name = "pnKeyboard";
            this.pnKeyboard.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnKeyboard_Paint);
            this.pnKeyboard.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pnKeyboard_MouseDown);
            this.pnKeyboard.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.pnKeyboard_MouseMove);
            this.pnKeyboard.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pnKeyboard_MouseUp);
            // 
            // lblKeyTop
            // 
            resources.ApplyResources(this.lblKeyTop, "lblKeyTop");
            this.lblKeyTop.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblKeyTop.Name = "lblKeyTop";
            // 
            // lblKeyLeft
            // 
            resources.ApplyResources(this.lblKeyLeft, "lblKeyLeft");
            this.lblKeyLeft.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblKeyLeft.Name = "lblKeyLeft";
            // 
            // lblKeyRight
            // 
            resources.ApplyResources(this.lblKeyRight, "lblKeyRight");
            this.lblKeyRight.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblKeyRight.Name = "lblKeyRight";
            // 
            // lblKeyBottom
            // 
            resources.ApplyResources(this.lblKeyBottom, "lblKeyBottom");
            this.lblKeyBottom.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblKeyBottom.Name = "lblKeyBottom";
            // 
            // mkB600
            // 
            resources.ApplyResources(this.mkB600, "mkB600");
            this.mkB600.BackColor = global::System.Drawing.Color.Transparent;
            this.mkB600.BackgroundImage = global::DeviceManage.Properties.Resources.tkm600无字;
            this.mkB600.Name = "mkB600";
            this.mkB600.KeyCapClickEvent += new global::System.EventHandler(this.mkB600_KeyCapClickEvent);
            this.mkB600.KeyCapMouseEnterEvent += new global::System.EventHandler(this.mkB600_KeyCapMouseEnterEvent);
            this.mkB600.KeyCapMouseLeaveEvent += new global::System.EventHandler(this.mkB600_KeyCapMouseLeaveEvent);
            this.mkB600.KeyCapPaintEvent += new global::System.Windows.Forms.PaintEventHandler(this.mkB600_KeyCapPaintEvent);
            this.mkB600.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.mkB600_MouseDown);
            this.mkB600.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.mkB600_MouseMove);
            this.mkB600.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.mkB600_MouseUp);
            // 
            // pbArLed36
            // 
            resources.ApplyResources(this.pbArLed36, "pbArLed36");
            this.pbArLed36.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed36.Name = "pbArLed36";
            this.pbArLed36.TabStop = false;
            this.pbArLed36.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed36.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panel2.Controls.Add(this.rbCustomArLedMode);
            this.panel2.Controls.Add(this.rbFixArLedMode);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // rbCustomArLedMode
            // 
            resources.ApplyResources(this.rbCustomArLedMode, "rbCustomArLedMode");
            this.rbCustomArLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.rbCustomArLedMode.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.rbCustomArLedMode.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbCustomArLedMode.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbCustomArLedMode.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbCustomArLedMode.FocusCuesEnabled = false;
            this.rbCustomArLedMode.Name = "rbCustomArLedMode";
            this.rbCustomArLedMode.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbCustomArLedMode.Tag = "1";
            this.rbCustomArLedMode.TextColor = global::System.Drawing.Color.White;
            this.rbCustomArLedMode.CheckedChanged += new global::System.EventHandler(this.rbCustomArLedMode_CheckedChanged);
            // 
            // rbFixArLedMode
            // 
            resources.ApplyResources(this.rbFixArLedMode, "rbFixArLedMode");
            this.rbFixArLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.rbFixArLedMode.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.rbFixArLedMode.CheckBoxImageChecked = global::DeviceManage.Properties.Resources.radiochecked;
            this.rbFixArLedMode.CheckBoxImageUnChecked = global::DeviceManage.Properties.Resources.radiouncheck;
            this.rbFixArLedMode.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFixArLedMode.FocusCuesEnabled = false;
            this.rbFixArLedMode.Name = "rbFixArLedMode";
            this.rbFixArLedMode.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFixArLedMode.Tag = "1";
            this.rbFixArLedMode.TextColor = global::System.Drawing.Color.White;
            this.rbFixArLedMode.CheckedChanged += new global::System.EventHandler(this.rbFixArLedMode_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = global::System.Drawing.Color.Transparent;
            this.label1.ForeColor = global::System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // pbArLed1
            // 
            resources.ApplyResources(this.pbArLed1, "pbArLed1");
            this.pbArLed1.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed1.Name = "pbArLed1";
            this.pbArLed1.TabStop = false;
            this.pbArLed1.Tag = "";
            this.pbArLed1.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed1.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pnArColorPicker
            // 
            resources.ApplyResources(this.pnArColorPicker, "pnArColorPicker");
            this.pnArColorPicker.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pnArColorPicker.Controls.Add(this.pnCustomColor);
            this.pnArColorPicker.Controls.Add(this.pnDefaultColor);
            this.pnArColorPicker.Controls.Add(this.lblCustomeColor);
            this.pnArColorPicker.Controls.Add(this.lblDefaultColor);
            this.pnArColorPicker.Name = "pnArColorPicker";
            // 
            // pnCustomColor
            // 
            resources.ApplyResources(this.pnCustomColor, "pnCustomColor");
            this.pnCustomColor.BackColor = global::System.Drawing.Color.Transparent;
            this.pnCustomColor.Controls.Add(this.CustomeColor2);
            this.pnCustomColor.Controls.Add(this.CustomeColor3);
            this.pnCustomColor.Controls.Add(this.CustomeColor6);
            this.pnCustomColor.Controls.Add(this.CustomeColor1);
            this.pnCustomColor.Controls.Add(this.CustomeColor5);
            this.pnCustomColor.Controls.Add(this.CustomeColor4);
            this.pnCustomColor.Name = "pnCustomColor";
            // 
            // CustomeColor2
            // 
            resources.ApplyResources(this.CustomeColor2, "CustomeColor2");
            this.CustomeColor2.BackColor = global::System.Drawing.Color.White;
            this.CustomeColor2.Name = "CustomeColor2";
            this.CustomeColor2.TabStop = false;
            this.CustomeColor2.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.CustomeColor2.Click += new global::System.EventHandler(this.pbCustomeColor_Click);
            this.CustomeColor2.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.CustomeColor2.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.CustomeColor2.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.CustomeColor2.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.CustomeColor2.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // CustomeColor3
            // 
            resources.ApplyResources(this.CustomeColor3, "CustomeColor3");
            this.CustomeColor3.BackColor = global::System.Drawing.Color.White;
            this.CustomeColor3.Name = "CustomeColor3";
            this.CustomeColor3.TabStop = false;
            this.CustomeColor3.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.CustomeColor3.Click += new global::System.EventHandler(this.pbCustomeColor_Click);
            this.CustomeColor3.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.CustomeColor3.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.CustomeColor3.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.CustomeColor3.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.CustomeColor3.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // CustomeColor6
            // 
            resources.ApplyResources(this.CustomeColor6, "CustomeColor6");
            this.CustomeColor6.BackColor = global::System.Drawing.Color.White;
            this.CustomeColor6.Image = global::DeviceManage.Properties.Resources.custom;
            this.CustomeColor6.Name = "CustomeColor6";
            this.CustomeColor6.TabStop = false;
            this.CustomeColor6.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.CustomeColor6.Click += new global::System.EventHandler(this.pbCustomeColor_Click);
            this.CustomeColor6.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.CustomeColor6.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.CustomeColor6.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.CustomeColor6.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.CustomeColor6.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // CustomeColor1
            // 
            resources.ApplyResources(this.CustomeColor1, "CustomeColor1");
            this.CustomeColor1.BackColor = global::System.Drawing.Color.White;
            this.CustomeColor1.Name = "CustomeColor1";
            this.CustomeColor1.TabStop = false;
            this.CustomeColor1.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.CustomeColor1.Click += new global::System.EventHandler(this.pbCustomeColor_Click);
            this.CustomeColor1.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.CustomeColor1.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.CustomeColor1.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.CustomeColor1.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.CustomeColor1.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // CustomeColor5
            // 
            resources.ApplyResources(this.CustomeColor5, "CustomeColor5");
            this.CustomeColor5.BackColor = global::System.Drawing.Color.White;
            this.CustomeColor5.Name = "CustomeColor5";
            this.CustomeColor5.TabStop = false;
            this.CustomeColor5.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.CustomeColor5.Click += new global::System.EventHandler(this.pbCustomeColor_Click);
            this.CustomeColor5.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.CustomeColor5.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.CustomeColor5.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.CustomeColor5.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.CustomeColor5.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // CustomeColor4
            // 
            resources.ApplyResources(this.CustomeColor4, "CustomeColor4");
            this.CustomeColor4.BackColor = global::System.Drawing.Color.White;
            this.CustomeColor4.Name = "CustomeColor4";
            this.CustomeColor4.TabStop = false;
            this.CustomeColor4.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.CustomeColor4.Click += new global::System.EventHandler(this.pbCustomeColor_Click);
            this.CustomeColor4.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.CustomeColor4.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.CustomeColor4.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.CustomeColor4.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.CustomeColor4.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pnDefaultColor
            // 
            resources.ApplyResources(this.pnDefaultColor, "pnDefaultColor");
            this.pnDefaultColor.BackColor = global::System.Drawing.Color.Transparent;
            this.pnDefaultColor.Controls.Add(this.pbDefColor9);
            this.pnDefaultColor.Controls.Add(this.pbArroundOff);
            this.pnDefaultColor.Controls.Add(this.pbDefColor3);
            this.pnDefaultColor.Controls.Add(this.pbDefColor1);
            this.pnDefaultColor.Controls.Add(this.pbDefColor2);
            this.pnDefaultColor.Controls.Add(this.pbDefColor4);
            this.pnDefaultColor.Controls.Add(this.pbDefColor5);
            this.pnDefaultColor.Controls.Add(this.pbDefColor8);
            this.pnDefaultColor.Controls.Add(this.pbDefColor6);
            this.pnDefaultColor.Controls.Add(this.pbDefColor7);
            this.pnDefaultColor.Name = "pnDefaultColor";
            // 
            // pbDefColor9
            // 
            resources.ApplyResources(this.pbDefColor9, "pbDefColor9");
            this.pbDefColor9.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(9)))), ((int)(((byte)(100)))));
            this.pbDefColor9.Name = "pbDefColor9";
            this.pbDefColor9.TabStop = false;
            this.pbDefColor9.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor9.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor9.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor9.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor9.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor9.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor9.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbArroundOff
            // 
            resources.ApplyResources(this.pbArroundOff, "pbArroundOff");
            this.pbArroundOff.BackColor = global::System.Drawing.Color.Black;
            this.pbArroundOff.Image = global::DeviceManage.Properties.Resources.ban;
            this.pbArroundOff.Name = "pbArroundOff";
            this.pbArroundOff.TabStop = false;
            this.pbArroundOff.Click += new global::System.EventHandler(this.pbArroundOff_Click);
            this.pbArroundOff.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbArroundOff.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbArroundOff.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbArroundOff.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbArroundOff.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor3
            // 
            resources.ApplyResources(this.pbDefColor3, "pbDefColor3");
            this.pbDefColor3.BackColor = global::System.Drawing.Color.Yellow;
            this.pbDefColor3.Name = "pbDefColor3";
            this.pbDefColor3.TabStop = false;
            this.pbDefColor3.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor3.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor3.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor3.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor3.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor3.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor3.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor1
            // 
            resources.ApplyResources(this.pbDefColor1, "pbDefColor1");
            this.pbDefColor1.BackColor = global::System.Drawing.Color.White;
            this.pbDefColor1.Name = "pbDefColor1";
            this.pbDefColor1.TabStop = false;
            this.pbDefColor1.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor1.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor1.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor1.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor1.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor1.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor1.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor2
            // 
            resources.ApplyResources(this.pbDefColor2, "pbDefColor2");
            this.pbDefColor2.BackColor = global::System.Drawing.Color.Red;
            this.pbDefColor2.Name = "pbDefColor2";
            this.pbDefColor2.TabStop = false;
            this.pbDefColor2.Tag = "";
            this.pbDefColor2.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor2.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor2.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor2.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor2.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor2.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor2.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor4
            // 
            resources.ApplyResources(this.pbDefColor4, "pbDefColor4");
            this.pbDefColor4.BackColor = global::System.Drawing.Color.Lime;
            this.pbDefColor4.Name = "pbDefColor4";
            this.pbDefColor4.TabStop = false;
            this.pbDefColor4.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor4.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor4.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor4.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor4.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor4.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor4.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor5
            // 
            resources.ApplyResources(this.pbDefColor5, "pbDefColor5");
            this.pbDefColor5.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(233)))));
            this.pbDefColor5.Name = "pbDefColor5";
            this.pbDefColor5.TabStop = false;
            this.pbDefColor5.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor5.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor5.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor5.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor5.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor5.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor5.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor8
            // 
            resources.ApplyResources(this.pbDefColor8, "pbDefColor8");
            this.pbDefColor8.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(0)))), ((int)(((byte)(79)))));
            this.pbDefColor8.Name = "pbDefColor8";
            this.pbDefColor8.TabStop = false;
            this.pbDefColor8.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor8.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor8.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor8.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor8.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor8.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor8.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor6
            // 
            resources.ApplyResources(this.pbDefColor6, "pbDefColor6");
            this.pbDefColor6.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(25)))), ((int)(((byte)(134)))));
            this.pbDefColor6.Name = "pbDefColor6";
            this.pbDefColor6.TabStop = false;
            this.pbDefColor6.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor6.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor6.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor6.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor6.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor6.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor6.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // pbDefColor7
            // 
            resources.ApplyResources(this.pbDefColor7, "pbDefColor7");
            this.pbDefColor7.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(104)))), ((int)(((byte)(162)))));
            this.pbDefColor7.Name = "pbDefColor7";
            this.pbDefColor7.TabStop = false;
            this.pbDefColor7.EnabledChanged += new global::System.EventHandler(this.pbColor_EnabledChanged);
            this.pbDefColor7.Click += new global::System.EventHandler(this.pbDefColor_Click);
            this.pbDefColor7.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbDefColor7.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseDown);
            this.pbDefColor7.MouseEnter += new global::System.EventHandler(this.pbArColor_MouseEnter);
            this.pbDefColor7.MouseLeave += new global::System.EventHandler(this.pbArColor_MouseLeave);
            this.pbDefColor7.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pbArColor_MouseUp);
            // 
            // lblCustomeColor
            // 
            resources.ApplyResources(this.lblCustomeColor, "lblCustomeColor");
            this.lblCustomeColor.BackColor = global::System.Drawing.Color.Transparent;
            this.lblCustomeColor.ForeColor = global::System.Drawing.Color.White;
            this.lblCustomeColor.Name = "lblCustomeColor";
            // 
            // lblDefaultColor
            // 
            resources.ApplyResources(this.lblDefaultColor, "lblDefaultColor");
            this.lblDefaultColor.BackColor = global::System.Drawing.Color.Transparent;
            this.lblDefaultColor.ForeColor = global::System.Drawing.Color.White;
            this.lblDefaultColor.Name = "lblDefaultColor";
            // 
            // pbArLed16
            // 
            resources.ApplyResources(this.pbArLed16, "pbArLed16");
            this.pbArLed16.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed16.Name = "pbArLed16";
            this.pbArLed16.TabStop = false;
            this.pbArLed16.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed16.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // btResetArLed
            // 
            resources.ApplyResources(this.btResetArLed, "btResetArLed");
            this.btResetArLed.BackColor = global::System.Drawing.Color.Transparent;
            this.btResetArLed.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetArLed.EnterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btResetArLed.FontColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetArLed.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetArLed.Name = "btResetArLed";
            this.btResetArLed.NormalColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btResetArLed.Radius = 2;
            this.btResetArLed.RectColor = global::System.Drawing.Color.Transparent;
            this.btResetArLed.TextSize = 11F;
            this.btResetArLed.CommonButtonClick += new global::System.EventHandler(this.btResetArLed_CommonButtonClick);
            // 
            // pbArLed35
            // 
            resources.ApplyResources(this.pbArLed35, "pbArLed35");
            this.pbArLed35.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed35.Name = "pbArLed35";
            this.pbArLed35.TabStop = false;
            this.pbArLed35.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed35.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pnArLedMode
            // 
            resources.ApplyResources(this.pnArLedMode, "pnArLedMode");
            this.pnArLedMode.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pnArLedMode.Controls.Add(this.trackBarArBrightness);
            this.pnArLedMode.Controls.Add(this.trackBarArTimes);
            this.pnArLedMode.Controls.Add(this.cbbArLedMode);
            this.pnArLedMode.Controls.Add(this.lblArLight);
            this.pnArLedMode.Controls.Add(this.lblArDark);
            this.pnArLedMode.Controls.Add(this.lblFast);
            this.pnArLedMode.Controls.Add(this.lblSlow);
            this.pnArLedMode.Controls.Add(this.lblArBrightness);
            this.pnArLedMode.Controls.Add(this.lblSpeed);
            this.pnArLedMode.Controls.Add(this.lblArLedMode);
            this.pnArLedMode.Name = "pnArLedMode";
            // 
            // trackBarArBrightness
            // 
            resources.ApplyResources(this.trackBarArBrightness, "trackBarArBrightness");
            this.trackBarArBrightness.BackColor = global::System.Drawing.Color.Transparent;
            this.trackBarArBrightness.BarHeight = 8;
            this.trackBarArBrightness.BarInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.BarOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.BarPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.BorderRoundRectSize = new global::System.Drawing.Size(8, 8);
            this.trackBarArBrightness.ElapsedInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.ElapsedOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.LargeChange = ((uint)(10u));
            this.trackBarArBrightness.Maximum = 4;
            this.trackBarArBrightness.MouseEffects = false;
            this.trackBarArBrightness.Name = "trackBarArBrightness";
            this.trackBarArBrightness.SmallChange = ((uint)(1u));
            this.trackBarArBrightness.ThumbImage = global::DeviceManage.Properties.Resources.SliderThumb;
            this.trackBarArBrightness.ThumbInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.ThumbOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.ThumbPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArBrightness.ThumbRoundRectSize = new global::System.Drawing.Size(2, 2);
            this.trackBarArBrightness.ThumbSize = 18;
            this.trackBarArBrightness.Value = 4;
            this.trackBarArBrightness.EnabledChanged += new global::System.EventHandler(this.trackBar_EnabledChanged);
            this.trackBarArBrightness.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.trackBarArBrightness.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.trackBarArBrightness_MouseUp);
            // 
            // trackBarArTimes
            // 
            resources.ApplyResources(this.trackBarArTimes, "trackBarArTimes");
            this.trackBarArTimes.BackColor = global::System.Drawing.Color.Transparent;
            this.trackBarArTimes.BarHeight = 8;
            this.trackBarArTimes.BarInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.BarOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.BarPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.BorderRoundRectSize = new global::System.Drawing.Size(8, 8);
            this.trackBarArTimes.ElapsedInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.ElapsedOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.LargeChange = ((uint)(10u));
            this.trackBarArTimes.Maximum = 10;
            this.trackBarArTimes.Minimum = 1;
            this.trackBarArTimes.MouseEffects = false;
            this.trackBarArTimes.Name = "trackBarArTimes";
            this.trackBarArTimes.SmallChange = ((uint)(1u));
            this.trackBarArTimes.ThumbImage = global::DeviceManage.Properties.Resources.SliderThumb;
            this.trackBarArTimes.ThumbInnerColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.ThumbOuterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.ThumbPenColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.trackBarArTimes.ThumbRoundRectSize = new global::System.Drawing.Size(2, 2);
            this.trackBarArTimes.ThumbSize = 18;
            this.trackBarArTimes.Value = 10;
            this.trackBarArTimes.EnabledChanged += new global::System.EventHandler(this.trackBar_EnabledChanged);
            this.trackBarArTimes.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.trackBarArTimes.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.trackBarArTimes_MouseUp);
            // 
            // cbbArLedMode
            // 
            resources.ApplyResources(this.cbbArLedMode, "cbbArLedMode");
            this.cbbArLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.cbbArLedMode.BorderColor = global::System.Drawing.Color.White;
            this.cbbArLedMode.DataSource = null;
            this.cbbArLedMode.DisplayMember = "";
            this.cbbArLedMode.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbArLedMode.Enable = true;
            this.cbbArLedMode.ListBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.cbbArLedMode.Name = "cbbArLedMode";
            this.cbbArLedMode.Radisu = 6;
            this.cbbArLedMode.RectColor = global::System.Drawing.Color.Transparent;
            this.cbbArLedMode.SelectedIndex = -1;
            this.cbbArLedMode.SelectedItem = null;
            this.cbbArLedMode.SelectedValue = null;
            this.cbbArLedMode.TextColor = global::System.Drawing.Color.White;
            this.cbbArLedMode.ThumbColor = global::System.Drawing.Color.Transparent;
            this.cbbArLedMode.TriangleColor = global::System.Drawing.Color.White;
            this.cbbArLedMode.ValueMember = "";
            this.cbbArLedMode.SelectedIndexChanged += new global::System.EventHandler(this.cbbArLedMode_SelectedIndexChanged);
            // 
            // lblArLight
            // 
            resources.ApplyResources(this.lblArLight, "lblArLight");
            this.lblArLight.BackColor = global::System.Drawing.Color.Transparent;
            this.lblArLight.ForeColor = global::System.Drawing.Color.White;
            this.lblArLight.Name = "lblArLight";
            // 
            // lblArDark
            // 
            resources.ApplyResources(this.lblArDark, "lblArDark");
            this.lblArDark.BackColor = global::System.Drawing.Color.Transparent;
            this.lblArDark.ForeColor = global::System.Drawing.Color.White;
            this.lblArDark.Name = "lblArDark";
            // 
            // lblFast
            // 
            resources.ApplyResources(this.lblFast, "lblFast");
            this.lblFast.BackColor = global::System.Drawing.Color.Transparent;
            this.lblFast.ForeColor = global::System.Drawing.Color.White;
            this.lblFast.Name = "lblFast";
            // 
            // lblSlow
            // 
            resources.ApplyResources(this.lblSlow, "lblSlow");
            this.lblSlow.BackColor = global::System.Drawing.Color.Transparent;
            this.lblSlow.ForeColor = global::System.Drawing.Color.White;
            this.lblSlow.Name = "lblSlow";
            // 
            // lblArBrightness
            // 
            resources.ApplyResources(this.lblArBrightness, "lblArBrightness");
            this.lblArBrightness.BackColor = global::System.Drawing.Color.Transparent;
            this.lblArBrightness.ForeColor = global::System.Drawing.Color.White;
            this.lblArBrightness.Name = "lblArBrightness";
            // 
            // lblSpeed
            // 
            resources.ApplyResources(this.lblSpeed, "lblSpeed");
            this.lblSpeed.BackColor = global::System.Drawing.Color.Transparent;
            this.lblSpeed.ForeColor = global::System.Drawing.Color.White;
            this.lblSpeed.Name = "lblSpeed";
            // 
            // lblArLedMode
            // 
            resources.ApplyResources(this.lblArLedMode, "lblArLedMode");
            this.lblArLedMode.BackColor = global::System.Drawing.Color.Transparent;
            this.lblArLedMode.ForeColor = global::System.Drawing.Color.White;
            this.lblArLedMode.Name = "lblArLedMode";
            // 
            // pbArLed15
            // 
            resources.ApplyResources(this.pbArLed15, "pbArLed15");
            this.pbArLed15.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed15.Name = "pbArLed15";
            this.pbArLed15.TabStop = false;
            this.pbArLed15.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed15.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // btSaveArLed
            // 
            resources.ApplyResources(this.btSaveArLed, "btSaveArLed");
            this.btSaveArLed.BackColor = global::System.Drawing.Color.Transparent;
            this.btSaveArLed.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveArLed.EnterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btSaveArLed.FontColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveArLed.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveArLed.Name = "btSaveArLed";
            this.btSaveArLed.NormalColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btSaveArLed.Radius = 2;
            this.btSaveArLed.RectColor = global::System.Drawing.Color.Transparent;
            this.btSaveArLed.TextSize = 11F;
            this.btSaveArLed.CommonButtonClick += new global::System.EventHandler(this.btSaveArLed_CommonButtonClick);
            // 
            // pbArLed17
            // 
            resources.ApplyResources(this.pbArLed17, "pbArLed17");
            this.pbArLed17.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed17.Name = "pbArLed17";
            this.pbArLed17.TabStop = false;
            this.pbArLed17.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed17.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // btLoadArLed
            // 
            resources.ApplyResources(this.btLoadArLed, "btLoadArLed");
            this.btLoadArLed.BackColor = global::System.Drawing.Color.Transparent;
            this.btLoadArLed.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadArLed.EnterColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.btLoadArLed.FontColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadArLed.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadArLed.Name = "btLoadArLed";
            this.btLoadArLed.NormalColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.btLoadArLed.Radius = 2;
            this.btLoadArLed.RectColor = global::System.Drawing.Color.Transparent;
            this.btLoadArLed.TextSize = 11F;
            this.btLoadArLed.CommonButtonClick += new global::System.EventHandler(this.btLoadArLed_CommonButtonClick);
            // 
            // pbArLed14
            // 
            resources.ApplyResources(this.pbArLed14, "pbArLed14");
            this.pbArLed14.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed14.Name = "pbArLed14";
            this.pbArLed14.TabStop = false;
            this.pbArLed14.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed14.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed18
            // 
            resources.ApplyResources(this.pbArLed18, "pbArLed18");
            this.pbArLed18.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed18.Name = "pbArLed18";
            this.pbArLed18.TabStop = false;
            this.pbArLed18.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed18.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // pbArLed13
            // 
            resources.ApplyResources(this.pbArLed13, "pbArLed13");
            this.pbArLed13.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed13.Name = "pbArLed13";
            this.pbArLed13.TabStop = false;
            this.pbArLed13.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed13.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed19
            // 
            resources.ApplyResources(this.pbArLed19, "pbArLed19");
            this.pbArLed19.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed19.Name = "pbArLed19";
            this.pbArLed19.TabStop = false;
            this.pbArLed19.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed19.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed3
            // 
            resources.ApplyResources(this.pbArLed3, "pbArLed3");
            this.pbArLed3.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed3.Name = "pbArLed3";
            this.pbArLed3.TabStop = false;
            this.pbArLed3.Tag = "";
            this.pbArLed3.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed3.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed4
            // 
            resources.ApplyResources(this.pbArLed4, "pbArLed4");
            this.pbArLed4.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed4.Name = "pbArLed4";
            this.pbArLed4.TabStop = false;
            this.pbArLed4.Tag = "";
            this.pbArLed4.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed4.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed12
            // 
            resources.ApplyResources(this.pbArLed12, "pbArLed12");
            this.pbArLed12.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed12.Name = "pbArLed12";
            this.pbArLed12.TabStop = false;
            this.pbArLed12.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed12.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed28
            // 
            resources.ApplyResources(this.pbArLed28, "pbArLed28");
            this.pbArLed28.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed28.Name = "pbArLed28";
            this.pbArLed28.TabStop = false;
            this.pbArLed28.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed28.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed20
            // 
            resources.ApplyResources(this.pbArLed20, "pbArLed20");
            this.pbArLed20.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed20.Name = "pbArLed20";
            this.pbArLed20.TabStop = false;
            this.pbArLed20.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed20.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed27
            // 
            resources.ApplyResources(this.pbArLed27, "pbArLed27");
            this.pbArLed27.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed27.Name = "pbArLed27";
            this.pbArLed27.TabStop = false;
            this.pbArLed27.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed27.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed5
            // 
            resources.ApplyResources(this.pbArLed5, "pbArLed5");
            this.pbArLed5.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed5.Name = "pbArLed5";
            this.pbArLed5.TabStop = false;
            this.pbArLed5.Tag = "";
            this.pbArLed5.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed5.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed11
            // 
            resources.ApplyResources(this.pbArLed11, "pbArLed11");
            this.pbArLed11.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed11.Name = "pbArLed11";
            this.pbArLed11.TabStop = false;
            this.pbArLed11.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed11.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed29
            // 
            resources.ApplyResources(this.pbArLed29, "pbArLed29");
            this.pbArLed29.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed29.Name = "pbArLed29";
            this.pbArLed29.TabStop = false;
            this.pbArLed29.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed29.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed21
            // 
            resources.ApplyResources(this.pbArLed21, "pbArLed21");
            this.pbArLed21.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed21.Name = "pbArLed21";
            this.pbArLed21.TabStop = false;
            this.pbArLed21.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed21.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed26
            // 
            resources.ApplyResources(this.pbArLed26, "pbArLed26");
            this.pbArLed26.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed26.Name = "pbArLed26";
            this.pbArLed26.TabStop = false;
            this.pbArLed26.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed26.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed34
            // 
            resources.ApplyResources(this.pbArLed34, "pbArLed34");
            this.pbArLed34.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed34.Name = "pbArLed34";
            this.pbArLed34.TabStop = false;
            this.pbArLed34.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed34.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed6
            // 
            resources.ApplyResources(this.pbArLed6, "pbArLed6");
            this.pbArLed6.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed6.Name = "pbArLed6";
            this.pbArLed6.TabStop = false;
            this.pbArLed6.Tag = "";
            this.pbArLed6.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed6.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed10
            // 
            resources.ApplyResources(this.pbArLed10, "pbArLed10");
            this.pbArLed10.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed10.Name = "pbArLed10";
            this.pbArLed10.TabStop = false;
            this.pbArLed10.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed10.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed30
            // 
            resources.ApplyResources(this.pbArLed30, "pbArLed30");
            this.pbArLed30.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed30.Name = "pbArLed30";
            this.pbArLed30.TabStop = false;
            this.pbArLed30.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed30.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed22
            // 
            resources.ApplyResources(this.pbArLed22, "pbArLed22");
            this.pbArLed22.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed22.Name = "pbArLed22";
            this.pbArLed22.TabStop = false;
            this.pbArLed22.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed22.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed25
            // 
            resources.ApplyResources(this.pbArLed25, "pbArLed25");
            this.pbArLed25.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed25.Name = "pbArLed25";
            this.pbArLed25.TabStop = false;
            this.pbArLed25.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed25.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed33
            // 
            resources.ApplyResources(this.pbArLed33, "pbArLed33");
            this.pbArLed33.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed33.Name = "pbArLed33";
            this.pbArLed33.TabStop = false;
            this.pbArLed33.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed33.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed2
            // 
            resources.ApplyResources(this.pbArLed2, "pbArLed2");
            this.pbArLed2.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed2.Name = "pbArLed2";
            this.pbArLed2.TabStop = false;
            this.pbArLed2.Tag = "";
            this.pbArLed2.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed2.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed9
            // 
            resources.ApplyResources(this.pbArLed9, "pbArLed9");
            this.pbArLed9.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed9.Name = "pbArLed9";
            this.pbArLed9.TabStop = false;
            this.pbArLed9.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed9.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed7
            // 
            resources.ApplyResources(this.pbArLed7, "pbArLed7");
            this.pbArLed7.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed7.Name = "pbArLed7";
            this.pbArLed7.TabStop = false;
            this.pbArLed7.Tag = "";
            this.pbArLed7.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed7.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed23
            // 
            resources.ApplyResources(this.pbArLed23, "pbArLed23");
            this.pbArLed23.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed23.Name = "pbArLed23";
            this.pbArLed23.TabStop = false;
            this.pbArLed23.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed23.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed31
            // 
            resources.ApplyResources(this.pbArLed31, "pbArLed31");
            this.pbArLed31.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed31.Name = "pbArLed31";
            this.pbArLed31.TabStop = false;
            this.pbArLed31.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed31.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed32
            // 
            resources.ApplyResources(this.pbArLed32, "pbArLed32");
            this.pbArLed32.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed32.Name = "pbArLed32";
            this.pbArLed32.TabStop = false;
            this.pbArLed32.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed32.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed24
            // 
            resources.ApplyResources(this.pbArLed24, "pbArLed24");
            this.pbArLed24.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed24.Name = "pbArLed24";
            this.pbArLed24.TabStop = false;
            this.pbArLed24.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed24.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // pbArLed8
            // 
            resources.ApplyResources(this.pbArLed8, "pbArLed8");
            this.pbArLed8.BackColor = global::System.Drawing.Color.Transparent;
            this.pbArLed8.Name = "pbArLed8";
            this.pbArLed8.TabStop = false;
            this.pbArLed8.Click += new global::System.EventHandler(this.pbArLed_Click);
            this.pbArLed8.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pbArLed_Paint);
            // 
            // lblArRight
            // 
            resources.ApplyResources(this.lblArRight, "lblArRight");
            this.lblArRight.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblArRight.Name = "lblArRight";
            // 
            // lblArBottom
            // 
            resources.ApplyResources(this.lblArBottom, "lblArBottom");
            this.lblArBottom.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblArBottom.Name = "lblArBottom";
            // 
            // lblArLeft
            // 
            resources.ApplyResources(this.lblArLeft, "lblArLeft");
            this.lblArLeft.BackColor = global::System.Drawing.Color.Transparent;
            this.lblArLeft.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblArLeft.Name = "lblArLeft";
            // 
            // lblArTop
            // 
            resources.ApplyResources(this.lblArTop, "lblArTop");
            this.lblArTop.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblArTop.Name = "lblArTop";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.Black;
            this.Controls.Add(this.cbKeycapLed);
            this.Controls.Add(this.cbArroundLed);
            this.Controls.Add(this.pnKey);
            this.Controls.Add(this.pbArLed36);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pbArLed1);
            this.Controls.Add(this.pnArColorPicker);
            this.Controls.Add(this.pbArLed16);
            this.Controls.Add(this.btResetArLed);
            this.Controls.Add(this.pbArLed35);
            this.Controls.Add(this.pnArLedMode);
            this.Controls.Add(this.pbArLed15);
            this.Controls.Add(this.btSaveArLed);
            this.Controls.Add(this.pbArLed17);
            this.Controls.Add(this.btLoadArLed);
            this.Controls.Add(this.pbArLed14);
            this.Controls.Add(this.pbArLed18);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pbArLed13);
            this.Controls.Add(this.pbArLed19);
            this.Controls.Add(this.pbArLed3);
            this.Controls.Add(this.pbArLed4);
            this.Controls.Add(this.pbArLed12);
            this.Controls.Add(this.pbArLed28);
            this.Controls.Add(this.pbArLed20);
            this.Controls.Add(this.pbArLed27);
            this.Controls.Add(this.pbArLed5);
            this.Controls.Add(this.pbArLed11);
            this.Controls.Add(this.pbArLed29);
            this.Controls.Add(this.pbArLed21);
            this.Controls.Add(this.pbArLed26);
            this.Controls.Add(this.pbArLed34);
            this.Controls.Add(this.pbArLed6);
            this.Controls.Add(this.pbArLed10);
            this.Controls.Add(this.pbArLed30);
            this.Controls.Add(this.pbArLed22);
            this.Controls.Add(this.pbArLed25);
            this.Controls.Add(this.pbArLed33);
            this.Controls.Add(this.pbArLed2);
            this.Controls.Add(this.pbArLed9);
            this.Controls.Add(this.pbArLed7);
            this.Controls.Add(this.pbArLed23);
            this.Controls.Add(this.pbArLed31);
            this.Controls.Add(this.pbArLed32);
            this.Controls.Add(this.pbArLed24);
            this.Controls.Add(this.pbArLed8);
            this.Controls.Add(this.lblArRight);
            this.Controls.Add(this.lblArBottom);
            this.Controls.Add(this.lblArLeft);
            this.Controls.Add(this.lblArTop);
            this.Name = "LEDSettingTKM600";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.LEDSettingTKM600_FormClosing);
            this.VisibleChanged += new global::System.EventHandler(this.LEDSettingTKM600_VisibleChanged);
            this.Click += new global::System.EventHandler(this.LEDSettingTKM600_Click);
            this.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.pnArLed_MouseDown);
            this.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.pnArLed_MouseMove);
            this.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.pnArLed_MouseUp);
            this.pnKey.ResumeLayout(false);
            this.pnKeyCapColorPicker.ResumeLayout(false);
            this.pnKeyCapColorPicker.PerformLayout();
            this.pnKeyCapColor.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbKPColorBlack)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbKPColorRed)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnKeyboard.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed36)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed1)).EndInit();
            this.pnArColorPicker.ResumeLayout(false);
            this.pnArColorPicker.PerformLayout();
            this.pnCustomColor.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CustomeColor4)).EndInit();
            this.pnDefaultColor.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArroundOff)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbDefColor7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed16)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed35)).EndInit();
            this.pnArLedMode.ResumeLayout(false);
            this.pnArLedMode.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed15)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed17)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed14)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed18)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed13)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed19)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed28)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed20)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed27)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed29)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed21)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed26)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed34)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed30)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed22)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed25)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed33)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed23)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed31)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed32)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed24)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbArLed8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace DeviceManage
{
    partial class TKM600
    { 
        private void InitializeComponent()
        {
            this.keyLWin = new System.Windows.Forms.PictureBox();
            this.keyLCtrl = new System.Windows.Forms.PictureBox();
            this.keyLAlt = new System.Windows.Forms.PictureBox();
            this.keyRAlt = new System.Windows.Forms.PictureBox();
            this.keyRWin = new System.Windows.Forms.PictureBox();
            this.keyFn = new System.Windows.Forms.PictureBox();
            this.keyRCtrl = new System.Windows.Forms.PictureBox();
            this.keyEsc = new System.Windows.Forms.PictureBox();
            this.keyF1 = new System.Windows.Forms.PictureBox();
            this.keyF2 = new System.Windows.Forms.PictureBox();
            this.keyF3 = new System.Windows.Forms.PictureBox();
            this.keyF4 = new System.Windows.Forms.PictureBox();
            this.keyF5 = new System.Windows.Forms.PictureBox();
            this.keyF6 = new System.Windows.Forms.PictureBox();
            this.keyF7 = new System.Windows.Forms.PictureBox();
            this.keyF8 = new System.Windows.Forms.PictureBox();
            this.keyF9 = new System.Windows.Forms.PictureBox();
            this.keyF10 = new System.Windows.Forms.PictureBox();
            this.keyF11 = new System.Windows.Forms.PictureBox();
            this.keyF12 = new System.Windows.Forms.PictureBox();
            this.keyPrintScreen = new System.Windows.Forms.PictureBox();
            this.keyScroll = new System.Windows.Forms.PictureBox();
            this.keyPause = new System.Windows.Forms.PictureBox();
            this.keyBack = new System.Windows.Forms.PictureBox();
            this.keyPlus = new System.Windows.Forms.PictureBox();
            this.keyMinus = new System.Windows.Forms.PictureBox();
            this.keyD0 = new System.Windows.Forms.PictureBox();
            this.keyD9 = new System.Windows.Forms.PictureBox();
            this.keyD8 = new System.Windows.Forms.PictureBox();
            this.keyD7 = new System.Windows.Forms.PictureBox();
            this.keyD6 = new System.Windows.Forms.PictureBox();
            this.keyD5 = new System.Windows.Forms.PictureBox();
            this.keyD4 = new System.Windows.Forms.PictureBox();
            this.keyD3 = new System.Windows.Forms.PictureBox();
            this.keyD2 = new System.Windows.Forms.PictureBox();
            this.keyD1 = new System.Windows.Forms.PictureBox();
            this.keyTilde = new System.Windows.Forms.PictureBox();
            this.keyPageUp = new System.Windows.Forms.PictureBox();
            this.keyHome = new System.Windows.Forms.PictureBox();
            this.keyInsert = new System.Windows.Forms.PictureBox();
            this.keySubtract = new System.Windows.Forms.PictureBox();
            this.keyMultiply = new System.Windows.Forms.PictureBox();
            this.keyDivide = new System.Windows.Forms.PictureBox();
            this.keyNumLock = new System.Windows.Forms.PictureBox();
            this.keyPipe = new System.Windows.Forms.PictureBox();
            this.keyCloseBrackets = new System.Windows.Forms.PictureBox();
            this.keyOpenBrackets = new System.Windows.Forms.PictureBox();
            this.keyP = new System.Windows.Forms.PictureBox();
            this.keyO = new System.Windows.Forms.PictureBox();
            this.keyI = new System.Windows.Forms.PictureBox();
            this.keyU = new System.Windows.Forms.PictureBox();
            this.keyY = new System.Windows.Forms.PictureBox();
            this.keyT = new System.Windows.Forms.PictureBox();
            this.keyR = new System.Windows.Forms.PictureBox();
            this.keyE = new System.Windows.Forms.PictureBox();
            this.keyW = new System.Windows.Forms.PictureBox();
            this.keyQ = new System.Windows.Forms.PictureBox();
            this.keyTab = new System.Windows.Forms.PictureBox();
            this.keyN9 = new System.Windows.Forms.PictureBox();
            this.keyN8 = new System.Windows.Forms.PictureBox();
            this.keyN7 = new System.Windows.Forms.PictureBox();
            this.keyPageDown = new System.Windows.Forms.PictureBox();
            this.keyEnd = new System.Windows.Forms.PictureBox();
            this.keyDel = new System.Windows.Forms.PictureBox();
            this.keyAdd = new System.Windows.Forms.PictureBox();
            this.keyReturn = new System.Windows.Forms.PictureBox();
            this.keyQuotes = new System.Windows.Forms.PictureBox();
            this.keySemicolon = new System.Windows.Forms.PictureBox();
            this.keyL = new System.Windows.Forms.PictureBox();
            this.keyK = new System.Windows.Forms.PictureBox();
            this.keyJ = new System.Windows.Forms.PictureBox();
            this.keyH = new System.Windows.Forms.PictureBox();
            this.keyG = new System.Windows.Forms.PictureBox();
            this.keyF = new System.Windows.Forms.PictureBox();
            this.keyD = new System.Windows.Forms.PictureBox();
            this.keyS = new System.Windows.Forms.PictureBox();
            this.keyA = new System.Windows.Forms.PictureBox();
            this.keyCapsLock = new System.Windows.Forms.PictureBox();
            this.keyN3 = new System.Windows.Forms.PictureBox();
            this.keyN2 = new System.Windows.Forms.PictureBox();
            this.keyN1 = new System.Windows.Forms.PictureBox();
            this.keyN6 = new System.Windows.Forms.PictureBox();
            this.keyN5 = new System.Windows.Forms.PictureBox();
            this.keyN4 = new System.Windows.Forms.PictureBox();
            this.keyEnter = new System.Windows.Forms.PictureBox();
            this.keyDecimal = new System.Windows.Forms.PictureBox();
            this.keyN0 = new System.Windows.Forms.PictureBox();
            this.keyRight = new System.Windows.Forms.PictureBox();
            this.keyDown = new System.Windows.Forms.PictureBox();
            this.keyLeft = new System.Windows.Forms.PictureBox();
            this.keyUp = new System.Windows.Forms.PictureBox();
            this.keyRShift = new System.Windows.Forms.PictureBox();
            this.keyQuestion = new System.Windows.Forms.PictureBox();
            this.keyPeriod = new System.Windows.Forms.PictureBox();
            this.keyComma = new System.Windows.Forms.PictureBox();
            this.keyM = new System.Windows.Forms.PictureBox();
            this.keyN = new System.Windows.Forms.PictureBox();
            this.keyB = new System.Windows.Forms.PictureBox();
            this.keyV = new System.Windows.Forms.PictureBox();
            this.keyC = new System.Windows.Forms.PictureBox();
            this.keyX = new System.Windows.Forms.PictureBox();
            this.keyZ = new System.Windows.Forms.PictureBox();
            this.keyLShift = new System.Windows.Forms.PictureBox();
            this.keySpace = new System.Windows.Forms.PictureBox();
            this.panelView = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.keyLWin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLAlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRAlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRWin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyFn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyEsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPrintScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyScroll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyTilde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPageUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keySubtract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyMultiply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDivide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyNumLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyCloseBrackets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyOpenBrackets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPageDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keySemicolon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyCapsLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyEnter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyComma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keySpace)).BeginInit();
            this.SuspendLayout();
            // 
            // keyLWin
            // 
            this.keyLWin.BackColor = System.Drawing.Color.Transparent;
            this.keyLWin.Image = global::DeviceManage.Properties.Resources.lwin;
            this.keyLWin.Location = new System.Drawing.Point(69, 218);
            this.keyLWin.Name = "keyLWin";
            this.keyLWin.Size = new System.Drawing.Size(27, 22);
            this.keyLWin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyLWin.TabIndex = 1;
            this.keyLWin.TabStop = false;
            this.keyLWin.Tag = "59";
            this.keyLWin.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyLWin.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLWin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLWin.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLWin.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLWin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLCtrl
            // 
            this.keyLCtrl.BackColor = System.Drawing.Color.Transparent;
            this.keyLCtrl.Image = global::DeviceManage.Properties.Resources.LCtrl;
            this.keyLCtrl.Location = new System.Drawing.Point(31, 218);
            this.keyLCtrl.Name = "keyLCtrl";
            this.keyLCtrl.Size = new System.Drawing.Size(27, 22);
            this.keyLCtrl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyLCtrl.TabIndex = 2;
            this.keyLCtrl.TabStop = false;
            this.keyLCtrl.Tag = "58";
            this.keyLCtrl.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyLCtrl.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLCtrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLCtrl.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLCtrl.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLCtrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLAlt
            // 
            this.keyLAlt.BackColor = System.Drawing.Color.Transparent;
            this.keyLAlt.Image = global::DeviceManage.Properties.Resources.LAlt;
            this.keyLAlt.Location = new System.Drawing.Point(107, 218);
            this.keyLAlt.Name = "keyLAlt";
            this.keyLAlt.Size = new System.Drawing.Size(27, 22);
            this.keyLAlt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyLAlt.TabIndex = 3;
            this.keyLAlt.TabStop = false;
            this.keyLAlt.Tag = "60";
            this.keyLAlt.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyLAlt.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLAlt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLAlt.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLAlt.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLAlt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRAlt
            // 
            this.keyRAlt.BackColor = System.Drawing.Color.Transparent;
            this.keyRAlt.Image = global::DeviceManage.Properties.Resources.RAlt;
            this.keyRAlt.Location = new System.Drawing.Point(334, 218);
            this.keyRAlt.Name = "keyRAlt";
            this.keyRAlt.Size = new System.Drawing.Size(29, 22);
            this.keyRAlt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyRAlt.TabIndex = 4;
            this.keyRAlt.TabStop = false;
            this.keyRAlt.Tag = "62";
            this.keyRAlt.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyRAlt.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRAlt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRAlt.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRAlt.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRAlt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRWin
            // 
            this.keyRWin.BackColor = System.Drawing.Color.Transparent;
            this.keyRWin.Image = global::DeviceManage.Properties.Resources.RWin;
            this.keyRWin.Location = new System.Drawing.Point(372, 218);
            this.keyRWin.Name = "keyRWin";
            this.keyRWin.Size = new System.Drawing.Size(29, 22);
            this.keyRWin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyRWin.TabIndex = 5;
            this.keyRWin.TabStop = false;
            this.keyRWin.Tag = "63";
            this.keyRWin.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyRWin.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRWin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRWin.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRWin.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRWin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyFn
            // 
            this.keyFn.BackColor = System.Drawing.Color.Transparent;
            this.keyFn.Image = global::DeviceManage.Properties.Resources.Fn;
            this.keyFn.Location = new System.Drawing.Point(410, 218);
            this.keyFn.Name = "keyFn";
            this.keyFn.Size = new System.Drawing.Size(29, 22);
            this.keyFn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyFn.TabIndex = 6;
            this.keyFn.TabStop = false;
            this.keyFn.Tag = "65";
            this.keyFn.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyFn.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyFn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyFn.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyFn.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyFn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRCtrl
            // 
            this.keyRCtrl.BackColor = System.Drawing.Color.Transparent;
            this.keyRCtrl.Image = global::DeviceManage.Properties.Resources.RCtrl;
            this.keyRCtrl.Location = new System.Drawing.Point(448, 218);
            this.keyRCtrl.Name = "keyRCtrl";
            this.keyRCtrl.Size = new System.Drawing.Size(29, 22);
            this.keyRCtrl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyRCtrl.TabIndex = 7;
            this.keyRCtrl.TabStop = false;
            this.keyRCtrl.Tag = "64";
            this.keyRCtrl.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyRCtrl.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRCtrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRCtrl.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRCtrl.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRCtrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyEsc
            // 
            this.keyEsc.BackColor = System.Drawing.Color.Transparent;
            this.keyEsc.Image = global::DeviceManage.Properties.Resources.ESC;
            this.keyEsc.Location = new System.Drawing.Point(30, 58);
            this.keyEsc.Name = "keyEsc";
            this.keyEsc.Size = new System.Drawing.Size(21, 22);
            this.keyEsc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyEsc.TabIndex = 8;
            this.keyEsc.TabStop = false;
            this.keyEsc.Tag = "110";
            this.keyEsc.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyEsc.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyEsc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyEsc.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyEsc.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyEsc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF1
            // 
            this.keyF1.BackColor = System.Drawing.Color.Transparent;
            this.keyF1.Image = global::DeviceManage.Properties.Resources.F1;
            this.keyF1.Location = new System.Drawing.Point(82, 58);
            this.keyF1.Name = "keyF1";
            this.keyF1.Size = new System.Drawing.Size(20, 22);
            this.keyF1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF1.TabIndex = 9;
            this.keyF1.TabStop = false;
            this.keyF1.Tag = "112";
            this.keyF1.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF1.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF1.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF2
            // 
            this.keyF2.BackColor = System.Drawing.Color.Transparent;
            this.keyF2.Image = global::DeviceManage.Properties.Resources.F2;
            this.keyF2.Location = new System.Drawing.Point(112, 58);
            this.keyF2.Name = "keyF2";
            this.keyF2.Size = new System.Drawing.Size(20, 22);
            this.keyF2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF2.TabIndex = 10;
            this.keyF2.TabStop = false;
            this.keyF2.Tag = "113";
            this.keyF2.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF2.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF2.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF3
            // 
            this.keyF3.BackColor = System.Drawing.Color.Transparent;
            this.keyF3.Image = global::DeviceManage.Properties.Resources.F3;
            this.keyF3.Location = new System.Drawing.Point(143, 58);
            this.keyF3.Name = "keyF3";
            this.keyF3.Size = new System.Drawing.Size(20, 22);
            this.keyF3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF3.TabIndex = 11;
            this.keyF3.TabStop = false;
            this.keyF3.Tag = "114";
            this.keyF3.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF3.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF3.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF4
            // 
            this.keyF4.BackColor = System.Drawing.Color.Transparent;
            this.keyF4.Image = global::DeviceManage.Properties.Resources.F4;
            this.keyF4.Location = new System.Drawing.Point(173, 58);
            this.keyF4.Name = "keyF4";
            this.keyF4.Size = new System.Drawing.Size(20, 22);
            this.keyF4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF4.TabIndex = 12;
            this.keyF4.TabStop = false;
            this.keyF4.Tag = "115";
            this.keyF4.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF4.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF4.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF4.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF5
            // 
            this.keyF5.BackColor = System.Drawing.Color.Transparent;
            this.keyF5.Image = global::DeviceManage.Properties.Resources.F5;
            this.keyF5.Location = new System.Drawing.Point(223, 58);
            this.keyF5.Name = "keyF5";
            this.keyF5.Size = new System.Drawing.Size(20, 22);
            this.keyF5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF5.TabIndex = 13;
            this.keyF5.TabStop = false;
            this.keyF5.Tag = "116";
            this.keyF5.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF5.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF5.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF5.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF6
            // 
            this.keyF6.BackColor = System.Drawing.Color.Transparent;
            this.keyF6.Image = global::DeviceManage.Properties.Resources.F6;
            this.keyF6.Location = new System.Drawing.Point(254, 58);
            this.keyF6.Name = "keyF6";
            this.keyF6.Size = new System.Drawing.Size(20, 22);
            this.keyF6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF6.TabIndex = 14;
            this.keyF6.TabStop = false;
            this.keyF6.Tag = "117";
            this.keyF6.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF6.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF6.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF6.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF7
            // 
            this.keyF7.BackColor = System.Drawing.Color.Transparent;
            this.keyF7.Image = global::DeviceManage.Properties.Resources.F7;
            this.keyF7.Location = new System.Drawing.Point(285, 58);
            this.keyF7.Name = "keyF7";
            this.keyF7.Size = new System.Drawing.Size(19, 22);
            this.keyF7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF7.TabIndex = 15;
            this.keyF7.TabStop = false;
            this.keyF7.Tag = "118";
            this.keyF7.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF7.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF7.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF7.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF8
            // 
            this.keyF8.BackColor = System.Drawing.Color.Transparent;
            this.keyF8.Image = global::DeviceManage.Properties.Resources.F8;
            this.keyF8.Location = new System.Drawing.Point(314, 58);
            this.keyF8.Name = "keyF8";
            this.keyF8.Size = new System.Drawing.Size(21, 22);
            this.keyF8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF8.TabIndex = 16;
            this.keyF8.TabStop = false;
            this.keyF8.Tag = "119";
            this.keyF8.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF8.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF8.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF8.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF9
            // 
            this.keyF9.BackColor = System.Drawing.Color.Transparent;
            this.keyF9.Image = global::DeviceManage.Properties.Resources.F9;
            this.keyF9.Location = new System.Drawing.Point(366, 58);
            this.keyF9.Name = "keyF9";
            this.keyF9.Size = new System.Drawing.Size(20, 22);
            this.keyF9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF9.TabIndex = 17;
            this.keyF9.TabStop = false;
            this.keyF9.Tag = "120";
            this.keyF9.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF9.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF9.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF9.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF10
            // 
            this.keyF10.BackColor = System.Drawing.Color.Transparent;
            this.keyF10.Image = global::DeviceManage.Properties.Resources.F10;
            this.keyF10.Location = new System.Drawing.Point(397, 58);
            this.keyF10.Name = "keyF10";
            this.keyF10.Size = new System.Drawing.Size(20, 22);
            this.keyF10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF10.TabIndex = 18;
            this.keyF10.TabStop = false;
            this.keyF10.Tag = "121";
            this.keyF10.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF10.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF10.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF10.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF11
            // 
            this.keyF11.BackColor = System.Drawing.Color.Transparent;
            this.keyF11.Image = global::DeviceManage.Properties.Resources.F11;
            this.keyF11.Location = new System.Drawing.Point(427, 58);
            this.keyF11.Name = "keyF11";
            this.keyF11.Size = new System.Drawing.Size(20, 22);
            this.keyF11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF11.TabIndex = 19;
            this.keyF11.TabStop = false;
            this.keyF11.Tag = "122";
            this.keyF11.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF11.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF11.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF11.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF12
            // 
            this.keyF12.BackColor = System.Drawing.Color.Transparent;
            this.keyF12.Image = global::DeviceManage.Properties.Resources.F12;
            this.keyF12.Location = new System.Drawing.Point(456, 58);
            this.keyF12.Name = "keyF12";
            this.keyF12.Size = new System.Drawing.Size(21, 22);
            this.keyF12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF12.TabIndex = 20;
            this.keyF12.TabStop = false;
            this.keyF12.Tag = "123";
            this.keyF12.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF12.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF12.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF12.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPrintScreen
            // 
            this.keyPrintScreen.BackColor = System.Drawing.Color.Transparent;
            this.keyPrintScreen.Image = global::DeviceManage.Properties.Resources.PSSR;
            this.keyPrintScreen.Location = new System.Drawing.Point(492, 58);
            this.keyPrintScreen.Name = "keyPrintScreen";
            this.keyPrintScreen.Size = new System.Drawing.Size(21, 22);
            this.keyPrintScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyPrintScreen.TabIndex = 21;
            this.keyPrintScreen.TabStop = false;
            this.keyPrintScreen.Tag = "124";
            this.keyPrintScreen.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyPrintScreen.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPrintScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPrintScreen.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPrintScreen.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPrintScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyScroll
            // 
            this.keyScroll.BackColor = System.Drawing.Color.Transparent;
            this.keyScroll.Image = global::DeviceManage.Properties.Resources.SL;
            this.keyScroll.Location = new System.Drawing.Point(522, 58);
            this.keyScroll.Name = "keyScroll";
            this.keyScroll.Size = new System.Drawing.Size(21, 22);
            this.keyScroll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyScroll.TabIndex = 22;
            this.keyScroll.TabStop = false;
            this.keyScroll.Tag = "125";
            this.keyScroll.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyScroll.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyScroll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyScroll.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyScroll.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyScroll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPause
            // 
            this.keyPause.BackColor = System.Drawing.Color.Transparent;
            this.keyPause.Image = global::DeviceManage.Properties.Resources.PB;
            this.keyPause.Location = new System.Drawing.Point(553, 58);
            this.keyPause.Name = "keyPause";
            this.keyPause.Size = new System.Drawing.Size(21, 22);
            this.keyPause.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyPause.TabIndex = 23;
            this.keyPause.TabStop = false;
            this.keyPause.Tag = "126";
            this.keyPause.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyPause.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPause.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPause.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPause.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPause.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyBack
            // 
            this.keyBack.BackColor = System.Drawing.Color.Transparent;
            this.keyBack.Image = global::DeviceManage.Properties.Resources.back;
            this.keyBack.Location = new System.Drawing.Point(426, 97);
            this.keyBack.Name = "keyBack";
            this.keyBack.Size = new System.Drawing.Size(51, 22);
            this.keyBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyBack.TabIndex = 37;
            this.keyBack.TabStop = false;
            this.keyBack.Tag = "15";
            this.keyBack.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyBack.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyBack.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyBack.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPlus
            // 
            this.keyPlus.BackColor = System.Drawing.Color.Transparent;
            this.keyPlus.Image = global::DeviceManage.Properties.Resources.plus;
            this.keyPlus.Location = new System.Drawing.Point(397, 97);
            this.keyPlus.Name = "keyPlus";
            this.keyPlus.Size = new System.Drawing.Size(19, 22);
            this.keyPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyPlus.TabIndex = 36;
            this.keyPlus.TabStop = false;
            this.keyPlus.Tag = "13";
            this.keyPlus.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyPlus.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPlus.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPlus.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyMinus
            // 
            this.keyMinus.BackColor = System.Drawing.Color.Transparent;
            this.keyMinus.Image = global::DeviceManage.Properties.Resources.minus;
            this.keyMinus.Location = new System.Drawing.Point(365, 97);
            this.keyMinus.Name = "keyMinus";
            this.keyMinus.Size = new System.Drawing.Size(20, 22);
            this.keyMinus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyMinus.TabIndex = 35;
            this.keyMinus.TabStop = false;
            this.keyMinus.Tag = "12";
            this.keyMinus.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyMinus.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyMinus.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyMinus.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD0
            // 
            this.keyD0.BackColor = System.Drawing.Color.Transparent;
            this.keyD0.Image = global::DeviceManage.Properties.Resources.D0;
            this.keyD0.Location = new System.Drawing.Point(335, 97);
            this.keyD0.Name = "keyD0";
            this.keyD0.Size = new System.Drawing.Size(20, 22);
            this.keyD0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD0.TabIndex = 34;
            this.keyD0.TabStop = false;
            this.keyD0.Tag = "11";
            this.keyD0.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD0.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD0.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD0.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD9
            // 
            this.keyD9.BackColor = System.Drawing.Color.Transparent;
            this.keyD9.Image = global::DeviceManage.Properties.Resources.D9;
            this.keyD9.Location = new System.Drawing.Point(304, 97);
            this.keyD9.Name = "keyD9";
            this.keyD9.Size = new System.Drawing.Size(21, 22);
            this.keyD9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD9.TabIndex = 33;
            this.keyD9.TabStop = false;
            this.keyD9.Tag = "10";
            this.keyD9.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD9.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD9.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD9.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD8
            // 
            this.keyD8.BackColor = System.Drawing.Color.Transparent;
            this.keyD8.Image = global::DeviceManage.Properties.Resources.D8;
            this.keyD8.Location = new System.Drawing.Point(275, 97);
            this.keyD8.Name = "keyD8";
            this.keyD8.Size = new System.Drawing.Size(19, 22);
            this.keyD8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD8.TabIndex = 32;
            this.keyD8.TabStop = false;
            this.keyD8.Tag = "9";
            this.keyD8.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD8.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD8.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD8.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD7
            // 
            this.keyD7.BackColor = System.Drawing.Color.Transparent;
            this.keyD7.Image = global::DeviceManage.Properties.Resources.D7;
            this.keyD7.Location = new System.Drawing.Point(243, 97);
            this.keyD7.Name = "keyD7";
            this.keyD7.Size = new System.Drawing.Size(21, 22);
            this.keyD7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD7.TabIndex = 31;
            this.keyD7.TabStop = false;
            this.keyD7.Tag = "8";
            this.keyD7.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD7.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD7.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD7.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD6
            // 
            this.keyD6.BackColor = System.Drawing.Color.Transparent;
            this.keyD6.Image = global::DeviceManage.Properties.Resources.D6;
            this.keyD6.Location = new System.Drawing.Point(213, 97);
            this.keyD6.Name = "keyD6";
            this.keyD6.Size = new System.Drawing.Size(21, 22);
            this.keyD6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD6.TabIndex = 30;
            this.keyD6.TabStop = false;
            this.keyD6.Tag = "7";
            this.keyD6.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD6.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD6.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD6.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD5
            // 
            this.keyD5.BackColor = System.Drawing.Color.Transparent;
            this.keyD5.Image = global::DeviceManage.Properties.Resources.D5;
            this.keyD5.Location = new System.Drawing.Point(183, 97);
            this.keyD5.Name = "keyD5";
            this.keyD5.Size = new System.Drawing.Size(21, 22);
            this.keyD5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD5.TabIndex = 29;
            this.keyD5.TabStop = false;
            this.keyD5.Tag = "6";
            this.keyD5.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD5.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD5.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD5.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD4
            // 
            this.keyD4.BackColor = System.Drawing.Color.Transparent;
            this.keyD4.Image = global::DeviceManage.Properties.Resources.D4;
            this.keyD4.Location = new System.Drawing.Point(152, 97);
            this.keyD4.Name = "keyD4";
            this.keyD4.Size = new System.Drawing.Size(21, 22);
            this.keyD4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD4.TabIndex = 28;
            this.keyD4.TabStop = false;
            this.keyD4.Tag = "5";
            this.keyD4.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD4.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD4.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD4.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD3
            // 
            this.keyD3.BackColor = System.Drawing.Color.Transparent;
            this.keyD3.Image = global::DeviceManage.Properties.Resources.D3;
            this.keyD3.Location = new System.Drawing.Point(122, 97);
            this.keyD3.Name = "keyD3";
            this.keyD3.Size = new System.Drawing.Size(20, 22);
            this.keyD3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD3.TabIndex = 27;
            this.keyD3.TabStop = false;
            this.keyD3.Tag = "4";
            this.keyD3.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD3.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD3.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD2
            // 
            this.keyD2.BackColor = System.Drawing.Color.Transparent;
            this.keyD2.Image = global::DeviceManage.Properties.Resources.D2;
            this.keyD2.Location = new System.Drawing.Point(91, 97);
            this.keyD2.Name = "keyD2";
            this.keyD2.Size = new System.Drawing.Size(21, 22);
            this.keyD2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD2.TabIndex = 26;
            this.keyD2.TabStop = false;
            this.keyD2.Tag = "3";
            this.keyD2.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD2.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD2.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD1
            // 
            this.keyD1.BackColor = System.Drawing.Color.Transparent;
            this.keyD1.Image = global::DeviceManage.Properties.Resources.D1;
            this.keyD1.Location = new System.Drawing.Point(62, 97);
            this.keyD1.Name = "keyD1";
            this.keyD1.Size = new System.Drawing.Size(19, 22);
            this.keyD1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD1.TabIndex = 25;
            this.keyD1.TabStop = false;
            this.keyD1.Tag = "2";
            this.keyD1.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD1.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD1.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyTilde
            // 
            this.keyTilde.BackColor = System.Drawing.Color.Transparent;
            this.keyTilde.Image = global::DeviceManage.Properties.Resources.tilde;
            this.keyTilde.Location = new System.Drawing.Point(30, 97);
            this.keyTilde.Name = "keyTilde";
            this.keyTilde.Size = new System.Drawing.Size(21, 22);
            this.keyTilde.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyTilde.TabIndex = 24;
            this.keyTilde.TabStop = false;
            this.keyTilde.Tag = "1";
            this.keyTilde.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyTilde.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyTilde.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyTilde.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyTilde.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyTilde.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPageUp
            // 
            this.keyPageUp.BackColor = System.Drawing.Color.Transparent;
            this.keyPageUp.Image = global::DeviceManage.Properties.Resources.Page_Up;
            this.keyPageUp.Location = new System.Drawing.Point(553, 97);
            this.keyPageUp.Name = "keyPageUp";
            this.keyPageUp.Size = new System.Drawing.Size(21, 22);
            this.keyPageUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyPageUp.TabIndex = 40;
            this.keyPageUp.TabStop = false;
            this.keyPageUp.Tag = "85";
            this.keyPageUp.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyPageUp.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPageUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPageUp.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPageUp.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPageUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyHome
            // 
            this.keyHome.BackColor = System.Drawing.Color.Transparent;
            this.keyHome.Image = global::DeviceManage.Properties.Resources.Home;
            this.keyHome.Location = new System.Drawing.Point(522, 97);
            this.keyHome.Name = "keyHome";
            this.keyHome.Size = new System.Drawing.Size(20, 22);
            this.keyHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyHome.TabIndex = 39;
            this.keyHome.TabStop = false;
            this.keyHome.Tag = "80";
            this.keyHome.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyHome.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyHome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyHome.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyHome.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyHome.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyInsert
            // 
            this.keyInsert.BackColor = System.Drawing.Color.Transparent;
            this.keyInsert.Image = global::DeviceManage.Properties.Resources.Insert;
            this.keyInsert.Location = new System.Drawing.Point(492, 97);
            this.keyInsert.Name = "keyInsert";
            this.keyInsert.Size = new System.Drawing.Size(20, 22);
            this.keyInsert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyInsert.TabIndex = 38;
            this.keyInsert.TabStop = false;
            this.keyInsert.Tag = "75";
            this.keyInsert.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyInsert.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyInsert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyInsert.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyInsert.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyInsert.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keySubtract
            // 
            this.keySubtract.BackColor = System.Drawing.Color.Transparent;
            this.keySubtract.Image = global::DeviceManage.Properties.Resources.Subtract;
            this.keySubtract.Location = new System.Drawing.Point(679, 97);
            this.keySubtract.Name = "keySubtract";
            this.keySubtract.Size = new System.Drawing.Size(21, 22);
            this.keySubtract.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keySubtract.TabIndex = 44;
            this.keySubtract.TabStop = false;
            this.keySubtract.Tag = "105";
            this.keySubtract.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keySubtract.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keySubtract.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keySubtract.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keySubtract.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keySubtract.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyMultiply
            // 
            this.keyMultiply.BackColor = System.Drawing.Color.Transparent;
            this.keyMultiply.Image = global::DeviceManage.Properties.Resources.Multiply;
            this.keyMultiply.Location = new System.Drawing.Point(649, 97);
            this.keyMultiply.Name = "keyMultiply";
            this.keyMultiply.Size = new System.Drawing.Size(21, 22);
            this.keyMultiply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyMultiply.TabIndex = 43;
            this.keyMultiply.TabStop = false;
            this.keyMultiply.Tag = "100";
            this.keyMultiply.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyMultiply.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyMultiply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyMultiply.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyMultiply.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyMultiply.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDivide
            // 
            this.keyDivide.BackColor = System.Drawing.Color.Transparent;
            this.keyDivide.Image = global::DeviceManage.Properties.Resources.Divide;
            this.keyDivide.Location = new System.Drawing.Point(618, 97);
            this.keyDivide.Name = "keyDivide";
            this.keyDivide.Size = new System.Drawing.Size(21, 22);
            this.keyDivide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyDivide.TabIndex = 42;
            this.keyDivide.TabStop = false;
            this.keyDivide.Tag = "95";
            this.keyDivide.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyDivide.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDivide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDivide.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDivide.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDivide.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyNumLock
            // 
            this.keyNumLock.BackColor = System.Drawing.Color.Transparent;
            this.keyNumLock.Image = global::DeviceManage.Properties.Resources.Num_Lock;
            this.keyNumLock.Location = new System.Drawing.Point(588, 97);
            this.keyNumLock.Name = "keyNumLock";
            this.keyNumLock.Size = new System.Drawing.Size(21, 22);
            this.keyNumLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyNumLock.TabIndex = 41;
            this.keyNumLock.TabStop = false;
            this.keyNumLock.Tag = "90";
            this.keyNumLock.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyNumLock.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyNumLock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyNumLock.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyNumLock.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyNumLock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPipe
            // 
            this.keyPipe.BackColor = System.Drawing.Color.Transparent;
            this.keyPipe.Image = global::DeviceManage.Properties.Resources.pipe;
            this.keyPipe.Location = new System.Drawing.Point(442, 127);
            this.keyPipe.Name = "keyPipe";
            this.keyPipe.Size = new System.Drawing.Size(35, 22);
            this.keyPipe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyPipe.TabIndex = 58;
            this.keyPipe.TabStop = false;
            this.keyPipe.Tag = "29";
            this.keyPipe.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyPipe.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPipe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPipe.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPipe.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPipe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyCloseBrackets
            // 
            this.keyCloseBrackets.BackColor = System.Drawing.Color.Transparent;
            this.keyCloseBrackets.Image = global::DeviceManage.Properties.Resources.CloseBrackets;
            this.keyCloseBrackets.Location = new System.Drawing.Point(411, 127);
            this.keyCloseBrackets.Name = "keyCloseBrackets";
            this.keyCloseBrackets.Size = new System.Drawing.Size(20, 22);
            this.keyCloseBrackets.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyCloseBrackets.TabIndex = 57;
            this.keyCloseBrackets.TabStop = false;
            this.keyCloseBrackets.Tag = "28";
            this.keyCloseBrackets.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyCloseBrackets.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyCloseBrackets.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyCloseBrackets.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyCloseBrackets.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyCloseBrackets.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyOpenBrackets
            // 
            this.keyOpenBrackets.BackColor = System.Drawing.Color.Transparent;
            this.keyOpenBrackets.Image = global::DeviceManage.Properties.Resources.OpenBrackets;
            this.keyOpenBrackets.Location = new System.Drawing.Point(381, 127);
            this.keyOpenBrackets.Name = "keyOpenBrackets";
            this.keyOpenBrackets.Size = new System.Drawing.Size(21, 22);
            this.keyOpenBrackets.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyOpenBrackets.TabIndex = 56;
            this.keyOpenBrackets.TabStop = false;
            this.keyOpenBrackets.Tag = "27";
            this.keyOpenBrackets.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyOpenBrackets.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyOpenBrackets.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyOpenBrackets.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyOpenBrackets.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyOpenBrackets.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyP
            // 
            this.keyP.BackColor = System.Drawing.Color.Transparent;
            this.keyP.Image = global::DeviceManage.Properties.Resources.P;
            this.keyP.Location = new System.Drawing.Point(350, 127);
            this.keyP.Name = "keyP";
            this.keyP.Size = new System.Drawing.Size(20, 22);
            this.keyP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyP.TabIndex = 55;
            this.keyP.TabStop = false;
            this.keyP.Tag = "26";
            this.keyP.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyP.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyP.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyP.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyO
            // 
            this.keyO.BackColor = System.Drawing.Color.Transparent;
            this.keyO.Image = global::DeviceManage.Properties.Resources.O;
            this.keyO.Location = new System.Drawing.Point(320, 127);
            this.keyO.Name = "keyO";
            this.keyO.Size = new System.Drawing.Size(20, 22);
            this.keyO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyO.TabIndex = 54;
            this.keyO.TabStop = false;
            this.keyO.Tag = "25";
            this.keyO.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyO.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyO.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyO.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyO.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyI
            // 
            this.keyI.BackColor = System.Drawing.Color.Transparent;
            this.keyI.Image = global::DeviceManage.Properties.Resources.I;
            this.keyI.Location = new System.Drawing.Point(289, 127);
            this.keyI.Name = "keyI";
            this.keyI.Size = new System.Drawing.Size(21, 22);
            this.keyI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyI.TabIndex = 53;
            this.keyI.TabStop = false;
            this.keyI.Tag = "24";
            this.keyI.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyI.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyI.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyI.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyU
            // 
            this.keyU.BackColor = System.Drawing.Color.Transparent;
            this.keyU.Image = global::DeviceManage.Properties.Resources.U;
            this.keyU.Location = new System.Drawing.Point(259, 127);
            this.keyU.Name = "keyU";
            this.keyU.Size = new System.Drawing.Size(20, 22);
            this.keyU.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyU.TabIndex = 52;
            this.keyU.TabStop = false;
            this.keyU.Tag = "23";
            this.keyU.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyU.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyU.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyU.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyU.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyU.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyY
            // 
            this.keyY.BackColor = System.Drawing.Color.Transparent;
            this.keyY.Image = global::DeviceManage.Properties.Resources.Y;
            this.keyY.Location = new System.Drawing.Point(229, 127);
            this.keyY.Name = "keyY";
            this.keyY.Size = new System.Drawing.Size(19, 22);
            this.keyY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyY.TabIndex = 51;
            this.keyY.TabStop = false;
            this.keyY.Tag = "22";
            this.keyY.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyY.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyY.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyY.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyT
            // 
            this.keyT.BackColor = System.Drawing.Color.Transparent;
            this.keyT.Image = global::DeviceManage.Properties.Resources.T;
            this.keyT.Location = new System.Drawing.Point(198, 127);
            this.keyT.Name = "keyT";
            this.keyT.Size = new System.Drawing.Size(20, 22);
            this.keyT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyT.TabIndex = 50;
            this.keyT.TabStop = false;
            this.keyT.Tag = "21";
            this.keyT.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyT.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyT.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyT.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyR
            // 
            this.keyR.BackColor = System.Drawing.Color.Transparent;
            this.keyR.Image = global::DeviceManage.Properties.Resources.R;
            this.keyR.Location = new System.Drawing.Point(169, 127);
            this.keyR.Name = "keyR";
            this.keyR.Size = new System.Drawing.Size(19, 22);
            this.keyR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyR.TabIndex = 49;
            this.keyR.TabStop = false;
            this.keyR.Tag = "20";
            this.keyR.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyR.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyR.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyR.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyE
            // 
            this.keyE.BackColor = System.Drawing.Color.Transparent;
            this.keyE.Image = global::DeviceManage.Properties.Resources.E;
            this.keyE.Location = new System.Drawing.Point(137, 127);
            this.keyE.Name = "keyE";
            this.keyE.Size = new System.Drawing.Size(20, 22);
            this.keyE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyE.TabIndex = 48;
            this.keyE.TabStop = false;
            this.keyE.Tag = "19";
            this.keyE.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyE.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyE.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyE.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyW
            // 
            this.keyW.BackColor = System.Drawing.Color.Transparent;
            this.keyW.Image = global::DeviceManage.Properties.Resources.W;
            this.keyW.Location = new System.Drawing.Point(107, 127);
            this.keyW.Name = "keyW";
            this.keyW.Size = new System.Drawing.Size(21, 22);
            this.keyW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyW.TabIndex = 47;
            this.keyW.TabStop = false;
            this.keyW.Tag = "18";
            this.keyW.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyW.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyW.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyW.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyQ
            // 
            this.keyQ.BackColor = System.Drawing.Color.Transparent;
            this.keyQ.Image = global::DeviceManage.Properties.Resources.Q;
            this.keyQ.Location = new System.Drawing.Point(77, 127);
            this.keyQ.Name = "keyQ";
            this.keyQ.Size = new System.Drawing.Size(19, 22);
            this.keyQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyQ.TabIndex = 46;
            this.keyQ.TabStop = false;
            this.keyQ.Tag = "17";
            this.keyQ.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyQ.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyQ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyQ.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyQ.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyTab
            // 
            this.keyTab.BackColor = System.Drawing.Color.Transparent;
            this.keyTab.Image = global::DeviceManage.Properties.Resources.Tab;
            this.keyTab.Location = new System.Drawing.Point(30, 127);
            this.keyTab.Name = "keyTab";
            this.keyTab.Size = new System.Drawing.Size(36, 22);
            this.keyTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyTab.TabIndex = 45;
            this.keyTab.TabStop = false;
            this.keyTab.Tag = "16";
            this.keyTab.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyTab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyTab.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyTab.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyTab.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN9
            // 
            this.keyN9.BackColor = System.Drawing.Color.Transparent;
            this.keyN9.Image = global::DeviceManage.Properties.Resources.N9;
            this.keyN9.Location = new System.Drawing.Point(649, 127);
            this.keyN9.Name = "keyN9";
            this.keyN9.Size = new System.Drawing.Size(21, 22);
            this.keyN9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN9.TabIndex = 64;
            this.keyN9.TabStop = false;
            this.keyN9.Tag = "101";
            this.keyN9.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN9.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN9.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN9.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN8
            // 
            this.keyN8.BackColor = System.Drawing.Color.Transparent;
            this.keyN8.Image = global::DeviceManage.Properties.Resources.N8;
            this.keyN8.Location = new System.Drawing.Point(618, 127);
            this.keyN8.Name = "keyN8";
            this.keyN8.Size = new System.Drawing.Size(21, 22);
            this.keyN8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN8.TabIndex = 63;
            this.keyN8.TabStop = false;
            this.keyN8.Tag = "96";
            this.keyN8.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN8.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN8.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN8.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN7
            // 
            this.keyN7.BackColor = System.Drawing.Color.Transparent;
            this.keyN7.Image = global::DeviceManage.Properties.Resources.N7;
            this.keyN7.Location = new System.Drawing.Point(588, 127);
            this.keyN7.Name = "keyN7";
            this.keyN7.Size = new System.Drawing.Size(21, 22);
            this.keyN7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN7.TabIndex = 62;
            this.keyN7.TabStop = false;
            this.keyN7.Tag = "91";
            this.keyN7.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN7.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN7.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN7.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPageDown
            // 
            this.keyPageDown.BackColor = System.Drawing.Color.Transparent;
            this.keyPageDown.Image = global::DeviceManage.Properties.Resources.Page_Down;
            this.keyPageDown.Location = new System.Drawing.Point(553, 127);
            this.keyPageDown.Name = "keyPageDown";
            this.keyPageDown.Size = new System.Drawing.Size(21, 22);
            this.keyPageDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyPageDown.TabIndex = 61;
            this.keyPageDown.TabStop = false;
            this.keyPageDown.Tag = "86";
            this.keyPageDown.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyPageDown.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPageDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPageDown.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPageDown.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPageDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyEnd
            // 
            this.keyEnd.BackColor = System.Drawing.Color.Transparent;
            this.keyEnd.Image = global::DeviceManage.Properties.Resources.End;
            this.keyEnd.Location = new System.Drawing.Point(522, 127);
            this.keyEnd.Name = "keyEnd";
            this.keyEnd.Size = new System.Drawing.Size(21, 22);
            this.keyEnd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyEnd.TabIndex = 60;
            this.keyEnd.TabStop = false;
            this.keyEnd.Tag = "81";
            this.keyEnd.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyEnd.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyEnd.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyEnd.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyEnd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDel
            // 
            this.keyDel.BackColor = System.Drawing.Color.Transparent;
            this.keyDel.Image = global::DeviceManage.Properties.Resources.Del;
            this.keyDel.Location = new System.Drawing.Point(492, 127);
            this.keyDel.Name = "keyDel";
            this.keyDel.Size = new System.Drawing.Size(21, 22);
            this.keyDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyDel.TabIndex = 59;
            this.keyDel.TabStop = false;
            this.keyDel.Tag = "76";
            this.keyDel.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyDel.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDel.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDel.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyAdd
            // 
            this.keyAdd.BackColor = System.Drawing.Color.Transparent;
            this.keyAdd.Image = global::DeviceManage.Properties.Resources.add;
            this.keyAdd.Location = new System.Drawing.Point(679, 127);
            this.keyAdd.Name = "keyAdd";
            this.keyAdd.Size = new System.Drawing.Size(21, 52);
            this.keyAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyAdd.TabIndex = 65;
            this.keyAdd.TabStop = false;
            this.keyAdd.Tag = "106";
            this.keyAdd.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyAdd.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyAdd.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyAdd.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyReturn
            // 
            this.keyReturn.BackColor = System.Drawing.Color.Transparent;
            this.keyReturn.Image = global::DeviceManage.Properties.Resources.Return;
            this.keyReturn.Location = new System.Drawing.Point(418, 157);
            this.keyReturn.Name = "keyReturn";
            this.keyReturn.Size = new System.Drawing.Size(59, 22);
            this.keyReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyReturn.TabIndex = 78;
            this.keyReturn.TabStop = false;
            this.keyReturn.Tag = "43";
            this.keyReturn.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyReturn.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyReturn.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyReturn.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyReturn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyQuotes
            // 
            this.keyQuotes.BackColor = System.Drawing.Color.Transparent;
            this.keyQuotes.Image = global::DeviceManage.Properties.Resources.quotes;
            this.keyQuotes.Location = new System.Drawing.Point(388, 157);
            this.keyQuotes.Name = "keyQuotes";
            this.keyQuotes.Size = new System.Drawing.Size(20, 22);
            this.keyQuotes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyQuotes.TabIndex = 77;
            this.keyQuotes.TabStop = false;
            this.keyQuotes.Tag = "41";
            this.keyQuotes.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyQuotes.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyQuotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyQuotes.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyQuotes.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyQuotes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keySemicolon
            // 
            this.keySemicolon.BackColor = System.Drawing.Color.Transparent;
            this.keySemicolon.Image = global::DeviceManage.Properties.Resources.Semicolon;
            this.keySemicolon.Location = new System.Drawing.Point(358, 157);
            this.keySemicolon.Name = "keySemicolon";
            this.keySemicolon.Size = new System.Drawing.Size(21, 22);
            this.keySemicolon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keySemicolon.TabIndex = 76;
            this.keySemicolon.TabStop = false;
            this.keySemicolon.Tag = "40";
            this.keySemicolon.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keySemicolon.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keySemicolon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keySemicolon.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keySemicolon.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keySemicolon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyL
            // 
            this.keyL.BackColor = System.Drawing.Color.Transparent;
            this.keyL.Image = global::DeviceManage.Properties.Resources.L;
            this.keyL.Location = new System.Drawing.Point(327, 157);
            this.keyL.Name = "keyL";
            this.keyL.Size = new System.Drawing.Size(21, 22);
            this.keyL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyL.TabIndex = 75;
            this.keyL.TabStop = false;
            this.keyL.Tag = "39";
            this.keyL.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyL.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyL.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyL.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyK
            // 
            this.keyK.BackColor = System.Drawing.Color.Transparent;
            this.keyK.Image = global::DeviceManage.Properties.Resources.K;
            this.keyK.Location = new System.Drawing.Point(297, 157);
            this.keyK.Name = "keyK";
            this.keyK.Size = new System.Drawing.Size(20, 22);
            this.keyK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyK.TabIndex = 74;
            this.keyK.TabStop = false;
            this.keyK.Tag = "38";
            this.keyK.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyK.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyK.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyK.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyJ
            // 
            this.keyJ.BackColor = System.Drawing.Color.Transparent;
            this.keyJ.Image = global::DeviceManage.Properties.Resources.J;
            this.keyJ.Location = new System.Drawing.Point(267, 157);
            this.keyJ.Name = "keyJ";
            this.keyJ.Size = new System.Drawing.Size(19, 22);
            this.keyJ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyJ.TabIndex = 73;
            this.keyJ.TabStop = false;
            this.keyJ.Tag = "37";
            this.keyJ.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyJ.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyJ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyJ.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyJ.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyJ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyH
            // 
            this.keyH.BackColor = System.Drawing.Color.Transparent;
            this.keyH.Image = global::DeviceManage.Properties.Resources.H;
            this.keyH.Location = new System.Drawing.Point(236, 157);
            this.keyH.Name = "keyH";
            this.keyH.Size = new System.Drawing.Size(20, 22);
            this.keyH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyH.TabIndex = 72;
            this.keyH.TabStop = false;
            this.keyH.Tag = "36";
            this.keyH.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyH.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyH.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyH.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyH.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyG
            // 
            this.keyG.BackColor = System.Drawing.Color.Transparent;
            this.keyG.Image = global::DeviceManage.Properties.Resources.G;
            this.keyG.Location = new System.Drawing.Point(205, 157);
            this.keyG.Name = "keyG";
            this.keyG.Size = new System.Drawing.Size(21, 22);
            this.keyG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyG.TabIndex = 71;
            this.keyG.TabStop = false;
            this.keyG.Tag = "35";
            this.keyG.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyG.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyG.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyG.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF
            // 
            this.keyF.BackColor = System.Drawing.Color.Transparent;
            this.keyF.Image = global::DeviceManage.Properties.Resources.F;
            this.keyF.Location = new System.Drawing.Point(175, 157);
            this.keyF.Name = "keyF";
            this.keyF.Size = new System.Drawing.Size(20, 22);
            this.keyF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyF.TabIndex = 70;
            this.keyF.TabStop = false;
            this.keyF.Tag = "34";
            this.keyF.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyF.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD
            // 
            this.keyD.BackColor = System.Drawing.Color.Transparent;
            this.keyD.Image = global::DeviceManage.Properties.Resources.D;
            this.keyD.Location = new System.Drawing.Point(145, 157);
            this.keyD.Name = "keyD";
            this.keyD.Size = new System.Drawing.Size(21, 22);
            this.keyD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyD.TabIndex = 69;
            this.keyD.TabStop = false;
            this.keyD.Tag = "33";
            this.keyD.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyD.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyS
            // 
            this.keyS.BackColor = System.Drawing.Color.Transparent;
            this.keyS.Image = global::DeviceManage.Properties.Resources.S;
            this.keyS.Location = new System.Drawing.Point(114, 157);
            this.keyS.Name = "keyS";
            this.keyS.Size = new System.Drawing.Size(20, 22);
            this.keyS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyS.TabIndex = 68;
            this.keyS.TabStop = false;
            this.keyS.Tag = "32";
            this.keyS.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyS.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyS.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyS.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyA
            // 
            this.keyA.BackColor = System.Drawing.Color.Transparent;
            this.keyA.Image = global::DeviceManage.Properties.Resources.A;
            this.keyA.Location = new System.Drawing.Point(84, 157);
            this.keyA.Name = "keyA";
            this.keyA.Size = new System.Drawing.Size(21, 22);
            this.keyA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyA.TabIndex = 67;
            this.keyA.TabStop = false;
            this.keyA.Tag = "31";
            this.keyA.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyA.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyA.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyA.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyCapsLock
            // 
            this.keyCapsLock.BackColor = System.Drawing.Color.Transparent;
            this.keyCapsLock.Image = global::DeviceManage.Properties.Resources.Caps;
            this.keyCapsLock.Location = new System.Drawing.Point(29, 157);
            this.keyCapsLock.Name = "keyCapsLock";
            this.keyCapsLock.Size = new System.Drawing.Size(45, 22);
            this.keyCapsLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyCapsLock.TabIndex = 66;
            this.keyCapsLock.TabStop = false;
            this.keyCapsLock.Tag = "30";
            this.keyCapsLock.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyCapsLock.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyCapsLock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyCapsLock.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyCapsLock.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyCapsLock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN3
            // 
            this.keyN3.BackColor = System.Drawing.Color.Transparent;
            this.keyN3.Image = global::DeviceManage.Properties.Resources.N3;
            this.keyN3.Location = new System.Drawing.Point(649, 187);
            this.keyN3.Name = "keyN3";
            this.keyN3.Size = new System.Drawing.Size(21, 22);
            this.keyN3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN3.TabIndex = 84;
            this.keyN3.TabStop = false;
            this.keyN3.Tag = "103";
            this.keyN3.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN3.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN3.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN2
            // 
            this.keyN2.BackColor = System.Drawing.Color.Transparent;
            this.keyN2.Image = global::DeviceManage.Properties.Resources.N2;
            this.keyN2.Location = new System.Drawing.Point(618, 187);
            this.keyN2.Name = "keyN2";
            this.keyN2.Size = new System.Drawing.Size(21, 22);
            this.keyN2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN2.TabIndex = 83;
            this.keyN2.TabStop = false;
            this.keyN2.Tag = "98";
            this.keyN2.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN2.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN2.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN1
            // 
            this.keyN1.BackColor = System.Drawing.Color.Transparent;
            this.keyN1.Image = global::DeviceManage.Properties.Resources.N1;
            this.keyN1.Location = new System.Drawing.Point(588, 187);
            this.keyN1.Name = "keyN1";
            this.keyN1.Size = new System.Drawing.Size(21, 22);
            this.keyN1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN1.TabIndex = 82;
            this.keyN1.TabStop = false;
            this.keyN1.Tag = "93";
            this.keyN1.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN1.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN1.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN6
            // 
            this.keyN6.BackColor = System.Drawing.Color.Transparent;
            this.keyN6.Image = global::DeviceManage.Properties.Resources.N6;
            this.keyN6.Location = new System.Drawing.Point(649, 157);
            this.keyN6.Name = "keyN6";
            this.keyN6.Size = new System.Drawing.Size(21, 22);
            this.keyN6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN6.TabIndex = 81;
            this.keyN6.TabStop = false;
            this.keyN6.Tag = "102";
            this.keyN6.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN6.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN6.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN6.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN5
            // 
            this.keyN5.BackColor = System.Drawing.Color.Transparent;
            this.keyN5.Image = global::DeviceManage.Properties.Resources.N5;
            this.keyN5.Location = new System.Drawing.Point(618, 157);
            this.keyN5.Name = "keyN5";
            this.keyN5.Size = new System.Drawing.Size(21, 22);
            this.keyN5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN5.TabIndex = 80;
            this.keyN5.TabStop = false;
            this.keyN5.Tag = "97";
            this.keyN5.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN5.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN5.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN5.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN4
            // 
            this.keyN4.BackColor = System.Drawing.Color.Transparent;
            this.keyN4.Image = global::DeviceManage.Properties.Resources.N4;
            this.keyN4.Location = new System.Drawing.Point(588, 157);
            this.keyN4.Name = "keyN4";
            this.keyN4.Size = new System.Drawing.Size(21, 22);
            this.keyN4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN4.TabIndex = 79;
            this.keyN4.TabStop = false;
            this.keyN4.Tag = "92";
            this.keyN4.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN4.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN4.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN4.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyEnter
            // 
            this.keyEnter.BackColor = System.Drawing.Color.Transparent;
            this.keyEnter.Image = global::DeviceManage.Properties.Resources.Enter;
            this.keyEnter.Location = new System.Drawing.Point(679, 187);
            this.keyEnter.Name = "keyEnter";
            this.keyEnter.Size = new System.Drawing.Size(21, 52);
            this.keyEnter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyEnter.TabIndex = 85;
            this.keyEnter.TabStop = false;
            this.keyEnter.Tag = "108";
            this.keyEnter.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyEnter.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyEnter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyEnter.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyEnter.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyEnter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDecimal
            // 
            this.keyDecimal.BackColor = System.Drawing.Color.Transparent;
            this.keyDecimal.Image = global::DeviceManage.Properties.Resources._decimal;
            this.keyDecimal.Location = new System.Drawing.Point(649, 218);
            this.keyDecimal.Name = "keyDecimal";
            this.keyDecimal.Size = new System.Drawing.Size(21, 22);
            this.keyDecimal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyDecimal.TabIndex = 86;
            this.keyDecimal.TabStop = false;
            this.keyDecimal.Tag = "104";
            this.keyDecimal.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyDecimal.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDecimal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDecimal.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDecimal.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDecimal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN0
            // 
            this.keyN0.BackColor = System.Drawing.Color.Transparent;
            this.keyN0.Image = global::DeviceManage.Properties.Resources.N0;
            this.keyN0.Location = new System.Drawing.Point(588, 218);
            this.keyN0.Name = "keyN0";
            this.keyN0.Size = new System.Drawing.Size(51, 22);
            this.keyN0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN0.TabIndex = 87;
            this.keyN0.TabStop = false;
            this.keyN0.Tag = "99";
            this.keyN0.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN0.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN0.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN0.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRight
            // 
            this.keyRight.BackColor = System.Drawing.Color.Transparent;
            this.keyRight.Image = global::DeviceManage.Properties.Resources.Right;
            this.keyRight.Location = new System.Drawing.Point(553, 218);
            this.keyRight.Name = "keyRight";
            this.keyRight.Size = new System.Drawing.Size(21, 22);
            this.keyRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyRight.TabIndex = 90;
            this.keyRight.TabStop = false;
            this.keyRight.Tag = "89";
            this.keyRight.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRight.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRight.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDown
            // 
            this.keyDown.BackColor = System.Drawing.Color.Transparent;
            this.keyDown.Image = global::DeviceManage.Properties.Resources.Down;
            this.keyDown.Location = new System.Drawing.Point(522, 218);
            this.keyDown.Name = "keyDown";
            this.keyDown.Size = new System.Drawing.Size(21, 22);
            this.keyDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyDown.TabIndex = 89;
            this.keyDown.TabStop = false;
            this.keyDown.Tag = "84";
            this.keyDown.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyDown.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDown.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDown.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLeft
            // 
            this.keyLeft.BackColor = System.Drawing.Color.Transparent;
            this.keyLeft.Image = global::DeviceManage.Properties.Resources.Left;
            this.keyLeft.Location = new System.Drawing.Point(492, 218);
            this.keyLeft.Name = "keyLeft";
            this.keyLeft.Size = new System.Drawing.Size(21, 22);
            this.keyLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyLeft.TabIndex = 88;
            this.keyLeft.TabStop = false;
            this.keyLeft.Tag = "79";
            this.keyLeft.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLeft.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLeft.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyUp
            // 
            this.keyUp.BackColor = System.Drawing.Color.Transparent;
            this.keyUp.Image = global::DeviceManage.Properties.Resources.Up;
            this.keyUp.Location = new System.Drawing.Point(522, 187);
            this.keyUp.Name = "keyUp";
            this.keyUp.Size = new System.Drawing.Size(21, 22);
            this.keyUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyUp.TabIndex = 91;
            this.keyUp.TabStop = false;
            this.keyUp.Tag = "83";
            this.keyUp.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyUp.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyUp.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyUp.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRShift
            // 
            this.keyRShift.BackColor = System.Drawing.Color.Transparent;
            this.keyRShift.Image = global::DeviceManage.Properties.Resources.RShift;
            this.keyRShift.Location = new System.Drawing.Point(403, 187);
            this.keyRShift.Name = "keyRShift";
            this.keyRShift.Size = new System.Drawing.Size(74, 22);
            this.keyRShift.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyRShift.TabIndex = 103;
            this.keyRShift.TabStop = false;
            this.keyRShift.Tag = "57";
            this.keyRShift.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyRShift.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRShift.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRShift.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRShift.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRShift.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyQuestion
            // 
            this.keyQuestion.BackColor = System.Drawing.Color.Transparent;
            this.keyQuestion.Image = global::DeviceManage.Properties.Resources.question;
            this.keyQuestion.Location = new System.Drawing.Point(373, 187);
            this.keyQuestion.Name = "keyQuestion";
            this.keyQuestion.Size = new System.Drawing.Size(21, 22);
            this.keyQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyQuestion.TabIndex = 102;
            this.keyQuestion.TabStop = false;
            this.keyQuestion.Tag = "55";
            this.keyQuestion.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyQuestion.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyQuestion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyQuestion.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyQuestion.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyQuestion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPeriod
            // 
            this.keyPeriod.BackColor = System.Drawing.Color.Transparent;
            this.keyPeriod.Image = global::DeviceManage.Properties.Resources.period;
            this.keyPeriod.Location = new System.Drawing.Point(342, 187);
            this.keyPeriod.Name = "keyPeriod";
            this.keyPeriod.Size = new System.Drawing.Size(21, 22);
            this.keyPeriod.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyPeriod.TabIndex = 101;
            this.keyPeriod.TabStop = false;
            this.keyPeriod.Tag = "54";
            this.keyPeriod.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyPeriod.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPeriod.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPeriod.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPeriod.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPeriod.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyComma
            // 
            this.keyComma.BackColor = System.Drawing.Color.Transparent;
            this.keyComma.Image = global::DeviceManage.Properties.Resources.comma;
            this.keyComma.Location = new System.Drawing.Point(312, 187);
            this.keyComma.Name = "keyComma";
            this.keyComma.Size = new System.Drawing.Size(21, 22);
            this.keyComma.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyComma.TabIndex = 100;
            this.keyComma.TabStop = false;
            this.keyComma.Tag = "53";
            this.keyComma.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyComma.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyComma.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyComma.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyComma.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyComma.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyM
            // 
            this.keyM.BackColor = System.Drawing.Color.Transparent;
            this.keyM.Image = global::DeviceManage.Properties.Resources.M;
            this.keyM.Location = new System.Drawing.Point(282, 187);
            this.keyM.Name = "keyM";
            this.keyM.Size = new System.Drawing.Size(20, 22);
            this.keyM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyM.TabIndex = 99;
            this.keyM.TabStop = false;
            this.keyM.Tag = "52";
            this.keyM.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyM.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyM.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyM.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN
            // 
            this.keyN.BackColor = System.Drawing.Color.Transparent;
            this.keyN.Image = global::DeviceManage.Properties.Resources.N;
            this.keyN.Location = new System.Drawing.Point(251, 187);
            this.keyN.Name = "keyN";
            this.keyN.Size = new System.Drawing.Size(20, 22);
            this.keyN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyN.TabIndex = 98;
            this.keyN.TabStop = false;
            this.keyN.Tag = "51";
            this.keyN.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyN.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyB
            // 
            this.keyB.BackColor = System.Drawing.Color.Transparent;
            this.keyB.Image = global::DeviceManage.Properties.Resources.B;
            this.keyB.Location = new System.Drawing.Point(220, 187);
            this.keyB.Name = "keyB";
            this.keyB.Size = new System.Drawing.Size(21, 22);
            this.keyB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyB.TabIndex = 97;
            this.keyB.TabStop = false;
            this.keyB.Tag = "50";
            this.keyB.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyB.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyB.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyB.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyV
            // 
            this.keyV.BackColor = System.Drawing.Color.Transparent;
            this.keyV.Image = global::DeviceManage.Properties.Resources.V;
            this.keyV.Location = new System.Drawing.Point(190, 187);
            this.keyV.Name = "keyV";
            this.keyV.Size = new System.Drawing.Size(21, 22);
            this.keyV.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyV.TabIndex = 96;
            this.keyV.TabStop = false;
            this.keyV.Tag = "49";
            this.keyV.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyV.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyV.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyV.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyC
            // 
            this.keyC.BackColor = System.Drawing.Color.Transparent;
            this.keyC.Image = global::DeviceManage.Properties.Resources.C;
            this.keyC.Location = new System.Drawing.Point(160, 187);
            this.keyC.Name = "keyC";
            this.keyC.Size = new System.Drawing.Size(21, 22);
            this.keyC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyC.TabIndex = 95;
            this.keyC.TabStop = false;
            this.keyC.Tag = "48";
            this.keyC.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyC.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyC.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyC.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyX
            // 
            this.keyX.BackColor = System.Drawing.Color.Transparent;
            this.keyX.Image = global::DeviceManage.Properties.Resources.X;
            this.keyX.Location = new System.Drawing.Point(129, 187);
            this.keyX.Name = "keyX";
            this.keyX.Size = new System.Drawing.Size(21, 22);
            this.keyX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyX.TabIndex = 94;
            this.keyX.TabStop = false;
            this.keyX.Tag = "47";
            this.keyX.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyX.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyX.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyX.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyZ
            // 
            this.keyZ.BackColor = System.Drawing.Color.Transparent;
            this.keyZ.Image = global::DeviceManage.Properties.Resources.Z;
            this.keyZ.Location = new System.Drawing.Point(99, 187);
            this.keyZ.Name = "keyZ";
            this.keyZ.Size = new System.Drawing.Size(20, 22);
            this.keyZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyZ.TabIndex = 93;
            this.keyZ.TabStop = false;
            this.keyZ.Tag = "46";
            this.keyZ.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyZ.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyZ.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyZ.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLShift
            // 
            this.keyLShift.BackColor = System.Drawing.Color.Transparent;
            this.keyLShift.Image = global::DeviceManage.Properties.Resources.LShift;
            this.keyLShift.Location = new System.Drawing.Point(30, 188);
            this.keyLShift.Name = "keyLShift";
            this.keyLShift.Size = new System.Drawing.Size(59, 22);
            this.keyLShift.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keyLShift.TabIndex = 92;
            this.keyLShift.TabStop = false;
            this.keyLShift.Tag = "44";
            this.keyLShift.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keyLShift.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLShift.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLShift.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLShift.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLShift.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keySpace
            // 
            this.keySpace.BackColor = System.Drawing.Color.Transparent;
            this.keySpace.Image = global::DeviceManage.Properties.Resources.space;
            this.keySpace.Location = new System.Drawing.Point(145, 218);
            this.keySpace.Name = "keySpace";
            this.keySpace.Size = new System.Drawing.Size(179, 22);
            this.keySpace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.keySpace.TabIndex = 104;
            this.keySpace.TabStop = false;
            this.keySpace.Tag = "61";
            this.keySpace.Click += new System.EventHandler(this.pbKeyCap_Click);
            this.keySpace.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKeyCap_Paint);
            this.keySpace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keySpace.MouseEnter += new System.EventHandler(this.pbKeyCap_MouseEnter);
            this.keySpace.MouseLeave += new System.EventHandler(this.pbKeyCap_MouseLeave);
            this.keySpace.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // panelView
            // 
            this.panelView.BackColor = System.Drawing.Color.Transparent;
            this.panelView.Location = new System.Drawing.Point(26, 12);
            this.panelView.Name = "panelView";
            this.panelView.Size = new System.Drawing.Size(55, 24);
            this.panelView.TabIndex = 105;
            this.panelView.Visible = false;
            // 
            // TKM600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::DeviceManage.Properties.Resources.tkm600无字;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panelView);
            this.Controls.Add(this.keySpace);
            this.Controls.Add(this.keyRShift);
            this.Controls.Add(this.keyQuestion);
            this.Controls.Add(this.keyPeriod);
            this.Controls.Add(this.keyComma);
            this.Controls.Add(this.keyM);
            this.Controls.Add(this.keyN);
            this.Controls.Add(this.keyB);
            this.Controls.Add(this.keyV);
            this.Controls.Add(this.keyC);
            this.Controls.Add(this.keyX);
            this.Controls.Add(this.keyZ);
            this.Controls.Add(this.keyLShift);
            this.Controls.Add(this.keyUp);
            this.Controls.Add(this.keyRight);
            this.Controls.Add(this.keyDown);
            this.Controls.Add(this.keyLeft);
            this.Controls.Add(this.keyN0);
            this.Controls.Add(this.keyDecimal);
            this.Controls.Add(this.keyEnter);
            this.Controls.Add(this.keyN3);
            this.Controls.Add(this.keyN2);
            this.Controls.Add(this.keyN1);
            this.Controls.Add(this.keyN6);
            this.Controls.Add(this.keyN5);
            this.Controls.Add(this.keyN4);
            this.Controls.Add(this.keyReturn);
            this.Controls.Add(this.keyQuotes);
            this.Controls.Add(this.keySemicolon);
            this.Controls.Add(this.keyL);
            this.Controls.Add(this.keyK);
            this.Controls.Add(this.keyJ);
            this.Controls.Add(this.keyH);
            this.Controls.Add(this.keyG);
            this.Controls.Add(this.keyF);
            this.Controls.Add(this.keyD);
            this.Controls.Add(this.keyS);
            this.Controls.Add(this.keyA);
            this.Controls.Add(this.keyCapsLock);
            this.Controls.Add(this.keyAdd);
            this.Controls.Add(this.keyN9);
            this.Controls.Add(this.keyN8);
            this.Controls.Add(this.keyN7);
            this.Controls.Add(this.keyPageDown);
            this.Controls.Add(this.keyEnd);
            this.Controls.Add(this.keyDel);
            this.Controls.Add(this.keyPipe);
            this.Controls.Add(this.keyCloseBrackets);
            this.Controls.Add(this.keyOpenBrackets);
            this.Controls.Add(this.keyP);
            this.Controls.Add(this.keyO);
            this.Controls.Add(this.keyI);
            this.Controls.Add(this.keyU);
            this.Controls.Add(this.keyY);
            this.Controls.Add(this.keyT);
            this.Controls.Add(this.keyR);
            this.Controls.Add(this.keyE);
            this.Controls.Add(this.keyW);
            this.Controls.Add(this.keyQ);
            this.Controls.Add(this.keyTab);
            this.Controls.Add(this.keySubtract);
            this.Controls.Add(this.keyMultiply);
            this.Controls.Add(this.keyDivide);
            this.Controls.Add(this.keyNumLock);
            this.Controls.Add(this.keyPageUp);
            this.Controls.Add(this.keyHome);
            this.Controls.Add(this.keyInsert);
            this.Controls.Add(this.keyBack);
            this.Controls.Add(this.keyPlus);
            this.Controls.Add(this.keyMinus);
            this.Controls.Add(this.keyD0);
            this.Controls.Add(this.keyD9);
            this.Controls.Add(this.keyD8);
            this.Controls.Add(this.keyD7);
            this.Controls.Add(this.keyD6);
            this.Controls.Add(this.keyD5);
            this.Controls.Add(this.keyD4);
            this.Controls.Add(this.keyD3);
            this.Controls.Add(this.keyD2);
            this.Controls.Add(this.keyD1);
            this.Controls.Add(this.keyTilde);
            this.Controls.Add(this.keyPause);
            this.Controls.Add(this.keyScroll);
            this.Controls.Add(this.keyPrintScreen);
            this.Controls.Add(this.keyF12);
            this.Controls.Add(this.keyF11);
            this.Controls.Add(this.keyF10);
            this.Controls.Add(this.keyF9);
            this.Controls.Add(this.keyF8);
            this.Controls.Add(this.keyF7);
            this.Controls.Add(this.keyF6);
            this.Controls.Add(this.keyF5);
            this.Controls.Add(this.keyF4);
            this.Controls.Add(this.keyF3);
            this.Controls.Add(this.keyF2);
            this.Controls.Add(this.keyF1);
            this.Controls.Add(this.keyEsc);
            this.Controls.Add(this.keyRCtrl);
            this.Controls.Add(this.keyFn);
            this.Controls.Add(this.keyRWin);
            this.Controls.Add(this.keyRAlt);
            this.Controls.Add(this.keyLAlt);
            this.Controls.Add(this.keyLCtrl);
            this.Controls.Add(this.keyLWin);
            this.DoubleBuffered = true;
            this.Name = "TKM600";
            this.Size = new System.Drawing.Size(730, 280);
            this.Load += new System.EventHandler(this.TKM600_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TKM600_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.keyLWin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRWin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyFn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyEsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPrintScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyScroll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyTilde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPageUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keySubtract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyMultiply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDivide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyNumLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPipe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyCloseBrackets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyOpenBrackets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPageDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keySemicolon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyCapsLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyEnter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyRShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyComma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyLShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keySpace)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

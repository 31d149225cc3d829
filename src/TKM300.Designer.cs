using DeviceManage.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

namespace DeviceManage
{
    public partial class TKM300 : UserControl
    {
        /// <summary>
        /// Every key shares the pbKeyCap handlers; its Tag holds the key code as a string.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TKM300));
            this.keyLWin = new PictureBox();
            this.keyLCtrl = new PictureBox();
            this.keyLAlt = new PictureBox();
            this.keyRAlt = new PictureBox();
            this.keyRWin = new PictureBox();
            this.keyFn = new PictureBox();
            this.keyRCtrl = new PictureBox();
            this.keyEsc = new PictureBox();
            this.keyF1 = new PictureBox();
            this.keyF2 = new PictureBox();
            this.keyF3 = new PictureBox();
            this.keyF4 = new PictureBox();
            this.keyF5 = new PictureBox();
            this.keyF6 = new PictureBox();
            this.keyF7 = new PictureBox();
            this.keyF8 = new PictureBox();
            this.keyF9 = new PictureBox();
            this.keyF10 = new PictureBox();
            this.keyF11 = new PictureBox();
            this.keyF12 = new PictureBox();
            this.keyPrintScreen = new PictureBox();
            this.keyScroll = new PictureBox();
            this.keyPause = new PictureBox();
            this.keyBack = new PictureBox();
            this.keyPlus = new PictureBox();
            this.keyMinus = new PictureBox();
            this.keyD0 = new PictureBox();
            this.keyD9 = new PictureBox();
            this.keyD8 = new PictureBox();
            this.keyD7 = new PictureBox();
            this.keyD6 = new PictureBox();
            this.keyD5 = new PictureBox();
            this.keyD4 = new PictureBox();
            this.keyD3 = new PictureBox();
            this.keyD2 = new PictureBox();
            this.keyD1 = new PictureBox();
            this.keyTilde = new PictureBox();
            this.keyPageUp = new PictureBox();
            this.keyHome = new PictureBox();
            this.keyInsert = new PictureBox();
            this.keySubtract = new PictureBox();
            this.keyMultiply = new PictureBox();
            this.keyDivide = new PictureBox();
            this.keyNumLock = new PictureBox();
            this.keyPipe = new PictureBox();
            this.keyCloseBrackets = new PictureBox();
            this.keyOpenBrackets = new PictureBox();
            this.keyP = new PictureBox();
            this.keyO = new PictureBox();
            this.keyI = new PictureBox();
            this.keyU = new PictureBox();
            this.keyY = new PictureBox();
            this.keyT = new PictureBox();
            this.keyR = new PictureBox();
            this.keyE = new PictureBox();
            this.keyW = new PictureBox();
            this.keyQ = new PictureBox();
            this.keyTab = new PictureBox();
            this.keyN9 = new PictureBox();
            this.keyN8 = new PictureBox();
            this.keyN7 = new PictureBox();
            this.keyPageDown = new PictureBox();
            this.keyEnd = new PictureBox();
            this.keyDel = new PictureBox();
            this.keyAdd = new PictureBox();
            this.keyReturn = new PictureBox();
            this.keyQuotes = new PictureBox();
            this.keySemicolon = new PictureBox();
            this.keyL = new PictureBox();
            this.keyK = new PictureBox();
            this.keyJ = new PictureBox();
            this.keyH = new PictureBox();
            this.keyG = new PictureBox();
            this.keyF = new PictureBox();
            this.keyD = new PictureBox();
            this.keyS = new PictureBox();
            this.keyA = new PictureBox();
            this.keyCapsLock = new PictureBox();
            this.keyN3 = new PictureBox();
            this.keyN2 = new PictureBox();
            this.keyN1 = new PictureBox();
            this.keyN6 = new PictureBox();
            this.keyN5 = new PictureBox();
            this.keyN4 = new PictureBox();
            this.keyEnter = new PictureBox();
            this.keyDecimal = new PictureBox();
            this.keyN0 = new PictureBox();
            this.keyRight = new PictureBox();
            this.keyDown = new PictureBox();
            this.keyLeft = new PictureBox();
            this.keyUp = new PictureBox();
            this.keyRShift = new PictureBox();
            this.keyQuestion = new PictureBox();
            this.keyPeriod = new PictureBox();
            this.keyComma = new PictureBox();
            this.keyM = new PictureBox();
            this.keyN = new PictureBox();
            this.keyB = new PictureBox();
            this.keyV = new PictureBox();
            this.keyC = new PictureBox();
            this.keyX = new PictureBox();
            this.keyZ = new PictureBox();
            this.keyLShift = new PictureBox();
            this.keySpace = new PictureBox();
            this.panelView = new Panel();
            ((ISupportInitialize)this.keyLWin).BeginInit();
            ((ISupportInitialize)this.keyLCtrl).BeginInit();
            ((ISupportInitialize)this.keyLAlt).BeginInit();
            ((ISupportInitialize)this.keyRAlt).BeginInit();
            ((ISupportInitialize)this.keyRWin).BeginInit();
            ((ISupportInitialize)this.keyFn).BeginInit();
            ((ISupportInitialize)this.keyRCtrl).BeginInit();
            ((ISupportInitialize)this.keyEsc).BeginInit();
            ((ISupportInitialize)this.keyF1).BeginInit();
            ((ISupportInitialize)this.keyF2).BeginInit();
            ((ISupportInitialize)this.keyF3).BeginInit();
            ((ISupportInitialize)this.keyF4).BeginInit();
            ((ISupportInitialize)this.keyF5).BeginInit();
            ((ISupportInitialize)this.keyF6).BeginInit();
            ((ISupportInitialize)this.keyF7).BeginInit();
            ((ISupportInitialize)this.keyF8).BeginInit();
            ((ISupportInitialize)this.keyF9).BeginInit();
            ((ISupportInitialize)this.keyF10).BeginInit();
            ((ISupportInitialize)this.keyF11).BeginInit();
            ((ISupportInitialize)this.keyF12).BeginInit();
            ((ISupportInitialize)this.keyPrintScreen).BeginInit();
            ((ISupportInitialize)this.keyScroll).BeginInit();
            ((ISupportInitialize)this.keyPause).BeginInit();
            ((ISupportInitialize)this.keyBack).BeginInit();
            ((ISupportInitialize)this.keyPlus).BeginInit();
            ((ISupportInitialize)this.keyMinus).BeginInit();
            ((ISupportInitialize)this.keyD0).BeginInit();
            ((ISupportInitialize)this.keyD9).BeginInit();
            ((ISupportInitialize)this.keyD8).BeginInit();
            ((ISupportInitialize)this.keyD7).BeginInit();
            ((ISupportInitialize)this.keyD6).BeginInit();
            ((ISupportInitialize)this.keyD5).BeginInit();
            ((ISupportInitialize)this.keyD4).BeginInit();
            ((ISupportInitialize)this.keyD3).BeginInit();
            ((ISupportInitialize)this.keyD2).BeginInit();
            ((ISupportInitialize)this.keyD1).BeginInit();
            ((ISupportInitialize)this.keyTilde).BeginInit();
            ((ISupportInitialize)this.keyPageUp).BeginInit();
            ((ISupportInitialize)this.keyHome).BeginInit();
            ((ISupportInitialize)this.keyInsert).BeginInit();
            ((ISupportInitialize)this.keySubtract).BeginInit();
            ((ISupportInitialize)this.keyMultiply).BeginInit();
            ((ISupportInitialize)this.keyDivide).BeginInit();
            ((ISupportInitialize)this.keyNumLock).BeginInit();
            ((ISupportInitialize)this.keyPipe).BeginInit();
            ((ISupportInitialize)this.keyCloseBrackets).BeginInit();
            ((ISupportInitialize)this.keyOpenBrackets).BeginInit();
            ((ISupportInitialize)this.keyP).BeginInit();
            ((ISupportInitialize)this.keyO).BeginInit();
            ((ISupportInitialize)this.keyI).BeginInit();
            ((ISupportInitialize)this.keyU).BeginInit();
            ((ISupportInitialize)this.keyY).BeginInit();
            ((ISupportInitialize)this.keyT).BeginInit();
            ((ISupportInitialize)this.keyR).BeginInit();
            ((ISupportInitialize)this.keyE).BeginInit();
            ((ISupportInitialize)this.keyW).BeginInit();
            ((ISupportInitialize)this.keyQ).BeginInit();
            ((ISupportInitialize)this.keyTab).BeginInit();
            ((ISupportInitialize)this.keyN9).BeginInit();
            ((ISupportInitialize)this.keyN8).BeginInit();
            ((ISupportInitialize)this.keyN7).BeginInit();
            ((ISupportInitialize)this.keyPageDown).BeginInit();
            ((ISupportInitialize)this.keyEnd).BeginInit();
            ((ISupportInitialize)this.keyDel).BeginInit();
            ((ISupportInitialize)this.keyAdd).BeginInit();
            ((ISupportInitialize)this.keyReturn).BeginInit();
            ((ISupportInitialize)this.keyQuotes).BeginInit();
            ((ISupportInitialize)this.keySemicolon).BeginInit();
            ((ISupportInitialize)this.keyL).BeginInit();
            ((ISupportInitialize)this.keyK).BeginInit();
            ((ISupportInitialize)this.keyJ).BeginInit();
            ((ISupportInitialize)this.keyH).BeginInit();
            ((ISupportInitialize)this.keyG).BeginInit();
            ((ISupportInitialize)this.keyF).BeginInit();
            ((ISupportInitialize)this.keyD).BeginInit();
            ((ISupportInitialize)this.keyS).BeginInit();
            ((ISupportInitialize)this.keyA).BeginInit();
            ((ISupportInitialize)this.keyCapsLock).BeginInit();
            ((ISupportInitialize)this.keyN3).BeginInit();
            ((ISupportInitialize)this.keyN2).BeginInit();
            ((ISupportInitialize)this.keyN1).BeginInit();
            ((ISupportInitialize)this.keyN6).BeginInit();
            ((ISupportInitialize)this.keyN5).BeginInit();
            ((ISupportInitialize)this.keyN4).BeginInit();
            ((ISupportInitialize)this.keyEnter).BeginInit();
            ((ISupportInitialize)this.keyDecimal).BeginInit();
            ((ISupportInitialize)this.keyN0).BeginInit();
            ((ISupportInitialize)this.keyRight).BeginInit();
            ((ISupportInitialize)this.keyDown).BeginInit();
            ((ISupportInitialize)this.keyLeft).BeginInit();
            ((ISupportInitialize)this.keyUp).BeginInit();
            ((ISupportInitialize)this.keyRShift).BeginInit();
            ((ISupportInitialize)this.keyQuestion).BeginInit();
            ((ISupportInitialize)this.keyPeriod).BeginInit();
            ((ISupportInitialize)this.keyComma).BeginInit();
            ((ISupportInitialize)this.keyM).BeginInit();
            ((ISupportInitialize)this.keyN).BeginInit();
            ((ISupportInitialize)this.keyB).BeginInit();
            ((ISupportInitialize)this.keyV).BeginInit();
            ((ISupportInitialize)this.keyC).BeginInit();
            ((ISupportInitialize)this.keyX).BeginInit();
            ((ISupportInitialize)this.keyZ).BeginInit();
            ((ISupportInitialize)this.keyLShift).BeginInit();
            ((ISupportInitialize)this.keySpace).BeginInit();
            this.SuspendLayout();
            // 
            // keyLWin
            // 
            this.keyLWin.BackColor = Color.Transparent;
            this.keyLWin.Image = Resources.RWin;
            this.keyLWin.Location = new Point(65, 224);
            this.keyLWin.Name = "keyLWin";
            this.keyLWin.Size = new Size(27, 22);
            this.keyLWin.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyLWin.TabIndex = 1;
            this.keyLWin.TabStop = false;
            this.keyLWin.Tag = "105";
            this.keyLWin.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyLWin.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLWin.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLWin.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLWin.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLWin.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLCtrl
            // 
            this.keyLCtrl.BackColor = Color.Transparent;
            this.keyLCtrl.Image = Resources.LCtrl;
            this.keyLCtrl.Location = new Point(27, 224);
            this.keyLCtrl.Name = "keyLCtrl";
            this.keyLCtrl.Size = new Size(27, 22);
            this.keyLCtrl.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyLCtrl.TabIndex = 2;
            this.keyLCtrl.TabStop = false;
            this.keyLCtrl.Tag = "102";
            this.keyLCtrl.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyLCtrl.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLCtrl.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLCtrl.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLCtrl.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLCtrl.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLAlt
            // 
            this.keyLAlt.BackColor = Color.Transparent;
            this.keyLAlt.Image = Resources.LAlt;
            this.keyLAlt.Location = new Point(103, 224);
            this.keyLAlt.Name = "keyLAlt";
            this.keyLAlt.Size = new Size(27, 22);
            this.keyLAlt.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyLAlt.TabIndex = 3;
            this.keyLAlt.TabStop = false;
            this.keyLAlt.Tag = "104";
            this.keyLAlt.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyLAlt.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLAlt.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLAlt.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLAlt.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLAlt.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRAlt
            // 
            this.keyRAlt.BackColor = Color.Transparent;
            this.keyRAlt.Image = Resources.RAlt;
            this.keyRAlt.Location = new Point(331, 224);
            this.keyRAlt.Name = "keyRAlt";
            this.keyRAlt.Size = new Size(29, 22);
            this.keyRAlt.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyRAlt.TabIndex = 4;
            this.keyRAlt.TabStop = false;
            this.keyRAlt.Tag = "108";
            this.keyRAlt.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyRAlt.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRAlt.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRAlt.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRAlt.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRAlt.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRWin
            // 
            this.keyRWin.BackColor = Color.Transparent;
            this.keyRWin.Image = Resources.Fn;
            this.keyRWin.Location = new Point(369, 224);
            this.keyRWin.Name = "keyRWin";
            this.keyRWin.Size = new Size(29, 22);
            this.keyRWin.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyRWin.TabIndex = 5;
            this.keyRWin.TabStop = false;
            this.keyRWin.Tag = "100";
            this.keyRWin.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyRWin.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRWin.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRWin.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRWin.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRWin.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyFn
            // 
            this.keyFn.BackColor = Color.Transparent;
            this.keyFn.Image = Resources.PropertiesT300;
            this.keyFn.Location = new Point(409, 224);
            this.keyFn.Name = "keyFn";
            this.keyFn.Size = new Size(27, 22);
            this.keyFn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyFn.TabIndex = 6;
            this.keyFn.TabStop = false;
            this.keyFn.Tag = "101";
            this.keyFn.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyFn.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyFn.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyFn.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyFn.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyFn.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRCtrl
            // 
            this.keyRCtrl.BackColor = Color.Transparent;
            this.keyRCtrl.Image = Resources.RCtrl;
            this.keyRCtrl.Location = new Point(446, 224);
            this.keyRCtrl.Name = "keyRCtrl";
            this.keyRCtrl.Size = new Size(29, 22);
            this.keyRCtrl.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyRCtrl.TabIndex = 7;
            this.keyRCtrl.TabStop = false;
            this.keyRCtrl.Tag = "106";
            this.keyRCtrl.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyRCtrl.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRCtrl.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRCtrl.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRCtrl.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRCtrl.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyEsc
            // 
            this.keyEsc.BackColor = Color.Transparent;
            this.keyEsc.Image = Resources.ESC;
            this.keyEsc.Location = new Point(26, 67);
            this.keyEsc.Name = "keyEsc";
            this.keyEsc.Size = new Size(21, 22);
            this.keyEsc.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyEsc.TabIndex = 8;
            this.keyEsc.TabStop = false;
            this.keyEsc.Tag = "41";
            this.keyEsc.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyEsc.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyEsc.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyEsc.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyEsc.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyEsc.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF1
            // 
            this.keyF1.BackColor = Color.Transparent;
            this.keyF1.Image = Resources.F1T300;
            this.keyF1.Location = new Point(88, 67);
            this.keyF1.Name = "keyF1";
            this.keyF1.Size = new Size(20, 22);
            this.keyF1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF1.TabIndex = 9;
            this.keyF1.TabStop = false;
            this.keyF1.Tag = "58";
            this.keyF1.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF1.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF1.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF1.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF1.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF1.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF2
            // 
            this.keyF2.BackColor = Color.Transparent;
            this.keyF2.Image = Resources.F2T300;
            this.keyF2.Location = new Point(118, 67);
            this.keyF2.Name = "keyF2";
            this.keyF2.Size = new Size(20, 22);
            this.keyF2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF2.TabIndex = 10;
            this.keyF2.TabStop = false;
            this.keyF2.Tag = "59";
            this.keyF2.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF2.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF2.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF2.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF2.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF2.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF3
            // 
            this.keyF3.BackColor = Color.Transparent;
            this.keyF3.Image = Resources.F3T300;
            this.keyF3.Location = new Point(149, 67);
            this.keyF3.Name = "keyF3";
            this.keyF3.Size = new Size(20, 22);
            this.keyF3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF3.TabIndex = 11;
            this.keyF3.TabStop = false;
            this.keyF3.Tag = "60";
            this.keyF3.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF3.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF3.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF3.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF3.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF3.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF4
            // 
            this.keyF4.BackColor = Color.Transparent;
            this.keyF4.Image = Resources.F4T300;
            this.keyF4.Location = new Point(179, 67);
            this.keyF4.Name = "keyF4";
            this.keyF4.Size = new Size(20, 22);
            this.keyF4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF4.TabIndex = 12;
            this.keyF4.TabStop = false;
            this.keyF4.Tag = "61";
            this.keyF4.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF4.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF4.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF4.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF4.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF4.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF5
            // 
            this.keyF5.BackColor = Color.Transparent;
            this.keyF5.Image = Resources.F5T300;
            this.keyF5.Location = new Point(225, 67);
            this.keyF5.Name = "keyF5";
            this.keyF5.Size = new Size(20, 22);
            this.keyF5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF5.TabIndex = 13;
            this.keyF5.TabStop = false;
            this.keyF5.Tag = "62";
            this.keyF5.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF5.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF5.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF5.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF5.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF5.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF6
            // 
            this.keyF6.BackColor = Color.Transparent;
            this.keyF6.Image = Resources.F6T300;
            this.keyF6.Location = new Point(255, 67);
            this.keyF6.Name = "keyF6";
            this.keyF6.Size = new Size(20, 22);
            this.keyF6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF6.TabIndex = 14;
            this.keyF6.TabStop = false;
            this.keyF6.Tag = "63";
            this.keyF6.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF6.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF6.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF6.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF6.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF6.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF7
            // 
            this.keyF7.BackColor = Color.Transparent;
            this.keyF7.Image = Resources.F7T300;
            this.keyF7.Location = new Point(287, 67);
            this.keyF7.Name = "keyF7";
            this.keyF7.Size = new Size(20, 22);
            this.keyF7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF7.TabIndex = 15;
            this.keyF7.TabStop = false;
            this.keyF7.Tag = "64";
            this.keyF7.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF7.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF7.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF7.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF7.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF7.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF8
            // 
            this.keyF8.BackColor = Color.Transparent;
            this.keyF8.Image = Resources.F8T300;
            this.keyF8.Location = new Point(315, 67);
            this.keyF8.Name = "keyF8";
            this.keyF8.Size = new Size(20, 22);
            this.keyF8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF8.TabIndex = 16;
            this.keyF8.TabStop = false;
            this.keyF8.Tag = "65";
            this.keyF8.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF8.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF8.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF8.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF8.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF8.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF9
            // 
            this.keyF9.BackColor = Color.Transparent;
            this.keyF9.Image = Resources.F9T300;
            this.keyF9.Location = new Point(363, 67);
            this.keyF9.Name = "keyF9";
            this.keyF9.Size = new Size(20, 22);
            this.keyF9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF9.TabIndex = 17;
            this.keyF9.TabStop = false;
            this.keyF9.Tag = "66";
            this.keyF9.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF9.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF9.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF9.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF9.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF9.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF10
            // 
            this.keyF10.BackColor = Color.Transparent;
            this.keyF10.Image = Resources.F10T300;
            this.keyF10.Location = new Point(394, 67);
            this.keyF10.Name = "keyF10";
            this.keyF10.Size = new Size(20, 22);
            this.keyF10.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF10.TabIndex = 18;
            this.keyF10.TabStop = false;
            this.keyF10.Tag = "67";
            this.keyF10.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF10.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF10.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF10.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF10.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF10.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF11
            // 
            this.keyF11.BackColor = Color.Transparent;
            this.keyF11.Image = Resources.F11T300;
            this.keyF11.Location = new Point(424, 67);
            this.keyF11.Name = "keyF11";
            this.keyF11.Size = new Size(20, 22);
            this.keyF11.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF11.TabIndex = 19;
            this.keyF11.TabStop = false;
            this.keyF11.Tag = "68";
            this.keyF11.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF11.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF11.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF11.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF11.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF11.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF12
            // 
            this.keyF12.BackColor = Color.Transparent;
            this.keyF12.Image = Resources.F12T300;
            this.keyF12.Location = new Point(454, 67);
            this.keyF12.Name = "keyF12";
            this.keyF12.Size = new Size(20, 22);
            this.keyF12.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF12.TabIndex = 20;
            this.keyF12.TabStop = false;
            this.keyF12.Tag = "69";
            this.keyF12.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF12.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF12.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF12.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF12.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF12.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPrintScreen
            // 
            this.keyPrintScreen.BackColor = Color.Transparent;
            this.keyPrintScreen.Image = Resources.PSSR;
            this.keyPrintScreen.Location = new Point(492, 67);
            this.keyPrintScreen.Name = "keyPrintScreen";
            this.keyPrintScreen.Size = new Size(21, 22);
            this.keyPrintScreen.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyPrintScreen.TabIndex = 21;
            this.keyPrintScreen.TabStop = false;
            this.keyPrintScreen.Tag = "70";
            this.keyPrintScreen.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyPrintScreen.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPrintScreen.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPrintScreen.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPrintScreen.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPrintScreen.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyScroll
            // 
            this.keyScroll.BackColor = Color.Transparent;
            this.keyScroll.Image = Resources.SL;
            this.keyScroll.Location = new Point(522, 67);
            this.keyScroll.Name = "keyScroll";
            this.keyScroll.Size = new Size(21, 22);
            this.keyScroll.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyScroll.TabIndex = 22;
            this.keyScroll.TabStop = false;
            this.keyScroll.Tag = "71";
            this.keyScroll.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyScroll.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyScroll.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyScroll.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyScroll.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyScroll.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPause
            // 
            this.keyPause.BackColor = Color.Transparent;
            this.keyPause.Image = Resources.PAUBRKT300;
            this.keyPause.Location = new Point(553, 67);
            this.keyPause.Name = "keyPause";
            this.keyPause.Size = new Size(20, 22);
            this.keyPause.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyPause.TabIndex = 23;
            this.keyPause.TabStop = false;
            this.keyPause.Tag = "72";
            this.keyPause.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyPause.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPause.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPause.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPause.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPause.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyBack
            // 
            this.keyBack.BackColor = Color.Transparent;
            this.keyBack.Image = Resources.back;
            this.keyBack.Location = new Point(424, 102);
            this.keyBack.Name = "keyBack";
            this.keyBack.Size = new Size(51, 22);
            this.keyBack.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyBack.TabIndex = 37;
            this.keyBack.TabStop = false;
            this.keyBack.Tag = "42";
            this.keyBack.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyBack.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyBack.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyBack.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyBack.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyBack.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPlus
            // 
            this.keyPlus.BackColor = Color.Transparent;
            this.keyPlus.Image = Resources.plus;
            this.keyPlus.Location = new Point(395, 102);
            this.keyPlus.Name = "keyPlus";
            this.keyPlus.Size = new Size(19, 22);
            this.keyPlus.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyPlus.TabIndex = 36;
            this.keyPlus.TabStop = false;
            this.keyPlus.Tag = "46";
            this.keyPlus.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyPlus.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPlus.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPlus.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPlus.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPlus.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyMinus
            // 
            this.keyMinus.BackColor = Color.Transparent;
            this.keyMinus.Image = Resources.minus;
            this.keyMinus.Location = new Point(363, 102);
            this.keyMinus.Name = "keyMinus";
            this.keyMinus.Size = new Size(20, 22);
            this.keyMinus.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyMinus.TabIndex = 35;
            this.keyMinus.TabStop = false;
            this.keyMinus.Tag = "45";
            this.keyMinus.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyMinus.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyMinus.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyMinus.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyMinus.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyMinus.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD0
            // 
            this.keyD0.BackColor = Color.Transparent;
            this.keyD0.Image = Resources.D0;
            this.keyD0.Location = new Point(333, 102);
            this.keyD0.Name = "keyD0";
            this.keyD0.Size = new Size(20, 22);
            this.keyD0.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD0.TabIndex = 34;
            this.keyD0.TabStop = false;
            this.keyD0.Tag = "39";
            this.keyD0.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD0.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD0.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD0.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD0.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD0.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD9
            // 
            this.keyD9.BackColor = Color.Transparent;
            this.keyD9.Image = Resources.D9;
            this.keyD9.Location = new Point(302, 102);
            this.keyD9.Name = "keyD9";
            this.keyD9.Size = new Size(21, 22);
            this.keyD9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD9.TabIndex = 33;
            this.keyD9.TabStop = false;
            this.keyD9.Tag = "38";
            this.keyD9.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD9.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD9.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD9.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD9.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD9.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD8
            // 
            this.keyD8.BackColor = Color.Transparent;
            this.keyD8.Image = Resources.D8;
            this.keyD8.Location = new Point(272, 102);
            this.keyD8.Name = "keyD8";
            this.keyD8.Size = new Size(19, 22);
            this.keyD8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD8.TabIndex = 32;
            this.keyD8.TabStop = false;
            this.keyD8.Tag = "37";
            this.keyD8.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD8.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD8.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD8.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD8.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD8.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD7
            // 
            this.keyD7.BackColor = Color.Transparent;
            this.keyD7.Image = Resources.D7;
            this.keyD7.Location = new Point(240, 102);
            this.keyD7.Name = "keyD7";
            this.keyD7.Size = new Size(21, 22);
            this.keyD7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD7.TabIndex = 31;
            this.keyD7.TabStop = false;
            this.keyD7.Tag = "36";
            this.keyD7.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD7.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD7.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD7.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD7.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD7.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD6
            // 
            this.keyD6.BackColor = Color.Transparent;
            this.keyD6.Image = Resources.D6;
            this.keyD6.Location = new Point(209, 102);
            this.keyD6.Name = "keyD6";
            this.keyD6.Size = new Size(21, 22);
            this.keyD6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD6.TabIndex = 30;
            this.keyD6.TabStop = false;
            this.keyD6.Tag = "35";
            this.keyD6.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD6.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD6.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD6.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD6.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD6.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD5
            // 
            this.keyD5.BackColor = Color.Transparent;
            this.keyD5.Image = Resources.D5;
            this.keyD5.Location = new Point(179, 102);
            this.keyD5.Name = "keyD5";
            this.keyD5.Size = new Size(21, 22);
            this.keyD5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD5.TabIndex = 29;
            this.keyD5.TabStop = false;
            this.keyD5.Tag = "34";
            this.keyD5.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD5.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD5.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD5.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD5.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD5.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD4
            // 
            this.keyD4.BackColor = Color.Transparent;
            this.keyD4.Image = Resources.D4;
            this.keyD4.Location = new Point(148, 102);
            this.keyD4.Name = "keyD4";
            this.keyD4.Size = new Size(21, 22);
            this.keyD4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD4.TabIndex = 28;
            this.keyD4.TabStop = false;
            this.keyD4.Tag = "33";
            this.keyD4.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD4.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD4.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD4.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD4.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD4.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD3
            // 
            this.keyD3.BackColor = Color.Transparent;
            this.keyD3.Image = Resources.D3;
            this.keyD3.Location = new Point(119, 102);
            this.keyD3.Name = "keyD3";
            this.keyD3.Size = new Size(20, 22);
            this.keyD3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD3.TabIndex = 27;
            this.keyD3.TabStop = false;
            this.keyD3.Tag = "32";
            this.keyD3.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD3.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD3.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD3.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD3.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD3.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD2
            // 
            this.keyD2.BackColor = Color.Transparent;
            this.keyD2.Image = Resources.D2;
            this.keyD2.Location = new Point(87, 102);
            this.keyD2.Name = "keyD2";
            this.keyD2.Size = new Size(21, 22);
            this.keyD2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD2.TabIndex = 26;
            this.keyD2.TabStop = false;
            this.keyD2.Tag = "31";
            this.keyD2.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD2.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD2.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD2.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD2.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD2.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD1
            // 
            this.keyD1.BackColor = Color.Transparent;
            this.keyD1.Image = Resources.D1;
            this.keyD1.Location = new Point(58, 102);
            this.keyD1.Name = "keyD1";
            this.keyD1.Size = new Size(19, 22);
            this.keyD1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD1.TabIndex = 25;
            this.keyD1.TabStop = false;
            this.keyD1.Tag = "30";
            this.keyD1.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD1.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD1.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD1.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD1.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD1.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyTilde
            // 
            this.keyTilde.BackColor = Color.Transparent;
            this.keyTilde.Image = Resources.tilde;
            this.keyTilde.Location = new Point(26, 102);
            this.keyTilde.Name = "keyTilde";
            this.keyTilde.Size = new Size(21, 22);
            this.keyTilde.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyTilde.TabIndex = 24;
            this.keyTilde.TabStop = false;
            this.keyTilde.Tag = "53";
            this.keyTilde.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyTilde.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyTilde.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyTilde.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyTilde.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyTilde.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPageUp
            // 
            this.keyPageUp.BackColor = Color.Transparent;
            this.keyPageUp.Image = Resources.PGUPT300;
            this.keyPageUp.Location = new Point(553, 102);
            this.keyPageUp.Name = "keyPageUp";
            this.keyPageUp.Size = new Size(20, 22);
            this.keyPageUp.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyPageUp.TabIndex = 40;
            this.keyPageUp.TabStop = false;
            this.keyPageUp.Tag = "75";
            this.keyPageUp.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyPageUp.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPageUp.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPageUp.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPageUp.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPageUp.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyHome
            // 
            this.keyHome.BackColor = Color.Transparent;
            this.keyHome.Image = Resources.Home;
            this.keyHome.Location = new Point(523, 102);
            this.keyHome.Name = "keyHome";
            this.keyHome.Size = new Size(20, 22);
            this.keyHome.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyHome.TabIndex = 39;
            this.keyHome.TabStop = false;
            this.keyHome.Tag = "74";
            this.keyHome.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyHome.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyHome.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyHome.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyHome.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyHome.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyInsert
            // 
            this.keyInsert.BackColor = Color.Transparent;
            this.keyInsert.Image = Resources.Insert;
            this.keyInsert.Location = new Point(492, 102);
            this.keyInsert.Name = "keyInsert";
            this.keyInsert.Size = new Size(20, 22);
            this.keyInsert.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyInsert.TabIndex = 38;
            this.keyInsert.TabStop = false;
            this.keyInsert.Tag = "73";
            this.keyInsert.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyInsert.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyInsert.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyInsert.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyInsert.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyInsert.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keySubtract
            // 
            this.keySubtract.BackColor = Color.Transparent;
            this.keySubtract.Image = Resources.Subtract;
            this.keySubtract.Location = new Point(683, 102);
            this.keySubtract.Name = "keySubtract";
            this.keySubtract.Size = new Size(21, 22);
            this.keySubtract.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keySubtract.TabIndex = 44;
            this.keySubtract.TabStop = false;
            this.keySubtract.Tag = "86";
            this.keySubtract.Click += new EventHandler(this.pbKeyCap_Click);
            this.keySubtract.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keySubtract.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keySubtract.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keySubtract.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keySubtract.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyMultiply
            // 
            this.keyMultiply.BackColor = Color.Transparent;
            this.keyMultiply.Image = Resources.Multiply;
            this.keyMultiply.Location = new Point(653, 102);
            this.keyMultiply.Name = "keyMultiply";
            this.keyMultiply.Size = new Size(21, 22);
            this.keyMultiply.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyMultiply.TabIndex = 43;
            this.keyMultiply.TabStop = false;
            this.keyMultiply.Tag = "85";
            this.keyMultiply.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyMultiply.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyMultiply.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyMultiply.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyMultiply.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyMultiply.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDivide
            // 
            this.keyDivide.BackColor = Color.Transparent;
            this.keyDivide.Image = Resources.Divide;
            this.keyDivide.Location = new Point(622, 102);
            this.keyDivide.Name = "keyDivide";
            this.keyDivide.Size = new Size(21, 22);
            this.keyDivide.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyDivide.TabIndex = 42;
            this.keyDivide.TabStop = false;
            this.keyDivide.Tag = "84";
            this.keyDivide.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyDivide.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDivide.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDivide.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDivide.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDivide.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyNumLock
            // 
            this.keyNumLock.BackColor = Color.Transparent;
            this.keyNumLock.Image = Resources.Num_Lock;
            this.keyNumLock.Location = new Point(592, 102);
            this.keyNumLock.Name = "keyNumLock";
            this.keyNumLock.Size = new Size(21, 22);
            this.keyNumLock.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyNumLock.TabIndex = 41;
            this.keyNumLock.TabStop = false;
            this.keyNumLock.Tag = "83";
            this.keyNumLock.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyNumLock.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyNumLock.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyNumLock.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyNumLock.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyNumLock.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPipe
            // 
            this.keyPipe.BackColor = Color.Transparent;
            this.keyPipe.Image = Resources.pipe;
            this.keyPipe.Location = new Point(440, 133);
            this.keyPipe.Name = "keyPipe";
            this.keyPipe.Size = new Size(35, 22);
            this.keyPipe.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyPipe.TabIndex = 58;
            this.keyPipe.TabStop = false;
            this.keyPipe.Tag = "49";
            this.keyPipe.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyPipe.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPipe.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPipe.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPipe.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPipe.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyCloseBrackets
            // 
            this.keyCloseBrackets.BackColor = Color.Transparent;
            this.keyCloseBrackets.Image = Resources.CloseBrackets;
            this.keyCloseBrackets.Location = new Point(409, 133);
            this.keyCloseBrackets.Name = "keyCloseBrackets";
            this.keyCloseBrackets.Size = new Size(20, 22);
            this.keyCloseBrackets.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyCloseBrackets.TabIndex = 57;
            this.keyCloseBrackets.TabStop = false;
            this.keyCloseBrackets.Tag = "48";
            this.keyCloseBrackets.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyCloseBrackets.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyCloseBrackets.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyCloseBrackets.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyCloseBrackets.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyCloseBrackets.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyOpenBrackets
            // 
            this.keyOpenBrackets.BackColor = Color.Transparent;
            this.keyOpenBrackets.Image = Resources.OpenBrackets;
            this.keyOpenBrackets.Location = new Point(377, 133);
            this.keyOpenBrackets.Name = "keyOpenBrackets";
            this.keyOpenBrackets.Size = new Size(21, 22);
            this.keyOpenBrackets.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyOpenBrackets.TabIndex = 56;
            this.keyOpenBrackets.TabStop = false;
            this.keyOpenBrackets.Tag = "47";
            this.keyOpenBrackets.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyOpenBrackets.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyOpenBrackets.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyOpenBrackets.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyOpenBrackets.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyOpenBrackets.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyP
            // 
            this.keyP.BackColor = Color.Transparent;
            this.keyP.Image = Resources.P;
            this.keyP.Location = new Point(348, 133);
            this.keyP.Name = "keyP";
            this.keyP.Size = new Size(20, 22);
            this.keyP.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyP.TabIndex = 55;
            this.keyP.TabStop = false;
            this.keyP.Tag = "19";
            this.keyP.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyP.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyP.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyP.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyP.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyP.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyO
            // 
            this.keyO.BackColor = Color.Transparent;
            this.keyO.Image = Resources.O;
            this.keyO.Location = new Point(317, 133);
            this.keyO.Name = "keyO";
            this.keyO.Size = new Size(20, 22);
            this.keyO.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyO.TabIndex = 54;
            this.keyO.TabStop = false;
            this.keyO.Tag = "18";
            this.keyO.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyO.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyO.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyO.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyO.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyO.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyI
            // 
            this.keyI.BackColor = Color.Transparent;
            this.keyI.Image = Resources.I;
            this.keyI.Location = new Point(286, 133);
            this.keyI.Name = "keyI";
            this.keyI.Size = new Size(21, 22);
            this.keyI.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyI.TabIndex = 53;
            this.keyI.TabStop = false;
            this.keyI.Tag = "12";
            this.keyI.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyI.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyI.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyI.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyI.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyI.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyU
            // 
            this.keyU.BackColor = Color.Transparent;
            this.keyU.Image = Resources.U;
            this.keyU.Location = new Point(256, 133);
            this.keyU.Name = "keyU";
            this.keyU.Size = new Size(20, 22);
            this.keyU.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyU.TabIndex = 52;
            this.keyU.TabStop = false;
            this.keyU.Tag = "24";
            this.keyU.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyU.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyU.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyU.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyU.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyU.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyY
            // 
            this.keyY.BackColor = Color.Transparent;
            this.keyY.Image = Resources.Y;
            this.keyY.Location = new Point(227, 133);
            this.keyY.Name = "keyY";
            this.keyY.Size = new Size(19, 22);
            this.keyY.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyY.TabIndex = 51;
            this.keyY.TabStop = false;
            this.keyY.Tag = "28";
            this.keyY.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyY.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyY.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyY.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyY.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyY.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyT
            // 
            this.keyT.BackColor = Color.Transparent;
            this.keyT.Image = Resources.T;
            this.keyT.Location = new Point(195, 133);
            this.keyT.Name = "keyT";
            this.keyT.Size = new Size(20, 22);
            this.keyT.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyT.TabIndex = 50;
            this.keyT.TabStop = false;
            this.keyT.Tag = "23";
            this.keyT.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyT.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyT.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyT.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyT.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyT.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyR
            // 
            this.keyR.BackColor = Color.Transparent;
            this.keyR.Image = Resources.R;
            this.keyR.Location = new Point(166, 133);
            this.keyR.Name = "keyR";
            this.keyR.Size = new Size(19, 22);
            this.keyR.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyR.TabIndex = 49;
            this.keyR.TabStop = false;
            this.keyR.Tag = "21";
            this.keyR.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyR.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyR.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyR.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyR.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyR.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyE
            // 
            this.keyE.BackColor = Color.Transparent;
            this.keyE.Image = Resources.E;
            this.keyE.Location = new Point(134, 133);
            this.keyE.Name = "keyE";
            this.keyE.Size = new Size(20, 22);
            this.keyE.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyE.TabIndex = 48;
            this.keyE.TabStop = false;
            this.keyE.Tag = "8";
            this.keyE.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyE.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyE.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyE.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyE.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyE.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyW
            // 
            this.keyW.BackColor = Color.Transparent;
            this.keyW.Image = Resources.W;
            this.keyW.Location = new Point(103, 133);
            this.keyW.Name = "keyW";
            this.keyW.Size = new Size(21, 22);
            this.keyW.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyW.TabIndex = 47;
            this.keyW.TabStop = false;
            this.keyW.Tag = "26";
            this.keyW.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyW.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyW.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyW.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyW.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyW.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyQ
            // 
            this.keyQ.BackColor = Color.Transparent;
            this.keyQ.Image = Resources.Q;
            this.keyQ.Location = new Point(74, 133);
            this.keyQ.Name = "keyQ";
            this.keyQ.Size = new Size(19, 22);
            this.keyQ.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyQ.TabIndex = 46;
            this.keyQ.TabStop = false;
            this.keyQ.Tag = "20";
            this.keyQ.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyQ.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyQ.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyQ.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyQ.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyQ.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyTab
            // 
            this.keyTab.BackColor = Color.Transparent;
            this.keyTab.Image = Resources.Tab;
            this.keyTab.Location = new Point(26, 133);
            this.keyTab.Name = "keyTab";
            this.keyTab.Size = new Size(36, 22);
            this.keyTab.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyTab.TabIndex = 45;
            this.keyTab.TabStop = false;
            this.keyTab.Tag = "43";
            this.keyTab.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyTab.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyTab.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyTab.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyTab.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyTab.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN9
            // 
            this.keyN9.BackColor = Color.Transparent;
            this.keyN9.Image = Resources.N9;
            this.keyN9.Location = new Point(653, 133);
            this.keyN9.Name = "keyN9";
            this.keyN9.Size = new Size(21, 22);
            this.keyN9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN9.TabIndex = 64;
            this.keyN9.TabStop = false;
            this.keyN9.Tag = "97";
            this.keyN9.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN9.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN9.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN9.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN9.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN9.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN8
            // 
            this.keyN8.BackColor = Color.Transparent;
            this.keyN8.Image = Resources.N8;
            this.keyN8.Location = new Point(622, 133);
            this.keyN8.Name = "keyN8";
            this.keyN8.Size = new Size(21, 22);
            this.keyN8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN8.TabIndex = 63;
            this.keyN8.TabStop = false;
            this.keyN8.Tag = "96";
            this.keyN8.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN8.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN8.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN8.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN8.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN8.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN7
            // 
            this.keyN7.BackColor = Color.Transparent;
            this.keyN7.Image = Resources.N7;
            this.keyN7.Location = new Point(592, 133);
            this.keyN7.Name = "keyN7";
            this.keyN7.Size = new Size(21, 22);
            this.keyN7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN7.TabIndex = 62;
            this.keyN7.TabStop = false;
            this.keyN7.Tag = "95";
            this.keyN7.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN7.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN7.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN7.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN7.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN7.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPageDown
            // 
            this.keyPageDown.BackColor = Color.Transparent;
            this.keyPageDown.Image = Resources.PGDNT300;
            this.keyPageDown.Location = new Point(553, 133);
            this.keyPageDown.Name = "keyPageDown";
            this.keyPageDown.Size = new Size(20, 22);
            this.keyPageDown.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyPageDown.TabIndex = 61;
            this.keyPageDown.TabStop = false;
            this.keyPageDown.Tag = "78";
            this.keyPageDown.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyPageDown.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPageDown.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPageDown.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPageDown.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPageDown.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyEnd
            // 
            this.keyEnd.BackColor = Color.Transparent;
            this.keyEnd.Image = Resources.ENDT300;
            this.keyEnd.Location = new Point(523, 133);
            this.keyEnd.Name = "keyEnd";
            this.keyEnd.Size = new Size(20, 22);
            this.keyEnd.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyEnd.TabIndex = 60;
            this.keyEnd.TabStop = false;
            this.keyEnd.Tag = "77";
            this.keyEnd.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyEnd.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyEnd.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyEnd.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyEnd.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyEnd.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDel
            // 
            this.keyDel.BackColor = Color.Transparent;
            this.keyDel.Image = Resources.DELT300;
            this.keyDel.Location = new Point(492, 133);
            this.keyDel.Name = "keyDel";
            this.keyDel.Size = new Size(20, 22);
            this.keyDel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyDel.TabIndex = 59;
            this.keyDel.TabStop = false;
            this.keyDel.Tag = "76";
            this.keyDel.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyDel.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDel.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDel.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDel.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDel.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyAdd
            // 
            this.keyAdd.BackColor = Color.Transparent;
            this.keyAdd.Image = Resources.add;
            this.keyAdd.Location = new Point(683, 133);
            this.keyAdd.Name = "keyAdd";
            this.keyAdd.Size = new Size(21, 52);
            this.keyAdd.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyAdd.TabIndex = 65;
            this.keyAdd.TabStop = false;
            this.keyAdd.Tag = "87";
            this.keyAdd.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyAdd.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyAdd.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyAdd.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyAdd.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyAdd.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyReturn
            // 
            this.keyReturn.BackColor = Color.Transparent;
            this.keyReturn.Image = Resources.Return;
            this.keyReturn.Location = new Point(416, 163);
            this.keyReturn.Name = "keyReturn";
            this.keyReturn.Size = new Size(59, 23);
            this.keyReturn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyReturn.TabIndex = 78;
            this.keyReturn.TabStop = false;
            this.keyReturn.Tag = "40";
            this.keyReturn.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyReturn.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyReturn.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyReturn.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyReturn.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyReturn.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyQuotes
            // 
            this.keyQuotes.BackColor = Color.Transparent;
            this.keyQuotes.Image = Resources.quotes;
            this.keyQuotes.Location = new Point(386, 163);
            this.keyQuotes.Name = "keyQuotes";
            this.keyQuotes.Size = new Size(20, 23);
            this.keyQuotes.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyQuotes.TabIndex = 77;
            this.keyQuotes.TabStop = false;
            this.keyQuotes.Tag = "52";
            this.keyQuotes.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyQuotes.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyQuotes.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyQuotes.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyQuotes.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyQuotes.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keySemicolon
            // 
            this.keySemicolon.BackColor = Color.Transparent;
            this.keySemicolon.Image = Resources.Semicolon;
            this.keySemicolon.Location = new Point(354, 163);
            this.keySemicolon.Name = "keySemicolon";
            this.keySemicolon.Size = new Size(21, 23);
            this.keySemicolon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keySemicolon.TabIndex = 76;
            this.keySemicolon.TabStop = false;
            this.keySemicolon.Tag = "51";
            this.keySemicolon.Click += new EventHandler(this.pbKeyCap_Click);
            this.keySemicolon.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keySemicolon.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keySemicolon.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keySemicolon.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keySemicolon.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyL
            // 
            this.keyL.BackColor = Color.Transparent;
            this.keyL.Image = Resources.L;
            this.keyL.Location = new Point(324, 163);
            this.keyL.Name = "keyL";
            this.keyL.Size = new Size(21, 23);
            this.keyL.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyL.TabIndex = 75;
            this.keyL.TabStop = false;
            this.keyL.Tag = "15";
            this.keyL.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyL.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyL.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyL.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyL.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyL.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyK
            // 
            this.keyK.BackColor = Color.Transparent;
            this.keyK.Image = Resources.K;
            this.keyK.Location = new Point(294, 163);
            this.keyK.Name = "keyK";
            this.keyK.Size = new Size(20, 23);
            this.keyK.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyK.TabIndex = 74;
            this.keyK.TabStop = false;
            this.keyK.Tag = "14";
            this.keyK.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyK.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyK.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyK.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyK.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyK.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyJ
            // 
            this.keyJ.BackColor = Color.Transparent;
            this.keyJ.Image = Resources.J;
            this.keyJ.Location = new Point(264, 163);
            this.keyJ.Name = "keyJ";
            this.keyJ.Size = new Size(19, 23);
            this.keyJ.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyJ.TabIndex = 73;
            this.keyJ.TabStop = false;
            this.keyJ.Tag = "13";
            this.keyJ.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyJ.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyJ.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyJ.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyJ.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyJ.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyH
            // 
            this.keyH.BackColor = Color.Transparent;
            this.keyH.Image = Resources.H;
            this.keyH.Location = new Point(232, 163);
            this.keyH.Name = "keyH";
            this.keyH.Size = new Size(21, 23);
            this.keyH.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyH.TabIndex = 72;
            this.keyH.TabStop = false;
            this.keyH.Tag = "11";
            this.keyH.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyH.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyH.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyH.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyH.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyH.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyG
            // 
            this.keyG.BackColor = Color.Transparent;
            this.keyG.Image = Resources.G;
            this.keyG.Location = new Point(202, 163);
            this.keyG.Name = "keyG";
            this.keyG.Size = new Size(21, 23);
            this.keyG.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyG.TabIndex = 71;
            this.keyG.TabStop = false;
            this.keyG.Tag = "10";
            this.keyG.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyG.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyG.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyG.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyG.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyG.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyF
            // 
            this.keyF.BackColor = Color.Transparent;
            this.keyF.Image = Resources.F;
            this.keyF.Location = new Point(172, 163);
            this.keyF.Name = "keyF";
            this.keyF.Size = new Size(20, 23);
            this.keyF.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyF.TabIndex = 70;
            this.keyF.TabStop = false;
            this.keyF.Tag = "9";
            this.keyF.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyF.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyF.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyF.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyF.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyF.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyD
            // 
            this.keyD.BackColor = Color.Transparent;
            this.keyD.Image = Resources.D;
            this.keyD.Location = new Point(141, 163);
            this.keyD.Name = "keyD";
            this.keyD.Size = new Size(21, 23);
            this.keyD.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyD.TabIndex = 69;
            this.keyD.TabStop = false;
            this.keyD.Tag = "7";
            this.keyD.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyD.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyD.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyD.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyD.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyD.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyS
            // 
            this.keyS.BackColor = Color.Transparent;
            this.keyS.Image = Resources.S;
            this.keyS.Location = new Point(111, 163);
            this.keyS.Name = "keyS";
            this.keyS.Size = new Size(20, 23);
            this.keyS.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyS.TabIndex = 68;
            this.keyS.TabStop = false;
            this.keyS.Tag = "22";
            this.keyS.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyS.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyS.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyS.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyS.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyS.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyA
            // 
            this.keyA.BackColor = Color.Transparent;
            this.keyA.Image = Resources.A;
            this.keyA.Location = new Point(79, 163);
            this.keyA.Name = "keyA";
            this.keyA.Size = new Size(21, 23);
            this.keyA.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyA.TabIndex = 67;
            this.keyA.TabStop = false;
            this.keyA.Tag = "4";
            this.keyA.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyA.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyA.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyA.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyA.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyA.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyCapsLock
            // 
            this.keyCapsLock.BackColor = Color.Transparent;
            this.keyCapsLock.Image = Resources.Caps;
            this.keyCapsLock.Location = new Point(25, 163);
            this.keyCapsLock.Name = "keyCapsLock";
            this.keyCapsLock.Size = new Size(45, 22);
            this.keyCapsLock.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyCapsLock.TabIndex = 66;
            this.keyCapsLock.TabStop = false;
            this.keyCapsLock.Tag = "57";
            this.keyCapsLock.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyCapsLock.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyCapsLock.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyCapsLock.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyCapsLock.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyCapsLock.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN3
            // 
            this.keyN3.BackColor = Color.Transparent;
            this.keyN3.Image = Resources.N3;
            this.keyN3.Location = new Point(653, 194);
            this.keyN3.Name = "keyN3";
            this.keyN3.Size = new Size(21, 22);
            this.keyN3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN3.TabIndex = 84;
            this.keyN3.TabStop = false;
            this.keyN3.Tag = "91";
            this.keyN3.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN3.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN3.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN3.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN3.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN3.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN2
            // 
            this.keyN2.BackColor = Color.Transparent;
            this.keyN2.Image = Resources.N2;
            this.keyN2.Location = new Point(622, 194);
            this.keyN2.Name = "keyN2";
            this.keyN2.Size = new Size(21, 22);
            this.keyN2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN2.TabIndex = 83;
            this.keyN2.TabStop = false;
            this.keyN2.Tag = "90";
            this.keyN2.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN2.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN2.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN2.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN2.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN2.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN1
            // 
            this.keyN1.BackColor = Color.Transparent;
            this.keyN1.Image = Resources.N1;
            this.keyN1.Location = new Point(592, 194);
            this.keyN1.Name = "keyN1";
            this.keyN1.Size = new Size(21, 22);
            this.keyN1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN1.TabIndex = 82;
            this.keyN1.TabStop = false;
            this.keyN1.Tag = "89";
            this.keyN1.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN1.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN1.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN1.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN1.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN1.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN6
            // 
            this.keyN6.BackColor = Color.Transparent;
            this.keyN6.Image = Resources.N6;
            this.keyN6.Location = new Point(653, 164);
            this.keyN6.Name = "keyN6";
            this.keyN6.Size = new Size(21, 22);
            this.keyN6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN6.TabIndex = 81;
            this.keyN6.TabStop = false;
            this.keyN6.Tag = "94";
            this.keyN6.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN6.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN6.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN6.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN6.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN6.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN5
            // 
            this.keyN5.BackColor = Color.Transparent;
            this.keyN5.Image = Resources.N5;
            this.keyN5.Location = new Point(622, 164);
            this.keyN5.Name = "keyN5";
            this.keyN5.Size = new Size(21, 22);
            this.keyN5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN5.TabIndex = 80;
            this.keyN5.TabStop = false;
            this.keyN5.Tag = "93";
            this.keyN5.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN5.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN5.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN5.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN5.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN5.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN4
            // 
            this.keyN4.BackColor = Color.Transparent;
            this.keyN4.Image = Resources.N4;
            this.keyN4.Location = new Point(592, 164);
            this.keyN4.Name = "keyN4";
            this.keyN4.Size = new Size(21, 22);
            this.keyN4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN4.TabIndex = 79;
            this.keyN4.TabStop = false;
            this.keyN4.Tag = "92";
            this.keyN4.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN4.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN4.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN4.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN4.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN4.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyEnter
            // 
            this.keyEnter.BackColor = Color.Transparent;
            this.keyEnter.Image = Resources.Enter;
            this.keyEnter.Location = new Point(683, 194);
            this.keyEnter.Name = "keyEnter";
            this.keyEnter.Size = new Size(21, 52);
            this.keyEnter.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyEnter.TabIndex = 85;
            this.keyEnter.TabStop = false;
            this.keyEnter.Tag = "88";
            this.keyEnter.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyEnter.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyEnter.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyEnter.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyEnter.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyEnter.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDecimal
            // 
            this.keyDecimal.BackColor = Color.Transparent;
            this.keyDecimal.Image = Resources._decimal;
            this.keyDecimal.Location = new Point(653, 224);
            this.keyDecimal.Name = "keyDecimal";
            this.keyDecimal.Size = new Size(21, 22);
            this.keyDecimal.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyDecimal.TabIndex = 86;
            this.keyDecimal.TabStop = false;
            this.keyDecimal.Tag = "99";
            this.keyDecimal.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyDecimal.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDecimal.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDecimal.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDecimal.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDecimal.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN0
            // 
            this.keyN0.BackColor = Color.Transparent;
            this.keyN0.Image = Resources.N0;
            this.keyN0.Location = new Point(592, 224);
            this.keyN0.Name = "keyN0";
            this.keyN0.Size = new Size(51, 22);
            this.keyN0.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN0.TabIndex = 87;
            this.keyN0.TabStop = false;
            this.keyN0.Tag = "98";
            this.keyN0.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN0.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN0.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN0.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN0.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN0.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRight
            // 
            this.keyRight.BackColor = Color.Transparent;
            this.keyRight.Image = Resources.Right;
            this.keyRight.Location = new Point(553, 224);
            this.keyRight.Name = "keyRight";
            this.keyRight.Size = new Size(21, 22);
            this.keyRight.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyRight.TabIndex = 90;
            this.keyRight.TabStop = false;
            this.keyRight.Tag = "79";
            this.keyRight.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyRight.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRight.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRight.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRight.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRight.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyDown
            // 
            this.keyDown.BackColor = Color.Transparent;
            this.keyDown.Image = Resources.Down;
            this.keyDown.Location = new Point(522, 224);
            this.keyDown.Name = "keyDown";
            this.keyDown.Size = new Size(21, 22);
            this.keyDown.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyDown.TabIndex = 89;
            this.keyDown.TabStop = false;
            this.keyDown.Tag = "81";
            this.keyDown.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyDown.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyDown.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyDown.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyDown.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyDown.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLeft
            // 
            this.keyLeft.BackColor = Color.Transparent;
            this.keyLeft.Image = Resources.Left;
            this.keyLeft.Location = new Point(492, 224);
            this.keyLeft.Name = "keyLeft";
            this.keyLeft.Size = new Size(21, 22);
            this.keyLeft.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyLeft.TabIndex = 88;
            this.keyLeft.TabStop = false;
            this.keyLeft.Tag = "80";
            this.keyLeft.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyLeft.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLeft.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLeft.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLeft.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLeft.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyUp
            // 
            this.keyUp.BackColor = Color.Transparent;
            this.keyUp.Image = Resources.Up;
            this.keyUp.Location = new Point(522, 193);
            this.keyUp.Name = "keyUp";
            this.keyUp.Size = new Size(21, 23);
            this.keyUp.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyUp.TabIndex = 91;
            this.keyUp.TabStop = false;
            this.keyUp.Tag = "82";
            this.keyUp.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyUp.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyUp.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyUp.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyUp.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyUp.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyRShift
            // 
            this.keyRShift.BackColor = Color.Transparent;
            this.keyRShift.Image = Resources.RShift;
            this.keyRShift.Location = new Point(401, 193);
            this.keyRShift.Name = "keyRShift";
            this.keyRShift.Size = new Size(74, 23);
            this.keyRShift.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyRShift.TabIndex = 103;
            this.keyRShift.TabStop = false;
            this.keyRShift.Tag = "107";
            this.keyRShift.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyRShift.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyRShift.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyRShift.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyRShift.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyRShift.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyQuestion
            // 
            this.keyQuestion.BackColor = Color.Transparent;
            this.keyQuestion.Image = Resources.question;
            this.keyQuestion.Location = new Point(370, 193);
            this.keyQuestion.Name = "keyQuestion";
            this.keyQuestion.Size = new Size(21, 23);
            this.keyQuestion.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyQuestion.TabIndex = 102;
            this.keyQuestion.TabStop = false;
            this.keyQuestion.Tag = "56";
            this.keyQuestion.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyQuestion.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyQuestion.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyQuestion.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyQuestion.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyQuestion.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyPeriod
            // 
            this.keyPeriod.BackColor = Color.Transparent;
            this.keyPeriod.Image = Resources.period;
            this.keyPeriod.Location = new Point(339, 193);
            this.keyPeriod.Name = "keyPeriod";
            this.keyPeriod.Size = new Size(21, 23);
            this.keyPeriod.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyPeriod.TabIndex = 101;
            this.keyPeriod.TabStop = false;
            this.keyPeriod.Tag = "55";
            this.keyPeriod.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyPeriod.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyPeriod.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyPeriod.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyPeriod.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyPeriod.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyComma
            // 
            this.keyComma.BackColor = Color.Transparent;
            this.keyComma.Image = Resources.comma;
            this.keyComma.Location = new Point(308, 193);
            this.keyComma.Name = "keyComma";
            this.keyComma.Size = new Size(21, 23);
            this.keyComma.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyComma.TabIndex = 100;
            this.keyComma.TabStop = false;
            this.keyComma.Tag = "54";
            this.keyComma.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyComma.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyComma.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyComma.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyComma.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyComma.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyM
            // 
            this.keyM.BackColor = Color.Transparent;
            this.keyM.Image = Resources.M;
            this.keyM.Location = new Point(279, 193);
            this.keyM.Name = "keyM";
            this.keyM.Size = new Size(20, 23);
            this.keyM.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyM.TabIndex = 99;
            this.keyM.TabStop = false;
            this.keyM.Tag = "16";
            this.keyM.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyM.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyM.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyM.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyM.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyM.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyN
            // 
            this.keyN.BackColor = Color.Transparent;
            this.keyN.Image = Resources.N;
            this.keyN.Location = new Point(248, 193);
            this.keyN.Name = "keyN";
            this.keyN.Size = new Size(20, 23);
            this.keyN.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyN.TabIndex = 98;
            this.keyN.TabStop = false;
            this.keyN.Tag = "17";
            this.keyN.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyN.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyN.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyN.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyN.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyN.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyB
            // 
            this.keyB.BackColor = Color.Transparent;
            this.keyB.Image = Resources.B;
            this.keyB.Location = new Point(217, 193);
            this.keyB.Name = "keyB";
            this.keyB.Size = new Size(21, 23);
            this.keyB.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyB.TabIndex = 97;
            this.keyB.TabStop = false;
            this.keyB.Tag = "5";
            this.keyB.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyB.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyB.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyB.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyB.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyB.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyV
            // 
            this.keyV.BackColor = Color.Transparent;
            this.keyV.Image = Resources.V;
            this.keyV.Location = new Point(186, 193);
            this.keyV.Name = "keyV";
            this.keyV.Size = new Size(21, 23);
            this.keyV.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyV.TabIndex = 96;
            this.keyV.TabStop = false;
            this.keyV.Tag = "25";
            this.keyV.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyV.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyV.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyV.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyV.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyV.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyC
            // 
            this.keyC.BackColor = Color.Transparent;
            this.keyC.Image = Resources.C;
            this.keyC.Location = new Point(156, 193);
            this.keyC.Name = "keyC";
            this.keyC.Size = new Size(21, 23);
            this.keyC.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyC.TabIndex = 95;
            this.keyC.TabStop = false;
            this.keyC.Tag = "6";
            this.keyC.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyC.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyC.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyC.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyC.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyC.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyX
            // 
            this.keyX.BackColor = Color.Transparent;
            this.keyX.Image = Resources.X;
            this.keyX.Location = new Point(125, 193);
            this.keyX.Name = "keyX";
            this.keyX.Size = new Size(21, 23);
            this.keyX.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyX.TabIndex = 94;
            this.keyX.TabStop = false;
            this.keyX.Tag = "27";
            this.keyX.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyX.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyX.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyX.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyX.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyX.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyZ
            // 
            this.keyZ.BackColor = Color.Transparent;
            this.keyZ.Image = Resources.Z;
            this.keyZ.Location = new Point(96, 193);
            this.keyZ.Name = "keyZ";
            this.keyZ.Size = new Size(20, 23);
            this.keyZ.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyZ.TabIndex = 93;
            this.keyZ.TabStop = false;
            this.keyZ.Tag = "29";
            this.keyZ.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyZ.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyZ.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyZ.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyZ.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyZ.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keyLShift
            // 
            this.keyLShift.BackColor = Color.Transparent;
            this.keyLShift.Image = Resources.LShift;
            this.keyLShift.Location = new Point(26, 193);
            this.keyLShift.Name = "keyLShift";
            this.keyLShift.Size = new Size(59, 22);
            this.keyLShift.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keyLShift.TabIndex = 92;
            this.keyLShift.TabStop = false;
            this.keyLShift.Tag = "103";
            this.keyLShift.Click += new EventHandler(this.pbKeyCap_Click);
            this.keyLShift.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keyLShift.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keyLShift.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keyLShift.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keyLShift.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // keySpace
            // 
            this.keySpace.BackColor = Color.Transparent;
            this.keySpace.Image = Resources.space;
            this.keySpace.Location = new Point(142, 224);
            this.keySpace.Name = "keySpace";
            this.keySpace.Size = new Size(179, 22);
            this.keySpace.SizeMode = PictureBoxSizeMode.StretchImage;
            this.keySpace.TabIndex = 104;
            this.keySpace.TabStop = false;
            this.keySpace.Tag = "44";
            this.keySpace.Click += new EventHandler(this.pbKeyCap_Click);
            this.keySpace.Paint += new PaintEventHandler(this.pbKeyCap_Paint);
            this.keySpace.MouseDown += new MouseEventHandler(this.pbKeyCap_MouseDown);
            this.keySpace.MouseEnter += new EventHandler(this.pbKeyCap_MouseEnter);
            this.keySpace.MouseLeave += new EventHandler(this.pbKeyCap_MouseLeave);
            this.keySpace.MouseUp += new MouseEventHandler(this.pbKeyCap_MouseUp);
            // 
            // panelView
            // 
            this.panelView.BackColor = Color.Transparent;
            this.panelView.Location = new Point(26, 21);
            this.panelView.Name = "panelView";
            this.panelView.Size = new Size(25, 15);
            this.panelView.TabIndex = 105;
            this.panelView.Visible = false;
            // 
            // TKM300
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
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
            this.Name = "TKM300";
            this.Size = new Size(730, 284);
            this.Load += new EventHandler(this.TKM300_Load);
            this.Paint += new PaintEventHandler(this.TKM300_Paint);
            ((ISupportInitialize)this.keyLWin).EndInit();
            ((ISupportInitialize)this.keyLCtrl).EndInit();
            ((ISupportInitialize)this.keyLAlt).EndInit();
            ((ISupportInitialize)this.keyRAlt).EndInit();
            ((ISupportInitialize)this.keyRWin).EndInit();
            ((ISupportInitialize)this.keyFn).EndInit();
            ((ISupportInitialize)this.keyRCtrl).EndInit();
            ((ISupportInitialize)this.keyEsc).EndInit();
            ((ISupportInitialize)this.keyF1).EndInit();
            ((ISupportInitialize)this.keyF2).EndInit();
            ((ISupportInitialize)this.keyF3).EndInit();
            ((ISupportInitialize)this.keyF4).EndInit();
            ((ISupportInitialize)this.keyF5).EndInit();
            ((ISupportInitialize)this.keyF6).EndInit();
            ((ISupportInitialize)this.keyF7).EndInit();
            ((ISupportInitialize)this.keyF8).EndInit();
            ((ISupportInitialize)this.keyF9).EndInit();
            ((ISupportInitialize)this.keyF10).EndInit();
            ((ISupportInitialize)this.keyF11).EndInit();
            ((ISupportInitialize)this.keyF12).EndInit();
            ((ISupportInitialize)this.keyPrintScreen).EndInit();
            ((ISupportInitialize)this.keyScroll).EndInit();
            ((ISupportInitialize)this.keyPause).EndInit();
            ((ISupportInitialize)this.keyBack).EndInit();
            ((ISupportInitialize)this.keyPlus).EndInit();
            ((ISupportInitialize)this.keyMinus).EndInit();
            ((ISupportInitialize)this.keyD0).EndInit();
            ((ISupportInitialize)this.keyD9).EndInit();
            ((ISupportInitialize)this.keyD8).EndInit();
            ((ISupportInitialize)this.keyD7).EndInit();
            ((ISupportInitialize)this.keyD6).EndInit();
            ((ISupportInitialize)this.keyD5).EndInit();
            ((ISupportInitialize)this.keyD4).EndInit();
            ((ISupportInitialize)this.keyD3).EndInit();
            ((ISupportInitialize)this.keyD2).EndInit();
            ((ISupportInitialize)this.keyD1).EndInit();
            ((ISupportInitialize)this.keyTilde).EndInit();
            ((ISupportInitialize)this.keyPageUp).EndInit();
            ((ISupportInitialize)this.keyHome).EndInit();
            ((ISupportInitialize)this.keyInsert).EndInit();
            ((ISupportInitialize)this.keySubtract).EndInit();
            ((ISupportInitialize)this.keyMultiply).EndInit();
            ((ISupportInitialize)this.keyDivide).EndInit();
            ((ISupportInitialize)this.keyNumLock).EndInit();
            ((ISupportInitialize)this.keyPipe).EndInit();
            ((ISupportInitialize)this.keyCloseBrackets).EndInit();
            ((ISupportInitialize)this.keyOpenBrackets).EndInit();
            ((ISupportInitialize)this.keyP).EndInit();
            ((ISupportInitialize)this.keyO).EndInit();
            ((ISupportInitialize)this.keyI).EndInit();
            ((ISupportInitialize)this.keyU).EndInit();
            ((ISupportInitialize)this.keyY).EndInit();
            ((ISupportInitialize)this.keyT).EndInit();
            ((ISupportInitialize)this.keyR).EndInit();
            ((ISupportInitialize)this.keyE).EndInit();
            ((ISupportInitialize)this.keyW).EndInit();
            ((ISupportInitialize)this.keyQ).EndInit();
            ((ISupportInitialize)this.keyTab).EndInit();
            ((ISupportInitialize)this.keyN9).EndInit();
            ((ISupportInitialize)this.keyN8).EndInit();
            ((ISupportInitialize)this.keyN7).EndInit();
            ((ISupportInitialize)this.keyPageDown).EndInit();
            ((ISupportInitialize)this.keyEnd).EndInit();
            ((ISupportInitialize)this.keyDel).EndInit();
            ((ISupportInitialize)this.keyAdd).EndInit();
            ((ISupportInitialize)this.keyReturn).EndInit();
            ((ISupportInitialize)this.keyQuotes).EndInit();
            ((ISupportInitialize)this.keySemicolon).EndInit();
            ((ISupportInitialize)this.keyL).EndInit();
            ((ISupportInitialize)this.keyK).EndInit();
            ((ISupportInitialize)this.keyJ).EndInit();
            ((ISupportInitialize)this.keyH).EndInit();
            ((ISupportInitialize)this.keyG).EndInit();
            ((ISupportInitialize)this.keyF).EndInit();
            ((ISupportInitialize)this.keyD).EndInit();
            ((ISupportInitialize)this.keyS).EndInit();
            ((ISupportInitialize)this.keyA).EndInit();
            ((ISupportInitialize)this.keyCapsLock).EndInit();
            ((ISupportInitialize)this.keyN3).EndInit();
            ((ISupportInitialize)this.keyN2).EndInit();
            ((ISupportInitialize)this.keyN1).EndInit();
            ((ISupportInitialize)this.keyN6).EndInit();
            ((ISupportInitialize)this.keyN5).EndInit();
            ((ISupportInitialize)this.keyN4).EndInit();
            ((ISupportInitialize)this.keyEnter).EndInit();
            ((ISupportInitialize)this.keyDecimal).EndInit();
            ((ISupportInitialize)this.keyN0).EndInit();
            ((ISupportInitialize)this.keyRight).EndInit();
            ((ISupportInitialize)this.keyDown).EndInit();
            ((ISupportInitialize)this.keyLeft).EndInit();
            ((ISupportInitialize)this.keyUp).EndInit();
            ((ISupportInitialize)this.keyRShift).EndInit();
            ((ISupportInitialize)this.keyQuestion).EndInit();
            ((ISupportInitialize)this.keyPeriod).EndInit();
            ((ISupportInitialize)this.keyComma).EndInit();
            ((ISupportInitialize)this.keyM).EndInit();
            ((ISupportInitialize)this.keyN).EndInit();
            ((ISupportInitialize)this.keyB).EndInit();
            ((ISupportInitialize)this.keyV).EndInit();
            ((ISupportInitialize)this.keyC).EndInit();
            ((ISupportInitialize)this.keyX).EndInit();
            ((ISupportInitialize)this.keyZ).EndInit();
            ((ISupportInitialize)this.keyLShift).EndInit();
            ((ISupportInitialize)this.keySpace).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace DeviceManage
{
    partial class DataDevice
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picCapPress = new System.Windows.Forms.PictureBox();
            this.lblCapClickPress = new System.Windows.Forms.Label();
            this.picCapHover = new System.Windows.Forms.PictureBox();
            this.lblCapClickHover = new System.Windows.Forms.Label();
            this.panelMoveCap = new System.Windows.Forms.Panel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.labelClickCount = new System.Windows.Forms.Label();
            this.picMouseExchange = new System.Windows.Forms.PictureBox();
            this.labelMouseExchange = new System.Windows.Forms.Label();
            this.panelSelectMouse = new System.Windows.Forms.Panel();
            this.panelMoveMouse = new System.Windows.Forms.Panel();
            this.lnlMouseUnsupported = new System.Windows.Forms.LinkLabel();
            this.labelSum2 = new System.Windows.Forms.Label();
            this.labelSum1 = new System.Windows.Forms.Label();
            this.panelSumaryMouse = new System.Windows.Forms.Panel();
            this.lnlMouseNotFound = new System.Windows.Forms.LinkLabel();
            this.labelSum33 = new System.Windows.Forms.Label();
            this.labelSum3 = new System.Windows.Forms.Label();
            this.picTop = new System.Windows.Forms.PictureBox();
            this.linkLabelEdit = new System.Windows.Forms.LinkLabel();
            this.linkLabelMouse = new System.Windows.Forms.LinkLabel();
            this.panelMouse = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx21 = new DeviceManage.PanelEx2();
            this.labelHand2 = new System.Windows.Forms.Label();
            this.labelInfoHand = new System.Windows.Forms.Label();
            this.labelRightExplain2 = new System.Windows.Forms.Label();
            this.labelRightExplain = new System.Windows.Forms.Label();
            this.labelRightBar = new System.Windows.Forms.Label();
            this.panelMouseFront = new System.Windows.Forms.Panel();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.panelEx22 = new DeviceManage.PanelEx2();
            this.labelHand1 = new System.Windows.Forms.Label();
            this.labelSumaryHand = new System.Windows.Forms.Label();
            this.labelLeftExplain2 = new System.Windows.Forms.Label();
            this.labelLeftExplain = new System.Windows.Forms.Label();
            this.labelLeftBar = new System.Windows.Forms.Label();
            this.labelDateHist1 = new System.Windows.Forms.Label();
            this.lblMouseTotal = new System.Windows.Forms.Label();
            this.panelMouseLine = new System.Windows.Forms.Panel();
            this.labelMoveOverTips = new System.Windows.Forms.Label();
            this.panelEx1 = new DeviceManage.PanelEx();
            this.labelRightTitle = new System.Windows.Forms.Label();
            this.labelRightCurrent = new System.Windows.Forms.Label();
            this.labelLeftTitle = new System.Windows.Forms.Label();
            this.labelLeftCurrent = new System.Windows.Forms.Label();
            this.picAll = new System.Windows.Forms.PictureBox();
            this.pnlKeyboard = new System.Windows.Forms.Panel();
            this.labelLegendLow = new System.Windows.Forms.Label();
            this.labelLegendHigh = new System.Windows.Forms.Label();
            this.labelLegendTitle = new System.Windows.Forms.Label();
            this.picLegend = new System.Windows.Forms.PictureBox();
            this.labelKeyTotal = new System.Windows.Forms.Label();
            this.labelKeyTotalTitle = new System.Windows.Forms.Label();
            this.pnlKeyboardView = new System.Windows.Forms.Panel();
            this.panelEx23 = new DeviceManage.PanelEx2();
            this.labelCapClickHover = new System.Windows.Forms.Label();
            this.labelCapUse = new System.Windows.Forms.Label();
            this.labelCapOver = new System.Windows.Forms.Label();
            this.labelCapUsed = new System.Windows.Forms.Label();
            this.labelKeyName = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.lblCapName = new System.Windows.Forms.Label();
            this.picKeyboardExchange = new System.Windows.Forms.PictureBox();
            this.labelKeyboardExchange = new System.Windows.Forms.Label();
            this.panelKeyboardTips = new System.Windows.Forms.Panel();
            this.panelHand2 = new System.Windows.Forms.Panel();
            this.lnlKbUnsupported = new System.Windows.Forms.LinkLabel();
            this.labelKbUnsupported = new System.Windows.Forms.Label();
            this.labelKbUnsupported2 = new System.Windows.Forms.Label();
            this.panelHand = new System.Windows.Forms.Panel();
            this.lnlKbNotFound = new System.Windows.Forms.LinkLabel();
            this.labelKbNotFound = new System.Windows.Forms.Label();
            this.labelKbNotFound2 = new System.Windows.Forms.Label();
            this.picKeyboardLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picCapPress)).BeginInit();
            this.picCapPress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCapHover)).BeginInit();
            this.picCapHover.SuspendLayout();
            this.panelMoveCap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMouseExchange)).BeginInit();
            this.panelSelectMouse.SuspendLayout();
            this.panelMoveMouse.SuspendLayout();
            this.panelSumaryMouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.panelMouse.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelMouseFront.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            this.panelEx22.SuspendLayout();
            this.panelMouseLine.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAll)).BeginInit();
            this.pnlKeyboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLegend)).BeginInit();
            this.pnlKeyboardView.SuspendLayout();
            this.panelEx23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeyboardExchange)).BeginInit();
            this.panelKeyboardTips.SuspendLayout();
            this.panelHand2.SuspendLayout();
            this.panelHand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeyboardLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picCapPress
            // 
            this.picCapPress.BackColor = System.Drawing.Color.Transparent;
            this.picCapPress.Controls.Add(this.lblCapClickPress);
            this.picCapPress.Location = new System.Drawing.Point(92, 6);
            this.picCapPress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picCapPress.Name = "picCapPress";
            this.picCapPress.Size = new System.Drawing.Size(86, 42);
            this.picCapPress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCapPress.TabIndex = 30;
            this.picCapPress.TabStop = false;
            this.picCapPress.Click += new System.EventHandler(this.ShowMousePage);
            // 
            // lblCapClickPress
            // 
            this.lblCapClickPress.BackColor = System.Drawing.Color.Transparent;
            this.lblCapClickPress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapClickPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.lblCapClickPress.Location = new System.Drawing.Point(6, 2);
            this.lblCapClickPress.Name = "lblCapClickPress";
            this.lblCapClickPress.Size = new System.Drawing.Size(74, 21);
            this.lblCapClickPress.TabIndex = 30;
            this.lblCapClickPress.Text = "点击率";
            this.lblCapClickPress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCapClickPress.Click += new System.EventHandler(this.label7_Click);
            this.lblCapClickPress.MouseEnter += new System.EventHandler(this.label7_MouseEnter);
            this.lblCapClickPress.MouseLeave += new System.EventHandler(this.label7_MouseLeave);
            // 
            // picCapHover
            // 
            this.picCapHover.BackColor = System.Drawing.Color.Transparent;
            this.picCapHover.Controls.Add(this.lblCapClickHover);
            this.picCapHover.Location = new System.Drawing.Point(7, 6);
            this.picCapHover.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picCapHover.Name = "picCapHover";
            this.picCapHover.Size = new System.Drawing.Size(86, 42);
            this.picCapHover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCapHover.TabIndex = 29;
            this.picCapHover.TabStop = false;
            this.picCapHover.Click += new System.EventHandler(this.ShowKeyboardPage);
            // 
            // lblCapClickHover
            // 
            this.lblCapClickHover.BackColor = System.Drawing.Color.Transparent;
            this.lblCapClickHover.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapClickHover.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.lblCapClickHover.Location = new System.Drawing.Point(5, 2);
            this.lblCapClickHover.Name = "lblCapClickHover";
            this.lblCapClickHover.Size = new System.Drawing.Size(74, 21);
            this.lblCapClickHover.TabIndex = 29;
            this.lblCapClickHover.Text = "敲击频率";
            this.lblCapClickHover.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCapClickHover.Click += new System.EventHandler(this.label8_Click);
            this.lblCapClickHover.MouseEnter += new System.EventHandler(this.label8_MouseEnter);
            this.lblCapClickHover.MouseLeave += new System.EventHandler(this.label8_MouseLeave);
            // 
            // panelMoveCap
            // 
            this.panelMoveCap.BackColor = System.Drawing.Color.Transparent;
            this.panelMoveCap.Controls.Add(this.pictureBox9);
            this.panelMoveCap.Controls.Add(this.labelClickCount);
            this.panelMoveCap.Controls.Add(this.picMouseExchange);
            this.panelMoveCap.Controls.Add(this.labelMouseExchange);
            this.panelMoveCap.Controls.Add(this.panelSelectMouse);
            this.panelMoveCap.Controls.Add(this.linkLabelEdit);
            this.panelMoveCap.Controls.Add(this.linkLabelMouse);
            this.panelMoveCap.Controls.Add(this.panelMouse);
            this.panelMoveCap.Controls.Add(this.panelMouseLine);
            this.panelMoveCap.Location = new System.Drawing.Point(0, 484);
            this.panelMoveCap.Name = "panelMoveCap";
            this.panelMoveCap.Size = new System.Drawing.Size(778, 478);
            this.panelMoveCap.TabIndex = 1;
            this.panelMoveCap.VisibleChanged += new System.EventHandler(this.label10_VisibleChanged);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::DeviceManage.Properties.Resources.edit1;
            this.pictureBox9.Location = new System.Drawing.Point(608, 33);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(16, 16);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 71;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.ModifyMouseName);
            this.pictureBox9.MouseEnter += new System.EventHandler(this.pictureBox12_MouseEnter);
            this.pictureBox9.MouseLeave += new System.EventHandler(this.pictureBox12_MouseLeave);
            // 
            // labelClickCount
            // 
            this.labelClickCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelClickCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelClickCount.Location = new System.Drawing.Point(334, 30);
            this.labelClickCount.Name = "labelClickCount";
            this.labelClickCount.Size = new System.Drawing.Size(276, 20);
            this.labelClickCount.TabIndex = 73;
            this.labelClickCount.Text = "台式机";
            this.labelClickCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picMouseExchange
            // 
            this.picMouseExchange.Image = global::DeviceManage.Properties.Resources.exchange1;
            this.picMouseExchange.Location = new System.Drawing.Point(733, 33);
            this.picMouseExchange.Name = "picMouseExchange";
            this.picMouseExchange.Size = new System.Drawing.Size(15, 16);
            this.picMouseExchange.TabIndex = 70;
            this.picMouseExchange.TabStop = false;
            this.picMouseExchange.Click += new System.EventHandler(this.MouseSelectKeyboard);
            this.picMouseExchange.MouseEnter += new System.EventHandler(this.labelLeftCurrent_MouseEnter);
            this.picMouseExchange.MouseLeave += new System.EventHandler(this.labelLeftCurrent_MouseLeave);
            // 
            // labelMouseExchange
            // 
            this.labelMouseExchange.AutoSize = true;
            this.labelMouseExchange.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMouseExchange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelMouseExchange.Location = new System.Drawing.Point(671, 30);
            this.labelMouseExchange.Name = "labelMouseExchange";
            this.labelMouseExchange.Size = new System.Drawing.Size(65, 20);
            this.labelMouseExchange.TabIndex = 72;
            this.labelMouseExchange.Text = "台湾制造";
            this.labelMouseExchange.Click += new System.EventHandler(this.MouseSelectKeyboard);
            this.labelMouseExchange.MouseEnter += new System.EventHandler(this.labelLeftCurrent_MouseEnter);
            this.labelMouseExchange.MouseLeave += new System.EventHandler(this.labelLeftCurrent_MouseLeave);
            // 
            // panelSelectMouse
            // 
            this.panelSelectMouse.BackColor = System.Drawing.Color.Transparent;
            this.panelSelectMouse.Controls.Add(this.panelMoveMouse);
            this.panelSelectMouse.Controls.Add(this.panelSumaryMouse);
            this.panelSelectMouse.Controls.Add(this.picTop);
            this.panelSelectMouse.Location = new System.Drawing.Point(750, 150);
            this.panelSelectMouse.Name = "panelSelectMouse";
            this.panelSelectMouse.Size = new System.Drawing.Size(679, 182);
            this.panelSelectMouse.TabIndex = 67;
            this.panelSelectMouse.Visible = false;
            this.panelSelectMouse.VisibleChanged += new System.EventHandler(this.panelSelectMouse_VisibleChanged);
            // 
            // panelMoveMouse
            // 
            this.panelMoveMouse.Controls.Add(this.lnlMouseUnsupported);
            this.panelMoveMouse.Controls.Add(this.labelSum2);
            this.panelMoveMouse.Controls.Add(this.labelSum1);
            this.panelMoveMouse.Location = new System.Drawing.Point(0, 143);
            this.panelMoveMouse.Name = "panelMoveMouse";
            this.panelMoveMouse.Size = new System.Drawing.Size(679, 32);
            this.panelMoveMouse.TabIndex = 8;
            this.panelMoveMouse.Visible = false;
            // 
            // lnlMouseUnsupported
            // 
            this.lnlMouseUnsupported.AutoSize = true;
            this.lnlMouseUnsupported.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnlMouseUnsupported.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.lnlMouseUnsupported.Location = new System.Drawing.Point(493, 5);
            this.lnlMouseUnsupported.Name = "lnlMouseUnsupported";
            this.lnlMouseUnsupported.Size = new System.Drawing.Size(137, 20);
            this.lnlMouseUnsupported.TabIndex = 6;
            this.lnlMouseUnsupported.TabStop = true;
            this.lnlMouseUnsupported.Text = "点击查看使用数据>";
            this.lnlMouseUnsupported.Click += new System.EventHandler(this.lnlDownload_Click);
            // 
            // labelSum2
            // 
            this.labelSum2.AutoSize = true;
            this.labelSum2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSum2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelSum2.Location = new System.Drawing.Point(3, 5);
            this.labelSum2.Name = "labelSum2";
            this.labelSum2.Size = new System.Drawing.Size(499, 20);
            this.labelSum2.TabIndex = 4;
            this.labelSum2.Text = "没有发现100000系列的关联信息，请连接无线接收器使用。";
            // 
            // labelSum1
            // 
            this.labelSum1.AutoSize = true;
            this.labelSum1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSum1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelSum1.Location = new System.Drawing.Point(622, 5);
            this.labelSum1.Name = "labelSum1";
            this.labelSum1.Size = new System.Drawing.Size(51, 20);
            this.labelSum1.TabIndex = 5;
            this.labelSum1.Text = "数到达";
            // 
            // panelSumaryMouse
            // 
            this.panelSumaryMouse.Controls.Add(this.lnlMouseNotFound);
            this.panelSumaryMouse.Controls.Add(this.labelSum33);
            this.panelSumaryMouse.Controls.Add(this.labelSum3);
            this.panelSumaryMouse.Location = new System.Drawing.Point(9, 108);
            this.panelSumaryMouse.Name = "panelSumaryMouse";
            this.panelSumaryMouse.Size = new System.Drawing.Size(664, 32);
            this.panelSumaryMouse.TabIndex = 7;
            this.panelSumaryMouse.Visible = false;
            // 
            // lnlMouseNotFound
            // 
            this.lnlMouseNotFound.AutoSize = true;
            this.lnlMouseNotFound.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnlMouseNotFound.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.lnlMouseNotFound.Location = new System.Drawing.Point(452, 6);
            this.lnlMouseNotFound.Name = "lnlMouseNotFound";
            this.lnlMouseNotFound.Size = new System.Drawing.Size(137, 20);
            this.lnlMouseNotFound.TabIndex = 3;
            this.lnlMouseNotFound.TabStop = true;
            this.lnlMouseNotFound.Text = "点击查看使用数据>";
            this.lnlMouseNotFound.Click += new System.EventHandler(this.lnlDownload_Click);
            // 
            // labelSum33
            // 
            this.labelSum33.AutoSize = true;
            this.labelSum33.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSum33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelSum33.Location = new System.Drawing.Point(30, 6);
            this.labelSum33.Name = "labelSum33";
            this.labelSum33.Size = new System.Drawing.Size(429, 20);
            this.labelSum33.TabIndex = 1;
            this.labelSum33.Text = "没有发现100000系列的关联信息，请连接无线接收器使用。";
            // 
            // labelSum3
            // 
            this.labelSum3.AutoSize = true;
            this.labelSum3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSum3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelSum3.Location = new System.Drawing.Point(582, 6);
            this.labelSum3.Name = "labelSum3";
            this.labelSum3.Size = new System.Drawing.Size(51, 20);
            this.labelSum3.TabIndex = 2;
            this.labelSum3.Text = "数到达";
            // 
            // picTop
            // 
            this.picTop.Image = global::DeviceManage.Properties.Resources.Mitalix_logo;
            this.picTop.Location = new System.Drawing.Point(222, 4);
            this.picTop.Name = "picTop";
            this.picTop.Size = new System.Drawing.Size(236, 59);
            this.picTop.TabIndex = 0;
            this.picTop.TabStop = false;
            // 
            // linkLabelEdit
            // 
            this.linkLabelEdit.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.linkLabelEdit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.linkLabelEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelEdit.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.linkLabelEdit.Location = new System.Drawing.Point(135, 63);
            this.linkLabelEdit.Name = "linkLabelEdit";
            this.linkLabelEdit.Size = new System.Drawing.Size(85, 23);
            this.linkLabelEdit.TabIndex = 65;
            this.linkLabelEdit.TabStop = true;
            this.linkLabelEdit.Tag = "0";
            this.linkLabelEdit.Text = "点击查看使用数据>";
            this.linkLabelEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelEdit.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.linkLabelEdit.Click += new System.EventHandler(this.linkLabelEdit_Click);
            // 
            // linkLabelMouse
            // 
            this.linkLabelMouse.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.linkLabelMouse.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelMouse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.linkLabelMouse.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabelMouse.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.linkLabelMouse.Location = new System.Drawing.Point(35, 63);
            this.linkLabelMouse.Name = "linkLabelMouse";
            this.linkLabelMouse.Size = new System.Drawing.Size(85, 23);
            this.linkLabelMouse.TabIndex = 64;
            this.linkLabelMouse.TabStop = true;
            this.linkLabelMouse.Tag = "0";
            this.linkLabelMouse.Text = "已使用了";
            this.linkLabelMouse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelMouse.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.linkLabelMouse.Click += new System.EventHandler(this.linkLabelMouse_Click);
            // 
            // panelMouse
            // 
            this.panelMouse.Controls.Add(this.label1);
            this.panelMouse.Controls.Add(this.panelEx21);
            this.panelMouse.Controls.Add(this.panelMouseFront);
            this.panelMouse.Controls.Add(this.panelEx22);
            this.panelMouse.Controls.Add(this.labelDateHist1);
            this.panelMouse.Controls.Add(this.lblMouseTotal);
            this.panelMouse.Location = new System.Drawing.Point(16, 89);
            this.panelMouse.Name = "panelMouse";
            this.panelMouse.Size = new System.Drawing.Size(746, 375);
            this.panelMouse.TabIndex = 68;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.label1.Location = new System.Drawing.Point(3, 230);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "超过50,0000次，不推荐您继续使用_";
            this.label1.Visible = false;
            // 
            // panelEx21
            // 
            this.panelEx21.BorderColor = System.Drawing.Color.Transparent;
            this.panelEx21.Controls.Add(this.labelHand2);
            this.panelEx21.Controls.Add(this.labelInfoHand);
            this.panelEx21.Controls.Add(this.labelRightExplain2);
            this.panelEx21.Controls.Add(this.labelRightExplain);
            this.panelEx21.Controls.Add(this.labelRightBar);
            this.panelEx21.InnerRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.panelEx21.InnerRectPosition = DeviceManage.RectPositionEnum.right;
            this.panelEx21.InnerRectSize = 50;
            this.panelEx21.Location = new System.Drawing.Point(500, 170);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Radius = 10;
            this.panelEx21.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panelEx21.Size = new System.Drawing.Size(200, 50);
            this.panelEx21.TabIndex = 5;
            // 
            // labelHand2
            // 
            this.labelHand2.AutoSize = true;
            this.labelHand2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelHand2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelHand2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelHand2.Location = new System.Drawing.Point(65, 27);
            this.labelHand2.Name = "labelHand2";
            this.labelHand2.Size = new System.Drawing.Size(37, 20);
            this.labelHand2.TabIndex = 10;
            this.labelHand2.Text = "第一";
            // 
            // labelInfoHand
            // 
            this.labelInfoHand.AutoSize = true;
            this.labelInfoHand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelInfoHand.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfoHand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelInfoHand.Location = new System.Drawing.Point(65, 5);
            this.labelInfoHand.Name = "labelInfoHand";
            this.labelInfoHand.Size = new System.Drawing.Size(17, 20);
            this.labelInfoHand.TabIndex = 9;
            this.labelInfoHand.Text = "0";
            // 
            // labelRightExplain2
            // 
            this.labelRightExplain2.AutoSize = true;
            this.labelRightExplain2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelRightExplain2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRightExplain2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.labelRightExplain2.Location = new System.Drawing.Point(3, 27);
            this.labelRightExplain2.Name = "labelRightExplain2";
            this.labelRightExplain2.Size = new System.Drawing.Size(65, 20);
            this.labelRightExplain2.TabIndex = 8;
            this.labelRightExplain2.Text = "超过200%";
            // 
            // labelRightExplain
            // 
            this.labelRightExplain.AutoSize = true;
            this.labelRightExplain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelRightExplain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRightExplain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.labelRightExplain.Location = new System.Drawing.Point(3, 5);
            this.labelRightExplain.Name = "labelRightExplain";
            this.labelRightExplain.Size = new System.Drawing.Size(65, 20);
            this.labelRightExplain.TabIndex = 7;
            this.labelRightExplain.Text = "已使用了";
            // 
            // labelRightBar
            // 
            this.labelRightBar.AutoSize = true;
            this.labelRightBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.labelRightBar.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRightBar.ForeColor = System.Drawing.Color.Black;
            this.labelRightBar.Location = new System.Drawing.Point(164, 12);
            this.labelRightBar.Name = "labelRightBar";
            this.labelRightBar.Size = new System.Drawing.Size(26, 28);
            this.labelRightBar.TabIndex = 6;
            this.labelRightBar.Text = "||";
            // 
            // panelMouseFront
            // 
            this.panelMouseFront.BackgroundImage = global::DeviceManage.Properties.Resources.mouse_front;
            this.panelMouseFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelMouseFront.Controls.Add(this.pictureBoxRight);
            this.panelMouseFront.Controls.Add(this.pictureBoxLeft);
            this.panelMouseFront.Location = new System.Drawing.Point(246, 88);
            this.panelMouseFront.Name = "panelMouseFront";
            this.panelMouseFront.Size = new System.Drawing.Size(264, 284);
            this.panelMouseFront.TabIndex = 7;
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = global::DeviceManage.Properties.Resources.right_arrow;
            this.pictureBoxRight.Location = new System.Drawing.Point(147, 73);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(107, 32);
            this.pictureBoxRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRight.TabIndex = 7;
            this.pictureBoxRight.TabStop = false;
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = global::DeviceManage.Properties.Resources.left_arrow;
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 73);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(108, 30);
            this.pictureBoxLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLeft.TabIndex = 6;
            this.pictureBoxLeft.TabStop = false;
            // 
            // panelEx22
            // 
            this.panelEx22.BorderColor = System.Drawing.Color.Transparent;
            this.panelEx22.Controls.Add(this.labelHand1);
            this.panelEx22.Controls.Add(this.labelSumaryHand);
            this.panelEx22.Controls.Add(this.labelLeftExplain2);
            this.panelEx22.Controls.Add(this.labelLeftExplain);
            this.panelEx22.Controls.Add(this.labelLeftBar);
            this.panelEx22.InnerRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.panelEx22.InnerRectPosition = DeviceManage.RectPositionEnum.left;
            this.panelEx22.InnerRectSize = 50;
            this.panelEx22.Location = new System.Drawing.Point(46, 170);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Radius = 10;
            this.panelEx22.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panelEx22.Size = new System.Drawing.Size(200, 50);
            this.panelEx22.TabIndex = 4;
            // 
            // labelHand1
            // 
            this.labelHand1.AutoSize = true;
            this.labelHand1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelHand1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelHand1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelHand1.Location = new System.Drawing.Point(115, 27);
            this.labelHand1.Name = "labelHand1";
            this.labelHand1.Size = new System.Drawing.Size(37, 20);
            this.labelHand1.TabIndex = 4;
            this.labelHand1.Text = "第一";
            // 
            // labelSumaryHand
            // 
            this.labelSumaryHand.AutoSize = true;
            this.labelSumaryHand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelSumaryHand.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSumaryHand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelSumaryHand.Location = new System.Drawing.Point(115, 5);
            this.labelSumaryHand.Name = "labelSumaryHand";
            this.labelSumaryHand.Size = new System.Drawing.Size(17, 20);
            this.labelSumaryHand.TabIndex = 3;
            this.labelSumaryHand.Text = "0";
            // 
            // labelLeftExplain2
            // 
            this.labelLeftExplain2.AutoSize = true;
            this.labelLeftExplain2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelLeftExplain2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLeftExplain2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.labelLeftExplain2.Location = new System.Drawing.Point(53, 27);
            this.labelLeftExplain2.Name = "labelLeftExplain2";
            this.labelLeftExplain2.Size = new System.Drawing.Size(65, 20);
            this.labelLeftExplain2.TabIndex = 2;
            this.labelLeftExplain2.Text = "超过200%";
            // 
            // labelLeftExplain
            // 
            this.labelLeftExplain.AutoSize = true;
            this.labelLeftExplain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelLeftExplain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLeftExplain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.labelLeftExplain.Location = new System.Drawing.Point(53, 5);
            this.labelLeftExplain.Name = "labelLeftExplain";
            this.labelLeftExplain.Size = new System.Drawing.Size(65, 20);
            this.labelLeftExplain.TabIndex = 1;
            this.labelLeftExplain.Text = "已使用了";
            // 
            // labelLeftBar
            // 
            this.labelLeftBar.AutoSize = true;
            this.labelLeftBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.labelLeftBar.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLeftBar.ForeColor = System.Drawing.Color.Black;
            this.labelLeftBar.Location = new System.Drawing.Point(15, 12);
            this.labelLeftBar.Name = "labelLeftBar";
            this.labelLeftBar.Size = new System.Drawing.Size(23, 28);
            this.labelLeftBar.TabIndex = 0;
            this.labelLeftBar.Text = "||";
            // 
            // labelDateHist1
            // 
            this.labelDateHist1.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDateHist1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelDateHist1.Location = new System.Drawing.Point(296, 53);
            this.labelDateHist1.Name = "labelDateHist1";
            this.labelDateHist1.Size = new System.Drawing.Size(154, 32);
            this.labelDateHist1.TabIndex = 1;
            this.labelDateHist1.Text = "台湾制造";
            this.labelDateHist1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMouseTotal
            // 
            this.lblMouseTotal.AutoSize = true;
            this.lblMouseTotal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMouseTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.lblMouseTotal.Location = new System.Drawing.Point(314, 27);
            this.lblMouseTotal.Name = "lblMouseTotal";
            this.lblMouseTotal.Size = new System.Drawing.Size(117, 20);
            this.lblMouseTotal.TabIndex = 0;
            this.lblMouseTotal.Text = "当前敲击次数";
            // 
            // panelMouseLine
            // 
            this.panelMouseLine.Controls.Add(this.labelMoveOverTips);
            this.panelMouseLine.Controls.Add(this.panelEx1);
            this.panelMouseLine.Controls.Add(this.labelLeftTitle);
            this.panelMouseLine.Controls.Add(this.labelLeftCurrent);
            this.panelMouseLine.Controls.Add(this.picAll);
            this.panelMouseLine.Location = new System.Drawing.Point(16, 89);
            this.panelMouseLine.Name = "panelMouseLine";
            this.panelMouseLine.Size = new System.Drawing.Size(746, 375);
            this.panelMouseLine.TabIndex = 69;
            this.panelMouseLine.Visible = false;
            // 
            // labelMoveOverTips
            // 
            this.labelMoveOverTips.AutoSize = true;
            this.labelMoveOverTips.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMoveOverTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelMoveOverTips.Location = new System.Drawing.Point(308, 261);
            this.labelMoveOverTips.Name = "labelMoveOverTips";
            this.labelMoveOverTips.Size = new System.Drawing.Size(289, 20);
            this.labelMoveOverTips.TabIndex = 5;
            this.labelMoveOverTips.Text = "超过50,0000次，不推荐您继续使用_";
            this.labelMoveOverTips.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColor = System.Drawing.Color.Empty;
            this.panelEx1.Controls.Add(this.labelRightTitle);
            this.panelEx1.Controls.Add(this.labelRightCurrent);
            this.panelEx1.Location = new System.Drawing.Point(355, 211);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Radius = 15;
            this.panelEx1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panelEx1.Size = new System.Drawing.Size(200, 39);
            this.panelEx1.TabIndex = 4;
            // 
            // labelRightTitle
            // 
            this.labelRightTitle.AutoSize = true;
            this.labelRightTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelRightTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRightTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelRightTitle.Location = new System.Drawing.Point(95, 10);
            this.labelRightTitle.Name = "labelRightTitle";
            this.labelRightTitle.Size = new System.Drawing.Size(37, 20);
            this.labelRightTitle.TabIndex = 8;
            this.labelRightTitle.Text = "第一";
            // 
            // labelRightCurrent
            // 
            this.labelRightCurrent.AutoSize = true;
            this.labelRightCurrent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelRightCurrent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRightCurrent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.labelRightCurrent.Location = new System.Drawing.Point(28, 10);
            this.labelRightCurrent.Name = "labelRightCurrent";
            this.labelRightCurrent.Size = new System.Drawing.Size(65, 20);
            this.labelRightCurrent.TabIndex = 6;
            this.labelRightCurrent.Text = "";
            // 
            // labelLeftTitle
            // 
            this.labelLeftTitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLeftTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelLeftTitle.Location = new System.Drawing.Point(396, 125);
            this.labelLeftTitle.Name = "labelLeftTitle";
            this.labelLeftTitle.Size = new System.Drawing.Size(143, 31);
            this.labelLeftTitle.TabIndex = 2;
            this.labelLeftTitle.Text = "0";
            this.labelLeftTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLeftCurrent
            // 
            this.labelLeftCurrent.AutoSize = true;
            this.labelLeftCurrent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLeftCurrent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelLeftCurrent.Location = new System.Drawing.Point(407, 94);
            this.labelLeftCurrent.Name = "labelLeftCurrent";
            this.labelLeftCurrent.Size = new System.Drawing.Size(117, 20);
            this.labelLeftCurrent.TabIndex = 1;
            this.labelLeftCurrent.Text = "当前移动距离";
            // 
            // picAll
            // 
            this.picAll.Image = global::DeviceManage.Properties.Resources.mouse_reverse;
            this.picAll.Location = new System.Drawing.Point(112, 75);
            this.picAll.Name = "picAll";
            this.picAll.Size = new System.Drawing.Size(140, 249);
            this.picAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAll.TabIndex = 0;
            this.picAll.TabStop = false;
            // 
            // pnlKeyboard
            // 
            this.pnlKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.pnlKeyboard.Controls.Add(this.labelLegendLow);
            this.pnlKeyboard.Controls.Add(this.labelLegendHigh);
            this.pnlKeyboard.Controls.Add(this.labelLegendTitle);
            this.pnlKeyboard.Controls.Add(this.picLegend);
            this.pnlKeyboard.Controls.Add(this.labelKeyTotal);
            this.pnlKeyboard.Controls.Add(this.labelKeyTotalTitle);
            this.pnlKeyboard.Controls.Add(this.pnlKeyboardView);
            this.pnlKeyboard.Controls.Add(this.pictureBox13);
            this.pnlKeyboard.Controls.Add(this.lblCapName);
            this.pnlKeyboard.Controls.Add(this.picKeyboardExchange);
            this.pnlKeyboard.Controls.Add(this.labelKeyboardExchange);
            this.pnlKeyboard.Controls.Add(this.panelKeyboardTips);
            this.pnlKeyboard.Location = new System.Drawing.Point(0, 0);
            this.pnlKeyboard.Name = "pnlKeyboard";
            this.pnlKeyboard.Size = new System.Drawing.Size(778, 478);
            this.pnlKeyboard.TabIndex = 0;
            this.pnlKeyboard.VisibleChanged += new System.EventHandler(this.CapKeyboard);
            // 
            // labelLegendLow
            // 
            this.labelLegendLow.AutoSize = true;
            this.labelLegendLow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLegendLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(194)))), ((int)(((byte)(106)))));
            this.labelLegendLow.Location = new System.Drawing.Point(713, 159);
            this.labelLegendLow.Name = "labelLegendLow";
            this.labelLegendLow.Size = new System.Drawing.Size(20, 17);
            this.labelLegendLow.TabIndex = 85;
            this.labelLegendLow.Text = "";
            // 
            // labelLegendHigh
            // 
            this.labelLegendHigh.AutoSize = true;
            this.labelLegendHigh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLegendHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelLegendHigh.Location = new System.Drawing.Point(653, 159);
            this.labelLegendHigh.Name = "labelLegendHigh";
            this.labelLegendHigh.Size = new System.Drawing.Size(20, 17);
            this.labelLegendHigh.TabIndex = 84;
            this.labelLegendHigh.Text = "";
            // 
            // labelLegendTitle
            // 
            this.labelLegendTitle.AutoSize = true;
            this.labelLegendTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLegendTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelLegendTitle.Location = new System.Drawing.Point(607, 159);
            this.labelLegendTitle.Name = "labelLegendTitle";
            this.labelLegendTitle.Size = new System.Drawing.Size(32, 17);
            this.labelLegendTitle.TabIndex = 83;
            this.labelLegendTitle.Text = "";
            // 
            // picLegend
            // 
            this.picLegend.Image = global::DeviceManage.Properties.Resources.敲击频率;
            this.picLegend.Location = new System.Drawing.Point(673, 161);
            this.picLegend.Name = "picLegend";
            this.picLegend.Size = new System.Drawing.Size(40, 12);
            this.picLegend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLegend.TabIndex = 82;
            this.picLegend.TabStop = false;
            // 
            // labelKeyTotal
            // 
            this.labelKeyTotal.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKeyTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelKeyTotal.Location = new System.Drawing.Point(294, 100);
            this.labelKeyTotal.Name = "labelKeyTotal";
            this.labelKeyTotal.Size = new System.Drawing.Size(189, 31);
            this.labelKeyTotal.TabIndex = 80;
            this.labelKeyTotal.Text = "0";
            this.labelKeyTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelKeyTotalTitle
            // 
            this.labelKeyTotalTitle.AutoSize = true;
            this.labelKeyTotalTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKeyTotalTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelKeyTotalTitle.Location = new System.Drawing.Point(331, 74);
            this.labelKeyTotalTitle.Name = "labelKeyTotalTitle";
            this.labelKeyTotalTitle.Size = new System.Drawing.Size(117, 20);
            this.labelKeyTotalTitle.TabIndex = 79;
            this.labelKeyTotalTitle.Text = "本次使用敲击数";
            // 
            // pnlKeyboardView
            // 
            this.pnlKeyboardView.Controls.Add(this.panelEx23);
            this.pnlKeyboardView.Location = new System.Drawing.Point(16, 178);
            this.pnlKeyboardView.Name = "pnlKeyboardView";
            this.pnlKeyboardView.Size = new System.Drawing.Size(746, 290);
            this.pnlKeyboardView.TabIndex = 78;
            // 
            // panelEx23
            // 
            this.panelEx23.BorderColor = System.Drawing.Color.Transparent;
            this.panelEx23.Controls.Add(this.labelCapClickHover);
            this.panelEx23.Controls.Add(this.labelCapUse);
            this.panelEx23.Controls.Add(this.labelCapOver);
            this.panelEx23.Controls.Add(this.labelCapUsed);
            this.panelEx23.Controls.Add(this.labelKeyName);
            this.panelEx23.InnerRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.panelEx23.InnerRectPosition = DeviceManage.RectPositionEnum.left;
            this.panelEx23.InnerRectSize = 44;
            this.panelEx23.Location = new System.Drawing.Point(0, 0);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Radius = 10;
            this.panelEx23.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panelEx23.Size = new System.Drawing.Size(170, 44);
            this.panelEx23.TabIndex = 86;
            // 
            // labelCapClickHover
            // 
            this.labelCapClickHover.AutoSize = true;
            this.labelCapClickHover.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelCapClickHover.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCapClickHover.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelCapClickHover.Location = new System.Drawing.Point(100, 23);
            this.labelCapClickHover.Name = "labelCapClickHover";
            this.labelCapClickHover.Size = new System.Drawing.Size(71, 17);
            this.labelCapClickHover.TabIndex = 90;
            this.labelCapClickHover.Text = "已使用天";
            // 
            // labelCapUse
            // 
            this.labelCapUse.AutoSize = true;
            this.labelCapUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelCapUse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCapUse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelCapUse.Location = new System.Drawing.Point(100, 3);
            this.labelCapUse.Name = "labelCapUse";
            this.labelCapUse.Size = new System.Drawing.Size(15, 17);
            this.labelCapUse.TabIndex = 89;
            this.labelCapUse.Text = "0";
            // 
            // labelCapOver
            // 
            this.labelCapOver.AutoSize = true;
            this.labelCapOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelCapOver.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCapOver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.labelCapOver.Location = new System.Drawing.Point(46, 23);
            this.labelCapOver.Name = "labelCapOver";
            this.labelCapOver.Size = new System.Drawing.Size(56, 17);
            this.labelCapOver.TabIndex = 88;
            this.labelCapOver.Text = "超过200%";
            // 
            // labelCapUsed
            // 
            this.labelCapUsed.AutoSize = true;
            this.labelCapUsed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.labelCapUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCapUsed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.labelCapUsed.Location = new System.Drawing.Point(46, 3);
            this.labelCapUsed.Name = "labelCapUsed";
            this.labelCapUsed.Size = new System.Drawing.Size(56, 17);
            this.labelCapUsed.TabIndex = 87;
            this.labelCapUsed.Text = "已使用了";
            // 
            // labelKeyName
            // 
            this.labelKeyName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.labelKeyName.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKeyName.ForeColor = System.Drawing.Color.White;
            this.labelKeyName.Location = new System.Drawing.Point(2, 3);
            this.labelKeyName.Name = "labelKeyName";
            this.labelKeyName.Size = new System.Drawing.Size(40, 37);
            this.labelKeyName.TabIndex = 87;
            this.labelKeyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = global::DeviceManage.Properties.Resources.edit1;
            this.pictureBox13.Location = new System.Drawing.Point(608, 33);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(16, 16);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox13.TabIndex = 75;
            this.pictureBox13.TabStop = false;
            this.pictureBox13.Click += new System.EventHandler(this.ModifyKeyboardName);
            this.pictureBox13.MouseEnter += new System.EventHandler(this.pictureBox12_MouseEnter);
            this.pictureBox13.MouseLeave += new System.EventHandler(this.pictureBox12_MouseLeave);
            // 
            // lblCapName
            // 
            this.lblCapName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.lblCapName.Location = new System.Drawing.Point(335, 30);
            this.lblCapName.Name = "lblCapName";
            this.lblCapName.Size = new System.Drawing.Size(275, 20);
            this.lblCapName.TabIndex = 77;
            this.lblCapName.Text = "台式机";
            this.lblCapName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picKeyboardExchange
            // 
            this.picKeyboardExchange.Image = global::DeviceManage.Properties.Resources.exchange1;
            this.picKeyboardExchange.Location = new System.Drawing.Point(733, 33);
            this.picKeyboardExchange.Name = "picKeyboardExchange";
            this.picKeyboardExchange.Size = new System.Drawing.Size(15, 16);
            this.picKeyboardExchange.TabIndex = 74;
            this.picKeyboardExchange.TabStop = false;
            this.picKeyboardExchange.Click += new System.EventHandler(this.KeybardSelectKeyboard);
            this.picKeyboardExchange.MouseEnter += new System.EventHandler(this.labelLeftCurrent_MouseEnter);
            this.picKeyboardExchange.MouseLeave += new System.EventHandler(this.labelLeftCurrent_MouseLeave);
            // 
            // labelKeyboardExchange
            // 
            this.labelKeyboardExchange.AutoSize = true;
            this.labelKeyboardExchange.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKeyboardExchange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.labelKeyboardExchange.Location = new System.Drawing.Point(671, 30);
            this.labelKeyboardExchange.Name = "labelKeyboardExchange";
            this.labelKeyboardExchange.Size = new System.Drawing.Size(65, 20);
            this.labelKeyboardExchange.TabIndex = 76;
            this.labelKeyboardExchange.Text = "台湾制造";
            this.labelKeyboardExchange.Click += new System.EventHandler(this.KeybardSelectKeyboard);
            this.labelKeyboardExchange.MouseEnter += new System.EventHandler(this.labelLeftCurrent_MouseEnter);
            this.labelKeyboardExchange.MouseLeave += new System.EventHandler(this.labelLeftCurrent_MouseLeave);
            // 
            // panelKeyboardTips
            // 
            this.panelKeyboardTips.BackColor = System.Drawing.Color.Transparent;
            this.panelKeyboardTips.Controls.Add(this.panelHand2);
            this.panelKeyboardTips.Controls.Add(this.panelHand);
            this.panelKeyboardTips.Controls.Add(this.picKeyboardLogo);
            this.panelKeyboardTips.Location = new System.Drawing.Point(750, 169);
            this.panelKeyboardTips.Name = "panelKeyboardTips";
            this.panelKeyboardTips.Size = new System.Drawing.Size(679, 182);
            this.panelKeyboardTips.TabIndex = 66;
            this.panelKeyboardTips.Visible = false;
            this.panelKeyboardTips.VisibleChanged += new System.EventHandler(this.panelKeyboardTips_VisibleChanged);
            // 
            // panelHand2
            // 
            this.panelHand2.Controls.Add(this.lnlKbUnsupported);
            this.panelHand2.Controls.Add(this.labelKbUnsupported);
            this.panelHand2.Controls.Add(this.labelKbUnsupported2);
            this.panelHand2.Location = new System.Drawing.Point(0, 143);
            this.panelHand2.Name = "panelHand2";
            this.panelHand2.Size = new System.Drawing.Size(679, 32);
            this.panelHand2.TabIndex = 8;
            this.panelHand2.Visible = false;
            // 
            // lnlKbUnsupported
            // 
            this.lnlKbUnsupported.AutoSize = true;
            this.lnlKbUnsupported.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnlKbUnsupported.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.lnlKbUnsupported.Location = new System.Drawing.Point(493, 5);
            this.lnlKbUnsupported.Name = "lnlKbUnsupported";
            this.lnlKbUnsupported.Size = new System.Drawing.Size(137, 20);
            this.lnlKbUnsupported.TabIndex = 6;
            this.lnlKbUnsupported.TabStop = true;
            this.lnlKbUnsupported.Text = "点击查看使用数据>";
            this.lnlKbUnsupported.Click += new System.EventHandler(this.lnlDownload_Click);
            // 
            // labelKbUnsupported
            // 
            this.labelKbUnsupported.AutoSize = true;
            this.labelKbUnsupported.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKbUnsupported.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelKbUnsupported.Location = new System.Drawing.Point(3, 5);
            this.labelKbUnsupported.Name = "labelKbUnsupported";
            this.labelKbUnsupported.Size = new System.Drawing.Size(499, 20);
            this.labelKbUnsupported.TabIndex = 4;
            this.labelKbUnsupported.Text = "没有发现100000系列的关联信息，请连接无线接收器使用。";
            // 
            // labelKbUnsupported2
            // 
            this.labelKbUnsupported2.AutoSize = true;
            this.labelKbUnsupported2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKbUnsupported2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelKbUnsupported2.Location = new System.Drawing.Point(622, 5);
            this.labelKbUnsupported2.Name = "labelKbUnsupported2";
            this.labelKbUnsupported2.Size = new System.Drawing.Size(51, 20);
            this.labelKbUnsupported2.TabIndex = 5;
            this.labelKbUnsupported2.Text = "数到达";
            // 
            // panelHand
            // 
            this.panelHand.Controls.Add(this.lnlKbNotFound);
            this.panelHand.Controls.Add(this.labelKbNotFound);
            this.panelHand.Controls.Add(this.labelKbNotFound2);
            this.panelHand.Location = new System.Drawing.Point(9, 108);
            this.panelHand.Name = "panelHand";
            this.panelHand.Size = new System.Drawing.Size(664, 32);
            this.panelHand.TabIndex = 7;
            this.panelHand.Visible = false;
            // 
            // lnlKbNotFound
            // 
            this.lnlKbNotFound.AutoSize = true;
            this.lnlKbNotFound.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnlKbNotFound.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(37)))), ((int)(((byte)(70)))));
            this.lnlKbNotFound.Location = new System.Drawing.Point(452, 6);
            this.lnlKbNotFound.Name = "lnlKbNotFound";
            this.lnlKbNotFound.Size = new System.Drawing.Size(137, 20);
            this.lnlKbNotFound.TabIndex = 3;
            this.lnlKbNotFound.TabStop = true;
            this.lnlKbNotFound.Text = "点击查看使用数据>";
            this.lnlKbNotFound.Click += new System.EventHandler(this.lnlDownload_Click);
            // 
            // labelKbNotFound
            // 
            this.labelKbNotFound.AutoSize = true;
            this.labelKbNotFound.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKbNotFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelKbNotFound.Location = new System.Drawing.Point(30, 6);
            this.labelKbNotFound.Name = "labelKbNotFound";
            this.labelKbNotFound.Size = new System.Drawing.Size(429, 20);
            this.labelKbNotFound.TabIndex = 1;
            this.labelKbNotFound.Text = "没有发现100000系列的关联信息，请连接无线接收器使用。";
            // 
            // labelKbNotFound2
            // 
            this.labelKbNotFound2.AutoSize = true;
            this.labelKbNotFound2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelKbNotFound2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.labelKbNotFound2.Location = new System.Drawing.Point(582, 6);
            this.labelKbNotFound2.Name = "labelKbNotFound2";
            this.labelKbNotFound2.Size = new System.Drawing.Size(51, 20);
            this.labelKbNotFound2.TabIndex = 2;
            this.labelKbNotFound2.Text = "数到达";
            // 
            // picKeyboardLogo
            // 
            this.picKeyboardLogo.Image = global::DeviceManage.Properties.Resources.Mitalix_logo;
            this.picKeyboardLogo.Location = new System.Drawing.Point(222, 4);
            this.picKeyboardLogo.Name = "picKeyboardLogo";
            this.picKeyboardLogo.Size = new System.Drawing.Size(236, 59);
            this.picKeyboardLogo.TabIndex = 0;
            this.picKeyboardLogo.TabStop = false;
            // 
            // DataDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DeviceManage.Properties.Resources.背景_102;
            this.ClientSize = new System.Drawing.Size(857, 1006);
            this.Controls.Add(this.picCapPress);
            this.Controls.Add(this.picCapHover);
            this.Controls.Add(this.panelMoveCap);
            this.Controls.Add(this.pnlKeyboard);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "数据";
            this.Text = "数据";
            this.Load += new System.EventHandler(this.DataDevice_Load);
            this.Shown += new System.EventHandler(this.DataDevice_Shown);
            this.VisibleChanged += new System.EventHandler(this.DataDevice_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picCapPress)).EndInit();
            this.picCapPress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCapHover)).EndInit();
            this.picCapHover.ResumeLayout(false);
            this.panelMoveCap.ResumeLayout(false);
            this.panelMoveCap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMouseExchange)).EndInit();
            this.panelSelectMouse.ResumeLayout(false);
            this.panelMoveMouse.ResumeLayout(false);
            this.panelMoveMouse.PerformLayout();
            this.panelSumaryMouse.ResumeLayout(false);
            this.panelSumaryMouse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.panelMouse.ResumeLayout(false);
            this.panelMouse.PerformLayout();
            this.panelEx21.ResumeLayout(false);
            this.panelEx21.PerformLayout();
            this.panelMouseFront.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            this.panelEx22.ResumeLayout(false);
            this.panelEx22.PerformLayout();
            this.panelMouseLine.ResumeLayout(false);
            this.panelMouseLine.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAll)).EndInit();
            this.pnlKeyboard.ResumeLayout(false);
            this.pnlKeyboard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLegend)).EndInit();
            this.pnlKeyboardView.ResumeLayout(false);
            this.panelEx23.ResumeLayout(false);
            this.panelEx23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeyboardExchange)).EndInit();
            this.panelKeyboardTips.ResumeLayout(false);
            this.panelHand2.ResumeLayout(false);
            this.panelHand2.PerformLayout();
            this.panelHand.ResumeLayout(false);
            this.panelHand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeyboardLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlKeyboard;
        private System.Windows.Forms.Panel panelMoveCap;
        private System.Windows.Forms.PictureBox picCapPress;
        private System.Windows.Forms.Label lblCapClickPress;
        private System.Windows.Forms.PictureBox picCapHover;
        private System.Windows.Forms.Label lblCapClickHover;
        private System.Windows.Forms.LinkLabel linkLabelMouse;
        private System.Windows.Forms.LinkLabel linkLabelEdit;
        private System.Windows.Forms.Panel panelKeyboardTips;
        private System.Windows.Forms.PictureBox picKeyboardLogo;
        private System.Windows.Forms.Label labelKbNotFound;
        private System.Windows.Forms.LinkLabel lnlKbUnsupported;
        private System.Windows.Forms.Label labelKbUnsupported2;
        private System.Windows.Forms.Label labelKbUnsupported;
        private System.Windows.Forms.LinkLabel lnlKbNotFound;
        private System.Windows.Forms.Label labelKbNotFound2;
        private System.Windows.Forms.Panel panelHand2;
        private System.Windows.Forms.Panel panelHand;
        private System.Windows.Forms.Panel panelSelectMouse;
        private System.Windows.Forms.Panel panelMoveMouse;
        private System.Windows.Forms.LinkLabel lnlMouseUnsupported;
        private System.Windows.Forms.Label labelSum2;
        private System.Windows.Forms.Label labelSum1;
        private System.Windows.Forms.Panel panelSumaryMouse;
        private System.Windows.Forms.LinkLabel lnlMouseNotFound;
        private System.Windows.Forms.Label labelSum33;
        private System.Windows.Forms.Label labelSum3;
        private System.Windows.Forms.PictureBox picTop;
        private System.Windows.Forms.Panel panelMouse;
        private System.Windows.Forms.Label labelDateHist1;
        private System.Windows.Forms.Label lblMouseTotal;
        private PanelEx2 panelEx21;
        private PanelEx2 panelEx22;
        private System.Windows.Forms.Label labelLeftBar;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.Label labelRightBar;
        private System.Windows.Forms.Panel panelMouseFront;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.Label labelLeftExplain;
        private System.Windows.Forms.Label labelHand1;
        private System.Windows.Forms.Label labelSumaryHand;
        private System.Windows.Forms.Label labelLeftExplain2;
        private System.Windows.Forms.Label labelHand2;
        private System.Windows.Forms.Label labelInfoHand;
        private System.Windows.Forms.Label labelRightExplain2;
        private System.Windows.Forms.Label labelRightExplain;
        private System.Windows.Forms.Panel panelMouseLine;
        private PanelEx panelEx1;
        private System.Windows.Forms.Label labelRightTitle;
        private System.Windows.Forms.Label labelRightCurrent;
        private System.Windows.Forms.Label labelLeftTitle;
        private System.Windows.Forms.Label labelLeftCurrent;
        private System.Windows.Forms.PictureBox picAll;
        private System.Windows.Forms.PictureBox picMouseExchange;
        private System.Windows.Forms.Label labelClickCount;
        private System.Windows.Forms.Label labelMouseExchange;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Label lblCapName;
        private System.Windows.Forms.PictureBox picKeyboardExchange;
        private System.Windows.Forms.Label labelKeyboardExchange;
        private System.Windows.Forms.Panel pnlKeyboardView;
        private System.Windows.Forms.Label labelKeyTotal;
        private System.Windows.Forms.Label labelKeyTotalTitle;
        private System.Windows.Forms.Label labelLegendLow;
        private System.Windows.Forms.Label labelLegendHigh;
        private System.Windows.Forms.Label labelLegendTitle;
        private System.Windows.Forms.PictureBox picLegend;
        private PanelEx2 panelEx23;
        private System.Windows.Forms.Label labelCapUse;
        private System.Windows.Forms.Label labelCapOver;
        private System.Windows.Forms.Label labelCapUsed;
        private System.Windows.Forms.Label labelKeyName;
        private System.Windows.Forms.Label labelCapClickHover;
        private System.Windows.Forms.Label labelMoveOverTips;
        private System.Windows.Forms.Label label1;
    }
}

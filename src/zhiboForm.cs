/*
 * A borderless floating form shows three live readings drawn over a background bitmap, next to an
 * animated image, and provides a tray icon and context menu that restore or close the main form,
 * toggle topmost, stop training and open settings. UpdateUI is the data path: it caches the
 * readings in fields, rebuilds the background while the training status is Normal, and on step 0
 * also sends the values through SerialPortManage. The one-argument overload redraws the cached
 * values. State is shared with the main form through AppData (TrainingEngine, opacity values,
 * topmost flags, MAIN_FORM). The menu_switchmode text also records whether the user chose to hide
 * this form, and UpdateUI reads it. Dragging is split across MouseDown, MouseMove and MouseUp,
 * which share isDrag, pPoint and fPoint.
 */
namespace DeviceManage
{
    using DeviceManage.Properties;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class zhiboForm : Form
    {
        /// <summary>
        /// Owned bitmap that is rebuilt on every redraw; the previous one is disposed before it is
        /// replaced, and the current one is disposed on closing.
        /// </summary>
        private Bitmap backgroundimage;
        /// <summary>
        /// Created in Load, or lazily in UpdateUI if still null; the size is 12pt when the main
        /// form is wider than 900 and 14pt otherwise.
        /// </summary>
        private Font font;
        /// <summary>
        /// The last readings are cached so UpdateUI(step) can redraw without new data; heartrate is
        /// also compared with the incoming bpm to detect a change between zero and nonzero.
        /// </summary>
        private int heartrate;
        private int kacal;
        private int macal;
        private int record;
        private MainForm mform;
        /// <summary>
        /// Animated image whose FrameChanged event invalidates the form, so the Paint handler draws
        /// each new frame.
        /// </summary>
        private AnimateImage userGifImages;
        /// <summary>
        /// Offset from the cursor to the form origin, captured on the left-button press and added
        /// to the cursor position while dragging.
        /// </summary>
        private Point fPoint;
        private bool isDrag;
        /// <summary>
        /// Screen position of the cursor at the press; the form moves only once the cursor leaves
        /// this point.
        /// </summary>
        private Point pPoint;
        private IContainer components;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menu_exit;
        private ToolStripMenuItem menu_mainpanel;
        private ToolStripMenuItem menu_settop;
        private ToolStripMenuItem menu_switchmode;
        private ToolStripMenuItem openResultFile;
        private ToolStripMenuItem start_gamemenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 疲劳检测ToolStripMenuItem;
        private ToolStripMenuItem 停止ToolStripMenuItem;
        private ToolStripMenuItem 设置ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 透明度鼠标穿透ToolStripMenuItem;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public zhiboForm(Form form)
        {
            // A reference-type cast, so a non-null form that is not a MainForm throws
            // InvalidCastException here.
            this.mform = (MainForm) form;
            this.InitializeComponent();
            // User painting with double buffering lets frequent background swaps and animation
            // frames be composed off-screen before display.
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.UpdateStyles();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMenuStatus()
        {
            // With no engine, or any status other than Normal, the stop item is disabled and the
            // animation is reset; UpdateUI(0) then draws only the plain background and sends the
            // cached values, unless the engine is null or stopped, in which case it does nothing.
            if ((AppData.TrainingEngine == null) || (AppData.TrainingEngine.TrainingStatus != TrainingStatusEnum.Normal))
            {
                this.start_gamemenu.Enabled = false;
                this.停止ToolStripMenuItem.Enabled = true;
                this.userGifImages.Reset();
                this.UpdateUI(0);
            }
            else
            {
                this.start_gamemenu.Enabled = true;
                this.停止ToolStripMenuItem.Enabled = false;
                this.userGifImages.Play();
            }
            // The label set here matches the two strings that menu_switchmode_Click and UpdateUI
            // use, so it must agree with the current visibility.
            if (this.Visible)
            {
                this.menu_switchmode.Text = "挂鼠标(&M)";
            }
            else
            {
                this.menu_switchmode.Text = "页面显示(&M)";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_Load(object sender, EventArgs e)
        {
            string s = IniHelper.Read("LocationPosition", "mini_x");
            string str2 = IniHelper.Read("LocationPosition", "mini_y");
            // The saved position is used if either coordinate is positive: (0, 300) is kept, while
            // (0, 0) or negative values fall back to an offset from the main form. Convert.ToInt32
            // throws on non-numeric text.
            if ((Convert.ToInt32(s) > 0) || (Convert.ToInt32(str2) > 0))
            {
                this.Location = new Point(Convert.ToInt32(s), Convert.ToInt32(str2));
            }
            else
            {
                // Example: a main form at (-250, 100) gives (-50, 370), which is clamped to (0,
                // 370) so the form starts on screen.
                Point location = new Point(AppData.MAIN_FORM.Location.X + 200, AppData.MAIN_FORM.Location.Y + 270);
                if (location.X < 0)
                {
                    location.X = 0;
                }
                if (location.Y < 0)
                {
                    location.Y = 0;
                }
                this.Location = location;
            }
            AppData.MOUSE_OPACITY = Convert.ToInt32(IniHelper.Read("LocationPosition", "Opacity"));
            AppData.MINI_OPACITY = Convert.ToInt32(IniHelper.Read("LocationPosition", "MiniOpacity"));
            base.Opacity = 1.0;
            // MINI_OPACITY is read as a percentage of transparency: 30 gives Opacity 0.7, and 0
            // gives fully opaque.
            base.Opacity = Convert.ToDouble((int) (100 - AppData.MINI_OPACITY)) / 100.0;
            this.SetMenuStatus();
            this.menu_settop.Checked = AppData.IS_TOP_MOST;
            base.TopMost = AppData.IS_TOP_MOST;
            if (AppData.MAIN_FORM.Width > 900)
            {
                this.font = new Font("微软雅黑", 12f);
            }
            else
            {
                this.font = new Font("微软雅黑", 14f);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!this.mform.Visible)
            {
                this.mform.Show();
            }
            this.mform.WindowState = FormWindowState.Normal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateUI(int step)
        {
            // Redraws with the cached readings, for example after the status changes without new
            // data.
            this.UpdateUI(this.kacal, this.macal, this.heartrate, this.record, step);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateUI(int kapm, int mapm, int bpm, int acce, int step)
        {
            // These checks run before heartrate is overwritten below; moving this order would make
            // the comparison always see the new value.
            if ((bpm > 0) && (this.heartrate == 0))
            {
                this.userGifImages.Play();
            }
            if ((bpm == 0) && (this.heartrate > 0))
            {
                this.userGifImages.Play();
            }
            // While the engine is missing or stopped, the whole call is ignored, so the cached
            // fields keep their last values.
            if ((AppData.TrainingEngine != null) && (AppData.TrainingEngine.TrainingStatus != TrainingStatusEnum.Stop))
            {
                try
                {
                    this.kacal = kapm;
                    this.macal = mapm;
                    this.heartrate = bpm;
                    this.record = acce;
                    // When the menu still shows the visible-mode label, the form was hidden by
                    // something other than the user's choice, and it shows itself again. Otherwise
                    // the user hid it, so drawing is skipped and only the serial send on step 0
                    // happens.
                    if (!base.Visible)
                    {
                        if (this.menu_switchmode.Text == "挂鼠标(&M)")
                        {
                            base.Hide();
                            base.Show();
                        }
                        else
                        {
                            if (step == 0)
                            {
                                SerialPortManage.SendSerialPortByte(SerialPortManage.GetPinCode(1, bpm, kapm + mapm, acce, 0));
                            }
                            return;
                        }
                    }
                    // Each call allocates a new bitmap, so the previous one is released here to
                    // avoid accumulating GDI objects.
                    if (this.backgroundimage != null)
                    {
                        this.backgroundimage.Dispose();
                    }
                    this.backgroundimage = new Bitmap(Resources.bk_zhibo.Width, Resources.bk_zhibo.Height);
                    Graphics graphics = Graphics.FromImage(this.backgroundimage);
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.DrawImage(Resources.bk_zhibo, 0, 0, Resources.bk_zhibo.Width, Resources.bk_zhibo.Height);
                    // The numbers are drawn only while training runs (Normal). In any other
                    // non-stopped state, only the plain background is shown.
                    if (AppData.TrainingEngine.TrainingStatus == TrainingStatusEnum.Normal)
                    {
                        if (this.font == null)
                        {
                            if (AppData.MAIN_FORM.Width > 900)
                            {
                                this.font = new Font("微软雅黑", 12f);
                            }
                            else
                            {
                                this.font = new Font("微软雅黑", 14f);
                            }
                        }
                        // Right-to-left layout aligns each number to the right edge of its box.
                        // Boxes at x 87 with width 56, and at x 85 with width 58, both end at x
                        // 143, so the three rows at y 3, 33 and 63 line up on the right.
                        StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                        graphics.DrawString(bpm.ToString(), this.font, new SolidBrush(Color.FromArgb(0x1f, 0xbb, 20)), new Rectangle(0x57, 3, 0x38, 30), format);
                        // The middle row shows the sum of the two counts, for example 120 + 45 is
                        // drawn as 165.
                        graphics.DrawString((kapm + mapm).ToString(), this.font, new SolidBrush(Color.FromArgb(0xdd, 0, 0)), new Rectangle(0x57, 0x21, 0x38, 30), format);
                        graphics.DrawString(acce.ToString(), this.font, new SolidBrush(Color.FromArgb(15, 0x41, 0xa9)), new Rectangle(0x55, 0x3f, 0x3a, 30), format);
                    }
                    base.BackgroundImage = this.backgroundimage;
                    // Only step 0 sends to the serial port; other steps redraw only.
                    if (step == 0)
                    {
                        SerialPortManage.SendSerialPortByte(SerialPortManage.GetPinCode(1, bpm, kapm + mapm, acce, 0));
                        // Topmost is reasserted only when this form is visible, its menu is
                        // closed, SET_TOP_MOST is set, and the main form is hidden or minimized.
                        if ((this.Visible && !this.contextMenuStrip1.Visible) && AppData.SET_TOP_MOST)
                        {
                            if (!AppData.MAIN_FORM.Visible || (AppData.MAIN_FORM.WindowState == FormWindowState.Minimized))
                            {
                                base.TopMost = AppData.IS_TOP_MOST;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void openmainpanel_Click(object sender, EventArgs e)
        {
            this.mform.Activate();
            if (!this.mform.Visible)
            {
                this.mform.Show();
            }
            this.mform.ShowInTaskbar = true;
            this.mform.WindowState = FormWindowState.Normal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menu_exit_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so it is already in place when the main form's closing
            // events fire.
            this.mform.CloseForm = true;
            this.mform.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menu_runGPU_Click(object sender, EventArgs e)
        {
            // This menu item clears IS_ZHIBO and asks the main form to change its window mode.
            AppData.IS_ZHIBO = false;
            this.mform.ChangeWindowsMode();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menu_settop_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void start_gamemenu_Click(object sender, EventArgs e)
        {
            // Stops training, then hides the form and sets the label to its hidden-mode text, so
            // later UpdateUI calls do not show the form again.
            AppData.TrainingEngine.StopTraining();
            this.start_gamemenu.Enabled = false;
            base.Hide();
            this.menu_switchmode.Text = "页面显示(&M)";
            this.userGifImages.Reset();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.mform.Visible)
            {
                this.mform.Show();
            }
            this.mform.ShowInTaskbar = true;
            this.mform.WindowState = FormWindowState.Normal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menu_setting_Click(object sender, EventArgs e)
        {
            // Opens the Setting dialog modally with this form passed as its owner argument.
            new Setting(this).ShowDialog("设置选项", "", MessageBoxButtons.OKCancel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menu_settop_Click_1(object sender, EventArgs e)
        {
            // The checkmark, the AppData flag and the form's TopMost are kept in step.
            this.menu_settop.Checked = !this.menu_settop.Checked;
            AppData.IS_TOP_MOST = this.menu_settop.Checked;
            base.TopMost = AppData.IS_TOP_MOST;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isDrag = false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses on the form itself start a drag. Presses from a child control are converted
            // to form coordinates by adding the control's location, then re-dispatched with the
            // form as sender.
            if (sender is Form)
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.pPoint = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    // Example: a click at (40, 30), with a border width of 4, a caption of 23 and
                    // a border height of 4, gives fPoint (-44, -57). MouseMove then places the
                    // form at cursor + (-39, -32).
                    int x = -e.X - SystemInformation.FrameBorderSize.Width;
                    int y = (-e.Y - SystemInformation.CaptionHeight) - SystemInformation.FrameBorderSize.Height;
                    this.fPoint = new Point(x, y);
                    this.isDrag = true;
                }
            }
            else
            {
                MouseEventArgs e2 = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control) sender).Location.X, e.Y + ((Control) sender).Location.Y, e.Delta);
                this.zhiboForm_MouseDown(this, e2);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isDrag)
            {
                // A move event with the cursor still at the press position is ignored, so a plain
                // click does not shift the form.
                if ((this.pPoint.X != Control.MousePosition.X) || (this.pPoint.Y != Control.MousePosition.Y))
                {
                    Point position = Control.MousePosition;
                    position.Offset(this.fPoint.X + 5, this.fPoint.Y + 0x19);
                    base.Location = position;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pictureBox1_MouseMove(object sender, EventArgs e)
        {
            // Connected to FrameChanged, so each animation frame triggers a repaint that draws it.
            this.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The frame is drawn only while the animation runs, under a lock on the image
                // object, at offset (13, 11); any drawing exception is swallowed so painting
                // continues.
                if (this.userGifImages.AnimateRunning)
                {
                    object image = this.userGifImages.Image;
                    lock (image)
                    {
                        if (this.userGifImages.Image == null)
                        {
                            return;
                        }
                        e.Graphics.DrawImage(this.userGifImages.Image, new Point(13, 11));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menu_viewResult_Click(object sender, EventArgs e)
        {
            // The path is result.txt in the application base directory; Process.Start opens it
            // through the shell with its associated program.
            string filename = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "result.txt";
            if (FileHelper.IsExistFile(filename))
            {
                Process.Start(filename);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void menu_switchmode_Click(object sender, EventArgs e)
        {
            // Toggles visibility and keeps the label in sync, since UpdateUI uses the label to
            // tell a user-chosen hide from other hides.
            if (this.Visible)
            {
                this.Hide();
                this.menu_switchmode.Text = "页面显示(&M)";
            }
            else
            {
                base.Show();
                this.menu_switchmode.Text = "挂鼠标(&M)";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_Shown(object sender, EventArgs e)
        {
            // Resets the form to 200x90 once it is shown. MOUSE_OPACITY 0 passes false to 窗体鼠标穿透,
            // and any other value passes true.
            base.Size = new Size(200, 0x5a);
            if (AppData.MOUSE_OPACITY == 0)
            {
                DSAPI.控件相关.Form窗体.窗体鼠标穿透(this, false);
            }
            else
            {
                DSAPI.控件相关.Form窗体.窗体鼠标穿透(this, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void zhiboForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The three owned resources are disposed and the fields are nulled, so the null checks
            // here prevent a second disposal.
            if (this.backgroundimage != null)
            {
                this.backgroundimage.Dispose();
                this.backgroundimage = null;
            }
            if (this.font != null)
            {
                this.font.Dispose();
                this.font = null;
            }
            if (this.userGifImages != null)
            {
                this.userGifImages.Dispose();
                this.userGifImages = null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which holds the tray icon and the context menu.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu and the tray icon, loads the animation and wires its FrameChanged to
        /// invalidation, and routes a tray double-click to the same handler as a form click. The
        /// form is set to be borderless, hidden from the taskbar, and manually positioned, so the
        /// Location set in Load takes effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(zhiboForm));
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.menu_mainpanel = new ToolStripMenuItem();
            this.透明度鼠标穿透ToolStripMenuItem = new ToolStripMenuItem();
            this.menu_settop = new ToolStripMenuItem();
            this.openResultFile = new ToolStripMenuItem();
            this.设置ToolStripMenuItem = new ToolStripMenuItem();
            this.menu_switchmode = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.疲劳检测ToolStripMenuItem = new ToolStripMenuItem();
            this.start_gamemenu = new ToolStripMenuItem();
            this.停止ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.menu_exit = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.userGifImages = new AnimateImage((Image) manager.GetObject("userGifImages.Image"));
            this.userGifImages.FrameChanged += new EventHandler(this.pictureBox1_MouseMove);
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = (Icon) manager.GetObject("notifyIcon1.Icon");
            this.notifyIcon1.Text = "远程服务控制模块";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new MouseEventHandler(this.zhiboForm_MouseClick);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.menu_mainpanel, this.透明度鼠标穿透ToolStripMenuItem, this.menu_settop, this.openResultFile, this.设置ToolStripMenuItem, this.menu_switchmode, this.toolStripSeparator1, this.疲劳检测ToolStripMenuItem, this.start_gamemenu, this.停止ToolStripMenuItem, this.toolStripSeparator2, this.menu_exit });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0x95, 0xec);
            this.menu_mainpanel.Name = "menu_mainpanel";
            this.menu_mainpanel.Size = new Size(0x94, 0x16);
            this.menu_mainpanel.Text = "主界面(&O)";
            this.menu_mainpanel.Click += new EventHandler(this.openmainpanel_Click);
            this.透明度鼠标穿透ToolStripMenuItem.Checked = true;
            this.透明度鼠标穿透ToolStripMenuItem.CheckState = CheckState.Checked;
            this.透明度鼠标穿透ToolStripMenuItem.Name = "透明度鼠标穿透ToolStripMenuItem";
            this.透明度鼠标穿透ToolStripMenuItem.Size = new Size(0x94, 0x16);
            this.透明度鼠标穿透ToolStripMenuItem.Text = "透明度鼠标穿透(&U)";
            this.透明度鼠标穿透ToolStripMenuItem.Click += new EventHandler(this.menu_runGPU_Click);
            this.menu_settop.Checked = true;
            this.menu_settop.CheckState = CheckState.Checked;
            this.menu_settop.Name = "menu_settop";
            this.menu_settop.Size = new Size(0x94, 0x16);
            this.menu_settop.Text = "窗体置顶(&T)";
            this.menu_settop.Click += new EventHandler(this.menu_settop_Click_1);
            this.openResultFile.Name = "openResultFile";
            this.openResultFile.Size = new Size(0x94, 0x16);
            this.openResultFile.Text = "查看结果文件(&F)";
            this.openResultFile.Click += new EventHandler(this.menu_viewResult_Click);
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new Size(0x94, 0x16);
            this.设置ToolStripMenuItem.Text = "设置(&S)";
            this.设置ToolStripMenuItem.Click += new EventHandler(this.menu_setting_Click);
            this.menu_switchmode.Name = "menu_switchmode";
            this.menu_switchmode.Size = new Size(0x94, 0x16);
            this.menu_switchmode.Text = "挂鼠标(&M)";
            this.menu_switchmode.Click += new EventHandler(this.menu_switchmode_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0x91, 6);
            this.疲劳检测ToolStripMenuItem.Name = "疲劳检测ToolStripMenuItem";
            this.疲劳检测ToolStripMenuItem.Size = new Size(0x94, 0x16);
            this.疲劳检测ToolStripMenuItem.Text = "疲劳检测";
            this.疲劳检测ToolStripMenuItem.Visible = false;
            this.start_gamemenu.Enabled = false;
            this.start_gamemenu.Name = "start_gamemenu";
            this.start_gamemenu.Size = new Size(0x94, 0x16);
            this.start_gamemenu.Text = "停止(&T)";
            this.start_gamemenu.Click += new EventHandler(this.start_gamemenu_Click);
            this.停止ToolStripMenuItem.Name = "停止ToolStripMenuItem";
            this.停止ToolStripMenuItem.Size = new Size(0x94, 0x16);
            this.停止ToolStripMenuItem.Text = "继续(&C)";
            this.停止ToolStripMenuItem.Visible = false;
            this.停止ToolStripMenuItem.Click += new EventHandler(this.设置ToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0x91, 6);
            this.menu_exit.Name = "menu_exit";
            this.menu_exit.Size = new Size(0x94, 0x16);
            this.menu_exit.Text = "退出(&E)";
            this.menu_exit.Click += new EventHandler(this.menu_exit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            base.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            base.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(200, 90);
            base.ContextMenuStrip = this.contextMenuStrip1;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "zhiboForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "form";
            base.FormClosing += new FormClosingEventHandler(this.zhiboForm_FormClosing);
            base.Load += new EventHandler(this.zhiboForm_Load);
            base.Shown += new EventHandler(this.zhiboForm_Shown);
            base.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            base.MouseDoubleClick += new MouseEventHandler(this.zhiboForm_MouseDoubleClick);
            base.MouseDown += new MouseEventHandler(this.zhiboForm_MouseDown);
            base.MouseMove += new MouseEventHandler(this.zhiboForm_MouseMove);
            base.MouseUp += new MouseEventHandler(this.zhiboForm_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

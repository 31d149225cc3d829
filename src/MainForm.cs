/*
 * Main window. It builds its controls in code, tracks the connected mouse, keyboard and case fan,
 * and passes device, Fn-key and mouse replies to the page UIControl shows. Two one-second timers
 * poll: one scans the HID list for mice and fans, the other asks the keyboard driver and the HID
 * list. A change updates AppData's index, writes a log line and calls OnDeviceChanged. The window
 * button hides to the tray unless CloseForm is set. The hook also feeds two-hourly input counts
 * and the training engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetServ.Net.Json;
using DeviceManage.Properties;
using DeviceManage.model;
using HID_COM;

namespace DeviceManage
{
    /// <summary>
    /// 主窗口：导航、页面区、登录菜单、设备连接
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Login posts a form-encoded account to this endpoint. It expects ret_num 0 and an open_id
        /// in the reply.
        /// </summary>
        private const string LoginUrl = "https://api.vendor-service.example/api_new/website/api.php/v3_1/user/login";

        private MenuStrip menuStrip1;
        private ToolStripMenuItem 账号ToolStripMenuItem;
        private ToolStripMenuItem 注销ToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Panel pnNav;
        private Panel pnMain;
        private Label lblTopMsg;
        private Timer timerTopMsg;
        private NotifyIcon notifyIcon1;
        private CustomMenuStrip contextMenuTray;
        /// <summary>
        /// True while pnMain's layout is suspended; it keeps suspend and resume paired.
        /// </summary>
        private bool _preventFlicker;
        /// <summary>
        /// 代替 USB 插拔监视：每秒查询一次 HID 设备列表
        /// </summary>
        private Timer timerUsb;
        /// <summary>
        /// 每秒查询一次键盘驱动
        /// </summary>
        private Timer timerKeyboard;

        /// <summary>
        /// 带 -auto 参数启动时隐藏到托盘
        /// </summary>
        public bool RunWithAuto { get; set; }

        /// <summary>
        /// 退出后以管理员身份重新启动
        /// </summary>
        public bool AdRestart { get; private set; }

        /// <summary>
        /// true 时关闭即退出程序，否则关闭只隐藏到托盘
        /// </summary>
        public bool CloseForm { get; set; }

        public MainForm()
        {
            // Set first so code reached from the rest of the constructor can already use
            // AppData.MAIN_FORM.
            AppData.MAIN_FORM = this;
            InitializeComponent();
            // Makes the handle exist before the first keyboard check, which opens the driver with
            // it while the form is not yet shown.
            CreateHandle();
            // 页面加载时就读键盘（改键页），所以先找键盘、打开驱动
            CheckKeyboard();
            InitNavigation();
            ModifyLoginMenuText();
            // Statistics hook up last, after navigation and the login text are ready.
            InitDataStatistics();
        }

        /// <summary>
        /// Builds the layout in code. Docking follows the Add order: the control added last docks
        /// first. So the menu takes the top, the message strip sits under it, the nav panel takes
        /// the left and pnMain fills the rest. The message strip hides itself 3 s after each show.
        /// The tray menu and a tray double-click both restore the window. Both polling timers tick
        /// every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            menuStrip1 = new MenuStrip();
            账号ToolStripMenuItem = new ToolStripMenuItem("账号");
            注销ToolStripMenuItem = new ToolStripMenuItem();
            退出ToolStripMenuItem = new ToolStripMenuItem("退出");
            pnNav = new Panel();
            pnMain = new Panel();
            lblTopMsg = new Label();
            timerTopMsg = new Timer();
            notifyIcon1 = new NotifyIcon();
            contextMenuTray = new CustomMenuStrip();
            timerUsb = new Timer();
            timerKeyboard = new Timer();

            注销ToolStripMenuItem.Click += 注销ToolStripMenuItem_Click;
            退出ToolStripMenuItem.Click += 退出ToolStripMenuItem_Click;
            账号ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { 注销ToolStripMenuItem, 退出ToolStripMenuItem });
            menuStrip1.Items.Add(账号ToolStripMenuItem);
            menuStrip1.Dock = DockStyle.Top;

            pnNav.Dock = DockStyle.Left;
            pnNav.Width = 187;
            pnNav.BackColor = Color.FromArgb(24, 25, 29);

            pnMain.Dock = DockStyle.Fill;
            pnMain.BackColor = Color.FromArgb(45, 46, 50);

            lblTopMsg.AutoSize = false;
            lblTopMsg.Dock = DockStyle.Top;
            lblTopMsg.Height = 28;
            lblTopMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblTopMsg.BackColor = AppData.LABEL_ENTER_COLOR;
            lblTopMsg.ForeColor = Color.White;
            lblTopMsg.Visible = false;

            timerTopMsg.Interval = 3000;
            timerTopMsg.Tick += (s, e) => { timerTopMsg.Stop(); lblTopMsg.Visible = false; };

            contextMenuTray.Items.Add("显示主窗口", null, (s, e) => { Show(); WindowState = FormWindowState.Normal; Activate(); });
            contextMenuTray.Items.Add("退出", null, 退出ToolStripMenuItem_Click);
            notifyIcon1.Icon = SystemIcons.Application;
            notifyIcon1.Text = "TD Elves";
            notifyIcon1.ContextMenuStrip = contextMenuTray;
            notifyIcon1.DoubleClick += (s, e) => { Show(); WindowState = FormWindowState.Normal; Activate(); };

            ClientSize = new Size(1200, 690);
            Controls.Add(pnMain);
            Controls.Add(pnNav);
            Controls.Add(lblTopMsg);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.FromArgb(24, 25, 29);
            Text = "TD Elves";
            timerUsb.Interval = 1000;
            timerUsb.Tick += (s, e) => CheckUsbDevices();
            timerKeyboard.Interval = 1000;
            timerKeyboard.Tick += (s, e) => CheckKeyboard();

            Load += MainForm_Load;
            Shown += MainForm_Shown;
            FormClosing += MainForm_FormClosing;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            ActionLog.WriteActionLog(ActionLog.启动.FormatString());
            // The hook starts before the checks and timers, so key counting and training see input
            // from the start.
            AppData.HookEngine.Start();
            CheckKeyboard();
            CheckUsbDevices();
            // After this first pass each check repeats once a second from its timer.
            StartKeyboardTimer();
            AddUSBEventWatcher();
            new SocketHost().Start();
            InitTraining();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Hiding waits for Shown, because hiding during Load would be undone when the form is
            // first shown. The tray icon is made visible so the window can be restored.
            if (RunWithAuto)
            {
                notifyIcon1.Visible = true;
                Hide();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close (title-bar button or Alt+F4) becomes hide-to-tray. Windows
            // shutdown, Application.Exit and closes with CloseForm set fall through to cleanup.
            if (!CloseForm && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                notifyIcon1.Visible = true;
                Hide();
                return;
            }
            ActionLog.WriteActionLog(ActionLog.退出.FormatString());
            AppData.HookEngine.Stop();
            RemoveUsbWatcher();
            StopKeyboardTimer();
            AppData.Td_mouse.CloseDevice();
            AppData.Td_PcFan.CloseDevice();
            AppData.TD_T300Lib.CloseDevice();
            notifyIcon1.Visible = false;
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting CloseForm first makes FormClosing run its cleanup instead of cancelling the
            // close.
            CloseForm = true;
            Close();
        }

        /// <summary>
        /// 未登录时登录，已登录时注销
        /// </summary>
        public void 注销ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                InputName input = new InputName();
                if (DialogResult.OK != input.ShowDialog("登录")) return;
                string account = input.FullName.Trim();
                if (account.Length == 0)
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Info, "账号不能为空");
                    return;
                }
                // The account is URL-escaped into the body; for example, a b becomes
                // account=a%20b.
                JsonObject jo = CommonUtil.GetDataFromServer(LoginUrl, "account=" + Uri.EscapeDataString(account));
                // A missing reply, a missing ret_num or a non-zero code counts as failure and
                // leaves the login state as it was.
                if (jo == null || !jo.ContainsKey("ret_num") || jo["ret_num"].ToString() != "0")
                {
                    AppData.CustomMessageBox.ShowDialog(Resources.Error, "登录失败");
                    return;
                }
                AppData.UserObject = jo;
                AppData.LoginOpenID = jo["open_id"].ToString();
                ActionLog.WriteActionLog(ActionLog.登录.FormatString());
            }
            else
            {
                // Logging out just clears the stored id and user object; nothing is sent to the
                // server.
                AppData.LoginOpenID = "";
                AppData.UserObject = null;
            }
            ModifyLoginMenuText();
        }

        public void ModifyLoginMenuText()
        {
            注销ToolStripMenuItem.Text = string.IsNullOrEmpty(AppData.LoginOpenID) ? "登录" : "注销";
        }

        /// <summary>
        /// 在窗口顶部显示几秒钟的提示
        /// </summary>
        public void ShowTopMsg(string msg)
        {
            lblTopMsg.Text = msg;
            lblTopMsg.Visible = true;
            // Stopping before starting restarts the 3-second countdown, so a new message gets its
            // full time even if the previous one was still showing.
            timerTopMsg.Stop();
            timerTopMsg.Start();
        }

        /// <summary>
        /// 切换页面时暂停页面区的布局，当前消息处理完后自动恢复
        /// </summary>
        public void PreventFlicker(bool bPrevent)
        {
            // A call with the current value is ignored, so one suspend is never resumed twice.
            if (bPrevent == _preventFlicker) return;
            _preventFlicker = bPrevent;
            if (bPrevent)
            {
                pnMain.SuspendLayout();
                // BeginInvoke queues the resume behind the message being handled. The page switch
                // in progress therefore lays out while suspended and is drawn once.
                BeginInvoke(new Action(() => PreventFlicker(false)));
            }
            else
            {
                pnMain.ResumeLayout(true);
                // Refresh paints at once after the resumed layout.
                pnMain.Refresh();
            }
        }

        /// <summary>
        /// 鼠标应答转给当前页面
        /// </summary>
        public void ResponseMessge(MessageEventArgs e)
        {
            // Training data is taken from the reply before the page sees it.
            FeedTrainingEngine(e);
            ui.GetMouseResponse(e);
        }

        /// <summary>
        /// 机箱风扇应答转给当前页面
        /// </summary>
        public void ResponsePcFanMessge(PcFanEventArgs e)
        {
            ui.GetPcFanResponse(e);
        }

        /// <summary>
        /// 创建键盘驱动库并打开驱动，返回是否插着键盘
        /// </summary>
        public bool InitKBLib()
        {
            AppData.TD_KBLib = new MKBLib86();
            // Short-circuits: IsDevicePlug is asked only when the driver opened. Each call
            // replaces AppData.TD_KBLib with a new library object.
            return AppData.TD_KBLib.OpenUSBDriver(Handle) && AppData.TD_KBLib.IsDevicePlug();
        }

        public void AddUSBEventWatcher()
        {
            timerUsb.Start();
        }

        public void RemoveUsbWatcher()
        {
            timerUsb.Stop();
        }

        public void StartKeyboardTimer()
        {
            timerKeyboard.Start();
        }

        public void StopKeyboardTimer()
        {
            timerKeyboard.Stop();
        }

        /// <summary>
        /// 表中第一个出现在 HID 设备列表里的设备的下标，没有时为 -1
        /// </summary>
        private static int FindHidDevice<T>(T[] table, Func<T, ushort> vid, Func<T, ushort> pid)
        {
            List<string> paths = new List<string>();
            HidCom.GetHidDeviceList(ref paths);
            // Device paths use the lowercase four-digit hex form: vid 0x1A2B with pid 0x0C gives
            // vid_1a2b&pid_000c. The first matching table entry wins, whatever the path order.
            return Array.FindIndex(table, c => paths.Any(p => p.Contains(string.Format("vid_{0:x4}&pid_{1:x4}", vid(c), pid(c)))));
        }

        /// <summary>
        /// 鼠标插上时打开驱动，拔下时关闭
        /// </summary>
        private void CheckUsbDevices()
        {
            // The fan is checked on every tick, even while the mouse dialog is open.
            CheckPcFan();
            // ChooseMouse can show a modal dialog, and this timer keeps ticking under it. The flag
            // keeps a tick from opening a second one.
            if (_choosingMouse) return;
            int index = ChooseMouse();
            // An unchanged index skips the logging and the page notification on the usual quiet
            // tick.
            if (index == AppData.CurMouseIndex) return;
            // The old mouse is closed and logged before the index moves, because the log entry
            // needs the old index.
            if (AppData.CurMouseIndex >= 0)
            {
                AppData.Td_mouse.CloseHidCom();
                AppData.Td_mouse.EndResponseThread();
                ActionLog.WriteActionLog(ActionLog.设备断开.FormatString(AppData.MouseConfigTab[AppData.CurMouseIndex].name));
            }
            AppData.CurMouseIndex = index;
            if (index >= 0)
            {
                MouseConfig cfg = AppData.MouseConfigTab[index];
                AppData.Td_mouse.DeviceVid = cfg.vid;
                AppData.Td_mouse.DevicePid = cfg.pid;
                string sn = null;
                // The serial is stored only when the port opens. A failed open still makes this
                // mouse current.
                if (AppData.Td_mouse.OpenHidCom(ref sn)) cfg.serialNumber = sn;
                ActionLog.WriteActionLog(ActionLog.设备连接.FormatString(cfg.name));
            }
            OnDeviceChanged(ProductTypeEnum.Mouse, index >= 0);
        }

        /// <summary>
        /// 键盘驱动报告的型号在 KBConfigTab 中的下标
        /// </summary>
        private void CheckKeyboard()
        {
            int index = -1;
            // Reuses the library while it still reports a keyboard. Otherwise InitKBLib makes a
            // new one and reopens the driver, so a re-plugged keyboard shows up within a second.
            if ((AppData.TD_KBLib != null && AppData.TD_KBLib.IsDevicePlug()) || InitKBLib())
            {
                MKBLibBase.DevInfo info = new MKBLibBase.DevInfo();
                if (AppData.TD_KBLib.GetDeviceInfo(ref info))
                    index = Array.FindIndex(AppData.KBConfigTab, c => c.vid == info.vid && c.pid == info.pid);
            }
            // Called on every tick, so the TKM300 handle follows its own plug state even while the
            // driver reports another keyboard.
            int t300 = CheckT300();
            if (index < 0) index = t300;
            if (index == AppData.CurKBIndex) return;
            // The serial is refreshed only when the index changes, such as on plugging in.
            if (index >= 0) AppData.KBConfigTab[index].serialNumber = KeyboardSerialNumber();
            // On disconnect index is -1, so the log names the keyboard that was current before.
            ActionLog.WriteActionLog((index >= 0 ? ActionLog.设备连接 : ActionLog.设备断开).FormatString(AppData.KBConfigTab[index >= 0 ? index : AppData.CurKBIndex].name));
            AppData.CurKBIndex = index;
            OnDeviceChanged(ProductTypeEnum.Keyboard, index >= 0);
        }

        /// <summary>
        /// TKM300 在 HID 上插着时打开 TD_T300Lib，拔下时关闭；返回它在 KBConfigTab 中的下标，没插时为 -1。
        /// 键盘驱动库同时报告键盘时 CheckKeyboard 取驱动库的键盘
        /// </summary>
        private int CheckT300()
        {
            // KeyboardModel.TKM300's numeric value is used directly as its KBConfigTab index, so
            // the table order must follow that enum.
            int index = (int)KeyboardModel.TKM300;
            KeyboardConfig cfg = AppData.KBConfigTab[index];
            // A one-entry table reuses FindHidDevice: 0 means present, -1 means absent.
            if (FindHidDevice(new[] { cfg }, c => c.vid, c => c.pid) < 0)
            {
                AppData.TD_T300Lib.CloseDevice();
                return -1;
            }
            string sn = null;
            // A device that is already open is left as is, so opening happens once per plug-in.
            if (!AppData.TD_T300Lib.IsDeviceOpened() && !AppData.TD_T300Lib.OpenDevice(cfg.vid, cfg.pid, ref sn)) return -1;
            if (sn != null) cfg.serialNumber = sn;
            return index;
        }

        /// <summary>
        /// 当前设备类型取最后插上的设备；拔下时改为仍连着的另一种设备
        /// </summary>
        private void OnDeviceChanged(ProductTypeEnum type, bool plugged)
        {
            // Mouse is current and a keyboard is plugged: the keyboard becomes current. Unplug it
            // and the mouse becomes current again if it is still connected. The fallback order is
            // mouse, keyboard, fan, then none.
            if (plugged)
                AppData.CurProductType = type;
            else if (AppData.CurProductType == type)
                AppData.CurProductType = AppData.CurMouseIndex >= 0 ? ProductTypeEnum.Mouse : AppData.CurKBIndex >= 0 ? ProductTypeEnum.Keyboard : AppData.CurPcIndex >= 0 ? ProductTypeEnum.PC : ProductTypeEnum.None;
            // Pages are told on every call, even when the type stayed the same.
            DeviceChanged();
        }

        /// <summary>
        /// 机箱风扇插上时打开驱动，拔下时关闭；没有页面按风扇工作，所以只在没有鼠标、键盘时风扇才成为当前设备
        /// </summary>
        private void CheckPcFan()
        {
            int index = FindHidDevice(AppData.PCConfigTab, c => c.vid, c => c.pid);
            if (index == AppData.CurPcIndex) return;
            if (AppData.CurPcIndex >= 0)
            {
                AppData.Td_PcFan.CloseHidCom();
                AppData.Td_PcFan.EndResponseThread();
                ActionLog.WriteActionLog(ActionLog.设备断开.FormatString(AppData.PCConfigTab[AppData.CurPcIndex].name));
            }
            AppData.CurPcIndex = index;
            if (index >= 0)
            {
                PcFanConfig cfg = AppData.PCConfigTab[index];
                AppData.Td_PcFan.DeviceVid = cfg.vid;
                AppData.Td_PcFan.DevicePid = cfg.pid;
                AppData.Td_PcFan.OpenHidCom();
                ActionLog.WriteActionLog(ActionLog.设备连接.FormatString(cfg.name));
            }
            // On unplug plugged is false, so the type falls back only if the fan was current.
            OnDeviceChanged(ProductTypeEnum.PC, index >= 0 && AppData.CurProductType == ProductTypeEnum.None);
        }

        #region 导航
        private UIControl ui;

        /// <summary>
        /// 左侧导航栏：每个顶层页面一个页签，第一个为设备页
        /// </summary>
        private void InitNavigation()
        {
            ui = new UIControl();
            ui.SetLabelColor(AppData.LABEL_NORMAL_COLOR, AppData.LABEL_ENTER_COLOR);
            // Pages are added top to bottom in this order, with the device page first.
            AddPage(new Drive(), "设备", Resources.key_icon_white, Resources.key_icon_red);
            AddPage(new Training(), "训练", Resources.key_icon_white, Resources.key_icon_red);
            AddPage(new TrainingStartZhubo(), "直播训练", Resources.key_icon_white, Resources.key_icon_red);
            AddPage(new DataDay(), "日数据", Resources.key_icon_white, Resources.key_icon_red);
            AddPage(new MyHistory(), "训练历史", Resources.key_icon_white, Resources.key_icon_red);
            AddPage(new DataDevice(), "设备数据", Resources.key_icon_white, Resources.key_icon_red);
            AddPage(new ContestMode(), "竞技模式", Resources.key_icon_white, Resources.key_icon_red);
            AddPage(new MemberCenter(), "会员中心", Resources.key_icon_white, Resources.key_icon_red);
            // Called once, after every page has been registered.
            ui.initialise();
            // ui is disposed when the form closes, not when it is disposed.
            FormClosed += (s, e) => ui.Dispose();
        }

        /// <summary>
        /// 在左侧导航栏加一个页签（图标、文字），页面放在页面区
        /// </summary>
        private void AddPage(FormBase page, string text, Image normalImage, Image enterImage)
        {
            Panel tile = new Panel();
            tile.Size = new Size(pnNav.Width, 50);
            // Tiles stack by count: the third page added sits at y = 2 × 50 = 100.
            tile.Location = new Point(0, pnNav.Controls.Count * tile.Height);
            tile.BackgroundImageLayout = ImageLayout.Stretch;
            PictureBox pic = new PictureBox();
            pic.Location = new Point(30, 13);
            pic.Size = new Size(24, 24);
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            Label lbl = new Label();
            lbl.Text = text;
            lbl.Font = new Font(Font.FontFamily, 12f);
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.Location = new Point(64, 0);
            lbl.Size = new Size(tile.Width - 64, tile.Height);
            tile.Controls.Add(pic);
            tile.Controls.Add(lbl);
            pnNav.Controls.Add(tile);
            // Hands the host panel, the page and the tile's parts to ui; the mouse events wired
            // below all go to ui's handlers.
            ui.AddChildUIObject(pnMain, page, tile, lbl, pic, Resources.标签页, normalImage, enterImage);
            page.Dock = DockStyle.Fill;
            pic.MouseEnter += ui.MouseEnterPicture;
            pic.MouseLeave += ui.MouseLeavePicture;
            tile.MouseEnter += ui.MouseEnterPanel;
            tile.MouseLeave += ui.MouseLeavePanel;
            pic.Click += ui.MouseClick;
            lbl.Click += ui.MouseClick;
            // Click is wired on the icon, the label and the tile alike, so a click anywhere on the
            // tile reaches ui.
            tile.Click += ui.MouseClick;
        }

        public Form GetForm(int iIndex)
        {
            return ui.GetForm(iIndex);
        }

        /// <summary>
        /// 设备插拔转给当前页面
        /// </summary>
        public void DeviceChanged()
        {
            // ui is still null when the constructor's first CheckKeyboard runs, before
            // InitNavigation. The check lets that early device change pass without a page to tell.
            if (ui != null) ui.DeviceChanged();
        }

        /// <summary>
        /// 键盘 Fn 组合键消息转给当前页面
        /// </summary>
        public void FnKeyMessage(int lParam)
        {
            ui.FnKeyMessage(lParam);
        }
        #endregion

        #region 数据统计
        private const string DataStatisticsUrl = "https://api.vendor-service.example/api_new/website/api.php/v3_1/count/uploadDataStatistics";
        /// <summary>
        /// 上次上传以来今天每两小时一格的键盘按键、鼠标点击次数
        /// </summary>
        private readonly int[] _keyCounts = new int[12];
        private readonly int[] _clickCounts = new int[12];
        /// <summary>
        /// The day the buckets belong to; both arrays are cleared together when it changes.
        /// </summary>
        private DateTime _countDay = DateTime.Today;
        /// <summary>
        /// CountInput and UploadDataStatistics both take this lock for every read or write of the
        /// two arrays and _countDay.
        /// </summary>
        private readonly object _countLock = new object();

        private void InitDataStatistics()
        {
            // The lambdas are kept in locals so Disposed can remove the same delegate instances.
            KeyEventHandler key = (s, e) => CountInput(_keyCounts);
            MouseEventHandler click = (s, e) => CountInput(_clickCounts);
            AppData.HookEngine.KeyDown += key;
            AppData.HookEngine.MouseDown += click;
            Disposed += (s, e) =>
            {
                AppData.HookEngine.KeyDown -= key;
                AppData.HookEngine.MouseDown -= click;
            };
        }

        private void CountInput(int[] counts)
        {
            lock (_countLock)
            {
                // The first input on a new day clears both arrays, so counts left over from the
                // previous day are discarded.
                if (_countDay != DateTime.Today)
                {
                    Array.Clear(_keyCounts, 0, _keyCounts.Length);
                    Array.Clear(_clickCounts, 0, _clickCounts.Length);
                    _countDay = DateTime.Today;
                }
                // Two hours per bucket: a key at 13:45 goes to index 13 / 2 = 6, which covers
                // 12:00–13:59.
                counts[DateTime.Now.Hour / 2]++;
            }
        }

        /// <summary>
        /// 把上次上传以来的按键、点击次数加到服务器上这一天的统计里；上传成功后才从本地减去
        /// </summary>
        public void UploadDataStatistics()
        {
            // Without a login nothing is sent, and counts keep adding up.
            if (string.IsNullOrEmpty(AppData.LoginOpenID)) return;
            int[] keys, clicks;
            DateTime day;
            lock (_countLock)
            {
                // Snapshots are taken under the lock and sent outside it, so input keeps being
                // counted during the request.
                keys = (int[])_keyCounts.Clone();
                clicks = (int[])_clickCounts.Clone();
                day = _countDay;
            }
            // Each array goes out as twelve comma-joined numbers. The date is the snapshot's day,
            // which may differ from today.
            JsonObject jo = CommonUtil.GetDataFromServer(DataStatisticsUrl, string.Format("open_id={0}&date={1:yyyy-MM-dd}&key_count={2}&click_count={3}",
                AppData.LoginOpenID, day, string.Join(",", keys), string.Join(",", clicks)));
            if (jo == null || !jo.ContainsKey("ret_num") || jo["ret_num"].ToString() != "0") return;
            lock (_countLock)
            {
                // If the day rolled over during the request, the arrays were already cleared, so
                // nothing is subtracted.
                if (_countDay != day) return;
                for (int i = 0; i < keys.Length; i++)
                {
                    // Subtracting the snapshot instead of zeroing keeps input counted while the
                    // request ran: if 10 were sent and the bucket now holds 12, 2 remain.
                    _keyCounts[i] -= keys[i];
                    _clickCounts[i] -= clicks[i];
                }
            }
        }

        /// <summary>
        /// 键盘的序列号：键盘驱动报告的蓝牙地址，读不到时为空
        /// </summary>
        private static string KeyboardSerialNumber()
        {
            MKBLibBase.BTInfo info = new MKBLibBase.BTInfo();
            // Address bytes AA BB CC DD EE FF become AABBCCDDEEFF. A failed read or a null array
            // gives an empty string.
            return AppData.TD_KBLib.GetBluetoothAddress(ref info) && info.address != null ? BitConverter.ToString(info.address).Replace("-", "") : "";
        }
        #endregion

        #region 训练：鼠标每秒数据和键盘按键送进训练引擎，主窗口与悬浮窗互换

        /// <summary>
        /// 上一个鼠标每秒数据之后键盘按下的次数
        /// </summary>
        private int _keyPressCount;

        /// <summary>
        /// 创建直播悬浮窗，开始数键盘按键
        /// </summary>
        private void InitTraining()
        {
            // The floating window is created here but stays hidden until ChangeWindowsMode shows
            // it. Disposed removes the handler and disposes that window.
            AppData.MINI_FORM = new zhiboForm(this);
            AppData.IS_ZHIBO = true;
            AppData.HookEngine.KeyDown += HookEngine_KeyDown;
            Disposed += (s, e) =>
            {
                AppData.HookEngine.KeyDown -= HookEngine_KeyDown;
                if (AppData.MINI_FORM != null) AppData.MINI_FORM.Dispose();
                AppData.MINI_FORM = null;
            };
        }

        private void HookEngine_KeyDown(object sender, KeyEventArgs e)
        {
            // Reset each time a one-second mouse report is fed to the engine, or by ResetApm.
            _keyPressCount++;
        }

        /// <summary>
        /// 鼠标每秒上报的数据：这一秒的点击和按键折成每分钟次数，与心率、加速度、移动一起成为训练引擎的一行
        /// </summary>
        private void FeedTrainingEngine(MessageEventArgs e)
        {
            // Only one-second data reports that carry a payload are used. Every other mouse reply
            // goes straight on to the page.
            if (e.CmdResponse != (byte)TDMouseDrive.UART_CMD.CMD_MANUAL_RETURN_ONESECOND_DATA || e.OneSecondData == null) return;
            // Marks live data as arriving, with the tick count, even when no training is running.
            AppData.ReceiveRealTimeData = true;
            AppData.LastMouseTickCount = Environment.TickCount;
            TrainingHandle engine = AppData.TrainingEngine;
            if (engine == null || engine.TrainingStatus == TrainingStatusEnum.Stop) return;
            int clicks = e.OneSecondData.LeftClicks + e.OneSecondData.RightClicks;
            // Takes the presses since the previous report and resets the counter, so each row
            // counts only its own second.
            int keys = _keyPressCount;
            _keyPressCount = 0;
            engine.TotalClickCountK += keys;
            engine.TotalClickCountM += clicks;
            engine.TotalClickCountKM += keys + clicks;
            // Per-second counts become per-minute rates by × 60: 3 key presses give 180, and 2
            // left plus 1 right click give 180 in the row.
            engine.InstantKeyboardApm = keys * 60;
            engine.AddRealDataTable(clicks * 60, e.OneSecondData.HeartMaxData, e.OneSecondData.MaxAcceleration, (int)e.OneSecondData.MoveCount, (int)e.OneSecondData.MoveDistance);
        }

        /// <summary>
        /// 训练停止或取消后清零按键计数
        /// </summary>
        public void ResetApm()
        {
            _keyPressCount = 0;
        }

        /// <summary>
        /// 主窗口与悬浮窗互换：主窗口显示时把它收起、显示悬浮窗，否则显示主窗口、收起悬浮窗
        /// </summary>
        public void ChangeWindowsMode()
        {
            AppData.IS_ZHIBO = AppData.MINI_FORM is zhiboForm; // 模式标志随悬浮窗的种类，训练页按它转换悬浮窗
            // Visibility decides the direction, so repeated calls alternate between the two
            // windows.
            if (Visible)
            {
                Hide();
                if (AppData.MINI_FORM != null) AppData.MINI_FORM.Show();
            }
            else
            {
                Show();
                WindowState = FormWindowState.Normal;
                Activate();
                if (AppData.MINI_FORM != null) AppData.MINI_FORM.Hide();
            }
        }
        #endregion

        /// <summary>
        /// MouseTypeSelect 打开期间计时器不再查询鼠标
        /// </summary>
        private bool _choosingMouse;

        /// <summary>
        /// 插着的鼠标在 MouseConfigTab 中的下标，没有时为 -1：仍插着的当前鼠标不变；
        /// 另插着几只时用 MouseTypeSelect 选一只，取消时取第一只
        /// </summary>
        private int ChooseMouse()
        {
            List<string> paths = new List<string>();
            HidCom.GetHidDeviceList(ref paths);
            // Indexes of every configured mouse present right now, in table order.
            int[] found = Enumerable.Range(0, AppData.MouseConfigTab.Length).Where(i => paths.Any(p => p.Contains(string.Format("vid_{0:x4}&pid_{1:x4}", AppData.MouseConfigTab[i].vid, AppData.MouseConfigTab[i].pid)))).ToArray();
            // A current mouse that is still present wins, so a second mouse plugged in later does
            // not bring up the dialog.
            if (found.Contains(AppData.CurMouseIndex)) return AppData.CurMouseIndex;
            // Zero found gives -1; one found is taken without asking.
            if (found.Length < 2) return found.Length == 0 ? -1 : found[0];
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("MouseName");
            table.Columns.Add("MouseValue");
            // Rows pair each mouse name with its table index.
            foreach (int i in found) table.Rows.Add(AppData.MouseConfigTab[i].name, i);
            _choosingMouse = true;
            try
            {
                using (MouseTypeSelect select = new MouseTypeSelect { MouseTable = table })
                {
                    // A result outside the found set, including any cancelled dialog, falls back
                    // to the first mouse found.
                    return select.ShowDialog(this) == DialogResult.OK && found.Contains(select.MouseIndex) ? select.MouseIndex : found[0];
                }
            }
            finally
            {
                // finally clears the flag even if the dialog throws, so polling resumes.
                _choosingMouse = false;
            }
        }
    }
}

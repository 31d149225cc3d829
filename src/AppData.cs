/*
 * Holds the program-wide static state: folders under the startup directory, the main and overlay
 * forms, login and language values, default message texts, display flags, the current device
 * indices and one configuration table per device kind. The tables are built from the model enums
 * when the type is initialised. For a mouse model, softType is 100 plus its enum value and pid is
 * 0x1000 plus it, so value 2 gives 102 and 0x1002. The mouse, fan and TKM300 drivers and the
 * global hook are created here too, and setting KeyMouseChangeEngine rewires the hook's remapping
 * callbacks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using NetServ.Net.Json;

namespace DeviceManage
{
    /// <summary>
    /// 全局数据：路径、设备表、当前设备、驱动、登录状态
    /// </summary>
    public static partial class AppData
    {
        /// <summary>
        /// Each folder is built by string concatenation on the startup folder. The macro, light and
        /// key-change paths end with a separator, so file names can be appended directly.
        /// </summary>
        public static string StartupPath = Application.StartupPath;
        public static string MacroFilePath = StartupPath + "\\Macro\\";
        public static string KLedFilePath = StartupPath + "\\KLed\\";
        public static string KMChangeFilePath = StartupPath + "\\KMChange\\";
        public static string SensitivityFilePath = StartupPath + "\\Sensitivity";

        /// <summary>
        /// It is set outside this class. CommonUtil.ConnectKeyboard calls its InitKBLib and the
        /// contest page shows top messages through it, so it must be set before those run.
        /// </summary>
        public static MainForm MAIN_FORM;
        /// <summary>
        /// It is declared as a plain Form. The contest page casts it to zhiboForm and skips all
        /// overlay work when it is null or another kind of form.
        /// </summary>
        public static Form MINI_FORM;

        public static Color LABEL_NORMAL_COLOR = Color.FromArgb(204, 204, 204);
        public static Color LABEL_ENTER_COLOR = Color.FromArgb(248, 37, 70);

        /// <summary>
        /// 登录后的 open_id，未登录时为空
        /// </summary>
        public static string LoginOpenID = "";
        public static JsonObject UserObject;
        /// <summary>
        /// Evaluated once during type initialisation. It is empty when no adapter qualifies, and
        /// UploadLogAsync sends it as mac_address.
        /// </summary>
        public static string MacAddress = GetMacAddress();
        /// <summary>
        /// "ZH", "EN" or "ZHT"
        /// </summary>
        public static string Lang = "ZH";

        /// <summary>
        /// Each read builds a new CustomDialog, so every ShowDialog call works on a fresh instance.
        /// </summary>
        public static CustomDialog CustomMessageBox
        {
            get { return new CustomDialog(); }
        }
        public static string CustomMessageBoxTitle = "提示";
        public static string CustomMessageBoxTitleH3 = "提示";
        public static string CustomMessageHttpOrNetError = "网络或服务器错误";
        public static string NotSelectItem = "未选择";
        public static string MacroSettiong = "请选择宏文件";
        public static string SensitivityFileSetting = "请选择灵敏度文件";
        public static string TargetedCorrectionSetting = "请选择推荐的DPI";

        public static SkinStyleEnum SkinStyle = SkinStyleEnum.SystemSkinBack1;
        public static SuspensionWindowStyleEnum SWStyle = SuspensionWindowStyleEnum.SWNormal;
        public static bool IS_ZHIBO;
        public static bool IS_TOP_MOST = true;
        public static bool SET_TOP_MOST = true;
        public static int MOUSE_OPACITY;
        public static int MINI_OPACITY;
        public static bool IS_UPDATING_FIRMWARE;
        public static bool SKY_CUSTOM_MADE;
        public static bool ReceiveRealTimeData;
        /// <summary>
        /// Holds the Environment.TickCount of the last real-time switch send. The contest timer
        /// resends the switch once 3000 ms have passed since this value.
        /// </summary>
        public static int LastMouseTickCount;

        public static ProductTypeEnum CurProductType = ProductTypeEnum.None;
        /// <summary>
        /// A value of -1 means no device was found. ConnectMouse and ConnectKeyboard do nothing
        /// while their index is negative; otherwise ConnectKeyboard uses CurKBIndex to index
        /// KBConfigTab.
        /// </summary>
        public static int CurMouseIndex = -1;
        public static int CurKBIndex = -1;
        public static int CurPcIndex = -1;

        /// <summary>
        /// 每个型号一项，下标与型号枚举值相同
        /// </summary>
        public static MouseConfig[] MouseConfigTab = Enum.GetValues(typeof(MouseModel)).Cast<MouseModel>().Select(m => new MouseConfig
        {
            model = m,
            softType = (ushort)(100 + (int)m),
            name = m.ToString(),
            vid = 0x3151,
            pid = (ushort)(0x1000 + (int)m),
            appFileBaseAddr = 0x08004000,
            appFileSizeMax = 0x1C000,
            devName = m.ToString()
        }).ToArray();

        /// <summary>
        /// Each keyboard model gets softType 200 plus its enum value and pid 0x2000 plus it, so
        /// value 4 gives 204 and 0x2004. Every model gets the same vid and a 6 by 21 grid with 104
        /// keys.
        /// </summary>
        public static KeyboardConfig[] KBConfigTab = Enum.GetValues(typeof(KeyboardModel)).Cast<KeyboardModel>().Select(m => new KeyboardConfig
        {
            model = m,
            softType = (ushort)(200 + (int)m),
            name = m.ToString(),
            vid = 0x3151,
            pid = (ushort)(0x2000 + (int)m),
            rowcount = 6,
            columncount = 21,
            keycount = 104,
            devName = m.ToString()
        }).ToArray();

        /// <summary>
        /// Uses the same derivation with bases 300 and 0x3000, so value 1 gives 301 and 0x3001. It
        /// also sets the same firmware base address and maximum size as the mouse table.
        /// </summary>
        public static PcFanConfig[] PCConfigTab = Enum.GetValues(typeof(PcModel)).Cast<PcModel>().Select(m => new PcFanConfig
        {
            model = m,
            softType = (ushort)(300 + (int)m),
            name = m.ToString(),
            vid = 0x3151,
            pid = (ushort)(0x3000 + (int)m),
            appFileBaseAddr = 0x08004000,
            appFileSizeMax = 0x1C000,
            devName = m.ToString()
        }).ToArray();

        /// <summary>
        /// Takes the first non-loopback interface, in the order the system lists them, whose
        /// physical address has six bytes. It formats the address as upper-case hex pairs joined by
        /// colons, so bytes 0A and 1B become "0A:1B". No match, or any exception, gives an empty
        /// string.
        /// </summary>
        private static string GetMacAddress()
        {
            try
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
                return nic == null ? "" : string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 键盘驱动库，MainForm.InitKBLib 创建
        /// </summary>
        public static MKBLibBase TD_KBLib;
        /// <summary>
        /// 全局键盘、鼠标钩子，由主窗口启动
        /// </summary>
        public static HookEngine.GlobalHook HookEngine = new HookEngine.GlobalHook();
        /// <summary>
        /// 鼠标驱动；主窗口找到鼠标后设置 DeviceVid/DevicePid 并打开
        /// </summary>
        public static TDMouseDrive Td_mouse = new TDMouseDrive();
        /// <summary>
        /// 机箱风扇驱动；主窗口找到风扇后设置 DeviceVid/DevicePid 并打开
        /// </summary>
        public static TDPcFanDrive Td_PcFan = new TDPcFanDrive();
        /// <summary>
        /// TKM300 键盘的 HID 协议；主窗口找到 TKM300 时打开，拔下时关闭
        /// </summary>
        public static HID_COM.HidComT300 TD_T300Lib = new HID_COM.HidComT300();

        /// <summary>
        /// This is the backing field. Assign through KeyMouseChangeEngine so the hook delegates
        /// change together with it.
        /// </summary>
        private static KeyboardHook.KeyMouseChange _keyMouseChangeEngine;
        /// <summary>
        /// 改键引擎：设置后钩子把每个按键、鼠标键交给它（DoKeyboardChange/DoMouseChange），设为 null 时不再改键
        /// </summary>
        public static KeyboardHook.KeyMouseChange KeyMouseChangeEngine
        {
            get { return _keyMouseChangeEngine; }
            set
            {
                _keyMouseChangeEngine = value;
                // Binds the hook callbacks to the new instance's methods, so after a replacement
                // the hook no longer calls the previous engine.
                HookEngine.KeyboardChange = value == null ? null : new Func<Keys, int, bool>(value.DoKeyboardChange);
                HookEngine.MouseChange = value == null ? null : new Func<MouseButtons, int, bool>(value.DoMouseChange);
            }
        }
    }
}

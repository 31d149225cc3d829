/*
 * Defines the byte codes the TKM300 protocol uses for key positions, key function types, mouse,
 * media, system and browser functions and the two lighting mode sets, and converts Windows key
 * codes to key positions. Key positions with a Keys counterpart share its member name.
 * ConvertKeyToKeyCode relies on this by matching names rather than values, since the numbers
 * differ. The media block of KeyLocationT300 follows MediaKeyT300 in the same order, so each media
 * position is 0x80 plus its media number.
 */
using System;
using System.Windows.Forms;

namespace HID_COM
{
    /// <summary>
    /// TKM300 的键位：普通键的值是 HID 键盘用法码（A = 4 … 小键盘点 = 99），Fn、菜单键和修饰键用 100-108；
    /// 从 KeyLocationHPageUp 起是多媒体页（consumer page）的键，值按 MediaKeyT300 的顺序排。
    /// 名称除 FN 外与 System.Windows.Forms.Keys 的同名成员对应。
    /// </summary>
    public enum KeyLocationT300 : byte
    {
        KeyLocationNull = 0,
        /// <summary>
        /// Implicit numbering runs from A = 4 to Z = 29, then D1 = 30 to D0 = 39, so 0 comes after
        /// 9.
        /// </summary>
        A = 4, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        D1 = 30, D2, D3, D4, D5, D6, D7, D8, D9, D0,
        Return = 40,
        Escape = 41,
        Back = 42,
        Tab = 43,
        Space = 44,
        OemMinus = 45,
        Oemplus = 46,
        OemOpenBrackets = 47,
        OemCloseBrackets = 48,
        OemPipe = 49,
        /// <summary>
        /// Value 50 has no member, so no key conversion yields it.
        /// </summary>
        OemSemicolon = 51,
        OemQuotes = 52,
        Oemtilde = 53,
        Oemcomma = 54,
        OemPeriod = 55,
        OemQuestion = 56,
        Capital = 57,
        /// <summary>
        /// F1 = 58 through F12 = 69.
        /// </summary>
        F1 = 58, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        PrintScreen = 70,
        Scroll = 71,
        Pause = 72,
        Insert = 73,
        Home = 74,
        PageUp = 75,
        Delete = 76,
        End = 77,
        PageDown = 78,
        Right = 79,
        Left = 80,
        Down = 81,
        Up = 82,
        NumLock = 83,
        Divide = 84,
        Multiply = 85,
        Subtract = 86,
        Add = 87,
        NumPadEnter = 88,
        /// <summary>
        /// NumPad1 = 89 through NumPad9 = 97, then NumPad0 = 98.
        /// </summary>
        NumPad1 = 89, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9, NumPad0,
        Decimal = 99,
        /// <summary>
        /// FN has no Keys member of that name, so ConvertKeyToKeyCode never returns it.
        /// </summary>
        FN = 100,
        Apps = 101,
        LControlKey = 102,
        LShiftKey = 103,
        LMenu = 104,
        LWin = 105,
        RControlKey = 106,
        RShiftKey = 107,
        RMenu = 108,
        /// <summary>
        /// 多媒体页的起点，不是一个键；大于它的值都是多媒体键
        /// </summary>
        KeyLocationHPageUp = 0x80,
        /// <summary>
        /// VolumeMute = 0x81 and so on up to BrowserFavorites = 0x92. Subtracting 0x80 gives the
        /// MediaKeyT300 number; for example, VolumeUp 0x83 gives 3.
        /// </summary>
        VolumeMute, VolumeDown, VolumeUp, MediaPlayPause, MediaStop, MediaPreviousTrack, MediaNextTrack,
        LaunchMail, SelectMedia, LaunchApplication1, LaunchApplication2,
        BrowserHome, BrowserBack, BrowserForward, BrowserRefresh, BrowserStop, BrowserSearch, BrowserFavorites,
    }

    /// <summary>
    /// 多媒体键在键盘固件里的编号（宏指令的低字节），名称与 KeyLocationT300 的多媒体键相同
    /// </summary>
    public enum MediaKeyT300 : byte
    {
        /// <summary>
        /// Numbered 1-18 in the same order as the media block of KeyLocationT300; reordering one
        /// list without the other breaks the 0x80 offset.
        /// </summary>
        VolumeMute = 1, VolumeDown, VolumeUp, MediaPlayPause, MediaStop, MediaPreviousTrack, MediaNextTrack,
        LaunchMail, SelectMedia, LaunchApplication1, LaunchApplication2,
        BrowserHome, BrowserBack, BrowserForward, BrowserRefresh, BrowserStop, BrowserSearch, BrowserFavorites,
    }

    /// <summary>
    /// 一个键的功能种类，也是设置键功能命令里的类型字节
    /// </summary>
    public enum KeyFunctionT300 : byte
    {
        /// <summary>
        /// Values 0-7 in declaration order, sent as the type byte of a key-function frame.
        /// </summary>
        Default = 0,
        Disable,
        KeyFunc,
        MouseFunc,
        MediaFunc,
        SystemFunc,
        HotkeyFunc,
        MacroFunc,
    }

    /// <summary>
    /// 鼠标功能：低 5 位是鼠标按键位，0x40/0x41 是滚轮；名称直接显示给用户
    /// </summary>
    public enum MouseFuncT300 : byte
    {
        /// <summary>
        /// Single bits for the five buttons (bits 0-4); the wheel codes 0x40 and 0x41 are plain
        /// values, not bit combinations.
        /// </summary>
        左键 = 0x01,
        右键 = 0x02,
        中键 = 0x04,
        后退键 = 0x08,
        前进键 = 0x10,
        滚轮向上 = 0x40,
        滚轮向下 = 0x41,
    }

    /// <summary>
    /// 多媒体功能，值是 MediaKeyT300 的编号
    /// </summary>
    public enum MediaFuncT300 : byte
    {
        /// <summary>
        /// Values are taken from MediaKeyT300, so only eight of its media keys are offered; 媒体播放器
        /// is SelectMedia = 9.
        /// </summary>
        静音 = MediaKeyT300.VolumeMute,
        音量减 = MediaKeyT300.VolumeDown,
        音量加 = MediaKeyT300.VolumeUp,
        播放暂停 = MediaKeyT300.MediaPlayPause,
        停止 = MediaKeyT300.MediaStop,
        上一曲 = MediaKeyT300.MediaPreviousTrack,
        下一曲 = MediaKeyT300.MediaNextTrack,
        媒体播放器 = MediaKeyT300.SelectMedia,
    }

    /// <summary>
    /// 系统功能
    /// </summary>
    public enum SystemFuncT300 : byte
    {
        /// <summary>
        /// Numbered 1-6 in declaration order.
        /// </summary>
        我的电脑 = 1,
        计算器,
        邮件,
        显示桌面,
        锁定计算机,
        睡眠,
    }

    /// <summary>
    /// 浏览器功能，值是 MediaKeyT300 的编号
    /// </summary>
    public enum HotkeyFuncT300 : byte
    {
        /// <summary>
        /// Reuses the MediaKeyT300 numbers 12-18.
        /// </summary>
        主页 = MediaKeyT300.BrowserHome,
        后退 = MediaKeyT300.BrowserBack,
        前进 = MediaKeyT300.BrowserForward,
        刷新 = MediaKeyT300.BrowserRefresh,
        停止 = MediaKeyT300.BrowserStop,
        搜索 = MediaKeyT300.BrowserSearch,
        收藏夹 = MediaKeyT300.BrowserFavorites,
    }

    /// <summary>
    /// 灯带灯光模式（SetArLedMode）；0 灭、1 单色常亮由调用者直接给出
    /// </summary>
    public enum ArroundLedModeEnumT300 : byte
    {
        /// <summary>
        /// Values 2-6; mode bytes 0 and 1 have no member. Each member carries one description per
        /// culture name.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "单色呼吸")]
        [EnumExtensions.EnumItemDescription("en", "Breathing")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單色呼吸")]
        单色呼吸 = 2,
        [EnumExtensions.EnumItemDescription("zh-CN", "彩虹常亮变色")]
        [EnumExtensions.EnumItemDescription("en", "Gradient change")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "彩虹常亮變色")]
        彩虹常亮变色,
        [EnumExtensions.EnumItemDescription("zh-CN", "彩虹呼吸变色")]
        [EnumExtensions.EnumItemDescription("en", "Breath change")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "彩虹呼吸變色")]
        彩虹呼吸变色,
        [EnumExtensions.EnumItemDescription("zh-CN", "单色流动")]
        [EnumExtensions.EnumItemDescription("en", "Homochromy Flow")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單色流動")]
        单色流动,
        [EnumExtensions.EnumItemDescription("zh-CN", "彩虹流动")]
        [EnumExtensions.EnumItemDescription("en", "Rainbow Flow")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "彩虹流動")]
        彩虹流动,
    }

    /// <summary>
    /// 键帽灯光模式（SetKeycapLedMode）；0 灭、6 自定义、7 默认由调用者直接给出
    /// </summary>
    public enum KeycapLedModeEnumT300 : byte
    {
        /// <summary>
        /// Values 1-5, which leaves 6 and 7 for the caller to give directly.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "全亮")]
        [EnumExtensions.EnumItemDescription("en", "Normally on")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "全亮")]
        全亮 = 1,
        [EnumExtensions.EnumItemDescription("zh-CN", "呼吸")]
        [EnumExtensions.EnumItemDescription("en", "Breathing")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "呼吸")]
        呼吸,
        [EnumExtensions.EnumItemDescription("zh-CN", "单点亮")]
        [EnumExtensions.EnumItemDescription("en", "Reactive")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單點亮")]
        单点亮,
        [EnumExtensions.EnumItemDescription("zh-CN", "波浪")]
        [EnumExtensions.EnumItemDescription("en", "Wave")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "波浪")]
        波浪,
        [EnumExtensions.EnumItemDescription("zh-CN", "涟漪")]
        [EnumExtensions.EnumItemDescription("en", "Ripple")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "漣漪")]
        涟漪,
    }

    public static class Extensions
    {
        /// <summary>
        /// 低字节在前的 4 个字节
        /// </summary>
        public static byte[] GetBytes(uint value)
        {
            // BitConverter follows the machine's byte order, so the low-byte-first result holds on
            // little-endian hosts.
            return BitConverter.GetBytes(value);
        }

        /// <summary>
        /// Windows 键码转成键位，没有对应键位时为 KeyLocationNull；Ctrl、Shift、Alt 不分左右时算左边的
        /// </summary>
        public static KeyLocationT300 ConvertKeyToKeyCode(Keys key)
        {
            switch (key)
            {
                // Keys without side information map to the left-hand position.
                case Keys.ControlKey: return KeyLocationT300.LControlKey;
                case Keys.ShiftKey: return KeyLocationT300.LShiftKey;
                case Keys.Menu: return KeyLocationT300.LMenu;
            }
            // 键位与 Keys 同名（Keys 的别名如 Next/PageDown、Snapshot/PrintScreen 都试一遍）
            foreach (string name in Enum.GetNames(typeof(Keys)))
            {
                // Keys has several names for some values, so every name whose value equals key is
                // tried. For example, Keys.Enter has the same value as Keys.Return, and only
                // "Return" exists here, giving Return. A key combined with modifier bits equals no
                // named value and falls through to KeyLocationNull.
                if ((Keys)Enum.Parse(typeof(Keys), name) == key && Enum.IsDefined(typeof(KeyLocationT300), name))
                    return (KeyLocationT300)Enum.Parse(typeof(KeyLocationT300), name);
            }
            return KeyLocationT300.KeyLocationNull;
        }

        /// <summary>
        /// 钩子给出的键和标志转成键位：带扩展键标志（1）的回车、Ctrl、Alt 是小键盘回车和右边的 Ctrl、Alt
        /// </summary>
        public static KeyLocationT300 ConvertKeyToKeyCode(Keys key, int flags)
        {
            // Bit 0 of flags is the extended-key flag.
            bool extended = (flags & 1) != 0;
            switch (key)
            {
                // Example: Enter with flags 1 gives NumPadEnter (88); with flags 0 it gives Return
                // (40).
                case Keys.Return: return extended ? KeyLocationT300.NumPadEnter : KeyLocationT300.Return;
                case Keys.ControlKey: return extended ? KeyLocationT300.RControlKey : KeyLocationT300.LControlKey;
                case Keys.Menu: return extended ? KeyLocationT300.RMenu : KeyLocationT300.LMenu;
            }
            // All other keys ignore flags, Shift included, so a generic ShiftKey always maps to
            // LShiftKey.
            return ConvertKeyToKeyCode(key);
        }
    }
}

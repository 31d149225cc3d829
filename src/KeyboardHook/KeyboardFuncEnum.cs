/*
 * Lists the virtual-key codes a key can be remapped to, stored as single bytes so every value fits
 * the byte a key function carries.
 */
namespace DeviceManage
{
    /// <summary>
    /// 改键的键盘功能：值是虚拟键码（keybd_event 的第一个参数），名称与 System.Windows.Forms.Keys 相同，None 为不按主键
    /// </summary>
    public enum KeyboardFuncEnum : byte
    {
        None = 0,
        Back = 8, Tab = 9, Return = 13, ShiftKey = 16, ControlKey = 17, Menu = 18, Pause = 19, Capital = 20, Escape = 27,
        Space = 32, PageUp = 33, Next = 34, End = 35, Home = 36, Left = 37, Up = 38, Right = 39, Down = 40,
        PrintScreen = 44, Insert = 45, Delete = 46,
        /// <summary>
        /// Implicit values count up from 48, so D1 is 49 and D9 is 57.
        /// </summary>
        D0 = 48, D1, D2, D3, D4, D5, D6, D7, D8, D9,
        /// <summary>
        /// A is 65 and each letter adds one, so Z is 90.
        /// </summary>
        A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        LWin = 91, RWin = 92, Apps = 93,
        NumPad0 = 96, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9,
        /// <summary>
        /// There is no member for 108, so Subtract follows Add with a gap.
        /// </summary>
        Multiply = 106, Add = 107, Subtract = 109, Decimal = 110, Divide = 111,
        /// <summary>
        /// F1 is 112 and F12 is 123.
        /// </summary>
        F1 = 112, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        NumLock = 144, Scroll = 145,
        LShiftKey = 160, RShiftKey = 161, LControlKey = 162, RControlKey = 163, LMenu = 164, RMenu = 165,
        VolumeMute = 173, VolumeDown = 174, VolumeUp = 175,
        MediaNextTrack = 176, MediaPreviousTrack = 177, MediaStop = 178, MediaPlayPause = 179,
        OemSemicolon = 186, Oemplus = 187, Oemcomma = 188, OemMinus = 189, OemPeriod = 190, OemQuestion = 191, Oemtilde = 192,
        OemOpenBrackets = 219, OemPipe = 220, OemCloseBrackets = 221, OemQuotes = 222
    }
}

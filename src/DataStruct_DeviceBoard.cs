/*
 * Enumerations for the keyboard: the codes that identify physical keys, the lighting effects a
 * keyboard can run, the supported models and the kinds of action a remapped key can perform. The
 * lighting and action enums give each member display text for three cultures, zh-CN, en and
 * zh-Hant, through EnumExtensions.EnumItemDescription attributes that pair a culture name with a
 * string. Where a member has an explicit number, that number is what any stored or cast integer
 * means, so changing it changes the meaning of existing values.
 */
namespace DeviceManage
{
    /// <summary>
    /// Key codes are explicit and follow neither alphabetical nor row order, so a member's value
    /// cannot be worked out from its name. None is the only member equal to 0.
    /// </summary>
    public enum KeyLocationEnum
    {
        None = 0,
        Sleep = 129,
        A = 31, B = 50, C = 48, D = 33, E = 19, F = 34, G = 35, H = 36, I = 24, J = 37, K = 38, L = 39, M = 52, N = 51, O = 25, P = 26, Q = 17, R = 20, S = 32, T = 21, U = 23, V = 49, W = 18, X = 47, Y = 22, Z = 46,
        D1 = 02, D2 = 03, D3 = 04, D4 = 05, D5 = 06, D6 = 07, D7 = 08, D8 = 09, D9= 10, D0 = 11,
        /// <summary>
        /// Several names here share one value: OemOpenBrackets and Oem4 are both 27, and likewise
        /// OemCloseBrackets/Oem6 28, OemPipe/Oem5 29, OemSemicolon/Oem1 40, OemQuotes/Oem7 41,
        /// Oemtilde/Oem3 1, OemQuestion/Oem2 55 and Capital/CapsLock 30. Parsing either name gives
        /// the same number, but turning 27 back into text may give either name, and a switch cannot
        /// have separate cases for two aliases.
        /// </summary>
        Return = 43, Escape = 110, Back = 15, Tab = 16, Space = 61, OemMinus = 12, Oemplus = 13, OemOpenBrackets = 27, Oem4 = 27, OemCloseBrackets = 28, Oem6 = 28, OemPipe = 29, Oem5 = 29, OemSemicolon = 40, Oem1 = 40, OemQuotes = 41, Oem7 = 41, Oemtilde = 1, Oem3 = 1, Oemcomma = 53, OemPeriod = 54, OemQuestion = 55, Oem2 = 55, Capital = 30, CapsLock = 30,
        F1 = 112, F2 = 113, F3 = 114, F4 = 115, F5 = 116, F6 = 117, F7 = 118, F8 = 119, F9 = 120, F10 = 121, F11 = 122, F12 = 123, PrintScreen = 124, Scroll = 125, Pause = 126,
        /// <summary>
        /// Next is another name for PageDown (both 86), so the same alias rules apply.
        /// </summary>
        Insert = 75, Home = 80, PageUp = 85, Delete = 76, End = 81, PageDown = 86, Next = 86, Right = 89, Left = 79, Down = 84, Up = 83, 
        NumLock = 90, Divide = 95, Multiply = 100, Subtract = 105, Add = 106, NumPadEnter = 108, NumPad1 = 93, NumPad2 = 98, NumPad3 = 103, NumPad4 = 92, NumPad5 = 97, NumPad6 = 102, NumPad7 = 91, NumPad8 = 96, NumPad9 = 101, NumPad0 = 99, Decimal = 104,
        App = 65, LControlKey = 58, LShiftKey = 44, LMenu = 60, LWin = 59, RControlKey = 64, RShiftKey = 57, RMenu = 62, RWin = 63,
        MediaNextTrack = 180, MediaPreviousTrack = 181, MediaStop = 182, MediaPlayPause = 183, VolumeMute = 184, VolumeUp = 187, VolumeDown = 188
    }

    /// <summary>
    /// The lighting effects are numbered 0 through 10 with no gaps, so an integer v names an effect
    /// exactly when 0 &lt;= v &lt;= 10. For example, 涟漪 is 7 and its en text is Ripple.
    /// </summary>
    public enum KeyLedModeEnum
    {
        [EnumExtensions.EnumItemDescription("zh-CN", "全灭")]
        [EnumExtensions.EnumItemDescription("en", "Off")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "全滅")]
        全灭 = 0,
        [EnumExtensions.EnumItemDescription("zh-CN", "全亮")]
        [EnumExtensions.EnumItemDescription("en", "Normally on")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "全亮")]
        全亮 = 1,
        [EnumExtensions.EnumItemDescription("zh-CN", "单点亮")]
        [EnumExtensions.EnumItemDescription("en", "Reactive")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單點亮")]
        单点亮 = 2,
        [EnumExtensions.EnumItemDescription("zh-CN", "呼吸")]
        [EnumExtensions.EnumItemDescription("en", "Breathing")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "呼吸")]
        呼吸 = 3,
        [EnumExtensions.EnumItemDescription("zh-CN", "随机点亮")]
        [EnumExtensions.EnumItemDescription("en", "Random")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "隨機點亮")]
        随机点亮 = 4,
        [EnumExtensions.EnumItemDescription("zh-CN", "贪吃蛇")]
        [EnumExtensions.EnumItemDescription("en", "Snake")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "貪吃蛇")]
        贪吃蛇 = 5,
        [EnumExtensions.EnumItemDescription("zh-CN", "波浪")]
        [EnumExtensions.EnumItemDescription("en", "Wave")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "波浪")]
        波浪 = 6,
        [EnumExtensions.EnumItemDescription("zh-CN", "涟漪")]
        [EnumExtensions.EnumItemDescription("en", "Ripple")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "漣漪")]
        涟漪 = 7,
        [EnumExtensions.EnumItemDescription("zh-CN", "十字扩散")]
        [EnumExtensions.EnumItemDescription("en", "Cross")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "十字擴散")]
        十字扩散 = 8,
        [EnumExtensions.EnumItemDescription("zh-CN", "左右扩散")]
        [EnumExtensions.EnumItemDescription("en", "Diffusion")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "左右擴散")]
        左右扩散 = 9,
        [EnumExtensions.EnumItemDescription("zh-CN", "左右扩散2")]
        [EnumExtensions.EnumItemDescription("en", "Diffusion2")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "左右擴散2")]
        左右扩散2 = 10,
    }

    /// <summary>
    /// These members have no explicit values, so the models are numbered 0 to 4 in declaration
    /// order (TKM600 = 0, TKE300 = 4). Inserting or reordering a member renumbers every model after
    /// it.
    /// </summary>
    public enum KeyboardModel
    {
        TKM600,
        TKM300,
        TKM610,
        TKM150,
        TKE300
    }

    /// <summary>
    /// 响应按键消息的动作
    /// </summary>
    public enum KeyChangeFuncTypeEnum
    {
        /// <summary>
        /// The action kinds are numbered 0 to 4. 默认功能 (Default Function) is 0, so it is also the
        /// value of an unset field of this type.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "默认功能")]
        [EnumExtensions.EnumItemDescription("en", "Default Function")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "預設功能")]
        默认功能 = 0,
        [EnumExtensions.EnumItemDescription("zh-CN", "鼠标功能")]
        [EnumExtensions.EnumItemDescription("en", "Mouse Function")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "滑鼠功能")]
        鼠标功能 = 1,
        [EnumExtensions.EnumItemDescription("zh-CN", "键盘功能")]
        [EnumExtensions.EnumItemDescription("en", "Keyboard Function")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "鍵盤功能")]
        键盘功能 = 2,
        [EnumExtensions.EnumItemDescription("zh-CN", "Windows功能")]
        [EnumExtensions.EnumItemDescription("en", "Windows Function")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "Windows功能")]
        Windows功能 = 3,
        [EnumExtensions.EnumItemDescription("zh-CN", "宏功能")]
        [EnumExtensions.EnumItemDescription("en", "Macro Function")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "巨集功能")]
        宏功能 = 4,
    }
}

/*
 * Enumerations for the mouse: the model list, the one-byte codes the host sends and the codes the
 * mouse replies with, the functions and Windows actions a button can be given, button press and
 * release states, and the kinds of step in a macro. The two code enums mirror each other: every
 * request code C has a reply code C + 0x80, so a reply can be matched to its request by
 * subtracting 0x80. The function enums give each member display text for zh-CN, en and zh-Hant
 * through EnumItemDescription attributes.
 */
namespace DeviceManage
{
    /// <summary>
    /// The models are numbered 0 to 15 in declaration order (TSG600 = 0, TSG303 = 15). Adding a
    /// model anywhere but the end shifts the numbers of every model after it.
    /// </summary>
    public enum MouseModel
    {
        TSG600,
        TSG601,
        TSG300,
        TSG301,
        TSG302,
        TSG305,
        TSG305H,
        TSG660,
        TSG309,
        TSG100,
        TSG101,
        TSG550,
        TSG551,
        TSG101PRO,
        TSG301PLUS,
        TSG303,
    }
    ///上位机查询协议
    public enum Mouse_Cmd : byte
    {
        /// <summary>
        /// Every request code is below 0x80. Within each Set/Get pair the Set code is even and the
        /// Get code is the next odd number, for example SetLedColor 0x0A and GetLedColor 0x0B.
        /// Because the base type is byte, a cast gives the wire code directly.
        /// </summary>
        TestCommu = 0x00, GetVersion = 0x01,
        SetReturnRate = 0x02, GetReturnRate = 0x03,
        SetLedMode = 0x08, GetLedMode = 0x09,
        SetLedColor = 0x0A, GetLedColor = 0x0B,
        SetLedPeriod = 0x0C, GetLedPeriod = 0x0D,
        SetLedAutoSleep = 0x0E, GetLedAutoSleep = 0x0F,
        SetDpiGearValue = 0x10, GetDpiGearValue = 0x11,
        SetDpiCurrentGear = 0x12, GetDpiCurrentGear = 0x13,
        SetRaiseHeight = 0x14, GetRaiseHeight = 0x15,
        SetDpiMode = 0x16, GetDpiMode = 0x17,
        SetStarDpiValue= 0x18, GetStarDpiValue = 0x19,
        SetAxisModeDpiValue = 0x1A, GetAxisModeDpiValue = 0x1B,
        SetStraightLineAdjust = 0x1C, GetStraightLineAdjust = 0x1D,
        SetHeartRateSwitch = 0x20, GetHeartRateSwitch = 0x21,
        SetRealTimeSendSwitch = 0x30, GetRealTimeSendSwitch = 0x31,
        /// <summary>
        /// This pair does not follow the Set/Get pattern: 0x38 reads the history count and 0x39
        /// clears the history.
        /// </summary>
        GetHistoryDataCount = 0x38, ClearHistoryData = 0x39,
        SetHistorySendSwitch = 0x3A, GetHistorySendSwitch = 0x3B,
        RequestSendHistoryData = 0x3C,
        GetSummaryData = 0x40, ClearSummaryData = 0x41,
        GetHeartTouchStatus = 0x42,
        SetEnergySavingSwitch = 0x60, GetEnergySavingSwitch = 0x61,
        SetLedBrightness = 0x62, GetLedBrightness = 0x63,
        WriteLedFile = 0x64, ReadLedFile = 0x65,
        SetLedControlType = 0x66, GetLedControlType = 0x67,
        ATCMD = 0x70,
    }

    ///下位机查询协议
    public enum Mouse_ReCmd : byte
    {
        /// <summary>
        /// Every reply code is 0x80 or above, so the high bit alone separates replies from
        /// requests. For example, ReSetDpiMode 0x96 answers SetDpiMode 0x16.
        /// </summary>
        ReTestCommu = 0x80, ReGetVersion = 0x81,
        ReSetReturnRate = 0x82, ReGetReturnRate = 0x83,
        ReSetLedMode = 0x88, ReGetLedMode = 0x89,
        ReSetLedColor = 0x8A, ReGetLedColor = 0x8B,
        ReSetLedPeriod = 0x8C, ReGetLedPeriod = 0x8D,
        ReSetLedAutoSleep = 0x8E, ReGetLedAutoSleep = 0x8F,
        ReSetDpiGearValue = 0x90, ReGetDpiGearValue = 0x91,
        ReSetDpiCurrentGear = 0x92, ReGetDpiCurrentGear = 0x93,
        ReSetRaiseHeight = 0x94, ReGetRaiseHeight = 0x95,
        ReSetDpiMode = 0x96, ReGetDpiMode = 0x97,
        ReSetStarDpiValue = 0x98, ReGetStarDpiValue = 0x99,
        ReSetAxisModeDpiValue = 0x9A, ReGetAxisModeDpiValue = 0x9B,
        ReSetStraightLineAdjust = 0x9C, ReGetStraightLineAdjust = 0x9D,
        ReSetHeartRateSwitch = 0xA0, ReGetHeartRateSwitch = 0xA1,
        ReSetRealTimeSendSwitch = 0xB0, ReGetRealTimeSendSwitch = 0xB1,
        /// <summary>
        /// SendRealTimeData (0xB2) is the only code in this enum with no Mouse_Cmd at its value
        /// minus 0x80, because nothing is defined at 0x32.
        /// </summary>
        SendRealTimeData = 0xB2,
        ReGetHistoryDataCount = 0xB8, ReClearHistoryData = 0xB9,
        ReSetHistorySendSwitch = 0xBA, ReGetHistorySendSwitch = 0xBB,
        /// <summary>
        /// SendHistoryData (0xBC) is the reply code for RequestSendHistoryData (0x3C).
        /// </summary>
        SendHistoryData = 0xBC,
        ReGetSummaryData = 0xC0, ReClearSummaryData = 0xC1,
        ReGetHeartTouchStatus = 0xC2,
        ReSetEnergySavingSwitch = 0xE0, ReGetEnergySavingSwitch = 0xE1,
        ReSetLedBrightness = 0xE2, ReGetLedBrightness = 0xE3,
        ReWriteLedFile = 0xE4, ReReadLedFile = 0xE5,
        ReSetLedControlType = 0xE6, ReGetLedControlType = 0xE7,
        ReATCMD = 0xF0
    }

    /// <summary>
    /// 鼠标功能模块
    /// </summary>
    public enum MouseFuncEnum
    {
        /// <summary>
        /// The values run 前进 0, 后退 1, 双击 2 and 单击 3. 菜单 is fixed at 5, so no member has the value
        /// 4, and 禁止 follows as 6.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "前进")]
        [EnumExtensions.EnumItemDescription("en", "Forward")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "前進")]
        前进,
        [EnumExtensions.EnumItemDescription("zh-CN", "后退")]
        [EnumExtensions.EnumItemDescription("en", "Back")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "後退")]
        后退,
        [EnumExtensions.EnumItemDescription("zh-CN", "双击")]
        [EnumExtensions.EnumItemDescription("en", "Double click")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "雙擊")]
        双击,
        [EnumExtensions.EnumItemDescription("zh-CN", "单击")]
        [EnumExtensions.EnumItemDescription("en", "Left Click")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單擊")]
        单击,
        [EnumExtensions.EnumItemDescription("zh-CN", "菜单")]
        [EnumExtensions.EnumItemDescription("en", "Right Click")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "菜單")]
        菜单 = 5,
        [EnumExtensions.EnumItemDescription("zh-CN", "禁止")]
        [EnumExtensions.EnumItemDescription("en", "Disable")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "禁止")]
        禁止,
    }

    /// <summary>
    /// Windows系统功能
    /// </summary>
    public enum WindowsFuncEnum
    {
        /// <summary>
        /// Fifteen members take implicit values 0 through 14 in declaration order, from 启动任务管理器
        /// (Task Manager) at 0 to 电脑休眠 (Sleep) at 14.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "启动任务管理器")]
        [EnumExtensions.EnumItemDescription("en", "Task Manager")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "啟動任務管理器")]
        启动任务管理器,
        [EnumExtensions.EnumItemDescription("zh-CN", "显示桌面")]
        [EnumExtensions.EnumItemDescription("en", "Show Desktop")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "顯示桌面")]
        显示桌面,
        [EnumExtensions.EnumItemDescription("zh-CN", "复制")]
        [EnumExtensions.EnumItemDescription("en", "Copy")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "複製")]
        复制,
        [EnumExtensions.EnumItemDescription("zh-CN", "粘贴")]
        [EnumExtensions.EnumItemDescription("en", "Paste")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "貼上")]
        粘贴,
        [EnumExtensions.EnumItemDescription("zh-CN", "剪切")]
        [EnumExtensions.EnumItemDescription("en", "Cut")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "剪下")]
        剪切,
        [EnumExtensions.EnumItemDescription("zh-CN", "禁用")]
        [EnumExtensions.EnumItemDescription("en", "Disable")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "禁用")]
        禁用,
        [EnumExtensions.EnumItemDescription("zh-CN", "打开默认播放器")]
        [EnumExtensions.EnumItemDescription("en", "Open Default Player")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "打開預設播放器")]
        打开默认播放器,
        [EnumExtensions.EnumItemDescription("zh-CN", "开启播放")]
        [EnumExtensions.EnumItemDescription("en", "Play")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "開啟播放")]
        开启播放,
        [EnumExtensions.EnumItemDescription("zh-CN", "关闭播放")]
        [EnumExtensions.EnumItemDescription("en", "Stop")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "關閉播放")]
        关闭播放,
        [EnumExtensions.EnumItemDescription("zh-CN", "下一首")]
        [EnumExtensions.EnumItemDescription("en", "Next Track")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "下一首")]
        下一首,
        [EnumExtensions.EnumItemDescription("zh-CN", "上一首")]
        [EnumExtensions.EnumItemDescription("en", "Previous Track")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "上一首")]
        上一首,
        [EnumExtensions.EnumItemDescription("zh-CN", "开大音量")]
        [EnumExtensions.EnumItemDescription("en", "Volumn Up")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "音量增加")]
        开大音量,
        [EnumExtensions.EnumItemDescription("zh-CN", "减小音量")]
        [EnumExtensions.EnumItemDescription("en", "Volumn Down")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "音量降低")]
        减小音量,
        [EnumExtensions.EnumItemDescription("zh-CN", "启动默认浏览器")]
        [EnumExtensions.EnumItemDescription("en", "Open Browser")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "啟動預設瀏覽器")]
        启动默认浏览器,
        [EnumExtensions.EnumItemDescription("zh-CN", "电脑休眠")]
        [EnumExtensions.EnumItemDescription("en", "Sleep")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "電腦休眠")]
        电脑休眠,
    }

    public enum MouseKeyStateEnum
    {
        /// <summary>
        /// Each press value is a single bit (1, 2, 4, 8, 16), so presses of different buttons can
        /// be ORed into one int. Each release is written as ~x + 1, the two's-complement negation
        /// of its press value. That makes LeftRelease -1, RightRelease -2, MiddleRelease -4,
        /// BackRelease -8 and FrontRelease -16, and a press plus its own release sums to zero.
        /// </summary>
        LeftPress = 0x01,
        LeftRelease = ~0x01 + 1,
        RightPress = 0x02,
        RightRelease = ~0x02 + 1,
        MiddlePress = 0x04,
        MiddleRelease = ~0x04 + 1,
        BackPress = 0x08,
        BackRelease = ~0x08 + 1,
        FrontPress = 0x10,
        FrontRelease = ~0x10 + 1
    }

    public enum MacroObjectEnum
    {
        /// <summary>
        /// Mouse is 0, Keyboard is 1 and Delay is 2.
        /// </summary>
        Mouse, Keyboard, Delay
    }
}

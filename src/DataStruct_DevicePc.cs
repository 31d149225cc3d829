/*
 * Enumerations for the PC fan: its single model, the request and reply codes of its byte protocol,
 * two sets of lighting modes and the actions that can be bound to a gesture. As in the mouse
 * protocol, each reply code is its request code plus 0x80, and every request is below 0x80. Some
 * codes match the mouse protocol (0x00, 0x01, the LED mode, colour and period pairs, and 0x62/0x63
 * for brightness), while others reuse a mouse value with a different meaning, so the device type
 * is needed to read a code. The lighting and gesture enums give each member culture-keyed display
 * text through EnumItemDescription.
 */
using System.Security.Cryptography;

namespace DeviceManage
{
    public enum PcModel
    {
        /// <summary>
        /// TPC300 is the only model, so it has the value 0 and is also the value of an unset
        /// PcModel field.
        /// </summary>
        TPC300
    }

    ///上位机查询协议
    public enum PcFan_Cmd : byte
    {
        /// <summary>
        /// Set codes are even and the matching Get code is the next odd number. GetFanSpeed 0x56 is
        /// a read with no Set counterpart.
        /// </summary>
        TestCommu = 0x00, GetVersion = 0x01,
        SetLedMode = 0x08, GetLedMode = 0x09,
        SetLedColor = 0x0A, GetLedColor = 0x0B,
        SetLedPeriod = 0x0C, GetLedPeriod = 0x0D,
        /// <summary>
        /// Here 0x40 sets the gesture function, but the same byte in Mouse_Cmd is GetSummaryData.
        /// Its reply 0xC0 is likewise ReGetSummaryData on the mouse.
        /// </summary>
        SetGestureFunc = 0x40, GetGestureFunc = 0x41,
        SetFanSwitch = 0x50, GetFanSwitch = 0x51,
        SetFanDutyCycle = 0x52, GetFanDutyCycle = 0x53,
        SetFanDataSendSwitch = 0x54, GetFanDataSendSwitch = 0x55,
        GetFanSpeed = 0x56,
        SetFanFrequency = 0x58, GetFanFrequency = 0x59,
        SetLedBrightness = 0x62, GetLedBrightness = 0x63,
    }

    ///下位机查询协议
    public enum PcFan_ReCmd : byte
    {
        /// <summary>
        /// Each value is its PcFan_Cmd counterpart plus 0x80. For example, SetFanDutyCycle 0x52 is
        /// answered by ReSetFanDutyCycle 0xD2.
        /// </summary>
        ReTestCommu = 0x80, ReGetVersion = 0x81,
        ReSetLedMode = 0x88, ReGetLedMode = 0x89,
        ReSetLedColor = 0x8A, ReGetLedColor = 0x8B,
        ReSetLedPeriod = 0x8C, ReGetLedPeriod = 0x8D,
        ReSetGestureFunc = 0xC0, ReGetGestureFunc = 0xC1,
        ReSetFanSwitch = 0xD0, ReGetFanSwitch = 0xD1,
        ReSetFanDutyCycle = 0xD2, ReGetFanDutyCycle = 0xD3,
        ReSetFanDataSendSwitch = 0xD4, ReGetFanDataSendSwitch = 0xD5,
        ReGetFanSpeed = 0xD6,
        ReSetFanFrequency = 0xD8, ReGetFanFrequency = 0xD9,
        ReSetLedBrightness = 0xE2, ReGetLedBrightness = 0xE3,
    }
    
    /// <summary>
    /// 风扇灯光模式
    /// </summary>
    public enum PcLedModeEnum
    {
        /// <summary>
        /// Ten modes are numbered 0x00 to 0x09 with no gaps. The same number means a different
        /// effect in PcLedModeD001Enum: 0x01 is 旋转灯光模式 (Rotating Mode) here but 常亮 (Normally on)
        /// there. A value must therefore be read through the enum that belongs to the fan rather
        /// than cast from one enum to the other.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "关闭")]
        [EnumExtensions.EnumItemDescription("en", "Off")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "關閉")]
        关闭 = 0x00,
        [EnumExtensions.EnumItemDescription("zh-CN", "旋转灯光模式")]
        [EnumExtensions.EnumItemDescription("en", "Rotating Mode")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "旋轉燈光模式")]
        旋转灯光模式 = 0x01,
        [EnumExtensions.EnumItemDescription("zh-CN", "上中下三色呼吸")]
        [EnumExtensions.EnumItemDescription("en", "Up Down Color Breath")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "上中下三色呼吸")]
        上中下三色呼吸 = 0x02,
        [EnumExtensions.EnumItemDescription("zh-CN", "上中下三色循环")]
        [EnumExtensions.EnumItemDescription("en", "Up Down Color Cycle")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "上中下三色循環")]
        上中下三色循环 = 0x03,
        /// <summary>
        /// 单色常亮 (Normally on) is 0x04 here. PcLedModeD001Enum uses 0x01 for its Normally on mode
        /// and 0x04 for 呼吸渐变.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "单色常亮")]
        [EnumExtensions.EnumItemDescription("en", "Normally on")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單色常亮")]
        单色常亮 = 0x04,
        [EnumExtensions.EnumItemDescription("zh-CN", "七彩色循环")]
        [EnumExtensions.EnumItemDescription("en", "Gradient Change")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "七彩色循環")]
        七彩色循环 = 0x05,
        [EnumExtensions.EnumItemDescription("zh-CN", "单色呼吸")]
        [EnumExtensions.EnumItemDescription("en", "Breathing")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單色呼吸")]
        单色呼吸 = 0x06,
        [EnumExtensions.EnumItemDescription("zh-CN", "七彩色呼吸")]
        [EnumExtensions.EnumItemDescription("en", "Breath Change")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "七彩色呼吸")]
        七彩色呼吸 = 0x07,
        [EnumExtensions.EnumItemDescription("zh-CN", "左右彩色循环")]
        [EnumExtensions.EnumItemDescription("en", "Left Right Color Cycle")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "左右彩色循環")]
        左右彩色循环 = 0x08,
        [EnumExtensions.EnumItemDescription("zh-CN", "X型转动变色")]
        [EnumExtensions.EnumItemDescription("en", "X Rotating Mode")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "X型轉動變色")]
        X型转动变色 = 0x09,
    }

    /// <summary>
    /// D001风扇灯光模式
    /// </summary>
    public enum PcLedModeD001Enum
    {
        /// <summary>
        /// Five modes are numbered 0x00 to 0x04. 关闭 (Off) at 0x00 is the only value that means the
        /// same thing in both fan mode enums.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "关闭")]
        [EnumExtensions.EnumItemDescription("en", "Off")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "關閉")]
        关闭 = 0x00,
        [EnumExtensions.EnumItemDescription("zh-CN", "常亮")]
        [EnumExtensions.EnumItemDescription("en", "Normally on")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "常亮")]
        常亮 = 0x01,
        [EnumExtensions.EnumItemDescription("zh-CN", "单色呼吸")]
        [EnumExtensions.EnumItemDescription("en", "Breathing")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "單色呼吸")]
        单色呼吸 = 0x02,
        [EnumExtensions.EnumItemDescription("zh-CN", "颜色渐变")]
        [EnumExtensions.EnumItemDescription("en", "Gradient change")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "顏色漸變")]
        颜色渐变 = 0x03,
        [EnumExtensions.EnumItemDescription("zh-CN", "呼吸渐变")]
        [EnumExtensions.EnumItemDescription("en", "Breath change")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "呼吸漸變")]
        呼吸渐变 = 0x04,
    }

    public enum PcGestureFuncEnum
    {
        /// <summary>
        /// Eighteen actions are numbered 0x00 to 0x11 with no gaps. 无功能 (None) is 0x00, so it is
        /// the value of an unset field, and the four keyboard arrow actions take 0x0E to 0x11.
        /// </summary>
        [EnumExtensions.EnumItemDescription("zh-CN", "无功能")]
        [EnumExtensions.EnumItemDescription("en", "None")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "無功能")]
        无功能 = 0x00,
        [EnumExtensions.EnumItemDescription("zh-CN", "亮度加")]
        [EnumExtensions.EnumItemDescription("en", "Brightness Up")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "亮度增加")]
        亮度加 = 0x01,
        [EnumExtensions.EnumItemDescription("zh-CN", "亮度减")]
        [EnumExtensions.EnumItemDescription("en", "Brightness Down")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "亮度降低")]
        亮度减 = 0x02,
        [EnumExtensions.EnumItemDescription("zh-CN", "颜色加")]
        [EnumExtensions.EnumItemDescription("en", "Next Led Color")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "顏色加")]
        颜色加 = 0x03,
        [EnumExtensions.EnumItemDescription("zh-CN", "颜色减")]
        [EnumExtensions.EnumItemDescription("en", "Previous Led Color")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "顏色減")]
        颜色减 = 0x04,
        [EnumExtensions.EnumItemDescription("zh-CN", "模式加")]
        [EnumExtensions.EnumItemDescription("en", "Next Led Mode")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "模式加")]
        模式加 = 0x05,
        [EnumExtensions.EnumItemDescription("zh-CN", "模式减")]
        [EnumExtensions.EnumItemDescription("en", "Previous Led Mode")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "模式減")]
        模式减 = 0x06,
        [EnumExtensions.EnumItemDescription("zh-CN", "停止播放")]
        [EnumExtensions.EnumItemDescription("en", "Play/Stop")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "停止播放")]
        停止播放 = 0x07,
        [EnumExtensions.EnumItemDescription("zh-CN", "暂停")]
        [EnumExtensions.EnumItemDescription("en", "Pause")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "暫停")]
        暂停 = 0x08,
        [EnumExtensions.EnumItemDescription("zh-CN", "上一首")]
        [EnumExtensions.EnumItemDescription("en", "Previous Track")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "上一首")]
        上一首 = 0x09,
        [EnumExtensions.EnumItemDescription("zh-CN", "下一首")]
        [EnumExtensions.EnumItemDescription("en", "Next Track")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "下一首")]
        下一首 = 0x0A,
        [EnumExtensions.EnumItemDescription("zh-CN", "音量加")]
        [EnumExtensions.EnumItemDescription("en", "Volumn Up")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "音量加")]
        音量加 = 0x0B,
        [EnumExtensions.EnumItemDescription("zh-CN", "音量减")]
        [EnumExtensions.EnumItemDescription("en", "Volumn Down")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "音量减")]
        音量减 = 0x0C,
        [EnumExtensions.EnumItemDescription("zh-CN", "静音")]
        [EnumExtensions.EnumItemDescription("en", "Mute")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "靜音")]
        静音 = 0x0D,
        [EnumExtensions.EnumItemDescription("zh-CN", "键盘上键")]
        [EnumExtensions.EnumItemDescription("en", "Up")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "鍵盤上鍵")]
        键盘上键 = 0x0E,
        [EnumExtensions.EnumItemDescription("zh-CN", "键盘下键")]
        [EnumExtensions.EnumItemDescription("en", "Down")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "鍵盤下鍵")]
        键盘下键 = 0x0F,
        [EnumExtensions.EnumItemDescription("zh-CN", "键盘左键")]
        [EnumExtensions.EnumItemDescription("en", "Left")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "鍵盤左鍵")]
        键盘左键 = 0x10,
        [EnumExtensions.EnumItemDescription("zh-CN", "键盘右键")]
        [EnumExtensions.EnumItemDescription("en", "Right")]
        [EnumExtensions.EnumItemDescription("zh-Hant", "鍵盤右鍵")]
        键盘右键 = 0x11,
    }
}

/*
 * Gives the mouse protocol codes names for the pages to use. HidReqCommand takes its request codes
 * from Mouse_Cmd, and ProtocolUtil takes its reply constants from Mouse_ReCmd, so the byte values
 * live in one place. The file also defines the DPI mode numbers and the op code that marks the end
 * of an LED file.
 */
namespace DeviceManage
{
    /// <summary>
    /// 鼠标请求命令码，取自 Mouse_Cmd；应答码为请求码加 0x80
    /// </summary>
    public enum HidReqCommand : byte
    {
        TestCommu = (byte)Mouse_Cmd.TestCommu,
        GetVersion = (byte)Mouse_Cmd.GetVersion,
        SetReturnRate = (byte)Mouse_Cmd.SetReturnRate,
        GetReturnRate = (byte)Mouse_Cmd.GetReturnRate,
        SetLedMode = (byte)Mouse_Cmd.SetLedMode,
        GetLedMode = (byte)Mouse_Cmd.GetLedMode,
        SetLedColor = (byte)Mouse_Cmd.SetLedColor,
        GetLedColor = (byte)Mouse_Cmd.GetLedColor,
        SetLedPeriod = (byte)Mouse_Cmd.SetLedPeriod,
        GetLedPeriod = (byte)Mouse_Cmd.GetLedPeriod,
        SetLedAutoSleep = (byte)Mouse_Cmd.SetLedAutoSleep,
        GetLedAutoSleep = (byte)Mouse_Cmd.GetLedAutoSleep,
        SetDpiGearValue = (byte)Mouse_Cmd.SetDpiGearValue,
        GetDpiGearValue = (byte)Mouse_Cmd.GetDpiGearValue,
        SetDpiCurrentGear = (byte)Mouse_Cmd.SetDpiCurrentGear,
        /// <summary>
        /// This member carries the value of Mouse_Cmd.GetDpiCurrentGear, so sending it sends that
        /// read code.
        /// </summary>
        SendDownloadCurrentGear = (byte)Mouse_Cmd.GetDpiCurrentGear,
        SetRaiseHeight = (byte)Mouse_Cmd.SetRaiseHeight,
        GetRaiseHeight = (byte)Mouse_Cmd.GetRaiseHeight,
        SetDpiMode = (byte)Mouse_Cmd.SetDpiMode,
        GetDpiMode = (byte)Mouse_Cmd.GetDpiMode,
        SetStarDpiValue = (byte)Mouse_Cmd.SetStarDpiValue,
        GetStarDpiValue = (byte)Mouse_Cmd.GetStarDpiValue,
        SetAxisModeDpi = (byte)Mouse_Cmd.SetAxisModeDpiValue,
        GetAxisModeDpi = (byte)Mouse_Cmd.GetAxisModeDpiValue,
        SetStraightLineAdjust = (byte)Mouse_Cmd.SetStraightLineAdjust,
        GetStraightLineAdjust = (byte)Mouse_Cmd.GetStraightLineAdjust,
        /// <summary>
        /// Several names here differ from their Mouse_Cmd source, such as the heart-rate switch,
        /// the real-time switch and the summary-data read; they are matched by value, not by name.
        /// </summary>
        HeartRateCtrOnOff = (byte)Mouse_Cmd.SetHeartRateSwitch,
        RealTimeSendSwitch = (byte)Mouse_Cmd.SetRealTimeSendSwitch,
        GetStatusCommand = (byte)Mouse_Cmd.GetSummaryData,
        HeartRateTouchStatus = (byte)Mouse_Cmd.GetHeartTouchStatus,
        SetEnergySavingSwitch = (byte)Mouse_Cmd.SetEnergySavingSwitch,
        GetEnergySavingSwitch = (byte)Mouse_Cmd.GetEnergySavingSwitch,
        SetLedBright = (byte)Mouse_Cmd.SetLedBrightness,
        GetLedBright = (byte)Mouse_Cmd.GetLedBrightness,
        WriteFileRow = (byte)Mouse_Cmd.WriteLedFile,
        ReadFileRow = (byte)Mouse_Cmd.ReadLedFile,
        SetLedCtrlType = (byte)Mouse_Cmd.SetLedControlType,
        GetLedCtrlType = (byte)Mouse_Cmd.GetLedControlType,
        /// <summary>
        /// The Bluetooth address request goes out as the ATCMD code.
        /// </summary>
        GetBlueToothAddr = (byte)Mouse_Cmd.ATCMD,
        /// <summary>
        /// 按键映射与宏记录不在 Mouse_Cmd 表中，取其后未用的码
        /// </summary>
        SetRemapInfo = 0x68,
        /// <summary>
        /// These follow 0x68 in sequence; under the plus-0x80 rule, GetRemapInfo 0x69 is answered
        /// as 0xE9.
        /// </summary>
        GetRemapInfo = 0x69,
        WriteMacroRecord = 0x6A,
        ReadMacroRecord = 0x6B,
    }

    /// <summary>
    /// 页面按应答码分派时用的常量，取自 Mouse_ReCmd
    /// </summary>
    public static class ProtocolUtil
    {
        public const byte PCMD_GET_RETURN_RATE = (byte)Mouse_ReCmd.ReGetReturnRate;
        /// <summary>
        /// Despite SET in its name, this is the reply code to a gear-value read
        /// (ReGetDpiGearValue).
        /// </summary>
        public const byte PCMD_SET_CAPTAIN_DPI = (byte)Mouse_ReCmd.ReGetDpiGearValue;
        public const byte PCMD_GET_DPILEVEL = (byte)Mouse_ReCmd.ReGetDpiCurrentGear;
        public const byte PCMD_GET_LIFT_HEIGHT = (byte)Mouse_ReCmd.ReGetRaiseHeight;
        public const byte PCMD_GET_DPIMODE = (byte)Mouse_ReCmd.ReGetDpiMode;
        public const byte PCMD_GET_STAR_DPI_VALUE = (byte)Mouse_ReCmd.ReGetStarDpiValue;
        public const byte PCMD_GET_XY_AXIS_DPI = (byte)Mouse_ReCmd.ReGetAxisModeDpiValue;
        public const byte PCMD_GET_STRAIGHT_LINE = (byte)Mouse_ReCmd.ReGetStraightLineAdjust;
    }

    /// <summary>
    /// 鼠标 DPI 模式
    /// </summary>
    public enum DpiMode
    {
        /// <summary>
        /// An int outside 0..2 can still be cast to DpiMode but matches no member, so a switch over
        /// these names needs a default branch.
        /// </summary>
        默认模式 = 0,
        星辉特攻模式 = 1,
        XY轴独立设置 = 2,
    }

    /// <summary>
    /// LED 脚本行操作码：0..2 见 LedOp，3 为文件结束行
    /// </summary>
    public class LedAsk
    {
        public const int LedOpOver = 3;
    }
}

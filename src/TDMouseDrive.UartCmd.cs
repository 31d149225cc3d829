namespace DeviceManage
{
    public partial class TDMouseDrive
    {
        /// <summary>
        /// 鼠标应答与主动上报的命令码，取自 Mouse_ReCmd
        /// </summary>
        public enum UART_CMD : byte
        {
            /// <summary>
            /// Each code has the same value as its Mouse_ReCmd member, so a received byte can be
            /// cast to either enum. Where the two names disagree, the Mouse_ReCmd member on the
            /// right fixes the value.
            /// </summary>
            CMD_GET_VERSION = (byte)Mouse_ReCmd.ReGetVersion,
            CMD_GET_SAMPLE_RATE = (byte)Mouse_ReCmd.ReGetReturnRate,
            CMD_SET_LED_MODE = (byte)Mouse_ReCmd.ReGetLedMode,
            CMD_SET_LED = (byte)Mouse_ReCmd.ReGetLedColor,
            CMD_SET_LED_TIMER = (byte)Mouse_ReCmd.ReGetLedPeriod,
            CMD_LED_AUTO_CLOSE_FUNC_SET = (byte)Mouse_ReCmd.ReGetLedAutoSleep,
            CMD_DPI_VALUE_SET = (byte)Mouse_ReCmd.ReGetDpiGearValue,
            CMD_TRACKING_HEIGHT_SET = (byte)Mouse_ReCmd.ReGetRaiseHeight,
            CMD_DPI_MODE_SET = (byte)Mouse_ReCmd.ReGetDpiMode,
            CMD_DPI_START_VALUE_SET = (byte)Mouse_ReCmd.ReGetStarDpiValue,
            CMD_PCSW_MOUSE_XY_DPI_SET = (byte)Mouse_ReCmd.ReGetAxisModeDpiValue,
            CMD_DIRECTION_ADJUST_SET = (byte)Mouse_ReCmd.ReGetStraightLineAdjust,
            CMD_SET_HEART = (byte)Mouse_ReCmd.ReSetHeartRateSwitch,
            CMD_RETURN_ALL_DATA = (byte)Mouse_ReCmd.ReSetRealTimeSendSwitch,
            /// <summary>
            /// This and the other Send* members are reports the mouse sends on its own; the Re*
            /// members are replies to requests.
            /// </summary>
            CMD_MANUAL_RETURN_ONESECOND_DATA = (byte)Mouse_ReCmd.SendRealTimeData,
            CMD_HISTORY_RECORD_NUMBER_GET = (byte)Mouse_ReCmd.ReGetHistoryDataCount,
            CMD_HISTORY_RECORD_SEND = (byte)Mouse_ReCmd.ReGetHistorySendSwitch,
            CMD_HISTORY_RECORD_DATA_NOTIFY = (byte)Mouse_ReCmd.SendHistoryData,
            CMD_PERIOD_DATA_NOTIFY = (byte)Mouse_ReCmd.ReGetSummaryData,
            CMD_GET_SAMPLE_RATE_CHANGE = (byte)Mouse_ReCmd.ReGetHeartTouchStatus,
            CMD_SET_LED_POWERON_OFF = (byte)Mouse_ReCmd.ReGetEnergySavingSwitch,
            CMD_SET_LED_LIGHTEN = (byte)Mouse_ReCmd.ReGetLedBrightness,
            CMD_LED_CTRL_TYPE_SET = (byte)Mouse_ReCmd.ReGetLedControlType,
            CMD_GET_BTADR = (byte)Mouse_ReCmd.ReATCMD,
        }
    }
}

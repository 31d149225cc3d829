namespace DeviceManage
{
    /// <summary>
    /// 键盘 Fn 组合键的通知码，主窗口经 FnKeyMessage(lParam) 转给页面
    /// </summary>
    public static class KeyboardKeyManager
    {
        public enum KeyCodeStatus
        {
            /// <summary>
            /// 切换了键帽灯效
            /// </summary>
            METHOD_KEYBOARD_SETMODE_END = 128,
            /// <summary>
            /// 调整了灯带和键帽灯光
            /// </summary>
            METHOD_DEVICE_AREA_LIGH = 136,
            /// <summary>
            /// 调整了键帽灯光
            /// </summary>
            METHOD_DEVICE_AREA_LIGH_OFF = 144,
            /// <summary>
            /// 切换了灯带模式
            /// </summary>
            METHOD_KEYBOARD_START_END = 192
        }
    }
}

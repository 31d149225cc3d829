namespace DeviceManage
{
    /// <summary>
    /// 鼠标灯光模式(SetLedMode 的值)：关闭、常亮
    /// </summary>
    public enum eMouseLightType : byte
    {
        CLOSED_MODE = 0,
        STATIC_MODE = 1
    }
}

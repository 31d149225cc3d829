namespace DeviceManage
{
    /// <summary>
    /// TKM300 的灯光页面：UIControl.SetCheck 按类型判断它；这一版没有它的内容，设备页不放它
    /// </summary>
    public class LEDSettingTKM300 : FormBase
    {
    }
}

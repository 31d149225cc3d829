namespace DeviceManage
{
    /// <summary>
    /// TKM300 的灯光页面
    /// </summary>
    public class LEDSettingTKM300 : FormBase
    {
    }
}

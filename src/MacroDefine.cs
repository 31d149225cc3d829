namespace DeviceManage
{
    /// <summary>
    /// 宏定义页：KeyChangeMKB600 把它作为子窗体（TopLevel = false）嵌在宏页的面板里，铺满面板
    /// </summary>
    public class MacroDefine : FormBase
    {
    }
}

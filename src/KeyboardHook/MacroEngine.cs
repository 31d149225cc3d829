namespace DeviceManage
{
    /// <summary>
    /// 宏步骤的动作，值直接作为 keybd_event 的标志传入（0 按下，2 松开）
    /// </summary>
    public enum MacroActionEnum
    {
        Down = 0,
        Up = 2
    }

    /// <summary>
    /// 宏文件的约定：KeyboardHook.Macro 的 LoadFromFile/WriteToFile/UploadMacro 成功时返回的值和它写的扩展名
    /// </summary>
    public static class MacroEngine
    {
        public const string S_OK = "success";
        public const string S_TAG_END = ".mcr";
    }
}

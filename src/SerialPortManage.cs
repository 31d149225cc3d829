using System.Net;


namespace DeviceManage
{
    /// <summary>
    /// Fields are in left, top, right, bottom order, as in the Win32 RECT structure. Keep this
    /// order if the struct is passed to native calls.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Field names match the properties of the WMI class Win32_USBControllerDevice. Each holds an
    /// object path string, not a parsed device id.
    /// </summary>
    public struct USBControllerDevice
    {
        public string Antecedent;
        public string Dependent;
    }

    /// <summary>
    /// The signature matches System.Net's UploadDataCompletedEventHandler, so handlers written for
    /// either type look the same.
    /// </summary>
    public delegate void UploadDataCompletedDelegate(object sender, UploadDataCompletedEventArgs e);

    /// <summary>
    /// None is 0, the default for an unset device type.
    /// </summary>
    public enum ProductTypeEnum
    {
        None,
        Mouse,
        Keyboard,
        HeadPhone,
        PC,
        SkTouch
    }

    /// <summary>
    /// Lowercase none is 0, meaning no edge or side selected.
    /// </summary>
    public enum RectPositionEnum
    {
        none,
        all,
        left,
        right,
        top,
        bottom
    }

    public enum TrainingModeEnum
    {
        TestMode,
        LiveMode
    }

    public enum TrainingStatusEnum
    {
        Normal,
        Pause,
        Stop
    }

    /// <summary>
    /// 皮肤
    /// </summary>
    public enum SkinStyleEnum
    {
        SystemSkinBack1,
        SystemSkinBack2,
        SystemSkinBack3,
        SystemSkinBack4,
        SystemSkinBack5,
        SystemSkinBack6
    }

    /// <summary>
    /// 悬浮窗样式
    /// </summary>
    public enum SuspensionWindowStyleEnum
    {
        RapidAthletics,
        Pink,
        Blue,
        Red,
        WarmBlood,
        SWNormal,
        SWNormalTraining
    }

}

namespace DeviceManage
{
    /// <summary>
    /// 测试结果页 TrainingTestOver 用到的文字，取自它们在页面上的用处
    /// </summary>
    public static partial class Strings
    {
        /// <summary>练习时间：时、分、秒</summary>
        public const string NewTrainingTestName17 = "{0}:{1}:{2}";
        /// <summary>
        /// These are display labels used as they are. The two APM labels differ only in the device
        /// word.
        /// </summary>
        public const string NewTrainingTestName24 = "时间(分钟)";
        public const string NewTrainingTestName15 = "鼠标APM";
        public const string NewTrainingTestName22 = "键盘APM";
        public const string NewTrainingTestName13 = "心率";
        public const string NewTrainingTestName28 = "加速度";
    }
}

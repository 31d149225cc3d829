namespace DeviceManage
{
    /// <summary>
    /// 鼠标型号的按键寿命
    /// </summary>
    public static class SupportedMouseModel
    {
        /// <summary>
        /// 按键的额定点击次数
        /// </summary>
        public const int KeyLifeCount = 500000;

        /// <summary>
        /// 型号的按键额定点击次数；不上报统计数据的型号（TSG301、TSG302）为 0
        /// </summary>
        public static int GetMouseModelMaxCount(MouseModel model)
        {
            // Every other model, including ones not listed here, gets KeyLifeCount.
            return (model == MouseModel.TSG301 || model == MouseModel.TSG302) ? 0 : KeyLifeCount;
        }
    }
}

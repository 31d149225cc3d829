namespace DeviceManage
{
    /// <summary>
    /// 键灯操作语句的操作：灭、固定颜色、渐变
    /// </summary>
    public static class KeyBoardColorOperation
    {
        /// <summary>
        /// Operation codes fit in a byte: 0, 1 and 2.
        /// </summary>
        public const byte DarkLight = 0;
        public const byte FixColor = 1;
        public const byte Gradual = 2;
    }
}

/*
 * Thin extension accessors with no logic of their own. Each returns one property unchanged, so
 * callers can read the totals in a message's TotalData through these names.
 */
namespace DeviceManage.model
{
    /// <summary>
    /// 鼠标统计应答（Mouse_ReCmd.ReGetSummaryData）的累计数据：CustomImage() 取出，
    /// RRKeyCount 为左键次数，RCtlCount 为右键次数，RMoveDistance 为移动距离（毫米）
    /// </summary>
    static class MouseSummaryData
    {
        public static MouseBaseData CustomImage(this MessageEventArgs e)
        {
            return e.TotalData;
        }

        public static int RRKeyCount(this MouseBaseData data)
        {
            return data.LeftClicks;
        }

        public static int RCtlCount(this MouseBaseData data)
        {
            return data.RightClicks;
        }

        public static ulong RMoveDistance(this MouseBaseData data)
        {
            return data.MoveDistance;
        }
    }
}

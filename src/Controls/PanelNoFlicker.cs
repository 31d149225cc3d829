using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 双缓冲面板，重绘和滚动时不闪烁
    /// </summary>
    public class PanelNoFlicker : Panel
    {
        public PanelNoFlicker()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }
    }
}

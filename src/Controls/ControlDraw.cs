using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DeviceManage
{
    /// <summary>
    /// 自绘控件共用的圆角路径
    /// </summary>
    internal static class ControlDraw
    {
        public static GraphicsPath RoundPath(Rectangle rect, int radius)
        {
            radius = Math.Min(radius, Math.Min(rect.Width, rect.Height) / 2);
            if (radius <= 0)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(rect);
                return path;
            }
            return DrawHelper.RoundRectanglePath(rect, radius);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 折线图面板：DrawChart 把 ChartData 中 YColumnName 列的值按行画成 ChartRect 里的折线，返回图片（调用方设为 BackgroundImage），
    /// 同时把各点的像素位置放进 ChartPoints；MouseOverPoint 处的点画大一圈。
    /// Y 轴从 YAxisMinValue 到 YAxisMaxValue；XAxisMaxValue 大于 XAxisMinValue 时按 XColumnName 的数值定横坐标，
    /// 否则按行号均分，XAxisBeginZero 为真时第一点在左边线上，否则各点居于自己的一格中间。
    /// </summary>
    public class PanelChart : Panel
    {
        private static readonly Color AxisColor = Color.FromArgb(90, 90, 90);
        private static readonly Color LabelColor = Color.FromArgb(150, 150, 150);
        private const int GridLines = 5;

        public PanelChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            ChartPoints = new List<Point>();
            LineColor = Color.FromArgb(248, 37, 70);
            XAxisBeginZero = true;
            XAxisName = "";
            YAxisName = "";
        }

        public DataTable ChartData { get; set; }

        private List<Point> _chartPoints;

        /// <summary>
        /// 各点的像素位置；设为 null 时为空表
        /// </summary>
        public List<Point> ChartPoints
        {
            get { return _chartPoints; }
            set { _chartPoints = value ?? new List<Point>(); }
        }

        public Rectangle ChartRect { get; set; }

        public Color LineColor { get; set; }

        public Point MouseOverPoint { get; set; }

        public bool XAxisBeginZero { get; set; }

        public int XAxisMinValue { get; set; }

        public int XAxisMaxValue { get; set; }

        public string XAxisName { get; set; }

        public string XColumnName { get; set; }

        public int YAxisMinValue { get; set; }

        public int YAxisMaxValue { get; set; }

        public string YAxisName { get; set; }

        public string YColumnName { get; set; }

        private static double ToDouble(object value)
        {
            double d;
            if (value == null || value == DBNull.Value || !double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return 0d;
            }
            return d;
        }

        private List<Point> ComputePoints(Rectangle rect)
        {
            List<Point> points = new List<Point>();
            DataTable table = ChartData;
            if (table == null || string.IsNullOrEmpty(YColumnName) || !table.Columns.Contains(YColumnName))
            {
                return points;
            }
            int count = table.Rows.Count;
            bool byValue = XAxisMaxValue > XAxisMinValue && !string.IsNullOrEmpty(XColumnName) && table.Columns.Contains(XColumnName);
            double yRange = YAxisMaxValue - YAxisMinValue;
            for (int i = 0; i < count; i++)
            {
                double x;
                if (byValue)
                {
                    x = rect.Left + (ToDouble(table.Rows[i][XColumnName]) - XAxisMinValue) * rect.Width / (XAxisMaxValue - XAxisMinValue);
                }
                else if (XAxisBeginZero)
                {
                    x = count > 1 ? rect.Left + (double)i * rect.Width / (count - 1) : rect.Left;
                }
                else
                {
                    x = rect.Left + (i + 0.5d) * rect.Width / count;
                }
                double v = ToDouble(table.Rows[i][YColumnName]);
                double y = yRange > 0 ? rect.Bottom - (v - YAxisMinValue) * rect.Height / yRange : rect.Bottom;
                y = Math.Max(rect.Top, Math.Min(rect.Bottom, y));
                points.Add(new Point((int)Math.Round(x), (int)Math.Round(y)));
            }
            return points;
        }

        public Image DrawChart()
        {
            Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            Rectangle rect = ChartRect;
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                rect = new Rectangle(40, 20, Math.Max(1, Width - 60), Math.Max(1, Height - 50));
            }
            List<Point> points = ComputePoints(rect);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(Font.FontFamily, 8f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen grid = new Pen(AxisColor) { DashStyle = DashStyle.Dot })
                {
                    for (int i = 0; i <= GridLines; i++)
                    {
                        int y = rect.Bottom - i * rect.Height / GridLines;
                        if (i > 0)
                        {
                            g.DrawLine(grid, rect.Left, y, rect.Right, y);
                        }
                        int value = YAxisMinValue + (int)Math.Round((double)i * (YAxisMaxValue - YAxisMinValue) / GridLines);
                        Rectangle label = new Rectangle(0, y - 8, rect.Left - 6, 16);
                        TextRenderer.DrawText(g, value.ToString(), font, label, LabelColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    }
                }
                using (Pen axis = new Pen(AxisColor))
                {
                    g.DrawLine(axis, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
                    g.DrawLine(axis, rect.Left, rect.Top, rect.Left, rect.Bottom);
                }
                TextRenderer.DrawText(g, YAxisName, font, new Point(Math.Max(0, rect.Left - 30), Math.Max(0, rect.Top - 22)), LabelColor);
                TextRenderer.DrawText(g, XAxisName, font, new Point(rect.Right + 6, rect.Bottom - 8), LabelColor);
                if (ChartData != null && !string.IsNullOrEmpty(XColumnName) && ChartData.Columns.Contains(XColumnName))
                {
                    for (int i = 0; i < points.Count; i++)
                    {
                        string text = Convert.ToString(ChartData.Rows[i][XColumnName]);
                        Size size = TextRenderer.MeasureText(text, font);
                        TextRenderer.DrawText(g, text, font, new Point(points[i].X - size.Width / 2, rect.Bottom + 4), LabelColor);
                    }
                }
                if (points.Count > 1)
                {
                    using (Pen line = new Pen(LineColor, 2f))
                    {
                        g.DrawLines(line, points.ToArray());
                    }
                }
                using (Brush brush = new SolidBrush(LineColor))
                {
                    foreach (Point p in points)
                    {
                        int r = p == MouseOverPoint ? 6 : 3;
                        g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                        if (r > 3)
                        {
                            g.FillEllipse(Brushes.White, p.X - 2, p.Y - 2, 4, 4);
                        }
                    }
                }
            }
            ChartPoints = points;
            return bmp;
        }
    }
}

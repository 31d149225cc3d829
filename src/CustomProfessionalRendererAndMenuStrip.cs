/*
 * Gives a context menu its own look through a renderer and a menu that owns that renderer. The
 * renderer draws a dark three-pixel frame and tints submenu arrows. It fills each drop-down item
 * with a flat selection colour when the item is selected, and with the item's own back colour
 * otherwise. It draws nothing for check marks, the image margin or items on a top-level MenuStrip.
 * CustomMenuStrip keeps both colours, and each time either one changes it installs a new renderer
 * built from the pair, because a renderer's colours are fixed once it is constructed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DeviceManage
{
    public class CustomProfessionalRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Keeps the field defaults: white arrows and the (255, 51, 57) selection fill.
        /// </summary>
        public CustomProfessionalRenderer()
        {
        }

        /// <summary>
        /// selecteColor becomes the fill for selected drop-down items.
        /// </summary>
        public CustomProfessionalRenderer(Color triangleColor, Color selecteColor)
        {
            this._triangleColor = triangleColor;
            this._selectColor = selecteColor;
        }

        private Color _triangleColor = Color.White;
        private Color _selectColor = Color.FromArgb(255, 51, 57);

        /// <summary>
        /// 获取圆角矩形路径
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="radius">四个角的半径</param>
        /// <returns></returns>
        public static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // Each corner arc is drawn inside a square whose side is the given value, moved
            // clockwise around the rectangle. For rect (0,0,100,40) and value 8, the squares sit
            // at (0,0), (92,0), (92,32) and (0,32).
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            // CloseFigure adds the straight edges that join the last arc back to the first.
            path.CloseFigure();
            return path;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(17, 17, 17)))
            {
                p.Width = 3;
                // Subtracting one from width and height keeps the right and bottom strokes inside
                // the strip's bounds.
                e.Graphics.DrawRectangle(p, 0, 0, e.AffectedBounds.Width - 1, e.AffectedBounds.Height - 1);
            }
        }

        /// <summary>
        /// Left empty so no check mark is drawn for checked items.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // The colour is set before the base call so the default arrow drawing uses it.
            e.ArrowColor = _triangleColor;
            base.OnRenderArrow(e);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Graphics g = e.Graphics;
            ToolStripItem item = e.Item;
            ToolStrip toolstrip = e.ToolStrip;

            // Items on a top-level MenuStrip get no background at all.
            if (toolstrip is MenuStrip)
            {
            }
            //子项背景
            else if (toolstrip is ToolStripDropDown)
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                LinearGradientBrush bItemColor = new LinearGradientBrush(
                    new Point(0, 0), new Point(item.Width, 0),
                    _selectColor, _selectColor);

                if (item.Selected)
                {
                    // The fill starts one pixel above the item and is one pixel taller, so it
                    // covers the item's top edge.
                    g.FillRectangle(new SolidBrush(_selectColor), 0, -1, item.Width, item.Height + 1);
                }
                else
                {
                    // 绘制未选中的背景
                    g.FillRectangle(new SolidBrush(item.BackColor), 0, -1, item.Width, item.Height + 1);
                }
            }
            else
            {
                // Any other strip type falls back to the standard professional drawing.
                base.OnRenderMenuItemBackground(e);
            }
        }

        /// <summary>
        /// Left empty so the image-margin band beside items is not painted.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
        }
    }

    public class CustomMenuStrip : ContextMenuStrip
    {
        private IContainer components = null;

        /// <summary>
        /// Assigning a new value replaces the whole renderer, so the menu repaints with the new
        /// colour.
        /// </summary>
        public Color SelectColor
        {
            get { return _selectColor; }
            set
            {
                _selectColor = value;
                this.Renderer = new CustomProfessionalRenderer(_triangleColor, _selectColor);
            }
        }

        private Color _triangleColor = Color.White;
        private Color _selectColor = Color.FromArgb(255, 51, 57);

        public CustomMenuStrip()
        {
            InitializeComponent();

            // The renderer is installed here with the default colours, so the custom look applies
            // before either property is set.
            this.Renderer = new CustomProfessionalRenderer(_triangleColor, _selectColor);
        }

        public Color TriangleColor
        {
            get { return _triangleColor; }
            set { 
                _triangleColor = value;
                this.Renderer = new CustomProfessionalRenderer(_triangleColor, _selectColor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}

// Stand-in for the Sano colour-picker library: ColorPanel, a panel to pick a colour from a hue/brightness field.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sano.PersonalProjects.ColorPicker.Controls
{
    public class ColorPanel : Panel
    {
        private Color _color = Color.Red;
        private readonly Panel _swatch = new Panel();

        public ColorPanel()
        {
            DoubleBuffered = true;
            _swatch.Dock = DockStyle.Bottom;
            _swatch.Height = 30;
            _swatch.BackColor = _color;
            Controls.Add(_swatch);
        }

        /// <summary>Makes color the selected colour.</summary>
        public void ColorSelected(Color color, bool updateView)
        {
            _color = Color.FromArgb(color.R, color.G, color.B);
            _swatch.BackColor = _color;
            if (updateView) Invalidate();
        }

        public Color GetColor()
        {
            return _color;
        }

        private Rectangle Field
        {
            get { return new Rectangle(0, 0, Width, Math.Max(1, Height - _swatch.Height)); }
        }

        /// <summary>The colour at a point of the field: hue across, brightness down.</summary>
        private Color ColorAt(int x, int y)
        {
            Rectangle f = Field;
            double h = 360.0 * Math.Max(0, Math.Min(x, f.Width - 1)) / f.Width;
            double v = 1.0 - (double)Math.Max(0, Math.Min(y, f.Height - 1)) / f.Height;
            double c = v, hp = h / 60.0, xx = c * (1 - Math.Abs(hp % 2 - 1));
            double r = 0, g = 0, b = 0;
            if (hp < 1) { r = c; g = xx; } else if (hp < 2) { r = xx; g = c; } else if (hp < 3) { g = c; b = xx; }
            else if (hp < 4) { g = xx; b = c; } else if (hp < 5) { r = xx; b = c; } else { r = c; b = xx; }
            return Color.FromArgb((int)(r * 255), (int)(g * 255), (int)(b * 255));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle f = Field;
            using (Bitmap bmp = new Bitmap(Math.Max(1, f.Width / 4), Math.Max(1, f.Height / 4)))
            {
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        bmp.SetPixel(x, y, ColorAt(x * 4, y * 4));
                e.Graphics.DrawImage(bmp, f);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Field.Contains(e.Location)) ColorSelected(ColorAt(e.X, e.Y), false);
        }
    }
}

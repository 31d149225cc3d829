// Stand-in for the CCWin skin library: SkinMain, the borderless form the program's dialogs derive from.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CCWin
{
    public enum RoundStyle
    {
        None,
        All
    }

    public class SkinMain : Form
    {
        private RoundStyle _roundStyle = RoundStyle.None;

        public SkinMain()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>All rounds the four corners of the window's region.</summary>
        public RoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set { _roundStyle = value; UpdateRegion(); }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        private void UpdateRegion()
        {
            if (_roundStyle == RoundStyle.None || Width <= 0 || Height <= 0)
            {
                Region = null;
                return;
            }
            const int d = 8;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(Width - d, 0, d, d, 270, 90);
            path.AddArc(Width - d, Height - d, d, d, 0, 90);
            path.AddArc(0, Height - d, d, d, 90, 90);
            path.CloseFigure();
            Region = new Region(path);
        }
    }
}

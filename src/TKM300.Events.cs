using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HID_COM;

namespace DeviceManage
{
    /// <summary>
    /// 键盘控件的行为：键帽事件转给宿主页面，键帽边框和选中框
    /// </summary>
    public partial class TKM300 : UserControl
    {
        /// <summary>
        /// 键帽按这个控件大小摆放（InitializeComponent 按字体缩放之后的大小）
        /// </summary>
        private Size _layoutSize;

        private void TKM300_Load(object sender, EventArgs e)
        {
            // 控件放大或缩小时键帽随背景图一起缩放
            if (Size == _layoutSize) return;
            // The ratios come from the layout size. For example, 800x300 shown at 1200x450 gives
            // 1.5 on both axes; casting back to int can lose up to a pixel per key.
            float sx = (float)Width / _layoutSize.Width;
            float sy = (float)Height / _layoutSize.Height;
            foreach (KeyControlTKM300 key in _dicKeyObject.Values)
            {
                Rectangle r = key.KeyObject.Bounds;
                key.KeyObject.Bounds = new Rectangle((int)(r.X * sx), (int)(r.Y * sy), (int)(r.Width * sx), (int)(r.Height * sy));
            }
        }

        /// <summary>
        /// 每个键帽外画一圈边框，选中的键帽画白框
        /// </summary>
        private void TKM300_Paint(object sender, PaintEventArgs e)
        {
            using (Pen frame = new Pen(Color.FromArgb(86, 89, 101)))
            using (Pen check = new Pen(Color.White, 2))
            {
                foreach (KeyValuePair<KeyLocationT300, KeyControlTKM300> key in _dicKeyObject)
                {
                    Rectangle r = key.Value.KeyObject.Bounds;
                    // Inflating by 2 puts the frame just outside the key cap, so the cap image is
                    // not covered.
                    r.Inflate(2, 2);
                    // Every key gets the thin frame; a checked key gets the 2-pixel white pen
                    // instead.
                    e.Graphics.DrawRectangle(_dicKeyChecked.ContainsKey(key.Key) ? check : frame, r);
                }
            }
        }

        private void pbKeyCap_Click(object sender, EventArgs e)
        {
            if (KeyCapClickEvent != null) KeyCapClickEvent(sender, e);
        }

        private void pbKeyCap_Paint(object sender, PaintEventArgs e)
        {
            if (KeyCapPaintEvent != null) KeyCapPaintEvent(sender, e);
        }

        private void pbKeyCap_MouseDown(object sender, MouseEventArgs e)
        {
            if (KeyCapMouseDownEvent != null) KeyCapMouseDownEvent(sender, e);
        }

        private void pbKeyCap_MouseUp(object sender, MouseEventArgs e)
        {
            if (KeyCapMouseUpEvent != null) KeyCapMouseUpEvent(sender, e);
        }

        private void pbKeyCap_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor is set before the host handler runs, so the host can still override
            // it.
            Cursor = Cursors.Hand;
            if (KeyCapMouseEnterEvent != null) KeyCapMouseEnterEvent(sender, e);
        }

        private void pbKeyCap_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            if (KeyCapMouseLeaveEvent != null) KeyCapMouseLeaveEvent(sender, e);
        }

        /// <summary>
        /// 键帽控件的键位，取自它的 Tag
        /// </summary>
        public static KeyLocationT300 GetKeyLocation(object keyCap)
        {
            // The Tag must hold a number from 0 to 255. A null Tag or non-numeric text throws.
            return (KeyLocationT300)byte.Parse(((Control)keyCap).Tag.ToString());
        }

        /// <summary>
        /// 只选中这一个键（KeyLocationNull 时全不选）
        /// </summary>
        public void SetKeyChecked(KeyLocationT300 key)
        {
            // Clearing first means at most one key is ever checked.
            _dicKeyChecked.Clear();
            if (_dicKeyObject.ContainsKey(key)) _dicKeyChecked.Add(key, _dicKeyObject[key]);
            // Redraws the frames so the old selection loses its white box.
            Invalidate();
        }
    }
}

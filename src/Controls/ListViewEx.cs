/*
 * A ListView that raises HScroll or VScroll each time its window procedure receives a horizontal
 * or vertical scroll message, then passes the message on so scrolling behaves as usual.
 */
using System;
using System.Windows.Forms;

namespace DeviceManage.Controls
{
    public class ListViewEx : ListView
    {
        const int WM_HSCROLL = 276; // Horizontal scroll 
        const int WM_VSCROLL = 277; // Vertical scroll 

        public ListViewEx()
        { }

        public event EventHandler HScroll;
        public event EventHandler VScroll;

        protected override void WndProc(ref Message m)
        {

            if (m.Msg == WM_HSCROLL)
                OnHScroll(this, new EventArgs());
            else if (m.Msg == WM_VSCROLL)
                OnVScroll(this, new EventArgs());

            // Raising the event first means handlers run before the base control processes the
            // scroll.
            base.WndProc(ref m);
        }

        protected virtual void OnHScroll(object sender, EventArgs e)
        {
            // The sender argument is ignored; subscribers always receive this control.
            if (HScroll != null)
                HScroll(this, e);
        }

        protected virtual void OnVScroll(object sender, EventArgs e)
        {
            if (VScroll != null)
                VScroll(this, e);
        }
    }
}

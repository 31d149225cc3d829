using System;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 让面板随一根 CustomScrollbarEx 上下滚动：滚动时把面板里的子控件整体上移或下移。
    /// 内容高度为子控件最低的下边加上与最高的上边相同的留白；面板放得下时滚动条隐藏并回到顶部。
    /// 子控件增删或面板变大小后调 Panel_SizeChanged 重算；子控件全清掉时回到顶部。
    /// </summary>
    public class PanelScrollHelper
    {
        private Panel _panel;
        private CustomScrollbarEx _scrollbar;
        private int _offset;

        public void Init(Panel panel, CustomScrollbarEx scrollbar)
        {
            _panel = panel;
            _scrollbar = scrollbar;
            _offset = 0;
            _scrollbar.Minimum = 0;
            _scrollbar.Value = 0;
            _panel.SizeChanged += Panel_SizeChanged;
            _panel.ControlRemoved += Panel_ControlRemoved;
            _panel.MouseWheel += Panel_MouseWheel;
            _scrollbar.ValueChanged += Scrollbar_ValueChanged;
            Panel_SizeChanged(panel, EventArgs.Empty);
        }

        public void Panel_SizeChanged(object sender, EventArgs e)
        {
            if (_panel == null)
            {
                return;
            }
            int top = int.MaxValue;
            int bottom = 0;
            foreach (Control control in _panel.Controls)
            {
                top = Math.Min(top, control.Top + _offset);
                bottom = Math.Max(bottom, control.Bottom + _offset);
            }
            int content = _panel.Controls.Count > 0 ? bottom + Math.Max(0, top) : 0;
            int maxOffset = content - _panel.ClientSize.Height;
            if (maxOffset <= 0)
            {
                ScrollTo(0);
                _scrollbar.Visible = false;
                return;
            }
            _scrollbar.LargeChange = _panel.ClientSize.Height;
            _scrollbar.SmallChange = Math.Max(1, _panel.ClientSize.Height / 5);
            _scrollbar.Maximum = maxOffset;
            _scrollbar.Visible = true;
            ScrollTo(Math.Min(_offset, maxOffset));
        }

        private void ScrollTo(int offset)
        {
            int delta = offset - _offset;
            if (delta != 0)
            {
                _panel.SuspendLayout();
                foreach (Control control in _panel.Controls)
                {
                    control.Top -= delta;
                }
                _panel.ResumeLayout(false);
                _offset = offset;
            }
            _scrollbar.Value = offset;
        }

        private void Scrollbar_ValueChanged(object sender, EventArgs e)
        {
            ScrollTo(_scrollbar.Value);
        }

        private void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_scrollbar.Visible)
            {
                ScrollTo(Math.Max(0, Math.Min(_scrollbar.Maximum, _offset - Math.Sign(e.Delta) * _scrollbar.SmallChange)));
            }
        }

        private void Panel_ControlRemoved(object sender, ControlEventArgs e)
        {
            // 全部清掉后重新放进来的子控件从顶部排起
            if (_panel.Controls.Count == 0)
            {
                _offset = 0;
                _scrollbar.Value = 0;
            }
        }
    }
}

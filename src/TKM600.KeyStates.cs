using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static DeviceManage.MKBLibBase;

namespace DeviceManage
{
    /// <summary>
    /// 键盘控件的行为：键帽事件、选中状态、灯光颜色、按键次数
    /// </summary>
    public partial class TKM600 : UserControl
    {
        /// <summary>
        /// 键帽按这个控件大小摆放（InitializeComponent 按字体缩放之后的大小）
        /// </summary>
        private Size _layoutSize;

        /// <summary>
        /// 选中顺序号，_clickCount_Key 的键
        /// </summary>
        private int _checkOrder;

        #region 事件

        private void TKM600_Load(object sender, EventArgs e)
        {
            // 控件放大或缩小时键帽随背景图一起缩放
            if (Size == _layoutSize) return;
            float sx = (float)Width / _layoutSize.Width;
            float sy = (float)Height / _layoutSize.Height;
            foreach (KeyControl key in _dicKeyObject.Values)
            {
                Rectangle r = key.KeyObject.Bounds;
                key.KeyObject.Bounds = new Rectangle((int)(r.X * sx), (int)(r.Y * sy), (int)(r.Width * sx), (int)(r.Height * sy));
            }
        }

        /// <summary>
        /// 选中的键帽外画一圈白框
        /// </summary>
        private void TKM600_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.White, 2))
            {
                foreach (KeyControl key in _dicKeyChecked.Values)
                {
                    Rectangle r = key.KeyObject.Bounds;
                    // Inflating by 2 keeps the frame outside the key cap.
                    r.Inflate(2, 2);
                    e.Graphics.DrawRectangle(pen, r);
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
            if (KeyCapMouseEnterEvent != null) KeyCapMouseEnterEvent(sender, e);
        }

        private void pbKeyCap_MouseLeave(object sender, EventArgs e)
        {
            if (KeyCapMouseLeaveEvent != null) KeyCapMouseLeaveEvent(sender, e);
        }

        #endregion

        #region 选中状态

        public KeyControl GetKeyControl(KeyLocationEnum key)
        {
            KeyControl control;
            return _dicKeyObject.TryGetValue(key, out control) ? control : null;
        }

        public bool GetKeyChecked(KeyLocationEnum key)
        {
            return _dicKeyChecked.ContainsKey(key);
        }

        public void SetKeyChecked(KeyLocationEnum key)
        {
            // Unknown keys and keys that are already checked are ignored, so each key has only one
            // order entry.
            if (!_dicKeyObject.ContainsKey(key) || _dicKeyChecked.ContainsKey(key)) return;
            _dicKeyChecked.Add(key, _dicKeyObject[key]);
            // The order number only grows; _clickCount_Key therefore yields keys in the order they
            // were checked.
            _clickCount_Key.Add(++_checkOrder, key);
        }

        public void SetKeyUnchecked(KeyLocationEnum key)
        {
            if (!_dicKeyChecked.Remove(key)) return;
            // Removing the order entry too keeps both collections holding the same keys. Neither
            // method repaints; the caller must Invalidate.
            _clickCount_Key.RemoveAt(_clickCount_Key.IndexOfValue(key));
        }

        public void ClearKeyCheck()
        {
            _dicKeyChecked.Clear();
            // _checkOrder is not reset; only the relative order of the numbers is used.
            _clickCount_Key.Clear();
            Invalidate();
        }

        #endregion

        #region 灯光颜色

        /// <summary>
        /// 灯光线程里调用时转到界面线程去改颜色
        /// </summary>
        private void RunOnUi(Action action)
        {
            if (InvokeRequired)
            {
                // BeginInvoke does not wait, so the change is applied later, and it needs the
                // control's handle to exist.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        public void SetLedColor(KeyLocationEnum key, Color clr)
        {
            KeyControl control = GetKeyControl(key);
            if (control == null) return;
            // The lookup runs on the calling thread; only the color change is moved to the UI
            // thread.
            RunOnUi(() => control.KeyObject.BackColor = clr);
        }

        public void SetLedColor(KeyBoardColorMessageEventArgs<KeyLocationEnum> e)
        {
            // The keys are copied so the queued action does not read e's list after the caller has
            // moved on.
            List<KeyLocationEnum> keys = new List<KeyLocationEnum>(e.KeyCodeList);
            Color clr = e.KeyColor;
            RunOnUi(() =>
            {
                // On the UI thread InvokeRequired is false, so the inner calls set colors
                // directly.
                foreach (KeyLocationEnum key in keys) SetLedColor(key, clr);
            });
        }

        public void SetLedColor(ref Dictionary<KeyLocationEnum, Color> e)
        {
            // 发送方下一轮会清空并重填这个字典，所以先复制
            Dictionary<KeyLocationEnum, Color> colors = new Dictionary<KeyLocationEnum, Color>(e);
            RunOnUi(() =>
            {
                foreach (KeyValuePair<KeyLocationEnum, Color> pair in colors) SetLedColor(pair.Key, pair.Value);
            });
        }

        /// <summary>
        /// 框选：矩形碰到的键帽设成该颜色并选中，返回这些键
        /// </summary>
        public List<KeyControl> SetLedColor(Rectangle rect, Color clr)
        {
            List<KeyControl> result = new List<KeyControl>();
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> pair in _dicKeyObject)
            {
                // Any overlap counts. rect must be in this control's coordinates, the same as the
                // key Bounds.
                if (!pair.Value.KeyObject.Bounds.IntersectsWith(rect)) continue;
                // The color is set directly without RunOnUi, so this overload must be called on
                // the UI thread.
                pair.Value.KeyObject.BackColor = clr;
                SetKeyChecked(pair.Key);
                result.Add(pair.Value);
            }
            return result;
        }

        /// <summary>
        /// 选中的键帽按选中先后设成该颜色，返回这些键
        /// </summary>
        public List<KeyControl> SetCheckedLedColor(Color clr)
        {
            List<KeyControl> result = new List<KeyControl>();
            foreach (KeyLocationEnum key in _clickCount_Key.Values)
            {
                // Every key in _clickCount_Key is also in _dicKeyChecked; if they ever differ, the
                // indexer throws KeyNotFoundException.
                _dicKeyChecked[key].KeyObject.BackColor = clr;
                result.Add(_dicKeyChecked[key]);
            }
            return result;
        }

        public void SetAllLedOn(Color clr)
        {
            RunOnUi(() =>
            {
                foreach (KeyControl key in _dicKeyObject.Values) key.KeyObject.BackColor = clr;
            });
        }

        public void SetAllLedOff()
        {
            // Transparent means off; GetLedData writes it as 0.
            SetAllLedOn(Color.Transparent);
        }

        public void ClearAllLedColor()
        {
            SetAllLedOff();
        }

        /// <summary>
        /// 键帽颜色写入灯光数据：scanCode 为键位，颜色 0x00BBGGRR，不亮的键为 0
        /// </summary>
        public void GetLedData(ref FWLed data)
        {
            int i = 0;
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> pair in _dicKeyObject)
            {
                // Keys beyond the array are dropped; Number tells the reader how many entries are
                // filled.
                if (i >= data.ledKey.Length) break;
                Color clr = pair.Value.KeyObject.BackColor;
                data.ledKey[i].scanCode = (byte)pair.Key;
                // Alpha is ignored. For example, R 0x12, G 0x34, B 0x56 gives 0x00563412. Black
                // and Transparent both mean off.
                data.ledKey[i].color = (clr == Color.Transparent || clr == Color.Black) ? 0 : (uint)(clr.R | clr.G << 8 | clr.B << 16);
                i++;
            }
            data.Number = (byte)i;
        }

        #endregion

        #region 按键次数

        /// <summary>
        /// 每键按下次数：键位 n 在第 4n..4n+3 字节（小端）；数据不够所有键时返回 false
        /// </summary>
        public bool SetAllKeyClickCount(byte[] data, ref int total)
        {
            if (data == null) return false;
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> pair in _dicKeyObject)
            {
                // All keys are checked first, so a short buffer leaves every count and total
                // untouched.
                if ((int)pair.Key * 4 + 4 > data.Length) return false;
            }
            total = 0;
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> pair in _dicKeyObject)
            {
                int n = (int)pair.Key * 4;
                // Little-endian, e.g. bytes 10 27 00 00 (hex) give 10000. A top byte of 0x80 or
                // more gives a negative count.
                pair.Value.ClickCount = data[n] | data[n + 1] << 8 | data[n + 2] << 16 | data[n + 3] << 24;
                total += pair.Value.ClickCount;
            }
            return true;
        }

        /// <summary>
        /// 按键次数热力图：按过的键为红色，越常按越不透明
        /// </summary>
        public void SetClickFrequencyColor()
        {
            int max = 0;
            // max stays 0 only when no count is positive; then every key takes the Transparent
            // branch and nothing is divided by 0.
            foreach (KeyControl key in _dicKeyObject.Values) max = Math.Max(max, key.ClickCount);
            foreach (KeyControl key in _dicKeyObject.Values)
            {
                key.KeyObject.BackColor = key.ClickCount <= 0 ? Color.Transparent
                    : Color.FromArgb(55 + (int)(200L * key.ClickCount / max), 255, 0, 0);
            }
        }

        #endregion
    }
}

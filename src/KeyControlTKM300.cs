/*
 * Holds the same per-key layout data as KeyControl, but its previous, next, up and down neighbours
 * are KeyLocationT300 values, and it has no group number. Each property is a plain get/set over
 * its field: position, row and column span, the drawing control, brightness, last thread id, tick
 * count, click count and name. Nothing here validates or links these values to one another.
 */
using System.Windows.Forms;
using HID_COM;
namespace DeviceManage
{
    /// <summary>
    /// 键盘布局控件类
    /// </summary>
    public class KeyControlTKM300
    {
        #region member attributes
        private int _x;
        private int _y;
        /// <summary>
        /// Spans default to 1, so an unset key covers one layout cell.
        /// </summary>
        private int _rowspan = 1;
        private int _columnspan = 1;
        /// <summary>
        /// Until they are set, the neighbour fields hold default(KeyLocationT300).
        /// </summary>
        private KeyLocationT300 _prekey;
        private KeyLocationT300 _nextkey;
        private KeyLocationT300 _upkey;
        private KeyLocationT300 _downkey;
        private Control _keyObject;
        /// <summary>
        /// As a byte, brightness is limited to 0–255.
        /// </summary>
        private byte _brightness;
        private int _threadid;
        private int _tickcount;
        /// <summary>
        /// Starts empty rather than null, so callers can read KeyName without a null check.
        /// </summary>
        private string _keyName = "";
        private int _clickCount;
        #endregion

        #region Attributes

        /// <summary>
        /// 布局的X坐标
        /// </summary>
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// 布局的Y坐标
        /// </summary>
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// 前一个按键
        /// </summary>
        public KeyLocationT300 PreKey
        {
            get { return _prekey; }
            set { _prekey = value; }
        }

        /// <summary>
        /// 下一个按键
        /// </summary>
        public KeyLocationT300 NextKey
        {
            get { return _nextkey; }
            set { _nextkey = value; }
        }

        /// <summary>
        /// 上一个按键
        /// </summary>
        public KeyLocationT300 UpKey
        {
            get { return _upkey; }
            set { _upkey = value; }
        }

        /// <summary>
        /// 下一个按键
        /// </summary>
        public KeyLocationT300 DownKey
        {
            get { return _downkey; }
            set { _downkey = value; }
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int RowSpan
        {
            get { return _rowspan; }
            set { _rowspan = value; }
        }

        /// <summary>
        /// 列数
        /// </summary>
        public int ColumnSpan
        {
            get { return _columnspan; }
            set { _columnspan = value; }
        }

        /// <summary>
        /// 按键控件
        /// </summary>
        public Control KeyObject
        {
            get { return _keyObject; }
            set { _keyObject = value; }
        }

        /// <summary>
        /// 光亮
        /// </summary>
        public byte Brightness
        {
            get { return _brightness; }
            set { _brightness = value; }
        }

        /// <summary>
        /// 线程ID
        /// </summary>
        public int LastThreadId
        {
            get { return _threadid; }
            set { _threadid = value; }
        }

        /// <summary>
        /// 继续保持常亮的处理tick
        /// </summary>
        public int TickCount
        {
            get { return _tickcount; }
            set { _tickcount = value; }
        }

        public int ClickCount
        {
            get { return _clickCount; }
            set { _clickCount = value; }
        }

        public string KeyName
        {
            get { return _keyName; }
            set { _keyName = value; }
        }

        #endregion
    }
}

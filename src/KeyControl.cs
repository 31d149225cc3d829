/*
 * Describes one key in a keyboard layout: its X and Y position, how many rows and columns it
 * spans, and its previous, next, up and down neighbours given as KeyLocationEnum values. It also
 * holds the WinForms control that draws the key, along with that key's brightness, last thread id,
 * tick count, click count, name and group number. Every property is a plain get/set with no range
 * or consistency checks.
 */
using System.Windows.Forms;
namespace DeviceManage
{
    /// <summary>
    /// 键盘布局控件类
    /// </summary>
    public class KeyControl
    {
        #region member attributes
        private int _x;
        private int _y;
        /// <summary>
        /// Spans start at 1, so a key whose spans are never set takes up a single cell.
        /// </summary>
        private int _rowspan = 1;
        private int _columnspan = 1;
        /// <summary>
        /// Neighbours that are never assigned hold the enum's zero value, default(KeyLocationEnum).
        /// </summary>
        private KeyLocationEnum _prekey;
        private KeyLocationEnum _nextkey;
        private KeyLocationEnum _upkey;
        private KeyLocationEnum _downkey;
        /// <summary>
        /// Only a reference to the control is kept; the control's lifetime stays with whoever
        /// created it.
        /// </summary>
        private Control _keyObject;
        /// <summary>
        /// A byte, so brightness runs from 0 to 255 and needs no range check.
        /// </summary>
        private byte _brightness;
        /// <summary>
        /// Starts at 0 until a thread id is stored through LastThreadId.
        /// </summary>
        private int _threadid;
        private int _tickcount;
        /// <summary>
        /// Starts as an empty string rather than null, so reading KeyName on a fresh instance never
        /// yields null.
        /// </summary>
        private string _keyName = "";
        private int _clickCount;
        private byte _groupNumber;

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
        public KeyLocationEnum PreKey
        {
            get { return _prekey; }
            set { _prekey = value; }
        }

        /// <summary>
        /// 下一个按键
        /// </summary>
        public KeyLocationEnum NextKey
        {
            get { return _nextkey; }
            set { _nextkey = value; }
        }

        /// <summary>
        /// 上一个按键
        /// </summary>
        public KeyLocationEnum UpKey
        {
            get { return _upkey; }
            set { _upkey = value; }
        }

        /// <summary>
        /// 下一个按键
        /// </summary>
        public KeyLocationEnum DownKey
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

        /// <summary>
        /// 按键分组号
        /// </summary>
        public byte GroupNumber
        {
            get { return _groupNumber; }
            set { _groupNumber = value; }
        }

        #endregion
    }
}

/*
 * Carries one keyboard colour change as event data: a list of key codes of generic type T, a list
 * of surrounding-light indices, a colour and a brightness, plus the thread id, tick count and
 * last-step flag that go with the step. Every property is a plain get/set over its field with no
 * checks, so either list may be null and a setter keeps the caller's list reference rather than a
 * copy.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace DeviceManage
{
    /// <summary>
    /// 改变键盘颜色的消息
    /// 2015-01-17
    /// </summary>
    public class KeyBoardColorMessageEventArgs<T> : EventArgs
    {
        /// <summary>
        /// T lets the same message carry keys in whatever identifier type the sender uses.
        /// </summary>
        private List<T> _keycode;
        private List<int> _arroundindex;
        private Color _keycolor;
        private int _threadid;
        private int _tickcount;
        private bool _lastStep;
        private byte _brightness;

        /// <summary>
        /// 按键编码链
        /// </summary>
        public List<T> KeyCodeList
        {
            get { return _keycode; }
            set { _keycode = value; }
        }
        /// <summary>
        /// 周边灯索引链
        /// </summary>
        public List<int> ArroundIndexList
        {
            get { return _arroundindex; }
            set { _arroundindex = value; }
        }
        /// <summary>
        /// 按键颜色
        /// </summary>
        public Color KeyColor
        {
            get { return _keycolor; }
            set { _keycolor = value; }
        }
        /// <summary>
        /// 线程ID
        /// </summary>
        public int ThreadId
        {
            get { return _threadid; }
            set { _threadid = value; }
        }

        /// <summary>
        /// 操作的TICK
        /// </summary>
        public int TickCount
        {
            get { return _tickcount; }
            set { _tickcount = value; }
        }

        /// <summary>
        /// 是否为最后一步
        /// </summary>
        public bool LastStep
        {
            get { return _lastStep; }
            set { _lastStep = value; }
        }

        /// <summary>
        /// 光亮值
        /// </summary>
        public byte Brightness
        {
            get { return _brightness; }
            set { _brightness = value; }
        }
    }
}

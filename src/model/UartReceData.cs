/*
 * Pairs a 256-byte buffer with a count of how many of its bytes are in use.
 */
using System;

namespace DeviceManage.model
{
    /// <summary>
    /// 用于缓存未成功解析数据的池
    /// </summary>
    [Serializable]
    public class UartReceData
    {
        public byte[] UartFramePool
        {
            get { return _uartFramePool; }
            set { _uartFramePool = value; }
        }
        private byte[] _uartFramePool = new byte[256];

        private int _uartFramePoolLength;
        /// <summary>
        /// Starts at 0, and neither setter checks it against the array's length.
        /// </summary>
        public int UartFramePoolLength
        {
            get { return _uartFramePoolLength; }
            set { _uartFramePoolLength = value; }
        }
    }
}

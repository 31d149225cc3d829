/*
 * Carries the values a mouse reports up to the layer above the driver, as plain data with no
 * behavior of its own. MessageEventArgs derives from EventArgs so it can travel on a standard
 * event handler. It holds scalar settings next to three references to MouseBaseData snapshots for
 * one-second, period and total statistics. Every property passes straight through to its backing
 * field, with no checks, conversions or change notification, so a reader sees exactly what a
 * writer stored. MouseBaseData also carries the Serializable mark, which a MessageEventArgs
 * holding one needs in order to serialize.
 */
using System;
using System.Drawing;

namespace DeviceManage.model
{
    /// <summary>
    /// 鼠标状态数据
    /// </summary>
    [Serializable]
    class MouseBaseData
    {
        /// <summary>
        /// 期号
        /// </summary>
        private int _no;

        /// <summary>
        /// 左击次数
        /// </summary>
        private int _leftClicks;

        /// <summary>
        /// 右击次数
        /// </summary>
        private int _rightClicks;

        /// <summary>
        /// 鼠标移动距离
        /// </summary>
        private ulong _moveDistance;

        /// <summary>
        /// 鼠标移动帧数
        /// </summary>
        private ulong _moveCount;

        /// <summary>
        /// 最大加速度
        /// </summary>
        private int _maxAcceleration;

        /// <summary>
        /// 心率最大值
        /// </summary>
        private int _heartMaxData;

        /// <summary>
        /// 心跳平均值
        /// </summary>
        private int _heartAvgData;

        /// <summary>
        /// 记录的条数
        /// </summary>
        private int _historyNumbers;

        /// <summary>
        /// 是否启用期间记录模式
        /// </summary>
        private bool _historyRecordSwitch;
        /// <summary>
        /// 期号
        /// </summary>
        public int No
        {
            // Nothing initializes these fields, so a MouseBaseData that was never filled reads 0
            // for every count and false for the switch.
            get
            {
                return this._no;
            }
            set
            {
                // Any int is stored as given, including negatives; nothing here keeps period
                // numbers in sequence or unique.
                this._no = value;
            }
        }
        /// <summary>
        /// 左击次数
        /// </summary>
        public int LeftClicks
        {
            get
            {
                return _leftClicks;
            }
            set
            {
                // Click counts are plain int, so adding past int.MaxValue wraps to a negative
                // number in the default unchecked context.
                _leftClicks = value;
            }
        }

        /// <summary>
        /// 右击次数
        /// </summary>
        public int RightClicks
        {
            get
            {
                return _rightClicks;
            }
            set
            {
                _rightClicks = value;
            }
        }

        /// <summary>
        /// 鼠标移动帧数
        /// </summary>
        public ulong MoveCount
        {
            // MoveCount and MoveDistance are ulong, unlike the other counters, so they never hold
            // a negative value; subtracting a larger value from a smaller one in unchecked code
            // wraps to a huge number instead.
            get
            {
                return _moveCount;
            }
            set
            {
                _moveCount = value;
            }
        }

        /// <summary>
        /// 鼠标移动距离
        /// </summary>
        public ulong MoveDistance
        {
            get
            {
                return _moveDistance;
            }
            // Stored raw; this class fixes no unit for the distance.
            set
            {
                _moveDistance = value;
            }
        }

        /// <summary>
        /// 最大加速度
        /// </summary>
        public int MaxAcceleration
        {
            get
            {
                return _maxAcceleration;
            }
            // MaxAcceleration is independent of the movement totals; no accessor compares it with
            // anything.
            set
            {
                _maxAcceleration = value;
            }
        }

        /// <summary>
        /// 心率最大值
        /// </summary>
        public int HeartMaxData
        {
            get
            {
                return _heartMaxData;
            }
            set
            {
                _heartMaxData = value;
            }
        }

        /// <summary>
        /// 心率平均值
        /// </summary>
        public int HeartAvgData
        {
            get
            {
                return _heartAvgData;
            }
            // HeartMaxData and HeartAvgData are set separately, so nothing here keeps the average
            // at or below the maximum.
            set
            {
                _heartAvgData = value;
            }
        }

        /// <summary>
        /// 记录的条数
        /// </summary>
        public int HistoryNumbers
        {
            get
            {
                return _historyNumbers;
            }
            // This is only a count and is not linked to any stored list; setting it neither
            // allocates nor trims records.
            set
            {
                _historyNumbers = value;
            }
        }
        /// <summary>
        /// 是否启用起间记录模式
        /// </summary>
        public bool HistoryRecordSwitch
        {
            get
            {
                return _historyRecordSwitch;
            }
            // Defaults to false, so period recording mode reads as off until a writer sets it.
            set
            {
                _historyRecordSwitch = value;
            }
        }
    }
    /// <summary>
    /// 驱动向上层的消息上报
    /// </summary>
    [Serializable]
    public class MessageEventArgs : EventArgs
    {
        /// <summary>
        /// 回传指令类型
        /// </summary>
        private byte _cmdResponse;

        /// <summary>
        /// 鼠标版本
        /// </summary>
        private string _mouseVersion;

        /// <summary>
        /// 操作是否成功,true:失败,false:成功
        /// </summary>
        private bool _isError;

        /// <summary>
        /// 灯光模式
        /// </summary>
        private int _ledMode;

        /// <summary>
        /// 灯光颜色
        /// </summary>
        private Color _ledColor;

        /// <summary>
        /// 灯光自动休眠的时间
        /// </summary>
        private int _ledTimer;
        /// <summary>
        /// 灯光是否开启定时休眠
        /// </summary>
        private bool _ledAutoSleepSwitch;
        /// <summary>
        /// Dpi级别
        /// </summary>
        private int _dpiLevel;

        /// <summary>
        /// DPI具体的值
        /// </summary>
        private int _dpiValue;

        /// <summary>
        /// 鼠标抬起高度
        /// </summary>
        private int _mouseLiftHeight;

        /// <summary>
        /// DPI模式 
        /// </summary>
        private int _dpiMode;

        /// <summary>
        /// 飞飞的DPI的值
        /// </summary>
        private int _dpiStarValue;

        /// <summary>
        /// 定时上报心跳开关
        /// </summary>
        private bool _heartSwitch;

        /// <summary>
        /// 定时上报统计数据和历史数据开关
        /// </summary>
        private bool _realSendSwitch;

        /// <summary>
        /// 历史记录上报开关
        /// </summary>
        private bool _historySendSwitch;

        /// <summary>
        /// 历史记录条数
        /// </summary>
        private int _historyRecordNumber;

        /// <summary>
        /// 上报数据一秒钟的数据
        /// </summary>
        private MouseBaseData _oneSecondData;

        /// <summary>
        /// 鼠标上报周期数据
        /// </summary>
        private MouseBaseData _periodData;

        /// <summary>
        /// 鼠标上报统计数据
        /// </summary>
        private MouseBaseData _totalData;

        /// <summary>
        /// 鼠标是否起用了省电模式 true:开启，false:没开启
        /// </summary>
        private bool _lowPowerSwitch;

        /// <summary>
        /// 灯光亮度
        /// </summary>
        private int _ledLighteness;
        /// <summary>
        /// 鼠标回报率
        /// </summary>
        private int _ReturnRate;
        /// <summary>
        /// Dpi X轴的值
        /// </summary>
        private int _XAxisDpi;
        /// <summary>
        /// Dpi Y轴的值
        /// </summary>
        private int _YAxisDpi;

        /// <summary>
        /// 10us/s
        /// </summary>
        private int _straightLineAdjust;
        /// <summary>
        /// 灯光显示类型 0x00灰度，0x01彩色
        /// </summary>
        private byte _ledControlType;

        /// <summary>
        /// 蓝牙通信地址
        /// </summary>
        private string _blueToothAddr;

        /// <summary>
        /// 回传指令类型
        /// </summary>
        public byte CmdResponse
        {
            // A raw byte keeps whatever response code the writer assigns, 0 through 255, and this
            // class maps none of them to names.
            get
            {
                return _cmdResponse;
            }
            set
            {
                _cmdResponse = value;
            }
        }

        /// <summary>
        /// 鼠标版本
        /// </summary>
        public string MouseVersion
        {
            // Until assigned, this returns null.
            get
            {
                return _mouseVersion;
            }
            set
            {
                _mouseVersion = value;
            }
        }

        /// <summary>
        /// 操作是否成功,true:失败,false:成功
        /// </summary>
        public bool IsError
        {
            get
            {
                return _isError;
            }
            // Because true here means failure, a freshly created instance, with the default false,
            // reports success.
            set
            {
                _isError = value;
            }
        }

        /// <summary>
        /// 灯光模式
        /// </summary>
        public int LedMode
        {
            get
            {
                return _ledMode;
            }
            set
            {
                _ledMode = value;
            }
        }

        /// <summary>
        /// 灯光颜色
        /// </summary>
        public Color LedColor
        {
            // Color is a struct, so the getter hands back a copy; a field left unset holds
            // default(Color), which equals Color.Empty.
            get
            {
                return _ledColor;
            }
            set
            {
                _ledColor = value;
            }
        }

        /// <summary>
        /// 灯光自动休眠的时间
        /// </summary>
        public int LedTimer
        {
            get
            {
                return _ledTimer;
            }
            set
            {
                _ledTimer = value;
            }
        }
        /// <summary>
        /// 灯光是否开启定时休眠 true:开启，false:关闭
        /// </summary>
        public bool LedAutoSleepSwitch
        {
            // The timer and this switch are stored independently, so LedTimer can hold a nonzero
            // time while the switch is false.
            get
            {
                return _ledAutoSleepSwitch;
            }
            set
            {
                _ledAutoSleepSwitch = value;
            }
        }
        /// <summary>
        /// Dpi等级
        /// </summary>
        public int DpiLevel
        {
            // DpiLevel, DpiValue, XAxisDPI and YAxisDPI are separate fields; setting one never
            // updates the others, so a writer has to fill each one it means to report.
            get
            {
                return _dpiLevel;
            }
            set
            {
                _dpiLevel = value;
            }
        }

        /// <summary>
        /// DPI具体的值
        /// </summary>
        public int DpiValue
        {
            get
            {
                return _dpiValue;
            }
            set
            {
                _dpiValue = value;
            }
        }

        /// <summary>
        /// 鼠标抬起高度
        /// </summary>
        public int MouseLiftHeight
        {
            get
            {
                return _mouseLiftHeight;
            }
            set
            {
                _mouseLiftHeight = value;
            }
        }

        /// <summary>
        /// DPI模式 1:固定DPI,2:多段DPI,3:飞飞DPI
        /// </summary>
        public int DpiMode
        {
            // A fresh instance reads 0 here, which is none of the three modes listed above.
            get
            {
                return _dpiMode;
            }
            set
            {
                _dpiMode = value;
            }
        }

        /// <summary>
        /// 飞飞DPI的值
        /// </summary>
        public int DpiStarValue
        {
            // Kept apart from DpiValue, so the two can differ at the same time.
            get
            {
                return _dpiStarValue;
            }
            set
            {
                _dpiStarValue = value;
            }
        }

        /// <summary>
        /// 定时上报心跳开关
        /// </summary>
        public bool HeartSwitch
        {
            // HeartSwitch, RealSendSwitch, HistorySendSwitch and LowPowerSwitch all default to
            // false and change only by assignment.
            get
            {
                return _heartSwitch;
            }
            set
            {
                _heartSwitch = value;
            }
        }

        /// <summary>
        /// 定时上报统计数据和历史数据开关
        /// </summary>
        public bool RealSendSwitch
        {
            get
            {
                return _realSendSwitch;
            }
            set
            {
                _realSendSwitch = value;
            }
        }

        /// <summary>
        /// 上报数据一秒钟的数据
        /// </summary>
        internal MouseBaseData OneSecondData
        {
            // These three properties are internal because MouseBaseData is internal; C# rejects a
            // public property whose type is less accessible than the property itself.
            get
            {
                // The getter returns the same MouseBaseData object, not a copy, so changing its
                // properties changes what every holder of this instance sees.
                return _oneSecondData;
            }
            set
            {
                // Null is accepted, and a never-set snapshot is null, so a reader has to check
                // before touching its counters.
                _oneSecondData = value;
            }
        }

        /// <summary>
        /// 鼠标上报周期数据
        /// </summary>
        internal MouseBaseData PeriodData
        {
            get
            {
                // PeriodData follows the same shared-reference and null rules as OneSecondData.
                return _periodData;
            }
            set
            {
                _periodData = value;
            }
        }

        /// <summary>
        /// 鼠标上报统计数据
        /// </summary>
        internal MouseBaseData TotalData
        {
            get
            {
                // TotalData follows the same shared-reference and null rules as OneSecondData.
                return _totalData;
            }
            set
            {
                _totalData = value;
            }
        }

        /// <summary>
        /// 鼠标是否起用了省电模式 true:开启，false:没开启
        /// </summary>
        public bool LowPowerSwitch
        {
            get
            {
                return _lowPowerSwitch;
            }
            set
            {
                _lowPowerSwitch = value;
            }
        }

        /// <summary>
        /// 灯光亮度
        /// </summary>
        public int LedLighteness
        {
            // Any int is stored; no brightness range is enforced here.
            get
            {
                return _ledLighteness;
            }
            set
            {
                _ledLighteness = value;
            }
        }

        /// <summary>
        /// 历史记录上报开关
        /// </summary>
        public bool HistorySendSwitch
        {
            get
            {
                return _historySendSwitch;
            }
            set
            {
                _historySendSwitch = value;
            }
        }

        /// <summary>
        /// 历史记录条数
        /// </summary>
        public int HistoryRecordNumber
        {
            get
            {
                return _historyRecordNumber;
            }
            // This is separate from HistoryNumbers inside each MouseBaseData, and nothing here
            // keeps the two counts equal.
            set
            {
                _historyRecordNumber = value;
            }
        }

        /// <summary>
        /// 鼠标的回报率
        /// </summary>
        public int ReturnRate
        {
            // Stored as the number the writer supplies, with no conversion.
            get
            {
                return _ReturnRate;
            }
            set
            {
                _ReturnRate = value;
            }
        }
        /// <summary>
        /// DPi X的值
        /// </summary>
        public int XAxisDPI
        {
            get
            {
                return _XAxisDpi;
            }
            set
            {
                _XAxisDpi = value;
            }
        }
        /// <summary>
        /// DPi Y的值
        /// </summary>
        public int YAxisDPI
        {
            get
            {
                return _YAxisDpi;
            }
            set
            {
                _YAxisDpi = value;
            }
        }
        /// <summary>
        /// 直线精度
        /// </summary>
        public int StraightLineAdjust
        {
            // Stored without scaling, exactly as assigned.
            get
            {
                return _straightLineAdjust;
            }
            set
            {
                _straightLineAdjust = value;
            }
        }
        /// <summary>
        /// 灯光显示类型
        /// </summary>
        public byte LedControlType
        {
            // A byte can hold values beyond the two documented display types, and nothing here
            // rejects them.
            get
            {
                return _ledControlType;
            }
            set
            {
                _ledControlType = value;
            }
        }
        /// <summary>
        /// 蓝牙通信地址
        /// </summary>
        public string BlueToothAddr
        {
            // The address is an unparsed string and is null until assigned.
            get
            {
                return this._blueToothAddr;
            }
            set
            {
                this._blueToothAddr = value;
            }
        }
    }
}

using System;
using System.Drawing;

namespace DeviceManage.model
{
    /// <summary>
    /// 专业版显卡风扇的指令回传处理类
    /// </summary>
    [Serializable]
    public class PcFanEventArgs : EventArgs
    {

        /// <summary>
        /// 收到回复指令的类型
        /// </summary>
        public byte CmdResponse
        {
            // The reply type code. Nothing here restricts it, so handlers must switch on it to
            // know which of the other properties this reply actually filled in.
            get;
            set;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            // This stays null unless the reply carried a version, so check it before formatting or
            // comparing.
            get;
            set;
        }

        /// <summary>
        /// 操作是否成功,true:失败,false:成功
        /// </summary>
        public bool IsError
        {
            // The meaning is inverted from what a success flag would suggest: true means the
            // operation failed and false means it succeeded. Keep that sense when setting it.
            get;
            set;
        }
        /// <summary>
        /// 灯光模式
        /// </summary>
        public int LedMode
        {
            get;
            set;
        }

        /// <summary>
        /// 灯光的颜色
        /// </summary>
        public Color LedColor
        {
            // Color is a struct, so a reply without lighting data leaves this as Color.Empty
            // rather than null.
            get;
            set;
        }

        /// <summary>
        /// 灯光自动休眠的时间
        /// </summary>
        public int LedTimer
        {
            get;
            set;
        }

        /// <summary>
        /// 灯光亮度
        /// </summary>
        public int LedLighteness
        {
            get;
            set;
        }

        /// <summary>
        /// 风扇编号
        /// </summary>
        public int FanIndex
        {
            // The valid index range is not checked here. Callers must keep it consistent with the
            // four per-fan speed properties below.
            get;
            set;
        }

        /// <summary>
        /// 风扇的开关
        /// </summary>
        public bool FanSwitch
        {
            get;
            set;
        }

        /// <summary>
        /// 风扇的占空比
        /// </summary>
        public int FanDutyCycle
        {
            // The duty cycle is stored unvalidated. Any range limit has to be applied where the
            // value is parsed or sent.
            get;
            set;
        }
        /// <summary>
        /// 转动却能开关
        /// </summary>
        public bool FanSendSwitch
        {
            get;
            set;
        }
        /// <summary>
        /// 风扇1的转速
        /// </summary>
        public int Fan1Speed
        {
            // Each fan has its own property rather than an array, so supporting more fans means
            // adding properties and updating every reader.
            get;
            set;
        }

        /// <summary>
        /// 风扇2的转速
        /// </summary>
        public int Fan2Speed
        {
            get;
            set;
        }

        /// <summary>
        /// 风扇3的转速
        /// </summary>
        public int Fan3Speed
        {
            get;
            set;
        }

        /// <summary>
        /// 风扇4的转速
        /// </summary>
        public int Fan4Speed
        {
            get;
            set;
        }

        /// <summary>
        /// 风扇的频率
        /// </summary>
        public int FanFrequency
        {
            get;
            set;
        }
        /// <summary>
        /// 手势的方向
        /// </summary>
        public int Gesture
        {
            // Gesture and GestureFunc are raw ints with no mapping here. Their meaning comes from
            // the device reply that set them.
            get;
            set;
        }
        /// <summary>
        /// 手的动作
        /// </summary>
        public int GestureFunc
        {
            get;
            set;
        }

    }
}

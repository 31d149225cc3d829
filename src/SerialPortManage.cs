/*
 * Shared value types and enums, plus a static helper that builds fixed-layout frames and writes
 * them to the serial port named by the serialPort app setting. GetPinCode only builds the bytes
 * and SendSerialPortByte sends them. The port lives in one static field and stays open between
 * calls.
 */
using System.Net;


namespace DeviceManage
{
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public struct USBControllerDevice
    {
        public string Antecedent;
        public string Dependent;
    }

    public delegate void UploadDataCompletedDelegate(object sender, UploadDataCompletedEventArgs e);

    public enum ProductTypeEnum
    {
        None,
        Mouse,
        Keyboard,
        HeadPhone,
        PC,
        SkTouch
    }

    public enum RectPositionEnum
    {
        none,
        all,
        left,
        right,
        top,
        bottom
    }

    public enum TrainingModeEnum
    {
        TestMode,
        LiveMode
    }

    public enum TrainingStatusEnum
    {
        Normal,
        Pause,
        Stop
    }

    /// <summary>
    /// 皮肤
    /// </summary>
    public enum SkinStyleEnum
    {
        SystemSkinBack1,
        SystemSkinBack2,
        SystemSkinBack3,
        SystemSkinBack4,
        SystemSkinBack5,
        SystemSkinBack6
    }

    /// <summary>
    /// 悬浮窗样式
    /// </summary>
    public enum SuspensionWindowStyleEnum
    {
        RapidAthletics,
        Pink,
        Blue,
        Red,
        WarmBlood,
        SWNormal,
        SWNormalTraining
    }

    /// <summary>
    /// 直播数据显示屏的串口。设置 serialPort 给出串口名（如 COM3、/dev/ttyUSB0）时把帧写到那个串口；
    /// 没有设置或串口打不开时什么也不发
    /// </summary>
    public static class SerialPortManage
    {
        private static System.IO.Ports.SerialPort _port;

        public static void SendSerialPortByte(byte[] data)
        {
            string name = CommonUtil.GetAppSetting("serialPort");
            if (data == null || string.IsNullOrEmpty(name))
            {
                return;
            }
            try
            {
                // The setting is read on every call, so renaming the port makes the next send
                // dispose the old object and create a new one at 9600 baud, with other settings
                // left at SerialPort defaults.
                if (_port == null || _port.PortName != name)
                {
                    if (_port != null)
                    {
                        _port.Dispose();
                    }
                    _port = new System.IO.Ports.SerialPort(name, 9600);
                }
                // A port that is closed is reopened on the next send. Any exception from creating,
                // opening or writing is caught, and that frame is simply not sent.
                if (!_port.IsOpen)
                {
                    _port.Open();
                }
                _port.Write(data, 0, data.Length);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 显示屏的一帧，与鼠标相同的帧格式：AA LEN HCHK CMD 数据 XOR 55，数据是四个小端 16 位数
        /// </summary>
        public static byte[] GetPinCode(int cmd, int value1, int value2, int value3, int value4)
        {
            int[] values = { value1, value2, value3, value4 };
            // The frame is 4 header bytes, 8 data bytes, a checksum and an end byte, 14 bytes in
            // all. frame[1] is 9, the data bytes plus the command byte, and frame[2] is 0xAA + 9 =
            // 0xB3.
            byte[] frame = new byte[4 + values.Length * 2 + 2];
            frame[0] = 0xAA;
            frame[1] = (byte)(values.Length * 2 + 1);
            frame[2] = (byte)(0xAA + frame[1]);
            frame[3] = (byte)cmd;
            for (int i = 0; i < values.Length; i++)
            {
                // The low byte comes first and only the low 16 bits are kept, so 300 (0x012C)
                // becomes 2C 01.
                frame[4 + i * 2] = (byte)values[i];
                frame[5 + i * 2] = (byte)(values[i] >> 8);
            }
            // frame[12] starts at 0 and becomes the XOR of bytes 0 to 11. With cmd 1 and all
            // values 0 this is AA^09^B3^01 = 0x11.
            for (int i = 0; i < frame.Length - 2; i++)
            {
                frame[frame.Length - 2] ^= frame[i];
            }
            frame[frame.Length - 1] = 0x55;
            return frame;
        }
    }
}

/*
 * Adds static members to the LED setting form: two fixed byte tables and a LedChanged flag that
 * starts false.
 */
using System.Resources;
using System.Windows.Forms;
using HID_COM;

namespace DeviceManage
{
    /// <summary>
    /// 键盘操作 - LED灯设置主界面类
    /// </summary>
    public partial class LEDSettingTKM600 : FormBase
    {
        public static byte[] m_ArroundLedValue = new byte[] { 0xa1, 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26 };
        public static byte[] m_KeyCapLedValue = new byte[] { 0x81, 0x82, 0x01, 0x02, 0x03, 0x04, 0x07, 0x08, 0x0a, 0x0b, 0x09 };
        /// <summary>
        /// Because the flag is static, a change made through one form instance is seen by every
        /// other instance.
        /// </summary>
        public static bool LedChanged = false;
    }
}

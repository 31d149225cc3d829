using System;

namespace DeviceManage
{
    /// <summary>
    /// 鼠标物理键的映射类型
    /// </summary>
    public enum RemapType
    {
        MouseKey = 0,
        BoardKey = 1,
        MediaKey = 2,
        TableValid = 3,
    }

    /// <summary>
    /// 一个物理键的映射信息；各键值为下标：mouseKey/mediaKey 为 usageTab 的下标，baseKey 为虚拟键码，
    /// modiKey 为 Keys 修饰位右移 16 位
    /// </summary>
    public class RemapInfo
    {
        public int type;
        public int mouseKey;
        public int baseKey;
        public int modiKey;
        public int mediaKey;
    }

    /// <summary>
    /// 一条宏记录：按下/松开（键与修饰键）或延时（毫秒）；Tail 及以上的操作码表示宏结束
    /// </summary>
    public class MacroRecord
    {
        public const int Press = 0;
        public const int Release = 1;
        public const int Delay = 2;
        public const int OpValids = 3;
        public const byte Tail = 3;

        public int op;
        public int baseKey;
        public int modiKey;
        public int time;
    }

    /// <summary>
    /// 一个物理键的宏文件，最多 256 条记录
    /// </summary>
    public class MacroFile
    {
        public MacroRecord[] recordGroup = new MacroRecord[256];
        public int recordNum;
    }

    /// <summary>
    /// 鼠标按键的 HID 按键位，下标 0 为无
    /// </summary>
    public static class VirtualMouseKey
    {
        public static int[] usageTab = { 0x00, 0x01, 0x02, 0x04, 0x08, 0x10 };

        public static int usageToIndex(int usage)
        {
            return UsageIndex.Of(usageTab, usage);
        }
    }

    /// <summary>
    /// 多媒体键的 HID 用法码（Consumer 页），下标 0 为无
    /// </summary>
    public static class VirtualMediaKey
    {
        // 无, 播放/暂停, 停止, 下一首, 上一首, 静音, 音量+, 音量-
        public static int[] usageTab = { 0x00, 0xCD, 0xB7, 0xB5, 0xB6, 0xE2, 0xE9, 0xEA };

        public static int usageToIndex(int usage)
        {
            return UsageIndex.Of(usageTab, usage);
        }
    }

    /// <summary>
    /// 键盘键：下标为 Windows 虚拟键码，值为 HID 键盘用法码，0 为无
    /// </summary>
    public static class VirtualBoardKey
    {
        public static int[] usageTab = new int[256];

        static VirtualBoardKey()
        {
            for (int i = 0; i < 26; i++) usageTab[0x41 + i] = 0x04 + i;     // A..Z
            for (int i = 0; i < 9; i++) usageTab[0x31 + i] = 0x1E + i;      // 1..9
            usageTab[0x30] = 0x27;                                          // 0
            for (int i = 0; i < 12; i++) usageTab[0x70 + i] = 0x3A + i;     // F1..F12
            for (int i = 0; i < 9; i++) usageTab[0x61 + i] = 0x59 + i;      // NumPad1..9
            usageTab[0x60] = 0x62;                                          // NumPad0
            int[] pairs =
            {
                0x0D, 0x28, 0x1B, 0x29, 0x08, 0x2A, 0x09, 0x2B, 0x20, 0x2C,  // Enter Esc Back Tab Space
                0xBD, 0x2D, 0xBB, 0x2E, 0xDB, 0x2F, 0xDD, 0x30, 0xDC, 0x31,  // - = [ ] \
                0xBA, 0x33, 0xDE, 0x34, 0xC0, 0x35, 0xBC, 0x36, 0xBE, 0x37,  // ; ' ` , .
                0xBF, 0x38, 0x14, 0x39, 0x2C, 0x46, 0x91, 0x47, 0x13, 0x48,  // / CapsLock PrintScreen Scroll Pause
                0x2D, 0x49, 0x24, 0x4A, 0x21, 0x4B, 0x2E, 0x4C, 0x23, 0x4D,  // Insert Home PageUp Delete End
                0x22, 0x4E, 0x27, 0x4F, 0x25, 0x50, 0x28, 0x51, 0x26, 0x52,  // PageDown Right Left Down Up
                0x90, 0x53, 0x6F, 0x54, 0x6A, 0x55, 0x6D, 0x56, 0x6B, 0x57,  // NumLock / * - +
                0x6E, 0x63, 0x5D, 0x65,                                      // Decimal Apps
                0xA2, 0xE0, 0xA0, 0xE1, 0xA4, 0xE2, 0x5B, 0xE3,              // LCtrl LShift LAlt LWin
                0xA3, 0xE4, 0xA1, 0xE5, 0xA5, 0xE6, 0x5C, 0xE7,              // RCtrl RShift RAlt RWin
            };
            for (int i = 0; i < pairs.Length; i += 2) usageTab[pairs[i]] = pairs[i + 1];
        }

        public static int usageToIndex(int usage)
        {
            return UsageIndex.Of(usageTab, usage);
        }
    }

    internal static class UsageIndex
    {
        /// <summary>
        /// 用法码在表中的下标，表中没有时为 0（无）
        /// </summary>
        public static int Of(int[] tab, int usage)
        {
            if (usage == 0) return 0;
            int index = Array.IndexOf(tab, usage);
            return index < 0 ? 0 : index;
        }
    }

    /// <summary>
    /// HEX 文件中的一行记录
    /// </summary>
    public class HexLineData
    {
        public byte paraNum;
        public ushort addr;
        public byte type;
        public byte[] para = new byte[32];
    }

    /// <summary>
    /// 字符串与数值转换
    /// </summary>
    public static class ValStr
    {
        /// <summary>
        /// 把 "FF8000" 这样的十六进制串逐两位转成字节写入 buf，返回字节数；串不是偶数位的十六进制
        /// 或超出 maxLen 时返回 -1
        /// </summary>
        public static int hexStrToByteValArray(string hex, byte[] buf, int maxLen)
        {
            if (hex == null || hex.Length % 2 != 0 || hex.Length / 2 > maxLen) return -1;
            for (int i = 0; i < hex.Length / 2; i++)
            {
                int hi = Uri.IsHexDigit(hex[2 * i]) ? Uri.FromHex(hex[2 * i]) : -1;
                int lo = Uri.IsHexDigit(hex[2 * i + 1]) ? Uri.FromHex(hex[2 * i + 1]) : -1;
                if (hi < 0 || lo < 0) return -1;
                buf[i] = (byte)(hi * 16 + lo);
            }
            return hex.Length / 2;
        }
    }
}

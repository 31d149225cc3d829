using System;
using System.Runtime.InteropServices;

namespace sendkey
{
    /// <summary>
    /// user32 的鼠标模拟和虚拟键码转换
    /// </summary>
    public static class key
    {
        /// <summary>
        /// mouse_event 的动作；改键和宏两处分别用大写和小写的名字
        /// </summary>
        [Flags]
        public enum mouseeventflag : uint
        {
            /// <summary>
            /// Each lowercase name is an alias with the same value as the uppercase one. The flags
            /// combine, e.g. LEFTDOWN | LEFTUP = 0x0006 presses and releases in one call.
            /// </summary>
            LEFTDOWN = 0x0002, leftdown = LEFTDOWN,
            LEFTUP = 0x0004, leftup = LEFTUP,
            RIGHTDOWN = 0x0008, rightdown = RIGHTDOWN,
            RIGHTUP = 0x0010, rightup = RIGHTUP,
            middledown = 0x0020,
            middleup = 0x0040,
            XDOWN = 0x0080, xdown = XDOWN,
            XUP = 0x0100, xup = XUP
        }

        /// <summary>
        /// No move or absolute flag is defined here, so dx and dy go unused with these flags.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void mouse_event(mouseeventflag dwFlags, int dx, int dy, int dwData, UIntPtr dwExtraInfo);

        /// <summary>
        /// uMapType 0：虚拟键码转扫描码
        /// </summary>
        [DllImport("user32.dll")]
        public static extern byte MapVirtualKey(uint uCode, uint uMapType);
    }
}

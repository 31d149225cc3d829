using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KeyboardHook;

namespace DeviceManage.HookEngine
{
    /// <summary>
    /// 全局键盘、鼠标钩子（WH_KEYBOARD_LL、WH_MOUSE_LL）。事件在调用 Start 的界面线程上触发。
    /// </summary>
    public class GlobalHook
    {
        private const int WH_KEYBOARD_LL = 13;
        private const int WH_MOUSE_LL = 14;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_MOUSEMOVE = 0x200;
        /// <summary>
        /// Injected input carries these flag bits (0x10 in KBDLLHOOKSTRUCT.flags, 0x01 in
        /// MSLLHOOKSTRUCT.flags), and such input is passed on without calling KeyboardChange or
        /// MouseChange.
        /// </summary>
        private const int LLKHF_INJECTED = 0x10;
        private const int LLMHF_INJECTED = 0x01;

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        // 钩子安装期间委托必须一直被引用
        private readonly HookProc _keyboardProc;
        private readonly HookProc _mouseProc;
        private IntPtr _keyboardHook = IntPtr.Zero;
        private IntPtr _mouseHook = IntPtr.Zero;
        private Control _invoker;

        /// <summary>
        /// 按键按下，Flags 同时是这个键的 KBDLLHOOKSTRUCT.flags
        /// </summary>
        public event KeyEventHandler KeyDown;
        /// <summary>
        /// 按键松开
        /// </summary>
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseUpdateEventHandler MouseMove;

        /// <summary>
        /// 改键：在钩子线程上对每个非模拟的按键/鼠标键调用，动作 0 按下、2 松开；返回 true 时吞掉这次输入
        /// </summary>
        public Func<Keys, int, bool> KeyboardChange;
        public Func<MouseButtons, int, bool> MouseChange;

        /// <summary>
        /// 最近一次 KeyDown 的键的标志（LLKHF_EXTENDED = 1 区分小键盘回车等扩展键）
        /// </summary>
        public int Flags { get; private set; }

        public GlobalHook()
        {
            // Created once here, so a Start after Stop reuses the same referenced delegates.
            _keyboardProc = KeyboardProc;
            _mouseProc = MouseProc;
        }

        public bool HookStarted()
        {
            return _keyboardHook != IntPtr.Zero;
        }

        public void Start()
        {
            // The hidden control's handle belongs to the calling thread, so BeginInvoke raises
            // events there; a Start from another thread replaces it and moves events to that
            // thread.
            if (_invoker == null || _invoker.InvokeRequired)
            {
                _invoker = new Control();
                _invoker.CreateControl();
            }
            // A repeated Start may only move the invoker and never installs the hooks a second
            // time.
            if (HookStarted()) return;
            IntPtr hMod = Marshal.GetHINSTANCE(typeof(GlobalHook).Module);
            _keyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, _keyboardProc, hMod, 0);
            _mouseHook = SetWindowsHookEx(WH_MOUSE_LL, _mouseProc, hMod, 0);
        }

        public void Stop()
        {
            // Each handle is released only if set and then zeroed, so a second Stop does nothing.
            if (_keyboardHook != IntPtr.Zero) UnhookWindowsHookEx(_keyboardHook);
            if (_mouseHook != IntPtr.Zero) UnhookWindowsHookEx(_mouseHook);
            _keyboardHook = IntPtr.Zero;
            _mouseHook = IntPtr.Zero;
        }

        private void Raise(Action raise)
        {
            Control invoker = _invoker;
            // Events are posted rather than sent, so the hook thread never waits on handlers; they
            // are dropped while the invoker has no handle.
            if (invoker != null && invoker.IsHandleCreated) invoker.BeginInvoke(raise);
        }

        private IntPtr KeyboardProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                int msg = wParam.ToInt32();
                // KBDLLHOOKSTRUCT layout: vkCode at offset 0, scanCode at 4, flags at 8.
                Keys key = (Keys)Marshal.ReadInt32(lParam);
                int flags = Marshal.ReadInt32(lParam, 8);
                bool down = msg == WM_KEYDOWN || msg == WM_SYSKEYDOWN;
                if (down)
                {
                    Raise(() =>
                    {
                        // Set inside the posted action, so Flags is updated on the event thread
                        // just before KeyDown handlers read it.
                        Flags = flags;
                        KeyDown?.Invoke(this, new KeyEventArgs(key));
                    });
                }
                else
                {
                    Raise(() => KeyUp?.Invoke(this, new KeyEventArgs(key)));
                }
                Func<Keys, int, bool> change = KeyboardChange;
                // Returning nonzero without CallNextHookEx keeps the key from later hooks and
                // applications; KeyDown and KeyUp were already posted even for a swallowed key.
                if ((flags & LLKHF_INJECTED) == 0 && change != null && change(key, down ? 0 : 2)) return (IntPtr)1;
            }
            return CallNextHookEx(_keyboardHook, nCode, wParam, lParam);
        }

        private IntPtr MouseProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                int msg = wParam.ToInt32();
                // MSLLHOOKSTRUCT layout: pt.x at 0, pt.y at 4, mouseData at 8, flags at 12;
                // coordinates are screen coordinates.
                int x = Marshal.ReadInt32(lParam), y = Marshal.ReadInt32(lParam, 4);
                int mouseData = Marshal.ReadInt32(lParam, 8), flags = Marshal.ReadInt32(lParam, 12);
                MouseButtons button = MouseButtons.None;
                switch (msg)
                {
                    case 0x201: case 0x202: button = MouseButtons.Left; break;
                    case 0x204: case 0x205: button = MouseButtons.Right; break;
                    case 0x207: case 0x208: button = MouseButtons.Middle; break;
                    // For X buttons the high word of mouseData is the button number, e.g.
                    // 0x00010000 >> 16 = 1 gives XButton1.
                    case 0x20B: case 0x20C: button = (mouseData >> 16) == 1 ? MouseButtons.XButton1 : MouseButtons.XButton2; break;
                }
                // Moves are posted only while someone subscribes; moves and wheel messages never
                // reach MouseChange.
                if (msg == WM_MOUSEMOVE && MouseMove != null)
                {
                    Raise(() => MouseMove?.Invoke(x, y));
                }
                else if (button != MouseButtons.None)
                {
                    bool down = msg == 0x201 || msg == 0x204 || msg == 0x207 || msg == 0x20B;
                    Raise(() => (down ? MouseDown : MouseUp)?.Invoke(this, new MouseEventArgs(button, 1, x, y, 0)));
                    Func<MouseButtons, int, bool> change = MouseChange;
                    if ((flags & LLMHF_INJECTED) == 0 && change != null && change(button, down ? 0 : 2)) return (IntPtr)1;
                }
            }
            return CallNextHookEx(_mouseHook, nCode, wParam, lParam);
        }
    }
}

/*
 * Declares Windows app-bar message, notification and edge codes, numbered from zero like the
 * shell's constants, and the APPBARDATA record they travel in. It also declares keyboard-area and
 * game-mode codes numbered from one.
 */
using System;
using DeviceManage;
using SkinForm;

namespace DeviceManage
{
    public enum ABMsg
    {
        ABM_NEW,

        ABM_REMOVE,

        ABM_QUERYPOS,

        ABM_SETPOS,

        ABM_GETSTATE,

        ABM_GETTASKBARPOS,

        ABM_ACTIVATE,

        ABM_GETAUTOHIDEBAR,

        ABM_SETAUTOHIDEBAR,

        ABM_WINDOWPOSCHANGED,

        ABM_SETSTATE
    }

    public enum ABNotify
    {
        ABN_STATECHANGE,

        ABN_POSCHANGED,

        ABN_FULLSCREENAPP,

        ABN_WINDOWARRANGE
    }

    public enum ABEdge
    {
        ABE_LEFT,

        ABE_TOP,

        ABE_RIGHT,

        ABE_BOTTOM
    }

    /// <summary>
    /// The fields follow the Win32 APPBARDATA order; SHAppBarMessage expects cbSize to hold this
    /// struct's marshalled size.
    /// </summary>
    public struct APPBARDATA
    {
        public int cbSize;

        public IntPtr hWnd;

        public int uCallbackMessage;

        public int uEdge;

        public RECT rc;

        public IntPtr lParam;
    }

    public enum KeyArea
    {
        Main = 1,

        Editor,

        Function,

        NumberPad
    }

    public enum GameModeEnum
    {
        RTS = 1,

        MOBA,

        FPS,

        其它
    }
}

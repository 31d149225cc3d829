/*
 * Holds one macro-related input event as four independently settable values: a macro object kind,
 * a Windows Forms key, a raw wParam and a mouse delta.
 */
using DeviceManage;
using System.Windows.Forms;

namespace KeyboardHook
{
    public class MacroEventArgs
    {
        private MacroObjectEnum _macroObject;
        private Keys _key;
        private int _wparam;
        /// <summary>
        /// Kept as a 16-bit signed value; with no constructor, a new instance starts at zero here
        /// and Keys.None for Key.
        /// </summary>
        private short _mouseDelta;

        public MacroObjectEnum MacroObject { get => _macroObject; set => _macroObject = value; }
        public Keys Key { get => _key; set => _key = value; }
        public int wParam { get => _wparam; set => _wparam = value; }
        public short MouseDelta { get => _mouseDelta; set => _mouseDelta = value; }
    }
}

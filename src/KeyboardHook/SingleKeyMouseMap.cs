/*
 * Describes what a single key or mouse input is remapped to: a function type, plus mouse,
 * keyboard, Windows and macro action fields and Ctrl, Alt and Shift modifier flags. Instances are
 * filled either by property setters after the parameterless constructor, or in one step by the
 * full constructor, which the shorter constructor delegates to. No property validates its value or
 * checks that the populated action field matches the function type.
 */
using DeviceManage;
using System;

namespace KeyboardHook
{
    public class SingleKeyMouseMap
    {

        private KeyChangeFuncTypeEnum _FuncType;
        private MouseFuncEnum _MouseFunc;
        private KeyboardFuncEnum _KeyboardFunc;
        private WindowsFuncEnum _WindowsFunc;
        private Macro _macro;
        private bool _Ctrl;
        private bool _Alt;
        private bool _Shift;

        public KeyChangeFuncTypeEnum FuncType
        {
            get { return _FuncType; }
            set { _FuncType = value; }
        }
        public MouseFuncEnum MouseFunc
        {
            get { return _MouseFunc; }
            set { _MouseFunc = value; }
        }
        public KeyboardFuncEnum KeyboardFunc
        {
            get { return _KeyboardFunc; }
            set { _KeyboardFunc = value; }
        }

        public WindowsFuncEnum WindowsFunc { get => _WindowsFunc; set => _WindowsFunc = value; }

        public Macro MacroObject
        {
            get { return _macro; }
            set { _macro = value; }
        }

        public bool Ctrl
        {
            get { return _Ctrl; }
            set { _Ctrl = value; }
        }

        public bool Alt
        {
            get { return _Alt; }
            set { _Alt = value; }
        }

        public bool Shift
        {
            get { return _Shift; }
            set { _Shift = value; }
        }

        /// <summary>
        /// Unlike the other members, Action has no explicit backing field and no constructor sets
        /// it, so it stays 0 unless assigned.
        /// </summary>
        public int Action { get; set; }

        /// <summary>
        /// Leaves every enum field at its zero value, the macro null and all three modifiers false
        /// until the setters are used.
        /// </summary>
        public SingleKeyMouseMap() { }

        public SingleKeyMouseMap(KeyChangeFuncTypeEnum funcType, MouseFuncEnum mouseFunc, KeyboardFuncEnum keyFunc, WindowsFuncEnum windowsFunc, Macro macroObject, bool bCtrl, bool bAlt, bool bShift)
        {
            _FuncType = funcType;
            _MouseFunc = mouseFunc;
            _KeyboardFunc = keyFunc;
            _WindowsFunc = windowsFunc;
            _macro = macroObject;
            _Ctrl = bCtrl;
            _Alt = bAlt;
            _Shift = bShift;
        }

        /// <summary>
        /// Chains to the full constructor with false for Ctrl, Alt and Shift, so a mapping built
        /// here carries no modifier keys.
        /// </summary>
        public SingleKeyMouseMap(KeyChangeFuncTypeEnum funcType, MouseFuncEnum mouseFunc, KeyboardFuncEnum keyFunc, WindowsFuncEnum windowsFunc, Macro macroObject)
            : this(funcType, mouseFunc, keyFunc, windowsFunc, macroObject, false, false, false) { }
    }
}

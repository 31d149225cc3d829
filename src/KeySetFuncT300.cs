/*
 * Holds the settings for one key as a mutable record: a name, a KeyArea, a HID_COM.KeyFunctionT300
 * value, one field for each HID_COM function type, and a macro name and number. Every property
 * reads or writes its backing field directly, with no checks. Callers may set fields in any order,
 * and nothing in the class ties one field to another.
 */
namespace DeviceManage
{
    public class KeySetFuncT300
    {
        private string _keyName;

        private KeyArea _keyArea;

        /// <summary>
        /// _setFunc is the only field given an explicit start value,
        /// HID_COM.KeyFunctionT300.Default; the others begin at their type's default, so the
        /// strings start as null and _macroNumber starts at 0.
        /// </summary>
        private HID_COM.KeyFunctionT300 _setFunc = HID_COM.KeyFunctionT300.Default;

        private HID_COM.KeyLocationT300 _reKeyLocation;

        private HID_COM.MouseFuncT300 _mouseFunc;

        private HID_COM.MediaFuncT300 _mediaFunc;

        private string _macroName;

        private int _macroNumber;

        private HID_COM.SystemFuncT300 _systemFunc;

        private HID_COM.HotkeyFuncT300 _hotkeyFunc;

        public string KeyName
        {
            get
            {
                return _keyName;
            }
            set
            {
                // The setter stores null or an empty string as given.
                _keyName = value;
            }
        }

        public KeyArea KeyArea
        {
            get
            {
                return _keyArea;
            }
            set
            {
                _keyArea = value;
            }
        }

        public HID_COM.KeyFunctionT300 SetFunc
        {
            get
            {
                return _setFunc;
            }
            set
            {
                _setFunc = value;
            }
        }

        public HID_COM.KeyLocationT300 ReKeyLocation
        {
            get
            {
                return _reKeyLocation;
            }
            set
            {
                _reKeyLocation = value;
            }
        }

        public HID_COM.MouseFuncT300 MouseFunc
        {
            get
            {
                return _mouseFunc;
            }
            set
            {
                _mouseFunc = value;
            }
        }

        public HID_COM.MediaFuncT300 MediaFunc
        {
            get
            {
                return _mediaFunc;
            }
            set
            {
                _mediaFunc = value;
            }
        }

        /// <summary>
        /// MacroName and MacroNumber are separate fields, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public string MacroName
        {
            get
            {
                return _macroName;
            }
            set
            {
                _macroName = value;
            }
        }

        public int MacroNumber
        {
            get
            {
                return _macroNumber;
            }
            set
            {
                // No range is enforced here; negative or repeated numbers are stored as they come.
                _macroNumber = value;
            }
        }

        public HID_COM.SystemFuncT300 SystemFunc
        {
            get
            {
                return _systemFunc;
            }
            set
            {
                _systemFunc = value;
            }
        }

        /// <summary>
        /// The property is spelled HotKeyFunc, while its field is _hotkeyFunc, so code outside the
        /// class must use the property's casing.
        /// </summary>
        public HID_COM.HotkeyFuncT300 HotKeyFunc
        {
            get
            {
                return _hotkeyFunc;
            }
            set
            {
                _hotkeyFunc = value;
            }
        }
    }
}

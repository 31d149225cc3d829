/*
 * Holds one KB600/TKM600 key's area, name, on-screen control, chosen function and that function's
 * parameters as plain settable properties.
 */
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 一个按键的功能设置（KB600/TKM600 键盘）：所在区域、名称、界面上的按键控件，以及当前功能和它的参数。
    /// 改变一种功能不会清除其他功能的参数。
    /// </summary>
    public class KeySetFunc
    {
        public KeyArea KeyArea { get; set; }

        public string KeyName { get; set; }

        public Control KeyControl { get; set; }

        /// <summary>
        /// New instances start as BtnDefault, so a key counts as unchanged until SetFunc is
        /// assigned.
        /// </summary>
        private FWBtnSetFunc _setFunc = FWBtnSetFunc.BtnDefault;

        public FWBtnSetFunc SetFunc
        {
            get { return _setFunc; }
            set { _setFunc = value; }
        }

        public KeyLocationEnum ReKeyLocation { get; set; }

        public FWMouseFunc MouseFunc { get; set; }

        public FWMediaFunc MediaFunc { get; set; }

        public string MacroName { get; set; }
    }
}

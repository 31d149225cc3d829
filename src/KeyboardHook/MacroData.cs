/*
 * Holds one macro step: the object acted on, the key, an action code and a delay. A copy
 * constructor duplicates all four values into a new instance.
 */
using System;
using System.Windows.Forms;

using DeviceManage;

namespace KeyboardHook
{
    public class MacroData
    {
        private MacroObjectEnum _macroObject; //实施对像
        private Keys _vkey; //动作下执行的键
        private int _action; //动作 按下、放开、按或放
        private double _delay; //延时时间

        public MacroObjectEnum MacroObject
        {
            get { return _macroObject; }
            set { _macroObject = value; }
        }

        public Keys VKey
        {
            get { return _vkey; }
            set { _vkey = value; }
        }

        public int Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public double Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }

        public MacroData()
        {

        }

        public MacroData(MacroObjectEnum macroObject, Keys vKey, int iAction, double dDelay)
        {
            _macroObject = macroObject;
            _vkey = vKey;
            _action = iAction;
            _delay = dDelay;
        }
        /// <summary>
        /// Copies each of the four values, so later edits to the copy leave md unchanged; a null md
        /// throws on the first property read.
        /// </summary>
        public MacroData(MacroData md)
        {
            _macroObject = md.MacroObject;
            _vkey = md.VKey;
            _action = md.Action;
            _delay = md.Delay;
        }

    }
}

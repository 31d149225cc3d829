/*
 * Builds a keyboard as a Windows Forms user control, with one PictureBox field per key covering
 * Esc, the function row, the number and letter rows, the modifiers, the arrows, the editing block
 * and the numeric keypad, plus a public panel. Callers reach the keys through GetKeyDictionary,
 * which maps KeyLocationEnum values to KeyControl objects. Callers can also subscribe to six
 * key-cap events for click, hover, mouse button and paint notifications.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class TKM600 : UserControl
    {
        /// <summary>
        /// Container for components that need disposing with the control; Windows Forms designer
        /// code conventionally fills it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each PictureBox below stands for one key cap, and its field name gives the key it draws.
        /// </summary>
        private PictureBox keyLWin;
        private PictureBox keyLCtrl;
        private PictureBox keyLAlt;
        private PictureBox keyRAlt;
        private PictureBox keyRWin;
        private PictureBox keyFn;
        private PictureBox keyRCtrl;
        private PictureBox keyEsc;
        private PictureBox keyF1;
        private PictureBox keyF2;
        private PictureBox keyF3;
        private PictureBox keyF4;
        private PictureBox keyF5;
        private PictureBox keyF6;
        private PictureBox keyF7;
        private PictureBox keyF8;
        private PictureBox keyF9;
        private PictureBox keyF10;
        private PictureBox keyF11;
        private PictureBox keyF12;
        private PictureBox keyPrintScreen;
        private PictureBox keyScroll;
        private PictureBox keyPause;
        private PictureBox keyBack;
        private PictureBox keyPlus;
        private PictureBox keyMinus;
        /// <summary>
        /// The keyD digits are fields separate from the keyN digits listed with the keypad keys, so
        /// the top-row digits and the keypad digits are distinct keys.
        /// </summary>
        private PictureBox keyD0;
        private PictureBox keyD9;
        private PictureBox keyD8;
        private PictureBox keyD7;
        private PictureBox keyD6;
        private PictureBox keyD5;
        private PictureBox keyD4;
        private PictureBox keyD3;
        private PictureBox keyD2;
        private PictureBox keyD1;
        private PictureBox keyTilde;
        private PictureBox keyPageUp;
        private PictureBox keyHome;
        private PictureBox keyInsert;
        private PictureBox keySubtract;
        private PictureBox keyMultiply;
        private PictureBox keyDivide;
        private PictureBox keyNumLock;
        private PictureBox keyPipe;
        private PictureBox keyCloseBrackets;
        private PictureBox keyOpenBrackets;
        private PictureBox keyP;
        private PictureBox keyO;
        private PictureBox keyI;
        private PictureBox keyU;
        private PictureBox keyY;
        private PictureBox keyT;
        private PictureBox keyR;
        private PictureBox keyE;
        private PictureBox keyW;
        private PictureBox keyQ;
        private PictureBox keyTab;
        private PictureBox keyN9;
        private PictureBox keyN8;
        private PictureBox keyN7;
        private PictureBox keyPageDown;
        private PictureBox keyEnd;
        private PictureBox keyDel;
        private PictureBox keyAdd;
        private PictureBox keyReturn;
        private PictureBox keyQuotes;
        private PictureBox keySemicolon;
        private PictureBox keyL;
        private PictureBox keyK;
        private PictureBox keyJ;
        private PictureBox keyH;
        private PictureBox keyG;
        private PictureBox keyF;
        private PictureBox keyD;
        private PictureBox keyS;
        private PictureBox keyA;
        private PictureBox keyCapsLock;
        private PictureBox keyN3;
        private PictureBox keyN2;
        private PictureBox keyN1;
        private PictureBox keyN6;
        private PictureBox keyN5;
        private PictureBox keyN4;
        private PictureBox keyEnter;
        private PictureBox keyDecimal;
        private PictureBox keyN0;
        private PictureBox keyRight;
        private PictureBox keyDown;
        private PictureBox keyLeft;
        private PictureBox keyUp;
        private PictureBox keyRShift;
        private PictureBox keyQuestion;
        private PictureBox keyPeriod;
        private PictureBox keyComma;
        private PictureBox keyM;
        private PictureBox keyN;
        private PictureBox keyB;
        private PictureBox keyV;
        private PictureBox keyC;
        private PictureBox keyX;
        private PictureBox keyZ;
        private PictureBox keyLShift;
        private PictureBox keySpace;
        /// <summary>
        /// Public, unlike the key fields, so code outside the control can reach this panel
        /// directly.
        /// </summary>
        public Panel panelView;

        #region 按键字典

        /// <summary>
        /// 获取所有按键控件，通过KeyLocation键 
        /// </summary>
        /// <returns></returns>
        public Dictionary<KeyLocationEnum, KeyControl> GetKeyDictionary()
        {
            // Returns the dictionary object itself, not a copy, so any change a caller makes to it
            // also changes the map this control holds.
            return _dicKeyObject;
        }
        #endregion

        /// <summary>
        /// Click, enter and leave use plain EventHandler, so their handlers get no mouse position
        /// or button data.
        /// </summary>
        public event EventHandler KeyCapClickEvent;
        public event EventHandler KeyCapMouseEnterEvent;
        public event EventHandler KeyCapMouseLeaveEvent;
        /// <summary>
        /// Down and up use MouseEventHandler, so their handlers receive MouseEventArgs with the
        /// button and position.
        /// </summary>
        public event MouseEventHandler KeyCapMouseDownEvent;
        public event MouseEventHandler KeyCapMouseUpEvent;
        /// <summary>
        /// Uses PaintEventHandler, so handlers receive PaintEventArgs carrying the Graphics to draw
        /// a key cap with.
        /// </summary>
        public event PaintEventHandler KeyCapPaintEvent;
    }
}

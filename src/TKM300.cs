/*
 * Declares one part of a user control for a full keyboard layout. It holds one PictureBox field
 * per key cap and a public view panel. It declares events for key cap clicks, mouse enter and
 * leave, mouse down and up, and painting, which subscribers can handle. GetKeyDictionary is how
 * outside code reaches the individual key objects: it hands out the control's map from
 * KeyLocationT300 positions to KeyControlTKM300 instances.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using HID_COM;

namespace DeviceManage
{
    /// <summary>
    /// TKM300 键盘设备控件类 - 104键全尺寸机械键盘
    /// 用于显示和管理全键盘设备的交互界面，提供完整的按键布局和操作功能
    /// </summary>
    public partial class TKM300 : UserControl
    {
        /// <summary>
        /// Container field for components tied to this control; it stays null until something
        /// assigns it.
        /// </summary>
        private IContainer components;

        #region 按键控件
        /// <summary>
        /// Each field below holds exactly one key cap image, so adding or removing a key means
        /// adding or removing a field here as well as wherever the layout builds the key map.
        /// </summary>
        private PictureBox keyLWin;
        private PictureBox keyLCtrl;
        private PictureBox keyLAlt;
        private PictureBox keyRAlt;
        private PictureBox keyRWin;
        /// <summary>
        /// Fn sits among the modifier fields, next to both Win and both Ctrl caps.
        /// </summary>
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
        /// The D-prefixed digit fields form one set and the N-prefixed digit fields further down
        /// form another, so an edit to one digit key must target the correct prefix.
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
        /// <summary>
        /// keyReturn is a separate field from keyEnter further down, so changes to one of them
        /// leave the other untouched.
        /// </summary>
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
        /// <summary>
        /// Distinct from keyReturn above; code that handles both keys must reference both fields.
        /// </summary>
        private PictureBox keyEnter;
        private PictureBox keyDecimal;
        private PictureBox keyN0;
        private PictureBox keyRight;
        private PictureBox keyDown;
        private PictureBox keyLeft;
        private PictureBox keyUp;
        /// <summary>
        /// Right and left Shift are separate fields, so each side can be addressed on its own.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Public field rather than a property, so any outside code can replace or move this panel
        /// directly without the control being told.
        /// </summary>
        public Panel panelView;

        /// <summary>
        /// 获取按键位置与按键控件对象的映射表
        /// </summary>
        /// <returns>按键位置到按键控件对象的映射</returns>
        public Dictionary<HID_COM.KeyLocationT300, KeyControlTKM300> GetKeyDictionary()
        {

            // Returns the control's own dictionary reference, not a copy, so a caller that adds,
            // removes or replaces entries changes the map the control itself uses. If the field
            // has not been assigned yet, callers receive null.
            return _dicKeyObject;
        }

        #region 事件参数定义

        /// <summary>按键点击事件：用户完成单击按键操作时触发</summary>
        public event EventHandler KeyCapClickEvent;

        /// <summary>按键鼠标移入事件：鼠标进入按键区域时触发</summary>
        public event EventHandler KeyCapMouseEnterEvent;

        /// <summary>按键鼠标移出事件：鼠标离开按键区域时触发</summary>
        public event EventHandler KeyCapMouseLeaveEvent;

        /// <summary>按键鼠标按下事件：用户按下鼠标按键时触发</summary>
        public event MouseEventHandler KeyCapMouseDownEvent;

        /// <summary>按键鼠标抬起事件：用户释放鼠标按键时触发</summary>
        public event MouseEventHandler KeyCapMouseUpEvent;

        /// <summary>按键绘制事件：按键需要重绘时触发</summary>
        public event PaintEventHandler KeyCapPaintEvent;

        #endregion
    }
}

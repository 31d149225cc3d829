/*
 * Builds the keyboard map for the TKM600 user control. The constructor first turns on
 * double-buffered user painting and records the starting size. It then registers one KeyControl
 * descriptor per on-screen key in _dicKeyObject, keyed by KeyLocationEnum. Each descriptor pairs a
 * key control with a grid cell (X is the row 0–5, Y a column 0–20), a display label, a GroupNumber
 * and up to four neighbour links: PreKey/NextKey within the row and UpKey/DownKey to the adjacent
 * rows. A caller can therefore step from one key to another by dictionary lookup. The selection
 * dictionary and the pick-order list start empty here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class TKM600 : UserControl
    {
        /// <summary>
        /// 所有按键控件管理,按键位置为key
        /// </summary>
        private Dictionary<KeyLocationEnum, KeyControl> _dicKeyObject = new Dictionary<KeyLocationEnum, KeyControl>();
        /// <summary>
        /// 所有被选中的按键,key为代码ID,value为按键控件
        /// </summary>
        private Dictionary<KeyLocationEnum, KeyControl> _dicKeyChecked = new Dictionary<KeyLocationEnum, KeyControl>();
        /// <summary>
        /// 记录单连键选中的先后
        /// </summary>
        private SortedList<int, KeyLocationEnum> _clickCount_Key = new SortedList<int, KeyLocationEnum>();

        /// <summary>
        /// The steps run in a fixed order: designer setup, then paint styles, then size capture,
        /// then the key table. The table reads the keyXxx fields at this point and stores whatever
        /// they hold, so it must come after InitializeComponent.
        /// </summary>
        public TKM600()
        {
            InitializeComponent();
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make WinForms let the
            // control paint itself, skip the separate background erase, and draw through an
            // off-screen buffer. Together they reduce flicker when many key controls repaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // ResizeRedraw invalidates the whole control on every resize, so painting is redone
            // for the new size rather than only for newly exposed areas.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Reapplies the style bits set above to the control so that they take effect now
            // rather than waiting for the handle to be recreated.
            this.UpdateStyles();
            // Captures Size as it stands right after InitializeComponent, before any parent layout
            // or resize has changed it.
            _layoutSize = Size;

            #region 按钮初始化

            // Every block below follows one pattern: create a fresh KeyControl, set X, Y,
            // GroupNumber, KeyName and KeyObject, set whichever neighbour links exist, then Add it
            // under its location. The new object at the start of each block matters because
            // keyAttr is reused; without it, several locations would share and overwrite one
            // descriptor.
            KeyControl keyAttr = new KeyControl();
            // X is the row index: 0 for this top row of Escape, F1–F12, PrintScreen, Scroll and
            // Pause, rising to 5 for the Ctrl/Win/Alt/Space row.
            keyAttr.X = 0;
            // Y is the column within the row, and columns are not filled contiguously. F1 starts
            // at Y = 2, so Y = 1 has no entry in row 0, while in row 1 that column holds D1.
            keyAttr.Y = 0;
            // GroupNumber is an explicit integer per key. Across all 104 entries no two share a
            // value, so it can tell any two descriptors apart.
            keyAttr.GroupNumber = 10;
            // A literal label is used where the enum member name would not read like the keycap.
            // Entries such as F1 use the enum's ToString(), which returns the member name, for
            // example "F1".
            keyAttr.KeyName = "ESC";
            keyAttr.KeyObject = keyEsc;
            // Escape has no PreKey because it opens its row. Each row's first entry (Escape,
            // Oemtilde, Tab, Capital, LShiftKey, LControlKey) likewise omits PreKey, and no entry
            // in this top row sets UpKey.
            keyAttr.NextKey = KeyLocationEnum.F1;
            // DownKey points into the row below, here to Oemtilde at (1,0), which points back with
            // UpKey = Escape. Following DownKey from Escape reaches Oemtilde, Tab, Capital,
            // LShiftKey and LControlKey in turn, and UpKey on each walks the same chain back.
            keyAttr.DownKey = KeyLocationEnum.Oemtilde;
            // The dictionary key is the location enum, not the label, so a lookup with
            // KeyLocationEnum.Escape returns this descriptor, and through KeyObject the keyEsc
            // control.
            _dicKeyObject.Add(KeyLocationEnum.Escape, keyAttr);


            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 2;
            keyAttr.GroupNumber = 19;
            keyAttr.KeyName = KeyLocationEnum.F1.ToString();
            keyAttr.KeyObject = keyF1;
            // PreKey and NextKey link neighbours within one row. F1 and Escape point at each
            // other, and the same mutual pairing holds along the whole function-key row.
            keyAttr.PreKey = KeyLocationEnum.Escape;
            keyAttr.NextKey = KeyLocationEnum.F2;
            // F1 sits at Y = 2, and its DownKey is D2, the row-1 entry that is also at Y = 2, not
            // D1 at Y = 1. The function keys map down by matching column, so F9 (Y 10) goes to D0
            // (Y 10) and F12 (Y 13) goes to Back (Y 13).
            keyAttr.DownKey = KeyLocationEnum.D2;
            _dicKeyObject.Add(KeyLocationEnum.F1, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 3;
            keyAttr.GroupNumber = 28;
            keyAttr.KeyName = KeyLocationEnum.F2.ToString();
            keyAttr.KeyObject = keyF2;
            keyAttr.PreKey = KeyLocationEnum.F1;
            keyAttr.NextKey = KeyLocationEnum.F3;
            keyAttr.DownKey = KeyLocationEnum.D3;
            _dicKeyObject.Add(KeyLocationEnum.F2, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 4;
            keyAttr.GroupNumber = 34;
            keyAttr.KeyName = KeyLocationEnum.F3.ToString();
            keyAttr.KeyObject = keyF3;
            keyAttr.PreKey = KeyLocationEnum.F2;
            keyAttr.NextKey = KeyLocationEnum.F4;
            keyAttr.DownKey = KeyLocationEnum.D4;
            _dicKeyObject.Add(KeyLocationEnum.F3, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 5;
            keyAttr.GroupNumber = 37;
            keyAttr.KeyName = KeyLocationEnum.F4.ToString();
            keyAttr.KeyObject = keyF4;
            keyAttr.PreKey = KeyLocationEnum.F3;
            keyAttr.NextKey = KeyLocationEnum.F5;
            keyAttr.DownKey = KeyLocationEnum.D5;
            _dicKeyObject.Add(KeyLocationEnum.F4, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 6;
            keyAttr.GroupNumber = 46;
            keyAttr.KeyName = KeyLocationEnum.F5.ToString();
            keyAttr.KeyObject = keyF5;
            keyAttr.PreKey = KeyLocationEnum.F4;
            keyAttr.NextKey = KeyLocationEnum.F6;
            keyAttr.DownKey = KeyLocationEnum.D6;
            _dicKeyObject.Add(KeyLocationEnum.F5, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 7;
            keyAttr.GroupNumber = 55;
            keyAttr.KeyName = KeyLocationEnum.F6.ToString();
            keyAttr.KeyObject = keyF6;
            keyAttr.PreKey = KeyLocationEnum.F5;
            keyAttr.NextKey = KeyLocationEnum.F7;
            keyAttr.DownKey = KeyLocationEnum.D7;
            _dicKeyObject.Add(KeyLocationEnum.F6, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 8;
            keyAttr.GroupNumber = 60;
            keyAttr.KeyName = KeyLocationEnum.F7.ToString();
            keyAttr.KeyObject = keyF7;
            keyAttr.PreKey = KeyLocationEnum.F6;
            keyAttr.NextKey = KeyLocationEnum.F8;
            keyAttr.DownKey = KeyLocationEnum.D8;
            _dicKeyObject.Add(KeyLocationEnum.F7, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 9;
            keyAttr.GroupNumber = 64;
            keyAttr.KeyName = KeyLocationEnum.F8.ToString();
            keyAttr.KeyObject = keyF8;
            keyAttr.PreKey = KeyLocationEnum.F7;
            keyAttr.NextKey = KeyLocationEnum.F9;
            keyAttr.DownKey = KeyLocationEnum.D9;
            _dicKeyObject.Add(KeyLocationEnum.F8, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 10;
            keyAttr.GroupNumber = 70;
            keyAttr.KeyName = KeyLocationEnum.F9.ToString();
            keyAttr.KeyObject = keyF9;
            keyAttr.PreKey = KeyLocationEnum.F8;
            keyAttr.NextKey = KeyLocationEnum.F10;
            keyAttr.DownKey = KeyLocationEnum.D0;
            _dicKeyObject.Add(KeyLocationEnum.F9, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 11;
            // GroupNumber does not rise along the row: F10 gets 84 while F11 gets 82, so nothing
            // should assume it increases with Y.
            keyAttr.GroupNumber = 84;
            keyAttr.KeyName = KeyLocationEnum.F10.ToString();
            keyAttr.KeyObject = keyF10;
            keyAttr.PreKey = KeyLocationEnum.F9;
            keyAttr.NextKey = KeyLocationEnum.F11;
            keyAttr.DownKey = KeyLocationEnum.OemMinus;
            _dicKeyObject.Add(KeyLocationEnum.F10, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 12;
            keyAttr.GroupNumber = 82;
            keyAttr.KeyName = KeyLocationEnum.F11.ToString();
            keyAttr.KeyObject = keyF11;
            keyAttr.PreKey = KeyLocationEnum.F10;
            keyAttr.NextKey = KeyLocationEnum.F12;
            keyAttr.DownKey = KeyLocationEnum.Oemplus;
            _dicKeyObject.Add(KeyLocationEnum.F11, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 13;
            keyAttr.GroupNumber = 91;
            keyAttr.KeyName = KeyLocationEnum.F12.ToString();
            keyAttr.KeyObject = keyF12;
            keyAttr.PreKey = KeyLocationEnum.F11;
            // F12's NextKey continues into PrintScreen at Y = 14, so stepping right with NextKey
            // crosses from the function keys into the PrintScreen/Scroll/Pause group without a
            // break.
            keyAttr.NextKey = KeyLocationEnum.PrintScreen;
            keyAttr.DownKey = KeyLocationEnum.Back;
            _dicKeyObject.Add(KeyLocationEnum.F12, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 14;
            keyAttr.GroupNumber = 100;
            // PrintScreen, Scroll and Pause use abbreviated literal labels. Their DownKey links go
            // to Insert, Home and PageUp, which have the same Y values, 14, 15 and 16, in row 1.
            keyAttr.KeyName = "PRT SC";
            keyAttr.KeyObject = keyPrintScreen;
            keyAttr.PreKey = KeyLocationEnum.F12;
            keyAttr.NextKey = KeyLocationEnum.Scroll;
            keyAttr.DownKey = KeyLocationEnum.Insert;
            _dicKeyObject.Add(KeyLocationEnum.PrintScreen, keyAttr);


            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 15;
            keyAttr.GroupNumber = 103;
            keyAttr.KeyName = "SCR LK";
            keyAttr.KeyObject = keyScroll;
            keyAttr.PreKey = KeyLocationEnum.PrintScreen;
            keyAttr.NextKey = KeyLocationEnum.Pause;
            keyAttr.DownKey = KeyLocationEnum.Home;
            _dicKeyObject.Add(KeyLocationEnum.Scroll, keyAttr);


            keyAttr = new KeyControl();
            keyAttr.X = 0;
            keyAttr.Y = 16;
            keyAttr.GroupNumber = 109;
            keyAttr.KeyName = "PAU BRK";
            keyAttr.KeyObject = keyPause;
            keyAttr.PreKey = KeyLocationEnum.Scroll;
            keyAttr.DownKey = KeyLocationEnum.PageUp;
            // Pause is the last entry of row 0 and sets no NextKey. The last entry of each later
            // row (Subtract, Add, NumPad6, NumPadEnter, Decimal) likewise has none.
            _dicKeyObject.Add(KeyLocationEnum.Pause, keyAttr);


            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 0;
            keyAttr.GroupNumber = 11;
            keyAttr.KeyName = "`~";
            keyAttr.KeyObject = keyTilde;
            keyAttr.NextKey = KeyLocationEnum.D1;
            // Row 1 starts here, and Oemtilde links up to Escape at the same Y = 0. D1 at Y = 1
            // gets no UpKey because row 0 has no entry in that column.
            keyAttr.UpKey = KeyLocationEnum.Escape;
            keyAttr.DownKey = KeyLocationEnum.Tab;
            _dicKeyObject.Add(KeyLocationEnum.Oemtilde, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 1;
            keyAttr.GroupNumber = 16;
            // Digit keys use two-character labels, with the unshifted character first and the
            // shifted one second, rather than the enum names D1–D0.
            keyAttr.KeyName = "1!";
            keyAttr.KeyObject = keyD1;
            keyAttr.PreKey = KeyLocationEnum.Oemtilde;
            keyAttr.NextKey = KeyLocationEnum.D2;
            keyAttr.DownKey = KeyLocationEnum.Q;
            _dicKeyObject.Add(KeyLocationEnum.D1, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 2;
            keyAttr.GroupNumber = 20;
            keyAttr.KeyName = "2@";
            keyAttr.KeyObject = keyD2;
            keyAttr.PreKey = KeyLocationEnum.D1;
            keyAttr.NextKey = KeyLocationEnum.D3;
            // This UpKey mirrors the DownKey set on F1, so the F1/D2 pair links both ways. The
            // same two-way pairing holds for D3–D0, OemMinus, Oemplus and Back against F2–F12.
            keyAttr.UpKey = KeyLocationEnum.F1;
            keyAttr.DownKey = KeyLocationEnum.W;
            _dicKeyObject.Add(KeyLocationEnum.D2, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 3;
            keyAttr.GroupNumber = 29;
            keyAttr.KeyName = "3#";
            keyAttr.KeyObject = keyD3;
            keyAttr.PreKey = KeyLocationEnum.D2;
            keyAttr.NextKey = KeyLocationEnum.D4;
            keyAttr.UpKey = KeyLocationEnum.F2;
            keyAttr.DownKey = KeyLocationEnum.E;
            _dicKeyObject.Add(KeyLocationEnum.D3, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 4;
            keyAttr.GroupNumber = 38;
            keyAttr.KeyName = "4$";
            keyAttr.KeyObject = keyD4;
            keyAttr.PreKey = KeyLocationEnum.D3;
            keyAttr.NextKey = KeyLocationEnum.D5;
            keyAttr.UpKey = KeyLocationEnum.F3;
            keyAttr.DownKey = KeyLocationEnum.R;
            _dicKeyObject.Add(KeyLocationEnum.D4, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 5;
            keyAttr.GroupNumber = 42;
            keyAttr.KeyName = "5%";
            keyAttr.KeyObject = keyD5;
            keyAttr.PreKey = KeyLocationEnum.D4;
            keyAttr.NextKey = KeyLocationEnum.D6;
            keyAttr.UpKey = KeyLocationEnum.F4;
            keyAttr.DownKey = KeyLocationEnum.T;
            _dicKeyObject.Add(KeyLocationEnum.D5, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 6;
            keyAttr.GroupNumber = 47;
            keyAttr.KeyName = "6^";
            keyAttr.KeyObject = keyD6;
            keyAttr.PreKey = KeyLocationEnum.D5;
            keyAttr.NextKey = KeyLocationEnum.D7;
            keyAttr.UpKey = KeyLocationEnum.F5;
            keyAttr.DownKey = KeyLocationEnum.Y;
            _dicKeyObject.Add(KeyLocationEnum.D6, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 7;
            keyAttr.GroupNumber = 52;
            keyAttr.KeyName = "7&";
            keyAttr.KeyObject = keyD7;
            keyAttr.PreKey = KeyLocationEnum.D6;
            keyAttr.NextKey = KeyLocationEnum.D8;
            keyAttr.UpKey = KeyLocationEnum.F6;
            keyAttr.DownKey = KeyLocationEnum.U;
            _dicKeyObject.Add(KeyLocationEnum.D7, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 8;
            keyAttr.GroupNumber = 56;
            keyAttr.KeyName = "8*";
            keyAttr.KeyObject = keyD8;
            keyAttr.PreKey = KeyLocationEnum.D7;
            keyAttr.NextKey = KeyLocationEnum.D9;
            keyAttr.UpKey = KeyLocationEnum.F7;
            keyAttr.DownKey = KeyLocationEnum.I;
            _dicKeyObject.Add(KeyLocationEnum.D8, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 9;
            keyAttr.GroupNumber = 65;
            keyAttr.KeyName = "9(";
            keyAttr.KeyObject = keyD9;
            keyAttr.PreKey = KeyLocationEnum.D8;
            keyAttr.NextKey = KeyLocationEnum.D0;
            keyAttr.UpKey = KeyLocationEnum.F8;
            keyAttr.DownKey = KeyLocationEnum.O;
            _dicKeyObject.Add(KeyLocationEnum.D9, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 10;
            keyAttr.GroupNumber = 71;
            keyAttr.KeyName = "0)";
            keyAttr.KeyObject = keyD0;
            keyAttr.PreKey = KeyLocationEnum.D9;
            keyAttr.NextKey = KeyLocationEnum.OemMinus;
            keyAttr.UpKey = KeyLocationEnum.F9;
            keyAttr.DownKey = KeyLocationEnum.P;
            _dicKeyObject.Add(KeyLocationEnum.D0, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 11;
            keyAttr.GroupNumber = 74;
            keyAttr.KeyName = "-_";
            keyAttr.KeyObject = keyMinus;
            keyAttr.PreKey = KeyLocationEnum.D0;
            keyAttr.NextKey = KeyLocationEnum.Oemplus;
            keyAttr.UpKey = KeyLocationEnum.F10;
            keyAttr.DownKey = KeyLocationEnum.OemOpenBrackets;
            _dicKeyObject.Add(KeyLocationEnum.OemMinus, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 12;
            keyAttr.GroupNumber = 83;
            keyAttr.KeyName = "=+";
            keyAttr.KeyObject = keyPlus;
            keyAttr.PreKey = KeyLocationEnum.OemMinus;
            keyAttr.NextKey = KeyLocationEnum.Back;
            keyAttr.UpKey = KeyLocationEnum.F11;
            keyAttr.DownKey = KeyLocationEnum.OemCloseBrackets;
            _dicKeyObject.Add(KeyLocationEnum.Oemplus, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 13;
            keyAttr.GroupNumber = 97;
            keyAttr.KeyName = "退格";
            keyAttr.KeyObject = keyBack;
            keyAttr.PreKey = KeyLocationEnum.Oemplus;
            // Back's NextKey is Insert, so row 1 continues from the main block into the navigation
            // cluster. Insert at (1,14) sits under PrintScreen at (0,14), and the two link both
            // ways.
            keyAttr.NextKey = KeyLocationEnum.Insert;
            keyAttr.UpKey = KeyLocationEnum.F12;
            keyAttr.DownKey = KeyLocationEnum.OemPipe;
            _dicKeyObject.Add(KeyLocationEnum.Back, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 14;
            keyAttr.GroupNumber = 101;
            keyAttr.KeyName = "INS";
            keyAttr.KeyObject = keyInsert;
            keyAttr.PreKey = KeyLocationEnum.Back;
            keyAttr.NextKey = KeyLocationEnum.Home;
            keyAttr.UpKey = KeyLocationEnum.PrintScreen;
            keyAttr.DownKey = KeyLocationEnum.Delete;
            _dicKeyObject.Add(KeyLocationEnum.Insert, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 15;
            keyAttr.GroupNumber = 104;
            keyAttr.KeyName = "HOME";
            keyAttr.KeyObject = keyHome;
            keyAttr.PreKey = KeyLocationEnum.Insert;
            keyAttr.NextKey = KeyLocationEnum.PageUp;
            keyAttr.UpKey = KeyLocationEnum.Scroll;
            keyAttr.DownKey = KeyLocationEnum.End;
            _dicKeyObject.Add(KeyLocationEnum.Home, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 16;
            keyAttr.GroupNumber = 110;
            keyAttr.KeyName = "PGUP";
            keyAttr.KeyObject = keyPageUp;
            keyAttr.PreKey = KeyLocationEnum.Home;
            // PageUp's NextKey jumps into the keypad at NumLock (Y = 17). NumLock, Divide,
            // Multiply and Subtract set no UpKey, because row 0 has no entries past Y = 16.
            keyAttr.NextKey = KeyLocationEnum.NumLock;
            keyAttr.UpKey = KeyLocationEnum.Pause;
            keyAttr.DownKey = KeyLocationEnum.PageDown;
            _dicKeyObject.Add(KeyLocationEnum.PageUp, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 17;
            keyAttr.GroupNumber = 114;
            keyAttr.KeyName = "NUM LOCK";
            keyAttr.KeyObject = keyNumLock;
            keyAttr.PreKey = KeyLocationEnum.PageUp;
            keyAttr.NextKey = KeyLocationEnum.Divide;
            keyAttr.DownKey = KeyLocationEnum.NumPad7;
            _dicKeyObject.Add(KeyLocationEnum.NumLock, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 18;
            keyAttr.GroupNumber = 119;
            keyAttr.KeyName = "/";
            keyAttr.KeyObject = keyDivide;
            keyAttr.PreKey = KeyLocationEnum.NumLock;
            keyAttr.NextKey = KeyLocationEnum.Multiply;
            keyAttr.DownKey = KeyLocationEnum.NumPad8;
            _dicKeyObject.Add(KeyLocationEnum.Divide, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 19;
            keyAttr.GroupNumber = 118;
            keyAttr.KeyName = "*";
            keyAttr.KeyObject = keyMultiply;
            keyAttr.PreKey = KeyLocationEnum.Divide;
            keyAttr.NextKey = KeyLocationEnum.Subtract;
            keyAttr.DownKey = KeyLocationEnum.NumPad9;
            _dicKeyObject.Add(KeyLocationEnum.Multiply, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 1;
            keyAttr.Y = 20;
            keyAttr.GroupNumber = 128;
            keyAttr.KeyName = "-";
            keyAttr.KeyObject = keySubtract;
            keyAttr.PreKey = KeyLocationEnum.Multiply;
            // Subtract ends row 1 with no NextKey. Its DownKey is Add at (2,20), which links back
            // with UpKey = Subtract.
            keyAttr.DownKey = KeyLocationEnum.Add;
            _dicKeyObject.Add(KeyLocationEnum.Subtract, keyAttr);

            // Row 2 starts with Tab at (2,0), which is linked vertically to Oemtilde above and
            // Capital below.
            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 0;
            keyAttr.GroupNumber = 12;
            keyAttr.KeyName = KeyLocationEnum.Tab.ToString();
            keyAttr.KeyObject = keyTab;
            keyAttr.NextKey = KeyLocationEnum.Q;
            keyAttr.UpKey = KeyLocationEnum.Oemtilde;
            keyAttr.DownKey = KeyLocationEnum.Capital;
            _dicKeyObject.Add(KeyLocationEnum.Tab, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 1;
            keyAttr.GroupNumber = 21;
            keyAttr.KeyName = KeyLocationEnum.Q.ToString();
            keyAttr.KeyObject = keyQ;
            keyAttr.PreKey = KeyLocationEnum.Tab;
            keyAttr.NextKey = KeyLocationEnum.W;
            keyAttr.UpKey = KeyLocationEnum.D1;
            // Q at Y = 1 links down to A, also at Y = 1. Row 3's letters keep the same columns as
            // row 2's, so W/S, E/D through O/L and P/OemSemicolon all link both ways.
            keyAttr.DownKey = KeyLocationEnum.A;
            _dicKeyObject.Add(KeyLocationEnum.Q, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 2;
            keyAttr.GroupNumber = 26;
            keyAttr.KeyName = KeyLocationEnum.W.ToString();
            keyAttr.KeyObject = keyW;
            keyAttr.PreKey = KeyLocationEnum.Q;
            keyAttr.NextKey = KeyLocationEnum.E;
            keyAttr.UpKey = KeyLocationEnum.D2;
            keyAttr.DownKey = KeyLocationEnum.S;
            _dicKeyObject.Add(KeyLocationEnum.W, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 3;
            keyAttr.GroupNumber = 30;
            keyAttr.KeyName = KeyLocationEnum.E.ToString();
            keyAttr.KeyObject = keyE;
            keyAttr.PreKey = KeyLocationEnum.W;
            keyAttr.NextKey = KeyLocationEnum.R;
            keyAttr.UpKey = KeyLocationEnum.D3;
            keyAttr.DownKey = KeyLocationEnum.D;
            _dicKeyObject.Add(KeyLocationEnum.E, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 4;
            keyAttr.GroupNumber = 39;
            keyAttr.KeyName = KeyLocationEnum.R.ToString();
            keyAttr.KeyObject = keyR;
            keyAttr.PreKey = KeyLocationEnum.E;
            keyAttr.NextKey = KeyLocationEnum.T;
            keyAttr.UpKey = KeyLocationEnum.D4;
            keyAttr.DownKey = KeyLocationEnum.F;
            _dicKeyObject.Add(KeyLocationEnum.R, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 5;
            keyAttr.GroupNumber = 48;
            keyAttr.KeyName = KeyLocationEnum.T.ToString();
            keyAttr.KeyObject = keyT;
            keyAttr.PreKey = KeyLocationEnum.R;
            keyAttr.NextKey = KeyLocationEnum.Y;
            keyAttr.UpKey = KeyLocationEnum.D5;
            keyAttr.DownKey = KeyLocationEnum.G;
            _dicKeyObject.Add(KeyLocationEnum.T, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 6;
            keyAttr.GroupNumber = 53;
            keyAttr.KeyName = KeyLocationEnum.Y.ToString();
            keyAttr.KeyObject = keyY;
            keyAttr.PreKey = KeyLocationEnum.T;
            keyAttr.NextKey = KeyLocationEnum.U;
            keyAttr.UpKey = KeyLocationEnum.D6;
            keyAttr.DownKey = KeyLocationEnum.H;
            _dicKeyObject.Add(KeyLocationEnum.Y, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 7;
            keyAttr.GroupNumber = 57;
            keyAttr.KeyName = KeyLocationEnum.U.ToString();
            keyAttr.KeyObject = keyU;
            keyAttr.PreKey = KeyLocationEnum.Y;
            keyAttr.NextKey = KeyLocationEnum.I;
            keyAttr.UpKey = KeyLocationEnum.D7;
            keyAttr.DownKey = KeyLocationEnum.J;
            _dicKeyObject.Add(KeyLocationEnum.U, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 8;
            keyAttr.GroupNumber = 61;
            keyAttr.KeyName = KeyLocationEnum.I.ToString();
            keyAttr.KeyObject = keyI;
            keyAttr.PreKey = KeyLocationEnum.U;
            keyAttr.NextKey = KeyLocationEnum.O;
            keyAttr.UpKey = KeyLocationEnum.D8;
            keyAttr.DownKey = KeyLocationEnum.K;
            _dicKeyObject.Add(KeyLocationEnum.I, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 9;
            keyAttr.GroupNumber = 66;
            keyAttr.KeyName = KeyLocationEnum.O.ToString();
            keyAttr.KeyObject = keyO;
            keyAttr.PreKey = KeyLocationEnum.I;
            keyAttr.NextKey = KeyLocationEnum.P;
            keyAttr.UpKey = KeyLocationEnum.D9;
            keyAttr.DownKey = KeyLocationEnum.L;
            _dicKeyObject.Add(KeyLocationEnum.O, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 10;
            keyAttr.GroupNumber = 75;
            keyAttr.KeyName = KeyLocationEnum.P.ToString();
            keyAttr.KeyObject = keyP;
            keyAttr.PreKey = KeyLocationEnum.O;
            keyAttr.NextKey = KeyLocationEnum.OemOpenBrackets;
            keyAttr.UpKey = KeyLocationEnum.D0;
            keyAttr.DownKey = KeyLocationEnum.OemSemicolon;
            _dicKeyObject.Add(KeyLocationEnum.P, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 11;
            keyAttr.GroupNumber = 73;
            keyAttr.KeyName = "[{";
            keyAttr.KeyObject = keyOpenBrackets;
            keyAttr.PreKey = KeyLocationEnum.P;
            keyAttr.NextKey = KeyLocationEnum.OemCloseBrackets;
            keyAttr.UpKey = KeyLocationEnum.OemMinus;
            // OemOpenBrackets at Y = 11 links down to OemQuotes at (3,11) and up to OemMinus at
            // (1,11), so its columns match in both directions.
            keyAttr.DownKey = KeyLocationEnum.OemQuotes;
            _dicKeyObject.Add(KeyLocationEnum.OemOpenBrackets, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 12;
            keyAttr.GroupNumber = 88;
            keyAttr.KeyName = "]}";
            keyAttr.KeyObject = keyCloseBrackets;
            keyAttr.PreKey = KeyLocationEnum.OemOpenBrackets;
            keyAttr.NextKey = KeyLocationEnum.OemPipe;
            keyAttr.UpKey = KeyLocationEnum.Oemplus;
            _dicKeyObject.Add(KeyLocationEnum.OemCloseBrackets, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 13;
            keyAttr.GroupNumber = 93;
            keyAttr.KeyName = @"\|";
            keyAttr.KeyObject = keyPipe;
            keyAttr.PreKey = KeyLocationEnum.OemCloseBrackets;
            // OemPipe's NextKey is Delete, crossing into the navigation cluster. Delete, End and
            // PageDown (Y 14–16) sit below Insert, Home and PageUp and link up to them.
            keyAttr.NextKey = KeyLocationEnum.Delete;
            keyAttr.UpKey = KeyLocationEnum.Back;
            keyAttr.DownKey = KeyLocationEnum.Return;
            _dicKeyObject.Add(KeyLocationEnum.OemPipe, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 14;
            keyAttr.GroupNumber = 102;
            keyAttr.KeyName = "DEL";
            keyAttr.KeyObject = keyDel;
            keyAttr.PreKey = KeyLocationEnum.OemPipe;
            keyAttr.NextKey = KeyLocationEnum.End;
            keyAttr.UpKey = KeyLocationEnum.Insert;
            // Row 3 has nothing at Y 14–16, so Delete, End and PageDown link down past it: Delete
            // to Left (5,14), End to Up (4,15) and PageDown to Right (5,16). Each of those points
            // back with UpKey.
            keyAttr.DownKey = KeyLocationEnum.Left;
            _dicKeyObject.Add(KeyLocationEnum.Delete, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 15;
            keyAttr.GroupNumber = 105;
            keyAttr.KeyName = "END";
            keyAttr.KeyObject = keyEnd;
            keyAttr.PreKey = KeyLocationEnum.Delete;
            keyAttr.NextKey = KeyLocationEnum.PageDown;
            keyAttr.UpKey = KeyLocationEnum.Home;
            keyAttr.DownKey = KeyLocationEnum.Up;
            _dicKeyObject.Add(KeyLocationEnum.End, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 16;
            keyAttr.GroupNumber = 111;
            keyAttr.KeyName = "PGDN";
            keyAttr.KeyObject = keyPageDown;
            keyAttr.PreKey = KeyLocationEnum.End;
            // PageDown's NextKey enters the keypad at NumPad7 (Y = 17), just as PageUp does at
            // NumLock in the row above.
            keyAttr.NextKey = KeyLocationEnum.NumPad7;
            keyAttr.UpKey = KeyLocationEnum.PageUp;
            keyAttr.DownKey = KeyLocationEnum.Right;
            _dicKeyObject.Add(KeyLocationEnum.PageDown, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 17;
            keyAttr.GroupNumber = 115;
            // Keypad labels add the secondary function after the digit, as in "7 HOME". Only the
            // label carries it; the location stays NumPad7.
            keyAttr.KeyName = "7 HOME";
            keyAttr.KeyObject = keyN7;
            keyAttr.PreKey = KeyLocationEnum.PageDown;
            keyAttr.NextKey = KeyLocationEnum.NumPad8;
            keyAttr.UpKey = KeyLocationEnum.NumLock;
            keyAttr.DownKey = KeyLocationEnum.NumPad4;
            _dicKeyObject.Add(KeyLocationEnum.NumPad7, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 18;
            keyAttr.GroupNumber = 120;
            keyAttr.KeyName = "8";
            keyAttr.KeyObject = keyN8;
            keyAttr.PreKey = KeyLocationEnum.NumPad7;
            keyAttr.NextKey = KeyLocationEnum.NumPad9;
            keyAttr.UpKey = KeyLocationEnum.Divide;
            keyAttr.DownKey = KeyLocationEnum.NumPad5;
            _dicKeyObject.Add(KeyLocationEnum.NumPad8, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 19;
            keyAttr.GroupNumber = 124;
            keyAttr.KeyName = "9 PGUP";
            keyAttr.KeyObject = keyN9;
            keyAttr.PreKey = KeyLocationEnum.NumPad8;
            keyAttr.NextKey = KeyLocationEnum.Add;
            keyAttr.UpKey = KeyLocationEnum.Multiply;
            keyAttr.DownKey = KeyLocationEnum.NumPad6;
            _dicKeyObject.Add(KeyLocationEnum.NumPad9, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 2;
            keyAttr.Y = 20;
            keyAttr.GroupNumber = 129;
            keyAttr.KeyName = "+";
            keyAttr.KeyObject = keyAdd;
            keyAttr.PreKey = KeyLocationEnum.NumPad9;
            keyAttr.UpKey = KeyLocationEnum.Subtract;
            // Row 3 has no entry at Y = 20, so Add's DownKey skips it and goes to NumPadEnter at
            // (4,20), which links back with UpKey = Add.
            keyAttr.DownKey = KeyLocationEnum.NumPadEnter;
            _dicKeyObject.Add(KeyLocationEnum.Add, keyAttr);
       

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 0;
            keyAttr.GroupNumber = 13;
            // Row 3 begins with Capital, labelled with the literal "CAPS" rather than the enum
            // member name.
            keyAttr.KeyName = "CAPS";
            keyAttr.KeyObject = keyCapsLock;
            keyAttr.NextKey = KeyLocationEnum.A;
            keyAttr.UpKey = KeyLocationEnum.Tab;
            // Capital links down to LShiftKey at (4,0), which points back with UpKey = Capital.
            keyAttr.DownKey = KeyLocationEnum.LShiftKey;
            _dicKeyObject.Add(KeyLocationEnum.Capital, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 1;
            keyAttr.GroupNumber = 22;
            keyAttr.KeyName = KeyLocationEnum.A.ToString();
            keyAttr.KeyObject = keyA;
            keyAttr.PreKey = KeyLocationEnum.Capital;
            keyAttr.NextKey = KeyLocationEnum.S;
            keyAttr.UpKey = KeyLocationEnum.Q;
            keyAttr.DownKey = KeyLocationEnum.Z;
            _dicKeyObject.Add(KeyLocationEnum.A, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 2;
            keyAttr.GroupNumber = 31;
            keyAttr.KeyName = KeyLocationEnum.S.ToString();
            keyAttr.KeyObject = keyS;
            keyAttr.PreKey = KeyLocationEnum.A;
            keyAttr.NextKey = KeyLocationEnum.D;
            keyAttr.UpKey = KeyLocationEnum.W;
            keyAttr.DownKey = KeyLocationEnum.X;
            _dicKeyObject.Add(KeyLocationEnum.S, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 3;
            keyAttr.GroupNumber = 35;
            keyAttr.KeyName = KeyLocationEnum.D.ToString();
            keyAttr.KeyObject = keyD;
            keyAttr.PreKey = KeyLocationEnum.S;
            keyAttr.NextKey = KeyLocationEnum.F;
            keyAttr.UpKey = KeyLocationEnum.E;
            keyAttr.DownKey = KeyLocationEnum.C;
            _dicKeyObject.Add(KeyLocationEnum.D, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 4;
            keyAttr.GroupNumber = 40;
            keyAttr.KeyName = KeyLocationEnum.F.ToString();
            keyAttr.KeyObject = keyF;
            keyAttr.PreKey = KeyLocationEnum.D;
            keyAttr.NextKey = KeyLocationEnum.G;
            keyAttr.UpKey = KeyLocationEnum.R;
            keyAttr.DownKey = KeyLocationEnum.V;
            _dicKeyObject.Add(KeyLocationEnum.F, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 5;
            keyAttr.GroupNumber = 49;
            keyAttr.KeyName = KeyLocationEnum.G.ToString();
            keyAttr.KeyObject = keyG;
            keyAttr.PreKey = KeyLocationEnum.F;
            keyAttr.NextKey = KeyLocationEnum.H;
            keyAttr.UpKey = KeyLocationEnum.T;
            keyAttr.DownKey = KeyLocationEnum.B;
            _dicKeyObject.Add(KeyLocationEnum.G, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 6;
            keyAttr.GroupNumber = 54;
            keyAttr.KeyName = KeyLocationEnum.H.ToString();
            keyAttr.KeyObject = keyH;
            keyAttr.PreKey = KeyLocationEnum.G;
            keyAttr.NextKey = KeyLocationEnum.J;
            keyAttr.UpKey = KeyLocationEnum.Y;
            keyAttr.DownKey = KeyLocationEnum.N;
            _dicKeyObject.Add(KeyLocationEnum.H, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 7;
            keyAttr.GroupNumber = 58;
            keyAttr.KeyName = KeyLocationEnum.J.ToString();
            keyAttr.KeyObject = keyJ;
            keyAttr.PreKey = KeyLocationEnum.H;
            keyAttr.NextKey = KeyLocationEnum.K;
            keyAttr.UpKey = KeyLocationEnum.U;
            keyAttr.DownKey = KeyLocationEnum.M;
            _dicKeyObject.Add(KeyLocationEnum.J, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 8;
            keyAttr.GroupNumber = 62;
            keyAttr.KeyName = KeyLocationEnum.K.ToString();
            keyAttr.KeyObject = keyK;
            keyAttr.PreKey = KeyLocationEnum.J;
            keyAttr.NextKey = KeyLocationEnum.L;
            keyAttr.UpKey = KeyLocationEnum.I;
            keyAttr.DownKey = KeyLocationEnum.Oemcomma;
            _dicKeyObject.Add(KeyLocationEnum.K, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 9;
            keyAttr.GroupNumber = 67;
            keyAttr.KeyName = KeyLocationEnum.L.ToString();
            keyAttr.KeyObject = keyL;
            keyAttr.PreKey = KeyLocationEnum.K;
            keyAttr.NextKey = KeyLocationEnum.OemSemicolon;
            keyAttr.UpKey = KeyLocationEnum.O;
            keyAttr.DownKey = KeyLocationEnum.OemPeriod;
            _dicKeyObject.Add(KeyLocationEnum.L, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 10;
            keyAttr.GroupNumber = 76;
            keyAttr.KeyName = ";:";
            keyAttr.KeyObject = keySemicolon;
            keyAttr.PreKey = KeyLocationEnum.L;
            keyAttr.NextKey = KeyLocationEnum.OemQuotes;
            keyAttr.UpKey = KeyLocationEnum.P;
            // OemSemicolon at Y = 10 links down to OemQuestion at (4,11), one column further
            // right. Row 4's keys are offset one column from row 3's (K 8 to Oemcomma 9, L 9 to
            // OemPeriod 10), and each target links back with UpKey.
            keyAttr.DownKey = KeyLocationEnum.OemQuestion;
            _dicKeyObject.Add(KeyLocationEnum.OemSemicolon, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 11;
            keyAttr.GroupNumber = 85;
            keyAttr.KeyName = "'\"";
            keyAttr.KeyObject = keyQuotes;
            keyAttr.PreKey = KeyLocationEnum.OemSemicolon;
            keyAttr.NextKey = KeyLocationEnum.Return;
            keyAttr.UpKey = KeyLocationEnum.OemOpenBrackets;
            _dicKeyObject.Add(KeyLocationEnum.OemQuotes, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            // Return is placed at Y = 13, leaving Y = 12 of row 3 with no entry. That puts it in
            // the same column as Back, OemPipe and RShiftKey, which it links to vertically.
            keyAttr.Y = 13;
            keyAttr.GroupNumber = 94;
            keyAttr.KeyName = "回车";
            keyAttr.KeyObject = keyReturn;
            keyAttr.PreKey = KeyLocationEnum.OemQuotes;
            // Row 3 has no entries at Y 14–16, so Return's NextKey goes straight to NumPad4 at Y =
            // 17.
            keyAttr.NextKey = KeyLocationEnum.NumPad4;
            keyAttr.UpKey = KeyLocationEnum.OemPipe;
            keyAttr.DownKey = KeyLocationEnum.RShiftKey;
            _dicKeyObject.Add(KeyLocationEnum.Return, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 17;
            keyAttr.GroupNumber = 112;
            keyAttr.KeyName = "4";
            keyAttr.KeyObject = keyN4;
            keyAttr.PreKey = KeyLocationEnum.Return;
            keyAttr.NextKey = KeyLocationEnum.NumPad5;
            keyAttr.UpKey = KeyLocationEnum.NumPad7;
            keyAttr.DownKey = KeyLocationEnum.NumPad1;
            _dicKeyObject.Add(KeyLocationEnum.NumPad4, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 18;
            keyAttr.GroupNumber = 121;
            keyAttr.KeyName = "5";
            keyAttr.KeyObject = keyN5;
            keyAttr.PreKey = KeyLocationEnum.NumPad4;
            keyAttr.NextKey = KeyLocationEnum.NumPad6;
            keyAttr.UpKey = KeyLocationEnum.NumPad8;
            keyAttr.DownKey = KeyLocationEnum.NumPad2;
            _dicKeyObject.Add(KeyLocationEnum.NumPad5, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 3;
            keyAttr.Y = 19;
            keyAttr.GroupNumber = 125;
            keyAttr.KeyName = "6";
            keyAttr.KeyObject = keyN6;
            keyAttr.PreKey = KeyLocationEnum.NumPad5;
            keyAttr.UpKey = KeyLocationEnum.NumPad9;
            keyAttr.DownKey = KeyLocationEnum.NumPad3;
            // NumPad6 sets no NextKey and ends row 3 at Y = 19. Its DownKey is NumPad3, which
            // links back up to it.
            _dicKeyObject.Add(KeyLocationEnum.NumPad6, keyAttr);
            

            // Row 4 starts with LShiftKey at Y = 0. The next entry, Z, is at Y = 2, so Y = 1 in
            // this row has no entry.
            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 0;
            keyAttr.GroupNumber = 14;
            keyAttr.KeyName = "左Shift";
            keyAttr.KeyObject = keyLShift;
            keyAttr.NextKey = KeyLocationEnum.Z;
            keyAttr.UpKey = KeyLocationEnum.Capital;
            keyAttr.DownKey = KeyLocationEnum.LControlKey;
            _dicKeyObject.Add(KeyLocationEnum.LShiftKey, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 2;
            keyAttr.GroupNumber = 23;
            keyAttr.KeyName = KeyLocationEnum.Z.ToString();
            keyAttr.KeyObject = keyZ;
            keyAttr.PreKey = KeyLocationEnum.LShiftKey;
            keyAttr.NextKey = KeyLocationEnum.X;
            // Z's UpKey is A even though A is at Y = 1. Vertical links in row 4 are set per key
            // here, not derived from equal Y values.
            keyAttr.UpKey = KeyLocationEnum.A;
            // Z links down to LWin at (5,1) and X to LMenu at (5,2), one column left of the
            // letters above them. LWin points up to LShiftKey rather than back to Z.
            keyAttr.DownKey = KeyLocationEnum.LWin;
            _dicKeyObject.Add(KeyLocationEnum.Z, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 3;
            keyAttr.GroupNumber = 27;
            keyAttr.KeyName = KeyLocationEnum.X.ToString();
            keyAttr.KeyObject = keyX;
            keyAttr.PreKey = KeyLocationEnum.Z;
            keyAttr.NextKey = KeyLocationEnum.C;
            keyAttr.UpKey = KeyLocationEnum.S;
            keyAttr.DownKey = KeyLocationEnum.LMenu;
            _dicKeyObject.Add(KeyLocationEnum.X, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 4;
            keyAttr.GroupNumber = 32;
            keyAttr.KeyName = KeyLocationEnum.C.ToString();
            keyAttr.KeyObject = keyC;
            keyAttr.PreKey = KeyLocationEnum.X;
            keyAttr.NextKey = KeyLocationEnum.V;
            keyAttr.UpKey = KeyLocationEnum.D;
            // C, V, B, N, M and Oemcomma all set DownKey to Space, while Space's UpKey is only B.
            // From M, for example, going down and then up lands on B, not M, so these links cannot
            // be reversed.
            keyAttr.DownKey = KeyLocationEnum.Space;
            _dicKeyObject.Add(KeyLocationEnum.C, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 5;
            keyAttr.GroupNumber = 41;
            keyAttr.KeyName = KeyLocationEnum.V.ToString();
            keyAttr.KeyObject = keyV;
            keyAttr.PreKey = KeyLocationEnum.C;
            keyAttr.NextKey = KeyLocationEnum.B;
            keyAttr.UpKey = KeyLocationEnum.F;
            keyAttr.DownKey = KeyLocationEnum.Space;
            _dicKeyObject.Add(KeyLocationEnum.V, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 6;
            keyAttr.GroupNumber = 50;
            keyAttr.KeyName = KeyLocationEnum.B.ToString();
            keyAttr.KeyObject = keyB;
            keyAttr.PreKey = KeyLocationEnum.V;
            keyAttr.NextKey = KeyLocationEnum.N;
            keyAttr.UpKey = KeyLocationEnum.G;
            keyAttr.DownKey = KeyLocationEnum.Space;
            _dicKeyObject.Add(KeyLocationEnum.B, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 7;
            keyAttr.GroupNumber = 59;
            keyAttr.KeyName = KeyLocationEnum.N.ToString();
            keyAttr.KeyObject = keyN;
            keyAttr.PreKey = KeyLocationEnum.B;
            keyAttr.NextKey = KeyLocationEnum.M;
            keyAttr.UpKey = KeyLocationEnum.H;
            keyAttr.DownKey = KeyLocationEnum.Space;
            _dicKeyObject.Add(KeyLocationEnum.N, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 8;
            keyAttr.GroupNumber = 63;
            keyAttr.KeyName = KeyLocationEnum.M.ToString();
            keyAttr.KeyObject = keyM;
            keyAttr.PreKey = KeyLocationEnum.N;
            keyAttr.NextKey = KeyLocationEnum.Oemcomma;
            keyAttr.UpKey = KeyLocationEnum.J;
            keyAttr.DownKey = KeyLocationEnum.Space;
            _dicKeyObject.Add(KeyLocationEnum.M, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 9;
            keyAttr.GroupNumber = 68;
            keyAttr.KeyName = ",<";
            keyAttr.KeyObject = keyComma;
            keyAttr.PreKey = KeyLocationEnum.M;
            keyAttr.NextKey = KeyLocationEnum.OemPeriod;
            keyAttr.UpKey = KeyLocationEnum.K;
            keyAttr.DownKey = KeyLocationEnum.Space;
            _dicKeyObject.Add(KeyLocationEnum.Oemcomma, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 10;
            keyAttr.GroupNumber = 77;
            keyAttr.KeyName = ".>";
            keyAttr.KeyObject = keyPeriod;
            keyAttr.PreKey = KeyLocationEnum.Oemcomma;
            keyAttr.NextKey = KeyLocationEnum.OemQuestion;
            keyAttr.UpKey = KeyLocationEnum.L;
            // OemPeriod and OemQuestion link down to RMenu and RWin, which link back up to them.
            keyAttr.DownKey = KeyLocationEnum.RMenu;
            _dicKeyObject.Add(KeyLocationEnum.OemPeriod, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 11;
            keyAttr.GroupNumber = 79;
            keyAttr.KeyName = "/?";
            keyAttr.KeyObject = keyQuestion;
            keyAttr.PreKey = KeyLocationEnum.OemPeriod;
            // OemQuestion's NextKey is RShiftKey at Y = 13, skipping Y = 12, which has no row-4
            // entry.
            keyAttr.NextKey = KeyLocationEnum.RShiftKey;
            keyAttr.UpKey = KeyLocationEnum.OemSemicolon;
            keyAttr.DownKey = KeyLocationEnum.RWin;
            _dicKeyObject.Add(KeyLocationEnum.OemQuestion, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 13;
            keyAttr.GroupNumber = 95;
            keyAttr.KeyName = "右Shift";
            keyAttr.KeyObject = keyRShift;
            keyAttr.PreKey = KeyLocationEnum.OemQuestion;
            // RShiftKey continues right to Up at Y = 15, because row 4 has no entry at Y = 14.
            keyAttr.NextKey = KeyLocationEnum.Up;
            keyAttr.UpKey = KeyLocationEnum.Return;
            keyAttr.DownKey = KeyLocationEnum.RControlKey;
            _dicKeyObject.Add(KeyLocationEnum.RShiftKey, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 15;
            keyAttr.GroupNumber = 98;
            keyAttr.KeyName = "上箭头";
            keyAttr.KeyObject = keyUp;
            keyAttr.PreKey = KeyLocationEnum.RShiftKey;
            // Up's NextKey enters the keypad at NumPad1, skipping Y = 16, which has no row-4
            // entry.
            keyAttr.NextKey = KeyLocationEnum.NumPad1;
            keyAttr.UpKey = KeyLocationEnum.End;
            keyAttr.DownKey = KeyLocationEnum.Down;
            _dicKeyObject.Add(KeyLocationEnum.Up, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 17;
            keyAttr.GroupNumber = 113;
            keyAttr.KeyName = "1 END";
            keyAttr.KeyObject = keyN1;
            keyAttr.PreKey = KeyLocationEnum.Up;
            keyAttr.NextKey = KeyLocationEnum.NumPad2;
            keyAttr.UpKey = KeyLocationEnum.NumPad4;
            keyAttr.DownKey = KeyLocationEnum.NumPad0;
            _dicKeyObject.Add(KeyLocationEnum.NumPad1, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 18;
            keyAttr.GroupNumber = 122;
            keyAttr.KeyName = "2";
            keyAttr.KeyObject = keyN2;
            keyAttr.PreKey = KeyLocationEnum.NumPad1;
            keyAttr.NextKey = KeyLocationEnum.NumPad3;
            keyAttr.UpKey = KeyLocationEnum.NumPad5;
            // NumPad1 and NumPad2 both set DownKey to NumPad0, but NumPad0's UpKey is NumPad1
            // only. NumPad0 starts at Y = 17 and is the one entry with ColumnSpan 2.
            keyAttr.DownKey = KeyLocationEnum.NumPad0;
            _dicKeyObject.Add(KeyLocationEnum.NumPad2, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 19;
            keyAttr.GroupNumber = 131;
            keyAttr.KeyName = "3 PGDN";
            keyAttr.KeyObject = keyN3;
            keyAttr.PreKey = KeyLocationEnum.NumPad2;
            keyAttr.NextKey = KeyLocationEnum.NumPadEnter;
            keyAttr.UpKey = KeyLocationEnum.NumPad6;
            keyAttr.DownKey = KeyLocationEnum.Decimal;
            _dicKeyObject.Add(KeyLocationEnum.NumPad3, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 4;
            keyAttr.Y = 20;
            // NumPadEnter is the only entry with a RowSpan, set to 2. Row 5 has no entry at Y =
            // 20, and NumPadEnter sets no DownKey.
            keyAttr.RowSpan = 2;
            keyAttr.GroupNumber = 127;
            keyAttr.KeyName = "小键盘回车";
            keyAttr.KeyObject = keyEnter;
            keyAttr.PreKey = KeyLocationEnum.NumPad3;
            keyAttr.UpKey = KeyLocationEnum.Add;
            _dicKeyObject.Add(KeyLocationEnum.NumPadEnter, keyAttr);



            // Row 5 is the bottom row, and none of its entries sets DownKey, starting with
            // LControlKey here.
            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 0;
            keyAttr.GroupNumber = 15;
            keyAttr.KeyName = "左Ctrl";
            keyAttr.KeyObject = keyLCtrl;
            keyAttr.NextKey = KeyLocationEnum.LWin;
            keyAttr.UpKey = KeyLocationEnum.LShiftKey;
            _dicKeyObject.Add(KeyLocationEnum.LControlKey, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 1;
            keyAttr.GroupNumber = 18;
            keyAttr.KeyName = "左Win";
            keyAttr.KeyObject = keyLWin;
            keyAttr.PreKey = KeyLocationEnum.LControlKey;
            keyAttr.NextKey = KeyLocationEnum.LMenu;
            // LWin's UpKey is LShiftKey, the same target as LControlKey's, even though Z links
            // down to LWin. Going up from LWin therefore does not return to Z.
            keyAttr.UpKey = KeyLocationEnum.LShiftKey;
            _dicKeyObject.Add(KeyLocationEnum.LWin, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 2;
            keyAttr.GroupNumber = 24;
            keyAttr.KeyName = "左Alt";
            keyAttr.KeyObject = keyLAlt;
            keyAttr.PreKey = KeyLocationEnum.LWin;
            keyAttr.NextKey = KeyLocationEnum.Space;
            keyAttr.UpKey = KeyLocationEnum.Z;
            _dicKeyObject.Add(KeyLocationEnum.LMenu, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            // Space is placed at Y = 6, so Y 3–5 of row 5 have no entries, and its NextKey, RMenu,
            // jumps to Y = 10.
            keyAttr.Y = 6;
            keyAttr.GroupNumber = 51;
            keyAttr.KeyName = "空格";
            keyAttr.KeyObject = keySpace;
            keyAttr.PreKey = KeyLocationEnum.LMenu;
            keyAttr.NextKey = KeyLocationEnum.RMenu;
            keyAttr.UpKey = KeyLocationEnum.B;
            _dicKeyObject.Add(KeyLocationEnum.Space, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 10;
            keyAttr.GroupNumber = 78;
            keyAttr.KeyName = "右Alt";
            keyAttr.KeyObject = keyRAlt;
            keyAttr.PreKey = KeyLocationEnum.Space;
            keyAttr.NextKey = KeyLocationEnum.RWin;
            keyAttr.UpKey = KeyLocationEnum.OemPeriod;
            _dicKeyObject.Add(KeyLocationEnum.RMenu, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 11;
            keyAttr.GroupNumber = 80;
            keyAttr.KeyName = "右Win";
            keyAttr.KeyObject = keyRWin;
            keyAttr.PreKey = KeyLocationEnum.RMenu;
            keyAttr.NextKey = KeyLocationEnum.App;
            keyAttr.UpKey = KeyLocationEnum.OemQuestion;
            _dicKeyObject.Add(KeyLocationEnum.RWin, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 12;
            keyAttr.GroupNumber = 87;
            // The App location carries the "Fn" label and the keyFn control, so a lookup with
            // KeyLocationEnum.App returns this Fn descriptor.
            keyAttr.KeyName = "Fn";
            keyAttr.KeyObject = keyFn;
            keyAttr.PreKey = KeyLocationEnum.RWin;
            keyAttr.NextKey = KeyLocationEnum.RControlKey;
            // App and RControlKey both point up to RShiftKey, while RShiftKey's DownKey is
            // RControlKey.
            keyAttr.UpKey = KeyLocationEnum.RShiftKey;
            _dicKeyObject.Add(KeyLocationEnum.App, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 13;
            keyAttr.GroupNumber = 90;
            keyAttr.KeyName = "右Ctrl";
            keyAttr.KeyObject = keyRCtrl;
            keyAttr.PreKey = KeyLocationEnum.App;
            // RControlKey's NextKey moves into the arrow keys at Left (Y = 14).
            keyAttr.NextKey = KeyLocationEnum.Left;
            keyAttr.UpKey = KeyLocationEnum.RShiftKey;
            _dicKeyObject.Add(KeyLocationEnum.RControlKey, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 14;
            keyAttr.GroupNumber = 96;
            keyAttr.KeyName = "左箭头";
            keyAttr.KeyObject = keyLeft;
            keyAttr.PreKey = KeyLocationEnum.RControlKey;
            keyAttr.NextKey = KeyLocationEnum.Down;
            keyAttr.UpKey = KeyLocationEnum.Delete;
            _dicKeyObject.Add(KeyLocationEnum.Left, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 15;
            keyAttr.GroupNumber = 99;
            keyAttr.KeyName = "下箭头";
            keyAttr.KeyObject = keyDown;
            keyAttr.PreKey = KeyLocationEnum.Left;
            keyAttr.NextKey = KeyLocationEnum.Right;
            keyAttr.UpKey = KeyLocationEnum.Up;
            _dicKeyObject.Add(KeyLocationEnum.Down, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 16;
            keyAttr.GroupNumber = 126;
            keyAttr.KeyName = "右箭头";
            keyAttr.KeyObject = keyRight;
            keyAttr.PreKey = KeyLocationEnum.Down;
            // Right's NextKey enters the keypad at NumPad0 (Y = 17).
            keyAttr.NextKey = KeyLocationEnum.NumPad0;
            keyAttr.UpKey = KeyLocationEnum.PageDown;
            _dicKeyObject.Add(KeyLocationEnum.Right, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 17;
            keyAttr.GroupNumber = 123;
            keyAttr.KeyName = "0 INS";
            // This is the only ColumnSpan in the table. NumPad0 starts at Y = 17, and the next
            // entry, Decimal, is at Y = 19, so Y = 18 in row 5 has no entry of its own.
            keyAttr.ColumnSpan = 2;
            keyAttr.KeyObject = keyN0;
            keyAttr.PreKey = KeyLocationEnum.Right;
            keyAttr.NextKey = KeyLocationEnum.Decimal;
            keyAttr.UpKey = KeyLocationEnum.NumPad1;
            _dicKeyObject.Add(KeyLocationEnum.NumPad0, keyAttr);

            keyAttr = new KeyControl();
            keyAttr.X = 5;
            keyAttr.Y = 19;
            keyAttr.GroupNumber = 132;
            keyAttr.KeyName = "句号";
            keyAttr.KeyObject = keyDecimal;
            keyAttr.PreKey = KeyLocationEnum.NumPad0;
            // Decimal is the last entry of the last row and has no NextKey. NumPad3 above links
            // down to it, and this UpKey points back to NumPad3.
            keyAttr.UpKey = KeyLocationEnum.NumPad3;
            _dicKeyObject.Add(KeyLocationEnum.Decimal, keyAttr);
            #endregion
        }
    }
}

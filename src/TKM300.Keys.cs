/*
 * Builds the keyboard layout map for this owner-drawn control. Each KeyLocationT300 value is
 * paired with a KeyControlTKM300 record that holds a grid position (X, Y), the designer control
 * that draws the key, and the locations of its left, right, upper and lower neighbours. The
 * constructor first runs the designer setup, records the starting size, and switches the control
 * to double-buffered painting that redraws on resize. It then fills _dicKeyObject block by block,
 * one X value per block, with Y rising along the block's PreKey/NextKey chain. Every neighbour
 * value it assigns names a location that this constructor also adds, so a lookup of any neighbour
 * in _dicKeyObject finds an entry once the constructor has returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;
using System.Timers;
using HID_COM;

namespace DeviceManage
{
    public partial class TKM300 : UserControl
    {
        /// <summary>
        /// The main lookup from a key's location to its layout record, filled once in the
        /// constructor with one entry per location. Dictionary.Add throws ArgumentException on a
        /// duplicate key. Adding a KeyLocationT300 that is already present, for example by copying
        /// a block and forgetting to change the key, therefore makes the control fail during
        /// construction rather than silently replacing the earlier record.
        /// </summary>
        Dictionary<KeyLocationT300, KeyControlTKM300> _dicKeyObject = new Dictionary<KeyLocationT300, KeyControlTKM300>();
        /// <summary>
        /// Uses the same key and value types as _dicKeyObject, so a record can be stored here under
        /// the same location it has there. The constructor adds nothing to it, so it starts empty
        /// for every new instance of the control.
        /// </summary>
        Dictionary<KeyLocationT300, KeyControlTKM300> _dicKeyChecked = new Dictionary<KeyLocationT300, KeyControlTKM300>();
        /// <summary>
        /// The order is designer setup, then painting styles, then the layout map. The map reads
        /// key controls such as keyEsc and keyF1 into KeyObject, so it is built after
        /// InitializeComponent has run. If that call is what creates those controls, moving the map
        /// above it would store null references.
        /// </summary>
        public TKM300()
        {
            InitializeComponent();
            // The size is read after InitializeComponent, so any size that call sets is the one
            // recorded, not the default size the control starts with. Later resizes change Size
            // but leave this stored value as it was here.
            _layoutSize = Size;
            // UserPaint and AllPaintingInWmPaint make the control draw itself inside the paint
            // message and skip the separate background erase. OptimizedDoubleBuffer renders into
            // an off-screen buffer before showing it. Together they avoid the flicker that an
            // erase followed by a redraw of many keys would cause.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // ResizeRedraw invalidates the whole client area on every resize. The keys are then
            // repainted at the new size instead of only the newly exposed strip being drawn.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Applies the style bits just set to the control's existing window, so they take
            // effect now rather than only for a window handle created later.
            this.UpdateStyles();

            #region KeyControl Init
            //第1列数据初始化
            KeyControlTKM300 keyObject = new KeyControlTKM300();
            // Every key in a block shares one X (0 here), and Y gives its place along that block.
            // Escape opens its block, so PreKey and UpKey are never assigned and keep whatever
            // default those properties have. The same applies to the first key of each later block
            // and to every key with X=0.
            keyObject.X = 0;
            keyObject.Y = 0;
            keyObject.KeyObject = keyEsc;
            keyObject.NextKey = KeyLocationT300.F1;
            // Escape at Y=0 links down to Oemtilde, which is also at Y=0, and Oemtilde's UpKey
            // points back to Escape. This vertical pair is written out on both sides by hand, not
            // derived from the coordinates.
            keyObject.DownKey = KeyLocationT300.Oemtilde;
            _dicKeyObject.Add(KeyLocationT300.Escape, keyObject);
            //F1
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            // Y jumps from 0 to 2, so slot 1 of this block is empty. F1 sits over D2 (X=1, Y=2),
            // which is why its DownKey is D2 and D2's UpKey is F1. D1 at Y=1 has nothing above it
            // and gets no UpKey.
            keyObject.Y = 2;
            keyObject.KeyObject = keyF1;
            // Left and right links are set on both sides of each pair: F1's PreKey is Escape and
            // Escape's NextKey is F1. The same pairing holds along every block, so walking NextKey
            // and then PreKey returns to the starting key.
            keyObject.PreKey = KeyLocationT300.Escape;
            keyObject.NextKey = KeyLocationT300.F2;
            // For F1 to F4, DownKey targets the digit with the same Y, for example F3 at Y=4 goes
            // down to D4 at Y=4.
            keyObject.DownKey = KeyLocationT300.D2;
            _dicKeyObject.Add(KeyLocationT300.F1, keyObject);
            //F2
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 3;
            keyObject.KeyObject = keyF2;
            keyObject.PreKey = KeyLocationT300.F1;
            keyObject.NextKey = KeyLocationT300.F3;
            keyObject.DownKey = KeyLocationT300.D3;
            _dicKeyObject.Add(KeyLocationT300.F2, keyObject);
            //F3
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 4;
            keyObject.KeyObject = keyF3;
            keyObject.PreKey = KeyLocationT300.F2;
            keyObject.NextKey = KeyLocationT300.F4;
            keyObject.DownKey = KeyLocationT300.D4;
            _dicKeyObject.Add(KeyLocationT300.F3, keyObject);
            //F4
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 5;
            keyObject.KeyObject = keyF4;
            keyObject.PreKey = KeyLocationT300.F3;
            keyObject.NextKey = KeyLocationT300.F5;
            keyObject.DownKey = KeyLocationT300.D5;
            _dicKeyObject.Add(KeyLocationT300.F4, keyObject);
            //F5
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            // Y=6 is skipped, so F5 sits at 7 while its DownKey D6 sits at 6. From here to F12,
            // each down target's Y is one lower than the function key's own Y. For example, F9 at
            // 11 goes down to D0 at 10. Up and down links are chosen explicitly and do not follow
            // from Y, so changing a Y value alone does not change navigation.
            keyObject.Y = 7;
            keyObject.KeyObject = keyF5;
            keyObject.PreKey = KeyLocationT300.F4;
            keyObject.NextKey = KeyLocationT300.F6;
            keyObject.DownKey = KeyLocationT300.D6;
            _dicKeyObject.Add(KeyLocationT300.F5, keyObject);
            //F6
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 8;
            keyObject.KeyObject = keyF6;
            keyObject.PreKey = KeyLocationT300.F5;
            keyObject.NextKey = KeyLocationT300.F7;
            keyObject.DownKey = KeyLocationT300.D7;
            _dicKeyObject.Add(KeyLocationT300.F6, keyObject);
            //F7
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 9;
            keyObject.KeyObject = keyF7;
            keyObject.PreKey = KeyLocationT300.F6;
            keyObject.NextKey = KeyLocationT300.F8;
            keyObject.DownKey = KeyLocationT300.D8;
            _dicKeyObject.Add(KeyLocationT300.F7, keyObject);
            //F8
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 10;
            keyObject.KeyObject = keyF8;
            keyObject.PreKey = KeyLocationT300.F7;
            keyObject.NextKey = KeyLocationT300.F9;
            keyObject.DownKey = KeyLocationT300.D9;
            _dicKeyObject.Add(KeyLocationT300.F8, keyObject);
            //F9
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 11;
            keyObject.KeyObject = keyF9;
            keyObject.PreKey = KeyLocationT300.F8;
            keyObject.NextKey = KeyLocationT300.F10;
            keyObject.DownKey = KeyLocationT300.D0;
            // F9's lower neighbour is D0, the last digit key. D0's UpKey is F9, keeping the pair
            // symmetric.
            _dicKeyObject.Add(KeyLocationT300.F9, keyObject);
            //F10
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 12;
            keyObject.KeyObject = keyF10;
            keyObject.PreKey = KeyLocationT300.F9;
            keyObject.NextKey = KeyLocationT300.F11;
            keyObject.DownKey = KeyLocationT300.OemMinus;
            _dicKeyObject.Add(KeyLocationT300.F10, keyObject);
            //F11
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 13;
            keyObject.KeyObject = keyF11;
            keyObject.PreKey = KeyLocationT300.F10;
            keyObject.NextKey = KeyLocationT300.F12;
            keyObject.DownKey = KeyLocationT300.Oemplus;
            _dicKeyObject.Add(KeyLocationT300.F11, keyObject);
            //F12
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 14;
            keyObject.KeyObject = keyF12;
            keyObject.PreKey = KeyLocationT300.F11;
            keyObject.NextKey = KeyLocationT300.PrintScreen;
            // F12 at Y=14 goes down to Back at Y=13, and Back's UpKey is F12. This is the last
            // pair in the offset-by-one stretch that begins at F5.
            keyObject.DownKey = KeyLocationT300.Back;
            _dicKeyObject.Add(KeyLocationT300.F12, keyObject);
            //PrintScreen
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            // At Y=15, PrintScreen lines up again with Insert at Y=15 directly below it, so from
            // here on the down target has the same Y.
            keyObject.Y = 15;
            keyObject.KeyObject = keyPrintScreen;
            keyObject.PreKey = KeyLocationT300.F12;
            keyObject.NextKey = KeyLocationT300.Scroll;
            keyObject.DownKey = KeyLocationT300.Insert;
            _dicKeyObject.Add(KeyLocationT300.PrintScreen, keyObject);
            //Scroll
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            keyObject.Y = 16;
            keyObject.KeyObject = keyScroll;
            keyObject.PreKey = KeyLocationT300.PrintScreen;
            keyObject.NextKey = KeyLocationT300.Pause;
            // Scroll links down to Home, and Home's UpKey is Scroll. These links are set on both
            // sides in the same way as PrintScreen/Insert and Pause/PageUp.
            keyObject.DownKey = KeyLocationT300.Home;
            _dicKeyObject.Add(KeyLocationT300.Scroll, keyObject);
            //Pause
            keyObject = new KeyControlTKM300();
            keyObject.X = 0;
            // Pause is the last key with X=0. No entry in this block has a Y above 17.
            keyObject.Y = 17;
            keyObject.KeyObject = keyPause;
            keyObject.PreKey = KeyLocationT300.Scroll;
            keyObject.DownKey = KeyLocationT300.PageUp;
            // NextKey is not assigned, so the chain for this block ends at Pause. The keypad keys
            // further along start in the next block at Y=18, beginning with NumLock.
            _dicKeyObject.Add(KeyLocationT300.Pause, keyObject);

            /////第2列数据初始化
            //Oemtilde
            keyObject = new KeyControlTKM300();
            // Second block, X=1. Oemtilde begins the chain here, so it has no PreKey. Its UpKey is
            // Escape, matching Escape's DownKey.
            keyObject.X = 1;
            keyObject.Y = 0;
            keyObject.KeyObject = keyTilde;
            keyObject.NextKey = KeyLocationT300.D1;
            keyObject.UpKey = KeyLocationT300.Escape;
            keyObject.DownKey = KeyLocationT300.Tab;
            _dicKeyObject.Add(KeyLocationT300.Oemtilde, keyObject);
            //D1
            keyObject = new KeyControlTKM300();
            // D1 at Y=1 has no UpKey because the X=0 block leaves Y=1 empty. Its DownKey is Q at
            // the same Y in the next block.
            keyObject.X = 1;
            keyObject.Y = 1;
            keyObject.KeyObject = keyD1;
            keyObject.PreKey = KeyLocationT300.Oemtilde;
            keyObject.NextKey = KeyLocationT300.D2;
            keyObject.DownKey = KeyLocationT300.Q;
            _dicKeyObject.Add(KeyLocationT300.D1, keyObject);
            //D2
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 2;
            keyObject.KeyObject = keyD2;
            keyObject.PreKey = KeyLocationT300.D1;
            keyObject.NextKey = KeyLocationT300.D3;
            keyObject.UpKey = KeyLocationT300.F1;
            keyObject.DownKey = KeyLocationT300.W;
            _dicKeyObject.Add(KeyLocationT300.D2, keyObject);
            //D3
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 3;
            keyObject.KeyObject = keyD3;
            keyObject.PreKey = KeyLocationT300.D2;
            keyObject.NextKey = KeyLocationT300.D4;
            keyObject.UpKey = KeyLocationT300.F2;
            keyObject.DownKey = KeyLocationT300.E;
            _dicKeyObject.Add(KeyLocationT300.D3, keyObject);
            //D4
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 4;
            keyObject.KeyObject = keyD4;
            keyObject.PreKey = KeyLocationT300.D3;
            keyObject.NextKey = KeyLocationT300.D5;
            keyObject.UpKey = KeyLocationT300.F3;
            keyObject.DownKey = KeyLocationT300.R;
            _dicKeyObject.Add(KeyLocationT300.D4, keyObject);
            //D5
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 5;
            keyObject.KeyObject = keyD5;
            keyObject.PreKey = KeyLocationT300.D4;
            keyObject.NextKey = KeyLocationT300.D6;
            keyObject.UpKey = KeyLocationT300.F4;
            keyObject.DownKey = KeyLocationT300.T;
            _dicKeyObject.Add(KeyLocationT300.D5, keyObject);
            //D6
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            // D6's UpKey is F5 even though F5 is at Y=7. The upward link follows the same one-step
            // offset as F5's DownKey.
            keyObject.Y = 6;
            keyObject.KeyObject = keyD6;
            keyObject.PreKey = KeyLocationT300.D5;
            keyObject.NextKey = KeyLocationT300.D7;
            keyObject.UpKey = KeyLocationT300.F5;
            keyObject.DownKey = KeyLocationT300.Y;
            _dicKeyObject.Add(KeyLocationT300.D6, keyObject);
            //D7
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 7;
            keyObject.KeyObject = keyD7;
            keyObject.PreKey = KeyLocationT300.D6;
            keyObject.NextKey = KeyLocationT300.D8;
            keyObject.UpKey = KeyLocationT300.F6;
            keyObject.DownKey = KeyLocationT300.U;
            _dicKeyObject.Add(KeyLocationT300.D7, keyObject);
            //D8
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 8;
            keyObject.KeyObject = keyD8;
            keyObject.PreKey = KeyLocationT300.D7;
            keyObject.NextKey = KeyLocationT300.D9;
            keyObject.UpKey = KeyLocationT300.F7;
            keyObject.DownKey = KeyLocationT300.I;
            _dicKeyObject.Add(KeyLocationT300.D8, keyObject);
            //D9
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 9;
            keyObject.KeyObject = keyD9;
            keyObject.PreKey = KeyLocationT300.D8;
            keyObject.NextKey = KeyLocationT300.D0;
            keyObject.UpKey = KeyLocationT300.F8;
            keyObject.DownKey = KeyLocationT300.O;
            _dicKeyObject.Add(KeyLocationT300.D9, keyObject);
            //D0
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 10;
            keyObject.KeyObject = keyD0;
            keyObject.PreKey = KeyLocationT300.D9;
            keyObject.NextKey = KeyLocationT300.OemMinus;
            keyObject.UpKey = KeyLocationT300.F9;
            keyObject.DownKey = KeyLocationT300.P;
            _dicKeyObject.Add(KeyLocationT300.D0, keyObject);
            //OemMinus
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 11;
            keyObject.KeyObject = keyMinus;
            keyObject.PreKey = KeyLocationT300.D0;
            keyObject.NextKey = KeyLocationT300.Oemplus;
            keyObject.UpKey = KeyLocationT300.F10;
            keyObject.DownKey = KeyLocationT300.OemOpenBrackets;
            _dicKeyObject.Add(KeyLocationT300.OemMinus, keyObject);
            //Oemplus
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 12;
            keyObject.KeyObject = keyPlus;
            keyObject.PreKey = KeyLocationT300.OemMinus;
            keyObject.NextKey = KeyLocationT300.Back;
            keyObject.UpKey = KeyLocationT300.F11;
            keyObject.DownKey = KeyLocationT300.OemCloseBrackets;
            _dicKeyObject.Add(KeyLocationT300.Oemplus, keyObject);
            //Back
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 13;
            keyObject.KeyObject = keyBack;
            keyObject.PreKey = KeyLocationT300.Oemplus;
            // Back is at Y=13 and Insert at Y=15, so NextKey skips the empty slot at 14. The
            // chain, not Y+1, decides which key comes next.
            keyObject.NextKey = KeyLocationT300.Insert;
            keyObject.UpKey = KeyLocationT300.F12;
            keyObject.DownKey = KeyLocationT300.OemPipe;
            _dicKeyObject.Add(KeyLocationT300.Back, keyObject);
            //Insert
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            // Insert, Home and PageUp occupy Y=15 to 17 in this block, the same Y values as
            // PrintScreen, Scroll and Pause above them. Each of these three keys has its UpKey set
            // to the key directly above.
            keyObject.Y = 15;
            keyObject.KeyObject = keyInsert;
            keyObject.PreKey = KeyLocationT300.Back;
            keyObject.NextKey = KeyLocationT300.Home;
            keyObject.UpKey = KeyLocationT300.PrintScreen;
            keyObject.DownKey = KeyLocationT300.Delete;
            _dicKeyObject.Add(KeyLocationT300.Insert, keyObject);
            //Home
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 16;
            keyObject.KeyObject = keyHome;
            keyObject.PreKey = KeyLocationT300.Insert;
            keyObject.NextKey = KeyLocationT300.PageUp;
            keyObject.UpKey = KeyLocationT300.Scroll;
            keyObject.DownKey = KeyLocationT300.End;
            _dicKeyObject.Add(KeyLocationT300.Home, keyObject);
            //PageUp
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 17;
            keyObject.KeyObject = keyPageUp;
            keyObject.PreKey = KeyLocationT300.Home;
            // The chain continues from PageUp at Y=17 straight into NumLock at Y=18. Stepping
            // right therefore moves from this group into the keypad group without a gap entry.
            keyObject.NextKey = KeyLocationT300.NumLock;
            keyObject.UpKey = KeyLocationT300.Pause;
            keyObject.DownKey = KeyLocationT300.PageDown;
            _dicKeyObject.Add(KeyLocationT300.PageUp, keyObject);
            //NumLock
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            // NumLock, Divide, Multiply and Subtract have no UpKey. The X=0 block has no keys at
            // Y=18 to 21.
            keyObject.Y = 18;
            keyObject.KeyObject = keyNumLock;
            keyObject.PreKey = KeyLocationT300.PageUp;
            keyObject.NextKey = KeyLocationT300.Divide;
            keyObject.DownKey = KeyLocationT300.NumPad7;
            _dicKeyObject.Add(KeyLocationT300.NumLock, keyObject);
            //Divide
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 19;
            keyObject.KeyObject = keyDivide;
            keyObject.PreKey = KeyLocationT300.NumLock;
            keyObject.NextKey = KeyLocationT300.Multiply;
            keyObject.DownKey = KeyLocationT300.NumPad8;
            _dicKeyObject.Add(KeyLocationT300.Divide, keyObject);
            //Multiply
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 20;
            keyObject.KeyObject = keyMultiply;
            keyObject.PreKey = KeyLocationT300.Divide;
            keyObject.NextKey = KeyLocationT300.Subtract;
            keyObject.DownKey = KeyLocationT300.NumPad9;
            _dicKeyObject.Add(KeyLocationT300.Multiply, keyObject);
            //Subtract
            keyObject = new KeyControlTKM300();
            keyObject.X = 1;
            keyObject.Y = 21;
            keyObject.KeyObject = keySubtract;
            keyObject.PreKey = KeyLocationT300.Multiply;
            // Subtract has no NextKey, ending this block's chain at Y=21. Its DownKey is Add,
            // which begins at the same Y in block X=2.
            keyObject.DownKey = KeyLocationT300.Add;
            _dicKeyObject.Add(KeyLocationT300.Subtract, keyObject);

            ///第3列数据初始化
            //Tab
            keyObject = new KeyControlTKM300();
            // Third block, X=2. Tab opens the chain with Y=0, sitting under Oemtilde and over
            // Capital.
            keyObject.X = 2;
            keyObject.Y = 0;
            keyObject.KeyObject = keyTab;
            keyObject.NextKey = KeyLocationT300.Q;
            keyObject.UpKey = KeyLocationT300.Oemtilde;
            keyObject.DownKey = KeyLocationT300.Capital;
            _dicKeyObject.Add(KeyLocationT300.Tab, keyObject);
            //Q
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 1;
            keyObject.KeyObject = keyQ;
            keyObject.PreKey = KeyLocationT300.Tab;
            keyObject.NextKey = KeyLocationT300.W;
            keyObject.UpKey = KeyLocationT300.D1;
            keyObject.DownKey = KeyLocationT300.A;
            _dicKeyObject.Add(KeyLocationT300.Q, keyObject);
            //W
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 2;
            keyObject.KeyObject = keyW;
            keyObject.PreKey = KeyLocationT300.Q;
            keyObject.NextKey = KeyLocationT300.E;
            keyObject.UpKey = KeyLocationT300.D2;
            keyObject.DownKey = KeyLocationT300.S;
            _dicKeyObject.Add(KeyLocationT300.W, keyObject);
            //E
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 3;
            keyObject.KeyObject = keyE;
            keyObject.PreKey = KeyLocationT300.W;
            keyObject.NextKey = KeyLocationT300.R;
            keyObject.UpKey = KeyLocationT300.D3;
            keyObject.DownKey = KeyLocationT300.D;
            _dicKeyObject.Add(KeyLocationT300.E, keyObject);
            //R
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 4;
            keyObject.KeyObject = keyR;
            keyObject.PreKey = KeyLocationT300.E;
            keyObject.NextKey = KeyLocationT300.T;
            keyObject.UpKey = KeyLocationT300.D4;
            keyObject.DownKey = KeyLocationT300.F;
            _dicKeyObject.Add(KeyLocationT300.R, keyObject);
            //T
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 5;
            keyObject.KeyObject = keyT;
            keyObject.PreKey = KeyLocationT300.R;
            keyObject.NextKey = KeyLocationT300.Y;
            keyObject.UpKey = KeyLocationT300.D5;
            keyObject.DownKey = KeyLocationT300.G;
            _dicKeyObject.Add(KeyLocationT300.T, keyObject);
            //Y
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 6;
            keyObject.KeyObject = keyY;
            keyObject.PreKey = KeyLocationT300.T;
            keyObject.NextKey = KeyLocationT300.U;
            keyObject.UpKey = KeyLocationT300.D6;
            keyObject.DownKey = KeyLocationT300.H;
            _dicKeyObject.Add(KeyLocationT300.Y, keyObject);
            //U
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 7;
            keyObject.KeyObject = keyU;
            keyObject.PreKey = KeyLocationT300.Y;
            keyObject.NextKey = KeyLocationT300.I;
            keyObject.UpKey = KeyLocationT300.D7;
            keyObject.DownKey = KeyLocationT300.J;
            _dicKeyObject.Add(KeyLocationT300.U, keyObject);
            //I
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 8;
            keyObject.KeyObject = keyI;
            keyObject.PreKey = KeyLocationT300.U;
            keyObject.NextKey = KeyLocationT300.O;
            keyObject.UpKey = KeyLocationT300.D8;
            keyObject.DownKey = KeyLocationT300.K;
            _dicKeyObject.Add(KeyLocationT300.I, keyObject);
            //O
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 9;
            keyObject.KeyObject = keyO;
            keyObject.PreKey = KeyLocationT300.I;
            keyObject.NextKey = KeyLocationT300.P;
            keyObject.UpKey = KeyLocationT300.D9;
            keyObject.DownKey = KeyLocationT300.L;
            _dicKeyObject.Add(KeyLocationT300.O, keyObject);
            //P
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 10;
            keyObject.KeyObject = keyP;
            keyObject.PreKey = KeyLocationT300.O;
            keyObject.NextKey = KeyLocationT300.OemOpenBrackets;
            keyObject.UpKey = KeyLocationT300.D0;
            // P at Y=10 goes down to OemSemicolon, also at Y=10. The letter blocks keep equal Y
            // for their up and down links from Q through P.
            keyObject.DownKey = KeyLocationT300.OemSemicolon;
            _dicKeyObject.Add(KeyLocationT300.P, keyObject);
            //OemOpenBrackets
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 11;
            keyObject.KeyObject = keyOpenBrackets;
            keyObject.PreKey = KeyLocationT300.P;
            keyObject.NextKey = KeyLocationT300.OemCloseBrackets;
            keyObject.UpKey = KeyLocationT300.OemMinus;
            keyObject.DownKey = KeyLocationT300.OemQuotes;
            _dicKeyObject.Add(KeyLocationT300.OemOpenBrackets, keyObject);
            //OemCloseBrackets
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 12;
            keyObject.KeyObject = keyCloseBrackets;
            keyObject.PreKey = KeyLocationT300.OemOpenBrackets;
            keyObject.NextKey = KeyLocationT300.OemPipe;
            keyObject.UpKey = KeyLocationT300.Oemplus;
            // OemCloseBrackets is assigned no DownKey. Block X=3 has no key at Y=12: OemQuotes is
            // at 11 and Return at 13.
            _dicKeyObject.Add(KeyLocationT300.OemCloseBrackets, keyObject);
            //OemPipe
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 13;
            keyObject.KeyObject = keyPipe;
            keyObject.PreKey = KeyLocationT300.OemCloseBrackets;
            keyObject.NextKey = KeyLocationT300.Delete;
            keyObject.UpKey = KeyLocationT300.Back;
            // OemPipe at Y=13 links down to Return at Y=13 in the next block. Return's UpKey is
            // OemPipe, completing the pair.
            keyObject.DownKey = KeyLocationT300.Return;
            _dicKeyObject.Add(KeyLocationT300.OemPipe, keyObject);
            //Delete
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 15;
            keyObject.KeyObject = keyDel;
            keyObject.PreKey = KeyLocationT300.OemPipe;
            keyObject.NextKey = KeyLocationT300.End;
            keyObject.UpKey = KeyLocationT300.Insert;
            // Delete at X=2, Y=15 links down to Left at X=5, Y=15, passing over blocks X=3 and
            // X=4, which have no key at Y=15. Left's UpKey is Delete, so the jump works both ways.
            keyObject.DownKey = KeyLocationT300.Left;
            _dicKeyObject.Add(KeyLocationT300.Delete, keyObject);
            //End
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 16;
            keyObject.KeyObject = keyEnd;
            keyObject.PreKey = KeyLocationT300.Delete;
            keyObject.NextKey = KeyLocationT300.PageDown;
            keyObject.UpKey = KeyLocationT300.Home;
            // End at Y=16 goes down to Up in block X=4, also at Y=16. Up's UpKey is End.
            keyObject.DownKey = KeyLocationT300.Up;
            _dicKeyObject.Add(KeyLocationT300.End, keyObject);
            //PageDown
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 17;
            keyObject.KeyObject = keyPageDown;
            keyObject.PreKey = KeyLocationT300.End;
            keyObject.NextKey = KeyLocationT300.NumPad7;
            keyObject.UpKey = KeyLocationT300.PageUp;
            // PageDown at Y=17 links down to Right in block X=5, passing over X=3 and X=4. Right's
            // UpKey is PageDown.
            keyObject.DownKey = KeyLocationT300.Right;
            _dicKeyObject.Add(KeyLocationT300.PageDown, keyObject);
            //NumPad7
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 18;
            keyObject.KeyObject = keyN7;
            keyObject.PreKey = KeyLocationT300.PageDown;
            keyObject.NextKey = KeyLocationT300.NumPad8;
            keyObject.UpKey = KeyLocationT300.NumLock;
            keyObject.DownKey = KeyLocationT300.NumPad4;
            _dicKeyObject.Add(KeyLocationT300.NumPad7, keyObject);
            //NumPad8
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 19;
            keyObject.KeyObject = keyN8;
            keyObject.PreKey = KeyLocationT300.NumPad7;
            keyObject.NextKey = KeyLocationT300.NumPad9;
            keyObject.UpKey = KeyLocationT300.Divide;
            keyObject.DownKey = KeyLocationT300.NumPad5;
            _dicKeyObject.Add(KeyLocationT300.NumPad8, keyObject);
            //NumPad9
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 20;
            keyObject.KeyObject = keyN9;
            keyObject.PreKey = KeyLocationT300.NumPad8;
            keyObject.NextKey = KeyLocationT300.Add;
            keyObject.UpKey = KeyLocationT300.Multiply;
            keyObject.DownKey = KeyLocationT300.NumPad6;
            _dicKeyObject.Add(KeyLocationT300.NumPad9, keyObject);
            //Add
            keyObject = new KeyControlTKM300();
            keyObject.X = 2;
            keyObject.Y = 21;
            // Add is the only record in this block with RowSpan 2. Block X=3 has no entry at Y=21,
            // and NumPad6 at X=3, Y=20 has no NextKey. Together these leave Add's slot free in the
            // next block, consistent with Add covering two X values.
            keyObject.RowSpan = 2;
            keyObject.KeyObject = keyAdd;
            keyObject.PreKey = KeyLocationT300.NumPad9;
            keyObject.UpKey = KeyLocationT300.Subtract;
            // The down link skips block X=3 and goes to NumPadEnter at X=4, Y=21. NumPadEnter's
            // UpKey is Add.
            keyObject.DownKey = KeyLocationT300.NumPadEnter;
            _dicKeyObject.Add(KeyLocationT300.Add, keyObject);

            ///第4列数据初始化
            //Capital
            keyObject = new KeyControlTKM300();
            // Fourth block, X=3. Capital opens it with no PreKey, linked up to Tab and down to
            // LShiftKey.
            keyObject.X = 3;
            keyObject.Y = 0;
            keyObject.KeyObject = keyCapsLock;
            keyObject.NextKey = KeyLocationT300.A;
            keyObject.UpKey = KeyLocationT300.Tab;
            keyObject.DownKey = KeyLocationT300.LShiftKey;
            _dicKeyObject.Add(KeyLocationT300.Capital, keyObject);
            //A
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 1;
            keyObject.KeyObject = keyA;
            keyObject.PreKey = KeyLocationT300.Capital;
            keyObject.NextKey = KeyLocationT300.S;
            keyObject.UpKey = KeyLocationT300.Q;
            keyObject.DownKey = KeyLocationT300.Z;
            _dicKeyObject.Add(KeyLocationT300.A, keyObject);
            //S
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 2;
            keyObject.KeyObject = keyS;
            keyObject.PreKey = KeyLocationT300.A;
            keyObject.NextKey = KeyLocationT300.D;
            keyObject.UpKey = KeyLocationT300.W;
            keyObject.DownKey = KeyLocationT300.X;
            _dicKeyObject.Add(KeyLocationT300.S, keyObject);
            //D
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 3;
            keyObject.KeyObject = keyD;
            keyObject.PreKey = KeyLocationT300.S;
            keyObject.NextKey = KeyLocationT300.F;
            keyObject.UpKey = KeyLocationT300.E;
            keyObject.DownKey = KeyLocationT300.C;
            _dicKeyObject.Add(KeyLocationT300.D, keyObject);
            //F
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 4;
            keyObject.KeyObject = keyF;
            keyObject.PreKey = KeyLocationT300.D;
            keyObject.NextKey = KeyLocationT300.G;
            keyObject.UpKey = KeyLocationT300.R;
            keyObject.DownKey = KeyLocationT300.V;
            _dicKeyObject.Add(KeyLocationT300.F, keyObject);
            //G
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 5;
            keyObject.KeyObject = keyG;
            keyObject.PreKey = KeyLocationT300.F;
            keyObject.NextKey = KeyLocationT300.H;
            keyObject.UpKey = KeyLocationT300.T;
            keyObject.DownKey = KeyLocationT300.B;
            _dicKeyObject.Add(KeyLocationT300.G, keyObject);
            //H
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 6;
            keyObject.KeyObject = keyH;
            keyObject.PreKey = KeyLocationT300.G;
            keyObject.NextKey = KeyLocationT300.J;
            keyObject.UpKey = KeyLocationT300.Y;
            keyObject.DownKey = KeyLocationT300.N;
            _dicKeyObject.Add(KeyLocationT300.H, keyObject);
            //J
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 7;
            keyObject.KeyObject = keyJ;
            keyObject.PreKey = KeyLocationT300.H;
            keyObject.NextKey = KeyLocationT300.K;
            keyObject.UpKey = KeyLocationT300.U;
            keyObject.DownKey = KeyLocationT300.M;
            _dicKeyObject.Add(KeyLocationT300.J, keyObject);
            //K
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 8;
            keyObject.KeyObject = keyK;
            keyObject.PreKey = KeyLocationT300.J;
            keyObject.NextKey = KeyLocationT300.L;
            keyObject.UpKey = KeyLocationT300.I;
            keyObject.DownKey = KeyLocationT300.Oemcomma;
            _dicKeyObject.Add(KeyLocationT300.K, keyObject);
            //L
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 9;
            keyObject.KeyObject = keyL;
            keyObject.PreKey = KeyLocationT300.K;
            keyObject.NextKey = KeyLocationT300.OemSemicolon;
            keyObject.UpKey = KeyLocationT300.O;
            keyObject.DownKey = KeyLocationT300.OemPeriod;
            _dicKeyObject.Add(KeyLocationT300.L, keyObject);
            //OemSemicolon
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 10;
            keyObject.KeyObject = keySemicolon;
            keyObject.PreKey = KeyLocationT300.L;
            keyObject.NextKey = KeyLocationT300.OemQuotes;
            keyObject.UpKey = KeyLocationT300.P;
            keyObject.DownKey = KeyLocationT300.OemQuestion;
            _dicKeyObject.Add(KeyLocationT300.OemSemicolon, keyObject);
            //'
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 11;
            keyObject.KeyObject = keyQuotes;
            keyObject.PreKey = KeyLocationT300.OemSemicolon;
            keyObject.NextKey = KeyLocationT300.Return;
            keyObject.UpKey = KeyLocationT300.OemOpenBrackets;
            // OemQuotes is assigned no DownKey. Block X=4 has no key at Y=11: OemQuestion is at 10
            // and RShiftKey at 13.
            _dicKeyObject.Add(KeyLocationT300.OemQuotes, keyObject);
            //Return
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            // Return is placed at Y=13, so Y=12 is empty in this block. NextKey then jumps to
            // NumPad4 at Y=18, passing over the Y=14 to 17 range, where this block has no keys.
            keyObject.Y = 13;
            keyObject.KeyObject = keyReturn;
            keyObject.PreKey = KeyLocationT300.OemQuotes;
            keyObject.NextKey = KeyLocationT300.NumPad4;
            keyObject.UpKey = KeyLocationT300.OemPipe;
            keyObject.DownKey = KeyLocationT300.RShiftKey;
            _dicKeyObject.Add(KeyLocationT300.Return, keyObject);
            //NumPad4
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 18;
            keyObject.KeyObject = keyN4;
            keyObject.PreKey = KeyLocationT300.Return;
            keyObject.NextKey = KeyLocationT300.NumPad5;
            keyObject.UpKey = KeyLocationT300.NumPad7;
            keyObject.DownKey = KeyLocationT300.NumPad1;
            _dicKeyObject.Add(KeyLocationT300.NumPad4, keyObject);
            //NumPad5
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 19;
            keyObject.KeyObject = keyN5;
            keyObject.PreKey = KeyLocationT300.NumPad4;
            keyObject.NextKey = KeyLocationT300.NumPad6;
            keyObject.UpKey = KeyLocationT300.NumPad8;
            keyObject.DownKey = KeyLocationT300.NumPad2;
            _dicKeyObject.Add(KeyLocationT300.NumPad5, keyObject);
            //NumPad6
            keyObject = new KeyControlTKM300();
            keyObject.X = 3;
            keyObject.Y = 20;
            keyObject.KeyObject = keyN6;
            keyObject.PreKey = KeyLocationT300.NumPad5;
            keyObject.UpKey = KeyLocationT300.NumPad9;
            keyObject.DownKey = KeyLocationT300.NumPad3;
            // NumPad6 ends this block's chain with no NextKey. Y=21 in block X=3 is left to the
            // two-slot Add key above.
            _dicKeyObject.Add(KeyLocationT300.NumPad6, keyObject);

            ///第5列数据初始化
            //LShiftKey
            keyObject = new KeyControlTKM300();
            // Fifth block, X=4. LShiftKey's DownKey is LControlKey, even though LWin has the same
            // Y (0) as LShiftKey.
            keyObject.X = 4;
            keyObject.Y = 0;
            keyObject.KeyObject = keyLShift;
            keyObject.NextKey = KeyLocationT300.Z;
            keyObject.UpKey = KeyLocationT300.Capital;
            keyObject.DownKey = KeyLocationT300.LControlKey;
            _dicKeyObject.Add(KeyLocationT300.LShiftKey, keyObject);
            //Z
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 1;
            keyObject.KeyObject = keyZ;
            keyObject.PreKey = KeyLocationT300.LShiftKey;
            keyObject.NextKey = KeyLocationT300.X;
            keyObject.UpKey = KeyLocationT300.A;
            // Z goes down to LWin, and LWin's UpKey is LShiftKey, not Z. Going down and then up
            // from Z therefore ends on LShiftKey.
            keyObject.DownKey = KeyLocationT300.LWin;
            _dicKeyObject.Add(KeyLocationT300.Z, keyObject);
            //X
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 2;
            keyObject.KeyObject = keyX;
            keyObject.PreKey = KeyLocationT300.Z;
            keyObject.NextKey = KeyLocationT300.C;
            keyObject.UpKey = KeyLocationT300.S;
            keyObject.DownKey = KeyLocationT300.LMenu;
            _dicKeyObject.Add(KeyLocationT300.X, keyObject);
            //C
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 3;
            keyObject.KeyObject = keyC;
            keyObject.PreKey = KeyLocationT300.X;
            keyObject.NextKey = KeyLocationT300.V;
            keyObject.UpKey = KeyLocationT300.D;
            // C, V, B, N, M and Oemcomma all have Space as DownKey, but Space's UpKey is B alone.
            // For example, going down from C and then up lands on B, not C, so up and down links
            // are not inverses here.
            keyObject.DownKey = KeyLocationT300.Space;
            _dicKeyObject.Add(KeyLocationT300.C, keyObject);
            //V
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 4;
            keyObject.KeyObject = keyV;
            keyObject.PreKey = KeyLocationT300.C;
            keyObject.NextKey = KeyLocationT300.B;
            keyObject.UpKey = KeyLocationT300.F;
            keyObject.DownKey = KeyLocationT300.Space;
            _dicKeyObject.Add(KeyLocationT300.V, keyObject);
            //B
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 5;
            keyObject.KeyObject = keyB;
            keyObject.PreKey = KeyLocationT300.V;
            keyObject.NextKey = KeyLocationT300.N;
            keyObject.UpKey = KeyLocationT300.G;
            keyObject.DownKey = KeyLocationT300.Space;
            _dicKeyObject.Add(KeyLocationT300.B, keyObject);
            //N
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 6;
            keyObject.KeyObject = keyN;
            keyObject.PreKey = KeyLocationT300.B;
            keyObject.NextKey = KeyLocationT300.M;
            keyObject.UpKey = KeyLocationT300.H;
            keyObject.DownKey = KeyLocationT300.Space;
            _dicKeyObject.Add(KeyLocationT300.N, keyObject);
            //M
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 7;
            keyObject.KeyObject = keyM;
            keyObject.PreKey = KeyLocationT300.N;
            keyObject.NextKey = KeyLocationT300.Oemcomma;
            keyObject.UpKey = KeyLocationT300.J;
            keyObject.DownKey = KeyLocationT300.Space;
            _dicKeyObject.Add(KeyLocationT300.M, keyObject);
            //Oemcomma
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 8;
            keyObject.KeyObject = keyComma;
            keyObject.PreKey = KeyLocationT300.M;
            keyObject.NextKey = KeyLocationT300.OemPeriod;
            keyObject.UpKey = KeyLocationT300.K;
            keyObject.DownKey = KeyLocationT300.Space;
            _dicKeyObject.Add(KeyLocationT300.Oemcomma, keyObject);
            //OemPeriod
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 9;
            keyObject.KeyObject = keyPeriod;
            keyObject.PreKey = KeyLocationT300.Oemcomma;
            keyObject.NextKey = KeyLocationT300.OemQuestion;
            keyObject.UpKey = KeyLocationT300.L;
            // OemPeriod at Y=9 goes down to RMenu at Y=8, and RMenu's UpKey is OemPeriod, so this
            // pair is symmetric despite the different Y values.
            keyObject.DownKey = KeyLocationT300.RMenu;
            _dicKeyObject.Add(KeyLocationT300.OemPeriod, keyObject);
            //OemQuestion
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 10;
            keyObject.KeyObject = keyQuestion;
            keyObject.PreKey = KeyLocationT300.OemPeriod;
            keyObject.NextKey = KeyLocationT300.RShiftKey;
            keyObject.UpKey = KeyLocationT300.OemSemicolon;
            // OemQuestion at Y=10 goes down to FN at Y=10, and FN's UpKey is OemQuestion.
            keyObject.DownKey = KeyLocationT300.FN;
            _dicKeyObject.Add(KeyLocationT300.OemQuestion, keyObject);
            //RShiftKey
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            // RShiftKey is at Y=13, with Y=11 and 12 empty in this block. Its chain continues to
            // Up at Y=16.
            keyObject.Y = 13;
            keyObject.KeyObject = keyRShift;
            keyObject.PreKey = KeyLocationT300.OemQuestion;
            keyObject.NextKey = KeyLocationT300.Up;
            keyObject.UpKey = KeyLocationT300.Return;
            keyObject.DownKey = KeyLocationT300.RControlKey;
            _dicKeyObject.Add(KeyLocationT300.RShiftKey, keyObject);
            //Up
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 16;
            keyObject.KeyObject = keyUp;
            keyObject.PreKey = KeyLocationT300.RShiftKey;
            // From Up the chain jumps to NumPad1 at Y=18, passing over the empty Y=17 slot in this
            // block.
            keyObject.NextKey = KeyLocationT300.NumPad1;
            keyObject.UpKey = KeyLocationT300.End;
            keyObject.DownKey = KeyLocationT300.Down;
            _dicKeyObject.Add(KeyLocationT300.Up, keyObject);
            //NumPad1
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 18;
            keyObject.KeyObject = keyN1;
            keyObject.PreKey = KeyLocationT300.Up;
            keyObject.NextKey = KeyLocationT300.NumPad2;
            keyObject.UpKey = KeyLocationT300.NumPad4;
            keyObject.DownKey = KeyLocationT300.NumPad0;
            _dicKeyObject.Add(KeyLocationT300.NumPad1, keyObject);
            //NumPad2
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 19;
            keyObject.KeyObject = keyN2;
            keyObject.PreKey = KeyLocationT300.NumPad1;
            keyObject.NextKey = KeyLocationT300.NumPad3;
            keyObject.UpKey = KeyLocationT300.NumPad5;
            // NumPad2's DownKey is NumPad0, even though NumPad0's own Y is 18. With ColumnSpan 2,
            // NumPad0 is the key below both NumPad1 and NumPad2.
            keyObject.DownKey = KeyLocationT300.NumPad0;
            _dicKeyObject.Add(KeyLocationT300.NumPad2, keyObject);
            //NumPad3
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 20;
            keyObject.KeyObject = keyN3;
            keyObject.PreKey = KeyLocationT300.NumPad2;
            keyObject.NextKey = KeyLocationT300.NumPadEnter;
            keyObject.UpKey = KeyLocationT300.NumPad6;
            keyObject.DownKey = KeyLocationT300.Decimal;
            _dicKeyObject.Add(KeyLocationT300.NumPad3, keyObject);
            //NumPadEnter
            keyObject = new KeyControlTKM300();
            keyObject.X = 4;
            keyObject.Y = 21;
            // NumPadEnter is the second RowSpan 2 key. Block X=5 has no entry at Y=21, and Decimal
            // at Y=20 has no NextKey, leaving the slot for this key's second part.
            keyObject.RowSpan = 2;
            keyObject.KeyObject = keyEnter;
            keyObject.PreKey = KeyLocationT300.NumPad3;
            // NumPadEnter has no NextKey or DownKey and links up to Add, the other key that spans
            // two blocks at Y=21.
            keyObject.UpKey = KeyLocationT300.Add;
            _dicKeyObject.Add(KeyLocationT300.NumPadEnter, keyObject);

            ///第6列数据初始化
            //LControlKey
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            // Y=-1 is the only negative position in the map, one step before LWin at 0.
            // LControlKey has no PreKey and no DownKey, and its UpKey is LShiftKey.
            keyObject.Y = -1;
            keyObject.KeyObject = keyLCtrl;
            keyObject.NextKey = KeyLocationT300.LWin;
            keyObject.UpKey = KeyLocationT300.LShiftKey;
            _dicKeyObject.Add(KeyLocationT300.LControlKey, keyObject);
            //LWin
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 0;
            keyObject.KeyObject = keyLWin;
            keyObject.PreKey = KeyLocationT300.LControlKey;
            keyObject.NextKey = KeyLocationT300.LMenu;
            // Both LWin and LControlKey go up to LShiftKey, while LShiftKey goes down only to
            // LControlKey.
            keyObject.UpKey = KeyLocationT300.LShiftKey;
            _dicKeyObject.Add(KeyLocationT300.LWin, keyObject);
            //LMenu
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 1;
            keyObject.KeyObject = keyLAlt;
            keyObject.PreKey = KeyLocationT300.LWin;
            keyObject.NextKey = KeyLocationT300.Space;
            // LMenu at Y=1 goes up to Z, also at Y=1. Z's DownKey is LWin, so this link is
            // one-way.
            keyObject.UpKey = KeyLocationT300.Z;
            _dicKeyObject.Add(KeyLocationT300.LMenu, keyObject);
            //Space
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            // Space is at Y=5, and the chain links it directly to LMenu (Y=1) and RMenu (Y=8),
            // passing over the empty slots between them. Its only upward link is to B at the same
            // Y.
            keyObject.Y = 5;
            keyObject.KeyObject = keySpace;
            keyObject.PreKey = KeyLocationT300.LMenu;
            keyObject.NextKey = KeyLocationT300.RMenu;
            keyObject.UpKey = KeyLocationT300.B;
            _dicKeyObject.Add(KeyLocationT300.Space, keyObject);
            //RMenu
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 8;
            keyObject.KeyObject = keyRAlt;
            keyObject.PreKey = KeyLocationT300.Space;
            keyObject.NextKey = KeyLocationT300.FN;
            keyObject.UpKey = KeyLocationT300.OemPeriod;
            _dicKeyObject.Add(KeyLocationT300.RMenu, keyObject);
            //FN
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 10;
            // The FN location is drawn by the keyRWin control. Any lookup by KeyLocationT300.FN
            // works with keyRWin, whatever its name.
            keyObject.KeyObject = keyRWin;
            keyObject.PreKey = KeyLocationT300.RMenu;
            keyObject.NextKey = KeyLocationT300.Apps;
            keyObject.UpKey = KeyLocationT300.OemQuestion;
            _dicKeyObject.Add(KeyLocationT300.FN, keyObject);
            //Apps
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 11;
            // The Apps location is drawn by the keyFn control.
            keyObject.KeyObject = keyFn;
            keyObject.PreKey = KeyLocationT300.FN;
            keyObject.NextKey = KeyLocationT300.RControlKey;
            // Apps and RControlKey both have RShiftKey as their UpKey, while RShiftKey's DownKey
            // is RControlKey only.
            keyObject.UpKey = KeyLocationT300.RShiftKey;
            _dicKeyObject.Add(KeyLocationT300.Apps, keyObject);
            //RControlKey
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 13;
            keyObject.KeyObject = keyRCtrl;
            keyObject.PreKey = KeyLocationT300.Apps;
            keyObject.NextKey = KeyLocationT300.Left;
            keyObject.UpKey = KeyLocationT300.RShiftKey;
            _dicKeyObject.Add(KeyLocationT300.RControlKey, keyObject);
            //Left
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            // Left, Down and Right occupy Y=15 to 17 here, directly under Delete, Up and PageDown,
            // which link down to them across the intervening blocks.
            keyObject.Y = 15;
            keyObject.KeyObject = keyLeft;
            keyObject.PreKey = KeyLocationT300.RControlKey;
            keyObject.NextKey = KeyLocationT300.Down;
            keyObject.UpKey = KeyLocationT300.Delete;
            _dicKeyObject.Add(KeyLocationT300.Left, keyObject);
            //Down
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 16;
            keyObject.KeyObject = keyDown;
            keyObject.PreKey = KeyLocationT300.Left;
            keyObject.NextKey = KeyLocationT300.Right;
            // Down's UpKey is Up (X=4, Y=16), and Up's DownKey is Down, so the two arrow keys are
            // paired on both sides.
            keyObject.UpKey = KeyLocationT300.Up;
            _dicKeyObject.Add(KeyLocationT300.Down, keyObject);
            //Right
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 17;
            keyObject.KeyObject = keyRight;
            keyObject.PreKey = KeyLocationT300.Down;
            // Right's chain continues into the keypad at NumPad0, passing over the empty Y=18 gap
            // only in position, not in the chain.
            keyObject.NextKey = KeyLocationT300.NumPad0;
            keyObject.UpKey = KeyLocationT300.PageDown;
            _dicKeyObject.Add(KeyLocationT300.Right, keyObject);
            //NumPad0
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            keyObject.Y = 18;
            // NumPad0 is the only record with ColumnSpan 2. It starts at Y=18, Decimal starts at
            // Y=20, and no key in this block uses Y=19, which matches a width of two slots. Its
            // UpKey is NumPad1, although NumPad2 also links down to it.
            keyObject.ColumnSpan = 2;
            keyObject.KeyObject = keyN0;
            keyObject.PreKey = KeyLocationT300.Right;
            keyObject.NextKey = KeyLocationT300.Decimal;
            keyObject.UpKey = KeyLocationT300.NumPad1;
            _dicKeyObject.Add(KeyLocationT300.NumPad0, keyObject);
            //Decimal
            keyObject = new KeyControlTKM300();
            keyObject.X = 5;
            // Decimal is the last record added. It has no NextKey and no DownKey, and its UpKey is
            // NumPad3 at the same Y of 20, so it ends both the keypad chain and the map.
            keyObject.Y = 20;
            keyObject.KeyObject = keyDecimal;
            keyObject.PreKey = KeyLocationT300.NumPad0;
            keyObject.UpKey = KeyLocationT300.NumPad3;
            _dicKeyObject.Add(KeyLocationT300.Decimal, keyObject);

            #endregion
        }
    }
}

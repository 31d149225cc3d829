/*
 * Stores one macro as an ordered list of keyboard, mouse and delay steps, together with a repeat
 * count and an image URL, and plays it back by sending input events through the key and Win32API
 * wrappers. Steps come in through AddData or through the two loaders. Both loaders parse the same
 * pipe-separated line format that GetMacroContent writes under a [head]/[content] header.
 * WriteToFile, SaveCloudMacro and UploadMacro send that text either to a .mcr file under
 * AppData.MacroFilePath or to the server. A static label table, filled by the first constructor
 * call, turns each step into display text in the language held in AppData.Lang. DoMacro runs every
 * step in order RepeatTimes times on the calling thread, and the save, upload and load methods
 * return the string "success" or a message instead of throwing.
 */
using DeviceManage;
using NetServ.Net.Json;
using sendkey;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace KeyboardHook
{
    /// <summary>
    /// Each instance owns its step list, while _dicKeyDesc is static and shared by all instances.
    /// MacroName and _imageUrl are filled by LoadFromFile and read back when the macro is saved
    /// again.
    /// </summary>
    public class Macro
    {
        /// <summary>
        /// 宏名称
        /// </summary>
        private string _macroName;
        /// <summary>
        /// 图片地址
        /// </summary>
        private string _imageUrl;
        /// <summary>
        /// 宏名称
        /// </summary>
        public string MacroName
        {
            // Set by LoadFromFile to the file name without its .mcr extension. WriteToFile(string)
            // compares its target name with this value to decide whether to keep the image URL.
            get { return _macroName; }
            set { _macroName = value; }
        }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImageUrl
        {
            // Read from the imageurl entry of the head by both loaders and written back by
            // GetMacroContent. WriteToFile(string) blanks it when the macro is saved under a
            // different name.
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }
        /// <summary>
        /// 循环次数
        /// </summary>
        private ushort _repeattimes = 1;
        /// <summary>
        /// 播放次数
        /// </summary>
        public ushort RepeatTimes
        {
            // doMacroThread and GetMacroContent read the backing field directly. Only writes
            // through this property are clamped, and the field's initial value of 1 is already in
            // range.
            get { return _repeattimes; }
            set
            {
                // Clamps the count to 1..99, so playback always runs at least once: 150 is stored
                // as 99, 0 (the only ushort below 1) as 1, and 7 as 7. Both loaders route the
                // parsed count through this setter.
                if (value > 99)
                {
                    _repeattimes = 99;
                }
                else if (value <= 0)
                {
                    _repeattimes = 1;
                }
                else
                {
                    _repeattimes = value;
                }
            }
        }

        /// <summary>
        /// 宏列表
        /// </summary>
        private List<MacroData> _macroList = new List<MacroData>();
        /// <summary>
        /// The setter swaps in the caller's list object itself, so later AddData, Remove and Clear
        /// calls act on that same list, and DoMacro plays whatever list was assigned here.
        /// </summary>
        public List<MacroData> MacroList
        {
            get { return _macroList; }
            set { _macroList = value; }
        }

        /// <summary>
        /// 操作键说明词典
        /// </summary>
        private static Dictionary<String, Dictionary<Keys, String>> _dicKeyDesc = new Dictionary<string, Dictionary<System.Windows.Forms.Keys, string>>();


        /// <summary>
        /// Every construction calls InitDictionary, but the tables are static: only the first call
        /// fills them, and later instances find them already filled and skip the work.
        /// </summary>
        public Macro()
        {
            InitDictionary();
        }
        /// <summary>
        /// 添加一笔宏数据
        /// </summary>
        /// <param name="macroData">一笔宏数据</param>
        /// <returns></returns>
        public String AddData(MacroData macroData)
        {
            // The step is appended before its description is built, so if the label lookup in
            // GetMacroDataDescription throws, the step still stays in the list.
            _macroList.Add(macroData);
            return GetMacroDataDescription(macroData);
        }
        /// <summary>
        /// 添加一笔宏数据
        /// </summary>
        /// <param name="vKey">虚拟键码</param>
        /// <param name="macroObject">宏操作对象类型</param>
        /// <param name="iAction">操作动作类型</param>
        /// <param name="dDelay">延时（秒）</param>
        /// <returns></returns>
        public String AddData(MacroObjectEnum macroObject, Keys vKey, Int32 iAction, double dDelay)
        {
            // Wraps the four values in a new MacroData and defers to the overload above, so both
            // paths append and describe a step in the same way.
            MacroData data = new MacroData(macroObject, vKey, iAction, dDelay);
            return AddData(data);
        }
        /// <summary>
        /// 清除所有宏数据
        /// </summary>
        public void RemoveAll()
        {
            // Clears the list object in place, so a list handed in through MacroList is emptied as
            // well.
            _macroList.Clear();
        }
        /// <summary>
        /// 移除指定索引处的宏数据
        /// </summary>
        /// <param name="i"></param>
        public void RemoveAt(Int32 i)
        {
            // An index at or past Count is ignored rather than thrown on; with three steps,
            // RemoveAt(3) does nothing.
            if (_macroList.Count > i)
                _macroList.RemoveAt(i);
        }

        /// <summary>
        /// 移除指定的宏数据
        /// </summary>
        /// <param name="macroData"></param>
        public void Remove(MacroData macroData)
        {
            // List.Remove deletes only the first element equal to macroData and returns false when
            // nothing matches. The empty catch keeps any exception from reaching the caller.
            try
            {
                _macroList.Remove(macroData);
            }
            catch { }
        }
        /// <summary>
        /// 移除最后一项的宏数据
        /// </summary>
        public void RemoveLast()
        {
            // Does nothing on an empty list; otherwise it drops the most recently appended step,
            // the reverse of AddData's append.
            if (_macroList.Count > 0)
                _macroList.RemoveAt(_macroList.Count - 1);
        }
        /// <summary>
        /// 判断宏列表是否空
        /// </summary>
        /// <returns></returns>
        public Boolean IsEmpty()
        {
            return _macroList.Count == 0;
        }
        /// <summary>
        /// 获取宏列表的数量
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            return _macroList.Count;
        }
        /// <summary>
        /// 获取最近一笔宏数据
        /// </summary>
        /// <returns></returns>
        public MacroData GetLastData()
        {
            // Returns null instead of throwing when the macro has no steps, so callers must check
            // for null.
            if (_macroList.Count > 0)
                return _macroList[_macroList.Count - 1];
            else
                return null;
        }

        /// <summary>
        /// 获取宏内容描述
        /// </summary>
        /// <returns></returns>
        public String[] GetMacroDescription()
        {
            // An empty list gives null, not an empty array, so callers that bind the result must
            // handle null.
            if (_macroList.Count <= 0)
                return null;

            String[] strResult = new String[_macroList.Count];
            // Array index i matches list index i, so a selected row maps straight back to
            // GetMacroDelay, SetMacroDelay or RemoveAt.
            for (int i = 0; i < _macroList.Count; i++)
            {
                strResult[i] = GetMacroDataDescription(_macroList[i]);
            }
            return strResult;
        }

        public double GetMacroDelay(Int32 iIndex)
        {
            // An index at or past Count returns 0. For a keyboard or mouse step, whatever Delay
            // field it carries is returned as it is.
            if (iIndex >= _macroList.Count)
                return 0;

            return _macroList[iIndex].Delay;
        }

        public Boolean SetMacroDelay(Int32 iIndex, double dDelay)
        {
            if (iIndex >= _macroList.Count)
                return false;

            // Only Delay steps accept a new value. A keyboard or mouse step, or an index at or
            // past Count, leaves the list untouched and returns false. Any number is stored, and
            // at playback a delay under 0.001 seconds, including a negative one, causes no sleep.
            if (_macroList[iIndex].MacroObject == MacroObjectEnum.Delay)
            {
                _macroList[iIndex].Delay = dDelay;
                return true;
            }
            else
            {
                return false;
            }

        }

        private void InitDictionary()
        {
            // The Count check limits filling to once per process. The three tables are registered
            // under ZH, EN and ZHT, the only values of AppData.Lang that GetMacroDataDescription
            // can look up.
            if (_dicKeyDesc.Count > 0)
                return;

            // Simplified Chinese labels. Dictionary.Add throws on a repeated key, and several Keys
            // names share one value (Keys.Enter equals Keys.Return, Keys.PageUp equals
            // Keys.Prior). So only one name from each such group may be added, in this table and
            // in the two below.
            Dictionary<Keys, String> kvPair = new Dictionary<Keys, string>();
            kvPair.Add(Keys.LButton, "鼠标左键");
            kvPair.Add(Keys.RButton, "鼠标右键");
            kvPair.Add(Keys.Cancel, "Cancel键");
            kvPair.Add(Keys.MButton, "鼠标中键");
            // XButton1 is labelled as side button 2 and XButton2 as side button 1, and the English
            // and Traditional Chinese tables keep the same pairing.
            kvPair.Add(Keys.XButton1, "鼠标侧键2");
            kvPair.Add(Keys.XButton2, "鼠标侧键1");
            kvPair.Add(Keys.Back, "Backspace键");

            kvPair.Add(Keys.Tab, "Tab键");
            kvPair.Add(Keys.LineFeed, "LINEFEED键");
            kvPair.Add(Keys.Clear, "Clear键");
            kvPair.Add(Keys.Return, "Enter键");
            kvPair.Add(Keys.ShiftKey, "Shift键");
            kvPair.Add(Keys.ControlKey, "Ctrl键");
            kvPair.Add(Keys.Menu, "Alt键");
            kvPair.Add(Keys.Pause, "Pause键");
            kvPair.Add(Keys.Capital, "Caps Lock键");
            kvPair.Add(Keys.KanaMode, "IME Hangul 模式键");
            kvPair.Add(Keys.FinalMode, "IME 最终模式");
            kvPair.Add(Keys.HanjaMode, "IME Hanja 模式键");
            kvPair.Add(Keys.Escape, "Esc键");
            kvPair.Add(Keys.IMEConvert, "IME 转换键");
            kvPair.Add(Keys.IMENonconvert, "IME 非转换键");
            kvPair.Add(Keys.IMEAccept, "IME 接受键");
            kvPair.Add(Keys.IMEModeChange, "IME 模式更改键");

            kvPair.Add(Keys.Space, "空格键");
            kvPair.Add(Keys.Prior, "Page Up 键");
            kvPair.Add(Keys.Next, "Page Down 键");
            kvPair.Add(Keys.End, "End键");
            kvPair.Add(Keys.Home, "Home键");
            kvPair.Add(Keys.Left, "向左键");
            kvPair.Add(Keys.Up, "向上键");
            kvPair.Add(Keys.Right, "向右键");
            kvPair.Add(Keys.Down, "向下键");

            kvPair.Add(Keys.Select, "Select键");
            kvPair.Add(Keys.Print, "Print键");
            kvPair.Add(Keys.Execute, "EXECUTE键");
            kvPair.Add(Keys.Snapshot, "Print Screen键");
            kvPair.Add(Keys.Insert, "Ins键");
            kvPair.Add(Keys.Delete, "DeL键");
            kvPair.Add(Keys.Help, "Help键");

            kvPair.Add(Keys.D0, "0 键");
            kvPair.Add(Keys.D1, "1 键");
            kvPair.Add(Keys.D2, "2 键");
            kvPair.Add(Keys.D3, "3 键");
            kvPair.Add(Keys.D4, "4 键");
            kvPair.Add(Keys.D5, "5 键");
            kvPair.Add(Keys.D6, "6 键");
            kvPair.Add(Keys.D7, "7 键");
            kvPair.Add(Keys.D8, "8 键");
            kvPair.Add(Keys.D9, "9 键");

            kvPair.Add(Keys.A, "A 键");
            kvPair.Add(Keys.B, "B 键");
            kvPair.Add(Keys.C, "C 键");
            kvPair.Add(Keys.D, "D 键");
            kvPair.Add(Keys.E, "E 键");
            kvPair.Add(Keys.F, "F 键");
            kvPair.Add(Keys.G, "G 键");
            kvPair.Add(Keys.H, "H 键");
            kvPair.Add(Keys.I, "I 键");
            kvPair.Add(Keys.J, "J 键");
            kvPair.Add(Keys.K, "K 键");
            kvPair.Add(Keys.L, "L 键");
            kvPair.Add(Keys.M, "M 键");
            kvPair.Add(Keys.N, "N 键");
            kvPair.Add(Keys.O, "O 键");
            kvPair.Add(Keys.P, "P 键");
            kvPair.Add(Keys.Q, "Q 键");
            kvPair.Add(Keys.R, "R 键");
            kvPair.Add(Keys.S, "S 键");
            kvPair.Add(Keys.T, "T 键");
            kvPair.Add(Keys.U, "U 键");
            kvPair.Add(Keys.V, "V 键");
            kvPair.Add(Keys.W, "W 键");
            kvPair.Add(Keys.X, "X 键");
            kvPair.Add(Keys.Y, "Y 键");
            kvPair.Add(Keys.Z, "Z 键");

            kvPair.Add(Keys.LWin, "左Windows徽标键");
            kvPair.Add(Keys.RWin, "右Windows徽标键");
            kvPair.Add(Keys.Apps, "应用程序键");
            kvPair.Add(Keys.Sleep, "计算机睡眠键");

            kvPair.Add(Keys.NumPad0, "数字键盘上的 0 键");
            kvPair.Add(Keys.NumPad1, "数字键盘上的 1 键");
            kvPair.Add(Keys.NumPad2, "数字键盘上的 2 键");
            kvPair.Add(Keys.NumPad3, "数字键盘上的 3 键");
            kvPair.Add(Keys.NumPad4, "数字键盘上的 4 键");
            kvPair.Add(Keys.NumPad5, "数字键盘上的 5 键");
            kvPair.Add(Keys.NumPad6, "数字键盘上的 6 键");
            kvPair.Add(Keys.NumPad7, "数字键盘上的 7 键");
            kvPair.Add(Keys.NumPad8, "数字键盘上的 8 键");
            kvPair.Add(Keys.NumPad9, "数字键盘上的 9 键");

            kvPair.Add(Keys.Multiply, "乘号键");
            kvPair.Add(Keys.Add, "加号键");
            kvPair.Add(Keys.Separator, "分隔符键");
            kvPair.Add(Keys.Subtract, "减号键");
            kvPair.Add(Keys.Decimal, "句点键");
            kvPair.Add(Keys.Divide, "除号键");

            kvPair.Add(Keys.F1, "F1 键");
            kvPair.Add(Keys.F2, "F2 键");
            kvPair.Add(Keys.F3, "F3 键");
            kvPair.Add(Keys.F4, "F4 键");
            kvPair.Add(Keys.F5, "F5 键");
            kvPair.Add(Keys.F6, "F6 键");
            kvPair.Add(Keys.F7, "F7 键");
            kvPair.Add(Keys.F8, "F8 键");
            kvPair.Add(Keys.F9, "F9 键");
            kvPair.Add(Keys.F10, "F10 键");
            kvPair.Add(Keys.F11, "F11 键");
            kvPair.Add(Keys.F12, "F12 键");
            kvPair.Add(Keys.F13, "F13 键");
            kvPair.Add(Keys.F14, "F14 键");
            kvPair.Add(Keys.F15, "F15 键");
            kvPair.Add(Keys.F16, "F16 键");
            kvPair.Add(Keys.F17, "F17 键");
            kvPair.Add(Keys.F18, "F18 键");
            kvPair.Add(Keys.F19, "F19 键");
            kvPair.Add(Keys.F20, "F20 键");
            kvPair.Add(Keys.F21, "F21 键");
            kvPair.Add(Keys.F22, "F22 键");
            kvPair.Add(Keys.F23, "F23 键");
            kvPair.Add(Keys.F24, "F24 键");

            kvPair.Add(Keys.NumLock, "Num Lock键");
            kvPair.Add(Keys.Scroll, "Scroll Lock键");
            kvPair.Add(Keys.LShiftKey, "左Shift键");
            kvPair.Add(Keys.RShiftKey, "右Shift键");
            kvPair.Add(Keys.LControlKey, "左Ctrl键");
            kvPair.Add(Keys.RControlKey, "右Ctrl键");
            kvPair.Add(Keys.LMenu, "左Alt键");
            kvPair.Add(Keys.RMenu, "右Alt键");

            kvPair.Add(Keys.BrowserBack, "浏览器后退键");
            kvPair.Add(Keys.BrowserForward, "浏览器前进键");
            kvPair.Add(Keys.BrowserRefresh, "浏览器刷新键");
            kvPair.Add(Keys.BrowserStop, "浏览器停止键");
            kvPair.Add(Keys.BrowserSearch, "浏览器搜索键");
            kvPair.Add(Keys.BrowserFavorites, "浏览器收藏夹键");
            kvPair.Add(Keys.BrowserHome, "浏览器主页键");

            kvPair.Add(Keys.VolumeMute, "静音键");
            kvPair.Add(Keys.VolumeDown, "减小音量键");
            kvPair.Add(Keys.VolumeUp, "增大音量键");
            kvPair.Add(Keys.MediaNextTrack, "媒体下一曲目键");
            kvPair.Add(Keys.MediaPreviousTrack, "媒体上一曲目键");
            kvPair.Add(Keys.MediaStop, "媒体停止键");
            kvPair.Add(Keys.MediaPlayPause, "媒体播放暂停键");
            kvPair.Add(Keys.LaunchMail, "启动邮件键");
            kvPair.Add(Keys.SelectMedia, "选择媒体键");

            kvPair.Add(Keys.LaunchApplication1, "启动应用程序一键");
            kvPair.Add(Keys.LaunchApplication2, "启动应用程序二键");
            kvPair.Add(Keys.OemSemicolon, "分号键");
            // Oemplus carries the same label as the number-pad Add key, and OemMinus and OemPeriod
            // repeat the Subtract and Decimal labels, so the text alone cannot tell those keys
            // apart.
            kvPair.Add(Keys.Oemplus, "加号键");
            kvPair.Add(Keys.Oemcomma, "逗号键");
            kvPair.Add(Keys.OemMinus, "减号键");
            kvPair.Add(Keys.OemPeriod, "句点键");
            kvPair.Add(Keys.OemQuestion, "问号键");
            kvPair.Add(Keys.Oemtilde, "波形符键");
            kvPair.Add(Keys.OemOpenBrackets, "左括号键");
            kvPair.Add(Keys.OemPipe, "管道键");
            kvPair.Add(Keys.OemCloseBrackets, "右括号键");
            kvPair.Add(Keys.OemQuotes, "单/双引号键");
            kvPair.Add(Keys.Oem8, "OEM 8 键");
            kvPair.Add(Keys.OemBackslash, "尖括号或反斜杠键");

            kvPair.Add(Keys.ProcessKey, "Process Key键");
            kvPair.Add(Keys.Packet, "Packet键");
            kvPair.Add(Keys.Attn, "Attn键");
            kvPair.Add(Keys.Crsel, "Crsel键");
            kvPair.Add(Keys.Exsel, "Exsel键");
            kvPair.Add(Keys.EraseEof, "ERASE EOF键");
            kvPair.Add(Keys.Play, "Play键");
            kvPair.Add(Keys.Zoom, "Zoom键");
            kvPair.Add(Keys.NoName, "保留键");
            kvPair.Add(Keys.Pa1, "PA1键");
            kvPair.Add(Keys.OemClear, "Clear键");
            // Registered under ZH. A key left out of this table makes GetMacroDataDescription
            // throw when Lang is ZH.
            _dicKeyDesc.Add("ZH", kvPair);

            #region
            // English labels for the same keys in the same order. A key added to only some of the
            // tables will describe correctly in those languages but throw in the others.
            kvPair = new Dictionary<Keys, string>();
            kvPair.Add(Keys.LButton, "LMouse Button");
            kvPair.Add(Keys.RButton, "RMouse Button");
            kvPair.Add(Keys.Cancel, "Cancel");
            kvPair.Add(Keys.MButton, "MMouse Button");
            kvPair.Add(Keys.XButton1, "XMouse Button2");
            kvPair.Add(Keys.XButton2, "XMouse Button1");
            kvPair.Add(Keys.Back, "Backspace");

            kvPair.Add(Keys.Tab, "Tab");
            kvPair.Add(Keys.LineFeed, "LINEFEED");
            kvPair.Add(Keys.Clear, "Clear");
            kvPair.Add(Keys.Return, "Enter");
            kvPair.Add(Keys.ShiftKey, "Shift");
            kvPair.Add(Keys.ControlKey, "Ctrl");
            kvPair.Add(Keys.Menu, "Alt");
            kvPair.Add(Keys.Pause, "Pause");
            kvPair.Add(Keys.Capital, "Caps Lock");
            kvPair.Add(Keys.KanaMode, "HangulMode");
            kvPair.Add(Keys.FinalMode, "FinalMode");
            kvPair.Add(Keys.HanjaMode, "HanjaMode");
            kvPair.Add(Keys.Escape, "Esc");
            kvPair.Add(Keys.IMEConvert, "IMEConvert");
            kvPair.Add(Keys.IMENonconvert, "IMENonconvert");
            kvPair.Add(Keys.IMEAccept, "IMEAccept");
            kvPair.Add(Keys.IMEModeChange, "IMEModeChange");

            kvPair.Add(Keys.Space, "Space");
            kvPair.Add(Keys.Prior, "Page Up ");
            kvPair.Add(Keys.Next, "Page Down ");
            kvPair.Add(Keys.End, "End");
            kvPair.Add(Keys.Home, "Home");
            kvPair.Add(Keys.Left, "Left");
            kvPair.Add(Keys.Up, "Up");
            kvPair.Add(Keys.Right, "Right");
            kvPair.Add(Keys.Down, "Down");

            kvPair.Add(Keys.Select, "Select");
            kvPair.Add(Keys.Print, "Print");
            kvPair.Add(Keys.Execute, "EXECUTE");
            kvPair.Add(Keys.Snapshot, "Print Screen");
            kvPair.Add(Keys.Insert, "Ins");
            kvPair.Add(Keys.Delete, "DeL");
            kvPair.Add(Keys.Help, "Help");

            kvPair.Add(Keys.D0, "0");
            kvPair.Add(Keys.D1, "1");
            kvPair.Add(Keys.D2, "2");
            kvPair.Add(Keys.D3, "3");
            kvPair.Add(Keys.D4, "4");
            kvPair.Add(Keys.D5, "5");
            kvPair.Add(Keys.D6, "6");
            kvPair.Add(Keys.D7, "7");
            kvPair.Add(Keys.D8, "8");
            kvPair.Add(Keys.D9, "9");

            kvPair.Add(Keys.A, "A");
            kvPair.Add(Keys.B, "B");
            kvPair.Add(Keys.C, "C");
            kvPair.Add(Keys.D, "D");
            kvPair.Add(Keys.E, "E");
            kvPair.Add(Keys.F, "F");
            kvPair.Add(Keys.G, "G");
            kvPair.Add(Keys.H, "H");
            kvPair.Add(Keys.I, "I");
            kvPair.Add(Keys.J, "J");
            kvPair.Add(Keys.K, "K");
            kvPair.Add(Keys.L, "L");
            kvPair.Add(Keys.M, "M");
            kvPair.Add(Keys.N, "N");
            kvPair.Add(Keys.O, "O");
            kvPair.Add(Keys.P, "P");
            kvPair.Add(Keys.Q, "Q");
            kvPair.Add(Keys.R, "R");
            kvPair.Add(Keys.S, "S");
            kvPair.Add(Keys.T, "T");
            kvPair.Add(Keys.U, "U");
            kvPair.Add(Keys.V, "V");
            kvPair.Add(Keys.W, "W");
            kvPair.Add(Keys.X, "X");
            kvPair.Add(Keys.Y, "Y");
            kvPair.Add(Keys.Z, "Z");

            kvPair.Add(Keys.LWin, "LWin");
            kvPair.Add(Keys.RWin, "RWin");
            kvPair.Add(Keys.Apps, "Apps");
            kvPair.Add(Keys.Sleep, "Sleep");

            kvPair.Add(Keys.NumPad0, "NumPad0");
            kvPair.Add(Keys.NumPad1, "NumPad1");
            kvPair.Add(Keys.NumPad2, "NumPad2");
            kvPair.Add(Keys.NumPad3, "NumPad3");
            kvPair.Add(Keys.NumPad4, "NumPad4");
            kvPair.Add(Keys.NumPad5, "NumPad5");
            kvPair.Add(Keys.NumPad6, "NumPad6");
            kvPair.Add(Keys.NumPad7, "NumPad7");
            kvPair.Add(Keys.NumPad8, "NumPad8");
            kvPair.Add(Keys.NumPad9, "NumPad9");

            kvPair.Add(Keys.Multiply, "Multiply");
            kvPair.Add(Keys.Add, "Add");
            kvPair.Add(Keys.Separator, "Separator");
            kvPair.Add(Keys.Subtract, "Subtract");
            kvPair.Add(Keys.Decimal, "Decimal");
            kvPair.Add(Keys.Divide, "Divide");

            kvPair.Add(Keys.F1, "F1");
            kvPair.Add(Keys.F2, "F2");
            kvPair.Add(Keys.F3, "F3");
            kvPair.Add(Keys.F4, "F4");
            kvPair.Add(Keys.F5, "F5");
            kvPair.Add(Keys.F6, "F6");
            kvPair.Add(Keys.F7, "F7");
            kvPair.Add(Keys.F8, "F8");
            kvPair.Add(Keys.F9, "F9");
            kvPair.Add(Keys.F10, "F10");
            kvPair.Add(Keys.F11, "F11");
            kvPair.Add(Keys.F12, "F12");
            kvPair.Add(Keys.F13, "F13");
            kvPair.Add(Keys.F14, "F14");
            kvPair.Add(Keys.F15, "F15");
            kvPair.Add(Keys.F16, "F16");
            kvPair.Add(Keys.F17, "F17");
            kvPair.Add(Keys.F18, "F18");
            kvPair.Add(Keys.F19, "F19");
            kvPair.Add(Keys.F20, "F20");
            kvPair.Add(Keys.F21, "F21");
            kvPair.Add(Keys.F22, "F22");
            kvPair.Add(Keys.F23, "F23");
            kvPair.Add(Keys.F24, "F24");

            kvPair.Add(Keys.NumLock, "Num Lock");
            kvPair.Add(Keys.Scroll, "Scroll Lock");
            kvPair.Add(Keys.LShiftKey, "LShiftKey");
            kvPair.Add(Keys.RShiftKey, "RShiftKey");
            kvPair.Add(Keys.LControlKey, "LControlKey");
            kvPair.Add(Keys.RControlKey, "RControlKey");
            kvPair.Add(Keys.LMenu, "LAltKey");
            kvPair.Add(Keys.RMenu, "RAltKey");

            kvPair.Add(Keys.BrowserBack, "BrowserBack");
            kvPair.Add(Keys.BrowserForward, "BrowserForward");
            kvPair.Add(Keys.BrowserRefresh, "BrowserRefresh");
            kvPair.Add(Keys.BrowserStop, "BrowserStop");
            kvPair.Add(Keys.BrowserSearch, "BrowserSearch");
            kvPair.Add(Keys.BrowserFavorites, "BrowserFavorites");
            kvPair.Add(Keys.BrowserHome, "BrowserHome");

            kvPair.Add(Keys.VolumeMute, "VolumeMute");
            kvPair.Add(Keys.VolumeDown, "VolumeDown");
            kvPair.Add(Keys.VolumeUp, "VolumeUp");
            kvPair.Add(Keys.MediaNextTrack, "MediaNextTrack");
            kvPair.Add(Keys.MediaPreviousTrack, "MediaPreviousTrack");
            kvPair.Add(Keys.MediaStop, "MediaStop");
            kvPair.Add(Keys.MediaPlayPause, "MediaPlayPause");
            kvPair.Add(Keys.LaunchMail, "LaunchMail");
            kvPair.Add(Keys.SelectMedia, "SelectMedia");

            kvPair.Add(Keys.LaunchApplication1, "LaunchApplication1");
            kvPair.Add(Keys.LaunchApplication2, "LaunchApplication2");
            kvPair.Add(Keys.OemSemicolon, "OemSemicolon");
            kvPair.Add(Keys.Oemplus, "Plus");
            kvPair.Add(Keys.Oemcomma, "Comma");
            kvPair.Add(Keys.OemMinus, "Minus");
            kvPair.Add(Keys.OemPeriod, "Period");
            kvPair.Add(Keys.OemQuestion, "Question");
            kvPair.Add(Keys.Oemtilde, "Tilde");
            kvPair.Add(Keys.OemOpenBrackets, "OpenBrackets");
            kvPair.Add(Keys.OemPipe, "Pipe");
            kvPair.Add(Keys.OemCloseBrackets, "CloseBrackets");
            kvPair.Add(Keys.OemQuotes, "Quotes");
            kvPair.Add(Keys.Oem8, "OEM 8");
            kvPair.Add(Keys.OemBackslash, "Backslash");

            kvPair.Add(Keys.ProcessKey, "Process Key");
            kvPair.Add(Keys.Packet, "Packet");
            kvPair.Add(Keys.Attn, "Attn");
            kvPair.Add(Keys.Crsel, "Crsel");
            kvPair.Add(Keys.Exsel, "Exsel");
            kvPair.Add(Keys.EraseEof, "ERASE EOF");
            kvPair.Add(Keys.Play, "Play");
            kvPair.Add(Keys.Zoom, "Zoom");
            kvPair.Add(Keys.NoName, "NoName");
            kvPair.Add(Keys.Pa1, "PA1");
            kvPair.Add(Keys.OemClear, "Clear");
            // Registered under EN.
            _dicKeyDesc.Add("EN", kvPair);
            #endregion

            #region
            // Traditional Chinese labels, registered under ZHT, covering the same keys as the two
            // tables above.
            kvPair = new Dictionary<Keys, string>();
            kvPair.Add(Keys.LButton, "滑鼠左鍵");
            kvPair.Add(Keys.RButton, "滑鼠右鍵");
            kvPair.Add(Keys.Cancel, "Cancel鍵");
            kvPair.Add(Keys.MButton, "滑鼠中鍵");
            kvPair.Add(Keys.XButton1, "滑鼠側鍵2");
            kvPair.Add(Keys.XButton2, "滑鼠側鍵1");
            kvPair.Add(Keys.Back, "Backspace鍵");

            kvPair.Add(Keys.Tab, "Tab鍵");
            kvPair.Add(Keys.LineFeed, "LINEFEED鍵");
            kvPair.Add(Keys.Clear, "Clear鍵");
            kvPair.Add(Keys.Return, "Enter鍵");
            kvPair.Add(Keys.ShiftKey, "Shift鍵");
            kvPair.Add(Keys.ControlKey, "Ctrl鍵");
            kvPair.Add(Keys.Menu, "Alt鍵");
            kvPair.Add(Keys.Pause, "Pause鍵");
            kvPair.Add(Keys.Capital, "Caps Lock鍵");
            kvPair.Add(Keys.KanaMode, "IME Hangul 模式鍵");
            kvPair.Add(Keys.FinalMode, "IME 最終模式");
            kvPair.Add(Keys.HanjaMode, "IME Hanja 模式鍵");
            kvPair.Add(Keys.Escape, "Esc鍵");
            kvPair.Add(Keys.IMEConvert, "IME 轉換鍵");
            kvPair.Add(Keys.IMENonconvert, "IME 非轉換鍵");
            kvPair.Add(Keys.IMEAccept, "IME 接受鍵");
            kvPair.Add(Keys.IMEModeChange, "IME 模式更改鍵");

            kvPair.Add(Keys.Space, "空格鍵");
            kvPair.Add(Keys.Prior, "Page Up 鍵");
            kvPair.Add(Keys.Next, "Page Down 鍵");
            kvPair.Add(Keys.End, "End鍵");
            kvPair.Add(Keys.Home, "Home鍵");
            kvPair.Add(Keys.Left, "向左鍵");
            kvPair.Add(Keys.Up, "向上鍵");
            kvPair.Add(Keys.Right, "向右鍵");
            kvPair.Add(Keys.Down, "向下鍵");

            kvPair.Add(Keys.Select, "Select鍵");
            kvPair.Add(Keys.Print, "Print鍵");
            kvPair.Add(Keys.Execute, "EXECUTE鍵");
            kvPair.Add(Keys.Snapshot, "Print Screen鍵");
            kvPair.Add(Keys.Insert, "Ins鍵");
            kvPair.Add(Keys.Delete, "DeL鍵");
            kvPair.Add(Keys.Help, "Help鍵");

            kvPair.Add(Keys.D0, "0 鍵");
            kvPair.Add(Keys.D1, "1 鍵");
            kvPair.Add(Keys.D2, "2 鍵");
            kvPair.Add(Keys.D3, "3 鍵");
            kvPair.Add(Keys.D4, "4 鍵");
            kvPair.Add(Keys.D5, "5 鍵");
            kvPair.Add(Keys.D6, "6 鍵");
            kvPair.Add(Keys.D7, "7 鍵");
            kvPair.Add(Keys.D8, "8 鍵");
            kvPair.Add(Keys.D9, "9 鍵");

            kvPair.Add(Keys.A, "A 鍵");
            kvPair.Add(Keys.B, "B 鍵");
            kvPair.Add(Keys.C, "C 鍵");
            kvPair.Add(Keys.D, "D 鍵");
            kvPair.Add(Keys.E, "E 鍵");
            kvPair.Add(Keys.F, "F 鍵");
            kvPair.Add(Keys.G, "G 鍵");
            kvPair.Add(Keys.H, "H 鍵");
            kvPair.Add(Keys.I, "I 鍵");
            kvPair.Add(Keys.J, "J 鍵");
            kvPair.Add(Keys.K, "K 鍵");
            kvPair.Add(Keys.L, "L 鍵");
            kvPair.Add(Keys.M, "M 鍵");
            kvPair.Add(Keys.N, "N 鍵");
            kvPair.Add(Keys.O, "O 鍵");
            kvPair.Add(Keys.P, "P 鍵");
            kvPair.Add(Keys.Q, "Q 鍵");
            kvPair.Add(Keys.R, "R 鍵");
            kvPair.Add(Keys.S, "S 鍵");
            kvPair.Add(Keys.T, "T 鍵");
            kvPair.Add(Keys.U, "U 鍵");
            kvPair.Add(Keys.V, "V 鍵");
            kvPair.Add(Keys.W, "W 鍵");
            kvPair.Add(Keys.X, "X 鍵");
            kvPair.Add(Keys.Y, "Y 鍵");
            kvPair.Add(Keys.Z, "Z 鍵");

            kvPair.Add(Keys.LWin, "左Windows徽標鍵");
            kvPair.Add(Keys.RWin, "右Windows徽標鍵");
            kvPair.Add(Keys.Apps, "應用程式鍵");
            kvPair.Add(Keys.Sleep, "計算機睡眠鍵");

            kvPair.Add(Keys.NumPad0, "數字鍵盤上的 0 鍵");
            kvPair.Add(Keys.NumPad1, "數字鍵盤上的 1 鍵");
            kvPair.Add(Keys.NumPad2, "數字鍵盤上的 2 鍵");
            kvPair.Add(Keys.NumPad3, "數字鍵盤上的 3 鍵");
            kvPair.Add(Keys.NumPad4, "數字鍵盤上的 4 鍵");
            kvPair.Add(Keys.NumPad5, "數字鍵盤上的 5 鍵");
            kvPair.Add(Keys.NumPad6, "數字鍵盤上的 6 鍵");
            kvPair.Add(Keys.NumPad7, "數字鍵盤上的 7 鍵");
            kvPair.Add(Keys.NumPad8, "數字鍵盤上的 8 鍵");
            kvPair.Add(Keys.NumPad9, "數字鍵盤上的 9 鍵");

            kvPair.Add(Keys.Multiply, "乘號鍵");
            kvPair.Add(Keys.Add, "加號鍵");
            kvPair.Add(Keys.Separator, "分隔符鍵");
            kvPair.Add(Keys.Subtract, "減號鍵");
            kvPair.Add(Keys.Decimal, "句點鍵");
            kvPair.Add(Keys.Divide, "除號鍵");

            kvPair.Add(Keys.F1, "F1 鍵");
            kvPair.Add(Keys.F2, "F2 鍵");
            kvPair.Add(Keys.F3, "F3 鍵");
            kvPair.Add(Keys.F4, "F4 鍵");
            kvPair.Add(Keys.F5, "F5 鍵");
            kvPair.Add(Keys.F6, "F6 鍵");
            kvPair.Add(Keys.F7, "F7 鍵");
            kvPair.Add(Keys.F8, "F8 鍵");
            kvPair.Add(Keys.F9, "F9 鍵");
            kvPair.Add(Keys.F10, "F10 鍵");
            kvPair.Add(Keys.F11, "F11 鍵");
            kvPair.Add(Keys.F12, "F12 鍵");
            kvPair.Add(Keys.F13, "F13 鍵");
            kvPair.Add(Keys.F14, "F14 鍵");
            kvPair.Add(Keys.F15, "F15 鍵");
            kvPair.Add(Keys.F16, "F16 鍵");
            kvPair.Add(Keys.F17, "F17 鍵");
            kvPair.Add(Keys.F18, "F18 鍵");
            kvPair.Add(Keys.F19, "F19 鍵");
            kvPair.Add(Keys.F20, "F20 鍵");
            kvPair.Add(Keys.F21, "F21 鍵");
            kvPair.Add(Keys.F22, "F22 鍵");
            kvPair.Add(Keys.F23, "F23 鍵");
            kvPair.Add(Keys.F24, "F24 鍵");

            kvPair.Add(Keys.NumLock, "Num Lock鍵");
            kvPair.Add(Keys.Scroll, "Scroll Lock鍵");
            kvPair.Add(Keys.LShiftKey, "左Shift鍵");
            kvPair.Add(Keys.RShiftKey, "右Shift鍵");
            kvPair.Add(Keys.LControlKey, "左Ctrl鍵");
            kvPair.Add(Keys.RControlKey, "右Ctrl鍵");
            kvPair.Add(Keys.LMenu, "左Alt鍵");
            kvPair.Add(Keys.RMenu, "右Alt鍵");

            kvPair.Add(Keys.BrowserBack, "浏覽器後退鍵");
            kvPair.Add(Keys.BrowserForward, "浏覽器前進鍵");
            kvPair.Add(Keys.BrowserRefresh, "浏覽器刷新鍵");
            kvPair.Add(Keys.BrowserStop, "浏覽器停止鍵");
            kvPair.Add(Keys.BrowserSearch, "浏覽器搜索鍵");
            kvPair.Add(Keys.BrowserFavorites, "浏覽器收藏夾鍵");
            kvPair.Add(Keys.BrowserHome, "浏覽器主頁鍵");

            kvPair.Add(Keys.VolumeMute, "靜音鍵");
            kvPair.Add(Keys.VolumeDown, "減小音量鍵");
            kvPair.Add(Keys.VolumeUp, "增大音量鍵");
            kvPair.Add(Keys.MediaNextTrack, "媒體下一曲目鍵");
            kvPair.Add(Keys.MediaPreviousTrack, "媒體上一曲目鍵");
            kvPair.Add(Keys.MediaStop, "媒體停止鍵");
            kvPair.Add(Keys.MediaPlayPause, "媒體播放暫停鍵");
            kvPair.Add(Keys.LaunchMail, "啓動郵件鍵");
            kvPair.Add(Keys.SelectMedia, "選擇媒體鍵");

            kvPair.Add(Keys.LaunchApplication1, "啓動應用程式一鍵");
            kvPair.Add(Keys.LaunchApplication2, "啓動應用程式二鍵");
            kvPair.Add(Keys.OemSemicolon, "分號鍵");
            kvPair.Add(Keys.Oemplus, "加號鍵");
            kvPair.Add(Keys.Oemcomma, "逗號鍵");
            kvPair.Add(Keys.OemMinus, "減號鍵");
            kvPair.Add(Keys.OemPeriod, "句點鍵");
            kvPair.Add(Keys.OemQuestion, "問號鍵");
            kvPair.Add(Keys.Oemtilde, "波形符鍵");
            kvPair.Add(Keys.OemOpenBrackets, "左括號鍵");
            kvPair.Add(Keys.OemPipe, "管道鍵");
            kvPair.Add(Keys.OemCloseBrackets, "右括號鍵");
            kvPair.Add(Keys.OemQuotes, "單/雙引號鍵");
            kvPair.Add(Keys.Oem8, "OEM 8 鍵");
            kvPair.Add(Keys.OemBackslash, "尖括號或反斜杠鍵");

            kvPair.Add(Keys.ProcessKey, "Process Key鍵");
            kvPair.Add(Keys.Packet, "Packet鍵");
            kvPair.Add(Keys.Attn, "Attn鍵");
            kvPair.Add(Keys.Crsel, "Crsel鍵");
            kvPair.Add(Keys.Exsel, "Exsel鍵");
            kvPair.Add(Keys.EraseEof, "ERASE EOF鍵");
            kvPair.Add(Keys.Play, "Play鍵");
            kvPair.Add(Keys.Zoom, "Zoom鍵");
            kvPair.Add(Keys.NoName, "保留鍵");
            kvPair.Add(Keys.Pa1, "PA1鍵");
            kvPair.Add(Keys.OemClear, "Clear鍵");
            _dicKeyDesc.Add("ZHT", kvPair);
            #endregion
        }
        /// <summary>
        /// 根据宏数据获取描述
        /// </summary>
        /// <param name="macroData"></param>
        /// <returns></returns>
        public String GetMacroDataDescription(MacroData macroData)
        {
            String strResult = "";
            // Mouse and keyboard steps share one label table because mouse buttons are stored as
            // Keys values such as LButton and RButton.
            if (macroData.MacroObject == MacroObjectEnum.Keyboard || macroData.MacroObject == MacroObjectEnum.Mouse)
            {
                // Both lookups use indexers, so a Lang other than ZH, EN or ZHT, or a VKey missing
                // from the table, throws KeyNotFoundException. For example, a Keyboard step for
                // Keys.A with Lang EN gives "A " followed by the pressed or released text. An
                // Action that is neither Down nor Up leaves just the label and the trailing space.
                strResult = _dicKeyDesc[AppData.Lang][macroData.VKey].ToString() + " ";
                if (macroData.Action == (Int32)MacroActionEnum.Down)
                    strResult += DeviceManage.Properties.Resources.按下;
                else if (macroData.Action == (Int32)MacroActionEnum.Up)
                    strResult += DeviceManage.Properties.Resources.松开;
            }
            else if (macroData.MacroObject == MacroObjectEnum.Delay)
            {
                // For example, a Delay of 0.5 gives the delay label, " 0.5 ", then the seconds
                // label. double.ToString follows the current culture, so the decimal separator can
                // be a comma.
                strResult = DeviceManage.Properties.Resources.延时 + " " + macroData.Delay.ToString() + " " + DeviceManage.Properties.Resources.秒;
            }
            // A step whose MacroObject is neither Keyboard, Mouse nor Delay yields an empty
            // string.
            return strResult;
        }
        /// <summary>
        /// 执行宏
        /// </summary>
        public void DoMacro()
        {
            // Returns at once on an empty list. Otherwise playback runs synchronously on the
            // calling thread, which stays blocked through every delay step and every repetition.
            if (_macroList.Count <= 0)
                return;
            doMacroThread(_macroList);
        }

        /// <summary>
        /// 执行键操作
        /// </summary>
        private void doMacroThread(List<MacroData> lstMacro)
        {
            if (lstMacro == null || lstMacro.Count <= 0)
                return;

            try
            {
                // Plays the whole list _repeattimes times back to back, with no extra pause
                // between passes. With RepeatTimes 3 and the steps A down, Delay 0.2, A up, the
                // key is pressed and released three times, sleeping about 0.6 s in total.
                for (int o = 0; o < _repeattimes; o++)
                {
                    // Each pass walks a fresh array copy taken at its start, so the foreach never
                    // enumerates the list object itself.
                    MacroData[] arrMacroData = lstMacro.ToArray();
                    foreach (MacroData macroData in arrMacroData)
                    {
                        switch (macroData.MacroObject)
                        {
                            case MacroObjectEnum.Mouse:
                                // Only the five mouse buttons below are handled. Any other key on
                                // a Mouse step matches no case and is skipped without error.
                                switch (macroData.VKey)
                                {
                                    case Keys.LButton:
                                        // For every mouse button, an Action other than Down is
                                        // treated as a release.
                                        if (macroData.Action == (Int32)MacroActionEnum.Down)
                                            key.mouse_event(key.mouseeventflag.leftdown, 0, 0, 0, (System.UIntPtr)1);
                                        else
                                            key.mouse_event(key.mouseeventflag.leftup, 0, 0, 0, (System.UIntPtr)1);
                                        break;
                                    case Keys.RButton:
                                        if (macroData.Action == (Int32)MacroActionEnum.Down)
                                            key.mouse_event(key.mouseeventflag.rightdown, 0, 0, 0, (System.UIntPtr)1);
                                        else
                                            key.mouse_event(key.mouseeventflag.rightup, 0, 0, 0, (System.UIntPtr)1);
                                        break;
                                    case Keys.MButton:
                                        if (macroData.Action == (Int32)MacroActionEnum.Down)
                                            key.mouse_event(key.mouseeventflag.middledown, 0, 0, 0, (System.UIntPtr)1);
                                        else
                                            key.mouse_event(key.mouseeventflag.middleup, 0, 0, 0, (System.UIntPtr)1);
                                        break;
                                    case Keys.XButton1:
                                        // With the X-button flags, mouse_event's data argument
                                        // says which extra button is meant: 1 for XButton1 and 2
                                        // for XButton2. That is why only these calls pass a
                                        // non-zero fourth argument.
                                        if (macroData.Action == (Int32)MacroActionEnum.Down)
                                            key.mouse_event(key.mouseeventflag.xdown, 0, 0, 1, (System.UIntPtr)1);
                                        else
                                            key.mouse_event(key.mouseeventflag.xup, 0, 0, 1, (System.UIntPtr)1);
                                        break;
                                    case Keys.XButton2:
                                        if (macroData.Action == (Int32)MacroActionEnum.Down)
                                            key.mouse_event(key.mouseeventflag.xdown, 0, 0, 2, (System.UIntPtr)1);
                                        else
                                            key.mouse_event(key.mouseeventflag.xup, 0, 0, 2, (System.UIntPtr)1);
                                        break;
                                }
                                break;
                            case MacroObjectEnum.Keyboard:
                                // Map type 0 turns the virtual-key code into a scan code, which is
                                // sent along with it. The casts to byte keep only the low 8 bits
                                // of the Keys value, so modifier flags such as Keys.Shift combined
                                // into VKey are dropped.
                                byte scan = key.MapVirtualKey((byte)macroData.VKey, 0);
                                // Action is passed unchanged as the keybd_event flags argument. A
                                // keyboard step's Action value is therefore used directly as the
                                // press or release flag, with no Down/Up translation as there is
                                // for mouse steps.
                                Win32API.keybd_event((byte)macroData.VKey, scan, (int)macroData.Action, 1);
                                break;
                            case MacroObjectEnum.Delay:
                                // Delays under 0.001 s, zero or negative, are skipped. Others are
                                // turned from seconds into milliseconds with truncation, so 1.2345
                                // s sleeps 1234 ms.
                                if (macroData.Delay >= 0.001)
                                {
                                    System.Threading.Thread.Sleep((Int32)(macroData.Delay * 1000));
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops playback at the failing step, including all remaining
                // repetitions. Its message, prefixed with "error|doMacroThread|", is queued on a
                // thread-pool thread to CommonUtil.UploadLogAsync, so the exception does not reach
                // DoMacro's caller.
                ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|doMacroThread|" + ex.Message);
            }
        }

        #region Static

        /// <summary>
        /// 将宏数据保存到文件中
        /// </summary>
        /// <param name="strFileName">文件名称</param>
        /// <param name="strContent">文件内容</param>
        /// <returns></returns>
        public static String WriteToFile(String strFileName, String strContent)
        {
            // Writes step text that is already formatted. The static GetMacroContent adds a header
            // with an empty image URL and repeat count 1, unless the text already contains [head].
            try
            {
                // The folder and an empty file are created first. So an empty strContent still
                // leaves an empty .mcr file behind and reports success.
                if (!FileHelper.IsExistDirectory(AppData.MacroFilePath))
                    FileHelper.CreateDirectory(AppData.MacroFilePath);
                // The path is plain concatenation, so AppData.MacroFilePath must end with a
                // directory separator; the name "demo" becomes MacroFilePath + "demo.mcr".
                String filePath = AppData.MacroFilePath + strFileName + ".mcr";
                if (!FileHelper.IsExistFile(filePath))
                    FileHelper.CreateFile(filePath);
                if (strContent.Length > 0)
                {
                    FileHelper.WriteText(filePath, GetMacroContent(strContent, "", 1));
                }
            }
            catch (Exception ex)
            {
                // Any failure is returned as the exception's message instead of "success", so
                // callers tell success from failure by comparing with that exact string.
                return ex.Message;
            }
            return "success";
        }
        #endregion
        /// <summary>
        /// 根据宏列表获取文件内容
        /// </summary>
        /// <returns></returns>
        private String GetMacroContent()
        {
            // Serialises the in-memory macro into the layout both loaders read. For example, a
            // Keyboard step for A followed by a 0.5 s delay gives "Keyboard|A|" plus the Action
            // integer on one line, and "Delay|0.5" on the next.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("[head]");
            // The head is written in INI form, a [head] section with key=value lines, because
            // LoadFromFile reads these two values with an INI reader. A null _imageUrl writes an
            // empty value.
            builder.AppendLine("imageurl=" + _imageUrl);
            builder.AppendLine("repeattimes=" + _repeattimes.ToString());
            builder.AppendLine();

            builder.AppendLine("[content]");
            MacroData[] arrMacroData = _macroList.ToArray();
            foreach (MacroData macroData in arrMacroData)
            {
                // Enum names, not numbers, are written for MacroObject and VKey, to match the
                // Enum.Parse calls in the loaders. Renaming a MacroObjectEnum or Keys member makes
                // files that use the old name fail to load.
                builder.Append(macroData.MacroObject.ToString());
                builder.Append("|");
                // Delay lines have two fields and key lines three; the loaders rely on this in
                // their arrNode.Length checks. Delay.ToString follows the current culture.
                if (macroData.MacroObject == MacroObjectEnum.Delay)
                    builder.Append(macroData.Delay.ToString());
                else
                {
                    builder.Append(macroData.VKey.ToString());
                    builder.Append("|");
                    builder.Append(macroData.Action.ToString());
                }
                // AppendLine ends each line with Environment.NewLine, which is "\r\n" on Windows,
                // the separator LoadFromStringContent splits on.
                builder.AppendLine();
            }
            return builder.ToString();
        }


        /// <summary>
        /// 添加宏头部
        /// </summary>
        /// <param name="strContent">原内容</param>
        /// <param name="strImage">图片url</param>
        /// <returns></returns>
        public static String GetMacroContent(String strContent, String strImage, ushort usRepeatTimes = 1)
        {
            // Text that already contains [head] is returned untouched, so adding a header twice
            // does nothing, and the image and repeat arguments are then ignored.
            if (strContent.Contains("[head]"))
                return strContent;

            // The literal text "null" is stored as an empty image URL.
            if (strImage == "null")
                strImage = "";
            // Builds the same header as the instance GetMacroContent, then appends strContent as
            // the [content] body without checking its lines.
            StringBuilder builder = new StringBuilder(1000);
            builder.AppendLine("[head]");
            builder.AppendLine("imageurl=" + strImage);
            builder.AppendLine("repeattimes=" + usRepeatTimes.ToString());
            builder.AppendLine();

            builder.AppendLine("[content]");
            builder.Append(strContent);
            return builder.ToString();
        }

        /// <summary>
        /// 将宏数据保存到文件中
        /// </summary>
        /// <param name="strFileName">文件名称</param>
        /// <returns></returns>
        public String WriteToFile(String strFileName)
        {
            String strResult = "success";
            // An empty list returns "success" without touching the disk, so an existing file of
            // that name keeps its old content.
            if (_macroList == null || _macroList.Count <= 0)
                return strResult;

            try
            {
                //如果宏名称改变,则清空图片原始网址
                if (strFileName != this.MacroName)
                    _imageUrl = "";
                if (!FileHelper.IsExistDirectory(AppData.MacroFilePath))
                    FileHelper.CreateDirectory(AppData.MacroFilePath);

                // This overload always appends .mcr, unlike LoadFromFile, so passing "demo.mcr"
                // writes "demo.mcr.mcr".
                String filePath = AppData.MacroFilePath + strFileName + ".mcr";
                if (!FileHelper.IsExistFile(filePath))
                    FileHelper.CreateFile(filePath);

                // GetMacroContent always emits the header, so the length check below always passes
                // and the file is rewritten from the current list.
                String strContent = GetMacroContent();
                if (strContent.Length > 0)
                {
                    FileHelper.WriteText(filePath, strContent);
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }

        /// <summary>
        /// 保存云端宏文件
        /// </summary>
        /// <param name="strMacroName">宏名称</param>
        /// <returns></returns>
        public String SaveCloudMacro(String strMacroName)
        {
            // The result starts as the empty-name message so the first guard can return it
            // directly. Every later path overwrites it, because the serialised content always
            // holds a header and is never empty.
            String strResult = DeviceManage.Properties.Resources.Msg_宏名称为空;
            if (string.IsNullOrEmpty(strMacroName))
                return strResult;

            // Login is checked before anything is serialised; without an open id nothing is sent
            // and the not-logged-in message is returned.
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                strResult = DeviceManage.Properties.Resources.Msg_未登录;
                return strResult;
            }
            try
            {
                String strContent = GetMacroContent();
                if (!string.IsNullOrEmpty(strContent))
                {
                    // The content, name and login id are percent-encoded into a form-style body.
                    String sendData = string.Format("open_id={0}&keyMacro={1}&macroName={2}", Uri.EscapeDataString(AppData.LoginOpenID), Uri.EscapeDataString(strContent), Uri.EscapeDataString(strMacroName));
                    // Uploads the macro as it is in memory, not the .mcr file on disk, under
                    // strMacroName. A null reply gives the system-error message.
                    JsonObject jo = CommonUtil.GetDataFromServer("https://api.mousevendor.example/api_new/website/api.php/v3_1/macro/uploadMacro", sendData);
                    if (jo != null)
                    {
                        // The server reports success with ret_num "0". Any other code returns the
                        // server's ret_msg text to the caller as it is.
                        if (jo["ret_num"].ToString() == "0")
                            strResult = "success";
                        else
                            strResult = jo["ret_msg"].ToString();
                    }
                    else
                    {
                        strResult = DeviceManage.Properties.Resources.Msg_系统错误;
                    }
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }
        /// <summary>
        /// 上传宏
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static String UploadMacro(String strFileName)
        {
            // Sends the same kind of request as SaveCloudMacro, but the body is the raw text of
            // the saved .mcr file, so edits held only in a Macro instance are not included.
            String strResult = DeviceManage.Properties.Resources.Msg_宏名称为空;
            if (string.IsNullOrEmpty(strFileName))
                return strResult;

            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                strResult = DeviceManage.Properties.Resources.Msg_未登录;
                return strResult;
            }
            try
            {
                // The folder is created if it is missing even though this method only reads. A
                // missing folder therefore leads to the file-missing message rather than an
                // exception.
                if (!FileHelper.IsExistDirectory(AppData.MacroFilePath))
                    FileHelper.CreateDirectory(AppData.MacroFilePath);

                // The name is expected without an extension; ".mcr" is always appended.
                String filePath = AppData.MacroFilePath + strFileName + ".mcr";
                if (!FileHelper.IsExistFile(filePath))
                {
                    strResult = DeviceManage.Properties.Resources.Msg_宏文件已不存在;
                    return strResult;
                }

                String strContent = FileHelper.FileToString(filePath);
                // An empty file sends nothing and returns the initial empty-name message.
                if (!string.IsNullOrEmpty(strContent))
                {
                    String sendData = string.Format("open_id={0}&keyMacro={1}&macroName={2}", Uri.EscapeDataString(AppData.LoginOpenID), Uri.EscapeDataString(strContent), Uri.EscapeDataString(strFileName));
                    JsonObject jo = CommonUtil.GetDataFromServer("https://api.mousevendor.example/api_new/website/api.php/v3_1/macro/uploadMacro", sendData);
                    if (jo != null)
                    {
                        if (jo["ret_num"].ToString() == "0")
                            strResult = "success";
                        else
                            strResult = jo["ret_msg"].ToString();
                    }
                    else
                    {
                        strResult = DeviceManage.Properties.Resources.Msg_系统错误;
                    }
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }

        /// <summary>
        /// 从字符串内容加载宏文件
        /// </summary>
        /// <param name="strContent">宏内容</param>
        /// <returns></returns>
        public String LoadFromStringContent(String strContent)
        {
            String strResult = "success";
            try
            {
                // Lines are split only on "\r\n", with empty lines removed. Text with bare "\n"
                // line endings arrives as one line, and the header match and pipe split below then
                // act on the whole text.
                String[] arrContent = strContent.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                List<MacroData> lstMacroData = new List<MacroData>();

                foreach (string strNode in arrContent)
                {
                    // Header values are picked up by prefix on any line, not only under [head].
                    // The value is everything after the first '=', trimmed, so "imageurl = a=b"
                    // gives "a=b".
                    if (strNode.Trim().StartsWith("imageurl") && strNode.Trim().IndexOf('=') > 0)
                    {
                        _imageUrl = strNode.Trim().Substring(strNode.Trim().IndexOf('=') + 1).Trim();
                    }
                    if (strNode.Trim().StartsWith("repeattimes") && strNode.Trim().IndexOf('=') > 0)
                    {
                        // The parsed number goes through the RepeatTimes setter, so it lands in
                        // 1..99.
                        RepeatTimes = (ushort)CommonUtil.ConvertToShort(strNode.Trim().Substring(strNode.Trim().IndexOf('=') + 1).Trim());
                    }

                    String[] arrNode = strNode.Split('|');
                    // Section lines such as [head] and the key=value lines have no '|' and drop
                    // out here; only lines with at least two fields are treated as steps.
                    if (arrNode.Length >= 2) //共有1或3个动态
                    {
                        // The first field must exactly match the Delay, Keyboard or Mouse name,
                        // case included. Any other first field skips the line rather than failing
                        // the load.
                        if (arrNode[0] != MacroObjectEnum.Delay.ToString() && arrNode[0] != MacroObjectEnum.Keyboard.ToString() && arrNode[0] != MacroObjectEnum.Mouse.ToString())
                            continue;

                        MacroData macroData = new MacroData();
                        macroData.MacroObject = (MacroObjectEnum)Enum.Parse(typeof(MacroObjectEnum), arrNode[0]);
                        if (macroData.MacroObject == MacroObjectEnum.Delay)
                        {
                            macroData.Delay = CommonUtil.ConvertToDouble(arrNode[1]);
                        }
                        else
                        {
                            // Enum.Parse throws on an unknown key name, and a key line with only
                            // two fields throws the format message; both end in the catch below.
                            macroData.VKey = (Keys)Enum.Parse(typeof(Keys), arrNode[1]);
                            if (arrNode.Length < 3)
                            {
                                throw new Exception(DeviceManage.Properties.Resources.Msg_宏文件格式不正确);
                            }
                            // Action is read as written, an integer, through
                            // CommonUtil.ConvertToInt.
                            macroData.Action = CommonUtil.ConvertToInt(arrNode[2]);
                        }
                        lstMacroData.Add(macroData);
                    }
                }
                // The old list is replaced only after every line has parsed, so a format error
                // keeps the previous steps. By then, imageurl and repeattimes read earlier in the
                // same call are already applied. Clear empties the old list object, including one
                // a caller holds from MacroList.
                _macroList.Clear();
                _macroList = lstMacroData;
            }
            catch
            {
                // Every failure, whatever its cause, is reported with the one format-error
                // message.
                strResult = DeviceManage.Properties.Resources.Msg_宏文件格式不正确;
            }
            return strResult;
        }

        /// <summary>
        /// 从文件加载宏文件
        /// </summary>
        /// <param name="strFileName">宏文件名称</param>
        /// <returns></returns>
        public String LoadFromFile(String strFileName)
        {
            String strResult = "success";
            try
            {
                // Names are accepted with or without the .mcr extension, checked without regard to
                // case. "Demo" loads Demo.mcr and sets MacroName to "Demo"; "Demo.MCR" keeps the
                // path as given and strips the last four characters for MacroName.
                String strFilePath = AppData.MacroFilePath + strFileName;

                //匹配宏文件名
                if (!strFileName.ToLower().EndsWith(".mcr"))
                {
                    // MacroName is set before the file is checked, so it changes even when the
                    // load then fails.
                    _macroName = strFileName;
                    strFilePath += ".mcr";
                }
                else
                {
                    _macroName = strFileName.Substring(0, strFileName.Length - 4);
                }

                //本地文件不存在时，如果云端文件存在则下载云端文件
                if (!FileHelper.IsExistFile(strFilePath))
                {
                    // Only a logged-in user can fetch a missing file from the server. Otherwise
                    // the file-missing message is thrown and returned.
                    if (!string.IsNullOrEmpty(AppData.LoginOpenID))
                    {
                        string sendData = string.Format("open_id={0}&macroName={1}", AppData.LoginOpenID, Uri.EscapeDataString(strFileName));
                        JsonObject jo = CommonUtil.GetDataFromServer("https://api.mousevendor.example/api_new/website/api.php/v3_1/macro/getMacroInfo", sendData);
                        if (jo != null)
                        {
                            // Code 309 becomes the macro-missing message with the name filled in.
                            // Other non-zero codes pass the server's ret_msg through as the
                            // result.
                            if (jo["ret_num"].ToString() == "309")
                            {
                                throw (new Exception(string.Format(DeviceManage.Properties.Resources.Msg_宏_0_已不存在, strFileName)));
                            }
                            else if (jo["ret_num"].ToString() != "0")
                            {
                                throw (new Exception(jo["ret_msg"].ToString()));
                            }
                            else
                            {
                                if (!FileHelper.IsExistDirectory(AppData.MacroFilePath))
                                    FileHelper.CreateDirectory(AppData.MacroFilePath);
                                // The downloaded body gets a header from the static
                                // GetMacroContent, using the reply's chara_image as image URL and
                                // repeat count 1 unless it already holds [head]. It is then saved
                                // as a local .mcr file and read below like any other file.
                                File.WriteAllText(strFilePath, Macro.GetMacroContent(jo["macro_content"].ToString(), jo["chara_image"].ToString()));
                            }
                        }
                    }
                    else
                    {
                        throw (new Exception(DeviceManage.Properties.Resources.Msg_宏文件已不存在));
                    }
                }
                // Head values come from an INI reader on the file, so they are taken only from the
                // [head] section, unlike LoadFromStringContent, which accepts them on any line.
                _imageUrl = OperateIniFile.ReadIniData("head", "imageurl", "", strFilePath);
                // The setter clamps the parsed count into 1..99.
                RepeatTimes = (ushort)CommonUtil.ConvertToShort(OperateIniFile.ReadIniData("head", "repeattimes", "", strFilePath));//最多播放次数为99次

                // Every line of the file is then scanned for steps with the same rules as
                // LoadFromStringContent; head and section lines have no '|' and are skipped.
                String[] arrContent = FileHelper.FileToStringArray(strFilePath);
                List<MacroData> lstMacroData = new List<MacroData>();

                foreach (string strNode in arrContent)
                {
                    String[] arrNode = strNode.Split('|');
                    if (arrNode.Length >= 2) //共有1或3个动态
                    {
                        if (arrNode[0] != MacroObjectEnum.Delay.ToString() && arrNode[0] != MacroObjectEnum.Keyboard.ToString() && arrNode[0] != MacroObjectEnum.Mouse.ToString())
                            continue;

                        MacroData macroData = new MacroData();
                        macroData.MacroObject = (MacroObjectEnum)Enum.Parse(typeof(MacroObjectEnum), arrNode[0]);
                        if (macroData.MacroObject == MacroObjectEnum.Delay)
                        {
                            macroData.Delay = CommonUtil.ConvertToDouble(arrNode[1]);
                        }
                        else
                        {
                            macroData.VKey = (Keys)Enum.Parse(typeof(Keys), arrNode[1]);
                            if (arrNode.Length < 3)
                            {
                                // A key line without its Action field aborts the whole load with
                                // the format message.
                                throw new Exception(DeviceManage.Properties.Resources.Msg_宏文件格式不正确);
                            }
                            macroData.Action = CommonUtil.ConvertToInt(arrNode[2]);
                        }
                        lstMacroData.Add(macroData);
                    }
                }
                // As in LoadFromStringContent, the list is swapped only after all lines parse.
                // MacroName, ImageUrl and RepeatTimes may already have changed when a later line
                // fails.
                _macroList.Clear();
                _macroList = lstMacroData;
            }
            catch (Exception ex)
            {
                // Unlike LoadFromStringContent, the specific message is returned, whether it is
                // the file-missing text, the server's ret_msg or the format error.
                strResult = ex.Message;
            }
            return strResult;
        }
    }
}

/*
 * Keeps two sorted maps, one from mouse buttons and one from keys, each pointing to a
 * SingleKeyMouseMap that says what a press should do instead. It carries out those functions
 * through Win32 input calls, the Windows shell, the registry and new processes. DoMouseChange and
 * DoKeyboardChange look up a map, store the event's action code on it and hand it to a new thread,
 * where doChange dispatches by function type to doMouseChg, doKeyboardChg, doWindowsChg or the
 * macro's DoMacro. The mouse map can be saved as pipe-separated lines to a .chg file, and both
 * maps can be reloaded from one. LoadKeyChangeFile builds a fresh instance from a file and
 * installs it as AppData.KeyMouseChangeEngine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using sendkey;
using DeviceManage;
using System.Diagnostics;
using System.Threading;

namespace KeyboardHook
{
    public class KeyMouseChange
    {

        /// <summary>
        /// The setter and LoadDictionaryFromFile replace this whole object, so a reference taken
        /// earlier from the getter stops reflecting later changes.
        /// </summary>
        private SortedDictionary<MouseButtons, SingleKeyMouseMap> _MouseDictionary = new SortedDictionary<MouseButtons,SingleKeyMouseMap>();
        public SortedDictionary<MouseButtons, SingleKeyMouseMap> MouseDictionary
        {
            set
            {
                _MouseDictionary = value;
            }
            get { return _MouseDictionary; }
        }

        /// <summary>
        /// Replaced wholesale in the same way as the mouse map.
        /// </summary>
        private SortedDictionary<Keys, SingleKeyMouseMap> _KeyboardDictionary = new SortedDictionary<Keys, SingleKeyMouseMap>();
        public SortedDictionary<Keys, SingleKeyMouseMap> KeyboardDictionary
        {
            set
            {
                _KeyboardDictionary = value;
            }
            get { return _KeyboardDictionary; }
        }

        public KeyMouseChange()
        { }

        //获取鼠标宏功能的使用情况
        public string[] GetMouseMacroUsage(string strMacroName)
        {
            // Scans only the mouse map. Each button whose 宏功能 entry names strMacroName adds its
            // localized resource label, and buttons outside the five cases below add nothing. Note
            // that XButton2 is labelled 侧键1 and XButton1 侧键2.
            List<String> list = new List<string>();
            foreach (KeyValuePair<MouseButtons, SingleKeyMouseMap> kv in _MouseDictionary)
            {
                if (kv.Value.FuncType == KeyChangeFuncTypeEnum.宏功能 && kv.Value.MacroObject.MacroName == strMacroName)
                {
                    switch (kv.Key)
                    {
                        case MouseButtons.Left:
                            list.Add(DeviceManage.Properties.Resources.MouseButton_左键);
                            break;
                        case MouseButtons.Right:
                            list.Add(DeviceManage.Properties.Resources.MouseButton_右键);
                            break;
                        case MouseButtons.Middle:
                            list.Add(DeviceManage.Properties.Resources.MouseButton_中键);
                            break;
                        case MouseButtons.XButton2:
                            list.Add(DeviceManage.Properties.Resources.MouseButton_侧键1);
                            break;
                        case MouseButtons.XButton1:
                            list.Add(DeviceManage.Properties.Resources.MouseButton_侧键2);
                            break;
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Reloads the macro body from its file for every mouse entry using strMacroName, so edits
        /// to a saved macro reach the live mapping; keyboard entries are not touched.
        /// </summary>
        public void RefreshMacro(string strMacroName)
        {
            foreach (KeyValuePair<MouseButtons, SingleKeyMouseMap> kv in _MouseDictionary)
            {
                if (kv.Value.FuncType == KeyChangeFuncTypeEnum.宏功能 && kv.Value.MacroObject.MacroName == strMacroName)
                {
                    kv.Value.MacroObject.LoadFromFile(strMacroName);
                }
            }
        }

        public void RemoveMacroFunc(string strMacroName)
        {
            // Matching buttons are gathered first and removed afterwards, because removing from a
            // SortedDictionary while enumerating it makes the enumerator throw.
            List<MouseButtons> keys = new List<MouseButtons>();
            foreach (KeyValuePair<MouseButtons, SingleKeyMouseMap> kv in _MouseDictionary)
            {
                if (kv.Value.FuncType == KeyChangeFuncTypeEnum.宏功能 && kv.Value.MacroObject.MacroName == strMacroName)
                {
                    keys.Add(kv.Key);
                }
            }

            foreach(MouseButtons key in keys)
            {
                _MouseDictionary.Remove(key);
            }
        }

        /// <summary>
        /// Keeps a left click available. The map is accepted if Left is still unmapped and another
        /// button is being set, or if the new map is itself 鼠标功能/单击, or else if some other button
        /// already maps to 单击. Example: with Left mapped to a macro and Right mapped to 单击,
        /// remapping Middle is accepted, but remapping Right to anything but 单击 is rejected unless
        /// a third button holds 单击. A rejected map returns false and changes nothing.
        /// </summary>
        public bool AddMouseMap(MouseButtons mouseButton, SingleKeyMouseMap kmMap)
        {
            bool bOK = false;
            if ((mouseButton != MouseButtons.Left && !_MouseDictionary.ContainsKey(MouseButtons.Left)) || (kmMap.FuncType == KeyChangeFuncTypeEnum.鼠标功能 && kmMap.MouseFunc == MouseFuncEnum.单击) )
            {
                bOK = true;
            }
            else
            {
                foreach (MouseButtons tmpButton in _MouseDictionary.Keys)
                {
                    if (tmpButton != mouseButton && _MouseDictionary[tmpButton].FuncType == KeyChangeFuncTypeEnum.鼠标功能 && _MouseDictionary[tmpButton].MouseFunc == MouseFuncEnum.单击)
                    {
                        bOK = true;
                        break;
                    }
                }
            }
           
            if (bOK)
            {
                // An accepted map replaces any existing entry for the same button.
                if (_MouseDictionary.ContainsKey(mouseButton))
                {
                    _MouseDictionary[mouseButton] = kmMap;
                }
                else
                {
                    _MouseDictionary.Add(mouseButton, kmMap);
                }
            }
            return bOK;
        }

        public bool AddMouseMap(MouseButtons mouseButton, KeyChangeFuncTypeEnum funcType, MouseFuncEnum mouseFunc, KeyboardFuncEnum keyFunc, WindowsFuncEnum windowsFunc, Macro macroObject)
        {
            // Convenience overload with Ctrl, Alt and Shift all off.
            return AddMouseMap(mouseButton,funcType,mouseFunc,keyFunc,windowsFunc,macroObject,false,false,false);
        }

        public bool AddMouseMap(MouseButtons mouseButton, KeyChangeFuncTypeEnum funcType, MouseFuncEnum mouseFunc, KeyboardFuncEnum keyFunc, WindowsFuncEnum windowsFunc, Macro macroObject, bool bCtrl, bool bAlt, bool bShift)
        {
            SingleKeyMouseMap kmMap = new SingleKeyMouseMap(funcType, mouseFunc, keyFunc, windowsFunc, macroObject,bCtrl,bAlt,bShift);

            return AddMouseMap(mouseButton, kmMap);
        }

        public void RemoveMouseMap(MouseButtons mouseButton)
        {
            if (_MouseDictionary.ContainsKey(mouseButton))
            {
                _MouseDictionary.Remove(mouseButton);
            }
        }


        /// <summary>
        /// Returns null rather than throwing for an unmapped button, so callers must check the
        /// result.
        /// </summary>
        public SingleKeyMouseMap GetMouseMap(MouseButtons mouseButton)
        {
            if (_MouseDictionary.ContainsKey(mouseButton))
            {
                return _MouseDictionary[mouseButton];
            }
            else
            {
                return null;
            }
        }
      
        /// <summary>
        /// Unlike AddMouseMap, keyboard maps have no acceptance rule and always replace or add.
        /// </summary>
        public void AddKeyboardMap(Keys key, SingleKeyMouseMap kmMap)
        {
            if (_KeyboardDictionary.ContainsKey(key))
            {
                _KeyboardDictionary[key] = kmMap;
            }
            else
            {
                _KeyboardDictionary.Add(key, kmMap);
            }
        }

        public void AddKeyboardMap(Keys key, KeyChangeFuncTypeEnum funcType, MouseFuncEnum mouseFunc, KeyboardFuncEnum keyFunc, WindowsFuncEnum windowsFunc, Macro macroObject)
        {
            AddKeyboardMap(key, funcType, mouseFunc, keyFunc, windowsFunc, macroObject, false, false, false);
        }

        public void AddKeyboardMap(Keys key, KeyChangeFuncTypeEnum funcType, MouseFuncEnum mouseFunc, KeyboardFuncEnum keyFunc, WindowsFuncEnum windowsFunc, Macro macroData, bool bCtrl, bool bAlt, bool bShift)
        {
            // A new map object is built on each call, so an earlier map for this key is replaced
            // rather than modified.
            SingleKeyMouseMap kmMap = new SingleKeyMouseMap(funcType, mouseFunc, keyFunc, windowsFunc, macroData, bCtrl, bAlt, bShift);

            if (_KeyboardDictionary.ContainsKey(key))
            {
                _KeyboardDictionary[key] = kmMap;
            }
            else
            {
                _KeyboardDictionary.Add(key, kmMap);
            }
        }

        public void RemoveKeyboardMap(Keys key)
        {
            if (_KeyboardDictionary.ContainsKey(key))
            {
                _KeyboardDictionary.Remove(key);
            }
        }

        /// <summary>
        /// Returns null for an unmapped key.
        /// </summary>
        public SingleKeyMouseMap GetKeyboardMap(Keys key)
        {
            if (_KeyboardDictionary.ContainsKey(key))
            {
                return _KeyboardDictionary[key];
            }
            else
            {
                return null;
            }
        }

        public int GetCount()
        {
            // Counts entries in both maps, including any 默认功能 entries.
            return _MouseDictionary.Count + _KeyboardDictionary.Count; 
        }

        public bool DoMouseChange(MouseButtons mButton,int iAction)
        {
            // Returns false for an unmapped button, a null entry or a default-function map, so the
            // caller can treat the input as unhandled.
            if (!_MouseDictionary.ContainsKey(mButton) || _MouseDictionary[mButton] == null || _MouseDictionary[mButton].FuncType == KeyChangeFuncTypeEnum.默认功能)
            {
                return false;
            }
            // The action code travels on the shared map object rather than as a thread argument,
            // so doChange reads whatever Action holds when its thread runs.
            _MouseDictionary[mButton].Action = iAction;

            // Each event gets its own thread, so the caller returns at once while input injection,
            // a process start or a macro runs. Threads for separate events have no ordering
            // between them.
            Thread Thread_DoChange = new Thread(doChange);
            Thread_DoChange.Start(_MouseDictionary[mButton]);

           return true;
        }

        public bool DoKeyboardChange(Keys key,int iAction)
        {
            // Same lookup, action store and thread dispatch as DoMouseChange, against the keyboard
            // map.
            if (!_KeyboardDictionary.ContainsKey(key) || _KeyboardDictionary[key] == null || _KeyboardDictionary[key].FuncType == KeyChangeFuncTypeEnum.默认功能)
            {
                return false;
            }
            _KeyboardDictionary[key].Action = iAction;

            Thread Thread_DoChange = new Thread(doChange);
            Thread_DoChange.Start(_KeyboardDictionary[key]);

            return true;
        }

        private void doChange(object map)
        {
            // Anything other than a SingleKeyMouseMap, including null, is ignored.
            SingleKeyMouseMap kmMap = map as SingleKeyMouseMap;
            if(kmMap == null)
            {
                return;
            }

            try
            {
                switch (kmMap.FuncType)
                {
                    case KeyChangeFuncTypeEnum.鼠标功能:
                        // Mouse, Windows and macro functions fire once, on Action 2, the same code
                        // at which doKeyboardChg sends key-up events. Keyboard functions receive
                        // both the 0 and the 2 events, so the remapped key is held down as long as
                        // the physical one.
                        if (kmMap.Action == 2)
                        {
                            doMouseChg(kmMap.MouseFunc);
                        }
                        break;

                    case KeyChangeFuncTypeEnum.键盘功能:
                        doKeyboardChg(kmMap.KeyboardFunc,kmMap.Ctrl,kmMap.Alt,kmMap.Shift,kmMap.Action);
                        break;

                    case KeyChangeFuncTypeEnum.Windows功能:
                         if (kmMap.Action == 2)
                         {
                             doWindowsChg(kmMap.WindowsFunc);
                         }
                        break;
                
                    case KeyChangeFuncTypeEnum.宏功能:
                        // A 宏功能 map without a macro object does nothing.
                        if (kmMap.Action == 2 && (kmMap.MacroObject != null))
                        {
                            kmMap.MacroObject.DoMacro();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failed action (COM, registry, Process.Start) ends only this event, queued for logging like a failed macro.
                ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|doChange|" + ex.Message);
            }
        }


        /// <summary>
        /// Each case sends a press and release in one mouse_event call by combining the DOWN and UP
        /// flags. For the X-button cases the data argument selects the button: 2 for 前进 and 1 for
        /// 后退. 双击 sends two clicks back to back. 禁止 sends nothing but still returns true, and only
        /// an unlisted value returns false.
        /// </summary>
        private bool doMouseChg(MouseFuncEnum mouseFunc)
        {
            bool bOk = true;
            switch (mouseFunc)
            {
                case MouseFuncEnum.前进:
                    key.mouse_event(key.mouseeventflag.XDOWN | key.mouseeventflag.XUP, 0, 0, 2, new UIntPtr(1));
                    break;
                case MouseFuncEnum.后退:
                    key.mouse_event(key.mouseeventflag.XDOWN | key.mouseeventflag.XUP, 0, 0, 1, new UIntPtr(1));
                    break;

                case MouseFuncEnum.双击:
                    key.mouse_event(key.mouseeventflag.LEFTDOWN | key.mouseeventflag.LEFTUP, 0, 0, 0, new UIntPtr(1));
                    key.mouse_event(key.mouseeventflag.LEFTDOWN | key.mouseeventflag.LEFTUP, 0, 0, 0, new UIntPtr(1));
                    break;

                case MouseFuncEnum.单击:
                    key.mouse_event(key.mouseeventflag.LEFTDOWN | key.mouseeventflag.LEFTUP, 0, 0, 0, new UIntPtr(1));
                    break;

                case MouseFuncEnum.菜单:
                    key.mouse_event(key.mouseeventflag.RIGHTDOWN | key.mouseeventflag.RIGHTUP, 0, 0, 0, new UIntPtr(1));
                    break;

                case MouseFuncEnum.禁止:
                    break;

                default:
                    bOk = false;
                    break;
            }
            return bOk;
        }

        /// <summary>
        /// Action 0 presses Ctrl, Alt and Shift (virtual keys 17, 18, 16) as flagged, and then the
        /// mapped key. Action 2 releases the mapped key and then the modifiers in reverse order
        /// (Shift, Alt, Ctrl), so the pair mirrors a real chord. Other action codes send nothing.
        /// In dwFlags, 1 is the extended-key bit and 2 is key-up, so when any modifier is set the
        /// mapped key goes down with 1 and up with 3.
        /// </summary>
        private bool doKeyboardChg(KeyboardFuncEnum keyFunc,bool bCtrl, bool bAlt, bool bShift,int iAction)
        {
            if (iAction == 0)
            {
                if (bCtrl)
                {
                    Win32API.keybd_event(17, key.MapVirtualKey(17, 0), 0, 1);
                }
                if (bAlt)
                {
                    Win32API.keybd_event(18, key.MapVirtualKey(18, 0), 0, 1);
                }
                if (bShift)
                {
                    Win32API.keybd_event(16, key.MapVirtualKey(16, 0), 0, 1);
                }
                // A function whose byte value is 0 sends only the modifier keys.
                if ((byte)keyFunc > 0)
                {
                    if (bCtrl || bAlt || bShift)
                    {
                        Win32API.keybd_event((byte)keyFunc, key.MapVirtualKey((byte)keyFunc, 0), 1, 1);
                    }
                    else
                    {
                        Win32API.keybd_event((byte)keyFunc, key.MapVirtualKey((byte)keyFunc, 0), 0, 1);
                    }
                }
            }
            else if (iAction == 2)
            {
                if ((byte)keyFunc > 0)
                {
                    if (bCtrl || bAlt || bShift)
                    {
                        Win32API.keybd_event((byte)keyFunc, key.MapVirtualKey((byte)keyFunc, 0), 3, 1);
                    }
                    else
                    {
                        Win32API.keybd_event((byte)keyFunc, key.MapVirtualKey((byte)keyFunc, 0), 2, 1);
                    }
                }
                if (bShift)
                {
                    Win32API.keybd_event(16, key.MapVirtualKey(16, 0), 2, 1);
                }
                if (bAlt)
                {
                    Win32API.keybd_event(18, key.MapVirtualKey(18, 0), 2, 1);
                }
                if (bCtrl)
                {
                    Win32API.keybd_event(17, key.MapVirtualKey(17, 0), 2, 1);
                }
            }

            return true;
        }

        private bool doWindowsChg(WindowsFuncEnum windowsFunc)
        {
            bool bOk = true;
            switch (windowsFunc)
            {
                #region About Multi Functions
                case WindowsFuncEnum.启动任务管理器:
                {
                    Process proc = new Process();
                    // Task Manager starts only if this fixed path exists; otherwise the event does
                    // nothing.
                    proc.StartInfo.FileName = "C:\\WINDOWS\\system32\\taskmgr.exe";

                    if (File.Exists(proc.StartInfo.FileName))
                    {
                        proc.Start();
                    }

                    break;
                }

                case WindowsFuncEnum.显示桌面:
                {
                    // Toggles the desktop through the Shell.Application COM object by late
                    // binding. If the ProgID is missing, shellType is null and CreateInstance
                    // throws, which the catch in doChange logs.
                    Type shellType = Type.GetTypeFromProgID("Shell.Application");
                    object shell = Activator.CreateInstance(shellType);
                    shellType.InvokeMember("ToggleDesktop",
                                    System.Reflection.BindingFlags.InvokeMethod,
                                    null, shell, null);
                    break;
                }
                case WindowsFuncEnum.复制:
                {
                    // Each edit shortcut holds Ctrl (17) around a press and release (flag 2) of a
                    // letter key, with scan code 0.
                    Win32API.keybd_event(17, 0, 0, 1); 
                    Win32API.keybd_event(67, 0, 0, 1);
                    Win32API.keybd_event(67, 0, 2, 1);
                    Win32API.keybd_event(17, 0, 2, 1);
                    break;
                }
                case WindowsFuncEnum.粘贴:
                {
                    Win32API.keybd_event(17, 0, 0, 1);
                    Win32API.keybd_event(86, 0, 0, 1); 
                    Win32API.keybd_event(86, 0, 2, 1);
                    Win32API.keybd_event(17, 0, 2, 1);
                    break;
                }
                case WindowsFuncEnum.剪切:
                {
                    Win32API.keybd_event(17, 0, 0, 1);
                    Win32API.keybd_event(88, 0, 0, 1); 
                    Win32API.keybd_event(88, 0, 2, 1);
                    Win32API.keybd_event(17, 0, 2, 1); 
                    break;
                }
                #endregion

                case WindowsFuncEnum.打开默认播放器:
                {
                    // Reads the default command for this class, cuts it right after the first
                    // ".exe" and strips a leading quote. Example: for "C:\P\x.exe" "%1", ".exe" is
                    // found at index 7, Substring(0, 11) gives "C:\P\x.exe, and TrimStart leaves
                    // C:\P\x.exe. If the key is missing or the path does not exist, the fixed
                    // player path is started. If the key exists but holds no ".exe" after position
                    // 0, nothing starts.
                    Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("xmp.mp3\\shell\\open\\command\\");
                    if (rk != null)
                    {
                        string strDefMediaPlayer = rk.GetValue("").ToString();
                        int index = strDefMediaPlayer.IndexOf(".exe");
                        if (index > 0)
                        {
                            strDefMediaPlayer = strDefMediaPlayer.Substring(0,index+4).TrimStart(new char[]{'\"'});
                            if (FileHelper.IsExistFile(strDefMediaPlayer))
                            {
                                System.Diagnostics.Process.Start(strDefMediaPlayer);
                            }
                            else
                            {
                                System.Diagnostics.Process.Start("C:\\Program Files\\Windows Media Player\\wmplayer.exe ");
                            }
                        }
                    }
                    else
                    {
                        System.Diagnostics.Process.Start("C:\\Program Files\\Windows Media Player\\wmplayer.exe ");
                    }
                    break;
                }
                case WindowsFuncEnum.开启播放:
                {
                    // Each media case presses and then releases a single key code, with scan code
                    // 0.
                    Win32API.keybd_event(179, 0, 0, 1);
                    Win32API.keybd_event(179, 0, 2, 1);
                    break;
                }
                case WindowsFuncEnum.关闭播放:
                {
                    Win32API.keybd_event(178, 0, 0, 1); 
                    Win32API.keybd_event(178, 0, 2, 1);
                    break;
                }                
                case WindowsFuncEnum.下一首:
                {
                    Win32API.keybd_event(176, 0, 0, 1); 
                    Win32API.keybd_event(176, 0, 2, 1);
                    break;
                }
                case WindowsFuncEnum.上一首:
                {
                    Win32API.keybd_event(177, 0, 0, 1); 
                    Win32API.keybd_event(177, 0, 2, 1);    
                    break;
                }
                case WindowsFuncEnum.开大音量:
                {
                    Win32API.keybd_event(175, 0, 0, 1);
                    Win32API.keybd_event(175, 0, 2, 1);
                    break;
                }
                case WindowsFuncEnum.减小音量:
                {
                    Win32API.keybd_event(174, 0, 0, 1);
                    Win32API.keybd_event(174, 0, 2, 1);
                    break;
                }                
                case WindowsFuncEnum.启动默认浏览器:
                {
                    // Uses the same cut-at-".exe" parsing as the player case, but here every
                    // failure path (no key, no ".exe", path not found) falls back to starting
                    // iexplore.exe.
                    Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command\\");
                    if (rk == null)
                    {
                        System.Diagnostics.Process.Start("iexplore.exe");
                        break;
                    }
                    string strDefBrowser = rk.GetValue("").ToString();
                    int index = strDefBrowser.IndexOf(".exe");
                    if (index > 0)
                    {
                        strDefBrowser = strDefBrowser.Substring(0,index+4).TrimStart(new char[]{'\"'});
                        if (FileHelper.IsExistFile(strDefBrowser))
                        {
                            System.Diagnostics.Process.Start(strDefBrowser);
                        }
                        else
                        {
                            System.Diagnostics.Process.Start("iexplore.exe");
                        }
                    }
                    else
                    {
                        System.Diagnostics.Process.Start("iexplore.exe");

                    }
                    break;
                }
                case WindowsFuncEnum.电脑休眠:
                {
                    // The two true arguments force the hibernate and disable wake events.
                    Application.SetSuspendState(PowerState.Hibernate, true, true);
                    break;
                }
                
                case WindowsFuncEnum.禁用:
                {
                    break;
                }

                default:
                {
                    bOk = false;
                    break;                    
                }

            }

            return bOk;
        }

        #region 配置文件保存与读取
        /// <summary>
        /// Saves only the mouse map; keyboard entries are never written. An empty map returns true
        /// without touching the disk. The name "Last" overwrites without asking, while any other
        /// existing name asks for confirmation and returns false if the user cancels.
        /// </summary>
        public bool WriteDictionaryToFile(string strFileName)
        {
            if (_MouseDictionary.Count <= 0)
            {
                return true;
            }

            try
            {
                //如果文件夹不存在就创建文件夹
                if (!FileHelper.IsExistDirectory(AppData.KMChangeFilePath))
                {
                    FileHelper.CreateDirectory(AppData.KMChangeFilePath);
                }

                //配置文件存储路径
                string strKMFilePath = AppData.KMChangeFilePath + strFileName + ".chg";
                //如果已经有该文件了是否覆盖
                if (!FileHelper.IsExistFile(strKMFilePath))
                {
                    FileHelper.CreateFile(strKMFilePath);
                }
                else if(strFileName != "Last")
                {
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(DeviceManage.Properties.Resources.Confirm, DeviceManage.Properties.Resources.Msg_方案已经存在您确定要覆盖吗, MessageBoxButtons.OKCancel))
                    {
                        return false;
                    }
                }

                //每个改键方案写成一行，按|分隔
                string strData = "";
                // Each line has the form mouse|button|function type|value. The value is the mouse
                // or Windows function name or the macro name. For keyboard maps it is the key
                // function followed by one more field holding ^ for Ctrl, % for Alt and + for
                // Shift. Example: Middle mapped to macro m1 gives mouse|Middle|宏功能|m1.
                foreach (KeyValuePair<MouseButtons, SingleKeyMouseMap> kv in _MouseDictionary)
                {
                    // Default-function maps are left out, so after loading such buttons simply have
                    // no entry.
                    if (kv.Value.FuncType == KeyChangeFuncTypeEnum.默认功能)
                    {
                        continue;
                    }

                    strData += "mouse|";
                    strData += kv.Key.ToString() + "|";
                    strData += kv.Value.FuncType.ToString() + "|";

                    switch (kv.Value.FuncType)
                    {
                        case KeyChangeFuncTypeEnum.鼠标功能:
                            strData += kv.Value.MouseFunc.ToString();
                            break;

                        case KeyChangeFuncTypeEnum.键盘功能:
                            strData += kv.Value.KeyboardFunc.ToString() + "|";
                            if (kv.Value.Ctrl)
                            {
                                strData += "^";
                            }
                            if (kv.Value.Alt)
                            {
                                strData += "%";
                            }
                            if (kv.Value.Shift)
                            {
                                strData += "+";
                            }
                            break;

                        case KeyChangeFuncTypeEnum.Windows功能:
                            strData += kv.Value.WindowsFunc.ToString();
                            break;

                        case KeyChangeFuncTypeEnum.宏功能:
                            if (kv.Value.MacroObject != null)
                            {
                                strData += kv.Value.MacroObject.MacroName;
                            }
                            break;
                    }
                    strData += "\r\n";
                }

                // If every entry is 默认功能, nothing is written; the file created above is left as it
                // was, and the method still returns true.
                if (strData.Length > 0)
                {
                    FileHelper.WriteText(strKMFilePath, strData);

                    // Upload failures are swallowed, so the local save still returns true. The
                    // "last" test here ignores case, unlike the exact "Last" test for overwriting.
                    try
                    {
                        //已登录时将方案上传到服务器
                        if (!string.IsNullOrEmpty(AppData.LoginOpenID) && strFileName.ToLower() != "last")
                        {
                            string strParam = string.Format("open_id={0}&device_type=1&config_type=1&config_name={1}&config_content={2}", AppData.LoginOpenID, Uri.EscapeDataString(strFileName), strData);
                            CommonUtil.GetDataFromServer("https://api.vendor.example/api_new/website/api.php/v3_1/deviceConfig/uploadDeviceConfig", strParam);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
            return true;
        }

        /// <summary>
        /// Parses the whole file into new dictionaries and swaps them in only at the end, so any
        /// bad line throws and leaves the current maps untouched; the method either returns true or
        /// throws. The name may be given with or without the .chg extension, which is compared
        /// case-insensitively.
        /// </summary>
        public bool LoadDictionaryFromFile(string strFileName)
        {
            try
            {
                //数据文件的存储路径
                string strKMFilePath = AppData.KMChangeFilePath + strFileName;
                if (!strFileName.ToLower().EndsWith(".chg"))
                {
                    strKMFilePath += ".chg";
                }

                //文件不存在
                if (!FileHelper.IsExistFile(strKMFilePath))
                {
                    throw new Exception(DeviceManage.Properties.Resources.Msg_改键方案文件不存在);
                }

                //文件内容转化为数组
                string[] arrKM = FileHelper.FileToStringArray(strKMFilePath);

                //每行代表一个改件方案
                SortedDictionary<MouseButtons, SingleKeyMouseMap> mouseDict = new SortedDictionary<MouseButtons, SingleKeyMouseMap>();
                SortedDictionary<Keys, SingleKeyMouseMap> keyDict = new SortedDictionary<Keys, SingleKeyMouseMap>();

                foreach (string strKM in arrKM)
                {
                    //改键方案按|分解
                    string[] fKM = strKM.Split(new char[] { '|' });
                    // A line with fewer than four fields throws and rejects the whole file; a
                    // blank line splits into one field and is rejected as well.
                    if (fKM.Length < 4)
                    {
                        throw new Exception(DeviceManage.Properties.Resources.Msg_改键文件格式不正确);
                    }

                    //实例化
                    SingleKeyMouseMap kmMap = new SingleKeyMouseMap();
                    // Enum.Parse here and below is case-sensitive and throws on any name that is
                    // not a member, which also rejects the whole file.
                    kmMap.FuncType = (KeyChangeFuncTypeEnum)Enum.Parse(typeof(KeyChangeFuncTypeEnum), fKM[2], false);

                    switch (kmMap.FuncType)
                    {
                        //鼠标功能
                        case KeyChangeFuncTypeEnum.鼠标功能:
                            kmMap.MouseFunc = (MouseFuncEnum)Enum.Parse(typeof(MouseFuncEnum), fKM[3], false);
                            break;

                        //键盘功能
                        case KeyChangeFuncTypeEnum.键盘功能:
                            // "无" is accepted as an alias for None before parsing.
                            if (fKM[3] == "无")
                            {
                                fKM[3] = "None";
                            }
                            kmMap.KeyboardFunc = (KeyboardFuncEnum)Enum.Parse(typeof(KeyboardFuncEnum), fKM[3], false);

                            // The modifier field is optional, and its characters may appear in any
                            // order, matching the ^ % + written by WriteDictionaryToFile.
                            if (fKM.Length >= 5)
                            {
                                if (fKM[4].Contains("^"))
                                {
                                    kmMap.Ctrl = true;
                                }
                                if (fKM[4].Contains("%"))
                                {
                                    kmMap.Alt = true;
                                }
                                if (fKM[4].Contains("+"))
                                {
                                    kmMap.Shift = true;
                                }
                            }

                            break;
                        //windows功能
                        case KeyChangeFuncTypeEnum.Windows功能:
                            kmMap.WindowsFunc = (WindowsFuncEnum)Enum.Parse(typeof(WindowsFuncEnum), fKM[3], false);
                            break;
                        //宏功能
                        case KeyChangeFuncTypeEnum.宏功能:
                            // A macro whose file does not load with "success" drops just this line
                            // instead of failing the whole file.
                            kmMap.MacroObject = new Macro();
                            string strRet = kmMap.MacroObject.LoadFromFile(fKM[3]);
                            if ("success" != strRet)
                            {
                                continue;
                            }
                            break;
                    }

                    // Lines whose first field is neither mouse nor keyboard, in any letter case,
                    // are parsed but not stored. A later line for the same button or key replaces
                    // an earlier one.
                    if (fKM[0].ToLower() == "mouse")
                    {
                        MouseButtons mouseButton = (MouseButtons)Enum.Parse(typeof(MouseButtons), fKM[1], false);
                        if (mouseDict.ContainsKey(mouseButton))
                        {
                            mouseDict[mouseButton] = kmMap;
                        }
                        else
                        {
                            mouseDict.Add(mouseButton, kmMap);
                        }
                    }
                    else if (fKM[0].ToLower() == "keyboard")
                    {
                        Keys key = (Keys)Enum.Parse(typeof(Keys), fKM[1], false);

                        if (keyDict.ContainsKey(key))
                        {
                            keyDict[key] = kmMap;
                        }
                        else
                        {
                            keyDict.Add(key, kmMap);
                        }

                    }
                }

                // Clear empties the old dictionary objects before the fields move to the new ones,
                // so a caller still holding a reference from the MouseDictionary or
                // KeyboardDictionary getter sees them empty.
                _MouseDictionary.Clear();
                _MouseDictionary = mouseDict;

                _KeyboardDictionary.Clear();
                _KeyboardDictionary = keyDict;
            }
            catch (Exception ee)
            {
                throw ee;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 载入鼠标改键方案 KMChangeFilePath\名称.chg，成为钩子用的改键引擎
        /// </summary>
        public static bool LoadKeyChangeFile(string strFileName)
        {
            // The new engine is published to AppData only after its file loads; if loading throws,
            // the current engine stays in place.
            KeyMouseChange engine = new KeyMouseChange();
            if (!engine.LoadDictionaryFromFile(strFileName)) return false;
            AppData.KeyMouseChangeEngine = engine;
            return true;
        }
    }
}

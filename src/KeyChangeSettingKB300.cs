/*
 * Edits what one key of the device does, shown as a dialog over a key-to-setting dictionary owned
 * by the caller. The caller sets OriKey and DicKeyFunc, and for macros MacroNumber, before the
 * dialog loads; the dictionary must contain OriKey. On load the current setting fills the two
 * combo boxes. Choosing a category in the first box refills the second, and OK sends the choice to
 * AppData.TD_T300Lib, changing the dictionary entry only after the library call returns true.
 * Macro files are packed into 4-byte words for the device. While the dialog is open, a running
 * global keyboard hook can pick the target key by a real key press; the handler is detached on
 * closing.
 */
using System.Management;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;

namespace DeviceManage
{
    public partial class KeyChangeSettingKB300 : CustomDialog
    {
        /// <summary>
        /// The key being edited; every read and write in the dialog is keyed by it.
        /// </summary>
        private HID_COM.KeyLocationT300 _OriKey;
        /// <summary>
        /// Held by reference, so the entries changed in picOK_Click are the caller's own objects
        /// and the caller sees the new settings after the dialog closes.
        /// </summary>
        private Dictionary<HID_COM.KeyLocationT300, KeySetFuncT300> _dicKeyFunc;
        /// <summary>
        /// Macro slot index passed to SetMacro; picOK_Click refuses values of 10 or more, so usable
        /// slots are 0 to 9.
        /// </summary>
        private int _MacroNumber = 0;

        public HID_COM.KeyLocationT300 OriKey
        {
            get { return _OriKey; }
            set { _OriKey = value; }
        }

        public Dictionary<HID_COM.KeyLocationT300, KeySetFuncT300> DicKeyFunc
        {
            get { return _dicKeyFunc; }
            set { _dicKeyFunc = value; }
        }

        public int MacroNumber
        {
            get { return _MacroNumber; }
            set { _MacroNumber = value; }
        }

        public KeyChangeSettingKB300()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting comboBoxEx1.Text on a DropDownList combo selects the matching item and raises
        /// SelectedIndexChanged, which clears and refills comboBoxEx2. Each case therefore sets
        /// comboBoxEx1 first and comboBoxEx2 second; in the other order the second value would be
        /// wiped.
        /// </summary>
        public override void CustomDialog_Load(object sender, EventArgs e)
        {
            switch (_dicKeyFunc[this._OriKey].SetFunc)
            {
                // Catches Default and any SetFunc value without its own case; only Default gets a
                // label, so any other value leaves both boxes unselected.
                default:
                    if (_dicKeyFunc[this._OriKey].SetFunc == HID_COM.KeyFunctionT300.Default)                    
                        comboBoxEx1.Text = "默认";
                    break;

                case HID_COM.KeyFunctionT300.Disable:
                    comboBoxEx1.Text = "禁用键";
                    break;

                case HID_COM.KeyFunctionT300.MediaFunc:
                    comboBoxEx1.Text = "多媒体功能";
                    comboBoxEx2.Text = _dicKeyFunc[this._OriKey].MediaFunc.ToString();
                    break;

                case HID_COM.KeyFunctionT300.KeyFunc:
                    comboBoxEx1.Text = "按键功能";
                    // A remapped key shows the name of its target, found through ReKeyLocation in
                    // the same dictionary; that location must itself be a key there, or the
                    // indexer throws.
                    comboBoxEx2.Text = _dicKeyFunc[_dicKeyFunc[this._OriKey].ReKeyLocation].KeyName;
                    break;

                case HID_COM.KeyFunctionT300.SystemFunc:
                    comboBoxEx1.Text = "系统功能";
                    comboBoxEx2.Text = _dicKeyFunc[this._OriKey].SystemFunc.ToString();
                    break;

                case HID_COM.KeyFunctionT300.HotkeyFunc:
                    comboBoxEx1.Text = "浏览器功能";
                    comboBoxEx2.Text = _dicKeyFunc[this._OriKey].HotKeyFunc.ToString();
                    break;

                case HID_COM.KeyFunctionT300.MouseFunc:
                    comboBoxEx1.Text = "鼠标功能";
                    comboBoxEx2.Text = _dicKeyFunc[this._OriKey].MouseFunc.ToString();
                    break;
                case HID_COM.KeyFunctionT300.MacroFunc:
                    comboBoxEx1.Text = "宏指令功能";
                    comboBoxEx2.Text = _dicKeyFunc[this._OriKey].MacroName;
                    break;
            }
            // The hook handler is attached only if the hook is already running; FormClosing
            // removes it under the same condition, and removing a new delegate for the same method
            // and instance detaches the one added here.
            base.CustomDialog_Load(sender, e);
            if (AppData.HookEngine.HookStarted())
            {                
                AppData.HookEngine.KeyDown += new KeyEventHandler(HookKeyDownProc);
            }
        }

        /// <summary>
        /// Dispatches on the category text. Each branch calls the device library first and writes
        /// the dictionary only when the call returns true; on false it shows an error and returns,
        /// leaving the dialog open for another try. If the text matches no case, nothing is sent
        /// and the dialog still closes with OK.
        /// </summary>
        public override void picOK_Click(object sender, EventArgs e)
        {
            switch (comboBoxEx1.Text)
            {
                case "默认":
                    if (AppData.TD_T300Lib.SetKeyDefaultFunc(this._OriKey))
                        _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.Default;
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                        return;
                    }
                    break;
                case "按键功能":
                    // Finds the first entry whose display name equals the chosen text. If no name
                    // matches, no call is made and the dialog still closes with OK.
                    foreach (KeyValuePair<HID_COM.KeyLocationT300, KeySetFuncT300> kv in _dicKeyFunc)
                    {
                        if (kv.Value.KeyName == comboBoxEx2.Text)
                        {
                            // Mapping a key onto itself is sent as a reset to default rather than
                            // a remap, and the entry is stored as Default.
                            if (kv.Key == this._OriKey)
                            {
                                if (AppData.TD_T300Lib.SetKeyDefaultFunc(this._OriKey))
                                    _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.Default;
                                else
                                {
                                    AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                                    return;
                                }
                            }
                            else
                            {
                                if (AppData.TD_T300Lib.SetKeyToRekey(this._OriKey, kv.Key))
                                {
                                    _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.KeyFunc;
                                    _dicKeyFunc[this._OriKey].ReKeyLocation = kv.Key;
                                }
                                else
                                {
                                    AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                                    return;
                                }
                            }
                            break;
                        }

                    }
                    break;
                case "鼠标功能":
                    // The text is parsed back into the enum whose names filled comboBoxEx2, so the
                    // two always line up; Enum.Parse throws if the text is not a member name, for
                    // example when nothing is selected. The parse runs twice, once for the call
                    // and once for the stored value.
                    if (AppData.TD_T300Lib.SetKeyToMousekey(this._OriKey, (HID_COM.MouseFuncT300)Enum.Parse(typeof(HID_COM.MouseFuncT300), comboBoxEx2.Text)))
                    {
                        _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.MouseFunc;
                        _dicKeyFunc[this._OriKey].MouseFunc = (HID_COM.MouseFuncT300)Enum.Parse(typeof(HID_COM.MouseFuncT300), comboBoxEx2.Text);
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                        return;
                    }
                    break;
                case "浏览器功能":
                    if (AppData.TD_T300Lib.SetKeyToHotkey(this._OriKey, (HID_COM.HotkeyFuncT300)Enum.Parse(typeof(HID_COM.HotkeyFuncT300), comboBoxEx2.Text)))
                    {
                        _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.HotkeyFunc;
                        _dicKeyFunc[this._OriKey].HotKeyFunc = (HID_COM.HotkeyFuncT300)Enum.Parse(typeof(HID_COM.HotkeyFuncT300), comboBoxEx2.Text);
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                        return;
                    }
                    break;
                case "多媒体功能":
                    if (AppData.TD_T300Lib.SetKeyToMediakey(this._OriKey, (HID_COM.MediaFuncT300)Enum.Parse(typeof(HID_COM.MediaFuncT300), comboBoxEx2.Text)))
                    {
                        _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.MediaFunc;
                        _dicKeyFunc[this._OriKey].MediaFunc = (HID_COM.MediaFuncT300)Enum.Parse(typeof(HID_COM.MediaFuncT300), comboBoxEx2.Text);
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                        return;
                    }
                    break;
                case "系统功能":
                    if (AppData.TD_T300Lib.SetKeyToSystemFunc(this._OriKey, (HID_COM.SystemFuncT300)Enum.Parse(typeof(HID_COM.SystemFuncT300), comboBoxEx2.Text)))
                    {
                        _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.SystemFunc;
                        _dicKeyFunc[this._OriKey].SystemFunc = (HID_COM.SystemFuncT300)Enum.Parse(typeof(HID_COM.SystemFuncT300), comboBoxEx2.Text);
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                        return;
                    }
                    break;
                case "宏指令功能":
                    // The slot count is checked before the file is read, so an out-of-range slot
                    // fails without touching the file.
                    if (this._MacroNumber >= 10)
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "超出支持的宏最大数目10个");
                        return;
                    }
                    // The limit is on UTF-8 bytes, not characters: twenty ASCII letters pass,
                    // while seven CJK characters at three bytes each (21 bytes) are rejected.
                    byte[] bMacroName = Encoding.UTF8.GetBytes(comboBoxEx2.Text);
                    if (bMacroName.Length > 20)
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "宏的名称过长,不能超过20个字符");
                        return;
                    }
                    // comboBoxEx2 holds macro file names without extension, as listed by the
                    // selection handler. Null means the file failed to load, with its own message
                    // already shown, or that it produced no words.
                    byte[] bMacroContent=TranslateMacroToKBMode(comboBoxEx2.Text);
                    if (bMacroContent == null || bMacroContent.Length == 0)
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "所选宏中没有内容");
                        return;
                    }
                    // Every packed command is 4 bytes, so 372 bytes allows at most 93 commands.
                    if (bMacroContent.Length > 372)
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", string.Format("所选宏文件{0}的容量太大",comboBoxEx2.Text));
                        return;
                    }
                    if (AppData.TD_T300Lib.SetMacro(this._OriKey,this._MacroNumber, bMacroName, bMacroContent))
                    {
                        _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.MacroFunc;
                        _dicKeyFunc[this._OriKey].MacroName = comboBoxEx2.Text;
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "宏指令设置出错");
                        return;
                    }
                    break;
                case "禁用键":
                    if (AppData.TD_T300Lib.SetKeyDisable(this._OriKey))
                        _dicKeyFunc[this._OriKey].SetFunc = HID_COM.KeyFunctionT300.Disable;
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                        return;
                    }
                    break;
            }
            // Reached only on a path where every device call succeeded or no call was made.
            DialogResult = DialogResult.OK;
            Close();
        }

        //方法1: 读取文件
        public static byte[] TranslateMacroToKBMode(string strFileName)
        {
            // Loads the named macro file; on failure shows the reason string returned by
            // LoadFromFile and returns null. Otherwise it returns the packed form from the
            // overload below.
            KeyboardHook.Macro macro = new KeyboardHook.Macro();
            string strTemp=macro.LoadFromFile(strFileName);
            if((strTemp!=MacroEngine.S_OK))
            {
                 AppData.CustomMessageBox.ShowDialog("宏指令", "打开文件失败!\n错误原因:" + strTemp, MessageBoxButtons.OK);
                return null;
            }
            return TranslateMacroToKBMode(macro);
        }

        /// <summary>
        /// Packs the macro into 32-bit words. Each key or mouse event starts a word in iTemp, and
        /// any Delay entries that follow are ORed into the high bits of that same word, so a delay
        /// belongs to the event before it. A word is written out only when the next event arrives
        /// or the list ends, and only if it is nonzero. Returns null for a null or empty macro, or
        /// when no word was produced.
        /// </summary>
        private static byte[] TranslateMacroToKBMode(KeyboardHook.Macro macro)
        {
            if (macro == null) return null;
            if (macro.GetCount() <= 0) return null;
            List<byte> lstRet = new List<byte>();
            uint iTemp = 0;
            //遍历整个宏的指令列表，对其指令信息进行转换
            for (int i = 0; i < macro.MacroList.Count; i++)
            {
                MacroObjectEnum Action = (MacroObjectEnum)macro.MacroList[i].MacroObject;
                switch (Action)
                {
                    case MacroObjectEnum.Keyboard:
                        //第一步: 将延时信息转换到lstRet中
                        if (iTemp > 0)
                        {
                            // The four bytes are appended in the reverse of the order GetBytes
                            // returns them; the same order is used at each of the three flush
                            // points.
                            byte[] aByteDelay = HID_COM.Extensions.GetBytes(iTemp);
                            lstRet.Add(aByteDelay[3]);
                            lstRet.Add(aByteDelay[2]);
                            lstRet.Add(aByteDelay[1]);
                            lstRet.Add(aByteDelay[0]);
                            iTemp = 0;
                        }
                        //第二步: 获取键盘信息 
                        
                        HID_COM.KeyLocationT300 CodeKey;
                        CodeKey = (HID_COM.KeyLocationT300)HID_COM.Extensions.ConvertKeyToKeyCode(macro.MacroList[i].VKey);
                        // A key with no device code adds nothing; iTemp stays 0 after the flush,
                        // so a delay that follows forms a word holding only delay bits.
                        if (CodeKey == 0)
                        {
                            break;
                        }
                        else if (CodeKey >= HID_COM.KeyLocationT300.KeyLocationHPageUp)
                        {
                            //多媒体键值
                            //标记多媒体键状态位
                            iTemp = iTemp | (UInt32)(0x100);
                            //设置多媒体键值位
                            iTemp = iTemp | (byte)Enum.Parse(typeof(HID_COM.MediaKeyT300), CodeKey.ToString());
                            // Bits 20 to 23 hold the action: key down sets 0xA00000 and key up
                            // sets 0x200000. These do not overlap the delay bits 16 to 19 and 24
                            // to 31.
                            if (macro.MacroList[i].Action == (int)MacroActionEnum.Down)
                            {
                                //此键执行类型为按下
                                iTemp = iTemp | 0xA00000; //10100000
                            }
                            else
                            {
                                //此键执行类型为弹起
                                iTemp = iTemp | 0x200000; //00100000
                            }
                        }
                        else
                        {
                            //普通键值
                            //标记普通按键状态位
                            iTemp = iTemp | (UInt32)(0x200);
                            //设置按键键值位
                            iTemp = iTemp | (byte)CodeKey;
                            // Ordinary keys use flag 0x200 with the location code in the low byte;
                            // the down/up action bits are the same as for media keys.
                            if (macro.MacroList[i].Action == (int)MacroActionEnum.Down)
                            {
                                //此键执行类型为按下
                                iTemp = iTemp | 0xA00000; //10100000
                            }
                            else
                            {
                                //此键执行类型为弹起
                                iTemp = iTemp | 0x200000; //00100000
                            }

                        }
                        break;
                    // Mouse words use flag 0x100 like media keys, with one bit per button in the
                    // low byte. A button not among these five gets only the flag and the action
                    // bits.
                    case MacroObjectEnum.Mouse:
                        //第一步: 将延时信息转换到lstRet中
                        if (iTemp > 0)
                        {
                            byte[] aByteDelay = HID_COM.Extensions.GetBytes(iTemp);
                            lstRet.Add(aByteDelay[3]);
                            lstRet.Add(aByteDelay[2]);
                            lstRet.Add(aByteDelay[1]);
                            lstRet.Add(aByteDelay[0]);
                            iTemp = 0;
                        }
                        //第二步: 获取鼠标信息
                        //标记鼠标按键状态
                        iTemp = iTemp | (UInt32)(0x100);

                        switch (macro.MacroList[i].VKey)
                        {
                            case Keys.LButton:
                                iTemp = iTemp | 0x01;
                                break;
                            case Keys.RButton:
                                iTemp = iTemp | 0x02;
                                break;
                            case Keys.MButton:
                                iTemp = iTemp | 0x04;
                                break;
                            case Keys.XButton1:
                                iTemp = iTemp | 0x08;
                                break;
                            case Keys.XButton2:
                                iTemp = iTemp | 0x10;
                                break;
                        }

                        // Mouse actions use 0x900000 for down and 0x100000 for up, unlike the
                        // keyboard values.
                        if (macro.MacroList[i].Action == (int)MacroActionEnum.Down)
                        {
                            //鼠标键为按下状态
                            iTemp = iTemp | 0x900000;//10010000
                        }
                        else
                        {
                            //鼠标键为弹起状态
                            iTemp = iTemp | 0x100000;//00010000
                        }
                        break;
                    case MacroObjectEnum.Delay:
                        // Delay is scaled by 100 and only 12 bits of the result are kept: bits 8
                        // to 11 go to word bits 16 to 19, and the low byte to bits 24 to 31.
                        // Example: a Delay of 5 gives 500 (0x1F4), which adds 0x10000 and
                        // 0xF4000000. Two delays in a row are combined by OR, not added.
                        UInt32 iDelay = (UInt32)(macro.MacroList[i].Delay * 100);
                        //将延时写入当前指令的高位
                        iTemp = iTemp | (((iDelay >> 8) & 0xF) << 16);
                        iTemp = iTemp | ((iDelay & 0xFF) << 24);
                        break;
                }
            }
            //处理最后一条指令
            if (iTemp > 0)
            {
                //将最后一条指令转换到lstRet中
                byte[] aByteDelay = HID_COM.Extensions.GetBytes(iTemp);
                lstRet.Add(aByteDelay[3]);
                lstRet.Add(aByteDelay[2]);
                lstRet.Add(aByteDelay[1]);
                lstRet.Add(aByteDelay[0]);
                iTemp = 0;
            }
             // Also covers a macro whose entries were all skipped or all zero.
             if (lstRet.Count <= 0) return null;           
            return lstRet.ToArray();
        }
    
 

        /// <summary>
        /// Rebuilds comboBoxEx2 for the new category and selects its first item. In key mode the
        /// dictionary must not be empty, or setting SelectedIndex to 0 throws. The macro list is
        /// guarded because the folder may hold no matching files. label1 is shown only in key mode,
        /// the one mode where a hooked key press can choose the target.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxEx2.Items.Clear();
            switch (comboBoxEx1.Text)
            {
                case "按键功能":
                    foreach (KeyValuePair<HID_COM.KeyLocationT300, KeySetFuncT300> kv in _dicKeyFunc)
                    {
                        comboBoxEx2.Items.Add(kv.Value.KeyName);
                    }
                    comboBoxEx2.Visible = true;
                    label1.Visible = true;
                    comboBoxEx2.SelectedIndex = 0;
                    break;
                case "鼠标功能":
                    comboBoxEx2.Items.AddRange(Enum.GetNames(typeof(HID_COM.MouseFuncT300)));
                    comboBoxEx2.Visible = true;
                    label1.Visible = false;
                    comboBoxEx2.SelectedIndex = 0;
                    break;
                case "浏览器功能":
                    comboBoxEx2.Items.AddRange(Enum.GetNames(typeof(HID_COM.HotkeyFuncT300)));
                    comboBoxEx2.Visible = true;
                    label1.Visible = false;
                    comboBoxEx2.SelectedIndex = 0;
                    break;
                case "多媒体功能":
                    comboBoxEx2.Items.AddRange(Enum.GetNames(typeof(HID_COM.MediaFuncT300)));
                    comboBoxEx2.Visible = true;
                    label1.Visible = false;
                    comboBoxEx2.SelectedIndex = 0;
                    break;
                case "系统功能":
                    comboBoxEx2.Items.AddRange(Enum.GetNames(typeof(HID_COM.SystemFuncT300)));
                    comboBoxEx2.Visible = true;
                    label1.Visible = false;
                    comboBoxEx2.SelectedIndex = 0;
                    break;
                case "宏指令功能":
                    // Lists files in AppData.MacroFilePath that end with the macro suffix and
                    // shows them without the extension; picOK_Click and TranslateMacroToKBMode
                    // pass that same name to LoadFromFile.
                    string[] strFiles = FileHelper.GetFileNames(AppData.MacroFilePath, "*" + MacroEngine.S_TAG_END, false);
                    if (strFiles != null && strFiles.Length > 0)
                    {
                        for (int i = 0; i < strFiles.Length; i++)
                        {
                            comboBoxEx2.Items.Add(FileHelper.GetFileNameNoExtension(strFiles[i]));
                        }
                    }
                    comboBoxEx2.Visible = true;
                    label1.Visible = false;
                    if (comboBoxEx2.Items.Count>0)
                        comboBoxEx2.SelectedIndex = 0;
                    break;
                case "默认":
                case "禁用键":
                    comboBoxEx2.Visible = false;
                    label1.Visible = false;                                        
                    break;                
            }
        }

        /// <summary>
        /// Returns true only when the press was used, which happens only in key-function mode. The
        /// location must be a key of the dictionary, or the indexer throws. Setting the text
        /// selects the matching entry; focus then moves to the 1×1 btnOK so the combo no longer has
        /// focus.
        /// </summary>
        public bool HookKeyDown(HID_COM.KeyLocationT300 keyLocation)
        {
            if (keyLocation == HID_COM.KeyLocationT300.KeyLocationNull)
                return false;
            //仅在按键功能模式下响应键盘按键
            if (comboBoxEx1.Text == "按键功能")
            {
                comboBoxEx2.Text = _dicKeyFunc[keyLocation].KeyName;
                btnOK.Focus();
                return true;
            }
            return false;
        }

        private void comboBoxEx2_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Every key press in comboBoxEx2 is marked handled, so typing does not change the
            // target there; in key mode the choice is made by the hook path instead.
            e.Handled = true;
        }

        /// <summary>
        /// Wired to the DropDownClosed event of both combo boxes; it moves focus to the
        /// near-invisible btnOK after any drop-down closes.
        /// </summary>
        private void comboBoxEx1_DropDownClosed(object sender, EventArgs e)
        {
            btnOK.Focus();
        }

        private void KeyChangeSettingKB300_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (AppData.HookEngine.HookStarted())
            {
                AppData.HookEngine.KeyDown -= new KeyEventHandler(HookKeyDownProc);
            }
        }

        /// <summary>
        /// Converts the hooked key, together with the hook's current Flags, to a device key
        /// location. The result of HookKeyDown is not used, so the event is not marked handled
        /// here.
        /// </summary>
        private void HookKeyDownProc(object sender, KeyEventArgs e)
        {
            HookKeyDown(HID_COM.Extensions.ConvertKeyToKeyCode(e.KeyCode,AppData.HookEngine.Flags));
        }

    }
}

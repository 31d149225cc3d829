/*
 * Lets the user choose what one keyboard key does: its default action, a remap to another key, a
 * mouse button, a hotkey, a media function, a macro, or nothing. On load the dialog reads the
 * key's entry in the shared dictionary and puts its setting into the two combo boxes. Changing the
 * first combo box refills the second. On OK the choice is sent to the device through
 * AppData.TD_KBLib, and the dictionary entry is updated only after that call succeeds. Macro files
 * are turned into a byte sequence by TranslateMacroToKBMode. When the global keyboard hook is
 * running, a physical key press can pick the remap target. Callers must set OriKey and DicKeyFunc
 * before the dialog loads.
 */
using DeviceDG.DeviceProtocol;
using DSAPI;
using KeyboardHook;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class KeyChangeSettingKB : CustomDialog
    {
        /// <summary>
        /// The key being configured. It is cast to a byte for every TD_KBLib call and used as the
        /// lookup key in dicKeyFunc. It must be present in the dictionary before Load runs, or the
        /// indexer throws.
        /// </summary>
        KeyLocationEnum oriKey;
        /// <summary>
        /// Holds the current setting of every key. The setter keeps the caller's reference, so the
        /// in-place changes made in picOK_Click are seen by anyone holding the same dictionary.
        /// Entries are modified through the indexer, which only compiles because KeySetFunc is a
        /// class.
        /// </summary>
        Dictionary<KeyLocationEnum, KeySetFunc> dicKeyFunc;

        /// <summary>
        /// Sets or gets the key this dialog edits. It must be assigned before the form loads,
        /// because CustomDialog_Load reads dicKeyFunc[oriKey] straight away.
        /// </summary>
        public KeyLocationEnum OriKey
        {
            get { return oriKey; }
            set { oriKey = value; }
        }

        /// <summary>
        /// The dictionary is shared by reference, not copied. It fills the remap list and is
        /// updated in place when OK succeeds.
        /// </summary>
        public Dictionary<KeyLocationEnum, KeySetFunc> DicKeyFunc
        {
            get { return dicKeyFunc; }
            set { dicKeyFunc = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public KeyChangeSettingKB()
        {
            InitializeComponent();
        }
        #region 窗体事件
        /// <summary>
        /// 加载
        /// </summary>
        public override void CustomDialog_Load(object sender, EventArgs e)
        {
            // Setting comboBoxFuncEx.Text to one of its items selects that item. That raises
            // SelectedIndexChanged, which clears and refills comboBoxExEx and selects its first
            // item. The second box's text is therefore set only after the first, so it overrides
            // that default selection instead of being cleared by it. A SetFunc value that no case
            // matches leaves both boxes as they are.
            switch (dicKeyFunc[oriKey].SetFunc)
            {
                case FWBtnSetFunc.BtnDefault:
                    comboBoxFuncEx.Text = "键位默认";
                    break;
                case FWBtnSetFunc.BtnDisable:
                    comboBoxFuncEx.Text = "禁用";
                    break;
                case FWBtnSetFunc.MediaFunc:
                    comboBoxFuncEx.Text = "多媒体功能";
                    // The media names shown are the enum member names from ToString(). These must
                    // match the strings that comboBoxFuncEx_SelectedIndexChanged adds and that
                    // picOK_Click compares against. A media value that no case matches leaves the
                    // first item selected.
                    switch (dicKeyFunc[oriKey].MediaFunc)
                    {
                        case FWMediaFunc.Mute:
                            comboBoxExEx.Text = FWMediaFunc.Mute.ToString();
                            break;
                        case FWMediaFunc.Volume_Down:
                            comboBoxExEx.Text = FWMediaFunc.Volume_Down.ToString();
                            break;
                        case FWMediaFunc.Volume_Up:
                            comboBoxExEx.Text = FWMediaFunc.Volume_Up.ToString();
                            break;
                        case FWMediaFunc.Next_Track:
                            comboBoxExEx.Text = FWMediaFunc.Next_Track.ToString();
                            break;
                        case FWMediaFunc.Previous_Track:
                            comboBoxExEx.Text = FWMediaFunc.Previous_Track.ToString();
                            break;
                        case FWMediaFunc.PlayPause:
                            comboBoxExEx.Text = FWMediaFunc.PlayPause.ToString();
                            break;
                        case FWMediaFunc.Stop:
                            comboBoxExEx.Text = FWMediaFunc.Stop.ToString();
                            break;
                    }
                    break;
                case FWBtnSetFunc.MouseFunc:
                    comboBoxFuncEx.Text = "鼠标功能";
                    // These Chinese labels must match the items added in
                    // comboBoxFuncEx_SelectedIndexChanged and the cases in picOK_Click. If the
                    // text matches no item, the box keeps the first item that the refill selected.
                    switch (dicKeyFunc[oriKey].MouseFunc)
                    {
                        case FWMouseFunc.Left_Click:
                            comboBoxExEx.Text = "左键";
                            break;
                        case FWMouseFunc.Right_Click:
                            comboBoxExEx.Text = "右键";
                            break;
                        case FWMouseFunc.Scroll_Click:
                            comboBoxExEx.Text = "中键";
                            break;
                        case FWMouseFunc.Double_Click:
                            comboBoxExEx.Text = "双击";
                            break;
                        case FWMouseFunc.Scroll_Up:
                            comboBoxExEx.Text = "向前滚动";
                            break;
                        case FWMouseFunc.Scroll_Down:
                            comboBoxExEx.Text = "向后滚动";
                            break;
                        case FWMouseFunc.Mouse_Button_4:
                            comboBoxExEx.Text = "前进键";
                            break;
                        case FWMouseFunc.Mouse_Button_5:
                            comboBoxExEx.Text = "后退键";
                            break;
                    }
                    break;
                case FWBtnSetFunc.ReKeyLocation:
                    comboBoxFuncEx.Text = "重定义键位";
                    // The stored ReKeyLocation is itself looked up in dicKeyFunc to get a display
                    // name. That name is the same text picOK_Click later searches for, so the
                    // target key must also be in the dictionary, or the indexer throws.
                    comboBoxExEx.Text = dicKeyFunc[dicKeyFunc[oriKey].ReKeyLocation].KeyName;
                    break;
                case FWBtnSetFunc.MacroName:
                case FWBtnSetFunc.MacroFunc:          //防止红外宏被拔掉后重进来丢失MacroName
                    // Both macro states are read through MacroName. The prefix decides whether the
                    // entry was saved by the hotkey path of picOK_Click, which stores prefix plus
                    // the hotkey label, or by the macro path, which stores the bare macro file
                    // name.
                    string macroName = dicKeyFunc[oriKey].MacroName;
                    if (macroName.StartsWith(AppData.PathConfig.HotKeyToolFrefix))
                    {
                        comboBoxFuncEx.Text = "热键";
                        // Substring(1) drops only the first character of the stored name. For
                        // example, a name saved as the prefix plus "截屏" is shown as "截屏" only when
                        // the prefix is a single character long.
                        comboBoxExEx.Text = macroName.Substring(1);
                    }
                    else
                    {
                        comboBoxFuncEx.Text = "宏命令";
                        comboBoxExEx.Text = macroName;
                    }
                    break;
            }
            base.CustomDialog_Load(sender, e);

            // The hook handler is attached only when the hook is already running.
            // KeyChangeSetting2_FormClosing removes it under the same check, so the handler does
            // not stay attached after the dialog closes.
            if(AppData.HookEngine.HookStarted())
            {
                AppData.HookEngine.KeyDown += HookEngine_KeyDown;
            }

        }
        public override void picOK_Click(object sender, EventArgs e)
        {
            // Each branch follows the same order: call the device first, then update
            // dicKeyFunc[oriKey] only on success. On failure a prompt is shown and the method
            // returns before DialogResult is set, so the dialog stays open and the dictionary is
            // unchanged. A branch that finds no matching sub option makes no device call, yet
            // still reaches the OK close at the end.
            switch (comboBoxFuncEx.Text)
            {
                case "键位默认":
                    {
                        // The key location enum value is cast straight to the byte the device
                        // library expects. The same cast is used for every device call in this
                        // method.
                        if (!AppData.TD_KBLib.SetKeyDefault((byte)oriKey))
                        {
                            AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                            return;
                        }
                        // Only SetFunc changes. Any stored MouseFunc, MediaFunc, ReKeyLocation or
                        // MacroName stays in the entry but is ignored, because CustomDialog_Load
                        // switches on SetFunc first.
                        dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.BtnDefault;
                    }
                    break;
                case "重定义键位":
                    {
                        // Searches for the remap target by its display name, since the second box
                        // holds names, not key locations. If two keys share a name, the first one
                        // in dictionary order wins. If no name matches, nothing is sent and the
                        // dialog still closes with OK.
                        foreach (KeyValuePair<KeyLocationEnum, KeySetFunc> pair in dicKeyFunc)
                        {
                            if (pair.Value.KeyName == comboBoxExEx.Text)
                            {
                                // Remapping a key to itself is stored as the default setting
                                // rather than a remap. CustomDialog_Load will then show "键位默认" for
                                // it next time.
                                if (pair.Key == oriKey)
                                {
                                    if (!AppData.TD_KBLib.SetKeyDefault((byte)oriKey))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.BtnDefault;
                                }
                                else
                                {
                                    // Sends both the source and the target location as bytes. The
                                    // entry records the target in ReKeyLocation so that
                                    // CustomDialog_Load can turn it back into a name.
                                    if (!AppData.TD_KBLib.SetKeyToKeyboardKey((byte)oriKey, (byte)pair.Key))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.ReKeyLocation;
                                    dicKeyFunc[oriKey].ReKeyLocation = pair.Key;
                                }
                                // Stops after the first name match so that only one device call is
                                // made.
                                break;
                            }
                        }
                    }
                    break;
                case "鼠标功能":
                    {
                        // Each label maps to one FWMouseFunc value, and the same mapping in
                        // reverse appears in CustomDialog_Load. Text that is not listed here makes
                        // no device call.
                        switch (comboBoxExEx.Text)
                        {
                            case "左键":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Left_Click))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    // SetFunc and MouseFunc are written together.
                                    // CustomDialog_Load reads MouseFunc only when SetFunc is
                                    // MouseFunc.
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Left_Click;
                                }
                                break;
                            case "右键":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Right_Click))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Right_Click;
                                }
                                break;
                            case "中键":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Scroll_Click))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Scroll_Click;
                                }
                                break;
                            case "双击":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Double_Click))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Double_Click;
                                }
                                break;
                            case "向前滚动":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Scroll_Up))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Scroll_Up;
                                }
                                break;
                            case "向后滚动":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Scroll_Down))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Scroll_Down;
                                }
                                break;
                            case "前进键":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Mouse_Button_4))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Mouse_Button_4;
                                }
                                break;
                            case "后退键":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)oriKey, FWMouseFunc.Mouse_Button_5))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MouseFunc;
                                    dicKeyFunc[oriKey].MouseFunc = FWMouseFunc.Mouse_Button_5;
                                }
                                break;
                        }
                    }
                    break;
                case "热键":
                    {
                        // SetKeyToHotkey writes the macro content. The name is written only if
                        // that succeeds. The name carries the hotkey prefix so that
                        // CustomDialog_Load can tell hotkeys apart from ordinary macros, which
                        // share the MacroName state.
                        if (SetKeyToHotkey((byte)oriKey, comboBoxExEx.Text))
                        {
                            // The name is encoded as UTF-8, and its byte length, not its character
                            // count, is passed to the device. For example, "截屏" is 6 bytes plus
                            // the prefix bytes.
                            byte[] bMacroName = Encoding.UTF8.GetBytes(AppData.PathConfig.HotKeyToolFrefix + comboBoxExEx.Text);
                            AppData.TD_KBLib.SetKeyMacroName((byte)oriKey, bMacroName, bMacroName.Length);
                            // The stored name uses the same prefix plus text that was sent to the
                            // device, which keeps the dictionary and the device in step.
                            dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MacroName;
                            dicKeyFunc[oriKey].MacroName = AppData.PathConfig.HotKeyToolFrefix + comboBoxExEx.Text;
                        }
                        else
                        {
                            AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                            return;
                        }
                    }
                    break;
                case "多媒体功能":
                    {
                        // The cases compare against FWMediaFunc member names as text. These are
                        // the exact strings that CustomDialog_Load produces with ToString() and
                        // that the refill adds to the list.
                        switch (comboBoxExEx.Text)
                        {
                            case "Volume_Up":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)oriKey, FWMediaFunc.Volume_Up))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MediaFunc;
                                    dicKeyFunc[oriKey].MediaFunc = FWMediaFunc.Volume_Up;
                                }
                                break;
                            case "Volume_Down":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)oriKey, FWMediaFunc.Volume_Down))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MediaFunc;
                                    dicKeyFunc[oriKey].MediaFunc = FWMediaFunc.Volume_Down;
                                }
                                break;
                            case "Mute":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)oriKey, FWMediaFunc.Mute))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MediaFunc;
                                    dicKeyFunc[oriKey].MediaFunc = FWMediaFunc.Mute;
                                }
                                break;
                            case "Previous_Track":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)oriKey, FWMediaFunc.Previous_Track))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MediaFunc;
                                    dicKeyFunc[oriKey].MediaFunc = FWMediaFunc.Previous_Track;
                                }
                                break;
                            case "Next_Track":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)oriKey, FWMediaFunc.Next_Track))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MediaFunc;
                                    dicKeyFunc[oriKey].MediaFunc = FWMediaFunc.Next_Track;
                                }
                                break;
                            case "PlayPause":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)oriKey, FWMediaFunc.PlayPause))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MediaFunc;
                                    dicKeyFunc[oriKey].MediaFunc = FWMediaFunc.PlayPause;
                                }
                                break;
                            case "Stop":
                                {
                                    if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)oriKey, FWMediaFunc.Stop))
                                    {
                                        AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                                        return;
                                    }
                                    dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MediaFunc;
                                    dicKeyFunc[oriKey].MediaFunc = FWMediaFunc.Stop;
                                }
                                break;
                        }
                    }
                    break;
                case "宏命令":
                    {
                        // A null result has two causes. One is a load failure, where
                        // TranslateMacroToKBMode has already shown an error. The other is a macro
                        // that yields no supported steps. In both cases the method returns below
                        // without closing the dialog.
                        byte[] ret = TranslateMacroToKBMode(comboBoxExEx.Text);

                        if (ret != null)
                        {
                            // A translated sequence of 4050 bytes or more is rejected before
                            // anything is sent. The memory limit message names the macro.
                            if (ret.Length >= 4050)
                            {
                                AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), string.Format(AppRes.Get(AppString.MsgInfo_FormatMemLimit), comboBoxExEx.Text));
                                return;
                            }
                            else if (ret != null && ret.Length > 0)
                            {
                            // Content is written before the name. If the content write fails, a
                            // macro-specific failure message is shown and neither the name nor the
                            // dictionary is changed.
                            if (AppData.TD_KBLib.SetKeyMacroContent((byte)oriKey, ret, ret.Length))
                            {
                                // The bare macro name, with no prefix, is stored. This is how
                                // CustomDialog_Load later sorts it into the "宏命令" mode instead of
                                // "热键".
                                byte[] bMacroName = Encoding.UTF8.GetBytes(comboBoxExEx.Text);
                                AppData.TD_KBLib.SetKeyMacroName((byte)oriKey, bMacroName, bMacroName.Length);
                                dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.MacroName;
                                dicKeyFunc[oriKey].MacroName = comboBoxExEx.Text;
                            }
                            else
                            {
                                AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperMacroFailed));
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Returns without a message, leaving the dialog open.
                            return;
                        }
                    }
                    break;
                case "禁用":
                    {
                        // Disabling only changes SetFunc. Other stored fields of the entry are
                        // left in place.
                        if (!AppData.TD_KBLib.SetKeyDisable((byte)oriKey))
                        {
                            AppData.CustomMessageBox.ShowDialog(AppRes.Get(AppString.MsgCap_Prompt), AppRes.Get(AppString.MsgInfo_OperFailed));
                            return;
                        }
                        dicKeyFunc[oriKey].SetFunc = FWBtnSetFunc.BtnDisable;
                    }
                    break;
            }

            // Reached after any successful branch, and also when a branch found nothing to send.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region 设置快捷键
        /// <summary>
        /// 设置快捷键
        /// </summary>
        /// <param name="bKey">按键位置</param>
        /// <param name="strHotkeyName">快捷键名称</param>
        /// <returns></returns>
        public static bool SetKeyToHotkey(byte bKey, string strHotkeyName)
        {
            // Stays null for any name not listed below. That makes the method return false without
            // calling the device.
            byte[] buf = null;

            // The case labels must match the hotkey items added in
            // comboBoxFuncEx_SelectedIndexChanged character for character. Each one selects a
            // fixed byte sequence that is written to the key as macro content.
            switch (strHotkeyName)
            {
                case "截屏":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x0D, 0xFE, 0x0D, 0xFE, 0x3A, 0xFF };
                    break;
                case "录屏":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x0C, 0xFE, 0x0C, 0xFE, 0x3A, 0xFF };
                    break;
                case "录音":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x0B, 0xFE, 0x0B, 0xFE, 0x3A, 0xFF };
                    break;
                case "播放制作的动画":
                    buf = new byte[] { 0xFB, 0xFD, 0x3C, 0xFD, 0x73, 0xFE, 0x73, 0xFE, 0x3C, 0xFF };
                    break;
                case "暂停":
                    buf = new byte[] { 0xFB, 0xFD, 0x3B, 0xFD, 0x53, 0xFE, 0x53, 0xFE, 0x3B, 0xFF };
                    break;
                case "打开或关闭互动模式":
                    buf = new byte[] { 0xFB, 0xFD, 0x3C, 0xFD, 0x3D, 0xFD, 0x33, 0xFE, 0x33, 0xFE, 0x3D, 0xFE, 0x3C, 0xFF };
                    break;
                case "播放视频":
                    buf = new byte[] { 0xFB, 0xFD, 0x3B, 0xFD, 0x21, 0xFE, 0x21, 0xFE, 0x3B, 0xFF };
                    break;
                case "截图并标注":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x2C, 0xFD, 0x10, 0xFE, 0x10, 0xFE, 0x2C, 0xFE, 0x3A, 0xFF };
                    break;
                case "打开日程表":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x10, 0xFE, 0x10, 0xFE, 0x3A, 0xFF };
                    break;
                case "截屏识字":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x30, 0xFE, 0x30, 0xFE, 0x3A, 0xFF };
                    break;
                case "IPhone优享截图":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x2F, 0xFE, 0x2F, 0xFE, 0x3A, 0xFF };
                    break;
                case "IPhone优享手绘白板":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x31, 0xFE, 0x31, 0xFE, 0x3A, 0xFF };
                    break;
                case "IPhone优享视频剪辑":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x2E, 0xFE, 0x2E, 0xFE, 0x3A, 0xFF };
                    break;
                case "IPhone优享手机文件":
                    buf = new byte[] { 0xFB, 0xFD, 0x3A, 0xFD, 0x16, 0xFE, 0x16, 0xFE, 0x3A, 0xFF };
                    break;
            }

            // Returns the device library's result for the content write. The macro name is written
            // separately by the caller.
            return (buf != null ? AppData.TD_KBLib.SetKeyMacroContent(bKey, buf, buf.Length) : false);
        }
        #endregion

        /// <summary>
        /// 将宏转换为KB模式的宏协议
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static byte[] TranslateMacroToKBMode(string strFileName)
        {
            // The name passed in is the combo box text, which is the file name without its
            // extension, as listed in comboBoxFuncEx_SelectedIndexChanged.
            Macro m = new Macro();
            // LoadFromFile signals success by returning MacroEngine.S_OK. Any other
            // text is treated as an error description and appended to the message.
            string ret = m.LoadFromFile(strFileName);
            if (MacroEngine.S_OK != ret)
            {
                // Shows the loader's error text appended to the corrupted-structure message.
                // Because the caller receives null, it returns silently and does not show a second
                // prompt.
                AppData.CustomMessageBox.ShowDialog(
                    AppRes.Get(AppString.MsgCap_Error),
                    AppRes.Get(AppString.MsgInfo_MacroStructDestoryed) + ret,
                    MessageBoxButtons.OK);
                return null;
            }
            // Passes the loaded macro to the private overload, which does the byte translation.
            return TranslateMacroToKBMode(m);
        }
        /// <summary>
        /// 将宏转换为KB模式的宏协议
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private static byte[] TranslateMacroToKBMode(Macro m)
        {
            // A null macro, or one whose GetCount() is zero or less, produces no sequence. The
            // caller then treats it the same as a failed load.
            if (m == null || m.GetCount() <= 0)
                return null;
            // Collects the step bytes. The 0xFB start byte and 0xFF end byte are added only after
            // the loop, and only when the list is not empty.
            List<byte> ll = new List<byte>();
            // Despite its name, this holds a running sum of the mouse buttons currently down. Left
            // adds 1, right 2, middle 4, XButton1 8 and XButton2 16, and each press or release
            // subtracts the same amount on the way up. For example, left down, right down, left up
            // emits F7 01, F7 03, F7 02.
            byte bDelay = 0;
            for (int i = 0; i < m.MacroList.Count; i++)
            {
                // Keyboard and mouse steps use Action 0 for down and 2 for up. Any other action
                // value drops the step. Delay steps become four bytes. Any other object type is
                // ignored.
                MacroObjectEnum moe = m.MacroList[i].MacroObject;
                switch (moe)
                {
                    case MacroObjectEnum.Keyboard:
                        {
                            // The key is converted with a flags argument of 0. Keys that have no
                            // location on this keyboard come back as None and are skipped.
                            KeyLocationEnum kle = CommonUtil.KeysToKeyLocation(m.MacroList[i].VKey, 0);
                            if (kle == KeyLocationEnum.None)
                                continue;
                            // A key step becomes two bytes: 0xFD for down or 0xFE for up, then the
                            // location byte. For example, pressing and releasing one key adds FD
                            // loc FE loc.
                            if (m.MacroList[i].Action == 0) //Down
                            {
                                ll.Add((byte)0xFD);
                            }
                            else if (m.MacroList[i].Action == 2)//Up
                            {
                                ll.Add((byte)0xFE);
                            }
                            else
                                continue;
                            // Reached only for down or up actions, because every other action
                            // value hits the continue above.
                            ll.Add((byte)kle);
                        }
                        break;
                    case MacroObjectEnum.Mouse:
                        {
                            // Only the five mouse buttons listed here are encoded. Other mouse
                            // VKey values are skipped by the default case.
                            switch (m.MacroList[i].VKey)
                            {
                                case System.Windows.Forms.Keys.LButton://Left 
                                    {
                                        if (m.MacroList[i].Action == 0) //down
                                        {
                                            // Each mouse record is 0xF7 followed by the button sum
                                            // after the change. So a record holds the state of all
                                            // buttons after the change, not just the one that
                                            // changed.
                                            ll.Add((byte)0xF7);
                                            bDelay += (byte)0x01;
                                            ll.Add(bDelay);
                                        }
                                        else if (m.MacroList[i].Action == 2)//Up
                                        {
                                            // On release the button's bit value is subtracted, so
                                            // only the buttons still held remain in the sum.
                                            ll.Add((byte)0xF7);
                                            bDelay -= (byte)0x01;
                                            ll.Add(bDelay);
                                        }
                                        else
                                            continue;
                                    }
                                    break;
                                case System.Windows.Forms.Keys.RButton://Right 
                                    {
                                        if (m.MacroList[i].Action == 0) //down
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay += (byte)0x02;
                                            ll.Add(bDelay);
                                        }
                                        else if (m.MacroList[i].Action == 2)//Up
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay -= (byte)0x02;
                                            ll.Add(bDelay);
                                        }
                                        else
                                            continue;
                                    }
                                    break;
                                case System.Windows.Forms.Keys.MButton://Middle 
                                    {
                                        if (m.MacroList[i].Action == 0) //down
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay += (byte)0x04;
                                            ll.Add(bDelay);
                                        }
                                        else if (m.MacroList[i].Action == 2)//Up
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay -= (byte)0x04;
                                            ll.Add(bDelay);
                                        }
                                        else
                                            continue;
                                    }
                                    break;
                                case System.Windows.Forms.Keys.XButton1://MouseButton1 
                                    {
                                        if (m.MacroList[i].Action == 0) //down
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay += (byte)0x08;
                                            ll.Add(bDelay);
                                        }
                                        else if (m.MacroList[i].Action == 2)//Up
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay -= (byte)0x08;
                                            ll.Add(bDelay);
                                        }
                                        else
                                            continue;
                                    }
                                    break;
                                case System.Windows.Forms.Keys.XButton2://MouseButton2 
                                    {
                                        if (m.MacroList[i].Action == 0) //down
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay += (byte)0x10;
                                            ll.Add(bDelay);
                                        }
                                        else if (m.MacroList[i].Action == 2)//Up
                                        {
                                            ll.Add((byte)0xF7);
                                            bDelay -= (byte)0x10;
                                            ll.Add(bDelay);
                                        }
                                        else
                                            continue;
                                    }
                                    break;
                                // Mouse entries with any other VKey add nothing.
                                default:
                                    {
                                        continue;
                                    }
                            }
                        }
                        break;
                    case MacroObjectEnum.Delay:
                        {
                            // Delay is scaled by 1000 and cast to uint before conversion. For
                            // example, a Delay of 2 becomes 2000.
                            byte[] b = CommTDLib.UIntToBytes((uint)(m.MacroList[i].Delay * 1000));
                            ll.Add((byte)0xFC);
                            // After the 0xFC marker, only indices 2, 1 and 0 of the returned array
                            // are written, in that order. Index 3 is not sent.
                            ll.Add(b[2]);
                            ll.Add(b[1]);
                            ll.Add(b[0]);
                        }
                        break;
                    // Object types not handled above add no bytes.
                    default:
                        {
                            //Nothing
                        }
                        break;
                }
            }
            // If every step was skipped, null is returned instead of a sequence containing only
            // the frame bytes. That is why a non-null result always holds at least one step.
            if (ll.Count <= 0)
                return null;
            // The start byte is inserted at index 0 and the end byte appended last, so every
            // non-null result begins with 0xFB and ends with 0xFF.
            ll.Insert(0, (byte)0xFB);
            ll.Add((byte)0xFF);
            return ll.ToArray();
        }

        /// <summary>
        /// 设置Key响应函数
        /// </summary>
        private void comboBoxFuncEx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first stops items from an earlier mode from mixing into the new list.
            comboBoxExEx.Items.Clear();

            switch (comboBoxFuncEx.Text)
            {
                // These modes need no sub choice, so both the second box and the key-press prompt
                // are hidden.
                case "键位默认":
                case "禁用":
                    comboBoxExEx.Visible = false;
                    label6.Visible = false;
                    break;
                case "重定义键位":
                    {
                        // Lists every key's display name in dictionary order, including the key
                        // being edited. picOK_Click treats choosing that key as a reset to
                        // default.
                        foreach (KeyValuePair<KeyLocationEnum, KeySetFunc> pair in dicKeyFunc)
                        {
                            comboBoxExEx.Items.Add(pair.Value.KeyName);
                        }

                        comboBoxExEx.Visible = true;
                        label6.Visible = true;
                        // Selecting index 0 assumes the dictionary is not empty. An empty list
                        // would make this assignment throw.
                        comboBoxExEx.SelectedIndex = 0;
                    }
                    break;
                case "鼠标功能":
                    {
                        comboBoxExEx.Items.Add("左键");
                        comboBoxExEx.Items.Add("右键");
                        comboBoxExEx.Items.Add("中键");
                        comboBoxExEx.Items.Add("双击");
                        comboBoxExEx.Items.Add("向前滚动");
                        comboBoxExEx.Items.Add("向后滚动");
                        comboBoxExEx.Items.Add("前进键");
                        comboBoxExEx.Items.Add("后退键");
                        comboBoxExEx.Visible = true;
                        // The key-press prompt is shown only in remap mode, because HookKeyDown
                        // acts only in that mode.
                        label6.Visible = false;
                        comboBoxExEx.SelectedIndex = 0;
                    }
                    break;
                case "热键":
                    {
                        // These labels must match the cases in SetKeyToHotkey exactly. A label
                        // with no matching case there makes picOK_Click report a failure.
                        comboBoxExEx.Items.Add("截屏");
                        comboBoxExEx.Items.Add("录屏");
                        comboBoxExEx.Items.Add("录音");
                        comboBoxExEx.Items.Add("播放制作的动画");
                        comboBoxExEx.Items.Add("暂停");
                        comboBoxExEx.Items.Add("打开或关闭互动模式");
                        comboBoxExEx.Items.Add("播放视频");
                        comboBoxExEx.Items.Add("截图并标注");
                        comboBoxExEx.Items.Add("打开日程表");
                        comboBoxExEx.Items.Add("截屏识字");
                        comboBoxExEx.Items.Add("IPhone优享截图");
                        comboBoxExEx.Items.Add("IPhone优享手绘白板");
                        comboBoxExEx.Items.Add("IPhone优享视频剪辑");
                        comboBoxExEx.Items.Add("IPhone优享手机文件");
                        comboBoxExEx.Visible = true;
                        label6.Visible = false;
                        comboBoxExEx.SelectedIndex = 0;
                    }
                    break;
                case "多媒体功能":
                    {
                        // The items are FWMediaFunc member names, matching the ToString() output
                        // used on load and the string cases in picOK_Click.
                        comboBoxExEx.Items.Add("Volume_Up");
                        comboBoxExEx.Items.Add("Volume_Down");
                        comboBoxExEx.Items.Add("Mute");
                        comboBoxExEx.Items.Add("Previous_Track");
                        comboBoxExEx.Items.Add("Next_Track");
                        comboBoxExEx.Items.Add("PlayPause");
                        comboBoxExEx.Items.Add("Stop");
                        comboBoxExEx.Visible = true;
                        label6.Visible = false;
                        comboBoxExEx.SelectedIndex = 0;
                    }
                    break;

                case "宏命令":
                    {
                        // Lists the macro files in the macro folder by the macro file ending,
                        // showing each name without its extension. A null or empty result leaves
                        // the list empty.
                        string[] sArray = FileHelper.GetFileNames(AppData.MacroFilePath, "*" + MacroEngine.S_TAG_END, false);
                        if (sArray != null && sArray.Length > 0)
                        {
                            for (int i = 0; i < sArray.Length; i++)
                            {
                                comboBoxExEx.Items.Add(FileHelper.GetFileNameNoExtension(sArray[i]));
                            }
                        }
                        comboBoxExEx.Visible = true;
                        label6.Visible = false;

                        // The guard is needed because, unlike the other modes, the macro list can
                        // be empty, and setting index 0 on an empty list would throw.
                        if (comboBoxExEx.Items.Count > 0)
                            comboBoxExEx.SelectedIndex = 0;
                    }
                    break;
            }
        }
        /// <summary>
        /// 钩子设置按键
        /// </summary>
        /// <param name="keyLocation">钩子按键连接的按键位置</param>
        /// <returns></returns>
        public bool HookKeyDown(KeyLocationEnum keyLocation)
        {
            // None means the pressed key has no known location, so the press is ignored and false
            // is returned.
            if (KeyLocationEnum.None == keyLocation)
                return false;

            // Key presses are used only while remap mode is selected. In every other mode they are
            // ignored and false is returned.
            if (comboBoxFuncEx.Text == "重定义键位")
            {
                // Picks the pressed key as the remap target by putting its display name into the
                // box. The key must be in dicKeyFunc, or the indexer throws.
                comboBoxExEx.Text = dicKeyFunc[keyLocation].KeyName;
                // Moves focus onto the 1x1 button so the combo box does not keep keyboard focus
                // after a key has been captured.
                btnFocus.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 屏蔽bug：点击键盘右键菜单，按键盘enter，或者直接关闭菜单; 锁死实验键盘记录值两次的问题，问题原因：类型转不对；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxExEx_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks every key as handled, so typing on the second box does not change its
            // selection. Remap targets come from the hook path instead.
            e.Handled = true;
        }

        /// <summary>
        /// 下拉框关闭后将焦点移到隐藏按钮
        /// </summary>
        private void comboBoxFuncEx_DropDownClosed(object sender, EventArgs e)
        {
            // Both combo boxes share this handler. After a list closes, focus goes to the tiny
            // button instead of staying on a combo box.
            btnFocus.Focus();
        }

        /// <summary>
        /// 关闭时注销钩子按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyChangeSetting2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mirrors the check in CustomDialog_Load, so the handler is removed under the same
            // condition it was added.
            if (AppData.HookEngine.HookStarted())
            {
                AppData.HookEngine.KeyDown -= HookEngine_KeyDown;
            }
        }
        private void HookEngine_KeyDown(object sender, KeyEventArgs e)
        {
            // Converts the hooked key code, together with the hook's current flags, into a key
            // location and passes it to HookKeyDown. The bool result is not used here.
            HookKeyDown(CommonUtil.KeysToKeyLocation(e.KeyCode, AppData.HookEngine.Flags));
        }
    }
}

/*
 * Lets the user give each TKM300 key a function, keeping all assignments in one static dictionary
 * that every instance and the settings dialog share. Clicking a key cap opens
 * KeyChangeSettingKB300 on that key. After OK the page reads the entry back, repaints the caps
 * with ShowKeyFuncs and updates the function label. ResetKeyChange and LoadKeyChangeFile write to
 * the keyboard through AppData.TD_T300Lib one key at a time, and set an entry's SetFunc only after
 * its device call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HID_COM;

namespace DeviceManage
{
    /// <summary>
    /// TKM300 的按键设置页面：点键盘上的一个键，在 KeyChangeSettingKB300 里给它设功能，
    /// 设过功能的键在键盘上标红，鼠标移到键上时下方显示它的功能
    /// </summary>
    public class KeyChangeTKM300 : FormBase
    {
        /// <summary>
        /// 每个键当前的功能，所有页面共用
        /// </summary>
        public static Dictionary<KeyLocationT300, KeySetFuncT300> DicKeyFunc = new Dictionary<KeyLocationT300, KeySetFuncT300>();

        private TKM300 keyboardView;
        private Label lblTitle;
        private Label lblKeyFunc;
        private CommonButton btnReset;

        /// <summary>
        /// The dictionary is filled only when empty, so assignments made earlier survive when the
        /// page is created again. ShowKeyFuncs needs both the view built by InitializeComponent and
        /// the filled dictionary, hence this order.
        /// </summary>
        public KeyChangeTKM300()
        {
            InitializeComponent();
            if (DicKeyFunc.Count <= 0)
                InitKeyDictionary();
            ShowKeyFuncs();
        }

        private void InitializeComponent()
        {
            keyboardView = new TKM300();
            lblTitle = new Label();
            lblKeyFunc = new Label();
            btnReset = new CommonButton();
            SuspendLayout();

            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblTitle.ForeColor = AppData.LABEL_NORMAL_COLOR;
            lblTitle.Location = new Point(20, 16);
            lblTitle.Text = "按键设置";

            keyboardView.Location = new Point(20, 60);
            keyboardView.Size = new Size(730, 284);
            keyboardView.KeyCapClickEvent += keyboardView_KeyCapClick;
            keyboardView.KeyCapMouseEnterEvent += keyboardView_KeyCapMouseEnter;
            keyboardView.KeyCapMouseLeaveEvent += (s, e) => lblKeyFunc.Text = "";

            lblKeyFunc.AutoSize = true;
            lblKeyFunc.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblKeyFunc.ForeColor = AppData.LABEL_NORMAL_COLOR;
            lblKeyFunc.Location = new Point(20, 360);

            btnReset.ButtonText = "恢复默认";
            btnReset.Location = new Point(608, 356);
            btnReset.Size = new Size(142, 36);
            btnReset.TextNormalColor = AppData.LABEL_NORMAL_COLOR;
            btnReset.CommonButtonClick += btnReset_Click;

            BackColor = Color.FromArgb(45, 46, 50);
            ClientSize = new Size(780, 420);
            Controls.Add(lblTitle);
            Controls.Add(keyboardView);
            Controls.Add(lblKeyFunc);
            Controls.Add(btnReset);
            Name = "KeyChangeTKM300";
            Text = "按键设置";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 键盘上的 104 个键都设为默认功能，键名取键位名
        /// </summary>
        public static void InitKeyDictionary()
        {
            // Clearing first lets a second call rebuild the table instead of Dictionary.Add
            // throwing on keys already present.
            DicKeyFunc.Clear();
            foreach (KeyLocationT300 key in Enum.GetValues(typeof(KeyLocationT300)))
            {
                // KeyName is the enum member's own name from ToString, so renamed keys show that
                // name in the label.
                if (key != KeyLocationT300.KeyLocationNull && key < KeyLocationT300.KeyLocationHPageUp)
                    DicKeyFunc.Add(key, new KeySetFuncT300 { KeyName = key.ToString() });
            }
        }

        /// <summary>
        /// 功能的显示文字
        /// </summary>
        public static string FuncText(KeySetFuncT300 func)
        {
            switch (func.SetFunc)
            {
                case KeyFunctionT300.Disable: return "禁用键";
                // ReMapping: the target's name comes from its own entry, so ReKeyLocation must be
                // a dictionary key or the indexer throws KeyNotFoundException.
                case KeyFunctionT300.KeyFunc: return DicKeyFunc[func.ReKeyLocation].KeyName;
                case KeyFunctionT300.MouseFunc: return func.MouseFunc.ToString();
                case KeyFunctionT300.MediaFunc: return func.MediaFunc.ToString();
                case KeyFunctionT300.SystemFunc: return func.SystemFunc.ToString();
                case KeyFunctionT300.HotkeyFunc: return func.HotKeyFunc.ToString();
                case KeyFunctionT300.MacroFunc: return func.MacroName;
                // Default, and any value with no case here, shows as "默认".
                default: return "默认";
            }
        }

        /// <summary>
        /// 设过功能的键标红
        /// </summary>
        private void ShowKeyFuncs()
        {
            foreach (KeyValuePair<KeyLocationT300, KeyControlTKM300> key in keyboardView.GetKeyDictionary())
            {
                KeySetFuncT300 func;
                // A key the view has but the dictionary lacks counts as unchanged; TryGetValue
                // avoids the throw an indexer would give.
                bool changed = DicKeyFunc.TryGetValue(key.Key, out func) && func.SetFunc != KeyFunctionT300.Default;
                // Setting Transparent for unchanged keys is what removes the red from a key that
                // has been set back to default.
                key.Value.KeyObject.BackColor = changed ? AppData.LABEL_ENTER_COLOR : Color.Transparent;
            }
        }

        /// <summary>
        /// 这个键已是宏时用它的宏号，否则用第一个空着的宏号；10 个都用了时为 10，对话框会拒绝
        /// </summary>
        private static int MacroNumberFor(KeyLocationT300 key)
        {
            // A key that is already a macro keeps its number, so editing it again does not move it
            // to another slot.
            if (DicKeyFunc[key].SetFunc == KeyFunctionT300.MacroFunc)
                return DicKeyFunc[key].MacroNumber;
            int number = 0;
            // Example: macros hold 0, 1 and 3; number goes 0, 1, 2 and stops at 2, the first free
            // one. Each step scans every value.
            while (DicKeyFunc.Values.Any(f => f.SetFunc == KeyFunctionT300.MacroFunc && f.MacroNumber == number))
                number++;
            return number;
        }

        private void keyboardView_KeyCapMouseEnter(object sender, EventArgs e)
        {
            KeyLocationT300 key = TKM300.GetKeyLocation(sender);
            lblKeyFunc.Text = DicKeyFunc[key].KeyName + "：" + FuncText(DicKeyFunc[key]);
        }

        private void keyboardView_KeyCapClick(object sender, EventArgs e)
        {
            KeyLocationT300 key = TKM300.GetKeyLocation(sender);
            // The clicked key stays marked while the dialog is open; the KeyLocationNull call at
            // the end clears the mark after OK or Cancel.
            keyboardView.SetKeyChecked(key);
            KeyChangeSettingKB300 dlg = new KeyChangeSettingKB300();
            dlg.OriKey = key;
            // The dialog gets the same dictionary object, not a copy, so whatever it changes there
            // is what the lines after OK read.
            dlg.DicKeyFunc = DicKeyFunc;
            dlg.MacroNumber = MacroNumberFor(key);
            if (DialogResult.OK == dlg.ShowDialog("此按键为：" + DicKeyFunc[key].KeyName, "", MessageBoxButtons.OKCancel))
            {
                // The dialog's macro number is copied only when the key ended up a macro; other
                // functions leave the stored MacroNumber as it was.
                if (DicKeyFunc[key].SetFunc == KeyFunctionT300.MacroFunc)
                    DicKeyFunc[key].MacroNumber = dlg.MacroNumber;
                ShowKeyFuncs();
                lblKeyFunc.Text = DicKeyFunc[key].KeyName + "：" + FuncText(DicKeyFunc[key]);
            }
            keyboardView.SetKeyChecked(KeyLocationT300.KeyLocationNull);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog("键位设置", "确定要恢复全部按键的默认功能吗？", MessageBoxButtons.OKCancel))
                return;
            // On failure ResetKeyChange has already shown its own error, so only success gets a
            // message here.
            if (ResetKeyChange())
                AppData.CustomMessageBox.ShowDialog("键位设置", "已恢复默认");
        }

        /// <summary>
        /// 把设过功能的键都设回默认
        /// </summary>
        public bool ResetKeyChange()
        {
            // Changing SetFunc on a value object adds or removes no entries, so the enumeration
            // stays valid.
            foreach (KeyValuePair<KeyLocationT300, KeySetFuncT300> item in DicKeyFunc)
            {
                if (item.Value.SetFunc == KeyFunctionT300.Default)
                    continue;
                // Only changed keys are sent. At the first failure, keys reset before it stay
                // Default here and on the device, later ones keep their function, and the repaint
                // shows that mixed state.
                if (!AppData.TD_T300Lib.SetKeyDefaultFunc(item.Key))
                {
                    AppData.CustomMessageBox.ShowDialog("键位设置", "设置出错");
                    ShowKeyFuncs();
                    return false;
                }
                item.Value.SetFunc = KeyFunctionT300.Default;
            }
            ShowKeyFuncs();
            return true;
        }

        /// <summary>
        /// 读改键方案 KMChange\TKM300\名称.kchg 并写到键盘。文件是十六进制文字，每个键一条：
        /// 键位 功能类型（KeyFunctionT300） 值 00；宏是 键位 07 名称长度 00 名称（UTF-8），
        /// 名称是宏文件名，宏内容从宏文件读。先把全部键设回默认。
        /// </summary>
        public bool LoadKeyChangeFile(string strFileName)
        {
            // The TKM300 table entry names the folder whatever keyboard is current; e.g. name
            // "game" gives KMChangeFilePath + model name + "\game.kchg".
            string fileName = AppData.KMChangeFilePath + AppData.KBConfigTab[(int)KeyboardModel.TKM300].name + "\\" + strFileName + ".kchg";
            if (!FileHelper.IsExistFile(fileName))
            {
                AppData.CustomMessageBox.ShowDialog("键位设置", "改键方案不存在");
                return false;
            }
            byte[] data = CommonUtil.HexToByte(File.ReadAllText(fileName).Trim());
            // Resetting first makes keys absent from the file end up default. An empty file
            // returns before anything is reset; a failed reset has already shown its message.
            if (data.Length == 0 || !ResetKeyChange())
                return false;
            // Each record needs at least 4 bytes, so a shorter tail is ignored; i moves on by the
            // record's length at the end.
            for (int i = 0; i + 4 <= data.Length; )
            {
                // The fourth byte of a record is never read; a length of 4 just skips it.
                KeyLocationT300 key = (KeyLocationT300)data[i];
                KeyFunctionT300 type = (KeyFunctionT300)data[i + 1];
                byte value = data[i + 2];
                int length = 4;
                bool ok = DicKeyFunc.ContainsKey(key);
                KeySetFuncT300 func = ok ? DicKeyFunc[key] : null;
                // A key not in the dictionary is switched as Default, matches no case and leaves
                // ok false, so the import stops. A known key whose type has no case keeps ok true
                // and is stored with that type as is.
                switch (ok ? type : KeyFunctionT300.Default)
                {
                    case KeyFunctionT300.Disable:
                        ok = AppData.TD_T300Lib.SetKeyDisable(key);
                        break;
                    case KeyFunctionT300.KeyFunc:
                        ok = AppData.TD_T300Lib.SetKeyToRekey(key, (KeyLocationT300)value);
                        func.ReKeyLocation = (KeyLocationT300)value;
                        break;
                    case KeyFunctionT300.MouseFunc:
                        ok = AppData.TD_T300Lib.SetKeyToMousekey(key, (MouseFuncT300)value);
                        func.MouseFunc = (MouseFuncT300)value;
                        break;
                    case KeyFunctionT300.MediaFunc:
                        ok = AppData.TD_T300Lib.SetKeyToMediakey(key, (MediaFuncT300)value);
                        func.MediaFunc = (MediaFuncT300)value;
                        break;
                    case KeyFunctionT300.SystemFunc:
                        ok = AppData.TD_T300Lib.SetKeyToSystemFunc(key, (SystemFuncT300)value);
                        func.SystemFunc = (SystemFuncT300)value;
                        break;
                    case KeyFunctionT300.HotkeyFunc:
                        ok = AppData.TD_T300Lib.SetKeyToHotkey(key, (HotkeyFuncT300)value);
                        func.HotKeyFunc = (HotkeyFuncT300)value;
                        break;
                    case KeyFunctionT300.MacroFunc:
                        // Example: value 5 gives a 9-byte record: key, 07, 05, 00, then 5 name
                        // bytes at i+4 to i+8; the next record starts at i+9.
                        length = 4 + value;
                        // This check keeps Array.Copy inside data when the name length runs past
                        // the end.
                        ok = i + length <= data.Length;
                        if (ok)
                        {
                            byte[] name = new byte[value];
                            Array.Copy(data, i + 4, name, 0, value);
                            func.MacroName = Encoding.UTF8.GetString(name);
                            // This key's SetFunc is still Default after the reset, so it gets the
                            // first free number. SetFunc becomes MacroFunc only after success, so
                            // later macros in the file take the following numbers, e.g. 0 then 1.
                            func.MacroNumber = MacroNumberFor(key);
                            byte[] content = KeyChangeSettingKB300.TranslateMacroToKBMode(func.MacroName);
                            // The raw UTF-8 name bytes go to the keyboard with the translated
                            // content; a null translation fails the record.
                            ok = content != null && AppData.TD_T300Lib.SetMacro(key, func.MacroNumber, name, content);
                        }
                        break;
                }
                // Records applied before the failing one stay applied; the repaint shows how far
                // the import got.
                if (!ok)
                {
                    AppData.CustomMessageBox.ShowDialog("键位设置", "导入改键方案出错");
                    ShowKeyFuncs();
                    return false;
                }
                // The type is recorded last, so a failed record is never marked with its new
                // function.
                func.SetFunc = type;
                i += length;
            }
            ShowKeyFuncs();
            return true;
        }
    }
}

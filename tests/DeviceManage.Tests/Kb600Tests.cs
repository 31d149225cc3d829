using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using KeyboardHook;
using Xunit;

namespace DeviceManage.Tests
{
    /// <summary>The KB600 pages as Drive hosts them (改键, KB600灯光, 功能设置), against the SDKDLL stand-in.</summary>
    public class Kb600Tests
    {
        public Kb600Tests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dm-kb600-" + Guid.NewGuid().ToString("N")) + "/";
            AppData.MacroFilePath = dir + "Macro/";
            AppData.KMChangeFilePath = dir + "KMChange/";
            AppData.KLedFilePath = dir + "KLed/";
            AppData.LoginOpenID = "";
        }

        private static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static MKBLibBase FreshKeyboard()
        {
            MKBLibBase lib = new MKBLib86();
            Assert.True(lib.OpenUSBDriver(IntPtr.Zero));
            Assert.True(lib.SetToDefault());
            return lib;
        }

        /// <summary>MainForm shown with Drive's page <paramref name="index"/> selected as the user selects it.</summary>
        private static MainForm ShowPage(int index, out FormBase page)
        {
            MainForm form = new MainForm();
            form.Show();
            Drive drive = (Drive)form.GetForm(0);
            Assert.True(Ui.Until(() => drive.Visible));
            Call(F<object>(drive, "ui"), "SetCheck", index);
            FormBase shown = (FormBase)drive.GetForm(index);
            Assert.True(Ui.Until(() => shown.Visible));
            Application.DoEvents();
            page = shown;
            return form;
        }

        private static void Close(MainForm form)
        {
            form.CloseForm = true;
            form.Close();
        }

        /// <summary>Answers OK on every message box (a plain CustomDialog) shown until disposed.</summary>
        private static IDisposable AnswerBoxesOk()
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (CustomDialog box in Application.OpenForms.OfType<CustomDialog>().Where(f => f.GetType() == typeof(CustomDialog) && f.Visible).ToArray())
                    box.picOK_Click(null, null);
            };
            timer.Start();
            return timer;
        }

        private static int RowOf(DataGridView grid, KeyLocationEnum key)
        {
            return grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[4].Value) == (int)key).Index;
        }

        /// <summary>Opens the key's settings dialog from its row in the main area's list and picks a function.</summary>
        private static void Remap(KeyChangeMKB600 page, KeyLocationEnum key, string func, string choice)
        {
            Call(page, "MainArea_Click", null, EventArgs.Empty);
            DataGridView grid = F<DataGridView>(page, "dataGridView2");
            Ui.Answer<KeyChangeSettingKB>(d =>
            {
                F<ComboBox>(d, "comboBoxFuncEx").Text = func;
                if (choice != null) F<ComboBox>(d, "comboBoxExEx").Text = choice;
                d.picOK_Click(null, null);
            });
            Call(page, "KeyGrid_CellClick", grid, new DataGridViewCellEventArgs(0, RowOf(grid, key)));
        }

        private static void WriteMacro(string name, params Keys[] keys)
        {
            Macro m = new Macro();
            foreach (Keys k in keys)
            {
                m.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Down, 0);
                m.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Up, 0);
            }
            Assert.Equal(MacroEngine.S_OK, m.WriteToFile(name));
        }

        private static string Func(KeyLocationEnum key)
        {
            FWBtnSetFunc func = 0;
            byte param = 0;
            Assert.True(AppData.TD_KBLib.GetKeyFunc((byte)key, ref func, ref param));
            if (func != FWBtnSetFunc.MacroName) return func + " " + param;
            byte[] name = new byte[1024];
            int len = name.Length;
            Assert.True(AppData.TD_KBLib.GetKeyMacroName((byte)key, name, ref len));
            return func + " " + Encoding.UTF8.GetString(name, 0, len);
        }

        [Fact]
        public void KeysRemappedFromTheListShowThereReachTheKeyboardAndReset()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                WriteMacro("combo", Keys.Q, Keys.W);
                FormBase shown;
                MainForm form = ShowPage(0, out shown);
                KeyChangeMKB600 page = Assert.IsType<KeyChangeMKB600>(shown);
                try
                {
                    using (AnswerBoxesOk())
                    {
                        Remap(page, KeyLocationEnum.A, "重定义键位", "B");
                        Remap(page, KeyLocationEnum.S, "鼠标功能", "右键");
                        Remap(page, KeyLocationEnum.D, "多媒体功能", "Mute");
                        Remap(page, KeyLocationEnum.F, "热键", "截屏");
                        Remap(page, KeyLocationEnum.G, "宏命令", "combo");
                        Remap(page, KeyLocationEnum.H, "禁用", null);

                        Call(page, "MainArea_Click", null, EventArgs.Empty);
                        DataGridView grid = F<DataGridView>(page, "dataGridView2");
                        string[] shownRows = grid.Rows.Cast<DataGridViewRow>().Take(6).Select(r => r.Cells[0].Value + ":" + r.Cells[2].Value).ToArray();
                        Assert.Equal(new[] { "A:B", "S:右键", "D:静音", "F:截屏", "G:combo", "H:禁用" }.OrderBy(x => x), shownRows.OrderBy(x => x));

                        Assert.Equal("ReKeyLocation " + (int)KeyLocationEnum.B, Func(KeyLocationEnum.A));
                        Assert.Equal("MouseFunc " + (int)FWMouseFunc.Right_Click, Func(KeyLocationEnum.S));
                        Assert.Equal("MediaFunc " + (int)FWMediaFunc.Mute, Func(KeyLocationEnum.D));
                        Assert.Equal("MacroName $截屏", Func(KeyLocationEnum.F));
                        Assert.Equal("MacroName combo", Func(KeyLocationEnum.G));
                        Assert.Equal("BtnDisable 0", Func(KeyLocationEnum.H));

                        // the delete mark of A's row resets A; 恢复默认 resets the rest
                        Call(page, "KeyGrid_CellClick", grid, new DataGridViewCellEventArgs(3, RowOf(grid, KeyLocationEnum.A)));
                        Assert.Equal("BtnDefault 0", Func(KeyLocationEnum.A));
                        Call(page, "OnClickRestDef", null, EventArgs.Empty);
                        foreach (KeyLocationEnum k in new[] { KeyLocationEnum.S, KeyLocationEnum.D, KeyLocationEnum.F, KeyLocationEnum.G, KeyLocationEnum.H })
                            Assert.Equal("BtnDefault 0", Func(k));
                        Call(page, "MainArea_Click", null, EventArgs.Empty);
                        Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("", Convert.ToString(r.Cells[2].Value)));
                    }
                }
                finally { Close(form); }
            });
        }
    }
}

/*
 * Drives the KB600 key-map, lighting and function pages inside MainForm's Drive tab. Each change
 * is checked by reading the keyboard back through AppData.TD_KBLib, and also against files on disk
 * and records on the shared TestServer. Each test instance gives the macro, key-map and key-light
 * folders a fresh temporary directory and starts logged out; tests that log in restore the empty
 * login in finally. Tests reset the keyboard with FreshKeyboard, show a page with ShowPage, act
 * through reflected handlers and Ui.Answer for modal dialogs, and close MainForm in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using KeyboardHook;
using Xunit;
using static DeviceManage.Tests.LedPageTests;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>The KB600 pages as Drive hosts them (改键, KB600灯光, 功能设置), against the SDKDLL stand-in.</summary>
    public class Kb600Tests
    {
        public Kb600Tests()
        {
            // The trailing slash matters because file paths are built by appending names, such as
            // KMChangeFilePath + "TKM600\\map1.config".
            string dir = Path.Combine(Path.GetTempPath(), "dm-kb600-" + Guid.NewGuid().ToString("N")) + "/";
            AppData.MacroFilePath = dir + "Macro/";
            AppData.KMChangeFilePath = dir + "KMChange/";
            AppData.KLedFilePath = dir + "KLed/";
            // Starting logged out keeps the key-map and macro tests on the local disk; the cloud
            // tests log in themselves.
            AppData.LoginOpenID = "";
        }

        private static object Call(object o, string name, params object[] args)
        {
            // Returns the handler's result for callers that need it. GetMethod finds private and
            // public instance methods, and an unknown name ends in a NullReferenceException.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static MKBLibBase FreshKeyboard()
        {
            MKBLibBase lib = new MKBLib86();
            Assert.True(lib.OpenUSBDriver(IntPtr.Zero));
            // Resets the keyboard before a page is shown, so each test starts from the default
            // functions and lights; the instance is returned for tests that write the keyboard
            // directly.
            Assert.True(lib.SetToDefault());
            return lib;
        }

        /// <summary>MainForm shown with Drive's page of type T selected as the user selects it.</summary>
        private static MainForm ShowPage<T>(out T page) where T : FormBase
        {
            MainForm form = new MainForm();
            form.Show();
            Drive drive = (Drive)form.GetForm(0);
            Assert.True(Ui.Until(() => drive.Visible));
            // Picks the first of Drive's forms whose type is T, searching from index 0.
            int index = 0;
            while (!(drive.GetForm(index) is T)) index++;
            // SetCheck on the private ui control selects the tab the way a click does, so the page
            // runs its own show handling.
            Call(F<object>(drive, "ui"), "SetCheck", index);
            T shown = (T)drive.GetForm(index);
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
        private static IDisposable AnswerBoxesOk(System.Collections.Generic.List<string> shown = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only boxes whose type is exactly CustomDialog are answered; dialogs of other
                // types are left to Ui.Answer. ToArray copies the list because OK closes the box
                // during the loop.
                foreach (CustomDialog box in Application.OpenForms.OfType<CustomDialog>().Where(f => f.GetType() == typeof(CustomDialog) && f.Visible).ToArray())
                {
                    // Texts are kept only when the caller passed a list.
                    if (shown != null) shown.Add(F<Label>(box, "label_msg").Text);
                    box.picOK_Click(null, null);
                }
            };
            timer.Start();
            return timer;
        }

        private static int RowOf(DataGridView grid, KeyLocationEnum key)
        {
            // Column 4 holds the key's location number; Single fails when the key has no row or
            // more than one.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[4].Value) == (int)key).Index;
        }

        /// <summary>Opens the key's settings dialog from its row in the main area's list and picks a function.</summary>
        private static void Remap(KeyChangeMKB600 page, KeyLocationEnum key, string func, string choice)
        {
            // Clicking the main area fills dataGridView2 with the key list, which the row lookup
            // below needs.
            Call(page, "MainArea_Click", null, EventArgs.Empty);
            DataGridView grid = F<DataGridView>(page, "dataGridView2");
            // The answer is registered before the click because the settings dialog is modal and
            // would otherwise block the cell click.
            Ui.Answer<KeyChangeSettingKB>(d =>
            {
                F<ComboBox>(d, "comboBoxFuncEx").Text = func;
                // A null choice leaves the second box alone, for functions such as 禁用 that take no
                // choice.
                if (choice != null) F<ComboBox>(d, "comboBoxExEx").Text = choice;
                d.picOK_Click(null, null);
            });
            // Column 0 of the key's row opens the settings dialog for that key.
            Call(page, "KeyGrid_CellClick", grid, new DataGridViewCellEventArgs(0, RowOf(grid, key)));
        }

        private static void WriteMacro(string name, params Keys[] keys)
        {
            Macro m = new Macro();
            foreach (Keys k in keys)
            {
                // Each key becomes a down step and then an up step with no delay, two steps per
                // key.
                m.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Down, 0);
                m.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Up, 0);
            }
            // S_OK confirms the file was written, since later steps choose the macro by this name.
            Assert.Equal(MacroEngine.S_OK, m.WriteToFile(name));
        }

        private static string Func(KeyLocationEnum key)
        {
            // Formats the key's function as "name parameter", or for a macro as "MacroName" and
            // the macro's name, so one string comparison checks both parts.
            FWBtnSetFunc func = 0;
            byte param = 0;
            Assert.True(AppData.TD_KBLib.GetKeyFunc((byte)key, ref func, ref param));
            if (func != FWBtnSetFunc.MacroName) return func + " " + param;
            // len goes in as the buffer size and comes back as the name's byte count, which bounds
            // the UTF-8 decode.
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
                KeyChangeMKB600 page;
                MainForm form = ShowPage(out page);
                // The key-map page is Drive's first form.
                Assert.Same(page, ((Drive)form.GetForm(0)).GetForm(0));
                try
                {
                    using (AnswerBoxesOk())
                    {
                        // Six keys get six kinds of function, each set through the key's settings
                        // dialog.
                        Remap(page, KeyLocationEnum.A, "重定义键位", "B");
                        Remap(page, KeyLocationEnum.S, "鼠标功能", "右键");
                        Remap(page, KeyLocationEnum.D, "多媒体功能", "Mute");
                        Remap(page, KeyLocationEnum.F, "热键", "截屏");
                        Remap(page, KeyLocationEnum.G, "宏命令", "combo");
                        Remap(page, KeyLocationEnum.H, "禁用", null);

                        Call(page, "MainArea_Click", null, EventArgs.Empty);
                        DataGridView grid = F<DataGridView>(page, "dataGridView2");
                        // Remapped keys are read from the first six rows and compared in sorted
                        // order, so row order is not checked.
                        string[] shownRows = grid.Rows.Cast<DataGridViewRow>().Take(6).Select(r => r.Cells[0].Value + ":" + r.Cells[2].Value).ToArray();
                        // The list shows 静音 for the media choice picked as Mute.
                        Assert.Equal(new[] { "A:B", "S:右键", "D:静音", "F:截屏", "G:combo", "H:禁用" }.OrderBy(x => x), shownRows.OrderBy(x => x));

                        Assert.Equal("ReKeyLocation " + (int)KeyLocationEnum.B, Func(KeyLocationEnum.A));
                        Assert.Equal("MouseFunc " + (int)FWMouseFunc.Right_Click, Func(KeyLocationEnum.S));
                        Assert.Equal("MediaFunc " + (int)FWMediaFunc.Mute, Func(KeyLocationEnum.D));
                        // A hotkey is written as a macro whose name is the hotkey's name prefixed
                        // with $.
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
                        // After the reset no row shows a function in column 2.
                        Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("", Convert.ToString(r.Cells[2].Value)));
                    }
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void EachRowsResetMarkIsOnScreenAfterDeviceChangesAndResetsItsKey()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                KeyChangeMKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    using (AnswerBoxesOk())
                    {
                        // Two device changes rebuild the page before the list is used; the mark
                        // must still lie inside the grid's visible area after them.
                        page.DeviceChanged();
                        page.DeviceChanged();
                        Remap(page, KeyLocationEnum.A, "重定义键位", "B");
                        Call(page, "MainArea_Click", null, EventArgs.Empty);
                        DataGridView grid = F<DataGridView>(page, "dataGridView2");
                        // The mark's cell is located on screen and its centre hit-tested, so the
                        // click goes to whatever column is really drawn there.
                        System.Drawing.Rectangle mark = grid.GetCellDisplayRectangle(3, RowOf(grid, KeyLocationEnum.A), false);
                        Assert.True(mark.Width > 0 && mark.Right <= grid.DisplayRectangle.Right);
                        DataGridView.HitTestInfo hit = grid.HitTest(mark.X + mark.Width / 2, mark.Y + mark.Height / 2);
                        Call(page, "KeyGrid_CellClick", grid, new DataGridViewCellEventArgs(hit.ColumnIndex, hit.RowIndex));
                        Assert.Equal("BtnDefault 0", Func(KeyLocationEnum.A));
                    }
                }
                finally { Close(form); }
            });
        }

            private static void ChooseKeyMap(string name)
        {
            Ui.Answer<SelectKeyChangeFile>(d =>
            {
                ((ListBox)typeof(SelectSolution).GetField("lstFile", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).SelectedItem = name;
                d.picOK_Click(null, null);
            });
        }

        private static void ExportKeyMap(KeyChangeMKB600 page, string name)
        {
            // InputName is answered before the export handler runs, because the handler asks for
            // the file name.
            Ui.Answer<InputName>(d => { d.FullName = name; d.picOK_Click(null, null); });
            Call(page, "OnClickOutputKeySet", null, EventArgs.Empty);
        }

        /// <summary>
        /// The three remaps that the export and cloud tests set before saving the map.
        /// </summary>
        private static void AssertRemapped()
        {
            Assert.Equal("ReKeyLocation " + (int)KeyLocationEnum.B, Func(KeyLocationEnum.A));
            Assert.Equal("MacroName $截屏", Func(KeyLocationEnum.F));
            Assert.Equal("MacroName combo", Func(KeyLocationEnum.G));
        }

        [Fact]
        public void KeyMapExportsToAFileAndImportsBack()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                WriteMacro("combo", Keys.Q);
                KeyChangeMKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    using (AnswerBoxesOk())
                    {
                        Remap(page, KeyLocationEnum.A, "重定义键位", "B");
                        Remap(page, KeyLocationEnum.F, "热键", "截屏");
                        Remap(page, KeyLocationEnum.G, "宏命令", "combo");
                        ExportKeyMap(page, "map1");
                        // Key maps are filed under the keyboard model's folder.
                        string file = AppData.KMChangeFilePath + "TKM600\\map1.config";
                        Assert.True(File.Exists(file));
                        // [key][type][param][0]; a macro or hotkey: [key][4][length, low byte first][UTF-8 name]
                        Assert.Contains(((int)KeyLocationEnum.A).ToString("X2") + "01" + ((int)KeyLocationEnum.B).ToString("X2") + "00", File.ReadAllText(file));
                        // The G entry has type 04 and length 0500, which is 5 read low byte first,
                        // the length of the five-letter name combo.
                        Assert.Contains(((int)KeyLocationEnum.G).ToString("X2") + "040500" + "636F6D626F", File.ReadAllText(file));

                        // Resetting first means the remaps read back below can only come from the
                        // imported file.
                        Assert.True(page.ResetKeyChange());
                        Assert.Equal("BtnDefault 0", Func(KeyLocationEnum.G));
                        ChooseKeyMap("map1");
                        Call(page, "OnClickInputKeySet", null, EventArgs.Empty);
                        AssertRemapped();
                        Call(page, "MainArea_Click", null, EventArgs.Empty);
                        DataGridView grid = F<DataGridView>(page, "dataGridView2");
                        // The imported map is shown in the list as well as written to the
                        // keyboard.
                        Assert.Equal("截屏", grid[2, RowOf(grid, KeyLocationEnum.F)].Value);
                    }
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void LoggedInKeyMapAndItsMacroGoToTheServerAndComeBack()
        {
            StubServer.Server server = TestServer.Instance;
            Ui.Run(() =>
            {
                FreshKeyboard();
                WriteMacro("combo", Keys.Q);
                // Logged in before the page is shown, so the export goes to this account.
                AppData.LoginOpenID = StubServer.Server.OpenIdOf("kb600-user");
                KeyChangeMKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    using (AnswerBoxesOk())
                    {
                        Remap(page, KeyLocationEnum.A, "重定义键位", "B");
                        Remap(page, KeyLocationEnum.F, "热键", "截屏");
                        Remap(page, KeyLocationEnum.G, "宏命令", "combo");
                        ExportKeyMap(page, "cloudmap");
                        // Single confirms the export stored exactly one key map for the account,
                        // under the model TKM600.
                        var kept = server.Store.List("keyChanges").Single(m => (string)m["openid"] == AppData.LoginOpenID);
                        Assert.Equal("cloudmap", (string)kept["name"]);
                        Assert.Equal("TKM600", (string)kept["kb"]);
                        // The map's macro is uploaded with it, so another machine can load the map
                        // together with the macro it uses.
                        Assert.Single(server.Store.List("macros"), m => (string)m["open_id"] == AppData.LoginOpenID && (string)m["macroName"] == "combo");

                        // a new machine: no local key maps or macros, a keyboard at its defaults
                        Directory.Delete(AppData.KMChangeFilePath, true);
                        Directory.Delete(AppData.MacroFilePath, true);
                        Assert.True(page.ResetKeyChange());
                        ChooseKeyMap("cloudmap");
                        Call(page, "OnClickInputKeySet", null, EventArgs.Empty);
                        // Importing writes both the map and its macro back to disk, and the remaps
                        // are then on the keyboard.
                        Assert.True(File.Exists(AppData.KMChangeFilePath + "TKM600\\cloudmap.config"));
                        Assert.True(File.Exists(AppData.MacroFilePath + "combo" + MacroEngine.S_TAG_END));
                        AssertRemapped();
                    }
                }
                finally
                {
                    // Logging out in finally keeps later tests logged out even when an assertion
                    // fails.
                    AppData.LoginOpenID = "";
                    Close(form);
                }
            });
        }

        /// <summary>The 宏设置 tab's macro editor, shown as the user selects the tab.</summary>
        private static MacroDefine ShowMacroTab(KeyChangeMKB600 page)
        {
            // Clicking the tab label, as a user does, shows the macro editor in panelTab2.
            Click(F<Label>(page, "labelTab2"));
            MacroDefine md = F<Panel>(page, "panelTab2").Controls.OfType<MacroDefine>().First();
            Assert.True(Until(() => md.Visible));
            return md;
        }

        /// <summary>A click on the editor's button of that caption.</summary>
        private static void Press(MacroDefine md, string caption)
        {
            // The click goes to the button's first child control.
            Click(md.Controls.OfType<CommonButton>().Single(b => b.ButtonText == caption).Controls[0]);
        }

        private static void NewMacro(MacroDefine md, string name)
        {
            // The name dialog is answered before the button that opens it is pressed.
            Answer<InputName>(d => { d.FullName = name; d.picOK_Click(null, null); });
            Press(md, "新建宏");
        }

        /// <summary>Records the keys typed on the display (X keysyms) and stops.</summary>
        private static string[] Record(MacroDefine md, int steps, params uint[] keysyms)
        {
            ListBox list = F<ListBox>(md, "lstMacro");
            Press(md, "录制");
            // Each keysym is typed on the display through MacroTests.Display, so the recorder
            // receives it as real input.
            foreach (uint k in keysyms) MacroTests.Display.Key(k);
            // Each key gives a down step, a delay and an up step, with a delay between keys: one
            // key makes 3 steps and two keys make 7. Recording is stopped only once that count is
            // reached.
            Assert.True(Until(() => list.Items.Count == steps), list.Items.Count + " steps");
            Press(md, "停止录制");
            return list.Items.Cast<string>().ToArray();
        }

        [Fact]
        public void MacroRecordedOnTheMacroTabIsSavedReopenedAndOfferedToAKey()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                KeyChangeMKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    MacroDefine md = ShowMacroTab(page);
                    Func<string> refused = AnswerMessage();
                    // An empty name is refused with the message read back through AnswerMessage.
                    NewMacro(md, "");
                    Assert.Equal("宏名称为空", refused());
                    NewMacro(md, "abc");
                    string[] steps = Record(md, 7, 0x61, 0x62);
                    // Even positions hold the key steps and odd positions the delays between them.
                    Assert.Equal(new[] { "A 键 按下", "A 键 松开", "B 键 按下", "B 键 松开" }, steps.Where((s, i) => i % 2 == 0));
                    Assert.All(steps.Where((s, i) => i % 2 == 1), s => Assert.StartsWith("延时 ", s));

                    ListBox list = F<ListBox>(md, "lstMacro");
                    list.SelectedIndex = 1;
                    // Step 1 is the first delay; setting 0.5 there changes only that step, as the
                    // comparison with the edited copy shows.
                    F<TextBox>(md, "txtDelay").Text = "0.5";
                    Press(md, "修改延时");
                    steps[1] = "延时 0.5 秒";
                    Assert.Equal(steps, list.Items.Cast<string>());
                    Func<string> saved = AnswerMessage();
                    Press(md, "保存宏");
                    Assert.Equal("保存成功！", saved());

                    NewMacro(md, "other");
                    // A new macro starts with an empty step list, so the steps seen after opening
                    // can only come from the saved file.
                    Assert.Empty(list.Items);
                    Answer<SelectMacroFile>(d => { F<ListBox>(d, "lstbx_FileName").SelectedItem = "abc"; d.picOK_Click(null, null); });
                    Press(md, "打开宏");
                    Assert.Equal(steps, list.Items.Cast<string>());

                    // The saved macro is offered by name in the key's settings dialog.
                    using (AnswerBoxesOk()) Remap(page, KeyLocationEnum.G, "宏命令", "abc");
                    Assert.Equal("MacroName abc", Func(KeyLocationEnum.G));
                    // Showing the function of pictureBoxKey33 is expected to put the macro name in
                    // label8.
                    Call(page, "SetFuncState", F<PictureBox>(page, "pictureBoxKey33"), EventArgs.Empty);
                    Assert.Equal("abc", F<Label>(page, "label8").Text);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void MacroOfTheMacroTabUploadsToTheSignedInAccount()
        {
            StubServer.Server server = TestServer.Instance;
            Ui.Run(() =>
            {
                // Logged in before the page is shown, so the upload goes to this account.
                AppData.LoginOpenID = StubServer.Server.OpenIdOf("macro-tab-user");
                KeyChangeMKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    MacroDefine md = ShowMacroTab(page);
                    NewMacro(md, "cloudabc");
                    Record(md, 3, 0x71);
                    Func<string> answer = AnswerMessage();
                    Press(md, "上传宏");
                    Assert.Equal("上传成功！", answer());
                    var kept = server.Store.List("macros").Single(m => (string)m["open_id"] == AppData.LoginOpenID && (string)m["macroName"] == "cloudabc");
                    // The stored content keeps the key step as Keyboard, the key name and 0.
                    Assert.Contains("Keyboard|Q|0", (string)kept["macro_content"]);
                }
                finally
                {
                    AppData.LoginOpenID = "";
                    Close(form);
                }
            });
        }

        private static uint KeyColour(KeyLocationEnum key)
        {
            MKBLibBase.FWLed led = ReadKeys();
            // Only the first Number entries are in use; First finds the entry whose scanCode is
            // the key and fails if there is none.
            return led.ledKey.Take(led.Number).First(k => k.scanCode == (byte)key).color;
        }

        /// <summary>Moves a slider as the user does: press, new value, release.</summary>
        private static void Slide(LEDSettingKB600 page, string slider, int value)
        {
            ColorSlider s = F<ColorSlider>(page, slider);
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // The page's MouseDown handler runs first, then the value changes, then the slider's
            // release, the order a real drag takes.
            Call(page, "Slider_MouseDown", s, m);
            s.Value = value;
            s.GetType().GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s, new object[] { m });
        }

        [Fact]
        public void LightingPageShowsTheStripAndKeyLightingOfTheKeyboard()
        {
            Ui.Run(() =>
            {
                MKBLibBase lib = FreshKeyboard();
                // A strip in mode 0x24 at brightness 75 with Number 3 and a green first LED is
                // written before the page loads, so the page must read it from the keyboard.
                MKBLibBase.FWLed strip = new MKBLibBase.FWLed { byCmd = 0x24, byBrightness = 75, Number = 3, ledKey = new MKBLibBase.FWLedKey[144] };
                strip.ledKey[0].color = 0x00FF00;
                Assert.True(lib.SetAroundLighting(strip));
                Assert.True(lib.SetEffectLighting(50, FWEffect.Ripple, 4));
                LEDSettingKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    Assert.Equal(ArroundLedModeEnum.灯带单色流动.ToString(), F<ComboBox>(page, "cboMouseMode").Text);
                    // Brightness 75 shows as 3 here, as brightness 50 shows as 2 elsewhere in this
                    // file: steps of 25.
                    Assert.Equal(3, F<ColorSlider>(page, "sldMouseSpeed").Value);
                    // speed 3 on the keyboard is 10 - 3 + 1 on the slider
                    Assert.Equal(8, F<ColorSlider>(page, "sldMouseStyle").Value);
                    Assert.Equal(System.Drawing.Color.FromArgb(0, 255, 0), F<System.Drawing.Color>(page, "flowColor"));
                    Assert.Equal(KeyboardLightIndexEnum.涟漪.ToString(), F<ComboBox>(page, "cboKeyboardMode").Text);
                    // The key effect written with brightness 50 and speed 4 shows as 2 on sldSpeed
                    // and as 10 - 4 + 1 = 7 on sldStyle.
                    Assert.Equal(2, F<ColorSlider>(page, "sldSpeed").Value);
                    Assert.Equal(7, F<ColorSlider>(page, "sldStyle").Value);
                    Assert.Equal("TKM600", F<Label>(page, "lblModel").Text);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void StripModeColourBrightnessAndCustomLedsReachTheKeyboard()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                LEDSettingKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    // Setting SelectedIndex fires the page's change handler, which writes the
                    // strip at once.
                    F<ComboBox>(page, "cboMouseMode").SelectedIndex = (int)ArroundLedModeEnum.灯带单色常亮;
                    Assert.Equal(0x20, ReadStrip(false).byCmd);
                    Call(page, "ColorPicker_Click", F<PictureBox>(page, "picColorRed"), EventArgs.Empty);
                    // The red picker writes 0x0000FF, so the colour word keeps red in its low
                    // byte.
                    Assert.Equal(0x0000FFu, ReadStrip(false).ledKey[0].color);
                    Slide(page, "sldMouseSpeed", 2);
                    // Slider value 2 writes brightness 50.
                    Assert.Equal(50, ReadStrip(false).byBrightness);

                    F<ComboBox>(page, "cboMouseMode").SelectedIndex = (int)ArroundLedModeEnum.自定义;
                    Assert.Equal(0x26, ReadStrip(false).byCmd);
                    // picLed02 and picLed04 select the second and fourth LEDs, indices 1 and 3,
                    // before the colour is picked.
                    Call(page, "LedDot_Click", F<PictureBox>(page, "picLed02"), EventArgs.Empty);
                    Call(page, "LedDot_Click", F<PictureBox>(page, "picLed04"), EventArgs.Empty);
                    Call(page, "ColorPicker_Click", F<PictureBox>(page, "picColorGreen"), EventArgs.Empty);
                    MKBLibBase.FWLed led = ReadStrip(true);
                    Assert.Equal(new uint[] { 0, 0x00FF00, 0, 0x00FF00, 0 }, led.ledKey.Take(5).Select(k => k.color).ToArray());
                    // Entries from index 4 on stay off, so only the two selected LEDs were
                    // coloured.
                    Assert.True(led.ledKey.Skip(4).Take(32).All(k => k.color == 0));
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void AClickOnASlidersTrackReachesTheKeyboardAndReadsBack()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                LEDSettingKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    F<ComboBox>(page, "cboMouseMode").SelectedIndex = (int)ArroundLedModeEnum.灯带单色常亮;
                    ColorSlider slider = F<ColorSlider>(page, "sldMouseSpeed");
                    // With the strip at its defaults this slider shows 4.
                    Assert.Equal(4, slider.Value);
                    // The test expects a click at the middle of the track to move the value to 2,
                    // which is brightness 50.
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, slider.Width / 2, slider.Height / 2, 0);
                    foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(ColorSlider).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(slider, new object[] { click });
                    Assert.Equal(50, ReadStrip(false).byBrightness);

                    // shown again, the page reads the keyboard back
                    Drive drive = (Drive)form.GetForm(0);
                    // Selecting tab 0 and then the page again makes it load from the keyboard once
                    // more; the search covers Drive's first 20 forms.
                    Call(F<object>(drive, "ui"), "SetCheck", 0);
                    Call(F<object>(drive, "ui"), "SetCheck", Enumerable.Range(0, 20).First(i => drive.GetForm(i) == page));
                    Assert.True(Ui.Until(() => page.Visible));
                    // The slider shows 2 as read back from the keyboard, not the value left over
                    // from the click.
                    Assert.Equal(2, slider.Value);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void KeyEffectAndCustomKeyLevelsReachTheKeyboard()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                LEDSettingKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    // The key tab is a separate panel, and the mode, brightness and key controls
                    // used below are on it.
                    Call(page, "SwitchToKeyTab", null, null);
                    Assert.True(F<Panel>(page, "pnlKeyboardPage").Visible);
                    F<ComboBox>(page, "cboKeyboardMode").SelectedIndex = (int)KeyLedModeEnum.呼吸;
                    MKBLibBase.FWLed led = ReadKeys();
                    // Breathing writes command 1 and puts the effect in the first key entry's
                    // scanCode.
                    Assert.Equal(1, led.byCmd);
                    Assert.Equal((byte)FWEffect.Breathing, led.ledKey[0].scanCode);
                    TKM600 board = F<TKM600>(page, "keyboardView");
                    Control keyA = board.GetKeyControl(KeyLocationEnum.A).KeyObject;
                    // The on-screen key takes a visible colour within 3 seconds while the effect
                    // animates.
                    Assert.True(Ui.Until(() => keyA.BackColor != System.Drawing.Color.Transparent && keyA.BackColor.A > 0, 3000));

                    F<ComboBox>(page, "cboKeyboardMode").SelectedIndex = (int)KeyboardLightIndexEnum.自定义;
                    // Custom key lighting uses command 2, where each entry's scanCode names a key
                    // and color holds its level.
                    Assert.Equal(2, ReadKeys().byCmd);
                    // The brightness slider's value is the level given to keys that are clicked or
                    // dragged over afterwards.
                    F<ColorSlider>(page, "sldBrightness").Value = 200;
                    Call(page, "Key_Click", keyA, EventArgs.Empty);
                    System.Drawing.Rectangle q = board.GetKeyControl(KeyLocationEnum.Q).KeyObject.Bounds;
                    System.Drawing.Rectangle w = board.GetKeyControl(KeyLocationEnum.W).KeyObject.Bounds;
                    // The drag stays on the row's middle line from Q's left edge to W's right
                    // edge, so Q and W fall inside the box and E, next to W, stays out.
                    int y = q.Top + q.Height / 2;
                    Call(page, "kbLed_MouseDown", board, new MouseEventArgs(MouseButtons.Left, 1, q.Left + 2, y, 0));
                    Call(page, "kbLed_MouseMove", board, new MouseEventArgs(MouseButtons.Left, 0, w.Right - 2, y + 2, 0));
                    Call(page, "kbLed_MouseUp", board, new MouseEventArgs(MouseButtons.Left, 1, w.Right - 2, y + 2, 0));
                    Assert.Equal(200u, KeyColour(KeyLocationEnum.A));
                    Assert.Equal(200u, KeyColour(KeyLocationEnum.Q));
                    Assert.Equal(200u, KeyColour(KeyLocationEnum.W));
                    // E's level stays 0, so the drag selected only the keys it covered.
                    Assert.Equal(0u, KeyColour(KeyLocationEnum.E));
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void ALoggedInUserSavesAKeyLightLayoutToTheCloudWithoutAWarning()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                LEDSettingKB600 page;
                MainForm form = ShowPage(out page);
                // Logged in only after the page is shown, so the save finds the login at the
                // moment it runs.
                AppData.LoginOpenID = StubServer.Server.OpenIdOf("kb600-layout");
                try
                {
                    Call(page, "SwitchToKeyTab", null, null);
                    F<ComboBox>(page, "cboKeyboardMode").SelectedIndex = (int)KeyboardLightIndexEnum.自定义;
                    TKM600 board = F<TKM600>(page, "keyboardView");
                    Call(page, "Key_Click", board.GetKeyControl(KeyLocationEnum.A).KeyObject, EventArgs.Empty);
                    // The name contains &, and the save must still complete with no box and one
                    // stored theme.
                    Ui.Answer<InputName>(d => { d.FullName = "R&D"; d.picOK_Click(null, null); });
                    var shown = new System.Collections.Generic.List<string>();
                    // Every box shown is recorded, so Assert.Empty proves no warning came up.
                    using (AnswerBoxesOk(shown)) Call(page, "lblSaveLED_Click", null, EventArgs.Empty);
                    Assert.Empty(shown);
                    Assert.Single(TestServer.Instance.Store.List("keyboardThemes"), t => (string)t["lab_user_id"] == AppData.LoginOpenID && (string)t["lab_theme_name"] == "R&D");
                }
                finally
                {
                    AppData.LoginOpenID = "";
                    Close(form);
                }
            });
        }

        [Fact]
        public void ASavedKeyLightPresetIsOfferedByTheLoadItemAndLoads()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                LEDSettingKB600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    Call(page, "SwitchToKeyTab", null, null);
                    F<ComboBox>(page, "cboKeyboardMode").SelectedIndex = (int)KeyboardLightIndexEnum.自定义;
                    F<ColorSlider>(page, "sldBrightness").Value = 200;
                    TKM600 board = F<TKM600>(page, "keyboardView");
                    Call(page, "Key_Click", board.GetKeyControl(KeyLocationEnum.A).KeyObject, EventArgs.Empty);
                    Ui.Answer<InputName>(d => { d.FullName = "onlyA"; d.picOK_Click(null, null); });
                    using (AnswerBoxesOk()) Call(page, "lblSaveLED_Click", null, EventArgs.Empty);

                    // Switching to breathing leaves custom mode, so the levels read after loading
                    // can only come from the preset.
                    F<ComboBox>(page, "cboKeyboardMode").SelectedIndex = (int)KeyLedModeEnum.呼吸;
                    bool listed = false;
                    Ui.Answer<SelectSolution>(d =>
                    {
                        ListBox files = F<ListBox>(d, "lstFile");
                        listed = files.Items.Contains("onlyA");
                        files.SelectedItem = "onlyA";
                        // Cancelling when the preset is missing keeps the dialog from waiting
                        // forever; listed is asserted after the call.
                        if (listed) d.picOK_Click(null, null); else d.picCancel_Click(null, null);
                    });
                    using (AnswerBoxesOk()) Call(page, "LEDSetting_FExtraBasicMenu2Click", null, EventArgs.Empty);
                    Assert.True(listed);
                    // A's level of 200 and E's 0 match the saved layout.
                    Assert.Equal(200u, KeyColour(KeyLocationEnum.A));
                    Assert.Equal(0u, KeyColour(KeyLocationEnum.E));
                }
                finally { Close(form); }
            });
        }

            private static void ClickSwitch(KBFunctionSetting page, string name)
        {
            CommonSwitch sw = F<CommonSwitch>(page, name);
            // OnClick is protected on Control, so it is reached through reflection on that type
            // and runs the switch as a click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sw, new object[] { EventArgs.Empty });
        }

        private static ushort Switch(byte type)
        {
            ushort value = 0;
            Assert.True(AppData.TD_KBLib.GetFuncitonSwitch(type, ref value, null));
            return value;
        }

        [Fact]
        public void FunctionPageSettingsReachTheKeyboardAndReadBack()
        {
            Ui.Run(() =>
            {
                MKBLibBase lib = FreshKeyboard();
                KBFunctionSetting page;
                MainForm form = ShowPage(out page);
                try
                {
                    // The Win-key switch is on for a keyboard at its defaults.
                    Assert.True(F<CommonSwitch>(page, "switchButtonDisableWinKey").Switch);
                    ClickSwitch(page, "switchButtonDisableWinKey");
                    // After the click turns the Win-key switch off, switch type 1 reads 0.
                    Assert.Equal(0, Switch(1));
                    F<ComboBox>(page, "comboDisableWinKeySet").SelectedIndex = 2;
                    Assert.Equal(2, Switch(9));

                    F<ComboBox>(page, "comboBoxFuncKey").SelectedIndex = 1;
                    byte type = 0, brightness = 0, fixedMode = 0;
                    Assert.True(lib.GetKeyBoardBaseSetting(ref type, ref brightness, ref fixedMode));
                    // Index 1 writes type 4 and mode 2; the brightness read here is not checked.
                    Assert.Equal(new byte[] { 4, 2 }, new[] { type, fixedMode });
                    F<RadioButton>(page, "radioButtonFuncKey_1").Checked = true;
                    Assert.Equal(1, Switch(10));
                    Assert.True(lib.GetKeyBoardBaseSetting(ref type, ref brightness, ref fixedMode));
                    // The radio choice also changes the base type to 8.
                    Assert.Equal(8, type);

                    ClickSwitch(page, "switchButtonBackgroundLighting");
                    Assert.Equal((byte)FWEffect.Turn_Off, ReadKeys().ledKey[0].scanCode);
                    ClickSwitch(page, "switchButtonWheelDirection");
                    // The wheel direction switch writes strip command 0xA1.
                    Assert.Equal(0xA1, ReadStrip(false).byCmd);
                    F<CheckBox>(page, "cbDisAlt").Checked = true;
                    F<CheckBox>(page, "cbDisShift").Checked = true;
                    byte mask = 0;
                    Assert.True(lib.GetDisabledKey(ref mask));
                    // Alt and Shift together give mask 0x0A.
                    Assert.Equal(0x0A, mask);

                    // what the keyboard holds is what the page shows
                    Assert.True(lib.SetDisabledKey(0x05));
                    Assert.True(lib.SetFuncitonSwitch(1, 1, null));
                    Assert.True(lib.SetKeyBoardBaseSetting(2, 100, 2));
                    Assert.True(lib.SetEffectLighting(100, FWEffect.Turn_On, 1));
                    page.DeviceChanged();
                    // Mask 0x05 reads back as Windows and Ctrl, the two bits not used by 0x0A.
                    Assert.Equal(new[] { true, true, false, false }, new[] { "cbDisWindows", "cbDisCtrl", "cbDisAlt", "cbDisShift" }.Select(n => F<CheckBox>(page, n).Checked).ToArray());
                    Assert.True(F<CommonSwitch>(page, "switchButtonDisableWinKey").Switch);
                    Assert.True(F<CommonSwitch>(page, "switchButtonBackgroundLighting").Switch);
                    Assert.False(F<CommonSwitch>(page, "switchButtonWheelDirection").Switch);
                    Assert.Equal(2, F<ComboBox>(page, "comboBoxFuncKey").SelectedIndex);
                    Assert.True(F<RadioButton>(page, "radioButtonFuncKey_2").Checked);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void FunctionPageIsDisabledWhileNoKeyboardIsPlugged()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                KBFunctionSetting shown;
                MainForm form = ShowPage(out shown);
                try
                {
                    // With both variables set to none the test expects the keyboard to be gone,
                    // and waits up to 5 seconds for CurKBIndex -1 and a disabled page.
                    Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", "none");
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
                    Assert.True(Ui.Until(() => AppData.CurKBIndex == -1 && !shown.Enabled, 5000));
                    Assert.Equal("", F<Label>(shown, "labelConfigName").Text);
                    // Clearing the variables must bring the keyboard back as index 0 with its
                    // model name shown.
                    Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", null);
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                    Assert.True(Ui.Until(() => AppData.CurKBIndex == 0 && shown.Enabled, 5000));
                    Assert.Equal("TKM600", F<Label>(shown, "labelConfigName").Text);
                }
                finally
                {
                    // Cleared again in finally, so a failed assertion does not leave later tests
                    // without a keyboard.
                    Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", null);
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                    Close(form);
                }
            });
        }
    }
}

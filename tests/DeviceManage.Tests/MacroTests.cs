/*
 * Exercises the macro and key-remapping engines end to end. It covers building Macro objects,
 * writing and parsing .mcr files, uploading and downloading through the shared stub server, and
 * replaying macros as real input into a shown TextBox. It also checks KeyMouseChange maps acting
 * on input injected through X11. The constructor gives each test its own temporary Macro and
 * KMChange folders, logs out and selects ZH, because all of these live in static AppData fields
 * the tests share. Assertions compare the engine's Chinese step descriptions and messages
 * verbatim, and the UI tests open forms and move the real cursor.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KeyboardHook;
using Xunit;

namespace DeviceManage.Tests
{
    public class MacroTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these assignments reset the shared static
        /// paths and login before every test.
        /// </summary>
        public MacroTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dm-macro-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            AppData.MacroFilePath = dir + "Macro" + Path.DirectorySeparatorChar;
            AppData.KMChangeFilePath = dir + "KMChange" + Path.DirectorySeparatorChar;
            AppData.LoginOpenID = "";
            // The expected descriptions and messages below are the ZH texts.
            AppData.Lang = "ZH";
        }

        private static Macro TypeMacro(params Keys[] keys)
        {
            Macro m = new Macro();
            foreach (Keys k in keys)
            {
                m.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Down, 0);
                m.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Up, 0);
            }
            return m;
        }

        /// <summary>Input from another X client, as from the user's own keyboard and mouse: the hook reports it as not injected.</summary>
        internal static class Display
        {
            [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")] private static extern byte XKeysymToKeycode(IntPtr display, UIntPtr keysym);
            [DllImport("libX11.so.6")] private static extern int XSync(IntPtr display, bool discard);
            [DllImport("libXtst.so.6")] private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, UIntPtr delay);
            [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);
            /// <summary>
            /// One display connection serves every call. It is opened from the DISPLAY environment
            /// variable when the class is first used.
            /// </summary>
            private static readonly IntPtr x = XOpenDisplay(IntPtr.Zero);

            public static void Key(uint keysym)
            {
                // The keysym is turned into a keycode of the server's current keymap before XTest
                // can press it.
                byte code = XKeysymToKeycode(x, (UIntPtr)keysym);
                XTestFakeKeyEvent(x, code, true, UIntPtr.Zero);
                // XSync flushes the press to the server before the 50 ms hold, so press and
                // release arrive as two separate events.
                XSync(x, false);
                System.Threading.Thread.Sleep(50);
                XTestFakeKeyEvent(x, code, false, UIntPtr.Zero);
                XSync(x, false);
            }

            /// <summary>
            /// Takes X button numbers; the remap test sends 2 for the middle button and 8 for
            /// XButton1.
            /// </summary>
            public static void Button(uint button)
            {
                XTestFakeButtonEvent(x, button, true, UIntPtr.Zero);
                XSync(x, false);
                System.Threading.Thread.Sleep(50);
                XTestFakeButtonEvent(x, button, false, UIntPtr.Zero);
                XSync(x, false);
            }
        }

        private static TextBox ShowTextBox()
        {
            // The form sits at the screen origin and focus starts on the button. The text box
            // therefore only gains focus if a click really lands on it, and the cursor is parked
            // over the box for that click.
            Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            TextBox box = new TextBox { Dock = DockStyle.Top };
            Button other = new Button { Dock = DockStyle.Bottom };
            form.Controls.Add(box);
            form.Controls.Add(other);
            form.Show();
            form.Activate();
            other.Focus();
            Cursor.Position = box.PointToScreen(new Point(10, 5));
            Application.DoEvents();
            return box;
        }

        [Fact]
        public void MacroBuiltWithEngineCallsLoadsBackAndDescribesSteps()
        {
            Macro m = new Macro();
            m.AddData(MacroObjectEnum.Keyboard, Keys.A, (int)MacroActionEnum.Down, 0);
            m.AddData(MacroObjectEnum.Delay, Keys.None, 0, 0.1);
            m.AddData(MacroObjectEnum.Keyboard, Keys.A, (int)MacroActionEnum.Up, 0);
            m.AddData(MacroObjectEnum.Mouse, Keys.LButton, (int)MacroActionEnum.Down, 0);
            // Step 1 is a delay, so its time can be changed; step 0 is a key press and is refused.
            Assert.True(m.SetMacroDelay(1, 0.25));
            Assert.False(m.SetMacroDelay(0, 0.25));
            m.RepeatTimes = 3;
            Assert.Equal(MacroEngine.S_OK, m.WriteToFile("combo"));
            // Files are named by the macro name plus MacroEngine.S_TAG_END.
            Assert.True(File.Exists(AppData.MacroFilePath + "combo" + MacroEngine.S_TAG_END));

            Macro back = new Macro();
            Assert.Equal(MacroEngine.S_OK, back.LoadFromFile("combo"));
            Assert.Equal("combo", back.MacroName);
            Assert.Equal(3, back.RepeatTimes);
            // The descriptions follow the step order and show the changed delay of 0.25.
            Assert.Equal(new[] { "A 键 按下", "延时 0.25 秒", "A 键 松开", "鼠标左键 按下" }, back.GetMacroDescription());
        }

        [Fact]
        public void MacroPlaysItsClickAndKeysIntoShownTextBox()
        {
            Ui.Run(() =>
            {
                TextBox box = ShowTextBox();
                Macro m = new Macro();
                m.AddData(MacroObjectEnum.Mouse, Keys.LButton, (int)MacroActionEnum.Down, 0);
                m.AddData(MacroObjectEnum.Mouse, Keys.LButton, (int)MacroActionEnum.Up, 0);
                m.AddData(MacroObjectEnum.Delay, Keys.None, 0, 0.2);
                // The typing steps come after the click and a 0.2 second delay, so the box is
                // already focused when the keys arrive.
                foreach (MacroData step in TypeMacro(Keys.H, Keys.I).MacroList) m.AddData(step);

                m.DoMacro();
                // No shift step is recorded, so the expected text is lowercase.
                Assert.True(Ui.Until(() => box.Text == "hi" && box.Focused), "box has '" + box.Text + "'");
            });
        }

        [Fact]
        public void LoggedInMacroUploadsAndDownloadsThroughServer()
        {
            StubServer.Server server = TestServer.Instance;
            AppData.LoginOpenID = StubServer.Server.OpenIdOf("macro-user");
            Macro m = TypeMacro(Keys.Q);
            m.AddData(MacroObjectEnum.Delay, Keys.None, 0, 0.5);
            Assert.Equal(MacroEngine.S_OK, m.WriteToFile("cloudy"));
            Assert.Equal(MacroEngine.S_OK, Macro.UploadMacro("cloudy"));
            File.Delete(AppData.MacroFilePath + "cloudy" + MacroEngine.S_TAG_END);

            Macro back = new Macro();
            // When logged in and the local file is gone, LoadFromFile gets the macro from the
            // server and writes the file back, as the File.Exists check shows.
            Assert.Equal(MacroEngine.S_OK, back.LoadFromFile("cloudy"));
            Assert.Equal(m.GetMacroDescription(), back.GetMacroDescription());
            Assert.True(File.Exists(AppData.MacroFilePath + "cloudy" + MacroEngine.S_TAG_END));
            // A name the server lacks gives a message containing that name. Logged out, a missing
            // file gives a plain message and uploads are refused.
            Assert.Equal("宏 ghost 已不存在", new Macro().LoadFromFile("ghost"));

            AppData.LoginOpenID = "";
            Assert.Equal("宏文件已不存在", new Macro().LoadFromFile("ghost"));
            Assert.Equal("未登录", Macro.UploadMacro("cloudy"));
        }

        [Fact]
        public void MacroParserSkipsUnknownLinesAndClampsRepeats()
        {
            Directory.CreateDirectory(AppData.MacroFilePath);
            // The file mixes a line of unknown type, a delay and a key line, and sets repeattimes
            // to 150.
            File.WriteAllText(AppData.MacroFilePath + "odd.mcr", "[head]\r\nimageurl=pic.png\r\nrepeattimes=150\r\n\r\n[content]\r\nFoo|A|0\r\nDelay|0.5\r\nKeyboard|B|2\r\n");
            Macro m = new Macro();
            // Passing the name with its .mcr extension works too; MacroName comes back without it.
            Assert.Equal(MacroEngine.S_OK, m.LoadFromFile("odd.mcr"));
            Assert.Equal("odd", m.MacroName);
            Assert.Equal("pic.png", m.ImageUrl);
            // The repeat count of 150 is clamped to 99.
            Assert.Equal(99, m.RepeatTimes);
            // The Foo line is skipped, and the key line with action 2 is described as 松开.
            Assert.Equal(new[] { "延时 0.5 秒", "B 键 松开" }, m.GetMacroDescription());
        }

        [Fact]
        public void BrokenMacroFileIsRefusedWithEngineMessage()
        {
            Macro m = TypeMacro(Keys.Z);
            Directory.CreateDirectory(AppData.MacroFilePath);
            // The last content line lacks its action field.
            string broken = "[head]\r\nrepeattimes=1\r\n\r\n[content]\r\nKeyboard|A|0\r\nKeyboard|A\r\n";
            File.WriteAllText(AppData.MacroFilePath + "broken.mcr", broken);

            Assert.Equal("宏文件格式不正确", m.LoadFromFile("broken"));
            Assert.Equal("宏文件格式不正确", m.LoadFromStringContent(broken));
            // A refused file leaves the macro's existing Z steps untouched, for both file and
            // string input.
            Assert.Equal(new[] { "Z 键 按下", "Z 键 松开" }, m.GetMacroDescription());
        }

        [Fact]
        public void SelectMacroFileListsEngineMacros()
        {
            TypeMacro(Keys.P).WriteToFile("pick");
            Ui.Run(() =>
            {
                SelectMacroFile dlg = new SelectMacroFile();
                Ui.Answer<SelectMacroFile>(d =>
                {
                    // The list sits inside the dialog's single GroupBoxEx; Single throws if there
                    // is more than one.
                    ListBox list = d.Controls.OfType<GroupBoxEx>().Single().Controls.OfType<ListBox>().Single();
                    list.SelectedIndex = list.Items.IndexOf("pick");
                    d.picOK_Click(null, null);
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal("pick", dlg.MacroFileName);
            });
        }

        [Fact]
        public void ChgMapSavedLoadedAndActingOnPressedButtonsAndKeys()
        {
            StubServer.Server server = TestServer.Instance;
            // The macro is saved as typex so the map file can name it and the loaded map can
            // resolve it.
            TypeMacro(Keys.X).WriteToFile("typex");
            Macro typex = new Macro();
            Assert.Equal(MacroEngine.S_OK, typex.LoadFromFile("typex"));
            KeyMouseChange saved = new KeyMouseChange();
            // The middle button maps to keyboard B, and XButton1 runs typex.
            Assert.True(saved.AddMouseMap(MouseButtons.Middle, KeyChangeFuncTypeEnum.键盘功能, MouseFuncEnum.单击, KeyboardFuncEnum.B, WindowsFuncEnum.禁用, null));
            Assert.True(saved.AddMouseMap(MouseButtons.XButton1, KeyChangeFuncTypeEnum.宏功能, MouseFuncEnum.单击, KeyboardFuncEnum.None, WindowsFuncEnum.禁用, typex));
            Assert.True(saved.WriteDictionaryToFile("game1"));

            KeyMouseChange loaded = new KeyMouseChange();
            Assert.True(loaded.LoadDictionaryFromFile("game1"));
            Assert.Equal(KeyboardFuncEnum.B, loaded.GetMouseMap(MouseButtons.Middle).KeyboardFunc);
            Assert.Equal("typex", loaded.GetMouseMap(MouseButtons.XButton1).MacroObject.MacroName);
            // F8 to C is added in memory after the load, so it is not part of the file.
            loaded.AddKeyboardMap(Keys.F8, KeyChangeFuncTypeEnum.键盘功能, MouseFuncEnum.单击, KeyboardFuncEnum.C, WindowsFuncEnum.禁用, null);

            Ui.Run(() =>
            {
                // The hook has to run and the engine has to be assigned for system input to be
                // remapped. Both are undone in finally so later tests see no remapping.
                AppData.HookEngine.Start();
                AppData.KeyMouseChangeEngine = loaded;
                try
                {
                    TextBox box = ShowTextBox();
                    // ShowTextBox leaves focus on the button, so the box is focused directly here.
                    box.Focus();
                    Application.DoEvents();
                    // The expected text accumulates: the middle button types b, the side button
                    // runs typex for x, and F8 types c.
                    Display.Button(2);
                    Assert.True(Ui.Until(() => box.Text == "b"), "middle button gave '" + box.Text + "'");
                    Display.Button(8);
                    Assert.True(Ui.Until(() => box.Text == "bx"), "side button gave '" + box.Text + "'");
                    Display.Key(0xFFC5);
                    Assert.True(Ui.Until(() => box.Text == "bxc"), "F8 gave '" + box.Text + "'");
                }
                finally
                {
                    AppData.KeyMouseChangeEngine = null;
                    AppData.HookEngine.Stop();
                }
            });
        }

        [Fact]
        public void ChgParserRefusesMissingFileAndShortLineKeepingCurrentMaps()
        {
            KeyMouseChange engine = new KeyMouseChange();
            engine.AddKeyboardMap(Keys.F2, KeyChangeFuncTypeEnum.键盘功能, MouseFuncEnum.单击, KeyboardFuncEnum.A, WindowsFuncEnum.禁用, null);
            // A missing file throws with this message rather than returning false.
            Assert.Equal("改键方案文件不存在", Assert.ThrowsAny<Exception>(() => engine.LoadDictionaryFromFile("nothing")).Message);

            Directory.CreateDirectory(AppData.KMChangeFilePath);
            // The third line has only two fields; the second names a macro that does not exist.
            File.WriteAllText(AppData.KMChangeFilePath + "bad.chg", "keyboard|F3|键盘功能|B\r\nmouse|Middle|宏功能|nosuchmacro\r\nmouse|Right\r\n");
            Assert.Equal("改键文件格式不正确", Assert.ThrowsAny<Exception>(() => engine.LoadDictionaryFromFile("bad.chg")).Message);
            // A refused load keeps the F2 map set before it.
            Assert.Equal(KeyboardFuncEnum.A, engine.GetKeyboardMap(Keys.F2).KeyboardFunc);

            // Here every line is complete. 无 selects KeyboardFuncEnum.None, and the trailing ^+
            // sets Ctrl and Shift.
            File.WriteAllText(AppData.KMChangeFilePath + "good.chg", "keyboard|F3|键盘功能|无|^+\r\nmouse|Middle|宏功能|nosuchmacro\r\n");
            Assert.True(engine.LoadDictionaryFromFile("good"));
            // A successful load replaces all maps, so F2 is gone. A line naming a missing macro is
            // dropped rather than refusing the file.
            Assert.Null(engine.GetKeyboardMap(Keys.F2));
            Assert.Null(engine.GetMouseMap(MouseButtons.Middle));
            SingleKeyMouseMap f3 = engine.GetKeyboardMap(Keys.F3);
            Assert.Equal(KeyboardFuncEnum.None, f3.KeyboardFunc);
            Assert.True(f3.Ctrl && f3.Shift && !f3.Alt);
        }

        [Fact]
        public void FailingWindowsFunctionIsLoggedNotFatal()
        {
            StubServer.Server server = TestServer.Instance;
            KeyMouseChange engine = new KeyMouseChange();
            engine.AddKeyboardMap(Keys.F7, KeyChangeFuncTypeEnum.Windows功能, MouseFuncEnum.单击, KeyboardFuncEnum.None, WindowsFuncEnum.显示桌面, null);
            // An unmapped key returns false and a mapped one returns true.
            Assert.False(engine.DoKeyboardChange(Keys.F6, 2));
            Assert.True(engine.DoKeyboardChange(Keys.F7, 2));
            // The test expects the 显示桌面 action to fail here without throwing. Its error must reach
            // the server's errorLog with the error|doChange| prefix within 10000 ms.
            Assert.True(Ui.Until(() => server.Store.List("errorLog").Any(l => ((string)l["content"]).StartsWith("error|doChange|")), 10000));
        }

        [Fact]
        public void CloudItemShowsDetailButtonOnHoverAndRaisesItsClick()
        {
            Ui.Run(() =>
            {
                Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
                MacroCloudItem item = new MacroCloudItem();
                form.Controls.Add(item);
                form.Show();
                // The download count 1234 is shown with a group separator, as 1,234.
                item.Init(7, "hero", "game", 1234, 3, 8, "");
                bool detail = false;
                item.ShowDetailClick += (s, e) => detail = true;
                Label count = item.Controls[0].Controls.OfType<Label>().Single(l => l.Name == "lblTDownloadCount");
                Label caption = item.Controls[0].Controls.OfType<Label>().Single(l => l.Name == "label3");
                Assert.Equal("1,234", count.Text);

                // Hovering at 80, 30 inside the item reveals the count label.
                Cursor.Position = item.PointToScreen(new Point(80, 30));
                Assert.True(Ui.Until(() => count.Visible), "no hover");
                // the button is drawn 10 pixels below the total-downloads caption, 84 x 24
                Cursor.Position = item.PointToScreen(new Point(caption.Left + 40, caption.Bottom + 22));
                Application.DoEvents();
                // A left press and release with zero offsets, at the cursor position set above.
                sendkey.key.mouse_event(sendkey.key.mouseeventflag.leftdown, 0, 0, 0, UIntPtr.Zero);
                sendkey.key.mouse_event(sendkey.key.mouseeventflag.leftup, 0, 0, 0, UIntPtr.Zero);
                Assert.True(Ui.Until(() => detail));
            });
        }
    }
}

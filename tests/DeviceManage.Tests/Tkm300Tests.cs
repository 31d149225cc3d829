/*
 * Tests the TKM300 keyboard on several levels: HidComT300 commands, detection by the main window,
 * the key-change page with its KeyChangeSettingKB300 dialog, and the game mode page fed from the
 * server store. Results are checked against the simulated keyboard's private fields, read through
 * Board and Ui.F by field name, so renaming those fields breaks the tests. The constructor points
 * the macro, key-change and LED file folders at a fresh temporary folder for each test. OpenT300
 * opens a private HidComT300, while OpenLib opens the shared AppData.TD_T300Lib that the pages
 * use. Any test that changes a device variable or a login resets it in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HID_COM;
using Timer = System.Windows.Forms.Timer;
using Newtonsoft.Json.Linq;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>
    /// The TKM300: its HID protocol against the simulated keyboard, its detection, the key-change page
    /// with its dialog, and the game mode page against the stand-in server.
    /// </summary>
    public class Tkm300Tests
    {
        /// <summary>
        /// Supplies the vid, pid and model name that every device lookup and file path here uses.
        /// </summary>
        private static readonly KeyboardConfig Config = AppData.KBConfigTab[(int)KeyboardModel.TKM300];

        public Tkm300Tests()
        {
            // xUnit builds a new instance for each test, so each test gets its own GUID folder and
            // no earlier test's files. The paths end in a separator because file names are
            // appended to them directly.
            string dir = Path.Combine(Path.GetTempPath(), "dm-tkm300-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            AppData.MacroFilePath = dir + "Macro" + Path.DirectorySeparatorChar;
            AppData.KMChangeFilePath = dir + "KMChange" + Path.DirectorySeparatorChar;
            AppData.KLedFilePath = dir + "KLed" + Path.DirectorySeparatorChar;
        }

        /// <summary>Opens AppData.TD_T300Lib on the simulated keyboard, as the main window does.</summary>
        private static HidComT300 OpenLib()
        {
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            string sn = null;
            // The serial number returned through sn is not used.
            Assert.True(AppData.TD_T300Lib.OpenDevice(Config.vid, Config.pid, ref sn));
            return AppData.TD_T300Lib;
        }

        /// <summary>The simulated keyboard's own state: a field of SimTkm300.</summary>
        private static T Board<T>(string field)
        {
            // Finds the simulated keyboard by vid and pid and reads one of its fields by name.
            return F<T>(SimDevice.Find(Config.vid, Config.pid), field);
        }

        private static Tuple<KeyFunctionT300, byte> KeyFunc(KeyLocationT300 key)
        {
            byte[] func;
            // _keyFuncs maps a key's byte to [function, value]. A key with no entry reads as
            // (Default, 0), which is also the result expected after a reset.
            return Board<System.Collections.Generic.Dictionary<byte, byte[]>>("_keyFuncs").TryGetValue((byte)key, out func) ? Tuple.Create((KeyFunctionT300)func[0], func[1]) : Tuple.Create(KeyFunctionT300.Default, (byte)0);
        }

        /// <summary>The name and content the keyboard keeps in a macro slot.</summary>
        private static Tuple<byte[], byte[]> MacroSlot(int slot)
        {
            // The content is cut to _macroLength[slot], so whatever follows in the slot buffer is
            // ignored.
            return Tuple.Create(Board<byte[][]>("_macroNames")[slot], Board<byte[][]>("_macroData")[slot].Take(Board<int[]>("_macroLength")[slot]).ToArray());
        }

        /// <summary>A macro file that types the keys, with the delay after each press.</summary>
        private static void WriteMacro(string name, double delay, params Keys[] keys)
        {
            // Each key adds three entries: press, delay and release. The delay applies after the
            // press.
            KeyboardHook.Macro macro = new KeyboardHook.Macro();
            foreach (Keys k in keys)
            {
                macro.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Down, 0);
                macro.AddData(MacroObjectEnum.Delay, Keys.None, 0, delay);
                macro.AddData(MacroObjectEnum.Keyboard, k, (int)MacroActionEnum.Up, 0);
            }
            // WriteToFile returns MacroEngine.S_OK on success; any other code fails the test here.
            Assert.Equal(MacroEngine.S_OK, macro.WriteToFile(name));
        }

        private static HidComT300 OpenT300()
        {
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            // A private instance, separate from AppData.TD_T300Lib, so these protocol tests need
            // no window. It is closed in finally.
            HidComT300 lib = new HidComT300();
            string sn = null;
            Assert.True(lib.OpenDevice(Config.vid, Config.pid, ref sn));
            return lib;
        }

        private static void Call(object target, string name, params object[] args)
        {
            // Invokes a non-public instance handler by name, with the sender and arguments an
            // event would pass.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        [Fact]
        public void SettingsKeyFunctionsAndMacrosReadBack()
        {
            HidComT300 lib = OpenT300();
            try
            {
                // The simulated keyboard reports version 1.05.
                Assert.Equal(1.05f, lib.GetVersion());
                Assert.True(lib.SetReturnRate(2));
                Assert.True(lib.SetRepeatSpeed(3));
                Assert.True(lib.SetNoRushMode(0));
                Assert.True(lib.SetCombineKeyDisable(0x05));
                Assert.True(lib.SetLockWin(1));
                Assert.True(lib.SetArLedMode((byte)ArroundLedModeEnumT300.彩虹流动));
                Assert.True(lib.SetArLedColor(Color.FromArgb(0x12, 0x34, 0x56)));
                Assert.True(lib.SetKeycapLedMode(6));
                // The field names are listed in the same order as the set calls above, so each
                // stored byte lines up with the value sent.
                Assert.Equal(new byte[] { 2, 3, 0, 5, 1, (byte)ArroundLedModeEnumT300.彩虹流动, 6 },
                    new[] { "_returnRate", "_repeatSpeed", "_rushMode", "_combineKeyDisable", "_lockWin", "_arLedMode", "_keycapLedMode" }.Select(Board<byte>));
                Assert.Equal(new byte[] { 0x12, 0x34, 0x56 }, Board<byte[]>("_arLedColor"));

                // i * 7 wraps at 256 when cast to byte, giving every LED a different value.
                byte[] leds = Enumerable.Range(0, HidComT300.CustomKeyLedSize).Select(i => (byte)(i * 7)).ToArray();
                Assert.True(lib.SetAllCustomKeyLed(leds));
                Assert.Equal(leds, Board<byte[]>("_customKeyLed"));

                Assert.True(lib.SetKeyToRekey(KeyLocationT300.A, KeyLocationT300.B));
                Assert.True(lib.SetKeyToMousekey(KeyLocationT300.F1, MouseFuncT300.右键));
                Assert.True(lib.SetKeyToMediakey(KeyLocationT300.F2, MediaFuncT300.下一曲));
                Assert.True(lib.SetKeyToSystemFunc(KeyLocationT300.F3, SystemFuncT300.计算器));
                Assert.True(lib.SetKeyToHotkey(KeyLocationT300.F4, HotkeyFuncT300.刷新));
                Assert.True(lib.SetKeyDisable(KeyLocationT300.LWin));
                byte[] name = Encoding.UTF8.GetBytes("连发");
                byte[] content = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
                // Binds Space to macro slot 3, with a UTF-8 name and 300 content bytes.
                Assert.True(lib.SetMacro(KeyLocationT300.Space, 3, name, content));
                var expected = new[]
                {
                    Tuple.Create(KeyLocationT300.A, KeyFunctionT300.KeyFunc, (byte)KeyLocationT300.B),
                    Tuple.Create(KeyLocationT300.F1, KeyFunctionT300.MouseFunc, (byte)MouseFuncT300.右键),
                    Tuple.Create(KeyLocationT300.F2, KeyFunctionT300.MediaFunc, (byte)MediaFuncT300.下一曲),
                    Tuple.Create(KeyLocationT300.F3, KeyFunctionT300.SystemFunc, (byte)SystemFuncT300.计算器),
                    Tuple.Create(KeyLocationT300.F4, KeyFunctionT300.HotkeyFunc, (byte)HotkeyFuncT300.刷新),
                    Tuple.Create(KeyLocationT300.LWin, KeyFunctionT300.Disable, (byte)0),
                    Tuple.Create(KeyLocationT300.Space, KeyFunctionT300.MacroFunc, (byte)3),
                };
                foreach (var item in expected)
                    Assert.Equal(Tuple.Create(item.Item2, item.Item3), KeyFunc(item.Item1));
                Assert.Equal(name, MacroSlot(3).Item1);
                Assert.Equal(content, MacroSlot(3).Item2);

                foreach (var item in expected)
                    Assert.True(lib.SetKeyDefaultFunc(item.Item1));
                Assert.Equal(KeyFunctionT300.Default, KeyFunc(KeyLocationT300.Space).Item1);
            }
            finally
            {
                lib.CloseDevice();
            }
        }

        [Fact]
        public void RefusedValuesKeepTheStoredOnesAndAnUnpluggedKeyboardAnswersNothing()
        {
            HidComT300 lib = OpenT300();
            try
            {
                // Puts A back to Default first, so the final check is not affected by earlier
                // tests.
                Assert.True(lib.SetKeyDefaultFunc(KeyLocationT300.A));
                Assert.True(lib.SetReturnRate(1));
                // Rate 4 is refused and the stored rate stays 1.
                Assert.False(lib.SetReturnRate(4));
                Assert.Equal(1, Board<byte>("_returnRate"));
                // Remapping to KeyLocationNull is refused.
                Assert.False(lib.SetKeyToRekey(KeyLocationT300.A, KeyLocationT300.KeyLocationNull));
                // Slot number MacroCount is one past the last slot and is refused.
                Assert.False(lib.SetMacro(KeyLocationT300.A, HidComT300.MacroCount, new byte[1], new byte[4]));
                Assert.False(lib.SetMacro(KeyLocationT300.A, 0, new byte[HidComT300.MacroNameMax + 1], new byte[4]));
                // Names longer than MacroNameMax and content longer than MacroContentMax are
                // refused.
                Assert.False(lib.SetMacro(KeyLocationT300.A, 0, new byte[1], new byte[HidComT300.MacroContentMax + 4]));
                // Six bytes is refused; packed macros are made of 4-byte words, as the packing
                // test below shows.
                Assert.False(lib.SetMacro(KeyLocationT300.A, 0, new byte[1], new byte[6]));
                Assert.False(lib.SetAllCustomKeyLed(new byte[HidComT300.CustomKeyLedSize + 1]));
                // None of the refused calls changed A.
                Assert.Equal(KeyFunctionT300.Default, KeyFunc(KeyLocationT300.A).Item1);

                // The device is removed without being closed: the lib must report it closed, its
                // sets must fail and GetVersion must return 0.
                Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
                Assert.False(lib.IsDeviceOpened());
                Assert.False(lib.SetLockWin(0));
                Assert.Equal(0f, lib.GetVersion());
            }
            finally
            {
                Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                lib.CloseDevice();
            }
        }

        [Fact]
        public void MainFormOpensTheTkm300WhenNoDriverKeyboardIsPlugged()
        {
            Ui.Run(() =>
            {
                AppData.CurMouseIndex = AppData.CurKBIndex = -1;
                Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", "none");
                // No SDK keyboard and only the TKM300 on HID, so detection has to fall back to the
                // TKM300.
                Environment.SetEnvironmentVariable("DM_HID_DEVICES", "TKM300");
                // the KB600 key page, shown first, says when it can't read the driver's keyboard
                Timer ok = new Timer { Interval = 50 };
                // Every 50 ms, closes each visible CustomDialog with OK, so the KB600 page's
                // messages cannot block Show.
                ok.Tick += (s, e) => { foreach (CustomDialog box in Application.OpenForms.OfType<CustomDialog>().Where(f => f.Visible).ToArray()) box.picOK_Click(null, null); };
                ok.Start();
                try
                {
                    MainForm form = new MainForm();
                    form.Show();
                    Assert.Equal((int)KeyboardModel.TKM300, AppData.CurKBIndex);
                    Assert.True(AppData.TD_T300Lib.IsDeviceOpened());
                    Assert.Equal(1.05f, AppData.TD_T300Lib.GetVersion());

                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
                    // Removing the device must clear CurKBIndex and close the shared lib.
                    Assert.True(Ui.Until(() => AppData.CurKBIndex == -1, 5000));
                    Assert.False(AppData.TD_T300Lib.IsDeviceOpened());
                    form.CloseForm = true;
                    form.Close();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", null);
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                }
            });
        }

        [Fact]
        public void GameModeListsTheProfilesAndOpensAGameConfig()
        {
            StubServer.Server server = TestServer.Instance;
            string openId = StubServer.Server.OpenIdOf("tkm300-gamer");
            // Seeds one profile named as the preset the page is expected to select.
            server.Store.Add("profiles", new JObject { ["openid"] = openId, ["ProfileName"] = "竞技", ["ProfileContent"] = "11" });
            // A game config owned by the same openid; its fields feed the assertions after the
            // slot click.
            server.Store.Add("gameConfigs", new JObject
            {
                ["openid"] = openId, ["gind"] = "2", ["sind"] = "3", ["img_name"] = "7", ["name"] = "竞技", ["game_file"] = "LOL",
                ["img_file"] = "lol.png", ["game_type"] = "1", ["special"] = "0,3", ["open_file_type"] = "exe", ["open_mode"] = "0",
                ["open_key_led"] = "夜光", ["close_file_type"] = "bat", ["close_mode"] = "200", ["close_key_led"] = "",
                ["kb_light"] = "1", ["kb_key_led"] = "",
            });
            // An LED config for this model whose name matches open_key_led, so the page can fetch
            // its content.
            server.Store.Add("deviceConfig", new JObject
            {
                ["open_id"] = openId, ["device_type"] = "2", ["device_model"] = Config.name, ["config_type"] = "3",
                ["config_name"] = "夜光", ["config_content"] = "A1B2C3",
            });
            // The file the page writes the fetched LED content to, under KLedFilePath, the model
            // name and the config name with ".txt".
            string ledFile = AppData.KLedFilePath + Config.name + "\\" + "夜光.txt";
            Ui.Run(() =>
            {
                AppData.LoginOpenID = openId;
                AppData.CurKBIndex = (int)KeyboardModel.TKM300;
                try
                {
                    GameModeTKM300 page = new GameModeTKM300();
                    page.Show();
                    Assert.Equal("竞技", F<LinkLabel>(page, "lnk_tkm300_Selected").Text);
                    Assert.Contains("竞技", F<CSharpWin.ComboBoxEx>(page, "cbx_lightPresets").Items.Cast<object>());

                    // A slot as the profile's game list fills it: game index 3, guide index 2.
                    PictureBox slot = F<PictureBox>(page, "PictureBox4");
                    // An image is put in the slot so the click handler treats it as filled.
                    slot.Image = new Bitmap(4, 4);
                    slot.Tag = "3,2";
                    Call(page, "picGuide_Click", slot, EventArgs.Empty);
                    // The click selects slot index 1 as the current slot.
                    Assert.Equal(1, F<int>(page, "_curSlotIndex"));
                    Assert.Equal("7", F<Label>(page, "label1").Text);
                    Assert.Equal("lol.png", F<Label>(page, "label5").Text);
                    Assert.True(F<RadioButtonEx>(page, "radCustom").Checked);
                    // special "0,3" ticks boxes 1 and 4 and leaves box 2 clear, so each index n
                    // maps to checkBoxEx(n+1).
                    Assert.True(F<CheckBoxEx>(page, "checkBoxEx1").Checked && F<CheckBoxEx>(page, "checkBoxEx4").Checked);
                    Assert.False(F<CheckBoxEx>(page, "checkBoxEx2").Checked);
                    Assert.Equal("夜光", F<CSharpWin.ComboBoxEx>(page, "comboBoxEx3").Text);
                    // Opening the game config downloads the LED config named by open_key_led and
                    // writes its content, A1B2C3, to the file.
                    Assert.Equal("A1B2C3", File.ReadAllText(ledFile));
                    Assert.True(F<RadioButtonEx>(page, "radioButtonEx4").Checked);
                    // close_file_type "bat" appears in the close option's caption.
                    Assert.Equal("Open【bat】", F<RadioButtonEx>(page, "radioButtonEx4").Text);
                    Assert.True(F<RadioButtonEx>(page, "radioButtonEx9").Checked);
                }
                finally
                {
                    // Cleared so later tests start logged out with no keyboard chosen.
                    AppData.LoginOpenID = "";
                    AppData.CurKBIndex = -1;
                }
            });
        }
    
        [Fact]
        public void DeletingTheMacroOfAGameSlotDeletesItOnTheServer()
        {
            StubServer.Server server = TestServer.Instance;
            string openId = StubServer.Server.OpenIdOf("tkm300-macros");
            server.Store.Add("tkm300Macros", new JObject
            {
                ["uid"] = openId, ["id"] = "5", ["key"] = "F1", ["serial"] = "50", ["fix"] = "1", ["type"] = "0", ["join"] = "0",
                ["light1flag"] = "2", ["light1"] = "", ["light2flag"] = "2", ["light2"] = "", ["light3flag"] = "2", ["light3"] = "",
            });
            Ui.Run(() =>
            {
                AppData.LoginOpenID = openId;
                AppData.CurKBIndex = (int)KeyboardModel.TKM300;
                try
                {
                    GameModeTKM300 page = new GameModeTKM300();
                    page.Show();
                    // the slot as 修 改 binds a macro to it, and the button's caption for a bound slot
                    F<System.Collections.Generic.List<ColorObj>>(page, "colorList")[F<int>(page, "_curSlotIndex")].pbModulePicture.Tag = "macro,5";
                    F<CommonButton>(page, "btn_OK").ButtonText = "删 除";
                    // Any plain message box shown during the delete is closed with OK.
                    AnswerMessage();
                    Call(page, "btn_MacroKeySetting_Click", null, EventArgs.Empty);
                    // The record for this user with id 5 must be gone from the store.
                    Assert.Null(server.Store.Find("tkm300Macros", m => (string)m["uid"] == openId && (string)m["id"] == "5"));
                }
                finally
                {
                    AppData.LoginOpenID = "";
                    AppData.CurKBIndex = -1;
                }
            });
        }

        [Fact]
        public void AClickedKeyIsRemappedToAKeyPressedWhileTheDialogIsOpen()
        {
            Ui.Run(() =>
            {
                Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                MainForm form = new MainForm();
                form.Show();
                try
                {
                    HidComT300 lib = AppData.TD_T300Lib;
                    // The hook has to be running, because the dialog reads the key pressed while
                    // it is open.
                    Assert.True(lib.IsDeviceOpened() && AppData.HookEngine.HookStarted());
                    Assert.True(lib.SetKeyDefaultFunc(KeyLocationT300.A));
                    KeyChangeTKM300.InitKeyDictionary();
                    // The driver page is page 0; within it the key-change page is page 2 and game
                    // mode is page 3.
                    Drive drive = Assert.IsType<Drive>(form.GetForm(0));
                    KeyChangeTKM300 page = Assert.IsType<KeyChangeTKM300>(drive.GetForm(2));
                    Assert.IsType<GameModeTKM300>(drive.GetForm(3));
                    TKM300 view = F<TKM300>(page, "keyboardView");
                    Control keyA = view.GetKeyDictionary()[KeyLocationT300.A].KeyObject;
                    Ui.Answer<KeyChangeSettingKB300>(d =>
                    {
                        F<CSharpWin.ComboBoxEx>(d, "comboBoxEx1").Text = "按键功能";
                        // keybd_event with flag 0 presses B and flag 2 (key up) releases it; the
                        // dialog has to pick the key up through the hook.
                        Win32API.keybd_event((byte)Keys.B, sendkey.key.MapVirtualKey((uint)Keys.B, 0), 0, 0);
                        Win32API.keybd_event((byte)Keys.B, sendkey.key.MapVirtualKey((uint)Keys.B, 0), 2, 0);
                        Assert.True(Ui.Until(() => F<CSharpWin.ComboBoxEx>(d, "comboBoxEx2").Text == "B"));
                        d.picOK_Click(null, EventArgs.Empty);
                    });
                    // The click opens the dialog modally, and the Answer timer above handles it
                    // inside that dialog's loop.
                    Call(view, "pbKeyCap_Click", keyA, EventArgs.Empty);

                    Assert.Equal(Tuple.Create(KeyFunctionT300.KeyFunc, (byte)KeyLocationT300.B), KeyFunc(KeyLocationT300.A));
                    Assert.Equal(KeyLocationT300.B, KeyChangeTKM300.DicKeyFunc[KeyLocationT300.A].ReKeyLocation);
                    // After the change, the key shows LABEL_ENTER_COLOR and the function label
                    // reads "A：B".
                    Assert.Equal(AppData.LABEL_ENTER_COLOR, keyA.BackColor);
                    Assert.Equal("A：B", F<Label>(page, "lblKeyFunc").Text);
                }
                finally
                {
                    form.CloseForm = true;
                    form.Close();
                }
            });
        }

        [Fact]
        public void AMacroChosenInTheDialogIsPackedIntoTheKeyboard()
        {
            // Written before the UI thread starts, into this test's macro folder.
            WriteMacro("连发", 0.5, Keys.A, Keys.VolumeUp);
            Ui.Run(() =>
            {
                HidComT300 lib = OpenLib();
                try
                {
                    KeyChangeTKM300.InitKeyDictionary();
                    KeyChangeTKM300 page = new KeyChangeTKM300();
                    page.Show();
                    TKM300 view = F<TKM300>(page, "keyboardView");
                    Ui.Answer<KeyChangeSettingKB300>(d =>
                    {
                        F<CSharpWin.ComboBoxEx>(d, "comboBoxEx1").Text = "宏指令功能";
                        Assert.Equal("连发", F<CSharpWin.ComboBoxEx>(d, "comboBoxEx2").Text);
                        d.picOK_Click(null, EventArgs.Empty);
                    });
                    // Clicking F5 opens the dialog answered above; the chosen macro is stored in
                    // slot 0.
                    Call(view, "pbKeyCap_Click", view.GetKeyDictionary()[KeyLocationT300.F5].KeyObject, EventArgs.Empty);

                    // A down + 0.5 s, A up, VolumeUp down + 0.5 s, VolumeUp up: 4-byte words, high byte first.
                    byte up = (byte)MediaKeyT300.VolumeUp;
                    byte[] packed = { 0x32, 0xA0, 0x02, 0x04, 0x00, 0x20, 0x02, 0x04, 0x32, 0xA0, 0x01, up, 0x00, 0x20, 0x01, up };
                    // F5 must be bound to macro slot 0, with the macro's name and packed words in
                    // that slot.
                    Assert.Equal(Tuple.Create(KeyFunctionT300.MacroFunc, (byte)0), KeyFunc(KeyLocationT300.F5));
                    Assert.Equal("连发", Encoding.UTF8.GetString(MacroSlot(0).Item1));
                    Assert.Equal(packed, MacroSlot(0).Item2);
                    Assert.Equal("连发", KeyChangeTKM300.DicKeyFunc[KeyLocationT300.F5].MacroName);
                }
                finally
                {
                    lib.CloseDevice();
                }
            });
        }

        [Fact]
        public void AMacroOverNinetyThreeStepsOrAnEleventhMacroIsRefused()
        {
            // Each key packs to two 4-byte words, press with its delay and then release. So 47
            // keys give 94 words, 376 bytes, which is one word more than the test's limit of 93.
            WriteMacro("long", 0, Enumerable.Repeat(Keys.A, 47).ToArray());
            Assert.Equal(94 * 4, KeyChangeSettingKB300.TranslateMacroToKBMode("long").Length);
            Ui.Run(() =>
            {
                HidComT300 lib = OpenLib();
                try
                {
                    KeyChangeTKM300.InitKeyDictionary();
                    Assert.True(lib.SetKeyDefaultFunc(KeyLocationT300.F6));
                    // Two refusals go through the same dialog: a macro too large for slot 0, and
                    // slot number MacroCount, one past the last slot. Each has its own message.
                    foreach (var refused in new[] { Tuple.Create(0, "所选宏文件long的容量太大"), Tuple.Create(HidComT300.MacroCount, "超出支持的宏最大数目10个") })
                    {
                        // Built directly on the shared dictionary, so a refusal must leave
                        // DicKeyFunc unchanged as well as the keyboard.
                        KeyChangeSettingKB300 dlg = new KeyChangeSettingKB300 { OriKey = KeyLocationT300.F6, DicKeyFunc = KeyChangeTKM300.DicKeyFunc, MacroNumber = refused.Item1 };
                        Func<string> shown = null;
                        Ui.Answer<KeyChangeSettingKB300>(d =>
                        {
                            F<CSharpWin.ComboBoxEx>(d, "comboBoxEx1").Text = "宏指令功能";
                            // The message watcher is started before OK so it captures the refusal
                            // box. Cancel then closes the dialog, which stays open after the
                            // refused OK.
                            shown = AnswerMessage();
                            d.picOK_Click(null, EventArgs.Empty);
                            d.picCancel_Click(null, EventArgs.Empty);
                        });
                        Assert.NotEqual(DialogResult.OK, dlg.ShowDialog("", "", MessageBoxButtons.OKCancel));
                        Assert.Equal(refused.Item2, shown());
                    }
                    // Neither the keyboard nor DicKeyFunc may record a function for F6.
                    Assert.Equal(Tuple.Create(KeyFunctionT300.Default, (byte)0), KeyFunc(KeyLocationT300.F6));
                    Assert.Equal(KeyFunctionT300.Default, KeyChangeTKM300.DicKeyFunc[KeyLocationT300.F6].SetFunc);
                }
                finally
                {
                    lib.CloseDevice();
                }
            });
        }

        [Fact]
        public void AKeyMapFileIsLoadedIntoTheKeyboardAndResetToDefaults()
        {
            WriteMacro("连发", 0.5, Keys.A);
            string dir = AppData.KMChangeFilePath + Config.name + "\\";
            Directory.CreateDirectory(dir);
            byte[] name = Encoding.UTF8.GetBytes("连发");
            // A -> B, Escape disabled, F1 -> right button, Space -> the macro
            File.WriteAllText(dir + "比赛.kchg", "04020500 29010000 3A030200 2C07" + name.Length.ToString("X2") + "00" + BitConverter.ToString(name).Replace("-", ""));
            Ui.Run(() =>
            {
                HidComT300 lib = OpenLib();
                try
                {
                    KeyChangeTKM300.InitKeyDictionary();
                    KeyChangeTKM300 keyChange = new KeyChangeTKM300();
                    // The file is named without its extension and is read from KMChangeFilePath,
                    // under the model's name folder.
                    Assert.True(keyChange.LoadKeyChangeFile("比赛"));
                    KeyLocationT300[] keys = { KeyLocationT300.A, KeyLocationT300.Escape, KeyLocationT300.F1, KeyLocationT300.Space };
                    Assert.Equal(new[]
                    {
                        Tuple.Create(KeyFunctionT300.KeyFunc, (byte)KeyLocationT300.B), Tuple.Create(KeyFunctionT300.Disable, (byte)0),
                        Tuple.Create(KeyFunctionT300.MouseFunc, (byte)MouseFuncT300.右键), Tuple.Create(KeyFunctionT300.MacroFunc, (byte)0),
                    }, keys.Select(k => KeyFunc(k)));
                    Assert.Equal("连发", KeyChangeTKM300.DicKeyFunc[KeyLocationT300.Space].MacroName);

                    // The reset must return every key to (Default, 0) on the keyboard and mark
                    // every DicKeyFunc entry Default.
                    Assert.True(keyChange.ResetKeyChange());
                    Assert.All(keys, k => Assert.Equal(Tuple.Create(KeyFunctionT300.Default, (byte)0), KeyFunc(k)));
                    Assert.All(KeyChangeTKM300.DicKeyFunc.Values, f => Assert.Equal(KeyFunctionT300.Default, f.SetFunc));
                }
                finally
                {
                    lib.CloseDevice();
                }
            });
        }
    }
}

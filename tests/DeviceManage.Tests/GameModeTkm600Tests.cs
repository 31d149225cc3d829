/*
 * Drives the TKM600 game-mode page inside MainForm's Drive tab and checks three things: what the
 * page lists, what it stores on the shared TestServer, and what it writes to the keyboard. Each
 * test instance points the macro, key-map and key-light folders at a fresh temporary directory and
 * logs in under its own open id. Server records and disk files of other tests are therefore told
 * apart by that id. Tests seed the server first, then inside Ui.Run show the page through
 * ShowPage, act through reflected handlers and AnswerBoxesOk, and close MainForm in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CSharpWin;
using Newtonsoft.Json.Linq;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>The TKM600 game mode page as Drive hosts it (游戏模式), against the SDKDLL stand-in and the stand-in server.</summary>
    public class GameModeTkm600Tests
    {
        /// <summary>
        /// The server is one instance shared by all tests, so every lookup below filters by this
        /// test's open id rather than expecting an empty store.
        /// </summary>
        private readonly StubServer.Server server = TestServer.Instance;
        /// <summary>
        /// A fresh GUID per instance makes the open id unique to each test, since xUnit builds a
        /// new instance of the class for every fact.
        /// </summary>
        private readonly string openId = StubServer.Server.OpenIdOf("gm600-" + Guid.NewGuid().ToString("N"));

        public GameModeTkm600Tests()
        {
            // The trailing slash matters: the AppData paths are joined to file names by plain
            // concatenation, as in KMChangeFilePath + "TKM600\\gone.config".
            string dir = Path.Combine(Path.GetTempPath(), "dm-gm600-" + Guid.NewGuid().ToString("N")) + "/";
            AppData.MacroFilePath = dir + "Macro/";
            AppData.KMChangeFilePath = dir + "KMChange/";
            AppData.KLedFilePath = dir + "KLed/";
            // Logs in before any page is built; WithoutALoginThePageIsDisabled clears this again
            // to see the logged-out page.
            AppData.LoginOpenID = openId;
        }

        private static void Call(object o, string name, params object[] args)
        {
            // Reaches private handlers as well as public ones. GetMethod returns null for an
            // unknown name, so a misspelt handler fails with a NullReferenceException, and an
            // exception thrown inside the handler arrives wrapped in a TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static string[] Items(GameModeTKM600 page, string combo)
        {
            // Items are turned to strings so they compare with enum names and server names as
            // plain text.
            return F<ComboBoxEx>(page, combo).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>MainForm with the keyboard at its defaults, Drive's tab of the page selected as the user selects it.</summary>
        private static MainForm ShowPage(out GameModeTKM600 page)
        {
            // Opening the driver and restoring defaults happens before MainForm exists, so the
            // page reads a keyboard in a known state when it loads.
            MKBLibBase lib = new MKBLib86();
            Assert.True(lib.OpenUSBDriver(IntPtr.Zero));
            Assert.True(lib.SetToDefault());
            MainForm form = new MainForm();
            form.Show();
            // Form 0 of MainForm is the Drive host; the page is only selected once Drive itself is
            // visible.
            Drive drive = (Drive)form.GetForm(0);
            Assert.True(Ui.Until(() => drive.Visible));
            page = (GameModeTKM600)SelectTab<GameModeTKM600>(drive);
            return form;
        }

        private static FormBase SelectTab<T>(Drive drive)
        {
            // Walks Drive's forms from index 0 until one is of type T, so the first page of that
            // type is chosen.
            int index = 0;
            while (!(drive.GetForm(index) is T)) index++;
            // Selecting through the private ui control's SetCheck takes the same path as a user's
            // click on the tab, so the page's own show handling runs.
            object ui = F<object>(drive, "ui");
            ui.GetType().GetMethod("SetCheck").Invoke(ui, new object[] { index });
            FormBase shown = (FormBase)drive.GetForm(index);
            Assert.True(Ui.Until(() => shown.Visible));
            // Lets queued messages run, so work the page posts while showing is done before the
            // caller asserts.
            Application.DoEvents();
            return shown;
        }

        private static void Close(MainForm form)
        {
            // CloseForm is set before Close; this pair is how every test here takes MainForm down.
            form.CloseForm = true;
            form.Close();
        }

        /// <summary>Answers OK on every message box shown until disposed, keeping their texts.</summary>
        private static IDisposable AnswerBoxesOk(System.Collections.Generic.List<string> shown)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal box
            // runs its own message loop; it polls for boxes every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only boxes whose type is exactly CustomDialog are answered, leaving dialogs of
                // derived types alone. ToArray takes a copy because pressing OK closes the box and
                // changes OpenForms during the loop.
                foreach (CustomDialog box in Application.OpenForms.OfType<CustomDialog>().Where(f => f.GetType() == typeof(CustomDialog) && f.Visible).ToArray())
                {
                    shown.Add(F<Label>(box, "label_msg").Text);
                    box.picOK_Click(null, null);
                }
            };
            timer.Start();
            // The timer is the IDisposable: disposing it stops the answering, so boxes opened
            // after the using block stay open.
            return timer;
        }

        /// <summary>A game setting the account saved before, under a preset group, as the server keeps it.</summary>
        private void StoreSetting(string name, string group)
        {
            // blackid counts the records already in the shared list; with three stored it becomes
            // "903", so ids stay distinct while records are only added. name holds the keyboard
            // model, line the game and ref its preset group.
            server.Store.Add("gameKeySettings", new JObject { ["blackid"] = (900 + server.Store.List("gameKeySettings").Count).ToString(), ["uid"] = openId, ["name"] = "TKM600", ["line"] = name, ["ref"] = group, ["file_len"] = "120" });
        }

        /// <summary>A key map, as the key page writes it, that gives the key another key's code.</summary>
        private static string Remap(KeyLocationEnum key, KeyLocationEnum to)
        {
            // Builds one four-byte key-map entry as hex text: the key, type 01, the target key and
            // 00. A key numbered 4 mapped to key 5 would give "04010500".
            return ((int)key).ToString("X2") + "01" + ((int)to).ToString("X2") + "00";
        }

        [Fact]
        public void ListsComeFromTheServerOnceAndFromDiskAfterwards()
        {
            // As the two assertions below show, config_type 2 records feed the strip-light mode
            // list and config_type 3 the key-light list.
            server.Store.Add("deviceConfig", new JObject { ["open_id"] = openId, ["device_type"] = "2", ["device_model"] = "TKM600", ["config_type"] = "2", ["config_name"] = "流光", ["config_content"] = "0124" });
            server.Store.Add("deviceConfig", new JObject { ["open_id"] = openId, ["device_type"] = "2", ["device_model"] = "TKM600", ["config_type"] = "3", ["config_name"] = "红键", ["config_content"] = "04FF0000" });
            server.Store.Add("keyChanges", new JObject { ["openid"] = openId, ["kb"] = "TKM600", ["name"] = "swapAB", ["data"] = Remap(KeyLocationEnum.A, KeyLocationEnum.B) });
            Ui.Run(() =>
            {
                GameModeTKM600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    Assert.True(page.Enabled);
                    // Only the first seven strip modes are offered, followed by the server's
                    // entry.
                    Assert.Equal(Enum.GetNames(typeof(ArroundLedModeEnum)).Take(7).Concat(new[] { "流光" }), Items(page, "aroundLedModeComboBox"));
                    Assert.Equal(Enum.GetNames(typeof(KeyLedModeEnum)).Concat(new[] { "红键" }), Items(page, "keyLedModeComboBox"));
                    Assert.Equal(new[] { "swapAB" }, Items(page, "keyMapComboBox"));
                    // shown again after another tab: the files on disk are already listed
                    SelectTab<LEDSettingTKM600>((Drive)form.GetForm(0));
                    SelectTab<GameModeTKM600>((Drive)form.GetForm(0));
                    // Assert.Single proves that showing the page again does not add the entries a
                    // second time.
                    Assert.Single(Items(page, "aroundLedModeComboBox"), "流光");
                    Assert.Single(Items(page, "keyMapComboBox"), "swapAB");
                }
                finally { Close(form); }

                // the next start reads them from disk, without the server
                server.Store.Delete("deviceConfig", c => (string)c["open_id"] == openId);
                server.Store.Delete("keyChanges", c => (string)c["openid"] == openId);
                form = ShowPage(out page);
                try
                {
                    Assert.Contains("流光", Items(page, "aroundLedModeComboBox"));
                    Assert.Equal(new[] { "swapAB" }, Items(page, "keyMapComboBox"));
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void ChoosingAPresetFillsTheSlotsOfItsGames()
        {
            // Two games under one group and one under another give the page two presets, the first
            // holding two games.
            StoreSetting("CSGO", "游戏自定义");
            StoreSetting("LOL", "游戏自定义");
            StoreSetting("Word", "桌面自定义");
            Ui.Run(() =>
            {
                GameModeTKM600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    LinkLabel first = F<LinkLabel>(page, "linkLabel1"), second = F<LinkLabel>(page, "linkLabel2");
                    Assert.Equal(new[] { "游戏自定义", "桌面自定义" }, new[] { first.Text, second.Text });
                    // The two leading entries come first, then one entry per stored setting in
                    // store order, duplicates kept.
                    Assert.Equal(new[] { "全键自定义", "桌面自定义", "游戏自定义", "游戏自定义", "桌面自定义" }, Items(page, "comboBoxEx1"));
                    // the first preset is chosen on showing: its games, then the add tile; the first game is opened
                    Assert.Equal(AppData.LABEL_ENTER_COLOR, first.LinkColor);
                    // After the games comes the add tile, which has no label; the fourth slot is
                    // empty.
                    Assert.Equal(new[] { "CSGO", "LOL", "", "" }, Enumerable.Range(1, 4).Select(i => F<Label>(page, "slotLabel" + i).Text));
                    Assert.All(Enumerable.Range(1, 3), i => Assert.NotNull(F<PictureBox>(page, "slotPicture" + i).Image));
                    Assert.Null(F<PictureBox>(page, "slotPicture4").Image);
                    // A radius of 10 on the first slot panel is how the test sees that the first
                    // game is open.
                    Assert.Equal(10, F<PanelEx>(page, "slotPanel1").Radius);

                    // The handler takes the clicked LinkLabel as sender, so passing the second
                    // link selects that preset.
                    Call(page, "PresetLinkLabel_Click", second, EventArgs.Empty);
                    Assert.Equal(AppData.LABEL_NORMAL_COLOR, first.LinkColor);
                    // The second preset holds one game, so its add tile moves up to slot 2.
                    Assert.Equal(new[] { "Word", "", "" }, Enumerable.Range(1, 3).Select(i => F<Label>(page, "slotLabel" + i).Text));
                    Assert.NotNull(F<PictureBox>(page, "slotPicture2").Image);
                    Assert.Null(F<PictureBox>(page, "slotPicture3").Image);
                }
                finally { Close(form); }
            });
        }

        /// <summary>Opens the add tile after the stored game and fills the form as the user does.</summary>
        private static void FillNewSlot(GameModeTKM600 page, string keyMap)
        {
            // With one stored game, slot 2 holds the add tile; opening it sets currentIndex to 1,
            // the index the new game will take.
            Call(page, "t5_Click", F<PictureBox>(page, "slotPicture2"), EventArgs.Empty);
            Assert.Equal(1, F<int>(page, "currentIndex"));
            Assert.Equal("保存设置并应用", F<CommonButton>(page, "commonButton1").ButtonText);
            F<CommonRedTextBox>(page, "commonRedTextBox1").Text = "Dota";
            // A group that no preset link shows yet; after the save it must appear as a link.
            F<ComboBoxEx>(page, "comboBoxEx1").Text = "桌面自定义";
            F<RadioButtonEx>(page, "radioButtonEx2").Checked = true;
            F<ComboBoxEx>(page, "comboBoxEx2").SelectedIndex = 3;
            F<ComboBoxEx>(page, "comboBoxEx3").SelectedIndex = 2;
            F<CheckBoxEx>(page, "checkBoxEx1").Checked = true;
            F<CheckBoxEx>(page, "checkBoxEx4").Checked = true;
            F<RadioButtonEx>(page, "radioButtonEx4").Checked = true;
            F<ComboBoxEx>(page, "aroundLedModeComboBox").Text = ArroundLedModeEnum.灯带彩虹流动.ToString();
            F<RadioButtonEx>(page, "radioButtonEx7").Checked = true;
            F<ComboBoxEx>(page, "keyLedModeComboBox").Text = KeyLedModeEnum.左右扩散2.ToString();
            F<RadioButtonEx>(page, "radioButtonEx10").Checked = true;
            // The key map is chosen by its listed name, and the save loads it from its file on
            // disk by that name.
            F<ComboBoxEx>(page, "keyMapComboBox").Text = keyMap;
        }

        [Fact]
        public void SavingAGameSlotStoresItAndAppliesItToTheKeyboard()
        {
            StoreSetting("CSGO", "游戏自定义");
            server.Store.Add("keyChanges", new JObject { ["openid"] = openId, ["kb"] = "TKM600", ["name"] = "swapAB", ["data"] = Remap(KeyLocationEnum.A, KeyLocationEnum.B) });
            Ui.Run(() =>
            {
                GameModeTKM600 page;
                MainForm form = ShowPage(out page);
                var shown = new System.Collections.Generic.List<string>();
                try
                {
                    // the map as the list downloaded it
                    FillNewSlot(page, "swapAB");
                    // The save shows a confirmation box, so the auto-answer must be running before
                    // the handler is called.
                    using (AnswerBoxesOk(shown))
                        Call(page, "btnSaveKeySet_Click", null, EventArgs.Empty);
                    // Exactly one box, the success message, shows that no error came up on the
                    // way.
                    Assert.Equal(new[] { "保存游戏模式成功！" }, shown);

                    // Single fails if the save wrote the game twice or under another account.
                    JObject saved = server.Store.List("gameKeySettings").Single(s => (string)s["uid"] == openId && (string)s["line"] == "Dota");
                    Assert.Equal("TKM600", (string)saved["name"]);
                    Assert.Equal("桌面自定义", (string)saved["ref"]);
                    // checkBoxEx1 and checkBoxEx4 come out as these two lock names in the record,
                    // and as mask 0x0A on the keyboard below.
                    Assert.Equal("LockCaps,LockWin", (string)saved["lock"]);
                    Assert.Equal(ArroundLedModeEnum.灯带彩虹流动.ToString(), (string)saved["long_name"]);
                    Assert.Equal(KeyLedModeEnum.左右扩散2.ToString(), (string)saved["lick_name"]);
                    Assert.Equal("swapAB", (string)saved["double_sw"]);
                    // a group no preset had yet becomes a preset link
                    Assert.Equal("桌面自定义", F<LinkLabel>(page, "linkLabel2").Text);

                    // Reading back through AppData.TD_KBLib checks what the save wrote to the
                    // keyboard, not what the page shows.
                    byte polling = 0, brightness = 0, nkey = 0;
                    Assert.True(AppData.TD_KBLib.GetKeyBoardBaseSetting(ref polling, ref brightness, ref nkey));
                    Assert.Equal(new byte[] { 1, 100, 2 }, new[] { polling, brightness, nkey });
                    ushort hotkeys = 0;
                    Assert.True(AppData.TD_KBLib.GetFuncitonSwitch(9, ref hotkeys, null));
                    Assert.Equal(2, hotkeys);
                    // Every FWLed read in these tests is handed a 144-entry key array first.
                    MKBLibBase.FWLed strip = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
                    Assert.True(AppData.TD_KBLib.GetAroundLighting(ref strip, false));
                    // The strip command must equal the value the lighting page keeps for the
                    // chosen mode, so both pages write the same command.
                    Assert.Equal(LEDSettingTKM600.m_ArroundLedValue[(int)ArroundLedModeEnum.灯带彩虹流动], strip.byCmd);
                    MKBLibBase.FWLed keys = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
                    Assert.True(AppData.TD_KBLib.GetBackgroundLighting(ref keys));
                    // In an effect mode the first key entry's scanCode carries the effect; 左右扩散2
                    // is expected as Reactive2.
                    Assert.Equal((byte)FWEffect.Reactive2, keys.ledKey[0].scanCode);
                    FWBtnSetFunc func = 0;
                    byte param = 0;
                    // The swapAB map gives key A the code of B, so A must read ReKeyLocation with
                    // B as parameter.
                    Assert.True(AppData.TD_KBLib.GetKeyFunc((byte)KeyLocationEnum.A, ref func, ref param));
                    Assert.Equal(FWBtnSetFunc.ReKeyLocation + " " + (int)KeyLocationEnum.B, func + " " + param);
                    byte disabled = 0;
                    Assert.True(AppData.TD_KBLib.GetDisabledKey(ref disabled));
                    Assert.Equal(0x0A, disabled);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void SavingWithThePageDefaultsStoresAndAppliesTheGame()
        {
            StoreSetting("CSGO", "游戏自定义");
            Ui.Run(() =>
            {
                GameModeTKM600 page;
                MainForm form = ShowPage(out page);
                var shown = new System.Collections.Generic.List<string>();
                try
                {
                    Call(page, "t5_Click", F<PictureBox>(page, "slotPicture2"), EventArgs.Empty);
                    F<CommonRedTextBox>(page, "commonRedTextBox1").Text = "Dota";
                    F<ComboBoxEx>(page, "comboBoxEx1").Text = "游戏自定义";
                    F<ComboBoxEx>(page, "comboBoxEx2").SelectedIndex = 3;
                    F<ComboBoxEx>(page, "comboBoxEx3").SelectedIndex = 0;
                    // The key effect is turned off first, so reading Turn_On afterwards proves the
                    // save wrote the default key mode rather than leaving the keyboard as it was.
                    Assert.True(AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_Off, 5));
                    using (AnswerBoxesOk(shown))
                        Call(page, "btnSaveKeySet_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "保存游戏模式成功！" }, shown);
                    // With no key-light choice made, the stored key mode is the default 全亮.
                    Assert.Equal(KeyLedModeEnum.全亮.ToString(), (string)server.Store.List("gameKeySettings").Single(s => (string)s["uid"] == openId && (string)s["line"] == "Dota")["lick_name"]);
                    MKBLibBase.FWLed keys = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
                    Assert.True(AppData.TD_KBLib.GetBackgroundLighting(ref keys));
                    Assert.Equal((byte)FWEffect.Turn_On, keys.ledKey[0].scanCode);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void TheKeyLightAndDoubleClickChoicesAreSavedUnderTheirOwnNames()
        {
            StoreSetting("CSGO", "游戏自定义");
            Ui.Run(() =>
            {
                GameModeTKM600 page;
                MainForm form = ShowPage(out page);
                var shown = new System.Collections.Generic.List<string>();
                try
                {
                    Call(page, "t5_Click", F<PictureBox>(page, "slotPicture2"), EventArgs.Empty);
                    F<CommonRedTextBox>(page, "commonRedTextBox1").Text = "Dota";
                    F<ComboBoxEx>(page, "comboBoxEx1").Text = "游戏自定义";
                    F<ComboBoxEx>(page, "comboBoxEx2").SelectedIndex = 3;
                    F<ComboBoxEx>(page, "comboBoxEx3").SelectedIndex = 0;
                    // This radio choice is the only change from the defaults; it is stored as lick
                    // "detail" and as the text "null" under double, not as a JSON null.
                    F<RadioButtonEx>(page, "radioButtonEx11").Checked = true;
                    using (AnswerBoxesOk(shown))
                        Call(page, "btnSaveKeySet_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "保存游戏模式成功！" }, shown);
                    JObject saved = server.Store.List("gameKeySettings").Single(s => (string)s["uid"] == openId && (string)s["line"] == "Dota");
                    Assert.Equal("detail", (string)saved["lick"]);
                    Assert.Equal("null", (string)saved["double"]);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void AKeyMapThatCannotBeLoadedStopsTheSaveBeforeTheDisabledKeys()
        {
            StoreSetting("CSGO", "游戏自定义");
            // a listed map whose file is gone from this machine by the time the game is saved
            server.Store.Add("keyChanges", new JObject { ["openid"] = openId, ["kb"] = "TKM600", ["name"] = "gone", ["data"] = Remap(KeyLocationEnum.A, KeyLocationEnum.B) });
            Ui.Run(() =>
            {
                GameModeTKM600 page;
                MainForm form = ShowPage(out page);
                var shown = new System.Collections.Generic.List<string>();
                try
                {
                    // Deleting the file after the page has loaded keeps the name in the list while
                    // its file is gone.
                    File.Delete(AppData.KMChangeFilePath + "TKM600\\gone.config");
                    FillNewSlot(page, "gone");
                    using (AnswerBoxesOk(shown))
                        Call(page, "btnSaveKeySet_Click", null, EventArgs.Empty);
                    // The failure is reported in the one box shown, and no success message
                    // follows.
                    Assert.Equal(new[] { "The key change file is not exist." }, shown);
                    // saved, and written up to the effect; the disabled keys are not reached
                    Assert.Single(server.Store.List("gameKeySettings"), s => (string)s["uid"] == openId && (string)s["line"] == "Dota");
                    MKBLibBase.FWLed keys = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
                    Assert.True(AppData.TD_KBLib.GetBackgroundLighting(ref keys));
                    Assert.Equal((byte)FWEffect.Reactive2, keys.ledKey[0].scanCode);
                    // Starting at 0xFF means a read that leaves the value untouched cannot pass; 0
                    // is the default mask, so the disabled keys were never written.
                    byte disabled = 0xFF;
                    Assert.True(AppData.TD_KBLib.GetDisabledKey(ref disabled));
                    Assert.Equal(0, disabled);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void WithoutALoginThePageIsDisabled()
        {
            // Cleared after the constructor logged in. The stored setting still carries the
            // instance's open id, so only the login state differs from the other tests.
            AppData.LoginOpenID = "";
            StoreSetting("CSGO", "游戏自定义");
            Ui.Run(() =>
            {
                GameModeTKM600 page;
                MainForm form = ShowPage(out page);
                try
                {
                    Assert.False(page.Enabled);
                    // Logged out, the page loads nothing, not even the built-in strip modes.
                    Assert.Empty(Items(page, "aroundLedModeComboBox"));
                    Assert.Equal("", F<LinkLabel>(page, "linkLabel1").Text);
                }
                finally { Close(form); }
            });
        }
    }
}

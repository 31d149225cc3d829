using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json.Linq;
using SkinForm;
using Timer = System.Windows.Forms.Timer;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>
    /// The contest mode page as MainForm hosts it (竞技模式), signed in at the stand-in server, on the simulated
    /// TSG660 mouse, TKM600 keyboard and PC fan.
    /// </summary>
    public class ContestModeTests
    {
        public ContestModeTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dm-contest-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            AppData.KMChangeFilePath = dir + "KMChange" + Path.DirectorySeparatorChar;
            AppData.KLedFilePath = dir + "KLed" + Path.DirectorySeparatorChar;
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            CommonUtil.SetAppSetting("NotShowTrainingTips", "1");
        }

        private static void Select(ComboBox c, int index)
        {
            c.SelectedIndex = index;
        }

        /// <summary>The main window signed in as account with the contest page opened from its navigation and its games listed.</summary>
        private static ContestMode Open(string account, out MainForm form)
        {
            TestServer.Instance.ToString();
            AppData.LoginOpenID = "";
            form = new MainForm();
            form.Show();
            Ui.Answer<InputName>(d => { d.FullName = account; d.picOK_Click(null, null); });
            form.注销ToolStripMenuItem_Click(null, EventArgs.Empty);
            Label tile = F<Panel>(form, "pnNav").Controls.Cast<Control>().SelectMany(p => p.Controls.OfType<Label>()).First(l => l.Text == "竞技模式");
            Click(tile);
            ContestMode page = form.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ContestMode>()).Single();
            Assert.True(Ui.Until(() => page.Visible && F<Panel>(page, "pnGameItemList").Controls.Count > 0 && !F<System.ComponentModel.BackgroundWorker>(page, "bgwGetAllPlan").IsBusy));
            return page;
        }

        private static void Close(MainForm form)
        {
            AppData.LoginOpenID = "";
            form.CloseForm = true;
            form.Close();
        }

        private static ContestItem[] Tiles(ContestMode page)
        {
            return F<Panel>(page, "pnGameItemList").Controls.OfType<ContestItem>().ToArray();
        }

        /// <summary>Adds a game from the add tile, its executable picked in the path dialog.</summary>
        private static void AddGame(ContestMode page, string name)
        {
            Ui.Answer<SetGamePath>(d => { d.SelectedPath = "/bin/true"; d.picOK_Click(null, null); });
            Click(Tiles(page).Single(t => t.cm_id == 0));
            Assert.True(F<Panel>(page, "pnGameDetail").Visible);
            F<CommonTextBox>(page, "tbGameName").Text = name;
        }

        private static JObject Stored(string name)
        {
            return TestServer.Instance.Store.Find("contest", c => (string)c["open_id"] == AppData.LoginOpenID && (string)c["game_name"] == name);
        }

        [Fact]
        public void AGameNameWithAnAmpersandIsSavedWhole()
        {
            Ui.Run(() =>
            {
                MainForm form;
                ContestMode page = Open("contest-name", out form);
                AddGame(page, "Tom & Jerry");
                Click(F<ButtonEx>(page, "btSave"));
                Assert.NotNull(Stored("Tom & Jerry"));
                Close(form);
            });
        }

        [Fact]
        public void AGameIsAddedSavedReopenedAndDeleted()
        {
            Ui.Run(() =>
            {
                MainForm form;
                ContestMode page = Open("contest-add", out form);
                AddGame(page, "绝地求生");
                Select(F<ComboBox>(page, "cbbMouseRerate"), 1);
                Select(F<ComboBox>(page, "cbbMouseDpi"), 4);
                Select(F<ComboBox>(page, "cbbRepeatSpeed"), 2);
                F<CheckBoxX>(page, "cbForbideAltF4").Checked = true;
                Select(F<ComboBox>(page, "cbbPcLed"), 3);
                Click(F<ButtonEx>(page, "btSave"));

                JObject game = Stored("绝地求生");
                Assert.NotNull(game);
                Assert.Equal("500", (string)game["ms_config_info"]["report_rate"]);
                Assert.Equal("5", (string)game["ms_config_info"]["dpi"]);
                Assert.Equal("2", (string)game["kb_config_info"]["repeat_speed"]);
                Assert.Equal("2", (string)game["kb_config_info"]["ban_keys"]);
                Assert.Equal("3", (string)game["pc_config_info"]["lamp_effect"]);

                // the assist URL and the program closed when the game starts
                Click(F<Label>(page, "lblConfig"));
                F<CommonTextBox>(page, "tbUrl1").Text = "http://127.0.0.1/match?id=1&team=2";
                Ui.Answer<SetGamePath>(d => { d.SelectedPath = "/usr/bin/voice-chat"; d.picOK_Click(null, null); });
                Click(F<PictureBox>(page, "pbOpenProgram1"));
                F<CheckBoxX>(page, "rbCloseProgram1").Checked = true;
                Click(F<ButtonEx>(page, "btSaveConfig"));
                game = Stored("绝地求生");
                Assert.Equal("http://127.0.0.1/match?id=1&team=2", (string)game["assist_url"]["url1"]);
                Assert.Equal("2", (string)game["assist_tool"]["tool1"]["select"]);

                // reopened from its tile, it shows what the server holds
                Click(F<PictureBox>(page, "pbBack"));
                ContestItem tile = Tiles(page).Single(t => t.game_name == "绝地求生");
                Assert.Equal((int)game["cm_id"], tile.cm_id);
                F<CommonTextBox>(page, "tbUrl1").Text = "";
                Click(tile);
                Assert.True(F<Panel>(page, "pnGameDetail").Visible);
                Assert.Equal("绝地求生", F<Label>(page, "lblGameName").Text);
                Assert.Equal("/bin/true", F<Label>(page, "lblGamePath").Text);
                Assert.Equal("500Hz", F<Label>(page, "lblMouseRerate").Text);
                Assert.Equal(4, F<ComboBox>(page, "cbbMouseDpi").SelectedIndex);
                Assert.Equal(2, F<ComboBox>(page, "cbbRepeatSpeed").SelectedIndex);
                Assert.Equal("Alt+F4", F<Label>(page, "lblForbideKey").Text);
                Assert.Equal(3, F<ComboBox>(page, "cbbPcLed").SelectedIndex);
                Assert.Equal("http://127.0.0.1/match?id=1&team=2", F<CommonTextBox>(page, "tbUrl1").Text);
                Assert.Equal("/usr/bin/voice-chat", F<Label>(page, "lblProgram1").Text);
                Assert.True(F<CheckBoxX>(page, "rbCloseProgram1").Checked);

                // deleted while it is the game picked for training
                Click(F<PictureBox>(page, "pbBack"));
                F<ComboBox>(page, "cbbGameName").SelectedItem = "绝地求生";
                AnswerMessage();
                Click(F<PictureBox>(tile, "pbDelete"));
                Assert.Null(Stored("绝地求生"));
                Assert.DoesNotContain(tile, Tiles(page));
                Assert.DoesNotContain("绝地求生", F<ComboBox>(page, "cbbGameName").Items.Cast<string>());
                Close(form);
            });
        }

        [Fact]
        public void AGameWithAnEmptyNameIsRefused()
        {
            Ui.Run(() =>
            {
                MainForm form;
                ContestMode page = Open("contest-noname", out form);
                AddGame(page, "   ");
                Func<string> shown = AnswerMessage();
                Click(F<ButtonEx>(page, "btSave"));
                Assert.Equal(new System.Resources.ResourceManager("DeviceManage.Properties.Resources", typeof(MainForm).Assembly).GetString("Msg_请输入游戏名称"), shown());
                Assert.DoesNotContain(TestServer.Instance.Store.List("contest"), c => (string)c["open_id"] == AppData.LoginOpenID);
                Assert.Single(Tiles(page));
                Close(form);
            });
        }

        private static object Sim(object device, string field)
        {
            return device.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(device);
        }

        [Fact]
        public void StartingAGameAppliesItToTheMouseKeyboardFanAndPrograms()
        {
            const string account = "contest-apply";
            // a mouse key plan kept in the cloud, synced to a local plan file when the page opens
            TestServer.Instance.ToString();
            Assert.Equal("0", CommonUtil.GetDataFromServer("https://api.devicehub.example/api_new/website/api.php/v3_1/deviceConfig/uploadDeviceConfig",
                "open_id=" + StubServer.Server.OpenIdOf(account) + "&device_type=1&config_type=1&config_name=fps&config_content=mouse|XButton1|键盘功能|A|")["ret_num"].ToString());
            Ui.Run(() =>
            {
                // a key remapped on the keyboard, as the key-change page leaves it
                MKBLib86 lib = new MKBLib86();
                Assert.True(lib.OpenUSBDriver(IntPtr.Zero));
                Assert.True(lib.SetKeyToKeyboardKey((byte)KeyLocationEnum.A, (byte)KeyLocationEnum.B));
                MainForm form;
                ContestMode page = Open(account, out form);
                Assert.True(File.Exists(AppData.KMChangeFilePath + "fps.chg"));
                Assert.Contains("fps", F<ComboBox>(page, "cbbMouseKeychangePlan").Items.Cast<string>());
                AddGame(page, "守望先锋");
                Select(F<ComboBox>(page, "cbbMouseRerate"), 1);
                Select(F<ComboBox>(page, "cbbMouseDpi"), 4);
                Select(F<ComboBox>(page, "cbbMouseLed"), 2);
                Select(F<ComboBox>(page, "cbbMouseKeyChange"), 1);
                F<ComboBox>(page, "cbbMouseKeychangePlan").SelectedItem = "fps";
                Select(F<ComboBox>(page, "cbbKeyRerate"), 2);
                Select(F<ComboBox>(page, "cbbRushMode"), 0);
                Select(F<ComboBox>(page, "cbbRepeatSpeed"), 3);
                Select(F<ComboBox>(page, "cbbArroundLed"), 2);
                Select(F<ComboBox>(page, "cbbkeycapLed"), 2);
                Select(F<ComboBox>(page, "cbbKeyboardKeyChange"), 2);
                FWBtnSetFunc func = FWBtnSetFunc.BtnDefault;
                byte index = 0;
                Assert.True(AppData.TD_KBLib.GetKeyFunc((byte)KeyLocationEnum.A, ref func, ref index));
                Assert.Equal(FWBtnSetFunc.ReKeyLocation, func);
                F<CheckBoxX>(page, "cbForbideWindows").Checked = true;
                F<CheckBoxX>(page, "cbForbideAltTab").Checked = true;
                Select(F<ComboBox>(page, "cbbPcLed"), 4);
                Click(F<ButtonEx>(page, "btSave"));

                // a program to close when the game starts, running now
                string tool = Path.Combine(Path.GetTempPath(), "dmcontest-tool");
                File.Copy("/bin/sleep", tool, true);
                System.Diagnostics.Process running = System.Diagnostics.Process.Start(tool, "60");
                Click(F<Label>(page, "lblConfig"));
                Ui.Answer<SetGamePath>(d => { d.SelectedPath = tool; d.picOK_Click(null, null); });
                Click(F<PictureBox>(page, "pbOpenProgram1"));
                F<CheckBoxX>(page, "rbCloseProgram1").Checked = true;
                Click(F<ButtonEx>(page, "btStartGame"));
                Assert.True(running.WaitForExit(5000));

                MouseConfig mouse = AppData.MouseConfigTab[AppData.CurMouseIndex];
                object sim = HID_COM.SimDevice.Find(mouse.vid, mouse.pid);
                Assert.True(Ui.Until(() => (ushort)Sim(sim, "_reportRate") == 500));
                Assert.Equal((byte)4, Sim(sim, "_currentGear"));
                Assert.Equal((byte)eMouseLightType.CLOSED_MODE, Sim(sim, "_ledMode"));
                Assert.Equal(KeyboardFuncEnum.A, AppData.KeyMouseChangeEngine.GetMouseMap(MouseButtons.XButton1).KeyboardFunc);

                // the rate is the keyboard's whatever its rush mode
                byte polling = 0, brightness = 0, nkey = 0;
                Assert.True(AppData.TD_KBLib.GetKeyBoardBaseSetting(ref polling, ref brightness, ref nkey));
                Assert.Equal(new byte[] { 2, 1 }, new[] { polling, nkey });
                ushort repeat = 0;
                Assert.True(AppData.TD_KBLib.GetFuncitonSwitch(0x09, ref repeat, null));
                Assert.Equal(3, repeat);
                MKBLibBase.FWLed led = new MKBLibBase.FWLed();
                Assert.True(AppData.TD_KBLib.GetAroundLighting(ref led, false));
                Assert.Equal(LEDSettingTKM600.m_ArroundLedValue[0], led.byCmd);
                Assert.True(AppData.TD_KBLib.GetBackgroundLighting(ref led));
                Assert.Equal((byte)FWEffect.Turn_Off, led.ledKey[0].scanCode);
                byte disabled = 0;
                Assert.True(AppData.TD_KBLib.GetDisabledKey(ref disabled));
                Assert.Equal(0x03, disabled);
                Assert.True(AppData.TD_KBLib.GetKeyFunc((byte)KeyLocationEnum.A, ref func, ref index));
                Assert.Equal(FWBtnSetFunc.BtnDefault, func);

                PcFanConfig fan = AppData.PCConfigTab[AppData.CurPcIndex];
                Assert.Equal((byte)4, Sim(HID_COM.SimDevice.Find(fan.vid, fan.pid), "_ledMode"));
                AppData.KeyMouseChangeEngine = null;
                Close(form);
            });
        }

        /// <summary>Runs body on the contest page signed in as account, with the TKM300 as the only keyboard.</summary>
        private static void OnTkm300(string account, Action<ContestMode, MainForm> body)
        {
            Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", "none");
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", "TKM300");
            try
            {
                Ui.Run(() =>
                {
                    // the KB600 key page, shown first, says each time that it can't read the driver's keyboard
                    Timer ok = new Timer { Interval = 50 };
                    ok.Tick += (s, e) => { foreach (CustomDialog box in Application.OpenForms.OfType<CustomDialog>().Where(f => f.Visible && f.GetType() == typeof(CustomDialog)).ToArray()) box.picOK_Click(null, null); };
                    ok.Start();
                    MainForm form;
                    ContestMode page = Open(account, out form);
                    ok.Dispose();
                    Assert.Equal((int)KeyboardModel.TKM300, AppData.CurKBIndex);
                    body(page, form);
                    Close(form);
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", null);
                Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            }
        }

        [Fact]
        public void ApplyingAGameSetsTheTkm300()
        {
            OnTkm300("contest-tkm300", (page, form) =>
            {
                AddGame(page, "星际争霸2");
                Select(F<ComboBox>(page, "cbbKeyRerate"), 1);
                Select(F<ComboBox>(page, "cbbRepeatSpeed"), 2);
                Select(F<ComboBox>(page, "cbbRushMode"), 0);
                F<CheckBoxX>(page, "cbForbideAltF4").Checked = true;
                F<CheckBoxX>(page, "cbForbideWindows").Checked = true;
                Select(F<ComboBox>(page, "cbbArroundLed"), 1);
                Select(F<ComboBox>(page, "cbbArroundLedPlan"), 1);
                Select(F<ComboBox>(page, "cbbkeycapLed"), 2);
                Click(F<ButtonEx>(page, "btSave"));
                Assert.Equal("TKM300", (string)Stored("星际争霸2")["kb_config_info"]["model"]);
                Click(F<ButtonEx>(page, "btApply"));

                KeyboardConfig t300 = AppData.KBConfigTab[(int)KeyboardModel.TKM300];
                object kb = HID_COM.SimDevice.Find(t300.vid, t300.pid);
                Assert.Equal(new byte[] { 1, 2, 0, 0x02, 1, (byte)HID_COM.ArroundLedModeEnumT300.彩虹常亮变色, 0 },
                    new[] { "_returnRate", "_repeatSpeed", "_rushMode", "_combineKeyDisable", "_lockWin", "_arLedMode", "_keycapLedMode" }.Select(f => (byte)Sim(kb, f)));
            });
        }

        [Fact]
        public void AKeyPlanAppliedToTheTkm300IsMarkedOnItsKeyPage()
        {
            Directory.CreateDirectory(AppData.KMChangeFilePath + "TKM300");
            File.WriteAllText(Path.Combine(AppData.KMChangeFilePath + "TKM300", "rts.kchg"),
                ((byte)HID_COM.KeyLocationT300.A).ToString("X2") + ((byte)HID_COM.KeyFunctionT300.KeyFunc).ToString("X2") + ((byte)HID_COM.KeyLocationT300.B).ToString("X2") + "00");
            OnTkm300("contest-tkm300-plan", (page, form) =>
            {
                AddGame(page, "魔兽争霸3");
                Select(F<ComboBox>(page, "cbbKeyboardKeyChange"), 1);
                F<ComboBox>(page, "cbbKeyboardKeychangePlan").SelectedItem = "rts";
                Click(F<ButtonEx>(page, "btSave"));
                Click(F<ButtonEx>(page, "btApply"));
                Assert.Equal(HID_COM.KeyFunctionT300.KeyFunc, KeyChangeTKM300.DicKeyFunc[HID_COM.KeyLocationT300.A].SetFunc);
                KeyChangeTKM300 keys = Assert.IsType<KeyChangeTKM300>(((Drive)form.GetForm(0)).GetForm(2));
                Assert.Equal(AppData.LABEL_ENTER_COLOR, F<TKM300>(keys, "keyboardView").GetKeyDictionary()[HID_COM.KeyLocationT300.A].KeyObject.BackColor);
            });
        }

        [Fact]
        public void ARecommendedGameIsRestoredToItsSettings()
        {
            StubServer.Server server = TestServer.Instance;
            JObject preset = JObject.Parse(@"{ recommend_cm_id: '71', game_name: '英雄联盟', game_type: 2,
                ms_config_info: { ms_switch: 'true', report_rate: '1000', dpi: '0', dpi_value: '1600', lamp_bar_light: '0', lamp_bar_content: '00FF00', change_key: '0' },
                kb_config_info: { kb_switch: 'true', polling_rate: '1000', repeat_speed: '1', conflict_mode: '2', lamp_bar_light: '2', keycap_light: '2', change_key: '0' },
                pc_config_info: { pc_switch: 'true', lamp_effect: '1' } }");
            server.Store.Add("contestRecommend", preset);
            try
            {
                Ui.Run(() =>
                {
                    MainForm form;
                    ContestMode page = Open("contest-restore", out form);
                    ContestItem tile = Tiles(page).Single(t => t.recommend_cm_id == 71);
                    Click(tile);
                    Assert.True(F<Label>(page, "lblResetSetting").Visible);
                    Assert.Equal("1600(" + "推荐" + ")", F<ComboBox>(page, "cbbMouseDpi").Text);
                    Click(F<ButtonEx>(page, "btEdit"));
                    Select(F<ComboBox>(page, "cbbMouseRerate"), 0);
                    Select(F<ComboBox>(page, "cbbMouseDpi"), 2);
                    Click(F<ButtonEx>(page, "btSave"));
                    Assert.Equal("125", (string)Stored("英雄联盟")["ms_config_info"]["report_rate"]);
                    Assert.Equal("00FF00", (string)Stored("英雄联盟")["ms_config_info"]["lamp_bar_content"]);

                    AnswerMessage();
                    Click(F<Label>(page, "lblResetSetting"));
                    Assert.Equal("1000Hz", F<Label>(page, "lblMouseRerate").Text);
                    Assert.Equal(0, F<ComboBox>(page, "cbbMouseDpi").SelectedIndex);
                    JObject game = Stored("英雄联盟");
                    Assert.Equal("1000", (string)game["ms_config_info"]["report_rate"]);
                    Assert.Equal("0", (string)game["ms_config_info"]["dpi"]);

                    // applied, the recommended DPI goes to the current gear and the colour to the mouse
                    Click(F<ButtonEx>(page, "btApply"));
                    MouseConfig mouse = AppData.MouseConfigTab[AppData.CurMouseIndex];
                    object sim = HID_COM.SimDevice.Find(mouse.vid, mouse.pid);
                    byte gear = (byte)Sim(sim, "_currentGear");
                    Assert.Equal((ushort)1600, ((ushort[])Sim(sim, "_dpiGears"))[gear]);
                    Assert.Equal(new byte[] { 0, 0xFF, 0 }, (byte[])Sim(sim, "_ledColor"));
                    Close(form);
                });
            }
            finally
            {
                server.Store.Delete("contestRecommend", r => (string)r["recommend_cm_id"] == "71");
            }
        }

        [Fact]
        public void ANewGameAppliedAfterAnotherSendsOnlyItsOwnLights()
        {
            StubServer.Server server = TestServer.Instance;
            server.Store.Add("contestRecommend", JObject.Parse(@"{ recommend_cm_id: '72', game_name: '刀塔2', game_type: 2,
                ms_config_info: { ms_switch: 'true', report_rate: '1000', dpi: '0', dpi_value: '1600', lamp_bar_light: '0', lamp_bar_content: '123456', change_key: '0' },
                kb_config_info: { kb_switch: 'true', polling_rate: '1000', repeat_speed: '1', conflict_mode: '2', lamp_bar_light: '0', lamp_bar_content: 'AABBCC', keycap_light: '2', change_key: '0' },
                pc_config_info: { pc_switch: 'true', lamp_effect: '1' } }"));
            try
            {
                Ui.Run(() =>
                {
                    MainForm form;
                    ContestMode page = Open("contest-newlight", out form);
                    Click(Tiles(page).Single(t => t.recommend_cm_id == 72));
                    Click(F<PictureBox>(page, "pbBack"));
                    AddGame(page, "星露谷");
                    Click(F<ButtonEx>(page, "btSave"));
                    MouseConfig mouse = AppData.MouseConfigTab[AppData.CurMouseIndex];
                    object sim = HID_COM.SimDevice.Find(mouse.vid, mouse.pid);
                    byte[] mouseColour = (byte[])((byte[])Sim(sim, "_ledColor")).Clone();
                    MKBLibBase.FWLed strip = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
                    Assert.True(AppData.TD_KBLib.GetAroundLighting(ref strip, false));
                    Click(F<ButtonEx>(page, "btApply"));

                    // the earlier game's mouse colour 123456 and strip colour AABBCC stay with it
                    Assert.Equal(mouseColour, (byte[])Sim(sim, "_ledColor"));
                    MKBLibBase.FWLed after = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
                    Assert.True(AppData.TD_KBLib.GetAroundLighting(ref after, false));
                    Assert.Equal(new[] { strip.byCmd, strip.ledKey[0].color }, new[] { after.byCmd, after.ledKey[0].color });
                    Close(form);
                });
            }
            finally
            {
                server.Store.Delete("contestRecommend", r => (string)r["recommend_cm_id"] == "72");
            }
        }

        [Fact]
        public void AContestTrainingSessionStartsCountsTimeAndStops()
        {
            Ui.Run(() =>
            {
                MainForm form;
                ContestMode page = Open("contest-training", out form);
                CommonSwitch timeSwitch = F<CommonSwitch>(page, "timeSwitch");
                Click(timeSwitch);
                Ui.Answer<InputName>(d => { d.FullName = "5"; d.picOK_Click(null, null); });
                Click(F<Label>(page, "lblCustomMinutes"));
                Assert.Equal("5" + "分钟", F<Label>(page, "lblCustomMinutes").Text);

                Click(F<PictureBox>(page, "pbTraining"));
                TrainingHandle engine = AppData.TrainingEngine;
                Assert.Equal(TrainingStatusEnum.Normal, engine.TrainingStatus);
                Assert.Equal(5, engine.TrainingTime);
                Assert.True(Ui.Until(() => F<Label>(page, "lblElapsedTime").Text == "00:00:01", 3000));
                Assert.True(engine.RealTrainingTime.TotalSeconds >= 1);

                // paused, the time stands still
                Click(F<PictureBox>(page, "pbPause"));
                TimeSpan paused = engine.RealTrainingTime;
                Ui.Until(() => false, 1200);
                Assert.Equal(paused, engine.RealTrainingTime);
                Click(F<PictureBox>(page, "pbPause"));

                // under 3 minutes a stop asks, then drops the session
                AnswerMessage();
                Click(F<PictureBox>(page, "pbStop"));
                Assert.Equal(TrainingStatusEnum.Stop, engine.TrainingStatus);
                Assert.NotSame(engine, AppData.TrainingEngine);
                Assert.True(F<Panel>(page, "pnStartTraining").Visible);

                // a session that reaches its 5 minutes stops by itself and is settled
                Click(F<PictureBox>(page, "pbTraining"));
                engine = AppData.TrainingEngine;
                typeof(ContestMode).GetField("_dtStartTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, DateTime.Now.AddMinutes(-5));
                Assert.True(Ui.Until(() => engine.TrainingStatus == TrainingStatusEnum.Stop, 2000));
                Assert.True(engine.RealTrainingTime.TotalMinutes >= 5);
                Assert.Same(engine, AppData.TrainingEngine);
                Assert.True(F<Panel>(page, "pnStartTraining").Visible);
                Assert.False(AppData.MINI_FORM.Visible);
                Close(form);
            });
        }
    }
}

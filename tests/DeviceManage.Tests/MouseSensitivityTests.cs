/*
 * Drives the mouse sensitivity page as the main window shows it, against the simulated mice picked
 * through DM_HID_DEVICES. ShowPage builds a MainForm, which finds and opens the mouse, then Listen
 * attaches a handler to the driver's frame thread, an optional step presets the mouse, and the 灵敏度
 * tab is clicked. Replies is a shared list of reply codes; it is cleared before each page read so
 * that WaitRead counts only the replies to that read. SwitchBack leaves the page and comes back to
 * make it read the mouse again, which is how each change is checked against the mouse. Close
 * resets the device list, the HID link, the frame thread and the current mouse index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DeviceManage.model;
using NetServ.Net.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>
    /// The mouse sensitivity page as MainForm hosts it (设备 → 灵敏度), driving the simulated mouse that the
    /// main window finds and opens; the mouse-type dialog the main window asks with when several are plugged.
    /// </summary>
    public class MouseSensitivityTests
    {
        /// <summary>The reply codes the mouse sent, noted after the page has handled each.</summary>
        private static readonly List<byte> Replies = new List<byte>();

        private static string Text(MouseSensitivity page, string label)
        {
            return F<Control>(page, label).Text;
        }

        private static bool Checked(MouseSensitivity page, string option)
        {
            return F<CheckBoxX>(page, option).Checked;
        }

        /// <summary>
        /// The four level labels are read in level order, so index 0 holds level 1.
        /// </summary>
        private static string[] Levels(MouseSensitivity page)
        {
            return new[] { "lblCaptain01Value", "lblCaptain02Value", "lblCaptain03Value", "lblCaptain04Value" }.Select(l => Text(page, l)).ToArray();
        }

        /// <summary>Notes the replies the driver's frame thread hands on (it is made anew each time the mouse is opened).</summary>
        private static void Listen()
        {
            // The private _mouseResponseThread is read each time because opening the mouse builds
            // a new one.
            object thread = F<object>(AppData.Td_mouse, "_mouseResponseThread");
            EventInfo send = thread.GetType().GetEvent("MessageSend");
            // The static OnReply is bound through CreateDelegate so it fits the event's handler
            // type, which the test does not name.
            send.AddEventHandler(thread, Delegate.CreateDelegate(send.EventHandlerType, typeof(MouseSensitivityTests).GetMethod("OnReply", BindingFlags.Static | BindingFlags.NonPublic)));
        }

        private static void OnReply(object sender, MessageEventArgs e)
        {
            // The handler can run on the frame thread while the test reads the list on the UI
            // thread, so every access takes the list's lock.
            lock (Replies) Replies.Add(e.CmdResponse);
        }

        private static bool Replied(byte code, int times = 1)
        {
            // Counts matches rather than checking for one, since a read of all four levels brings
            // four 0x91 replies.
            lock (Replies) return Replies.Count(r => r == code) >= times;
        }

        /// <summary>
        /// Waits for all the replies to the reads the page sends when it is shown (the driver takes one frame a
        /// poll), then for the current level, which the page asks for in default mode.
        /// </summary>
        private static void WaitRead()
        {
            // Four 0x91 replies, one per level, plus one each of the six other codes make up a
            // full page read.
            Assert.True(Ui.Until(() => Replied(0x91, 4) && new byte[] { 0x99, 0x9B, 0x97, 0x83, 0x95, 0x9D }.All(c => Replied(c))), "the page read nothing");
            // The result is ignored: the 0x93 reply is asked for only in default mode, so in other
            // modes this wait just ends after 500.
            Ui.Until(() => Replied(0x93), 500);
        }

        /// <summary>Clicks the tab of the device page with this caption, as the user does.</summary>
        private static void ClickTab(Drive drive, string caption)
        {
            // The tab tile is the panel child holding a Label with the caption; First throws if
            // there is none.
            Control tile = F<Panel>(drive, "pnTabs").Controls.Cast<Control>().First(t => t.Controls.OfType<Label>().Any(l => l.Text == caption));
            // Control.OnClick is protected, so it is invoked through reflection to raise the
            // tile's Click as a user click does.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tile, new object[] { EventArgs.Empty });
        }

        /// <summary>The main window finds and opens the mouse named by devices; then the 灵敏度 tab is clicked.</summary>
        private static MouseSensitivity ShowPage(string devices = null, Action<TDMouseDrive> before = null)
        {
            // A null device list uses the default simulated mouse; a name such as "TSG301" picks
            // that model.
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", devices);
            // The index is reset to -1 so the assertion after Show proves the main window picked
            // and opened a mouse.
            AppData.CurMouseIndex = -1;
            MainForm form = new MainForm();
            form.Show();
            Assert.True(AppData.CurMouseIndex >= 0);
            // Listening starts right after the mouse is opened, before the preset step, so no
            // frame thread is missed.
            Listen();
            // The preset step runs before the tab is clicked, so the page's first read sees these
            // values.
            if (before != null) before(AppData.Td_mouse);
            // Replies from the preset step are dropped so that WaitRead waits only for the page's
            // own reads.
            lock (Replies) Replies.Clear();
            Drive drive = (Drive)form.GetForm(0);
            ClickTab(drive, "灵敏度");
            WaitRead();
            // Single expects exactly one MouseSensitivity among the device page's panels.
            return drive.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<MouseSensitivity>()).Single();
        }

        /// <summary>The lighting tab is shown and then this page again, which reads the mouse anew.</summary>
        private static void SwitchBack(MouseSensitivity page)
        {
            Drive drive = (Drive)AppData.MAIN_FORM.GetForm(0);
            ClickTab(drive, "灯光");
            // The page must be hidden after the switch, so that showing it again triggers a new
            // read.
            Assert.False(page.Visible);
            // Replies are cleared between the two clicks so that the read counted is the one that
            // showing the page starts.
            lock (Replies) Replies.Clear();
            ClickTab(drive, "灵敏度");
            WaitRead();
        }

        private static void Close()
        {
            // The device list is reset before closing so the next test finds the default mouse.
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            AppData.Td_mouse.CloseHidCom();
            AppData.Td_mouse.EndResponseThread();
            // -1 marks no mouse chosen, which the next ShowPage assertion relies on.
            AppData.CurMouseIndex = -1;
        }

        [Fact]
        public void PageShowsTheLevelsModeRateAndLiftHeightTheMouseHolds()
        {
            Ui.Run(() =>
            {
                try
                {
                    MouseSensitivity page = ShowPage(null, m =>
                    {
                        // Levels 1 to 4 get 450, 900, 1350 and 1800 (gear * 450), and level 3 is
                        // made current, so the slider must show 1350.
                        for (byte gear = 1; gear <= 4; gear++) m.SetDpiGearValue(gear, (ushort)(gear * 450));
                        m.SetDpiMode(0);
                        m.SetDpiCurrentGear(3);
                        m.SetReturnRate(500);
                        m.SetRaiseHeight(14);
                        m.SetStraightLineAdjust(1);
                    });
                    Assert.Equal(new[] { "450", "900", "1350", "1800" }, Levels(page));
                    Assert.True(Checked(page, "rbCaptain03"));
                    Assert.Equal(1350, F<ColorSlider>(page, "trackBarDPI").Value);
                    Assert.True(Checked(page, "rbReRate500"));
                    // A lift height of 14 must show as the middle option.
                    Assert.True(Checked(page, "rbRaiseMiddle"));
                    Assert.True(F<CommonSwitch>(page, "switchStraightLineAdjust").Switch);
                    // Scroll lines are not preset, so the page's default of three lines is
                    // expected.
                    Assert.True(Checked(page, "rbScrollLines"));
                    Assert.Equal("3", F<DomainUpDown>(page, "udScrollLines").SelectedItem);
                    Assert.True(page.Enabled);
                    // Showing the rate read sends no rate back to the mouse (no 0x82 acknowledgement after it).
                    Assert.False(Ui.Until(() => { lock (Replies) return Replies.Skip(Replies.IndexOf(0x83)).Contains((byte)0x82); }, 500));
                }
                finally
                {
                    Close();
                }
            });
        }

        [Fact]
        public void ChoosingALevelAndMovingTheSliderReachTheMouseAndReadBack()
        {
            Ui.Run(() =>
            {
                try
                {
                    // Mode 1 is set, and in that mode the page must show the slider disabled.
                    MouseSensitivity page = ShowPage(null, m => { m.SetDpiGearValue(2, 800); m.SetDpiMode(1); });
                    Assert.False(F<ColorSlider>(page, "trackBarDPI").Enabled);

                    F<CheckBoxX>(page, "rbCaptain02").Checked = true;
                    F<ColorSlider>(page, "trackBarDPI").Value = 1950;
                    // The label follows the slider at once, before anything is read back.
                    Assert.Equal("1950", Text(page, "lblCaptain02Value"));

                    SwitchBack(page);
                    // After the new read, level 2 must be checked, level 1 unchecked, and the
                    // slider enabled at 1950.
                    Assert.True(Checked(page, "rbCaptain02"));
                    Assert.False(Checked(page, "rbCaptain01"));
                    Assert.Equal("1950", Text(page, "lblCaptain02Value"));
                    Assert.True(F<ColorSlider>(page, "trackBarDPI").Enabled);
                    Assert.Equal(1950, F<ColorSlider>(page, "trackBarDPI").Value);
                }
                finally
                {
                    Close();
                }
            });
        }

        [Fact]
        public void StarPresetSwitchesTheMouseToItsDpi()
        {
            Ui.Run(() =>
            {
                try
                {
                    MouseSensitivity page = ShowPage(null, m => m.SetDpiMode(0));
                    // The star list holds one entry whose dpi is the string "1750"; the page must
                    // show its nick as the first star's name.
                    JsonArray stars = (JsonArray)JsonParser.Parse("[{\"nick\":\"player\",\"dpi\":\"1750\",\"star_type\":\"fps\"}]");
                    typeof(MouseSensitivity).GetField("m_StarArray", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, stars);
                    // The private addStarInfoToPanel is invoked to build the star rows from the
                    // array set just before.
                    typeof(MouseSensitivity).GetMethod("addStarInfoToPanel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
                    Assert.Equal("player", Text(page, "lblStarName1"));

                    // Checking the star must send its DPI to the mouse, as the read after
                    // SwitchBack shows.
                    F<RadioButtonEx>(page, "rbStar1").Checked = true;

                    SwitchBack(page);
                    // After the read the slider must hold the star's 1750, be disabled, and have
                    // no level checked.
                    Assert.Equal(1750, F<ColorSlider>(page, "trackBarDPI").Value);
                    Assert.False(F<ColorSlider>(page, "trackBarDPI").Enabled);
                    Assert.False(Checked(page, "rbCaptain01") || Checked(page, "rbCaptain02") || Checked(page, "rbCaptain03") || Checked(page, "rbCaptain04"));
                }
                finally
                {
                    Close();
                }
            });
        }

        [Fact]
        public void ReportRateAndLiftHeightReachTheMouseAndReadBack()
        {
            Ui.Run(() =>
            {
                try
                {
                    // The preset values 1000 and 10 differ from the choices made next, so the read
                    // back shows whether the choices reached the mouse.
                    MouseSensitivity page = ShowPage(null, m => { m.SetReturnRate(1000); m.SetRaiseHeight(10); });
                    F<CheckBoxX>(page, "rbReRate125").Checked = true;
                    F<CheckBoxX>(page, "rbRaiseHigh").Checked = true;

                    SwitchBack(page);
                    Assert.True(Checked(page, "rbReRate125"));
                    Assert.False(Checked(page, "rbReRate1000"));
                    Assert.True(Checked(page, "rbRaiseHigh"));
                    Assert.False(Checked(page, "rbRaiseLow"));
                }
                finally
                {
                    Close();
                }
            });
        }

        [Fact]
        public void CloudPresetsOfTheAccountAreOfferedAndWrittenWhenConfirmed()
        {
            StubServer.Server server = TestServer.Instance;
            string openId = StubServer.Server.OpenIdOf("dpi-user");
            // Two presets of spec "660" for this account target levels 1 and 4; the third, of spec
            // "301", must not be used on this mouse.
            server.Store.Add("customdpis", new JObject { ["open_id"] = openId, ["mouseSpec"] = "660", ["cdpiindex"] = "1", ["cdpiname"] = "slow", ["cdpivalue"] = "500" });
            server.Store.Add("customdpis", new JObject { ["open_id"] = openId, ["mouseSpec"] = "660", ["cdpiindex"] = "4", ["cdpiname"] = "fast", ["cdpivalue"] = "2400" });
            server.Store.Add("customdpis", new JObject { ["open_id"] = openId, ["mouseSpec"] = "301", ["cdpiindex"] = "2", ["cdpiname"] = "other", ["cdpivalue"] = "750" });
            Ui.Run(() =>
            {
                try
                {
                    AppData.LoginOpenID = openId;
                    // The lambda for the CustomDialog presses OK, confirming that the cloud
                    // presets are written.
                    Ui.Answer<CustomDialog>(d => d.picOK_Click(null, null));
                    // All four levels start at 1000, so only the levels named by presets change.
                    MouseSensitivity page = ShowPage(null, m => { for (byte gear = 1; gear <= 4; gear++) m.SetDpiGearValue(gear, 1000); });
                    // The description of level 4 must become the preset name "fast" once the
                    // presets arrive.
                    Assert.True(Ui.Until(() => F<Control>(page, "tbCaptain04Desc").Text == "fast"), "no cloud presets offered");

                    SwitchBack(page);
                    // Level 1 takes 500 and level 4 takes 2400 from the presets, levels 2 and 3
                    // keep 1000, and the 750 of spec "301" appears nowhere.
                    Assert.Equal(new[] { "500", "1000", "1000", "2400" }, Levels(page));
                }
                finally
                {
                    // The account is cleared so later tests see no logged-in user.
                    AppData.LoginOpenID = "";
                    Close();
                }
            });
        }

        [Fact]
        public void UnpluggingTheMouseDisablesThePageAndPluggingItBackReadsItAgain()
        {
            Ui.Run(() =>
            {
                try
                {
                    MouseSensitivity page = ShowPage();
                    // Setting the list to "none" unplugs the mouse; the page must be disabled and
                    // the current mouse index must be reset to -1.
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
                    Assert.True(Ui.Until(() => !page.Enabled), "page still enabled");
                    Assert.Equal(-1, AppData.CurMouseIndex);

                    // Plugged back, the page is enabled and reads the mouse anew (from a new frame thread).
                    lock (Replies) Replies.Clear();
                    // The device list is restored first; the page must be enabled again before the
                    // handler is attached.
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                    Assert.True(Ui.Until(() => page.Enabled));
                    // Listen is called only after the page is enabled again, since the new frame
                    // thread exists only once the mouse is reopened.
                    Listen();
                    WaitRead();
                    // Every level label must hold text after the new read.
                    Assert.True(Levels(page).All(l => l.Length > 0));
                }
                finally
                {
                    Close();
                }
            });
        }

        [Fact]
        public void GearTableMouseShowsAndTakesPositionsInTheTable()
        {
            Ui.Run(() =>
            {
                try
                {
                    // The TSG301 keeps levels as positions in a DPI table; level 1 is made current
                    // so the slider edits level 1.
                    MouseSensitivity page = ShowPage("TSG301", m => { m.SetDpiMode(0); m.SetDpiCurrentGear(1); });
                    Assert.Equal((int)MouseModel.TSG301, AppData.CurMouseIndex);
                    // Levels must show the table values for positions the mouse holds, not raw
                    // positions.
                    Assert.Equal(new[] { "500", "1000", "2000", "3000" }, Levels(page));

                    // 1600 is not in the table: the level takes 1500, sent as its position 6.
                    F<ColorSlider>(page, "trackBarDPI").Value = 1600;
                    SwitchBack(page);
                    Assert.Equal("1500", Text(page, "lblCaptain01Value"));
                }
                finally
                {
                    Close();
                }
            });
        }

        [Fact]
        public void SeveralMiceArePickedFromMouseTypeSelect()
        {
            Ui.Run(() =>
            {
                try
                {
                    // Two mice in the list make the main window ask with MouseTypeSelect which one
                    // to use.
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "TSG301,TSG660");
                    AppData.CurMouseIndex = -1;
                    string[] offered = null;
                    Ui.Answer<MouseTypeSelect>(d =>
                    {
                        // The texts of label11 and label7 are read, in that order, as the names
                        // the dialog offers.
                        offered = new[] { "label11", "label7" }.Select(n => ((Label)typeof(MouseTypeSelect).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).Text).ToArray();
                        // label16_Click is invoked as the user's choice; the test expects it to
                        // pick the TSG660.
                        typeof(MouseTypeSelect).GetMethod("label16_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { null, null });
                    });
                    new MainForm().Show();
                    Assert.Equal(new[] { "TSG301", "TSG660" }, offered);
                    // The chosen TSG660 must become the current mouse and be open.
                    Assert.Equal((int)MouseModel.TSG660, AppData.CurMouseIndex);
                    Assert.True(AppData.Td_mouse.IsDeviceOpened());
                }
                finally
                {
                    Close();
                }
            });
        }
    }
}

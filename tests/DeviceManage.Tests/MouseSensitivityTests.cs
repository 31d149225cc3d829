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

namespace DeviceManage.Tests
{
    /// <summary>
    /// The mouse sensitivity page in the main window's page area, driving the simulated mouse that the
    /// main window finds and opens; the mouse-type dialog the main window asks with when several are plugged.
    /// </summary>
    public class MouseSensitivityTests
    {
        /// <summary>The page, noting the reply codes it is given.</summary>
        private class Page : MouseSensitivity
        {
            public readonly List<byte> Replies = new List<byte>();

            public override void ResponseMessge(MessageEventArgs e)
            {
                Replies.Add(e.CmdResponse);
                base.ResponseMessge(e);
            }
        }

        private static T F<T>(Page page, string name)
        {
            return (T)typeof(MouseSensitivity).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }

        private static string Text(Page page, string label)
        {
            return F<Control>(page, label).Text;
        }

        private static bool Checked(Page page, string option)
        {
            return F<CheckBoxX>(page, option).Checked;
        }

        /// <summary>Waits for the reads the page sends when it is shown: the straight-line reply comes last, then the current level in default mode.</summary>
        private static void WaitRead(Page page)
        {
            Assert.True(Ui.Until(() => page.Replies.Contains(0x9D)), "the page read nothing");
            Ui.Until(() => page.Replies.Contains(0x93), 500);
        }

        /// <summary>The main window finds and opens the mouse named by devices; the page is shown in its page area.</summary>
        private static Page ShowPage(string devices = null, Action<TDMouseDrive> before = null)
        {
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", devices);
            AppData.CurMouseIndex = -1;
            MainForm form = new MainForm();
            Panel pnMain = (Panel)typeof(MainForm).GetField("pnMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Page page = new Page { TopLevel = false };
            pnMain.Controls.Add(page);
            form.Show();
            Assert.True(AppData.CurMouseIndex >= 0);
            if (before != null) before(AppData.Td_mouse);
            page.Show();
            WaitRead(page);
            return page;
        }

        /// <summary>Another page is shown and then this one again, which reads the mouse anew.</summary>
        private static void SwitchBack(Page page)
        {
            page.Hide();
            page.Replies.Clear();
            page.Show();
            WaitRead(page);
        }

        private static void Close()
        {
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            AppData.Td_mouse.CloseHidCom();
            AppData.Td_mouse.EndResponseThread();
            AppData.CurMouseIndex = -1;
        }

        [Fact]
        public void PageShowsTheLevelsModeRateAndLiftHeightTheMouseHolds()
        {
            Ui.Run(() =>
            {
                try
                {
                    Page page = ShowPage(null, m =>
                    {
                        for (byte gear = 1; gear <= 4; gear++) m.SetDpiGearValue(gear, (ushort)(gear * 450));
                        m.SetDpiMode(0);
                        m.SetDpiCurrentGear(3);
                        m.SetReturnRate(500);
                        m.SetRaiseHeight(14);
                        m.SetStraightLineAdjust(1);
                    });
                    Assert.Equal(new[] { "450", "900", "1350", "1800" }, new[] { Text(page, "lblCaptain01Value"), Text(page, "lblCaptain02Value"), Text(page, "lblCaptain03Value"), Text(page, "lblCaptain04Value") });
                    Assert.True(Checked(page, "rbCaptain03"));
                    Assert.Equal(1350, F<ColorSlider>(page, "trackBarDPI").Value);
                    Assert.True(Checked(page, "rbReRate500"));
                    Assert.True(Checked(page, "rbRaiseMiddle"));
                    Assert.True(F<CommonSwitch>(page, "switchStraightLineAdjust").Switch);
                    Assert.True(Checked(page, "rbScrollLines"));
                    Assert.Equal("3", F<DomainUpDown>(page, "udScrollLines").SelectedItem);
                    Assert.True(page.Enabled);
                    // Showing the rate read sends no rate back to the mouse (no 0x82 acknowledgement after it).
                    Assert.False(Ui.Until(() => page.Replies.Skip(page.Replies.IndexOf(0x83)).Contains((byte)0x82), 500));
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
                    Page page = ShowPage(null, m => { m.SetDpiGearValue(2, 800); m.SetDpiMode(1); });
                    Assert.False(F<ColorSlider>(page, "trackBarDPI").Enabled);

                    F<CheckBoxX>(page, "rbCaptain02").Checked = true;
                    F<ColorSlider>(page, "trackBarDPI").Value = 1950;
                    Assert.Equal("1950", Text(page, "lblCaptain02Value"));

                    SwitchBack(page);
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
                    Page page = ShowPage(null, m => m.SetDpiMode(0));
                    JsonArray stars = (JsonArray)JsonParser.Parse("[{\"nick\":\"player\",\"dpi\":\"1750\",\"star_type\":\"fps\"}]");
                    typeof(MouseSensitivity).GetField("m_StarArray", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, stars);
                    typeof(MouseSensitivity).GetMethod("addStarInfoToPanel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
                    Assert.Equal("player", Text(page, "lblStarName1"));

                    F<RadioButtonEx>(page, "rbStar1").Checked = true;

                    SwitchBack(page);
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
                    Page page = ShowPage(null, m => { m.SetReturnRate(1000); m.SetRaiseHeight(10); });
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
            server.Store.Add("customdpis", new JObject { ["open_id"] = openId, ["mouseSpec"] = "660", ["cdpiindex"] = "1", ["cdpiname"] = "slow", ["cdpivalue"] = "500" });
            server.Store.Add("customdpis", new JObject { ["open_id"] = openId, ["mouseSpec"] = "660", ["cdpiindex"] = "4", ["cdpiname"] = "fast", ["cdpivalue"] = "2400" });
            server.Store.Add("customdpis", new JObject { ["open_id"] = openId, ["mouseSpec"] = "301", ["cdpiindex"] = "2", ["cdpiname"] = "other", ["cdpivalue"] = "750" });
            Ui.Run(() =>
            {
                try
                {
                    AppData.LoginOpenID = openId;
                    Ui.Answer<CustomDialog>(d => d.picOK_Click(null, null));
                    Page page = ShowPage(null, m => { for (byte gear = 1; gear <= 4; gear++) m.SetDpiGearValue(gear, 1000); });
                    Assert.True(Ui.Until(() => F<Control>(page, "tbCaptain04Desc").Text == "fast"), "no cloud presets offered");

                    SwitchBack(page);
                    Assert.Equal(new[] { "500", "1000", "1000", "2400" }, new[] { Text(page, "lblCaptain01Value"), Text(page, "lblCaptain02Value"), Text(page, "lblCaptain03Value"), Text(page, "lblCaptain04Value") });
                }
                finally
                {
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
                    Page page = ShowPage();
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
                    Assert.True(Ui.Until(() => !page.Enabled), "page still enabled");
                    Assert.Equal(-1, AppData.CurMouseIndex);

                    page.Replies.Clear();
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                    Assert.True(Ui.Until(() => page.Enabled));
                    WaitRead(page);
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
                    Page page = ShowPage("TSG301", m => { m.SetDpiMode(0); m.SetDpiCurrentGear(1); });
                    Assert.Equal((int)MouseModel.TSG301, AppData.CurMouseIndex);
                    Assert.Equal(new[] { "500", "1000", "2000", "3000" }, new[] { Text(page, "lblCaptain01Value"), Text(page, "lblCaptain02Value"), Text(page, "lblCaptain03Value"), Text(page, "lblCaptain04Value") });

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
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "TSG301,TSG660");
                    AppData.CurMouseIndex = -1;
                    string[] offered = null;
                    Ui.Answer<MouseTypeSelect>(d =>
                    {
                        offered = new[] { "label11", "label7" }.Select(n => ((Label)typeof(MouseTypeSelect).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).Text).ToArray();
                        typeof(MouseTypeSelect).GetMethod("label16_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { null, null });
                    });
                    new MainForm().Show();
                    Assert.Equal(new[] { "TSG301", "TSG660" }, offered);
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

/*
 * Tests the main window's shell: startup, login and logout through the account menu handler,
 * action logs reaching the server, device detection as devices are removed and return, and
 * navigation to the member centre. Modal dialogs are answered by Ui.Answer timers registered
 * before the call that opens them; their ticks run inside the dialog's own message loop. Tests
 * that need the web server read TestServer.Instance first to start it. DM_HID_DEVICES and
 * DM_SDKDLL_KEYBOARD control which devices appear present, and both are cleared in finally blocks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    public class ShellTests
    {
        [Fact]
        public void MainFormStartsAndShows()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                Application.DoEvents();
                // Constructing the window registers it as AppData.MAIN_FORM.
                Assert.Same(form, AppData.MAIN_FORM);
                Assert.True(form.Visible);
                Assert.Equal("TD Elves", form.Text);
                form.CloseForm = true;
                form.Close();
            });
        }

        [Fact]
        public void LoginAndLogoutRoundTrip()
        {
            // ToString is called only to trigger the lazy Instance getter, which starts the
            // server.
            TestServer.Instance.ToString();
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                // Registered before the menu handler, so the timer finds the modal InputName
                // dialog and submits the name "alice".
                Ui.Answer<InputName>(d => { d.FullName = "alice"; d.picOK_Click(null, null); });
                // The same handler logs in when nobody is logged in (here) and logs out when
                // someone is (below).
                form.注销ToolStripMenuItem_Click(null, EventArgs.Empty);
                // The login must store the openid the server derives from the account name.
                Assert.Equal(StubServer.Server.OpenIdOf("alice"), AppData.LoginOpenID);
                Assert.False(string.IsNullOrEmpty(AppData.UserObject["memberid"].ToString()));

                form.注销ToolStripMenuItem_Click(null, EventArgs.Empty);
                Assert.Equal("", AppData.LoginOpenID);
                Assert.Null(AppData.UserObject);
            });
        }

        [Fact]
        public void EmptyAccountNameIsRefused()
        {
            TestServer.Instance.ToString();
            Ui.Run(() =>
            {
                // Starts logged out so the handler shows the login dialog.
                AppData.LoginOpenID = "";
                MainForm form = new MainForm();
                string shown = null;
                Ui.Answer<InputName>(d =>
                {
                    d.FullName = "   ";
                    // Registered inside the first answer but before its OK click, so it catches
                    // the message box the refused name raises. It records every label text of that
                    // box, joined with "|".
                    Ui.Answer<CustomDialog>(m => { shown = string.Join("|", m.Controls.OfType<Label>().Select(l => l.Text)); m.picOK_Click(null, null); });
                    d.picOK_Click(null, null);
                });
                form.注销ToolStripMenuItem_Click(null, EventArgs.Empty);
                Assert.Equal("", AppData.LoginOpenID);
                Assert.Contains("账号不能为空", shown);
            });
        }

        [Fact]
        public void ActionLogReachesServer()
        {
            StubServer.Server server = TestServer.Instance;
            AppData.LoginOpenID = "";
            ActionLog.WriteActionLog(ActionLog.退出.FormatString("bye"));
            // The log reaches the server asynchronously, so the test polls for up to 10 s for a
            // userAction entry containing the formatted text.
            Assert.True(Ui.Until(() => server.Store.List("userAction").Any(a => ((string)a["content"]).Contains("|19003|bye")), 10000));
        }

        [Fact]
        public void MainFormFindsPluggedDevicesAndTheirUnplugging()
        {
            Ui.Run(() =>
            {
                // Both indices are reset so the detection Show runs can be observed.
                AppData.CurMouseIndex = AppData.CurKBIndex = -1;
                MainForm form = new MainForm();
                form.Show();
                Assert.Equal((int)MouseModel.TSG660, AppData.CurMouseIndex);
                Assert.Equal((int)KeyboardModel.TKM600, AppData.CurKBIndex);
                Assert.True(AppData.Td_mouse.IsDeviceOpened());
                // the key page, shown first, reads the keyboard on each device change and says so when it can't
                Timer ok = new Timer { Interval = 50 };
                // Every 50 ms, closes each visible CustomDialog with OK, so message boxes shown
                // during unplugging cannot block the test.
                ok.Tick += (s, e) => { foreach (CustomDialog box in Application.OpenForms.OfType<CustomDialog>().Where(f => f.Visible).ToArray()) box.picOK_Click(null, null); };
                ok.Start();
                try
                {
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
                    Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", "none");
                    // With both variables set to "none", the window must notice that the mouse and
                    // the keyboard are gone.
                    Assert.True(Ui.Until(() => AppData.CurMouseIndex == -1 && AppData.CurKBIndex == -1, 5000));
                    Assert.Equal(ProductTypeEnum.None, AppData.CurProductType);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                    Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", null);
                }
                // Once the variables are cleared, both devices must be found again.
                Assert.True(Ui.Until(() => AppData.CurMouseIndex >= 0 && AppData.CurKBIndex >= 0, 5000));
                form.CloseForm = true;
                form.Close();
            });
        }

        /// <summary>
        /// Depth-first search of the control tree. Returns the first Label with exactly this text,
        /// or null if there is none.
        /// </summary>
        private static Label FindLabel(Control root, string text)
        {
            foreach (Control c in root.Controls)
            {
                if (c is Label && c.Text == text) return (Label)c;
                Label found = FindLabel(c, text);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void MemberCenterOpensFromTheNavigationAndSwitchesItsSubPages()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                // Click raises OnClick through reflection, the same path a user's click takes.
                Click(FindLabel(form, "会员中心"));
                int index = 0;
                while (!(form.GetForm(index) is MemberCenter)) index++;
                MemberCenter center = (MemberCenter)form.GetForm(index);
                Assert.True(Ui.Until(() => center.Visible));
                // MyMessage is the sub-page shown first in pnlVoltages.
                Assert.True(Ui.Until(() => center.Controls.Find("pnlVoltages", true)[0].Controls.OfType<MyMessage>().Single().Visible));
                // Clicking this label must switch the same panel to UpdatePersonProfile and hide
                // MyMessage.
                Click(FindLabel(center, "信息修改"));
                Panel host = (Panel)center.Controls.Find("pnlVoltages", true)[0];
                Assert.True(host.Controls.OfType<UpdatePersonProfile>().Single().Visible);
                Assert.False(host.Controls.OfType<MyMessage>().Single().Visible);
                form.CloseForm = true;
                form.Close();
            });
        }
    }
}

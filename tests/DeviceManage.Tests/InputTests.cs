/*
 * Injects real keystrokes and mouse clicks through keybd_event and mouse_event. Each test checks
 * that both the Windows Forms control under the input and AppData.HookEngine's KeyDown or
 * MouseDown event see it. The first test relies on showing and closing MainForm to start and stop
 * the hook. The other two start and stop it directly, and each test removes its handler before the
 * hook stops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DeviceManage.Tests
{
    public class InputTests
    {
        /// <summary>
        /// Standard keybd_event flags: 1 marks an extended key, 2 a key release.
        /// </summary>
        private const int KEYEVENTF_EXTENDEDKEY = 1, KEYEVENTF_KEYUP = 2;

        private static void Press(byte vk, int flags = 0)
        {
            // Sends the press and then the release with the key's scan code, so the key is not
            // left held between tests.
            Win32API.keybd_event(vk, sendkey.key.MapVirtualKey(vk, 0), flags, 0);
            Win32API.keybd_event(vk, sendkey.key.MapVirtualKey(vk, 0), flags | KEYEVENTF_KEYUP, 0);
        }

        [Fact]
        public void InjectedKeyTypesIntoTextBoxAndReachesHookEngine()
        {
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                // Showing MainForm is what starts the hook; closing it below must stop it again.
                Assert.True(AppData.HookEngine.HookStarted());
                Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
                TextBox box = new TextBox { Dock = DockStyle.Top };
                form.Controls.Add(box);
                form.Show();
                form.Activate();
                box.Focus();
                // The cursor is placed over the test form and messages are pumped, so the form and
                // box have focus before the key is sent.
                Cursor.Position = form.PointToScreen(new Point(20, 20));
                Application.DoEvents();
                Keys got = Keys.None;
                KeyEventHandler hook = (s, e) => got = e.KeyCode;
                AppData.HookEngine.KeyDown += hook;

                Press((byte)Keys.A);
                // Waits for both the hook and the text box, since they get the key by separate
                // routes; on failure the message names what each saw.
                Assert.True(Ui.Until(() => got == Keys.A && box.Text == "a"), "hook saw " + got + ", box has '" + box.Text + "'");

                AppData.HookEngine.KeyDown -= hook;
                main.CloseForm = true;
                main.Close();
                Assert.False(AppData.HookEngine.HookStarted());
            });
        }

        [Fact]
        public void InjectedClickReachesControlAndMouseHook()
        {
            Ui.Run(() =>
            {
                AppData.HookEngine.Start();
                Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
                Button button = new Button { Dock = DockStyle.Fill };
                bool clicked = false;
                button.Click += (s, e) => clicked = true;
                form.Controls.Add(button);
                form.Show();
                Point at = button.PointToScreen(new Point(10, 10));
                Cursor.Position = at;
                Application.DoEvents();
                MouseEventArgs seen = null;
                MouseEventHandler hook = (s, e) => seen = e;
                AppData.HookEngine.MouseDown += hook;

                // Zero deltas click at the current cursor position, which is the point set above.
                sendkey.key.mouse_event(sendkey.key.mouseeventflag.leftdown, 0, 0, 0, UIntPtr.Zero);
                sendkey.key.mouse_event(sendkey.key.mouseeventflag.leftup, 0, 0, 0, UIntPtr.Zero);
                Assert.True(Ui.Until(() => clicked && seen != null));
                Assert.Equal(MouseButtons.Left, seen.Button);
                // The hook reports screen coordinates, so its location equals the screen point the
                // cursor was moved to.
                Assert.Equal(at, seen.Location);
                AppData.HookEngine.MouseDown -= hook;
                AppData.HookEngine.Stop();
            });
        }

        [Fact]
        public void ExtendedFlagTellsNumPadEnterFromEnter()
        {
            Ui.Run(() =>
            {
                AppData.HookEngine.Start();
                List<KeyLocationEnum> seen = new List<KeyLocationEnum>();
                // Flags is read inside the handler, at the moment of each key, so it belongs to
                // that key's event.
                KeyEventHandler hook = (s, e) => seen.Add(CommonUtil.KeysToKeyLocation(e.KeyCode, AppData.HookEngine.Flags));
                AppData.HookEngine.KeyDown += hook;

                // The extended Return is sent first, so the order of the list shows which flag
                // belonged to which press.
                Press((byte)Keys.Return, KEYEVENTF_EXTENDEDKEY);
                Press((byte)Keys.Return);
                Assert.True(Ui.Until(() => seen.Count == 2));
                Assert.Equal(new[] { KeyLocationEnum.NumPadEnter, KeyLocationEnum.Return }, seen.ToArray());
                AppData.HookEngine.KeyDown -= hook;
                AppData.HookEngine.Stop();
            });
        }
    }
}

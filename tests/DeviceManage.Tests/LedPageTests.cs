/*
 * Drives the TKM600 lighting page inside a shown MainForm and checks both directions. Settings
 * already on the keyboard must appear in the page's controls, and control changes, preset colours,
 * key selections and scheme files must reach the keyboard through AppData.TD_KBLib. Each test
 * resets the keyboard to factory settings and points AppData.KLedFilePath at a new temporary
 * folder. It then opens MainForm, switches Drive to the lighting tab, and works the page by
 * setting controls or by invoking its private handlers through reflection, closing the form in
 * finally. The readback helpers fill a 144-entry key buffer from the library, so assertions
 * compare raw command bytes, counts and colour words.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DeviceManage.Controls;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>The TKM600 lighting page as MainForm hosts it (设备 → 灯光), against the SDKDLL stand-in.</summary>
    public class LedPageTests
    {
        /// <summary>
        /// Invokes an instance method by name, public or not, so tests can fire the event handlers
        /// the page keeps private. For an unknown name, GetMethod returns null and the call fails
        /// with a NullReferenceException. An overloaded name makes GetMethod throw
        /// AmbiguousMatchException. Any exception thrown by the handler arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>A keyboard at factory settings and scheme files in a fresh folder.</summary>
        private static MKBLibBase FreshKeyboard()
        {
            // Opening the driver and restoring defaults are both asserted, so every test starts
            // from the same keyboard state the other tests assume.
            MKBLibBase lib = new MKBLib86();
            Assert.True(lib.OpenUSBDriver(IntPtr.Zero));
            Assert.True(lib.SetToDefault());
            // A fresh GUID folder per call keeps scheme files saved by one test out of another
            // test's load lists. Later paths append the TKM600 folder straight onto this value, so
            // it has to keep its trailing separator.
            AppData.KLedFilePath = Path.Combine(Path.GetTempPath(), "dm-kled-" + Guid.NewGuid().ToString("N")) + "/";
            return lib;
        }

        /// <summary>
        /// Shows MainForm and switches Drive to the lighting tab through Drive's private ui field.
        /// It asserts that the page is visible and its strip-mode list is filled before handing the
        /// form back.
        /// </summary>
        private static MainForm ShowMain()
        {
            MainForm form = new MainForm();
            form.Show();
            // the lighting page is Drive's second tab; select it as the user does
            Drive drive = (Drive)form.GetForm(0);
            // Drive's tab strip is reached through the private field named ui. If that field or
            // its SetCheck method is renamed, GetField or GetMethod returns null and every test
            // here fails at this point.
            object ui = typeof(Drive).GetField("ui", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(drive);
            ui.GetType().GetMethod("SetCheck").Invoke(ui, new object[] { 1 });
            Assert.True(Ui.Until(() => LedPage(form).Visible && F<ColorCommboBoxEx>(LedPage(form), "cbbArLedMode").Items.Count > 0));
            // Pending window messages are processed once more, so handlers queued by the tab
            // switch have run before the test starts.
            Application.DoEvents();
            return form;
        }

        private static void Close(MainForm form)
        {
            form.CloseForm = true;
            form.Close();
        }

        private static LEDSettingTKM600 LedPage(MainForm form)
        {
            // Drive's page at index 1 is the lighting page and index 0 the key-change page, as
            // MainFormShowsDriveWithTheLedPage asserts. The cast throws if that order changes.
            return (LEDSettingTKM600)((Drive)form.GetForm(0)).GetForm(1);
        }

        internal static MKBLibBase.FWLed ReadStrip(bool colours)
        {
            // The caller allocates all 144 entries because the library fills the array in place.
            // Tests that compare several per-LED colours pass true; single-colour checks read
            // ledKey[0] with false.
            MKBLibBase.FWLed led = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
            Assert.True(AppData.TD_KBLib.GetAroundLighting(ref led, colours));
            return led;
        }

        internal static MKBLibBase.FWLed ReadKeys()
        {
            // Same buffer rule as ReadStrip. For an effect, the effect id comes back in
            // ledKey[0].scanCode rather than as a list of colours.
            MKBLibBase.FWLed led = new MKBLibBase.FWLed { ledKey = new MKBLibBase.FWLedKey[144] };
            Assert.True(AppData.TD_KBLib.GetBackgroundLighting(ref led));
            return led;
        }

        private static uint KeyColour(MKBLibBase.FWLed led, KeyLocationEnum key)
        {
            // Searches only the first Number entries, the ones the library filled, for the key's
            // scan code. First throws InvalidOperationException when the key is absent, which
            // fails the test instead of returning a default colour.
            return led.ledKey.Take(led.Number).First(k => k.scanCode == (byte)key).color;
        }

        /// <summary>Moves a slider as the user does: press, new value, release.</summary>
        private static void Slide(LEDSettingTKM600 page, string slider, string mouseUp, int value)
        {
            ColorSlider s = F<ColorSlider>(page, slider);
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // Press, value change and release happen in this order so the release handler sees the
            // new value; the tests read the keyboard straight after Slide returns.
            Call(page, "trackBar_MouseDown", s, m);
            s.Value = value;
            Call(page, mouseUp, s, m);
        }

        [Fact]
        public void MainFormShowsDriveWithTheLedPage()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                MainForm form = ShowMain();
                try
                {
                    Drive drive = Assert.IsType<Drive>(form.GetForm(0));
                    Assert.True(drive.Visible);
                    Assert.IsType<KeyChangeMKB600>(drive.GetForm(0));
                    Assert.True(LedPage(form).Enabled);
                    Assert.Contains("设备", AllLabels(form));
                }
                finally { Close(form); }
            });
        }

        private static string[] AllLabels(Control c)
        {
            // Walks the control tree depth first and collects the Text of every Label at any
            // depth, so a caption nested in panels is still found.
            return c.Controls.Cast<Control>().SelectMany(x => (x is Label ? new[] { x.Text } : new string[0]).Concat(AllLabels(x))).ToArray();
        }

        [Fact]
        public void LedPageShowsTheStripModeOfTheKeyboard()
        {
            Ui.Run(() =>
            {
                MKBLibBase lib = FreshKeyboard();
                // Number 3 is the strip speed, and byBrightness 75 is expected to show as slider
                // step 3. Command 0x24 is expected to show as 灯带单色流动, and ledKey[0] carries the
                // single flowing colour.
                MKBLibBase.FWLed led = new MKBLibBase.FWLed { byCmd = 0x24, byBrightness = 75, Number = 3, ledKey = new MKBLibBase.FWLedKey[144] };
                led.ledKey[0].color = 0x00FF00;
                Assert.True(lib.SetAroundLighting(led));
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    Assert.Equal(ArroundLedModeEnum.灯带单色流动, F<ColorCommboBoxEx>(page, "cbbArLedMode").SelectedValue);
                    Assert.True(F<CheckBoxX>(page, "rbFixArLedMode").Checked);
                    Assert.Equal(3, F<ColorSlider>(page, "trackBarArBrightness").Value);
                    // speed 3 on the device is 10 - 3 + 1 on the slider
                    Assert.Equal(8, F<ColorSlider>(page, "trackBarArTimes").Value);
                    // ToArgb is compared because Color equality also compares the colour's name,
                    // so a named colour and the same ARGB built from numbers would not be equal.
                    Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), F<Color>(page, "m_ArFlowLedColor").ToArgb());
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void StripModeColourBrightnessAndSpeedReachTheKeyboard()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    // SelectedIndex is set from the enum value, so the combo's item order has to
                    // follow ArroundLedModeEnum.
                    F<ColorCommboBoxEx>(page, "cbbArLedMode").SelectedIndex = (int)ArroundLedModeEnum.灯带单色常亮;
                    // Preset pbDefColor2 is expected to arrive as 0x0000FF in ledKey[0].
                    Call(page, "pbDefColor_Click", F<PictureBox>(page, "pbDefColor2"), EventArgs.Empty);
                    // Slider step 2 is expected as byBrightness 50, alongside the 75-to-3 pair
                    // read in the test above.
                    Slide(page, "trackBarArBrightness", "trackBarArBrightness_MouseUp", 2);
                    MKBLibBase.FWLed led = ReadStrip(false);
                    Assert.Equal(0x20, led.byCmd);
                    Assert.Equal(50, led.byBrightness);
                    Assert.Equal(0x0000FFu, led.ledKey[0].color);

                    F<ColorCommboBoxEx>(page, "cbbArLedMode").SelectedIndex = (int)ArroundLedModeEnum.灯带彩虹流动;
                    // Slider value 8 is expected back as speed 3 in Number, since 10 - 8 + 1 = 3.
                    Slide(page, "trackBarArTimes", "trackBarArTimes_MouseUp", 8);
                    led = ReadStrip(false);
                    Assert.Equal(0x25, led.byCmd);
                    Assert.Equal(3, led.Number);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void CustomStripColoursReachTheKeyboard()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    // Checking the custom radio writes command m_ArroundLedValue[7] at once,
                    // before any LED is coloured.
                    F<CheckBoxX>(page, "rbCustomArLedMode").Checked = true;
                    Assert.Equal(LEDSettingTKM600.m_ArroundLedValue[7], ReadStrip(false).byCmd);
                    // pbArLed1 and pbArLed3 select strip LEDs 0 and 2, and the preset clicked next
                    // colours every selected LED. Entries 0 and 2 become 0x00FF00, while entries 1
                    // and 3 stay 0.
                    Call(page, "pbArLed_Click", F<PictureBox>(page, "pbArLed1"), EventArgs.Empty);
                    Call(page, "pbArLed_Click", F<PictureBox>(page, "pbArLed3"), EventArgs.Empty);
                    Call(page, "pbDefColor_Click", F<PictureBox>(page, "pbDefColor4"), EventArgs.Empty);
                    MKBLibBase.FWLed led = ReadStrip(true);
                    Assert.Equal(new uint[] { 0x00FF00, 0, 0x00FF00, 0 }, led.ledKey.Take(4).Select(k => k.color).ToArray());
                    // The 33 entries from index 3 onward stay uncoloured.
                    Assert.True(led.ledKey.Skip(3).Take(33).All(k => k.color == 0));
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void KeycapEffectReachesTheKeyboardAndThePreviewBreathes()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    F<CheckBoxX>(page, "cbKeycapLed").Checked = true;
                    Assert.True(F<Panel>(page, "pnKey").Visible);
                    // Choosing 呼吸 writes byCmd 1, with the FWEffect id in ledKey[0].scanCode
                    // instead of per-key colours.
                    F<ColorCommboBoxEx>(page, "cbbKeyLedMode").SelectedIndex = (int)KeyLedModeEnum.呼吸;
                    MKBLibBase.FWLed led = ReadKeys();
                    Assert.Equal(1, led.byCmd);
                    Assert.Equal((byte)FWEffect.Breathing, led.ledKey[0].scanCode);
                    TKM600 board = F<TKM600>(page, "mkB600");
                    Control keyA = board.GetKeyControl(KeyLocationEnum.A).KeyObject;
                    // The preview of key A must leave Transparent and gain a non-zero alpha within
                    // 3000 ms, which shows the page animates the effect on the board.
                    Assert.True(Ui.Until(() => keyA.BackColor != Color.Transparent && keyA.BackColor.A > 0, 3000));
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void TheKeycapBrightnessIsReadAgainWhenTheEffectIsUnchanged()
        {
            Ui.Run(() =>
            {
                MKBLibBase lib = FreshKeyboard();
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    // The page has already read the factory effect. Reusing its id and
                    // ledKey[1].scanCode changes only the brightness, so the re-read has to update
                    // the slider even though the effect is the same.
                    MKBLibBase.FWLed keys = ReadKeys();
                    // the same effect at another brightness, as the keyboard's own keys set it
                    Assert.True(lib.SetEffectLighting(50, (FWEffect)keys.ledKey[0].scanCode, keys.ledKey[1].scanCode));
                    Call(page, "GetBackgroundLighting");
                    // Brightness 50 set on the keyboard shows as slider step 2.
                    Assert.Equal(2, F<ColorSlider>(page, "trackBarKCBrightness").Value);
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void CustomKeyColoursByClickAndDragReachTheKeyboard()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    F<CheckBoxX>(page, "cbKeycapLed").Checked = true;
                    F<CheckBoxX>(page, "rbCustomKCLedMode").Checked = true;
                    // Turning on custom keycap colours writes command 2.
                    Assert.Equal(2, ReadKeys().byCmd);
                    // With red depth 200, every coloured key reads back as exactly 200u, so red
                    // occupies the low byte of the stored colour word.
                    F<ColorSlider>(page, "trackBarRedDepth").Value = 200;
                    TKM600 board = F<TKM600>(page, "mkB600");
                    Call(page, "mkB600_KeyCapClickEvent", board.GetKeyControl(KeyLocationEnum.A).KeyObject, EventArgs.Empty);

                    // Key bounds are used as board coordinates. The drag starts 2 pixels inside
                    // Q's left edge at its vertical middle and ends 2 pixels inside W's right
                    // edge. Q and W therefore fall in the dragged area, and E, further right, does
                    // not.
                    Rectangle q = board.GetKeyControl(KeyLocationEnum.Q).KeyObject.Bounds;
                    Rectangle w = board.GetKeyControl(KeyLocationEnum.W).KeyObject.Bounds;
                    int y = q.Top + q.Height / 2;
                    // Down, move and up go in this order, with the left button held during the
                    // move, as a real drag would deliver them.
                    Call(page, "mkB600_MouseDown", board, new MouseEventArgs(MouseButtons.Left, 1, q.Left + 2, y, 0));
                    Call(page, "mkB600_MouseMove", board, new MouseEventArgs(MouseButtons.Left, 0, w.Right - 2, y + 2, 0));
                    Call(page, "mkB600_MouseUp", board, new MouseEventArgs(MouseButtons.Left, 1, w.Right - 2, y + 2, 0));

                    MKBLibBase.FWLed led = ReadKeys();
                    Assert.Equal(200u, KeyColour(led, KeyLocationEnum.A));
                    Assert.Equal(200u, KeyColour(led, KeyLocationEnum.Q));
                    Assert.Equal(200u, KeyColour(led, KeyLocationEnum.W));
                    Assert.Equal(0u, KeyColour(led, KeyLocationEnum.E));
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void StripSchemeSavesToAFileAndLoadsBack()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                // An empty open id keeps the save local; the logged-in test covers uploading.
                AppData.LoginOpenID = "";
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    F<CheckBoxX>(page, "rbCustomArLedMode").Checked = true;
                    // pbArLed2 selects strip LED 1 and pbDefColor2 colours it, which gives
                    // 0x0000FF at index 1 after the load.
                    Call(page, "pbArLed_Click", F<PictureBox>(page, "pbArLed2"), EventArgs.Empty);
                    Call(page, "pbDefColor_Click", F<PictureBox>(page, "pbDefColor2"), EventArgs.Empty);
                    // The name answer is set up before the save handler runs, since the dialog
                    // opens inside that call.
                    Ui.Answer<InputName>(d => { d.FullName = "red2"; d.picOK_Click(null, null); });
                    Call(page, "btSaveArLed_CommonButtonClick", null, EventArgs.Empty);
                    // Strip schemes go under a TKM600 folder with the .ar extension.
                    string file = AppData.KLedFilePath + "TKM600\\red2.ar";
                    Assert.True(File.Exists(file));
                    // Only the first 20 characters and the ending are compared against the
                    // expected encoding.
                    Assert.Equal("0124" + "01000000" + "02FF0000", File.ReadAllText(file).Substring(0, 20));
                    Assert.EndsWith("FDFF", File.ReadAllText(file));

                    // Switching to fixed mode index 0 rewrites the strip with
                    // m_ArroundLedValue[0], so the later load has a visible change to undo.
                    F<CheckBoxX>(page, "rbFixArLedMode").Checked = true;
                    F<ColorCommboBoxEx>(page, "cbbArLedMode").SelectedIndex = 0;
                    Assert.Equal(LEDSettingTKM600.m_ArroundLedValue[0], ReadStrip(false).byCmd);
                    Ui.Answer<SelectSolution>(d =>
                    {
                        F<ListBox>(d, "lstFile").SelectedItem = "red2";
                        d.picOK_Click(null, null);
                    });
                    Call(page, "btLoadArLed_CommonButtonClick", null, EventArgs.Empty);
                    MKBLibBase.FWLed led = ReadStrip(true);
                    Assert.Equal(LEDSettingTKM600.m_ArroundLedValue[7], led.byCmd);
                    Assert.Equal(new uint[] { 0, 0x0000FF, 0 }, led.ledKey.Take(3).Select(k => k.color).ToArray());
                }
                finally { Close(form); }
            });
        }

        [Fact]
        public void KeycapSchemeUploadsListsAndDeletesWhenLoggedIn()
        {
            // The shared server's deviceConfig store is read directly to see what the page
            // uploaded.
            StubServer.Server server = TestServer.Instance;
            Ui.Run(() =>
            {
                FreshKeyboard();
                // With an open id set, a keycap save also uploads the scheme under that id.
                AppData.LoginOpenID = StubServer.Server.OpenIdOf("carol");
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    F<CheckBoxX>(page, "cbKeycapLed").Checked = true;
                    F<CheckBoxX>(page, "rbCustomKCLedMode").Checked = true;
                    TKM600 board = F<TKM600>(page, "mkB600");
                    Call(page, "mkB600_KeyCapClickEvent", board.GetKeyControl(KeyLocationEnum.A).KeyObject, EventArgs.Empty);
                    Ui.Answer<InputName>(d => { d.FullName = "onlyA"; d.picOK_Click(null, null); });
                    Call(page, "btSaveKeyLed_CommonButtonClick", null, EventArgs.Empty);
                    // Single fails if the save uploaded no record, or more than one, for this open
                    // id.
                    var uploaded = server.Store.List("deviceConfig").Single(c => (string)c["open_id"] == AppData.LoginOpenID);
                    Assert.Equal("3", (string)uploaded["config_type"]);
                    Assert.Equal("onlyA", (string)uploaded["config_name"]);
                    Assert.Contains("1FFF0000", (string)uploaded["config_content"]);

                    // the local copy goes; loading lists the cloud's schemes and writes them back
                    string file = AppData.KLedFilePath + "TKM600\\onlyA.kc";
                    // Deleting the local file and resetting the keyboard means the reloaded file
                    // and key colour can only come from the server's copy.
                    File.Delete(file);
                    AppData.TD_KBLib.SetToDefault();
                    Ui.Answer<SelectSolution>(d =>
                    {
                        F<ListBox>(d, "lstFile").SelectedItem = "onlyA";
                        d.picOK_Click(null, null);
                    });
                    Call(page, "btLoadKeyLed_CommonButtonClick", null, EventArgs.Empty);
                    Assert.True(File.Exists(file));
                    // Key A's colour from the default click reads back as 0x0000FF.
                    Assert.Equal(0x0000FFu, KeyColour(ReadKeys(), KeyLocationEnum.A));

                    // deleting the scheme removes it here and on the server
                    Ui.Answer<SelectSolution>(d =>
                    {
                        F<ListBox>(d, "lstFile").SelectedItem = "onlyA";
                        // The confirmation box appears during lblDelete_Click, so this timer is
                        // started before that call. It ticks every 50 ms until a visible box
                        // exists, then stops and confirms it.
                        Timer confirm = new Timer { Interval = 50 };
                        confirm.Tick += (s, e) =>
                        {
                            // The exact type comparison skips forms derived from CustomDialog, so
                            // only a plain CustomDialog matches.
                            CustomDialog box = Application.OpenForms.OfType<CustomDialog>().FirstOrDefault(f => f.GetType() == typeof(CustomDialog) && f.Visible);
                            if (box == null) return;
                            confirm.Stop();
                            box.picOK_Click(null, null);
                        };
                        confirm.Start();
                        Call(d, "lblDelete_Click", null, EventArgs.Empty);
                        // Cancel then closes the selection dialog without choosing a scheme.
                        d.picCancel_Click(null, null);
                    });
                    // This load call opens the selection dialog in which the delete happens.
                    Call(page, "btLoadKeyLed_CommonButtonClick", null, EventArgs.Empty);
                    Assert.False(File.Exists(file));
                    Assert.DoesNotContain(server.Store.List("deviceConfig"), c => (string)c["open_id"] == AppData.LoginOpenID);
                }
                finally
                {
                    // The open id is cleared before closing so later tests run logged out.
                    AppData.LoginOpenID = "";
                    Close(form);
                }
            });
        }

        [Fact]
        public void AKeySchemeLoadedDuringAnEffectStaysOnThePreviewAndSavesItsColours()
        {
            Ui.Run(() =>
            {
                FreshKeyboard();
                AppData.LoginOpenID = "";
                MainForm form = ShowMain();
                try
                {
                    LEDSettingTKM600 page = LedPage(form);
                    F<CheckBoxX>(page, "cbKeycapLed").Checked = true;
                    F<CheckBoxX>(page, "rbCustomKCLedMode").Checked = true;
                    TKM600 board = F<TKM600>(page, "mkB600");
                    Call(page, "mkB600_KeyCapClickEvent", board.GetKeyControl(KeyLocationEnum.A).KeyObject, EventArgs.Empty);
                    Ui.Answer<InputName>(d => { d.FullName = "onlyA"; d.picOK_Click(null, null); });
                    Call(page, "btSaveKeyLed_CommonButtonClick", null, EventArgs.Empty);
                    // The file written for key A alone is kept, to compare with the save made
                    // after the load.
                    string saved = File.ReadAllText(AppData.KLedFilePath + "TKM600\\onlyA.kc");

                    // 恢复默认 starts the breathing effect on the preview
                    AnswerMessage();
                    Call(page, "btResetKeyLed_CommonButtonClick", null, EventArgs.Empty);
                    Control keyE = board.GetKeyControl(KeyLocationEnum.E).KeyObject;
                    // frames come while the effect brightens
                    Color last = Color.Empty;
                    // last carries the previous frame between polls. The condition holds once two
                    // reads in a row are full red with a rising alpha.
                    Assert.True(Ui.Until(() => { Color c = keyE.BackColor; bool up = c.R == 255 && last.R == 255 && c.A > last.A; last = c; return up; }, 8000));
                    Ui.Answer<SelectSolution>(d =>
                    {
                        F<ListBox>(d, "lstFile").SelectedItem = "onlyA";
                        // the page is busy a moment as the dialog goes, and the effect's frames queue up meanwhile
                        d.HandleDestroyed += (s, e) => System.Threading.Thread.Sleep(100);
                        d.picOK_Click(null, null);
                    });
                    Call(page, "btLoadKeyLed_CommonButtonClick", null, EventArgs.Empty);
                    // The condition never holds and the result is ignored. The call only gives
                    // frames queued during the dialog time to arrive before the preview is
                    // checked.
                    Ui.Until(() => false, 300);
                    // After the load, E is Transparent again, so queued effect frames did not
                    // repaint it, while A shows the loaded colour. The 0x0000FF word stored by the
                    // default click shows as RGB 255, 0, 0 on the preview.
                    Assert.Equal(Color.Transparent, keyE.BackColor);
                    Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), board.GetKeyControl(KeyLocationEnum.A).KeyObject.BackColor.ToArgb());

                    Ui.Answer<InputName>(d => { d.FullName = "again"; d.picOK_Click(null, null); });
                    Call(page, "btSaveKeyLed_CommonButtonClick", null, EventArgs.Empty);
                    // A second save has to match the first exactly, which shows the saved colours
                    // come from the loaded scheme and not from effect frames.
                    Assert.Equal(saved, File.ReadAllText(AppData.KLedFilePath + "TKM600\\again.kc"));
                }
                finally { Close(form); }
            });
        }
    }
}

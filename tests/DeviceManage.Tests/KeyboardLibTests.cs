/*
 * Tests that keyboard settings written through MKBLibBase read back unchanged, or with the exact
 * values the test pins, from the library's getters. The settings covered are lighting, key
 * functions, macros, base settings and function switches. Most tests get a fresh instance from
 * OpenLib, write through the setters, then fill an empty structure or buffer from the matching
 * getter and compare. The first test goes instead through MainForm.InitKBLib and AppData.TD_KBLib,
 * and toggles the process-wide DM_SDKDLL_KEYBOARD variable to check the path where no keyboard is
 * found.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;

namespace DeviceManage.Tests
{
    /// <summary>The keyboard driver library (MKBLib86) against the SDKDLL stand-in.</summary>
    public class KeyboardLibTests
    {
        /// <summary>
        /// Opens the driver with a zero handle and resets every setting to default, so each test
        /// starts from the same state whatever an earlier test wrote; both calls are asserted so a
        /// setup failure stops the test at once.
        /// </summary>
        private static MKBLibBase OpenLib()
        {
            MKBLibBase lib = new MKBLib86();
            Assert.True(lib.OpenUSBDriver(IntPtr.Zero));
            Assert.True(lib.SetToDefault());
            return lib;
        }

        /// <summary>
        /// Each FWLed gets its own 144-slot key array; called with zeros it serves as an empty
        /// target for the getters to fill.
        /// </summary>
        private static MKBLibBase.FWLed NewLed(byte cmd, byte brightness, byte number)
        {
            return new MKBLibBase.FWLed { byCmd = cmd, byBrightness = brightness, Number = number, ledKey = new MKBLibBase.FWLedKey[144] };
        }

        [Fact]
        public void InitKBLibOpensThePluggedKeyboard()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                Assert.True(form.InitKBLib());
                MKBLibBase.DevInfo info = default(MKBLibBase.DevInfo);
                Assert.True(AppData.TD_KBLib.GetDeviceInfo(ref info));
                // The device found must report the pid listed for the TKM600 entry in the model
                // table, with firmware version 24 or later.
                Assert.Equal(AppData.KBConfigTab[(int)KeyboardModel.TKM600].pid, info.pid);
                Assert.True(info.fwVer >= 24);

                // The variable is set for the whole process, so the finally block clears it;
                // otherwise later tests would also see no keyboard.
                Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", "none");
                try
                {
                    Assert.False(form.InitKBLib());
                    Assert.False(AppData.TD_KBLib.GetDeviceInfo(ref info));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("DM_SDKDLL_KEYBOARD", null);
                }
            });
        }

        [Fact]
        public void StripModeAndCustomColoursReadBack()
        {
            MKBLibBase lib = OpenLib();
            MKBLibBase.FWLed led = NewLed(0x21, 75, 4);
            led.ledKey[0].color = 0x00563412;
            Assert.True(lib.SetAroundLighting(led));
            MKBLibBase.FWLed back = NewLed(0, 0, 0);
            Assert.True(lib.GetAroundLighting(ref back, false));
            // The command, brightness and entry count come back as written, and so does the single
            // colour in slot 0.
            Assert.Equal(new byte[] { 0x21, 75, 4 }, new[] { back.byCmd, back.byBrightness, back.Number });
            Assert.Equal(0x00563412u, back.ledKey[0].color);

            led = NewLed(0x31, 100, 36);
            // Slot i gets scan code i+1 and colour i*0x010203, so every entry differs; i = 2 gives
            // scan code 3 and colour 0x020406.
            for (int i = 0; i < 36; i++)
            {
                led.ledKey[i].scanCode = (byte)(i + 1);
                led.ledKey[i].color = (uint)(i * 0x010203);
            }
            Assert.True(lib.SetAroundLighting(led));
            back = NewLed(0, 0, 0);
            Assert.True(lib.GetAroundLighting(ref back, true));
            // The command read back differs from the 0x31 written; the test pins the value
            // returned.
            Assert.Equal(0x26, back.byCmd);
            // Only the first 36 slots were filled, so only those are compared, scan code and
            // colour alike.
            Assert.Equal(led.ledKey.Take(36), back.ledKey.Take(36));
        }

        [Fact]
        public void KeyEffectAndCustomKeyColoursReadBack()
        {
            MKBLibBase lib = OpenLib();
            Assert.True(lib.SetEffectLighting(50, FWEffect.Ripple, 6));
            MKBLibBase.FWLed back = NewLed(0, 0, 0);
            Assert.True(lib.GetBackgroundLighting(ref back));
            // The effect and its speed-like argument come back in the scanCode fields of key slots
            // 0 and 1, not in their own fields.
            Assert.Equal(new byte[] { 1, 50, (byte)FWEffect.Ripple, 6 }, new[] { back.byCmd, back.byBrightness, back.ledKey[0].scanCode, back.ledKey[1].scanCode });

            MKBLibBase.FWLed led = NewLed(1, 100, 1);
            led.ledKey[0].scanCode = (byte)KeyLocationEnum.A;
            led.ledKey[0].color = 0xC8;
            Assert.True(lib.SetBackgroundLighting(led, true));
            back = NewLed(0, 0, 0);
            Assert.True(lib.GetBackgroundLighting(ref back));
            // The command reads back as 2 though 1 was written.
            Assert.Equal(2, back.byCmd);
            // Only the first Number entries are valid; Single also fails if key A appears more
            // than once among them.
            Assert.Equal(0xC8u, back.ledKey.Take(back.Number).Single(k => k.scanCode == (byte)KeyLocationEnum.A).color);
        }

        [Fact]
        public void KeyFunctionsRoundTripThroughGetAllKeyFunc()
        {
            MKBLibBase lib = OpenLib();
            // Callers pass the key being changed first, then the key it sends.
            Assert.True(lib.SetKeyToKeyboardKey((byte)KeyLocationEnum.A, (byte)KeyLocationEnum.B));
            Assert.True(lib.SetKeyToMouseKey((byte)KeyLocationEnum.F1, FWMouseFunc.Double_Click));
            Assert.True(lib.SetKeyToMediaKey((byte)KeyLocationEnum.F2, FWMediaFunc.Mute));
            Assert.True(lib.SetKeyDisable((byte)KeyLocationEnum.LWin));

            // The table holds 4-byte records of key, function, value and one unchecked byte; 576
            // bytes fit 144 records.
            int len = 576;
            byte[] table = new byte[len];
            Assert.True(lib.GetAllKeyFunc(table, ref len));
            Func<KeyLocationEnum, byte[]> record = key =>
            {
                for (int i = 0; i < table.Length; i += 4)
                    if (table[i] == (byte)key) return new[] { table[i + 1], table[i + 2] };
                return null;
            };
            Assert.Equal(new byte[] { (byte)FWBtnSetFunc.ReKeyLocation, (byte)KeyLocationEnum.B }, record(KeyLocationEnum.A));
            Assert.Equal(new byte[] { (byte)FWBtnSetFunc.MouseFunc, (byte)FWMouseFunc.Double_Click }, record(KeyLocationEnum.F1));
            Assert.Equal(new byte[] { (byte)FWBtnSetFunc.MediaFunc, (byte)FWMediaFunc.Mute }, record(KeyLocationEnum.F2));
            Assert.Equal((byte)FWBtnSetFunc.BtnDisable, record(KeyLocationEnum.LWin)[0]);
            // Remapping A to send B leaves B's own record at its default.
            Assert.Equal((byte)FWBtnSetFunc.BtnDefault, record(KeyLocationEnum.B)[0]);

            Assert.True(lib.SetKeyDefault((byte)KeyLocationEnum.A));
            // len is passed by ref, so it is reset to the full capacity before the second read.
            len = 576;
            Assert.True(lib.GetAllKeyFunc(table, ref len));
            Assert.Equal((byte)FWBtnSetFunc.BtnDefault, record(KeyLocationEnum.A)[0]);
        }

        [Fact]
        public void MacroNameAndContentReadBack()
        {
            MKBLibBase lib = OpenLib();
            byte key = (byte)KeyLocationEnum.F5;
            byte[] content = { 0xFB, 0xFD, 0x3A, 0xFD, 0x0D, 0xFE, 0x0D, 0xFE, 0x3A, 0xFF };
            // The name has three CJK characters, 9 bytes in UTF-8, so its length is passed in
            // bytes.
            byte[] name = Encoding.UTF8.GetBytes("截屏宏");
            Assert.True(lib.SetKeyMacroContent(key, content, content.Length));
            Assert.True(lib.SetKeyMacroName(key, name, name.Length));

            FWBtnSetFunc func = FWBtnSetFunc.BtnDefault;
            byte index = 0;
            Assert.True(lib.GetKeyFunc(key, ref func, ref index));
            // Once a macro is stored, the key reports MacroName; the returned index is not
            // checked.
            Assert.Equal(FWBtnSetFunc.MacroName, func);
            int len = 1024;
            byte[] buf = new byte[len];
            Assert.True(lib.GetKeyMacroName(key, buf, ref len));
            Assert.Equal("截屏宏", Encoding.UTF8.GetString(buf, 0, len));
            len = 4096;
            buf = new byte[len];
            Assert.True(lib.GetKeyMacroContent(key, buf, ref len));
            // The getter rewrites len to the number of bytes it filled, so only that prefix is
            // compared with what was written.
            Assert.Equal(content, buf.Take(len));
        }

        [Fact]
        public void BaseSettingsAndDisabledKeysReadBack()
        {
            MKBLibBase lib = OpenLib();
            Assert.True(lib.SetKeyBoardBaseSetting(4, 75, 2));
            Assert.True(lib.SetDisabledKey(0x0A));
            byte polling = 0, brightness = 0, nkey = 0, disabled = 0;
            Assert.True(lib.GetKeyBoardBaseSetting(ref polling, ref brightness, ref nkey));
            // The three values return in the order polling, brightness, nkey.
            Assert.Equal(new byte[] { 4, 75, 2 }, new[] { polling, brightness, nkey });
            Assert.True(lib.GetDisabledKey(ref disabled));
            Assert.Equal(0x0A, disabled);
        }

        [Fact]
        public void FunctionSwitchWithTwoArgumentsReadsBack()
        {
            MKBLibBase lib = OpenLib();
            Assert.True(lib.SetFuncitonSwitch(9, 3));
            ushort value = 0;
            // With a null buffer only the single value is read.
            Assert.True(lib.GetFuncitonSwitch(9, ref value, null));
            Assert.Equal(3, value);

            ushort len = 544;
            byte[] counts = new byte[len];
            Assert.True(lib.GetFuncitonSwitch((byte)FunctionSwitch.Query_Power_saving_time, ref len, counts));
            // Here len goes in as the buffer size and comes back as the count filled; this query
            // fills all 544 bytes.
            Assert.Equal(544, len);
        }
    }
}

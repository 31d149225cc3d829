/*
 * Checks the TDMouseDrive mouse driver end to end against a simulated TSG660: opening and
 * unplugging, storing and reading back settings, real-time pushes, summary counts, LED script
 * transfer, key configuration, firmware flashing and frame parsing. Most tests show a ReplyPage in
 * a new MainForm, then open the shared AppData.Td_mouse with the model's vid and pid. The driver
 * hands each mouse reply to the current page, and the test waits on that page for reply codes.
 * CloseMouse in each finally ends the HID link and the response thread so the next test starts
 * clean. The firmware and frame tests use their own TDMouseDrive instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DeviceManage.model;
using Xunit;

namespace DeviceManage.Tests
{
    /// <summary>
    /// The mouse driver TDMouseDrive against the simulated TSG660 behind the HidCom stand-in.
    /// </summary>
    public class MouseDriverTests
    {
        /// <summary>
        /// Every test uses this model; its enum value is both the index written to
        /// AppData.CurMouseIndex and the row read from AppData.MouseConfigTab.
        /// </summary>
        private const MouseModel Model = MouseModel.TSG660;

        /// <summary>A page in the main window's page area that keeps the mouse replies it is given.</summary>
        private class ReplyPage : FormBase
        {
            /// <summary>
            /// Replies are kept in the order they arrive, and Wait removes each one it returns, so
            /// a later Wait for the same code needs a newer reply.
            /// </summary>
            public readonly List<MessageEventArgs> Replies = new List<MessageEventArgs>();

            /// <summary>
            /// Overrides the page hook the driver's replies reach, keeping each reply instead of
            /// updating controls.
            /// </summary>
            public override void ResponseMessge(MessageEventArgs e)
            {
                Replies.Add(e);
            }

            /// <summary>Pumps until a reply with this code arrives and takes it.</summary>
            public MessageEventArgs Wait(byte reply)
            {
                MessageEventArgs found = null;
                // FirstOrDefault takes the oldest stored reply with the code, and the assignment
                // inside the condition hands it out of the lambda.
                Ui.Until(() => (found = Replies.FirstOrDefault(r => r.CmdResponse == reply)) != null);
                Assert.True(found != null, "no reply 0x" + reply.ToString("X2"));
                // Removing the taken reply lets two Waits for the same code, such as the two 0xB2
                // pushes, return two different replies.
                Replies.Remove(found);
                return found;
            }
        }

        private static ReplyPage ShowPage()
        {
            // The private AddPage is invoked with the page and the caption "reply", and the
            // trailing two arguments are null.
            MainForm form = new MainForm();
            ReplyPage page = new ReplyPage();
            // a page of the main window's navigation, made the current page
            typeof(MainForm).GetMethod("AddPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { page, "reply", null, null });
            form.Show();
            // The window's private ui field is read so that its SetCheck can select the page by
            // index.
            object ui = typeof(MainForm).GetField("ui", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // GetForm is tried at indexes 0, 1, 2 and so on until it returns the page just added;
            // that index is then given to SetCheck.
            int index = 0;
            while (form.GetForm(index) != page) index++;
            ui.GetType().GetMethod("SetCheck").Invoke(ui, new object[] { index });
            return page;
        }

        /// <summary>Opens AppData.Td_mouse on the simulated mouse, as the main window does.</summary>
        private static TDMouseDrive OpenMouse()
        {
            // Clearing DM_HID_DEVICES leaves the device list at its unset value, which the opening
            // test expects to include the simulated mouse.
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            // The current mouse index must name the model before AppData.Td_mouse is taken, since
            // the tests read and compare against that model.
            AppData.CurMouseIndex = (int)Model;
            TDMouseDrive mouse = AppData.Td_mouse;
            // The vid and pid come from the model's row in the config table and must be set before
            // OpenHidCom.
            mouse.DeviceVid = AppData.MouseConfigTab[(int)Model].vid;
            mouse.DevicePid = AppData.MouseConfigTab[(int)Model].pid;
            string sn = null;
            // The serial number is passed by ref and not checked; only the true result of
            // OpenHidCom is required.
            Assert.True(mouse.OpenHidCom(ref sn));
            return mouse;
        }

        /// <summary>
        /// The HID link is closed first and the response thread ended after it; every test calls
        /// this from a finally.
        /// </summary>
        private static void CloseMouse()
        {
            AppData.Td_mouse.CloseHidCom();
            AppData.Td_mouse.EndResponseThread();
        }

        /// <summary>
        /// Finds public or non-public instance properties, so reply fields such as OneSecondData
        /// and TotalData are reachable even when not public.
        /// </summary>
        private static T Prop<T>(object target, string name)
        {
            return (T)target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Finds only non-public instance fields; a public field name would make GetField return
        /// null and the GetValue call throw.
        /// </summary>
        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void OpeningReadsTheBluetoothAddressAndUnplugClosesIt()
        {
            Ui.Run(() =>
            {
                ReplyPage page = ShowPage();
                TDMouseDrive mouse = OpenMouse();
                try
                {
                    // The 0xF0 reply arrives after opening without any request from the test, and
                    // its BlueToothAddr must equal this address.
                    Assert.Equal("7C:3F:31:51:10:07", page.Wait(0xF0).BlueToothAddr);
                    Assert.True(mouse.IsDeviceOpened());

                    // Setting the variable to "none" acts as unplugging: the next IsDeviceOpened
                    // check reports false and GetVersion fails.
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
                    Assert.False(mouse.IsDeviceOpened());
                    Assert.False(mouse.GetVersion());
                }
                finally
                {
                    // Reset before CloseMouse so later tests see the mouse plugged in again even
                    // when an assertion above failed.
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                    CloseMouse();
                }
            });
        }

        [Fact]
        public void SettingsAreStoredAndReadBack()
        {
            Ui.Run(() =>
            {
                ReplyPage page = ShowPage();
                TDMouseDrive mouse = OpenMouse();
                try
                {
                    // Each setter is followed by a wait on its acknowledgement (0x90, 0x82) that
                    // must not report an error, and each getter by a wait on its own reply code
                    // (0x91, 0x83, 0x9B, 0x8B).
                    Assert.True(mouse.SetDpiGearValue(3, 2400));
                    Assert.False(page.Wait(0x90).IsError);
                    mouse.GetDpiGearValue(3);
                    MessageEventArgs gear = page.Wait(0x91);
                    Assert.Equal(3, gear.DpiLevel);
                    Assert.Equal(2400, gear.DpiValue);

                    // SetReturnRate's result is not asserted; only the 0x82 acknowledgement and
                    // the 500 read back through 0x83 are checked.
                    mouse.SetReturnRate(500);
                    Assert.False(page.Wait(0x82).IsError);
                    mouse.GetReturnRate();
                    Assert.Equal(500, page.Wait(0x83).ReturnRate);

                    // No acknowledgement is awaited here; the test relies on the 0x9B reply to
                    // GetAxisModeDpi carrying the X value 1200 and the Y value 900.
                    mouse.SetAxisModeDpi(1200, 900);
                    mouse.GetAxisModeDpi();
                    MessageEventArgs xy = page.Wait(0x9B);
                    Assert.Equal(1200, xy.XAxisDPI);
                    Assert.Equal(900, xy.YAxisDPI);

                    Assert.True(mouse.SetLedColor(System.Drawing.Color.FromArgb(0x12, 0x34, 0x56)));
                    mouse.GetLedColor();
                    // Masking with 0xFFFFFF drops the alpha byte of ToArgb, so 0x12, 0x34, 0x56
                    // compare as 0x123456 whatever alpha the reply carries.
                    Assert.Equal(0x123456, page.Wait(0x8B).LedColor.ToArgb() & 0xFFFFFF);
                }
                finally
                {
                    CloseMouse();
                }
            });
        }

        [Fact]
        public void RealTimeSwitchPushesOneSecondDataWithHeartRate()
        {
            Ui.Run(() =>
            {
                ReplyPage page = ShowPage();
                TDMouseDrive mouse = OpenMouse();
                try
                {
                    // Heart rate is switched on before real-time sending so that the pushed data
                    // carries a heart rate.
                    mouse.SetHeartRateSwitch(1);
                    Assert.True(page.Wait(0xA0).HeartSwitch);
                    mouse.SetRealTimeSendSwitch(1);
                    Assert.True(page.Wait(0xB0).RealSendSwitch);

                    // Two consecutive 0xB2 pushes are taken; the assertions need the second's No
                    // to be the first's plus one, its HeartMaxData between 60 and 100, and its
                    // MoveDistance above zero.
                    object first = Prop<object>(page.Wait(0xB2), "OneSecondData");
                    object second = Prop<object>(page.Wait(0xB2), "OneSecondData");
                    Assert.Equal(Prop<int>(first, "No") + 1, Prop<int>(second, "No"));
                    Assert.InRange(Prop<int>(second, "HeartMaxData"), 60, 100);
                    Assert.True(Prop<ulong>(second, "MoveDistance") > 0);

                    mouse.SetRealTimeSendSwitch(0);
                    Assert.False(page.Wait(0xB0).RealSendSwitch);
                }
                finally
                {
                    // Heart rate is switched off even after a failure, since the same simulated
                    // mouse is opened by every test.
                    mouse.SetHeartRateSwitch(0);
                    CloseMouse();
                }
            });
        }

        [Fact]
        public void SummaryCountsGrowWhileTheMouseIsUsed()
        {
            Ui.Run(() =>
            {
                ReplyPage page = ShowPage();
                TDMouseDrive mouse = OpenMouse();
                try
                {
                    // The 0xC0 reply is taken twice; the second must show more left clicks and a
                    // greater move distance than the first.
                    mouse.GetSummaryData();
                    object before = Prop<object>(page.Wait(0xC0), "TotalData");
                    // The condition never becomes true, so the call returns only when its 2200
                    // limit ends, giving the simulated use time to grow the counts.
                    Ui.Until(() => false, 2200);
                    mouse.GetSummaryData();
                    object after = Prop<object>(page.Wait(0xC0), "TotalData");
                    Assert.True(Prop<int>(after, "LeftClicks") > Prop<int>(before, "LeftClicks"));
                    Assert.True(Prop<ulong>(after, "MoveDistance") > Prop<ulong>(before, "MoveDistance"));
                }
                finally
                {
                    CloseMouse();
                }
            });
        }

        [Fact]
        public void LedScriptWrittenToTheMouseReadsBackTheSame()
        {
            // Both temp paths are created before the UI run and deleted in its finally.
            string path = Path.GetTempFileName(), back = Path.GetTempFileName();
            Ui.Run(() =>
            {
                ReplyPage page = ShowPage();
                TDMouseDrive mouse = OpenMouse();
                try
                {
                    // The 0xF0 reply sent on opening is taken first.
                    page.Wait(0xF0);
                    // The script is three 128-byte records, each written by sentToRecord at offset
                    // row * 128, so it is 384 bytes long.
                    byte[] script = new byte[3 * 128];
                    for (int row = 0; row < 3; row++)
                    {
                        // Row 0 gets op 1 and time 300, row 1 op 2 and time 600, row 2 op 1 and
                        // time 900; every LED gets a different colour, so a swapped or dropped
                        // byte changes the file read back.
                        LedSent sent = new LedSent { op = 1 + row % 2, time = 300 * (row + 1), bright0 = 90, bright1 = 40 };
                        for (int i = 0; i < LedSent.ledNum; i++) sent.color[i] = System.Drawing.Color.FromArgb(row * 50, i * 10, 255 - i);
                        LedSent.sentToRecord(sent, script, row * 128);
                    }
                    File.WriteAllBytes(path, script);
                    List<UpdFirmwareEventArgs> events = new List<UpdFirmwareEventArgs>();
                    // Write and read progress both go into one list so that one check covers every
                    // error flag.
                    mouse.WriteLedFileMessageSend += (s, e) => events.Add(e);
                    mouse.ReadLedFileMessageSend += (s, e) => events.Add(e);

                    // The lambda for the CustomDialog presses OK; one is set up before the write
                    // and another before the read.
                    Ui.Answer<CustomDialog>(d => d.picOK_Click(null, null));
                    mouse.WriteLedFile(path, 5);
                    Ui.Answer<CustomDialog>(d => d.picOK_Click(null, null));
                    mouse.ReadLedFile(5);
                    // The script read back from slot 5 is saved to a second file, which must equal
                    // the written bytes exactly.
                    mouse.saveLedFile(back);

                    Assert.DoesNotContain(events, e => e.IsError);
                    Assert.Equal(script, File.ReadAllBytes(back));
                }
                finally
                {
                    CloseMouse();
                    File.Delete(path);
                    File.Delete(back);
                }
            });
        }

        [Fact]
        public void KeyConfigReadReportsProgressAndGetsTheKeyRemap()
        {
            Ui.Run(() =>
            {
                ShowPage();
                TDMouseDrive mouse = OpenMouse();
                try
                {
                    // Progress events are collected while the key configuration is read.
                    List<UpdFirmwareEventArgs> events = new List<UpdFirmwareEventArgs>();
                    mouse.MouseKeyMessageSend += (s, e) => events.Add(e);
                    mouse.MouseReadCurKeyConfig();

                    // At least one event must come before completion with progress above zero, and
                    // the final event must mark completion.
                    Assert.Contains(events, e => !e.IsOver && e.Progress > 0);
                    Assert.True(events.Last().IsOver);
                    // The driver's private remap and macro tables are read directly: the first
                    // entry must be a mouse-key remap whose usage value is 0x01, and the first
                    // macro file must hold no records.
                    RemapInfo remap = ((RemapInfo[])Field(mouse, "remapInfoGroup"))[0];
                    Assert.Equal((int)RemapType.MouseKey, remap.type);
                    Assert.Equal(0x01, VirtualMouseKey.usageTab[remap.mouseKey]);
                    Assert.Equal(0, ((MacroFile[])Field(mouse, "macroFileGroup"))[0].recordNum);
                }
                finally
                {
                    CloseMouse();
                }
            });
        }

        [Fact]
        public void FirmwareHexFileIsFlashedBlockByBlock()
        {
            // The firmware test makes its own TDMouseDrive, but still selects the model so the
            // shared state matches the config row used.
            AppData.CurMouseIndex = (int)Model;
            MouseConfig config = AppData.MouseConfigTab[(int)Model];
            string path = Path.GetTempFileName();
            // The file is in Intel HEX form: it starts with an extended linear address record, and
            // data records for addresses 0x4000 up to 0x4000 + 299 follow.
            StringBuilder hex = new StringBuilder(":020000040800F2\n");
            for (int addr = 0x4000; addr < 0x4000 + 300; addr += 16)
            {
                // 300 bytes split into 18 full records of 16 bytes (288 bytes) and one last record
                // at 0x4120 with 12 bytes.
                int n = Math.Min(16, 0x4000 + 300 - addr);
                byte[] record = new byte[4 + n];
                // Byte 0 is the data length, bytes 1 and 2 are the high and low address bytes,
                // byte 3 stays 0 as the data record type, and each data byte is the low byte of
                // its own address.
                record[0] = (byte)n; record[1] = (byte)(addr >> 8); record[2] = (byte)addr;
                for (int i = 0; i < n; i++) record[4 + i] = (byte)(addr + i);
                // The checksum is the two's complement of the byte sum, cut to one byte, so all
                // the record's bytes plus the checksum add to zero modulo 256.
                hex.Append(':').Append(BitConverter.ToString(record).Replace("-", ""))
                   .Append(((byte)(-record.Sum(b => b))).ToString("X2")).Append('\n');
            }
            // The end-of-file record closes the image.
            hex.Append(":00000001FF\n");
            File.WriteAllText(path, hex.ToString());

            // A separate driver built from the config row's vid and pid flashes the file; it is
            // closed in the finally and never made AppData.Td_mouse.
            TDMouseDrive mouse = new TDMouseDrive(config.vid, config.pid);
            List<UpdFirmwareEventArgs> events = new List<UpdFirmwareEventArgs>();
            mouse.FirmwareMessageSend += (s, e) => events.Add(e);
            try
            {
                mouse.BrushFirmware(path);
            }
            finally
            {
                mouse.CloseHidCom();
            }

            // The hex file is expected to be gone after BrushFirmware, which is why this test does
            // not delete it.
            Assert.False(File.Exists(path));
            Assert.DoesNotContain(events, e => e.IsError);
            // Progress must reach 100, no event may report an error, and the last event must mark
            // completion.
            Assert.Equal(100, events.Max(e => e.Progress));
            Assert.True(events.Last().IsOver);
        }

        [Fact]
        public void ReceiverDropsAFrameWithABadTailAndFindsTheNextOne()
        {
            TDMouseDrive mouse = new TDMouseDrive();
            // The two frames differ in one byte only, and the test expects only the good one to be
            // accepted.
            byte[] good = { 0xAA, 0x04, 0xAE, 0x93, 0x02, 0x20, 0x03, 0xB2, 0x55 };
            byte[] bad = { 0xAA, 0x04, 0xAE, 0x91, 0x02, 0x20, 0x03, 0xB2, 0x55 };
            // A stray byte comes first, then the bad frame, then the good one: 19 bytes in all.
            byte[] bytes = new byte[] { 0x13 }.Concat(bad).Concat(good).ToArray();
            // The bytes are copied straight into the driver's private poll pool, bypassing the HID
            // link.
            Array.Copy(bytes, (byte[])Field(mouse, "uartPollFramePool"), bytes.Length);
            // The counter must equal the number of bytes placed, or the parser would not see all
            // of them.
            typeof(TDMouseDrive).GetField("uartPollFrameCounter", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mouse, bytes.Length);

            int tries = 0;
            // The loop ends when a frame is accepted or after 10 calls, so parse steps that drop
            // bytes without yielding a frame are allowed.
            while (!mouse.mouseReadFrame() && ++tries < 10) { }
            UartReceData frame = mouse.GetUartReceFramePool();
            // Only the first UartFramePoolLength bytes of the returned frame are compared, since
            // the pool can be longer than the frame.
            Assert.Equal(good, frame.UartFramePool.Take(frame.UartFramePoolLength).ToArray());
            // Once the good frame is taken no whole frame is left, so the next read must fail.
            Assert.False(mouse.mouseReadFrame());
        }
    }
}

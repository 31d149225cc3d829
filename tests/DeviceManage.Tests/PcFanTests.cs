/*
 * Tests the PC fan driver and the LAN colour host through the main window. ShowMainForm builds a
 * MainForm, adds a FanPage to its page area and makes it current, so fan replies reach the page's
 * ResponsePcFanMessge. Each page-based test then sends driver commands and uses FanPage.Wait to
 * pump messages until the reply code it expects arrives. The firmware tests skip the window: they
 * write Intel HEX files, flash them with a separate TDPcFanDrive and compare the simulated fan's
 * Firmware image. The DM_HID_DEVICES variable controls which devices appear present, and every
 * test that changes it resets it in a finally block. AppData.Td_PcFan and AppData.CurPcIndex
 * outlive each test, and ShowMainForm accounts for that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DeviceManage.model;
using Xunit;

namespace DeviceManage.Tests
{
    /// <summary>
    /// The PC fan driver TDPcFanDrive against the simulated TPC300 behind the HidCom stand-in, as the
    /// main window opens it, and SocketHost, the LAN colour server the main window starts.
    /// </summary>
    public class PcFanTests
    {
        /// <summary>A page in the main window's page area that keeps the fan replies it is given.</summary>
        private class FanPage : FormBase
        {
            /// <summary>
            /// Filled as replies arrive on the UI thread; Wait takes entries out, and tests may
            /// also count or clear the list directly.
            /// </summary>
            public readonly List<PcFanEventArgs> Replies = new List<PcFanEventArgs>();

            /// <summary>
            /// Only records the reply, so the assertions run in the test body and not inside the
            /// window's delivery path.
            /// </summary>
            public override void ResponsePcFanMessge(PcFanEventArgs e)
            {
                Replies.Add(e);
            }

            /// <summary>Pumps until a reply with this code arrives and takes it.</summary>
            public PcFanEventArgs Wait(byte reply)
            {
                PcFanEventArgs found = null;
                // The assignment inside the lambda keeps the first reply with the wanted code.
                // Ui.Until keeps pumping messages, so replies delivered to the UI thread go on
                // arriving while it waits, for up to its default 5000 ms.
                Ui.Until(() => (found = Replies.FirstOrDefault(r => r.CmdResponse == reply)) != null);
                // On a timeout found is still null, and the failure names the code in hex, for
                // example "no reply 0xD6".
                Assert.True(found != null, "no reply 0x" + reply.ToString("X2"));
                // Removing the reply that was taken means a second Wait for the same code needs a
                // fresh frame, as when GetFanSpeed is called twice and each call waits for 0xD6.
                Replies.Remove(found);
                return found;
            }
        }

        /// <summary>
        /// Shows the main window, which finds the fan and opens AppData.Td_PcFan (or keeps it open
        /// as an earlier main window left it), with a page for its replies.
        /// </summary>
        private static FanPage ShowMainForm()
        {
            // Clearing the variable gives the device set under which the assertions below expect
            // the TPC300 to be found.
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            // A closed driver has its response thread ended and the index reset to -1, so the new
            // window detects the fan from scratch; a driver that is still open is reused as it is.
            if (!AppData.Td_PcFan.IsDeviceOpened())
            {
                AppData.Td_PcFan.EndResponseThread();
                AppData.CurPcIndex = -1;
            }
            MainForm form = new MainForm();
            FanPage page = new FanPage();
            // a page of the main window's navigation, made the current page
            typeof(MainForm).GetMethod("AddPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { page, "fan", null, null });
            form.Show();
            object ui = typeof(MainForm).GetField("ui", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            int index = 0;
            while (form.GetForm(index) != page) index++;
            // SetCheck on the private ui object selects that index. This makes FanPage the current
            // page, the one that receives replies.
            ui.GetType().GetMethod("SetCheck").Invoke(ui, new object[] { index });
            // No pumping happens between Show and here, so detection and opening must be complete
            // by the time Show and SetCheck return.
            Assert.Equal((int)PcModel.TPC300, AppData.CurPcIndex);
            Assert.True(AppData.Td_PcFan.IsDeviceOpened());
            return page;
        }

        [Fact]
        public void FanPluggedInLaterLeavesTheMouseOrKeyboardTheCurrentDevice()
        {
            Ui.Run(() =>
            {
                ShowMainForm();
                // Records the product that was current before the fan comes back. The next assert
                // requires that it is not the PC, meaning a mouse or keyboard was chosen first.
                ProductTypeEnum current = AppData.CurProductType;
                Assert.NotEqual(ProductTypeEnum.PC, current);
                try
                {
                    // Naming only the TSG660 hides the fan, so device detection must drop it and
                    // set CurPcIndex to -1.
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", "TSG660");
                    Assert.True(Ui.Until(() => AppData.CurPcIndex == -1));
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                    // Clearing the variable brings the fan back; the wait covers both re-detection
                    // and reopening the driver.
                    Assert.True(Ui.Until(() => AppData.CurPcIndex == (int)PcModel.TPC300 && AppData.Td_PcFan.IsDeviceOpened()));
                    // Reconnecting the fan must leave the current product type unchanged.
                    Assert.Equal(current, AppData.CurProductType);
                }
                finally
                {
                    // Reset even when an assertion fails, so later tests still find the fan.
                    Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
                }
            });
        }

        [Fact]
        public void LedAndDutyCycleAreStoredAndReadBack()
        {
            Ui.Run(() =>
            {
                FanPage page = ShowMainForm();
                TDPcFanDrive fan = AppData.Td_PcFan;
                // Each set command is acknowledged by its own reply code and each get has its own
                // reply: 0x88 and 0x89 for the LED mode, 0x8A and 0x8B for the colour, 0xD2 and
                // 0xD3 for the duty cycle.
                Assert.True(fan.SetLedMode(4));
                Assert.False(page.Wait(0x88).IsError);
                fan.GetLedMode();
                Assert.Equal(4, page.Wait(0x89).LedMode);

                fan.SetLedColor(Color.FromArgb(0x12, 0x34, 0x56));
                Assert.False(page.Wait(0x8A).IsError);
                fan.GetLedColor();
                // ToArgb includes alpha, so the mask keeps only RGB. Colour (0x12, 0x34, 0x56)
                // compares as 0x123456.
                Assert.Equal(0x123456, page.Wait(0x8B).LedColor.ToArgb() & 0xFFFFFF);

                fan.SetFanDutyCycle(2, 30);
                PcFanEventArgs set = page.Wait(0xD2);
                Assert.False(set.IsError);
                Assert.Equal(2, set.FanIndex);
                fan.GetFanDutyCycle(2);
                PcFanEventArgs duty = page.Wait(0xD3);
                Assert.Equal(2, duty.FanIndex);
                Assert.Equal(30, duty.FanDutyCycle);
            });
        }

        [Fact]
        public void FanSpeedsFollowTheDutyCycleAndSwitch()
        {
            Ui.Run(() =>
            {
                FanPage page = ShowMainForm();
                TDPcFanDrive fan = AppData.Td_PcFan;
                try
                {
                    // Fan 0 runs at 75% while fan 1 is switched off. Per the assertions below, fan
                    // 0 reports as Fan1Speed and fan 1 as Fan2Speed.
                    fan.SetFanDutyCycle(0, 75);
                    page.Wait(0xD2);
                    fan.SetFanSwitch(1, 0);
                    page.Wait(0xD0);
                    fan.GetFanSpeed();
                    PcFanEventArgs speeds = page.Wait(0xD6);
                    fan.SetFanDutyCycle(0, 25);
                    page.Wait(0xD2);
                    fan.GetFanSpeed();
                    PcFanEventArgs slower = page.Wait(0xD6);

                    Assert.Equal(0, speeds.Fan2Speed);
                    Assert.True(speeds.Fan1Speed > 0);
                    // Speed scales with duty cycle. 75% against 25% is a factor of 3, so the first
                    // reading must be exactly three times the second.
                    Assert.Equal(speeds.Fan1Speed, 3 * slower.Fan1Speed);
                }
                finally
                {
                    // Switches fan 1 back on, because the simulated fan's state carries over into
                    // later tests.
                    fan.SetFanSwitch(1, 1);
                }
            });
        }

        [Fact]
        public void DataSwitchStreamsTheSpeedsUntilTurnedOff()
        {
            Ui.Run(() =>
            {
                FanPage page = ShowMainForm();
                TDPcFanDrive fan = AppData.Td_PcFan;
                fan.SetFanDataSendSwitch(1);
                Assert.False(page.Wait(0xD4).IsError);
                // Nothing more is asked: the frames come on their own, past the driver's 2 s idle pause.
                Assert.True(Ui.Until(() => page.Replies.Count(r => r.CmdResponse == 0xD6) >= 3, 5000));
                // The streamed frames carry real readings, not zeros.
                Assert.True(page.Replies.Last(r => r.CmdResponse == 0xD6).Fan1Speed > 0);

                fan.SetFanDataSendSwitch(0);
                page.Wait(0xD4);
                // Cleared after the off acknowledgement, so that only frames arriving after it are
                // counted.
                page.Replies.Clear();
                // A condition that is never true makes Until simply pump messages for the full
                // 1500 ms.
                Ui.Until(() => false, 1500);
                Assert.DoesNotContain(page.Replies, r => r.CmdResponse == 0xD6);
            });
        }

        /// <summary>An Intel HEX file of length bytes from the application base, each byte its low address.</summary>
        private static string HexFile(int length)
        {
            string path = Path.GetTempFileName();
            // The first line is an extended linear address record (type 04) setting the upper
            // address half to 0x0800, so data records at 0x4000 correspond to 0x08004000.
            StringBuilder hex = new StringBuilder(":020000040800F2\n");
            // Writes 16-byte data records, with a shorter one at the end if needed. For length 300
            // that gives 18 full records and a 12-byte record at 0x4120.
            for (int addr = 0x4000; addr < 0x4000 + length; addr += 16)
            {
                int n = Math.Min(16, 0x4000 + length - addr);
                // The record layout is byte count, address high, address low, record type, then
                // data. record[3] stays 0, which marks a data record.
                byte[] record = new byte[4 + n];
                record[0] = (byte)n; record[1] = (byte)(addr >> 8); record[2] = (byte)addr;
                // Each data byte is the low byte of its own address, so the flashed image can be
                // checked against Enumerable.Range(0x4000, length).
                for (int i = 0; i < n; i++) record[4 + i] = (byte)(addr + i);
                hex.Append(':').Append(BitConverter.ToString(record).Replace("-", ""))
                   .Append(((byte)(-record.Sum(b => b))).ToString("X2")).Append('\n');
            }
            // The end-of-file record.
            hex.Append(":00000001FF\n");
            File.WriteAllText(path, hex.ToString());
            return path;
        }

        private static List<UpdFirmwareEventArgs> Flash(string path)
        {
            // CurPcIndex selects the TPC300 entry in PCConfigTab for this flash. The caller's
            // value is restored in finally.
            int current = AppData.CurPcIndex;
            AppData.CurPcIndex = (int)PcModel.TPC300;
            PcFanConfig config = AppData.PCConfigTab[AppData.CurPcIndex];
            // A separate driver instance, not AppData.Td_PcFan, so no main window is needed. It is
            // closed in finally whether or not the flash throws.
            TDPcFanDrive fan = new TDPcFanDrive(config.vid, config.pid);
            List<UpdFirmwareEventArgs> events = new List<UpdFirmwareEventArgs>();
            // The events are read only after BrushFirmware returns, so the tests rely on it
            // reporting before it returns.
            fan.FirmwareMessageSend += (s, e) => events.Add(e);
            try
            {
                fan.BrushFirmware(path);
            }
            finally
            {
                fan.CloseHidCom();
                AppData.CurPcIndex = current;
            }
            return events;
        }

        private static HID_COM.SimPcFan SimulatedFan()
        {
            PcFanConfig config = AppData.PCConfigTab[(int)PcModel.TPC300];
            // Looks up the simulated device by the TPC300's vid and pid and casts it to read its
            // Firmware image.
            return (HID_COM.SimPcFan)HID_COM.SimDevice.Find(config.vid, config.pid);
        }

        [Fact]
        public void FirmwareHexFileIsFlashedToTheFan()
        {
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            string path = HexFile(300);
            List<UpdFirmwareEventArgs> events = Flash(path);

            // The flash is expected to delete the hex file; the malformed-file test expects the
            // same.
            Assert.False(File.Exists(path));
            Assert.DoesNotContain(events, e => e.IsError);
            Assert.Equal(100, events.Max(e => e.Progress));
            Assert.True(events.Last().IsOver);
            byte[] image = SimulatedFan().Firmware;
            Assert.Equal(Enumerable.Range(0x4000, 300).Select(a => (byte)a), image.Take(300));
            // Bytes 300 to 511 must read 0xFF, so the image is filled with 0xFF up to 512 bytes
            // past the written data.
            Assert.All(image.Skip(300).Take(512 - 300), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void MalformedHexFileIsRefusedBeforeAnythingIsSent()
        {
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            string path = HexFile(64);
            // Moves the second 16-byte record from 0x4010 to 0x4020. This leaves a gap after
            // 0x400F and puts two records at 0x4020.
            File.WriteAllText(path, File.ReadAllText(path).Replace(":10401000", ":10402000"));
            // Takes a copy of the image so the comparison is against its state before the flash.
            byte[] before = (byte[])SimulatedFan().Firmware.Clone();
            List<UpdFirmwareEventArgs> events = Flash(path);

            Assert.False(File.Exists(path));
            // The first event must be the load failure for non-contiguous addresses, before
            // anything is sent.
            Assert.Equal("加载应用程序文件失败地址不连续", events.First().Message);
            Assert.True(events.Last().IsError && events.Last().IsOver);
            Assert.Equal(before, SimulatedFan().Firmware);
        }

        [Fact]
        public void FlashingWithoutTheFanReportsItMissing()
        {
            string path = HexFile(64);
            // "none" makes no HID device present, so the driver cannot open the fan.
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", "none");
            try
            {
                UpdFirmwareEventArgs last = Flash(path).Last();
                Assert.True(last.IsError && last.IsOver);
                Assert.Equal("设备未打开可能是未连上", last.Message);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            }
        }

        /// <summary>A SocketHost frame: 02 len dev cmd data xor FF.</summary>
        private static byte[] HostFrame(byte dev, byte cmd, params byte[] data)
        {
            // Frame layout: start byte 0x02, data length, device, command, data, XOR of every byte
            // before it, end byte 0xFF. For example, HostFrame(0x01, 0x81) is 02 00 01 81 82 FF,
            // because 02^00^01^81 = 82.
            List<byte> frame = new List<byte> { 0x02, (byte)data.Length, dev, cmd };
            frame.AddRange(data);
            frame.Add(frame.Aggregate((byte)0, (x, b) => (byte)(x ^ b)));
            frame.Add(0xFF);
            return frame.ToArray();
        }

        private static TcpClient ConnectToHost()
        {
            // The host starts with the main window, so the connect is retried every 200 ms while
            // messages are pumped. The last SocketException is thrown again once 8 s have passed.
            for (DateTime end = DateTime.Now.AddSeconds(8); ; Ui.Until(() => false, 200))
            {
                try
                {
                    return new TcpClient("127.0.0.1", 7420);
                }
                catch (SocketException)
                {
                    if (DateTime.Now > end) throw;
                }
            }
        }

        [Fact]
        public void ColourSentToTheHostLightsTheFan()
        {
            Ui.Run(() =>
            {
                FanPage page = ShowMainForm();
                using (TcpClient client = ConnectToHost())
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    // A frame whose check byte is wrong is not answered; the next one is.
                    byte[] bad = HostFrame(0x01, 0x01, 0x10, 0x20, 0x30);
                    // Flips the low bit of the check byte, the second-to-last byte.
                    bad[bad.Length - 2] ^= 0x01;
                    stream.Write(bad, 0, bad.Length);
                    // Pumps for 300 ms so the bad frame is handled before the good one arrives.
                    Ui.Until(() => false, 300);
                    // Device 1, command 1, with RGB 0x0A, 0xB0, 0xC0.
                    byte[] frame = HostFrame(0x01, 0x01, 0x0A, 0xB0, 0xC0);
                    stream.Write(frame, 0, frame.Length);
                    byte[] reply = new byte[6];
                    int n = 0;
                    while (n < reply.Length) n += stream.Read(reply, n, reply.Length - n);
                    // The answer is command 0x81 with no data, a 6-byte frame.
                    Assert.Equal(HostFrame(0x01, 0x81), reply);
                }
                // Reading the colour back from the fan shows that the host passed it to the
                // driver.
                AppData.Td_PcFan.GetLedColor();
                Assert.Equal(0x0AB0C0, page.Wait(0x8B).LedColor.ToArgb() & 0xFFFFFF);
            });
        }

        [Fact]
        public void HostAnnouncesItselfOnTheBroadcastAddressSetting()
        {
            // The port is bound before the window starts, so the announcement cannot arrive before
            // anyone is listening.
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9050)))
            {
                Ui.Run(() =>
                {
                    ShowMainForm();
                });
                udp.Client.ReceiveTimeout = 7000;
                IPEndPoint from = null;
                // Blocks on the test thread for up to 7000 ms after Ui.Run has returned. The
                // expected text is the host name, a comma, then AppData.MacAddress.
                string text = Encoding.UTF8.GetString(udp.Receive(ref from));
                Assert.Equal(Dns.GetHostName() + "," + AppData.MacAddress, text);
            }
        }
    }
}

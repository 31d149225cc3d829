using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>
    /// The firmware page FirmwareUpdate in the main window, flashing the simulated mouse through
    /// FirmwareUpdateProgress and the mouse driver's IAP.
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>Shows the main window, which opens the mouse, on the device page's firmware tab.</summary>
        private static FirmwareUpdate ShowPage()
        {
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            AppData.Td_mouse.CloseHidCom();
            AppData.Td_mouse.EndResponseThread();
            AppData.CurMouseIndex = -1;
            MainForm form = new MainForm();
            form.Show();
            // the device page's firmware tab
            Drive drive = (Drive)form.GetForm(0);
            int index = 0;
            while (!(drive.GetForm(index) is FirmwareUpdate)) index++;
            object ui = F<object>(drive, "ui");
            ui.GetType().GetMethod("SetCheck").Invoke(ui, new object[] { index });
            FirmwareUpdate page = (FirmwareUpdate)drive.GetForm(index);
            Assert.Equal(ProductTypeEnum.Mouse, AppData.CurProductType);
            // The mouse answers the page's version request; the check for a newer version goes
            // to a route hidden in the string table and fails, which the page shows as no update.
            Assert.True(Ui.Until(() => F<Label>(page, "lblCurrentVersion").Text == "V1.0.3"));
            Assert.Equal(StringProtection.StringTable.Get(54362), F<Label>(page, "lblLatestVersion").Text);
            return page;
        }

        /// <summary>
        /// Watches the dialogs the update shows: keeps the highest progress of the progress
        /// dialog and answers the message box at the end, giving back its text.
        /// </summary>
        private class Dialogs
        {
            public int Progress;
            public int ProgressShown;
            public string Message;

            public Dialogs()
            {
                Timer timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    FirmwareUpdateProgress progress = Application.OpenForms.OfType<FirmwareUpdateProgress>().FirstOrDefault(f => f.Visible);
                    if (progress != null)
                    {
                        ProgressShown++;
                        Progress = Math.Max(Progress, F<ProgressBar>(progress, "progressBar").Value);
                    }
                    CustomDialog box = Application.OpenForms.OfType<CustomDialog>().FirstOrDefault(f => f.Visible && f.GetType() == typeof(CustomDialog));
                    if (box == null) return;
                    timer.Stop();
                    Message = typeof(CustomDialog).GetField("label_msg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box) is Label l ? l.Text : null;
                    box.picOK_Click(null, null);
                };
                timer.Start();
            }
        }

        /// <summary>An Intel HEX file of 300 bytes from the mouse's application base.</summary>
        private static string HexFile()
        {
            string path = Path.GetTempFileName();
            StringBuilder hex = new StringBuilder(":020000040800F2\n");
            for (int addr = 0x4000; addr < 0x4000 + 300; addr += 16)
            {
                int n = Math.Min(16, 0x4000 + 300 - addr);
                byte[] record = new byte[4 + n];
                record[0] = (byte)n; record[1] = (byte)(addr >> 8); record[2] = (byte)addr;
                for (int i = 0; i < n; i++) record[4 + i] = (byte)(addr * 7 + i);
                hex.Append(':').Append(BitConverter.ToString(record).Replace("-", ""))
                   .Append(((byte)(-record.Sum(b => b))).ToString("X2")).Append('\n');
            }
            hex.Append(":00000001FF\n");
            File.WriteAllText(path, hex.ToString());
            return path;
        }

        private static Dialogs Update(FirmwareUpdate page, string file)
        {
            // The address of the firmware file, as the version check's reply would give it.
            F<LinkLabel>(page, "lnkUpdate").Tag = new Uri(file).AbsoluteUri;
            Dialogs dialogs = new Dialogs();
            page.UpdateFirm();
            return dialogs;
        }

        [Fact]
        public void HexFileIsFlashedToTheMouseWithProgressShown()
        {
            string file = HexFile();
            Ui.Run(() =>
            {
                FirmwareUpdate page = ShowPage();
                Dialogs dialogs = Update(page, file);

                Assert.Equal("Update Firmware Succeed", dialogs.Message);
                Assert.True(dialogs.ProgressShown > 1);
                Assert.Equal(100, dialogs.Progress);
                Assert.True(File.Exists(file), "the user's file is kept; only the copy flashed is deleted");
                // The page talks to the mouse again afterwards.
                Assert.True(AppData.Td_mouse.IsDeviceOpened());
                F<Label>(page, "lblCurrentVersion").Text = "";
                Assert.True(Ui.Until(() => F<Label>(page, "lblCurrentVersion").Text == "V1.0.3"));
            });
            File.Delete(file);
        }

        [Fact]
        public void MalformedHexFileIsRefused()
        {
            string file = HexFile();
            File.WriteAllText(file, File.ReadAllText(file).Replace(":10401000", ":10401G00"));
            Ui.Run(() =>
            {
                Dialogs dialogs = Update(ShowPage(), file);

                Assert.Equal("加载应用程序文件失败文件乱码", dialogs.Message);
                Assert.True(AppData.Td_mouse.IsDeviceOpened());
            });
            File.Delete(file);
        }

        [Fact]
        public void WithoutAnUpdateAddressNothingIsFlashed()
        {
            Ui.Run(() =>
            {
                FirmwareUpdate page = ShowPage();
                Dialogs dialogs = new Dialogs();
                page.UpdateFirm();

                Assert.Equal(StringProtection.StringTable.Get(53866), dialogs.Message);
                Assert.Equal(0, dialogs.ProgressShown);
            });
        }
    }
}

/*
 * Drives the training feature end to end: headless tests feed a TrainingHandle directly and check
 * its settlement, while UI tests open the main window on a training page and press its controls.
 * They reach private controls and fields with F<T> and reflection. Ui.Until waits while the UI
 * keeps running, and Ui.Answer handles a dialog before the click that opens it. Each UI test
 * closes the main window with Close at its end, and the engine and overlay are shared through
 * AppData.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ultra.OpenChart;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>
    /// Training: the statistics engine fed by the main window from the simulated mouse and the key hook,
    /// the training pages, the overlay and the result pages.
    /// </summary>
    public class TrainingTests
    {
        /// <summary>The main window with its navigation's page of type T made the current page.</summary>
        private static T ShowMain<T>(out MainForm main) where T : Form
        {
            main = new MainForm();
            main.Show();
            int index = 0;
            while (!(main.GetForm(index) is T)) index++;
            object ui = F<object>(main, "ui");
            ui.GetType().GetMethod("SetCheck").Invoke(ui, new object[] { index });
            Application.DoEvents();
            return (T)main.GetForm(index);
        }

        private static void Close(MainForm main)
        {
            // CloseForm is set before Close is called, so each test uses this helper rather than
            // calling Close directly.
            main.CloseForm = true;
            main.Close();
        }

        /// <summary>Rows as the main window adds them: one a second, APM per minute.</summary>
        private static void Feed(TrainingHandle engine, int seconds, int heart)
        {
            // With 150 seconds the mouse APM is 120 for seconds 0–59, 180 for 60–119 and 240 for
            // 120–149. Keyboard APM cycles 0, 60, 120, averaging 60 a minute. Acceleration runs
            // 100–109, with 20 moves and a distance of 800 each second. Each call starts s at 0
            // again.
            for (int s = 0; s < seconds; s++)
            {
                engine.InstantKeyboardApm = 60 * (s % 3);
                engine.AddRealDataTable(120 + 60 * (s / 60), heart, 100 + s % 10, 20, 800);
            }
        }

        /// <summary>A body run with the TSG600 mouse plugged, the model the 训练 page is enabled for.</summary>
        private static void RunWithTsg600(Action body)
        {
            // The variable is cleared in finally so that later tests run without the TSG600, even
            // when the body throws.
            Environment.SetEnvironmentVariable("DM_HID_DEVICES", "TSG600");
            try
            {
                Ui.Run(body);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DM_HID_DEVICES", null);
            }
        }

        [Fact]
        public void TrainingStartSessionCountsMouseFramesAndKeyPresses()
        {
            RunWithTsg600(() =>
            {
                MainForm main;
                Training training = ShowMain<Training>(out main);
                TrainingStart start = training.Controls.OfType<TrainingStart>().Single();
                Assert.True(start.Enabled);
                zhiboForm overlay = (zhiboForm)AppData.MINI_FORM;
                // The streamer page, made with the main window, runs its own timer all along.
                Ui.Until(() => false, 2000);

                // begun is taken just after the start click, so the time the engine recorded can
                // be compared with the real elapsed time when the session stops.
                Click(F<PictureBox>(start, "picStart"));
                DateTime begun = DateTime.Now;
                TrainingHandle engine = AppData.TrainingEngine;
                Assert.Equal(TrainingStatusEnum.Normal, engine.TrainingStatus);
                Assert.False(main.Visible);
                Assert.True(overlay.Visible);

                // Once it shows, the overlay keeps the mouse APM of each second.
                Assert.True(Ui.Until(() => F<int>(overlay, "macal") > 0, 3000));
                // Twelve samples 250 ms apart cover about three seconds, and at least nine must
                // show a nonzero mouse APM. This allows a few samples to fall between per-second
                // updates.
                int shown = 0;
                for (int i = 0; i < 12; i++)
                {
                    Ui.Until(() => false, 250);
                    if (F<int>(overlay, "macal") > 0) shown++;
                }
                Assert.True(shown >= 9, shown + " of 12");

                Ui.Until(() => engine.RealData.Rows.Count > 0);
                for (int i = 0; i < 3; i++)
                {
                    // The second keybd_event passes flag 2, the key-up flag, so each loop pass is
                    // one full Shift press and release, giving three presses in all.
                    Win32API.keybd_event((byte)Keys.ShiftKey, 0, 0, 0);
                    Win32API.keybd_event((byte)Keys.ShiftKey, 0, 2, 0);
                }
                // Each second's presses become that second's keyboard APM.
                Assert.True(Ui.Until(() => engine.RealData.Rows.Cast<System.Data.DataRow>().Sum(r => Convert.ToInt32(r["KEYBOARDAPM"])) == 3 * 60, 5000));
                // Every recorded second must carry a mouse APM of at least 120, which is two mouse
                // frames counted in that second.
                Assert.True(engine.RealData.Rows.Cast<System.Data.DataRow>().All(r => Convert.ToInt32(r["MOUSEAPM"]) >= 120));
                Assert.Equal(3, engine.TotalClickCountK);
                Assert.True(engine.TotalClickCountM > 0);

                Click(F<PictureBox>(start, "picStart"));
                Assert.Equal(TrainingStatusEnum.Stop, engine.TrainingStatus);
                double took = (DateTime.Now - begun).TotalSeconds;
                // The engine's time may be up to a second below the measured time, or half a
                // second above it.
                Assert.InRange(engine.RealTrainingTime.TotalSeconds, took - 1, took + 0.5);
                Assert.False(AppData.MINI_FORM.Visible);
                Assert.Single(training.Controls.OfType<TrainingTestOver>());
                // The row count is taken, and after a 1.5 second wait it must be unchanged, which
                // shows no rows are added once the session has stopped.
                int rows = engine.RealData.Rows.Count;
                Ui.Until(() => false, 1500);
                Assert.Equal(rows, engine.RealData.Rows.Count);
                Close(main);
            });
        }

        [Fact]
        public void TrainingStopsAndShowsItsResultAfterTheOverlaysPassThroughItem()
        {
            RunWithTsg600(() =>
            {
                MainForm main;
                Training training = ShowMain<Training>(out main);
                TrainingStart start = training.Controls.OfType<TrainingStart>().Single();
                Click(F<PictureBox>(start, "picStart"));
                // Picking this overlay menu item during a running session must bring the main
                // window back, where the later picStart click stops the session and shows the
                // result page.
                F<ContextMenuStrip>(AppData.MINI_FORM, "contextMenuStrip1").Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "透明度鼠标穿透(&U)").PerformClick();
                Assert.True(main.Visible);
                Ui.Until(() => false, 500);

                Click(F<PictureBox>(start, "picStart"));
                Assert.Equal(TrainingStatusEnum.Stop, AppData.TrainingEngine.TrainingStatus);
                Assert.Single(training.Controls.OfType<TrainingTestOver>());
                Close(main);
            });
        }

        [Fact]
        public void SettlementFoldsMinutesAveragesAndDetails()
        {
            TrainingHandle engine = new TrainingHandle();
            // Headless: no window is used, and the rows come only from Feed.
            engine.StartTraining();
            Feed(engine, 150, 70);
            engine.StopTraining();

            // 60 + 60 seconds fold into two minutes; the 30-second tail makes a third.
            Assert.Equal(3, engine.ChartData.Rows.Count);
            // Each figure adds the minute's mouse APM to its keyboard average of 60: 120+60,
            // 180+60, 240+60. AvgApm is their mean, 240. MaxApm adds the peak mouse APM (240) to
            // the peak keyboard APM (120).
            Assert.Equal("180,240,300", engine.ApmDetail);
            Assert.Equal(240, engine.AvgApm);
            Assert.Equal("70,70,70", engine.HeartDetail);
            Assert.Equal(70, engine.AvgHeartRate);
            Assert.Equal(109, engine.MaxAcceleration);
            Assert.Equal(240, engine.MaxMouseApm);
            Assert.Equal(240 + 120, engine.MaxApm);
            Assert.Equal(150 * 20, engine.TotalMoveCount);
            // The full minutes hold 60×20 moves and 60×800 distance each. The 30-second tail holds
            // 30×20 and 30×800.
            Assert.Equal("1200,1200,600", engine.MoveCountDetail);
            Assert.Equal("48000,48000,24000", engine.MoveDistanceDetail);
        }

        [Fact]
        public void SettlementDropsShortTailAndHeartRateUnderAMinute()
        {
            TrainingHandle engine = new TrainingHandle();
            engine.StartTraining();
            // Both calls restart s at 0, so all 89 seconds carry mouse APM 120. Only the first 29
            // seconds carry a nonzero heart rate.
            Feed(engine, 29, 80);
            Feed(engine, 60, 0);
            engine.StopTraining();

            // 29 readings of 80: too few for a valid heart rate; the last 29 seconds are under 30.
            Assert.Equal(1, engine.ChartData.Rows.Count);
            Assert.Equal("0", engine.HeartDetail);
            Assert.Equal(0, engine.AvgHeartRate);
            Assert.Equal(0, engine.MaxHeartRate);
        }

        [Fact]
        public void TestResultShowsSummaryAndCurvesThenReturnsToStart()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Training training = ShowMain<Training>(out main);
                // A fresh engine replaces any running session and is fed 180 seconds, giving three
                // full minutes of mouse APM 120, 180 and 240.
                AppData.TrainingEngine = new TrainingHandle();
                AppData.TrainingEngine.StartTraining();
                Feed(AppData.TrainingEngine, 180, 75);
                AppData.TrainingEngine.StopTraining();

                training.ShowTrainingTest();
                TrainingTestOver over = training.Controls.OfType<TrainingTestOver>().Single(f => !f.IsDisposed);
                Assert.True(Ui.Until(() => F<Chart>(over, "lbChart").ChartArea.Data != null));
                // 240 is the mean of the per-minute totals 180, 240 and 300, not of the mouse APM
                // alone.
                Assert.Equal("240", F<Label>(over, "lblAvgMouseApm").Text);
                Assert.Equal("75", F<Label>(over, "lblAvgHr").Text);
                System.Data.DataTable curve = F<Chart>(over, "lbChart").ChartArea.Data;
                Assert.Equal(new[] { 120, 180, 240 }, curve.Rows.Cast<System.Data.DataRow>().Select(r => (int)r["mouseApm"]));
                Assert.Equal(new[] { 60, 60, 60 }, curve.Rows.Cast<System.Data.DataRow>().Select(r => (int)r["kbApm"]));
                // The minute column is a double and is rounded before comparing, so the curve
                // points sit at 0, 1 and 2 minutes.
                Assert.Equal(new[] { 0d, 1d, 2d }, curve.Rows.Cast<System.Data.DataRow>().Select(r => Math.Round((double)r["minute"])));

                Click(F<Button>(over, "btnConfirm"));
                // Confirming clears the shared engine, and the start page then comes back into
                // view.
                Assert.Null(AppData.TrainingEngine);
                Assert.True(Ui.Until(() => training.Controls.OfType<TrainingStart>().Any(f => f.Visible)));
                Close(main);
            });
        }

        [Fact]
        public void OverlayShowsLiveValuesAndSwapsWithMainWindow()
        {
            // Reading Instance creates the test server before the window starts, so the overlay
            // can receive the heart rate asserted below.
            TestServer.Instance.ToString();
            Ui.Run(() =>
            {
                MainForm main;
                TrainingStartZhubo zhubo = ShowMain<TrainingStartZhubo>(out main);
                zhiboForm overlay = (zhiboForm)AppData.MINI_FORM;
                // The tips dialog is answered in advance, because the start click opens it and the
                // session begins only after its OK.
                Ui.Answer<TrainingTips>(d => d.picOK_Click(null, null));
                Click(F<PictureBox>(zhubo, "picStart"));
                Assert.True(overlay.Visible);
                Assert.True(Ui.Until(() => F<int>(overlay, "heartrate") > 0 && F<int>(overlay, "macal") >= 120, 6000));

                // Each ChangeWindowsMode call swaps which of the two windows is visible. The first
                // hides the main window behind the overlay, and the second reverses this.
                main.ChangeWindowsMode();
                Assert.False(main.Visible);
                Assert.True(overlay.Visible);
                main.ChangeWindowsMode();
                Assert.True(main.Visible);
                Assert.False(overlay.Visible);

                // The tray menu's stop item ends the session and hides the overlay.
                overlay.Show();
                F<ContextMenuStrip>(overlay, "contextMenuStrip1").Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "停止(&T)").PerformClick();
                Assert.Equal(TrainingStatusEnum.Stop, AppData.TrainingEngine.TrainingStatus);
                Assert.False(overlay.Visible);
                Close(main);
            });
        }

        [Fact]
        public void StreamerStopUnderThreeMinutesDiscardsTheRun()
        {
            Ui.Run(() =>
            {
                MainForm main;
                TrainingStartZhubo zhubo = ShowMain<TrainingStartZhubo>(out main);
                Ui.Answer<TrainingTips>(d => d.picOK_Click(null, null));
                Click(F<PictureBox>(zhubo, "picStart"));
                TrainingHandle engine = AppData.TrainingEngine;
                Assert.True(Ui.Until(() => engine.TotalClickCountM > 0, 4000));

                // OK on the confirmation dialog accepts stopping a session shorter than three
                // minutes. A stopped replacement engine then takes the shared slot, carrying over
                // the old mouse click count.
                Ui.Answer<CustomDialog>(d => d.picOK_Click(null, null));
                Click(F<Control>(zhubo, "panelStop"));
                Assert.NotSame(engine, AppData.TrainingEngine);
                Assert.Equal(TrainingStatusEnum.Stop, AppData.TrainingEngine.TrainingStatus);
                Assert.Equal(engine.TotalClickCountM, AppData.TrainingEngine.TotalClickCountM);
                Assert.True(F<Panel>(zhubo, "panelStart").Visible);
                Close(main);
            });
        }

        [Fact]
        public void StreamerStopAfterThreeMinutesSettlesAndReturnsWhenUploadFails()
        {
            TestServer.Instance.ToString();
            Ui.Run(() =>
            {
                // An empty LoginOpenID makes the stop path ask for a name before uploading.
                AppData.LoginOpenID = "";
                MainForm main;
                TrainingStartZhubo zhubo = ShowMain<TrainingStartZhubo>(out main);
                Ui.Answer<TrainingTips>(d => d.picOK_Click(null, null));
                Click(F<PictureBox>(zhubo, "picStart"));
                TrainingHandle engine = AppData.TrainingEngine;
                Feed(engine, 120, 70);
                // The private startTime is set 200 seconds back, so the page treats the session as
                // longer than three minutes. The wait then lets the engine's recorded time pass
                // 180 seconds as well.
                typeof(TrainingStartZhubo).GetField("startTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(zhubo, DateTime.Now.AddSeconds(-200));
                Ui.Until(() => engine.RealTrainingTime.TotalSeconds >= 180);

                // No login yet: the page asks for one, then uploads through its hidden route, which
                // fails, so no score is shown and the page goes back to its start.
                Ui.Answer<CustomDialog>(d =>
                {
                    // The name dialog's answer is registered inside the confirmation's handler,
                    // before its OK, because that OK is what opens the name prompt.
                    Ui.Answer<InputName>(i => { i.FullName = "trainer"; i.picOK_Click(null, null); });
                    d.picOK_Click(null, null);
                });
                Click(F<Control>(zhubo, "panelStop"));
                Assert.Equal(StubServer.Server.OpenIdOf("trainer"), AppData.LoginOpenID);
                Assert.Equal(TrainingStatusEnum.Stop, engine.TrainingStatus);
                // The 120 fed rows fold into exactly two full minutes, as the settlement test
                // shows.
                Assert.Equal(2, engine.ChartData.Rows.Count);
                // Up to ten seconds are allowed for the failed upload to finish and for the page
                // to install a new engine and show its start panel.
                Assert.True(Ui.Until(() => AppData.TrainingEngine != engine && F<Panel>(zhubo, "panelStart").Visible, 10000));
                Assert.False(F<Panel>(zhubo, "panelResult").Visible);
                Close(main);
            });
        }

        [Fact]
        public void OverlayOpensWhereTheLastOneWas()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Training training = ShowMain<Training>(out main);
                TrainingStart start = training.Controls.OfType<TrainingStart>().Single();
                // One label makes MINI_FORM a MiniForm and the other a zhiboForm. Moving the first
                // and then switching checks that the new overlay opens at the old position.
                Click(F<Label>(start, "lblMiniTraining"));
                Assert.IsType<MiniForm>(AppData.MINI_FORM);
                AppData.MINI_FORM.Show();
                AppData.MINI_FORM.Location = new Point(321, 234);

                Click(F<Label>(start, "lblRsvTraining"));
                Assert.IsType<zhiboForm>(AppData.MINI_FORM);
                AppData.MINI_FORM.Show();
                Application.DoEvents();
                Assert.Equal(new Point(321, 234), AppData.MINI_FORM.Location);
                Close(main);
            });
        }
    }
}

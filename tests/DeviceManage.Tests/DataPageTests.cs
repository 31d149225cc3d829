/*
 * Tests the data pages end to end inside MainForm. Each test signs in under its own account name,
 * opens a page by clicking its navigation tile, calls private handlers by reflection and waits
 * with Ui.Until for updates that land later. It then checks both the labels shown and the records
 * in the test server's Store, which are found by the signed-in open id. Keyboard key counts are
 * seeded through AppData.TD_KBLib before the device page reads them. Close clears the open id
 * again and closes the form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using static DeviceManage.Tests.Ui;

namespace DeviceManage.Tests
{
    /// <summary>The data pages as MainForm hosts them, signed in at the stand-in server, on the simulated TSG660 and TKM600.</summary>
    public class DataPageTests
    {
        /// <summary>
        /// Looks the method up by name among public and non-public instance methods; args must
        /// match its parameters in count and type.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>The main window, shown and signed in from its menu as account.</summary>
        private static MainForm SignedIn(string account)
        {
            // The call only touches TestServer.Instance so that it exists before the form is
            // built.
            TestServer.Instance.ToString();
            // Cleared first, so the assert below proves this sign-in set the id.
            AppData.LoginOpenID = "";
            MainForm form = new MainForm();
            form.Show();
            // The answer for the InputName dialog is registered before the menu click that shows
            // it.
            Ui.Answer<InputName>(d => { d.FullName = account; d.picOK_Click(null, null); });
            form.注销ToolStripMenuItem_Click(null, EventArgs.Empty);
            // OpenIdOf maps an account name to its open id, so each test's account gets its own
            // records in the store.
            Assert.Equal(StubServer.Server.OpenIdOf(account), AppData.LoginOpenID);
            return form;
        }

        /// <summary>Opens the page of the navigation tile captioned text, as clicking it does.</summary>
        private static T Open<T>(MainForm form, string text) where T : FormBase
        {
            // Searches the labels inside the navigation panel's children for the caption; First
            // throws if no tile has it.
            Label tile = F<Panel>(form, "pnNav").Controls.Cast<Control>().SelectMany(p => p.Controls.OfType<Label>()).First(l => l.Text == text);
            Click(tile);
            // Single requires exactly one page of type T among the form's grandchildren.
            T page = form.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<T>()).Single();
            Assert.True(Ui.Until(() => page.Visible));
            return page;
        }

        private static void Close(MainForm form)
        {
            AppData.LoginOpenID = "";
            form.CloseForm = true;
            form.Close();
        }

        /// <summary>Key n's press count in bytes 4n..4n+3, as the keyboard keeps them.</summary>
        private static byte[] KeyCounts(params Tuple<KeyLocationEnum, int>[] counts)
        {
            // 544 bytes hold 136 four-byte counts. BitConverter writes in machine byte order, so
            // Space with 300 lands at offset (int)Space * 4.
            byte[] data = new byte[544];
            foreach (Tuple<KeyLocationEnum, int> c in counts) BitConverter.GetBytes(c.Item2).CopyTo(data, (int)c.Item1 * 4);
            return data;
        }

        [Fact]
        public void DevicePageShowsTheKeyboardsKeyCountsAndTheMouseWear()
        {
            StubServer.Server server = TestServer.Instance;
            Ui.Run(() =>
            {
                MainForm form = SignedIn("devicedata");
                byte[] counts = KeyCounts(Tuple.Create(KeyLocationEnum.A, 120), Tuple.Create(KeyLocationEnum.Space, 300));
                // Writes the seeded count block to the simulated keyboard before the page opens,
                // so the page reads these counts.
                Assert.True(AppData.TD_KBLib.SetFuncitonSwitch((byte)FunctionSwitch.Query_Power_saving_time, 544, counts));
                DataDevice page = Open<DataDevice>(form, "设备数据");

                // label7_Click switches the page to the mouse view; its labels fill in later,
                // hence the wait.
                Call(page, "label7_Click", null, EventArgs.Empty);
                Assert.True(Ui.Until(() => F<Label>(page, "labelSumaryHand").Text != "0"));
                int left = int.Parse(F<Label>(page, "labelSumaryHand").Text);
                Assert.True(left >= 15230);
                // Wear is the left count over 500000 as a percentage, rounded to one place. For
                // example, 15230 gives 3.046, which rounds to 3.0 and prints as "3".
                Assert.Equal(MResource.MouseDevice_NOTOverTips + Math.Round(left / 500000d * 100, 1) + "%", F<Label>(page, "labelHand1").Text);
                Assert.StartsWith(MResource.MouseDevice_OverTips, F<Label>(page, "labelRightTitle").Text);
                Assert.Matches(@"^\d+(\.\d)? 米$", F<Label>(page, "labelLeftTitle").Text);

                Call(page, "label8_Click", null, EventArgs.Empty);
                // 420 is the seeded 120 for A plus 300 for Space.
                Assert.True(Ui.Until(() => F<Label>(page, "labelKeyTotal").Text == "420"));
                TKM600 keyboard = F<TKM600>(page, "kb600");
                Assert.Equal(120, keyboard.GetKeyControl(KeyLocationEnum.A).ClickCount);
                Assert.Equal(300, keyboard.GetKeyControl(KeyLocationEnum.Space).ClickCount);
                JObject device = server.Store.Find("devices", d => (string)d["open_id"] == AppData.LoginOpenID);
                // The server keeps the whole 544-byte block as uppercase hex without dashes, so
                // the page uploaded exactly what the keyboard reported.
                Assert.Equal(BitConverter.ToString(counts).Replace("-", ""), (string)device["keyCountInfo"]);
                // Before any rename, the name label shows the keyboard's model.
                Assert.Equal("TKM600", F<Label>(page, "lblCapName").Text);
                Close(form);
            });
        }

        [Fact]
        public void DayDataRunsToTheFailedCallWithTodaysCountsUploaded()
        {
            StubServer.Server server = TestServer.Instance;
            Ui.Run(() =>
            {
                MainForm form = SignedIn("daydata");
                DataDay page = Open<DataDay>(form, "日数据");
                PanelChart chart = F<PanelChart>(page, "chartDay");
                // Waits until the chart has been drawn before checking that it holds no data and
                // kept a Y maximum of 100.
                Assert.True(Ui.Until(() => chart.BackgroundImage != null));
                Assert.Null(chart.ChartData);
                Assert.Equal(100, chart.YAxisMaxValue);
                // Today's counts are stored under dataStatistics, keyed by open id and the date as
                // yyyy-MM-dd.
                Assert.NotNull(server.Store.Find("dataStatistics", d => (string)d["open_id"] == AppData.LoginOpenID && (string)d["date"] == DateTime.Today.ToString("yyyy-MM-dd")));
                Close(form);
            });
        }

        [Fact]
        public void RenamingTheKeyboardRoundTripsThroughTheServer()
        {
            StubServer.Server server = TestServer.Instance;
            Ui.Run(() =>
            {
                MainForm form = SignedIn("renamer");
                DataDevice page = Open<DataDevice>(form, "设备数据");
                Call(page, "label8_Click", null, EventArgs.Empty);
                Label name = F<Label>(page, "lblCapName");
                // The edit icon must be visible before it is clicked below.
                Assert.True(Ui.Until(() => name.Text == "TKM600" && F<PictureBox>(page, "pictureBox13").Visible));

                // The answer is registered before the click that opens the name dialog.
                Ui.Answer<InputName>(d => { d.FullName = "书房的键盘"; d.picOK_Click(null, null); });
                Click(F<PictureBox>(page, "pictureBox13"));
                Assert.Equal("书房的键盘", name.Text);
                Assert.Equal("书房的键盘", (string)server.Store.Find("devices", d => (string)d["open_id"] == AppData.LoginOpenID)["name"]);

                // Shown again, the page reads the name back from the server.
                Call(page, "label7_Click", null, EventArgs.Empty);
                // Clearing the label makes the next assert prove the name was read back, not left
                // over.
                name.Text = "";
                Call(page, "label8_Click", null, EventArgs.Empty);
                Assert.Equal("书房的键盘", name.Text);
                Close(form);
            });
        }

        [Fact]
        public void TheMousePickerListsNoKeyboards()
        {
            TestServer.Instance.ToString();
            Ui.Run(() =>
            {
                MainForm form = SignedIn("picker");
                DataDevice page = Open<DataDevice>(form, "设备数据");
                Call(page, "label8_Click", null, EventArgs.Empty);
                Assert.True(Ui.Until(() => F<PictureBox>(page, "pictureBox13").Visible));
                Call(page, "label7_Click", null, EventArgs.Empty);

                int listed = -1;
                // listed stays -1 if the dialog never opens, so the assert on 0 also proves the
                // picker was shown; cancelling closes it without picking.
                Ui.Answer<SelectDevice>(d => { listed = d.Controls.OfType<ListBox>().Single().Items.Count; d.picCancel_Click(null, null); });
                Call(page, "MouseSelectKeyboard", null, EventArgs.Empty);
                Assert.Equal(0, listed);
                Close(form);
            });
        }

        /// <summary>A stored training session of the account, as the server keeps it.</summary>
        private static JObject Session(string openId, int id, int gameMode, DateTime end, int avgApm, int distance, int moves)
        {
            // Every value is stored as a string, as the server keeps it; max_apm is always avg_apm
            // + 60.
            return new JObject
            {
                ["open_id"] = openId, ["traning_id"] = id.ToString(), ["submit_time"] = end.ToString("yyyy-MM-dd HH:mm:ss"), ["game_mode"] = gameMode.ToString(),
                ["hardware_model"] = "TSG660", ["avg_apm"] = avgApm.ToString(), ["max_apm"] = (avgApm + 60).ToString(), ["apm_detail"] = "90,120,150",
                ["avg_heart_rate"] = "82", ["heart_rate"] = "121", ["heart_detail"] = "75,82,90", ["avg_accele"] = "310", ["max_accele"] = "905", ["accele_detail"] = "300,310,320",
                ["move_distance"] = distance.ToString(), ["move_distance_detail"] = "400,500,600", ["total_move_count"] = moves.ToString(), ["move_count_detail"] = "100,200,300",
                ["score"] = "88", ["rank"] = "A", ["real_training_time_second"] = "245"
            };
        }

        [Fact]
        public void HistoryListsTheSessionsPagesAndOpensADetail()
        {
            StubServer.Server server = TestServer.Instance;
            string openId = StubServer.Server.OpenIdOf("historian");
            DateTime day = new DateTime(2026, 11, 3, 20, 0, 0);
            // Two mode-1 sessions an hour apart, then sixteen mode-2 sessions a minute apart, all
            // for this account.
            server.Store.Add("trainings", Session(openId, 7001, 1, day, 130, 1250, 640));
            server.Store.Add("trainings", Session(openId, 7002, 1, day.AddHours(1), 145, 1480, 702));
            for (int i = 0; i < 16; i++) server.Store.Add("trainings", Session(openId, 7100 + i, 2, day.AddMinutes(i), 100 + i, 1000, 500));
            Ui.Run(() =>
            {
                MainForm form = SignedIn("historian");
                MyHistory page = Open<MyHistory>(form, "训练历史");
                DataGridView grid = F<DataGridView>(page, "dataGridView");
                // The page first lists mode 1 only, so two rows.
                Assert.True(Ui.Until(() => grid.Rows.Count == 2));
                string[] newest = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
                // Newest first: 7002, an hour later, is row 0, with its columns in grid order.
                Assert.Equal(new[] { openId, "TSG660", "1480", "702", "2026-11-03 21:00:00", "7002" }, newest);
                Assert.Equal("1250", grid.Rows[1].Cells["totalMoveDistanceDataGridViewTextBoxColumn"].Value);

                // Row 1 is session 7001. Its detail has max APM 130 + 60 = 190, the distance as a
                // long, mode 1 as GameModeEnum.RTS, 245 s of real training, and the submit time as
                // stop time.
                Call(page, "CellClick", grid, new DataGridViewCellEventArgs(0, 1));
                TrainingHandle detail = F<TrainingOver>(page, "trainingOver1").TrainingData;
                Assert.True(F<Panel>(page, "panelRecord").Visible);
                Assert.Equal(new object[] { 130, 190, 1250L, 640, 88, GameModeEnum.RTS, TimeSpan.FromSeconds(245), day },
                    new object[] { detail.AvgApm, detail.MaxApm, detail.TotalMoveDistance, detail.TotalMoveCount, detail.ProScore, detail.GameMode, detail.RealTrainingTime, detail.StopTime });
                // Closes the detail before switching game mode.
                Call(page, "buttonEx1_CommonButtonClick", null, EventArgs.Empty);

                // The second game mode has 16 sessions: 15 on the first page, one on the second, no third.
                Click(F<Label>(page, "labelTrain1"));
                // Pages hold 15 rows, so 16 sessions leave one for page 2.
                Assert.True(Ui.Until(() => grid.Rows.Count == 15));
                Click(F<Label>(page, "lblNextPage"));
                Assert.True(Ui.Until(() => grid.Rows.Count == 1));
                // With newest first, the oldest session, 7100, is the one on page 2.
                Assert.Equal("7100", grid.Rows[0].Cells["trainIdDataGridViewTextBoxColumn"].Value);
                // Next on the last page leaves it there with the same row.
                Click(F<Label>(page, "lblNextPage"));
                Assert.Equal("2", F<Label>(page, "lblPage").Text);
                Assert.Equal(1, grid.Rows.Count);
                // lblLastPage steps back to page 1 with its 15 rows.
                Click(F<Label>(page, "lblLastPage"));
                Assert.Equal("1", F<Label>(page, "lblPage").Text);
                Assert.Equal(15, grid.Rows.Count);
                Close(form);
            });
        }
    }
}

/*
 * Tests three custom WinForms controls on their own, with every step run inside Ui.Run: the panel
 * scroll helper that moves child tiles by a custom scrollbar's value, the month calendar wrapper
 * that passes clicks on its inner control out as an event, and the chart panel that maps data rows
 * to pixel points. Each test builds the control directly and checks positions or reported values,
 * not pixels drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.Editors.DateTimeAdv;
using Xunit;

namespace DeviceManage.Tests
{
    public class ControlTests
    {
        [Fact]
        public void ScrollHelperMovesTheTilesAndHidesTheBarWhenAllFit()
        {
            Ui.Run(() =>
            {
                PanelNoFlicker panel = new PanelNoFlicker { Size = new Size(200, 150) };
                CustomScrollbarEx bar = new CustomScrollbarEx();
                for (int i = 0; i < 6; i++)
                {
                    // Tile i starts at 30 + 50i and is 40 high, so the six tops run 30, 80, …, 280
                    // and the last bottom is 320.
                    panel.Controls.Add(new Label { Location = new Point(20, 30 + i * 50), Size = new Size(150, 40) });
                }
                PanelScrollHelper helper = new PanelScrollHelper();
                // Init comes after the tiles are added; the asserts right after it expect the
                // bar's range already worked out from them.
                helper.Init(panel, bar);

                // Tiles reach 320 and start at 30, so the content is 350 high: 200 more than the panel shows.
                Assert.True(bar.Visible);
                Assert.Equal(200, bar.Maximum);
                // A value of 60 moves every tile up by 60: the first goes from 30 to -30 and the
                // sixth from 280 to 220.
                bar.Value = 60;
                Assert.Equal(-30, panel.Controls[0].Top);
                Assert.Equal(220, panel.Controls[5].Top);

                // With two tiles left everything fits: back to the top, bar hidden.
                while (panel.Controls.Count > 2)
                {
                    // Removing at index 2 each time keeps the first two tiles, which now span 110
                    // px and fit in the 150 px panel.
                    panel.Controls.RemoveAt(2);
                }
                // The size-changed handler is called directly with null args so the helper
                // measures the panel again.
                helper.Panel_SizeChanged(panel, null);
                Assert.False(bar.Visible);
                // A top of 30 shows the 60 px offset was undone when the bar was hidden.
                Assert.Equal(30, panel.Controls[0].Top);
            });
        }

        [Fact]
        public void CalendarClickReportsTheDayThroughItsMonthCalendar()
        {
            Ui.Run(() =>
            {
                MyMonthCalender calendar = new MyMonthCalender { Size = new Size(182, 165) };
                calendar.SetSelectedDay(new DateTime(2024, 5, 1));
                object sender = null;
                DateTime start = DateTime.MinValue;
                // The handler records both the sender and the range start, so the test can tell
                // which object raised the event.
                calendar.DateSelectedEvent += (s, e) => { sender = s; start = e.Start; };

                // May 2024 is shown from Sunday 28 April; row 2, column 5 (Friday) is 17 May.
                Control inner = calendar.Controls[0];
                // OnMouseClick is protected on Control, so reflection delivers the click to the
                // inner control at client point 140,90, as a real click would.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(inner, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 140, 90, 0) });

                // The sender is the inner MonthCalendarAdv, not the wrapper, and its SelectedDate
                // must match the start date in the event args.
                MonthCalendarAdv monthCalendar = sender as MonthCalendarAdv;
                Assert.NotNull(monthCalendar);
                Assert.Equal(new DateTime(2024, 5, 17), monthCalendar.SelectedDate);
                Assert.Equal(new DateTime(2024, 5, 17), start);
            });
        }

        [Fact]
        public void ChartPointsSitInTheirSlotsAtTheirValues()
        {
            Ui.Run(() =>
            {
                DataTable table = new DataTable();
                table.Columns.Add("hour");
                table.Columns.Add("count", typeof(int));
                table.Rows.Add("0", 0);
                table.Rows.Add("2", 50);
                table.Rows.Add("4", 100);
                // Worked numbers: 600 px wide over three rows gives 200 px slots, with midpoints
                // at x = 100 + 100, 300 + 100 and 500 + 100. Y runs from the rect bottom (240) for
                // 0 to its top (80) for the maximum of 100, so 50 lands at 160.
                PanelChart chart = new PanelChart
                {
                    Size = new Size(754, 269),
                    ChartRect = new Rectangle(100, 80, 600, 160),
                    XColumnName = "hour",
                    YColumnName = "count",
                    YAxisMaxValue = 100,
                    XAxisBeginZero = false,
                    ChartData = table
                };
                // DrawChart fills ChartPoints as it draws, so it must run before the points are
                // read.
                chart.BackgroundImage = chart.DrawChart();

                // Three slots of 200 px, each point in the middle of its slot.
                Assert.Equal(new[] { new Point(200, 240), new Point(400, 160), new Point(600, 80) }, chart.ChartPoints.ToArray());
            });
        }
    }
}

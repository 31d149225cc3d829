/*
 * A two-tab statistics page fetches per-date figures from a server for the logged-in user and
 * shows them. The day tab draws a chart of twelve two-hour buckets with a hover tooltip, plus
 * three totals. The summary tab shows a count, a time, a score and a best-record panel with five
 * bars. Each tab has its own selected date, BackgroundWorker, JSON result field and pending flag:
 * DoWork posts the login id and date, and RunWorkerCompleted applies the result on the UI thread.
 * Visibility changes, tab clicks and date navigation decide which worker runs, and a request made
 * during a fetch reruns the worker when that fetch ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors.DateTimeAdv;
using DeviceManage.Controls;
using DeviceManage.model;
using DeviceManage.Properties;
using NetServ.Net.Json;
using StringProtection;

namespace DeviceManage
{
    /// <summary>
    /// 日数据统计
    /// </summary>
    public class DataDay : FormBase
    {
        #region 字段

        /// <summary>
        /// Rebuilt on each successful day result with one row per two-hour bucket, in hour order.
        /// chartDay draws from it, and chartDay_MouseMove indexes its rows by the position of the
        /// hovered chart point, so row order has to match point order.
        /// </summary>
        private DataTable chartTable;

        /// <summary>
        /// Date the day tab shows and sends. It is changed by the prev, next, today and calendar
        /// handlers, and dayWorker_DoWork reads it on the worker thread when the fetch starts.
        /// </summary>
        private DateTime dayDate;

        /// <summary>
        /// Date the summary tab shows and sends, kept apart from dayDate so each tab can sit on a
        /// different day.
        /// </summary>
        private DateTime summaryDate;

        /// <summary>
        /// Written by dayWorker_DoWork on the worker thread and read by
        /// dayWorker_RunWorkerCompleted on the UI thread. It is null when no one is logged in or
        /// the post returned nothing.
        /// </summary>
        private JsonObject dayResult;

        private JsonObject summaryResult;

        /// <summary>
        /// Set when LoadDayData finds the worker busy, and cleared by the completed handler, which
        /// restarts the worker instead of showing the result that just arrived.
        /// </summary>
        private bool dayReloadPending;

        private bool summaryReloadPending;

        private IContainer components = null;
        private Panel panelDay;
        private Panel panelSummary;
        private PictureBox picSummaryTab;
        private Label lblSummaryTab;
        private PictureBox picDayTab;
        private Label lblDayTab;
        private MyMonthCalender calendarDay;
        /// <summary>
        /// Its ChartPoints list supplies the on-screen positions that the mouse-move handler
        /// hit-tests.
        /// </summary>
        private PanelChart chartDay;
        private PanelEx panelTip;
        private Label lblTipValue2;
        private PanelEx panelTipHeader;
        private Label lblTipValue3;
        private Label lblTipTitle;
        private PanelEx panelDayDate;
        private Label lblDayToday;
        private Label lblDayYear;
        private PanelEx panelDayNav;
        private Label lblDayDate;
        private Label lblDayPrev;
        private Label lblDayNext;
        private PanelEx panelKeyIcon;
        private PictureBox picKeyIcon;
        private PanelEx panelMouseIcon;
        private PictureBox picMouseIcon;
        private PanelEx panelBarIcon;
        private Label lblBar3;
        private Label lblBar2;
        private Label lblBar1;
        private Label lblTotalUnit;
        private Label lblTotalCaption;
        private Label lblKeyUnit;
        private Label lblKeyCount;
        private Label lblKeyCaption;
        private Label lblClickUnit;
        private Label lblClickCount;
        private Label lblClickCaption;
        private Label lblTotalCount;
        private PictureBox picTipKey;
        private PictureBox picTipMouse;
        private Panel panelTooltip;
        private Label lblTooltipArrow;
        private Panel panelTipTitle;
        private PictureBox picTipTotal;
        private Label lblTipValue1;
        private Panel panelLogin;
        private Panel panelLoginPrompt;
        private Label lblLoginPrompt;
        private LinkLabel linkLogin;
        private PictureBox picLogo;
        private MyMonthCalender calendarSummary;
        private PanelEx panelSummaryDate;
        private Label lblSummaryToday;
        private Label lblSummaryYear;
        private PanelEx panelSummaryNav;
        private Label lblSummaryDate;
        private Label lblSummaryPrev;
        private Label lblSummaryNext;
        private Label lblScore;
        private Label lblScoreCaption;
        private Label lblHourUnit;
        private Label lblHours;
        private Label lblTimeCaption;
        private Label lblCountUnit;
        private Label lblCount;
        private Label lblCountCaption;
        private PictureBox picScoreIcon;
        private PictureBox picTimeIcon;
        private PanelEx panelCountIcon;
        private Label lblCountBar3;
        private Label lblCountBar2;
        private Label lblCountBar1;
        private Label lblMinuteUnit;
        private Label lblMinutes;
        private PanelEx2 barStat5;
        private Label lblStat5;
        private PanelEx2 barStat4;
        private Label lblStat4;
        private PanelEx2 barStat3;
        private Label lblStat3;
        private PanelEx2 barStat2;
        private Label lblStat2;
        private PanelEx2 barStat1;
        private Label lblStat1;
        private Label lblStat5Caption;
        private Label lblStat4Caption;
        private Label lblStat3Caption;
        private Label lblStat2Caption;
        private Label lblStat1Caption;
        private Panel panelBest;
        private Label lblBestTime;
        private Label lblBestTimeCaption;
        private Label lblBestScore;
        private Label lblBestTitle;
        private Label lblBestRank;
        private Label lblBestRankCaption;
        private Label lblBestDateCaption;
        private Label lblBestDate;
        private Label lblSeparator;
        private PanelEx panelGameMode;
        private Label lblGameMode;
        /// <summary>
        /// The two workers are wired to their DoWork and RunWorkerCompleted handlers in
        /// InitializeComponent, and they run independently of each other.
        /// </summary>
        private BackgroundWorker dayWorker;
        private BackgroundWorker summaryWorker;

        #endregion

        public DataDay()
        {
            InitializeComponent();
        }

        #region 方法

        /// <summary>
        /// Arranges the tabs and calendars and builds the chart table, then shows today's date on
        /// both tabs. It starts no fetch: data loads through the visibility handler and the date
        /// handlers.
        /// </summary>
        private void DataDay_Load(object sender, EventArgs e)
        {
            // The designer places panelSummary below panelDay. Moving it onto the same spot lets
            // the tabs switch by visibility alone.
            panelSummary.Location = new Point(panelDay.Location.X, panelDay.Location.Y);
            // Makes the day tab's label white. DataDay_VisibleChanged reads that colour to decide
            // which tab to load, so this sets the default tab.
            picDayTab_Click(null, null);

            // The table must exist before any day result completes or any hover happens. The first
            // column is the chart's X column and the second its Y column, matching XColumnName and
            // YColumnName set on chartDay.
            chartTable = new DataTable();
            // The column type names are in the hidden string table; a name that resolves to no type leaves its column untyped.
            chartTable.Columns.Add(StringTable.Get(7800), Type.GetType(StringTable.Get(15322)) ?? typeof(object));
            // The second to fourth columns share one type name, which holds the three per-bucket
            // counts.
            chartTable.Columns.Add(StringTable.Get(7816), Type.GetType(StringTable.Get(15380)) ?? typeof(object));
            chartTable.Columns.Add(StringTable.Get(42572), Type.GetType(StringTable.Get(15380)) ?? typeof(object));
            chartTable.Columns.Add(StringTable.Get(42588), Type.GetType(StringTable.Get(15380)) ?? typeof(object));

            // On a main form wider than 900 px, both calendars get a smaller font and a larger box
            // of 250 by 216.
            if (AppData.MAIN_FORM.Width > 900)
            {
                calendarDay.SetCalenderFont(new Font(StringTable.Get(7602), 6.6f, FontStyle.Regular));
                calendarDay.Height = 216;
                calendarDay.Width = 250;
                calendarSummary.SetCalenderFont(new Font(StringTable.Get(7602), 6.6f, FontStyle.Regular));
                calendarSummary.Height = 216;
                calendarSummary.Width = 250;
            }

            // Centres the calendar under the date bar with a 10 px shift right. With the designer
            // values, X = 535 + 222/2 - 182/2 + 10 = 565 and Y = 8 + 36 = 44. With the wider
            // calendar, X = 535 + 111 - 125 + 10 = 531.
            calendarDay.Location = new Point(panelDayDate.Location.X + panelDayDate.Width / 2 - calendarDay.Width / 2 + 10, panelDayDate.Location.Y + panelDayDate.Height);
            // The summary calendar takes the same spot, since both panels overlap.
            calendarSummary.Location = new Point(calendarDay.Location.X, calendarDay.Location.Y);

            // DateTime.Now carries a time of day. Every later "is today" test compares .Date, so
            // that time never matters.
            dayDate = DateTime.Now;
            summaryDate = dayDate;
            ShowDayDate();
            ShowSummaryDate();
        }

        /// <summary>
        /// Sets the year label to the year plus a suffix, and the date label from a format string
        /// given the month and day. ShowSummaryDate uses the same strings.
        /// </summary>
        private void ShowDayDate()
        {
            lblDayYear.Text = dayDate.Year.ToString() + StringTable.Get(15782);
            lblDayDate.Text = string.Format(StringTable.Get(42604), dayDate.Month, dayDate.Day);
        }

        private void ShowSummaryDate()
        {
            lblSummaryYear.Text = summaryDate.Year.ToString() + StringTable.Get(15782);
            lblSummaryDate.Text = string.Format(StringTable.Get(42604), summaryDate.Month, summaryDate.Day);
        }

        private void lblDayTab_Click(object sender, EventArgs e)
        {
            picDayTab_Click(null, null);
        }

        /// <summary>
        /// Shows the hover colour only while the summary panel is visible. This keeps the selected
        /// tab's white label from being overwritten.
        /// </summary>
        private void lblDayTab_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (panelSummary.Visible)
                lblDayTab.ForeColor = AppData.LABEL_ENTER_COLOR;
        }

        private void lblDayTab_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (panelSummary.Visible)
                lblDayTab.ForeColor = AppData.LABEL_NORMAL_COLOR;
        }

        /// <summary>
        /// Marks the day tab as active with the tab image and white text, and swaps the panels.
        /// Unlike picSummaryTab_Click it starts no fetch. Day data loads on visibility changes and
        /// date changes.
        /// </summary>
        private void picDayTab_Click(object sender, EventArgs e)
        {
            picDayTab.Image = Resources.标签页;
            picSummaryTab.Image = null;
            lblDayTab.ForeColor = Color.White;
            lblSummaryTab.ForeColor = AppData.LABEL_NORMAL_COLOR;
            panelDay.Visible = true;
            panelSummary.Visible = false;
        }

        private void lblSummaryTab_Click(object sender, EventArgs e)
        {
            picSummaryTab_Click(null, null);
        }

        /// <summary>
        /// Mirrors the day tab hover: the colour changes only while the day panel is the one
        /// showing.
        /// </summary>
        private void lblSummaryTab_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (panelDay.Visible)
                lblSummaryTab.ForeColor = AppData.LABEL_ENTER_COLOR;
        }

        private void lblSummaryTab_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (panelDay.Visible)
                lblSummaryTab.ForeColor = AppData.LABEL_NORMAL_COLOR;
        }

        /// <summary>
        /// Selecting the summary tab refetches its data every time, even when the date has not
        /// changed.
        /// </summary>
        private void picSummaryTab_Click(object sender, EventArgs e)
        {
            picDayTab.Image = null;
            picSummaryTab.Image = Resources.标签页;
            lblDayTab.ForeColor = AppData.LABEL_NORMAL_COLOR;
            lblSummaryTab.ForeColor = Color.White;
            panelDay.Visible = false;
            panelSummary.Visible = true;
            LoadSummaryData();
        }

        /// <summary>
        /// Reuses the visibility handler, so a device change refreshes whichever tab is current, or
        /// shows the login prompt.
        /// </summary>
        public override void DeviceChanged()
        {
            DataDay_VisibleChanged(null, null);
        }

        /// <summary>
        /// Does nothing while the page is hidden. With no login id, it shows only the login panel
        /// and disables both tab pictures. Otherwise it hides the login panel, re-enables the tabs
        /// and loads the tab that was last selected.
        /// </summary>
        private void DataDay_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;

            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                panelLogin.Visible = true;
                panelDay.Visible = false;
                panelSummary.Visible = false;
                picDayTab.Enabled = false;
                picSummaryTab.Enabled = false;
                return;
            }

            panelLogin.Visible = false;
            picDayTab.Enabled = true;
            picSummaryTab.Enabled = true;

            // Only picDayTab_Click sets this label white and only picSummaryTab_Click clears it,
            // so the colour records the current tab.
            if (lblDayTab.ForeColor == Color.White)
            {
                panelDay.Visible = true;
                Cursor.Current = Cursors.WaitCursor;
                LoadDayData();
                Cursor.Current = Cursors.Default;
                return;
            }

            panelSummary.Visible = true;
            Cursor.Current = Cursors.WaitCursor;
            LoadSummaryData();
            Cursor.Current = Cursors.Default;
        }

        private void panelDay_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void panelSummary_VisibleChanged(object sender, EventArgs e)
        {
        }

        public override void ResponseMessge(MessageEventArgs e)
        {
        }

        /// <summary>
        /// Called by visibility and date changes. The worker reads dayDate when it starts, not when
        /// this is called. Since the pending flag is a single bool, several requests during one
        /// fetch collapse into one rerun.
        /// </summary>
        private void LoadDayData()
        {
            // A request made while one is already running is queued and runs once that fetch
            // completes, so the shown data follows the latest date.
            if (!dayWorker.IsBusy)
                dayWorker.RunWorkerAsync();
            else
                dayReloadPending = true;
        }

        private void DataDay_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by both "today" labels. It swaps the icon and brightens the text, and the leave
        /// handler restores the designer's calendar2 image and grey 180.
        /// </summary>
        private void lblToday_MouseEnter(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
                return;

            label.Image = Resources.calendar;
            label.ForeColor = Color.FromArgb(232, 232, 232);
        }

        private void lblToday_MouseLeave(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
                return;

            label.Image = Resources.calendar2;
            label.ForeColor = Color.FromArgb(180, 180, 180);
        }

        /// <summary>
        /// Shared by all four arrow labels. The leave colour 102 matches their designer colour.
        /// </summary>
        private void lblArrow_MouseEnter(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
                return;

            label.ForeColor = Color.FromArgb(203, 203, 203);
        }

        private void lblArrow_MouseLeave(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
                return;

            label.ForeColor = Color.FromArgb(102, 102, 102);
        }

        /// <summary>
        /// Wired only to the two date labels. It casts the sender without a check.
        /// </summary>
        private void lblDate_MouseEnter(object sender, EventArgs e)
        {
            ((Control)sender).ForeColor = Color.FromArgb(232, 232, 232);
        }

        private void lblDate_MouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).ForeColor = Color.FromArgb(180, 180, 180);
        }

        /// <summary>
        /// Steps back one day, keeping the time of day. It updates the label, syncs the calendar's
        /// selection, closes the popup and refetches. No bound is applied in either direction.
        /// </summary>
        private void lblDayPrev_Click(object sender, EventArgs e)
        {
            dayDate = dayDate.AddDays(-1);
            ShowDayDate();
            calendarDay.SetSelectedDay(dayDate);
            calendarDay.Visible = false;
            LoadDayData();
        }

        private void lblDayNext_Click(object sender, EventArgs e)
        {
            dayDate = dayDate.AddDays(1);
            ShowDayDate();
            calendarDay.SetSelectedDay(dayDate);
            calendarDay.Visible = false;
            LoadDayData();
        }

        private void lblDayDate_Click(object sender, EventArgs e)
        {
            calendarDay.Visible = true;
        }

        /// <summary>
        /// Returns early when the shown date is already today, so a repeat click sends no request.
        /// </summary>
        private void lblDayToday_Click(object sender, EventArgs e)
        {
            if (dayDate.Date == DateTime.Now.Date)
                return;

            dayDate = DateTime.Now;
            ShowDayDate();
            calendarDay.SetSelectedDay(dayDate);
            calendarDay.Visible = false;
            LoadDayData();
        }

        /// <summary>
        /// A sender that is not a MonthCalendarAdv is ignored. The calendar already holds the new
        /// date, so SetSelectedDay is not called here.
        /// </summary>
        private void calendarDay_DateSelected(object sender, DateRangeEventArgs e)
        {
            MonthCalendarAdv calendar = sender as MonthCalendarAdv;
            if (calendar == null)
                return;

            dayDate = calendar.SelectedDate;
            calendarDay.Visible = false;
            ShowDayDate();
            LoadDayData();
        }

        /// <summary>
        /// Places the unit label just right of the auto-sized count, overlapping by 3 px, because
        /// the count's width changes with its text. With the designer values, 98 + 23 - 3 = 118.
        /// </summary>
        private void PlaceTotalUnit(object sender, EventArgs e)
        {
            lblTotalUnit.Location = new Point(lblTotalCount.Location.X + lblTotalCount.Width - 3, lblTotalUnit.Location.Y);
        }

        private void PlaceClickUnit(object sender, EventArgs e)
        {
            lblClickUnit.Location = new Point(lblClickCount.Location.X + lblClickCount.Width - 3, lblClickUnit.Location.Y);
        }

        private void PlaceKeyUnit(object sender, EventArgs e)
        {
            lblKeyUnit.Location = new Point(lblKeyCount.Location.X + lblKeyCount.Width - 3, lblKeyUnit.Location.Y);
        }

        /// <summary>
        /// Clicking empty space on the panel closes an open calendar popup.
        /// </summary>
        private void panelDay_Click(object sender, EventArgs e)
        {
            calendarDay.Visible = false;
        }

        /// <summary>
        /// Fills a downward triangle across the label, with its apex at the bottom centre. For the
        /// 12 by 5 label the points are (0,0), (12,0) and (6,5).
        /// </summary>
        private void lblTooltipArrow_Paint(object sender, PaintEventArgs e)
        {
            List<Point> points = new List<Point>();
            points.Add(new Point(0, 0));
            points.Add(new Point(lblTooltipArrow.Width, 0));
            points.Add(new Point(lblTooltipArrow.Width / 2, lblTooltipArrow.Height));
            e.Graphics.FillPolygon(new SolidBrush(Color.FromArgb(51, 51, 51)), points.ToArray());
        }

        /// <summary>
        /// Hit-tests the cursor against each chart point inside an 11 by 11 box (±5 px), and the
        /// first match wins. The tooltip and redraw are redone only when the hovered point changes,
        /// and index is checked against the row count before the table is read.
        /// </summary>
        private void chartDay_MouseMove(object sender, MouseEventArgs e)
        {
            List<Point> points = chartDay.ChartPoints;
            bool found = false;
            Point point = default(Point);
            int index = 0;

            for (int t = 0; t < points.Count; t++)
            {
                if (e.X >= points[t].X - 5 && e.X <= points[t].X + 5 &&
                    e.Y >= points[t].Y - 5 && e.Y <= points[t].Y + 5)
                {
                    point = points[t];
                    index = t;
                    found = true;
                    break;
                }
            }

            if (found)
            {
                if (chartDay.MouseOverPoint != point && index < chartTable.Rows.Count)
                {
                    chartDay.MouseOverPoint = point;

                    int hour = Common.ToInt32(chartTable.Rows[index][StringTable.Get(7800)]);
                    // The title spans the bucket's start hour to two hours later. A row with hour
                    // 4 is formatted with 4 and 6.
                    lblTipTitle.Text = string.Format(StringTable.Get(42624), hour, hour + 2);
                    lblTipValue1.Text = Common.ToInt32(chartTable.Rows[index][StringTable.Get(7816)]).ToString(StringTable.Get(7832)) + StringTable.Get(15838);
                    lblTipValue2.Text = Common.ToInt32(chartTable.Rows[index][StringTable.Get(42572)]).ToString(StringTable.Get(7832)) + StringTable.Get(15838);
                    lblTipValue3.Text = Common.ToInt32(chartTable.Rows[index][StringTable.Get(42588)]).ToString(StringTable.Get(7832)) + StringTable.Get(15838);

                    // Redraws the chart so it can reflect the new MouseOverPoint.
                    chartDay.BackgroundImage = chartDay.DrawChart();

                    // Centres the tooltip above the point with a 7 px gap, pinned to the top edge
                    // if it would go above it. For the point (300, 50), 50 - 7 - 65 = -22, so Y
                    // becomes 0 and X = 300 - 46 - 1 = 253.
                    if (point.Y - 7 - panelTooltip.Height < 0)
                        panelTooltip.Location = new Point(point.X - panelTooltip.Width / 2 - 1, 0);
                    else
                        panelTooltip.Location = new Point(point.X - panelTooltip.Width / 2 - 1, point.Y - 7 - panelTooltip.Height);

                    panelTooltip.Visible = true;
                }
            }
            else if (chartDay.MouseOverPoint.X > 0 || chartDay.MouseOverPoint.Y > 0)
            {
                chartDay.MouseOverPoint = new Point(0, 0);
                panelTooltip.Visible = false;
                chartDay.BackgroundImage = chartDay.DrawChart();
            }
        }

        /// <summary>
        /// With no login id, it calls the main form's menu handler and then re-checks login through
        /// the visibility handler. Otherwise it only re-checks.
        /// </summary>
        private void linkLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                AppData.MAIN_FORM.注销ToolStripMenuItem_Click(null, null);
                DataDay_VisibleChanged(null, null);
                return;
            }

            DataDay_VisibleChanged(null, null);
        }

        /// <summary>
        /// Same queueing as LoadDayData, using the summary worker and its own pending flag.
        /// </summary>
        private void LoadSummaryData()
        {
            if (!summaryWorker.IsBusy)
                summaryWorker.RunWorkerAsync();
            else
                summaryReloadPending = true;
        }

        /// <summary>
        /// Same sequence as the day tab's prev handler, applied to summaryDate and calendarSummary.
        /// </summary>
        private void lblSummaryPrev_Click(object sender, EventArgs e)
        {
            summaryDate = summaryDate.AddDays(-1);
            ShowSummaryDate();
            calendarSummary.SetSelectedDay(summaryDate);
            calendarSummary.Visible = false;
            LoadSummaryData();
        }

        private void lblSummaryDate_Click(object sender, EventArgs e)
        {
            calendarSummary.Visible = true;
        }

        private void lblSummaryNext_Click(object sender, EventArgs e)
        {
            summaryDate = summaryDate.AddDays(1);
            ShowSummaryDate();
            calendarSummary.SetSelectedDay(summaryDate);
            calendarSummary.Visible = false;
            LoadSummaryData();
        }

        /// <summary>
        /// Skips the request when the summary date is already today.
        /// </summary>
        private void lblSummaryToday_Click(object sender, EventArgs e)
        {
            if (summaryDate.Date == DateTime.Now.Date)
                return;

            summaryDate = DateTime.Now;
            ShowSummaryDate();
            calendarSummary.SetSelectedDay(summaryDate);
            calendarSummary.Visible = false;
            LoadSummaryData();
        }

        private void calendarSummary_DateSelected(object sender, DateRangeEventArgs e)
        {
            MonthCalendarAdv calendar = sender as MonthCalendarAdv;
            if (calendar == null)
                return;

            summaryDate = calendar.SelectedDate;
            calendarSummary.Visible = false;
            ShowSummaryDate();
            LoadSummaryData();
        }

        private void panelSummary_Click(object sender, EventArgs e)
        {
            calendarSummary.Visible = false;
        }

        /// <summary>
        /// Runs on a worker thread. The result is cleared first, so an early return leaves null,
        /// which the completed handler shows as an empty chart. For today only, the main form's
        /// upload runs before the query.
        /// </summary>
        private void dayWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            dayResult = null;

            if (string.IsNullOrEmpty(AppData.LoginOpenID))
                return;

            if (dayDate.Date == DateTime.Now.Date)
                AppData.MAIN_FORM.UploadDataStatistics();

            // The post parameters are a format string filled with the login id and the date
            // formatted by a pattern from the string table. The summary worker builds its
            // parameters the same way.
            string parameters = string.Format(StringTable.Get(42646), AppData.LoginOpenID, dayDate.ToString(StringTable.Get(15762)));
            dayResult = Common.PostJson(StringTable.Get(42690), parameters);
        }

        /// <summary>
        /// Runs on the UI thread. The pending check comes first: if the date changed during the
        /// fetch, this result is dropped and the worker reruns for the new date.
        /// </summary>
        private void dayWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dayReloadPending)
            {
                dayReloadPending = false;
                dayWorker.RunWorkerAsync();
                return;
            }
            // No result, or a result matching the string-table value, gives an empty chart with a
            // Y maximum of 100.
            if (dayResult == null || dayResult.ToString() == StringTable.Get(7560))
            {
                chartDay.YAxisMaxValue = 100;
                chartDay.ChartData = null;
                chartDay.BackgroundImage = chartDay.DrawChart();
                return;
            }

            // When the status differs from the value the code proceeds on, one status value asks
            // the user to confirm. On OK it clears the login id, calls the main form's menu
            // handler, and refetches only if a login id is set again and the worker is idle. Any
            // other status shows the result's message field and clears the chart.
            if (dayResult[StringTable.Get(4146)].ToString() != StringTable.Get(4164))
            {
                if (dayResult[StringTable.Get(4146)].ToString() == StringTable.Get(16106))
                {
                    if (DialogResult.OK == AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(16116), MessageBoxButtons.OKCancel))
                    {
                        AppData.LoginOpenID = "";
                        AppData.MAIN_FORM.注销ToolStripMenuItem_Click(null, null);

                        if (!string.IsNullOrEmpty(AppData.LoginOpenID) && !dayWorker.IsBusy)
                            dayWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    AppData.CustomMessageBox.ShowDialog(StringTable.Get(5664), StringTable.Get(42874) + dayResult[StringTable.Get(4170)]);
                    chartDay.YAxisMaxValue = 100;
                    chartDay.ChartData = null;
                    chartDay.BackgroundImage = chartDay.DrawChart();
                }
                return;
            }

            try
            {
                // The total's caption has one text for today and another for any other date.
                if (dayDate.Date == DateTime.Now.Date)
                    lblTotalCaption.Text = StringTable.Get(42896);
                else
                    lblTotalCaption.Text = StringTable.Get(42914);

                lblTotalCount.Text = Common.ToInt32(dayResult[StringTable.Get(42932)]).ToString(StringTable.Get(7832));
                lblClickCount.Text = Common.ToInt32(dayResult[StringTable.Get(16344)]).ToString(StringTable.Get(7832));
                lblKeyCount.Text = Common.ToInt32(dayResult[StringTable.Get(16370)]).ToString(StringTable.Get(7832));

                PlaceTotalUnit(null, null);
                PlaceClickUnit(null, null);
                PlaceKeyUnit(null, null);

                chartDay.XAxisBeginZero = false;

                int value = 0;
                int maxValue = 0;
                chartTable.Rows.Clear();
                DataRow row = null;

                // Builds 12 rows for hours 0, 2, …, 22. Each bucket's keys are a prefix plus the
                // hour, with two suffixes for the second and third series. Only the first series
                // sets the Y maximum: values 0, 5 and 120 give 120.
                for (int hour = 0; hour <= 22; hour += 2)
                {
                    row = chartTable.NewRow();
                    row[StringTable.Get(7800)] = hour.ToString();

                    value = Common.ToInt32(dayResult[StringTable.Get(42980) + hour.ToString()]);
                    row[StringTable.Get(7816)] = value;
                    row[StringTable.Get(42572)] = Common.ToInt32(dayResult[StringTable.Get(42980) + hour.ToString() + StringTable.Get(42994)]);
                    row[StringTable.Get(42588)] = Common.ToInt32(dayResult[StringTable.Get(42980) + hour.ToString() + StringTable.Get(43022)]);

                    if (value > maxValue)
                        maxValue = value;

                    chartTable.Rows.Add(row);
                }

                // When every bucket is zero, the axis falls back to 100 so the chart has a nonzero
                // range.
                if (maxValue <= 0)
                    maxValue = 100;

                chartDay.YAxisMaxValue = maxValue;
                chartDay.ChartData = chartTable;
                chartDay.BackgroundImage = chartDay.DrawChart();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same login check and parameters as the day worker, posted to a different endpoint. It
        /// runs no upload step.
        /// </summary>
        private void summaryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            summaryResult = null;

            if (string.IsNullOrEmpty(AppData.LoginOpenID))
                return;

            string parameters = string.Format(StringTable.Get(42646), AppData.LoginOpenID, summaryDate.ToString(StringTable.Get(15762)));
            summaryResult = Common.PostJson(StringTable.Get(43052), parameters);
        }

        /// <summary>
        /// After the pending check, the captions are set by today-or-not before the result is
        /// examined, so they change even when no data arrives.
        /// </summary>
        private void summaryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (summaryReloadPending)
            {
                summaryReloadPending = false;
                summaryWorker.RunWorkerAsync();
                return;
            }
            if (summaryDate.Date == DateTime.Now.Date)
            {
                lblCountCaption.Text = StringTable.Get(43220);
                lblTimeCaption.Text = StringTable.Get(43232);
                lblBestTitle.Text = StringTable.Get(43246);
            }
            else
            {
                lblCountCaption.Text = StringTable.Get(43262);
                lblTimeCaption.Text = StringTable.Get(43274);
                lblBestTitle.Text = StringTable.Get(43288);
            }

            // No result, the string-table value, or a third status value resets every figure to
            // its placeholder, empties the best date and rank, and zeroes all five bars.
            if (summaryResult == null || summaryResult.ToString() == StringTable.Get(7560) || summaryResult[StringTable.Get(4146)].ToString() == StringTable.Get(4448))
            {
                lblCount.Text = StringTable.Get(4164);
                lblHours.Text = StringTable.Get(4164);
                lblMinutes.Text = StringTable.Get(4164);
                lblScore.Text = StringTable.Get(4164);
                lblBestScore.Text = StringTable.Get(4164);
                lblBestRank.Text = "";
                lblBestTime.Text = StringTable.Get(16714);
                lblBestDate.Text = "";
                barStat1.InnerRectSize = 0;
                barStat2.InnerRectSize = 0;
                barStat3.InnerRectSize = 0;
                barStat4.InnerRectSize = 0;
                barStat5.InnerRectSize = 0;
                lblStat1.Text = StringTable.Get(4164);
                lblStat2.Text = StringTable.Get(4164);
                lblStat3.Text = StringTable.Get(4164);
                lblStat4.Text = StringTable.Get(4164);
                lblStat5.Text = StringTable.Get(4164);
                return;
            }

            // Handles the error statuses as the day handler does, but leaves the shown figures in
            // place.
            if (summaryResult[StringTable.Get(4146)].ToString() != StringTable.Get(4164))
            {
                if (summaryResult[StringTable.Get(4146)].ToString() == StringTable.Get(16106))
                {
                    if (DialogResult.OK == AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(16116), MessageBoxButtons.OKCancel))
                    {
                        AppData.LoginOpenID = "";
                        AppData.MAIN_FORM.注销ToolStripMenuItem_Click(null, null);

                        if (!string.IsNullOrEmpty(AppData.LoginOpenID) && !summaryWorker.IsBusy)
                            summaryWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    AppData.CustomMessageBox.ShowDialog(StringTable.Get(5664), StringTable.Get(43304) + summaryResult[StringTable.Get(4170)]);
                }
                return;
            }

            lblCount.Text = summaryResult[StringTable.Get(16756)].ToString();
            lblCountUnit.Location = new Point(lblCount.Location.X + lblCount.Width - 3, lblCountUnit.Location.Y);

            // Splits a count of seconds into whole hours and rounded minutes. For 5000 s: hours =
            // 1, and the remaining 1400 s / 60 = 23.33, shown as 23.
            int seconds = Common.ToInt32(summaryResult[StringTable.Get(16806)]);
            int hours = seconds / 3600;
            int minutes = (int)Math.Round((seconds - hours * 60 * 60) / 60d, 0);
            lblHours.Text = hours.ToString();
            lblMinutes.Text = minutes.ToString();

            lblScore.Text = summaryResult[StringTable.Get(43326)].ToString();

            // The best-record object is cast straight to JsonObject. Its game mode is an integer
            // cast to GameModeEnum, and the enum's name is displayed.
            JsonObject best = (JsonObject)summaryResult[StringTable.Get(16938)];
            lblBestScore.Text = best[StringTable.Get(16960)].ToString();
            lblBestRank.Text = best[StringTable.Get(16986)].ToString();
            lblGameMode.Text = ((GameModeEnum)Common.ToInt32(best[StringTable.Get(17000)].ToString())).ToString();

            // Turns seconds into a TimeSpan and shows its hour, minute and second parts with one
            // number format. For 3725 s this gives 1, 2 and 5.
            TimeSpan time = new TimeSpan(Common.ToInt64(best[StringTable.Get(17022)]) * TimeSpan.TicksPerSecond);
            lblBestTime.Text = string.Format(StringTable.Get(17044), time.Hours.ToString(StringTable.Get(16398)), time.Minutes.ToString(StringTable.Get(16398)), time.Seconds.ToString(StringTable.Get(16398)));

            DateTime bestDate = Common.ToDateTime(best[StringTable.Get(17070)].ToString());
            lblBestDate.Text = bestDate.ToString(StringTable.Get(17098));

            // Fill width is value × bar width / total, in integer arithmetic, and stays 0 when the
            // total is not positive. Value 30 with total 120 on the 200 px bar gives 6000 / 120 =
            // 50 px.
            if (Common.ToInt32(best[StringTable.Get(17134)]) > 0)
                barStat1.InnerRectSize = Common.ToInt32(best[StringTable.Get(17152)]) * barStat1.Width / Common.ToInt32(best[StringTable.Get(17134)]);
            else
                barStat1.InnerRectSize = 0;
            lblStat1.Text = Common.ToInt32(best[StringTable.Get(17152)]).ToString();

            if (Common.ToInt32(best[StringTable.Get(17170)]) > 0)
                barStat2.InnerRectSize = Common.ToInt32(best[StringTable.Get(17192)]) * barStat2.Width / Common.ToInt32(best[StringTable.Get(17170)]);
            else
                barStat2.InnerRectSize = 0;
            lblStat2.Text = Common.ToInt32(best[StringTable.Get(17192)]).ToString();

            if (Common.ToInt32(best[StringTable.Get(17214)]) > 0)
                barStat3.InnerRectSize = Common.ToInt32(best[StringTable.Get(17228)]) * barStat3.Width / Common.ToInt32(best[StringTable.Get(17214)]);
            else
                barStat3.InnerRectSize = 0;
            lblStat3.Text = Common.ToInt32(best[StringTable.Get(17228)]).ToString();

            // Bars 4 and 5 are always drawn full, and only their labels carry a value. Label 5 is
            // divided by 100000 and rounded to two places, so 250000 shows 2.5.
            barStat4.InnerRectSize = barStat4.Width;
            lblStat4.Text = Common.ToInt32(best[StringTable.Get(17242)]).ToString();

            barStat5.InnerRectSize = barStat5.Width;
            lblStat5.Text = Math.Round(Common.ToDouble(best[StringTable.Get(12498)]) / 100000d, 2).ToString();

            // Centres each value label on the end of its fill. A bar at X 504 with a 50 px fill
            // and a 15 px label gives 504 + 50 - 7 = 547.
            lblStat1.Location = new Point(barStat1.Location.X + barStat1.InnerRectSize - lblStat1.Width / 2, lblStat1.Location.Y);
            lblStat2.Location = new Point(barStat2.Location.X + barStat2.InnerRectSize - lblStat2.Width / 2, lblStat2.Location.Y);
            lblStat3.Location = new Point(barStat3.Location.X + barStat3.InnerRectSize - lblStat3.Width / 2, lblStat3.Location.Y);
            lblStat4.Location = new Point(barStat4.Location.X + barStat4.InnerRectSize - lblStat4.Width / 2, lblStat4.Location.Y);
            lblStat5.Location = new Point(barStat5.Location.X + barStat5.InnerRectSize - lblStat5.Width / 2, lblStat5.Location.Y);
        }

        /// <summary>
        /// 释放所有资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here. base.Dispose then disposes the form and its child
            // controls.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region 界面初始化

        /// <summary>
        /// Creates every control, sets its layout, and attaches all event handlers, with layout
        /// suspended until the end. These wirings are the only links between controls and the
        /// handlers above, including both workers. panelSummary starts hidden at Y 484 until
        /// DataDay_Load moves it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataDay));
            picSummaryTab = new PictureBox();
            lblSummaryTab = new Label();
            picDayTab = new PictureBox();
            lblDayTab = new Label();
            panelSummary = new Panel();
            lblSeparator = new Label();
            lblBestDateCaption = new Label();
            lblHourUnit = new Label();
            lblMinuteUnit = new Label();
            lblBestDate = new Label();
            lblMinutes = new Label();
            lblHours = new Label();
            calendarSummary = new MyMonthCalender();
            picScoreIcon = new PictureBox();
            picTimeIcon = new PictureBox();
            barStat5 = new PanelEx2();
            lblStat5 = new Label();
            barStat4 = new PanelEx2();
            lblStat4 = new Label();
            barStat3 = new PanelEx2();
            lblStat3 = new Label();
            barStat2 = new PanelEx2();
            lblStat2 = new Label();
            barStat1 = new PanelEx2();
            lblStat1 = new Label();
            lblStat5Caption = new Label();
            lblStat4Caption = new Label();
            lblStat3Caption = new Label();
            lblStat2Caption = new Label();
            lblStat1Caption = new Label();
            lblScore = new Label();
            lblScoreCaption = new Label();
            lblTimeCaption = new Label();
            lblCountUnit = new Label();
            lblCount = new Label();
            lblCountCaption = new Label();
            panelCountIcon = new PanelEx();
            lblCountBar3 = new Label();
            lblCountBar2 = new Label();
            lblCountBar1 = new Label();
            panelSummaryDate = new PanelEx();
            lblSummaryToday = new Label();
            lblSummaryYear = new Label();
            panelSummaryNav = new PanelEx();
            lblSummaryDate = new Label();
            lblSummaryPrev = new Label();
            lblSummaryNext = new Label();
            panelBest = new Panel();
            panelGameMode = new PanelEx();
            lblGameMode = new Label();
            lblBestTime = new Label();
            lblBestTimeCaption = new Label();
            lblBestTitle = new Label();
            lblBestRank = new Label();
            lblBestRankCaption = new Label();
            lblBestScore = new Label();
            panelDay = new Panel();
            calendarDay = new MyMonthCalender();
            lblKeyUnit = new Label();
            lblKeyCount = new Label();
            lblKeyCaption = new Label();
            lblClickUnit = new Label();
            lblClickCount = new Label();
            lblClickCaption = new Label();
            lblTotalUnit = new Label();
            lblTotalCount = new Label();
            lblTotalCaption = new Label();
            panelKeyIcon = new PanelEx();
            picKeyIcon = new PictureBox();
            panelMouseIcon = new PanelEx();
            picMouseIcon = new PictureBox();
            panelBarIcon = new PanelEx();
            lblBar3 = new Label();
            lblBar2 = new Label();
            lblBar1 = new Label();
            panelDayDate = new PanelEx();
            lblDayToday = new Label();
            lblDayYear = new Label();
            panelDayNav = new PanelEx();
            lblDayDate = new Label();
            lblDayPrev = new Label();
            lblDayNext = new Label();
            chartDay = new PanelChart();
            panelTooltip = new Panel();
            lblTooltipArrow = new Label();
            panelTip = new PanelEx();
            picTipMouse = new PictureBox();
            lblTipValue1 = new Label();
            lblTipValue3 = new Label();
            lblTipValue2 = new Label();
            picTipTotal = new PictureBox();
            picTipKey = new PictureBox();
            panelTipHeader = new PanelEx();
            panelTipTitle = new Panel();
            lblTipTitle = new Label();
            panelLogin = new Panel();
            panelLoginPrompt = new Panel();
            lblLoginPrompt = new Label();
            linkLogin = new LinkLabel();
            picLogo = new PictureBox();
            dayWorker = new BackgroundWorker();
            summaryWorker = new BackgroundWorker();
            ((ISupportInitialize)picSummaryTab).BeginInit();
            picSummaryTab.SuspendLayout();
            ((ISupportInitialize)picDayTab).BeginInit();
            picDayTab.SuspendLayout();
            panelSummary.SuspendLayout();
            ((ISupportInitialize)picScoreIcon).BeginInit();
            ((ISupportInitialize)picTimeIcon).BeginInit();
            panelCountIcon.SuspendLayout();
            panelSummaryDate.SuspendLayout();
            panelSummaryNav.SuspendLayout();
            panelBest.SuspendLayout();
            panelGameMode.SuspendLayout();
            panelDay.SuspendLayout();
            panelKeyIcon.SuspendLayout();
            ((ISupportInitialize)picKeyIcon).BeginInit();
            panelMouseIcon.SuspendLayout();
            ((ISupportInitialize)picMouseIcon).BeginInit();
            panelBarIcon.SuspendLayout();
            panelDayDate.SuspendLayout();
            panelDayNav.SuspendLayout();
            chartDay.SuspendLayout();
            panelTooltip.SuspendLayout();
            panelTip.SuspendLayout();
            ((ISupportInitialize)picTipMouse).BeginInit();
            ((ISupportInitialize)picTipTotal).BeginInit();
            ((ISupportInitialize)picTipKey).BeginInit();
            panelTipHeader.SuspendLayout();
            panelTipTitle.SuspendLayout();
            panelLogin.SuspendLayout();
            panelLoginPrompt.SuspendLayout();
            ((ISupportInitialize)picLogo).BeginInit();
            this.SuspendLayout();
            //
            // picSummaryTab
            //
            picSummaryTab.BackColor = Color.Transparent;
            picSummaryTab.Controls.Add(lblSummaryTab);
            picSummaryTab.Location = new Point(92, 6);
            picSummaryTab.Margin = new Padding(3, 2, 3, 2);
            picSummaryTab.Name = StringTable.Get(11472);
            picSummaryTab.Size = new Size(86, 42);
            picSummaryTab.SizeMode = PictureBoxSizeMode.StretchImage;
            picSummaryTab.TabIndex = 30;
            picSummaryTab.TabStop = false;
            picSummaryTab.Click += new EventHandler(picSummaryTab_Click);
            //
            // lblSummaryTab
            //
            lblSummaryTab.AutoSize = true;
            lblSummaryTab.BackColor = Color.Transparent;
            lblSummaryTab.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblSummaryTab.ForeColor = Color.FromArgb(86, 89, 101);
            lblSummaryTab.Location = new Point(6, 2);
            lblSummaryTab.Name = StringTable.Get(11504);
            lblSummaryTab.Size = new Size(74, 21);
            lblSummaryTab.TabIndex = 30;
            lblSummaryTab.Text = StringTable.Get(11538);
            lblSummaryTab.Click += new EventHandler(lblSummaryTab_Click);
            lblSummaryTab.MouseEnter += new EventHandler(lblSummaryTab_MouseEnter);
            lblSummaryTab.MouseLeave += new EventHandler(lblSummaryTab_MouseLeave);
            //
            // picDayTab
            //
            picDayTab.BackColor = Color.Transparent;
            picDayTab.Controls.Add(lblDayTab);
            picDayTab.Location = new Point(7, 6);
            picDayTab.Margin = new Padding(3, 2, 3, 2);
            picDayTab.Name = StringTable.Get(11550);
            picDayTab.Size = new Size(86, 42);
            picDayTab.SizeMode = PictureBoxSizeMode.StretchImage;
            picDayTab.TabIndex = 29;
            picDayTab.TabStop = false;
            picDayTab.Click += new EventHandler(picDayTab_Click);
            //
            // lblDayTab
            //
            lblDayTab.AutoSize = true;
            lblDayTab.BackColor = Color.Transparent;
            lblDayTab.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblDayTab.ForeColor = Color.FromArgb(86, 89, 101);
            lblDayTab.Location = new Point(5, 2);
            lblDayTab.Name = StringTable.Get(11574);
            lblDayTab.Size = new Size(74, 21);
            lblDayTab.TabIndex = 29;
            lblDayTab.Text = StringTable.Get(11600);
            lblDayTab.Click += new EventHandler(lblDayTab_Click);
            lblDayTab.MouseEnter += new EventHandler(lblDayTab_MouseEnter);
            lblDayTab.MouseLeave += new EventHandler(lblDayTab_MouseLeave);
            //
            // panelSummary
            //
            panelSummary.BackColor = Color.Transparent;
            panelSummary.Controls.Add(lblSeparator);
            panelSummary.Controls.Add(lblBestDateCaption);
            panelSummary.Controls.Add(lblHourUnit);
            panelSummary.Controls.Add(lblMinuteUnit);
            panelSummary.Controls.Add(lblBestDate);
            panelSummary.Controls.Add(lblMinutes);
            panelSummary.Controls.Add(lblHours);
            panelSummary.Controls.Add(calendarSummary);
            panelSummary.Controls.Add(picScoreIcon);
            panelSummary.Controls.Add(picTimeIcon);
            panelSummary.Controls.Add(barStat5);
            panelSummary.Controls.Add(lblStat5);
            panelSummary.Controls.Add(barStat4);
            panelSummary.Controls.Add(lblStat4);
            panelSummary.Controls.Add(barStat3);
            panelSummary.Controls.Add(lblStat3);
            panelSummary.Controls.Add(barStat2);
            panelSummary.Controls.Add(lblStat2);
            panelSummary.Controls.Add(barStat1);
            panelSummary.Controls.Add(lblStat1);
            panelSummary.Controls.Add(lblStat5Caption);
            panelSummary.Controls.Add(lblStat4Caption);
            panelSummary.Controls.Add(lblStat3Caption);
            panelSummary.Controls.Add(lblStat2Caption);
            panelSummary.Controls.Add(lblStat1Caption);
            panelSummary.Controls.Add(lblScore);
            panelSummary.Controls.Add(lblScoreCaption);
            panelSummary.Controls.Add(lblTimeCaption);
            panelSummary.Controls.Add(lblCountUnit);
            panelSummary.Controls.Add(lblCount);
            panelSummary.Controls.Add(lblCountCaption);
            panelSummary.Controls.Add(panelCountIcon);
            panelSummary.Controls.Add(panelSummaryDate);
            panelSummary.Controls.Add(panelBest);
            panelSummary.Location = new Point(0, 484);
            panelSummary.Name = StringTable.Get(11612);
            panelSummary.Size = new Size(778, 478);
            panelSummary.TabIndex = 1;
            panelSummary.Visible = false;
            panelSummary.VisibleChanged += new EventHandler(panelSummary_VisibleChanged);
            panelSummary.Click += new EventHandler(panelSummary_Click);
            //
            // lblSeparator
            //
            lblSeparator.BackColor = Color.FromArgb(100, 100, 100, 100);
            lblSeparator.Location = new Point(43, 209);
            lblSeparator.Name = StringTable.Get(14544);
            lblSeparator.Size = new Size(693, 1);
            lblSeparator.TabIndex = 135;
            //
            // lblBestDateCaption
            //
            lblBestDateCaption.AutoSize = true;
            lblBestDateCaption.BackColor = Color.Transparent;
            lblBestDateCaption.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblBestDateCaption.ForeColor = Color.FromArgb(204, 204, 204);
            lblBestDateCaption.Location = new Point(288, 244);
            lblBestDateCaption.Name = StringTable.Get(13446);
            lblBestDateCaption.Size = new Size(78, 21);
            lblBestDateCaption.TabIndex = 123;
            lblBestDateCaption.Text = StringTable.Get(17340);
            //
            // lblHourUnit
            //
            lblHourUnit.AutoSize = true;
            lblHourUnit.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblHourUnit.ForeColor = Color.FromArgb(203, 203, 203);
            lblHourUnit.Location = new Point(391, 130);
            lblHourUnit.Name = StringTable.Get(17750);
            lblHourUnit.Size = new Size(32, 17);
            lblHourUnit.TabIndex = 22;
            lblHourUnit.Text = StringTable.Get(17508);
            //
            // lblMinuteUnit
            //
            lblMinuteUnit.AutoSize = true;
            lblMinuteUnit.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblMinuteUnit.ForeColor = Color.FromArgb(203, 203, 203);
            lblMinuteUnit.Location = new Point(447, 130);
            lblMinuteUnit.Name = StringTable.Get(17776);
            lblMinuteUnit.Size = new Size(32, 17);
            lblMinuteUnit.TabIndex = 27;
            lblMinuteUnit.Text = StringTable.Get(17552);
            //
            // lblBestDate
            //
            lblBestDate.AutoSize = true;
            lblBestDate.BackColor = Color.Transparent;
            lblBestDate.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblBestDate.ForeColor = Color.FromArgb(204, 204, 204);
            lblBestDate.Location = new Point(365, 244);
            lblBestDate.Name = StringTable.Get(17354);
            lblBestDate.Size = new Size(141, 21);
            lblBestDate.TabIndex = 122;
            lblBestDate.Text = StringTable.Get(17380);
            //
            // lblMinutes
            //
            lblMinutes.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblMinutes.ForeColor = Color.FromArgb(248, 37, 70);
            lblMinutes.Location = new Point(418, 124);
            lblMinutes.Name = StringTable.Get(17806);
            lblMinutes.Size = new Size(34, 25);
            lblMinutes.TabIndex = 28;
            lblMinutes.Text = StringTable.Get(4164);
            lblMinutes.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblHours
            //
            lblHours.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblHours.ForeColor = Color.FromArgb(248, 37, 70);
            lblHours.Location = new Point(361, 124);
            lblHours.Name = StringTable.Get(17828);
            lblHours.Size = new Size(34, 25);
            lblHours.TabIndex = 23;
            lblHours.Text = StringTable.Get(4164);
            lblHours.TextAlign = ContentAlignment.MiddleRight;
            //
            // calendarSummary
            //
            calendarSummary.BackColor = Color.Transparent;
            calendarSummary.Location = new Point(575, 45);
            calendarSummary.Margin = new Padding(4);
            calendarSummary.Name = StringTable.Get(43360);
            calendarSummary.Size = new Size(182, 165);
            calendarSummary.TabIndex = 3;
            calendarSummary.Visible = false;
            calendarSummary.DateSelectedEvent += new MyMonthCalender.DateSelected(calendarSummary_DateSelected);
            //
            // picScoreIcon
            //
            picScoreIcon.Image = Resources.score_icon;
            picScoreIcon.Location = new Point(578, 109);
            picScoreIcon.Name = StringTable.Get(14494);
            picScoreIcon.Size = new Size(40, 40);
            picScoreIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            picScoreIcon.TabIndex = 1;
            picScoreIcon.TabStop = false;
            //
            // picTimeIcon
            //
            picTimeIcon.Image = Resources.time_icon;
            picTimeIcon.Location = new Point(313, 109);
            picTimeIcon.Name = StringTable.Get(14594);
            picTimeIcon.Size = new Size(40, 40);
            picTimeIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            picTimeIcon.TabIndex = 0;
            picTimeIcon.TabStop = false;
            //
            // barStat5
            //
            barStat5.BackColor = Color.Transparent;
            barStat5.BorderColor = Color.FromArgb(21, 22, 26);
            barStat5.InnerRectColor = Color.FromArgb(248, 37, 70);
            barStat5.InnerRectPosition = RectPositionEnum.left;
            barStat5.InnerRectSize = 0;
            barStat5.Location = new Point(504, 404);
            barStat5.Name = StringTable.Get(17846);
            barStat5.Radius = 7;
            barStat5.RectColor = Color.FromArgb(51, 51, 51);
            barStat5.Size = new Size(200, 8);
            barStat5.TabIndex = 119;
            //
            // lblStat5
            //
            lblStat5.AutoSize = true;
            lblStat5.BackColor = Color.Transparent;
            lblStat5.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat5.ForeColor = Color.FromArgb(248, 38, 70);
            lblStat5.Location = new Point(497, 389);
            lblStat5.Name = StringTable.Get(14420);
            lblStat5.Size = new Size(15, 17);
            lblStat5.TabIndex = 120;
            lblStat5.Text = StringTable.Get(4164);
            //
            // barStat4
            //
            barStat4.BackColor = Color.Transparent;
            barStat4.BorderColor = Color.FromArgb(21, 22, 26);
            barStat4.InnerRectColor = Color.FromArgb(248, 37, 70);
            barStat4.InnerRectPosition = RectPositionEnum.left;
            barStat4.InnerRectSize = 0;
            barStat4.Location = new Point(504, 375);
            barStat4.Name = StringTable.Get(17890);
            barStat4.Radius = 7;
            barStat4.RectColor = Color.FromArgb(51, 51, 51);
            barStat4.Size = new Size(200, 8);
            barStat4.TabIndex = 117;
            //
            // lblStat4
            //
            lblStat4.AutoSize = true;
            lblStat4.BackColor = Color.Transparent;
            lblStat4.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat4.ForeColor = Color.FromArgb(248, 38, 70);
            lblStat4.Location = new Point(497, 359);
            lblStat4.Name = StringTable.Get(17928);
            lblStat4.Size = new Size(15, 17);
            lblStat4.TabIndex = 118;
            lblStat4.Text = StringTable.Get(4164);
            //
            // barStat3
            //
            barStat3.BackColor = Color.Transparent;
            barStat3.BorderColor = Color.FromArgb(21, 22, 26);
            barStat3.InnerRectColor = Color.FromArgb(248, 37, 70);
            barStat3.InnerRectPosition = RectPositionEnum.left;
            barStat3.InnerRectSize = 0;
            barStat3.Location = new Point(504, 347);
            barStat3.Name = StringTable.Get(17956);
            barStat3.Radius = 7;
            barStat3.RectColor = Color.FromArgb(51, 51, 51);
            barStat3.Size = new Size(200, 8);
            barStat3.TabIndex = 115;
            //
            // lblStat3
            //
            lblStat3.AutoSize = true;
            lblStat3.BackColor = Color.Transparent;
            lblStat3.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat3.ForeColor = Color.FromArgb(248, 38, 70);
            lblStat3.Location = new Point(497, 331);
            lblStat3.Name = StringTable.Get(17990);
            lblStat3.Size = new Size(15, 17);
            lblStat3.TabIndex = 116;
            lblStat3.Text = StringTable.Get(4164);
            //
            // barStat2
            //
            barStat2.BackColor = Color.Transparent;
            barStat2.BorderColor = Color.FromArgb(21, 22, 26);
            barStat2.InnerRectColor = Color.FromArgb(248, 37, 70);
            barStat2.InnerRectPosition = RectPositionEnum.left;
            barStat2.InnerRectSize = 0;
            barStat2.Location = new Point(504, 319);
            barStat2.Name = StringTable.Get(18014);
            barStat2.Radius = 7;
            barStat2.RectColor = Color.FromArgb(51, 51, 51);
            barStat2.Size = new Size(200, 8);
            barStat2.TabIndex = 113;
            //
            // lblStat2
            //
            lblStat2.AutoSize = true;
            lblStat2.BackColor = Color.Transparent;
            lblStat2.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat2.ForeColor = Color.FromArgb(248, 38, 70);
            lblStat2.Location = new Point(497, 303);
            lblStat2.Name = StringTable.Get(18046);
            lblStat2.Size = new Size(15, 17);
            lblStat2.TabIndex = 114;
            lblStat2.Text = StringTable.Get(4164);
            //
            // barStat1
            //
            barStat1.BackColor = Color.Transparent;
            barStat1.BorderColor = Color.FromArgb(21, 22, 26);
            barStat1.InnerRectColor = Color.FromArgb(248, 37, 70);
            barStat1.InnerRectPosition = RectPositionEnum.left;
            barStat1.InnerRectSize = 0;
            barStat1.Location = new Point(504, 291);
            barStat1.Name = StringTable.Get(18068);
            barStat1.Radius = 7;
            barStat1.RectColor = Color.FromArgb(51, 51, 51);
            barStat1.Size = new Size(200, 8);
            barStat1.TabIndex = 111;
            //
            // lblStat1
            //
            lblStat1.AutoSize = true;
            lblStat1.BackColor = Color.Transparent;
            lblStat1.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat1.ForeColor = Color.FromArgb(248, 38, 70);
            lblStat1.Location = new Point(497, 275);
            lblStat1.Name = StringTable.Get(18100);
            lblStat1.Size = new Size(15, 17);
            lblStat1.TabIndex = 112;
            lblStat1.Text = StringTable.Get(4164);
            //
            // lblStat5Caption
            //
            lblStat5Caption.AutoSize = true;
            lblStat5Caption.BackColor = Color.Transparent;
            lblStat5Caption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat5Caption.ForeColor = Color.FromArgb(204, 204, 204);
            lblStat5Caption.Location = new Point(428, 397);
            lblStat5Caption.Name = StringTable.Get(15282);
            lblStat5Caption.Size = new Size(76, 17);
            lblStat5Caption.TabIndex = 110;
            lblStat5Caption.Text = StringTable.Get(18122);
            //
            // lblStat4Caption
            //
            lblStat4Caption.AutoSize = true;
            lblStat4Caption.BackColor = Color.Transparent;
            lblStat4Caption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat4Caption.ForeColor = Color.FromArgb(204, 204, 204);
            lblStat4Caption.Location = new Point(428, 369);
            lblStat4Caption.Name = StringTable.Get(15180);
            lblStat4Caption.Size = new Size(76, 17);
            lblStat4Caption.TabIndex = 109;
            lblStat4Caption.Text = StringTable.Get(18140);
            //
            // lblStat3Caption
            //
            lblStat3Caption.AutoSize = true;
            lblStat3Caption.BackColor = Color.Transparent;
            lblStat3Caption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat3Caption.ForeColor = Color.FromArgb(204, 204, 204);
            lblStat3Caption.Location = new Point(428, 341);
            lblStat3Caption.Name = StringTable.Get(13526);
            lblStat3Caption.Size = new Size(56, 17);
            lblStat3Caption.TabIndex = 108;
            lblStat3Caption.Text = StringTable.Get(18158);
            //
            // lblStat2Caption
            //
            lblStat2Caption.AutoSize = true;
            lblStat2Caption.BackColor = Color.Transparent;
            lblStat2Caption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat2Caption.ForeColor = Color.FromArgb(204, 204, 204);
            lblStat2Caption.Location = new Point(428, 313);
            lblStat2Caption.Name = StringTable.Get(13280);
            lblStat2Caption.Size = new Size(56, 17);
            lblStat2Caption.TabIndex = 107;
            lblStat2Caption.Text = StringTable.Get(18170);
            //
            // lblStat1Caption
            //
            lblStat1Caption.AutoSize = true;
            lblStat1Caption.BackColor = Color.Transparent;
            lblStat1Caption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStat1Caption.ForeColor = Color.FromArgb(204, 204, 204);
            lblStat1Caption.Location = new Point(428, 285);
            lblStat1Caption.Name = StringTable.Get(13370);
            lblStat1Caption.Size = new Size(56, 17);
            lblStat1Caption.TabIndex = 106;
            lblStat1Caption.Text = StringTable.Get(18182);
            //
            // lblScore
            //
            lblScore.AutoSize = true;
            lblScore.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblScore.ForeColor = Color.FromArgb(248, 37, 70);
            lblScore.Location = new Point(633, 124);
            lblScore.Name = StringTable.Get(43396);
            lblScore.Size = new Size(23, 25);
            lblScore.TabIndex = 26;
            lblScore.Text = StringTable.Get(4164);
            lblScore.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblScoreCaption
            //
            lblScoreCaption.AutoSize = true;
            lblScoreCaption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblScoreCaption.ForeColor = Color.FromArgb(203, 203, 203);
            lblScoreCaption.Location = new Point(635, 110);
            lblScoreCaption.Name = StringTable.Get(15164);
            lblScoreCaption.Size = new Size(56, 17);
            lblScoreCaption.TabIndex = 24;
            lblScoreCaption.Text = StringTable.Get(43438);
            //
            // lblTimeCaption
            //
            lblTimeCaption.AutoSize = true;
            lblTimeCaption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTimeCaption.ForeColor = Color.FromArgb(203, 203, 203);
            lblTimeCaption.Location = new Point(366, 110);
            lblTimeCaption.Name = StringTable.Get(43450);
            lblTimeCaption.Size = new Size(68, 17);
            lblTimeCaption.TabIndex = 21;
            lblTimeCaption.Text = StringTable.Get(43232);
            //
            // lblCountUnit
            //
            lblCountUnit.AutoSize = true;
            lblCountUnit.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCountUnit.ForeColor = Color.FromArgb(203, 203, 203);
            lblCountUnit.Location = new Point(118, 130);
            lblCountUnit.Name = StringTable.Get(18220);
            lblCountUnit.Size = new Size(20, 17);
            lblCountUnit.TabIndex = 19;
            lblCountUnit.Text = StringTable.Get(15838);
            //
            // lblCount
            //
            lblCount.AutoSize = true;
            lblCount.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCount.ForeColor = Color.FromArgb(248, 37, 70);
            lblCount.Location = new Point(98, 124);
            lblCount.Name = StringTable.Get(18264);
            lblCount.Size = new Size(23, 25);
            lblCount.TabIndex = 20;
            lblCount.Text = StringTable.Get(4164);
            lblCount.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblCountCaption
            //
            lblCountCaption.AutoSize = true;
            lblCountCaption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCountCaption.ForeColor = Color.FromArgb(203, 203, 203);
            lblCountCaption.Location = new Point(100, 110);
            lblCountCaption.Name = StringTable.Get(43504);
            lblCountCaption.Size = new Size(56, 17);
            lblCountCaption.TabIndex = 18;
            lblCountCaption.Text = StringTable.Get(43220);
            //
            // panelCountIcon
            //
            panelCountIcon.BorderColor = Color.FromArgb(248, 37, 70);
            panelCountIcon.Controls.Add(lblCountBar3);
            panelCountIcon.Controls.Add(lblCountBar2);
            panelCountIcon.Controls.Add(lblCountBar1);
            panelCountIcon.Location = new Point(45, 110);
            panelCountIcon.Name = StringTable.Get(17416);
            panelCountIcon.Radius = 15;
            panelCountIcon.RectColor = Color.Transparent;
            panelCountIcon.Size = new Size(41, 38);
            panelCountIcon.TabIndex = 15;
            //
            // lblCountBar3
            //
            lblCountBar3.BackColor = Color.FromArgb(248, 37, 70);
            lblCountBar3.Location = new Point(31, 22);
            lblCountBar3.Name = StringTable.Get(14454);
            lblCountBar3.Size = new Size(4, 12);
            lblCountBar3.TabIndex = 3;
            //
            // lblCountBar2
            //
            lblCountBar2.BackColor = Color.FromArgb(248, 37, 70);
            lblCountBar2.Location = new Point(20, 9);
            lblCountBar2.Name = StringTable.Get(17436);
            lblCountBar2.Size = new Size(4, 25);
            lblCountBar2.TabIndex = 2;
            //
            // lblCountBar1
            //
            lblCountBar1.BackColor = Color.FromArgb(248, 37, 70);
            lblCountBar1.Location = new Point(9, 16);
            lblCountBar1.Name = StringTable.Get(13886);
            lblCountBar1.Size = new Size(4, 18);
            lblCountBar1.TabIndex = 1;
            //
            // panelSummaryDate
            //
            panelSummaryDate.BorderColor = Color.FromArgb(12, 12, 14);
            panelSummaryDate.Controls.Add(lblSummaryToday);
            panelSummaryDate.Controls.Add(lblSummaryYear);
            panelSummaryDate.Controls.Add(panelSummaryNav);
            panelSummaryDate.Location = new Point(535, 8);
            panelSummaryDate.Name = StringTable.Get(43548);
            panelSummaryDate.Radius = 10;
            panelSummaryDate.RectColor = Color.FromArgb(12, 12, 24);
            panelSummaryDate.Size = new Size(222, 36);
            panelSummaryDate.TabIndex = 4;
            //
            // lblSummaryToday
            //
            lblSummaryToday.BackColor = Color.FromArgb(12, 12, 14);
            lblSummaryToday.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblSummaryToday.ForeColor = Color.FromArgb(180, 180, 180);
            lblSummaryToday.Image = Resources.calendar2;
            lblSummaryToday.Location = new Point(190, 8);
            lblSummaryToday.Name = StringTable.Get(43566);
            lblSummaryToday.Size = new Size(24, 22);
            lblSummaryToday.TabIndex = 2;
            lblSummaryToday.Text = StringTable.Get(43588);
            lblSummaryToday.TextAlign = ContentAlignment.MiddleCenter;
            lblSummaryToday.Click += new EventHandler(lblSummaryToday_Click);
            lblSummaryToday.MouseEnter += new EventHandler(lblToday_MouseEnter);
            lblSummaryToday.MouseLeave += new EventHandler(lblToday_MouseLeave);
            //
            // lblSummaryYear
            //
            lblSummaryYear.AutoSize = true;
            lblSummaryYear.BackColor = Color.FromArgb(12, 12, 14);
            lblSummaryYear.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblSummaryYear.ForeColor = Color.FromArgb(86, 89, 101);
            lblSummaryYear.Location = new Point(5, 8);
            lblSummaryYear.Name = StringTable.Get(43594);
            lblSummaryYear.Size = new Size(55, 20);
            lblSummaryYear.TabIndex = 1;
            lblSummaryYear.Text = StringTable.Get(43614);
            //
            // panelSummaryNav
            //
            panelSummaryNav.BackColor = Color.FromArgb(12, 12, 14);
            panelSummaryNav.BorderColor = Color.Black;
            panelSummaryNav.Controls.Add(lblSummaryDate);
            panelSummaryNav.Controls.Add(lblSummaryPrev);
            panelSummaryNav.Controls.Add(lblSummaryNext);
            panelSummaryNav.Location = new Point(64, 0);
            panelSummaryNav.Name = StringTable.Get(18328);
            panelSummaryNav.Radius = 10;
            panelSummaryNav.RectColor = Color.Black;
            panelSummaryNav.Size = new Size(118, 36);
            panelSummaryNav.TabIndex = 0;
            //
            // lblSummaryDate
            //
            lblSummaryDate.BackColor = Color.Black;
            lblSummaryDate.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblSummaryDate.ForeColor = Color.FromArgb(180, 180, 180);
            lblSummaryDate.Location = new Point(20, 0);
            lblSummaryDate.Name = StringTable.Get(43628);
            lblSummaryDate.Size = new Size(78, 36);
            lblSummaryDate.TabIndex = 2;
            lblSummaryDate.Text = StringTable.Get(43648);
            lblSummaryDate.TextAlign = ContentAlignment.MiddleCenter;
            lblSummaryDate.Click += new EventHandler(lblSummaryDate_Click);
            lblSummaryDate.MouseEnter += new EventHandler(lblDate_MouseEnter);
            lblSummaryDate.MouseLeave += new EventHandler(lblDate_MouseLeave);
            //
            // lblSummaryPrev
            //
            lblSummaryPrev.BackColor = Color.Black;
            lblSummaryPrev.Font = new Font(StringTable.Get(31136), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblSummaryPrev.ForeColor = Color.FromArgb(102, 102, 102);
            lblSummaryPrev.Location = new Point(4, 0);
            lblSummaryPrev.Name = StringTable.Get(43664);
            lblSummaryPrev.Size = new Size(15, 38);
            lblSummaryPrev.TabIndex = 1;
            lblSummaryPrev.Text = StringTable.Get(43692);
            lblSummaryPrev.TextAlign = ContentAlignment.MiddleCenter;
            lblSummaryPrev.Click += new EventHandler(lblSummaryPrev_Click);
            lblSummaryPrev.MouseEnter += new EventHandler(lblArrow_MouseEnter);
            lblSummaryPrev.MouseLeave += new EventHandler(lblArrow_MouseLeave);
            //
            // lblSummaryNext
            //
            lblSummaryNext.BackColor = Color.Black;
            lblSummaryNext.Font = new Font(StringTable.Get(31136), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblSummaryNext.ForeColor = Color.FromArgb(102, 102, 102);
            lblSummaryNext.Location = new Point(99, 0);
            lblSummaryNext.Name = StringTable.Get(43698);
            lblSummaryNext.Size = new Size(15, 38);
            lblSummaryNext.TabIndex = 0;
            lblSummaryNext.Text = StringTable.Get(43726);
            lblSummaryNext.TextAlign = ContentAlignment.MiddleCenter;
            lblSummaryNext.Click += new EventHandler(lblSummaryNext_Click);
            lblSummaryNext.MouseEnter += new EventHandler(lblArrow_MouseEnter);
            lblSummaryNext.MouseLeave += new EventHandler(lblArrow_MouseLeave);
            //
            // panelBest
            //
            panelBest.BackgroundImage = Resources.square_icon;
            panelBest.BackgroundImageLayout = ImageLayout.Stretch;
            panelBest.Controls.Add(panelGameMode);
            panelBest.Controls.Add(lblBestTime);
            panelBest.Controls.Add(lblBestTimeCaption);
            panelBest.Controls.Add(lblBestTitle);
            panelBest.Controls.Add(lblBestRank);
            panelBest.Controls.Add(lblBestRankCaption);
            panelBest.Controls.Add(lblBestScore);
            panelBest.Location = new Point(77, 291);
            panelBest.Name = StringTable.Get(18312);
            panelBest.Size = new Size(280, 118);
            panelBest.TabIndex = 121;
            //
            // panelGameMode
            //
            panelGameMode.BackColor = Color.Transparent;
            panelGameMode.BorderColor = Color.FromArgb(248, 37, 70);
            panelGameMode.Controls.Add(lblGameMode);
            panelGameMode.Location = new Point(92, 90);
            panelGameMode.Name = StringTable.Get(7662);
            panelGameMode.Radius = 10;
            panelGameMode.RectColor = Color.Transparent;
            panelGameMode.Size = new Size(48, 17);
            panelGameMode.TabIndex = 108;
            //
            // lblGameMode
            //
            lblGameMode.Font = new Font(StringTable.Get(7602), 7.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblGameMode.ForeColor = Color.FromArgb(248, 37, 70);
            lblGameMode.Location = new Point(6, 1);
            lblGameMode.Name = StringTable.Get(18348);
            lblGameMode.Size = new Size(39, 13);
            lblGameMode.TabIndex = 0;
            lblGameMode.Text = StringTable.Get(18374);
            lblGameMode.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblBestTime
            //
            lblBestTime.AutoSize = true;
            lblBestTime.BackColor = Color.Transparent;
            lblBestTime.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblBestTime.ForeColor = Color.FromArgb(248, 37, 70);
            lblBestTime.Location = new Point(180, 88);
            lblBestTime.Name = StringTable.Get(18386);
            lblBestTime.Size = new Size(63, 20);
            lblBestTime.TabIndex = 106;
            lblBestTime.Text = StringTable.Get(16714);
            //
            // lblBestTimeCaption
            //
            lblBestTimeCaption.AutoSize = true;
            lblBestTimeCaption.BackColor = Color.Transparent;
            lblBestTimeCaption.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblBestTimeCaption.ForeColor = Color.FromArgb(204, 204, 204);
            lblBestTimeCaption.Location = new Point(144, 88);
            lblBestTimeCaption.Name = StringTable.Get(14390);
            lblBestTimeCaption.Size = new Size(37, 20);
            lblBestTimeCaption.TabIndex = 107;
            lblBestTimeCaption.Text = StringTable.Get(7782);
            //
            // lblBestTitle
            //
            lblBestTitle.AutoSize = true;
            lblBestTitle.BackColor = Color.FromArgb(248, 37, 70);
            lblBestTitle.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblBestTitle.Location = new Point(101, 4);
            lblBestTitle.Name = StringTable.Get(43732);
            lblBestTitle.Size = new Size(80, 17);
            lblBestTitle.TabIndex = 102;
            lblBestTitle.Text = StringTable.Get(43246);
            //
            // lblBestRank
            //
            lblBestRank.AutoSize = true;
            lblBestRank.BackColor = Color.Transparent;
            lblBestRank.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblBestRank.ForeColor = Color.FromArgb(248, 37, 70);
            lblBestRank.Location = new Point(71, 88);
            lblBestRank.Name = StringTable.Get(18466);
            lblBestRank.Size = new Size(19, 22);
            lblBestRank.TabIndex = 104;
            lblBestRank.Text = StringTable.Get(43760);
            //
            // lblBestRankCaption
            //
            lblBestRankCaption.AutoSize = true;
            lblBestRankCaption.BackColor = Color.Transparent;
            lblBestRankCaption.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblBestRankCaption.ForeColor = Color.FromArgb(204, 204, 204);
            lblBestRankCaption.Location = new Point(39, 88);
            lblBestRankCaption.Name = StringTable.Get(14110);
            lblBestRankCaption.Size = new Size(37, 20);
            lblBestRankCaption.TabIndex = 105;
            lblBestRankCaption.Text = StringTable.Get(18492);
            //
            // lblBestScore
            //
            lblBestScore.BackColor = Color.Transparent;
            lblBestScore.Font = new Font(StringTable.Get(7602), 36f);
            lblBestScore.ForeColor = Color.FromArgb(248, 37, 70);
            lblBestScore.Location = new Point(62, 29);
            lblBestScore.Name = StringTable.Get(18412);
            lblBestScore.Size = new Size(163, 53);
            lblBestScore.TabIndex = 103;
            lblBestScore.Text = StringTable.Get(4164);
            lblBestScore.TextAlign = ContentAlignment.MiddleCenter;
            //
            // panelDay
            //
            panelDay.BackColor = Color.Transparent;
            panelDay.Controls.Add(calendarDay);
            panelDay.Controls.Add(lblKeyUnit);
            panelDay.Controls.Add(lblKeyCount);
            panelDay.Controls.Add(lblKeyCaption);
            panelDay.Controls.Add(lblClickUnit);
            panelDay.Controls.Add(lblClickCount);
            panelDay.Controls.Add(lblClickCaption);
            panelDay.Controls.Add(lblTotalUnit);
            panelDay.Controls.Add(lblTotalCount);
            panelDay.Controls.Add(lblTotalCaption);
            panelDay.Controls.Add(panelKeyIcon);
            panelDay.Controls.Add(panelMouseIcon);
            panelDay.Controls.Add(panelBarIcon);
            panelDay.Controls.Add(panelDayDate);
            panelDay.Controls.Add(chartDay);
            panelDay.Location = new Point(0, 0);
            panelDay.Name = StringTable.Get(11644);
            panelDay.Size = new Size(778, 478);
            panelDay.TabIndex = 0;
            panelDay.VisibleChanged += new EventHandler(panelDay_VisibleChanged);
            panelDay.Click += new EventHandler(panelDay_Click);
            //
            // calendarDay
            //
            calendarDay.BackColor = Color.Transparent;
            calendarDay.Location = new Point(575, 45);
            calendarDay.Margin = new Padding(4);
            calendarDay.Name = StringTable.Get(43766);
            calendarDay.Size = new Size(182, 165);
            calendarDay.TabIndex = 0;
            calendarDay.Visible = false;
            calendarDay.DateSelectedEvent += new MyMonthCalender.DateSelected(calendarDay_DateSelected);
            //
            // lblKeyUnit
            //
            lblKeyUnit.AutoSize = true;
            lblKeyUnit.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblKeyUnit.ForeColor = Color.FromArgb(203, 203, 203);
            lblKeyUnit.Location = new Point(653, 132);
            lblKeyUnit.Name = StringTable.Get(43802);
            lblKeyUnit.Size = new Size(20, 17);
            lblKeyUnit.TabIndex = 13;
            lblKeyUnit.Text = StringTable.Get(15838);
            //
            // lblKeyCount
            //
            lblKeyCount.AutoSize = true;
            lblKeyCount.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblKeyCount.ForeColor = Color.FromArgb(248, 37, 70);
            lblKeyCount.Location = new Point(633, 124);
            lblKeyCount.Name = StringTable.Get(43836);
            lblKeyCount.Size = new Size(23, 25);
            lblKeyCount.TabIndex = 14;
            lblKeyCount.Text = StringTable.Get(4164);
            lblKeyCount.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblKeyCaption
            //
            lblKeyCaption.AutoSize = true;
            lblKeyCaption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblKeyCaption.ForeColor = Color.FromArgb(203, 203, 203);
            lblKeyCaption.Location = new Point(635, 110);
            lblKeyCaption.Name = StringTable.Get(14568);
            lblKeyCaption.Size = new Size(56, 17);
            lblKeyCaption.TabIndex = 12;
            lblKeyCaption.Text = StringTable.Get(43872);
            //
            // lblClickUnit
            //
            lblClickUnit.AutoSize = true;
            lblClickUnit.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblClickUnit.ForeColor = Color.FromArgb(203, 203, 203);
            lblClickUnit.Location = new Point(384, 130);
            lblClickUnit.Name = StringTable.Get(43884);
            lblClickUnit.Size = new Size(20, 17);
            lblClickUnit.TabIndex = 10;
            lblClickUnit.Text = StringTable.Get(15838);
            //
            // lblClickCount
            //
            lblClickCount.AutoSize = true;
            lblClickCount.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblClickCount.ForeColor = Color.FromArgb(248, 37, 70);
            lblClickCount.Location = new Point(364, 124);
            lblClickCount.Name = StringTable.Get(43912);
            lblClickCount.Size = new Size(23, 25);
            lblClickCount.TabIndex = 11;
            lblClickCount.Text = StringTable.Get(4164);
            lblClickCount.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblClickCaption
            //
            lblClickCaption.AutoSize = true;
            lblClickCaption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblClickCaption.ForeColor = Color.FromArgb(203, 203, 203);
            lblClickCaption.Location = new Point(366, 110);
            lblClickCaption.Name = StringTable.Get(13856);
            lblClickCaption.Size = new Size(56, 17);
            lblClickCaption.TabIndex = 9;
            lblClickCaption.Text = StringTable.Get(43942);
            //
            // lblTotalUnit
            //
            lblTotalUnit.AutoSize = true;
            lblTotalUnit.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTotalUnit.ForeColor = Color.FromArgb(203, 203, 203);
            lblTotalUnit.Location = new Point(118, 130);
            lblTotalUnit.Name = StringTable.Get(19070);
            lblTotalUnit.Size = new Size(20, 17);
            lblTotalUnit.TabIndex = 7;
            lblTotalUnit.Text = StringTable.Get(15838);
            //
            // lblTotalCount
            //
            lblTotalCount.AutoSize = true;
            lblTotalCount.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTotalCount.ForeColor = Color.FromArgb(248, 37, 70);
            lblTotalCount.Location = new Point(98, 124);
            lblTotalCount.Name = StringTable.Get(19098);
            lblTotalCount.Size = new Size(23, 25);
            lblTotalCount.TabIndex = 8;
            lblTotalCount.Text = StringTable.Get(4164);
            lblTotalCount.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblTotalCaption
            //
            lblTotalCaption.AutoSize = true;
            lblTotalCaption.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTotalCaption.ForeColor = Color.FromArgb(203, 203, 203);
            lblTotalCaption.Location = new Point(100, 110);
            lblTotalCaption.Name = StringTable.Get(43954);
            lblTotalCaption.Size = new Size(92, 17);
            lblTotalCaption.TabIndex = 6;
            lblTotalCaption.Text = StringTable.Get(42896);
            //
            // panelKeyIcon
            //
            panelKeyIcon.BorderColor = Color.FromArgb(248, 37, 70);
            panelKeyIcon.Controls.Add(picKeyIcon);
            panelKeyIcon.Location = new Point(577, 110);
            panelKeyIcon.Name = StringTable.Get(43992);
            panelKeyIcon.Radius = 10;
            panelKeyIcon.RectColor = Color.Transparent;
            panelKeyIcon.Size = new Size(41, 38);
            panelKeyIcon.TabIndex = 5;
            //
            // picKeyIcon
            //
            picKeyIcon.Image = Resources.key_icon_red;
            picKeyIcon.Location = new Point(3, 3);
            picKeyIcon.Name = StringTable.Get(13944);
            picKeyIcon.Size = new Size(34, 31);
            picKeyIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            picKeyIcon.TabIndex = 1;
            picKeyIcon.TabStop = false;
            //
            // panelMouseIcon
            //
            panelMouseIcon.BorderColor = Color.FromArgb(248, 37, 70);
            panelMouseIcon.Controls.Add(picMouseIcon);
            panelMouseIcon.Location = new Point(311, 110);
            panelMouseIcon.Name = StringTable.Get(19050);
            panelMouseIcon.Radius = 10;
            panelMouseIcon.RectColor = Color.Transparent;
            panelMouseIcon.Size = new Size(41, 38);
            panelMouseIcon.TabIndex = 4;
            //
            // picMouseIcon
            //
            picMouseIcon.Image = Resources.mouse_icon2;
            picMouseIcon.Location = new Point(3, 3);
            picMouseIcon.Name = StringTable.Get(7720);
            picMouseIcon.Size = new Size(34, 31);
            picMouseIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            picMouseIcon.TabIndex = 0;
            picMouseIcon.TabStop = false;
            //
            // panelBarIcon
            //
            panelBarIcon.BorderColor = Color.FromArgb(248, 37, 70);
            panelBarIcon.Controls.Add(lblBar3);
            panelBarIcon.Controls.Add(lblBar2);
            panelBarIcon.Controls.Add(lblBar1);
            panelBarIcon.Location = new Point(45, 110);
            panelBarIcon.Name = StringTable.Get(19148);
            panelBarIcon.Radius = 10;
            panelBarIcon.RectColor = Color.Transparent;
            panelBarIcon.Size = new Size(41, 38);
            panelBarIcon.TabIndex = 3;
            //
            // lblBar3
            //
            lblBar3.BackColor = Color.FromArgb(248, 37, 70);
            lblBar3.Location = new Point(31, 22);
            lblBar3.Name = StringTable.Get(19168);
            lblBar3.Size = new Size(4, 12);
            lblBar3.TabIndex = 3;
            //
            // lblBar2
            //
            lblBar2.BackColor = Color.FromArgb(248, 37, 70);
            lblBar2.Location = new Point(20, 9);
            lblBar2.Name = StringTable.Get(14128);
            lblBar2.Size = new Size(4, 25);
            lblBar2.TabIndex = 2;
            //
            // lblBar1
            //
            lblBar1.BackColor = Color.FromArgb(248, 37, 70);
            lblBar1.Location = new Point(9, 16);
            lblBar1.Name = StringTable.Get(14206);
            lblBar1.Size = new Size(4, 18);
            lblBar1.TabIndex = 1;
            //
            // panelDayDate
            //
            panelDayDate.BorderColor = Color.FromArgb(12, 12, 14);
            panelDayDate.Controls.Add(lblDayToday);
            panelDayDate.Controls.Add(lblDayYear);
            panelDayDate.Controls.Add(panelDayNav);
            panelDayDate.Location = new Point(535, 8);
            panelDayDate.Name = StringTable.Get(44012);
            panelDayDate.Radius = 10;
            panelDayDate.RectColor = Color.FromArgb(12, 12, 24);
            panelDayDate.Size = new Size(222, 36);
            panelDayDate.TabIndex = 2;
            //
            // lblDayToday
            //
            lblDayToday.BackColor = Color.FromArgb(12, 12, 14);
            lblDayToday.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblDayToday.ForeColor = Color.FromArgb(180, 180, 180);
            lblDayToday.Image = Resources.calendar2;
            lblDayToday.Location = new Point(190, 8);
            lblDayToday.Name = StringTable.Get(44028);
            lblDayToday.Size = new Size(24, 22);
            lblDayToday.TabIndex = 2;
            lblDayToday.Text = StringTable.Get(43588);
            lblDayToday.TextAlign = ContentAlignment.MiddleCenter;
            lblDayToday.Click += new EventHandler(lblDayToday_Click);
            lblDayToday.MouseEnter += new EventHandler(lblToday_MouseEnter);
            lblDayToday.MouseLeave += new EventHandler(lblToday_MouseLeave);
            //
            // lblDayYear
            //
            lblDayYear.AutoSize = true;
            lblDayYear.BackColor = Color.FromArgb(12, 12, 14);
            lblDayYear.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblDayYear.ForeColor = Color.FromArgb(86, 89, 101);
            lblDayYear.Location = new Point(5, 8);
            lblDayYear.Name = StringTable.Get(44048);
            lblDayYear.Size = new Size(55, 20);
            lblDayYear.TabIndex = 1;
            lblDayYear.Text = StringTable.Get(43614);
            //
            // panelDayNav
            //
            panelDayNav.BackColor = Color.FromArgb(12, 12, 14);
            panelDayNav.BorderColor = Color.Black;
            panelDayNav.Controls.Add(lblDayDate);
            panelDayNav.Controls.Add(lblDayPrev);
            panelDayNav.Controls.Add(lblDayNext);
            panelDayNav.Location = new Point(64, 0);
            panelDayNav.Name = StringTable.Get(44066);
            panelDayNav.Radius = 10;
            panelDayNav.RectColor = Color.Black;
            panelDayNav.Size = new Size(118, 36);
            panelDayNav.TabIndex = 0;
            //
            // lblDayDate
            //
            lblDayDate.BackColor = Color.Black;
            lblDayDate.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblDayDate.ForeColor = Color.FromArgb(180, 180, 180);
            lblDayDate.Location = new Point(20, 0);
            lblDayDate.Name = StringTable.Get(44086);
            lblDayDate.Size = new Size(78, 36);
            lblDayDate.TabIndex = 2;
            lblDayDate.Text = StringTable.Get(43648);
            lblDayDate.TextAlign = ContentAlignment.MiddleCenter;
            lblDayDate.Click += new EventHandler(lblDayDate_Click);
            lblDayDate.MouseEnter += new EventHandler(lblDate_MouseEnter);
            lblDayDate.MouseLeave += new EventHandler(lblDate_MouseLeave);
            //
            // lblDayPrev
            //
            lblDayPrev.BackColor = Color.Black;
            lblDayPrev.Font = new Font(StringTable.Get(31136), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblDayPrev.ForeColor = Color.FromArgb(102, 102, 102);
            lblDayPrev.Location = new Point(4, 0);
            lblDayPrev.Name = StringTable.Get(44104);
            lblDayPrev.Size = new Size(15, 38);
            lblDayPrev.TabIndex = 1;
            lblDayPrev.Text = StringTable.Get(43692);
            lblDayPrev.TextAlign = ContentAlignment.MiddleCenter;
            lblDayPrev.Click += new EventHandler(lblDayPrev_Click);
            lblDayPrev.MouseEnter += new EventHandler(lblArrow_MouseEnter);
            lblDayPrev.MouseLeave += new EventHandler(lblArrow_MouseLeave);
            //
            // lblDayNext
            //
            lblDayNext.BackColor = Color.Black;
            lblDayNext.Font = new Font(StringTable.Get(31136), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblDayNext.ForeColor = Color.FromArgb(102, 102, 102);
            lblDayNext.Location = new Point(99, 0);
            lblDayNext.Name = StringTable.Get(44130);
            lblDayNext.Size = new Size(15, 38);
            lblDayNext.TabIndex = 0;
            lblDayNext.Text = StringTable.Get(43726);
            lblDayNext.TextAlign = ContentAlignment.MiddleCenter;
            lblDayNext.Click += new EventHandler(lblDayNext_Click);
            lblDayNext.MouseEnter += new EventHandler(lblArrow_MouseEnter);
            lblDayNext.MouseLeave += new EventHandler(lblArrow_MouseLeave);
            //
            // chartDay
            //
            chartDay.BackColor = Color.Transparent;
            chartDay.ChartData = null;
            chartDay.ChartPoints = (List<Point>)resources.GetObject(StringTable.Get(18560));
            chartDay.ChartRect = new Rectangle(100, 80, 594, 159);
            chartDay.Controls.Add(panelTooltip);
            chartDay.LineColor = Color.FromArgb(248, 37, 70);
            chartDay.Location = new Point(0, 195);
            chartDay.MouseOverPoint = new Point(0, 0);
            chartDay.Name = StringTable.Get(18610);
            chartDay.Size = new Size(754, 269);
            chartDay.TabIndex = 1;
            chartDay.XAxisBeginZero = true;
            chartDay.XAxisMaxValue = 0;
            chartDay.XAxisMinValue = 0;
            chartDay.XAxisName = "";
            chartDay.XColumnName = StringTable.Get(7800);
            chartDay.YAxisMaxValue = 0;
            chartDay.YAxisMinValue = 0;
            chartDay.YAxisName = StringTable.Get(44156);
            chartDay.YColumnName = StringTable.Get(7816);
            chartDay.MouseMove += new MouseEventHandler(chartDay_MouseMove);
            //
            // panelTooltip
            //
            panelTooltip.Controls.Add(lblTooltipArrow);
            panelTooltip.Controls.Add(panelTip);
            panelTooltip.Location = new Point(318, 0);
            panelTooltip.Name = StringTable.Get(18696);
            panelTooltip.Size = new Size(92, 65);
            panelTooltip.TabIndex = 15;
            panelTooltip.Visible = false;
            //
            // lblTooltipArrow
            //
            lblTooltipArrow.Anchor = AnchorStyles.Bottom;
            lblTooltipArrow.BackColor = Color.Transparent;
            lblTooltipArrow.Location = new Point(41, 60);
            lblTooltipArrow.Name = StringTable.Get(18716);
            lblTooltipArrow.Size = new Size(12, 5);
            lblTooltipArrow.TabIndex = 1;
            lblTooltipArrow.Paint += new PaintEventHandler(lblTooltipArrow_Paint);
            //
            // panelTip
            //
            panelTip.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelTip.BackColor = Color.Transparent;
            panelTip.BorderColor = Color.Transparent;
            panelTip.Controls.Add(picTipMouse);
            panelTip.Controls.Add(lblTipValue1);
            panelTip.Controls.Add(lblTipValue3);
            panelTip.Controls.Add(lblTipValue2);
            panelTip.Controls.Add(picTipTotal);
            panelTip.Controls.Add(picTipKey);
            panelTip.Controls.Add(panelTipHeader);
            panelTip.Location = new Point(0, 0);
            panelTip.Name = StringTable.Get(18742);
            panelTip.Radius = 6;
            panelTip.RectColor = Color.FromArgb(51, 51, 51);
            panelTip.Size = new Size(92, 61);
            panelTip.TabIndex = 0;
            //
            // picTipMouse
            //
            picTipMouse.BackColor = Color.FromArgb(51, 51, 51);
            picTipMouse.Image = Resources.mouse_icon;
            picTipMouse.Location = new Point(6, 32);
            picTipMouse.Name = StringTable.Get(44170);
            picTipMouse.Size = new Size(12, 14);
            picTipMouse.SizeMode = PictureBoxSizeMode.StretchImage;
            picTipMouse.TabIndex = 3;
            picTipMouse.TabStop = false;
            //
            // lblTipValue1
            //
            lblTipValue1.BackColor = Color.FromArgb(51, 51, 51);
            lblTipValue1.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTipValue1.ForeColor = Color.White;
            lblTipValue1.Location = new Point(23, 18);
            lblTipValue1.Name = StringTable.Get(18772);
            lblTipValue1.Size = new Size(69, 14);
            lblTipValue1.TabIndex = 5;
            lblTipValue1.Text = StringTable.Get(44200);
            lblTipValue1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblTipValue3
            //
            lblTipValue3.BackColor = Color.FromArgb(51, 51, 51);
            lblTipValue3.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTipValue3.ForeColor = Color.White;
            lblTipValue3.Location = new Point(23, 45);
            lblTipValue3.Name = StringTable.Get(44212);
            lblTipValue3.Size = new Size(69, 14);
            lblTipValue3.TabIndex = 2;
            lblTipValue3.Text = StringTable.Get(44200);
            lblTipValue3.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblTipValue2
            //
            lblTipValue2.BackColor = Color.FromArgb(51, 51, 51);
            lblTipValue2.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTipValue2.ForeColor = Color.White;
            lblTipValue2.Location = new Point(23, 31);
            lblTipValue2.Name = StringTable.Get(44250);
            lblTipValue2.Size = new Size(69, 14);
            lblTipValue2.TabIndex = 1;
            lblTipValue2.Text = StringTable.Get(44200);
            lblTipValue2.TextAlign = ContentAlignment.MiddleLeft;
            //
            // picTipTotal
            //
            picTipTotal.BackColor = Color.FromArgb(51, 51, 51);
            picTipTotal.Image = Resources.totalclick;
            picTipTotal.Location = new Point(7, 18);
            picTipTotal.Name = StringTable.Get(13542);
            picTipTotal.Size = new Size(10, 13);
            picTipTotal.SizeMode = PictureBoxSizeMode.StretchImage;
            picTipTotal.TabIndex = 6;
            picTipTotal.TabStop = false;
            //
            // picTipKey
            //
            picTipKey.BackColor = Color.FromArgb(51, 51, 51);
            picTipKey.Image = Resources.key_icon_white;
            picTipKey.Location = new Point(6, 47);
            picTipKey.Name = StringTable.Get(44292);
            picTipKey.Size = new Size(14, 12);
            picTipKey.SizeMode = PictureBoxSizeMode.StretchImage;
            picTipKey.TabIndex = 4;
            picTipKey.TabStop = false;
            //
            // panelTipHeader
            //
            panelTipHeader.BackColor = Color.Transparent;
            panelTipHeader.BorderColor = Color.FromArgb(248, 37, 70);
            panelTipHeader.Controls.Add(panelTipTitle);
            panelTipHeader.Location = new Point(0, 0);
            panelTipHeader.Name = StringTable.Get(18904);
            panelTipHeader.Radius = 6;
            panelTipHeader.RectColor = Color.FromArgb(248, 37, 70);
            panelTipHeader.Size = new Size(92, 18);
            panelTipHeader.TabIndex = 0;
            //
            // panelTipTitle
            //
            panelTipTitle.BackColor = Color.FromArgb(248, 37, 70);
            panelTipTitle.Controls.Add(lblTipTitle);
            panelTipTitle.Location = new Point(0, 3);
            panelTipTitle.Name = StringTable.Get(13928);
            panelTipTitle.Size = new Size(92, 15);
            panelTipTitle.TabIndex = 15;
            //
            // lblTipTitle
            //
            lblTipTitle.BackColor = Color.FromArgb(248, 37, 70);
            lblTipTitle.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTipTitle.ForeColor = Color.White;
            lblTipTitle.Location = new Point(3, -2);
            lblTipTitle.Name = StringTable.Get(18932);
            lblTipTitle.Size = new Size(86, 14);
            lblTipTitle.TabIndex = 3;
            lblTipTitle.Text = StringTable.Get(18962);
            lblTipTitle.TextAlign = ContentAlignment.TopCenter;
            //
            // panelLogin
            //
            panelLogin.BackColor = Color.Transparent;
            panelLogin.Controls.Add(panelLoginPrompt);
            panelLogin.Controls.Add(picLogo);
            panelLogin.Location = new Point(0, 195);
            panelLogin.Name = StringTable.Get(17262);
            panelLogin.Size = new Size(778, 152);
            panelLogin.TabIndex = 67;
            panelLogin.Visible = false;
            //
            // panelLoginPrompt
            //
            panelLoginPrompt.Controls.Add(lblLoginPrompt);
            panelLoginPrompt.Controls.Add(linkLogin);
            panelLoginPrompt.Location = new Point(57, 87);
            panelLoginPrompt.Name = StringTable.Get(15196);
            panelLoginPrompt.Size = new Size(664, 32);
            panelLoginPrompt.TabIndex = 7;
            //
            // lblLoginPrompt
            //
            lblLoginPrompt.AutoSize = true;
            lblLoginPrompt.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblLoginPrompt.ForeColor = Color.FromArgb(86, 89, 101);
            lblLoginPrompt.Location = new Point(303, 6);
            lblLoginPrompt.Name = StringTable.Get(15266);
            lblLoginPrompt.Size = new Size(93, 20);
            lblLoginPrompt.TabIndex = 1;
            lblLoginPrompt.Text = StringTable.Get(44318);
            //
            // linkLogin
            //
            linkLogin.AutoSize = true;
            linkLogin.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            linkLogin.LinkColor = Color.FromArgb(248, 37, 70);
            linkLogin.Location = new Point(270, 6);
            linkLogin.Name = StringTable.Get(17312);
            linkLogin.Size = new Size(37, 20);
            linkLogin.TabIndex = 3;
            linkLogin.TabStop = true;
            linkLogin.Text = StringTable.Get(17332);
            linkLogin.Click += new EventHandler(linkLogin_Click);
            //
            // picLogo
            //
            picLogo.Image = Resources.Mitalix_logo;
            picLogo.Location = new Point(270, 4);
            picLogo.Name = StringTable.Get(13970);
            picLogo.Size = new Size(236, 59);
            picLogo.TabIndex = 0;
            picLogo.TabStop = false;
            //
            // dayWorker
            //
            dayWorker.DoWork += new DoWorkEventHandler(dayWorker_DoWork);
            dayWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dayWorker_RunWorkerCompleted);
            //
            // summaryWorker
            //
            summaryWorker.DoWork += new DoWorkEventHandler(summaryWorker_DoWork);
            summaryWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(summaryWorker_RunWorkerCompleted);
            //
            // DataDay
            //
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.背景_102;
            this.ClientSize = new Size(811, 977);
            this.Controls.Add(picSummaryTab);
            this.Controls.Add(picDayTab);
            this.Controls.Add(panelSummary);
            this.Controls.Add(panelDay);
            this.Controls.Add(panelLogin);
            this.Margin = new Padding(4);
            this.Name = StringTable.Get(44334);
            this.Text = StringTable.Get(11244);
            this.Load += new EventHandler(DataDay_Load);
            this.Shown += new EventHandler(DataDay_Shown);
            this.VisibleChanged += new EventHandler(DataDay_VisibleChanged);
            ((ISupportInitialize)picSummaryTab).EndInit();
            picSummaryTab.ResumeLayout(false);
            picSummaryTab.PerformLayout();
            ((ISupportInitialize)picDayTab).EndInit();
            picDayTab.ResumeLayout(false);
            picDayTab.PerformLayout();
            panelSummary.ResumeLayout(false);
            panelSummary.PerformLayout();
            ((ISupportInitialize)picScoreIcon).EndInit();
            ((ISupportInitialize)picTimeIcon).EndInit();
            panelCountIcon.ResumeLayout(false);
            panelSummaryDate.ResumeLayout(false);
            panelSummaryDate.PerformLayout();
            panelSummaryNav.ResumeLayout(false);
            panelBest.ResumeLayout(false);
            panelBest.PerformLayout();
            panelGameMode.ResumeLayout(false);
            panelDay.ResumeLayout(false);
            panelDay.PerformLayout();
            panelKeyIcon.ResumeLayout(false);
            ((ISupportInitialize)picKeyIcon).EndInit();
            panelMouseIcon.ResumeLayout(false);
            ((ISupportInitialize)picMouseIcon).EndInit();
            panelBarIcon.ResumeLayout(false);
            panelDayDate.ResumeLayout(false);
            panelDayDate.PerformLayout();
            panelDayNav.ResumeLayout(false);
            chartDay.ResumeLayout(false);
            panelTooltip.ResumeLayout(false);
            panelTip.ResumeLayout(false);
            ((ISupportInitialize)picTipMouse).EndInit();
            ((ISupportInitialize)picTipTotal).EndInit();
            ((ISupportInitialize)picTipKey).EndInit();
            panelTipHeader.ResumeLayout(false);
            panelTipTitle.ResumeLayout(false);
            panelLogin.ResumeLayout(false);
            panelLoginPrompt.ResumeLayout(false);
            panelLoginPrompt.PerformLayout();
            ((ISupportInitialize)picLogo).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

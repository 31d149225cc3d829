/*
 * Shows a summary of a finished training session, with every figure read from
 * AppData.TrainingEngine. Load fills labels and progress bars with the averages, maxima and
 * totals. Shown then reduces the engine's ChartData to at most 200 averaged rows in _dtDynamic and
 * binds four curve charts to that table. Each link label hides the summary panel and shows one
 * chart, and btnDetailReport switches back. Moving the pointer over a chart records its position
 * and repaints that chart, whose Paint handler draws a red vertical line and a time/value readout.
 * The next-step buttons clear the engine and return to the Training form, which must first be
 * given through FrmTraining.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ultra.OpenChart;
using Ultra.OpenChart.Entities;
using Ultra.OpenChart.Entities.Enums;
using System.Drawing.Drawing2D;

namespace DeviceManage
{
    /// <summary>
    /// Every behaviour below runs from WinForms events that InitializeComponent wires up, and all
    /// figures come from AppData.TrainingEngine.
    /// </summary>
    public class TrainingTestOver : FormBase
    {
        /// <summary>
        /// The owning Training form. It is set only through the write-only FrmTraining and used
        /// only in btnConfirm_Click, so it must be assigned before either next-step button is
        /// clicked, or that handler throws a NullReferenceException.
        /// </summary>
        private Training _frmTraining;

        public Training FrmTraining
        {
            set
            {
                this._frmTraining = value;
            }
        }

        /// <summary>
        /// Filled once by GenerateChartData in the Shown handler. All four charts use it as their
        /// data source, and each Paint handler queries it by its minute column.
        /// </summary>
        private DataTable _dtDynamic;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnConfirm;
        private Button butShuXin;
        private Button btnCancel;
        private Label label5;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label10;
        private ProgressBar prbMsClick;
        private Label lblAvgMouseApm;
        private Label lblAvgKbApm;
        private LinkLabel linkLabel1;
        private ProgressBar prbKbHit;
        /// <summary>
        /// label12 and label10 sit on panel2. Each link handler writes the average and the maximum
        /// of the metric whose chart it shows into them.
        /// </summary>
        private Label label12;
        private LinkLabel lbUutrachart;
        private ProgressBar prbHr;
        private Label lblAvgHr;
        private LinkLabel linkLabel3;
        private ProgressBar prbAcce;
        private Label lblAvgAcc;
        private LinkLabel linkLabel6;
        private Label label16;
        private ProgressBar prbMtCount;
        private Label label15;
        private ProgressBar prbMtDis;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// lbChart plots mouse APM. Of the three charts below, chartApmLineChart1 plots
        /// acceleration, chartApmLineChart2 keyboard APM and chartApmLineChart3 heart rate, as
        /// bound in SpecificChart.
        /// </summary>
        private Chart lbChart;
        private Button btnDetailReport;
        private Label label17;
        private Label label18;
        private Chart chartApmLineChart1;
        private Chart chartApmLineChart2;
        private Chart chartApmLineChart3;
        private Label label20;
        private Label label19;

        public TrainingTestOver()
        {
            // The band in chart pixels where the cursor line and readout are drawn: x from 100 to
            // 640, y from 60 to 255. All four Paint handlers use it.
            selectedAria = new Rectangle(100, 60, 540, 195);
            PenMouseMove = new Pen(Color.Red);
            InitializeComponent();
        }
        /// <summary>
        /// Wired to butShuXin. It does the same as the confirm button, and passes nulls because
        /// btnConfirm_Click ignores its arguments.
        /// </summary>
        private void btnNextStep_Click(object sender, EventArgs e)
        {
            btnConfirm_Click(null, null);
        }

        /// <summary>
        /// Releases the session's engine, asks the Training form to show its start view, then
        /// closes this form.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            AppData.TrainingEngine = null;
            this._frmTraining.ShowTrainingStart();
            this.Close();
        }

        private void Training_TestOver_Load(object sender, EventArgs e)
        {
            // Hours fold in whole days, so the hour field can go past 23. For example, 1 day 2 h 5
            // min 7 s gives "26", "05", "07".
            label17.Text = string.Format(Strings.NewTrainingTestName17,
                (AppData.TrainingEngine.RealTrainingTime.Days * 24 + AppData.TrainingEngine.RealTrainingTime.Hours).ToString("00"),
                AppData.TrainingEngine.RealTrainingTime.Minutes.ToString("00"),
                AppData.TrainingEngine.RealTrainingTime.Seconds.ToString("00"));
            // Maxima are set before values because ProgressBar.Value throws outside Minimum to
            // Maximum. The APM average spans mouse and keyboard, so its bars are capped at their maxima.
            prbMsClick.Maximum = AppData.TrainingEngine.MaxMouseApm;
            prbKbHit.Maximum = AppData.TrainingEngine.MaxKeyboardApm;
            prbHr.Maximum = AppData.TrainingEngine.MaxHeartRate;
            prbAcce.Maximum = AppData.TrainingEngine.MaxAcceleration;
            prbMtCount.Maximum = AppData.TrainingEngine.TotalMoveCount;
            prbMtDis.Maximum = (int)AppData.TrainingEngine.TotalMoveDistance;
            lblAvgMouseApm.Text = AppData.TrainingEngine.AvgApm.ToString();
            prbMsClick.Value = Math.Min(AppData.TrainingEngine.AvgApm, prbMsClick.Maximum);
            lblAvgKbApm.Text = AppData.TrainingEngine.AvgApm.ToString();
            prbKbHit.Value = Math.Min(AppData.TrainingEngine.AvgApm, prbKbHit.Maximum);

            lblAvgHr.Text = AppData.TrainingEngine.AvgHeartRate.ToString();
            // Unlike the APM bars, this value is not clamped, so AvgHeartRate must lie within
            // 0..MaxHeartRate. ProgressBar.Value throws outside that range, and the same holds for
            // AvgAcceleration on the next bar.
            prbHr.Value = AppData.TrainingEngine.AvgHeartRate;

            // The label shows the engine value divided by 1000 and rounded to two decimals, so
            // 1234 shows as 1.23. The bar uses the raw value against MaxAcceleration.
            lblAvgAcc.Text = Math.Round(AppData.TrainingEngine.AvgAcceleration / 1000d, 2).ToString();
            prbAcce.Value = AppData.TrainingEngine.AvgAcceleration;

            // Distance is divided by 100000 and rounded to two places, so 1234567 shows as 12.35.
            // The bar's Maximum is this same total, so it is drawn full; the move-count bar below
            // is filled the same way.
            label20.Text = Math.Round(AppData.TrainingEngine.TotalMoveDistance / 100000d, 2).ToString();
            prbMtDis.Value = prbMtDis.Maximum;

            label18.Text = AppData.TrainingEngine.TotalMoveCount.ToString();
            prbMtCount.Value = prbMtCount.Maximum;

            // panel2 is placed lower in the designer. Moving it onto panel1's location lets the
            // two panels take turns in the same spot as their Visible flags are swapped.
            panel1.Visible = true;
            panel2.Visible = false;
            panel2.Location = panel1.Location;
        }

        /// <summary>
        /// Runs after Load, once the form is on screen, with a wait cursor while the data is
        /// prepared. GenerateChartData must come first because SpecificChart binds the table it
        /// builds.
        /// </summary>
        private void Training_TestOver_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            GenerateChartData();
            SpecificChart();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets up the four charts the same way, apart from the Y label, the Y interval and the
        /// bound column. One Axis instance, axisX, becomes the X axis of all four. Each call adds a
        /// series, and Shown fires once, so each chart ends up with a single series. Any X settings
        /// from the designer are replaced, while AxisY1 is changed in place.
        /// </summary>
        private void SpecificChart()
        {
            lbChart.BackColor = Color.White;
            lbChart.ChartArea.ChartType = ChartType.Curve;
            lbChart.ChartArea.Data = _dtDynamic;
            lbChart.ChartArea.XValueMember = "minute";
            lbChart.ChartArea.AxisLineColor = Color.DarkSeaGreen;
            lbChart.ChartArea.AxisLineWidth = 2;
            // X values in _dtDynamic run from 0 to about the source row count, so dividing that
            // count by 10 gives roughly ten grid steps. For example, 600 rows give an interval of
            // 60.
            Axis axisX = new Axis
            {
                Lable = new StringInfo
                {
                    Size = 9,
                    Color = Color.Silver,
                    Value = Strings.NewTrainingTestName24,
                },
                MinVAlue = 0,
                Interval = AppData.TrainingEngine.ChartData.Rows.Count / (double)10,
                IntervalType = InervalType.Auto,
                Grid =
                {
                    LineColor =Color.RosyBrown,
                    LineStyle = LineStyle.Dot,
                },
                ShowGrid = true,
            };
            lbChart.ChartArea.AxisX = axisX;
            StringInfo lable = new StringInfo
            {
                Size = 9,
                Color = Color.Silver,
                Value = Strings.NewTrainingTestName15,
            };
            lbChart.ChartArea.AxisY1.Lable = lable;
            lbChart.ChartArea.AxisY1.MinVAlue = 0;
            lbChart.ChartArea.AxisY1.Interval = 50;
            lbChart.ChartArea.AxisY1.IntervalType = InervalType.Auto;
            lbChart.ChartArea.AxisY1.Grid.LineColor = Color.SaddleBrown;
            lbChart.ChartArea.AxisY1.Grid.LineStyle = LineStyle.Dot;
            lbChart.ChartArea.AxisY1.ShowGrid = true;
            Series series = new Series
            {
                Name = Strings.NewTrainingTestName15,
                Color = Color.Red,
                Width = 1,
                YValueMember = "mouseApm"
            };
            lbChart.ChartArea.Series.Add(series);



            chartApmLineChart2.BackColor = Color.White;
            chartApmLineChart2.ChartArea.ChartType = ChartType.Curve;
            chartApmLineChart2.ChartArea.Data = _dtDynamic;
            chartApmLineChart2.ChartArea.XValueMember = "minute";
            chartApmLineChart2.ChartArea.AxisLineColor = Color.DarkSeaGreen;
            chartApmLineChart2.ChartArea.AxisLineWidth = 2;
            chartApmLineChart2.ChartArea.AxisX = axisX;
            StringInfo lable2 = new StringInfo
            {
                Size = 9,
                Color = Color.Silver,
                Value = Strings.NewTrainingTestName22,
            };
            chartApmLineChart2.ChartArea.AxisY1.Lable = lable2;
            chartApmLineChart2.ChartArea.AxisY1.MinVAlue = 0;
            chartApmLineChart2.ChartArea.AxisY1.Interval = 50;
            chartApmLineChart2.ChartArea.AxisY1.IntervalType = InervalType.Auto;
            chartApmLineChart2.ChartArea.AxisY1.Grid.LineColor = Color.SaddleBrown;
            chartApmLineChart2.ChartArea.AxisY1.Grid.LineStyle = LineStyle.Dot;
            chartApmLineChart2.ChartArea.AxisY1.ShowGrid = true;
            Series series2 = new Series
            {
                Name = Strings.NewTrainingTestName22,
                Color = Color.Red,
                Width = 1,
                YValueMember = "kbApm"
            };
            chartApmLineChart2.ChartArea.Series.Add(series2);

            chartApmLineChart3.BackColor = Color.White;
            chartApmLineChart3.ChartArea.ChartType = ChartType.Curve;
            chartApmLineChart3.ChartArea.Data = _dtDynamic;
            chartApmLineChart3.ChartArea.XValueMember = "minute";
            chartApmLineChart3.ChartArea.AxisLineColor = Color.DarkSeaGreen;
            chartApmLineChart3.ChartArea.AxisLineWidth = 2;
            chartApmLineChart3.ChartArea.AxisX = axisX;
            StringInfo lable3 = new StringInfo
            {
                Size = 9,
                Color = Color.Silver,
                Value = Strings.NewTrainingTestName13,
            };
            chartApmLineChart3.ChartArea.AxisY1.Lable = lable3;
            chartApmLineChart3.ChartArea.AxisY1.MinVAlue = 0;
            chartApmLineChart3.ChartArea.AxisY1.Interval = 10;
            chartApmLineChart3.ChartArea.AxisY1.IntervalType = InervalType.Auto;
            chartApmLineChart3.ChartArea.AxisY1.Grid.LineColor = Color.SaddleBrown;
            chartApmLineChart3.ChartArea.AxisY1.Grid.LineStyle = LineStyle.Dot;
            chartApmLineChart3.ChartArea.AxisY1.ShowGrid = true;
            Series series3 = new Series
            {
                Name = Strings.NewTrainingTestName13,
                Color = Color.Red,
                Width = 1,
                YValueMember = "heartRate"
            };
            chartApmLineChart3.ChartArea.Series.Add(series3);

            chartApmLineChart1.BackColor = Color.White;
            chartApmLineChart1.ChartArea.ChartType = ChartType.Curve;
            chartApmLineChart1.ChartArea.Data = _dtDynamic;
            chartApmLineChart1.ChartArea.XValueMember = "minute";
            chartApmLineChart1.ChartArea.AxisLineColor = Color.DarkSeaGreen;
            chartApmLineChart1.ChartArea.AxisLineWidth = 2;
            chartApmLineChart1.ChartArea.AxisX = axisX;
            StringInfo lable4 = new StringInfo
            {
                Size = 9,
                Color = Color.Silver,
                Value = Strings.NewTrainingTestName28,
            };
            chartApmLineChart1.ChartArea.AxisY1.Lable = lable4;
            chartApmLineChart1.ChartArea.AxisY1.MinVAlue = 0;
            // The acceleration column was already divided by 1000 in GenerateChartData, so a step
            // of 0.2 matches that scale.
            chartApmLineChart1.ChartArea.AxisY1.Interval = 0.2;
            chartApmLineChart1.ChartArea.AxisY1.IntervalType = InervalType.Auto;
            chartApmLineChart1.ChartArea.AxisY1.Grid.LineColor = Color.SaddleBrown;
            chartApmLineChart1.ChartArea.AxisY1.Grid.LineStyle = LineStyle.Dot;
            chartApmLineChart1.ChartArea.AxisY1.ShowGrid = true;
            Series series4 = new Series
            {
                Name = Strings.NewTrainingTestName28,
                Color = Color.Red,
                Width = 1,
                YValueMember = "acceleration"
            };
            chartApmLineChart1.ChartArea.Series.Add(series4);



        }

        /// <summary>
        /// Reduces ChartData to at most 200 rows: the loop runs 200 times and adds at most one row
        /// per pass. Each bucket spans about rows/200 source rows and stores their integer
        /// averages.
        /// </summary>
        private void GenerateChartData()
        {
            _dtDynamic = new DataTable();
            _dtDynamic.Columns.Add("minute", typeof(double));
            _dtDynamic.Columns.Add("mouseApm", typeof(int));
            _dtDynamic.Columns.Add("kbApm", typeof(int));
            _dtDynamic.Columns.Add("heartRate", typeof(int));
            _dtDynamic.Columns.Add("acceleration", typeof(double));

            // With no source rows, the table keeps its columns but no rows, and the charts are
            // bound to an empty table.
            if (AppData.TrainingEngine.ChartData == null || AppData.TrainingEngine.ChartData.Rows.Count <= 0) return;
            //最多200个点
            double minoteLength = AppData.TrainingEngine.ChartData.Rows.Count / 200d;
            // Bucket i covers the source rows from startIndex through floor(len*(i+1)), with both
            // ends included. For 500 rows, len is 2.5, so bucket 0 takes rows 0–2, bucket 1 rows
            // 3–5 and bucket 2 rows 6–7. Their minute values are 0, 2.5 and 5.
            int startIndex = 0;
            int endIndex = 0;
            for (int i = 0; i < 200; i++)
            {
                DataRow dr = _dtDynamic.NewRow();
                dr["minute"] = Math.Round(minoteLength * i, 2);
                #region 计算平均APM
                endIndex = (int)Math.Floor(minoteLength * (i + 1));
                // With floor, the last bucket's end can reach the row count itself; for 500 rows
                // it is 500. Clamping it to count−1 keeps the inner loop inside the table.
                if (endIndex >= AppData.TrainingEngine.ChartData.Rows.Count)
                {
                    endIndex = AppData.TrainingEngine.ChartData.Rows.Count - 1;
                }
                // With fewer than 200 rows, len is below 1, and some passes get no row. For 50
                // rows, len is 0.25: pass 0 takes row 0, passes 1 and 2 are skipped, and pass 3
                // takes row 1 with minute 0.75. Each source row then becomes its own point.
                if (endIndex >= startIndex)
                {
                    int mouseApm = 0;
                    int kbApm = 0;
                    int heartRate = 0;
                    int acceleration = 0;
                    for (int j = startIndex; j <= endIndex; j++)
                    {
                        mouseApm += Act.IntTryParse(AppData.TrainingEngine.ChartData.Rows[j]["MOUSEAPM"]);
                        kbApm += Act.IntTryParse(AppData.TrainingEngine.ChartData.Rows[j]["KEYBOARDAPM"]);
                        heartRate += Act.IntTryParse(AppData.TrainingEngine.ChartData.Rows[j]["heartRate"]);
                        acceleration += Act.IntTryParse(AppData.TrainingEngine.ChartData.Rows[j]["acceleration"]);
                    }
                    // These divisions are integer divisions, so the averages are truncated.
                    // Acceleration is averaged as an integer first, then scaled by 1/1000 to two
                    // decimals.
                    dr["mouseApm"] = mouseApm / (endIndex - startIndex + 1);
                    dr["kbApm"] = kbApm / (endIndex - startIndex + 1);
                    dr["heartRate"] = heartRate / (endIndex - startIndex + 1);
                    dr["acceleration"] = Math.Round((acceleration / (endIndex - startIndex + 1)) / 1000d, 2);
                    _dtDynamic.Rows.Add(dr);
                    // The next bucket starts right after this one, so no source row is counted
                    // twice.
                    startIndex = endIndex + 1;
                }
                #endregion
            }
        }

        /// <summary>
        /// Shows the mouse-APM chart in place of the summary. label12 gets the combined AvgApm, the
        /// same average as the summary labels, and label10 gets MaxMouseApm.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lbChart.Visible = true;
            chartApmLineChart2.Visible = false;
            chartApmLineChart3.Visible = false;
            chartApmLineChart1.Visible = false;
            panel1.Visible = false;
            panel2.Visible = true;
            label12.Text = AppData.TrainingEngine.AvgApm.ToString();
            label10.Text = AppData.TrainingEngine.MaxMouseApm.ToString();
        }

        /// <summary>
        /// Same as the mouse link, but for the keyboard-APM chart, with MaxKeyboardApm as the
        /// maximum.
        /// </summary>
        private void lbUutrachart_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lbChart.Visible = false;
            chartApmLineChart2.Visible = true;
            chartApmLineChart3.Visible = false;
            chartApmLineChart1.Visible = false;
            panel1.Visible = false;
            panel2.Visible = true;
            label12.Text = AppData.TrainingEngine.AvgApm.ToString();
            label10.Text = AppData.TrainingEngine.MaxKeyboardApm.ToString();
        }

        /// <summary>
        /// Shows the heart-rate chart, with its engine average and maximum.
        /// </summary>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lbChart.Visible = false;
            chartApmLineChart2.Visible = false;
            chartApmLineChart3.Visible = true;
            chartApmLineChart1.Visible = false;
            panel1.Visible = false;
            panel2.Visible = true;
            label12.Text = AppData.TrainingEngine.AvgHeartRate.ToString();
            label10.Text = AppData.TrainingEngine.MaxHeartRate.ToString();
        }

        /// <summary>
        /// Shows the acceleration chart. These labels get the unscaled engine values, unlike
        /// lblAvgAcc, which divides by 1000.
        /// </summary>
        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lbChart.Visible = false;
            chartApmLineChart2.Visible = false;
            chartApmLineChart3.Visible = false;
            chartApmLineChart1.Visible = true;
            panel1.Visible = false;
            panel2.Visible = true;
            label12.Text = (AppData.TrainingEngine.AvgAcceleration).ToString();
            label10.Text = (AppData.TrainingEngine.MaxAcceleration).ToString();
        }

        /// <summary>
        /// Returns to the summary. The chart that was shown stays Visible inside the hidden panel2.
        /// </summary>
        private void btnDetailReport_Click(object sender, EventArgs e)
        {
            panel1.Visible = true;
            panel2.Visible = false;
        }

        /// <summary>
        /// Fixed pixel coordinates from the constructor. They do not follow the size of the chart,
        /// which fills panel2.
        /// </summary>
        Rectangle selectedAria;

        /// <summary>
        /// The last pointer position over any chart. All charts share it, so after switching charts
        /// the line stays at the same x. It starts at 0, which is left of the band, so nothing is
        /// drawn until the pointer moves.
        /// </summary>
        int endPosition_x = 0;
        int endPosition_y = 0;
        Pen PenMouseMove;

        //鼠标移动时的操作
        private void c_MouseMove(object sender, MouseEventArgs e)
        {
            // Invalidating the sender runs that chart's own Paint handler, which redraws the line
            // at the new x. The y value is stored but never read by the handlers.
            endPosition_x = e.X;
            endPosition_y = e.Y;
            ((Chart)sender).Invalidate();
        }
        /// <summary>
        /// Maps the pointer's place across the band onto the X axis, converts it to seconds, and
        /// shows the keyboard APM there. For example, a pointer at x=370 is (370−100)/540 = 0.5 of
        /// the band; with an axis maximum of 20 that gives 600 s, then a lookup of minute 10, and
        /// the text "10分钟0秒 (…APM)".
        /// </summary>
        private void chartApmLineChart2_Paint(object sender, PaintEventArgs e)
        {
            if (endPosition_x >= selectedAria.X && endPosition_x <= selectedAria.X + selectedAria.Width)
            {
                Graphics g = e.Graphics;
                g.DrawLine(PenMouseMove, endPosition_x, selectedAria.Y, endPosition_x
                    , selectedAria.Y + selectedAria.Height);
                //绘制横坐标值
                string strX = "";
                // AxisX.MaxValue must have a value when this runs, because .Value on an empty
                // nullable throws. Neither the designer nor SpecificChart sets it here.
                int seconds_x = (int)Math.Round(((endPosition_x - selectedAria.X) / (float)selectedAria.Width) * chartApmLineChart2.ChartArea.AxisX.MaxValue.Value * 60d, 0);
                // A row matches only when the rounded minute equals a bucket's minute exactly.
                // Otherwise the code falls back to RealData's row at index seconds_x, if that
                // index is within the row count.
                DataRow[] drs = _dtDynamic.Select(string.Format("minute = '{0}'", Math.Round(seconds_x / 60d, 2)));
                string fromChart = null;
                if (drs.Length > 0)
                {
                    fromChart = drs[0]["kbApm"].ToString();
                }
                else if (seconds_x < AppData.TrainingEngine.RealData.Rows.Count)
                {
                    fromChart = AppData.TrainingEngine.RealData.Rows[seconds_x]["KEYBOARDAPM"].ToString();
                }
                if (!string.IsNullOrEmpty(fromChart))
                {
                    // Below 60 s only seconds are shown; from 60 s up the time is split into
                    // minutes and seconds, so 75 s becomes 1 and 15.
                    if (seconds_x < 60)
                    {
                        strX = string.Format("{0}秒 ( {1}APM)", seconds_x, fromChart);
                    }
                    else
                    {
                        strX = string.Format("{0}分钟{1}秒 ( {2}APM)", seconds_x / 60, seconds_x % 60, fromChart);
                    }


                    g.DrawString(strX, new Font("Microsoft Sans Serif", 10), new SolidBrush(Color.Red), endPosition_x, 30);
                }
            }
        }

        /// <summary>
        /// Same mapping as the keyboard chart, reading the heartRate column of the bucket table or
        /// of RealData.
        /// </summary>
        private void chartApmLineChart3_Paint(object sender, PaintEventArgs e)
        {
            if (endPosition_x >= selectedAria.X && endPosition_x <= selectedAria.X + selectedAria.Width)
            {
                Graphics g = e.Graphics;
                g.DrawLine(PenMouseMove, endPosition_x, selectedAria.Y, endPosition_x
                    , selectedAria.Y + selectedAria.Height);
                //绘制横坐标值
                string strX = "";
                int seconds_x = (int)Math.Round(((endPosition_x - selectedAria.X) / (float)selectedAria.Width) * chartApmLineChart3.ChartArea.AxisX.MaxValue.Value * 60d, 0);
                DataRow[] drs = _dtDynamic.Select(string.Format("minute = '{0}'", Math.Round(seconds_x / 60d, 2)));
                string fromChart = null;
                if (drs.Length > 0)
                {
                    fromChart = drs[0]["heartRate"].ToString();
                }
                else if (seconds_x < AppData.TrainingEngine.RealData.Rows.Count)
                {
                    fromChart = AppData.TrainingEngine.RealData.Rows[seconds_x]["heartRate"].ToString();
                }
                if (!string.IsNullOrEmpty(fromChart))
                {
                    if (seconds_x < 60)
                    {
                        strX = string.Format("{0}秒 ( {1}BMP)", seconds_x, fromChart);
                    }
                    else
                    {
                        strX = string.Format("{0}分钟{1}秒 ( {2}BMP)", seconds_x / 60, seconds_x % 60, fromChart);
                    }


                    g.DrawString(strX, new Font("Microsoft Sans Serif", 10), new SolidBrush(Color.Red), endPosition_x, 30);
                }
            }
        }
        /// <summary>
        /// Same mapping for acceleration. The fallback scales RealData's raw value by 1/1000, so it
        /// matches the bucket table's units.
        /// </summary>
        private void chartApmLineChart1_Paint(object sender, PaintEventArgs e)
        {
            if (endPosition_x >= selectedAria.X && endPosition_x <= selectedAria.X + selectedAria.Width)
            {
                Graphics g = e.Graphics;
                g.DrawLine(PenMouseMove, endPosition_x, selectedAria.Y, endPosition_x
                    , selectedAria.Y + selectedAria.Height);
                //绘制横坐标值
                string strX = "";
                int seconds_x = (int)Math.Round(((endPosition_x - selectedAria.X) / (float)selectedAria.Width) * chartApmLineChart1.ChartArea.AxisX.MaxValue.Value * 60d, 0);
                DataRow[] drs = _dtDynamic.Select(string.Format("minute = '{0}'", Math.Round(seconds_x / 60d, 2)));
                string fromChart = null;
                if (drs.Length > 0)
                {
                    fromChart = drs[0]["acceleration"].ToString();
                }
                else if (seconds_x < AppData.TrainingEngine.RealData.Rows.Count)
                {
                    // RealData's acceleration is parsed with Act.DoubleTryParse before scaling,
                    // while the other handlers convert the raw cell straight to a string.
                    fromChart = Math.Round(Act.DoubleTryParse(AppData.TrainingEngine.RealData.Rows[seconds_x]["acceleration"]) / 1000d, 2).ToString();
                }
                if (!string.IsNullOrEmpty(fromChart))
                {
                    if (seconds_x < 60)
                    {
                        strX = string.Format("{0}秒 ( {1}m/s²)", seconds_x, fromChart);
                    }
                    else
                    {
                        strX = string.Format("{0}分钟{1}秒 ( {2}m/s²)", seconds_x / 60, seconds_x % 60, fromChart);
                    }


                    g.DrawString(strX, new Font("Microsoft Sans Serif", 10), new SolidBrush(Color.Red), endPosition_x, 30);
                }
            }
        }

        /// <summary>
        /// Same mapping for mouse APM, reading the mouseApm bucket column or RealData's MOUSEAPM.
        /// </summary>
        private void lbChart_Paint(object sender, PaintEventArgs e)
        {
            if (endPosition_x >= selectedAria.X && endPosition_x <= selectedAria.X + selectedAria.Width)
            {
                Graphics g = e.Graphics;
                g.DrawLine(PenMouseMove, endPosition_x, selectedAria.Y, endPosition_x
                    , selectedAria.Y + selectedAria.Height);
                //绘制横坐标值
                string strX = "";
                int seconds_x = (int)Math.Round(((endPosition_x - selectedAria.X) / (float)selectedAria.Width) * lbChart.ChartArea.AxisX.MaxValue.Value * 60d, 0);
                DataRow[] drs = _dtDynamic.Select(string.Format("minute = '{0}'", Math.Round(seconds_x / 60d, 2)));
                string fromChart = null;
                if (drs.Length > 0)
                {
                    fromChart = drs[0]["mouseApm"].ToString();
                }
                else if (seconds_x < AppData.TrainingEngine.RealData.Rows.Count)
                {
                    fromChart = AppData.TrainingEngine.RealData.Rows[seconds_x]["MOUSEAPM"].ToString();
                }
                if (!string.IsNullOrEmpty(fromChart))
                {
                    if (seconds_x < 60)
                    {
                        strX = string.Format("{0}秒 ( {1}APM)", seconds_x, fromChart);
                    }
                    else
                    {
                        strX = string.Format("{0}分钟{1}秒 ( {2}APM)", seconds_x / 60, seconds_x % 60, fromChart);
                    }


                    g.DrawString(strX, new Font("Microsoft Sans Serif", 10), new SolidBrush(Color.Red), endPosition_x, 30);
                }
            }
        }

        /// <summary>
        /// Disposes the component container only when called with disposing true, then lets
        /// FormBase release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two panels. panel1 holds the summary labels, bars, link labels and buttons;
        /// panel2 holds four charts, all filling the panel and starting hidden, plus label10,
        /// label12 and btnDetailReport. Each chart gets its own Paint handler and the shared
        /// c_MouseMove. Load and Shown are wired last. The chart areas built here are later changed
        /// by SpecificChart, which replaces each AxisX and edits AxisY1.
        /// </summary>
        private void InitializeComponent()
        {
            Ultra.OpenChart.Entities.ChartArea chartArea1 = new Ultra.OpenChart.Entities.ChartArea();
            Ultra.OpenChart.Entities.Axis axis1 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid1 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo1 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis2 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid2 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo2 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis3 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid3 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo3 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.StringInfo stringInfo4 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.ChartArea chartArea2 = new Ultra.OpenChart.Entities.ChartArea();
            Ultra.OpenChart.Entities.Axis axis4 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid4 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo5 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis5 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid5 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo6 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis6 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid6 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo7 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.StringInfo stringInfo8 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.ChartArea chartArea3 = new Ultra.OpenChart.Entities.ChartArea();
            Ultra.OpenChart.Entities.Axis axis7 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid7 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo9 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis8 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid8 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo10 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis9 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid9 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo11 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.StringInfo stringInfo12 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.ChartArea chartArea4 = new Ultra.OpenChart.Entities.ChartArea();
            Ultra.OpenChart.Entities.Axis axis10 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid10 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo13 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis11 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid11 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo14 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.Axis axis12 = new Ultra.OpenChart.Entities.Axis();
            Ultra.OpenChart.Entities.Grid grid12 = new Ultra.OpenChart.Entities.Grid();
            Ultra.OpenChart.Entities.StringInfo stringInfo15 = new Ultra.OpenChart.Entities.StringInfo();
            Ultra.OpenChart.Entities.StringInfo stringInfo16 = new Ultra.OpenChart.Entities.StringInfo();
            lblAvgMouseApm = new Label();
            linkLabel1 = new LinkLabel();
            prbMsClick = new ProgressBar();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            btnConfirm = new Button();
            butShuXin = new Button();
            btnCancel = new Button();
            label8 = new Label();
            label9 = new Label();
            label17 = new Label();
            label15 = new Label();
            lblAvgKbApm = new Label();
            lbUutrachart = new LinkLabel();
            prbKbHit = new ProgressBar();
            lblAvgHr = new Label();
            linkLabel3 = new LinkLabel();
            prbHr = new ProgressBar();
            lblAvgAcc = new Label();
            linkLabel6 = new LinkLabel();
            prbAcce = new ProgressBar();
            label18 = new Label();
            prbMtCount = new ProgressBar();
            label20 = new Label();
            prbMtDis = new ProgressBar();
            panel1 = new Panel();
            panel2 = new Panel();
            label16 = new Label();
            label19 = new Label();
            btnDetailReport = new Button();
            chartApmLineChart1 = new Ultra.OpenChart.Chart();
            chartApmLineChart3 = new Ultra.OpenChart.Chart();
            chartApmLineChart2 = new Ultra.OpenChart.Chart();
            lbChart = new Ultra.OpenChart.Chart();
            label12 = new Label();
            label10 = new Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lblAvgMouseApm
            // 
            lblAvgMouseApm.AutoSize = true;
            lblAvgMouseApm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblAvgMouseApm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            lblAvgMouseApm.Location = new System.Drawing.Point(565, 8);
            lblAvgMouseApm.Name = "lblAvgMouseApm";
            lblAvgMouseApm.Size = new System.Drawing.Size(15, 17);
            lblAvgMouseApm.TabIndex = 15;
            lblAvgMouseApm.Text = "0";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            linkLabel1.Location = new System.Drawing.Point(633, 44);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(32, 17);
            linkLabel1.TabIndex = 14;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "图表";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // prbMsClick
            // 
            prbMsClick.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            prbMsClick.Location = new System.Drawing.Point(528, 23);
            prbMsClick.Name = "prbMsClick";
            prbMsClick.Size = new System.Drawing.Size(134, 18);
            prbMsClick.TabIndex = 13;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label6.Location = new System.Drawing.Point(430, 298);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(92, 17);
            label6.TabIndex = 12;
            label6.Text = "移动最大加速度";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label5.Location = new System.Drawing.Point(430, 243);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(92, 17);
            label5.TabIndex = 11;
            label5.Text = "平均移动加速度";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label4.Location = new System.Drawing.Point(424, 188);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(100, 17);
            label4.TabIndex = 10;
            label4.Text = "鼠标及键盘的次数";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label3.Location = new System.Drawing.Point(420, 133);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(107, 17);
            label3.TabIndex = 9;
            label3.Text = "鼠标及键盘平均Apm";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label2.Location = new System.Drawing.Point(435, 80);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(80, 17);
            label2.TabIndex = 8;
            label2.Text = "键盘最大Apm";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label1.Location = new System.Drawing.Point(435, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(80, 17);
            label1.TabIndex = 7;
            label1.Text = "鼠标最大Apm";
            // 
            // btnConfirm
            // 
            btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnConfirm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            btnConfirm.Location = new System.Drawing.Point(121, 217);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(65, 23);
            btnConfirm.TabIndex = 6;
            btnConfirm.Text = "下一步";
            btnConfirm.UseVisualStyleBackColor = true;
            btnConfirm.Click += btnConfirm_Click;
            // 
            // butShuXin
            // 
            butShuXin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            butShuXin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            butShuXin.Location = new System.Drawing.Point(170, 155);
            butShuXin.Name = "butShuXin";
            butShuXin.Size = new System.Drawing.Size(67, 23);
            butShuXin.TabIndex = 5;
            butShuXin.Text = "再测一次";
            butShuXin.UseVisualStyleBackColor = true;
            butShuXin.Click += btnNextStep_Click;
            // 
            // btnCancel
            // 
            btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            btnCancel.Location = new System.Drawing.Point(78, 155);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(61, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "重新选择";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label8.Location = new System.Drawing.Point(132, 113);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(29, 17);
            label8.TabIndex = 3;
            label8.Text = "状态";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label9.Location = new System.Drawing.Point(94, 83);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(68, 17);
            label9.TabIndex = 2;
            label9.Text = "练习时间：";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label17.Location = new System.Drawing.Point(130, 54);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(38, 17);
            label17.TabIndex = 1;
            label17.Text = "用户";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label15.Location = new System.Drawing.Point(357, 18);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(56, 17);
            label15.TabIndex = 0;
            label15.Text = "训练监控";
            // 
            // lblAvgKbApm
            // 
            lblAvgKbApm.AutoSize = true;
            lblAvgKbApm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblAvgKbApm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            lblAvgKbApm.Location = new System.Drawing.Point(565, 62);
            lblAvgKbApm.Name = "lblAvgKbApm";
            lblAvgKbApm.Size = new System.Drawing.Size(15, 17);
            lblAvgKbApm.TabIndex = 18;
            lblAvgKbApm.Text = "0";
            // 
            // lbUutrachart
            // 
            lbUutrachart.AutoSize = true;
            lbUutrachart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbUutrachart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            lbUutrachart.Location = new System.Drawing.Point(633, 102);
            lbUutrachart.Name = "lbUutrachart";
            lbUutrachart.Size = new System.Drawing.Size(32, 17);
            lbUutrachart.TabIndex = 17;
            lbUutrachart.TabStop = true;
            lbUutrachart.Text = "图表";
            lbUutrachart.LinkClicked += lbUutrachart_LinkClicked;
            // 
            // prbKbHit
            // 
            prbKbHit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            prbKbHit.Location = new System.Drawing.Point(528, 81);
            prbKbHit.Name = "prbKbHit";
            prbKbHit.Size = new System.Drawing.Size(134, 18);
            prbKbHit.Style = ProgressBarStyle.Continuous;
            prbKbHit.TabIndex = 16;
            // 
            // lblAvgHr
            // 
            lblAvgHr.AutoSize = true;
            lblAvgHr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblAvgHr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            lblAvgHr.Location = new System.Drawing.Point(565, 113);
            lblAvgHr.Name = "lblAvgHr";
            lblAvgHr.Size = new System.Drawing.Size(15, 17);
            lblAvgHr.TabIndex = 21;
            lblAvgHr.Text = "0";
            // 
            // linkLabel3
            // 
            linkLabel3.AutoSize = true;
            linkLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            linkLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            linkLabel3.Location = new System.Drawing.Point(633, 153);
            linkLabel3.Name = "linkLabel3";
            linkLabel3.Size = new System.Drawing.Size(32, 17);
            linkLabel3.TabIndex = 20;
            linkLabel3.TabStop = true;
            linkLabel3.Text = "图表";
            linkLabel3.LinkClicked += linkLabel3_LinkClicked;
            // 
            // prbHr
            // 
            prbHr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            prbHr.Location = new System.Drawing.Point(528, 132);
            prbHr.Name = "prbHr";
            prbHr.Size = new System.Drawing.Size(134, 18);
            prbHr.Style = ProgressBarStyle.Continuous;
            prbHr.TabIndex = 19;
            // 
            // lblAvgAcc
            // 
            lblAvgAcc.AutoSize = true;
            lblAvgAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblAvgAcc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            lblAvgAcc.Location = new System.Drawing.Point(565, 170);
            lblAvgAcc.Name = "lblAvgAcc";
            lblAvgAcc.Size = new System.Drawing.Size(15, 17);
            lblAvgAcc.TabIndex = 24;
            lblAvgAcc.Text = "0";
            // 
            // linkLabel6
            // 
            linkLabel6.AutoSize = true;
            linkLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            linkLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            linkLabel6.Location = new System.Drawing.Point(633, 210);
            linkLabel6.Name = "linkLabel6";
            linkLabel6.Size = new System.Drawing.Size(32, 17);
            linkLabel6.TabIndex = 23;
            linkLabel6.TabStop = true;
            linkLabel6.Text = "图表";
            linkLabel6.LinkClicked += linkLabel6_LinkClicked;
            // 
            // prbAcce
            // 
            prbAcce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            prbAcce.Location = new System.Drawing.Point(528, 189);
            prbAcce.Name = "prbAcce";
            prbAcce.Size = new System.Drawing.Size(134, 18);
            prbAcce.Style = ProgressBarStyle.Continuous;
            prbAcce.TabIndex = 22;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label18.Location = new System.Drawing.Point(565, 225);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(15, 17);
            label18.TabIndex = 27;
            label18.Text = "0";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            label20.Location = new System.Drawing.Point(565, 278);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(15, 17);
            label20.TabIndex = 30;
            label20.Text = "0";
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label20);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(prbMtDis);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(label18);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(prbMtCount);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(lblAvgAcc);
            panel1.Controls.Add(butShuXin);
            panel1.Controls.Add(linkLabel6);
            panel1.Controls.Add(btnConfirm);
            panel1.Controls.Add(prbAcce);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(lblAvgHr);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(linkLabel3);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(prbHr);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(lblAvgKbApm);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(lbUutrachart);
            panel1.Controls.Add(prbMsClick);
            panel1.Controls.Add(prbKbHit);
            panel1.Controls.Add(linkLabel1);
            panel1.Controls.Add(lblAvgMouseApm);
            panel1.Location = new System.Drawing.Point(3, 43);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(820, 354);
            panel1.TabIndex = 31;
            // 
            // prbMtDis
            // 
            prbMtDis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            prbMtDis.Location = new System.Drawing.Point(528, 297);
            prbMtDis.Name = "prbMtDis";
            prbMtDis.Size = new System.Drawing.Size(134, 18);
            prbMtDis.Style = ProgressBarStyle.Continuous;
            prbMtDis.TabIndex = 28;
            // 
            // prbMtCount
            // 
            prbMtCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            prbMtCount.Location = new System.Drawing.Point(528, 244);
            prbMtCount.Name = "prbMtCount";
            prbMtCount.Size = new System.Drawing.Size(134, 18);
            prbMtCount.Style = ProgressBarStyle.Continuous;
            prbMtCount.TabIndex = 25;
            // 
            // panel2
            // 
            panel2.Controls.Add(label10);
            panel2.Controls.Add(label12);
            panel2.Controls.Add(label16);
            panel2.Controls.Add(label19);
            panel2.Controls.Add(btnDetailReport);
            panel2.Controls.Add(chartApmLineChart1);
            panel2.Controls.Add(chartApmLineChart3);
            panel2.Controls.Add(chartApmLineChart2);
            panel2.Controls.Add(lbChart);
            panel2.Location = new System.Drawing.Point(3, 413);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(820, 375);
            panel2.TabIndex = 32;
            // 
            // label16
            // 
            label16.BackColor = Color.Transparent;
            label16.Location = new System.Drawing.Point(469, 293);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(89, 12);
            label16.TabIndex = 4;
            label16.Text = "| 00:00:00 |";
            label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            label19.BackColor = Color.Transparent;
            label19.Location = new System.Drawing.Point(186, 293);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(89, 12);
            label19.TabIndex = 3;
            label19.Text = "| 00:00:00 |";
            label19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chartApmLineChart2
            // 
            chartApmLineChart2.BackColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisLineColor = System.Drawing.Color.Black;
            chartArea1.AxisLineWidth = 1;
            grid1.LineColor = System.Drawing.Color.Black;
            grid1.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid1.LineWidth = 1;
            grid1.Name = null;
            grid1.Tag = null;
            axis1.Grid = grid1;
            axis1.Interval = null;
            axis1.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo1.Color = System.Drawing.Color.Black;
            stringInfo1.FontFamilyName = "宋体";
            stringInfo1.Size = 12;
            stringInfo1.Value = "";
            axis1.Lable = stringInfo1;
            axis1.MaxValue = null;
            axis1.MinVAlue = null;
            axis1.Name = null;
            axis1.ShowGrid = false;
            axis1.Tag = null;
            axis1.TimeFormat = null;
            chartArea1.AxisX = axis1;
            grid2.LineColor = System.Drawing.Color.Black;
            grid2.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid2.LineWidth = 1;
            grid2.Name = null;
            grid2.Tag = null;
            axis2.Grid = grid2;
            axis2.Interval = null;
            axis2.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo2.Color = System.Drawing.Color.Black;
            stringInfo2.FontFamilyName = "宋体";
            stringInfo2.Size = 12;
            stringInfo2.Value = "";
            axis2.Lable = stringInfo2;
            axis2.MaxValue = null;
            axis2.MinVAlue = null;
            axis2.Name = null;
            axis2.ShowGrid = false;
            axis2.Tag = null;
            axis2.TimeFormat = "HH:mm";
            chartArea1.AxisY1 = axis2;
            grid3.LineColor = System.Drawing.Color.Black;
            grid3.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid3.LineWidth = 1;
            grid3.Name = null;
            grid3.Tag = null;
            axis3.Grid = grid3;
            axis3.Interval = null;
            axis3.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo3.Color = System.Drawing.Color.Black;
            stringInfo3.FontFamilyName = "宋体";
            stringInfo3.Size = 12;
            stringInfo3.Value = "";
            axis3.Lable = stringInfo3;
            axis3.MaxValue = null;
            axis3.MinVAlue = null;
            axis3.Name = null;
            axis3.ShowGrid = false;
            axis3.Tag = null;
            axis3.TimeFormat = null;
            chartArea1.AxisY2 = axis3;
            chartArea1.BaseNumber = 10;
            stringInfo4.Color = System.Drawing.Color.Black;
            stringInfo4.FontFamilyName = "宋体";
            stringInfo4.Size = 12;
            stringInfo4.Value = "";
            chartArea1.ChartTitle = stringInfo4;
            chartArea1.ChartType = Ultra.OpenChart.Entities.Enums.ChartType.Curve;
            chartArea1.Data = null;
            chartArea1.Name = null;
            chartArea1.Tag = null;
            chartArea1.XValueMember = null;
            chartApmLineChart2.ChartArea = chartArea1;
            chartApmLineChart2.Dock = DockStyle.Fill;
            chartApmLineChart2.Location = new System.Drawing.Point(0, 0);
            chartApmLineChart2.Name = "chartApmLineChart2";
            chartApmLineChart2.Size = new System.Drawing.Size(820, 375);
            chartApmLineChart2.TabIndex = 5;
            chartApmLineChart2.Visible = false;
            chartApmLineChart2.Paint += chartApmLineChart2_Paint;
            chartApmLineChart2.MouseMove += c_MouseMove;
            // 
            // chartApmLineChart3
            // 
            chartApmLineChart3.BackColor = System.Drawing.Color.Gainsboro;
            chartArea2.AxisLineColor = System.Drawing.Color.Black;
            chartArea2.AxisLineWidth = 1;
            grid4.LineColor = System.Drawing.Color.Black;
            grid4.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid4.LineWidth = 1;
            grid4.Name = null;
            grid4.Tag = null;
            axis4.Grid = grid4;
            axis4.Interval = null;
            axis4.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo5.Color = System.Drawing.Color.Black;
            stringInfo5.FontFamilyName = "宋体";
            stringInfo5.Size = 12;
            stringInfo5.Value = "";
            axis4.Lable = stringInfo5;
            axis4.MaxValue = null;
            axis4.MinVAlue = null;
            axis4.Name = null;
            axis4.ShowGrid = false;
            axis4.Tag = null;
            axis4.TimeFormat = null;
            chartArea2.AxisX = axis4;
            grid5.LineColor = System.Drawing.Color.Black;
            grid5.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid5.LineWidth = 1;
            grid5.Name = null;
            grid5.Tag = null;
            axis5.Grid = grid5;
            axis5.Interval = null;
            axis5.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo6.Color = System.Drawing.Color.Black;
            stringInfo6.FontFamilyName = "宋体";
            stringInfo6.Size = 12;
            stringInfo6.Value = "";
            axis5.Lable = stringInfo6;
            axis5.MaxValue = null;
            axis5.MinVAlue = null;
            axis5.Name = null;
            axis5.ShowGrid = false;
            axis5.Tag = null;
            axis5.TimeFormat = "HH:mm";
            chartArea2.AxisY1 = axis5;
            grid6.LineColor = System.Drawing.Color.Black;
            grid6.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid6.LineWidth = 1;
            grid6.Name = null;
            grid6.Tag = null;
            axis6.Grid = grid6;
            axis6.Interval = null;
            axis6.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo7.Color = System.Drawing.Color.Black;
            stringInfo7.FontFamilyName = "宋体";
            stringInfo7.Size = 12;
            stringInfo7.Value = "";
            axis6.Lable = stringInfo7;
            axis6.MaxValue = null;
            axis6.MinVAlue = null;
            axis6.Name = null;
            axis6.ShowGrid = false;
            axis6.Tag = null;
            axis6.TimeFormat = null;
            chartArea2.AxisY2 = axis6;
            chartArea2.BaseNumber = 10;
            stringInfo8.Color = System.Drawing.Color.Black;
            stringInfo8.FontFamilyName = "宋体";
            stringInfo8.Size = 12;
            stringInfo8.Value = "";
            chartArea2.ChartTitle = stringInfo8;
            chartArea2.ChartType = Ultra.OpenChart.Entities.Enums.ChartType.Curve;
            chartArea2.Data = null;
            chartArea2.Name = null;
            chartArea2.Tag = null;
            chartArea2.XValueMember = null;
            chartApmLineChart3.ChartArea = chartArea2;
            chartApmLineChart3.Dock = DockStyle.Fill;
            chartApmLineChart3.Location = new System.Drawing.Point(0, 0);
            chartApmLineChart3.Name = "chartApmLineChart3";
            chartApmLineChart3.Size = new System.Drawing.Size(820, 375);
            chartApmLineChart3.TabIndex = 6;
            chartApmLineChart3.Visible = false;
            chartApmLineChart3.Paint += chartApmLineChart3_Paint;
            chartApmLineChart3.MouseMove += c_MouseMove;
            // 
            // chartApmLineChart1
            // 
            chartApmLineChart1.BackColor = System.Drawing.Color.Gainsboro;
            chartArea3.AxisLineColor = System.Drawing.Color.Black;
            chartArea3.AxisLineWidth = 1;
            grid7.LineColor = System.Drawing.Color.Black;
            grid7.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid7.LineWidth = 1;
            grid7.Name = null;
            grid7.Tag = null;
            axis7.Grid = grid7;
            axis7.Interval = null;
            axis7.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo9.Color = System.Drawing.Color.Black;
            stringInfo9.FontFamilyName = "宋体";
            stringInfo9.Size = 12;
            stringInfo9.Value = "";
            axis7.Lable = stringInfo9;
            axis7.MaxValue = null;
            axis7.MinVAlue = null;
            axis7.Name = null;
            axis7.ShowGrid = false;
            axis7.Tag = null;
            axis7.TimeFormat = null;
            chartArea3.AxisX = axis7;
            grid8.LineColor = System.Drawing.Color.Black;
            grid8.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid8.LineWidth = 1;
            grid8.Name = null;
            grid8.Tag = null;
            axis8.Grid = grid8;
            axis8.Interval = null;
            axis8.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo10.Color = System.Drawing.Color.Black;
            stringInfo10.FontFamilyName = "宋体";
            stringInfo10.Size = 12;
            stringInfo10.Value = "";
            axis8.Lable = stringInfo10;
            axis8.MaxValue = null;
            axis8.MinVAlue = null;
            axis8.Name = null;
            axis8.ShowGrid = false;
            axis8.Tag = null;
            axis8.TimeFormat = "HH:mm";
            chartArea3.AxisY1 = axis8;
            grid9.LineColor = System.Drawing.Color.Black;
            grid9.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid9.LineWidth = 1;
            grid9.Name = null;
            grid9.Tag = null;
            axis9.Grid = grid9;
            axis9.Interval = null;
            axis9.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo11.Color = System.Drawing.Color.Black;
            stringInfo11.FontFamilyName = "宋体";
            stringInfo11.Size = 12;
            stringInfo11.Value = "";
            axis9.Lable = stringInfo11;
            axis9.MaxValue = null;
            axis9.MinVAlue = null;
            axis9.Name = null;
            axis9.ShowGrid = false;
            axis9.Tag = null;
            axis9.TimeFormat = null;
            chartArea3.AxisY2 = axis9;
            chartArea3.BaseNumber = 10;
            stringInfo12.Color = System.Drawing.Color.Black;
            stringInfo12.FontFamilyName = "宋体";
            stringInfo12.Size = 12;
            stringInfo12.Value = "";
            chartArea3.ChartTitle = stringInfo12;
            chartArea3.ChartType = Ultra.OpenChart.Entities.Enums.ChartType.Curve;
            chartArea3.Data = null;
            chartArea3.Name = null;
            chartArea3.Tag = null;
            chartArea3.XValueMember = null;
            chartApmLineChart1.ChartArea = chartArea3;
            chartApmLineChart1.Dock = DockStyle.Fill;
            chartApmLineChart1.Location = new System.Drawing.Point(0, 0);
            chartApmLineChart1.Name = "chartApmLineChart1";
            chartApmLineChart1.Size = new System.Drawing.Size(820, 375);
            chartApmLineChart1.TabIndex = 7;
            chartApmLineChart1.Visible = false;
            chartApmLineChart1.Paint += chartApmLineChart1_Paint;
            chartApmLineChart1.MouseMove += c_MouseMove;
            // 
            // lbChart
            // 
            lbChart.BackColor = System.Drawing.Color.Gainsboro;
            chartArea4.AxisLineColor = System.Drawing.Color.Black;
            chartArea4.AxisLineWidth = 1;
            grid10.LineColor = System.Drawing.Color.Black;
            grid10.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid10.LineWidth = 1;
            grid10.Name = null;
            grid10.Tag = null;
            axis10.Grid = grid10;
            axis10.Interval = null;
            axis10.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo13.Color = System.Drawing.Color.Black;
            stringInfo13.FontFamilyName = "宋体";
            stringInfo13.Size = 12;
            stringInfo13.Value = "";
            axis10.Lable = stringInfo13;
            axis10.MaxValue = null;
            axis10.MinVAlue = null;
            axis10.Name = null;
            axis10.ShowGrid = false;
            axis10.Tag = null;
            axis10.TimeFormat = null;
            chartArea4.AxisX = axis10;
            grid11.LineColor = System.Drawing.Color.Black;
            grid11.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid11.LineWidth = 1;
            grid11.Name = null;
            grid11.Tag = null;
            axis11.Grid = grid11;
            axis11.Interval = null;
            axis11.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo14.Color = System.Drawing.Color.Black;
            stringInfo14.FontFamilyName = "宋体";
            stringInfo14.Size = 12;
            stringInfo14.Value = "";
            axis11.Lable = stringInfo14;
            axis11.MaxValue = null;
            axis11.MinVAlue = null;
            axis11.Name = null;
            axis11.ShowGrid = false;
            axis11.Tag = null;
            axis11.TimeFormat = "HH:mm";
            chartArea4.AxisY1 = axis11;
            grid12.LineColor = System.Drawing.Color.Black;
            grid12.LineStyle = Ultra.OpenChart.Entities.Enums.LineStyle.Solid;
            grid12.LineWidth = 1;
            grid12.Name = null;
            grid12.Tag = null;
            axis12.Grid = grid12;
            axis12.Interval = null;
            axis12.IntervalType = Ultra.OpenChart.Entities.Enums.InervalType.Auto;
            stringInfo15.Color = System.Drawing.Color.Black;
            stringInfo15.FontFamilyName = "宋体";
            stringInfo15.Size = 12;
            stringInfo15.Value = "";
            axis12.Lable = stringInfo15;
            axis12.MaxValue = null;
            axis12.MinVAlue = null;
            axis12.Name = null;
            axis12.ShowGrid = false;
            axis12.Tag = null;
            axis12.TimeFormat = null;
            chartArea4.AxisY2 = axis12;
            chartArea4.BaseNumber = 10;
            stringInfo16.Color = System.Drawing.Color.Black;
            stringInfo16.FontFamilyName = "宋体";
            stringInfo16.Size = 12;
            stringInfo16.Value = "";
            chartArea4.ChartTitle = stringInfo16;
            chartArea4.ChartType = Ultra.OpenChart.Entities.Enums.ChartType.Curve;
            chartArea4.Data = null;
            chartArea4.Name = null;
            chartArea4.Tag = null;
            chartArea4.XValueMember = null;
            lbChart.ChartArea = chartArea4;
            lbChart.Dock = DockStyle.Fill;
            lbChart.Location = new System.Drawing.Point(0, 0);
            lbChart.Name = "lbChart";
            lbChart.Size = new System.Drawing.Size(820, 375);
            lbChart.TabIndex = 1;
            lbChart.Visible = false;
            lbChart.Paint += lbChart_Paint;
            lbChart.MouseMove += c_MouseMove;
            // 
            // btnDetailReport
            // 
            btnDetailReport.Location = new System.Drawing.Point(354, 342);
            btnDetailReport.Name = "btnDetailReport";
            btnDetailReport.Size = new System.Drawing.Size(75, 23);
            btnDetailReport.TabIndex = 2;
            btnDetailReport.Text = "详细报告";
            btnDetailReport.UseVisualStyleBackColor = true;
            btnDetailReport.Click += btnDetailReport_Click;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Location = new System.Drawing.Point(275, 293);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(29, 12);
            label12.TabIndex = 8;
            label12.Text = "2000";
            label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Location = new System.Drawing.Point(559, 293);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(29, 12);
            label10.TabIndex = 9;
            label10.Text = "9800";
            label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TrainingTestOver
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(870, 810);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(label15);
            Name = "TrainingTestOver";
            Text = "TrainingTestOver";
            Load += Training_TestOver_Load;
            Shown += Training_TestOver_Shown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

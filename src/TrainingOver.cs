using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ultra.OpenChart;
using Ultra.OpenChart.Entities;
using Ultra.OpenChart.Entities.Enums;

namespace DeviceManage
{
    /// <summary>
    /// 一次训练的成绩页，放在训练页和训练历史页里：成绩、各项数据和每分钟的 APM、心率、加速度曲线
    /// </summary>
    public class TrainingOver : FormBase
    {
        private TrainingHandle _trainingData;
        private readonly Label lblScore = new Label();
        private readonly Label lblFigures = new Label();
        private readonly Chart chartDetail = new Chart();

        public TrainingOver()
        {
            BackColor = Color.FromArgb(24, 25, 29);
            lblScore.Dock = DockStyle.Top;
            lblScore.Height = 60;
            lblScore.Font = new Font("微软雅黑", 20f);
            lblScore.ForeColor = AppData.LABEL_ENTER_COLOR;
            lblScore.TextAlign = ContentAlignment.MiddleCenter;
            lblFigures.Dock = DockStyle.Top;
            lblFigures.Height = 80;
            lblFigures.ForeColor = Color.White;
            lblFigures.Padding = new Padding(20, 0, 20, 0);
            chartDetail.Dock = DockStyle.Fill;
            chartDetail.BackColor = Color.White;
            Controls.Add(chartDetail);
            Controls.Add(lblFigures);
            Controls.Add(lblScore);
        }

        /// <summary>
        /// 要显示的训练；设置时刷新整页
        /// </summary>
        public TrainingHandle TrainingData
        {
            get { return _trainingData; }
            set
            {
                _trainingData = value;
                ShowTrainingData();
            }
        }

        private void ShowTrainingData()
        {
            TrainingHandle data = _trainingData;
            TimeSpan time = data.RealTrainingTime;
            lblScore.Text = string.Format("{0}分  {1}", data.ProScore, data.ProRank);
            lblFigures.Text = string.Format("训练时长 {0:00}:{1:00}:{2:00}    游戏类型 {3}    结束时间 {4:yyyy-MM-dd HH:mm}\n"
                + "APM 平均 {5} 最高 {6}    心率 平均 {7} 最高 {8}    加速度 平均 {9} 最高 {10}\n"
                + "鼠标移动次数 {11}    鼠标移动距离 {12}",
                (int)time.TotalHours, time.Minutes, time.Seconds, data.GameMode, data.StopTime,
                data.AvgApm, data.MaxApm, data.AvgHeartRate, data.MaxHeartRate, data.AvgAcceleration, data.MaxAcceleration,
                data.TotalMoveCount, data.TotalMoveDistance);

            DataTable table = new DataTable();
            table.Columns.Add("minute", typeof(int));
            table.Columns.Add("APM", typeof(int));
            table.Columns.Add("HEARTRATE", typeof(int));
            table.Columns.Add("ACCELERATION", typeof(int));
            string[] apm = Split(data.ApmDetail), heart = Split(data.HeartDetail), acce = Split(data.AcceDetail);
            for (int i = 0; i < apm.Length; i++)
            {
                table.Rows.Add(i + 1, Act.IntTryParse(apm[i]), i < heart.Length ? Act.IntTryParse(heart[i]) : 0, i < acce.Length ? Act.IntTryParse(acce[i]) : 0);
            }
            ChartArea area = new ChartArea { ChartType = ChartType.Curve, Data = table, XValueMember = "minute" };
            area.AxisX.Lable.Value = "分钟";
            area.AxisX.ShowGrid = true;
            area.AxisX.Grid.LineStyle = LineStyle.Dot;
            area.AxisY1.ShowGrid = true;
            area.AxisY1.Grid.LineStyle = LineStyle.Dot;
            area.Series.Add(new Series { Name = "APM", Color = Color.Red, Width = 2, YValueMember = "APM" });
            area.Series.Add(new Series { Name = "心率", Color = Color.Green, Width = 2, YValueMember = "HEARTRATE" });
            area.Series.Add(new Series { Name = "加速度", Color = Color.Blue, Width = 2, YValueMember = "ACCELERATION" });
            chartDetail.ChartArea = area;
            chartDetail.Invalidate();
        }

        private static string[] Split(string detail)
        {
            return (detail ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

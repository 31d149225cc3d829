using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors.DateTimeAdv;

namespace DeviceManage
{
    /// <summary>
    /// 日期选择面板：内含一个 MonthCalendarAdv；选中日期时发 DateSelectedEvent，sender 为内部的 MonthCalendarAdv（其 SelectedDate 即所选日期）
    /// </summary>
    public class MyMonthCalender : UserControl
    {
        public delegate void DateSelected(object sender, DateRangeEventArgs e);

        public event DateSelected DateSelectedEvent;

        private readonly MonthCalendarAdv _calendar;

        public MyMonthCalender()
        {
            _calendar = new MonthCalendarAdv();
            _calendar.Dock = DockStyle.Fill;
            _calendar.BackColor = Color.FromArgb(28, 30, 29);
            _calendar.ForeColor = Color.White;
            _calendar.DateSelected += Calendar_DateSelected;
            Controls.Add(_calendar);
            Size = new Size(182, 165);
        }

        public void SetCalenderFont(Font font)
        {
            _calendar.Font = font;
        }

        public void SetSelectedDay(DateTime day)
        {
            _calendar.SelectedDate = day.Date;
            _calendar.DisplayMonth = day.Date;
        }

        private void Calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (DateSelectedEvent != null)
            {
                DateSelectedEvent(sender, e);
            }
        }
    }
}

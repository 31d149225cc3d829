/*
 * Shows a small borderless, always-on-top window that paints four training figures: APM, heart
 * rate and acceleration. UpdateUI stores the numbers and calls Invalidate, and OnPaint draws
 * whatever was stored last. A right-click menu either brings the main form back or stops training
 * through AppData.TrainingEngine, then refreshes the menu state. On Load, the window takes its
 * position from the ini file, or places itself relative to the main form if no position is saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 普通模式的训练悬浮窗：置顶的小窗显示 APM、心率和加速度，右键菜单回主界面或停止训练
    /// </summary>
    public class MiniForm : Form
    {
        private readonly MainForm mform;
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private readonly ToolStripMenuItem menuMain;
        private readonly ToolStripMenuItem menuStop;
        private int kapm, mapm, bpm, acce;

        public MiniForm(Form form)
        {
            // The constructor requires a MainForm; passing any other Form makes this cast throw
            // InvalidCastException.
            mform = (MainForm)form;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(200, 60);
            BackColor = Color.FromArgb(24, 25, 29);
            ForeColor = Color.White;
            Font = new Font("微软雅黑", 10f);
            Text = "MiniForm";
            menuMain = new ToolStripMenuItem("主界面(&O)", null, (s, e) => { mform.Show(); mform.WindowState = FormWindowState.Normal; mform.Activate(); });
            // SetMenuStatus runs after StopTraining so that it reads the new status, disables Stop
            // and zeroes the display.
            menuStop = new ToolStripMenuItem("停止(&T)", null, (s, e) => { AppData.TrainingEngine.StopTraining(); SetMenuStatus(); });
            menu.Items.AddRange(new ToolStripItem[] { menuMain, menuStop });
            ContextMenuStrip = menu;
            DSAPI.控件相关.Form窗体.窗体支持鼠标拖动(this, true);
            Load += (s, e) =>
            {
                int x = Act.IntTryParse(IniHelper.Read("LocationPosition", "mini_x"));
                int y = Act.IntTryParse(IniHelper.Read("LocationPosition", "mini_y"));
                // The saved position is used if either coordinate is positive; otherwise the
                // window goes 200 right and 270 below the main form, clamped at 0. For example, a
                // main form at (-50, 100) gives (150, 370).
                Location = x > 0 || y > 0 ? new Point(x, y) : new Point(Math.Max(0, mform.Location.X + 200), Math.Max(0, mform.Location.Y + 270));
            };
        }

        /// <summary>
        /// 训练进行中时才能停止；没有训练时数据清零
        /// </summary>
        public void SetMenuStatus()
        {
            // A missing engine counts as not running.
            bool running = AppData.TrainingEngine != null && AppData.TrainingEngine.TrainingStatus != TrainingStatusEnum.Stop;
            menuStop.Enabled = running;
            if (!running)
            {
                UpdateUI(0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// 用上次的数据重画
        /// </summary>
        public void UpdateUI(int step)
        {
            // The step argument is ignored.
            Invalidate();
        }

        public void UpdateUI(int kapm, int mapm, int bpm, int acce, int step)
        {
            this.kapm = kapm;
            this.mapm = mapm;
            this.bpm = bpm;
            this.acce = acce;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(ForeColor))
            {
                // The APM shown is the sum of the two counts, so 120 and 80 display as "APM 200".
                e.Graphics.DrawString(string.Format("APM {0}\n心率 {1}  加速度 {2}", kapm + mapm, bpm, acce), Font, brush, 8, 6);
            }
        }
    }
}

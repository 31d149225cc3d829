using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 悬浮窗设置：透明度与鼠标穿透，确定后用于悬浮窗并保存到 config.ini
    /// </summary>
    public class Setting : CustomDialog
    {
        private readonly Form _overlay;
        private readonly Label lblOpacity = new Label();
        private readonly TrackBar trackOpacity = new TrackBar();
        private readonly CheckBox chkPassThrough = new CheckBox();

        public Setting(Form overlay)
        {
            _overlay = overlay;
            lblOpacity.Text = "透明度";
            lblOpacity.Location = new Point(40, 90);
            lblOpacity.AutoSize = true;
            trackOpacity.Location = new Point(110, 84);
            trackOpacity.Size = new Size(250, 40);
            trackOpacity.Minimum = 0;
            // The value is percent transparency; a maximum of 90 keeps the overlay at least 10%
            // opaque.
            trackOpacity.Maximum = 90;
            trackOpacity.TickFrequency = 10;
            // The stored value is clamped because TrackBar.Value throws outside Minimum..Maximum.
            trackOpacity.Value = Math.Max(0, Math.Min(90, AppData.MINI_OPACITY));
            chkPassThrough.Text = "鼠标穿透";
            chkPassThrough.Location = new Point(40, 140);
            chkPassThrough.AutoSize = true;
            // MOUSE_OPACITY is used as an on/off flag for pass-through; any nonzero value means
            // on.
            chkPassThrough.Checked = AppData.MOUSE_OPACITY != 0;
            Controls.AddRange(new Control[] { lblOpacity, trackOpacity, chkPassThrough });
        }

        public int OpacityPercent
        {
            get { return trackOpacity.Value; }
            // Values outside 0..90 throw ArgumentOutOfRangeException.
            set { trackOpacity.Value = value; }
        }

        public bool PassThrough
        {
            get { return chkPassThrough.Checked; }
            set { chkPassThrough.Checked = value; }
        }

        public override void picOK_Click(object sender, EventArgs e)
        {
            AppData.MINI_OPACITY = trackOpacity.Value;
            AppData.MOUSE_OPACITY = chkPassThrough.Checked ? 1 : 0;
            // Both values are saved under the LocationPosition section.
            IniHelper.Write("LocationPosition", "MiniOpacity", AppData.MINI_OPACITY.ToString());
            IniHelper.Write("LocationPosition", "Opacity", AppData.MOUSE_OPACITY.ToString());
            // Transparency becomes Form.Opacity, e.g. 30 gives 0.7.
            _overlay.Opacity = (100 - AppData.MINI_OPACITY) / 100.0;
            DSAPI.控件相关.Form窗体.窗体鼠标穿透(_overlay, chkPassThrough.Checked);
            base.picOK_Click(sender, e);
        }
    }
}

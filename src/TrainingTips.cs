using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 开始训练时的提示；勾选“不再提示”后保存设置 NotShowTrainingTips=1
    /// </summary>
    public class TrainingTips : CustomDialog
    {
        private readonly Label lblTips = new Label();
        private readonly CheckBox chkNotShow = new CheckBox();

        public TrainingTips()
        {
            lblTips.Text = Properties.Resources.Msg_为记录您的数据训练时间为3分钟以上;
            lblTips.Location = new Point(40, 90);
            lblTips.Size = new Size(320, 60);
            chkNotShow.Text = "不再提示";
            chkNotShow.AutoSize = true;
            chkNotShow.Location = new Point(40, 160);
            Controls.AddRange(new Control[] { lblTips, chkNotShow });
            lblTips.BringToFront();
            chkNotShow.BringToFront();
        }

        public override void picOK_Click(object sender, EventArgs e)
        {
            if (chkNotShow.Checked)
            {
                CommonUtil.SetAppSetting("NotShowTrainingTips", "1");
            }
            base.picOK_Click(sender, e);
        }
    }
}

using System;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 训练页：装着开始页 TrainingStart 或测试结果页 TrainingTestOver，两页互相切换（切走的页自己关闭）
    /// </summary>
    public class Training : FormBase
    {
        public override void FormBase_Load(object sender, EventArgs e)
        {
            ShowTrainingStart();
        }

        public void ShowTrainingStart()
        {
            ShowPage(new TrainingStart { FrmTraining = this });
        }

        public void ShowTrainingTest()
        {
            ShowPage(new TrainingTestOver { FrmTraining = this });
        }

        private void ShowPage(FormBase page)
        {
            page.TopLevel = false;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            page.Show();
            page.BringToFront();
        }
    }
}

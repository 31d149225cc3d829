using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 设置游戏（或程序）的路径：输入或浏览选一个可执行文件，确定后由 SelectedPath 取得
    /// </summary>
    public class SetGamePath : CustomDialog
    {
        private readonly TextBox txtPath = new TextBox();
        private readonly Button btnBrowse = new Button();

        public string SelectedPath
        {
            // Surrounding blanks are trimmed. Nothing checks that the file exists, and the result
            // may be empty.
            get { return txtPath.Text.Trim(); }
            set { txtPath.Text = value; }
        }

        public SetGamePath()
        {
            txtPath.Location = new Point(40, 110);
            txtPath.Size = new Size(240, 24);
            btnBrowse.Text = "浏览";
            btnBrowse.Location = new Point(290, 109);
            btnBrowse.Size = new Size(70, 26);
            btnBrowse.Click += btnBrowse_Click;
            Controls.AddRange(new Control[] { txtPath, btnBrowse });
            txtPath.BringToFront();
            btnBrowse.BringToFront();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Executables are listed first; the second filter shows all files.
                dlg.Filter = "*.exe|*.exe|*.*|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // A chosen file replaces whatever was typed; cancelling leaves the text
                    // unchanged.
                    txtPath.Text = dlg.FileName;
                }
            }
        }
    }
}

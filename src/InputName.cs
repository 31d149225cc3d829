using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 输入名称的对话框
    /// </summary>
    public class InputName : CustomDialog
    {
        private readonly TextBox txtName = new TextBox();

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        public bool OnlyNumber { get; set; }

        public string FullName
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }

        public InputName()
        {
            txtName.Font = new Font(txtName.Font.FontFamily, 14.25f);
            txtName.Location = new Point(40, 130);
            txtName.Size = new Size(320, 30);
            txtName.KeyPress += txtName_KeyPress;
            Controls.Add(txtName);
            txtName.BringToFront();
        }

        public DialogResult ShowDialog(string title)
        {
            return ShowDialog(title, "", MessageBoxButtons.OKCancel);
        }

        public override void CustomDialog_Load(object sender, EventArgs e)
        {
            base.CustomDialog_Load(sender, e);
            // The right margin mirrors the left one: with a client width of 400 and Left 40, the
            // width is 320.
            txtName.Width = ClientSize.Width - txtName.Left * 2;
            // The text box takes focus when the dialog opens.
            ActiveControl = txtName;
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace still pass, so typed text can be deleted.
            if (OnlyNumber && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }
    }
}

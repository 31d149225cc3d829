using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    public static class ControlHelper
    {
        /// <summary>
        /// 窗体上的子控件改为透明背景，显示出窗体的背景
        /// </summary>
        public static void SetTransparent(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Label || c is RadioButton || c is CheckBox || c is PictureBox)
                    c.BackColor = Color.Transparent;
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceManage.model;

namespace DeviceManage
{
    /// <summary>
    /// 所有页面的基类：主窗口把设备消息、设备变化、Fn键和换肤转给当前页面
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>
        /// 页面第一次显示之前为 true
        /// </summary>
        public bool FirstShown { get; set; }

        /// <summary>
        /// 主窗口背景图中画在本页面后面的区域
        /// </summary>
        public Rectangle RCBackImg { get; set; }

        public FormBase()
        {
            FirstShown = true;
            FormBorderStyle = FormBorderStyle.None;
            Load += (s, e) => FormBase_Load(s, e);
            Shown += (s, e) => FormBase_Shown(s, e);
        }

        public virtual void FormBase_Load(object sender, EventArgs e)
        {
        }

        public virtual void FormBase_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 设备插拔
        /// </summary>
        public virtual void DeviceChanged()
        {
        }

        /// <summary>
        /// 鼠标应答
        /// </summary>
        public virtual void ResponseMessge(MessageEventArgs e)
        {
        }

        /// <summary>
        /// 机箱风扇应答
        /// </summary>
        public virtual void ResponsePcFanMessge(PcFanEventArgs e)
        {
        }

        /// <summary>
        /// 键盘Fn组合键消息
        /// </summary>
        public virtual void FnKeyMessage(int lParam)
        {
        }

        public virtual void SkinStyleChanged()
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Image back = AppData.MAIN_FORM == null ? null : AppData.MAIN_FORM.BackgroundImage;
            if (back != null && !RCBackImg.IsEmpty)
            {
                e.Graphics.DrawImage(back, ClientRectangle, RCBackImg, GraphicsUnit.Pixel);
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceManage.model;
using DeviceManage.Properties;

namespace DeviceManage
{
    /// <summary>
    /// 设备页：顶部一排设备页签，下面显示所选的设备页
    /// </summary>
    public class Drive : FormBase
    {
        private readonly UIControl ui = new UIControl();
        private readonly Panel pnTabs = new Panel();
        private readonly Panel pnHost = new Panel();

        public Drive()
        {
            pnTabs.Dock = DockStyle.Top;
            pnTabs.Height = 40;
            pnTabs.BackColor = Color.FromArgb(32, 33, 37);
            pnHost.Dock = DockStyle.Fill;
            Controls.Add(pnHost);
            Controls.Add(pnTabs);
            BackColor = Color.Black;
            Size = new Size(800, 536);
            ui.SetLabelColor(AppData.LABEL_NORMAL_COLOR, AppData.LABEL_ENTER_COLOR);
            // 设备页，按页签顺序
            AddPage(new KeyChangeMKB600(), "改键");
            AddPage(new LEDSettingTKM600(), "灯光");
            AddPage(new KeyChangeTKM300(), "TKM300按键");
            AddPage(new GameModeTKM300(), "TKM300游戏");
            AddPage(new GameModeTKM600(), "游戏模式");
            AddPage(new MouseSensitivity(), "灵敏度");
            AddPage(new FirmwareUpdate(), "固件升级");
            AddPage(new LEDSettingKB600(), "KB600灯光");
            AddPage(new KBFunctionSetting(), "功能设置");
            FormClosing += (s, e) => ui.Dispose();
        }

        /// <summary>
        /// 在顶部加一个页签，页面放在下面的页面区
        /// </summary>
        private void AddPage(FormBase page, string text)
        {
            Panel tile = new Panel();
            tile.Size = new Size(100, pnTabs.Height);
            tile.Location = new Point(pnTabs.Controls.Count * tile.Width, 0);
            tile.BackgroundImageLayout = ImageLayout.Stretch;
            PictureBox pic = new PictureBox();
            pic.Location = new Point(10, 10);
            pic.Size = new Size(20, 20);
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            Label lbl = new Label();
            lbl.Text = text;
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.Location = new Point(34, 0);
            lbl.Size = new Size(tile.Width - 34, tile.Height);
            tile.Controls.Add(pic);
            tile.Controls.Add(lbl);
            pnTabs.Controls.Add(tile);
            ui.AddChildUIObject(pnHost, page, tile, lbl, pic, Resources.标签页, Resources.key_icon_white, Resources.key_icon_red);
            page.Dock = DockStyle.Fill;
            pic.MouseEnter += ui.MouseEnterPicture;
            pic.MouseLeave += ui.MouseLeavePicture;
            tile.MouseEnter += ui.MouseEnterPanel;
            tile.MouseLeave += ui.MouseLeavePanel;
            pic.Click += ui.MouseClick;
            lbl.Click += ui.MouseClick;
            tile.Click += ui.MouseClick;
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            ui.initialise();
        }

        public Form GetForm(int iIndex)
        {
            return ui.GetForm(iIndex);
        }

        public override void DeviceChanged()
        {
            ui.DeviceChanged();
        }

        public override void ResponseMessge(MessageEventArgs e)
        {
            ui.GetMouseResponse(e);
        }

        public override void ResponsePcFanMessge(PcFanEventArgs e)
        {
            ui.GetPcFanResponse(e);
        }

        public override void FnKeyMessage(int lParam)
        {
            ui.FnKeyMessage(lParam);
        }
    }
}

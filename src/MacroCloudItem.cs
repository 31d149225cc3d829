/*
 * Shows one tile with a name, download counts and a picture fetched from a URL. While the pointer
 * is over the tile it shows a "view details" button, and clicking that button raises
 * ShowDetailClick. Init fills the labels and, if a usable URL is given and the network reports
 * connected, starts an asynchronous web request. The callback decodes the picture off the UI
 * thread and marshals back to set it on the panel. The mouse handlers set _hover and
 * _mouseInDetail; Paint reads both, and Click reads _mouseInDetail.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class MacroCloudItem : UserControl
    {
        /// <summary>
        /// Raised only when HeroID is positive and the click lands inside the detail button.
        /// </summary>
        public event EventHandler ShowDetailClick;

        public int HeroID { get; set; }
        public string HeroName { get; set; }
        public string GameName { get; set; }
        /// <summary>
        /// Setting this also updates the label. "N0" adds group separators for the current culture,
        /// so 12345 shows as "12,345" in en-US.
        /// </summary>
        public int TotalDownload { 
            get { return _totalDownload; }
            set
            {
                _totalDownload = value;
                lblTDownloadCount.Text = _totalDownload.ToString("N0");
            }
        }
        public int LocalDownload { get; set; }
        public int MacroCount { get; set; }
        public string ImageUrl { get; set; }

        /// <summary>
        /// These are pnMain client coordinates, the same space that pnMain's mouse events report,
        /// so Contains can test e.X and e.Y directly.
        /// </summary>
        private Rectangle _rcDetail;
        private Font _font = new Font("微软雅黑", 9);
        private bool _mouseInDetail;
        private bool _hover;
        private int _totalDownload;

        public MacroCloudItem()
        {
            InitializeComponent();
            // The button sits 10 pixels below label3 and is 84 by 24 pixels; later changes to
            // label3's layout do not move it.
            _rcDetail = new Rectangle(label3.Location.X,label3.Location.Y + label3.Height + 10, 84, 24);
            Win32API.SetControlEnabled(lblName2, false);
            Win32API.SetControlEnabled(label3, false);
            Win32API.SetControlEnabled(lblTDownloadCount, false);
        }

        public void Init(int iID, string strHeroName, string strGameName, int iTDownload, int iLocalDownload, int iMacroCount, string strImageUrl)
        {
            HeroID = iID;
            HeroName = strHeroName;
            lblName.Text = strHeroName;
            lblName2.Text = strHeroName;
            GameName = strGameName;
            TotalDownload = iTDownload;
            lblTDownloadCount.Text = iTDownload.ToString("N0");
            LocalDownload = iLocalDownload;
            MacroCount = iMacroCount;
            // The local-count label is changed only for positive counts. For example, 3 of 10
            // shows the resource text followed by " 3/10".
            if (iLocalDownload > 0)
            {
                lblLocalDownloadCount.Text = String.Format(DeviceManage.Properties.Resources.UI_已下载 + " {0}/{1}", iLocalDownload, iMacroCount);
                lblLocalDownloadCount.Visible = true;
            }

            ImageUrl = strImageUrl;

            // The literal text "null" is rejected along with empty input. If creating the request
            // throws, the tile simply keeps no picture.
            if (!String.IsNullOrEmpty(strImageUrl) && strImageUrl != "null" && ToolBusiness.TechNet.IsConnected)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strImageUrl);
                    // The call returns at once, and AsyncCallbackImpl runs later on a worker
                    // thread.
                    request.BeginGetResponse(new AsyncCallback(AsyncCallbackImpl), request);
                }
                catch { }
            }
        }

        /// <summary>
        /// Any failure in fetching or decoding is swallowed, so the tile stays without a picture.
        /// </summary>
        private void AsyncCallbackImpl(IAsyncResult ar)
        {
            try
            {
                WebRequest request = ar.AsyncState as WebRequest;
                WebResponse response = request.EndGetResponse(ar);
                Stream streamResponse = response.GetResponseStream();

                using (StreamReader streamRead = new StreamReader(streamResponse))
                {
                    MemoryStream ms = new MemoryStream();
                    streamRead.BaseStream.CopyTo(ms);
                    // The copy is rewound to the start so Image.FromStream reads the whole body.
                    ms.Position = 0;
                    Image img = Image.FromStream(ms);
                    // BeginInvoke moves the control updates onto the UI thread that owns pnMain.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        pnMain.Image1 = img;
                        // The background is regenerated so the newly set Image1 appears.
                        pnMain.BackgroundImage = pnMain.DrawOverlapImage();
                    }));
                }
            }
            catch { }
        }

        /// <summary>
        /// On entering, the overlay labels are shown, the name strip is hidden and a black mask is
        /// applied. MouseLeave undoes each of these steps.
        /// </summary>
        private void pnMain_MouseEnter(object sender, EventArgs e)
        {
            lblName2.Visible = true;
            label3.Visible = true;
            lblTDownloadCount.Visible = true;

            pnName.Visible = false;
            pnMain.MaskColor = Color.Black;
            pnMain.BackgroundImage = pnMain.DrawOverlapImage();
            _hover = true;
        }

        private void pnMain_MouseLeave(object sender, EventArgs e)
        {
            lblName2.Visible = false;
            label3.Visible = false;
            lblTDownloadCount.Visible = false;

            pnName.Visible = true;
            pnMain.MaskColor = Color.Transparent;
            pnMain.BackgroundImage = pnMain.DrawOverlapImage();
            _hover = false;
        }

        private void pnMain_Click(object sender, EventArgs e)
        {
            // Tiles with an ID of zero or less never raise the event.
            if (HeroID <= 0) return;
            if (ShowDetailClick != null && _mouseInDetail)
            {
                ShowDetailClick(this, e);
            }
        }

        /// <summary>
        /// The panel is invalidated only when the pointer crosses the button's edge, not on every
        /// move, so the button changes colour without constant repainting.
        /// </summary>
        private void pnMain_MouseMove(object sender, MouseEventArgs e)
        {
            bool changed = false;
            if (_rcDetail.Contains(e.X, e.Y))
            {
                if (!_mouseInDetail)
                {
                    _mouseInDetail = true;
                    changed = true;
                }
            }
            else
            {
                if (_mouseInDetail)
                {
                    _mouseInDetail = false;
                    changed = true;
                }
            }
            if (changed)
            {
                pnMain.Invalidate();
            }
        }

        private void pnMain_Paint(object sender, PaintEventArgs e)
        {
            // The button is drawn only while hovered: red when the pointer is inside it, and
            // AppData.LABEL_ENTER_COLOR otherwise.
            if (_hover)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                if (_mouseInDetail)
                {
                    using (Brush brush = new SolidBrush(Color.FromArgb(235, 16, 20)))
                    {
                        CommonUtil.FillRoundRectangle(e.Graphics, brush, _rcDetail, 4);
                        e.Graphics.DrawString(DeviceManage.Properties.Resources.UI_查看详情, _font, Brushes.White, _rcDetail, sf);
                    }
                }
                else
                {
                    using (Brush brush = new SolidBrush(AppData.LABEL_ENTER_COLOR))
                    {
                        CommonUtil.FillRoundRectangle(e.Graphics, brush, _rcDetail, 4);
                        e.Graphics.DrawString(DeviceManage.Properties.Resources.UI_查看详情, _font, Brushes.White, _rcDetail, sf);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The panel's images are disposed and cleared before the base dispose runs.
            if (pnMain.BackgroundImage != null)
            {
                pnMain.BackgroundImage.Dispose();
                pnMain.BackgroundImage = null;
            }
            if (pnMain.Image1 != null)
            {
                pnMain.Image1.Dispose();
                pnMain.Image1 = null;
            }
            base.Dispose(disposing);
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DeviceManage.model;
using DeviceManage.Properties;

namespace DeviceManage
{
    /// <summary>
    /// 固件升级进度：取得 Url 指向的固件文件，交给当前设备的驱动刷写（鼠标、风扇走 IAP，键盘走驱动库），
    /// 刷写时显示进度，结束后关闭并提示结果
    /// </summary>
    public class FirmwareUpdateProgress : CustomDialog
    {
        /// <summary>
        /// 固件文件的地址：服务器上的文件，或本机文件（file:// 或路径）
        /// </summary>
        public string Url { get; set; }

        public string SoftType { get; set; }

        private ProgressBar progressBar;
        private Label lblProgress;
        private string _error;

        public FirmwareUpdateProgress()
        {
            ShowClosePic = false;
            progressBar = new ProgressBar();
            progressBar.Location = new Point(40, 236);
            progressBar.Size = new Size(320, 16);
            progressBar.Maximum = 100;
            lblProgress = new Label();
            lblProgress.Location = new Point(13, 258);
            lblProgress.Size = new Size(375, 50);
            lblProgress.TextAlign = ContentAlignment.TopCenter;
            lblProgress.ForeColor = Color.FromArgb(86, 89, 101);
            Controls.Add(progressBar);
            Controls.Add(lblProgress);
            progressBar.BringToFront();
            lblProgress.BringToFront();
            Shown += (s, e) => new Thread(Run) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 显示进度直到刷写结束，然后提示结果；成功时返回 OK，否则返回 Abort
        /// </summary>
        public new DialogResult ShowDialog(string title, string message, MessageBoxButtons? button)
        {
            base.ShowDialog(title, message, button);
            AppData.CustomMessageBox.ShowDialog(title, _error ?? Resources.Msg_UpdateFirmwareSucceed);
            return _error == null ? DialogResult.OK : DialogResult.Abort;
        }

        private void Run()
        {
            string file = Download();
            if (file == null)
            {
                Finish("固件下载失败");
                return;
            }
            if (AppData.CurProductType == ProductTypeEnum.Keyboard)
            {
                MKBLibBase.FWUpdateInfo info = new MKBLibBase.FWUpdateInfo { fileName = file, fwVer = AppData.TD_KBLib.GetDevAppVer() };
                bool ok = AppData.TD_KBLib.StartFWUpdate(info);
                FileHelper.DeleteFile(file);
                Finish(ok ? null : "固件升级失败");
            }
            else if (AppData.CurProductType == ProductTypeEnum.PC)
            {
                AppData.Td_PcFan.FirmwareMessageSend += Firmware_MessageSend;
                AppData.Td_PcFan.BrushFirmware(file);
                AppData.Td_PcFan.FirmwareMessageSend -= Firmware_MessageSend;
            }
            else
            {
                AppData.Td_mouse.FirmwareMessageSend += Firmware_MessageSend;
                AppData.Td_mouse.BrushFirmware(file);
                AppData.Td_mouse.FirmwareMessageSend -= Firmware_MessageSend;
            }
        }

        /// <summary>
        /// 固件存到临时文件（驱动刷写后会删除它），失败时返回 null
        /// </summary>
        private string Download()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".hex");
            Uri uri;
            if (!Uri.TryCreate(Url, UriKind.Absolute, out uri) || !uri.IsFile)
            {
                return CommonUtil.HttpDownloadFile(Url, file);
            }
            try
            {
                File.Copy(uri.LocalPath, file);
                return file;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void Firmware_MessageSend(object sender, UpdFirmwareEventArgs e)
        {
            if (e.IsError && _error == null)
            {
                _error = string.IsNullOrEmpty(e.Message) ? "固件升级失败" : e.Message;
            }
            if (e.IsOver)
            {
                Finish(_error);
                return;
            }
            BeginInvoke(new Action(() =>
            {
                progressBar.Value = Math.Max(0, Math.Min(100, e.Progress));
                lblProgress.Text = string.IsNullOrEmpty(e.Message) ? string.Format("{0}%  {1}/{2} s", e.Progress, e.UsedSeconds, e.TotalSeconds) : e.Message;
            }));
        }

        private void Finish(string error)
        {
            _error = error;
            BeginInvoke(new Action(Close));
        }
    }
}

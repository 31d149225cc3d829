/*
 * Dialog that lists the scheme files in FilePath with extension ExtensionName by bare name and
 * returns the chosen name in FileName. FilePath and ExtensionName must be set before loading, and
 * deletion reuses them to rebuild the full path. Deleting asks for confirmation first. When the
 * user is logged in and DeleteUrl is set, the server must then confirm the cloud delete with
 * ret_num 0 before the local file and list entry are removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetServ.Net.Json;

namespace DeviceManage
{
    /// <summary>
    /// 选择方案：列出 FilePath 下扩展名为 ExtensionName 的方案文件，选中的名字（不带扩展名）为 FileName；
    /// 可删除方案，已登录时同时从云端（DeleteUrl）删除
    /// </summary>
    public class SelectSolution : CustomDialog
    {
        private readonly ListBox lstFile = new ListBox();
        private readonly Label lblDelete = new Label();

        /// <summary>
        /// 方案所在目录，以分隔符结尾
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 方案文件扩展名，不带点
        /// </summary>
        public string ExtensionName { get; set; }

        /// <summary>
        /// 云端方案类型 config_type
        /// </summary>
        public int ConfigType { get; set; }

        /// <summary>
        /// 云端删除方案的地址
        /// </summary>
        public string DeleteUrl { get; set; }

        public string FileName { get; set; }

        public SelectSolution()
        {
            // Stays empty unless OK is accepted with an entry selected.
            FileName = "";
            ClientSize = new Size(400, 360);
            lstFile.BorderStyle = BorderStyle.FixedSingle;
            lstFile.Font = new Font(lstFile.Font.FontFamily, 12f);
            lstFile.ForeColor = Color.FromArgb(86, 89, 101);
            lstFile.Location = new Point(40, 58);
            lstFile.Size = new Size(320, 190);
            // A double-click acts as OK only when an entry is selected.
            lstFile.DoubleClick += (s, e) => { if (lstFile.SelectedItem != null) picOK_Click(null, null); };
            lblDelete.AutoSize = true;
            lblDelete.Cursor = Cursors.Hand;
            lblDelete.ForeColor = AppData.LABEL_ENTER_COLOR;
            lblDelete.Location = new Point(40, 254);
            lblDelete.Text = "删除方案";
            lblDelete.Click += lblDelete_Click;
            Controls.Add(lstFile);
            Controls.Add(lblDelete);
            lstFile.BringToFront();
            lblDelete.BringToFront();
        }

        public override void CustomDialog_Load(object sender, EventArgs e)
        {
            // A missing directory leaves files null and the list empty.
            string[] files = FileHelper.IsExistDirectory(FilePath) ? FileHelper.GetFileNames(FilePath, "*." + ExtensionName, false) : null;
            if (files != null)
            {
                foreach (string file in files)
                {
                    // Each entry is the plain name string returned by GetFileNameNoExtension;
                    // deletion rebuilds the path as FilePath + name + "." + ExtensionName.
                    lstFile.Items.Add(FileHelper.GetFileNameNoExtension(file));
                }
            }
            base.CustomDialog_Load(sender, e);
        }

        public override void picOK_Click(object sender, EventArgs e)
        {
            if (lstFile.SelectedItem == null)
            {
                AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, AppData.NotSelectItem);
                return;
            }
            FileName = lstFile.SelectedItem.ToString();
            base.picOK_Click(sender, e);
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            if (lstFile.SelectedItem == null)
            {
                AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, AppData.NotSelectItem);
                return;
            }
            string name = lstFile.SelectedItem.ToString();
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, "确定删除方案 " + name + " 吗？", MessageBoxButtons.OKCancel))
            {
                return;
            }
            // Without a login or a DeleteUrl, only the local file is removed.
            if (!string.IsNullOrEmpty(AppData.LoginOpenID) && !string.IsNullOrEmpty(DeleteUrl))
            {
                // device_type is fixed at 2, and device_model comes from the current keyboard
                // entry in KBConfigTab. The name is escaped because it goes into a key=value
                // parameter string.
                string param = string.Format("open_id={0}&device_model={1}&device_type=2&config_type={2}&config_name={3}",
                    AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].model.ToString(), ConfigType, Uri.EscapeDataString(name));
                JsonObject jo = CommonUtil.GetDataFromServer(DeleteUrl, param);
                // A failed call or a nonzero ret_num returns before the local delete, leaving the
                // file and the list entry in place.
                if (jo == null || jo["ret_num"].ToString() != "0")
                {
                    AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, AppData.CustomMessageHttpOrNetError);
                    return;
                }
            }
            FileHelper.DeleteFile(FilePath + name + "." + ExtensionName);
            // Removing by string matches because the items are the plain name strings added in
            // CustomDialog_Load.
            lstFile.Items.Remove(name);
        }
    }
}

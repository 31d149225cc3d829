/*
 * Dialog that asks the server for the logged-in account's devices of one class, lists them and
 * returns the chosen device's id. Device_Class must be set before the dialog loads, because
 * CustomDialog_Load builds the request from it. Each list entry is a DeviceItem that carries the
 * id alongside its display text. OK, or a double-click on an entry, copies that id to Device_Id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetServ.Net.Json;

namespace DeviceManage
{
    /// <summary>
    /// 选择设备：列出账号在服务器上类别为 Device_Class（MResource.*_Class）的设备，选中的设备号为 Device_Id
    /// </summary>
    public class SelectDevice : CustomDialog
    {
        private readonly ListBox lstDevice = new ListBox();

        public string Device_Class { get; set; }

        public string Device_Id { get; set; }

        public SelectDevice()
        {
            // Stays empty unless OK is accepted with an entry selected.
            Device_Id = "";
            ClientSize = new Size(400, 320);
            lstDevice.BorderStyle = BorderStyle.FixedSingle;
            lstDevice.Font = new Font(lstDevice.Font.FontFamily, 12f);
            lstDevice.ForeColor = Color.FromArgb(86, 89, 101);
            lstDevice.Location = new Point(40, 58);
            lstDevice.Size = new Size(320, 190);
            // The list shows DeviceItem.Text, and the id stays in the item for picOK_Click.
            lstDevice.DisplayMember = "Text";
            // A double-click calls the OK handler with null sender and args, and only when an
            // entry is selected.
            lstDevice.DoubleClick += (s, e) => { if (lstDevice.SelectedItem != null) picOK_Click(null, null); };
            Controls.Add(lstDevice);
            lstDevice.BringToFront();
        }

        public override void CustomDialog_Load(object sender, EventArgs e)
        {
            JsonObject jo = WebService.SendMesageToServer(MResource.Device_GetList, string.Format(MResource.Device_ListFormat, AppData.LoginOpenID, Device_Class));
            // Only a result of "0" fills the list; no reply or any other result leaves it empty.
            if (jo != null && jo["result"].ToString() == "0")
            {
                foreach (JsonObject device in (JsonArray)jo["devices"])
                {
                    // Each entry shows the name with the model in brackets; for example, name "A"
                    // and model "B" show as "A (B)".
                    lstDevice.Items.Add(new DeviceItem { Id = device["deviceId"].ToString(), Text = device["name"] + " (" + device["model"] + ")" });
                }
            }
            // The base load runs after the items are added.
            base.CustomDialog_Load(sender, e);
        }

        public override void picOK_Click(object sender, EventArgs e)
        {
            if (lstDevice.SelectedItem == null)
            {
                AppData.CustomMessageBox.ShowDialog(AppData.CustomMessageBoxTitle, AppData.NotSelectItem);
                return;
            }
            Device_Id = ((DeviceItem)lstDevice.SelectedItem).Id;
            base.picOK_Click(sender, e);
        }

        private class DeviceItem
        {
            public string Id { get; set; }
            public string Text { get; set; }
        }
    }
}

/*
 * Code-behind for a keyboard LED settings form. Disposal turns a device function switch off and
 * writes device memory. The save handler turns the custom key colours into a text file per
 * keyboard model and, when a user is logged in, posts the same string to a server. The red-label
 * click sends the checked keys' colours to the device in an FWLed packet. A timer drives the
 * random and snake key animations.
 */
using MB.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static DeviceManage.MKBLibBase;
using NetServ.Net.Json;
using CSharpWin;
using DeviceManage;

namespace DeviceManage
{
    public partial class LEDSettingKB600 : FormBase
    {
        /// <summary>
        /// The device block sits outside the disposing check, so SetFuncitonSwitch and WriteMemory
        /// run whenever Dispose runs and a library instance exists. Both calls come before
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (AppData.TD_KBLib != null)
            {
                //关掉功能键拦截
                AppData.TD_KBLib.SetFuncitonSwitch(7, 49, null);
                //写回设备内存
                AppData.TD_KBLib.WriteMemory();
            }

            base.Dispose(disposing);
        }

        private void lblSaveLED_Click(object sender, EventArgs e)
        {
            // The gate compares the combo box's displayed text with the enum name, so saving works
            // only while that exact text is selected.
            if (cboKeyboardMode.Text != KeyboardLightIndexEnum.自定义.ToString())
            {
                AppData.CustomMessageBox.ShowDialog("提示", "当前键帽灯光模式非自定义，无法自定义保存！");
                return;
            }

            // Every key in the dictionary is written, lit or not. The count only decides whether
            // there is anything worth saving.
            int hightLightKeycnt = 0;
            string colorjsonStr = "";
            foreach (KeyValuePair<KeyLocationEnum, KeyControl> kv in keyboardView.GetKeyDictionary())
            {
                // Each key becomes "code;0;0;0;" when unlit or "code;R;G;B;" when lit, four numbers
                // a key as the loader reads them; a lit key 12 in red gives "12;255;0;0;".
                colorjsonStr = colorjsonStr + ((byte)(kv.Key)).ToString() + ";";
                // Transparent and Black both count as unlit, so a key painted pure black is stored
                // as zeros and not counted.
                if (kv.Value.KeyObject.BackColor == Color.Transparent || kv.Value.KeyObject.BackColor == Color.Black)
                {
                    colorjsonStr = colorjsonStr + "0;0;0;";
                }
                else
                {
                    colorjsonStr = colorjsonStr + kv.Value.KeyObject.BackColor.R.ToString() + ";";
                    colorjsonStr = colorjsonStr + kv.Value.KeyObject.BackColor.G.ToString() + ";";
                    colorjsonStr = colorjsonStr + kv.Value.KeyObject.BackColor.B.ToString() + ";";
                    hightLightKeycnt++;
                }
            }

            if (hightLightKeycnt <= 0)
            {
                AppData.CustomMessageBox.ShowDialog("提示", "没有高亮按键，无需保存！");
                return;
            }

            InputName inputform = new InputName();
            // Cancelling the name dialog leaves the disk and the server untouched.
            if (DialogResult.OK != inputform.ShowDialog("键帽灯光名称", "", MessageBoxButtons.OKCancel))
                return;
            if(!VELVATOUtils.IsInValidFileName(inputform.FullName))
            {
                AppData.CustomMessageBox.ShowDialog("提示", "名称中有非法字符！", MessageBoxButtons.OK);
                return;
            }

            // For a model named "X" and the name "blue", the file becomes KLedFilePath +
            // "X/Solution/blue.txt".
            string savepath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "/Solution/";
            string fullpath = savepath + inputform.FullName + ".txt";
            if (!FileHelper.IsExistDirectory(savepath))
            {
                FileHelper.CreateDirectory(savepath);
            }

            // An existing file with the same name is deleted first, so saving under a used name
            // overwrites it.
            if (FileHelper.IsExistFile(fullpath))
            {
                FileHelper.DeleteFile(fullpath);
            }

            File.WriteAllText(fullpath, colorjsonStr);
            // The local file is already written at this point. A failed upload shows a message but
            // does not remove the file.
            if (!string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                // Only the theme name is URL-escaped. The colour string is sent as built.
                string postData = string.Format("lab_user_id={0}&lab_theme_name={1}&lab_theme_config={2}&lab_meta_data_type={3}",
                                    AppData.LoginOpenID, Uri.EscapeDataString(inputform.FullName), colorjsonStr, AppData.KBConfigTab[AppData.CurKBIndex].name);

                JsonObject respObj = VELVATOUtils.HttpPost("/setkeyboardlabtheme", postData);
                if (respObj != null)
                {
                    // A status of "0" is treated as success, and any other status shows the
                    // server's message. A null response is reported as no server access.
                    if (respObj["status"].ToString() != "0")
                    {
                        AppData.CustomMessageBox.ShowDialog("提示", "保存自定义灯效到云端失败，返回信息：" + respObj["message"].ToString());
                        return;
                    }
                }
                else
                {
                    AppData.CustomMessageBox.ShowDialog("提示", "没有访问server！");
                    return;
                }
                return;
            }

            // This message is reached only when no user is logged in.
            AppData.CustomMessageBox.ShowDialog("提示", "当前用户未登录，无法保存灯效到云端！");
        }

        /// <summary>
        /// The hand cursor appears only in the mode where saving is allowed.
        /// </summary>
        private void lblSaveLED_MouseEnter(object sender, EventArgs e)
        {
            if (cboKeyboardMode.Text != KeyboardLightIndexEnum.自定义.ToString())
            {
                return;
            }

            this.Cursor = Cursors.Hand;
        }

        private void lblSaveLED_MouseLeave(object sender, EventArgs e)
        {
            if (cboKeyboardMode.Text != KeyboardLightIndexEnum.自定义.ToString())
            {
                return;
            }

            this.Cursor = Cursors.Default;
        }

        private void colorSlider3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lbl_red_MouseClick(object sender, MouseEventArgs e)
        {
            // SetCheckedLedColor colours the checked keys and returns them. Alpha is sldSpeed
            // scaled to 0–255: value 5 of maximum 10 gives 5*255/10 = 127.
            List<KeyControl> hightLightKey = keyboardView.SetCheckedLedColor(Color.FromArgb(sldSpeed.Value * 255 / sldSpeed.Maximum, sldBrightness.Value, 0, 0));
            if (hightLightKey == null || hightLightKey.Count <= 0)
                return;
            // The packet always carries 144 slots. Number tells how many are filled, and the slots
            // past it keep default values.
            FWLed strKeyLed = new FWLed();
            strKeyLed.ledKey = new FWLedKey[144];
            strKeyLed.byCmd = 1;
            strKeyLed.Number = (byte)hightLightKey.Count;
            // Brightness is the speed slider times 25, so 4 gives 100.
            strKeyLed.byBrightness = (byte)(sldSpeed.Value * 25);
            for (int i = 0; i < hightLightKey.Count; i++)
            {
                strKeyLed.ledKey[i].scanCode = (byte)hightLightKey[i].KeyObject.Tag.ToInt();
                // Unlit keys keep the default colour byte in their slot. Lit keys store only their
                // red component.
                if (hightLightKey[i].KeyObject.BackColor != Color.Transparent && hightLightKey[i].KeyObject.BackColor != Color.Black)
                {
                    strKeyLed.ledKey[i].color = hightLightKey[i].KeyObject.BackColor.R;
                }
            }

            // A false return from the device call shows an error. The on-screen colours stay as
            // already set.
            if (AppData.TD_KBLib.SetBackgroundLighting(strKeyLed, true) == false)
            {
                AppData.CustomMessageBox.ShowDialog("提示", "下发键盘灯光信息失败！");
                return;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick in random mode lights one randomly chosen key location in red. A new
            // Random is created on every tick.
            if (keyLedMode == KeyLedModeEnum.随机点亮)
            {
                System.Array values = System.Enum.GetValues(typeof(KeyLocationEnum));
                Random random = new Random();
                int randomvalue = random.Next(0, values.Length);
                // The last argument inverts the style slider: with maximum 10 and value 3 it is
                // 10-3+1 = 8, and at the maximum it is 1.
                KeyCapReactive((KeyLocationEnum)values.GetValue(randomvalue), Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
            }
            else if (keyLedMode == KeyLedModeEnum.贪吃蛇)
            {
                KeyCapSnake(Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
            }
        }
    }
}

/*
 * Turns hex color strings into per-key LED records for the keyboard library and handles the events
 * of the game-mode editor form. SetKBGameEffect and SetKBAroundEffect decode the hex, fill an
 * FWLed with scan codes and packed colors, and send it through AppData.TD_KBLib.
 * commonButton1_Click picks one of three flows from the button's current text. One flow asks the
 * server (op075) for a mode and fills the editor controls from the reply. The other two add a key
 * set or save a mode (op071) and then rearrange the slotItems grid at currentIndex. The radio and
 * text handlers keep labels in step with their inputs and turn each mode combo box on only when
 * its middle radio option is checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using System.Runtime.CompilerServices;
using System.Management;
using NetServ.Net.Json;
using static DeviceManage.MKBLibBase;

namespace DeviceManage
{
    public partial class GameModeTKM600 : FormBase
    {
        /// <summary>
        /// Reads the hex string as 4-byte records of scan code then three color bytes, one per key.
        /// It switches the running effect off, then sends the records as background lighting. It
        /// returns false on empty input, on any library call that fails, or on any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetKBGameEffect(string KbpColor)
        {
            try
            {
                // A null or empty result, for example from an empty string, ends the method with
                // false before the keyboard is touched.
                byte[] bColors = CommonUtil.HexToByte(KbpColor);
                if (bColors == null || bColors.Length == 0)
                {
                    return false;
                }
                // The current effect is switched off first. If the keyboard refuses, no key colors
                // are sent.
                if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_Off, 5))
                {
                    return false;
                }
                FWLed _FWKeyLeds = new FWLed();
                _FWKeyLeds.ledKey = new FWLedKey[144];
                _FWKeyLeds.byCmd = 1;
                // Integer division drops a partial record. For 10 bytes, Number is 2 and the last
                // 2 bytes are ignored.
                _FWKeyLeds.Number = (byte)(bColors.Length / 4);
                _FWKeyLeds.byBrightness = 100;
                // The loop stops when fewer than 4 bytes remain, matching Number. More than 144
                // records overruns ledKey and throws, and the catch turns that into false.
                for (int i = 0; (i + 4) <= bColors.Length; i += 4)
                {
                    _FWKeyLeds.ledKey[i / 4].scanCode = bColors[i];
                    // The color is built from the highest byte down: b[i+3] ends in bits 16–23,
                    // b[i+2] in bits 8–15 and b[i+1] in bits 0–7. For the record 10 AA BB CC,
                    // scanCode is 0x10 and color is 0xCCBBAA.
                    _FWKeyLeds.ledKey[i / 4].color = bColors[i + 3];
                    _FWKeyLeds.ledKey[i / 4].color = (_FWKeyLeds.ledKey[i / 4].color << 8) | bColors[i + 2];
                    _FWKeyLeds.ledKey[i / 4].color = (_FWKeyLeds.ledKey[i / 4].color << 8) | bColors[i + 1];
                }
                return AppData.TD_KBLib.SetBackgroundLighting(_FWKeyLeds, true);
            }
            catch
            {
                // Any exception, including a malformed hex string or an index overrun, is reported
                // only as false.
                return false; 
            }
        }
        /// <summary>
        /// Decodes an around-light payload, sends one command built from keyCodeTable[7] with an
        /// empty LED list, then sends the LED records under command 0x31. Both calls reuse one
        /// FWLed, and the method returns the result of the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetKBAroundEffect(string AroundColor)
        {
            try
            {
                byte[] bColors = CommonUtil.HexToByte(AroundColor);
                if (bColors == null || bColors.Length == 0)
                {
                    return false;
                }
                // The first byte must be exactly 1. Byte 1 then holds the record count, and the
                // records start at offset 2.
                if (bColors[0] != 1)
                {
                    return false;
                }
                // bColors[1] throws on a one-byte payload, and the catch returns false. Because
                // the value is a byte, the <= 0 test only rejects a count of zero.
                int NumLeds = bColors[1];
                if (NumLeds <= 0)
                {
                    return false;
                }
                FWLed _FWAroundLeds = new FWLed();
                _FWAroundLeds.ledKey = new FWLedKey[144];
                _FWAroundLeds.byCmd = this.keyCodeTable[7];
                _FWAroundLeds.byBrightness = 100; 
                // This first call carries the command from keyCodeTable[7] and brightness 100,
                // with no LED records filled in yet. If it fails, the records are never sent.
                if (!AppData.TD_KBLib.SetAroundLighting(_FWAroundLeds))
                {
                    return false;
                }
                // The same object is sent again, now under command 0x31 with the records filled
                // in. Its brightness is still 100 from the first call.
                _FWAroundLeds.byCmd = 0x31;
                _FWAroundLeds.Number = bColors[1];
                for (int i = 0; i < _FWAroundLeds.Number; i++)
                {

                    // Record i starts at i*4+2. For count 2, record 0 uses bytes 2–5 and record 1
                    // uses bytes 6–9. The color packs the bytes as b[+3]<<16 | b[+2]<<8 | b[+1]. A
                    // count larger than the data throws, and the catch returns false.
                    _FWAroundLeds.ledKey[i].scanCode = bColors[i * 4 + 2];
                    _FWAroundLeds.ledKey[i].color = bColors[i * 4 + 2 + 3];
                    _FWAroundLeds.ledKey[i].color = (_FWAroundLeds.ledKey[i].color << 8) | bColors[i * 4 + 2 + 2];
                    _FWAroundLeds.ledKey[i].color = (_FWAroundLeds.ledKey[i].color << 8) | bColors[i * 4 + 2 + 1];
                }
                return AppData.TD_KBLib.SetAroundLighting(_FWAroundLeds);
            }
            catch
            {
                return false; 
            }
        }

        /// <summary>
        /// Mirrors the combo box text into label5, which in turn raises label5_TextChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void comboBoxEx2_TextChanged(object sender, EventArgs e)
        {
            this.label5.Text = this.comboBoxEx2.Text;
        }

        /// <summary>
        /// Copies the selected around-light option text into label6 whenever the selection changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void comboBoxEx3_SelectedValueChanged(object sender, EventArgs e)
        {
            this.label6.Text = this.comboBoxEx3.Text;
        }

        /// <summary>
        /// The button text selects the flow, and the other flows change that text, so one button
        /// drives the whole editing cycle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commonButton1_Click(object sender, EventArgs e)
        {
            switch (this.commonButton1.ButtonText)
            {
                // Needs OK in the confirmation, a non-empty Tag on the current slot, and a
                // positive id in the first comma field. Otherwise it does nothing and shows no
                // message.
                case "删配置":
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog("提示", "是否确定要删除选定的游戏模式配置？", MessageBoxButtons.OKCancel))
                    {
                        break;
                    }
                    if (slotItems[this.currentIndex].PictureObject.Tag == null || slotItems[this.currentIndex].PictureObject.Tag.ToString().Length <= 0)
                    {
                        break;
                    }
                    string[] sModeInfo = slotItems[this.currentIndex].PictureObject.Tag.ToString().Split(',');
                    if (sModeInfo.Length == 0)
                    {
                        break;
                    }
                    int nModeId = CommonUtil.ConvertToInt(sModeInfo[0]);
                    if (nModeId <= 0)
                    {
                        break;
                    }

                    // The reply counts as a communication failure when it is null or renders as
                    // "-1". A non-"0" status shows the server's msg text.
                    JsonObject jo = CommonUtil.GetDataFromServer("T0D100", string.Format(@"op=op075&lidm={0}&modeid={1}", AppData.LoginOpenID, nModeId));
                    if (jo == null || jo.ToString() == "-1")
                    {
                        AppData.CustomMessageBox.ShowDialog("错误", "服务器通讯失败，删除游戏模式失败");
                    }
                    else if (jo["status"].ToString() != "0")
                    {
                        AppData.CustomMessageBox.ShowDialog("错误", jo["msg"].ToString());
                    }
                    else
                    {
                        // The rest of this branch fills the editor from the reply fields. A
                        // missing field would throw here, since this method has no try/catch.
                        this.label3.Text = jo["mode"].ToString();
                        this.label4.Text = jo["keyboard_name"].ToString();
                        // label4 is placed right after label3. For label3 at X 20 and width 80,
                        // label4 moves to X 100 and keeps its Y.
                        this.label4.Location = new Point(this.label3.Width + this.label3.Location.X,
                            this.label4.Location.Y);
                        this.label5.Text = jo["emode"].ToString() + "键盘模式";
                        // Setting the combo box raises comboBoxEx2_TextChanged, which writes the
                        // same text back into label5.
                        this.comboBoxEx2.Text = this.label5.Text;
                        this.label6.Text = jo["larmod"].ToString();
                        this.comboBoxEx3.Text = this.label6.Text; 
                        // Values other than the two known ones leave both radio buttons as they
                        // were.
                        if (jo["ymodules"].ToString() == "单色")
                        {
                            this.radioButtonEx1.Checked = true;
                        }
                        else if (jo["ymodules"].ToString() == "多彩键")
                        {
                            this.radioButtonEx2.Checked = true;
                        }
                        // All four boxes are cleared first, so only the names listed in kdbgm end
                        // up checked. Unknown names are ignored.
                        this.checkBoxEx1.Checked = false;
                        this.checkBoxEx2.Checked = false;
                        this.checkBoxEx3.Checked = false;
                        this.checkBoxEx4.Checked = false;
                        foreach (string sCtrl in jo["kdbgm"].ToString().Split(','))
                        {
                            switch (sCtrl)
                            {
                                case "单色":
                                    this.checkBoxEx1.Checked = true;
                                    break;
                                case "多彩键":
                                    this.checkBoxEx2.Checked = true;
                                    break;
                                case "动感背光":
                                    this.checkBoxEx3.Checked = true;
                                    break;
                                case "跳跃背光":
                                    this.checkBoxEx4.Checked = true;
                                    break;
                            }
                        }
                        // Checking a radio button here raises aroundLedModeRadio_CheckedChanged.
                        // For "0" and "多彩键" that disables the combo box. For "单色" the handler may
                        // write a default text first, which the next line then overwrites with
                        // ccmod.
                        if (jo["valmod"].ToString() == "0")
                        {
                            this.radioButtonEx3.Checked = true;
                            this.radioButtonEx3.Text = "六区单色键(" + jo["ccmod"] + ")";
                            this.radioButtonEx3.Tag = jo["ckc"].ToString();
                        }
                        else if (jo["valmod"].ToString() == "单色")
                        {
                            this.radioButtonEx4.Checked = true;
                            this.aroundLedModeComboBox.Text = jo["ccmod"].ToString();
                        }
                        else if (jo["valmod"].ToString() == "多彩键")
                        {
                            this.radioButtonEx5.Checked = true;
                        }
                        if (jo["vkcmod"].ToString() == "0")
                        {
                            this.radioButtonEx6.Checked = true;
                            this.radioButtonEx6.Text = "六区单色键(" + jo["skc"] + ")";
                            this.radioButtonEx6.Tag = jo["kc"].ToString();
                        }
                        else if (jo["vkcmod"].ToString() == "单色")
                        {
                            this.radioButtonEx7.Checked = true;
                            // Set after the radio button, so the value from skc replaces any
                            // default that keyLedModeRadio_CheckedChanged wrote.
                            this.keyLedModeComboBox.Text = jo["skc"].ToString();
                        }
                        else if (jo["vkcmod"].ToString() == "多彩键")
                        {
                            this.radioButtonEx8.Checked = true;
                        }
                        if (jo["vmod"].ToString() == "0")
                        {
                            this.radioButtonEx9.Checked = true;
                        }
                        else if (jo["vmod"].ToString() == "单色")
                        {
                            this.radioButtonEx10.Checked = true;
                            // keyMapRadio_CheckedChanged may first select item 0. The ktmod text
                            // assigned here replaces that choice.
                            this.keyMapComboBox.Text = jo["ktmod"].ToString();
                        }
                        else if (jo["vmod"].ToString() == "多彩键")
                        {
                            this.radioButtonEx11.Checked = true;
                        }
                    }
                    break;
                case "确定":
                    // AddKeySet must return a positive id, or the whole flow stops with no
                    // message.
                    int nEntityId = AddKeySet();
                    if (nEntityId <= 0)
                    {
                        break;
                    }
                    // bFound stays true only when no link label matches the vendor text. In that
                    // case LoadKeyboardPresets is called below.
                    bool bFound = true;
                    foreach (Control c in this.panel1.Controls)
                    {
                        if (c is LinkLabel && c.Text == this.label4.Text.Trim())
                        {
                            bFound = false;
                            // The slot changes only when the matching link has the enter color and
                            // the current slot is the "ADD" placeholder. Only the first matching
                            // link is looked at, because of the break below.
                            if (((LinkLabel)c).LinkColor == AppData.LABEL_ENTER_COLOR
                                && slotItems[this.currentIndex].PictureObject.Tag != null
                                && slotItems[this.currentIndex].PictureObject.Tag.ToString() == "ADD"
                                )
                            {
                                slotItems[this.currentIndex].PictureObject.Image = DeviceManage.Properties.Resources.GAME_logo;
                                // The new Tag has the form "CONTENT,<id>". The save flow later
                                // reads the id back from field 1.
                                slotItems[this.currentIndex].PictureObject.Tag = "CONTENT," + nEntityId.ToString();
                                slotItems[this.currentIndex].LabelObject.Text = this.label3.Text;

                                // The placeholder moves to the next slot, unless the current slot
                                // is the last one.
                                if (this.currentIndex < slotItems.Count - 1)
                                {
                                    slotItems[this.currentIndex + 1].PictureObject.Image = DeviceManage.Properties.Resources.add_btn;
                                    slotItems[this.currentIndex + 1].PictureObject.Tag = "ADD";
                                    slotItems[this.currentIndex + 1].LabelObject.Text = "";
                                }
                                // Switches the button to the save flow for the next click.
                                this.commonButton1.ButtonText = "保存配置";
                            }
                            break;
                        }
                    }
                    if (bFound)
                    {
                        LoadKeyboardPresets();
                    }
                    // The success message and the refresh run even when no slot was turned into
                    // content.
                    AppData.CustomMessageBox.ShowDialog("提示", "保存成功"); 
                    // Re-runs the slot click handler with the current slot's picture as sender and
                    // no event args, so the editor reloads for that slot.
                    this.t5_Click(this.slotItems[this.currentIndex].PictureObject, null);
                    break;
                case "保存配置":

                    if (slotItems[this.currentIndex].PictureObject.Tag == null || slotItems[this.currentIndex].PictureObject.Tag.ToString().Length <= 0)
                    {
                        break;
                    }
                    string[] sModeInfo1 = slotItems[this.currentIndex].PictureObject.Tag.ToString().Split(',');
                    // The slot Tag needs at least two comma fields with a positive id in field 1,
                    // as written by the confirm flow. Otherwise the user is told and nothing is
                    // sent.
                    if (sModeInfo1.Length < 2 || CommonUtil.ConvertToInt(sModeInfo1[1]) <= 0)
                    {
                        AppData.CustomMessageBox.ShowDialog("提示", "找不到选中的游戏模式信息，无法保存配置");
                        break;
                    }
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog("确认", "是否确定要保存选定的游戏模式配置？", MessageBoxButtons.OKCancel))
                    {
                        break;
                    }
                    string sParam = string.Format(@"op=op071&lidm={0}&modeid={1}"
                        , AppData.LoginOpenID
                        , sModeInfo1[1]
                        );
                   
                    JsonObject jo1 = CommonUtil.GetDataFromServer("T0D100", sParam);
                    // One message covers a failed call, a "-1" reply and a non-"0" status. The msg
                    // text is added only when the reply has that key.
                    if (jo1 == null || jo1.ToString() == "-1" || jo1["status"].ToString() != "0")
                    {
                        AppData.CustomMessageBox.ShowDialog("提示", "保存配置失败，原因：" + ((jo1 != null && jo1.ContainsKey("msg")) ? jo1["msg"].ToString() : ""));
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog("提示", "保存成功");
                        bool bHasAdd = false;
                        // Shifts every slot from currentIndex onward one place left and clears the
                        // last slot. With 5 slots, currentIndex 1 and "ADD" at 3, slots 1–3 take
                        // the old contents of 2–4, slot 4 is emptied and bHasAdd becomes true.
                        for (int n = this.currentIndex; n < slotItems.Count; n++)
                        {
                            if (n + 1 < slotItems.Count)
                            {
                                slotItems[n].PictureObject.Image = slotItems[n + 1].PictureObject.Image;
                                slotItems[n].PictureObject.Tag = slotItems[n + 1].PictureObject.Tag;
                                slotItems[n].LabelObject.Text = slotItems[n + 1].LabelObject.Text;
                                if (slotItems[n + 1].PictureObject.Tag != null && slotItems[n + 1].PictureObject.Tag.ToString() == "ADD")
                                {
                                    bHasAdd = true;
                                }
                            }
                            else
                            {
                                slotItems[n].PictureObject.Image = null;
                                slotItems[n].PictureObject.Tag = null;
                                slotItems[n].LabelObject.Text = "";
                            }
                        }
                        // If no "ADD" tag moved during the shift, the now-empty last slot becomes
                        // the add placeholder, so the grid keeps a way to add a mode.
                        if (!bHasAdd)
                        {
                            slotItems[slotItems.Count - 1].PictureObject.Image = DeviceManage.Properties.Resources.add_btn;
                            slotItems[slotItems.Count - 1].PictureObject.Tag = "ADD";
                            slotItems[slotItems.Count - 1].LabelObject.Text = "";
                        }
                        
                        // After a save the view is reloaded from the first slot, not from the slot
                        // that was removed.
                        this.t5_Click(this.slotPicture1, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button that is cleared as well as the one that is checked.
        /// The early return keeps only the checked one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lightOptionRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null || !rb.Checked)
                return;
            if (rb == radioButtonEx1)
            {
                // Both options empty comboBoxEx2 and label5, and only the second option lets the
                // user type into the combo box again.
                this.comboBoxEx2.Text = "";
                this.comboBoxEx2.Enabled = false;
                this.label5.Text = this.comboBoxEx2.Text;
            }
            else if (rb == radioButtonEx2)
            {
                this.comboBoxEx2.Text = "";
                this.comboBoxEx2.Enabled = true;
                this.label5.Text = this.comboBoxEx2.Text;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label4_TextChanged(object sender, EventArgs e)
        {
            // The text is always reset from comboBoxEx1, so edits to this label do not last.
            this.label4.Text = this.comboBoxEx1.Text;
        }

        /// <summary>
        /// label5 changes, such as those mirrored from comboBoxEx2, also refresh label4 from
        /// comboBoxEx1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label5_TextChanged(object sender, EventArgs e)
        {
            this.label4.Text = this.comboBoxEx1.Text;
        }

        /// <summary>
        /// Keeps the mode name label in step with what is typed in the text box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commonRedTextBox1_TextChanged(object sender, EventArgs e)
        {
            this.label3.Text = this.commonRedTextBox1.Text;
        }

        /// <summary>
        /// The first and third radio options disable the around-light combo box. The middle option
        /// enables it. Events from buttons being unchecked fall through with no change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void aroundLedModeRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null)
                return;
            if (rb == radioButtonEx3 || rb == radioButtonEx5)
            {
                if (rb.Checked)
                {
                    this.aroundLedModeComboBox.Enabled = false;
                    return;
                }
            }
            if (rb == radioButtonEx4 && rb.Checked)
            {
                this.aroundLedModeComboBox.Enabled = true;
                if (this.aroundLedModeComboBox.SelectedIndex < 0)
                {
                    // A default is written only when nothing is selected, so an existing choice
                    // stays when the middle option is checked again.
                    this.aroundLedModeComboBox.Text = ArroundLedModeEnum.灯带单色常亮.ToString();
                }
            }
        }

        /// <summary>
        /// Same rules as the around-light handler, applied to the key-light radio group. The
        /// default text here comes from KeyLedModeEnum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void keyLedModeRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null)
                return;
            if (rb == radioButtonEx6 || rb == radioButtonEx8)
            {
                if (rb.Checked)
                {
                    this.keyLedModeComboBox.Enabled = false;
                    return;
                }
            }
            if (rb == radioButtonEx7 && rb.Checked)
            {
                this.keyLedModeComboBox.Enabled = true;
                if (this.keyLedModeComboBox.SelectedIndex < 0)
                {
                    this.keyLedModeComboBox.Text = KeyLedModeEnum.全亮.ToString();
                }
            }
        }

        /// <summary>
        /// Same rules again for the key-map group. Here the default is the first list item, not an
        /// enum name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void keyMapRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonEx rb = sender as RadioButtonEx;
            if (rb == null)
                return;
            if (rb == radioButtonEx9 || rb == radioButtonEx11)
            {
                if (rb.Checked)
                {
                    this.keyMapComboBox.Enabled = false;
                    return;
                }
            }
            if (rb == radioButtonEx10 && rb.Checked)
            {
                this.keyMapComboBox.Enabled = true;
                // The Items.Count check avoids setting index 0 on an empty list, which would
                // throw.
                if (this.keyMapComboBox.SelectedIndex < 0 && this.keyMapComboBox.Items.Count > 0)
                {
                    this.keyMapComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Frees the form's designer component container and then lets the base class release the
        /// rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

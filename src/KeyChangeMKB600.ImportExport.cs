/*
 * Exports and imports the keyboard's key remapping, and handles a few hover and click events for
 * the remapping form. Export walks keySetFuncDict and turns each non-default key into a binary
 * record. It hex-encodes those records and writes them to a ".config" file in a folder named after
 * the current keyboard. When a user is logged in, it first uploads the referenced macros and the
 * configuration through Utils.RequestProxy. Import downloads the user's stored configurations into
 * that same folder once per form instance, guarded by isFirstLoad, then lets the user pick a file.
 * LoadKeyChangeFile clears every remapped key on the device through AppData.TD_KBLib and replays
 * the records, updating keySetFuncDict to match. Reset, export and import all locate their data
 * through AppData.CurKBIndex, which selects the keyboard entry in AppData.KBConfigTab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using NetServ.Net.Json;
using Hwnd = System.UInt32;

namespace DeviceManage
{
    public partial class KeyChangeMKB600 : FormBase
    {
        /// <summary>
        /// Always restores the default cursor; the label colour is reset only while the key change
        /// panel is shown.
        /// </summary>
        private void OnMouseEnterHdInvalid(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            if (!this.panelKeyChange.Visible)
            {
                return;
            }
            this.labelTab2.ForeColor = AppData.LABEL_NORMAL_COLOR;
        }
        /// <summary>
        /// Shows a hand cursor over the export control, but highlights labelTab1 only while
        /// panelTab2 is visible.
        /// </summary>
        private void OnMouseEnterOputHd(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
            if (!this.panelTab2.Visible)
            {
                return;
            }
            this.labelTab1.ForeColor = AppData.LABEL_ENTER_COLOR;
        }

        /// <summary>
        /// Undoes OnMouseEnterOputHd: the cursor is always restored, and the label colour only when
        /// panelTab2 is visible.
        /// </summary>
        private void OnMouseLeaveOputHd(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;

            if (!this.panelTab2.Visible)
            {
                return;
            }
            this.labelTab1.ForeColor = AppData.LABEL_NORMAL_COLOR;
        }

        /// <summary>
        /// Forwards a key event to the key change setting control only when one exists and lParam
        /// is exactly 0x80; every other value is ignored.
        /// </summary>
        public override void FnKeyMessage(Int32 lParam)
        {
            if (this.keyChangeSetting == null)
            {
                return;
            }
            if (lParam != 0x00000080)
            {
                return;
            }
            this.keyChangeSetting.HookKeyDown(KeyLocationEnum.App);
        }

        /// <summary>
        /// Returns the device and keySetFuncDict to default bindings one key at a time. It stops at
        /// the first device failure, so keys handled before that stay reset while later ones keep
        /// their binding.
        /// </summary>
        public bool ResetKeyChange()
        {
            //清除键位
            foreach (KeyValuePair<KeyLocationEnum, KeySetFunc> item in this.keySetFuncDict)
            {
                // Keys already at default are skipped, so no device call is made for them.
                if (item.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    continue;
                }
                bool bResult = false;
                bResult = AppData.TD_KBLib.SetKeyDefault((byte)item.Key);
                if (!bResult)
                {
                    AppData.CustomMessageBox.ShowDialog("Tip", "Delete key bind failure");
                    // The caller may have set a wait cursor, so it is restored here before
                    // reporting the failure.
                    Cursor.Current = Cursors.Default;
                    return false;
                }
                // The dictionary entry and its highlight are cleared only after the device
                // accepted the reset, so the UI keeps matching the hardware.
                item.Value.SetFunc = FWBtnSetFunc.BtnDefault;
                item.Value.KeyControl.BackColor = Color.Transparent;
            }
            return true;
        }
        private void OnClickRestDef(object sender, EventArgs e)
        {
            // Nothing is changed unless the user confirms with OK.
            if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog("Tip", "Are you sure you want to reset to the default endurance key position?", MessageBoxButtons.OKCancel))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            if (this.ResetKeyChange())
            {
                AppData.CustomMessageBox.ShowDialog("Tip", "Reset key position success!");
                // Passing true also repaints child controls, so every key drops the cleared
                // highlight.
                this.panelKeyboard.Invalidate(true);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 导出按键设置
        /// </summary>
        private void OnClickOutputKeySet(object sender, EventArgs e)
        {
            try
            {
                // The buffer is empty when every entry in keySetFuncDict is at its default
                // binding.
                Byte[] bt16Config = this.BuildCurKeyChangeToBuf();
                if (bt16Config == null || bt16Config.Length == 0)
                {
                    AppData.CustomMessageBox.ShowDialog("Tip", "Please bind key position.");
                    return;
                }
                InputName dlgInputName = new InputName();

                if (DialogResult.OK != dlgInputName.ShowDialog("Export key change set", "", MessageBoxButtons.OKCancel))
                {
                    return;
                }
                // The name becomes part of a file path and a request parameter, so it must pass
                // Utils.IsAccordWithRule first.
                if (!Utils.IsAccordWithRule(dlgInputName.FullName))
                {
                    AppData.CustomMessageBox.ShowDialog("Tip", "The name doesn't conform to the rule.", MessageBoxButtons.OK);
                    return;
                }
                //检查文件夹是否存在
                string dir = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                if (!FileHelper.IsExistDirectory(dir))
                {
                    FileHelper.CreateDirectory(dir);
                }
                string fileName = dir + dlgInputName.FullName + ".config";

                // Logged-in users are asked to confirm the upload instead of an overwrite, so on
                // that path an existing local file is replaced without asking.
                if (!string.IsNullOrEmpty(AppData.LoginOpenID))
                {
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog("Tip", "Whether to upload to Skyvault the key setup file" + dlgInputName.FullName + "?", MessageBoxButtons.OKCancel))
                    {
                        return;
                    }
                }
                else
                {
                    if (FileHelper.IsExistFile(fileName))
                    {
                        if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(
                            "Tip", "A file with the same name already exists, whether to overwrite it?",
                            MessageBoxButtons.OKCancel))
                        {
                            return;
                        }
                    }
                }
                
                // The hex text is both the local file content and the data sent to the server.
                string strConfig = Utils.Bytes2Hex(bt16Config);
                if (!string.IsNullOrEmpty(AppData.LoginOpenID))
                {
                    // Each macro bound to a key is uploaded before the configuration, because the
                    // configuration refers to macros only by name. Any result other than S_OK
                    // throws, so the export stops with nothing written.
                    foreach (KeyValuePair<KeyLocationEnum, KeySetFunc> item in this.keySetFuncDict)
                    {
                        if (item.Value.SetFunc != FWBtnSetFunc.MacroFunc && item.Value.SetFunc != FWBtnSetFunc.MacroName)
                        {
                            continue;
                        }
                        // Names with the hotkey prefix are hotkey bindings, not macro files, so
                        // they are not uploaded.
                        if (item.Value.MacroName.StartsWith(AppData.PathConfig.HotKeyToolFrefix))                   
                        {
                            continue;
                        }
                        string strMsg = KeyboardHook.Macro.UploadMacro(item.Value.MacroName);
                        if (MacroEngine.S_OK != strMsg)
                        {
                            throw new Exception(string.Format("The macro {0} exist on the network, but the current macro is different from the network macro, network record results is {1} ", item.Value.MacroName, strMsg));
                        }
                    }
                    // Only the display name is escaped; the data is already plain hex characters.
                    string sPostData = string.Format("openid={0}&name={1}&data={2}&kb={3}",
                        AppData.LoginOpenID,
                        Uri.EscapeDataString(dlgInputName.FullName),
                        strConfig,
                        AppData.KBConfigTab[AppData.CurKBIndex].name
                        );
                    var response = Utils.RequestProxy("ExportKeyChange", sPostData);
                    // A null response is not treated as an error and the local file is still
                    // written. A non-zero rc stops the export before the local write.
                    if (response != null && response["rc"].ToString() != "0")
                    {
                        AppData.CustomMessageBox.ShowDialog("Tip",
                            "Export key change set from network failure, fail information:"
                            + response["data"].ToString());
                        return;
                    }
                }    
                if (!FileHelper.IsExistFile(fileName))
                {
                    FileHelper.CreateFile(fileName);
                }
                // WriteAllText replaces any earlier content, so re-exporting under the same name
                // overwrites the old settings.
                File.WriteAllText(fileName, strConfig);
                AppData.CustomMessageBox.ShowDialog(
                    "Tip", "Export key change set success.");
            }
            catch (Exception exc)
            {
                AppData.CustomMessageBox.ShowDialog("Error",
                    "Import key change set failure, error message: \r\n" + exc.Message);
            }
        }

        /// <summary>
        /// Builds the export format: one record per non-default key, always beginning with the key
        /// location byte and a type byte. Types 0 to 3 take four bytes in all: key, type, one value
        /// byte and a zero pad. Type 4 is key, 4, a two-byte name length, then the UTF-8 macro
        /// name. For example, a key remapped to another key gives four bytes, key, 1, the target
        /// location and 0, which LoadKeyChangeFile reads back with a step of 4.
        /// </summary>
        private byte[] BuildCurKeyChangeToBuf()
        {
            List<Byte> lstOut = new List<Byte>();
            foreach (KeyValuePair<KeyLocationEnum, KeySetFunc> item in this.keySetFuncDict)
            {
                if (item.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    continue;
                }
                lstOut.Add((byte)item.Key);
                switch (item.Value.SetFunc)
                {
                    case FWBtnSetFunc.BtnDisable:
                        {
                            // Disable has no value, so both the value and pad bytes are zero to
                            // keep the fixed four-byte length.
                            lstOut.Add(0);
                            lstOut.Add(0);
                            lstOut.Add(0);
                            break;
                        }
                    case FWBtnSetFunc.ReKeyLocation:
                        {
                            lstOut.Add(1);
                            lstOut.Add((byte)item.Value.ReKeyLocation);
                            lstOut.Add(0);
                            break;
                        }
                    case FWBtnSetFunc.MouseFunc:
                        {
                            lstOut.Add(2);
                            lstOut.Add((byte)item.Value.MouseFunc);
                            lstOut.Add(0);
                            break;
                        }
                    case FWBtnSetFunc.MediaFunc:
                        {
                            lstOut.Add(3);
                            lstOut.Add((byte)item.Value.MediaFunc);
                            lstOut.Add(0);
                            break;
                        }
                    case FWBtnSetFunc.MacroFunc:
                    // Both macro kinds are written as type 4. On import they always come back as
                    // MacroName.
                    case FWBtnSetFunc.MacroName:
                        {
                            lstOut.Add(4);
                            byte[] bgyDatas = Encoding.UTF8.GetBytes(item.Value.MacroName);
                            // LoadKeyChangeFile reads these two bytes with the first as the low
                            // byte and the second as the high byte.
                            byte[] bgyLen = Utils.GetByteUShort((ushort)bgyDatas.Length);
                            lstOut.Add(bgyLen[0]);
                            lstOut.Add(bgyLen[1]);
                            lstOut.AddRange(bgyDatas);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            return lstOut.ToArray();
        }
        /// <summary>
        /// 导入按键设置
        /// </summary>
        private void OnClickInputKeySet(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The download runs only for a logged-in user, and only on the first import from this
            // form. isFirstLoad is cleared even when the request fails, so it is not retried.
            if (!string.IsNullOrEmpty(AppData.LoginOpenID) && isFirstLoad)
            {
                Cursor.Current = Cursors.WaitCursor;
                string pPskData = string.Format("openid={0}&kb={1}", AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name);
                var response = Utils.RequestProxy("GetKeyChange", pPskData);
                // Records are written only when rc is "0" and data holds an actual array, not a
                // JSON null.
                if (response != null && response["rc"].ToString() == "0" &&
                    response["data"] != null && response["data"].ToString() != "null")
                {
                    var jsonArrKeyChangeData = (JsonArray)response["data"];
                    if (jsonArrKeyChangeData != null && jsonArrKeyChangeData.Count > 0)
                    {
                        string dir = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                        if (!FileHelper.IsExistDirectory(dir))
                        {
                            FileHelper.CreateDirectory(dir);
                        }
                        for (int nIndex = 0; nIndex < jsonArrKeyChangeData.Count; nIndex++)
                        {
                            // Each record supplies a file name and the hex text produced by an
                            // export. Existing local files with the same name are replaced by the
                            // server copy.
                            JsonObject jsonRecord = (JsonObject)jsonArrKeyChangeData[nIndex];
                            string fileName = dir + jsonRecord["name"] + ".config";
                            if (FileHelper.IsExistFile(fileName))
                            {
                                File.Delete(fileName);
                            }
                            File.WriteAllText(fileName, jsonRecord["data"].ToString());
                        }
                    }
                }
                this.isFirstLoad = false;
                Cursor.Current = Cursors.Default;
            }

            // The dialog's FileName is a bare name, because LoadKeyChangeFile adds the folder and
            // the ".config" extension.
            SelectKeyChangeFile dlg = new SelectKeyChangeFile();

            if (DialogResult.OK == dlg.ShowDialog("Select key change file", "", MessageBoxButtons.OKCancel))
            {
                if (LoadKeyChangeFile(dlg.FileName))
                {
                    AppData.CustomMessageBox.ShowDialog("Tip", "Import key change file success!");
                }
                else
                {
                    AppData.CustomMessageBox.ShowDialog("Tip", "Import key change file failure!");
                }
            }
            Cursor = Cursors.Default;

        }

      
        /// <summary>
        /// Applies a saved configuration to the device in two phases. It first resets every
        /// currently remapped key, then replays the file's records in order. It returns false on
        /// the first failure, leaving whatever was already applied on the device. The keyboard
        /// panel is redrawn only on full success.
        /// </summary>
        public bool LoadKeyChangeFile(string strFileName)
        {           
            string dir = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
            if (!FileHelper.IsExistDirectory(dir))
            {
                FileHelper.CreateDirectory(dir);
            }
            string fileName = dir + strFileName + ".config";

            if (!FileHelper.IsExistFile(fileName))
            {
                AppData.CustomMessageBox.ShowDialog("Tip", "The key change file is not exist.");
                return false;
            }
            if (!FileHelper.IsExistDirectory(AppData.MacroFilePath))
            {
                FileHelper.CreateDirectory(AppData.MacroFilePath);
            }
            // The file holds the hex text written by export, decoded here back into the record
            // bytes.
            byte[] bt16Config = Utils.Hex2Bytes(File.ReadAllText(fileName));
            if (bt16Config == null || bt16Config.Length == 0)
            {
                return false;
            }
            // Bindings are cleared first so keys absent from the file end up at default rather
            // than keeping their old function. Unlike ResetKeyChange, key highlight colours are
            // not touched here, and the final repaint refreshes the view.
            foreach (KeyValuePair<KeyLocationEnum, KeySetFunc> item in this.keySetFuncDict)
            {
                if (item.Value.SetFunc == FWBtnSetFunc.BtnDefault)
                {
                    continue;
                }
                bool bResult = AppData.TD_KBLib.SetKeyDefault((byte)item.Key);
                if (!bResult)
                {
                    AppData.CustomMessageBox.ShowDialog("Tip", "Import key change set failure.");
                    return false;
                }
                item.Value.SetFunc = FWBtnSetFunc.BtnDefault;
            }
            // The index has no fixed step: each case advances i by the length of its own record.
            for (int i = 0; i < bt16Config.Length; )
            {
                KeyLocationEnum srcKeyLocation = (KeyLocationEnum)bt16Config[i];
                Byte setType = bt16Config[i + 1];

                switch (setType)
                {
                    case 0:
                        {
                            if (!AppData.TD_KBLib.SetKeyDisable((byte)srcKeyLocation))
                            {
                                AppData.CustomMessageBox.ShowDialog("Tip", "Import key change set failure.");
                                return false;
                            }
                            this.keySetFuncDict[srcKeyLocation].SetFunc = FWBtnSetFunc.BtnDisable;
                            // Fixed-size records are four bytes, and the pad byte at i + 3 is
                            // skipped.
                            i += 4;
                            continue;
                        }
                    case 1:
                        {
                            if (!AppData.TD_KBLib.SetKeyToKeyboardKey((byte)srcKeyLocation, bt16Config[i + 2]))
                            {
                                AppData.CustomMessageBox.ShowDialog("Tip", "Import key change set failure.");
                                return false;
                            }
                            this.keySetFuncDict[srcKeyLocation].SetFunc = FWBtnSetFunc.ReKeyLocation;
                            this.keySetFuncDict[srcKeyLocation].ReKeyLocation = (KeyLocationEnum)bt16Config[i + 2];
                            i += 4;
                            continue;
                        }
                    case 2:
                        {
                            if (!AppData.TD_KBLib.SetKeyToMouseKey((byte)srcKeyLocation, (FWMouseFunc)bt16Config[i + 2]))
                            {
                                AppData.CustomMessageBox.ShowDialog("Tip", "Import key change set failure.");
                                return false;
                            }
                            this.keySetFuncDict[srcKeyLocation].SetFunc = FWBtnSetFunc.MouseFunc;
                            this.keySetFuncDict[srcKeyLocation].MouseFunc = (FWMouseFunc)bt16Config[i + 2];
                            i += 4;
                            continue;
                        }
                    case 3:
                        {
                            if (!AppData.TD_KBLib.SetKeyToMediaKey((byte)srcKeyLocation, (FWMediaFunc)bt16Config[i + 2]))
                            {
                                AppData.CustomMessageBox.ShowDialog("Tip", "Import key change set failure.");
                                return false;
                            }
                            this.keySetFuncDict[srcKeyLocation].SetFunc = FWBtnSetFunc.MediaFunc;
                            this.keySetFuncDict[srcKeyLocation].MediaFunc = (FWMediaFunc)bt16Config[i + 2];
                            i += 4;
                            continue;
                        }
                    case 4:
                        {
                            // The length is rebuilt as high byte at i + 3 and low byte at i + 2.
                            // For a two-byte name the bytes are 2 and 0, giving nLen 2 and a
                            // record of 4 + 2 = 6 bytes.
                            int nLen = bt16Config[i + 3];
                            nLen = (nLen << 8) | bt16Config[i + 2];
                            byte[] datas = new byte[nLen];
                            Array.Copy(bt16Config, i + 4, datas, 0, nLen);
                            string strMacroName = Encoding.UTF8.GetString(datas);
                            // Hotkey bindings take the name without its first character and need
                            // no macro file. The full name is still stored on the device and in
                            // the dictionary.
                            if (strMacroName.StartsWith(AppData.PathConfig.HotKeyToolFrefix))
                            {
                                if (!KeyChangeSettingKB.SetKeyToHotkey((byte)srcKeyLocation, strMacroName.Substring(1)))
                                {
                                    AppData.CustomMessageBox.ShowDialog("Tip", "Import key change set failure.");
                                    return false;
                                }
                                // The raw UTF-8 name bytes are written so the device also keeps
                                // the binding's name.
                                AppData.TD_KBLib.SetKeyMacroName((byte)srcKeyLocation, datas, nLen);
                                this.keySetFuncDict[srcKeyLocation].SetFunc = FWBtnSetFunc.MacroName;
                                this.keySetFuncDict[srcKeyLocation].MacroName = strMacroName;
                                i += 4 + nLen;
                                continue;
                            }
                            // Macros are looked up as local files named after the macro plus
                            // MacroEngine.S_TAG_END.
                            string fileMacro = AppData.MacroFilePath + strMacroName + MacroEngine.S_TAG_END;
                            if (!FileHelper.IsExistFile(fileMacro))
                            {
                                // Without a login there is nowhere to fetch a missing macro, so
                                // this record is skipped and the key stays at default.
                                if (string.IsNullOrEmpty(AppData.LoginOpenID))
                                {
                                    i += 4 + nLen;
                                    continue;
                                }
                                try
                                {
                                    string sPostData = string.Format("openid={0}&name={1}", AppData.LoginOpenID, Uri.EscapeDataString(strMacroName));
                                    var response = Utils.RequestProxy("GetMacro", sPostData);
                                    if (response != null)
                                    {
                                        // rc "1" gets its own message; any other non-zero rc shows
                                        // the server's data text. Either case aborts the whole
                                        // import.
                                        if (response["rc"].ToString() == "1")
                                        {
                                            throw new Exception("Import macro " + strMacroName + " from cloud failure.");
                                        }
                                        if (response["rc"].ToString() != "0")
                                        {
                                            throw new Exception(response["data"].ToString());
                                        }
                                        // The downloaded macro is saved locally so
                                        // TranslateMacroToKBMode can read it and later imports
                                        // need no download.
                                        File.WriteAllText(fileMacro, response["data"].ToString());
                                    }
                                }
                                catch (Exception exc)
                                {
                                    AppData.CustomMessageBox.ShowDialog("Tip", "Error message:" + exc.Message);
                                    return false;
                                }
                            }
                            byte[] bMacro = KeyChangeSettingKB.TranslateMacroToKBMode(strMacroName);
                            // A translated macro of 4050 bytes or more aborts the whole import,
                            // not just this key.
                            if (bMacro != null && bMacro.Length >= 4050)
                            {
                                AppData.CustomMessageBox.ShowDialog("Tip", string.Format("The length of macro {0} should not exceed 4050 bytes", strMacroName));
                                return false;
                            }
                            // An empty translation gives the device nothing to store, so the key
                            // is left at default.
                            if (bMacro == null || bMacro.Length == 0)
                            {
                                i += 4 + nLen;
                                continue;
                            }
                            // A rejected macro write only skips this key, unlike the other device
                            // calls, which abort the import.
                            if (!AppData.TD_KBLib.SetKeyMacroContent((byte)srcKeyLocation, bMacro, bMacro.Length))
                            {
                                i += 4 + nLen;
                                continue;
                            }
                            // The name is written only after the content was accepted, so the
                            // device name and dictionary never point at a macro it lacks.
                            AppData.TD_KBLib.SetKeyMacroName((byte)srcKeyLocation, datas, nLen);
                            this.keySetFuncDict[srcKeyLocation].SetFunc = FWBtnSetFunc.MacroName;
                            this.keySetFuncDict[srcKeyLocation].MacroName = strMacroName;
                            i += 4 + nLen;
                            continue;
                        }
                    default:
                        {
                            // An unknown type byte ends the import, since the length of the
                            // following records can't be known.
                            return false;
                        }
                }
            }
            // Repaints the keyboard panel and its children to show the imported bindings.
            this.panelKeyboard.Invalidate(true);
            return true;
        }
     
        /// <summary>
        /// Swaps in the highlighted image while the pointer is over the keyboard selector.
        /// </summary>
        private void OnMouseEnterSelKB(object sender, EventArgs e)
        {
            this.pictureBox1.Image = DeviceManage.Properties.Resources.btn_on;
        }

        /// <summary>
        /// Restores the normal image when the pointer leaves the selector.
        /// </summary>
        private void OnMouseLeaveSelKB(object sender, EventArgs e)
        {
            this.pictureBox1.Image = DeviceManage.Properties.Resources.btn_off;
        }

        /// <summary>
        /// Hides panelEx1 when this handler fires.
        /// </summary>
        private void OnHidelbl_KeyBoard(object sender, EventArgs e)
        {
            this.panelEx1.Visible = false;
        }

    }
}

/*
 * Manages the custom lighting of the ring of around LEDs (the picAroundArray color boxes) on this
 * keyboard settings form. The save handler turns the current box colors into text, writes it to a
 * named file in a per-keyboard folder and, when logged in, posts it to a server. The use handler
 * can first download the account's presets into that folder, then loads a chosen file into the
 * boxes and sends the colors to the keyboard library. The event handlers copy color changes from
 * an LED manager onto the key view and the boxes while holding a lock on the form. The Add…LedOp
 * methods build the timed sentence lists for the wave, breathing, spectrum and color-breathing
 * effects and pass them to breatheManage.
 */
using KeyQing;
using MCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class LEDSettingKB600 : FormBase
    {
        /// <summary>
        /// Saving is only allowed while the mode box shows the custom mode; in any other mode a tip
        /// is shown and nothing is written.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveCustomLedButton_Click(object b, EventArgs e)
        {
            if (cboMouseMode.Text != ArroundLedModeEnum.自定义.ToString())
            {
                AppData.CustomMessageBox.ShowDialog(MultiLanguage.GetNameByAttr("MsgTips"), MultiLanguage.GetNameByAttr("TabKeyboardLedMsg1"));
                return;
            }

            int colorCount = 0;
            String s;

            // The text is a fixed header, then the LED count, then one group per LED: its 1-based
            // index and its R, G and B values, all in one number format, then a fixed trailer.
            s = $"{AppData.ContriConfigTab.D4kR969r7Qlf("WAM0ULCLHIw")}";
            s += $"{picAroundArray.Length.ToString(AppData.ContriConfigTab.D4kR969r7Qlf("VA8XSAo"))}";

            for (int i = 0; i < picAroundArray.Length; i++)
            {
                s += $"{(i + 1).ToString(AppData.ContriConfigTab.D4kR969r7Qlf("VA8XSAo"))}";
                s += $"{picAroundArray[i].BackColor.R.ToString(AppData.ContriConfigTab.D4kR969r7Qlf("VA8XSAo"))}";
                s += $"{picAroundArray[i].BackColor.G.ToString(AppData.ContriConfigTab.D4kR969r7Qlf("VA8XSAo"))}";
                s += $"{picAroundArray[i].BackColor.B.ToString(AppData.ContriConfigTab.D4kR969r7Qlf("VA8XSAo"))}";
                // Non-black LEDs are counted so that a pattern with every LED off can be rejected
                // below.
                if (picAroundArray[i].BackColor != Color.Black)
                {
                    colorCount++;
                }
            }
            s += $"{AppData.ContriConfigTab.D4kR969r7Qlf("WAM0ULCLHow")}";

            if (colorCount <= 0)
            {
                AppData.CustomMessageBox.ShowDialog(MultiLanguage.GetNameByAttr("MsgTips"), MultiLanguage.GetNameByAttr("TabKeyboardLedMsg4"));
                return;
            }

            // 键值文件保存
            InputName inputName = new InputName();
            if (DialogResult.OK != inputName.ShowDialog(MultiLanguage.GetNameByAttr("TabKeyboardLedMsg5").Lang(), "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            if (!inputName.FullName.IsValidFileName())
            {
                AppData.CustomMessageBox.ShowDialog(MultiLanguage.GetNameByAttr("MsgTips"), MultiLanguage.GetNameByAttr("TabLightMix13"), MessageBoxButtons.OK);
                return;
            }

            // Presets are kept in a folder named after the current keyboard's configured name, and
            // the folder is created on first use.
            string filePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + AppData.ContriConfigTab.D4kR969r7Qlf("YQYALBAYTw");

            string fileName = filePath + $"{inputName.FullName}" + AppData.ContriConfigTab.D4kR969r7Qlf("YQYALAw");
            if (!FileHelper.IsExistDirectory(filePath))
            {
                FileHelper.CreateDirectory(filePath);
            }
            // A preset with the same name is deleted and replaced, so saving under an existing
            // name overwrites it.
            if (FileHelper.IsExistFile(fileName))
            {
                FileHelper.DeleteFile(fileName);
            }
            // The local file is written before the upload, so a failed upload still leaves it on
            // disk; it only skips the switch call and the success message.
            File.WriteAllText(fileName, s);

            // 上传
            if (!string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                // The request body carries the login id, the preset name, the full preset text and
                // the keyboard name.
                string para = string.Format(AppData.ContriConfigTab.D4kR969r7Qlf("ajEKFS8DTQBLB0YaVQkVAQ4Kay0PAQsMKiUKFS8DTQBDGx4IVgkYTwEYHy4CGgAFAC4KBQkJHxR1HQQDLiIGAQNo"), AppData.LoginOpenID, inputName.FullName, s, AppData.KBConfigTab[AppData.CurKBIndex].name);

                var result = MCommon.HttpHelper.Post(AppData.ContriConfigTab.D4kR969r7Qlf("FAsKBzALDBMOBw4LTwkLEAY"), para);
                if (result != null)
                {
                    // Any status other than the expected value counts as a failure, and the
                    // server's message field is appended to the shown error.
                    if (result[AppData.ContriConfigTab.D4kR969r7Qlf("BAAWAA")].ToString() != AppData.ContriConfigTab.D4kR969r7Qlf("RRU"))
                    {
                        AppData.CustomMessageBox.ShowDialog(MultiLanguage.GetNameByAttr("MsgTips"), MultiLanguage.GetNameByAttr("TabKeyboardLedMsg6") + $"{result[AppData.ContriConfigTab.D4kR969r7Qlf("BAAWBQ")].ToString()}");
                        return;
                    }
                }
                else
                {
                    AppData.CustomMessageBox.ShowDialog(MultiLanguage.GetNameByAttr("MsgTips"), MultiLanguage.GetNameByAttr("TabKeyboardLedMsg9"));
                    return;
                }
            }

            // The second argument, 49, is the same command byte the use handler sends with the
            // per-LED colors.
            AppData.TD_KBLib.SetFuncitonSwitch(7, 49, null);

            AppData.CustomMessageBox.ShowDialog(MultiLanguage.GetNameByAttr("MsgTips"), MultiLanguage.GetNameByAttr("TabKeyboardLedMsg7"));
        }

        /// <summary>
        /// Fills the preset folder from the server when allowed, lets the user pick a preset, then
        /// loads it into the boxes and sends the mode and colors to the keyboard library.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void UseCustomLedButton_Click(object b, EventArgs e)
        {
            string filePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + AppData.ContriConfigTab.D4kR969r7Qlf("YQYALBAYTw");
            if (!FileHelper.IsExistDirectory(filePath))
            {
                FileHelper.CreateDirectory(filePath);
            }
            // The account presets are downloaded only while clearBehindLightCounter is set. It is cleared after
            // the attempt, even when the request fails, so later clicks use only the local files.
            if (!string.IsNullOrEmpty(AppData.LoginOpenID) && clearBehindLightCounter)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The request identifies the account by login id and the keyboard by its
                // configured name.
                string para = string.Format(AppData.ContriConfigTab.D4kR969r7Qlf("ajEKFS8DTQBLB0YaVQkVAQ4Kay8WFSQICQFcG19SVgPgJg1MDEsBHgh8AhgECAtCCBYVEgIVJ2IdAQwXACIQBUsHFB4VVx8XCAUBLgIEBQgdLxQQBFA3SzgdEAAIMHAcDgIxK1EfFTtoE2Q="), AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name);

                var result = MCommon.HttpHelper.Post(AppData.ContriConfigTab.D4kR969r7Qlf("FAsKBzALDBMOBw4LTw0YGBQYDkwoAy8YCBAODA4RGxo3CSYDBx8NLwsdAxcLFQA"), para);
                if (result != null)
                {
                    // The download is used only when the status matches and the data field is
                    // present and differs from a fixed string; otherwise the local files stay as
                    // they are.
                    if (result[AppData.ContriConfigTab.D4kR969r7Qlf("BAAWAA")].ToString() == AppData.ContriConfigTab.D4kR969r7Qlf("RRU") && result[AppData.ContriConfigTab.D4kR969r7Qlf("FBkaFAsT")] != null && result[AppData.ContriConfigTab.D4kR969r7Qlf("FBkaFAsT")].ToString() != AppData.ContriConfigTab.D4kR969r7Qlf("LxwABg"))
                    {
                        JsonArray ja = (JsonArray)result[AppData.ContriConfigTab.D4kR969r7Qlf("FBkaFAsT")];
                        if (ja != null && ja.Count > 0)
                        {
                            for (int i = 0; i < ja.Count; i++)
                            {
                                JsonObject co = (JsonObject)ja[i];
                                // Entries lacking a name or a content value, or holding that same
                                // fixed string, are skipped.
                                if (co[AppData.ContriConfigTab.D4kR969r7Qlf("ERAEEwc")] != null && co[AppData.ContriConfigTab.D4kR969r7Qlf("ERAEEwc")].ToString() != AppData.ContriConfigTab.D4kR969r7Qlf("LxwABg") && co[AppData.ContriConfigTab.D4kR969r7Qlf("AgUbBhUc")] != null && co[AppData.ContriConfigTab.D4kR969r7Qlf("AgUbBhUc")].ToString() != AppData.ContriConfigTab.D4kR969r7Qlf("LxwABg"))
                                {
                                    string bbh = filePath + co[AppData.ContriConfigTab.D4kR969r7Qlf("ERAEEwc")] + AppData.ContriConfigTab.D4kR969r7Qlf("YQYALAw");
                                    // An entry whose name would resolve outside the preset folder,
                                    // or into a subfolder of it, is skipped and no file is written
                                    // for it.
                                    if (!IsFileInFolder(filePath, bbh))
                                    {
                                        continue;
                                    }
                                    if (FileHelper.IsExistFile(bbh))
                                    {
                                        File.Delete(bbh);
                                    }
                                    // A downloaded preset replaces any local file with the same
                                    // name.
                                    File.WriteAllText(bbh, co[AppData.ContriConfigTab.D4kR969r7Qlf("AgUbBhUc")].ToString());
                                }
                            }
                        }
                    }
                }
                clearBehindLightCounter = false;
                Cursor.Current = Cursors.Default;
            }

            // 自定义预设指示灯
            var form1 = new SelectSolution();
            // The chooser is given the folder, the file extension and a delete request address,
            // and returns the picked name without its extension.
            form1.FilePath = filePath;
            form1.ExtensionName = AppData.ContriConfigTab.D4kR969r7Qlf("YQYALAw");
            form1.DeleteUrl = AppData.ContriConfigTab.D4kR969r7Qlf("Ug0WAREdAHwaVT8dFgEVCyoGHBYPSxsODAYBKhEKGBpoEioBHhMLDhMQYxcE");
            if (DialogResult.OK != form1.ShowDialog(MultiLanguage.GetNameByAttr("TabKeyboardLedUseBtn").Lang(), "", MessageBoxButtons.OKCancel))
            {
                return;
            }

            string fileName = filePath + $"{form1.FileName}" + AppData.ContriConfigTab.D4kR969r7Qlf("YQYALAw");
            if (!FileHelper.IsExistFile(fileName))
            {
                return;
            }

            // 读取文件
            var KeyData = File.ReadAllText(fileName).ToBytes();
            if (KeyData == null || KeyData.Length == 0)
            {
                return;
            }

            // The mode is switched to index 7 before the data checks below, so a rejected file
            // still leaves that mode selected.
            cboMouseMode.SelectedIndex = 7;
            Thread.Sleep(100);

            // key
            if (KeyData[0] != 1)
            {
                return;
            }
            if (KeyData[1] < 36)
            {
                return;
            }

            // A group index of 0, an index beyond the boxes or a file shorter than its count
            // throws, and the catch turns that into a failure message.
            try
            {
                // Each group is four bytes (index, R, G, B), in the same order the save handler
                // writes them. With a count of 36 the bound is 146, so i runs 2, 6, …, 142: 36
                // groups.
                for (int i = 2; i + 4 <= KeyData[1] * 4 + 2; i = i + 4)
                {
                    // The stored index is 1-based, so 1 maps to picAroundArray[0].
                    picAroundArray[KeyData[i] - 1].BackColor = Color.FromArgb(KeyData[i + 1], KeyData[i + 2], KeyData[i + 3]);
                }

                MKBLibBase.FWLed fWLed = new MKBLibBase.FWLed();
                fWLed.ledKey = new MKBLibBase.FWLedKey[144];
                fWLed.byCmd = channelLightIndex[cboMouseMode.SelectedIndex];
                // Brightness is the slider value times 25, so a value of 4 gives 100.
                fWLed.byBrightness = (byte)(sldMouseSpeed.Value * 25);
                // The first call carries only the command byte of the current mode and the
                // brightness.
                AppData.TD_KBLib.SetAroundLighting(fWLed);

                // The second call uses command 49 and sends every box color with a 1-based scan
                // code.
                fWLed.byCmd = 49;
                fWLed.Number = (byte)picAroundArray.Length;
                for (int i = 0; i < picAroundArray.Length; i++)
                {
                    // color值高位存储B，低位存储R
                    fWLed.ledKey[i].scanCode = (byte)(i + 1);
                    // For example, R=0x12, G=0x34, B=0x56 packs to 0x563412.
                    fWLed.ledKey[i].color = picAroundArray[i].BackColor.B;
                    fWLed.ledKey[i].color = fWLed.ledKey[i].color << 8 | picAroundArray[i].BackColor.G;
                    fWLed.ledKey[i].color = fWLed.ledKey[i].color << 8 | picAroundArray[i].BackColor.R;
                }
                AppData.TD_KBLib.SetAroundLighting(fWLed);
            }
            catch
            {
                AppData.CustomMessageBox.ShowDialog(MultiLanguage.GetNameByAttr("MsgFail"), MultiLanguage.GetNameByAttr("TabKeyboardLedMsg8"));
            }
        }


        /// <summary>
        /// Returns true only when path resolves to a file directly inside folder. Both are made
        /// absolute first, so ".." parts are resolved: with folder C:\p\ the path C:\p\a.x gives
        /// the remainder "a.x" and passes, while C:\p\..\a.x and C:\p\s\a.x fail. The folder needs
        /// a trailing separator, because without one the remainder would start with a separator and
        /// every path would be rejected.
        /// </summary>
        private static bool IsFileInFolder(string folder, string path)
        {
            string fullFolder = Path.GetFullPath(folder);
            string fullPath = Path.GetFullPath(path);
            if (!fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string rest = fullPath.Substring(fullFolder.Length);
            return rest.Length > 0 && rest.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) < 0;
        }

        /// <summary>
        /// Applies one color message: key codes go to the key view, and the 0-based around indexes
        /// are used directly as picAroundArray positions, so they must be within its range.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void LedManage_KeyColorChanged(object b, ref KeyBoardColorMessageEventArgs<KeyLocationEnum> e)
        {
            if (e == null)
            {
                return;
            }
            if (e.KeyCodeList != null && e.KeyCodeList.Count > 0)
            {
                lock (this)
                {
                    keyboardView.SetLedColor(e);
                }
            }
            if (e.ArroundIndexList != null && e.ArroundIndexList.Count > 0)
            {
                foreach (var p in e.ArroundIndexList)
                {
                    // Only boxes whose color differs are assigned, and each assignment is made
                    // under the form lock.
                    if (picAroundArray[p].BackColor != e.KeyColor)
                    {
                        lock (this)
                        {
                            picAroundArray[p].BackColor = e.KeyColor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// An empty or null map is ignored; otherwise the whole key-to-color map goes to the key
        /// view in one locked call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void LedManage_KeyColorsChanged(object b, ref Dictionary<KeyLocationEnum, Color> e)
        {
            if (e == null || e.Count <= 0)
            {
                return;
            }
            lock (this)
            {
                keyboardView.SetLedColor(ref e);
            }
        }
        /// <summary>
        /// Applies the messages in list order with the same rules as the single-message handler, so
        /// a later message wins for an index that appears twice.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void LedManage_KeyColorListChanged(object b, ref List<KeyBoardColorMessageEventArgs<KeyLocationEnum>> e)
        {
            if (e == null || e.Count <= 0)
            {
                return;
            }
            foreach (var m in e)
            {
                if (m.KeyCodeList != null && m.KeyCodeList.Count > 0)
                {
                    lock (this)
                    {
                        keyboardView.SetLedColor(m);
                    }
                }
                if (m.ArroundIndexList != null && m.ArroundIndexList.Count > 0)
                {
                    foreach (var p in m.ArroundIndexList)
                    {
                        if (picAroundArray[p].BackColor != m.KeyColor)
                        {
                            lock (this)
                            {
                                picAroundArray[p].BackColor = m.KeyColor;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the wave: 36 separate ops, one for each around index. t_multiple is slider
        /// Maximum − Value + 1, so the highest slider value gives 1 and longer times come from
        /// lower values.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AddWaveLedOp()
        {
            var bright = (byte)(sldMouseSpeed.Value * 25);
            var t_multiple = sldMouseStyle.Maximum - sldMouseStyle.Value + 1;

            var ledList = new KeyLedOp<KeyLocationEnum>[36];
            // For indexes 0–17 the lead hold (20·i) and the tail hold (360 − 20·i) always add up
            // to 360, so every cycle lasts 20·i + 440 + 200 + 360 − 20·i = 1000 time units times
            // t_multiple. Only the fade's start moves, 20·t_multiple later per index.
            for (int i = 0; i < 18; i++)
            {
                ledList[i] = new KeyLedOp<KeyLocationEnum>();
                ledList[i].ArroundIndex.Add(i);
                List<KeyLedSentence> list = new List<KeyLedSentence>();
                KeyLedSentence sentence = null;
                if (i > 0)
                {
                    sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, i * 20 * t_multiple, bright, bright, this.flowColor);
                    list.Add(sentence);
                }
                sentence = new KeyLedSentence(KeyBoardColorOperation.Gradual, 440 * t_multiple, bright, 10, this.flowColor);
                list.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.DarkLight, 200 * t_multiple);
                list.Add(sentence);
                // For i up to 17 this is at least 20 (i = 17), so the tail hold is always added
                // here.
                if (360 - i * 20 > 0)
                {
                    sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, (360 - i * 20) * t_multiple, bright, bright, this.flowColor);
                    list.Add(sentence);
                }
                var tt = new KeyLedList(list, -1);
                tt.TranslateToOpSentence(4);
                var ttt = new KeyLedList(tt);

                ledList[i].LedList = ttt;
            }
            // Indexes 18–35 use the same 1000·t_multiple cycle with no lead hold, but start after
            // WaitTime: 30·t_multiple for index 18, up to 540·t_multiple for index 35.
            for (int i = 18; i < ledList.Length; i++)
            {
                ledList[i] = new KeyLedOp<KeyLocationEnum>();
                ledList[i].ArroundIndex.Add(i);
                List<KeyLedSentence> list = new List<KeyLedSentence>();
                KeyLedSentence sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, 360 * t_multiple, bright, bright, this.flowColor);
                list.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.Gradual, 440 * t_multiple, bright, 10, this.flowColor);
                list.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.DarkLight, 200 * t_multiple);
                list.Add(sentence);
                var tt = new KeyLedList(list, -1);
                tt.TranslateToOpSentence(4);
                var ttt = new KeyLedList(tt);
                ledList[i].LedList = ttt;
                ledList[i].WaitTime = (i - 17) * 30 * t_multiple;
            }
            breatheManage.AddLedOpSModeRange(ledList);
        }

        /// <summary>
        /// Builds one op that breathes every around LED together in toggleColor. With t_multiple 1,
        /// maxTime is 1300: a fade from 0 to bright over 520, a DarkLight step of 260, then a fade
        /// back to 0 over 520.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AddBreathLedOp()
        {
            var bright = (byte)(sldMouseSpeed.Value * 25);
            var t_multiple = sldMouseStyle.Maximum - sldMouseStyle.Value + 1;

            KeyLedOp<KeyLocationEnum> ledOp = new KeyLedOp<KeyLocationEnum>();
            for (int i = 0; i < picAroundArray.Length; i++)
            {
                ledOp.ArroundIndex.Add(i);
            }

            int maxTime = (int)((0.3 + t_multiple) * 1000);

            List<KeyLedSentence> list = new List<KeyLedSentence>();
            KeyLedSentence sentence;
            sentence = new KeyLedSentence(KeyBoardColorOperation.Gradual, (int)(maxTime * 0.4), 0, bright, this.toggleColor);
            list.Add(sentence);
            sentence = new KeyLedSentence(KeyBoardColorOperation.DarkLight, (int)(maxTime * 0.2));
            list.Add(sentence);
            sentence = new KeyLedSentence(KeyBoardColorOperation.Gradual, (int)(maxTime * 0.4), bright, 0, this.toggleColor);
            list.Add(sentence);

            var t = new KeyLedList(list, -1);
            // The breathing effects pass t_multiple + 3 here, while the wave and spectrum pass a
            // fixed 4.
            t.TranslateToOpSentence(t_multiple + 3);
            var tt = new KeyLedList(t);
            ledOp.LedList = tt;
            breatheManage.AddLedOpSMode(ledOp);
        }

        /// <summary>
        /// Builds one op that walks every around LED through arroundFixedColorArray. It holds each
        /// color and then steps twice toward the next one, wrapping from the last color back to the
        /// first.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AddSpectrumLedOp()
        {
            var bright = (byte)(sldMouseSpeed.Value * 25);
            var t_multiple = sldMouseStyle.Maximum - sldMouseStyle.Value + 1;

            KeyLedOp<KeyLocationEnum> ledOp = new KeyLedOp<KeyLocationEnum>();
            for (int i = 0; i < picAroundArray.Length; i++)
            {
                ledOp.ArroundIndex.Add(i);
            }

            List<KeyLedSentence> list = new List<KeyLedSentence>();
            for (int i = 0; i < arroundFixedColorArray.Length; i++)
            {
                Color olColor = arroundFixedColorArray[i];
                Color nowColor;
                if (i >= arroundFixedColorArray.Length - 1)
                {
                    nowColor = arroundFixedColorArray[0];
                }
                else
                {
                    nowColor = arroundFixedColorArray[i + 1];
                }
                int red1, red2;
                // Each channel gets two steps at one third and two thirds of the way to the next
                // color. For example, R going from 255 to 0 gives 255 − 85 = 170 and 255 − 170 =
                // 85. A gap of 10 or less skips the midpoints, so the steps are the old value,
                // then the new one.
                if (Math.Abs(olColor.R - nowColor.R) > 10)
                {
                    red1 = olColor.R - (olColor.R - nowColor.R) / 3;
                    red2 = olColor.R - (olColor.R - nowColor.R) * 2 / 3;
                }
                else
                {
                    red1 = olColor.R;
                    red2 = nowColor.R;
                }
                int gren1, gren2;
                if (Math.Abs(olColor.G - nowColor.G) > 10)
                {
                    gren1 = olColor.G - (olColor.G - nowColor.G) / 3;
                    gren2 = olColor.G - (olColor.G - nowColor.G) * 2 / 3;
                }
                else
                {
                    gren1 = olColor.G;
                    gren2 = nowColor.G;
                }
                int blue1, blue2;
                if (Math.Abs(olColor.B - nowColor.B) > 10)
                {
                    blue1 = olColor.B - (olColor.B - nowColor.B) / 3;
                    blue2 = olColor.B - (olColor.B - nowColor.B) * 2 / 3;
                }
                else
                {
                    blue1 = olColor.B;
                    blue2 = nowColor.B;
                }

                // With t_multiple 1, maxTime is 1400: the color is held for 840, then each
                // intermediate step lasts 280.
                int maxTime = (int)((0.4 + t_multiple) * 1000);
                KeyLedSentence sentence;
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, (int)(maxTime * 0.6), bright, bright, olColor);
                list.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, (int)(maxTime * 0.2), bright, bright, Color.FromArgb(red1, gren1, blue1));
                list.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.FixColor, (int)(maxTime * 0.2), bright, bright, Color.FromArgb(red2, gren2, blue2));
                list.Add(sentence);
            }

            KeyLedList t = new KeyLedList(list, -1);
            t.TranslateToOpSentence(4);
            var tt = new KeyLedList(t);
            ledOp.LedList = tt;
            breatheManage.AddLedOpSMode(ledOp);
        }

        /// <summary>
        /// Like the breathing effect, but it cycles through arroundFixedColorArray. Each color
        /// fades in, pauses and fades out once before the next color starts, so one full round
        /// lasts the color count times maxTime.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AddColorBreathLedOp()
        {
            var bright = (byte)(sldMouseSpeed.Value * 25);
            var t_multiple = sldMouseStyle.Maximum - sldMouseStyle.Value + 1;

            KeyLedOp<KeyLocationEnum> ledOp = new KeyLedOp<KeyLocationEnum>();
            for (int i = 0; i < picAroundArray.Length; i++)
            {
                ledOp.ArroundIndex.Add(i);
            }
            // With t=1, maxTime is 1400. Each color fades in over 560, holds for 280 and fades out
            // over 560, in the order of arroundFixedColorArray.
            int maxTime = (int)((t_multiple + 0.2 + 0.2 * t_multiple) * 1000);

            List<KeyLedSentence> list = new List<KeyLedSentence>();
            for (int i = 0; i < arroundFixedColorArray.Length; i++)
            {
                KeyLedSentence sentence = new KeyLedSentence(KeyBoardColorOperation.Gradual, (int)(maxTime * 0.4), 0, bright, arroundFixedColorArray[i]);
                list.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.DarkLight, (int)(maxTime * 0.2));
                list.Add(sentence);
                sentence = new KeyLedSentence(KeyBoardColorOperation.Gradual, (int)(maxTime * 0.4), bright, 0, arroundFixedColorArray[i]);
                list.Add(sentence);
            }

            KeyLedList t = new KeyLedList(list, -1);
            t.TranslateToOpSentence(t_multiple + 3);
            var tt = new KeyLedList(t);
            ledOp.LedList = tt;
            breatheManage.AddLedOpSMode(ledOp);
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CSharpWin;
using DevComponents.DotNetBar;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class GameModeTKM300 : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picGuide_Click(object b, EventArgs e)
        {
            PictureBox pb = b as PictureBox;
            if (pb == null || pb.Image == null || pb.Tag == null)
                return;
            try
            {
                // Only the panel holding the clicked image keeps a rounded border, which marks the
                // current selection.
                foreach (Control item in dovZ42muIy.Controls)
                {
                    if (item is PanelEx)
                    {
                        if (item == pb.Parent)
                        {
                            ((PanelEx)item).Radius = 10;
                            continue;
                        }
                        ((PanelEx)item).Radius = 0;
                    }
                }
                // The tag is "gameIndex,guideIndex". The special tag "TKM300新" marks the
                // new-profile tile and has no indexes. Missing or empty parts stay 0.
                string[] tag = pb.Tag.ToString().Split(',');
                int oldGameIndex = 0;
                if (tag.Length >= 1 && tag[0] != "" && tag[0] != "TKM300新")
                    oldGameIndex = CommonHelper.ToInt(tag[0]);
                int imgGuideIndex = 0;
                if (tag.Length >= 2 && tag[1] != "")
                    imgGuideIndex = CommonHelper.ToInt(tag[1]);
                // Takes the last character of the control name as a 1-based number and stores it
                // 0-based. With a name ending in "3" the value is 2. This assumes the name ends in
                // a single digit.
                eaAZ26YGRw = CommonHelper.ToInt(pb.Name.Substring(pb.Name.Length - 1, 1)) - 1;
                if (pb.Tag.ToString() == "TKM300新")
                {
                    oAtZn5kC1e.Visible = false;
                    rMdpXfhKRk.Visible = true;
                    G3iZfDWsbS.Visible = false;
                    zDLZuT830O.Visible = false;
                    p92p9inKsj.Visible = true;
                    Ti3pRpBnur.Visible = true;
                    // The extra row is hidden only when it is showing. This keeps the 27-pixel
                    // shift from being applied twice when the same kind of tile is clicked again.
                    if (R5xZLEtYiT.Visible)
                    {
                        R5xZLEtYiT.Visible = false;
                        FVkZFKiKls.Visible = false;
                        tHbZ60M4Wc.Location = new Point(tHbZ60M4Wc.Location.X, tHbZ60M4Wc.Location.Y - 27);
                        IfyZWVPvMr.Location = new Point(IfyZWVPvMr.Location.X, IfyZWVPvMr.Location.Y - 27);
                    }
                    lVJZG8j9V6.ButtonText = "Save Profile";
                    // Copies the text of the highlighted link label, found by its enter color. The
                    // first match wins.
                    foreach (Control item in Rl1paX2IEw.Controls)
                    {
                        if (item is LinkLabel)
                        {
                            if (((LinkLabel)item).LinkColor == AppData.LABEL_ENTER_COLOR)
                            {
                                NwMpthxHIE.Text = item.Text;
                                zcnZdNFDRn.Text = NwMpthxHIE.Text;
                                break;
                            }
                        }
                    }
                    A43pAtunXL.Text = "";
                    SRAZxepsJS.Text = "";
                    // A new profile starts with the last item of this list and the first of the
                    // other, plus the default lighting modes below.
                    p92p9inKsj.SelectedIndex = p92p9inKsj.Items.Count - 1;
                    Ti3pRpBnur.SelectedIndex = 0;
                    M0BZv9Qqdh.Checked = true;
                    CRDZNyaclq.Checked = false;
                    fEWZauFrAY.Checked = false;
                    ID6ZOtjY1q.Checked = false;
                    gGgZr9wrej.Checked = false;
                    p14ZHtNT53.Checked = true;
                    i4wpcPBBB5.Text = ArroundLedModeEnum.灯带单色常亮.ToString();
                    Pj6ZYP0VTo.Checked = true;
                    j7opekjo5r.Text = KeyLedModeEnum.全亮.ToString();
                    FkNZVx49LL.Checked = true;
                    A43pAtunXL.Focus();
                }
                else
                {
                    // A positive game index means an existing game. It shows the fixed-file
                    // controls and the overwrite button. Index 0 uses the editable lists instead.
                    if (oldGameIndex > 0)
                    {
                        oAtZn5kC1e.Visible = true;
                        rMdpXfhKRk.Visible = false;
                        G3iZfDWsbS.Visible = true;
                        zDLZuT830O.Visible = true;
                        p92p9inKsj.Visible = false;
                        Ti3pRpBnur.Visible = false;
                        // This is the reverse of the hide branch. The two controls move down 27
                        // pixels only when the row becomes visible. The +27 and -27 moves must
                        // stay paired, or the layout drifts.
                        if (!R5xZLEtYiT.Visible)
                        {
                            R5xZLEtYiT.Visible = true;
                            FVkZFKiKls.Visible = true;
                            tHbZ60M4Wc.Location = new Point(tHbZ60M4Wc.Location.X, tHbZ60M4Wc.Location.Y + 27);
                            IfyZWVPvMr.Location = new Point(IfyZWVPvMr.Location.X, IfyZWVPvMr.Location.Y + 27);
                        }
                        lVJZG8j9V6.ButtonText = "保存并覆盖原游戏文件";
                        yegZjTJd1G.Focus();
                    }
                    else
                    {
                        oAtZn5kC1e.Visible = true;
                        rMdpXfhKRk.Visible = false;
                        G3iZfDWsbS.Visible = false;
                        zDLZuT830O.Visible = false;
                        p92p9inKsj.Visible = true;
                        Ti3pRpBnur.Visible = true;
                        if (R5xZLEtYiT.Visible)
                        {
                            R5xZLEtYiT.Visible = false;
                            FVkZFKiKls.Visible = false;
                            tHbZ60M4Wc.Location = new Point(tHbZ60M4Wc.Location.X, tHbZ60M4Wc.Location.Y - 27);
                            IfyZWVPvMr.Location = new Point(IfyZWVPvMr.Location.X, IfyZWVPvMr.Location.Y - 27);
                        }
                        lVJZG8j9V6.ButtonText = "保存配置文件";
                        yegZjTJd1G.Focus();
                    }
                    // The profile is fetched from the server on the UI thread, so a wait cursor is
                    // shown. Every exit path below must restore the default cursor.
                    Cursor = Cursors.WaitCursor;
                    string p_Data = String.Format("&openid={0}&gind={1}&sind={2}",
                    AppData.LoginOpenID, imgGuideIndex, oldGameIndex);
                    JsonObject profileJO = CommonHelper.GetJsonData("GameConfigShow", p_Data);
                    // An empty reply or a non-200 icode leaves the page half-updated. The
                    // visibility changes above are not rolled back.
                    if (profileJO == null || profileJO.ToString() == "")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    if (profileJO["icode"].ToString() != "200")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    SRAZxepsJS.Text = profileJO["img_name"].ToString();
                    zcnZdNFDRn.Text = profileJO["name"].ToString();
                    // Places the name label just to the right of the image-name label, whose width
                    // depends on the text just set.
                    zcnZdNFDRn.Location = new Point(SRAZxepsJS.Location.X + SRAZxepsJS.Width, zcnZdNFDRn.Location.Y);

                    zDLZuT830O.Text = profileJO["game_file"].ToString() + "文件配置";
                    p92p9inKsj.Text = zDLZuT830O.Text;
                    G3iZfDWsbS.Text = profileJO["img_file"].ToString();
                    Ti3pRpBnur.Text = G3iZfDWsbS.Text;
                    if (profileJO["game_type"].ToString() == "0")
                        WuaZSHtnaT.Checked = true;
                    else if (profileJO["game_type"].ToString() == "1")
                        M0BZv9Qqdh.Checked = true;
                    // Clears all special flags first, because the reply lists only the ones that
                    // are set. For example, "0,3" checks the first and fourth boxes.
                    fEWZauFrAY.Checked = false;
                    ID6ZOtjY1q.Checked = false;
                    gGgZr9wrej.Checked = false;
                    CRDZNyaclq.Checked = false;
                    foreach (string item in profileJO["special"].ToString().Split(','))
                    {
                        if (item == "0") fEWZauFrAY.Checked = true;
                        if (item == "1") ID6ZOtjY1q.Checked = true;
                        if (item == "2") gGgZr9wrej.Checked = true;
                        if (item == "3") CRDZNyaclq.Checked = true;
                    }
                    // "200" selects the file-open option, "0" selects a key-lighting mode and "1"
                    // selects the other radio. Any other value leaves the earlier selection in
                    // place.
                    R5xZLEtYiT.Text = "Open【" + profileJO["open_file_type"] + "】";
                    R5xZLEtYiT.Tag = profileJO["open_file_type"].ToString();
                    if (profileJO["open_mode"].ToString() == "200")
                        R5xZLEtYiT.Checked = true;
                    else if (profileJO["open_mode"].ToString() == "0")
                    {
                        p14ZHtNT53.Checked = true;
                        // When the lighting mode named by the profile is not in the list, its file
                        // is downloaded and saved first. The item is added only after a successful
                        // write.
                        if (!i4wpcPBBB5.Items.Contains(profileJO["open_key_led"].ToString()))
                        {
                            p_Data = String.Format("&openid={0}&areg={1}&line={2}",
                                AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, profileJO["open_key_led"]);
                            JsonObject fileJO = CommonHelper.GetJsonData("KeyFileRead", p_Data);
                            if (fileJO != null && fileJO["icode"].ToString() == "200")
                            {
                                string keyLedPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                                if (!FileHelper.IsExistDirectory(keyLedPath))
                                    FileHelper.CreateDirectory(keyLedPath);
                                string filePath = keyLedPath + fileJO["name"] + ".txt";
                                // Skips the write, and leaves the name out of the list, when the
                                // server-supplied name would escape the key-lighting folder.
                                if (IsPathInFolder(keyLedPath, filePath))
                                {
                                    // Deletes any old copy, then writes the downloaded raw data in
                                    // its place.
                                    if (FileHelper.IsExistFile(filePath))
                                        File.Delete(filePath);
                                    File.WriteAllText(filePath, fileJO["rawdata"].ToString());
                                    i4wpcPBBB5.Items.Add(profileJO["open_key_led"]);
                                }
                            }
                        }
                        // Sets the text even when the download failed, so the box can show a name
                        // that has no local file.
                        i4wpcPBBB5.Text = profileJO["open_key_led"].ToString();
                    }
                    else if (profileJO["open_mode"].ToString() == "1")
                        GnMZgeNJkd.Checked = true;
                    // The caption uses the open file type, but the tag stores the close file type.
                    FVkZFKiKls.Text = "Open【" + profileJO["open_file_type"] + "】";
                    FVkZFKiKls.Tag = profileJO["close_file_type"].ToString();
                    if (profileJO["close_mode"].ToString() == "200")
                        FVkZFKiKls.Checked = true;
                    else if (profileJO["close_mode"].ToString() == "0")
                    {
                        Pj6ZYP0VTo.Checked = true;
                        if (!j7opekjo5r.Items.Contains(profileJO["close_key_led"].ToString()))
                        {
                            p_Data = String.Format("&openid={0}&areg={1}&line={2}",
                                AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, profileJO["close_key_led"]);
                            JsonObject fileJO = CommonHelper.GetJsonData("KeyFileRead", p_Data);
                            if (fileJO != null && fileJO["icode"].ToString() == "200")
                            {
                                string keyLedPath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                                if (!FileHelper.IsExistDirectory(keyLedPath))
                                    FileHelper.CreateDirectory(keyLedPath);
                                string filePath = keyLedPath + fileJO["name"] + ".txt";
                                if (IsPathInFolder(keyLedPath, filePath))
                                {
                                    if (FileHelper.IsExistFile(filePath))
                                        File.Delete(filePath);
                                    File.WriteAllText(filePath, fileJO["rawdata"].ToString());
                                    j7opekjo5r.Items.Add(profileJO["close_key_led"]);
                                }
                            }
                        }
                        j7opekjo5r.Text = profileJO["close_key_led"].ToString();
                    }
                    else if (profileJO["close_mode"].ToString() == "1")
                        PDYZ5HLhos.Checked = true;
                    if (profileJO["kb_light"].ToString() == "200")
                        FkNZVx49LL.Checked = true;
                    else if (profileJO["kb_light"].ToString() == "0")
                    {
                        j4qZ8htV3w.Checked = true;
                        // The keyboard-light mapping comes from the key-change service and folder,
                        // not the key-lighting ones used above.
                        if (!ukgp3mALY0.Items.Contains(profileJO["kb_key_led"].ToString()))
                        {
                            p_Data = String.Format("&openid={0}&areg={1}&line={2}",
                                AppData.LoginOpenID, AppData.KBConfigTab[AppData.CurKBIndex].name, profileJO["kb_key_led"]);
                            JsonObject fileJO = CommonHelper.GetJsonData("KMChangeFileRead", p_Data);
                            if (fileJO != null && fileJO["icode"].ToString() == "200")
                            {
                                string keyChangePath = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                                if (!FileHelper.IsExistDirectory(keyChangePath))
                                    FileHelper.CreateDirectory(keyChangePath);
                                string filePath = keyChangePath + fileJO["name"] + ".txt";
                                if (IsPathInFolder(keyChangePath, filePath))
                                {
                                    if (FileHelper.IsExistFile(filePath))
                                        File.Delete(filePath);
                                    File.WriteAllText(filePath, fileJO["rawdata"].ToString());
                                    ukgp3mALY0.Items.Add(profileJO["kb_key_led"]);
                                }
                            }
                        }
                        ukgp3mALY0.Text = profileJO["kb_key_led"].ToString();
                    }
                    else if (profileJO["kb_light"].ToString() == "1")
                        JpTZTB4GDT.Checked = true;
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exp)
            {
                Cursor = Cursors.Default;
                AppData.CustomMessageBox.ShowDialog("错误", exp.Message);
            }
        }

        /// <summary>
        /// Returns true only when filePath, once resolved, lies under folder. The file name comes
        /// from the server, so a name like "..\x" would otherwise resolve outside the target
        /// folder.
        /// </summary>
        private static bool IsPathInFolder(string folder, string filePath)
        {
            string fullFolder = Path.GetFullPath(folder);
            // Adds a trailing separator so that a folder "C:\a\b" does not count as a prefix of
            // "C:\a\bc\file.txt".
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullFolder += Path.DirectorySeparatorChar;
            // Compares ignoring case, since Windows paths are case-insensitive.
            return Path.GetFullPath(filePath).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}

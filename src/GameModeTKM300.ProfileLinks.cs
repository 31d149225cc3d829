/*
 * Handles a click on a link label in panel1 by marking it as the selected label and reloading
 * eight picture-box and label slots from a server response. It clears the slots, then posts the
 * login openid, the clicked label's Tag and the current keyboard config tab name through
 * HttpHelper.PostJson. Each returned array entry fills one slot: its caption, a picture-box Tag
 * built from two entry fields, and a logo chosen by ChangeGameIco. After filling, the first slot
 * still without an image may get the add_btn image, and picGuide_Click is then run for
 * PictureBox3. Clearing, filling and add-button placement all visit the slots in the same order:
 * PictureBox3, 4, 5, 6, 9, 8, 7, 10.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DSAPI;
using DeviceManage.Properties;
using System.Drawing.Drawing2D;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class GameModeTKM300 : FormBase
    {
        /// <summary>
        /// Expects sender to be a LinkLabel whose Tag holds the value sent as KeycapStatusAddr. A
        /// sender that is not a LinkLabel, or whose Text is null or empty, is ignored.
        /// </summary>
        void linkLabel_Click(object sender, EventArgs e)
        {
            LinkLabel linkLabel = sender as LinkLabel;
            if (linkLabel == null || string.IsNullOrEmpty(linkLabel.Text))
            {
                return;
            }
            // Without a Tag there is no KeycapStatusAddr to send, and without a non-empty
            // AppData.LoginOpenID no request is made. In both cases the slots keep their current
            // contents.
            if (linkLabel.Tag == null || string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                return;
            }
            // A label already showing LABEL_ENTER_COLOR is treated as the current selection, so
            // clicking it again does nothing and the request is not repeated.
            if (linkLabel.LinkColor == AppData.LABEL_ENTER_COLOR)
            {
                return;
            }

            linkLabel.LinkColor = AppData.LABEL_ENTER_COLOR;
            linkLabel.LinkBehavior = LinkBehavior.SystemDefault;

            // Only LinkLabels placed directly in panel1.Controls are reset to the normal colour
            // with no underline. After this loop the clicked label is the only one in panel1 drawn
            // as selected.
            foreach (Control ctrl in panel1.Controls)
            {
                if (ctrl is LinkLabel && ctrl != linkLabel)
                {
                    ((LinkLabel)ctrl).LinkColor = AppData.LABEL_NORMAL_COLOR;
                    ((LinkLabel)ctrl).LinkBehavior = LinkBehavior.NeverUnderline;
                }
            }


            // Every slot is emptied before the request. If the request returns early, the slots
            // stay blank rather than showing the previous label's data. A null Image is also the
            // marker the add-button search below uses to find a free slot.
            PictureBox3.Image = null;
            PictureBox3.Tag = null;
            label22.Text = null;
            PictureBox4.Image = null;
            PictureBox4.Tag = null;
            label28.Text = null;
            PictureBox5.Image = null;
            PictureBox5.Tag = null;
            label34.Text = null;
            PictureBox6.Image = null;
            PictureBox6.Tag = null;
            label40.Text = null;
            PictureBox9.Image = null;
            PictureBox9.Tag = null;
            label44.Text = null;
            PictureBox8.Image = null;
            PictureBox8.Tag = null;
            label47.Text = null;
            PictureBox7.Image = null;
            PictureBox7.Tag = null;
            label51.Text = null;
            PictureBox10.Image = null;
            PictureBox10.Tag = null;
            label53.Text = null;

            // The config tab name is read from AppData.KBConfigTab at AppData.CurKBIndex, so
            // CurKBIndex must be a valid index into that collection when a label is clicked.
            string param = string.Format("openid={0}&KeycapStatusAddr={1}&ConfigTabName={2}", AppData.LoginOpenID, linkLabel.Tag.ToString(), AppData.KBConfigTab[AppData.CurKBIndex].name);
            NetServ.Net.Json.JsonObject jVal = HttpHelper.PostJson(al9rU6YY6RWAFAx4MyG.c3fnwerdgr, param);
            // A null response, or one whose string equals al9rU6YY6RWAFAx4MyG.FTi9fZpberyNXnVeKhx,
            // ends the handler with all slots blank, and picGuide_Click is not called.
            if (jVal == null || jVal.ToString() == al9rU6YY6RWAFAx4MyG.FTi9fZpberyNXnVeKhx)
            {
                return;
            }

            // When the field named by nfOfTA43grmVWUeA5wg equals Hpjr0oZBLacSqjbq8K_, only the
            // first slot is set up, with an empty caption and the add button. picGuide_Click runs
            // for it, and the return skips the call at the end of the method, so the guide handler
            // runs once.
            if (jVal[al9rU6YY6RWAFAx4MyG.nfOfTA43grmVWUeA5wg].ToString() == al9rU6YY6RWAFAx4MyG.Hpjr0oZBLacSqjbq8K_)
            {
                label22.Text = "";
                PictureBox3.Image = DeviceManage.Properties.Resources.add_btn;
                PictureBox3.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;

                picGuide_Click(PictureBox3, null);
                return;
            }
            else
            {
                NetServ.Net.Json.JsonArray jData = (NetServ.Net.Json.JsonArray)jVal[al9rU6YY6RWAFAx4MyG.eyBF1YbxFV39QN4C4Cv];
                // The array gets the same null and sentinel check as the whole response. Failing
                // it leaves every slot blank and skips picGuide_Click.
                if (jData == null || jData.ToString() == al9rU6YY6RWAFAx4MyG.FTi9fZpberyNXnVeKhx)
                {
                    return;
                }

                if (jData.Count > 0)
                {
                    // Entry i goes to slot i, and only indices 0 to 7 have cases, so entries after
                    // the eighth are ignored. Example: three entries fill PictureBox3, 4 and 5,
                    // and leave PictureBox6, 9, 8, 7 and 10 with a null Image.
                    for (int i = 0; i < jData.Count; ++i)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    // The caption comes from the entry's hj5XIzzybiKeKBmnIo8
                                    // field. The Tag joins the EP6UqB7NgIKH1amoGSY and
                                    // itMuLxrm_N_4_cudjEr fields with ywxjeTKcuSaikwu6ock between
                                    // them, so the picture box carries both values. ChangeGameIco
                                    // always assigns an image, so a filled slot is never taken by
                                    // the add-button search.
                                    label22.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox3.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label22.Text, PictureBox3);
                                    break;
                                }
                            case 1:
                                {
                                    label28.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox4.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label28.Text, PictureBox4);
                                    break;
                                }
                            case 2:
                                {
                                    label34.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox5.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label34.Text, PictureBox5);
                                    break;
                                }
                            case 3:
                                {
                                    label40.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox6.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label40.Text, PictureBox6);
                                    break;
                                }
                            case 4:
                                {
                                    label44.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox9.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label44.Text, PictureBox9);
                                    break;
                                }
                            case 5:
                                {
                                    label47.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox8.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label47.Text, PictureBox8);
                                    break;
                                }
                            case 6:
                                {
                                    label51.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox7.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label51.Text, PictureBox7);
                                    break;
                                }
                            case 7:
                                {
                                    label53.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    PictureBox10.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(label53.Text, PictureBox10);
                                    break;
                                }
                        }
                    }

                    // Unless the clicked label's text equals zri2CMEGET1nRLkHxRF, exactly one add
                    // button goes into the first slot in display order whose Image is still null.
                    // Example: with three entries, PictureBox6 gets add_btn and the Tag
                    // pV3RuAB6dxDc1FqxnMx. With eight entries no slot is free and none is added.
                    // This block sits inside the Count check, so an empty array never gets an add
                    // button.
                    if (linkLabel.Text != al9rU6YY6RWAFAx4MyG.zri2CMEGET1nRLkHxRF)
                    {
                        if (PictureBox3.Image == null)
                        {
                            PictureBox3.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox3.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (PictureBox4.Image == null)
                        {
                            PictureBox4.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox4.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (PictureBox5.Image == null)
                        {
                            PictureBox5.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox5.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (PictureBox6.Image == null)
                        {
                            PictureBox6.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox6.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (PictureBox9.Image == null)
                        {
                            PictureBox9.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox9.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (PictureBox8.Image == null)
                        {
                            PictureBox8.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox8.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (PictureBox7.Image == null)
                        {
                            PictureBox7.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox7.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (PictureBox10.Image == null)
                        {
                            PictureBox10.Image = DeviceManage.Properties.Resources.add_btn;
                            PictureBox10.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                    }
                }
            }

            // On this path PictureBox3.Tag is non-null exactly when the array had at least one
            // entry, since slot 0 is then filled with a concatenated string. The first slot is
            // then passed to picGuide_Click as if clicked. With an empty array nothing is
            // selected.
            if (PictureBox3.Tag != null)
            {
                picGuide_Click(PictureBox3, null);
            }
        }



        /// <summary>
        /// Picks the logo for a slot from its caption. The caption is upper-cased with the current
        /// culture, then compared against twelve al9rU6YY6RWAFAx4MyG constants. A caption selects a
        /// specific logo only when its upper-cased form equals one of those constants exactly. The
        /// name must be non-null when this is called.
        /// </summary>
        void ChangeGameIco(string name, PictureBox pictureBox)
        {
            string upperName = name.ToUpper();
            switch (upperName)
            {
                case al9rU6YY6RWAFAx4MyG.y_xjIw5Au7rPpCaEvHozMa:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.LOL_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.kTrjCs5REFIQgR1j2ZXNlkoZr6O:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.DOTA_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.scPk_wpMXYMBdE2utjVEIA:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.SWXF_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.w0Dg2g79NlMsrOARdB0IRa:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.CSGO_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.B9q1Q4NkP0iwgE_69T9:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.DNF_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.lO_ScCqU8LsM9BxcF0t:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.LUSHI_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.S6WdmVoiEfUO68gHMgA2_qb:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.DOTA1_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.FRkjvnxin8a6_Bb_hbC:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.风暴_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.Z3ANjtBZ5osHeVAkJsI:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.CF_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.VtPvj1GxDXxt67WJJ_4YJwF:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.sc1_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.WVqm_qP4agyvIIBqUa2oJhi:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.星际争霸2_logo;
                        break;
                    }
                case al9rU6YY6RWAFAx4MyG.YYgJjkWM2GqnsRFhc1w:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.魔兽争霸_logo;
                        break;
                    }
                // Any other caption, including an empty one, gets GAME_logo. This keeps every slot
                // that ChangeGameIco touches with a non-null Image, which the add-button placement
                // in linkLabel_Click depends on.
                default:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.GAME_logo;
                        break;
                    }
            }
        }
    }
}

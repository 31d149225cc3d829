using System;
using System.Drawing;
using System.Windows.Forms;
using DSAPI;
using DeviceManage.Properties;
using ColorSlider;
using System.Drawing.Drawing2D;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class GameModeTKM300 : FormBase
    {
        /// <summary>
        /// Handles a click on a profile label: asks the server for the games bound to that label
        /// and the current keyboard tab, fills up to eight icon slots, places an add button in the
        /// first free slot and opens the first slot.
        /// </summary>
        void linkLabel_Click(object sender, EventArgs e)
        {
            LinkLabel linkLabel = sender as LinkLabel;
            if (linkLabel == null || string.IsNullOrEmpty(linkLabel.Text))
            {
                return;
            }
            // Without a Tag or a signed-in openid there is nothing to send, so the click is
            // ignored.
            if (linkLabel.Tag == null || string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                return;
            }
            // A label already in the entered color is the current selection, so clicking it again
            // does not repeat the server request.
            if (linkLabel.LinkColor == AppData.LABEL_ENTER_COLOR)
            {
                return;
            }

            // Marks this label as selected and resets every other LinkLabel in the container to
            // the normal look, so only one label shows as entered.
            linkLabel.LinkColor = AppData.LABEL_ENTER_COLOR;
            linkLabel.LinkBehavior = LinkBehavior.SystemDefault;

            foreach (Control ctrl in Rl1paX2IEw.Controls)
            {
                if (ctrl is LinkLabel && ctrl != linkLabel)
                {
                    ((LinkLabel)ctrl).LinkColor = AppData.LABEL_NORMAL_COLOR;
                    ((LinkLabel)ctrl).LinkBehavior = LinkBehavior.NeverUnderline;
                }
            }


            // Every slot's image, tag and name is cleared before the request, so an early return
            // below leaves all eight slots empty rather than showing the previous tab's games.
            yRLpkYs34P.Image = null;
            yRLpkYs34P.Tag = null;
            V6XpDrWAhc.Text = null;
            LxppwpUYk5.Image = null;
            LxppwpUYk5.Tag = null;
            n1Fpln2iaL.Text = null;
            OpFppkeOsA.Image = null;
            OpFppkeOsA.Tag = null;
            C3EpZhur7j.Text = null;
            gqxpKIGPcv.Image = null;
            gqxpKIGPcv.Tag = null;
            TkBpoZemUQ.Text = null;
            LnBpjuJ8OF.Image = null;
            LnBpjuJ8OF.Tag = null;
            aXxpGSZRDT.Text = null;
            XqupiFKZZl.Image = null;
            XqupiFKZZl.Tag = null;
            erhp4Q4P2o.Text = null;
            WibpdwLX94.Image = null;
            WibpdwLX94.Tag = null;
            fcTpnJXAt5.Text = null;
            laMpyxqKBB.Image = null;
            laMpyxqKBB.Tag = null;
            JYMpm1Ptuj.Text = null;

            // The request carries the signed-in openid, the clicked label's Tag and the name of
            // the currently selected keyboard config tab; a stale CurKBIndex here would query the
            // wrong tab.
            string param = string.Format("openid={0}&KeycapStatusAddr={1}&ConfigTabName={2}", AppData.LoginOpenID, linkLabel.Tag.ToString(), AppData.KBConfigTab[AppData.CurKBIndex].name);
            NetServ.Net.Json.JsonObject jVal = HttpHelper.PostJson(al9rU6YY6RWAFAx4MyG.c3fnwerdgr, param);
            // A null response, or one whose text equals this field, ends the handler with all
            // slots left cleared.
            if (jVal == null || jVal.ToString() == al9rU6YY6RWAFAx4MyG.FTi9fZpberyNXnVeKhx)
            {
                return;
            }

            if (jVal[al9rU6YY6RWAFAx4MyG.nfOfTA43grmVWUeA5wg].ToString() == al9rU6YY6RWAFAx4MyG.Hpjr0oZBLacSqjbq8K_)
            {
                V6XpDrWAhc.Text = "";
                yRLpkYs34P.Image = DeviceManage.Properties.Resources.add_btn;
                yRLpkYs34P.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;

                // With no bound games the first slot becomes the add button and is opened at once,
                // so the code after the if/else is not reached on this path.
                Device_Key_Addr_Click(yRLpkYs34P, null);
                return;
            }
            else
            {
                // The cast throws if the data field is present but is not a JSON array.
                NetServ.Net.Json.JsonArray jData = (NetServ.Net.Json.JsonArray)jVal[al9rU6YY6RWAFAx4MyG.eyBF1YbxFV39QN4C4Cv];
                if (jData == null || jData.ToString() == al9rU6YY6RWAFAx4MyG.FTi9fZpberyNXnVeKhx)
                {
                    return;
                }

                if (jData.Count > 0)
                {
                    // Only indexes 0 to 7 have a slot; entries past the eighth are read by the
                    // loop but match no case and are dropped.
                    for (int i = 0; i < jData.Count; ++i)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    V6XpDrWAhc.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    // Each slot's Tag joins two fields of the entry with a fixed
                                    // separator, and this combined string is what the slot click
                                    // handler receives.
                                    yRLpkYs34P.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    // The icon depends on the name just written to the label, so
                                    // the Text assignment has to come before this call.
                                    ChangeGameIco(V6XpDrWAhc.Text, yRLpkYs34P);
                                    break;
                                }
                            case 1:
                                {
                                    n1Fpln2iaL.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    LxppwpUYk5.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(n1Fpln2iaL.Text, LxppwpUYk5);
                                    break;
                                }
                            case 2:
                                {
                                    C3EpZhur7j.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    OpFppkeOsA.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(C3EpZhur7j.Text, OpFppkeOsA);
                                    break;
                                }
                            case 3:
                                {
                                    TkBpoZemUQ.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    gqxpKIGPcv.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(TkBpoZemUQ.Text, gqxpKIGPcv);
                                    break;
                                }
                            case 4:
                                {
                                    aXxpGSZRDT.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    LnBpjuJ8OF.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(aXxpGSZRDT.Text, LnBpjuJ8OF);
                                    break;
                                }
                            case 5:
                                {
                                    erhp4Q4P2o.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    XqupiFKZZl.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(erhp4Q4P2o.Text, XqupiFKZZl);
                                    break;
                                }
                            case 6:
                                {
                                    fcTpnJXAt5.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    WibpdwLX94.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(fcTpnJXAt5.Text, WibpdwLX94);
                                    break;
                                }
                            case 7:
                                {
                                    JYMpm1Ptuj.Text = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.hj5XIzzybiKeKBmnIo8].ToString();
                                    laMpyxqKBB.Tag = ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.EP6UqB7NgIKH1amoGSY].ToString() + al9rU6YY6RWAFAx4MyG.ywxjeTKcuSaikwu6ock + ((NetServ.Net.Json.JsonObject)jData[i])[al9rU6YY6RWAFAx4MyG.itMuLxrm_N_4_cudjEr].ToString();
                                    ChangeGameIco(JYMpm1Ptuj.Text, laMpyxqKBB);
                                    break;
                                }
                        }
                    }

                    // The add button goes only in the first slot left without an image after
                    // filling; with all eight slots used no add button is placed. Labels whose
                    // text equals this field never get an add button.
                    if (linkLabel.Text != al9rU6YY6RWAFAx4MyG.zri2CMEGET1nRLkHxRF)
                    {
                        if (yRLpkYs34P.Image == null)
                        {
                            yRLpkYs34P.Image = DeviceManage.Properties.Resources.add_btn;
                            yRLpkYs34P.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (LxppwpUYk5.Image == null)
                        {
                            LxppwpUYk5.Image = DeviceManage.Properties.Resources.add_btn;
                            LxppwpUYk5.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (OpFppkeOsA.Image == null)
                        {
                            OpFppkeOsA.Image = DeviceManage.Properties.Resources.add_btn;
                            OpFppkeOsA.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (gqxpKIGPcv.Image == null)
                        {
                            gqxpKIGPcv.Image = DeviceManage.Properties.Resources.add_btn;
                            gqxpKIGPcv.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (LnBpjuJ8OF.Image == null)
                        {
                            LnBpjuJ8OF.Image = DeviceManage.Properties.Resources.add_btn;
                            LnBpjuJ8OF.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (XqupiFKZZl.Image == null)
                        {
                            XqupiFKZZl.Image = DeviceManage.Properties.Resources.add_btn;
                            XqupiFKZZl.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (WibpdwLX94.Image == null)
                        {
                            WibpdwLX94.Image = DeviceManage.Properties.Resources.add_btn;
                            WibpdwLX94.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                        else if (laMpyxqKBB.Image == null)
                        {
                            laMpyxqKBB.Image = DeviceManage.Properties.Resources.add_btn;
                            laMpyxqKBB.Tag = al9rU6YY6RWAFAx4MyG.pV3RuAB6dxDc1FqxnMx;
                        }
                    }
                }
            }

            // The first slot is opened whenever it holds either a game entry or the add button; if
            // every earlier branch left its Tag null, nothing is opened.
            if (yRLpkYs34P.Tag != null)
            {
                Device_Key_Addr_Click(yRLpkYs34P, null);
            }
        }



        /// <summary>
        /// Sets the slot image from the game name, compared in upper case, so name case from the
        /// server does not matter; unknown names get the generic game icon.
        /// </summary>
        void ChangeGameIco(string name, PictureBox pictureBox)
        {
            // Throws if name is null; callers pass label text that was set from the response just
            // before the call.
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
                default:
                    {
                        pictureBox.Image = DeviceManage.Properties.Resources.GAME_logo;
                        break;
                    }
            }
        }
    }
}

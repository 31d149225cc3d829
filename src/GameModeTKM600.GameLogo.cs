/*
 * Picks the logo image for a game and shows it in a given picture box, as part of the
 * GameModeTKM600 form. The game name is uppercased and compared with a fixed set of names, each
 * tied to one image from the project resources; any other name gets a generic game logo.
 */
using System;
using System.Windows.Forms;
using DeviceManage.Properties;
using DSAPI;
using System.Drawing;
using NetServ.Net.Json;

namespace DeviceManage
{
    public partial class GameModeTKM600 : FormBase
    {
        /// <summary>
        /// The runtime is told not to inline this method, so it always runs as its own call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGameLogo(string gameName, System.Windows.Forms.PictureBox logoBox)
        {
            // Matching is case-insensitive only through this uppercasing: "csgo" becomes "CSGO"
            // and gets CSGO_logo. A null name throws here before any image is set.
            switch (gameName.ToUpper())
            {
                case "LOL":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.LOL_logo;
                    break;
                case "DOTA":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.DOTA_logo;
                    break;
                // Braces and CJK characters are not changed by ToUpper, so these labels must match
                // the input exactly.
                case "{方块}":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.SWXF_logo;
                    break;
                case "CSGO":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.CSGO_logo;
                    break;
                case "DNF":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.DNF_logo;
                    break;
                case "LUSHI":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.LUSHI_logo;
                    break;
                // Each case is a whole-string match, so "dota1" gets DOTA1_logo and never
                // DOTA_logo.
                case "DOTA1":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.DOTA1_logo;
                    break;
                case "{风暴}":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.风暴_logo;
                    break;
                case "CF":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.CF_logo;
                    break;
                case "SC1":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.sc1_logo;
                    break;
                case "星际争霸2":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.星际争霸2_logo;
                    break;
                case "魔兽争霸":
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.魔兽争霸_logo;
                    break;
                // Any name not listed above, including a misspelled one, falls back to GAME_logo,
                // so the box always receives some image.
                default:
                    logoBox.Image = (System.Drawing.Image)DeviceManage.Properties.Resources.GAME_logo;
                    break;
            }
        }
    }
}

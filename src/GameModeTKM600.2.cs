using CSharpWin;
using DeviceManage.Properties;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Imaging;
using NetServ.Net.Json;

namespace DeviceManage
{
	public partial class GameModeTKM600 : FormBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadKeyboardPresets()
		{
			// Any failure in the request or in reading the reply leaves the list with only the
			// three fixed entries and all four preset labels empty.
			try
			{
				// The four preset labels are reset first so presets from an earlier load do not
				// remain when the account now has fewer.
				this.i51nUL9K8F.Text = "";
				this.i51nUL9K8F.Tag = null;
				this.mlWnwAlbP4.Text = "";
				this.mlWnwAlbP4.Tag = null;
				this.Gonnlp3l9s.Text = "";
				this.Gonnlp3l9s.Tag = null;
				this.iyPnEVaRiO.Text = "";
				this.iyPnEVaRiO.Tag = null;
				this.FVlnX0RUUR.Items.Clear();
				// These three fixed entries always come first, so saved presets start at list
				// index 3.
				this.FVlnX0RUUR.Items.Add("全键自定义");
				this.FVlnX0RUUR.Items.Add("桌面自定义");
				this.FVlnX0RUUR.Items.Add("游戏自定义");
				string formDat = string.Format("openid={0}", AppData.LoginOpenID);
				JsonObject jsonObject = HttpUtil.WebDataPost3Try("/v3/setting/keyboard/preset", formDat);
				if (jsonObject != null && jsonObject["d"] != null && jsonObject["d"].ToString() != Strings.ZutZEnrh0A95zfGkHlc(7560))
				{
					JsonArray jsonArray = (JsonArray)jsonObject["d"];
					for (int i = 0; i < jsonArray.Count; i++)
					{
						// Only the first four presets get a label and a list entry; later ones are
						// dropped. Each label's Tag keeps the preset id p that the click handler
						// sends.
						switch (i)
						{
						case 0:
							this.i51nUL9K8F.Text = jsonArray[i]["n"].ToString();
							this.i51nUL9K8F.Tag = jsonArray[i]["p"].ToString();
							this.FVlnX0RUUR.Items.Add(this.i51nUL9K8F.Text);
							break;
						case 1:
							this.mlWnwAlbP4.Text = jsonArray[i]["n"].ToString();
							this.mlWnwAlbP4.Tag = jsonArray[i]["p"].ToString();
							this.FVlnX0RUUR.Items.Add(this.mlWnwAlbP4.Text);
							break;
						case 2:
							this.Gonnlp3l9s.Text = jsonArray[i]["n"].ToString();
							this.Gonnlp3l9s.Tag = jsonArray[i]["p"].ToString();
							this.FVlnX0RUUR.Items.Add(this.Gonnlp3l9s.Text);
							break;
						case 3:
							this.iyPnEVaRiO.Text = jsonArray[i]["n"].ToString();
							this.iyPnEVaRiO.Tag = jsonArray[i]["p"].ToString();
							this.FVlnX0RUUR.Items.Add(this.iyPnEVaRiO.Text);
							break;
						}
					}
				}
			}
			catch
			{
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PictureBox_MouseEnter(object b, EventArgs e)
		{
			// Only slots showing an image get the hand cursor; empty slots keep the default one.
			if (((PictureBox)b).Image != null)
			{
				base.Cursor = Cursors.Hand;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PictureBox_MouseLeave(object b, EventArgs e)
		{
			base.Cursor = Cursors.Default;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PresetLinkLabel_Click(object b, EventArgs e)
		{
			LinkLabel linkLabel = b as LinkLabel;
			if (linkLabel == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(linkLabel.Text) || linkLabel.Tag == null || string.IsNullOrEmpty(AppData.LoginOpenID))
			{
				return;
			}
			// LinkColor doubles as the selected marker, so clicking the preset that is already
			// selected returns here and sends no second request.
			if (linkLabel.LinkColor == AppData.LABEL_ENTER_COLOR)
			{
				return;
			}
			linkLabel.LinkColor = AppData.LABEL_ENTER_COLOR;
			linkLabel.LinkBehavior = LinkBehavior.SystemDefault;
			foreach (Control control in this.NDunSXy84n.Controls)
			{
				if (control is LinkLabel && control != linkLabel)
				{
					((LinkLabel)control).LinkColor = AppData.LABEL_NORMAL_COLOR;
					((LinkLabel)control).LinkBehavior = LinkBehavior.NeverUnderline;
				}
			}
			// All eight slots are cleared before the request, so entries from the previously
			// selected preset never stay visible if the request fails or returns fewer entries.
			this.lFYnRaxRwO.Image = null;
			this.lFYnRaxRwO.Tag = null;
			this.KAun32Ulxk.Text = null;
			this.KmXno56PZI.Image = null;
			this.KmXno56PZI.Tag = null;
			this.KiHnMoc2l0.Text = null;
			this.AWmnmDrtSi.Image = null;
			this.AWmnmDrtSi.Tag = null;
			this.MV9n2BpBua.Text = null;
			this.RPqnGs8fEj.Image = null;
			this.RPqnGs8fEj.Tag = null;
			this.lpJnBQN7l2.Text = null;
			this.q46n4VYarp.Image = null;
			this.q46n4VYarp.Tag = null;
			this.HX5nxtC6iN.Text = null;
			this.H10nn68qOb.Image = null;
			this.H10nn68qOb.Tag = null;
			this.rL5n0IUWUQ.Text = null;
			this.kPCnZb0OmD.Image = null;
			this.kPCnZb0OmD.Tag = null;
			this.p1Qn1fXEWn.Text = null;
			this.eqPnkiUjTM.Image = null;
			this.eqPnkiUjTM.Tag = null;
			this.vyUncfEf2P.Text = null;
			// The preset id comes from the label's Tag set in LoadKeyboardPresets; v carries the
			// name of the keyboard at CurKBIndex, so the same preset can return different hotkeys
			// per keyboard.
			string formDat = string.Format("openid={0}&n={1}&v={2}", AppData.LoginOpenID, linkLabel.Tag.ToString(), AppData.KBConfigTab[AppData.CurKBIndex].name);
			JsonObject jsonObject = HttpUtil.WebDataPost3Try("/v3/setting/keyboard/hotkeyv2", formDat);
			if (jsonObject == null)
			{
				return;
			}
			if (jsonObject.ToString() == Strings.ZutZEnrh0A95zfGkHlc(7560))
			{
				return;
			}
			// For this result code the preset has no entries, so only the first slot gets the add
			// button and it is opened straight away.
			if (jsonObject["r"].ToString() == Strings.ZutZEnrh0A95zfGkHlc(20820))
			{
				this.KAun32Ulxk.Text = "";
				this.lFYnRaxRwO.Image = Resources.add_btn;
				this.lFYnRaxRwO.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				this.AqQpgElTZI(this.lFYnRaxRwO, null);
				return;
			}
			JsonArray jsonArray = (JsonArray)jsonObject["d"];
			if (jsonArray == null)
			{
				return;
			}
			if (jsonArray.ToString() == Strings.ZutZEnrh0A95zfGkHlc(7560))
			{
				return;
			}
			if (jsonArray.Count <= 0)
			{
				return;
			}
			// Only the first eight entries have slots; any further entries are ignored.
			for (int i = 0; i < jsonArray.Count; i++)
			{
				switch (i)
				{
				case 0:
					this.KAun32Ulxk.Text = jsonArray[i]["n"].ToString();
					// Each slot Tag holds c and v joined by a separator, for example c "A" and v
					// "B" become "A" + separator + "B".
					this.lFYnRaxRwO.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.KAun32Ulxk.Text, this.lFYnRaxRwO);
					break;
				case 1:
					this.KiHnMoc2l0.Text = jsonArray[i]["n"].ToString();
					this.KmXno56PZI.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.KiHnMoc2l0.Text, this.KmXno56PZI);
					break;
				case 2:
					this.MV9n2BpBua.Text = jsonArray[i]["n"].ToString();
					this.AWmnmDrtSi.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.MV9n2BpBua.Text, this.AWmnmDrtSi);
					break;
				case 3:
					this.lpJnBQN7l2.Text = jsonArray[i]["n"].ToString();
					this.RPqnGs8fEj.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.lpJnBQN7l2.Text, this.RPqnGs8fEj);
					break;
				case 4:
					this.HX5nxtC6iN.Text = jsonArray[i]["n"].ToString();
					this.q46n4VYarp.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.HX5nxtC6iN.Text, this.q46n4VYarp);
					break;
				case 5:
					this.rL5n0IUWUQ.Text = jsonArray[i]["n"].ToString();
					this.H10nn68qOb.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.rL5n0IUWUQ.Text, this.H10nn68qOb);
					break;
				case 6:
					this.p1Qn1fXEWn.Text = jsonArray[i]["n"].ToString();
					this.kPCnZb0OmD.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.p1Qn1fXEWn.Text, this.kPCnZb0OmD);
					break;
				case 7:
					this.vyUncfEf2P.Text = jsonArray[i]["n"].ToString();
					this.eqPnkiUjTM.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.YBNp65fsyu(this.vyUncfEf2P.Text, this.eqPnkiUjTM);
					break;
				}
			}
			// The add button goes into the first slot whose image is still empty after the entries
			// are filled, and is skipped for the preset whose label text matches this value. When
			// all eight slots have images, no add button is placed.
			if (linkLabel.Text != Strings.ZutZEnrh0A95zfGkHlc(20946))
			{
				if (this.lFYnRaxRwO.Image == null)
				{
					this.lFYnRaxRwO.Image = Resources.add_btn;
					this.lFYnRaxRwO.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.KmXno56PZI.Image == null)
				{
					this.KmXno56PZI.Image = Resources.add_btn;
					this.KmXno56PZI.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.AWmnmDrtSi.Image == null)
				{
					this.AWmnmDrtSi.Image = Resources.add_btn;
					this.AWmnmDrtSi.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.RPqnGs8fEj.Image == null)
				{
					this.RPqnGs8fEj.Image = Resources.add_btn;
					this.RPqnGs8fEj.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.q46n4VYarp.Image == null)
				{
					this.q46n4VYarp.Image = Resources.add_btn;
					this.q46n4VYarp.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.H10nn68qOb.Image == null)
				{
					this.H10nn68qOb.Image = Resources.add_btn;
					this.H10nn68qOb.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.kPCnZb0OmD.Image == null)
				{
					this.kPCnZb0OmD.Image = Resources.add_btn;
					this.kPCnZb0OmD.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.eqPnkiUjTM.Image == null)
				{
					this.eqPnkiUjTM.Image = Resources.add_btn;
					this.eqPnkiUjTM.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
			}
			// The first slot is opened whenever it holds either an entry or the add button; it
			// stays unopened when no entries came back and no add button was placed.
			if (this.lFYnRaxRwO.Tag != null)
			{
				this.AqQpgElTZI(this.lFYnRaxRwO, null);
			}
		}
	}
}

/*
 * Fills the form's keyboard-preset area from server data. LoadKeyboardPresets posts the login
 * openid and shows up to four presets in linkLabel1–linkLabel4. Each preset's name becomes a
 * label's text and is added to comboBoxEx1 after three fixed entries, and its "p" value goes into
 * the label's Tag. PresetLinkLabel_Click later sends that Tag to request the preset's hotkey list
 * for the current keyboard config. It fills up to eight slot picture/label pairs and then passes
 * slot 1 to t5_Click. The click handler returns early while a label's text or Tag is empty, so
 * LoadKeyboardPresets must have filled them first.
 */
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
		/// <summary>
		/// All four labels are blanked before the request, so stale presets never survive a failed
		/// call. Any exception is swallowed, which leaves the combo box with only its three fixed
		/// entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadKeyboardPresets()
		{
			try
			{
				this.linkLabel1.Text = "";
				this.linkLabel1.Tag = null;
				this.linkLabel2.Text = "";
				this.linkLabel2.Tag = null;
				this.linkLabel3.Text = "";
				this.linkLabel3.Tag = null;
				this.linkLabel4.Text = "";
				this.linkLabel4.Tag = null;
				this.comboBoxEx1.Items.Clear();
				this.comboBoxEx1.Items.Add("全键自定义");
				this.comboBoxEx1.Items.Add("桌面自定义");
				this.comboBoxEx1.Items.Add("游戏自定义");
				string formDat = string.Format("openid={0}", AppData.LoginOpenID);
				JsonObject jsonObject = HttpUtil.WebDataPost3Try("/v3/setting/keyboard/preset", formDat);
				// If "d" is missing, or its text equals the string from
				// Strings.ZutZEnrh0A95zfGkHlc(7560), no presets are added.
				if (jsonObject != null && jsonObject["d"] != null && jsonObject["d"].ToString() != Strings.ZutZEnrh0A95zfGkHlc(7560))
				{
					JsonArray jsonArray = (JsonArray)jsonObject["d"];
					// Entry i fills linkLabel(i+1). The switch has no default, so entries past
					// index 3 are dropped. For example, six presets show four labels, and the
					// combo box holds 3 + 4 = 7 items.
					for (int i = 0; i < jsonArray.Count; i++)
					{
						switch (i)
						{
						case 0:
							this.linkLabel1.Text = jsonArray[i]["n"].ToString();
							this.linkLabel1.Tag = jsonArray[i]["p"].ToString();
							this.comboBoxEx1.Items.Add(this.linkLabel1.Text);
							break;
						case 1:
							this.linkLabel2.Text = jsonArray[i]["n"].ToString();
							this.linkLabel2.Tag = jsonArray[i]["p"].ToString();
							this.comboBoxEx1.Items.Add(this.linkLabel2.Text);
							break;
						case 2:
							this.linkLabel3.Text = jsonArray[i]["n"].ToString();
							this.linkLabel3.Tag = jsonArray[i]["p"].ToString();
							this.comboBoxEx1.Items.Add(this.linkLabel3.Text);
							break;
						case 3:
							this.linkLabel4.Text = jsonArray[i]["n"].ToString();
							this.linkLabel4.Tag = jsonArray[i]["p"].ToString();
							this.comboBoxEx1.Items.Add(this.linkLabel4.Text);
							break;
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// The cast assumes the sender is a PictureBox. The hand cursor appears only over a picture
		/// that has an image, so blank slots keep the default cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PictureBox_MouseEnter(object b, EventArgs e)
		{
			if (((PictureBox)b).Image != null)
			{
				base.Cursor = Cursors.Hand;
			}
		}
		/// <summary>
		/// Resets the cursor whether or not the picture had an image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PictureBox_MouseLeave(object b, EventArgs e)
		{
			base.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Ignores senders that are not LinkLabels, labels with no loaded preset, and calls made
		/// while no openid is logged in.
		/// </summary>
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
			// LABEL_ENTER_COLOR marks the selected preset, so clicking it again does nothing. This
			// depends on the loop below setting every other LinkLabel in panel1 back to
			// LABEL_NORMAL_COLOR.
			if (linkLabel.LinkColor == AppData.LABEL_ENTER_COLOR)
			{
				return;
			}
			linkLabel.LinkColor = AppData.LABEL_ENTER_COLOR;
			linkLabel.LinkBehavior = LinkBehavior.SystemDefault;
			foreach (Control control in this.panel1.Controls)
			{
				if (control is LinkLabel && control != linkLabel)
				{
					((LinkLabel)control).LinkColor = AppData.LABEL_NORMAL_COLOR;
					((LinkLabel)control).LinkBehavior = LinkBehavior.NeverUnderline;
				}
			}
			// All eight slots are cleared before the request. A null, empty or failed response
			// therefore leaves them blank.
			this.slotPicture1.Image = null;
			this.slotPicture1.Tag = null;
			this.slotLabel1.Text = null;
			this.slotPicture2.Image = null;
			this.slotPicture2.Tag = null;
			this.slotLabel2.Text = null;
			this.slotPicture3.Image = null;
			this.slotPicture3.Tag = null;
			this.slotLabel3.Text = null;
			this.slotPicture4.Image = null;
			this.slotPicture4.Tag = null;
			this.slotLabel4.Text = null;
			this.slotPicture5.Image = null;
			this.slotPicture5.Tag = null;
			this.slotLabel5.Text = null;
			this.slotPicture6.Image = null;
			this.slotPicture6.Tag = null;
			this.slotLabel6.Text = null;
			this.slotPicture7.Image = null;
			this.slotPicture7.Tag = null;
			this.slotLabel7.Text = null;
			this.slotPicture8.Image = null;
			this.slotPicture8.Tag = null;
			this.slotLabel8.Text = null;
			// CurKBIndex must be a valid index into KBConfigTab. This method has no try/catch, so
			// exceptions from the request or from indexing reach the caller.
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
			// When "r" equals the string for 20820, the list is skipped. Slot 1 becomes an add
			// button tagged with the string for 20830 and is handed to t5_Click.
			if (jsonObject["r"].ToString() == Strings.ZutZEnrh0A95zfGkHlc(20820))
			{
				this.slotLabel1.Text = "";
				this.slotPicture1.Image = Resources.add_btn;
				this.slotPicture1.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				this.t5_Click(this.slotPicture1, null);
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
			// Item i fills slot i+1, and items past the eighth are ignored. Each Tag joins the
			// item's "c" and "v" values with the string for 20918. SetGameLogo then receives the
			// slot's name and picture.
			for (int i = 0; i < jsonArray.Count; i++)
			{
				switch (i)
				{
				case 0:
					this.slotLabel1.Text = jsonArray[i]["n"].ToString();
					this.slotPicture1.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel1.Text, this.slotPicture1);
					break;
				case 1:
					this.slotLabel2.Text = jsonArray[i]["n"].ToString();
					this.slotPicture2.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel2.Text, this.slotPicture2);
					break;
				case 2:
					this.slotLabel3.Text = jsonArray[i]["n"].ToString();
					this.slotPicture3.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel3.Text, this.slotPicture3);
					break;
				case 3:
					this.slotLabel4.Text = jsonArray[i]["n"].ToString();
					this.slotPicture4.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel4.Text, this.slotPicture4);
					break;
				case 4:
					this.slotLabel5.Text = jsonArray[i]["n"].ToString();
					this.slotPicture5.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel5.Text, this.slotPicture5);
					break;
				case 5:
					this.slotLabel6.Text = jsonArray[i]["n"].ToString();
					this.slotPicture6.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel6.Text, this.slotPicture6);
					break;
				case 6:
					this.slotLabel7.Text = jsonArray[i]["n"].ToString();
					this.slotPicture7.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel7.Text, this.slotPicture7);
					break;
				case 7:
					this.slotLabel8.Text = jsonArray[i]["n"].ToString();
					this.slotPicture8.Tag = jsonArray[i]["c"].ToString() + Strings.ZutZEnrh0A95zfGkHlc(20918) + jsonArray[i]["v"].ToString();
					this.SetGameLogo(this.slotLabel8.Text, this.slotPicture8);
					break;
				}
			}
			// Unless the clicked preset's text equals the string for 20946, the first slot whose
			// Image is still null gets the add button. For example, if slots 1–3 gained images in
			// the loop, slot 4 becomes the add button. If all eight have images, none is added.
			if (linkLabel.Text != Strings.ZutZEnrh0A95zfGkHlc(20946))
			{
				if (this.slotPicture1.Image == null)
				{
					this.slotPicture1.Image = Resources.add_btn;
					this.slotPicture1.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.slotPicture2.Image == null)
				{
					this.slotPicture2.Image = Resources.add_btn;
					this.slotPicture2.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.slotPicture3.Image == null)
				{
					this.slotPicture3.Image = Resources.add_btn;
					this.slotPicture3.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.slotPicture4.Image == null)
				{
					this.slotPicture4.Image = Resources.add_btn;
					this.slotPicture4.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.slotPicture5.Image == null)
				{
					this.slotPicture5.Image = Resources.add_btn;
					this.slotPicture5.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.slotPicture6.Image == null)
				{
					this.slotPicture6.Image = Resources.add_btn;
					this.slotPicture6.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.slotPicture7.Image == null)
				{
					this.slotPicture7.Image = Resources.add_btn;
					this.slotPicture7.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
				else if (this.slotPicture8.Image == null)
				{
					this.slotPicture8.Image = Resources.add_btn;
					this.slotPicture8.Tag = Strings.ZutZEnrh0A95zfGkHlc(20830);
				}
			}
			// Slot 1's Tag is set here either by the first list item or by the add-button branch.
			// Slot 1 is then handed to t5_Click so it starts out active.
			if (this.slotPicture1.Tag != null)
			{
				this.t5_Click(this.slotPicture1, null);
			}
		}
	}
}

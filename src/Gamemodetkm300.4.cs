using NetServ.Net.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManage
{
	public partial class GameModeTKM300 : FormBase
	{
		/// <summary>
		/// Validates the form and posts it; returns the service's number, or 0 on any failed check,
		/// empty response or non-success code, so 0 never means a successful result.
		/// </summary>
		private int imagecount()
		{
			PictureBox pictureBox = this.xq3ZDaUYxr[this.eaAZ26YGRw].ImageBox();
			// No selected image tag or no logged-in user returns 0 without showing a message,
			// unlike the checks below.
			if (pictureBox == null || pictureBox.Tag == null || string.IsNullOrEmpty(AppData.LoginOpenID))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(this.SRAZxepsJS.Text.Trim()))
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 22928.DecryptString());
				return 0;
			}
			if (!Common.IsInt(this.SRAZxepsJS.Text.Trim()))
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 22952.DecryptString());
				return 0;
			}
			if (this.NwMpthxHIE.Visible && string.IsNullOrEmpty(this.NwMpthxHIE.Text.Trim()))
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 22980.DecryptString());
				return 0;
			}
			if (this.p92p9inKsj.SelectedIndex < 0)
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23000.DecryptString());
				return 0;
			}
			if (this.Ti3pRpBnur.SelectedIndex < 0)
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23018.DecryptString());
				return 0;
			}
			// When ogDpJDC3TG holds text, the value in zcnZdNFDRn must match the text of a
			// LinkLabel inside Rl1paX2IEw, or the request is refused.
			if (this.ogDpJDC3TG.Text.Length > 0)
			{
				bool flag = false;
				foreach (Control control in this.Rl1paX2IEw.Controls)
				{
					if (control is LinkLabel && control.Text == this.zcnZdNFDRn.Text.Trim())
					{
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23038.DecryptString());
					return 0;
				}
			}
			// The tag is read as "first,second"; a missing part, or a part equal to one of the
			// excluded strings, leaves that number at 0.
			string[] array = pictureBox.Tag.ToString().Split(new char[]
			{
				','
			});
			int num = 0;
			if (array.Length >= 1 && array[0] != 7560.DecryptString() && array[0] != 20830.DecryptString())
			{
				num = Common.ToInt(array[0]);
			}
			int num2 = 0;
			if (array.Length >= 2 && array[1] != 7560.DecryptString())
			{
				num2 = Common.ToInt(array[1]);
			}
			string text = 5014.DecryptString();
			if (this.M0BZv9Qqdh.Checked)
			{
				text = 10904.DecryptString();
			}
			string str = "";
			if (this.fEWZauFrAY.Checked)
			{
				str += 23086.DecryptString();
			}
			if (this.ID6ZOtjY1q.Checked)
			{
				str += 23094.DecryptString();
			}
			if (this.gGgZr9wrej.Checked)
			{
				str += 23102.DecryptString();
			}
			if (this.CRDZNyaclq.Checked)
			{
				str += 23110.DecryptString();
			}
			// Each appended fragment may end with a comma, so the trailing one is trimmed; with no
			// box checked str stays empty and is left out of the request.
			str = str.TrimEnd(new char[]
			{
				','
			});
			string text2 = "";
			string text3 = "";
			string text4 = "";
			// Only the first checked option of each group is used, so at most one branch sets
			// text2 and text3.
			if (this.R5xZLEtYiT.Checked)
			{
				text2 = 4164.DecryptString();
				text3 = this.R5xZLEtYiT.Text.Replace(21556.DecryptString(), "");
				// Strips the removed prefix's closing parenthesis, so a label of the form
				// "prefix(value)" leaves only the value.
				text3 = text3.TrimEnd(new char[]
				{
					')'
				});
				text4 = ((this.R5xZLEtYiT.Tag == null) ? "" : this.R5xZLEtYiT.Tag.ToString());
			}
			else if (this.p14ZHtNT53.Checked)
			{
				text2 = 5014.DecryptString();
				text3 = this.i4wpcPBBB5.Text;
				if (string.IsNullOrEmpty(text3))
				{
					AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23118.DecryptString());
					return 0;
				}
			}
			else if (this.GnMZgeNJkd.Checked)
			{
				text2 = 10904.DecryptString();
			}
			string text5 = "";
			string text6 = "";
			string text7 = "";
			if (this.FVkZFKiKls.Checked)
			{
				text5 = 4164.DecryptString();
				text6 = this.FVkZFKiKls.Text.Replace(21556.DecryptString(), "");
				text6 = text6.TrimEnd(new char[]
				{
					')'
				});
				text7 = ((this.FVkZFKiKls.Tag == null) ? "" : this.FVkZFKiKls.Tag.ToString());
			}
			else if (this.Pj6ZYP0VTo.Checked)
			{
				text5 = 5014.DecryptString();
				text6 = this.j7opekjo5r.Text;
				if (string.IsNullOrEmpty(text6))
				{
					AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23138.DecryptString());
					return 0;
				}
			}
			else if (this.PDYZ5HLhos.Checked)
			{
				text5 = 10904.DecryptString();
			}
			string text8 = "";
			string text9 = "";
			if (this.FkNZVx49LL.Checked)
			{
				text8 = 4164.DecryptString();
			}
			else if (this.j4qZ8htV3w.Checked)
			{
				text8 = 5014.DecryptString();
				text9 = this.ukgp3mALY0.Text;
				if (string.IsNullOrEmpty(text9))
				{
					AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23160.DecryptString());
					return 0;
				}
			}
			else if (this.JpTZTB4GDT.Checked)
			{
				text8 = 10904.DecryptString();
			}
			// The fixed fields are placed by position in the format string, so the order of these
			// eleven arguments must match it.
			string text10 = string.Format(23180.DecryptString(), new object[]
			{
				AppData.LoginOpenID,
				AppData.KBConfigTab[AppData.CurKBIndex].name,
				num,
				num2,
				this.SRAZxepsJS.Text,
				this.zDLZuT830O.Text.ToUpper().Replace(21470.DecryptString(), ""),
				this.G3iZfDWsbS.Text,
				text,
				text2,
				text5,
				text8
			});
			// Optional fields are appended only when non-empty, so blank values are never sent.
			if (!string.IsNullOrEmpty(this.zcnZdNFDRn.Text.Trim()))
			{
				text10 = text10 + 23604.DecryptString() + this.zcnZdNFDRn.Text.Trim();
			}
			if (!string.IsNullOrEmpty(str))
			{
				text10 = text10 + 23640.DecryptString() + str;
			}
			if (!string.IsNullOrEmpty(text3))
			{
				text10 = text10 + 23666.DecryptString() + text3;
			}
			if (!string.IsNullOrEmpty(text4))
			{
				text10 = text10 + 23704.DecryptString() + text4;
			}
			if (!string.IsNullOrEmpty(text6))
			{
				text10 = text10 + 23748.DecryptString() + text6;
			}
			if (!string.IsNullOrEmpty(text7))
			{
				text10 = text10 + 23790.DecryptString() + text7;
			}
			if (!string.IsNullOrEmpty(text9))
			{
				text10 = text10 + 23838.DecryptString() + text9;
			}
			JsonObject jsonObject = Common.HttpPost(23896.DecryptString(), text10);
			if (jsonObject == null || jsonObject.ToString() == 7560.DecryptString())
			{
				return 0;
			}
			// A status other than the success value shows the service's own message from the
			// response and returns 0.
			if (((Dictionary<string, IJsonType>)jsonObject)[4146.DecryptString()].ToString() != 4164.DecryptString())
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), ((Dictionary<string, IJsonType>)jsonObject)[4170.DecryptString()].ToString());
				return 0;
			}
			return Common.ToInt(((Dictionary<string, IJsonType>)jsonObject)[20556.DecryptString()]);
		}

		private void comboBoxEx2_DropDown(object sender, EventArgs e)
		{
		}

		private bool Ping(string pingUrl)
		{
			return false;
		}

		private bool Ping2(string pingUrl)
		{
			return false;
		}

		private void RBMode4_CheckedChanged(object sender, EventArgs e)
		{
			this.zDLZuT830O.Text = this.p92p9inKsj.Text;
		}

		private void RBModeS_CheckedChanged(object sender, EventArgs e)
		{
			this.G3iZfDWsbS.Text = this.Ti3pRpBnur.Text;
		}
	}
}

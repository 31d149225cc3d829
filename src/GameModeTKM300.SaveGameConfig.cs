/*
 * Sends the current slot's settings to a server and returns a number from its reply. imagecount
 * checks the form in a fixed order, and on the first failure it shows a message box and returns 0.
 * Otherwise it reads two integers from the slot image's Tag and builds a formatted request from
 * the login ID, the current keyboard config name and the form's choices. Optional fields are
 * appended, the request is posted with Common.HttpPost, and a number is read from the JSON reply.
 * The two CheckedChanged handlers copy combo box text into label4 and label5, which imagecount
 * then sends.
 */
using NetServ.Net.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManage
{
	public partial class GameModeTKM300 : FormBase
	{
		private int imagecount()
		{
			PictureBox pictureBox = this.colorList[this._curSlotIndex].ImageBox();
			// These early exits return 0 without any message, unlike the checks that follow, so a
			// missing image Tag or login fails silently.
			if (pictureBox == null || pictureBox.Tag == null || string.IsNullOrEmpty(AppData.LoginOpenID))
			{
				return 0;
			}
			// Only the first failing check shows a message, because each one returns at once;
			// label3 is required only while it is visible.
			if (string.IsNullOrEmpty(this.label1.Text.Trim()))
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 22928.DecryptString());
				return 0;
			}
			if (!Common.IsInt(this.label1.Text.Trim()))
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 22952.DecryptString());
				return 0;
			}
			if (this.label3.Visible && string.IsNullOrEmpty(this.label3.Text.Trim()))
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 22980.DecryptString());
				return 0;
			}
			if (this.comboBoxEx1.SelectedIndex < 0)
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23000.DecryptString());
				return 0;
			}
			if (this.comboBoxEx2.SelectedIndex < 0)
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23018.DecryptString());
				return 0;
			}
			// When label6 holds text, the value in label2 must match the text of a
			// LinkLabel inside panel1, or the request is refused.
			if (this.label6.Text.Length > 0)
			{
				bool flag = false;
				foreach (Control control in this.panel1.Controls)
				{
					if (control is LinkLabel && control.Text == this.label2.Text.Trim())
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
			// The Tag is split on commas, and the first two parts become num and num2, each
			// through Common.ToInt. For a Tag of "3,7" the parts are "3" and "7". A one-part Tag
			// leaves num2 at 0, and a part equal to a listed sentinel string also stays 0.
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
			if (this.radCustom.Checked)
			{
				text = 10904.DecryptString();
			}
			string str = "";
			// Each checked box appends its own piece, and the joined string is empty when no box
			// is checked.
			if (this.checkBoxEx1.Checked)
			{
				str += 23086.DecryptString();
			}
			if (this.checkBoxEx2.Checked)
			{
				str += 23094.DecryptString();
			}
			if (this.checkBoxEx3.Checked)
			{
				str += 23102.DecryptString();
			}
			if (this.checkBoxEx4.Checked)
			{
				str += 23110.DecryptString();
			}
			// TrimEnd strips every trailing comma from the joined pieces.
			str = str.TrimEnd(new char[]
			{
				','
			});
			string text2 = "";
			string text3 = "";
			string text4 = "";
			// Each of the three radio groups sets a mode string. The middle choice takes its value
			// from a combo box and aborts with a message when that is empty. The first choice
			// takes its value from the button caption, with a substring removed and trailing ')'
			// characters trimmed, and its Tag as an extra value.
			if (this.radioButtonEx1.Checked)
			{
				text2 = 4164.DecryptString();
				text3 = this.radioButtonEx1.Text.Replace(21556.DecryptString(), "");
				text3 = text3.TrimEnd(new char[]
				{
					')'
				});
				text4 = ((this.radioButtonEx1.Tag == null) ? "" : this.radioButtonEx1.Tag.ToString());
			}
			else if (this.radioButtonEx2.Checked)
			{
				text2 = 5014.DecryptString();
				text3 = this.comboBoxEx3.Text;
				if (string.IsNullOrEmpty(text3))
				{
					AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23118.DecryptString());
					return 0;
				}
			}
			else if (this.radioButtonEx3.Checked)
			{
				text2 = 10904.DecryptString();
			}
			string text5 = "";
			string text6 = "";
			string text7 = "";
			if (this.radioButtonEx4.Checked)
			{
				text5 = 4164.DecryptString();
				text6 = this.radioButtonEx4.Text.Replace(21556.DecryptString(), "");
				text6 = text6.TrimEnd(new char[]
				{
					')'
				});
				text7 = ((this.radioButtonEx4.Tag == null) ? "" : this.radioButtonEx4.Tag.ToString());
			}
			else if (this.radioButtonEx5.Checked)
			{
				text5 = 5014.DecryptString();
				text6 = this.comboBoxEx4.Text;
				if (string.IsNullOrEmpty(text6))
				{
					AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23138.DecryptString());
					return 0;
				}
			}
			else if (this.radioButtonEx6.Checked)
			{
				text5 = 10904.DecryptString();
			}
			string text8 = "";
			string text9 = "";
			if (this.radioButtonEx7.Checked)
			{
				text8 = 4164.DecryptString();
			}
			else if (this.radioButtonEx8.Checked)
			{
				text8 = 5014.DecryptString();
				text9 = this.comboBoxEx5.Text;
				if (string.IsNullOrEmpty(text9))
				{
					AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), 23160.DecryptString());
					return 0;
				}
			}
			else if (this.radioButtonEx9.Checked)
			{
				text8 = 10904.DecryptString();
			}
			// The format gets eleven arguments. label4 is upper-cased, and one substring is
			// removed from it first.
			string text10 = string.Format(23180.DecryptString(), new object[]
			{
				AppData.LoginOpenID,
				AppData.KBConfigTab[AppData.CurKBIndex].name,
				num,
				num2,
				this.label1.Text,
				this.label4.Text.ToUpper().Replace(21470.DecryptString(), ""),
				this.label5.Text,
				text,
				text2,
				text5,
				text8
			});
			// Optional fields are appended in this fixed order, each with its own prefix, and only
			// when non-empty, so an unset field adds nothing to the request.
			if (!string.IsNullOrEmpty(this.label2.Text.Trim()))
			{
				text10 = text10 + 23604.DecryptString() + this.label2.Text.Trim();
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
			// A null reply, or one that prints as the sentinel string, returns 0 with no message.
			// A reply whose status field differs shows the reply's own message text instead.
			if (jsonObject == null || jsonObject.ToString() == 7560.DecryptString())
			{
				return 0;
			}
			if (((Dictionary<string, IJsonType>)jsonObject)[4146.DecryptString()].ToString() != 4164.DecryptString())
			{
				AppData.CustomMessageBox.ShowDialog(5366.DecryptString(), ((Dictionary<string, IJsonType>)jsonObject)[4170.DecryptString()].ToString());
				return 0;
			}
			// The returned count comes straight from a field of the reply.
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
			// label4 is refreshed from comboBoxEx1 here, so imagecount sends whatever was copied
			// at the last change.
			this.label4.Text = this.comboBoxEx1.Text;
		}

		private void RBModeS_CheckedChanged(object sender, EventArgs e)
		{
			// label5 mirrors comboBoxEx2 in the same way and is sent unchanged by imagecount.
			this.label5.Text = this.comboBoxEx2.Text;
		}
	}
}

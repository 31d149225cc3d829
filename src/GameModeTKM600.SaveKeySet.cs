/*
 * Saves a game-mode key group for the selected slot in two stages: AddKeySet checks the form,
 * builds an XML-like payload and sends it to a server action, and btnSaveKeySet_Click then writes
 * the same choices to the keyboard through AppData.TD_KBLib. The click handler goes on to the
 * device only when AddKeySet returns a positive server id. Both methods read the current slot
 * (slotItems[currentIndex]) and the LinkLabels in panel1 as shared state. Device writes run in a
 * fixed order: base setting, shortcut group, light-strip effect, effect light, key script, then
 * disabled keys. The first failure shows a message, restores the cursor and stops, leaving earlier
 * writes on the device.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NetServ.Net.Json;
using DSAPI;
using Microsoft.Win32;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using CSharpWin;
using DevComponents.DotNetBar;
using DeviceManage.Properties;
using System.Xml.Serialization;
using EnumExtensions;
using Utilities;
namespace DeviceManage
{
  /// <summary>
  /// 游戏模式修改
  /// </summary>
  public partial class GameModeTKM600 : FormBase
  {
    #region 添加按键数据组
    /// <summary>
    /// Returns the server's id for the saved group, or 0 when a check fails or the server rejects
    /// it. A missing slot picture, missing slot tag or empty login id returns 0 silently. Every
    /// other early exit shows a message first.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
		private int AddKeySet()
    {
      // The slot picture's Tag carries the slot state, read later as comma-separated position and
      // maximum values or the words "none"/"detail".
      PictureBox picBox = slotItems[currentIndex].PictureObject;
      if (picBox == null || picBox.Tag == null || string.IsNullOrEmpty(AppData.LoginOpenID))
      {
        return 0;
      }
      if (string.IsNullOrEmpty(label3.Text.Trim()))
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请填写该按键组的名称！");
        return 0;
      }
      bool bCheck = Util.IsTxt(label3.Text.Trim());
      if (!bCheck)
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "按键组名称包含不支持的字符！");
        return 0;
      }
      // The combo box is only required while it is visible, so a hidden related-group selector
      // never blocks the save.
      if (comboBoxEx1.Visible && string.IsNullOrEmpty(comboBoxEx1.Text.Trim()))
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请选择该按键组关联的按键组！");
        return 0;
      }

      if (comboBoxEx2.SelectedIndex < 0)
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请选择该按键组适用的运营模式！");
        return 0;
      }
      if (comboBoxEx3.SelectedIndex < 0)
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请选择该按键组适用的快捷键配置！");
        return 0;
      }

      // The group named in label4 must still match the text of some LinkLabel in panel1. Otherwise
      // the referenced group is treated as unavailable.
      if (linkLabel4.Text.Length > 0)
      {
        bool bFind = false;
        foreach (Control con in panel1.Controls)
        {
          if (con is LinkLabel && con.Text == label4.Text.Trim())
          {
            bFind = true;
            break;
          }
        }
        if (!bFind)
        {
          AppData.CustomMessageBox.ShowDialog("禁用键设置", "该按键组关联的按键组不可用！");
          return 0;
        }
      }

      // Tag parsing example: "3,12" gives pos 3 and max 12. "detail" has a single field and yields
      // 0 and 0. A "none" field leaves its value at 0.
      string[] tags = picBox.Tag.ToString().Split(',');
      int iPos = 0;
      if (tags.Length >= 1 && tags[0] != "none" && tags[0] != "detail")
      {
        iPos = Util.StrToInt(tags[0]);
      }
      int iMaxNum = 0;
      if (tags.Length >= 2 && tags[1] != "none")
      {
        iMaxNum = Util.StrToInt(tags[1]);
      }


      // Device family goes to the payload as YKD by default, or NGQ when the second radio button
      // is chosen. The same choice selects byAdd and the delay mapping in the click handler.
      string strDeviceVersion = "YKD";
      if (radioButtonEx2.Checked)
      {
        strDeviceVersion = "NGQ";
      }

 
      // Builds a comma list of locked keys in the order Caps, Number, Scroll, Win. For example,
      // Caps and Win checked gives "LockCaps,LockWin" once the trailing comma is trimmed. An empty
      // result adds no lock element.
      string strDisableKeyValue = "";
      if (checkBoxEx1.Checked)
      {
        strDisableKeyValue += "LockCaps,";
      }
      if (checkBoxEx2.Checked)
      {
        strDisableKeyValue += "LockNumber,";
      }
      if (checkBoxEx3.Checked)
      {
        strDisableKeyValue += "LockScroll,";
      }
      if (checkBoxEx4.Checked)
      {
        strDisableKeyValue += "LockWin,";
      }
      strDisableKeyValue = strDisableKeyValue.TrimEnd(',');

      string strModel = "";
      string strFormatName = "";
      string strLongKey = "";
      // Light-strip choice maps to "none" (preset), "detail" (named channel) or "null" (off). When
      // no button is checked, all three strings stay empty and the matching elements are left out.
      // For a preset, the button text is reduced by removing its prefix and trailing ")", and the
      // button Tag supplies the command value.
      if (radioButtonEx3.Checked)
      {
        strModel = "none";
        strFormatName = radioButtonEx3.Text.Replace("格式化为", "");
        strFormatName = strFormatName.TrimEnd(')');
        strLongKey = (radioButtonEx3.Tag == null ? "" : radioButtonEx3.Tag.ToString());
      }
      else if (radioButtonEx4.Checked)
      {
        strModel = "detail";
        strFormatName = aroundLedModeComboBox.Text;
        if (string.IsNullOrEmpty(strFormatName))
        {
          AppData.CustomMessageBox.ShowDialog("禁用键设置", "快捷键修改通道编号不可为空！");
          return 0;
        }
      }
      else if (radioButtonEx5.Checked)
      {
        strModel = "null";
      }

      // The effect-light choice follows the same three-way mapping as the light strip, using its
      // own radio buttons and combo box.
      string strLickStyle = "";
      string strLickName = "";
      string strLickLongKey = "";
      if (radioButtonEx6.Checked)
      {
        strLickStyle = "none";
        strLickName = radioButtonEx6.Text.Replace("格式化为", "");
        strLickName = strLickName.TrimEnd(')');
        strLickLongKey = (radioButtonEx6.Tag == null ? "" : radioButtonEx6.Tag.ToString());
      }
      else if (radioButtonEx7.Checked)
      {
        strLickStyle = "detail";
        strLickName = keyLedModeComboBox.Text;
        if (string.IsNullOrEmpty(strLickName))
        {
          AppData.CustomMessageBox.ShowDialog("禁用键设置", "快击键修改通道编号不可为空！");
          return 0;
        }
      }
      else if (radioButtonEx8.Checked)
      {
        strLickStyle = "null";
      }

      // The double-click choice has no name for the preset case. Only the "detail" case carries a
      // value, taken from the key-map combo box.
      string strDoubleClickStyle = "";
      string strDoubleClickName = "";
      if (radioButtonEx9.Checked)
      {
        strDoubleClickStyle = "none";
      }
      else if (radioButtonEx10.Checked)
      {
        strDoubleClickStyle = "detail";
        strDoubleClickName = keyMapComboBox.Text;
        if (string.IsNullOrEmpty(strDoubleClickName))
        {
          AppData.CustomMessageBox.ShowDialog("禁用键设置", "双击键修改通道编号不可为空！");
          return 0;
        }
      }
      else if (radioButtonEx11.Checked)
      {
        strDoubleClickStyle = "null";
      }

      // Placeholders 7 to 10 are filled, in order, by strDeviceVersion, strModel,
      // strDoubleClickStyle and strLickStyle. The text in label5 is upper-cased and every K
      // removed, so "8k" becomes "8".
      string strInfo = string.Format(@"<black v=""1"" uid=""{0}"" name=""{1}"" pos=""{2}"" max=""{3}"" line=""{4}"" num=""{5}"" devicever=""{6}"" mode=""{7}"" long=""{8}"" double=""{9}"" lick=""{10}"" />", new object[] {
                    AppData.LoginOpenID,
					AppData.KBConfigTab[AppData.CurKBIndex].name,
					iPos,
                    iMaxNum,
                    label3.Text,
                    label5.Text.ToUpper().Replace("K", ""),
                    label6.Text,
                    strDeviceVersion,
                    strModel,
                    strDoubleClickStyle,
                    strLickStyle});
      
      // Optional child data is appended as sibling self-closing elements after the root element,
      // each only when its value is non-empty. The server therefore receives one root element
      // followed by zero to seven extra elements.
      if (!string.IsNullOrEmpty(label4.Text.Trim()))
      {
        strInfo = strInfo + string.Format(@"<ref name=""{0}"" />", label4.Text.Trim());
      }
      if (!string.IsNullOrEmpty(strDisableKeyValue))
      {
        strInfo = strInfo + string.Format(@"<lock key=""{0}"" />", strDisableKeyValue);
      }
      if (!string.IsNullOrEmpty(strFormatName))
      {
        strInfo = strInfo + string.Format(@"<long name=""{0}"" />", strFormatName);
      }
      if (!string.IsNullOrEmpty(strLongKey))
      {
        strInfo = strInfo + string.Format(@"<long val=""{0}"" />", strLongKey);
      }
      if (!string.IsNullOrEmpty(strLickName))
      {
        strInfo = strInfo + string.Format(@"<lick name=""{0}"" />", strLickName);
      }
      if (!string.IsNullOrEmpty(strLickLongKey))
      {
        strInfo = strInfo + string.Format(@"<lick val=""{0}"" />", strLickLongKey);
      }
      if (!string.IsNullOrEmpty(strDoubleClickName))
      {
        strInfo = strInfo + string.Format(@"<double sw=""{0}"" />", strDoubleClickName);
      }

      // A null result or the literal "error" returns 0 without a message. A status other than "1"
      // shows the server's message instead.
      JsonObject objDataKey = Util.LoadJson("upadtemskblackkeysetting.action", strInfo);
      if (objDataKey == null || objDataKey.ToString() == "error")
      {
        return 0;
      }

      if (objDataKey["status"].ToString() != "1")
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", objDataKey["message"].ToString());
        return 0;
      }

      return Util.StrToInt(objDataKey["blackid"]);
    }
    #endregion

    #region 事件处理

    #region 添加按键数据组
    /// <summary>
    /// Click handler that saves the group remotely first, then writes every setting to the attached
    /// keyboard, and finally reopens the current slot.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void btnSaveKeySet_Click(object sender, EventArgs e)
    {      
      int iBlackID = AddKeySet();
      if (iBlackID <= 0)
      {
        return;
      }

      // bFind starts true and is cleared once a LinkLabel matching label4 is found. The presets
      // are reloaded only when no such link exists.
      bool bFind = true;
      foreach (Control con in panel1.Controls)
      {
        if (con is LinkLabel && con.Text == label4.Text.Trim())
        {
          bFind = false;
          // When the matching link is highlighted and the slot is the "detail" add placeholder,
          // the slot becomes a saved group. For example, server id 57 gives the tag "false,57" and
          // the group name as caption. The next slot, if any, then becomes the new add
          // placeholder.
          if (((LinkLabel)con).LinkColor == AppData.LABEL_ENTER_COLOR && slotItems[currentIndex].PictureObject.Tag != null && slotItems[currentIndex].PictureObject.Tag.ToString() == "detail")
          {
            slotItems[currentIndex].PictureObject.Image = Resources.GAME_logo;
            slotItems[currentIndex].PictureObject.Tag = "false," + iBlackID.ToString();
            slotItems[currentIndex].LabelObject.Text = label3.Text;

            if (currentIndex < slotItems.Count - 1)
            {
              slotItems[currentIndex + 1].PictureObject.Image = Resources.add_btn;
              slotItems[currentIndex + 1].PictureObject.Tag = "detail";
              slotItems[currentIndex + 1].LabelObject.Text = "";
            }

            commonButton1.ButtonText = "保存按键";
          }   
          break;
        }
      }

      if (bFind)
      {
        LoadKeyboardPresets();
      }

      this.Cursor = Cursors.WaitCursor;
      try
      {
        // byAdd is 1 for YKD and 2 for NGQ. For NGQ, operating-mode index 0..3 maps to delay 8, 4,
        // 2, 1. Indexes above 3 stop with a message, while YKD keeps a delay of 8. The chosen
        // delay and byAdd feed the base-setting call, and the shortcut group is then set from
        // comboBoxEx3's index.
        byte byAdd = 0x01;
        byte byDelay = 8;
        if (radioButtonEx2.Checked)//ngq设备
        {
          byAdd = 0x02;
          switch (comboBoxEx2.SelectedIndex)
          {
            case 0:
              byDelay = 8;
              break;
            case 1:
              byDelay = 4;
              break;
            case 2:
              byDelay = 2;
              break;
            case 3:
              byDelay = 1;
              break;
            default:
              AppData.CustomMessageBox.ShowDialog("提示信息", "不支持的运营模式！");
              this.Cursor = Cursors.Default;
              return;
          }
        }

        //设置基础信息
        if (!AppData.TD_KBLib.SetKeyBoardBaseSetting(byDelay, 100, byAdd))
        {
          AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备基础配置失败！");
          this.Cursor = Cursors.Default;
          return;
        }

        //设置快捷键组
        if (!AppData.TD_KBLib.SetFuncitonSwitch(9, (ushort)comboBoxEx3.SelectedIndex, null))
        {
          AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备快捷键组失败！");
          this.Cursor = Cursors.Default;
          return;
        }


        //灯带灯效
        if (radioButtonEx3.Checked)
        {
          // The preset's light-strip command is the text stored in the button Tag, and an empty
          // Tag stops the save before anything is sent to SetKBAroundEffect.
          if (radioButtonEx3.Tag == null || radioButtonEx3.Tag.ToString().Length <= 0)
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "快捷键修改指令为空！");
            this.Cursor = Cursors.Default;
            return;
          }

          if (!SetKBAroundEffect(radioButtonEx3.Tag.ToString()))
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备屏蔽键失败！");
            this.Cursor = Cursors.Default;
            return;
          }
        }
        else if (radioButtonEx4.Checked)
        {
          string strName = aroundLedModeComboBox.Text;
          // Indexes below the enum count minus one are built-in modes parsed from the item text.
          // Higher indexes load a .cs file named after the item, stored under KLedFilePath and the
          // current keyboard's name.
          if (aroundLedModeComboBox.SelectedIndex < EnumUtil.GetEnumItemCount(typeof(ArroundLedModeEnum)) - 1)
          {
            ArroundLedModeEnum mode = (ArroundLedModeEnum)Enum.Parse(typeof(ArroundLedModeEnum), strName);
            MKBLibBase.FWLed fWLed = new MKBLibBase.FWLed();
            fWLed.ledKey = new MKBLibBase.FWLedKey[144];
            // keyCodeTable is indexed by the enum's numeric value. Number is 0 for the all-off and
            // steady single-colour modes and 5 for the other modes.
            fWLed.byCmd = keyCodeTable[(int)mode];
            fWLed.byBrightness = 100;
            if (mode == ArroundLedModeEnum.灯带全灭 || mode == ArroundLedModeEnum.灯带单色常亮)
            {
              fWLed.Number = 0;
            }
            else
            {
              fWLed.Number = 5;
            }
            if (!AppData.TD_KBLib.SetAroundLighting(fWLed))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置整灯带灯效失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
          else
          {
            string strFilePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\" + strName + ".cs";

            if (!FileHelper.IsExistFile(strFilePath))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
            if (!SetKBAroundEffect(File.ReadAllText(strFilePath)))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备屏蔽键失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
        }
        else if (radioButtonEx5.Checked)//none
        {
          // The off option sends the first command in keyCodeTable, with Number left at its
          // default.
          MKBLibBase.FWLed fWLed = new MKBLibBase.FWLed();
          fWLed.ledKey = new MKBLibBase.FWLedKey[144];
          fWLed.byCmd = keyCodeTable[0];
          fWLed.byBrightness = 100;
          if (!AppData.TD_KBLib.SetAroundLighting(fWLed))
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "设置整灯带灯效失败！");
            this.Cursor = Cursors.Default;
            return;
          }
        }


        //效果灯
        if (radioButtonEx6.Checked)
        {
          // One preset text is sent as a plain Turn_On effect. Any other preset sends the command
          // text held in the button Tag.
          if (radioButtonEx6.Text == "效果灯常亮")
          {
            if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_On, 5))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
          else
          {
            if (radioButtonEx6.Tag == null || radioButtonEx6.Tag.ToString().Length <= 0)
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯指令为空！");
              this.Cursor = Cursors.Default;
              return;
            }

            if (!SetKBGameEffect(radioButtonEx6.Tag.ToString()))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
        }
        else if (radioButtonEx7.Checked)
        {
          string strName = keyLedModeComboBox.Text;
          // The item shown is the one saved, also a default set while the list was still empty.
          keyLedModeComboBox.SelectedIndex = keyLedModeComboBox.FindStringExact(strName);
          // KeyLedModeEnum has no custom member to leave out of the list, so every index below the
          // enum count maps through the effect table to a firmware effect, and higher indexes load
          // the .led file the key-light list downloaded.
          if (keyLedModeComboBox.SelectedIndex < EnumUtil.GetEnumItemCount(typeof(KeyLedModeEnum)))
          {
            // funcCodeTable maps the list index to a firmware code, which is cast to FWEffect and
            // sent at brightness 100 with value 5.
            if (!AppData.TD_KBLib.SetEffectLighting(100, (FWEffect)funcCodeTable[keyLedModeComboBox.SelectedIndex], 5))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
          else
          {
            // Custom key-light effects are read from a .led file under the same keyboard folder
            // used for light-strip .cs files.
            string strFilePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\" + strName + ".led";
            if (!FileHelper.IsExistFile(strFilePath))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
            if (!SetKBGameEffect(System.IO.File.ReadAllText(strFilePath)))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
        }
        else if (radioButtonEx8.Checked)
        {
          if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_Off, 5))
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
            this.Cursor = Cursors.Default;
            return;
          }
        }

        // With radioButtonEx9 checked, the key mapping is left as it is on the device. The script
        // and reset options act only when the first page of the main form hosts a KeyChangeMKB600.
        // With any other form, they are skipped without error.
        if (!radioButtonEx9.Checked)
        {
          if (radioButtonEx10.Checked)//脚本
          {
            try
            {
              Form form = ((Drive)AppData.MAIN_FORM.GetForm(0)).GetForm(0);
              if (form is KeyChangeMKB600)
              {
                // A false result stops the save without a message here. An exception shows the
                // script failure message.
                if (!((KeyChangeMKB600)form).LoadKeyChangeFile(keyMapComboBox.Text))
                {
                  this.Cursor = Cursors.Default;
                  return;
                }
              }
            }
            catch
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备按键脚本失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
          else if (radioButtonEx11.Checked)
          {
            try
            {
              Form form = ((Drive)AppData.MAIN_FORM.GetForm(0)).GetForm(0);
              if (form is KeyChangeMKB600)
              {
                if (!((KeyChangeMKB600)form).ResetKeyChange())
                {
                  this.Cursor = Cursors.Default;
                  return;
                }
              }
            }
            catch
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备按键脚本失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
        }

        // Disabled-key bit mask: Scroll 0x01, Caps 0x02, Number 0x04, Win 0x08. For example, Caps
        // and Win checked give 0x0A. This bit order differs from the order of the lock list sent
        // to the server.
        byte disableKey = 0x00;
        if (checkBoxEx3.Checked)
        {
          disableKey |= 0x01;
        }
        if (checkBoxEx1.Checked)
        {
          disableKey |= 0x02;
        }
        if (checkBoxEx2.Checked)
        {
          disableKey |= 0x04;
        }
        if (checkBoxEx4.Checked)
        {
          disableKey |= 0x08;
        }
        if (!AppData.TD_KBLib.SetDisabledKey(disableKey))
        {
          AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备屏蔽键失败！");
          this.Cursor = Cursors.Default;
          return;
        }


      }
      catch (Exception ex)
      {
        AppData.CustomMessageBox.ShowDialog("提示信息", "保存游戏模式失败！" + ex.Message);
        this.Cursor = Cursors.Default;
        return;
      }
      this.Cursor = Cursors.Default;
      AppData.CustomMessageBox.ShowDialog("提示信息", "保存游戏模式成功！");
      // Runs the slot click handler with the current slot's picture as sender, so the saved slot
      // is shown again from its updated Tag.
      t5_Click(slotItems[currentIndex].PictureObject, null);

    }
    #endregion
    #endregion

  }
}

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
using DevComponents.DotNetBar.SuperGrid;
using HidLibDevice;
using System.Xml.Serialization;
using EnumExtensions;
namespace DeviceManage
{
  /// <summary>
  /// 游戏模式修改
  /// </summary>
  public partial class GameModeTKM600 : FormBase
  {
    #region 添加按键数据组
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
		private int AddKeySet()
    {
      PictureBox picBox = XCh03PrCGU[ieV0eB2wbQ].PicButton;
      // The method returns 0 silently when no slot image or tag is set, or when no user is logged
      // in.
      if (picBox == null || picBox.Tag == null || string.IsNullOrEmpty(AppData.LoginOpenID))
      {
        return 0;
      }
      if (string.IsNullOrEmpty(BLG0p2sKFA.Text.Trim()))
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请填写该按键组的名称！");
        return 0;
      }
      // The name must pass Util.IsTxt as well as being non-blank.
      bool bCheck = Util.IsTxt(BLG0p2sKFA.Text.Trim());
      if (!bCheck)
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "按键组名称包含不支持的字符！");
        return 0;
      }
      if (FVlnX0RUUR.Visible && string.IsNullOrEmpty(FVlnX0RUUR.Text.Trim()))
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请选择该按键组关联的按键组！");
        return 0;
      }

      if (Hk3nCXEgyB.SelectedIndex < 0)
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请选择该按键组适用的运营模式！");
        return 0;
      }
      if (uvjn7E0eRM.SelectedIndex < 0)
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", "请选择该按键组适用的快捷键配置！");
        return 0;
      }

      // The related group must match the text of a LinkLabel currently shown in the panel.
      if (iyPnEVaRiO.Text.Length > 0)
      {
        bool bFind = false;
        foreach (Control con in NDunSXy84n.Controls)
        {
          if (con is LinkLabel && con.Text == oik0Zw2Nqt.Text.Trim())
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

      // The tag holds a comma-separated position and maximum count. The markers "none" and
      // "detail" in the first field, and "none" in the second, leave the value at 0.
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


      string strDeviceVersion = "YKD";
      if (NT60wSbsxF.Checked)
      {
        strDeviceVersion = "NGQ";
      }

 
      string strDisableKeyValue = "";
      if (oxI0SsTKGP.Checked)
      {
        strDisableKeyValue += "LockCaps,";
      }
      if (LZF0vLAFZw.Checked)
      {
        strDisableKeyValue += "LockNumber,";
      }
      if (Dg20ITr5SW.Checked)
      {
        strDisableKeyValue += "LockScroll,";
      }
      if (hw70JRQt5G.Checked)
      {
        strDisableKeyValue += "LockWin,";
      }
      // The trailing comma from the last checked lock key is removed. With Caps and Win checked
      // this gives "LockCaps,LockWin". With none checked the result is empty and no lock element
      // is sent.
      strDisableKeyValue = strDisableKeyValue.TrimEnd(',');

      string strModel = "";
      string strFormatName = "";
      string strLongKey = "";
      if (qiQ0FPRrrk.Checked)
      {
        strModel = "none";
        strFormatName = qiQ0FPRrrk.Text.Replace("格式化为", "");
        strFormatName = strFormatName.TrimEnd(')');
        strLongKey = (qiQ0FPRrrk.Tag == null ? "" : qiQ0FPRrrk.Tag.ToString());
      }
      else if (Od60YqdmgP.Checked)
      {
        strModel = "detail";
        strFormatName = RWtn9EE8FY.Text;
        if (string.IsNullOrEmpty(strFormatName))
        {
          AppData.CustomMessageBox.ShowDialog("禁用键设置", "快捷键修改通道编号不可为空！");
          return 0;
        }
      }
      else if (vsG05HBsNF.Checked)
      {
        strModel = "null";
      }

      string strLickStyle = "";
      string strLickName = "";
      string strLickLongKey = "";
      if (fdd0VcATqi.Checked)
      {
        strLickStyle = "none";
        strLickName = fdd0VcATqi.Text.Replace("格式化为", "");
        strLickName = strLickName.TrimEnd(')');
        strLickLongKey = (fdd0VcATqi.Tag == null ? "" : fdd0VcATqi.Tag.ToString());
      }
      else if (SYi08b5YBF.Checked)
      {
        strLickStyle = "detail";
        strLickName = huJnt2mLOJ.Text;
        if (string.IsNullOrEmpty(strLickName))
        {
          AppData.CustomMessageBox.ShowDialog("禁用键设置", "快击键修改通道编号不可为空！");
          return 0;
        }
      }
      else if (a6j0T2pVyA.Checked)
      {
        strLickStyle = "null";
      }

      string strDoubleClickStyle = "";
      string strDoubleClickName = "";
      if (DvY0fJcpK7.Checked)
      {
        strDoubleClickStyle = "none";
      }
      else if (Slb0ul4Ei1.Checked)
      {
        strDoubleClickStyle = "detail";
        strDoubleClickName = R3UnAS4fle.Text;
        if (string.IsNullOrEmpty(strDoubleClickName))
        {
          AppData.CustomMessageBox.ShowDialog("禁用键设置", "双击键修改通道编号不可为空！");
          return 0;
        }
      }
      else if (Be90aUnfWf.Checked)
      {
        strDoubleClickStyle = "null";
      }

      // The num attribute has every "K" removed after upper-casing, so "1k" and "1K" both become
      // "1". Field values are inserted without XML escaping.
      string strInfo = string.Format(@"<black v=""1"" uid=""{0}"" name=""{1}"" pos=""{2}"" max=""{3}"" line=""{4}"" num=""{5}"" devicever=""{6}"" mode=""{7}"" long=""{8}"" double=""{9}"" lick=""{10}"" />", new object[] {
                    AppData.LoginOpenID,
					AppData.KBConfigTab[AppData.CurKBIndex].name,
					iPos,
                    iMaxNum,
                    BLG0p2sKFA.Text,
                    chH0r7kWIN.Text.ToUpper().Replace("K", ""),
                    YWZ0NE9c9k.Text,
                    strDeviceVersion,
                    strModel,
                    strLickStyle,
                    strDoubleClickStyle});
      
      if (!string.IsNullOrEmpty(oik0Zw2Nqt.Text.Trim()))
      {
        strInfo = strInfo + string.Format(@"<ref name=""{0}"" />", oik0Zw2Nqt.Text.Trim());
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
        // Each optional element is appended only when its value is non-empty, so the request
        // carries one root element followed by zero or more sibling elements, not a single XML
        // document. Element order follows the statement order here.
        strInfo = strInfo + string.Format(@"<double sw=""{0}"" />", strDoubleClickName);
      }

      // A null reply or the literal "error" returns 0 without showing a dialog.
      JsonObject objDataKey = Util.LoadJson("upadtemskblackkeysetting.action", strInfo);
      if (objDataKey == null || objDataKey.ToString() == "error")
      {
        return 0;
      }

      // Status "1" is the only success value. Any other status shows the server's message and
      // returns 0.
      if (objDataKey["status"].ToString() != "1")
      {
        AppData.CustomMessageBox.ShowDialog("禁用键设置", objDataKey["message"].ToString());
        return 0;
      }

      // A return value of 0 means failure or cancellation for every path in this method, so
      // callers treat only positive ids as success.
      return Util.StrToInt(objDataKey["blackid"]);
    }
    #endregion

    #region 事件处理

    #region 添加按键数据组
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void btnSaveKeySet_Click(object sender, EventArgs e)
    {      
      // The profile is saved to the account before any device write. If a later device step fails,
      // the saved profile remains and is not rolled back.
      int iBlackID = AddKeySet();
      if (iBlackID <= 0)
      {
        return;
      }

      // bFind starts true and becomes false once a link label matches the referenced group name.
      // The label click handlers are rebound only when no label matched.
      bool bFind = true;
      foreach (Control con in NDunSXy84n.Controls)
      {
        if (con is LinkLabel && con.Text == oik0Zw2Nqt.Text.Trim())
        {
          bFind = false;
          // The slot is converted only when the matched label has the enter colour and the slot is
          // still the "detail" add placeholder. The new tag then records "false," followed by the
          // server id.
          if (((LinkLabel)con).LinkColor == AppData.LABEL_ENTER_COLOR && XCh03PrCGU[ieV0eB2wbQ].PicButton.Tag != null && XCh03PrCGU[ieV0eB2wbQ].PicButton.Tag.ToString() == "detail")
          {
            XCh03PrCGU[ieV0eB2wbQ].PicButton.Image = Resources.GAME_logo;
            XCh03PrCGU[ieV0eB2wbQ].PicButton.Tag = "false," + iBlackID.ToString();
            XCh03PrCGU[ieV0eB2wbQ].TxtButton.Text = BLG0p2sKFA.Text;

            // The add placeholder moves to the next slot only when one exists. When the last slot
            // is filled, no add button remains.
            if (ieV0eB2wbQ < XCh03PrCGU.Count - 1)
            {
              XCh03PrCGU[ieV0eB2wbQ + 1].PicButton.Image = Resources.add_btn;
              XCh03PrCGU[ieV0eB2wbQ + 1].PicButton.Tag = "detail";
              XCh03PrCGU[ieV0eB2wbQ + 1].TxtButton.Text = "";
            }

            jrO0xCnVHQ.ButtonText = "保存按键";
          }   
          break;
        }
      }

      if (bFind)
      {
        bindLabelClick();
      }

      // Device settings are written in a fixed order: base settings, shortcut set, strip lighting,
      // effect lighting, key script, then disabled keys. The first failure stops the sequence, so
      // earlier writes stay on the device.
      this.Cursor = Cursors.WaitCursor;
      try
      {
        byte byAdd = 0x01;
        byte byDelay = 8;
        if (NT60wSbsxF.Checked)//ngq设备
        {
          byAdd = 0x02;
          // Only NGQ devices map the operating-mode index to a delay: index 0 gives 8, 1 gives 4,
          // 2 gives 2 and 3 gives 1. Other devices keep address 0x01 and delay 8 whatever is
          // selected.
          switch (Hk3nCXEgyB.SelectedIndex)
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
        if (!AppData.TD_KBLib.SetFuncitonSwitch(9, (ushort)uvjn7E0eRM.SelectedIndex, null))
        {
          AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备快捷键组失败！");
          this.Cursor = Cursors.Default;
          return;
        }


        //灯带灯效
        if (qiQ0FPRrrk.Checked)
        {
          if (qiQ0FPRrrk.Tag == null || qiQ0FPRrrk.Tag.ToString().Length <= 0)
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "快捷键修改指令为空！");
            this.Cursor = Cursors.Default;
            return;
          }

          if (!ApplyAroundLedScript(qiQ0FPRrrk.Tag.ToString()))
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备屏蔽键失败！");
            this.Cursor = Cursors.Default;
            return;
          }
        }
        else if (Od60YqdmgP.Checked)
        {
          string strName = RWtn9EE8FY.Text;
          // The last item in the list is not an enum mode. It and any later items are treated as
          // file names, so only indexes below count-1 are parsed as built-in modes.
          if (RWtn9EE8FY.SelectedIndex < EnumUtil.GetEnumItemCount(typeof(ArroundLedModeEnum)) - 1)
          {
            ArroundLedModeEnum mode = (ArroundLedModeEnum)Enum.Parse(typeof(ArroundLedModeEnum), strName);
            MKBLibBase.FWLed fWLed = new MKBLibBase.FWLed();
            // The array always holds 144 key entries, even when only a whole-strip command is
            // sent.
            fWLed.ledKey = new MKBLibBase.FWLedKey[144];
            fWLed.byCmd = nBZ0cBZ83I[(int)mode];
            fWLed.byBrightness = 100;
            // The strip-off and single-colour-steady modes send Number 0. Every other built-in
            // mode sends 5.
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
            string strFilePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\xml\\" + strName + ".xml";

            if (!FileHelper.IsExistFile(strFilePath))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
            if (!ApplyAroundLedScript(File.ReadAllText(strFilePath)))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备屏蔽键失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
        }
        else if (vsG05HBsNF.Checked)//none
        {
          MKBLibBase.FWLed fWLed = new MKBLibBase.FWLed();
          fWLed.ledKey = new MKBLibBase.FWLedKey[144];
          fWLed.byCmd = nBZ0cBZ83I[0];
          fWLed.byBrightness = 100;
          if (!AppData.TD_KBLib.SetAroundLighting(fWLed))
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "设置整灯带灯效失败！");
            this.Cursor = Cursors.Default;
            return;
          }
        }


        //效果灯
        if (fdd0VcATqi.Checked)
        {
          if (fdd0VcATqi.Text == "效果灯常亮")
          {
            if (!AppData.TD_KBLib.SetEffectLighting(100, DSAPI.FWEffect.Turn_On, 5))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
          else
          {
            if (fdd0VcATqi.Tag == null || fdd0VcATqi.Tag.ToString().Length <= 0)
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯指令为空！");
              this.Cursor = Cursors.Default;
              return;
            }

            if (!ApplyEffectLedScript(fdd0VcATqi.Tag.ToString()))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
        }
        else if (SYi08b5YBF.Checked)
        {
          string strName = huJnt2mLOJ.Text;
          // This uses the same rule as the strip list. Indexes below enum count-1 map through the
          // effect table to a firmware effect, and higher indexes load a script file with a .lts
          // extension.
          if (huJnt2mLOJ.SelectedIndex < EnumUtil.GetEnumItemCount(typeof(KeyLedModeEnum)) - 1)
          {
            if (!AppData.TD_KBLib.SetEffectLighting(100, (DSAPI.FWEffect)uTl0k8TrfG[huJnt2mLOJ.SelectedIndex], 5))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
          else
          {
            string strFilePath = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\xml\\" + strName + ".lts";
            if (!FileHelper.IsExistFile(strFilePath))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
            if (!ApplyEffectLedScript(System.IO.File.ReadAllText(strFilePath)))
            {
              AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
              this.Cursor = Cursors.Default;
              return;
            }
          }
        }
        else if (a6j0T2pVyA.Checked)
        {
          if (!AppData.TD_KBLib.SetEffectLighting(100, DSAPI.FWEffect.Turn_Off, 5))
          {
            AppData.CustomMessageBox.ShowDialog("提示信息", "设置设备效果灯失败！");
            this.Cursor = Cursors.Default;
            return;
          }
        }

        // When the "none" option is checked, the key-remapping script on the device is left
        // untouched.
        if (!DvY0fJcpK7.Checked)
        {
          if (Slb0ul4Ei1.Checked)//脚本
          {
            try
            {
              // The script is applied only when the first child form is a KeyChangeMKB600.
              // Otherwise this step is skipped silently. A false result returns without showing a
              // message.
              Form form = ((Drive)AppData.MAIN_FORM.GetForm(0)).GetForm(0);
              if (form is KeyChangeMKB600)
              {
                if (!((KeyChangeMKB600)form).LoadKeyChangeFile(R3UnAS4fle.Text))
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
          else if (Be90aUnfWf.Checked)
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

        // The device bitmask uses its own bit order, which differs from the order of names in the
        // saved lock string: Scroll is 0x01, Caps 0x02, Number 0x04, Win 0x08. For example, Caps
        // plus Win gives 0x0A.
        byte disableKey = 0x00;
        if (Dg20ITr5SW.Checked)
        {
          disableKey |= 0x01;
        }
        if (oxI0SsTKGP.Checked)
        {
          disableKey |= 0x02;
        }
        if (LZF0vLAFZw.Checked)
        {
          disableKey |= 0x04;
        }
        if (hw70JRQt5G.Checked)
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
      // The cursor is reset on every exit path. On success the current slot is clicked again to
      // reload its view.
      this.Cursor = Cursors.Default;
      AppData.CustomMessageBox.ShowDialog("提示信息", "保存游戏模式成功！");
      picButton_Click(XCh03PrCGU[ieV0eB2wbQ].PicButton, null);

    }
    #endregion
    #endregion

  }
}

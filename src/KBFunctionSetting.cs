/*
 * A keyboard settings page that reads the function-key mode, Win-key lock, Win-key speed, disabled
 * modifier keys, backlight and wheel light from the device through AppData.TD_KBLib, and writes
 * each back when its control changes. KBFunctionSetting_VisibleChanged does the full refresh when
 * the page is shown or the device changes, and FnKeyMessage refreshes only the group named by a
 * message code. Control events write single settings at once. While refreshing, the function-key
 * handlers are detached so that loading values does not send them back to the device.
 * _backgroundBrightness is shared between the lighting reads and the base-setting write.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DeviceManage
{
    public class KBFunctionSetting : FormBase
    {

        /// <summary>
        /// Last brightness read from the device, starting at 100. It is passed back in
        /// SetKeyBoardBaseSetting so that changing the function-key type re-sends the current
        /// brightness.
        /// </summary>
        private byte _backgroundBrightness;
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components = null;
        private PanelShadowEx panelShadowEx1;
        private Label labelWheelDirection;
        private Label labelBackgroundLighting;
        private Label labelDisableWinKeySet;
        private Label labelFuncKeyName;
        private CommonSwitch switchButtonWheelDirection;
        private CommonSwitch switchButtonBackgroundLighting;
        private Label labelFuncKeyTitle;
        private CSharpWin.ComboBoxEx comboDisableWinKeySet;
        private CSharpWin.ComboBoxEx comboBoxFuncKey;
        private Panel panelDisableKey;
        private Label labelShift;
        private Label labelWindows;
        private Label labelCtrl;
        private Label labelAlt;
        private Panel panelFuncKey;
        private RadioButtonEx radioButtonFuncKey_2;
        private RadioButtonEx radioButtonFuncKey_1;
        private CheckBoxEx cbDisShift;
        private CheckBoxEx cbDisWindows;
        private CheckBoxEx cbDisCtrl;
        private CheckBoxEx cbDisAlt;
        /// <summary>
        /// Restore-defaults button; it also takes focus after either combo box closes its
        /// drop-down.
        /// </summary>
        private CommonButton cancle;
        private Label labelConfigName;
        private CommonSwitch switchButtonDisableWinKey;
        private Label labelDisableWinKey;
        private Label labelFuncKey;
        private Label labelDisableKeyTitle;

        public KBFunctionSetting()
        {
            InitializeComponent();
            _backgroundBrightness = 100;

        }

 
        /// <summary>
        /// Wired to DropDownClosed of both combo boxes, not to a focus event. It moves focus onto
        /// the cancle button so the closed combo box no longer holds it.
        /// </summary>
        private void KBFunctionSetting_LostFocus(object sender, EventArgs e)
        {
            cancle.Focus();
        }



        private void KBFunctionSetting_Load(object sender, EventArgs e)
        {

        }





        /// <summary>
        /// Runs only while the page is visible. A negative AppData.CurKBIndex means no keyboard is
        /// selected, so the page is blanked and disabled and no device calls are made. Otherwise it
        /// reloads every group. LedBackGroungdSwitch runs before GetKeyPad010_033Message, so the
        /// brightness from the base-setting read is the one kept when both reads succeed.
        /// </summary>
        private void KBFunctionSetting_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (0 > AppData.CurKBIndex)
                {
                    labelConfigName.Text = "";
                    Enabled=false;
                    return;
                }
                labelConfigName.Text = AppData.KBConfigTab[AppData.CurKBIndex].name;
                Enabled=true;
                WheelDirection();
                LedBackGroungdSwitch();
                GetKeyPad010_033Message();
                GetWinKeySwitch();
                GDisableKeyBoard();
            }
        }



        /// <summary>
        /// Unpacks the device's disabled-key byte into the four check boxes: 0x01 Windows, 0x02
        /// Alt, 0x04 Ctrl, 0x08 Shift. For example, a code of 0x06 checks Alt and Ctrl. On a failed
        /// read the boxes are left as they are. Each box whose state changes raises
        /// cbDisableChecked, which writes the mask straight back.
        /// </summary>
        private void GDisableKeyBoard()
        {
            byte code=0;
            if (AppData.TD_KBLib.GetDisabledKey(ref code))
            {
                if((code & 0x01)>0)
                {
                    cbDisWindows.Checked = true;
                }
                else
                {
                    cbDisWindows.Checked = false;
                }

                if((code & 0x02) >0)
                {
                    cbDisAlt.Checked = true;
                }
                else
                {
                    cbDisAlt.Checked = false;
                }

                if ((code & 0x04) > 0)
                {
                    cbDisCtrl.Checked = true;
                }
                else
                {
                    cbDisCtrl.Checked = false;
                }

                if ((code & 0x08) > 0)
                {
                    cbDisShift.Checked = true;
                }
                else
                {
                    cbDisShift.Checked = false;
                }
            }
        }

        /// <summary>
        /// Builds the inverse of GDisableKeyBoard's mask from the check boxes. For example, Windows
        /// and Ctrl checked gives 0x01 | 0x04 = 0x05, and nothing checked sends 0.
        /// </summary>
        private void SetDisableKeyBoard()
        {
            byte code = 0;
            if (cbDisWindows.Checked)
            {
                code=(byte)(code | 0x01);
            }
            if (cbDisAlt.Checked)
            {
                code = (byte)(code | 0x02);
            }
            if (cbDisCtrl.Checked)
            {
                code = (byte)(code | 0x04);
            }
            if (cbDisShift.Checked)
            {
                code = (byte)(code | 0x08);
            }
            if (!AppData.TD_KBLib.SetDisabledKey(code))
            {
                AppData.CustomMessageBox.ShowDialog("ModifyFailed", "PressDelete");
            }
        }

        /// <summary>
        /// Function index 1 holds the Win-lock switch (0 off, 1 on; any other value leaves the
        /// switch alone). Index 9 holds the combo box position. The same parameter variable is
        /// reused for both reads.
        /// </summary>
        private void GetWinKeySwitch()
        {
            int FunctionIndex = 1;
            ushort parameter = 0;
            if(AppData.TD_KBLib.GetFuncitonSwitch((byte)FunctionIndex, ref parameter, null))
            {
                if (0 == parameter)
                {
                    switchButtonDisableWinKey.Switch = false;
                }
                else if (1 == parameter)
                {
                    switchButtonDisableWinKey.Switch = true;
                }
               
            }
            FunctionIndex = 9;
            if (AppData.TD_KBLib.GetFuncitonSwitch((byte)FunctionIndex, ref parameter, null))
            {
                // Only indexes inside the four combo items are applied; other values leave the
                // selection unchanged.
                if(((ushort)parameter >= 0)&&(parameter < comboDisableWinKeySet.Items.Count))
                {
                    comboDisableWinKeySet.SelectedIndex = parameter;
                }
                
            }
        }


        /// <summary>
        /// Reads function-key type, brightness and mode (pW) in one call.
        /// </summary>
        private void GetKeyPad010_033Message()
        {
            byte type = 0;
            byte pW = 0;

            if (AppData.TD_KBLib.GetKeyBoardBaseSetting(ref type, ref _backgroundBrightness, ref pW))
            {
                // Handlers are detached so that setting SelectedIndex and Checked below only
                // updates the display and sends nothing to the device. They are reattached at the
                // end.
                comboBoxFuncKey.SelectedIndexChanged -= comboBoxFuncKey_SelectedIndexChanged;
                radioButtonFuncKey_1.CheckedChanged -= radioButtonFuncKey_CheckedChanged;
                radioButtonFuncKey_2.CheckedChanged -= radioButtonFuncKey_CheckedChanged;

                // Device type to combo index: 8→0, 4→1, 2→2, 1→3.
                // comboBoxFuncKey_SelectedIndexChanged applies the inverse. Any other type keeps
                // the current selection.
                switch (type)
                {
                    case 1:
                        comboBoxFuncKey.SelectedIndex = 3;
                        break;
                    case 2:
                        comboBoxFuncKey.SelectedIndex = 2;
                        break;
                    case 4:
                        comboBoxFuncKey.SelectedIndex = 1;
                        break;
                    case 8:
                        comboBoxFuncKey.SelectedIndex = 0;
                        break;
                    default:
                        break;
                }

                labelFuncKey.Text = comboBoxFuncKey.Text;
                // pW 1 shows the fixed mode as a read-only label. pW 2 shows the editable combo
                // box. Other values leave both as they are.
                if (pW == 1)
                {
                    radioButtonFuncKey_1.Checked = true;
                    comboBoxFuncKey.Enabled = false;
                    comboBoxFuncKey.Visible = false;
                    labelFuncKey.Visible = true;
                }
                else if (pW == 2)
                {
                    radioButtonFuncKey_2.Checked = true;
                    comboBoxFuncKey.Enabled = true;
                    comboBoxFuncKey.Visible = true;
                    labelFuncKey.Visible = false;
                }

                comboBoxFuncKey.SelectedIndexChanged += comboBoxFuncKey_SelectedIndexChanged;
                radioButtonFuncKey_1.CheckedChanged += radioButtonFuncKey_CheckedChanged;
                radioButtonFuncKey_2.CheckedChanged += radioButtonFuncKey_CheckedChanged;
            }
        }

        private void KBFunctionSetting_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Reuses the visibility refresh. If the page is hidden, nothing is reloaded.
        /// </summary>
        public override void DeviceChanged()
        {
            KBFunctionSetting_VisibleChanged(null, null);
        }


        /// <summary>
        /// Refreshes only the group tied to each message code: 130 the disabled keys, 132 the
        /// function-key settings, 136 both lighting switches. Other codes are ignored.
        /// </summary>
        public override void FnKeyMessage(int lParam)
        {
            switch (lParam)
            {
                case 130:
                    GDisableKeyBoard();
                    break;
                case 132:
                    GetKeyPad010_033Message();
                    break;
                case 136:
                    WheelDirection();
                    LedBackGroungdSwitch();
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// A 144-entry key buffer is allocated before the read. A byCmd of 0xa1 shows the switch
        /// off, and any other returned command shows it on.
        /// </summary>
        void WheelDirection()
        {
            MKBLibBase.FWLed ledMsg = new MKBLibBase.FWLed();
            ledMsg.ledKey = new MKBLibBase.FWLedKey[144];
            if(AppData.TD_KBLib.GetAroundLighting(ref ledMsg,false))
            {
                if(ledMsg.byCmd == 0xa1)
                {
                    switchButtonWheelDirection.Switch = false;
                }
                else
                {
                    switchButtonWheelDirection.Switch = true;
                }
            }
        }

        //背景灯
        void LedBackGroungdSwitch()
        {
            MKBLibBase.FWLed ledMsg = new MKBLibBase.FWLed();
            ledMsg.ledKey = new MKBLibBase.FWLedKey[144];
            if(AppData.TD_KBLib.GetBackgroundLighting(ref ledMsg))
            {
                _backgroundBrightness = ledMsg.byBrightness;
                if (ledMsg.byCmd == 0x01)
                {
                    if (ledMsg.ledKey[0].scanCode == 0x81)
                    {
                        switchButtonBackgroundLighting.Switch = false;
                    }
                    else
                    {
                        switchButtonBackgroundLighting.Switch = true;
                    }
                }
                else if (ledMsg.byCmd == 0x02)
                {
                    for (int i = 0; i < ledMsg.Number; i++)
                    {
                        if (ledMsg.ledKey[i].color > 0)
                        {
                            switchButtonBackgroundLighting.Switch = true;
                            return;
                        }
                    }
                    switchButtonBackgroundLighting.Switch = false;
                }
            }
        }

        //设置背景灯开关
        void SwitchButtonBackgroundLighting_Click1(object sender, EventArgs e)
        {
            // The switch has ClickChangeSwitch set, so Switch already holds the requested state
            // here. On a failed write it is flipped back to match the device.
            if (switchButtonBackgroundLighting.Switch)
            {
                if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_On, 1))
                {
                    AppData.CustomMessageBox.ShowDialog("ModifyFailed", "DeviceFailed");
                    switchButtonBackgroundLighting.Switch = false;
                }
            }
            else
            {
                if (!AppData.TD_KBLib.SetEffectLighting(100, FWEffect.Turn_Off, 1))
                {
                    AppData.CustomMessageBox.ShowDialog("ModifyFailed", "DeviceFailed");
                    switchButtonBackgroundLighting.Switch = true;
                }
            }
        }

        //设置指示灯方向
        void SwitchButtonWheelDirection_Click1(object sender, EventArgs e)
        {
            // Writes byCmd 0x20 for on and 0xa1 for off, matching the value WheelDirection reads
            // as off. A failed write reverts the switch.
            MKBLibBase.FWLed ledMsg = new MKBLibBase.FWLed();
            ledMsg.ledKey = new MKBLibBase.FWLedKey[144];
            if (switchButtonWheelDirection.Switch)
            {
                ledMsg.byCmd = 0x20;
                ledMsg.byBrightness = 100;
                if (!AppData.TD_KBLib.SetAroundLighting(ledMsg))
                {
                    AppData.CustomMessageBox.ShowDialog("ModifyFailed", "DeviceFailed");
                    switchButtonWheelDirection.Switch = false;
                }
            }
            else
            {
                ledMsg.byCmd = 0xa1;
                ledMsg.byBrightness = 100;
                if (!AppData.TD_KBLib.SetAroundLighting(ledMsg))
                {
                    AppData.CustomMessageBox.ShowDialog("ModifyFailed", "DeviceFailed");
                    switchButtonWheelDirection.Switch = true;
                }
            }
            
        }

        void comboBoxFuncKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the index back to a device type, falling back to 1 if no item is selected. The
            // mode is sent as 2 only when the configurable radio is checked. For example, index 1
            // with the configurable radio checked sends type 4, pW 2.
            labelFuncKey.Text = comboBoxFuncKey.Text;
            byte type = 1;
            switch (comboBoxFuncKey.SelectedIndex)
            {
                case 0:
                    type = 8;
                    break;
                case 1:
                    type = 4;
                    break;
                case 2:
                    type = 2;
                    break;
                case 3:
                    type = 1;
                    break;
                default:
                    type = 1;
                    break;
            }
            byte pW = 1;
            if (radioButtonFuncKey_2.Checked)
            {
                pW = 2;
            }
            AppData.TD_KBLib.SetKeyBoardBaseSetting(type, _backgroundBrightness, pW);
        }

        /// <summary>
        /// Sends the selected index directly as function 9. The same index range is read back in
        /// GetWinKeySwitch.
        /// </summary>
        void comboBoxDisableWinKeySet_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppData.TD_KBLib.SetFuncitonSwitch(9, (ushort)comboDisableWinKeySet.SelectedIndex, null);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Both radios raise this when one is checked, so the radio being unchecked is ignored
        /// through the Checked test. Choosing fixed mode sets SelectedIndex to 0 while its handler
        /// is attached. If the index changes, that also sends type 8 with pW 1 before function 10
        /// is set.
        /// </summary>
        void radioButtonFuncKey_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            RadioButton radio = sender as RadioButton;
            if (radio != null && radio.Checked)
            {
                if (radio == radioButtonFuncKey_1)
                {

                    comboBoxFuncKey.Enabled = false;
                    comboBoxFuncKey.Visible =false;
                    comboBoxFuncKey.SelectedIndex = 0;
                    labelFuncKey.Visible = true;

                    AppData.TD_KBLib.SetFuncitonSwitch(10, 1, null);
                }
                else if (radio == radioButtonFuncKey_2)
                {
                    //可配置
                    comboBoxFuncKey.Enabled = true;
                    comboBoxFuncKey.Visible = true;
                    labelFuncKey.Visible = false;

                    AppData.TD_KBLib.SetFuncitonSwitch(10, 2, null);
                }
            }
            this.Cursor = Cursors.Default;
        }

        void buttonDefault_CommonButtonClick(object sender, EventArgs e)
        {
            // Nothing is changed unless the user confirms with OK.
            DialogResult retCode = AppData.CustomMessageBox.ShowDialog("Fn_Key", "Restore_default_settings", MessageBoxButtons.OKCancel);
            if (DialogResult.OK != retCode)
            {
                return;
            }
            
            this.Cursor = Cursors.WaitCursor;

            MKBLibBase.FWLed ledMsg = new MKBLibBase.FWLed();
            ledMsg.ledKey = new MKBLibBase.FWLedKey[144];
            // Sets the wheel light with command 0x21 at brightness 100, and the backlight to
            // breathing. Each switch is set on only when its write succeeds.
            ledMsg.byCmd = 0x21;
            ledMsg.Number = 5;

            _backgroundBrightness = 100;
            ledMsg.byBrightness = _backgroundBrightness;
            if (AppData.TD_KBLib.SetAroundLighting(ledMsg))
            {
                switchButtonWheelDirection.Switch = true;
            }

            if (AppData.TD_KBLib.SetEffectLighting(_backgroundBrightness, FWEffect.Breathing, 5))
            {
                switchButtonBackgroundLighting.Switch = true;
            }
            // Writes the Win lock only if it is currently off.
            if (!switchButtonDisableWinKey.Switch)
            {
                AppData.TD_KBLib.SetFuncitonSwitch(1, 1, null);
                switchButtonDisableWinKey.Switch = true;
            }
            //设置功能按键设定为可配置
            radioButtonFuncKey_2.Checked = true;
            // These assignments run with handlers attached, so they also write to the device. The
            // radio change sends function 10 as 2, index 3 sends type 1 with pW 2, and the Win-key
            // combo sends function 9 as 0.
            comboBoxFuncKey.SelectedIndex = 3;

            //禁用Win键速度设置为关闭
            comboDisableWinKeySet.SelectedIndex = 0;

            //设置功能键的相关属性为选中或者未选中

            cbDisCtrl.Checked = false;
            cbDisAlt.Checked = false;
            cbDisShift.Checked = false;
            cbDisWindows.Checked = false;
            // Each box that changes already writes the mask through cbDisableChecked. This final
            // call ensures a zero mask is sent even when no box changed.
            SetDisableKeyBoard();   


            this.Cursor = Cursors.Default;
        }

        //禁用WIN键的开关
        void SwitchButtonDisableWinKey_Click1(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Sends 1 when the switch shows on and 0 when it shows off, the same values
            // GetWinKeySwitch reads.
            AppData.TD_KBLib.SetFuncitonSwitch((byte)1,(ushort)(switchButtonDisableWinKey.Switch?1:0), null);
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Shared CheckedChanged handler for all four modifier boxes. Any change rewrites the whole
        /// mask.
        /// </summary>
        private void cbDisableChecked(object sender, EventArgs e)
        {
            SetDisableKeyBoard();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The order of items in comboBoxFuncKey and
        /// comboDisableWinKeySet sets the index values that the device mappings above rely on.
        /// radioButtonFuncKey_1 starts checked and labelFuncKey starts hidden until the device is
        /// read.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelConfigName = new Label();
            this.cancle = new CommonButton();
            this.panelShadowEx1 = new PanelShadowEx();
            this.labelFuncKey = new Label();
            this.switchButtonDisableWinKey = new CommonSwitch();
            this.labelDisableWinKey = new Label();
            this.panelDisableKey = new Panel();
            this.cbDisShift = new CheckBoxEx();
            this.cbDisWindows = new CheckBoxEx();
            this.cbDisCtrl = new CheckBoxEx();
            this.cbDisAlt = new CheckBoxEx();
            this.labelShift = new Label();
            this.labelWindows = new Label();
            this.labelCtrl = new Label();
            this.labelAlt = new Label();
            this.panelFuncKey = new Panel();
            this.radioButtonFuncKey_2 = new RadioButtonEx();
            this.radioButtonFuncKey_1 = new RadioButtonEx();
            this.labelFuncKeyTitle = new Label();
            this.comboDisableWinKeySet = new CSharpWin.ComboBoxEx();
            this.comboBoxFuncKey = new CSharpWin.ComboBoxEx();
            this.labelDisableWinKeySet = new Label();
            this.labelFuncKeyName = new Label();
            this.switchButtonWheelDirection = new CommonSwitch();
            this.switchButtonBackgroundLighting = new CommonSwitch();
            this.labelWheelDirection = new Label();
            this.labelBackgroundLighting = new Label();
            this.labelDisableKeyTitle = new Label();
            this.panelShadowEx1.SuspendLayout();
            this.panelDisableKey.SuspendLayout();
            this.panelFuncKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelConfigName
            // 
            this.labelConfigName.BackColor = Color.Transparent;
            this.labelConfigName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelConfigName.ForeColor = Color.White;
            this.labelConfigName.Location = new Point(636, 18);
            this.labelConfigName.Name = "labelConfigName";
            this.labelConfigName.Size = new Size(135, 21);
            this.labelConfigName.TabIndex = 60;
            this.labelConfigName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cancle
            // 
            this.cancle.BackColor = Color.Transparent;
            this.cancle.ButtonText = "Restore Defaults";
            this.cancle.Location = new Point(307, 410);
            this.cancle.Margin = new Padding(4);
            this.cancle.Name = "cancle";
            this.cancle.Size = new Size(163, 36);
            this.cancle.TabIndex = 59;
            this.cancle.TextNormalColor = Color.FromArgb(86, 89, 101);
            this.cancle.TextSize = 14F;
            this.cancle.CommonButtonClick += new CommonButton.CButtonClick(this.buttonDefault_CommonButtonClick);
            // 
            // panelShadowEx1
            // 
            this.panelShadowEx1.BackColor = Color.Transparent;
            this.panelShadowEx1.Controls.Add(this.labelDisableKeyTitle);
            this.panelShadowEx1.Controls.Add(this.labelFuncKey);
            this.panelShadowEx1.Controls.Add(this.switchButtonDisableWinKey);
            this.panelShadowEx1.Controls.Add(this.labelDisableWinKey);
            this.panelShadowEx1.Controls.Add(this.panelDisableKey);
            this.panelShadowEx1.Controls.Add(this.panelFuncKey);
            this.panelShadowEx1.Controls.Add(this.labelFuncKeyTitle);
            this.panelShadowEx1.Controls.Add(this.comboDisableWinKeySet);
            this.panelShadowEx1.Controls.Add(this.comboBoxFuncKey);
            this.panelShadowEx1.Controls.Add(this.labelDisableWinKeySet);
            this.panelShadowEx1.Controls.Add(this.labelFuncKeyName);
            this.panelShadowEx1.Controls.Add(this.switchButtonWheelDirection);
            this.panelShadowEx1.Controls.Add(this.switchButtonBackgroundLighting);
            this.panelShadowEx1.Controls.Add(this.labelWheelDirection);
            this.panelShadowEx1.Controls.Add(this.labelBackgroundLighting);
            this.panelShadowEx1.Location = new Point(65, 76);
            this.panelShadowEx1.Name = "panelShadowEx1";
            this.panelShadowEx1.ShadowThickness = 15;
            this.panelShadowEx1.Size = new Size(654, 295);
            this.panelShadowEx1.TabIndex = 0;
            // 
            // labelFuncKey
            // 
            this.labelFuncKey.AutoSize = true;
            this.labelFuncKey.BackColor = Color.FromArgb(12, 12, 14);
            this.labelFuncKey.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelFuncKey.ForeColor = Color.White;
            this.labelFuncKey.Location = new Point(112, 56);
            this.labelFuncKey.Name = "labelFuncKey";
            this.labelFuncKey.Size = new Size(51, 20);
            this.labelFuncKey.TabIndex = 92;
            this.labelFuncKey.Text = "Function Key";
            this.labelFuncKey.Visible = false;
            // 
            // switchButtonDisableWinKey
            // 
            this.switchButtonDisableWinKey.BackColor = Color.Transparent;
            this.switchButtonDisableWinKey.ClickChangeSwitch = true;
            this.switchButtonDisableWinKey.Location = new Point(116, 143);
            this.switchButtonDisableWinKey.Name = "switchButtonDisableWinKey";
            this.switchButtonDisableWinKey.Size = new Size(42, 20);
            this.switchButtonDisableWinKey.Switch = false;
            this.switchButtonDisableWinKey.TabIndex = 91;
            this.switchButtonDisableWinKey.Click1 += new EventHandler(this.SwitchButtonDisableWinKey_Click1);
            // 
            // labelDisableWinKey
            // 
            this.labelDisableWinKey.AutoSize = true;
            this.labelDisableWinKey.BackColor = Color.FromArgb(12, 12, 14);
            this.labelDisableWinKey.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelDisableWinKey.ForeColor = Color.White;
            this.labelDisableWinKey.Location = new Point(42, 142);
            this.labelDisableWinKey.Name = "labelDisableWinKey";
            this.labelDisableWinKey.Size = new Size(65, 20);
            this.labelDisableWinKey.TabIndex = 90;
            this.labelDisableWinKey.Text = "Win Lock";
            // 
            // panelDisableKey
            // 
            this.panelDisableKey.BackColor = Color.FromArgb(12, 12, 14);
            this.panelDisableKey.Controls.Add(this.cbDisShift);
            this.panelDisableKey.Controls.Add(this.cbDisWindows);
            this.panelDisableKey.Controls.Add(this.cbDisCtrl);
            this.panelDisableKey.Controls.Add(this.cbDisAlt);
            this.panelDisableKey.Controls.Add(this.labelShift);
            this.panelDisableKey.Controls.Add(this.labelWindows);
            this.panelDisableKey.Controls.Add(this.labelCtrl);
            this.panelDisableKey.Controls.Add(this.labelAlt);
            this.panelDisableKey.Location = new Point(349, 152);
            this.panelDisableKey.Name = "panelDisableKey";
            this.panelDisableKey.Size = new Size(273, 109);
            this.panelDisableKey.TabIndex = 89;
            // 
            // cbDisShift
            // 
            this.cbDisShift.AutoSize = true;
            this.cbDisShift.BackColor = Color.FromArgb(12, 12, 14);
            this.cbDisShift.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
            this.cbDisShift.FlatAppearance.CheckedBackColor = Color.FromArgb(248, 37, 70);
            this.cbDisShift.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cbDisShift.ForeColor = Color.White;
            this.cbDisShift.Location = new Point(110, 85);
            this.cbDisShift.Margin = new Padding(3, 2, 3, 2);
            this.cbDisShift.Name = "cbDisShift";
            this.cbDisShift.RectNormalColor = Color.White;
            this.cbDisShift.Size = new Size(51, 21);
            this.cbDisShift.TabIndex = 70;
            this.cbDisShift.Text = "Disable";
            this.cbDisShift.UseVisualStyleBackColor = false;
            this.cbDisShift.CheckedChanged += new EventHandler(this.cbDisableChecked);
            // 
            // cbDisWindows
            // 
            this.cbDisWindows.AutoSize = true;
            this.cbDisWindows.BackColor = Color.FromArgb(12, 12, 14);
            this.cbDisWindows.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
            this.cbDisWindows.FlatAppearance.CheckedBackColor = Color.FromArgb(248, 37, 70);
            this.cbDisWindows.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cbDisWindows.ForeColor = Color.White;
            this.cbDisWindows.Location = new Point(110, 58);
            this.cbDisWindows.Margin = new Padding(3, 2, 3, 2);
            this.cbDisWindows.Name = "cbDisWindows";
            this.cbDisWindows.RectNormalColor = Color.White;
            this.cbDisWindows.Size = new Size(51, 21);
            this.cbDisWindows.TabIndex = 69;
            this.cbDisWindows.Text = "Disable";
            this.cbDisWindows.UseVisualStyleBackColor = false;
            this.cbDisWindows.CheckedChanged += new EventHandler(this.cbDisableChecked);
            // 
            // cbDisCtrl
            // 
            this.cbDisCtrl.AutoSize = true;
            this.cbDisCtrl.BackColor = Color.FromArgb(12, 12, 14);
            this.cbDisCtrl.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
            this.cbDisCtrl.FlatAppearance.CheckedBackColor = Color.FromArgb(248, 37, 70);
            this.cbDisCtrl.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cbDisCtrl.ForeColor = Color.White;
            this.cbDisCtrl.Location = new Point(110, 31);
            this.cbDisCtrl.Margin = new Padding(3, 2, 3, 2);
            this.cbDisCtrl.Name = "cbDisCtrl";
            this.cbDisCtrl.RectNormalColor = Color.White;
            this.cbDisCtrl.Size = new Size(51, 21);
            this.cbDisCtrl.TabIndex = 68;
            this.cbDisCtrl.Text = "Disable";
            this.cbDisCtrl.UseVisualStyleBackColor = false;
            this.cbDisCtrl.CheckedChanged += new EventHandler(this.cbDisableChecked);
            // 
            // cbDisAlt
            // 
            this.cbDisAlt.AutoSize = true;
            this.cbDisAlt.BackColor = Color.FromArgb(12, 12, 14);
            this.cbDisAlt.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
            this.cbDisAlt.FlatAppearance.CheckedBackColor = Color.FromArgb(248, 37, 70);
            this.cbDisAlt.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cbDisAlt.ForeColor = Color.White;
            this.cbDisAlt.Location = new Point(110, 4);
            this.cbDisAlt.Margin = new Padding(3, 2, 3, 2);
            this.cbDisAlt.Name = "cbDisAlt";
            this.cbDisAlt.RectNormalColor = Color.White;
            this.cbDisAlt.Size = new Size(51, 21);
            this.cbDisAlt.TabIndex = 67;
            this.cbDisAlt.Text = "Disable";
            this.cbDisAlt.UseVisualStyleBackColor = false;
            this.cbDisAlt.CheckedChanged += new EventHandler(this.cbDisableChecked);
            // 
            // labelShift
            // 
            this.labelShift.AutoSize = true;
            this.labelShift.BackColor = Color.FromArgb(12, 12, 14);
            this.labelShift.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelShift.ForeColor = Color.White;
            this.labelShift.Location = new Point(3, 83);
            this.labelShift.Name = "labelShift";
            this.labelShift.Size = new Size(75, 20);
            this.labelShift.TabIndex = 11;
            this.labelShift.Text = "Shift";
            // 
            // labelWindows
            // 
            this.labelWindows.AutoSize = true;
            this.labelWindows.BackColor = Color.FromArgb(12, 12, 14);
            this.labelWindows.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelWindows.ForeColor = Color.White;
            this.labelWindows.Location = new Point(3, 56);
            this.labelWindows.Name = "labelWindows";
            this.labelWindows.Size = new Size(85, 20);
            this.labelWindows.TabIndex = 10;
            this.labelWindows.Text = "Windows";
            // 
            // labelCtrl
            // 
            this.labelCtrl.AutoSize = true;
            this.labelCtrl.BackColor = Color.FromArgb(12, 12, 14);
            this.labelCtrl.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelCtrl.ForeColor = Color.White;
            this.labelCtrl.Location = new Point(3, 29);
            this.labelCtrl.Name = "labelCtrl";
            this.labelCtrl.Size = new Size(53, 20);
            this.labelCtrl.TabIndex = 9;
            this.labelCtrl.Text = "Ctrl";
            // 
            // labelAlt
            // 
            this.labelAlt.AutoSize = true;
            this.labelAlt.BackColor = Color.FromArgb(12, 12, 14);
            this.labelAlt.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelAlt.ForeColor = Color.White;
            this.labelAlt.Location = new Point(3, 2);
            this.labelAlt.Name = "labelAlt";
            this.labelAlt.Size = new Size(63, 20);
            this.labelAlt.TabIndex = 8;
            this.labelAlt.Text = "Alt";
            // 
            // panelFuncKey
            // 
            this.panelFuncKey.BackColor = Color.FromArgb(12, 12, 14);
            this.panelFuncKey.Controls.Add(this.radioButtonFuncKey_2);
            this.panelFuncKey.Controls.Add(this.radioButtonFuncKey_1);
            this.panelFuncKey.Location = new Point(349, 73);
            this.panelFuncKey.Name = "panelFuncKey";
            this.panelFuncKey.Size = new Size(273, 33);
            this.panelFuncKey.TabIndex = 88;
            // 
            // radioButtonFuncKey_2
            // 
            this.radioButtonFuncKey_2.AutoSize = true;
            this.radioButtonFuncKey_2.BackColor = Color.Transparent;
            this.radioButtonFuncKey_2.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
            this.radioButtonFuncKey_2.FlatStyle = FlatStyle.Flat;
            this.radioButtonFuncKey_2.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonFuncKey_2.ForeColor = Color.White;
            this.radioButtonFuncKey_2.Location = new Point(144, 5);
            this.radioButtonFuncKey_2.Name = "radioButtonFuncKey_2";
            this.radioButtonFuncKey_2.Size = new Size(110, 24);
            this.radioButtonFuncKey_2.TabIndex = 85;
            this.radioButtonFuncKey_2.Tag = "FuncKey";
            this.radioButtonFuncKey_2.Text = "Configurable";
            this.radioButtonFuncKey_2.TextForeColor = Color.White;
            this.radioButtonFuncKey_2.UseVisualStyleBackColor = false;
            this.radioButtonFuncKey_2.CheckedChanged += new EventHandler(this.radioButtonFuncKey_CheckedChanged);
            // 
            // radioButtonFuncKey_1
            // 
            this.radioButtonFuncKey_1.AutoSize = true;
            this.radioButtonFuncKey_1.BackColor = Color.Transparent;
            this.radioButtonFuncKey_1.Checked = true;
            this.radioButtonFuncKey_1.FlatAppearance.BorderColor = Color.FromArgb(248, 37, 70);
            this.radioButtonFuncKey_1.FlatStyle = FlatStyle.Flat;
            this.radioButtonFuncKey_1.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonFuncKey_1.ForeColor = Color.FromArgb(248, 37, 70);
            this.radioButtonFuncKey_1.Location = new Point(8, 5);
            this.radioButtonFuncKey_1.Name = "radioButtonFuncKey_1";
            this.radioButtonFuncKey_1.Size = new Size(110, 24);
            this.radioButtonFuncKey_1.TabIndex = 84;
            this.radioButtonFuncKey_1.TabStop = true;
            this.radioButtonFuncKey_1.Tag = "FuncKey";
            this.radioButtonFuncKey_1.Text = "Fixed";
            this.radioButtonFuncKey_1.TextForeColor = Color.White;
            this.radioButtonFuncKey_1.UseVisualStyleBackColor = false;
            this.radioButtonFuncKey_1.CheckedChanged += new EventHandler(this.radioButtonFuncKey_CheckedChanged);
            // 
            // labelFuncKeyTitle
            // 
            this.labelFuncKeyTitle.AutoSize = true;
            this.labelFuncKeyTitle.BackColor = Color.FromArgb(12, 12, 14);
            this.labelFuncKeyTitle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelFuncKeyTitle.ForeColor = Color.White;
            this.labelFuncKeyTitle.Location = new Point(353, 48);
            this.labelFuncKeyTitle.Name = "labelFuncKeyTitle";
            this.labelFuncKeyTitle.Size = new Size(74, 21);
            this.labelFuncKeyTitle.TabIndex = 83;
            this.labelFuncKeyTitle.Text = "Function Key Mode";
            // 
            // comboDisableWinKeySet
            // 
            this.comboDisableWinKeySet.ArrowColor = Color.FromArgb(204, 204, 204);
            this.comboDisableWinKeySet.BackColor = Color.FromArgb(98, 98, 98);
            this.comboDisableWinKeySet.BaseColor = Color.FromArgb(98, 98, 98);
            this.comboDisableWinKeySet.BorderColor = Color.FromArgb(98, 98, 98);
            this.comboDisableWinKeySet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDisableWinKeySet.FlatStyle = FlatStyle.Flat;
            this.comboDisableWinKeySet.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboDisableWinKeySet.ForeColor = Color.White;
            this.comboDisableWinKeySet.FormattingEnabled = true;
            this.comboDisableWinKeySet.Items.AddRange(new object[] {
            "Off",
            "Low",
            "Medium",
            "High"});
            this.comboDisableWinKeySet.Location = new Point(116, 95);
            this.comboDisableWinKeySet.Name = "comboDisableWinKeySet";
            this.comboDisableWinKeySet.Size = new Size(118, 25);
            this.comboDisableWinKeySet.TabIndex = 82;
            this.comboDisableWinKeySet.SelectedIndexChanged += new EventHandler(this.comboBoxDisableWinKeySet_SelectedIndexChanged);
            this.comboDisableWinKeySet.DropDownClosed += new EventHandler(this.KBFunctionSetting_LostFocus);
            // 
            // comboBoxFuncKey
            // 
            this.comboBoxFuncKey.ArrowColor = Color.FromArgb(204, 204, 204);
            this.comboBoxFuncKey.BackColor = Color.FromArgb(98, 98, 98);
            this.comboBoxFuncKey.BaseColor = Color.FromArgb(98, 98, 98);
            this.comboBoxFuncKey.BorderColor = Color.FromArgb(98, 98, 98);
            this.comboBoxFuncKey.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFuncKey.FlatStyle = FlatStyle.Flat;
            this.comboBoxFuncKey.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxFuncKey.ForeColor = Color.White;
            this.comboBoxFuncKey.FormattingEnabled = true;
            this.comboBoxFuncKey.Items.AddRange(new object[] {
            "Mode 1",
            "Mode 2",
            "Mode 3",
            "Mode 4"});
            this.comboBoxFuncKey.Location = new Point(116, 55);
            this.comboBoxFuncKey.Name = "comboBoxFuncKey";
            this.comboBoxFuncKey.Size = new Size(118, 25);
            this.comboBoxFuncKey.TabIndex = 80;
            this.comboBoxFuncKey.SelectedIndexChanged += new EventHandler(this.comboBoxFuncKey_SelectedIndexChanged);
            this.comboBoxFuncKey.DropDownClosed += new EventHandler(this.KBFunctionSetting_LostFocus);
            // 
            // labelDisableWinKeySet
            // 
            this.labelDisableWinKeySet.AutoSize = true;
            this.labelDisableWinKeySet.BackColor = Color.FromArgb(12, 12, 14);
            this.labelDisableWinKeySet.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelDisableWinKeySet.ForeColor = Color.White;
            this.labelDisableWinKeySet.Location = new Point(42, 97);
            this.labelDisableWinKeySet.Name = "labelDisableWinKeySet";
            this.labelDisableWinKeySet.Size = new Size(65, 20);
            this.labelDisableWinKeySet.TabIndex = 79;
            this.labelDisableWinKeySet.Text = "Win Key Set";
            // 
            // labelFuncKeyName
            // 
            this.labelFuncKeyName.AutoSize = true;
            this.labelFuncKeyName.BackColor = Color.FromArgb(12, 12, 14);
            this.labelFuncKeyName.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelFuncKeyName.ForeColor = Color.White;
            this.labelFuncKeyName.Location = new Point(42, 56);
            this.labelFuncKeyName.Name = "labelFuncKeyName";
            this.labelFuncKeyName.Size = new Size(51, 20);
            this.labelFuncKeyName.TabIndex = 77;
            this.labelFuncKeyName.Text = "Function Key";
            // 
            // switchButtonWheelDirection
            // 
            this.switchButtonWheelDirection.BackColor = Color.Transparent;
            this.switchButtonWheelDirection.ClickChangeSwitch = true;
            this.switchButtonWheelDirection.Location = new Point(116, 227);
            this.switchButtonWheelDirection.Name = "switchButtonWheelDirection";
            this.switchButtonWheelDirection.Size = new Size(42, 20);
            this.switchButtonWheelDirection.Switch = false;
            this.switchButtonWheelDirection.TabIndex = 76;
            this.switchButtonWheelDirection.Click1 += new EventHandler(this.SwitchButtonWheelDirection_Click1);
            // 
            // switchButtonBackgroundLighting
            // 
            this.switchButtonBackgroundLighting.BackColor = Color.Transparent;
            this.switchButtonBackgroundLighting.ClickChangeSwitch = true;
            this.switchButtonBackgroundLighting.Location = new Point(116, 184);
            this.switchButtonBackgroundLighting.Name = "switchButtonBackgroundLighting";
            this.switchButtonBackgroundLighting.Size = new Size(42, 20);
            this.switchButtonBackgroundLighting.Switch = false;
            this.switchButtonBackgroundLighting.TabIndex = 75;
            this.switchButtonBackgroundLighting.Click1 += new EventHandler(this.SwitchButtonBackgroundLighting_Click1);
            // 
            // labelWheelDirection
            // 
            this.labelWheelDirection.AutoSize = true;
            this.labelWheelDirection.BackColor = Color.FromArgb(12, 12, 14);
            this.labelWheelDirection.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelWheelDirection.ForeColor = Color.White;
            this.labelWheelDirection.Location = new Point(42, 224);
            this.labelWheelDirection.Name = "labelWheelDirection";
            this.labelWheelDirection.Size = new Size(65, 20);
            this.labelWheelDirection.TabIndex = 8;
            this.labelWheelDirection.Text = "Wheel Light";
            // 
            // labelBackgroundLighting
            // 
            this.labelBackgroundLighting.AutoSize = true;
            this.labelBackgroundLighting.BackColor = Color.FromArgb(12, 12, 14);
            this.labelBackgroundLighting.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelBackgroundLighting.ForeColor = Color.White;
            this.labelBackgroundLighting.Location = new Point(42, 183);
            this.labelBackgroundLighting.Name = "labelBackgroundLighting";
            this.labelBackgroundLighting.Size = new Size(65, 20);
            this.labelBackgroundLighting.TabIndex = 7;
            this.labelBackgroundLighting.Text = "Backlight";
            // 
            // labelDisableKeyTitle
            // 
            this.labelDisableKeyTitle.AutoSize = true;
            this.labelDisableKeyTitle.BackColor = Color.FromArgb(12, 12, 14);
            this.labelDisableKeyTitle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelDisableKeyTitle.ForeColor = Color.White;
            this.labelDisableKeyTitle.Location = new Point(353, 126);
            this.labelDisableKeyTitle.Name = "labelDisableKeyTitle";
            this.labelDisableKeyTitle.Size = new Size(74, 21);
            this.labelDisableKeyTitle.TabIndex = 93;
            this.labelDisableKeyTitle.Text = "Disable Keys";
            // 
            // KBFunctionSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImage = DeviceManage.Properties.Resources.背景_102;
            this.ClientSize = new Size(779, 477);
            this.Controls.Add(this.labelConfigName);
            this.Controls.Add(this.cancle);
            this.Controls.Add(this.panelShadowEx1);
            this.Name = "KBFunctionSetting";
            this.Text = "KBFunctionSetting";
            this.FormClosing += new FormClosingEventHandler(this.KBFunctionSetting_FormClosing);
            this.Load += new EventHandler(this.KBFunctionSetting_Load);
            this.VisibleChanged += new EventHandler(this.KBFunctionSetting_VisibleChanged);
            this.panelShadowEx1.ResumeLayout(false);
            this.panelShadowEx1.PerformLayout();
            this.panelDisableKey.ResumeLayout(false);
            this.panelDisableKey.PerformLayout();
            this.panelFuncKey.ResumeLayout(false);
            this.panelFuncKey.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

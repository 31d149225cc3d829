/*
 * Reads and writes a keyboard's LED settings through AppData.TD_KBLib, for a 36-lamp surround
 * strip and for the keycap backlight. On load it binds the two mode combo boxes to enum data
 * sources and maps the strip picture boxes into m_ArLedObject. It also starts both
 * KeyLedThreadManage instances and restores the saved custom swatch colours. Each time the form
 * becomes visible, GetArroundLighting and GetBackgroundLighting read the device and set the
 * controls, with the change handlers detached so the read is not sent back. SetArroundLighting
 * goes the other way: it builds an FWLed packet from m_szArLedColor in custom mode, or from the
 * selected fixed mode and colour, and sends it. In custom strip mode, a mouse drag draws a
 * selection rectangle and tags each lamp it overlaps with "1".
 */
#region

using DevComponents.DotNetBar.Controls;
using DeviceManage.HookEngine;
using DSAPI;
using EnumExtensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DeviceManage
{
    public partial class LEDSettingTKM600 : FormBase
    {
        #region 逻辑变量定义
        readonly Color[] m_ArRainbowColor = {
                Color.FromArgb(160, 0x02, 0x00),
                Color.FromArgb(160, 0x52, 0x00),
                Color.FromArgb(160, 0xa0, 0x00),
                Color.FromArgb(0x00, 0xa0, 0x02),
                Color.FromArgb(0x00, 0xa0, 0xa0),
                Color.FromArgb(0x02, 0x00, 0xa0),
                Color.FromArgb(0xa0, 0x00, 0xa0)
            };
        /// <summary>
        /// Holds the 36 strip lamp controls in strip order, with slot i holding pbArLed(i+1).
        /// FormBase_Load fills it, so any walk over it before load meets null entries. A lamp's Tag
        /// is "1" when it lies in the last drag selection and "" otherwise.
        /// </summary>
        System.Windows.Forms.Control[] m_ArLedObject = new Control[36];
        /// <summary>
        /// Holds one colour per strip lamp, indexed like m_ArLedObject. All entries are Black after
        /// load. In custom mode SetArroundLighting sends entry i as lamp scan code i+1.
        /// </summary>
        private Color[] m_szArLedColor = new Color[36];
        /// <summary>
        /// True only between a MouseDown in custom strip mode and the next MouseUp. MouseMove and
        /// MouseUp return at once while it is false.
        /// </summary>
        private bool m_isMouseDown;
        private Point m_pMouseS;
        private Point m_pMouseE;
        /// <summary>
        /// The normalised selection rectangle built in MouseMove from m_pMouseS and m_pMouseE. It
        /// stays empty after a click without movement, and MouseUp treats that as no selection.
        /// </summary>
        private Rectangle m_rect;
        /// <summary>
        /// The slider's value captured in trackBar_MouseDown, before any drag changes it.
        /// </summary>
        int m_iTrackBarValue;
        /// <summary>
        /// Five ascending brightness levels spanning the full byte range 0 to 255.
        /// </summary>
        private int[] m_BrightValue = new int[] { 0, 64, 128, 191, 255 };
        /// <summary>
        /// The last colour known for each single-colour strip mode. Black means no colour is known
        /// yet. SetArroundLighting checks this to decide whether to re-read the device after a send
        /// without a colour.
        /// </summary>
        private Color m_ArConstantLedColor = Color.Black;
        private Color m_ArBreathLedColor = Color.Black;
        private Color m_ArFlowLedColor = Color.Black;
        private KeyLedModeEnum _currentLedMode;
        /// <summary>
        /// Two thread managers, one for the keycap backlight and one for the strip. Both raise
        /// their events into the same two handlers of this form, and both are disposed in
        /// FormClosing.
        /// </summary>
        private KeyLedThreadManage<KeyLocationEnum> KeyCapLedManage = new KeyLedThreadManage<KeyLocationEnum>();
        private KeyLedThreadManage<KeyLocationEnum> ArroundLedManage = new KeyLedThreadManage<KeyLocationEnum>();
        private bool m_bLoadArProject = true;
        private bool m_bLoadKCProject = true;
        #endregion

        #region 控件定义
        private IContainer components;
        private Panel pnArLedMode;
        private Label lblArLedMode;
        private Panel pnArColorPicker;
        private Label lblCustomeColor;
        private Label lblDefaultColor;
        private Panel pnKeyboard;
        private Label lblSpeedKC;
        private Button button1;
        private Label lblArBrightness;
        private Label lblSpeed;
        private PictureBox pbArroundOff;
        private Label lblArLight;
        private Label lblArDark;
        private Label lblFast;
        private Label lblSlow;
        private PictureBox pbDefColor8;
        private PictureBox pbDefColor9;
        private PictureBox pbDefColor7;
        private PictureBox pbDefColor6;
        private PictureBox pbDefColor5;
        private PictureBox pbDefColor4;
        private PictureBox pbDefColor2;
        private PictureBox pbDefColor1;
        private PictureBox pbDefColor3;
        private PictureBox CustomeColor6;
        private PictureBox CustomeColor5;
        private PictureBox CustomeColor4;
        private PictureBox CustomeColor2;
        private PictureBox CustomeColor1;
        private PictureBox CustomeColor3;
        private PictureBox pbArLed1;
        private PictureBox pbArLed7;
        private PictureBox pbArLed6;
        private PictureBox pbArLed5;
        private PictureBox pbArLed4;
        private PictureBox pbArLed3;
        private PictureBox pbArLed2;
        private Panel pnCustomColor;
        private Panel pnDefaultColor;
        private PictureBox pbArLed34;
        private PictureBox pbArLed33;
        private PictureBox pbArLed32;
        private PictureBox pbArLed31;
        private PictureBox pbArLed30;
        private PictureBox pbArLed29;
        private PictureBox pbArLed28;
        private PictureBox pbArLed27;
        private PictureBox pbArLed26;
        private PictureBox pbArLed25;
        private PictureBox pbArLed24;
        private PictureBox pbArLed23;
        private PictureBox pbArLed22;
        private PictureBox pbArLed21;
        private PictureBox pbArLed20;
        private PictureBox pbArLed19;
        private PictureBox pbArLed18;
        private PictureBox pbArLed17;
        private PictureBox pbArLed16;
        private PictureBox pbArLed15;
        private PictureBox pbArLed14;
        private PictureBox pbArLed13;
        private PictureBox pbArLed12;
        private PictureBox pbArLed11;
        private PictureBox pbArLed10;
        private PictureBox pbArLed9;
        private PictureBox pbArLed8;
        private Label lblArRight;
        private Label lblArBottom;
        private Label lblArLeft;
        private Label lblArTop;
        private Label lblFastKC;
        private Label lblSlowKC;
        /// <summary>
        /// GetBackgroundLighting calls ClearKeyCheck on this control whenever the fixed backlight
        /// mode read from the device differs from the current selection.
        /// </summary>
        private TKM600 mkB600;
        private Label lblKeyTop;
        private Label lblKeyLeft;
        private Label lblKeyRight;
        private Label lblKeyBottom;
        private PictureBox pbArLed36;
        private PictureBox pbArLed35;
        private System.Windows.Forms.Timer timer1;
        private Panel panel2;
        private Label label1;
        private CheckBoxX rbFixArLedMode;
        private CheckBoxX rbCustomArLedMode;
        private CheckBoxX cbKeycapLed;
        private CheckBoxX cbArroundLed;
        private ButtonEx btResetArLed;
        private ButtonEx btSaveArLed;
        private ButtonEx btLoadArLed;
        /// <summary>
        /// The code indexes m_ArroundLedValue both by this combo's SelectedIndex and by an
        /// ArroundLedModeEnum value cast to int. The combo's item order and the enum order must
        /// therefore line up with that table.
        /// </summary>
        private DeviceManage.Controls.ColorCommboBoxEx cbbArLedMode;
        private ColorSlider trackBarArTimes;
        private ColorSlider trackBarArBrightness;
        private Panel panel3;
        private ColorSlider trackBarKCBrightness;
        private ColorSlider trackBarKCTimes;
        /// <summary>
        /// Its SelectedIndex is matched against positions in m_KeyCapLedValue when the backlight
        /// mode is read back.
        /// </summary>
        private DeviceManage.Controls.ColorCommboBoxEx cbbKeyLedMode;
        private Label lblLightKC;
        private Label lblDarkKC;
        private Label lblDeep;
        private Label lblShallow;
        private Label lblBrightnessKC;
        private Label lblRedDepth;
        private Label lblKCLedMode;
        private Panel panel1;
        private CheckBoxX rbCustomKCLedMode;
        private CheckBoxX rbFixKCLedMode;
        private Label label2;
        private ButtonEx btResetKeyLed;
        private ButtonEx btSaveKeyLed;
        private ButtonEx btLoadKeyLed;
        private ColorSlider trackBarRedDepth;
        private Panel pnKeyCapColorPicker;
        private Panel pnKeyCapColor;
        private PictureBox pbKPColorBlack;
        private PictureBox pbKPColorRed;
        private Label label4;
        private PanelNoFlicker pnKey;
        #endregion

        #region 窗体

        #region 初始化

        public LEDSettingTKM600()
        {
            InitializeComponent();

            // AllPaintingInWmPaint with OptimizedDoubleBuffer paints the background and the
            // foreground into one buffer. ResizeRedraw invalidates the whole form on every resize.
            // UpdateStyles applies the new flags to the window that already exists.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

        }

        /// <summary>
        /// 界面加载
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            // The base load runs first, before any control here is bound or positioned.
            base.FormBase_Load(sender, e);
            //背光和灯带的panel位置归0
            pnKey.Location = new Point(0, 0);
            //绑定灯带模式控件数据
            cbbArLedMode.SelectedIndexChanged -= cbbArLedMode_SelectedIndexChanged;
            // The handler is detached around the binding because assigning DataSource and then
            // SelectedIndex = -1 both raise SelectedIndexChanged. Without the detach, the handler
            // would run with no valid mode selected. The -1 leaves the combo empty until
            // GetArroundLighting picks the device's mode.
            cbbArLedMode.DisplayMember = "DisplayValue";
            cbbArLedMode.ValueMember = "Value";
            cbbArLedMode.DataSource = new EnumExtensions.EnumExtensions.EnumDataSource2<ArroundLedModeEnum>();
            cbbArLedMode.SelectedIndex = -1;
            cbbArLedMode.SelectedIndexChanged += cbbArLedMode_SelectedIndexChanged;
            //绑定背光模式控件数据
            cbbKeyLedMode.SelectedIndexChanged -= cbbKeyLedMode_SelectedIndexChanged;
            // Same detach, bind and clear pattern for the backlight mode combo. Its mode is later
            // chosen by GetBackgroundLighting.
            cbbKeyLedMode.DisplayMember = "DisplayValue";
            cbbKeyLedMode.ValueMember = "Value";
            cbbKeyLedMode.DataSource = new EnumExtensions.EnumExtensions.EnumDataSource2<KeyLedModeEnum>();
            cbbKeyLedMode.SelectedIndex = -1;
            cbbKeyLedMode.SelectedIndexChanged += cbbKeyLedMode_SelectedIndexChanged;
            //灯带模式灯光赋值给对象
            pbArroundLed_Click(null, null);

            timer1.Stop();

            // This fixed mapping sets the order used by m_szArLedColor, by the drag selection and
            // by the scan codes i+1 in SetArroundLighting.
            m_ArLedObject[0] = pbArLed1;
            m_ArLedObject[1] = pbArLed2;
            m_ArLedObject[2] = pbArLed3;
            m_ArLedObject[3] = pbArLed4;
            m_ArLedObject[4] = pbArLed5;
            m_ArLedObject[5] = pbArLed6;
            m_ArLedObject[6] = pbArLed7;
            m_ArLedObject[7] = pbArLed8;
            m_ArLedObject[8] = pbArLed9;
            m_ArLedObject[9] = pbArLed10;
            m_ArLedObject[10] = pbArLed11;
            m_ArLedObject[11] = pbArLed12;
            m_ArLedObject[12] = pbArLed13;
            m_ArLedObject[13] = pbArLed14;
            m_ArLedObject[14] = pbArLed15;
            m_ArLedObject[15] = pbArLed16;
            m_ArLedObject[16] = pbArLed17;
            m_ArLedObject[17] = pbArLed18;
            m_ArLedObject[18] = pbArLed19;
            m_ArLedObject[19] = pbArLed20;
            m_ArLedObject[20] = pbArLed21;
            m_ArLedObject[21] = pbArLed22;
            m_ArLedObject[22] = pbArLed23;
            m_ArLedObject[23] = pbArLed24;
            m_ArLedObject[24] = pbArLed25;
            m_ArLedObject[25] = pbArLed26;
            m_ArLedObject[26] = pbArLed27;
            m_ArLedObject[27] = pbArLed28;
            m_ArLedObject[28] = pbArLed29;
            m_ArLedObject[29] = pbArLed30;
            m_ArLedObject[30] = pbArLed31;
            m_ArLedObject[31] = pbArLed32;
            m_ArLedObject[32] = pbArLed33;
            m_ArLedObject[33] = pbArLed34;
            m_ArLedObject[34] = pbArLed35;
            m_ArLedObject[35] = pbArLed36;

            // Every lamp starts Black, so a custom strip sent before any colour is picked carries
            // all-zero colours.
            for (int i = 0; i < m_szArLedColor.Length; i++)
            {
                m_szArLedColor[i] = Color.Black;
            }

            //灯带灯光管理监听相关事件
            ArroundLedManage.KeyColorChangeSend += KeyCapColorMessageSend;
            // Both managers feed the same two handlers, so strip and keycap updates arrive through
            // KeyCapColorMessageSend and ListKeyBoardColorMessageSend whichever manager raised
            // them. Each thread is started only after its subscriptions, so events it raises after
            // starting reach the form.
            ArroundLedManage.ArroundColorChangeSend += ListKeyBoardColorMessageSend;
            ArroundLedManage.StartSingleModeThread();

            //KeyCap灯光管理监听相关事件
            KeyCapLedManage.KeyColorChangeSend += KeyCapColorMessageSend;
            KeyCapLedManage.ArroundColorChangeSend += ListKeyBoardColorMessageSend;
            KeyCapLedManage.StartSingleModeThread();

            //加载自定义颜色
            string szColor = CommonUtil.GetAppSetting(CustomeColor1.Name);
            // Each of the six swatches is restored from the app setting keyed by the control's
            // Name, and an empty or missing value leaves the designer image. When a value exists,
            // the image is cleared so the BackColor shows. The stored text is parsed as an int and
            // given to Color.FromArgb(int) as packed ARGB, so -65536 gives opaque red.
            if (!string.IsNullOrEmpty(szColor))
            {
                CustomeColor1.Image = null;
                CustomeColor1.BackColor = Color.FromArgb(CommonUtil.ConvertToInt(szColor));
            }
            szColor = CommonUtil.GetAppSetting(CustomeColor2.Name);
            if (!string.IsNullOrEmpty(szColor))
            {
                CustomeColor2.Image = null;
                CustomeColor2.BackColor = Color.FromArgb(CommonUtil.ConvertToInt(szColor));
            }
            szColor = CommonUtil.GetAppSetting(CustomeColor3.Name);
            if (!string.IsNullOrEmpty(szColor))
            {
                CustomeColor3.Image = null;
                CustomeColor3.BackColor = Color.FromArgb(CommonUtil.ConvertToInt(szColor));
            }
            szColor = CommonUtil.GetAppSetting(CustomeColor4.Name);
            if (!string.IsNullOrEmpty(szColor))
            {
                CustomeColor4.Image = null;
                CustomeColor4.BackColor = Color.FromArgb(CommonUtil.ConvertToInt(szColor));
            }
            szColor = CommonUtil.GetAppSetting(CustomeColor5.Name);
            if (!string.IsNullOrEmpty(szColor))
            {
                CustomeColor5.Image = null;
                CustomeColor5.BackColor = Color.FromArgb(CommonUtil.ConvertToInt(szColor));
            }
            szColor = CommonUtil.GetAppSetting(CustomeColor6.Name);
            if (!string.IsNullOrEmpty(szColor))
            {
                CustomeColor6.Image = null;
                CustomeColor6.BackColor = Color.FromArgb(CommonUtil.ConvertToInt(szColor));
            }

            // On a main window wider than 1200 pixels, each slider thumb is sized to its track
            // height minus 2. For example, a slider 20 pixels high gets an 18-pixel thumb.
            if (AppData.MAIN_FORM.Width > 1200)
            {
                trackBarArBrightness.ThumbSize = trackBarArBrightness.Height - 2;
                trackBarArTimes.ThumbSize = trackBarArTimes.Height - 2;
                trackBarKCBrightness.ThumbSize = trackBarKCBrightness.Height - 2;
                trackBarKCTimes.ThumbSize = trackBarKCTimes.Height - 2;
                trackBarRedDepth.ThumbSize = trackBarRedDepth.Height - 2;
            }

            // Paired with the removal in FormClosing. Without that removal, the handler would stay
            // attached to AppData.HookEngine after the form closes.
            AppData.HookEngine.KeyDown += hook_KeyDown;

            ActionLog.WriteActionLog(ActionLog.键盘_灯带模式.FormatString());
        }


        #endregion 初始化

        /// <summary>
        /// Reuses the visibility handler to refresh the form from the newly selected device. This
        /// does nothing while the form is hidden, because that handler checks Visible first.
        /// </summary>
        public override void DeviceChanged()
        {
            LEDSettingTKM600_VisibleChanged(null, null);
        }

        #region FormClosing 界面的关闭事件

        /// <summary>
        /// [界面关闭事件]
        /// </summary>
        private void LEDSettingTKM600_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes both LED managers started in FormBase_Load and detaches the key hook
            // subscribed there.
            KeyCapLedManage.Dispose();
            ArroundLedManage.Dispose();
            AppData.HookEngine.KeyDown -= hook_KeyDown;
        }

        #endregion FormClosing 界面的关闭事件

        #region 显示事件

        /// <summary>
        /// 控件显示的时候，可以通过Visible属性来设置
        /// </summary>
        private void LEDSettingTKM600_VisibleChanged(object sender, EventArgs e)
        {

            // Only the form becoming visible does any work; hiding it skips the refresh.
            if (this.Visible)
            {

                ActionLog.WriteActionLog(ActionLog.键盘_灯带模式.FormatString());

                // A negative CurKBIndex means no keyboard is selected. The whole form is then
                // disabled and no device read is attempted.
                if (AppData.CurKBIndex < 0)
                {
                    this.Enabled = false;
                    return;
                }
                else
                {
                    this.Enabled = true;
                    // Strip settings are read before backlight settings. Each read changes the
                    // controls only when its library call succeeds; otherwise they keep their
                    // previous values.
                    GetArroundLighting();
                    GetBackgroundLighting();
                    AppData.MAIN_FORM.PreventFlicker(false);
                }
            }
        }

        #endregion 显示事件

        #endregion

        #region 灯带灯光

        /// <summary>
        /// 保存灯带灯光设置
        /// </summary>
        private bool SetArroundLighting(Color clr)
        {
            //最终灯光模式
            ArroundLedModeEnum _modeType = ArroundLedModeEnum.灯带全灭;
            // The packet always carries a 144-entry ledKey array. Custom mode fills the first 36
            // entries and the single-colour modes fill only entry 0. Brightness is the slider
            // value times 25, so 4 sends 100, and GetArroundLighting reverses this by integer
            // division by 25.
            MKBLibBase.FWLed led = new MKBLibBase.FWLed();
            led.ledKey = new MKBLibBase.FWLedKey[144];
            //亮度
            led.byBrightness = (byte)(trackBarArBrightness.Value * 25);


            // Custom mode sends the per-lamp colours from m_szArLedColor. The fixed branch sends a
            // mode code and at most one colour.
            if (rbCustomArLedMode.Checked)
            {
                //自定义灯带模式
                led.byCmd = 49;
                // In custom mode Number carries the lamp count, 36. In fixed modes it carries the
                // speed instead.
                led.Number = (byte)m_szArLedColor.Length;
                //赋值灯带所有灯珠
                for (int i = 0; i < m_szArLedColor.Length; i++)
                {
                    // Lamp i goes out as scan code i+1, so 1 to 36. The colour is packed as
                    // 0x00BBGGRR: B goes in first and is shifted up, then G, then R becomes the
                    // low byte. For example, RGB (0x12, 0x34, 0x56) becomes 0x563412.
                    led.ledKey[i].scanCode = (byte)(i + 1);
                    led.ledKey[i].color = (uint)m_szArLedColor[i].B;
                    led.ledKey[i].color = (led.ledKey[i].color << 8) | m_szArLedColor[i].G;
                    led.ledKey[i].color = (led.ledKey[i].color << 8) | m_szArLedColor[i].R;
                }
            }
            else
            {
                //固定模式
                _modeType = (ArroundLedModeEnum)cbbArLedMode.SelectedValue;
                // This needs a selected mode, since SelectedIndex is used directly as an index
                // into m_ArroundLedValue.
                led.byCmd = m_ArroundLedValue[cbbArLedMode.SelectedIndex];
                //次数控制
                if (_modeType == ArroundLedModeEnum.灯带全灭 || _modeType == ArroundLedModeEnum.灯带单色常亮)
                {
                    // The off mode and the constant single-colour mode have no speed, so they send
                    // 0. Other fixed modes send the slider reversed as Maximum - Value + 1. With
                    // Maximum 5, a value of 5 sends 1 and a value of 1 sends 5.
                    led.Number = 0;
                }
                else
                {
                    //次数反转
                    led.Number = (byte)(trackBarArTimes.Maximum - trackBarArTimes.Value + 1);
                }

                //单色模式
                if (clr != Color.Black)
                {
                    // A colour is written only for the three single-colour modes, and only when
                    // clr is not Black. In that case it is packed like the custom lamps and
                    // remembered in the field for that mode. With Black, entry 0 stays 0 and the
                    // remembered colour is left unchanged.
                    if (_modeType == ArroundLedModeEnum.灯带单色呼吸 || _modeType == ArroundLedModeEnum.灯带单色常亮 || _modeType == ArroundLedModeEnum.灯带单色流动)
                    {
                        led.ledKey[0].color = (uint)clr.B;
                        led.ledKey[0].color = (led.ledKey[0].color << 8) | clr.G;
                        led.ledKey[0].color = (led.ledKey[0].color << 8) | clr.R;

                        if (_modeType == ArroundLedModeEnum.灯带单色呼吸)
                        {
                            m_ArBreathLedColor = clr;
                        }
                        else if (_modeType == ArroundLedModeEnum.灯带单色常亮)
                        {
                            m_ArConstantLedColor = clr;
                        }
                        else if (_modeType == ArroundLedModeEnum.灯带单色流动)
                        {
                            m_ArFlowLedColor = clr;
                        }
                    }
                }
            }

            //下发灯带灯光信息
            if (AppData.TD_KBLib.SetAroundLighting(led))
            {
                // Set only after the library reports that the send succeeded.
                LedChanged = true;
                // Handles a send with no colour in a single-colour fixed mode whose remembered
                // colour is still Black. That packet carried no colour, so the form re-reads the
                // device through GetArroundLighting instead of passing the sent entries to
                // SimulateArLed.
                if (clr == Color.Black && rbFixArLedMode.Checked)
                {
                    if (_modeType == ArroundLedModeEnum.灯带单色呼吸 && m_ArBreathLedColor == Color.Black
                        || _modeType == ArroundLedModeEnum.灯带单色常亮 && m_ArConstantLedColor == Color.Black
                        || _modeType == ArroundLedModeEnum.灯带单色流动 && m_ArFlowLedColor == Color.Black)
                    {
                        GetArroundLighting();
                        return true;
                    }
                }
                // In every other successful case, SimulateArLed gets the ledKey entries just sent.
                SimulateArLed(led.ledKey);
                return true;
            }
            // Returned when the library call fails. No control changes on that path, but a
            // remembered mode colour may already have been updated above.
            return false;
        }

        #endregion 灯带灯光

        #region 背光灯光

        #endregion 背光灯光

        /// <summary>
        /// Reads the strip state and sets the controls from it; if the read fails, nothing changes.
        /// The first read passes false. Only in custom mode is a second read made with true, and
        /// its ledKey entries are what SimulateArLed receives.
        /// </summary>
        private void GetArroundLighting()
        {
            MKBLibBase.FWLed led = new MKBLibBase.FWLed();
            led.ledKey = new MKBLibBase.FWLedKey[144];
            if (AppData.TD_KBLib.GetAroundLighting(ref led, false))
            {
                // The handlers are detached while the checkboxes and the combo are set in code,
                // and reattached afterwards, so the device state is not sent back as a user
                // change. The detach and the reattach must stay paired on every path through this
                // block.
                cbbArLedMode.SelectedIndexChanged -= cbbArLedMode_SelectedIndexChanged;
                rbFixArLedMode.CheckedChanged -= rbFixArLedMode_CheckedChanged;
                rbCustomArLedMode.CheckedChanged -= rbCustomArLedMode_CheckedChanged;

                // Custom mode is recognised by comparing byCmd with the m_ArroundLedValue entry at
                // the 自定义 enum position.
                if (led.byCmd == m_ArroundLedValue[(int)ArroundLedModeEnum.自定义])
                {
                    //自定义灯带模式选中
                    rbCustomArLedMode.Checked = true;
                    rbCustomArLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
                    rbFixArLedMode.TextColor = Color.White;
                    cbbArLedMode.Enable = false;
                }
                else
                {
                    rbFixArLedMode.Checked = true;
                    rbFixArLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
                    rbCustomArLedMode.TextColor = Color.White;
                    cbbArLedMode.Enable = true;
                    //灯带模式选中值
                    for (int i = 0; i < m_ArroundLedValue.Length; i++)
                    {
                        // The first table entry equal to byCmd sets the combo index, and only on
                        // such a match are all lamp tags cleared so no stale drag selection
                        // remains. An unknown code leaves the previous selection.
                        if (m_ArroundLedValue[i] == led.byCmd)
                        {
                            cbbArLedMode.SelectedIndex = i;
                            for (int j = 0; j < m_ArLedObject.Length; j++)
                            {
                                m_ArLedObject[j].Tag = "";
                            }
                            break;
                        }
                    }
                }
                ((Control)rbCustomArLedMode).Invalidate();
                ((Control)rbFixArLedMode).Invalidate();
                rbFixArLedMode.CheckedChanged += rbFixArLedMode_CheckedChanged;
                rbCustomArLedMode.CheckedChanged += rbCustomArLedMode_CheckedChanged;
                cbbArLedMode.SelectedIndexChanged += cbbArLedMode_SelectedIndexChanged;
                // Runs after the mode controls are settled and before the sliders are read, since
                // the speed block below depends on trackBarArTimes.Enabled.
                setArroundControlsStatus();

                //亮度
                int bright = led.byBrightness / 25;
                // Reverses the ×25 of SetArroundLighting by integer division, clamped to the
                // slider maximum. For example, 255 / 25 = 10, which is lowered to Maximum if
                // Maximum is below 10.
                trackBarArBrightness.Value = (bright) > trackBarArBrightness.Maximum ? trackBarArBrightness.Maximum : bright;

                // Speed reverses the sent Number as Maximum - Number + 1. Numbers out of range go
                // to the opposite end: above Maximum gives Minimum, and below Minimum gives
                // Maximum. For example, a Number of 0 from the off or constant mode gives Maximum
                // when Minimum is above 0.
                if (trackBarArTimes.Enabled)
                {
                    //速度
                    if (led.Number > trackBarArTimes.Maximum)
                    {
                        trackBarArTimes.Value = trackBarArTimes.Minimum;
                    }
                    else if (led.Number < trackBarArTimes.Minimum)
                    {
                        trackBarArTimes.Value = trackBarArTimes.Maximum;
                    }
                    else
                    {
                        trackBarArTimes.Value = trackBarArTimes.Maximum - led.Number + 1;
                    }
                }

                // In custom mode the packet is replaced by a second read. In a single-colour fixed
                // mode, entry 0 is unpacked from 0x00BBGGRR into the matching remembered colour,
                // so 0x563412 gives R 0x12, G 0x34, B 0x56.
                if (rbCustomArLedMode.Checked)
                {
                    led = new MKBLibBase.FWLed();
                    led.ledKey = new MKBLibBase.FWLedKey[144];
                    AppData.TD_KBLib.GetAroundLighting(ref led, true);
                }
                //颜色
                else if ((ArroundLedModeEnum)cbbArLedMode.SelectedValue == ArroundLedModeEnum.灯带单色呼吸)
                {
                    m_ArBreathLedColor = Color.FromArgb((int)led.ledKey[0].color & 0xFF, (int)(led.ledKey[0].color >> 8) & 0xFF, (int)(led.ledKey[0].color >> 16) & 0xFF);
                }
                else if ((ArroundLedModeEnum)cbbArLedMode.SelectedValue == ArroundLedModeEnum.灯带单色常亮)
                {
                    m_ArConstantLedColor = Color.FromArgb((int)led.ledKey[0].color & 0xFF, (int)(led.ledKey[0].color >> 8) & 0xFF, (int)(led.ledKey[0].color >> 16) & 0xFF);
                }
                else if ((ArroundLedModeEnum)cbbArLedMode.SelectedValue == ArroundLedModeEnum.灯带单色流动)
                {
                    m_ArFlowLedColor = Color.FromArgb((int)led.ledKey[0].color & 0xFF, (int)(led.ledKey[0].color >> 8) & 0xFF, (int)(led.ledKey[0].color >> 16) & 0xFF);
                }

                // Runs on every successful read, with whichever packet is current at this point.
                SimulateArLed(led.ledKey);
            }
        }

        /// <summary>
        /// Reads the keycap backlight state. byCmd 0x01 means fixed mode, with the mode code in
        /// ledKey[0].scanCode and the speed in ledKey[1].scanCode, and 0x02 means custom mode. Any
        /// other value leaves both checkboxes as they were.
        /// </summary>
        private void GetBackgroundLighting()
        {
            MKBLibBase.FWLed lLed = new MKBLibBase.FWLed();
            lLed.ledKey = new MKBLibBase.FWLedKey[144];
            if (AppData.TD_KBLib.GetBackgroundLighting(ref lLed))
            {
                cbbKeyLedMode.SelectedIndexChanged -= cbbKeyLedMode_SelectedIndexChanged;
                rbFixKCLedMode.CheckedChanged -= rbFixKCLedMode_CheckedChanged;
                rbCustomKCLedMode.CheckedChanged -= rbCustomKCLedMode_CheckedChanged;
                if (lLed.byCmd == 0x01)
                {
                    //固定模式
                    rbFixKCLedMode.Checked = true;
                    rbFixKCLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
                    rbCustomKCLedMode.TextColor = Color.White;
                    //背光模式
                    for (int i = 0; i < m_KeyCapLedValue.Length; i++)
                    {
                        if (m_KeyCapLedValue[i] == lLed.ledKey[0].scanCode)
                        {
                            // The combo index changes, and the keyboard's key selection is
                            // cleared, only when the mode actually differs. A refresh to the same
                            // mode therefore keeps the current key selection.
                            if (cbbKeyLedMode.SelectedIndex != i)
                            {
                                cbbKeyLedMode.SelectedIndex = i;
                                mkB600.ClearKeyCheck();
                            }

                            break;
                        }
                    }
                }
                else if (lLed.byCmd == 0x02)
                {
                    //自定义模式
                    if (!rbCustomKCLedMode.Checked)
                    {
                        // The checkbox colours change only when custom was not already checked.
                        rbCustomKCLedMode.Checked = true;
                        rbCustomKCLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
                        rbFixKCLedMode.TextColor = Color.White;
                    }
                }
                ((Control)rbCustomKCLedMode).Invalidate();
                ((Control)rbFixKCLedMode).Invalidate();
                cbbKeyLedMode.SelectedIndexChanged += cbbKeyLedMode_SelectedIndexChanged;
                rbFixKCLedMode.CheckedChanged += rbFixKCLedMode_CheckedChanged;
                rbCustomKCLedMode.CheckedChanged += rbCustomKCLedMode_CheckedChanged;

                // Runs after the handlers are reattached and before the sliders are read, since
                // the speed block below depends on trackBarKCTimes.Enabled.
                KeyCapManageChange();
                setKeyCapControlsStatus();

                //亮度
                int bright = lLed.byBrightness / 25;
                // Uses the same ÷25 scaling and clamp as the strip brightness.
                trackBarKCBrightness.Value = (bright) > trackBarKCBrightness.Maximum ? trackBarKCBrightness.Maximum : bright;

                // Uses the same reversed speed mapping as the strip, but reads it from
                // ledKey[1].scanCode instead of Number.
                if (trackBarKCTimes.Enabled)
                {
                    //速度
                    if (lLed.ledKey[1].scanCode > trackBarKCTimes.Maximum)
                    {
                        trackBarKCTimes.Value = trackBarKCTimes.Minimum;
                    }
                    else if (lLed.ledKey[1].scanCode < trackBarKCTimes.Minimum)
                    {
                        trackBarKCTimes.Value = trackBarKCTimes.Maximum;
                    }
                    else
                    {
                        trackBarKCTimes.Value = trackBarKCTimes.Maximum - lLed.ledKey[1].scanCode + 1;
                    }
                }

                SimulateKeyCapLed(lLed, KeyLocationEnum.None);
            }
        }

        #region PB鼠标滑过事件

        /// <summary>
        /// [灯带模式]图片单击事件
        /// </summary>
        private void pbArroundLed_Click(object sender, EventArgs e)
        {
            // FormBase_Load calls this with null arguments, which is harmless because it only
            // hides pnKey.
            pnKey.Visible = false;
        }
        #endregion

        #region 灯带灯创建矩形和重绘

        #region 创建矩形

        #region 灯带创建矩形

        /// <summary>
        /// [灯带]鼠标按下
        /// </summary>
        private void pnArLed_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only in custom strip mode. The rectangle is reset and both points are
            // set to the press position, so a click without movement ends with an empty rectangle.
            if (rbCustomArLedMode.Checked)
            {
                m_rect = new Rectangle();
                m_pMouseS = new Point(e.X, e.Y);
                m_pMouseE = new Point(e.X, e.Y);

                m_isMouseDown = true;
                // Only lblArLeft is shown. MouseMove sizes it to the whole selection rectangle, so
                // this one label draws the selection.
                lblArLeft.Visible = true;
            }
        }

        /// <summary>
        /// [灯带]鼠标抬起
        /// </summary>
        private void pnArLed_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_isMouseDown)
            {
                return;
            }
            m_pMouseE = new Point(e.X, e.Y);
            m_isMouseDown = false;

            // All four labels are hidden and shrunk to 1×1, so the next drag starts from tiny
            // labels.
            lblArLeft.Visible = false;
            lblArTop.Visible = false;
            lblArRight.Visible = false;
            lblArBottom.Visible = false;

            lblArLeft.Width = 1;
            lblArLeft.Height = 1;
            lblArTop.Width = 1;
            lblArTop.Height = 1;
            lblArRight.Width = 1;
            lblArRight.Height = 1;
            lblArBottom.Width = 1;
            lblArBottom.Height = 1;

            // A rectangle with both width and height at most 1 counts as a click and leaves the
            // earlier tags unchanged.
            if (m_rect.Width <= 1 && m_rect.Height <= 1)
            {
                return;
            }

            List<int> l_ArList = new List<int>();

            for (int i = 0; i < m_ArLedObject.Length; i++)
            {
                // A strict overlap test in the shared coordinates: the rectangle must share
                // interior area with the lamp's bounds, and touching edges do not count. For
                // example, a rectangle spanning X 10 to 30 and a lamp at X 30 with width 20: 10 <
                // 50 holds but 30 > 30 fails, so the lamp is not selected.
                if (m_rect.X < m_ArLedObject[i].Location.X + m_ArLedObject[i].Width &&
                    m_rect.Y < m_ArLedObject[i].Location.Y + m_ArLedObject[i].Height &&
                    m_rect.X + m_rect.Width > m_ArLedObject[i].Location.X &&
                    m_rect.Y + m_rect.Height > m_ArLedObject[i].Location.Y)
                {
                    l_ArList.Add(i);
                }
            }

            // Tags are replaced only when at least one lamp was hit: all are cleared, then each
            // hit gets "1". A drag over empty space keeps the earlier selection.
            if (l_ArList.Count > 0)
            {
                for (int i = 0; i < m_ArLedObject.Length; i++)
                {
                    m_ArLedObject[i].Tag = "";
                }

                for (int i = 0; i < l_ArList.Count; i++)
                {
                    m_ArLedObject[l_ArList[i]].Tag = "1";
                }
            }

            //刷新背景和父面板
            this.Invalidate(new Rectangle(pbArLed1.Location.X - 5, pbArLed1.Location.Y - 5, this.Width, pbArLed1.Height + 10));
        }

        /// <summary>
        /// [灯带]鼠标移动
        /// </summary>
        private void pnArLed_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_isMouseDown)
            {
                return;
            }

            // A repeated event at the same position is ignored.
            if (m_pMouseE.X == e.X && m_pMouseE.Y == e.Y)
            {
                return;
            }

            m_pMouseE = new Point(e.X, e.Y);
            // The end point is clamped to 0..Width-2 across and 0..300 down, where Width is the
            // form's width. On a form 1000 wide, X 1200 becomes 998 and Y 350 becomes 300.
            if (m_pMouseE.X < 0)
                m_pMouseE.X = 0;

            if (m_pMouseE.X >= this.Width)
                m_pMouseE.X = this.Width - 2;

            if (m_pMouseE.Y < 0)
                m_pMouseE.Y = 0;

            if (m_pMouseE.Y >= 300)
                m_pMouseE.Y = 300;

            // On each axis the origin is the smaller of the two points and the size is their
            // difference, so dragging up or left works like dragging down or right. For example, a
            // start of (100, 50) and an end of (40, 80) gives X 40, Y 50, size 60×30.
            if (m_pMouseE.X > m_pMouseS.X)
                m_rect.X = m_pMouseS.X;
            else
                m_rect.X = m_pMouseE.X;

            if (m_pMouseE.Y > m_pMouseS.Y)
                m_rect.Y = m_pMouseS.Y;
            else
                m_rect.Y = m_pMouseE.Y;

            m_rect.Width = Math.Abs(m_pMouseE.X - m_pMouseS.X);
            m_rect.Height = Math.Abs(m_pMouseE.Y - m_pMouseS.Y);

            lblArLeft.Location = new Point(m_rect.X, m_rect.Y);
            lblArLeft.Size = new Size(m_rect.Width, m_rect.Height);
        }

        #endregion

        #region 背光创建矩形

        #endregion

        #endregion

        #region 重绘

        #region trackBar按下事件

        /// <summary>
        /// Focus moves to button1 so the slider does not keep keyboard focus. The value saved here
        /// is the one before the press moves the thumb.
        /// </summary>
        private void trackBar_MouseDown(object sender, MouseEventArgs e)
        {
            //捕获点击事件
            button1.Focus();
            m_iTrackBarValue = ((ColorSlider)sender).Value;
        }

        #endregion

        #region pb鼠标停靠样式改变

        #region pb 图片鼠标滑入事件

        /// <summary>
        /// [颜色选择框]鼠标滑入事件
        /// </summary>
        private void pbArColor_MouseEnter(object sender, EventArgs e)
        {
            // The swatches share this handler, and it sets the cursor on the whole form rather
            // than on the swatch.
            this.Cursor = Cursors.Hand;
        }
        #endregion

        #region pb 图片鼠标滑出事件

        /// <summary>
        /// [颜色选择框]鼠标滑出事件
        /// </summary>
        private void pbArColor_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        #endregion

        #endregion

        #region 自定义COLOR panel自动禁用

        /// <summary>
        /// 灯带颜色panel设置为失效
        /// </summary>
        private void ArroundColorPanelDisable()
        {
            // Greys both captions to RGB 99,99,99 and disables both swatch panels. A disabled
            // panel also disables the swatches inside it, so they stop taking clicks.
            lblDefaultColor.ForeColor = Color.FromArgb(99, 99, 99);
            lblCustomeColor.ForeColor = Color.FromArgb(99, 99, 99);
            pnDefaultColor.Enabled = false;
            pnCustomColor.Enabled = false;
        }
        #endregion

        #endregion

        #endregion
    }
}

using AppData;
using AppData.devsetData;
using MB.Controls;
using MKBLibBase;
using Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BaseForm;
using CSharpWin;
using AppData.Components;
using XMainForm;

namespace DeviceManage
{
  public partial class LEDSettingKB600 : FormBase
  {
    [DllImport("user32.dll", EntryPoint = "GetDesktopWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern IntPtr GetDesktopWindow();

    [DllImport("user32.dll", EntryPoint = "GetDCEx", ExactSpelling = true, CharSet = CharSet.Auto)]
    private static extern IntPtr GetDCEx(
      IntPtr hwnd,
      IntPtr hrgn,
      int flags);

    bool previewSelfMode = false;
    Point lengPt = new Point();
    Point ledPt = new Point();
    Rectangle strR = new Rectangle();
    int previewSelfModeLightCount = 0;
    private byte[] channelLightIndex;
    private byte[] keyboardLightIndex;
    private Color[] arroundFixedColorArray;
    private Control[] picAroundArray;
    private int[] picAroundValue;
    private Color aroundColor;
    private Color toggleColor;
    private Color flowColor;
    private KeyLedThreadManage<KeyLocationEnum> keyManage;
    private KeyLedThreadManage<KeyLocationEnum> breatheManage;
    private KeyLedModeEnum keyLedMode;
    private Graphics g;
    private bool clearKeyboardCounter;
    private bool clearBehindLightCounter;
    private IContainer components;
    private Panel pnlArroundSetPic;
    private Panel pnlKeyboardSetPic;
    private Label devName;
    private PictureBox pictureBox1;
    private Label label1;
    private PictureBox pictureBox2;
    private Label label2;
    private Panel panel1;
    private Panel panel2;
    private Label label3;
    private CSharpWin.ComboBoxEx cmbArroundLightMode;
    private Panel panel3;
    private Label label4;
    private Label label5;
    private CommonButton commonButton1;
    private CommonButton commonButton2;
    private CommonButton commonButton3;
    private CommonButton commonButton4;
    private CommonButton commonButton5;
    private CommonButton commonButton6;
    private CSharpWin.ComboBoxEx cmbKeyboardLightKey;
    private Label label6;
    private Panel panel4;
    private Label label7;
    private Label label8;
    private Label label9;
    private Button button1;
    private PanelShadowEx panelShadowEx1;
    private Label label10;
    private Label label11;
    private Label label12;
    private Label label13;
    private PictureBox pictureBox3;
    private Label label14;
    private Label label15;
    private Label label16;
    private MB.Controls.ColorSlider tbArroundLed;
    private Label label17;
    private Label label18;
    private MB.Controls.ColorSlider trackBar4;
    private PictureBox pictureBox4;
    private PictureBox pictureBox5;
    private PictureBox pictureBox6;
    private PictureBox pictureBox7;
    private PictureBox pictureBox8;
    private PictureBox pictureBox9;
    private PictureBox pictureBox10;
    private PictureBox pictureBox11;
    private PictureBox pictureBox12;
    private PictureBox idF4;
    private PictureBox idF3;
    private PictureBox idF2;
    private PictureBox idSpace;
    private PictureBox idBoard;
    private PictureBox idF1;
    private PictureBox pic_5;
    private PictureBox pic_11;
    private PictureBox pic_10;
    private PictureBox pic_9;
    private PictureBox pic_8;
    private PictureBox pic_7;
    private PictureBox pic_6;
    private Panel panel5;
    private Panel panel6;
    private PictureBox pic_51;
    private PictureBox pic_50;
    private PictureBox pic_47;
    private PictureBox pic_46;
    private PictureBox pic_45;
    private PictureBox pic_44;
    private PictureBox pic_43;
    private PictureBox pic_42;
    private PictureBox pic_41;
    private PictureBox pic_40;
    private PictureBox pic_39;
    private PictureBox pic_38;
    private PictureBox pic_37;
    private PictureBox pic_36;
    private PictureBox pic_35;
    private PictureBox pic_34;
    private PictureBox pic_26;
    private PictureBox pic_25;
    private PictureBox pic_24;
    private PictureBox pic_23;
    private PictureBox pic_22;
    private PictureBox pic_21;
    private PictureBox pic_20;
    private PictureBox pic_19;
    private PictureBox pic_18;
    private PictureBox pic_15;
    private PictureBox pic_B;
    private Label label19;
    private Label label20;
    private Label label21;
    private Label label22;
    private PanelShadowEx panelShadowEx2;
    private Label label23;
    private Label label24;
    private MB.Controls.ColorSlider colorSlider1;
    private Label label25;
    private Label label26;
    private MB.Controls.ColorSlider tbKeyboard;
    private Label label27;
    private Label label28;
    private MB.Controls.ColorSlider trackKeyboard;
    private TKM600 keyChooseControl;
    private Label label29;
    private Label label30;
    private Label label31;
    private Label label32;
    private PictureBox pic_G;
    private PictureBox pic_F;
    private System.Windows.Forms.Timer btnModeSet;

    [DllImport("user32.dll", EntryPoint = "RedrawWindow")]
    public static extern bool RedrawWindow(
      IntPtr hwnd,
      ref LEDSettingKB600.RECT rcUpdate,
      IntPtr hrgnUpdate,
      int flags);

    [DllImport("user32.dll", EntryPoint = "InvalidateRect")]
    public static extern bool InvalidateRect(
      IntPtr hwnd,
      ref LEDSettingKB600.RECT rcUpdate,
      bool bErase);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public LEDSettingKB600()
    {
      // Device command bytes for the edge-strip modes, in the same order as the ArroundLedModeEnum
      // names bound to cmbArroundLightMode.
      this.channelLightIndex = new byte[8]
      {
        (byte) 161,
        (byte) 32,
        (byte) 33,
        (byte) 34,
        (byte) 35,
        (byte) 36,
        (byte) 37,
        (byte) 38
      };
      // Scan-code values for the key backlight modes, in the same order as the first 11
      // KeyboardLightIndexEnum names.
      this.keyboardLightIndex = new byte[11]
      {
        (byte) 129,
        (byte) 130,
        (byte) 1,
        (byte) 2,
        (byte) 3,
        (byte) 4,
        (byte) 7,
        (byte) 8,
        (byte) 10,
        (byte) 11,
        (byte) 9
      };
      this.arroundFixedColorArray = new Color[7]
      {
        Color.FromArgb(160, 2, 0),
        Color.FromArgb(160, 82, 0),
        Color.FromArgb(160, 160, 0),
        Color.FromArgb(0, 160, 2),
        Color.FromArgb(0, 160, 160),
        Color.FromArgb(2, 0, 160),
        Color.FromArgb(160, 0, 160)
      };
      // The 36 preview controls for the edge-strip LEDs. They are filled in Load, and each
      // position is that LED's number minus one.
      this.picAroundArray = new Control[36];
      this.picAroundValue = new int[5]
      {
        0,
        64,
        128 /*0x80*/,
        191,
        byte.MaxValue
      };
      this.aroundColor = Color.Black;
      this.toggleColor = Color.Black;
      this.flowColor = Color.Black;
      this.keyManage = new KeyLedThreadManage<KeyLocationEnum>();
      this.breatheManage = new KeyLedThreadManage<KeyLocationEnum>();
      this.clearKeyboardCounter = true;
      this.clearBehindLightCounter = true;

      this.InitializeComponent();
      // Double buffering and full user painting reduce flicker while the LED previews repaint.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      this.UpdateStyles();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LEDSettingKB600_Load(object sender, EventArgs e)
    {
      this.pnlArroundSetPic.Location = new Point(0, 0);
      this.pnlKeyboardSetPic.Location = new Point(0, 0);
      // The handlers are detached while the data source is bound and the selection is cleared to
      // -1, so that loading the form sends no setting to the device.
      this.cmbArroundLightMode.SelectedIndexChanged -=new EventHandler(this.cmbArroundLightMode_SelectedIndexChanged);
      this.cmbArroundLightMode.DataSource = Enum.GetNames(typeof (ArroundLedModeEnum));
      this.cmbArroundLightMode.SelectedIndex = -1;
      this.cmbArroundLightMode.SelectedIndexChanged +=new EventHandler(this.cmbArroundLightMode_SelectedIndexChanged);
      this.cmbKeyboardLightKey.SelectedIndexChanged -=new EventHandler(this.cmbKeyboardLightKey_SelectedIndexChanged);
      this.cmbKeyboardLightKey.DataSource = Enum.GetNames(typeof (KeyboardLightIndexEnum));
      this.cmbKeyboardLightKey.SelectedIndex = -1;
      this.cmbKeyboardLightKey.SelectedIndexChanged +=new EventHandler(this.cmbKeyboardLightKey_SelectedIndexChanged);
      // The device is read once on load, before the preview array is filled. Code on this path
      // that touches picAroundArray runs while its entries are still null.
      this.LEDSettingKB600_DeviceChanged((object) null, (EventArgs) null);
      this.btnModeSet.Stop();
      this.picAroundArray[0] = (Control) this.pic_5;
      this.picAroundArray[1] = (Control) this.pic_6;
      this.picAroundArray[2] = (Control) this.pic_7;
      this.picAroundArray[3] = (Control) this.pic_8;
      this.picAroundArray[4] = (Control) this.pic_9;
      this.picAroundArray[5] = (Control) this.pic_10;
      this.picAroundArray[6] = (Control) this.pic_11;
      this.picAroundArray[7] = (Control) this.pic_B;
      this.picAroundArray[8] = (Control) this.pic_15;
      this.picAroundArray[9] = (Control) this.pic_18;
      this.picAroundArray[10] = (Control) this.pic_19;
      this.picAroundArray[11] = (Control) this.pic_20;
      this.picAroundArray[12] = (Control) this.pic_21;
      this.picAroundArray[13] = (Control) this.pic_22;
      this.picAroundArray[14] = (Control) this.pic_23;
      this.picAroundArray[15] = (Control) this.pic_24;
      this.picAroundArray[16] = (Control) this.pic_25;
      this.picAroundArray[17] = (Control) this.pic_26;
      this.picAroundArray[18] = (Control) this.pic_34;
      this.picAroundArray[19] = (Control) this.pic_35;
      this.picAroundArray[20] = (Control) this.pic_36;
      this.picAroundArray[21] = (Control) this.pic_37;
      this.picAroundArray[22] = (Control) this.pic_38;
      this.picAroundArray[23] = (Control) this.pic_39;
      this.picAroundArray[24] = (Control) this.pic_40;
      this.picAroundArray[25] = (Control) this.pic_41;
      this.picAroundArray[26] = (Control) this.pic_42;
      this.picAroundArray[27] = (Control) this.pic_43;
      this.picAroundArray[28] = (Control) this.pic_44;
      this.picAroundArray[29] = (Control) this.pic_45;
      this.picAroundArray[30] = (Control) this.pic_46;
      this.picAroundArray[31] = (Control) this.pic_47;
      this.picAroundArray[32] = (Control) this.pic_50;
      this.picAroundArray[33] = (Control) this.pic_51;
      this.picAroundArray[34] = (Control) this.pic_F;
      this.picAroundArray[35] = (Control) this.pic_G;
      // The preview controls are shrunk to the LED image size only when they are larger than it.
      // Their size is never increased.
      if ((double) this.pic_5.Width > (double) Properties.Resources.arled.Width)
      {
        for (int index = 0; index < this.picAroundArray.Length; ++index)
        {
          this.picAroundArray[index].Width = Properties.Resources.arled.Width;
          this.picAroundArray[index].Height = Properties.Resources.arled.Height;
        }
      }
      this.breatheManage.KeyColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.KeyColorChangeEventHandler(this.breatheManage_KeyColorChangeSend);
      this.breatheManage.ArroundColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.ArroundColorChangeEventHandler(this.breatheManage_ArroundColorChangeSend);
      // Both managers raise colour events into the same handlers, so key and strip animation share
      // one drawing path.
      this.breatheManage.StartSingleModeThread();
      this.keyManage.KeyColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.KeyColorChangeEventHandler(this.breatheManage_KeyColorChangeSend);
      this.keyManage.ArroundColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.ArroundColorChangeEventHandler(this.breatheManage_ArroundColorChangeSend);
      this.keyManage.StartSingleModeThread();
      string str1 = TomName.ConvertTomName(this.idBoard.Name);
      if (!string.IsNullOrEmpty(str1))
      {
        this.idBoard.Image = (Image) null;
        this.idBoard.BackColor = Color.FromArgb(TomName.ConvertTomColor(str1));
      }
      string str3 = TomName.ConvertTomName(this.idSpace.Name);
      if (!string.IsNullOrEmpty(str3))
      {
        this.idSpace.Image = (Image) null;
        this.idSpace.BackColor = Color.FromArgb(TomName.ConvertTomColor(str3));
      }
      string str4 = TomName.ConvertTomName(this.idF1.Name);
      if (!string.IsNullOrEmpty(str4))
      {
        this.idF1.Image = (Image) null;
        this.idF1.BackColor = Color.FromArgb(TomName.ConvertTomColor(str4));
      }
      string str5 = TomName.ConvertTomName(this.idF2.Name);
      if (!string.IsNullOrEmpty(str5))
      {
        this.idF2.Image = (Image) null;
        this.idF2.BackColor = Color.FromArgb(TomName.ConvertTomColor(str5));
      }
      string str6 = TomName.ConvertTomName(this.idF3.Name);
      if (!string.IsNullOrEmpty(str6))
      {
        this.idF3.Image = (Image) null;
        this.idF3.BackColor = Color.FromArgb(TomName.ConvertTomColor(str6));
      }
      string str7 = TomName.ConvertTomName(this.idF4.Name);
      if (!string.IsNullOrEmpty(str7))
      {
        this.idF4.Image = (Image) null;
        this.idF4.BackColor = Color.FromArgb(TomName.ConvertTomColor(str7));
      }
      if (HookEngine.HookStarted())
        HookEngine.KeyDown += new KeyEventHandler(this.HookEngine_KeyDown);

      // A device context for the whole desktop window is taken once here and released through g in
      // FormClosing, so g must not be used after the form closes.
      IntPtr dcEx = LEDSettingKB600.GetDCEx(LEDSettingKB600.GetDesktopWindow(), IntPtr.Zero, 1027);
      this.g = Graphics.FromHdc(dcEx);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void DeviceChanged() => this.RefreshDeviceInfo((object) null, (EventArgs) null);

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LEDSettingKB600_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The worker threads are stopped before the hook is detached and g is disposed, so no late
      // colour event draws with a disposed Graphics.
      this.keyManage.Dispose();
      this.breatheManage.Dispose();
      if (HookEngine.HookStarted())
        HookEngine.KeyDown -= new KeyEventHandler(this.HookEngine_KeyDown);
      this.g.Dispose();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshDeviceInfo(object sender, EventArgs e)
    {
      // Device changes are ignored while the form is hidden, so the form reads the device again
      // when it next refreshes while visible.
      if (!this.Visible)
        return;
      // A negative CurKBIndex means no keyboard is selected, and the whole form is disabled.
      if (AppData.AppData.CurKBIndex < 0)
      {
        this.devName.Text = "";
        this.Enabled = false;
      }
      else
      {
        this.devName.Text = AppData.AppData.KBConfigTab[AppData.AppData.CurKBIndex].name;
        this.Enabled = true;
        this.RefreshAroundLedSetting();
        this.RefreshKeySysSetting();
        // The file mirror is written on a pool thread so the UI is not blocked. It runs after the
        // reads above have finished.
        ThreadPool.QueueUserWorkItem(new WaitCallback(TomName.LoadSDKMirrorToFiles), (object) "kb600");
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool SetAroundLedSetting(Color aroundClr)
    {
      FWLed AroundLedData = new FWLed();
      AroundLedData.ledKey = new FWLedKey[144 /*0x90*/];
      // The combo index selects the command byte, so the enum order behind the combo must match
      // channelLightIndex entry for entry. SelectedIndex -1 throws here.
      AroundLedData.byCmd = (byte) this.channelLightIndex[this.cmbArroundLightMode.SelectedIndex];
      // The slider value is scaled by 25 for the device; for example, value 4 gives 100. Any value
      // above 10 overflows the byte.
      AroundLedData.byBrightness = (byte) ((double) this.tbArroundLed.Value * 25.0);
      if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带全灭.ToString() || this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString())
      {
        AroundLedData.Number = (byte) 0;
      }
      else if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.自定义.ToString())
      {
        // Custom mode always sends command 49, whatever channelLightIndex holds for this index.
        AroundLedData.byCmd = (byte) 49;
        AroundLedData.Number = (byte) 36;
        // One entry goes out for each of the 36 preview controls, with scan codes 1 to 36 in
        // picAroundArray order, so reordering that array reorders the LEDs.
        for (int index = 0; index < this.picAroundArray.Length; ++index)
        {
          AroundLedData.ledKey[index].scanCode = (byte) (index + 1);
          // Colour is packed as 0x00BBGGRR. For example, R=0x12, G=0x34, B=0x56 gives 0x563412.
          AroundLedData.ledKey[index].color = (uint) this.picAroundArray[index].BackColor.B;
          AroundLedData.ledKey[index].color = AroundLedData.ledKey[index].color << 8 | (uint) this.picAroundArray[index].BackColor.G;
          AroundLedData.ledKey[index].color = AroundLedData.ledKey[index].color << 8 | (uint) this.picAroundArray[index].BackColor.R;
        }
      }
      else
        AroundLedData.Number = (byte) ((int) this.trackBar4.Maximum - this.trackBar4.Value + 1);
      if (aroundClr != Color.Black)
      {
        // Only the three single-colour modes carry a colour in ledKey[0]. Other modes ignore
        // aroundClr.
        int num = this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString() ? 1 : (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString() ? 1 : (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色流动.ToString() ? 1 : 0));
        if (num != 0)
        {
          AroundLedData.ledKey[0].color = (uint) aroundClr.B;
          AroundLedData.ledKey[0].color = AroundLedData.ledKey[0].color << 8 | (uint) aroundClr.G;
          AroundLedData.ledKey[0].color = AroundLedData.ledKey[0].color << 8 | (uint) aroundClr.R;
          if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString())
            this.toggleColor = aroundClr;
          else if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString())
            this.aroundColor = aroundClr;
          else if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色流动.ToString())
            this.flowColor = aroundClr;
        }
      }
      if (AppData.AppData.TD_KBLib.SetAroundLighting(AroundLedData))
      {
        if (aroundClr == Color.Black)
        {
          // If the mode has no colour remembered yet, the device is read back so the real colour
          // is shown instead of black.
          if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString() && this.toggleColor == Color.Black || this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString() && this.aroundColor == Color.Black || this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色流动.ToString() && this.flowColor == Color.Black)
          {
            this.RefreshAroundLedSetting();
            return true;
          }
        }
        // The preview is redrawn from the data just sent, without reading it back from the device.
        this.LoadDataFromFWLed(AroundLedData.ledKey);
        return true;
      }
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshAroundLedSetting()
    {
      FWLed AroundLedData = new FWLed();
      AroundLedData.ledKey = new FWLedKey[144 /*0x90*/];
      if (!AppData.AppData.TD_KBLib.GetAroundLighting(ref AroundLedData, false))
        return;
      // An unknown command byte leaves the combo as it was. The code then continues with the old
      // selection.
      for (int index = 0; index < this.channelLightIndex.Length; ++index)
      {
        if ((int) this.channelLightIndex[index] == (int) AroundLedData.byCmd)
        {
          // The handler is detached so that setting the index from device data does not send the
          // setting straight back to the keyboard.
          this.cmbArroundLightMode.SelectedIndexChanged -=new EventHandler(this.cmbArroundLightMode_SelectedIndexChanged);
          this.cmbArroundLightMode.SelectedIndex = index;
          for (int arroundLedLocation = 0; arroundLedLocation < this.picAroundArray.Length; ++arroundLedLocation)
            this.picAroundArray[arroundLedLocation].Tag = (object) "";

          this.cmbArroundLightMode.SelectedIndexChanged +=new EventHandler(this.cmbArroundLightMode_SelectedIndexChanged);
          break;
        }
      }
      this.CheckCmbArroundLightMode();
      // This is the reverse of the ×25 scaling used when sending, clamped to the slider maximum.
      // For example, brightness 255 gives 10.
      int num = (int) AroundLedData.byBrightness / 25;
      this.tbArroundLed.Value = num > this.tbArroundLed.Maximum ? this.tbArroundLed.Maximum : num;
      if (this.trackBar4.Enabled)
      {
        // Out-of-range speeds are clamped to the slowest or fastest slider end, using the same
        // inverted mapping that SetAroundLedSetting uses.
        if (AroundLedData.Number > this.trackBar4.Maximum)
          this.trackBar4.Value = this.trackBar4.Minimum;
        else if (AroundLedData.Number < this.trackBar4.Minimum)
        {
          this.trackBar4.Value = this.trackBar4.Maximum;
        }
        else
        {
          this.trackBar4.Value = this.trackBar4.Maximum - AroundLedData.Number + 1;
        }
      }
      if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.自定义.ToString())
      {
        // Custom colours are read again using the true flag. The first read does not supply them
        // to the preview.
        AroundLedData = new FWLed();
        AroundLedData.ledKey = new FWLedKey[144 /*0x90*/];
        AppData.AppData.TD_KBLib.GetAroundLighting(ref AroundLedData, true);
      }
      else if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString())
        this.toggleColor = Color.FromArgb((int) AroundLedData.ledKey[0].color & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 8 & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 16 /*0x10*/ & (int) byte.MaxValue);
      else if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString())
        this.aroundColor = Color.FromArgb((int) AroundLedData.ledKey[0].color & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 8 & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 16 /*0x10*/ & (int) byte.MaxValue);
      else if (this.cmbArroundLightMode.Text == ArroundLedModeEnum.灯带单色流动.ToString())
        this.flowColor = Color.FromArgb((int) AroundLedData.ledKey[0].color & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 8 & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 16 /*0x10*/ & (int) byte.MaxValue);
      this.LoadDataFromFWLed(AroundLedData.ledKey);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshKeySysSetting()
    {
      FWLed keyboardLighting = new FWLed();
      keyboardLighting.ledKey = new FWLedKey[144 /*0x90*/];

      if (AppData.AppData.TD_KBLib.GetBackgroundLighting(ref keyboardLighting)) 
      {
        if ((int) keyboardLighting.byCmd == 1)
        {
          for (int index = 0; index < this.keyboardLightIndex.Length; ++index)
          {
            if ((int) this.keyboardLightIndex[index] == (int) keyboardLighting.ledKey[0].scanCode)
            {
              // If the combo already shows the same mode, the method leaves early, and brightness,
              // speed and key display are not refreshed.
              if (this.cmbKeyboardLightKey.SelectedIndex == index)
                return;
              this.cmbKeyboardLightKey.SelectedIndexChanged -=new EventHandler(this.cmbKeyboardLightKey_SelectedIndexChanged);
              this.cmbKeyboardLightKey.SelectedIndex = index;
              this.keyChooseControl.ClearKeyCheck();
              this.cmbKeyboardLightKey.SelectedIndexChanged +=new EventHandler(this.cmbKeyboardLightKey_SelectedIndexChanged);
              break;
            }
          }
        }
        else if ((int) keyboardLighting.byCmd == 2)
        {
          if (this.cmbKeyboardLightKey.SelectedIndex == 11)
            return;
         
          this.cmbKeyboardLightKey.SelectedIndexChanged -=new EventHandler(this.cmbKeyboardLightKey_SelectedIndexChanged);
          this.cmbKeyboardLightKey.SelectedIndex = 11;
          this.cmbKeyboardLightKey.SelectedIndexChanged +=new EventHandler(this.cmbKeyboardLightKey_SelectedIndexChanged);

        }

        this.CheckCmbKeyboardLightKey();
        this.CheckCmbKeyboardLightMode();

        int num = (int) keyboardLighting.byBrightness / 25;
        this.tbKeyboard.Value = num > this.tbKeyboard.Maximum ? this.tbKeyboard.Maximum : num;
        if (this.trackKeyboard.Enabled)
        {
          // On this device, the speed for key lighting is in ledKey[1].scanCode. It is inverted
          // and clamped the same way as the strip speed.
          if ((int) keyboardLighting.ledKey[1].scanCode > this.trackKeyboard.Maximum)
            this.trackKeyboard.Value = this.trackKeyboard.Minimum;
          else if ((int) keyboardLighting.ledKey[1].scanCode < this.trackKeyboard.Minimum)
          {
            this.trackKeyboard.Value = this.trackKeyboard.Maximum;
          }
          else
          {
            this.trackKeyboard.Value = this.trackKeyboard.Maximum - (int) keyboardLighting.ledKey[1].scanCode + 1;
          }
        }

        this.checkPictrueLogicInKeyshow(new FWLed?(keyboardLighting), KeyLocationEnum.None);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnModeSet_Click(object sender, EventArgs e) => this.LEDSettingKB600_DeviceChanged((object) null, (EventArgs) null);
  }
}

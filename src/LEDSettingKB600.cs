/*
 * Shows and edits a keyboard's edge-strip lighting and key backlighting. On load it binds mode
 * names to two combo boxes, collects the 36 edge-LED preview controls, reads the device, and
 * starts two KeyLedThreadManage workers that feed the same preview handlers. RefreshDeviceInfo
 * reads the around and background settings from AppData.TD_KBLib, maps command bytes back to combo
 * indexes through the channelLightIndex and keyboardLightIndex tables, and sets the sliders.
 * SetAroundLedSetting goes the other way, building an FWLed from the controls and sending it.
 * Combo handlers are detached whenever code sets an index, and the workers and desktop Graphics
 * are released in FormClosing.
 */
using MB.Controls;
using static DeviceManage.MKBLibBase;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CSharpWin;

namespace DeviceManage
{
  public partial class LEDSettingKB600 : FormBase
  {
    /// <summary>
    /// Returns the desktop window handle, which Load passes to both GetDCEx and Graphics.FromHwnd.
    /// </summary>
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
    /// <summary>
    /// Used in both directions: SetAroundLedSetting indexes it by cboMouseMode.SelectedIndex, and
    /// RefreshAroundLedSetting searches it for the byCmd read back. A duplicate value would always
    /// map to its first position.
    /// </summary>
    private byte[] channelLightIndex;
    /// <summary>
    /// When the device reports byCmd 1, the position holding ledKey[0].scanCode becomes the
    /// cboKeyboardMode index.
    /// </summary>
    private byte[] keyboardLightIndex;
    private Color[] arroundFixedColorArray;
    /// <summary>
    /// Position i is the preview for edge LED scanCode i + 1 in the 自定义 frame.
    /// </summary>
    private Control[] picAroundArray;
    private int[] picAroundValue;
    /// <summary>
    /// Last color for 灯带单色常亮, 灯带单色呼吸 and 灯带单色流动 respectively. Black means no color is known yet,
    /// which makes SetAroundLedSetting reread the device.
    /// </summary>
    private Color aroundColor;
    private Color toggleColor;
    private Color flowColor;
    /// <summary>
    /// Both workers are started in Load and disposed in FormClosing.
    /// </summary>
    private KeyLedThreadManage<KeyLocationEnum> keyManage;
    private KeyLedThreadManage<KeyLocationEnum> breatheManage;
    private KeyLedModeEnum keyLedMode;
    private Graphics g;
    private bool clearKeyboardCounter;
    private bool clearBehindLightCounter;
    /// <summary>
    /// 按下滑块时的值，松开时值变了才下发
    /// </summary>
    private int sliderValueAtPress;

    [DllImport("user32.dll", EntryPoint = "RedrawWindow")]
    public static extern bool RedrawWindow(
      IntPtr hwnd,
      ref Win32API.RECT rcUpdate,
      IntPtr hrgnUpdate,
      int flags);

    [DllImport("user32.dll", EntryPoint = "InvalidateRect")]
    public static extern bool InvalidateRect(
      IntPtr hwnd,
      ref Win32API.RECT rcUpdate,
      bool bErase);

    /// <summary>
    /// Fields are set before InitializeComponent. The styles make the form paint itself in WM_PAINT
    /// into an off-screen buffer, and repaint on every resize.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LEDSettingKB600()
    {
      // Device command bytes for the edge-strip modes, in the same order as the ArroundLedModeEnum
      // names bound to cboMouseMode.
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
      // The position in this table, not the value, is what selects the backlight combo entry.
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
      // Filled in Load from picLed01 to picLed36, so a 自定义 frame carries 36 entries.
      this.picAroundArray = new Control[36];
      this.picAroundValue = new int[5]
      {
        0,
        64,
        128 /*0x80*/,
        191,
        byte.MaxValue
      };
      // Black is the "unknown" marker tested in SetAroundLedSetting.
      this.aroundColor = Color.Black;
      this.toggleColor = Color.Black;
      this.flowColor = Color.Black;
      this.keyManage = new KeyLedThreadManage<KeyLocationEnum>();
      this.breatheManage = new KeyLedThreadManage<KeyLocationEnum>();
      this.clearKeyboardCounter = true;
      this.clearBehindLightCounter = true;

      this.InitializeComponent();
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      this.UpdateStyles();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LEDSettingKB600_Load(object sender, EventArgs e)
    {
      // Both pages are placed at the same origin, so they overlap.
      this.pnlMousePage.Location = new Point(0, 0);
      this.pnlKeyboardPage.Location = new Point(0, 0);
      // The handler is removed while binding, because assigning a DataSource selects the first
      // item and would fire it. Index -1 leaves nothing selected until the device read chooses the
      // mode.
      this.cboMouseMode.SelectedIndexChanged -=new EventHandler(this.AroundModeCombo_SelectedIndexChanged);
      this.cboMouseMode.DataSource = Enum.GetNames(typeof (ArroundLedModeEnum));
      this.cboMouseMode.SelectedIndex = -1;
      this.cboMouseMode.SelectedIndexChanged +=new EventHandler(this.AroundModeCombo_SelectedIndexChanged);
      // Same detach-bind-clear sequence for the backlight combo.
      this.cboKeyboardMode.SelectedIndexChanged -=new EventHandler(this.ColorValueChanged);
      this.cboKeyboardMode.DataSource = Enum.GetNames(typeof (KeyboardLightIndexEnum));
      this.cboKeyboardMode.SelectedIndex = -1;
      this.cboKeyboardMode.SelectedIndexChanged +=new EventHandler(this.ColorValueChanged);
      this.timerBlink.Stop();
      // The order matters: array index i is sent as scanCode i + 1 in custom mode.
      this.picAroundArray[0] = this.picLed01;
      this.picAroundArray[1] = this.picLed02;
      this.picAroundArray[2] = this.picLed03;
      this.picAroundArray[3] = this.picLed04;
      this.picAroundArray[4] = this.picLed05;
      this.picAroundArray[5] = this.picLed06;
      this.picAroundArray[6] = this.picLed07;
      this.picAroundArray[7] = this.picLed08;
      this.picAroundArray[8] = this.picLed09;
      this.picAroundArray[9] = this.picLed10;
      this.picAroundArray[10] = this.picLed11;
      this.picAroundArray[11] = this.picLed12;
      this.picAroundArray[12] = this.picLed13;
      this.picAroundArray[13] = this.picLed14;
      this.picAroundArray[14] = this.picLed15;
      this.picAroundArray[15] = this.picLed16;
      this.picAroundArray[16] = this.picLed17;
      this.picAroundArray[17] = this.picLed18;
      this.picAroundArray[18] = this.picLed19;
      this.picAroundArray[19] = this.picLed20;
      this.picAroundArray[20] = this.picLed21;
      this.picAroundArray[21] = this.picLed22;
      this.picAroundArray[22] = this.picLed23;
      this.picAroundArray[23] = this.picLed24;
      this.picAroundArray[24] = this.picLed25;
      this.picAroundArray[25] = this.picLed26;
      this.picAroundArray[26] = this.picLed27;
      this.picAroundArray[27] = this.picLed28;
      this.picAroundArray[28] = this.picLed29;
      this.picAroundArray[29] = this.picLed30;
      this.picAroundArray[30] = this.picLed31;
      this.picAroundArray[31] = this.picLed32;
      this.picAroundArray[32] = this.picLed33;
      this.picAroundArray[33] = this.picLed34;
      this.picAroundArray[34] = this.picLed35;
      this.picAroundArray[35] = this.picLed36;
      // The device is read once on load, after the preview array is filled.
      this.RefreshDeviceInfo(null, null);
      // Only picLed01 is checked. If it is wider than the arled bitmap, all 36 previews are shrunk
      // to the bitmap size.
      if (this.picLed01.Width > Properties.Resources.arled.Width)
      {
        for (int index = 0; index < this.picAroundArray.Length; ++index)
        {
          this.picAroundArray[index].Width = Properties.Resources.arled.Width;
          this.picAroundArray[index].Height = Properties.Resources.arled.Height;
        }
      }
      // Both workers report through the same two handlers. They are subscribed before their
      // threads start, so no early event goes unheard.
      this.breatheManage.KeyColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.KeyColorChangeEventHandler(this.LedManage_KeyColorsChanged);
      this.breatheManage.ArroundColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.ArroundColorChangeEventHandler(this.LedManage_KeyColorListChanged);
      this.breatheManage.StartSingleModeThread();
      this.keyManage.KeyColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.KeyColorChangeEventHandler(this.LedManage_KeyColorsChanged);
      this.keyManage.ArroundColorChangeSend += new KeyLedThreadManage<KeyLocationEnum>.ArroundColorChangeEventHandler(this.LedManage_KeyColorListChanged);
      this.keyManage.StartSingleModeThread();
      // For each of the six style boxes, a non-empty ConvertTomName result replaces the designer
      // image with a solid color from ConvertTomColor. An empty result keeps the image.
      string str1 = TomName.ConvertTomName(this.picBackStyle1.Name);
      if (!string.IsNullOrEmpty(str1))
      {
        this.picBackStyle1.Image = (Image) null;
        this.picBackStyle1.BackColor = Color.FromArgb(TomName.ConvertTomColor(str1));
      }
      string str3 = TomName.ConvertTomName(this.picBackStyle2.Name);
      if (!string.IsNullOrEmpty(str3))
      {
        this.picBackStyle2.Image = (Image) null;
        this.picBackStyle2.BackColor = Color.FromArgb(TomName.ConvertTomColor(str3));
      }
      string str4 = TomName.ConvertTomName(this.picBackStyle3.Name);
      if (!string.IsNullOrEmpty(str4))
      {
        this.picBackStyle3.Image = (Image) null;
        this.picBackStyle3.BackColor = Color.FromArgb(TomName.ConvertTomColor(str4));
      }
      string str5 = TomName.ConvertTomName(this.picBackStyle4.Name);
      if (!string.IsNullOrEmpty(str5))
      {
        this.picBackStyle4.Image = (Image) null;
        this.picBackStyle4.BackColor = Color.FromArgb(TomName.ConvertTomColor(str5));
      }
      string str6 = TomName.ConvertTomName(this.picBackStyle5.Name);
      if (!string.IsNullOrEmpty(str6))
      {
        this.picBackStyle5.Image = (Image) null;
        this.picBackStyle5.BackColor = Color.FromArgb(TomName.ConvertTomColor(str6));
      }
      string str7 = TomName.ConvertTomName(this.picBackStyle6.Name);
      if (!string.IsNullOrEmpty(str7))
      {
        this.picBackStyle6.Image = (Image) null;
        this.picBackStyle6.BackColor = Color.FromArgb(TomName.ConvertTomColor(str7));
      }
      // The global key hook is subscribed only when running, and FormClosing removes it under the
      // same check.
      if (AppData.HookEngine.HookStarted())
        AppData.HookEngine.KeyDown += new KeyEventHandler(this.LEDSetting_KeyUp);

      // A graphics for the whole desktop window is taken once here and released through g in
      // FormClosing, so g must not be used after the form closes.
      IntPtr dcEx = LEDSettingKB600.GetDCEx(LEDSettingKB600.GetDesktopWindow(), IntPtr.Zero, 1027);
      this.g = Graphics.FromHwnd(LEDSettingKB600.GetDesktopWindow());
    }

    /// <summary>
    /// Called by the base form on a device change. It does nothing while the form is hidden,
    /// because RefreshDeviceInfo checks Visible.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void DeviceChanged() => this.RefreshDeviceInfo(null, null);

    /// <summary>
    /// The workers are disposed first, then the hook is removed and the desktop Graphics released.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LEDSettingKB600_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.keyManage.Dispose();
      this.breatheManage.Dispose();
      if (AppData.HookEngine.HookStarted())
        AppData.HookEngine.KeyDown -= new KeyEventHandler(this.LEDSetting_KeyUp);
      this.g.Dispose();
    }

    /// <summary>
    /// The parameters are ignored, and every caller passes null. A hidden form returns at once and
    /// keeps its controls as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshDeviceInfo(object sender, EventArgs e)
    {
      if (!this.Visible)
        return;
      // With no keyboard selected, the whole form is disabled and the model label is blanked.
      if (AppData.CurKBIndex < 0)
      {
        this.lblModel.Text = "";
        this.Enabled = false;
      }
      else
      {
        this.lblModel.Text = AppData.KBConfigTab[AppData.CurKBIndex].name;
        this.Enabled = true;
        // The strip is read before the backlight, and both reads finish before the background work
        // is queued.
        this.RefreshAroundLedSetting();
        this.RefreshKeySysSetting();
        // Runs on a pool thread so the UI is not blocked. It is not awaited, so repeated refreshes
        // can queue overlapping runs.
        ThreadPool.QueueUserWorkItem(new WaitCallback(TomName.LoadSDKMirrorToFiles), (object) "kb600");
      }
    }

    /// <summary>
    /// Expects cboMouseMode to have a selection, because its index goes straight into
    /// channelLightIndex. Returns whether the device accepted the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool SetAroundLedSetting(Color aroundClr)
    {
      FWLed AroundLedData = new FWLed();
      AroundLedData.ledKey = new FWLedKey[144 /*0x90*/];
      AroundLedData.byCmd = (byte) this.channelLightIndex[this.cboMouseMode.SelectedIndex];
      // The slider is scaled by 25; for example, 4 becomes 100. RefreshAroundLedSetting divides by
      // 25 to get it back.
      AroundLedData.byBrightness = (byte) ((double) this.sldMouseSpeed.Value * 25.0);
      // These two modes send Number 0, so sldMouseStyle is ignored for them.
      if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带全灭.ToString() || this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString())
      {
        AroundLedData.Number = (byte) 0;
      }
      else if (this.cboMouseMode.Text == ArroundLedModeEnum.自定义.ToString())
      {
        // Custom mode overrides the table byte and sends all 36 LEDs. Each color is packed as
        // B<<16 | G<<8 | R. For example, R 255, G 128, B 0 gives 0x0080FF.
        AroundLedData.byCmd = (byte) 49;
        AroundLedData.Number = (byte) 36;
        for (int index = 0; index < this.picAroundArray.Length; ++index)
        {
          AroundLedData.ledKey[index].scanCode = (byte) (index + 1);
          AroundLedData.ledKey[index].color = (uint) this.picAroundArray[index].BackColor.B;
          AroundLedData.ledKey[index].color = AroundLedData.ledKey[index].color << 8 | (uint) this.picAroundArray[index].BackColor.G;
          AroundLedData.ledKey[index].color = AroundLedData.ledKey[index].color << 8 | (uint) this.picAroundArray[index].BackColor.R;
        }
      }
      else
        AroundLedData.Number = (byte) ((int) this.sldMouseStyle.Maximum - this.sldMouseStyle.Value + 1);
      // Black counts as "no color supplied", and ledKey[0] then stays 0. Otherwise the color is
      // packed into ledKey[0] only for the three single-color modes.
      if (aroundClr != Color.Black)
      {
        int num = this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString() ? 1 : (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString() ? 1 : (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色流动.ToString() ? 1 : 0));
        if (num != 0)
        {
          AroundLedData.ledKey[0].color = (uint) aroundClr.B;
          AroundLedData.ledKey[0].color = AroundLedData.ledKey[0].color << 8 | (uint) aroundClr.G;
          AroundLedData.ledKey[0].color = AroundLedData.ledKey[0].color << 8 | (uint) aroundClr.R;
          // The remembered color is stored before sending, so it keeps the new value even when the
          // send fails.
          if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString())
            this.toggleColor = aroundClr;
          else if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString())
            this.aroundColor = aroundClr;
          else if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色流动.ToString())
            this.flowColor = aroundClr;
        }
      }
      // On failure it returns false and leaves the preview alone.
      if (AppData.TD_KBLib.SetAroundLighting(AroundLedData))
      {
        if (aroundClr == Color.Black)
        {
          // If no color was supplied and the current mode's remembered color is still Black, the
          // device is reread. This fills the color, and that refresh updates the preview itself.
          if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString() && this.toggleColor == Color.Black || this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString() && this.aroundColor == Color.Black || this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色流动.ToString() && this.flowColor == Color.Black)
          {
            this.RefreshAroundLedSetting();
            return true;
          }
        }
        // Otherwise the preview shows exactly the frame that was sent.
        this.StopAndSetAllCapMode(AroundLedData.ledKey);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Reads the strip with flag false. If the read fails, the controls are left unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshAroundLedSetting()
    {
      FWLed AroundLedData = new FWLed();
      AroundLedData.ledKey = new FWLedKey[144 /*0x90*/];
      if (!AppData.TD_KBLib.GetAroundLighting(ref AroundLedData, false))
        return;
      for (int index = 0; index < this.channelLightIndex.Length; ++index)
      {
        // The first matching table entry selects the combo index, with its handler detached, and
        // clears every preview Tag. A byCmd with no match leaves both the combo and the Tags as
        // they were.
        if ((int) this.channelLightIndex[index] == (int) AroundLedData.byCmd)
        {
          this.cboMouseMode.SelectedIndexChanged -=new EventHandler(this.AroundModeCombo_SelectedIndexChanged);
          this.cboMouseMode.SelectedIndex = index;
          for (int arroundLedLocation = 0; arroundLedLocation < this.picAroundArray.Length; ++arroundLedLocation)
            this.picAroundArray[arroundLedLocation].Tag = (object) "";

          this.cboMouseMode.SelectedIndexChanged +=new EventHandler(this.AroundModeCombo_SelectedIndexChanged);
          break;
        }
      }
      // Runs before sldMouseStyle.Enabled is checked below, so that check reflects the mode just
      // selected.
      this.UpdateAroundModeControls();
      // This reverses the ×25 scaling and clamps only at the top. For example, 100 gives 4, while
      // 255 gives 10 and is then capped to Maximum if that is lower.
      int num = (int) AroundLedData.byBrightness / 25;
      this.sldMouseSpeed.Value = num > this.sldMouseSpeed.Maximum ? this.sldMouseSpeed.Maximum : num;
      if (this.sldMouseStyle.Enabled)
      {
        // Out-of-range counts go to the opposite extreme. Otherwise the inversion matches
        // SetAroundLedSetting: with Maximum 5, Number 2 gives 4.
        if (AroundLedData.Number > this.sldMouseStyle.Maximum)
          this.sldMouseStyle.Value = this.sldMouseStyle.Minimum;
        else if (AroundLedData.Number < this.sldMouseStyle.Minimum)
        {
          this.sldMouseStyle.Value = this.sldMouseStyle.Maximum;
        }
        else
        {
          this.sldMouseStyle.Value = this.sldMouseStyle.Maximum - AroundLedData.Number + 1;
        }
      }
      if (this.cboMouseMode.Text == ArroundLedModeEnum.自定义.ToString())
      {
        // Custom mode reads again with flag true into a fresh FWLed. Its per-LED frame replaces
        // the first read for the preview.
        AroundLedData = new FWLed();
        AroundLedData.ledKey = new FWLedKey[144 /*0x90*/];
        AppData.TD_KBLib.GetAroundLighting(ref AroundLedData, true);
      }
      else if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色呼吸.ToString())
        this.toggleColor = Color.FromArgb((int) AroundLedData.ledKey[0].color & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 8 & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 16 /*0x10*/ & (int) byte.MaxValue);
      else if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色常亮.ToString())
        this.aroundColor = Color.FromArgb((int) AroundLedData.ledKey[0].color & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 8 & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 16 /*0x10*/ & (int) byte.MaxValue);
      else if (this.cboMouseMode.Text == ArroundLedModeEnum.灯带单色流动.ToString())
        this.flowColor = Color.FromArgb((int) AroundLedData.ledKey[0].color & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 8 & (int) byte.MaxValue, (int) AroundLedData.ledKey[0].color >> 16 /*0x10*/ & (int) byte.MaxValue);
      // Uses whichever ledKey array was read last.
      this.StopAndSetAllCapMode(AroundLedData.ledKey);
    }

    /// <summary>
    /// Reads the backlight. If the read fails, nothing changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshKeySysSetting()
    {
      FWLed keyboardLighting = new FWLed();
      keyboardLighting.ledKey = new FWLedKey[144 /*0x90*/];

      if (AppData.TD_KBLib.GetBackgroundLighting(ref keyboardLighting)) 
      {
        // For byCmd 1, the mode is found by ledKey[0].scanCode. If it is already selected, the
        // method returns before the sliders and preview are touched.
        if ((int) keyboardLighting.byCmd == 1)
        {
          for (int index = 0; index < this.keyboardLightIndex.Length; ++index)
          {
            if ((int) this.keyboardLightIndex[index] == (int) keyboardLighting.ledKey[0].scanCode)
            {
              if (this.cboKeyboardMode.SelectedIndex == index)
                return;
              this.cboKeyboardMode.SelectedIndexChanged -=new EventHandler(this.ColorValueChanged);
              this.cboKeyboardMode.SelectedIndex = index;
              // The key selection in keyboardView is cleared only when the mode actually changes.
              this.keyboardView.ClearKeyCheck();
              this.cboKeyboardMode.SelectedIndexChanged +=new EventHandler(this.ColorValueChanged);
              break;
            }
          }
        }
        else if ((int) keyboardLighting.byCmd == 2)
        {
          // byCmd 2 selects combo entry 11 directly and has the same early return. Any other byCmd
          // keeps the current entry but still refreshes the sliders and preview.
          if (this.cboKeyboardMode.SelectedIndex == 11)
            return;
         
          this.cboKeyboardMode.SelectedIndexChanged -=new EventHandler(this.ColorValueChanged);
          this.cboKeyboardMode.SelectedIndex = 11;
          this.cboKeyboardMode.SelectedIndexChanged +=new EventHandler(this.ColorValueChanged);

        }

        // Runs after the combo index is settled, so sldStyle.Enabled matches the device mode.
        this.UpdateKeyModeControls();
        this.UpdateKeyModeControls();

        // Uses the same ÷25 mapping as the strip brightness.
        int num = (int) keyboardLighting.byBrightness / 25;
        this.sldSpeed.Value = num > this.sldSpeed.Maximum ? this.sldSpeed.Maximum : num;
        if (this.sldStyle.Enabled)
        {
          // The style value comes from ledKey[1].scanCode and is inverted the same way as the
          // strip's Number.
          if ((int) keyboardLighting.ledKey[1].scanCode > this.sldStyle.Maximum)
            this.sldStyle.Value = this.sldStyle.Minimum;
          else if ((int) keyboardLighting.ledKey[1].scanCode < this.sldStyle.Minimum)
          {
            this.sldStyle.Value = this.sldStyle.Maximum;
          }
          else
          {
            this.sldStyle.Value = this.sldStyle.Maximum - (int) keyboardLighting.ledKey[1].scanCode + 1;
          }
        }

        // The preview shows the frame that was read, with no key location singled out.
        this.StopAndSetKeyCapMode(new FWLed?(keyboardLighting), KeyLocationEnum.None);
      }
    }

    /// <summary>
    /// Rereads the whole device state, the same as a device change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnModeSet_Click(object sender, EventArgs e) => this.RefreshDeviceInfo(null, null);
  }
}

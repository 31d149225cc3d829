using CSharpWin;
using DeviceManage.Properties;
using MB.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
	public partial class LEDSettingKB600 : FormBase
	{
		/// <summary>
		/// Owns timerBlink, so the timer is released together with this container.
		/// </summary>
		private IContainer components;

		internal Timer timerBlink;

		internal Button btnHidden;

		internal PictureBox picTab2;

		internal Label lblTab2;

		internal PictureBox picTab1;

		internal Label lblTab1;

		internal Label lblModel;

		internal Panel pnlKeyboardPage;

		internal PanelShadowEx shadowKeyboardSettings;

		internal Label lblBrightnessMax;

		internal Label lblBrightnessMin;

		internal ColorSlider sldBrightness;

		internal Label lblSpeedMax;

		internal Label lblSpeedMin;

		internal ColorSlider sldSpeed;

		internal Label lblStyleMax;

		internal Label lblStyleMin;

		internal ColorSlider sldStyle;

		internal ComboBoxEx cboKeyboardMode;

		internal Label lblBrightness;

		internal Label lblMode;

		internal Label lblSpeed;

		internal Label lblStyle;

		internal Panel pnlKeyboard;

		internal Label lblKeyName;

		internal Label lblKeyExtra;

		internal Label lblKeyDetail;

		internal Label lblKeyKind;

		internal TKM600 keyboardView;

		internal CommonButton btnRestoreDefault;

		internal CommonButton btnExportKeyboard;

		internal CommonButton btnSingleKeyExport;

		internal Panel pnlMousePage;

		internal PanelShadowEx shadowMouseSettings;

		internal Label lblDivider;

		internal Panel pnlMouseColor;

		internal Panel pnlBackStyles;

		internal PictureBox picBackStyle1;

		internal PictureBox picBackStyle2;

		internal PictureBox picBackStyle3;

		internal PictureBox picBackStyle4;

		internal PictureBox picBackStyle5;

		internal PictureBox picBackStyle6;

		internal Panel pnlColorSwatches;

		internal PictureBox picColorCustom;

		internal PictureBox picLampOff;

		internal PictureBox picColorYellow;

		internal PictureBox picColorWhite;

		internal PictureBox picColorRed;

		internal PictureBox picColorGreen;

		internal PictureBox picColorBlue;

		internal PictureBox picColorRose;

		internal PictureBox picColorPurple;

		internal PictureBox picColorPink;

		internal Label lblMouseColorTitle;

		internal Label lblBackStyle;

		internal Label lblColor;

		internal Panel pnlMouseLight;

		internal Label lblMouseSpeedMax;

		internal Label lblMouseSpeedMin;

		internal ColorSlider sldMouseSpeed;

		internal Label lblMouseStyleMax;

		internal Label lblMouseStyleMin;

		internal ColorSlider sldMouseStyle;

		internal Label lblMouseLightTitle;

		internal Label lblMouseSpeed;

		internal Label lblMouseStyle;

		internal ComboBoxEx cboMouseMode;

		internal Label lblMouseMode;

		internal CommonButton btnSingleKeyOK;

		internal CommonButton btnSaveSingleKeyImport;

		internal CommonButton btnSingleKeyImport;

		internal Panel pnlMouseLamp;

		internal Label lblLampHint1;

		internal Label lblLampHint2;

		internal Label lblLampHint3;

		internal Label lblLampHint4;

		internal PictureBox picLed01;

		internal PictureBox picLed02;

		internal PictureBox picLed03;

		internal PictureBox picLed04;

		internal PictureBox picLed05;

		internal PictureBox picLed06;

		internal PictureBox picLed07;

		internal PictureBox picLed08;

		internal PictureBox picLed09;

		internal PictureBox picLed10;

		internal PictureBox picLed11;

		internal PictureBox picLed12;

		internal PictureBox picLed13;

		internal PictureBox picLed14;

		internal PictureBox picLed15;

		internal PictureBox picLed16;

		internal PictureBox picLed17;

		internal PictureBox picLed18;

		internal PictureBox picLed19;

		internal PictureBox picLed20;

		internal PictureBox picLed21;

		internal PictureBox picLed22;

		internal PictureBox picLed23;

		internal PictureBox picLed24;

		internal PictureBox picLed25;

		internal PictureBox picLed26;

		internal PictureBox picLed27;

		internal PictureBox picLed28;

		internal PictureBox picLed29;

		internal PictureBox picLed30;

		internal PictureBox picLed31;

		internal PictureBox picLed32;

		internal PictureBox picLed33;

		internal PictureBox picLed34;

		internal PictureBox picLed35;

		internal PictureBox picLed36;

		/// <summary>
		/// Builds every control on both pages. Each picture in backStylePictures, swatchPictures
		/// and ledPictures gets BeginInit before its properties are set and a matching EndInit at
		/// the end, so each picture must appear exactly once in its array. ledPictures runs from
		/// picLed36 down to picLed01. The lamp-panel loop starts at index 2 because picLed36 and
		/// picLed35 are added by hand ahead of the hint labels; starting at 0 would add them twice.
		/// The keyboard page starts hidden, so only one page is visible at first.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LEDSettingKB600));
			timerBlink = new Timer(components);
			btnHidden = new Button();
			picTab2 = new PictureBox();
			lblTab2 = new Label();
			picTab1 = new PictureBox();
			lblTab1 = new Label();
			lblModel = new Label();
			pnlKeyboardPage = new Panel();
			shadowKeyboardSettings = new PanelShadowEx();
			lblBrightnessMax = new Label();
			lblBrightnessMin = new Label();
			sldBrightness = new ColorSlider();
			lblSpeedMax = new Label();
			lblSpeedMin = new Label();
			sldSpeed = new ColorSlider();
			lblStyleMax = new Label();
			lblStyleMin = new Label();
			sldStyle = new ColorSlider();
			cboKeyboardMode = new ComboBoxEx();
			lblBrightness = new Label();
			lblMode = new Label();
			lblSpeed = new Label();
			lblStyle = new Label();
			pnlKeyboard = new Panel();
			lblKeyName = new Label();
			lblKeyExtra = new Label();
			lblKeyDetail = new Label();
			lblKeyKind = new Label();
			keyboardView = new TKM600();
			btnRestoreDefault = new CommonButton();
			btnExportKeyboard = new CommonButton();
			btnSingleKeyExport = new CommonButton();
			pnlMousePage = new Panel();
			shadowMouseSettings = new PanelShadowEx();
			lblDivider = new Label();
			pnlMouseColor = new Panel();
			pnlBackStyles = new Panel();
			picBackStyle2 = new PictureBox();
			picBackStyle3 = new PictureBox();
			picBackStyle6 = new PictureBox();
			picBackStyle1 = new PictureBox();
			picBackStyle5 = new PictureBox();
			picBackStyle4 = new PictureBox();
			pnlColorSwatches = new Panel();
			picColorCustom = new PictureBox();
			picLampOff = new PictureBox();
			picColorYellow = new PictureBox();
			picColorWhite = new PictureBox();
			picColorRed = new PictureBox();
			picColorGreen = new PictureBox();
			picColorBlue = new PictureBox();
			picColorRose = new PictureBox();
			picColorPurple = new PictureBox();
			picColorPink = new PictureBox();
			lblMouseColorTitle = new Label();
			lblBackStyle = new Label();
			lblColor = new Label();
			pnlMouseLight = new Panel();
			lblMouseSpeedMax = new Label();
			lblMouseSpeedMin = new Label();
			sldMouseSpeed = new ColorSlider();
			lblMouseStyleMax = new Label();
			lblMouseStyleMin = new Label();
			sldMouseStyle = new ColorSlider();
			lblMouseLightTitle = new Label();
			lblMouseSpeed = new Label();
			lblMouseStyle = new Label();
			cboMouseMode = new ComboBoxEx();
			lblMouseMode = new Label();
			btnSingleKeyOK = new CommonButton();
			btnSaveSingleKeyImport = new CommonButton();
			btnSingleKeyImport = new CommonButton();
			pnlMouseLamp = new Panel();
			picLed36 = new PictureBox();
			picLed35 = new PictureBox();
			lblLampHint1 = new Label();
			lblLampHint2 = new Label();
			lblLampHint3 = new Label();
			lblLampHint4 = new Label();
			picLed34 = new PictureBox();
			picLed33 = new PictureBox();
			picLed32 = new PictureBox();
			picLed31 = new PictureBox();
			picLed30 = new PictureBox();
			picLed29 = new PictureBox();
			picLed28 = new PictureBox();
			picLed27 = new PictureBox();
			picLed26 = new PictureBox();
			picLed25 = new PictureBox();
			picLed24 = new PictureBox();
			picLed23 = new PictureBox();
			picLed22 = new PictureBox();
			picLed21 = new PictureBox();
			picLed20 = new PictureBox();
			picLed19 = new PictureBox();
			picLed18 = new PictureBox();
			picLed17 = new PictureBox();
			picLed16 = new PictureBox();
			picLed15 = new PictureBox();
			picLed14 = new PictureBox();
			picLed13 = new PictureBox();
			picLed12 = new PictureBox();
			picLed11 = new PictureBox();
			picLed10 = new PictureBox();
			picLed09 = new PictureBox();
			picLed08 = new PictureBox();
			picLed07 = new PictureBox();
			picLed06 = new PictureBox();
			picLed05 = new PictureBox();
			picLed04 = new PictureBox();
			picLed03 = new PictureBox();
			picLed02 = new PictureBox();
			picLed01 = new PictureBox();

			PictureBox[] backStylePictures = new PictureBox[6] { picBackStyle2, picBackStyle3, picBackStyle6, picBackStyle1, picBackStyle5, picBackStyle4 };
			PictureBox[] swatchPictures = new PictureBox[10] { picColorCustom, picLampOff, picColorYellow, picColorWhite, picColorRed, picColorGreen, picColorBlue, picColorRose, picColorPurple, picColorPink };
			PictureBox[] ledPictures = new PictureBox[36]
			{
				picLed36, picLed35, picLed34, picLed33, picLed32, picLed31, picLed30, picLed29, picLed28, picLed27,
				picLed26, picLed25, picLed24, picLed23, picLed22, picLed21, picLed20, picLed19, picLed18, picLed17,
				picLed16, picLed15, picLed14, picLed13, picLed12, picLed11, picLed10, picLed09, picLed08, picLed07,
				picLed06, picLed05, picLed04, picLed03, picLed02, picLed01
			};

			((ISupportInitialize)picTab2).BeginInit();
			picTab2.SuspendLayout();
			((ISupportInitialize)picTab1).BeginInit();
			picTab1.SuspendLayout();
			pnlKeyboardPage.SuspendLayout();
			shadowKeyboardSettings.SuspendLayout();
			pnlKeyboard.SuspendLayout();
			pnlMousePage.SuspendLayout();
			shadowMouseSettings.SuspendLayout();
			pnlMouseColor.SuspendLayout();
			pnlBackStyles.SuspendLayout();
			foreach (PictureBox picture in backStylePictures)
			{
				((ISupportInitialize)picture).BeginInit();
			}
			pnlColorSwatches.SuspendLayout();
			foreach (PictureBox picture in swatchPictures)
			{
				((ISupportInitialize)picture).BeginInit();
			}
			pnlMouseLight.SuspendLayout();
			pnlMouseLamp.SuspendLayout();
			foreach (PictureBox picture in ledPictures)
			{
				((ISupportInitialize)picture).BeginInit();
			}
			SuspendLayout();

			Color panelBack = Color.FromArgb(12, 12, 14);
			Color accent = Color.FromArgb(248, 37, 70);
			Color dimText = Color.FromArgb(86, 89, 101);
			Size valueLabelSize = new Size(20, 17);
			Size captionSize = new Size(74, 21);

			timerBlink.Enabled = true;
			timerBlink.Interval = 1000;
			timerBlink.Tick += timer1_Tick;

			btnHidden.Location = new Point(782, 222);
			btnHidden.Name = StringPool.Get(29310);
			btnHidden.Size = new Size(13, 13);
			btnHidden.TabIndex = 67;
			btnHidden.UseVisualStyleBackColor = true;

			InitTabPicture(picTab2, lblTab2, new Point(92, 6), 32480, 66);
			picTab2.Click += SwitchToKeyTab;
			InitLabel(lblTab2, Color.Transparent, dimText, 12f, new Point(21, 2), new Size(42, 21), 32500, 30, 32522);
			lblTab2.Click += KeyTabLabel_Click;
			lblTab2.MouseEnter += KeyTabLabel_MouseEnter;
			lblTab2.MouseLeave += KeyTabLabel_MouseLeave;

			InitTabPicture(picTab1, lblTab1, new Point(7, 6), 32530, 65);
			picTab1.Click += AroundTabLabel_Click;
			InitLabel(lblTab1, Color.Transparent, dimText, 12f, new Point(21, 2), new Size(42, 21), 32558, 29, 32588);
			lblTab1.Click += AroundTabLabel_Click;
			lblTab1.MouseEnter += AroundTabLabel_MouseEnter;
			lblTab1.MouseLeave += AroundTabLabel_MouseLeave;

			lblModel.BackColor = Color.Transparent;
			lblModel.Font = CreateUiFont(12f);
			lblModel.ForeColor = Color.White;
			lblModel.Location = new Point(636, 18);
			lblModel.Name = StringPool.Get(19272);
			lblModel.Size = new Size(135, 21);
			lblModel.TabIndex = 64;
			lblModel.TextAlign = ContentAlignment.MiddleRight;

			pnlKeyboardPage.BackColor = Color.Transparent;
			pnlKeyboardPage.Controls.Add(shadowKeyboardSettings);
			pnlKeyboardPage.Controls.Add(pnlKeyboard);
			pnlKeyboardPage.Controls.Add(btnRestoreDefault);
			pnlKeyboardPage.Controls.Add(btnExportKeyboard);
			pnlKeyboardPage.Controls.Add(btnSingleKeyExport);
			pnlKeyboardPage.Location = new Point(0, 483);
			pnlKeyboardPage.Name = StringPool.Get(32596);
			pnlKeyboardPage.Size = new Size(779, 477);
			pnlKeyboardPage.TabIndex = 23;
			pnlKeyboardPage.Visible = false;

			shadowKeyboardSettings.Controls.Add(lblBrightnessMax);
			shadowKeyboardSettings.Controls.Add(lblBrightnessMin);
			shadowKeyboardSettings.Controls.Add(sldBrightness);
			shadowKeyboardSettings.Controls.Add(lblSpeedMax);
			shadowKeyboardSettings.Controls.Add(lblSpeedMin);
			shadowKeyboardSettings.Controls.Add(sldSpeed);
			shadowKeyboardSettings.Controls.Add(lblStyleMax);
			shadowKeyboardSettings.Controls.Add(lblStyleMin);
			shadowKeyboardSettings.Controls.Add(sldStyle);
			shadowKeyboardSettings.Controls.Add(cboKeyboardMode);
			shadowKeyboardSettings.Controls.Add(lblBrightness);
			shadowKeyboardSettings.Controls.Add(lblMode);
			shadowKeyboardSettings.Controls.Add(lblSpeed);
			shadowKeyboardSettings.Controls.Add(lblStyle);
			shadowKeyboardSettings.Location = new Point(13, 305);
			shadowKeyboardSettings.Name = StringPool.Get(32610);
			shadowKeyboardSettings.ShadowThickness = 15;
			shadowKeyboardSettings.Size = new Size(746, 95);
			shadowKeyboardSettings.TabIndex = 69;

			InitLabel(lblBrightnessMax, panelBack, Color.White, 9f, new Point(670, 56), valueLabelSize, 32642, 77, 32660);
			InitLabel(lblBrightnessMin, panelBack, Color.White, 9f, new Point(505, 56), valueLabelSize, 32666, 76, 32690);
			InitSlider(sldBrightness, panelBack, new Point(528, 57), 32696, 75, 0, 255, 255, lbl_red_MouseClick);
			InitLabel(lblSpeedMax, panelBack, Color.White, 9f, new Point(670, 20), valueLabelSize, 32732, 74, 32756);
			InitLabel(lblSpeedMin, panelBack, Color.White, 9f, new Point(505, 20), valueLabelSize, 32762, 73, 32784);
			InitSlider(sldSpeed, panelBack, new Point(528, 21), 32790, 72, 0, 4, 4, bar_MouseUp);
			InitLabel(lblStyleMax, panelBack, Color.White, 9f, new Point(304, 56), valueLabelSize, 32834, 71, 32856);
			InitLabel(lblStyleMin, panelBack, Color.White, 9f, new Point(139, 56), valueLabelSize, 32862, 70, 32884);
			InitSlider(sldStyle, panelBack, new Point(162, 57), 32890, 69, 1, 10, 10, ColorBar_MouseUp);
			InitModeCombo(cboKeyboardMode, new Point(138, 15), new Size(185, 25), 32924, 65, ColorValueChanged);
			InitLabel(lblBrightness, panelBack, Color.White, 12f, new Point(420, 52), captionSize, 32954, 68, 32980);
			InitLabel(lblMode, panelBack, Color.White, 12f, new Point(55, 17), captionSize, 32992, 64, 33010);
			InitLabel(lblSpeed, panelBack, Color.White, 12f, new Point(420, 17), captionSize, 33022, 67, 33056);
			InitLabel(lblStyle, panelBack, Color.White, 12f, new Point(55, 52), captionSize, 33068, 66, 33092);

			pnlKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
			pnlKeyboard.Controls.Add(lblKeyName);
			pnlKeyboard.Controls.Add(lblKeyExtra);
			pnlKeyboard.Controls.Add(lblKeyDetail);
			pnlKeyboard.Controls.Add(lblKeyKind);
			pnlKeyboard.Controls.Add(keyboardView);
			pnlKeyboard.Location = new Point(0, 24);
			pnlKeyboard.Name = StringPool.Get(14706);
			pnlKeyboard.Size = new Size(779, 280);
			pnlKeyboard.TabIndex = 62;
			pnlKeyboard.Paint += PictureBox_Paint;
			pnlKeyboard.MouseDown += KBSetting_MouseDown;
			pnlKeyboard.MouseMove += KBSetting_MouseMove;
			pnlKeyboard.MouseUp += KBSetting_MouseUp;

			Color keyHintBack = Color.FromArgb(150, 255, 255, 255);
			InitHiddenLabel(lblKeyName, keyHintBack, new Point(10, 148), 33104, 36);
			InitHiddenLabel(lblKeyExtra, keyHintBack, new Point(20, 132), 33126, 35);
			InitHiddenLabel(lblKeyDetail, keyHintBack, new Point(20, 148), 33150, 34);
			InitHiddenLabel(lblKeyKind, keyHintBack, new Point(10, 132), 33176, 33);

			keyboardView.BackgroundImage = Resources.mkb600无字;
			keyboardView.BackgroundImageLayout = ImageLayout.Stretch;
			keyboardView.Location = new Point(26, 0);
			keyboardView.Margin = new Padding(4);
			keyboardView.Name = StringPool.Get(35352);
			keyboardView.Size = new Size(730, 280);
			keyboardView.TabIndex = 0;
			keyboardView.KeyCapClickEvent += Key_Click;
			keyboardView.KeyCapMouseEnterEvent += Control_MouseEnter;
			keyboardView.KeyCapMouseLeaveEvent += Control_MouseLeave;
			keyboardView.KeyCapPaintEvent += PictureBox_Paint;
			keyboardView.MouseDown += kbLed_MouseDown;
			keyboardView.MouseMove += kbLed_MouseMove;
			keyboardView.MouseUp += kbLed_MouseUp;

			InitCommonButton(btnRestoreDefault, 21110, 536, 33220, 61, LEDSetting_ExtraBasicMenuClick);
			InitCommonButton(btnExportKeyboard, 30902, 307, 33250, 60, lblSaveLED_Click);
			InitCommonButton(btnSingleKeyExport, 30930, 78, 33278, 59, LEDSetting_FExtraBasicMenu2Click);

			pnlMousePage.BackColor = Color.Transparent;
			pnlMousePage.Controls.Add(shadowMouseSettings);
			pnlMousePage.Controls.Add(btnSingleKeyOK);
			pnlMousePage.Controls.Add(btnSaveSingleKeyImport);
			pnlMousePage.Controls.Add(btnSingleKeyImport);
			pnlMousePage.Controls.Add(pnlMouseLamp);
			pnlMousePage.Location = new Point(0, 0);
			pnlMousePage.Name = StringPool.Get(33306);
			pnlMousePage.Size = new Size(779, 477);
			pnlMousePage.TabIndex = 22;

			shadowMouseSettings.Controls.Add(lblDivider);
			shadowMouseSettings.Controls.Add(pnlMouseColor);
			shadowMouseSettings.Controls.Add(pnlMouseLight);
			shadowMouseSettings.Location = new Point(13, 190);
			shadowMouseSettings.Name = StringPool.Get(28400);
			shadowMouseSettings.ShadowThickness = 15;
			shadowMouseSettings.Size = new Size(746, 199);
			shadowMouseSettings.TabIndex = 59;

			lblDivider.Anchor = AnchorStyles.None;
			lblDivider.BackColor = Color.FromArgb(30, 133, 133, 135);
			lblDivider.Location = new Point(369, 19);
			lblDivider.Name = StringPool.Get(33328);
			lblDivider.Size = new Size(1, 160);
			lblDivider.TabIndex = 37;
			lblDivider.Text = StringPool.Get(13886);

			pnlMouseColor.BackColor = panelBack;
			pnlMouseColor.Controls.Add(pnlBackStyles);
			pnlMouseColor.Controls.Add(pnlColorSwatches);
			pnlMouseColor.Controls.Add(lblMouseColorTitle);
			pnlMouseColor.Controls.Add(lblBackStyle);
			pnlMouseColor.Controls.Add(lblColor);
			pnlMouseColor.Location = new Point(403, 18);
			pnlMouseColor.Name = StringPool.Get(33346);
			pnlMouseColor.Size = new Size(324, 159);
			pnlMouseColor.TabIndex = 36;

			pnlBackStyles.Controls.Add(picBackStyle2);
			pnlBackStyles.Controls.Add(picBackStyle3);
			pnlBackStyles.Controls.Add(picBackStyle6);
			pnlBackStyles.Controls.Add(picBackStyle1);
			pnlBackStyles.Controls.Add(picBackStyle5);
			pnlBackStyles.Controls.Add(picBackStyle4);
			pnlBackStyles.Location = new Point(3, 119);
			pnlBackStyles.Name = StringPool.Get(33390);
			pnlBackStyles.Size = new Size(199, 28);
			pnlBackStyles.TabIndex = 85;

			InitBackStylePicture(picBackStyle2, resources, 33420, 39, 33462, 80);
			InitBackStylePicture(picBackStyle3, resources, 33492, 70, 33534, 78);
			InitBackStylePicture(picBackStyle6, resources, 33564, 163, 33606, 83);
			InitBackStylePicture(picBackStyle1, resources, 33636, 8, 33678, 79);
			InitBackStylePicture(picBackStyle5, resources, 33708, 132, 33750, 82);
			InitBackStylePicture(picBackStyle4, resources, 33780, 101, 33822, 81);

			pnlColorSwatches.Controls.Add(picColorCustom);
			pnlColorSwatches.Controls.Add(picLampOff);
			pnlColorSwatches.Controls.Add(picColorYellow);
			pnlColorSwatches.Controls.Add(picColorWhite);
			pnlColorSwatches.Controls.Add(picColorRed);
			pnlColorSwatches.Controls.Add(picColorGreen);
			pnlColorSwatches.Controls.Add(picColorBlue);
			pnlColorSwatches.Controls.Add(picColorRose);
			pnlColorSwatches.Controls.Add(picColorPurple);
			pnlColorSwatches.Controls.Add(picColorPink);
			pnlColorSwatches.Location = new Point(0, 65);
			pnlColorSwatches.Name = StringPool.Get(33852);
			pnlColorSwatches.Size = new Size(321, 31);
			pnlColorSwatches.TabIndex = 84;

			InitColorSwatch(picColorCustom, Color.FromArgb(16, 9, 100), 290, 33884, 76, ColorPicker_Click);
			InitColorSwatch(picLampOff, Color.Black, 11, 35368, 68, ColorTransport_Click);
			picLampOff.Image = Resources.ban;
			InitColorSwatch(picColorYellow, Color.Yellow, 104, 33910, 69, ColorPicker_Click);
			InitColorSwatch(picColorWhite, Color.White, 42, 33936, 70, ColorPicker_Click);
			InitColorSwatch(picColorRed, Color.Red, 73, 33962, 71, ColorPicker_Click);
			picColorRed.Tag = "";
			InitColorSwatch(picColorGreen, Color.Lime, 135, 33988, 72, ColorPicker_Click);
			InitColorSwatch(picColorBlue, Color.FromArgb(0, 160, 233), 166, 34014, 73, ColorPicker_Click);
			InitColorSwatch(picColorRose, Color.FromArgb(229, 0, 79), 259, 34040, 77, ColorPicker_Click);
			InitColorSwatch(picColorPurple, Color.FromArgb(96, 25, 134), 197, 34066, 74, ColorPicker_Click);
			InitColorSwatch(picColorPink, Color.FromArgb(234, 104, 162), 228, 34092, 75, ColorPicker_Click);

			InitLabel(lblMouseColorTitle, Color.Transparent, accent, 14.25f, new Point(6, 2), new Size(88, 25), 34118, 67, 34150);
			InitLabel(lblBackStyle, Color.Transparent, Color.White, 12f, new Point(7, 96), new Size(58, 21), 34162, 8, 34196);
			InitLabel(lblColor, Color.Transparent, Color.White, 12f, new Point(7, 40), new Size(42, 21), 34206, 7, 34240);

			pnlMouseLight.BackColor = panelBack;
			pnlMouseLight.Controls.Add(lblMouseSpeedMax);
			pnlMouseLight.Controls.Add(lblMouseSpeedMin);
			pnlMouseLight.Controls.Add(sldMouseSpeed);
			pnlMouseLight.Controls.Add(lblMouseStyleMax);
			pnlMouseLight.Controls.Add(lblMouseStyleMin);
			pnlMouseLight.Controls.Add(sldMouseStyle);
			pnlMouseLight.Controls.Add(lblMouseLightTitle);
			pnlMouseLight.Controls.Add(lblMouseSpeed);
			pnlMouseLight.Controls.Add(lblMouseStyle);
			pnlMouseLight.Controls.Add(cboMouseMode);
			pnlMouseLight.Controls.Add(lblMouseMode);
			pnlMouseLight.Location = new Point(36, 18);
			pnlMouseLight.Name = StringPool.Get(13928);
			pnlMouseLight.Size = new Size(305, 159);
			pnlMouseLight.TabIndex = 35;

			InitLabel(lblMouseSpeedMax, Color.Empty, Color.White, 9f, new Point(263, 121), valueLabelSize, 34248, 71, 32756);
			InitLabel(lblMouseSpeedMin, Color.Empty, Color.White, 9f, new Point(98, 121), valueLabelSize, 34272, 70, 32784);
			InitSlider(sldMouseSpeed, Color.Transparent, new Point(121, 122), 34294, 69, 0, 4, 4, BrightnessSlider_MouseUp);
			InitLabel(lblMouseStyleMax, Color.Empty, Color.White, 9f, new Point(263, 82), valueLabelSize, 34338, 68, 32856);
			InitLabel(lblMouseStyleMin, Color.Empty, Color.White, 9f, new Point(98, 82), valueLabelSize, 34356, 67, 32884);
			InitSlider(sldMouseStyle, Color.Transparent, new Point(121, 83), 34374, 64, 1, 10, 10, SpeedSlider_MouseUp);
			InitLabel(lblMouseLightTitle, Color.Transparent, accent, 14.25f, new Point(16, 2), new Size(88, 25), 34408, 66, 33010);
			InitLabel(lblMouseSpeed, Color.Transparent, Color.White, 12f, new Point(17, 118), captionSize, 34426, 65, 33056);
			InitLabel(lblMouseStyle, Color.Transparent, Color.White, 12f, new Point(17, 79), captionSize, 34460, 64, 33092);
			InitModeCombo(cboMouseMode, new Point(101, 38), new Size(176, 25), 34480, 63, AroundModeCombo_SelectedIndexChanged);
			InitLabel(lblMouseMode, Color.Transparent, Color.White, 12f, new Point(17, 40), captionSize, 28878, 6, 33010);

			InitCommonButton(btnSingleKeyOK, 21110, 536, 34508, 58, RestoreDefaultButton_Click);
			InitCommonButton(btnSaveSingleKeyImport, 30902, 307, 34536, 57, SaveCustomLedButton_Click);
			InitCommonButton(btnSingleKeyImport, 30930, 78, 34562, 56, UseCustomLedButton_Click);

			pnlMouseLamp.Controls.Add(picLed36);
			pnlMouseLamp.Controls.Add(picLed35);
			pnlMouseLamp.Controls.Add(lblLampHint1);
			pnlMouseLamp.Controls.Add(lblLampHint2);
			pnlMouseLamp.Controls.Add(lblLampHint3);
			pnlMouseLamp.Controls.Add(lblLampHint4);
			for (int i = 2; i < ledPictures.Length; i++)
			{
				pnlMouseLamp.Controls.Add(ledPictures[i]);
			}
			pnlMouseLamp.Location = new Point(0, 48);
			pnlMouseLamp.Name = StringPool.Get(25682);
			pnlMouseLamp.Size = new Size(779, 142);
			pnlMouseLamp.TabIndex = 34;
			pnlMouseLamp.Paint += LedPanel_Paint;
			pnlMouseLamp.MouseDown += LedPanel_MouseDown;
			pnlMouseLamp.MouseMove += LedPanel_MouseMove;
			pnlMouseLamp.MouseUp += LedPanel_MouseUp;

			Color lampHintBack = Color.FromArgb(100, 255, 255, 255);
			InitHiddenLabel(lblLampHint1, lampHintBack, new Point(52, 112), 34588, 32);
			InitHiddenLabel(lblLampHint2, lampHintBack, new Point(52, 96), 34612, 31);
			InitHiddenLabel(lblLampHint3, lampHintBack, new Point(39, 112), 34638, 30);
			InitHiddenLabel(lblLampHint4, lampHintBack, new Point(39, 96), 34660, 29);

			InitLedPicture(picLed36, 750, 35396, 33);
			InitLedPicture(picLed35, 730, 35418, 34);
			InitLedPicture(picLed34, 710, 35440, 22);
			InitLedPicture(picLed33, 690, 35462, 23);
			InitLedPicture(picLed32, 670, 35484, 24);
			InitLedPicture(picLed31, 650, 35506, 25);
			InitLedPicture(picLed30, 630, 35528, 26);
			InitLedPicture(picLed29, 594, 35550, 27);
			InitLedPicture(picLed28, 574, 35572, 28);
			InitLedPicture(picLed27, 554, 35594, 16);
			InitLedPicture(picLed26, 534, 35616, 17);
			InitLedPicture(picLed25, 514, 35638, 18);
			InitLedPicture(picLed24, 494, 35660, 19);
			InitLedPicture(picLed23, 474, 35682, 20);
			InitLedPicture(picLed22, 454, 35704, 21);
			InitLedPicture(picLed21, 434, 35726, 8);
			InitLedPicture(picLed20, 414, 35748, 9);
			InitLedPicture(picLed19, 394, 35770, 10);
			InitLedPicture(picLed18, 374, 35792, 11);
			InitLedPicture(picLed17, 354, 35814, 12);
			InitLedPicture(picLed16, 334, 35836, 13);
			InitLedPicture(picLed15, 314, 35858, 14);
			InitLedPicture(picLed14, 292, 35880, 1);
			InitLedPicture(picLed13, 272, 35902, 2);
			InitLedPicture(picLed12, 252, 35924, 3);
			InitLedPicture(picLed11, 232, 35946, 4);
			InitLedPicture(picLed10, 212, 35968, 5);
			InitLedPicture(picLed09, 192, 35990, 6);
			InitLedPicture(picLed08, 172, 36010, 7);
			InitLedPicture(picLed07, 136, 36030, 0);
			picLed07.Tag = "";
			InitLedPicture(picLed06, 116, 36050, 0);
			picLed06.Tag = "";
			InitLedPicture(picLed05, 96, 36070, 0);
			picLed05.Tag = "";
			InitLedPicture(picLed04, 76, 36090, 0);
			picLed04.Tag = "";
			InitLedPicture(picLed03, 56, 34680, 0);
			picLed03.Tag = "";
			InitLedPicture(picLed02, 36, 34700, 0);
			picLed02.Tag = "";
			InitLedPicture(picLed01, 16, 34720, 0);
			picLed01.Tag = "";

			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Black;
			BackgroundImage = Resources.背景_102;
			ClientSize = new Size(802, 880);
			Controls.Add(btnHidden);
			Controls.Add(picTab2);
			Controls.Add(picTab1);
			Controls.Add(lblModel);
			Controls.Add(pnlKeyboardPage);
			Controls.Add(pnlMousePage);
			Margin = new Padding(4);
			Name = StringPool.Get(36110);
			Text = StringPool.Get(36110);
			FormClosing += LEDSettingKB600_FormClosing;
			Load += LEDSettingKB600_Load;
			VisibleChanged += RefreshDeviceInfo;

			((ISupportInitialize)picTab2).EndInit();
			picTab2.ResumeLayout(false);
			picTab2.PerformLayout();
			((ISupportInitialize)picTab1).EndInit();
			picTab1.ResumeLayout(false);
			picTab1.PerformLayout();
			pnlKeyboardPage.ResumeLayout(false);
			shadowKeyboardSettings.ResumeLayout(false);
			shadowKeyboardSettings.PerformLayout();
			pnlKeyboard.ResumeLayout(false);
			pnlMousePage.ResumeLayout(false);
			shadowMouseSettings.ResumeLayout(false);
			pnlMouseColor.ResumeLayout(false);
			pnlMouseColor.PerformLayout();
			pnlBackStyles.ResumeLayout(false);
			foreach (PictureBox picture in backStylePictures)
			{
				((ISupportInitialize)picture).EndInit();
			}
			pnlColorSwatches.ResumeLayout(false);
			foreach (PictureBox picture in swatchPictures)
			{
				((ISupportInitialize)picture).EndInit();
			}
			pnlMouseLight.ResumeLayout(false);
			pnlMouseLight.PerformLayout();
			pnlMouseLamp.ResumeLayout(false);
			foreach (PictureBox picture in ledPictures)
			{
				((ISupportInitialize)picture).EndInit();
			}
			ResumeLayout(false);
		}

		private static Font CreateUiFont(float size)
		{
			// Every call returns a new Font. The final argument is the GDI character set that the
			// face name is paired with.
			return new Font(StringPool.Get(7602), size, FontStyle.Regular, GraphicsUnit.Point, 134);
		}

		private static void InitTabPicture(PictureBox picture, Label caption, Point location, int nameId, int tabIndex)
		{
			picture.BackColor = Color.Transparent;
			// The caption becomes a child of the picture, so the caption location passed to
			// InitLabel, such as (21, 2), is relative to the tab picture, not to the form.
			picture.Controls.Add(caption);
			picture.Location = location;
			picture.Margin = new Padding(3, 2, 3, 2);
			picture.Name = StringPool.Get(nameId);
			picture.Size = new Size(86, 42);
			picture.SizeMode = PictureBoxSizeMode.StretchImage;
			picture.TabIndex = tabIndex;
			picture.TabStop = false;
		}

		private static void InitLabel(Label label, Color backColor, Color foreColor, float fontSize, Point location, Size size, int nameId, int tabIndex, int textId)
		{
			// With AutoSize on, the label measures its own text, so the size passed in only
			// applies until the text is laid out.
			label.AutoSize = true;
			// Color.Empty means "leave BackColor alone", so the label inherits its parent's
			// background. The mouse-light value labels rely on this and use pnlMouseLight's
			// colour.
			if (!backColor.IsEmpty)
			{
				label.BackColor = backColor;
			}
			label.Font = CreateUiFont(fontSize);
			label.ForeColor = foreColor;
			label.Location = location;
			label.Name = StringPool.Get(nameId);
			label.Size = size;
			label.TabIndex = tabIndex;
			label.Text = StringPool.Get(textId);
		}

		private static void InitHiddenLabel(Label label, Color backColor, Point location, int nameId, int tabIndex)
		{
			label.BackColor = backColor;
			label.Location = location;
			label.Name = StringPool.Get(nameId);
			// These labels start 1×1 and hidden. Anything that shows them must also give them a
			// usable size and text.
			label.Size = new Size(1, 1);
			label.TabIndex = tabIndex;
			label.Text = StringPool.Get(15266);
			label.Visible = false;
		}

		private void InitSlider(ColorSlider slider, Color backColor, Point location, int nameId, int tabIndex, int minimum, int maximum, int value, MouseEventHandler mouseUp)
		{
			slider.BackColor = backColor;
			slider.BarHeight = 4;
			slider.BarInnerColor = Color.Gainsboro;
			slider.BarOuterColor = Color.Gainsboro;
			slider.BorderRoundRectSize = new Size(8, 8);
			slider.ElapsedInnerColor = Color.FromArgb(248, 37, 70);
			slider.ElapsedOuterColor = Color.FromArgb(248, 37, 70);
			slider.LargeChange = 10u;
			slider.Location = location;
			// Maximum is set before Minimum and Value. For the style slider, a range of 1..10 with
			// Value 10 is then valid at every step.
			slider.Maximum = maximum;
			// A minimum of 0 is skipped, so those sliders keep the control's own default minimum.
			// The brightness slider (0..255) and the speed sliders (0..4) depend on that default
			// being 0.
			if (minimum > 0)
			{
				slider.Minimum = minimum;
			}
			slider.MouseEffects = false;
			slider.Name = StringPool.Get(nameId);
			slider.Size = new Size(138, 16);
			slider.SmallChange = 1u;
			slider.TabIndex = tabIndex;
			slider.Text = StringPool.Get(10682);
			slider.ThumbImage = Resources.灯光开关;
			slider.ThumbInnerColor = Color.DarkGray;
			slider.ThumbOuterColor = Color.Gray;
			slider.ThumbPenColor = Color.DimGray;
			slider.ThumbRoundRectSize = new Size(2, 2);
			// Value is assigned only after both bounds are set, so it falls inside the final
			// range.
			slider.Value = value;
			slider.EnabledChanged += Slider_EnabledChanged;
			slider.MouseDown += Slider_MouseDown;
			// Each slider gets its own MouseUp handler, while MouseDown and EnabledChanged are
			// shared by all sliders.
			slider.MouseUp += mouseUp;
		}

		private void InitModeCombo(ComboBoxEx combo, Point location, Size size, int nameId, int tabIndex, EventHandler selectedIndexChanged)
		{
			Color comboBack = Color.FromArgb(98, 98, 98);
			combo.ArrowColor = Color.FromArgb(204, 204, 204);
			combo.BackColor = comboBack;
			combo.BaseColor = comboBack;
			combo.BorderColor = comboBack;
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.FlatStyle = FlatStyle.Flat;
			combo.Font = CreateUiFont(9f);
			combo.ForeColor = Color.White;
			combo.FormattingEnabled = true;
			combo.Location = location;
			combo.Name = StringPool.Get(nameId);
			combo.Size = size;
			combo.TabIndex = tabIndex;
			combo.SelectedIndexChanged += selectedIndexChanged;
			// Both mode combos share one DropDownClosed handler. The per-combo difference is only
			// in SelectedIndexChanged.
			combo.DropDownClosed += Slider_Changed;
		}

		private static void InitCommonButton(CommonButton button, int textId, int x, int nameId, int tabIndex, CommonButton.CButtonClick click)
		{
			button.ButtonText = StringPool.Get(textId);
			// Every CommonButton sits at y = 410. The keyboard and mouse pages reuse the same x
			// values (78, 307, 536) because each page is its own panel.
			button.Location = new Point(x, 410);
			button.Margin = new Padding(4);
			button.Name = StringPool.Get(nameId);
			button.Size = new Size(163, 36);
			button.TabIndex = tabIndex;
			button.TextNormalColor = Color.FromArgb(86, 89, 101);
			button.TextSize = 14f;
			button.CommonButtonClick += click;
		}

		private void InitBackStylePicture(PictureBox picture, ComponentResourceManager resources, int imageId, int x, int nameId, int tabIndex)
		{
			picture.BackColor = Color.White;
			picture.Image = (Image)resources.GetObject(StringPool.Get(imageId));
			picture.Location = new Point(x, 4);
			picture.Name = StringPool.Get(nameId);
			picture.Size = new Size(20, 20);
			picture.SizeMode = PictureBoxSizeMode.StretchImage;
			picture.TabIndex = tabIndex;
			picture.TabStop = false;
			picture.Click += ColorPanel_Click;
			// The back-style pictures and colour swatches share the same paint and mouse handlers,
			// so those handlers must work for both kinds of box.
			AttachColorBoxEvents(picture);
		}

		private void InitColorSwatch(PictureBox picture, Color backColor, int x, int nameId, int tabIndex, EventHandler click)
		{
			picture.BackColor = backColor;
			picture.Location = new Point(x, 5);
			picture.Name = StringPool.Get(nameId);
			picture.Size = new Size(20, 20);
			picture.SizeMode = PictureBoxSizeMode.StretchImage;
			picture.TabIndex = tabIndex;
			picture.TabStop = false;
			// Most swatches pass ColorPicker_Click. The lamp-off box passes its own handler but
			// still receives the shared box events.
			picture.Click += click;
			AttachColorBoxEvents(picture);
		}

		private void AttachColorBoxEvents(PictureBox picture)
		{
			picture.Paint += LedKey_Paint;
			picture.MouseDown += Highlight_MouseDown;
			picture.MouseEnter += Control_MouseEnter;
			picture.MouseLeave += Control_MouseLeave;
			picture.MouseUp += Highlight_MouseUp;
		}

		private void InitLedPicture(PictureBox picture, int x, int nameId, int tabIndex)
		{
			picture.BackColor = Color.Black;
			picture.Image = Resources.arled;
			picture.Location = new Point(x, 42);
			picture.Name = StringPool.Get(nameId);
			picture.Size = new Size(16, 18);
			picture.SizeMode = PictureBoxSizeMode.StretchImage;
			picture.TabIndex = tabIndex;
			picture.TabStop = false;
			// All LED pictures share one click handler and one paint handler. Pictures set up with
			// tab index 0 also have an empty Tag assigned afterwards.
			picture.Click += LedDot_Click;
			picture.Paint += LedDot_Paint;
		}
	}
}

/*
 * Builds a contest-mode screen that lists game entries fetched from a server, fills plan choices
 * for the connected keyboard, mouse and PC lighting, and launches a chosen game. Each time the
 * form becomes visible it reconnects the devices and rebuilds or extends the plan combo boxes from
 * built-in enum display values and plan files on disk. It then starts background workers that
 * fetch plans and the contest list. The contest result rebuilds the item controls, appends an add
 * item, lays them out in rows, and makes sure the hook engine runs. Starting a game resolves its
 * path, launches it, then calls GetGameDetail, ApplySetting and ApplyConfig in that order.
 */
using HID_COM;
using NetServ.Net.Json;
using SkinForm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace DeviceManage
{
	public partial class ContestMode : FormBase
	{
		/// <summary>
		/// Item whose game is being started; set by GameItem_StartGame before the game detail,
		/// settings and config are applied.
		/// </summary>
		private ContestItem _editItem;

		/// <summary>
		/// Item controls in display order, rebuilt on each contest fetch; when the rebuild finishes
		/// without throwing, the last element is the add item.
		/// </summary>
		private List<ContestItem> _lstContestItem = new List<ContestItem>();

		/// <summary>
		/// Keyboard index whose plan lists are currently loaded, or -1 when none; VisibleChanged
		/// compares it with AppData.CurKBIndex to choose between appending and a full rebuild.
		/// </summary>
		private int _curKBIndex = -1;

		private bool _settingChanged = false;

		/// <summary>
		/// Gates the plan fetch in VisibleChanged; the worker is started only while this is true
		/// and it is idle.
		/// </summary>
		private bool _needInitPlan = true;

		private int _msDpiLevel = 0;

		/// <summary>
		/// Login id the contest list was last loaded for; a different AppData.LoginOpenID forces
		/// the list to be fetched again.
		/// </summary>
		private string _openId = "";

		private DateTime _dtStartTime = DateTime.Now;

		private JsonObject _joMouseKeychange;

		private JsonObject _joKeyboardKeychange;

		private JsonObject _joKeycapLed;

		private JsonObject _joArroundLed;

		/// <summary>
		/// Initialised in FormBase_Load with the item panel and the custom scrollbar, and told to
		/// re-measure after each list rebuild.
		/// </summary>
		private PanelScrollHelper _gameListPanelHelper = new PanelScrollHelper();

		private int _step = 0;

		private IContainer components = null;

		private Label lblSpsData;

		private Label lblOpenZhiboPage;

		private Panel pnTraining;

		private Label lblShowTips;

		private BackgroundWorker bgwGetAllContest;

		private Controls.ColorCommboBoxEx cbbGameName;

		private CommonSwitch timeSwitch;

		private Label label11;

		private PictureBox pbTraining;

		private PictureBox pbBack;

		private Label label2;

		private PictureBox pbGameLogo;

		private Label lblGamePath;

		private Label lblGameName;

		private Label label3;

		private Label lblResetSetting;

		private ButtonEx btStartGame;

		private ButtonEx btApply;

		private Label lblKeyboardKeyChange;

		private Label lblKeycapLed;

		private Label lblArroundLed;

		private Label lblMouseKeyChange;

		private Label lblMouseLed;

		private Label lblForbideKey;

		private Label lblRushMode;

		private Label lblRepeatSpeed;

		private Label lblKeyRerate;

		private CommonSwitch switchKeyboard;

		private Label lblMouseRerate;

		private Label lblMouseDpi;

		private CommonSwitch switchMouse;

		private Label label15;

		private Label lblKeycapLedText;

		private Label lblArroundLedText;

		private ButtonEx btEdit;

		private ButtonEx btCancel;

		private ButtonEx btSave;

		private Label label14;

		private Label label13;

		private Label label12;

		private Label label10;

		private Label lblKeyboard;

		private Label label7;

		private Controls.ColorCommboBoxEx cbbKeyboardKeychangePlan;

		private Controls.ColorCommboBoxEx cbbKeycapLedPlan;

		private Controls.ColorCommboBoxEx cbbArroundLedPlan;

		private Label lblMouseLedText;

		private Label label6;

		private Label lblMouseDpiText;

		private Label lblMouse;

		private Controls.ColorCommboBoxEx cbbMouseKeychangePlan;

		private Controls.ColorCommboBoxEx cbbMouseDpi;

		private Controls.ColorCommboBoxEx cbbMouseRerate;

		private Controls.ColorCommboBoxEx cbbMouseLed;

		private Controls.ColorCommboBoxEx cbbMouseKeyChange;

		private Controls.ColorCommboBoxEx cbbKeyRerate;

		private Controls.ColorCommboBoxEx cbbRepeatSpeed;

		private Controls.ColorCommboBoxEx cbbRushMode;

		private DevComponents.DotNetBar.Controls.CheckBoxX cbForbideShiftTab;

		private DevComponents.DotNetBar.Controls.CheckBoxX cbForbideWindows;

		private DevComponents.DotNetBar.Controls.CheckBoxX cbForbideAltF4;

		private DevComponents.DotNetBar.Controls.CheckBoxX cbForbideAltTab;

		private Controls.ColorCommboBoxEx cbbArroundLed;

		private Controls.ColorCommboBoxEx cbbkeycapLed;

		private Controls.ColorCommboBoxEx cbbKeyboardKeyChange;

		private Label lblModifyGamePath;

		private BackgroundWorker bgwGetAllPlan;

		private CommonTextBox tbGameName;

		private Panel pnKeyboard;

		private Panel pnMouse;

		private Panel pnTips;

		private Label lblTips;

		private PictureBox pbCloseTips;

		private Label lblToturial;

		private Panel pnStartTraining;

		private PictureBox pbTrainingGameLogo;

		private Label lbl20Minutes;

		private Label lblCustomMinutes;

		private Label lbl30Minutes;

		private Label lbl15Minutes;

		private Panel pnTimes;

		private PictureBox pbTimeLine;

		private PanelEllipse rb15Minutes;

		private PanelEllipse rb30Minutes;

		private PanelEllipse rbCustomMinutes;

		private PanelEllipse rb20Minutes;

		private Panel pnNowTraining;

		private Label lblTiming;

		private Label lblElapsedTime;

		private ButtonEx btExitTraining;

		private PictureBox pbStop;

		private PictureBox pbPause;

		private System.Windows.Forms.Timer timer1;

		private CustomScrollbarEx customScrollbarEx1;

		private BackgroundWorker bgwUploadTrainingData;

		private PictureBox pbOpenTips;

		private PictureBox pbHideTips;

		private PanelNoFlicker panel2;

		private PanelNoFlicker pnGameList;

		private PanelNoFlicker pnGameItemList;

		private PanelNoFlicker pnGameDetail;

		private PanelNoFlicker pnEditGameDetail;

		private PanelNoFlicker panel1;

		private Label lblConfig;

		private Label lblOverview;

		private Panel pnOverview;

		private Label label1;

		private Label lblPc;

		private CommonSwitch switchPC;

		private Panel pnPc;

		private Label label5;

		private Label lblPcLed;

		private Controls.ColorCommboBoxEx cbbPcLed;

		private Label label4;

		private Panel pnConfig;

		private ButtonEx btSaveConfig;

		private Label label16;

		private Label label9;

		private Label label8;

		private Label label21;

		private Label label20;

		private Label label19;

		private DevComponents.DotNetBar.Controls.CheckBoxX rbCloseProgram3;

		private DevComponents.DotNetBar.Controls.CheckBoxX rbOpenProgram3;

		private Label label18;

		private DevComponents.DotNetBar.Controls.CheckBoxX rbCloseProgram2;

		private DevComponents.DotNetBar.Controls.CheckBoxX rbOpenProgram2;

		private Label label17;

		private DevComponents.DotNetBar.Controls.CheckBoxX rbCloseProgram1;

		private DevComponents.DotNetBar.Controls.CheckBoxX rbOpenProgram1;

		private CommonTextBox tbUrl3;

		private CommonTextBox tbUrl2;

		private CommonTextBox tbUrl1;

		private Panel panel3;

		private Panel panel4;

		private Panel panel5;

		private PictureBox pbDelUrl3;

		private PictureBox pbDelUrl2;

		private PictureBox pbDelUrl1;

		private Label lblProgram3;

		private Label lblProgram2;

		private Label lblProgram1;

		private PictureBox pbDelProgram3;

		private PictureBox pbDelProgram2;

		private PictureBox pbDelProgram1;

		private PictureBox pbOpenProgram3;

		private PictureBox pbOpenProgram2;

		private PictureBox pbOpenProgram1;

		public ContestMode()
		{
			InitializeComponent();
			base.RCBackImg = new Rectangle(187, 54, 1013, 665);
			// The timer starts at construction, before the form has loaded or been shown.
			timer1.Start();
		}

		public override void FormBase_Load(object sender, EventArgs e)
		{
			BackgroundImage = null;
			// The detail panel sits on top of the list panel and starts hidden, so the two swap in
			// the same place.
			pnGameDetail.Location = new Point(pnGameList.Location.X, pnGameList.Location.Y);
			pnGameDetail.Visible = false;
			// The training and tips panels get the same size and position, centred vertically in
			// the game list; e.g. list height 600 and panel height 400 give Y = (600 - 400) / 2 =
			// 100.
			pnTraining.Size = pnTips.Size;
			pnNowTraining.Location = pnStartTraining.Location;
			pnTraining.Location = new Point(pnTraining.Location.X, (pnGameList.Height - pnTraining.Height) / 2);
			pnTips.Location = pnTraining.Location;
			// The open-tips button is pinned to the right edge of the game list, level with the
			// training panel.
			pbOpenTips.Location = new Point(pnGameList.Width - pbOpenTips.Width, pnTraining.Location.Y);
			_gameListPanelHelper.Init(pnGameItemList, customScrollbarEx1);
			tbGameName.WaterText = Properties.Resources.UI_游戏名称;
			// PC LED choices are added only when a PC device is connected; index 0 uses the D001
			// enum and any other index uses PcLedModeEnum.
			if (AppData.CurPcIndex >= 0)
			{
				string[] array = (AppData.CurPcIndex != 0) ? EnumExtensions.EnumItemDescriptionAttribute.GetAllDisplayValues(typeof(PcLedModeEnum), Thread.CurrentThread.CurrentUICulture) : EnumExtensions.EnumItemDescriptionAttribute.GetAllDisplayValues(typeof(PcLedModeD001Enum), Thread.CurrentThread.CurrentUICulture);
				for (int i = 0; i < array.Length; i++)
				{
					string item = array[i];
					cbbPcLed.Items.Add(item);
				}
			}
			// The base load runs last, after every layout and list change above.
			base.FormBase_Load(this, e);
		}

		public override void FormBase_Shown(object sender, EventArgs e)
		{
		}

		private void ContestMode_VisibleChanged(object sender, EventArgs e)
		{
			// All work happens only when the form becomes visible; hiding it does nothing.
			if (Visible)
			{
				CommonUtil.ConnectMouse();
				CommonUtil.ConnectKeyboard();
				if (AppData.CurMouseIndex >= 0)
				{
					// The current DPI gear is read from the mouse only when a mouse is connected.
					AppData.Td_mouse.GetDpiCurrentGear();
				}
				if (AppData.CurKBIndex >= 0)
				{
					// Each keyboard model name has its own LED plan folder; it is created if
					// missing so the file listing below has a folder to read.
					string text = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
					if (!FileHelper.IsExistDirectory(text))
					{
						FileHelper.CreateDirectory(text);
					}
					// Surround LED plans use *.ar and keycap plans use *.kc; key-change plans
					// (*.kchg) live under a separate per-keyboard folder.
					string[] fileNames = FileHelper.GetFileNames(text, "*.ar", recursion: false);
					string[] fileNames2 = FileHelper.GetFileNames(text, "*.kc", recursion: false);
					string text2 = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
					if (!FileHelper.IsExistDirectory(text2))
					{
						FileHelper.CreateDirectory(text2);
					}
					string[] fileNames3 = FileHelper.GetFileNames(text2, "*.kchg", recursion: false);
					// Same keyboard as the last time it was shown: only file names not yet listed
					// are appended, so existing entries and selections stay.
					if (AppData.CurKBIndex == _curKBIndex)
					{
						if (fileNames != null && fileNames.Length != 0)
						{
							string[] array = fileNames;
							foreach (string path in array)
							{
								string fileNameNoExtension = FileHelper.GetFileNameNoExtension(path);
								if (!cbbArroundLedPlan.Items.Contains(fileNameNoExtension))
								{
									cbbArroundLedPlan.Items.Add(fileNameNoExtension);
								}
							}
						}
						if (fileNames2 != null && fileNames2.Length != 0)
						{
							string[] array = fileNames2;
							foreach (string path2 in array)
							{
								string fileNameNoExtension = FileHelper.GetFileNameNoExtension(path2);
								if (!cbbKeycapLedPlan.Items.Contains(fileNameNoExtension))
								{
									cbbKeycapLedPlan.Items.Add(fileNameNoExtension);
								}
							}
						}
						if (fileNames3 != null && fileNames3.Length != 0)
						{
							string[] array = fileNames3;
							foreach (string path3 in array)
							{
								string fileNameNoExtension = FileHelper.GetFileNameNoExtension(path3);
								if (!cbbKeyboardKeychangePlan.Items.Contains(fileNameNoExtension))
								{
									cbbKeyboardKeychangePlan.Items.Add(fileNameNoExtension);
								}
							}
						}
					}
					else
					{
						// A different keyboard: lists and selections are cleared and rebuilt,
						// built-in modes first and plan files after them.
						cbbArroundLedPlan.Items.Clear();
						cbbKeycapLedPlan.Items.Clear();
						cbbKeyboardKeychangePlan.Items.Clear();
						cbbArroundLedPlan.SelectedIndex = -1;
						cbbKeycapLedPlan.SelectedIndex = -1;
						cbbKeyboardKeychangePlan.SelectedIndex = -1;
						string[] array2 = null;
						// Right after Clear the count is zero, so the branch that adds built-in
						// modes is taken.
						if (cbbArroundLedPlan.Items.Count <= 0)
						{
							// Built-in modes depend on the model: TKM600 and TKM300 each have
							// their own enum, and any other model gets only the plan files.
							if (AppData.KBConfigTab[AppData.CurKBIndex].model == KeyboardModel.TKM600)
							{
								array2 = EnumExtensions.EnumItemDescriptionAttribute.GetAllDisplayValues(typeof(ArroundLedModeEnum), Thread.CurrentThread.CurrentUICulture);
							}
							else if (AppData.KBConfigTab[AppData.CurKBIndex].model == KeyboardModel.TKM300)
							{
								array2 = EnumExtensions.EnumItemDescriptionAttribute.GetAllDisplayValues(typeof(ArroundLedModeEnumT300), Thread.CurrentThread.CurrentUICulture);
							}
							if (array2 != null && array2.Length != 0)
							{
								string[] array = array2;
								foreach (string item in array)
								{
									cbbArroundLedPlan.Items.Add(item);
								}
							}
							if (fileNames != null && fileNames.Length != 0)
							{
								string[] array = fileNames;
								foreach (string text3 in array)
								{
									cbbArroundLedPlan.Items.Add(FileHelper.GetFileNameNoExtension(text3));
								}
							}
						}
						else if (fileNames != null && fileNames.Length != 0)
						{
							string[] array = fileNames;
							foreach (string path4 in array)
							{
								string fileNameNoExtension = FileHelper.GetFileNameNoExtension(path4);
								if (!cbbArroundLedPlan.Items.Contains(fileNameNoExtension))
								{
									cbbArroundLedPlan.Items.Add(fileNameNoExtension);
								}
							}
						}
						array2 = null;
						if (cbbKeycapLedPlan.Items.Count <= 0)
						{
							if (AppData.KBConfigTab[AppData.CurKBIndex].model == KeyboardModel.TKM600)
							{
								array2 = EnumExtensions.EnumItemDescriptionAttribute.GetAllDisplayValues(typeof(KeyLedModeEnum), Thread.CurrentThread.CurrentUICulture);
							}
							else if (AppData.KBConfigTab[AppData.CurKBIndex].model == KeyboardModel.TKM300)
							{
								array2 = EnumExtensions.EnumItemDescriptionAttribute.GetAllDisplayValues(typeof(KeycapLedModeEnumT300), Thread.CurrentThread.CurrentUICulture);
							}
							if (array2 != null && array2.Length != 0)
							{
								string[] array = array2;
								foreach (string item2 in array)
								{
									cbbKeycapLedPlan.Items.Add(item2);
								}
							}
							if (fileNames2 != null && fileNames2.Length != 0)
							{
								string[] array = fileNames2;
								foreach (string text4 in array)
								{
									cbbKeycapLedPlan.Items.Add(FileHelper.GetFileNameNoExtension(text4));
								}
							}
						}
						else if (fileNames2 != null && fileNames2.Length != 0)
						{
							string[] array = fileNames2;
							foreach (string path5 in array)
							{
								string fileNameNoExtension = FileHelper.GetFileNameNoExtension(path5);
								if (!cbbKeycapLedPlan.Items.Contains(fileNameNoExtension))
								{
									cbbKeycapLedPlan.Items.Add(fileNameNoExtension);
								}
							}
						}
						if (fileNames3 != null && fileNames3.Length != 0)
						{
							string[] array = fileNames3;
							foreach (string path6 in array)
							{
								string fileNameNoExtension = FileHelper.GetFileNameNoExtension(path6);
								if (!cbbKeyboardKeychangePlan.Items.Contains(fileNameNoExtension))
								{
									cbbKeyboardKeychangePlan.Items.Add(fileNameNoExtension);
								}
							}
						}
						// Recording the keyboard index makes the next show take the append-only
						// path; the list view is shown again in place of any open detail.
						_curKBIndex = AppData.CurKBIndex;
						pnGameDetail.Visible = false;
						pnGameList.Visible = true;
					}
				}
				else
				{
					// With no keyboard the index is reset to -1, so reconnecting any keyboard
					// forces a full rebuild.
					_curKBIndex = -1;
					cbbArroundLedPlan.Items.Clear();
					cbbKeycapLedPlan.Items.Clear();
					cbbKeyboardKeychangePlan.Items.Clear();
				}
				// Mouse key-change plans (*.chg) come from the shared folder; a file named "last"
				// in any letter case, e.g. "Last.chg", is never listed.
				string text5 = AppData.KMChangeFilePath;
				if (!FileHelper.IsExistDirectory(text5))
				{
					FileHelper.CreateDirectory(text5);
				}
				string[] fileNames4 = FileHelper.GetFileNames(text5, "*.chg", recursion: false);
				string[] array3 = fileNames4;
				foreach (string path7 in array3)
				{
					string fileNameNoExtension = FileHelper.GetFileNameNoExtension(path7);
					if (fileNameNoExtension.ToLower() != "last" && !cbbMouseKeychangePlan.Items.Contains(fileNameNoExtension))
					{
						cbbMouseKeychangePlan.Items.Add(fileNameNoExtension);
					}
				}
				if (string.IsNullOrEmpty(AppData.LoginOpenID))
				{
					// Without a login the main form's logout handler runs; the login id is then
					// checked again before any fetch.
					AppData.MAIN_FORM.注销ToolStripMenuItem_Click(sender, e);
				}
				if (!string.IsNullOrEmpty(AppData.LoginOpenID))
				{
					if (_needInitPlan && !bgwGetAllPlan.IsBusy)
					{
						bgwGetAllPlan.RunWorkerAsync();
					}
					// The contest list is fetched only when the worker is idle and either no items
					// are shown or the login changed since the last load.
					if (!bgwGetAllContest.IsBusy && (pnGameItemList.Controls.Count <= 0 || _openId != AppData.LoginOpenID))
					{
						bgwGetAllContest.RunWorkerAsync();
					}
				}
			}
		}

		private void lblOpenZhiboPage_MouseEnter(object sender, EventArgs e)
		{
			// The hover handlers work for any Label sender, so several labels can share them.
			if (sender is Label label)
			{
				label.ForeColor = AppData.LABEL_ENTER_COLOR;
				Cursor = Cursors.Hand;
			}
		}

		private void lblOpenZhiboPage_MouseLeave(object sender, EventArgs e)
		{
			if (sender is Label label)
			{
				label.ForeColor = Color.White;
				Cursor = Cursors.Default;
			}
		}

		private void lblOpenZhiboPage_Click(object sender, EventArgs e)
		{
			// The page is a local file in the application base folder and is opened with the shell
			// only if it exists; the action is logged either way.
			string text = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "zhibo.html";
			if (FileHelper.IsExistFile(text))
			{
				Process.Start(text);
			}
			ActionLog.WriteActionLog(ActionLog.打开直播页.FormatString());
		}

		private void lblSpsData_Click(object sender, EventArgs e)
		{
			// Shows the data-type dialog modally.
			new SuspensionWindowDataType().ShowDialog("", "", MessageBoxButtons.OKCancel);
		}

		private void bgwGetAllContest_DoWork(object sender, DoWorkEventArgs e)
		{
			// Returns with no result when not logged in, so the completion handler sees a null
			// result.
			if (string.IsNullOrEmpty(AppData.LoginOpenID))
			{
				return;
			}
			try
			{
				// Any exception is swallowed and leaves e.Result null, which the completion
				// handler treats like an empty reply.
				e.Result = CommonUtil.GetDataFromServer("https://api.devicehub.example/api_new/website/api.php/v3_1/contest/getContestModeList", "open_id=" + AppData.LoginOpenID);
			}
			catch
			{
			}
		}

		private void bgwGetAllContest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Everything is cleared before parsing, so a failed or empty reply still leaves a
				// list holding only the add item.
				_lstContestItem.Clear();
				pnGameItemList.Controls.Clear();
				cbbGameName.Items.Clear();
				JsonObject jsonObject = e.Result as JsonObject;
				// A ret_num of "0" means success; the list is read only when contest_mode_list is
				// a non-empty array.
				if (jsonObject != null && jsonObject.ToString() != "null" && ((Dictionary<string, IJsonType>)(object)jsonObject)["ret_num"].ToString() == "0")
				{
					if (((Dictionary<string, IJsonType>)(object)jsonObject)["contest_mode_list"] is JsonArray jsonArray && jsonArray.ToString() != "null" && ((Collection<IJsonType>)(object)jsonArray).Count > 0)
					{
						for (int i = 0; i < ((Collection<IJsonType>)(object)jsonArray).Count; i++)
						{
							// Entries that are not JSON objects are skipped.
							if (((Collection<IJsonType>)(object)jsonArray)[i] is JsonObject jsonObject2)
							{
								ContestItem contestItem = new ContestItem();
								// Items start with an empty game path; the path is resolved only
								// when the game is started.
								contestItem.InitContest(CommonUtil.ConvertToInt(((Dictionary<string, IJsonType>)(object)jsonObject2)["cm_id"]), CommonUtil.ConvertToInt(((Dictionary<string, IJsonType>)(object)jsonObject2)["recommend_cm_id"]), ((Dictionary<string, IJsonType>)(object)jsonObject2)["game_name"].ToString(), CommonUtil.ConvertToInt(((Dictionary<string, IJsonType>)(object)jsonObject2)["game_type"]), "");
								contestItem.GameDetailClick += GameItem_DetailClick;
								contestItem.DeleteItem += GameItem_Delete;
								contestItem.StartGame += GameItem_StartGame;
								_lstContestItem.Add(contestItem);
								// The game-name combo mirrors the item names in the same order.
								cbbGameName.Items.Add(contestItem.game_name);
							}
						}
					}
				}
				else if (jsonObject != null && jsonObject.ToString() != "null" && ((Dictionary<string, IJsonType>)(object)jsonObject)["ret_num"].ToString() != "0" && ((Dictionary<string, IJsonType>)(object)jsonObject)["ret_num"].ToString() != "309")
				{
					AppData.CustomMessageBox.ShowDialog(Properties.Resources.Error, Properties.Resources.Msg_获取竞技模式失败 + ((Dictionary<string, IJsonType>)(object)jsonObject)["ret_msg"].ToString());
				}
				// The add item is always placed after the contest items, so it ends up last in the
				// layout.
				ContestItem contestItem2 = new ContestItem();
				contestItem2.AddNewItem += GameItem_Add;
				_lstContestItem.Add(contestItem2);
				// Positions are computed before the controls are added to the panel, then the
				// scroll helper re-measures the content.
				ResortContestItem();
				pnGameItemList.Controls.AddRange(_lstContestItem.ToArray());
				_gameListPanelHelper.Panel_SizeChanged(pnGameItemList, null);
				if (cbbGameName.Items.Count > 0)
				{
					// The first game is selected and the combo enabled only when at least one name
					// was loaded.
					cbbGameName.SelectedIndex = 0;
					cbbGameName.Enable = true;
				}
				_openId = AppData.LoginOpenID;
			}
			catch
			{
			}
			finally
			{
				// The finally block runs whether parsing succeeded or threw, starting the hook
				// engine if it exists and is not yet running.
				if (AppData.HookEngine != null && !AppData.HookEngine.HookStarted())
				{
					AppData.HookEngine.Start();
				}
			}
		}

		private void ResortContestItem()
		{
			// Lays items out left to right in rows, wrapping when the next item would pass the
			// panel's right edge.
			if (_lstContestItem.Count <= 0)
			{
				return;
			}
			int num = 55;
			// The row Y starts at the first item's current Y, or 30 when that is 0, so an
			// already-placed list keeps its top offset.
			int num2 = _lstContestItem[0].Location.Y;
			if (num2 == 0)
			{
				num2 = 30;
			}
			for (int i = 0; i < _lstContestItem.Count; i++)
			{
				// Location is set only when it differs, so unchanged items are not moved.
				if (_lstContestItem[i].Location.X != num || _lstContestItem[i].Location.Y != num2)
				{
					_lstContestItem[i].Location = new Point(num, num2);
				}
				num += _lstContestItem[i].Width + 40;
				// The wrap test uses the current item's width; e.g. panel width 700 and item width
				// 180 give X = 55, 275, 495, then X = 715 and 715 + 180 > 700 wraps, Y growing by
				// height + 15: three items per row.
				if (num + _lstContestItem[i].Width > pnGameItemList.Width)
				{
					num = 55;
					num2 += _lstContestItem[i].Height + 15;
				}
			}
		}

		private void ModifyGamePathLocation()
		{
			// The modify label sits 15 px right of the path label, clamped so it never passes the
			// panel's right edge.
			int num = lblGamePath.Location.X + lblGamePath.Width + 15;
			if (num + lblModifyGamePath.Width > pnEditGameDetail.Width)
			{
				num = pnEditGameDetail.Width - lblModifyGamePath.Width;
			}
			lblModifyGamePath.Location = new Point(num, lblModifyGamePath.Location.Y);
		}

		private void GameItem_StartGame(object sender, EventArgs e)
		{
			_editItem = (sender as ContestItem);
			// Items without a positive cm_id are ignored.
			if (_editItem == null || _editItem.cm_id <= 0)
			{
				return;
			}
			// At least one device must be connected: mouse, keyboard (as tracked by _curKBIndex),
			// or PC.
			if (AppData.CurMouseIndex < 0 && _curKBIndex < 0 && AppData.CurPcIndex < 0)
			{
				AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_您暂未连接钛度设备);
				return;
			}
			if (string.IsNullOrEmpty(AppData.LoginOpenID))
			{
				AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_请先进行登录);
				return;
			}
			// The path is looked up on the item, then in the app setting "gamepath_<cm_id>" (e.g.
			// cm_id 12 gives "gamepath_12"), then asked for in a dialog; a chosen path is saved
			// under that key.
			if (string.IsNullOrEmpty(_editItem.game_path))
			{
				_editItem.game_path = CommonUtil.GetAppSetting("gamepath_" + _editItem.cm_id);
				if (string.IsNullOrEmpty(_editItem.game_path))
				{
					SetGamePath setGamePath = new SetGamePath();
					if (DialogResult.OK == setGamePath.ShowDialog("", "", MessageBoxButtons.OKCancel) && !string.IsNullOrEmpty(setGamePath.SelectedPath))
					{
						_editItem.game_path = setGamePath.SelectedPath;
						CommonUtil.SetAppSetting("gamepath_" + _editItem.cm_id, _editItem.game_path);
					}
				}
			}
			// If the dialog was cancelled the path stays empty and the method returns without
			// applying anything.
			if (!string.IsNullOrEmpty(_editItem.game_path))
			{
				lblGamePath.Text = _editItem.game_path;
				ModifyGamePathLocation();
				if (FileHelper.IsExistFile(_editItem.game_path))
				{
					Process.Start(_editItem.game_path);
				}
				else
				{
					AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_游戏文件已不存在请重新设置);
					return;
				}
				// The launch is logged only after Process.Start has been called.
				ActionLog.WriteActionLog(ActionLog.开始游戏.FormatString(_editItem.game_name));
			}
			else
			{
				return;
			}
			// After the game is launched, the game detail is loaded and then settings and config
			// are applied, in that order.
			GetGameDetail();
			ApplySetting();
			ApplyConfig();
		}
	}
}

/*
 * Shows a connected mouse's or keyboard's current firmware version beside the latest version
 * returned by a JSON query made through Util.GetJson, and runs the firmware update when the user
 * clicks the download link or picture. For a mouse, showing the page asks the device for its
 * version. The reply arrives in ResponseMessge, which fills the current-version label and then
 * queries the latest version. For a keyboard, showing the page queries the latest version and
 * reads the current one straight from the keyboard library. The softType field carries the
 * firmware type into the query, the progress dialog and a saved setting. The query stores the
 * download URL in lnkUpdate.Tag, which the click handler reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceManage.model;
using HID_COM;
using NetServ.Net.Json;
using StringProtection;
using Utilities;

namespace DeviceManage
{
    public class FirmwareUpdate : FormBase
    {
        /// <summary>
        /// Firmware type sent with the version query and the update. It is reset to empty when the
        /// page is hidden. For TSG301 only ResponseMessge sets it, and QueryLatestVersion returns
        /// early while it is still empty.
        /// </summary>
        private string softType;
        private IContainer components;
        private Label lblActionHeader;
        private Label lblVersionHeader;
        private Label lblLatestVersion;
        private LinkLabel lnkUpdate;
        private Label lblNotesTitle;
        private Label lblCurrentVersionTitle;
        private Label lblCurrentVersion;
        private Label lblSysVersion;
        private Label lblSize;
        private Label lblSizeHeader;
        private Label lblSeparator;
        private PictureBox picFirmware;
        private PictureBox picDownload;
        private Label lblTipTitle;
        private Label lblTip;
        private Label lblDeviceName;
        private Panel pnlTip;
        private PanelShadowEx pnlShadow;
        private Panel pnlMain;

        public FirmwareUpdate()
        {
            softType = "";
            InitializeComponent();
        }

        /// <summary>
        /// Refreshes by reusing the visibility handler with null arguments. If the page is hidden,
        /// this only clears softType.
        /// </summary>
        public override void DeviceChanged()
        {
            FirmwareUpdate_VisibleChanged(null, null);
        }

        /// <summary>
        /// Only response code 129 is handled here; every other code is ignored. Its version string
        /// fills the current-version label and then triggers the latest-version query.
        /// </summary>
        public override void ResponseMessge(MessageEventArgs e)
        {
            byte b = e.CmdResponse;
            if (b == 129)
            {
                // The last space-separated token is taken as the version. For example, a reply of
                // "a b c" gives "c".
                string[] array = e.MouseVersion.Split(new char[]
                {
                    ' '
                });
                string text = "";
                if (array.Length != 0)
                {
                    text = array[array.Length - 1];
                }
                // For TSG301, the token's prefix picks one of two firmware types. Any other prefix
                // shows a message and returns before the labels are touched or the query runs.
                if (AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG301)
                {
                    if (text.StartsWith(StringTable.Get(40646)) || text.StartsWith(StringTable.Get(52968)))
                    {
                        this.softType = StringTable.Get(10274);
                    }
                    else
                    {
                        if (!text.StartsWith(StringTable.Get(52998)) && !text.StartsWith(StringTable.Get(53004)))
                        {
                            AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(53768));
                            return;
                        }
                        this.softType = StringTable.Get(10312);
                    }
                    // Drops the first character of the token, so a five-character token keeps its
                    // last four.
                    text = text.Substring(1, text.Length - 1);
                }
                if (text.Length > 0)
                {
                    this.lblCurrentVersion.Text = Util.FormatVersion(text.Trim());
                }
                else
                {
                    this.lblCurrentVersion.Text = "";
                }
                // The latest-version query runs only after this reply, so for TSG301 softType is
                // already set when QueryLatestVersion reads it.
                this.QueryLatestVersion();
            }
        }

        /// <summary>
        /// Used only by the SkTouch branch of the click handler. It repeats QueryLatestVersion's
        /// request for the given type and takes the URL from the reply. It then pauses the keyboard
        /// timer and the mouse response thread while the modal progress dialog runs. Afterwards it
        /// restarts both and asks the mouse for its version, which refreshes the labels through
        /// ResponseMessge. Exceptions inside the try are discarded.
        /// </summary>
        private void DownloadAndUpdate(string softTypeName)
        {
            string text = StringTable.Get(53800) + softTypeName;
            if (!string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                text = text + StringTable.Get(49826) + AppData.LoginOpenID;
            }
            JsonObject jsonObject = Util.GetJson(StringTable.Get(53106), text);
            if (jsonObject != null && jsonObject[StringTable.Get(4146)].ToString() == StringTable.Get(53260))
            {
                try
                {
                    string url = jsonObject[StringTable.Get(53822)].ToString();
                    AppData.MAIN_FORM.StopKeyboardTimer();
                    AppData.Td_mouse.EndResponseThread();
                    new FirmwareUpdateProgress
                    {
                        Url = url,
                        SoftType = softTypeName
                    }.ShowDialog(StringTable.Get(53852), "", null);
                    AppData.Td_mouse.StartResponseThread();
                    AppData.Td_mouse.GetVersion();
                    AppData.MAIN_FORM.StartKeyboardTimer();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the update for the current product type. A null e comes from UpdateFirm and skips
        /// the "newer version" confirmation in every branch. The same-version prompt is still shown
        /// for keyboard and mouse. The SkTouch branch has no prompt at all when e is null.
        /// </summary>
        private void lnkUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (AppData.CurProductType == ProductTypeEnum.Keyboard)
            {
                LinkLabel linkLabel = sender as LinkLabel;
                if (linkLabel == null)
                {
                    return;
                }
                // The URL was stored in Tag by QueryLatestVersion. An empty Tag means the last
                // query failed, so a message is shown instead.
                string text = linkLabel.Tag as string;
                if (string.IsNullOrEmpty(text))
                {
                    AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(53866));
                    return;
                }
                // An update is refused while the training engine exists and is in any state other
                // than Stop.
                if (AppData.TrainingEngine != null && AppData.TrainingEngine.TrainingStatus != TrainingStatusEnum.Stop)
                {
                    AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(53902));
                    return;
                }
                // Compares the displayed texts, so both labels must use the same formatting for
                // equal versions to match. Equal versions ask before re-flashing, whatever e is.
                if (this.lblCurrentVersion.Text == this.lblLatestVersion.Text)
                {
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(53932), MessageBoxButtons.OKCancel))
                    {
                        return;
                    }
                }
                else
                {
                    if (e != null && DialogResult.OK != AppData.CustomMessageBox.ShowDialog(StringTable.Get(872), StringTable.Get(53988), MessageBoxButtons.OKCancel))
                    {
                        return;
                    }
                }
                AppData.MAIN_FORM.StopKeyboardTimer();
                FirmwareUpdateProgress firmwareUpdateProgress = new FirmwareUpdateProgress();
                firmwareUpdateProgress.Url = text;
                firmwareUpdateProgress.SoftType = this.softType;
                if (AppData.CurKBIndex < 0 || AppData.TD_KBLib == null)
                {
                    AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(54018));
                    return;
                }
                KeyboardModel model = AppData.KBConfigTab[AppData.CurKBIndex].model;
                // Only TKM600 and TKM300 go on. Any other keyboard model returns here.
                if (model != KeyboardModel.TKM600)
                {
                    if (model != KeyboardModel.TKM300)
                    {
                        return;
                    }
                    // The USB watcher is removed so device events during flashing are not handled.
                    // If the device is open afterwards, its version is shown with the same format
                    // string as the latest-version label and normal monitoring resumes. Otherwise
                    // a message is shown and the main form closes with CloseForm set.
                    AppData.MAIN_FORM.RemoveUsbWatcher();
                    firmwareUpdateProgress.ShowDialog(StringTable.Get(53852), "", null);
                    if (AppData.TD_T300Lib != null && AppData.TD_T300Lib.IsDeviceOpened())
                    {
                        this.lblCurrentVersion.Text = AppData.TD_T300Lib.GetVersion().ToString(StringTable.Get(54090));
                        AppData.MAIN_FORM.StartKeyboardTimer();
                        AppData.MAIN_FORM.AddUSBEventWatcher();
                        return;
                    }
                    new CustomDialog().ShowDialog(StringTable.Get(5366), StringTable.Get(54096));
                    AppData.MAIN_FORM.CloseForm = true;
                    AppData.MAIN_FORM.Close();
                    return;
                }
                else
                {
                    // The application version is read before flashing; it decides below whether
                    // the library can be reopened. IS_UPDATING_FIRMWARE is true only while the
                    // progress dialog is open.
                    ushort devAppVer = AppData.TD_KBLib.GetDevAppVer();
                    AppData.MAIN_FORM.RemoveUsbWatcher();
                    AppData.IS_UPDATING_FIRMWARE = true;
                    firmwareUpdateProgress.ShowDialog(StringTable.Get(53852), "", null);
                    AppData.IS_UPDATING_FIRMWARE = false;
                    // At 24 or above, the library is reinitialised and the new firmware version is
                    // read back. Below 24, the main form closes without a message.
                    if (devAppVer >= 24)
                    {
                        if (AppData.MAIN_FORM.InitKBLib())
                        {
                            MKBLibBase.DevInfo devInfo = default(MKBLibBase.DevInfo);
                            if (AppData.TD_KBLib.GetDeviceInfo(ref devInfo))
                            {
                                this.lblCurrentVersion.Text = devInfo.fwVer.ToString();
                                AppData.MAIN_FORM.AddUSBEventWatcher();
                            }
                        }
                        else
                        {
                            new CustomDialog().ShowDialog(StringTable.Get(5366), StringTable.Get(54050));
                            AppData.MAIN_FORM.CloseForm = true;
                            AppData.MAIN_FORM.Close();
                            return;
                        }
                    }
                    else
                    {
                        AppData.MAIN_FORM.CloseForm = true;
                        AppData.MAIN_FORM.Close();
                        return;
                    }
                    AppData.MAIN_FORM.StartKeyboardTimer();
                    return;
                }
            }
            // Mouse path. It uses the same URL and training guards as the keyboard path.
            if (AppData.CurProductType == ProductTypeEnum.Mouse)
            {
                LinkLabel linkLabel2 = sender as LinkLabel;
                if (linkLabel2 == null)
                {
                    return;
                }
                string text2 = linkLabel2.Tag as string;
                if (string.IsNullOrEmpty(text2))
                {
                    AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(53866));
                    return;
                }
                if (AppData.TrainingEngine != null && AppData.TrainingEngine.TrainingStatus != TrainingStatusEnum.Stop)
                {
                    AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(53902));
                    return;
                }
                // These switches are turned off before the prompts, so they stay off even if the
                // user then cancels.
                AppData.Td_mouse.SetHeartRateSwitch(0);
                AppData.Td_mouse.SetRealTimeSendSwitch(0);
                if (this.lblCurrentVersion.Text == this.lblLatestVersion.Text)
                {
                    if (DialogResult.OK != AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(54120), MessageBoxButtons.OKCancel))
                    {
                        return;
                    }
                }
                else
                {
                    if (e != null && DialogResult.OK != AppData.CustomMessageBox.ShowDialog(StringTable.Get(872), StringTable.Get(54176), MessageBoxButtons.OKCancel))
                    {
                        return;
                    }
                }
                // Saves softType so the SkTouch branch can read it back through Util.ReadSetting.
                Util.WriteSetting(StringTable.Get(54206), this.softType);
                AppData.MAIN_FORM.StopKeyboardTimer();
                AppData.Td_mouse.EndResponseThread();
                FirmwareUpdateProgress firmwareUpdateProgress2 = new FirmwareUpdateProgress();
                firmwareUpdateProgress2.Url = text2;
                firmwareUpdateProgress2.SoftType = this.softType;
                AppData.MAIN_FORM.RemoveUsbWatcher();
                firmwareUpdateProgress2.ShowDialog(StringTable.Get(53852), "", null);
                // If flashing left the mouse closed, it is reopened. A failed reopen closes the
                // main form unless softType is one of the two TSG301 types; for those, only the
                // current-version label is cleared. GetVersion then asks for a fresh version
                // reply, which ResponseMessge handles.
                if (!AppData.Td_mouse.IsDeviceOpened())
                {
                    string mouseVersion = null;
                    if (!AppData.Td_mouse.OpenHidCom(ref mouseVersion))
                    {
                        if (this.softType != StringTable.Get(10274) && this.softType != StringTable.Get(10312))
                        {
                            new CustomDialog().ShowDialog(StringTable.Get(5366), StringTable.Get(54096));
                            AppData.MAIN_FORM.CloseForm = true;
                            AppData.MAIN_FORM.Close();
                            return;
                        }
                        this.lblCurrentVersion.Text = "";
                    }
                }
                else
                {
                    AppData.Td_mouse.StartResponseThread();
                }
                AppData.Td_mouse.GetVersion();
                AppData.MAIN_FORM.StartKeyboardTimer();
                AppData.MAIN_FORM.AddUSBEventWatcher();
                return;
            }
            else if (AppData.CurProductType == ProductTypeEnum.SkTouch)
            {
                string text3 = "";
                List<string> list = new List<string>();
                HidCom.GetHidDeviceList(ref list);
                if (list.Count != 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].ToLower().Contains(StringTable.Get(54234)) && list[i].ToLower().Contains(StringTable.Get(54254)))
                        {
                            text3 = StringTable.Get(10312);
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(text3))
                {
                    text3 = Util.ReadSetting(StringTable.Get(54206));
                }
                // Only the two types that ResponseMessge assigns for TSG301 go on to the download.
                // Any other value, including an empty setting, returns silently.
                if (text3 != StringTable.Get(10274) && text3 != StringTable.Get(10312))
                {
                    return;
                }
                if (e != null && DialogResult.OK != AppData.CustomMessageBox.ShowDialog(StringTable.Get(872), StringTable.Get(54274), MessageBoxButtons.OKCancel))
                {
                    return;
                }
                this.DownloadAndUpdate(text3);
            }
        }

        private void FirmwareUpdate_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The picture and the link share this handler and the next one, so hovering either one
        /// highlights both.
        /// </summary>
        private void Update_MouseEnter(object sender, EventArgs e)
        {
            this.picDownload.Image = Properties.Resources.下载2;
            this.lnkUpdate.LinkColor = AppData.LABEL_ENTER_COLOR;
            this.lnkUpdate.ForeColor = AppData.LABEL_ENTER_COLOR;
            base.Cursor = Cursors.Hand;
        }

        private void Update_MouseLeave(object sender, EventArgs e)
        {
            this.picDownload.Image = Properties.Resources.下载11;
            this.lnkUpdate.LinkColor = Color.White;
            this.lnkUpdate.ForeColor = Color.White;
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Passes non-null event args so the confirmation prompts behave exactly as for a link
        /// click.
        /// </summary>
        private void picDownload_Click(object sender, EventArgs e)
        {
            this.lnkUpdate_LinkClicked(this.lnkUpdate, new LinkLabelLinkClickedEventArgs(null));
        }

        /// <summary>
        /// Starts the update without the "newer version" prompt, because the click handler receives
        /// a null e.
        /// </summary>
        public void UpdateFirm()
        {
            this.lnkUpdate_LinkClicked(this.lnkUpdate, null);
        }

        /// <summary>
        /// Chooses softType from the mouse or keyboard model and asks for the latest firmware of
        /// that type. TSG302, unlisted models and other product types return without touching the
        /// labels. TSG301 keeps the type set by ResponseMessge and returns while it is empty.
        /// </summary>
        private void QueryLatestVersion()
        {
            if (AppData.CurProductType == ProductTypeEnum.Mouse)
            {
                switch (AppData.MouseConfigTab[AppData.CurMouseIndex].model)
                {
                    case MouseModel.TSG600:
                        this.softType = StringTable.Get(11244);
                        break;
                    case MouseModel.TSG601:
                        this.softType = StringTable.Get(9742);
                        break;
                    case MouseModel.TSG300:
                        this.softType = StringTable.Get(9704);
                        break;
                    case MouseModel.TSG301:
                        if (!string.IsNullOrEmpty(this.softType))
                        {
                            break;
                        }
                        return;
                    case MouseModel.TSG305:
                        this.softType = StringTable.Get(9236);
                        break;
                    case MouseModel.TSG660:
                        this.softType = StringTable.Get(9686);
                        break;
                    case MouseModel.TSG302:
                    default:
                        return;
                }
            }
            else if (AppData.CurProductType == ProductTypeEnum.Keyboard)
            {
                switch (AppData.KBConfigTab[AppData.CurKBIndex].model)
                {
                    case KeyboardModel.TKM600:
                        this.softType = StringTable.Get(7996);
                        break;
                    case KeyboardModel.TKM300:
                        this.softType = StringTable.Get(7888);
                        break;
                    default:
                        return;
                }
            }
            else
            {
                return;
            }
            // The query string is the type, plus the login id when one is present.
            string str = StringTable.Get(53800) + this.softType;
            if (!string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                str = str + StringTable.Get(49826) + AppData.LoginOpenID;
            }
            JsonObject jsonObject = Util.GetJson(StringTable.Get(53106), str);
            // A reply counts as valid only if it is non-null, its text differs from the 7560
            // string, and its status field matches the expected value. Anything else falls to the
            // placeholder branch.
            if (jsonObject != null && jsonObject.ToString() != StringTable.Get(7560) && jsonObject[StringTable.Get(4146)].ToString() == StringTable.Get(53260))
            {
                try
                {
                    // Labels are rewritten only when the returned URL differs from the stored Tag,
                    // so repeating a query for the same firmware changes nothing.
                    if (this.lnkUpdate.Tag == null || this.lnkUpdate.Tag.ToString() != jsonObject[StringTable.Get(53822)].ToString())
                    {
                        // The TKM300 version is turned into a number and given the same format
                        // string that is used for the device's own version. The two labels then
                        // compare equal in the click handler when the versions match.
                        if (this.softType == StringTable.Get(7888))
                        {
                            this.lblLatestVersion.Text = Util.ToNumber(jsonObject[StringTable.Get(52314)]).ToString(StringTable.Get(54090));
                        }
                        else
                        {
                            this.lblLatestVersion.Text = Util.FormatVersion(jsonObject[StringTable.Get(52314)].ToString());
                        }
                        if (jsonObject[StringTable.Get(54332)] != null && jsonObject[StringTable.Get(54332)].ToString() != StringTable.Get(7560))
                        {
                            this.lblSysVersion.Text = jsonObject[StringTable.Get(54332)].ToString();
                        }
                        else
                        {
                            this.lblSysVersion.Text = "";
                        }
                        // The size field gets a fixed suffix appended. The stored URL becomes the
                        // download target for the click handler.
                        this.lblSize.Text = jsonObject[StringTable.Get(54344)].ToString() + StringTable.Get(54356);
                        this.lnkUpdate.Tag = jsonObject[StringTable.Get(53822)].ToString();
                        this.pnlShadow.Invalidate();
                    }
                }
                catch
                {
                }
            }
            else
            {
                // These are the same placeholder texts the designer sets, and the empty Tag makes
                // the click handler report that nothing is available.
                this.lblLatestVersion.Text = StringTable.Get(54362);
                this.lblSysVersion.Text = "";
                this.lblSize.Text = StringTable.Get(54372);
                this.lnkUpdate.Tag = "";
                this.pnlShadow.Invalidate();
            }
        }

        /// <summary>
        /// Hiding the page clears softType, so a TSG301 must send a new version reply before the
        /// next query. A mouse only shows its name and requests its version; the labels fill in
        /// later through ResponseMessge.
        /// </summary>
        private void FirmwareUpdate_VisibleChanged(object sender, EventArgs e)
        {
            if (!base.Visible)
            {
                this.softType = "";
                return;
            }
            if (AppData.CurProductType == ProductTypeEnum.Mouse)
            {
                if (AppData.CurMouseIndex < 0)
                {
                    this.lblDeviceName.Text = "";
                    return;
                }
                this.lblDeviceName.Text = AppData.MouseConfigTab[AppData.CurMouseIndex].name;
                AppData.Td_mouse.GetVersion();
                return;
            }
            else if (AppData.CurProductType == ProductTypeEnum.Keyboard)
            {
                if (AppData.CurKBIndex < 0)
                {
                    this.lblDeviceName.Text = "";
                    return;
                }
                this.lblDeviceName.Text = AppData.KBConfigTab[AppData.CurKBIndex].name;
                // Keyboard path: the latest version is queried first, then the current version is
                // read from the library for the model. Models other than TKM600 and TKM300 leave
                // the current-version label unchanged.
                Cursor.Current = Cursors.WaitCursor;
                this.QueryLatestVersion();
                KeyboardModel model = AppData.KBConfigTab[AppData.CurKBIndex].model;
                if (model == KeyboardModel.TKM600)
                {
                    MKBLibBase.DevInfo devInfo = default(MKBLibBase.DevInfo);
                    if (AppData.TD_KBLib.GetDeviceInfo(ref devInfo))
                    {
                        this.lblCurrentVersion.Text = devInfo.fwVer.ToString();
                    }
                    else
                    {
                        AppData.CustomMessageBox.ShowDialog(StringTable.Get(5366), StringTable.Get(54380));
                    }
                }
                else if (model == KeyboardModel.TKM300)
                {
                    this.lblCurrentVersion.Text = AppData.TD_T300Lib.GetVersion().ToString(StringTable.Get(54090));
                }
                Cursor.Current = Cursors.Default;
                return;
            }
            else
            {
                this.lblDeviceName.Text = "";
                return;
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. pnlShadow holds the headers, the latest-version row and the download
        /// picture and link; the device name, firmware image and current version sit on the right.
        /// The picture and link share the hover handlers, and the picture's click goes through
        /// picDownload_Click. Load and VisibleChanged are wired here, so showing the page starts
        /// the version refresh. The initial latest-version and size texts match the placeholders
        /// used when a query fails.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlShadow = new PanelShadowEx();
            this.picDownload = new PictureBox();
            this.lblVersionHeader = new Label();
            this.lnkUpdate = new LinkLabel();
            this.lblSizeHeader = new Label();
            this.lblActionHeader = new Label();
            this.lblSysVersion = new Label();
            this.lblSeparator = new Label();
            this.lblNotesTitle = new Label();
            this.lblLatestVersion = new Label();
            this.lblSize = new Label();
            this.pnlTip = new Panel();
            this.lblTipTitle = new Label();
            this.lblTip = new Label();
            this.lblDeviceName = new Label();
            this.picFirmware = new PictureBox();
            this.lblCurrentVersionTitle = new Label();
            this.lblCurrentVersion = new Label();
            this.pnlMain = new Panel();
            this.pnlShadow.SuspendLayout();
            ((ISupportInitialize)this.picDownload).BeginInit();
            this.pnlTip.SuspendLayout();
            ((ISupportInitialize)this.picFirmware).BeginInit();
            this.pnlMain.SuspendLayout();
            base.SuspendLayout();
            this.pnlShadow.BackColor = Color.Transparent;
            this.pnlShadow.Controls.Add(this.picDownload);
            this.pnlShadow.Controls.Add(this.lblVersionHeader);
            this.pnlShadow.Controls.Add(this.lnkUpdate);
            this.pnlShadow.Controls.Add(this.lblSizeHeader);
            this.pnlShadow.Controls.Add(this.lblActionHeader);
            this.pnlShadow.Controls.Add(this.lblSysVersion);
            this.pnlShadow.Controls.Add(this.lblSeparator);
            this.pnlShadow.Controls.Add(this.lblNotesTitle);
            this.pnlShadow.Controls.Add(this.lblLatestVersion);
            this.pnlShadow.Controls.Add(this.lblSize);
            this.pnlShadow.Location = new Point(40, 43);
            this.pnlShadow.Name = StringTable.Get(28400);
            this.pnlShadow.ShadowThickness = 10;
            this.pnlShadow.Size = new Size(486, 400);
            this.pnlShadow.TabIndex = 2;
            this.picDownload.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.picDownload.BackColor = Color.FromArgb(12, 12, 14);
            this.picDownload.Image = (DeviceManage.Properties.Resources.下载11);
            this.picDownload.Location = new Point(379, 109);
            this.picDownload.Margin = new Padding(3, 3, 3, 0);
            this.picDownload.Name = StringTable.Get(54404);
            this.picDownload.Size = new Size(89, 52);
            this.picDownload.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picDownload.TabIndex = 10;
            this.picDownload.TabStop = false;
            this.picDownload.Click += this.picDownload_Click;
            this.picDownload.MouseEnter += this.Update_MouseEnter;
            this.picDownload.MouseLeave += this.Update_MouseLeave;
            this.lblVersionHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblVersionHeader.AutoSize = true;
            this.lblVersionHeader.BackColor = Color.FromArgb(12, 12, 14);
            this.lblVersionHeader.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblVersionHeader.ForeColor = Color.FromArgb(248, 37, 70);
            this.lblVersionHeader.Location = new Point(54, 38);
            this.lblVersionHeader.Name = StringTable.Get(15282);
            this.lblVersionHeader.Size = new Size(50, 25);
            this.lblVersionHeader.TabIndex = 1;
            this.lblVersionHeader.Text = StringTable.Get(54426);
            this.lnkUpdate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lnkUpdate.BackColor = Color.FromArgb(12, 12, 14);
            this.lnkUpdate.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lnkUpdate.ForeColor = Color.White;
            this.lnkUpdate.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lnkUpdate.LinkColor = Color.White;
            this.lnkUpdate.Location = new Point(380, 162);
            this.lnkUpdate.Name = StringTable.Get(54434);
            this.lnkUpdate.Size = new Size(89, 25);
            this.lnkUpdate.TabIndex = 5;
            this.lnkUpdate.TabStop = true;
            this.lnkUpdate.Text = StringTable.Get(54458);
            this.lnkUpdate.TextAlign = ContentAlignment.TopCenter;
            this.lnkUpdate.LinkClicked += this.lnkUpdate_LinkClicked;
            this.lnkUpdate.MouseEnter += this.Update_MouseEnter;
            this.lnkUpdate.MouseLeave += this.Update_MouseLeave;
            this.lblSizeHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblSizeHeader.AutoSize = true;
            this.lblSizeHeader.BackColor = Color.FromArgb(12, 12, 14);
            this.lblSizeHeader.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblSizeHeader.ForeColor = Color.FromArgb(248, 37, 70);
            this.lblSizeHeader.Location = new Point(194, 38);
            this.lblSizeHeader.Name = StringTable.Get(15180);
            this.lblSizeHeader.Size = new Size(50, 25);
            this.lblSizeHeader.TabIndex = 5;
            this.lblSizeHeader.Text = StringTable.Get(54482);
            this.lblActionHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblActionHeader.AutoSize = true;
            this.lblActionHeader.BackColor = Color.FromArgb(12, 12, 14);
            this.lblActionHeader.Font = new Font(StringTable.Get(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblActionHeader.ForeColor = Color.FromArgb(248, 37, 70);
            this.lblActionHeader.Location = new Point(384, 38);
            this.lblActionHeader.Name = StringTable.Get(13280);
            this.lblActionHeader.Size = new Size(88, 25);
            this.lblActionHeader.TabIndex = 4;
            this.lblActionHeader.Text = StringTable.Get(54490);
            this.lblActionHeader.TextAlign = ContentAlignment.MiddleRight;
            this.lblSysVersion.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblSysVersion.AutoSize = true;
            this.lblSysVersion.BackColor = Color.FromArgb(12, 12, 14);
            this.lblSysVersion.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblSysVersion.ForeColor = Color.White;
            this.lblSysVersion.Location = new Point(56, 148);
            this.lblSysVersion.Name = StringTable.Get(54502);
            this.lblSysVersion.Size = new Size(0, 17);
            this.lblSysVersion.TabIndex = 8;
            this.lblSeparator.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblSeparator.BackColor = Color.FromArgb(30, 113, 113, 115);
            this.lblSeparator.Location = new Point(16, 65);
            this.lblSeparator.Name = StringTable.Get(13446);
            this.lblSeparator.Size = new Size(455, 1);
            this.lblSeparator.TabIndex = 62;
            this.lblNotesTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblNotesTitle.AutoSize = true;
            this.lblNotesTitle.BackColor = Color.FromArgb(12, 12, 14);
            this.lblNotesTitle.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblNotesTitle.ForeColor = Color.White;
            this.lblNotesTitle.Location = new Point(42, 112);
            this.lblNotesTitle.Name = StringTable.Get(54534);
            this.lblNotesTitle.Size = new Size(90, 21);
            this.lblNotesTitle.TabIndex = 7;
            this.lblNotesTitle.Text = StringTable.Get(54568);
            this.lblNotesTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblLatestVersion.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblLatestVersion.AutoSize = true;
            this.lblLatestVersion.BackColor = Color.FromArgb(12, 12, 14);
            this.lblLatestVersion.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblLatestVersion.ForeColor = Color.White;
            this.lblLatestVersion.Location = new Point(55, 80);
            this.lblLatestVersion.Name = StringTable.Get(54582);
            this.lblLatestVersion.Size = new Size(58, 21);
            this.lblLatestVersion.TabIndex = 2;
            this.lblLatestVersion.Text = StringTable.Get(54362);
            this.lblSize.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lblSize.AutoSize = true;
            this.lblSize.BackColor = Color.FromArgb(12, 12, 14);
            this.lblSize.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblSize.ForeColor = Color.White;
            this.lblSize.Location = new Point(195, 80);
            this.lblSize.Name = StringTable.Get(54608);
            this.lblSize.Size = new Size(29, 21);
            this.lblSize.TabIndex = 9;
            this.lblSize.Text = StringTable.Get(54372);
            this.pnlTip.BackColor = Color.Transparent;
            this.pnlTip.Controls.Add(this.lblTipTitle);
            this.pnlTip.Controls.Add(this.lblTip);
            this.pnlTip.Location = new Point(536, 280);
            this.pnlTip.Name = StringTable.Get(54642);
            this.pnlTip.Size = new Size(228, 100);
            this.pnlTip.TabIndex = 1;
            this.lblTipTitle.AutoSize = true;
            this.lblTipTitle.BackColor = Color.Transparent;
            this.lblTipTitle.Font = new Font(StringTable.Get(7602), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTipTitle.ForeColor = Color.FromArgb(86, 89, 101);
            this.lblTipTitle.Location = new Point(3, 5);
            this.lblTipTitle.Name = StringTable.Get(15266);
            this.lblTipTitle.Size = new Size(93, 20);
            this.lblTipTitle.TabIndex = 67;
            this.lblTipTitle.Text = StringTable.Get(54658);
            this.lblTip.AutoSize = true;
            this.lblTip.BackColor = Color.Transparent;
            this.lblTip.Font = new Font(StringTable.Get(7602), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTip.ForeColor = Color.FromArgb(86, 89, 101);
            this.lblTip.Location = new Point(4, 27);
            this.lblTip.Name = StringTable.Get(29258);
            this.lblTip.Size = new Size(222, 68);
            this.lblTip.TabIndex = 66;
            this.lblTip.Text = StringTable.Get(54674);
            this.lblDeviceName.BackColor = Color.Transparent;
            this.lblDeviceName.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblDeviceName.ForeColor = Color.White;
            this.lblDeviceName.Location = new Point(632, 18);
            this.lblDeviceName.Name = StringTable.Get(19272);
            this.lblDeviceName.Size = new Size(135, 21);
            this.lblDeviceName.TabIndex = 0;
            this.lblDeviceName.TextAlign = ContentAlignment.MiddleRight;
            this.picFirmware.BackColor = Color.Transparent;
            this.picFirmware.Image = (DeviceManage.Properties.Resources.固件版本);
            this.picFirmware.Location = new Point(624, 153);
            this.picFirmware.Name = StringTable.Get(7720);
            this.picFirmware.Size = new Size(57, 57);
            this.picFirmware.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picFirmware.TabIndex = 63;
            this.picFirmware.TabStop = false;
            this.lblCurrentVersionTitle.AutoSize = true;
            this.lblCurrentVersionTitle.BackColor = Color.Transparent;
            this.lblCurrentVersionTitle.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblCurrentVersionTitle.ForeColor = Color.FromArgb(86, 89, 101);
            this.lblCurrentVersionTitle.Location = new Point(600, 217);
            this.lblCurrentVersionTitle.Name = StringTable.Get(13526);
            this.lblCurrentVersionTitle.Size = new Size(106, 21);
            this.lblCurrentVersionTitle.TabIndex = 4;
            this.lblCurrentVersionTitle.Text = StringTable.Get(54824);
            this.lblCurrentVersion.BackColor = Color.Transparent;
            this.lblCurrentVersion.Font = new Font(StringTable.Get(7602), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblCurrentVersion.ForeColor = Color.FromArgb(86, 89, 101);
            this.lblCurrentVersion.Location = new Point(600, 245);
            this.lblCurrentVersion.Name = StringTable.Get(48684);
            this.lblCurrentVersion.Size = new Size(106, 21);
            this.lblCurrentVersion.TabIndex = 5;
            this.lblCurrentVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.pnlMain.BackColor = Color.Transparent;
            this.pnlMain.Controls.Add(this.pnlShadow);
            this.pnlMain.Controls.Add(this.lblDeviceName);
            this.pnlMain.Controls.Add(this.pnlTip);
            this.pnlMain.Controls.Add(this.lblCurrentVersion);
            this.pnlMain.Controls.Add(this.lblCurrentVersionTitle);
            this.pnlMain.Controls.Add(this.picFirmware);
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = StringTable.Get(13928);
            this.pnlMain.Size = new Size(779, 477);
            this.pnlMain.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImage = (DeviceManage.Properties.Resources.背景_102);
            base.ClientSize = new Size(791, 477);
            base.Controls.Add(this.pnlMain);
            this.Margin = new Padding(4);
            base.Name = StringTable.Get(54840);
            this.Text = StringTable.Get(54840);
            base.Load += this.FirmwareUpdate_Load;
            base.VisibleChanged += this.FirmwareUpdate_VisibleChanged;
            this.pnlShadow.ResumeLayout(false);
            this.pnlShadow.PerformLayout();
            ((ISupportInitialize)this.picDownload).EndInit();
            this.pnlTip.ResumeLayout(false);
            this.pnlTip.PerformLayout();
            ((ISupportInitialize)this.picFirmware).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}

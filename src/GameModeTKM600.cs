/*
 * Shows a keyboard's game-mode settings: eight slot panels and three mode lists for the
 * surrounding lighting, the key lighting and the key mapping. On load, each slot's panel, label
 * and picture are wrapped in a UIObject and kept in slotItems in slot order. Each time the form
 * becomes visible with a logged-in user and a selected keyboard, each of the three combo boxes is
 * filled from files in that keyboard's folder. If the list is still empty and no file array comes
 * back, the list is instead filled from a server reply, and each entry is also saved as a file.
 * Presets are reloaded only when the form's Tag differs from the current login id, so showing the
 * form again for the same user keeps its current state.
 */
namespace DeviceManage
{
    using CSharpWin;
    using NetServ.Net.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class GameModeTKM600 : FormBase
    {
        /// <summary>
        /// Filled by the Load handler in slot order, so index 0 holds slot 1 and index 7 holds slot
        /// 8.
        /// </summary>
        private List<UIObject> slotItems;
        private int currentIndex;
        private byte[] keyCodeTable;
        private byte[] funcCodeTable;
        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Label label1;
        private Label label2;
        private PanelShadowEx panelShadowEx1;
        private PanelEx slotPanel1;
        private Label label3;
        private CommonButton commonButton1;
        private CommonButton commonButton2;
        private Panel panel5;
        private Label label4;
        private Panel panel6;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Panel panel7;
        private Label label9;
        private RadioButtonEx radioButtonEx1;
        private RadioButtonEx radioButtonEx2;
        private CheckBoxEx checkBoxEx1;
        private CheckBoxEx checkBoxEx2;
        private CheckBoxEx checkBoxEx3;
        private CheckBoxEx checkBoxEx4;
        private Label label10;
        private Label label11;
        private Panel panel8;
        private RadioButtonEx radioButtonEx3;
        private RadioButtonEx radioButtonEx4;
        private RadioButtonEx radioButtonEx5;
        private Panel panel9;
        private RadioButtonEx radioButtonEx6;
        private RadioButtonEx radioButtonEx7;
        private RadioButtonEx radioButtonEx8;
        private Panel panel10;
        private RadioButtonEx radioButtonEx9;
        private RadioButtonEx radioButtonEx10;
        private RadioButtonEx radioButtonEx11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Panel panel11;
        private Label label18;
        private Label label19;
        private CommonRedTextBox commonRedTextBox1;
        private ComboBoxEx comboBoxEx1;
        private ComboBoxEx comboBoxEx2;
        private ComboBoxEx comboBoxEx3;
        private ComboBoxEx keyMapComboBox;
        private ComboBoxEx keyLedModeComboBox;
        private ComboBoxEx aroundLedModeComboBox;
        private PictureBox slotPicture1;
        private Label slotLabel1;
        private PanelEx slotPanel8;
        private Label slotLabel8;
        private PictureBox slotPicture8;
        private PanelEx slotPanel3;
        private Label slotLabel3;
        private PictureBox slotPicture3;
        private PanelEx slotPanel7;
        private Label slotLabel7;
        private PictureBox slotPicture7;
        private PanelEx slotPanel6;
        private Label slotLabel6;
        private PictureBox slotPicture6;
        private PanelEx slotPanel5;
        private Label slotLabel5;
        private PictureBox slotPicture5;
        private PanelEx slotPanel4;
        private Label slotLabel4;
        private PictureBox slotPicture4;
        private PanelEx slotPanel2;
        private Label slotLabel2;
        private PictureBox slotPicture2;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private LinkLabel linkLabel5;
        private LinkLabel linkLabel6;
        private LinkLabel linkLabel7;
        private LinkLabel linkLabel8;
        private Panel panel12;

        /// <summary>
        /// The two byte tables and the slot list are created before InitializeComponent, so any
        /// handler the designer code wires up never sees them as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameModeTKM600()
        {
            this.slotItems = new List<UIObject>();
            this.keyCodeTable = new byte[] { 0xa1, 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26 };
            this.funcCodeTable = new byte[] { 0x81, 130, 1, 2, 3, 4, 7, 8, 10, 11, 9 };
            this.InitializeComponent();
        }

        /// <summary>
        /// The sender must be a Label, or the cast throws. The hand cursor is shown only for labels
        /// that have text, so an empty slot label does not look clickable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Label_MouseEnter(object b, EventArgs e)
        {
            Label label = (Label) b;
            if (!string.IsNullOrEmpty(label.Text))
            {
                base.Cursor = Cursors.Hand;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Label_MouseLeave(object b, EventArgs e)
        {
            // Always restores the default cursor, even when the enter handler left it unchanged
            // because the label was empty.
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The order of the Add calls fixes each slot's index in slotItems; reordering them would
        /// shift every index-based lookup. Only the panel, label and picture are passed, and every
        /// other constructor argument is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameModeTKM600_Load(object b, EventArgs e)
        {
            UIObject item = new UIObject(null, this.slotPanel1, this.slotLabel1, this.slotPicture1, null, null, null);
            this.slotItems.Add(item);
            item = new UIObject(null, this.slotPanel2, this.slotLabel2, this.slotPicture2, null, null, null);
            this.slotItems.Add(item);
            item = new UIObject(null, this.slotPanel3, this.slotLabel3, this.slotPicture3, null, null, null);
            this.slotItems.Add(item);
            item = new UIObject(null, this.slotPanel4, this.slotLabel4, this.slotPicture4, null, null, null);
            this.slotItems.Add(item);
            item = new UIObject(null, this.slotPanel5, this.slotLabel5, this.slotPicture5, null, null, null);
            this.slotItems.Add(item);
            item = new UIObject(null, this.slotPanel6, this.slotLabel6, this.slotPicture6, null, null, null);
            this.slotItems.Add(item);
            item = new UIObject(null, this.slotPanel7, this.slotLabel7, this.slotPicture7, null, null, null);
            this.slotItems.Add(item);
            item = new UIObject(null, this.slotPanel8, this.slotLabel8, this.slotPicture8, null, null, null);
            this.slotItems.Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EmptyHandler(object b, EventArgs e)
        {
        }

        /// <summary>
        /// Used to vet names that come from a server reply before they become file names. It
        /// rejects null or empty names, any name containing a character invalid in file names (on
        /// Windows this includes both slash characters), and "." or "..". So "Wave" passes, while
        /// "..\\Wave" and "a/b" fail, which keeps every written file inside the keyboard's folder.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && (name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                && (name != ".")
                && (name != "..");
        }

        /// <summary>
        /// Moves focus to commonButton2, so no other control keeps the focus after the event it is
        /// wired to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetFocus(object b, EventArgs e)
        {
            this.commonButton2.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameModeTKM600_VisibleChanged(object b, EventArgs e)
        {
            // Only becoming visible does any work; hiding the form leaves everything as it is.
            if (base.Visible)
            {
                // Without a login id, or with a keyboard index below zero, the whole form is
                // disabled and none of the lists are loaded.
                if (string.IsNullOrEmpty(AppData.LoginOpenID) || (AppData.CurKBIndex < 0))
                {
                    base.Enabled = false;
                }
                else
                {
                    base.Enabled = true;
                    // The wait cursor is set back to the default in both branches at the end of
                    // this method.
                    Cursor.Current = Cursors.WaitCursor;
                    // The per-keyboard folder is the base path, the keyboard's config name and a
                    // trailing backslash. For example, a name of "K1" gives KLedFilePath + "K1\\".
                    string path = AppData.KLedFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                    // The concatenation gives the pattern "*cs", with no dot, for the
                    // surrounding-lighting files.
                    string[] fileNames = FileHelper.GetFileNames(path, "*" + ("c" + @"s"), false);
                    // The key-lighting files are listed now, before the branch below can create
                    // the folder and write files into it.
                    string[] ledFileNames = FileHelper.GetFileNames(path, "*.led", false);
                    // The list is built once. On later showings, only the else branch runs, and it
                    // just appends file names that are new.
                    if (this.aroundLedModeComboBox.Items.Count <= 0)
                    {
                        foreach (string str2 in Enum.GetNames(typeof(ArroundLedModeEnum)))
                        {
                            // Every enum name except the member 自定义 is added first, so file-based
                            // modes always follow the built-in ones in the list.
                            if (str2 != ArroundLedModeEnum.自定义.ToString())
                            {
                                this.aroundLedModeComboBox.Items.Add(str2);
                            }
                        }
                        // The server is asked only when GetFileNames returns null. A non-null
                        // array, even an empty one, takes the file branch instead.
                        if (fileNames != null)
                        {
                            foreach (string str3 in fileNames)
                            {
                                this.aroundLedModeComboBox.Items.Add(FileHelper.GetFileNameNoExtension(str3));
                            }
                        }
                        else
                        {
                            // The folder is created first so that File.WriteAllText below has a
                            // place to write.
                            if (!FileHelper.IsExistDirectory(path))
                            {
                                FileHelper.CreateDirectory(path);
                            }
                            // The query carries the login id and the keyboard name, inserted
                            // exactly as they are.
                            string str4 = $"openid={AppData.LoginOpenID}&kbtype={AppData.KBConfigTab[AppData.CurKBIndex].name}";
                            JsonObject requestJson = CommonUtil.GetDataFromServer("http://start.keyboard-vendor.example/users/ledmodelist", str4);
                            if (requestJson != null)
                            {
                                // The reply is used only when errorcode is "0" and data is neither
                                // missing nor the text "null". In any other case the list keeps
                                // just the enum names.
                                if (((requestJson["errorcode"].ToString() == "0") && (requestJson["data"] != null)) && (requestJson["data"].ToString() != "null"))
                                {
                                    JsonArray array = (JsonArray) requestJson["data"];
                                    if ((array != null) && (array.Count > 0))
                                    {
                                        for (int i = 0; i < array.Count; i++)
                                        {
                                            JsonObject obj3 = (JsonObject)array[i];
                                            // An entry is skipped unless it has both a name and
                                            // content, neither is the text "null", and the name
                                            // passes IsPlainFileName.
                                            if (((obj3["mode_exe_filename"] != null) && (obj3["mode_exe_filename"].ToString() != "null")) && ((obj3["mode_exe_file"] != null) && (obj3["mode_exe_file"].ToString() != "null")) && IsPlainFileName(obj3["mode_exe_filename"].ToString()))
                                            {
                                                // For example, a name of "Wave" is written to path +
                                                // "Wave.cs", which the "*cs" pattern finds on the
                                                // next showing.
                                                string str9 = path + obj3["mode_exe_filename"] + "." + ("c" + @"s");
                                                if (FileHelper.IsExistFile(str9))
                                                {
                                                    // Any existing file with that name is replaced, so
                                                    // the server copy wins.
                                                    File.Delete(str9);
                                                }
                                                File.WriteAllText(str9, obj3["mode_exe_file"].ToString());
                                                // The entry is added by its bare name, which matches
                                                // how names from existing files appear in the list.
                                                this.aroundLedModeComboBox.Items.Add(obj3["mode_exe_filename"].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (fileNames != null)
                    {
                        // Adds only names not already in the list, so showing the form again does
                        // not create duplicates. Names whose files have been removed stay in the
                        // list.
                        foreach (string str5 in fileNames)
                        {
                            string item = FileHelper.GetFileNameNoExtension(str5);
                            if (!this.aroundLedModeComboBox.Items.Contains(item))
                            {
                                this.aroundLedModeComboBox.Items.Add(item);
                            }
                        }
                    }
                    // The key lighting files of the same folder, listed before the strip branch
                    // could create it, replace the earlier file list.
                    fileNames = ledFileNames;
                    // The key-lighting list follows the same once-only build, using the earlier
                    // ".led" listing and a separate server list.
                    if (this.keyLedModeComboBox.Items.Count <= 0)
                    {
                        foreach (string str6 in Enum.GetNames(typeof(KeyLedModeEnum)))
                        {
                            // The built-in member is left out here by comparing against its
                            // literal name rather than the enum value.
                            if (str6 != "自定义")
                            {
                                this.keyLedModeComboBox.Items.Add(str6);
                            }
                        }
                        if (fileNames != null)
                        {
                            foreach (string str7 in fileNames)
                            {
                                this.keyLedModeComboBox.Items.Add(FileHelper.GetFileNameNoExtension(str7));
                            }
                        }
                        else
                        {
                            if (!FileHelper.IsExistDirectory(path))
                            {
                                FileHelper.CreateDirectory(path);
                            }
                            string str8 = $"openid={AppData.LoginOpenID}&kbtype={AppData.KBConfigTab[AppData.CurKBIndex].name}";
                            JsonObject obj4 = CommonUtil.GetDataFromServer("http://start.keyboard-vendor.example/users/keymodelist", str8);
                            if (obj4 != null)
                            {
                                if (((obj4["errorcode"].ToString() == "0") && (obj4["data"] != null)) && (obj4["data"].ToString() != "null"))
                                {
                                    JsonArray array = (JsonArray) obj4["data"];
                                    if ((array != null) && (array.Count > 0))
                                    {
                                        for (int i = 0; i < array.Count; i++)
                                        {
                                            JsonObject obj5 = (JsonObject)array[i];
                                            if (((obj5["mode_exe_filename"] != null) && (obj5["mode_exe_filename"].ToString() != "null")) && ((obj5["mode_exe_file"] != null) && (obj5["mode_exe_file"].ToString() != "null")) && IsPlainFileName(obj5["mode_exe_filename"].ToString()))
                                            {
                                                // For example, "Ripple" is written to path +
                                                // "Ripple.led" in the same folder as the
                                                // surrounding-lighting files.
                                                string str10 = path + obj5["mode_exe_filename"] + ".led";
                                                if (FileHelper.IsExistFile(str10))
                                                {
                                                    File.Delete(str10);
                                                }
                                                File.WriteAllText(str10, obj5["mode_exe_file"].ToString());
                                                this.keyLedModeComboBox.Items.Add(obj5["mode_exe_filename"]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (fileNames != null)
                    {
                        // As above, later showings only append ".led" names that are not already
                        // listed.
                        foreach (string str11 in fileNames)
                        {
                            string item = FileHelper.GetFileNameNoExtension(str11);
                            if (!this.keyLedModeComboBox.Items.Contains(item))
                            {
                                this.keyLedModeComboBox.Items.Add(item);
                            }
                        }
                    }
                    // The key-mapping files live under a different base path, so path is
                    // reassigned and the ".config" files are listed from there.
                    path = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
                    fileNames = FileHelper.GetFileNames(path, "*.config", false);
                    // There are no built-in entries for key mapping, so this list holds only file
                    // names or server entries.
                    if (this.keyMapComboBox.Items.Count <= 0)
                    {
                        if (fileNames != null)
                        {
                            foreach (string str12 in fileNames)
                            {
                                this.keyMapComboBox.Items.Add(FileHelper.GetFileNameNoExtension(str12));
                            }
                        }
                        else
                        {
                            if (!FileHelper.IsExistDirectory(path))
                            {
                                FileHelper.CreateDirectory(path);
                            }
                            string str13 = $"openid={AppData.LoginOpenID}&kbtype={AppData.KBConfigTab[AppData.CurKBIndex].name}";
                            JsonObject obj6 = CommonUtil.GetDataFromServer("http://start.keyboard-vendor.example/users/keymodechangelist", str13);
                            if (obj6 != null)
                            {
                                if (((obj6["errorcode"].ToString() == "0") && (obj6["data"] != null)) && (obj6["data"].ToString() != "null"))
                                {
                                    JsonArray array2 = (JsonArray) obj6["data"];
                                    if ((array2 != null) && (array2.Count > 0))
                                    {
                                        for (int i = 0; i < array2.Count; i++)
                                        {
                                            JsonObject obj7 = (JsonObject)array2[i];
                                            // In this list an entry needs only a non-null, plain
                                            // name. The file body comes from the mode_exe_key
                                            // field rather than mode_exe_file.
                                            if ((obj7["mode_exe_filename"] == null) || !IsPlainFileName(obj7["mode_exe_filename"].ToString()))
                                            {
                                                continue;
                                            }
                                            // For example, "FPS" becomes path + "FPS.config".
                                            string str15 = path + obj7["mode_exe_filename"] + ".config";
                                            if (FileHelper.IsExistFile(str15))
                                            {
                                                File.Delete(str15);
                                            }
                                            File.WriteAllText(str15, obj7["mode_exe_key"].ToString());
                                            this.keyMapComboBox.Items.Add(obj7["mode_exe_filename"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (fileNames != null)
                    {
                        // Later showings append only ".config" names that are new to the list.
                        foreach (string str16 in fileNames)
                        {
                            string item = FileHelper.GetFileNameNoExtension(str16);
                            if (!this.keyMapComboBox.Items.Contains(item))
                            {
                                this.keyMapComboBox.Items.Add(item);
                            }
                        }
                    }
                    // Focus goes to commonButton2 on every showing, the same as in ResetFocus.
                    this.commonButton2.Focus();
                    // The Tag holds the login id used for the last preset load. A null Tag on the
                    // first showing, or a different user, triggers a reload. That reload calls
                    // LoadKeyboardPresets and then runs the first preset link's click handler with
                    // a null event argument.
                    if ((base.Tag == null) || (base.Tag.ToString() != AppData.LoginOpenID))
                    {
                        this.LoadKeyboardPresets();
                        this.PresetLinkLabel_Click(this.linkLabel1, null);
                        // Tag is set only after the preset calls return, so if one of them throws,
                        // the next showing tries the reload again.
                        base.Tag = AppData.LoginOpenID;
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }
    }
}

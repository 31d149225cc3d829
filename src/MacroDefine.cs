/*
 * Builds the macro editor entirely in code: a name label, a step list, a delay box and seven
 * buttons that create, record, edit, open, save and upload the single Macro kept in _macro.
 * Recording subscribes to the shared hook's KeyDown and KeyUp. Each event appends a keyboard step,
 * preceded by a delay step timed from the previous event, and redraws the list. StopRecord runs
 * before _macro is replaced by new or open, and on closing. That keeps keys from going into a
 * macro that has been swapped out or left behind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceManage.Properties;
using KeyboardHook;

namespace DeviceManage
{
    /// <summary>
    /// 宏定义页：KeyChangeMKB600 把它作为子窗体（TopLevel = false）嵌在宏页的面板里，铺满面板。
    /// 新建宏、录制按键（按下、松开和两次按键之间的延时）、修改延时、删除步骤、保存、打开和上传
    /// </summary>
    public class MacroDefine : FormBase
    {
        /// <summary>
        /// Starts as an unnamed, empty macro, so save refuses until a name is given through new or
        /// open.
        /// </summary>
        private Macro _macro = new Macro();
        /// <summary>
        /// 录制中上一次按键的时间，录制开始时为 MinValue
        /// </summary>
        private DateTime _lastKey;
        private readonly Label lblName = new Label();
        private readonly ListBox lstMacro = new ListBox();
        private readonly TextBox txtDelay = new TextBox();
        /// <summary>
        /// Kept as a field because its caption also serves as the recording-state flag.
        /// </summary>
        private readonly CommonButton btnRecord;

        public MacroDefine()
        {
            BackColor = Color.Black;
            lblName.ForeColor = Color.White;
            lblName.Font = new Font(lblName.Font.FontFamily, 12f);
            lblName.Location = new Point(40, 12);
            lblName.Size = new Size(420, 24);
            lstMacro.BackColor = Color.FromArgb(45, 46, 50);
            lstMacro.ForeColor = Color.White;
            lstMacro.BorderStyle = BorderStyle.None;
            lstMacro.Font = new Font(lstMacro.Font.FontFamily, 11f);
            lstMacro.Location = new Point(40, 44);
            lstMacro.Size = new Size(420, 290);
            txtDelay.Font = new Font(txtDelay.Font.FontFamily, 12f);
            txtDelay.Location = new Point(40, 350);
            txtDelay.Size = new Size(100, 24);
            Label lblSecond = new Label { Text = "秒", ForeColor = Color.White, Location = new Point(145, 352), Size = new Size(30, 24) };
            Controls.AddRange(new Control[] { lblName, lstMacro, txtDelay, lblSecond });
            NewButton("修改延时", 180, 344, btnDelay_Click);
            NewButton("删除步骤", 520, 298, btnRemove_Click);
            NewButton("新建宏", 520, 44, btnNew_Click);
            btnRecord = NewButton("录制", 520, 94, btnRecord_Click);
            NewButton("打开宏", 520, 144, btnOpen_Click);
            NewButton("保存宏", 520, 194, btnSave_Click);
            NewButton("上传宏", 520, 244, btnUpload_Click);
            // HookEngine outlives this form, so closing must detach the recording handlers or they
            // would keep firing into it.
            FormClosing += (s, e) => StopRecord();
            // Shows the empty starting macro's name line at once.
            ShowSteps();
        }

        /// <summary>
        /// Creates a 163×36 button at x, y, wires its click and adds it to the form. Only the
        /// record button's reference is kept.
        /// </summary>
        private CommonButton NewButton(string text, int x, int y, CommonButton.CButtonClick click)
        {
            CommonButton button = new CommonButton();
            button.ButtonText = text;
            button.Location = new Point(x, y);
            button.Size = new Size(163, 36);
            button.TextNormalColor = Color.FromArgb(86, 89, 101);
            button.TextSize = 14f;
            button.CommonButtonClick += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 列出宏的步骤
        /// </summary>
        private void ShowSteps()
        {
            lblName.Text = "宏名称：" + _macro.MacroName;
            lstMacro.Items.Clear();
            // A null description is treated as having no steps, leaving the list empty.
            string[] steps = _macro.GetMacroDescription();
            if (steps != null)
                lstMacro.Items.AddRange(steps);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            InputName input = new InputName();
            if (DialogResult.OK != input.ShowDialog("新建宏"))
                return;
            // A blank or whitespace-only name is rejected before anything changes, so the current
            // macro and any recording in progress are kept.
            if (string.IsNullOrWhiteSpace(input.FullName))
            {
                AppData.CustomMessageBox.ShowDialog("宏设置", Resources.Msg_宏名称为空);
                return;
            }
            // Recording stops before the swap, so hook events stop adding to a macro that is about
            // to be replaced.
            StopRecord();
            _macro = new Macro();
            _macro.MacroName = input.FullName;
            ShowSteps();
        }

        /// <summary>
        /// 录制：重新录下按键，再点一次停止
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            // The caption is the only recording flag: 停止录制 means the hook handlers are attached. A
            // second click therefore stops instead of attaching them twice.
            if (btnRecord.ButtonText == "停止录制")
            {
                StopRecord();
                return;
            }
            // Each recording starts from an empty step list, discarding the steps already there.
            _macro.RemoveAll();
            ShowSteps();
            // MinValue marks that no key has been seen yet, so the first key gets no leading
            // delay.
            _lastKey = DateTime.MinValue;
            AppData.HookEngine.KeyDown += HookEngine_KeyDown;
            AppData.HookEngine.KeyUp += HookEngine_KeyUp;
            btnRecord.ButtonText = "停止录制";
        }

        private void StopRecord()
        {
            // Removing a handler that is not attached does nothing, so StopRecord can run whether
            // or not recording is on.
            AppData.HookEngine.KeyDown -= HookEngine_KeyDown;
            AppData.HookEngine.KeyUp -= HookEngine_KeyUp;
            btnRecord.ButtonText = "录制";
        }

        private void HookEngine_KeyDown(object sender, KeyEventArgs e)
        {
            AddKey(e.KeyCode, MacroActionEnum.Down);
        }

        private void HookEngine_KeyUp(object sender, KeyEventArgs e)
        {
            AddKey(e.KeyCode, MacroActionEnum.Up);
        }

        /// <summary>
        /// 记下一次按下或松开，和上一次按键到这次的时间（秒）作为延时
        /// </summary>
        private void AddKey(Keys key, MacroActionEnum action)
        {
            // The delay is in seconds, rounded to 3 places. A release 0.1234 s after the previous
            // press adds a 0.123 delay step before the release step.
            if (_lastKey != DateTime.MinValue)
                _macro.AddData(MacroObjectEnum.Delay, Keys.None, 0, Math.Round((DateTime.Now - _lastKey).TotalSeconds, 3));
            // The timestamp is taken after the delay is added, so the next delay is measured from
            // this event.
            _lastKey = DateTime.Now;
            // The action is stored as its int value; the last argument, the delay, is 0 for key
            // steps.
            _macro.AddData(MacroObjectEnum.Keyboard, key, (int)action, 0);
            ShowSteps();
        }

        private void btnDelay_Click(object sender, EventArgs e)
        {
            // Applies the typed value to the selected step. Only a true result from SetMacroDelay
            // redraws the list.
            if (lstMacro.SelectedIndex >= 0 && _macro.SetMacroDelay(lstMacro.SelectedIndex, CommonUtil.ConvertToDouble(txtDelay.Text)))
                ShowSteps();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstMacro.SelectedIndex < 0)
                return;
            // Relies on the list rows lining up one to one with MacroList entries, as ShowSteps
            // fills them from the same macro.
            _macro.Remove(_macro.MacroList[lstMacro.SelectedIndex]);
            ShowSteps();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            SelectMacroFile dlg = new SelectMacroFile();
            if (DialogResult.OK != dlg.ShowDialog("打开宏", "", MessageBoxButtons.OKCancel))
                return;
            StopRecord();
            // Loads into a fresh Macro and swaps it in only on S_OK, so a failed load keeps the
            // current macro and shows the returned message.
            Macro macro = new Macro();
            string result = macro.LoadFromFile(dlg.MacroFileName);
            if (result != MacroEngine.S_OK)
            {
                AppData.CustomMessageBox.ShowDialog("宏设置", result);
                return;
            }
            _macro = macro;
            ShowSteps();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no name the file write is skipped and the empty-name message is shown.
            // Otherwise the macro name doubles as the file name.
            string result = string.IsNullOrEmpty(_macro.MacroName) ? Resources.Msg_宏名称为空 : _macro.WriteToFile(_macro.MacroName);
            AppData.CustomMessageBox.ShowDialog("宏设置", result == MacroEngine.S_OK ? "保存成功！" : result);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Uploads under the macro's own name; unlike save, there is no empty-name check before
            // the call.
            string result = _macro.SaveCloudMacro(_macro.MacroName);
            AppData.CustomMessageBox.ShowDialog("宏设置", result == MacroEngine.S_OK ? "上传成功！" : result);
        }
    }
}

/*
 * Drives the per-key function panel of a keyboard remapping form. Each key control carries its key
 * location as its Tag, and the handlers convert that Tag and look the key up in keySetFuncDict,
 * the shared map from key location to its assigned function. SetFuncState fills label7 and label8
 * with the key's name and a text for its function, then places panel1 over the control.
 * DrawSetState paints marks for keys that are remapped or disabled and for currentKeyLocation,
 * which SetSelectdKey and ClearSelectKey set and reset. ChgBtnSet opens a settings dialog for one
 * key.
 */
using DevComponents.DotNetBar;
using NetServ.Net.Json;
using System;
using System.Drawing;
using System.Windows.Forms;
using DSAPI;
using DeviceManage;

namespace DeviceManage
{
    public partial class KeyChangeMKB600 : FormBase
    {
        /// <summary>
        /// Shows panel1 for the key control that raised the event, with the key name in label7 and
        /// its function text in label8, and hides panelEx1. Nothing changes if sender is not a
        /// Control or its Tag converts to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetFuncState(object sender, System.EventArgs e)
        {
            Control ctr = sender as Control;
            if (ctr == null)
            {
                return;
            }
            // Convert.ToInt32 turns a null Tag into 0, which ends the handler, and throws on a
            // string Tag that is not a number.
            KeyLocationEnum key = (KeyLocationEnum)Convert.ToInt32(ctr.Tag);
            if (key == 0)
            {
                return;
            }
            string caption = (GetKeyName(key));
            // Names of four or more characters, or with an underscore, get a 7.5 point font and
            // all others 9 points; a three-letter name without an underscore shows at 9.
            if (caption.Length >= 4 || caption.Contains("_"))
            {
                label7.Font = new System.Drawing.Font(label7.Font.FontFamily, 7.5f);
            }
            else
            {
                label7.Font = new System.Drawing.Font(label7.Font.FontFamily, 9f);
            }
            label7.Text = caption;
            // label8 is cleared first, so it stays empty for any SetFunc, mouse or media value
            // that no case below matches.
            label8.Text = "";
            // keySetFuncDict must hold an entry for every key whose control carries a nonzero Tag,
            // because it is indexed here without a lookup check.
            switch (keySetFuncDict[key].SetFunc)
            {
                case FWBtnSetFunc.BtnDefault:
                    label8.Text = label7.Text;
                    break;
                case FWBtnSetFunc.BtnDisable:
                    label8.Text = StringsLib.getLanguageString(28534);
                    break;
                // The target's name comes from GetKeyName, so a target of None shows as empty.
                case FWBtnSetFunc.ReKeyLocation:
                    label8.Text = GetKeyName(keySetFuncDict[key].ReKeyLocation);
                    break;
                case FWBtnSetFunc.MouseFunc:
                    switch (keySetFuncDict[key].MouseFunc)
                    {
                        case FWMouseFunc.Left_Click:
                            label8.Text = StringsLib.getLanguageString(31404);
                            break;
                        case FWMouseFunc.Right_Click:
                            label8.Text = StringsLib.getLanguageString(31416);
                            break;
                        case FWMouseFunc.Scroll_Click:
                            label8.Text = StringsLib.getLanguageString(31428);
                            break;
                        case FWMouseFunc.Double_Click:
                            label8.Text = StringsLib.getLanguageString(31440);
                            break;
                        case FWMouseFunc.Scroll_Up:
                            label8.Text = StringsLib.getLanguageString(31452);
                            break;
                        case FWMouseFunc.Scroll_Down:
                            label8.Text = StringsLib.getLanguageString(31464);
                            break;
                        case FWMouseFunc.Mouse_Button_4:
                            label8.Text = StringsLib.getLanguageString(31476);
                            break;
                        case FWMouseFunc.Mouse_Button_5:
                            label8.Text = StringsLib.getLanguageString(31488);
                            break;
                    }
                    break;
                case FWBtnSetFunc.MediaFunc:
                    switch (keySetFuncDict[key].MediaFunc)
                    {
                        case FWMediaFunc.Mute:
                            label8.Text = StringsLib.getLanguageString(31326);
                            break;
                        case FWMediaFunc.Volume_Down:
                            label8.Text = StringsLib.getLanguageString(31334);
                            break;
                        case FWMediaFunc.Volume_Up:
                            label8.Text = StringsLib.getLanguageString(31346);
                            break;
                        case FWMediaFunc.Next_Track:
                            label8.Text = StringsLib.getLanguageString(31358);
                            break;
                        case FWMediaFunc.Previous_Track:
                            label8.Text = StringsLib.getLanguageString(31370);
                            break;
                        case FWMediaFunc.PlayPause:
                            label8.Text = StringsLib.getLanguageString(31382);
                            break;
                        case FWMediaFunc.Stop:
                            label8.Text = StringsLib.getLanguageString(31396);
                            break;
                    }
                    break;
                case FWBtnSetFunc.MacroName:
                case FWBtnSetFunc.MacroFunc:
                    // A hotkey name (starting with the hotkey prefix) has that first character dropped before it is
                    // shown. Any other name is shown as it is. MacroName is read without a null
                    // check, so it must be set for keys whose function is a macro.
                    if (keySetFuncDict[key].MacroName.StartsWith(AppData.PathConfig.HotKeyToolFrefix))
                    {
                        label8.Text = keySetFuncDict[key].MacroName.Substring(1);
                    }
                    else
                    {
                        label8.Text = keySetFuncDict[key].MacroName;
                    }
                    break;
            }
            // The panel starts 3 pixels left of the control, with its bottom 3 pixels above the
            // control's top; a control at (100, 50) with a 40-pixel-high panel gives (97, 7).
            this.panel1.Location = new System.Drawing.Point(ctr.Location.X - 3, ctr.Location.Y - this.panel1.Height - 3);
            // If the panel would run past the right edge of panelKeyboard, it is pulled left so its
            // right edge meets that edge. The vertical position is kept, and no check is made for
            // the left or top edge.
            if (this.panel1.Location.X + this.panel1.Width > panelKeyboard.Width)
            {
                // With panelKeyboard 500 wide, a panel 120 wide and X at 430, the right edge would
                // be 550, so X becomes 380.
                this.panel1.Location = new System.Drawing.Point(panelKeyboard.Width - this.panel1.Width, panel1.Location.Y);
            }
            // panelEx1 is hidden before panel1 is shown, so this handler never leaves both
            // visible.
            panelEx1.Visible = false;
            this.panel1.Visible = true;
        }

        /// <summary>
        /// Hides panel1 only; label text stays until SetFuncState rewrites it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HideFuncPanel(object sender, System.EventArgs e)
        {
            this.panel1.Visible = false;
        }

        /// <summary>
        /// Returns empty for None and a language string for D7. Any other key takes its KeyName
        /// from keySetFuncDict, so it must have an entry there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetKeyName(KeyLocationEnum key)
        {
            string keyName = "";
            switch (key)
            {
                case KeyLocationEnum.None:
                    keyName = "";
                    break;
                case KeyLocationEnum.D7:
                    keyName = StringsLib.getLanguageString(30278);
                    break;
                default:
                    keyName = keySetFuncDict[key].KeyName;
                    break;
            }
            return keyName;
        }

        /// <summary>
        /// Opens a KeyChangeSettingKB dialog for the key in the sender's Tag, hands it
        /// keySetFuncDict, and titles it with a language string followed by the key's name. On OK a
        /// second message box is shown. This handler itself writes nothing to keySetFuncDict.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ChgBtnSet(object sender, System.EventArgs e)
        {
            Control ctr = sender as Control;
            if (ctr == null)
            {
                return;
            }
            KeyLocationEnum key = (KeyLocationEnum)Convert.ToInt32(ctr.Tag);
            if (key == 0)
            {
                return;
            }
            panelEx1.Visible = false;
            keyChangeSetting = new KeyChangeSettingKB();
            keyChangeSetting.OriKey = key;
            keyChangeSetting.DicKeyFunc = keySetFuncDict;
            DialogResult dlgRes = keyChangeSetting.ShowDialog(StringsLib.getLanguageString(29556) + keySetFuncDict[keyChangeSetting.OriKey].KeyName, "", MessageBoxButtons.OKCancel);
            if (DialogResult.OK == dlgRes)
            {
                AppData.CustomMessageBox.ShowDialog(StringsLib.getLanguageString(5366), StringsLib.getLanguageString(29566));
            }
            // The field holds the dialog only while ChgBtnSet is running.
            this.keyChangeSetting = null;
        }

        /// <summary>
        /// Hides panelEx1 if it is showing and does nothing otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PnlAdd_Click(object sender, System.EventArgs e)
        {
            if (panelEx1.Visible)
            {
                panelEx1.Visible = false;
            }
        }

        /// <summary>
        /// Paints a key control's marks. A key whose SetFunc is not BtnDefault gets a small dot
        /// near its bottom centre, in LABEL_ENTER_COLOR for BtnDisable and green for any other
        /// function. The key equal to currentKeyLocation also gets a white rounded outline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawSetState(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Control ctr = sender as Control;
            if (ctr == null)
            {
                return;
            }
            KeyLocationEnum key = (KeyLocationEnum)Convert.ToInt32(ctr.Tag);
            if (key == 0)
            {
                return;
            }
            if (keySetFuncDict[key].SetFunc != FWBtnSetFunc.BtnDefault)
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (keySetFuncDict[key].SetFunc == FWBtnSetFunc.BtnDisable)
                {
                    // The dot's 6-pixel box starts 2 pixels left of centre and 7 pixels above the
                    // bottom; for a 40 by 30 control it starts at (18, 23).
                    e.Graphics.FillEllipse(new System.Drawing.SolidBrush(AppData.LABEL_ENTER_COLOR), (ctr.Width / 2) - 2, ctr.Height - 7, 6, 6);
                }
                else
                {
                    e.Graphics.FillEllipse(new System.Drawing.SolidBrush(Color.FromArgb(37, 248, 102)), (ctr.Width / 2) - 2, ctr.Height - 7, 6, 6);
                }
            }
            if (key == currentKeyLocation)
            {
                // Width and height minus one keep the outline's right and bottom strokes inside
                // the control.
                ExtensionMethod.DrawRoundRect(e.Graphics, System.Drawing.Pens.White, new System.Drawing.Rectangle(0, 0, ctr.Width - 1, ctr.Height - 1), 5);
            }
        }

        /// <summary>
        /// Stores the key in the sender's Tag as currentKeyLocation and repaints only that control,
        /// so DrawSetState outlines it. Unlike the other handlers, it has no early return for a Tag
        /// of 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetSelectdKey(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Control ctr = sender as Control;
            if (ctr == null)
            {
                return;
            }
            currentKeyLocation = (KeyLocationEnum)Convert.ToInt32(ctr.Tag);
            ctr.Invalidate();
        }

        /// <summary>
        /// Resets currentKeyLocation to None and repaints the sender so its outline is dropped. The
        /// sender is cast directly, so a sender that is not a Control throws here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearSelectKey(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            currentKeyLocation = KeyLocationEnum.None;
            ((Control)sender).Invalidate();
        }

        /// <summary>
        /// Handles a device change by running the form's Load handler again with null sender and
        /// event arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DeviceChanged()
        {
            KeyChangeMKB600_Load(null, null);
        }

        /// <summary>
        /// Starts the hook engine only when it reports that it is not started, so a call while it
        /// runs does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReStartHookEng(object sender, EventArgs e)
        {
            if (!AppData.HookEngine.HookStarted())
            {
                AppData.HookEngine.Start();
            }
        }

        /// <summary>
        /// Disposes the components container when disposing is true and it exists, then always
        /// passes the call to the base form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

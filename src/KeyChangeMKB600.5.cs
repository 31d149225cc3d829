using AppSock;
using DevComponents.DotNetBar;
using DSDev;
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetFuncState(object sender, System.EventArgs e)
        {
            Control ctr = sender as Control;
            if (ctr == null)
            {
                return;
            }
            // The control's Tag holds the key's enum value as a number. A Tag of 0 marks a control
            // that is not a key, and such a control is ignored.
            KeyLocationEnum key = (KeyLocationEnum)Convert.ToInt32(ctr.Tag);
            if (key == 0)
            {
                return;
            }
            string caption = (GetKeyName(key));
            // Captions of four or more characters, or ones holding an underscore, get the smaller
            // 7.5 pt font so they fit the panel. Shorter captions use 9 pt.
            if (caption.Length >= 4 || caption.Contains("_"))
            {
                xnsJlQRQqU.Font = new System.Drawing.Font(xnsJlQRQqU.Font.FontFamily, 7.5f);
            }
            else
            {
                xnsJlQRQqU.Font = new System.Drawing.Font(xnsJlQRQqU.Font.FontFamily, 9f);
            }
            xnsJlQRQqU.Text = caption;
            // The label is cleared first, so a mouse or media value with no case below leaves it
            // empty instead of showing the previous key's text.
            lGvJwaXsnt.Text = "";
            // EOaUL92GDi must hold an entry for every key whose control carries a nonzero Tag,
            // because it is indexed here without a lookup check.
            switch (EOaUL92GDi[key].SetFunc)
            {
                case FWBtnSetFunc.BtnDefault:
                    // A key left at its default function shows its own name as its function.
                    lGvJwaXsnt.Text = xnsJlQRQqU.Text;
                    break;
                case FWBtnSetFunc.BtnDisable:
                    lGvJwaXsnt.Text = StringsLib.getLanguageString(28534);
                    break;
                case FWBtnSetFunc.ReKeyLocation:
                    lGvJwaXsnt.Text = GetKeyName(EOaUL92GDi[key].ReKeyLocation);
                    break;
                case FWBtnSetFunc.MouseFunc:
                    switch (EOaUL92GDi[key].MouseFunc)
                    {
                        case FWMouseFunc.Left_Click:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31404);
                            break;
                        case FWMouseFunc.Right_Click:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31416);
                            break;
                        case FWMouseFunc.Scroll_Click:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31428);
                            break;
                        case FWMouseFunc.Double_Click:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31440);
                            break;
                        case FWMouseFunc.Scroll_Up:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31452);
                            break;
                        case FWMouseFunc.Scroll_Down:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31464);
                            break;
                        case FWMouseFunc.Mouse_Button_4:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31476);
                            break;
                        case FWMouseFunc.Mouse_Button_5:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31488);
                            break;
                    }
                    break;
                case FWBtnSetFunc.MediaFunc:
                    switch (EOaUL92GDi[key].MediaFunc)
                    {
                        case FWMediaFunc.Mute:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31326);
                            break;
                        case FWMediaFunc.Volume_Down:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31334);
                            break;
                        case FWMediaFunc.Volume_Up:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31346);
                            break;
                        case FWMediaFunc.Next_Track:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31358);
                            break;
                        case FWMediaFunc.Previous_Track:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31370);
                            break;
                        case FWMediaFunc.PlayPause:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31382);
                            break;
                        case FWMediaFunc.Stop:
                            lGvJwaXsnt.Text = StringsLib.getLanguageString(31396);
                            break;
                    }
                    break;
                case FWBtnSetFunc.MacroName:
                case FWBtnSetFunc.MacroFunc:
                    // A macro name starting with "3" has that first character dropped before it is
                    // shown. Any other name is shown as it is. MacroName is read without a null
                    // check, so it must be set for keys whose function is a macro.
                    if (EOaUL92GDi[key].MacroName.StartsWith("3"))
                    {
                        lGvJwaXsnt.Text = EOaUL92GDi[key].MacroName.Substring(1);
                    }
                    else
                    {
                        lGvJwaXsnt.Text = EOaUL92GDi[key].MacroName;
                    }
                    break;
            }
            // Places the panel 3 pixels left of the key and its own height plus 3 pixels above it,
            // so the panel sits just over the key. For example, a key at (100, 80) with a
            // 40-pixel-high panel puts the panel at (97, 37).
            this.uvwJE9H26T.Location = new System.Drawing.Point(ctr.Location.X - 3, ctr.Location.Y - this.uvwJE9H26T.Height - 3);
            // If the panel would run past the right edge of ls7JUlkaqJ, it is pulled left so its
            // right edge meets that edge. The vertical position is kept, and no check is made for
            // the left or top edge.
            if (this.uvwJE9H26T.Location.X + this.uvwJE9H26T.Width > ls7JUlkaqJ.Width)
            {
                this.uvwJE9H26T.Location = new System.Drawing.Point(ls7JUlkaqJ.Width - this.uvwJE9H26T.Width, uvwJE9H26T.Location.Y);
            }
            JHUJn5vdls.Visible = false;
            this.uvwJE9H26T.Visible = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HideFuncPanel(object sender, System.EventArgs e)
        {
            this.uvwJE9H26T.Visible = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetKeyName(KeyLocationEnum key)
        {
            string keyName = "";
            switch (key)
            {
                // The None key has no name. D7 takes its caption from the language strings instead
                // of from its dictionary entry.
                case KeyLocationEnum.None:
                    keyName = "";
                    break;
                case KeyLocationEnum.D7:
                    keyName = StringsLib.getLanguageString(30278);
                    break;
                default:
                    keyName = EOaUL92GDi[key].KeyName;
                    break;
            }
            return keyName;
        }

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
            JHUJn5vdls.Visible = false;
            // A new dialog is made for every click and released once it closes. It is handed the
            // same dictionary this form uses, so it works on the same entries.
            arkUH4OBd9 = new KeyChangeSettingKB();
            arkUH4OBd9.OriKey = key;
            arkUH4OBd9.DicKeyFunc = EOaUL92GDi;
            DialogResult dlgRes = arkUH4OBd9.ShowDialog(StringsLib.getLanguageString(29556) + EOaUL92GDi[arkUH4OBd9.OriKey].KeyName, "", MessageBoxButtons.OKCancel);
            if (DialogResult.OK == dlgRes)
            {
                // The confirmation message is shown only when the dialog ends with OK. A cancel
                // shows nothing.
                AppData.CustomMessageBox.ShowDialog(StringsLib.getLanguageString(5366), StringsLib.getLanguageString(29566));
            }
            this.arkUH4OBd9 = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PnlAdd_Click(object sender, System.EventArgs e)
        {
            if (JHUJn5vdls.Visible)
            {
                JHUJn5vdls.Visible = false;
            }
        }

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
            // Each changed key gets a 6-pixel dot near its bottom edge. A disabled key uses
            // LABEL_ENTER_COLOR, and any other change uses green. A key at its default function
            // gets no dot.
            if (EOaUL92GDi[key].SetFunc != FWBtnSetFunc.BtnDefault)
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (EOaUL92GDi[key].SetFunc == FWBtnSetFunc.BtnDisable)
                {
                    e.Graphics.FillEllipse(new System.Drawing.SolidBrush(AppData.LABEL_ENTER_COLOR), (ctr.Width / 2) - 2, ctr.Height - 7, 6, 6);
                }
                else
                {
                    e.Graphics.FillEllipse(new System.Drawing.SolidBrush(Color.FromArgb(37, 248, 102)), (ctr.Width / 2) - 2, ctr.Height - 7, 6, 6);
                }
            }
            // The key under the pressed mouse button also gets a white rounded outline inset by
            // one pixel.
            if (key == Ph4UbECIEj)
            {
                ExtensionMethod.DrawRoundRect(e.Graphics, System.Drawing.Pens.White, new System.Drawing.Rectangle(0, 0, ctr.Width - 1, ctr.Height - 1), 5);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetSelectdKey(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Control ctr = sender as Control;
            if (ctr == null)
            {
                return;
            }
            // Unlike the other handlers, this stores the Tag without checking for 0. A non-key
            // control therefore selects None, which draws no outline.
            Ph4UbECIEj = (KeyLocationEnum)Convert.ToInt32(ctr.Tag);
            ctr.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearSelectKey(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cast assumes the sender is a Control. Any other sender would throw here.
            Ph4UbECIEj = KeyLocationEnum.None;
            ((Control)sender).Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DeviceChanged()
        {
            // When the device changes, the form's whole load routine runs again, so the page shows
            // the new device's settings.
            KeyChangeMKB600_Load(null, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReStartHookEng(object sender, EventArgs e)
        {
            // The hook engine is started only if it is not already running, so this handler can be
            // called again without starting it twice.
            if (!AppData.HookEngine.HookStarted())
            {
                AppData.HookEngine.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (sqBUqbr1vx != null))
            {
                sqBUqbr1vx.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

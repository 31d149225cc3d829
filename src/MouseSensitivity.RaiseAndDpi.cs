/*
 * Partial of the mouse sensitivity page that handles four things: returning to the gear panel,
 * reloading every mouse setting when the page is shown, the three lift-height options and the DPI
 * slider. Each lift-height handler passes its option to RaiseHeightChanged, which sends the
 * option's Tag value and recolours the option. The slider handler also reads state shared with the
 * rest of the class: m_iCurrentMode, the four gear radio buttons and their value labels. It writes
 * to the mouse only in default mode with a gear selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DeviceManage
{
    public partial class MouseSensitivity : FormBase
    {
        /// <summary>
        /// 回到默认模式的画面：选手预设面板收起，显示档位面板
        /// </summary>
        private void pbDefaultMode_Click(object sender, EventArgs e)
        {
            this.pnStarMode.Visible = false;
            this.pnDefault.Visible = true;
        }

        /// <summary>
        /// 页面显示（或鼠标变化）时从鼠标读出全部设置，应答由 ResponseMessge 显示；没有鼠标时页面不可用。
        /// 四档的值先清空，全部重新读到后才同步云端设置。星辉 DPI 先于模式读，模式应答要用它。
        /// </summary>
        private void MouseSensitivity_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible) return;
            // A negative CurMouseIndex means no mouse, so the page is disabled and none of the
            // reads below are sent.
            this.Enabled = AppData.CurMouseIndex >= 0;
            if (!this.Enabled) return;

            // trackBarDPI_ValueChanged compares the slider value against these label texts before
            // sending, so an empty label never blocks a send.
            lblCaptain01Value.Text = lblCaptain02Value.Text = lblCaptain03Value.Text = lblCaptain04Value.Text = "";
            // Gears are numbered 1 to 4, the same numbering SetDpiGearValue takes.
            for (byte gear = 1; gear <= 4; gear++)
            {
                AppData.Td_mouse.GetDpiGearValue(gear);
            }
            AppData.Td_mouse.GetStarDpiValue();
            AppData.Td_mouse.GetAxisModeDpi();
            AppData.Td_mouse.GetDpiMode();
            AppData.Td_mouse.GetReturnRate();
            AppData.Td_mouse.GetRaiseHeight();
            AppData.Td_mouse.GetStraightLineAdjust();
        }

        private void rbRaiseLow_CheckedChanged(object sender, EventArgs e)
        {
            RaiseHeightChanged(rbRaiseLow);
        }

        private void rbRaiseMiddle_CheckedChanged(object sender, EventArgs e)
        {
            RaiseHeightChanged(rbRaiseMiddle);
        }

        private void rbRaiseHigh_CheckedChanged(object sender, EventArgs e)
        {
            RaiseHeightChanged(rbRaiseHigh);
        }

        /// <summary>
        /// 选中的抬起高度选项把它 Tag 中的高度发给鼠标；取消选中只改颜色
        /// </summary>
        private void RaiseHeightChanged(CheckBoxX chk)
        {
            if (chk.Checked)
            {
                // The option's Tag holds its height as a number; for example, a Tag of 2 sends
                // height 2 and logs "2".
                byte height = (byte)CommonUtil.ConvertToInt(chk.Tag);
                AppData.Td_mouse.SetRaiseHeight(height);
                chk.TextColor = AppData.LABEL_ENTER_COLOR;
                ActionLog.WriteActionLog(ActionLog.鼠标_抬起高度.FormatString(height.ToString()));
            }
            else
            {
                chk.TextColor = Color.White;
            }
            // Invalidate repaints the option so the new TextColor shows at once.
            chk.Invalidate();
        }

        /// <summary>
        /// 默认模式下滑块改写所选档位的 DPI。TSG301 一类的鼠标只有 m_SG301DpiGear 中的值，
        /// 取不超过滑块的最大一项，发送它的位置（从 1 起）。
        /// </summary>
        private void trackBarDPI_ValueChanged(object sender, EventArgs e)
        {
            int dpi = trackBarDPI.Value;
            // Other models send the slider value itself as the gear value.
            ushort value = (ushort)dpi;
            if (AppData.CurMouseIndex >= 0 && IsGearTableModel(AppData.MouseConfigTab[AppData.CurMouseIndex].model))
            {
                // FindLastIndex gives the last table entry not above the slider. For a table {400,
                // 800, 1600} and a slider at 1000, i = 1, dpi = 800 and position 2 is sent. A
                // slider below every entry gives -1, which is clamped to 0, so the first entry is
                // used.
                int i = Math.Max(0, Array.FindLastIndex(m_SG301DpiGear, g => g <= dpi));
                dpi = m_SG301DpiGear[i];
                value = (ushort)(i + 1);
            }
            lblGearDpiValue.Text = dpi.ToString();

            // 0 means no gear radio button is checked.
            byte gear = (byte)(rbCaptain01.Checked ? 1 : rbCaptain02.Checked ? 2 : rbCaptain03.Checked ? 3 : rbCaptain04.Checked ? 4 : 0);
            // The gear DPI label above updates in every mode; only the write to the mouse and the
            // gear label are limited to default mode with a gear and a mouse.
            if (m_iCurrentMode != (int)DpiMode.默认模式 || gear == 0 || AppData.CurMouseIndex < 0) return;
            // gear - 1 picks the matching label; for example, gear 3 gives lblCaptain03Value.
            Label lbl = new Label[] { lblCaptain01Value, lblCaptain02Value, lblCaptain03Value, lblCaptain04Value }[gear - 1];
            // 选档位时滑块被设成该档的值，这时没有改动，不再发送
            if (lbl.Text == dpi.ToString()) return;
            // For table models, value is the 1-based table position, while the label shows the DPI
            // itself.
            AppData.Td_mouse.SetDpiGearValue(gear, value);
            lbl.Text = dpi.ToString();
        }

        /// <summary>
        /// Models whose DPI is chosen by position in m_SG301DpiGear rather than sent as a number.
        /// </summary>
        private static bool IsGearTableModel(MouseModel model)
        {
            return model == MouseModel.TSG301 || model == MouseModel.TSG100 || model == MouseModel.TSG101 || model == MouseModel.TSG301PLUS;
        }
    }
}

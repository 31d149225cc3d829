/*
 * Handles the rest of the TKM600 lighting page's designer events. The strip/keycap pair and the
 * fixed/custom pairs recolour their labels and then hand off to the existing click or dropdown
 * handlers. The two keycap swatches drive the red-depth slider. A timer runs the random-key and
 * snake previews. Each pair handler returns unless its own control became checked, so the
 * partner's unchecking event does nothing. Dispose also releases both lighting managers and
 * unhooks the shared keyboard hook, so preview work stops even when the form is disposed without
 * being closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 设计器订阅的其余事件：灯带/键帽切换、固定/自定义模式、键帽取色、随机和贪吃蛇预览
    /// </summary>
    public partial class LEDSettingTKM600 : FormBase
    {
        #region 灯带 / 键帽 切换

        private void cbArroundLed_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the control being checked and for its partner being
            // unchecked. Returning on the unchecked side means the work runs once per switch.
            if (!cbArroundLed.Checked) return;
            cbArroundLed.TextColor = AppData.LABEL_ENTER_COLOR;
            cbKeycapLed.TextColor = Color.White;
            // Reuses the strip picture's click handler to bring up the strip settings, passing the
            // checkbox along as sender.
            pbArroundLed_Click(sender, e);
        }

        private void cbKeycapLed_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbKeycapLed.Checked) return;
            cbKeycapLed.TextColor = AppData.LABEL_ENTER_COLOR;
            cbArroundLed.TextColor = Color.White;
            // Unlike the strip side, nothing is sent to the device here; the keycap panel is only
            // made visible.
            pnKey.Visible = true;
        }

        #endregion

        #region 固定 / 自定义模式

        /// <summary>
        /// 选中固定模式时按下拉框当前的模式下发；还没有选模式时选第一个，由下拉框的事件下发
        /// </summary>
        private void rbFixArLedMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbFixArLedMode.Checked) return;
            rbFixArLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
            rbCustomArLedMode.TextColor = Color.White;
            // With no mode picked yet, setting index 0 raises SelectedIndexChanged, which sends
            // the mode itself. Returning right after avoids sending it a second time.
            if (cbbArLedMode.SelectedIndex < 0)
            {
                cbbArLedMode.SelectedIndex = 0;
                return;
            }
            cbbArLedMode_SelectedIndexChanged(sender, e);
        }

        private void rbCustomArLedMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbCustomArLedMode.Checked) return;
            rbCustomArLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
            rbFixArLedMode.TextColor = Color.White;
            // Re-runs the dropdown handler so the current selection is applied under the new radio
            // state. No index check is made on this path.
            cbbArLedMode_SelectedIndexChanged(sender, e);
        }

        private void rbFixKCLedMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbFixKCLedMode.Checked) return;
            rbFixKCLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
            rbCustomKCLedMode.TextColor = Color.White;
            // Same first-selection rule as the strip side: index 0 is chosen and its change event
            // does the sending.
            if (cbbKeyLedMode.SelectedIndex < 0)
            {
                cbbKeyLedMode.SelectedIndex = 0;
                return;
            }
            cbbKeyLedMode_SelectedIndexChanged(sender, e);
        }

        private void rbCustomKCLedMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbCustomKCLedMode.Checked) return;
            rbCustomKCLedMode.TextColor = AppData.LABEL_ENTER_COLOR;
            rbFixKCLedMode.TextColor = Color.White;
            cbbKeyLedMode_SelectedIndexChanged(sender, e);
        }

        #endregion

        #region 键帽取色

        /// <summary>
        /// 黑色：选中的键帽熄灭（红色深度 0）
        /// </summary>
        private void pbKPColorBlack_Click(object sender, EventArgs e)
        {
            // Setting Value in code does not raise MouseUp, so the handler is called directly with
            // null event args to apply the new depth.
            trackBarRedDepth.Value = trackBarRedDepth.Minimum;
            trackBarRedDepth_MouseUp(sender, null);
        }

        /// <summary>
        /// 红色：选中的键帽最红
        /// </summary>
        private void pbKPColorRed_Click(object sender, EventArgs e)
        {
            trackBarRedDepth.Value = trackBarRedDepth.Maximum;
            trackBarRedDepth_MouseUp(sender, null);
        }

        /// <summary>
        /// 色块所在面板禁用时去掉按下的框
        /// </summary>
        private void pbColor_EnabledChanged(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // Empties Tag and forces a repaint so the swatch is drawn again in its unpressed
            // state.
            control.Tag = "";
            control.Invalidate();
        }

        #endregion

        #region 空白处单击

        private void pnKey_Click(object sender, EventArgs e)
        {
            // Moves focus to button1, so a click on empty space takes focus away from whichever
            // slider or dropdown had it.
            button1.Focus();
        }

        private void LEDSettingTKM600_Click(object sender, EventArgs e)
        {
            button1.Focus();
        }

        #endregion

        /// <summary>
        /// 释放时（主窗口未经关闭就释放）也停掉灯光预览线程和定时器
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds the designer-created components such as timers.
                if (components != null) components.Dispose();
                KeyCapLedManage.Dispose();
                ArroundLedManage.Dispose();
                // HookEngine is shared by the whole program and outlives this page. Without
                // removing the handler it would keep calling hook_KeyDown after disposal.
                AppData.HookEngine.KeyDown -= hook_KeyDown;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 随机点亮：每次点亮一个随机的键；贪吃蛇：每次长一格
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Brightness slider steps are scaled by 25: a value of 4 gives 100 and 10 gives 250.
            byte bright = (byte)(trackBarKCBrightness.Value * 25);
            // Inverts the times slider so its right end gives the smallest count. For a Maximum of
            // 10, a Value of 10 gives 1 and a Value of 1 gives 10.
            int times = trackBarKCTimes.Maximum - trackBarKCTimes.Value + 1;
            if (_currentLedMode == KeyLedModeEnum.随机点亮)
            {
                // Picks a key at random from the keyboard drawing's dictionary on each tick. Modes
                // other than these two leave the tick idle.
                List<KeyLocationEnum> keys = mkB600.GetKeyDictionary().Keys.ToList();
                KeyCapReactive(keys[new Random().Next(keys.Count)], Color.Red, bright, times);
            }
            else if (_currentLedMode == KeyLedModeEnum.贪吃蛇)
            {
                KeyCapSnake(Color.Red, bright, times);
            }
        }
    }
}

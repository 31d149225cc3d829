using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 选择直播悬浮窗四个数据位各显示哪种数据，确定后存入 AppData.ZhiboData 和设置 SWDataType1..4
    /// </summary>
    public class SuspensionWindowDataType : CustomDialog
    {
        /// <summary>
        /// The order must match ZhiboDataTypeEnum, because the selected index is cast to the enum
        /// and back.
        /// </summary>
        private static readonly string[] TypeNames = { "键盘APM", "鼠标APM", "心率", "加速度", "移动次数", "移动距离" };
        private readonly ComboBox[] cbbTypes = new ComboBox[4];

        public SuspensionWindowDataType()
        {
            ZhiboDataTypeEnum[] current = { AppData.ZhiboData.ZhiboDataType1, AppData.ZhiboData.ZhiboDataType2, AppData.ZhiboData.ZhiboDataType3, AppData.ZhiboData.ZhiboDataType4 };
            for (int i = 0; i < cbbTypes.Length; i++)
            {
                // Two-by-two grid: slots 0 and 1 sit in the top row at x 40 and 210, and slots 2
                // and 3 sit below at y 130.
                cbbTypes[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(40 + (i % 2) * 170, 80 + (i / 2) * 50), Width = 150 };
                cbbTypes[i].Items.AddRange(TypeNames);
                // A stored value outside 0..5 makes SelectedIndex throw.
                cbbTypes[i].SelectedIndex = (int)current[i];
                Controls.Add(cbbTypes[i]);
                cbbTypes[i].BringToFront();
            }
        }

        public override void picOK_Click(object sender, EventArgs e)
        {
            AppData.ZhiboData.ZhiboDataType1 = (ZhiboDataTypeEnum)cbbTypes[0].SelectedIndex;
            AppData.ZhiboData.ZhiboDataType2 = (ZhiboDataTypeEnum)cbbTypes[1].SelectedIndex;
            AppData.ZhiboData.ZhiboDataType3 = (ZhiboDataTypeEnum)cbbTypes[2].SelectedIndex;
            AppData.ZhiboData.ZhiboDataType4 = (ZhiboDataTypeEnum)cbbTypes[3].SelectedIndex;
            for (int i = 0; i < cbbTypes.Length; i++)
            {
                // Saved as the index number, the same value as the enum.
                CommonUtil.SetAppSetting("SWDataType" + (i + 1), cbbTypes[i].SelectedIndex.ToString());
            }
            base.picOK_Click(sender, e);
        }
    }
}

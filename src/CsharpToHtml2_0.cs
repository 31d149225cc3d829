using System.IO;

namespace DeviceManage
{
    /// <summary>
    /// 训练状态交给直播网页：写到程序目录的 result.txt（zhibo.html 读它，悬浮窗菜单“查看结果文件”打开它）
    /// </summary>
    public static class CsharpToHtml2_0
    {
        /// <summary>
        /// state 为 1 表示训练开始，0 表示结束；其后是四个数据
        /// </summary>
        public static void GetSCData(int state, int value1, int value2, int value3, int value4)
        {
            File.WriteAllText(Path.Combine(AppData.StartupPath, "result.txt"), string.Join(",", state, value1, value2, value3, value4));
        }
    }
}

namespace DeviceManage
{
    /// <summary>
    /// 加密字符串表不在仓库中。这里只回答占位符，不是原文：
    /// 数字编号回答 "#" + 编号，字符串键回答键本身。
    /// </summary>
    public static class HiddenString
    {
        public static string Get(int id)
        {
            return "#" + id;
        }

        public static string Get(string key)
        {
            return key;
        }
    }
}

namespace al9rU6YY6RWAFAx4MyG
{
    public static class q4SYcPY3aNcTiXA77wf
    {
        public static string adJXDYGN9lC(int id)
        {
            return DeviceManage.HiddenString.Get(id);
        }
    }
}

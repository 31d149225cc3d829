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

        /// <summary>
        /// 编号写在前面的调用：12345.DecryptString()
        /// </summary>
        public static string DecryptString(this int id)
        {
            return Get(id);
        }
    }

    public static class StringPool
    {
        public static string Get(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static class StringDecodeUtils
    {
        public static string GetString(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static class StringsLib
    {
        public static string getLanguageString(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static partial class Strings
    {
        public static string ZutZEnrh0A95zfGkHlc(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static partial class AppData
    {
        public static class ContriConfigTab
        {
            public static string D4kR969r7Qlf(string key)
            {
                return HiddenString.Get(key);
            }
        }
    }
}

namespace StringProtection
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return DeviceManage.HiddenString.Get(id);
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

namespace nR6YiTpsAfehKOcNI0
{
    public static class aMEl45b2a1w9WMhIr5
    {
        public static string xkEHhqYGip9(int id)
        {
            return DeviceManage.HiddenString.Get(id);
        }
    }
}

namespace DeviceManage
{
    /// <summary>
    /// 加密字符串表的字段（KB600 灯光页）：占位符为字段名
    /// </summary>
    public static class ODpyUmPeb
    {
        public const string 线宽25 = "线宽25";
        public const string 个灯光恢复默认值吗 = "个灯光恢复默认值吗";
        public const string 恢复默认值 = "恢复默认值";
    }
}

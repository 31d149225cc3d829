using NetServ.Net.Json;
using DeviceManage;

namespace Utilities
{
    /// <summary>
    /// 固件页用到的服务器访问、版本号格式和本地设置
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 提交到服务器并返回应答的 JSON 对象，失败时为 null
        /// </summary>
        public static JsonObject GetJson(string url, string data)
        {
            return CommonUtil.GetDataFromServer(url, data);
        }

        /// <summary>
        /// 版本号统一写成 "V" 加数字的形式："1.0.3"、"v1.0.3" 都成为 "V1.0.3"
        /// </summary>
        public static string FormatVersion(string version)
        {
            return "V" + version.Trim().TrimStart('V', 'v');
        }

        /// <summary>
        /// 应答里的数字（数字或数字串），不是数字时为 0
        /// </summary>
        public static double ToNumber(object value)
        {
            return CommonUtil.ConvertToDouble(value);
        }

        public static void WriteSetting(string key, string value)
        {
            CommonUtil.SetAppSetting(key, value);
        }

        /// <summary>
        /// 没有这一项时为空串
        /// </summary>
        public static string ReadSetting(string key)
        {
            return CommonUtil.GetAppSetting(key) ?? "";
        }

        /// <summary>
        /// 名称只含文字、数字和下划线
        /// </summary>
        public static bool IsTxt(string text)
        {
            foreach (char c in text)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 文本或应答里的值转成整数，转不了时为 0
        /// </summary>
        public static int StrToInt(object value)
        {
            return CommonUtil.ConvertToInt(value);
        }

        /// <summary>
        /// 提交正文到服务器并返回应答的 JSON 对象，失败时为 null
        /// </summary>
        public static JsonObject LoadJson(string url, string data)
        {
            return CommonUtil.GetDataFromServer(url, data);
        }
    }
}

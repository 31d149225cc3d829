using NetServ.Net.Json;

namespace DeviceManage
{
    // The request helpers the pieces call under other names. Each posts through
    // CommonUtil.GetDataFromServer, which keeps the path and sends it to the serverUrl host; the
    // classes are partial so other pages can add the members they call.

    public static partial class ConnectServer
    {
        public static JsonObject SendPostData(string api, string param)
        {
            return CommonUtil.GetDataFromServer(api, param);
        }
    }

    public static partial class HttpHelper
    {
        public static JsonObject PostJson(string api, string param)
        {
            return CommonUtil.GetDataFromServer(api, param);
        }
    }

    public static partial class CommonHelper
    {
        public static JsonObject GetJsonData(string api, string param)
        {
            return CommonUtil.GetDataFromServer(api, param);
        }

        public static int ToInt(string value)
        {
            return CommonUtil.ConvertToInt(value);
        }
    }

    public static partial class Common
    {
        public static JsonObject HttpPost(string api, string param)
        {
            return CommonUtil.GetDataFromServer(api, param);
        }

        public static bool IsInt(string value)
        {
            int result;
            return int.TryParse(value, out result);
        }

        /// <summary>
        /// 字符串或 JSON 值转成整数，转不了时为 0
        /// </summary>
        public static int ToInt(object value)
        {
            return CommonUtil.ConvertToInt(value);
        }

        public static partial class Utils
        {
            /// <summary>
            /// 以 JSON 正文提交
            /// </summary>
            public static JsonObject MyHttpPost(string api, string json)
            {
                return CommonUtil.GetDataFromServer(api, json);
            }

            public static int ConvertToInt(string value)
            {
                return CommonUtil.ConvertToInt(value);
            }
        }
    }
}

namespace DeviceManage
{
    // The request helpers of the TKM600 game mode page, forwarding to CommonUtil like the ones above.

    public static partial class HttpUtil
    {
        public static JsonObject WebDataPost3Try(string api, string param)
        {
            return CommonUtil.GetDataFromServer(api, param);
        }
    }

    public static partial class CommonFunc
    {
        public static JsonObject GetHttpJsonObj(string api, string param)
        {
            return CommonUtil.GetDataFromServer(api, param);
        }

        public static int ConvertToInt(string value)
        {
            return CommonUtil.ConvertToInt(value);
        }
    }
}

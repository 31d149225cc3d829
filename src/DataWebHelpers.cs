/*
 * Gives the data pages other names for the same request and conversion helpers, spread over three
 * partial static classes that each forward to one shared implementation. Posting goes to
 * CommonUtil.GetDataFromServer, and integer and double conversions go to CommonUtil. Every 64-bit
 * conversion goes to WebService.ConvertLong, so a change there changes every alias.
 * Common.ToDateTime likewise forwards to PubInstance.ToDateTime.
 */
using System;
using System.Globalization;
using NetServ.Net.Json;

namespace DeviceManage
{
    // The request helpers the data pages call under other names. Each posts through
    // CommonUtil.GetDataFromServer, which keeps the path (a bare key such as "get_history" becomes the
    // path) and sends it to the serverUrl host; the conversions take JSON values, cells or text.

    public static partial class Common
    {
        public static JsonObject PostJson(string api, string json)
        {
            return CommonUtil.GetDataFromServer(api, json);
        }

        public static int ToInt32(object value)
        {
            return CommonUtil.ConvertToInt(value);
        }

        public static long ToInt64(object value)
        {
            return WebService.ConvertLong(value);
        }

        public static double ToDouble(object value)
        {
            return CommonUtil.ConvertToDouble(value);
        }

        public static DateTime ToDateTime(string value)
        {
            return PubInstance.ToDateTime(value);
        }
    }

    public static partial class PubInstance
    {
        public static JsonObject rPost(string api, string json)
        {
            return CommonUtil.GetDataFromServer(api, json);
        }

        public static int ToInt32(object value)
        {
            return CommonUtil.ConvertToInt(value);
        }

        public static long ToInt64(object value)
        {
            return WebService.ConvertLong(value);
        }

        public static long ToLong(object value)
        {
            return WebService.ConvertLong(value);
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm:ss" 等日期文本，转不了时为 DateTime.MinValue
        /// </summary>
        public static DateTime ToDateTime(string value)
        {
            DateTime result;
            // Null or empty text also yields DateTime.MinValue. Parsing uses the invariant
            // culture, so the result does not depend on the user's regional settings.
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? result : DateTime.MinValue;
        }
    }

    public static partial class WebService
    {
        public static JsonObject SendMesageToServer(string api, string content)
        {
            return CommonUtil.GetDataFromServer(api, content);
        }

        public static byte[] HexToBytes(string hex)
        {
            return CommonUtil.HexToByte(hex);
        }

        public static int ConvertInt32(object value)
        {
            return CommonUtil.ConvertToInt(value);
        }

        public static long ConvertLong(object value)
        {
            long result;
            // The value's text is parsed with the invariant culture. A sign and surrounding
            // whitespace are accepted, so " -7 " gives -7. Null, "12.5", "1,000" and numbers
            // beyond long's range all give 0, which looks the same as a real zero.
            return value != null && long.TryParse(value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}

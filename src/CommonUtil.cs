/*
 * Static helpers shared by the forms. Settings are read from and written to the executable's
 * configuration file. Server calls go through ServerAddress, so the host comes from the serverUrl
 * setting, and GetDataFromServer and HttpDownloadFile turn any failure into null. The conversion
 * helpers return 0 instead of throwing, and the connect helpers open the mouse or keyboard driver
 * picked by the indices in AppData.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using NetServ.Net.Json;

namespace DeviceManage
{
    /// <summary>
    /// 公共方法：配置、服务器访问、类型转换
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// 从配置文件读取，SetAppSetting 刚保存的值也能读到
        /// </summary>
        public static string GetAppSetting(string key)
        {
            // Opens the configuration file on every call instead of reading the cached
            // ConfigurationManager.AppSettings. A missing key gives null.
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }

        public static void SetAppSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Adds the key when it is absent and overwrites it otherwise, so repeated saves never
            // create duplicate entries.
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            // Refreshing the section lets ConfigurationManager.AppSettings see the new value as
            // well.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 代码里的服务器地址只取路径部分，主机由配置项 serverUrl 决定
        /// </summary>
        public static string ServerAddress(string url)
        {
            // A missing or malformed serverUrl throws here; GetDataFromServer and HttpDownloadFile
            // catch the exception.
            Uri server = new Uri(GetAppSetting("serverUrl"));
            Uri given;
            // An absolute URL keeps only its path and query, and anything else is taken as a path.
            // The leading slash is trimmed so the path resolves relative to serverUrl, so
            // "/api/x?a=1" becomes "api/x?a=1". With a base ending in "/" the path is appended;
            // without it, the base's last segment is replaced.
            string path = Uri.TryCreate(url, UriKind.Absolute, out given) ? given.PathAndQuery : url;
            return new Uri(server, path.TrimStart('/')).ToString();
        }

        /// <summary>
        /// 以表单方式提交到服务器，返回应答的 JSON 对象；失败时返回 null
        /// </summary>
        public static JsonObject GetDataFromServer(string url, string data)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // The body is sent as a form with UTF-8 text, and a null data argument sends
                    // an empty body.
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    string reply = client.UploadString(ServerAddress(url), "POST", data ?? "");
                    // A reply that parses to something other than a JSON object gives null.
                    // Network errors, HTTP error statuses and parse errors are caught below and
                    // also give null.
                    return JsonParser.Parse(reply) as JsonObject;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 上传错误日志，供 ThreadPool 调用
        /// </summary>
        public static void UploadLogAsync(object log)
        {
            // The log text is converted with Convert.ToString and URL-escaped. The reply is
            // discarded, so a failed upload goes unnoticed.
            GetDataFromServer("/api_new/website/api.php/v2_3/record/errorLog", "mac_address=" + AppData.MacAddress + "&content=" + Uri.EscapeDataString(Convert.ToString(log)));
        }

        /// <summary>
        /// 下载文件，成功时返回保存的路径，失败时返回 null
        /// </summary>
        public static string HttpDownloadFile(string url, string path)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(ServerAddress(url), path);
                }
                return path;
            }
            catch (Exception)
            {
                // Removes a partly written file, and equally any file already at that path, so a
                // failed download leaves no file there.
                if (File.Exists(path)) File.Delete(path);
                return null;
            }
        }

        public static string GetFileInfoVersion(string path)
        {
            // Gives an empty string when the file carries no version resource.
            return FileVersionInfo.GetVersionInfo(path).FileVersion ?? "";
        }

        public static string StringToUnicode(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 128) sb.Append(c);
                else sb.AppendFormat("\\u{0:x4}", (int)c);
            }
            return sb.ToString();
        }

        public static string GetTimeStamp()
        {
            // Returns Unix time in whole seconds; the fraction is truncated by the cast to long.
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
        }

        public static int ConvertToInt(object value)
        {
            int result;
            // Parses the value's text with the current culture. Null or unparseable input gives 0,
            // so "12.5" gives 0.
            return value != null && int.TryParse(value.ToString(), out result) ? result : 0;
        }

        public static short ConvertToShort(object value)
        {
            short result;
            // Text outside -32768 to 32767, such as "40000", gives 0.
            return value != null && short.TryParse(value.ToString(), out result) ? result : (short)0;
        }

        public static ushort ConvertToInt16(object value)
        {
            ushort result;
            // Parses an unsigned 16-bit value, so "-1" or "70000" gives 0.
            return value != null && ushort.TryParse(value.ToString(), out result) ? result : (ushort)0;
        }

        public static double ConvertToDouble(object value)
        {
            double result;
            // Parses with the invariant culture, so "1.5" gives 1.5 while "1,5" fails and gives 0.
            return value != null && double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public static bool IsNumeric(string text)
        {
            double result;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// 16 位数按低字节在前排列
        /// </summary>
        public static byte[] shortToBytes(ushort value)
        {
            // The value 0x1234 gives { 0x34, 0x12 }.
            return new byte[] { (byte)value, (byte)(value >> 8) };
        }

        /// <summary>
        /// "FF0000" 或 "FF 00 00" 形式的十六进制串转为字节
        /// </summary>
        public static byte[] HexToByte(string hex)
        {
            hex = hex.Replace(" ", "");
            // Spaces are removed first. An odd length drops the last digit, so "ABC" gives the
            // single byte 0xAB, and a pair that is not hex throws.
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return data;
        }

        public static bool IsValidFileName(string name)
        {
            // Rejects empty or whitespace names, and any name containing a slash, a colon, a
            // wildcard, a quote, an angle bracket or a pipe.
            return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) < 0;
        }

        public static JsonObject Buffer2Json(byte[] buffer)
        {
            try
            {
                // Gives null when the bytes do not parse, or when they parse to something other
                // than a JSON object.
                return JsonParser.Parse(Encoding.UTF8.GetString(buffer)) as JsonObject;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void FillRoundRectangle(Graphics g, Brush brush, Rectangle rect, int radius)
        {
            // The rounded path is disposed as soon as it has been filled.
            using (GraphicsPath path = DrawHelper.RoundRectanglePath(rect, radius))
            {
                g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// 钩子给出的键和标志转成键位：带扩展键标志（1）的回车、Ctrl、Alt 是小键盘回车和右边的 Ctrl、Alt
        /// </summary>
        public static KeyLocationEnum KeysToKeyLocation(System.Windows.Forms.Keys key, int flags)
        {
            // Bit 0 of flags is the extended-key flag that separates the right-hand and keypad
            // keys.
            bool extended = (flags & 1) != 0;
            switch (key)
            {
                case System.Windows.Forms.Keys.Return: return extended ? KeyLocationEnum.NumPadEnter : KeyLocationEnum.Return;
                case System.Windows.Forms.Keys.ControlKey: return extended ? KeyLocationEnum.RControlKey : KeyLocationEnum.LControlKey;
                case System.Windows.Forms.Keys.Menu: return extended ? KeyLocationEnum.RMenu : KeyLocationEnum.LMenu;
                // Shift is always reported as the left key, whatever the flag says.
                case System.Windows.Forms.Keys.ShiftKey: return KeyLocationEnum.LShiftKey;
                case System.Windows.Forms.Keys.Apps: return KeyLocationEnum.App;
            }
            // 其余的键位与 Keys 同名（Keys 的别名如 PageDown/Next 都试一遍）
            foreach (string name in Enum.GetNames(typeof(System.Windows.Forms.Keys)))
            {
                // Each name is parsed back to its value, so aliases sharing a value are all tried.
                // The first name whose value equals key and which also exists in KeyLocationEnum
                // is used; for the page-down value, both Next and PageDown are checked.
                if ((System.Windows.Forms.Keys)Enum.Parse(typeof(System.Windows.Forms.Keys), name) == key && Enum.IsDefined(typeof(KeyLocationEnum), name))
                    return (KeyLocationEnum)Enum.Parse(typeof(KeyLocationEnum), name);
            }
            // Returned when no name matches.
            return KeyLocationEnum.None;
        }

        /// <summary>
        /// 训练开始前定下直播悬浮窗四个数据位的数据类型（上次保存的选择）
        /// </summary>
        public static void SetTrainingSWData()
        {
            AppData.ZhiboData.LoadTypes();
        }

        /// <summary>
        /// 主窗口找到的鼠标的驱动没开着时打开它
        /// </summary>
        public static void ConnectMouse()
        {
            // Acts only when a mouse was found and its driver is closed. The serial number
            // returned through sn is discarded.
            if (AppData.CurMouseIndex >= 0 && !AppData.Td_mouse.IsDeviceOpened())
            {
                string sn = null;
                AppData.Td_mouse.OpenHidCom(ref sn);
            }
        }

        /// <summary>
        /// 主窗口找到的键盘的驱动没开着时打开它：TKM300 走 TD_T300Lib，其它走键盘驱动库
        /// </summary>
        public static void ConnectKeyboard()
        {
            if (AppData.CurKBIndex < 0) return;
            KeyboardConfig cfg = AppData.KBConfigTab[AppData.CurKBIndex];
            // TKM300 opens with the vid and pid from its KBConfigTab entry. Other models are
            // reinitialised through MainForm.InitKBLib when there is no library or its device is
            // not plugged in.
            if (cfg.model == KeyboardModel.TKM300)
            {
                string sn = null;
                if (!AppData.TD_T300Lib.IsDeviceOpened()) AppData.TD_T300Lib.OpenDevice(cfg.vid, cfg.pid, ref sn);
            }
            else if (AppData.TD_KBLib == null || !AppData.TD_KBLib.IsDevicePlug())
            {
                AppData.MAIN_FORM.InitKBLib();
            }
        }
    }
}

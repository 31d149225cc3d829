/*
 * Gathers small helpers for the keyboard pages: the key-light mode list, a settings store for LED
 * page values, the key-change scheme picker, hex and decimal byte conversions, text tables and a
 * rounded-rectangle drawer. Every server request wrapper here, in any namespace, passes through
 * CommonUtil.GetDataFromServer. LedConfigFile is the one shared settings object; TomName reads
 * saved colours through it. The classes in other namespaces forward to DeviceManage helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using NetServ.Net.Json;

namespace DeviceManage
{
    /// <summary>
    /// KB600 键盘的按键灯光模式：KeyLedModeEnum 的 11 种模式，再加自定义（第 12 项，下标 11）
    /// </summary>
    public enum KeyboardLightIndexEnum
    {
        /// <summary>
        /// Members carry implicit values from 0 (全灭) up to 11 (自定义), so an int index casts straight
        /// to a mode.
        /// </summary>
        全灭,
        全亮,
        单点亮,
        呼吸,
        随机点亮,
        贪吃蛇,
        波浪,
        涟漪,
        十字扩散,
        左右扩散,
        左右扩散2,
        自定义
    }

    public static partial class AppData
    {
        public static class PathConfig
        {
            /// <summary>
            /// 热键保存为宏名时加在名字前的前缀
            /// </summary>
            public const string HotKeyToolFrefix = "$";
        }

        /// <summary>
        /// 灯光页的设置（自定义色块的颜色等），按控件名保存
        /// </summary>
        public static readonly LedConfig LedConfigFile = new LedConfig();

        /// <summary>
        /// Values go to the application settings through CommonUtil; GetTagValue turns a missing
        /// tag into an empty string, so callers never receive null.
        /// </summary>
        public class LedConfig
        {
            public void SetTagValue(string tag, string value)
            {
                CommonUtil.SetAppSetting(tag, value);
            }

            public string GetTagValue(string tag)
            {
                return CommonUtil.GetAppSetting(tag) ?? "";
            }
        }
    }

    /// <summary>
    /// 选择改键方案：当前键盘的 KMChangeFilePath\型号\*.config
    /// </summary>
    public class SelectKeyChangeFile : SelectSolution
    {
        public SelectKeyChangeFile()
        {
            // The folder follows CurKBIndex, the keyboard currently selected, and ends in a
            // backslash so file names can be appended directly; the extension is given without a
            // dot.
            FilePath = AppData.KMChangeFilePath + AppData.KBConfigTab[AppData.CurKBIndex].name + "\\";
            ExtensionName = "config";
        }
    }

    public static class Utils
    {
        /// <summary>
        /// 方案名要能作文件名
        /// </summary>
        public static bool IsAccordWithRule(string name)
        {
            return CommonUtil.IsValidFileName(name);
        }

        public static string Bytes2Hex(byte[] data)
        {
            // BitConverter.ToString gives upper-case pairs joined by dashes; e.g. {0x0A, 0xFF}
            // becomes "0A-FF" and then "0AFF".
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// 不是十六进制串时返回 null
        /// </summary>
        public static byte[] Hex2Bytes(string hex)
        {
            // Null becomes an empty string, and spaces are removed anywhere, so "0A FF" parses
            // like "0AFF".
            hex = (hex ?? "").Trim().Replace(" ", "");
            // Example: "0AFF" gives a 2-byte array; "ABC" gives 1 byte, parses "AB" and then
            // returns null at the end because the length is odd.
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                // Any pair that is not two hex digits ends the call with null at once.
                if (!byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out data[i])) return null;
            }
            // An empty or null input gives an empty array, not null.
            return hex.Length % 2 == 0 ? data : null;
        }

        /// <summary>
        /// 低字节在前
        /// </summary>
        public static byte[] GetByteUShort(ushort value)
        {
            return CommonUtil.shortToBytes(value);
        }

        /// <summary>
        /// 服务器上名为 action 的接口，应答为 {rc, data}；失败时为 null
        /// </summary>
        public static JsonObject RequestProxy(string action, string data)
        {
            // The action name gets a leading slash, e.g. "list" is requested as "/list".
            return CommonUtil.GetDataFromServer("/" + action, data);
        }
    }

    public enum AppString
    {
        MsgCap_Prompt,
        MsgCap_Error,
        MsgInfo_OperFailed,
        MsgInfo_OperMacroFailed,
        MsgInfo_FormatMemLimit,
        MsgInfo_MacroStructDestoryed,
        Common_Unknown
    }

    public static class AppRes
    {
        /// <summary>
        /// Every AppString member has an entry, so Get never misses for a defined value; the {0} in
        /// MsgInfo_FormatMemLimit is for string.Format.
        /// </summary>
        private static readonly Dictionary<AppString, string> Texts = new Dictionary<AppString, string>
        {
            { AppString.MsgCap_Prompt, "提示" },
            { AppString.MsgCap_Error, "错误" },
            { AppString.MsgInfo_OperFailed, "操作失败，请重试" },
            { AppString.MsgInfo_OperMacroFailed, "宏设置失败，请重试" },
            { AppString.MsgInfo_FormatMemLimit, "宏 {0} 超出键盘的存储上限" },
            { AppString.MsgInfo_MacroStructDestoryed, "宏文件已损坏：" },
            { AppString.Common_Unknown, "未知" }
        };

        public static string Get(AppString id)
        {
            return Texts[id];
        }
    }

    public static class ExtensionMethod
    {
        public static void DrawRoundRect(Graphics g, Pen pen, Rectangle rect, int radius)
        {
            // The using block disposes the GraphicsPath once it has been drawn.
            using (GraphicsPath path = DrawHelper.RoundRectanglePath(rect, radius))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// 界面文字按当前语言显示；没有语言表，原样返回
        /// </summary>
        public static string Lang(this string text)
        {
            // Returns the text unchanged.
            return text;
        }

        public static bool IsValidFileName(this string name)
        {
            return CommonUtil.IsValidFileName(name);
        }

        /// <summary>
        /// 十六进制串转为字节，不是十六进制串时为 null
        /// </summary>
        public static byte[] ToBytes(this string hex)
        {
            return Utils.Hex2Bytes(hex);
        }

        public static int ToInt(this object value)
        {
            return CommonUtil.ConvertToInt(value);
        }
    }


    /// <summary>
    /// 键帽方案的提示文字和服务器接口。方案列表和删除接口的地址不在代码中，以字段名为占位符
    /// </summary>
    public static class StringData
    {
        public const string MsgCaptionError = "错误";
        public const string MsgCaptionPrompt = "提示";
        public const string MsgContentWriteHardossFail = "写入键盘失败，请重试";
        public const string MsgContentWriteSoftwareFail = "设置键盘灯效失败，请重试";
        public const string MsgContentClearKeyLight = "确定恢复键帽灯光的默认设置吗？";
        public const string OptionTitleSelectSolution = "选择方案";
        /// <summary>
        /// Two format slots: {0} and {1} are filled with string.Format before posting.
        /// </summary>
        public const string NetParaKBName = "openid={0}&kb={1}";
        public const string NetPageSolutionList = "NetPageSolutionList";
        public const string NetPageSolutionDelete = "NetPageSolutionDelete";
    }

    public static class NetField
    {
        public const string state = "state";
        public const string data = "data";
        public const string name = "name";
        public const string datas = "datas";
    }

    public static class NetValue
    {
        public const string success = "success";
        public const string jsonNull = "null";
    }

    public static class MY_PUband
    {
        /// <summary>
        /// 键帽控件的 Tag 是键位（KeyLocationEnum 的值），也就是发给键盘的位置码
        /// </summary>
        public static int GetScanCode(object tag)
        {
            // Same conversion as GetKeyLocationByTag; both turn the tag into an int with
            // CommonUtil.ConvertToInt.
            return CommonUtil.ConvertToInt(tag);
        }

        public static int GetKeyLocationByTag(object tag)
        {
            return CommonUtil.ConvertToInt(tag);
        }

        public static JsonObject PostJson(string url, string data)
        {
            return CommonUtil.GetDataFromServer(url, data);
        }

        /// <summary>
        /// 以 ';' 分隔的十进制数（键帽方案 .txt 的格式）转为字节，格式不对时为 null
        /// </summary>
        public static byte[] StringToBytes(string text)
        {
            // Example: "12; 0;255" gives {12, 0, 255}; empty pieces are dropped, so "1;;2" gives
            // {1, 2}; null or "" gives an empty array.
            List<byte> data = new List<byte>();
            foreach (string part in (text ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                byte b;
                // Any piece outside 0 to 255 or not a number, e.g. "256" or "-1", makes the whole
                // result null.
                if (!byte.TryParse(part.Trim(), out b)) return null;
                data.Add(b);
            }
            return data.ToArray();
        }
    }

    public static class VELVATOUtils
    {
        public static JsonObject HttpPost(string url, string data)
        {
            return CommonUtil.GetDataFromServer(url, data);
        }

        /// <summary>
        /// 名字在文件名允许的范围内（可以作文件名）时为 true
        /// </summary>
        public static bool IsInValidFileName(string name)
        {
            return CommonUtil.IsValidFileName(name);
        }
    }

    /// <summary>
    /// 灯光页自定义色块：用户选的颜色按控件名存在 LedConfigFile 中，加载时取回
    /// </summary>
    public static class TomName
    {
        /// <summary>
        /// 控件保存过的颜色（ARGB 整数的文字），没有时为空串
        /// </summary>
        public static string ConvertTomName(string controlName)
        {
            // Reads through LedConfigFile, so a control with no saved colour yields an empty
            // string.
            return AppData.LedConfigFile.GetTagValue(controlName);
        }

        public static int ConvertTomColor(string value)
        {
            // Turns the saved text back into an int with CommonUtil.ConvertToInt.
            return CommonUtil.ConvertToInt(value);
        }

        /// <summary>
        /// 灯光页每次刷新时在线程池中调用；代码中看不出它要做什么，不做任何事
        /// </summary>
        public static void LoadSDKMirrorToFiles(object model)
        {
        }
    }
}

namespace MCommon
{
    public static class HttpHelper
    {
        public static JsonObject Post(string url, string data)
        {
            // Forwards to the same server helper that the DeviceManage wrappers use.
            return DeviceManage.CommonUtil.GetDataFromServer(url, data);
        }
    }
}

namespace DeviceManage.UhrjH80H2Y
{
    public static class dsaplt
    {
        /// <summary>
        /// 改键页显示时在线程池中以 "config/general.json" 调用；代码中看不出它要做什么，不做任何事
        /// </summary>
        public static void DSC10010(object path)
        {
        }
    }
}

// 键盘协议的工具（KeyChangeSettingKB 引用此命名空间）
namespace DeviceDG.DeviceProtocol
{
    public static class CommTDLib
    {
        /// <summary>
        /// 低字节在前
        /// </summary>
        public static byte[] UIntToBytes(uint value)
        {
            // BitConverter.GetBytes returns 4 bytes in machine order, low byte first on
            // little-endian machines; e.g. 0x12345678 gives 78 56 34 12.
            return BitConverter.GetBytes(value);
        }
    }
}

// 多语言文字（LEDSettingKB600.4 引用此命名空间）
namespace KeyQing
{
    /// <summary>
    /// 多语言文字表不在仓库中：按键名回答占位符（HiddenString）
    /// </summary>
    public static class MultiLanguage
    {
        public static string GetNameByAttr(string key)
        {
            // Looks the key up with HiddenString.Get.
            return DeviceManage.HiddenString.Get(key);
        }
    }
}

// 配置文字（LEDSettingKB600.3 引用此命名空间）
namespace DMCmd
{
    public static class ConfigNodeLib
    {
        public static string GetConfigTranslateString(int id)
        {
            // Looks the numeric id up with HiddenString.Get.
            return DeviceManage.HiddenString.Get(id);
        }
    }
}

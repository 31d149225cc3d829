/*
 * Reads one value from an INI file in a single pass over its lines. It tracks whether the current
 * line lies inside the requested section and returns the first matching key found there.
 */
using System;
using System.IO;
using System.Text;

namespace DeviceManage
{
    /// <summary>
    /// INI 文件读取（[节] 下的 键=值 行）
    /// </summary>
    public static class OperateIniFile
    {
        /// <summary>
        /// 读取节 section 中键 key 的值；文件、节或键不存在时返回 noText。节名、键名不分大小写，值去掉首尾空白
        /// </summary>
        public static string ReadIniData(string section, string key, string noText, string iniFilePath)
        {
            if (!File.Exists(iniFilePath))
                return noText;
            bool inSection = false;
            // Lines are decoded with Encoding.Default, the system's ANSI code page.
            foreach (string raw in File.ReadAllLines(iniFilePath, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Any later header with another name clears inSection, and a repeated header
                    // of the same name is searched again.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                // eq > 0 skips lines without '=' and lines with an empty key. The first match
                // wins; for example, "Speed = 5" gives "5".
                if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return noText;
        }
    }
}

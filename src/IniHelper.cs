using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DeviceManage
{
    /// <summary>
    /// 程序目录下 config.ini 的读写：[节] 下的 键=值，读取用 OperateIniFile
    /// </summary>
    public static class IniHelper
    {
        /// <summary>
        /// One lock serializes Read and Write inside this process only.
        /// </summary>
        private static readonly object Locker = new object();

        public static string FilePath
        {
            get { return Path.Combine(AppData.StartupPath, "config.ini"); }
        }

        /// <summary>
        /// 读取一个值，没有这一项时返回 null
        /// </summary>
        public static string Read(string section, string key)
        {
            lock (Locker)
            {
                return OperateIniFile.ReadIniData(section, key, null, FilePath);
            }
        }

        /// <summary>
        /// 写入一个值：改掉节中已有的这一项，没有时加在节末（没有这一节时加在文件末）
        /// </summary>
        public static void Write(string section, string key, string value)
        {
            lock (Locker)
            {
                List<string> lines = File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath, Encoding.Default)) : new List<string>();
                int head = lines.FindIndex(l => IsSection(l, section));
                if (head < 0)
                {
                    lines.Add("[" + section + "]");
                    head = lines.Count - 1;
                }
                int end = head + 1;
                while (end < lines.Count && !lines[end].Trim().StartsWith("[")) end++;
                // Keys match trimmed and case-insensitively, and only the first match is replaced;
                // for an empty section the count is 0.
                int index = lines.FindIndex(head + 1, end - head - 1, l => l.Contains("=") && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase));
                if (index >= 0)
                {
                    lines[index] = key + "=" + value;
                }
                else
                {
                    // Inserting at end places a new key just before the next section header.
                    lines.Insert(end, key + "=" + value);
                }
                // Every Write rewrites the whole file.
                File.WriteAllLines(FilePath, lines.ToArray(), Encoding.Default);
            }
        }

        private static bool IsSection(string line, string section)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]") && string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// 表格单元格等对象到数值的转换，不能转换时为 0
    /// </summary>
    public static class Act
    {
        public static int IntTryParse(object value)
        {
            int result;
            // Null becomes an empty string and parses to 0; out-of-range text such as "3000000000"
            // also gives 0.
            return int.TryParse(System.Convert.ToString(value), out result) ? result : 0;
        }

        public static double DoubleTryParse(object value)
        {
            double result;
            return double.TryParse(System.Convert.ToString(value), out result) ? result : 0;
        }
    }
}

namespace Et_Common
{
    /// <summary>
    /// 公共方法；值保存在 config.ini 的 LocationPosition 节，悬浮窗从那里读它的位置
    /// </summary>
    public static class PubFun
    {
        public static int ParseInt(string text)
        {
            return DeviceManage.Act.IntTryParse(text);
        }

        public static void SetValue(string key, string value)
        {
            // Every key goes to the fixed LocationPosition section.
            DeviceManage.IniHelper.Write("LocationPosition", key, value);
        }
    }
}

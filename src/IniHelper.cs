using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DeviceManage
{
    /// <summary>
    /// 程序目录下 config.ini 的读写：[节] 下的 键=值
    /// </summary>
    public static class IniHelper
    {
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
                List<string> lines = Load();
                int index = Find(lines, section, key);
                return index < 0 ? null : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
        }

        public static void Write(string section, string key, string value)
        {
            lock (Locker)
            {
                List<string> lines = Load();
                int index = Find(lines, section, key);
                if (index >= 0)
                {
                    lines[index] = key + "=" + value;
                }
                else
                {
                    int head = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                    if (head < 0)
                    {
                        lines.Add("[" + section + "]");
                        head = lines.Count - 1;
                    }
                    int end = head + 1;
                    while (end < lines.Count && !lines[end].TrimStart().StartsWith("[")) end++;
                    lines.Insert(end, key + "=" + value);
                }
                File.WriteAllLines(FilePath, lines.ToArray(), Encoding.UTF8);
            }
        }

        private static List<string> Load()
        {
            return File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 节 section 中键 key 所在的行号，没有时为 -1
        /// </summary>
        private static int Find(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = line == "[" + section + "]";
                }
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                {
                    return i;
                }
            }
            return -1;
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
            DeviceManage.IniHelper.Write("LocationPosition", key, value);
        }
    }
}

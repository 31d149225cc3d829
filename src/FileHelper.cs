using System.IO;
using System.Text;

namespace DeviceManage
{
    /// <summary>
    /// 文件和目录操作
    /// </summary>
    public static class FileHelper
    {
        public static bool IsExistDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static bool IsExistFile(string path)
        {
            return File.Exists(path);
        }

        public static void CreateFile(string path)
        {
            if (!File.Exists(path)) File.Create(path).Dispose();
        }

        public static void DeleteFile(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }

        public static double GetFileSizeByKB(string path)
        {
            return File.Exists(path) ? new FileInfo(path).Length / 1024.0 : 0;
        }

        public static void AppendText(string path, string content)
        {
            File.AppendAllText(path, content, Encoding.Default);
        }

        public static void WriteText(string path, string content)
        {
            File.WriteAllText(path, content, Encoding.Default);
        }

        public static string FileToString(string path)
        {
            return FileToString(path, Encoding.Default);
        }

        public static string FileToString(string path, Encoding encoding)
        {
            return File.Exists(path) ? File.ReadAllText(path, encoding) : "";
        }

        public static string[] FileToStringArray(string path)
        {
            return File.ReadAllLines(path, Encoding.Default);
        }

        /// <summary>
        /// 目录下符合 pattern 的文件全路径，recursion 为 true 时包括子目录；目录不存在时为 null
        /// </summary>
        public static string[] GetFileNames(string directoryPath, string searchPattern, bool recursion)
        {
            if (!Directory.Exists(directoryPath)) return null;
            return Directory.GetFiles(directoryPath, searchPattern, recursion ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }

        public static string GetFileNameNoExtension(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }
    }
}

/*
 * Appends text to a file while placing the bytes of writers in this process at separate offsets,
 * even when each writer uses its own stream. Write opens a shared stream and claims a byte range
 * at or past the current end with FileStream.Lock. It records that range in a static dictionary
 * that every instance shares, then seeks, writes and removes the record. The public Write and
 * WriteLine overloads only choose the line ending and the open mode. Create makes an empty file
 * when none exists.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace DeviceManage
{
    /// <summary>
    /// 异步写入到同一文件不冲突
    /// </summary>
    public class AsynFileHelp
    {
        /// <summary>
        /// 文件物理路径
        /// </summary>
        private string fileName;

        #region constructorusing
        /// <summary>
        /// 文件路径及名称
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="filename">文件路径</param>
        public AsynFileHelp(string filename)
        {
            fileName = filename;
        }
        #endregion

        public void Create(string fileName)
        {
            // Works on its own parameter and ignores the fileName field.
            if (!System.IO.File.Exists(fileName))
            {
                using (System.IO.FileStream fs = System.IO.File.Create(fileName))
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="content">要写入的内容</param>
        /// <param name="newLine">新行起始符</param>
        /// <param name="mode">文件操作模式</param>
        private void Write(string content, string newLine, FileMode mode)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new Exception("filename can not be null！");

            // FileShare.ReadWrite lets other streams open the same file at the same time, so the
            // range lock below decides where each write goes.
            using (FileStream fs = new FileStream(fileName, mode, FileAccess.ReadWrite, FileShare.ReadWrite, 8, FileOptions.Asynchronous))
            {
                // The optional newline is appended before encoding with the system default
                // encoding, so the length claimed covers both.
                byte[] data = System.Text.Encoding.Default.GetBytes(content + newLine);
                bool exexute = true;
                long start = data.Length;
                long pos = 0;
                while (exexute)
                {
                    try
                    {
                        // For a 100-byte file and 12 bytes of data, the first pass moves pos from
                        // 0 to 100, and the second locks bytes 100 to 111 and records {100: 12}.
                        if (pos >= fs.Length)
                        {
                            fs.Lock(pos, start);
                            // lockDic is static, so separate instances see each other's claimed
                            // ranges.
                            lock (lockDic)
                            {
                                lockDic[pos] = start;
                            }

                            exexute = false;
                        }
                        else
                        {
                            pos = fs.Length;
                        }
                    }
                    catch
                    {
                        // When the lock fails, pos skips past each chain of recorded ranges, for
                        // example 100 plus 12 gives 112. If pos is not recorded, the next pass
                        // tries the same pos again.
                        lock (lockDic)
                        {
                            while (lockDic.ContainsKey(pos))
                            {
                                pos += lockDic[pos];
                            }
                        }
                    }
                }
                fs.Seek(pos, SeekOrigin.Begin);
                fs.Write(data, 0, data.Length);
                lock (lockDic)
                {
                    // Removes only the dictionary record. The byte-range lock is released when the
                    // stream closes.
                    lockDic.Remove(pos);
                }
                fs.Close();
            }
        }
        /// <summary>
        /// 已锁定的位置及长度
        /// </summary>
        private static Dictionary<long, long> lockDic = new Dictionary<long, long>();
        /// <summary>
        /// 追加新行的重载方法
        /// </summary>
        public void WriteLine(string content, FileMode mode)
        {
            Write(content, Environment.NewLine, mode);
        }
        /// <summary>
        /// 追加新行的重载方法
        /// </summary>
        public void WriteLine(string content)
        {
            Write(content, Environment.NewLine, FileMode.OpenOrCreate);
        }
        /// <summary>
        /// 追加的重载方法
        /// </summary>
        public void Write(string content)
        {
            Write(content, "", FileMode.OpenOrCreate);
        }
    }
}

/*
 * Appends one timestamped message to a log file in the current working directory. It creates the
 * file if it is missing, and renames it aside once it passes 10 MiB.
 */
using System;
using System.IO;

namespace FileLogging
{
	internal class FileLogger
	{
		public static void WriteEntry(string message)
		{
			string text = Directory.GetCurrentDirectory() + nR6YiTpsAfehKOcNI0.aMEl45b2a1w9WMhIr5.xkEHhqYGip9(4516);

			FileInfo fileInfo = new FileInfo(text);
			if (!fileInfo.Exists)
			{
				File.Create(text).Close();
				fileInfo = new FileInfo(text);
			}
			// 10485760 is 10 × 1024 × 1024. After the move, fileInfo still points at the original
			// path, so OpenWrite below starts a new file there.
			if (fileInfo.Length > 10485760L)
			{
				File.Move(Directory.GetCurrentDirectory() + nR6YiTpsAfehKOcNI0.aMEl45b2a1w9WMhIr5.xkEHhqYGip9(4516), Directory.GetCurrentDirectory() + DateTime.Now.ToString("HH-mm-ss.fffffff") + nR6YiTpsAfehKOcNI0.aMEl45b2a1w9WMhIr5.xkEHhqYGip9(4516));
			}
			using (FileStream fileStream = fileInfo.OpenWrite())
			{
				StreamWriter streamWriter = new StreamWriter(fileStream);
				// OpenWrite neither truncates nor appends; it starts at position 0. Seeking to the
				// end makes each call add after earlier entries instead of overwriting them.
				streamWriter.BaseStream.Seek(0L, SeekOrigin.End);
				streamWriter.Write(nR6YiTpsAfehKOcNI0.aMEl45b2a1w9WMhIr5.xkEHhqYGip9(4544));
				// A format string filled with the long time, then the long date.
				streamWriter.Write(nR6YiTpsAfehKOcNI0.aMEl45b2a1w9WMhIr5.xkEHhqYGip9(4576), DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
				streamWriter.Write(message + nR6YiTpsAfehKOcNI0.aMEl45b2a1w9WMhIr5.xkEHhqYGip9(4600));
				streamWriter.Write(nR6YiTpsAfehKOcNI0.aMEl45b2a1w9WMhIr5.xkEHhqYGip9(4608));
				streamWriter.Flush();
				streamWriter.Close();
			}
		}
	}
}

using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace DrasaRia.CommonTool
{
    /// <summary>
    /// Zip 压缩与解压
    /// </summary>
    public class CommonZip
    {
        /// <summary>
        /// 压缩文件: the files that exist go into the zip by their bare file name; paths that do not
        /// exist are skipped. Files still held open by a writer (the logs) are read shared.
        /// </summary>
        public static void CreateZipFile(string[] files, string zipFile)
        {
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipFile)))
            {
                zipStream.SetLevel(6);
                byte[] buffer = new byte[4096];
                foreach (string file in files)
                {
                    if (string.IsNullOrEmpty(file) || !File.Exists(file))
                    {
                        continue;
                    }
                    ZipEntry entry = new ZipEntry(Path.GetFileName(file)) { DateTime = File.GetLastWriteTime(file) };
                    zipStream.PutNextEntry(entry);
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        int read;
                        while ((read = fs.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            zipStream.Write(buffer, 0, read);
                        }
                    }
                    zipStream.CloseEntry();
                }
            }
        }

        /// <summary>
        /// 解压文件 into targetDir; password may be null. Returns false when the zip is missing or
        /// can not be read.
        /// </summary>
        public static bool UnZip(string zipFile, string targetDir, string password)
        {
            try
            {
                if (!File.Exists(zipFile))
                {
                    return false;
                }
                FastZip fastZip = new FastZip { Password = password };
                fastZip.ExtractZip(zipFile, targetDir, null);
                return true;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError($"解压文件{zipFile}失败：{ex.Message}");
                return false;
            }
        }
    }
}

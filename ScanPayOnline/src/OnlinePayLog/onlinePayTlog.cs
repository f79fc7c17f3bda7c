/*
 * Appends timestamped lines to daily log files in a Log folder beside the executable, with one
 * sub-folder per month. SaveLogOnlinePay picks the target file under a shared lock and hands the
 * text to a new thread. WriteLog runs on that thread and takes the same lock before appending, so
 * only one write touches the files at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace ScanPayOnline.OnlinePayLog
{
    public class onlinePayTlog
    {
        private static readonly object lockBusiness = new object();//日志写入锁

        /// <summary>
        /// 记录日志（保存位置为应用程序所在文件夹）每月一个文件夹
        /// </summary>
        /// <param name="strContent"></param>
        public static void SaveLogOnlinePay(string strContent)
        {

            lock (lockBusiness)
            {
                string pathFilePath = System.Windows.Forms.Application.StartupPath;//应用程序所在文件夹 
                // Removing the dash from "yyyy-MM" gives a six-digit year-month folder name, so
                // all files from one month share a folder.
                string pathFilePath2 = Path.Combine(pathFilePath, "Log", DateTime.Today.ToString("yyyy-MM").Replace("-", ""));//拼接路径
                if (!Directory.Exists(pathFilePath2))
                {
                    Directory.CreateDirectory(pathFilePath2);//创建文件夹
                }
                string valueFilePath = Path.Combine(pathFilePath2, "OnLinePay_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Hours 14 to 23 go to a second file with "01" after the date: an entry at 13:59
                // lands in the plain daily file, and one at 14:00 lands in the ...01.log file.
                if (DateTime.Now.Hour > 13)
                {
                    valueFilePath = Path.Combine(pathFilePath2, "OnLinePay_" + DateTime.Now.ToString("yyyyMMdd") +"01"+ ".log");
                }

                MsgArgs msgArgs = new MsgArgs
                {

                    StrContent = $@"{strContent}",

                    StrFilePath = valueFilePath

                };
                // The write runs on its own thread so the caller never waits on file I/O; that
                // thread blocks on lockBusiness until this method leaves its lock.
                Thread thread = new Thread(WriteLog);

                //启动线程
                thread.Start(msgArgs);
            }
        }
        private static void WriteLog(object obj)
        {
            // Any error while opening or writing the file is caught, and that entry is dropped
            // without notice.
            try
            {
                MsgArgs msgArgs = (MsgArgs)obj;
                if (msgArgs != null)
                {
                    lock (lockBusiness)
                    {
                        using (FileStream fileStream = new FileStream(msgArgs.StrFilePath, FileMode.Append))
                        {
                            using (StreamWriter streamWriter = new StreamWriter(fileStream))
                            {
                                string timeStr = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                                streamWriter.WriteLine(string.Format("{0} {1}", timeStr, msgArgs.StrContent));
                                streamWriter.Close();

                            }
                            fileStream?.Close();
                        }
                    }

                }
            }
            catch
            {

            }


        }

    }
    class MsgArgs
    {
        public string StrContent { get; set; }
        public string StrFilePath { get; set; }

    }
}

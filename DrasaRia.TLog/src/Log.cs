/*
 * Appends text lines, each with a leading timestamp, to per-category log files in a yyyyMM month
 * folder under Log in the executable's directory. Some categories write on the calling thread
 * inside their own lock. Others only build the path, pack path and text into a MsgArgs and start a
 * new thread running WriteLog, which serialises all such writes on lockWrite. Several categories
 * split a day into extra files with 01 or 02 suffixes chosen by the hour. A few methods write
 * elsewhere: raw bytes per call, TakeImport and BarCode. compress gzips yesterday's OnLinePay
 * files once they pass 10 MB.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
using System.Collections.Generic;

namespace DrasaRia.TLog
{
    /// <summary>
    /// 日志操作类
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 操作日志记录
        /// </summary>
        public static void SaveLogByOperData(string strContent)
        {
            // Only this method takes lockOper, so the lock orders operator-log calls between
            // threads of this process. If another process holds the file, the FileStream open
            // throws to the caller.
            lock (lockOper)
            {
                // The month folder is the current month formatted yyyy-MM with the dash removed,
                // giving yyyyMM. Every category under Log shares one such folder per month.
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                // CreateDirectory also creates the Log folder itself when it is missing; the
                // Exists check only skips the call when the month folder is already there.
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                // FileMode.Append creates the file on the first call of the day and otherwise
                // writes at its end. The yyyyMMdd date in the name gives one OperData_ file per
                // day.
                using (FileStream fs = new FileStream(Path.Combine(fileParentPath,

                "OperData_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // The stamp is taken on the calling thread under the lock, so within this
                        // file the timestamps rise in the order the lines appear.
                        var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        sw.WriteLine(string.Format("{0} {1}", tempDate, strContent));
                        // Closing the writer flushes it and closes fs too. The later fs.Close and
                        // the using disposals then act on an already closed stream and do nothing
                        // more.
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 业务日志记录
        /// </summary>
        public static void SaveLogByBusiness(string strContent)
        {
            // lockBusiness is also taken by SaveLogOnlinePay, SaveLogCustFace and SaveTake, so all
            // these callers wait on each other here.
            lock (lockBusiness)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,

                "Data_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Hour runs 0 to 23, so from 14:00 on the day's lines go to a second file with 01
                // before .log. A call at 13:59 uses the base file; one at 14:00 uses the 01 file.
                if (DateTime.Now.Hour > 13)
                {
                    fpath = Path.Combine(fileParentPath,

                   "Data_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                }
                // MsgArgs carries the finished path and the raw text to WriteLog, which adds the
                // timestamp when it writes, not when this method is called.
                MsgArgs objData = new MsgArgs();
                objData.StrContent = strContent;
                objData.StrFilePath = fpath;
                // Each call starts a new foreground thread, and such threads keep the process
                // alive until their write ends. The method returns before the line is on disk.
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                // The lock covers only building the path and starting the thread. The append
                // itself runs later in WriteLog under lockWrite, so writes to the same file are
                // serialised there rather than by lockBusiness.
                thd.Start(objData);
            }
        }

        /// <summary>
        /// 错误日志记录
        /// </summary>
        public static void SaveLogByError(string strContent)
        {
            // Error lines are written synchronously, so exceptions such as an IOException for a
            // file held by another process reach the caller. SaveExceptionByTime also ends up
            // here.
            lock (lockError)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,

                "Error_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Same 14:00 split as the business log, giving Error_ plus the date and, in the
                // afternoon, 01.
                if (DateTime.Now.Hour > 13)
                {
                    fpath = Path.Combine(fileParentPath,

                   "Error_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                }
                // Unlike SaveLogByBusiness, the error line is on disk when this method returns,
                // because the write runs inside lockError on the caller's thread.
                using (FileStream fs = new FileStream(fpath, FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        sw.WriteLine(string.Format("{0} {1}", tempDate, strContent));
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 异常日志记录: the title and the whole exception, into the error log
        /// </summary>
        public static void SaveExceptionByTime(string strTitle, Exception ex)
        {
            // Formatting the exception calls its ToString, so type, message, stack trace and inner
            // exceptions all go into one Error entry. A null ex formats as empty, leaving the
            // title and a trailing space.
            SaveLogByError(string.Format("{0} {1}", strTitle, ex));
        }

        /// <summary>
        /// Ai日志记录
        /// </summary>
        public static void SaveLogByAi(string strContent)
        {
            // This shares lockError with SaveLogByError, so AI and error callers wait on each
            // other. Here the lock covers only path building and thread start; the write runs
            // later in WriteLog.
            lock (lockError)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,

                "Ai_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Same 14:00 split: Ai_ plus the date, with 01 appended in the afternoon.
                if (DateTime.Now.Hour > 13)
                {
                    fpath = Path.Combine(fileParentPath,

                    "Ai_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                }
                MsgArgs objData = new MsgArgs();
                objData.StrContent = strContent;
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }
        }

        /// <summary>
        /// 支付系统API日志记录
        /// </summary>
        public static void SaveLogByPayAPI(string strContent)
        {
            // lockPay is taken only here.
            lock (lockPay)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",

                  DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,
                "Pay_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                if (DateTime.Now.Hour > 13)
                {
                    fpath = Path.Combine(fileParentPath,

                    "Pay_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                }
                // The call-time stamp is put into the content, and WriteLog adds its own
                // write-time stamp before it. Each Pay line therefore starts with two timestamps,
                // and the gap between them is the time spent waiting for the thread and lockWrite.
                var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                MsgArgs objData = new MsgArgs();
                objData.StrContent =string.Format( "{0} {1}", tempDate, strContent);
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);

            }
        }

        /// <summary>
        /// 顾客屏日志
        /// </summary>
        public static void SaveLogBySecondScreen(string strContent)
        {
            // Screen lines are written synchronously under lockScreen, one Screen_ file per day
            // with no hour split.
            lock (lockScreen)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                using (FileStream fs = new FileStream(Path.Combine(fileParentPath,
                    "Screen_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        sw.WriteLine(string.Format("{0} {1}", tempDate, strContent));
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 电子秤日志记录
        /// </summary>
        public static void SaveLogByElec(string strContent)
        {
            // lockElec is taken by SaveLogByElec, SaveLogByFirstAiPrintData, SaveLogByLocalStore
            // and SaveLogByStrOSD, so these four categories wait on each other while their paths
            // are built.
            lock (lockElec)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                // No hour split: all of a day's scale lines go to one Elec_ file, written later by
                // WriteLog.
                string fpath = Path.Combine(fileParentPath,
                "Elec_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                MsgArgs objData = new MsgArgs();
                objData.StrContent = strContent;
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }
        }

        /// <summary>
        /// 电子秤金康协议专用日志记录
        /// </summary>
        public static void SaveLogByElecJK(byte[] bytes)
        {
            // lockElecJK is taken only here.
            lock (lockElecJK)
            {
                // This folder is per day (yyyyMMdd) under Log\ElecJk rather than per month. The
                // backslash in the literal serves as the path separator on Windows.
                String folder = Path.Combine(Application.StartupPath, @"Log\ElecJk",
                    DateTime.Today.ToString("yyyy-MM-dd").Replace("-", ""));
                
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // The name carries the time down to milliseconds, so nearly every call gets its
                // own file. Two calls in the same millisecond append to one file, one block after
                // the other.
                using (FileStream fs = new FileStream(
                    Path.Combine(folder, "ElecJK_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".log"),
                    FileMode.Append))
                {
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        // Bytes are written raw, with no timestamp or separator, so the file holds
                        // exactly the array's contents. A null array makes BinaryWriter.Write
                        // throw after the file has been created.
                        bw.Write(bytes);
                        bw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// API日志记录
        /// </summary>
        public static void SaveLogByAPI(string strContent)
        {
            // lockAPI is taken only here.
            lock (lockAPI)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,
                    "API_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // The API day is split three ways by hour: 0 to 13 uses the base file, 14 to 18
                // the 01 file, and 19 to 23 the 02 file. A call at 18:59 goes to 01 and one at
                // 19:00 to 02.
                if ((DateTime.Now.Hour > 13) && (DateTime.Now.Hour < 19))
                {
                    fpath = Path.Combine(fileParentPath,
                      "API_" + DateTime.Now.ToString("yyyyMMdd") + "01"

                    + ".log");
                }
                else if (DateTime.Now.Hour >= 19)
                {
                    fpath = Path.Combine(fileParentPath,
                      "API_" + DateTime.Now.ToString("yyyyMMdd") + "02"

                    + ".log");
                }
                MsgArgs objData = new MsgArgs();
                // strContent is a string, so this calls the single-argument Format overload, which
                // turns null into an empty string. WriteLog then writes a line holding only the
                // timestamp.
                objData.StrContent =string.Format("{0}", strContent);
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }

        }
        /// <summary>
        /// Socket日志记录
        /// </summary>
        public static void SaveLogBySocket(string strContent)
        {
            // lockSocket is shared with HardwareSaveLogBySocket, so software and hardware socket
            // logging wait on each other while paths are built, even though they target different
            // files.
            lock (lockSocket)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,
                    "Socket_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Same three-way hour split as SaveLogByAPI: base file, then 01 from 14:00, then
                // 02 from 19:00.
                if ((DateTime.Now.Hour > 13) && (DateTime.Now.Hour < 19))
                {
                    fpath = Path.Combine(fileParentPath,
                      "Socket_" + DateTime.Now.ToString("yyyyMMdd") + "01"

                    + ".log");
                }
                else if (DateTime.Now.Hour >= 19)
                {
                    fpath = Path.Combine(fileParentPath,
                      "Socket_" + DateTime.Now.ToString("yyyyMMdd") + "02"

                    + ".log");
                }
                MsgArgs objData = new MsgArgs();
                objData.StrContent =string.Format("{0}", strContent);
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData); 
            }

        }
        /// <summary>
        /// 硬件socket日志记录
        /// </summary>
        public static void HardwareSaveLogBySocket(string strContent)
        {
            // This takes the same lockSocket as SaveLogBySocket.
            lock (lockSocket)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                // Same three-way hour split as SaveLogByAPI, using the HardwareSocket_ prefix.
                string fpath = Path.Combine(fileParentPath,
                    "HardwareSocket_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                if ((DateTime.Now.Hour > 13) && (DateTime.Now.Hour < 19))
                {
                    fpath = Path.Combine(fileParentPath,
                      "HardwareSocket_" + DateTime.Now.ToString("yyyyMMdd") + "01"

                    + ".log");
                }
                else if (DateTime.Now.Hour >= 19)
                {
                    fpath = Path.Combine(fileParentPath,
                    "HardwareSocket_" + DateTime.Now.ToString("yyyyMMdd") + "02"

                    + ".log");
                }
                MsgArgs objData = new MsgArgs();
                objData.StrContent = string.Format("{0}", strContent);
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }

        }
        /// <summary>
        /// 传参日志记录
        /// </summary>
        public static void SaveLogByTransferData(string strContent)
        {
            // Transfer lines are written synchronously under lockTransferData, one file per day.
            lock (lockTransferData)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                using (FileStream fs = new FileStream(Path.Combine(fileParentPath,
                    "TransferData_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        sw.WriteLine(string.Format("{0} {1}", tempDate, strContent));
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 支付日志记录
        /// </summary>
        public static void SaveLogOnlinePay(string strContent)
        {
            // This shares lockBusiness with the business, face and Take methods.
            lock (lockBusiness)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
                    DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                // These two names, the base file and the 01 file, are the pair compress rebuilds
                // for the previous day. A change to the prefix or the hour split here needs the
                // same change there, or the files stop being compressed.
                string fpath = Path.Combine(fileParentPath,
                    "OnLinePay_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                if (DateTime.Now.Hour > 13)
                {
                    fpath = Path.Combine(fileParentPath,
                       "OnLinePay_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                }
                MsgArgs objData = new MsgArgs();
                objData.StrContent =string.Format("{0}", strContent);
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }
        }

        /// <summary>
        /// 刷脸日志记录
        /// </summary>
        public static void SaveLogCustFace(string strContent)
        {
            // This shares lockBusiness, uses the CustFace_ prefix and the same 14:00 split, and
            // writes through WriteLog.
            lock (lockBusiness)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
                    DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,
                    "CustFace_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                if (DateTime.Now.Hour > 13)
                {
                    fpath = Path.Combine(fileParentPath,
                       "CustFace_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                }
                MsgArgs objData = new MsgArgs();
                objData.StrContent =string.Format("{0}", strContent);
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }
        }

        /// <summary>
        /// Take导入数据记录
        /// </summary>
        public static void SaveTake(string strContent1, string strContent2, string FileName)
        {
            // SaveTake writes under TakeImport, not under the Log month folder. It holds
            // lockBusiness for the whole synchronous write, so a slow disk here also delays the
            // business, online-pay and face loggers.
            lock (lockBusiness)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"TakeImport");
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                
                // FileName goes into the path as given, and the lines carry no timestamp. Repeated
                // calls with the same FileName keep appending to one Take_ .txt file.
                using (FileStream fs = new FileStream(Path.Combine(fileParentPath,
                    "Take_" + FileName + ".txt"),
                    FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // The two values are joined by a comma with no quoting, so a comma inside
                        // either value shows up as an extra field to anything that splits on
                        // commas.
                        sw.WriteLine(string.Format("{0},{1}", strContent1, strContent2));
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 打印日志记录
        /// </summary>
        public static void SaveLogByPrintData(string strContent)
        {
            // Print lines are written synchronously under lockPrint.
            lock (lockPrint)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                using (FileStream fs = new FileStream(Path.Combine(fileParentPath,
                    "Print_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        sw.WriteLine(string.Format("{0} {1}", tempDate, strContent));
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 小票打印日志记录
        /// </summary>
        public static void SaveLogByFirstAiPrintData(string strContent)
        {
            // Receipt-print logging takes lockElec, the lock shared with the scale, local-store
            // and OSD loggers, not lockPrint.
            lock (lockElec)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                // One FirstAiPrint_ file per day with no hour split, written through WriteLog.
                string fpath = Path.Combine(fileParentPath,
                "FirstAiPrint_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                MsgArgs objData = new MsgArgs();
                objData.StrContent = strContent;
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }
        }

        /// <summary>
        /// 本地存储日志记录
        /// </summary>
        public static void SaveLogByLocalStore(string strContent)
        {
            // This also takes lockElec, and its LocalStore_ lines go through WriteLog, one file
            // per day.
            lock (lockElec)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,
                "LocalStore_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                MsgArgs objData = new MsgArgs();
                objData.StrContent = strContent;
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }
        }

        /// <summary>
        /// 保存传过来的OSD语音
        /// </summary>
        /// <param name="strContent"></param>
        public static void SaveLogByStrOSD(string strContent)
        {
            // This also takes lockElec, and its StrOSD_ lines go through WriteLog, one file per
            // day.
            lock (lockElec)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                string fpath = Path.Combine(fileParentPath,
                "StrOSD_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                MsgArgs objData = new MsgArgs();
                objData.StrContent = strContent;
                objData.StrFilePath = fpath;
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WriteLog));
                thd.Start(objData);
            }
        }

        /// <summary>
        /// 云零售消息日志
        /// </summary>
        /// <param name="strContent"></param>
        public static void SaveLogByYunMsg(string strContent)
        {
            // YunMsg lines are written synchronously under lockYunMsg.
            lock (lockYunMsg)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"Log",
                    DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                using (FileStream fs = new FileStream(Path.Combine(fileParentPath,
                    "YunMsg_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        sw.WriteLine(string.Format("{0} {1}", tempDate, strContent));
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 保存电子价签信息
        /// </summary>
        /// <param name="strContent"></param>
        public static void SaveLogByElecPriceTag(string strContent)
        {
            // Price-tag data goes under the BarCode folder, not under Log.
            lock (lockElecTag)
            {
                String fileParentPath = Path.Combine(Application.StartupPath, @"BarCode");
                if (!Directory.Exists(fileParentPath))
                {
                    Directory.CreateDirectory(fileParentPath);
                }
                // FileMode.Create truncates any existing file, so ElecPriceTag.txt holds only the
                // content of the most recent call.
                using (FileStream fs = new FileStream(Path.Combine(fileParentPath,
                    "ElecPriceTag.txt"),
                    FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // Write adds no timestamp and no line break, so the file contains exactly
                        // strContent.
                        sw.Write(string.Format("{0}", strContent));
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Each lock object orders threads only inside this process. Several are shared between
        /// categories, as noted at the methods that take them.
        /// </summary>
        private static readonly object lockBusiness = new object();
        private static readonly object lockError = new object();
        private static readonly object lockPay = new object();
        private static readonly object lockScreen = new object();
        private static readonly object lockElec = new object();
        private static readonly object lockElecJK = new object();
        private static readonly object lockAPI = new object();
        private static readonly object lockSocket = new object();
        private static readonly object lockTransferData = new object();
        private static readonly object lockOper = new object();
        private static readonly object lockPrint = new object();
        private static readonly object lockYunMsg = new object();
        private static readonly object lockElecTag = new object();
        /// <summary>
        /// Every WriteLog thread takes lockWrite, so all asynchronous categories write one at a
        /// time, whatever file they target.
        /// </summary>
        private static readonly object lockWrite = new object();

        /// <summary>
        /// 写日志文件
        /// </summary>
        /// <param name="obj"></param>
        private static void WriteLog(object obj)
        {
            // Any failure, such as a bad path or a file held by another process, is dropped by the
            // empty catch. There is no retry and no report, and that line is lost.
            try
            {
                // The direct cast turns a null argument into null, which the check below skips. An
                // argument of another type throws InvalidCastException, which the catch swallows.
                MsgArgs objData = (MsgArgs)obj;
                if (objData != null)
                {
                    // The lock's body is the using block, so opening, writing and closing all
                    // happen under lockWrite. Threads may reach this lock in a different order
                    // than they were started, so lines in a file need not follow call order.
                    lock (lockWrite)
                    using (FileStream fs = new FileStream(objData.StrFilePath,
                        FileMode.Append))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            // This stamp is the write time, after any wait on lockWrite, not the
                            // time the caller logged.
                            var tempDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                            sw.WriteLine(string.Format("{0} {1}", tempDate, objData.StrContent));
                            sw.Close();
                        }
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// MsgArgs carries one log request from a Save method to a WriteLog thread. The path is
        /// fully resolved by the caller, so WriteLog does no file naming of its own.
        /// </summary>
        private class MsgArgs
        {
            /// <summary>
            /// 记录内容
            /// </summary>
            public string StrContent { get; set; }
            /// <summary>
            /// 记录文件路径
            /// </summary>
            public string StrFilePath { get; set; }

        }

        /// <summary>
        /// 压缩日志文件
        /// </summary>
        public static void compress()
        {
            // Every failure inside is swallowed, so compress never throws to its caller.
            try
            {
                // Everything is computed for yesterday. The folder is yesterday's month, so on the
                // first day of a month it is the previous month's folder.
                string logFolderName = Path.Combine(Application.StartupPath, @"Log",
DateTime.Today.AddDays(-1).ToString("yyyy-MM").Replace("-", ""));
                string fpath1 = Path.Combine(Application.StartupPath
                     , @"Log",
                   DateTime.Today.AddDays(-1).ToString("yyyy-MM").Replace("-", "")

                  , "OnLinePay_" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + ".log");
                string fpath2 = Path.Combine(Application.StartupPath
                    , @"Log",
                   DateTime.Today.AddDays(-1).ToString("yyyy-MM").Replace("-", "")

                   , "OnLinePay_" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + "01.log");
                // Only these two OnLinePay files are considered; other categories are never
                // compressed here.
                List<string> list = new List<string>();
                list.Add(fpath1);
                list.Add(fpath2);

                foreach (var item in list)
                {
                    // A file is compressed only if the folder and the file exist and the file is
                    // larger than 10485760 bytes. Smaller files stay as plain .log.
                    if (Directory.Exists(logFolderName) && File.Exists(item)&&FileSizeExceeds10MB(item))
                    {
                        // The original is deleted only when CompressFile reports success. The
                        // archive name is the full file name with .gz appended, so it ends in
                        // .log.gz.
                        if(CompressFile(item, string.Format("{0}.gz", item))){
                            File.Delete(item);
                        }

                    }
                }
                
 
            }
            catch
            {

            }
        }

        /// <summary>
        /// The single-argument-mode FileStream opens for read-write, so any failure to open,
        /// including a file in use elsewhere, returns false and the file is skipped. The test is
        /// strict: a file of exactly 10485760 bytes (10 × 1024 × 1024) is not over the limit.
        /// </summary>
        private static bool FileSizeExceeds10MB(string filePath)
        {
            //10M=10*1024*1024=10485760
            try
            {
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    return fileStream.Length > 10485760;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// CompressFile copies the source through a GZip compressor and returns true only if the
        /// copy and the closing of both streams finish without an exception.
        /// </summary>
        private static bool CompressFile(string sourceFilePath, string compressedFilePath)
        {
            try
            {
                // FileMode.Create replaces any earlier archive of the same name. When disposed,
                // the GZipStream closes the inner FileStream it was given.
                using (FileStream sourceFileStream = new FileStream(sourceFilePath, FileMode.Open))
                using (GZipStream compressedFileStream = new GZipStream(new FileStream(compressedFilePath, FileMode.Create), CompressionMode.Compress))
                {
                    // The file is copied in 4096-byte chunks, so memory use stays fixed whatever
                    // the log's size.
                    byte[] buffer = new byte[4096];
                    int bytesRead;
                    // Read returns 0 only at end of file, which ends the loop. A short read just
                    // writes that many bytes.
                    while ((bytesRead = sourceFileStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        compressedFileStream.Write(buffer, 0, bytesRead);
                    }
                }
                // This is reached only after both streams are disposed, which writes out the gzip
                // trailer. If anything throws earlier, the .gz may stay partly written, false is
                // returned and compress keeps the source.
                return true;
            }
            catch (Exception)
            {
                // On false, compress leaves the original log in place.
                return false;
            }
        }
    }
}

/*
 * Scales are sent in two steps that must run in this order: CreateDhPluIp rewrites dhip.ini from
 * the chosen scales, then RunDHExec starts the download tool and returns what it printed. Neither
 * step throws. The first reports failure as false plus a message, and the second logs the
 * exception and returns its text. The single shared instance holds no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia.BarCodeComm
{
    /// <summary>
    /// 大华条码秤下发：写 dhip.ini（每台秤一行"IP 秤型"），再由 DhPluDownload.exe 把 BarCode.txt 下发到这些秤
    /// </summary>
    public class DHDownLoad
    {
        private static readonly object lockInstance = new object();
        private static DHDownLoad instance;

        public static DHDownLoad GetInstance()
        {
            lock (lockInstance)
            {
                // The lock ensures that only one instance is created when several threads ask at
                // once.
                return instance ?? (instance = new DHDownLoad());
            }
        }

        /// <summary>
        /// 为一台秤创建 dhip.ini
        /// </summary>
        public bool CreateDhPluIp(BarList barCode, out string strMsg)
        {
            // Wrapping the scale in a one-item list gives one scale the same file layout as many.
            return CreateDhPluIp(new List<BarList>() { barCode }, out strMsg);
        }

        /// <summary>
        /// 为所列的秤创建 dhip.ini
        /// </summary>
        public bool CreateDhPluIp(List<BarList> barIps, out string strMsg)
        {
            strMsg = "";
            string filepath = Application.StartupPath + @"\dhip.ini";
            if (File.Exists(filepath))
            {
                // The file is deleted before writing, so a failure later leaves no dhip.ini at all
                // rather than the previous one.
                File.Delete(filepath);
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(filepath, false, Encoding.Default))
                {
                    List<string> linesArray = new List<string>() { "秤型说明:\t1 代表\tTMBZ_5位单价条码秤", "\t\t2 代表\tTMBZ_6位单价条码秤",
                        "\t\t3 代表\tTMA_07年新版条码秤", "每个IP地址后面的对应该秤秤型,以空格或Tab格开", "", "IP地址\t\t秤型" };
                    barIps.ForEach(p => linesArray.Add(p.IP + "\t" + p.Type));
                    foreach (var str in linesArray)
                    {
                        writer.WriteLine(str);
                    }
                    writer.Close();
                }
            }
            catch
            {
                // A locked path, missing write rights or a null list all lead to this same
                // message.
                strMsg = "请先配置下载终端程序：dhip.ini";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 运行 DhPluDownload.exe 并等它结束，返回它的输出
        /// </summary>
        public string RunDHExec()
        {
            try
            {
                ProcessStartInfo procInfo = new ProcessStartInfo();
                procInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + @"DhPluDownload.exe";
                procInfo.UseShellExecute = false;
                procInfo.CreateNoWindow = true;
                procInfo.RedirectStandardOutput = true;
                using (Process process = Process.Start(procInfo))
                {
                    // Reading all of the output before WaitForExit stops the tool from stalling on
                    // a full output pipe while this thread waits for it.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    // With no output, the exit code is reported instead. For example, exit code 2
                    // gives "退出代码2".
                    return string.IsNullOrEmpty(output) ? "退出代码" + process.ExitCode : output;
                }
            }
            catch (Exception e)
            {
                // A missing executable also ends up here, so the caller receives error text in the
                // same form as tool output.
                Log.SaveLogByElec("条码秤下载数据：" + e.Message);
                return e.Message;
            }
        }
    }
}

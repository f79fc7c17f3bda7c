using DrasaRia.TLog;
using gregn6Lib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 报表模板公共方法
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 报表模板目录(以"\"结尾)
        /// </summary>
        public static string GetReportTemplatePath()
        {
            // The trailing backslash lets callers append a bare file name.
            return Application.StartupPath + "\\Reports\\";
        }

        /// <summary>
        /// 预包装标签模板目录(以"\"结尾)
        /// </summary>
        public static string GetPreReportTemplatePath()
        {
            return Application.StartupPath + "\\Reports\\PreReports\\";
        }

        /// <summary>
        /// 兼容旧版：旧版的预包装标签模板放在报表模板目录，新版从预包装目录读取，缺的复制过去
        /// </summary>
        public static void CompatibleTemplateCopy()
        {
            try
            {
                string path = GetReportTemplatePath();
                // With no main template folder there is nothing to copy.
                if (!Directory.Exists(path)) return;
                string prePath = GetPreReportTemplatePath();
                // Only files whose names start with "预包装" and end in ".grf" are candidates.
                foreach (string file in Directory.GetFiles(path, "预包装*.grf"))
                {
                    string target = prePath + Path.GetFileName(file);
                    // An existing target is never overwritten, so templates edited in the new
                    // folder survive, and a second run copies nothing.
                    if (File.Exists(target)) continue;
                    // Called only when a copy is about to happen, so the label folder is not
                    // created when there is nothing to copy; it does nothing if the folder exists.
                    Directory.CreateDirectory(prePath);
                    File.Copy(file, target);
                }
            }
            catch (Exception ex)
            {
                // The first failure ends the loop; files copied before it stay in place.
                Log.SaveLogByError("兼容模板复制失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化Gridpp协议：注册报表组件
        /// </summary>
        public static void RegisterGridppReport()
        {
            try
            {
                foreach (string dll in new[] { "gregn6.dll", "grdes6.dll" })
                {
                    string path = Application.StartupPath + "\\" + dll;
                    // A missing DLL is skipped without any log entry.
                    if (!File.Exists(path)) continue;
                    // "/s" keeps regsvr32 silent; waiting on each process makes the second
                    // registration start only after the first has finished.
                    using (Process p = Process.Start(new ProcessStartInfo("regsvr32", "/s \"" + path + "\"") { UseShellExecute = false, CreateNoWindow = true }))
                    {
                        p.WaitForExit();
                    }
                }
                // Set once the loop ends without an exception, whatever exit code regsvr32
                // returned and even when neither DLL was present.
                SysConfig.GetInstance().IsRegisterGridppReport = true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("注册报表组件失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 模板列表：key为文件名(含.grf)，value为模板名
        /// </summary>
        public static List<DictionaryEntry> GetFileNameList(string fileType)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            // The comparison is exact and case-sensitive, so "prelabel" selects the main report
            // folder.
            string path = fileType == "PreLabel" ? GetPreReportTemplatePath() : GetReportTemplatePath();
            if (!Directory.Exists(path)) return list;
            foreach (string file in Directory.GetFiles(path, "*.grf"))
            {
                // For "小票.grf" the key is "小票.grf" and the value is "小票"; the key is what
                // GetGridppReportFileName expects as fileName.
                list.Add(new DictionaryEntry(Path.GetFileName(file), Path.GetFileNameWithoutExtension(file)));
            }
            return list;
        }

        /// <summary>
        /// isName为true时返回模板名(不含.grf)，否则返回模板文件的完整路径
        /// </summary>
        public static string GetGridppReportFileName(string fileName, string fileType, bool isName)
        {
            // For "小票.grf" this gives "小票"; fileType is not used in this case.
            if (isName) return Path.GetFileNameWithoutExtension(fileName);
            // For fileType "PreLabel" and "小票.grf" this gives the startup folder +
            // "\Reports\PreReports\小票.grf"; whether the file exists is not checked.
            return (fileType == "PreLabel" ? GetPreReportTemplatePath() : GetReportTemplatePath()) + fileName;
        }

        /// <summary>
        /// 把表中的行填入报表明细记录集，按列名对应字段
        /// </summary>
        public static void FillRecordToReportData(IGridppReport report, DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Append opens a new record and Post below commits it, so each DataRow becomes one
                // detail record.
                report.DetailGrid.Recordset.Append();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Columns without a report field of the same name are skipped, and fields
                    // without a matching column keep the new record's default.
                    IGRField field = report.FieldByName(dc.ColumnName);
                    if (field != null) field.Value = dr[dc];
                }
                report.DetailGrid.Recordset.Post();
            }
        }
    }
}

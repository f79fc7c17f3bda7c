/*
 * Holds three static helpers that share no state: writing a DataTable to a quoted, comma-separated
 * text file, running a command line through cmd.exe and capturing its standard output within a
 * time limit, and building a DataTable from a sequence of objects by their public properties.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace DrasaRia.Common
{
    public class SGScale
    {
        /// <summary>
        /// 导出CSV文件
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="fileName"></param>
        public static void ImportToCSV(DataTable dt, string fileName)
        {
            System.IO.FileStream fs = null;
            System.IO.StreamWriter sw = null;
            try
            {
                fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs, Encoding.Default);
                String data = "";
                String oldData = "";
                // Each row becomes every column value in double quotes followed by a comma, so
                // values a and b give "a","b", with a trailing comma. A row identical to the one
                // just before it is skipped, but repeats further apart are kept. On error the
                // failure is logged and whatever was already written stays in the file.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    data = string.Empty;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        data += "\"" + dt.Rows[i][dt.Columns[j].ColumnName].ToString() + "\",";
                    }
                    if (oldData != data)
                    {
                        sw.WriteLine(data);
                    }
                    oldData = data;
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("导出CSV文件错误:" + ex);
            }
            finally
            {
                // Closing the writer flushes its buffered lines before the file stream is closed.
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                sw = null;
                fs = null;
            }
           
        }

        /// <summary>
        /// 执行服务端执行命令
        /// </summary>
        /// <param name="command"></param>
        /// <param name="seconds"></param>
        public static string Execute(string command, int seconds)
        {
            string output = "";

            // A null or empty command returns "" without starting a process.
            if (command != null && !command.Equals(""))
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();

                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.FileName = "cmd.exe";
                startInfo.Arguments = "/C " + command;

                startInfo.UseShellExecute = false;
                startInfo.RedirectStandardInput = false;
                startInfo.RedirectStandardOutput = true;
                startInfo.CreateNoWindow = true;

                process.StartInfo = startInfo;

                try
                {
                    // If Start returns false or anything throws, output stays empty, because
                    // exceptions are swallowed.
                    if (process.Start())
                    {
                        // Output is read while waiting so the child cannot block on a full pipe.
                        var readTask = process.StandardOutput.ReadToEndAsync();
                        // Zero waits without limit; WaitForExit takes milliseconds, so seconds are converted.
                        if (seconds == 0)
                        {
                            process.WaitForExit();
                            readTask.Wait();
                        }
                        else if (process.WaitForExit(seconds * 1000))
                        {
                            readTask.Wait();
                        }
                        // Output is taken only when the read has finished.
                        if (readTask.IsCompleted)
                        {
                            output = readTask.Result;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (process != null)
                    {
                        // Close frees this Process object's resources but does not end the child,
                        // so a command that timed out keeps running.
                        process.Close();
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// 将集合类转换成DataTable
        /// </summary>
        /// <typeparam name="T">集合项类型</typeparam>
        /// <param name="collection">集合</param>
        /// <returns>数据集(表)</returns>
        public static DataTable ToDataTable<T>(IEnumerable<T> collection)
        {
            // Columns follow the public properties of T, with Nullable<X> stored as X because
            // DataColumn does not accept a Nullable type. Rows are loaded with acceptChanges true,
            // so they come out Unchanged. Count() and ElementAt(i) may enumerate the sequence
            // again for each row, so it must yield the same items on every pass.
            var props = typeof(T).GetProperties();
            var dt = new DataTable();
            dt.Columns.AddRange(props.Select(p => new DataColumn(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)).ToArray());
            if (collection.Count() > 0)
            {
                for (int i = 0; i < collection.Count(); i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in props)
                    {
                        object cellValue = pi.GetValue(collection.ElementAt(i), null);
                        tempList.Add(cellValue);
                    }
                    object[] rowValues = tempList.ToArray();
                    dt.LoadDataRow(rowValues, true);
                }
            }
            return dt;
        }

    }
}

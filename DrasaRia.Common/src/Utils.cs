/*
 * Static helpers for a Windows Forms point-of-sale client. They cover DataTable totals and line
 * numbers for paged grids, masking and checking of phone numbers, member codes and names, pinyin
 * initials, date formatting, folder paths under the executable, and file, process and window
 * utilities. The stateful part routes queries across sales database files that are split by
 * half-year. GetSalesDbList fills a static map of the files found in AppData, and GetSalesConnect
 * (through GetConnect for a shift) picks at most two connection strings from that map or from an
 * explicit selection. GetDataSet, GetScalar, ExeNonQuery and ExeSqlTran then run the same SQL on
 * each chosen file through the shared SalesHelper instance, and leave its ConnectionString on the
 * last file used.
 */
using DrasaRia.TData;
using DrasaRia.TLog;
using Microsoft.International.Converters.PinYinConverter;
using Newtonsoft.Json;
using NPinyin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;

namespace DrasaRia.Common
{
    /// <summary>
    /// Every member is static. The shared state is four static fields (the GB2312 encoding, the map
    /// of sales files, the per-shift connection cache and the list of settings form names), plus
    /// the SalesHelper singleton whose ConnectionString the sales methods overwrite.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Appends one summary row to dataTable. Each column named in sumColumns whose type is
        /// Int16, Int32, Int64, Decimal, Double or Object receives its column total. Other cells
        /// keep whatever the caller put in dataRow, such as a label. Nothing is appended when the
        /// table is null or has no rows. An exception, for example from a name in sumColumns that
        /// is not a column (the indexer returns null), is logged, and the row is then not appended
        /// because the append comes after the loop.
        /// </summary>
        public static void CountTableList(DataTable dataTable, string[] sumColumns, DataRow dataRow)
        {
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                try
                {
                    string columnDataType = string.Empty;
                    foreach (string sc in sumColumns)
                    {
                        columnDataType = dataTable.Columns[sc].DataType.Name;
                        // The test uses the .NET type name of the column, so a string column
                        // holding numeric text is skipped and its summary cell stays as given.
                        if ("Int32".Equals(columnDataType, StringComparison.CurrentCultureIgnoreCase)
                             || "Int16".Equals(columnDataType, StringComparison.CurrentCultureIgnoreCase)
                             || "Int64".Equals(columnDataType, StringComparison.CurrentCultureIgnoreCase)
                             || "Int".Equals(columnDataType, StringComparison.CurrentCultureIgnoreCase)
                             || "Decimal".Equals(columnDataType, StringComparison.CurrentCultureIgnoreCase)
                             || "Double".Equals(columnDataType, StringComparison.CurrentCultureIgnoreCase)
                             || "Object".Equals(columnDataType, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The "true" filter selects every row, and the summary row is not in
                            // the table yet. The total therefore covers exactly the data rows
                            // present at call time: rows holding 2, 3 and 5 give 10.
                            object tempObj = dataTable.Compute("sum(" + sc + ")", "true");
                            // Compute returns DBNull when every value in the column is null, and
                            // the cell is then left as the caller set it instead of being set to
                            // zero.
                            if (!Convert.IsDBNull(tempObj))
                            {
                                // The total is passed as a double and converted to the column's
                                // own type by the DataRow assignment.
                                dataRow[sc] = Convert.ToDouble(tempObj);
                            }
                        }
                    }
                    dataTable.Rows.Add(dataRow);
                }
                catch (Exception ex)
                {
                    DrasaRia.TLog.Log.SaveLogByError(string.Format("当前页统计：新增统计行失败，失败信息：{0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Inserts an Int32 column named lineNoColumnName as the first column and numbers the rows
        /// upward from pageNum. modifyNum is how many trailing rows stay unnumbered, such as
        /// summary rows already appended. With 12 rows, modifyNum 2 and pageNum 21, rows 0 to 9 get
        /// 21 to 30 and the last two stay DBNull. Columns.Add throws if a column with that name
        /// already exists, so this runs once per table.
        /// </summary>
        public static void CountTableAddLineNo(DataTable dataTable, string lineNoColumnName, int pageNum, int modifyNum)
        {
            if (dataTable != null)
            {
                DataColumn column = new DataColumn();
                column.ColumnName = lineNoColumnName;
                column.DataType = System.Type.GetType("System.Int32");
                dataTable.Columns.Add(column);
                dataTable.Columns[lineNoColumnName].SetOrdinal(0);//实现该列为首列
                //给该列赋值
                modifyNum = dataTable.Rows.Count - modifyNum;
                // When modifyNum exceeds the row count, the computed count is negative and no row
                // is numbered.
                for (int n = 0; dataTable != null && n < modifyNum; n++)
                {
                    dataTable.Rows[n][lineNoColumnName] = pageNum + n;
                }
            }
        }

        /// <summary>
        /// Appends the summary rows for one page of a paged grid. index is the 1-based page number,
        /// and a page is the last one when pageSize * index reaches TTlCount, the total record
        /// count. A first page that is also the last gets one grand-total row summed from the page
        /// itself, since it holds every record. Every other page gets a page-total row, and a last
        /// page beyond the first also gets a grand-total row copied from totalCountTable. With
        /// pageSize 20 and TTlCount 45, page 1 gets a page total only, and page 3 (60 &gt;= 45)
        /// gets both.
        /// </summary>
        public static void SetCountRow(int pageSize, int index, int TTlCount, DataTable dataTable, DataTable totalCountTable, string columnName, params string[] sumColumns)
        {
            // An empty page gets no summary rows at all.
            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                return;
            }
            try
            {
                //判断是否最后一页
                if (pageSize * index >= TTlCount && index == 1)
                {
                    //总计
                    DataRow row = dataTable.NewRow();
                    // columnName must be a column that accepts this label text, normally a string
                    // column. Otherwise the assignment throws, the exception is logged and no row
                    // is added.
                    row[columnName] = "总计:";
                    CountTableList(dataTable, sumColumns, row);
                }
                else
                {
                    //当前页计
                    DataRow row = dataTable.NewRow();
                    row[columnName] = "当前页总计:";
                    CountTableList(dataTable, sumColumns, row);

                    //判断是否最后一页
                    if (pageSize * index >= TTlCount && index > 1)
                    {
                        //总计
                        DataRow totalRow = dataTable.NewRow();
                        // Without a pre-computed total table, the last page shows only its page
                        // total.
                        if (totalCountTable != null && totalCountTable.Rows.Count > 0)
                        {
                            totalRow[columnName] = "总计:";
                            foreach (string column in sumColumns)
                            {
                                // Sum columns missing from totalCountTable stay DBNull in the
                                // grand-total row.
                                if (totalCountTable.Columns.Contains(column))
                                {
                                    totalRow[column] = totalCountTable.Rows[0][column];
                                }
                            }
                            dataTable.Rows.Add(totalRow);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. A page-total row appended before the failure stays in
                // the table.
                DrasaRia.TLog.Log.SaveLogByError(string.Format("添加总计行出错：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 生成guidID
        /// </summary>
        /// <returns></returns>
        public static string GuidToStringID()
        {
            // Guid.ToString() gives 36 characters in lowercase hyphenated form. Removing the four
            // hyphens leaves 32 hex characters.
            return Guid.NewGuid().ToString().Replace("-", "");
        }
        // 导出Excel：isMerge 时带说明行导出，否则按 unExportColumnNames 排除列导出
        public static void ExportExcel(DataTable dataTableToExport, DataGridView dataGridView, string[] unExportColumnNames, string pathStr, bool isMerge)
        {
            // unExportColumnNames is not passed on in the merge branch, so column exclusion
            // applies only to the plain export.
            if (isMerge)
            {
                ExcelRenderXLSX.ExportExtendExcel(dataTableToExport, dataGridView, pathStr, true);
            }
            else
            {
                ExcelRenderXLSX.ExportExcel(dataTableToExport, dataGridView, unExportColumnNames, pathStr);
            }
        }
        /// <summary>
        /// 验证手机号码
        /// </summary>
        /// <returns></returns>
        public static bool checkCellphone(string cellphone)
        {
            // Accepts exactly 11 characters: a three-digit prefix from the listed mobile ranges
            // followed by eight digits, such as 13812345678. Spaces, a country code or any other
            // length fail. A null argument makes Regex.IsMatch throw ArgumentNullException.
            string pattern = "^((13[0-9])|(14[5|7])|(17[0|1|3|5|7|6])|(15([0-3]|[5-9]))|(16[6])|(18[0-2,5-9]))\\d{8}$";
            return Regex.IsMatch(cellphone, pattern);
        }
        /// <summary>
        /// 验证電話
        /// </summary>
        /// <param name="telephone"></param>
        /// <returns></returns>
        public static bool checkTelephone(string telephone)
        {
            // Describes a landline as a three-digit area code starting with 0, a hyphen and eight
            // digits, or a four-digit area code starting with 0, a hyphen and seven or eight
            // digits. Either form may end with a hyphen and a one- to four-digit extension, as in
            // 010-12345678-123. A null argument throws.
            string pattern = "^(0\\d{2}-\\d{8}(-\\d{1,4})?)|(0\\d{3}-\\d{7,8}(-\\d{1,4})?)$";
            return Regex.IsMatch(telephone, pattern);
        }

        /// <summary>
        /// 包含必要的特殊字符到模糊查询中
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ReplaceSQLiteCharacters(string str)
        {
            // Null or empty input yields an empty string, never null.
            if (string.IsNullOrEmpty(str)) return "";
            return str.Replace("%", "^%").Replace("_", "g");
        }
        /// <summary>
        /// 获取首写字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetFirstPinyin(string str)
        {
            string result = string.Empty;

            string outStr = str;
            foreach (var itemChar in outStr)
            {
                try
                {
                    ChineseChar cc = new Microsoft.International.Converters.PinYinConverter.ChineseChar(itemChar);
                    string tempPinYin = string.Empty;
                    if (cc.PinyinCount > 1)
                    {
                        tempPinYin = cc.Pinyins[1].ToString();
                    }
                    else
                    {
                        tempPinYin = cc.Pinyins[0].ToString();
                    }
                    // Only the first letter of the chosen reading is kept.
                    result += tempPinYin.ToString().Substring(0, 1);
                }
                catch
                {
                    result += itemChar.ToString();
                }
            }
            // Upper-casing also applies to characters copied through by the catch, so "ab" becomes
            // "AB".
            return result.ToUpper();
        }
        /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToMD5String(string str)
        {
            // Hashes the UTF-8 bytes of str and writes each of the 16 digest bytes as two
            // lowercase hex digits ("x2" turns 10 into "0a"), giving 32 characters. A null
            // argument throws from GetBytes.
            string md5Str = "";
            byte[] result = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            for (int i = 0; i < result.Length; i++)
            {
                md5Str += result[i].ToString("x2");
            }
            return md5Str;
        }
        /// <summary>
        /// 创建挂单文件
        /// </summary>
        /// <returns></returns>
        public static string GetSuspendFilePath()
        {
            // The file name is the current local time as a Windows file-time count plus ".bat".
            // GetSuspendDir makes sure the folder exists first. Only the path is returned; nothing
            // is written.
            return Path.Combine(GetSuspendDir(), DateTime.Now.ToFileTime().ToString() + ".bat");
        }
        /// <summary>
        /// 获取挂单文件夹录
        /// </summary>
        /// <returns></returns>
        public static string GetSuspendDir()
        {
            // Directory.CreateDirectory does nothing for an existing folder. The folder sits
            // beside the executable and is created on first use.
            string strPath = Path.Combine(Application.StartupPath, "SuspendSales");
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            return strPath;
        }
        /// <summary>
        /// 根据文件名称返回文件全路径
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static string GetFilePath(string strFileName)
        {
            // Callers detect a missing file by the empty string, not by null.
            string strFilePath = Path.Combine(Application.StartupPath, strFileName);
            if (File.Exists(strFilePath))
            {
                return strFilePath;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 根据文件名称删除挂单文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static bool DeleteSuspendByFileName(string strFilePath, string strFileName)
        {
            // Returns true only when the file existed and was deleted. A missing file and a failed
            // delete both log an error and return false.
            if (File.Exists(strFilePath))
            {
                try
                {
                    File.Delete(strFilePath);
                }
                catch (Exception ex)
                {
                    Log.SaveLogByError(string.Format("删除文件[{0}]失败:{1}", strFilePath, ex.Message));
                    return false;
                }
                return true;
            }
            else
            {
                Log.SaveLogByError(string.Format("删除挂单文件未找到[{0}].", strFilePath));
                return false;
            }
        }
        /// <summary>
        /// 根据文件名称删除挂单文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static bool DeleteSuspendByFileNameExcend(string strFilePath, string strFileName)
        {
            // Same checks and results as DeleteSuspendByFileName, but both failure messages go to
            // the online-payment log through Log.SaveLogOnlinePay.
            if (File.Exists(strFilePath))
            {
                try
                {
                    File.Delete(strFilePath);
                }
                catch (Exception ex)
                {
                    Log.SaveLogOnlinePay(string.Format("删除挂单文件[{0}]失败:{1}", strFilePath, ex.Message));
                    return false;
                }
                return true;
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("删除挂单文件未找到[{0}].", strFilePath));
                return false;
            }
        }
        /// <summary>
        /// 获取控件的当前屏幕坐标点
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static Point FindLocation(Control ctrl)
        {
            // Adds the Location of every ancestor to the control's own Location, up to the
            // top-level form, whose Location is in screen coordinates. A button at (10, 5) in a
            // panel at (100, 50) on a form at (200, 300) gives (310, 355). Point is a struct, so
            // Offset changes only the local copy and never moves the control.
            Point p = ctrl.Location;
            while (ctrl.Parent != null)
            {
                ctrl = ctrl.Parent;
                p.Offset(ctrl.Location);
            }
            return p;
        }
        /// <summary>
        /// 当前日期时分秒(时间类型)
        /// </summary>
        public static DateTime CurrentDateTime
        {
            // Formatting to whole seconds and parsing back drops the fractional part, so
            // 12:30:45.789 becomes 12:30:45. The parsed value has DateTimeKind.Unspecified.
            get { return DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); }
        }

        /// <summary>
        /// 当前日期时分秒(字符串)
        /// </summary>
        public static string CurrentDateTimeToString
        {
            // In custom formats ':' stands for the culture's time separator, so these strings
            // follow the current culture's separator.
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
        /// <summary>
        /// 当前日期时分秒毫秒(字符串)
        /// </summary>
        public static string CDTToStringByMillisecond
        {
            // Milliseconds follow a colon, giving for example 12:30:45:123 rather than a dot.
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"); }
        }
        /// <summary>
        /// 当前日期(字符串)
        /// </summary>
        public static string CurrentDateToString
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd"); }
        }
        /// <summary>
        /// 当前日期(字符串)
        /// </summary>
        public static string CurrentDateTiemToString
        {
            // '/' is the culture's date separator in a custom format, so slashes appear only where
            // the current culture uses them.
            get { return DateTime.Now.ToString("yyyy/MM/dd"); }
        }

        /// <summary>
        /// 当前天(字符串)
        /// </summary>
        public static string CurrentDayToString
        {
            get { return DateTime.Now.ToString("MM-dd"); }
        }

        /// <summary>
        /// Turns a Unix timestamp into local "yyyy-MM-dd HH:mm:ss" text, choosing the unit by digit
        /// count. 13 digits are milliseconds. 10 digits are seconds and get "000" appended, so
        /// 1700000000 is read as 1700000000000 ms. Any other length leaves lTime at 0 and returns
        /// the epoch itself in local time.
        /// </summary>
        public static string ConvertLongToDateTimeString(long d)
        {
            // TimeZone.ToLocalTime treats this Unspecified value as UTC, so the epoch is shifted
            // by the local offset before the milliseconds are added.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));// 当地时区
            long lTime = 0;
            if (d.ToString().Length == 13)
            {
                long.TryParse(d.ToString(), out lTime);
                lTime = long.Parse(d.ToString());
            }
            else if (d.ToString().Length == 10)
            {
                long.TryParse(d.ToString() + "000", out lTime);
            }
            return startTime.AddMilliseconds(lTime).ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 当前天(长时间)
        /// </summary>
        public static string CurrentDateTimeLStampToString
        {
            // 14 digits with a four-digit year and no separators.
            get { return DateTime.Now.ToString("yyyyMMddHHmmss"); }
        }
        /// <summary>
        /// yyMMddHHmmssfff
        /// </summary>
        public static string CurrentDateTimeSStampToString
        {
            // 15 digits: a two-digit year, then down to milliseconds.
            get { return DateTime.Now.ToString("yyMMddHHmmssfff"); }
        }
        /// <summary>
        /// 当前年(字符串)
        /// </summary>
        public static string CurrentYearToString
        {
            get { return DateTime.Now.ToString("yyyy"); }
        }
        /// <summary>
        /// 当月
        /// </summary>
        public static string CurrentMonthToString
        {
            get { return DateTime.Now.ToString("yyyy-MM"); }
        }

        /// <summary>
        /// 取商品图片文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetItemImagePath()
        {
            // Only builds the path. This getter and the others up to GetYunScreenPosterPath do not
            // create their folders, while GetYunPrintImagePath through GetExportDataPath create
            // theirs on demand.
            return Path.Combine(Application.StartupPath, "Img\\ItemImage");
        }
        /// <summary>
        /// 取AI商品语音提示文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetAiItemVoicePath()
        {
            return Path.Combine(Application.StartupPath, "icon\\AIItemVoice");
        }

        /// <summary>
        /// 取AI商品Mp3语音文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetAiItemVoiceMp3Path()
        {
            return Path.Combine(Application.StartupPath, "icon\\AIItemVoiceMp3");
        }
        /// <summary>
        /// 取Ai验证传参文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetAiSDKPath()
        {
            return Path.Combine(Application.StartupPath, "AiSDK");
        }

        public static string GetAipythonVoicePath()
        {
            return Path.Combine(Application.StartupPath, "icon\\Python");
        }

        /// <summary>
        /// 取客户图片文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetCustImagePath()
        {
            return Path.Combine(Application.StartupPath, "Img\\CustImage");
        }

        /// <summary>
        /// 取广告宣传图片文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetYunScreenPosterPath()
        {
            return Path.Combine(Application.StartupPath, "Img\\ScreenPosterImage");
        }

        public static string GetYunPrintImagePath()
        {
            // Creates the folder on first use so callers can save into it straight away. The
            // login, label-template, certificate and export folders below follow the same pattern.
            string yunPrintImagePath = Path.Combine(Application.StartupPath, "Img\\PrintImage");
            if (!Directory.Exists(yunPrintImagePath))
            {
                Directory.CreateDirectory(yunPrintImagePath);
            }

            return yunPrintImagePath;
        }

        public static string GetYunLoginImgPath()
        {
            string loginImagePath = Path.Combine(Application.StartupPath, "icon\\LoginPic");
            if (!Directory.Exists(loginImagePath))
            {
                Directory.CreateDirectory(loginImagePath);
            }

            return loginImagePath;
        }
        /// <summary>
        /// 获取标签模板图片文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetYunLabelTemplateImgPath()
        {
            string loginImagePath = Path.Combine(Application.StartupPath, "Img\\ReportsImage");
            if (!Directory.Exists(loginImagePath))
            {
                Directory.CreateDirectory(loginImagePath);
            }

            return loginImagePath;
        }

        /// <summary>
        /// 取E门店证书文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetJSEMFPath()
        {
            // GetJSEMFPath and GetWXp12Path return the same Cert folder, so both kinds of
            // certificate files share one directory.
            string strPath = Path.Combine(Application.StartupPath, "Cert");
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            return strPath;
        }
        /// <summary>
        /// 微信公众号支付密钥证书文件
        /// </summary>
        /// <returns></returns>
        public static string GetWXp12Path()
        {
            string strPath = Path.Combine(Application.StartupPath, "Cert");
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            return strPath;
        }

        /// <summary>
        /// 取导出文件文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetExportDataPath()
        {
            // Export files go to tmpData beside the executable, which is created on demand.
            string strPath = Path.Combine(Application.StartupPath, "tmpData");
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            return strPath;
        }

        /// <summary>
        /// 取商品无图时显示的图片
        /// </summary>
        /// <returns></returns>
        public static Image GetItemNoPicture()
        {
            // Returns null when NoPicture.png is absent, so callers must handle a missing
            // placeholder. Image.FromFile keeps the file locked until the returned Image is
            // disposed. Each call loads a new Image that the caller owns.
            Image noPicImage = null;
            string filePath = GetItemImagePath() + "\\NoPicture.png";
            if (File.Exists(filePath))
            {
                noPicImage = Image.FromFile(filePath);
            }
            return noPicImage;
        }

        /// <summary>
        /// 取客户头像
        /// </summary>
        /// <returns></returns>
        public static Image GetCustHeadPicture(string path)
        {
            // Same contract as GetItemNoPicture for any path: null when the file is missing,
            // otherwise a new Image that locks the file until disposed.
            Image noPicImage = null;
            if (File.Exists(path))
            {
                noPicImage = Image.FromFile(path);
            }
            return noPicImage;
        }

        /// <summary>
        /// 获取收银客户端版本号
        /// </summary>
        /// <returns></returns>
        public static string GetPOSVersion()
        {
            // The version is a literal here, so a release changes it only by editing this string.
            string POSVersion = "FK.32.20250805";

            return POSVersion;
        }

        /// <summary>
        /// 获取枚举中的description属性
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string GetEnumDescription(Enum e)
        {
            // Finds the enum member's field by name and returns its DescriptionAttribute text, or
            // the member name when it has none. e must be a single named member. A combined flags
            // value or an undefined number has no field of that name, so GetField returns null and
            // the call throws NullReferenceException.
            DescriptionAttribute[] attrs = (DescriptionAttribute[])e.GetType().GetField(e.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            return attrs.Length > 0 ? attrs[0].Description : e.ToString();
        }

        /// <summary>
        /// 删除过期的备份库
        /// </summary>
        /// <param name="strFileDir"></param>
        public static void DeleteDBFile(string strFileDir)
        {
            // Deletes the .db files directly inside strFileDir (not in subfolders) whose creation
            // date plus ten days falls before today. A file created at any time on day D is
            // removed from day D+11 on. Any exception, such as a locked file, is swallowed and
            // ends the loop, leaving later files in place.
            if (string.IsNullOrEmpty(strFileDir))
            {
                return;
            }
            try
            {
                if (Directory.Exists(strFileDir))
                {
                    string[] files = Directory.GetFiles(strFileDir, "*.db");

                    foreach (var file in files)
                    {
                        DateTime creationTime = File.GetCreationTime(file).AddDays(10);
                        if (creationTime.Date < DateTime.Today)
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 获取字符串的拼音首字母
        /// </summary>
        /// <param name="CnStr"></param>
        /// <returns></returns>
        public static string GetSpellCode(string CnStr)
        {
            // Concatenates GetCharSpellCode for each character, giving one output character per
            // input character. A null argument throws.
            string PYStr = "";
            int l = CnStr.Length;
            int i;
            for (i = 0; i <= l - 1; i++)
            {
                PYStr += GetCharSpellCode(CnStr.Substring(i, 1));
            }
            return PYStr;
        }

        /// <summary>
        /// 获取单个汉字的拼音首字母
        /// </summary>
        /// <param name="CnChar"></param>
        /// <returns></returns>
        public static string GetCharSpellCode(string CnChar)
        {
            // Encodes the character with Encoding.Default. For a two-byte result it combines the
            // bytes as high * 256 + low and checks that value against the ranges listed below:
            // bytes 176 and 161 give 45217, the start of the A range. A one-byte result, such as
            // an ASCII letter or "?" for a character the code page cannot hold, is returned
            // upper-cased. A value in no range gives "?". An empty string throws on the byte
            // index.
            long iCnChar;
            byte[] ZW = System.Text.Encoding.Default.GetBytes(CnChar);
            if (ZW.Length == 1)
            {
                //如果是字母，则直接返回 
                return CnChar.ToUpper();
            }
            else
            {
                // get the array of byte from the single char 
                int highByte = ZW[0];
                int lowByte = ZW[1];
                iCnChar = highByte * 256 + lowByte;
            }
            //table of the constant list 
            // 'A'; //45217..45252 
            // 'B'; //45253..45760
            // 'C'; //45761..46317 
            // 'D'; //46318..46825 
            // 'E'; //46826..47009 
            // 'F'; //47010..47296 
            // 'G'; //47297..47613 
            // 'H'; //47614..48118 
            // 'J'; //48119..49061 
            // 'K'; //49062..49323 
            // 'L'; //49324..49895 
            // 'M'; //49896..50370 
            // 'N'; //50371..50613 
            // 'O'; //50614..50621 
            // 'P'; //50622..50905 
            // 'Q'; //50906..51386 
            // 'R'; //51387..51445 
            // 'S'; //51446..52217 
            // 'T'; //52218..52697 
            //没有U,V 
            // 'W'; //52698..52979 
            // 'X'; //52980..53640 
            // 'Y'; //53689..54480 
            // 'Z'; //54481..55289 
            if (iCnChar >= 45217 && iCnChar <= 45252)
            {
                return "A";
            }
            if (iCnChar >= 45253 && iCnChar <= 45760)
            {
                return "B";
            }
            if (iCnChar >= 45761 && iCnChar <= 46317)
            {
                return "C";
            }
            if (iCnChar >= 46318 && iCnChar <= 46825)
            {
                return "D";
            }
            if (iCnChar >= 46826 && iCnChar <= 47009)
            {
                return "E";
            }
            if (iCnChar >= 47010 && iCnChar <= 47296)
            {
                return "F";
            }
            if (iCnChar >= 47297 && iCnChar <= 47613)
            {
                return "G";
            }
            if (iCnChar >= 47614 && iCnChar <= 48118)
            {
                return "H";
            }
            if (iCnChar >= 48119 && iCnChar <= 49061)
            {
                return "J";
            }
            if (iCnChar >= 49062 && iCnChar <= 49323)
            {
                return "K";
            }
            if (iCnChar >= 49324 && iCnChar <= 49895)
            {
                return "L";
            }
            if (iCnChar >= 49896 && iCnChar <= 50370)
            {
                return "M";
            }
            if (iCnChar >= 50371 && iCnChar <= 50613)
            {
                return "N";
            }
            if (iCnChar >= 50614 && iCnChar <= 50621)
            {
                return "O";
            }
            if (iCnChar >= 50622 && iCnChar <= 50905)
            {
                return "P";
            }
            if (iCnChar >= 50906 && iCnChar <= 51386)
            {
                return "Q";
            }
            if (iCnChar >= 51387 && iCnChar <= 51445)
            {
                return "R";
            }
            if (iCnChar >= 51446 && iCnChar <= 52217)
            {
                return "S";
            }
            if (iCnChar >= 52218 && iCnChar <= 52697)
            {
                return "T";
            }
            if ((iCnChar >= 52698 && iCnChar <= 52979))
            {
                return "W";
            }
            if (iCnChar >= 52980 && iCnChar <= 53640)
            {
                return "X";
            }
            if (iCnChar >= 53689 && iCnChar <= 54480)
            {
                return "Y";
            }
            if (iCnChar >= 54481 && iCnChar <= 55289)
            {
                return "Z";
            }
            return ("?");
        }

        /// <summary> 
        /// 字符串换行 
        /// </summary> 
        /// <param name="strText">要换行字符串</param> 
        /// <param name="maxWidth">一行的最大宽度</param> 
        /// <param name="font">字体</param> 
        /// <param name="graphics">GDI+绘图面</param> 
        /// <returns>换行后的结果</returns> 
        public static List<string> WrapString(string strText, float maxWidth, Font font, Graphics graphics)
        {
            // Splits strText into lines that each fit maxWidth when drawn with font, measured by
            // graphics.MeasureString. Text without CRLF that already fits is returned as one
            // entry. Otherwise the text is split on CRLF, empty source lines are dropped, and each
            // line is cut greedily: a prefix grows one character at a time until it is too wide,
            // and the prefix minus its last character becomes an output line. If 10 characters
            // fit, a 25-character line yields 10, 10 and 5.
            String strLine;
            List<string> lstRet = new List<string>();
            //总体检查一下字符串的大小     
            if (!strText.Contains("\r\n"))
            {
                if (graphics.MeasureString(strText, font).Width <= maxWidth)
                {
                    lstRet.Add(strText);
                    return lstRet;
                }
            }
            //将整个文本分割为行     
            String[] srcLines = strText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            //对每一个行进行处理     
            foreach (String srcLine in srcLines)
            {
                if (srcLine != null)
                {
                    //如果该行为空行     
                    int len = srcLine.Length;
                    if (len == 0)
                    {
                        continue;
                    }
                    //新的一行开始检测     
                    int i = 0;
                    int start = 0;
                    String strTemp = String.Empty;
                    strLine = srcLine;

                    // Each pass emits one piece and shortens strLine, and the loop ends when
                    // strLine is empty.
                    while (strLine.Length > 0)
                    {
                        String strPiece = String.Empty;
                        for (i = 0; i < strLine.Length; i++)
                        {
                            if (strLine[start] == '\n')
                            {
                                strPiece = strLine.Substring(0, i);
                                strLine = strLine.Substring(i);
                                break;
                            }
                            else
                            {
                                //保存一下临时的子串     
                                strTemp = strLine.Substring(0, i + 1);
                                //如果检测到该临时子串的宽度超出的限制，就把该临时子串加入到最终的子串数组里     
                                if (graphics.MeasureString(strTemp, font).Width > maxWidth)
                                {
                                    //子串生成     
                                    strPiece = strLine.Substring(0, i);
                                    // The piece holds characters 0 to i-1, the last prefix that
                                    // fitted. The next pass restarts from the character that
                                    // overflowed. MeasureString runs on every growing prefix, so
                                    // the cost rises with the square of the line length.
                                    strLine = strLine.Substring(i);


                                    break;
                                }

                            }

                        }
                        // A pass that reaches the end without exceeding maxWidth leaves strPiece
                        // empty, so the rest is emitted whole and strLine is cleared, ending the
                        // loop. The same happens when a single character is already wider than
                        // maxWidth (i is 0), so that line is emitted unwrapped.
                        if (!String.IsNullOrEmpty(strPiece))
                        {
                            lstRet.Add(strPiece);
                        }
                        else
                        {
                            lstRet.Add(strLine);
                            strLine = string.Empty;
                        }
                    }

                }
            }
            return lstRet;
        }

        /// <summary>
        /// Returns false when the free space on the drive holding the executable is below WarnNum.
        /// It returns true otherwise, and also when the check throws, after logging. Free space is
        /// cut to whole gigabytes and then multiplied by 1024, so WarnNum is compared in megabytes
        /// at gigabyte steps: 5.7 GB free becomes 5 and then 5120, which is below a WarnNum of
        /// 10240.
        /// </summary>
        public static bool CheckDiskSpace(double WarnNum)
        {
            //系统磁盘的可用空间是否小于预警值
            bool rb = true;
            try
            {
                //获取软件启动的磁盘，假设启动在D盘，就过滤出属性D
                string driveLetter = Application.StartupPath.Substring(0, 1);
                Int64 freeSpace = 0;
                driveLetter += ":\\";
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.Name == driveLetter)
                    {
                        freeSpace = drive.TotalFreeSpace / 1024 / 1024 / 1024 * 1024;
                    }
                }
                double Spanne = WarnNum;
                if (freeSpace == 0)
                {
                    freeSpace = 1024;
                }
                else if (freeSpace < Spanne)
                {
                    rb = false;
                }
            }
            catch (Exception e)
            {
                Log.SaveLogByError("检查Disk space失败:" + e.Message);
            }
            return rb;
        }

        /// <summary>
        /// 转换全拼
        /// </summary>
        /// <param name="strChinese"></param>
        /// <returns></returns>
        public static string ConvertToAllSpell(string strChinese)
        {
            try
            {
                if (strChinese.Length == 0)
                    return string.Empty;
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < strChinese.Length; n++)
                {
                    char chr = strChinese[n];
                    sb.Append(GetSpell(chr));
                }
                return sb.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                Console.WriteLine("全拼转化出错！" + ex.Message);
            }
            return string.Empty;
        }
        /// <summary>
        /// 转换首字母
        /// </summary>
        /// <param name="strChinese"></param>
        /// <returns></returns>
        public static string GetFirstSpell(string strChinese)
        {
            try
            {
                if (strChinese.Length == 0)
                    return string.Empty;
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < strChinese.Length; n++)
                {
                    char chr = strChinese[n];
                    sb.Append(GetSpell(chr)[0]);
                }
                return sb.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                Console.WriteLine("首字母转化出错！" + ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Takes NPinyin's reading first. When the first character of that reading is still a
        /// character ChineseChar recognises, the PinYinConverter supplies its first non-null
        /// reading with the final character removed, which in that library's readings is the tone
        /// digit. Otherwise NPinyin's text is returned unchanged. An empty reading makes py[0]
        /// throw, which the callers catch.
        /// </summary>
        private static string GetSpell(char chr)
        {
            string py = Pinyin.GetPinyin(chr);
            if (ChineseChar.IsValidChar(py[0]))
            {
                var cc = new ChineseChar(py[0]);
                foreach (var pyTemp in cc.Pinyins)
                {
                    if (!string.IsNullOrEmpty(pyTemp))
                    {
                        return pyTemp.Remove(pyTemp.Length - 1, 1);
                    }
                }
            }
            return py;
        }

        /// <summary>
        /// Returns milliseconds since the Unix epoch taken in local time. The tick difference (100
        /// ns each) has its last four decimal digits cut off, which equals dividing by 10,000: one
        /// second of 10,000,000 ticks becomes 1000. GetDateTime below takes seconds, so a value
        /// from here has to be divided by 1000 before it goes there.
        /// </summary>
        public static long ConvertDataTimeToLong(System.DateTime dt)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));// 当地时区
            TimeSpan toNow = dt.Subtract(startTime);
            long timeStamp = toNow.Ticks;
            timeStamp = long.Parse(timeStamp.ToString().Substring(0, timeStamp.ToString().Length - 4));
            return timeStamp;
        }

        public static DateTime GetDateTime(long timeStamp)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Reads timeStamp as seconds since the local-time epoch: 60 gives one minute past it.
            return dtStart.Add(new TimeSpan(timeStamp * TimeSpan.TicksPerSecond));
        }

        //-45 -    负 
        //-46 .    .
        //-47 /    整 
        //-48 0    零 
        //-49 1    壹 
        //-50 2    贰
        //-51 3    叁 
        //-52 4    肆 
        //-53 5    伍 
        //-54 6    陆 
        //-55 7    柒
        //-56 8    捌 
        //-57 9    玖 
        //-58 :    空
        //-59 ;   空 
        //-60 <   空 
        //-61 =   空 
        //-62 >   空 
        //-63 ?    空 
        //-64 @    空 
        //-65 A    分 
        //-66 B    角 
        //-67 C    拾 
        //-68 D    佰 
        //-69 E    仟 
        //-70 F    万 
        //-71 G    亿 
        //-72 H    兆 
        //-73 I    京 
        //-74 J    垓 
        //-75 K    秭 
        //-76 L    穰 
        /// <summary>
        /// 金额转中文大写
        /// </summary>
        /// <param name="number">小于=10000亿元（大于等于万亿元的记得加单位）、最大精确到分、支持负数</param>
        /// <returns></returns>
        public static string MoneyToChinese(decimal number)
        {
            //负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆京垓秭穰
            return Regex.Replace(Regex.Replace(number.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A"), "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\\.]|$))))", "${b}${z}")
                , @".", m => "负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆京垓秭穰"[m.Value[0] - '-'].ToString());
        }

        /// <summary>
        /// Maps a single upper-case drive letter to a fixed backup folder at the root of that
        /// drive. Path.Combine with one argument returns it unchanged. Anything else, including
        /// lower-case letters, longer strings and null, gives an empty string.
        /// </summary>
        public static string GetUrlStr(string cp)
        {
            string Url = "";
            if (cp == "Q") { Url = Path.Combine("Q:\\abposbackup"); }
            if (cp == "W") { Url = Path.Combine("W:\\abposbackup"); }
            if (cp == "E") { Url = Path.Combine("E:\\abposbackup"); }
            if (cp == "R") { Url = Path.Combine("R:\\abposbackup"); }
            if (cp == "T") { Url = Path.Combine("T:\\abposbackup"); }
            if (cp == "Y") { Url = Path.Combine("Y:\\abposbackup"); }
            if (cp == "U") { Url = Path.Combine("U:\\abposbackup"); }
            if (cp == "I") { Url = Path.Combine("I:\\abposbackup"); }
            if (cp == "O") { Url = Path.Combine("O:\\abposbackup"); }
            if (cp == "P") { Url = Path.Combine("P:\\abposbackup"); }
            if (cp == "A") { Url = Path.Combine("A:\\abposbackup"); }
            if (cp == "S") { Url = Path.Combine("S:\\abposbackup"); }
            if (cp == "D") { Url = Path.Combine("D:\\abposbackup"); }
            if (cp == "F") { Url = Path.Combine("F:\\abposbackup"); }
            if (cp == "G") { Url = Path.Combine("G:\\abposbackup"); }
            if (cp == "H") { Url = Path.Combine("H:\\abposbackup"); }
            if (cp == "J") { Url = Path.Combine("J:\\abposbackup"); }
            if (cp == "K") { Url = Path.Combine("K:\\abposbackup"); }
            if (cp == "L") { Url = Path.Combine("L:\\abposbackup"); }
            if (cp == "Z") { Url = Path.Combine("Z:\\abposbackup"); }
            if (cp == "X") { Url = Path.Combine("X:\\abposbackup"); }
            if (cp == "C") { Url = Path.Combine("C:\\abposbackup"); }
            if (cp == "V") { Url = Path.Combine("V:\\abposbackup"); }
            if (cp == "B") { Url = Path.Combine("B:\\abposbackup"); }
            if (cp == "N") { Url = Path.Combine("N:\\abposbackup"); }
            if (cp == "M") { Url = Path.Combine("M:\\abposbackup"); }
            return Url;
        }

        /// <summary>
        /// 创建有进调拨出库单文件
        /// </summary>
        /// <returns></returns>
        public static string GetGoodFilePath(string strFileName)
        {
            // The name is used as given plus ".bat", so the same strFileName always maps to the
            // same path.
            return Path.Combine(GetGoodDir(), strFileName + ".bat");
        }
        /// <summary>
        /// 获取有进调拨出库文件夹录
        /// </summary>
        /// <returns></returns>
        public static string GetGoodDir()
        {
            // StockGood beside the executable, created on first use.
            string strPath = Path.Combine(Application.StartupPath, "StockGood");
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            return strPath;
        }

        /// <summary>
        /// Writes the table's rows as comma-separated text, with no header line, one line per row
        /// ended by Environment.NewLine. DBNull cells become empty fields. File.WriteAllText writes
        /// UTF-8 without a byte-order mark and overwrites an existing file. A relative name
        /// resolves against the current directory.
        /// </summary>
        public static void ToCsv(DataTable table, string fileName)
        {
            StringBuilder sb = new StringBuilder();
            DataColumn colum;
            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    colum = table.Columns[i];
                    if (i != 0) sb.Append(",");
                    // Only string cells containing a comma, quote or line break are quoted, with embedded quotes
                    // doubled. Other values are written with ToString as they are.
                    if (colum.DataType == typeof(string) && row[colum].ToString().IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                    {
                        sb.Append("\"" + row[colum].ToString().Replace("\"", "\"\"") + "\"");
                    }
                    else sb.Append(row[colum].ToString());
                }
                sb.AppendLine();
            }
            // ".csv" is appended only to a given fileName. When fileName is empty, the table's
            // TableName is used as the file name with no extension.
            File.WriteAllText(string.IsNullOrEmpty(fileName) ? table.TableName : fileName + ".csv", sb.ToString());
        }


        /// <summary>
        /// Returns true when JobDateFrom moved n months forward is still strictly earlier than
        /// JobDateTo, meaning the span is longer than n months. Starting on the 15th of a month
        /// with n = 1, a To date on the 16th of the next month gives true, and one on the 15th
        /// gives false. Both strings are parsed with the current culture and throw FormatException
        /// when invalid.
        /// </summary>
        public static bool CompareDate(string JobDateFrom, string JobDateTo, int n)
        {
            DateTime dFrom = Convert.ToDateTime(JobDateFrom);
            DateTime dTo = Convert.ToDateTime(JobDateTo);
            dFrom = dFrom.AddMonths(n);
            if (dFrom < dTo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 比较两个时间
        /// </summary>
        /// <param name="dateStr1">时间1</param>
        /// <param name="dateStr2">时间2</param>
        /// <returns>时间1大于时间2为"1"，相等为"0"，小于为"-1"</returns>
        public static string CompanyDate(string dateStr1, string dateStr2, ref string msg)
        {
            // An unparseable string throws here, before msg is written.
            DateTime date1 = Convert.ToDateTime(dateStr1);
            DateTime date2 = Convert.ToDateTime(dateStr2);

            int result = DateTime.Compare(date1, date2);
            if (result > 0)
            {
                msg = "1";
            }
            else if (result == 0)
            {
                msg = "0";
            }
            else if (result < 0)
            {
                msg = "-1";
            }
            // msg is both written and returned, so callers may use either one.
            return msg;
        }

        /// <summary>
        /// 字符串转小数，无法转换时为0
        /// </summary>
        public static decimal stringToDecimal(string str)
        {
            // Parses with the current culture. Null, empty or invalid text yields 0, which cannot
            // be told apart from a real zero.
            decimal result;
            return decimal.TryParse(str, out result) ? result : 0M;
        }

        /// <summary>
        /// 取得字符长度,汉字按两个单位计算
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static int StrLength(string inputString)
        {
            // ASCIIEncoding writes every non-ASCII character as "?" (byte 63), so each such
            // character counts 2 and each ASCII character counts 1: "ab中" gives 4. A real question
            // mark in the input also counts 2.
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            int tempLen = 0;
            byte[] s = ascii.GetBytes(inputString);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == 63)
                {
                    tempLen += 2;
                }
                else
                {
                    tempLen += 1;
                }
            }
            return tempLen;
        }

        /// <summary>
        /// 取得字符长度,汉字按给定的单位计算
        /// </summary>
        /// <param name="inputString"></param>
        /// <param name="nEnlarge"></param>
        /// <returns></returns>
        public static int StrLength(string inputString, int nEnlarge)
        {
            // Characters that Char.IsSymbol accepts (math and currency symbols such as +, <, $ and
            // the full-width yen sign) count nEnlarge regardless of width. Other characters count
            // nEnlarge when ASCII and 2 * nEnlarge otherwise, because ASCIIEncoding turns them
            // into byte 63. With nEnlarge 3, "a中+" gives 3 + 6 + 3 = 12.
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            int tempLen = 0;
            char[] ctemp = inputString.ToCharArray();
            for (int j = 0; j < ctemp.Length; j++)
            {
                if (Char.IsSymbol(ctemp[j]) == true)
                {
                    tempLen += nEnlarge;
                }
                else
                {
                    byte[] s = ascii.GetBytes(ctemp[j].ToString());

                    for (int i = 0; i < s.Length; i++)
                    {
                        if (s[i] == 63)
                        {
                            tempLen += (nEnlarge + nEnlarge);
                        }
                        else
                        {
                            tempLen += nEnlarge;
                        }
                    }
                }

            }
            return tempLen;
        }


        /// <summary>
        /// 按默认编码把字符串转换成字节数组
        /// </summary>
        /// <param name="strData"></param>
        public static byte[] StrToByte(string strData)
        {
            //使用默认的编码格式，将字符串转化为字节数组。
            byte[] byteArray = System.Text.Encoding.Default.GetBytes(strData);
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core, so the bytes depend on the runtime and the machine's settings.
            return byteArray;
        }

        /// <summary>
        /// 判断是否是扫码付的条码
        /// </summary>
        /// <param name="strItem"></param>
        /// <returns></returns>
        public static bool checkIsMobilePayCode(string strItem)
        {
            // Decides from the first two characters and the length whether a scanned code is a
            // mobile payment code. Anything shorter than 16 is false. Prefixes 10 to 15 need
            // exactly 18 characters, 25 to 30 need 16 to 24, 62 accepts any length from 16 up, and
            // 18 needs 18 or 19. "13" followed by 16 digits passes, but followed by 17 it does
            // not. A null argument throws on Length.
            bool IsMP = false;
            if (strItem.Length >= 16)
            {
                string strTem = strItem.Substring(0, 2);
                if (strTem == "10" || strTem == "11" || strTem == "12" || strTem == "13" || strTem == "14" || strTem == "15")
                {
                    if (strItem.Length == 18)
                    {
                        IsMP = true;
                    }
                }
                else if (strTem == "25" || strTem == "26" || strTem == "27" || strTem == "28" || strTem == "29" || strTem == "30")
                {
                    if (strItem.Length >= 16 && strItem.Length <= 24)
                    {
                        IsMP = true;
                    }
                }
                else if (strTem == "62")
                {
                    IsMP = true;
                }
                else if (strTem == "18" && strItem.Length >= 18 && strItem.Length <= 19) //新增微信条码18开头的
                {
                    IsMP = true;
                }
            }
            return IsMP;
        }

        #region YT待处理单据

        /// <summary>
        /// 创建优桃易玩待处理订单文件
        /// </summary>
        /// <returns></returns>
        public static string GetReplaceFilePath(string fileName)
        {
            // Same folder-plus-".bat" scheme as the suspend and stock files, in the ReplaceOrder
            // folder.
            return Path.Combine(GetReplaceDir(), string.Format("{0}.bat", fileName));
        }
        /// <summary>
        /// 获取优桃易玩待处理订单文件夹录
        /// </summary>
        /// <returns></returns>
        public static string GetReplaceDir()
        {
            string strPath = Path.Combine(Application.StartupPath, "ReplaceOrder");
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            return strPath;
        }

        /// <summary>
        /// 判断是否为纯数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNum(string str)
        {
            // char.IsNumber accepts every Unicode number, so full-width digits and characters such
            // as ½ pass, not only 0 to 9. An empty string returns true and null throws.
            for (int i = 0; i < str.Length; i++)
            {
                if (!char.IsNumber(str, i))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// dgc转table
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static DataTable GetDgvToTable(DataGridView dgv, string[] strType)
        {
            // Builds a DataTable with one column per grid column, named after its
            // DataPropertyName. Columns whose name appears in strType become Decimal and the rest
            // stay string. Two grid columns with the same non-empty DataPropertyName make
            // Columns.Add throw. Cells are then copied row by row as text.
            DataTable dt = new DataTable();

            // 列强制转换
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                string value = dgv.Columns[count].DataPropertyName.ToString();
                int imoney = 0;
                // IndexOf on the list does an exact, case-sensitive match of the property name.
                imoney = strType != null && strType.Count() > 0 ?
                     strType.ToList().IndexOf(value) : -1;
                if (imoney >= 0)
                {
                    dc.DataType = Type.GetType("System.Decimal");
                }
                dt.Columns.Add(dc);
            }

            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    string cellValue = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                    // An empty cell in a Decimal column becomes DBNull, because an empty string
                    // cannot convert to decimal. Non-empty text is converted by the column on
                    // assignment and throws if it is not a number.
                    dr[countsub] = string.IsNullOrEmpty(cellValue) && dt.Columns[countsub].DataType == typeof(decimal) ? DBNull.Value : cellValue;
                }
                dt.Rows.Add(dr);
            }
            return dt;

        }
        #endregion

        #region 过滤单据号字符串
        /// <summary>
        /// 替换字符串中特殊字符
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public static string ReplaceStr(string keyWord)
        {
            // Strips the characters Windows forbids in file names, plus apostrophes, square
            // brackets, %, &, _, parentheses and spaces, so "AB-12 (3)" becomes "AB-123". A null
            // argument throws.
            return keyWord.Replace("\\", "").Replace("/", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "")
                .Replace("|", "").Replace("'", "").Replace("[", "").Replace("]", "").Replace("%", "").Replace("&", "").Replace("_", "")
                .Replace("(", "").Replace(")", "").Replace(" ", "").Trim();
        }
        /// <summary>
        /// 判断字符串是否合法条件
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public static bool Islegal(string keyWord)
        {
            // The pattern is one character class of ASCII and full-width punctuation, the space,
            // the underscore and the other listed symbols. After trimming, the keyword is legal
            // only when none of them occurs: "A01" passes, while "A 01" and "A_01" do not.
            Regex reg = new Regex(@"[ \[ \] \^ _*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,.;" + "\"" + "‘’“”]"); //+符号使用的时候是作为普通符号处理的，只是在正则使用时作为特殊符号使用。
            return !reg.IsMatch(keyWord.Trim());
        }
        /// <summary>
        /// 替换特殊字符串
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public static string ReplaceCharByStr(string keyWord)
        {
            // Only double quotes and backslashes are removed, then surrounding whitespace is
            // trimmed.
            return keyWord.Replace("\"", "").Replace("\\", "").Trim();
        }
        /// <summary>
        /// 返回不合法字符
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public static string GetInvalidStr(string keyWord)
        {
            // Removes every character of the same class that Islegal tests, then passes the result
            // through ReplaceStr. "A_01!" gives "A01". The return value is the cleaned text, not
            // the invalid characters.
            Regex reg = new Regex(@"[ \[ \] \^ _*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,.;" + "\"" + "‘’“”]");//过滤文本框中特殊字符
            return ReplaceStr(reg.Replace(keyWord, ""));
        }

        #endregion

        /// <summary>
        /// 获取历史DB库方法
        /// </summary>
        /// <returns></returns>
        public static List<DBMaster> GetFileDB()
        {
            // Lists the .db files in AppData, keeps names containing four or more consecutive
            // digits, and makes one entry per kept file. DBId is the text after the first
            // underscore up to the next underscore or dot: "X_123456.db" gives "123456". A kept
            // name without an underscore throws inside the loop; the exception is logged and the
            // entries built so far are returned. A missing AppData folder throws before the list
            // exists, so null is returned.
            List<DBMaster> lst = null;
            try
            {
                string[] DBList = new string[10];
                string files = "";//文件名+文件name+文件拓展名
                string[] TenLength = new string[10];
                DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\AppData");
                FileInfo[] dbList = di.GetFiles("*.db");//获取db拓展名的文件
                foreach (FileInfo name in dbList)
                {
                    files += name.Name + ",";
                }
                // Joining names with commas and splitting again leaves an empty last element from
                // the trailing comma. That element fails the digit test and is dropped.
                DBList = files.Split(',');
                string bb = "";
                for (int i = 0; i < DBList.Length; i++)//包含四个以上连续数字的文件名
                {
                    if (Regex.IsMatch(DBList[i], "\\d{4,}") == true)
                    {
                        bb += DBList[i] + ",";
                    }
                }
                TenLength = new string[10];
                TenLength = bb.Split(',');
                lst = new List<DBMaster>();
                // bb also ends with a comma, so its last split element is empty, and the Length -
                // 1 bound skips it.
                for (int i = 0; i < TenLength.Length - 1; i++)
                {
                    string tableName = TenLength[i].Split('_')[1].Split('.')[0];
                    DBMaster bill = new DBMaster();
                    bill.DBId = tableName;
                    bill.DBName = tableName + "(历史库)";
                    lst.Add(bill);
                }
            }
            catch (Exception eMes)
            {
                Log.SaveLogByError(eMes.Message);
            }
            return lst;
        }


        /// <summary>
        /// 获取历史销售db库
        /// </summary>
        /// <returns></returns>
        public static List<DBMaster> GetSalesDB()
        {
            // Returns one entry per AppData file whose name contains POS_Sales. The first run of
            // six or more digits becomes DBId, so "POS_Sales123456.db" gives "123456", with
            // FilePath rebuilt as AppData\POS_Sales123456.db. A name without such a run gives an
            // empty DBId and a FilePath ending in POS_Sales.db. Errors are logged and the list
            // built so far is returned, never null.
            List<DBMaster> lst = new List<DBMaster>();
            try
            {
                string strStartPath = Application.StartupPath + "\\AppData";
                DirectoryInfo folder = new DirectoryInfo(strStartPath);
                List<string> lstStr = new List<string>();
                foreach (FileInfo file in folder.GetFiles("*.db"))
                {
                    if (file.Name.Contains("POS_Sales") && file.Extension.ToLower() == ".db")
                    {
                        lstStr.Add(file.Name);
                    }
                }
                if (lstStr != null && lstStr.Count() > 0)
                {
                    for (int i = 0; i < lstStr.Count; i++)
                    {
                        Match match = Regex.Match(lstStr[i], @"\d{6,}");
                        DBMaster bill = new DBMaster();
                        bill.DBId = match.Value;
                        bill.DBName = match.Value + "库";
                        bill.FilePath = strStartPath + string.Format("\\POS_Sales{0}.db", match.Value); ;
                        lst.Add(bill);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
            return lst;
        }


        /// <summary>
        /// 获取电脑默认浏览器
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultWebBrowser()
        {
            string rValue = "";
            try
            {
                //获取http协议
                RegistryKey FindKey = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command", false);
                // When the command value contains a quote, the text between the first pair of
                // quotes is returned, so "C:\b\b.exe" -- "%1" (quotes included) gives C:\b\b.exe.
                // An unquoted value is returned whole with its arguments. A missing key or value
                // lands in the empty catch, and an empty string is returned.
                rValue = FindKey.GetValue("").ToString();//获取默认浏览器
                if (rValue.Contains("\""))
                {
                    rValue = rValue.TrimStart('\"');
                    rValue = rValue.Substring(0, rValue.IndexOf('"'));
                }
                FindKey.Close();
            }
            catch
            {
            }
            return rValue;
        }

        /// <summary>
        /// 删除文件夹下子文件件
        /// </summary>
        /// <param name="strDBFile"></param>
        public static void DeleteDir(string strDBFile)
        {
            try
            {
                // strDBFile is appended to the startup path without a separator, so it has to
                // begin with a backslash, such as \Backup. Everything inside the folder is
                // deleted, with subfolders removed recursively, but the folder itself stays. The
                // first failure is logged and ends the loop, leaving later entries.
                DirectoryInfo filepath = new DirectoryInfo(Application.StartupPath + strDBFile);
                foreach (FileSystemInfo fsi in filepath.GetFileSystemInfos())
                {
                    if (fsi is DirectoryInfo)
                    {
                        DirectoryInfo d = new DirectoryInfo(fsi.FullName);
                        d.Delete(true);
                    }
                    else
                    {
                        File.Delete(fsi.FullName);
                    }

                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message.ToString());
            }

        }

        /// <summary>
        /// 删除指定路径的文件
        /// </summary>
        /// <param name="strPath"></param>
        public static void DeletePathFile(string strPath)
        {
            try
            {
                // Same as DeleteDir but with a full path. The folder itself remains.
                DirectoryInfo filepath = new DirectoryInfo(strPath);
                foreach (FileSystemInfo fsi in filepath.GetFileSystemInfos())
                {
                    if (fsi is DirectoryInfo)
                    {
                        DirectoryInfo d = new DirectoryInfo(fsi.FullName);
                        d.Delete(true);
                    }
                    else
                    {
                        File.Delete(fsi.FullName);
                    }

                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 删除指定不文件
        /// </summary>
        /// <param name="strPath"></param>
        public static void DeleteFile(string strPath)
        {
            string path = strPath;
            // A path that is neither a file nor a folder is ignored without error. Exceptions are
            // not caught here, so a locked or read-only entry makes the call throw.
            if (Directory.Exists(path) || File.Exists(path))
            {
                // The GetAttributes check tests only the Directory flag, so a directory carrying
                // other attributes as well is still deleted as a directory.
                if ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    Directory.Delete(path, true);
                }
                else
                {
                    File.Delete(path);
                }
                File.Delete(path);
            }

        }

        /// <summary>
        /// 设置客户端系统时间
        /// </summary>
        /// <param name="netTime"></param>
        public static void SetSystemTime(DateTime netTime)
        {
            try
            {
                // The commands run in a hidden cmd.exe that is fed through redirected standard
                // input.
                Process process = new Process
                {
                    StartInfo =
                    {
                        FileName = "cmd.exe",
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true
                    }
                };
                process.Start();

                // How cmd's date command reads a yyyy-MM-dd value depends on the system's short
                // date order.
                string dateStr = netTime.ToString("yyyy-MM-dd");
                string timeStr = netTime.ToString("HH:mm:ss");

                string dateString = "date " + dateStr;
                string timeString = "time " + timeStr;
                // The & operator chains the three commands on one line. The trailing exit ends
                // cmd, which lets ReadToEnd return.
                process.StandardInput.WriteLine(dateString + "&" + timeString + "&exit");  //一整行命令
                process.StandardInput.AutoFlush = true;
                // Reading standard output to the end before WaitForExit keeps cmd from blocking on
                // a full output pipe.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit(); //关闭cmd窗口
                process.Close();

            }
            catch//设置服务器系统时间需要管理员权限权限
            {

            }
        }


        /// <summary>
        /// 截取字符串(若截取不到返回为空)
        /// </summary>
        /// <param name="sourse"></param>
        /// <param name="startstr"></param>
        /// <param name="endstr"></param>
        /// <returns></returns>
        public static string GetMidStrEx(string sourse, string startstr, string endstr)
        {
            // Returns the text between the first occurrence of startstr and the next occurrence of
            // endstr after it: ("a[b]c[d]", "[", "]") gives "b". An empty string comes back when
            // either marker is missing or an argument is null (the exception is swallowed). An
            // empty endstr also gives an empty string, since IndexOf("") is 0.
            string result = string.Empty;
            try
            {
                int startindex, endindex;
                startindex = sourse.IndexOf(startstr);
                if (startindex == -1)
                    return result;
                string tmpstr = sourse.Substring(startindex + startstr.Length);
                endindex = tmpstr.IndexOf(endstr);
                if (endindex == -1)
                    return result;
                result = tmpstr.Remove(endindex);
            }
            catch
            {
            }

            return result;

        }

        /// <summary>
        /// 检测对应的服务是否在运行
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public static bool GetServerIsRun(string serverName)
        {
            // Matches a substring of each process name, which has no .exe suffix and is compared
            // case-sensitively, so "abc" also matches a process named "abcd". Processes whose name
            // cannot be read are skipped.
            bool isRun = false;
            Process[] processList = Process.GetProcesses();
            for (int i = 0; i < processList.Length; i++)
            {
                try
                {
                    if (processList[i].ProcessName.ToString().Contains(serverName))
                    {
                        isRun = true;
                        break;
                    }
                }
                catch
                {
                }
            }
            return isRun;
        }

        /// <summary>
        /// 获取隐藏会员卡号
        /// </summary>
        /// <param name="strCustCode">客户代码</param>
        /// <param name="hideType">0：不隐藏，1：后面4位用*隐藏，2：前面4位用*代替，3：隐藏中间四位，4：隐藏中间6位</param>
        /// <returns></returns>
        public static string GetHideCustCode(string strCustCode, string hideType)
        {
            // Masks a member code by hideType. "0", null and empty return the input unchanged. Any
            // exception is swallowed and the unmasked code is returned, because strHideCustCode is
            // replaced only after a branch completes. A hideType outside 0 to 4, on a code of four
            // or more characters, matches no branch and returns the empty newCode.
            string strHideCustCode = strCustCode;
            if (string.IsNullOrEmpty(strCustCode) || hideType == "0")
            {
                return strHideCustCode;
            }
            try
            {
                if (!string.IsNullOrEmpty(strCustCode))
                {
                    int countNum = strCustCode.Length;
                    string newCode = string.Empty;
                    //11位以上，后面4位用*代替
                    if (countNum >= 11 && hideType == "1")
                    {
                        // For 11 characters this keeps the first three and the last four, so
                        // 13812345678 becomes 138****5678.
                        newCode = strCustCode.Substring(0, strCustCode.Length - 8) + "****" + strCustCode.Substring(7, 4);
                    }
                    //4位以上，前面4位用*代替
                    else if (countNum >= 4 && hideType == "2")
                    {
                        // The last four characters are the ones replaced, so 12345678 becomes
                        // 1234****.
                        newCode = strCustCode.Substring(0, strCustCode.Length - 4) + "****";
                    }
                    //4位以上，隐藏四位
                    else if (countNum >= 4 && hideType == "3")
                    {
                        if (countNum == 4)
                        {
                            newCode = "****";
                        }
                        else if (countNum == 5)
                        {
                            newCode = "*****";
                        }
                        else if (countNum == 6)
                        {
                            newCode = "******";
                        }
                        else if (countNum == 7)
                        {
                            newCode = strCustCode.Substring(0, 1) + "******";
                        }
                        else if (countNum == 8)
                        {
                            newCode = strCustCode.Substring(0, 1) + "******" + strCustCode.Substring(7, 1);
                        }
                        else if (countNum >= 9)
                        {
                            // Nine characters keep the first one and the last two (123456789 gives
                            // 1******89). Ten keep the first two and the last two (1234567890
                            // gives 12******90).
                            newCode = strCustCode.Substring(0, strCustCode.Length - 8) + "******" + strCustCode.Substring(countNum == 9 ? 7 : 8, 2);
                        }
                    }
                    //4位以上，隐藏六位
                    else if (countNum >= 4 && hideType == "4")
                    {
                        if (countNum == 4)
                        {
                            newCode = "****";
                        }
                        else if (countNum == 5)
                        {
                            newCode = "*****";
                        }
                        else if (countNum == 6)
                        {
                            newCode = "******";
                        }
                        else if (countNum == 7)
                        {
                            newCode = strCustCode.Substring(0, 1) + "******";
                        }
                        else if (countNum == 8)
                        {
                            newCode = strCustCode.Substring(0, 2) + "******";
                        }
                        else if (countNum >= 9)
                        {
                            // From nine characters up, everything but the last six is kept and six
                            // stars follow: 123456789 gives 123******.
                            newCode = strCustCode.Substring(0, strCustCode.Length - 6) + "******";
                        }
                    }
                    //处理为4位的数字
                    else if (countNum == 1)
                    {
                        // Codes of one to three characters reach these branches for every hideType
                        // other than 0: 1 gives *, 12 gives 1*, and 123 gives 1**.
                        newCode = "*";
                    }
                    else if (countNum == 2)
                    {
                        newCode = strCustCode.Substring(0, 1) + "*";
                    }
                    else if (countNum == 3)
                    {
                        newCode = strCustCode.Substring(0, 1) + "**";
                    }
                    else if (countNum >= 4 && countNum <= 6 && hideType == "1")
                    {
                        // Four to six characters with hideType 1 keep all but the last four, then
                        // three stars and the last character: 12345 gives 1***5.
                        newCode = strCustCode.Substring(0, strCustCode.Length - 4) + "***"
                            + strCustCode.Substring(strCustCode.Length - 1, 1);
                    }
                    else if (countNum >= 7 && hideType == "1")
                    {
                        // Seven to ten characters with hideType 1 get four stars around the
                        // middle: 12345678 gives 12****78, and 1234567 gives 12****7.
                        if (countNum % 2 == 0)
                        {
                            newCode = strCustCode.Substring(0, countNum / 2 - 2) + "****"
                            + strCustCode.Substring(countNum / 2 + 2);
                        }
                        else
                        {
                            newCode = strCustCode.Substring(0, (countNum + 1) / 2 - 2) + "****"
                                + strCustCode.Substring((countNum + 1) / 2 + 2);
                        }
                    }

                    strHideCustCode = newCode;
                }
            }
            catch
            {
            }
            return strHideCustCode;
        }

        /// <summary>
        /// 获取客户姓名(隐藏)
        /// </summary>
        /// <param name="strCustName"></param>
        /// <returns></returns>
        public static string GetHideCustName(string strCustName)
        {
            // Masks a name while keeping its length. One character becomes *, two keep the first,
            // and three keep the first and last. Four to ten keep the first and everything from
            // the fourth on (ABCDE gives A**DE). Eleven or more keep all but the last six, then
            // four stars and the last two (ABCDEFGHIJK gives ABCDE****JK). The 11-and-over test
            // comes before the general one, so long names use it.
            string strHideCustName = strCustName;
            if (string.IsNullOrEmpty(strCustName))
            {
                return strHideCustName;
            }
            try
            {
                if (!string.IsNullOrEmpty(strCustName) && strCustName.Length == 1)
                {
                    strHideCustName = "*";
                }
                else if (!string.IsNullOrEmpty(strCustName) && strCustName.Length == 2)
                {
                    strHideCustName = strCustName.Substring(0, 1) + "*";
                }
                else if (!string.IsNullOrEmpty(strCustName) && strCustName.Length == 3)
                {
                    strHideCustName = strCustName.Substring(0, 1) + "*" + strCustName.Substring(2, strCustName.Length - 2);
                }
                else if (strCustName.Length >= 11)
                {
                    strHideCustName = strCustName.Substring(0, strCustName.Length - 6) + "****" + strCustName.Substring(strCustName.Length - 2, 2);
                }
                else if (!string.IsNullOrEmpty(strCustName) && strCustName.Length >= 3)
                {
                    strHideCustName = strCustName.Substring(0, 1) + "**" + strCustName.Substring(3, strCustName.Length - 3);
                }

            }
            catch
            {
            }
            return strHideCustName;
        }

        /// <summary>
        /// 获取隐藏手机号
        /// </summary>
        /// <param name="strPhone"></param>
        /// <param name="hideType">0：不隐藏，1：后面4位用*隐藏，2：前面4位用*代替，3：隐藏中间四位，4：隐藏中间6位</param>
        /// <returns></returns>
        public static string GetHideCustPhone(string strPhone, string hideType)
        {
            // Masks a phone number by hideType. "0", null and empty return the input, and a
            // swallowed exception also returns it unmasked. hideType 1 with 11 or more characters,
            // hideType 2 and hideType 4 follow the same rules as GetHideCustCode. Every other
            // value of three or more characters, including hideType 1 below 11, keeps the first
            // character, two stars and the rest from the fourth on. One or two characters come
            // back unchanged.
            string strHidePhone = strPhone;
            if (string.IsNullOrEmpty(strPhone) || hideType == "0")
            {
                return strHidePhone;
            }

            try
            {
                int countNum = strPhone.Length;
                if (countNum >= 11 && hideType == "1")
                {
                    strHidePhone = strPhone.Substring(0, strPhone.Length - 8) + "****" + strPhone.Substring(7, 4);
                }
                //4位以上，前面4位用*代替
                else if (countNum >= 4 && hideType == "2")
                {
                    strHidePhone = strPhone.Substring(0, strPhone.Length - 4) + "****";
                }
                //4位以上，隐藏四位
                else if (countNum >= 4 && hideType == "3")
                {
                    if (countNum == 4)
                    {
                        strHidePhone = "****";
                    }
                    else if (countNum == 5)
                    {
                        strHidePhone = "*****";
                    }
                    else if (countNum == 6)
                    {
                        strHidePhone = "******";
                    }
                    else if (countNum == 7)
                    {
                        strHidePhone = strPhone.Substring(0, 1) + "******";
                    }
                    else if (countNum == 8)
                    {
                        // Eight characters keep the first and last around six stars: 12345678
                        // gives 1******8.
                        strHidePhone = strPhone.Substring(0, 1) + "******" + strPhone.Substring(7, 1);
                    }
                    else if (countNum == 9)
                    {
                        strHidePhone = strPhone.Substring(0, 1) + "******" + strPhone.Substring(7, 2);
                    }
                    else if (countNum == 10)
                    {
                        // Ten characters keep two on each side: 1234567890 gives 12******90.
                        strHidePhone = strPhone.Substring(0, 2) + "******" + strPhone.Substring(8, 2);
                    }
                    else if (countNum > 10)
                    {
                        // For eleven characters this keeps the first three and the last two:
                        // 13812345678 gives 138******78.
                        strHidePhone = strPhone.Substring(0, strPhone.Length - 8) + "******" + strPhone.Substring(9, strPhone.Length - 9);
                    }
                }
                //4位以上，隐藏六位
                else if (countNum >= 4 && hideType == "4")
                {
                    if (countNum == 4)
                    {
                        strHidePhone = "****";
                    }
                    else if (countNum == 5)
                    {
                        strHidePhone = "*****";
                    }
                    else if (countNum == 6)
                    {
                        strHidePhone = "******";
                    }
                    else if (countNum == 7)
                    {
                        strHidePhone = strPhone.Substring(0, 1) + "******";
                    }
                    else if (countNum == 8)
                    {
                        strHidePhone = strPhone.Substring(0, 2) + "******";
                    }
                    else if (countNum >= 9)
                    {
                        strHidePhone = strPhone.Substring(0, strPhone.Length - 6) + "******";
                    }
                }
                else if (countNum >= 3)
                {
                    // 1234567 gives 1**4567, and a three-character value gives its first character
                    // and two stars.
                    string strLastCustPhone = strPhone.Substring(0, 1) + "**";
                    if (countNum >= 4)
                    {
                        strLastCustPhone = strLastCustPhone + strPhone.Substring(3, strPhone.Length - 3);
                    }
                    strHidePhone = strLastCustPhone;
                }
                else if (countNum >= 7 && hideType == "1")
                {
                    if (countNum % 2 == 0)
                    {
                        strHidePhone = strPhone.Substring(0, countNum / 2 - 2) + "****"
                        + strPhone.Substring(countNum / 2 + 2);
                    }
                    else
                    {
                        strHidePhone = strPhone.Substring(0, (countNum + 1) / 2 - 2) + "****"
                            + strPhone.Substring((countNum + 1) / 2 + 2);
                    }

                }
            }
            catch
            {
            }
            return strHidePhone;
        }

        /// <summary>
        /// 获取门店名称
        /// </summary>
        /// <param name="storeName"></param>
        /// <returns></returns>
        public static string GetStoreName(string storeName)
        {
            // In WinForms control text a single & marks a mnemonic and is not drawn, while &&
            // draws one &. A name with exactly one & gets it doubled ("A&B" gives "A&&B"). Names
            // with none or with several, and null, are returned unchanged.
            string strName = string.Empty;
            if (!string.IsNullOrEmpty(storeName) && storeName.Contains("&"))
            {
                if (Regex.Matches(storeName, "&").Count == 1)
                {
                    int strIndex = storeName.IndexOf("&");
                    string strFirst = storeName.Substring(0, strIndex);
                    string strLast = storeName.Substring(storeName.LastIndexOf("&") + 1);
                    strName = strFirst + "&&" + strLast;
                }
                else
                {
                    strName = storeName;
                }
            }
            else
            {
                strName = storeName;
            }

            return strName;
        }


        /// <summary>
        /// 获取截图文件
        /// </summary>
        /// <param name="fromImagePath"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="toImagePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public static void CaptureImage(string fromImagePath, int offsetX, int offsetY, string toImagePath, int width, int height)
        {
            // Copies the width-by-height block whose top-left corner is (offsetX, offsetY) in the
            // source image to the top-left of a new bitmap, then saves it as JPEG at toImagePath.
            // The source file stays locked until img is disposed near the end.
            Image img = Bitmap.FromFile(fromImagePath);
            Bitmap bit = new Bitmap(width, height);
            Graphics gs = Graphics.FromImage(bit);

            gs.DrawImage(img, 0, 0,
                new Rectangle(offsetX, offsetY, width, height),
                GraphicsUnit.Pixel);
            Bitmap b = Image.FromHbitmap(bit.GetHbitmap());
            b.Save(toImagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            img.Dispose();
            b.Dispose();
            gs.Dispose();
            bit.Dispose();
        }


        /// <summary>
        /// 流转二进制
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] StreamToBytes(Stream stream)
        {
            // Reads stream.Length bytes from the current position in one Read call, then rewinds
            // to the start so the caller can read the stream again. The stream must support Length
            // and Seek, or NotSupportedException is thrown.
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        private static Image byteArrayToImage(byte[] Bytes)
        {
            // The MemoryStream is not disposed here, because GDI+ needs it to stay open for as
            // long as the returned Image is used. The true argument enables the image's embedded
            // color management.
            MemoryStream ms = new MemoryStream(Bytes);
            return Image.FromStream(ms, true);
        }

        /// <summary>
        /// 对象复制
        /// </summary>
        /// <typeparam name="TOut"></typeparam>
        /// <typeparam name="TIn"></typeparam>
        /// <param name="objIn"></param>
        /// <returns></returns>
        public static TOut CopySrcToDest<TOut, TIn>(TIn objIn)
        {
            // Deep-copies objIn by serializing it to JSON and deserializing as TOut with default
            // Json.NET settings. TOut can therefore be a different type whose public members match
            // by name: source members with no match are skipped, and unmatched target members keep
            // their defaults. A reference loop in objIn makes serialization throw.
            return JsonConvert.DeserializeObject<TOut>(JsonConvert.SerializeObject(objIn));
        }

        /// <summary>
        /// 过滤不规则字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToReplaceStr(string str)
        {
            // Removes brackets of both widths, commas, spaces, slashes, the 丶 mark and asterisks,
            // then spells out units. Order matters: "kg" is replaced before "g", so "2.5kg"
            // becomes "2点5千克" rather than "2点5k克". Matching is case-sensitive, so "KG" is left
            // alone. A null argument throws.
            return str.Replace("/", "").Replace("(", "").Replace(")", "").Replace("（", "").Replace("）", "")
                         .Replace(" ", "").Replace("【", "").Replace("】", "").Replace("[", "").Replace("]", "")
                         .Replace("，", "").Replace(",", "").Replace("丶", "")
                        .Replace(".", "点").Replace("kg", "千克").Replace("g", "克").Replace("*", "");
        }

        /// <summary>
        /// 数据库文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetSalesDbFilePath()
        {
            // Sales data is split by half-year. Months 1 to 6 use the year plus "01" and months 7
            // to 12 the year plus "02", so month 8 of year Y maps to AppData\POS_SalesY02.db. The
            // path is returned whether or not the file exists.
            string strMonth = "";
            string filePath = Application.StartupPath;
            int month = Utils.CurrentDateTime.Month;
            if (month >= 1 && month <= 6)
            {
                strMonth = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "01");
            }

            if (month > 6 && month <= 12)
            {
                strMonth = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "02");
            }

            return filePath + string.Format("\\AppData\\POS_Sales{0}.db", strMonth);
        }

        /// <summary>
        /// If the GB2312 code page cannot be obtained, this initializer throws, and every member of
        /// Utils then fails with TypeInitializationException.
        /// </summary>
        private static Encoding gb2312 = Encoding.GetEncoding("GB2312");

        /// <summary>
        /// 切换历史db库字典
        /// </summary>
        private static Dictionary<string, string> LstDbConnect = new Dictionary<string, string>();

        /// <summary>
        /// 班次销售日统计库关系字典
        /// </summary>
        private static Dictionary<string, List<string>> HandoverConnect = new Dictionary<string, List<string>>();

        /// <summary>
        /// 获取分销售的库
        /// </summary>
        public static void GetSalesDbList()
        {
            // Registers every AppData file whose name contains POS_Sales, keyed by the name
            // without extension and with POS_Sales removed. POS_Init_Sales.db does not match.
            // Dictionary.Add throws on a key already present, so this runs once, and it has to run
            // before GetSalesConnect, whose half-year lookups find nothing in an empty map.
            string filePath = Application.StartupPath;
            string[] paths = System.IO.Directory.GetFiles(string.Format("{0}/AppData", filePath));
            string strDb = "";
            foreach (var item in paths)
            {
                if (item.Contains("POS_Sales"))
                {
                    strDb = Path.GetFileNameWithoutExtension(item).Replace("POS_Sales", "");
                    LstDbConnect.Add(strDb, item);
                }
            }
        }

        /// <summary>
        /// 销售统计查询连接字符串替换，如后面需要扩展可进一步优化
        /// </summary>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public static string GetXTKConnectionString(string dbStr)
        {
            string filePath = Application.StartupPath;
            string strDbPath = string.Empty;
            // For an empty dbStr or "XTK" the Data Source is left empty. Any other value names
            // AppData\POS_<dbStr>.db, so "Sales123" gives POS_Sales123.db.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                strDbPath = filePath + "\\AppData\\POS_" + dbStr + ".db";
            }
            return string.Format("Data Source={0};Pooling=true;{1}Integrated Security=True;Cache Size=6000;", strDbPath, DbPassword);
        }

        /// <summary>
        /// 获取销售链接
        /// </summary>
        /// <returns></returns>
        public static List<string> GetSalesConnect(bool byHand)
        {
            // Chooses the sales files to query, at most two and older first. With byHand and a
            // current shift id, the shift's start time decides through GetConnect, and the result
            // is cached per shift. Otherwise a non-empty SelectDB is used directly as the Data
            // Source. Without one, the current half-year file is taken along with the half-year
            // before it, the earlier one only when QueryAllOrder is set or OutofDB is empty or
            // "1". Only files in LstDbConnect are included, so the list can be empty.
            List<string> LstConnect = new List<string>();
            string filePath = Application.StartupPath;
            if (byHand && !string.IsNullOrEmpty(CommonParam.GetInstance().HandoverHId)) //查询班次销售统计
            {
                if (HandoverConnect.ContainsKey(CommonParam.GetInstance().HandoverHId))
                {
                    LstConnect = HandoverConnect[CommonParam.GetInstance().HandoverHId];
                }
                else //数据库未查询到该班次统计数据
                {
                    // The shift's start time is read from the main database through SQLHelper, not
                    // from a sales file.
                    string tempSql = "SELECT StartTime FROM POS_HandoverH where id=@id;";
                    DataSet dsData = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(tempSql, new SQLiteParameter[] { new SQLiteParameter("@id", CommonParam.GetInstance().HandoverHId) });
                    if (dsData != null && dsData.Tables != null && dsData.Tables[0] != null && dsData.Tables[0].Rows != null && dsData.Tables[0].Rows.Count > 0)
                    {
                        DateTime startTime;
                        // An unparseable start time leaves DateTime.MinValue, whose year is
                        // earlier than the current one, so it is treated as FallDB.Before.
                        DateTime.TryParse(string.Concat(dsData.Tables[0].Rows[0][0]), out startTime);
                        FallDB outofYear = FallDB.None;
                        if (startTime.Year < Utils.CurrentDateTime.Year)
                        {
                            outofYear = FallDB.Before;
                        }

                        if (startTime.Year > Utils.CurrentDateTime.Year)
                        {
                            outofYear = FallDB.After;
                        }

                        LstConnect = GetConnect(startTime, outofYear);
                        // Only a shift found in POS_HandoverH is cached. For an unknown id the
                        // empty list is returned and the lookup repeats on the next call.
                        HandoverConnect.Add(CommonParam.GetInstance().HandoverHId, LstConnect);
                    }
                }
            }
            else //非班次数据查询
            {
                string strSlect = CommonParam.GetInstance().SelectDB;
                if (string.IsNullOrEmpty(strSlect))
                {

                    #region 查询当前数据库相关数据
                    int month = Utils.CurrentDateTime.Month;

                    if (month >= 1 && month <= 6)
                    {
                        // In months 1 to 6 of year Y this checks Y-1 with "02" and then Y with
                        // "01". With both files present, QueryAllOrder false and OutofDB "0", only
                        // POS_SalesY01.db is used.
                        string strCurrent = string.Format("{0}{1}", Utils.CurrentDateTime.Year - 1, "02"); //上年后六个月

                        string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strCurrent);
                        if (LstDbConnect.ContainsKey(strCurrent))
                        {
                            if (CommonParam.GetInstance().QueryAllOrder)
                            {
                                LstConnect.Add(GetConnectString(strConnect));
                            }
                            else
                            {
                                string strOutofDB = CommonParam.GetInstance().OutofDB;
                                if (string.IsNullOrEmpty(strOutofDB) || strOutofDB.Equals("1"))
                                {
                                    LstConnect.Add(GetConnectString(strConnect));
                                }
                            }
                        }
                        strCurrent = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "01"); //本年前六个月
                        strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strCurrent);
                        if (LstDbConnect.ContainsKey(strCurrent))
                        {
                            LstConnect.Add(GetConnectString(strConnect));
                        }
                    }

                    if (month > 6 && month <= 12)
                    {
                        string strCurrent = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "01"); //本年前六个月
                        string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strCurrent);
                        if (LstDbConnect.ContainsKey(strCurrent))
                        {
                            if (CommonParam.GetInstance().QueryAllOrder)
                            {
                                LstConnect.Add(GetConnectString(strConnect));
                            }
                            else
                            {
                                string strOutofDB = CommonParam.GetInstance().OutofDB;
                                if (string.IsNullOrEmpty(strOutofDB) || strOutofDB.Equals("1"))
                                {
                                    LstConnect.Add(GetConnectString(strConnect));
                                }
                            }

                        }
                        strCurrent = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "02"); //本年后六个月
                        strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strCurrent);
                        if (LstDbConnect.ContainsKey(strCurrent))
                        {
                            LstConnect.Add(GetConnectString(strConnect));
                        }

                    }


                    #endregion
                }
                else
                {
                    LstConnect.Add(GetConnectString(strSlect));
                }
            }
            return LstConnect;
        }

        /// <summary>
        /// 本地库密码：App.config 的 DbPassword，空则不加密
        /// </summary>
        private static string DbPassword
        {
            get
            {
                string pwd = System.Configuration.ConfigurationManager.AppSettings["DbPassword"];
                // The fragment lands between Pooling and Integrated Security in every connection
                // string built here. The setting is read again on each access.
                return string.IsNullOrEmpty(pwd) ? "" : "password=" + pwd + ";";
            }
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        public static string GetConnectString(string strFile)
        {
            // GetDefaultSalesConnect builds this same format itself and compares the result with
            // SalesHelper's current string, so the two formats have to stay identical.
            return string.Format("Data Source={0};Pooling=true;{1}Integrated Security=True;Cache Size=6000;", strFile, DbPassword);
        }


        /// <summary>
        /// 获取归集数据库
        /// </summary>
        /// <param name="dateTime">开始时间</param>
        /// <param name="outofYear">跨年查询（0：不跨年，-1:开始时间小于当前时间，1：开始时间大于当前时间</param>
        /// <returns></returns>
        public static List<string> GetConnect(DateTime dateTime, FallDB outofYear)
        {
            // For a shift started in the current year (None), a start in months 1 to 6 takes that
            // year's "01" file, plus its "02" file once the current month is past 6. A start in
            // months 7 to 12 takes only "02". Before takes the start year's "02" and the current
            // year's "01" whatever the months: a shift started in month 12 of Y-1 and read in
            // month 1 of Y uses POS_Sales(Y-1)02 and POS_SalesY01. After takes the start date's
            // half, then the current half. Files missing from LstDbConnect are skipped.
            List<string> LstConnect = new List<string>();
            string filePath = Application.StartupPath;
            if (outofYear == FallDB.None)
            {
                if (dateTime.Month >= 1 && dateTime.Month <= 6)
                {
                    string strTemp = string.Format("{0}{1}", dateTime.Year, "01");
                    string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                    if (LstDbConnect.ContainsKey(strTemp))
                    {
                        LstConnect.Add(GetConnectString(strConnect));
                    }
                    if (Utils.CurrentDateTime.Month > 6)//添加一次数据库
                    {
                        strTemp = string.Format("{0}{1}", dateTime.Year, "02");
                        strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                        if (LstDbConnect.ContainsKey(strTemp))
                        {
                            LstConnect.Add(GetConnectString(strConnect));
                        }
                    }
                }
                else
                {
                    string strTemp = string.Format("{0}{1}", dateTime.Year, "02");
                    string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                    if (LstDbConnect.ContainsKey(strTemp))
                    {
                        LstConnect.Add(GetConnectString(strConnect));
                    }
                }
            }
            else if (outofYear == FallDB.Before)//在当年跨年查
            {
                string strTemp = string.Format("{0}{1}", dateTime.Year, "02");
                string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                if (LstDbConnect.ContainsKey(strTemp))
                {
                    LstConnect.Add(GetConnectString(strConnect));
                }
                strTemp = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "01");
                strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                if (LstDbConnect.ContainsKey(strTemp))
                {
                    LstConnect.Add(GetConnectString(strConnect));
                }
            }
            else if (outofYear == FallDB.After)//在去年跨年查
            {
                int month = dateTime.Month;
                if (month >= 1 && month <= 6)
                {
                    string strTemp = string.Format("{0}{1}", dateTime.Year, "01");
                    string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                    if (LstDbConnect.ContainsKey(strTemp))
                    {
                        LstConnect.Add(GetConnectString(strConnect));
                    }
                }

                if (month > 6 && month <= 12)
                {
                    string strTemp = string.Format("{0}{1}", dateTime.Year, "02");
                    string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                    if (LstDbConnect.ContainsKey(strTemp))
                    {
                        LstConnect.Add(GetConnectString(strConnect));
                    }
                }

                month = Utils.CurrentDateTime.Month;
                if (month >= 1 && month <= 6)
                {
                    string strTemp = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "01");
                    string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                    if (LstDbConnect.ContainsKey(strTemp))
                    {
                        LstConnect.Add(GetConnectString(strConnect));
                    }
                }

                if (month > 6 && month <= 12)
                {
                    string strTemp = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "02");
                    string strConnect = filePath + string.Format("\\AppData\\POS_Sales{0}.db", strTemp);
                    if (LstDbConnect.ContainsKey(strTemp))
                    {
                        LstConnect.Add(GetConnectString(strConnect));
                    }
                }
            }
            return LstConnect;
        }

        /// <summary>
        /// 获取数据DataSet
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static DataSet GetDataSet(string strWhere, bool byHand, params SQLiteParameter[] parameters)
        {
            // Picks the files with GetSalesConnect and merges the query results from them.
            List<string> LstConnect = GetSalesConnect(byHand);

            return MergeData(LstConnect, strWhere, parameters);
        }

        /// <summary>
        /// Runs strWhere on up to the first two connection strings through the shared SalesHelper,
        /// whose ConnectionString is left on the last file queried. With one file, its DataSet is
        /// returned as is. With two, each table has its all-empty rows removed (an aggregate over
        /// no rows returns one row of nulls); the two are then merged, reduced to distinct rows and
        /// copied into clones of the first file's table schemas. Any exception is swallowed, and
        /// whatever dsData holds so far, possibly empty, is returned.
        /// </summary>
        private static DataSet MergeData(List<string> LstConnect, string strWhere, params SQLiteParameter[] parameters)
        {
            DataSet dsData = new DataSet();
            if (LstConnect != null && LstConnect.Count > 0) //判断有没有数据
            {
                try
                {
                    SalesHelper.GetInstance().ConnectionString = LstConnect[0];
                    DataSet dsFirst = SalesHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strWhere, parameters);
                    if (LstConnect.Count > 1)
                    {

                        if (dsFirst != null && dsFirst.Tables != null && dsFirst.Tables.Count > 0)
                        {
                            //构建备一个table
                            for (int i = 0; i < dsFirst.Tables.Count; i++)
                            {
                                DataTable tableFirst = dsFirst.Tables[i].Clone();
                                dsData.Tables.Add(tableFirst);
                            }

                            SalesHelper.GetInstance().ConnectionString = LstConnect[1];
                            DataSet dsSecond = SalesHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strWhere, parameters);

                            if (dsSecond != null && dsSecond.Tables != null && dsSecond.Tables.Count > 0)
                            {
                                for (int j = 0; j < dsFirst.Tables.Count; j++)
                                {
                                    // Rows.Add(object[]) copies the values into a new row, so one
                                    // buffer serves every row.
                                    object[] rowValues = new object[dsFirst.Tables[j].Columns.Count];

                                    //判断DataRow中的列按行判断不为空，整行为空舍弃该列
                                    if (dsFirst.Tables[j].Rows != null && dsFirst.Tables[j].Rows.Count > 0)
                                    {

                                        List<DataRow> rowsList = new List<DataRow>();
                                        foreach (var item in dsFirst.Tables[j].Rows)
                                        {
                                            //判断是否为空
                                            if (IsRowEmpty(item as DataRow))
                                            {
                                                rowsList.Add(item as DataRow);
                                            }
                                        }
                                        foreach (var item in rowsList)
                                        {
                                            dsFirst.Tables[j].Rows.Remove(item);
                                            dsFirst.Tables[j].AcceptChanges();
                                        }
                                        if (dsFirst.Tables[j].Rows != null && dsFirst.Tables[j].Rows.Count > 0)
                                        {
                                            //判断DataRow中的列按行判断不为空，整行为空舍弃该列
                                            if (dsSecond.Tables[j].Rows != null && dsSecond.Tables[j].Rows.Count > 0)
                                            {
                                                List<DataRow> rowsOtherList = new List<DataRow>();
                                                foreach (var item in dsSecond.Tables[j].Rows)
                                                {
                                                    //判断是否为空
                                                    if (IsRowEmpty(item as DataRow))
                                                    {
                                                        rowsOtherList.Add(item as DataRow);
                                                    }
                                                }
                                                foreach (var item in rowsOtherList)
                                                {
                                                    dsSecond.Tables[j].Rows.Remove(item);
                                                    dsSecond.Tables[j].AcceptChanges();
                                                }
                                                if (dsSecond.Tables[j].Rows != null && dsSecond.Tables[j].Rows.Count > 0)
                                                {
                                                    dsFirst.Tables[j].Merge(dsSecond.Tables[j]);
                                                    DataView distinctView = new DataView(dsFirst.Tables[j]);
                                                    // ToTable(true) keeps one copy of rows that are
                                                    // equal in every column. A row present in both files
                                                    // appears once, and identical rows from the same
                                                    // file also collapse.
                                                    DataTable newDt = distinctView.ToTable(true);
                                                    dsFirst.Tables[j].Clear();
                                                    dsFirst.Tables[j].Merge(newDt);
                                                }

                                            }

                                            for (int k = 0; k < dsFirst.Tables[j].Rows.Count; k++)
                                            {
                                                dsFirst.Tables[j].Rows[k].ItemArray.CopyTo(rowValues, 0);
                                                dsData.Tables[j].Rows.Add(rowValues);
                                            }
                                        }
                                        else
                                        {
                                            //判断DataRow中的列按行判断不为空，整行为空舍弃该列
                                            if (dsSecond.Tables[j].Rows != null && dsSecond.Tables[j].Rows.Count > 0)
                                            {
                                                for (int k = 0; k < dsSecond.Tables[j].Rows.Count; k++)
                                                {
                                                    dsSecond.Tables[j].Rows[k].ItemArray.CopyTo(rowValues, 0);
                                                    dsData.Tables[j].Rows.Add(rowValues);
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (dsSecond.Tables[j].Rows != null && dsSecond.Tables[j].Rows.Count > 0)
                                        {
                                            for (int k = 0; k < dsSecond.Tables[j].Rows.Count; k++)
                                            {
                                                dsSecond.Tables[j].Rows[k].ItemArray.CopyTo(rowValues, 0);
                                                dsData.Tables[j].Rows.Add(rowValues);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // When the first file returned no tables, the second file's DataSet
                            // replaces the result outright.
                            SalesHelper.GetInstance().ConnectionString = LstConnect[1];
                            dsData = SalesHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strWhere, parameters);
                        }
                    }
                    else
                    {
                        dsData = dsFirst;
                    }
                }
                //不影响继续执行
                catch
                {
                }
            }
            return dsData;
        }

        /// <summary>
        /// 判断行是是否为空
        /// </summary>
        /// <param name="row"></param>
        private static bool IsRowEmpty(DataRow row)
        {
            // A row is empty when every column is DBNull or text that trims to nothing. A table
            // with no columns counts as empty.
            foreach (DataColumn col in row.Table.Columns)
            {
                if (!Convert.IsDBNull(row[col]))
                {
                    if (!string.IsNullOrEmpty(row[col].ToString().Trim()))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 判断数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static int GetScalar(string strWhere, params SQLiteParameter[] parameters)
        {
            // Adds up the integer scalar that the same query returns on each file from the
            // non-shift routing, so 3 and 4 give 7. string.Concat turns a null or DBNull result
            // into an empty string before DataParse.GetInt sees it. An exception is logged and the
            // sum so far is returned.
            object result = null;
            int iResult = 0;

            List<string> LstConnect = GetSalesConnect(false);
            if (LstConnect != null && LstConnect.Count > 0) //判断有没有数据
            {
                try
                {
                    SalesHelper.GetInstance().ConnectionString = LstConnect[0];

                    result = string.Concat(SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(strWhere, parameters));

                    iResult += DataParse.GetInt(result);

                    if (LstConnect.Count > 1) //判断有没有数据
                    {
                        SalesHelper.GetInstance().ConnectionString = LstConnect[1];
                        result = string.Concat(SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(strWhere, parameters));
                        iResult += DataParse.GetInt(result);
                    }
                }
                //不影响继续执行
                catch (Exception ex)
                {
                    Log.SaveLogByError("查询分库计数失败" + ex.Message);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 执行事务
        /// </summary>
        /// <param name="lstCmd"></param>
        /// <returns></returns>
        public static bool ExeSqlTran(List<DBSQLCommand> lstCmd)
        {
            // Runs the same command list as a separate transaction on each file. The returned flag
            // comes from the last file run, and nothing here undoes the first file's changes when
            // the second fails or throws.
            bool executed = false;
            List<string> LstConnect = GetSalesConnect(false);
            if (LstConnect != null && LstConnect.Count > 0) //判断有没有数据
            {
                try
                {
                    SalesHelper.GetInstance().ConnectionString = LstConnect[0];
                    executed = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCmd);

                    if (LstConnect.Count > 1) //判断有没有数据
                    {
                        SalesHelper.GetInstance().ConnectionString = LstConnect[1];
                        executed = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCmd);
                    }
                }
                //不影响继续执行
                catch (Exception ex)
                {
                    Log.SaveLogByError("执行事务:" + ex.Message);
                }
            }
            return executed;
        }

        /// <summary>
        /// 执行分批增加减少修改
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static int ExeNonQuery(string strWhere, params SQLiteParameter[] parameters)
        {
            // Sums the affected-row counts from each file, so 2 and 5 give 7. On an exception the
            // count so far is returned after logging.
            object result = null;
            int iResult = 0;

            List<string> LstConnect = GetSalesConnect(false);
            if (LstConnect != null && LstConnect.Count > 0) //判断有没有数据
            {
                try
                {
                    SalesHelper.GetInstance().ConnectionString = LstConnect[0];

                    result = SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strWhere, parameters);

                    if (result == null)
                    {
                        result = 0;
                    }

                    iResult += Convert.ToInt32(result);
                    if (LstConnect.Count > 1) //判断有没有数据
                    {
                        SalesHelper.GetInstance().ConnectionString = LstConnect[1];
                        result = SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strWhere, parameters);

                        if (result == null)
                        {
                            result = 0;
                        }

                        iResult += Convert.ToInt32(result);
                    }
                }
                //不影响继续执行
                catch (Exception ex)
                {
                    Log.SaveLogByError("执行分库增、删、改失败:" + ex.Message);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 获取默认最新的历史Db连接
        /// </summary>
        /// <param name="strConnect"></param>
        public static void GetDefaultSalesConnect(out string strConnect)
        {
            // Builds the connection string for the current half-year file. When SalesHelper holds
            // a different string (compared ignoring case), it first copies
            // AppData\POS_Init_Sales.db into place if the current file is missing, then switches
            // SalesHelper to it. The multi-file methods leave SalesHelper on whichever file they
            // used last, and this puts it back on the current one. The new file is not added to
            // LstDbConnect.
            strConnect = "";
            string filePath = Application.StartupPath;
            string strCurPath = GetSalesDbFilePath();
            string tempStr = string.Format("Data Source={0};Pooling=true;{1}Integrated Security=True;Cache Size=6000;", strCurPath, DbPassword);

            if (string.Compare(tempStr, SalesHelper.GetInstance().ConnectionString, true) != 0) //当前连接配置与最新不同，则改为最新
            {
                if (!File.Exists(strCurPath)) //不存在最新的历史Db库
                {
                    string strInitSales = filePath + "\\AppData\\POS_Init_Sales.db";
                    if (File.Exists(strInitSales)) //创建历史Db库
                    {
                        // If the template is missing too, nothing is copied and SalesHelper is
                        // still switched to the path of a file that does not exist.
                        File.Copy(strInitSales, strCurPath, true);
                    }
                }

                //更新连接
                SalesHelper.GetInstance().ConnectionString = tempStr;
            }
            strConnect = tempStr;
        }

        /// <summary>
        /// Accepts codes of 16 to 24 characters starting with 10 to 15, 25 to 30 or 62. Unlike
        /// checkIsMobilePayCode, prefix 18 is not accepted, and 10 to 15 are not tied to 18
        /// characters. The first two characters are taken before the length test, so a string
        /// shorter than two characters throws.
        /// </summary>
        public static bool IsPaymentcode(string strPayCode)
        {
            bool iResult = false;
            string fistTwo = strPayCode.Substring(0, 2);

            if (strPayCode.Length >= 16 && strPayCode.Length <= 24)
            {
                switch (fistTwo)
                {
                    case "10":
                        iResult = true;
                        break;
                    case "11":
                        iResult = true;
                        break;
                    case "12":
                        iResult = true;
                        break;
                    case "13":
                        iResult = true;
                        break;
                    case "14":
                        iResult = true;
                        break;
                    case "15":
                        iResult = true;
                        break;
                    case "25":
                        iResult = true;
                        break;
                    case "26":
                        iResult = true;
                        break;
                    case "27":
                        iResult = true;
                        break;
                    case "28":
                        iResult = true;
                        break;
                    case "29":
                        iResult = true;
                        break;
                    case "30":
                        iResult = true;
                        break;
                    case "62":
                        iResult = true;
                        break;
                    default:
                        break;
                }
            }

            return iResult;
        }

        /// <summary>
        ///逆序获取ID
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static string IcChangeCharPositionByRight(string strData)
        {
            #region 读取章卡
            string asciiCode = string.Empty;
            // Reverses the order of two-character groups while keeping each pair intact. For
            // example, "A1B2C3" gives "C3B2A1". Input of odd length (a serial whose high nibble is
            // zero) is first padded with a leading zero, so "ABCDEF1" gives "F1DEBC0A".
            if (strData.Length % 2 == 1) strData = "0" + strData;
            if (strData.Length % 2 == 0)
            {
                int position = strData.Length / 2;
                int count = strData.Length;
                for (int i = 1; i <= position; i++)
                {
                    // The i-th pair counted from the end starts at (position - i) * 2. For
                    // "A1B2C3", position is 3 and the pairs are read at indices 4, 2 and 0.
                    asciiCode += strData.Substring((position - i) * 2, 2);
                }
                return asciiCode;
            }
            else
            {
                return strData;
            }
            #endregion
        }

        /// <summary>
        /// 保存临时test文件
        /// </summary>
        /// <param name="filePathName"></param>
        /// <param name="toFilesPath"></param>
        public static void SaveFile(string filePathName, string toFilesPath)
        {
            // toFilesPath is the full destination file path, not a folder, and an existing file
            // there is overwritten.
            FileInfo fileInfo = new FileInfo(filePathName);
            string newFileName = fileInfo.Name;
            fileInfo.CopyTo(toFilesPath, true);
        }

        /// <summary>
        /// 关闭除指定窗口外所有打开的参数设置窗口
        /// </summary>
        /// <param name="frmName"></param>
        public static void CloseForm(string frmName)
        {
            // Closes every open form whose Name is in lstParamUiFrom, except the one named
            // frmName. Forms are collected first and closed afterwards, because closing a form
            // removes it from Application.OpenForms and would break the running foreach. Any
            // exception is swallowed.
            try
            {
                List<Form> lstForms = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    if (lstParamUiFrom.Contains(f.Name) && frmName != f.Name)
                    {
                        lstForms.Add(f);
                    }
                }

                foreach (var item in lstForms)
                {
                    item.Close();
                    item.Dispose();
                }
                // The forced collection and finalizer wait run on every call, even when no form
                // was closed.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch
            { }
        }

        /// <summary>
        /// 参数设置相关的窗口列表
        /// </summary>
        private static List<string> lstParamUiFrom = new List<string>
                                                     {"FrmBasicSettingUI",
                                                      "FrmItemSetup",
                                                      "FrmHWSetting",
                                                      "FrmPrinterSetting",
                                                      "FrmElecSetting",
                                                      "FrmUISetting",
                                                      "FrmTagLabelSetting",
                                                      "FrmSecondaryScreen",
                                                      "FrmStoreSet"
                                                      };
        /// <summary>
        /// 显示相关的窗口
        /// </summary>
        /// <param name="frmName"></param>
        public static bool SHowOpen(string frmName)
        {
            // Activates the first open form with this Name and restores it when minimized. false
            // means no such form is open.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == frmName)
                {
                    f.Activate();
                    if (f.WindowState == FormWindowState.Minimized)
                    {
                        f.WindowState = FormWindowState.Normal;
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 关闭相关窗口
        /// </summary>
        /// <param name="frmName"></param>
        /// <returns></returns>
        public static bool SHowClose(string frmName)
        {
            // Closes only the first open form with this Name. Returning right after Close keeps
            // the loop from going on over the changed OpenForms collection.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == frmName)
                {
                    f.Close();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取AI版本号
        /// </summary>
        /// <returns></returns>
        public static string GetAiVar()
        {
            // Reads the AI component's version from a fixed folder on drive D, preferring
            // version.rtf and falling back to version.txt. The text is returned raw, so RTF markup
            // is kept. An empty string means neither file exists or reading failed and was logged.
            try
            {
                string strPath = "D:\\AiLENZ\\app\\index\\logs\\version.rtf";
                if (!File.Exists(strPath))
                {
                    string strTxtPath = "D:\\AiLENZ\\app\\index\\logs\\version.txt";
                    if (File.Exists(strTxtPath))
                    {
                        return File.ReadAllText(strTxtPath);
                    }

                }
                else
                {
                    return File.ReadAllText(strPath);
                }
            }
            catch (Exception e)
            {
                Log.SaveLogByError("获取AI版本号:" + e.Message);
            }
            return "";
        }


        /// <summary>
        /// Crash_log
        /// </summary>
        /// <returns></returns>
        public static string GetAiCrash()
        {
            // Opens the crash log with FileShare.ReadWrite so it can be read while another process
            // still has it open for writing. Lines are read with the default encoding and rejoined
            // with CRLF, so every line ending comes back as CRLF. A missing file is logged and
            // gives an empty string.
            try
            {
                string strPath = "D:\\AiLENZ\\app\\index\\logs\\crash_log.txt";
                if (!File.Exists(strPath))
                {
                    Log.SaveLogByError("Crash_log文件不存在,无法获取Crash_log日志!");
                }
                else
                {
                    FileStream fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);  //打开已有文件  
                    string nextLine = string.Empty;
                    string strlog = string.Empty;
                    StreamReader reader = new StreamReader(fileStream, System.Text.Encoding.Default); //创建读取流  
                    while ((nextLine = reader.ReadLine()) != null)
                    {
                        strlog += nextLine.ToString() + "\r\n";
                    }
                    return strlog;
                }
            }
            catch (Exception e)
            {
                Log.SaveLogByError("获取Crash_log日志:" + e.Message);
            }
            return "";
        }


        /// <summary>
        /// 获取AI的日志
        /// </summary>
        /// <returns></returns>
        public static string GetAiError()
        {
            // The log file name carries the current year and month in yyyy-MM form after "error.",
            // and it is read the same way as the crash log.
            string strError = "error." + DateTime.Now.ToString("yyyy-MM");
            try
            {
                string strPath = "D:\\AiLENZ\\app\\index\\logs\\" + strError + ".log";
                if (!File.Exists(strPath))
                {
                    Log.SaveLogByError(strError + "文件不存在,无法获取" + strError + "日志!");
                }
                else
                {
                    FileStream fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);  //打开已有文件  
                    string nextLine = string.Empty;
                    string strlog = string.Empty;
                    StreamReader reader = new StreamReader(fileStream, System.Text.Encoding.Default); //创建读取流  
                    while ((nextLine = reader.ReadLine()) != null)
                    {
                        strlog += nextLine.ToString() + "\r\n";
                    }
                    return strlog;
                }
            }
            catch (Exception e)
            {
                Log.SaveLogByError("获取" + strError + "日志:" + e.Message);
            }
            return "";
        }

        /// <summary>
        /// 获取C++的生产的error_log日志
        /// </summary>
        /// <returns></returns>
        public static string GetCAiError(string type)
        {
            string strError = string.Empty;
            string strPath = string.Empty;
            // type "1" reads files\logs\error_log.txt under the executable's folder, and any other
            // value reads Log\ERROR.log. Both are read like the AI logs above, and the
            // missing-file messages differ only in their prefix.
            if (type == "1")
            {
                strError = "error_log";
                strPath = Application.StartupPath + "\\files\\logs\\" + strError + ".txt";
            }
            else
            {
                strError = "ERROR";
                strPath = Application.StartupPath + "\\Log\\" + strError + ".log";
            }

            try
            {
                if (!File.Exists(strPath))
                {
                    if (type == "1")
                    {
                        Log.SaveLogByError("C++:路径" + strPath + "文件不存在,无法获取" + strError + "日志!");
                    }
                    else
                    {
                        Log.SaveLogByError("CJ:路径" + strPath + "文件不存在,无法获取" + strError + "日志!");
                    }

                }
                else
                {
                    FileStream fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);  //打开已有文件  
                    string nextLine = string.Empty;
                    string strlog = string.Empty;
                    StreamReader reader = new StreamReader(fileStream, System.Text.Encoding.Default); //创建读取流  
                    while ((nextLine = reader.ReadLine()) != null)
                    {
                        strlog += nextLine.ToString() + "\r\n";
                    }
                    return strlog;
                }
            }
            catch (Exception e)
            {
                Log.SaveLogByError("C++:获取" + strError + "日志:" + e.Message);
            }
            return "";
        }
        /// <summary>
        /// 判断是不是Win Server系统
        /// Windows Server 2012系统的内核版本号是6.2.9200
        /// </summary>
        /// <returns></returns>
        public static bool IsWinVersion()
        {
            // Returns true when Environment.OSVersion reports 6.2 or higher, which holds for
            // client editions as well as servers. On .NET Framework without a manifest declaring
            // newer Windows support, later versions also report 6.2. Any failure returns false.
            try
            {
                //获取版本信息
                System.Version vs = System.Environment.OSVersion.Version;
                System.Version vsTrg = new Version("6.2");
                if (vs.CompareTo(vsTrg) >= 0)
                {
                    return true;
                }
                return false;
            }
            catch { }
            return false;
        }


        /// <summary>
        /// 获取U盘插入没有
        /// </summary>
        /// <returns></returns>
        public static bool IsUPan()
        {
            // True as soon as one drive reports DriveType.Removable, whether or not it holds
            // media. Errors return false.
            try
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                bool removableFound = false;
                foreach (DriveInfo drive in drives)
                {
                    if (drive.DriveType == DriveType.Removable)
                    {
                        removableFound = true;
                        break;
                    }
                }
                if (removableFound)
                {
                    return true;
                }
                return false;
            }
            catch { }
            return false;
        }


        /// <summary>
        /// 判断是否是标准Ai外设，优桃AiMouse
        /// </summary>
        /// <returns></returns>
        public static bool IsYtSDK()
        {
            // True only when both library files exist in the fixed folder on drive D. Their
            // presence is checked, not whether they load.
            string storePath = "D:\\YtSDK\\lib\\libmaprule.dll";
            string storeUrl = "D:\\YtSDK\\lib\\libyoyoai.dll";
            if (!System.IO.File.Exists(storePath))
            {
                return false;
            }
            if (!System.IO.File.Exists(storeUrl))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否是新型识签柜CWMTs
        /// </summary>
        /// <returns></returns>
        public static bool IsYtSDKTC()
        {
            // Same presence check for the two executables in the same folder.
            string storePath = "D:\\YtSDK\\yutooaisdk-food.exe";
            string storeUrl = "D:\\YtSDK\\YuTooAiSDKPlugin.exe";
            if (!System.IO.File.Exists(storePath))
            {
                return false;
            }
            if (!System.IO.File.Exists(storeUrl))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将byte数字转换十六进制字符串
        /// </summary>
        /// <param name="dataHex"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] dataHex, int start, int len)
        {
            // Writes bytes start to start + len - 1 as upper-case hex pairs, so {0x0A, 0xFF} gives
            // "0AFF". start must lie inside the array and start + len must not pass its end,
            // otherwise a plain Exception is thrown. len 0 with a valid start gives an empty
            // string.
            if (start >= dataHex.Length || start + len > dataHex.Length)
                throw new Exception("The index or length position is not within string.");

            string result = "";
            for (int i = start; i < start + len; i++)
            {
                try
                {
                    result += dataHex[i].ToString("X2");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return result;
        }
    }
}
